/*
 * Holds the byte codes for building Cmod firmware commands. It has one top-level code per
 * operation and sub-selectors for the firmware-version query and I2C start. It also has two
 * [Flags] descriptors that pack a frequency or a period into one byte, by ORing a decade in the
 * high nibble with a multiplier in the low nibble.
 */
using System;

namespace Welrevex.CmodComm.Firmware
{
    /// <summary>
    /// Decades step by 0x10 from 0x00 to 0x70 and bit 7 (0x80) is the query flag, so a descriptor
    /// byte is decade | multiplier; for example CmdFreq_1Khz | CmdFreq_Mul_2r5 gives 0x46.
    /// </summary>
    [Flags]
    public enum CmodFrequencyDescriptor
    {
        CmdFreq_10Mhz = 0x00,
        CmdFreq_1Mhz = 0x10,
        CmdFreq_100Khz = 0x20,
        CmdFreq_10Khz = 0x30,
        CmdFreq_1Khz = 0x40,
        CmdFreq_100Hz = 0x50,
        CmdFreq_10Hz = 0x60,
        CmdFreq_1Hz = 0x70,
        CmdFreq_Query = 0x80,

        /// <summary>
        /// Multipliers use only 0x00 to 0x09 of the low nibble and get smaller as the value rises.
        /// 0x00 is shared with CmdFreq_10Mhz, so a zero byte matches both names and Enum.ToString
        /// may print either one.
        /// </summary>
        CmdFreq_Mul_10r0 = 0x00,
        CmdFreq_Mul_8r0 = 0x01,
        CmdFreq_Mul_6r25 = 0x02,
        CmdFreq_Mul_5r0 = 0x03,
        CmdFreq_Mul_4r0 = 0x04,
        CmdFreq_Mul_3r2 = 0x05,
        CmdFreq_Mul_2r5 = 0x06,
        CmdFreq_Mul_2r0 = 0x07,
        CmdFreq_Mul_1r6 = 0x08,
        CmdFreq_Mul_1r25 = 0x09,
    }

    [Flags]
    public enum CmodPeriodDescriptor
    {
        CmdPer_10nsec = 0x00,
        CmdPer_100nsec = 0x10,
        CmdPer_1usec = 0x20,
        CmdPer_10usec = 0x30,
        CmdPer_100usec = 0x40,
        CmdPer_1msec = 0x50,
        CmdPer_10msec = 0x60,
        CmdPer_100msec = 0x70,
        CmdPer_Query = 0x80,

        /// <summary>
        /// Period multipliers run the other way, rising from 1.0 at 0x00 to 8.0 at 0x09. 0x00 is
        /// again shared with CmdPer_10nsec.
        /// </summary>
        CmdPer_Mul_1r0 = 0x00,
        CmdPer_Mul_1r25 = 0x01,
        CmdPer_Mul_1r6 = 0x02,
        CmdPer_Mul_2r0 = 0x03,
        CmdPer_Mul_2r5 = 0x04,
        CmdPer_Mul_3r2 = 0x05,
        CmdPer_Mul_4r0 = 0x06,
        CmdPer_Mul_5r0 = 0x07,
        CmdPer_Mul_6r25 = 0x08,
        CmdPer_Mul_8r0 = 0x09,
    }

