/*
 * Drives a USB-to-serial bridge in MPSSE mode. It finds and opens a port through an
 * ICmodCommDatalink and proves the link with a loopback echo. It then builds MPSSE command byte
 * strings for SPI transfers, clock divisor setup and pin reads and writes, sends them through
 * MPSSEStringWrite, and reads the reply into one shared result buffer. I2C, SPI-mode configuration
 * and delay commands go to the Wrapper object, which is built with a reference back to this
 * instance. Every step logs a tab-separated row to an optional append file, the console and the
 * OnCmodLogComment event, and a connect call must succeed before the transfer paths will send
 * anything.
 */
using System;
using System.Linq;


using System.Reflection;

using System.IO;
using System.Threading;
using System.Security.Permissions;
using System.Security.Policy;

using Welrevex.CmodComm.Datalink;
using Welrevex.CmodComm.Firmware;

// The type name could have just been "CmodDatalink_USB2PMB1", but I liked this better. Your taste may vary.

namespace Welrevex.CmodComm.Firmware
{
    /// <summary>
    /// This abstract layer allows some basic communication with the USB2PMB1
    /// via the MPSSE port.  Specifically, it allows the transmission of (pseudo-)fixed
    /// and receipt of (pseudo-)fixed length responses.  Additional handshaking based
    /// on the data in that response are handlded by functions in a higher-level
    /// abstraction layer.
    /// </summary>
    public class CmodCommUSB2PMB1 : ICmodCommStringWrite
    {
        /// <summary>
        /// Hardware specific written protocol, with just a few dozen ways to wrap up SMBus-related requests (MOSI), and same number of ways to wrap up SMBus-related responses (MISO).
        /// </summary>
        public Firmware.Wrapper LowLevelCommandWrappers;


        /// <summary>
        /// Manufacturer-and-product name intended to be BRIEF but also UNIQUELY mathcing a single CMOD.
        /// </summary>
        public string CmodBoardBannerRequiredPrefix { get; set; }

        /// <summary>
        /// How the board reacts when CmodReset() is called.
        /// </summary>
        private Datalink.HardwareResetImplementationEnum HowResetFlags { get; set; }

        /// <summary>
        /// RS232 baud rates to try making a connection with. If null, it'll default to an array.
        /// </summary>
        private UInt32[] BaudRateList { get; set; }


        /// <summary>
        /// Low level physical hardware connection, that maybe points to multiple ICmodCommDatalink components ...
        /// </summary>
        public ICmodCommDatalink DataLink { get; private set; }


        /// <summary>
        /// Class constructor.  Initializes all class variables required for this hardware connection.
        /// </summary>
        /// <param name="myCmodBoardBannerRequiredPrefix">The beginning of the string that identifies a particular hardware board.</param>
        /// <param name="myHowResetFlags">How the board should be reset. Options are set to DTR being low, high, send a '\r' character, and combinations thereof. </param>
        /// <param name="myBaudRateList">The baudrate to use should be a UInt32 (32-bit unsigned integer). Null causes default to be used.</param>
        /// <param name="myDataLink">The hardware device connection.</param>
        public CmodCommUSB2PMB1(
            string myCmodBoardBannerRequiredPrefix = "Welrevex ",
            Datalink.HardwareResetImplementationEnum myHowResetFlags = Datalink.HardwareResetImplementationEnum.DTRsetHigh | Datalink.HardwareResetImplementationEnum.SendCR,
            UInt32[] myBaudRateList = null, /* default will be supplied in the constructor below*/
            Datalink.ICmodCommDatalink myDataLink = null)
        {
            // Created first and handed this instance, so the wrapper can call back into this link.
            // SpiConfig, SpiConfigCPHA, SpiConfigCPOL, Delay and the I2C methods all go through
            // this object, so it has to exist before any of them is used.
            LowLevelCommandWrappers = new  Wrapper(this);

            this.CmodBoardBannerRequiredPrefix = myCmodBoardBannerRequiredPrefix;

            this.HowResetFlags = myHowResetFlags;

            // Stored exactly as passed, so a null argument stays null in this class; nothing in
            // the constructor replaces it with a list.
            this.BaudRateList = myBaudRateList;

            // A null DataLink is accepted here. The connect methods then log and return false,
            // CmodBoardDisconnect returns early, and IsConnected reports false.
            this.DataLink = myDataLink;


            // Placeholder text until TryOpeningPort gets past opening the port, where it is
            // overwritten.
            this.BoardBannerMessage = "<no connection>";

            // Default timing in milliseconds: 100 for holding reset and 50 for the wait after
            // release, both adjustable through their public properties.
            this.DelayHoldingResetMsec = 100;
            this.DelayVersionStringMsec = 50;

            // DateTime pattern for column 1 of each log row: day name, month name, day, time and
            // four-digit year. hh gives 12-hour values and there is no AM/PM marker.
            this.CmodLogCommentTimeStampFormatString = "ddd MMM dd hh:mm:ss yyyy";
            // The row format adds a space after each prefix, so outgoing rows read "> 0x01 0x02"
            // and incoming rows, with this trailing space, read "<  0x01 0x02".
            this.CmodLogCommentPrefixBytesOut = ">";
            this.CmodLogCommentPrefixBytesIn = "< ";
            // Console echo is on by default, so every log row also goes to standard output unless
            // the caller turns it off.
            this.CmodLogCommentToConsole = true;
        }


        /// <summary>
        /// Explicit destructor.
        /// </summary>
        ~CmodCommUSB2PMB1()
        {
            // Finalizer, run on the garbage collector's thread. It disconnects only when the link
            // is still open and the echo check had passed.
            if (this.IsConnected == true)
            {
                CmodBoardDisconnect();
            }
        }


        // ============================================================================
        // ============================================================================
        // ============================================================================
        // ============================================================================
        // ============================================================================

        #region Public: logging comments

        private System.IO.StreamWriter commsLogListingFile { get; set; }
        public void CommLogListingFile_Open(string path)
        {
            // AppendText creates the file if it is missing and otherwise appends to it. Each row
            // written by CmodLogComment is flushed at once, so the file stays current while the
            // writer is open.
            this.commsLogListingFile = System.IO.File.AppendText(path);
        }
        public bool CommLogListingFile_IsOpen()
        {
            // Openness is judged only by whether a writer reference is held, not by the state of
            // the underlying stream.
            return (this.commsLogListingFile == null) ? false : true;
        }
        public void CommLogListingFile_Close()
        {
            // Must follow a successful open: with no writer held, the Close call on null throws
            // NullReferenceException. Clearing the reference afterwards makes later rows skip the
            // file and go only to the console and the event.
            this.commsLogListingFile.Close();
            this.commsLogListingFile = null;
        }


        /// <summary>
        /// String passed to DateTime.ToString(string) to create table time column.
        /// </summary>
        public string CmodLogCommentTimeStampFormatString { get; set; }

        /// <summary>
        /// Prepended to each byte a la byte[bytesOut] for a log table column.
        /// </summary>
        public string CmodLogCommentPrefixBytesOut { get; set; }

        /// <summary>
        /// Prepended to each byte a la value[byteCount] for a log table column.
        /// </summary>
        public string CmodLogCommentPrefixBytesIn { get; set; }

        /// <summary>
        /// When true, we'll also spew to the console.
        /// </summary>
        public bool CmodLogCommentToConsole { get; set; }

        /// <summary>
        /// Receives each formatted log row.
        /// </summary>
        public delegate void OnCmodLogCommmentHandler(string strLogLine);

        /// <summary>
        /// Invoked directly for every row. With no subscriber the invocation throws, and the catch
        /// in the three-argument CmodLogComment swallows it after the file and console writes have
        /// already happened.
        /// </summary>
        public event OnCmodLogCommmentHandler OnCmodLogComment;

