/*
 * Drives MainForm and FirmwareUtility from the test thread on the AI3 board that StandIns plugs
 * in. It calls their private event handlers and reads their private controls by reflection, then
 * checks the board state through the same AI3COM instance the form holds. Each test gets a fresh
 * fixture: the constructor plugs the board, waits for AI3COM to list it, builds the form and turns
 * off asynchronous reports, and Dispose undoes these steps. Field and Call look members up by
 * name, so a renamed control or handler fails only when the test runs. Supplies re-reads device
 * info on every call, so assertions see the board's current values.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AUDINT003Comms;
using AUDINT003Interface;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>AUDINT003Interface's MainForm and FirmwareUtility on the stand-in AI3 board, driven through their handlers.</summary>
    public class AUDINT003InterfaceTests : IDisposable
    {
        private readonly AI3COM board;
        /// <summary>
        /// Handed to MainForm as a shared object, so a limit a test changes after construction is
        /// the one the form checks entries against.
        /// </summary>
        private readonly SupplyLimits limits = new SupplyLimits();
        private readonly MainForm form;

        public AUDINT003InterfaceTests()
        {
            StandIns.Plug("ai3");
            board = new AI3COM();
            // Holds off building the form until AI3COM lists the board; WaitFor fails the test
            // after eight seconds.
            WaitFor(() => board.deviceList.Count > 0);
            form = new MainForm(board, limits);
            // The form is driven from this thread: unasked board reports would race it.
            Assert.True(board.EnableAsyncReports(false));
        }

        public void Dispose()
        {
            form.Dispose();
            // Stops the board's polling before unplugging the device it talks to.
            StandIns.StopPolling(board);
            StandIns.Unplug();
        }

        /// <summary>
        /// Checks done, then sleeps 50 ms and checks again until it holds. It fails with "timed
        /// out" once ms milliseconds (8000 by default) have passed. A condition that is already
        /// true returns at once.
        /// </summary>
        private static void WaitFor(Func<bool> done, int ms = 8000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
            while (!done())
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Reads an instance field of any visibility from the runtime type of o. With a misspelled
        /// name GetField returns null and the GetValue call throws; a wrong T throws
        /// InvalidCastException.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Picks the first instance method whose name and parameter count both match, so overloads
        /// with the same count are not told apart by type. Exceptions from the target arrive
        /// wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        private T F<T>(string name) { return Field<T>(form, name); }
        /// <summary>
        /// Invokes a (sender, EventArgs) handler directly, so whether the control is enabled or
        /// visible plays no part.
        /// </summary>
        private void Click(string handler, object sender = null) { Call(form, handler, sender, EventArgs.Empty); }
        /// <summary>
        /// Status items as these tests use them: 0 holds operation results, 1 holds serial and
        /// version, 2 holds connection state.
        /// </summary>
        private string Status(int i) { return F<StatusStrip>("ssStatus").Items[i].Text; }

        private BoardSupplies Supplies()
        {
            // Without this refresh, connectedDevice would still hold the supplies from the last
            // read.
            Assert.True(board.UpdateDeviceInfo());
            return board.connectedDevice.SupplyVoltages;
        }

        [Fact]
        public void Connect_StatusStripShowsNameSerialAndFirmware()
        {
            Assert.StartsWith("Connected: AUDINT003", Status(2));
            Assert.Equal("Serial AI3-0001, Version 1.20", Status(1));
            // Only one board is plugged, so the interfaces menu has exactly one entry.
            Assert.Single(F<ToolStripMenuItem>("interfacesToolStripMenuItem").DropDownItems);
        }

        [Fact]
        public void I2CSearch_ThenWriteAndReadBack()
        {
            Click("btnI2CDeviceSearch_Click");
            // The search fills the address combo with found addresses as text such as "0x70".
            Assert.Contains("0x70", F<ComboBox>("cmbI2CSlaveAddress").Items.Cast<string>());
            ComboBox dataOut = F<ComboBox>("cmbI2CDataOut");
            WelrevexStyle.WelrevexNumericUpDown count = F<WelrevexStyle.WelrevexNumericUpDown>("numI2CReadCount");
            // With a 16-bit register address, this writes 0x5A, 0xA5 to register 0x2010. The
            // parser takes grouped ("2010") and spaced ("20 10") hex in either case.
            dataOut.Text = "2010 5aa5";
            Click("btnI2CExecute_Click");
            // Sends only the register address and asks for two bytes. They come back uppercase and
            // space-separated.
            dataOut.Text = "20 10";
            count.Value = 2;
            Click("btnI2CExecute_Click");
            Assert.Equal("5A A5", F<TextBox>("txtI2CDataIn").Text);
            Assert.Contains("-> Success", F<RichTextBox>("txtOutput").Text);
        }

        [Fact]
        public void Supplies_VoltageEnablesAndAuto()
        {
            TextBox dvdd = F<TextBox>("txtBoardConfigSupplyDVDD");
            // "1v5" uses v as the decimal point, giving 1.5 V; the Leave handler sends it to the
            // board and rewrites the box as "1.50V".
            dvdd.Text = "1v5";
            Call(form, "txtBoardSupplyVoltage_Leave", dvdd, EventArgs.Empty);
            Assert.Equal(1.5, Supplies().DVDD);
            Assert.Equal("1.50V", dvdd.Text);

            CheckBox hpvdd = F<CheckBox>("chkBoardConfigEnSupplyHPVDD"), auto = F<CheckBox>("chkBoardConfigSupplyAuto");
            // Each box is flipped from its current state rather than set to a fixed value, so
            // Checked really changes and CheckedChanged fires whatever the defaults were.
            bool wasOn = hpvdd.Checked, wasAuto = auto.Checked;
            hpvdd.Checked = !wasOn;
            auto.Checked = !wasAuto;
            Assert.Equal(!wasOn, Supplies().EN_HPVDD);
            Assert.Equal(!wasAuto, Supplies().SupplyAuto);
        }

        [Fact]
        public void Supplies_EntryOutsideLimitsIsRefused()
        {
            limits.DVDD.max = 1.89;
            double before = Supplies().DVDD;
            TextBox dvdd = F<TextBox>("txtBoardConfigSupplyDVDD");
            // 2.5 is above the 1.89 V maximum and "abc" does not parse. Both must return false and
            // leave the board's DVDD as it was.
            foreach (string entry in new[] { "2.5", "abc" })
            {
                dvdd.Text = entry;
                Assert.False((bool)Call(form, "UpdateSupplyFromTextBox", dvdd));
                Assert.Equal(before, Supplies().DVDD);
            }
        }

        [Fact]
        public void Defaults_SaveThenRestoreFactory()
        {
            Click("btnBoardControlSaveDefaults_Click");
            Assert.Equal("Defaults Saved Successfully", Status(0));
            Click("btnBoardConfigRestoreFactoryDefaults_Click");
            // Restoring factory defaults does not apply them at once; the status asks for a board
            // reset.
            Assert.Equal("Factory Defaults Restored. Please Reset Board.", Status(0));
        }

        [Fact]
        public void GpioGrid_OutputDrivenHigh()
        {
            DataGridView grid = F<DataGridView>("dgvGpio");
            // Per the asserts below, row 6 is the GPIO at extended bit 0x02. Column 2 is forced to
            // false before its click, so the handler starts from a known state.
            grid.Rows[6].Cells[2].Value = false;
            Call(form, "dgvGpio_CellContentClick", grid, new DataGridViewCellEventArgs(2, 6));
            Call(form, "dgvGpio_CellContentClick", grid, new DataGridViewCellEventArgs(4, 6));
            GpioInfo info = new GpioInfo();
            Assert.True(board.GPIOGetInfo(ref info));
            // Direction bit 0x02 clear and output bit 0x02 set are the board's record of the pin
            // as an output driven high.
            Assert.Equal(0, info.ExtDirections & 0x02);
            Assert.Equal(0x02, info.ExtOutputs & 0x02);
            // Row index -1 is the header row. A click on column 5's header must leave row 6's
            // output cell still checked.
            Call(form, "dgvGpio_CellContentClick", grid, new DataGridViewCellEventArgs(5, -1));
            Assert.Equal(true, grid.Rows[6].Cells[4].Value);
        }

        [Fact]
        public void Dai_FormatSourceEnablesAndChannelMap()
        {
            // Index 5 selects DAI_8CH_32BIT_TDM1_MASTER, as the assertion below checks.
            F<ComboBox>("cmbDaiConfig").SelectedIndex = 5;
            F<ComboBox>("cmbDaiControlPlaybackSource").SelectedIndex = (int)AI3COM.DAI_PB_SOURCE.SIGGEN;
            CheckBox dout = F<CheckBox>("chkAudioControlsDOUTEnable");
            bool doutOn = dout.Checked;
            dout.Checked = !doutOn;
            AI3COM.DAI_MODE mode = 0;
            AI3COM.DAI_PB_SOURCE src = 0;
            byte enables = 0;
            bool inv = false;
            Assert.True(board.GetDAIInfo(ref mode, ref enables, ref src, ref inv));
            Assert.Equal(AI3COM.DAI_MODE.DAI_8CH_32BIT_TDM1_MASTER, mode);
            Assert.Equal(AI3COM.DAI_PB_SOURCE.SIGGEN, src);
            // DOUT enable is bit 0x02 of the enables byte.
            Assert.Equal(!doutOn, (enables & 0x02) != 0);

            DataGridView map = F<DataGridView>("dgvDaiChannelMap");
            // Playback row 0 set to "CH3" reads back as channel 3. A record entry set to "OFF"
            // reads back as any value of 8 or above, not a fixed code.
            map.Rows[0].Cells[1].Value = "CH3";
            map.Rows[1].Cells[2].Value = "OFF";
            DAIChannelMap pb = new DAIChannelMap(), rec = new DAIChannelMap();
            Assert.True(board.GetDAIChannelMaps(ref pb, ref rec));
            Assert.Equal(3, pb.GetChannel(0));
            Assert.True(rec.GetChannel(1) >= 8);
        }

        [Fact]
        public void Clock_SourceAndSampleRate()
        {
            // The 8-channel, 32-bit TDM mode fixes the bit-clock ratio used in the last assertion.
            F<ComboBox>("cmbDaiConfig").SelectedIndex = 5;
            RadioButton osc = F<RadioButton>("rbAudioControlMCLKOSC");
            osc.Checked = true;
            TextBox rate = F<TextBox>("txtAudioControlSampleRate");
            // "44K1" uses K as the decimal point, meaning 44100 Hz; a carriage-return key press is
            // what commits it.
            rate.Text = "44K1";
            Call(form, "txtMclkControlFrequency_KeyPress", rate, new KeyPressEventArgs('\r'));
            int freq = 0;
            byte source = 0;
            Assert.True(board.GetMclkFrequency(ref freq, ref source));
            Assert.Equal(1, source);
            // MCLK is 512 × fs: 44100 × 512 = 22,579,200 Hz, and the oscillator radio reads back
            // as source 1.
            Assert.Equal(44100 * 512, freq);
            Assert.Equal("44.1000kHz", rate.Text);
            // BCLK is 8 channels × 32 bits × 44100 = 11,289,600 Hz, shown as "11.2896MHz".
            Assert.Equal("11.2896MHz", F<TextBox>("txtAudioControlBclkFrequency").Text);
        }

        [Fact]
        public void SignalGenerator_ModeFrequencyAndLevelOfChannel8()
        {
            // Index 7 is channel 8. Each setter reaches the board straight away, so the board's
            // arrays must equal sgData's own EpsilonArray and AmplitudeArray.
            SigGenData sg = F<SigGenData>("sgData");
            Assert.True(sg.SetGenMode(7, (int)AI3COM.SGEN_MODE.SINE));
            Assert.True(sg.SetFrequency(7, "1kHz"));
            Assert.True(sg.SetAmplitude(7, "-6dBFS"));
            AI3COM.SGEN_MODE[] modes = new AI3COM.SGEN_MODE[8];
            int[] eps = new int[8], levels = new int[8];
            Assert.True(board.GetSgenModes(ref modes) && board.GetSgenEpsilons(ref eps) && board.GetSgenLevels(ref levels));
            Assert.Equal(AI3COM.SGEN_MODE.SINE, modes[7]);
            Assert.Equal(sg.EpsilonArray[7], eps[7]);
            Assert.Equal(sg.AmplitudeArray[7], levels[7]);
            // A 1 kHz sine needs a nonzero phase step, so zero would mean the frequency never
            // arrived.
            Assert.NotEqual(0, eps[7]);
        }

        [Fact]
        public void Nvm_WriteReadExecute_AndXlsxRoundTrip()
        {
            Control.ControlCollection buttons = F<GroupBox>("grpSequencesMemoryOperations").Controls;
            // Buttons are found by lowercased text, so the capitalisation of their captions does
            // not matter.
            Control read = buttons.Cast<Control>().First(c => c.Text.ToLower() == "read contents of nvm");
            Control write = buttons.Cast<Control>().First(c => c.Text.ToLower() == "write settings to nvm");
            // Reading the NVM fills the form's sequences and packets arrays, which are edited in
            // place below.
            Click("btnSequencesOperations_Click", read);
            NVMSequence[] seqs = F<NVMSequence[]>("sequences");
            NVMPacket[] packets = F<NVMPacket[]>("packets");
            // The packet targets address 0x70, register 0x2030, value 0x42; the final assertion
            // looks for that write on the bus after execution.
            byte[] seq = { 0x00, 0x00, 0xFF, 0xFF }, packet = { 0x70, 0x03, 0x20, 0x30, 0x42 };
            seqs[0].StoreData(ref seq, 0, 0, seq.Length);
            packets[0].StoreData(ref packet, 0, 0, packet.Length);

            // A fixed temp path, overwritten on each run.
            string file = Path.Combine(Path.GetTempPath(), "ai3gui-nvm.xlsx");
            xlsxReaderWriter xlsx = new xlsxReaderWriter();
            Assert.True(xlsx.exportNVMDataToXlsx(file, ref packets, ref seqs));
            // Fresh arrays sized from the originals, so the import fills objects of matching
            // length.
            NVMSequence[] seqsIn = Enumerable.Range(0, seqs.Length).Select(i => new NVMSequence(seqs[i].SequenceLength)).ToArray();
            NVMPacket[] packetsIn = Enumerable.Range(0, packets.Length).Select(i => new NVMPacket(packets[i].PacketLength)).ToArray();
            Assert.True(xlsx.importNVMDataFromXlsx(file, ref packetsIn, ref seqsIn));
            byte[] back = new byte[5];
            packetsIn[0].LoadData(ref back, 0, 0, 5);
            Assert.Equal(packet, back);
            // A missing file gives false rather than an exception.
            Assert.False(xlsx.importNVMDataFromXlsx(file + ".missing", ref packetsIn, ref seqsIn));

            Click("btnSequencesOperations_Click", write);
            Assert.Equal("NVM Data Written", Status(0));
            // Reading again after the write shows the edited sequence bytes persisted on the
            // board.
            Click("btnSequencesOperations_Click", read);
            F<NVMSequence[]>("sequences")[0].LoadData(ref back, 0, 0, 4);
            Assert.Equal(seq, back.Take(4));

            Control run = F<GroupBox>("grpSequencesExecution").Controls.Cast<Control>().First(c => c.Text == "Sequence 1");
            // Executing sequence 1 must put packet 0's register write onto the shared I2C bus,
            // where Peek reads it.
            Click("btnSequencesExecute_Click", run);
            Assert.Equal("Sequence 1 Executed", Status(0));
            Assert.Equal(0x42, I2CBus.Shared.Peek(0x70, 0x2030));
        }

        [Fact]
        public void IdPin_ReadAndAutoRead()
        {
            Click("btnReadIDPin_Click");
            Assert.Equal(AI3Board.IDPinReading.ToString(), F<TextBox>("txtIDReadingDec").Text);
            // The ohms box shows the resistance derived from the same reading, with an Ω suffix.
            Assert.Equal("52000Ω", F<TextBox>("txtIDReadingOhms").Text);
            F<CheckBox>("chkIDPinAutoRead").Checked = true;
            System.Windows.Forms.Timer timer = F<System.Windows.Forms.Timer>("timer1");
            // Checking auto-read starts timer1 with its interval taken from the interval box.
            Assert.True(timer.Enabled);
            Assert.Equal((int)F<WelrevexStyle.WelrevexNumericUpDown>("numIDPinAutoReadInterval").Value, timer.Interval);
            // Tick is called by hand because a Windows Forms timer raises Tick through a message
            // loop, and this thread runs none.
            Call(form, "timer1_Tick", timer, EventArgs.Empty);
            // The button read and the tick each add one sample to idPinFilter, giving a count of
            // 2.
            Assert.Equal(2, F<MovingAverage>("idPinFilter").valCount);
            // Both samples are the same reading, so the minimum equals it.
            Assert.Equal(AI3Board.IDPinReading.ToString(), F<TextBox>("txtIDPinValueMin").Text);
        }

        [Fact]
        public void LogWindow_ShowsBoardCommands()
        {
            Click("logToolStripMenuItem_Click");
            // The menu handler creates the log form and keeps it in _logForm.
            LogForm log = F<LogForm>("_logForm");
            Assert.NotNull(log);
            Click("btnReadIDPin_Click");
            // Board commands issued after the log opens are written to its output box by name.
            Assert.Contains("GetIDPinVoltage", Field<RichTextBox>(log, "txtLogOutput").Text);
            log.Close();
            // Closing the log form clears the form's reference to it.
            Assert.Null(F<LogForm>("_logForm"));
        }

        /// <summary>
        /// Intel HEX image: a 16-byte record at 0x4000 holding 0x00–0x0F, a 4-byte record at 0x4010
        /// holding 0x10–0x13, then the end-of-file record. Together these make the 20 bytes 0..19
        /// checked in flash.
        /// </summary>
        private const string Hex = ":10400000000102030405060708090A0B0C0D0E0F38\n:044010001011121366\n:00000001FF\n";

        /// <summary>
        /// Uses the SHA-256 of the UTF-8 key text as the AES key, places a fresh random IV before
        /// the ciphertext and Base64-encodes the whole. DecryptString is expected to take that
        /// layout apart.
        /// </summary>
        private static string Encrypt(string key, string text)
        {
            using (SHA256 sha = SHA256.Create())
            using (Aes aes = Aes.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        [Fact]
        public void FirmwareUpdate_ThroughTheBootloader()
        {
            FirmwareUtility fuForm = new FirmwareUtility(board);
            FirmwareUpdate fu = Field<FirmwareUpdate>(fuForm, "fu");
            // ProgramDevice returns -1 before the bootloader connection exists.
            Assert.Equal(-1, fu.ProgramDevice());
            Call(fuForm, "button_click", Field<Control>(fuForm, "btnEnterFUMode"), EventArgs.Empty);
            // Entering firmware-update mode connects asynchronously, so the test waits for status
            // item 1 to read "Connected".
            WaitFor(() => Field<StatusStrip>(fuForm, "ssStatus").Items[1].Text == "Connected");
            // Once connected, it returns -2 while no hex has been loaded.
            Assert.Equal(-2, fu.ProgramDevice());

            // Round-trips the image through the form's own key, so LoadHexString receives what the
            // form's decryption produces.
            string text = AesOperation.DecryptString(Field<string>(fuForm, "key"), Encrypt(Field<string>(fuForm, "key"), Hex));
            Assert.True(fu.LoadHexString(text));
            Call(fuForm, "button_click", Field<Control>(fuForm, "btnProgramFlash"), EventArgs.Empty);
            // Programming must place the 20 image bytes at flash offset 0x4000, leave the
            // bootloader, and let AI3COM reconnect.
            Assert.Equal(Enumerable.Range(0, 20).Select(i => (byte)i), AI3Bootloader.Flash.Skip(0x4000).Take(20));
            Assert.False(AI3Board.InBootloader);
            WaitFor(() => board.connected);
            fuForm.Dispose();
            StandIns.StopPolling(fu);
        }

        [Fact]
        public void FirmwareFile_BadHexIsRefused()
        {
            FirmwareUpdate fu = new FirmwareUpdate();
            // "66" appears only as the second record's checksum, so this corrupts that checksum.
            Assert.False(fu.LoadHexString(Hex.Replace("66", "67")));
            // Removes the end-of-file record. The next line has no leading colon, so neither can
            // be accepted.
            Assert.False(fu.LoadHexString(Hex.Replace(":00000001FF\n", "")));
            Assert.False(fu.LoadHexString("10400000"));
            // Without a bootloader connection, JumpToApplication returns -1.
            Assert.Equal(-1, fu.JumpToApplication());
            StandIns.StopPolling(fu);
        }
    }
}
