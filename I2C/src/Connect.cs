/*
 * Forwards connection, discovery and device-presence calls to a shared Communication object,
 * passing Audio.Universals.activeInterface on each call so that the interface active at that
 * moment is used. The enumeration check reads six identity bytes from a device over the local I2C
 * link into an array the caller supplies.
 */
using System;

namespace I2C
{
    public class Connect
    {
        private Communication i2c;
        
        public Connect(Communication i2cMain)
        {
             i2c = i2cMain;
        }
        
        public bool tryDiscoverAnyGUI_operator()
        {
            return i2c.tryDiscoverAnyGUI();
        }
        
        public bool tryConnect_operator()
        {
            return i2c.tryConnect(Audio.Universals.activeInterface);
        }
        
        public bool isConnected_operator()
        {
            return i2c.isConnected(Audio.Universals.activeInterface);
        }
        
        public void disconnect_operator()
        {
            i2c.disconnect(Audio.Universals.activeInterface);
        }
        
        public byte deviceSearch_operator(ref byte[] devAddrs)
        {
            return i2c.deviceSearch(Audio.Universals.activeInterface, ref devAddrs);
        }
        
        public bool isDUTPresent_operator(int addr)
        {
            return i2c.isDUTPresent(Audio.Universals.activeInterface, addr);
        }

        public bool isSoundWireMasterPresent_operator()
        {
            return i2c.isSoundWireMasterPresent(Audio.Universals.activeInterface);
        }
        
        public bool ai2_LocI2CWriteAndRead_ReadSlaveAttached_operator(ref int slv_attached)
        {
            // Targets the SoundWire I2C address, cast to a byte, instead of the active interface.
            return i2c.ai2_LocI2CWriteAndRead_ReadSlaveAttached((byte)Audio.Universals.SOUNDWIRE_I2C_ADDRESS, ref slv_attached);
        }

        /// <summary>
        /// deviceID needs at least six elements, indexed by register offset from 0x50. A mismatch
        /// returns false early and leaves the later bytes unread.
        /// </summary>
        public bool ai2_LocI2CWriteAndRead_GetWelrevexEnumerations_operator(byte devAddr, int partID, ref byte[] deviceID)
        {
            //getting Manufacturer ID
            i2c.ai2_LocI2CWriteAndRead_DUT_ReadByte(devAddr, 0x51, ref deviceID[1]);
            i2c.ai2_LocI2CWriteAndRead_DUT_ReadByte(devAddr, 0x52, ref deviceID[2]);
            // Byte 1 is the high byte and byte 2 the low byte, so 0x01 and 0x9F combine to 0x019F
            // before the comparison.
            if (Audio.Universals.SW_MFG_ID != ((deviceID[1] << 8) + (deviceID[2])))
            {
                return false;
            }

            //getting Part ID
            i2c.ai2_LocI2CWriteAndRead_DUT_ReadByte(devAddr, 0x53, ref deviceID[3]);
            i2c.ai2_LocI2CWriteAndRead_DUT_ReadByte(devAddr, 0x54, ref deviceID[4]);
            // Combined the same way and compared with the caller's partID.
            if (partID != ((deviceID[3] << 8) + deviceID[4]))
            {
                return false;
            }

            //getting Version ID
            i2c.ai2_LocI2CWriteAndRead_DUT_ReadByte(devAddr, 0x50, ref deviceID[0]);

            //getting ClassID
            i2c.ai2_LocI2CWriteAndRead_DUT_ReadByte(devAddr, 0x55, ref deviceID[5]);


            // The version and class bytes are stored but not checked.
            return true;

        }
    }
}
