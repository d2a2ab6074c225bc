namespace MAX98396
{
    partial class IVADCForm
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
            this.welrevexCheckBoxIDCBEN = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexGroupBoxIMON = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexToggleButtonIEN = new WelrevexStyle.WelrevexToggleButton();
            this.welrevexGroupBoxVMON = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexToggleButtonVEN = new WelrevexStyle.WelrevexToggleButton();
            this.welrevexCheckBoxVDCBEN = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexCheckBoxDITH = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexGroupBox1 = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexCheckBoxULTSNDFILT = new WelrevexStyle.WelrevexCheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.welrevexComboBoxSR = new WelrevexStyle.WelrevexComboBox();
            this.welrevexGroupBoxIMON.SuspendLayout();
            this.welrevexGroupBoxVMON.SuspendLayout();
            this.welrevexGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // welrevexCheckBoxIDCBEN
            // 
            this.welrevexCheckBoxIDCBEN.AutoSize = true;
            this.welrevexCheckBoxIDCBEN.Location = new System.Drawing.Point(14, 68);
            this.welrevexCheckBoxIDCBEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxIDCBEN.Name = "welrevexCheckBoxIDCBEN";
            this.welrevexCheckBoxIDCBEN.Size = new System.Drawing.Size(151, 21);
            this.welrevexCheckBoxIDCBEN.TabIndex = 5;
            this.welrevexCheckBoxIDCBEN.Tag = "IVADC_I_DCBLK_EN";
            this.welrevexCheckBoxIDCBEN.Text = "DC Blocker Enable";
            this.welrevexCheckBoxIDCBEN.UseVisualStyleBackColor = true;
            // 
            // welrevexGroupBoxIMON
            // 
            this.welrevexGroupBoxIMON.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxIMON.Controls.Add(this.welrevexToggleButtonIEN);
            this.welrevexGroupBoxIMON.Controls.Add(this.welrevexCheckBoxIDCBEN);
            this.welrevexGroupBoxIMON.Location = new System.Drawing.Point(218, 13);
            this.welrevexGroupBoxIMON.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxIMON.Name = "welrevexGroupBoxIMON";
            this.welrevexGroupBoxIMON.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxIMON.Size = new System.Drawing.Size(219, 102);
            this.welrevexGroupBoxIMON.TabIndex = 5;
            this.welrevexGroupBoxIMON.TabStop = false;
            this.welrevexGroupBoxIMON.Text = "Current Measurement (IMON)";
            // 
            // welrevexToggleButtonIEN
            // 
            this.welrevexToggleButtonIEN.AutoSize = true;
            this.welrevexToggleButtonIEN.Location = new System.Drawing.Point(14, 37);
            this.welrevexToggleButtonIEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexToggleButtonIEN.Name = "welrevexToggleButtonIEN";
            this.welrevexToggleButtonIEN.Size = new System.Drawing.Size(85, 23);
            this.welrevexToggleButtonIEN.TabIndex = 6;
            this.welrevexToggleButtonIEN.Tag = "IVADC_I_EN";
            this.welrevexToggleButtonIEN.Text = "Enable";
            this.welrevexToggleButtonIEN.UseVisualStyleBackColor = true;
            // 
            // welrevexGroupBoxVMON
            // 
            this.welrevexGroupBoxVMON.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxVMON.Controls.Add(this.welrevexToggleButtonVEN);
            this.welrevexGroupBoxVMON.Controls.Add(this.welrevexCheckBoxVDCBEN);
            this.welrevexGroupBoxVMON.Location = new System.Drawing.Point(218, 123);
            this.welrevexGroupBoxVMON.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxVMON.Name = "welrevexGroupBoxVMON";
            this.welrevexGroupBoxVMON.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxVMON.Size = new System.Drawing.Size(219, 102);
            this.welrevexGroupBoxVMON.TabIndex = 6;
            this.welrevexGroupBoxVMON.TabStop = false;
            this.welrevexGroupBoxVMON.Text = "Voltage Measurement (VMON)";
            // 
            // welrevexToggleButtonVEN
            // 
            this.welrevexToggleButtonVEN.AutoSize = true;
            this.welrevexToggleButtonVEN.Location = new System.Drawing.Point(14, 37);
            this.welrevexToggleButtonVEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexToggleButtonVEN.Name = "welrevexToggleButtonVEN";
            this.welrevexToggleButtonVEN.Size = new System.Drawing.Size(85, 23);
            this.welrevexToggleButtonVEN.TabIndex = 7;
            this.welrevexToggleButtonVEN.Tag = "IVADC_V_EN";
            this.welrevexToggleButtonVEN.Text = "Enable";
            this.welrevexToggleButtonVEN.UseVisualStyleBackColor = true;
            // 
            // welrevexCheckBoxVDCBEN
            // 
            this.welrevexCheckBoxVDCBEN.AutoSize = true;
            this.welrevexCheckBoxVDCBEN.Location = new System.Drawing.Point(14, 68);
            this.welrevexCheckBoxVDCBEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxVDCBEN.Name = "welrevexCheckBoxVDCBEN";
            this.welrevexCheckBoxVDCBEN.Size = new System.Drawing.Size(151, 21);
            this.welrevexCheckBoxVDCBEN.TabIndex = 5;
            this.welrevexCheckBoxVDCBEN.Tag = "IVADC_V_DCBLK_EN";
            this.welrevexCheckBoxVDCBEN.Text = "DC Blocker Enable";
            this.welrevexCheckBoxVDCBEN.UseVisualStyleBackColor = true;
            // 
            // welrevexCheckBoxDITH
            // 
            this.welrevexCheckBoxDITH.AutoSize = true;
            this.welrevexCheckBoxDITH.Location = new System.Drawing.Point(12, 101);
            this.welrevexCheckBoxDITH.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxDITH.Name = "welrevexCheckBoxDITH";
            this.welrevexCheckBoxDITH.Size = new System.Drawing.Size(115, 21);
            this.welrevexCheckBoxDITH.TabIndex = 7;
            this.welrevexCheckBoxDITH.Tag = "IVADC_DITH_EN";
            this.welrevexCheckBoxDITH.Text = "Dither Enable";
            this.welrevexCheckBoxDITH.UseVisualStyleBackColor = true;
            // 
            // welrevexGroupBox1
            // 
            this.welrevexGroupBox1.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBox1.Controls.Add(this.welrevexCheckBoxULTSNDFILT);
            this.welrevexGroupBox1.Controls.Add(this.label6);
            this.welrevexGroupBox1.Controls.Add(this.welrevexComboBoxSR);
            this.welrevexGroupBox1.Controls.Add(this.welrevexCheckBoxDITH);
            this.welrevexGroupBox1.Location = new System.Drawing.Point(13, 13);
            this.welrevexGroupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBox1.Name = "welrevexGroupBox1";
            this.welrevexGroupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBox1.Size = new System.Drawing.Size(197, 212);
            this.welrevexGroupBox1.TabIndex = 7;
            this.welrevexGroupBox1.TabStop = false;
            this.welrevexGroupBox1.Text = "General";
            // 
            // welrevexCheckBoxULTSNDFILT
            // 
            this.welrevexCheckBoxULTSNDFILT.AutoSize = true;
            this.welrevexCheckBoxULTSNDFILT.Location = new System.Drawing.Point(12, 130);
            this.welrevexCheckBoxULTSNDFILT.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxULTSNDFILT.Name = "welrevexCheckBoxULTSNDFILT";
            this.welrevexCheckBoxULTSNDFILT.Size = new System.Drawing.Size(182, 21);
            this.welrevexCheckBoxULTSNDFILT.TabIndex = 31;
            this.welrevexCheckBoxULTSNDFILT.Tag = "IVADC_WBAND_FILT_EN";
            this.welrevexCheckBoxULTSNDFILT.Text = "Ultrasound Filter Enable";
            this.welrevexCheckBoxULTSNDFILT.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 37);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 17);
            this.label6.TabIndex = 30;
            this.label6.Text = "Sample Rate";
            // 
            // welrevexComboBoxSR
            // 
            this.welrevexComboBoxSR.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxSR.DropDownHeight = 200;
            this.welrevexComboBoxSR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxSR.DropDownWidth = 136;
            this.welrevexComboBoxSR.Items.AddRange(new object[] {
            "8kHz",
            "11.025kHz",
            "12kHz",
            "16kHz",
            "22.05kHz",
            "24kHz",
            "32kHz",
            "44.1kHz",
            "48kHz",
            "88.2kHz",
            "96kHz",
            "176.4kHz",
            "192kHz"});
            this.welrevexComboBoxSR.Location = new System.Drawing.Point(10, 57);
            this.welrevexComboBoxSR.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxSR.Name = "welrevexComboBoxSR";
            this.welrevexComboBoxSR.Size = new System.Drawing.Size(136, 27);
            this.welrevexComboBoxSR.TabIndex = 29;
            this.welrevexComboBoxSR.Tag = "IVADC_SR";
            this.welrevexComboBoxSR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxSR.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // IVADCForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(451, 237);
            this.Controls.Add(this.welrevexGroupBox1);
            this.Controls.Add(this.welrevexGroupBoxVMON);
            this.Controls.Add(this.welrevexGroupBoxIMON);
            this.Name = "IVADCForm";
            this.Text = "Speaker IV Sense";
            this.welrevexGroupBoxIMON.ResumeLayout(false);
            this.welrevexGroupBoxIMON.PerformLayout();
            this.welrevexGroupBoxVMON.ResumeLayout(false);
            this.welrevexGroupBoxVMON.PerformLayout();
            this.welrevexGroupBox1.ResumeLayout(false);
            this.welrevexGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxIMON;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxVMON;
        public WelrevexStyle.WelrevexCheckBox welrevexCheckBoxIDCBEN;
        public WelrevexStyle.WelrevexCheckBox welrevexCheckBoxVDCBEN;
        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonIEN;
        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonVEN;
        public WelrevexStyle.WelrevexCheckBox welrevexCheckBoxDITH;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBox1;
        private System.Windows.Forms.Label label6;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxSR;
        public WelrevexStyle.WelrevexCheckBox welrevexCheckBoxULTSNDFILT;
    }
}