    /// <summary>
    /// In the GPIO get and set blocks the low nibble is the pin number, so pin k is read with 0xE0
    /// + k and written with 0xF0 + k; for example K10 set is 0xFA. Every code here has bit 7 set.
    /// </summary>
    public enum CommandCodeEnum
    {
        CMOD_i2cStart = 0xA0,
        CMOD_i2cWrite_data = 0xA1,
        CMOD_i2cRead_AckNack = 0xA2,
        CMOD_i2cStop = 0xA3,
        CMOD_i2cSpeed = 0xA6,
        CMOD_spiSpeed = 0xAD,
        CMOD_spiConfig = 0xAE,
        CMOD_spiTransfer = 0xAF,
        CMOD_getFirmwareVersion = 0xC2,
        CMOD_Delay_Raw = 0xDD,
        CMOD_Delay_CmdPer = 0xDE,
        CMOD_GPIO_Command = 0xDF,
        CMOD_GPIOget_K0 = 0xE0,
        CMOD_GPIOget_K1 = 0xE1,
        CMOD_GPIOget_K2 = 0xE2,
        CMOD_GPIOget_K3 = 0xE3,
        CMOD_GPIOget_K4 = 0xE4,
        CMOD_GPIOget_K5 = 0xE5,
        CMOD_GPIOget_K6 = 0xE6,
        CMOD_GPIOget_K7 = 0xE7,
        CMOD_GPIOget_K8 = 0xE8,
        CMOD_GPIOget_K9 = 0xE9,
        CMOD_GPIOget_K10 = 0xEA,
        CMOD_GPIOget_K11 = 0xEB,
        CMOD_GPIOget_K12 = 0xEC,
        CMOD_GPIOget_K13 = 0xED,
        CMOD_GPIOget_K14 = 0xEE,
        CMOD_GPIOget_K15 = 0xEF,
        CMOD_GPIOset_K0 = 0xF0,
        CMOD_GPIOset_K1 = 0xF1,
        CMOD_GPIOset_K2 = 0xF2,
        CMOD_GPIOset_K3 = 0xF3,
        CMOD_GPIOset_K4 = 0xF4,
        CMOD_GPIOset_K5 = 0xF5,
        CMOD_GPIOset_K6 = 0xF6,
        CMOD_GPIOset_K7 = 0xF7,
        CMOD_GPIOset_K8 = 0xF8,
        CMOD_GPIOset_K9 = 0xF9,
        CMOD_GPIOset_K10 = 0xFA,
        CMOD_GPIOset_K11 = 0xFB,
        CMOD_GPIOset_K12 = 0xFC,
        CMOD_GPIOset_K13 = 0xFD,
        CMOD_GPIOset_K14 = 0xFE,
        CMOD_GPIOset_K15 = 0xFF,
    }

    /// <summary>
    /// Eight consecutive selectors, 0 to 7, that go with CMOD_getFirmwareVersion by name.
    /// </summary>
    public enum CommandCodeEnum_CMOD_getFirmwareVersion
    {
        CMOD_getFirmwareVersion_majorMinor = 0,
        CMOD_getFirmwareVersion_majorMinorBuild = 1,
        CMOD_getFirmwareVersion_szCPU = 2,
        CMOD_getFirmwareVersion_szMHZ = 3,
        CMOD_getFirmwareVersion_szUserStringC204 = 4,
        CMOD_getFirmwareVersion_szUserStringC205 = 5,
        CMOD_getFirmwareVersion_szUserStringC206 = 6,
        CMOD_getFirmwareVersion_szUserStringC207 = 7,
    }

    /// <summary>
    /// Sixteen options fill 0x00 to 0x0F, so each fits in one nibble; the last two are held as
    /// reserved.
    /// </summary>
    public enum CommandCodeEnum_CMOD_i2cStart
    {
        CMOD_i2cStart_S = 0x00,
        CMOD_i2cStart_Sr = 0x01,
        CMOD_i2cStart_QueryCapabilities = 0x02,
        CMOD_i2cStart_SMBusQuick = 0x03,
        CMOD_i2cStart_option = 0x04,
        CMOD_i2cStart_WriteReadStop = 0x05,
        CMOD_i2cStart_SMBusWriteBlock = 0x06,
        CMOD_i2cStart_SMBusReadBlock = 0x07,
        CMOD_i2cStart_SMBusReadBlockPEC = 0x08,
        CMOD_i2cStart_PMBusWriteReadNoStop = 0x09,
        CMOD_i2cStart_SpiMosiMiso = 0x0A,
        CMOD_i2cStart_SpiMosiOnly = 0x0B,
        CMOD_i2cStart_SpiMosiMisoCs = 0x0C,
        CMOD_i2cStart_NVMEM = 0x0D,
        CMOD_i2cStart_reserved_0E = 0x0E,
        CMOD_i2cStart_reserved_0F = 0x0F,
    }
}
