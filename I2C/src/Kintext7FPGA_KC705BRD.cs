using System;
using System.Linq;
using System.Text;
using Audio;

/*=============================================================================
| Source: FPGA.cs - Support I2C communication with a Field Programmable Gate
|         Array (FPGA) device, Exalos Kintex 7 model EXB 7000 board, and
|         Xilinx Kintex-7 FPGA (XC7K325T-2FFG900C) KC705 Evaluation board.
|         Register Addr Len = 2-Byte
*============================================================================*/

namespace I2C
{
    /// <summary>
    /// Drives 16-bit register accesses through the FPGA bridge. Each access is a series of
    /// single-byte writes to the bridge registers 0x320-0x327 at the FPGA's own I2C address.
    /// </summary>
    public class Kintext7FPGA_KC705BRD
    {
        private Communication i2c;		//assign to Communication in constructor below

        public static int DEV_ADDR   = 0x320;	// RegisterAddress[15:0],32h,60h,320 Device Address Register
        public static int REG_ADDR1  = 0x321;	// RegisterAddress[15:0],32h,60h,321 Register Address Upper Byte
        public static int REG_ADDR2  = 0x322;	// RegisterAddress[15:0],32h,60h,322 Register Address Lower Byte
        public static int REG_WDAT   = 0x323;	// RegisterAddress[15:0],32h,60h,323 Register Write Data
        public static int REG_WEXE   = 0x324;	// RegisterAddress[15:0],32h,60h,324 Register Write Exe
        public static int REG_REXE   = 0x325;	// RegisterAddress[15:0],32h,60h,325 Register Read Exe
        /// <summary>
        /// Only the low two bits are checked; read_Nack_Ack treats 01 as success.
        /// </summary>
        public static int NAK_ACK    = 0x326;   // NAK_ACKRegisterAddress[15:0],32h,60h,326 NAK_ACK
        public static int REG_RDAT   = 0x327;	// RegisterAddress[15:0],32h,60h,327 Register Read Data

        public Kintext7FPGA_KC705BRD(Communication i2cMain)
        {
            i2c = i2cMain;
        }


        /// <summary>
        /// Checks whether the FPGA answers at its I2C address.
        /// </summary>
        /// <returns>true = FPGA present, false = not found</returns>
        public bool fpga_SearchForFPGA()
        {
            return i2c.intConn.isDUTPresent_operator(Universals.fpga_I2C_ADDRESS);
        }

        /// <summary>
        /// Writes a byte to register specified by a 16-bit register address.
        /// (1) Write device address.
        /// (2) Write 16-bit address (2 bytes) passed into function.
        /// (3) Write 1-byte data passed in to the function.
        /// (4) Write 1 to the REGWEXE to execuete register write and then read back the NACK_ACK register:
        ///    - Read NAK_ACK byte for possible NACK
        /// ======================================================================
        /// The above sequence processed by the FPGA:
        /// (1) 16-bit address gets loaded to the address register.
        /// (2) Decoder takes address to a particular local port (Timing gen, Data Setup gen, Block A, B, C or D.
        /// (3) Write data gets sent to the specified Local Port and executed.
        /// (4) Read back NACK register for success.
        /// </summary>
        /// <param name="decAddr"></param>
        /// <param name="value"></param>
        /// <returns>true = success, false = failure</returns>
        public bool fpga_I2C_WriteByte_16BitAddr(int decAddr, int value)
        {//fpgaWriteRegister_16BitAddr()
            // Each step runs only if the one before it succeeded, so the first failure stops the
            // sequence and later bridge registers are not written.
            bool success;		//returns true if success and false if failure
            int preserve = Universals.I2C_ADDRESS;
            // I2C_ADDRESS is switched to the FPGA so the bridge-register writes reach the FPGA
            // itself. The target device address saved in preserve is then handed to the bridge in
            // step 1.
            Universals.I2C_ADDRESS = Universals.fpga_I2C_ADDRESS;

            //(1) Write the device address.
            success = i2c.writeI2CByte(Universals.activeInterface, DEV_ADDR, Convert.ToByte(preserve));
            if (success)
            {
                //(2) Write 16-bit register address, MSByte first.
                success = i2c.writeI2CByte(Universals.activeInterface, REG_ADDR1, Convert.ToByte((decAddr & 0xFF00) >> 8));	// Reg address MSByte
                if (success)
                {
                    success = i2c.writeI2CByte(Universals.activeInterface, REG_ADDR2, Convert.ToByte(decAddr & 0xFF));		// Reg address LSByte
                    if (success)
                    {
                        //(3) Write data byte.
                        success = i2c.writeI2CByte(Universals.activeInterface, REG_WDAT, Convert.ToByte(value));
                        if (success)
                        {
                            //(4) Wite 1 to the Register Write Execute bit.
                            success = i2c.writeI2CByte(Universals.activeInterface, REG_WEXE, Convert.ToByte(0x01));
                            if (success)
                            {
                                //(5) Read back NACK register for success.
                                success = read_Nack_Ack();
                            }
                        }
                    }
                }
            }
            // The restore must run on every non-throwing path; otherwise later non-bridge traffic
            // would keep going to the FPGA address.
            Universals.I2C_ADDRESS = preserve;	//restore to original I2CADDR
            return success;	//success flag
        }

