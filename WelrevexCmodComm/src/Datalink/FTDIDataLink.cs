using System;
using System.Diagnostics;
using System.Threading;
using FTD2XX_NET;

namespace Welrevex.CmodComm.Datalink
{
    /// <summary>
    /// An ICmodCommDatalink over one channel of an FTDI chip, through FTDI's D2XX driver. The
    /// subclasses set the channel up for their mode when it opens. Constructing one touches no
    /// device.
    /// </summary>
    public abstract class FTDIDataLink : ICmodCommDatalink
    {
        protected readonly FTDI ftdi = new FTDI();

        public string strStatus { get; protected set; } = "closed";

        public bool IsOpen { get { return this.ftdi.IsOpen; } }

        public uint BaudRate { get; set; }

        /// <summary>Keeps the driver's answer in strStatus; true when it is FT_OK.</summary>
        protected bool Ok(FTDI.FT_STATUS status)
        {
            this.strStatus = status.ToString();
            return status == FTDI.FT_STATUS.FT_OK;
        }

        public bool GetNumberOfDevices(ref uint numDevicesAvailable)
        {
            return this.Ok(this.ftdi.GetNumberOfDevices(ref numDevicesAvailable));
        }

        /// <summary>Opens device portIndex and sets it up; a device that cannot be set up is closed again.</summary>
        public bool Open(uint portIndex)
        {
            this.Close();
            if( this.Ok(this.ftdi.OpenByIndex(portIndex)) == false )
            {
                return false;
            }
            if( this.Configure() == false )
            {
                string failure = this.strStatus;
                this.Close();
                this.strStatus = failure;
                return false;
            }
            return true;
        }

        /// <summary>Sets the freshly opened channel up for this datalink's mode.</summary>
        protected abstract bool Configure();

        public void Close()
        {
            if( this.ftdi.IsOpen )
            {
                this.ftdi.Close();
                this.strStatus = "closed";
            }
        }

        /// <summary>Whatever is still unread is dropped first, so the next read gets this command's answer.</summary>
        public bool RawWriteBytes(byte[] commandBuffer)
        {
            if( this.IsOpen == false )
            {
                this.strStatus = "not open";
                return false;
            }
            uint written = 0;
            if( this.Ok(this.ftdi.Purge(FTDI.FT_PURGE.FT_PURGE_RX)) == false ||
                this.Ok(this.ftdi.Write(commandBuffer, commandBuffer.Length, ref written)) == false )
            {
                return false;
            }
            return written == commandBuffer.Length;
        }

        /// <summary>
        /// Waits up to timeout_msec for numBytesToRead bytes. byteResultArray always gets the bytes
        /// that came (maybe fewer, never null); true only when all came.
        /// </summary>
        public bool RawReadBytes(ref byte[] byteResultArray, uint numBytesToRead, uint timeout_msec)
        {
            byteResultArray = new byte[0];
            if( this.IsOpen == false )
            {
                this.strStatus = "not open";
                return false;
            }

            uint available = 0;
            Stopwatch waited = Stopwatch.StartNew();
            while( true )
            {
                if( this.Ok(this.ftdi.GetRxBytesAvailable(ref available)) == false )
                {
                    return false;
                }
                if( available >= numBytesToRead || waited.ElapsedMilliseconds >= timeout_msec )
                {
                    break;
                }
                Thread.Sleep(1);
            }

            byte[] buffer = new byte[Math.Min(available, numBytesToRead)];
            uint read = 0;
            bool success = this.Ok(this.ftdi.Read(buffer, (uint)buffer.Length, ref read));
            Array.Resize(ref buffer, (int)read);
            byteResultArray = buffer;
            if( success && read < numBytesToRead )
            {
                this.strStatus = String.Format("timeout: {0} of {1} bytes", read, numBytesToRead);
                return false;
            }
            return success;
        }

        public virtual bool DTRSet(bool enable)
        {
            return this.Ok(this.ftdi.SetDTR(enable));
        }

        public virtual bool RTSSet(bool enable)
        {
            return this.Ok(this.ftdi.SetRTS(enable));
        }

        private bool ModemStatusBit(byte bit)
        {
            byte status = 0;
            return this.Ok(this.ftdi.GetModemStatus(ref status)) && (status & bit) != 0;
        }

        public bool CTSGet() { return this.ModemStatusBit(FTDI.FT_MODEM_STATUS.FT_CTS); }
        public bool DSRGet() { return this.ModemStatusBit(FTDI.FT_MODEM_STATUS.FT_DSR); }
        public bool DCDGet() { return this.ModemStatusBit(FTDI.FT_MODEM_STATUS.FT_DCD); }
        public bool RIGet() { return this.ModemStatusBit(FTDI.FT_MODEM_STATUS.FT_RI); }
    }
}
