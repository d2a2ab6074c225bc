// Stand-in: the AI2 board's firmware bootloader (USB HID 0x0B6A:0x0039, plugged with the "ai2" board of
// STUB_BOARDS); no board is attached here. It is on the device list while the AI2 board is in its
// bootloader (after SoftReset) and answers AUDINT002GUI's btlComm: 0x10 erases the image, 0x11 writes [2] bytes
// from [7] at the big-endian address [3-6], 0x12 starts the application, which brings the AI2 board back.
using System.Collections.Generic;

namespace Stubs
{
    public class AI2Bootloader : StubHidDevice
    {
        public const int PID = 0x0039;

        /// <summary>The programmed application image, byte by address.</summary>
        public readonly SortedDictionary<uint, byte> Image = new SortedDictionary<uint, byte>();

        public AI2Bootloader() : base("ai2", AI2Board.VID, PID, "AUDINT002 bootloader", "AI2-0001") { }

        public override bool Present { get { return AI2Board.InBootloader; } }

        protected internal override byte[] Answer(byte[] rq)
        {
            byte[] r = Reply(rq);
            switch (rq[1])
            {
                case 0x10: Image.Clear(); r[2] = 1; break;
                case 0x11:
                    if (rq[2] > 56) break;
                    uint address = GetUInt(rq, 3);
                    for (int i = 0; i < rq[2]; i++) Image[address + (uint)i] = rq[7 + i];
                    r[2] = 1;
                    break;
                case 0x12: AI2Board.InBootloader = false; return null;
            }
            return r;
        }
    }
}
