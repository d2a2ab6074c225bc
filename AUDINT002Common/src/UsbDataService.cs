/*
 * Serializable data contracts shared by the service and its clients. They describe attached USB
 * devices, I2C, register, PLL, file and audio-control requests and replies, callback events and
 * per-client session records. DeviceInfo is the full device record, including open read and write
 * handles. DeviceInfoForClient copies it without those handles so it can be sent to clients, and
 * it is the form used in CBPacket and the device list. Because DataContractSerializer does not run
 * constructors or field initializers on deserialization, defaults set in code apply only to
 * objects built locally.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace AUDINT002Common
{
    [DataContract]
    public class VidPid
    {
        /// <summary>
        /// Setters are private, so values come only from the constructor or from deserialization.
        /// </summary>
        [DataMember]
        public Int16 VID { get; private set; }

        [DataMember]
        public Int16 PID { get; private set; }

        [DataMember]
        public string VidPidString { get; private set; }


        public VidPid(Int16 vendorId, Int16 productId)
        {
            VID = vendorId; PID = productId;
            // X4 formats the 16-bit value as four hex digits and ToLower lowercases them. For
            // example, vendorId 0x1234 and productId 0x00AB give "vid_1234&pid_00ab", and a
            // negative Int16 such as -1 gives "ffff".
            VidPidString = "vid_" + VID.ToString("X4").ToLower() + "&pid_" + PID.ToString("X4").ToLower();
        }
    }

    /// <summary>
    /// Pairs a device's VID/PID with the device path it was found at.
    /// </summary>
    [DataContract]
    public class DeviceSearchResult
    {
        [DataMember]
        public VidPid DeviceIDs { get; set; }

        [DataMember]
        public string DevicePath { get; set; }
    }

    [DataContract]
    public class DeviceInfo
    {
        [DataMember]
        public VidPid DeviceIDs { get; set; }

        [DataMember]
        public string DevicePath { get; set; }

        /// <summary>
        /// ReadHandle and WriteHandle are the only DeviceInfo fields that DeviceInfoForClient does
        /// not copy.
        /// </summary>
        [DataMember]
        public SafeFileHandle ReadHandle { get; set; }

        [DataMember]
        public SafeFileHandle WriteHandle { get; set; }

        [DataMember]
        public DeviceTypes DeviceType { get; set; }

        [DataMember]
        public Int16 FWVersion { get; set; }

        [DataMember]
        public Int16 FpgaVersion { get; set; }

        [DataMember]
        public string DeviceString { get; set; }

        [DataMember]
        public string SerialString { get; set; }

        [DataMember]
        public string BootloaderString { get; set; }

        [DataMember]
        public double I2CBaudRate { get; set; }

        [DataMember]
        public BoardSupplies SupplyVoltages { get; set; }

        /// <summary>
        /// Locally built records start as UNSUPPORTED with a non-null BoardSupplies whose voltages
        /// are all zero.
        /// </summary>
        public DeviceInfo()
        {
            SupplyVoltages = new BoardSupplies();
            DeviceType = DeviceTypes.UNSUPPORTED;
        }
    }

    [DataContract]
    public class DeviceInfoForClient
    {
        [DataMember]
        public VidPid DeviceIDs { get; set; }

        [DataMember]
        public string DevicePath { get; set; }

        [DataMember]
        public DeviceTypes DeviceType { get; set; }

        [DataMember]
        public Int16 FWVersion { get; set; }

        [DataMember]
        public Int16 FpgaVersion { get; set; }

        [DataMember]
        public string DeviceString { get; set; }

        [DataMember]
        public string SerialString { get; set; }

        [DataMember]
        public string BootloaderString { get; set; }

        [DataMember]
        public double I2CBaudRate { get; set; }

        [DataMember]
        public BoardSupplies SupplyVoltages { get; set; }

        /// <summary>
        /// Copies every DeviceInfo field except the two handles. DeviceIDs and SupplyVoltages are
        /// reference assignments, so the client copy shares those objects with the source until it
        /// is serialized. A null dev throws NullReferenceException.
        /// </summary>
        public DeviceInfoForClient(DeviceInfo dev)
        {
            DeviceIDs = dev.DeviceIDs;
            DevicePath = dev.DevicePath;
            DeviceType = dev.DeviceType;
            FWVersion = dev.FWVersion;
            FpgaVersion = dev.FpgaVersion;
            DeviceString = dev.DeviceString;
            SerialString = dev.SerialString;
            BootloaderString = dev.BootloaderString;
            I2CBaudRate = dev.I2CBaudRate;
            SupplyVoltages = dev.SupplyVoltages;
        }
    }

    /// <summary>
    /// Six supply rail voltages as doubles, each 0 until set.
    /// </summary>
    [DataContract]
    public class BoardSupplies
    {
        [DataMember]
        public double AVDD { get; set; }

        [DataMember]
        public double DVDD { get; set; }

        [DataMember]
        public double DVDDIO { get; set; }

        [DataMember]
        public double HPVDD { get; set; }

        [DataMember]
        public double I2CVDD { get; set; }

        [DataMember]
        public double CNVDD { get; set; }
    }

    [DataContract]
    public class Packet
    {
        /// <summary>
        /// Message reads "Empty" until set on a locally built packet, but a deserialized packet
        /// whose payload lacks Message holds null instead.
        /// </summary>
        private string _message = "Empty";

        [DataMember]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }

    [DataContract]
    public class CBPacket
    {
        /// <summary>
        /// Nested event kinds sent through CBMessage. They are serialized by member name, so both
        /// ends must agree on the names.
        /// </summary>
        public enum EventType
        {
            [EnumMember]
            Ping,
            [EnumMember]
            Message,
            [EnumMember]
            Attached,
            [EnumMember]
            Removed,
            [EnumMember]
            ProgressMax,
            [EnumMember]
            ProgressSet,
            [EnumMember]
            Complete
        }

        private string _message = "Empty";

        [DataMember]
        public DeviceInfoForClient Device;
        [DataMember]
        public EventType Event;
        [DataMember]
        public int Value;
        [DataMember]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }

    [DataContract]
    public class I2CSearchResponse
    {
        [DataMember]
        public bool status;
        [DataMember]
        public int deviceCount;
        [DataMember]
        public List<byte> deviceList;

        /// <summary>
        /// The constructor makes deviceList non-empty-safe to add to, but deviceCount is a separate
        /// field and nothing here keeps it equal to deviceList.Count.
        /// </summary>
        public I2CSearchResponse()
        {
            deviceList = new List<Byte>();
        }
    }

    [DataContract]
    public class I2CPacket
    {
        [DataMember]
        public byte slaveAddress;
        /// <summary>
        /// The bytes to send, with writeCount and readCount given separately, so nothing in this
        /// class ties writeCount to dataTx.Length.
        /// </summary>
        [DataMember]
        public byte[] dataTx;
        [DataMember]
        public int writeCount;
        [DataMember]
        public int readCount;
    }

    [DataContract]
    public class I2CResponse
    {
        [DataMember]
        public bool status;
        [DataMember]
        public bool ack;
        [DataMember]
        public int readCount;
        /// <summary>
        /// readCount is reported next to dataRx and is not derived from the array length here.
        /// </summary>
        [DataMember]
        public byte[] dataRx;
    }

    [DataContract]
    public class RegisterAccess
    {
        [DataMember]
        public bool status;
        [DataMember]
        public byte regAddress;
        [DataMember]
        public int writeCount;
        [DataMember]
        public int readCount;
        [DataMember]
        public byte[] dataWrite;
        [DataMember]
        public byte[] dataRead;
    }

    [DataContract]
    public class PLLConfig
    {
        [DataMember]
        public bool status;
        [DataMember]
        public uint ratio;
        [DataMember]
        public bool hires;
    }

    /// <summary>
    /// Returned by AI2_FileOpen and AI2_FileWrite and passed back into the file-read operations.
    /// </summary>
    [DataContract]
    public class SDFileInfo
    {
        [DataMember]
        public bool status;
        [DataMember]
        public string directoryPath;
        [DataMember]
        public string fileName;
        [DataMember]
        public int fileLength;
    }

    [DataContract]
    public class FileList
    {
        [DataMember]
        public bool status;
        /// <summary>
        /// Null unless the sender fills it, because there is no constructor here that creates the
        /// list.
        /// </summary>
        [DataMember]
        public List<string> fileList;
    }

    [DataContract]
    public class SPIAudioControl
    {
        [DataMember]
        public bool enable;
        [DataMember]
        public bool pbIntEnable;
        [DataMember]
        public bool recIntEnable;
        //Stereo or mono modes
        [DataMember]
        public bool pbChannels; //0: Stereo, 1: Mono
        [DataMember]
        public bool recChannels; //0: Stereo, 1: Mono
        //autostart: 1: Start playback when 16bits of data queued, 0: start playback imediatly (data availible at the HOST)
        [DataMember]
        public bool pbAutoStart; //0: start immediatly, 1: start after autostart count
        [DataMember]
        public bool pbForceStop;
        [DataMember]
        public bool pbFifoClear;
        [DataMember]
        public bool recFifoClear;
        /// <summary>
        /// Both interrupt levels are single bytes, so each holds 0 to 255.
        /// </summary>
        [DataMember]
        public byte pbIntLevel;
        [DataMember]
        public byte recIntLevel;
        //0: 1 word, 1: 2 words, 2: 4 words
        [DataMember]
        public byte pbStartLevel;
        //Size of block transfer (16bit)
        [DataMember]
        public ushort pbXferCount;
        [DataMember]
        public ushort recXferCount;
    }

    /// <summary>
    /// Server-side record of one connected client. ID, Name and ConnectedTime are fixed at
    /// construction, with ConnectedTime in local time from DateTime.Now. ConnectedDevice starts
    /// null and holds the full DeviceInfo, handles included, and PacketsSent starts at 0.
    /// </summary>
    [DataContract]
    public class ClientInfo
    {
        [DataMember]
        public int ID { get; private set; }

        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public DateTime ConnectedTime { get; private set; }

        [DataMember]
        public DeviceInfo ConnectedDevice;

        [DataMember]
        public int PacketsSent;

        public ClientInfo(string _name, int _id)
        {
            ConnectedTime = DateTime.Now;
            Name = _name;
            ID = _id;
            ConnectedDevice = null;
            PacketsSent = 0;
        }
    }

    /// <summary>
    /// Device attach and removal notice carrying the full DeviceInfo rather than the client form.
    /// </summary>
    [DataContract]
    public class ConnectionStatus
    {
        public enum EventType
        {
            /// <summary>
            /// Invalid is first, so it is the value 0 that an unset Event field holds.
            /// </summary>
            [EnumMember]
            Invalid,
            [EnumMember]
            Attached,
            [EnumMember]
            Removed
        }

        [DataMember]
        public EventType Event;

        [DataMember]
        public DeviceInfo Device;
    }

    /// <summary>
    /// UNSUPPORTED is value 0, the default for any unset DeviceTypes field. Members serialize by
    /// name, so renaming one breaks peers that still use the old name.
    /// </summary>
    [DataContract]
    public enum DeviceTypes
    {
        [EnumMember]
        UNSUPPORTED,
        [EnumMember]
        AUDINT002,
        [EnumMember]
        I2CBRIDGE,
        [EnumMember]
        CMOD,
        [EnumMember]
        THIRDPARTY,
        [EnumMember]
        AUDINT003
    }
}
