/*
 * Routes register reads and writes, device scans and connection handling to one of four hardware
 * interfaces: a CmodA7 board, an I2C bridge and two audio interface boards. Each is reached
 * through a global SingletonINT holder that the constructor fills. Most public methods switch on a
 * Universals.InterfaceID and call the matching backend, while Universals supplies the default
 * device address, the register-address width, the audio mode and the per-interface connection
 * flags. Discovery probes all four interfaces, records each outcome in
 * Universals.interface_ConnStat and picks an active one by a fixed priority. For the second audio
 * interface in LOCAL mode, each register access becomes a command frame written to a SoundWire
 * master at Universals.SOUNDWIRE_I2C_ADDRESS, followed by a NACK/ACK status read. The fields
 * result and retry are shared by every method, so a helper called inside another method's loop
 * changes the values that loop then tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ai2Comm;
using AUDINT003Comms;
using I2CBridge;
using Audio;
using Welrevex.CmodComm;

namespace I2C
{
    /// <summary>
    /// Each public method takes an InterfaceID and carries out the same logical operation on
    /// whichever backend that ID names.
    /// </summary>
    public class Communication
    {
        public Kintext7FPGA_KC705BRD fpga;
        public Connect intConn;
        public ReadWrite i2cRW;
        public SoundWireMaster swRW;
        public Communication()
        {
            // The first three helpers receive this instance so they can call back into it; swRW is
            // built without one.
            fpga = new Kintext7FPGA_KC705BRD(this);
            i2cRW = new ReadWrite(this);
            intConn = new Connect(this);
            swRW = new SoundWireMaster();

            // instantiate the interface objects in the global dict, store them in the global dict as well
            SingletonINT.GlobalMINIQ.attachToMNQ(new MINIQUSB());
            SingletonINT.GlobalAI2.attachToAI2(new ai2Comm.ai2Comm());
            SingletonINT.GlobalAI3.attachToAI3(new AUDINT003Comms.AI3COM());
            SingletonINT.GlobalBridge.attachToBRG(new I2CBridge.I2Ccontrol());

            // Created here so getFirmwareBanner can hand it by reference to GetBoardInfo and read
            // FWRev from it afterwards.
            ai2BrdInfo = new ai2Comm.BoardInfo();
        }

        #region Global variables
        /// <summary>
        /// True only when group configuration is enabled and the current default address
        /// Universals.I2C_ADDRESS is among the selected addresses; if either condition fails the
        /// result is false.
        /// </summary>
        public bool ConfigureGroupOfDevices()
        {
            if ((Universals.ConfigMode_GroupEnabled == true) && 
                 (Universals.ConfigMode_SelectedAddresses.Contains(Universals.I2C_ADDRESS) ))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Values placed as the trailing bytes of the SoundWire command frames: a read frame ends
        /// with NOEXE then EXE, and a write frame ends with EXE alone.
        /// </summary>
        private enum SWEXE
        {
            NOEXE = 0,
            EXE = 1
        }
        BoardInfo ai2BrdInfo;
        #endregion


        #region Local Variables
        /// <summary>
        /// Target address for the next transfer. Every transfer method sets it through
        /// setTargetDevAddr first and casts it to byte when sending, so only its low 8 bits reach
        /// the bus.
        /// </summary>
        int i2cDeviceAddress;

        // general connection flags
        bool result = false;
        /// <summary>
        /// With retries at 1, each loop of the form while (!ok &amp;&amp; retry &lt;= retries) runs
        /// at most twice. After the first failure retry is 1, which still passes the test; after
        /// the second it is 2, which stops the loop.
        /// </summary>
        int retries = 1;
        /// <summary>
        /// Shared attempt counter. Every retrying method resets it to 0 before its loop, so a
        /// retrying helper called inside a loop overwrites the caller's count.
        /// </summary>
        int retry = 0;

        // set either to UI Device I2C address
        // or Device I2C addresses for the currently imported group of devices
        private void setTargetDevAddr(int deviceAddr)
        {
            // -1 is the sentinel for the UI's current device; any other value, including one above
            // 255, is stored as given.
            if (deviceAddr == -1)
            {
                i2cDeviceAddress = Universals.I2C_ADDRESS;
            }
            else
            {
                i2cDeviceAddress = deviceAddr;
            }
        }
        #endregion


        #region General I2C operations
        /// <summary>
        /// Groups addresses into blocks that each fall inside one fixed window of 201 values,
        /// chosen by the block's first address: first address 5 gives window 0..200, and 201 gives
        /// 201..401. An address outside the current block's window starts a new block, so [5, 10,
        /// 200, 201, 450] becomes [5, 10, 200], [201], [450]. Only the latest block is checked, so
        /// [5, 250, 10] becomes three blocks. An empty input yields one empty block.
        /// </summary>
        private List<List<int>> convertLongList_to_ListofShortLists200(List<int> addresses)
        {
            int len_Add = 201;
            List<List<int>> splitAddresses = new List<List<int>>();
            splitAddresses.Add(new List<int>());
            bool firstFlag = true;

            foreach (int addr in addresses)
            {
                if (firstFlag == true)
                {
                    splitAddresses.Last().Add(addr);
                    firstFlag = false;
                }

                else
                {
                    // Integer division gives the window index of the block's first address: 450 /
                    // 201 = 2, which is window 402..602.
                    int runFirstAddr = splitAddresses.Last()[0];
                    int numSeg = runFirstAddr / len_Add;

                    if ((addr >= (len_Add * numSeg)) && (addr < (len_Add * (numSeg + 1))))
                    {
                        splitAddresses.Last().Add(addr);
                    }
                    else
                    {
                        splitAddresses.Add(new List<int>());
                        splitAddresses.Last().Add(addr);
                    }
                }
            }
            return splitAddresses;
        }
        #endregion

        #region Connections - Top-level
        
        // returns the Banner, eg: HF2, ST2, BRIDGE, etc
        public void getFirmwareBanner(Universals.InterfaceID ID, ref string banner)
        {

            // banner is left as passed in for any ID not handled below.
            string fwVersion = "";

            switch (ID)
            {
                case Universals.InterfaceID.CmodA7:
                    fwVersion = SingletonINT.GlobalMINIQ.MNQ.BoardBannerMessage;
                    // The version text is the eight characters right after the first 'V' in the
                    // board's banner message. Substring throws if fewer than eight follow; with no
                    // 'V', IndexOf returns -1 and the copy starts at index 0.
                    banner = "Audio Interface 1, (FW Ver " + fwVersion.Substring(fwVersion.IndexOf("V") + 1, 8) + ")";

                    break;
                case Universals.InterfaceID.I2CBridge_GPIO:
                    banner = "I2C Bridge";
                    // The high byte and low byte of Version are each printed as two hex digits
                    // around a dot, so 0x0105 becomes "01.05".
                    banner = string.Format("I2C Bridge, (FW Ver {0:X2}.{1:X2})", (SingletonINT.GlobalBridge.BRG.Version) >> 8, ((SingletonINT.GlobalBridge.BRG.Version) & 0xFF));
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEII_HF2:
                    // Get the Audio Interface II Firmware version.
                    SingletonINT.GlobalAI2.AI2.GetBoardInfo(ref ai2BrdInfo);
                    // FWRev is split the same way, but the high byte is printed without padding,
                    // so 0x0203 becomes "2.03".
                    banner = string.Format("Audio Interface 2, (FW Ver {0:X}.{1:X2})",(ai2BrdInfo.FWRev)>>8, ((ai2BrdInfo.FWRev)&0xFF));
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEIII_ST2:
                    // Get AI3 FW Revision
                    short ai3fwVer = 0;
                    // The short is filled by reference; the shift and mask act on its int
                    // promotion, so 0x0110 prints as "1.10".
                    SingletonINT.GlobalAI3.AI3.GetFirmwareVersion(ref ai3fwVer);
                    banner = string.Format("Audio Interface 3, (FW Ver {0:X}.{1:X2})", (ai3fwVer) >> 8, ((ai3fwVer) & 0xFF));
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Only the CmodA7 backend takes a banner, stored as the prefix its board banner must
        /// carry; every other ID is ignored.
        /// </summary>
        public void setFirmwareBanner(Universals.InterfaceID ID, string banner)
        {
            switch (ID)
            {
                case Universals.InterfaceID.CmodA7:
                    SingletonINT.GlobalMINIQ.MNQ.CmodBoardBannerRequiredPrefix = banner;
                    break;
                default:
                    return;
            }
        }
        #endregion

        #region Audint03 special operations
        /// <summary>
        /// Thin pass-throughs to the second audio interface follow; this one fills all five sine
        /// generator values by reference.
        /// </summary>
        public bool ai2_GetSineGeneratorSettings(ref bool en, ref ushort freq, ref ushort phase, ref uint atten0, ref uint atten1)
        {
            return SingletonINT.GlobalAI2.AI2.GetSineGeneratorSettings(ref en, ref freq, ref phase, ref atten0, ref atten1);
        }
        public bool ai2_SetSineGenerator(bool en, ushort freq, ushort phase, uint attenL, uint attenR)
        {
            return SingletonINT.GlobalAI2.AI2.SetSineGenerator(en, freq, phase, attenL, attenR);
        }

        public bool ai2_FpgaGetFileList(ref List<string> fileList)
        {
            return SingletonINT.GlobalAI2.AI2.FpgaGetFileList(ref fileList);
        }

        /// <summary>
        /// This and the three register helpers below retry the FPGA call once on failure using the
        /// shared result and retry fields, and return the outcome of the last attempt.
        /// </summary>
        public bool ai2_FpgaReadRegister(byte regAddr, ref byte data)
        {
             result = false;
             retry = 0;
             do
             {
                result = SingletonINT.GlobalAI2.AI2.FpgaReadRegister(regAddr, ref data);
                retry = retry + 1;
             }
             while (!result && (retry <= retries));
             return result;
        }

        public bool ai2_FpgaReadRegisters(byte regAddr, ref byte[] data, byte len)
        {
            result = false;
            retry = 0;
            do
            {
                result = SingletonINT.GlobalAI2.AI2.FpgaReadRegisters(regAddr, ref data, len);
                retry = retry + 1;
            }
            while (!result && (retry <= retries));
            return result;
        }

        public bool ai2_FpgaWriteRegister(byte regAddr, byte data)
        {
             result = false;
            retry = 0;
            do
            {
                result = SingletonINT.GlobalAI2.AI2.FpgaWriteRegister(regAddr, data);
                retry = retry + 1;
            }
            while (!result && (retry <= retries));
            return result;
        }

        public bool ai2_FpgaWriteRegisters(byte regAddr, byte[] data, byte len)
        {
            result = false;
            retry = 0;
            do
            {
                result = SingletonINT.GlobalAI2.AI2.FpgaWriteRegisters(regAddr, data, len);
                retry = retry + 1;
            }
            while (!result && (retry <= retries));
            return result;
        }

        public bool ai2_FpgaGetVersionInfo(ref byte devID, ref byte verID)
        {
            return SingletonINT.GlobalAI2.AI2.FpgaGetVersionInfo(ref devID, ref verID);
        }
        public bool ai2_FpgaProgram(string fName)
        {
            return SingletonINT.GlobalAI2.AI2.FpgaProgram(fName);
        }
        public bool ai2_SetPLLRatio(uint intRatio, bool hires)
        {
            return SingletonINT.GlobalAI2.AI2.SetPLLRatio(intRatio, hires);
        }

        #endregion
        /// <summary>
        /// Generic write-then-read to the target device, handled only for the CmodA7 and the
        /// bridge; any other ID fails both attempts and returns false. The list is copied into an
        /// array because both backends take byte arrays. An exception thrown by a backend counts as
        /// a failed attempt.
        /// </summary>
        public bool i2cWriteAndRead_AUI(Universals.InterfaceID ID, List<byte> wBuf, ref byte[] rBuf, byte rCnt, int devAddr)
        {
            // set the target address (universals.i2c_address when devAddr is -1)
            setTargetDevAddr(devAddr);

            int wCnt = wBuf.Count(); 
            byte[] writeBuf = new byte[wCnt];
            for (int i = 0; i < wCnt; i++)
            {
                writeBuf[i] = wBuf[i];
            }

            retry = 0;
            do
            {
                try
                {
                    switch (ID)
                    {
                        case Universals.InterfaceID.CmodA7:
                            // The CmodA7 call assigns rBuf through its out parameter; the bridge
                            // receives it by ref, together with the write length taken from
                            // writeBuf.
                            result = SingletonINT.GlobalMINIQ.MNQ.CmodI2CWriteAndReadBytes((byte)i2cDeviceAddress, writeBuf, rCnt, out rBuf);
                            break;
                        case Universals.InterfaceID.I2CBridge_GPIO:
                            result = SingletonINT.GlobalBridge.BRG.I2CWriteAndRead((byte)i2cDeviceAddress, ref writeBuf, ref rBuf, (byte)writeBuf.Count(), rCnt);
                            break;
                        default:
                            result = false;
                            break;
                    }
                }
                catch
                {
                    result = false;
                }
                        retry = retry + 1;
            }
            while (!result && (retry <= retries));
            
            return result;
        }

        #region Connections - Bottom-level


        /// <summary>
        /// Runs full discovery, then sets Universals.activeAUI to the first connected interface in
        /// the order AI3, AI2, bridge, CmodA7. When none is flagged, activeAUI keeps its previous
        /// value. The return value is the discovery result, not whether activeAUI changed.
        /// </summary>
        public bool tryDiscoverAnyAUI()
        {
            result = tryDiscover_Any();

            if (Universals.interface_ConnStat[Universals.InterfaceID.AUDIOINTERFACEIII_ST2] == true)
            {
                Universals.activeAUI = Universals.InterfaceID.AUDIOINTERFACEIII_ST2;
            }
            else if (Universals.interface_ConnStat[Universals.InterfaceID.AUDIOINTERFACEII_HF2] == true)
            {
                Universals.activeAUI = Universals.InterfaceID.AUDIOINTERFACEII_HF2;
            }
            else if (Universals.interface_ConnStat[Universals.InterfaceID.I2CBridge_GPIO] == true)
            {
                Universals.activeAUI = Universals.InterfaceID.I2CBridge_GPIO;
            }
            else if (Universals.interface_ConnStat[Universals.InterfaceID.CmodA7] == true)
            {
                Universals.activeAUI = Universals.InterfaceID.CmodA7;
            }
            return result;
        }

        /// <summary>
        /// Same discovery and priority order as tryDiscoverAnyAUI, but it writes
        /// Universals.activeInterface instead, and only when discovery reported a connection;
        /// otherwise activeInterface is left unchanged.
        /// </summary>
        public bool tryDiscoverAnyGUI()
        {
            result = tryDiscover_Any();

            #region I2CRATE
            if (result)
            {
                if (Universals.interface_ConnStat[Universals.InterfaceID.AUDIOINTERFACEIII_ST2] == true)
                {
                    Universals.activeInterface = Universals.InterfaceID.AUDIOINTERFACEIII_ST2;
                }
                else if (Universals.interface_ConnStat[Universals.InterfaceID.AUDIOINTERFACEII_HF2] == true)
                {
                    Universals.activeInterface = Universals.InterfaceID.AUDIOINTERFACEII_HF2;
                }
                else if (Universals.interface_ConnStat[Universals.InterfaceID.I2CBridge_GPIO] == true)
                {
                    Universals.activeInterface = Universals.InterfaceID.I2CBridge_GPIO;
                }
                else if (Universals.interface_ConnStat[Universals.InterfaceID.CmodA7] == true)
                {
                    Universals.activeInterface = Universals.InterfaceID.CmodA7;
                }
                else
                {
                    // Reached when discovery succeeded only through some interface_ConnStat entry
                    // other than these four.
                    Universals.activeInterface = Universals.InterfaceID.UNASSIGNED;
                }
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Tries every interface in a fixed order, each attempt independent of the others' outcome.
        /// tryConnect already stores each flag, so the writes here repeat the same value. The
        /// return comes from checkIntConnections, which looks at every dictionary entry rather than
        /// at the last attempt held in result.
        /// </summary>
        private bool tryDiscover_Any()
        {
            result = false;

            result = tryConnect(Universals.InterfaceID.CmodA7);
            Universals.interface_ConnStat[Universals.InterfaceID.CmodA7] = result;
            result = tryConnect(Universals.InterfaceID.I2CBridge_GPIO);
            Universals.interface_ConnStat[Universals.InterfaceID.I2CBridge_GPIO] = result; ;
            result = tryConnect(Universals.InterfaceID.AUDIOINTERFACEII_HF2);
            Universals.interface_ConnStat[Universals.InterfaceID.AUDIOINTERFACEII_HF2] = result;
            result = tryConnect(Universals.InterfaceID.AUDIOINTERFACEIII_ST2);
            Universals.interface_ConnStat[Universals.InterfaceID.AUDIOINTERFACEIII_ST2] = result;

            return checkIntConnections();
        }

        /// <summary>
        /// True when at least one entry in interface_ConnStat is true; an empty dictionary gives
        /// false.
        /// </summary>
        private bool checkIntConnections()
        {
            result = false;
            foreach (KeyValuePair<Universals.InterfaceID, bool> active in Universals.interface_ConnStat)
            {
                if (active.Value) { result = true; }
            }
            return result;
        }

        // relative to Universals, meaning that when a connection goes active
        // the corresponding status in the dict must be updated
        // the purpose of the INTERFACEID variable is to effectively force 
        // identification of the connected device, so that the ConnStatus dict
        // can properly reflect which ones are connected
        public bool tryConnect(Universals.InterfaceID ID)
        {
            switch (ID)
            {
                case Universals.InterfaceID.CmodA7:
                    // The CmodA7 link is closed before connecting, so its flag is first set false
                    // and then replaced by the connect outcome.
                    disconnect(ID);
                    result = SingletonINT.GlobalMINIQ.MNQ.CmodBoardConnect();
                    Universals.interface_ConnStat[Universals.InterfaceID.CmodA7] = result;
                    break;
                case Universals.InterfaceID.I2CBridge_GPIO:
                    result = SingletonINT.GlobalBridge.BRG.Connect();
                    Universals.interface_ConnStat[Universals.InterfaceID.I2CBridge_GPIO] = result;
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEII_HF2:
                    result = SingletonINT.GlobalAI2.AI2.Connect();
                    Universals.interface_ConnStat[Universals.InterfaceID.AUDIOINTERFACEII_HF2] = result;
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEIII_ST2:
                     result = SingletonINT.GlobalAI3.AI3.Connect();
                    Universals.interface_ConnStat[Universals.InterfaceID.AUDIOINTERFACEIII_ST2] = result;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        // lightweight call to check the status, make sure it's called after tryDiscovery
        public bool isConnected(Universals.InterfaceID ID)
        {
            // For the CmodA7 and both audio interfaces this reads the backend's cached connection
            // state. For the bridge it calls Connect() again and stores that outcome.
            switch (ID)
            {
                case Universals.InterfaceID.CmodA7:
                    result = SingletonINT.GlobalMINIQ.MNQ.IsConnected;
                    Universals.interface_ConnStat[Universals.InterfaceID.CmodA7] = result;
                    break;
                case Universals.InterfaceID.I2CBridge_GPIO:
                    result = SingletonINT.GlobalBridge.BRG.Connect();
                    Universals.interface_ConnStat[Universals.InterfaceID.I2CBridge_GPIO] = result;
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEII_HF2:
                    result = SingletonINT.GlobalAI2.AI2.connected;
                    Universals.interface_ConnStat[Universals.InterfaceID.AUDIOINTERFACEII_HF2] = result;
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEIII_ST2:
                    result = SingletonINT.GlobalAI3.AI3.connected;
                    Universals.interface_ConnStat[Universals.InterfaceID.AUDIOINTERFACEIII_ST2] = result;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Only the CmodA7 is closed and flagged false; for the other IDs nothing is sent and
        /// interface_ConnStat is left as it was.
        /// </summary>
        public void disconnect(Universals.InterfaceID ID)
        {
            switch (ID)
            {
                case Universals.InterfaceID.CmodA7:
                    SingletonINT.GlobalMINIQ.MNQ.CmodBoardDisconnect();
                    Universals.interface_ConnStat[Universals.InterfaceID.CmodA7] = false;
                    break;
                case Universals.InterfaceID.I2CBridge_GPIO:
                    // do nothing for the I2C Bridge. 
                    // The UDCAPIs automatically connect to the devices
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEII_HF2:
                    // do nothing for the Audio Interface II. Automatically connect to the devices every time
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEIII_ST2:
                    break;
                default:
                    break;
            }
        }
        #endregion


        #region Device discovery in the I2C Bus
        /// <summary>
        /// Returns how many addresses were found and writes them in order into the caller's
        /// deviceAddrs array; the scan's success flag is kept only in the shared result field. An
        /// unlisted ID, or the second audio interface in a mode that is neither DUT nor LOCAL,
        /// yields 0.
        /// </summary>
        public byte deviceSearch(Universals.InterfaceID ID, ref byte[] deviceAddrs)
        {
            // this function searches for the I2C Devices in the I2C_Bridge and returns the number of I2C Address Found
            // it also returns the hex value of each I2C Devices found.

            byte numAddrs = 0;
            switch (ID)
            {
                case Universals.InterfaceID.CmodA7:
                    // we also want to see if there are other devices connected (eg USB2I2C), which require a stop bit
                    byte[] wData = new byte[1];
                    byte[] rData = new byte[1];

                    // Probes every even 8-bit address value from 0 to 254, 128 in all, with an
                    // empty write and a zero-byte read. Each probe that returns true is stored, so
                    // deviceAddrs needs room for up to 128 entries or an IndexOutOfRangeException
                    // is thrown.
                    for (int temp_addr = 0; temp_addr < 256; temp_addr += 2)
                    {
                        result = SingletonINT.GlobalMINIQ.MNQ.CmodI2CWriteAndReadBytes((byte)temp_addr, new byte[0], 0, out rData);
                        if (result == true)
                        {
                            deviceAddrs[numAddrs] = (byte)temp_addr;
                            numAddrs++;
                        }
                    }
                    break;
                case Universals.InterfaceID.I2CBridge_GPIO:
                    result = SingletonINT.GlobalBridge.BRG.I2CDeviceSearch(ref numAddrs, ref deviceAddrs);
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEII_HF2:
                    // DUT scan for this board type
                    if(Universals.activeAudioMode == Universals.AudioMode.DUT)
                    {
                        result = SingletonINT.GlobalAI2.AI2.DutI2CDeviceSearch(ref numAddrs, ref deviceAddrs);      // dev scan in DUT mode
                    }
                    else if (Universals.activeAudioMode == Universals.AudioMode.LOCAL)
                    {
                        result = SingletonINT.GlobalAI2.AI2.LocI2CDeviceSearch(ref numAddrs, ref deviceAddrs);  // OBSOLETE - see comment in Universals.cs
                    }
                        
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEIII_ST2:
                     result = SingletonINT.GlobalAI3.AI3.DutI2CDeviceSearch(ref numAddrs, ref deviceAddrs);  // DUT mode only
                    break;
                default:
                    result = false;
                    break;
            }   
            return numAddrs;
        }

        /// <summary>
        /// Presence check for one address. The CmodA7 probe writes one zero byte with a zero-byte
        /// read, unlike the empty write used by deviceSearch; the other backends have a dedicated
        /// presence call. The address is cast to byte, so only its low 8 bits are used.
        /// </summary>
        public bool isDUTPresent(Universals.InterfaceID ID, int deviceAddr)
        {
            result = false;
            byte[] em1 = new byte[1];
            byte[] det = new byte[1];

            switch (ID)
            {
                case Universals.InterfaceID.CmodA7:
                    result = SingletonINT.GlobalMINIQ.MNQ.CmodI2CWriteAndReadBytes((byte)deviceAddr, em1, 0, out det);
                    break;
                case Universals.InterfaceID.I2CBridge_GPIO:
                    result = SingletonINT.GlobalBridge.BRG.I2CDevicePresent((byte)deviceAddr);
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEII_HF2:
                    result = SingletonINT.GlobalAI2.AI2.DutI2CDevicePresent((byte)deviceAddr);
                    break;
                case Universals.InterfaceID.AUDIOINTERFACEIII_ST2:
                    result = SingletonINT.GlobalAI3.AI3.DUTI2CDevicePresent((byte)deviceAddr);
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }
        #endregion


        #region Interface I2C interactions
        /// <summary>
        /// Reads one register from the target device into data. The register address is sent as one
        /// byte, or as high then low byte, depending on Universals.regAddrLenNibble; any other
        /// setting returns false without touching the bus. Convert.ToByte runs before the try
        /// block, so an address too large for the width, such as 300 in 8-bit mode, throws
        /// OverflowException to the caller.
        /// </summary>
        public bool readI2CByte(Universals.InterfaceID ID, int regAddr, ref int data, int devAddr=-1)
        {
            result = false;
            setTargetDevAddr(devAddr);

            // define RegisterAddressSpace: 1 register (BYTE) or 2 registers (16bits in this case)
            byte[] wData, rData;
            if (Universals.regAddrLenNibble == Universals.RegAddrNibbles.ONE)  //8bit
            {
                rData = new byte[1];
                wData = new byte[] { Convert.ToByte(regAddr) };
            }
            else if (Universals.regAddrLenNibble == Universals.RegAddrNibbles.TWO)  //16bit
            {
                // Big-endian split: 0x1234 (4660) gives 4660 / 256 = 18 (0x12) and 4660 % 256 = 52
                // (0x34).
                int regAddrH = regAddr / 256; int regAddrL = regAddr % 256;
                rData = new byte[1];
                wData = new byte[] { Convert.ToByte(regAddrH), Convert.ToByte(regAddrL) };
            }
            else
            {
                return false;
            }


            // clear the loc_i2c_wrapper status 
            result = false;
            retry = 0;
            do
            {
                try
                {
                    switch (ID)
                    {
                        case Universals.InterfaceID.CmodA7:
                            // Each backend reads one byte. data is assigned from rData[0] only
                            // after the call returns, so a throw leaves data unchanged.
                            result = SingletonINT.GlobalMINIQ.MNQ.CmodI2CWriteAndReadBytes((byte)i2cDeviceAddress, wData, 1, out rData);
                            data = rData[0];
                            break;
                        case Universals.InterfaceID.I2CBridge_GPIO:
                            result = SingletonINT.GlobalBridge.BRG.I2CWriteAndRead((byte)i2cDeviceAddress, ref wData, ref rData, (byte)wData.Length, 1);
                            data = rData[0];
                            break;
                        case Universals.InterfaceID.AUDIOINTERFACEII_HF2:
                            if (Universals.activeAudioMode == Universals.AudioMode.DUT)
                            {
                                result = SingletonINT.GlobalAI2.AI2.DutI2CWriteAndRead((byte)i2cDeviceAddress, ref wData, ref rData, (byte)wData.Length, 1);
                            }
                            else if (Universals.activeAudioMode == Universals.AudioMode.LOCAL)
                            {
                                // LOCAL mode does not send wData. It maps the device address to a
                                // switch code through Universals.dict_DUTSWID_TO_SWENUM and uses
                                // the SoundWire command-frame path. A missing key throws
                                // KeyNotFoundException, which the catch below turns into a failed
                                // attempt.
                                int SWDEVBIT_ID = Universals.dict_DUTSWID_TO_SWENUM[(byte)i2cDeviceAddress];      //devAddr (0x52 / 0x74) ==> switch code
                                result = ai2_LocI2CWriteAndRead_DUT_ReadByte((byte)SWDEVBIT_ID, regAddr, ref rData[0]);
                            }
                            // If the audio mode is neither DUT nor LOCAL, no call is made: result
                            // stays false and data takes rData[0], which is 0 from the fresh
                            // array.
                            data = rData[0];
                            break;
                        case Universals.InterfaceID.AUDIOINTERFACEIII_ST2:
                            result = SingletonINT.GlobalAI3.AI3.DutI2CWriteAndRead((byte)i2cDeviceAddress, ref wData, ref rData, (byte)wData.Length, 1);
                            data = rData[0];
                            break;
                        default:
                            result = false;
                            // -1 marks that no interface handled the read, since register values
                            // lie in 0..255.
                            data = -1;
                            break;
                    }
                }
                catch
                {
                    result = false;
                }
                retry = retry + 1;
            }
            while (!result && (retry <= retries));
            return result;
        }

        // new interleaved function
        public bool readI2CBytes_List(Universals.InterfaceID ID, List<int> addresses, ref List<Tuple<int, int>> rData, int devAddr = -1)
        {
            // Reads many registers by splitting the addresses into windows, doing one block read
            // per window, then flattening the (address, value) pairs in block order. The method
            // keeps going after a failed block and returns false at the end if any block failed.
            setTargetDevAddr(devAddr);
            result = false;
            bool flag_fail = false;

            List<Tuple<int, int>> reqdRegs;
            List<List<int>> shortList = new List<List<int>>();

            #region Split the given list of addresses to max 200 address Blocks
            shortList = convertLongList_to_ListofShortLists200(addresses);
            #endregion

            #region Do a Sequential Read for every block
            List<List<Tuple<int, int>>> Collection = new List<List<Tuple<int, int>>>();
            foreach (List<int> block in shortList)
            {
                // Skips the single empty block that an empty address list produces.
                if (block.Count == 0) { continue; }
                reqdRegs = new List<Tuple<int, int>>();
                retry = 0;
                do
                {
                    result = readI2CBytes_Sequential(ID, block, ref reqdRegs);
                    retry = retry + 1;
                } while (!result && (retry <= retries));

                if (result == false)
                { flag_fail = true; }

                Collection.Add(reqdRegs);
            }
            #endregion
            // rData is replaced with a new list rather than appended to.
            rData = Collection.SelectMany(x => x).ToList();

            return !flag_fail;
        }

        // private sequential read function
        private bool readI2CBytes_Sequential(Universals.InterfaceID ID, List<int> addresses, ref List<Tuple<int, int>> rData)
        {
            // clear the loc_i2c_wrapper status 
            result = false;

            // determining register address size (1 or 2 bytes)
            int startAddr = addresses[0];
            // One transfer spans the first to the last address of the block, so numRead counts the
            // gaps too: for [5, 10, 200] it reads 196 bytes starting at register 5. Blocks lie
            // within one 201-wide window, so an ascending block gives at most 201, which fits the
            // byte casts below.
            int numRead = addresses.Last() - startAddr + 1;

            // allocate data buffers
            byte[] rBytes, wBytes;

            if(Universals.regAddrLenNibble == Universals.RegAddrNibbles.ONE)
            { 
                rBytes = new byte[numRead]; 
                wBytes = new byte[]{ Convert.ToByte(startAddr) }; 
            }
            else if (Universals.regAddrLenNibble == Universals.RegAddrNibbles.TWO)
            {
                rBytes = new byte[numRead];

                // Same high/low split as in readI2CByte.
                int startAddrH = startAddr / 256; int startAddrL = startAddr % 256;
                wBytes = new byte[] { Convert.ToByte(startAddrH), Convert.ToByte(startAddrL) };
            }
            else
            {
                return false;
            }


            retry = 0;
            do
            {
                try
                {
                    switch (ID)
                    {
                        case Universals.InterfaceID.CmodA7:
                            result = SingletonINT.GlobalMINIQ.MNQ.CmodI2CWriteAndReadBytes((byte)i2cDeviceAddress, wBytes, numRead, out rBytes);
                            break;
                        case Universals.InterfaceID.I2CBridge_GPIO:
                            result = SingletonINT.GlobalBridge.BRG.I2CWriteAndRead((byte)i2cDeviceAddress, ref wBytes, ref rBytes, (byte)wBytes.Length, (byte)numRead);
                            break;
                        case Universals.InterfaceID.AUDIOINTERFACEII_HF2:
                                if (Universals.activeAudioMode == Universals.AudioMode.DUT)
                                {
                                    result = SingletonINT.GlobalAI2.AI2.DutI2CWriteAndRead((byte)i2cDeviceAddress, ref wBytes, ref rBytes, (byte)wBytes.Length, (byte)numRead);
                                }
                                else if(Universals.activeAudioMode == Universals.AudioMode.LOCAL)
                                {
                                    int SWDEVBIT_ID = Universals.dict_DUTSWID_TO_SWENUM[(byte)i2cDeviceAddress];      //devAddr (0x52 / 0x74) ==> switch code
                                    // On this path the bytes are read one register at a time, only
                                    // for the listed addresses, and stored by list position rather
                                    // than by offset from startAddr.
                                    result = ai2_LocI2CWriteAndRead_DUT_ReadBytes((byte)SWDEVBIT_ID, addresses, ref rBytes);     // ==> OBSOLETE - see comment in Universals.cs
                                }
                                else
                                {
                                    result = false;
                                }

                            break;
                        case Universals.InterfaceID.AUDIOINTERFACEIII_ST2:
                            result = SingletonINT.GlobalAI3.AI3.DutI2CWriteAndRead((byte)i2cDeviceAddress, ref wBytes, ref rBytes, (byte)wBytes.Length, (byte)numRead);  // DUT mode only
                            break;
                        default:
                            result = false;
                            break;
                    }
                }
                catch
                {
                    result = false;
                }
                retry = retry + 1;
            }

            while (!result && (retry <= retries));


            #region boost the performance when reading from Local devices, queuing the array
            // there's no need to compare the requested ones since they're pre-filtered
            if (ID == Universals.InterfaceID.AUDIOINTERFACEII_HF2 && (Universals.activeAudioMode == Universals.AudioMode.LOCAL))
            {
                // Because the LOCAL path stored values by list position, they are paired with
                // addresses by index: rBytes[0] with addresses[0], and so on.
                int[] tempAddresses = addresses.ToArray();
                int tempLen = tempAddresses.Count();

                for (int addr_Idx = 0; addr_Idx < tempLen; addr_Idx++)
                {
                    rData.Add(new Tuple<int, int>(tempAddresses[addr_Idx], rBytes[addr_Idx]));
                }
                return result;
            }
            #endregion

            #region the regular routine for specified devices
            // Keeps only the offsets that were requested. For [5, 10, 200], offsets 0, 5 and 195
            // give (5, b0), (10, b5) and (200, b195), and the other 193 bytes are dropped. Pairs
            // are added whatever result holds, so callers go by the returned flag.
            for (int addr = 0; addr < numRead; addr++)
            {
                // compare the requested registers with the spanned ones: keep only the requested ones
                if (addresses.Contains(startAddr + addr))
                {
                    rData.Add(new Tuple<int, int>(startAddr + addr, rBytes[addr]));
                }
            }
            
            #endregion
            return result;
        }

        /// <summary>
        /// Writes one byte: the frame is the register address, in one or two bytes as in
        /// readI2CByte, followed by the data byte, sent with a zero-byte read. With 16-bit
        /// addressing, register 0x1234 and data 0xAB, the frame is 0x12, 0x34, 0xAB.
        /// </summary>
        public bool writeI2CByte(Universals.InterfaceID ID, int regAddr, byte regData, int devAddr=-1)
        {
            result = false;
            setTargetDevAddr(devAddr);

            // define RegisterAddressSpace: 1 register (BYTE) or 2 registers (16bits in this case)
            byte[] wData;
            byte[] rData = new byte[1];
            if (Universals.regAddrLenNibble == Universals.RegAddrNibbles.ONE)  //8bit
            {
                wData = new byte[] { Convert.ToByte(regAddr), regData };
            }
            else if (Universals.regAddrLenNibble == Universals.RegAddrNibbles.TWO)  //16bit
            {
                int regAddrH = regAddr / 256; int regAddrL = regAddr % 256;
                wData = new byte[] { Convert.ToByte(regAddrH), Convert.ToByte(regAddrL), regData };
            }
            else
            {
                return false;
            }


            // clear the loc_i2c_wrapper status 
            result = false;
            retry = 0;
            do
            {
                try
                {
                    switch (ID)
                    {
                        case Universals.InterfaceID.CmodA7:
                            result = SingletonINT.GlobalMINIQ.MNQ.CmodI2CWriteAndReadBytes((byte)i2cDeviceAddress, wData, 0, out rData);
                            break;
                        case Universals.InterfaceID.I2CBridge_GPIO:
                            result = SingletonINT.GlobalBridge.BRG.I2CWriteAndRead((byte)i2cDeviceAddress, ref wData, ref rData, (byte)wData.Length, 0);
                            break;
                        case Universals.InterfaceID.AUDIOINTERFACEII_HF2:
                            if (Universals.activeAudioMode == Universals.AudioMode.DUT)
                            {
                                result = SingletonINT.GlobalAI2.AI2.DutI2CWriteAndRead((byte)i2cDeviceAddress, ref wData, ref rData, (byte)wData.Length, 0);
                            }
                            else if (Universals.activeAudioMode == Universals.AudioMode.LOCAL)
                            {
                                int SWDEVBIT_ID = Universals.dict_DUTSWID_TO_SWENUM[(byte)i2cDeviceAddress];      //devAddr (0x52 / 0x74) ==> switch code
                                // LOCAL mode bypasses wData and writes through the SoundWire
                                // command frame, using the same dictionary lookup as the read
                                // path.
                                result = ai2_LocI2CWriteAndRead_DUT_WriteByte((byte)SWDEVBIT_ID, regAddr, regData);
                            }
                            // If the audio mode is neither DUT nor LOCAL, no write happens and the
                            // attempt counts as failed.
                            break;
                        case Universals.InterfaceID.AUDIOINTERFACEIII_ST2:
                            result = SingletonINT.GlobalAI3.AI3.DutI2CWriteAndRead((byte)i2cDeviceAddress, ref wData, ref rData, (byte)wData.Length, 0);  // DUT mode only
                            break;
                        default:
                            result = false;
                            break;
                    }
                }
                catch
                {
                    result = false;
                }
                retry = retry + 1;
            }
            while (!result && (retry <= retries));
            return result;
        }

        /// <summary>
        /// Writes each (register, value) pair in order through writeI2CByte and keeps going after
        /// failures, returning false if any write failed. Item2 is cast to byte, so only its low 8
        /// bits are written: 0x1FF becomes 0xFF. writeI2CByte resets and advances the shared retry
        /// field itself, so the count it leaves decides whether this loop repeats.
        /// </summary>
        public bool writeI2CBytes_List(Universals.InterfaceID ID, List<Tuple<int, int>> regWrites, int devAddr=-1)
        {
            bool flag_fail = false;
            retry = 0;

            foreach (Tuple<int, int> item in regWrites)
            {
                retry = 0;
                do
                {
                    result = writeI2CByte(ID, item.Item1, (byte)item.Item2, devAddr);

                    retry = retry + 1;
                } while (!result && (retry <= retries));
                if (result == false)
                { flag_fail = true; }
            }

            return !flag_fail;
        }

        /// <summary>
        /// Raw transfer on the second audio interface's local bus with no retry; every SoundWire
        /// helper below goes through it.
        /// </summary>
        private bool ai2_LocI2CWriteAndRead(byte slaveAddr, ref byte[] wBuf, ref byte[] rBuf, byte wCnt, byte rCnt)
        {
            result = false;
            result = SingletonINT.GlobalAI2.AI2.LocI2CWriteAndRead(slaveAddr, ref wBuf, ref rBuf, wCnt, rCnt);
            return result;
        }

        // within the context of an SWDEVBIT_TRANSFER that should return NackAck data
        // this function executes that read, then sends back the NACK_ACK data for processing
        // it also sends back the underlying register read data, which with ACK = yes or with NACK = yes DNA 
        // contains the data that is being polled
        private bool ai2_LocI2CWriteAndRead_ReadNackAck_Data(ref byte regRData)
        {
            byte[] readBuf = new byte[255];
            byte[] writeBuf;
            // Two bytes are read, status then data; the buffer is 255 bytes but only the first two
            // are used.
            byte readCnt = 2;
            result = false;

            writeBuf = new byte[] { SoundWireMaster.BCP.NACK_ACKH, SoundWireMaster.BCP.NACK_ACKL };
            result = ai2_LocI2CWriteAndRead(Convert.ToByte(Universals.SOUNDWIRE_I2C_ADDRESS), ref writeBuf, ref readBuf, Convert.ToByte(writeBuf.Count()), readCnt);
            // process Nack Ack in byte 0
            if (result == true)
            {
                result = processNackAckRegister(readBuf[0]);
            }

            // regRData is assigned whether or not the transfer or the status check passed, so
            // callers check the return value before using it.
            regRData = readBuf[1];
            return result;
        }

        /// <summary>
        /// Masked status 0 and 1 count as success, and 2 and 3 as failure; any other masked value
        /// matches no case and gives false.
        /// </summary>
        private bool processNackAckRegister(byte regData)
        {
            result = false;
            switch (regData & SoundWireMaster.BCP.NACK_ACK_MASK)
            {
                case (0x00):
                    result = true; //key status flags say OK
                    break;
                case (0x01):
                    result = true;  // ack, but the data will be garbage
                    break;
                case (0x02):
                    result = false; //parity mismatch = NACK
                    break;
                case (0x03):
                    result = false; // valid combo of the status flags, so device NACK'ed
                    break;
            }

            return result;
        }

        public bool isSoundWireMasterPresent(Universals.InterfaceID ID)
        {
            result = false;
            // Only the second audio interface in LOCAL mode is scanned for the SoundWire master;
            // for any other ID or mode this returns false without scanning.
            if ( (ID == Universals.InterfaceID.AUDIOINTERFACEII_HF2) && (Universals.activeAudioMode == Universals.AudioMode.LOCAL))
            {
                // perform device search
                byte numAddrs = 0; 
                byte[] deviceAddrs = new byte[255];

                result = SingletonINT.GlobalAI2.AI2.LocI2CDeviceSearch(ref numAddrs, ref deviceAddrs);      // dev scan in LOCAL mode
                if (result == true)
                {
                    result = false;
                    // check for the sample addr
                    for (int devCnt = 0; devCnt < numAddrs; devCnt++)
                    {
                        // Only the first numAddrs entries are checked, since the rest of the
                        // 255-byte array is not filled by the scan.
                        if (deviceAddrs[devCnt] == Universals.SOUNDWIRE_I2C_ADDRESS)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the two-byte SLVATTACHED1 register from slaveAddr, the caller's address rather
        /// than the SoundWire master's. The bytes combine high first, so 0x12 and 0x34 give 0x1234
        /// (4660). The value is assigned even if the transfer failed.
        /// </summary>
        public bool ai2_LocI2CWriteAndRead_ReadSlaveAttached(byte slaveAddr, ref int slaveAttachedData)
        {
            byte[] writeBuf = new byte[] { SoundWireMaster.BCP.SLVATTACHED1H, SoundWireMaster.BCP.SLVATTACHED1L};
            byte[] readBuf = new byte[255];
            byte readCnt = 2;
            result = false;
            
            result = ai2_LocI2CWriteAndRead(slaveAddr, ref writeBuf, ref readBuf, Convert.ToByte(writeBuf.Count()), readCnt);
            slaveAttachedData = (readBuf[0] << 8 | readBuf[1]);
            return result;
        }

        /// <summary>
        /// Reads each listed register in turn into rBuf at the matching list position, so rBuf
        /// needs at least regAddr.Count entries. It continues after failures and returns false if
        /// any read failed.
        /// </summary>
        public bool ai2_LocI2CWriteAndRead_DUT_ReadBytes(byte deviceAddr, List<int> regAddr, ref byte[] rBuf)
        {
            result = false;
            bool flag_fail = false;
            int ctr = 0;
            retry = 0;

            foreach (int item in regAddr)
            {
                retry = 0;
                    do
                    {
                        result = ai2_LocI2CWriteAndRead_DUT_ReadByte(deviceAddr, item, ref rBuf[ctr]);
                        retry = retry + 1;
                    } while (!result && (retry <= retries));
                    if (result == false)
                    { flag_fail = true; }
                ctr = ctr + 1;
            }

            return !flag_fail;
        }

        // new version, mirrors the AUDINT03 FW protocol.
        // updated on 6/2/2016 to incorporate the reply of the nack_ack stat + DNA
        public bool ai2_LocI2CWriteAndRead_DUT_ReadByte(byte deviceAddr, int regAddr, ref byte regData)
        {
            bool flag_dnaStat = false;
            bool flag_txPass = false;
            byte[] writeBuf;
            byte[] readBuf = new byte[255];
            byte readCnt = 0;

            // Read command frame: the master's DEVADDR register address (high, low), the target's
            // switch code, the register address high then low, a zero data byte, then NOEXE and
            // EXE. For register 0x0123 the address bytes are 0x01, 0x23; the byte casts drop any
            // bits above 16.
            writeBuf = new byte[] { SoundWireMaster.BCP.DEVADDRH, SoundWireMaster.BCP.DEVADDRL, deviceAddr, (byte)(regAddr >> 8), (byte)(regAddr ) , 0, (byte)SWEXE.NOEXE, (byte)SWEXE.EXE };

            retry = 0;
            do
            {
                // must clear the read Bufer to 255 bytes
                flag_txPass = ai2_LocI2CWriteAndRead(Convert.ToByte(Universals.SOUNDWIRE_I2C_ADDRESS), ref writeBuf, ref readBuf, Convert.ToByte(writeBuf.Count()), readCnt);
                // After the frame is written with a zero-byte read, the NACK/ACK register is read
                // to get both the status and the register value into regData.
                flag_dnaStat = ai2_LocI2CWriteAndRead_ReadNackAck_Data(ref regData);
                retry = retry + 1;
            }
            while (!(flag_txPass & flag_dnaStat) && (retry <= retries));
            return (flag_dnaStat & flag_txPass);
        }

        public bool ai2_LocI2CWriteAndRead_DUT_WriteBytes(byte deviceAddr, List<Tuple<int, byte>> regWrites)
        {
            result = false;
            bool flag_fail = false;
            retry = 0;

            for (int item = 0; item < regWrites.Count; item++)
            {
                retry = 0;
                do
                {
                    // The target register is Item1 plus the entry's index, so [(0x10, a), (0x10,
                    // b)] writes a to 0x10 and b to 0x11. The loop continues after failures and
                    // the method returns false if any write failed.
                    result = ai2_LocI2CWriteAndRead_DUT_WriteByte(deviceAddr, regWrites[item].Item1 + item, regWrites[item].Item2);
                    retry = retry + 1;
                } while (!result && (retry <= retries));
                if (result == false)
                { flag_fail = true; }
            }

            return !flag_fail;
        }

        // new version, mirrors the AUDINT03 FW protocol. 
        // updated on 6/2/2016 to incorporate the reply of the nack_ack stat + DNA
        public bool ai2_LocI2CWriteAndRead_DUT_WriteByte(byte deviceAddr, int regAddr, byte regData)
        {
            bool flag_dnaStat = false;
            bool flag_txPass = false;
            byte[] writeBuf;
            byte[] readBuf = new byte[255];
            byte readCnt = 0;

            byte checkByte = 0;
            // Write command frame: the DEVADDR register address, the switch code, the register
            // address high and low, the data byte, then EXE alone.
            writeBuf = new byte[] { SoundWireMaster.BCP.DEVADDRH, SoundWireMaster.BCP.DEVADDRL, deviceAddr, (byte)(regAddr >> 8), (byte)(regAddr), regData, (byte)SWEXE.EXE };

            retry = 0;
            do
            {
                // must clear the read Bufer to 255 bytes
                flag_txPass = ai2_LocI2CWriteAndRead(Convert.ToByte(Universals.SOUNDWIRE_I2C_ADDRESS), ref writeBuf, ref readBuf, Convert.ToByte(writeBuf.Count()), readCnt);
                // The status read decides success; the data byte it returns lands in checkByte and
                // is not used.
                flag_dnaStat = ai2_LocI2CWriteAndRead_ReadNackAck_Data(ref checkByte);
                retry = retry + 1;
            }
            while (!(flag_txPass & flag_dnaStat) && (retry <= retries));
            return (flag_dnaStat & flag_txPass);
        }
        #endregion

        #region I2C access to SoundWire Registers  OBSOLETE
        /// <summary>
        /// Retrying raw read from the SoundWire master. wBuf carries whatever register-address
        /// bytes the caller built, and its length goes through a byte cast.
        /// </summary>
        public bool ai2_LocI2CWriteAndRead_MasterRead(ref byte[] wBuf, ref byte[] rBuf, byte rCnt)
        {
            result = false;
            byte wCnt = (byte)wBuf.Count();
            retry = 0;
            do
            {
                result = SingletonINT.GlobalAI2.AI2.LocI2CWriteAndRead(Convert.ToByte(Universals.SOUNDWIRE_I2C_ADDRESS), ref wBuf, ref rBuf, wCnt, rCnt);
                retry = retry + 1;
            }
            while (!result && (retry <= retries));
            return result;
        }

        /// <summary>
        /// Write-only counterpart that reads zero bytes into a local 255-byte buffer the caller
        /// never sees.
        /// </summary>
        public bool ai2_LocI2CWriteAndRead_MasterWrite(ref byte[] wBuf)
        {
            result = false;
            byte rCnt = 0;
            byte wCnt = (byte)wBuf.Count();
            byte[] rBuf = new byte[255];
            retry = 0;
            do
            {
                result = SingletonINT.GlobalAI2.AI2.LocI2CWriteAndRead(Convert.ToByte(Universals.SOUNDWIRE_I2C_ADDRESS), ref wBuf, ref rBuf, wCnt, rCnt);
                retry = retry + 1;
            }
            while (!result && (retry <= retries));
            return result;
        }
        #endregion

    }
}