        /// <summary>
        /// Writes comment(s) to the logfile pointed to by CmodLogListingFile.
        /// </summary>
        public void CmodLogComment(string comment) // simple overloaded version
        {
            // Ten spaces stand in for the byte column when a row carries no bytes, so the comment
            // column stays aligned.
            string strLogCol2Bytes = "          "; // default value for [logged bytes] section of row
            string strLogCol3Comment = comment;
            this.CmodLogComment(strLogCol2Bytes, strLogCol3Comment);
        }
        /// <summary>
        /// Like CmodLogComment(string commentTwoBytes, string strLogCol3Comment) with strCmodLogCommentTimeStamp auto-assigned.
        /// </summary>
        public void CmodLogComment(string strLogCol2Bytes, string strLogCol3Comment) // simple overloaded version
        {
            // The timestamp is taken at call time. An invalid pattern throws FormatException here,
            // outside the try block of the final overload.
            string strLogCol1TimeStamp = System.DateTime.Now.ToString(this.CmodLogCommentTimeStampFormatString);

            this.CmodLogComment(strLogCol1TimeStamp, strLogCol2Bytes, strLogCol3Comment);
        }
        /// <summary>
        /// Like CmodLogComment(timeStampString, byte[2], strLogCol3Comment), with timeStampString auto assigned.
        /// </summary>
        public void CmodLogComment(byte[] bytesOut, byte[] bytesIn, string strLogCol3Comment) // overloaded version
        {
            // One timestamp is computed up front, so every row produced by this call shares the
            // same time.
            string strLogCol1TimeStamp = System.DateTime.Now.ToString(this.CmodLogCommentTimeStampFormatString);

            // When both arrays are empty, exactly one row with a blank byte column is still
            // written, so the comment is not lost.
            if (bytesOut.Length == 0 && bytesIn.Length == 0)
            {
                string commentTwoBytes = "          ";
                this.CmodLogComment(strLogCol1TimeStamp, commentTwoBytes, strLogCol3Comment);
            }
            // Outgoing bytes are split into rows of two. With {0x01,0x02,0x03} and prefix ">",
            // this writes "> 0x01 0x02" and then "> 0x03". Each row repeats the same comment text.
            if (bytesOut.Length > 0)
            {
                for (int i = 0; i < bytesOut.Length; i += 2)
                {
                    if(i+1<bytesOut.Length)
                    {
                        string commentTwoBytes = string.Format("{0} 0x{1:x2} 0x{2:x2}", this.CmodLogCommentPrefixBytesOut, bytesOut[i], bytesOut[i+1]);
                        this.CmodLogComment(strLogCol1TimeStamp, commentTwoBytes, strLogCol3Comment);
                    }
                    else
                    {
                        string commentTwoBytes = string.Format("{0} 0x{1:x2}", this.CmodLogCommentPrefixBytesOut, bytesOut[i]);
                        this.CmodLogComment(strLogCol1TimeStamp, commentTwoBytes, strLogCol3Comment);
                    }
                }
            }
            // Incoming rows are written after all outgoing rows and are paired the same way. When
            // both arrays hold bytes, the log therefore shows every out row before any in row.
            if (bytesIn.Length > 0)
            {
                for (int i = 0; i < bytesIn.Length; i += 2)
                {
                    if (i + 1 < bytesIn.Length)
                    {
                        string commentTwoBytes = string.Format("{0} 0x{1:x2} 0x{2:x2}", this.CmodLogCommentPrefixBytesIn, bytesIn[i], bytesIn[i + 1]);
                        this.CmodLogComment(strLogCol1TimeStamp, commentTwoBytes, strLogCol3Comment);
                    }
                    else
                    {
                        string commentTwoBytes = string.Format("{0} 0x{1:x2}", this.CmodLogCommentPrefixBytesIn, bytesIn[i]);
                        this.CmodLogComment(strLogCol1TimeStamp, commentTwoBytes, strLogCol3Comment);
                    }
                }
            }
        }
        /// <summary>
        /// This one writes it to output and logfile.
        /// 
        /// </summary>
        public void CmodLogComment(string strLogCol1TimeStamp, string strLogCol2Bytes, string strLogCol3Comment)
        {
            // hoping to protect against something funky, since these comments are supposed to be informational only.
            try
            {
                // Column 2 is left-aligned and padded to 14 characters so the comment column lines
                // up. A longer byte string pushes the comment to the right instead of being cut.
                string strLogRow = string.Format("{0}\t{1,-14}\t{2}", strLogCol1TimeStamp, strLogCol2Bytes, strLogCol3Comment);

                if (this.commsLogListingFile != null)
                {
                    commsLogListingFile.WriteLine(strLogRow);
                    // Flushed after every row, so a crash loses at most the row being written.
                    commsLogListingFile.Flush();
                }

                if (this.CmodLogCommentToConsole)
                {
                    System.Console.WriteLine(strLogRow);
                }


                OnCmodLogComment(strLogRow);
            }
            catch (Exception)
            {
                // silent
            }
        }
        /// <summary>
        /// Forwards only the comment text. The row gets the blank byte column from the one-argument
        /// overload.
        /// </summary>
        public void CmodLogComment(int status, string comment)
        {
            CmodLogComment(comment);
        }


        #endregion



        #region Public: control device power state (USB sleep/wake)

        /// <summary>
        /// Copy of the string representing the version of the currently-active Firmware.  Could be used to control application of specific bug-fixes based on firmware version.
        /// </summary>
        public string BoardBannerMessage { get; private set; }


        /// <summary>
        /// Governs how long the cypress MCU remains in HoldReset() before being released in order to respond to the banner protocol.
        /// </summary>
        public int DelayHoldingResetMsec { get; set; }

        /// <summary>
        /// Governs how long the cypress MCU pauses after being release from HoldReset() before the sotware looks for a response to the banner protocol
        /// </summary>
        public int DelayVersionStringMsec { get; set; }


        /// <summary>
        /// Applies the board reset as selected by HowResetFlags.
        /// </summary>
        public void HoldReset()
        {
            // The SendCR bit is masked off before the switch, so only the DTR setting picks the
            // branch. Any other value falls to the default and drives DTR high.
            switch (this.HowResetFlags & ~Datalink.HardwareResetImplementationEnum.SendCR)
            {
                // DTRsetLow means reset is asserted by driving DTR false; ReleaseReset then drives
                // it true.
                case Datalink.HardwareResetImplementationEnum.DTRsetLow:
                    CmodLogComment("--- ! ---", string.Format(" HoldReset:    DTRSet(false)"));
                    this.DataLink.DTRSet(false);
                    break;

                case Datalink.HardwareResetImplementationEnum.DTRsetHigh:
                // Every other remaining value, including DTRsetHigh alone and zero, asserts reset
                // by driving DTR true.
                default:
                    CmodLogComment("--- ! ---", string.Format(" HoldReset:    DTRSet(true)"));
                    this.DataLink.DTRSet(true);
                    break;
            }

            // SendCR is tested apart from the DTR choice, so it combines with either level. The
            // constructor's default flags give DTR true followed by one carriage-return byte.
            if ((this.HowResetFlags & Datalink.HardwareResetImplementationEnum.SendCR) != 0)
            {
                CmodLogComment("--- ! ---", string.Format(" HoldReset:    SendCR"));
                byte[] cr = { (byte)13 };
                this.DataLink.RawWriteBytes(cr);
            }
        }


        /// <summary>
        /// Releases the reset applied by HoldReset().
        /// </summary>
        public void ReleaseReset()
        {
            // Uses the same mask as HoldReset, so both methods pick the same branch and this one
            // drives the opposite DTR level.
            switch (this.HowResetFlags & ~Datalink.HardwareResetImplementationEnum.SendCR)
            {
                case Datalink.HardwareResetImplementationEnum.DTRsetLow:
                    CmodLogComment("--- ! ---", string.Format(" ReleaseReset: DTRSet(true)"));
                    this.DataLink.DTRSet(true);
                    break;

                case Datalink.HardwareResetImplementationEnum.DTRsetHigh:
                default:
                    CmodLogComment("--- ! ---", string.Format(" ReleaseReset: DTRSet(false)"));
                    this.DataLink.DTRSet(false);
                    break;
            }

            // With SendCR set, nothing is sent on release; only a log row records the step.
            if ((this.HowResetFlags & Datalink.HardwareResetImplementationEnum.SendCR) != 0)
            {
                CmodLogComment("--- ! ---", string.Format(" ReleaseReset: "));
            }
        }

        #endregion

        #region Public: control device Connection State


        /// <summary>
        /// Cleared at the start of every TryOpeningPort and set only after the loopback echo
        /// matches. IsConnected combines it with the port's own state.
        /// </summary>
        private bool IsConnectionValid { get; set; }


        /// <summary>
        /// Boolean: TRUE if the chips MPSSE/I2C-SPI interface is open and the hardware probe has succeeded, else FALSE.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // A missing link or a closed port overrides the stored flag. After a successful
                // attempt, IsConnected therefore follows DataLink.IsOpen.
                if (this.DataLink == null)
                    return false;

                if (!this.DataLink.IsOpen)
                    return false;

