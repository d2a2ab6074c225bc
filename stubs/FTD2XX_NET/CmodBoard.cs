// Stand-in: the CMOD board (STUB_BOARDS "cmod") behind its FTDI UART: the board's firmware.
// Held in reset while DTR is set, it sends its banner when DTR is released (a CR restarts it too),
// then answers the commands that WelrevexCmodComm's Wrapper sends, its I2C on the shared emulated bus
// (Stubs.I2CBus.Shared). No SPI device is attached: MISO reads high.
// Reply to each Wrapper command (the format Wrapper reads): a status byte (0x00 done or ACK, 0x01 NACK,
// 0x02 no I2C transaction open, 0x03 value out of range, 0xFF unknown command), then the data bytes
// of that command, always their full count. The pin commands 0xE0-0xFF answer one byte: the level.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Stubs;

namespace FTD2XX_NET
{
    class CmodBoard : FtdiDevice
    {
        public const string Banner = "Welrevex MINIQUSB CMOD A7 firmware 1.0\r\n";
        const byte OK = 0x00, NACK = 0x01, NoTransaction = 0x02, BadValue = 0x03, Unknown = 0xFF;
        // Bit n: the 0xA0 sub-command n is served (S, Sr, capabilities, write-read-stop, the three SPI transfers).
        const int Capabilities = 1 << 0x0 | 1 << 0x1 | 1 << 0x2 | 1 << 0x5 | 1 << 0xA | 1 << 0xB | 1 << 0xC;
        // Bits 0-3: the 0xDF sub-commands 0x00, 0x01, 0x10, 0x11 are served.
        const byte GpioOptions = 0x0F;
        static readonly double[] periodMultipliers = { 1.0, 1.25, 1.6, 2.0, 2.5, 3.2, 4.0, 5.0, 6.25, 8.0 };

        readonly List<byte> pending = new List<byte>();
        readonly byte[] pins = new byte[256];
        readonly List<byte> written = new List<byte>();
        bool heldInReset, inTransaction, addressAcked;
        int address;
        byte i2cSpeed, spiSpeed, spiConfig;

        I2CBus Bus { get { return I2CBus.Shared; } }

        /// <summary>Powered up: started, its banner waiting in the chip's buffer.</summary>
        public CmodBoard() { Restart(); }

        public override void SetDTR(bool enable)
        {
            if (enable) heldInReset = true;
            else if (heldInReset) { heldInReset = false; Restart(); }
        }

        void Restart()
        {
            Rx.Clear();
            pending.Clear();
            Array.Clear(pins, 0, pins.Length);
            written.Clear();
            inTransaction = false;
            address = -1;
            i2cSpeed = 0x24;    // 400 kHz
            spiSpeed = 0x16;    // 2.5 MHz
            spiConfig = 0;
            Answer(Encoding.ASCII.GetBytes(Banner));
        }

        public override void Receive(byte[] data)
        {
            if (heldInReset) return;
            pending.AddRange(data);
            int used;
            while (pending.Count > 0 && (used = Execute()) > 0) pending.RemoveRange(0, used);
        }

        bool Has(int count) { return pending.Count >= count; }

        void Reply(byte status, params byte[] data)
        {
            Answer(status);
            Answer(data);
        }

        /// <summary>Runs the command at the head of pending; its length, or 0 while it is incomplete.</summary>
        int Execute()
        {
            byte op = pending[0];
            if (op >= 0xE0)
            {
                if (!Has(2)) return 0;
                if (op >= 0xF0) pins[op & 0x0F] = (byte)(pending[1] & 1);
                Answer(pins[op & 0x0F]);
                return 2;
            }
            switch (op)
            {
                case 0x0D:
                    Restart();      // drops what is pending, so nothing is left to run
                    return 0;
                case 0xA0:
                    return Has(2) ? StartCommand(pending[1]) : 0;
                case 0xA1:
                    if (!Has(2)) return 0;
                    Reply(WriteByte(pending[1]));
                    return 2;
                case 0xA2:
                    if (!Has(2)) return 0;
                    ReadByte();
                    return 2;
                case 0xA3:
                    Stop();
                    Reply(OK);
                    return 1;
                case 0xA6:
                    return Setting(ref i2cSpeed, true);
                case 0xAD:
                    return Setting(ref spiSpeed, true);
                case 0xAE:
                    return Setting(ref spiConfig, false);
                case 0xAF:
                    if (!Has(2)) return 0;
                    Reply(OK, 0xFF);
                    return 2;
                case 0xDE:
                    if (!Has(2)) return 0;
                    Reply(Delay(pending[1]));
                    return 2;
                case 0xDF:
                    return Has(2) ? GpioCommand(pending[1]) : 0;
                default:
                    Reply(Unknown);
                    return 1;
            }
        }

