/*
 * Holds the part's settings, which the host program assigns after construction, along with the
 * form's shared state and its helper routines. The constructor parses the PDP XML into a
 * BitFieldCollection and attaches it globally. It then applies the optional resource sets, builds
 * the child windows and attaches the I2C communication objects to the global singletons. Load
 * applies the enable name, trims the tabs, populates the register grids and connects, so settings
 * must be assigned before the form loads. Identity reads cache REVID and DEVID per bus address,
 * and other helpers normalise hex entries, drop OTP registers and embed child forms as tabs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Audio;
using RegmapInputReader;

namespace EVKitGUILibrary
{
    public partial class EVKitGUI : Form
    {
        #region Settings of the part (set by the program after construction)
        /// <summary>
        /// -1 means the part has no REVID register; hasRevID is just this test.
        /// </summary>
        public int RevIDAddress = -1;
        /// <summary>
        /// DEVID high byte, then low byte; -1 marks an unused slot.
        /// </summary>
        public int[] DevIDAddress2Bytes;
        public int RSTAddress = -1;
        public int TestModeRegister = -1;
        /// <summary>
        /// The two bytes that put the device in test mode; -1 matches no byte written.
        /// </summary>
        public int[] TestModeCode = { -1, -1 };
        public string ENBitName;
        public string RSTBitName;
        /// <summary>
        /// Start as empty arrays rather than null, so code can iterate them when the program never
        /// assigns them.
        /// </summary>
        public int[] ValidI2CAddresses = new int[0];
        public int[] ValidSWAddresses = new int[0];
        public int SW_PARTID;
        /// <summary>
        /// May stay null; removeOTPRegisters treats a null list as nothing to remove.
        /// </summary>
        public List<int> OTPRegisters;
        public List<int> OTPRemapRegisters;
        /// <summary>
        /// Starts empty rather than null, so it holds no registers until the program fills it.
        /// </summary>
        public List<int> RegistersToSkipInBatchWrite = new List<int>();
        /// <summary>
        /// Register map text of each other silicon revision, by REVID.
        /// </summary>
        public Dictionary<int, string> REVID_to_RegMapFile = new Dictionary<int, string>();
        public bool BlockIncorrectREVIDLoad;

        /// <summary>
        /// Built once from the product name when the form is created; Load hides the release notes
        /// menu item only if this is set to null.
        /// </summary>
        public string releaseNotesFileName = "RevisionHistory_" + Application.ProductName + ".txt";
        public string releaseNotesInternalFileName;
        public string jiraWebLink = "";
        public string boardTrackerWebLink = "";
        public string regmapWebLink = "";
        public string evkitHardwareWebLink = "";
        public string icWebLink = "";
        public string evWebLink = "";

        public AUDINT003Interface.SupplyLimits AI3SupplyLimits = new AUDINT003Interface.SupplyLimits();

        public event CheckDeviceTestModeActiveHandler CheckDeviceTestModeActive;
        public event CustomTestModeSequenceHandler CustomEnterTestModeSequence;
        public event CustomTestModeSequenceHandler CustomExitTestModeSequence;
        public event OTPRemapReadSequenceHandler OTPRemapRead;
        public event OTPRemapWriteSequenceHandler OTPRemapWrite;
        #endregion

        #region State
        internal Logger GUILogger;
        internal RegMapLoad regMap;
        private BlockDiagramForm blockDiagramForm;
        private InterruptStatusForm interruptStatusForm;
        private GroupWriteModeForm groupWriteModeForm;
        private LoadConfigForm loadForm;
        private SplashScreen.SplashScreenForm splashScreen;
        private readonly EVKitGUIInfo guiInfo;
        private string regmapSource;
        private string exeVer;

        public List<int> I2CAddressesOnBus = new List<int>();
        private bool demoMode = true;
        private bool devINTConnected;
        private bool deviceFound;
        private bool groupAddressModeEnabled;
        private List<int> devID_regs = new List<int>();
        /// <summary>
        /// Both caches are keyed by bus address and overwritten by each readRevID or readDevID call
        /// for that address.
        /// </summary>
        private Dictionary<int, int> dict_I2C_ADDR_TO_REVID = new Dictionary<int, int>();
        private Dictionary<int, int> dict_I2C_ADDR_TO_DEVID = new Dictionary<int, int>();
        /// <summary>
        /// Stays -1 until updateDisplayedRevID first runs.
        /// </summary>
        private int displayedREVID = -1;
        private int prev_RegValue;
        private List<int> userTwoByteInputSequence_List = new List<int>();

        private bool hasRevID { get { return RevIDAddress != -1; } }
        #endregion

        /// <summary>
        /// Builds the register map (GlobalBFC.BFC) from info's PDP XML and resource sets, the
        /// windows, and the bus front (I2C.Communication). Connecting waits for Load, when the
        /// program has set the part's settings.
        /// </summary>
        public EVKitGUI(EVKitGUIInfo info)
        {
            guiInfo = info;

            string regMapText;
            // The PDP parser turns the XML file into register map text, which FileReader then
            // parses. fillDictionaries must run before the BitFieldCollection is built from the
            // reader.
            new PDPInputReader.PDPParser().ReadMainRegMapFile(out regMapText, info.PDPXMLFile);
            FileReader fileReader = new FileReader();
            fileReader.ReadMainRegMapFile(regMapText);
            fileReader.fillDictionaries();
            // Attaching must precede readResourceSets, which edits whatever collection
            // GlobalBFC.BFC holds at that moment.
            GlobalBFC.attachToBFC(new BitFieldCollection(fileReader));
            regmapSource = "pdp";
            readResourceSets(info);

            InitializeComponent();

            exeVer = Application.ProductVersion;
            GUILogger = new Logger();
            // Each time the logger raises the event, its auiLog string is appended to the log box.
            GUILogger.auiLogUpdated += (sender, e) => richTextBoxLog.AppendText(GUILogger.auiLog);
            regMap = new RegMapLoad(this);
            groupWriteModeForm = new GroupWriteModeForm(this);
            loadForm = new LoadConfigForm(this);
            splashScreen = new SplashScreen.SplashScreenForm();
            splashScreen.welrevexSplashScreen1.VersionString = Application.ProductName + " Evaluation Software, Version " + exeVer;

            I2C.Communication communication = new I2C.Communication();
            // From here on, the communication object's i2cRW and intConn are the global
            // reader/writer and connection that other code reaches through the singletons.
            SingletonRW.GlobalRW.attachToGRW(communication.i2cRW);
            SingletonConn.GlobalConn.attachToGCON(communication.intConn);
            // The AI3 back end lists its boards on a timer from a second on; Load connects sooner.
            SingletonINT.GlobalAI3.AI3.CheckConnection();
        }

        /// <summary>
        /// Exclusions and IRQ fields are keyed by bit field name; Rename maps a name to the name
        /// shown; a Restriction's value holds the msb and lsb that stay hidden (e.g. "7:4").
        /// </summary>
        private void readResourceSets(EVKitGUIInfo info)
        {
            // Each of the four resource sets is optional, because resourceEntries yields nothing
            // for a null set.
            BitFieldCollection bfc = GlobalBFC.BFC;
            foreach (System.Collections.DictionaryEntry entry in resourceEntries(info.rsExclusions))
                bfc.excludedBitFields.Add((string)entry.Key);
            foreach (System.Collections.DictionaryEntry entry in resourceEntries(info.rsRename))
                bfc.renamedBitFields[(string)entry.Key] = Convert.ToString(entry.Value);
            foreach (System.Collections.DictionaryEntry entry in resourceEntries(info.rsRestrictions))
            {
                // Pulls every run of digits out of the value, so "7:4" gives {7, 4} and is stored
                // as (7, 4). Numbers after the second are ignored, and a value with fewer than two
                // numbers makes bits[1] throw.
                int[] bits = System.Text.RegularExpressions.Regex.Matches(Convert.ToString(entry.Value), @"\d+")
                    .Cast<System.Text.RegularExpressions.Match>().Select(m => int.Parse(m.Value)).ToArray();
                bfc.restrictedBitFields[(string)entry.Key] = new Tuple<int, int>(bits[0], bits[1]);
            }
            foreach (System.Collections.DictionaryEntry entry in resourceEntries(info.rsIRQBFs))
                bfc.irqBitFields[(string)entry.Key] = Convert.ToString(entry.Value);
        }

        private static IEnumerable<System.Collections.DictionaryEntry> resourceEntries(System.Resources.ResourceSet set)
        {
            return set == null ? Enumerable.Empty<System.Collections.DictionaryEntry>() : set.Cast<System.Collections.DictionaryEntry>();
        }

        private void EVKitGUI_Load(object sender, EventArgs e)
        {
            // The collection's enable name is overridden only when the program set ENBitName.
            if (ENBitName != null)
                GlobalBFC.BFC.GlobalEnableName = ENBitName;

            releaseNotesToolStripMenuItem.Visible = releaseNotesFileName != null;
            welrevexRadioButtonPDM.Visible = welrevexRadioButtonSoundWire.Visible = Universals.soundWireCapable;
            // The test-register and SoundWire tabs are always removed here; makeTabPageVisible can
            // add a removed page back later.
            welrevexTabControlMain.Controls.Remove(tabPageTestRegisters);
            welrevexTabControlMain.Controls.Remove(tabPageSoundWire);
            if (!Universals.dsmCapable)
                welrevexTabControlMain.Controls.Remove(tabPageDSMRegisters);

            // The EQ tab is dropped when its grid still has no rows after populateRegmap has run.
            populateRegmap();
            if (dataGridViewEQReg.Rows.Count == 0)
                welrevexTabControlMain.Controls.Remove(tabPageEQRegisters);

            // Connecting comes last, after the settings and the register map are in place.
            I2CController_Connect();
        }

        public void SetGUITitleText(string title, string description)
        {
            // For example, title "A" and description "B" give the caption "A - B"; the splash
            // screen shows only the description.
            this.Text = title + " - " + description;
            splashScreen.labelAppName.Text = description;
        }

        /// <summary>
        /// Shows the part's block diagram in the first tab; its dialogs' changes and reads go to
        /// the device like the interrupt panel's.
        /// </summary>
        public void SetupBlockDiagram(BlockDiagramForm blockDiagram)
        {
            blockDiagramForm = blockDiagram;
            blockDiagramForm.BitFieldChanged += bitFieldChanged;
            blockDiagramForm.RequestBitFieldRead += InterruptsForm_RequestBitFieldRead;
            blockDiagramForm.I2CGroupAddressEnableChanged += BlockDiagramForm_I2CGroupAddressEnableChanged;
            // Inserted at index 0 and selected, so the block diagram is the first page shown.
            embedInTab(blockDiagramForm, "Block Diagram", 0);
            welrevexTabControlMain.SelectedIndex = 0;
        }

        public void SetupInterruptStatus(InterruptStatusForm interruptStatus)
        {
            interruptStatusForm = interruptStatus;
            interruptStatusForm.BitFieldChanged += bitFieldChanged;
            interruptStatusForm.BitFieldsChanged += InterruptsForm_BitFieldsChanged;
            interruptStatusForm.RequestBitFieldRead += InterruptsForm_RequestBitFieldRead;
            interruptStatusForm.RequestBitFieldsRead += InterruptsForm_RequestBitFieldsRead;
            // Math.Min keeps the index within TabCount so Insert cannot go past the end. With only
            // one tab, the interrupt page goes at index 1, the end.
            embedInTab(interruptStatusForm, "Interrupts", Math.Min(2, welrevexTabControlMain.TabCount));
        }

        private void embedInTab(Form form, string title, int index)
        {
            TabPage tabPage = new TabPage(title) { AutoScroll = true, BackColor = Color.White };
            // A Form must stop being top-level before it can be added as a child control; WinForms
            // throws otherwise.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Location = Point.Empty;
            tabPage.Controls.Add(form);
            welrevexTabControlMain.TabPages.Insert(index, tabPage);
            form.Show();
        }

        private void bitFieldChanged(object sender, string name, int value)
        {
            // Wraps one change in a one-element list, so single and multiple changes take the same
            // path to the device.
            InterruptsForm_BitFieldsChanged(sender, new List<BitFieldNameValuePair> { new BitFieldNameValuePair(name, value) });
        }

        private void populateRegmap()
        {
            regMap.InitializeRegMapBFC();
            resizeDataGridBits7to0ToFillClient();
        }

        #region Device identity
        private int readRevID(int devAddress)
        {
            int revID;
            // The value read is cached for this address and returned.
            I2C_readByteAndLog(RevIDAddress, out revID, devAddress);
            dict_I2C_ADDR_TO_REVID[devAddress] = revID;
            return revID;
        }

        private int readDevID(int devAddress)
        {
            int devID = 0;
            foreach (int regAddress in devID_regs)
            {
                int value;
                I2C_readByteAndLog(regAddress, out value, devAddress);
                // Bytes are combined in devID_regs order, the first being most significant. For
                // example, reads of 0x12 then 0x34 give 0x1234. An empty list gives 0, and with
                // more than four registers the earliest bytes are shifted out of the int.
                devID = (devID << 8) | value;
            }
            dict_I2C_ADDR_TO_DEVID[devAddress] = devID;
            return devID;
        }

        private void updateDisplayedRevID(int revID)
        {
            displayedREVID = revID;
            // Two hex digits: REVID 5 shows as "REVID: 0x05". DEVID uses four, so 0x1234 shows as
            // "DEVID: 0x1234".
            labelRevID.Text = string.Format("REVID: 0x{0:X2}", revID);
        }

        private void updateGUI_DevID(int devID)
        {
            labelDevID.Text = string.Format("DEVID: 0x{0:X4}", devID);
        }
        #endregion

        #region Status strip
        private void writeToStatusStrip(string text, ssIndex index)
        {
            // The ssIndex value is used as the item position, so the enum order must match the
            // order of the status strip's items.
            welrevexStatusStrip1.Items[(int)index].Text = text;
        }

        private void clearStatusStripIndex(ssIndex index)
        {
            writeToStatusStrip("", index);
        }

        private void clearStatusStrip()
        {
            foreach (ssIndex index in Enum.GetValues(typeof(ssIndex)))
                clearStatusStripIndex(index);
        }
        #endregion

        /// <summary>
        /// Shows which of EN = 0 / EN = 1 the register map holds, in bold.
        /// </summary>
        private void updateGUIENState()
        {
            BitField enable;
            // If no enable name is set or the map has no such field, the fonts are left unchanged.
            if (ENBitName == null || !GlobalBFC.BFC.name_to_BitField_Dict.TryGetValue(ENBitName, out enable))
                return;
            // Only a field value of exactly 1 counts as enabled; any other value bolds the EN = 0
            // button.
            bool enabled = enable.BitFieldBitsValue == 1;
            // Building a Font from the existing one changes only its style and keeps the family
            // and size.
            buttonSWEN1.Font = new Font(buttonSWEN1.Font, enabled ? FontStyle.Bold : FontStyle.Regular);
            buttonSWEN0.Font = new Font(buttonSWEN0.Font, enabled ? FontStyle.Regular : FontStyle.Bold);
        }

        /// <summary>
        /// Puts register accesses in groups by the conditions they need. No register of this GUI
        /// needs one, so all go in one group and nothing is deferred.
        /// </summary>
        private List<RegistersWithConditions> AddReadConditions(List<int> addresses, out List<RegisterAddressValuePair> deferredRegisters)
        {
            deferredRegisters = new List<RegisterAddressValuePair>();
            return new List<RegistersWithConditions> {
                new RegistersWithConditions(new List<RegisterAddressValuePair>(), addresses.Select(x => new RegisterAddressValuePair(x, 0)).ToList()) };
        }

        /// <summary>
        /// The list is taken by ref but never reassigned here; its address/value tuples are copied
        /// into a single unconditioned group.
        /// </summary>
        private List<RegistersWithConditions> AddWriteConditions(ref List<Tuple<int, int>> registers, out List<RegisterAddressValuePair> deferredRegisters)
        {
            deferredRegisters = new List<RegisterAddressValuePair>();
            return new List<RegistersWithConditions> {
                new RegistersWithConditions(new List<RegisterAddressValuePair>(), registers.Select(x => new RegisterAddressValuePair(x.Item1, x.Item2)).ToList()) };
        }

        private List<int> removeOTPRegisters(List<int> addresses, List<int> otpRegisters)
        {
            // With a null OTP list, the caller's own list instance comes back; otherwise a new
            // filtered list is returned.
            return otpRegisters == null ? addresses : addresses.Where(x => !otpRegisters.Contains(x)).ToList();
        }

        private List<Tuple<int, int>> removeOTPRegisters(List<Tuple<int, int>> registers, List<int> otpRegisters)
        {
            return otpRegisters == null ? registers : registers.Where(x => !otpRegisters.Contains(x.Item1)).ToList();
        }

        /// <summary>
        /// Accepts hex with or without "0x", at most a byte (or an address of ADDRESS_LENGTH
        /// digits), and rewrites it as "0x" plus upper-case digits, zero-padded.
        /// </summary>
        private bool validateHexEntry(ref string entry, bool isAddress)
        {
            // Trimmed first, because AllowHexSpecifier accepts neither surrounding whitespace nor
            // a "0x" prefix.
            string digits = entry.Trim();
            if (digits.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                digits = digits.Substring(2);
            int value;
            if (digits.Length == 0 || !int.TryParse(digits, System.Globalization.NumberStyles.AllowHexSpecifier, null, out value))
                return false;
            int width = isAddress ? Universals.ADDRESS_LENGTH : 2;
            // The limit is 16 to the power width: width 2 gives 256, so "FF" passes and "1FF"
            // (511) is rejected.
            if (value >= (1 << (4 * width)))
                return false;
            // Only a successful entry is rewritten: " 0xa " becomes "0x0A". On failure the entry
            // is left as it was.
            entry = "0x" + value.ToString("X" + width);
            return true;
        }

        private void TextBoxSelectOnEnter(object sender)
        {
            TextBox textBox = (TextBox)sender;
            // BeginInvoke delays SelectAll until the pending focus and mouse messages are handled.
            // Otherwise the click that places the caret would clear the selection.
            BeginInvoke((Action)textBox.SelectAll);
        }

        private Point getGUICoordinates()
        {
            return this.Location;
        }

        private void makeTabPageVisible(TabPage tabPage)
        {
            // A page removed earlier, for example during Load, is appended at the end of the tabs
            // before it is selected.
            if (!welrevexTabControlMain.TabPages.Contains(tabPage))
                welrevexTabControlMain.TabPages.Add(tabPage);
            welrevexTabControlMain.SelectedTab = tabPage;
        }

        private void showDSPRegistersTab()
        {
            makeTabPageVisible(tabPageDSMRegisters);
        }

        #region Interface windows
        private void showAI2GUI()
        {
            // Each call opens another non-modal window bound to the shared singleton interface, so
            // repeated calls open several windows.
            new AUDINT002GUI.mainForm(SingletonINT.GlobalAI2.AI2).Show();
        }

        private void showAI3GUI()
        {
            // The program-set AI3SupplyLimits are passed on, so the window opens with those
            // limits.
            new AUDINT003Interface.MainForm(SingletonINT.GlobalAI3.AI3, AI3SupplyLimits).Show();
        }

        private void showAUI()
        {
            new AUDINT3Form(SingletonINT.GlobalAI3.AI3).Show();
        }
        #endregion
    }
}
