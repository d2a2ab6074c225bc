/*
 * Names the opcodes of the FTDI MPSSE command set. They cover serial shift commands, reading and
 * writing the pin groups, clock and loopback settings, waits on GPIOL1 and CPU-mode bus cycles.
 */
namespace Welrevex.CmodComm.Firmware
{
    public enum MPSSEopcodeEnum
    {
        /// <summary>
        /// Shift opcodes are built from bits: 0x10 data out, 0x20 data in, 0x02 bit mode instead of
        /// byte mode, 0x08 LSB first, 0x04 input sampled on the negative edge, and 0x01 output on
        /// the negative edge. For example 0x10 | 0x20 | 0x04 = 0x34, the entry two below.
        /// </summary>
        ByteMSBfirst_AD2DataInPosEdge_AD1DataOutPosEdge = 0x30,
        ByteMSBfirst_AD2DataInPosEdge_AD1DataOutNegEdge = 0x31,
        ByteMSBfirst_AD2DataInNegEdge_AD1DataOutPosEdge = 0x34,
        ByteMSBfirst_AD2DataInNegEdge_AD1DataOutNegEdge = 0x35,
        ByteMSBfirst_AD1DataOutPosEdge = 0x10,
        ByteMSBfirst_AD1DataOutNegEdge = 0x11,
        ByteMSBfirst_AD2DataInPosEdge = 0x20,
        ByteMSBfirst_AD2DataInNegEdge = 0x24,
        ByteLSBfirst_AD2DataInPosEdge_AD1DataOutPosEdge = 0x38,
        ByteLSBfirst_AD2DataInPosEdge_AD1DataOutNegEdge = 0x39,
        ByteLSBfirst_AD2DataInNegEdge_AD1DataOutPosEdge = 0x3C,
        ByteLSBfirst_AD2DataInNegEdge_AD1DataOutNegEdge = 0x3D,
        ByteLSBfirst_AD1DataOutPosEdge = 0x18,
        ByteLSBfirst_AD1DataOutNegEdge = 0x19,
        ByteLSBfirst_AD2DataInPosEdge = 0x28,
        ByteLSBfirst_AD2DataInNegEdge = 0x2C,
        BitsMSBfirst_AD2DataInPosEdge_AD1DataOutPosEdge = 0x32,
        BitsMSBfirst_AD2DataInPosEdge_AD1DataOutNegEdge = 0x33,
        BitsMSBfirst_AD2DataInNegEdge_AD1DataOutPosEdge = 0x36,
        BitsMSBfirst_AD2DataInNegEdge_AD1DataOutNegEdge = 0x37,
        BitsMSBfirst_AD1DataOutPosEdge = 0x12,
        BitsMSBfirst_AD1DataOutNegEdge = 0x13,
        BitsMSBfirst_AD2DataInPosEdge = 0x22,
        BitsMSBfirst_AD2DataInNegEdge = 0x26,
        BitsLSBfirst_AD2DataInPosEdge_AD1DataOutPosEdge = 0x3A,
        BitsLSBfirst_AD2DataInPosEdge_AD1DataOutNegEdge = 0x3B,
        BitsLSBfirst_AD2DataInNegEdge_AD1DataOutPosEdge = 0x3E,
        BitsLSBfirst_AD2DataInNegEdge_AD1DataOutNegEdge = 0x3F,
        BitsLSBfirst_AD1DataOutPosEdge = 0x1A,
        BitsLSBfirst_AD1DataOutNegEdge = 0x1B,
        BitsLSBfirst_AD2DataInPosEdge = 0x2A,
        BitsLSBfirst_AD2DataInNegEdge = 0x2E,
        /// <summary>
        /// Bit 0x40 marks the AD3 output forms; adding 0x20 reads data in at the same time, so 0x4A
        /// becomes 0x6A.
        /// </summary>
        BitsLSBfirst_AD1DataOutMSB_AD3DataOutPosEdge = 0x4A,
        BitsLSBfirst_AD1DataOutMSB_AD3DataOutNegEdge = 0x4B,
        BitsLSBfirst_AD2DataInPosEdge_AD1DataOutMSB_AD3DataOutPosEdge = 0x6A,
        BitsLSBfirst_AD2DataInPosEdge_AD1DataOutMSB_AD3DataOutNegEdge = 0x6B,
        BitsLSBfirst_AD2DataInNegEdge_AD1DataOutMSB_AD3DataOutPosEdge = 0x6E,
        BitsLSBfirst_AD2DataInNegEdge_AD1DataOutMSB_AD3DataOutNegEdge = 0x6F,
        /// <summary>
        /// Every entry from here on has bit 7 set. None of them shift serial data; they set or read
        /// pins, change clocking, or wait.
        /// </summary>
        AD70_DataOut_OutputEnable = 0x80,
        AC70_DataOut_OutputEnable = 0x82,
        AD70_DataIn = 0x81,
        AC70_DataIn = 0x83,
        Loopback_AD1_to_AD2_Enable = 0x84,
        Loopback_AD1_to_AD2_Disable = 0x85,
        /// <summary>
        /// The divisor follows as a low byte and then a high byte. With a 60 MHz master clock the
        /// serial clock is 60 MHz / ((1 + divisor) * 2); for example, divisor 5 gives 5 MHz.
        /// </summary>
        ClockDivider_LH = 0x86,
        /// <summary>
        /// 0x8B selects the 12 MHz base and 0x8A the 60 MHz base, so the same ClockDivider value
        /// yields a different clock depending on which was sent last.
        /// </summary>
        FT2232H_12MHzMasterClock = 0x8B,
        FT2232H_60MHzMasterClock = 0x8A,
        FT2232H_3PhaseDataClocking_Enable = 0x8C,
        FT2232H_3PhaseDataClocking_Disable = 0x8D,
        FT2232H_AD0ClockOut_Bits = 0x8E,
        FT2232H_AD0ClockOut_Bytes = 0x8F,
        FT2232H_AD0ClockOut_Wait_GPIOL1_High = 0x94,
        FT2232H_AD0ClockOut_Wait_GPIOL1_Low = 0x95,
        FT2232H_AD0ClockOut_MaxNBytes_Wait_GPIOL1_High = 0x9C,
        FT2232H_AD0ClockOut_MaxNBits_Wait_GPIOL1_Low = 0x9D,
        FT2232H_AdaptiveClocking_Enable = 0x96,
        FT2232H_AdaptiveClocking_Disable = 0x97,
        CPUMode_Read_AddrL = 0x90,
        CPUMode_Read_AddrHL = 0x91,
        CPUMode_Write_AddrL_Data = 0x92,
        CPUMode_Write_AddrHL_Data = 0x93,
        /// <summary>
        /// Makes the chip send its read buffer back to the host at once, instead of holding it
        /// until the buffer fills or a latency timer runs out.
        /// </summary>
        MPSSE_Send_Immediate = 0x87,
        Wait_GPIOL1_High = 0x88,
        Wait_GPIOL1_Low = 0x89,
    }
}
