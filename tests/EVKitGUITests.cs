/*
 * Builds an EVKitGUI from a small IP-XACT register map written inline, with the AI2 board plugged,
 * and checks how the map, the grids, a block form, the interrupt panel and the config file format
 * reach the device at 0x70. The constructor sets the Audio.Universals test register range, builds
 * the window with its ID, test mode, EN and RST settings, attaches a one-form block diagram and an
 * interrupt panel, then shows the window. xUnit makes a new instance for each test, so each starts
 * on a fresh window, and Dispose closes it and unplugs the board. TestBlockForm exposes
 * BlockForm's protected event raisers; other private handlers are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using EVKitGUILibrary;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>EVKitGUILibrary's EVKitGUI on a small register map, connected to the amplifier behind the stand-in AI2 board.</summary>
    public class EVKitGUITests : IDisposable
    {
        const int Dut = 0x70;

        /// <summary>
        /// One IP-XACT field element; the name serves as its description too, and access defaults
        /// to read-write.
        /// </summary>
        static string Field(string name, int offset, int width, string access = "read-write")
        {
            return string.Format("<spirit:field><spirit:name>{0}</spirit:name><spirit:description>{0}</spirit:description><spirit:bitOffset>{1}</spirit:bitOffset>"
                + "<spirit:bitWidth>{2}</spirit:bitWidth><spirit:access>{3}</spirit:access></spirit:field>", name, offset, width, access);
        }

        static string Register(string name, int offset, params string[] fields)
        {
            // A register element at the offset, written as 0x and upper-case hex, with reset value
            // 0 and the given fields joined in order.
            return string.Format("<spirit:register><spirit:displayName>{0}</spirit:displayName><spirit:addressOffset>0x{1:X}</spirit:addressOffset>"
                + "<spirit:reset><spirit:value>0</spirit:value></spirit:reset>{2}</spirit:register>", name, offset, string.Concat(fields));
        }

        /// <summary>Six control registers (RESET, CTRL, VOL, the interrupt register, DEVID, REVID) and one test register.</summary>
        static readonly string Map = "<spirit:component xmlns:spirit=\"http://www.spiritconsortium.org/XMLSchema/SPIRIT/1685-2009\"><spirit:memoryMaps><spirit:memoryMap>"
            + "<spirit:addressBlock><spirit:baseAddress>0x2000</spirit:baseAddress>"
            + Register("RESET", 0x00, Field("RST", 0, 1, "write-only"))
            + Register("CTRL", 0x10, Field("EN", 0, 1), Field("MODE", 1, 3))
            + Register("VOL", 0x11, Field("SPK_VOL", 0, 7), Field("VOL_RSV", 7, 1))
            + Register("IRQ", 0x20, Field("THERM_RAW", 0, 1, "read-only"), Field("THERM_STATE", 1, 1, "read-only"), Field("THERM_FLAG", 2, 1, "read-only"),
                Field("THERM_EN", 3, 1), Field("THERM_CLR", 4, 1, "write-only"))
            + Register("TEST0", 0x110, Field("TST_A", 0, 8))
            + Register("DEVID_LSB", 0x1FD, Field("DEVID::7:0::", 0, 8, "read-only"))
            + Register("DEVID_MSB", 0x1FE, Field("DEVID::15:8::", 0, 8, "read-only"))
            + Register("REVID", 0x1FF, Field("REVID", 0, 8, "read-only"))
            + "</spirit:addressBlock></spirit:memoryMap></spirit:memoryMaps></spirit:component>";

        /// <summary>
        /// Packs key and value pairs into a ResourceSet, the form rsExclusions and rsIRQBFs take;
        /// an odd number of strings throws at the last key.
        /// </summary>
        static ResourceSet Resources(params string[] keysAndValues)
        {
            MemoryStream stream = new MemoryStream();
            ResourceWriter writer = new ResourceWriter(stream);
            for (int i = 0; i < keysAndValues.Length; i += 2) writer.AddResource(keysAndValues[i], keysAndValues[i + 1]);
            writer.Generate();
            // A new stream over the written bytes is read from position 0, where the writer's
            // stream no longer is.
            return new ResourceSet(new MemoryStream(stream.ToArray()));
        }

        class TestBlockForm : BlockForm
        {
            /// <summary>
            /// Raises the bit field events as a real dialog would, so tests can change and read
            /// fields through the window.
            /// </summary>
            public void Change(string name, int value) { RaiseBitFieldChanged(name, value); }
            public bool Read(string name, out int value) { return RaiseRequestBitFieldRead(name, out value); }
        }

        class TestDiagram : BlockDiagramForm
        {
            /// <summary>
            /// The diagram holds just this one form.
            /// </summary>
            public TestDiagram(BlockForm blockForm) { StoreBlockForms(new List<BlockForm> { blockForm }); }
        }

        readonly EVKitGUI gui;
        readonly TestBlockForm blockForm = new TestBlockForm();
        readonly InterruptRawStateFlagEnClrForm interrupts;

        public EVKitGUITests()
        {
            // AI2 is plugged before the window is built, so it connects at start.
            StandIns.Plug("ai2");
            Audio.Universals.ADDRESS_LENGTH = 4;
            // With base 0x2000, TEST0 at offset 0x110 falls in 0x2110 to 0x21F0 and goes to the
            // test grid, while DEVID and REVID at 0x21FD to 0x21FF, above the range, stay with the
            // control registers.
            Audio.Universals.testRegStart = 0x2110;
            Audio.Universals.testRegEnd = 0x21F0;

            // rsExclusions names VOL_RSV, so its grid cell stays empty; rsIRQBFs maps THERM, the
            // prefix shared by the IRQ register's fields, to its label.
            gui = new EVKitGUI(new EVKitGUIInfo
            {
                PDPXMLFile = Map,
                rsExclusions = Resources("VOL_RSV", ""),
                rsIRQBFs = Resources("THERM", "Thermal Warning"),
            })
            {
                // Full addresses; the two-byte DEVID lists its MSB register before the LSB.
                RevIDAddress = 0x21FF,
                DevIDAddress2Bytes = new[] { 0x21FE, 0x21FD },
                TestModeRegister = 0x21FF,
                ENBitName = "EN",
                RSTBitName = "RST",
                ValidI2CAddresses = new[] { Dut },
            };
            gui.SetupBlockDiagram(new TestDiagram(blockForm));
            // The panel takes the interrupt names that GlobalBFC.BFC built from rsIRQBFs, so it is
            // made after the window.
            interrupts = new InterruptRawStateFlagEnClrForm(GlobalBFC.BFC.irqBitFields);
            gui.SetupInterruptStatus(interrupts);
            gui.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            gui.Close();
            gui.Dispose();
            StandIns.Unplug();
        }

        static List<string> Column(DataGridView grid, int column)
        {
            // Convert.ToString turns a null cell into an empty string.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        static DataGridViewRow Row(DataGridView grid, string address)
        {
            // The first row whose address cell matches, e.g. "0x2010"; throws when there is none.
            return grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == address);
        }

        [Fact]
        public void Start_BuildsTheMapFromTheInfoAndConnectsToTheDevice()
        {
            Assert.Equal("EN", GlobalBFC.BFC.GlobalEnableName);
            Assert.Contains("VOL_RSV", GlobalBFC.BFC.excludedBitFields);
            Assert.Equal("Thermal Warning", GlobalBFC.BFC.irqBitFields["THERM"]);

            // Control rows in address order; 0x2110 is not among them.
            List<string> control = new List<string> { "0x2000", "0x2010", "0x2011", "0x2020", "0x21FD", "0x21FE", "0x21FF" };
            Assert.Equal(control, Column(gui.dataGridViewCtrlReg, 0));
            Assert.Equal(new List<string> { "0x2110" }, Column(gui.dataGridViewTestReg, 0));
            // Bit 7 is column 2, bit 0 column 9: the excluded VOL_RSV leaves its cell empty.
            Assert.Equal("EN", Row(gui.dataGridViewCtrlReg, "0x2010").Cells[9].Value);
            Assert.Null(Row(gui.dataGridViewCtrlReg, "0x2011").Cells[2].Value);

            // Connected: the amplifier's IDs were read.
            Assert.Equal(new List<int> { Dut }, gui.I2CAddressesOnBus);
            // The IDs were read from the amplifier: REVID from one byte, DEVID from the MSB and
            // LSB registers.
            Assert.Equal("REVID: 0x41", gui.labelRevID.Text);
            Assert.Equal("DEVID: 0x9601", gui.labelDevID.Text);
            Assert.Equal("EV System Ready", gui.welrevexStatusStrip1.Items[3].Text);
            Assert.Contains("Get Firmware Banner", gui.richTextBoxLog.Text);

            // Filling the grids again gives the same rows.
            gui.regMap.InitializeRegMapBFC();
            // Filling again replaces the rows instead of adding to them.
            Assert.Equal(control, Column(gui.dataGridViewCtrlReg, 0));
        }

        static void EditHex(DataGridView grid, DataGridViewRow row, string text)
        {
            // Column 10 holds the register's hex byte; BeginEdit and EndEdit commit the text as
            // typing would.
            grid.CurrentCell = row.Cells[10];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void HexEdit_WritesTheByteAndTheBitFieldsFollow()
        {
            DataGridViewRow ctrl = Row(gui.dataGridViewCtrlReg, "0x2010");
            // Typing b gives 0x0B: EN, bit 0, becomes 1, and MODE, bits 1 to 3, becomes (0x0B >>
            // 1) & 7 = 5.
            EditHex(gui.dataGridViewCtrlReg, ctrl, "b");

            Assert.Equal(0x0B, I2CBus.Shared.Peek(Dut, 0x2010));
            Assert.Equal("0x0B", ctrl.Cells[10].Value);
            Assert.Equal(1, GlobalBFC.BFC.name_to_BitField_Dict["EN"].BitFieldBitsValue);
            Assert.Equal(5, GlobalBFC.BFC.name_to_BitField_Dict["MODE"].BitFieldBitsValue);

            // More than a byte: the cell goes back and nothing is written.
            EditHex(gui.dataGridViewCtrlReg, ctrl, "0x1FF");
            // 0x1FF needs nine bits, so the cell keeps 0x0B.
            Assert.Equal("0x0B", ctrl.Cells[10].Value);
            Assert.Equal(0x0B, I2CBus.Shared.Peek(Dut, 0x2010));
        }

        [Fact]
        public void BlockFormAndInterruptPanel_ReachTheDevice()
        {
            // SPK_VOL is bits 0 to 6 of 0x2011; the change reaches the device and the grid's hex
            // cell.
            blockForm.Change("SPK_VOL", 0x25);
            Assert.Equal(0x25, I2CBus.Shared.Peek(Dut, 0x2011));
            Assert.Equal("0x25", Row(gui.dataGridViewCtrlReg, "0x2011").Cells[10].Value);

            // A read hands back the field's bits, not the whole byte (bit 7 is VOL_RSV).
            I2CBus.Shared.Write(Dut, new byte[] { 0x20, 0x11, 0xB3 });
            int value;
            // 0xB3 masked to SPK_VOL's seven bits gives 0x33; the field and the returned value
            // both hold it.
            Assert.True(blockForm.Read("SPK_VOL", out value));
            Assert.Equal(0x33, GlobalBFC.BFC.name_to_BitField_Dict["SPK_VOL"].BitFieldBitsValue);
            Assert.Equal(0x33, value);

            // The panel's group read hands back the values just read from the device.
            I2CBus.Shared.Write(Dut, new byte[] { 0x20, 0x11, 0x12 });
            // args[1] is the out list; reflection copies it back into the array after the call.
            object[] args = { new List<string> { "SPK_VOL", "EN" }, null };
            typeof(InterruptStatusForm).GetMethod("RaiseRequestBitFieldsReadEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(interrupts, args);
            // The first pair is SPK_VOL, read fresh as 0x12.
            Assert.Equal(0x12, ((List<BitFieldNameValuePair>)args[1])[0].Value);

            // The panel's Enable cell sets THERM_EN (bit 3 of the interrupt register).
            typeof(InterruptRawStateFlagEnClrForm).GetMethod("dataGridViewInterrupts_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(interrupts, new object[] { interrupts, new DataGridViewCellEventArgs(4, 0) });
            // Column 4 of row 0, THERM's row, is its Enable cell; setting bit 3 gives 0x08.
            Assert.Equal(0x08, I2CBus.Shared.Peek(Dut, 0x2020));
        }

        [Fact]
        public void ConfigFile_FpgaAndSoundWireSectionsReadBack()
        {
            // One device with one control and one test register, plus a PDM generator register and
            // a SoundWire master register.
            ConfigData data = new ConfigData("1.0");
            data.AddDevice(Dut, 0x41, new List<RegisterAddressValuePair> { new RegisterAddressValuePair(0x2010, 0x0B) }, new List<RegisterAddressValuePair> { new RegisterAddressValuePair(0x2110, 0x07) });
            data.AddPDMGenRegisters(new List<RegisterAddressValuePair> { new RegisterAddressValuePair(0x03, 0x5A) });
            data.AddSWMstRegisters(new List<RegisterAddressValuePair> { new RegisterAddressValuePair(0x220, 0x01) });
            string path = Path.GetTempFileName();
            // The file is written and closed before it is parsed again.
            using (FileStream file = File.Create(path))
                Assert.True(new ConfigTranslator().WriteConfigFile(file, data));

            ConfigData read;
            using (FileStream file = File.OpenRead(path))
                Assert.True(new ConfigTranslator().ParseConfigFile(file, out read));
            File.Delete(path);
            // Each section comes back with its single pair intact.
            Assert.Equal(0x0B, read[Dut].ControlRegisters.Single().Value);
            Assert.Equal(0x07, read[Dut].TestRegisters.Single().Value);
            Assert.Equal(0x5A, read.PDMGenRegisters.Single().Value);
            Assert.Equal(0x220, read.SWMstRegisters.Single().Address);
        }
    }
}
