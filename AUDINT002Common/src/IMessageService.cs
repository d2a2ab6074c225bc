/*
 * WCF service contract for one client session with the AUDINT002 interface host. It covers connect
 * and disconnect, device listing and selection, and I2C traffic on both the device-under-test bus
 * and the local bus. It also covers supply and PLL settings, SD/flash file handling, FPGA
 * bitstream, register and audio-buffer control, and MCU reset. Every operation is request-reply,
 * so the caller waits for the result or a fault. Results come back as the data contracts declared
 * alongside, most of which carry a status flag.
 */
using System.Collections.Generic;

using System.ServiceModel;



namespace AUDINT002Common
{
    /// <summary>
    /// SessionMode.Required plus a callback contract means the binding must be duplex and
    /// session-capable, and the service can call ICallbackService.CBMessage on the same channel.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(ICallbackService))]
    public interface IMessageService
    {
        /// <summary>
        /// IsOneWay = false keeps the reply channel open, so the bool result and any fault reach
        /// the caller.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        bool Message(Packet pkt);
        [OperationContract(IsOneWay = false)]
        int Ping(int val);
        [OperationContract(IsOneWay = false)]
        bool Connect(string name, int id);
        [OperationContract(IsOneWay = false)]
        bool Disconnect(int id);
        /// <summary>
        /// Clients receive DeviceInfoForClient, which carries the device's descriptive fields but
        /// not the read and write handles held in DeviceInfo.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        List<DeviceInfoForClient> GetDeviceList();
        /// <summary>
        /// The device is identified by the same DeviceInfoForClient shape that GetDeviceList
        /// returns.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        bool ConnectToDevice(DeviceInfoForClient device);
        //I2C Commands for talking with the Device Under Test (DUT)
        //AI2_DutI2CSetBaudRate(I2C BaudRate)
        [OperationContract(IsOneWay = false)]
        double AI2_DutI2CSetBaudRate(double desiredBaudRate);
        //AI2_I2CDeviceSearch()
        [OperationContract(IsOneWay = false)]
        I2CSearchResponse AI2_DutI2CDeviceSearch();
        //AI2_I2CWriteAndRead(I2C Packet)
        [OperationContract(IsOneWay = false)]
        I2CResponse AI2_DutI2CWriteAndRead(I2CPacket pkt);
        //I2C Commands for talking with the FPGA and local devices (buttons, ap4, etc)
        //AI2_I2CDeviceSearch()
        [OperationContract(IsOneWay = false)]
        I2CSearchResponse AI2_LocI2CDeviceSearch();
        //AI2_I2CWriteAndRead(I2C Packet)
        [OperationContract(IsOneWay = false)]
        I2CResponse AI2_LocI2CWriteAndRead(I2CPacket pkt);
        //AI2_SetSupplies(Voltages)
        [OperationContract(IsOneWay = false)]
        bool AI2_SetSupplies(BoardSupplies settings);
        //AI2_SetPLLRatio(uint ratio, bool high resolution) 
        [OperationContract(IsOneWay = false)]
        bool AI2_SetPLLRatio(uint ratio, bool hires);
        //AI2_GetPLLRatio()
        [OperationContract(IsOneWay = false)]
        PLLConfig AI2_GetPLLRatio();
        //SD & Flash Card Stuff
        //AI2_FileSetWorkingDirectory(path \\device_id)
        [OperationContract(IsOneWay = false)]
        bool AI2_FileSetWorkingDirectory(string dirPath);
        //AI2_FileGetList()
        [OperationContract(IsOneWay = false)]
        FileList AI2_FileGetList();
        //AI2_FileOpen(filename)
        [OperationContract(IsOneWay = false)]
        SDFileInfo AI2_FileOpen(string filename);
        //AI2_FileClose()
        [OperationContract(IsOneWay = false)]
        bool AI2_FileClose();
        //AI2_FileErase(filename)
        [OperationContract(IsOneWay = false)]
        bool AI2_FileErase(string filename);
        //AI2_FileRead_Blocking(open file information)
        [OperationContract(IsOneWay = false)]
        byte[] AI2_FileRead_Blocking(SDFileInfo info);
        //AI2_FileRead()
        [OperationContract(IsOneWay = false)]
        bool AI2_FileRead(SDFileInfo info);
        //AI2_FileGetReadData()
        [OperationContract(IsOneWay = false)]
        byte[] AI2_FileGetReadData(int length);
        //AI2_FileWrite()
        [OperationContract(IsOneWay = false)]
        SDFileInfo AI2_FileWrite(byte[] data, int length);        
        //AI2_FpgaGetFileList()
        [OperationContract(IsOneWay = false)]
        FileList AI2_FpgaGetFileList();
        //AI2_FpgaProgram(bitstream name)
        [OperationContract(IsOneWay = false)]
        bool AI2_FpgaProgram(string filename);
        //AI2_FpgaRegisterAccess()
        [OperationContract(IsOneWay = false)]
        RegisterAccess AI2_FpgaRegisterAccess(RegisterAccess pkt);
        //AI2_FpgaAudioBufferConfig()
        [OperationContract(IsOneWay = false)]
        bool AI2_FpgaAudioBufferConfig(SPIAudioControl ctrl);
        //AI2_ResetMCU()
        [OperationContract(IsOneWay = false)]
        bool AI2_ResetMCU();
    }
}
