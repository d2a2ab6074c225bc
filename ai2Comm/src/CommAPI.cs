using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace ai2Comm
{
    public class ai2Comm  
    {
        //Delegates and events
        public delegate void cbConnectEventHandler(bool connected);
        public event cbConnectEventHandler cbConnect;
        public delegate void cbTransferStatusEventHandler(progressEvent e, int progress);
        public event cbTransferStatusEventHandler cbTransferStatus;

        //Progress event types reported during file transfers
        public enum progressEvent : int
        {
            SET_MAXIMUM = 1,
            SET_VALUE = 2,
            // The names FpgaUpdate uses for the same two events
            PRG_EVT_SET_MAX = SET_MAXIMUM,
            PRG_EVT_TICK = SET_VALUE,
        }

        //Private variables
        private CommClass boardComm;
        private System.Threading.Timer tmrConnect;
        private short VID = 0x0B6A;
        private short PID = 0x0038;
        /// <summary>
        /// Shared receive buffer for every command: index 0 is the report ID and index 1 holds the
        /// echoed command byte. Callers read results from it right after USBSendAndReceive, so two
        /// commands must not overlap.
        /// </summary>
        private byte[] inputBuffer = new byte[CommClass.ReportLength];

        //Public variables
        public bool connected = false;

        //Constructor
        public ai2Comm()
        {
            boardComm = new CommClass(VID, PID);
            // The timer callback runs on a thread-pool thread, so connected and inputBuffer can be
            // touched concurrently with calls from the user's thread.
            tmrConnect = new System.Threading.Timer(new System.Threading.TimerCallback(tmrConnect_Tick));
            // Due time 0 means the first poll runs at once, then every 250 ms.
            tmrConnect.Change(0, 250);
            
        }

        //Timer event
        private void tmrConnect_Tick(Object state)
        {
            // With no subscriber the timer still fires every 250 ms but never probes the board, so
            // connected stays false until Connect() is called explicitly.
            if (cbConnect != null)
            {
                if (boardComm.Connect())
                {
                    if (!connected)
                    {
                        connected = true;
                        cbConnect(true);
                    }
                }
                else
                {
                    if (connected)
                    {
                        connected = false;
                        cbConnect(false);
                    }
                }
            }
        }

        //Explicit connect function
        public bool Connect()
        {
            if (boardComm.Connect())
            {
                if (!connected) connected = true;
            }
            else
            {
                if (connected) connected = false;
            }
            return connected;
        }

        //Transmit and Receive a command
        private bool USBSendAndReceive(byte[] txBuffer, int delay)
        {
            try
            {
                // Flushing first keeps a stale reply from an earlier command from being taken as
                // this command's echo.
                boardComm.FlushRxQueue();
                //Write the command
                if (!boardComm.USBHIDWrite(txBuffer)) return false;
                //See what the board reported
                inputBuffer[0] = 0;
                // The report ID slot is zeroed before each read, as every read in this class does.
                if (!boardComm.USBHIDRead(inputBuffer)) return false;
                //Check that the appropriate command was echoed
                if (inputBuffer[1] != txBuffer[1]) return false;
                //If we get this far, it worked
                return true;
            }
            catch
            {
                // Any exception from the transport counts as a plain failure, so callers never see
                // it.
                return false;
            }
        }

        //Get some information about the board
        public bool GetBoardInfo(ref BoardInfo info)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength] ;
            txBuffer[0] = 0;
            txBuffer[1] = 0x01;

            if (!USBSendAndReceive(txBuffer, 0)) return false;
           
            // Multi-byte fields from the board are big-endian; for example bytes 0x01,0x23 give
            // firmware revision 0x0123.
            info.FWRev = (UInt16)((inputBuffer[4] << 8) | (inputBuffer[5]));
            info.dutI2CBaud = ((inputBuffer[6] << 16) | (inputBuffer[7] << 8) | (inputBuffer[8]));
            // Rails are reported in 20 mV steps, so a raw 165 gives 3.3 V; the highest value a
            // byte can hold is 5.1 V.
            info.supplyVoltages.AVDD = inputBuffer[25] / 50.0;
            info.supplyVoltages.DVDD = inputBuffer[26] / 50.0;
            info.supplyVoltages.DVDDIO = inputBuffer[27] / 50.0;
            info.supplyVoltages.HPVDD = inputBuffer[28] / 50.0;
            info.supplyVoltages.I2CVDD = inputBuffer[29] / 50.0;
            info.supplyVoltages.CNVDD = inputBuffer[30] / 50.0;
            // Fixed 16-byte fields, so any padding bytes after the text stay in the strings.
            info.productString = Encoding.UTF8.GetString(inputBuffer, 9, 16);
            info.serialString = Encoding.UTF8.GetString(inputBuffer, 33, 16);
            info.btlVersionString = Encoding.UTF8.GetString(inputBuffer, 49, 16);
            
            return true;

        }

        //Set the baud rate of the DUT I2C port (Physically U2J CP2, J23 EXT_CTRL)
        public bool DutI2CSetBaudRate(double desiredBaudRate, ref double actualBaudRate)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            // The cast truncates the fraction, and a negative or too-large double gives an
            // unspecified value.
            UInt32 bRate = (UInt32)desiredBaudRate;

            txBuffer[0] = 0;
            txBuffer[1] = 0x57; //Command
            txBuffer[2] = 0; //Should be 0
            txBuffer[3] = (byte)(bRate >> 24);
            txBuffer[4] = (byte)(bRate >> 16);
            txBuffer[5] = (byte)(bRate >> 8);
            txBuffer[6] = (byte)(bRate);

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            // The board may round the request, so the rate it really uses is returned here rather
            // than the requested one.
            actualBaudRate = (inputBuffer[3] << 24) | (inputBuffer[4] << 16) | (inputBuffer[5] << 8) | (inputBuffer[6]);
            return true;

        }

        //Search for I2C devices on the DUT I2C port
        public bool DutI2CDeviceSearch(ref byte numFound, ref byte[] foundList)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x21;

            if (!USBSendAndReceive(txBuffer, 0)) return false;

            // foundList must hold at least numFound entries; the count comes from the board and
            // can be up to 255.
            numFound = inputBuffer[2];
            for(int i = 0; i < numFound; i++)
            {
                foundList[i] = inputBuffer[i + 4];
            }

            return true;
        }

        //Send and receive some bytes to/from an I2C device on the DUT I2C port 
        public bool DutI2CWriteAndRead(byte slaveAddress, ref byte[] writeBuffer, ref byte[] readBuffer, byte writeCount, byte readCount)
        {
            //If the write count is too large for the I2C register file, use a special streaming write command
            if(writeCount > 60)
            {
                if (readCount > 0) return false;
                else return DutI2CWriteLong(slaveAddress, ref writeBuffer, writeCount);
            }
            else if(readCount > 60)
            {
                // A long read can still send up to 59 prefix bytes, such as a register address,
                // before reading.
                return DutI2CReadLong(slaveAddress, ref writeBuffer, ref readBuffer, writeCount, readCount);
            }
            else
            {
                //Make sure we're still connected
                if(boardComm.Connect())
                {
                    //Set up the buffer with the bytes 
                    byte[] txBuffer = new byte[CommClass.ReportLength];
                    txBuffer[0] = 0;
                    txBuffer[1] = 0x24; //Command
                    txBuffer[2] = slaveAddress;
                    txBuffer[3] = writeCount;
                    txBuffer[4] = readCount;
                    for (int i = 0; i < writeCount; i++)
                    {
                        txBuffer[i + 5] = writeBuffer[i];
                    }

                    //Issue the write command to the board
                    if (!boardComm.USBHIDWrite(txBuffer)) return false;
                    //Check the board's response
                    inputBuffer[0] = 0;
                    if (!boardComm.USBHIDRead(inputBuffer)) return false;
                    //Make sure the correct response is received
                    if (inputBuffer[1] != 0x24) return false;
                    //Check the number of bytes received
                    if (inputBuffer[3] == 0) return false;
                    for (int i = 0; i < readCount; i++)
                    {
                        readBuffer[i] = inputBuffer[i + 5];
                    }
                    return true;
                }
                else return false;
            }
        }

        //Written to handle writing of many bytes to an I2C device, split over several packets.
        private bool DutI2CWriteLong(byte slaveAddress, ref byte[] writeBuffer, byte writeCount)
        {
            if (boardComm.Connect())
            {
                byte[] txBuffer = new byte[CommClass.ReportLength];
                //We can handle up to 255 bytes, each packet will reference how many bytes left to write and what position we're currently at.
                byte packetCount = (byte)((writeCount - 1) / 59 + 1);

                for(byte pCount = 1; pCount <= packetCount;pCount++)
                {
                    txBuffer[0] = 0;
                    txBuffer[1] = 0x25; //Command
                    txBuffer[2] = slaveAddress;
                    txBuffer[3] = writeCount;
                    // Packet numbers are 1-based and are sent with the total so the board can
                    // rebuild the stream in order.
                    txBuffer[4] = pCount;
                    txBuffer[5] = packetCount;
                    byte tWriteCount;
                    if (pCount == packetCount)
                    {
                        tWriteCount = (byte)(writeCount - (pCount - 1) * 59);
                    }
                    else
                    {
                        tWriteCount = 59;
                    }
                    for (int i = 0; i < tWriteCount; i++)
                    {
                        txBuffer[i + 6] = writeBuffer[(pCount - 1)*59 + i];
                    }
                    //Write the packet to the OBJ
                    if (!boardComm.USBHIDWrite(txBuffer)) return false;
                    //Check the OBJ's response
                    inputBuffer[0] = 0;
                    // Only the final packet triggers the actual bus transfer, so the board is
                    // given time before its reply is read.
                    if(pCount == packetCount) System.Threading.Thread.Sleep(10);
                    if (!boardComm.USBHIDRead(inputBuffer)) return false;
                    //Make sure the correct response is received
                    if (inputBuffer[1] != 0x25) return false;
                    //Check the number of bytes received
                    if (inputBuffer[3] == 0) return false;
                }
                return true;
            }
            else return false;
        }

        //Written to handle readback of many bytes from an I2C device, it is easier and more efficient to allow more time for reads to be halted.
        private bool DutI2CReadLong(byte slaveAddress, ref byte[] writeBuffer, ref byte[] readBuffer, byte writeCount, byte readCount)
        {
            if (writeCount > 59) return false;
            else
            {
                if (boardComm.Connect())
                {
                    byte[] txBuffer = new byte[CommClass.ReportLength];
                    // 60 data bytes come back per packet; for example 150 bytes gives 3 packets.
                    byte packetCount = (byte)((readCount - 1) / 60 + 1);

                    txBuffer[0] = 0;
                    txBuffer[1] = 0x26; //Command
                    txBuffer[2] = slaveAddress;
                    txBuffer[3] = writeCount;
                    txBuffer[4] = readCount;
                    txBuffer[5] = 0;
                    for (int i = 0; i < writeCount; i++)
                    {
                        txBuffer[i + 6] = writeBuffer[i];
                    }
                    //Write the packet to the OBJ
                    if (!boardComm.USBHIDWrite(txBuffer)) return false;
                    //Check the OBJ's response
                    inputBuffer[0] = 0;
                    // The first packet starts the whole bus read, so the wait comes before reading
                    // its reply; later packets are served from the board's buffer.
                    System.Threading.Thread.Sleep(10);
                    if (!boardComm.USBHIDRead(inputBuffer)) return false;
                    //Make sure the correct response is received
                    if (inputBuffer[1] != 0x26) return false;
                    //Check the number of bytes received
                    if (inputBuffer[2] == 0) return false;
                    // The first packet is always copied whole, so readBuffer must hold at least 60
                    // bytes even when readCount is smaller.
                    for (int j = 0; j < 60; j++)
                    {
                        readBuffer[j] = inputBuffer[j + 5];
                    }

                    //Do subsequent reads if necessary
                    for (int i = 1; i < packetCount; i++)
                    {
                        txBuffer[0] = 0;
                        txBuffer[1] = 0x26; //Command
                        txBuffer[2] = slaveAddress;
                        txBuffer[3] = writeCount;
                        txBuffer[4] = readCount;
                        // Later requests carry only the packet index in byte 5; the write prefix
                        // is resent but the board uses the index to pick which slice to return.
                        txBuffer[5] = (byte)i;
                        //Write the packet to the OBJ
                        if (!boardComm.USBHIDWrite(txBuffer)) return false;
                        //Check the OBJ's response
                        inputBuffer[0] = 0;
                        if (!boardComm.USBHIDRead(inputBuffer)) return false;
                        //Make sure the correct response is received
                        if (inputBuffer[1] != 0x26) return false;
                        //Check the number of bytes received
                        if (inputBuffer[2] == 0) return false;
                        for (int j = 0; j < 60; j++)
                        {
                            // Stops at readCount so the last partial packet does not overrun the
                            // caller's buffer.
                            if ((j + 60 * i) >= readCount) return true;
                            readBuffer[j + 60 * i] = inputBuffer[j + 5];
                        }
                    }
                    return true;
                }
                else return false;
            }
        }

        //Check if a device is present on the DUT I2C port
        public bool DutI2CDevicePresent(byte slaveAddress)
        {
            // A zero-length write and read is an address probe; success means the device
            // acknowledged.
            byte[] txBuffer = new byte[2];
            return DutI2CWriteAndRead(slaveAddress, ref txBuffer, ref txBuffer, 0, 0);
        }

        //Same as above, but for the local I2C port.
        public bool LocI2CDeviceSearch(ref byte numFound, ref byte[] foundList)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x22;

            if (!USBSendAndReceive(txBuffer, 0)) return false;

            numFound = inputBuffer[2];
            for (int i = 0; i < numFound; i++)
            {
                foundList[i] = inputBuffer[i + 4];
            }

            return true;
        }

        //Send and receive some bytes to/from an I2C device on the local I2C port 
        public bool LocI2CWriteAndRead(byte slaveAddress, ref byte[] writeBuffer, ref byte[] readBuffer, byte writeCount, byte readCount)
        {
            //If the write count is too large for the I2C register file, use a special streaming write command
            if (writeCount > 60)
            {
                if (readCount > 0) return false;
                else return LocI2CWriteLong(slaveAddress, ref writeBuffer, writeCount);
            }
            else if (readCount > 60)
            {
                return LocI2CReadLong(slaveAddress, ref writeBuffer, ref readBuffer, writeCount, readCount);
            }
            else
            {
                //Make sure we're still connected
                if (boardComm.Connect())
                {
                    //Set up the buffer with the bytes 
                    byte[] txBuffer = new byte[CommClass.ReportLength];
                    txBuffer[0] = 0;
                    txBuffer[1] = 0x27; //Command
                    txBuffer[2] = slaveAddress;
                    txBuffer[3] = writeCount;
                    txBuffer[4] = readCount;
                    for (int i = 0; i < writeCount; i++)
                    {
                        txBuffer[i + 5] = writeBuffer[i];
                    }

                    //Issue the write command to the board
                    if (!boardComm.USBHIDWrite(txBuffer)) return false;
                    //Check the board's response
                    inputBuffer[0] = 0;
                    if (!boardComm.USBHIDRead(inputBuffer)) return false;
                    //Make sure the correct response is received
                    if (inputBuffer[1] != 0x27) return false;
                    //Check the number of bytes received
                    if (inputBuffer[3] == 0) return false;
                    for (int i = 0; i < readCount; i++)
                    {
                        readBuffer[i] = inputBuffer[i + 5];
                    }
                    return true;
                }
                else return false;
            }
        }

        //Written to handle writing of many bytes to an I2C device, split over several packets.
        private bool LocI2CWriteLong(byte slaveAddress, ref byte[] writeBuffer, byte writeCount)
        {
            if (boardComm.Connect())
            {
                byte[] txBuffer = new byte[CommClass.ReportLength];
                //We can handle up to 255 bytes, each packet will reference how many bytes left to write and what position we're currently at.
                byte packetCount = (byte)((writeCount - 1) / 59 + 1);

                for (byte pCount = 1; pCount <= packetCount; pCount++)
                {
                    txBuffer[0] = 0;
                    txBuffer[1] = 0x28; //Command
                    txBuffer[2] = slaveAddress;
                    txBuffer[3] = writeCount;
                    txBuffer[4] = pCount;
                    txBuffer[5] = packetCount;
                    byte tWriteCount;
                    if (pCount == packetCount)
                    {
                        tWriteCount = (byte)(writeCount - (pCount - 1) * 59);
                    }
                    else
                    {
                        tWriteCount = 59;
                    }
                    for (int i = 0; i < tWriteCount; i++)
                    {
                        txBuffer[i + 6] = writeBuffer[(pCount - 1) * 59 + i];
                    }
                    //Write the packet to the OBJ
                    if (!boardComm.USBHIDWrite(txBuffer)) return false;
                    //Check the OBJ's response
                    inputBuffer[0] = 0;
                    if (pCount == packetCount) System.Threading.Thread.Sleep(10);
                    if (!boardComm.USBHIDRead(inputBuffer)) return false;
                    //Make sure the correct response is received
                    if (inputBuffer[1] != 0x28) return false;
                    //Check the number of bytes received
                    if (inputBuffer[3] == 0) return false;
                }
                return true;
            }
            else return false;
        }

        //Written to handle readback of many bytes from an I2C device, it is easier and more efficient to allow more time for reads to be halted.
        private bool LocI2CReadLong(byte slaveAddress, ref byte[] writeBuffer, ref byte[] readBuffer, byte writeCount, byte readCount)
        {
            if (writeCount > 59) return false;
            else
            {
                if (boardComm.Connect())
                {
                    byte[] txBuffer = new byte[CommClass.ReportLength];
                    byte packetCount = (byte)((readCount - 1) / 60 + 1);

                    txBuffer[0] = 0;
                    txBuffer[1] = 0x29; //Command
                    txBuffer[2] = slaveAddress;
                    txBuffer[3] = writeCount;
                    txBuffer[4] = readCount;
                    txBuffer[5] = 0;
                    for (int i = 0; i < writeCount; i++)
                    {
                        txBuffer[i + 6] = writeBuffer[i];
                    }
                    //Write the packet to the OBJ
                    if (!boardComm.USBHIDWrite(txBuffer)) return false;
                    //Check the OBJ's response
                    inputBuffer[0] = 0;
                    System.Threading.Thread.Sleep(10);
                    if (!boardComm.USBHIDRead(inputBuffer)) return false;
                    //Make sure the correct response is received
                    if (inputBuffer[1] != 0x29) return false;
                    //Check the number of bytes received
                    if (inputBuffer[2] == 0) return false;
                    for (int j = 0; j < 60; j++)
                    {
                        readBuffer[j] = inputBuffer[j + 5];
                    }

                    //Do subsequent reads if necessary
                    for (int i = 1; i < packetCount; i++)
                    {
                        txBuffer[0] = 0;
                        txBuffer[1] = 0x29; //Command
                        txBuffer[2] = slaveAddress;
                        txBuffer[3] = writeCount;
                        txBuffer[4] = readCount;
                        txBuffer[5] = (byte)i;
                        //Write the packet to the OBJ
                        if (!boardComm.USBHIDWrite(txBuffer)) return false;
                        //Check the OBJ's response
                        inputBuffer[0] = 0;
                        if (!boardComm.USBHIDRead(inputBuffer)) return false;
                        //Make sure the correct response is received
                        if (inputBuffer[1] != 0x29) return false;
                        //Check the number of bytes received
                        if (inputBuffer[2] == 0) return false;
                        for (int j = 0; j < 60; j++)
                        {
                            if ((j + 60 * i) >= readCount) return true;
                            readBuffer[j + 60 * i] = inputBuffer[j + 5];
                        }
                    }
                    return true;
                }
                else return false;
            }
        }

        //Set the voltages of the 6 OBJ supply rails
        public bool SetSupplies(ref BoardSupplies supplySettings)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x30; //Command
            // Volts are sent in 20 mV units; 3.3 V becomes 165. Anything above 5.1 V no longer
            // fits in one byte.
            txBuffer[3] = (byte)Math.Round(supplySettings.AVDD * 50);
            txBuffer[4] = (byte)Math.Round(supplySettings.DVDD * 50);
            txBuffer[5] = (byte)Math.Round(supplySettings.DVDDIO * 50);
            txBuffer[6] = (byte)Math.Round(supplySettings.HPVDD * 50);
            txBuffer[7] = (byte)Math.Round(supplySettings.I2CVDD * 50);
            txBuffer[8] = (byte)Math.Round(supplySettings.CNVDD * 50);

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            return true;
        }

        //Set the PLL ratio, along with the 'high resolution' flag
        public bool SetPLLRatio(UInt32 ratio, Boolean hires)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x31; //Command
            // Byte 2 is the hi-res flag; the ratio follows big-endian in bytes 3 to 6.
            txBuffer[2] = (byte)(hires ? 1 : 0);
            txBuffer[3] = (byte)(ratio >> 24);
            txBuffer[4] = (byte)(ratio >> 16);
            txBuffer[5] = (byte)(ratio >> 8);
            txBuffer[6] = (byte)(ratio);

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            return true;
        }

        //Set the working directory on the OBJ for file access.  This will be a consideration when reading and writing firmware and FPGA images
        public bool FileSetWorkingDirectory(string dirPath)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x39; //Command
            // One byte per char, so characters outside 0 to 255 are truncated by the cast; 63
            // chars fill bytes 2 to 64.
            if (dirPath.Length > 63) return false;
            for (int i = 0; i < dirPath.Length; i++)
            {
                txBuffer[2 + i] = (byte)(dirPath[i]);
            }

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            return true;
        }

        //Get the contents of the current working directory
        public bool FileGetList(ref List<string> fileList)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            byte fileCount = 0;

            txBuffer[0] = 0;
            txBuffer[1] = 0x3A; //Command
            // Index 0 asks only for the count; entries are then fetched by 1-based index.
            txBuffer[3] = 0; //No index, just return how many files in the folder
            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            fileCount = inputBuffer[3];

            for (int i = 0; i < fileCount; i++)
            {
                txBuffer[0] = 0;
                txBuffer[1] = 0x3A; //Command
                txBuffer[2] = 0;
                txBuffer[3] = (byte)(i+1); //This is a 1-based index
                if (!USBSendAndReceive(txBuffer, 0)) return false;
                if (inputBuffer[2] != 1) return false;
                // If the board returns a different index than the one asked for, the listing
                // fails and that reply's name is not added.
                if (inputBuffer[4] != txBuffer[3]) return false;
                int count = 0;
                while (inputBuffer[5 + count] != 0) count++;
                fileList.Add(Encoding.UTF8.GetString(inputBuffer, 5, count));
            }
            return true;
                       
        }

        //Open a file
        public bool FileOpen(string filename, ref int fileLength)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];

            // 62 chars, unlike the 63 allowed for directories, which leaves one terminating zero
            // byte within the 65-byte packet.
            if (filename.Length > 62) return false;

            txBuffer[0] = 0;
            txBuffer[1] = 0x3B;
            for (int i = 0; i < filename.Length; i++)
            {
                txBuffer[i + 2] = (byte)filename[i];
            }

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            // The length is a 32-bit big-endian value, so values of 2 GB or more come out
            // negative.
            fileLength = ((int)inputBuffer[3] << 24) | ((int)inputBuffer[4] << 16) | ((int)inputBuffer[5] << 8) | ((int)inputBuffer[6]);
            return true;
        }

        //Explicit call to close file
        public bool FileClose()
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x3C;

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            return true;
        }

        //Erase a file
        public bool FileErase(string filename)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];

            if (filename.Length > 62) return false;

            txBuffer[0] = 0;
            txBuffer[1] = 0x3D;
            for (int i = 0; i < filename.Length; i++)
            {
                txBuffer[i + 2] = (byte)filename[i];
            }

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            return true;

        }

        //Read a file
        public bool FileRead(ref FileStream fs, int length)
        {

            byte[] txBuffer = new byte[CommClass.ReportLength];
            int consecutiveErrors = 0;
            int currLoc = 0;
            int nextLoc = 0;
            int recHistory = 0;
            byte chkSum = 0;

            txBuffer[0] = 0;
            txBuffer[1] = 0x3E; //Command

            if(cbTransferStatus != null)
            {
                // The progress scale is in 58-byte packets; for example a 580-byte file gives a
                // maximum of 10.
                cbTransferStatus(progressEvent.SET_MAXIMUM, length / 58);
                cbTransferStatus(progressEvent.SET_VALUE, 0);
            }

            do
            {
                //Build the request packet
                txBuffer[1] = 0x3E;
                txBuffer[2] = 0; //Length - 0 means no data is being sent to OBJ
                // The request asks for data from the byte offset received so far, so a rejected
                // packet is simply asked for again.
                txBuffer[3] = (byte)(recHistory >> 24);
                txBuffer[4] = (byte)(recHistory >> 16);
                txBuffer[5] = (byte)(recHistory >> 8);
                txBuffer[6] = (byte)(recHistory);
                //Issue the packet to OBJ
                if (!boardComm.USBHIDWrite(txBuffer)) return false;
                //Check the OBJ's response.
                inputBuffer[0] = 0; //Read always expects original ReportID in first slot
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                // A zero length means the board had no data or failed; the request is repeated.
                if (inputBuffer[2] == 0)
                {
                    consecutiveErrors++;
                    continue;
                }

                //Get the address this packet ended on
                nextLoc = (inputBuffer[4] << 16) | (inputBuffer[5] << 8) | inputBuffer[6];

                //Make sure this is the next linear address to be written
                if (nextLoc != (recHistory + inputBuffer[2]))
                {
                    consecutiveErrors++;
                    continue;
                }

                //Do the checksum
                chkSum = 0;
                // The XOR of all payload bytes must match byte 3, or the packet is discarded and
                // asked for again.
                for (int i = 0; i < inputBuffer[2]; i++) chkSum ^= inputBuffer[i + 7];
                //Check the checksum
                if (chkSum != inputBuffer[3])
                {
                    consecutiveErrors++;
                    continue;
                }

                //If we reach here, all parameters check out and we can accept the data
                currLoc += inputBuffer[2];
                recHistory += inputBuffer[2];
                //Write it to disk
                fs.Write(inputBuffer,7,(int)inputBuffer[2]);

                //Progress update
                if (cbTransferStatus != null)
                {
                    cbTransferStatus(progressEvent.SET_VALUE, recHistory / 58);
                }

                // The loop ends once at least length bytes are received; if the file is empty, one
                // request is still made.
                if (recHistory >= length) break;

            } while (consecutiveErrors < 1000);

            if(consecutiveErrors >= 1000) return false;
            return true;
           

        }

        //Write a file
        public bool FileWrite(ref FileStream fs)
        {

            byte[] txBuffer = new byte[CommClass.ReportLength];
            int bytesRead;
            // The offset field carries only 24 bits, so a file must be under 16 MB.
            int fileLength = (int)fs.Length;
            int currLoc = 0; //The current byte being sent to the processor
            int nextLoc = 0; //The current byte of the 'last packet' sent. Mismatches signal the need to resend, etc.
            int consecutiveErrors = 0;
            byte chkSum = 0;

            txBuffer[0] = 0;
            txBuffer[1] = 0x3F; //Command

            if(cbTransferStatus != null)
            {
                cbTransferStatus(progressEvent.SET_MAXIMUM, fileLength / 58);
                cbTransferStatus(progressEvent.SET_VALUE, 0);
            }

            // The upload starts from offset 0 whatever the stream's current position is.
            fs.Position = currLoc;
           
            //Just read all the bytes until nothing remains
            while((bytesRead = fs.Read(txBuffer, 7, 58)) > 0)
            {
                txBuffer[2] = (byte)bytesRead;
                txBuffer[4] = (byte)(currLoc >> 16);
                txBuffer[5] = (byte)(currLoc >> 8);
                txBuffer[6] = (byte)(currLoc);
                chkSum = 0;
                for (int i = 0; i < bytesRead; i++) chkSum ^= txBuffer[i + 7];
                txBuffer[3] = chkSum;
                //Issue the packet to OBJ
                if (!boardComm.USBHIDWrite(txBuffer)) return false;
                //Check the OBJ's response
                inputBuffer[0] = 0;
                if (!boardComm.USBHIDRead(inputBuffer)) return false;

                //Get the address this packet ended on
                nextLoc = (inputBuffer[4] << 16) | (inputBuffer[5] << 8) | inputBuffer[6];

                // The board must accept the same count and report the end offset currently
                // expected.
                if ((inputBuffer[2] != bytesRead) || (nextLoc != (currLoc + bytesRead))) //We have an error
                {
                    // The counter is compared before it is incremented and is never reset, so the
                    // upload gives up after 1001 errors in total.
                    if (consecutiveErrors++ == 1000) return false;
                }
                else
                {
                    //We accepted this in the expected fashion
                    currLoc += inputBuffer[2];

                    if (cbTransferStatus != null)
                    {
                        cbTransferStatus(progressEvent.SET_VALUE, currLoc / 58);
                    }
                }

                //Seek the file back to the expected location (this is the action that actually handles the
                //case of a failed write/accept - it simply re-seeks and writes on the next pass, advancing a bit)
                fs.Position = currLoc;



            }

            return true;
        }

        //Get a listing of the available FPGA images and their corresponding versions
        public bool FpgaGetFileList(ref List<string> fileList)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            byte fileCount = 0;

            txBuffer[0] = 0;
            txBuffer[1] = 0x34; //Command
            txBuffer[3] = 0; //Request the number of FPGA files in the folder
            // Index 0 returns the count; the names are then asked for by 1-based index.
            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            fileCount = inputBuffer[3];

            for (int i = 0; i < fileCount; i++)
            {
                txBuffer[3] = (byte)(i + 1);
                //For some reason this is really slow!
                if (!USBSendAndReceive(txBuffer, 20)) return false;
                if (inputBuffer[2] != 1) return false;
                int count = 0;
                while (inputBuffer[5 + (count++)] != 0) ;
                fileList.Add(Encoding.UTF8.GetString(inputBuffer, 5, count - 1));
            }

            return true;
       
        }

        //Tell the OBJ PIC32 processor to reprogram the FPGA with a valid image (not protected by file locks or anything)
        public bool FpgaProgram(string filename)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x35; //Command
            // The name starts at byte 5 and has no length check; more than 60 chars would run past
            // the packet.
            for (int i = 0; i < filename.Length; i++)
            {
                txBuffer[5 + i] = (byte)filename[i];
            }

            if (!boardComm.USBHIDWrite(txBuffer)) return false;
            inputBuffer[0] = 0;
            // Programming the FPGA takes much longer than other commands, so a 1500 wait is used.
            // The queue is not flushed first.
            if (!boardComm.USBHIDRead_LongWait(inputBuffer,1500)) return false;
            if (inputBuffer[1] != txBuffer[1]) return false;
            if (inputBuffer[2] != 1) return false;

            return true;
        }

        //Write a register on the loaded FPGA image
        public bool FpgaWriteRegister(byte regAddress, byte data)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x62; //Command
            txBuffer[2] = 0; //We should never be writing 32 or more bytes anyway, so no need to set this here otherwise
            txBuffer[3] = regAddress;
            txBuffer[4] = data;

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            return true;
        }

        //Write an array of registers on the loaded FPGA image
        public bool FpgaWriteRegisters(byte regAddress, byte[] data, byte length)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x64; //Command
            txBuffer[2] = 0; //We should never be writing 32 or more bytes anyway, so no need to set this here otherwise
            txBuffer[3] = regAddress;
            txBuffer[4] = length;

            // length must be at most 60 so bytes 5 to 64 hold the data.
            for (int i = 0; i < length; i++)
            {
                txBuffer[5 + i] = data[i];
            }

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            return true;
        }

        //Read a register on the loaded FPGA image
        public bool FpgaReadRegister(byte regAddress, ref byte data)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x61; //Command
            txBuffer[2] = 0; //We should never be reading 32 or more bytes anyway, so no need to set this here otherwise
            txBuffer[3] = regAddress;

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            data = inputBuffer[3];
            return true;
        }

        //Read an array of registers on the loaded FPGA image
        public bool FpgaReadRegisters(byte regAddress, ref byte[] data, byte length)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x63; //Command
            txBuffer[2] = 0; //We should never be reading 32 or more bytes anyway, so no need to set this here otherwise
            txBuffer[3] = regAddress;
            txBuffer[4] = length;

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;

            // Data starts at byte 4 of the reply; length must be at most 61.
            for (int i = 0; i < length; i++)
            {
                data[i] = inputBuffer[4 + i];
            }

            return true;
        }

        //Get the device ID and FPGA version ID
        public bool FpgaGetVersionInfo(ref byte deviceId, ref byte versionId)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x63; //Command
            txBuffer[2] = 0; //We should never be reading 32 or more bytes anyway, so no need to set this here otherwise
            // Register 0xFE gives the device ID and the next register gives the version.
            txBuffer[3] = 0xFE; //This is the hex address of the 2-byte version ID in the FPGA register file
            txBuffer[4] = 2; //Read 2 bytes

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;

            deviceId = inputBuffer[4];
            versionId = inputBuffer[5];

            return true;
        }

        //HID soft reset
        public bool SoftReset()
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x02;
            // A fixed 4-byte pattern must come with the reset command. Only the echo is checked,
            // as the board may reset soon after.
            txBuffer[2] = 0x55;
            txBuffer[3] = 0xAA;
            txBuffer[4] = 0x99;
            txBuffer[5] = 0x33;

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            return true;
        }

        //Enable, disable or set parameters of the OBJ's in-built sine wave generator
        public bool SetSineGenerator(bool enable, UInt16 frequency, UInt16 phase, UInt32 attenLeft, UInt32 attenRight)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x70; //Command
            txBuffer[2] = 0x00;
            txBuffer[3] = (byte)(enable ? 1 : 0);
            txBuffer[4] = (byte)(frequency >> 8);
            txBuffer[5] = (byte)(frequency);
            txBuffer[6] = (byte)(phase >> 8);
            txBuffer[7] = (byte)(phase);
            txBuffer[8] = (byte)(attenLeft >> 24);
            txBuffer[9] = (byte)(attenLeft >> 16);
            txBuffer[10] = (byte)(attenLeft >> 8);
            txBuffer[11] = (byte)(attenLeft);
            txBuffer[12] = (byte)(attenRight >> 24);
            txBuffer[13] = (byte)(attenRight >> 16);
            txBuffer[14] = (byte)(attenRight >> 8);
            txBuffer[15] = (byte)(attenRight);

            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            return true;

        }

        //Get the current settings of the sine wave generator
        public bool GetSineGeneratorSettings(ref bool enable, ref UInt16 frequency, ref UInt16 phase, ref UInt32 attenLeft, ref UInt32 attenRight)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = 0x71; //Command


            if (!USBSendAndReceive(txBuffer, 0)) return false;
            if (inputBuffer[2] != 1) return false;
            // Only the value 1 counts as enabled.
            enable = (inputBuffer[3] == 1 ? true : false);
            frequency = (UInt16)((inputBuffer[4] << 8) | (inputBuffer[5]));
            phase = (UInt16)((inputBuffer[6] << 8) | (inputBuffer[7]));
            attenLeft = ((UInt32)(inputBuffer[8]) << 24) | ((UInt32)(inputBuffer[9]) << 16) | ((UInt32)(inputBuffer[10]) << 8) | (inputBuffer[11]);
            attenRight = ((UInt32)(inputBuffer[12]) << 24) | ((UInt32)(inputBuffer[13]) << 16) | ((UInt32)(inputBuffer[14]) << 8) | (inputBuffer[15]);

            return true;
        }
    }

    //Class to contain board metadata
    public class BoardInfo
    {
        public UInt16 FWRev;
        public double dutI2CBaud;
        public BoardSupplies supplyVoltages;
        public string productString;
        public string serialString;
        public string btlVersionString;
        public BoardInfo()
        {
            supplyVoltages = new BoardSupplies();

        }
    }

    //Class to contain board supply settings
    public class BoardSupplies
    {
        public double AVDD;
        public double DVDD;
        public double DVDDIO;
        public double HPVDD;
        public double I2CVDD;
        public double CNVDD;
    }

}
