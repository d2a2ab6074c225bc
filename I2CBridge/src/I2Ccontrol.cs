using System;
using System.Text;

namespace I2CBridge
{
    /// <summary>
    /// Sends each request as one 65-byte HID report through CommClass and reads back one reply
    /// report. Each method returns false as soon as a write, read or reply check fails. Its outputs
    /// have meaning only when it returns true.
    /// </summary>
    public class I2Ccontrol
    {
        CommClass boardComm;
        /// <summary>
        /// This library's own version constant, separate from the firmware version the board
        /// reports in its status reply.
        /// </summary>
        private const UInt16 version = 0x230;
        public UInt16 Version { get { return version; } }

        /// <summary>
        /// VID and PID select which HID device CommClass talks to.
        /// </summary>
        short VID = 0x0B6A;
        short PID = 0x253; //Bridge is acting as an HID device

        /// <summary>
        /// Every command reads its reply into this one shared buffer. An instance must therefore
        /// run only one command at a time.
        /// </summary>
        byte[] inputBuffer     = new byte[CommClass.ReportLength];

        /// <summary>
        /// The bus and status methods call boardComm.Connect themselves before every command.
        /// </summary>
        public I2Ccontrol()
        {
            boardComm = new CommClass(VID, PID);
           
        }
        public bool Connect()
        {
            return boardComm.Connect();
        }

        /// <summary>
        /// Sends the status command 0x01 and keeps only the BRG byte. The I2CGetStatusPacket
        /// overloads send the same request and decode more of the reply.
        /// </summary>
        public bool I2CGetBRGvalue(ref Byte BRGval)
        {
            if (boardComm.Connect())
            { 
                byte[] outputBuffer = new byte[CommClass.ReportLength];

                // Byte 0 is the HID report ID and stays zero. The command code goes in byte 1, and
                // the board echoes it in byte 1 of its reply.
                outputBuffer[0] = 0x00;
                outputBuffer[1] = 0x01;
                // Flushing first stops a stale reply from an earlier command from being taken as
                // the answer to this one.
                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                inputBuffer[0] = 0x00;
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                // A reply with a different command code is rejected rather than decoded.
                if (inputBuffer[1] != 0x01) return false;

                BRGval = inputBuffer[2];

                return true;
            }
            return false;
        }

        /// <summary>
        /// Same request as the public overloads, but returns the raw BRG instead of a rate.
        /// </summary>
        private bool I2CGetStatusPacket(ref Byte BRGval, ref UInt16 FWversion)
        {
            if (boardComm.Connect())
            {
                byte[] outputBuffer = new byte[CommClass.ReportLength];

                outputBuffer[0] = 0x00;
                outputBuffer[1] = 0x01;
                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                inputBuffer[0] = 0x00;
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                if (inputBuffer[1] != 0x01) return false;

                BRGval = inputBuffer[2];
                // The firmware version is big-endian; bytes 0x02 and 0x30 give 0x0230.
                FWversion = (UInt16)((inputBuffer[4] << 8) | (inputBuffer[5]));

                return true;
            }
            return false;
        }

        /// <summary>
        /// All status replies share one layout: BRG in byte 2, firmware version in bytes 4-5, and
        /// 16-byte text fields at 9 (hardware), 33 (serial) and 49 (bootloader). Each overload
        /// decodes a longer part of the same reply.
        /// </summary>
        public bool I2CGetStatusPacket(ref double BaudRate, ref UInt16 FWversion)
        {
            if (boardComm.Connect())
            {
                byte[] outputBuffer = new byte[CommClass.ReportLength];

                outputBuffer[0] = 0x00;
                outputBuffer[1] = 0x01;
                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                inputBuffer[0] = 0x00;
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                if (inputBuffer[1] != 0x01) return false;

                byte BRGval = inputBuffer[2];
                // Converts the BRG value to Hz with the same fitted curve that I2CSetBaudRate
                // inverts. A BRG of 100 gives about 184 kHz. A BRG of 0 gives positive infinity,
                // because Math.Pow of 0 to a negative power is infinite.
                BaudRate = 11775000.0 * Math.Pow(BRGval, -0.903);
                FWversion = (UInt16)((inputBuffer[4] << 8) | (inputBuffer[5]));

                return true;
            }
            return false;
        }

        public bool I2CGetStatusPacket(ref double BaudRate, ref UInt16 FWversion, ref string HardwareString)
        {
            if (boardComm.Connect())
            {
                byte[] outputBuffer = new byte[CommClass.ReportLength];

                outputBuffer[0] = 0x00;
                outputBuffer[1] = 0x01;
                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                inputBuffer[0] = 0x00;
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                if (inputBuffer[1] != 0x01) return false;

                byte BRGval = inputBuffer[2];
                BaudRate = 11775000.0 * Math.Pow(BRGval, -0.903);
                FWversion = (UInt16)((inputBuffer[4] << 8) | (inputBuffer[5]));
                // Zero bytes become spaces, so a shorter text arrives padded with trailing spaces
                // rather than NUL characters. Encoding.Default is the machine's ANSI code page, so
                // how bytes above 0x7F decode depends on the system.
                byte[] conversionBuffer = new byte[16];
                for (int i = 0; i < 16; i++)
                {
                    if(inputBuffer[9+i] != 0x00) conversionBuffer[i] = inputBuffer[9 + i];
                    else conversionBuffer[i] = 0x20;
                }

                HardwareString = System.Text.Encoding.Default.GetString(conversionBuffer);

                return true;
            }
            return false;
        }

