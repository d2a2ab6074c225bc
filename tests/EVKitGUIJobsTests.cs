/*
 * Drives the MAX98396 window that StandIns.StartMAX98396 builds through its menu jobs: saving and
 * loading config files, several device addresses and group writes, the password-gated test mode
 * and its tools, exports, SoundWire enumeration and switching boards. Each test calls Start, which
 * keeps the window in gui, and Dispose closes it, unplugs the boards and resets the static
 * Audio.Universals and GlobalBFC settings that one test changes. Private members are reached by
 * reflection through Get and Call. A modal window blocks the click that opens it, so a test first
 * queues a reply with Answer, or with FileDialog, which uses it, and only then clicks the item
 * that opens the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVKitGUILibrary;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>EVKitGUILibrary's EVKitGUI jobs beside the register grids, on the window MAX98396's Program builds, with the stand-in boards.</summary>
    public class EVKitGUIJobsTests : IDisposable
    {
        const int Dut = 0x70;
        EVKitGUI gui;

        /// <summary>
        /// Builds the window from a comma-separated list of boards (null for none) and of device
        /// addresses in hex; settings, when given, is passed on, as the SoundWire test does to set
        /// its SoundWire addresses and part ID.
        /// </summary>
        void Start(string boards, string duts = "70", Action<EVKitGUI> settings = null)
        {
            gui = StandIns.StartMAX98396(boards, duts, settings);
        }

        public void Dispose()
        {
            // Null-conditional, so Dispose also works when no window was started; the config file
            // test calls it mid-test and then starts again.
            gui?.Close();
            gui?.Dispose();
            StandIns.Unplug();
            // The SoundWire test sets these statics before Start, and statics outlive the test
            // instance, so they are put back here to keep them out of the next test.
            Audio.Universals.soundWireCapable = false;
            Audio.Universals.dsmRegs = null;
            Audio.Universals.soundWireRegStart = Audio.Universals.soundWireRegEnd = -1;
            GlobalBFC.BFC2 = null;
        }

        /// <summary>
        /// Public and private instance members; searched on the runtime type alone, this does not
        /// return private fields declared on a base class.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads a field by name; a name that is not found leaves a null FieldInfo and so throws
        /// NullReferenceException.
        /// </summary>
        static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }

        static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Any).Invoke(o, args); }

        /// <summary>
        /// The named field holds either a Button or a ToolStripItem; DoEvents afterwards lets
        /// messages the click queued be handled before the test checks the result.
        /// </summary>
        void Click(string item)
        {
            object o = Get(gui, item);
            if (o is Button) ((Button)o).PerformClick(); else ((ToolStripItem)o).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Yields every control under parent, depth first, each before its own children; the
        /// dialogs' controls are found through it by type, text or tag.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        /// <summary>Once a modal window is up (a file dialog, a prompt), hands it to answer.</summary>
        static void Answer(Action<Form> answer, string type = null)
        {
            // Declared as null first so the lambda can name itself to unhook. Answer must be
            // called before the action that opens the window: that action blocks in the modal
            // loop, whose idle time raises Application.Idle and so runs this handler.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // The last match in OpenForms is the newest, so a file dialog opened from the load
                // window is picked over the load window; type narrows the match to a class name
                // when other modal windows are open.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && (type == null || x.GetType().Name == type));
                if (f == null) return;
                // Unhooked before answer runs, so the reply happens once even when answer opens
                // further windows and idle fires again.
                Application.Idle -= idle;
                answer(f);
            };
            Application.Idle += idle;
        }

        /// <summary>Types path into a file dialog's name box and presses Save / Open.</summary>
        static void FileDialog(string path)
        {
            Answer(f =>
            {
                // The exact type test skips ComboBox subclasses; the last plain ComboBox is taken
                // as the file name box.
                All(f).OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
                All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        static void Press(Form f, string button) { All(f).OfType<Button>().First(b => b.Text == button).PerformClick(); }

        static long Value(string field) { return GlobalBFC.BFC.name_to_BitField_Dict[field].BitFieldBitsValue; }

        /// <summary>File > Load: picks path with the load window's file dialog and loads it.</summary>
        void Load(string path)
        {
            // File > Load first shows a load window; its reply queues the file dialog answer, then
            // opens that dialog, which blocks until the path is entered and confirmed, and then
            // presses the load button.
            Answer(f =>
            {
                FileDialog(path);
                ((Button)Get(f, "welrevexButtonOpenDialog")).PerformClick();
                ((Button)Get(f, "welrevexButtonFileLoad")).PerformClick();
            });
            Click("loadSettingsToolStripMenuItem");
        }

        [Fact]
        public void ConfigFile_SavedChangedAndLoadedBack()
        {
            Start("ai2");
            // A GUID name keeps the temp file apart from any other.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            // Writes the device directly: register address high byte, low byte, then the value,
            // here 0x55 into 0x2041.
            I2CBus.Shared.Write(Dut, new byte[] { 0x20, 0x41, 0x55 });
            Click("readAllToolStripMenuItem");
            // Queued before the Save click, so the save dialog receives the path.
            FileDialog(path);
            Click("saveSettingsToolStripMenuItem");
            // A saved line holds the register address and its value, separated by a tab.
            Assert.Contains("0x2041\t0x55", File.ReadAllText(path));

            // The device now holds 0x11 and Read All puts that in SPK_VOL, so the load below has
            // something to restore.
            I2CBus.Shared.Write(Dut, new byte[] { 0x20, 0x41, 0x11 });
            Click("readAllToolStripMenuItem");
            Assert.Equal(0x11, Value("SPK_VOL"));
            Load(path);
            // The load wrote 0x55 back to the device and the bit field followed it.
            Assert.Equal(0x55, I2CBus.Shared.Peek(Dut, 0x2041));
            Assert.Equal(0x55, Value("SPK_VOL"));
            Assert.Equal("File Load Complete", gui.welrevexStatusStrip1.Items[0].Text);
            Assert.True(gui.Enabled);

            // A file for two devices at other addresses: the prompt picks which one 0x70 takes.
            File.WriteAllText(path, File.ReadAllText(path).Replace("1 (0x70)", "2 (0x74,0x76)").Replace("[Device Address]\r\n0x70", "[Device Address]\r\n0x74")
                .Replace("0x2041\t0x55", "0x2041\t0x66"));
            string prompt = null;
            // Queued before Load's own reply; the type filter keeps it off the load window. It
            // keeps the label that names the missing address, then presses Load so 0x70 takes the
            // file's 0x74 section.
            Answer(f => { prompt = All(f).Select(c => c.Text).FirstOrDefault(t => t.Contains("no config data")); Press(f, "Load"); }, "DeviceMismatchForm");
            Load(path);
            Assert.Equal("There is no config data for the device at address: 0x70.", prompt);
            // 0x66 is the edited value, so the device got the data of the 0x74 section.
            Assert.Equal(0x66, I2CBus.Shared.Peek(Dut, 0x2041));

            // In demo mode, skipping the prompt for that file loads nothing.
            Dispose();
            // Without a board the window is in demo mode.
            Start(null);
            Answer(f => Press(f, "Skip"), "DeviceMismatchForm");
            Load(path);
            // Deleted before the assert, so the temp file is gone even when the status check
            // fails.
            File.Delete(path);
            Assert.Equal("File Load Canceled", gui.welrevexStatusStrip1.Items[0].Text);
        }

        [Fact]
        public void SeveralDevices_ActiveAddressAndGroupWrite()
        {
            // Two devices answer, at 0x70 and 0x72; the combo box lists them as hex strings in
            // that order and I2CAddressesOnBus as numbers.
            Start("ai2", "70,72");
            ComboBox active = (ComboBox)Get(gui, "comboBoxActiveDeviceAddress");
            Assert.Equal(new[] { "0x70", "0x72" }, active.Items.Cast<string>());
            Assert.Equal(new List<int> { 0x70, 0x72 }, gui.I2CAddressesOnBus);

            // The active device alone takes a write.
            active.SelectedIndex = 1;
            // Picking the second entry makes 0x72 the address that single writes go to.
            Assert.Equal(0x72, Audio.Universals.I2C_ADDRESS);
            Click("buttonSWEN1");
            // SWEN1 wrote 1 to 0x20FF on 0x72 alone; 0x70 kept 0.
            Assert.Equal(1, I2CBus.Shared.Peek(0x72, 0x20FF));
            Assert.Equal(0, I2CBus.Shared.Peek(0x70, 0x20FF));

            // Group write mode with both devices: a write reaches each.
            Answer(f =>
            {
                ((CheckBox)Get(f, "welrevexToggleButtonEN")).Checked = true;
                ((Button)Get(f, "welrevexButtonSelectAll")).PerformClick();
                ((Button)Get(f, "buttonOk")).PerformClick();
            });
            // The reply above turns the group on, selects every device and confirms; afterwards
            // the group label shows and the window is enabled again.
            Click("groupWriteModeToolStripMenuItem");
            Assert.True(gui.labelGroupConfig.Visible);
            Assert.True(gui.Enabled);
            // In group mode Reset writes 1 to 0x2000 on both devices.
            Click("welrevexButtonReset");
            Assert.Equal(1, I2CBus.Shared.Peek(0x70, 0x2000));
            Assert.Equal(1, I2CBus.Shared.Peek(0x72, 0x2000));

            // The list is rebuilt from the devices that answer; the active device is gone.
            I2CBus.Shared.Devices.Remove(0x72);
            // Calling the private handler with true rebuilds the address list from the devices on
            // the bus; with 0x72, the active one, removed, only 0x70 is left.
            Call(gui, "BlockDiagramForm_I2CGroupAddressEnableChanged", gui, true);
            Assert.Equal(new[] { "0x70" }, active.Items.Cast<string>());
        }

        /// <summary>The text of a file EVKitGUILibrary wrote under Desktop\\folder (a Windows path); the file and its folders are removed.</summary>
        static string Desktop(string folder, string file)
        {
            // The Desktop path gets a trailing backslash, and folder and file are joined with
            // backslashes. The loop then deletes folders from the deepest up: for A\B it deletes
            // A\B, then A, then stops at the empty string. Directory.Delete without recursion
            // throws if a folder still holds anything.
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";
            string text = File.ReadAllText(desktop + folder + "\\" + file);
            File.Delete(desktop + folder + "\\" + file);
            for (string dir = folder; dir != ""; dir = dir.Contains("\\") ? dir.Substring(0, dir.LastIndexOf('\\')) : "")
                if (Directory.Exists(desktop + dir)) Directory.Delete(desktop + dir);
            return text;
        }

        /// <summary>The product name as EVKitGUILibrary reads it (from the entry assembly, which a test run may lack or take from another program).</summary>
        string Product { get { return ((SplashScreen.SplashScreenForm)Get(gui, "splashScreen")).welrevexSplashScreen1.VersionString.Split(' ')[0]; } }

        /// <summary>Runs a menu item that saves through a file dialog and gives back the file's text.</summary>
        string Saved(string item)
        {
            // A new .csv temp path; FileDialog is queued before the click so the item's save
            // dialog takes it, and the file is read and deleted before its text is returned.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            FileDialog(path);
            Click(item);
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        [Fact]
        public void TestMode_PasswordRefusesThenEntryReachesTheDevice()
        {
            Start("ai2");
            string status = null;
            // Answers the password window with a wrong password: after OK the last label holds the
            // refusal, then Cancel closes the window.
            Answer(f =>
            {
                All(f).OfType<TextBox>().Single().Text = "password";
                Press(f, "OK");
                status = All(f).OfType<Label>().Last().Text;
                Press(f, "Cancel");
            }, "PasswordTestRegisters");
            // Ctrl+T goes through ProcessCmdKey by reflection, as a key press would, and opens the
            // password window answered above.
            Call(gui, "ProcessCmdKey", new Message(), Keys.Control | Keys.T);
            Assert.Equal("Incorrect password", status);
            TabControl tabs = (TabControl)Get(gui, "welrevexTabControlMain");
            TabPage testTab = (TabPage)Get(gui, "tabPageTestRegisters");
            // Refused, so the test registers tab is still not in the tab control.
            Assert.DoesNotContain(testTab, tabs.TabPages.Cast<TabPage>());

            // Behind the gate: the test registers show and the device enters test mode.
            gui.showGUITestMode();
            // showGUITestMode, called directly, skips the password, adds the tab and selects it;
            // the MAX98396 map gives 15 test register rows.
            Assert.Same(testTab, tabs.SelectedTab);
            Assert.Equal(15, gui.dataGridViewTestReg.RowCount);
            ((RichTextBox)Get(gui, "richTextBoxLog")).Clear();
            // The log was cleared just before, so this checks only the entering write: the
            // register in four hex digits and the second TestModeCode entry as one byte in two.
            Click("welrevexButtonEnterTestMode");
            Assert.Contains(string.Format("Reg 0x{0:X4}, Data 0x{1:X2}", gui.TestModeRegister, (byte)gui.TestModeCode[1]), ((RichTextBox)Get(gui, "richTextBoxLog")).Text);
            Assert.Equal("Test Mode Activated (Device: 0x70)", gui.welrevexStatusStrip1.Items[0].Text);
            Click("welrevexButtonExitTestMode");
            Assert.Equal("Test Mode Deactivated (Device: 0x70)", gui.welrevexStatusStrip1.Items[0].Text);
            // The device keeps its revision ID, so its settings still save.
            Assert.Contains("0x2041\t", Saved("saveSettingsToolStripMenuItem"));

            // The dev tools: the bit field and register tables, and a bit field definition turned into a register map.
            Assert.Contains("SPK_VOL,0x2041,7,", Saved("generateBFTableToolStripMenuItem"));
            // Both tables come out as CSV through a save dialog: the bit field table has a row
            // starting SPK_VOL,0x2041,7, and the register map table a line starting with 0x2041
            // and the register name.
            Assert.Contains("\n0x2041,Speaker Volume,", Saved("generateRegMapTableToolStripMenuItem"));
            string definition = Path.Combine(Path.GetTempPath(), "TestBitFieldDefinition.txt");
            // A tab-separated definition with an Import line and one GAIN row.
            File.WriteAllText(definition, "Import\nY\tGAIN\tGain\t2043\t3\tR/W\tread-write\t\t4\t5\tC\n");
            FileDialog(definition);
            Click("convertBFTableToRegMapFileToolStripMenuItem");
            // The converted map is written on the Desktop under Converted_RegisterDefinitionFiles,
            // named from the window's own getDateAsString; Desktop reads it and removes it and the
            // folder.
            Assert.Contains("GAIN", Desktop("Converted_RegisterDefinitionFiles", "Testregmap_" + (string)Call(gui, "getDateAsString") + ".txt"));
            // A definition with no Import line is refused with a message.
            File.WriteAllText(definition, "title\n");
            bool refused = false;
            FileDialog(definition);
            // Any MessageBoxForm counts as the refusal; its OK is pressed so the click can return.
            Answer(f => { refused = true; Press(f, "OK"); }, "MessageBoxForm");
            Click("convertBFTableToRegMapFileToolStripMenuItem");
            Assert.True(refused);
            File.Delete(definition);
        }

        [Fact]
        public void ExportsHelpAndLog()
        {
            Start("ai2");
            // The log tab holds each access.
            ((RichTextBox)Get(gui, "richTextBoxLog")).Clear();
            I2CBus.Shared.Write(Dut, new byte[] { 0x20, 0x41, 0x55 });
            Click("readAllToolStripMenuItem");
            // Each access shows in the log as (address,value) in hex without prefix, here
            // (2041,55) after Read All.
            Assert.Contains("(2041,55)", ((RichTextBox)Get(gui, "richTextBoxLog")).Text);

            // Hiding the log while its tab is shown, its Clear button holding the focus.
            TabControl tabs = (TabControl)Get(gui, "welrevexTabControlMain");
            tabs.SelectedTab = (TabPage)Get(gui, "tabPageLog");
            // The log is cleared and its Clear button then given the focus, so the menu item hides
            // the tab while a control on it is focused.
            Click("welrevexButtonClearCommLog");
            ((Button)Get(gui, "welrevexButtonClearCommLog")).Select();
            Click("communicationLogToolStripMenuItem");
            Assert.DoesNotContain((TabPage)Get(gui, "tabPageLog"), tabs.TabPages.Cast<TabPage>());
            // Repaints the window with the log tab removed.
            gui.Refresh();

            gui.showGUITestMode();
            Click("exportHFileToolStripMenuItem");
            // The header goes to <product>_Exported_Files\Register_Definition on the Desktop, with
            // today's date in its name; Product is the name the window itself uses, which in a
            // test run may not be gui.ProductName.
            string header = Desktop(Product + "_Exported_Files\\Register_Definition", Product + DateTime.Now.ToString("_yyyy_MM_dd") + ".h");
            Assert.Contains("// Speaker Volume (Address 0x2041)", header);
            Assert.Contains(Product + "_Speaker_Volume_SPK_VOL_Mask", header);

            Click("exportIPXACTXMLToRegMapFileToolStripMenuItem");
            // exeVer with its dots removed is part of the IP-XACT export's file name.
            string version = ((string)Get(gui, "exeVer")).Replace(".", "");
            Assert.Contains("<spirit:displayName>Speaker Volume</spirit:displayName>", Desktop(Product + "_Exported_Files\\Register_Map", gui.ProductName + "_pdp_regmap_" + version + ".txt"));

            Form about = null;
            // Without a type, the first modal window that shows is taken and closed; the About
            // item must have opened the splash screen.
            Answer(f => { about = f; f.Close(); });
            Click("aboutToolStripMenuItem");
            Assert.IsType<SplashScreen.SplashScreenForm>(about);
        }

        /// <summary>A SoundWire master register map: one register at 0x220 of two fields.</summary>
        static RegmapInputReader.BitFieldCollection MasterMap()
        {
            // Base 0x200 plus offset 0x20 gives register 0x220; MST_EN is bit 0 and MST_RATE bits
            // 1 to 7.
            string xml = "<spirit:component xmlns:spirit=\"http://www.spiritconsortium.org/XMLSchema/SPIRIT/1685-2009\"><spirit:memoryMaps><spirit:memoryMap>"
                + "<spirit:addressBlock><spirit:baseAddress>0x200</spirit:baseAddress><spirit:register><spirit:displayName>Master Control</spirit:displayName>"
                + "<spirit:addressOffset>0x20</spirit:addressOffset><spirit:reset><spirit:value>0</spirit:value></spirit:reset>"
                + "<spirit:field><spirit:name>MST_RATE</spirit:name><spirit:description>rate</spirit:description><spirit:bitOffset>1</spirit:bitOffset><spirit:bitWidth>7</spirit:bitWidth><spirit:access>read-write</spirit:access></spirit:field>"
                + "<spirit:field><spirit:name>MST_EN</spirit:name><spirit:description>enable</spirit:description><spirit:bitOffset>0</spirit:bitOffset><spirit:bitWidth>1</spirit:bitWidth><spirit:access>read-write</spirit:access></spirit:field>"
                + "</spirit:register></spirit:addressBlock></spirit:memoryMap></spirit:memoryMaps></spirit:component>";
            string text;
            // PDPParser turns the XML into text; a FileReader reads that text and fills its
            // dictionaries, and the collection is built from the reader.
            new PDPInputReader.PDPParser().ReadMainRegMapFile(out text, xml);
            RegmapInputReader.FileReader reader = new RegmapInputReader.FileReader();
            reader.ReadMainRegMapFile(text);
            reader.fillDictionaries();
            return new RegmapInputReader.BitFieldCollection(reader);
        }

        static int Master(int register)
        {
            byte[] read;
            // Asks the master for one byte, sending the register as high and low bytes: 0x220
            // becomes 0x02, 0x20.
            SoundWireMaster.Shared.Transfer(new[] { (byte)(register >> 8), (byte)register }, 1, out read);
            return read[0];
        }

        [Fact]
        public void SoundWire_EnumerationFindsTheSlaveAndTheMasterGridReadsAndWrites()
        {
            // What a SoundWire part's program sets: the capability, its slaves' ID and part ID, the master's map.
            Audio.Universals.soundWireCapable = true;
            // A register both in the DSM list and in the SoundWire range.
            Audio.Universals.dsmRegs = new List<int> { 0x2065 };
            // Start and end both at 0x2065 make a range of one register, which is also the one DSM
            // register.
            Audio.Universals.soundWireRegStart = Audio.Universals.soundWireRegEnd = 0x2065;
            // The master map is attached to GlobalBFC before the window is built.
            GlobalBFC.attachToBFC2(MasterMap());
            // The settings callback gives the SoundWire addresses 8 and 9 and part ID 0x9601.
            Start("ai2", "70,72", g => { g.ValidSWAddresses = new[] { 8, 9 }; g.SW_PARTID = 0x9601; });
            Assert.Equal("0x2065", ((DataGridView)Get(gui, "dataGridViewSWDEV")).Rows[0].Cells[0].Value);

            ((RadioButton)Get(gui, "welrevexRadioButtonSoundWire")).Checked = true;
            Assert.Equal("Connect", ((Button)Get(gui, "buttonConnect")).Text);
            // Connect on SoundWire enumerates: slaves 8 and 9 become the bus addresses and get
            // enumeration numbers 1 and 2, in the order given.
            Click("buttonConnect");
            Assert.Equal(new List<int> { 8, 9 }, gui.I2CAddressesOnBus);
            Assert.Equal(1, Audio.Universals.dict_DUTSWID_TO_SWENUM[8]);
            Assert.Equal(2, Audio.Universals.dict_DUTSWID_TO_SWENUM[9]);
            Assert.Equal("EV System Ready", gui.welrevexStatusStrip1.Items[3].Text);

            DataGridView grid = (DataGridView)Get(gui, "dataGridViewSWINT");
            // Column 9 is bit 0, so MST_EN is there on the master grid's row for 0x220.
            Assert.Equal("MST_EN", grid.Rows[0].Cells[9].Value);
            // Three bytes and no read: address high, low, then value, writing 0x84 to master
            // register 0x220.
            SoundWireMaster.Shared.Transfer(new byte[] { 0x02, 0x20, 0x84 }, 0, out _);
            Click("welrevexButtonSWReadINT");
            // The read shows the byte in column 10 as 0x and two upper-case hex digits.
            Assert.Equal("0x84", grid.Rows[0].Cells[10].Value);
            Call(gui, "dataGridViewSWINT_CellClick", grid, new DataGridViewCellEventArgs(9, 0));
            // Clicking MST_EN's cell flips bit 0 on the master: 0x84 becomes 0x85.
            Assert.Equal(0x85, Master(0x220));
        }

        [Fact]
        public void Interface_ChoosingAnotherBoardConnectsToIt()
        {
            // With two boards the window starts on the AI2's USB interface; choosing the second
            // board's menu item makes it active and connects, so demo mode is off.
            Start("ai2,ai3");
            Assert.Equal(Audio.Universals.InterfaceID.UsbICE, Audio.Universals.activeInterface);
            Click("audioInterface2ToolStripMenuItem");
            Assert.Equal(Audio.Universals.InterfaceID.Hid6Ch, Audio.Universals.activeInterface);
            Assert.Equal("Disconnect", ((Button)Get(gui, "buttonConnect")).Text);
            Assert.False((bool)Get(gui, "demoMode"));
        }

        [Fact]
        public void Advanced_OffersTheAi2WindowOnTheAi2Board()
        {
            // The window itself reads the program's entry assembly, which a test run lacks: it is opened from the program.
            Start("ai2");
            ToolStripMenuItem item = (ToolStripMenuItem)Get(gui, "audioInterface2AdvancedUsersToolStripMenuItem");
            // Only the menu entry for the attached AI2 board is offered, and enabled.
            Assert.True(item.Available && item.Enabled);
            Assert.False(((ToolStripMenuItem)Get(gui, "audioInterface3AdvancedUsersToolStripMenuItem")).Available);
        }

        [Fact]
        public void Advanced_OpensTheAi3WindowOnTheAi3Board()
        {
            Start("ai3");
            Assert.False((bool)Get(gui, "demoMode"));
            Click("audioInterface3AdvancedUsersToolStripMenuItem");
            // One AI3 window opens; it uses the global AI3 board object and carries the supply
            // limits the program sets.
            Form ai3 = Application.OpenForms.OfType<AUDINT003Interface.MainForm>().Single();
            Assert.Same(SingletonINT.GlobalAI3.AI3, Get(ai3, "board"));
            Assert.Equal(1.89, ((AUDINT003Interface.SupplyLimits)Get(ai3, "supplyLimits")).DVDD.max);
            ai3.Close();
        }
    }
}
