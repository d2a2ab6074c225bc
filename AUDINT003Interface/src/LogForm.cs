/*
 * Log window holding one read-only rich text box, whose content AppendLog sets from any thread.
 */
using System;
using System.Windows.Forms;

namespace AUDINT003Interface
{
    public partial class LogForm : Form
    {
        public LogForm()
        {
            InitializeComponent();
        }

        // Delegate to write to the Log Window

        private delegate void StringDelegate(String str);
        /// <summary>
        /// Replaces the box's whole text with str rather than adding to it, then moves the caret to
        /// the end and scrolls so the last line shows.
        /// </summary>
        public void AppendLog(String str)
        {
            if (txtLogOutput.InvokeRequired)
            {
                StringDelegate d = new StringDelegate(AppendLog);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                txtLogOutput.Text = str;
                txtLogOutput.SelectionStart = str.Length;
                txtLogOutput.ScrollToCaret();
            }
        }


    }
}
