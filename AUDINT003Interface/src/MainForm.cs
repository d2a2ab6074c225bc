using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using AUDINT003Comms;
using WelrevexStyle;



namespace AUDINT003Interface
{
    public partial class MainForm : Form
    {
        AI3COM board;
        AutomationServer _automationServer;
        System.Timers.Timer statusStripTimer;
        byte i2cSlaveAddress;
        bool disableCallback;
        bool connected;
        uint writeCount;
        bool hiddenControlsEnabled;
        SigGenData sgData;
        int mclkFreq;
        byte dutGpioOutputs, extGpioOutputs;
        public SupplyLimits supplyLimits;
        NVMSequence[] sequences;
        NVMPacket[] packets;
        MovingAverage idPinFilter;
        AutoIrqService irqServiceObject;
        int irqCounter;

        LogForm _logForm;
        FirmwareUtility _fuForm;

        IContainer components;
        WelrevexStatusStrip ssStatus;
        WelrevexTabControl tcTabs;
        TabPage tpI2C;
        TabPage tpBoardCtrl;
        MenuStrip msMenus;
        ToolStripMenuItem fileToolStripMenuItem;
        ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        ToolStripMenuItem interfacesToolStripMenuItem;
        RichTextBox txtOutput;
        WelrevexGroupBox grpI2CData;
        ComboBox cmbI2CDataOut;
        WelrevexButton btnI2CExecute;
        WelrevexNumericUpDown numI2CReadCount;
        Label label4;
        TextBox txtI2CDataIn;
        Label label2;
        Label label3;
        WelrevexGroupBox grpI2CDeviceAddress;
        ComboBox cmbI2CSlaveAddress;
        WelrevexButton btnI2CDeviceSearch;
        Label lblI2CAddressBinary;
        Label label1;
        WelrevexGroupBox grpI2CDestination;
        WelrevexRadioButton rbI2CTargetI2C2;
        WelrevexRadioButton rbI2CTargetI2C1;
        WelrevexGroupBox grpBoardConfiglSupplies;
        WelrevexCheckBox chkBoardConfigEnSupplyHPVDD;
        WelrevexCheckBox chkBoardConfigEnSupplyDVDDIO;
        WelrevexCheckBox chkBoardConfigEnSupplyDVDD;
        WelrevexCheckBox chkBoardConfigEnSupplyAVDD;
        Label label36;
        Label label35;
        Label label10;
        Label label9;
        Label label8;
        Label label7;
        WelrevexCheckBox chkBoardConfigEnSupply5V;
        WelrevexCheckBox chkBoardConfigEnSupply3V3;
        ToolStripMenuItem logToolStripMenuItem;
        WelrevexGroupBox grpIDPin;
        Label label5;
        TextBox txtIDReadingDec;
        TextBox txtIDReadingHex;
        WelrevexNumericUpDown numIDPinAutoReadInterval;
        WelrevexCheckBox chkIDPinAutoRead;
        WelrevexButton btnReadIDPin;
        Label label6;
        System.Windows.Forms.Timer timer1;
        WelrevexNumericUpDown numIDPinReferenceVoltage;
        TextBox txtIDReadingVolts;
        WelrevexNumericUpDown numIDPinReferenceOffset;
        TextBox txtIDReadingOhms;
        WelrevexNumericUpDown numIDPinPullupResistance;
        WelrevexButton btnIDPinStatClear;
        Label label13;
        Label label12;
        Label label11;
        TextBox txtIDPinValueMax;
        TextBox txtIDPinValueMin;
        TextBox txtIDPinValueAverage;
        ToolStripMenuItem helpToolStripMenuItem;
        ToolStripMenuItem aboutToolStripMenuItem;
        TabPage tpSequences;
        WelrevexGroupBox grpSequencesFileOperations;
        WelrevexButton btnSequencesImportFile;
        WelrevexButton btnSequencesExportFile;
        WelrevexGroupBox grpSequencesExecution;
        WelrevexGroupBox grpSequencesMemoryOperations;
        WelrevexButton btnSequencesWriteNVM;
        WelrevexButton btnSequencesReadNVM;
        WelrevexHProgressBar prgSequences;
        WelrevexCheckBox chkBoardConfigSupplyAuto;
        WelrevexGroupBox grpBoardControlDAI;
        TabPage tpAuxControls;
        WelrevexComboBox cmbDaiConfig;
        WelrevexButton btnBoardControlSaveDefaults;
        DataGridView dgvDaiChannelMap;
        WelrevexButton btnBoardCtrlUpdate;
        TextBox txtBoardConfigSupplyIOVDD;
        TextBox txtBoardConfigSupplyI2CVDD;
        TextBox txtBoardConfigSupplyHPVDD;
        TextBox txtBoardConfigSupplyDVDDIO;
        TextBox txtBoardConfigSupplyDVDD;
        TextBox txtBoardConfigSupplyAVDD;
        WelrevexGroupBox grpBoardControlControls;
        Label label14;
        TabPage tpAudioControl;
        WelrevexGroupBox grpBoardConfigGPIO;
        WelrevexGroupBox grpAudioControlSigGen;
        WelrevexComboBox cmbDaiControlPlaybackSource;
        Label label15;
        WelrevexGroupBox grpAudioClocking;
        Label label17;
        TextBox txtAudioControlMCLKFrequency;
        WelrevexRadioButton rbAudioControlMCLKOSC;
        WelrevexRadioButton rbAudioControlMCLKUSB;
        WelrevexGroupBox grpAudioControlChannelMap;
        DataGridViewTextBoxColumn colSlot;
        DataGridViewComboBoxColumn colPlaybackMap;
        DataGridViewComboBoxColumn colRecordMap;
        Label label24;
        Label label23;
        Label label22;
        WelrevexGroupBox grpAudioClockingRefSource;
        TextBox txtAudioControlBclkFrequency;
        Label label18;
        Label label16;
        TextBox txtAudioControlSampleRate;
        DataGridView dgvGpio;
        DataGridViewTextBoxColumn colGpioTxtName;
        DataGridViewCheckBoxColumn colGpioChkInput;
        DataGridViewCheckBoxColumn colGpioChkOutput;
        DataGridViewCheckBoxColumn colGpioChkLow;
        DataGridViewCheckBoxColumn colGpioChkHigh;
        DataGridViewTextBoxColumn colGpioTxtState;
        WelrevexGroupBox grpAudioControlDAIEnables;
        WelrevexCheckBox chkAudioControlsBCLKInvert;
        WelrevexCheckBox chkAudioControlsDOUTEnable;
        WelrevexCheckBox chkAudioControlsBCLKEnable;
        WelrevexCheckBox chkAudioControlsMCLKEnable;
        Label label19;
        WelrevexComboBox cmbBoardConfigUsbMode;
        WelrevexButton btnBoardConfigRestoreFactoryDefaults;
        Label label20;
        TabPage tpDSP;
        WelrevexTabControl tcDspTabs;
        TabPage tpDspBiquadCoefficients;
        TabPage tpDspBiquadResponse;
        DataGridView dgvDSPBiquadCoefficients;
        WelrevexButton btnDSPBiquadCoefficientsUpdate;
        DataGridViewTextBoxColumn colBQ;
        DataGridViewTextBoxColumn colB0;
        DataGridViewTextBoxColumn colB1;
        DataGridViewTextBoxColumn colB2;
        DataGridViewTextBoxColumn colA1;
        DataGridViewTextBoxColumn colA2;
        DataGridViewComboBoxColumn colType;
        DataGridViewTextBoxColumn colF0;
        DataGridViewTextBoxColumn colQ;
        DataGridViewTextBoxColumn colGain;



