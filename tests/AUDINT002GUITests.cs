using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AUDINT002GUI;
using Stubs;
using WelrevexStyle;
using Xunit;

namespace Tests
{
    /// <summary>
    /// AUDINT002GUI started as a user starts it, its Program.Main, once for all of its tests, and the AI2 stand-in board
    /// plugged in; the tests work its window on the program's own UI thread.
    /// </summary>
    public class AI2Program : IDisposable
    {
        public readonly mainForm Form;
        public readonly ai2Comm.ai2Comm Board;
        /// <summary>
        /// Set by the UI thread when the program's entry point throws. Wait checks it on every
        /// poll, so such a failure surfaces at once instead of as a timeout.
        /// </summary>
        private static Exception ended;

        public AI2Program()
        {
            Environment.SetEnvironmentVariable("HID_DEVICE_LIST", "Stubs.StubDeviceList, Stubs");
            // No board is attached while the program starts up.
            Environment.SetEnvironmentVariable("STUB_BOARDS", null);
            Thread ui = new Thread(() =>
            {
                // ExecuteAssembly runs the program's entry point in this AppDomain, so its forms
                // and static state are the ones the tests reach.
                try { AppDomain.CurrentDomain.ExecuteAssembly(typeof(mainForm).Assembly.Location); }
                catch (Exception e) { ended = e; }
            }) { IsBackground = true };
            // Windows Forms needs a single-threaded apartment on its UI thread.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // The form must be visible and have a handle, because every later access goes through
            // Form.Invoke.
            Form = Wait(() => Application.OpenForms.OfType<mainForm>().FirstOrDefault(f => f.Visible && f.IsHandleCreated));
            Board = Get<ai2Comm.ai2Comm>(Form, "board");
            // The board is plugged in once the window is up.
            Thread.Sleep(500);
            Environment.SetEnvironmentVariable("STUB_BOARDS", "ai2");
            ConnectHandled();
        }

        /// <summary>
        /// Waits until the window has handled the board's connection: its callback, on the connection timer's
        /// thread, talks to the board last for the FPGA IDs.
        /// </summary>
        public void ConnectHandled()
        {
            // An empty FPGA device ID box means the connection callback has not finished yet. Both
            // values are read on the UI thread.
            Wait(() => Connected && Ui(() => Get<TextBox>(Form, "txtFPGADeviceId").Text != ""));
        }

        public bool Connected { get { return Ui(() => Get<bool>(Form, "connected")); } }
        public string Log { get { return Ui(() => Get<RichTextBox>(Form, "txtOutput").Text); } }

        /// <summary>
        /// Invoke runs the delegate on the program's UI thread and waits for it. The result comes
        /// back as object and is cast; an exception thrown inside reaches the test thread.
        /// </summary>
        public T Ui<T>(Func<T> f) { return (T)Form.Invoke(f); }
        public void Ui(Action a) { Form.Invoke(a); }

        public static T Get<T>(object o, string name)
        {
            // Finds instance fields whether public or not; a name that does not exist makes
            // GetField return null.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            // Unlike Get, only non-public instance fields are found.
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
        }

        /// <summary>Calls a form's event handler (or other private method) as its control would.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are found.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        public static T Wait<T>(Func<T> f)
        {
            // At most 400 polls 50 ms apart, about 20 seconds. It returns the first result that
            // differs from default(T), which is false for bool and null for references.
            for (int i = 0; i < 400; i++)
            {
                if (ended != null) throw new Exception("AUDINT002GUI ended", ended);
                T v = f();
                if (!EqualityComparer<T>.Default.Equals(v, default(T))) return v;
                Thread.Sleep(50);
            }
            throw new TimeoutException();
        }

        public void Dispose()
        {
            Ui(() => Form.Close());
            StandIns.StopPolling(Board);
            StandIns.Unplug();
        }
    }

    public class AUDINT002GUITests : IClassFixture<AI2Program>
    {
        private readonly AI2Program p;
        private readonly mainForm form;

        public AUDINT002GUITests(AI2Program program)
        {
            p = program;
            form = p.Form;
            // An earlier test may have taken the board through its bootloader and back, so each
            // test waits again for a handled connection.
            p.ConnectHandled();
        }

        private T C<T>(string name) { return AI2Program.Get<T>(form, name); }

