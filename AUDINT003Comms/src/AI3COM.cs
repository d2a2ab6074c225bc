/*
 * Finds USB HID boards, keeps them in deviceList and sends them request-and-reply commands. A
 * timer calls CheckConnection every 500 ms; it drops boards whose path has gone and opens, queries
 * and adds new ones, raising cbConnect for each change. Each command puts its command byte in byte
 * 1 and goes through USBSendAndReceive. That method registers the byte and the board's read handle
 * in a wait pool, writes the report, then blocks until Comms_UsbRxEvent routes the matching reply
 * to it. Unclaimed packets with command bytes 0x80 to 0x8F go to AsyncPacketThread, which raises
 * the status events. Most commands read their reply from the shared rxBuf field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.ConstrainedExecution;
using System.Management;
using AUDINT002Common;

namespace AUDINT003Comms
{
    /// <summary>
    /// All board state lives here. deviceList holds every board the last scan found, and
    /// _connectedDevice is the one the public commands address. Scanning runs on the timer's
    /// thread, while commands run on the caller's thread, and both use the same comms object and
    /// wait pool. Nothing is selected until Connect or ConnectToDevice is called, so boards can be
    /// listed without being used.
    /// </summary>
    public class AI3COM
    {
        /// <summary>
        /// The lower USB layer, built with the vendor and product ID list. This class asks it to
        /// search for matching devices, open their handles, start reading each read handle, and
        /// write reports. It raises UsbRxEvent with each report received and the handle it arrived
        /// on.
        /// </summary>
        private CommClass comms;

        /// <summary>
        /// Public, and changed by CheckConnection on the scan thread, so its count and order can
        /// change between two calls made by the caller. A board is added only after it has been
        /// queried. One that did not answer or was not recognised is still added, marked
        /// UNSUPPORTED.
        /// </summary>
        public List<DeviceInfo> deviceList;
        /// <summary>
        /// Filled once in ClassInit with one vendor ID and three product IDs, then handed to comms,
        /// which uses it to pick devices on every search.
        /// </summary>
        private List<VidPid> vidPidList;
        /// <summary>
        /// Null means no board is selected, and every public command checks for that before
        /// building a request. Only Connect and ConnectToDevice set it, and only ConnectionLost
        /// clears it. Commands pass it by ref to USBSendAndReceive.
        /// </summary>
        private DeviceInfo _connectedDevice;
        public DeviceInfo connectedDevice { get { return _connectedDevice; } }
        /// <summary>
        /// True only while a board is selected. Boards can sit in deviceList while this is false,
        /// and it turns false when the selected board is lost even if other boards remain listed.
        /// </summary>
        public bool connected { get { return (_connectedDevice != null); } }

        /// <summary>
        /// Raised with true once a new board has been opened, queried and added to deviceList, and
        /// with false after a lost board has been removed from it. It runs on whichever thread ran
        /// CheckConnection, usually the timer's.
        /// </summary>
        public delegate void cbConnectedHandler(DeviceInfo device, bool connected);
        public event cbConnectedHandler cbConnect;

        /// <summary>
        /// Fires on a thread-pool thread, first after 1000 ms and then every 500 ms. Each tick
        /// pauses it while its own scan runs.
        /// </summary>
        private Timer ConnectionTimer;
        /// <summary>
        /// Each public command writes a start entry naming the selected board and the command,
        /// followed by a finish entry that carries a success flag and optional detail text.
        /// </summary>
        public Log _log;

        /// <summary>
        /// Holds the outstanding requests that replies are matched against, each keyed by command
        /// byte and read handle. It is created with 10 in ClassInit. When Add refuses a new entry,
        /// the command fails without writing anything to the board.
        /// </summary>
        private UsbRxWaitingPool RxWaitPool;
        /// <summary>
        /// Unclaimed event packets wait here between Comms_UsbRxEvent, which enqueues them, and
        /// AsyncPacketThread, which blocks on Dequeue until one arrives.
        /// </summary>
        private BlockingQueue<byte[]> AsyncEventPacketQueue;

        private ManagementEventWatcher insertWatcher;
        private ManagementEventWatcher removeWatcher;

        /// <summary>
        /// Raised only by NVMReadAll and NVMWriteAll, on the caller's thread. Each raises it once
        /// with SetMaximum and the number of rows, once with SetValue 0, and then with SetValue
        /// after every row it finishes.
        /// </summary>
        public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
        public event ProgressEventHandler cbProgress;

        /// <summary>
        /// This event and the board and supply events are raised on AsyncPacketThread, with
        /// argument objects built from the raw packet. They never run on the thread that sent a
        /// command.
        /// </summary>
        public delegate void ClockingChangeEventHandler(object sender, ClockingChangeEventArgs e);
        public event ClockingChangeEventHandler cbClockChange;

        public delegate void BoardChangeEventHandler(object sender, BoardChangeEventArgs e);
        public event BoardChangeEventHandler cbBoardChange;

        public delegate void SupplyChangeEventHandler(object sender, SupplyChangeEventArgs e);
        public event SupplyChangeEventHandler cbSupplyChange;

        /// <summary>
        /// Handlers get the whole raw report, report ID and command byte included, with no parsing
        /// done.
        /// </summary>
        public delegate void IRQServiceEventHandler(object sender, byte[] usbData);
        public event IRQServiceEventHandler cbIRQService;

        /// <summary>
        /// Handlers get text decoded as UTF-8 from the packet, starting after its three header
        /// bytes.
        /// </summary>
        public delegate void DebugMessageEventHandler(object sender, string msg);
        public event DebugMessageEventHandler cbDebugMessage;


        /// <summary>
        /// The reply buffer shared by nearly all public commands. Each command passes it by ref to
        /// USBSendAndReceive and then reads status and data from it, so its contents only stay
        /// valid until the next command that uses it. GetInfoFromDevice and GetNVMInfoFromDevice
        /// use local buffers instead.
        /// </summary>
        private byte[] rxBuf = new byte[CommClass.ReportLength];

        /// <summary>
        /// Scanning starts inside ClassInit, so a cbConnect handler added after construction may
        /// miss boards found by the first tick one second later.
        /// </summary>
        public AI3COM()
        {
            ClassInit();
        }

        /// <summary>
        /// The handler is attached before ClassInit starts the timer, so it is in place for every
        /// board reported, including those found by the first scan.
        /// </summary>
        public AI3COM(cbConnectedHandler connectHandler)
        {
            cbConnect += connectHandler;
            ClassInit();
        }

        ~AI3COM()
        {
            ConnectionTimer.Dispose();
        }

        /// <summary>
        /// The order matters. The wait pool and the event queue exist before the event thread
        /// starts and before comms gets the receive handler, since both of those use them. The
        /// timer is created last, so its first tick finds comms and deviceList already built.
        /// </summary>
        private void ClassInit()
        {
            vidPidList = new List<VidPid>();
            vidPidList.Add(new VidPid(0x0B6A, 0x0046));
            vidPidList.Add(new VidPid(0x0B6A, 0x0047));
            vidPidList.Add(new VidPid(0x0B6A, 0x0048));
            RxWaitPool = new UsbRxWaitingPool(10);
            AsyncEventPacketQueue = new BlockingQueue<byte[]>();

            // A background thread does not keep the process alive. Nothing here stops it, so it
            // lasts as long as the process does.
            Thread asyncThread = new Thread(() => AsyncPacketThread()) { IsBackground = true };
            asyncThread.Start();

            comms = new CommClass(vidPidList);
            // The receive handler is attached before any device is opened, so replies to the first
            // identity query are routed.
            comms.UsbRxEvent += Comms_UsbRxEvent;

            deviceList = new List<DeviceInfo>();
            _log = new Log();
            // The first tick comes 1000 ms after start. By then ConnectionTimer has been assigned,
            // which the tick needs because it calls Change on it.
            ConnectionTimer = new Timer(new TimerCallback(ConnectionTimer_Tick), null, 1000, 500);
        }

        /// <summary>
        /// Runs for every report comms receives. e.data is the report, with the command byte at
        /// index 1, and e.handle is the read handle it arrived on.
        /// </summary>
        private void Comms_UsbRxEvent(object sender, UsbRxEventArgs e)
        {
            // GetElement fills this through ref, and it is read only when GetElement reports a
            // match.
            UsbRxWaitData WaitData = new UsbRxWaitData();

            // A reply goes to whichever caller registered for this command byte on this read
            // handle. Only when nobody is waiting is it treated as an unsolicited event, and only
            // for command bytes 0x80 to 0x8F; all other unclaimed packets are dropped.
            if (RxWaitPool.GetElement(e.data[1], e.handle, ref WaitData))
            {
                /* Send received packet to waiting thread */
                WaitData.RxQueue.Enqueue(e.data);
            }
            else if ((e.data[1] >= 0x80) && (e.data[1] <= 0x8F))
            {
                /* Queue packet for event callback thread (we poll for the rest, but not asynchronous event packets ) */
                AsyncEventPacketQueue.Enqueue(e.data);
            }
        }

        /// <summary>
        /// Runs for the life of the process on a background thread. Every event callback is raised
        /// here, so a handler that blocks holds up all later events, and a handler that throws ends
        /// this thread.
        /// </summary>
        private void AsyncPacketThread()
        {
            // The loop has no exit. Each pass takes one packet and raises at most one event.
            while (true)
            {
                /* Block here until there's at least one element. */
                byte[] packet = AsyncEventPacketQueue.Dequeue();
                // Each packet type has its own branch. A packet in the 0x80 to 0x8F range that
                // matches none of the AsyncPacketType values is dequeued and dropped without any
                // event.
                if (packet[1] == (byte)AsyncPacketType.CLOCK)
                {
                    /* New clocking information received */
                    ClockingChangeEventArgs eArgs = new ClockingChangeEventArgs(packet);
                    if (cbClockChange != null)
                    {
                        cbClockChange(this, eArgs);
                    }
                }
                else if (packet[1] == (byte)AsyncPacketType.AUDIO)
                {
                    /* New audio status information received */
                    BoardChangeEventArgs eArgs = new BoardChangeEventArgs(packet);
                    if (cbBoardChange != null)
                    {
                        cbBoardChange(this, eArgs);
                    }
                }
                else if (packet[1] == (byte)AsyncPacketType.SUPPLY)
                {
                    /* New supply status information received */
                    SupplyChangeEventArgs eArgs = new SupplyChangeEventArgs(packet);
                    if (cbSupplyChange != null)
                    {
                        cbSupplyChange(this, eArgs);
                    }
                }
                else if (packet[1] == (byte)AsyncPacketType.IRQ)
                {
                    /* New IRQ service request received */
                    if (cbIRQService != null)
                    {
                        // Unlike the other events, no argument object is built here; the packet
                        // array itself is passed on.
                        cbIRQService(this, packet);
                    }
                }
                else if (packet[1] == (byte)AsyncPacketType.DEBUG)
                {
                    /* New debug message received */
                    int length = packet[2];
                    // The length byte comes from the board. It is capped at 62 so that the three
                    // header bytes plus the text stay inside the 65-byte report.
                    if (length > 62)
                    {
                        length = 62;
                    }
                    // For example, a length byte of 10 decodes bytes 3 to 12 as the message text.
                    string dbgMsg = Encoding.UTF8.GetString(packet, 3, length);
                    if (cbDebugMessage != null)
                    {
                        cbDebugMessage(this, dbgMsg);
                    }
                }

                
            }
        }

        /// <summary>
        /// Handles WMI device events. TargetInstance is the device object the event is about, and
        /// its DeviceID is checked against the HID prefix before any rescan is started.
        /// </summary>
        private void DeviceChangeEventHandler(object sender, EventArrivedEventArgs e)
        {
            ManagementBaseObject instanceEvent = (ManagementBaseObject)e.NewEvent.Properties["TargetInstance"].Value;
            string work = instanceEvent.Properties["DeviceID"].Value.ToString();
            // Only HID devices with this vendor prefix start a rescan. Other plug events are
            // ignored.
            if (work.StartsWith("HID\\VID_0B6A"))
            {
                // This rescan runs on the WMI event's thread, not the timer's.
                CheckConnection();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread for every tick of ConnectionTimer.
        /// </summary>
        private void ConnectionTimer_Tick(object stateinfo)
        {
            // The timer is stopped while the scan runs so a slow USB search is never re-entered by
            // the next tick. It is restarted at 500 ms afterwards.
            ConnectionTimer.Change(-1, -1);
            CheckConnection();
            ConnectionTimer.Change(500, 500);
        }

        /// <summary>
        /// Removals are handled before additions, so a board that re-enumerates at the same path
        /// within one scan is kept as it is rather than reported lost and found. CMOD entries are
        /// never removed here because they have no USB path to match.
        /// </summary>
        public void CheckConnection()
        {
            //Search for all supported boards. Remove boards that are no longer present from the device list,
            //and add each newly found board, populating all of the device information in the structure.

            List<DeviceSearchResult> searchResult = comms.SearchForDevices();

            // Matching is by DevicePath only. A listed board is kept as long as some search result
            // carries exactly the same path string.
            List<DeviceInfo> removeList = new List<DeviceInfo>();
            /* First see if any previously connected board is no longer connected */
            bool deviceFound;
            // With no boards listed this loop does nothing. With an empty search result, every
            // listed board other than CMOD ends up removed.
            foreach (DeviceInfo device in deviceList)
            {
                /* The CMOD device doesn't get a USB connection, so don't search for it using the comms interface. */
                if (device.DeviceType == DeviceTypes.CMOD) continue;
                /* Search all devices found during this check for the device path of the test */
                deviceFound = false;
                foreach (DeviceSearchResult result in searchResult)
                {
                    if (result.DevicePath == device.DevicePath)
                    {
                        deviceFound = true;
                        break;
                    }
                }
                if (!deviceFound)
                {
                    removeList.Add(device);
                }
            }

            // Lost boards are removed in a second pass because the list cannot be changed while
            // the first loop enumerates it.
            foreach (DeviceInfo device in removeList)
            {
                deviceList.Remove(device);
                // ConnectionLost runs after the entry has left deviceList, so a cbConnect handler
                // told false no longer finds the board in the list.
                ConnectionLost(device);
            }

            // Each search result whose path is not yet listed becomes a new entry. A path that
            // comes back after being removed is treated as a brand new board.
            foreach (DeviceSearchResult result in searchResult)
            {
                /* First check to see if this device has already been connected */
                deviceFound = false;
                foreach (DeviceInfo device in deviceList)
                {
                    if (result.DevicePath == device.DevicePath)
                    {
                        deviceFound = true;
                        break;
                    }
                }
                if (!deviceFound)
                {
                    /* Get file handles etc. for this new device */
                    DeviceInfo newDevice = new DeviceInfo();
                    // The path is what later scans match on, so it is copied into the new entry
                    // before anything else is done with it.
                    newDevice.DevicePath = result.DevicePath;
                    newDevice.DeviceIDs = result.DeviceIDs;
                    // The read thread must be running before GetInfoFromDevice sends its first
                    // command, or the reply would never be routed to the waiting queue.
                    comms.GetFileHandles(ref newDevice);
                    NewConnection(newDevice);
                    // If the identity query gets no reply or the name does not match, the board is
                    // still added, as UNSUPPORTED. Its path stays listed, so later scans do not
                    // query it again. Only UpdateDeviceInfo on the selected board, or the board
                    // vanishing and returning, leads to a fresh query.
                    GetInfoFromDevice(ref newDevice);
                    /* Add this new device to the device list */
                    deviceList.Add(newDevice);
                    // The handler runs after the board is in deviceList, so at that moment the new
                    // board is the last entry of the list.
                    if (cbConnect != null)
                        cbConnect(newDevice, true);
                }
            }
        }

        /// <summary>
        /// Sends one report and blocks until a report with the same command byte arrives on this
        /// device's read handle, or the timeout expires. Returns false if the wait pool is full,
        /// the write fails, the wait times out, the reply's command byte differs, or anything
        /// throws. The wait entry is removed here on write failure and timeout.
        /// </summary>
        private bool USBSendAndReceive(ref DeviceInfo target, byte[] txBuffer, ref byte[] rxBuffer, int millisecondTimeout)
        {
            try
            {
                // A fresh queue per call means a reply can only reach the call that registered for
                // it.
                UsbRxWaitData WaitData = new UsbRxWaitData();
                BlockingQueue<byte[]> queue = new BlockingQueue<byte[]>();

                // The key is the command byte plus the read handle. Replies carry no other tag, so
                // the pool pairs a reply with an entry for the same command on the same board.
                WaitData.Command = txBuffer[1];
                WaitData.Handle = target.ReadHandle;
                WaitData.RxQueue = queue;

                /* Add this command to be monitored for a reply, or bail if we're out of space */
                if (!RxWaitPool.Add(WaitData))
                {
                    return false;
                }
                
                // The entry is registered before the write, so a reply that comes back quickly
                // still finds a waiting caller and is not treated as unclaimed.
                if (!comms.USBHIDWrite(target.WriteHandle, txBuffer))
                {
                    /* Remove waiting data from reply pool, and give up on this command */
                    RxWaitPool.RemoveElement(WaitData);
                    return false;
                }
                // TryDequeue waits up to millisecondTimeout for the reply and hands it back
                // through rxBuffer when it succeeds.
                if (!queue.TryDequeue(ref rxBuffer, millisecondTimeout))
                {
                    /* Give up on this command */
                    RxWaitPool.RemoveElement(WaitData);
                    return false;
                }

                // The reply's byte 1 must echo the request's command byte. Callers check their own
                // status byte after this.
                return (rxBuffer[1] == txBuffer[1]);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The reply lands in the buffer passed, with a 500 ms timeout. Commands pass the shared
        /// rxBuf; the device queries that the connection timer's thread runs pass their own.
        /// </summary>
        private bool USBSendAndReceive(ref DeviceInfo target, byte[] txBuffer, ref byte[] rxBuffer)
        {
            // Every call in this class uses this overload, so every command waits at most 500 ms
            // for its reply.
            return this.USBSendAndReceive(ref target, txBuffer, ref rxBuffer, 500);
        }

        private void GetInfoFromDevice(ref DeviceInfo device)
        {
            byte[] sendBuffer = new byte[CommClass.ReportLength];
            byte[] rxBuf = new byte[CommClass.ReportLength];

            // Byte 0 is the report ID, 0 in every request built here, and byte 1 is the command
            // byte that the reply must echo.
            sendBuffer[0] = 0;
            sendBuffer[1] = (byte)Commands.ConnectionInfo;

            if (!USBSendAndReceive(ref device, sendBuffer, ref rxBuf))
            {
                // A board that does not answer is marked UNSUPPORTED, and every public command
                // then refuses it.
                device.DeviceType = AUDINT003Comms.DeviceTypes.UNSUPPORTED;
                return;
            }

            // Bytes 9 to 24 hold the board name. Only a name containing AUDINT003, in any case, is
            // treated as supported.
            device.DeviceString = Encoding.UTF8.GetString(rxBuf, 9, 16);
            device.DeviceString = device.DeviceString.Trim();

            if (device.DeviceString.ToUpper().Contains("AUDINT003"))
            {
                device.DeviceType = AUDINT003Comms.DeviceTypes.AUDINT003;
                // The firmware version is big-endian in bytes 4 and 5, for example 0x01 0x18 gives
                // 0x118, shown as "1.18".
                device.FWVersion = (short)((rxBuf[4] << 8) | rxBuf[5]);
                // The USB mode byte is used only from firmware above 0x117 and only when it is
                // below 3. Otherwise UAC1 is assumed.
                if ((device.FWVersion > (short)0x117) && (rxBuf[3] < 3))
                {
                    // The cast keeps the raw value 0, 1 or 2 as the USBMode.
                    device.UsbMode = (USBMode)rxBuf[3];
                }
                else
                {
                    device.UsbMode = USBMode.UAC1;
                }
                // The I2C baud rate is 24 bits, big-endian, in bytes 6 to 8.
                device.I2CBaudRate = ((rxBuf[6] << 16) | (rxBuf[7] << 8) | rxBuf[8]);
                // Supply voltages are sent in steps of 20 mV, so a byte of 165 means 3.30 V.
                // SetBoardSupplies uses the same factor of 50.
                device.SupplyVoltages.AVDD = rxBuf[25] / 50.0;
                device.SupplyVoltages.DVDD = rxBuf[26] / 50.0;
                device.SupplyVoltages.DVDDIO = rxBuf[27] / 50.0;
                device.SupplyVoltages.HPVDD = rxBuf[28] / 50.0;
                device.SupplyVoltages.I2CVDD = rxBuf[29] / 50.0;
                device.SupplyVoltages.IOVDD = rxBuf[30] / 50.0;
                // Only 0x01 means automatic supply configuration; any other value reads as manual.
                device.SupplyVoltages.SupplyAuto = (rxBuf[31] == 0x01);
                // The enables byte is kept as the raw bit mask, in the same form that
                // SetBoardSupplies sends in its byte 11.
                device.SupplyVoltages.enables = rxBuf[32];

                // The serial and bootloader strings take 16 bytes each, from byte 33 and byte 49,
                // so the reply must be at least 65 bytes long.
                device.SerialString = Encoding.UTF8.GetString(rxBuf, 33, 16);
                device.BootloaderString = Encoding.UTF8.GetString(rxBuf, 49, 16);
                device.SerialString = device.SerialString.Trim();
                device.BootloaderString = device.BootloaderString.Trim();

                // The NVM layout is fetched right after the identity. NvmInfo is therefore filled
                // before the board enters deviceList and before NVMReadAll, NVMWriteAll or
                // NVMExecuteSequence rely on it. Its return value is not used here.
                GetNVMInfoFromDevice(ref device);

            }
            else
            {
                device.DeviceType = AUDINT003Comms.DeviceTypes.UNSUPPORTED;
            }
        }

        private bool GetNVMInfoFromDevice(ref DeviceInfo device)
        {
            // Fills the NvmInfo cached in the DeviceInfo, which the NVM bulk routines read later.
            // It returns false without a result if the board is already UNSUPPORTED or the query
            // gets no reply, and in both cases NvmInfo stays as it was.
            byte[] sendBuffer = new byte[CommClass.ReportLength];
            byte[] rxBuf = new byte[CommClass.ReportLength];

            if (device.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                return false;
            }

            sendBuffer[0] = 0;
            sendBuffer[1] = (byte)Commands.NVMInfo;
            // The 0x55 0xAA pair is sent with every NVM info request.
            sendBuffer[2] = 0x55;
            sendBuffer[3] = 0xAA;

            if (!USBSendAndReceive(ref device, sendBuffer, ref rxBuf))
            {
                return false;
            }
            // A status other than 0x01 means no NVM. That still counts as a successful query.
            if (rxBuf[2] != 0x01)
            {
                /* NVM not connected */
                device.NvmInfo.NVMAvailable = false;
                return true;
            }
            device.NvmInfo.NVMAvailable = true;
            // Every NVM field is a big-endian 16-bit value, read in pairs from byte 3 to byte 20.
            device.NvmInfo.RowSize = ShortFromBytes(ref rxBuf, 3);
            device.NvmInfo.PageSize = ShortFromBytes(ref rxBuf, 5);
            device.NvmInfo.SequenceSize = ShortFromBytes(ref rxBuf, 7);
            device.NvmInfo.PacketSize = ShortFromBytes(ref rxBuf, 9);
            device.NvmInfo.NVMSize_kB = ShortFromBytes(ref rxBuf, 11);
            device.NvmInfo.SequenceCount = ShortFromBytes(ref rxBuf, 13);
            device.NvmInfo.PacketCount = ShortFromBytes(ref rxBuf, 15);
            device.NvmInfo.SequenceStartRow = ShortFromBytes(ref rxBuf, 17);
            device.NvmInfo.PacketStartRow = ShortFromBytes(ref rxBuf, 19);

            return true;
        }


        private void NewConnection(DeviceInfo device)
        {
            // Only the read handle is passed. Replies then arrive tagged with it in
            // UsbRxEventArgs.handle, and the wait pool compares that value with
            // DeviceInfo.ReadHandle.
            comms.StartReadThread(device.ReadHandle);
        }

        private void ConnectionLost(DeviceInfo device)
        {
            // The comparison is by reference, so only the very object that was selected is
            // cleared. A board found again at the same path is a new object and has to be selected
            // again.
            if (_connectedDevice == device)
            {
                _connectedDevice = null;
            }
            if (cbConnect != null)
            {
                cbConnect(device, false);
            }
        }

        /// <summary>
        /// Selects a board by its position in deviceList. The index can change when boards are
        /// added or removed.
        /// </summary>
        public bool ConnectToDevice(int devIndx)
        {
            // Any index outside 0 to Count - 1 is refused, so while the list is empty every call
            // returns false.
            if ((devIndx < 0) || (devIndx > (deviceList.Count - 1)))
            {
                return false;
            }
            // The reference is stored, not the index, so the selection stays with the board if
            // boards before it are removed. No request goes to the board.
            _connectedDevice = deviceList[devIndx];
            return true;
        }

        /// <summary>
        /// Picks the first listed board only when nothing is selected yet. An existing selection is
        /// kept even if it is not entry 0.
        /// </summary>
        public bool Connect()
        {

            // Fails while deviceList is empty. No board is queried on either path.
            if (deviceList.Count < 1)
            {
                return false;
            }

            if (_connectedDevice != null)
            {
                /* Already connected */
                return true;
            }

            // Entry 0 is simply the board that was listed first. It may be marked UNSUPPORTED.
            _connectedDevice = deviceList[0];
            return true;
        }

        public bool UpdateDeviceInfo()
        {
            // Re-reads identity, supplies and NVM layout into the selected board's DeviceInfo. It
            // returns true once a board is selected, whatever the query gives. If the board does
            // not answer, it becomes UNSUPPORTED and later commands refuse it.
            if (!connected)
            {
                return false;
            }
            GetInfoFromDevice(ref _connectedDevice);
            return true;
        }

        public bool DutI2CSetBaudRate(double desiredBaudRate, ref double actualBaudRate)
        {
            byte[] buffer = new byte[CommClass.ReportLength];
            uint bits;
            // The cast to uint drops any fraction, so a request of 100000.9 is sent as 100000.
            bits = (uint)desiredBaudRate;
            buffer[0] = 0;
            buffer[1] = (byte)Commands.DutI2CSetBaudRate;
            // The AUDINT002 and AUDINT003 boards take the requested rate as a 32-bit big-endian
            // value in bytes 3 to 6, and reply with the rate they achieved in the same place.
            if ((_connectedDevice != null) && ((_connectedDevice.DeviceType == DeviceTypes.AUDINT002) || (_connectedDevice.DeviceType == DeviceTypes.AUDINT003)))
            {
                // For example, 400000 (0x61A80) goes out as 0x00, 0x06, 0x1A, 0x80.
                buffer[3] = (byte)(bits >> 24);
                buffer[4] = (byte)(bits >> 16);
                buffer[5] = (byte)(bits >> 8);
                buffer[6] = (byte)(bits);
            }
            else if ((_connectedDevice != null) && (_connectedDevice.DeviceType == DeviceTypes.I2CBRIDGE))
            {
                // For I2CBRIDGE, the rate goes out as a one-byte divider from a fitted power law,
                // and the achieved rate is estimated locally from that divider. For example, 100
                // kHz gives 32083 × 100^-1.107 ≈ 195.
                buffer[2] = (byte)Math.Round(32083 * Math.Pow(desiredBaudRate / 1000, -1.107));
                // For a divider of 196, 11775000 × 196^-0.903 gives about 100.2 kHz. Below about
                // 79 kHz the power law asks for a divider above 255, the most a byte can hold.
                actualBaudRate = 11775000 * Math.Pow(buffer[2], -0.903);
            }
            

            // The buffer is built before the null check, so the null and type checks below only
            // decide whether it gets sent.
            _log.LogEntryStart(_connectedDevice, "DutI2CSetBaudRate", desiredBaudRate.ToString());
            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            // For any board type other than the three handled above, the request goes out with no
            // rate bytes set, and actualBaudRate is left as the caller passed it.
            if (!USBSendAndReceive(ref _connectedDevice, buffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            // Status 0x01 in byte 2 means the board accepted the rate.
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            else
            {
                if ((_connectedDevice.DeviceType == DeviceTypes.AUDINT002) || (_connectedDevice.DeviceType == DeviceTypes.AUDINT003))
                {
                    // For example, a reply of 0x00 0x01 0x86 0xA0 gives 100000. For I2CBRIDGE the
                    // locally estimated value is kept instead.
                    actualBaudRate = ((this.rxBuf[3] << 24) | (this.rxBuf[4] << 16) | (this.rxBuf[5] << 8) | this.rxBuf[6]);
                }
                _log.LogEntryFinish(true, actualBaudRate.ToString());
                return true;
            }
        }

        public bool DutI2CDeviceSearch(ref byte numFound, ref byte[] foundList)
        {
            string foundString;

            // The reply gives the number found in byte 2 and the addresses from byte 4 on. Byte 3
            // is not read.
            _log.LogEntryStart(_connectedDevice, "DutI2CDeviceSearch");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];

            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DutI2CDeviceSearch;
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            // foundList must hold at least numFound bytes. The count comes from the board and is
            // not checked against the array length.
            numFound = this.rxBuf[2];
            // For example, two devices at 0x1A and 0x3C are logged as 2 Found: 0x1A, 0x3C.
            foundString = numFound.ToString() + " Found: ";
            for (int i = 0; i < numFound; i++)
            {
                foundList[i] = this.rxBuf[i + 4];
                foundString += "0x" + foundList[i].ToString("X2");
                // A separator goes after every entry except the last.
                if ((numFound - i) > 1) { foundString += ", "; }
            }
            _log.LogEntryFinish(true, foundString);
            return true;
        }

        public bool DutI2CWriteAndRead(byte slaveAddress, ref byte[] writeBuffer, ref byte[] readBuffer, byte writeCount, byte readCount)
        {
            // The log text is built from writeBuffer before any check, so writeBuffer must hold
            // writeCount bytes even when no board is selected.
            string msg = "writeCount = " + writeCount.ToString() + ((writeCount > 0) ? ", writeBuffer[] = " : "");
            for (int i = 0; i < writeCount; i++)
            {
                msg += "0x" + writeBuffer[i].ToString("X2");
                if ((writeCount - i) > 1) { msg += ", "; }
            }
            _log.LogEntryStart(_connectedDevice, "DutI2CWriteAndRead", msg);

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            // Longer than 60 bytes does not fit in one report, because bytes 5 to 64 carry the
            // data. Long writes and long reads each use their own multi-packet command. A long
            // write cannot be combined with a read.
            if (writeCount > 60)
            {
                // Only the CMOD type is barred from long writes. For other types, a write of 61 to
                // 255 bytes is split up by DutI2CWriteLong. A long read has no such type check.
                if (_connectedDevice.DeviceType == DeviceTypes.CMOD)
                {
                    /* Long writes are not supported on this device. */
                    _log.LogEntryFinish(false);
                    return false;
                }
                if (readCount > 0)
                {
                    /* Also can not read and write sequentially.  Read/write have to be separated for data lengths more than 60 bytes. */
                    _log.LogEntryFinish(false);
                    return false;
                }
                else
                {
                    // The long routines start no log entry of their own. Their finish entries
                    // close the entry started above.
                    return DutI2CWriteLong(slaveAddress, ref writeBuffer, writeCount);
                }
            }
            else if (readCount > 60)
            {
                /* Read long */
                return DutI2CReadLong(slaveAddress, ref writeBuffer, ref readBuffer, writeCount, readCount);
            }

            // Single-report layout: byte 2 address, byte 3 write count, byte 4 read count, and
            // write data from byte 5. With both counts at most 60, the data fits in bytes 5 to 64.
            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DutI2CWriteAndRead;
            txBuffer[2] = slaveAddress;
            txBuffer[3] = writeCount;
            txBuffer[4] = readCount;
            for (int i = 0; i < writeCount; i++)
            {
                txBuffer[i + 5] = writeBuffer[i];
            }
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            if (this.rxBuf[1] != (byte)Commands.DutI2CWriteAndRead)
            {
                _log.LogEntryFinish(false);
                return false;
            }
            // The board reports I2C success in byte 3 of the reply, not byte 2.
            if (this.rxBuf[3] == 0)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            // Read data starts at byte 5 of the reply; for example, a 2-byte read fills readBuffer
            // from reply bytes 5 and 6.
            if (readCount > 0)
            {
                msg = "readCount = " + readCount.ToString() + ", readBuffer[] = ";
                for (int i = 0; i < readCount; i++)
                {
                    // readBuffer must hold at least readCount bytes.
                    readBuffer[i] = this.rxBuf[i + 5];
                    msg += "0x" + readBuffer[i].ToString("X2");
                    if ((readCount - i) > 1) { msg += ", "; }
                }
                _log.LogEntryFinish(true, msg);
            }
            else
            {
                _log.LogEntryFinish(true);
            }
            return true;
        }

        private bool DutI2CWriteLong(byte slaveAddress, ref byte[] writeBuffer, byte writeCount)
        {
            // The buffer is reused across packets without clearing. In a short last packet, the
            // bytes after its data still hold the previous packet's data.
            byte[] txBuffer = new byte[CommClass.ReportLength];
            // Long writes carry 59 data bytes per packet, starting at byte 6. For example, 130
            // bytes take 3 packets of 59, 59 and 12.
            byte packetCount = (byte)(((writeCount - 1) / 59) + 1);

            // writeCount is a byte, so there are at most 5 packets: 255 bytes go out as four
            // packets of 59 and one of 19.
            for (byte packetIndx = 1; packetIndx <= packetCount; packetIndx++)
            {
                txBuffer[0] = 0;
                txBuffer[1] = (byte)Commands.DutI2CWriteLong;
                txBuffer[2] = slaveAddress;
                txBuffer[3] = writeCount;
                // Packet numbers start at 1, and each packet also carries the total count so the
                // board can tell when the write ends.
                txBuffer[4] = packetIndx;
                txBuffer[5] = packetCount;
                byte length;
                if (packetIndx == packetCount)
                {
                    length = (byte)(writeCount - ((packetIndx - 1) * 59));
                }
                else
                {
                    length = 59;
                }
                for (int i = 0; i < length; i++)
                {
                    // Packet n reads from offset (n - 1) × 59 of writeBuffer, so packet 2 starts
                    // at byte 59.
                    txBuffer[i + 6] = writeBuffer[((packetIndx - 1) * 59) + i];
                }
                // Each packet waits for its own reply before the next one is built.
                if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
                if (this.rxBuf[1] !=(byte)Commands.DutI2CWriteLong)
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
                // The board can stop the transfer at any packet. Packets already sent are not
                // undone.
                if (this.rxBuf[3] == 0)
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
            }
            _log.LogEntryFinish(true);
            return true;
        }

        private bool DutI2CReadLong(byte slaveAddress, ref byte[] writeBuffer, ref byte[] readBuffer, byte writeCount, byte readCount)
        {
            // The write part must fit after the 6-byte header of a single request.
            if (writeCount > 59)
            {
                return false;
            }
            // The log text collects every byte copied, each followed by a comma and a space.
            StringBuilder msg = new StringBuilder("readCount = " + readCount.ToString() + ", readBuffer[] = ");
            byte[] txBuffer = new byte[CommClass.ReportLength];
            // Long reads return 60 bytes per packet. For example, readCount 130 gives 3 packets:
            // 60, 60 and 10 bytes.
            byte packetCount = (byte)(((readCount - 1) / 60) + 1);

            // The first request carries packet number 0 in byte 5, the total read count in byte 4
            // and the write data from byte 6.
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DutI2CReadLong;
            txBuffer[2] = slaveAddress;
            txBuffer[3] = writeCount;
            txBuffer[4] = readCount;
            txBuffer[5] = 0;
            for (int i = 0; i < writeCount; i++)
            {
                txBuffer[i + 6] = writeBuffer[i];
            }
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false);
                return false;
            }
            if (this.rxBuf[1] != (byte)Commands.DutI2CReadLong)
            {
                _log.LogEntryFinish(false);
                return false;
            }
            // For long reads the status is in byte 2, unlike the single-report command, which puts
            // it in byte 3.
            if (this.rxBuf[2] == 0)
            {
                _log.LogEntryFinish(false);
                return false;
            }
            // The first packet is always copied in full, so readBuffer must hold at least 60 bytes
            // even if readCount is smaller.
            for (int i = 0; i < 60; i++)
            {
                readBuffer[i] = this.rxBuf[i + 5];
                msg.Append("0x" + this.rxBuf[i + 5].ToString("X2") + ", ");
            }

            // Later packets resend the same request with the packet number in byte 5. Copying
            // stops once readCount bytes have been filled.
            for (int packet = 1; packet < packetCount; packet++)
            {
                txBuffer[0] = 0;
                txBuffer[1] = (byte)Commands.DutI2CReadLong;
                txBuffer[2] = slaveAddress;
                txBuffer[3] = writeCount;
                txBuffer[4] = readCount;
                // Only byte 5 differs from the first request. The write data from byte 6 stays in
                // place and goes out again with each packet.
                txBuffer[5] = (byte)packet;
                if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
                if (this.rxBuf[1] !=((byte)Commands.DutI2CReadLong))
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
                if (this.rxBuf[2] == 0)
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
                // For readCount 130, packet 1 fills indices 60 to 119, and packet 2 stops after 10
                // bytes when index 130 is reached.
                for (int i = 0; i < 60; i++)
                {
                    if ((i + (60 * packet)) >= readCount)
                    {
                        /* print last string and bail */
                        _log.LogEntryFinish(true, msg.ToString());
                        return true;
                    }
                    readBuffer[i + (60 * packet)] = this.rxBuf[i + 5];
                    msg.Append("0x" + this.rxBuf[i + 5].ToString("X2") + ", ");
                }
            }
            _log.LogEntryFinish(true, msg.ToString());
            return true;
        }

        public bool DutI2CWriteSingleRegister_8bit(byte slaveAddress, byte regAddress, byte data)
        {
            // The register address is sent first, then the value, as one two-byte write with no
            // read.
            byte[] txBuff = new byte[2];
            byte[] rxBuff = new byte[1];
            // For example, register 0x10 and value 0x7F go out as 0x10, 0x7F.
            txBuff[0] = regAddress;
            txBuff[1] = data;
            return DutI2CWriteAndRead(slaveAddress, ref txBuff, ref rxBuff, 2, 0);
        }

        public bool DutI2CWriteSingleRegister_16bit(byte slaveAddress, ushort regAddress, byte data)
        {
            byte[] txBuff = new byte[3];
            byte[] rxBuff = new byte[1];
            // 16-bit register addresses are sent high byte first.
            txBuff[0] = (byte)(regAddress >> 8);
            txBuff[1] = (byte)(regAddress & 0xFF);
            txBuff[2] = data;
            // Three bytes with no read: high address byte, low address byte, then the value.
            return DutI2CWriteAndRead(slaveAddress, ref txBuff, ref rxBuff, 3, 0);
        }

        public bool DutI2CReadSingleRegister_8bit(byte slaveAddress, byte regAddress, ref byte data)
        {
            // The one-byte register address is written, then one byte is read in the same request
            // and returned through data.
            byte[] txBuff = new byte[1];
            byte[] rxBuff = new byte[1];
            txBuff[0] = regAddress;
            if (!DutI2CWriteAndRead(slaveAddress, ref txBuff, ref rxBuff, 1, 1))
            {
                return false;
            }
            data = rxBuff[0];
            return true;
        }

        public bool DutI2CReadSingleRegister_16bit(byte slaveAddress, ushort regAddress, ref byte data)
        {
            byte[] txBuff = new byte[2];
            byte[] rxBuff = new byte[1];
            // The two address bytes are written high byte first, then one byte is read back.
            txBuff[0] = (byte)(regAddress >> 8);
            txBuff[1] = (byte)(regAddress & 0xFF);
            if (!DutI2CWriteAndRead(slaveAddress, ref txBuff, ref rxBuff, 2, 1))
            {
                return false;
            }
            data = rxBuff[0];
            return true;
        }

        public bool DutI2CWriteMultipleRegisters_8bit(byte slaveAddress, byte regAddress, byte count, byte[] data)
        {
            // The limit keeps count plus the address byte within a byte: 254 + 1 = 255. The check
            // for count below 0 can never be true for a byte.
            if ((count < 0) || (count > 254))
            {
                return false;
            }
            // data may be longer than count; only its first count bytes are sent.
            if (count > data.Length)
            {
                return false;
            }
            // For example, count 100 builds 101 bytes, which go through the long write as packets
            // of 59 and 42.
            byte[] txBuff = new byte[count + 1];
            byte[] rxBuff = new byte[1];
            txBuff[0] = regAddress;
            for (int i = 0; i < count; i++)
            {
                txBuff[1 + i] = data[i];
            }
            return DutI2CWriteAndRead(slaveAddress, ref txBuff, ref rxBuff, (byte)(count + 1), 0);
        }

        public bool DutI2CWriteMultipleRegisters_16bit(byte slaveAddress, ushort regAddress, byte count, byte[] data)
        {
            // Two address bytes leave room for at most 253 data bytes.
            if ((count < 0) || (count > 253))
            {
                return false;
            }
            if (count > data.Length)
            {
                return false;
            }
            // With a two-byte address, count 253 gives the largest possible write of 255 bytes,
            // sent as five long-write packets.
            byte[] txBuff = new byte[count + 2];
            byte[] rxBuff = new byte[1];
            txBuff[0] = (byte)(regAddress >> 8);
            txBuff[1] = (byte)(regAddress & 0xFF);
            for (int i = 0; i < count; i++)
            {
                txBuff[2 + i] = data[i];
            }
            return DutI2CWriteAndRead(slaveAddress, ref txBuff, ref rxBuff, (byte)(count + 2), 0);
        }

        public bool DutI2CReadMultipleRegisters_8bit(byte slaveAddress, byte regAddress, byte count, ref byte[] data)
        {
            // data must hold at least count bytes. A count of 61 or more is read in 60-byte
            // packets by DutI2CReadLong, and a count of 0 only writes the address.
            byte[] txBuff = new byte[1];
            txBuff[0] = regAddress;
            return DutI2CWriteAndRead(slaveAddress, ref txBuff, ref data, 1, count);
        }

        public bool DutI2CReadMultipleRegisters_16bit(byte slaveAddress, ushort regAddress, byte count, ref byte[] data)
        {
            // Same as the 8-bit read, except that the register address goes out as two bytes, high
            // byte first.
            byte[] txBuff = new byte[2];
            txBuff[0] = (byte)(regAddress >> 8);
            txBuff[1] = (byte)(regAddress & 0xFF);
            return DutI2CWriteAndRead(slaveAddress, ref txBuff, ref data, 2, count);
        }

        public bool DUTI2CDevicePresent(byte slaveAddress)
        {
            // Neither buffer is read, because both counts are 0; they only fill the ref
            // parameters.
            byte[] txBuff = new byte[1];
            byte[] rxBuff = new byte[1];
            // A write of zero bytes with no read only addresses the device, so success means the
            // device acknowledged.
            return DutI2CWriteAndRead(slaveAddress, ref txBuff, ref rxBuff, 0, 0);
        }

        public bool LocI2CDeviceSearch(ref byte numFound, ref byte[] foundList)
        {
            string foundString;

            _log.LogEntryStart(_connectedDevice, "LocI2CDeviceSearch");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            // Same request and reply layout as DutI2CDeviceSearch, sent with the
            // LocI2CDeviceSearch command byte. foundList is filled from reply byte 4 onward.
            byte[] txBuffer = new byte[CommClass.ReportLength];

            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.LocI2CDeviceSearch;
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            // numFound comes straight from reply byte 2 and sets how many addresses are copied.
            numFound = this.rxBuf[2];
            foundString = numFound.ToString() + " Found: ";
            for (int i = 0; i < numFound; i++)
            {
                foundList[i] = this.rxBuf[i + 4];
                foundString += "0x" + foundList[i].ToString("X2");
                if ((numFound - i) > 1) { foundString += ", "; }
            }
            _log.LogEntryFinish(true, foundString);
            return true;
        }

        public bool LocI2CWriteAndRead(byte slaveAddress, ref byte[] writeBuffer, ref byte[] readBuffer, byte writeCount, byte readCount)
        {
            // Byte layout, size limits and routing match DutI2CWriteAndRead, and only the command
            // bytes differ. Long transfers go to LocI2CWriteLong and LocI2CReadLong.
            string msg = "writeCount = " + writeCount.ToString() + ((writeCount > 0) ? ", writeBuffer[] = " : "");
            for (int i = 0; i < writeCount; i++)
            {
                msg += "0x" + writeBuffer[i].ToString("X2");
                if ((writeCount - i) > 1) { msg += ", "; }
            }
            _log.LogEntryStart(_connectedDevice, "LocI2CWriteAndRead", msg);

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            if (writeCount > 60)
            {
                if (_connectedDevice.DeviceType == DeviceTypes.CMOD)
                {
                    /* Long writes are not supported on this device. */
                    _log.LogEntryFinish(false);
                    return false;
                }
                if (readCount > 0)
                {
                    /* Also can not read and write sequentially.  Read/write have to be separated for data lengths more than 60 bytes. */
                    _log.LogEntryFinish(false);
                    return false;
                }
                else
                {
                    return LocI2CWriteLong(slaveAddress, ref writeBuffer, writeCount);
                }
            }
            else if (readCount > 60)
            {
                /* Read long */
                return LocI2CReadLong(slaveAddress, ref writeBuffer, ref readBuffer, writeCount, readCount);
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.LocI2CWriteAndRead;
            txBuffer[2] = slaveAddress;
            txBuffer[3] = writeCount;
            txBuffer[4] = readCount;
            for (int i = 0; i < writeCount; i++)
            {
                txBuffer[i + 5] = writeBuffer[i];
            }
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            if (this.rxBuf[1] != (byte)Commands.LocI2CWriteAndRead)
            {
                _log.LogEntryFinish(false);
                return false;
            }
            // As in the Dut version, the I2C status is byte 3 of the reply, and 0 means failure.
            if (this.rxBuf[3] == 0)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            if (readCount > 0)
            {
                msg = "readCount = " + readCount.ToString() + ", readBuffer[] = ";
                for (int i = 0; i < readCount; i++)
                {
                    readBuffer[i] = this.rxBuf[i + 5];
                    msg += "0x" + readBuffer[i].ToString("X2");
                    if ((readCount - i) > 1) { msg += ", "; }
                }
                _log.LogEntryFinish(true, msg);
            }
            else
            {
                _log.LogEntryFinish(true);
            }
            return true;
        }

        private bool LocI2CWriteLong(byte slaveAddress, ref byte[] writeBuffer, byte writeCount)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            // For example, 61 bytes give 2 packets, of 59 bytes and 2 bytes.
            byte packetCount = (byte)(((writeCount - 1) / 59) + 1);

            for (byte packetIndx = 1; packetIndx <= packetCount; packetIndx++)
            {
                txBuffer[0] = 0;
                txBuffer[1] = (byte)Commands.LocI2CWriteLong;
                txBuffer[2] = slaveAddress;
                txBuffer[3] = writeCount;
                txBuffer[4] = packetIndx;
                txBuffer[5] = packetCount;
                byte length;
                if (packetIndx == packetCount)
                {
                    length = (byte)(writeCount - ((packetIndx - 1) * 59));
                }
                else
                {
                    length = 59;
                }
                for (int i = 0; i < length; i++)
                {
                    // Data for packet n starts at offset (n - 1) × 59, the same split that
                    // DutI2CWriteLong uses.
                    txBuffer[i + 6] = writeBuffer[((packetIndx - 1) * 59) + i];
                }
                if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
                if (this.rxBuf[1] != (byte)Commands.LocI2CWriteLong)
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
                if (this.rxBuf[3] == 0)
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
            }
            _log.LogEntryFinish(true);
            return true;
        }

        private bool LocI2CReadLong(byte slaveAddress, ref byte[] writeBuffer, ref byte[] readBuffer, byte writeCount, byte readCount)
        {
            // The write part must fit in one request after the 6-byte header, as in
            // DutI2CReadLong; a longer write returns false.
            if (writeCount > 59)
            {
                return false;
            }
            StringBuilder msg = new StringBuilder("readCount = " + readCount.ToString() + ", readBuffer[] = ");
            byte[] txBuffer = new byte[CommClass.ReportLength];
            // For example, readCount 61 gives 2 packets, and the second supplies only byte 60.
            byte packetCount = (byte)(((readCount - 1) / 60) + 1);

            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.LocI2CReadLong;
            txBuffer[2] = slaveAddress;
            txBuffer[3] = writeCount;
            txBuffer[4] = readCount;
            txBuffer[5] = 0;
            for (int i = 0; i < writeCount; i++)
            {
                txBuffer[i + 6] = writeBuffer[i];
            }
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false);
                return false;
            }
            if (this.rxBuf[1] != (byte)Commands.LocI2CReadLong)
            {
                _log.LogEntryFinish(false);
                return false;
            }
            if (this.rxBuf[2] == 0)
            {
                _log.LogEntryFinish(false);
                return false;
            }
            // In every packet the reply data starts at byte 5.
            for (int i = 0; i < 60; i++)
            {
                readBuffer[i] = this.rxBuf[i + 5];
                msg.Append("0x" + this.rxBuf[i + 5].ToString("X2") + ", ");
            }

            for (int packet = 1; packet < packetCount; packet++)
            {
                txBuffer[0] = 0;
                txBuffer[1] = (byte)Commands.LocI2CReadLong;
                txBuffer[2] = slaveAddress;
                txBuffer[3] = writeCount;
                txBuffer[4] = readCount;
                txBuffer[5] = (byte)packet;
                if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
                if (this.rxBuf[1] != ((byte)Commands.LocI2CReadLong))
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
                if (this.rxBuf[2] == 0)
                {
                    _log.LogEntryFinish(false);
                    return false;
                }
                for (int i = 0; i < 60; i++)
                {
                    // The copy stops as soon as the next index would reach readCount, and the log
                    // entry is finished there.
                    if (i + (60 * packet) >= readCount)
                    {
                        /* print last string and bail */
                        _log.LogEntryFinish(true, msg.ToString());
                        return true;
                    }
                    readBuffer[i + (60 * packet)] = this.rxBuf[i + 5];
                    msg.Append("0x" + this.rxBuf[i + 5].ToString("X2") + ", ");
                }
            }
            _log.LogEntryFinish(true, msg.ToString());
            return true;
        }

        public bool SetBoardSupplies(BoardSupplies supplies)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            // The log text is built before the connection check, so a failed call still records
            // the requested values.
            string suppliesString = "AVDD: " + supplies.AVDD.ToString("F2") + "V - " + (supplies.EN_AVDD ? "Enabled, " : "Disabled, ");
            suppliesString += "DVDD: " + supplies.DVDD.ToString("F2") + "V - " + (supplies.EN_DVDD ? "Enabled, " : "Disabled, ");
            suppliesString += "DVDDIO: " + supplies.DVDDIO.ToString("F2") + "V - " + (supplies.EN_DVDDIO ? "Enabled, " : "Disabled, ");
            suppliesString += "HPVDD: " + supplies.HPVDD.ToString("F2") + "V - " + (supplies.EN_HPVDD ? "Enabled, " : "Disabled, ");
            suppliesString += "I2CVDD: " + supplies.I2CVDD.ToString("F2") + "V, ";
            suppliesString += "IOVDD: " + supplies.IOVDD.ToString("F2") + "V, ";
            suppliesString += "3V3: " + (supplies.EN_3V3 ? "Enabled, " : "Disabled, ");
            suppliesString += "5V: " + (supplies.EN_5V ? "Enabled" : "Disabled, ");
            suppliesString += "Configuration: " + (supplies.SupplyAuto ? "Automatic" : "Manual");

            _log.LogEntryStart(_connectedDevice, "SetBoardSupplies", suppliesString);

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            txBuffer[0] = 0;
            // Voltages go in bytes 3 to 8 in the order AVDD, DVDD, DVDDIO, HPVDD, I2CVDD, IOVDD.
            // Byte 9 stays 0, byte 10 is the automatic flag and byte 11 the enables mask. The EN_
            // flags of supplies appear only in the log text; the board gets only the enables byte.
            txBuffer[1] = (byte)Commands.BoardSupplies;
            // Each voltage is scaled by 50 and rounded to a byte. For example, 1.8 V gives 90.
            // Values above 5.1 V wrap around.
            txBuffer[3] = (byte)Math.Round(supplies.AVDD * 50);
            // For example, 3.3 V becomes 165, which GetInfoFromDevice later reads back as 165 / 50
            // = 3.30 V.
            txBuffer[4] = (byte)Math.Round(supplies.DVDD * 50);
            txBuffer[5] = (byte)Math.Round(supplies.DVDDIO * 50);
            txBuffer[6] = (byte)Math.Round(supplies.HPVDD * 50);
            txBuffer[7] = (byte)Math.Round(supplies.I2CVDD * 50);
            txBuffer[8] = (byte)Math.Round(supplies.IOVDD * 50);
            txBuffer[10] = (byte)(supplies.SupplyAuto ? 0x01 : 0x00);
            txBuffer[11] = supplies.enables;

            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            // Byte 2 equal to 0x01 means the board accepted the settings.
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            _log.LogEntryFinish(true);
            return true;
        }

        public bool EnableDAIOutputs(bool enable)
        {

            _log.LogEntryStart(_connectedDevice, "EnableDAIOutputs", (enable ? "Enabled" : "Disabled"));

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];

            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DAIConfig;
            // 0x13 turns on the MCLK bit (0x10), the BCLK/LRCLK bit (0x01) and the DOUT bit (0x02)
            // together, matching the three-flag overload.
            txBuffer[5] = (byte)(enable ? 0x13 : 0x00);
            // Byte 6 tells the board to apply the enables in byte 5. The mode, source and
            // channel-map commands each use a similar flag byte after their value, so a bare
            // DAIConfig request only reads the state back.
            txBuffer[6] = 0x01;

            // Any reply counts as success here; unlike the supply and map setters, this method
            // does not check the status byte.
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            _log.LogEntryFinish(true);
            return true;
        }

        public bool EnableDAIOutputs(bool mclk, bool bclk, bool dout)
        {

            _log.LogEntryStart(_connectedDevice, "EnableDAIOutputs", "MCLK = " + (mclk ? "on" : "off") + ", BCLK / LRCLK = " + (bclk ? "on" : "off") + ", DOUT = " + (dout ? "on" : "off"));

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];

            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DAIConfig;
            // For example, MCLK and DOUT on with BCLK off give 0x12.
            txBuffer[5] = (byte)(mclk ? 0x10 : 0x00);
            txBuffer[5] |= (byte)(bclk ? 0x01 : 0x00);
            txBuffer[5] |= (byte)(dout ? 0x02 : 0x00);
            txBuffer[6] = 0x01;

            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            _log.LogEntryFinish(true);
            return true;
        }

        public bool SetDAIMode(DAI_MODE mode)
        {

            _log.LogEntryStart(_connectedDevice, "SetDAIMode", mode.ToString());

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];

            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DAIConfig;
            // Byte 3 carries the mode, and byte 4 set to 0x01 applies it. Bit 7 of byte 3 is
            // always 0 in this overload, so BCLK inversion is sent as off.
            txBuffer[3] = (byte)mode;
            txBuffer[4] = 0x01;

            // No status byte is checked; any reply counts as success.
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            _log.LogEntryFinish(true);
            return true;

        }

        public bool SetDAIMode(DAI_MODE mode, bool bclkInvert)
        {

            _log.LogEntryStart(_connectedDevice, "SetDAIMode", mode.ToString());

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];

            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DAIConfig;
            txBuffer[3] = (byte)mode;
            // Bit 7 of the mode byte carries BCLK inversion. The mode values use only the low 4
            // bits, which is why the getters mask with 0x0F.
            txBuffer[3] |= (byte)(bclkInvert ? (1 << 7) : 0);
            txBuffer[4] = 0x01;

            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            _log.LogEntryFinish(true);
            return true;

        }

        public bool GetDAIInfo(ref DAI_MODE mode, ref byte enables, ref DAI_PB_SOURCE src)
        {
            _log.LogEntryStart(_connectedDevice, "GetDAIInfo");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            // The reply has the mode in byte 3, the enables in byte 5 and the source in byte 7,
            // the same positions the setters write.
            txBuffer[1] = (byte)Commands.DAIConfig;
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            // This overload discards the BCLK inversion bit.
            mode = (DAI_MODE)(this.rxBuf[3] & 0x0F);
            enables = this.rxBuf[5];
            // The source byte is cast without a range check, so an unknown value shows up in the
            // log as its number.
            src = (DAI_PB_SOURCE)this.rxBuf[7];
            _log.LogEntryFinish(true, "Mode = " + mode.ToString() + ", source = " + src.ToString() + ", enables = 0x" + enables.ToString("X2"));
            return true;
        }

        public bool GetDAIInfo(ref DAI_MODE mode, ref byte enables, ref DAI_PB_SOURCE src, ref bool bclkInvert)
        {
            _log.LogEntryStart(_connectedDevice, "GetDAIInfo");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DAIConfig;
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            mode = (DAI_MODE)(this.rxBuf[3] & 0x0F);
            // Bit 7 of byte 3 gives the BCLK inversion that the other overload leaves out.
            bclkInvert = ((this.rxBuf[3] & (1 << 7)) != 0) ;
            enables = this.rxBuf[5];
            src = (DAI_PB_SOURCE)this.rxBuf[7];
            _log.LogEntryFinish(true, "Mode = " + mode.ToString() + ", source = " + src.ToString() + ", enables = 0x" + enables.ToString("X2"));
            return true;
        }

        public bool SetPlaybackSource(DAI_PB_SOURCE src)
        {

            _log.LogEntryStart(_connectedDevice, "SetPlaybackSource", src.ToString());

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];

            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DAIConfig;
            // Byte 7 carries the source, and byte 8 set to 0x01 applies it. The mode and enable
            // apply flags stay 0.
            txBuffer[7] = (byte)src;
            txBuffer[8] = 0x01;

            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            _log.LogEntryFinish(true);
            return true;

        }

        public bool SetDAIPlaybackChannelMap(DAIChannelMap map)
        {
            _log.LogEntryStart(_connectedDevice, "SetDAIPlaybackChannelMap");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DAIChannelMap;
            // Byte 3 applies the playback map in bytes 5 to 8, and byte 4 applies the record map
            // in bytes 9 to 12. The board echoes the map it actually applied, and that is copied
            // back into the map passed in.
            txBuffer[3] = 0x01;
            // Each map is four bytes, GetByte(0) to GetByte(3), sent in that order.
            txBuffer[5] = map.GetByte(0);
            txBuffer[6] = map.GetByte(1);
            txBuffer[7] = map.GetByte(2);
            txBuffer[8] = map.GetByte(3);
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            map.SetByte(0, this.rxBuf[5]);
            map.SetByte(1, this.rxBuf[6]);
            map.SetByte(2, this.rxBuf[7]);
            map.SetByte(3, this.rxBuf[8]);
            // The log shows the returned map as one 32-bit hex word from GetWord.
            _log.LogEntryFinish(true, "Playback map = 0x" + map.GetWord().ToString("X8"));
            return true;
        }

        public bool SetDAIRecordChannelMap(DAIChannelMap map)
        {
            _log.LogEntryStart(_connectedDevice, "SetDAIRecordChannelMap");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DAIChannelMap;
            // Only the record apply flag in byte 4 is set, so playback bytes 5 to 8 go out as 0
            // with their flag clear.
            txBuffer[4] = 0x01;
            txBuffer[9] = map.GetByte(0);
            txBuffer[10] = map.GetByte(1);
            txBuffer[11] = map.GetByte(2);
            txBuffer[12] = map.GetByte(3);
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            // The reply holds the record map actually applied in bytes 9 to 12.
            map.SetByte(0, this.rxBuf[9]);
            map.SetByte(1, this.rxBuf[10]);
            map.SetByte(2, this.rxBuf[11]);
            map.SetByte(3, this.rxBuf[12]);
            _log.LogEntryFinish(true, "Record map = 0x" + map.GetWord().ToString("X8"));
            return true;
        }

        public bool SetDAIChannelMaps(DAIChannelMap pbMap, DAIChannelMap recMap)
        {
            _log.LogEntryStart(_connectedDevice, "SetDAIChannelMaps");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.DAIChannelMap;
            // Both apply flags are set, so both maps are sent and both are read back from the
            // reply.
            txBuffer[3] = 1;
            txBuffer[4] = 1;
            txBuffer[5] = pbMap.GetByte(0);
            txBuffer[6] = pbMap.GetByte(1);
            txBuffer[7] = pbMap.GetByte(2);
            txBuffer[8] = pbMap.GetByte(3);
            txBuffer[9] = recMap.GetByte(0);
            txBuffer[10] = recMap.GetByte(1);
            txBuffer[11] = recMap.GetByte(2);
            txBuffer[12] = recMap.GetByte(3);
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            pbMap.SetByte(0, this.rxBuf[5]);
            pbMap.SetByte(1, this.rxBuf[6]);
            pbMap.SetByte(2, this.rxBuf[7]);
            pbMap.SetByte(3, this.rxBuf[8]);
            recMap.SetByte(0, this.rxBuf[9]);
            recMap.SetByte(1, this.rxBuf[10]);
            recMap.SetByte(2, this.rxBuf[11]);
            recMap.SetByte(3, this.rxBuf[12]);
            _log.LogEntryFinish(true, "Playback map = 0x" + pbMap.GetWord().ToString("X8") + "; Record map = 0x" + recMap.GetWord().ToString("X8"));
            return true;
        }

        public bool GetDAIChannelMaps(ref DAIChannelMap pbMap, ref DAIChannelMap recMap)
        {
            _log.LogEntryStart(_connectedDevice, "GetDAIChannelMaps");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            // With neither apply flag set, the request only reads back both maps, which are
            // written into pbMap and recMap.
            txBuffer[1] = (byte)Commands.DAIChannelMap;
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            pbMap.SetByte(0, this.rxBuf[5]);
            pbMap.SetByte(1, this.rxBuf[6]);
            pbMap.SetByte(2, this.rxBuf[7]);
            pbMap.SetByte(3, this.rxBuf[8]);
            recMap.SetByte(0, this.rxBuf[9]);
            recMap.SetByte(1, this.rxBuf[10]);
            recMap.SetByte(2, this.rxBuf[11]);
            recMap.SetByte(3, this.rxBuf[12]);
            _log.LogEntryFinish(true, "Playback map = 0x" + pbMap.GetWord().ToString("X8") + "; Record map = 0x" + recMap.GetWord().ToString("X8"));
            return true;
        }

        public bool SetMclkFrequency(int freq, byte source)
        {
            _log.LogEntryStart(_connectedDevice, "SetMclkFrequency", freq.ToString());

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.MasterClockConfig;
            // Bytes 2 and 4 are set to 0x01 and byte 3 carries source. The reply's status byte is
            // not checked by this method.
            txBuffer[2] = 0x01;
            txBuffer[3] = source;
            txBuffer[4] = 0x01;
            // The frequency is sent little-endian, unlike the big-endian I2C rate and NVM fields.
            txBuffer[5] = (byte)(freq & 0xFF);
            // For example, 12288000 (0x00BB8000) goes out as 0x00, 0x80, 0xBB, 0x00.
            txBuffer[6] = (byte)((freq >> 8) & 0xFF);
            txBuffer[7] = (byte)((freq >> 16) & 0xFF);
            txBuffer[8] = (byte)((freq >> 24) & 0xFF);
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            _log.LogEntryFinish(true);
            return true;
        }

        public bool GetMclkFrequency(ref int freq, ref byte source)
        {
            _log.LogEntryStart(_connectedDevice, "GetMclkFrequency");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.MasterClockConfig;
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            // The reply mirrors the set layout: source in byte 3, and frequency little-endian in
            // bytes 5 to 8.
            source = this.rxBuf[3];
            freq = this.rxBuf[5] | (this.rxBuf[6] << 8) | (this.rxBuf[7] << 16) | (this.rxBuf[8] << 24);
            // Source 1 is logged as OSC. Any other value is logged as USB.
            _log.LogEntryFinish(true, "MCLK frequency = " + freq.ToString() + "Hz; source = " + ((source == 1) ? "OSC" : "USB"));
            return true;
        }

        public bool SetSgenEpsilon(int channel, int epsilonValue)
        {

            _log.LogEntryStart(_connectedDevice, "SetSgenEpsilon", "Channel " + channel.ToString() + ", value = 0x" + epsilonValue.ToString("X8"));

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            // Channels 0 to 7 are accepted, since the channel picks one bit of the byte-4 mask and
            // one of eight 4-byte slots.
            if ((channel < 0) || (channel > 7))
            {
                _log.LogEntryFinish(false, "Channel " + channel.ToString() + " is out of range");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.SigGenControl;
            // Byte 4 is a channel bit mask, so only the selected channel's 4-byte slot, starting
            // at 9 + 4 × channel, is applied. For example, channel 2 writes bytes 17 to 20.
            txBuffer[4] = (byte)(1 << channel);
            int bufPtr = (channel * 4) + 9;
            // Each value goes out little-endian; for example, 0x01020304 is sent as 0x04, 0x03,
            // 0x02, 0x01.
            txBuffer[bufPtr++] = (byte)(epsilonValue & 0xFF);
            txBuffer[bufPtr++] = (byte)((epsilonValue >> 8) & 0xFF);
            txBuffer[bufPtr++] = (byte)((epsilonValue >> 16) & 0xFF);
            txBuffer[bufPtr++] = (byte)((epsilonValue >> 24) & 0xFF);
            // Byte 3, the mode mask, stays 0 here, and the reply's status byte is not checked.
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            _log.LogEntryFinish(true);
            return true;
        }

        public bool SetSgenEpsilon(int[] epsilonValues)
        {
            _log.LogEntryStart(_connectedDevice, "SetSgenEpsilon");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            // Only the first 8 entries are used. The mask 0xFF applies all eight channels.
            if (epsilonValues.Length < 8)
            {
                _log.LogEntryFinish(false, "Epsilon value array must have at least 8 elements");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.SigGenControl;
            // The slots for all eight channels fill bytes 9 to 40, channel 0 first.
            txBuffer[4] = 0xFF;
            int bufPtr = 9;
            for (int channel = 0; channel < 8; channel++)
            {
                txBuffer[bufPtr++] = (byte)(epsilonValues[channel] & 0xFF);
                txBuffer[bufPtr++] = (byte)((epsilonValues[channel] >> 8) & 0xFF);
                txBuffer[bufPtr++] = (byte)((epsilonValues[channel] >> 16) & 0xFF);
                txBuffer[bufPtr++] = (byte)((epsilonValues[channel] >> 24) & 0xFF);
            }
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            _log.LogEntryFinish(true);
            return true;
        }

        public bool SetSgenLevel(int channel, int levelValue)
        {

            _log.LogEntryStart(_connectedDevice, "SetSgenLevel", "Channel " + channel.ToString() + ", value = 0x" + levelValue.ToString("X8"));

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            if ((channel < 0) || (channel > 7))
            {
                _log.LogEntryFinish(false, "Channel " + channel.ToString() + " is out of range");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.SigGenLevel;
            // Same layout as SetSgenEpsilon, under the SigGenLevel command: a bit mask in byte 4,
            // and the value in the channel's 4-byte slot from byte 9.
            txBuffer[4] = (byte)(1 << channel);
            int bufPtr = (channel * 4) + 9;
            txBuffer[bufPtr++] = (byte)(levelValue & 0xFF);
            txBuffer[bufPtr++] = (byte)((levelValue >> 8) & 0xFF);
            txBuffer[bufPtr++] = (byte)((levelValue >> 16) & 0xFF);
            txBuffer[bufPtr++] = (byte)((levelValue >> 24) & 0xFF);
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            _log.LogEntryFinish(true);
            return true;
        }

        public bool SetSgenLevel(int[] levelValues)
        {
            _log.LogEntryStart(_connectedDevice, "SetSgenLevel");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            if (levelValues.Length < 8)
            {
                _log.LogEntryFinish(false, "Level value array must have at least 8 elements");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.SigGenLevel;
            // All eight level values go out in bytes 9 to 40, with every mask bit set.
            txBuffer[4] = 0xFF;
            int bufPtr = 9;
            for (int channel = 0; channel < 8; channel++)
            {
                txBuffer[bufPtr++] = (byte)(levelValues[channel] & 0xFF);
                txBuffer[bufPtr++] = (byte)((levelValues[channel] >> 8) & 0xFF);
                txBuffer[bufPtr++] = (byte)((levelValues[channel] >> 16) & 0xFF);
                txBuffer[bufPtr++] = (byte)((levelValues[channel] >> 24) & 0xFF);
            }
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            _log.LogEntryFinish(true);
            return true;
        }

        public bool SetSgenMode(int channel, SGEN_MODE mode)
        {
            _log.LogEntryStart(_connectedDevice, "SetSgenMode", "Channel " + channel.ToString() + ", mode = " + mode.ToString());

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            if ((channel < 0) || (channel > 7))
            {
                _log.LogEntryFinish(false, "Channel " + channel.ToString() + " is out of range");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.SigGenControl;
            // The mode mask for this command is byte 3, not byte 4. Each channel's mode is a 4-bit
            // field in a little-endian word at bytes 5 to 8, for example mode 2 on channel 3 gives
            // 0x2000.
            txBuffer[3] = (byte)(1 << channel);
            // The mode value is shifted into its channel's nibble. The other nibbles are 0, but
            // their mask bits are clear.
            int modeWord = (int)mode;
            modeWord <<= (channel * 4);
            txBuffer[5] = (byte)(modeWord & 0xFF);
            txBuffer[6] = (byte)((modeWord >> 8) & 0xFF);
            txBuffer[7] = (byte)((modeWord >> 16) & 0xFF);
            txBuffer[8] = (byte)((modeWord >> 24) & 0xFF);
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            _log.LogEntryFinish(true);
            return true;

        }

        public bool SetSgenMode(SGEN_MODE[] modes)
        {
            _log.LogEntryStart(_connectedDevice, "SetSgenMode");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            // Only the first eight entries are packed; longer arrays are accepted.
            if (modes.Length < 8)
            {
                _log.LogEntryFinish(false, "Epsilon value array must have at least 8 elements");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.SigGenControl;
            // All eight mask bits are set, so the mode of every channel is sent.
            txBuffer[3] = 0xFF;
            int modeWord = 0;
            // The loop runs from channel 7 down to 0, so channel 0 ends in the lowest 4 bits.
            for (int ch = 7; ch >= 0; ch--)
            {
                modeWord <<= 4;
                // For example, every channel set to SINE (1) gives 0x11111111.
                modeWord |= (int)modes[ch];
            }
            txBuffer[5] = (byte)(modeWord & 0xFF);
            txBuffer[6] = (byte)((modeWord >> 8) & 0xFF);
            txBuffer[7] = (byte)((modeWord >> 16) & 0xFF);
            txBuffer[8] = (byte)((modeWord >> 24) & 0xFF);

            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            _log.LogEntryFinish(true);
            return true;
        }

        public bool GetSgenEpsilons(ref int[] epsilonValues)
        {
            _log.LogEntryStart(_connectedDevice, "GetSgenEpsilons");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            // epsilonValues must already hold at least eight elements. It is filled in place, not
            // replaced.
            if (epsilonValues.Length < 8)
            {
                _log.LogEntryFinish(false, "Epsilon value array must have at least 8 elements");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            // A bare SigGenControl request with no mask bits only reads back. Its reply holds the
            // mode word in bytes 5 to 8 and the eight epsilon values from byte 9, the same places
            // the setters write.
            txBuffer[1] = (byte)Commands.SigGenControl;
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            int bufPtr = 9;
            for (int channel = 0; channel < 8; channel++)
            {
                // Each value is rebuilt little-endian, so bytes 0x04 0x03 0x02 0x01 give
                // 0x01020304.
                epsilonValues[channel] = this.rxBuf[bufPtr++];
                epsilonValues[channel] |= (this.rxBuf[bufPtr++] << 8);
                epsilonValues[channel] |= (this.rxBuf[bufPtr++] << 16);
                epsilonValues[channel] |= (this.rxBuf[bufPtr++] << 24);
            }
            _log.LogEntryFinish(true);
            return true;
        }

        public bool GetSgenLevels(ref int[] levelValues)
        {
            _log.LogEntryStart(_connectedDevice, "GetSgenLevels");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            if (levelValues.Length < 8)
            {
                _log.LogEntryFinish(false, "Level value array must have at least 8 elements");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            // A bare SigGenLevel request reads the eight levels back from byte 9 on.
            txBuffer[1] = (byte)Commands.SigGenLevel;
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            int bufPtr = 9;
            for (int channel = 0; channel < 8; channel++)
            {
                levelValues[channel] = this.rxBuf[bufPtr++];
                levelValues[channel] |= (this.rxBuf[bufPtr++] << 8);
                levelValues[channel] |= (this.rxBuf[bufPtr++] << 16);
                levelValues[channel] |= (this.rxBuf[bufPtr++] << 24);
            }
            _log.LogEntryFinish(true);
            return true;
        }

        public bool GetSgenModes(ref SGEN_MODE[] modes)
        {
            _log.LogEntryStart(_connectedDevice, "GetSgenModes");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            if (modes.Length < 8)
            {
                _log.LogEntryFinish(false, "Mode value array must have at least 8 elements");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.SigGenControl;
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            // Channel 0 is the lowest nibble. For example, 0x00000021 gives channel 0 SINE,
            // channel 1 SQUARE and the rest DISABLED.
            int regBuff = this.rxBuf[5] | (this.rxBuf[6] << 8) | (this.rxBuf[7] << 16) | (this.rxBuf[8] << 24);

            for (int channel = 0; channel < 8; channel++)
            {
                // A 4-bit field with no matching SGEN_MODE value is reported as SINE. This relies
                // on the enum values running from 0 with no gaps.
                if ((regBuff & 0xF) < Enum.GetValues(typeof(SGEN_MODE)).Length)
                {
                    modes[channel] = (SGEN_MODE)(regBuff & 0xF);
                }
                else
                {
                    modes[channel] = SGEN_MODE.SINE;
                }
                // Shifting right by 4 brings the next channel's nibble to the bottom.
                regBuff >>= 4;
            }

            _log.LogEntryFinish(true);
            return true;
        }

        public bool GetIDPinVoltage(ref ushort val)
        {
            _log.LogEntryStart(_connectedDevice, "GetIDPinVoltage");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.IDPinVoltage;
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            // The ID pin reading is big-endian in bytes 3 and 4. No status byte is checked.
            val = (ushort)((this.rxBuf[3] << 8) | (this.rxBuf[4] & 0xFF));
            _log.LogEntryFinish(true);
            return true;
        }

        public bool GetFirmwareVersion(ref Int16 fwver)
        {
            _log.LogEntryStart(_connectedDevice, "GetFirmwareVersion");

            // Unlike the other commands, this method does not check the UNSUPPORTED type, so an
            // unrecognised board returns whatever version is cached for it.
            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }

            // This returns the version cached when the board was found. The board is not queried.
            fwver = _connectedDevice.FWVersion;
            // For example, a cached version of 0x0118 is logged as Version 1.18.
            _log.LogEntryFinish(true, "Version " + GetFwVersionString(fwver));
            return true;
        }

        public bool NVMGetInfo(ref NVMInfo info)
        {
            string logString = String.Empty;
            _log.LogEntryStart(_connectedDevice, "NVMGetInfo");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] txBuffer = new byte[CommClass.ReportLength];

            txBuffer[0] = 0;
            // Sends the same request as GetNVMInfoFromDevice, but fills the caller's info rather
            // than the NvmInfo cached in the DeviceInfo. NVMReadAll, NVMWriteAll and
            // NVMExecuteSequence read only the cached copy, which UpdateDeviceInfo refreshes.
            txBuffer[1] = (byte)Commands.NVMInfo;
            txBuffer[2] = 0x55;
            txBuffer[3] = 0xAA;

            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            // With no NVM, every field of info other than NVMAvailable is left as it was.
            if (this.rxBuf[2] != 0x01)
            {
                /* NVM not connected */
                info.NVMAvailable = false;
                _log.LogEntryFinish(true, "NVM not available");
                return true;
            }

            info.NVMAvailable = true;
            info.RowSize = ShortFromBytes(ref this.rxBuf, 3);
            info.PageSize = ShortFromBytes(ref this.rxBuf, 5);
            info.SequenceSize = ShortFromBytes(ref this.rxBuf, 7);
            info.PacketSize = ShortFromBytes(ref this.rxBuf, 9);
            info.NVMSize_kB = ShortFromBytes(ref this.rxBuf, 11);
            info.SequenceCount = ShortFromBytes(ref this.rxBuf, 13);
            info.PacketCount = ShortFromBytes(ref this.rxBuf, 15);
            info.SequenceStartRow = ShortFromBytes(ref this.rxBuf, 17);
            info.PacketStartRow = ShortFromBytes(ref this.rxBuf, 19);

            logString = "Nonvolatile memory available. ";
            logString += "Total NVM size = " + info.NVMSize.ToString() + " bytes; ";
            logString += "Page size = " + info.PageSize.ToString() + " bytes; ";
            logString += "Row size = " + info.RowSize.ToString() + " bytes; ";
            logString += "Packet size = " + info.PacketSize.ToString() + " bytes; ";
            logString += "Sequence size = " + info.SequenceSize.ToString() + " bytes; ";
            logString += "Packet count = " + info.PacketCount.ToString() + " packets; ";
            logString += "Sequence count = " + info.SequenceCount.ToString() + " sequences; ";
            logString += "Packet start row = " + info.PacketStartRow.ToString() + "; ";
            logString += "Sequence start row = " + info.SequenceStartRow.ToString() + ".";
            _log.LogEntryFinish(true, logString);
            return true;
        }

        public bool NVMErasePage(byte pageNum)
        {
            _log.LogEntryStart(_connectedDevice, "NVMErasePage");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] txBuffer = new byte[CommClass.ReportLength];

            txBuffer[0] = 0x00;
            txBuffer[1] = (byte)Commands.NVMErase;
            txBuffer[2] = 0xAA;
            txBuffer[3] = 0x99;
            txBuffer[4] = 0x66;
            txBuffer[5] = 0x55;
            // Byte 6 holds the page number, and the four bytes before it are a fixed sequence that
            // the request always carries. The page number is one byte, so only pages 0 to 255 can
            // be named.
            txBuffer[6] = pageNum;

            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            _log.LogEntryFinish(true, "Page " + pageNum.ToString() + " successfully erased");
            return true;
        }

        public bool NVMWriteRow(ref byte[] data, byte rowNum, int rowSize)
        {
            byte blockNum = 0;
            int i = 0;
            
            _log.LogEntryStart(_connectedDevice, "NVMWriteRow", "Row = " + rowNum.ToString() + ", rowSize = " + rowSize.ToString());

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            
            txBuffer[0] = 0x00;
            txBuffer[1] = (byte)Commands.NVMWriteRow;
            // The row number fits in one byte, and bytes 5 to 64 carry up to 60 bytes of row data.
            // data must hold at least rowSize bytes; a rowSize of 0 sends nothing and reports
            // success.
            txBuffer[2] = rowNum;

            // A row goes out in 60-byte blocks, numbered from 0 in byte 3. For example, a 256-byte
            // row takes 5 blocks, the last holding 16 bytes. The status is returned in byte 4.
            while (i < rowSize)
            {
                if ((rowSize - i) > 60)
                {
                    Array.Copy(data, i, txBuffer, 5, 60);
                }
                else
                {
                    // On a short last block only the remaining bytes are copied; the rest of bytes
                    // 5 to 64 keep the previous block's data.
                    Array.Copy(data, i, txBuffer, 5, (rowSize - i));
                }
                i += 60;
                // blockNum is already incremented when a failure is logged, so the logged block
                // number is one above the index that was sent.
                txBuffer[3] = blockNum++;
                if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
                {
                    _log.LogEntryFinish(false, "USBSendAndReceive failed at block " + blockNum.ToString());
                    return false;
                }
                // Row writes report their status in byte 4, not byte 2.
                if (this.rxBuf[4] != 0x01)
                {
                    _log.LogEntryFinish(false, "Fail status returned at block " + blockNum.ToString());
                    return false;
                }
            }

            _log.LogEntryFinish(true, "Row " + rowNum.ToString() + " successfully programmed");
            return true;

        }

        public bool NVMReadRow(ref byte[] data, byte rowNum, int rowSize)
        {
            byte blockNum = 0;
            int i = 0;
            
            _log.LogEntryStart(_connectedDevice, "NVMReadRow", "Row = " + rowNum.ToString() + ", rowSize = " + rowSize.ToString());

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            byte[] txBuffer = new byte[CommClass.ReportLength];
            
            txBuffer[0] = 0x00;
            txBuffer[1] = (byte)Commands.NVMReadRow;
            txBuffer[2] = rowNum;

            while (i < rowSize)
            {
                // Each block is asked for by its number in byte 3, starting at 0. The reply
                // carries the data from byte 5 and the status in byte 4.
                txBuffer[3] = blockNum++;
                if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
                {
                    _log.LogEntryFinish(false, "USBSendAndReceive failed at block " + blockNum.ToString());
                    return false;
                }
                if (this.rxBuf[4] != 0x01)
                {
                    _log.LogEntryFinish(false, "Fail status returned at block " + blockNum.ToString());
                    return false;
                }

                if ((rowSize - i) > 60)
                {
                    // Copies go into data at offset i, so data must hold at least rowSize bytes.
                    // The last block copies only what remains, for example 16 bytes of a 256-byte
                    // row.
                    Array.Copy(rxBuf, 5, data, i, 60);
                }
                else
                {
                    Array.Copy(rxBuf, 5, data, i, (rowSize - i));
                }
                i += 60;
            }

            _log.LogEntryFinish(true, "Row " + rowNum.ToString() + " successfully read");
            return true;

        }

        public bool NVMReadAll(out NVMSequence[] sequences, out NVMPacket[] packets)
        {
            // This relies on the NVM info cached when the board was found, or updated by
            // UpdateDeviceInfo.
            if (_connectedDevice == null || !_connectedDevice.NvmInfo.NVMAvailable)
            {
                /* Check for the presence of NVM via call to NVMGetInfo() before calling this function. */
                sequences = null;
                packets = null;
                return false;
            }

            // All sizes and counts below come from the cached layout read when the board was last
            // queried.
            NVMInfo info = _connectedDevice.NvmInfo;
            byte[] NVMReadBuffer = new byte[info.RowSize];

            int seqRowIndx = 0;
            int seqCount = 0;

            // Sequences and packets must divide a row evenly. If the counts are not whole
            // multiples of the per-row numbers, the last row would index past the array.
            int seqPerRow = info.RowSize / info.SequenceSize;
            int packetPerRow = info.RowSize / info.PacketSize;

            sequences = new NVMSequence[info.SequenceCount];    /* Create sequence array whether or not there are any to read. */
            packets = new NVMPacket[info.PacketCount];          /* Create packet array whether or not there are any to read. */

            ProgressEventArgs eArgs = new ProgressEventArgs();
            int progress = 0;

            eArgs.Action = ProgressEventArgs.ActionType.SetMaximum;
            // The progress maximum is one step per row read.
            eArgs.Value = info.SequenceCount / seqPerRow + info.PacketCount / packetPerRow;
            if (cbProgress != null)
            {
                cbProgress(this, eArgs);
            }
            eArgs.Action = ProgressEventArgs.ActionType.SetValue;
            eArgs.Value = progress;
            if (cbProgress != null)
            {
                cbProgress(this, eArgs);
            }

            seqRowIndx = info.SequenceStartRow;
            // Rows are read in order from SequenceStartRow, one row per pass, and each row is
            // split into seqPerRow sequences.
            while (seqCount < info.SequenceCount)
            {
                if (!NVMReadRow(ref NVMReadBuffer, (byte)seqRowIndx, info.RowSize))
                {
                    // On a failed read the method returns false, with sequences and packets
                    // already allocated and partly filled. Progress is not reset.
                    return false;
                }
                for (int i = 0; i < seqPerRow; i++)
                {
                    sequences[seqCount] = new NVMSequence(info.SequenceSize); /* Only information established on construction is size. */
                    // Sequence i of the row starts at byte i × SequenceSize of the buffer.
                    sequences[seqCount].StoreData(ref NVMReadBuffer, i * info.SequenceSize, 0, info.SequenceSize);
                    seqCount++;
                }
                eArgs.Value = ++progress;
                if (cbProgress != null)
                {
                    cbProgress(this, eArgs);
                }
                seqRowIndx++;
            }

            int packetCount = 0;
            int packetRowIndx = info.PacketStartRow;
            // Packets are read the same way from PacketStartRow, with each row split into
            // packetPerRow packets.
            while (packetCount < info.PacketCount)
            {
                if (!NVMReadRow(ref NVMReadBuffer, (byte)packetRowIndx, info.RowSize))
                {
                    return false;
                }
                for (int i = 0; i < packetPerRow; i++)
                {
                    packets[packetCount] = new NVMPacket(info.PacketSize); /* Only information established on construction is size. */
                    packets[packetCount].StoreData(ref NVMReadBuffer, i * info.PacketSize, 0, info.PacketSize);
                    packetCount++;
                }
                eArgs.Value = ++progress;
                if (cbProgress != null)
                {
                    cbProgress(this, eArgs);
                }
                packetRowIndx++;
            }
            // Progress ends at the announced maximum when the counts divide evenly into rows.
            return true;

        }

        public bool NVMWriteAll(ref NVMSequence[] sequences, ref NVMPacket[] packets)
        {
            if (_connectedDevice == null || !_connectedDevice.NvmInfo.NVMAvailable)
            {
                /* Check for the presence of NVM via call to NVMGetInfo() before calling this function. */
                return false;
            }

            // The cached layout gives the row, page, sequence and packet sizes. The write loops
            // below follow the array lengths instead of the cached counts.
            NVMInfo info = _connectedDevice.NvmInfo;
            byte[] NVMWriteBuffer = new byte[info.RowSize];

            int seqRowIndx = 0;
            int packetRowIndx = 0;
            int seqCount = 0;

            int seqPerRow = info.RowSize / info.SequenceSize;
            int packetPerRow = info.RowSize / info.PacketSize;

            ProgressEventArgs eArgs = new ProgressEventArgs();
            int progress = 0;

            eArgs.Action = ProgressEventArgs.ActionType.SetMaximum;
            // The progress maximum counts rows worked out from the array lengths, one step per row
            // written.
            eArgs.Value = sequences.Length / seqPerRow + packets.Length / packetPerRow;
            if (cbProgress != null)
            {
                cbProgress(this, eArgs);
            }

            eArgs.Action = ProgressEventArgs.ActionType.SetValue;
            eArgs.Value = progress;
            if (cbProgress != null)
            {
                cbProgress(this, eArgs);
            }
            /* Clear all pages before writing data: from the page of the first sequence row to the page holding the last packet byte */
            int pagesToClear = (info.PacketStartRow * info.RowSize + info.PacketSize * info.PacketCount + info.PageSize - 1) / info.PageSize;
            // The first page erased holds the first sequence row; with SequenceStartRow 0 that is
            // page 0. A failed erase stops the method before anything is written.
            for (int pageIndx = info.SequenceStartRow * info.RowSize / info.PageSize; pageIndx < pagesToClear; pageIndx++)
            {
                if (!NVMErasePage((byte)pageIndx))
                {
                    return false;
                }
            }


            seqRowIndx = info.SequenceStartRow;
            // The row buffer is reused without clearing it, so the unused space in a row keeps
            // bytes from the row written before.
            while (seqCount < sequences.Length)
            {
                for (int i = 0; i < seqPerRow; i++)
                {
                    // Sequence i of a row goes to byte i × SequenceSize of the row buffer, with
                    // SequenceLength bytes copied.
                    sequences[seqCount].LoadData(ref NVMWriteBuffer, i * info.SequenceSize, 0, sequences[seqCount].SequenceLength);
                    seqCount++;
                }
                // Each row is written only after all its sequences are in the buffer, and then the
                // row index moves on.
                if (!NVMWriteRow(ref NVMWriteBuffer, (byte)seqRowIndx, info.RowSize))
                {
                    return false;
                }
                eArgs.Value = ++progress;
                if (cbProgress != null)
                {
                    cbProgress(this, eArgs);
                }
                seqRowIndx++;
            }

            int packetCount = 0;
            packetRowIndx = info.PacketStartRow;
            while (packetCount < packets.Length)
            {
                for (int i = 0; i < packetPerRow; i++)
                {
                    // Packets fill each row the same way, packet i starting at byte i ×
                    // PacketSize.
                    packets[packetCount].LoadData(ref NVMWriteBuffer, i * info.PacketSize, 0, packets[packetCount].PacketLength);
                    packetCount++;
                }
                if (!NVMWriteRow(ref NVMWriteBuffer, (byte)packetRowIndx, info.RowSize))
                {
                    return false;
                }
                eArgs.Value = ++progress;
                if (cbProgress != null)
                {
                    cbProgress(this, eArgs);
                }
                packetRowIndx++;
            }
            return true;

        }

        public bool NVMExecuteSequence(int seqNum)
        {
            _log.LogEntryStart(_connectedDevice, "NVMExecuteSequence");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            // This uses the cached NVM flag and SequenceCount, not a fresh query.
            if (!_connectedDevice.NvmInfo.NVMAvailable)
            {
                _log.LogEntryFinish(false, "Connected board does not support NVM operations");
                return false;
            }
            // Sequence numbers start at 1.
            if (seqNum < 1 || seqNum > _connectedDevice.NvmInfo.SequenceCount)
            {
                _log.LogEntryFinish(false, seqNum.ToString() + " is not a valid sequence index.");
                return false;
            }
            
            byte[] txBuffer = new byte[CommClass.ReportLength];

            txBuffer[0] = 0x00;
            txBuffer[1] = (byte)Commands.NVMXfer;
            // The sequence number goes out as one byte, after the range check against the cached
            // SequenceCount.
            txBuffer[2] = (byte)seqNum;

            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }

            // This command reports its status in byte 3.
            if (this.rxBuf[3] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }

            _log.LogEntryFinish(true, "Sequence " + seqNum.ToString() + " successfully executed");
            return true;
        }

        /// <summary>
        /// The caller supplies 8 bytes, which are copied to bytes 3 to 10. They are four value and
        /// apply-flag pairs: DUT direction, DUT output, external direction and external output. All
        /// zeros only reads the GPIO state. The reply stays in rxBuf for the callers to read.
        /// </summary>
        private bool GPIOAccessAll(byte[] data)
        {
            byte[] txBuffer = new byte[CommClass.ReportLength];
            // This method starts its own log entry. A public GPIO method that has already started
            // one therefore leaves two starts for this method's single finish.
            _log.LogEntryStart(_connectedDevice, "GPIOAccessAll");

            txBuffer[0] = 0x00;
            txBuffer[1] = (byte)Commands.GPIOExchange;
            txBuffer[2] = 0x00;
            try
            {
                // A data array shorter than 8 bytes, or null, makes the copy throw, and that
                // becomes a logged false.
                Array.Copy(data, 0, txBuffer, 3, 8);
            }
            catch
            {
                _log.LogEntryFinish(false, "Array copy");
                return false;
            }
            // No selected board is checked for here, and GPIOAccess relies on that. With none
            // selected, USBSendAndReceive fails on the null target and false comes back.
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            // Reply layout: byte 3 DUT directions, byte 4 DUT inputs, byte 5 DUT outputs, byte 6
            // skipped, then bytes 7 to 9 give the same three for the external port.
            String optionsString = "DUT_GP_DIR = 0x" + this.rxBuf[3].ToString("X2");
            optionsString += ", DUT_GP_IN = 0x" + this.rxBuf[4].ToString("X2");
            optionsString += ", DUT_GP_OUT = 0x" + this.rxBuf[5].ToString("X2");
            optionsString += ", EXT_GP_DIR = 0x" + this.rxBuf[7].ToString("X2");
            optionsString += ", EXT_GP_IN = 0x" + this.rxBuf[8].ToString("X2");
            optionsString += ", EXT_GP_OUT = 0x" + this.rxBuf[9].ToString("X2");
            _log.LogEntryFinish(true, optionsString);
            return true;
        }

        public bool GPIOGetInfo(ref GpioInfo info)
        {
            _log.LogEntryStart(_connectedDevice, "GetGpioInfo");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] buffer = new byte[8];
            for (int i = 0; i < 8; i++) { buffer[i] = 0; }
            if (!GPIOAccessAll(buffer))
            {
                return false;
            }
            // After the call the shared rxBuf holds the reply, and it is copied from there into
            // info.
            info.DutDirections = rxBuf[3];
            info.DutInputs = rxBuf[4];
            info.DutOutputs = rxBuf[5];
            info.ExtDirections = rxBuf[7];
            info.ExtInputs = rxBuf[8];
            info.ExtOutputs = rxBuf[9];
            return true;
        }

        public byte[] GPIOAccess(byte[] data)
        {

            // No connection or type check happens here. Those cases come back from GPIOAccessAll
            // as a failed exchange.
            if (data.Length < 8)
            {
                return null;
            }
            byte[] responseBuffer = new byte[8];
            // The response imitates a raw GPIO report: byte 0 is the report ID, then the status
            // and DUT bytes from reply bytes 2 to 5, then the external bytes from reply bytes 7 to
            // 9. If the exchange fails, only the report ID is filled in.
            responseBuffer[0] = 0x14; /* Report ID */
            if (!GPIOAccessAll(data))
            {
                return responseBuffer;
            }

            /* Only the GPIO information is returned here */
            Array.Copy(rxBuf, 2, responseBuffer, 1, 4);
            // Reply bytes 2 to 5 become response bytes 1 to 4, and reply bytes 7 to 9 become
            // response bytes 5 to 7.
            Array.Copy(rxBuf, 7, responseBuffer, 5, 3);
            return responseBuffer;
        }


        public bool GPIOSetDUTDirections(byte data)
        {
            _log.LogEntryStart(_connectedDevice, "GPIOSetDUTDirections", "data = 0x" + data.ToString("X2"));

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] buffer = new byte[8];
            for (int i = 0; i < 8; i++) { buffer[i] = 0; }
            // The value goes in byte 0, with its apply flag in byte 1. The other three pairs stay
            // 0 and are not applied.
            buffer[0] = data;
            buffer[1] = 0x01;
            return GPIOAccessAll(buffer);
        }
        public bool GPIOSetDUTOutputs(byte data)
        {
            _log.LogEntryStart(_connectedDevice, "GPIOSetDUTOutputs", "data = 0x" + data.ToString("X2"));

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] buffer = new byte[8];
            for (int i = 0; i < 8; i++) { buffer[i] = 0; }
            // The DUT output value goes in the second pair, byte 2, with its flag in byte 3.
            buffer[2] = data;
            buffer[3] = 0x01;
            return GPIOAccessAll(buffer);
        }
        public bool GPIOSetExtDirections(byte data)
        {
            _log.LogEntryStart(_connectedDevice, "GPIOSetExtDirections", "data = 0x" + data.ToString("X2"));

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] buffer = new byte[8];
            for (int i = 0; i < 8; i++) { buffer[i] = 0; }
            // External directions use the third pair, bytes 4 and 5.
            buffer[4] = data;
            buffer[5] = 0x01;
            return GPIOAccessAll(buffer);
        }
        public bool GPIOSetExtOutputs(byte data)
        {
            _log.LogEntryStart(_connectedDevice, "GPIOSetExtOutputs", "data = 0x" + data.ToString("X2"));

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] buffer = new byte[8];
            for (int i = 0; i < 8; i++) { buffer[i] = 0; }
            // External outputs use the last pair, bytes 6 and 7.
            buffer[6] = data;
            buffer[7] = 0x01;
            return GPIOAccessAll(buffer);
        }

        public bool GPIOGetDutInputs(ref byte data)
        {
            _log.LogEntryStart(_connectedDevice, "GPIOGetDutInputs");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] buffer = new byte[8];
            for (int i = 0; i < 8; i++) { buffer[i] = 0; }
            if (!GPIOAccessAll(buffer))
            {
                return false;
            }
            // DUT inputs come from reply byte 4, following the layout that GPIOAccessAll logs.
            data = rxBuf[4];
            return true;
        }

        public bool GPIOGetExtInputs(ref byte data)
        {
            _log.LogEntryStart(_connectedDevice, "GPIOGetExtInputs");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] buffer = new byte[8];
            for (int i = 0; i < 8; i++) { buffer[i] = 0; }
            if (!GPIOAccessAll(buffer))
            {
                return false;
            }
            // External inputs come from reply byte 8.
            data = rxBuf[8];
            return true;
        }

        public bool SaveDefaults()
        {
            _log.LogEntryStart(_connectedDevice, "SaveDefaults");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] buffer = new byte[CommClass.ReportLength];
            for (int i = 0; i < CommClass.ReportLength; i++) { buffer[i] = 0; }

            buffer[1] = (byte)Commands.RestoreDefaults;
            // This four-byte key comes before every defaults command. Byte 7 applies the USB mode
            // in byte 6, and byte 8 selects a factory restore instead of a save.
            buffer[2] = 0x33;
            buffer[3] = 0x55;
            buffer[4] = 0xFE;
            buffer[5] = 0xDA;
            // With bytes 7 and 8 left 0, this request saves the current settings without changing
            // the USB mode.
            if (!USBSendAndReceive(ref _connectedDevice, buffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            _log.LogEntryFinish(true);
            return true;
        }

        public bool SaveDefaults(USBMode mode)
        {
            _log.LogEntryStart(_connectedDevice, "SaveDefaults", "Mode = " + mode.ToString());

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] buffer = new byte[CommClass.ReportLength];
            for (int i = 0; i < CommClass.ReportLength; i++) { buffer[i] = 0; }

            buffer[1] = (byte)Commands.RestoreDefaults;
            buffer[2] = 0x33;
            buffer[3] = 0x55;
            buffer[4] = 0xFE;
            buffer[5] = 0xDA;
            // The mode goes out as its numeric value in byte 6.
            buffer[6] = (byte)mode;
            buffer[7] = 0x01;   /* Enable USB Mode setting */
            if (!USBSendAndReceive(ref _connectedDevice, buffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            _log.LogEntryFinish(true);
            return true;
        }

        public bool RestoreFactoryDefaults()
        {
            _log.LogEntryStart(_connectedDevice, "RestoreFactoryDefaults");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] buffer = new byte[CommClass.ReportLength];
            for (int i = 0; i < CommClass.ReportLength; i++) { buffer[i] = 0; }

            buffer[1] = (byte)Commands.RestoreDefaults;
            buffer[2] = 0x33;
            buffer[3] = 0x55;
            buffer[4] = 0xFE;
            buffer[5] = 0xDA;
            // Byte 8 set to 0x01 makes the request a factory restore. Byte 7 stays 0, so no USB
            // mode is applied.
            buffer[8] = 0x01;
            if (!USBSendAndReceive(ref _connectedDevice, buffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            _log.LogEntryFinish(true);
            return true;
        }

        public bool EnableAsyncReports(bool enable)
        {

            _log.LogEntryStart(_connectedDevice, "EnableAsyncReports");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] txBuffer = new byte[CommClass.ReportLength];
            for (int i = 0; i < CommClass.ReportLength; i++) { txBuffer[i] = 0; }

            txBuffer[1] = (byte)Commands.AsyncStatus;
            // The same event mask, 0x0D, is always placed in byte 9, while byte 5 switches it on
            // or off. The comment on byte 9 says the IRQ service is not enabled by this call.
            txBuffer[5] = (byte)(enable ? 0x0D : 0x00);
            txBuffer[9] = 0x0D; /* Not enabling IRQ service */
            // Unrequested reports from the board reach the event callbacks through
            // Comms_UsbRxEvent and AsyncPacketThread.
            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            _log.LogEntryFinish(true);
            return true;
        }

        public bool ConfigureIrqService(AutoIrqService svc, bool enable, bool edge, bool setEdge)
        {

            _log.LogEntryStart(_connectedDevice, "ConfigureIrqService");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }

            // The packet is taken from svc and its header bytes are overwritten here. Flag bits:
            // 0x11 enables the service, 0x20 applies the edge setting, and 0x02 selects the edge
            // or level.
            byte[] txBuffer = svc.GetUsbPacket();

            // Only bytes 0 to 2 are changed here; the rest of the report comes from svc as it is.
            txBuffer[0] = 0;
            txBuffer[1] = (byte)Commands.IrqConfig;

            // When enable is false, byte 2 keeps the value svc's packet had, and the edge bits are
            // added to that. For example, enable, setEdge and edge all true give 0x33.
            if (enable)
            {
                txBuffer[2] = 0x01 | 0x10;
            }
            if (setEdge)
            {
                txBuffer[2] |= 0x20;
            }
            if (edge)
            {
                txBuffer[2] |= 0x02; /* Rising/high vs falling/low */
            }

            if (!USBSendAndReceive(ref _connectedDevice, txBuffer, ref this.rxBuf))
            {
                _log.LogEntryFinish(false, "USBSendAndReceive");
                return false;
            }
            if (this.rxBuf[2] != 0x01)
            {
                _log.LogEntryFinish(false, "Board returned fail status");
                return false;
            }
            _log.LogEntryFinish(true);
            return true;
        }

        public bool ResetBoard()
        {

            _log.LogEntryStart(_connectedDevice, "ResetBoard");

            if (_connectedDevice == null)
            {
                _log.LogEntryFinish(false, "No board connected");
                return false;
            }
            if (_connectedDevice.DeviceType == AUDINT003Comms.DeviceTypes.UNSUPPORTED)
            {
                _log.LogEntryFinish(false, "Connected board is not supported");
                return false;
            }
            byte[] txBuffer = new byte[CommClass.ReportLength];

            txBuffer[0] = 0x00;
            txBuffer[1] = (byte)Commands.ResetBoard;
            // Bytes 2 to 5 are a fixed sequence sent with the reset command.
            txBuffer[2] = 0x55;
            txBuffer[3] = 0xAA;
            txBuffer[4] = 0x99;
            txBuffer[5] = 0x33;
            // The reset command is written without waiting for a reply, because the board may
            // reset before it could answer. Success only means the write went through.
            if (!this.comms.USBHIDWrite(this.connectedDevice.WriteHandle, txBuffer))
            {
                _log.LogEntryFinish(false, "ResetBoard");
                return false;
            }

            // The write bypasses the wait pool. Any reply the board sends is therefore unclaimed,
            // and unless its command byte is 0x80 to 0x8F, Comms_UsbRxEvent drops it.
            _log.LogEntryFinish(true, "ResetBoard");
            return true;
        }

        private String GetFwVersionString(Int16 fwversion)
        {
            // Shows the high byte and low byte of the version as hex, for example 0x0118 gives
            // "1.18".
            return (fwversion >> 8).ToString("X") + "." + (fwversion & 0xFF).ToString("X2");
        }

        private UInt16 ShortFromBytes(ref byte[] buffer, int indx)
        {
            try
            {
                // Reads a big-endian 16-bit value. An index past the end of the buffer gives 0
                // instead of throwing.
                return (ushort)((buffer[indx] << 8) | (buffer[indx + 1]));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Mode values 0 to 15 fit the low 4 bits of the DAIConfig mode byte. Values 0 to 7 are
        /// master modes and 8 to 15 slave modes, so bit 3 separates them.
        /// </summary>
        public enum DAI_MODE : int
        {
            DAI_2CH_32BIT_LJ_MASTER = 0,
            DAI_2CH_32BIT_I2S_MASTER = 1,
            DAI_2CH_16BIT_LJ_MASTER = 2,
            DAI_2CH_16BIT_I2S_MASTER = 3,
            DAI_8CH_32BIT_TDM0_MASTER = 4,
            DAI_8CH_32BIT_TDM1_MASTER = 5,
            DAI_8CH_16BIT_TDM0_MASTER = 6,
            DAI_8CH_16BIT_TDM1_MASTER = 7,
            DAI_2CH_32BIT_LJ_SLAVE = 8,
            DAI_2CH_32BIT_I2S_SLAVE = 9,
            DAI_2CH_16BIT_LJ_SLAVE = 10,
            DAI_2CH_16BIT_I2S_SLAVE = 11,
            DAI_8CH_32BIT_TDM0_SLAVE = 12,
            DAI_8CH_32BIT_TDM1_SLAVE = 13,
            DAI_8CH_16BIT_TDM0_SLAVE = 14,
            DAI_8CH_16BIT_TDM1_SLAVE = 15,
            // Names the GUIs use: the first slave mode, and I2S timing without the one-BCLK delay (left-justified).
            SLAVE = DAI_2CH_32BIT_LJ_SLAVE,
            I2S_NO_DELAY = DAI_2CH_32BIT_LJ_MASTER
        }

        /// <summary>
        /// Sent and read back as one byte, DAIConfig byte 7.
        /// </summary>
        public enum DAI_PB_SOURCE : int
        {
            NONE = 0,
            USB = 1,
            SIGGEN = 2,
            LOOPBACK = 3,
            LB_FILTER = 4,
            // Names the GUIs use: host audio on serial port 0, the DUT's output looped back, and
            // its IV ADC data filtered down to 48 kHz.
            SP0_32 = USB,
            VOUT = LOOPBACK,
            IVADC_48KHZ = LB_FILTER
        }

        /// <summary>
        /// Values 0 to 5 fit one 4-bit channel field of the signal generator's mode word.
        /// GetSgenModes counts this enum's values to decide which fields are valid, so adding a
        /// value widens what it accepts.
        /// </summary>
        public enum SGEN_MODE : int
        {
            DISABLED = 0,
            SINE = 1,
            SQUARE = 2,
            WHITE = 3,
            PINK = 4,
            CONST = 5
        }
    }

}
