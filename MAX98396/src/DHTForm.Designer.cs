namespace MAX98396
{
    partial class DHTForm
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
            this.labelMAXATTN = new System.Windows.Forms.Label();
            this.welrevexComboBoxMAXATTN = new WelrevexStyle.WelrevexComboBox();
            this.labelATK = new System.Windows.Forms.Label();
            this.welrevexComboBoxATK = new WelrevexStyle.WelrevexComboBox();
            this.labelRLS = new System.Windows.Forms.Label();
            this.welrevexComboBoxRLS = new WelrevexStyle.WelrevexComboBox();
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
            this.welrevexToggleButtonEN.Tag = "DHT_EN";
            this.welrevexToggleButtonEN.Text = "Enable";
            this.welrevexToggleButtonEN.UseVisualStyleBackColor = true;
            // 
            // labelMAXATTN
            // 
            this.labelMAXATTN.AutoSize = true;
            this.labelMAXATTN.Location = new System.Drawing.Point(9, 50);
            this.labelMAXATTN.Name = "labelMAXATTN";
            this.labelMAXATTN.Size = new System.Drawing.Size(250, 17);
            this.labelMAXATTN.TabIndex = 1;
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
            this.welrevexComboBoxMAXATTN.Location = new System.Drawing.Point(12, 70);
            this.welrevexComboBoxMAXATTN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxMAXATTN.Name = "welrevexComboBoxMAXATTN";
            this.welrevexComboBoxMAXATTN.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxMAXATTN.TabIndex = 2;
            this.welrevexComboBoxMAXATTN.Tag = "DHT_MAX_ATTN";
            this.welrevexComboBoxMAXATTN.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxMAXATTN.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelATK
            // 
            this.labelATK.AutoSize = true;
            this.labelATK.Location = new System.Drawing.Point(9, 105);
            this.labelATK.Name = "labelATK";
            this.labelATK.Size = new System.Drawing.Size(250, 17);
            this.labelATK.TabIndex = 3;
            this.labelATK.Text = "Attack Rate";
            // 
            // welrevexComboBoxATK
            // 
            this.welrevexComboBoxATK.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxATK.DropDownHeight = 200;
            this.welrevexComboBoxATK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxATK.DropDownWidth = 300;
            this.welrevexComboBoxATK.Items.AddRange(new object[] {
            "0.1dB/ms",
            "0.2dB/ms",
            "0.4dB/ms",
            "0.8dB/ms",
            "1.6dB/ms",
            "3.2dB/ms",
            "6.4dB/ms",
            "12.8dB/ms"});
            this.welrevexComboBoxATK.Location = new System.Drawing.Point(12, 125);
            this.welrevexComboBoxATK.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxATK.Name = "welrevexComboBoxATK";
            this.welrevexComboBoxATK.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxATK.TabIndex = 4;
            this.welrevexComboBoxATK.Tag = "DHT_ATK_RATE";
            this.welrevexComboBoxATK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxATK.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelRLS
            // 
            this.labelRLS.AutoSize = true;
            this.labelRLS.Location = new System.Drawing.Point(9, 160);
            this.labelRLS.Name = "labelRLS";
            this.labelRLS.Size = new System.Drawing.Size(250, 17);
            this.labelRLS.TabIndex = 5;
            this.labelRLS.Text = "Release Rate";
            // 
            // welrevexComboBoxRLS
            // 
            this.welrevexComboBoxRLS.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxRLS.DropDownHeight = 200;
            this.welrevexComboBoxRLS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxRLS.DropDownWidth = 300;
            this.welrevexComboBoxRLS.Items.AddRange(new object[] {
            "0.1dB/ms",
            "0.2dB/ms",
            "0.4dB/ms",
            "0.8dB/ms",
            "1.6dB/ms",
            "3.2dB/ms",
            "6.4dB/ms",
            "12.8dB/ms"});
            this.welrevexComboBoxRLS.Location = new System.Drawing.Point(12, 180);
            this.welrevexComboBoxRLS.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxRLS.Name = "welrevexComboBoxRLS";
            this.welrevexComboBoxRLS.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxRLS.TabIndex = 6;
            this.welrevexComboBoxRLS.Tag = "DHT_RLS_RATE";
            this.welrevexComboBoxRLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxRLS.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // DHTForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(330, 250);
            this.Controls.Add(this.welrevexComboBoxRLS);
            this.Controls.Add(this.labelRLS);
            this.Controls.Add(this.welrevexComboBoxATK);
            this.Controls.Add(this.labelATK);
            this.Controls.Add(this.welrevexComboBoxMAXATTN);
            this.Controls.Add(this.labelMAXATTN);
            this.Controls.Add(this.welrevexToggleButtonEN);
            this.Name = "DHTForm";
            this.Text = "Dynamic Headroom Tracking";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonEN;
        private System.Windows.Forms.Label labelMAXATTN;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxMAXATTN;
        private System.Windows.Forms.Label labelATK;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxATK;
        private System.Windows.Forms.Label labelRLS;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxRLS;
    }
}