        /// <summary>Bit 7 of the value asks for the setting; a frequency's multiplier nibble runs 0-9.</summary>
        int Setting(ref byte setting, bool frequency)
        {
            if (!Has(2)) return 0;
            byte value = pending[1];
            if ((value & 0x80) != 0) Reply(OK, setting);
            else if (frequency && (value & 0x0F) > 9) Reply(BadValue, setting);
            else { setting = value; Reply(OK, setting); }
            return 2;
        }

        int StartCommand(byte sub)
        {
            switch (sub)
            {
                case 0x00:
                    FlushWrite();
                    inTransaction = true;
                    address = -1;
                    Reply(OK);
                    return 2;
                case 0x01:
                    if (inTransaction) { FlushWrite(); address = -1; }
                    Reply(inTransaction ? OK : NoTransaction);
                    return 2;
                case 0x02:
                    Reply(OK, Capabilities & 0xFF, Capabilities >> 8);
                    return 2;
                case 0x05:
                    // A0 05 address8 readCount(L, H) writeCount(L, H) data...
                    if (!Has(7)) return 0;
                    int readCount = pending[3] | pending[4] << 8, writeCount = pending[5] | pending[6] << 8;
                    if (!Has(7 + writeCount)) return 0;
                    byte[] read;
                    bool ack = Bus.Transfer(pending[2], pending.GetRange(7, writeCount), readCount, out read);
                    Reply(ack ? OK : NACK, read);
                    return 7 + writeCount;
                case 0x0A:
                case 0x0B:
                case 0x0C:
                    // A0 0A|0B [option, for 0C] count(L, H) data...
                    int header = sub == 0x0C ? 5 : 4;
                    if (!Has(header)) return 0;
                    int count = pending[header - 2] | pending[header - 1] << 8;
                    if (!Has(header + count)) return 0;
                    Reply(OK, Enumerable.Repeat((byte)0xFF, sub == 0x0B ? 0 : count).ToArray());
                    return header + count;
                default:
                    Reply(Unknown);
                    return 2;
            }
        }

        /// <summary>The first byte after a start is the address, the rest are written to it at the stop or Sr.</summary>
        byte WriteByte(byte value)
        {
            if (!inTransaction) return NoTransaction;
            if (address < 0)
            {
                address = value;
                addressAcked = Bus.IsPresent(value);
                return addressAcked ? OK : NACK;
            }
            if (!addressAcked || (address & 1) != 0) return NACK;
            written.Add(value);
            return OK;
        }

        void ReadByte()
        {
            byte[] read;
            if (!inTransaction) Reply(NoTransaction, 0xFF);
            else if (address >= 0 && (address & 1) != 0 && addressAcked && Bus.Transfer(address, null, 1, out read)) Reply(OK, read[0]);
            else Reply(NACK, 0xFF);
        }

        void FlushWrite()
        {
            if (inTransaction && address >= 0 && (address & 1) == 0 && addressAcked) Bus.Write(address, written);
            written.Clear();
        }

        void Stop()
        {
            FlushWrite();
            inTransaction = false;
            address = -1;
        }

        /// <summary>High nibble: 10 ns times a power of ten; low nibble: the multiplier's index.</summary>
        byte Delay(byte period)
        {
            if ((period & 0x80) != 0) return OK;
            if ((period & 0x0F) >= periodMultipliers.Length) return BadValue;
            double msec = 1e-5 * Math.Pow(10, (period >> 4) & 0x07) * periodMultipliers[period & 0x0F];
            if (msec >= 1) Thread.Sleep((int)msec);
            return OK;
        }

        int GpioCommand(byte sub)
        {
            int length = sub == 0x80 ? 2 : (sub == 0x00 || sub == 0x10) ? 4 : 3;
            if (sub != 0x00 && sub != 0x01 && sub != 0x10 && sub != 0x11 && sub != 0x80) length = 2;
            if (!Has(length)) return 0;
            int first = length > 2 ? pending[2] : 0, bank = first & 0xF8;
            byte value = 0;
            switch (sub)
            {
                case 0x00:
                    pins[first] = (byte)(pending[3] & 1);
                    Reply(OK);
                    break;
                case 0x01:
                    Reply(OK, pins[first]);
                    break;
                case 0x10:
                    for (int i = 0; i < 8; i++) pins[bank + i] = (byte)((pending[3] >> i) & 1);
                    Reply(OK);
                    break;
                case 0x11:
                    for (int i = 0; i < 8; i++) value |= (byte)(pins[bank + i] << i);
                    Reply(OK, value);
                    break;
                case 0x80:
                    Reply(OK, GpioOptions);
                    break;
                default:
                    Reply(Unknown);
                    break;
            }
            return length;
        }
    }
}
