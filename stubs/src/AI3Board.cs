// Stand-in: the AI3 audio interface board (USB HID 0x0B6A:0x0046, STUB_BOARDS name "ai3"); no board is
// attached here. It answers the commands of AUDINT003Comms's AI3COM from its own state: supplies, DAI mode, enables and
// playback source, channel maps, MCLK, signal generator, GPIO, the ID pin, a 32 KB NVM of sequences and
// packets, USB mode and saved/factory defaults. I2C goes to the shared emulated bus. Supply and clock
// changes are also reported unasked (async reports) once AsyncStatus enables them. After ResetBoard it
// leaves the device list for its bootloader (InBootloader).
// NVM layout: 256-byte rows, 1 KB pages; 16 sequences of 64 bytes from row 0, 384 packets of 64 bytes from
// row 4. A sequence is a list of big-endian packet indices ended by 0xFFFF; a packet is one I2C write to
// the DUT: [0] 8-bit address, [1] byte count, then the bytes. NVMXfer runs sequence [2] (from 1).
using System;
using System.Linq;

namespace Stubs
{
    public class AI3Board : StubHidDevice
    {
        public const int VID = 0x0B6A, PID = 0x0046;
        public const ushort FirmwareVersion = 0x0120;
        public const ushort IDPinReading = 32750; // a 52 kOhm ID resistor on the attached DUT board

        /// <summary>Set by ResetBoard: the board has left for its bootloader and is gone from the list.</summary>
        public static bool InBootloader;

        // Settings, one block so that defaults are a copy of it: supplies (six rails in 20 mV steps, auto,
        // enables), DAI (mode | 0x80 BCLK invert, output enables, playback source), playback and record
        // channel maps, MCLK (source, frequency little-endian), USB mode, signal generator (mode word
        // little-endian, then eight epsilons and eight levels, int32 little-endian).
        private const int Supply = 0, Dai = 8, Maps = 11, Mclk = 19, Usb = 24, SgModes = 25, SgEpsilons = 29, SgLevels = 61, SettingsSize = 93;
        private static readonly byte[] Factory = new byte[SettingsSize];
        private byte[] settings, saved;

        private const int RowSize = 256, PageSize = 1024, RecordSize = 64, Sequences = 16, Packets = 384, PacketStartRow = 4;
        private readonly byte[] nvm = Enumerable.Repeat((byte)0xFF, 32 * 1024).ToArray();

        private byte dutDirections, dutOutputs, extDirections, extOutputs, asyncMask, irqFlags;
        private uint baud;

        // The DUT and local I2C ports, both on the shared emulated bus (the AI2 board's commands and layouts).
        private readonly I2CPort dut = new I2CPort(), local = new I2CPort();

        static AI3Board()
        {
            new byte[] { 90, 60, 90, 90, 90, 90, 1, 0x3F, 0x01, 0x13, 0x01, 0x10, 0x32, 0x54, 0x76, 0x10, 0x32, 0x54, 0x76, 0x00 }.CopyTo(Factory, 0);
            BitConverter.GetBytes(24576000).CopyTo(Factory, Mclk + 1);
            Factory[Usb] = 1;
        }

        public AI3Board() : base("ai3", VID, PID, "AUDINT003", "AI3-0001")
        {
            saved = (byte[])Factory.Clone();
            PowerOn();
        }

        /// <summary>The state after a reset: the saved defaults, GPIO as inputs but RST driven high, no async reports or IRQ service.</summary>
        private void PowerOn()
        {
            settings = (byte[])saved.Clone();
            dutDirections = 0x0F;
            dutOutputs = 0x10;
            extDirections = 0xFF;
            extOutputs = asyncMask = irqFlags = 0;
            baud = 400000;
        }

        public override bool Present { get { return !InBootloader; } }

