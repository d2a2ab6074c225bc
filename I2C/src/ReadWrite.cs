using System;
using System.Collections.Generic;
using System.Linq;
using Audio;

namespace I2C
{
    /// <summary>
    /// Routes register reads and writes to one of three paths: the FPGA bridge, a loop over a group
    /// of devices, or a single device on the active interface.
    /// </summary>
    public class ReadWrite
    {
        readonly Communication i2c;     //assigned to Communication in constructor below
        /// <summary>
        /// Holds the configured address while the group loops overwrite Universals.I2C_ADDRESS, so
        /// it can be put back afterwards.
        /// </summary>
        private int preserve_GI2CADDR;
        private const byte FPGA_DATAPORT = 0x05;

        public ReadWrite(Communication i2cMain)
        {
            i2c = i2cMain;
        }

        public void getFirmwareBanner_operator(ref string banner)
        {
            i2c.getFirmwareBanner(Universals.activeInterface, ref banner);
        }

        public void setFirmwareBanner_operator(String bString)
        {
            i2c.setFirmwareBanner(Universals.activeInterface, bString);
        }

        /// <summary>
        /// I2C read from a device, 8-bit integer device address, 8-bit integer register address. </br>
        /// Uses usbi2c.dll ReadByteArraySubAddrNoStop function for MAX32625MBED and M-MINIQUSB1.</br>
        /// Uses ai2_I2C3Comm function for AUD-INTR003.
        /// </summary>
        /// <param name="Addr">8 bit integer register address to read from.</param>
        /// <param name="rData">8 bit integer data stored at the register. Returned back as call by reference.</param>
        /// <param name="devAddr">Override value must be positive. If no value is input, use configured I2C device address.</param>
        /// <returns>True = success, false = failure</returns>
        public bool I2C_ReadByte_operator(int Addr, ref int rData, int devAddr = -1)
        {//MATLAB: function [success, rData] = I2CPROTOCOL_ReadByte(Addr, devAddr, Linux_mode)
            // A read is refused while the group address is selected, because a single read cannot
            // return values from several devices. This check comes before the bridge check, so it
            // also applies in bridge mode.
            if (Universals.I2C_ADDRESS == Universals.I2C_GROUP_ADDRESS)
            {
                return false;
            }
            else if (Universals.fpga_bridge)
            {
                // In bridge mode devAddr is ignored; the target is whatever Universals.I2C_ADDRESS
                // holds.
                return i2c.fpga.fpga_I2C_ReadByte_16BitAddr(Addr, ref rData);
            }
            else
            {
                return i2c.readI2CByte(Universals.activeInterface, Addr, ref rData, devAddr);
            }
        }