        public MainForm()
        {
            board = new AI3COM();
            // Without given limits, a default SupplyLimits instance is used.
            supplyLimits = new SupplyLimits();
            InitializeApplication();
        }

        public MainForm(AI3COM _brd)
        {
            board = _brd;
            supplyLimits = new SupplyLimits();
            InitializeApplication();
        }

        public MainForm(AI3COM _brd, SupplyLimits _lmts)
        {
            board = _brd;
            supplyLimits = _lmts;
            InitializeApplication();
        }

        /// <summary>
        /// Detaches the same handlers as MainForm_FormClosing, and turns off asynchronous reports
        /// and the automation server.
        /// </summary>
        ~MainForm() 
        {
            if (_automationServer == null) return;

            // Detach callbacks
            board.cbConnect -= ConnectionEventHandler;
            board._log.cbAppendLog -= LogEventHandler;
            board._log.LogEnable = false;
            board.cbClockChange -= ClockChangeEventHandler;
            board.cbBoardChange -= BoardChangeEventHandler;
            board.cbSupplyChange -= SupplyChangeEventHandler;
            board.cbIRQService -= IRQServiceEventHandler;

            // Disable asynchronous reporting from the interface board
            board.EnableAsyncReports(false); 

            _automationServer.Dispose();
        }

