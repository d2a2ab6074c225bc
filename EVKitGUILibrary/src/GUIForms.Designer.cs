using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EVKitGUILibrary
{
    internal class ReleaseNotesForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RichTextBox richTextBox1;

        public ReleaseNotesForm(System.IO.Stream releaseNotesFile)
        {
            this.InitializeComponent();

            // Read stream to end and place it into the rich text box.
            System.IO.StreamReader streamReader = new System.IO.StreamReader(releaseNotesFile);
            richTextBox1.Text = streamReader.ReadToEnd();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(9, 8);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(470, 329);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // ReleaseNotesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(488, 353);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ReleaseNotesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Release Notes";
            this.ResumeLayout(false);

        }
        #endregion
    }
    internal class GroupWriteModeForm : System.Windows.Forms.Form
    {
        private EVKitGUI parentGUI = null;
        public WelrevexStyle.WelrevexCheckBox[] chkBox_Array = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Label label3;
        public WelrevexStyle.WelrevexGroupBox welrevexGroupBoxDevices;
        public WelrevexStyle.WelrevexButton buttonOk;
        public System.Windows.Forms.Label label2;
        public WelrevexStyle.WelrevexButton welrevexButtonSelectAll;
        public WelrevexStyle.WelrevexButton welrevexButtonClearAll;
        private WelrevexStyle.WelrevexToggleButton welrevexToggleButtonEN;
        public System.Windows.Forms.Label label1;

        public GroupWriteModeForm(EVKitGUI mainGUI)
        {
            this.InitializeComponent();
            this.parentGUI = mainGUI;
        }


        private void GroupWriteModeForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Make the user select more than one device if config mode is enabled
            if (this.welrevexToggleButtonEN.Checked == true)
            {
                int numSelected = 0;

                Audio.Universals.ConfigMode_SelectedAddresses.Clear();

                foreach (WelrevexStyle.WelrevexCheckBox chk in this.welrevexGroupBoxDevices.Controls.OfType<WelrevexStyle.WelrevexCheckBox>())
                {
                    if (chk.Checked == true)
                    {
                        numSelected++;

                        Audio.Universals.ConfigMode_SelectedAddresses.Add(Convert.ToInt32(chk.Text.Replace("0x", ""), 16));
                    }
                }

                if (numSelected < 2)
                {
                    MessageBox.Show("Select at least two device addresses or disable Group Configuration mode", "Selection Required");

                    e.Cancel = true;

                    return;
                }
                else
                {
                    this.parentGUI.labelGroupConfig.Visible = true;
                }
            }
            else
            {
                this.parentGUI.labelGroupConfig.Visible = false;
            }
            // As in LoadConfigForm: a modal close only hides the form.
            if (this.Modal) return;
            
            this.Hide();
            e.Cancel = true;
        }
        private void GroupWriteModeForm_VisibleChanged(object sender, System.EventArgs e)
        {
            //Check the currently selected device address
            if(this.Visible == true)
            {
                foreach (WelrevexStyle.WelrevexCheckBox chk in this.welrevexGroupBoxDevices.Controls.OfType<WelrevexStyle.WelrevexCheckBox>())
                {
                    if (Convert.ToInt32(chk.Text.Replace("0x", ""), 16) == Audio.Universals.I2C_ADDRESS)
                    {
                        chk.Checked = true;
                    }
                }
            }
        }
        private void welrevexToggleButtonEN_CheckedChanged(object sender, System.EventArgs e)
        {
            this.welrevexGroupBoxDevices.Enabled = welrevexToggleButtonEN.Checked;

            // Set the group config mode state
            Audio.Universals.ConfigMode_GroupEnabled = welrevexToggleButtonEN.Checked;

            this.parentGUI.welrevexStatusStrip1.Items[0].Text = welrevexToggleButtonEN.Checked ? "Group Configuration Enabled" : "Group Configuration Disabled";
        }
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void welrevexCheckBoxDevice_CheckedChanged(object sender, System.EventArgs e)
        {
            foreach (WelrevexStyle.WelrevexCheckBox chk in this.chkBox_Array)
            {
                if (chk.Name == ((WelrevexStyle.WelrevexCheckBox)sender).Name) chk.Checked = ((WelrevexStyle.WelrevexCheckBox)sender).Checked;
            }
        }
        private void welrevexButtonSelectAll_Click(object sender, System.EventArgs e)
        {
            foreach (WelrevexStyle.WelrevexCheckBox chk in this.welrevexGroupBoxDevices.Controls.OfType<WelrevexStyle.WelrevexCheckBox>())
            {
                chk.Checked = true;
            }

            foreach (WelrevexStyle.WelrevexCheckBox chk in this.chkBox_Array)
            {
                chk.Checked = true;
            }
        }
        private void welrevexButtonClearAll_Click(object sender, System.EventArgs e)
        {
            foreach (WelrevexStyle.WelrevexCheckBox chk in this.welrevexGroupBoxDevices.Controls.OfType<WelrevexStyle.WelrevexCheckBox>())
            {
                chk.Checked = false;
            }

            foreach (WelrevexStyle.WelrevexCheckBox chk in this.chkBox_Array)
            {
                chk.Checked = false;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.welrevexGroupBoxDevices = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexButtonClearAll = new WelrevexStyle.WelrevexButton();
            this.welrevexButtonSelectAll = new WelrevexStyle.WelrevexButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonOk = new WelrevexStyle.WelrevexButton();
            this.welrevexToggleButtonEN = new WelrevexStyle.WelrevexToggleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.welrevexGroupBoxDevices.SuspendLayout();
            this.SuspendLayout();
            // 
            // welrevexGroupBoxDevices
            // 
            this.welrevexGroupBoxDevices.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxDevices.Controls.Add(this.welrevexButtonClearAll);
            this.welrevexGroupBoxDevices.Controls.Add(this.welrevexButtonSelectAll);
            this.welrevexGroupBoxDevices.Controls.Add(this.label3);
            this.welrevexGroupBoxDevices.Controls.Add(this.label2);
            this.welrevexGroupBoxDevices.Enabled = false;
            this.welrevexGroupBoxDevices.Location = new System.Drawing.Point(12, 36);
            this.welrevexGroupBoxDevices.Name = "welrevexGroupBoxDevices";
            this.welrevexGroupBoxDevices.Size = new System.Drawing.Size(244, 226);
            this.welrevexGroupBoxDevices.TabIndex = 2;
            this.welrevexGroupBoxDevices.TabStop = false;
            this.welrevexGroupBoxDevices.Text = "Device Selection";
            // 
            // welrevexButtonClearAll
            // 
            this.welrevexButtonClearAll.Location = new System.Drawing.Point(40, 25);
            this.welrevexButtonClearAll.Name = "welrevexButtonClearAll";
            this.welrevexButtonClearAll.Size = new System.Drawing.Size(73, 21);
            this.welrevexButtonClearAll.TabIndex = 56;
            this.welrevexButtonClearAll.Text = "Clear All";
            this.welrevexButtonClearAll.UseVisualStyleBackColor = true;
            this.welrevexButtonClearAll.Click += new System.EventHandler(welrevexButtonClearAll_Click);
            // 
            // welrevexButtonSelectAll
            // 
            this.welrevexButtonSelectAll.Location = new System.Drawing.Point(131, 25);
            this.welrevexButtonSelectAll.Name = "welrevexButtonSelectAll";
            this.welrevexButtonSelectAll.Size = new System.Drawing.Size(73, 21);
            this.welrevexButtonSelectAll.TabIndex = 55;
            this.welrevexButtonSelectAll.Text = "Select All";
            this.welrevexButtonSelectAll.UseVisualStyleBackColor = true;
            this.welrevexButtonSelectAll.Click += new System.EventHandler(this.welrevexButtonSelectAll_Click);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(59, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(126, 54);
            this.label3.TabIndex = 15;
            this.label3.Text = "vertical spacing = 21, horizontal spacing = 57, 4 per row, 6 rows max";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(55, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 39);
            this.label2.TabIndex = 9;
            this.label2.Text = "Note to Developer: Enough GUI space for 24 devices.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(89, 319);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(90, 23);
            this.buttonOk.TabIndex = 53;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // welrevexToggleButtonEN
            // 
            this.welrevexToggleButtonEN.AutoSize = true;
            this.welrevexToggleButtonEN.Location = new System.Drawing.Point(12, 12);
            this.welrevexToggleButtonEN.Name = "welrevexToggleButtonEN";
            this.welrevexToggleButtonEN.Size = new System.Drawing.Size(166, 18);
            this.welrevexToggleButtonEN.TabIndex = 54;
            this.welrevexToggleButtonEN.Text = "Enable Group Write Mode";
            this.welrevexToggleButtonEN.UseVisualStyleBackColor = true;
            this.welrevexToggleButtonEN.CheckedChanged += new System.EventHandler(this.welrevexToggleButtonEN_CheckedChanged);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(12, 265);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(244, 50);
            this.label1.TabIndex = 55;
            this.label1.Text = "When enabled the selected group of devices will all be configured anytime one of " +
    "the selected devices is the active device.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // ConfigModeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(268, 353);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.welrevexToggleButtonEN);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.welrevexGroupBoxDevices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ConfigModeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Group Write Mode";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupWriteModeForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(GroupWriteModeForm_VisibleChanged);
            this.welrevexGroupBoxDevices.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    internal class AUDINT3Form : System.Windows.Forms.Form
    {
        private AUDINT003Comms.AI3COM ai3;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private WelrevexStyle.WelrevexGroupBox welrevexGroupBox1;
        public WelrevexStyle.WelrevexCheckBox welrevexCheckBoxMCLK;
        public WelrevexStyle.WelrevexCheckBox welrevexCheckBoxDOUT;
        public WelrevexStyle.WelrevexCheckBox welrevexCheckBoxBLRCLK;
        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonEN;

        public AUDINT3Form(AUDINT003Comms.AI3COM ai3)
        {
            this.InitializeComponent();

            this.ai3 = ai3;
        }
        private void GetDAIStatus()
        {
            AUDINT003Comms.AI3COM.DAI_MODE mode = AUDINT003Comms.AI3COM.DAI_MODE.I2S_NO_DELAY;

            byte vadcEnableByte = 0x00;

            AUDINT003Comms.AI3COM.DAI_PB_SOURCE vadcDDRate = AUDINT003Comms.AI3COM.DAI_PB_SOURCE.IVADC_48KHZ;
            
            this.ai3.GetDAIInfo(ref mode, ref vadcEnableByte, ref vadcDDRate);
            
            this.welrevexCheckBoxMCLK.Checked = (vadcEnableByte & 0x10) == 0x10;

            this.welrevexCheckBoxBLRCLK.Checked = (vadcEnableByte & 0x01) == 0x01;
            
            this.welrevexCheckBoxDOUT.Checked = (vadcEnableByte & 0x02) == 0x02;

            if (vadcEnableByte > 0x00)
            {
                this.welrevexToggleButtonEN.Checked = true;
            }
        }
        private void SetDAIStatus()
        {
            bool enableMCLK = this.welrevexCheckBoxMCLK.Checked;
            
            bool enableBLRCLK = this.welrevexCheckBoxBLRCLK.Checked;
            
            bool enableDOUT = this.welrevexCheckBoxDOUT.Checked;

            this.ai3.EnableDAIOutputs(enableMCLK, enableBLRCLK, enableDOUT);
        }


        private void Form_Shown(object sender, System.EventArgs e)
        {
            GetDAIStatus();
        }
        private void Form_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible == true)
            {
                GetDAIStatus();
            }
        }
        private void Form_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            this.Hide();

            e.Cancel = true;
        }


        private void WelrevexCheckBoxDAI_CheckedChanged(object sender, System.EventArgs e)
        {
            SetDAIStatus();
        }
        private void WelrevexToggleButtonEN_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((WelrevexStyle.WelrevexToggleButton)sender).Checked == true)
            {
                SetDAIStatus();

                this.welrevexCheckBoxMCLK.Enabled = true;

                this.welrevexCheckBoxBLRCLK.Enabled = true;

                this.welrevexCheckBoxDOUT.Enabled = true;
            }
            else
            {
                this.ai3.EnableDAIOutputs(false);

                this.welrevexCheckBoxMCLK.Enabled = false;

                this.welrevexCheckBoxBLRCLK.Enabled = false;

                this.welrevexCheckBoxDOUT.Enabled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.welrevexCheckBoxMCLK = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexGroupBox1 = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexCheckBoxDOUT = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexCheckBoxBLRCLK = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexToggleButtonEN = new WelrevexStyle.WelrevexToggleButton();
            this.welrevexGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // welrevexCheckBoxMCLK
            // 
            this.welrevexCheckBoxMCLK.AutoSize = true;
            this.welrevexCheckBoxMCLK.Location = new System.Drawing.Point(8, 35);
            this.welrevexCheckBoxMCLK.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxMCLK.Name = "welrevexCheckBoxMCLK";
            this.welrevexCheckBoxMCLK.Size = new System.Drawing.Size(116, 21);
            this.welrevexCheckBoxMCLK.TabIndex = 7;
            this.welrevexCheckBoxMCLK.Tag = "";
            this.welrevexCheckBoxMCLK.Text = "MCLK Enable";
            this.welrevexCheckBoxMCLK.UseVisualStyleBackColor = true;
            this.welrevexCheckBoxMCLK.CheckedChanged += new System.EventHandler(this.WelrevexCheckBoxDAI_CheckedChanged);
            // 
            // welrevexGroupBox1
            // 
            this.welrevexGroupBox1.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBox1.Controls.Add(this.welrevexCheckBoxDOUT);
            this.welrevexGroupBox1.Controls.Add(this.welrevexCheckBoxBLRCLK);
            this.welrevexGroupBox1.Controls.Add(this.welrevexCheckBoxMCLK);
            this.welrevexGroupBox1.Location = new System.Drawing.Point(13, 13);
            this.welrevexGroupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBox1.Name = "welrevexGroupBox1";
            this.welrevexGroupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBox1.Size = new System.Drawing.Size(176, 124);
            this.welrevexGroupBox1.TabIndex = 7;
            this.welrevexGroupBox1.TabStop = false;
            this.welrevexGroupBox1.Text = "DAI";
            // 
            // welrevexCheckBoxDOUT
            // 
            this.welrevexCheckBoxDOUT.AutoSize = true;
            this.welrevexCheckBoxDOUT.Location = new System.Drawing.Point(8, 93);
            this.welrevexCheckBoxDOUT.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxDOUT.Name = "welrevexCheckBoxDOUT";
            this.welrevexCheckBoxDOUT.Size = new System.Drawing.Size(118, 21);
            this.welrevexCheckBoxDOUT.TabIndex = 10;
            this.welrevexCheckBoxDOUT.Tag = "";
            this.welrevexCheckBoxDOUT.Text = "DOUT Enable";
            this.welrevexCheckBoxDOUT.UseVisualStyleBackColor = true;
            this.welrevexCheckBoxDOUT.CheckedChanged += new System.EventHandler(this.WelrevexCheckBoxDAI_CheckedChanged);
            // 
            // welrevexCheckBoxBLRCLK
            // 
            this.welrevexCheckBoxBLRCLK.AutoSize = true;
            this.welrevexCheckBoxBLRCLK.Location = new System.Drawing.Point(8, 64);
            this.welrevexCheckBoxBLRCLK.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxBLRCLK.Name = "welrevexCheckBoxBLRCLK";
            this.welrevexCheckBoxBLRCLK.Size = new System.Drawing.Size(167, 21);
            this.welrevexCheckBoxBLRCLK.TabIndex = 8;
            this.welrevexCheckBoxBLRCLK.Tag = "";
            this.welrevexCheckBoxBLRCLK.Text = "BCLK/LRCLK Enable";
            this.welrevexCheckBoxBLRCLK.UseVisualStyleBackColor = true;
            this.welrevexCheckBoxBLRCLK.CheckedChanged += new System.EventHandler(this.WelrevexCheckBoxDAI_CheckedChanged);
            // 
            // welrevexToggleButtonEN
            // 
            this.welrevexToggleButtonEN.AutoSize = true;
            this.welrevexToggleButtonEN.Location = new System.Drawing.Point(106, 13);
            this.welrevexToggleButtonEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexToggleButtonEN.Name = "welrevexToggleButtonIEN";
            this.welrevexToggleButtonEN.Size = new System.Drawing.Size(85, 23);
            this.welrevexToggleButtonEN.TabIndex = 11;
            this.welrevexToggleButtonEN.Tag = "IVADC_I_EN";
            this.welrevexToggleButtonEN.Text = "Enable";
            this.welrevexToggleButtonEN.UseVisualStyleBackColor = true;
            this.welrevexToggleButtonEN.CheckedChanged += new System.EventHandler(this.WelrevexToggleButtonEN_CheckedChanged);
            // 
            // AUDINT3Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(199, 146);
            this.Controls.Add(this.welrevexToggleButtonEN);
            this.Controls.Add(this.welrevexGroupBox1);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AUDINT3Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AUDINT3";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.VisibleChanged += new System.EventHandler(Form_VisibleChanged);
            this.welrevexGroupBox1.ResumeLayout(false);
            this.welrevexGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    internal class DeviceMismatchForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxAddresses;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonSkip;
        private System.Windows.Forms.Panel panel1;

        public Int32 SelectedAddress { get; private set; }

        public DeviceMismatchForm(int address, List<int> addresses)
        {
            this.InitializeComponent();

            // Set the labels depending on if the address is 0xff or not
            if (address == 0xff)
            {
                labelText.Text = "There is config data for multiple device but the GUI is in Demo Mode";
            }
            else
            {
                labelText.Text = string.Format("There is no config data for the device at address: 0x{0:X2}.", address);
            }

            if (address == 0xff)
            {
                label1.Text = "Please select the address of the config data to load.";
            }
            else
            {
                label1.Text = "The following addresses have register data. Please select one to write to it:";
            }

            // Add the addresses to the combo box
            comboBoxAddresses.Items.AddRange(addresses.Select(x => "0x" + x.ToString("X2")).ToArray());
            comboBoxAddresses.SelectedIndex = 0;
        }
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            SelectedAddress = Convert.ToInt32(comboBoxAddresses.SelectedItem.ToString(), 16); 
            DialogResult = DialogResult.OK;
        }
        private void buttonSkip_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }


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
            this.labelText = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxAddresses = new System.Windows.Forms.ComboBox();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonSkip = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText.Location = new System.Drawing.Point(12, 28);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(239, 13);
            this.labelText.TabIndex = 1;
            this.labelText.Text = "There is no config data for the device at address:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(359, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "The following addresses have register data. Please select one to write to it:";
            // 
            // comboBoxAddresses
            // 
            this.comboBoxAddresses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAddresses.FormattingEnabled = true;
            this.comboBoxAddresses.Location = new System.Drawing.Point(216, 87);
            this.comboBoxAddresses.Name = "comboBoxAddresses";
            this.comboBoxAddresses.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAddresses.TabIndex = 3;
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(314, 10);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(75, 23);
            this.buttonLoad.TabIndex = 4;
            this.buttonLoad.Text = "Load";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonSkip
            // 
            this.buttonSkip.Location = new System.Drawing.Point(216, 10);
            this.buttonSkip.Name = "buttonSkip";
            this.buttonSkip.Size = new System.Drawing.Size(75, 23);
            this.buttonSkip.TabIndex = 5;
            this.buttonSkip.Text = "Skip";
            this.buttonSkip.UseVisualStyleBackColor = true;
            this.buttonSkip.Click += new System.EventHandler(this.buttonSkip_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.buttonLoad);
            this.panel1.Controls.Add(this.buttonSkip);
            this.panel1.Location = new System.Drawing.Point(1, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 44);
            this.panel1.TabIndex = 6;
            // 
            // DeviceMismatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(404, 182);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboBoxAddresses);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelText);
            this.Name = "DeviceMismatchForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Would you like to proceed?";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
