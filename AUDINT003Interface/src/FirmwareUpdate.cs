using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace AUDINT003Interface
{
    /// <summary>
    /// Programs the board's firmware through its USB HID bootloader (VID 0x0B6A, PID 0x0045),
    /// which the board starts after ResetBoard. Reports are 65 bytes, [0] the report ID (0),
    /// [1] the command, echoed in the reply with [2] = 0x01 for success:
    /// 0x01 erase the application area; 0x02 program [6] bytes (1..56) from [7] at the address in
    /// [2..5] (little-endian); 0x03 leave the bootloader and start the application.
    /// </summary>
    public class FirmwareUpdate
    {
        public const short VID = 0x0B6A;
        public const short PID = 0x0045;
        public const int BlockSize = 56;

        const byte CmdErase = 0x01, CmdProgram = 0x02, CmdJump = 0x03;

        public delegate void cbConnectedHandler(bool connected);
        public event cbConnectedHandler cbConnect;
        public delegate void cbProgressHandler(int value, bool setMax);
        public event cbProgressHandler cbProgress;

        private readonly CommClass comm = new CommClass(VID, PID);
        private readonly Timer connectionTimer;
        private bool connected;
        private SortedDictionary<uint, byte> image;

        public FirmwareUpdate()
        {
            connectionTimer = new Timer(state => CheckConnection(), null, 0, 250);
        }

        private void CheckConnection()
        {
            bool now = comm.Connect();
            if (now == connected) return;
            connected = now;
            if (cbConnect != null) cbConnect(now);
        }

        /// <summary>
        /// Parses Intel HEX text (data, end-of-file and extended segment/linear address records)
        /// into the image to program. False on a malformed record or a bad checksum.
        /// </summary>
        public bool LoadHexString(string hex)
        {
            SortedDictionary<uint, byte> mem = new SortedDictionary<uint, byte>();
            uint upper = 0;
            bool end = false;
            foreach (string raw in hex.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0) continue;
                if (end || line[0] != ':' || line.Length < 11 || (line.Length - 1) % 2 != 0) return false;
                byte[] rec = new byte[(line.Length - 1) / 2];
                for (int i = 0; i < rec.Length; i++)
                    if (!byte.TryParse(line.Substring(1 + 2 * i, 2), NumberStyles.HexNumber, null, out rec[i])) return false;
                if (rec.Length != rec[0] + 5 || rec.Sum(b => b) % 256 != 0) return false;
                uint addr = (uint)((rec[1] << 8) | rec[2]);
                switch (rec[3])
                {
                    case 0x00:
                        for (int i = 0; i < rec[0]; i++) mem[upper + addr + (uint)i] = rec[4 + i];
                        break;
                    case 0x01:
                        end = true;
                        break;
                    case 0x02:
                        upper = (uint)((rec[4] << 8) | rec[5]) << 4;
                        break;
                    case 0x04:
                        upper = (uint)((rec[4] << 8) | rec[5]) << 16;
                        break;
                }
            }
            if (!end || mem.Count == 0) return false;
            image = mem;
            return true;
        }

        /// <summary>
        /// Erases and programs the loaded image. 0 on success, -1 not connected, -2 no file
        /// loaded, -3 erase failed, -4 programming failed.
        /// </summary>
        public int ProgramDevice()
        {
            if (!connected) return -1;
            if (image == null) return -2;
            if (!Send(new byte[] { 0, CmdErase })) return -3;

            List<KeyValuePair<uint, List<byte>>> blocks = new List<KeyValuePair<uint, List<byte>>>();
            foreach (KeyValuePair<uint, byte> b in image)
            {
                KeyValuePair<uint, List<byte>> last = blocks.LastOrDefault();
                if (last.Value != null && last.Value.Count < BlockSize && last.Key + last.Value.Count == b.Key)
                    last.Value.Add(b.Value);
                else
                    blocks.Add(new KeyValuePair<uint, List<byte>>(b.Key, new List<byte> { b.Value }));
            }

            if (cbProgress != null) cbProgress(blocks.Count, true);
            for (int n = 0; n < blocks.Count; n++)
            {
                byte[] tx = new byte[CommClass.ReportLength];
                tx[1] = CmdProgram;
                BitConverter.GetBytes(blocks[n].Key).CopyTo(tx, 2);
                tx[6] = (byte)blocks[n].Value.Count;
                blocks[n].Value.CopyTo(tx, 7);
                if (!Send(tx)) return -4;
                if (cbProgress != null) cbProgress(n + 1, false);
            }
            return 0;
        }

        /// <summary>Starts the application: 0 on success, -1 not connected, -2 refused.</summary>
        public int JumpToApplication()
        {
            if (!connected) return -1;
            return Send(new byte[] { 0, CmdJump }) ? 0 : -2;
        }

        private bool Send(byte[] request)
        {
            byte[] tx = new byte[CommClass.ReportLength];
            Array.Copy(request, tx, request.Length);
            byte[] rx = new byte[CommClass.ReportLength];
            comm.FlushRxQueue();
            return comm.USBHIDWrite(tx) && comm.USBHIDRead_LongWait(rx, 2000) && rx[1] == tx[1] && rx[2] == 0x01;
        }
    }
}