        /// <summary>
        /// Initializes the application, sets up stuff 
        /// </summary>
        private void InitializeApplication()
        {
            // Suppresses control event handlers while the form is built and filled. It must stay
            // true until the end of this method, where it is cleared, so that filling the controls
            // does not send commands to the board.
            disableCallback = true;
            InitializeComponent();
                        
            // Set up callback for closing the form
            FormClosing += MainForm_FormClosing;
                       
            grpI2CDestination.Hide();
            EnableControls(false);
            EnableMclkControls(false);
            

            // Set up stuff for the statusstrip timer
            statusStripTimer = new System.Timers.Timer(5000);
            // One-shot timer: the alert in status slot 0 is cleared once, 5000 ms after the last
            // restart, and not repeatedly.
            statusStripTimer.AutoReset = false;
            statusStripTimer.Elapsed += statusStripTimer_Elapsed;

            // Set up stuff for IRQ Service
            irqServiceObject = new AutoIrqService();

            // Fill in the stuff in the ComboBoxes
                      
            cmbDaiConfig.Items.Clear();
            // The item order is the index used for the DAI configuration, so insert new formats at
            // the end only.
            cmbDaiConfig.Items.Add("2 Channel 32-bit LJ");
            cmbDaiConfig.Items.Add("2 Channel 32-bit I2S");
            cmbDaiConfig.Items.Add("2 Channel 16-bit LJ");
            cmbDaiConfig.Items.Add("2 Channel 16-bit I2S");
            cmbDaiConfig.Items.Add("8 Channel 32-bit TDM0");
            cmbDaiConfig.Items.Add("8 Channel 32-bit TDM1");
            cmbDaiConfig.Items.Add("8 Channel 16-bit TDM0");
            cmbDaiConfig.Items.Add("8 Channel 16-bit TDM1");



            // Set up stuff for the Board Control tab

            dgvDaiChannelMap.Rows.Clear();
            dgvDaiChannelMap.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // One row per slot, CH0 to CH7, to match the 8-channel TDM formats. Two-channel
            // formats use the same grid.
            for (int i = 0; i < 8; i++)
            {
                int r = dgvDaiChannelMap.Rows.Add();
                dgvDaiChannelMap.Rows[r].Cells[0].Value = "CH" + i.ToString();
            }
            
            dgvDaiChannelMap.Enabled = false;


            // Set up stuff for Audio Controls tab
            dgvGpio.Rows.Clear();
            dgvGpio.Rows.Add(13);
            dgvGpio.Rows[0].Cells[0].Value = "RST";
            // Grid rows are fixed: row 0 is RST, rows 1 to 4 are GPIO1 to GPIO4, and rows 5 to 12
            // are E0 to E7. Every row starts as an input with an unknown state.
            for (int i = 0; i < 13; i++)
            {
                dgvGpio.Rows[i].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                
                if (i >= 1 && i <= 4) dgvGpio.Rows[i].Cells[0].Value = "GPIO" + i.ToString();
                else if (i >= 5) dgvGpio.Rows[i].Cells[0].Value = "E" + (i - 5).ToString();
                
                dgvGpio.Rows[i].Cells[1].Value = true;
                dgvGpio.Rows[i].Cells[2].Value = false;
                dgvGpio.Rows[i].Cells[3].Value = false;
                dgvGpio.Rows[i].Cells[4].Value = false;
                dgvGpio.Rows[i].Cells[5].Value = "-";
                dgvGpio.Rows[i].Cells[5].Style.BackColor = Color.Cyan;
                dgvGpio.Rows[i].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // Clear the text boxes
            txtOutput.Text = "Application started at " + DateTime.Now.ToString();
            SetStatusStripText("", 0);
            SetStatusStripText("", 1);
            SetStatusStripText("Interface Board Disconnected", 2);

            // Create the Sigen Data object
            sgData = new SigGenData(board, grpAudioControlSigGen);

            // Set up callback functions
            board.cbConnect += ConnectionEventHandler;
            board._log.cbAppendLog += LogEventHandler;
            board._log.LogEnable = true;

            board.cbClockChange += ClockChangeEventHandler;
            board.cbBoardChange += BoardChangeEventHandler;
            board.cbSupplyChange += SupplyChangeEventHandler;
            board.cbIRQService += IRQServiceEventHandler;
            board.cbDebugMessage += DebugMessageEventHandler;

            // If there's a board connected, connect to it
            if (board.deviceList.Count > 0)
            {
                // Opens the first listed device unless the board object arrived already connected,
                // as it can through the constructors that take an existing AI3COM.
                if (!board.connected) board.ConnectToDevice(0);

                connected = true;
                InterfaceBoardConnected(true);
                PopulateInterfaceBoardList();
            }


            // Configure tabs
            ConfigureSequencesTab();
            SetupDSPTab();

            // Hide some of the controls
            tcTabs.TabPages.Remove(tcTabs.TabPages["tpAuxControls"]);
            tcTabs.TabPages.Remove(tcTabs.TabPages["tpDSP"]);
            
            // Set up stuff for ID Pin
            idPinFilter = new MovingAverage(256);

            // Set up the automation server
            _automationServer = new AutomationServer(board, sgData);
            _automationServer.MessageCallback += appendOutputText;

            disableCallback = false;
        }



        /// <summary>
        /// Form closing event handler
        /// </summary>
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detach callbacks
            board.cbConnect -= ConnectionEventHandler;
            board._log.cbAppendLog -= LogEventHandler;
            board._log.LogEnable = false;
            board.cbClockChange -= ClockChangeEventHandler;
            board.cbBoardChange -= BoardChangeEventHandler;
            board.cbSupplyChange -= SupplyChangeEventHandler;
            board.cbIRQService -= IRQServiceEventHandler;

            // Disable asynchronous reporting from the interface board
            board.EnableAsyncReports(false);         

            _automationServer.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Event handler for board connection
        /// </summary>
        private void ConnectionEventHandler(DeviceInfo device, bool connectStatus)
        {
            if (connectStatus)
            {
                // Repeated connect events are ignored once connected, so the board is not
                // reconnected and the UI is not set up twice.
                if (!connected)
                {
                    connected = true;
                    // A connect event always opens the first device in the list.
                    board.ConnectToDevice(0);                            
                    InterfaceBoardConnected(true);
                }
            }
            else
            {
                // A disconnect event only drops the connection when the board no longer reports a
                // connected device. The removal of some other listed device leaves the current
                // session up.
                if (connected && board.connectedDevice == null)
                {
                    connected = false;
                    InterfaceBoardConnected(false);
                }                  
            }

            PopulateInterfaceBoardList();
        }

        /// <summary>
        /// Event handler for clock change
        /// </summary>
        void ClockChangeEventHandler(object sender, ClockingChangeEventArgs e)
        {
            SetMclkControls(e.PllFrequency, e.ReferenceSource);
            mclkFreq = e.PllFrequency;          
            // The signal generator's sampling rate is the PLL frequency divided by 512. For
            // example, 24576000 / 512 = 48000 Hz. The floating-point divisor keeps any remainder.
            sgData.SetSamplingFrequency(e.PllFrequency / 512.0);
        }

        /// <summary>
        /// Event handler for board change
        /// </summary>
        void BoardChangeEventHandler(object sender, BoardChangeEventArgs e)
        {
            appendOutputText("Board change detected; board ID = 0x" + e.ConnectedBoard.ToString("X2") + "; ID Pin resistance = " + e.GetIDPinResistance().ToString("F0") + "Ω");
        }

        /// <summary>
        /// Event handler for supply change
        /// </summary>
        void SupplyChangeEventHandler(object sender, SupplyChangeEventArgs e)
        {
            SetSupplyControls(e.Supplies);
        }

        /// <summary>
        /// Event handler for IRQ Service Message
        /// </summary>
        void IRQServiceEventHandler(object sender, byte[] usbData)
        {
            // Counts IRQ service messages. No other action is taken on them here.
            irqCounter++;       // Don't have anywhere to do anything with this right now.
        }

        /// <summary>
        /// Event handler for FW Debug messages
        /// </summary>
        void DebugMessageEventHandler(object sender, string str)
        {
            appendOutputText("FW Debug Msg: " + str);
        }

        /// <summary>
        /// Timer event for status strip annunciator
        /// </summary>
        void statusStripTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            SetStatusStripText(string.Empty, 0);
        }
       
