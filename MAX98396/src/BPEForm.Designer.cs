namespace MAX98396
{
    partial class BPEForm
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
            this.welrevexToggleButtonEN = new WelrevexStyle.WelrevexToggleButton();
            this.labelSRC = new System.Windows.Forms.Label();
            this.welrevexComboBoxSRC = new WelrevexStyle.WelrevexComboBox();
            this.labelTHRES = new System.Windows.Forms.Label();
            this.textBoxTHRES = new System.Windows.Forms.TextBox();
            this.labelMAXATTN = new System.Windows.Forms.Label();
            this.welrevexComboBoxMAXATTN = new WelrevexStyle.WelrevexComboBox();
            this.welrevexGroupBoxVBAT = new WelrevexStyle.WelrevexGroupBox();
            this.labelVBAT = new System.Windows.Forms.Label();
            this.welrevexButtonVBATRD = new WelrevexStyle.WelrevexButton();
            this.welrevexGroupBoxPVDD = new WelrevexStyle.WelrevexGroupBox();
            this.labelPVDD = new System.Windows.Forms.Label();
            this.welrevexButtonPVDDRD = new WelrevexStyle.WelrevexButton();
            this.welrevexGroupBoxVBAT.SuspendLayout();
            this.welrevexGroupBoxPVDD.SuspendLayout();
            this.SuspendLayout();
            // 
            // welrevexToggleButtonEN
            // 
            this.welrevexToggleButtonEN.AutoSize = true;
            this.welrevexToggleButtonEN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.welrevexToggleButtonEN.Location = new System.Drawing.Point(12, 11);
            this.welrevexToggleButtonEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexToggleButtonEN.Name = "welrevexToggleButtonEN";
            this.welrevexToggleButtonEN.Size = new System.Drawing.Size(85, 23);
            this.welrevexToggleButtonEN.TabIndex = 0;
            this.welrevexToggleButtonEN.Tag = "BPE_EN";
            this.welrevexToggleButtonEN.Text = "Enable";
            this.welrevexToggleButtonEN.UseVisualStyleBackColor = true;
            // 
            // labelSRC
            // 
            this.labelSRC.AutoSize = true;
            this.labelSRC.Location = new System.Drawing.Point(9, 50);
            this.labelSRC.Name = "labelSRC";
            this.labelSRC.Size = new System.Drawing.Size(250, 17);
            this.labelSRC.TabIndex = 1;
            this.labelSRC.Text = "Supply";
            // 
            // welrevexComboBoxSRC
            // 
            this.welrevexComboBoxSRC.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxSRC.DropDownHeight = 200;
            this.welrevexComboBoxSRC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxSRC.DropDownWidth = 150;
            this.welrevexComboBoxSRC.Items.AddRange(new object[] {
            "VBAT",
            "PVDD"});
            this.welrevexComboBoxSRC.Location = new System.Drawing.Point(12, 70);
            this.welrevexComboBoxSRC.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxSRC.Name = "welrevexComboBoxSRC";
            this.welrevexComboBoxSRC.Size = new System.Drawing.Size(150, 25);
            this.welrevexComboBoxSRC.TabIndex = 2;
            this.welrevexComboBoxSRC.Tag = "BPE_SRC";
            this.welrevexComboBoxSRC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxSRC.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelTHRES
            // 
            this.labelTHRES.AutoSize = true;
            this.labelTHRES.Location = new System.Drawing.Point(200, 50);
            this.labelTHRES.Name = "labelTHRES";
            this.labelTHRES.Size = new System.Drawing.Size(150, 17);
            this.labelTHRES.TabIndex = 3;
            this.labelTHRES.Text = "Threshold";
            // 
            // textBoxTHRES
            // 
            this.textBoxTHRES.MaxLength = 4;
            this.textBoxTHRES.Location = new System.Drawing.Point(203, 70);
            this.textBoxTHRES.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTHRES.Name = "textBoxTHRES";
            this.textBoxTHRES.Size = new System.Drawing.Size(80, 25);
            this.textBoxTHRES.TabIndex = 4;
            this.textBoxTHRES.Tag = "BPE_THRES";
            this.textBoxTHRES.Text = "0x00";
            // 
            // labelMAXATTN
            // 
            this.labelMAXATTN.AutoSize = true;
            this.labelMAXATTN.Location = new System.Drawing.Point(9, 105);
            this.labelMAXATTN.Name = "labelMAXATTN";
            this.labelMAXATTN.Size = new System.Drawing.Size(250, 17);
            this.labelMAXATTN.TabIndex = 5;
            this.labelMAXATTN.Text = "Maximum Attenuation";
            // 
            // welrevexComboBoxMAXATTN
            // 
            this.welrevexComboBoxMAXATTN.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxMAXATTN.DropDownHeight = 200;
            this.welrevexComboBoxMAXATTN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxMAXATTN.DropDownWidth = 300;
            this.welrevexComboBoxMAXATTN.Items.AddRange(new object[] {
            "0dB",
            "-1dB",
            "-2dB",
            "-3dB",
            "-4dB",
            "-5dB",
            "-6dB",
            "-7dB",
            "-8dB",
            "-9dB",
            "-10dB",
            "-11dB",
            "-12dB",
            "-13dB",
            "-14dB",
            "-15dB"});
            this.welrevexComboBoxMAXATTN.Location = new System.Drawing.Point(12, 125);
            this.welrevexComboBoxMAXATTN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxMAXATTN.Name = "welrevexComboBoxMAXATTN";
            this.welrevexComboBoxMAXATTN.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxMAXATTN.TabIndex = 6;
            this.welrevexComboBoxMAXATTN.Tag = "BPE_MAX_ATTN";
            this.welrevexComboBoxMAXATTN.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxMAXATTN.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // welrevexGroupBoxVBAT
            // 
            this.welrevexGroupBoxVBAT.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxVBAT.Controls.Add(this.labelVBAT);
            this.welrevexGroupBoxVBAT.Controls.Add(this.welrevexButtonVBATRD);
            this.welrevexGroupBoxVBAT.Location = new System.Drawing.Point(12, 165);
            this.welrevexGroupBoxVBAT.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxVBAT.Name = "welrevexGroupBoxVBAT";
            this.welrevexGroupBoxVBAT.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxVBAT.Size = new System.Drawing.Size(175, 110);
            this.welrevexGroupBoxVBAT.TabIndex = 7;
            this.welrevexGroupBoxVBAT.TabStop = false;
            this.welrevexGroupBoxVBAT.Text = "VBAT";
            // 
            // labelVBAT
            // 
            this.labelVBAT.Location = new System.Drawing.Point(37, 30);
            this.labelVBAT.Margin = new System.Windows.Forms.Padding(4);
            this.labelVBAT.Name = "labelVBAT";
            this.labelVBAT.Size = new System.Drawing.Size(100, 17);
            this.labelVBAT.TabIndex = 0;
            this.labelVBAT.Text = "?";
            this.labelVBAT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // welrevexButtonVBATRD
            // 
            this.welrevexButtonVBATRD.Location = new System.Drawing.Point(37, 60);
            this.welrevexButtonVBATRD.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexButtonVBATRD.Name = "welrevexButtonVBATRD";
            this.welrevexButtonVBATRD.Size = new System.Drawing.Size(100, 30);
            this.welrevexButtonVBATRD.TabIndex = 1;
            this.welrevexButtonVBATRD.Tag = "MEAS_ADC_VBAT_DATA";
            this.welrevexButtonVBATRD.Text = "Read";
            this.welrevexButtonVBATRD.UseVisualStyleBackColor = true;
            // 
            // welrevexGroupBoxPVDD
            // 
            this.welrevexGroupBoxPVDD.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxPVDD.Controls.Add(this.labelPVDD);
            this.welrevexGroupBoxPVDD.Controls.Add(this.welrevexButtonPVDDRD);
            this.welrevexGroupBoxPVDD.Location = new System.Drawing.Point(200, 165);
            this.welrevexGroupBoxPVDD.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxPVDD.Name = "welrevexGroupBoxPVDD";
            this.welrevexGroupBoxPVDD.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxPVDD.Size = new System.Drawing.Size(175, 110);
            this.welrevexGroupBoxPVDD.TabIndex = 8;
            this.welrevexGroupBoxPVDD.TabStop = false;
            this.welrevexGroupBoxPVDD.Text = "PVDD";
            // 
            // labelPVDD
            // 
            this.labelPVDD.Location = new System.Drawing.Point(37, 30);
            this.labelPVDD.Margin = new System.Windows.Forms.Padding(4);
            this.labelPVDD.Name = "labelPVDD";
            this.labelPVDD.Size = new System.Drawing.Size(100, 17);
            this.labelPVDD.TabIndex = 0;
            this.labelPVDD.Text = "?";
            this.labelPVDD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // welrevexButtonPVDDRD
            // 
            this.welrevexButtonPVDDRD.Location = new System.Drawing.Point(37, 60);
            this.welrevexButtonPVDDRD.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexButtonPVDDRD.Name = "welrevexButtonPVDDRD";
            this.welrevexButtonPVDDRD.Size = new System.Drawing.Size(100, 30);
            this.welrevexButtonPVDDRD.TabIndex = 1;
            this.welrevexButtonPVDDRD.Tag = "MEAS_ADC_PVDD_DATA";
            this.welrevexButtonPVDDRD.Text = "Read";
            this.welrevexButtonPVDDRD.UseVisualStyleBackColor = true;
            // 
            // BPEForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 330);
            this.Controls.Add(this.welrevexGroupBoxPVDD);
            this.Controls.Add(this.welrevexGroupBoxVBAT);
            this.Controls.Add(this.welrevexComboBoxMAXATTN);
            this.Controls.Add(this.labelMAXATTN);
            this.Controls.Add(this.textBoxTHRES);
            this.Controls.Add(this.labelTHRES);
            this.Controls.Add(this.welrevexComboBoxSRC);
            this.Controls.Add(this.labelSRC);
            this.Controls.Add(this.welrevexToggleButtonEN);
            this.Name = "BPEForm";
            this.Text = "Brownout Protection";
            this.welrevexGroupBoxVBAT.ResumeLayout(false);
            this.welrevexGroupBoxVBAT.PerformLayout();
            this.welrevexGroupBoxPVDD.ResumeLayout(false);
            this.welrevexGroupBoxPVDD.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonEN;
        private System.Windows.Forms.Label labelSRC;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxSRC;
        private System.Windows.Forms.Label labelTHRES;
        private System.Windows.Forms.TextBox textBoxTHRES;
        private System.Windows.Forms.Label labelMAXATTN;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxMAXATTN;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxVBAT;
        private System.Windows.Forms.Label labelVBAT;
        private WelrevexStyle.WelrevexButton welrevexButtonVBATRD;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxPVDD;
        private System.Windows.Forms.Label labelPVDD;
        private WelrevexStyle.WelrevexButton welrevexButtonPVDDRD;
    }
}