        /// <summary>
        /// Reads a byte from the register address passed in as a parameter using
        /// the 16-bit procedure that includes:
        /// (1) Write device address.
        /// (2) Write 16-bit address (2 bytes) passed into function.
        /// (3) Write 1 to the REGWEXE execute register.
        /// (4) Read in the NACK register to catch NACK errors.
        /// (5) Read back data byte, return as regData.
        /// (6) Read back NACK register to verify register read success.
        /// ======================================================================
        /// The above sequence processed by the FPGA:
        /// (1) 16-bit address gets loaded to the address register.
        /// (2) Decoder takes address to a particular local port (Timing gen, Data Setup gen, Block A, B, C or D.
        /// (3) Read data gets received from the specified Local Port and executed.
        /// (4) Read back NACK register for success.
        /// </summary>
        /// <param name="decAddr"></param>
        /// <param name="regData"></param>
        /// <returns>true = success, false = failure</returns>
        public bool fpga_I2C_ReadByte_16BitAddr(int decAddr, ref int regData)
        {//fpgaReadRegister_16BitAddr()
            bool success;		//returns true if success and false if failure
            int preserve = Universals.I2C_ADDRESS;
            Universals.I2C_ADDRESS = Universals.fpga_I2C_ADDRESS;

            //(1) Write the device address.
            success = i2c.writeI2CByte(Universals.activeInterface, DEV_ADDR, Convert.ToByte(preserve));
            if (success)
            {
                //(2) Write address one at a time using writeI2CByte group commands.
                success = i2c.writeI2CByte(Universals.activeInterface, REG_ADDR1, Convert.ToByte((decAddr & 0xFF00) >> 8));	// Reg address MSByte
                if (success)
                {
                    success = i2c.writeI2CByte(Universals.activeInterface, REG_ADDR2, Convert.ToByte(decAddr & 0xFF));				// Reg address LSByte
                    if (success)
                    {
                        //(3) Write 1 to the execute register.
                        success = i2c.writeI2CByte(Universals.activeInterface, REG_WEXE, Convert.ToByte(0x01));
                        if (success)
                        {
                            //(4) Read back NACK register for success.
                            success = read_Nack_Ack();
                            if (success)
                            {
                                //(5) Read back data byte, return as regData.
                                success = i2c.readI2CByte(Universals.activeInterface, REG_RDAT, ref regData);
                                if (success)
                                {
                                    //(6) Read back NACK register to verify register read success.
                                    success = read_Nack_Ack();
                                }
                            }
                        }
                    }
                }
            }
            // The restore happens after both success and failure paths, so callers see I2C_ADDRESS
            // unchanged.
            Universals.I2C_ADDRESS = preserve;	//restore to original I2CADDR
            return success;	//success flag
        }


        /// <summary>
        /// Read Nack/Ack. Used to verify I2C transaction performed in Kintex 7XT 7000 or KC705 FPGA.
        /// </summary>
        /// <returns>true = success, false = failure</returns>
        private bool read_Nack_Ack()
        {//rw2ByteAddr_Check4Nack_Ack()
            bool success;
            // val1 starts at -1, whose low bits are 11, so a read that leaves it untouched counts
            // as failure. The read call's own return value is not checked.
            int val1 = -1;
            success = i2c.readI2CByte(Universals.activeInterface, NAK_ACK, ref val1);
            // Success requires the two-bit status to equal exactly 01; 00, 10 and 11 all fail.
            if ((val1 & SoundWireMaster.BCP.NACK_ACK_MASK) == 0x01)
            {
                return true;
            }
            return false;
        }  
    }
}
