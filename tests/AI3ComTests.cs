using System;
using System.Linq;
using System.Threading;
using AUDINT003Comms;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One AI3COM for the class: it finds boards on its own timer, as the programs use it. The board
    /// stays plugged in between tests, so that the timer does not drop it in the middle of one, and
    /// is left with its factory settings.
    /// </summary>
    public class AI3ComFixture : IDisposable
    {
        public readonly AI3COM Board;
        /// <summary>
        /// Holds only the latest text passed to cbAppendLog, which is why the tests check it with
        /// EndsWith after removing carriage returns.
        /// </summary>
        public string LastLog = "";

        public AI3ComFixture()
        {
            // The variables must be set before AI3COM is built, because they choose the device
            // list CommClass takes and which boards that list reports.
            Plug();
            Board = new AI3COM();
            Board._log.LogEnable = true;
            // With logging on and this callback hooked, tests can assert on logged messages such
            // as the firmware version and failure texts.
            Board._log.cbAppendLog += log => LastLog = log;
        }

        public void Dispose()
        {
            // A test may have left the board unplugged or reset, so it is connected first; the
            // factory restore and reset below are board commands.
            Connect();
            Board.RestoreFactoryDefaults();
            Board.ResetBoard();
            StandIns.StopPolling(Board);
            StandIns.Unplug();
            AI3Board.InBootloader = false;
        }

        public static void Plug()
        {
            Environment.SetEnvironmentVariable("HID_DEVICE_LIST", "Stubs.StubDeviceList, Stubs");
            Environment.SetEnvironmentVariable("STUB_BOARDS", "ai3");
            AI3Board.InBootloader = false;
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Polls up to 100 times at 50 ms, about 5 seconds. The final assert makes a condition
            // that never turns true fail the test instead of falling through.
            for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(50);
            Assert.True(condition());
        }

        /// <summary>Plugs the board in and connects once the connection timer has listed it.</summary>
        public void Connect()
        {
            Plug();
            // Connect is called only once the timer has put the board in deviceList.
            WaitFor(() => Board.deviceList.Count > 0);
            Assert.True(Board.Connect());
        }
    }

    /// <summary>AUDINT003Comms's AI3COM through CommClass, with the stand-in AI3 board plugged in.</summary>
    public class AI3ComTests : IClassFixture<AI3ComFixture>
    {
        private readonly AI3ComFixture fixture;
        private readonly AI3COM board;

        public AI3ComTests(AI3ComFixture fixture)
        {
            this.fixture = fixture;
            board = fixture.Board;
            // Shared is static state of the bus model, so it is reset to drop register values left
            // by earlier tests.
            I2CBus.Shared.Reset();
            fixture.Connect();
        }

        [Fact]
        public void SearchAndConnect_FillsDeviceInfo()
        {
            DeviceInfo device = board.connectedDevice;
            Assert.Equal("AUDINT003", device.DeviceString);
            Assert.Equal("AI3-0001", device.SerialString);
            Assert.Equal(AUDINT002Common.DeviceTypes.AUDINT003, device.DeviceType);
            Assert.Equal(USBMode.UAC1, device.UsbMode);
            Assert.True(device.NvmInfo.NVMAvailable);
            Assert.Equal(16, device.NvmInfo.SequenceCount);
            short version = 0;
            Assert.True(board.GetFirmwareVersion(ref version));
            Assert.Equal((short)AI3Board.FirmwareVersion, version);
            // GetFirmwareVersion is expected to log the version as text, so the last log line must
            // end with it.
            Assert.EndsWith("Version 1.20\n", fixture.LastLog.Replace("\r", ""));
        }

        [Fact]
        public void DutI2C_SearchThenWriteAndReadRegisters()
        {
            byte count = 0;
            byte[] found = new byte[64];
            Assert.True(board.DutI2CDeviceSearch(ref count, ref found));
            // Only the first count entries of found are filled by the search, hence Take(count).
            Assert.Contains((byte)0x70, found.Take(count));

            byte value = 0;
            Assert.True(board.DutI2CWriteSingleRegister_16bit(0x70, 0x2010, 0x5A));
            // Peek reads the bus model itself, so this checks that the write reached the modeled
            // device.
            Assert.Equal(0x5A, I2CBus.Shared.Peek(0x70, 0x2010));
            Assert.True(board.DutI2CReadSingleRegister_16bit(0x70, I2CBus.RevId, ref value));
            Assert.Equal(I2CBus.RevIdValue, value);

            // More than 60 bytes take the long write and long read commands.
            byte[] block = Enumerable.Range(0, 130).Select(i => (byte)(i * 3)).ToArray(), back = new byte[130];
            // The block values are i*3 truncated to a byte, so they wrap: i=86 gives 258, stored
            // as 2. The round trip therefore also covers wrapped values.
            Assert.True(board.DutI2CWriteMultipleRegisters_16bit(0x70, 0x3000, 130, block));
            Assert.True(board.DutI2CReadMultipleRegisters_16bit(0x70, 0x3000, 130, ref back));
            Assert.Equal(block, back);
            // The test expects no device at 0x52 on the bus model.
            Assert.False(board.DUTI2CDevicePresent(0x52));
        }

        [Fact]
        public void Supplies_SetThenReadBack_AndReportedUnasked()
        {
            SupplyChangeEventArgs reported = null;
            AI3COM.SupplyChangeEventHandler handler = (s, e) => reported = e;
            board.cbSupplyChange += handler;
            try
            {
                // With asynchronous reports on, the board is expected to post an unasked supply
                // report, which raises cbSupplyChange.
                Assert.True(board.EnableAsyncReports(true));
                BoardSupplies supplies = new BoardSupplies { AVDD = 1.5, DVDD = 1.2, DVDDIO = 1.8, HPVDD = 3.3, I2CVDD = 1.8, IOVDD = 2.3 };
                supplies.EN_AVDD = supplies.EN_DVDD = supplies.EN_5V = true;
                // 0x23 has three bits set (0, 1 and 5), one for each of the three enables set
                // above.
                Assert.Equal(0x23, supplies.enables);
                Assert.True(board.SetBoardSupplies(supplies));
                // UpdateDeviceInfo refreshes connectedDevice, whose SupplyVoltages are then
                // compared with the values that were set.
                Assert.True(board.UpdateDeviceInfo());

                BoardSupplies read = board.connectedDevice.SupplyVoltages;
                Assert.Equal(new[] { 1.5, 1.2, 1.8, 3.3, 1.8, 2.3 }, new[] { read.AVDD, read.DVDD, read.DVDDIO, read.HPVDD, read.I2CVDD, read.IOVDD });
                Assert.True(read.EN_AVDD && read.EN_DVDD && read.EN_5V);
                Assert.False(read.EN_DVDDIO || read.EN_HPVDD || read.EN_3V3 || read.SupplyAuto);
                // The unasked report may arrive on another thread, so the test waits for the
                // handler to have stored it.
                AI3ComFixture.WaitFor(() => reported != null);
                Assert.Equal(2.3, reported.Supplies.IOVDD);
                Assert.Equal(0x23, reported.Supplies.enables);
            }
            finally
            {
                board.cbSupplyChange -= handler;
                // Done in finally so later tests get no unasked reports even when an assertion
                // above fails.
                board.EnableAsyncReports(false);
            }
        }

        [Fact]
        public void DaiConfigAndChannelMaps_RoundTrip()
        {
            Assert.True(board.SetDAIMode(AI3COM.DAI_MODE.DAI_8CH_16BIT_TDM1_MASTER, true));
            Assert.True(board.SetPlaybackSource(AI3COM.DAI_PB_SOURCE.SIGGEN));
            Assert.True(board.EnableDAIOutputs(true, false, true));
            AI3COM.DAI_MODE mode = 0;
            AI3COM.DAI_PB_SOURCE source = 0;
            byte enables = 0;
            bool inverted = false;
            Assert.True(board.GetDAIInfo(ref mode, ref enables, ref source, ref inverted));
            Assert.Equal(AI3COM.DAI_MODE.DAI_8CH_16BIT_TDM1_MASTER, mode);
            Assert.Equal(AI3COM.DAI_PB_SOURCE.SIGGEN, source);
            // The three output flags passed to EnableDAIOutputs are expected to read back packed
            // as 0x12.
            Assert.Equal(0x12, enables);
            // inverted is expected true, matching the true passed to SetDAIMode.
            Assert.True(inverted);

            DAIChannelMap playback = new DAIChannelMap(), record = new DAIChannelMap();
            for (int slot = 0; slot < 8; slot++)
            {
                playback.SetChannel(slot, 7 - slot);
                // Playback maps slot s to channel 7-s. Record keeps slots 0 and 1 and gives every
                // other slot 8, which the checks below read back for slot 5.
                record.SetChannel(slot, slot < 2 ? slot : 8);
            }
            // The expected word puts slot s in the nibble at bits 4s to 4s+3. Slot 0, mapped to 7,
            // is the low digit, and slot 7, mapped to 0, is the top digit.
            Assert.Equal(0x01234567u, playback.GetWord());
            Assert.True(board.SetDAIChannelMaps(playback, record));
            DAIChannelMap pbRead = new DAIChannelMap(), recRead = new DAIChannelMap();
            Assert.True(board.GetDAIChannelMaps(ref pbRead, ref recRead));
            Assert.Equal(playback.GetWord(), pbRead.GetWord());
            Assert.Equal(8, recRead.GetChannel(5));
            Assert.Equal(1, recRead.GetChannel(1));
            // Only the record map is written back here, and it must then equal the one built
            // above.
            Assert.True(board.SetDAIRecordChannelMap(recRead));
            Assert.Equal(record.GetWord(), recRead.GetWord());
        }

        [Fact]
        public void MclkAndSignalGenerator_RoundTrip()
        {
            ClockingChangeEventArgs reported = null;
            AI3COM.ClockingChangeEventHandler handler = (s, e) => reported = e;
            board.cbClockChange += handler;
            try
            {
                Assert.True(board.EnableAsyncReports(true));
                int freq = 0;
                byte source = 0;
                // The frequency is set with source 1, read back, and must also appear as
                // PllFrequency in the unasked clocking report.
                Assert.True(board.SetMclkFrequency(22579200, 1));
                Assert.True(board.GetMclkFrequency(ref freq, ref source));
                Assert.Equal(22579200, freq);
                Assert.Equal(1, source);
                AI3ComFixture.WaitFor(() => reported != null);
                Assert.Equal(22579200, reported.PllFrequency);
            }
            finally
            {
                board.cbClockChange -= handler;
                board.EnableAsyncReports(false);
            }

            AI3COM.SGEN_MODE[] modes = new AI3COM.SGEN_MODE[8];
            // Unset slots keep the enum's zero value. Slot 1 is set afterwards through the
            // single-slot overload, so both setters are covered.
            modes[0] = AI3COM.SGEN_MODE.SINE;
            modes[2] = AI3COM.SGEN_MODE.PINK;
            Assert.True(board.SetSgenMode(modes));
            Assert.True(board.SetSgenMode(1, AI3COM.SGEN_MODE.SQUARE));
            Assert.True(board.SetSgenLevel(3, -1000));
            Assert.True(board.SetSgenEpsilon(7, 0x12345678));
            // New arrays are used for reading back, so the asserts cannot pass on the arrays that
            // were sent.
            modes = new AI3COM.SGEN_MODE[8];
            int[] levels = new int[8], epsilons = new int[8];
            Assert.True(board.GetSgenModes(ref modes));
            Assert.True(board.GetSgenLevels(ref levels));
            Assert.True(board.GetSgenEpsilons(ref epsilons));
            Assert.Equal(new[] { AI3COM.SGEN_MODE.SINE, AI3COM.SGEN_MODE.SQUARE, AI3COM.SGEN_MODE.PINK }, modes.Take(3).ToArray());
            Assert.Equal(-1000, levels[3]);
            Assert.Equal(0x12345678, epsilons[7]);
        }

        [Fact]
        public void Gpio_OutputsDriveTheirInputs()
        {
            Assert.True(board.GPIOSetExtDirections(0xF0));
            Assert.True(board.GPIOSetExtOutputs(0x05));
            GpioInfo info = new GpioInfo();
            Assert.True(board.GPIOGetInfo(ref info));
            Assert.Equal(0xF0, info.ExtDirections);
            Assert.Equal(0xF5, info.ExtInputs);
            byte inputs = 0;
            Assert.True(board.GPIOGetExtInputs(ref inputs));
            Assert.Equal(0xF5, inputs);
            ushort idPin = 0;
            Assert.True(board.GetIDPinVoltage(ref idPin));
            Assert.Equal(AI3Board.IDPinReading, idPin);
        }

        [Fact]
        public void Nvm_WriteReadSequence_ThenExecuteReachesTheDut()
        {
            NVMInfo info = new NVMInfo();
            Assert.True(board.NVMGetInfo(ref info));
            // Arrays are sized from NVMGetInfo, so NVMWriteAll gets every sequence and packet slot
            // the board reports.
            NVMSequence[] sequences = Enumerable.Range(0, info.SequenceCount).Select(i => new NVMSequence(info.SequenceSize)).ToArray();
            NVMPacket[] packets = Enumerable.Range(0, info.PacketCount).Select(i => new NVMPacket(info.PacketSize)).ToArray();
            byte[] sequence = { 0x00, 0x02, 0x00, 0x05, 0xFF, 0xFF };
            // Sequence 0 names packets 2 and 5 as 16-bit words before an FFFF end. Executing it
            // must leave AB at 0x2040 and EF at 0x2042, the last data byte of the second packet.
            byte[] first = { 0x70, 3, 0x20, 0x40, 0xAB }, second = { 0x70, 4, 0x20, 0x41, 0xCD, 0xEF };
            sequences[0].StoreData(ref sequence, 0, 0, sequence.Length);
            packets[2].StoreData(ref first, 0, 0, first.Length);
            packets[5].StoreData(ref second, 0, 0, second.Length);
            int progress = 0;
            AI3COM.ProgressEventHandler handler = (s, e) => { if (e.Action == ProgressEventArgs.ActionType.SetValue) progress = e.Value; };
            board.cbProgress += handler;
            try
            {
                Assert.True(board.NVMWriteAll(ref sequences, ref packets));
                // The last SetValue progress event of the write must carry 100.
                Assert.Equal(100, progress);

                NVMSequence[] readSequences;
                NVMPacket[] readPackets;
                Assert.True(board.NVMReadAll(out readSequences, out readPackets));
                byte[] back = new byte[info.PacketSize];
                readSequences[0].LoadData(ref back, 0, 0, sequence.Length);
                Assert.Equal(sequence, back.Take(sequence.Length));
                readPackets[5].LoadData(ref back, 0, 0, info.PacketSize);
                Assert.Equal(second, back.Take(second.Length));
            }
            finally
            {
                board.cbProgress -= handler;
            }

            // Index 1 runs what was stored in sequences[0]. With the 16 sequences asserted in the
            // first test, 17 is past the end, so it fails and logs.
            Assert.True(board.NVMExecuteSequence(1));
            Assert.Equal(0xAB, I2CBus.Shared.Peek(0x70, 0x2040));
            Assert.Equal(0xEF, I2CBus.Shared.Peek(0x70, 0x2042));
            Assert.False(board.NVMExecuteSequence(17));
            Assert.EndsWith("17 is not a valid sequence index.\n", fixture.LastLog.Replace("\r", ""));
        }

        [Fact]
        public void SaveDefaults_ThenReset_BoardComesBackInTheSavedUsbMode()
        {
            try
            {
                // CONTROL_ONLY is saved as the USB mode. After the reset the board drops off, the
                // timer notices, and the reconnect must report the saved mode.
                Assert.True(board.SaveDefaults(USBMode.CONTROL_ONLY));
                Assert.True(board.ResetBoard());
                AI3ComFixture.WaitFor(() => !board.connected);
                fixture.Connect();
                Assert.Equal(USBMode.CONTROL_ONLY, board.connectedDevice.UsbMode);
            }
            finally
            {
                // Done in finally so later tests see the factory USB mode (UAC1) even when an
                // assertion above failed.
                Assert.True(board.RestoreFactoryDefaults());
                Assert.True(board.ResetBoard());
                AI3ComFixture.WaitFor(() => !board.connected);
            }
            fixture.Connect();
            Assert.Equal(USBMode.UAC1, board.connectedDevice.UsbMode);
        }

        [Fact]
        public void UnpluggedBoard_CommandsFail()
        {
            DeviceInfo lost = null;
            AI3COM.cbConnectedHandler handler = (d, up) => { if (!up) lost = d; };
            board.cbConnect += handler;
            try
            {
                Environment.SetEnvironmentVariable("STUB_BOARDS", null);
                AI3ComFixture.WaitFor(() => lost != null);
                Assert.False(board.connected);
                byte count = 0;
                byte[] found = new byte[64];
                Assert.False(board.DutI2CDeviceSearch(ref count, ref found));
                Assert.EndsWith("DutI2CDeviceSearch() FAILED: No board connected\n", fixture.LastLog.Replace("\r", ""));
                // Connect fails while nothing is plugged in. The next test's constructor plugs the
                // board back in.
                Assert.False(board.Connect());
            }
            finally
            {
                board.cbConnect -= handler;
            }
        }
    }
}
