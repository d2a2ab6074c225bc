namespace AUDINT002GUI
{
    partial class FirmwareUpdate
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
        #region private controls

        private WelrevexStyle.WelrevexButton btnFUEnterBootloader;
        private WelrevexStyle.WelrevexButton btnFULoadHex;
        private WelrevexStyle.WelrevexButton btnFUProgram;
        private WelrevexStyle.WelrevexHProgressBar prgFUProgress;
        private System.Windows.Forms.StatusStrip ssFUStatus;
        private System.Windows.Forms.ToolStripStatusLabel slMessages;
        private System.Windows.Forms.ToolStripStatusLabel slConnection;
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdate));
            this.btnFUEnterBootloader = new WelrevexStyle.WelrevexButton();
            this.btnFULoadHex = new WelrevexStyle.WelrevexButton();
            this.btnFUProgram = new WelrevexStyle.WelrevexButton();
            this.prgFUProgress = new WelrevexStyle.WelrevexHProgressBar();
            this.ssFUStatus = new System.Windows.Forms.StatusStrip();
            this.slMessages = new System.Windows.Forms.ToolStripStatusLabel();
            this.slConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssFUStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFUEnterBootloader
            // 
            this.btnFUEnterBootloader.Location = new System.Drawing.Point(12, 12);
            this.btnFUEnterBootloader.Name = "btnFUEnterBootloader";
            this.btnFUEnterBootloader.Size = new System.Drawing.Size(100, 23);
            this.btnFUEnterBootloader.TabIndex = 0;
            this.btnFUEnterBootloader.Text = "Enter Bootloader";
            this.btnFUEnterBootloader.UseVisualStyleBackColor = true;
            this.btnFUEnterBootloader.Click += new System.EventHandler(this.btnFUEnterBootloader_Click);
            // 
            // btnFULoadHex
            // 
            this.btnFULoadHex.Location = new System.Drawing.Point(118, 12);
            this.btnFULoadHex.Name = "btnFULoadHex";
            this.btnFULoadHex.Size = new System.Drawing.Size(100, 23);
            this.btnFULoadHex.TabIndex = 0;
            this.btnFULoadHex.Text = "Load HEX File";
            this.btnFULoadHex.UseVisualStyleBackColor = true;
            this.btnFULoadHex.Click += new System.EventHandler(this.btnFULoadHex_Click);
            // 
            // btnFUProgram
            // 
            this.btnFUProgram.Location = new System.Drawing.Point(224, 12);
            this.btnFUProgram.Name = "btnFUProgram";
            this.btnFUProgram.Size = new System.Drawing.Size(100, 23);
            this.btnFUProgram.TabIndex = 0;
            this.btnFUProgram.Text = "Program Firmware";
            this.btnFUProgram.UseVisualStyleBackColor = true;
            this.btnFUProgram.Click += new System.EventHandler(this.btnFUProgram_Click);
            // 
            // prgFUProgress
            // 
            this.prgFUProgress.BarColor = WelrevexStyle.WelrevexHProgressBar.eColor.WelrevexGreen;
            this.prgFUProgress.Location = new System.Drawing.Point(12, 41);
            this.prgFUProgress.Maximum = 1000;
            this.prgFUProgress.Name = "prgFUProgress";
            this.prgFUProgress.Size = new System.Drawing.Size(312, 23);
            this.prgFUProgress.TabIndex = 2;
            this.prgFUProgress.Text = "welrevexHProgressBar1";
            this.prgFUProgress.Value = 0;
            // 
            // ssFUStatus
            // 
            this.ssFUStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ssFUStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slMessages,
            this.slConnection});
            this.ssFUStatus.Location = new System.Drawing.Point(0, 72);
            this.ssFUStatus.Name = "ssFUStatus";
            this.ssFUStatus.Size = new System.Drawing.Size(334, 24);
            this.ssFUStatus.SizingGrip = false;
            this.ssFUStatus.TabIndex = 3;
            this.ssFUStatus.Text = "statusStrip1";
            // 
            // slMessages
            // 
            this.slMessages.AutoSize = false;
            this.slMessages.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.slMessages.Name = "slMessages";
            this.slMessages.Size = new System.Drawing.Size(175, 19);
            this.slMessages.Text = "Messages";
            this.slMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slConnection
            // 
            this.slConnection.AutoSize = false;
            this.slConnection.Name = "slConnection";
            this.slConnection.Size = new System.Drawing.Size(150, 19);
            this.slConnection.Text = "Connection Status";
            this.slConnection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FirmwareUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(334, 96);
            this.Controls.Add(this.ssFUStatus);
            this.Controls.Add(this.prgFUProgress);
            this.Controls.Add(this.btnFUProgram);
            this.Controls.Add(this.btnFULoadHex);
            this.Controls.Add(this.btnFUEnterBootloader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 135);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 135);
            this.Name = "FirmwareUpdate";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Firmware Update Utility";
            this.ssFUStatus.ResumeLayout(false);
            this.ssFUStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
