using System;
using System.Collections.Generic;
using System.Linq;



namespace Audio
{
    /// <summary>
    /// Class irspecitve of IC
    /// 
    /// Module containing useful variables and methods for execution of tests on a platform.
    /// </summary>
    public static class Universals
    {
        #region Variables

        public static int SOUNDWIRE_I2C_ADDRESS = 0x60;

        public static int I2C_ADDRESS;

        public static List<int> dsmRegs;


        /// <summary>
        /// Setting the start alone leaves TestRegister_List stale until testRegEnd is assigned
        /// again.
        /// </summary>
        public static int testRegStart
        {
            get { return _testRegStart; }
            set { _testRegStart = value; }
        }
        public static int testRegEnd
        {
            get { return _testRegEnd; }
            set
            {
                _testRegEnd = value;
                // Only this setter rebuilds TestRegister_List, so set testRegStart first. Example:
                // start 0x10, end 0x13 gives the four entries 0x10 to 0x13 inclusive. An end one
                // below start gives an empty list, and anything lower makes the count negative, so
                // Enumerable.Range throws.
                TestRegister_List = Enumerable.Range(_testRegStart, _testRegEnd - _testRegStart + 1).ToList();
            }
        }

        public static AudioMode activeAudioMode = AudioMode.PDM;

        /// <summary>
        /// There is a key for every InterfaceID value, so indexing with any of them never throws.
        /// All of them start disconnected.
        /// </summary>
        public static Dictionary<InterfaceID, bool> interface_ConnStat = new Dictionary<InterfaceID, bool>
        {
            {InterfaceID.miniq, false },
            {InterfaceID.bridge, false },
            {InterfaceID.a2p0, false },
            {InterfaceID.audint2, false },
            {InterfaceID.audint3, false },
            {InterfaceID.unknown, false }
        };

        /// <summary>
        /// DUT and PDM_MODE name PDM; LOCAL, SOUNDWIRE_MODE and SoundWire name SOUNDWIRE.
        /// </summary>
        public enum AudioMode { PDM, SOUNDWIRE, DUT = PDM, PDM_MODE = PDM, LOCAL = SOUNDWIRE, SOUNDWIRE_MODE = SOUNDWIRE, SoundWire = SOUNDWIRE };

        /// <summary>
        /// unknown is pinned to 255, apart from the sequential values 0 to 4.
        /// The other names are the same boards: CmodA7 and AUDINT3 (the "Audio Interface" menu) the
        /// CMOD, I2CBridge_GPIO and Rpi the bridge, AUDIOINTERFACEII_HF2, Hid6Ch and Apollo3 the AI2,
        /// AUDIOINTERFACEIII_ST2 and UsbICE the AI3, UNASSIGNED none.
        /// </summary>
        public enum InterfaceID { miniq, bridge, a2p0, audint2,audint3, unknown = 255,
            CmodA7 = miniq, AUDINT3 = miniq, I2CBridge_GPIO = bridge, Rpi = bridge,
            AUDIOINTERFACEII_HF2 = audint2, Hid6Ch = audint2, Apollo3 = audint2,
            AUDIOINTERFACEIII_ST2 = audint3, UsbICE = audint3, UNASSIGNED = unknown };


        public static InterfaceID activeInterface = InterfaceID.unknown;

        // Describes which is the last active platform
        public static InterfaceID activeAUI = InterfaceID.unknown;

        public static Dictionary<byte, byte> dict_DUTSWID_TO_SWENUM = new Dictionary<byte, byte>();

        public static bool ConfigMode_GroupEnabled = false;

        /// <summary>
        /// Stores the last selected devices in Devconfig mode. This is to preserve selection between device configuration window instances
        /// </summary>
        public static List<int> ConfigMode_SelectedAddresses = new List<int>();

        public static bool configFileLoading = false;
        #endregion

        #region Methods
        #endregion

        /// <summary>
        /// byte len - 2 nibbles
        /// word len - 4 nibbles
        /// ONE and Two name byteLen; TWO, Four and Sixteen name wordLen.
        /// </summary>
        public enum RegAddrNibbles { byteLen = 2, wordLen = 4, ONE = byteLen, Two = byteLen, TWO = wordLen, Four = wordLen, Sixteen = wordLen };

        /// <summary>
        /// 415 by default, change it if you need to alter it to different ones
        /// </summary>
        public static int SW_MFG_ID = 415;
        public static bool fpga_bridge = false;
        public static int fpga_I2C_ADDRESS = -1;
        public static int I2C_GROUP_ADDRESS = -1;
        public static int ADDRESS_LENGTH = 4;

        private static int _testRegStart = 0;
        private static int _testRegEnd = 0;
        /// <summary>
        /// Each testRegEnd assignment replaces this list rather than clearing it, so references
        /// taken earlier keep the old range.
        /// </summary>
        public static List<int> TestRegister_List = new List<int>();


        /// <summary>
        /// Default value of regAddrLenNibble is wordLen
        /// This variable is 0x02 for SPI3 ICs and 0x04 for all other ICs
        /// To avoid bringing this other variables now, this variable is used
        /// </summary>
        public static RegAddrNibbles regAddrLenNibble = RegAddrNibbles.wordLen;

        public static bool testRegisterShown = false;

        public static bool soundWireCapable = false;

        public static int soundWireRegStart = -1, soundWireRegEnd = -1;

        public static bool dsmCapable = false;

    }
}
