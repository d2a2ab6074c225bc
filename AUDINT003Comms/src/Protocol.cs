using System;

namespace AUDINT003Comms
{
    /// <summary>
    /// Command byte ([1]) of the reports sent to the board; the reply echoes it. The commands the
    /// AUDINT002 board also has keep its codes.
    /// </summary>
    public enum Commands : byte
    {
        ConnectionInfo = 0x01,
        ResetBoard = 0x02,
        RestoreDefaults = 0x03,
        GPIOExchange = 0x14,
        IDPinVoltage = 0x15,
        DutI2CDeviceSearch = 0x21,
        LocI2CDeviceSearch = 0x22,
        DutI2CWriteAndRead = 0x24,
        DutI2CWriteLong = 0x25,
        DutI2CReadLong = 0x26,
        LocI2CWriteAndRead = 0x27,
        LocI2CWriteLong = 0x28,
        LocI2CReadLong = 0x29,
        BoardSupplies = 0x30,
        DAIConfig = 0x40,
        DAIChannelMap = 0x41,
        MasterClockConfig = 0x42,
        SigGenControl = 0x43,
        SigGenLevel = 0x44,
        AsyncStatus = 0x45,
        IrqConfig = 0x46,
        NVMInfo = 0x50,
        NVMErase = 0x51,
        NVMWriteRow = 0x52,
        NVMReadRow = 0x53,
        NVMXfer = 0x54,
        DutI2CSetBaudRate = 0x57
    }

    /// <summary>
    /// Command byte of the reports the board sends unasked. Bit (type - 0x80) of the AsyncStatus
    /// mask enables each one, so the mask 0x0D is clock, audio and supply reports without IRQ.
    /// </summary>
    public enum AsyncPacketType : byte
    {
        CLOCK = 0x80,
        IRQ = 0x81,
        AUDIO = 0x82,
        SUPPLY = 0x83,
        DEBUG = 0x84
    }

    public class ProgressEventArgs : EventArgs
    {
        public enum ActionType
        {
            SetMinimum,
            SetMaximum,
            SetValue
        }

        public ActionType Action;
        public int Value;
    }

    /// <summary>CLOCK report: [3] MCLK reference source (1 = oscillator), [5-8] MCLK frequency in Hz, little-endian (as MasterClockConfig).</summary>
    public class ClockingChangeEventArgs : EventArgs
    {
        public readonly byte ReferenceSource;
        public readonly int PllFrequency;

        public ClockingChangeEventArgs(byte[] packet)
        {
            ReferenceSource = packet[3];
            PllFrequency = BitConverter.ToInt32(packet, 5);
        }
    }

    /// <summary>AUDIO report: [3] ID of the attached DUT board, [4-5] ID pin reading, big-endian (as IDPinVoltage).</summary>
    public class BoardChangeEventArgs : EventArgs
    {
        public readonly byte ConnectedBoard;
        public readonly ushort IDPinValue;

        public BoardChangeEventArgs(byte[] packet)
        {
            ConnectedBoard = packet[3];
            IDPinValue = (ushort)((packet[4] << 8) | packet[5]);
        }

        /// <summary>The ID resistor from the reading: the pin's 52 kOhm divider, full scale 65500.</summary>
        public double GetIDPinResistance()
        {
            return 52000.0 * IDPinValue / (65500.0 - IDPinValue);
        }
    }

    /// <summary>SUPPLY report: the BoardSupplies command's layout, [3-8] rails x50, [10] auto, [11] enables.</summary>
    public class SupplyChangeEventArgs : EventArgs
    {
        public readonly BoardSupplies Supplies = new BoardSupplies();

        public SupplyChangeEventArgs(byte[] packet)
        {
            Supplies.FromBytes(packet, 3, 10);
        }
    }

    /// <summary>
    /// The IRQ service the board runs when the DUT raises its interrupt. ConfigureIrqService fills
    /// the header bytes [0-2]; the service itself holds no further settings.
    /// </summary>
    public class AutoIrqService
    {
        public byte[] GetUsbPacket()
        {
            return new byte[CommClass.ReportLength];
        }
    }
}
