using Welrevex.CmodComm.Firmware;
using Welrevex.CmodComm.Datalink;

namespace Welrevex.CmodComm
{
    public class MINIQUSB : CmodCommFirmware
    {
        /// <summary>
        /// Base receives the default banner prefix, DTR-high reset followed by CR, a single baud
        /// rate and a serial (UART) datalink.
        /// </summary>
        public MINIQUSB(): base("Welrevex ", HardwareResetImplementationEnum.DTRsetHigh | HardwareResetImplementationEnum.SendCR, new uint[]{115200}, new FTDIFTx232HUARTDataLink())
        {
        }
    }
}
