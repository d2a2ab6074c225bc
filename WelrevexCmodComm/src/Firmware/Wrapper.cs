using System;

namespace Welrevex.CmodComm.Firmware
{
    /// <summary>
    /// The board's low-level command set, one method per command, sent through the
    /// ICmodCommStringWrite it is given. The first byte of a command is its CommandCodeEnum code,
    /// a sub-code follows where the name carries one (CmdA005: 0xA0 0x05), then the arguments;
    /// byte counts inside a command go low byte first. The board answers every command with one
    /// reply: a status byte (StatusOK, StatusNACK, StatusNoTransaction, StatusBadValue,
    /// StatusUnknownCommand), then the data bytes of that command, always their full count.
    /// </summary>
    public class Wrapper
    {
        public const byte StatusOK = 0x00;
        public const byte StatusNACK = 0x01;
        public const byte StatusNoTransaction = 0x02;
        public const byte StatusBadValue = 0x03;
        public const byte StatusUnknownCommand = 0xFF;

        /// <summary>
        /// The chip select option byte of CmdA00C: bits 0-4 the pin (the pin number, but 0 for the
        /// default K9 and all ones for pin 23), bits 5-6 the shape (none, pre-pulse, post-pulse,
        /// frame), bit 7 active high.
        /// </summary>
        [Flags]
        public enum CmdA00C_SpiMosiMisoCs_OptionEnum
        {
            CSActiveLow = 0x00,
            CSActiveMask = 0x80,

            CSShapePrePulse = 0x20,
            CSShapePostPulse = 0x40,
            CSDefaultCSActiveLowCSShapeFrameCSPinIdK9 = 0x60,

            CSPinIdMask = 0x1F,
            CSPinIdK1 = 1,
            CSPinIdK2 = 2,
            CSPinIdK3 = 3,
            CSPinIdK4 = 4,
            CSPinIdK5 = 5,
            CSPinIdK6 = 6,
            CSPinIdK7 = 7,
            CSPinIdK8 = 8,
            CSPinIdK13 = 13,
            CSPinIdK14 = 14,
            CSPinIdK15 = 15,
            CSPinIdK1PRIME = 16,
            CSPinIdK2PRIME = 17,
            CSPinIdK3PRIME = 18,
            CSPinIdK4PRIME = 19,
            CSPinIdK5PRIME = 20,
            CSPinIdK6PRIME = 21,
            CSPinIdK7PRIME = 22,
            CSPinIdK9PRIME = 24,
            CSPinIdK10PRIME = 25,
            CSPinIdK11PRIME = 26,
            CSPinIdK12PRIME = 27,
            CSPinIdK13PRIME = 28,
            CSPinIdK14PRIME = 29,
            CSPinIdK15PRIME = 30,
        }

        private readonly ICmodCommStringWrite link;

        public Wrapper(ICmodCommStringWrite link)
        {
            this.link = link;
        }

        // Set from the board's answer to CmdA002_QueryCapabilities: bit n of its two data bytes
        // (low byte first) tells that the 0xA0 sub-command n is served.
        public bool SupportsCmdA005 { get; private set; }
        public bool SupportsCmdA00A { get; private set; }
        public bool SupportsCmdA00B { get; private set; }
        public bool SupportsCmdA00C { get; private set; }

        /// <summary>
        /// Sends command and reads its reply; data gets the dataCount bytes after the status.
        /// True when the whole reply came and its status is StatusOK.
        /// </summary>
        private bool Command(string name, byte[] command, int dataCount, out byte[] data)
        {
            data = new byte[dataCount];
            if( this.link.CmodCommStringWrite(command, (uint)command.Length,
                    (uint)(1 + dataCount), name) == false )
            {
                return false;
            }
            if( this.link.CmodCommResultCharCount < 1 + dataCount )
            {
                return false;
            }
            for( int i = 0; i < dataCount; ++i )
            {
                data[i] = this.link.CmodCommResultChar((uint)(1 + i));
            }
            return this.link.CmodCommResultChar(0) == StatusOK;
        }

        private bool Command(string name, params byte[] command)
        {
            byte[] data;
            return this.Command(name, command, 0, out data);
        }

        private bool Command(string name, byte[] command, out byte value)
        {
            byte[] data;
            bool success = this.Command(name, command, 1, out data);
            value = data[0];
            return success;
        }

        private static byte[] StartCommand(CommandCodeEnum_CMOD_i2cStart sub, params byte[] arguments)
        {
            byte[] command = new byte[2 + arguments.Length];
            command[0] = (byte)CommandCodeEnum.CMOD_i2cStart;
            command[1] = (byte)sub;
            arguments.CopyTo(command, 2);
            return command;
        }

