/*
 * Starts the main window only if no other process holds a named mutex in the machine-wide Global
 * namespace, so a second launch shows a message and exits.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace AUDINT003Interface
{
    static class Program
    {
        private static string appGuid = "49B848D3-3699-4FC2-99B7-FD4389E95CB4";
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (var mutex = new System.Threading.Mutex(false, "Global\\" + appGuid))
            {
                // A zero timeout makes this a check, not a wait; on success the mutex stays held
                // until the using block ends after Application.Run returns.
                if (!mutex.WaitOne(0, false))
                {
                    MessageBox.Show(System.Diagnostics.Process.GetCurrentProcess().ProcessName +
                        " already running!");
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
        }
    }
}
