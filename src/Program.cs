using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MAX30210EVKit
{
    static class Program
    {
        [DllImport("user32.dll")]
        static extern bool SetProcessDPIAware();

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
            {
                // Called only on Windows Vista or later, where user32 has this export (elsewhere,
                // as under Mono on Linux, there is no user32); without it Windows bitmap-scales
                // the form on high-DPI screens.
                SetProcessDPIAware();
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // Blocks until the main form closes.
            Application.Run(new Form1());
        }
    }
}
