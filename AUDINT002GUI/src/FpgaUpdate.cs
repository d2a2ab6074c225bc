/*
 * Lets the user copy FPGA image files to the board, pick which stored image is the default, and
 * program the FPGA from a stored image. When the form opens, a retry timer keeps trying to copy
 * the board's defaults file into a local copy and to list /settings/fpga. Only when both succeed
 * does it enable the buttons and stop. The default image name lives in fileOps.FpgaFileName;
 * changing it saves defaults.mxc locally, then erases and rewrites it on the board. Transfer
 * progress comes through the board's cbTransferStatus event, and the progress setters move to the
 * UI thread when called off it.
 */
namespace AUDINT002GUI
{
	using ai2Comm;
	using WelrevexStyle;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;

	public class FpgaUpdate : Form
	{
        private ai2Comm board;
        private DefaultFileOps fileOps;
        /// <summary>
        /// Local copy of the defaults file in the current directory. LoadDefaults overwrites it
        /// with the board's copy, and ChangeDefaultFile uploads it after saving.
        /// </summary>
        private string path = Path.Combine(Environment.CurrentDirectory, "defaults.mxc");
        /// <summary>
        /// Position in the list of the entry equal to fileOps.FpgaFileName, or -1 when no entry
        /// matches; GetFileList resets it on each successful listing.
        /// </summary>
        private int defaultIndex = -1;
        /// <summary>
        /// Set while code changes chkFileListDefault itself, so its CheckedChanged handler does not
        /// rewrite the defaults file in response.
        /// </summary>
        private bool disablehandler;
        /// <summary>
        /// Full local path, used to open the image for reading; localFileNameNoPath is the bare
        /// name it gets on the board.
        /// </summary>
        private string localFileName;
        private string localFileNameNoPath;
        private IContainer components = null;
        private WelrevexButton btnDownloadFile;
        private WelrevexButton btnOpenFile;
        private WelrevexButton btnProgFpgaFromList;
        private WelrevexCheckBox chkFileListDefault;
        private WelrevexCheckBox chkProgAfterDownload;
        private WelrevexCheckBox chkSetDefault;
        private WelrevexComboBox cmbFileList;
        private WelrevexGroupBox grpDownloadFile;
        private WelrevexGroupBox grpFilesOnDisk;
        private WelrevexHProgressBar prgDownloadProgress;
        private ToolStripStatusLabel slStatus;
        private StatusStrip ssStatus;
        private System.Windows.Forms.Timer tmrRetry;

        /// <summary>
        /// Subscribes to progress events and keeps every action button disabled; tmrRetry_Tick
        /// enables them once the board answers.
        /// </summary>
        public FpgaUpdate(ai2Comm brd)
        {
            this.InitializeComponent();
            this.fileOps = new DefaultFileOps();
            this.board = brd;
            // Unsubscribed in FpgaUpdate_FormClosing, so the board object does not keep calling
            // into a closed form.
            this.board.cbTransferStatus += new ai2Comm.cbTransferStatusEventHandler(this.cbStatusChanged);
            this.prgDownloadProgress.Value = 0;
            this.btnDownloadFile.Enabled = false;
            this.btnProgFpgaFromList.Enabled = false;
            this.btnOpenFile.Enabled = false;
            this.tmrRetry.Enabled = true;
        }

