/*
 * Runs a firmware update for a board. One button soft-resets the connected application board, a
 * second picks an Intel HEX file, and a third programs that file through a bootloader link created
 * here and then jumps to the application. The bootloader link reports connection changes and
 * progress through callbacks, which may arrive on another thread. For that reason, every
 * status-strip and progress-bar update goes through helpers that marshal onto the form's thread
 * with Invoke. Programming requires both the connected flag set by the connect callback and a
 * chosen file name.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using btlComm;
using ai2Comm;

namespace AUDINT002GUI
{
    public partial class FirmwareUpdate : Form
    {
        private btlComm.btlComm bootloader;
        private ai2Comm.ai2Comm application;
        /// <summary>
        /// Set only by the bootloader connect callback, never from the application board's state;
        /// the Program button checks it.
        /// </summary>
        private bool connected;
        /// <summary>
        /// Stays null until a file is chosen, and Program refuses to run while it is null.
        /// </summary>
        private string fileName;

        private delegate void SetTextCallback(string text);
        private delegate void SetValueCallback(int value);


        public FirmwareUpdate(ai2Comm.ai2Comm appBoard)
        {

            InitializeComponent();

            prgFUProgress.Value = 0;
            SetStatusLabel("");

            application = appBoard;
            bootloader = new btlComm.btlComm();

            // These handlers route bootloader connection and progress reports into the status
            // strip and progress bar.
            bootloader.cbConnect += new btlComm.btlComm.cbConnectEventHandler(cbBoardConnected);
            bootloader.cbProgress += new btlComm.btlComm.cbProgressHandler(cbStatusChanged);

            // Reflects the application board, since the connected flag starts false until the
            // bootloader reports.
            if (application.connected) SetConnectionLabel("Application connected");
            else SetConnectionLabel("Bootloader disconnected");
        }

        private void cbBoardConnected(bool cnect)
        {
            if (cnect)
            {
                connected = true;
                SetConnectionLabel("Bootloader connected");
            }
            else
            {
                connected = false;
                SetConnectionLabel("Bootloader disconnected");
            }
        }

        private void cbStatusChanged(btlComm.btlComm.progressEvent e, int value)
        {
            // Only maximum and value events are handled; any other event kind is ignored.
            switch (e)
            {
                case (btlComm.btlComm.progressEvent.PROGRESS_MAXIMUM):
                    SetProgressMaximum(value);
                    break;
                case (btlComm.btlComm.progressEvent.PROGRESS_VALUE) :
                        SetProgressValue(value);
                    break;
            }
        }

        private void SetProgressMaximum(int value)
        {
            // When called off the UI thread, the method re-enters itself through Invoke, which
            // blocks the caller until the UI thread has applied the value.
            if (this.prgFUProgress.InvokeRequired)
            {
                SetValueCallback d = new SetValueCallback(SetProgressMaximum);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.prgFUProgress.Maximum = value;
            }
        }

        private void SetProgressValue(int value)
        {
            if (this.prgFUProgress.InvokeRequired)
            {
                SetValueCallback d = new SetValueCallback(SetProgressValue);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.prgFUProgress.Value = value;
                // Repaints at once, so the bar moves even while the synchronous Program call holds
                // the UI thread.
                this.prgFUProgress.Refresh();
            }
        }

        //thread-safe
        private void SetStatusLabel(string str)
        {
            if (this.ssFUStatus.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetStatusLabel);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                // Index 0 is the messages label, following the order the designer adds items.
                this.ssFUStatus.Items[0].Text = str;
            }
        }

        //thread-safe
        private void SetConnectionLabel(string str)
        {
            if (this.ssFUStatus.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetConnectionLabel);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                try
                {
                    // Index 1 is the connection label; any exception here is swallowed and the old
                    // text stays.
                    this.ssFUStatus.Items[1].Text = str;
                }
                catch { }
            }
        }

        private void btnFUEnterBootloader_Click(object sender, EventArgs e)
        {
            if (application.connected)
            {
                // Only the status changes here; the connected flag waits for the bootloader link
                // to report a connection.
                application.SoftReset();
                SetStatusLabel("Entering bootloader...");
            }
            else
            {
                SetStatusLabel("Application not connected");
            }
        }

        private void btnFULoadHex_Click(object sender, EventArgs e)
        {

            //create OpenFileDialog
            OpenFileDialog ofd = new OpenFileDialog();

            // Restore the current directory;
            ofd.RestoreDirectory = true;

            // Set the dialog's caption.
            ofd.Title = "Select .HEX programming file";

            // Init default values
            ofd.Filter = "Intel HEX Files|*.hex";

            //get the file name result from OpenFileDialog
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Replaces any earlier choice; cancelling the dialog keeps the previous file.
                fileName = ofd.FileName;
                SetStatusLabel("HEX file loaded");
            }
        }

        private void btnFUProgram_Click(object sender, EventArgs e)
        {
            // The connection is checked before the file, so with neither set the user sees only
            // the connection message.
            if (!connected)
            {
                SetStatusLabel("Bootloader not connected!");
                return;
            }
            else if (fileName == null)
            {
                SetStatusLabel("Select HEX file!");
                return;
            }

            //device firmware programming
            if (bootloader.Program(fileName))
            {
                SetStatusLabel("Program successful!");
                // Blocks the calling thread for 500 ms before the bar is reset to zero.
                Thread.Sleep(500);
                SetProgressValue(0);
                SetStatusLabel("Starting application...");
                bootloader.JumpToApp();
            }
            else
            {
                SetStatusLabel("Error programming device");
            }
        }
    }
}
