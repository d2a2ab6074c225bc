namespace I2C
{
    /// <summary>
    /// Register map of the SoundWire master's bus control port. The addresses match the FPGA bridge
    /// registers 0x320-0x327, with extra status and command registers after them. Each address also
    /// has H and L byte constants.
    /// </summary>
    public class SoundWireMaster
    {
        public SoundWireMaster()
        {
        }
        public static class BCP
        {
            /// <summary>
            /// Every H/L pair must match its int: H is bits 15-8 and L is bits 7-0. For example,
            /// 0x320 splits into 0x03 and 0x20. Change them together.
            /// </summary>
            public static int DEVADDR =  0x320;     // 0x32, SPACE=3
            public static byte DEVADDRH = 0x03;     // 0x32, SPACE=3
            public static byte DEVADDRL = 0x20;     // 0x32, SPACE=3

            public static int REGADDR1 = 0x321;     // 0x6, SPACE =3
            public static byte REGADDR1H = 0x03;     // 0x32, SPACE=3
            public static byte REGADDR1L = 0x21;     // 0x32, SPACE=3

            public static int REGADDR0 = 0x322;     // 0x6, SPACE =3
            public static byte REGADDR0H = 0x03;     // 0x32, SPACE=3
            public static byte REGADDR0L = 0x22;     // 0x32, SPACE=3

            public static int REGWDAT = 0x323;      // 0x6, SPACE =3
            public static byte REGWDATH = 0x03;     // 0x32, SPACE=3
            public static byte REGWDATL = 0x23;     // 0x32, SPACE=3

            public static int WRITEEXE = 0x324;     // 0x6, SPACE =3
            public static byte WRITEEXEH = 0x03;     // 0x32, SPACE=3
            public static byte WRITEEXEL = 0x24;     // 0x32, SPACE=3

            public static int READEXE = 0x325;      // 0x6, SPACE =3
            public static byte READEXEH = 0x03;     // 0x32, SPACE=3
            public static byte READEXEL = 0x25;     // 0x32, SPACE=3

            public static int NACK_ACK = 0x326;     // 0x6, SPACE =3
            public static byte NACK_ACKH = 0x03;     // 0x32, SPACE=3
            public static byte NACK_ACKL = 0x26;     // 0x32, SPACE=3
            /// <summary>
            /// Compare (NACK_ACK register value &amp; NACK_ACK_MASK) against these bits. Note that
            /// Kintext7FPGA_KC705BRD.read_Nack_Ack treats a masked value of 0x01 as success.
            /// </summary>
            public static byte NACKBit = 0x01;
            public static byte ACKBit = 0x00;
            public static byte NACK_ACK_MASK = 0x03;


            public static int REGRDAT = 0x327;      // 0x6, SPACE =3
            public static byte REGRDATH = 0x03;     // 0x32, SPACE=3
            public static byte REGRDATL = 0x27;     // 0x32, SPACE=3

            /// <summary>
            /// Slave-attached status spans two registers, with the higher-numbered half at the
            /// lower address.
            /// </summary>
            public static int SLVATTACHED1 = 0x328;     // 0x6, SPACE =3
            public static byte SLVATTACHED1H = 0x03;     // 0x32, SPACE=3
            public static byte SLVATTACHED1L = 0x28;     // 0x32, SPACE=3

            public static int SLVATTACHED0 = 0x329;     // 0x6, SPACE =3
            public static byte SLVATTACHED0H = 0x03;     // 0x32, SPACE=3
            public static byte SLVATTACHED0L = 0x29;     // 0x32, SPACE=3

            /// <summary>
            /// Slave alerts use the same two-register layout as slave-attached status, with index 1
            /// before index 0.
            /// </summary>
            public static int SLVALERT1 =    0x32A;     // 0x6, SPACE =3
            public static byte SLVALERT1H = 0x03;     // 0x32, SPACE=3
            public static byte SLVALERT1L =  0x2A;     // 0x32, SPACE=3

            public static int SLVALERT0 = 0x32B;     // 0x6, SPACE =3
            public static byte SLVALERT0H = 0x03;     // 0x32, SPACE=3
            public static byte SLVALERT0L = 0x2B;     // 0x32, SPACE=3

            public static int CLKSTPEXE = 0x32C;     // 0x6, SPACE =3
            public static byte LCLKSTPEXEH = 0x03;     // 0x32, SPACE=3
            public static byte LCLKSTPEXEL = 0x2C;     // 0x32, SPACE=3

            public static int MSTWAKEEXE = 0x32D;     // 0x6, SPACE =3
            public static byte MSTWAKEEXEH = 0x03;     // 0x32, SPACE=3
            public static byte MSTWAKEEXEL = 0x2D;     // 0x32, SPACE=3
        }
    }
}
