using System;

using Welrevex.CmodComm.Firmware;

namespace Welrevex.CmodComm.Datalink
{
    /// <summary>
    /// Bit 0 selects the DTR polarity and bit 1 adds the carriage-return reset. The two can be
    /// combined, for example DTRsetHigh | SendCR = 0x03.
    /// </summary>
    [Flags]
    public enum HardwareResetImplementationEnum
    {
        // DTR true sets one ideally unused GPIOH pin true,
        // false sets that pin false.
        DTRsetLow = 0x00,

        // DTR false sets the above GPIOH pin true, true
        // sets that pin false.
        DTRsetHigh = 0x01,

        // RTS rising Edge sends <CR> to reset the board.
        SendCR = 0x02,
    }
}
