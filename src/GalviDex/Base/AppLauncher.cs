using System.Diagnostics;

namespace GalviDex.Base
{
    /// <summary>
    /// Starts another program of the product, or a document with the program the system opens it
    /// with.
    /// </summary>
    public static class AppLauncher
    {
        /// <summary>
        /// Starts the program with the arguments, waits until it has ended if asked, with its window
        /// hidden if asked.
        /// </summary>
        public static void Launch(string path, string arguments, bool wait, bool hidden)
        {
            using (Process process = Process.Start(new ProcessStartInfo(path, arguments)
                { WindowStyle = hidden ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal }))
            {
                if (wait)
                    process.WaitForExit();
            }
        }
    }

    /// <summary>
    /// Starts an expert program (WTE&lt;Nr&gt;.exe, or an Access .mde/.mdb) of the application
    /// named, without waiting for it.
    /// </summary>
    public class WTExpertAppLauncher
    {
        private readonly string path;

        public WTExpertAppLauncher(string path, string appName)
        {
            this.path = path;
        }

        public void LaunchWTApp(string arguments)
        {
            AppLauncher.Launch(path, arguments, false, false);
        }
    }
}
