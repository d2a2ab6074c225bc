using AUDINT002Common;
using HidSharp;
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

/// <summary>
/// One received 65-byte report (byte 0 is the report ID) and the read handle of the board it came from.
/// </summary>
public class UsbRxEventArgs : EventArgs
{
    public byte[] data;
    public SafeFileHandle handle;

    public UsbRxEventArgs(byte[] data, SafeFileHandle handle)
    {
        this.data = data;
        this.handle = handle;
    }
}

/// <summary>
/// The boards' USB HID link over HidSharp: 65-byte reports, byte 0 the report ID (0). Either one board
/// chosen by VID/PID (Connect, FlushRxQueue, USBHIDWrite, USBHIDRead), or every board of a VID/PID list,
/// each opened by path and known by a handle, its reports raised through UsbRxEvent.
/// Devices come from HidSharp.DeviceList.Local, or from the DeviceList type named by the environment
/// variable HID_DEVICE_LIST ("Namespace.Type, Assembly").
/// </summary>
public class CommClass
{
    public const int ReportLength = 65;
    private const int DefaultReadTimeout = 1000;

    private static readonly object listLock = new object();
    private static string listName;
    private static DeviceList list;

    // One board by VID/PID
    private readonly int vid, pid;
    private readonly object sync = new object();
    private HidStream stream;
    private string streamPath;
    private BlockingCollection<byte[]> rxQueue = new BlockingCollection<byte[]>();

    // Every board of a VID/PID list, by handle
    private readonly List<VidPid> vidPids;
    private readonly Dictionary<SafeFileHandle, HidStream> streams = new Dictionary<SafeFileHandle, HidStream>();
    private static int handleCount;

    public delegate void UsbRxEventHandler(object sender, UsbRxEventArgs e);
    public event UsbRxEventHandler UsbRxEvent;

    public CommClass(short vid, short pid)
    {
        this.vid = (ushort)vid;
        this.pid = (ushort)pid;
    }

    public CommClass(IEnumerable<VidPid> vidPidList)
    {
        vidPids = vidPidList.ToList();
    }

    /// <summary>The device list in use, made again when HID_DEVICE_LIST changes.</summary>
    public static DeviceList Devices
    {
        get
        {
            lock (listLock)
            {
                string name = Environment.GetEnvironmentVariable("HID_DEVICE_LIST") ?? "";
                if (list == null || name != listName)
                {
                    list = name == "" ? DeviceList.Local : (DeviceList)Activator.CreateInstance(Type.GetType(name, true));
                    listName = name;
                }
                return list;
            }
        }
    }

    /// <summary>
    /// True while the board is attached and open; opens it when it has just appeared and drops the
    /// link when it has gone. Safe to call from several threads.
    /// </summary>
    public bool Connect()
    {
        lock (sync)
        {
            try
            {
                HidDevice device = Devices.GetHidDevices(vid, pid).FirstOrDefault();
                if (device != null && stream != null && streamPath == device.DevicePath) return true;
                Close();
                if (device == null) return false;
                stream = device.Open();
                streamPath = device.DevicePath;
                BlockingCollection<byte[]> queue = rxQueue;
                HidStream opened = stream;
                StartReader(opened, report => queue.Add(report), () => { lock (sync) if (stream == opened) Close(); });
                return true;
            }
            catch
            {
                Close();
                return false;
            }
        }
    }

    private void Close()
    {
        lock (sync)
        {
            if (stream != null) stream.Dispose();
            stream = null;
            streamPath = null;
        }
    }

    /// <summary>Drops every report received and not yet read.</summary>
    public void FlushRxQueue()
    {
        byte[] report;
        while (rxQueue.TryTake(out report)) { }
    }

    public bool USBHIDWrite(byte[] buffer)
    {
        return Write(stream, buffer);
    }

    public bool USBHIDRead(byte[] buffer)
    {
        return USBHIDRead_LongWait(buffer, DefaultReadTimeout);
    }

    /// <summary>Copies the next report into buffer, waiting up to timeout ms for it.</summary>
    public bool USBHIDRead_LongWait(byte[] buffer, int timeout)
    {
        byte[] report;
        if (!rxQueue.TryTake(out report, timeout)) return false;
        Array.Copy(report, buffer, Math.Min(report.Length, buffer.Length));
        return true;
    }

    /// <summary>The attached boards whose VID/PID is in the list given to the constructor.</summary>
    public List<DeviceSearchResult> SearchForDevices()
    {
        List<DeviceSearchResult> found = new List<DeviceSearchResult>();
        try
        {
            foreach (HidDevice device in Devices.GetHidDevices())
            {
                VidPid ids = vidPids.FirstOrDefault(v => (ushort)v.VID == device.VendorID && (ushort)v.PID == device.ProductID);
                if (ids != null) found.Add(new DeviceSearchResult { DeviceIDs = ids, DevicePath = device.DevicePath });
            }
        }
        catch (Exception) { }
        return found;
    }

    /// <summary>Opens the board at device.DevicePath; its handle serves as both read and write handle.</summary>
    public void GetFileHandles<T>(ref T device) where T : DeviceInfo
    {
        string path = device.DevicePath;
        HidDevice hid = Devices.GetHidDevices().FirstOrDefault(d => d.DevicePath == path);
        if (hid == null) return;
        SafeFileHandle handle = new SafeFileHandle(new IntPtr(Interlocked.Increment(ref handleCount)), false);
        lock (streams) streams[handle] = hid.Open();
        device.ReadHandle = handle;
        device.WriteHandle = handle;
    }

    /// <summary>Raises UsbRxEvent for each report from this board, on a background thread, until it goes.</summary>
    public void StartReadThread(SafeFileHandle readHandle)
    {
        HidStream s = Find(readHandle);
        if (s == null) return;
        StartReader(s, report => { if (UsbRxEvent != null) UsbRxEvent(this, new UsbRxEventArgs(report, readHandle)); },
            () => { lock (streams) streams.Remove(readHandle); s.Dispose(); });
    }

    public bool USBHIDWrite(SafeFileHandle writeHandle, byte[] buffer)
    {
        return Write(Find(writeHandle), buffer);
    }

    private HidStream Find(SafeFileHandle handle)
    {
        HidStream s;
        lock (streams) return handle != null && streams.TryGetValue(handle, out s) ? s : null;
    }

    private static bool Write(HidStream s, byte[] buffer)
    {
        if (s == null) return false;
        try
        {
            s.Write(buffer, 0, ReportLength);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>Reads reports from s until it closes or fails, then calls closed.</summary>
    private static void StartReader(HidStream s, Action<byte[]> received, Action closed)
    {
        s.ReadTimeout = Timeout.Infinite;
        Thread reader = new Thread(() =>
        {
            try
            {
                while (true)
                {
                    byte[] report = new byte[ReportLength];
                    try
                    {
                        if (s.Read(report, 0, ReportLength) > 0) received(report);
                    }
                    catch (TimeoutException) { }
                }
            }
            catch (Exception) { }
            closed();
        }) { IsBackground = true, Name = "HID read" };
        reader.Start();
    }
}
