// Stand-in: the I2C bridge board (USB HID 0x0B6A:0x0253, STUB_BOARDS name "bridge"); no board is attached
// here. It answers the commands of I2CBridge's I2Ccontrol from its own state: status, I2C on the shared emulated
// bus, the bit-rate generator value (BRG), GPIO, ADC, the Vout boost loop and its I2C script memory (NVM).
// Script memory, erased to 0xFF: sequences from row SequenceStartRow, SequenceSize bytes each, listing
// 1-based packet numbers up to the first 0x00/0xFF; packets from row PacketStartRow, PacketSize bytes each:
// [0] 8-bit I2C address, [1] byte count, then the bytes to write. Executing sequence n (1-based) writes
// its packets in order and fails on an empty sequence, an erased packet or a NACK.
using System;
using System.Linq;

namespace Stubs
{
    public class BridgeBoard : StubHidDevice
    {
        public const int VID = 0x0B6A, PID = 0x0253;
        public const ushort FirmwareVersion = 0x0230;
        public const int RowSize = 128, PageSize = 1024, SequenceSize = 16, PacketSize = 64, NvmSizeKB = 8;
        public const int SequenceCount = 16, PacketCount = 96, SequenceStartRow = 0, PacketStartRow = 2;

        private readonly I2CPort port = new I2CPort();
        private readonly byte[] nvm = Enumerable.Repeat((byte)0xFF, NvmSizeKB * 1024).ToArray();
        private readonly DateTime start = DateTime.UtcNow;
        private byte brg = 196, gpioDirections, gpioOutputs;
        private readonly byte[] boost = { 66, 4, 0, 0, 0 }; // Vout target (50 mV), temperature window, loop time (ms), enable

        public BridgeBoard() : base("bridge", VID, PID, "I2C Bridge", "BRG-0001") { }

        protected internal override byte[] Answer(byte[] rq)
        {
            byte[] r = Reply(rq);
            switch (rq[1])
            {
                case 0x01: Status(r); break;
                case 0x21: I2CPort.Search(r, I2CBus.Shared.Search()); break;
                case 0x24: port.WriteAndRead(rq, r); break;
                case 0x25: port.WriteLong(rq, r); break;
                case 0x26: port.ReadLong(rq, r); break;
                case 0x57: brg = rq[2]; r[2] = brg; break;
                case 0x60: if (rq[2] == 0x55 && rq[3] == 0xAA) NvmInfo(r); break;
                case 0x61: // erase all script memory
                    if (rq[2] == 0xAA && rq[3] == 0x99 && rq[4] == 0x66 && rq[5] == 0x55) { Fill(nvm, 0xFF); r[2] = 1; }
                    break;
                case 0x62: r[4] = Flag(RowChunk(rq, r, true)); break;
                case 0x63: r[4] = Flag(RowChunk(rq, r, false)); break;
                case 0x64: r[2] = rq[2]; r[3] = Flag(Execute(rq[2])); break;
                case 0x71: gpioDirections = (byte)(rq[2] & 0x07); r[2] = gpioDirections; break;
                case 0x72: gpioOutputs = (byte)(rq[2] & 0x07); r[2] = gpioOutputs; break;
                case 0x73: r[2] = gpioDirections; r[3] = gpioOutputs; r[4] = (byte)((gpioOutputs & gpioDirections) | (~gpioDirections & 0x07)); break;
                case 0x74: Adc(r, 2); PutUInt(r, 4, (uint)(DateTime.UtcNow - start).TotalMilliseconds); break;
                case 0x91: Array.Copy(rq, 2, boost, 0, boost.Length); r[2] = 1; break;
                case 0x92: Array.Copy(boost, 0, r, 2, boost.Length); r[7] = Flag(boost[2] != 0 || boost[3] != 0); Adc(r, 8); break;
            }
            return r;
        }

        private void Status(byte[] r)
        {
            r[2] = brg;
            r[4] = (byte)(FirmwareVersion >> 8); r[5] = (byte)(FirmwareVersion & 0xFF);
            PutString(r, 9, GetProductName(), 16);
            PutString(r, 33, GetSerialNumber(), 16);
            PutString(r, 49, "BTL 1.00", 16);
        }

        private static void NvmInfo(byte[] r)
        {
            r[2] = 1;
            int[] fields = { RowSize, PageSize, SequenceSize, PacketSize, NvmSizeKB, SequenceCount, PacketCount, SequenceStartRow, PacketStartRow };
            for (int i = 0; i < fields.Length; i++) { r[3 + 2 * i] = (byte)(fields[i] >> 8); r[4 + 2 * i] = (byte)fields[i]; }
        }

        /// <summary>Row [2], 60-byte chunk [3], data from [5]: written from the request, or read into the reply.</summary>
        private bool RowChunk(byte[] rq, byte[] r, bool write)
        {
            int offset = rq[3] * 60, count = Math.Min(60, RowSize - offset), at = rq[2] * RowSize + offset;
            if (count < 0 || at + count > nvm.Length) return false;
            if (write) Array.Copy(rq, 5, nvm, at, count);
            else Array.Copy(nvm, at, r, 5, count);
            return true;
        }

        private bool Execute(int sequence)
        {
            if (sequence < 1 || sequence > SequenceCount) return false;
            int at = SequenceStartRow * RowSize + (sequence - 1) * SequenceSize;
            byte[] packets = nvm.Skip(at).Take(SequenceSize).TakeWhile(p => p != 0x00 && p != 0xFF).ToArray();
            if (packets.Length == 0) return false;
            foreach (byte p in packets)
            {
                if (p > PacketCount) return false;
                int pa = PacketStartRow * RowSize + (p - 1) * PacketSize;
                if (nvm[pa] == 0xFF || nvm[pa + 1] > PacketSize - 2 || !I2CBus.Shared.Write(nvm[pa], Slice(nvm, pa + 2, nvm[pa + 1]))) return false;
            }
            return true;
        }

        /// <summary>The boost output as the ADC reads it: Vout target over a 6.6 V full scale.</summary>
        private void Adc(byte[] r, int at)
        {
            int value = Math.Min(0xFEFF, boost[0] * 50 * 0xFFFF / 6600);
            r[at] = (byte)(value >> 8); r[at + 1] = (byte)value;
        }

        private static void Fill(byte[] b, byte v) { for (int i = 0; i < b.Length; i++) b[i] = v; }
    }
}
