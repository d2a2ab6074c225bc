namespace MAX98396
{
    partial class PCMForm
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
            this.welrevexToggleButtonRXEN = new WelrevexStyle.WelrevexToggleButton();
            this.welrevexToggleButtonTXEN = new WelrevexStyle.WelrevexToggleButton();
            this.labelFORMAT = new System.Windows.Forms.Label();
            this.welrevexComboBoxFORMAT = new WelrevexStyle.WelrevexComboBox();
            this.labelCHANSZ = new System.Windows.Forms.Label();
            this.welrevexComboBoxCHANSZ = new WelrevexStyle.WelrevexComboBox();
            this.labelSR = new System.Windows.Forms.Label();
            this.welrevexComboBoxSR = new WelrevexStyle.WelrevexComboBox();
            this.labelRXSLOT = new System.Windows.Forms.Label();
            this.welrevexComboBoxRXSLOT = new WelrevexStyle.WelrevexComboBox();
            this.labelTXSLOT = new System.Windows.Forms.Label();
            this.welrevexComboBoxTXSLOT = new WelrevexStyle.WelrevexComboBox();
            this.SuspendLayout();
            // 
            // welrevexToggleButtonRXEN
            // 
            this.welrevexToggleButtonRXEN.AutoSize = true;
            this.welrevexToggleButtonRXEN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.welrevexToggleButtonRXEN.Location = new System.Drawing.Point(12, 11);
            this.welrevexToggleButtonRXEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexToggleButtonRXEN.Name = "welrevexToggleButtonRXEN";
            this.welrevexToggleButtonRXEN.Size = new System.Drawing.Size(85, 23);
            this.welrevexToggleButtonRXEN.TabIndex = 0;
            this.welrevexToggleButtonRXEN.Tag = "PCM_RX_EN";
            this.welrevexToggleButtonRXEN.Text = "RX Enable";
            this.welrevexToggleButtonRXEN.UseVisualStyleBackColor = true;
            // 
            // welrevexToggleButtonTXEN
            // 
            this.welrevexToggleButtonTXEN.AutoSize = true;
            this.welrevexToggleButtonTXEN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.welrevexToggleButtonTXEN.Location = new System.Drawing.Point(150, 11);
            this.welrevexToggleButtonTXEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexToggleButtonTXEN.Name = "welrevexToggleButtonTXEN";
            this.welrevexToggleButtonTXEN.Size = new System.Drawing.Size(85, 23);
            this.welrevexToggleButtonTXEN.TabIndex = 1;
            this.welrevexToggleButtonTXEN.Tag = "PCM_TX_EN";
            this.welrevexToggleButtonTXEN.Text = "TX Enable";
            this.welrevexToggleButtonTXEN.UseVisualStyleBackColor = true;
            // 
            // labelFORMAT
            // 
            this.labelFORMAT.AutoSize = true;
            this.labelFORMAT.Location = new System.Drawing.Point(9, 50);
            this.labelFORMAT.Name = "labelFORMAT";
            this.labelFORMAT.Size = new System.Drawing.Size(250, 17);
            this.labelFORMAT.TabIndex = 2;
            this.labelFORMAT.Text = "Data Format";
            // 
            // welrevexComboBoxFORMAT
            // 
            this.welrevexComboBoxFORMAT.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxFORMAT.DropDownHeight = 200;
            this.welrevexComboBoxFORMAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxFORMAT.DropDownWidth = 300;
            this.welrevexComboBoxFORMAT.Items.AddRange(new object[] {
            "I2S",
            "Left-Justified",
            "TDM Mode 0",
            "TDM Mode 1"});
            this.welrevexComboBoxFORMAT.Location = new System.Drawing.Point(12, 70);
            this.welrevexComboBoxFORMAT.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxFORMAT.Name = "welrevexComboBoxFORMAT";
            this.welrevexComboBoxFORMAT.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxFORMAT.TabIndex = 3;
            this.welrevexComboBoxFORMAT.Tag = "PCM_FORMAT";
            this.welrevexComboBoxFORMAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxFORMAT.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelCHANSZ
            // 
            this.labelCHANSZ.AutoSize = true;
            this.labelCHANSZ.Location = new System.Drawing.Point(9, 105);
            this.labelCHANSZ.Name = "labelCHANSZ";
            this.labelCHANSZ.Size = new System.Drawing.Size(250, 17);
            this.labelCHANSZ.TabIndex = 4;
            this.labelCHANSZ.Text = "Channel Size";
            // 
            // welrevexComboBoxCHANSZ
            // 
            this.welrevexComboBoxCHANSZ.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxCHANSZ.DropDownHeight = 200;
            this.welrevexComboBoxCHANSZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxCHANSZ.DropDownWidth = 300;
            this.welrevexComboBoxCHANSZ.Items.AddRange(new object[] {
            "16 Bits",
            "20 Bits",
            "24 Bits",
            "32 Bits"});
            this.welrevexComboBoxCHANSZ.Location = new System.Drawing.Point(12, 125);
            this.welrevexComboBoxCHANSZ.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxCHANSZ.Name = "welrevexComboBoxCHANSZ";
            this.welrevexComboBoxCHANSZ.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxCHANSZ.TabIndex = 5;
            this.welrevexComboBoxCHANSZ.Tag = "PCM_CHANSZ";
            this.welrevexComboBoxCHANSZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxCHANSZ.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelSR
            // 
            this.labelSR.AutoSize = true;
            this.labelSR.Location = new System.Drawing.Point(9, 160);
            this.labelSR.Name = "labelSR";
            this.labelSR.Size = new System.Drawing.Size(250, 17);
            this.labelSR.TabIndex = 6;
            this.labelSR.Text = "Sample Rate";
            // 
            // welrevexComboBoxSR
            // 
            this.welrevexComboBoxSR.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxSR.DropDownHeight = 200;
            this.welrevexComboBoxSR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxSR.DropDownWidth = 300;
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
            this.welrevexComboBoxSR.Location = new System.Drawing.Point(12, 180);
            this.welrevexComboBoxSR.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxSR.Name = "welrevexComboBoxSR";
            this.welrevexComboBoxSR.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxSR.TabIndex = 7;
            this.welrevexComboBoxSR.Tag = "PCM_SR";
            this.welrevexComboBoxSR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxSR.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelRXSLOT
            // 
            this.labelRXSLOT.AutoSize = true;
            this.labelRXSLOT.Location = new System.Drawing.Point(9, 215);
            this.labelRXSLOT.Name = "labelRXSLOT";
            this.labelRXSLOT.Size = new System.Drawing.Size(250, 17);
            this.labelRXSLOT.TabIndex = 8;
            this.labelRXSLOT.Text = "Receive Slot";
            // 
            // welrevexComboBoxRXSLOT
            // 
            this.welrevexComboBoxRXSLOT.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxRXSLOT.DropDownHeight = 200;
            this.welrevexComboBoxRXSLOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxRXSLOT.DropDownWidth = 300;
            this.welrevexComboBoxRXSLOT.Items.AddRange(new object[] {
            "Slot 0",
            "Slot 1",
            "Slot 2",
            "Slot 3",
            "Slot 4",
            "Slot 5",
            "Slot 6",
            "Slot 7",
            "Slot 8",
            "Slot 9",
            "Slot 10",
            "Slot 11",
            "Slot 12",
            "Slot 13",
            "Slot 14",
            "Slot 15"});
            this.welrevexComboBoxRXSLOT.Location = new System.Drawing.Point(12, 235);
            this.welrevexComboBoxRXSLOT.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxRXSLOT.Name = "welrevexComboBoxRXSLOT";
            this.welrevexComboBoxRXSLOT.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxRXSLOT.TabIndex = 9;
            this.welrevexComboBoxRXSLOT.Tag = "PCM_RX_SLOT";
            this.welrevexComboBoxRXSLOT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxRXSLOT.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelTXSLOT
            // 
            this.labelTXSLOT.AutoSize = true;
            this.labelTXSLOT.Location = new System.Drawing.Point(9, 270);
            this.labelTXSLOT.Name = "labelTXSLOT";
            this.labelTXSLOT.Size = new System.Drawing.Size(250, 17);
            this.labelTXSLOT.TabIndex = 10;
            this.labelTXSLOT.Text = "Transmit Slot";
            // 
            // welrevexComboBoxTXSLOT
            // 
            this.welrevexComboBoxTXSLOT.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxTXSLOT.DropDownHeight = 200;
            this.welrevexComboBoxTXSLOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxTXSLOT.DropDownWidth = 300;
            this.welrevexComboBoxTXSLOT.Items.AddRange(new object[] {
            "Slot 0",
            "Slot 1",
            "Slot 2",
            "Slot 3",
            "Slot 4",
            "Slot 5",
            "Slot 6",
            "Slot 7",
            "Slot 8",
            "Slot 9",
            "Slot 10",
            "Slot 11",
            "Slot 12",
            "Slot 13",
            "Slot 14",
            "Slot 15"});
            this.welrevexComboBoxTXSLOT.Location = new System.Drawing.Point(12, 290);
            this.welrevexComboBoxTXSLOT.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxTXSLOT.Name = "welrevexComboBoxTXSLOT";
            this.welrevexComboBoxTXSLOT.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxTXSLOT.TabIndex = 11;
            this.welrevexComboBoxTXSLOT.Tag = "PCM_TX_SLOT";
            this.welrevexComboBoxTXSLOT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxTXSLOT.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // PCMForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(330, 370);
            this.Controls.Add(this.welrevexComboBoxTXSLOT);
            this.Controls.Add(this.labelTXSLOT);
            this.Controls.Add(this.welrevexComboBoxRXSLOT);
            this.Controls.Add(this.labelRXSLOT);
            this.Controls.Add(this.welrevexComboBoxSR);
            this.Controls.Add(this.labelSR);
            this.Controls.Add(this.welrevexComboBoxCHANSZ);
            this.Controls.Add(this.labelCHANSZ);
            this.Controls.Add(this.welrevexComboBoxFORMAT);
            this.Controls.Add(this.labelFORMAT);
            this.Controls.Add(this.welrevexToggleButtonTXEN);
            this.Controls.Add(this.welrevexToggleButtonRXEN);
            this.Name = "PCMForm";
            this.Text = "PCM Interface";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonRXEN;
        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonTXEN;
        private System.Windows.Forms.Label labelFORMAT;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxFORMAT;
        private System.Windows.Forms.Label labelCHANSZ;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxCHANSZ;
        private System.Windows.Forms.Label labelSR;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxSR;
        private System.Windows.Forms.Label labelRXSLOT;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxRXSLOT;
        private System.Windows.Forms.Label labelTXSLOT;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxTXSLOT;
    }
}