        /// <summary>One Execute on the I2C tab: hex bytes out, then readCount bytes in (as shown).</summary>
        private string Execute(string target, string address, string dataOut, int readCount)
        {
            return p.Ui(() =>
            {
                C<WelrevexRadioButton>(target).Checked = true;
                C<ComboBox>("cmbI2CSlaveAddress").Text = address;
                // Setting the address text and then calling its change handler stands in for a
                // user choosing it.
                AI2Program.Call(form, "cmbI2CSlaveAddress_SelectedIndexChanged", null, EventArgs.Empty);
                C<ComboBox>("cmbI2CDataOut").Text = dataOut;
                C<WelrevexNumericUpDown>("numI2CReadCount").Value = readCount;
                AI2Program.Call(form, "btnI2CExecute_Click", null, EventArgs.Empty);
                // The Execute handler fills txtI2CDataIn with the bytes read as space-separated
                // hex, for example "A5 3C", or leaves it empty when the transfer fails.
                return C<TextBox>("txtI2CDataIn").Text;
            });
        }

        private void Enter(string box, string text, string handler)
        {
            p.Ui(() =>
            {
                TextBox t = C<TextBox>(box);
                t.Text = text;
                // A KeyPress of '\r' stands for pressing Enter in the box, which the handler takes
                // as the cue to apply the text.
                AI2Program.Call(form, handler, t, new KeyPressEventArgs('\r'));
            });
        }

        private byte FpgaRegister(byte reg)
        {
            byte value = 0;
            // Like every board call in these tests, it runs on the program's UI thread.
            Assert.True(p.Ui(() => p.Board.FpgaReadRegister(reg, ref value)));
            return value;
        }

        /// <summary>A file of the board's SD card, read through ai2Comm.</summary>
        private string BoardFile(string dir, string name)
        {
            return p.Ui(() =>
            {
                string local = Path.GetTempFileName();
                int length = 0;
                FileStream fs = new FileStream(local, FileMode.Create);
                // The && chain stops at the first step that fails. Null is then returned, which
                // the erase test relies on. FileClose still runs after a failed open.
                bool read = p.Board.FileSetWorkingDirectory(dir) && p.Board.FileOpen(name, ref length) && p.Board.FileRead(ref fs, length);
                p.Board.FileClose();
                fs.Close();
                return read ? File.ReadAllText(local) : null;
            });
        }

        private void WriteBoardFile(string dir, string name, string text)
        {
            string local = Path.GetTempFileName();
            // The text goes to a local temp file first, because FileWrite takes a FileStream.
            File.WriteAllText(local, text);
            p.Ui(() =>
            {
                int length = 0;
                FileStream fs = new FileStream(local, FileMode.Open);
                p.Board.FileSetWorkingDirectory(dir);
                p.Board.FileErase(name);
                // The board's file is erased first, then opened and written. A failed Assert here
                // is passed back to the test through Invoke.
                Assert.True(p.Board.FileOpen(name, ref length) && p.Board.FileWrite(ref fs));
                p.Board.FileClose();
                fs.Close();
            });
        }

        /// <summary>Opens a tool window through its menu item and returns it.</summary>
        private T Open<T>(string menuItem, string field) where T : Form
        {
            p.Ui(() => C<ToolStripMenuItem>(menuItem).PerformClick());
            // The window opened by the click handler is read from the form's field, so field must
            // name the one that handler assigns.
            return p.Ui(() => C<T>(field));
        }

        [Fact]
        public void BoardInfoIsShownOnConnect()
        {
            Assert.Contains("AUDINT002, serial AI2-0001 connected", p.Log);
            Assert.Contains("BTL Version: BTL 1.02, Firmware Version: 2.03", p.Log);
            // 400 kHz is the baud rate shown after connecting; the I2C test puts it back at its
            // end.
            Assert.Equal("400", p.Ui(() => C<TextBox>("txtI2CBaudRate").Text));
        }

