using System;

namespace AUDINT003Comms
{
    /// <summary>
    /// The board types of AUDINT002Common.DeviceTypes under this namespace's name, so that
    /// AUDINT003Comms.DeviceTypes.X and DeviceInfo.DeviceType stay one enum.
    /// </summary>
    public static class DeviceTypes
    {
        public const AUDINT002Common.DeviceTypes UNSUPPORTED = AUDINT002Common.DeviceTypes.UNSUPPORTED;
        public const AUDINT002Common.DeviceTypes AUDINT002 = AUDINT002Common.DeviceTypes.AUDINT002;
        public const AUDINT002Common.DeviceTypes I2CBRIDGE = AUDINT002Common.DeviceTypes.I2CBRIDGE;
        public const AUDINT002Common.DeviceTypes CMOD = AUDINT002Common.DeviceTypes.CMOD;
        public const AUDINT002Common.DeviceTypes AUDINT003 = AUDINT002Common.DeviceTypes.AUDINT003;
    }

    /// <summary>
    /// An attached AUDINT003 board: the AUDINT002Common description (path, handles, identity)
    /// plus its USB mode, its NVM layout and the AI3 supply set.
    /// </summary>
    public class DeviceInfo : AUDINT002Common.DeviceInfo
    {
        public USBMode UsbMode { get; set; }

        public NVMInfo NvmInfo { get; set; }

        /// <summary>The base class's supplies, seen as the AI3 set (it always holds one).</summary>
        public new BoardSupplies SupplyVoltages
        {
            get { return (BoardSupplies)base.SupplyVoltages; }
            set { base.SupplyVoltages = value; }
        }

        public DeviceInfo()
        {
            SupplyVoltages = new BoardSupplies();
            NvmInfo = new NVMInfo();
        }
    }

    /// <summary>
    /// The AI3 supplies: the AUDINT002 rails plus IOVDD, the automatic configuration flag and the
    /// enable byte. The EN_ flags are bits of enables, the one byte the board is sent.
    /// </summary>
    public class BoardSupplies : AUDINT002Common.BoardSupplies
    {
        public double IOVDD { get; set; }

        public bool SupplyAuto { get; set; }

        public byte enables;

        public bool EN_AVDD { get { return GetEnable(0x01); } set { SetEnable(0x01, value); } }
        public bool EN_DVDD { get { return GetEnable(0x02); } set { SetEnable(0x02, value); } }
        public bool EN_DVDDIO { get { return GetEnable(0x04); } set { SetEnable(0x04, value); } }
        public bool EN_HPVDD { get { return GetEnable(0x08); } set { SetEnable(0x08, value); } }
        public bool EN_3V3 { get { return GetEnable(0x10); } set { SetEnable(0x10, value); } }
        public bool EN_5V { get { return GetEnable(0x20); } set { SetEnable(0x20, value); } }

        private bool GetEnable(byte bit)
        {
            return (enables & bit) != 0;
        }

        private void SetEnable(byte bit, bool on)
        {
            enables = (byte)(on ? (enables | bit) : (enables & ~bit));
        }

        /// <summary>Reads the six rails (20 mV steps) from buffer[offset..], then auto and enables at autoOffset, autoOffset + 1.</summary>
        internal void FromBytes(byte[] buffer, int offset, int autoOffset)
        {
            AVDD = buffer[offset] / 50.0;
            DVDD = buffer[offset + 1] / 50.0;
            DVDDIO = buffer[offset + 2] / 50.0;
            HPVDD = buffer[offset + 3] / 50.0;
            I2CVDD = buffer[offset + 4] / 50.0;
            IOVDD = buffer[offset + 5] / 50.0;
            SupplyAuto = buffer[autoOffset] == 0x01;
            enables = buffer[autoOffset + 1];
        }
    }

    /// <summary>The board's NVM layout, as NVMInfo reports it (sizes in bytes, rows of RowSize).</summary>
    public class NVMInfo
    {
        public bool NVMAvailable;
        public ushort RowSize;
        public ushort PageSize;
        public ushort SequenceSize;
        public ushort PacketSize;
        public ushort NVMSize_kB;
        public ushort SequenceCount;
        public ushort PacketCount;
        public ushort SequenceStartRow;
        public ushort PacketStartRow;

        public int NVMSize { get { return NVMSize_kB * 1024; } }
    }

    /// <summary>GPIO state: a set direction bit is an input; inputs are the levels sensed on every pin.</summary>
    public class GpioInfo
    {
        public byte DutDirections;
        public byte DutInputs;
        public byte DutOutputs;
        public byte ExtDirections;
        public byte ExtInputs;
        public byte ExtOutputs;
    }

    /// <summary>USB configuration the board enumerates with (the order of the GUI's combo box).</summary>
    public enum USBMode : byte
    {
        CONTROL_ONLY = 0,
        UAC1 = 1,
        UNKNOWN = 2
    }

    /// <summary>
    /// A DAI channel map: eight 4-bit slots in four bytes, slot 0 in the low nibble of byte 0.
    /// Slot n holds the channel of DAI timeslot n; 8 or more means off.
    /// </summary>
    public class DAIChannelMap
    {
        private readonly byte[] map = new byte[4];

        public byte GetByte(int index)
        {
            return map[index];
        }

        public void SetByte(int index, byte value)
        {
            map[index] = value;
        }

        /// <summary>The four bytes as one word, byte 0 lowest (slot n in bits 4n..4n+3).</summary>
        public uint GetWord()
        {
            return BitConverter.ToUInt32(map, 0);
        }

        public int GetChannel(int slot)
        {
            return (map[slot / 2] >> ((slot % 2) * 4)) & 0x0F;
        }

        public void SetChannel(int slot, int channel)
        {
            int shift = (slot % 2) * 4;
            map[slot / 2] = (byte)((map[slot / 2] & ~(0x0F << shift)) | ((channel & 0x0F) << shift));
        }
    }
}
