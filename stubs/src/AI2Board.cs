// Stand-in: the AI2 audio interface board (USB HID 0x0B6A:0x0038, STUB_BOARDS name "ai2"); no board is
// attached here. It answers the commands of ai2Comm from its own state: I2C on its DUT and local
// buses (both on the shared emulated bus; the local one also holds the SoundWire master of SoundWireMaster.cs), supplies, PLL, I2C baud rate, sine generator, a 256-byte FPGA
// register bank and an SD card folder tree. After SoftReset it leaves the device list (InBootloader).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Stubs
{
    public class AI2Board : StubHidDevice
    {
        public const int VID = 0x0B6A, PID = 0x0038;
        public const ushort FirmwareRevision = 0x0203;
        public const byte FpgaDeviceId = 0x02, FpgaVersion = 0x11;
        public const string FpgaImage = "audint002.mxf";
        private const double I2CClock = 48e6;

        /// <summary>Set by SoftReset: the board has left for its bootloader and is gone from the list.</summary>
        public static bool InBootloader;

        private readonly byte[] supplies = { 90, 60, 90, 165, 90, 90 }; // AVDD..CNVDD in 20 mV steps
        private uint baud = 400000, pllRatio;
        private bool pllHiRes;
        private readonly byte[] sine = new byte[13]; // enable, frequency, phase, left and right attenuation
        private readonly byte[] fpga = new byte[256];
        private readonly I2CPort dut, local;

        // SD card: folders and files by full path
        private readonly List<string> folders = new List<string> { "/", "/settings", "/settings/fpga", "/settings/i2c" };
        private readonly Dictionary<string, List<byte>> files = new Dictionary<string, List<byte>>();
        private string cwd = "/", openFile;

        public AI2Board() : base("ai2", VID, PID, "AUDINT002", "AI2-0001")
        {
            dut = new I2CPort();
            local = new I2CPort(LocalTransfer);
            ProgramFpga();
            files["/settings/defaults.mxc"] = new List<byte>(Encoding.ASCII.GetBytes(string.Join("\r\n", new[] {
                "; AI2 board settings at power-on",
                "[supply](avdd) 1.80;", "[supply](dvdd) 1.20;", "[supply](dvddio) 1.80;", "[supply](hpvdd) 3.30;",
                "[action](b1) <none>;", "[action](b2) <none>;", "[action](b3) <none>;", "[action](int) <none>;", "[action](pu) <none>;",
                "[fpga_file] \"" + FpgaImage + "\";", "[pll_ratio] 0x00000000;", "[i2c_baud] 400000;", "[usb_mode] a2_2;", "" })));
            files["/settings/fpga/" + FpgaImage] = new List<byte>(Enumerable.Range(0, 300).Select(i => (byte)i));
        }

        public override bool Present { get { return !InBootloader; } }

        /// <summary>The board's local bus (FPGA side); every local transfer goes through here.</summary>
        protected virtual bool LocalTransfer(byte address, byte[] write, int readCount, out byte[] read)
        {
            if ((address & 0xFE) == SoundWireMaster.Address) return SoundWireMaster.Shared.Transfer(write, readCount, out read);
            return I2CBus.Shared.Transfer(address, write, readCount, out read);
        }

        protected virtual List<byte> LocalSearch() { return I2CBus.Shared.Search().Concat(new[] { SoundWireMaster.Address }).OrderBy(a => a).ToList(); }

        protected internal override byte[] Answer(byte[] rq)
        {
            byte[] r = Reply(rq);
            switch (rq[1])
            {
                case 0x01: BoardInfo(r); break;
                case 0x02: // SoftReset: answer, then leave for the bootloader
                    if (rq[2] == 0x55 && rq[3] == 0xAA && rq[4] == 0x99 && rq[5] == 0x33) { r[2] = 1; InBootloader = true; }
                    break;
                case 0x21: I2CPort.Search(r, I2CBus.Shared.Search()); break;
                case 0x22: I2CPort.Search(r, LocalSearch()); break;
                case 0x24: dut.WriteAndRead(rq, r); break;
                case 0x25: dut.WriteLong(rq, r); break;
                case 0x26: dut.ReadLong(rq, r); break;
                case 0x27: local.WriteAndRead(rq, r); break;
                case 0x28: local.WriteLong(rq, r); break;
                case 0x29: local.ReadLong(rq, r); break;
                case 0x30: Array.Copy(rq, 3, supplies, 0, 6); r[2] = 1; break;
                case 0x31: pllHiRes = rq[2] != 0; pllRatio = GetUInt(rq, 3); r[2] = 1; break;
                case 0x57: SetBaud(rq, r); break;
                case 0x34: ListFiles(rq, r, "/settings/fpga"); break;
                case 0x35: r[2] = Flag(files.ContainsKey("/settings/fpga/" + GetString(rq, 5)) && ProgramFpga()); break;
                case 0x39: ChangeFolder(rq, r); break;
                case 0x3A: ListFiles(rq, r, cwd); break;
                case 0x3B: OpenFile(rq, r); break;
                case 0x3C: r[2] = Flag(openFile != null); openFile = null; break;
                case 0x3D: r[2] = Flag(files.Remove(PathOf(GetString(rq, 2)))); break;
                case 0x3E: ReadFile(rq, r); break;
                case 0x3F: WriteFile(rq, r); break;
                case 0x61: r[2] = 1; r[3] = fpga[rq[3]]; break;
                case 0x62: fpga[rq[3]] = rq[4]; r[2] = 1; break;
                case 0x63: for (int i = 0; i < Math.Min((int)rq[4], 61); i++) r[4 + i] = fpga[(rq[3] + i) & 0xFF]; r[2] = 1; break;
                case 0x64: for (int i = 0; i < Math.Min((int)rq[4], 60); i++) fpga[(rq[3] + i) & 0xFF] = rq[5 + i]; r[2] = 1; break;
                case 0x70: Array.Copy(rq, 3, sine, 0, sine.Length); r[2] = 1; break;
                case 0x71: Array.Copy(sine, 0, r, 3, sine.Length); r[2] = 1; break;
            }
            return r;
        }

        private void BoardInfo(byte[] r)
        {
            r[4] = (byte)(FirmwareRevision >> 8); r[5] = (byte)(FirmwareRevision & 0xFF);
            r[6] = (byte)(baud >> 16); r[7] = (byte)(baud >> 8); r[8] = (byte)baud;
            PutString(r, 9, GetProductName().PadRight(16), 16); // fixed fields: space-padded
            Array.Copy(supplies, 0, r, 25, 6);
            PutString(r, 33, GetSerialNumber().PadRight(16), 16);
            PutString(r, 49, "BTL 1.02".PadRight(16), 16);
        }

        /// <summary>The rate the board's divider gives nearest the one asked for.</summary>
        private void SetBaud(byte[] rq, byte[] r)
        {
            uint asked = GetUInt(rq, 3);
            if (asked == 0) return;
            baud = (uint)(I2CClock / Math.Max(1, Math.Round(I2CClock / asked)));
            r[2] = 1;
            PutUInt(r, 3, baud);
        }

        private static void PutOffset(byte[] b, int v) { b[4] = (byte)(v >> 16); b[5] = (byte)(v >> 8); b[6] = (byte)v; }

        private bool ProgramFpga()
        {
            Array.Clear(fpga, 0, fpga.Length);
            fpga[0xFE] = FpgaDeviceId;
            fpga[0xFF] = FpgaVersion;
            return true;
        }

        // SD card

        private string PathOf(string name)
        {
            if (name.StartsWith("/")) return name.Length > 1 ? name.TrimEnd('/') : name;
            return (cwd == "/" ? "/" : cwd + "/") + name.TrimEnd('/');
        }

        private void ChangeFolder(byte[] rq, byte[] r)
        {
            string path = PathOf(GetString(rq, 2));
            if (!folders.Contains(path)) return;
            cwd = path;
            r[2] = 1;
        }

        /// <summary>Index [3] 0: the number of files in the folder at [3]; else name number [3] at [5], echoed at [4].</summary>
        private void ListFiles(byte[] rq, byte[] r, string folder)
        {
            List<string> names = files.Keys.Where(p => p.Substring(0, p.LastIndexOf('/')) == (folder == "/" ? "" : folder))
                                      .Select(p => p.Substring(p.LastIndexOf('/') + 1)).OrderBy(n => n).ToList();
            int index = rq[3];
            if (index > names.Count) return;
            r[2] = 1;
            if (index == 0) { r[3] = (byte)names.Count; return; }
            r[4] = (byte)index;
            PutString(r, 5, names[index - 1], 59);
        }

        /// <summary>Opens the file named at [2], making it if new; its length at [3-6].</summary>
        private void OpenFile(byte[] rq, byte[] r)
        {
            string path = PathOf(GetString(rq, 2));
            if (!folders.Contains(path.Substring(0, Math.Max(1, path.LastIndexOf('/')))) || folders.Contains(path)) return;
            if (!files.ContainsKey(path)) files[path] = new List<byte>();
            openFile = path;
            r[2] = 1;
            PutUInt(r, 3, (uint)files[path].Count);
        }

        /// <summary>Up to 58 bytes from offset [3-6]: count [2], XOR checksum [3], end offset [4-6], data from [7].</summary>
        private void ReadFile(byte[] rq, byte[] r)
        {
            if (openFile == null) return;
            List<byte> data = files[openFile];
            int offset = (int)GetUInt(rq, 3);
            int count = Math.Max(0, Math.Min(58, data.Count - offset));
            data.CopyTo(offset, r, 7, count);
            r[2] = (byte)count;
            r[3] = Checksum(r, 7, count);
            PutOffset(r, offset + count);
        }

        /// <summary>Count [2] bytes from [7] at offset [4-6], kept when they match checksum [3]; echoes count and end offset.</summary>
        private void WriteFile(byte[] rq, byte[] r)
        {
            int count = Math.Min((int)rq[2], 58), offset = (rq[4] << 16) | (rq[5] << 8) | rq[6];
            if (openFile == null || Checksum(rq, 7, count) != rq[3]) return;
            List<byte> data = files[openFile];
            while (data.Count < offset + count) data.Add(0);
            for (int i = 0; i < count; i++) data[offset + i] = rq[7 + i];
            r[2] = (byte)count;
            PutOffset(r, offset + count);
        }
    }
}
