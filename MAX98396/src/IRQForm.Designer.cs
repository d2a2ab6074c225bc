namespace MAX98396
{
    partial class IRQForm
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
            this.labelMODE = new System.Windows.Forms.Label();
            this.welrevexComboBoxMODE = new WelrevexStyle.WelrevexComboBox();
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
            this.welrevexToggleButtonEN.Tag = "IRQ_EN";
            this.welrevexToggleButtonEN.Text = "Enable";
            this.welrevexToggleButtonEN.UseVisualStyleBackColor = true;
            // 
            // labelMODE
            // 
            this.labelMODE.AutoSize = true;
            this.labelMODE.Location = new System.Drawing.Point(9, 50);
            this.labelMODE.Name = "labelMODE";
            this.labelMODE.Size = new System.Drawing.Size(250, 17);
            this.labelMODE.TabIndex = 1;
            this.labelMODE.Text = "Output Mode";
            // 
            // welrevexComboBoxMODE
            // 
            this.welrevexComboBoxMODE.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxMODE.DropDownHeight = 200;
            this.welrevexComboBoxMODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxMODE.DropDownWidth = 300;
            this.welrevexComboBoxMODE.Items.AddRange(new object[] {
            "Open-Drain, Active Low",
            "Open-Drain, Active High",
            "Push-Pull, Active Low",
            "Push-Pull, Active High"});
            this.welrevexComboBoxMODE.Location = new System.Drawing.Point(12, 70);
            this.welrevexComboBoxMODE.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxMODE.Name = "welrevexComboBoxMODE";
            this.welrevexComboBoxMODE.Size = new System.Drawing.Size(300, 25);
            this.welrevexComboBoxMODE.TabIndex = 2;
            this.welrevexComboBoxMODE.Tag = "IRQ_MODE";
            this.welrevexComboBoxMODE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxMODE.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // IRQForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(330, 120);
            this.Controls.Add(this.welrevexComboBoxMODE);
            this.Controls.Add(this.labelMODE);
            this.Controls.Add(this.welrevexToggleButtonEN);
            this.Name = "IRQForm";
            this.Text = "Interrupt Configuration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonEN;
        private System.Windows.Forms.Label labelMODE;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxMODE;
    }
}
