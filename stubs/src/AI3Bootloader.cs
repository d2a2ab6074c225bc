// Stand-in: the AI3 board's USB HID bootloader (no board is attached here). It is on the bus while the
// AI3 stand-in board has reset into it (AI3Board.InBootloader) and answers AUDINT003Interface's FirmwareUpdate:
// 0x01 erase, 0x02 program [6] bytes from [7] at the little-endian address [2..5], 0x03 start the
// application (the board comes back). Flash is 256 KB; programming a byte not erased is refused.
using System;

namespace Stubs
{
    public class AI3Bootloader : StubHidDevice
    {
        public static readonly byte[] Flash = new byte[0x40000];

        public AI3Bootloader() : base("ai3", AI3Board.VID, 0x0045, "AUDINT003 Bootloader", "AI3-0001") { }

        public override bool Present { get { return AI3Board.InBootloader; } }

        protected internal override byte[] Answer(byte[] rq)
        {
            byte[] r = Reply(rq);
            switch (rq[1])
            {
                case 0x01:
                    for (int i = 0; i < Flash.Length; i++) Flash[i] = 0xFF;
                    r[2] = 1;
                    break;
                case 0x02:
                    uint addr = BitConverter.ToUInt32(rq, 2);
                    int n = rq[6];
                    if (n > 58 || addr + n > Flash.Length) break;
                    for (int i = 0; i < n; i++) if (Flash[addr + i] != 0xFF) return r;
                    Array.Copy(rq, 7, Flash, addr, n);
                    r[2] = 1;
                    break;
                case 0x03:
                    r[2] = 1;
                    AI3Board.InBootloader = false;
                    break;
            }
            return r;
        }
    }
}
