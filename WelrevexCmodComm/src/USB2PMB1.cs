/*
 * Preconfigures CmodCommUSB2PMB1 with fixed arguments and adds no behaviour of its own.
 */
using Welrevex.CmodComm.Firmware;
using Welrevex.CmodComm.Datalink;

namespace Welrevex.CmodComm
{
    public class USB2PMB1 : CmodCommUSB2PMB1
    {
        /// <summary>
        /// Each instance gets its own new FTDIFTx232HMPSSEDataLink.
        /// </summary>
        public USB2PMB1(): base("Welrevex USB2PMB1", HardwareResetImplementationEnum.DTRsetHigh, new uint[]{460800}, new FTDIFTx232HMPSSEDataLink())            
        {
        }
    }
}