        /// <summary>
        /// UI actions for interface board connections
        /// </summary>
        /// <param name="connectStatus"></param>
        private void InterfaceBoardConnected(bool connectStatus)
        {
            // Called on connection or disconnection.
            if (connectStatus)
            {
                // A connected device without a device string is treated as a failed connection.
                // Controls stay disabled and no further setup runs.
                if (board.connectedDevice == null || board.connectedDevice.DeviceString == null)
                {
                    appendOutputText("Error connecting to board");
                    return;
                }

                DeviceInfo di = board.connectedDevice;

                // Enable controls
                EnableControls(true);

                // Update status strip
                string SerialNumber = "Serial " + di.SerialString;
                // FWVersion keeps the major number in the high byte and the minor number in the
                // low byte, both shown in hex. For example, 0x0118 is shown as "1.18".
                string FirmwareVersion = "Version " + (di.FWVersion >> 8).ToString("X") + "." + (di.FWVersion & 0xFF).ToString("X2");
                SetStatusStripText("Connected: " + di.DeviceString.Trim(), 2);
                SetStatusStripText(SerialNumber + ", " + FirmwareVersion, 1);

                // Set the status of the supply enable checkboxes to the readback voltages
                SetSupplyControls(di.SupplyVoltages);

                // Lets an open firmware utility window follow the connection state.
                if (_fuForm != null && !_fuForm.IsDisposed) _fuForm.HostConnectionStatusChange(true);


                // Setup the GPIO data grid
                UpdateGpioDatagrid();


                // Enable asynchronous reports
                board.EnableAsyncReports(true);


                // Get the DAI info
                AI3COM.DAI_MODE dm = 0;
                AI3COM.DAI_PB_SOURCE dps = 0;
                byte daiCfg = 0;
                bool bclkInvert = false;
                if (board.GetDAIInfo(ref dm, ref daiCfg, ref dps, ref bclkInvert))
                    SetDaiControls(dm, daiCfg, dps, bclkInvert);


                // Set BCLK invert and defaults controls based on FW version
                EnableBclkInvert((di.FWVersion >= 0x0115));            
                EnableDefaultsControls((di.FWVersion >= 0x0118));


                // Get the MCLK frequency and ref source
                byte mclkRef = 0;
                // When the MCLK query fails, the clocking controls are disabled rather than shown
                // with stale values.
                if (board.GetMclkFrequency(ref mclkFreq, ref mclkRef))            
                    SetMclkControls(mclkFreq, mclkRef);        
                else
                    EnableMclkControls(false);


                // Get the DAI Channel maps
                DAIChannelMap dapb = new DAIChannelMap(), darec = new DAIChannelMap();
                // The channel-map grid is enabled only after the maps have been read. It starts
                // disabled and is disabled again on disconnect.
                if(board.GetDAIChannelMaps(ref dapb, ref darec))
                {
                    SetDaiChannelMapGrid(dapb, darec);
                    EnableDGVChannelMap(true);
                }
               
                // Get Sigen data
                if (sgData.UpdateFromBoard())
                {             
                    sgData.EnableSgenControls(true);
                }


                // Get USB mode
                SetUsbModeComboBox((int)di.UsbMode);

                
                // Set up IRQ service object for UI updates that are tied to
                // the MAX98091 event flags - specifically for now, PLL Lock
                board.ConfigureIrqService(irqServiceObject, true, false, false);

                appendOutputText("Device " + di.DeviceString + ", Serial " + di.SerialString + " connected");
            }
            else
            {
                appendOutputText("Board disconnected");
                SetStatusStripText("Disconnected", 2);
                SetStatusStripText("", 1);
                connected = false;
                EnableControls(false);
                if (_fuForm != null && !_fuForm.IsDisposed) _fuForm.HostConnectionStatusChange(false);
            }
        }