        protected internal override byte[] Answer(byte[] rq)
        {
            byte[] r = Reply(rq);
            switch (rq[1])
            {
                case 0x01: ConnectionInfo(r); break;
                case 0x02: // ResetBoard: no reply; restarts in its bootloader, with the saved defaults
                    if (!Key(rq, 2, 0x55, 0xAA, 0x99, 0x33)) return r;
                    PowerOn();
                    InBootloader = true;
                    return null;
                case 0x03: // defaults: [8] restore the factory's, else save these; [7] sets the saved USB mode to [6]
                    if (!Key(rq, 2, 0x33, 0x55, 0xFE, 0xDA)) break;
                    saved = (byte[])(rq[8] == 1 ? Factory : settings).Clone();
                    if (rq[7] == 1) saved[Usb] = rq[6];
                    r[2] = 1;
                    break;
                case 0x14: Gpio(rq, r); break;
                case 0x15: r[2] = 1; r[3] = IDPinReading >> 8; r[4] = IDPinReading & 0xFF; break;
                case 0x21: case 0x22: I2CPort.Search(r, I2CBus.Shared.Search()); break;
                case 0x24: dut.WriteAndRead(rq, r); break;
                case 0x25: dut.WriteLong(rq, r); break;
                case 0x26: dut.ReadLong(rq, r); break;
                case 0x27: local.WriteAndRead(rq, r); break;
                case 0x28: local.WriteLong(rq, r); break;
                case 0x29: local.ReadLong(rq, r); break;
                case 0x57: // I2C baud rate [3-6]: the board runs at the rate asked for, within 10 kHz..1 MHz
                    baud = Math.Min(1000000u, Math.Max(10000u, GetUInt(rq, 3)));
                    r[2] = 1;
                    PutUInt(r, 3, baud);
                    break;
                case 0x30:
                    Array.Copy(rq, 3, settings, Supply, 6);
                    settings[Supply + 6] = rq[10];
                    settings[Supply + 7] = rq[11];
                    r[2] = 1;
                    Report(0x83, rq);
                    break;
                case 0x40: // DAI: each value applied when the flag after it is set
                    if (rq[4] == 1) settings[Dai] = rq[3];
                    if (rq[6] == 1) settings[Dai + 1] = rq[5];
                    if (rq[8] == 1) settings[Dai + 2] = rq[7];
                    r[2] = 1;
                    r[3] = settings[Dai]; r[5] = settings[Dai + 1]; r[7] = settings[Dai + 2];
                    break;
                case 0x41: // channel maps: [3] applies playback [5-8], [4] record [9-12]
                    if (rq[3] == 1) Array.Copy(rq, 5, settings, Maps, 4);
                    if (rq[4] == 1) Array.Copy(rq, 9, settings, Maps + 4, 4);
                    r[2] = 1;
                    Array.Copy(settings, Maps, r, 5, 8);
                    break;
                case 0x42: // MCLK: [4] applies source [3] and frequency [5-8]
                    if (rq[4] == 1)
                    {
                        settings[Mclk] = rq[3];
                        Array.Copy(rq, 5, settings, Mclk + 1, 4);
                    }
                    r[2] = 1;
                    r[3] = settings[Mclk];
                    Array.Copy(settings, Mclk + 1, r, 5, 4);
                    if (rq[4] == 1) Report(0x80, r);
                    break;
                case 0x43: // signal generator: [3] channels whose mode nibble in [5-8] applies, [4] whose epsilon applies
                    uint modes = BitConverter.ToUInt32(settings, SgModes), asked = BitConverter.ToUInt32(rq, 5);
                    for (int ch = 0; ch < 8; ch++)
                        if ((rq[3] & (1 << ch)) != 0) modes = (modes & ~(0xFu << (4 * ch))) | (asked & (0xFu << (4 * ch)));
                    BitConverter.GetBytes(modes).CopyTo(settings, SgModes);
                    SetChannels(rq, r, SgEpsilons);
                    Array.Copy(settings, SgModes, r, 5, 4);
                    break;
                case 0x44: SetChannels(rq, r, SgLevels); break;
                case 0x45: asyncMask = rq[5]; r[2] = 1; break;
                case 0x46: irqFlags = rq[2]; r[2] = 1; break;
                case 0x50: NvmInfo(rq, r); break;
                case 0x51: // erase page [6]
                    if (!Key(rq, 2, 0xAA, 0x99, 0x66, 0x55) || (rq[6] + 1) * PageSize > nvm.Length) break;
                    for (int i = 0; i < PageSize; i++) nvm[rq[6] * PageSize + i] = 0xFF;
                    r[2] = 1;
                    break;
                case 0x52: RowBlock(rq, r, true); break;
                case 0x53: RowBlock(rq, r, false); break;
                case 0x54: r[3] = Flag(RunSequence(rq[2])); break;
            }
            return r;
        }

