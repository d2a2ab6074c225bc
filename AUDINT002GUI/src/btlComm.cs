using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace btlComm
{
    /// <summary>
    /// The AI2 board's firmware bootloader over USB HID (VID 0x0B6A, PID 0x0039), found by polling every 250 ms
    /// as ai2Comm finds the board. 65-byte reports: [0] report ID 0, [1] command, echoed in the reply with
    /// [2] = 1 on success. 0x10 erases the application; 0x11 writes [2] bytes (at most 56) from [7] at the
    /// big-endian address [3-6]; 0x12 starts the application, which leaves the bootloader (no reply).
    /// </summary>
    public class btlComm
    {
        public delegate void cbConnectEventHandler(bool connected);
        public event cbConnectEventHandler cbConnect;
        public delegate void cbProgressHandler(progressEvent e, int value);
        public event cbProgressHandler cbProgress;

        public enum progressEvent : int
        {
            PROGRESS_MAXIMUM = 1,
            PROGRESS_VALUE = 2,
        }

        private const short VID = 0x0B6A;
        private const short PID = 0x0039;
        private const int MaxData = 56;
        private CommClass boardComm = new CommClass(VID, PID);
        private Timer tmrConnect;
        private byte[] inputBuffer = new byte[CommClass.ReportLength];
        public bool connected = false;

        public btlComm()
        {
            tmrConnect = new Timer(tmrConnect_Tick, null, 0, 250);
        }

        private void tmrConnect_Tick(object state)
        {
            // As in ai2Comm: nothing is probed until someone listens.
            if (cbConnect == null) return;
            bool now = boardComm.Connect();
            if (now == connected) return;
            connected = now;
            cbConnect(now);
        }

        /// <summary>
        /// Checks every record of the Intel HEX file, erases the application and writes the data records;
        /// false on a bad file or a refused or missing reply.
        /// </summary>
        public bool Program(string hexPath)
        {
            List<KeyValuePair<uint, byte[]>> records;
            try
            {
                records = ReadHex(File.ReadAllLines(hexPath));
            }
            catch (Exception)
            {
                return false;
            }
            if (records == null) return false;

            if (cbProgress != null)
            {
                cbProgress(progressEvent.PROGRESS_MAXIMUM, records.Count);
                cbProgress(progressEvent.PROGRESS_VALUE, 0);
            }
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[1] = 0x10;
            if (!SendAndReceive(txBuffer, 5000)) return false;

            for (int r = 0; r < records.Count; r++)
            {
                byte[] data = records[r].Value;
                for (int offset = 0; offset < data.Length; offset += MaxData)
                {
                    uint address = records[r].Key + (uint)offset;
                    txBuffer = new byte[CommClass.ReportLength];
                    txBuffer[1] = 0x11;
                    txBuffer[2] = (byte)Math.Min(MaxData, data.Length - offset);
                    txBuffer[3] = (byte)(address >> 24);
                    txBuffer[4] = (byte)(address >> 16);
                    txBuffer[5] = (byte)(address >> 8);
                    txBuffer[6] = (byte)address;
                    Array.Copy(data, offset, txBuffer, 7, txBuffer[2]);
                    if (!SendAndReceive(txBuffer, 1000)) return false;
                }
                if (cbProgress != null) cbProgress(progressEvent.PROGRESS_VALUE, r + 1);
            }
            return true;
        }

        /// <summary>
        /// Starts the programmed application; the bootloader leaves without answering.
        /// </summary>
        public bool JumpToApp()
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[1] = 0x12;
            return boardComm.USBHIDWrite(txBuffer);
        }

        private bool SendAndReceive(byte[] txBuffer, int timeout)
        {
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(txBuffer)) return false;
            inputBuffer[0] = 0;
            if (!boardComm.USBHIDRead_LongWait(inputBuffer, timeout)) return false;
            return inputBuffer[1] == txBuffer[1] && inputBuffer[2] == 1;
        }

        /// <summary>
        /// The data records of an Intel HEX file with their full addresses (types 02 and 04 set the upper
        /// address, 01 ends the file, 03 and 05 are start addresses and not needed); null when a line is not
        /// a record or its checksum is wrong.
        /// </summary>
        private static List<KeyValuePair<uint, byte[]>> ReadHex(string[] lines)
        {
            List<KeyValuePair<uint, byte[]>> records = new List<KeyValuePair<uint, byte[]>>();
            uint upper = 0;
            foreach (string text in lines)
            {
                string line = text.Trim();
                if (line.Length == 0) continue;
                if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0) return null;
                byte[] b = new byte[(line.Length - 1) / 2];
                byte sum = 0;
                for (int i = 0; i < b.Length; i++)
                {
                    b[i] = Convert.ToByte(line.Substring(1 + 2 * i, 2), 16);
                    sum += b[i];
                }
                if (sum != 0 || b.Length != b[0] + 5) return null;

                byte[] data = new byte[b[0]];
                Array.Copy(b, 4, data, 0, data.Length);
                switch (b[3])
                {
                    case 0x00:
                        records.Add(new KeyValuePair<uint, byte[]>(upper + (uint)((b[1] << 8) | b[2]), data));
                        break;
                    case 0x01:
                        return records;
                    case 0x02:
                        upper = (uint)((data[0] << 8) | data[1]) << 4;
                        break;
                    case 0x04:
                        upper = (uint)((data[0] << 8) | data[1]) << 16;
                        break;
                }
            }
            return records;
        }
    }
}