        /// <summary>
        /// Enables or disables controls in a thread safe way
        /// </summary>
        /// <param name="enable"></param>
        private void EnableControls(bool enable)
        {                   
            // Board callbacks can arrive on a non-UI thread, so the call is re-run through Invoke
            // on the UI thread and this pass returns.
            if (btnI2CDeviceSearch.InvokeRequired) // We're not in the UI thread, so we need to call Invoke                
            {
                BooleanDelegate d = new BooleanDelegate(EnableControls);
                this.Invoke(d, new object[] { enable });
                // return here because Invoke will make the change
                return;
            }

            // If this thread is the UI thread, run it.            
            btnI2CDeviceSearch.Enabled = enable;
            btnI2CExecute.Enabled = enable;                          
            cmbI2CSlaveAddress.Enabled = enable;                    
            grpBoardConfiglSupplies.Enabled = enable;
            grpBoardControlDAI.Enabled = enable;
            btnBoardControlSaveDefaults.Enabled = enable;
            btnBoardCtrlUpdate.Enabled = enable;

            // Disabling covers every group, but enabling covers only the basic controls. The
            // channel map, signal generator, clocking, DAI enables and defaults groups are
            // re-enabled by their own setup calls after the board has been read.
            if (!enable)
            {
                dgvDaiChannelMap.Enabled = false;
                grpAudioControlSigGen.Enabled = false;
                grpAudioClocking.Enabled = false;
                grpAudioControlDAIEnables.Enabled = false;
                EnableDefaultsControls(false);
            }
        }

