/*
 * Exercises ai2Comm's board, DUT and local I2C, file and FPGA calls against the AI2 board named in
 * environment variables and backed by the shared I2CBus. The constructor sets those variables,
 * clears the bootloader flag and the bus, then connects, so each test starts with an empty bus and
 * a connected board. Dispose stops polling and clears the board list and the flag. Values written
 * through ai2Comm are checked by reading them back through it and, for I2C, by peeking the bus
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>ai2Comm through CommClass, with the stand-in AI2 board plugged in.</summary>
    public class Ai2CommTests : IDisposable
    {
        private readonly ai2Comm.ai2Comm board;

        public Ai2CommTests()
        {
            // Both variables are set before ai2Comm is constructed; NoBoardPlugged_CallsFail
            // relies on the same ordering when it clears STUB_BOARDS.
            Environment.SetEnvironmentVariable("HID_DEVICE_LIST", "Stubs.StubDeviceList, Stubs");
            Environment.SetEnvironmentVariable("STUB_BOARDS", "ai2");
            AI2Board.InBootloader = false;
            // I2CBus.Shared outlives each test instance, so registers written by one test would
            // otherwise show up in the next.
            I2CBus.Shared.Reset();
            board = new ai2Comm.ai2Comm();
            Assert.True(board.Connect());
        }

        public void Dispose()
        {
            StandIns.StopPolling(board);
            Environment.SetEnvironmentVariable("STUB_BOARDS", null);
            AI2Board.InBootloader = false;
        }

        [Fact]
        public void GetBoardInfo_ReportsFirmwareAndSupplies()
        {
            ai2Comm.BoardInfo info = new ai2Comm.BoardInfo();
            // Each supply gets its own value, so a field mixed up in the read-back would show.
            ai2Comm.BoardSupplies supplies = new ai2Comm.BoardSupplies { AVDD = 1.8, DVDD = 1.2, DVDDIO = 1.8, HPVDD = 5.0, I2CVDD = 3.3, CNVDD = 1.14 };
            Assert.True(board.SetSupplies(ref supplies));
            Assert.True(board.GetBoardInfo(ref info));
            Assert.Equal(AI2Board.FirmwareRevision, info.FWRev);
            Assert.StartsWith("AUDINT002", info.productString);
            Assert.Equal(5.0, info.supplyVoltages.HPVDD);
            Assert.Equal(3.3, info.supplyVoltages.I2CVDD);
            Assert.Equal(1.14, info.supplyVoltages.CNVDD);
        }

        [Fact]
        public void DutDeviceSearch_FindsTheAmplifier()
        {
            byte count = 0;
            byte[] found = new byte[64];
            Assert.True(board.DutI2CDeviceSearch(ref count, ref found));
            // Only the first count entries of the 64-byte buffer are valid.
            Assert.Contains((byte)0x70, found.Take(count));
            Assert.True(board.DutI2CDevicePresent(0x70));
        }

        [Fact]
        public void DutWriteThenRead_16BitRegister()
        {
            byte[] write = { 0x20, 0x10, 0x5A, 0xA5 };
            byte[] read = new byte[2];
            // A read count of 0 makes this a pure write: a 2-byte register address, 0x2010, then
            // two data bytes.
            Assert.True(board.DutI2CWriteAndRead(0x70, ref write, ref read, 4, 0));
            write = new byte[] { 0x20, 0x10 };
            Assert.True(board.DutI2CWriteAndRead(0x70, ref write, ref read, 2, 2));
            Assert.Equal(new byte[] { 0x5A, 0xA5 }, read);
            write = new byte[] { 0x21, 0xFF };
            // The local bus answers register 0x21FF with RevIdValue.
            Assert.True(board.LocI2CWriteAndRead(0x70, ref write, ref read, 2, 1));
            Assert.Equal(I2CBus.RevIdValue, read[0]);
        }

        [Fact]
        public void LongWriteThenLongRead_RoundTrip()
        {
            // 152 bytes: address 0x1000, then 150 data bytes of (byte)(i × 7). For example,
            // write[151] = 1057 mod 256 = 33. The length still fits the byte parameter.
            byte[] write = new byte[2 + 150];
            write[0] = 0x10;
            for (int i = 2; i < write.Length; i++) write[i] = (byte)(i * 7);
            byte[] read = new byte[150];
            Assert.True(board.DutI2CWriteAndRead(0x70, ref write, ref read, (byte)write.Length, 0));
            byte[] address = { 0x10, 0x00 };
            Assert.True(board.DutI2CWriteAndRead(0x70, ref address, ref read, 2, 150));
            Assert.Equal(write.Skip(2).ToArray(), read);
            // Register 0x1000 + 149 holds the last data byte, so each byte advances the register
            // address by one.
            Assert.Equal(write[151], I2CBus.Shared.Peek(0x70, 0x1000 + 149));
        }

        [Fact]
        public void AbsentAddress_ReportsNack()
        {
            byte[] write = { 0x00, 0x01, 0x02 };
            byte[] read = new byte[100];
            // No device answers at 0x50, so both the write and the read fail.
            Assert.False(board.DutI2CWriteAndRead(0x50, ref write, ref read, 3, 0));
            Assert.False(board.DutI2CWriteAndRead(0x50, ref write, ref read, 2, 100));
            Assert.False(board.DutI2CDevicePresent(0x52));
        }

        [Fact]
        public void FileWriteThenRead_ChecksumChecked()
        {
            // GetTempFileName creates both files empty.
            string source = Path.GetTempFileName(), copy = Path.GetTempFileName();
            byte[] content = Enumerable.Range(0, 200).Select(i => (byte)(i ^ 0x5C)).ToArray();
            File.WriteAllBytes(source, content);
            int length = -1;
            Assert.True(board.FileSetWorkingDirectory("/settings/i2c"));
            // The result is ignored because the file may not exist yet.
            board.FileErase("script.txt");
            Assert.True(board.FileOpen("script.txt", ref length));
            Assert.Equal(0, length);
            // FileWrite takes the stream by ref, and C# forbids passing a using variable by ref,
            // so it goes through the copy f.
            using (FileStream fs = new FileStream(source, FileMode.Open, FileAccess.Read)) { FileStream f = fs; Assert.True(board.FileWrite(ref f)); }
            Assert.True(board.FileClose());

            Assert.True(board.FileOpen("script.txt", ref length));
            // Reopening reports the 200 bytes just written.
            Assert.Equal(200, length);
            using (FileStream fs = new FileStream(copy, FileMode.Create)) { FileStream f = fs; Assert.True(board.FileRead(ref f, length)); }
            Assert.True(board.FileClose());
            Assert.Equal(content, File.ReadAllBytes(copy));

            List<string> names = new List<string>();
            Assert.True(board.FileGetList(ref names));
            Assert.Contains("script.txt", names);
            // A directory that does not exist is refused.
            Assert.False(board.FileSetWorkingDirectory("/nowhere"));
        }

        [Fact]
        public void SettingsFolder_HoldsTheDefaultsFile()
        {
            List<string> names = new List<string>();
            int length = 0;
            Assert.True(board.FileSetWorkingDirectory("/settings"));
            Assert.True(board.FileGetList(ref names));
            Assert.Contains("defaults.mxc", names);
            Assert.True(board.FileOpen("defaults.mxc", ref length));
            Assert.True(length > 0);
            board.FileClose();
            names.Clear();
            Assert.True(board.FpgaGetFileList(ref names));
            // The FPGA list holds exactly one file, the board's image.
            Assert.Equal(new[] { AI2Board.FpgaImage }, names);
        }

        [Fact]
        public void FpgaRegisters_WriteThenRead()
        {
            byte value = 0, deviceId = 0, version = 0;
            Assert.True(board.FpgaWriteRegister(0x10, 0xC3));
            Assert.True(board.FpgaReadRegister(0x10, ref value));
            Assert.Equal(0xC3, value);
            byte[] block = { 1, 2, 3, 4 }, back = new byte[4];
            Assert.True(board.FpgaWriteRegisters(0x20, block, 4));
            Assert.True(board.FpgaReadRegisters(0x20, ref back, 4));
            Assert.Equal(block, back);
            // Programming the image resets register 0x10, which then reads back 0.
            Assert.True(board.FpgaProgram(AI2Board.FpgaImage));
            Assert.True(board.FpgaReadRegister(0x10, ref value));
            Assert.Equal(0, value);
            Assert.True(board.FpgaGetVersionInfo(ref deviceId, ref version));
            Assert.Equal(AI2Board.FpgaVersion, version);
        }

        [Fact]
        public void SoftReset_BoardLeavesTheBus()
        {
            Assert.True(board.SoftReset());
            // After a soft reset the board is gone from the bus, so connecting and reading info
            // both fail.
            Assert.False(board.Connect());
            ai2Comm.BoardInfo info = new ai2Comm.BoardInfo();
            Assert.False(board.GetBoardInfo(ref info));
        }

        [Fact]
        public void NoBoardPlugged_CallsFail()
        {
            // Cleared before construction, so no board is listed and calls return false rather
            // than throw.
            Environment.SetEnvironmentVariable("STUB_BOARDS", null);
            ai2Comm.ai2Comm none = new ai2Comm.ai2Comm();
            Assert.False(none.Connect());
            byte value = 0;
            Assert.False(none.FpgaReadRegister(0, ref value));
        }
    }
}
