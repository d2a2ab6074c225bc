/*
 * Main window of a desktop tool that drives a board through an ai2Comm object and reports each
 * action in a timestamped rich-text log. The constructor builds the controls, subscribes
 * cbBoardConnected to the board's cbConnect event and writes the first log line. On connection,
 * cbBoardConnected reads BoardInfo, logs it, fills the supply, signal-generator and baud boxes,
 * then UpdateControls reads a block of FPGA registers and the FPGA version to set the remaining
 * controls. The I2C handlers share state: the address combo's handlers set i2cSlaveAddress and
 * btnI2CExecute_Click sends to it, while the connected flag, set only by the connection callback,
 * gates the search and transfer handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Deployment.Application;
using System.Windows.Forms;
using WelrevexStyle;
using ai2Comm;

namespace AUDINT002GUI
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Shared with the firmware update window, which gets this same object, so both talk to one
        /// board.
        /// </summary>
        private ai2Comm.ai2Comm board;
        /// <summary>
        /// Written only by cbBoardConnected; the I2C search and execute handlers return early while
        /// it is false.
        /// </summary>
        private bool connected;
        /// <summary>
        /// Filled in place by board.GetBoardInfo on each connection and then read to build the log
        /// entry and set the supply, signal-generator and baud controls.
        /// </summary>
        private BoardInfo boardInfo;
        /// <summary>
        /// Set by both formatting routines to the number of byte pairs in the text they just
        /// formatted, e.g. "0A BC" gives 2.
        /// </summary>
        private uint writeCount;
        /// <summary>
        /// Stays 0 until an address is selected or entered in cmbI2CSlaveAddress; a transfer
        /// started before then goes to address 0x00.
        /// </summary>
        private byte i2cSlaveAddress;
        /// <summary>
        /// True only while the constructor assigns SelectedIndex on the two PDM output combos, so
        /// code reading it can tell those programmatic changes from user choices.
        /// </summary>
        private bool disableCallback;
        private WelrevexCheckBox[] cbGpioOes;
        private WelrevexCheckBox[] cbGpioOutputs;
        private WelrevexCheckBox[] cbGpioInputs;
        /// <summary>
        /// Holds the single open firmware update window, or null when none is open; FUClosed resets
        /// it.
        /// </summary>
        private FirmwareUpdate FUForm;
        private SplashScreen.SplashScreenForm splashScreen;

        /// <summary>
        /// Used by appendOutputText and setVersionString to re-enter themselves on the UI thread
        /// through Invoke.
        /// </summary>
        private delegate void SetTextCallback(string text);
        private delegate void SetByteCallback(byte value);
        private delegate void SetTwoByteCallback(byte value0, byte value1);
        private delegate void SetFiveByteCallback(byte value0, byte value1, byte value2, byte value3, byte value4);
        private delegate void SetSigGenCallback(bool enabled, int freq, double phase, double ampL, double ampR);

        /// <summary>
        /// Control fields are dereferenced from the constructor onward, so InitializeComponent must
        /// have run before any other code uses them.
        /// </summary>
        private WelrevexTabControl tcTabs;
        private TabPage tpI2C;
        private TabPage tpFPGAControl;
        private MenuStrip msMenus;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private RichTextBox txtOutput;
        private WelrevexStatusStrip ssStatus;
        private WelrevexGroupBox grpI2CDeviceAddress;
        private WelrevexButton btnI2CDeviceSearch;
        private Label lblI2CAddressBinary;
        private Label label1;
        private WelrevexGroupBox grpI2CData;
        private Label label3;
        private WelrevexButton btnI2CExecute;
        private WelrevexNumericUpDown numI2CReadCount;
        private Label label4;
        private TextBox txtI2CDataIn;
        private Label label2;
        private ComboBox cmbI2CDataOut;
        private ComboBox cmbI2CSlaveAddress;
        private WelrevexGroupBox grpI2CDestination;
        private WelrevexRadioButton rbI2CTargetFpga;
        private WelrevexRadioButton rbI2CTargetI2C2;
        private WelrevexRadioButton rbI2CTargetI2C1;
        private TabPage tpFPGAConfig;
        private WelrevexGroupBox grpFPGAConfigVersion;
        private Label label6;
        private Label label5;
        private TextBox txtFPGAVersion;
        private TextBox txtFPGADeviceId;
        private WelrevexButton btnFPGAGetVersion;
        private WelrevexGroupBox grpFPGAPdmGen;
        private WelrevexGroupBox grpFpgaPdmEnable;
        private WelrevexRadioButton rbFpgaPdmEnable;
        private WelrevexRadioButton rbFpgaPdmDisable;
        private WelrevexGroupBox grpFpgaPdmClockRate;
        private WelrevexRadioButton rbFpgaPdmClock6M;
        private WelrevexRadioButton rbFpgaPdmClock3M;
        private WelrevexGroupBox grpFpgaPdmChannel;
        private WelrevexRadioButton rbFpgaPdmChannel1;
        private WelrevexRadioButton rbFpgaPdmChannel0;
        private WelrevexGroupBox welrevexGroupBox1;
        private WelrevexRadioButton rbFpgaPdmEdgeRising;
        private WelrevexRadioButton rbFpgaPdmEdgeFalling;
        private WelrevexGroupBox grpFpgaPdmOutput;
        private WelrevexRadioButton rbFpgaPdmOutputStandard;
        private WelrevexRadioButton rbFpgaPdmOutputApollo;
        private WelrevexGroupBox grpFpgaPdmMode;
        private WelrevexRadioButton rbFpgaPdmMode1p5bit;
        private WelrevexRadioButton rbFpgaPdmMode1bit;
        private WelrevexGroupBox grpFpgaPdmSampleRate;
        private WelrevexRadioButton rbFpgaPdmSR6M;
        private WelrevexRadioButton rbFpgaPdmSR3M;
        private WelrevexRadioButton rbFpgaPdmSR1p5M;
        private WelrevexButton btnFpgaPdmGetSettings;
        private TabPage tpBoardConfig;
        private WelrevexGroupBox grpBoardConfigSupplies;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private WelrevexNumericUpDown numBoardConfigSupplyHpvdd;
        private WelrevexNumericUpDown numBoardConfigSupplyDvddio;
        private WelrevexNumericUpDown numBoardConfigSupplyDvdd;
        private WelrevexNumericUpDown numBoardConfigSupplyAvdd;
        private WelrevexGroupBox grpBoardConfigSigGen;
        private WelrevexCheckBox chkBoardConfigSigGenEnabled;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private WelrevexNumericUpDown numBoardConfigSigGenPhase;
        private WelrevexNumericUpDown numBoardConfigSigGenFrequency;
        private WelrevexNumericUpDown numBoardConfigSigGenAmp1;
        private WelrevexNumericUpDown numBoardConfigSigGenAmp0;
        private WelrevexGroupBox grpBoardConfigGpios;
        private Label label15;
        private Label label16;
        private Label label17;
        private WelrevexButton btnBoardConfigGpioRead;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem fileOperationsToolStripMenuItem;
        private WelrevexGroupBox grpI2C;
        private Label label18;
        private TextBox txtI2CBaudRate;
        private WelrevexGroupBox grpBoardConfigPll;
        private TextBox txtBoardConfigPllRefFrequency;
        private Label label21;
        private Label label20;
        private Label label19;
        private WelrevexComboBox cmbBoardConfigPllRefClockSource;
        private TextBox txtBoardConfigPllOutFrequency;
        private Label label23;
        private Label label22;
        private ToolStripMenuItem setDefaultsToolStripMenuItem;
        private WelrevexGroupBox grpFpgaControlPdmOutputs;
        private WelrevexComboBox cmbFpgaControlPdmDataOut;
        private WelrevexComboBox cmbFpgaControlPdmClkOut;
        private Label label25;
        private Label label24;
        private ToolStripMenuItem fPGAUpdateToolStripMenuItem;
        private ToolTip toolTip1;
        private WelrevexCheckBox chkFpgaControlPdmClockDelay;
        private WelrevexGroupBox grpFpgaConfigModuleEnables;
        private WelrevexCheckBox chkFpgaConfigModEnableMcuAudio;
        private WelrevexCheckBox chkFpgaConfigModEnableSW;
        private WelrevexGroupBox grpFpgaControlI2SDirections;
        private GroupBox groupBox4;
        private Label label29;
        private WelrevexRadioButton rbFpgaControlMclkOutput;
        private WelrevexRadioButton rbFpgaControlMclkInput;
        private GroupBox groupBox5;
        private Label label30;
        private WelrevexRadioButton rbFpgaControlBclkOutput;
        private WelrevexRadioButton rbFpgaControlBclkInput;
        private GroupBox groupBox6;
        private Label label31;
        private WelrevexRadioButton rbFpgaControlLrclkOutput;
        private WelrevexRadioButton rbFpgaControlLrclkInput;
        private WelrevexGroupBox grpFpgaControlPdmPatternGen;
        private WelrevexRadioButton rbPdmPatGenNegative;
        private WelrevexRadioButton rbPdmPatGenPositive;
        private Label label28;
        private Label label27;
        private Label label26;
        private WelrevexNumericUpDown numPdmPatGenDuty;
        private WelrevexNumericUpDown numPdmPatGenPeriod;
        private WelrevexNumericUpDown numPdmPatGenZeroLength;
        private WelrevexCheckBox chkPdmPatGenEnabled;
        private Label label32;
        private WelrevexNumericUpDown numPdmPatGenCycBur;
        private Label label34;
        private Label label33;
        private WelrevexNumericUpDown numPdmPatGenNonzeroCount;
        private WelrevexNumericUpDown numPdmPatGenZeroCount;
        private Label label36;
        private Label label35;
        private WelrevexNumericUpDown numBoardConfigSupplyCnvdd;
        private WelrevexNumericUpDown numBoardConfigSupplyI2cvdd;

        /// <summary>
        /// Creates its own ai2Comm and waits for its cbConnect event; compare the overload below,
        /// which takes an existing board.
        /// </summary>
        public mainForm()
        {
            // InitializeComponent comes first because CreateGpioBoxes, the handle reads and the
            // status and log setup all use the controls it creates.
            InitializeComponent();
            CreateGpioBoxes();
            splashScreenSetup();
            // Reading Handle forces the window handle to exist now, so InvokeRequired and Invoke
            // in appendOutputText and setVersionString work even if cbConnect fires from another
            // thread before the form is shown. Mono answers InvokeRequired from a child control's
            // own handle, so the log box's and status strip's are made too.
            IntPtr handle = this.Handle;
            handle = txtOutput.Handle;
            handle = ssStatus.Handle;

            board = new ai2Comm.ai2Comm();
            // Subscribing here means a later connect or disconnect reaches cbBoardConnected,
            // possibly on a worker thread.
            board.cbConnect += cbBoardConnected;
            boardInfo = new BoardInfo();

            // The status strip's items are used by position: 0 is left blank, 1 shows the firmware
            // version and 2 the connection state.
            ssStatus.Items[0].Text = "";
            ssStatus.Items[1].Text = "";
            ssStatus.Items[2].Text = "Disconnected";

            // The first entry has no leading newline, whereas appendOutputText starts every later
            // entry with one, so each entry sits on its own line; the timestamp prefix is selected
            // and made bold, then the message is set back to regular.
            txtOutput.Text = DateTime.Now.ToString("HH:mm:ss") + " >> ";
            txtOutput.Select(0, txtOutput.Text.Length);
            txtOutput.SelectionFont = new Font(txtOutput.Font, FontStyle.Bold);
            txtOutput.DeselectAll();
            int start = txtOutput.Text.Length;
            txtOutput.AppendText("Application Started");
            txtOutput.Select(start, txtOutput.Text.Length - start);
            txtOutput.SelectionFont = new Font(txtOutput.Font, FontStyle.Regular);

            // Set before disableCallback is raised, unlike the two PDM combos that follow.
            cmbBoardConfigPllRefClockSource.SelectedIndex = 0;
            disableCallback = true;
            cmbFpgaControlPdmClkOut.SelectedIndex = 0;
            cmbFpgaControlPdmDataOut.SelectedIndex = 0;
            disableCallback = false;
        }

        /// <summary>
        /// Same setup as the default constructor, but reuses a board that may already be connected.
        /// </summary>
        public mainForm(ai2Comm.ai2Comm brd)
        {
            InitializeComponent();
            CreateGpioBoxes();
            splashScreenSetup();
            IntPtr handle = this.Handle;
            handle = txtOutput.Handle;
            handle = ssStatus.Handle;

            board = brd;
            // The subscription is added after the board may already have connected, so that
            // earlier event never reaches this form.
            board.cbConnect += cbBoardConnected;
            boardInfo = new BoardInfo();

            ssStatus.Items[0].Text = "";
            ssStatus.Items[1].Text = "";
            ssStatus.Items[2].Text = "Disconnected";

            txtOutput.Text = DateTime.Now.ToString("HH:mm:ss") + " >> ";
            txtOutput.Select(0, txtOutput.Text.Length);
            txtOutput.SelectionFont = new Font(txtOutput.Font, FontStyle.Bold);
            txtOutput.DeselectAll();
            int start = txtOutput.Text.Length;
            txtOutput.AppendText("Application Started");
            txtOutput.Select(start, txtOutput.Text.Length - start);
            txtOutput.SelectionFont = new Font(txtOutput.Font, FontStyle.Regular);

            cmbBoardConfigPllRefClockSource.SelectedIndex = 0;
            disableCallback = true;
            cmbFpgaControlPdmClkOut.SelectedIndex = 0;
            cmbFpgaControlPdmDataOut.SelectedIndex = 0;
            disableCallback = false;
            // Replays the missed connection directly so the log, status strip and controls match a
            // board that was already connected when the form was built.
            if (board.connected) cbBoardConnected(true);
        }

        /// <summary>
        /// Runs on whichever thread raised cbConnect; when that is not the UI thread it calls
        /// itself again through Invoke and returns, so all control updates below happen on the UI
        /// thread.
        /// </summary>
        private void cbBoardConnected(bool cnect)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(cbBoardConnected), new object[] { cnect });
                return;
            }

            if (!cnect)
            {
                // On disconnect, the flag is cleared and the version text in status item 1 is
                // blanked, while the other controls keep their last values.
                connected = false;
                ssStatus.Items[2].Text = "Disconnected";
                appendOutputText("Board disconnected");
                setVersionString("");
                return;
            }

            // Marked connected before the info query, so the I2C handlers still work even when
            // GetBoardInfo fails and only "Board connected" is logged.
            connected = true;
            ssStatus.Items[2].Text = "Connected";

            if (!board.GetBoardInfo(ref boardInfo))
            {
                appendOutputText("Board connected");
                return;
            }

            // High bits of FWRev form the major part in hex and the low byte the two-digit hex
            // minor part: 0x0123 gives "1.23" and 0x1A05 gives "1A.05".
            string firmwareVersion = (boardInfo.FWRev >> 8).ToString("X") + "." + (boardInfo.FWRev & 255).ToString("X2");
            appendOutputText(boardInfo.productString.Trim() + ", serial " + boardInfo.serialString.Trim() + " connected" + Environment.NewLine +
                "BTL Version: " + boardInfo.btlVersionString.Trim() + ", Firmware Version: " + firmwareVersion + Environment.NewLine +
                "AVDD = " + boardInfo.supplyVoltages.AVDD.ToString("F2") +
                "V, DVDD = " + boardInfo.supplyVoltages.DVDD.ToString("F2") +
                "V, DVDDIO = " + boardInfo.supplyVoltages.DVDDIO.ToString("F2") +
                "V, HPVDD = " + boardInfo.supplyVoltages.HPVDD.ToString("F2") +
                "V, I2CVDD = " + boardInfo.supplyVoltages.I2CVDD.ToString("F2") +
                "V, CNVDD = " + boardInfo.supplyVoltages.CNVDD.ToString("F2") + "V");
            setVersionString("Firmware Version " + firmwareVersion);
            setSupplyBoxes();
            SetSigGenControls();
            // dutI2CBaud is shown in thousands with no decimals, so 400000 is displayed as "400".
            SetBaudRateBox((boardInfo.dutI2CBaud / 1000d).ToString("F0"));

            // Reached only when GetBoardInfo succeeded, so FPGA registers are read only after the
            // board info has been read.
            UpdateControls();
        }

        /// <summary>
        /// Marshals to the UI thread like cbBoardConnected, then writes a newline, a bold "HH:mm:ss
        /// &gt;&gt; " prefix and the message in regular weight. RichTextBox fonts apply to the
        /// current selection, so each part is selected right after it is appended and its font set.
        /// </summary>
        private void appendOutputText(string str)
        {
            if (txtOutput.InvokeRequired)
            {
                SetTextCallback callback = new SetTextCallback(appendOutputText);
                this.Invoke(callback, new object[] { str });
                return;
            }

            txtOutput.AppendText(Environment.NewLine);
            int start = txtOutput.Text.Length;
            txtOutput.AppendText(DateTime.Now.ToString("HH:mm:ss") + " >> ");
            txtOutput.Select(start, txtOutput.Text.Length - start);
            txtOutput.SelectionFont = new Font(txtOutput.Font, FontStyle.Bold);
            txtOutput.DeselectAll();
            start = txtOutput.Text.Length;
            txtOutput.AppendText(str);
            txtOutput.Select(start, txtOutput.Text.Length - start);
            txtOutput.SelectionFont = new Font(txtOutput.Font, FontStyle.Regular);
            // Scrolls the box so the entry just written comes into view.
            txtOutput.ScrollToCaret();
        }

        private void splashScreenSetup()
        {
            splashScreen = new SplashScreen.SplashScreenForm();

            AssemblyDescriptionAttribute description = Assembly.GetEntryAssembly()
                .GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)
                .OfType<AssemblyDescriptionAttribute>()
                .FirstOrDefault();
            splashScreen.labelAppName.Text = description.Description;
            splashScreen.welrevexSplashScreen1.NonWelrevexCopyrightString = "";
            splashScreen.welrevexSplashScreen1.Checked = Properties.Settings.Default.DisableSplash;
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(
                Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute), false);
            splashScreen.welrevexSplashScreen1.CopyrightString = copyright.Copyright;
            // ClickOnce has no types under Mono: its TypeLoadException leaves the development label.
            try { splashScreenVersion(); }
            catch (TypeLoadException) { splashScreen.welrevexSplashScreen1.VersionString = Application.ProductName + " Evaluation Software, Development Version"; }
        }

        /// <summary>
        /// Kept in its own method because the ClickOnce type fails to load when this method is
        /// compiled, not at the call site, so the try in splashScreenSetup can only catch that
        /// failure if the ClickOnce code lives here. Network-deployed installs show the deployment
        /// version; any other run shows the development label.
        /// </summary>
        private void splashScreenVersion()
        {
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                ApplicationDeployment deployment = ApplicationDeployment.CurrentDeployment;
                splashScreen.welrevexSplashScreen1.VersionString = Application.ProductName + " Evaluation Software, Version " + deployment.CurrentVersion.ToString();
            }
            else
            {
                splashScreen.welrevexSplashScreen1.VersionString = Application.ProductName + " Evaluation Software, Development Version";
            }
        }

        /// <summary>
        /// Reads 11 consecutive FPGA registers starting at register 1, so registers[0] holds
        /// register 1, registers[4] register 5, registers[5] register 6 and registers[6] through
        /// registers[10] registers 7 to 11. If either read fails, the controls fed by that read
        /// keep their current values.
        /// </summary>
        public void UpdateControls()
        {
            byte deviceId = 0;
            byte version = 0;
            byte[] registers = new byte[11];

            if (board.FpgaReadRegisters(1, ref registers, 11))
            {
                setPdmRadioButtons(registers[0]);
                setI2SDirectionRadioButtons(registers[4]);
                SetFpgaModuleEnableCheckBoxes(registers[5]);
                SetPdmPatGenControls(registers[6], registers[7], registers[8], registers[9], registers[10]);
            }

            if (board.FpgaGetVersionInfo(ref deviceId, ref version))
            {
                setFPGAVersionBoxes(deviceId, version);
            }
        }

        /// <summary>
        /// Marshals to the UI thread like appendOutputText and writes into status item 1.
        /// </summary>
        private void setVersionString(string str)
        {
            if (ssStatus.InvokeRequired)
            {
                SetTextCallback callback = new SetTextCallback(setVersionString);
                this.Invoke(callback, new object[] { str });
                return;
            }
            ssStatus.Items[1].Text = str;
        }

        /// <summary>
        /// Scans the bus chosen by the I2C1 or I2C2 radio button; with the FPGA target selected, or
        /// when disconnected, nothing happens. The 60-byte buffer receives the found addresses, and
        /// deviceCount says how many of them are valid.
        /// </summary>
        private void btnI2CDeviceSearch_Click(object sender, EventArgs e)
        {
            byte deviceCount = 0;
            byte[] addresses = new byte[60];

            if (!connected || rbI2CTargetFpga.Checked)
                return;

            bool found = false;
            if (rbI2CTargetI2C1.Checked)
                found = board.DutI2CDeviceSearch(ref deviceCount, ref addresses);
            else if (rbI2CTargetI2C2.Checked)
                found = board.LocI2CDeviceSearch(ref deviceCount, ref addresses);

            if (!found)
                return;

            string message = "I2C Device Search: " + deviceCount.ToString() + " devices found";
            // Clearing the list resets SelectedIndex to -1, so selecting index 0 below raises
            // SelectedIndexChanged, which parses the first found address into i2cSlaveAddress. If
            // the search succeeds but finds no devices, the combo is left empty and the old
            // address is kept.
            cmbI2CSlaveAddress.Items.Clear();
            cmbI2CSlaveAddress.Text = "";
            for (int i = 0; i < deviceCount; i++)
            {
                string address = addresses[i].ToString("X2");
                cmbI2CSlaveAddress.Items.Add("0x" + address);
                message += Environment.NewLine + "Device found at address: 0x" + address;
            }
            if (cmbI2CSlaveAddress.Items.Count > 0)
                cmbI2CSlaveAddress.SelectedIndex = 0;

            appendOutputText(message);
        }

        /// <summary>
        /// Sends the hex bytes from cmbI2CDataOut and reads numI2CReadCount bytes back. I2C1 goes
        /// through DutI2CWriteAndRead and I2C2 through LocI2CWriteAndRead; the FPGA target instead
        /// uses the first byte as a register number. Every outcome is gathered into one log string
        /// and written at the end.
        /// </summary>
        private void btnI2CExecute_Click(object sender, EventArgs e)
        {
            if (!connected)
                return;

            // Normalising first guarantees an even number of hex digits, so the pairs below always
            // parse. For example, "1 2a3" becomes "12 A3", giving the bytes {0x12, 0xA3}.
            FormatI2CDataOutTextBox();

            string hex = "";
            foreach (char ch in cmbI2CDataOut.Text)
            {
                if (ch != ' ')
                    hex += ch.ToString();
            }
            // Cleared before the transfer, so a failed read leaves the data-in box empty rather
            // than showing old bytes.
            txtI2CDataIn.Clear();
            hex = hex.ToUpper();

            byte[] dataOut = new byte[hex.Length / 2];
            byte[] dataIn = new byte[(int)numI2CReadCount.Value];
            for (int i = 0; i < dataOut.Length; i++)
                dataOut[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);

            string log = "dataOut[" + dataOut.Length.ToString() + "] = { ";
            for (int i = 0; i < dataOut.Length; i++)
            {
                log += dataOut[i].ToString("X2");
                if (i < dataOut.Length - 1)
                    log += ", ";
            }
            log += " }" + Environment.NewLine;
            log += "I2CWriteAndRead (0x" + i2cSlaveAddress.ToString("X2") + ", &dataOut, &dataIn, " +
                dataOut.Length.ToString() + ", " + numI2CReadCount.Value.ToString() + ")";

            // Both buses share one path; only the ai2Comm call differs.
            if (rbI2CTargetI2C1.Checked || rbI2CTargetI2C2.Checked)
            {
                bool success = rbI2CTargetI2C1.Checked
                    ? board.DutI2CWriteAndRead(i2cSlaveAddress, ref dataOut, ref dataIn, (byte)dataOut.Length, (byte)numI2CReadCount.Value)
                    : board.LocI2CWriteAndRead(i2cSlaveAddress, ref dataOut, ref dataIn, (byte)dataOut.Length, (byte)numI2CReadCount.Value);

                if (success)
                {
                    log += " -> Success";
                    if (numI2CReadCount.Value > 0)
                    {
                        log += Environment.NewLine + "dataIn[" + numI2CReadCount.Value.ToString() + "] = { ";
                        for (int i = 0; i < dataIn.Length; i++)
                        {
                            if (i == 0)
                                txtI2CDataIn.Text = dataIn[i].ToString("X2");
                            else
                                txtI2CDataIn.AppendText(" " + dataIn[i].ToString("X2"));
                            log += dataIn[i].ToString("X2");
                            if (i < dataIn.Length - 1)
                                log += ", ";
                        }
                        log += " }";
                    }
                }
                else
                {
                    log += " -> Failure";
                }
            }
            else if (rbI2CTargetFpga.Checked)
            {
                // For the FPGA, the first byte is the start register and the rest are values, so
                // "05 01 02" writes 0x01 and 0x02 starting at register 0x05. A single byte writes
                // nothing and only sets the read start.
                if (dataOut.Length > 1)
                {
                    byte[] values = new byte[dataOut.Length - 1];
                    Array.Copy(dataOut, 1, values, 0, values.Length);
                    if (board.FpgaWriteRegisters(dataOut[0], values, (byte)values.Length))
                        log += " -> Success";
                    else
                        log += " -> Failed to write FPGA registers";
                }

                if (numI2CReadCount.Value > 0)
                {
                    byte startRegister = 0;
                    // With no data bytes entered, the read starts at register 0.
                    if (dataOut.Length != 0)
                        startRegister = dataOut[0];

                    if (board.FpgaReadRegisters(startRegister, ref dataIn, (byte)dataIn.Length))
                    {
                        log += " -> Success" + Environment.NewLine;
                        log += "dataIn[" + dataIn.Length.ToString() + "] = { ";
                        for (int i = 0; i < dataIn.Length; i++)
                        {
                            if (i == 0)
                                txtI2CDataIn.Text = dataIn[i].ToString("X2");
                            else
                                txtI2CDataIn.AppendText(" " + dataIn[i].ToString("X2"));
                            log += dataIn[i].ToString("X2");
                            if (i < dataIn.Length - 1)
                                log += ", ";
                        }
                        log += " }";
                    }
                    else
                    {
                        log += " -> Failed to read FPGA registers";
                    }
                }
            }

            appendOutputText(log);
        }

        /// <summary>
        /// Lets through hex digits, space and backspace unchanged. Enter formats the text but is
        /// not marked handled, and any other key is swallowed by setting Handled.
        /// </summary>
        private void cmbI2CDataOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            bool isHexDigit = (key >= 'a' && key <= 'f') || (key >= 'A' && key <= 'F') || (key >= '0' && key <= '9');
            if (isHexDigit || key == ' ' || key == '\b')
                return;

            if (key == '\r')
            {
                FormatI2CDataOutTextBox();
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Strips spaces, uppercases the text and pads an odd digit count with a leading zero
        /// before splitting it into space-separated pairs, so "abc" becomes "0A BC". A lone leading
        /// digit therefore ends up as the low nibble of the first byte.
        /// </summary>
        private void FormatI2CDataOutTextBox()
        {
            string hex = "";
            foreach (char ch in cmbI2CDataOut.Text)
            {
                if (ch != ' ')
                    hex += ch.ToString();
            }
            hex = hex.ToUpper();
            if (hex.Length % 2 == 1)
                hex = "0" + hex;

            cmbI2CDataOut.Text = "";
            for (int i = 0; i < hex.Length; i += 2)
            {
                cmbI2CDataOut.Text += hex.Substring(i, 2);
                if (i < hex.Length - 2)
                    cmbI2CDataOut.Text += " ";
            }
            writeCount = (uint)hex.Length / 2u;

            // Adds the formatted text to the dropdown history only when no item with exactly the
            // same text exists, so repeated sends do not add duplicates.
            foreach (object item in cmbI2CDataOut.Items)
            {
                if (item.ToString() == cmbI2CDataOut.Text)
                    return;
            }
            cmbI2CDataOut.Items.Add(cmbI2CDataOut.Text);
        }

        /// <summary>
        /// Accepts only "0xNN" (4 characters) or "NN" (2 characters); any other length returns
        /// early and leaves i2cSlaveAddress unchanged.
        /// </summary>
        private void cmbI2CSlaveAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            string addressText;
            if (cmbI2CSlaveAddress.Text.Length == 4)
                addressText = cmbI2CSlaveAddress.Text.Substring(2, 2);
            else if (cmbI2CSlaveAddress.Text.Length == 2)
                addressText = cmbI2CSlaveAddress.Text;
            else
                return;

            i2cSlaveAddress = Convert.ToByte(addressText, 16);

            // Shows bits 7 down to 1 and labels the lowest position r/w instead of showing bit 0,
            // so 0x90 is displayed as "1 0 0 1 0 0 0 r/w".
            string bits = "";
            for (int bit = 7; bit > 0; bit--)
                bits += (i2cSlaveAddress & (1 << bit)) != 0 ? "1 " : "0 ";
            bits += "r/w";
            lblI2CAddressBinary.Text = bits;
        }

        /// <summary>
        /// Filters typing in the address box and, on Enter, normalizes the text, adds it to the
        /// list and parses the address.
        /// </summary>
        private void cmbI2CSlaveAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            bool isHexDigit = (key >= 'a' && key <= 'f') || (key >= 'A' && key <= 'F') || (key >= '0' && key <= '9');

            if (isHexDigit || key == ' ')
            {
                // The length is checked before the key is inserted, so up to three characters can
                // be typed. Because 'x' is filtered out, a "0x" prefix only arrives by picking or
                // editing a list item.
                if (cmbI2CSlaveAddress.Text.Length > 2)
                    e.Handled = true;
                return;
            }

            if (key == '\b')
                return;

            if (key != '\r')
            {
                e.Handled = true;
                return;
            }

            // While the dropdown is open, Enter is left to complete the list selection, which
            // SelectedIndexChanged handles.
            if (cmbI2CSlaveAddress.DroppedDown)
                return;

            string hex = "";
            foreach (char ch in cmbI2CSlaveAddress.Text)
            {
                if (ch != ' ')
                    hex += ch.ToString();
            }
            hex = hex.ToUpper();
            // A listed "0xNN" entry loses its prefix so that only the digits are reformatted.
            if (hex.Length == 4 && hex.Substring(0, 2) == "0X")
                hex = hex.Substring(2, 2);
            if (hex.Length == 0)
                return;
            // Padding works as in the data box: "5" becomes "0x05". Three digits "123" become
            // "0x01 23", and only the first pair is parsed, giving address 0x01.
            if (hex.Length % 2 == 1)
                hex = "0" + hex;

            cmbI2CSlaveAddress.Text = "";
            cmbI2CSlaveAddress.Text = "0x";
            for (int i = 0; i < hex.Length; i += 2)
            {
                cmbI2CSlaveAddress.Text += hex.Substring(i, 2);
                if (i < hex.Length - 2)
                    cmbI2CSlaveAddress.Text += " ";
            }
            writeCount = (uint)hex.Length / 2u;

            bool listed = false;
            foreach (object item in cmbI2CSlaveAddress.Items)
            {
                if (item.ToString() == cmbI2CSlaveAddress.Text)
                    listed = true;
            }
            if (!listed)
                cmbI2CSlaveAddress.Items.Add(cmbI2CSlaveAddress.Text);

            // The two characters after "0x" are always present here because the text was rebuilt
            // from at least one digit pair above.
            i2cSlaveAddress = Convert.ToByte(cmbI2CSlaveAddress.Text.Substring(2, 2), 16);

            string bits = "";
            for (int bit = 7; bit > 0; bit--)
                bits += (i2cSlaveAddress & (1 << bit)) != 0 ? "1 " : "0 ";
            bits += "r/w";
            lblI2CAddressBinary.Text = bits;
        }

        /// <summary>
        /// Opens the update window without blocking (non-modal) and only when none is open, so
        /// repeated clicks do not create a second copy.
        /// </summary>
        private void firmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FUForm == null)
            {
                FUForm = new FirmwareUpdate(board);
                FUForm.FormClosed += FUClosed;
                FUForm.Show();
            }
        }

        /// <summary>
        /// Disposing and nulling the closed window lets the next menu click create a fresh one.
        /// </summary>
        private void FUClosed(object sender, FormClosedEventArgs e)
        {
            FUForm.Dispose();
            FUForm = null;
        }

        /// <summary>
        /// Shows the FPGA device ID and version as two-digit hex, then reads register 6, which is
        /// also the register UpdateControls reads into registers[5], to refresh the module enable
        /// check boxes. If the version read fails, only an error is logged and register 6 is not
        /// read.
        /// </summary>
        private void btnFPGAGetVersion_Click(object sender, EventArgs e)
        {
            byte deviceId = 0;
            byte version = 0;
            byte moduleEnables = 0;

            if (!board.FpgaGetVersionInfo(ref deviceId, ref version))
            {
                appendOutputText("Error retrieving FPGA IDs");
                return;
            }

            txtFPGADeviceId.Text = "0x" + deviceId.ToString("X2");
            txtFPGAVersion.Text = "0x" + version.ToString("X2");
            appendOutputText("FPGA Device ID: 0x" + deviceId.ToString("X2") + ", Version: 0x" + version.ToString("X2"));

            if (board.FpgaReadRegister(6, ref moduleEnables))
                SetFpgaModuleEnableCheckBoxes(moduleEnables);
        }
    }
}
