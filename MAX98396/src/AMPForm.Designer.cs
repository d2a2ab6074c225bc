namespace MAX98396
{
    partial class AMPForm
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
            this.welrevexCheckBoxSSM = new WelrevexStyle.WelrevexCheckBox();
            this.labelEDGE = new System.Windows.Forms.Label();
            this.welrevexComboBoxEDGE = new WelrevexStyle.WelrevexComboBox();
            this.welrevexCheckBoxOVC = new WelrevexStyle.WelrevexCheckBox();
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
            this.welrevexToggleButtonEN.Tag = "SPK_EN";
            this.welrevexToggleButtonEN.Text = "Enable";
            this.welrevexToggleButtonEN.UseVisualStyleBackColor = true;
            // 
            // welrevexCheckBoxSSM
            // 
            this.welrevexCheckBoxSSM.AutoSize = true;
            this.welrevexCheckBoxSSM.Location = new System.Drawing.Point(12, 50);
            this.welrevexCheckBoxSSM.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxSSM.Name = "welrevexCheckBoxSSM";
            this.welrevexCheckBoxSSM.Size = new System.Drawing.Size(280, 21);
            this.welrevexCheckBoxSSM.TabIndex = 1;
            this.welrevexCheckBoxSSM.Tag = "SPK_SSM_EN";
            this.welrevexCheckBoxSSM.Text = "Spread Spectrum Modulation";
            this.welrevexCheckBoxSSM.UseVisualStyleBackColor = true;
            // 
            // labelEDGE
            // 
            this.labelEDGE.AutoSize = true;
            this.labelEDGE.Location = new System.Drawing.Point(9, 85);
            this.labelEDGE.Name = "labelEDGE";
            this.labelEDGE.Size = new System.Drawing.Size(250, 17);
            this.labelEDGE.TabIndex = 2;
            this.labelEDGE.Text = "Edge Rate";
            // 
            // welrevexComboBoxEDGE
            // 
            this.welrevexComboBoxEDGE.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxEDGE.DropDownHeight = 200;
            this.welrevexComboBoxEDGE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxEDGE.DropDownWidth = 300;
            this.welrevexComboBoxEDGE.Items.AddRange(new object[] {
            "Fastest",
            "Fast",
            "Slow",
            "Slowest"});
            this.welrevexComboBoxEDGE.Location = new System.Drawing.Point(12, 105);
            this.welrevexComboBoxEDGE.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxEDGE.Name = "welrevexComboBoxEDGE";
            this.welrevexComboBoxEDGE.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxEDGE.TabIndex = 3;
            this.welrevexComboBoxEDGE.Tag = "SPK_EDGE_RATE";
            this.welrevexComboBoxEDGE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxEDGE.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // welrevexCheckBoxOVC
            // 
            this.welrevexCheckBoxOVC.AutoSize = true;
            this.welrevexCheckBoxOVC.Location = new System.Drawing.Point(12, 145);
            this.welrevexCheckBoxOVC.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxOVC.Name = "welrevexCheckBoxOVC";
            this.welrevexCheckBoxOVC.Size = new System.Drawing.Size(280, 21);
            this.welrevexCheckBoxOVC.TabIndex = 4;
            this.welrevexCheckBoxOVC.Tag = "SPK_OVC_AUTORESTART_EN";
            this.welrevexCheckBoxOVC.Text = "Overcurrent Autorestart";
            this.welrevexCheckBoxOVC.UseVisualStyleBackColor = true;
            // 
            // AMPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(330, 190);
            this.Controls.Add(this.welrevexCheckBoxOVC);
            this.Controls.Add(this.welrevexComboBoxEDGE);
            this.Controls.Add(this.labelEDGE);
            this.Controls.Add(this.welrevexCheckBoxSSM);
            this.Controls.Add(this.welrevexToggleButtonEN);
            this.Name = "AMPForm";
            this.Text = "Speaker Amplifier";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonEN;
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxSSM;
        private System.Windows.Forms.Label labelEDGE;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxEDGE;
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxOVC;
    }
}
