/*
 * xUnit tests that drive the MINIQUSB and USB2PMB1 classes against boards chosen through the
 * STUB_BOARDS environment variable, with I2C traffic landing on the shared I2CBus. xUnit builds a
 * new instance for each fact, so the constructor and Dispose wrap every test. The constructor
 * exposes only the CMOD board and resets the shared bus. Dispose disconnects the board and clears
 * the variable so later tests start from nothing.
 */
using System;
using Stubs;
using Welrevex.CmodComm;
using Welrevex.CmodComm.Datalink;
using Welrevex.CmodComm.Firmware;
using Xunit;

namespace Tests
{
    /// <summary>WelrevexCmodComm's MINIQUSB and USB2PMB1 as I2C uses them, with the stand-in FTDI boards.</summary>
    public class CmodCommTests : IDisposable
    {
        private readonly MINIQUSB board = new MINIQUSB { CmodLogCommentToConsole = false };

        public CmodCommTests()
        {
            // With only "cmod" listed, the USB2PMB1 adapter finds no board, as the last test
            // shows.
            Environment.SetEnvironmentVariable("STUB_BOARDS", "cmod");
            // I2CBus.Shared outlives test instances, so register writes such as 0x1024 would
            // otherwise carry into the next test.
            I2CBus.Shared.Reset();
        }

        public void Dispose()
        {
            // This runs even when a test has already disconnected or never connected, as the first
            // two tests do.
            board.CmodBoardDisconnect();
            Environment.SetEnvironmentVariable("STUB_BOARDS", null);
        }

        [Fact]
        public void Connect_ChecksTheBannerAndReadsTheBoardsSettings()
        {
            Assert.True(board.CmodBoardConnect());
            Assert.True(board.IsConnected);
            Assert.Equal("Welrevex ", board.BoardBannerMessage);
            Assert.Equal(0x24, board.I2CSpeed);
            Assert.True(board.LowLevelCommandWrappers.SupportsCmdA005);

            // The setter reads back what the board accepted, so a refused value leaves the earlier
            // 0x30.
            board.I2CSpeed = 0x30;
            Assert.Equal(0x30, board.I2CSpeed);
            board.I2CSpeed = 0x3A;      // no multiplier 10: refused, the board keeps its speed
            Assert.Equal(0x30, board.I2CSpeed);
            board.CmodBoardDisconnect();

            // Without a baud rate list the firmware class connects at its default.
            CmodCommFirmware plain = new CmodCommFirmware(myDataLink: new FTDIFTx232HUARTDataLink()) { CmodLogCommentToConsole = false };
            Assert.True(plain.CmodBoardConnect());
            plain.CmodBoardDisconnect();
        }

        [Fact]
        public void Connect_RefusesAWrongBannerOrNoBoard()
        {
            // "Other " is six characters, so connect reads six banner bytes and compares them
            // before giving up.
            board.CmodBoardBannerRequiredPrefix = "Other ";
            Assert.False(board.CmodBoardConnect());
            Assert.False(board.IsConnected);
            Assert.Equal("Welrev", board.BoardBannerMessage);      // as many bytes as the prefix has

            // With the variable cleared no board is listed, so both connect and a later I2C call
            // on the unconnected board return false.
            Environment.SetEnvironmentVariable("STUB_BOARDS", null);
            board.CmodBoardBannerRequiredPrefix = "Welrevex ";
            Assert.False(board.CmodBoardConnect());
            byte[] read;
            Assert.False(board.CmodI2CWriteAndReadBytes(0x70, new byte[] { 0x21, 0xFF }, 1, out read));
        }

        [Fact]
        public void I2CWriteAndRead_WritesThenReadsA16BitRegister()
        {
            Assert.True(board.CmodBoardConnect());
            byte[] read;
            // The first two bytes form register 0x1023, so 0xAB lands there and 0xCD at the next
            // register, 0x1024. A read count of zero makes this a pure write.
            Assert.True(board.CmodI2CWriteAndReadBytes(0x70, new byte[] { 0x10, 0x23, 0xAB, 0xCD }, 0, out read));
            Assert.Equal(0xCD, I2CBus.Shared.Peek(0x70, 0x1024));

            Assert.True(board.CmodI2CWriteAndReadBytes(0x70, new byte[] { 0x10, 0x23 }, 2, out read));
            Assert.Equal(new byte[] { 0xAB, 0xCD }, read);
            Assert.True(board.CmodI2CWriteAndReadBytes(0x70, new byte[] { 0x21, 0xFF }, 1, out read));
            Assert.Equal(I2CBus.RevIdValue, read[0]);
        }

        [Fact]
        public void I2C_AbsentAddressFails()
        {
            Assert.True(board.CmodBoardConnect());
            byte[] read;
            // I2C's presence probe: a write of nothing, no read.
            Assert.True(board.CmodI2CWriteAndReadBytes(0x90, new byte[0], 0, out read));
            Assert.False(board.CmodI2CWriteAndReadBytes(0x52, new byte[0], 0, out read));
            // On failure, read still comes back sized to the requested count, here one zero byte.
            Assert.False(board.CmodI2CWriteAndReadBytes(0x52, new byte[] { 0x21, 0xFF }, 1, out read));
            Assert.Equal(new byte[1], read);
        }

        [Fact]
        public void I2C_ByteCommandsFollowTheBus()
        {
            Assert.True(board.CmodBoardConnect());
            var w = board.LowLevelCommandWrappers;
            byte value;
            // Without a start condition no byte goes onto the bus, so the write reports failure.
            Assert.False(w.CmdA1_I2CWriteData(0x70));        // no start yet
            Assert.True(w.CmdA000_i2cStart());
            Assert.False(w.CmdA1_I2CWriteData(0x52));        // NACK
            // Stop succeeds after a NACK, which frees the bus for the next start.
            Assert.True(w.CmdA3_I2CStop());

            Assert.True(w.CmdA000_i2cStart());
            // 0x70 addresses the device for writing and 0x21 0xFE selects register 0x21FE. After
            // the repeated start, 0x71 is the same address with the read bit set. The ACKed read
            // returns 0x21FE and the NACKed last read returns 0x21FF.
            Assert.True(w.CmdA1_I2CWriteData(0x70));
            Assert.True(w.CmdA1_I2CWriteData(0x21));
            Assert.True(w.CmdA1_I2CWriteData(0xFE));
            Assert.True(w.CmdA001_i2cRepeatedStart());
            Assert.True(w.CmdA1_I2CWriteData(0x71));
            Assert.True(w.CmdA201_I2CReadACKMore(out value));
            Assert.Equal(I2CBus.DevIdHighValue, value);
            Assert.True(w.CmdA200_I2CReadNACKLast(out value));
            Assert.Equal(I2CBus.RevIdValue, value);
            Assert.True(w.CmdA3_I2CStop());
        }

        [Fact]
        public void USB2PMB1_ConnectsThroughItsMpsseLoopbackOnly()
        {
            var adapter = new USB2PMB1 { CmodLogCommentToConsole = false };
            // Connect expects an "MU" echo through the MPSSE loopback, which only a listed
            // usb2pmb1 board gives.
            Assert.False(adapter.CmodBoardConnect());       // the CMOD board does not echo "MU"

            Environment.SetEnvironmentVariable("STUB_BOARDS", "cmod,usb2pmb1");
            Assert.True(adapter.CmodBoardConnect());
            Assert.True(adapter.IsConnected);
            Assert.Equal("USB2PMB1", adapter.BoardBannerMessage);
            adapter.CmodBoardDisconnect();
        }
    }
}
