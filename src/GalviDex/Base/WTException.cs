using System;
using System.Windows.Forms;

namespace GalviDex.Base
{
    /// <summary>
    /// An error whose message is meant for the user as it stands.
    /// </summary>
    public class WTException : Exception
    {
        public WTException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Reports an unexpected exception to the user, with where it arose.
    /// </summary>
    public static class WTExcHandler
    {
        public static void ProcessException(Exception ex)
        {
            MessageBox.Show(ex.GetType().Name + ": " + ex.Message + "\n\n" + ex.StackTrace, "GalviDex", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// The file server's folder: model links that start with ".\" are relative to it.
    /// </summary>
    public static class WTDataPaths
    {
        public static string FileServerPath
        {
            get { return WTIO.ApplicationDataRootDirectory; }
        }
    }
}
