/*
 * Drives a serial-attached board. It opens a data link, resets the board through DTR and an
 * optional carriage return, and accepts the board only if its greeting starts with a required
 * prefix. After that it exchanges command bytes and fixed-length replies for SPI, I2C, GPIO and
 * delay operations. Direct exchanges here go through CmodCommStringWrite, which writes a command
 * and reads the reply through CmodCommStringRead into one shared byte array, read back with
 * CmodCommResultChar or CmodCommResultString. Numbered Cmd methods are called on the Wrapper built
 * in the constructor, and its Supports flags choose between combined firmware commands and
 * byte-at-a-time or bit-level fallbacks. Connecting must come first: it marks the link valid and
 * fills the cached SPI and I2C settings that the property setters build on. Each step is logged as
 * a timestamped three-column line to an optional file, the console and the OnCmodLogComment event.
 */
using System;
using System.IO;
using System.Threading;
using System.Reflection;
using Welrevex.CmodComm.Datalink;

namespace Welrevex.CmodComm.Firmware
{
    using Welrevex.CmodComm.Firmware;

    /// <summary>
    /// Implements ICmodCommStringWrite and passes itself to the Wrapper it creates. The chip-select
    /// option and the cached speed and config bytes are held here, and the SPI and I2C methods read
    /// them when choosing how to send.
    /// </summary>
    public class CmodCommFirmware : ICmodCommStringWrite
    {
        /// <summary>
        /// Created first in the constructor and never replaced. afterCmodBoardConnectSuccess, the
        /// speed and config setters and the SPI, I2C and GPIO methods call through it. Its
        /// SupportsCmdA00A, A00B, A00C and A005 flags decide which transfer path runs.
        /// </summary>
        public Wrapper LowLevelCommandWrappers;

        /// <summary>
        /// Every parameter is optional. The default flags drive DTR high to hold reset and send a
        /// carriage return while reset is held. A null data link is accepted, but DataLink has a
        /// private setter assigned only here, so that link stays null and every connect attempt
        /// then fails with a log line.
        /// </summary>
        public CmodCommFirmware(
            string myCmodBoardBannerRequiredPrefix =
                    "Welrevex ",
            HardwareResetImplementationEnum myHowResetFlags =
                    HardwareResetImplementationEnum.DTRsetHigh |
                    HardwareResetImplementationEnum.SendCR,
            uint[] myBaudRateList = null,
            ICmodCommDatalink myDataLink = null
            )
        {
            this.LowLevelCommandWrappers = new Wrapper(this);

            this.CmodBoardBannerRequiredPrefix =
                    myCmodBoardBannerRequiredPrefix;
            this.HowResetFlags = myHowResetFlags;
            // Only null is replaced by the single 115200 entry; a caller's array is stored as
            // given. TryOpeningPort reads entry 0 alone.
            this.BaudRateList = myBaudRateList ?? new uint[] { 115200 };
            this.DataLink = myDataLink;

            // Shown until a connect attempt reads a banner. After that it holds the last text
            // received, whether or not that text matched the prefix.
            this.BoardBannerMessage = "<no connection>";

            // Milliseconds that TryOpeningPort sleeps between HoldReset and ReleaseReset.
            this.DelayHoldingResetMsec = 100;
            // Used twice by TryOpeningPort: first as the sleep after ReleaseReset, then, cast to
            // uint, as the timeout for the banner read.
            this.DelayVersionStringMsec = 50;

            // Passed to DateTime.ToString for column one. hh is the 12-hour clock, so a line
            // written at 14:05 shows 02:05.
            this.CmodLogCommentTimeStampFormatString =
                    "ddd MMM dd hh:mm:ss yyyy";
            // Column-two markers. The format adds a space after the marker, so outgoing pairs read
            // "> 0x.." and incoming pairs read "<  0x..".
            this.CmodLogCommentPrefixBytesOut = ">";
            this.CmodLogCommentPrefixBytesIn = "< ";
            // On by default, so every log line is also echoed to standard output until a caller
            // turns this off.
            this.CmodLogCommentToConsole = true;
        }

        /// <summary>
        /// Runs on the finalizer thread when the object is collected. It closes the link only while
        /// IsConnected reports true, and that close also writes a log line through the usual file,
        /// console and event outputs.
        /// </summary>
        ~CmodCommFirmware()
        {
            if( this.IsConnected )
            {
                this.CmodBoardDisconnect();
            }
        }

        //
        //  Comms Logger
        //


        private StreamWriter commsLogListingFile { get; set; }

        /// <summary>
        /// File.AppendText opens the file for appending and creates it if absent. Every later log
        /// line is written to it and flushed individually.
        /// </summary>
        public void CommLogListingFile_Open(string path)
        {
            this.commsLogListingFile = File.AppendText(path);
        }

        /// <summary>
        /// True between CommLogListingFile_Open and CommLogListingFile_Close. CmodLogComment writes
        /// to the file only in that state.
        /// </summary>
        public bool CommLogListingFile_IsOpen()
        {
            return (this.commsLogListingFile != null);
         }

        /// <summary>
        /// Closes the writer and clears the reference, so later log lines go only to the console
        /// and the event. Call it only after a successful open.
        /// </summary>
        public void CommLogListingFile_Close()
        {
            this.commsLogListingFile.Close();
            this.commsLogListingFile = null;
        }


        public string CmodLogCommentTimeStampFormatString   { get; set; }

        public string CmodLogCommentPrefixBytesOut  { get; set; }
        public string CmodLogCommentPrefixBytesIn   { get; set; }

        public bool CmodLogCommentToConsole  { get; set; }



        /// <summary>
        /// Handlers receive the fully formatted line, with timestamp, byte column and comment
        /// already joined by tabs.
        /// </summary>
        public delegate void OnCmodLogCommmentHandler(string strLogLine);
        /// <summary>
        /// Raised last for each line, after the file and console writes and inside the same try
        /// block. An exception thrown there is therefore swallowed, and the line has already
        /// reached the other outputs.
        /// </summary>
        public event OnCmodLogCommmentHandler OnCmodLogComment;


        /// <summary>
        /// Logs a plain comment. Ten spaces stand in for the byte column, so the comment still
        /// lands in column three.
        /// </summary>
        public void CmodLogComment(string comment)
        {
            string strLogCol2Bytes = "          ";
            string strLogCol3Comment = comment;
            this.CmodLogComment(strLogCol2Bytes, strLogCol3Comment);
        }
        /// <summary>
        /// Stamps the current local time with CmodLogCommentTimeStampFormatString and hands the
        /// three columns to the final overload.
        /// </summary>
        public void CmodLogComment(string strLogCol2Bytes,
            string strLogCol3Comment)
        {
            string strLogCol1TimeStamp =
                    System.DateTime.Now.ToString(
                            this.CmodLogCommentTimeStampFormatString);

            this.CmodLogComment(strLogCol1TimeStamp,
                    strLogCol2Bytes, strLogCol3Comment);
        }
        /// <summary>
        /// Writes one line per byte pair, every line sharing one timestamp and one comment. For
        /// example, outgoing bytes 01 02 03 04 05 give "&gt; 0x01 0x02", "&gt; 0x03 0x04" and "&gt;
        /// 0x05". Outgoing lines come before incoming ones. Neither array may be null, because both
        /// lengths are read outside any try block.
        /// </summary>
        public void CmodLogComment(byte[] bytesOut, byte[] bytesIn,
            string strLogCol3Comment)
        {
            // Taken once before the loops, so all lines from one call carry the same time even if
            // formatting crosses a second boundary.
            string strLogCol1TimeStamp =
                    System.DateTime.Now.ToString(
                            this.CmodLogCommentTimeStampFormatString);
            string strLogCol2Bytes;

            // With nothing in either direction, a single line with a blank byte column still
            // records the comment. Otherwise only the non-empty directions produce lines.
            if( bytesOut.Length == 0 && bytesIn.Length == 0 )
            {
                strLogCol2Bytes = "          ";
                this.CmodLogComment(strLogCol1TimeStamp,
                        strLogCol2Bytes, strLogCol3Comment);
            }

            if( bytesOut.Length > 0 )
            {
                int i = 0;
                // Steps two bytes at a time. The inner test decides whether this index has a
                // partner byte or is the odd last byte.
                for( ; i < bytesOut.Length; i += 2 )
                {
                    // True for every pair except a trailing single byte. With 4 bytes, indexes 0
                    // and 2 both have partners; with 3 bytes, index 2 is written alone.
                    if( (i + 1) < bytesOut.Length )
                    {
                        strLogCol2Bytes =
                            String.Format(
                                    "{0} 0x{1:x2} 0x{2:x2}",
                                    CmodLogCommentPrefixBytesOut,
                                    bytesOut[i], bytesOut[i + 1]);
                        this.CmodLogComment(strLogCol1TimeStamp,
                                strLogCol2Bytes, strLogCol3Comment);

                    }
                    else
                    {
                        strLogCol2Bytes =
                            String.Format(
                                    "{0} 0x{1:x2}",
                                    CmodLogCommentPrefixBytesOut,
                                    bytesOut[i] );
                        this.CmodLogComment(strLogCol1TimeStamp,
                                strLogCol2Bytes, strLogCol3Comment);
                    }
                }
            }

            // Incoming bytes use the same pairing as outgoing ones. CmodCommStringRead calls this
            // with an empty outgoing array, so only these lines appear for replies.
            if( bytesIn.Length > 0 )
            {
                int i = 0;
                for( ; i < bytesIn.Length; i += 2 )
                {
                    if( (i + 1) < bytesIn.Length )
                    {
                        // With the two-character "< " prefix, the pair 0x0a 0x1b becomes "<  0x0a
                        // 0x1b". That is 12 characters, padded to 14 by the final overload.
                        strLogCol2Bytes =
                            String.Format(
                                    "{0} 0x{1:x2} 0x{2:x2}",
                                    CmodLogCommentPrefixBytesIn,
                                    bytesIn[i], bytesIn[i + 1]);
                        this.CmodLogComment(strLogCol1TimeStamp,
                                strLogCol2Bytes, strLogCol3Comment);

                    }
                    else
                    {
                        strLogCol2Bytes =
                            String.Format(
                                    "{0} 0x{1:x2}",
                                    CmodLogCommentPrefixBytesIn,
                                    bytesIn[i] );
                        this.CmodLogComment(strLogCol1TimeStamp,
                                strLogCol2Bytes, strLogCol3Comment);
                    }
                }
            }
        }
        /// <summary>
        /// Builds "timestamp TAB bytes TAB comment", with the byte column left-aligned in 14
        /// characters. The line then goes to the file, the console and the event, in that order.
        /// The other overloads all end here.
        /// </summary>
        public void CmodLogComment(string strLogCol1TimeStamp,
            string strLogCol2Bytes, string strLogCol3Comment)
        {
            // Any exception in formatting, writing or the event is caught and dropped. Logging
            // therefore never interrupts the board exchange that called it.
            try
            {
                string strLogLine =
                        String.Format(
                                "{0}\t{1,-14}\t{2}",
                                strLogCol1TimeStamp,
                                strLogCol2Bytes, strLogCol3Comment
                                );

                if( this.commsLogListingFile != null )
                {
                    this.commsLogListingFile.WriteLine(strLogLine);
                    // Flushed after every line, so the file holds all completed lines even if the
                    // process stops abruptly.
                    this.commsLogListingFile.Flush();
                }

                if( this.CmodLogCommentToConsole )
                {
                    Console.WriteLine(strLogLine);
                }

                OnCmodLogComment(strLogLine);
            }
            catch( Exception e )
            {
            }
        }
        /// <summary>
        /// The status argument is not used; only the comment is logged, through the single-string
        /// overload.
        /// </summary>
        public void CmodLogComment(int status, string comment)
        {
            CmodLogComment(comment);
        }



