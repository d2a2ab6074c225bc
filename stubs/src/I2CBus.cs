// Stand-in: the emulated I2C bus behind every stand-in board (no real board or amplifier is attached here).
// One bus per process: the amplifier (DUT) at the 8-bit addresses named by STUB_DUT_ADDRESSES
// (hex, comma separated; default 70) with 16-bit register addresses, and the board's temperature
// sensor at 0x90 with 8-bit register addresses. Writes are stored, reads return them; the read-only
// registers (the amplifier's REVID/DEVID, the sensor's temperature) ignore writes, and a write shorter
// than the register address stores nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    /// <summary>A device on the bus: a byte bank behind an auto-incrementing register pointer.</summary>
    public class I2CDevice
    {
        public readonly int AddressBytes;
        public readonly byte[] Bank;
        /// <summary>Registers that ignore a write; it leaves the pointer where it is.</summary>
        public readonly HashSet<int> ReadOnly = new HashSet<int>();
        int pointer;

        public I2CDevice(int addressBytes)
        {
            AddressBytes = addressBytes;
            Bank = new byte[addressBytes == 1 ? 0x100 : 0x10000];
        }

        /// <summary>First AddressBytes bytes (big-endian) set the pointer; the rest are stored from there.</summary>
        public void Write(IList<byte> data)
        {
            // A write shorter than the register address is only part of an address: nothing is stored.
            if (data.Count < AddressBytes) return;
            int i = 0;
            pointer = 0;
            for (; i < AddressBytes; i++) pointer = (pointer << 8) | data[i];
            for (; i < data.Count; i++)
            {
                if (ReadOnly.Contains(pointer)) continue;
                Bank[pointer] = data[i]; pointer = (pointer + 1) % Bank.Length;
            }
        }

        public byte[] Read(int count)
        {
            byte[] r = new byte[count];
            for (int i = 0; i < count; i++) { r[i] = Bank[pointer]; pointer = (pointer + 1) % Bank.Length; }
            return r;
        }
    }

    /// <summary>The one emulated bus all stand-in boards share; addresses are 8-bit (write address).</summary>
    public class I2CBus
    {
        public const byte TemperatureSensor = 0x90;
        public const int RevId = 0x21FF, DevIdHigh = 0x21FE, DevIdLow = 0x21FD;
        public const byte RevIdValue = 0x41, DevIdHighValue = 0x96, DevIdLowValue = 0x01;

        public static readonly I2CBus Shared = new I2CBus();

        public readonly Dictionary<byte, I2CDevice> Devices = new Dictionary<byte, I2CDevice>();

        public I2CBus() { Reset(); }

        /// <summary>Back to power-on: amplifiers zero but for REVID/DEVID, the sensor at 25.5 degrees.</summary>
        public void Reset()
        {
            lock (this)
            {
                Devices.Clear();
                string list = Environment.GetEnvironmentVariable("STUB_DUT_ADDRESSES") ?? "70";
                foreach (string a in list.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    I2CDevice dut = new I2CDevice(2);
                    dut.Bank[RevId] = RevIdValue;
                    dut.Bank[DevIdHigh] = DevIdHighValue;
                    dut.Bank[DevIdLow] = DevIdLowValue;
                    dut.ReadOnly.UnionWith(new[] { RevId, DevIdHigh, DevIdLow });
                    Devices[(byte)(Convert.ToByte(a.Trim(), 16) & 0xFE)] = dut;
                }
                I2CDevice sensor = new I2CDevice(1);
                sensor.Bank[0] = 25;
                sensor.Bank[1] = 0x80;
                sensor.ReadOnly.UnionWith(new[] { 0, 1 });     // the temperature register: its pointer is the first byte written
                Devices[TemperatureSensor] = sensor;
            }
        }

        static byte Key(int address) { return (byte)(address & 0xFE); }

        public bool IsPresent(int address) { lock (this) return Devices.ContainsKey(Key(address)); }

        /// <summary>8-bit addresses of every device that acknowledges, in ascending order.</summary>
        public List<byte> Search() { lock (this) return Devices.Keys.OrderBy(k => k).ToList(); }

        /// <summary>Write, then (if readCount > 0) repeated start and read; false is a NACK.</summary>
        public bool Transfer(int address, IList<byte> write, int readCount, out byte[] read)
        {
            lock (this)
            {
                read = new byte[readCount];
                I2CDevice d;
                if (!Devices.TryGetValue(Key(address), out d)) return false;
                if (write != null && write.Count > 0) d.Write(write);
                if (readCount > 0) read = d.Read(readCount);
                return true;
            }
        }

        public bool Write(int address, IList<byte> data) { byte[] r; return Transfer(address, data, 0, out r); }

        /// <summary>Register of the device at address (16-bit for the amplifier), or -1 if absent.</summary>
        public int Peek(int address, int register)
        {
            lock (this)
            {
                I2CDevice d;
                return Devices.TryGetValue(Key(address), out d) ? d.Bank[register] : -1;
            }
        }
    }

    /// <summary>Which stand-in boards are plugged in: environment variable STUB_BOARDS (e.g. "ai3,ai2,bridge,cmod"; unset = none).</summary>
    public static class StubBoards
    {
        public static bool Plugged(string name)
        {
            string list = Environment.GetEnvironmentVariable("STUB_BOARDS") ?? "";
            return list.Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries)
                       .Any(b => string.Equals(b.Trim(), name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
