using System.Windows.Forms;

namespace GalviDex.Base
{
    /// <summary>
    /// The message boxes of the GalviDex programs.
    /// </summary>
    public static class WTForms
    {
        public static void ShowWarningMessageBox(string message, IWin32Window owner)
        {
            MessageBox.Show(owner, message, "GalviDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowInfoMessageBox(string message, IWin32Window owner)
        {
            MessageBox.Show(owner, message, "GalviDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
