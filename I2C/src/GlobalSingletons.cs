using I2C;

/// <summary>
/// Process-wide board objects, one per interface. Communication's constructor attaches all four,
/// so they are set once one Communication exists.
/// </summary>
public static class SingletonINT
{
    public static class GlobalMINIQ
    {
        public static Welrevex.CmodComm.MINIQUSB MNQ;

        public static void attachToMNQ(Welrevex.CmodComm.MINIQUSB MNQIncoming)
        {
            MNQ = MNQIncoming;
        }
    }

    public static class GlobalAI2
    {
        public static ai2Comm.ai2Comm AI2;

        public static void attachToAI2(ai2Comm.ai2Comm AI2Incoming)
        {
            AI2 = AI2Incoming;
        }
    }

    public static class GlobalAI3
    {
        public static AUDINT003Comms.AI3COM AI3;

        public static void attachToAI3(AUDINT003Comms.AI3COM AI3Incoming)
        {
            AI3 = AI3Incoming;
        }
    }

    public static class GlobalBridge
    {
        public static I2CBridge.I2Ccontrol BRG;

        public static void attachToBRG(I2CBridge.I2Ccontrol BRGIncoming)
        {
            BRG = BRGIncoming;
        }
    }
}

/// <summary>
/// The register read/write front of the Communication the GUI made (its i2cRW).
/// </summary>
public static class SingletonRW
{
    public static class GlobalRW
    {
        public static ReadWrite GRW;

        public static void attachToGRW(ReadWrite GRWIncoming)
        {
            GRW = GRWIncoming;
        }
    }
}

/// <summary>
/// The connection front of the Communication the GUI made (its intConn).
/// </summary>
public static class SingletonConn
{
    public static class GlobalConn
    {
        public static Connect GCON;

        public static void attachToGCON(Connect GCONIncoming)
        {
            GCON = GCONIncoming;
        }
    }
}
