using System;
using System.Windows.Forms;

namespace AUDINT002GUI
{
    static class Program
    {
        /// <summary>
        /// The AI2 board window on its own: mainForm() makes its own ai2Comm, which connects when the board appears.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainForm());
        }
    }
}
