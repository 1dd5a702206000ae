/*
 * Starts the application in one of two modes. With arguments, it runs a console tool whose
 * resampling option depends on the active license; otherwise it detaches the console and runs the
 * Windows Forms main window.
 */
using EllaNor.Objects;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EllaNor
{
    static class Program
    {
        #region DLL imports
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool FreeConsole();
        #endregion

        private const int SW_HIDE = 0;

        static Program()
        {
            // Runs before Main and hides the window reported as the process's main window, using
            // SW_HIDE (0).
            ShowWindow(Process.GetCurrentProcess().MainWindowHandle, SW_HIDE);
        }
        [STAThread]
        static void Main(string[] args)
        {
            Syncfusion.Licensing.SyncfusionLicenseProvider.RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");

            if (args.Length>0)
            {
                var ns = new Licensing.Base.LicensingSystem(Licensing.Products.GroupType.ReXdesk);
                var opt = ns.ActiveLicense?.license.Options;
                // Resampling is enabled only when an active license exists and its options array
                // has a fourth entry that is true; a null license or a shorter array leaves it
                // off.
                Dalnono.Objects.RexConsole.AllowResampling = opt != null &&  opt.Length > 3 && opt[3];
                Dalnono.Objects.RexConsole.Run(args);
                return;
            }

            FreeConsole();
            if (Environment.OSVersion.Version.Major >= 6)
            {
                SetProcessDPIAware();
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