        /// <summary>The header bytes, then the count of data (low, high), then data.</summary>
        private static byte[] WithData(byte[] header, byte[] data)
        {
            byte[] command = new byte[header.Length + 2 + data.Length];
            header.CopyTo(command, 0);
            command[header.Length] = (byte)data.Length;
            command[header.Length + 1] = (byte)(data.Length >> 8);
            data.CopyTo(command, header.Length + 2);
            return command;
        }

        //
        //  I2C
        //

        public bool CmdA000_i2cStart()
        {
            return this.Command(nameof(CmdA000_i2cStart),
                    StartCommand(CommandCodeEnum_CMOD_i2cStart.CMOD_i2cStart_S));
        }

        public bool CmdA001_i2cRepeatedStart()
        {
            return this.Command(nameof(CmdA001_i2cRepeatedStart),
                    StartCommand(CommandCodeEnum_CMOD_i2cStart.CMOD_i2cStart_Sr));
        }

        public bool CmdA002_QueryCapabilities()
        {
            byte[] data;
            bool success = this.Command(nameof(CmdA002_QueryCapabilities),
                    StartCommand(CommandCodeEnum_CMOD_i2cStart.CMOD_i2cStart_QueryCapabilities),
                    2, out data);
            int capabilities = success ? (data[0] | data[1] << 8) : 0;

            this.SupportsCmdA005 = (capabilities & (1 << (int)CommandCodeEnum_CMOD_i2cStart.CMOD_i2cStart_WriteReadStop)) != 0;
            this.SupportsCmdA00A = (capabilities & (1 << (int)CommandCodeEnum_CMOD_i2cStart.CMOD_i2cStart_SpiMosiMiso)) != 0;
            this.SupportsCmdA00B = (capabilities & (1 << (int)CommandCodeEnum_CMOD_i2cStart.CMOD_i2cStart_SpiMosiOnly)) != 0;
            this.SupportsCmdA00C = (capabilities & (1 << (int)CommandCodeEnum_CMOD_i2cStart.CMOD_i2cStart_SpiMosiMisoCs)) != 0;
            return success;
        }

        /// <summary>
        /// One whole transaction: start, write of writeBuf to deviceAddr8, repeated start and read
        /// of readCount bytes, stop. Command: 0xA0 0x05 deviceAddr8, the read count and the write
        /// count (each low, high), then writeBuf. False on a NACK; readData then holds zeros.
        /// </summary>
        public bool CmdA005_I2CWriteReadStop(byte deviceAddr8, byte[] writeBuf, int readCount, out byte[] readData)
        {
            byte[] command = WithData(
                    StartCommand(CommandCodeEnum_CMOD_i2cStart.CMOD_i2cStart_WriteReadStop,
                            deviceAddr8, (byte)readCount, (byte)(readCount >> 8)),
                    writeBuf);
            return this.Command(nameof(CmdA005_I2CWriteReadStop), command, readCount, out readData);
        }

        public bool CmdA1_I2CWriteData(byte data)
        {
            return this.Command(nameof(CmdA1_I2CWriteData),
                    (byte)CommandCodeEnum.CMOD_i2cWrite_data, data);
        }

        public bool CmdA200_I2CReadNACKLast(out byte data)
        {
            return this.Command(nameof(CmdA200_I2CReadNACKLast),
                    new byte[] { (byte)CommandCodeEnum.CMOD_i2cRead_AckNack, 0x00 }, out data);
        }

        public bool CmdA201_I2CReadACKMore(out byte data)
        {
            return this.Command(nameof(CmdA201_I2CReadACKMore),
                    new byte[] { (byte)CommandCodeEnum.CMOD_i2cRead_AckNack, 0x01 }, out data);
        }

        public bool CmdA3_I2CStop()
        {
            return this.Command(nameof(CmdA3_I2CStop), (byte)CommandCodeEnum.CMOD_i2cStop);
        }

        /// <summary>
        /// request is a CmodFrequencyDescriptor (CmdFreq_Query asks without setting); actual gets
        /// the speed the board runs at afterwards.
        /// </summary>
        public bool CmdA6_I2CSpeed(byte request, out byte actual)
        {
            return this.Command(nameof(CmdA6_I2CSpeed),
                    new byte[] { (byte)CommandCodeEnum.CMOD_i2cSpeed, request }, out actual);
        }

        //
        //  SPI
        //