        private void btnDownloadFile_Click(object sender, EventArgs e)
        {
            int fileLength = 0;
            // The download button is enabled only by btnOpenFile_Click, which sets this name
            // first.
            if (this.localFileNameNoPath != string.Empty)
            {
                if (!this.board.FileSetWorkingDirectory("/settings/fpga"))
                {
                    this.slStatus.Text = "Error setting working directory";
                }
                else if (!this.board.FileOpen(this.localFileNameNoPath, ref fileLength))
                {
                    this.slStatus.Text = "Failed to create file on SD card";
                }
                else
                {
                    FileStream fs;
                    // If the local image cannot be opened, the remote file already opened is
                    // closed before the exception propagates, so the board is not left with an
                    // open file.
                    try
                    {
                        fs = new FileStream(this.localFileName, FileMode.Open, FileAccess.Read);
                    }
                    catch (Exception)
                    {
                        this.board.FileClose();
                        throw;
                    }
                    this.slStatus.Text = "Writing file";
                    fileLength = (int)fs.Length;
                    // Progress events raised during the write reach cbStatusChanged, which drives
                    // the bar; the bar is reset to 0 on both outcomes.
                    if (!this.board.FileWrite(ref fs))
                    {
                        this.slStatus.Text = "Error writing file";
                        this.board.FileClose();
                        fs.Close();
                        this.SetProgressValue(0);
                    }
                    else
                    {
                        fs.Close();
                        this.board.FileClose();
                        this.SetProgressValue(0);
                        this.slStatus.Text = "File write complete";
                        // Successive board commands in this sequence are separated by 100 ms
                        // pauses.
                        Thread.Sleep(100);
                        // The default is changed before programming, so it points at the new image
                        // even if programming then fails.
                        if (this.chkSetDefault.Checked)
                        {
                            this.ChangeDefaultFile(this.localFileNameNoPath);
                            Thread.Sleep(100);
                        }
                        if (this.chkProgAfterDownload.Checked)
                        {
                            if (!this.board.FpgaProgram(this.localFileNameNoPath))
                            {
                                this.slStatus.Text = "Failed to program FPGA";
                            }
                            else
                            {
                                this.slStatus.Text = "FPGA successfully programmed";
                            }
                            Thread.Sleep(100);
                        }
                        // Refreshes the list so the new file appears and the Default checkbox
                        // matches the updated default.
                        this.GetFileList();
                    }
                }
            }
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Title = "Select FPGA image file";
            openFileDialog1.Filter = "Norvale FPGA Image Files|*.mxf";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.localFileName = openFileDialog1.FileName;
                // SafeFileName is the name without its directory; it becomes the file name on the
                // board.
                this.localFileNameNoPath = openFileDialog1.SafeFileName;
                this.slStatus.Text = "Programming file loaded";
                this.btnDownloadFile.Enabled = true;
            }
        }