        [Fact]
        public void WindowOpenedOnAConnectedBoardWorksAtOnce()
        {
            ai2Comm.ai2Comm board = new ai2Comm.ai2Comm();
            Assert.True(board.Connect());
            string found = p.Ui(() =>
            {
                mainForm second = new mainForm(board);
                AI2Program.Call(second, "btnI2CDeviceSearch_Click", null, EventArgs.Empty);
                string text = AI2Program.Get<ComboBox>(second, "cmbI2CSlaveAddress").Text;
                second.Dispose();
                // The closed window leaves the board's connection callback.
                typeof(ai2Comm.ai2Comm).GetField("cbConnect", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(board, null);
                return text;
            });
            Assert.Equal("0x70", found);
        }

        [Fact]
        public void I2CTabSearchesWritesAndReadsEachTargetAndSetsTheBaudRate()
        {
            p.Ui(() => { C<WelrevexRadioButton>("rbI2CTargetI2C1").Checked = true; AI2Program.Call(form, "btnI2CDeviceSearch_Click", null, EventArgs.Empty); });
            Assert.Contains("Device found at address: 0x70", p.Log);
            Assert.Equal("0x70", p.Ui(() => C<ComboBox>("cmbI2CSlaveAddress").Text));

            // "00 10 A5 3C" writes A5 and 3C from 16-bit register 0x0010 of device 0x70. Writing
            // 0010 and reading 2 must return them.
            Execute("rbI2CTargetI2C1", "0x70", "00 10 A5 3C", 0);
            Assert.Equal("A5 3C", Execute("rbI2CTargetI2C1", "0x70", "0010", 2));
            // Through the second I2C target, register 0x0011 is expected to hold 3C, the byte
            // written there through the first target.
            Assert.Equal("3C", Execute("rbI2CTargetI2C2", "0x70", "00 11", 1));
            // The FPGA target takes no address. "40 5A 6B" writes from register 0x40, and reading
            // 2 after "40" returns both bytes.
            Execute("rbI2CTargetFpga", "", "40 5A 6B", 0);
            Assert.Equal("5A 6B", Execute("rbI2CTargetFpga", "", "40", 2));
            Assert.EndsWith("}", p.Log);

            p.Ui(() => C<WelrevexRadioButton>("rbI2CTargetI2C1").Checked = true);
            Enter("txtI2CBaudRate", "100", "txtI2CBaudRate_KeyPress");
            Assert.Contains("Baud rate changed to 100kHz", p.Log);
            // 100 is accepted and 5000 is rejected as out of range.
            Enter("txtI2CBaudRate", "5000", "txtI2CBaudRate_KeyPress");
            Assert.Contains("Desired baud rate of 5000kHz is out of range.", p.Log);
            // An empty box is reported as 0 kHz, out of range. The last entry restores 400 for the
            // other tests.
            Enter("txtI2CBaudRate", "", "txtI2CBaudRate_KeyPress");
            Assert.EndsWith("Desired baud rate of 0kHz is out of range.", p.Log);
            Enter("txtI2CBaudRate", "400", "txtI2CBaudRate_KeyPress");
        }

        [Fact]
        public void I2CWriteToAnAbsentAddressIsReportedAsFailure()
        {
            // With no device at 0x40, the data box stays empty. The log names the call with 2
            // bytes out and 1 in, then Failure.
            Assert.Equal("", Execute("rbI2CTargetI2C1", "0x40", "00 01", 1));
            Assert.EndsWith("I2CWriteAndRead (0x40, &dataOut, &dataIn, 2, 1) -> Failure", p.Log);
        }

        [Fact]
        public void BoardConfigurationSetsSuppliesSineGeneratorGpiosAndPll()
        {
            // Changing the value is expected to make the form's handler set the supplies at once;
            // the board is then asked for its AVDD.
            p.Ui(() => C<WelrevexNumericUpDown>("numBoardConfigSupplyAvdd").ValueFloat = 2.5);
            Assert.Contains("Supplies successfully set.", p.Log);
            Assert.Contains("AVDD = 2.50V, DVDD", p.Log);
            ai2Comm.BoardInfo info = new ai2Comm.BoardInfo();
            Assert.True(p.Ui(() => p.Board.GetBoardInfo(ref info)));
            Assert.Equal(2.5, info.supplyVoltages.AVDD);

            p.Ui(() => { C<WelrevexNumericUpDown>("numBoardConfigSigGenFrequency").Value = 1000; C<WelrevexCheckBox>("chkBoardConfigSigGenEnabled").Checked = true; });
            bool enabled = false;
            ushort frequency = 0, phase = 0;
            uint left = 0, right = 0;
            Assert.True(p.Ui(() => p.Board.GetSineGeneratorSettings(ref enabled, ref frequency, ref phase, ref left, ref right)));
            Assert.True(enabled);
            // The 1000 entered in the frequency box is expected to come back from the board as 50.
            Assert.Equal(50, frequency);

            p.Ui(() => { C<WelrevexCheckBox[]>("cbGpioOes")[1].Checked = true; C<WelrevexCheckBox[]>("cbGpioOutputs")[1].Checked = true; });
            Assert.Contains("GPIOs successfully set", p.Log);
            Assert.Equal(0x02, FpgaRegister(2));
            // Checking output enable 1 and output 1 must set bit 1 (0x02) in FPGA registers 2 and
            // 3.
            Assert.Equal(0x02, FpgaRegister(3));

            Enter("txtBoardConfigPllOutFrequency", "", "txtBoardConfigPll_KeyPress");
            // An empty PLL box is rejected and logged.
            Assert.EndsWith("Invalid PLL frequency", p.Log);
            Enter("txtBoardConfigPllOutFrequency", "24576", "txtBoardConfigPll_KeyPress");
            // Entering 24576 is expected to log the ratio 0x0020C49B, the same ratio the defaults
            // test writes.
            Assert.Contains("PLL Ratio successfully set to 0x0020C49B", p.Log);
        }

        [Fact]
        public void FpgaTabsWriteTheirRegistersAndReadThemBack()
        {
            p.Ui(() =>
            {
                C<WelrevexRadioButton>("rbFpgaPdmEnable").Checked = true;
                C<WelrevexCheckBox>("chkFpgaConfigModEnableMcuAudio").Checked = true;
                C<WelrevexRadioButton>("rbFpgaControlMclkOutput").Checked = true;
                C<WelrevexCheckBox>("chkPdmPatGenEnabled").Checked = true;
            });
            // Each control changed above must set one bit: 0x10 in registers 1 and 6, and 0x80 in
            // registers 5 and 7.
            Assert.Equal(0x10, FpgaRegister(1) & 0x10);
            Assert.Equal(0x10, FpgaRegister(6) & 0x10);
            Assert.Equal(0x80, FpgaRegister(5) & 0x80);
            Assert.Equal(0x80, FpgaRegister(7) & 0x80);

            // Registers 1 to 5 are written directly, not through the window. Get Settings must
            // then select the radio buttons that match those values.
            Assert.True(p.Ui(() => p.Board.FpgaWriteRegisters(1, new byte[] { 0x04, 0, 0, 0, 0x40 }, 5)));
            p.Ui(() => AI2Program.Call(form, "btnFpgaPdmGetSettings_Click", null, EventArgs.Empty));
            Assert.True(p.Ui(() => C<WelrevexRadioButton>("rbFpgaPdmDisable").Checked && C<WelrevexRadioButton>("rbFpgaPdmSR3M").Checked
                && C<WelrevexRadioButton>("rbFpgaControlBclkOutput").Checked && C<WelrevexRadioButton>("rbFpgaControlMclkInput").Checked));
            p.Ui(() => AI2Program.Call(form, "btnFPGAGetVersion_Click", null, EventArgs.Empty));
            Assert.Contains("FPGA Device ID: 0x02, Version: 0x11", p.Log);
        }

        [Fact]
        public void FileOperationsListWriteReadBackAndErase()
        {
            FileOperations fo = Open<FileOperations>("fileOperationsToolStripMenuItem", "FOForm");
            // The note is 0 to 99 joined by commas, 289 characters, longer than a single 65-byte
            // report.
            string note = string.Join(",", Enumerable.Range(0, 100));
            WriteBoardFile("/settings/i2c", "ai2note.txt", note);
            p.Ui(() =>
            {
                // Index 3 must be the /settings/i2c entry of the directory list for the file
                // written there to be listed.
                AI2Program.Get<WelrevexComboBox>(fo, "cmbDirectory").SelectedIndex = 3;
                AI2Program.Call(fo, "btnGetFileList_Click", null, EventArgs.Empty);
            });
            Assert.Contains("ai2note.txt", p.Ui(() => AI2Program.Get<WelrevexComboBox>(fo, "cmbFileList").Items.Cast<object>().Select(o => o.ToString()).ToList()));
            Assert.Equal(note, BoardFile("/settings/i2c", "ai2note.txt"));

            p.Ui(() =>
            {
                AI2Program.Get<WelrevexComboBox>(fo, "cmbDirectory").SelectedIndex = 3;
                AI2Program.Get<WelrevexComboBox>(fo, "cmbFileList").Text = "ai2note.txt";
                AI2Program.Call(fo, "btnFileErase_Click", null, EventArgs.Empty);
            });
            Assert.Equal("File successfully erased", p.Ui(() => AI2Program.Get<ToolStripStatusLabel>(fo, "slStatus").Text));
            // After the erase, FileOpen fails, so BoardFile returns null.
            Assert.Null(BoardFile("/settings/i2c", "ai2note.txt"));
            p.Ui(() => fo.Close());
        }

        [Fact]
        public void FpgaUpdateUploadsAnImageSetsItAsDefaultAndProgramsIt()
        {
            // The defaults file is kept, since setting the image as default rewrites it. It is
            // written back at the end.
            string defaults = BoardFile("/settings", "defaults.mxc");
            FpgaUpdate fu = Open<FpgaUpdate>("fPGAUpdateToolStripMenuItem", "fpgaUpdateForm");
            // The button being enabled is taken as the window having finished its start-up.
            AI2Program.Wait(() => p.Ui(() => AI2Program.Get<WelrevexButton>(fu, "btnOpenFile").Enabled));
            p.Ui(() => { AI2Program.Get<WelrevexComboBox>(fu, "cmbFileList").SelectedIndex = -1; AI2Program.Call(fu, "btnProgFpgaFromList_Click", null, EventArgs.Empty); });
            // With no list entry selected, programming from the list only reports this status.
            Assert.Equal("No file selected", p.Ui(() => AI2Program.Get<ToolStripStatusLabel>(fu, "slStatus").Text));
            string image = Path.Combine(Path.GetTempPath(), "update.mxf");
            // 500 bytes of i*7 truncated to a byte, so values wrap, e.g. i=37 gives 259, stored as
            // 3.
            File.WriteAllBytes(image, Enumerable.Range(0, 500).Select(i => (byte)(i * 7)).ToArray());
            p.Ui(() =>
            {
                // The private path fields are set in place of the file dialog. The download then
                // sets the image as default and programs it.
                AI2Program.Set(fu, "localFileName", image);
                AI2Program.Set(fu, "localFileNameNoPath", "update.mxf");
                AI2Program.Get<WelrevexCheckBox>(fu, "chkSetDefault").Checked = true;
                AI2Program.Get<WelrevexCheckBox>(fu, "chkProgAfterDownload").Checked = true;
                AI2Program.Call(fu, "btnDownloadFile_Click", null, EventArgs.Empty);
            });
            Assert.Contains("update.mxf", p.Ui(() => AI2Program.Get<WelrevexComboBox>(fu, "cmbFileList").Items.Cast<object>().Select(o => o.ToString()).ToList()));
            Assert.Contains("[fpga_file] \"update.mxf\";", BoardFile("/settings", "defaults.mxc"));
            // Both sides go through File.ReadAllText with the same decoding, so equal text shows
            // that the card holds the uploaded bytes.
            Assert.Equal(File.ReadAllText(image), BoardFile("/settings/fpga", "update.mxf"));
            p.Ui(() => fu.Close());
            WriteBoardFile("/settings", "defaults.mxc", defaults);
            // The uploaded image is removed from the card again.
            p.Ui(() => p.Board.FileSetWorkingDirectory("/settings/fpga") && p.Board.FileErase("update.mxf"));
        }

        [Fact]
        public void SetDefaultsRewritesTheBoardsDefaultsFile()
        {
            string defaults = BoardFile("/settings", "defaults.mxc");
            DefaultsForm df = Open<DefaultsForm>("setDefaultsToolStripMenuItem", "DefForm");
            // Opening the window reads the defaults file from the board, and its status shows that
            // it succeeded.
            Assert.Equal("Defaults file successfully read", p.Ui(() => AI2Program.Get<ToolStripStatusLabel>(df, "slStatus").Text));
            p.Ui(() => { AI2Program.Get<TextBox>(df, "txtPllRatio").Text = "123456789"; AI2Program.Call(df, "WriteDefaults"); });
            // A PLL ratio of 123456789 is expected to be refused with this status.
            Assert.Equal("Invalid value", p.Ui(() => AI2Program.Get<ToolStripStatusLabel>(df, "slStatus").Text));
            p.Ui(() =>
            {
                AI2Program.Get<WelrevexNumericUpDown[]>(df, "numSupplies")[0].ValueFloat = 2.5;
                AI2Program.Get<WelrevexComboBox[]>(df, "cmbActions")[4].SelectedIndex = 2;
                // Action row 4, entry 2 is expected to write the pu boardreset line. Row 0, entry
                // 1 with init.txt is expected to write the b1 i2c line.
                AI2Program.Get<WelrevexComboBox[]>(df, "cmbActions")[0].SelectedIndex = 1;
                AI2Program.Get<TextBox[]>(df, "txtActionFiles")[0].Text = "init.txt";
                AI2Program.Get<TextBox>(df, "txtPllRatio").Text = "0020C49B";
                AI2Program.Call(df, "WriteDefaults");
            });
            // The rewritten file is read back from the card to check each line the window
            // produced.
            string written = BoardFile("/settings", "defaults.mxc");
            Assert.Contains("[supply](avdd) 2.50;", written);
            Assert.Contains("[action](pu) <boardreset>;", written);
            Assert.Contains("[action](b1) <i2c>\"init.txt\";", written);
            Assert.Contains("[pll_ratio] 0x0020C49B;", written);

            // Read back, the board reset action comes back as written.
            p.Ui(() => AI2Program.Call(df, "LoadDefaults"));
            Assert.Equal(2, p.Ui(() => AI2Program.Get<WelrevexComboBox[]>(df, "cmbActions")[4].SelectedIndex));
            p.Ui(() => df.Close());
            WriteBoardFile("/settings", "defaults.mxc", defaults);
        }

        [Fact]
        public void FirmwareUpdateProgramsAHexFileThroughTheBootloader()
        {
            FirmwareUpdate fw = Open<FirmwareUpdate>("firmwareUpdateToolStripMenuItem", "FUForm");
            Func<string> status = () => p.Ui(() => AI2Program.Get<StatusStrip>(fw, "ssFUStatus").Items[0].Text);
            // Clearing the FPGA device ID box lets ConnectHandled wait later for the application
            // board's callback to fill it again.
            p.Ui(() => { C<TextBox>("txtFPGADeviceId").Text = ""; AI2Program.Call(fw, "btnFUEnterBootloader_Click", null, EventArgs.Empty); });
            AI2Program.Wait(() => p.Ui(() => AI2Program.Get<bool>(fw, "connected")));
            // The updater connects to the bootloader board while the main window loses the
            // application board.
            AI2Program.Wait(() => !p.Connected);

            // A record whose checksum is wrong: nothing is erased or written.
            string hex = Path.Combine(Path.GetTempPath(), "ai2fw.hex");
            // In Intel HEX the last byte of a record makes its bytes sum to 0 mod 256. The data
            // record sums 04+00+10+00+01+02+03+04 = 1E before that byte, so E2 is right and E1 is
            // wrong.
            File.WriteAllLines(hex, new[] { ":020000041D00DD", ":0400100001020304E1", ":00000001FF" });
            p.Ui(() => { AI2Program.Set(fw, "fileName", hex); AI2Program.Call(fw, "btnFUProgram_Click", null, EventArgs.Empty); });
            Assert.Equal("Error programming device", status());

            // The extended linear address record sets the upper 16 address bits to 0x1D00. The
            // data at offsets 0x0010 and 0x0020 therefore lands at 0x1D000010 and 0x1D000020, with
            // 79 the correct checksum of the third record.
            File.WriteAllLines(hex, new[] { ":020000041D00DD", ":0400100001020304E2", ":02002000AABB79", ":00000001FF" });
            p.Ui(() => AI2Program.Call(fw, "btnFUProgram_Click", null, EventArgs.Empty));
            Assert.Equal("Starting application...", status());
            SortedDictionary<uint, byte> image = StubDeviceList.Boards.OfType<AI2Bootloader>().Single().Image;
            Assert.Equal(new uint[] { 0x1D000010, 0x1D000011, 0x1D000012, 0x1D000013, 0x1D000020, 0x1D000021 }, image.Keys.ToArray());
            Assert.Equal(new byte[] { 1, 2, 3, 4, 0xAA, 0xBB }, image.Values.ToArray());

            // After programming, the application starts and the main window connects again. The
            // updater's own bootloader link is then stopped from polling.
            p.ConnectHandled();
            p.Ui(() => fw.Close());
            StandIns.StopPolling(AI2Program.Get<btlComm.btlComm>(fw, "bootloader"));
        }
    }
}
