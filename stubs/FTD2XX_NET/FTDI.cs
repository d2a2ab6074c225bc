// Stand-in: FTDI's D2XX driver and its managed API, which no package registry serves. Only the
// members that the project's datalinks (WelrevexCmodComm/src/Datalink/FTDI*.cs) call. Behind it answer the
// emulated devices that STUB_BOARDS names: "cmod" (the CMOD board on an FTDI UART, CmodBoard.cs)
// and "usb2pmb1" (an FT232H whose MPSSE engine has nothing attached, FT232HMpsse.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using Stubs;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INVALID_PARAMETER = 6,
        }

        public class FT_BIT_MODES
        {
            public const byte FT_BIT_MODE_RESET = 0x00;
            public const byte FT_BIT_MODE_MPSSE = 0x02;
        }

        public class FT_PURGE
        {
            public const uint FT_PURGE_RX = 0x01;
            public const uint FT_PURGE_TX = 0x02;
        }

        public class FT_MODEM_STATUS
        {
            public const byte FT_CTS = 0x10;
            public const byte FT_DSR = 0x20;
            public const byte FT_RI = 0x40;
            public const byte FT_DCD = 0x80;
        }

        FtdiDevice device;

        public bool IsOpen { get { return device != null; } }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)FtdiDevice.Plugged().Count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            List<FtdiDevice> plugged = FtdiDevice.Plugged();
            if (index >= plugged.Count) return FT_STATUS.FT_DEVICE_NOT_FOUND;
            FtdiDevice d = plugged[(int)index];
            lock (d)
            {
                if (d.InUse) return FT_STATUS.FT_DEVICE_NOT_OPENED;
                d.InUse = true;
                d.BitMode = FT_BIT_MODES.FT_BIT_MODE_RESET;
            }
            device = d;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            return With(d => { d.InUse = false; device = null; });
        }

        public FT_STATUS SetBaudRate(uint baudRate)
        {
            if (baudRate == 0) return FT_STATUS.FT_INVALID_PARAMETER;
            return With(d => d.BaudRate = baudRate);
        }

        public FT_STATUS SetBitMode(byte mask, byte bitMode)
        {
            // The mask argument is ignored here, whereas the D2XX driver uses it to choose which
            // pins are outputs; only the mode is stored, and FT232HMpsse checks it before it runs
            // commands.
            return With(d => d.BitMode = bitMode);
        }

        public FT_STATUS Purge(uint purgemask)
        {
            // Only the receive queue is cleared; the transmit flag does nothing, because Write
            // hands bytes to the device at once.
            return With(d => { if ((purgemask & FT_PURGE.FT_PURGE_RX) != 0) d.Rx.Clear(); });
        }

        public FT_STATUS SetDTR(bool enable)
        {
            return With(d => d.SetDTR(enable));
        }

        public FT_STATUS SetRTS(bool enable)
        {
            return With(d => d.SetRTS(enable));
        }

        public FT_STATUS GetModemStatus(ref byte modemStatus)
        {
            byte status = 0;
            FT_STATUS result = With(d => status = d.ModemStatus);
            modemStatus = status;
            return result;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            uint written = 0;
            FT_STATUS result = With(d =>
            {
                d.Receive(dataBuffer.Take(numBytesToWrite).ToArray());
                written = (uint)numBytesToWrite;
            });
            numBytesWritten = written;
            return result;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint rxQueue)
        {
            uint count = 0;
            FT_STATUS result = With(d => count = (uint)d.Rx.Count);
            rxQueue = count;
            return result;
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            uint count = 0;
            // Unlike the D2XX Read, which waits up to its read timeout for the full count, this
            // returns at once with whatever is queued, possibly nothing, so numBytesRead can be
            // less than numBytesToRead.
            FT_STATUS result = With(d =>
            {
                while (count < numBytesToRead && d.Rx.Count > 0) dataBuffer[count++] = d.Rx.Dequeue();
            });
            numBytesRead = count;
            return result;
        }

        FT_STATUS With(Action<FtdiDevice> action)
        {
            FtdiDevice d = device;
            if (d == null) return FT_STATUS.FT_INVALID_HANDLE;
            lock (d) action(d);
            return FT_STATUS.FT_OK;
        }
    }

    /// <summary>An emulated device on the far side of an FTDI chip: what it is sent, what it answers.</summary>
    abstract class FtdiDevice
    {
        public readonly Queue<byte> Rx = new Queue<byte>();
        public bool InUse;
        public uint BaudRate = 9600;
        public byte BitMode;

        public virtual byte ModemStatus { get { return 0; } }
        public virtual void SetDTR(bool enable) { }
        public virtual void SetRTS(bool enable) { }

        /// <summary>Bytes the host wrote; answers go into Rx.</summary>
        public abstract void Receive(byte[] data);

        protected void Answer(params byte[] data)
        {
            foreach (byte b in data) Rx.Enqueue(b);
        }

        static readonly Dictionary<string, FtdiDevice> made = new Dictionary<string, FtdiDevice>();

        /// <summary>The devices plugged in now, in index order: the CMOD board, then the FT232H.</summary>
        public static List<FtdiDevice> Plugged()
        {
            var list = new List<FtdiDevice>();
            lock (made)
            {
                foreach (string name in new[] { "cmod", "usb2pmb1" })
                {
                    if (!StubBoards.Plugged(name)) continue;
                    FtdiDevice d;
                    if (!made.TryGetValue(name, out d))
                        made[name] = d = name == "cmod" ? (FtdiDevice)new CmodBoard() : new FT232HMpsse();
                    list.Add(d);
                }
            }
            return list;
        }
    }
}