        public bool I2CGetStatusPacket(ref double BaudRate, ref UInt16 FWversion, ref string HardwareString, ref string SerialString)
        {
            if (boardComm.Connect())
            {
                byte[] outputBuffer = new byte[CommClass.ReportLength];

                outputBuffer[0] = 0x00;
                outputBuffer[1] = 0x01;
                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                inputBuffer[0] = 0x00;
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                if (inputBuffer[1] != 0x01) return false;

                byte BRGval = inputBuffer[2];
                BaudRate = 11775000.0 * Math.Pow(BRGval, -0.903);
                FWversion = (UInt16)((inputBuffer[4] << 8) | (inputBuffer[5]));
                byte[] conversionBuffer = new byte[16];
                for (int i = 0; i < 16; i++)
                {
                    if (inputBuffer[9 + i] != 0x00) conversionBuffer[i] = inputBuffer[9 + i];
                    else conversionBuffer[i] = 0x20;
                }

                HardwareString = System.Text.Encoding.Default.GetString(conversionBuffer);

                // conversionBuffer is reused. Each loop overwrites all 16 bytes, so nothing
                // carries over from the previous field.
                for (int i = 0; i < 16; i++)
                {
                    if (inputBuffer[33 + i] != 0x00) conversionBuffer[i] = inputBuffer[33 + i];
                    else conversionBuffer[i] = 0x20;
                }

                SerialString = System.Text.Encoding.Default.GetString(conversionBuffer);

                return true;
            }
            return false;
        }

