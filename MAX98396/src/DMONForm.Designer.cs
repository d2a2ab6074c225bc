namespace MAX98396
{
    partial class DMONForm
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
            this.welrevexToggleButtonSTUCKEN = new global::WelrevexStyle.WelrevexToggleButton();
            this.welrevexToggleButtonMAGEN = new global::WelrevexStyle.WelrevexToggleButton();
            this.welrevexComboBox1 = new global::WelrevexStyle.WelrevexComboBox();
            this.labelSTUCKTHRESH = new System.Windows.Forms.Label();
            this.labelMAGTHRESH = new System.Windows.Forms.Label();
            this.welrevexComboBoxMAGTHRESH = new global::WelrevexStyle.WelrevexComboBox();
            this.welrevexComboBoxDUR = new global::WelrevexStyle.WelrevexComboBox();
            this.labelDUR = new System.Windows.Forms.Label();
            this.SuspendLayout();

            // welrevexToggleButtonSTUCKEN
            this.welrevexToggleButtonSTUCKEN.AutoSize = true;
            this.welrevexToggleButtonSTUCKEN.Location = new System.Drawing.Point(12, 12);
            this.welrevexToggleButtonSTUCKEN.Name = "welrevexToggleButtonSTUCKEN";
            this.welrevexToggleButtonSTUCKEN.Size = new System.Drawing.Size(220, 23);
            this.welrevexToggleButtonSTUCKEN.TabIndex = 0;
            this.welrevexToggleButtonSTUCKEN.Tag = "DMON_STUCK_EN";
            this.welrevexToggleButtonSTUCKEN.Text = "Data Stuck Monitor Enable";
            this.welrevexToggleButtonSTUCKEN.UseVisualStyleBackColor = true;

            // welrevexToggleButtonMAGEN
            this.welrevexToggleButtonMAGEN.AutoSize = true;
            this.welrevexToggleButtonMAGEN.Location = new System.Drawing.Point(238, 12);
            this.welrevexToggleButtonMAGEN.Name = "welrevexToggleButtonMAGEN";
            this.welrevexToggleButtonMAGEN.Size = new System.Drawing.Size(254, 23);
            this.welrevexToggleButtonMAGEN.TabIndex = 1;
            this.welrevexToggleButtonMAGEN.Tag = "DMON_MAG_EN";
            this.welrevexToggleButtonMAGEN.Text = "Data Magnitude Monitor Enable";
            this.welrevexToggleButtonMAGEN.UseVisualStyleBackColor = true;

            // welrevexComboBox1
            this.welrevexComboBox1.BackColor = System.Drawing.Color.White;
            this.welrevexComboBox1.DropDownHeight = 200;
            this.welrevexComboBox1.DropDownWidth = 197;
            this.welrevexComboBox1.Items.AddRange(new object[] {
            "15 bits (-90.3090dBFS )",
            "13 bits (-78.2678dBFS)",
            "11 bits (-66.2266dBFS)",
            "9 bits (-54.1854dBFS)"});
            this.welrevexComboBox1.Location = new System.Drawing.Point(12, 69);
            this.welrevexComboBox1.Name = "welrevexComboBox1";
            this.welrevexComboBox1.Size = new System.Drawing.Size(197, 27);
            this.welrevexComboBox1.TabIndex = 2;
            this.welrevexComboBox1.Tag = "DMON_STUCK_THRES";
            this.welrevexComboBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.welrevexComboBox1.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;

            // labelSTUCKTHRESH
            this.labelSTUCKTHRESH.AutoSize = true;
            this.labelSTUCKTHRESH.Location = new System.Drawing.Point(9, 52);
            this.labelSTUCKTHRESH.Name = "labelSTUCKTHRESH";
            this.labelSTUCKTHRESH.Size = new System.Drawing.Size(200, 17);
            this.labelSTUCKTHRESH.TabIndex = 3;
            this.labelSTUCKTHRESH.Text = "Data Stuck Monitor Threshold";

            // labelMAGTHRESH
            this.labelMAGTHRESH.AutoSize = true;
            this.labelMAGTHRESH.Location = new System.Drawing.Point(235, 52);
            this.labelMAGTHRESH.Name = "labelMAGTHRESH";
            this.labelMAGTHRESH.Size = new System.Drawing.Size(229, 17);
            this.labelMAGTHRESH.TabIndex = 5;
            this.labelMAGTHRESH.Text = "Data Magnitude Monitor Threshold";

            // welrevexComboBoxMAGTHRESH
            this.welrevexComboBoxMAGTHRESH.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxMAGTHRESH.DropDownHeight = 200;
            this.welrevexComboBoxMAGTHRESH.DropDownWidth = 197;
            this.welrevexComboBoxMAGTHRESH.Items.AddRange(new object[] {
            "5 bits (-30.1030dBFS)",
            "4 bits (-24.0824dBFS)",
            "3 bits (-18.0618dBFS)",
            "2 bits (-12.0412dBFS)"});
            this.welrevexComboBoxMAGTHRESH.Location = new System.Drawing.Point(238, 69);
            this.welrevexComboBoxMAGTHRESH.Name = "welrevexComboBoxMAGTHRESH";
            this.welrevexComboBoxMAGTHRESH.Size = new System.Drawing.Size(197, 27);
            this.welrevexComboBoxMAGTHRESH.TabIndex = 4;
            this.welrevexComboBoxMAGTHRESH.Tag = "DMON_MAG_THRES";
            this.welrevexComboBoxMAGTHRESH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.welrevexComboBoxMAGTHRESH.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;

            // welrevexComboBoxDUR
            this.welrevexComboBoxDUR.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxDUR.DropDownHeight = 200;
            this.welrevexComboBoxDUR.DropDownWidth = 127;
            this.welrevexComboBoxDUR.Items.AddRange(new object[] {
            "64ms",
            "256ms",
            "1024ms",
            "4096ms"});
            this.welrevexComboBoxDUR.Location = new System.Drawing.Point(166, 141);
            this.welrevexComboBoxDUR.Name = "welrevexComboBoxDUR";
            this.welrevexComboBoxDUR.Size = new System.Drawing.Size(127, 27);
            this.welrevexComboBoxDUR.TabIndex = 6;
            this.welrevexComboBoxDUR.Tag = "DMON_DURATION";
            this.welrevexComboBoxDUR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.welrevexComboBoxDUR.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;

            // labelDUR
            this.labelDUR.AutoSize = true;
            this.labelDUR.Location = new System.Drawing.Point(163, 121);
            this.labelDUR.Name = "labelDUR";
            this.labelDUR.Size = new System.Drawing.Size(63, 17);
            this.labelDUR.TabIndex = 7;
            this.labelDUR.Text = "Duration";

            // DMONForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(485, 180);
            this.Controls.Add(this.labelDUR);
            this.Controls.Add(this.welrevexComboBoxDUR);
            this.Controls.Add(this.labelMAGTHRESH);
            this.Controls.Add(this.welrevexComboBoxMAGTHRESH);
            this.Controls.Add(this.labelSTUCKTHRESH);
            this.Controls.Add(this.welrevexComboBox1);
            this.Controls.Add(this.welrevexToggleButtonMAGEN);
            this.Controls.Add(this.welrevexToggleButtonSTUCKEN);
            this.Name = "DMONForm";
            this.Text = "Data Monitor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private WelrevexStyle.WelrevexComboBox welrevexComboBox1;
        private System.Windows.Forms.Label labelSTUCKTHRESH;
        private System.Windows.Forms.Label labelMAGTHRESH;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxMAGTHRESH;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxDUR;
        private System.Windows.Forms.Label labelDUR;
        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonSTUCKEN;
        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonMAGEN;
    }
}
