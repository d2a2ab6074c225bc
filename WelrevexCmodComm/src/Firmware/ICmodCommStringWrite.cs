/*
 * Declares the contract for talking to Cmod firmware. A command buffer goes out with explicit
 * transmit and receive byte counts, and the reply is then read back through the result count,
 * per-byte and string members. It also groups the log file, SPI and I2C settings and transfers,
 * and a delay given as a CmodPeriodDescriptor.
 */
namespace Welrevex.CmodComm.Firmware
{
    public interface ICmodCommStringWrite
    {
        bool IsConnected { get; }
        bool CmodCommStringWrite(byte[] commandBuffer, uint bytecount_tx, uint bytecount_rx, string strLogCol3Comment = "");
        uint CmodCommResultCharCount { get; }
        byte CmodCommResultChar(uint index);
        string CmodCommResultString { get; }
        bool CmodCommStringRead(uint bytecount_rx, uint timeout_msec, string strLogCol3Comment = "");

        // Communication log listing:
        void CmodLogComment(string comment);
        void CommLogListingFile_Open(string path);
        bool CommLogListingFile_IsOpen();
        void CommLogListingFile_Close();

        // SPI:
        byte SpiSpeed { get; set; }
        byte SpiConfig { get; set; }
        int SpiConfigCPHA { get; set; }
        int SpiConfigCPOL { get; set; }
        bool SpiConfigCSActiveHigh { get; set; }
        bool SpiConfigCSShapeUnchanged { get; set; }
        bool SpiConfigCSShapeFrame { get; set; }
        bool SpiConfigCSShapePrePulse { get; set; }
        bool SpiConfigCSShapePostPulse { get; set; }
        int SpiConfigCSPinId { get; set; }
        /// <summary>
        /// There are two overloads: one returns a receive buffer through out, and the other only
        /// sends.
        /// </summary>
        bool CmodSpiTransfer(byte[] mosiData, out byte[] misoBuffer);
        bool CmodSpiTransfer(byte[] mosiData);

        // I2C:
        byte I2CSpeed { get; set; }
        bool CmodI2CWriteAndReadBytes(byte deviceAddr8, byte[] I2C_WriteBuf, int payloadReadCount, out byte[] receivedData);

        bool Delay(CmodPeriodDescriptor cmodFreq_descriptor_in);
    }
}
