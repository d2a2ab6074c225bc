/*
 * Drives I2CBridge's I2Ccontrol against the Stubs bridge board and the shared emulated I2CBus. For
 * each test, the constructor points device discovery at Stubs.StubDeviceList through
 * HID_DEVICE_LIST, selects only the bridge board, clears the bus and connects. Dispose then drops
 * the board selection. The tests check status and device search, register writes read back one
 * byte and 130 bytes at a time, an NVM script of one sequence and one packet that performs a
 * register write, and failed transfers to an empty address.
 */
using System;
using System.Linq;
using I2CBridge;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>I2CBridge's I2Ccontrol through CommClass, with the stand-in I2C bridge plugged in.</summary>
    public class I2CBridgeTests : IDisposable
    {
        /// <summary>
        /// A fresh I2Ccontrol for each test, since xUnit builds the class again for every test
        /// method.
        /// </summary>
        private readonly I2Ccontrol bridge = new I2Ccontrol();

        public I2CBridgeTests()
        {
            Environment.SetEnvironmentVariable("HID_DEVICE_LIST", "Stubs.StubDeviceList, Stubs");
            Environment.SetEnvironmentVariable("STUB_BOARDS", "bridge");
            // Clearing the bus here keeps registers written by an earlier test from showing up in
            // this one.
            I2CBus.Shared.Reset();
            Assert.True(bridge.Connect());
        }

        public void Dispose() { Environment.SetEnvironmentVariable("STUB_BOARDS", null); }

        [Fact]
        public void StatusAndDeviceSearch()
        {
            double baud = 0;
            ushort version = 0;
            string hardware = "", serial = "", bootloader = "";
            byte count = 0;
            // The search fills this buffer and sets count; only the first count entries are
            // checked, hence Take(count).
            byte[] found = new byte[64];
            Assert.True(bridge.I2CDeviceSearch(ref count, ref found));
            Assert.Contains((byte)0x70, found.Take(count));
            Assert.True(bridge.I2CGetStatusPacket(ref baud, ref version, ref hardware, ref serial, ref bootloader));
            Assert.Equal(BridgeBoard.FirmwareVersion, version);
            Assert.StartsWith("I2C Bridge", hardware);
            // The rate the board really uses comes back as a double; any value within 5% of 400
            // kHz passes, and the getter must return the same value to three decimals.
            double actual = bridge.I2CSetBaudRate(400000);
            Assert.InRange(actual, 380000, 420000);
            Assert.Equal(actual, bridge.I2CGetBaudRate(), 3);
            // Below the slowest rate, the board is set to that rate.
            Assert.InRange(bridge.I2CSetBaudRate(50000), 78000, 80000);
            Assert.True(bridge.I2CDevicePresent(0x70));
        }

        [Fact]
        public void WriteThenRead_SingleAndMultiPacket()
        {
            byte value = 0;
            Assert.True(bridge.I2CWriteByte16bit(0x70, 0x2010, 0x3C));
            Assert.True(bridge.I2CReadByte16bit(0x70, 0x2010, ref value));
            Assert.Equal(0x3C, value);

            // Two register-address bytes (0x11, 0x00) followed by 130 payload bytes counting down
            // from 253 at index 2 to 124 at index 131; the total of 132 still fits the byte length
            // argument.
            byte[] data = new byte[2 + 130];
            data[0] = 0x11;
            for (int i = 2; i < data.Length; i++) data[i] = (byte)(255 - i);
            Assert.True(bridge.I2CWrite(0x70, ref data, (byte)data.Length));
            byte[] address = { 0x11, 0x00 }, back = new byte[130];
            // Sends the same two-byte address and reads 130 bytes, which must equal the payload
            // written above.
            Assert.True(bridge.I2CWriteAndRead(0x70, ref address, ref back, 2, 130));
            Assert.Equal(data.Skip(2).ToArray(), back);
        }

        [Fact]
        public void NvmScript_WrittenReadBackAndExecuted()
        {
            ushort row = 0, page = 0, seqSize = 0, packetSize = 0, kb = 0, seqCount = 0, packetCount = 0;
            Assert.True(bridge.GetNVMInformation(ref row, ref page, ref seqSize, ref packetSize, ref kb, ref seqCount, ref packetCount));
            Assert.Equal(BridgeBoard.RowSize, row);
            Assert.True(bridge.EraseNVM());
            // Right after an erase no sequence 1 is stored, so running it is expected to fail.
            Assert.False(bridge.ExecuteI2CSequenceFromNVM(1));

            // Each row buffer is one full row of 0xFF with only its leading bytes set, so the row
            // size reported above decides the buffer lengths.
            byte[] sequences = Enumerable.Repeat((byte)0xFF, row).ToArray();
            sequences[0] = 1;                                   // sequence 1: packet 1
            byte[] packets = Enumerable.Repeat((byte)0xFF, row).ToArray();
            byte[] packet1 = { 0x70, 3, 0x20, 0x30, 0xAB };     // write 0xAB to register 0x2030
            Array.Copy(packet1, packets, packet1.Length);
            Assert.True(bridge.WriteNVM(BridgeBoard.SequenceStartRow, ref sequences, row));
            Assert.True(bridge.WriteNVM(BridgeBoard.PacketStartRow, ref packets, row));
            byte[] readBack = new byte[row];
            Assert.True(bridge.ReadNVM(BridgeBoard.PacketStartRow, ref readBack, row));
            Assert.Equal(packets, readBack);

            // Running sequence 1 replays packet 1 on the bus, so the register read below sees
            // 0xAB.
            Assert.True(bridge.ExecuteI2CSequenceFromNVM(1));
            byte value = 0;
            Assert.True(bridge.I2CReadByte16bit(0x70, 0x2030, ref value));
            Assert.Equal(0xAB, value);

            packets[0] = 0x50;                                  // a packet to an absent address fails
            Assert.True(bridge.WriteNVM(BridgeBoard.PacketStartRow, ref packets, row));
            Assert.False(bridge.ExecuteI2CSequenceFromNVM(1));
        }

        [Fact]
        public void AbsentAddress_TransfersFail()
        {
            byte value = 0;
            byte[] big = new byte[100];
            // No device answers at 0x50, so each transfer to it, one byte or 100, must report
            // failure.
            Assert.False(bridge.I2CDevicePresent(0x50));
            Assert.False(bridge.I2CReadByte(0x50, 0, ref value));
            Assert.False(bridge.I2CRead(0x50, 0, ref big, 100));
        }
    }
}