        public bool I2CGetStatusPacket(ref double BaudRate, ref UInt16 FWversion, ref string HardwareString, ref string SerialString, ref string BootloaderString)
        {
            if (boardComm.Connect())
            {
                byte[] outputBuffer = new byte[CommClass.ReportLength];

                outputBuffer[0] = 0x00;
                outputBuffer[1] = 0x01;
                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                inputBuffer[0] = 0x00;
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                if (inputBuffer[1] != 0x01) return false;

                byte BRGval = inputBuffer[2];
                BaudRate = 11775000.0 * Math.Pow(BRGval, -0.903);
                FWversion = (UInt16)((inputBuffer[4] << 8) | (inputBuffer[5]));
                byte[] conversionBuffer = new byte[16];
                for (int i = 0; i < 16; i++)
                {
                    if (inputBuffer[9 + i] != 0x00) conversionBuffer[i] = inputBuffer[9 + i];
                    else conversionBuffer[i] = 0x20;
                }

                HardwareString = System.Text.Encoding.Default.GetString(conversionBuffer);

                for (int i = 0; i < 16; i++)
                {
                    if (inputBuffer[33 + i] != 0x00) conversionBuffer[i] = inputBuffer[33 + i];
                    else conversionBuffer[i] = 0x20;
                }

                SerialString = System.Text.Encoding.Default.GetString(conversionBuffer);

                // The bootloader field ends at byte 64, the last byte of the 65-byte report.
                for (int i = 0; i < 16; i++)
                {
                    if (inputBuffer[49 + i] != 0x00) conversionBuffer[i] = inputBuffer[49 + i];
                    else conversionBuffer[i] = 0x20;
                }

                BootloaderString = System.Text.Encoding.Default.GetString(conversionBuffer);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes data to slave device and reads back the response, or just sends a command to the slave device
        /// </summary>
        /// <param name="slaveAddress">7bit address of slave device</param>
        /// <param name="writeBuffer">Memory location where byte array of data to be written resides, first byte is normally a device register</param>
        /// <param name="readBuffer">Memory location where byte array read from slave device should be placed</param>
        /// <param name="writeCount">Number of bytes to be writen (length of writeBuffer)</param>
        /// <param name="readCount">Number of bytes to be read (length of readBuffer)</param>
        /// <returns>true if successfull, false otherwise</returns>
        public bool I2CWriteAndRead(Byte slaveAddress, ref Byte[] writeBuffer, ref Byte[] readBuffer, Byte writeCount, Byte readCount)
        {
            // One packet holds 60 data bytes: the 65-byte report minus report ID, command,
            // address, write count and read count. A longer write is split into chunks only when
            // nothing is read back. A long write combined with any read is refused.
            if (writeCount > 60)
            {
                if (readCount > 0) 
                    return false;  // Both write and read too long, sorry.
                else
                    return I2CWriteLong(slaveAddress, ref writeBuffer, writeCount);
            }
            // Reads longer than 60 bytes use the chunked path, which limits the write part to 59
            // bytes.
            if (readCount > 60)
                return I2CReadLong(slaveAddress, ref writeBuffer, ref readBuffer, writeCount, readCount);

            if (boardComm.Connect())
            {
                byte[] outputBuffer = new byte[CommClass.ReportLength];
                outputBuffer[0] = 0x00;
                outputBuffer[1] = 0x24;
                outputBuffer[2] = slaveAddress;
                outputBuffer[3] = writeCount;
                outputBuffer[4] = readCount;
                // writeBuffer must hold at least writeCount bytes. A count of 0 sends only the
                // header.
                for (int i = 0; i < writeCount; i++)
                {
                    outputBuffer[i + (4 + 1)] = writeBuffer[i];
                }
                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                inputBuffer[0] = 0x00;
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                if (inputBuffer[1] != 0x24) return false;
                // A zero in byte 3 of the reply is the board's failure status. I2CDevicePresent
                // takes its result from this check.
                if (inputBuffer[3] == 0) return false;

                // Read data starts at byte 5 of the reply, the same offset the write data uses in
                // the request. readBuffer must hold readCount bytes.
                for (int i = 0; i < readCount; i++)
                {
                    readBuffer[i] = inputBuffer[i + (4 + 1)];
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends a write longer than one packet as a run of 0x25 commands, waiting for the board's
        /// reply before sending the next. writeBuffer must hold writeCount bytes.
        /// </summary>
        private bool I2CWriteLong(Byte slaveAddress, ref Byte[] writeBuffer, Byte writeCount)
        {
            if (boardComm.Connect())
            {
                byte[] outputBuffer = new byte[CommClass.ReportLength];

                // Each chunk carries 59 data bytes because its header takes six of the 65: report
                // ID, command, address, total length, chunk number and chunk total. For writeCount
                // 130 this gives (129 / 59) + 1 = 3 chunks of 59, 59 and 12 bytes. The largest
                // count, 255, needs 5 chunks.
                byte totalSequences = (byte)((writeCount - 1) / 59 + 1);
                // Chunk numbers run from 1 to totalSequences. A failed write, read or status check
                // stops the loop, and the chunks already sent stay on the board.
                for (byte thisSequence = 1; thisSequence <= totalSequences; thisSequence++)
                {
                    outputBuffer[0] = 0x00;
                    outputBuffer[1] = 0x24 + 1;
                    outputBuffer[2] = slaveAddress;
                    outputBuffer[3] = writeCount;
                    outputBuffer[4] = thisSequence;
                    outputBuffer[5] = totalSequences;

                    byte thisLength;
                    if (thisSequence == totalSequences)
                    {
                        thisLength = (byte)(writeCount - ((thisSequence - 1) * 59));
                    }
                    else
                        thisLength = 59;
                    for (int i = 0; i < thisLength; i++)
                        outputBuffer[i + 6] = writeBuffer[(thisSequence - 1) * 59 + i];  // Write the remainder of the message
                    boardComm.FlushRxQueue();
                    if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                    inputBuffer[0] = 0x00;
                    // Only the reply to the last chunk is read after a 10 ms pause; the board
                    // answers earlier chunks at once.
                    if (thisSequence == totalSequences)
                        System.Threading.Thread.Sleep(10);
                    if (!boardComm.USBHIDRead(inputBuffer)) return false;

                    if (inputBuffer[1] != 0x24 + 1) return false;
                    if (inputBuffer[3] == 0) return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads more than one packet holds with 0x26 commands. The first request is numbered 0,
        /// carries the write bytes and returns the first 60 bytes. Requests numbered from 1 upward
        /// each return the next 60. Only I2CWriteAndRead calls this, and only with readCount above
        /// 60, so the unconditional 60-byte copy always fits in readBuffer.
        /// </summary>
        private bool I2CReadLong(Byte slaveAddress, ref Byte[] writeBuffer, ref Byte[] readBuffer, Byte writeCount, Byte readCount)
        {
            // This header spends one more byte than the single-packet one, on the request number,
            // so the write part is limited to 59 bytes.
            if (writeCount > 59)
                return false;

            if (boardComm.Connect())
            {
                byte[] outputBuffer = new byte[CommClass.ReportLength];

                // For readCount 150 this gives (149 / 60) + 1 = 3 requests, covering bytes 0-59,
                // 60-119 and 120-149.
                byte totalSequences = (byte)((readCount - 1) / 60 + 1);
                outputBuffer[0] = 0x00;
                outputBuffer[1] = 0x24 + 2;
                outputBuffer[2] = slaveAddress;
                outputBuffer[3] = writeCount;
                outputBuffer[4] = readCount;
                outputBuffer[5] = 0;
                for (int i = 0; i < writeCount; i++)
                    outputBuffer[i + 6] = writeBuffer[i];
                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                inputBuffer[0] = 0x00;
                System.Threading.Thread.Sleep(10);  // Must be a noticeable delay between write and read sequences.
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                if (inputBuffer[1] != 0x24 + 2) return false;
                // For this command the status byte is at index 2, not index 3 as in the
                // single-packet reply.
                if (inputBuffer[2] == 0) return false;

                for (int i = 0; i < 60; i++)
                    readBuffer[i] = inputBuffer[i + 5];

                // Later requests repeat the header with only the request number changed, and they
                // do not flush the receive queue first.
                for (int thisSequence = 1; thisSequence < totalSequences; thisSequence++)
                {
                    outputBuffer[0] = 0x00;
                    outputBuffer[1] = 0x24 + 2;
                    outputBuffer[2] = slaveAddress;
                    outputBuffer[3] = writeCount;
                    outputBuffer[4] = readCount;
                    outputBuffer[5] = (byte)thisSequence;

                    if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                    inputBuffer[0] = 0x00;
                    if (!boardComm.USBHIDRead(inputBuffer)) return false;

                    if (inputBuffer[1] != 0x24 + 2) return false;
                    if (inputBuffer[2] == 0) return false;

                    for (int i = 0; i < 60; i++)
                    {
                        // Returns as soon as readCount bytes are in place, so the unused tail of
                        // the last reply is never copied.
                        if ((i + 60 * thisSequence) >= readCount) return true;  // We've read the entire message.
                        readBuffer[i + 60 * thisSequence] = inputBuffer[i + 5];  // Read the remainder of the message
                    }
                }
                return true;
            }
            return false;
        }


            /// <summary>
            /// Checks to see if I2C device at slaveAddress responds
            /// </summary>
            /// <param name="slaveAddress">7bit address of slave device</param>
            /// <returns>true if the device ACKs its address; false otherwise</returns>
        public bool I2CDevicePresent(Byte slaveAddress)
        {
            // A zero-byte write with no read, so success rests only on the board's status byte.
            // One array serves as both buffers because nothing is copied in either direction.
            Byte[] dummyBuffer = new byte[2];
            return I2CWriteAndRead(slaveAddress, ref dummyBuffer, ref dummyBuffer, 0, 0);
        }

        /// <summary>
        /// Searches for all devices responding to the I2C bus
        /// </summary>
        /// <param name="numFound">The number of devices found, up to 32</param> 
        /// <param name="foundList">The array of 7bit addreses of the found devices</param>       
        /// <returns>true if successfull, false otherwise</returns>
        public bool I2CDeviceSearch(ref Byte numFound, ref Byte[] foundList)
        {
            if (boardComm.Connect())
            {
                byte[] outputBuffer = new byte[CommClass.ReportLength];

                outputBuffer[0] = 0x00;
                outputBuffer[1] = (0x21);
                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                inputBuffer[0] = 0x00;
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                if (inputBuffer[1] != (0x21)) return false;

                numFound = inputBuffer[2];
                // Addresses start at byte 4. foundList must have room for as many entries as the
                // board reports in byte 2.
                for (int i = 0; i < numFound; i++)
                {
                    foundList[i] = inputBuffer[i + (4)];
                }

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Sets the BRG parameter in the I2C bridge.  Note that setting a specific BRG value results
        /// in different bit rates on different bridge hardware.  Use this function only if you know
        /// what you're doing.
        /// </summary>
        /// <param name="BRGvalue">Desired BRG value</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool I2CSetBRG(Byte BRGvalue)
        {
            if (boardComm.Connect())
            {
                byte[] outputBuffer = new byte[CommClass.ReportLength];

                outputBuffer[0] = 0x00;
                outputBuffer[1] = (0x57);
                outputBuffer[2] = BRGvalue;
                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                inputBuffer[0] = 0x00;
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                if (inputBuffer[1] != (0x57)) return false;

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Sets the I2C baud rate to as close to the desired value as possible
        /// </summary>
        /// <param name="desiredBaud">The desired baud rate, in Hz</param> 
        /// <returns>Returns the actual baud rate, in Hz, or -1.0 if failure occurs</returns>
        public double I2CSetBaudRate(double desiredBaud)
        {
            // Inverse of the readback curve, with the rate taken in kHz. 100000 Hz gives 32083 ×
            // 100^-1.107 ≈ 196, which reads back as about 100.2 kHz.
            Byte BRGvalue = (Byte)Math.Min(255.0, Math.Round(32083.0 * Math.Pow(desiredBaud / 1000.0, -1.107)));

            if (!I2CSetBRG(BRGvalue))
                return -1.0;

            // Returns the rate the rounded BRG actually produces, which can differ slightly from
            // desiredBaud.
            return 11775000.0 * Math.Pow(BRGvalue, -0.903);
        }

        /// <summary>
        /// Reads the current BRG setting
        /// </summary>
        /// <returns>Returns the current I2C baud rate, in Hz, or -1.0 if failure occurs</returns>
        public double I2CGetBaudRate()
        {
            Byte BRGvalue = 0;
            
            if (!I2CGetBRGvalue(ref BRGvalue))
                return -1.0;

            // -1.0 marks a failed status request, so any negative result means failure.
            return 11775000.0 * Math.Pow(BRGvalue, -0.903);
        }

        /// <summary>
        /// Writes data to slave device
        /// </summary>
        /// <param name="slaveAddress">7bit address of slave device</param>
        /// <param name="data">Memory location where byte array of data to be written resides, first byte is normally a device register</param>
        /// <param name="length">Number of bytes to be writen (length of data)</param>
        /// <returns>true if successfull, false otherwise</returns>
        public bool I2CWrite(Byte slaveAddress, ref Byte[] data, Byte length)
        {
            Byte[] dummyBuffer = new byte[2];

            // A length above 60 is sent in chunks through I2CWriteAndRead.
            return I2CWriteAndRead(slaveAddress, ref data, ref dummyBuffer, length, 0);
        }

        /// <summary>
        /// Writes an 8bit value to an 8bit register address in a device
        /// </summary>
        /// <param name="slaveAddress">7bit address of slave device</param>
        /// <param name="regAddress">8bit address of slave device</param>
        /// <param name="data">Byte of data to be written to device internal register</param>
        /// <returns>true if successfull, false otherwise</returns>
        public bool I2CWriteByte(Byte slaveAddress, Byte regAddress, Byte data)
        {
            Byte[] buffer = new byte[2];

            buffer[0] = regAddress;
            buffer[1] = data;
            // Passing buffer as the read buffer is harmless because readCount is 0.
            return I2CWriteAndRead(slaveAddress, ref buffer, ref buffer, 2, 0);
        }

        /// <summary>
        /// Writes an 8bit value to an 16bit register address in a device
        /// </summary>
        /// <param name="slaveAddress">7bit address of slave device</param>
        /// <param name="regAddress">8bit address of slave device</param>
        /// <param name="data">Byte of data to be written to device internal register</param>
        /// <returns>true if successfull, false otherwise</returns>
        public bool I2CWriteByte16bit(Byte slaveAddress, UInt16 regAddress, Byte data)
        {
            Byte[] buffer = new byte[3];

            // The register address goes out high byte first: 0x1234 is sent as 0x12, 0x34.
            buffer[0] = (Byte)(regAddress >> 8);
            buffer[1] = (Byte)(regAddress);
            buffer[2] = data;
            return I2CWriteAndRead(slaveAddress, ref buffer, ref buffer, 3, 0);
        }


        /// <summary>
        /// Reads data from slave device
        /// </summary>
        /// <param name="slaveAddress">7bit address of slave device</param>
        /// <param name="regAddress">Register address which to begin reading</param>
        /// <param name="data">Memory location where byte array of data read should reside</param>
        /// <param name="length">Number of bytes to be read (length of data)</param>
        /// <returns>true if successfull, false otherwise</returns>
        public bool I2CRead(Byte slaveAddress, Byte regAddress, ref Byte[] data, Byte length)
        {
            Byte[] buffer = new byte[2];

            buffer[0] = regAddress;
            // A length above 60 goes through the chunked read. data must hold length bytes.
            return I2CWriteAndRead(slaveAddress, ref buffer, ref data, 1, length);
        }

        /// <summary>
        /// Reads a single byte from a device
        /// </summary>
        /// <param name="slaveAddress">7bit address of slave device</param>
        /// <param name="regAddress">8bit address of slave device</param>
        /// <param name="data">Byte of data to be read from device internal register</param>
        /// <returns>true if successfull, false otherwise</returns>
        public bool I2CReadByte(Byte slaveAddress, Byte regAddress, ref Byte data)
        {
            Byte[] b1 = new byte[2];
            Byte[] b2 = new byte[2];

            b1[0] = regAddress;
            if (I2CWriteAndRead(slaveAddress, ref b1, ref b2, 1, 1))
            {
                data = b2[0];
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Reads a single byte from a device
        /// </summary>
        /// <param name="slaveAddress">7bit address of slave device</param>
        /// <param name="regAddress">8bit address of slave device</param>
        /// <param name="data">Byte of data to be read from device internal register</param>
        /// <returns>true if successfull, false otherwise</returns>
        public bool I2CReadByte16bit(Byte slaveAddress, UInt16 regAddress, ref Byte data)
        {
            Byte[] b1 = new byte[3];
            Byte[] b2 = new byte[2];

            b1[0] = (Byte)(regAddress >> 8);
            b1[1] = (Byte)(regAddress);
            // Only the two address bytes in b1 are sent, high byte first.
            if (I2CWriteAndRead(slaveAddress, ref b1, ref b2, 2, 1))
            {
                data = b2[0];
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Gets I2C script engine metrics from the chip
        /// </summary>
        /// <param name="rowSize">The size of an NVM row, in bytes</param>
        /// <param name="pageSize">The size of an NVM page, in bytes</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool GetNVMInformation(ref UInt16 rowSize, ref UInt16 pageSize)
        {
            // Unlike the bus and status methods, the NVM, GPIO, ADC and boost methods never call
            // Connect, so the board must already be connected. The two fixed bytes after the
            // command go out as shown, and success needs 0x01 in byte 2 of the reply.
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            outputBuffer[0] = 0x00;
            outputBuffer[1] = 0x60;
            outputBuffer[2] = 0x55;
            outputBuffer[3] = 0xAA;
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(outputBuffer)) return false;

            inputBuffer[0] = 0x00;
            if (!boardComm.USBHIDRead(inputBuffer)) return false;

            if (inputBuffer[1] != 0x60) return false;
            if (inputBuffer[2] != 0x01) return false;

            // Sizes are big-endian 16-bit values; bytes 0x01 and 0x00 give 256.
            rowSize = (UInt16)((inputBuffer[3] << 8) | inputBuffer[4]);
            pageSize = (UInt16)((inputBuffer[5] << 8) | inputBuffer[6]);

            return true;
        }

        /// <summary>
        /// Gets I2C script engine metrics from the chip
        /// </summary>
        /// <param name="rowSize">The size of an NVM row, in bytes</param>
        /// <param name="pageSize">The size of an NVM page, in bytes</param>
        /// <param name="sequenceSize">The size of an NVM sequence, in bytes</param>
        /// <param name="packetSize">The size of an NVM packet, in bytes</param>
        /// <param name="nvmSizeKB">The amount of I2C script memory, in kilobytes</param>
        /// <param name="sequenceCount">The number of sequences thar can be defined</param>
        /// <param name="packetCount">The number of packets per sequence that can be defined</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool GetNVMInformation(ref UInt16 rowSize, ref UInt16 pageSize, ref UInt16 sequenceSize, ref UInt16 packetSize, ref UInt16 nvmSizeKB, ref UInt16 sequenceCount, ref UInt16 packetCount)
        {
            // Sends the same request as the two-value overload and decodes five more big-endian
            // fields from bytes 7 to 16.
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            outputBuffer[0] = 0x00;
            outputBuffer[1] = 0x60;
            outputBuffer[2] = 0x55;
            outputBuffer[3] = 0xAA;
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(outputBuffer)) return false;

            inputBuffer[0] = 0x00;
            if (!boardComm.USBHIDRead(inputBuffer)) return false;

            if (inputBuffer[1] != 0x60) return false;
            if (inputBuffer[2] != 0x01) return false;

            rowSize = (UInt16)((inputBuffer[3] << 8) | inputBuffer[4]);
            pageSize = (UInt16)((inputBuffer[5] << 8) | inputBuffer[6]);
            sequenceSize = (UInt16)((inputBuffer[7] << 8) | inputBuffer[8]);
            packetSize = (UInt16)((inputBuffer[9] << 8) | inputBuffer[10]);
            nvmSizeKB = (UInt16)((inputBuffer[11] << 8) | inputBuffer[12]);
            sequenceCount = (UInt16)((inputBuffer[13] << 8) | inputBuffer[14]);
            packetCount = (UInt16)((inputBuffer[15] << 8) | inputBuffer[16]);

            return true;
        }

        /// <summary>
        /// Erases the I2C script memory in NVM
        /// </summary>
        /// <returns>true if successful, false otherwise</returns>
        public bool EraseNVM()
        {
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            // The four fixed bytes after the command go out exactly as shown. Success needs 0x01
            // in byte 2 of the reply.
            outputBuffer[0] = 0x00;
            outputBuffer[1] = 0x61;
            outputBuffer[2] = 0xAA;
            outputBuffer[3] = 0x99;
            outputBuffer[4] = 0x66;
            outputBuffer[5] = 0x55;
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(outputBuffer)) return false;

            inputBuffer[0] = 0x00;
            if (!boardComm.USBHIDRead(inputBuffer)) return false;

            if (inputBuffer[1] != 0x61) return false;
            if (inputBuffer[2] != 0x01) return false;

            return true;
        }

        /// <summary>
        /// Writes an I2C script to a row in NVM
        /// </summary>
        /// <param name="row">The NVM row being written</param>
        /// <param name="data">An array of data to be written</param>
        /// <param name="rowSize">The size of the row, in bytes</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool WriteNVM(Byte row, ref Byte[] data, UInt16 rowSize)
        {
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            // A row moves in 60-byte chunks, with the chunk index in byte 3 and the data from byte
            // 5. A rowSize of 256 gives 256 / 60 + 1 = 5 transfers of 60, 60, 60, 60 and 16 bytes.
            // data must hold rowSize bytes.
            int transferCount = rowSize / 60 + 1;
            for (int i = 0; i < transferCount; i++)
            {
                outputBuffer[0] = 0x00;
                outputBuffer[1] = 0x62;
                outputBuffer[2] = row;
                outputBuffer[3] = (byte)i;
                outputBuffer[4] = 0;
                if (((i + 1) * 60) >= rowSize)
                {
                    for (int j = 0; j < (rowSize - (i * 60)); j++)
                        outputBuffer[j + 5] = data[j + i * 60];
                }
                else
                {
                    for (int j = 0; j < 60; j++)
                        outputBuffer[j + 5] = data[j + i * 60];
                }

                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                // Each chunk's reply is read 10 ms after the chunk is sent. The status is in byte
                // 4, not byte 2.
                System.Threading.Thread.Sleep(10);
                inputBuffer[0] = 0x00;
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                if (inputBuffer[1] != 0x62) return false;
                if (inputBuffer[4] != 0x01) return false;
            }

            return true;
        }

        /// <summary>
        /// Reads an I2C script from a row in NVM
        /// </summary>
        /// <param name="row">The NVM row being read</param>
        /// <param name="data">An array in which to store the NVM data read from the chip</param>
        /// <param name="rowSize">THe size of the row, in bytes</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool ReadNVM(Byte row, ref Byte[] data, UInt16 rowSize)
        {
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            // Uses the same chunking as WriteNVM, so data must hold rowSize bytes. A rowSize of
            // 256 takes 5 requests.
            int transferCount = rowSize / 60 + 1;
            for (int i = 0; i < transferCount; i++)
            {
                outputBuffer[0] = 0x00;
                outputBuffer[1] = 0x63;
                outputBuffer[2] = row;
                outputBuffer[3] = (byte)i;

                boardComm.FlushRxQueue();
                if (!boardComm.USBHIDWrite(outputBuffer)) return false;

                inputBuffer[0] = 0x00;
                System.Threading.Thread.Sleep(5);  // Delay required
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                if (inputBuffer[1] != 0x63) return false;
                if (inputBuffer[4] != 0x01) return false;

                if (((i + 1) * 60) >= rowSize)
                {
                    for (int j = 0; j < (rowSize - (i * 60)); j++)
                        data[j + i * 60] = inputBuffer[j + 5];
                }
                else
                {
                    for (int j = 0; j < 60; j++)
                        data[j + i * 60] = inputBuffer[j + 5];
                }
            }

            return true;
        }

        /// <summary>
        /// Executes an I2C sequence (script) stored in NVM
        /// </summary>
        /// <param name="sequenceNumber">The sequence number within NVM</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool ExecuteI2CSequenceFromNVM(Byte sequenceNumber)
        {
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            outputBuffer[0] = 0x00;
            outputBuffer[1] = 0x64;
            outputBuffer[2] = sequenceNumber;
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(outputBuffer)) return false;

            inputBuffer[0] = 0x00;
            if (!boardComm.USBHIDRead(inputBuffer)) return false;

            if (inputBuffer[1] != 0x64) return false;
            // For this command the status is in byte 3.
            if (inputBuffer[3] != 0x01) return false;

            return true;
        }

        /// <summary>
        /// Reads the state of GPIO pins on the DLN board
        /// </summary>
        /// <param name="direction">Returns 1 for output, 0 for input; bit0 = GPIO0, bit1= GPIO1, bit2=GPIO2</param>
        /// <param name="outputs">Returns 1 for high, 0 for low; bit0 = GPIO0, bit1= GPIO1, bit2=GPIO2</param>
        /// <param name="inputs">Returns 1 for high, 0 for low; bit0 = GPIO0, bit1= GPIO1, bit2=GPIO2</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool ReadGpio(ref byte direction, ref byte outputs, ref byte inputs)
        {
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            outputBuffer[0] = 0x00;
            outputBuffer[1] = 0x73;
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(outputBuffer)) return false;

            inputBuffer[0] = 0x00;
            if (!boardComm.USBHIDRead(inputBuffer)) return false;

            if (inputBuffer[1] != 0x73) return false;

            direction = inputBuffer[2];
            outputs = inputBuffer[3];
            inputs = inputBuffer[4];
            return true;

        }

        /// <summary>
        /// Sets the I/O direction for I2C GPIO pins 1-3
        /// </summary>
        /// <param name="bits">1 for output, 0 for input; bit0 = GPIO0, bit1= GPIO1, bit2=GPIO2</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool SetGpioDirections(byte bits)
        {
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            outputBuffer[0] = 0x00;
            outputBuffer[1] = 0x71;
            outputBuffer[2] = bits;
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(outputBuffer)) return false;

            inputBuffer[0] = 0x00;
            if (!boardComm.USBHIDRead(inputBuffer)) return false;

            if (inputBuffer[1] != 0x71) return false;
            // Success also requires the board to echo exactly the mask that was sent.
            if (inputBuffer[2] != bits) return false;

            return true;

        }

        /// <summary>
        /// Sets the output states of any I2C GPIO pins 1-3 configured as outputs
        /// </summary>
        /// <param name="bits">1 for high, 0 for low; bit0 = GPIO0, bit1= GPIO1, bit2=GPIO2</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool SetGpioOutputs(byte bits)
        {
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            outputBuffer[0] = 0x00;
            outputBuffer[1] = 0x72;
            outputBuffer[2] = bits;
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(outputBuffer)) return false;

            inputBuffer[0] = 0x00;
            if (!boardComm.USBHIDRead(inputBuffer)) return false;

            if (inputBuffer[1] != 0x72) return false;
            if (inputBuffer[2] != bits) return false;

            return true;

        }

        /// <summary>
        /// Reads the current ADC value 
        /// </summary>
        /// <param name="value">The ADC value as a 16 bit unsigned int</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool ReadAdc(ref ushort value)
        {
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            outputBuffer[0] = 0x00;
            outputBuffer[1] = 0x74;
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(outputBuffer)) return false;

            inputBuffer[0] = 0x00;
            if (!boardComm.USBHIDRead(inputBuffer)) return false;

            if (inputBuffer[1] != 0x74) return false;

            // A high byte of 0xFF is the board's error mark. Any reading from 0xFF00 upward is
            // therefore reported as a failure.
            if (inputBuffer[2] == 0xFF) return false; // ADC Read error

            value = (ushort)((inputBuffer[2] << 8) | inputBuffer[3]);

            return true;
        }

        /// <summary>
        /// Reads the current ADC value 
        /// </summary>
        /// <param name="value">The ADC value as a 16 bit unsigned int</param>
        /// <param name="count">The ADC time base count as a 32 bit unsigned int</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool ReadAdc(ref ushort value, ref UInt32 count)
        {
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            outputBuffer[0] = 0x00;
            outputBuffer[1] = 0x74;
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(outputBuffer)) return false;

            inputBuffer[0] = 0x00;
            if (!boardComm.USBHIDRead(inputBuffer)) return false;

            if (inputBuffer[1] != 0x74) return false;

            if (inputBuffer[2] == 0xFF) return false; // ADC Read error

            value = (ushort)((inputBuffer[2] << 8) | inputBuffer[3]);
            // The timebase count is big-endian in bytes 4-7; bytes 00 01 02 03 give 66051.
            // Shifting byte 4 into the sign bit makes the int negative, and the cast to UInt32
            // keeps the same bits.
            count = (UInt32)(
                    (inputBuffer[4] << 24) |
                    (inputBuffer[5] << 16) |
                    (inputBuffer[6] << 8) |
                    (inputBuffer[7])
                    );
            return true;
        }

        /// <summary>
        /// Configures the Vout Boost monitoring and regulation parameters
        /// </summary>
        /// <param name="voutTarget">The nominal output voltage of the board, in units of 50mV</param>
        /// <param name="tempWindow">The ADC temperature change that is considered a significant change, in ADC units</param>
        /// <param name="loopTime">The amount of time, in ms, between Vout monitoring loops.  Set to zero to stop Vout monitoring.</param>
        /// <param name="enable">Boolean flag which disables (false) or enables (true) corrective action when Vout is out of range</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool SetBoostConfig(byte voutTarget, byte tempWindow, UInt16 loopTime, bool enable)
        {
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            outputBuffer[0] = 0x00;
            outputBuffer[1] = 0x91;
            // With the 50 mV unit from the parameter note, a voutTarget of 66 asks for 3.3 V.
            outputBuffer[2] = voutTarget;
            outputBuffer[3] = tempWindow;
            // loopTime goes out big-endian, so 1000 ms is sent as 0x03, 0xE8.
            outputBuffer[4] = (byte)((loopTime >> 8) & 0xFF);
            outputBuffer[5] = (byte)((loopTime >> 0) & 0xFF);
            outputBuffer[6] = (byte)(enable ? 1 : 0);
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(outputBuffer)) return false;

            inputBuffer[0] = 0x00;
            if (!boardComm.USBHIDRead(inputBuffer)) return false;

            if (inputBuffer[1] != 0x91) return false;

            return true;
        }

        /// <summary>
        /// Reads Vout Boost monitoring and regulation status
        /// </summary>
        /// <param name="status">An array in which to read and store the return values</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool ReadBoostStatus(ref byte[] status)
        {
            byte[] outputBuffer = new byte[CommClass.ReportLength];

            outputBuffer[0] = 0x00;
            outputBuffer[1] = 0x92;
            boardComm.FlushRxQueue();
            if (!boardComm.USBHIDWrite(outputBuffer)) return false;

            // The reply is read 100 ms after the request, the longest wait of any command here.
            System.Threading.Thread.Sleep(100);
            inputBuffer[0] = 0x00;
            if (!boardComm.USBHIDRead(inputBuffer)) return false;

            if (inputBuffer[1] != 0x92) return false;

            // Copies bytes 2-15 of the reply, so status must hold at least 14 bytes.
            for (int i = 0; i < 14; i++)
            {
                status[i] = inputBuffer[i + 2];
            }


            return true;
        }


    }
}
