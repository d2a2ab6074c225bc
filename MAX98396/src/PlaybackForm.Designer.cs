namespace MAX98396
{
    partial class PlaybackForm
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
            this.labelCHSEL = new System.Windows.Forms.Label();
            this.welrevexComboBoxCHSEL = new WelrevexStyle.WelrevexComboBox();
            this.welrevexCheckBoxINV = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexCheckBoxDCBLK = new WelrevexStyle.WelrevexCheckBox();
            this.SuspendLayout();
            // 
            // labelCHSEL
            // 
            this.labelCHSEL.AutoSize = true;
            this.labelCHSEL.Location = new System.Drawing.Point(9, 11);
            this.labelCHSEL.Name = "labelCHSEL";
            this.labelCHSEL.Size = new System.Drawing.Size(250, 17);
            this.labelCHSEL.TabIndex = 0;
            this.labelCHSEL.Text = "Channel Select";
            // 
            // welrevexComboBoxCHSEL
            // 
            this.welrevexComboBoxCHSEL.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxCHSEL.DropDownHeight = 200;
            this.welrevexComboBoxCHSEL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxCHSEL.DropDownWidth = 300;
            this.welrevexComboBoxCHSEL.Items.AddRange(new object[] {
            "Left",
            "Right",
            "(Left + Right) / 2",
            "Mute"});
            this.welrevexComboBoxCHSEL.Location = new System.Drawing.Point(12, 31);
            this.welrevexComboBoxCHSEL.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxCHSEL.Name = "welrevexComboBoxCHSEL";
            this.welrevexComboBoxCHSEL.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxCHSEL.TabIndex = 1;
            this.welrevexComboBoxCHSEL.Tag = "SPK_CH_SEL";
            this.welrevexComboBoxCHSEL.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxCHSEL.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // welrevexCheckBoxINV
            // 
            this.welrevexCheckBoxINV.AutoSize = true;
            this.welrevexCheckBoxINV.Location = new System.Drawing.Point(12, 75);
            this.welrevexCheckBoxINV.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxINV.Name = "welrevexCheckBoxINV";
            this.welrevexCheckBoxINV.Size = new System.Drawing.Size(250, 21);
            this.welrevexCheckBoxINV.TabIndex = 2;
            this.welrevexCheckBoxINV.Tag = "SPK_INV_EN";
            this.welrevexCheckBoxINV.Text = "Invert Polarity";
            this.welrevexCheckBoxINV.UseVisualStyleBackColor = true;
            // 
            // welrevexCheckBoxDCBLK
            // 
            this.welrevexCheckBoxDCBLK.AutoSize = true;
            this.welrevexCheckBoxDCBLK.Location = new System.Drawing.Point(12, 105);
            this.welrevexCheckBoxDCBLK.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxDCBLK.Name = "welrevexCheckBoxDCBLK";
            this.welrevexCheckBoxDCBLK.Size = new System.Drawing.Size(250, 21);
            this.welrevexCheckBoxDCBLK.TabIndex = 3;
            this.welrevexCheckBoxDCBLK.Tag = "SPK_DCBLK_EN";
            this.welrevexCheckBoxDCBLK.Text = "DC Blocking Filter";
            this.welrevexCheckBoxDCBLK.UseVisualStyleBackColor = true;
            // 
            // PlaybackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(330, 150);
            this.Controls.Add(this.welrevexCheckBoxDCBLK);
            this.Controls.Add(this.welrevexCheckBoxINV);
            this.Controls.Add(this.welrevexComboBoxCHSEL);
            this.Controls.Add(this.labelCHSEL);
            this.Name = "PlaybackForm";
            this.Text = "Playback Path";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelCHSEL;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxCHSEL;
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxINV;
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxDCBLK;
    }
}