        /// <summary>
        /// Event handler for AI3COM Log callback Action function
        /// </summary>
        /// <param name="str"></param>
        private void LogEventHandler(string str)
        {
            if (_logForm != null)
            {
                _logForm.AppendLog(str);
            }
        }

        /// <summary>
        /// Thread safe appending of rich text box
        /// </summary>
        /// <param name="str"></param>
        void appendOutputText(string str)
        {
            // Called from board callbacks and from the automation server, so the call may need to
            // be marshalled to the UI thread.
            if (txtOutput.InvokeRequired) // We're not in the UI thread, so we need to marshal the call
            { 
                StringDelegate d = new StringDelegate(appendOutputText);
                this.Invoke(d, new object[] { str });
                return;
            }

            // If this thread is the UI thread, run it.
            txtOutput.AppendText(Environment.NewLine + str);
            txtOutput.ScrollToCaret();
        }

        /// <summary>
        /// Populate the Interface Boards menu with available boards
        /// </summary>
        private void PopulateInterfaceBoardList()
        {
            ClearInterfaceBoardList();

            for (int i = 0; i < board.deviceList.Count; i++)
            {
                ToolStripMenuItem tsi = new ToolStripMenuItem();
                // The name encodes the deviceList index and is parsed back in
                // menuInterfaceBoardList_Click, so keep the "Board" prefix.
                tsi.Name = "Board" + i.ToString();
                tsi.Text = board.deviceList[i].DeviceString + ", S/N:" + board.deviceList[i].SerialString;
                // An item is checked only for the device whose path matches the connected device.
                tsi.Checked = (board.connectedDevice != null && board.deviceList[i].DevicePath == board.connectedDevice.DevicePath);
                tsi.Click += menuInterfaceBoardList_Click;
                AddInterfaceBoardToList(tsi);
            }
        }

