// Stand-in: the I2C transfer reports of the stand-in HID boards (AI2 board ports, I2C bridge); no board
// is attached here. Each port runs its transfers on a bus (normally the shared emulated I2CBus).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    public class I2CPort
    {
        public delegate bool Transfer(byte address, byte[] write, int readCount, out byte[] read);

        private readonly Transfer bus;
        private byte[] longWrite = new byte[0], longRead = new byte[0];

        /// <summary>A port on the given bus, or on the shared emulated bus.</summary>
        public I2CPort(Transfer bus = null)
        {
            this.bus = bus ?? ((byte address, byte[] write, int readCount, out byte[] read) => I2CBus.Shared.Transfer(address, write, readCount, out read));
        }

        /// <summary>Device search reply: count [2], 8-bit addresses from [4].</summary>
        public static void Search(byte[] r, List<byte> found)
        {
            r[2] = (byte)Math.Min(found.Count, 61);
            for (int i = 0; i < r[2]; i++) r[4 + i] = found[i];
        }

        /// <summary>Address [2], write count [3], read count [4], data from [5]; ack [3], read data from [5].</summary>
        public void WriteAndRead(byte[] rq, byte[] r)
        {
            byte[] read;
            bool ack = bus(rq[2], StubHidDevice.Slice(rq, 5, Math.Min((int)rq[3], 60)), Math.Min((int)rq[4], 60), out read);
            r[2] = rq[2];
            r[3] = StubHidDevice.Flag(ack);
            if (ack) Array.Copy(read, 0, r, 5, read.Length);
        }

        /// <summary>Packet [4] of [5] carries up to 59 of the [3] bytes, from [6]; the last one makes the transfer. Ack [3].</summary>
        public void WriteLong(byte[] rq, byte[] r)
        {
            int total = rq[3], packet = rq[4], count = rq[5];
            if (packet == 1) longWrite = new byte[0];
            if (packet < 1 || longWrite.Length != (packet - 1) * 59) return;
            longWrite = longWrite.Concat(StubHidDevice.Slice(rq, 6, Math.Min(59, total - longWrite.Length))).ToArray();
            if (packet < count) { r[3] = 1; return; }
            byte[] read;
            r[3] = StubHidDevice.Flag(longWrite.Length == total && bus(rq[2], longWrite, 0, out read));
        }

        /// <summary>Slice [5] (60 bytes from [5]) of a read of [4] bytes after writing [3] bytes from [6]; slice 0 makes the transfer. Status [2].</summary>
        public void ReadLong(byte[] rq, byte[] r)
        {
            int slice = rq[5];
            if (slice == 0 && !bus(rq[2], StubHidDevice.Slice(rq, 6, Math.Min((int)rq[3], 59)), rq[4], out longRead)) longRead = new byte[0];
            if (slice * 60 >= longRead.Length) return;
            r[2] = 1;
            Array.Copy(longRead, slice * 60, r, 5, Math.Min(60, longRead.Length - slice * 60));
        }
    }
}
