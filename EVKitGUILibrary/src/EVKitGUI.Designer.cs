namespace EVKitGUILibrary
{
    partial class EVKitGUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCtrlAndTest = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportIPXACTXMLToRegMapFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportHFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportRevisionHistoryFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readRevIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readDevIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupWriteModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interfaceMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interfaceSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audioInterfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audioInterface2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audioInterface3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.i2CBridgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interfaceSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interfaceAdvancedUsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audioInterface2AdvancedUsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audioInterface3AdvancedUsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.communicationLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testModeToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsDevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertBFTableToRegMapFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateBFTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateRegMapTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.icDatasheetToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.evaluationSystemDatasheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.revisionHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.internalLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jIRAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BoardTrackerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regmapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eVKitHardwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.welrevexStatusStrip1 = new WelrevexStyle.WelrevexStatusStrip();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.buttonConnect = new WelrevexStyle.WelrevexButton();
            this.labelActiveDevice = new System.Windows.Forms.Label();
            this.comboBoxActiveDeviceAddress = new WelrevexStyle.WelrevexComboBox();
            this.buttonReadAll = new WelrevexStyle.WelrevexButton();
            this.buttonWriteAll = new WelrevexStyle.WelrevexButton();
            this.labelRevID = new System.Windows.Forms.Label();
            this.labelDevID = new System.Windows.Forms.Label();
            this.labelDemo = new System.Windows.Forms.Label();
            this.labelGroupAddressEnabled = new System.Windows.Forms.Label();
            this.labelGroupConfig = new System.Windows.Forms.Label();
            this.welrevexRadioButtonPDM = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonSoundWire = new WelrevexStyle.WelrevexRadioButton();
            this.buttonSWEN0 = new WelrevexStyle.WelrevexButton();
            this.buttonSWEN1 = new WelrevexStyle.WelrevexButton();
            this.welrevexButtonReset = new WelrevexStyle.WelrevexButton();
            this.labelRegAddr = new System.Windows.Forms.Label();
            this.textBoxRegAddr = new System.Windows.Forms.TextBox();
            this.welrevexButtonRead = new WelrevexStyle.WelrevexButton();
            this.buttonReadTemp = new WelrevexStyle.WelrevexButton();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.pictureBoxDevTestModeState = new System.Windows.Forms.PictureBox();
            this.labelDevTestModeStatus = new System.Windows.Forms.Label();
            this.welrevexButtonEnterTestMode = new WelrevexStyle.WelrevexButton();
            this.welrevexButtonExitTestMode = new WelrevexStyle.WelrevexButton();
            this.welrevexButtonHideTest = new WelrevexStyle.WelrevexButton();
            this.welrevexTabControlMain = new WelrevexStyle.WelrevexTabControl();
            this.tabPageCtrlRegisters = new System.Windows.Forms.TabPage();
            this.tabPageTestRegisters = new System.Windows.Forms.TabPage();
            this.tabPageSoundWire = new System.Windows.Forms.TabPage();
            this.tabPageDSMRegisters = new System.Windows.Forms.TabPage();
            this.tabPageEQRegisters = new System.Windows.Forms.TabPage();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.splitContainerSoundWire = new System.Windows.Forms.SplitContainer();
            this.welrevexButtonSWReadINT = new WelrevexStyle.WelrevexButton();
            this.dataGridViewCtrlReg = new System.Windows.Forms.DataGridView();
            this.dataGridViewTestReg = new System.Windows.Forms.DataGridView();
            this.dataGridViewSWDEV = new System.Windows.Forms.DataGridView();
            this.dataGridViewSWINT = new System.Windows.Forms.DataGridView();
            this.dataGridViewDSMReg = new System.Windows.Forms.DataGridView();
            this.dataGridViewEQReg = new System.Windows.Forms.DataGridView();
            this.richTextBoxLog = new System.Windows.Forms.RichTextBox();
            this.welrevexButtonClearCommLog = new WelrevexStyle.WelrevexButton();
            this.menuStrip1.SuspendLayout();
            this.welrevexStatusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.welrevexTabControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSoundWire)).BeginInit();
            this.splitContainerSoundWire.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCtrlReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSWDEV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSWINT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDSMReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEQReg)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.interfaceMenuToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.testModeToolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1400, 24);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSettingsToolStripMenuItem,
            this.saveSettingsToolStripMenuItem,
            this.saveCtrlAndTest,
            this.exportToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // loadSettingsToolStripMenuItem
            // 
            this.loadSettingsToolStripMenuItem.Name = "loadSettingsToolStripMenuItem";
            this.loadSettingsToolStripMenuItem.Text = "Load Register Settings...";
            this.loadSettingsToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsToolStripMenuItem_Click);
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.Text = "Save Control Registers...";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // saveCtrlAndTest
            // 
            this.saveCtrlAndTest.Name = "saveCtrlAndTest";
            this.saveCtrlAndTest.Text = "Save Control && Test Registers...";
            this.saveCtrlAndTest.Visible = false;
            this.saveCtrlAndTest.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportIPXACTXMLToRegMapFileToolStripMenuItem,
            this.exportHFileToolStripMenuItem,
            this.exportRevisionHistoryFileToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Visible = false;
            // 
            // exportIPXACTXMLToRegMapFileToolStripMenuItem
            // 
            this.exportIPXACTXMLToRegMapFileToolStripMenuItem.Name = "exportIPXACTXMLToRegMapFileToolStripMenuItem";
            this.exportIPXACTXMLToRegMapFileToolStripMenuItem.Text = "Register Map File";
            this.exportIPXACTXMLToRegMapFileToolStripMenuItem.Visible = false;
            this.exportIPXACTXMLToRegMapFileToolStripMenuItem.Click += new System.EventHandler(this.exportIPXACTXMLToRegMapFileToolStripMenuItem_Click);
            // 
            // exportHFileToolStripMenuItem
            // 
            this.exportHFileToolStripMenuItem.Name = "exportHFileToolStripMenuItem";
            this.exportHFileToolStripMenuItem.Text = "Register Definition (.h) File";
            this.exportHFileToolStripMenuItem.Click += new System.EventHandler(this.exportHFileToolStripMenuItem_Click);
            // 
            // exportRevisionHistoryFileToolStripMenuItem
            // 
            this.exportRevisionHistoryFileToolStripMenuItem.Name = "exportRevisionHistoryFileToolStripMenuItem";
            this.exportRevisionHistoryFileToolStripMenuItem.Text = "Revision History File";
            this.exportRevisionHistoryFileToolStripMenuItem.Visible = false;
            this.exportRevisionHistoryFileToolStripMenuItem.Click += new System.EventHandler(this.exportRevisionHistoryFileToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.readAllToolStripMenuItem,
            this.writeAllToolStripMenuItem,
            this.readRevIDToolStripMenuItem,
            this.readDevIDToolStripMenuItem,
            this.groupWriteModeToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Text = "&Device";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // readAllToolStripMenuItem
            // 
            this.readAllToolStripMenuItem.Name = "readAllToolStripMenuItem";
            this.readAllToolStripMenuItem.Text = "Read All";
            this.readAllToolStripMenuItem.Click += new System.EventHandler(this.readAllToolStripMenuItem_Click);
            // 
            // writeAllToolStripMenuItem
            // 
            this.writeAllToolStripMenuItem.Name = "writeAllToolStripMenuItem";
            this.writeAllToolStripMenuItem.Text = "Write All";
            this.writeAllToolStripMenuItem.Click += new System.EventHandler(this.writeAllToolStripMenuItem_Click);
            // 
            // readRevIDToolStripMenuItem
            // 
            this.readRevIDToolStripMenuItem.Name = "readRevIDToolStripMenuItem";
            this.readRevIDToolStripMenuItem.Text = "Read REVID";
            this.readRevIDToolStripMenuItem.Click += new System.EventHandler(this.readRevIDToolStripMenuItem_Click);
            // 
            // readDevIDToolStripMenuItem
            // 
            this.readDevIDToolStripMenuItem.Name = "readDevIDToolStripMenuItem";
            this.readDevIDToolStripMenuItem.Text = "Read DEVID";
            this.readDevIDToolStripMenuItem.Visible = false;
            this.readDevIDToolStripMenuItem.Click += new System.EventHandler(this.readDevIDToolStripMenuItem_Click);
            // 
            // groupWriteModeToolStripMenuItem
            // 
            this.groupWriteModeToolStripMenuItem.Name = "groupWriteModeToolStripMenuItem";
            this.groupWriteModeToolStripMenuItem.Text = "Group Write Mode...";
            this.groupWriteModeToolStripMenuItem.Enabled = false;
            this.groupWriteModeToolStripMenuItem.Click += new System.EventHandler(this.groupWriteModeModeToolStripMenuItem_Click);
            // 
            // interfaceMenuToolStripMenuItem
            // 
            this.interfaceMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.interfaceSelectionToolStripMenuItem,
            this.interfaceSearchToolStripMenuItem,
            this.interfaceAdvancedUsersToolStripMenuItem,
            this.audioInterface2AdvancedUsersToolStripMenuItem,
            this.audioInterface3AdvancedUsersToolStripMenuItem});
            this.interfaceMenuToolStripMenuItem.Name = "interfaceMenuToolStripMenuItem";
            this.interfaceMenuToolStripMenuItem.Text = "&Interface";
            // 
            // interfaceSelectionToolStripMenuItem
            // 
            this.interfaceSelectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.audioInterfaceToolStripMenuItem,
            this.audioInterface2ToolStripMenuItem,
            this.audioInterface3ToolStripMenuItem,
            this.i2CBridgeToolStripMenuItem});
            this.interfaceSelectionToolStripMenuItem.Name = "interfaceSelectionToolStripMenuItem";
            this.interfaceSelectionToolStripMenuItem.Text = "Select Interface";
            // 
            // audioInterfaceToolStripMenuItem
            // 
            this.audioInterfaceToolStripMenuItem.Name = "audioInterfaceToolStripMenuItem";
            this.audioInterfaceToolStripMenuItem.Text = "Audio Interface";
            this.audioInterfaceToolStripMenuItem.Visible = false;
            this.audioInterfaceToolStripMenuItem.Click += new System.EventHandler(this.interfaceToolStripMenuItem_Click);
            // 
            // audioInterface2ToolStripMenuItem
            // 
            this.audioInterface2ToolStripMenuItem.Name = "audioInterface2ToolStripMenuItem";
            this.audioInterface2ToolStripMenuItem.Text = "Audio Interface 2";
            this.audioInterface2ToolStripMenuItem.Visible = false;
            this.audioInterface2ToolStripMenuItem.Click += new System.EventHandler(this.interfaceToolStripMenuItem_Click);
            // 
            // audioInterface3ToolStripMenuItem
            // 
            this.audioInterface3ToolStripMenuItem.Name = "audioInterface3ToolStripMenuItem";
            this.audioInterface3ToolStripMenuItem.Text = "Audio Interface 3";
            this.audioInterface3ToolStripMenuItem.Visible = false;
            this.audioInterface3ToolStripMenuItem.Click += new System.EventHandler(this.interfaceToolStripMenuItem_Click);
            // 
            // i2CBridgeToolStripMenuItem
            // 
            this.i2CBridgeToolStripMenuItem.Name = "i2CBridgeToolStripMenuItem";
            this.i2CBridgeToolStripMenuItem.Text = "I2C Bridge";
            this.i2CBridgeToolStripMenuItem.Visible = false;
            this.i2CBridgeToolStripMenuItem.Click += new System.EventHandler(this.interfaceToolStripMenuItem_Click);
            // 
            // interfaceSearchToolStripMenuItem
            // 
            this.interfaceSearchToolStripMenuItem.Name = "interfaceSearchToolStripMenuItem";
            this.interfaceSearchToolStripMenuItem.Text = "Search For Interfaces";
            this.interfaceSearchToolStripMenuItem.Click += new System.EventHandler(this.interfaceSearchToolStripMenuItem_Click);
            // 
            // interfaceAdvancedUsersToolStripMenuItem
            // 
            this.interfaceAdvancedUsersToolStripMenuItem.Name = "interfaceAdvancedUsersToolStripMenuItem";
            this.interfaceAdvancedUsersToolStripMenuItem.Text = "Audio Interface (Advanced Users)...";
            this.interfaceAdvancedUsersToolStripMenuItem.Visible = false;
            this.interfaceAdvancedUsersToolStripMenuItem.Click += new System.EventHandler(this.interfaceAdvancedUsersToolStripMenuItem_Click);
            // 
            // audioInterface2AdvancedUsersToolStripMenuItem
            // 
            this.audioInterface2AdvancedUsersToolStripMenuItem.Name = "audioInterface2AdvancedUsersToolStripMenuItem";
            this.audioInterface2AdvancedUsersToolStripMenuItem.Text = "Audio Interface 2 (Advanced Users)...";
            this.audioInterface2AdvancedUsersToolStripMenuItem.Visible = false;
            this.audioInterface2AdvancedUsersToolStripMenuItem.Click += new System.EventHandler(this.audioInterface2AdvancedUsersToolStripMenuItem_Click);
            // 
            // audioInterface3AdvancedUsersToolStripMenuItem
            // 
            this.audioInterface3AdvancedUsersToolStripMenuItem.Name = "audioInterface3AdvancedUsersToolStripMenuItem";
            this.audioInterface3AdvancedUsersToolStripMenuItem.Text = "Audio Interface 3 (Advanced Users)...";
            this.audioInterface3AdvancedUsersToolStripMenuItem.Visible = false;
            this.audioInterface3AdvancedUsersToolStripMenuItem.Click += new System.EventHandler(this.audioInterface3AdvancedUsersToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.communicationLogToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // communicationLogToolStripMenuItem
            // 
            this.communicationLogToolStripMenuItem.Name = "communicationLogToolStripMenuItem";
            this.communicationLogToolStripMenuItem.Text = "Communication Log";
            this.communicationLogToolStripMenuItem.CheckOnClick = true;
            this.communicationLogToolStripMenuItem.Checked = true;
            this.communicationLogToolStripMenuItem.Click += new System.EventHandler(this.communicationLogToolStripMenuItem_Click);
            // 
            // testModeToolsToolStripMenuItem
            // 
            this.testModeToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsDevToolStripMenuItem});
            this.testModeToolsToolStripMenuItem.Name = "testModeToolsToolStripMenuItem";
            this.testModeToolsToolStripMenuItem.Text = "&Tools";
            this.testModeToolsToolStripMenuItem.Visible = false;
            // 
            // toolsDevToolStripMenuItem
            // 
            this.toolsDevToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.convertBFTableToRegMapFileToolStripMenuItem,
            this.generateBFTableToolStripMenuItem,
            this.generateRegMapTableToolStripMenuItem});
            this.toolsDevToolStripMenuItem.Name = "toolsDevToolStripMenuItem";
            this.toolsDevToolStripMenuItem.Text = "Register Map Development";
            this.toolsDevToolStripMenuItem.Visible = false;
            // 
            // convertBFTableToRegMapFileToolStripMenuItem
            // 
            this.convertBFTableToRegMapFileToolStripMenuItem.Name = "convertBFTableToRegMapFileToolStripMenuItem";
            this.convertBFTableToRegMapFileToolStripMenuItem.Text = "Convert Bit Field Table To Register Map File...";
            this.convertBFTableToRegMapFileToolStripMenuItem.Click += new System.EventHandler(this.convertBFTableToRegMapFileToolStripMenuItem_Click);
            // 
            // generateBFTableToolStripMenuItem
            // 
            this.generateBFTableToolStripMenuItem.Name = "generateBFTableToolStripMenuItem";
            this.generateBFTableToolStripMenuItem.Text = "Generate Bit Field Table...";
            this.generateBFTableToolStripMenuItem.Click += new System.EventHandler(this.generateBFTableToolStripMenuItem_Click);
            // 
            // generateRegMapTableToolStripMenuItem
            // 
            this.generateRegMapTableToolStripMenuItem.Name = "generateRegMapTableToolStripMenuItem";
            this.generateRegMapTableToolStripMenuItem.Text = "Generate Register Map Table...";
            this.generateRegMapTableToolStripMenuItem.Click += new System.EventHandler(this.generateRegMapTableToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewHelpToolStripMenuItem,
            this.icDatasheetToolStripMenuItem1,
            this.evaluationSystemDatasheetToolStripMenuItem,
            this.releaseNotesToolStripMenuItem,
            this.internalLinksToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // viewHelpToolStripMenuItem
            // 
            this.viewHelpToolStripMenuItem.Name = "viewHelpToolStripMenuItem";
            this.viewHelpToolStripMenuItem.Text = "View Help";
            this.viewHelpToolStripMenuItem.Click += new System.EventHandler(this.viewHelpToolStripMenuItem_Click);
            // 
            // icDatasheetToolStripMenuItem1
            // 
            this.icDatasheetToolStripMenuItem1.Name = "icDatasheetToolStripMenuItem1";
            this.icDatasheetToolStripMenuItem1.Text = "IC Datasheet";
            this.icDatasheetToolStripMenuItem1.Click += new System.EventHandler(this.icDatasheetToolStripMenuItem1_Click);
            // 
            // evaluationSystemDatasheetToolStripMenuItem
            // 
            this.evaluationSystemDatasheetToolStripMenuItem.Name = "evaluationSystemDatasheetToolStripMenuItem";
            this.evaluationSystemDatasheetToolStripMenuItem.Text = "Evaluation System Datasheet";
            this.evaluationSystemDatasheetToolStripMenuItem.Click += new System.EventHandler(this.evaluationSystemDatasheetToolStripMenuItem_Click);
            // 
            // releaseNotesToolStripMenuItem
            // 
            this.releaseNotesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.revisionHistoryToolStripMenuItem});
            this.releaseNotesToolStripMenuItem.Name = "releaseNotesToolStripMenuItem";
            this.releaseNotesToolStripMenuItem.Text = "Release Notes";
            // 
            // revisionHistoryToolStripMenuItem
            // 
            this.revisionHistoryToolStripMenuItem.Name = "revisionHistoryToolStripMenuItem";
            this.revisionHistoryToolStripMenuItem.Text = "Revision History";
            this.revisionHistoryToolStripMenuItem.Click += new System.EventHandler(this.revisionHistoryToolStripMenuItem_Click);
            // 
            // internalLinksToolStripMenuItem
            // 
            this.internalLinksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jIRAToolStripMenuItem,
            this.BoardTrackerToolStripMenuItem,
            this.regmapToolStripMenuItem,
            this.eVKitHardwareToolStripMenuItem});
            this.internalLinksToolStripMenuItem.Name = "internalLinksToolStripMenuItem";
            this.internalLinksToolStripMenuItem.Text = "Internal Links";
            this.internalLinksToolStripMenuItem.Visible = false;
            // 
            // jIRAToolStripMenuItem
            // 
            this.jIRAToolStripMenuItem.Name = "jIRAToolStripMenuItem";
            this.jIRAToolStripMenuItem.Text = "Issue Tracker";
            this.jIRAToolStripMenuItem.Click += new System.EventHandler(this.jIRAToolStripMenuItem_Click);
            // 
            // BoardTrackerToolStripMenuItem
            // 
            this.BoardTrackerToolStripMenuItem.Name = "BoardTrackerToolStripMenuItem";
            this.BoardTrackerToolStripMenuItem.Text = "Board Tracker";
            this.BoardTrackerToolStripMenuItem.Click += new System.EventHandler(this.BoardTrackerToolStripMenuItem_Click);
            // 
            // regmapToolStripMenuItem
            // 
            this.regmapToolStripMenuItem.Name = "regmapToolStripMenuItem";
            this.regmapToolStripMenuItem.Text = "Register Map";
            this.regmapToolStripMenuItem.Click += new System.EventHandler(this.regmapToolStripMenuItem_Click);
            // 
            // eVKitHardwareToolStripMenuItem
            // 
            this.eVKitHardwareToolStripMenuItem.Name = "eVKitHardwareToolStripMenuItem";
            this.eVKitHardwareToolStripMenuItem.Text = "EV Kit Hardware";
            this.eVKitHardwareToolStripMenuItem.Click += new System.EventHandler(this.eVKitHardwareToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click_1);
            // 
            // welrevexStatusStrip1
            // 
            // Items 0 to 2 are the strip's own labels; with the next one they are the ssIndex slots.
            this.welrevexStatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStatus,
            this.toolStripProgressBar1});
            this.welrevexStatusStrip1.Location = new System.Drawing.Point(0, 778);
            this.welrevexStatusStrip1.Name = "welrevexStatusStrip1";
            this.welrevexStatusStrip1.Size = new System.Drawing.Size(1400, 22);
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(150, 16);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 24);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMain.Panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.buttonConnect,
            this.labelActiveDevice,
            this.comboBoxActiveDeviceAddress,
            this.buttonReadAll,
            this.buttonWriteAll,
            this.labelRevID,
            this.labelDevID,
            this.labelDemo,
            this.labelGroupAddressEnabled,
            this.labelGroupConfig,
            this.welrevexRadioButtonPDM,
            this.welrevexRadioButtonSoundWire,
            this.buttonSWEN0,
            this.buttonSWEN1,
            this.welrevexButtonReset,
            this.labelRegAddr,
            this.textBoxRegAddr,
            this.welrevexButtonRead,
            this.buttonReadTemp,
            this.textBoxTemp,
            this.pictureBoxDevTestModeState,
            this.labelDevTestModeStatus,
            this.welrevexButtonEnterTestMode,
            this.welrevexButtonExitTestMode,
            this.welrevexButtonHideTest});
            this.splitContainerMain.Panel2.Controls.Add(this.welrevexTabControlMain);
            this.splitContainerMain.Size = new System.Drawing.Size(1400, 754);
            this.splitContainerMain.SplitterDistance = 72;
            this.splitContainerMain.ClientSizeChanged += new System.EventHandler(this.splitContainerMain_ClientSizeChanged);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(8, 6);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(95, 27);
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // labelActiveDevice
            // 
            this.labelActiveDevice.Location = new System.Drawing.Point(112, 11);
            this.labelActiveDevice.Name = "labelActiveDevice";
            this.labelActiveDevice.Size = new System.Drawing.Size(90, 18);
            this.labelActiveDevice.Text = "Active Device";
            // 
            // comboBoxActiveDeviceAddress
            // 
            this.comboBoxActiveDeviceAddress.Location = new System.Drawing.Point(205, 7);
            this.comboBoxActiveDeviceAddress.Name = "comboBoxActiveDeviceAddress";
            this.comboBoxActiveDeviceAddress.Size = new System.Drawing.Size(80, 24);
            this.comboBoxActiveDeviceAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxActiveDeviceAddress.SelectedIndexChanged += new System.EventHandler(this.comboBoxActiveDeviceAddress_SelectedIndexChanged);
            // 
            // buttonReadAll
            // 
            this.buttonReadAll.Location = new System.Drawing.Point(295, 6);
            this.buttonReadAll.Name = "buttonReadAll";
            this.buttonReadAll.Size = new System.Drawing.Size(85, 27);
            this.buttonReadAll.Text = "Read All";
            this.buttonReadAll.Enabled = false;
            this.buttonReadAll.Click += new System.EventHandler(this.buttonReadAll_Click);
            // 
            // buttonWriteAll
            // 
            this.buttonWriteAll.Location = new System.Drawing.Point(385, 6);
            this.buttonWriteAll.Name = "buttonWriteAll";
            this.buttonWriteAll.Size = new System.Drawing.Size(85, 27);
            this.buttonWriteAll.Text = "Write All";
            this.buttonWriteAll.Enabled = false;
            this.buttonWriteAll.Click += new System.EventHandler(this.buttonWriteAll_Click);
            // 
            // labelRevID
            // 
            this.labelRevID.Location = new System.Drawing.Point(480, 11);
            this.labelRevID.Name = "labelRevID";
            this.labelRevID.Size = new System.Drawing.Size(110, 18);
            this.labelRevID.Text = "REVID: ";
            // 
            // labelDevID
            // 
            this.labelDevID.Location = new System.Drawing.Point(595, 11);
            this.labelDevID.Name = "labelDevID";
            this.labelDevID.Size = new System.Drawing.Size(130, 18);
            this.labelDevID.Text = "DEVID: ";
            // 
            // labelDemo
            // 
            this.labelDemo.Location = new System.Drawing.Point(730, 11);
            this.labelDemo.Name = "labelDemo";
            this.labelDemo.Size = new System.Drawing.Size(90, 18);
            this.labelDemo.Text = "DEMO MODE";
            this.labelDemo.ForeColor = System.Drawing.Color.Red;
            // 
            // labelGroupAddressEnabled
            // 
            this.labelGroupAddressEnabled.Location = new System.Drawing.Point(825, 11);
            this.labelGroupAddressEnabled.Name = "labelGroupAddressEnabled";
            this.labelGroupAddressEnabled.Size = new System.Drawing.Size(150, 18);
            this.labelGroupAddressEnabled.Text = "Group Address Active";
            this.labelGroupAddressEnabled.Visible = false;
            // 
            // labelGroupConfig
            // 
            this.labelGroupConfig.Location = new System.Drawing.Point(980, 11);
            this.labelGroupConfig.Name = "labelGroupConfig";
            this.labelGroupConfig.Size = new System.Drawing.Size(160, 18);
            this.labelGroupConfig.Text = "Group Configuration";
            this.labelGroupConfig.Visible = false;
            // 
            // welrevexRadioButtonPDM
            // 
            this.welrevexRadioButtonPDM.Location = new System.Drawing.Point(1000, 40);
            this.welrevexRadioButtonPDM.Name = "welrevexRadioButtonPDM";
            this.welrevexRadioButtonPDM.Size = new System.Drawing.Size(60, 22);
            this.welrevexRadioButtonPDM.Text = "PDM";
            this.welrevexRadioButtonPDM.Tag = "0";
            this.welrevexRadioButtonPDM.Checked = true;
            this.welrevexRadioButtonPDM.Visible = false;
            this.welrevexRadioButtonPDM.CheckedChanged += new System.EventHandler(this.welrevexRadioButtonAudioMode_CheckedChanged);
            // 
            // welrevexRadioButtonSoundWire
            // 
            this.welrevexRadioButtonSoundWire.Location = new System.Drawing.Point(1065, 40);
            this.welrevexRadioButtonSoundWire.Name = "welrevexRadioButtonSoundWire";
            this.welrevexRadioButtonSoundWire.Size = new System.Drawing.Size(100, 22);
            this.welrevexRadioButtonSoundWire.Text = "SoundWire";
            this.welrevexRadioButtonSoundWire.Tag = "1";
            this.welrevexRadioButtonSoundWire.Visible = false;
            this.welrevexRadioButtonSoundWire.CheckedChanged += new System.EventHandler(this.welrevexRadioButtonAudioMode_CheckedChanged);
            // 
            // buttonSWEN0
            // 
            this.buttonSWEN0.Location = new System.Drawing.Point(8, 38);
            this.buttonSWEN0.Name = "buttonSWEN0";
            this.buttonSWEN0.Size = new System.Drawing.Size(70, 27);
            this.buttonSWEN0.Text = "EN = 0";
            this.buttonSWEN0.Click += new System.EventHandler(this.buttonSWEN0_Click);
            // 
            // buttonSWEN1
            // 
            this.buttonSWEN1.Location = new System.Drawing.Point(82, 38);
            this.buttonSWEN1.Name = "buttonSWEN1";
            this.buttonSWEN1.Size = new System.Drawing.Size(70, 27);
            this.buttonSWEN1.Text = "EN = 1";
            this.buttonSWEN1.Click += new System.EventHandler(this.buttonSWEN1_Click);
            // 
            // welrevexButtonReset
            // 
            this.welrevexButtonReset.Location = new System.Drawing.Point(156, 38);
            this.welrevexButtonReset.Name = "welrevexButtonReset";
            this.welrevexButtonReset.Size = new System.Drawing.Size(70, 27);
            this.welrevexButtonReset.Text = "Reset";
            this.welrevexButtonReset.Click += new System.EventHandler(this.welrevexButtonReset_Click);
            // 
            // labelRegAddr
            // 
            this.labelRegAddr.Location = new System.Drawing.Point(236, 43);
            this.labelRegAddr.Name = "labelRegAddr";
            this.labelRegAddr.Size = new System.Drawing.Size(60, 18);
            this.labelRegAddr.Text = "Register";
            // 
            // textBoxRegAddr
            // 
            this.textBoxRegAddr.Location = new System.Drawing.Point(298, 40);
            this.textBoxRegAddr.Name = "textBoxRegAddr";
            this.textBoxRegAddr.Size = new System.Drawing.Size(70, 24);
            this.textBoxRegAddr.Text = "0x";
            this.textBoxRegAddr.Enter += new System.EventHandler(this.textBoxRegAddr_Enter);
            // 
            // welrevexButtonRead
            // 
            this.welrevexButtonRead.Location = new System.Drawing.Point(372, 38);
            this.welrevexButtonRead.Name = "welrevexButtonRead";
            this.welrevexButtonRead.Size = new System.Drawing.Size(60, 27);
            this.welrevexButtonRead.Text = "Read";
            this.welrevexButtonRead.Click += new System.EventHandler(this.welrevexButtonRead_Click);
            // 
            // buttonReadTemp
            // 
            this.buttonReadTemp.Location = new System.Drawing.Point(442, 38);
            this.buttonReadTemp.Name = "buttonReadTemp";
            this.buttonReadTemp.Size = new System.Drawing.Size(110, 27);
            this.buttonReadTemp.Text = "Temperature";
            this.buttonReadTemp.Click += new System.EventHandler(this.buttonReadTemp_Click);
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(556, 40);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.Size = new System.Drawing.Size(80, 24);
            this.textBoxTemp.ReadOnly = true;
            // 
            // pictureBoxDevTestModeState
            // 
            this.pictureBoxDevTestModeState.Location = new System.Drawing.Point(648, 44);
            this.pictureBoxDevTestModeState.Name = "pictureBoxDevTestModeState";
            this.pictureBoxDevTestModeState.Size = new System.Drawing.Size(15, 15);
            this.pictureBoxDevTestModeState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxDevTestModeState.Visible = false;
            // 
            // labelDevTestModeStatus
            // 
            this.labelDevTestModeStatus.Location = new System.Drawing.Point(666, 43);
            this.labelDevTestModeStatus.Name = "labelDevTestModeStatus";
            this.labelDevTestModeStatus.Size = new System.Drawing.Size(75, 18);
            this.labelDevTestModeStatus.Text = "Test Mode";
            this.labelDevTestModeStatus.Visible = false;
            // 
            // welrevexButtonEnterTestMode
            // 
            this.welrevexButtonEnterTestMode.Location = new System.Drawing.Point(744, 38);
            this.welrevexButtonEnterTestMode.Name = "welrevexButtonEnterTestMode";
            this.welrevexButtonEnterTestMode.Size = new System.Drawing.Size(70, 27);
            this.welrevexButtonEnterTestMode.Text = "Enter";
            this.welrevexButtonEnterTestMode.Visible = false;
            this.welrevexButtonEnterTestMode.Click += new System.EventHandler(this.welrevexButtonEnterTestMode_Click);
            // 
            // welrevexButtonExitTestMode
            // 
            this.welrevexButtonExitTestMode.Location = new System.Drawing.Point(818, 38);
            this.welrevexButtonExitTestMode.Name = "welrevexButtonExitTestMode";
            this.welrevexButtonExitTestMode.Size = new System.Drawing.Size(70, 27);
            this.welrevexButtonExitTestMode.Text = "Exit";
            this.welrevexButtonExitTestMode.Visible = false;
            this.welrevexButtonExitTestMode.Click += new System.EventHandler(this.welrevexButtonExitTestMode_Click);
            // 
            // welrevexButtonHideTest
            // 
            this.welrevexButtonHideTest.Location = new System.Drawing.Point(892, 38);
            this.welrevexButtonHideTest.Name = "welrevexButtonHideTest";
            this.welrevexButtonHideTest.Size = new System.Drawing.Size(70, 27);
            this.welrevexButtonHideTest.Text = "Hide";
            this.welrevexButtonHideTest.Visible = false;
            this.welrevexButtonHideTest.Click += new System.EventHandler(this.welrevexButtonHideTest_Click);
            // 
            // welrevexTabControlMain
            // 
            this.welrevexTabControlMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabPageCtrlRegisters,
            this.tabPageTestRegisters,
            this.tabPageSoundWire,
            this.tabPageDSMRegisters,
            this.tabPageEQRegisters,
            this.tabPageLog});
            this.welrevexTabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.welrevexTabControlMain.Name = "welrevexTabControlMain";
            this.welrevexTabControlMain.SelectedIndex = 0;
            // 
            // tabPageCtrlRegisters
            // 
            this.tabPageCtrlRegisters.Controls.Add(this.dataGridViewCtrlReg);
            this.tabPageCtrlRegisters.Name = "tabPageCtrlRegisters";
            this.tabPageCtrlRegisters.Text = "Registers";
            this.tabPageCtrlRegisters.UseVisualStyleBackColor = true;
            // 
            // tabPageTestRegisters
            // 
            this.tabPageTestRegisters.Controls.Add(this.dataGridViewTestReg);
            this.tabPageTestRegisters.Name = "tabPageTestRegisters";
            this.tabPageTestRegisters.Text = "Test Registers";
            this.tabPageTestRegisters.UseVisualStyleBackColor = true;
            // 
            // tabPageSoundWire
            // 
            this.tabPageSoundWire.Controls.Add(this.splitContainerSoundWire);
            this.tabPageSoundWire.Name = "tabPageSoundWire";
            this.tabPageSoundWire.Text = "SoundWire";
            this.tabPageSoundWire.UseVisualStyleBackColor = true;
            // 
            // tabPageDSMRegisters
            // 
            this.tabPageDSMRegisters.Controls.Add(this.dataGridViewDSMReg);
            this.tabPageDSMRegisters.Name = "tabPageDSMRegisters";
            this.tabPageDSMRegisters.Text = "DSM Registers";
            this.tabPageDSMRegisters.UseVisualStyleBackColor = true;
            // 
            // tabPageEQRegisters
            // 
            this.tabPageEQRegisters.Controls.Add(this.dataGridViewEQReg);
            this.tabPageEQRegisters.Name = "tabPageEQRegisters";
            this.tabPageEQRegisters.Text = "EQ Registers";
            this.tabPageEQRegisters.UseVisualStyleBackColor = true;
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.richTextBoxLog);
            this.tabPageLog.Controls.Add(this.welrevexButtonClearCommLog);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Text = "Log";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // splitContainerSoundWire
            // 
            this.splitContainerSoundWire.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSoundWire.Name = "splitContainerSoundWire";
            this.splitContainerSoundWire.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerSoundWire.Panel1.Controls.Add(this.dataGridViewSWDEV);
            this.splitContainerSoundWire.Panel2.Controls.Add(this.dataGridViewSWINT);
            this.splitContainerSoundWire.Panel2.Controls.Add(this.welrevexButtonSWReadINT);
            this.splitContainerSoundWire.SplitterDistance = 300;
            // 
            // welrevexButtonSWReadINT
            // 
            this.welrevexButtonSWReadINT.Dock = System.Windows.Forms.DockStyle.Top;
            this.welrevexButtonSWReadINT.Name = "welrevexButtonSWReadINT";
            this.welrevexButtonSWReadINT.Size = new System.Drawing.Size(200, 27);
            this.welrevexButtonSWReadINT.Text = "Read SoundWire Master Registers";
            this.welrevexButtonSWReadINT.Click += new System.EventHandler(this.welrevexButtonSWReadINT_Click);
            // 
            // dataGridViewCtrlReg
            // 
            this.initializeRegisterGrid(this.dataGridViewCtrlReg, "dataGridViewCtrlReg", this.dataGridViewCtrlReg_CellClick, this.dataGridViewCtrlReg_CellEndEdit);
            // 
            // dataGridViewTestReg
            // 
            this.initializeRegisterGrid(this.dataGridViewTestReg, "dataGridViewTestReg", this.dataGridViewTestReg_CellClick, this.dataGridViewTestReg_CellEndEdit);
            // 
            // dataGridViewSWDEV
            // 
            this.initializeRegisterGrid(this.dataGridViewSWDEV, "dataGridViewSWDEV", this.dataGridViewSWDEV_CellClick, this.dataGridViewSWDEV_CellEndEdit);
            // 
            // dataGridViewSWINT
            // 
            this.initializeRegisterGrid(this.dataGridViewSWINT, "dataGridViewSWINT", this.dataGridViewSWINT_CellClick, this.dataGridViewSWINT_CellEndEdit);
            // 
            // dataGridViewDSMReg
            // 
            this.initializeRegisterGrid(this.dataGridViewDSMReg, "dataGridViewDSMReg", this.dataGridViewDSMReg_CellClick, this.dataGridViewDSMReg_CellEndEdit);
            // 
            // dataGridViewEQReg
            // 
            this.initializeRegisterGrid(this.dataGridViewEQReg, "dataGridViewEQReg", this.dataGridViewEQReg_CellClick, this.dataGridViewEQReg_CellEndEdit);
            // 
            // richTextBoxLog
            // 
            this.richTextBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxLog.Font = new System.Drawing.Font("Courier New", 9F);
            this.richTextBoxLog.Name = "richTextBoxLog";
            this.richTextBoxLog.ReadOnly = true;
            // 
            // welrevexButtonClearCommLog
            // 
            this.welrevexButtonClearCommLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.welrevexButtonClearCommLog.Name = "welrevexButtonClearCommLog";
            this.welrevexButtonClearCommLog.Size = new System.Drawing.Size(200, 27);
            this.welrevexButtonClearCommLog.Text = "Clear Log";
            this.welrevexButtonClearCommLog.Click += new System.EventHandler(this.welrevexButtonClearCommLog_Click);
            // 
            // EVKitGUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1400, 800);
            this.MinimumSize = new System.Drawing.Size(1300, 600);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.welrevexStatusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EVKitGUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.EVKitGUI_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.welrevexStatusStrip1.ResumeLayout(false);
            this.welrevexStatusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCtrlReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSWDEV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSWINT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDSMReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEQReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSoundWire)).EndInit();
            this.splitContainerSoundWire.ResumeLayout(false);
            this.welrevexTabControlMain.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The register grids share one layout: address, name, bits 7 to 0, then the hex value,
        /// which is the only column that can be edited (RegMapLoad.bfCol).
        /// </summary>
        private void initializeRegisterGrid(System.Windows.Forms.DataGridView grid, string name,
            System.Windows.Forms.DataGridViewCellEventHandler cellClick, System.Windows.Forms.DataGridViewCellEventHandler cellEndEdit)
        {
            string[] headers = { "Address", "Register", "7", "6", "5", "4", "3", "2", "1", "0", "Value" };
            foreach (string header in headers)
            {
                System.Windows.Forms.DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                column.HeaderText = header;
                column.ReadOnly = header != "Value";
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(column);
            }
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.BackgroundColor = System.Drawing.Color.White;
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            grid.Name = name;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            grid.CellClick += cellClick;
            grid.CellEndEdit += cellEndEdit;
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCtrlAndTest;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportIPXACTXMLToRegMapFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportHFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportRevisionHistoryFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readRevIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readDevIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupWriteModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interfaceMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interfaceSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem audioInterfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem audioInterface2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem audioInterface3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem i2CBridgeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interfaceSearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interfaceAdvancedUsersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem audioInterface2AdvancedUsersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem audioInterface3AdvancedUsersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem communicationLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testModeToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsDevToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertBFTableToRegMapFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateBFTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateRegMapTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem icDatasheetToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem evaluationSystemDatasheetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem releaseNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem revisionHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem internalLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jIRAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BoardTrackerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem regmapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eVKitHardwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        internal WelrevexStyle.WelrevexStatusStrip welrevexStatusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private WelrevexStyle.WelrevexButton buttonConnect;
        private System.Windows.Forms.Label labelActiveDevice;
        private WelrevexStyle.WelrevexComboBox comboBoxActiveDeviceAddress;
        private WelrevexStyle.WelrevexButton buttonReadAll;
        private WelrevexStyle.WelrevexButton buttonWriteAll;
        internal System.Windows.Forms.Label labelRevID;
        internal System.Windows.Forms.Label labelDevID;
        private System.Windows.Forms.Label labelDemo;
        private System.Windows.Forms.Label labelGroupAddressEnabled;
        internal System.Windows.Forms.Label labelGroupConfig;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonPDM;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonSoundWire;
        private WelrevexStyle.WelrevexButton buttonSWEN0;
        private WelrevexStyle.WelrevexButton buttonSWEN1;
        private WelrevexStyle.WelrevexButton welrevexButtonReset;
        private System.Windows.Forms.Label labelRegAddr;
        private System.Windows.Forms.TextBox textBoxRegAddr;
        private WelrevexStyle.WelrevexButton welrevexButtonRead;
        private WelrevexStyle.WelrevexButton buttonReadTemp;
        private System.Windows.Forms.TextBox textBoxTemp;
        private System.Windows.Forms.PictureBox pictureBoxDevTestModeState;
        private System.Windows.Forms.Label labelDevTestModeStatus;
        private WelrevexStyle.WelrevexButton welrevexButtonEnterTestMode;
        private WelrevexStyle.WelrevexButton welrevexButtonExitTestMode;
        private WelrevexStyle.WelrevexButton welrevexButtonHideTest;
        private WelrevexStyle.WelrevexTabControl welrevexTabControlMain;
        private System.Windows.Forms.TabPage tabPageCtrlRegisters;
        private System.Windows.Forms.TabPage tabPageTestRegisters;
        private System.Windows.Forms.TabPage tabPageSoundWire;
        private System.Windows.Forms.TabPage tabPageDSMRegisters;
        private System.Windows.Forms.TabPage tabPageEQRegisters;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.SplitContainer splitContainerSoundWire;
        private WelrevexStyle.WelrevexButton welrevexButtonSWReadINT;
        internal System.Windows.Forms.DataGridView dataGridViewCtrlReg;
        internal System.Windows.Forms.DataGridView dataGridViewTestReg;
        internal System.Windows.Forms.DataGridView dataGridViewSWDEV;
        internal System.Windows.Forms.DataGridView dataGridViewSWINT;
        internal System.Windows.Forms.DataGridView dataGridViewDSMReg;
        internal System.Windows.Forms.DataGridView dataGridViewEQReg;
        internal System.Windows.Forms.RichTextBox richTextBoxLog;
        private WelrevexStyle.WelrevexButton welrevexButtonClearCommLog;
    }
}