        /// <summary>
        /// Event handler for select an interface board from the Interfaces menu
        /// </summary>
        void menuInterfaceBoardList_Click(object sender, EventArgs e)
        {          
            ToolStripMenuItem tsi = (ToolStripMenuItem)sender;
            // Recovers the device index from the menu item name set in PopulateInterfaceBoardList,
            // which is "Board" followed by the index. The 5 is the length of that prefix, so
            // "Board3" gives 3. Both places must change together.
            int selected = int.Parse(tsi.Name.Substring(5));
            
            // On failure the menu check marks are left unchanged and the form is marked
            // disconnected.
            if (board.ConnectToDevice(selected))
            {
                InterfaceBoardConnected(true);
                connected = true;
                foreach (ToolStripMenuItem item in interfacesToolStripMenuItem.DropDownItems)
                {
                    item.Checked = false;
                }
                tsi.Checked = true;
            }else{
                appendOutputText("Error connecting to board");
                connected = false;
            }
        }

        /// <summary>
        /// Clears the Interfaces list on the menu
        /// </summary>
        void ClearInterfaceBoardList()
        {
            if (msMenus.InvokeRequired) // We're not in the UI thread, so we need to call Invoke
            {
                VoidDelegate d = new VoidDelegate(ClearInterfaceBoardList);
                this.Invoke(d);
                // return here because Invoke will make the change
                return;
            }

            // If this thread is the UI thread, run it.
            interfacesToolStripMenuItem.DropDownItems.Clear();
        }

        /// <summary>
        /// Adds an interface board to the Interfaces menu item
        /// </summary>
        /// <param name="item"></param>
        void AddInterfaceBoardToList(ToolStripMenuItem item)
        {
            if (msMenus.InvokeRequired) // We're not in the UI thread, so we need to call Invoke
            {
                TSItemDelegate d = new TSItemDelegate(AddInterfaceBoardToList);
                this.Invoke(d, new object[] { item });
                // return here because Invoke will make the change
                return;
            }

            // If this thread is the UI thread, run it.
            interfacesToolStripMenuItem.DropDownItems.Add(item);            
        }

        /// <summary>
        /// String to show on status strip alert with 5 second timer
        /// </summary>
        /// <param name="str"></param>
        private void DisplayStatusStripAlert(string str)
        {
            SetStatusStripText(str, 0);
            // Stopping before starting restarts the full 5 second countdown, so a new alert is not
            // cleared early by the previous one's timer.
            statusStripTimer.Stop();
            statusStripTimer.Start(); // Statusstrip timer restarts upon each textchange if enabled            
        }

        /// <summary>
        /// Set the status strip text on a particular index
        /// </summary>
        /// <param name="str"></param>
        /// <param name="indx"></param>
        private void SetStatusStripText(string str, int indx)
        {
            if (ssStatus.InvokeRequired) // We're not in the UI thread, so we need to call Invoke
            {
                StringAndIntDelegate d = new StringAndIntDelegate(SetStatusStripText);
                this.Invoke(d, new object[] { str, indx });
                // return here because Invoke will make the change
                return;
            }

            // If this thread is the UI thread, run it.
            if (indx < 0 || indx > 2) return;
            ssStatus.Items[indx].Text = str;
        }
        
