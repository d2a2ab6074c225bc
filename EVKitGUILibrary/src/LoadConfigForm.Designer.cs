namespace EVKitGUILibrary
{
    partial class LoadConfigForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadConfigForm));
            this.welrevexComboBoxConfigFiles = new WelrevexStyle.WelrevexComboBox();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.welrevexButtonOpenDialog = new WelrevexStyle.WelrevexButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.welrevexButtonPreLoad = new WelrevexStyle.WelrevexButton();
            this.welrevexButtonFileLoad = new WelrevexStyle.WelrevexButton();
            this.statusStripLoadForm = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripLoadForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // welrevexComboBoxConfigFiles
            // 
            this.welrevexComboBoxConfigFiles.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxConfigFiles.DropDownHeight = 500;
            this.welrevexComboBoxConfigFiles.DropDownWidth = 333;
            this.welrevexComboBoxConfigFiles.Location = new System.Drawing.Point(9, 71);
            this.welrevexComboBoxConfigFiles.Name = "welrevexComboBoxConfigFiles";
            this.welrevexComboBoxConfigFiles.Size = new System.Drawing.Size(333, 23);
            this.welrevexComboBoxConfigFiles.TabIndex = 0;
            this.welrevexComboBoxConfigFiles.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxConfigFiles.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new System.Drawing.Point(9, 27);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.ReadOnly = true;
            this.textBoxFile.Size = new System.Drawing.Size(297, 20);
            this.textBoxFile.TabIndex = 1;
            this.textBoxFile.WordWrap = false;
            // 
            // welrevexButtonOpenDialog
            // 
            this.welrevexButtonOpenDialog.Location = new System.Drawing.Point(314, 26);
            this.welrevexButtonOpenDialog.Name = "welrevexButtonOpenDialog";
            this.welrevexButtonOpenDialog.Size = new System.Drawing.Size(28, 23);
            this.welrevexButtonOpenDialog.TabIndex = 2;
            this.welrevexButtonOpenDialog.Text = "...";
            this.welrevexButtonOpenDialog.UseVisualStyleBackColor = true;
            this.welrevexButtonOpenDialog.Click += new System.EventHandler(this.welrevexButtonOpenDialog_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Configuration File";
            this.label1.VisibleChanged += new System.EventHandler(this.label1_VisibleChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Pre-Installed Configuration Files";
            // 
            // welrevexButtonPreLoad
            // 
            this.welrevexButtonPreLoad.Location = new System.Drawing.Point(349, 71);
            this.welrevexButtonPreLoad.Name = "welrevexButtonPreLoad";
            this.welrevexButtonPreLoad.Size = new System.Drawing.Size(67, 23);
            this.welrevexButtonPreLoad.TabIndex = 5;
            this.welrevexButtonPreLoad.Text = "Load";
            this.welrevexButtonPreLoad.UseVisualStyleBackColor = true;
            this.welrevexButtonPreLoad.Click += new System.EventHandler(this.welrevexButtonPreLoad_Click);
            // 
            // welrevexButtonFileLoad
            // 
            this.welrevexButtonFileLoad.Location = new System.Drawing.Point(349, 26);
            this.welrevexButtonFileLoad.Name = "welrevexButtonFileLoad";
            this.welrevexButtonFileLoad.Size = new System.Drawing.Size(67, 23);
            this.welrevexButtonFileLoad.TabIndex = 7;
            this.welrevexButtonFileLoad.Text = "Load";
            this.welrevexButtonFileLoad.UseVisualStyleBackColor = true;
            this.welrevexButtonFileLoad.Click += new System.EventHandler(this.welrevexButtonFileLoad_Click);
            // 
            // statusStripLoadForm
            // 
            this.statusStripLoadForm.BackColor = System.Drawing.Color.Transparent;
            this.statusStripLoadForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStripLoadForm.Location = new System.Drawing.Point(0, 104);
            this.statusStripLoadForm.Name = "statusStripLoadForm";
            this.statusStripLoadForm.Size = new System.Drawing.Size(430, 22);
            this.statusStripLoadForm.TabIndex = 8;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // LoadConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(430, 126);
            this.Controls.Add(this.statusStripLoadForm);
            this.Controls.Add(this.welrevexButtonFileLoad);
            this.Controls.Add(this.welrevexButtonPreLoad);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.welrevexButtonOpenDialog);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.welrevexComboBoxConfigFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Load Configuration File";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoadConfigForm_FormClosing);
            this.Shown += new System.EventHandler(this.LoadConfigForm_Shown);
            this.statusStripLoadForm.ResumeLayout(false);
            this.statusStripLoadForm.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBoxFile;
        private WelrevexStyle.WelrevexButton welrevexButtonOpenDialog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public WelrevexStyle.WelrevexComboBox welrevexComboBoxConfigFiles;
        private WelrevexStyle.WelrevexButton welrevexButtonFileLoad;
        public WelrevexStyle.WelrevexButton welrevexButtonPreLoad;
        private System.Windows.Forms.StatusStrip statusStripLoadForm;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}
