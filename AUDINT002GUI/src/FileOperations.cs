/*
 * Provides a window for listing, reading, writing, closing and erasing files on the board reached
 * through the ai2Comm object handed to the constructor. Each click handler calls one or more of
 * the board's File methods and reports the outcome in the status label. Transfer progress comes
 * back through the board's cbTransferStatus callback and is passed to the progress bar on the
 * thread that owns it. The form subscribes to that callback in the constructor and unsubscribes
 * when closing. Reads and writes follow the order FileOpen, transfer, FileClose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace AUDINT002GUI
{
    public partial class FileOperations : Form
    {
        ai2Comm.ai2Comm board;
        /// <summary>
        /// Matches SetProgressMaximum and SetProgressValue so each can queue itself onto the UI
        /// thread.
        /// </summary>
        private delegate void SetValueCallback(int value);

        public FileOperations(ai2Comm.ai2Comm brd)
        {
            InitializeComponent();
            board = brd;
            // Setting SelectedIndex raises cmbDirectory_SelectedIndexChanged, so the board's
            // working directory is set to the first entry right away; board must already be
            // assigned here.
            cmbDirectory.SelectedIndex = 0;
            slStatus.Text = cmbDirectory.Text;
            prgFileOps.Value = 0;

            // Must be removed again in FileOperations_FormClosing, or the board keeps calling into
            // a closed form.
            board.cbTransferStatus += cbStatusChanged;
        }

        private void FileOperations_FormClosing(object sender, FormClosingEventArgs e)
        {
            board.cbTransferStatus -= cbStatusChanged;
        }

        /// <summary>
        /// Any other progressEvent value is ignored.
        /// </summary>
        private void cbStatusChanged(ai2Comm.ai2Comm.progressEvent e, int value)
        {
            switch (e)
            {
                case ai2Comm.ai2Comm.progressEvent.SET_MAXIMUM:
                    SetProgressMaximum(value);
                    break;
                case ai2Comm.ai2Comm.progressEvent.SET_VALUE:
                    SetProgressValue(value);
                    break;
            }
        }

        private void SetProgressMaximum(int value)
        {
            // InvokeRequired is true when called from a thread other than the one that created the
            // bar; Invoke blocks until the UI thread runs this method again, where the check is
            // false.
            if (this.prgFileOps.InvokeRequired)
            {
                SetValueCallback d = new SetValueCallback(SetProgressMaximum);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.prgFileOps.Maximum = value;
            }
        }

        private void SetProgressValue(int value)
        {
            if (this.prgFileOps.InvokeRequired)
            {
                SetValueCallback d = new SetValueCallback(SetProgressValue);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.prgFileOps.Value = value;
                // Forces an immediate repaint, since a transfer running inside a click handler can
                // keep the message loop from painting.
                this.prgFileOps.Refresh();
            }
        }

        private void cmbDirectory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the combo text, so a typed path is sent as well as a chosen one.
            if (board.FileSetWorkingDirectory(cmbDirectory.Text))
            {
                slStatus.Text = "Working directory set to " + cmbDirectory.Text;
            }
            else
            {
                slStatus.Text = "Error setting working directory";
            }

        }

        private void btnGetFileList_Click(object sender, EventArgs e)
        {
            List<string> names = new List<string>();
            // On failure the earlier entries in cmbFileList are left as they were.
            if (board.FileGetList(ref names))
            {
                slStatus.Text = "File list successfully retrieved. " + names.Count.ToString() + " files found";
                // Also removes the preset paths the designer placed in the list.
                cmbFileList.Items.Clear();

                for (int i = 0; i < names.Count; i++)
                {
                    cmbFileList.Items.Add(names[i]);
                }

                // With zero files nothing is selected and the combo text may still hold an old
                // name.
                if (names.Count > 0)
                {
                    cmbFileList.SelectedIndex = 0;
                }
            }
            else
            {
                slStatus.Text = "Error retrieving file list";
            }

        }

        private void btnReadFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            FileStream outFile;
            // Filled by FileOpen and passed on to FileRead.
            int fileLength = 0;

            if (cmbFileList.Text == "")
            {
                slStatus.Text = "No file selected";
                return;
            }

            // The board file is open from here, so every later path closes it: dialog cancel,
            // failure to create the local file, and both read outcomes.
            if (board.FileOpen(cmbFileList.Text, ref fileLength))
            {
                // User chooses file
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = cmbFileList.Text;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Create file
                    try
                    {
                        outFile = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
                    }
                    catch (Exception)
                    {
                        board.FileClose();
                        // Rethrows with the original stack after closing the board file.
                        throw;
                    }

                    slStatus.Text = "Reading file";

                    if (board.FileRead(ref outFile, fileLength))
                    {
                        outFile.Close();
                        board.FileClose();
                        // Resets the bar so the next transfer starts from zero.
                        SetProgressValue(0);
                        slStatus.Text = "File read complete";
                        return;
                    }
                    else
                    {
                        slStatus.Text = "Error reading file";
                        board.FileClose();
                        outFile.Close();
                        SetProgressValue(0);
                        return;
                    }
                }
                else
                {
                    board.FileClose();
                }
            }
            else
            {
                slStatus.Text = "File open failed";
                return;
            }
        }

        /// <summary>
        /// Called whether or not a file is open; only the board's result decides the message.
        /// </summary>
        private void btnCloseFile_Click(object sender, EventArgs e)
        {
            // Close the current file if one is open
             if (board.FileClose())
                {
                    slStatus.Text = "File successfully closed";
                }
                else
                {
                    slStatus.Text = "File close failed";
                }
        }

        private void btnWriteFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            FileStream inFile;
            int fileLength = 0;

            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // SafeFileName has no folder part, so the board file takes the local file's name
                // in the board's current working directory.
                if(board.FileOpen(openFileDialog.SafeFileName,ref fileLength) == false)
                {
                    slStatus.Text = "Failed to create file on SD card";
                    return;
                }

                try
                {
                    inFile = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                }
                catch (Exception)
                {
                    board.FileClose();
                    throw;
                }

                slStatus.Text = "Writing file";

                fileLength = (int)inFile.Length;

                // FileWrite gets only the stream, not a length.
                if (board.FileWrite(ref inFile))
                {
                    inFile.Close();
                    board.FileClose();
                    SetProgressValue(0);
                    slStatus.Text = "File write complete";
                }
                else
                {
                    slStatus.Text = "Error writing file";
                    board.FileClose();
                    inFile.Close();
                    SetProgressValue(0);
                    return;
                }
            }
        }

        private void btnFileErase_Click(object sender, EventArgs e)
        {
            // Erase works on the name alone and does not open the file first.
            if (cmbFileList.Text != "")
            {
                if (board.FileErase(cmbFileList.Text))
                {
                    slStatus.Text = "File successfully erased";
                }
                else
                {
                    slStatus.Text = "Error erasing file";
                }
            }
            else
            {
                slStatus.Text = "No file selected";
                return;
            }
        }
    }
}
