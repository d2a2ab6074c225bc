namespace AUDINT003Interface
{
    partial class FirmwareUtility
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUtility));
            this.btnEnterFUMode = new WelrevexStyle.WelrevexButton();
            this.prgProgress = new WelrevexStyle.WelrevexHProgressBar();
            this.btnLoadHexFile = new WelrevexStyle.WelrevexButton();
            this.btnProgramFlash = new WelrevexStyle.WelrevexButton();
            this.btnReturnToApp = new WelrevexStyle.WelrevexButton();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.slMessages = new System.Windows.Forms.ToolStripStatusLabel();
            this.slConnectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEnterFUMode
            // 
            this.btnEnterFUMode.Location = new System.Drawing.Point(12, 12);
            this.btnEnterFUMode.Name = "btnEnterFUMode";
            this.btnEnterFUMode.Size = new System.Drawing.Size(190, 23);
            this.btnEnterFUMode.TabIndex = 0;
            this.btnEnterFUMode.Text = "Enter Firmware Update Mode";
            this.btnEnterFUMode.UseVisualStyleBackColor = true;
            this.btnEnterFUMode.Click += new System.EventHandler(this.button_click);
            // 
            // prgProgress
            // 
            this.prgProgress.BarColor = default(WelrevexStyle.WelrevexHProgressBar.eColor);
            this.prgProgress.Location = new System.Drawing.Point(12, 99);
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new System.Drawing.Size(190, 23);
            this.prgProgress.TabIndex = 1;
            this.prgProgress.Text = "welrevexHProgressBar1";
            // 
            // btnLoadHexFile
            // 
            this.btnLoadHexFile.Location = new System.Drawing.Point(12, 70);
            this.btnLoadHexFile.Name = "btnLoadHexFile";
            this.btnLoadHexFile.Size = new System.Drawing.Size(90, 23);
            this.btnLoadHexFile.TabIndex = 0;
            this.btnLoadHexFile.Text = "Load File";
            this.btnLoadHexFile.UseVisualStyleBackColor = true;
            this.btnLoadHexFile.Click += new System.EventHandler(this.button_click);
            // 
            // btnProgramFlash
            // 
            this.btnProgramFlash.Location = new System.Drawing.Point(112, 70);
            this.btnProgramFlash.Name = "btnProgramFlash";
            this.btnProgramFlash.Size = new System.Drawing.Size(90, 23);
            this.btnProgramFlash.TabIndex = 0;
            this.btnProgramFlash.Text = "Program Flash";
            this.btnProgramFlash.UseVisualStyleBackColor = true;
            this.btnProgramFlash.Click += new System.EventHandler(this.button_click);
            // 
            // btnReturnToApp
            // 
            this.btnReturnToApp.Location = new System.Drawing.Point(12, 41);
            this.btnReturnToApp.Name = "btnReturnToApp";
            this.btnReturnToApp.Size = new System.Drawing.Size(190, 23);
            this.btnReturnToApp.TabIndex = 0;
            this.btnReturnToApp.Text = "Return To Application";
            this.btnReturnToApp.UseVisualStyleBackColor = true;
            this.btnReturnToApp.Click += new System.EventHandler(this.button_click);
            // 
            // ssStatus
            // 
            // The form's own White: Mono draws a Transparent strip black.
            this.ssStatus.BackColor = System.Drawing.Color.White;
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slMessages,
            this.slConnectionStatus});
            this.ssStatus.Location = new System.Drawing.Point(0, 134);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(216, 22);
            this.ssStatus.SizingGrip = false;
            this.ssStatus.TabIndex = 2;
            this.ssStatus.Text = "statusStrip1";
            // 
            // slMessages
            // 
            this.slMessages.AutoSize = false;
            this.slMessages.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.slMessages.Name = "slMessages";
            this.slMessages.Size = new System.Drawing.Size(130, 17);
            this.slMessages.Text = "Messages";
            this.slMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slConnectionStatus
            // 
            this.slConnectionStatus.AutoSize = false;
            this.slConnectionStatus.Name = "slConnectionStatus";
            this.slConnectionStatus.Size = new System.Drawing.Size(82, 17);
            this.slConnectionStatus.Text = "Con Status";
            this.slConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FirmwareUtility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(216, 156);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.prgProgress);
            this.Controls.Add(this.btnProgramFlash);
            this.Controls.Add(this.btnLoadHexFile);
            this.Controls.Add(this.btnReturnToApp);
            this.Controls.Add(this.btnEnterFUMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(232, 195);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(232, 195);
            this.Name = "FirmwareUtility";
            this.Text = "Firmware Update";
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WelrevexStyle.WelrevexButton btnEnterFUMode;
        private WelrevexStyle.WelrevexHProgressBar prgProgress;
        private WelrevexStyle.WelrevexButton btnLoadHexFile;
        private WelrevexStyle.WelrevexButton btnProgramFlash;
        private WelrevexStyle.WelrevexButton btnReturnToApp;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ToolStripStatusLabel slMessages;
        private System.Windows.Forms.ToolStripStatusLabel slConnectionStatus;
    }
}