        /// <summary>
        /// Action driven by hotkeys
        /// </summary>        
        private void mainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                rbI2CTargetI2C1.Checked = true;
            }
            else if (e.KeyCode == Keys.F2)
            {
                e.Handled = true;
                rbI2CTargetI2C2.Checked = true;
            }
            else if (e.KeyCode == Keys.X && (e.Modifiers & Keys.Control) == Keys.Control) // Ctrl-X
            {
                e.Handled = true;
                btnI2CExecute.PerformClick();
                cmbI2CDataOut.SelectAll();
            }
            else if (e.KeyCode == Keys.D && (e.Modifiers & Keys.Control) == Keys.Control) // Ctrl-D
            {
                e.Handled = true;
                btnI2CDeviceSearch.PerformClick();
            }
            else if (e.KeyCode == Keys.X) // X
            {
                e.Handled = true;
                cmbI2CDataOut.Focus();
                cmbI2CDataOut.SelectAll();
            }
            else if (e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Add) // + or Num+
            {
                e.Handled = true;
                if (numI2CReadCount.Value < numI2CReadCount.Maximum) numI2CReadCount.Value++;
            }
            else if (e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract) // - or Num-
            {
                e.Handled = true;
                // Keeps the read count from going below zero.
                if (numI2CReadCount.Value > 0) numI2CReadCount.Value--;
            }
            else if (e.KeyCode == Keys.A && (e.Modifiers & Keys.Control) == Keys.Control) // Ctrl-A
            {
                e.Handled = true;
                cmbI2CSlaveAddress.Focus();
                cmbI2CSlaveAddress.DroppedDown = true;                                
            }
            else if (e.KeyCode == Keys.U && (e.Modifiers & Keys.Control) == Keys.Control) // Ctrl-U
            {
                e.Handled = true;               
                EnableHiddenControls();
            }
        }

        /// <summary>
        /// Makes the hidden controls visible
        /// </summary>
        private void EnableHiddenControls()
        {
            // Ctrl-U toggles: the first press shows the I2C destination group and the aux tab, the
            // next press hides them again.
            if (!hiddenControlsEnabled)
            {
                hiddenControlsEnabled = true;
                grpI2CDestination.Show();                    
                tcTabs.TabPages.Add(tpAuxControls);           
            }
            else
            {
                hiddenControlsEnabled = false;                                               
                grpI2CDestination.Hide();
                tcTabs.TabPages.Remove(tcTabs.TabPages["tpAuxControls"]);                               
            }
        }

        /// <summary>
        /// Log menu item
        /// </summary>
        private void logToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The log form is created on first use. After it is closed, the field is null again
            // and the next open makes a new one.
            if (_logForm == null)
            {
                // This is the first time the log has been opened this session.
                _logForm = new LogForm();
                _logForm.FormClosing += _logForm_FormClosing;
                _logForm.Show();
            }
            else
            {
                _logForm.Show();
            }
        }

        /// <summary>
        /// Event handler for when the log window is being closed
        /// </summary>
        private void _logForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The LogForm is being closed, so we're going to actually call it's dispose.  
            // So Set it's global to null.
            _logForm.Dispose();
            _logForm = null;
        }       

        /// <summary>
        /// About menu item
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ClickOnce has no types under Mono: its TypeLoadException falls back to the file version.
            try { aboutDeployedVersion(); }
            catch (TypeLoadException) { aboutFileVersion(); }
        }

        private void aboutDeployedVersion()
        {
            // Network-deployed installs report the deployment version. Other installs report the
            // entry assembly's file version.
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                System.Deployment.Application.ApplicationDeployment ad = System.Deployment.Application.ApplicationDeployment.CurrentDeployment;
                MessageBox.Show("AUDINT3 Interface Application Version " + ad.CurrentVersion.ToString() + Environment.NewLine + "(c) 2020 Contoso Audio Corp.");
            }
            else
            {
                aboutFileVersion();
            }
        }

        private void aboutFileVersion()
        {
            System.Diagnostics.FileVersionInfo appInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
            MessageBox.Show("AUDINT3 Interface Application Version " + appInfo.FileVersion + Environment.NewLine + "(c) 2020 Contoso Audio Corp.");
        }

        /// <summary>
        /// Firmware Update menu item
        /// </summary>
        private void firmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // IsDisposed is checked as well as null, so a window that was disposed without going
            // through the closing handler is still replaced.
            if (_fuForm == null || _fuForm.IsDisposed)
            {
                _fuForm = new FirmwareUtility(board);
                _fuForm.FormClosing += _fuForm_FormClosing;
                _fuForm.Show();
            }
            else
            {
                _fuForm.Show();
            }
        }

        /// <summary>
        /// Event handler for when the firmware update window is being closed
        /// </summary>
        private void _fuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The FUForm is being closed, so we're going to actually call it's dispose.  
            // So Set it's global to null.
            _fuForm.Dispose();
            _fuForm = null;
        } 
    }
}
