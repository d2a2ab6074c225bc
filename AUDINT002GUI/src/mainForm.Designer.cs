namespace AUDINT002GUI
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.tcTabs = new WelrevexStyle.WelrevexTabControl();
            this.tpI2C = new System.Windows.Forms.TabPage();
            this.grpI2CData = new WelrevexStyle.WelrevexGroupBox();
            this.cmbI2CDataOut = new System.Windows.Forms.ComboBox();
            this.btnI2CExecute = new WelrevexStyle.WelrevexButton();
            this.numI2CReadCount = new WelrevexStyle.WelrevexNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.txtI2CDataIn = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grpI2CDeviceAddress = new WelrevexStyle.WelrevexGroupBox();
            this.cmbI2CSlaveAddress = new System.Windows.Forms.ComboBox();
            this.btnI2CDeviceSearch = new WelrevexStyle.WelrevexButton();
            this.lblI2CAddressBinary = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpI2CDestination = new WelrevexStyle.WelrevexGroupBox();
            this.rbI2CTargetFpga = new WelrevexStyle.WelrevexRadioButton();
            this.rbI2CTargetI2C2 = new WelrevexStyle.WelrevexRadioButton();
            this.rbI2CTargetI2C1 = new WelrevexStyle.WelrevexRadioButton();
            this.grpI2C = new WelrevexStyle.WelrevexGroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtI2CBaudRate = new System.Windows.Forms.TextBox();
            this.tpBoardConfig = new System.Windows.Forms.TabPage();
            this.grpBoardConfigPll = new WelrevexStyle.WelrevexGroupBox();
            this.txtBoardConfigPllOutFrequency = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtBoardConfigPllRefFrequency = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbBoardConfigPllRefClockSource = new WelrevexStyle.WelrevexComboBox();
            this.grpBoardConfigGpios = new WelrevexStyle.WelrevexGroupBox();
            this.btnBoardConfigGpioRead = new WelrevexStyle.WelrevexButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.grpBoardConfigSigGen = new WelrevexStyle.WelrevexGroupBox();
            this.chkBoardConfigSigGenEnabled = new WelrevexStyle.WelrevexCheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numBoardConfigSigGenPhase = new WelrevexStyle.WelrevexNumericUpDown();
            this.numBoardConfigSigGenFrequency = new WelrevexStyle.WelrevexNumericUpDown();
            this.numBoardConfigSigGenAmp1 = new WelrevexStyle.WelrevexNumericUpDown();
            this.numBoardConfigSigGenAmp0 = new WelrevexStyle.WelrevexNumericUpDown();
            this.grpBoardConfigSupplies = new WelrevexStyle.WelrevexGroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numBoardConfigSupplyCnvdd = new WelrevexStyle.WelrevexNumericUpDown();
            this.numBoardConfigSupplyI2cvdd = new WelrevexStyle.WelrevexNumericUpDown();
            this.numBoardConfigSupplyHpvdd = new WelrevexStyle.WelrevexNumericUpDown();
            this.numBoardConfigSupplyDvddio = new WelrevexStyle.WelrevexNumericUpDown();
            this.numBoardConfigSupplyDvdd = new WelrevexStyle.WelrevexNumericUpDown();
            this.numBoardConfigSupplyAvdd = new WelrevexStyle.WelrevexNumericUpDown();
            this.tpFPGAConfig = new System.Windows.Forms.TabPage();
            this.grpFpgaControlI2SDirections = new WelrevexStyle.WelrevexGroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.rbFpgaControlMclkOutput = new WelrevexStyle.WelrevexRadioButton();
            this.rbFpgaControlMclkInput = new WelrevexStyle.WelrevexRadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.rbFpgaControlBclkOutput = new WelrevexStyle.WelrevexRadioButton();
            this.rbFpgaControlBclkInput = new WelrevexStyle.WelrevexRadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.rbFpgaControlLrclkOutput = new WelrevexStyle.WelrevexRadioButton();
            this.rbFpgaControlLrclkInput = new WelrevexStyle.WelrevexRadioButton();
            this.grpFpgaConfigModuleEnables = new WelrevexStyle.WelrevexGroupBox();
            this.chkFpgaConfigModEnableMcuAudio = new WelrevexStyle.WelrevexCheckBox();
            this.chkFpgaConfigModEnableSW = new WelrevexStyle.WelrevexCheckBox();
            this.grpFPGAConfigVersion = new WelrevexStyle.WelrevexGroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFPGAVersion = new System.Windows.Forms.TextBox();
            this.txtFPGADeviceId = new System.Windows.Forms.TextBox();
            this.btnFPGAGetVersion = new WelrevexStyle.WelrevexButton();
            this.tpFPGAControl = new System.Windows.Forms.TabPage();
            this.grpFpgaControlPdmPatternGen = new WelrevexStyle.WelrevexGroupBox();
            this.rbPdmPatGenNegative = new WelrevexStyle.WelrevexRadioButton();
            this.rbPdmPatGenPositive = new WelrevexStyle.WelrevexRadioButton();
            this.label28 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.numPdmPatGenNonzeroCount = new WelrevexStyle.WelrevexNumericUpDown();
            this.numPdmPatGenZeroCount = new WelrevexStyle.WelrevexNumericUpDown();
            this.numPdmPatGenCycBur = new WelrevexStyle.WelrevexNumericUpDown();
            this.numPdmPatGenDuty = new WelrevexStyle.WelrevexNumericUpDown();
            this.numPdmPatGenPeriod = new WelrevexStyle.WelrevexNumericUpDown();
            this.numPdmPatGenZeroLength = new WelrevexStyle.WelrevexNumericUpDown();
            this.chkPdmPatGenEnabled = new WelrevexStyle.WelrevexCheckBox();
            this.grpFpgaControlPdmOutputs = new WelrevexStyle.WelrevexGroupBox();
            this.chkFpgaControlPdmClockDelay = new WelrevexStyle.WelrevexCheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbFpgaControlPdmDataOut = new WelrevexStyle.WelrevexComboBox();
            this.cmbFpgaControlPdmClkOut = new WelrevexStyle.WelrevexComboBox();
            this.grpFPGAPdmGen = new WelrevexStyle.WelrevexGroupBox();
            this.btnFpgaPdmGetSettings = new WelrevexStyle.WelrevexButton();
            this.grpFpgaPdmEnable = new WelrevexStyle.WelrevexGroupBox();
            this.rbFpgaPdmEnable = new WelrevexStyle.WelrevexRadioButton();
            this.rbFpgaPdmDisable = new WelrevexStyle.WelrevexRadioButton();
            this.grpFpgaPdmClockRate = new WelrevexStyle.WelrevexGroupBox();
            this.rbFpgaPdmClock6M = new WelrevexStyle.WelrevexRadioButton();
            this.rbFpgaPdmClock3M = new WelrevexStyle.WelrevexRadioButton();
            this.grpFpgaPdmChannel = new WelrevexStyle.WelrevexGroupBox();
            this.rbFpgaPdmChannel1 = new WelrevexStyle.WelrevexRadioButton();
            this.rbFpgaPdmChannel0 = new WelrevexStyle.WelrevexRadioButton();
            this.grpFpgaPdmOutput = new WelrevexStyle.WelrevexGroupBox();
            this.rbFpgaPdmOutputStandard = new WelrevexStyle.WelrevexRadioButton();
            this.rbFpgaPdmOutputApollo = new WelrevexStyle.WelrevexRadioButton();
            this.grpFpgaPdmMode = new WelrevexStyle.WelrevexGroupBox();
            this.rbFpgaPdmMode1p5bit = new WelrevexStyle.WelrevexRadioButton();
            this.rbFpgaPdmMode1bit = new WelrevexStyle.WelrevexRadioButton();
            this.grpFpgaPdmSampleRate = new WelrevexStyle.WelrevexGroupBox();
            this.rbFpgaPdmSR6M = new WelrevexStyle.WelrevexRadioButton();
            this.rbFpgaPdmSR3M = new WelrevexStyle.WelrevexRadioButton();
            this.rbFpgaPdmSR1p5M = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexGroupBox1 = new WelrevexStyle.WelrevexGroupBox();
            this.rbFpgaPdmEdgeRising = new WelrevexStyle.WelrevexRadioButton();
            this.rbFpgaPdmEdgeFalling = new WelrevexStyle.WelrevexRadioButton();
            this.msMenus = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fPGAUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileOperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDefaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtOutput = new System.Windows.Forms.RichTextBox();
            this.ssStatus = new WelrevexStyle.WelrevexStatusStrip();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tcTabs.SuspendLayout();
            this.tpI2C.SuspendLayout();
            this.grpI2CData.SuspendLayout();
            this.grpI2CDeviceAddress.SuspendLayout();
            this.grpI2CDestination.SuspendLayout();
            this.grpI2C.SuspendLayout();
            this.tpBoardConfig.SuspendLayout();
            this.grpBoardConfigPll.SuspendLayout();
            this.grpBoardConfigGpios.SuspendLayout();
            this.grpBoardConfigSigGen.SuspendLayout();
            this.grpBoardConfigSupplies.SuspendLayout();
            this.tpFPGAConfig.SuspendLayout();
            this.grpFpgaControlI2SDirections.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.grpFpgaConfigModuleEnables.SuspendLayout();
            this.grpFPGAConfigVersion.SuspendLayout();
            this.tpFPGAControl.SuspendLayout();
            this.grpFpgaControlPdmPatternGen.SuspendLayout();
            this.grpFpgaControlPdmOutputs.SuspendLayout();
            this.grpFPGAPdmGen.SuspendLayout();
            this.grpFpgaPdmEnable.SuspendLayout();
            this.grpFpgaPdmClockRate.SuspendLayout();
            this.grpFpgaPdmChannel.SuspendLayout();
            this.grpFpgaPdmOutput.SuspendLayout();
            this.grpFpgaPdmMode.SuspendLayout();
            this.grpFpgaPdmSampleRate.SuspendLayout();
            this.welrevexGroupBox1.SuspendLayout();
            this.msMenus.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcTabs
            // 
            this.tcTabs.Controls.Add(this.tpI2C);
            this.tcTabs.Controls.Add(this.tpBoardConfig);
            this.tcTabs.Controls.Add(this.tpFPGAConfig);
            this.tcTabs.Controls.Add(this.tpFPGAControl);
            this.tcTabs.Font = new System.Drawing.Font("Arial", 9F);
            this.tcTabs.Location = new System.Drawing.Point(5, 25);
            this.tcTabs.Name = "tcTabs";
            this.tcTabs.SelectedIndex = 0;
            this.tcTabs.Size = new System.Drawing.Size(612, 250);
            this.tcTabs.TabIndex = 2;
            // 
            // tpI2C
            // 
            this.tpI2C.Controls.Add(this.grpI2CData);
            this.tpI2C.Controls.Add(this.grpI2CDeviceAddress);
            this.tpI2C.Controls.Add(this.grpI2CDestination);
            this.tpI2C.Controls.Add(this.grpI2C);
            this.tpI2C.Location = new System.Drawing.Point(4, 25);
            this.tpI2C.Name = "tpI2C";
            this.tpI2C.Padding = new System.Windows.Forms.Padding(3);
            this.tpI2C.Size = new System.Drawing.Size(604, 221);
            this.tpI2C.TabIndex = 0;
            this.tpI2C.Text = "I2C Control";
            this.tpI2C.UseVisualStyleBackColor = true;
            // 
            // grpI2CData
            // 
            this.grpI2CData.BackgroundColor = System.Drawing.Color.White;
            this.grpI2CData.Controls.Add(this.cmbI2CDataOut);
            this.grpI2CData.Controls.Add(this.btnI2CExecute);
            this.grpI2CData.Controls.Add(this.numI2CReadCount);
            this.grpI2CData.Controls.Add(this.label4);
            this.grpI2CData.Controls.Add(this.txtI2CDataIn);
            this.grpI2CData.Controls.Add(this.label2);
            this.grpI2CData.Controls.Add(this.label3);
            this.grpI2CData.Location = new System.Drawing.Point(6, 106);
            this.grpI2CData.Name = "grpI2CData";
            this.grpI2CData.Size = new System.Drawing.Size(592, 109);
            this.grpI2CData.TabIndex = 2;
            this.grpI2CData.TabStop = false;
            this.grpI2CData.Text = "Data";
            // 
            // cmbI2CDataOut
            // 
            this.cmbI2CDataOut.FormattingEnabled = true;
            this.cmbI2CDataOut.Location = new System.Drawing.Point(95, 24);
            this.cmbI2CDataOut.Name = "cmbI2CDataOut";
            this.cmbI2CDataOut.Size = new System.Drawing.Size(491, 23);
            this.cmbI2CDataOut.TabIndex = 9;
            this.toolTip1.SetToolTip(this.cmbI2CDataOut, "Enter bytes (in hexadecimal format) to be written to target device (X)");
            this.cmbI2CDataOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbI2CDataOut_KeyPress);
            // 
            // btnI2CExecute
            // 
            this.btnI2CExecute.Location = new System.Drawing.Point(476, 79);
            this.btnI2CExecute.Name = "btnI2CExecute";
            this.btnI2CExecute.Size = new System.Drawing.Size(110, 23);
            this.btnI2CExecute.TabIndex = 8;
            this.btnI2CExecute.Text = "Execute";
            this.toolTip1.SetToolTip(this.btnI2CExecute, "Write and read data as configured (CTRL+X)");
            this.btnI2CExecute.UseVisualStyleBackColor = true;
            this.btnI2CExecute.Click += new System.EventHandler(this.btnI2CExecute_Click);
            // 
            // numI2CReadCount
            // 
            this.numI2CReadCount.DecimalPlaces = 3;
            this.numI2CReadCount.EnforceMultiple = false;
            this.numI2CReadCount.Font = new System.Drawing.Font("Arial", 8F);
            this.numI2CReadCount.Increment = 1;
            this.numI2CReadCount.IncrementFloat = 5.0000000000000002E-001D;
            this.numI2CReadCount.Location = new System.Drawing.Point(95, 79);
            this.numI2CReadCount.Maximum = 100;
            this.numI2CReadCount.MaximumFloat = 5D;
            this.numI2CReadCount.Minimum = 0;
            this.numI2CReadCount.MinimumFloat = 0D;
            this.numI2CReadCount.Name = "numI2CReadCount";
            this.numI2CReadCount.Size = new System.Drawing.Size(68, 23);
            this.numI2CReadCount.TabIndex = 7;
            this.numI2CReadCount.Text = "welrevexNumericUpDown1";
            this.numI2CReadCount.Thousands = false;
            this.toolTip1.SetToolTip(this.numI2CReadCount, "Set number of bytes to read from device (+ / -)");
            this.numI2CReadCount.Value = 0;
            this.numI2CReadCount.ValueFloat = 0D;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "Read Count";
            // 
            // txtI2CDataIn
            // 
            this.txtI2CDataIn.Location = new System.Drawing.Point(95, 53);
            this.txtI2CDataIn.Name = "txtI2CDataIn";
            this.txtI2CDataIn.ReadOnly = true;
            this.txtI2CDataIn.Size = new System.Drawing.Size(491, 21);
            this.txtI2CDataIn.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Data In (Hex)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "Data Out (Hex)";
            // 
            // grpI2CDeviceAddress
            // 
            this.grpI2CDeviceAddress.BackgroundColor = System.Drawing.Color.White;
            this.grpI2CDeviceAddress.Controls.Add(this.cmbI2CSlaveAddress);
            this.grpI2CDeviceAddress.Controls.Add(this.btnI2CDeviceSearch);
            this.grpI2CDeviceAddress.Controls.Add(this.lblI2CAddressBinary);
            this.grpI2CDeviceAddress.Controls.Add(this.label1);
            this.grpI2CDeviceAddress.Location = new System.Drawing.Point(6, 1);
            this.grpI2CDeviceAddress.Name = "grpI2CDeviceAddress";
            this.grpI2CDeviceAddress.Size = new System.Drawing.Size(592, 53);
            this.grpI2CDeviceAddress.TabIndex = 1;
            this.grpI2CDeviceAddress.TabStop = false;
            this.grpI2CDeviceAddress.Text = "Device Address";
            // 
            // cmbI2CSlaveAddress
            // 
            this.cmbI2CSlaveAddress.FormattingEnabled = true;
            this.cmbI2CSlaveAddress.Location = new System.Drawing.Point(142, 24);
            this.cmbI2CSlaveAddress.Name = "cmbI2CSlaveAddress";
            this.cmbI2CSlaveAddress.Size = new System.Drawing.Size(65, 23);
            this.cmbI2CSlaveAddress.TabIndex = 4;
            this.toolTip1.SetToolTip(this.cmbI2CSlaveAddress, "Select address of the device with which to communicate (CTRL+A)");
            this.cmbI2CSlaveAddress.SelectedIndexChanged += new System.EventHandler(this.cmbI2CSlaveAddress_SelectedIndexChanged);
            this.cmbI2CSlaveAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbI2CSlaveAddress_KeyPress);
            // 
            // btnI2CDeviceSearch
            // 
            this.btnI2CDeviceSearch.Location = new System.Drawing.Point(476, 24);
            this.btnI2CDeviceSearch.Name = "btnI2CDeviceSearch";
            this.btnI2CDeviceSearch.Size = new System.Drawing.Size(110, 23);
            this.btnI2CDeviceSearch.TabIndex = 3;
            this.btnI2CDeviceSearch.Text = "Device Search";
            this.toolTip1.SetToolTip(this.btnI2CDeviceSearch, "Search for devices connected to I2C bus (CTRL+D)");
            this.btnI2CDeviceSearch.UseVisualStyleBackColor = true;
            this.btnI2CDeviceSearch.Click += new System.EventHandler(this.btnI2CDeviceSearch_Click);
            // 
            // lblI2CAddressBinary
            // 
            this.lblI2CAddressBinary.AutoSize = true;
            this.lblI2CAddressBinary.Location = new System.Drawing.Point(213, 28);
            this.lblI2CAddressBinary.Name = "lblI2CAddressBinary";
            this.lblI2CAddressBinary.Size = new System.Drawing.Size(93, 15);
            this.lblI2CAddressBinary.TabIndex = 2;
            this.lblI2CAddressBinary.Text = "0 0 0 0 0 0 0 r/w";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Target Device Address";
            // 
            // grpI2CDestination
            // 
            this.grpI2CDestination.BackgroundColor = System.Drawing.Color.White;
            this.grpI2CDestination.Controls.Add(this.rbI2CTargetFpga);
            this.grpI2CDestination.Controls.Add(this.rbI2CTargetI2C2);
            this.grpI2CDestination.Controls.Add(this.rbI2CTargetI2C1);
            this.grpI2CDestination.Location = new System.Drawing.Point(6, 53);
            this.grpI2CDestination.Name = "grpI2CDestination";
            this.grpI2CDestination.Size = new System.Drawing.Size(346, 53);
            this.grpI2CDestination.TabIndex = 3;
            this.grpI2CDestination.TabStop = false;
            this.grpI2CDestination.Text = "Target Interface";
            // 
            // rbI2CTargetFpga
            // 
            this.rbI2CTargetFpga.AutoSize = true;
            this.rbI2CTargetFpga.Location = new System.Drawing.Point(209, 28);
            this.rbI2CTargetFpga.Name = "rbI2CTargetFpga";
            this.rbI2CTargetFpga.Size = new System.Drawing.Size(127, 19);
            this.rbI2CTargetFpga.TabIndex = 0;
            this.rbI2CTargetFpga.Text = "FPGA REGISTERS";
            this.toolTip1.SetToolTip(this.rbI2CTargetFpga, "Target registers on FPGA (F3)");
            this.rbI2CTargetFpga.UseVisualStyleBackColor = true;
            this.rbI2CTargetFpga.CheckedChanged += new System.EventHandler(this.rbI2CTarget_CheckedChanged);
            // 
            // rbI2CTargetI2C2
            // 
            this.rbI2CTargetI2C2.AutoSize = true;
            this.rbI2CTargetI2C2.Location = new System.Drawing.Point(102, 28);
            this.rbI2CTargetI2C2.Name = "rbI2CTargetI2C2";
            this.rbI2CTargetI2C2.Size = new System.Drawing.Size(101, 19);
            this.rbI2CTargetI2C2.TabIndex = 0;
            this.rbI2CTargetI2C2.Text = "I2C2 (LOCAL)";
            this.toolTip1.SetToolTip(this.rbI2CTargetI2C2, "Target I2C bus local to Interface Board (F2)");
            this.rbI2CTargetI2C2.UseVisualStyleBackColor = true;
            this.rbI2CTargetI2C2.CheckedChanged += new System.EventHandler(this.rbI2CTarget_CheckedChanged);
            // 
            // rbI2CTargetI2C1
            // 
            this.rbI2CTargetI2C1.AutoSize = true;
            this.rbI2CTargetI2C1.Checked = true;
            this.rbI2CTargetI2C1.Location = new System.Drawing.Point(9, 28);
            this.rbI2CTargetI2C1.Name = "rbI2CTargetI2C1";
            this.rbI2CTargetI2C1.Size = new System.Drawing.Size(87, 19);
            this.rbI2CTargetI2C1.TabIndex = 0;
            this.rbI2CTargetI2C1.TabStop = true;
            this.rbI2CTargetI2C1.Text = "I2C1 (DUT)";
            this.toolTip1.SetToolTip(this.rbI2CTargetI2C1, "Target connected device I2C bus (F1)");
            this.rbI2CTargetI2C1.UseVisualStyleBackColor = true;
            this.rbI2CTargetI2C1.CheckedChanged += new System.EventHandler(this.rbI2CTarget_CheckedChanged);
            // 
            // grpI2C
            // 
            this.grpI2C.BackgroundColor = System.Drawing.Color.White;
            this.grpI2C.Controls.Add(this.label18);
            this.grpI2C.Controls.Add(this.txtI2CBaudRate);
            this.grpI2C.Location = new System.Drawing.Point(358, 53);
            this.grpI2C.Name = "grpI2C";
            this.grpI2C.Size = new System.Drawing.Size(97, 53);
            this.grpI2C.TabIndex = 10;
            this.grpI2C.TabStop = false;
            this.grpI2C.Text = "I2C Baud Rate";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(58, 29);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(27, 15);
            this.label18.TabIndex = 1;
            this.label18.Text = "kHz";
            // 
            // txtI2CBaudRate
            // 
            this.txtI2CBaudRate.Location = new System.Drawing.Point(6, 26);
            this.txtI2CBaudRate.Name = "txtI2CBaudRate";
            this.txtI2CBaudRate.Size = new System.Drawing.Size(46, 21);
            this.txtI2CBaudRate.TabIndex = 0;
            this.txtI2CBaudRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtI2CBaudRate, "Set desired I2C baud rate");
            this.txtI2CBaudRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtI2CBaudRate_KeyPress);
            // 
            // tpBoardConfig
            // 
            this.tpBoardConfig.Controls.Add(this.grpBoardConfigPll);
            this.tpBoardConfig.Controls.Add(this.grpBoardConfigGpios);
            this.tpBoardConfig.Controls.Add(this.grpBoardConfigSigGen);
            this.tpBoardConfig.Controls.Add(this.grpBoardConfigSupplies);
            this.tpBoardConfig.Location = new System.Drawing.Point(4, 25);
            this.tpBoardConfig.Name = "tpBoardConfig";
            this.tpBoardConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tpBoardConfig.Size = new System.Drawing.Size(604, 221);
            this.tpBoardConfig.TabIndex = 3;
            this.tpBoardConfig.Text = "Board Configuration";
            this.tpBoardConfig.UseVisualStyleBackColor = true;
            // 
            // grpBoardConfigPll
            // 
            this.grpBoardConfigPll.BackgroundColor = System.Drawing.Color.White;
            this.grpBoardConfigPll.Controls.Add(this.txtBoardConfigPllOutFrequency);
            this.grpBoardConfigPll.Controls.Add(this.label23);
            this.grpBoardConfigPll.Controls.Add(this.txtBoardConfigPllRefFrequency);
            this.grpBoardConfigPll.Controls.Add(this.label22);
            this.grpBoardConfigPll.Controls.Add(this.label21);
            this.grpBoardConfigPll.Controls.Add(this.label20);
            this.grpBoardConfigPll.Controls.Add(this.label19);
            this.grpBoardConfigPll.Controls.Add(this.cmbBoardConfigPllRefClockSource);
            this.grpBoardConfigPll.Location = new System.Drawing.Point(425, 3);
            this.grpBoardConfigPll.Name = "grpBoardConfigPll";
            this.grpBoardConfigPll.Size = new System.Drawing.Size(173, 121);
            this.grpBoardConfigPll.TabIndex = 2;
            this.grpBoardConfigPll.TabStop = false;
            this.grpBoardConfigPll.Text = "PLL Settings";
            // 
            // txtBoardConfigPllOutFrequency
            // 
            this.txtBoardConfigPllOutFrequency.Location = new System.Drawing.Point(93, 94);
            this.txtBoardConfigPllOutFrequency.Name = "txtBoardConfigPllOutFrequency";
            this.txtBoardConfigPllOutFrequency.Size = new System.Drawing.Size(50, 21);
            this.txtBoardConfigPllOutFrequency.TabIndex = 5;
            this.txtBoardConfigPllOutFrequency.Text = "24576";
            this.txtBoardConfigPllOutFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBoardConfigPllOutFrequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoardConfigPll_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(144, 97);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(27, 15);
            this.label23.TabIndex = 4;
            this.label23.Text = "kHz";
            // 
            // txtBoardConfigPllRefFrequency
            // 
            this.txtBoardConfigPllRefFrequency.Location = new System.Drawing.Point(93, 67);
            this.txtBoardConfigPllRefFrequency.Name = "txtBoardConfigPllRefFrequency";
            this.txtBoardConfigPllRefFrequency.Size = new System.Drawing.Size(50, 21);
            this.txtBoardConfigPllRefFrequency.TabIndex = 5;
            this.txtBoardConfigPllRefFrequency.Text = "12000";
            this.txtBoardConfigPllRefFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBoardConfigPllRefFrequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoardConfigPll_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 97);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(86, 15);
            this.label22.TabIndex = 4;
            this.label22.Text = "Out Frequency";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(144, 70);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(27, 15);
            this.label21.TabIndex = 4;
            this.label21.Text = "kHz";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 70);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(86, 15);
            this.label20.TabIndex = 4;
            this.label20.Text = "Ref Frequency";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 23);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(140, 15);
            this.label19.TabIndex = 4;
            this.label19.Text = "Reference Clock Source";
            // 
            // cmbBoardConfigPllRefClockSource
            // 
            this.cmbBoardConfigPllRefClockSource.BackColor = System.Drawing.Color.White;
            this.cmbBoardConfigPllRefClockSource.DropDownHeight = 200;
            this.cmbBoardConfigPllRefClockSource.DropDownWidth = 161;
            this.cmbBoardConfigPllRefClockSource.Items.AddRange(new object[] {
            "12MHz System Clock"});
            this.cmbBoardConfigPllRefClockSource.Location = new System.Drawing.Point(6, 41);
            this.cmbBoardConfigPllRefClockSource.Name = "cmbBoardConfigPllRefClockSource";
            this.cmbBoardConfigPllRefClockSource.Size = new System.Drawing.Size(161, 20);
            this.cmbBoardConfigPllRefClockSource.TabIndex = 0;
            this.cmbBoardConfigPllRefClockSource.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbBoardConfigPllRefClockSource.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbBoardConfigPllRefClockSource.SelectedIndexChanged += new System.EventHandler(this.cmbBoardConfigPllRefClockSource_SelectedIndexChanged);
            // 
            // grpBoardConfigGpios
            // 
            this.grpBoardConfigGpios.BackgroundColor = System.Drawing.Color.White;
            this.grpBoardConfigGpios.Controls.Add(this.btnBoardConfigGpioRead);
            this.grpBoardConfigGpios.Controls.Add(this.label15);
            this.grpBoardConfigGpios.Controls.Add(this.label16);
            this.grpBoardConfigGpios.Controls.Add(this.label17);
            this.grpBoardConfigGpios.Location = new System.Drawing.Point(6, 3);
            this.grpBoardConfigGpios.Name = "grpBoardConfigGpios";
            this.grpBoardConfigGpios.Size = new System.Drawing.Size(134, 205);
            this.grpBoardConfigGpios.TabIndex = 1;
            this.grpBoardConfigGpios.TabStop = false;
            this.grpBoardConfigGpios.Text = "GPIO Pins";
            // 
            // btnBoardConfigGpioRead
            // 
            this.btnBoardConfigGpioRead.Location = new System.Drawing.Point(6, 176);
            this.btnBoardConfigGpioRead.Name = "btnBoardConfigGpioRead";
            this.btnBoardConfigGpioRead.Size = new System.Drawing.Size(122, 23);
            this.btnBoardConfigGpioRead.TabIndex = 5;
            this.btnBoardConfigGpioRead.Text = "Read GPIOs";
            this.btnBoardConfigGpioRead.UseVisualStyleBackColor = true;
            this.btnBoardConfigGpioRead.Click += new System.EventHandler(this.btnBoardConfigGpioRead_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(105, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(19, 15);
            this.label15.TabIndex = 2;
            this.label15.Text = "IN";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(57, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 15);
            this.label16.TabIndex = 3;
            this.label16.Text = "OUT";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 15);
            this.label17.TabIndex = 4;
            this.label17.Text = "OE";
            // 
            // grpBoardConfigSigGen
            // 
            this.grpBoardConfigSigGen.BackgroundColor = System.Drawing.Color.White;
            this.grpBoardConfigSigGen.Controls.Add(this.chkBoardConfigSigGenEnabled);
            this.grpBoardConfigSigGen.Controls.Add(this.label11);
            this.grpBoardConfigSigGen.Controls.Add(this.label12);
            this.grpBoardConfigSigGen.Controls.Add(this.label13);
            this.grpBoardConfigSigGen.Controls.Add(this.label14);
            this.grpBoardConfigSigGen.Controls.Add(this.numBoardConfigSigGenPhase);
            this.grpBoardConfigSigGen.Controls.Add(this.numBoardConfigSigGenFrequency);
            this.grpBoardConfigSigGen.Controls.Add(this.numBoardConfigSigGenAmp1);
            this.grpBoardConfigSigGen.Controls.Add(this.numBoardConfigSigGenAmp0);
            this.grpBoardConfigSigGen.Location = new System.Drawing.Point(146, 3);
            this.grpBoardConfigSigGen.Name = "grpBoardConfigSigGen";
            this.grpBoardConfigSigGen.Size = new System.Drawing.Size(150, 165);
            this.grpBoardConfigSigGen.TabIndex = 0;
            this.grpBoardConfigSigGen.TabStop = false;
            this.grpBoardConfigSigGen.Text = "Signal Generator";
            // 
            // chkBoardConfigSigGenEnabled
            // 
            this.chkBoardConfigSigGenEnabled.AutoSize = true;
            this.chkBoardConfigSigGenEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoardConfigSigGenEnabled.Checked = true;
            this.chkBoardConfigSigGenEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoardConfigSigGenEnabled.Location = new System.Drawing.Point(70, 143);
            this.chkBoardConfigSigGenEnabled.Name = "chkBoardConfigSigGenEnabled";
            this.chkBoardConfigSigGenEnabled.Size = new System.Drawing.Size(72, 19);
            this.chkBoardConfigSigGenEnabled.TabIndex = 2;
            this.chkBoardConfigSigGenEnabled.Text = "Enabled";
            this.chkBoardConfigSigGenEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoardConfigSigGenEnabled.UseVisualStyleBackColor = true;
            this.chkBoardConfigSigGenEnabled.CheckedChanged += new System.EventHandler(this.chkBoardConfigSigGenEnabled_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(46, 118);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 15);
            this.label11.TabIndex = 1;
            this.label11.Text = "Phase";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(25, 89);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 15);
            this.label12.TabIndex = 1;
            this.label12.Text = "Frequency";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 61);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(87, 15);
            this.label13.TabIndex = 1;
            this.label13.Text = "Ch1 Amplitude";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 31);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 15);
            this.label14.TabIndex = 1;
            this.label14.Text = "Ch0 Amplitude";
            // 
            // numBoardConfigSigGenPhase
            // 
            this.numBoardConfigSigGenPhase.DecimalPlaces = 2;
            this.numBoardConfigSigGenPhase.EnforceMultiple = false;
            this.numBoardConfigSigGenPhase.Font = new System.Drawing.Font("Arial", 8F);
            this.numBoardConfigSigGenPhase.Increment = 1;
            this.numBoardConfigSigGenPhase.IncrementFloat = 1.5000000000000001E-001D;
            this.numBoardConfigSigGenPhase.Location = new System.Drawing.Point(92, 114);
            this.numBoardConfigSigGenPhase.Maximum = 360;
            this.numBoardConfigSigGenPhase.MaximumFloat = 360D;
            this.numBoardConfigSigGenPhase.Minimum = 0;
            this.numBoardConfigSigGenPhase.MinimumFloat = 0D;
            this.numBoardConfigSigGenPhase.Name = "numBoardConfigSigGenPhase";
            this.numBoardConfigSigGenPhase.Size = new System.Drawing.Size(50, 23);
            this.numBoardConfigSigGenPhase.TabIndex = 0;
            this.numBoardConfigSigGenPhase.Text = "welrevexNumericUpDown1";
            this.numBoardConfigSigGenPhase.Thousands = false;
            this.numBoardConfigSigGenPhase.Value = 0;
            this.numBoardConfigSigGenPhase.ValueFloat = 90D;
            this.numBoardConfigSigGenPhase.ValueType = WelrevexStyle.Common.Helpers.eValueType.Float;
            this.numBoardConfigSigGenPhase.ValueChanged += new System.EventHandler(this.numBoardConfigSigGen_ValueChanged);
            // 
            // numBoardConfigSigGenFrequency
            // 
            this.numBoardConfigSigGenFrequency.DecimalPlaces = 2;
            this.numBoardConfigSigGenFrequency.EnforceMultiple = false;
            this.numBoardConfigSigGenFrequency.Font = new System.Drawing.Font("Arial", 8F);
            this.numBoardConfigSigGenFrequency.Increment = 20;
            this.numBoardConfigSigGenFrequency.IncrementFloat = 2.0000000000000001E-002D;
            this.numBoardConfigSigGenFrequency.Location = new System.Drawing.Point(92, 85);
            this.numBoardConfigSigGenFrequency.Maximum = 24000;
            this.numBoardConfigSigGenFrequency.MaximumFloat = 3.6D;
            this.numBoardConfigSigGenFrequency.Minimum = 20;
            this.numBoardConfigSigGenFrequency.MinimumFloat = 0D;
            this.numBoardConfigSigGenFrequency.Name = "numBoardConfigSigGenFrequency";
            this.numBoardConfigSigGenFrequency.Size = new System.Drawing.Size(50, 23);
            this.numBoardConfigSigGenFrequency.TabIndex = 0;
            this.numBoardConfigSigGenFrequency.Text = "welrevexNumericUpDown1";
            this.numBoardConfigSigGenFrequency.Thousands = false;
            this.numBoardConfigSigGenFrequency.Value = 1000;
            this.numBoardConfigSigGenFrequency.ValueFloat = 0D;
            this.numBoardConfigSigGenFrequency.ValueChanged += new System.EventHandler(this.numBoardConfigSigGen_ValueChanged);
            // 
            // numBoardConfigSigGenAmp1
            // 
            this.numBoardConfigSigGenAmp1.DecimalPlaces = 2;
            this.numBoardConfigSigGenAmp1.EnforceMultiple = false;
            this.numBoardConfigSigGenAmp1.Font = new System.Drawing.Font("Arial", 8F);
            this.numBoardConfigSigGenAmp1.Increment = 1;
            this.numBoardConfigSigGenAmp1.IncrementFloat = 5.0000000000000000E-001D;
            this.numBoardConfigSigGenAmp1.Location = new System.Drawing.Point(92, 57);
            this.numBoardConfigSigGenAmp1.Maximum = 0;
            this.numBoardConfigSigGenAmp1.MaximumFloat = 0D;
            this.numBoardConfigSigGenAmp1.Minimum = -100;
            this.numBoardConfigSigGenAmp1.MinimumFloat = (-100D);
            this.numBoardConfigSigGenAmp1.Name = "numBoardConfigSigGenAmp1";
            this.numBoardConfigSigGenAmp1.Size = new System.Drawing.Size(50, 23);
            this.numBoardConfigSigGenAmp1.TabIndex = 0;
            this.numBoardConfigSigGenAmp1.Text = "welrevexNumericUpDown1";
            this.numBoardConfigSigGenAmp1.Thousands = false;
            this.numBoardConfigSigGenAmp1.Value = 0;
            this.numBoardConfigSigGenAmp1.ValueFloat = 0D;
            this.numBoardConfigSigGenAmp1.ValueType = WelrevexStyle.Common.Helpers.eValueType.Float;
            this.numBoardConfigSigGenAmp1.ValueChanged += new System.EventHandler(this.numBoardConfigSigGen_ValueChanged);
            // 
            // numBoardConfigSigGenAmp0
            // 
            this.numBoardConfigSigGenAmp0.DecimalPlaces = 2;
            this.numBoardConfigSigGenAmp0.EnforceMultiple = false;
            this.numBoardConfigSigGenAmp0.Font = new System.Drawing.Font("Arial", 8F);
            this.numBoardConfigSigGenAmp0.Increment = 1;
            this.numBoardConfigSigGenAmp0.IncrementFloat = 5.0000000000000000E-001D;
            this.numBoardConfigSigGenAmp0.Location = new System.Drawing.Point(92, 28);
            this.numBoardConfigSigGenAmp0.Maximum = 0;
            this.numBoardConfigSigGenAmp0.MaximumFloat = 0D;
            this.numBoardConfigSigGenAmp0.Minimum = -100;
            this.numBoardConfigSigGenAmp0.MinimumFloat = (-100D);
            this.numBoardConfigSigGenAmp0.Name = "numBoardConfigSigGenAmp0";
            this.numBoardConfigSigGenAmp0.Size = new System.Drawing.Size(50, 23);
            this.numBoardConfigSigGenAmp0.TabIndex = 0;
            this.numBoardConfigSigGenAmp0.Text = "welrevexNumericUpDown1";
            this.numBoardConfigSigGenAmp0.Thousands = false;
            this.numBoardConfigSigGenAmp0.Value = 0;
            this.numBoardConfigSigGenAmp0.ValueFloat = 0D;
            this.numBoardConfigSigGenAmp0.ValueType = WelrevexStyle.Common.Helpers.eValueType.Float;
            this.numBoardConfigSigGenAmp0.ValueChanged += new System.EventHandler(this.numBoardConfigSigGen_ValueChanged);
            // 
            // grpBoardConfigSupplies
            // 
            this.grpBoardConfigSupplies.BackgroundColor = System.Drawing.Color.White;
            this.grpBoardConfigSupplies.Controls.Add(this.label36);
            this.grpBoardConfigSupplies.Controls.Add(this.label35);
            this.grpBoardConfigSupplies.Controls.Add(this.label10);
            this.grpBoardConfigSupplies.Controls.Add(this.label9);
            this.grpBoardConfigSupplies.Controls.Add(this.label8);
            this.grpBoardConfigSupplies.Controls.Add(this.label7);
            this.grpBoardConfigSupplies.Controls.Add(this.numBoardConfigSupplyCnvdd);
            this.grpBoardConfigSupplies.Controls.Add(this.numBoardConfigSupplyI2cvdd);
            this.grpBoardConfigSupplies.Controls.Add(this.numBoardConfigSupplyHpvdd);
            this.grpBoardConfigSupplies.Controls.Add(this.numBoardConfigSupplyDvddio);
            this.grpBoardConfigSupplies.Controls.Add(this.numBoardConfigSupplyDvdd);
            this.grpBoardConfigSupplies.Controls.Add(this.numBoardConfigSupplyAvdd);
            this.grpBoardConfigSupplies.Location = new System.Drawing.Point(302, 3);
            this.grpBoardConfigSupplies.Name = "grpBoardConfigSupplies";
            this.grpBoardConfigSupplies.Size = new System.Drawing.Size(117, 205);
            this.grpBoardConfigSupplies.TabIndex = 0;
            this.grpBoardConfigSupplies.TabStop = false;
            this.grpBoardConfigSupplies.Text = "Supply Settings";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(5, 174);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(50, 15);
            this.label36.TabIndex = 1;
            this.label36.Text = "CNVDD";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(5, 146);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(51, 15);
            this.label35.TabIndex = 1;
            this.label35.Text = "I2CVDD";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 118);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 15);
            this.label10.TabIndex = 1;
            this.label10.Text = "HPVDD";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 89);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 15);
            this.label9.TabIndex = 1;
            this.label9.Text = "DVDDIO";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 15);
            this.label8.TabIndex = 1;
            this.label8.Text = "DVDD";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 15);
            this.label7.TabIndex = 1;
            this.label7.Text = "AVDD";
            // 
            // numBoardConfigSupplyCnvdd
            // 
            this.numBoardConfigSupplyCnvdd.DecimalPlaces = 2;
            this.numBoardConfigSupplyCnvdd.EnforceMultiple = false;
            this.numBoardConfigSupplyCnvdd.Font = new System.Drawing.Font("Arial", 8F);
            this.numBoardConfigSupplyCnvdd.Increment = 1;
            this.numBoardConfigSupplyCnvdd.IncrementFloat = 2.0000000000000001E-002D;
            this.numBoardConfigSupplyCnvdd.Location = new System.Drawing.Point(57, 170);
            this.numBoardConfigSupplyCnvdd.Maximum = 100;
            this.numBoardConfigSupplyCnvdd.MaximumFloat = 3.6D;
            this.numBoardConfigSupplyCnvdd.Minimum = 0;
            this.numBoardConfigSupplyCnvdd.MinimumFloat = 0D;
            this.numBoardConfigSupplyCnvdd.Name = "numBoardConfigSupplyCnvdd";
            this.numBoardConfigSupplyCnvdd.Size = new System.Drawing.Size(50, 23);
            this.numBoardConfigSupplyCnvdd.TabIndex = 0;
            this.numBoardConfigSupplyCnvdd.Text = "welrevexNumericUpDown1";
            this.numBoardConfigSupplyCnvdd.Thousands = false;
            this.numBoardConfigSupplyCnvdd.Value = 0;
            this.numBoardConfigSupplyCnvdd.ValueFloat = 0D;
            this.numBoardConfigSupplyCnvdd.ValueType = WelrevexStyle.Common.Helpers.eValueType.Float;
            this.numBoardConfigSupplyCnvdd.ValueChanged += new System.EventHandler(this.numBoardConfigSupply_ValueChanged);
            // 
            // numBoardConfigSupplyI2cvdd
            // 
            this.numBoardConfigSupplyI2cvdd.DecimalPlaces = 2;
            this.numBoardConfigSupplyI2cvdd.EnforceMultiple = false;
            this.numBoardConfigSupplyI2cvdd.Font = new System.Drawing.Font("Arial", 8F);
            this.numBoardConfigSupplyI2cvdd.Increment = 1;
            this.numBoardConfigSupplyI2cvdd.IncrementFloat = 2.0000000000000001E-002D;
            this.numBoardConfigSupplyI2cvdd.Location = new System.Drawing.Point(57, 142);
            this.numBoardConfigSupplyI2cvdd.Maximum = 100;
            this.numBoardConfigSupplyI2cvdd.MaximumFloat = 3.6D;
            this.numBoardConfigSupplyI2cvdd.Minimum = 0;
            this.numBoardConfigSupplyI2cvdd.MinimumFloat = 0D;
            this.numBoardConfigSupplyI2cvdd.Name = "numBoardConfigSupplyI2cvdd";
            this.numBoardConfigSupplyI2cvdd.Size = new System.Drawing.Size(50, 23);
            this.numBoardConfigSupplyI2cvdd.TabIndex = 0;
            this.numBoardConfigSupplyI2cvdd.Text = "welrevexNumericUpDown1";
            this.numBoardConfigSupplyI2cvdd.Thousands = false;
            this.numBoardConfigSupplyI2cvdd.Value = 0;
            this.numBoardConfigSupplyI2cvdd.ValueFloat = 0D;
            this.numBoardConfigSupplyI2cvdd.ValueType = WelrevexStyle.Common.Helpers.eValueType.Float;
            this.numBoardConfigSupplyI2cvdd.ValueChanged += new System.EventHandler(this.numBoardConfigSupply_ValueChanged);
            // 
            // numBoardConfigSupplyHpvdd
            // 
            this.numBoardConfigSupplyHpvdd.DecimalPlaces = 2;
            this.numBoardConfigSupplyHpvdd.EnforceMultiple = false;
            this.numBoardConfigSupplyHpvdd.Font = new System.Drawing.Font("Arial", 8F);
            this.numBoardConfigSupplyHpvdd.Increment = 1;
            this.numBoardConfigSupplyHpvdd.IncrementFloat = 2.0000000000000001E-002D;
            this.numBoardConfigSupplyHpvdd.Location = new System.Drawing.Point(57, 114);
            this.numBoardConfigSupplyHpvdd.Maximum = 100;
            this.numBoardConfigSupplyHpvdd.MaximumFloat = 3.6D;
            this.numBoardConfigSupplyHpvdd.Minimum = 0;
            this.numBoardConfigSupplyHpvdd.MinimumFloat = 0D;
            this.numBoardConfigSupplyHpvdd.Name = "numBoardConfigSupplyHpvdd";
            this.numBoardConfigSupplyHpvdd.Size = new System.Drawing.Size(50, 23);
            this.numBoardConfigSupplyHpvdd.TabIndex = 0;
            this.numBoardConfigSupplyHpvdd.Text = "welrevexNumericUpDown1";
            this.numBoardConfigSupplyHpvdd.Thousands = false;
            this.numBoardConfigSupplyHpvdd.Value = 0;
            this.numBoardConfigSupplyHpvdd.ValueFloat = 0D;
            this.numBoardConfigSupplyHpvdd.ValueType = WelrevexStyle.Common.Helpers.eValueType.Float;
            this.numBoardConfigSupplyHpvdd.ValueChanged += new System.EventHandler(this.numBoardConfigSupply_ValueChanged);
            // 
            // numBoardConfigSupplyDvddio
            // 
            this.numBoardConfigSupplyDvddio.DecimalPlaces = 2;
            this.numBoardConfigSupplyDvddio.EnforceMultiple = false;
            this.numBoardConfigSupplyDvddio.Font = new System.Drawing.Font("Arial", 8F);
            this.numBoardConfigSupplyDvddio.Increment = 1;
            this.numBoardConfigSupplyDvddio.IncrementFloat = 2.0000000000000001E-002D;
            this.numBoardConfigSupplyDvddio.Location = new System.Drawing.Point(57, 85);
            this.numBoardConfigSupplyDvddio.Maximum = 100;
            this.numBoardConfigSupplyDvddio.MaximumFloat = 3.6D;
            this.numBoardConfigSupplyDvddio.Minimum = 0;
            this.numBoardConfigSupplyDvddio.MinimumFloat = 0D;
            this.numBoardConfigSupplyDvddio.Name = "numBoardConfigSupplyDvddio";
            this.numBoardConfigSupplyDvddio.Size = new System.Drawing.Size(50, 23);
            this.numBoardConfigSupplyDvddio.TabIndex = 0;
            this.numBoardConfigSupplyDvddio.Text = "welrevexNumericUpDown1";
            this.numBoardConfigSupplyDvddio.Thousands = false;
            this.numBoardConfigSupplyDvddio.Value = 0;
            this.numBoardConfigSupplyDvddio.ValueFloat = 0D;
            this.numBoardConfigSupplyDvddio.ValueType = WelrevexStyle.Common.Helpers.eValueType.Float;
            this.numBoardConfigSupplyDvddio.ValueChanged += new System.EventHandler(this.numBoardConfigSupply_ValueChanged);
            // 
            // numBoardConfigSupplyDvdd
            // 
            this.numBoardConfigSupplyDvdd.DecimalPlaces = 2;
            this.numBoardConfigSupplyDvdd.EnforceMultiple = false;
            this.numBoardConfigSupplyDvdd.Font = new System.Drawing.Font("Arial", 8F);
            this.numBoardConfigSupplyDvdd.Increment = 1;
            this.numBoardConfigSupplyDvdd.IncrementFloat = 2.0000000000000001E-002D;
            this.numBoardConfigSupplyDvdd.Location = new System.Drawing.Point(57, 57);
            this.numBoardConfigSupplyDvdd.Maximum = 100;
            this.numBoardConfigSupplyDvdd.MaximumFloat = 3.6D;
            this.numBoardConfigSupplyDvdd.Minimum = 0;
            this.numBoardConfigSupplyDvdd.MinimumFloat = 0D;
            this.numBoardConfigSupplyDvdd.Name = "numBoardConfigSupplyDvdd";
            this.numBoardConfigSupplyDvdd.Size = new System.Drawing.Size(50, 23);
            this.numBoardConfigSupplyDvdd.TabIndex = 0;
            this.numBoardConfigSupplyDvdd.Text = "welrevexNumericUpDown1";
            this.numBoardConfigSupplyDvdd.Thousands = false;
            this.numBoardConfigSupplyDvdd.Value = 0;
            this.numBoardConfigSupplyDvdd.ValueFloat = 0D;
            this.numBoardConfigSupplyDvdd.ValueType = WelrevexStyle.Common.Helpers.eValueType.Float;
            this.numBoardConfigSupplyDvdd.ValueChanged += new System.EventHandler(this.numBoardConfigSupply_ValueChanged);
            // 
            // numBoardConfigSupplyAvdd
            // 
            this.numBoardConfigSupplyAvdd.DecimalPlaces = 2;
            this.numBoardConfigSupplyAvdd.EnforceMultiple = false;
            this.numBoardConfigSupplyAvdd.Font = new System.Drawing.Font("Arial", 8F);
            this.numBoardConfigSupplyAvdd.Increment = 1;
            this.numBoardConfigSupplyAvdd.IncrementFloat = 2.0000000000000001E-002D;
            this.numBoardConfigSupplyAvdd.Location = new System.Drawing.Point(57, 28);
            this.numBoardConfigSupplyAvdd.Maximum = 100;
            this.numBoardConfigSupplyAvdd.MaximumFloat = 3.6D;
            this.numBoardConfigSupplyAvdd.Minimum = 0;
            this.numBoardConfigSupplyAvdd.MinimumFloat = 0D;
            this.numBoardConfigSupplyAvdd.Name = "numBoardConfigSupplyAvdd";
            this.numBoardConfigSupplyAvdd.Size = new System.Drawing.Size(50, 23);
            this.numBoardConfigSupplyAvdd.TabIndex = 0;
            this.numBoardConfigSupplyAvdd.Text = "welrevexNumericUpDown1";
            this.numBoardConfigSupplyAvdd.Thousands = false;
            this.numBoardConfigSupplyAvdd.Value = 0;
            this.numBoardConfigSupplyAvdd.ValueFloat = 0D;
            this.numBoardConfigSupplyAvdd.ValueType = WelrevexStyle.Common.Helpers.eValueType.Float;
            this.numBoardConfigSupplyAvdd.ValueChanged += new System.EventHandler(this.numBoardConfigSupply_ValueChanged);
            // 
            // tpFPGAConfig
            // 
            this.tpFPGAConfig.Controls.Add(this.grpFpgaControlI2SDirections);
            this.tpFPGAConfig.Controls.Add(this.grpFpgaConfigModuleEnables);
            this.tpFPGAConfig.Controls.Add(this.grpFPGAConfigVersion);
            this.tpFPGAConfig.Location = new System.Drawing.Point(4, 25);
            this.tpFPGAConfig.Name = "tpFPGAConfig";
            this.tpFPGAConfig.Size = new System.Drawing.Size(604, 221);
            this.tpFPGAConfig.TabIndex = 2;
            this.tpFPGAConfig.Text = "FPGA Configuration";
            this.tpFPGAConfig.UseVisualStyleBackColor = true;
            // 
            // grpFpgaControlI2SDirections
            // 
            this.grpFpgaControlI2SDirections.BackgroundColor = System.Drawing.Color.White;
            this.grpFpgaControlI2SDirections.Controls.Add(this.groupBox4);
            this.grpFpgaControlI2SDirections.Controls.Add(this.groupBox5);
            this.grpFpgaControlI2SDirections.Controls.Add(this.groupBox6);
            this.grpFpgaControlI2SDirections.Location = new System.Drawing.Point(171, 3);
            this.grpFpgaControlI2SDirections.Name = "grpFpgaControlI2SDirections";
            this.grpFpgaControlI2SDirections.Size = new System.Drawing.Size(224, 118);
            this.grpFpgaControlI2SDirections.TabIndex = 3;
            this.grpFpgaControlI2SDirections.TabStop = false;
            this.grpFpgaControlI2SDirections.Text = "I2S Port Directions";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.rbFpgaControlMclkOutput);
            this.groupBox4.Controls.Add(this.rbFpgaControlMclkInput);
            this.groupBox4.Location = new System.Drawing.Point(6, 17);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(212, 35);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 13);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(40, 15);
            this.label29.TabIndex = 1;
            this.label29.Text = "MCLK";
            // 
            // rbFpgaControlMclkOutput
            // 
            this.rbFpgaControlMclkOutput.AutoSize = true;
            this.rbFpgaControlMclkOutput.Location = new System.Drawing.Point(140, 11);
            this.rbFpgaControlMclkOutput.Name = "rbFpgaControlMclkOutput";
            this.rbFpgaControlMclkOutput.Size = new System.Drawing.Size(61, 19);
            this.rbFpgaControlMclkOutput.TabIndex = 0;
            this.rbFpgaControlMclkOutput.Text = "Output";
            this.rbFpgaControlMclkOutput.UseVisualStyleBackColor = true;
            this.rbFpgaControlMclkOutput.CheckedChanged += new System.EventHandler(this.rbFpgaControlI2S_CheckedChanged);
            // 
            // rbFpgaControlMclkInput
            // 
            this.rbFpgaControlMclkInput.AutoSize = true;
            this.rbFpgaControlMclkInput.Checked = true;
            this.rbFpgaControlMclkInput.Location = new System.Drawing.Point(66, 11);
            this.rbFpgaControlMclkInput.Name = "rbFpgaControlMclkInput";
            this.rbFpgaControlMclkInput.Size = new System.Drawing.Size(52, 19);
            this.rbFpgaControlMclkInput.TabIndex = 0;
            this.rbFpgaControlMclkInput.TabStop = true;
            this.rbFpgaControlMclkInput.Text = "Input";
            this.rbFpgaControlMclkInput.UseVisualStyleBackColor = true;
            this.rbFpgaControlMclkInput.CheckedChanged += new System.EventHandler(this.rbFpgaControlI2S_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.rbFpgaControlBclkOutput);
            this.groupBox5.Controls.Add(this.rbFpgaControlBclkInput);
            this.groupBox5.Location = new System.Drawing.Point(6, 47);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(212, 35);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 13);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(39, 15);
            this.label30.TabIndex = 1;
            this.label30.Text = "BCLK";
            // 
            // rbFpgaControlBclkOutput
            // 
            this.rbFpgaControlBclkOutput.AutoSize = true;
            this.rbFpgaControlBclkOutput.Location = new System.Drawing.Point(140, 11);
            this.rbFpgaControlBclkOutput.Name = "rbFpgaControlBclkOutput";
            this.rbFpgaControlBclkOutput.Size = new System.Drawing.Size(61, 19);
            this.rbFpgaControlBclkOutput.TabIndex = 0;
            this.rbFpgaControlBclkOutput.Text = "Output";
            this.rbFpgaControlBclkOutput.UseVisualStyleBackColor = true;
            this.rbFpgaControlBclkOutput.CheckedChanged += new System.EventHandler(this.rbFpgaControlI2S_CheckedChanged);
            // 
            // rbFpgaControlBclkInput
            // 
            this.rbFpgaControlBclkInput.AutoSize = true;
            this.rbFpgaControlBclkInput.Checked = true;
            this.rbFpgaControlBclkInput.Location = new System.Drawing.Point(66, 11);
            this.rbFpgaControlBclkInput.Name = "rbFpgaControlBclkInput";
            this.rbFpgaControlBclkInput.Size = new System.Drawing.Size(52, 19);
            this.rbFpgaControlBclkInput.TabIndex = 0;
            this.rbFpgaControlBclkInput.TabStop = true;
            this.rbFpgaControlBclkInput.Text = "Input";
            this.rbFpgaControlBclkInput.UseVisualStyleBackColor = true;
            this.rbFpgaControlBclkInput.CheckedChanged += new System.EventHandler(this.rbFpgaControlI2S_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.rbFpgaControlLrclkOutput);
            this.groupBox6.Controls.Add(this.rbFpgaControlLrclkInput);
            this.groupBox6.Location = new System.Drawing.Point(6, 77);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(212, 35);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 13);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(47, 15);
            this.label31.TabIndex = 1;
            this.label31.Text = "LRCLK";
            // 
            // rbFpgaControlLrclkOutput
            // 
            this.rbFpgaControlLrclkOutput.AutoSize = true;
            this.rbFpgaControlLrclkOutput.Location = new System.Drawing.Point(140, 11);
            this.rbFpgaControlLrclkOutput.Name = "rbFpgaControlLrclkOutput";
            this.rbFpgaControlLrclkOutput.Size = new System.Drawing.Size(61, 19);
            this.rbFpgaControlLrclkOutput.TabIndex = 0;
            this.rbFpgaControlLrclkOutput.Text = "Output";
            this.rbFpgaControlLrclkOutput.UseVisualStyleBackColor = true;
            this.rbFpgaControlLrclkOutput.CheckedChanged += new System.EventHandler(this.rbFpgaControlI2S_CheckedChanged);
            // 
            // rbFpgaControlLrclkInput
            // 
            this.rbFpgaControlLrclkInput.AutoSize = true;
            this.rbFpgaControlLrclkInput.Checked = true;
            this.rbFpgaControlLrclkInput.Location = new System.Drawing.Point(66, 11);
            this.rbFpgaControlLrclkInput.Name = "rbFpgaControlLrclkInput";
            this.rbFpgaControlLrclkInput.Size = new System.Drawing.Size(52, 19);
            this.rbFpgaControlLrclkInput.TabIndex = 0;
            this.rbFpgaControlLrclkInput.TabStop = true;
            this.rbFpgaControlLrclkInput.Text = "Input";
            this.rbFpgaControlLrclkInput.UseVisualStyleBackColor = true;
            this.rbFpgaControlLrclkInput.CheckedChanged += new System.EventHandler(this.rbFpgaControlI2S_CheckedChanged);
            // 
            // grpFpgaConfigModuleEnables
            // 
            this.grpFpgaConfigModuleEnables.BackgroundColor = System.Drawing.Color.White;
            this.grpFpgaConfigModuleEnables.Controls.Add(this.chkFpgaConfigModEnableMcuAudio);
            this.grpFpgaConfigModuleEnables.Controls.Add(this.chkFpgaConfigModEnableSW);
            this.grpFpgaConfigModuleEnables.Enabled = false;
            this.grpFpgaConfigModuleEnables.Location = new System.Drawing.Point(3, 109);
            this.grpFpgaConfigModuleEnables.Name = "grpFpgaConfigModuleEnables";
            this.grpFpgaConfigModuleEnables.Size = new System.Drawing.Size(162, 109);
            this.grpFpgaConfigModuleEnables.TabIndex = 2;
            this.grpFpgaConfigModuleEnables.TabStop = false;
            this.grpFpgaConfigModuleEnables.Text = "Module Enables";
            this.grpFpgaConfigModuleEnables.Visible = false;
            // 
            // chkFpgaConfigModEnableMcuAudio
            // 
            this.chkFpgaConfigModEnableMcuAudio.AutoSize = true;
            this.chkFpgaConfigModEnableMcuAudio.Location = new System.Drawing.Point(6, 50);
            this.chkFpgaConfigModEnableMcuAudio.Name = "chkFpgaConfigModEnableMcuAudio";
            this.chkFpgaConfigModEnableMcuAudio.Size = new System.Drawing.Size(115, 19);
            this.chkFpgaConfigModEnableMcuAudio.TabIndex = 0;
            this.chkFpgaConfigModEnableMcuAudio.Text = "MCU Audio Data";
            this.chkFpgaConfigModEnableMcuAudio.UseVisualStyleBackColor = true;
            this.chkFpgaConfigModEnableMcuAudio.CheckedChanged += new System.EventHandler(this.chkFpgaConfigModEnable_CheckedChanged);
            // 
            // chkFpgaConfigModEnableSW
            // 
            this.chkFpgaConfigModEnableSW.AutoSize = true;
            this.chkFpgaConfigModEnableSW.Location = new System.Drawing.Point(6, 25);
            this.chkFpgaConfigModEnableSW.Name = "chkFpgaConfigModEnableSW";
            this.chkFpgaConfigModEnableSW.Size = new System.Drawing.Size(127, 19);
            this.chkFpgaConfigModEnableSW.TabIndex = 0;
            this.chkFpgaConfigModEnableSW.Text = "SoundWire Master";
            this.chkFpgaConfigModEnableSW.UseVisualStyleBackColor = true;
            this.chkFpgaConfigModEnableSW.CheckedChanged += new System.EventHandler(this.chkFpgaConfigModEnable_CheckedChanged);
            // 
            // grpFPGAConfigVersion
            // 
            this.grpFPGAConfigVersion.BackgroundColor = System.Drawing.Color.White;
            this.grpFPGAConfigVersion.Controls.Add(this.label6);
            this.grpFPGAConfigVersion.Controls.Add(this.label5);
            this.grpFPGAConfigVersion.Controls.Add(this.txtFPGAVersion);
            this.grpFPGAConfigVersion.Controls.Add(this.txtFPGADeviceId);
            this.grpFPGAConfigVersion.Controls.Add(this.btnFPGAGetVersion);
            this.grpFPGAConfigVersion.Location = new System.Drawing.Point(3, 3);
            this.grpFPGAConfigVersion.Name = "grpFPGAConfigVersion";
            this.grpFPGAConfigVersion.Size = new System.Drawing.Size(162, 100);
            this.grpFPGAConfigVersion.TabIndex = 1;
            this.grpFPGAConfigVersion.TabStop = false;
            this.grpFPGAConfigVersion.Text = "FPGA Configuration Version";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(98, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 15);
            this.label6.TabIndex = 2;
            this.label6.Text = "Version";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "Device ID";
            // 
            // txtFPGAVersion
            // 
            this.txtFPGAVersion.BackColor = System.Drawing.SystemColors.Window;
            this.txtFPGAVersion.Location = new System.Drawing.Point(86, 73);
            this.txtFPGAVersion.Name = "txtFPGAVersion";
            this.txtFPGAVersion.ReadOnly = true;
            this.txtFPGAVersion.Size = new System.Drawing.Size(70, 21);
            this.txtFPGAVersion.TabIndex = 1;
            this.txtFPGAVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFPGADeviceId
            // 
            this.txtFPGADeviceId.BackColor = System.Drawing.SystemColors.Window;
            this.txtFPGADeviceId.Location = new System.Drawing.Point(6, 73);
            this.txtFPGADeviceId.Name = "txtFPGADeviceId";
            this.txtFPGADeviceId.ReadOnly = true;
            this.txtFPGADeviceId.Size = new System.Drawing.Size(70, 21);
            this.txtFPGADeviceId.TabIndex = 1;
            this.txtFPGADeviceId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnFPGAGetVersion
            // 
            this.btnFPGAGetVersion.Location = new System.Drawing.Point(6, 25);
            this.btnFPGAGetVersion.Name = "btnFPGAGetVersion";
            this.btnFPGAGetVersion.Size = new System.Drawing.Size(150, 23);
            this.btnFPGAGetVersion.TabIndex = 0;
            this.btnFPGAGetVersion.Text = "Get Version Codes";
            this.btnFPGAGetVersion.UseVisualStyleBackColor = true;
            this.btnFPGAGetVersion.Click += new System.EventHandler(this.btnFPGAGetVersion_Click);
            // 
            // tpFPGAControl
            // 
            this.tpFPGAControl.Controls.Add(this.grpFpgaControlPdmPatternGen);
            this.tpFPGAControl.Controls.Add(this.grpFpgaControlPdmOutputs);
            this.tpFPGAControl.Controls.Add(this.grpFPGAPdmGen);
            this.tpFPGAControl.Location = new System.Drawing.Point(4, 25);
            this.tpFPGAControl.Name = "tpFPGAControl";
            this.tpFPGAControl.Padding = new System.Windows.Forms.Padding(3);
            this.tpFPGAControl.Size = new System.Drawing.Size(604, 221);
            this.tpFPGAControl.TabIndex = 1;
            this.tpFPGAControl.Text = "FPGA Control";
            this.tpFPGAControl.UseVisualStyleBackColor = true;
            // 
            // grpFpgaControlPdmPatternGen
            // 
            this.grpFpgaControlPdmPatternGen.BackgroundColor = System.Drawing.Color.White;
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.rbPdmPatGenNegative);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.rbPdmPatGenPositive);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.label28);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.label34);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.label33);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.label32);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.label27);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.label26);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.numPdmPatGenNonzeroCount);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.numPdmPatGenZeroCount);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.numPdmPatGenCycBur);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.numPdmPatGenDuty);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.numPdmPatGenPeriod);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.numPdmPatGenZeroLength);
            this.grpFpgaControlPdmPatternGen.Controls.Add(this.chkPdmPatGenEnabled);
            this.grpFpgaControlPdmPatternGen.Location = new System.Drawing.Point(372, 71);
            this.grpFpgaControlPdmPatternGen.Name = "grpFpgaControlPdmPatternGen";
            this.grpFpgaControlPdmPatternGen.Size = new System.Drawing.Size(224, 144);
            this.grpFpgaControlPdmPatternGen.TabIndex = 2;
            this.grpFpgaControlPdmPatternGen.TabStop = false;
            this.grpFpgaControlPdmPatternGen.Text = "PDM Pattern Generator";
            // 
            // rbPdmPatGenNegative
            // 
            this.rbPdmPatGenNegative.AutoSize = true;
            this.rbPdmPatGenNegative.Location = new System.Drawing.Point(185, 57);
            this.rbPdmPatGenNegative.Name = "rbPdmPatGenNegative";
            this.rbPdmPatGenNegative.Size = new System.Drawing.Size(29, 19);
            this.rbPdmPatGenNegative.TabIndex = 3;
            this.rbPdmPatGenNegative.Text = "-";
            this.rbPdmPatGenNegative.UseVisualStyleBackColor = true;
            this.rbPdmPatGenNegative.CheckedChanged += new System.EventHandler(this.PdmPatGen_Changed);
            // 
            // rbPdmPatGenPositive
            // 
            this.rbPdmPatGenPositive.AutoSize = true;
            this.rbPdmPatGenPositive.Checked = true;
            this.rbPdmPatGenPositive.Location = new System.Drawing.Point(146, 57);
            this.rbPdmPatGenPositive.Name = "rbPdmPatGenPositive";
            this.rbPdmPatGenPositive.Size = new System.Drawing.Size(32, 19);
            this.rbPdmPatGenPositive.TabIndex = 3;
            this.rbPdmPatGenPositive.TabStop = true;
            this.rbPdmPatGenPositive.Text = "+";
            this.rbPdmPatGenPositive.UseVisualStyleBackColor = true;
            this.rbPdmPatGenPositive.CheckedChanged += new System.EventHandler(this.PdmPatGen_Changed);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(3, 118);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(73, 15);
            this.label28.TabIndex = 2;
            this.label28.Text = "Zero Length";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(141, 119);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(28, 15);
            this.label34.TabIndex = 2;
            this.label34.Text = "±1s";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(148, 88);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(21, 15);
            this.label33.TabIndex = 2;
            this.label33.Text = "0s";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(3, 88);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(71, 15);
            this.label32.TabIndex = 2;
            this.label32.Text = "Cyclic Burst";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(3, 59);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 15);
            this.label27.TabIndex = 2;
            this.label27.Text = "Burst Length";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 29);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(43, 15);
            this.label26.TabIndex = 2;
            this.label26.Text = "Period";
            // 
            // numPdmPatGenNonzeroCount
            // 
            this.numPdmPatGenNonzeroCount.DecimalPlaces = 0;
            this.numPdmPatGenNonzeroCount.EnforceMultiple = false;
            this.numPdmPatGenNonzeroCount.Font = new System.Drawing.Font("Arial", 8F);
            this.numPdmPatGenNonzeroCount.Increment = 1;
            this.numPdmPatGenNonzeroCount.IncrementFloat = 5.0000000000000000E-001D;
            this.numPdmPatGenNonzeroCount.Location = new System.Drawing.Point(171, 115);
            this.numPdmPatGenNonzeroCount.Maximum = 15;
            this.numPdmPatGenNonzeroCount.MaximumFloat = 5D;
            this.numPdmPatGenNonzeroCount.Minimum = 0;
            this.numPdmPatGenNonzeroCount.MinimumFloat = 0D;
            this.numPdmPatGenNonzeroCount.Name = "numPdmPatGenNonzeroCount";
            this.numPdmPatGenNonzeroCount.Size = new System.Drawing.Size(45, 23);
            this.numPdmPatGenNonzeroCount.TabIndex = 1;
            this.numPdmPatGenNonzeroCount.Text = "welrevexNumericUpDown1";
            this.numPdmPatGenNonzeroCount.Thousands = false;
            this.numPdmPatGenNonzeroCount.Value = 0;
            this.numPdmPatGenNonzeroCount.ValueFloat = 0D;
            this.numPdmPatGenNonzeroCount.ValueChanged += new System.EventHandler(this.PdmPatGen_Changed);
            // 
            // numPdmPatGenZeroCount
            // 
            this.numPdmPatGenZeroCount.DecimalPlaces = 0;
            this.numPdmPatGenZeroCount.EnforceMultiple = false;
            this.numPdmPatGenZeroCount.Font = new System.Drawing.Font("Arial", 8F);
            this.numPdmPatGenZeroCount.Increment = 1;
            this.numPdmPatGenZeroCount.IncrementFloat = 5.0000000000000000E-001D;
            this.numPdmPatGenZeroCount.Location = new System.Drawing.Point(171, 85);
            this.numPdmPatGenZeroCount.Maximum = 15;
            this.numPdmPatGenZeroCount.MaximumFloat = 5D;
            this.numPdmPatGenZeroCount.Minimum = 0;
            this.numPdmPatGenZeroCount.MinimumFloat = 0D;
            this.numPdmPatGenZeroCount.Name = "numPdmPatGenZeroCount";
            this.numPdmPatGenZeroCount.Size = new System.Drawing.Size(45, 23);
            this.numPdmPatGenZeroCount.TabIndex = 1;
            this.numPdmPatGenZeroCount.Text = "welrevexNumericUpDown1";
            this.numPdmPatGenZeroCount.Thousands = false;
            this.numPdmPatGenZeroCount.Value = 0;
            this.numPdmPatGenZeroCount.ValueFloat = 0D;
            this.numPdmPatGenZeroCount.ValueChanged += new System.EventHandler(this.PdmPatGen_Changed);
            // 
            // numPdmPatGenCycBur
            // 
            this.numPdmPatGenCycBur.DecimalPlaces = 0;
            this.numPdmPatGenCycBur.EnforceMultiple = false;
            this.numPdmPatGenCycBur.Font = new System.Drawing.Font("Arial", 8F);
            this.numPdmPatGenCycBur.Increment = 1;
            this.numPdmPatGenCycBur.IncrementFloat = 5.0000000000000000E-001D;
            this.numPdmPatGenCycBur.Location = new System.Drawing.Point(81, 85);
            this.numPdmPatGenCycBur.Maximum = 255;
            this.numPdmPatGenCycBur.MaximumFloat = 5D;
            this.numPdmPatGenCycBur.Minimum = 0;
            this.numPdmPatGenCycBur.MinimumFloat = 0D;
            this.numPdmPatGenCycBur.Name = "numPdmPatGenCycBur";
            this.numPdmPatGenCycBur.Size = new System.Drawing.Size(45, 23);
            this.numPdmPatGenCycBur.TabIndex = 1;
            this.numPdmPatGenCycBur.Text = "welrevexNumericUpDown1";
            this.numPdmPatGenCycBur.Thousands = false;
            this.numPdmPatGenCycBur.Value = 0;
            this.numPdmPatGenCycBur.ValueFloat = 0D;
            this.numPdmPatGenCycBur.ValueChanged += new System.EventHandler(this.PdmPatGen_Changed);
            // 
            // numPdmPatGenDuty
            // 
            this.numPdmPatGenDuty.DecimalPlaces = 0;
            this.numPdmPatGenDuty.EnforceMultiple = false;
            this.numPdmPatGenDuty.Font = new System.Drawing.Font("Arial", 8F);
            this.numPdmPatGenDuty.Increment = 1;
            this.numPdmPatGenDuty.IncrementFloat = 5.0000000000000000E-001D;
            this.numPdmPatGenDuty.Location = new System.Drawing.Point(81, 55);
            this.numPdmPatGenDuty.Maximum = 255;
            this.numPdmPatGenDuty.MaximumFloat = 5D;
            this.numPdmPatGenDuty.Minimum = 0;
            this.numPdmPatGenDuty.MinimumFloat = 0D;
            this.numPdmPatGenDuty.Name = "numPdmPatGenDuty";
            this.numPdmPatGenDuty.Size = new System.Drawing.Size(45, 23);
            this.numPdmPatGenDuty.TabIndex = 1;
            this.numPdmPatGenDuty.Text = "welrevexNumericUpDown1";
            this.numPdmPatGenDuty.Thousands = false;
            this.numPdmPatGenDuty.Value = 0;
            this.numPdmPatGenDuty.ValueFloat = 0D;
            this.numPdmPatGenDuty.ValueChanged += new System.EventHandler(this.PdmPatGen_Changed);
            // 
            // numPdmPatGenPeriod
            // 
            this.numPdmPatGenPeriod.DecimalPlaces = 0;
            this.numPdmPatGenPeriod.EnforceMultiple = false;
            this.numPdmPatGenPeriod.Font = new System.Drawing.Font("Arial", 8F);
            this.numPdmPatGenPeriod.Increment = 4096;
            this.numPdmPatGenPeriod.IncrementFloat = 5.0000000000000000E-001D;
            this.numPdmPatGenPeriod.Location = new System.Drawing.Point(56, 25);
            this.numPdmPatGenPeriod.Maximum = 8384512;
            this.numPdmPatGenPeriod.MaximumFloat = 5D;
            this.numPdmPatGenPeriod.Minimum = 4096;
            this.numPdmPatGenPeriod.MinimumFloat = 0D;
            this.numPdmPatGenPeriod.Name = "numPdmPatGenPeriod";
            this.numPdmPatGenPeriod.Size = new System.Drawing.Size(70, 23);
            this.numPdmPatGenPeriod.TabIndex = 1;
            this.numPdmPatGenPeriod.Text = "welrevexNumericUpDown1";
            this.numPdmPatGenPeriod.Thousands = true;
            this.numPdmPatGenPeriod.Value = 4096;
            this.numPdmPatGenPeriod.ValueFloat = 0D;
            this.numPdmPatGenPeriod.ValueChanged += new System.EventHandler(this.PdmPatGen_Changed);
            // 
            // numPdmPatGenZeroLength
            // 
            this.numPdmPatGenZeroLength.DecimalPlaces = 0;
            this.numPdmPatGenZeroLength.EnforceMultiple = false;
            this.numPdmPatGenZeroLength.Font = new System.Drawing.Font("Arial", 8F);
            this.numPdmPatGenZeroLength.Increment = 1;
            this.numPdmPatGenZeroLength.IncrementFloat = 5.0000000000000000E-001D;
            this.numPdmPatGenZeroLength.Location = new System.Drawing.Point(81, 115);
            this.numPdmPatGenZeroLength.Maximum = 8;
            this.numPdmPatGenZeroLength.MaximumFloat = 5D;
            this.numPdmPatGenZeroLength.Minimum = 1;
            this.numPdmPatGenZeroLength.MinimumFloat = 0D;
            this.numPdmPatGenZeroLength.Name = "numPdmPatGenZeroLength";
            this.numPdmPatGenZeroLength.Size = new System.Drawing.Size(45, 23);
            this.numPdmPatGenZeroLength.TabIndex = 1;
            this.numPdmPatGenZeroLength.Text = "welrevexNumericUpDown1";
            this.numPdmPatGenZeroLength.Thousands = false;
            this.numPdmPatGenZeroLength.Value = 1;
            this.numPdmPatGenZeroLength.ValueFloat = 0D;
            this.numPdmPatGenZeroLength.ValueChanged += new System.EventHandler(this.PdmPatGen_Changed);
            // 
            // chkPdmPatGenEnabled
            // 
            this.chkPdmPatGenEnabled.AutoSize = true;
            this.chkPdmPatGenEnabled.Location = new System.Drawing.Point(146, 29);
            this.chkPdmPatGenEnabled.Name = "chkPdmPatGenEnabled";
            this.chkPdmPatGenEnabled.Size = new System.Drawing.Size(72, 19);
            this.chkPdmPatGenEnabled.TabIndex = 0;
            this.chkPdmPatGenEnabled.Text = "Enabled";
            this.chkPdmPatGenEnabled.UseVisualStyleBackColor = true;
            this.chkPdmPatGenEnabled.CheckedChanged += new System.EventHandler(this.PdmPatGen_Changed);
            // 
            // grpFpgaControlPdmOutputs
            // 
            this.grpFpgaControlPdmOutputs.BackgroundColor = System.Drawing.Color.White;
            this.grpFpgaControlPdmOutputs.Controls.Add(this.chkFpgaControlPdmClockDelay);
            this.grpFpgaControlPdmOutputs.Controls.Add(this.label25);
            this.grpFpgaControlPdmOutputs.Controls.Add(this.label24);
            this.grpFpgaControlPdmOutputs.Controls.Add(this.cmbFpgaControlPdmDataOut);
            this.grpFpgaControlPdmOutputs.Controls.Add(this.cmbFpgaControlPdmClkOut);
            this.grpFpgaControlPdmOutputs.Location = new System.Drawing.Point(372, 6);
            this.grpFpgaControlPdmOutputs.Name = "grpFpgaControlPdmOutputs";
            this.grpFpgaControlPdmOutputs.Size = new System.Drawing.Size(226, 64);
            this.grpFpgaControlPdmOutputs.TabIndex = 1;
            this.grpFpgaControlPdmOutputs.TabStop = false;
            this.grpFpgaControlPdmOutputs.Text = "PDM Outputs";
            // 
            // chkFpgaControlPdmClockDelay
            // 
            this.chkFpgaControlPdmClockDelay.AutoSize = true;
            this.chkFpgaControlPdmClockDelay.Location = new System.Drawing.Point(167, 38);
            this.chkFpgaControlPdmClockDelay.Name = "chkFpgaControlPdmClockDelay";
            this.chkFpgaControlPdmClockDelay.Size = new System.Drawing.Size(57, 19);
            this.chkFpgaControlPdmClockDelay.TabIndex = 2;
            this.chkFpgaControlPdmClockDelay.Text = "Delay";
            this.chkFpgaControlPdmClockDelay.UseVisualStyleBackColor = true;
            this.chkFpgaControlPdmClockDelay.CheckedChanged += new System.EventHandler(this.chkFpgaControlPdmClockDelay_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(93, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(64, 15);
            this.label25.TabIndex = 1;
            this.label25.Text = "PDM DATA";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 15);
            this.label24.TabIndex = 1;
            this.label24.Text = "PDM CLK";
            // 
            // cmbFpgaControlPdmDataOut
            // 
            this.cmbFpgaControlPdmDataOut.BackColor = System.Drawing.Color.White;
            this.cmbFpgaControlPdmDataOut.DropDownHeight = 200;
            this.cmbFpgaControlPdmDataOut.DropDownWidth = 75;
            this.cmbFpgaControlPdmDataOut.Items.AddRange(new object[] {
            "Enabled",
            "High-Z",
            "Low (0)",
            "High (1)"});
            this.cmbFpgaControlPdmDataOut.Location = new System.Drawing.Point(87, 38);
            this.cmbFpgaControlPdmDataOut.Name = "cmbFpgaControlPdmDataOut";
            this.cmbFpgaControlPdmDataOut.Size = new System.Drawing.Size(75, 21);
            this.cmbFpgaControlPdmDataOut.TabIndex = 0;
            this.cmbFpgaControlPdmDataOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbFpgaControlPdmDataOut.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbFpgaControlPdmDataOut.SelectedIndexChanged += new System.EventHandler(this.cmbFpgaControlPdmOut_SelectedIndexChanged);
            // 
            // cmbFpgaControlPdmClkOut
            // 
            this.cmbFpgaControlPdmClkOut.BackColor = System.Drawing.Color.White;
            this.cmbFpgaControlPdmClkOut.DropDownHeight = 200;
            this.cmbFpgaControlPdmClkOut.DropDownWidth = 75;
            this.cmbFpgaControlPdmClkOut.Items.AddRange(new object[] {
            "Enabled",
            "High-Z",
            "Low (0)",
            "High (1)"});
            this.cmbFpgaControlPdmClkOut.Location = new System.Drawing.Point(6, 38);
            this.cmbFpgaControlPdmClkOut.Name = "cmbFpgaControlPdmClkOut";
            this.cmbFpgaControlPdmClkOut.Size = new System.Drawing.Size(75, 21);
            this.cmbFpgaControlPdmClkOut.TabIndex = 0;
            this.cmbFpgaControlPdmClkOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbFpgaControlPdmClkOut.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbFpgaControlPdmClkOut.SelectedIndexChanged += new System.EventHandler(this.cmbFpgaControlPdmOut_SelectedIndexChanged);
            // 
            // grpFPGAPdmGen
            // 
            this.grpFPGAPdmGen.BackgroundColor = System.Drawing.Color.White;
            this.grpFPGAPdmGen.Controls.Add(this.btnFpgaPdmGetSettings);
            this.grpFPGAPdmGen.Controls.Add(this.grpFpgaPdmEnable);
            this.grpFPGAPdmGen.Controls.Add(this.grpFpgaPdmClockRate);
            this.grpFPGAPdmGen.Controls.Add(this.grpFpgaPdmChannel);
            this.grpFPGAPdmGen.Controls.Add(this.grpFpgaPdmOutput);
            this.grpFPGAPdmGen.Controls.Add(this.grpFpgaPdmMode);
            this.grpFPGAPdmGen.Controls.Add(this.grpFpgaPdmSampleRate);
            this.grpFPGAPdmGen.Controls.Add(this.welrevexGroupBox1);
            this.grpFPGAPdmGen.Location = new System.Drawing.Point(6, 6);
            this.grpFPGAPdmGen.Name = "grpFPGAPdmGen";
            this.grpFPGAPdmGen.Size = new System.Drawing.Size(360, 209);
            this.grpFPGAPdmGen.TabIndex = 0;
            this.grpFPGAPdmGen.TabStop = false;
            this.grpFPGAPdmGen.Text = "PDM Generator";
            // 
            // btnFpgaPdmGetSettings
            // 
            this.btnFpgaPdmGetSettings.Location = new System.Drawing.Point(182, 183);
            this.btnFpgaPdmGetSettings.Name = "btnFpgaPdmGetSettings";
            this.btnFpgaPdmGetSettings.Size = new System.Drawing.Size(170, 20);
            this.btnFpgaPdmGetSettings.TabIndex = 1;
            this.btnFpgaPdmGetSettings.Text = "Get Current Settings";
            this.btnFpgaPdmGetSettings.UseVisualStyleBackColor = true;
            this.btnFpgaPdmGetSettings.Click += new System.EventHandler(this.btnFpgaPdmGetSettings_Click);
            // 
            // grpFpgaPdmEnable
            // 
            this.grpFpgaPdmEnable.BackgroundColor = System.Drawing.Color.White;
            this.grpFpgaPdmEnable.Controls.Add(this.rbFpgaPdmEnable);
            this.grpFpgaPdmEnable.Controls.Add(this.rbFpgaPdmDisable);
            this.grpFpgaPdmEnable.Location = new System.Drawing.Point(6, 155);
            this.grpFpgaPdmEnable.Name = "grpFpgaPdmEnable";
            this.grpFpgaPdmEnable.Size = new System.Drawing.Size(170, 44);
            this.grpFpgaPdmEnable.TabIndex = 0;
            this.grpFpgaPdmEnable.TabStop = false;
            this.grpFpgaPdmEnable.Text = "PDM Enable";
            // 
            // rbFpgaPdmEnable
            // 
            this.rbFpgaPdmEnable.AutoSize = true;
            this.rbFpgaPdmEnable.Location = new System.Drawing.Point(86, 22);
            this.rbFpgaPdmEnable.Name = "rbFpgaPdmEnable";
            this.rbFpgaPdmEnable.Size = new System.Drawing.Size(71, 19);
            this.rbFpgaPdmEnable.TabIndex = 0;
            this.rbFpgaPdmEnable.Text = "Enabled";
            this.rbFpgaPdmEnable.UseVisualStyleBackColor = true;
            this.rbFpgaPdmEnable.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // rbFpgaPdmDisable
            // 
            this.rbFpgaPdmDisable.AutoSize = true;
            this.rbFpgaPdmDisable.Checked = true;
            this.rbFpgaPdmDisable.Location = new System.Drawing.Point(6, 22);
            this.rbFpgaPdmDisable.Name = "rbFpgaPdmDisable";
            this.rbFpgaPdmDisable.Size = new System.Drawing.Size(75, 19);
            this.rbFpgaPdmDisable.TabIndex = 0;
            this.rbFpgaPdmDisable.TabStop = true;
            this.rbFpgaPdmDisable.Text = "Disabled";
            this.rbFpgaPdmDisable.UseVisualStyleBackColor = true;
            this.rbFpgaPdmDisable.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // grpFpgaPdmClockRate
            // 
            this.grpFpgaPdmClockRate.BackgroundColor = System.Drawing.Color.White;
            this.grpFpgaPdmClockRate.Controls.Add(this.rbFpgaPdmClock6M);
            this.grpFpgaPdmClockRate.Controls.Add(this.rbFpgaPdmClock3M);
            this.grpFpgaPdmClockRate.Location = new System.Drawing.Point(6, 110);
            this.grpFpgaPdmClockRate.Name = "grpFpgaPdmClockRate";
            this.grpFpgaPdmClockRate.Size = new System.Drawing.Size(170, 44);
            this.grpFpgaPdmClockRate.TabIndex = 0;
            this.grpFpgaPdmClockRate.TabStop = false;
            this.grpFpgaPdmClockRate.Text = "PDM Clock Rate";
            // 
            // rbFpgaPdmClock6M
            // 
            this.rbFpgaPdmClock6M.AutoSize = true;
            this.rbFpgaPdmClock6M.Location = new System.Drawing.Point(86, 22);
            this.rbFpgaPdmClock6M.Name = "rbFpgaPdmClock6M";
            this.rbFpgaPdmClock6M.Size = new System.Drawing.Size(79, 19);
            this.rbFpgaPdmClock6M.TabIndex = 0;
            this.rbFpgaPdmClock6M.Text = "6.144MHz";
            this.rbFpgaPdmClock6M.UseVisualStyleBackColor = true;
            this.rbFpgaPdmClock6M.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // rbFpgaPdmClock3M
            // 
            this.rbFpgaPdmClock3M.AutoSize = true;
            this.rbFpgaPdmClock3M.Checked = true;
            this.rbFpgaPdmClock3M.Location = new System.Drawing.Point(6, 22);
            this.rbFpgaPdmClock3M.Name = "rbFpgaPdmClock3M";
            this.rbFpgaPdmClock3M.Size = new System.Drawing.Size(79, 19);
            this.rbFpgaPdmClock3M.TabIndex = 0;
            this.rbFpgaPdmClock3M.TabStop = true;
            this.rbFpgaPdmClock3M.Text = "3.072MHz";
            this.rbFpgaPdmClock3M.UseVisualStyleBackColor = true;
            this.rbFpgaPdmClock3M.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // grpFpgaPdmChannel
            // 
            this.grpFpgaPdmChannel.BackgroundColor = System.Drawing.Color.White;
            this.grpFpgaPdmChannel.Controls.Add(this.rbFpgaPdmChannel1);
            this.grpFpgaPdmChannel.Controls.Add(this.rbFpgaPdmChannel0);
            this.grpFpgaPdmChannel.Location = new System.Drawing.Point(6, 65);
            this.grpFpgaPdmChannel.Name = "grpFpgaPdmChannel";
            this.grpFpgaPdmChannel.Size = new System.Drawing.Size(170, 44);
            this.grpFpgaPdmChannel.TabIndex = 0;
            this.grpFpgaPdmChannel.TabStop = false;
            this.grpFpgaPdmChannel.Text = "Channel Select";
            // 
            // rbFpgaPdmChannel1
            // 
            this.rbFpgaPdmChannel1.AutoSize = true;
            this.rbFpgaPdmChannel1.Location = new System.Drawing.Point(86, 22);
            this.rbFpgaPdmChannel1.Name = "rbFpgaPdmChannel1";
            this.rbFpgaPdmChannel1.Size = new System.Drawing.Size(53, 19);
            this.rbFpgaPdmChannel1.TabIndex = 0;
            this.rbFpgaPdmChannel1.Text = "CH 1";
            this.rbFpgaPdmChannel1.UseVisualStyleBackColor = true;
            this.rbFpgaPdmChannel1.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // rbFpgaPdmChannel0
            // 
            this.rbFpgaPdmChannel0.AutoSize = true;
            this.rbFpgaPdmChannel0.Checked = true;
            this.rbFpgaPdmChannel0.Location = new System.Drawing.Point(6, 22);
            this.rbFpgaPdmChannel0.Name = "rbFpgaPdmChannel0";
            this.rbFpgaPdmChannel0.Size = new System.Drawing.Size(53, 19);
            this.rbFpgaPdmChannel0.TabIndex = 0;
            this.rbFpgaPdmChannel0.TabStop = true;
            this.rbFpgaPdmChannel0.Text = "CH 0";
            this.rbFpgaPdmChannel0.UseVisualStyleBackColor = true;
            this.rbFpgaPdmChannel0.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // grpFpgaPdmOutput
            // 
            this.grpFpgaPdmOutput.BackgroundColor = System.Drawing.Color.White;
            this.grpFpgaPdmOutput.Controls.Add(this.rbFpgaPdmOutputStandard);
            this.grpFpgaPdmOutput.Controls.Add(this.rbFpgaPdmOutputApollo);
            this.grpFpgaPdmOutput.Location = new System.Drawing.Point(182, 136);
            this.grpFpgaPdmOutput.Name = "grpFpgaPdmOutput";
            this.grpFpgaPdmOutput.Size = new System.Drawing.Size(170, 44);
            this.grpFpgaPdmOutput.TabIndex = 0;
            this.grpFpgaPdmOutput.TabStop = false;
            this.grpFpgaPdmOutput.Text = "PDM Output";
            // 
            // rbFpgaPdmOutputStandard
            // 
            this.rbFpgaPdmOutputStandard.AutoSize = true;
            this.rbFpgaPdmOutputStandard.Location = new System.Drawing.Point(86, 22);
            this.rbFpgaPdmOutputStandard.Name = "rbFpgaPdmOutputStandard";
            this.rbFpgaPdmOutputStandard.Size = new System.Drawing.Size(75, 19);
            this.rbFpgaPdmOutputStandard.TabIndex = 0;
            this.rbFpgaPdmOutputStandard.Text = "Standard";
            this.rbFpgaPdmOutputStandard.UseVisualStyleBackColor = true;
            this.rbFpgaPdmOutputStandard.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // rbFpgaPdmOutputApollo
            // 
            this.rbFpgaPdmOutputApollo.AutoSize = true;
            this.rbFpgaPdmOutputApollo.Checked = true;
            this.rbFpgaPdmOutputApollo.Location = new System.Drawing.Point(6, 22);
            this.rbFpgaPdmOutputApollo.Name = "rbFpgaPdmOutputApollo";
            this.rbFpgaPdmOutputApollo.Size = new System.Drawing.Size(59, 19);
            this.rbFpgaPdmOutputApollo.TabIndex = 0;
            this.rbFpgaPdmOutputApollo.TabStop = true;
            this.rbFpgaPdmOutputApollo.Text = "Apollo";
            this.rbFpgaPdmOutputApollo.UseVisualStyleBackColor = true;
            this.rbFpgaPdmOutputApollo.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // grpFpgaPdmMode
            // 
            this.grpFpgaPdmMode.BackgroundColor = System.Drawing.Color.White;
            this.grpFpgaPdmMode.Controls.Add(this.rbFpgaPdmMode1p5bit);
            this.grpFpgaPdmMode.Controls.Add(this.rbFpgaPdmMode1bit);
            this.grpFpgaPdmMode.Location = new System.Drawing.Point(182, 91);
            this.grpFpgaPdmMode.Name = "grpFpgaPdmMode";
            this.grpFpgaPdmMode.Size = new System.Drawing.Size(170, 44);
            this.grpFpgaPdmMode.TabIndex = 0;
            this.grpFpgaPdmMode.TabStop = false;
            this.grpFpgaPdmMode.Text = "PDM Mode";
            // 
            // rbFpgaPdmMode1p5bit
            // 
            this.rbFpgaPdmMode1p5bit.AutoSize = true;
            this.rbFpgaPdmMode1p5bit.Location = new System.Drawing.Point(86, 22);
            this.rbFpgaPdmMode1p5bit.Name = "rbFpgaPdmMode1p5bit";
            this.rbFpgaPdmMode1p5bit.Size = new System.Drawing.Size(59, 19);
            this.rbFpgaPdmMode1p5bit.TabIndex = 0;
            this.rbFpgaPdmMode1p5bit.Text = "1.5-bit";
            this.rbFpgaPdmMode1p5bit.UseVisualStyleBackColor = true;
            this.rbFpgaPdmMode1p5bit.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // rbFpgaPdmMode1bit
            // 
            this.rbFpgaPdmMode1bit.AutoSize = true;
            this.rbFpgaPdmMode1bit.Checked = true;
            this.rbFpgaPdmMode1bit.Location = new System.Drawing.Point(6, 22);
            this.rbFpgaPdmMode1bit.Name = "rbFpgaPdmMode1bit";
            this.rbFpgaPdmMode1bit.Size = new System.Drawing.Size(49, 19);
            this.rbFpgaPdmMode1bit.TabIndex = 0;
            this.rbFpgaPdmMode1bit.TabStop = true;
            this.rbFpgaPdmMode1bit.Text = "1-bit";
            this.rbFpgaPdmMode1bit.UseVisualStyleBackColor = true;
            this.rbFpgaPdmMode1bit.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // grpFpgaPdmSampleRate
            // 
            this.grpFpgaPdmSampleRate.BackgroundColor = System.Drawing.Color.White;
            this.grpFpgaPdmSampleRate.Controls.Add(this.rbFpgaPdmSR6M);
            this.grpFpgaPdmSampleRate.Controls.Add(this.rbFpgaPdmSR3M);
            this.grpFpgaPdmSampleRate.Controls.Add(this.rbFpgaPdmSR1p5M);
            this.grpFpgaPdmSampleRate.Location = new System.Drawing.Point(182, 20);
            this.grpFpgaPdmSampleRate.Name = "grpFpgaPdmSampleRate";
            this.grpFpgaPdmSampleRate.Size = new System.Drawing.Size(170, 70);
            this.grpFpgaPdmSampleRate.TabIndex = 0;
            this.grpFpgaPdmSampleRate.TabStop = false;
            this.grpFpgaPdmSampleRate.Text = "PDM Sample Rate";
            // 
            // rbFpgaPdmSR6M
            // 
            this.rbFpgaPdmSR6M.AutoSize = true;
            this.rbFpgaPdmSR6M.Location = new System.Drawing.Point(6, 47);
            this.rbFpgaPdmSR6M.Name = "rbFpgaPdmSR6M";
            this.rbFpgaPdmSR6M.Size = new System.Drawing.Size(79, 19);
            this.rbFpgaPdmSR6M.TabIndex = 0;
            this.rbFpgaPdmSR6M.Text = "6.144MHz";
            this.rbFpgaPdmSR6M.UseVisualStyleBackColor = true;
            this.rbFpgaPdmSR6M.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // rbFpgaPdmSR3M
            // 
            this.rbFpgaPdmSR3M.AutoSize = true;
            this.rbFpgaPdmSR3M.Location = new System.Drawing.Point(86, 22);
            this.rbFpgaPdmSR3M.Name = "rbFpgaPdmSR3M";
            this.rbFpgaPdmSR3M.Size = new System.Drawing.Size(79, 19);
            this.rbFpgaPdmSR3M.TabIndex = 0;
            this.rbFpgaPdmSR3M.Text = "3.072MHz";
            this.rbFpgaPdmSR3M.UseVisualStyleBackColor = true;
            this.rbFpgaPdmSR3M.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // rbFpgaPdmSR1p5M
            // 
            this.rbFpgaPdmSR1p5M.AutoSize = true;
            this.rbFpgaPdmSR1p5M.Checked = true;
            this.rbFpgaPdmSR1p5M.Location = new System.Drawing.Point(6, 22);
            this.rbFpgaPdmSR1p5M.Name = "rbFpgaPdmSR1p5M";
            this.rbFpgaPdmSR1p5M.Size = new System.Drawing.Size(79, 19);
            this.rbFpgaPdmSR1p5M.TabIndex = 0;
            this.rbFpgaPdmSR1p5M.TabStop = true;
            this.rbFpgaPdmSR1p5M.Text = "1.536MHz";
            this.rbFpgaPdmSR1p5M.UseVisualStyleBackColor = true;
            this.rbFpgaPdmSR1p5M.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // welrevexGroupBox1
            // 
            this.welrevexGroupBox1.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBox1.Controls.Add(this.rbFpgaPdmEdgeRising);
            this.welrevexGroupBox1.Controls.Add(this.rbFpgaPdmEdgeFalling);
            this.welrevexGroupBox1.Location = new System.Drawing.Point(6, 20);
            this.welrevexGroupBox1.Name = "welrevexGroupBox1";
            this.welrevexGroupBox1.Size = new System.Drawing.Size(170, 44);
            this.welrevexGroupBox1.TabIndex = 0;
            this.welrevexGroupBox1.TabStop = false;
            this.welrevexGroupBox1.Text = "Edge Select";
            // 
            // rbFpgaPdmEdgeRising
            // 
            this.rbFpgaPdmEdgeRising.AutoSize = true;
            this.rbFpgaPdmEdgeRising.Location = new System.Drawing.Point(86, 22);
            this.rbFpgaPdmEdgeRising.Name = "rbFpgaPdmEdgeRising";
            this.rbFpgaPdmEdgeRising.Size = new System.Drawing.Size(61, 19);
            this.rbFpgaPdmEdgeRising.TabIndex = 0;
            this.rbFpgaPdmEdgeRising.Text = "Rising";
            this.rbFpgaPdmEdgeRising.UseVisualStyleBackColor = true;
            this.rbFpgaPdmEdgeRising.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // rbFpgaPdmEdgeFalling
            // 
            this.rbFpgaPdmEdgeFalling.AutoSize = true;
            this.rbFpgaPdmEdgeFalling.Checked = true;
            this.rbFpgaPdmEdgeFalling.Location = new System.Drawing.Point(6, 22);
            this.rbFpgaPdmEdgeFalling.Name = "rbFpgaPdmEdgeFalling";
            this.rbFpgaPdmEdgeFalling.Size = new System.Drawing.Size(62, 19);
            this.rbFpgaPdmEdgeFalling.TabIndex = 0;
            this.rbFpgaPdmEdgeFalling.TabStop = true;
            this.rbFpgaPdmEdgeFalling.Text = "Falling";
            this.rbFpgaPdmEdgeFalling.UseVisualStyleBackColor = true;
            this.rbFpgaPdmEdgeFalling.CheckedChanged += new System.EventHandler(this.rbFpgaPdm_CheckedChanged);
            // 
            // msMenus
            // 
            this.msMenus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.msMenus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msMenus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.msMenus.Location = new System.Drawing.Point(0, 0);
            this.msMenus.Name = "msMenus";
            this.msMenus.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.msMenus.Size = new System.Drawing.Size(624, 24);
            this.msMenus.TabIndex = 3;
            this.msMenus.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firmwareUpdateToolStripMenuItem,
            this.fPGAUpdateToolStripMenuItem,
            this.fileOperationsToolStripMenuItem,
            this.setDefaultsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // firmwareUpdateToolStripMenuItem
            // 
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.firmwareUpdateToolStripMenuItem.Text = "Firmware Update";
            this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateToolStripMenuItem_Click);
            // 
            // fPGAUpdateToolStripMenuItem
            // 
            this.fPGAUpdateToolStripMenuItem.Name = "fPGAUpdateToolStripMenuItem";
            this.fPGAUpdateToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.fPGAUpdateToolStripMenuItem.Text = "FPGA Update";
            this.fPGAUpdateToolStripMenuItem.Click += new System.EventHandler(this.fPGAUpdateToolStripMenuItem_Click);
            // 
            // fileOperationsToolStripMenuItem
            // 
            this.fileOperationsToolStripMenuItem.Name = "fileOperationsToolStripMenuItem";
            this.fileOperationsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.fileOperationsToolStripMenuItem.Text = "File Operations";
            this.fileOperationsToolStripMenuItem.Click += new System.EventHandler(this.fileOperationsToolStripMenuItem_Click);
            // 
            // setDefaultsToolStripMenuItem
            // 
            this.setDefaultsToolStripMenuItem.Name = "setDefaultsToolStripMenuItem";
            this.setDefaultsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.setDefaultsToolStripMenuItem.Text = "Set Defaults";
            this.setDefaultsToolStripMenuItem.Click += new System.EventHandler(this.setDefaultsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // txtOutput
            // 
            this.txtOutput.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutput.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtOutput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutput.Location = new System.Drawing.Point(7, 277);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtOutput.ShortcutsEnabled = false;
            this.txtOutput.Size = new System.Drawing.Size(610, 139);
            this.txtOutput.TabIndex = 4;
            this.txtOutput.Text = "";
            // 
            // ssStatus
            // 
            this.ssStatus.BackColor = System.Drawing.Color.Transparent;
            this.ssStatus.Location = new System.Drawing.Point(0, 419);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(624, 22);
            this.ssStatus.SizingGrip = false;
            this.ssStatus.Stretch = false;
            this.ssStatus.TabIndex = 5;
            this.ssStatus.Text = "welrevexStatusStrip1";
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.tcTabs);
            this.Controls.Add(this.msMenus);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.msMenus;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 480);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "mainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Advanced User Interface - AUDINT002";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
            this.tcTabs.ResumeLayout(false);
            this.tpI2C.ResumeLayout(false);
            this.grpI2CData.ResumeLayout(false);
            this.grpI2CData.PerformLayout();
            this.grpI2CDeviceAddress.ResumeLayout(false);
            this.grpI2CDeviceAddress.PerformLayout();
            this.grpI2CDestination.ResumeLayout(false);
            this.grpI2CDestination.PerformLayout();
            this.grpI2C.ResumeLayout(false);
            this.grpI2C.PerformLayout();
            this.tpBoardConfig.ResumeLayout(false);
            this.grpBoardConfigPll.ResumeLayout(false);
            this.grpBoardConfigPll.PerformLayout();
            this.grpBoardConfigGpios.ResumeLayout(false);
            this.grpBoardConfigGpios.PerformLayout();
            this.grpBoardConfigSigGen.ResumeLayout(false);
            this.grpBoardConfigSigGen.PerformLayout();
            this.grpBoardConfigSupplies.ResumeLayout(false);
            this.grpBoardConfigSupplies.PerformLayout();
            this.tpFPGAConfig.ResumeLayout(false);
            this.grpFpgaControlI2SDirections.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.grpFpgaConfigModuleEnables.ResumeLayout(false);
            this.grpFpgaConfigModuleEnables.PerformLayout();
            this.grpFPGAConfigVersion.ResumeLayout(false);
            this.grpFPGAConfigVersion.PerformLayout();
            this.tpFPGAControl.ResumeLayout(false);
            this.grpFpgaControlPdmPatternGen.ResumeLayout(false);
            this.grpFpgaControlPdmPatternGen.PerformLayout();
            this.grpFpgaControlPdmOutputs.ResumeLayout(false);
            this.grpFpgaControlPdmOutputs.PerformLayout();
            this.grpFPGAPdmGen.ResumeLayout(false);
            this.grpFpgaPdmEnable.ResumeLayout(false);
            this.grpFpgaPdmEnable.PerformLayout();
            this.grpFpgaPdmClockRate.ResumeLayout(false);
            this.grpFpgaPdmClockRate.PerformLayout();
            this.grpFpgaPdmChannel.ResumeLayout(false);
            this.grpFpgaPdmChannel.PerformLayout();
            this.grpFpgaPdmOutput.ResumeLayout(false);
            this.grpFpgaPdmOutput.PerformLayout();
            this.grpFpgaPdmMode.ResumeLayout(false);
            this.grpFpgaPdmMode.PerformLayout();
            this.grpFpgaPdmSampleRate.ResumeLayout(false);
            this.grpFpgaPdmSampleRate.PerformLayout();
            this.welrevexGroupBox1.ResumeLayout(false);
            this.welrevexGroupBox1.PerformLayout();
            this.msMenus.ResumeLayout(false);
            this.msMenus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
