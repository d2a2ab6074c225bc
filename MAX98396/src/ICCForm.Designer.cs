namespace MAX98396
{
    partial class ICCForm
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
            this.labelSLOT = new System.Windows.Forms.Label();
            this.welrevexComboBoxSLOT = new WelrevexStyle.WelrevexComboBox();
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
            this.welrevexToggleButtonEN.Tag = "ICC_TX_EN";
            this.welrevexToggleButtonEN.Text = "Enable";
            this.welrevexToggleButtonEN.UseVisualStyleBackColor = true;
            // 
            // labelSLOT
            // 
            this.labelSLOT.AutoSize = true;
            this.labelSLOT.Location = new System.Drawing.Point(9, 50);
            this.labelSLOT.Name = "labelSLOT";
            this.labelSLOT.Size = new System.Drawing.Size(250, 17);
            this.labelSLOT.TabIndex = 1;
            this.labelSLOT.Text = "Transmit Slot";
            // 
            // welrevexComboBoxSLOT
            // 
            this.welrevexComboBoxSLOT.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxSLOT.DropDownHeight = 200;
            this.welrevexComboBoxSLOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxSLOT.DropDownWidth = 300;
            this.welrevexComboBoxSLOT.Items.AddRange(new object[] {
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
            this.welrevexComboBoxSLOT.Location = new System.Drawing.Point(12, 70);
            this.welrevexComboBoxSLOT.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxSLOT.Name = "welrevexComboBoxSLOT";
            this.welrevexComboBoxSLOT.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxSLOT.TabIndex = 2;
            this.welrevexComboBoxSLOT.Tag = "ICC_TX_SLOT";
            this.welrevexComboBoxSLOT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxSLOT.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // ICCForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(330, 120);
            this.Controls.Add(this.welrevexComboBoxSLOT);
            this.Controls.Add(this.labelSLOT);
            this.Controls.Add(this.welrevexToggleButtonEN);
            this.Name = "ICCForm";
            this.Text = "Interchip Communication";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonEN;
        private System.Windows.Forms.Label labelSLOT;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxSLOT;
    }
}