        private void btnProgFpgaFromList_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when the list is empty, and the cast lets IsNullOrEmpty catch
            // that.
            if (string.IsNullOrEmpty((string) this.cmbFileList.SelectedItem))
            {
                this.slStatus.Text = "No file selected";
            }
            else if (!this.board.FpgaProgram((string) this.cmbFileList.SelectedItem))
            {
                this.slStatus.Text = "Failed to program FPGA";
            }
            else
            {
                this.slStatus.Text = "FPGA successfully programmed";
            }
        }

        /// <summary>
        /// Saves the default name locally, then, in /settings, erases, opens, writes and closes the
        /// board's defaults.mxc. Each early failure closes the local stream and returns false. A
        /// failed write is reported only in the status label, and the method still returns true.
        /// </summary>
        private bool ChangeDefaultFile(string fileName)
        {
            int fileLength = 0;
            // The in-memory name changes before any save, so later comparisons in
            // cmbFileList_SelectedIndexChanged use the new name even if a later step fails.
            this.fileOps.FpgaFileName = fileName;
            this.fileOps.UpdateLines();
            if (!this.fileOps.SaveFile(this.path))
            {
                this.slStatus.Text = "Error saving file locally";
                return false;
            }
            FileStream fs = new FileStream(this.path, FileMode.Open, FileAccess.Read);
            if (!this.board.FileSetWorkingDirectory("/settings"))
            {
                this.slStatus.Text = "Error setting working directory";
                fs.Close();
                return false;
            }
            // The old defaults file is erased before FileOpen, so the upload starts from an empty
            // file.
            if (!this.board.FileErase("defaults.mxc"))
            {
                this.slStatus.Text = "Error erasing defaults file";
                fs.Close();
                return false;
            }
            if (!this.board.FileOpen("defaults.mxc", ref fileLength))
            {
                this.slStatus.Text = "Error opening defaults file";
                fs.Close();
                return false;
            }
            if (!this.board.FileWrite(ref fs))
            {
                this.slStatus.Text = "Error writing remote defaults file";
            }
            else
            {
                this.slStatus.Text = "Defaults file successfully written";
            }
            this.board.FileClose();
            fs.Close();
            return true;
        }

        /// <summary>
        /// SET_MAX sets the bar's maximum and TICK sets its current value; other events are
        /// ignored.
        /// </summary>
        private void cbStatusChanged(ai2Comm.progressEvent e, int value)
        {
            switch (e)
            {
                case ai2Comm.progressEvent.PRG_EVT_SET_MAX:
                    this.SetProgressMaximum(value);
                    break;

                case ai2Comm.progressEvent.PRG_EVT_TICK:
                    this.SetProgressValue(value);
                    break;
            }
        }

        private void chkFileListDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the box makes the selected file the default; unchecking changes
            // nothing on the board.
            if (!this.disablehandler && this.chkFileListDefault.Checked)
            {
                this.ChangeDefaultFile((string) this.cmbFileList.SelectedItem);
            }
        }

        private void cmbFileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checks Default exactly when the selected entry equals the stored default name. The
            // flag stops that change from reaching ChangeDefaultFile.
            this.disablehandler = true;
            if (((string) this.cmbFileList.SelectedItem) == this.fileOps.FpgaFileName)
            {
                this.chkFileListDefault.Checked = true;
            }
            else
            {
                this.chkFileListDefault.Checked = false;
            }
            this.disablehandler = false;
        }

        /// <summary>
        /// Signature matching both progress setters, so each can pass itself to Invoke.
        /// </summary>
        private delegate void SetValueCallback(int value);

        private void FpgaUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in the constructor.
            this.board.cbTransferStatus -= new ai2Comm.cbTransferStatusEventHandler(this.cbStatusChanged);
        }

        /// <summary>
        /// Lists /settings/fpga into the combo box and selects the first entry. It returns false
        /// only when the working directory cannot be set, and true even if listing fails. Example:
        /// list [a.mxf, b.mxf] with default b.mxf gives defaultIndex 1, selects a.mxf, and leaves
        /// Default unchecked.
        /// </summary>
        private bool GetFileList()
        {
            List<string> valueList = new List<string>();
            if (!this.board.FileSetWorkingDirectory("/settings/fpga"))
            {
                this.slStatus.Text = "Error setting working directory";
                return false;
            }
            Thread.Sleep(100);
            if (this.board.FileGetList(ref valueList))
            {
                this.defaultIndex = -1;
                // Clearing and setting Default here would otherwise trigger ChangeDefaultFile.
                this.disablehandler = true;
                this.slStatus.Text = "File list successfully retrieved. " + valueList.Count.ToString() + " files found";
                this.cmbFileList.Items.Clear();
                this.chkFileListDefault.Checked = false;
                for (int i = 0; i < valueList.Count; i++)
                {
                    this.cmbFileList.Items.Add(valueList[i]);
                    if (valueList[i] == this.fileOps.FpgaFileName)
                    {
                        this.defaultIndex = i;
                    }
                }
                // Default is ticked only when the first entry, which is the one selected, is the
                // stored default.
                if (valueList.Count > 0)
                {
                    this.cmbFileList.SelectedIndex = 0;
                    if (this.defaultIndex == 0)
                    {
                        this.chkFileListDefault.Checked = true;
                    }
                }
            }
            else
            {
                this.slStatus.Text = "Error retrieving file list";
            }
            this.disablehandler = false;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FpgaUpdate));
            this.grpFilesOnDisk = new WelrevexGroupBox();
            this.cmbFileList = new WelrevexComboBox();
            this.chkFileListDefault = new WelrevexCheckBox();
            this.grpDownloadFile = new WelrevexGroupBox();
            this.btnOpenFile = new WelrevexButton();
            this.btnDownloadFile = new WelrevexButton();
            this.btnProgFpgaFromList = new WelrevexButton();
            this.chkSetDefault = new WelrevexCheckBox();
            this.chkProgAfterDownload = new WelrevexCheckBox();
            this.prgDownloadProgress = new WelrevexHProgressBar();
            this.ssStatus = new StatusStrip();
            this.slStatus = new ToolStripStatusLabel();
            this.tmrRetry = new System.Windows.Forms.Timer(this.components);
            this.grpFilesOnDisk.SuspendLayout();
            this.grpDownloadFile.SuspendLayout();
            this.ssStatus.SuspendLayout();
            base.SuspendLayout();
            this.grpFilesOnDisk.BackgroundColor = Color.White;
            this.grpFilesOnDisk.Controls.Add(this.chkFileListDefault);
            this.grpFilesOnDisk.Controls.Add(this.btnProgFpgaFromList);
            this.grpFilesOnDisk.Controls.Add(this.cmbFileList);
            this.grpFilesOnDisk.Location = new Point(12, 12);
            this.grpFilesOnDisk.Name = "grpFilesOnDisk";
            this.grpFilesOnDisk.Size = new Size(0x11c, 80);
            this.grpFilesOnDisk.TabIndex = 0;
            this.grpFilesOnDisk.TabStop = false;
            this.grpFilesOnDisk.Text = "Files on Disk";
            this.cmbFileList.BackColor = Color.White;
            this.cmbFileList.DropDownHeight = 200;
            this.cmbFileList.DropDownWidth = 200;
            this.cmbFileList.Location = new Point(6, 0x18);
            this.cmbFileList.Name = "cmbFileList";
            this.cmbFileList.Size = new Size(200, 0x15);
            this.cmbFileList.TabIndex = 0;
            this.cmbFileList.TextAlign = HorizontalAlignment.Center;
            this.cmbFileList.TextAlignDropDownList = HorizontalAlignment.Left;
            this.cmbFileList.SelectedIndexChanged += new EventHandler(this.cmbFileList_SelectedIndexChanged);
            this.chkFileListDefault.AutoSize = true;
            this.chkFileListDefault.Location = new Point(0xd9, 0x19);
            this.chkFileListDefault.Name = "chkFileListDefault";
            this.chkFileListDefault.Size = new Size(60, 0x11);
            this.chkFileListDefault.TabIndex = 1;
            this.chkFileListDefault.Text = "Default";
            this.chkFileListDefault.UseVisualStyleBackColor = true;
            this.chkFileListDefault.CheckedChanged += new EventHandler(this.chkFileListDefault_CheckedChanged);
            this.grpDownloadFile.BackgroundColor = Color.White;
            this.grpDownloadFile.Controls.Add(this.prgDownloadProgress);
            this.grpDownloadFile.Controls.Add(this.chkProgAfterDownload);
            this.grpDownloadFile.Controls.Add(this.chkSetDefault);
            this.grpDownloadFile.Controls.Add(this.btnDownloadFile);
            this.grpDownloadFile.Controls.Add(this.btnOpenFile);
            this.grpDownloadFile.Location = new Point(12, 0x5c);
            this.grpDownloadFile.Name = "grpDownloadFile";
            this.grpDownloadFile.Size = new Size(0x11c, 0x6a);
            this.grpDownloadFile.TabIndex = 1;
            this.grpDownloadFile.TabStop = false;
            this.grpDownloadFile.Text = "Download New File";
            this.btnOpenFile.Location = new Point(6, 0x17);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new Size(80, 0x17);
            this.btnOpenFile.TabIndex = 0;
            this.btnOpenFile.Text = "Choose File";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new EventHandler(this.btnOpenFile_Click);
            this.btnDownloadFile.Location = new Point(6, 0x4c);
            this.btnDownloadFile.Name = "btnDownloadFile";
            this.btnDownloadFile.Size = new Size(80, 0x17);
            this.btnDownloadFile.TabIndex = 0;
            this.btnDownloadFile.Text = "Download File";
            this.btnDownloadFile.UseVisualStyleBackColor = true;
            this.btnDownloadFile.Click += new EventHandler(this.btnDownloadFile_Click);
            this.btnProgFpgaFromList.Location = new Point(6, 0x33);
            this.btnProgFpgaFromList.Name = "btnProgFpgaFromList";
            this.btnProgFpgaFromList.Size = new Size(200, 0x17);
            this.btnProgFpgaFromList.TabIndex = 0;
            this.btnProgFpgaFromList.Text = "Program FPGA With Selected File";
            this.btnProgFpgaFromList.UseVisualStyleBackColor = true;
            this.btnProgFpgaFromList.Click += new EventHandler(this.btnProgFpgaFromList_Click);
            this.chkSetDefault.AutoSize = true;
            this.chkSetDefault.Location = new Point(100, 0x1b);
            this.chkSetDefault.Name = "chkSetDefault";
            this.chkSetDefault.Size = new Size(0x5e, 0x11);
            this.chkSetDefault.TabIndex = 1;
            this.chkSetDefault.Text = "Set As Default";
            this.chkSetDefault.UseVisualStyleBackColor = true;
            this.chkProgAfterDownload.AutoSize = true;
            this.chkProgAfterDownload.Location = new Point(100, 50);
            this.chkProgAfterDownload.Name = "chkProgAfterDownload";
            this.chkProgAfterDownload.Size = new Size(0xac, 0x11);
            this.chkProgAfterDownload.TabIndex = 1;
            this.chkProgAfterDownload.Text = "Program FPGA After Download";
            this.chkProgAfterDownload.UseVisualStyleBackColor = true;
            this.prgDownloadProgress.BarColor = WelrevexStyle.WelrevexHProgressBar.eColor.Blue;
            this.prgDownloadProgress.Location = new Point(0x5c, 0x4c);
            this.prgDownloadProgress.Name = "prgDownloadProgress";
            this.prgDownloadProgress.Size = new Size(0xb9, 0x17);
            this.prgDownloadProgress.TabIndex = 2;
            this.prgDownloadProgress.Text = "welrevexHProgressBar1";
            this.ssStatus.Items.AddRange(new ToolStripItem[] { this.slStatus });
            this.ssStatus.Location = new Point(0, 0xd3);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new Size(0x134, 0x16);
            this.ssStatus.SizingGrip = false;
            this.ssStatus.TabIndex = 2;
            this.ssStatus.Text = "statusStrip1";
            this.slStatus.Name = "slStatus";
            this.slStatus.Size = new Size(0, 0x11);
            this.tmrRetry.Tick += new EventHandler(this.tmrRetry_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x134, 0xe9);
            base.Controls.Add(this.ssStatus);
            base.Controls.Add(this.grpDownloadFile);
            base.Controls.Add(this.grpFilesOnDisk);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            this.MaximumSize = new Size(0x144, 0x110);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(0x144, 0x110);
            base.Name = "FpgaUpdate";
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "FPGA Update Utility";
            base.FormClosing += new FormClosingEventHandler(this.FpgaUpdate_FormClosing);
            this.grpFilesOnDisk.ResumeLayout(false);
            this.grpFilesOnDisk.PerformLayout();
            this.grpDownloadFile.ResumeLayout(false);
            this.grpDownloadFile.PerformLayout();
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Truncates the local copy, reads the board's /settings/defaults.mxc into it, then parses
        /// it into fileOps. Any exception returns false, so the timer simply tries again on its
        /// next tick.
        /// </summary>
        private bool LoadDefaults()
        {
            try
            {
                int fileLength = 0;
                FileStream fs = new FileStream(this.path, FileMode.Create, FileAccess.ReadWrite);
                if (!this.board.FileSetWorkingDirectory("/settings"))
                {
                    this.slStatus.Text = "Error setting working directory";
                    fs.Close();
                    return false;
                }
                if (!this.board.FileOpen("defaults.mxc", ref fileLength))
                {
                    this.slStatus.Text = "Error opening defaults file";
                    fs.Close();
                    return false;
                }
                // Reads exactly the length that FileOpen reported for the remote file.
                if (!this.board.FileRead(ref fs, fileLength))
                {
                    fs.Close();
                    this.board.FileClose();
                    this.slStatus.Text = "Error reading defaults file";
                    return false;
                }
                this.board.FileClose();
                fs.Close();
                // Parsing happens only after the stream is closed, so the parsed file holds all
                // the bytes written.
                this.fileOps.ParseFile(this.path);
                this.slStatus.Text = "Defaults file successfully read";
                this.SetProgressValue(0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Called from a thread other than the UI thread, it re-enters itself through Invoke on the
        /// UI thread; otherwise it sets the value directly.
        /// </summary>
        private void SetProgressMaximum(int value)
        {
            if (this.prgDownloadProgress.InvokeRequired)
            {
                SetValueCallback method = new SetValueCallback(this.SetProgressMaximum);
                this.Invoke(method, new object[] { value });
            }
            else
            {
                this.prgDownloadProgress.Maximum = value;
            }
        }

        private void SetProgressValue(int value)
        {
            if (this.prgDownloadProgress.InvokeRequired)
            {
                SetValueCallback method = new SetValueCallback(this.SetProgressValue);
                this.Invoke(method, new object[] { value });
            }
            else
            {
                // Refresh repaints at once, so the bar moves even while the UI thread is busy with
                // a transfer.
                this.prgDownloadProgress.Value = value;
                this.prgDownloadProgress.Refresh();
            }
        }

        /// <summary>
        /// Defaults load first, so the default name is known before GetFileList marks it. The
        /// short-circuit skips the listing until the defaults load, and the timer stops only when
        /// both steps return true.
        /// </summary>
        private void tmrRetry_Tick(object sender, EventArgs e)
        {
            if (this.LoadDefaults() && this.GetFileList())
            {
                this.btnProgFpgaFromList.Enabled = true;
                this.btnOpenFile.Enabled = true;
                this.tmrRetry.Enabled = false;
            }
        }
    }
}
