// Stand-in: the FT232H of the USB2PMB1 adapter (STUB_BOARDS "usb2pmb1"), nothing attached to its pins.
// In MPSSE mode it runs the engine's commands: pin writes and reads (0x80-0x83), the AD1->AD2
// loopback (0x84/0x85), clock set-up, and the data shifts (0x10-0x3F), which read back what AD1 sent
// while the loopback is on and an idle-high input otherwise. Any other opcode is answered 0xFA, opcode.
// In UART mode its bytes go out to no one.
using System.Collections.Generic;
using System.Linq;

namespace FTD2XX_NET
{
    class FT232HMpsse : FtdiDevice
    {
        readonly List<byte> pending = new List<byte>();
        readonly byte[] pinValue = new byte[2], pinDirection = new byte[2];
        bool loopback;

        public override void Receive(byte[] data)
        {
            if (BitMode != FTDI.FT_BIT_MODES.FT_BIT_MODE_MPSSE) return;
            pending.AddRange(data);
            int used;
            while (pending.Count > 0 && (used = Execute()) > 0) pending.RemoveRange(0, used);
        }

        /// <summary>Runs the command at the head of pending; its length, or 0 while it is incomplete.</summary>
        int Execute()
        {
            byte op = pending[0];
            if (op >= 0x10 && op < 0x40) return Shift(op);
            switch (op)
            {
                case 0x80:
                case 0x82:
                    if (pending.Count < 3) return 0;
                    pinValue[(op >> 1) & 1] = pending[1];
                    pinDirection[(op >> 1) & 1] = pending[2];
                    return 3;
                case 0x81:
                case 0x83:
                    int bank = (op >> 1) & 1;
                    // Inputs float high; outputs read what they drive.
                    Answer((byte)((pinValue[bank] & pinDirection[bank]) | ~pinDirection[bank]));
                    return 1;
                case 0x84:
                case 0x85:
                    loopback = op == 0x84;
                    return 1;
                case 0x86:
                    return pending.Count < 3 ? 0 : 3;
                case 0x87:
                case 0x8A:
                case 0x8B:
                case 0x8C:
                case 0x8D:
                case 0x96:
                case 0x97:
                    return 1;
                default:
                    Answer(0xFA, op);
                    return 1;
            }
        }

        /// <summary>Bit 1: bits (length byte) instead of bytes (length low, high); bit 4: data out; bit 5: data in.</summary>
        int Shift(byte op)
        {
            bool bits = (op & 0x02) != 0, output = (op & 0x10) != 0, input = (op & 0x20) != 0;
            int header = bits ? 2 : 3;
            if (pending.Count < header) return 0;
            int count = bits ? 1 : pending[1] + (pending[2] << 8) + 1;
            int length = header + (output ? count : 0);
            if (pending.Count < length) return 0;
            if (input)
                Answer(loopback && output ? pending.Skip(header).Take(count).ToArray() : Enumerable.Repeat((byte)0xFF, count).ToArray());
            return length;
        }
    }
}