        public bool CmdAD_SpiSpeed(byte request, out byte actual)
        {
            return this.Command(nameof(CmdAD_SpiSpeed),
                    new byte[] { (byte)CommandCodeEnum.CMOD_spiSpeed, request }, out actual);
        }

        /// <summary>Bit 0 CPHA, bit 1 CPOL; bit 7 asks without setting.</summary>
        public bool CmdAE_SpiConfig(byte request, out byte actual)
        {
            return this.Command(nameof(CmdAE_SpiConfig),
                    new byte[] { (byte)CommandCodeEnum.CMOD_spiConfig, request }, out actual);
        }

        public bool CmdAF_SpiByte(byte mosi, out byte miso)
        {
            return this.Command(nameof(CmdAF_SpiByte),
                    new byte[] { (byte)CommandCodeEnum.CMOD_spiTransfer, mosi }, out miso);
        }

        public bool CmdA00A_SpiMosiMiso(byte[] mosiData, out byte[] misoData)
        {
            return this.Command(nameof(CmdA00A_SpiMosiMiso),
                    WithData(StartCommand(CommandCodeEnum_CMOD_i2cStart.CMOD_i2cStart_SpiMosiMiso), mosiData),
                    mosiData.Length, out misoData);
        }

        public bool CmdA00B_SpiMosiOnly(byte[] mosiData)
        {
            return this.Command(nameof(CmdA00B_SpiMosiOnly),
                    WithData(StartCommand(CommandCodeEnum_CMOD_i2cStart.CMOD_i2cStart_SpiMosiOnly), mosiData));
        }

        public bool CmdA00C_SpiMosiMisoCs(CmdA00C_SpiMosiMisoCs_OptionEnum option, byte[] mosiData, out byte[] misoData)
        {
            return this.Command(nameof(CmdA00C_SpiMosiMisoCs),
                    WithData(StartCommand(CommandCodeEnum_CMOD_i2cStart.CMOD_i2cStart_SpiMosiMisoCs, (byte)option), mosiData),
                    mosiData.Length, out misoData);
        }

        //
        //  Delay and GPIO
        //

        public bool CmdDE_Delay_CmdPer(CmodPeriodDescriptor period)
        {
            return this.Command(nameof(CmdDE_Delay_CmdPer),
                    (byte)CommandCodeEnum.CMOD_Delay_CmdPer, (byte)period);
        }

        public bool CmdDF00_CmodGPIO_1Pin_Write(CmodCommFirmware.CmodGPIOPinID_enum pinId, int value_0_1)
        {
            return this.Command(nameof(CmdDF00_CmodGPIO_1Pin_Write),
                    (byte)CommandCodeEnum.CMOD_GPIO_Command, 0x00, (byte)pinId, (byte)value_0_1);
        }

        public bool CmdDF01_CmodGPIO_1Pin_Read(CmodCommFirmware.CmodGPIOPinID_enum pinId, out int valueBuf_0_1)
        {
            byte value;
            bool success = this.Command(nameof(CmdDF01_CmodGPIO_1Pin_Read),
                    new byte[] { (byte)CommandCodeEnum.CMOD_GPIO_Command, 0x01, (byte)pinId }, out value);
            valueBuf_0_1 = value;
            return success;
        }

        public bool CmdDF10_CmodGPIO_8PinBank_Write(CmodCommFirmware.CmodGPIO_8PinBankID_enum bankId_8Pin, byte value_0_FF)
        {
            return this.Command(nameof(CmdDF10_CmodGPIO_8PinBank_Write),
                    (byte)CommandCodeEnum.CMOD_GPIO_Command, 0x10, (byte)bankId_8Pin, value_0_FF);
        }

        public bool CmdDF11_CmodGPIO_8PinBank_Read(CmodCommFirmware.CmodGPIO_8PinBankID_enum bankId_8Pin, out byte valueBuf_0_FF)
        {
            return this.Command(nameof(CmdDF11_CmodGPIO_8PinBank_Read),
                    new byte[] { (byte)CommandCodeEnum.CMOD_GPIO_Command, 0x11, (byte)bankId_8Pin }, out valueBuf_0_FF);
        }

        /// <summary>The board answers one byte: bits 0-3 tell that DF00, DF01, DF10 and DF11 are served.</summary>
        public bool CmdDF80_CmodGPIO_GetAvailableOptions()
        {
            byte options;
            return this.Command(nameof(CmdDF80_CmodGPIO_GetAvailableOptions),
                    new byte[] { (byte)CommandCodeEnum.CMOD_GPIO_Command, 0x80 }, out options);
        }
    }
}
