/*
 * Checks register-map reading in RegisterMapTypes against a small IP-XACT document built by string
 * helpers. One path runs PDPParser to text, then FileReader and fillDictionaries, then
 * BitFieldCollection, where register bytes and bit fields update each other. A second path,
 * RegMapStore, reads the XML stream directly, raises DataChanged on each change and is stricter
 * about access values. A third turns a tab-separated bit-field table into register-map text that
 * FileReader reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RegmapInputReader;
using Xunit;

namespace Tests
{
    /// <summary>RegisterMapTypes: PDP (IP-XACT) XML -> text -> BitFieldCollection, the stricter RegMapStore, and the bit-field table conversion.</summary>
    public class RegisterMapTests
    {
        /// <summary>
        /// Builds one spirit:field element; the name is reused as display name and description.
        /// </summary>
        static string Field(string name, int offset, int width, string access)
        {
            return "<spirit:field><spirit:name>" + name + "</spirit:name><spirit:displayName>" + name + "</spirit:displayName>"
                 + "<spirit:description>" + name + "</spirit:description><spirit:bitOffset>" + offset + "</spirit:bitOffset>"
                 + "<spirit:bitWidth>" + width + "</spirit:bitWidth><spirit:access>" + access + "</spirit:access></spirit:field>";
        }

        /// <summary>
        /// Builds a spirit:register with a hex addressOffset relative to the block's 0x2000 base
        /// and a decimal reset value, e.g. offset 0x10 and reset 5 give "0x10" and "5", then
        /// appends the fields.
        /// </summary>
        static string Register(string name, int offset, int reset, params string[] fields)
        {
            return "<spirit:register><spirit:displayName>" + name + "</spirit:displayName><spirit:addressOffset>0x" + offset.ToString("X")
                 + "</spirit:addressOffset><spirit:reset><spirit:value>" + reset + "</spirit:value></spirit:reset>" + string.Concat(fields) + "</spirit:register>";
        }

        /// <summary>A small map: CTRL at 0x2010 (EN, MODE[3:1], read-only STAT), a 16-bit VOL over 0x2011 (low) and 0x2012 (high).</summary>
        public static string SmallMap(string statAccess = "read-only")
        {
            // VOL is split into VOL::7:0:: in VOL_LSB and VOL::15:8:: in VOL_MSB; the tests expect
            // both pieces to surface as one field named VOL.
            return "<spirit:component xmlns:spirit=\"http://www.spiritconsortium.org/XMLSchema/SPIRIT/1685-2009\"><spirit:memoryMaps><spirit:memoryMap>"
                 + "<spirit:addressBlock><spirit:baseAddress>0x2000</spirit:baseAddress>"
                 + Register("CTRL", 0x10, 0x05, Field("EN", 0, 1, "read-write"), Field("MODE", 1, 3, "read-write"), Field("STAT", 7, 1, statAccess))
                 + Register("VOL_LSB", 0x11, 0x34, Field("VOL::7:0::", 0, 8, "read-write"))
                 + Register("VOL_MSB", 0x12, 0x12, Field("VOL::15:8::", 0, 8, "read-write"))
                 + "</spirit:addressBlock></spirit:memoryMap></spirit:memoryMaps></spirit:component>";
        }

        /// <summary>
        /// Converts the XML to text with PDPParser, reads that text with FileReader, fills its
        /// lookup dictionaries and builds the collection from the reader; the parse must return
        /// true.
        /// </summary>
        static BitFieldCollection Load(string xml)
        {
            string text;
            Assert.True(new PDPInputReader.PDPParser().ReadMainRegMapFile(out text, xml));
            FileReader fr = new FileReader();
            fr.ReadMainRegMapFile(text);
            fr.fillDictionaries();
            return new BitFieldCollection(fr);
        }

        [Fact]
        public void PdpMapGivesFieldsThatFollowRegisterBytesBothWays()
        {
            BitFieldCollection bfc = Load(SmallMap());

            // Each address is the 0x2000 base plus a register's offset, in document order.
            Assert.Equal(new List<int> { 0x2010, 0x2011, 0x2012 }, bfc.getAllHexAddresses());

            bfc.setValueOfByte(0x2010, 0x8B);       // STAT=1, MODE=5, EN=1
            // 0x8B is 1000 1011: bit 0 gives EN 1, bits 3..1 give 101 = 5 for MODE, bit 7 gives
            // STAT 1.
            Assert.Equal(1, bfc.name_to_BitField_Dict["EN"].BitFieldBitsValue);
            Assert.Equal(5, bfc.name_to_BitField_Dict["MODE"].BitFieldBitsValue);
            Assert.Equal(1, bfc.name_to_BitField_Dict["STAT"].BitFieldBitsValue);

            // The field spread over two registers takes its bytes from both.
            bfc.setValueOfByte(0x2011, 0xCD);
            bfc.setValueOfByte(0x2012, 0xAB);
            // 0xAB from the MSB register becomes bits 15..8 and 0xCD from the LSB register bits
            // 7..0.
            Assert.Equal(0xABCD, bfc.name_to_BitField_Dict["VOL"].BitFieldBitsValue);

            // And back: field bits set the register bytes.
            BitField vol = bfc.name_to_BitField_Dict["VOL"];
            // Setting VOL bit by bit to 0x1234 writes 0x34 into the low register and 0x12 into the
            // high one.
            for (int bit = 0; bit < 16; bit++) vol.setBitValue(bit, (0x1234 >> bit) & 1);
            Assert.Equal(0x34, bfc.getValueOfByte(0x2011));
            Assert.Equal(0x12, bfc.getValueOfByte(0x2012));
            // Flipping bit 2 of 0x8B gives 0x8F; the call is expected to return 1.
            Assert.Equal(1, bfc.FlipBit(0x2010, 2));
            Assert.Equal(0x8F, bfc.getValueOfByte(0x2010));

            Assert.Equal(1, bfc.setValueOfByte(0x3000, 0xFF));   // unknown address: nothing changes
        }

        [Fact]
        public void UnknownAccessValueFailsTheRead()
        {
            // On the PDP path an unknown access string surfaces as a KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => Load(SmallMap("read-sometimes")));
            // RegMapStore is stricter: read-writeOnce is refused with an IOException.
            Assert.Throws<IOException>(() => new RegisterMapTypes.RegMapStore(new MemoryStream(Encoding.UTF8.GetBytes(SmallMap("read-writeOnce")))));
        }

        [Fact]
        public void RegMapStoreKeepsRegistersAndFieldsTogether()
        {
            // The store reads the XML stream itself, without the PDP-to-text step.
            var store = new RegisterMapTypes.RegMapStore(new MemoryStream(Encoding.UTF8.GetBytes(SmallMap())));
            int changes = 0;
            store.DataChanged += (s, e) => changes++;

            byte value;
            store.GetRegister(0x2010, out value);
            // Registers start at zero here, not at the reset values written in the map (5 for
            // CTRL).
            Assert.Equal(0, value);

            store.SetBitField("MODE", 6);
            store.GetRegister(0x2010, out value);
            // MODE sits at bits 3..1, so 6 << 1 = 0x0C.
            Assert.Equal(0x0C, value);
            Assert.Equal(1, changes);

            // 0xBEEF splits into 0xEF for the LSB register and 0xBE for the MSB register.
            store.SetBitField("VOL", 0xBEEF);
            store.GetRegister(0x2011, out value);
            Assert.Equal(0xEF, value);
            store.GetRegister(0x2012, out value);
            Assert.Equal(0xBE, value);

            // 0x80 sets only bit 7, so STAT reads 1 and MODE is cleared to 0.
            store.SetRegister(0x2010, 0x80);
            long field;
            store.GetBitField("STAT", out field);
            Assert.Equal(1, field);
            store.GetBitField("MODE", out field);
            Assert.Equal(0, field);
            // Each of the three set calls raised DataChanged once.
            Assert.Equal(3, changes);
        }

        [Fact]
        public void BitFieldTableConvertsToRegisterMapText()
        {
            // Tab-separated rows follow a title line and a header; the Import column decides
            // whether a row is converted, and GAIN is split into two pieces at different
            // addresses.
            string table = "title\n"
                + "Import\tName\tAddrName\tAddr\tStart\tType\tAccess\tRestr\tWidth\tDefault\tKey\n"
                + "Y\tGAIN[3:0]\tGAIN_LO\t20\t7\tCtrl\tRW\t\t4\t5\tN\n"
                + "Y\tGAIN[5:4]\tGAIN_HI\t21\t1\tCtrl\tRW\t\t2\t1\tN\n"
                + "N\tSKIP\tX\t22\t0\tCtrl\tRW\t\t1\t0\tN\n";
            string text = new FileReader().convertBFTableToRegMapFile(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(table))));

            // Both GAIN pieces keep their bracketed names; GAIN[5:4] default 1 in 2 bits is 01 and
            // GAIN[3:0] default 5 in 4 bits is 0101, joined high piece first as 010101, 4 + 2 = 6
            // bits wide.
            Assert.Contains("\"GAIN[3:0]\"", text);
            Assert.Contains("\"GAIN[5:4]\"", text);
            Assert.DoesNotContain("SKIP", text);
            Assert.Contains("\"6\"", text);                      // pieces share the summed width
            Assert.Contains("\"010101\"", text);                 // and the joined defaults

            // The converted text is read like any register-map file; addresses 20 and 21 from the
            // table come out as 0x20 and 0x21, and the skipped row adds none.
            FileReader fr = new FileReader();
            fr.ReadMainRegMapFile(text);
            fr.fillDictionaries();
            BitFieldCollection bfc = new BitFieldCollection(fr);
            Assert.Equal(new[] { 0x20, 0x21 }, bfc.getAllHexAddresses().OrderBy(a => a));
        }
    }
}