        //
        //  Communicating with the board
        //
        //      State
        //

        public string   BoardBannerMessage { get; private set; }

        /// <summary>
        /// Does two jobs. A connection is accepted only when the banner starts with this text, and
        /// its character count sets how many bytes are read for the banner.
        /// </summary>
        public string   CmodBoardBannerRequiredPrefix { get; set; }

        /// <summary>
        /// HoldReset and ReleaseReset examine only the DTRsetLow, DTRsetHigh and SendCR bits of
        /// this value.
        /// </summary>
        private HardwareResetImplementationEnum HowResetFlags { get; set; }
        /// <summary>
        /// Set once in the constructor and never null afterwards.
        /// </summary>
        private uint[] BaudRateList { get; set; }
        /// <summary>
        /// All port, DTR, raw read and raw write calls go to this object. It can be null, which the
        /// connect methods and IsConnected check.
        /// </summary>
        public ICmodCommDatalink DataLink { get; private set; }
        /// <summary>
        /// Each of these delays is read at every connect attempt, so a change affects the next
        /// CmodBoardConnect.
        /// </summary>
        public int      DelayHoldingResetMsec { get; set; }
        public int      DelayVersionStringMsec { get; set; }


        /// <summary>
        /// Caches of the values the Wrapper last reported through its out parameters. They stay
        /// zero until afterCmodBoardConnectSuccess fills them. The I2CSpeed, SpiSpeed and SpiConfig
        /// getters return these without contacting the board.
        /// </summary>
        private byte    _i2cSpeed = 0;
        private byte    _spiSpeed = 0;
        /// <summary>
        /// SpiConfigCPHA and SpiConfigCPOL read bits 0 and 1 of this cache, and their setters build
        /// the outgoing byte from it.
        /// </summary>
        private byte    _spiConfig = 0;


        //
        //  Communicating with the board
        //
        //      Power
        //

        public void HoldReset()
        {
            // Masking with both DTR bits picks the polarity. Only DTRsetLow alone drives DTR
            // false; DTRsetHigh alone, both bits or neither bit fall to the default and drive DTR
            // true. ReleaseReset applies the opposite level for the same mask, so the two switches
            // must stay paired.
            switch ((HardwareResetImplementationEnum.DTRsetLow |
                     HardwareResetImplementationEnum.DTRsetHigh) &
                    this.HowResetFlags)
            {
                case
                    HardwareResetImplementationEnum.DTRsetLow:
                    this.CmodLogComment(
                            "--- ! ---",
                            String.Format(
                                    " HoldReset:    DTRSet(false)"
                                    )
                            );
                    this.DataLink.DTRSet(false);
                    break;

                case
                    HardwareResetImplementationEnum.DTRsetHigh:
                default:
                    this.CmodLogComment(
                            "--- ! ---",
                            String.Format(
                                    " HoldReset:    DTRSet(true)"
                                    )
                            );
                    this.DataLink.DTRSet(true);
                    break;
            }

            // With SendCR set, one 0x0d byte is written after the DTR change while reset is still
            // held. The write result is not examined.
            if( (this.HowResetFlags &
                    HardwareResetImplementationEnum.SendCR) != 0 )
            {
                this.CmodLogComment(
                        "--- ! ---",
                        String.Format(
                                " HoldReset:    SendCR"
                                )
                        );

                byte[] cr = { 0x0d };
                DataLink.RawWriteBytes(cr);
            }
        }

        /// <summary>
        /// Mirrors HoldReset's polarity choice: DTRsetLow alone releases with DTR true, and every
        /// other combination releases with DTR false. With SendCR set it only writes a log line,
        /// because the carriage return is sent by HoldReset alone.
        /// </summary>
        public void ReleaseReset()
        {
            switch ((HardwareResetImplementationEnum.DTRsetLow |
                     HardwareResetImplementationEnum.DTRsetHigh) &
                    this.HowResetFlags)
            {
                case
                    HardwareResetImplementationEnum.DTRsetLow:
                    this.CmodLogComment(
                            "--- ! ---",
                            String.Format(
                                    " ReleaseReset: DTRSet(true)"
                                    )
                            );
                    this.DataLink.DTRSet(true);
                    break;

                case
                    HardwareResetImplementationEnum.DTRsetHigh:
                default:
                    this.CmodLogComment(
                            "--- ! ---",
                            String.Format(
                                    " ReleaseReset: DTRSet(false)"
                                    )
                            );
                    this.DataLink.DTRSet(false);
                    break;
            }

            if( (this.HowResetFlags &
                    HardwareResetImplementationEnum.SendCR) != 0 )
            {
                this.CmodLogComment(
                        "--- ! ---",
                        String.Format(
                                " ReleaseReset: "
                                )
                        );
            }
        }

        //
        //  Communicating with the board
        //
        //      Comms
        //

        private bool IsConnectionValid { get; set; }
        /// <summary>
        /// True only when a data link exists, the link reports itself open, and the last
        /// TryOpeningPort accepted the banner. CmodCommStringWrite and the SPI and I2C methods
        /// check this before sending anything.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if( this.DataLink == null )
                {
                    return false;
                }

                if( this.DataLink.IsOpen == false )
                {
                    return false;
                }