        private void ConnectionInfo(byte[] r)
        {
            r[3] = settings[Usb];
            r[4] = FirmwareVersion >> 8; r[5] = FirmwareVersion & 0xFF;
            r[6] = (byte)(baud >> 16); r[7] = (byte)(baud >> 8); r[8] = (byte)baud;
            // Text fields are 16 bytes, padded with spaces.
            PutString(r, 9, "AUDINT003".PadRight(16), 16);
            Array.Copy(settings, Supply, r, 25, 8);
            PutString(r, 33, GetSerialNumber().PadRight(16), 16);
            PutString(r, 49, "BTL 1.04".PadRight(16), 16);
        }

        private static bool Key(byte[] rq, int at, params byte[] key)
        {
            return rq.Skip(at).Take(key.Length).SequenceEqual(key);
        }

        /// <summary>Sends an async report of this type, if AsyncStatus enabled it, laid out as the given command report.</summary>
        private void Report(byte type, byte[] layout)
        {
            if ((asyncMask & (1 << (type - 0x80))) == 0) return;
            byte[] report = (byte[])layout.Clone();
            report[1] = type;
            Post(report);
        }

        /// <summary>[4] channels whose int32 at [9 + 4 x channel] applies to the eight values at settings[at]; all eight in the reply.</summary>
        private void SetChannels(byte[] rq, byte[] r, int at)
        {
            for (int ch = 0; ch < 8; ch++)
                if ((rq[4] & (1 << ch)) != 0) Array.Copy(rq, 9 + 4 * ch, settings, at + 4 * ch, 4);
            Array.Copy(settings, at, r, 9, 32);
            r[2] = 1;
        }

        /// <summary>[3-10] DUT direction, DUT output, EXT direction, EXT output, each with its apply flag; a set direction bit is an input, read high.</summary>
        private void Gpio(byte[] rq, byte[] r)
        {
            if (rq[4] == 1) dutDirections = rq[3];
            if (rq[6] == 1) dutOutputs = rq[5];
            if (rq[8] == 1) extDirections = rq[7];
            if (rq[10] == 1) extOutputs = rq[9];
            r[2] = 1;
            r[3] = dutDirections; r[4] = (byte)(dutDirections | (dutOutputs & ~dutDirections)); r[5] = dutOutputs;
            r[7] = extDirections; r[8] = (byte)(extDirections | (extOutputs & ~extDirections)); r[9] = extOutputs;
        }

        private static void NvmInfo(byte[] rq, byte[] r)
        {
            if (!Key(rq, 2, 0x55, 0xAA)) return;
            r[2] = 1;
            int[] fields = { RowSize, PageSize, RecordSize, RecordSize, 32, Sequences, Packets, 0, PacketStartRow };
            for (int i = 0; i < fields.Length; i++) { r[3 + 2 * i] = (byte)(fields[i] >> 8); r[4 + 2 * i] = (byte)fields[i]; }
        }

        /// <summary>Block [3] (60 bytes from [5]) of row [2]; status [4].</summary>
        private void RowBlock(byte[] rq, byte[] r, bool write)
        {
            int start = rq[2] * RowSize + rq[3] * 60, count = Math.Min(60, RowSize - rq[3] * 60);
            if (count <= 0 || start + count > nvm.Length) return;
            if (write) Array.Copy(rq, 5, nvm, start, count);
            else Array.Copy(nvm, start, r, 5, count);
            r[4] = 1;
        }

        private bool RunSequence(int number)
        {
            if (number < 1 || number > Sequences) return false;
            for (int at = (number - 1) * RecordSize, end = at + RecordSize; at < end; at += 2)
            {
                int index = (nvm[at] << 8) | nvm[at + 1];
                if (index == 0xFFFF) break;
                if (index >= Packets) return false;
                int packet = PacketStartRow * RowSize + index * RecordSize;
                int count = Math.Min((int)nvm[packet + 1], RecordSize - 2);
                if (!I2CBus.Shared.Write(nvm[packet], nvm.Skip(packet + 2).Take(count).ToList())) return false;
            }
            return true;
        }
    }
}
