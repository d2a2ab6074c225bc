// Stand-in: a USB HID board and its open link (no board is attached here). A board is a StubHidDevice
// subclass answering each 65-byte report written to it (byte 0 the report ID, byte 1 the command) from
// its own state; StubHidStream queues the replies, and a read waits for one up to its ReadTimeout.
using HidSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Stubs
{
    public abstract class StubHidDevice : HidDevice
    {
        public const int ReportLength = 65;

        /// <summary>The board's name in STUB_BOARDS.</summary>
        public readonly string Name;
        private readonly int vid, pid;
        private readonly string product, serial;
        private readonly List<StubHidStream> streams = new List<StubHidStream>();

        protected StubHidDevice(string name, int vid, int pid, string product, string serial)
        {
            Name = name;
            this.vid = vid;
            this.pid = pid;
            this.product = product;
            this.serial = serial;
        }

        /// <summary>False while the board is off the bus, e.g. reset into its bootloader.</summary>
        public virtual bool Present { get { return true; } }

        public bool Attached { get { return StubBoards.Plugged(Name) && Present; } }

        /// <summary>The reply to one report, or null for none.</summary>
        protected internal abstract byte[] Answer(byte[] request);

        /// <summary>A reply report echoing the request's command byte.</summary>
        protected static byte[] Reply(byte[] request)
        {
            byte[] reply = new byte[ReportLength];
            reply[1] = request[1];
            return reply;
        }

        /// <summary>Sends a report the host did not ask for to every open link.</summary>
        protected void Post(byte[] report)
        {
            lock (streams) foreach (StubHidStream s in streams) s.Enqueue(report);
        }

        internal void Opened(StubHidStream s, bool open)
        {
            lock (streams) { if (open) streams.Add(s); else streams.Remove(s); }
        }

        protected override DeviceStream OpenDeviceDirectly(OpenConfiguration openConfig)
        {
            if (!Attached) throw new IOException(Name + " is not attached.");
            return new StubHidStream(this);
        }

        public override string DevicePath { get { return string.Format("stub/{0}/{1:x4}:{2:x4}", Name, vid, pid); } }
        public override string GetFileSystemName() { return DevicePath; }
        public override int VendorID { get { return vid; } }
        public override int ProductID { get { return pid; } }
        public override int ReleaseNumberBcd { get { return 0x0100; } }
        public override int GetMaxInputReportLength() { return ReportLength; }
        public override int GetMaxOutputReportLength() { return ReportLength; }
        /// <summary>
        /// Feature reports are not offered. The length is fixed at 0 here, and the stream's
        /// GetFeature and SetFeature throw NotSupportedException. HidSharp's own classes report the
        /// device's feature length and pass feature reports to it.
        /// </summary>
        public override int GetMaxFeatureReportLength() { return 0; }
        /// <summary>
        /// The manufacturer string and the release number above are fixed values here, where
        /// HidSharp reads them from the device.
        /// </summary>
        public override string GetManufacturer(GetStringFlags flags) { return "Stand-in"; }
        public override string GetProductName(GetStringFlags flags) { return product; }
        public override string GetSerialNumber(GetStringFlags flags) { return serial; }

        // Report fields (multi-byte values big-endian)

        public static byte Flag(bool ok) { return (byte)(ok ? 1 : 0); }

        public static byte Checksum(byte[] b, int start, int count)
        {
            byte x = 0;
            for (int i = 0; i < count; i++) x ^= b[start + i];
            return x;
        }

        public static byte[] Slice(byte[] b, int start, int count) { return b.Skip(start).Take(count).ToArray(); }

        public static uint GetUInt(byte[] b, int i) { return (uint)(b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]); }

        public static void PutUInt(byte[] b, int i, uint v)
        {
            b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v;
        }

        public static string GetString(byte[] b, int start)
        {
            int end = start;
            while (end < b.Length && b[end] != 0) end++;
            return Encoding.ASCII.GetString(b, start, end - start);
        }

        public static void PutString(byte[] b, int start, string s, int max)
        {
            byte[] t = Encoding.ASCII.GetBytes(s);
            Array.Copy(t, 0, b, start, Math.Min(t.Length, max));
        }
    }

    public class StubHidStream : HidStream
    {
        private readonly StubHidDevice board;
        private readonly Queue<byte[]> replies = new Queue<byte[]>();
        private bool closed;

        public StubHidStream(StubHidDevice board) : base(board)
        {
            this.board = board;
            ReadTimeout = 3000;
            WriteTimeout = 3000;
            board.Opened(this, true);
        }

        public override int ReadTimeout { get; set; }
        public override int WriteTimeout { get; set; }

        internal void Enqueue(byte[] report)
        {
            lock (replies)
            {
                replies.Enqueue((byte[])report.Clone());
                Monitor.PulseAll(replies);
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (closed) throw new ObjectDisposedException("StubHidStream");
            if (!board.Attached) throw new IOException(board.Name + " is gone.");
            byte[] request = new byte[StubHidDevice.ReportLength];
            // Unlike HidSharp, which sends the buffer to the device, a write here is copied into a
            // 65-byte request, zero-padded or cut if longer. It is answered at once from the
            // board's state, and the reply goes to the read queue.
            Array.Copy(buffer, offset, request, 0, Math.Min(count, request.Length));
            byte[] reply;
            lock (board) reply = board.Answer(request);
            if (reply != null) Enqueue(reply);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            DateTime deadline = ReadTimeout < 0 ? DateTime.MaxValue : DateTime.UtcNow.AddMilliseconds(ReadTimeout);
            lock (replies)
            {
                while (replies.Count == 0)
                {
                    if (closed) throw new ObjectDisposedException("StubHidStream");
                    if (!board.Attached) throw new IOException(board.Name + " is gone.");
                    if (DateTime.UtcNow >= deadline) throw new TimeoutException();
                    Monitor.Wait(replies, 50);
                }
                byte[] report = replies.Dequeue();
                int n = Math.Min(count, report.Length);
                Array.Copy(report, 0, buffer, offset, n);
                return n;
            }
        }

        protected override void Dispose(bool disposing)
        {
            lock (replies)
            {
                closed = true;
                Monitor.PulseAll(replies);
            }
            board.Opened(this, false);
            base.Dispose(disposing);
        }

        public override void GetFeature(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override void SetFeature(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
    }
}