                return this.IsConnectionValid;
            }
        }

        /// <summary>
        /// Each attempt runs in this order: clear validity, set the baud rate, open the port, hold
        /// and release reset with the configured sleeps, read the banner, compare it with the
        /// prefix. It returns true only after the prefix matches and the follow-up queries are
        /// issued. A failed Open returns at once; a wrong banner closes the port before returning
        /// false.
        /// </summary>
        private bool TryOpeningPort(uint portIndex)
        {
            // Cleared first so that IsConnected reports false for the whole probe and stays false
            // if the probe fails.
            this.IsConnectionValid = false;

            this.CmodLogComment("--- ! ---",
                    String.Format(" TryOpeningPort({0})", portIndex)
                    );

            if( this.DataLink == null )
            {
                this.CmodLogComment("--- ! ---",
                        String.Format(" TryOpeningPort({0}) fail", portIndex)
                        );
                this.CmodLogComment("--- ! ---",
                        String.Format(" DataLink == null")
                        );
                return false;
            }

            uint j = 0;
            {
                // Only the first baud rate entry is tried, and this block runs exactly once.
                // Without a list from the caller, the constructor supplies 115200 baud.
                uint optionalBaudRate = this.BaudRateList[j];

                this.CmodLogComment("--- ! ---", String.Format(
                        " BaudRateList[{0}] = {1} baud", j, optionalBaudRate)
                        );

                // Assigned before Open. The next log line reads the rate back from the link, which
                // shows the value the link actually holds.
                this.DataLink.BaudRate = optionalBaudRate;

                this.CmodLogComment("--- ! ---", String.Format(
                        " DataLink.BaudRate={0} baud", this.DataLink.BaudRate)
                        );

                // On failure the link's strStatus text is logged, which is the only detail kept
                // about why the port did not open.
                if( this.DataLink.Open(portIndex) == false )
                {
                    this.CmodLogComment("--- ! ---",
                            String.Format(" TryOpeningPort({0}) fail",
                            portIndex)
                            );
                    this.CmodLogComment("--- ! ---",
                            String.Format(
                                    " DataLink.strStatus = \"{0}\"",
                                    this.DataLink.strStatus
                                    )
                            );
                    return false;
                }

                // The reset pulse is what makes the board send its greeting; nothing is written to
                // request it apart from the optional carriage return in HoldReset.
                this.HoldReset();

                System.Threading.Thread.Sleep(this.DelayHoldingResetMsec);

                this.ReleaseReset();

                System.Threading.Thread.Sleep(this.DelayVersionStringMsec);

                // The banner read asks for exactly as many bytes as the required prefix has
                // characters. With the default "Welrevex " that is 9 bytes, so any longer greeting
                // text beyond the prefix is left unread.
                uint probeByteCount = (uint)this.CmodBoardBannerRequiredPrefix.Length;

                // Reads with CmodCommStringRead directly, because CmodCommStringWrite refuses to
                // run while IsConnectionValid is still false. The read's own result is not
                // checked; the prefix test below alone decides the outcome.
                this.CmodCommStringRead(probeByteCount,
                        (uint)this.DelayVersionStringMsec, ""
                        );

                // Stored whether or not it matches, so a rejected greeting stays visible through
                // BoardBannerMessage and the log.
                this.BoardBannerMessage = this.CmodCommResultString;

                this.CmodLogComment("--- ! ---", String.Format(
                        " \"{0}\"", this.BoardBannerMessage)
                        );

                // A reply shorter than the prefix, or one with different leading characters, fails
                // here. With the default 9-character prefix and a 9-byte read, the reply must
                // equal the prefix exactly.
                if( this.CmodCommResultString.StartsWith( this.CmodBoardBannerRequiredPrefix ) )
                {
                    // Set before the follow-up queries, so IsConnected is already true while they
                    // run. Any of them that goes through CmodCommStringWrite would otherwise be
                    // refused.
                    this.IsConnectionValid = true;

                    this.afterCmodBoardConnectSuccess();

                    return (true);
                }
            }

            // Reached only when the banner did not match, and it leaves the port closed before the
            // caller tries another index.
            this.DataLink.Close();

            return false;
        }

        /// <summary>
        /// Runs once per successful TryOpeningPort, after the connection is marked valid. The query
        /// results are not examined, so the caches take whatever the Wrapper assigns to its out
        /// parameters.
        /// </summary>
        private void afterCmodBoardConnectSuccess()
        {
            this.CmodLogComment("--- ! ---", "CmodBoardConnect() success");

            // On a confirmed connection, capabilities are queried first. Then SPI speed, SPI
            // config and I2C speed are each requested with the query value, with the board's replies stored in
            // the caches.
            this.LowLevelCommandWrappers.CmdA002_QueryCapabilities();

            this.LowLevelCommandWrappers.CmdAD_SpiSpeed((byte)CmodFrequencyDescriptor.CmdFreq_Query, out _spiSpeed);
            this.LowLevelCommandWrappers.CmdAE_SpiConfig(128, out _spiConfig);
            this.LowLevelCommandWrappers.CmdA6_I2CSpeed((byte)CmodFrequencyDescriptor.CmdFreq_Query, out _i2cSpeed);

            // Resets the local chip-select option to the constant that SpiConfigCSShapeFrame reads
            // as true. The option is kept only on this side and is handed to CmdA00C with each
            // transfer that uses it.
            this._spiMosiMisoCs_option =
                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9;

            this.LowLevelCommandWrappers.CmdDF80_CmodGPIO_GetAvailableOptions();
        }

        /// <param name="portIndex">
        /// The port index.
        /// </param>
        public bool CmodBoardConnect(uint portIndex)
        {
            // Tries only the given index, without enumerating devices, and returns
            // TryOpeningPort's result unchanged.
            this.CmodLogComment("--- ! ---",
                   String.Format("CmodBoardConnect(portIndex={0})", portIndex)
                    );
            return (this.TryOpeningPort(portIndex));
        }
        /// <summary>
        /// Asks the link how many devices exist and tries indexes 0 upward, stopping at the first
        /// one whose banner matches. For example, with 3 devices where only index 2 answers,
        /// indexes 0 and 1 are probed and rejected before index 2 connects. A failed count query
        /// returns false without a log line, and a count of 0 returns false.
        /// </summary>
        public bool CmodBoardConnect()
        {
            this.CmodLogComment("--- ! ---", "CmodBoardConnect()");

            if( this.DataLink == null )
            {
                this.CmodLogComment("--- ! ---",
                        "CmodBoardConnect() fail; no DataLink"
                        );
                return false;
            }

            uint ftDeviceCount = 0;
            if( this.DataLink.GetNumberOfDevices(ref ftDeviceCount) == false )
            {
                return (false);
            }
            this.CmodLogComment("--- ! ---", String.Format(
                    " GetNumberOfDevices()={0}", ftDeviceCount)
                    );

            uint i = 0;
            for( i = 0; i < ftDeviceCount; ++i)
            {
                if( TryOpeningPort(i) )
                {
                    return (true);
                }
            }

            return (false);
        }

        /// <summary>
        /// Closes the link but leaves IsConnectionValid set, so IsConnected then depends on the
        /// link's IsOpen report. With a null link, only the log line is written.
        /// </summary>
        public void CmodBoardDisconnect()
        {
            this.CmodLogComment("--- ! ---", "CmodBoardDisconnect()");

            if( this.DataLink == null )
            {
                return;
            }

            this.DataLink.Close();
        }

        //
        //  Communicating with the board
        //
        //      Command
        //

        public bool CmodCommStringWrite(byte[] commandBuffer,
            uint bytecount_tx, uint bytecount_rx, string strLogCol3Comment = ""
            )
        {
            // Logs the outgoing bytes before the connection check, so refused attempts still
            // appear in the log. commandBuffer must not be null, because its length is read while
            // logging.
            this.CmodLogComment(commandBuffer, new byte[]{ }, strLogCol3Comment);

            if( this.IsConnected == false )
            {
                return false;
            }

            // The whole buffer is written as given.
            if( this.DataLink.RawWriteBytes(commandBuffer) == false )
            {
                return false;
            }

            // Command replies wait up to 5000 ms, unlike the banner read, which waits
            // DelayVersionStringMsec.
            uint timeout_msec = 5000;

            // Returns the read's result. A command that was written but whose reply did not arrive
            // therefore still reports false.
            return this.CmodCommStringRead(bytecount_rx, timeout_msec, strLogCol3Comment);
        }

        /// <summary>
        /// Filled through a ref argument by RawReadBytes on every read. The banner, command
        /// replies, CmodCommResultChar and CmodCommResultString all refer to the most recent reply,
        /// so a caller must take what it needs before the next exchange.
        /// </summary>
        private byte[] byteResultArray;

        /// <summary>
        /// Set to the reply length on success and to 0 when the read fails.
        /// </summary>
        public uint CmodCommResultCharCount { get; private set; }
        /// <summary>
        /// Indexes the last reply directly. An index at or past its length throws
        /// IndexOutOfRangeException.
        /// </summary>
        public byte CmodCommResultChar(uint index)
        {
            return byteResultArray[index];
        }
        /// <summary>
        /// Widens each byte to the char with the same code, without any text decoding, so byte 0xE9
        /// becomes U+00E9 rather than part of a UTF-8 sequence.
        /// </summary>
        public string CmodCommResultString
        {
            get {
                char[] chars = new char[byteResultArray.Length];
                int i = 0;
                while (i < byteResultArray.Length) {
                    chars[i] = (char)byteResultArray[i];
                    i++;
                }
                return new string(chars);
            }
        }

        /// <param name="bytecount_rx">
        /// The number of bytes to attempt reception of.
        /// </param>
        /// <param name="timeout_msec">
        /// Duration to wait for reception of bytes, after beginning the SPI transfer.
        /// </param>
        public bool CmodCommStringRead(uint bytecount_rx, uint timeout_msec, string strLogCol3Comment = ""
            )
        {
            // Passes the shared array by ref, so the data link decides its new contents and
            // length. This method does no connection check of its own.
            if( this.DataLink.RawReadBytes(ref byteResultArray,
                    bytecount_rx, timeout_msec) == false )
            {
                // Zero length response string
                this.CmodCommResultCharCount = 0;
                return false;
            }

            // SUCCESS.
            this.CmodCommResultCharCount = (uint)this.byteResultArray.Length;
            // Incoming bytes are logged in pairs under the incoming prefix, with the caller's
            // comment in column three.
            this.CmodLogComment(new byte[]{ },
                    this.byteResultArray, strLogCol3Comment);

            return true;
        }

        //
        //  SPI Transfers
        //
        //      Configuring
        //


        private Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum _spiMosiMisoCs_option;


        /// <summary>
        /// Reads and changes only the local chip-select option. Nothing is sent to the board until
        /// a transfer passes the option to CmdA00C.
        /// </summary>
        public bool SpiConfigCSActiveHigh
        {
            get
            {
                // True only when every bit of CSActiveMask is set. A partly set group reads as
                // false.
                return ((this._spiMosiMisoCs_option &
                         Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSActiveMask) ==
                        Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSActiveMask);
            }
            // Sets or clears the whole CSActiveMask group in a single step, so the group is never
            // left partly set by this property.
            set
            {
                if( value )
                {
                    this._spiMosiMisoCs_option |=
                            Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSActiveMask;
                }
                else
                {
                    this._spiMosiMisoCs_option &= ~
                             Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSActiveMask;
                }

                // Logs the value read back through the getter, which confirms the stored state
                // after the change.
                this.CmodLogComment(
                        String.Format("SpiConfigCSActiveHigh={0}",
                                this.SpiConfigCSActiveHigh));
            }
        }

        /// <summary>
        /// True when none of the bits covered by the frame constant are set. Assigning true clears
        /// the pre-pulse and post-pulse bits. Assigning false changes nothing, and only the log
        /// lines run.
        /// </summary>
        public bool SpiConfigCSShapeUnchanged
        {
            get
            {
                return ((this._spiMosiMisoCs_option &
                         Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9)
                         ==
                        0);
            }
            set
            {
                if( value )
                {
                    this._spiMosiMisoCs_option &=
                        ~Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePrePulse;
                    this._spiMosiMisoCs_option &=
                        ~Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePostPulse;
                    this._spiMosiMisoCs_option |= 0;
                }

                // Each shape property is read back, and only those reading true are logged. The
                // log therefore shows the decoded state after the change, not the value assigned.
                if( this.SpiConfigCSShapeFrame )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapeFrame={0}",
                                    this.SpiConfigCSShapeFrame));
                }
                if( this.SpiConfigCSShapePrePulse )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapePrePulse={0}",
                                    this.SpiConfigCSShapePrePulse));
                }
                if( this.SpiConfigCSShapePostPulse )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapePostPulse={0}",
                                    this.SpiConfigCSShapePostPulse));
                }
                if( this.SpiConfigCSShapeUnchanged )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapeUnchanged={0}",
                                    this.SpiConfigCSShapeUnchanged));
                }
            }
        }
        /// <summary>
        /// True when every bit of the frame constant is set. Assigning true clears both pulse bits
        /// and then sets that constant; assigning false changes nothing.
        /// </summary>
        public bool SpiConfigCSShapeFrame
        {
            get
            {
                return ((this._spiMosiMisoCs_option &
                         Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9)
                         ==
                        Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9);
            }
            set
            {
                if( value )
                {
                    this._spiMosiMisoCs_option &=
                        ~Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePrePulse;
                    this._spiMosiMisoCs_option &=
                        ~Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePostPulse;
                    this._spiMosiMisoCs_option |=
                        Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9;
                }

                if( this.SpiConfigCSShapeFrame )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapeFrame={0}",
                                    this.SpiConfigCSShapeFrame));
                }
                if( this.SpiConfigCSShapePrePulse )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapePrePulse={0}",
                                    this.SpiConfigCSShapePrePulse));
                }
                if( this.SpiConfigCSShapePostPulse )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapePostPulse={0}",
                                    this.SpiConfigCSShapePostPulse));
                }
                if( this.SpiConfigCSShapeUnchanged )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapeUnchanged={0}",
                                    this.SpiConfigCSShapeUnchanged));
                }
            }
        }
        /// <summary>
        /// True when the option's bits under the frame constant equal exactly CSShapePrePulse, so a
        /// frame setting or a mixture of bits reads as false.
        /// </summary>
        public bool SpiConfigCSShapePrePulse
        {
            get
            {
                return ((this._spiMosiMisoCs_option &
                         Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9)
                         ==
                        Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePrePulse);
            }
            set
            {
                if( value )
                {
                    // Clears every bit of the frame constant before setting the pre-pulse bits, so
                    // this shape replaces the others instead of mixing with them.
                    this._spiMosiMisoCs_option &=
                        ~Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9;
                    this._spiMosiMisoCs_option |=
                        Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePrePulse;
                }

                if( this.SpiConfigCSShapeFrame )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapeFrame={0}",
                                    this.SpiConfigCSShapeFrame));
                }
                if( this.SpiConfigCSShapePrePulse )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapePrePulse={0}",
                                    this.SpiConfigCSShapePrePulse));
                }
                if( this.SpiConfigCSShapePostPulse )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapePostPulse={0}",
                                    this.SpiConfigCSShapePostPulse));
                }
                if( this.SpiConfigCSShapeUnchanged )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapeUnchanged={0}",
                                    this.SpiConfigCSShapeUnchanged));
                }
            }
        }
        /// <summary>
        /// True when the bits under the frame constant equal exactly CSShapePostPulse.
        /// </summary>
        public bool SpiConfigCSShapePostPulse
        {
            get
            {
                return ((this._spiMosiMisoCs_option &
                         Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9)
                         ==
                        Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePostPulse);
            }
            set
            {
                if( value )
                {
                    // As with the pre-pulse setter, the frame constant's bits are cleared first so
                    // only the post-pulse pattern remains.
                    this._spiMosiMisoCs_option &=
                        ~Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSDefaultCSActiveLowCSShapeFrameCSPinIdK9;
                    this._spiMosiMisoCs_option |=
                        Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSShapePostPulse;
                }

                if( this.SpiConfigCSShapeFrame )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapeFrame={0}",
                                    this.SpiConfigCSShapeFrame));
                }
                if( this.SpiConfigCSShapePrePulse )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapePrePulse={0}",
                                    this.SpiConfigCSShapePrePulse));
                }
                if( this.SpiConfigCSShapePostPulse )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapePostPulse={0}",
                                    this.SpiConfigCSShapePostPulse));
                }
                if( this.SpiConfigCSShapeUnchanged )
                {
                    this.CmodLogComment(
                            String.Format("SpiConfigCSShapeUnchanged={0}",
                                    this.SpiConfigCSShapeUnchanged));
                }
            }
        }

        /// <summary>
        /// Maps the pin-ID bit group of the chip-select option to and from the numbers 1 to 30. The
        /// mapping is listed case by case rather than computed, so each number must appear in both
        /// the getter and the setter.
        /// </summary>
        public int SpiConfigCSPinId
        {
            get
            {
                // Only the CSPinIdMask bits take part in the match; the active-level and shape
                // bits are ignored here.
                switch (this._spiMosiMisoCs_option &
                        Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdMask)
                {
                    // 1..8
                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK1:
                        return (1);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK2:
                        return (2);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK3:
                        return (3);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK4:
                        return (4);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK5:
                        return (5);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK6:
                        return (6);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK7:
                        return (7);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK8:
                        return (8);

                    // 9
                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSActiveLow:
                    default:
                        // Reached for CSActiveLow and for every masked pattern that no other case
                        // names. Unknown patterns therefore read as 9.
                        return (9);

                    // 10..12
                    // KUNKNOWN


                    // 13..30
                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK13:
                        return (13);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK14:
                        return (14);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK15:
                        return (15);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK1PRIME:
                        return (16);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK2PRIME:
                        return (17);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK3PRIME:
                        return (18);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK4PRIME:
                        return (19);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK5PRIME:
                        return (20);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK6PRIME:
                        return (21);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK7PRIME:
                        return (22);

                    // 23
                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdMask:
                        // A group with every pin-ID bit set reads as 23, matching the setter's
                        // case 23.
                        return (23);

                    // 24
                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK9PRIME:
                        return (24);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK10PRIME:
                        return (25);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK11PRIME:
                        return (26);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK12PRIME:
                        return (27);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK13PRIME:
                        return (28);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK14PRIME:
                        return (29);

                    case Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK15PRIME:
                        return (30);
                }
            }
            set
            {
                // zero first
                this._spiMosiMisoCs_option &=
                    ~Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdMask;

                // The field was cleared just above, so each case ORs in exactly one pattern and no
                // bits remain from the previous pin.
                switch (value)
                {
                    // 1..8
                    case 1:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK1;
                        break;

                    case 2:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK2;
                        break;

                    case 3:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK3;
                        break;

                    case 4:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK4;
                        break;

                    case 5:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK5;
                        break;

                    case 6:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK6;
                        break;

                    case 7:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK7;
                        break;

                    case 8:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK8;
                        break;


                    // 9
                    default:
                        // Numbers with no case leave the pin-ID bits cleared. That includes 9
                        // through 12, 0 and anything above 30.
                        this._spiMosiMisoCs_option |= 0;
                        break;


                    // 10..12
                    // KUNKNOWN

                    // 13..15
                    case 13:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK13;
                        break;

                    case 14:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK14;
                        break;

                    case 15:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK15;
                        break;

                    // 16..22
                    case 16:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK1PRIME;
                        break;

                    case 17:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK2PRIME;
                        break;

                    case 18:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK3PRIME;
                        break;

                    case 19:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK4PRIME;
                        break;

                    case 20:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK5PRIME;
                        break;

                    case 21:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK6PRIME;
                        break;

                    case 22:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK7PRIME;
                        break;

                    // 23
                    case 23:
                        // Number 23 is encoded by setting the whole mask, which the getter's
                        // matching case decodes back to 23.
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdMask;
                        break;

                    // 24..30
                    case 24:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK9PRIME;
                        break;

                    case 25:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK10PRIME;
                        break;

                    case 26:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK11PRIME;
                        break;

                    case 27:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK12PRIME;
                        break;

                    case 28:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK13PRIME;
                        break;

                    case 29:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK14PRIME;
                        break;

                    case 30:
                        this._spiMosiMisoCs_option |=
                                Wrapper.CmdA00C_SpiMosiMisoCs_OptionEnum.CSPinIdK15PRIME;
                        break;
                }

                // Logs what the getter decodes after the change. Assigning 10, for example, logs
                // whatever the getter makes of the cleared bits rather than 10.
                this.CmodLogComment(
                        String.Format("SpiConfigCSPinId={0}",
                                this.SpiConfigCSPinId));
            }
        }

        /// <summary>
        /// The getter returns the cache. The setter sends the value through CmdA6_I2CSpeed and
        /// stores what the Wrapper writes to its out parameter, which can differ from the value
        /// assigned. Read the property again to see the result.
        /// </summary>
        public byte I2CSpeed
        {
            get
            {
                return (this._i2cSpeed);
            }
            set
            {
                this.LowLevelCommandWrappers.CmdA6_I2CSpeed(value,
                        out this._i2cSpeed);
            }
        }

        /// <summary>
        /// Same pattern as I2CSpeed, through CmdAD_SpiSpeed and the _spiSpeed cache.
        /// </summary>
        public byte SpiSpeed
        {
            get
            {
                return (this._spiSpeed);
            }
            set
            {
                this.LowLevelCommandWrappers.CmdAD_SpiSpeed(value,
                        out this._spiSpeed);
            }
        }

        /// <summary>
        /// Same pattern, through CmdAE_SpiConfig. The stored reply is what SpiConfigCPHA and
        /// SpiConfigCPOL then read and modify.
        /// </summary>
        public byte SpiConfig
        {
            get
            {
                return (this._spiConfig);
            }
            set
            {
                this.LowLevelCommandWrappers.CmdAE_SpiConfig(value,
                        out this._spiConfig);
            }
        }


        /// <summary>
        /// Reads bit 0 of the cached SPI config, so it reports 1 or 0 without contacting the board.
        /// </summary>
        public int SpiConfigCPHA
        {
            get
            {
                if( (this._spiConfig & 0x01) != 0 )
                {
                    return (1);
                }
                return (0);
            }
            set
            {
                // Starts from the cache, so the other bits are sent back as cached. If the cache
                // disagrees with the board, those cached bits are what get written. Example: cache
                // 0x02 with CPHA set to 1 sends 0x03.
                byte bitInstruction = this._spiConfig; // copy spiConfig

                if( value != 0 )
                {
                    bitInstruction |= 0x01;
                }
                else
                {
                    // 0xFE clears only bit 0: cache 0x03 with CPHA set to 0 sends 0x02.
                    bitInstruction &= 0xFE;
                }

                this.LowLevelCommandWrappers.CmdAE_SpiConfig(bitInstruction,
                    out this._spiConfig);
            }
        }

        /// <summary>
        /// Bit 1 of the cached SPI config, using the same read-modify-write pattern as
        /// SpiConfigCPHA.
        /// </summary>
        public int SpiConfigCPOL
        {
            get
            {
                if( (this._spiConfig & 0x02) != 0 )
                {
                    return (1);
                }
                return (0);
            }
            set
            {
                // Example: cache 0x03 with CPOL set to 0 sends 0x03 & 0xFD = 0x01, and the reply
                // replaces the cache.
                byte bitInstruction = this._spiConfig; // copy spiConfig

                if( value != 0 )
                {
                    bitInstruction |= 0x02;
                }
                else
                {
                    bitInstruction &= 0xFD;
                }

                this.LowLevelCommandWrappers.CmdAE_SpiConfig(bitInstruction,
                    out this._spiConfig);
            }
        }


        //
        //  SPI
        //
        //      Data transactions
        //

        public bool CmodSpiTransfer(byte[] mosiData, out byte[] misoBuffer)
        {
            // GetCurrentMethod().Name yields only the name CmodSpiTransfer, which is the same for
            // both overloads, so the log does not tell them apart.
            String pathAndMethod = MethodInfo.GetCurrentMethod().Name;

            int payloadLength = mosiData.Length;

            // Sized to the payload and prefilled with 0x55, so the caller gets a full-length array
            // even when the method returns false before any transfer.
            misoBuffer = new byte[payloadLength];
            int i = 0;
            for( ; i < payloadLength; ++i)
            {
                misoBuffer[i] = 0x55;
            }

            // The log preview shows at most four bytes. Five bytes 01 to 05 give "CmodSpiTransfer
            // send ( 0x01, 0x02, 0x03, 0x04, ... )", and two bytes AB CD give "( 0xab, 0xcd )".
            uint logTxRequiredPrefixByteSendCount = 4;
            String strLogCol3Comment = pathAndMethod + " send (";
            uint j = 0;
            for (; j < payloadLength; j++)
            {
                if (j >= logTxRequiredPrefixByteSendCount)
                {
                    strLogCol3Comment += " ...";
                    break;
                }

                strLogCol3Comment +=
                        String.Format(
                                " 0x{0:x2}", mosiData[j]);
                if( j + 1 < payloadLength )
                {
                    strLogCol3Comment += ",";
                }
            }
            strLogCol3Comment += " )";

            this.CmodLogComment(
                    strLogCol3Comment
                    );

            // The preview is logged before this check, so transfers refused for lack of a
            // connection still appear in the log.
            if( this.IsConnected == false )
            {
                return false;
            }

            // The combined CmdA00A command is used only for pin 9, frame shape and active-low
            // selection. If it returns false, the CmdA00C path or the byte loop runs next, and
            // misoBuffer holds whatever the failed call assigned to its out parameter.
            if( this.LowLevelCommandWrappers.SupportsCmdA00A )
            {
                if( this.SpiConfigCSPinId == 9 &&
                    this.SpiConfigCSShapeFrame &&
                    this.SpiConfigCSActiveHigh == false )
                {
                    if( this.LowLevelCommandWrappers.CmdA00A_SpiMosiMiso(
                            mosiData, out misoBuffer) )
                    {
                        return true;
                    }
                }
            }

            // Sends the current chip-select option along with the data, so any pin, shape and
            // polarity set through the SpiConfigCS properties applies on this path.
            if( this.LowLevelCommandWrappers.SupportsCmdA00C )
            {
                if( this.LowLevelCommandWrappers.CmdA00C_SpiMosiMisoCs(
                        this._spiMosiMisoCs_option, mosiData, out misoBuffer) )
                {
                    return true;
                }
            }

            // Fall back to one byte at a time, framed by the chip select pin
            bool success = true;
            // The fallback drives the chip select pin to its active level before the bytes and to
            // its inactive level after them.
            // It uses the numeric pin ID through CmodPinWrite, which sends a command only for pins
            // 0 to 15.
            success &= this.CmodPinWrite(this.SpiConfigCSPinId, this.SpiConfigCSActiveHigh ? 1 : 0);
            // Uses &= rather than an early return. After a failed byte the remaining bytes and the
            // closing chip-select write still run, and the result is false if any step failed.
            for( i = 0; i < payloadLength; ++i)
            {
                byte misoByte = 0xAA;
                success &= this.LowLevelCommandWrappers.CmdAF_SpiByte(
                        mosiData[i], out misoByte);
                misoBuffer[i] = misoByte;
            }
            // With active-high selection the pin goes to 1 before the bytes and 0 after; otherwise
            // it goes 0 then 1.
            success &= this.CmodPinWrite(this.SpiConfigCSPinId, this.SpiConfigCSActiveHigh ? 0 : 1);

            return success;
        }


        /// <summary>
        /// Write-only transfer. It tries CmdA00B under the same default chip-select condition as
        /// CmdA00A; otherwise it runs the full transfer and discards the received bytes. On that
        /// second path the byte preview is logged twice, once here and once in the other overload.
        /// </summary>
        public bool CmodSpiTransfer(byte[] mosiData)
        {
            String pathAndMethod = MethodInfo.GetCurrentMethod().Name;

            int payloadLength = mosiData.Length;

            uint logTxRequiredPrefixByteSendCount = 4;
            String strLogCol3Comment = pathAndMethod + " send (";
            uint j = 0;
            for (; j < payloadLength; j++)
            {
                if (j >= logTxRequiredPrefixByteSendCount)
                {
                    strLogCol3Comment += " ...";
                    break;
                }

                strLogCol3Comment +=
                        String.Format(
                                " 0x{0:x2}", mosiData[j]);
                if( j + 1 < payloadLength )
                {
                    strLogCol3Comment += ",";
                }
            }
            strLogCol3Comment += " )";

            this.CmodLogComment(
                    strLogCol3Comment
                    );

            if( this.IsConnected == false )
            {
                return false;
            }

            if( this.LowLevelCommandWrappers.SupportsCmdA00B )
            {
                if( this.SpiConfigCSPinId == 9 &&
                    this.SpiConfigCSShapeFrame &&
                    this.SpiConfigCSActiveHigh == false )
                {
                    if( this.LowLevelCommandWrappers.CmdA00B_SpiMosiOnly(mosiData) )
                    {
                        return true;
                    }
                }
            }

            byte[] misoDataNotReturned;

            // The received bytes are received and then dropped, so this path costs the same bus
            // time as a full transfer.
            return CmodSpiTransfer(mosiData, out misoDataNotReturned);
        }

        //
        //  I2C
        //
        //      Data transactions
        //

        public bool CmodI2CWriteAndReadBytes(
            byte deviceAddr8,
            byte[] I2C_WriteBuf, int payloadReadCount,
            out byte [] receivedData
            )
        {
            // When not connected, receivedData is an empty array rather than one of
            // payloadReadCount bytes.
            if( this.IsConnected == false )
            {
                receivedData = new byte[0];

                return (false);
            }

            // When supported, the whole write, read and stop is sent as one CmdA005 command and
            // its result is returned as is. The sequence below is the fallback.
            if (this.LowLevelCommandWrappers.SupportsCmdA005) {
                return this.LowLevelCommandWrappers.CmdA005_I2CWriteReadStop(deviceAddr8, I2C_WriteBuf, payloadReadCount, out receivedData);
            }

            // deviceAddr8 is the 8-bit address with the direction in bit 0. For 0x91, the write
            // form is 0x90 and the read form is 0x91, whatever bit 0 was on input.
            byte deviceAddr8NoRnW = (byte)(deviceAddr8 & ~0x01);
            byte deviceAddr8WithRnW = (byte)(deviceAddr8 | 0x01);

            // Allocated before the bus is touched, so after a failure part way through, the unread
            // tail stays zero.
            receivedData = new byte[payloadReadCount];

            // A failed start returns without sending a stop, unlike every later failure.
            if( this.LowLevelCommandWrappers.CmdA000_i2cStart() == false )
            {
                return (false);
            }

            // With nothing to write, the read count picks the direction. Zero reads send the write
            // address alone, and with the closing stop this forms an address-only probe.
            if( I2C_WriteBuf.Length == 0 )
            {
                if( payloadReadCount == 0 )
                {
                    if( this.LowLevelCommandWrappers.CmdA1_I2CWriteData(
                                    deviceAddr8NoRnW) == false )
                    {
                        // Every failure after the start sends a stop first so the bus is released.
                        // The stop's own result is ignored on these paths.
                        this.LowLevelCommandWrappers.CmdA3_I2CStop();
                        return (false);
                    }
                }
                else
                {
                    if( this.LowLevelCommandWrappers.CmdA1_I2CWriteData(
                                    deviceAddr8WithRnW) == false )
                    {
                        this.LowLevelCommandWrappers.CmdA3_I2CStop();
                        return (false);
                    }
                }
            }

            // If there is a write-followed-by-a-Sr-read,
            //  use Sr-repeated-start rather than performing two separate
            //  transmissions
            if( I2C_WriteBuf.Length > 0 )
            {
                // The write address goes first, then each buffer byte in order. Any byte that
                // fails stops the whole transaction.
                if( this.LowLevelCommandWrappers.CmdA1_I2CWriteData(
                           deviceAddr8NoRnW) == false )
                {
                    this.LowLevelCommandWrappers.CmdA3_I2CStop();
                    return (false);
                }

                int i = 0;
                for( ; i < I2C_WriteBuf.Length; ++i)
                {
                    if( this.LowLevelCommandWrappers.CmdA1_I2CWriteData(
                               I2C_WriteBuf[i]) == false )
                    {
                        this.LowLevelCommandWrappers.CmdA3_I2CStop();
                        return (false);
                    }
                }

                // Only a write followed by reads needs the repeated start and the read-form
                // address; a pure write goes straight to the final stop.
                if( payloadReadCount > 0 )
                {
                    if( this.LowLevelCommandWrappers.CmdA001_i2cRepeatedStart()
                        == false )
                    {
                        this.LowLevelCommandWrappers.CmdA3_I2CStop();
                        return (false);
                    }
                    if( this.LowLevelCommandWrappers.CmdA1_I2CWriteData(
                               deviceAddr8WithRnW) == false )
                    {
                        this.LowLevelCommandWrappers.CmdA3_I2CStop();
                        return (false);
                    }
                }
            }

            if( payloadReadCount > 0 )
            {
                // Burst mode
                int i = 0;
                byte receivedDataSingleByte;
                // All bytes but the last are read with ACK, and the final one with NACK to end the
                // read. For a count of 3 that is two ACK reads and one NACK read. A failed read
                // sends the stop and fails the call.
                for( int j=(payloadReadCount - 1); j > 0; --j)
                {
                    // Bytes are stored in arrival order through i, which reaches payloadReadCount
                    // after the last read below.
                    if( this.LowLevelCommandWrappers.CmdA201_I2CReadACKMore(out
                                       receivedDataSingleByte) == false )
                    {
                        this.LowLevelCommandWrappers.CmdA3_I2CStop();
                        return (false);
                    }

                    receivedData[i++] = receivedDataSingleByte;
                }

                if( this.LowLevelCommandWrappers.CmdA200_I2CReadNACKLast(out
                               receivedDataSingleByte) == false )
                {
                    this.LowLevelCommandWrappers.CmdA3_I2CStop();
                    return (false);
                }

                receivedData[i++] = receivedDataSingleByte;
            }

            // The final stop decides the result, so a transfer whose bytes all arrived still
            // returns false if the stop fails.
            if( this.LowLevelCommandWrappers.CmdA3_I2CStop() == false )
            {
                return (false);
            }
            return (true);
        }

        public bool CmodPMBusGroupCommand(
            byte deviceAddr8,
            byte[] I2C_WriteBuf, int payloadReadCount,
            out byte [] receivedData
            )
        {
            if( this.IsConnected == false )
            {
                receivedData = new byte[0];

                return (false);
            }

            receivedData = new byte[payloadReadCount];

            return (false);
        }

        //
        //  Bit fields
        //


        /// <param name="compositeValue">
        /// The composite value.
        /// </param>
        /// <param name="bitMaskRightJustified">
        /// Right-justified bitmask for desired field.
        /// </param>
        /// <param name="bitLocation">
        /// Bit field's location within the compositeValue.
        /// </param>
        public static uint UnpackBitField(
            uint compositeValue, uint bitMaskRightJustified, uint bitLocation)
        {
            // Shifts the field down to bit 0, then masks it. Example: composite 0xABCD, mask 0xF
            // and location 4 give 0xABC & 0xF = 0xC.
            return ((compositeValue >> (int)bitLocation) &
                    bitMaskRightJustified);
        }

        /// <param name="bitMaskAbsolute">
        /// Absolute bitmask to address the desired bit field.
        /// </param>
        public static uint UnpackBitField(
            uint compositeValue, uint bitMaskAbsolute)
        {
            uint pMask = bitMaskAbsolute;
            // Guards the loop below, which would never end for a zero mask because no set bit
            // would ever reach bit 0.
            if( pMask == 0 )
            {
                return (0); // uninitialized or invalid bitfield
            }
            uint bitLocation = 0;
            // Counts trailing zero bits to find the field's location. Mask 0x00F0 gives location 4
            // and right-justified mask 0xF, so composite 0xABCD again yields 0xC.
            while( (pMask & 0x01) == 0 )
            {
                pMask >>= 1;
                bitLocation += 1;
            }

            // Non-contiguous masks keep their gaps: 0x50 gives location 4 and mask 0x5, so bits 4
            // and 6 come back at positions 0 and 2.
            uint bitMaskRightJustified = pMask;

            return (UnpackBitField(compositeValue,
                                   bitMaskRightJustified, bitLocation));
        }


        /// <param name="bitMaskRightJustified">
        /// Right-justified bitmask for desired field.
        /// </param>
        /// <param name="bitLocation">
        /// Bit field's location within the compositeValue.
        /// </param>
        public static uint PackBitField(
            uint fieldValue, uint bitMaskRightJustified, uint bitLocation)
        {
            // Masks before shifting, so excess bits are dropped. Value 0x1C with mask 0xF and
            // location 4 gives 0xC0. C# uses only the low 5 bits of a uint shift count, so
            // location 32 shifts by 0.
            return ((fieldValue & bitMaskRightJustified) << (int)bitLocation);
        }

        /// <param name="bitMaskAbsolute">
        /// Absolute bitmask to address the desired bit field.
        /// </param>
        public static uint PackBitField(
            uint fieldValue, uint bitMaskAbsolute)
        {
            // Same trailing-zero scan and zero-mask guard as the absolute UnpackBitField. Value
            // 0xC with mask 0x00F0 gives 0xC0.
            uint pMask = bitMaskAbsolute;
            if( pMask == 0 )
            {
                return (0); // uninitialized or invalid bitfield
            }
            uint bitLocation = 0;
            while( (pMask & 0x01) == 0 )
            {
                pMask >>= 1;
                bitLocation += 1;
            }

            uint bitMaskRightJustified = pMask;


            return (PackBitField(fieldValue,
                                 bitMaskRightJustified, bitLocation));
        }


        /// <summary>
        /// These CmodGUI forwarders return exactly what the matching UnpackBitField or PackBitField
        /// overload returns for the same arguments.
        /// </summary>
        public static uint CmodGUI_ReadBitField(
            uint compositeValue, uint bitMaskRightJustified, uint bitLocation)
        {
            return (
                    CmodCommFirmware.UnpackBitField(
                            compositeValue,
                            bitMaskRightJustified, bitLocation
                    )
            );
        }

        public static uint CmodGUI_ReadBitField(
            uint compositeValue, uint bitMaskAbsolute)
        {
            return (
                    CmodCommFirmware.UnpackBitField(
                            compositeValue,
                            bitMaskAbsolute
                    )
            );
        }


        public static uint CmodGUI_WriteBitField(
            uint fieldValue, uint bitMaskRightJustified, uint bitLocation)
        {
            return (
                    CmodCommFirmware.PackBitField(
                            fieldValue,
                            bitMaskRightJustified, bitLocation
                    )
            );
        }

        public static uint CmodGUI_WriteBitField(
            uint fieldValue, uint bitMaskAbsolute)
        {
            return (
                    CmodCommFirmware.PackBitField(
                            fieldValue,
                            bitMaskAbsolute
                    )
            );
        }


        //
        //  Digital IO
        //
        //      1 pin at a time
        //


        public enum CmodGPIOPinID_enum : int
        {
            /// <summary>
            /// Each value is port times 8 plus bit, so P3_5 is 3 * 8 + 5 = 29 and P31_7 is 255, the
            /// largest byte value.
            /// </summary>
            CmodGPIOPinID_P0_0  = 0,
            CmodGPIOPinID_P0_1  = 1,
            CmodGPIOPinID_P0_2  = 2,
            CmodGPIOPinID_P0_3  = 3,
            CmodGPIOPinID_P0_4  = 4,
            CmodGPIOPinID_P0_5  = 5,
            CmodGPIOPinID_P0_6  = 6,
            CmodGPIOPinID_P0_7  = 7,

            CmodGPIOPinID_P1_0  = 8,
            CmodGPIOPinID_P1_1  = 9,
            CmodGPIOPinID_P1_2  = 10,
            CmodGPIOPinID_P1_3  = 11,
            CmodGPIOPinID_P1_4  = 12,
            CmodGPIOPinID_P1_5  = 13,
            CmodGPIOPinID_P1_6  = 14,
            CmodGPIOPinID_P1_7  = 15,

            CmodGPIOPinID_P2_0  = 16,
            CmodGPIOPinID_P2_1  = 17,
            CmodGPIOPinID_P2_2  = 18,
            CmodGPIOPinID_P2_3  = 19,
            CmodGPIOPinID_P2_4  = 20,
            CmodGPIOPinID_P2_5  = 21,
            CmodGPIOPinID_P2_6  = 22,
            CmodGPIOPinID_P2_7  = 23,

            CmodGPIOPinID_P3_0  = 24,
            CmodGPIOPinID_P3_1  = 25,
            CmodGPIOPinID_P3_2  = 26,
            CmodGPIOPinID_P3_3  = 27,
            CmodGPIOPinID_P3_4  = 28,
            CmodGPIOPinID_P3_5  = 29,
            CmodGPIOPinID_P3_6  = 30,
            CmodGPIOPinID_P3_7  = 31,

            CmodGPIOPinID_P4_0  = 32,
            CmodGPIOPinID_P4_1  = 33,
            CmodGPIOPinID_P4_2  = 34,
            CmodGPIOPinID_P4_3  = 35,
            CmodGPIOPinID_P4_4  = 36,
            CmodGPIOPinID_P4_5  = 37,
            CmodGPIOPinID_P4_6  = 38,
            CmodGPIOPinID_P4_7  = 39,

            CmodGPIOPinID_P5_0  = 40,
            CmodGPIOPinID_P5_1  = 41,
            CmodGPIOPinID_P5_2  = 42,
            CmodGPIOPinID_P5_3  = 43,
            CmodGPIOPinID_P5_4  = 44,
            CmodGPIOPinID_P5_5  = 45,
            CmodGPIOPinID_P5_6  = 46,
            CmodGPIOPinID_P5_7  = 47,

            CmodGPIOPinID_P6_0  = 48,
            CmodGPIOPinID_P6_1  = 49,
            CmodGPIOPinID_P6_2  = 50,
            CmodGPIOPinID_P6_3  = 51,
            CmodGPIOPinID_P6_4  = 52,
            CmodGPIOPinID_P6_5  = 53,
            CmodGPIOPinID_P6_6  = 54,
            CmodGPIOPinID_P6_7  = 55,

            CmodGPIOPinID_P7_0  = 56,
            CmodGPIOPinID_P7_1  = 57,
            CmodGPIOPinID_P7_2  = 58,
            CmodGPIOPinID_P7_3  = 59,
            CmodGPIOPinID_P7_4  = 60,
            CmodGPIOPinID_P7_5  = 61,
            CmodGPIOPinID_P7_6  = 62,
            CmodGPIOPinID_P7_7  = 63,

            CmodGPIOPinID_P8_0  = 64,
            CmodGPIOPinID_P8_1  = 65,
            CmodGPIOPinID_P8_2  = 66,
            CmodGPIOPinID_P8_3  = 67,
            CmodGPIOPinID_P8_4  = 68,
            CmodGPIOPinID_P8_5  = 69,
            CmodGPIOPinID_P8_6  = 70,
            CmodGPIOPinID_P8_7  = 71,

            CmodGPIOPinID_P9_0  = 72,
            CmodGPIOPinID_P9_1  = 73,
            CmodGPIOPinID_P9_2  = 74,
            CmodGPIOPinID_P9_3  = 75,
            CmodGPIOPinID_P9_4  = 76,
            CmodGPIOPinID_P9_5  = 77,
            CmodGPIOPinID_P9_6  = 78,
            CmodGPIOPinID_P9_7  = 79,

            CmodGPIOPinID_P10_0 = 80,
            CmodGPIOPinID_P10_1 = 81,
            CmodGPIOPinID_P10_2 = 82,
            CmodGPIOPinID_P10_3 = 83,
            CmodGPIOPinID_P10_4 = 84,
            CmodGPIOPinID_P10_5 = 85,
            CmodGPIOPinID_P10_6 = 86,
            CmodGPIOPinID_P10_7 = 87,

            CmodGPIOPinID_P11_0 = 88,
            CmodGPIOPinID_P11_1 = 89,
            CmodGPIOPinID_P11_2 = 90,
            CmodGPIOPinID_P11_3 = 91,
            CmodGPIOPinID_P11_4 = 92,
            CmodGPIOPinID_P11_5 = 93,
            CmodGPIOPinID_P11_6 = 94,
            CmodGPIOPinID_P11_7 = 95,

            CmodGPIOPinID_P12_0 = 96,
            CmodGPIOPinID_P12_1 = 97,
            CmodGPIOPinID_P12_2 = 98,
            CmodGPIOPinID_P12_3 = 99,
            CmodGPIOPinID_P12_4 = 100,
            CmodGPIOPinID_P12_5 = 101,
            CmodGPIOPinID_P12_6 = 102,
            CmodGPIOPinID_P12_7 = 103,

            CmodGPIOPinID_P13_0 = 104,
            CmodGPIOPinID_P13_1 = 105,
            CmodGPIOPinID_P13_2 = 106,
            CmodGPIOPinID_P13_3 = 107,
            CmodGPIOPinID_P13_4 = 108,
            CmodGPIOPinID_P13_5 = 109,
            CmodGPIOPinID_P13_6 = 110,
            CmodGPIOPinID_P13_7 = 111,

            CmodGPIOPinID_P14_0 = 112,
            CmodGPIOPinID_P14_1 = 113,
            CmodGPIOPinID_P14_2 = 114,
            CmodGPIOPinID_P14_3 = 115,
            CmodGPIOPinID_P14_4 = 116,
            CmodGPIOPinID_P14_5 = 117,
            CmodGPIOPinID_P14_6 = 118,
            CmodGPIOPinID_P14_7 = 119,

            CmodGPIOPinID_P15_0 = 120,
            CmodGPIOPinID_P15_1 = 121,
            CmodGPIOPinID_P15_2 = 122,
            CmodGPIOPinID_P15_3 = 123,
            CmodGPIOPinID_P15_4 = 124,
            CmodGPIOPinID_P15_5 = 125,
            CmodGPIOPinID_P15_6 = 126,
            CmodGPIOPinID_P15_7 = 127,

            CmodGPIOPinID_P16_0 = 128,
            CmodGPIOPinID_P16_1 = 129,
            CmodGPIOPinID_P16_2 = 130,
            CmodGPIOPinID_P16_3 = 131,
            CmodGPIOPinID_P16_4 = 132,
            CmodGPIOPinID_P16_5 = 133,
            CmodGPIOPinID_P16_6 = 134,
            CmodGPIOPinID_P16_7 = 135,

            CmodGPIOPinID_P17_0 = 136,
            CmodGPIOPinID_P17_1 = 137,
            CmodGPIOPinID_P17_2 = 138,
            CmodGPIOPinID_P17_3 = 139,
            CmodGPIOPinID_P17_4 = 140,
            CmodGPIOPinID_P17_5 = 141,
            CmodGPIOPinID_P17_6 = 142,
            CmodGPIOPinID_P17_7 = 143,

            CmodGPIOPinID_P18_0 = 144,
            CmodGPIOPinID_P18_1 = 145,
            CmodGPIOPinID_P18_2 = 146,
            CmodGPIOPinID_P18_3 = 147,
            CmodGPIOPinID_P18_4 = 148,
            CmodGPIOPinID_P18_5 = 149,
            CmodGPIOPinID_P18_6 = 150,
            CmodGPIOPinID_P18_7 = 151,

            CmodGPIOPinID_P19_0 = 152,
            CmodGPIOPinID_P19_1 = 153,
            CmodGPIOPinID_P19_2 = 154,
            CmodGPIOPinID_P19_3 = 155,
            CmodGPIOPinID_P19_4 = 156,
            CmodGPIOPinID_P19_5 = 157,
            CmodGPIOPinID_P19_6 = 158,
            CmodGPIOPinID_P19_7 = 159,

            CmodGPIOPinID_P20_0 = 160,
            CmodGPIOPinID_P20_1 = 161,
            CmodGPIOPinID_P20_2 = 162,
            CmodGPIOPinID_P20_3 = 163,
            CmodGPIOPinID_P20_4 = 164,
            CmodGPIOPinID_P20_5 = 165,
            CmodGPIOPinID_P20_6 = 166,
            CmodGPIOPinID_P20_7 = 167,

            CmodGPIOPinID_P21_0 = 168,
            CmodGPIOPinID_P21_1 = 169,
            CmodGPIOPinID_P21_2 = 170,
            CmodGPIOPinID_P21_3 = 171,
            CmodGPIOPinID_P21_4 = 172,
            CmodGPIOPinID_P21_5 = 173,
            CmodGPIOPinID_P21_6 = 174,
            CmodGPIOPinID_P21_7 = 175,

            CmodGPIOPinID_P22_0 = 176,
            CmodGPIOPinID_P22_1 = 177,
            CmodGPIOPinID_P22_2 = 178,
            CmodGPIOPinID_P22_3 = 179,
            CmodGPIOPinID_P22_4 = 180,
            CmodGPIOPinID_P22_5 = 181,
            CmodGPIOPinID_P22_6 = 182,
            CmodGPIOPinID_P22_7 = 183,

            CmodGPIOPinID_P23_0 = 184,
            CmodGPIOPinID_P23_1 = 185,
            CmodGPIOPinID_P23_2 = 186,
            CmodGPIOPinID_P23_3 = 187,
            CmodGPIOPinID_P23_4 = 188,
            CmodGPIOPinID_P23_5 = 189,
            CmodGPIOPinID_P23_6 = 190,
            CmodGPIOPinID_P23_7 = 191,

            CmodGPIOPinID_P24_0 = 192,
            CmodGPIOPinID_P24_1 = 193,
            CmodGPIOPinID_P24_2 = 194,
            CmodGPIOPinID_P24_3 = 195,
            CmodGPIOPinID_P24_4 = 196,
            CmodGPIOPinID_P24_5 = 197,
            CmodGPIOPinID_P24_6 = 198,
            CmodGPIOPinID_P24_7 = 199,

            CmodGPIOPinID_P25_0 = 200,
            CmodGPIOPinID_P25_1 = 201,
            CmodGPIOPinID_P25_2 = 202,
            CmodGPIOPinID_P25_3 = 203,
            CmodGPIOPinID_P25_4 = 204,
            CmodGPIOPinID_P25_5 = 205,
            CmodGPIOPinID_P25_6 = 206,
            CmodGPIOPinID_P25_7 = 207,

            CmodGPIOPinID_P26_0 = 208,
            CmodGPIOPinID_P26_1 = 209,
            CmodGPIOPinID_P26_2 = 210,
            CmodGPIOPinID_P26_3 = 211,
            CmodGPIOPinID_P26_4 = 212,
            CmodGPIOPinID_P26_5 = 213,
            CmodGPIOPinID_P26_6 = 214,
            CmodGPIOPinID_P26_7 = 215,

            CmodGPIOPinID_P27_0 = 216,
            CmodGPIOPinID_P27_1 = 217,
            CmodGPIOPinID_P27_2 = 218,
            CmodGPIOPinID_P27_3 = 219,
            CmodGPIOPinID_P27_4 = 220,
            CmodGPIOPinID_P27_5 = 221,
            CmodGPIOPinID_P27_6 = 222,
            CmodGPIOPinID_P27_7 = 223,

            CmodGPIOPinID_P28_0 = 224,
            CmodGPIOPinID_P28_1 = 225,
            CmodGPIOPinID_P28_2 = 226,
            CmodGPIOPinID_P28_3 = 227,
            CmodGPIOPinID_P28_4 = 228,
            CmodGPIOPinID_P28_5 = 229,
            CmodGPIOPinID_P28_6 = 230,
            CmodGPIOPinID_P28_7 = 231,

            CmodGPIOPinID_P29_0 = 232,
            CmodGPIOPinID_P29_1 = 233,
            CmodGPIOPinID_P29_2 = 234,
            CmodGPIOPinID_P29_3 = 235,
            CmodGPIOPinID_P29_4 = 236,
            CmodGPIOPinID_P29_5 = 237,
            CmodGPIOPinID_P29_6 = 238,
            CmodGPIOPinID_P29_7 = 239,

            CmodGPIOPinID_P30_0 = 240,
            CmodGPIOPinID_P30_1 = 241,
            CmodGPIOPinID_P30_2 = 242,
            CmodGPIOPinID_P30_3 = 243,
            CmodGPIOPinID_P30_4 = 244,
            CmodGPIOPinID_P30_5 = 245,
            CmodGPIOPinID_P30_6 = 246,
            CmodGPIOPinID_P30_7 = 247,

            CmodGPIOPinID_P31_0 = 248,
            CmodGPIOPinID_P31_1 = 249,
            CmodGPIOPinID_P31_2 = 250,
            CmodGPIOPinID_P31_3 = 251,
            CmodGPIOPinID_P31_4 = 252,
            CmodGPIOPinID_P31_5 = 253,
            CmodGPIOPinID_P31_6 = 254,
            CmodGPIOPinID_P31_7 = 255
        }

        //
        //  Digital IO
        //
        //      Multiple pins at a time
        //

        public enum CmodGPIO_8PinBankID_enum : int
        {
            /// <summary>
            /// Each bank ID equals the pin ID of the bank's bit 0, so P5 is 40, the same number as
            /// CmodGPIOPinID_P5_0.
            /// </summary>
            CmodGPIO_8PinBankID_P0  = 0,
            CmodGPIO_8PinBankID_P1  = 8,
            CmodGPIO_8PinBankID_P2  = 16,
            CmodGPIO_8PinBankID_P3  = 24,
            CmodGPIO_8PinBankID_P4  = 32,
            CmodGPIO_8PinBankID_P5  = 40,
            CmodGPIO_8PinBankID_P6  = 48,
            CmodGPIO_8PinBankID_P7  = 56,

            CmodGPIO_8PinBankID_P8  = 64,
            CmodGPIO_8PinBankID_P9  = 72,
            CmodGPIO_8PinBankID_P10 = 80,
            CmodGPIO_8PinBankID_P11 = 88,
            CmodGPIO_8PinBankID_P12 = 96,
            CmodGPIO_8PinBankID_P13 = 104,
            CmodGPIO_8PinBankID_P14 = 112,
            CmodGPIO_8PinBankID_P15 = 120,

            CmodGPIO_8PinBankID_P16 = 128,
            CmodGPIO_8PinBankID_P17 = 136,
            CmodGPIO_8PinBankID_P18 = 144,
            CmodGPIO_8PinBankID_P19 = 152,
            CmodGPIO_8PinBankID_P20 = 160,
            CmodGPIO_8PinBankID_P21 = 168,
            CmodGPIO_8PinBankID_P22 = 176,
            CmodGPIO_8PinBankID_P23 = 184,

            CmodGPIO_8PinBankID_P24 = 192,
            CmodGPIO_8PinBankID_P25 = 200,
            CmodGPIO_8PinBankID_P26 = 208,
            CmodGPIO_8PinBankID_P27 = 216,
            CmodGPIO_8PinBankID_P28 = 224,
            CmodGPIO_8PinBankID_P29 = 232,
            CmodGPIO_8PinBankID_P30 = 240,
            CmodGPIO_8PinBankID_P31 = 248
        }

        /// <summary>
        /// Each 16-pin bank starts at the pin ID of its lower port's bit 0. P2_P3 is 16, covering
        /// pin IDs 16 to 31.
        /// </summary>
        public enum CmodGPIO_16PinBankID_enum : int
        {
            CmodGPIO_16PinBankID_P0_P1      = 0,
            CmodGPIO_16PinBankID_P2_P3      = 16,
            CmodGPIO_16PinBankID_P4_P5      = 32,
            CmodGPIO_16PinBankID_P6_P7      = 48,
            CmodGPIO_16PinBankID_P8_P9      = 64,
            CmodGPIO_16PinBankID_P10_P11    = 80,
            CmodGPIO_16PinBankID_P12_P13    = 96,
            CmodGPIO_16PinBankID_P14_P15    = 112,
            CmodGPIO_16PinBankID_P16_P17    = 128,
            CmodGPIO_16PinBankID_P18_P19    = 144,
            CmodGPIO_16PinBankID_P20_P21    = 160,
            CmodGPIO_16PinBankID_P22_P23    = 176,
            CmodGPIO_16PinBankID_P24_P25    = 192,
            CmodGPIO_16PinBankID_P26_P27    = 208,
            CmodGPIO_16PinBankID_P28_P29    = 224,
            CmodGPIO_16PinBankID_P30_P31    = 240
        }

        /// <summary>
        /// Each 32-pin bank spans four ports. P4_P7 starts at 32 and covers pin IDs 32 to 63.
        /// </summary>
        public enum CmodGPIO_32PinBankID_enum : int
        {
            CmodGPIO_32PinBankID_P0_P3          = 0,
            CmodGPIO_32PinBankID_P4_P7          = 32,
            CmodGPIO_32PinBankID_P8_P11         = 64,
            CmodGPIO_32PinBankID_P12_P15        = 96,
            CmodGPIO_32PinBankID_P16_P19        = 128,
            CmodGPIO_32PinBankID_P20_P23        = 160,
            CmodGPIO_32PinBankID_P24_P27        = 192,
            CmodGPIO_32PinBankID_P28_P31        = 224
        }

        /// <summary>
        /// Each 64-pin bank spans eight ports. P8_P15 starts at 64 and covers pin IDs 64 to 127.
        /// </summary>
        public enum CmodGPIO_64PinBankID_enum : int
        {
            CmodGPIO_64PinBankID_P0_P7          = 0,
            CmodGPIO_64PinBankID_P8_P15         = 64,
            CmodGPIO_64PinBankID_P16_P23        = 128,
            CmodGPIO_64PinBankID_P24_P31        = 192
        }

        /// <param name="pinId">
        /// Pin Index.
        /// </param>
        public int CmodPinRead(int pinID)
        {
            // Builds the log comment "CmodPinRead(pinID=n)" for the outgoing command line.
            String pathAndMethod = MethodInfo.GetCurrentMethod().Name;
            pathAndMethod = string.Format("{0}(pinID={1})", pathAndMethod, pinID);

            byte[] commandBuffer = null;
            // Only 0 to 15 have command codes. Each request is the pin's get code followed by
            // 0x00.
            switch (pinID)
            {
                case 0:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K0, 0x00 };
                    break;

                case 1:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K1, 0x00 };
                    break;

                case 2:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K2, 0x00 };
                    break;

                case 3:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K3, 0x00 };
                    break;

                case 4:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K4, 0x00 };
                    break;

                case 5:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K5, 0x00 };
                    break;

                case 6:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K6, 0x00 };
                    break;

                case 7:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K7, 0x00 };
                    break;

                case 8:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K8, 0x00 };
                    break;

                case 9:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K9, 0x00 };
                    break;

                case 10:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K10, 0x00 };
                    break;

                case 11:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K11, 0x00 };
                    break;

                case 12:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K12, 0x00 };
                    break;

                case 13:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K13, 0x00 };
                    break;

                case 14:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K14, 0x00 };
                    break;

                case 15:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOget_K15, 0x00 };
                    break;
            }
            // The board answers with one byte, which is returned as the pin value.
            uint resultLength = 1;

            if (this.CmodCommStringWrite(commandBuffer,
                            (uint)commandBuffer.Length, resultLength, pathAndMethod)
                    == false)
            {
              // A failed exchange returns 0, the same value as a pin that reads low.
              return 0;
            }

           // Byte 0 of the shared reply buffer, read right after the exchange that filled it and
           // before any other exchange can replace it.
           byte valueBuf_0_1 = this.CmodCommResultChar(0);

            pathAndMethod = string.Format("CmodPinRead(pinID={0}) = {1}", pinID, valueBuf_0_1);
            CmodLogComment(pathAndMethod);
            return valueBuf_0_1;
        }



        /// <param name="pinId">
        /// Pin Index.
        /// </param>
        /// <param name="pinValue">
        /// Pin Value.
        /// </param>
        public bool CmodPinWrite(int pinID, int pinValue)
        {
            String pathAndMethod = MethodInfo.GetCurrentMethod().Name;
            pathAndMethod = string.Format("{0}(pinID={1},value={2})", pathAndMethod, pinID, pinValue);

            byte[] commandBuffer = null;
            // Only 0 to 15 have set codes. pinValue is cast to byte, so only its low 8 bits are
            // sent: 1 sends 0x01, and 257 also sends 0x01.
            switch (pinID)
            {
                case 0:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K0, (byte)pinValue };
                    break;

                case 1:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K1, (byte)pinValue };
                    break;

                case 2:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K2, (byte)pinValue };
                    break;

                case 3:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K3, (byte)pinValue };
                    break;

                case 4:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K4, (byte)pinValue };
                    break;

                case 5:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K5, (byte)pinValue };
                    break;

                case 6:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K6, (byte)pinValue };
                    break;

                case 7:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K7, (byte)pinValue };
                    break;

                case 8:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K8, (byte)pinValue };
                    break;

                case 9:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K9, (byte)pinValue };
                    break;

                case 10:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K10, (byte)pinValue };
                    break;

                case 11:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K11, (byte)pinValue };
                    break;

                case 12:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K12, (byte)pinValue };
                    break;

                case 13:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K13, (byte)pinValue };
                    break;

                case 14:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K14, (byte)pinValue };
                    break;

                case 15:
                    commandBuffer = new byte[]{ (byte)CommandCodeEnum.CMOD_GPIOset_K15, (byte)pinValue };
                    break;
            }
            // A one-byte reply is awaited but not examined. True means the command was written and
            // the reply arrived, not that the pin reached the level.
            uint resultLength = 1;

            if (this.CmodCommStringWrite(commandBuffer,
                            (uint)commandBuffer.Length, resultLength, pathAndMethod)
                    == false)
            {
                return (false);
            }

            return (true);
        }
        /// <summary>
        /// Unlike CmodPinWrite, this takes the enum's pin IDs 0 to 255 and leaves the encoding to
        /// the Wrapper's CmdDF00.
        /// </summary>
        public bool CmodGPIO_1Pin_Write(CmodGPIOPinID_enum pinId,
                int value_0_1)
        {
            return (
                    LowLevelCommandWrappers.CmdDF00_CmodGPIO_1Pin_Write(
                            pinId, value_0_1
                    )
            );
        }

        /// <summary>
        /// Passes the enum pin ID to CmdDF01; the read value comes back through the out parameter,
        /// and the return value reports success.
        /// </summary>
        public bool CmodGPIO_1Pin_Read(CmodGPIOPinID_enum pinId,
                out int valueBuf_0_1)
        {
            return (
                    LowLevelCommandWrappers.CmdDF01_CmodGPIO_1Pin_Read(
                            pinId,
                            out valueBuf_0_1
                    )
            );
        }




        //
        //  Digital IO
        //
        //      8 pins at a time
        //



        /// <param name="bankId_8pin">
        /// 8-pin bank ID.
        /// </param>
        /// <param name="value_0_FF">
        /// Binary value to write. MSB to pin index 7, LSB to pin index 0.
        /// </param>
        private bool CmodGPIO_8PinBank_Write(CmodGPIO_8PinBankID_enum bankId_8Pin,
                byte value_0_FF)
        {
            // Forwards to the Wrapper's CmdDF10 with the bank's first pin ID; nothing is logged or
            // checked here.
            return (
                LowLevelCommandWrappers.CmdDF10_CmodGPIO_8PinBank_Write(
                        bankId_8Pin, value_0_FF
                )
            );
        }

        /// <param name="bankId_8pin">
        /// 8-pin bank ID.
        /// </param>
        /// <param name="valueBuf_0_FF">
        /// Buffer to receive binary value. MSB is pin index 7, LSB is pin index 0.
        /// </param>
        private bool CmodGPIO_8PinBank_Read(CmodGPIO_8PinBankID_enum bankId_8Pin,
                out byte valueBuf_0_FF)
        {
            // Forwards to CmdDF11; the bank value comes back through the out parameter.
            return (
                LowLevelCommandWrappers.CmdDF11_CmodGPIO_8PinBank_Read(
                        bankId_8Pin,
                        out valueBuf_0_FF
                )
            );
        }

        //
        // Delayer
        //

        /// <param name="cmodFreq_descriptor_in">
        /// Requested frequency (may be low res)
        /// </param>
        public bool Delay(CmodPeriodDescriptor cmodFreq_descriptor_in)
        {
            // Forwards the period descriptor to CmdDE_Delay_CmdPer and returns its result, without
            // a connection check of its own.
            return (
                LowLevelCommandWrappers.CmdDE_Delay_CmdPer(
                        cmodFreq_descriptor_in
                )
            );
        }
    }
}