        /// <summary>
        /// Reads a list of registers from an I2C device.
        /// </summary>
        /// <param name="addresses">Register addresses to read.</param>
        /// <param name="rData">Receives (address, value) pairs. Call-by-reference.</param>
        /// <param name="devAddr">Override value must be positive. If no value is input, use configured I2C device address.</param>
        /// <returns>True = success, false = failure</returns>
        public bool I2C_ReadBytes_List_operator(
                List<int> addresses,
                ref List<System.Tuple<int, int>> rData,
                int devAddr = -1)
        {
            // Any address width other than Two or Four returns false without reading.
            if (Universals.I2C_ADDRESS == Universals.I2C_GROUP_ADDRESS)
            {
                return false;
            }
            else if (Universals.regAddrLenNibble == Universals.RegAddrNibbles.Four)
            {
                if (Universals.fpga_bridge)
                {
                    // value is shared across iterations, so after a failed read the pair gets
                    // whichever value was left, possibly the previous address's value or -1.
                    int value = -1;
                    bool failure = false;
                    bool success;
                    foreach (int Addr in addresses)
                    {
                        success = i2c.fpga.fpga_I2C_ReadByte_16BitAddr(Addr, ref value);
                        if (!success)
                        {
                            failure = true;
                        }
                        // A pair is appended for every address, even on failure, so rData always
                        // gains one entry per requested address. Pairs are appended, not replacing
                        // existing contents.
                        rData.Add(new Tuple<int, int>(Addr, value));
                    }
                    return !failure;
                }
                else
                {
                    return i2c.readI2CBytes_List(Universals.activeInterface, addresses, ref rData, devAddr);
                }
            }
            else if (Universals.regAddrLenNibble == Universals.RegAddrNibbles.Two)
            {
                // With two-nibble addresses the bridge setting is not consulted.
                return i2c.readI2CBytes_List(Universals.activeInterface, addresses, ref rData, devAddr);
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Writes a byte to an I2C device.
        /// </summary>
        /// <param name="decAddr">Internal Register Address, decimal 0 - 255.</param>
        /// <param name="value">8 bit binary</param>
        /// <param name="devAddr">Override value must be positive.If no value is input, use configured I2C device address.</param>
        /// <returns>True = success, false = failure</returns>
        public bool I2C_WriteByte_operator(int decAddr, int value, int devAddr = -1) //MATLAB: ai2_CommIF_SWM_IO.m
        {
            // Bridge mode takes precedence over group configuration, so writes in bridge mode go
            // only to the current device. devAddr is ignored here.
            if (Universals.fpga_bridge)
            {
                return i2c.fpga.fpga_I2C_WriteByte_16BitAddr(decAddr, value);
            }
            else if (i2c.ConfigureGroupOfDevices() && !Universals.configFileLoading)
            {    //Configures list of devices selected for Soft Config
                // Uses a field rather than a local to hold the saved address. Running group writes
                // at the same time on one instance would clobber it.
                preserve_GI2CADDR = Universals.I2C_ADDRESS;

                // Check for failure.
                bool failure = false;
                foreach (int Addr in Universals.ConfigMode_SelectedAddresses)
                {
                    // Update Universals.I2C_Address and call writeI2CByte() again to update each device in the system.
                    Universals.I2C_ADDRESS = Addr;
                    // A failure on one device does not stop the loop; the remaining devices are
                    // still written, and the result reports whether any write failed.
                    if (!i2c.writeI2CByte(Universals.activeInterface, decAddr, Convert.ToByte(value), devAddr))
                    {
                        failure = true;
                    }
                }
                // Restored after the loop; an exception from Convert.ToByte (value outside 0-255)
                // would skip this restore.
                Universals.I2C_ADDRESS = preserve_GI2CADDR;
                return !failure;   // return opposite of failure for writeOK true/false
            }
            else
            {
                return i2c.writeI2CByte(Universals.activeInterface, decAddr, Convert.ToByte(value), devAddr);
            }
        }


       
        /// <summary>
        /// Locally handles Soft Config iteration across all devices in a system before sending the command to 
        /// Communication.writeI2CBytes_List(), which executes the command for the Universals.activeInterface.
        /// </summary>
        /// <param name="regVal">List of reg addresses and values passed back from parseBankTextCell for local loop. </br> Call-by-reference</param>
        /// <param name="devAddr">Override value must be positive.  If no value is input, use configured I2C device address.</param>
        /// <returns>True = success, false = failure.</returns>
        public bool I2C_WriteBytes_List_operator(
                List<System.Tuple<int,int>> regVal, 
                int devAddr = -1) 
        {
            bool failure = false;
            bool success;
            // listReg is the same list object as regVal, not a copy.
            List<System.Tuple<int, int>> listReg = regVal;  // Ported MATLAB function has input argument "Short_address", which felt silly since it is a
            //                                                     list.  Set listReg = regVal at top to preserved function.

            if (Universals.fpga_bridge)
            {
                //Iterate over all list elements and write each one through the FPGA.
                foreach (Tuple<int, int> mappingPair in listReg)
                {
                    // Each pair is written in list order, and a failed pair does not stop the
                    // rest.
                    success = i2c.fpga.fpga_I2C_WriteByte_16BitAddr(mappingPair.Item1, mappingPair.Item2);
                    if (!success)
                    {
                        failure = true;
                    }
                }
                return !failure;
            }
            else 
            {
                if (i2c.ConfigureGroupOfDevices() && !Universals.configFileLoading)
                {    //Configures list of devices by SelectedAddresses
                    preserve_GI2CADDR = Universals.I2C_ADDRESS;

                    // Every selected device receives the whole list before the next device is
                    // written.
                    foreach (int Addr in Universals.ConfigMode_SelectedAddresses)
                    {
                        // Update Universals.I2C_Address and call writeI2CBytes_List() again to update each device in the system.
                        Universals.I2C_ADDRESS = Addr;
                        if (!i2c.writeI2CBytes_List(Universals.activeInterface, listReg, devAddr))
                        {
                            failure = true;
                        }
                    }
                    Universals.I2C_ADDRESS = preserve_GI2CADDR;
                    return !failure;   // return opposite of failure for writeOK true/false 
                }
                else
                {
                    return i2c.writeI2CBytes_List(Universals.activeInterface, listReg, devAddr);
                }
            }
        }


        /// <summary>Configures the FPGA registers controlling Port D (Block D) to allow user data on SD0 and SD1 pins.</br>
        ///          This function calls read/write functions directly because the FPGA is not a SoundWire&#174; device.</summary>
        /// <returns>True if the bytes were written successfully; otherwise false.</returns>
        public bool ai2_FpgaConfigForSoundWire_operator()
        {
            bool success = false;
            byte[] wrBytes = new byte[2];
            byte[] rdBytes = new byte[2];

            // This read's result is overwritten below. If the read fails, rdBytes stays zeroed and
            // the write still goes ahead.
            success = ai2_FpgaReadDataPortSettings_operator(ref rdBytes);
            
            // Only bit 4 of the first port byte carries over; all other bits are forced to the
            // pattern 0xE5. For example, a read of 0xFF gives 0xF5 and 0x00 gives 0xE5.
            wrBytes[0] = (byte)((rdBytes[0] & 0x10) | 0xE5); // do not modify SD_0_Sync or Bypass_Welrevex

            // For example, 0x03 becomes 0x02.
            wrBytes[1] = (byte)(rdBytes[1] & 0xFE); // clear bit 0, keep the other settings
            // The data port occupies two consecutive FPGA registers starting at FPGA_DATAPORT, so
            // both bytes are written in one call.
            success = i2c.ai2_FpgaWriteRegisters(FPGA_DATAPORT, wrBytes, (byte)wrBytes.Count());

            return success;
        }


        /// <summary>Reads FPGA registers.  Normally, Setting Universals.activeInterface to Universals.GUI_INTERFACE uses
        /// Universals.GUIConfig instead of The actual registers.  However, ai2_FpgaReadDataPortSettings() ignores this.</summary>
        public bool ai2_FpgaReadDataPortSettings_operator(ref byte[] data)
        {
            // data must have room for two bytes.
            return i2c.ai2_FpgaReadRegisters(FPGA_DATAPORT, ref data, 2);
        }

        /// <summary>Reads one FPGA register.</summary>
        public bool ai2_FpgaReadRegister_operator(byte regAddr, ref byte data)
        {
            return i2c.ai2_FpgaReadRegister(regAddr, ref data);
        }

        /// <summary>Reads multiple FPGA registers.</summary>
        public bool ai2_FpgaReadRegisters_operator(byte regAddr, ref byte[] data, byte len)
        {
            return i2c.ai2_FpgaReadRegisters(regAddr, ref data, len);
        }

        /// <summary>Writes one FPGA register.</summary>
        public bool ai2_FpgaWriteRegister_operator(byte regAddr, byte data)
        {
            return i2c.ai2_FpgaWriteRegister(regAddr, data);
        }

        /// <summary>Writes multiple FPGA registers.</summary>
        public bool ai2_FpgaWriteRegisters_operator(byte regAddr, byte[] data, byte len)
        {
            return i2c.ai2_FpgaWriteRegisters(regAddr, data, len);
        }


        /// <summary>Uses ai2Comm I2CWriteAndRead().   Performs a write operation followed by a read operation. </br> </br>
        /// Metaprogrammed functions include ai2_LocI2CWriteAndRead_ReadSlaveAttached.
        /// </summary>
        /// <param name="wBuf">Write buffer.</param>
        /// <param name="rBuf">Read buffer.</param>
        /// <param name="rCnt">Number of bytes to read.</param>
        /// <returns>True = success, false = failure.</returns>
        public bool ai2_LocI2CWriteAndRead_MasterRead_operator(
            ref byte[] wBuf,
            ref byte[] rBuf,
            byte rCnt)
        {
            return i2c.ai2_LocI2CWriteAndRead_MasterRead(
            ref wBuf,
            ref rBuf,
            rCnt);
        }



        /// <summary>Uses ai2Comm I2CWrite().  Supports local sensor read of SoundWire Slaves.  Not yet supported - other writes that
        /// use local I2C connection. </summary>
        /// <param name="wBuf">Write buffer. An array containing a single byte.  To read the SoundWire Slave Device Attached
        /// register, assign wBuf[0] = Universals.SW_DA_INT.</param>
        public bool ai2_LocI2CWriteAndRead_MasterWrite_operator(
            ref byte[] wBuf) 
        {
            return i2c.ai2_LocI2CWriteAndRead_MasterWrite(ref wBuf);
        }
        
    }       //end ReadWrite class
}
