namespace MAX98396
{
    partial class CMONForm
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
            this.welrevexGroupBox1 = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexRadioButtonAuto1 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonAuto0 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexToggleButtonEN = new WelrevexStyle.WelrevexToggleButton();
            this.welrevexComboBoxCMON_ERRTOL = new WelrevexStyle.WelrevexComboBox();
            this.labelCMON_CMONERRTOL = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.welrevexComboBoxCMONBSELTOL = new WelrevexStyle.WelrevexComboBox();
            this.welrevexGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // welrevexGroupBox1
            // 
            this.welrevexGroupBox1.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBox1.Controls.Add(this.welrevexRadioButtonAuto1);
            this.welrevexGroupBox1.Controls.Add(this.welrevexRadioButtonAuto0);
            this.welrevexGroupBox1.Location = new System.Drawing.Point(12, 42);
            this.welrevexGroupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBox1.Name = "welrevexGroupBox1";
            this.welrevexGroupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBox1.Size = new System.Drawing.Size(270, 77);
            this.welrevexGroupBox1.TabIndex = 23;
            this.welrevexGroupBox1.TabStop = false;
            this.welrevexGroupBox1.Text = "Autorestart";
            // 
            // welrevexRadioButtonAuto1
            // 
            this.welrevexRadioButtonAuto1.AutoSize = true;
            this.welrevexRadioButtonAuto1.Location = new System.Drawing.Point(132, 39);
            this.welrevexRadioButtonAuto1.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonAuto1.Name = "welrevexRadioButtonAuto1";
            this.welrevexRadioButtonAuto1.Size = new System.Drawing.Size(121, 21);
            this.welrevexRadioButtonAuto1.TabIndex = 1;
            this.welrevexRadioButtonAuto1.Tag = "CMON_AUTORESTART_EN";
            this.welrevexRadioButtonAuto1.Text = "On Valid Clock";
            this.welrevexRadioButtonAuto1.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonAuto0
            // 
            this.welrevexRadioButtonAuto0.AutoSize = true;
            this.welrevexRadioButtonAuto0.Location = new System.Drawing.Point(22, 39);
            this.welrevexRadioButtonAuto0.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonAuto0.Name = "welrevexRadioButtonAuto0";
            this.welrevexRadioButtonAuto0.Size = new System.Drawing.Size(83, 21);
            this.welrevexRadioButtonAuto0.TabIndex = 0;
            this.welrevexRadioButtonAuto0.Tag = "CMON_AUTORESTART_EN";
            this.welrevexRadioButtonAuto0.Text = "Disabled";
            this.welrevexRadioButtonAuto0.UseVisualStyleBackColor = true;
            // 
            // welrevexToggleButtonEN
            // 
            this.welrevexToggleButtonEN.AutoSize = true;
            this.welrevexToggleButtonEN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.welrevexToggleButtonEN.Location = new System.Drawing.Point(12, 11);
            this.welrevexToggleButtonEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexToggleButtonEN.Name = "welrevexToggleButtonEN";
            this.welrevexToggleButtonEN.Size = new System.Drawing.Size(85, 23);
            this.welrevexToggleButtonEN.TabIndex = 2;
            this.welrevexToggleButtonEN.Tag = "CMON_EN";
            this.welrevexToggleButtonEN.Text = "Enable";
            this.welrevexToggleButtonEN.UseVisualStyleBackColor = true;
            // 
            // welrevexComboBoxCMON_ERRTOL
            // 
            this.welrevexComboBoxCMON_ERRTOL.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxCMON_ERRTOL.DropDownHeight = 200;
            this.welrevexComboBoxCMON_ERRTOL.DropDownWidth = 424;
            this.welrevexComboBoxCMON_ERRTOL.Items.AddRange(new object[] {
            "   1 LRCLK Frame to Trigger, 1 LRCLK Frame to Recover",
            "   2 LRCLK Frames to Trigger, 16 LRCLK Frames to Recover",
            "   3 LRCLK Frames to Trigger, 24 LRCLK Frames to Recover",
            "   4 LRCLK Frames to Trigger, 32 LRCLK Frames to Recover",
            "   5 LRCLK Frames to Trigger, 40 LRCLK Frames to Recover",
            "   6 LRCLK Frames to Trigger, 48 LRCLK Frames to Recover",
            "   7 LRCLK Frames to Trigger, 56 LRCLK Frames to Recover",
            "   8 LRCLK Frames to Trigger, 64 LRCLK Frames to Recover"});
            this.welrevexComboBoxCMON_ERRTOL.Location = new System.Drawing.Point(12, 153);
            this.welrevexComboBoxCMON_ERRTOL.Name = "welrevexComboBoxCMON_ERRTOL";
            this.welrevexComboBoxCMON_ERRTOL.Size = new System.Drawing.Size(424, 25);
            this.welrevexComboBoxCMON_ERRTOL.TabIndex = 3;
            this.welrevexComboBoxCMON_ERRTOL.Tag = "CMON_ERRTOL";
            this.welrevexComboBoxCMON_ERRTOL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.welrevexComboBoxCMON_ERRTOL.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelCMON_CMONERRTOL
            // 
            this.labelCMON_CMONERRTOL.AutoSize = true;
            this.labelCMON_CMONERRTOL.Location = new System.Drawing.Point(9, 133);
            this.labelCMON_CMONERRTOL.Name = "labelCMON_CMONERRTOL";
            this.labelCMON_CMONERRTOL.Size = new System.Drawing.Size(200, 17);
            this.labelCMON_CMONERRTOL.TabIndex = 4;
            this.labelCMON_CMONERRTOL.Text = "BCLK/LRCLK Rate Detection";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 195);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(163, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Framing Rate Detection";
            // 
            // welrevexComboBoxCMONBSELTOL
            // 
            this.welrevexComboBoxCMONBSELTOL.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxCMONBSELTOL.DropDownHeight = 200;
            this.welrevexComboBoxCMONBSELTOL.DropDownWidth = 423;
            this.welrevexComboBoxCMONBSELTOL.Items.AddRange(new object[] {
            "   1 LRCLK Frame to Trigger, 1 LRCLK Frame to Recover",
            "   2 LRCLK Frames to Trigger, 16 LRCLK Frames to Recover",
            "   3 LRCLK Frames to Trigger, 24 LRCLK Frames to Recover",
            "   4 LRCLK Frames to Trigger, 32 LRCLK Frames to Recover",
            "   5 LRCLK Frames to Trigger, 40 LRCLK Frames to Recover",
            "   6 LRCLK Frames to Trigger, 48 LRCLK Frames to Recover",
            "   7 LRCLK Frames to Trigger, 56 LRCLK Frames to Recover",
            "   8 LRCLK Frames to Trigger, 64 LRCLK Frames to Recover"});
            this.welrevexComboBoxCMONBSELTOL.Location = new System.Drawing.Point(12, 215);
            this.welrevexComboBoxCMONBSELTOL.Name = "welrevexComboBoxCMONBSELTOL";
            this.welrevexComboBoxCMONBSELTOL.Size = new System.Drawing.Size(423, 25);
            this.welrevexComboBoxCMONBSELTOL.TabIndex = 5;
            this.welrevexComboBoxCMONBSELTOL.Tag = "CMON_BSELTOL";
            this.welrevexComboBoxCMONBSELTOL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.welrevexComboBoxCMONBSELTOL.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // CMONForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(449, 271);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.welrevexComboBoxCMONBSELTOL);
            this.Controls.Add(this.labelCMON_CMONERRTOL);
            this.Controls.Add(this.welrevexComboBoxCMON_ERRTOL);
            this.Controls.Add(this.welrevexToggleButtonEN);
            this.Controls.Add(this.welrevexGroupBox1);
            this.Name = "CMONForm";
            this.Text = "Clock Monitor";
            this.welrevexGroupBox1.ResumeLayout(false);
            this.welrevexGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WelrevexStyle.WelrevexGroupBox welrevexGroupBox1;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonAuto1;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonAuto0;
        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonEN;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxCMON_ERRTOL;
        private System.Windows.Forms.Label labelCMON_CMONERRTOL;
        private System.Windows.Forms.Label label1;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxCMONBSELTOL;
    }
}