                return IsConnectionValid;
            }
        }


        /// <summary>
        /// Opens the port if not already open, sends an echo command, disconnects if the expected echo is not received.
        /// </summary>
        /// <returns></returns>
        private bool TryOpeningPort(UInt32 portIndex)
        {
            // Cleared first, so a failed attempt never leaves an earlier success visible through
            // IsConnected.
            IsConnectionValid = false;

            CmodLogComment("--- ! ---", string.Format(" TryOpeningPort({0})", portIndex));
            if (this.DataLink == null)
            {
                CmodLogComment("--- ! ---", string.Format(" TryOpeningPort({0}) fail", portIndex));
                CmodLogComment("--- ! ---", string.Format(" DataLink == null"));
                // With no link nothing is opened, so there is nothing to close on this path.
                return false;
            }

            // On an open failure the link's strStatus text is logged for diagnosis, and the method
            // returns without sending the echo.
            if (!this.DataLink.Open(portIndex))
            {
                CmodLogComment("--- ! ---", string.Format(" TryOpeningPort({0}) fail", portIndex));
                CmodLogComment("--- ! ---", string.Format(" DataLink.strStatus = \"{0}\"", this.DataLink.strStatus));
                return false;
            }


            // Assigned before the echo check, so BoardBannerMessage holds this value even when the
            // check below fails.
            this.BoardBannerMessage = "USB2PMB1";
            
            bool succeeded = true;

            // Loopback probe: switch on internal loopback, clock bytes out while clocking them in,
            // then switch loopback off. The two bytes after the transfer opcode are the length
            // minus one, low byte first (0x01, 0x00 means 2 bytes), which matches bytecount_rx.
            // The bytes read back must equal bytesEchoReceived.
            byte[] bytesToEcho = { (byte)MPSSEopcodeEnum.Loopback_AD1_to_AD2_Enable, (byte)MPSSEopcodeEnum.ByteMSBfirst_AD2DataInPosEdge_AD1DataOutPosEdge, 0x01, 0x00, (byte)0x4D, (byte)0x55, (byte)MPSSEopcodeEnum.Loopback_AD1_to_AD2_Disable };

            byte[] bytesEchoReceived = new byte[2] { (byte)'M', (byte)'U' };

            UInt32 bytecount_rx = 2;

            // One-second ceiling for the read of the two echoed bytes.
            UInt32 timeout_msec = 1000;
            
            // send echo message
            if (!this.DataLink.RawWriteBytes(bytesToEcho))
                succeeded = false;

            // The 100 ms pause gives the device time to return the echo before the read begins.
            System.Threading.Thread.Sleep(100);

            byte[] dataReadBack = null;
            
            // The link fills dataReadBack by reference. A failed read marks the attempt failed,
            // but the checks below still run.
            if (!this.DataLink.RawReadBytes(ref dataReadBack, bytecount_rx, timeout_msec))
                succeeded = false;

            // check to see if we got all the bytes that we expected. dataReadBack is dereferenced
            // even when RawReadBytes reported failure, so this relies on the read always leaving a
            // non-null array.
            if (dataReadBack.Length != bytesEchoReceived.Length)
                succeeded = false;

            // compare each individual byte
            for (int i = 0; i < dataReadBack.Length; ++i)
            {
                // One mismatched byte fails the probe. The loop keeps going, but the flag cannot
                // turn back to true.
                if (dataReadBack[i] != bytesEchoReceived[i])
                    succeeded = false;
            }

            if (!succeeded)
            {
                // A failed probe closes the port, so the next index tried by CmodBoardConnect()
                // starts from a closed link.
                this.DataLink.Close();

                return false;
            }

            // This is the only place the flag becomes true, after every echo byte has matched.
            IsConnectionValid = true;
            afterCmodBoardConnectSuccess();

            return true;
        }


        private void afterCmodBoardConnectSuccess()
        {
            CmodLogComment("--- ! ---", "CmodBoardConnect() success");

            // Each successful connect resets the CS option word to this named default. Any CS pin,
            // polarity or shape set earlier through the SpiConfigCS properties is discarded.
            _spiMosiMisoCs_option = Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9;
        }


        /// <summary>
        /// Tries to connect to the device at the given port index.
        /// </summary>
        /// <returns></returns>
        public bool CmodBoardConnect(UInt32 portIndex)
        {
            CmodLogComment("--- ! ---", string.Format("CmodBoardConnect(portIndex={0})", portIndex));
            // Single-port form: no enumeration, just one open-and-echo attempt at the given index.
            return TryOpeningPort(portIndex);
        }


        /// <summary>
        /// Tries to find the first matching device attached to the machine.
        /// </summary>
        /// <returns></returns>
        public bool CmodBoardConnect()
        {
            CmodLogComment("--- ! ---", "CmodBoardConnect()");


            if (this.DataLink == null)
            {
                CmodLogComment("--- ! ---", "CmodBoardConnect() fail; no DataLink");
                return false;
            }

            UInt32 numberOfDevicesDetected = 0u;
            // If the link cannot report a device count, the method returns false without a log
            // row.
            if (!DataLink.GetNumberOfDevices(ref numberOfDevicesDetected))
            {
                return false;
            }

            CmodLogComment("--- ! ---", string.Format(" GetNumberOfDevices()={0}", numberOfDevicesDetected));


            // Ports are tried in index order and the first that passes the echo wins. With a count
            // of 3 and only index 2 echoing, indices 0 and 1 are opened, fail and are closed
            // first. A count of 0 returns false without any attempt.
            for (UInt32 portIndex = 0; portIndex < numberOfDevicesDetected; ++portIndex)
            {
                if (TryOpeningPort(portIndex))
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Disconnects, even if already disconnected.
        /// </summary>
        /// <returns></returns>
        public void CmodBoardDisconnect()
        {
            CmodLogComment("--- ! ---", "CmodBoardDisconnect()");

            if (this.DataLink == null)
                return;

            // Close is called even when the port is not open. IsConnectionValid is not cleared
            // here, so IsConnected then depends on DataLink.IsOpen.
            this.DataLink.Close();
        }

        #endregion


        // ============================================================================
        // ============================================================================
        // ============================================================================
        // ============================================================================
        // ============================================================================

        #region Public: interface to CmodCommStringWrite to facilitate SPI MPSSE (bit-banging).
        //
        // Serial MPSSE communication API common to USB2PMB1 as well as other USB-to-Serial hardware components.
        //


        /// <summary>
        /// Performs a string write to the connected clock 
        /// </summary>
        public bool MPSSEStringWrite(byte[] commandBuffer, UInt32 bytecount_tx, UInt32 bytecount_rx, string strLogCol3Comment = "")
        {
            // The outgoing bytes are logged before the connection check, so a rejected call still
            // leaves a trace in the log.
            CmodLogComment(commandBuffer, new byte[0], strLogCol3Comment);

            if (!IsConnected)
                return false;

            // A write failure returns before any read, so MPSSEResultCharCount and the result
            // buffer keep the values from the previous read.
            if (!this.DataLink.RawWriteBytes(commandBuffer))
                return false;

            // Fixed 5 s ceiling for the reply; callers choose only the byte count. With
            // bytecount_rx 0 the read is still issued, and callers then check that the resulting
            // count is 0.
            UInt32 timeout_msec = 5000; // this should never happen
            return this.MPSSEStringRead(bytecount_rx, timeout_msec, strLogCol3Comment);
        }


        /// <summary>
        /// The Japan version likes to call this CmodCommResultCharCount
        /// </summary>
        public UInt32 MPSSEResultCharCount { get; private set; }


        /// <summary>
        /// returns [index]th of CmodCommResultCharCount
        /// </summary>
        public Byte MPSSEResultChar(UInt32 index)
        {
            // Indexes the buffer filled by the last successful MPSSEStringRead. An index past its
            // length throws IndexOutOfRangeException.
            return MPSSEbyteResultArray[index];
        }

        /// <summary>
        /// The Japan version likes to call this CmodCommResultString.  Only the [0...CmodCommResultCharCount-1] characters make much sense.
        /// Yes, it should be a byte[] CmodCommResultChars() ... we just started out with a string.
        /// </summary>
        public string MPSSEResultString
        {
            get
            {
                // Each byte becomes the char with the same code, so 0x00 to 0xFF map one-to-one to
                // U+0000 to U+00FF, with no text decoding.
                char[] chars = new char[MPSSEbyteResultArray.Length];
                for (int i = 0; i < MPSSEbyteResultArray.Length; ++i)
                {
                    chars[i] = (char)MPSSEbyteResultArray[i];
                }
                return new string(chars);
            }
        }


        private byte[] MPSSEbyteResultArray;

        public bool MPSSEStringRead(UInt32 bytecount_rx, UInt32 timeout_msec, string strLogCol3Comment = "")
        {
            // The link fills the shared result array by reference. On failure the count is zeroed,
            // but the array keeps whatever the link left in it.
            if (!DataLink.RawReadBytes(ref MPSSEbyteResultArray, bytecount_rx, timeout_msec))
            {
                MPSSEResultCharCount = 0;
                return false;
            }

            // The count is the length of the returned array, not bytecount_rx. CmodSpiTransfer
            // compares it with what it asked for.
            MPSSEResultCharCount = (UInt32)MPSSEbyteResultArray.Length;

            // Incoming bytes are logged only after a successful read, paired two per row under the
            // incoming prefix.
            CmodLogComment(new byte[0], MPSSEbyteResultArray, strLogCol3Comment);

            return true;
        }
        #endregion
        #region Public: interface to CmodCommStringWrite to facilitate SPI connected to wonky underlying device (chip select hackage).
        //
        // Serial SPI-with-Postional/Use-thorough-after-the-fact-tweaks-CS communication API common to USB2PMB1 as well as other USB-to-Serial hardware components.
        //


        /// <summary>
        /// Performs a string write to the connected clock 
        /// </summary>
        public bool CmodCommStringWrite(byte[] commandBuffer, UInt32 bytecount_tx, UInt32 bytecount_rx, string strLogCol3Comment = "")
        {
            CmodLogComment(commandBuffer, new byte[0], strLogCol3Comment);

            return false;
        }


        /// <summary>
        /// The Japan version likes to call this CmodCommResultCharCount
        /// </summary>
        public UInt32 CmodCommResultCharCount { get; private set; }


        /// <summary>
        /// returns [index]th of CmodCommResultCharCount
        /// </summary>
        public Byte CmodCommResultChar(UInt32 index)
        {
            return byteResultArray[index];
        }

        /// <summary>
        /// The Japan version likes to call this CmodCommResultString.  Only the [0...CmodCommResultCharCount-1] characters make much sense.
        /// </summary>
        public string CmodCommResultString
        {
            get
            {
                char[] chars = new char[byteResultArray.Length];
                for (int i = 0; i < byteResultArray.Length; ++i)
                {
                    chars[i] = (char)byteResultArray[i];
                }
                return new string(chars);
            }
        }
        private byte[] byteResultArray;


        public bool CmodCommStringRead(UInt32 bytecount_rx, UInt32 timeout_msec, string strLogCol3Comment = "")
        {
            return false;
        } 
        #endregion


        // ============================================================================
        // ============================================================================
        // ============================================================================
        // ============================================================================
        // ============================================================================

         #region Public: Get/Set USB-to-SMBus Properties

        private Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum _spiMosiMisoCs_option;


        /// <summary>
        /// Get/set whether CS is active high (as opposed to GPIO usage).
        /// </summary>
        public bool SpiConfigCSActiveHigh
        {
            get
            {
                // Reads true only when every bit of CSActiveMask is set; a partial match reads
                // false.
                return ((_spiMosiMisoCs_option & Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSActiveMask) == Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSActiveMask);
            }

            set
            {
                // Sets or clears just the CSActiveMask bits and leaves the pin and shape bits as
                // they are. The log then shows the value read back through the getter.
                if (value == true)
                    _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSActiveMask;
                else
                    _spiMosiMisoCs_option &= ~Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSActiveMask;

                CmodLogComment(string.Format("SpiConfigCSActiveHigh={0}", this.SpiConfigCSActiveHigh));
            }
        }


        /// <summary>
        /// Get/set whether not to manage the shapeof CS between spi transactions.
        /// </summary>
        public bool SpiConfigCSShapeUnchanged
        {
            get
            {
                // Reads true when none of the bits in the default-frame composite are set.
                return ((_spiMosiMisoCs_option & Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9) == 0);
            }

            set
            {
                // Only true changes anything: it clears the composite's bits. Assigning false
                // leaves the option word untouched but still logs.
                if (value == true)
                {
                    _spiMosiMisoCs_option &= ~Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9;
                    _spiMosiMisoCs_option &= ~Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9;
                }

                // Every shape setter ends by logging whichever of the four shape getters now reads
                // true. The log therefore shows the resulting shape, not the value that was
                // assigned.
                if (this.SpiConfigCSShapeFrame == true) CmodLogComment(string.Format("SpiConfigCSShapeFrame={0}", this.SpiConfigCSShapeFrame));
                if (this.SpiConfigCSShapePrePulse == true) CmodLogComment(string.Format("SpiConfigCSShapePrePulse={0}", this.SpiConfigCSShapePrePulse));
                if (this.SpiConfigCSShapePostPulse == true) CmodLogComment(string.Format("SpiConfigCSShapePostPulse={0}", this.SpiConfigCSShapePostPulse));
                if (this.SpiConfigCSShapeUnchanged == true) CmodLogComment(string.Format("SpiConfigCSShapeUnchanged={0}", this.SpiConfigCSShapeUnchanged));
            }
        }
        /// <summary>
        /// Get/set whether CS should stay active for entire SPI transfer.
        /// </summary>
        public bool SpiConfigCSShapeFrame
        {
            get
            {
                // True only when all bits of the composite are set together.
                return ((_spiMosiMisoCs_option & Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9) == Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9);
            }

            set
            {
                // Clearing and then setting the same bits leaves them all set. False changes
                // nothing apart from the log rows.
                if (value == true)
                {
                    _spiMosiMisoCs_option &= ~Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9;
                    _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9;
                }

                if (this.SpiConfigCSShapeFrame == true) CmodLogComment(string.Format("SpiConfigCSShapeFrame={0}", this.SpiConfigCSShapeFrame));
                if (this.SpiConfigCSShapePrePulse == true) CmodLogComment(string.Format("SpiConfigCSShapePrePulse={0}", this.SpiConfigCSShapePrePulse));
                if (this.SpiConfigCSShapePostPulse == true) CmodLogComment(string.Format("SpiConfigCSShapePostPulse={0}", this.SpiConfigCSShapePostPulse));
                if (this.SpiConfigCSShapeUnchanged == true) CmodLogComment(string.Format("SpiConfigCSShapeUnchanged={0}", this.SpiConfigCSShapeUnchanged));
            }
        }


        /// <summary>
        /// Get/set whether CS should be delayed relative to clock.
        /// </summary>
        public bool SpiConfigCSShapePrePulse
        {
            get
            {
                // Masks with the composite before comparing, so pre-pulse reads true only when the
                // masked bits equal CSShapePrePulse exactly.
                return ((_spiMosiMisoCs_option & Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9) == Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePrePulse);
            }

            set
            {
                // Clears the composite's bits and then ORs in CSShapePrePulse, replacing whatever
                // shape was there. False changes nothing.
                if (value == true)
                {
                    _spiMosiMisoCs_option &= ~Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9;
                    _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePrePulse;
                }

                if (this.SpiConfigCSShapeFrame == true) CmodLogComment(string.Format("SpiConfigCSShapeFrame={0}", this.SpiConfigCSShapeFrame));
                if (this.SpiConfigCSShapePrePulse == true) CmodLogComment(string.Format("SpiConfigCSShapePrePulse={0}", this.SpiConfigCSShapePrePulse));
                if (this.SpiConfigCSShapePostPulse == true) CmodLogComment(string.Format("SpiConfigCSShapePostPulse={0}", this.SpiConfigCSShapePostPulse));
                if (this.SpiConfigCSShapeUnchanged == true) CmodLogComment(string.Format("SpiConfigCSShapeUnchanged={0}", this.SpiConfigCSShapeUnchanged));
            }
        }


        /// <summary>
        /// Get/set whether CS should be delayed relative to clock.
        /// </summary>
        public bool SpiConfigCSShapePostPulse
        {
            get
            {
                // Same masked comparison as the pre-pulse getter, against CSShapePostPulse.
                return ((_spiMosiMisoCs_option & Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9) == Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePostPulse);
            }

            set
            {
                // Replaces the shape bits with CSShapePostPulse; false leaves the option word as
                // it is.
                if (value == true)
                {
                    _spiMosiMisoCs_option &= ~Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9;
                    _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePostPulse;
                }

                if (this.SpiConfigCSShapeFrame == true) CmodLogComment(string.Format("SpiConfigCSShapeFrame={0}", this.SpiConfigCSShapeFrame));
                if (this.SpiConfigCSShapePrePulse == true) CmodLogComment(string.Format("SpiConfigCSShapePrePulse={0}", this.SpiConfigCSShapePrePulse));
                if (this.SpiConfigCSShapePostPulse == true) CmodLogComment(string.Format("SpiConfigCSShapePostPulse={0}", this.SpiConfigCSShapePostPulse));
                if (this.SpiConfigCSShapeUnchanged == true) CmodLogComment(string.Format("SpiConfigCSShapeUnchanged={0}", this.SpiConfigCSShapeUnchanged));
            }
        }


        /// <summary>
        /// Get/set SPI CS pin used.
        /// </summary>
        public int SpiConfigCSPinId
        {
            get
            {
                // The pin field is isolated with CSPinIdMask and turned into a number. Any pattern
                // not listed, and the CSActiveLow case, reads as 9.
                switch (_spiMosiMisoCs_option & Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdMask)
                {
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK1: return 1;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK2: return 2;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK3: return 3;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK4: return 4;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK5: return 5;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK6: return 6;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK7: return 7;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK8: return 8;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSActiveLow:
                    default: return 9;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK13: return 13;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK14: return 14;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK15: return 15;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK1PRIME: return 16;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK2PRIME: return 17;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK3PRIME: return 18;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK4PRIME: return 19;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK5PRIME: return 20;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK6PRIME: return 21;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK7PRIME: return 22;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdMask: return 23;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK9PRIME: return 24;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK10PRIME: return 25;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK11PRIME: return 26;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK12PRIME: return 27;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK13PRIME: return 28;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK14PRIME: return 29;
                    case Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK15PRIME: return 30;

                }
            }

            set
            {
                // The old pin field is cleared first, so each assignment replaces the pin rather
                // than merging with it.
                _spiMosiMisoCs_option &= ~Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdMask;
                switch (value)
                {
                    case 1: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK1; break;
                    case 2: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK2; break;
                    case 3: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK3; break;
                    case 4: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK4; break;
                    case 5: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK5; break;
                    case 6: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK6; break;
                    case 7: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK7; break;
                    case 8: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK8; break;
                    // Values with no case of their own, namely 9, 0, negatives and anything above
                    // 30, OR in CSActiveLow.
                    default: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSActiveLow; break;
                    // 10, 11 and 12 leave the pin field cleared.
                    case 10:
                    case 11:
                    case 12: break;
                    case 13: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK13; break;
                    case 14: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK14; break;
                    case 15: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK15; break;
                    case 16: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK1PRIME; break;
                    case 17: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK2PRIME; break;
                    case 18: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK3PRIME; break;
                    case 19: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK4PRIME; break;
                    case 20: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK5PRIME; break;
                    case 21: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK6PRIME; break;
                    case 22: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK7PRIME; break;
                    case 23: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdMask; break;
                    case 24: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK9PRIME; break;
                    case 25: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK10PRIME; break;
                    case 26: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK11PRIME; break;
                    case 27: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK12PRIME; break;
                    case 28: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK13PRIME; break;
                    case 29: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK14PRIME; break;
                    case 30: _spiMosiMisoCs_option |= Firmware.Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK15PRIME; break;

                }

                // The log shows the value read back through the getter, which need not equal the
                // value assigned.
                CmodLogComment(string.Format("SpiConfigCSPinId={0}", this.SpiConfigCSPinId));
            }
        }


        /// <summary>
        /// Get I2C clock speed; setting it has no effect.
        /// </summary>
        public byte I2CSpeed
        {
            get
            {
                return _i2cSpeed;
            }

            set
            {
            }
        }


        private Byte _i2cSpeed = 0;


        /// <summary>
        /// Get/set SPI clock speed.
        /// </summary>
        public byte SpiSpeed
        {
            get
            {
                return _spiSpeed;
            }

            set
            {
                String cmdString = "SpiSpeed set";

                double desiredFrequency;

                // Base clock in Hz that the divisor is computed against.
                const double welrevexFrequency = 60e6;

                // Only these speed codes are accepted. Any other value returns at once, sends
                // nothing and leaves the cached speed unchanged.
                switch (value)
                {
                    case 5: desiredFrequency = 30e6; break;
                    case 8: desiredFrequency = 15e6; break;
                    case 16: desiredFrequency = 10e6; break;
                    case 18: desiredFrequency = 6e6; break;
                    case 19: desiredFrequency = 5e6; break;
                    case 20: desiredFrequency = 4e6; break;
                    case 21: desiredFrequency = 3.2e6; break;
                    case 22: desiredFrequency = 2.5e6; break;
                    case 23: desiredFrequency = 2e6; break;
                    case 32: desiredFrequency = 1e6; break;
                    default: return;
                }

                // Inverts frequency = base / ((divisor + 1) * 2) and rounds to the nearest
                // integer. Code 16 gives 60e6/10e6 = 6, then 3, then 2. Code 21 gives 18.75/2 - 1
                // = 8.375, which rounds to 8, an approximation of 3.2 MHz. Code 32 gives 29.
                double divisorNumber = (welrevexFrequency / desiredFrequency) / 2.0 - 1;     // calculate the divisor to be used;
                int divisor = (int)(divisorNumber + 0.5);
                // Split into low and high bytes, low first. Every listed code gives a divisor
                // below 256, so divisorHigh is 0 for all of them.
                Byte divisorLow = (byte)(divisor & 0x00FF);
                Byte divisorHigh = (byte)((divisor & 0xFF00) >> 8);

                // The divider opcode with its two value bytes, then the opcode that selects the 60
                // MHz master clock. No reply bytes are requested.
                byte[] cmdByte = { (byte)MPSSEopcodeEnum.ClockDivider_LH, divisorLow, divisorHigh, (byte)MPSSEopcodeEnum.FT2232H_60MHzMasterClock };

                uint bytecount_rx = 0;

                if (MPSSEStringWrite(cmdByte, (uint)cmdByte.Length, bytecount_rx, cmdString) == false)
                {
                    CmodLogComment(" Failure -- MPSSEStringWrite failed");
                    return;
                }

                // The cache changes only after a successful write, so a failed set leaves SpiSpeed
                // reporting the previous code. The starting value 16 is only cached and is not
                // sent to the device at construction.
                _spiSpeed = value;
            }
        }
        private Byte _spiSpeed = 16;


        /// <summary>
        /// Get/set SPI configuration.
        /// </summary>
        public byte SpiConfig
        {
            get
            {
                return _spiConfig;
            }

            set
            {
                // The wrapper writes the resulting configuration straight into _spiConfig through
                // the out parameter. The cached byte is therefore whatever the wrapper returned,
                // not necessarily the value assigned.
                this.LowLevelCommandWrappers.CmdAE_SpiConfig(value, out _spiConfig);
            }
        }
        private Byte _spiConfig = 0;


        /// <summary>
        /// Get/set SPI CPHA value (clock phase configuration).
        /// </summary>
        public int SpiConfigCPHA
        {
            get
            {
                // Bit 0 of the cached configuration byte.
                return (_spiConfig & 0x01) != 0 ? 1 : 0;
            }

            set
            {
                // Starts from the cached byte and changes only bit 0. Cached 0x03 with value 0
                // sends 0x02, and any nonzero value sets the bit.
                Byte config = _spiConfig;
                if (value != 0)
                    config |= 0x01;
                else
                    config &= 0xFE;
                this.LowLevelCommandWrappers.CmdAE_SpiConfig(config, out _spiConfig);
            }
        }


        /// <summary>
        /// Get/set SPI CPOL value (clock polarity configuration).
        /// </summary>
        public int SpiConfigCPOL
        {
            get
            {
                // Bit 1 of the cached configuration byte.
                return (_spiConfig & 0x02) != 0 ? 1 : 0;
            }

            set
            {
                // Changes only bit 1: cached 0x01 with value 5 sends 0x03.
                Byte config = _spiConfig;
                if (value != 0)
                    config |= 0x02;
                else
                    config &= 0xFD;
                this.LowLevelCommandWrappers.CmdAE_SpiConfig(config, out _spiConfig);
            }
        }

        #endregion

        // ============================================================================
        // ============================================================================
        // ============================================================================
        // ============================================================================
        // ============================================================================

        #region  Public: Utilitarian methods

        /// <summary>
        /// Full-duplex SPI transfer: sends mosiData and returns the same number of bytes received.
        /// </summary>
        public bool CmodSpiTransfer(byte[] mosiData, out byte[] misoBuffer)
        {
            // The name comes from reflection, so the log rows carry "CmodSpiTransfer".
            string methodName = MethodBase.GetCurrentMethod().Name;
            int byteCount = mosiData.Length;
            // The output array gets the input's length and is pre-filled with 0x55. Bytes are
            // copied in only after a complete reply, so any false return hands the caller an array
            // holding just the fill value.
            misoBuffer = new byte[byteCount];
            for (int i = 0; i < byteCount; ++i)
            {
                misoBuffer[i] = 0x55;
            }

            // Logging stops after four bytes: six bytes 0x01 to 0x06 log as "CmodSpiTransfer send
            // ( 0x01, 0x02, 0x03, 0x04, ... )".
            int maxBytesLogged = 4;
            string strLogLine = methodName + " send (";
            for (int i = 0; i < byteCount; ++i)
            {
                if (i >= maxBytesLogged)
                {
                    strLogLine += " ...";
                    break;
                }
                strLogLine += string.Format(" 0x{0:x2}", mosiData[i]);
                if (i + 1 < byteCount)
                    strLogLine += ",";
            }
            strLogLine += " )";
            CmodLogComment(strLogLine);

            // The send row is logged even when the link is not connected.
            if (!IsConnected)
                return false;

            // The length field is the count minus one, low byte first. 3 bytes give 0x02, 0x00,
            // and 300 bytes give 299 = 0x012B, sent as 0x2B, 0x01.
            int lengthMinusOne = byteCount - 1;
            byte lengthLow = (byte)(lengthMinusOne & 0xFF);
            byte lengthHigh = (byte)((lengthMinusOne >> 8) & 0xFF);
            // A copy of the current pin-value byte with bit 3 (0x08) cleared. The value and enable
            // bytes are state shared with CmodPinRead and CmodPinWrite, so pins set there are
            // driven again here.
            byte valueWithCSLow = (byte)(this.AD70_ValueBitMask & ~0x08);

            // Layout: 3 bytes setting the pins with bit 3 low, 3 bytes of transfer opcode and
            // length, the data, then 3 bytes restoring the stored pin value. Two data bytes make
            // an 11-byte command.
            byte[] commandBuffer = new byte[6 + byteCount + 3];
            commandBuffer[0] = (byte)MPSSEopcodeEnum.AD70_DataOut_OutputEnable;
            commandBuffer[1] = valueWithCSLow;
            commandBuffer[2] = this.AD70_OutputEnableBitMask;
            // The opcode clocks data out on the falling edge and in on the rising edge, MSB first,
            // so each byte sent also brings one byte back.
            commandBuffer[3] = (byte)MPSSEopcodeEnum.ByteMSBfirst_AD2DataInPosEdge_AD1DataOutNegEdge;
            commandBuffer[4] = lengthLow;
            commandBuffer[5] = lengthHigh;
            for (int i = 0; i < byteCount; ++i)
            {
                commandBuffer[6 + i] = mosiData[i];
            }
            // Restores the stored value byte, which returns bit 3 to whatever AD70_ValueBitMask
            // holds.
            commandBuffer[6 + byteCount] = (byte)MPSSEopcodeEnum.AD70_DataOut_OutputEnable;
            commandBuffer[7 + byteCount] = this.AD70_ValueBitMask;
            commandBuffer[8 + byteCount] = this.AD70_OutputEnableBitMask;

            // A full-duplex transfer returns exactly one byte per byte sent.
            uint numBytesReceivedExpected = (uint)byteCount;
            if (MPSSEStringWrite(commandBuffer, (uint)commandBuffer.Length, numBytesReceivedExpected, methodName) == false)
            {
                CmodLogComment(" Failure -- MPSSEStringWrite failed");
                return false;
            }

            // A short or long reply fails the call and leaves misoBuffer at the fill value.
            if (MPSSEResultCharCount != numBytesReceivedExpected)
            {
                CmodLogComment(" Failure -- wrong number of response bytes were received");
                return false;
            }

            for (int i = 0; i < byteCount; ++i)
            {
                misoBuffer[i] = MPSSEResultChar((uint)i);
            }

            strLogLine = methodName + " received (";
            for (int i = 0; i < byteCount; ++i)
            {
                if (i >= maxBytesLogged)
                {
                    strLogLine += " ...";
                    break;
                }
                strLogLine += string.Format(" 0x{0:x2}", misoBuffer[i]);
                if (i + 1 < byteCount)
                    strLogLine += ",";
            }
            strLogLine += " )";
            CmodLogComment(strLogLine);

            return true;
        }

        /// <summary>
        /// SPI write without collecting the received bytes.
        /// </summary>
        public bool CmodSpiTransfer(byte[] mosiData)
        {
            // Write-only counterpart: same framing and pin handling as the full-duplex overload,
            // but with an out-only opcode and no reply expected.
            string methodName = MethodBase.GetCurrentMethod().Name;
            int byteCount = mosiData.Length;

            int maxBytesLogged = 4;
            string strLogLine = methodName + " send (";
            for (int i = 0; i < byteCount; ++i)
            {
                if (i >= maxBytesLogged)
                {
                    strLogLine += " ...";
                    break;
                }
                strLogLine += string.Format(" 0x{0:x2}", mosiData[i]);
                if (i + 1 < byteCount)
                    strLogLine += ",";
            }
            strLogLine += " )";
            CmodLogComment(strLogLine);

            if (!IsConnected)
                return false;

            int lengthMinusOne = byteCount - 1;
            byte lengthLow = (byte)(lengthMinusOne & 0xFF);
            byte lengthHigh = (byte)((lengthMinusOne >> 8) & 0xFF);
            byte valueWithCSLow = (byte)(this.AD70_ValueBitMask & ~0x08);

            byte[] commandBuffer = new byte[6 + byteCount + 3];
            commandBuffer[0] = (byte)MPSSEopcodeEnum.AD70_DataOut_OutputEnable;
            commandBuffer[1] = valueWithCSLow;
            commandBuffer[2] = this.AD70_OutputEnableBitMask;
            // Out-only opcode, so the device returns nothing for the data bytes.
            commandBuffer[3] = (byte)MPSSEopcodeEnum.ByteMSBfirst_AD1DataOutNegEdge;
            commandBuffer[4] = lengthLow;
            commandBuffer[5] = lengthHigh;
            for (int i = 0; i < byteCount; ++i)
            {
                commandBuffer[6 + i] = mosiData[i];
            }
            commandBuffer[6 + byteCount] = (byte)MPSSEopcodeEnum.AD70_DataOut_OutputEnable;
            commandBuffer[7 + byteCount] = this.AD70_ValueBitMask;
            commandBuffer[8 + byteCount] = this.AD70_OutputEnableBitMask;

            // Zero reply bytes are requested, so the count check below requires the read to have
            // returned an empty array.
            uint numBytesReceivedExpected = 0;
            if (MPSSEStringWrite(commandBuffer, (uint)commandBuffer.Length, numBytesReceivedExpected, methodName) == false)
            {
                CmodLogComment(" Failure -- MPSSEStringWrite failed");
                return false;
            }

            // A non-empty reply fails the call, even though the write itself already went out.
            if (MPSSEResultCharCount != numBytesReceivedExpected)
            {
                CmodLogComment(" Failure -- not enough response bytes were received");
                return false;
            }

            // The write-only pass is the whole transfer, so the device sees mosiData once.
            return true;
        }

        /// <summary>
        /// I2C write of I2C_WriteBuf followed by a read of payloadReadCount bytes, then stop.
        /// </summary>
        public bool CmodI2CWriteAndReadBytes(byte deviceAddr8, byte[] I2C_WriteBuf, int payloadReadCount, out byte[] receivedData)
        {
            // On a closed link the out array is empty rather than payloadReadCount long.
            if (!IsConnected)
            {
                receivedData = new byte[0];
                return false;
            }

            // When the wrapper reports a combined write-read-stop command, the whole transaction
            // goes through it and the step-by-step path below is skipped.
            if (this.LowLevelCommandWrappers.SupportsCmdA005)
            {
                return this.LowLevelCommandWrappers.CmdA005_I2CWriteReadStop(deviceAddr8, I2C_WriteBuf, payloadReadCount, out receivedData);
            }

            // Bit 0 of the 8-bit address is the read/write flag. 0x90 gives write 0x90 and read
            // 0x91, and 0x91 yields the same pair.
            byte deviceAddr8Write = (byte)(deviceAddr8 & ~0x01);
            byte deviceAddr8Read = (byte)(deviceAddr8 | 0x01);
            // Sized up front, so a failure partway leaves zeros in the unread tail.
            receivedData = new byte[payloadReadCount];

            // If the start fails, the method returns false without sending a stop.
            if (!this.LowLevelCommandWrappers.CmdA000_i2cStart())
                return false;

            bool succeeded;
            // With no write bytes only the address goes out, carrying the read flag when bytes are
            // to be read. Both counts zero sends the write address alone.
            if (I2C_WriteBuf.Length == 0)
            {
                if (payloadReadCount == 0)
                    succeeded = this.LowLevelCommandWrappers.CmdA1_I2CWriteData(deviceAddr8Write);
                else
                    succeeded = this.LowLevelCommandWrappers.CmdA1_I2CWriteData(deviceAddr8Read);
            }
            else
            {
                // Write phase: address with the write flag, then each byte in order, stopping at
                // the first failure.
                succeeded = this.LowLevelCommandWrappers.CmdA1_I2CWriteData(deviceAddr8Write);
                for (int i = 0; succeeded && i < I2C_WriteBuf.Length; ++i)
                {
                    succeeded = this.LowLevelCommandWrappers.CmdA1_I2CWriteData(I2C_WriteBuf[i]);
                }
                // Switching to reading takes a repeated start and then the address with the read
                // flag. The second call runs only if the first succeeds.
                if (succeeded && payloadReadCount > 0)
                {
                    succeeded = this.LowLevelCommandWrappers.CmdA001_i2cRepeatedStart()
                        && this.LowLevelCommandWrappers.CmdA1_I2CWriteData(deviceAddr8Read);
                }
            }

            if (!succeeded)
            {
                // Any address or write failure sends a stop before returning, so the bus is
                // released.
                this.LowLevelCommandWrappers.CmdA3_I2CStop();
                return false;
            }

            if (payloadReadCount > 0)
            {
                int index = 0;
                byte dataByte;
                // Every byte but the last is read with ACK to ask for more, and the last with
                // NACK. For 3 bytes the loop runs with remaining 2 and 1, then the NACK read fills
                // index 2. For 1 byte the loop is skipped.
                for (int remaining = payloadReadCount - 1; succeeded && remaining > 0; --remaining)
                {
                    // Reading stops at the first failed byte, and the stop below is still sent.
                    succeeded = this.LowLevelCommandWrappers.CmdA201_I2CReadACKMore(out dataByte);
                    // The byte is stored even when its read failed.
                    receivedData[index++] = dataByte;
                }
                if (succeeded)
                {
                    succeeded = this.LowLevelCommandWrappers.CmdA200_I2CReadNACKLast(out dataByte);
                    receivedData[index++] = dataByte;
                }
            }

            // The stop is always sent. The overall result also reflects any read failure.
            bool stopped = this.LowLevelCommandWrappers.CmdA3_I2CStop();
            return succeeded && stopped;
        }

        /// <summary>
        /// PMBus group command; not supported by this hardware.
        /// </summary>
        public bool CmodPMBusGroupCommand(byte deviceAddr8, byte[] I2C_WriteBuf, int payloadReadCount, out byte[] receivedData)
        {
            if (!IsConnected)
            {
                receivedData = new byte[0];
                return false;
            }

            // Sized to the requested count and left zeroed; once connected, the call returns
            // false.
            receivedData = new byte[payloadReadCount];
            return false;
        }

        #endregion

        // ============================================================================
        // ============================================================================
        #region  utilities for wrappers take care of bitfield shifting in a generic, setting-mask and field-value agnostic way
        public static UInt32 UnpackBitField(UInt32 compositeValue, UInt32 bitMaskRightJustified, UInt32 bitLocation)
        {
            // Shift, then mask: composite 0x1234, mask 0xF and location 4 give 0x123 & 0xF = 3.
            return (compositeValue >> (int)bitLocation) & bitMaskRightJustified;
        }
        public static UInt32 UnpackBitField(UInt32 compositeValue, UInt32 bitMaskAbsolute)
        {
            // A zero mask returns 0 at once. Without this guard the shift loop below would never
            // end.
            if (bitMaskAbsolute == 0) return 0;

            UInt32 bitMaskRightJustified = bitMaskAbsolute;
            UInt32 bitLocation = 0;
            // Finds the lowest set bit: mask 0xF0 shifts four times to 0xF with location 4. Gaps
            // are kept, so 0x90 becomes 0x9 at location 4.
            while ((bitMaskRightJustified & 1) == 0)
            {
                bitMaskRightJustified = bitMaskRightJustified >> 1;
            	++bitLocation;
            }

            return (compositeValue >> (int)bitLocation) & bitMaskRightJustified;
        }

        public static UInt32 PackBitField(UInt32 fieldValue, UInt32 bitMaskRightJustified, UInt32 bitLocation)
        {
            // Mask before shift, so bits wider than the field are dropped: field 0x1A, mask 0xF
            // and location 4 give 0xA0.
            return (fieldValue & bitMaskRightJustified) << (int)bitLocation;
        }
        /// <summary>
        /// Same zero guard and lowest-bit search as the absolute UnpackBitField, then packs: field
        /// 0x3 with mask 0x30 gives 0x30.
        /// </summary>
        public static UInt32 PackBitField(UInt32 fieldValue, UInt32 bitMaskAbsolute)
        {
            if (bitMaskAbsolute == 0)
                return 0;

            UInt32 bitMaskRightJustified = bitMaskAbsolute;
            UInt32 bitLocation = 0;
            while ((bitMaskRightJustified & 1) == 0)
            {
                bitMaskRightJustified = bitMaskRightJustified >> 1;
            	++bitLocation;
            }

            return (fieldValue & bitMaskRightJustified) << (int)bitLocation;
        }

        /// <summary>
        /// Thin aliases that forward to UnpackBitField and PackBitField unchanged.
        /// </summary>
        public static UInt32 CmodGUI_ReadBitField(UInt32 compositeValue, UInt32 bitMaskRightJustified, UInt32 bitLocation)
        {
            return CmodCommUSB2PMB1.UnpackBitField(compositeValue, bitMaskRightJustified, bitLocation);
        }
        public static UInt32 CmodGUI_ReadBitField(UInt32 compositeValue, UInt32 bitMaskAbsolute)
        {
            return CmodCommUSB2PMB1.UnpackBitField(compositeValue, bitMaskAbsolute);
        }

        public static UInt32 CmodGUI_WriteBitField(UInt32 fieldValue, UInt32 bitMaskRightJustified, UInt32 bitLocation)
        {
            return CmodCommUSB2PMB1.PackBitField(fieldValue, bitMaskRightJustified, bitLocation);
        }
        public static UInt32 CmodGUI_WriteBitField(UInt32 fieldValue, UInt32 bitMaskAbsolute)
        {
            return CmodCommUSB2PMB1.PackBitField(fieldValue, bitMaskAbsolute);
        }
        #endregion



        #region Special (Meta-command) Public interface for MAX16990EVKIT (hardware probe)

        /// <summary>
        /// Pin-value and output-enable bytes sent with every AD70 pin command. The pin methods
        /// change them and keep the change, so one call's settings carry into later pin calls and
        /// into both CmodSpiTransfer overloads.
        /// </summary>
        private byte AD70_ValueBitMask = 200;
        private byte AD70_OutputEnableBitMask = 123;


        /// <summary>
        /// Generic pin GPIO handling
        /// </summary>
        public int CmodPinRead(int pinID)
        {
            string strLogCol3Comment = string.Format("{0}(pinID={1})", MethodBase.GetCurrentMethod().Name, pinID);

            byte mask = 0;
            // Only IDs 1, 2, 4 and 5 map to a bit. Any other ID returns 0 without touching the
            // hardware, a value a real read can also return.
            switch (pinID)
            {
                case 1: mask = 0x20; break; // P2.5
                case 2: mask = 0x40; break; // P2.6

                case 4: mask = 0x10; break; // P2.4
                case 5: mask = 0x80; break; // P2.7

                default: return 0;
            }
            // Clears that pin's output-enable bit, and it stays cleared after the call. A later
            // CmodPinWrite on the same pin sets it again.
            this.AD70_OutputEnableBitMask = (byte)(this.AD70_OutputEnableBitMask & ~mask);

            // Re-drives all pins with the updated enable byte, then asks for one byte holding the
            // current pin levels.
            byte[] bytesSendThenReceive =
            {
                    (byte)MPSSEopcodeEnum.AD70_DataOut_OutputEnable,
                    this.AD70_ValueBitMask,
                    this.AD70_OutputEnableBitMask,

                    (byte)MPSSEopcodeEnum.AD70_DataIn
            };

            uint numBytesReceviedExpected = 1;
            if (MPSSEStringWrite(bytesSendThenReceive, (uint)bytesSendThenReceive.Length, numBytesReceviedExpected, strLogCol3Comment) == false)
            {
                // A failed exchange also returns 0.
                return 0;
            }

            // First byte of the shared result buffer, filled by the exchange that just succeeded.
            byte auxPinBitsReceived = this.MPSSEResultChar(0);

            // Inverted: a set bit reads 0 and a clear bit reads 1. With mask 0x20, a reply of 0x20
            // returns 0.
            int returnValue = ((auxPinBitsReceived & mask) != 0) ? 0 : 1;

            strLogCol3Comment = string.Format("CmodPinRead(pinID={0}) = {1}", pinID, returnValue);
            CmodLogComment(strLogCol3Comment);

            return returnValue;
        }

        /// <summary>
        /// Generic pin GPIO handling
        /// </summary>
        public bool CmodPinWrite(int pinID, int pinValue)
        {
            string strLogCol3Comment = string.Format("{0}(pinID={1},value={2})", MethodBase.GetCurrentMethod().Name, pinID, pinValue);

            byte mask = 0;
            // Same ID-to-bit table as CmodPinRead. An unmapped ID returns false before any state
            // changes.
            switch (pinID)
            {
                case 1: mask = 0x20; break; // P2.5
                case 2: mask = 0x40; break; // P2.6

                case 4: mask = 0x10; break; // P2.4
                case 5: mask = 0x80; break; // P2.7

                default: return false;
            }


            // Either value marks the pin as driven by setting its enable bit; only the value bit
            // differs. Pin 1 with value 0 clears 0x20 in the value byte and sets 0x20 in the
            // enable byte. Any nonzero pinValue counts as 1.
            if (pinValue == 0)
            {
                this.AD70_ValueBitMask = (byte)(this.AD70_ValueBitMask & ~mask);
                this.AD70_OutputEnableBitMask = (byte)(this.AD70_OutputEnableBitMask | mask);
            }
            else
            {
                this.AD70_ValueBitMask = (byte)(this.AD70_ValueBitMask | mask);
                this.AD70_OutputEnableBitMask = (byte)(this.AD70_OutputEnableBitMask | mask);
            }


            // Write only, with no reply requested. The stored bytes were already updated, so they
            // stay changed even if this send fails.
            byte[] bytesSendThenReceive =
            {
                    (byte)MPSSEopcodeEnum.AD70_DataOut_OutputEnable,
                    this.AD70_ValueBitMask,
                    this.AD70_OutputEnableBitMask
            };

            uint numBytesReceviedExpected = 0;
            if (MPSSEStringWrite(bytesSendThenReceive, (uint)bytesSendThenReceive.Length, numBytesReceviedExpected, strLogCol3Comment) == false)
            {
                return false;
            }

            return true;
        }






        #endregion




        #region'Shiny' new fixed-width GPIO interface.   (veryfy proper behavior with CMOD Firmware module before starting the showoff.)

        /// <summary>
        /// Each bank ID is the bank number times 8, which equals the CmodGPIOPinID of that bank's
        /// pin 0. P3 is 0x18 = 24, the same as CmodGPIOPinID_P3_0.
        /// </summary>
        public enum CmodGPIO_8PinBankID_enum
        {
            CmodGPIO_8PinBankID_P0 = 0x00,
            CmodGPIO_8PinBankID_P1 = 0x08,
            CmodGPIO_8PinBankID_P2 = 0x10,
            CmodGPIO_8PinBankID_P3 = 0x18,

            CmodGPIO_8PinBankID_P4 = 0x20,
            CmodGPIO_8PinBankID_P5 = 0x28,
            CmodGPIO_8PinBankID_P6 = 0x30,
            CmodGPIO_8PinBankID_P7 = 0x38,

            CmodGPIO_8PinBankID_P8 = 0x40,
            CmodGPIO_8PinBankID_P9 = 0x48,
            CmodGPIO_8PinBankID_P10 = 0x50,
            CmodGPIO_8PinBankID_P11 = 0x58,

            CmodGPIO_8PinBankID_P12 = 0x60,
            CmodGPIO_8PinBankID_P13 = 0x68,
            CmodGPIO_8PinBankID_P14 = 0x70,
            CmodGPIO_8PinBankID_P15 = 0x78,

            CmodGPIO_8PinBankID_P16 = 0x80,
            CmodGPIO_8PinBankID_P17 = 0x88,
            CmodGPIO_8PinBankID_P18 = 0x90,
            CmodGPIO_8PinBankID_P19 = 0x98,

            CmodGPIO_8PinBankID_P20 = 0xA0,
            CmodGPIO_8PinBankID_P21 = 0xA8,
            CmodGPIO_8PinBankID_P22 = 0xB0,
            CmodGPIO_8PinBankID_P23 = 0xB8,

            CmodGPIO_8PinBankID_P24 = 0xC0,
            CmodGPIO_8PinBankID_P25 = 0xC8,
            CmodGPIO_8PinBankID_P26 = 0xD0,
            CmodGPIO_8PinBankID_P27 = 0xD8,

            CmodGPIO_8PinBankID_P28 = 0xE0,
            CmodGPIO_8PinBankID_P29 = 0xE8,
            CmodGPIO_8PinBankID_P30 = 0xF0,
            CmodGPIO_8PinBankID_P31 = 0xF8
        }


        /// <summary>
        /// Steps of 0x10, two 8-pin banks per ID. Each value is the ID of the lower bank's pin 0,
        /// so P2_P3 is 0x10, equal to CmodGPIOPinID_P2_0.
        /// </summary>
        public enum CmodGPIO_16PinBankID_enum
        {
            CmodGPIO_16PinBankID_P0_P1 = 0x00,
            CmodGPIO_16PinBankID_P2_P3 = 0x10,
            CmodGPIO_16PinBankID_P4_P5 = 0x20,
            CmodGPIO_16PinBankID_P6_P7 = 0x30,

            CmodGPIO_16PinBankID_P8_P9 = 0x40,
            CmodGPIO_16PinBankID_P10_P11 = 0x50,
            CmodGPIO_16PinBankID_P12_P13 = 0x60,
            CmodGPIO_16PinBankID_P14_P15 = 0x70,


            CmodGPIO_16PinBankID_P16_P17 = 0x80,
            CmodGPIO_16PinBankID_P18_P19 = 0x90,
            CmodGPIO_16PinBankID_P20_P21 = 0xA0,
            CmodGPIO_16PinBankID_P22_P23 = 0xB0,

            CmodGPIO_16PinBankID_P24_P25 = 0xC0,
            CmodGPIO_16PinBankID_P26_P27 = 0xD0,
            CmodGPIO_16PinBankID_P28_P29 = 0xE0,
            CmodGPIO_16PinBankID_P30_P31 = 0xF0
        }

        /// <summary>
        /// Steps of 0x20, four 8-pin banks per ID, again starting at the first bank's pin 0.
        /// </summary>
        public enum CmodGPIO_32PinBankID_enum
        {
            CmodGPIO_32PinBankID_P0_P3 = 0x00,
            CmodGPIO_32PinBankID_P4_P7 = 0x20,

            CmodGPIO_32PinBankID_P8_P11 = 0x40,
            CmodGPIO_32PinBankID_P12_P15 = 0x60,

            CmodGPIO_32PinBankID_P16_P19 = 0x80,
            CmodGPIO_32PinBankID_P20_P23 = 0xA0,

            CmodGPIO_32PinBankID_P24_P27 = 0xC0,
            CmodGPIO_32PinBankID_P28_P31 = 0xE0
        }

        /// <summary>
        /// Steps of 0x40, eight 8-pin banks per ID.
        /// </summary>
        public enum CmodGPIO_64PinBankID_enum
        {
            CmodGPIO_64PinBankID_P0_P7 = 0x0,
            CmodGPIO_64PinBankID_P8_P15 = 0x40,

            CmodGPIO_64PinBankID_P16_P23 = 0x80,
            CmodGPIO_64PinBankID_P24_P31 = 0xC0
        }



        /// <summary>
        /// SUPER Generic pin GPIO handling
        /// </summary>
        public enum CmodGPIOPinID_enum
        {
            /// <summary>
            /// Values run on from 0, so a pin's value is bank * 8 + bit. P2_5 is 21 and P31_7 is
            /// 255, so every ID fits in one byte.
            /// </summary>
            CmodGPIOPinID_P0_0 = 0,
            CmodGPIOPinID_P0_1,
            CmodGPIOPinID_P0_2,
            CmodGPIOPinID_P0_3,
            CmodGPIOPinID_P0_4,
            CmodGPIOPinID_P0_5,
            CmodGPIOPinID_P0_6,
            CmodGPIOPinID_P0_7,

            CmodGPIOPinID_P1_0,
            CmodGPIOPinID_P1_1,
            CmodGPIOPinID_P1_2,
            CmodGPIOPinID_P1_3,
            CmodGPIOPinID_P1_4,
            CmodGPIOPinID_P1_5,
            CmodGPIOPinID_P1_6,
            CmodGPIOPinID_P1_7,



            CmodGPIOPinID_P2_0,
            CmodGPIOPinID_P2_1,
            CmodGPIOPinID_P2_2,
            CmodGPIOPinID_P2_3,
            CmodGPIOPinID_P2_4,
            CmodGPIOPinID_P2_5,
            CmodGPIOPinID_P2_6,
            CmodGPIOPinID_P2_7,

            CmodGPIOPinID_P3_0,
            CmodGPIOPinID_P3_1,
            CmodGPIOPinID_P3_2,
            CmodGPIOPinID_P3_3,
            CmodGPIOPinID_P3_4,
            CmodGPIOPinID_P3_5,
            CmodGPIOPinID_P3_6,
            CmodGPIOPinID_P3_7,



            CmodGPIOPinID_P4_0,
            CmodGPIOPinID_P4_1,
            CmodGPIOPinID_P4_2,
            CmodGPIOPinID_P4_3,
            CmodGPIOPinID_P4_4,
            CmodGPIOPinID_P4_5,
            CmodGPIOPinID_P4_6,
            CmodGPIOPinID_P4_7,

            CmodGPIOPinID_P5_0,
            CmodGPIOPinID_P5_1,
            CmodGPIOPinID_P5_2,
            CmodGPIOPinID_P5_3,
            CmodGPIOPinID_P5_4,
            CmodGPIOPinID_P5_5,
            CmodGPIOPinID_P5_6,
            CmodGPIOPinID_P5_7,



            CmodGPIOPinID_P6_0,
            CmodGPIOPinID_P6_1,
            CmodGPIOPinID_P6_2,
            CmodGPIOPinID_P6_3,
            CmodGPIOPinID_P6_4,
            CmodGPIOPinID_P6_5,
            CmodGPIOPinID_P6_6,
            CmodGPIOPinID_P6_7,

            CmodGPIOPinID_P7_0,
            CmodGPIOPinID_P7_1,
            CmodGPIOPinID_P7_2,
            CmodGPIOPinID_P7_3,
            CmodGPIOPinID_P7_4,
            CmodGPIOPinID_P7_5,
            CmodGPIOPinID_P7_6,
            CmodGPIOPinID_P7_7,



            CmodGPIOPinID_P8_0,
            CmodGPIOPinID_P8_1,
            CmodGPIOPinID_P8_2,
            CmodGPIOPinID_P8_3,
            CmodGPIOPinID_P8_4,
            CmodGPIOPinID_P8_5,
            CmodGPIOPinID_P8_6,
            CmodGPIOPinID_P8_7,

            CmodGPIOPinID_P9_0,
            CmodGPIOPinID_P9_1,
            CmodGPIOPinID_P9_2,
            CmodGPIOPinID_P9_3,
            CmodGPIOPinID_P9_4,
            CmodGPIOPinID_P9_5,
            CmodGPIOPinID_P9_6,
            CmodGPIOPinID_P9_7,



            CmodGPIOPinID_P10_0,
            CmodGPIOPinID_P10_1,
            CmodGPIOPinID_P10_2,
            CmodGPIOPinID_P10_3,
            CmodGPIOPinID_P10_4,
            CmodGPIOPinID_P10_5,
            CmodGPIOPinID_P10_6,
            CmodGPIOPinID_P10_7,

            CmodGPIOPinID_P11_0,
            CmodGPIOPinID_P11_1,
            CmodGPIOPinID_P11_2,
            CmodGPIOPinID_P11_3,
            CmodGPIOPinID_P11_4,
            CmodGPIOPinID_P11_5,
            CmodGPIOPinID_P11_6,
            CmodGPIOPinID_P11_7,



            CmodGPIOPinID_P12_0,
            CmodGPIOPinID_P12_1,
            CmodGPIOPinID_P12_2,
            CmodGPIOPinID_P12_3,
            CmodGPIOPinID_P12_4,
            CmodGPIOPinID_P12_5,
            CmodGPIOPinID_P12_6,
            CmodGPIOPinID_P12_7,

            CmodGPIOPinID_P13_0,
            CmodGPIOPinID_P13_1,
            CmodGPIOPinID_P13_2,
            CmodGPIOPinID_P13_3,
            CmodGPIOPinID_P13_4,
            CmodGPIOPinID_P13_5,
            CmodGPIOPinID_P13_6,
            CmodGPIOPinID_P13_7,


            CmodGPIOPinID_P14_0,
            CmodGPIOPinID_P14_1,
            CmodGPIOPinID_P14_2,
            CmodGPIOPinID_P14_3,
            CmodGPIOPinID_P14_4,
            CmodGPIOPinID_P14_5,
            CmodGPIOPinID_P14_6,
            CmodGPIOPinID_P14_7,

            CmodGPIOPinID_P15_0,
            CmodGPIOPinID_P15_1,
            CmodGPIOPinID_P15_2,
            CmodGPIOPinID_P15_3,
            CmodGPIOPinID_P15_4,
            CmodGPIOPinID_P15_5,
            CmodGPIOPinID_P15_6,
            CmodGPIOPinID_P15_7,



            CmodGPIOPinID_P16_0,
            CmodGPIOPinID_P16_1,
            CmodGPIOPinID_P16_2,
            CmodGPIOPinID_P16_3,
            CmodGPIOPinID_P16_4,
            CmodGPIOPinID_P16_5,
            CmodGPIOPinID_P16_6,
            CmodGPIOPinID_P16_7,

            CmodGPIOPinID_P17_0,
            CmodGPIOPinID_P17_1,
            CmodGPIOPinID_P17_2,
            CmodGPIOPinID_P17_3,
            CmodGPIOPinID_P17_4,
            CmodGPIOPinID_P17_5,
            CmodGPIOPinID_P17_6,
            CmodGPIOPinID_P17_7,



            CmodGPIOPinID_P18_0,
            CmodGPIOPinID_P18_1,
            CmodGPIOPinID_P18_2,
            CmodGPIOPinID_P18_3,
            CmodGPIOPinID_P18_4,
            CmodGPIOPinID_P18_5,
            CmodGPIOPinID_P18_6,
            CmodGPIOPinID_P18_7,

            CmodGPIOPinID_P19_0,
            CmodGPIOPinID_P19_1,
            CmodGPIOPinID_P19_2,
            CmodGPIOPinID_P19_3,
            CmodGPIOPinID_P19_4,
            CmodGPIOPinID_P19_5,
            CmodGPIOPinID_P19_6,
            CmodGPIOPinID_P19_7,


            CmodGPIOPinID_P20_0,
            CmodGPIOPinID_P20_1,
            CmodGPIOPinID_P20_2,
            CmodGPIOPinID_P20_3,
            CmodGPIOPinID_P20_4,
            CmodGPIOPinID_P20_5,
            CmodGPIOPinID_P20_6,
            CmodGPIOPinID_P20_7,

            CmodGPIOPinID_P21_0,
            CmodGPIOPinID_P21_1,
            CmodGPIOPinID_P21_2,
            CmodGPIOPinID_P21_3,
            CmodGPIOPinID_P21_4,
            CmodGPIOPinID_P21_5,
            CmodGPIOPinID_P21_6,
            CmodGPIOPinID_P21_7,



            CmodGPIOPinID_P22_0,
            CmodGPIOPinID_P22_1,
            CmodGPIOPinID_P22_2,
            CmodGPIOPinID_P22_3,
            CmodGPIOPinID_P22_4,
            CmodGPIOPinID_P22_5,
            CmodGPIOPinID_P22_6,
            CmodGPIOPinID_P22_7,

            CmodGPIOPinID_P23_0,
            CmodGPIOPinID_P23_1,
            CmodGPIOPinID_P23_2,
            CmodGPIOPinID_P23_3,
            CmodGPIOPinID_P23_4,
            CmodGPIOPinID_P23_5,
            CmodGPIOPinID_P23_6,
            CmodGPIOPinID_P23_7,


            CmodGPIOPinID_P24_0,
            CmodGPIOPinID_P24_1,
            CmodGPIOPinID_P24_2,
            CmodGPIOPinID_P24_3,
            CmodGPIOPinID_P24_4,
            CmodGPIOPinID_P24_5,
            CmodGPIOPinID_P24_6,
            CmodGPIOPinID_P24_7,

            CmodGPIOPinID_P25_0,
            CmodGPIOPinID_P25_1,
            CmodGPIOPinID_P25_2,
            CmodGPIOPinID_P25_3,
            CmodGPIOPinID_P25_4,
            CmodGPIOPinID_P25_5,
            CmodGPIOPinID_P25_6,
            CmodGPIOPinID_P25_7,


            CmodGPIOPinID_P26_0,
            CmodGPIOPinID_P26_1,
            CmodGPIOPinID_P26_2,
            CmodGPIOPinID_P26_3,
            CmodGPIOPinID_P26_4,
            CmodGPIOPinID_P26_5,
            CmodGPIOPinID_P26_6,
            CmodGPIOPinID_P26_7,

            CmodGPIOPinID_P27_0,
            CmodGPIOPinID_P27_1,
            CmodGPIOPinID_P27_2,
            CmodGPIOPinID_P27_3,
            CmodGPIOPinID_P27_4,
            CmodGPIOPinID_P27_5,
            CmodGPIOPinID_P27_6,
            CmodGPIOPinID_P27_7,


            CmodGPIOPinID_P28_0,
            CmodGPIOPinID_P28_1,
            CmodGPIOPinID_P28_2,
            CmodGPIOPinID_P28_3,
            CmodGPIOPinID_P28_4,
            CmodGPIOPinID_P28_5,
            CmodGPIOPinID_P28_6,
            CmodGPIOPinID_P28_7,

            CmodGPIOPinID_P29_0,
            CmodGPIOPinID_P29_1,
            CmodGPIOPinID_P29_2,
            CmodGPIOPinID_P29_3,
            CmodGPIOPinID_P29_4,
            CmodGPIOPinID_P29_5,
            CmodGPIOPinID_P29_6,
            CmodGPIOPinID_P29_7,


            CmodGPIOPinID_P30_0,
            CmodGPIOPinID_P30_1,
            CmodGPIOPinID_P30_2,
            CmodGPIOPinID_P30_3,
            CmodGPIOPinID_P30_4,
            CmodGPIOPinID_P30_5,
            CmodGPIOPinID_P30_6,
            CmodGPIOPinID_P30_7,

            CmodGPIOPinID_P31_0,
            CmodGPIOPinID_P31_1,
            CmodGPIOPinID_P31_2,
            CmodGPIOPinID_P31_3,
            CmodGPIOPinID_P31_4,
            CmodGPIOPinID_P31_5,
            CmodGPIOPinID_P31_6,
            CmodGPIOPinID_P31_7
        }


        /// <summary>
        /// SUPER Generic pin GPIO handling
        /// </summary>
        public bool CmodGPIO_1Pin_Write(CmodGPIOPinID_enum pinId, int value_0_1)
        {
            return false;
        }

        /// <summary>
        /// SUPER Generic pin GPIO handling
        /// </summary>
        public bool CmodGPIO_1Pin_Read(CmodGPIOPinID_enum pinId, out int valueBuf_0_1)
        {
            valueBuf_0_1 = 0;

            return false;
        }



        // SUPER Generic pin GPIO handling x8 bank width
        bool CmodGPIO_8PinBank_Write(CmodGPIO_8PinBankID_enum bankId_8Pin, byte value_0_FF)
        {
            return false;
        }


        // SUPER Generic pin GPIO handling x8 bank width
        bool CmodGPIO_8PinBank_Read(CmodGPIO_8PinBankID_enum bankId_8Pin, out byte valueBuf_0_FF)
        {
            valueBuf_0_FF=0;
            return false;
        }
        #endregion




        #region method specific to Playground client: (MPSSE-talking?) Delay-style string write.

        /// <summary>
        /// Potentially asynchronous MPSSE-talking Delay directive controlled by parameter
        /// </summary>
        /// <param name="cmodFreq_descriptor_in"></param>
        /// <returns></returns>
        public bool Delay(CmodPeriodDescriptor cmodFreq_descriptor_in)
        {
            // Passes the descriptor straight to the wrapper and returns its result unchanged.
            // Nothing is logged at this level.
            return this.LowLevelCommandWrappers.CmdDE_Delay_CmdPer(cmodFreq_descriptor_in);
        }
        #endregion


    }
}
