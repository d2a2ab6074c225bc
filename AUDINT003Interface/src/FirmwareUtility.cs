/*
 * Firmware update window that drives a FirmwareUpdate object for a device reached through the
 * host's AI3COM connection. The user resets the board into update mode, loads an .mxe file that is
 * decrypted with key and handed to fu.LoadHexString, then programs flash and jumps back to the
 * application. fu reports connection and progress through its cbConnect and cbProgress callbacks,
 * and the main app reports host connection changes. All of these paths reach the controls only
 * through the marshalling helpers, which re-run themselves on the UI thread when needed. Program
 * Flash is enabled only after a file loads successfully.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AUDINT003Comms;
using System.Threading;
using WelrevexStyle;

namespace AUDINT003Interface
{
    public partial class FirmwareUtility : Form
    {
        FirmwareUpdate fu;
        AI3COM _comms;
        /// <summary>
        /// Passed as the key to AesOperation.DecryptString for every firmware file that is loaded.
        /// </summary>
        String key = "REPLACE_WITH_FIRMWARE_KEY";

        public FirmwareUtility(AI3COM com)
        {
            InitializeComponent();
            _comms = com;
            fu = new FirmwareUpdate();
            // The handlers are hooked in the constructor so every fu report reaches this form, and
            // from then on they drive the button state.
            fu.cbConnect += new FirmwareUpdate.cbConnectedHandler(ConnectionHandler);
            fu.cbProgress += new FirmwareUpdate.cbProgressHandler(ProgressHandler);

            // Enter Firmware Update Mode needs the host link, so it starts enabled only when a
            // device is connected. The other two buttons wait for fu to report a connection or for
            // a file to load.
            if (_comms.connectedDevice != null)
            {
                btnEnterFUMode.Enabled = true;
            }
            else
            {
                btnEnterFUMode.Enabled = false;
            }
                
            btnProgramFlash.Enabled = false;
            btnReturnToApp.Enabled = false;

            // Index 0 is the message label and index 1 the connection label, matching the order
            // the designer adds them to the strip.
            SetStatusStripText("", 0);
            SetStatusStripText("Disconnected", 1);
            SetProgressBarValue(0);
        }

        // Called from main app whenever a device is connected or disconnected
        public void HostConnectionStatusChange(Boolean connectStatus)
        {
            // Goes through EnableButton, so the main app may call this from any thread.
            if (connectStatus == true)
            {
                EnableButton(btnEnterFUMode, true);
            }
            else
            {
                EnableButton(btnEnterFUMode, false);
            }
        }

        /// <summary>
        /// Handler for fu.cbConnect. On connect, update mode is active, so Enter is disabled and
        /// Return is enabled, while Program Flash stays as the last file load left it. On
        /// disconnect, the message and progress are cleared and Enter comes back only if the host
        /// still has a device.
        /// </summary>
        private void ConnectionHandler(bool status)
        {
            if (status == true)
            {
                SetStatusStripText("Connected", 1);
                EnableButton(btnEnterFUMode, false);
                EnableButton(btnReturnToApp, true);

            }
            else
            {
                SetStatusStripText("Disconnected", 1);
                SetStatusStripText("", 0);
                SetProgressBarValue(0);

                if (_comms.connectedDevice != null)
                {
                    EnableButton(btnEnterFUMode, true);
                }

                EnableButton(btnProgramFlash, false);
                EnableButton(btnReturnToApp, false);

            }
        }

        /// <summary>
        /// Handler for fu.cbProgress. With setMax true, val is the total step count and marks the
        /// start of programming; otherwise val is the current step. For example, a max of 200
        /// followed by a val of 50 shows a quarter-full bar.
        /// </summary>
        private void ProgressHandler(int val, Boolean setMax)
        {
            if (setMax == true)
            {
                SetProgressBarMax(val);
                SetStatusStripText("Programming Flash...", 0);
            }
            else
            {
                SetProgressBarValue(val);
            }
        }

        #region delegated functions
        // Delegates for thread safe GUI operations
        private delegate void StringAndIntDelegate(String str, int val);
        /// <summary>
        /// Writes str to label indx (0 for messages, 1 for connection). Off the UI thread it
        /// re-calls itself through Invoke, which waits until the UI thread has run it. Indices
        /// outside 0..1 are ignored, and any exception while setting the text is discarded.
        /// </summary>
        private void SetStatusStripText(String str, int indx)
        {
            if (ssStatus.InvokeRequired)
            {
                StringAndIntDelegate d = new StringAndIntDelegate(SetStatusStripText);
                this.Invoke(d, new object[] { str, indx });
            }
            else
            {
                if ((indx < 0) || (indx > 1))
                {
                    return;
                }
                try
                {
                    ssStatus.Items[indx].Text = str;
                    // Refresh paints the text at once, so messages appear even while a click
                    // handler is still inside a long fu call.
                    ssStatus.Refresh();
                }
                catch { }
            }
        }

        private delegate void IntDelegate(int val);
        private void SetProgressBarValue(int val)
        {
            if (prgProgress.InvokeRequired)
            {
                IntDelegate d = new IntDelegate(SetProgressBarValue);
                this.Invoke(d, new object[] { val });
            }
            else
            {
                prgProgress.Value = val;
                prgProgress.Refresh();
            }
        }

        private void SetProgressBarMax(int val)
        {
            if (prgProgress.InvokeRequired)
            {
                IntDelegate d = new IntDelegate(SetProgressBarMax);
                this.Invoke(d, new object[] { val });
            }
            else
            {
                // Unlike the value setter, this does not refresh; the next SetProgressBarValue
                // call repaints the bar.
                prgProgress.Maximum = val;
            }
        }

        private delegate void ButtonAndBoolDelegate(WelrevexButton btn, Boolean val);
        /// <summary>
        /// Every state change goes through here so that callers on any thread never set a button's
        /// Enabled directly.
        /// </summary>
        private void EnableButton(WelrevexButton btn, Boolean enable)
        {
            if (btn.InvokeRequired)
            {
                ButtonAndBoolDelegate d = new ButtonAndBoolDelegate(EnableButton);
                this.Invoke(d, new object[] { btn, enable });
            }
            else
            {
                btn.Enabled = enable;
            }
        }
        #endregion

        /// <summary>
        /// One Click handler serves all four buttons and dispatches on the control's Name. Renaming
        /// a button in the designer without changing its case label makes its click do nothing.
        /// </summary>
        private void button_click(object sender, EventArgs e)
        {
            // Convert the sender back to a button
            WelrevexButton btn = (WelrevexButton)sender;
            int status = 0;

            // Use the name of the button to determine which button was clicked
            switch (btn.Name)
            {
                // Enter firmware update mode
                case "btnEnterFUMode":
                    // Only resets the board. The Enter and Return buttons change later, in
                    // ConnectionHandler, when fu raises cbConnect.
                    if (_comms.connectedDevice != null)
                    {
                        _comms.ResetBoard();
                    }
                    break;

                // Return to the main application
                case "btnReturnToApp":
                    // 0 means success, -1 not connected and -2 a failed jump; any other code
                    // leaves the message unchanged.
                    status = fu.JumpToApplication();
                    if (status == 0)
                    {
                        SetStatusStripText("Jumping to app...", 0);
                    }
                    else if (status == -1)
                    {
                        SetStatusStripText("Error: not connected", 0);
                    }
                    else if (status == -2)
                    {
                        SetStatusStripText("Error jumping to app", 0);
                    }
                    break;

                // Open a new firmware file
                case "btnLoadHexFile":
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.RestoreDirectory = true;
                    ofd.Filter = "Firmware Files|*.mxe";
                    ofd.Multiselect = false;
                    // Cancelling the dialog reports an error but leaves Program Flash as it was,
                    // so a file loaded earlier can still be programmed.
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // File written as stream of bytes
                            using (FileStream stream = File.OpenRead(ofd.FileName))
                            {
                                // The whole file is read as one string and decrypted with key, and
                                // only the decrypted text reaches fu.LoadHexString.
                                string text = new StreamReader(stream) { BaseStream = { Position = 0 } }.ReadToEnd();
                                String decryptedFile = AesOperation.DecryptString(key, text);
                                if (fu.LoadHexString(decryptedFile))
                                {
                                    SetStatusStripText("Firmware File Loaded", 0);
                                    EnableButton(btnProgramFlash, true);
                                }
                                else
                                {
                                    SetStatusStripText("Error Loading Firmware File", 0);
                                    EnableButton(btnProgramFlash, false);
                                }
                            }
                        }
                        catch
                        {
                            // A read, decrypt or parse exception is treated like a failed load and
                            // disables Program Flash.
                            SetStatusStripText("Error Loading Firmware File", 0);
                            EnableButton(btnProgramFlash, false);
                        }
                    }
                    else
                    {
                        SetStatusStripText("Error loading HEX file", 0);
                    }
                    break;

                // Erase Device, program flash, then return to app
                case "btnProgramFlash":
                    SetStatusStripText("Erasing device...", 0);
                    // Runs synchronously: progress arrives through ProgressHandler during this
                    // call, and the returned code picks the branch below.
                    status = fu.ProgramDevice();
                    // Any code other than 0, -1, -2 or -3 counts as a programming failure, and
                    // every failure branch resets the bar to 0.
                    if (status == 0)
                    {
                        SetStatusStripText("Flash programming successful", 0);
                        // Keeps the success message visible for 500 ms before it is replaced.
                        Thread.Sleep(500);
                        SetStatusStripText("Jumping to app...", 0);
                        // After success the device is sent straight back to the application, and
                        // only a failed jump changes the message again.
                        if (fu.JumpToApplication() != 0)
                        {
                            SetStatusStripText("Error jumping to app", 0);
                        }
                    }
                    else if (status == -1)
                    {
                        SetStatusStripText("Error: not connected", 0);
                        SetProgressBarValue(0);
                    }
                    else if (status == -2)
                    {
                        SetStatusStripText("Error: HEX file not loaded", 0);
                        SetProgressBarValue(0);
                    }
                    else if (status == -3)
                    {
                        SetStatusStripText("Error erasing device", 0);
                        SetProgressBarValue(0);
                    }
                    else
                    {
                        SetStatusStripText("Error programming flash", 0);
                        SetProgressBarValue(0);
                    }
                    break;
            }
        }



    }

}
