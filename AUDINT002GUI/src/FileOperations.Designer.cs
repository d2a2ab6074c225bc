namespace AUDINT002GUI
{
    partial class FileOperations
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileOperations));
            this.btnGetFileList = new WelrevexStyle.WelrevexButton();
            this.grpFileOps = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFileList = new WelrevexStyle.WelrevexComboBox();
            this.cmbDirectory = new WelrevexStyle.WelrevexComboBox();
            this.btnFileErase = new WelrevexStyle.WelrevexButton();
            this.btnWriteFile = new WelrevexStyle.WelrevexButton();
            this.btnCloseFile = new WelrevexStyle.WelrevexButton();
            this.btnReadFile = new WelrevexStyle.WelrevexButton();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.slStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.prgFileOps = new WelrevexStyle.WelrevexHProgressBar();
            this.grpFileOps.SuspendLayout();
            this.ssStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGetFileList
            // 
            this.btnGetFileList.Location = new System.Drawing.Point(9, 61);
            this.btnGetFileList.Name = "btnGetFileList";
            this.btnGetFileList.Size = new System.Drawing.Size(75, 23);
            this.btnGetFileList.TabIndex = 0;
            this.btnGetFileList.Text = "Get File List";
            this.btnGetFileList.UseVisualStyleBackColor = true;
            this.btnGetFileList.Click += new System.EventHandler(this.btnGetFileList_Click);
            // 
            // grpFileOps
            // 
            this.grpFileOps.Controls.Add(this.label2);
            this.grpFileOps.Controls.Add(this.label1);
            this.grpFileOps.Controls.Add(this.cmbFileList);
            this.grpFileOps.Controls.Add(this.cmbDirectory);
            this.grpFileOps.Controls.Add(this.btnFileErase);
            this.grpFileOps.Controls.Add(this.btnWriteFile);
            this.grpFileOps.Controls.Add(this.btnCloseFile);
            this.grpFileOps.Controls.Add(this.btnReadFile);
            this.grpFileOps.Controls.Add(this.btnGetFileList);
            this.grpFileOps.Location = new System.Drawing.Point(12, 12);
            this.grpFileOps.Name = "grpFileOps";
            this.grpFileOps.Size = new System.Drawing.Size(167, 193);
            this.grpFileOps.TabIndex = 1;
            this.grpFileOps.TabStop = false;
            this.grpFileOps.Text = "Directory";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "File List";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Directory Path";
            // 
            // cmbFileList
            // 
            this.cmbFileList.BackColor = System.Drawing.Color.White;
            this.cmbFileList.DropDownHeight = 200;
            this.cmbFileList.DropDownWidth = 150;
            this.cmbFileList.Items.AddRange(new object[] {
            "/",
            "/settings",
            "/settings/fpga",
            "/settings/i2c"});
            this.cmbFileList.Location = new System.Drawing.Point(9, 103);
            this.cmbFileList.Name = "cmbFileList";
            this.cmbFileList.Size = new System.Drawing.Size(150, 21);
            this.cmbFileList.TabIndex = 1;
            this.cmbFileList.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbFileList.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // cmbDirectory
            // 
            this.cmbDirectory.BackColor = System.Drawing.Color.White;
            this.cmbDirectory.DropDownHeight = 200;
            this.cmbDirectory.DropDownWidth = 150;
            this.cmbDirectory.Items.AddRange(new object[] {
            "/",
            "/settings",
            "/settings/fpga",
            "/settings/i2c"});
            this.cmbDirectory.Location = new System.Drawing.Point(9, 34);
            this.cmbDirectory.Name = "cmbDirectory";
            this.cmbDirectory.Size = new System.Drawing.Size(150, 21);
            this.cmbDirectory.TabIndex = 1;
            this.cmbDirectory.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbDirectory.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbDirectory.SelectedIndexChanged += new System.EventHandler(this.cmbDirectory_SelectedIndexChanged);
            // 
            // btnFileErase
            // 
            this.btnFileErase.Location = new System.Drawing.Point(86, 159);
            this.btnFileErase.Name = "btnFileErase";
            this.btnFileErase.Size = new System.Drawing.Size(75, 23);
            this.btnFileErase.TabIndex = 0;
            this.btnFileErase.Text = "Erase File";
            this.btnFileErase.UseVisualStyleBackColor = true;
            this.btnFileErase.Click += new System.EventHandler(this.btnFileErase_Click);
            // 
            // btnWriteFile
            // 
            this.btnWriteFile.Location = new System.Drawing.Point(86, 130);
            this.btnWriteFile.Name = "btnWriteFile";
            this.btnWriteFile.Size = new System.Drawing.Size(75, 23);
            this.btnWriteFile.TabIndex = 0;
            this.btnWriteFile.Text = "Write File";
            this.btnWriteFile.UseVisualStyleBackColor = true;
            this.btnWriteFile.Click += new System.EventHandler(this.btnWriteFile_Click);
            // 
            // btnCloseFile
            // 
            this.btnCloseFile.Location = new System.Drawing.Point(9, 159);
            this.btnCloseFile.Name = "btnCloseFile";
            this.btnCloseFile.Size = new System.Drawing.Size(75, 23);
            this.btnCloseFile.TabIndex = 0;
            this.btnCloseFile.Text = "Close File";
            this.btnCloseFile.UseVisualStyleBackColor = true;
            this.btnCloseFile.Click += new System.EventHandler(this.btnCloseFile_Click);
            // 
            // btnReadFile
            // 
            this.btnReadFile.Location = new System.Drawing.Point(9, 130);
            this.btnReadFile.Name = "btnReadFile";
            this.btnReadFile.Size = new System.Drawing.Size(75, 23);
            this.btnReadFile.TabIndex = 0;
            this.btnReadFile.Text = "Read File";
            this.btnReadFile.UseVisualStyleBackColor = true;
            this.btnReadFile.Click += new System.EventHandler(this.btnReadFile_Click);
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slStatus});
            this.ssStatus.Location = new System.Drawing.Point(0, 244);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(188, 22);
            this.ssStatus.SizingGrip = false;
            this.ssStatus.TabIndex = 2;
            this.ssStatus.Text = "statusStrip1";
            // 
            // slStatus
            // 
            this.slStatus.Name = "slStatus";
            this.slStatus.Size = new System.Drawing.Size(118, 17);
            this.slStatus.Text = "toolStripStatusLabel1";
            this.slStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prgFileOps
            // 
            this.prgFileOps.BarColor = WelrevexStyle.WelrevexHProgressBar.eColor.Primary;
            this.prgFileOps.Location = new System.Drawing.Point(12, 211);
            this.prgFileOps.Name = "prgFileOps";
            this.prgFileOps.Size = new System.Drawing.Size(167, 23);
            this.prgFileOps.TabIndex = 3;
            this.prgFileOps.Text = "welrevexHProgressBar1";
            // 
            // FileOperations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(188, 266);
            this.Controls.Add(this.prgFileOps);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.grpFileOps);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(204, 305);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(204, 305);
            this.Name = "FileOperations";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "File Operations";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileOperations_FormClosing);
            this.grpFileOps.ResumeLayout(false);
            this.grpFileOps.PerformLayout();
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WelrevexStyle.WelrevexButton btnGetFileList;
        private System.Windows.Forms.GroupBox grpFileOps;
        private System.Windows.Forms.Label label1;
        private WelrevexStyle.WelrevexComboBox cmbDirectory;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ToolStripStatusLabel slStatus;
        private System.Windows.Forms.Label label2;
        private WelrevexStyle.WelrevexComboBox cmbFileList;
        private WelrevexStyle.WelrevexButton btnReadFile;
        private WelrevexStyle.WelrevexButton btnCloseFile;
        private WelrevexStyle.WelrevexButton btnWriteFile;
        private WelrevexStyle.WelrevexButton btnFileErase;
        private WelrevexStyle.WelrevexHProgressBar prgFileOps;
    }
}
