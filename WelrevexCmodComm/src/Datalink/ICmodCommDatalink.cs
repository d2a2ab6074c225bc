namespace Welrevex.CmodComm.Datalink
{
    /// <summary>
    /// The byte-level serial link below the command layer. Methods report failure by returning
    /// false. strStatus holds the readable state text.
    /// </summary>
    public interface ICmodCommDatalink
    {
        string strStatus { get; }
        bool IsOpen { get; }
        bool GetNumberOfDevices(ref uint numDevicesAvailable);
        bool Open(uint portIndex);
        void Close();
        uint BaudRate { get; set; }
        bool RawWriteBytes(byte[] commandBuffer);
        /// <summary>
        /// byteResultArray is passed by ref so that the call can supply the array it fills.
        /// </summary>
        bool RawReadBytes(ref byte[] byteResultArray, uint numBytesToRead, uint timeout_msec);

        // Hardware & interface Control:
        bool DTRSet(bool enable); // Data terminal ready
        bool RTSSet(bool enable); // Request To Send

        // Query Modem Status:
        bool CTSGet();            // Clear to Send
        bool DSRGet();            // Data Set Ready
        bool DCDGet();            // Data Carrier Detect
        bool RIGet();             // Ring Indicator
    }
}
