// Stand-in: the SoundWire master inside the AI2 board's FPGA, on that board's local I2C bus at the
// 8-bit address 0x60 (no board is attached here). Its bus control port (BCP) registers 0x320..0x32D
// take 16-bit register addresses behind an auto-incrementing pointer. A 1 written to WRITEEXE (0x324)
// or READEXE (0x325) runs one command on the SoundWire bus with DEVADDR (slave number), REGADDR1/0
// and REGWDAT, leaving the status in NACK_ACK (0x326: 0 done, 3 no slave answered) and the data read
// in REGRDAT (0x327, 0 when no slave answered). The slaves are the amplifiers of the emulated I2C bus: slave number n is the
// n-th amplifier by address, attached bits in SLVATTACHED1/0 (0x328/0x329, bit n); its enumeration
// registers 0x50..0x55 hold version 1 with the low nibble of its 7-bit address as unique ID, the
// manufacturer ID the programs expect by default (415) and the amplifier's DEVID as part ID; its
// other registers are the amplifier's own.
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    public class SoundWireMaster
    {
        public const byte Address = 0x60;
        public const int DevAddr = 0x320, RegAddr1 = 0x321, RegAddr0 = 0x322, RegWData = 0x323, WriteExe = 0x324,
            ReadExe = 0x325, NackAck = 0x326, RegRData = 0x327, SlvAttached1 = 0x328, SlvAttached0 = 0x329;
        public const int ManufacturerId = 415, EnumerationStart = 0x50, EnumerationEnd = 0x55;
        public const byte Done = 0x00, NoAnswer = 0x03;

        public static readonly SoundWireMaster Shared = new SoundWireMaster();

        private readonly I2CDevice bcp = new I2CDevice(2);

        /// <summary>The slaves in slave-number order (number 1 first), at most 11: the bus's amplifiers.</summary>
        private static List<KeyValuePair<byte, I2CDevice>> Slaves()
        {
            return I2CBus.Shared.Devices.Where(d => d.Value.AddressBytes == 2).OrderBy(d => d.Key).Take(11).ToList();
        }

        /// <summary>An I2C transfer to the master: write (pointer, then data), then read; a 1 in an EXE register runs it.</summary>
        public bool Transfer(IList<byte> write, int readCount, out byte[] read)
        {
            lock (I2CBus.Shared)
            {
                bcp.Write(write ?? new byte[0]);
                if (bcp.Bank[WriteExe] == 1 || bcp.Bank[ReadExe] == 1) Execute(bcp.Bank[WriteExe] == 1);
                List<KeyValuePair<byte, I2CDevice>> slaves = Slaves();
                int attached = 0;
                for (int n = 1; n <= slaves.Count; n++) attached |= 1 << n;
                bcp.Bank[SlvAttached1] = (byte)(attached >> 8);
                bcp.Bank[SlvAttached0] = (byte)attached;
                read = bcp.Read(readCount);
                return true;
            }
        }

        private void Execute(bool write)
        {
            bcp.Bank[WriteExe] = bcp.Bank[ReadExe] = 0;
            List<KeyValuePair<byte, I2CDevice>> slaves = Slaves();
            int number = bcp.Bank[DevAddr], register = (bcp.Bank[RegAddr1] << 8) | bcp.Bank[RegAddr0];
            if (number < 1 || number > slaves.Count)
            {
                bcp.Bank[NackAck] = NoAnswer;
                bcp.Bank[RegRData] = 0;
                return;
            }
            KeyValuePair<byte, I2CDevice> slave = slaves[number - 1];
            bool enumeration = register >= EnumerationStart && register <= EnumerationEnd;
            if (write && !enumeration) slave.Value.Bank[register] = bcp.Bank[RegWData];
            if (!write) bcp.Bank[RegRData] = enumeration ? Enumeration(slave, register - EnumerationStart) : slave.Value.Bank[register];
            bcp.Bank[NackAck] = Done;
        }

        private static byte Enumeration(KeyValuePair<byte, I2CDevice> slave, int index)
        {
            byte[] id = { (byte)(0x10 | ((slave.Key >> 1) & 0x0F)), ManufacturerId >> 8, ManufacturerId & 0xFF,
                slave.Value.Bank[I2CBus.DevIdHigh], slave.Value.Bank[I2CBus.DevIdLow], 0 };
            return id[index];
        }
    }
}
