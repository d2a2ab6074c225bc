/*
 * Checks the MAX98396 window that StandIns.StartMAX98396 builds, with no board or with AI2,
 * against the device at 0x70 on I2CBus.Shared: demo mode, the IDs, the register grids, the block
 * diagram dialogs and the interrupt panel. Each test calls Start; Dispose closes the window and
 * unplugs the board. Get and Call walk from the runtime type up through its base types, so private
 * members declared on a base class are found. Change sets a dialog control by its Tag the way a
 * user would and then runs the dialog's change handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVKitGUILibrary;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>MAX98396: the program's window as Program builds it, on the amplifier behind a stand-in board.</summary>
    public class MAX98396Tests : IDisposable
    {
        const int Dut = 0x70;
        EVKitGUI gui;

        void Start(string boards)
        {
            gui = StandIns.StartMAX98396(boards);
        }

        public void Dispose()
        {
            gui?.Close();
            gui?.Dispose();
            StandIns.Unplug();
        }

        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// DeclaredOnly on each type in turn reaches private fields of base classes; throws
        /// MissingFieldException when no type declares the name.
        /// </summary>
        static object Get(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(field);
        }

        /// <summary>
        /// Invokes the first method with the name found from the runtime type up; throws
        /// MissingMethodException when none declares it.
        /// </summary>
        static void Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, Any | BindingFlags.DeclaredOnly);
                if (m != null) { m.Invoke(o, args); return; }
            }
            throw new MissingMethodException(method);
        }

        /// <summary>
        /// Buttons only; DoEvents lets the work the click queued finish.
        /// </summary>
        void Click(string button) { ((Button)Get(gui, button)).PerformClick(); Application.DoEvents(); }

        static long Value(string field) { return GlobalBFC.BFC.name_to_BitField_Dict[field].BitFieldBitsValue; }

        static int Address(string field) { return GlobalBFC.BFC.name_to_BitField_Dict[field].address; }

        static DataGridViewRow Row(DataGridView grid, int address)
        {
            // Addresses are matched as four upper-case hex digits: 0x2041 gives "0x2041".
            return grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "0x" + address.ToString("X4"));
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        [Fact]
        public void NoBoard_OpensTheRegisterMapInDemoMode()
        {
            Start(null);

            // Without a board the window is in demo mode, yet the map and grids are still built.
            Assert.True((bool)Get(gui, "demoMode"));
            Assert.Equal("MAX98396", gui.Text.Substring(0, 8));
            // The register map fills the grids: control registers, and the test and OTP registers apart.
            Assert.Equal("EN", Row(gui.dataGridViewCtrlReg, 0x20FF).Cells[9].Value);
            Assert.Equal("RST", Row(gui.dataGridViewCtrlReg, 0x2000).Cells[9].Value);
            Assert.Equal(15, gui.dataGridViewTestReg.RowCount);
            // 25 interrupt names, each of which has RAW, EN, STATE, FLAG and CLR fields in the
            // map.
            Assert.Equal(25, GlobalBFC.BFC.irqBitFields.Count);
            Assert.All(GlobalBFC.BFC.irqBitFields.Keys, k => Assert.True(new[] { "_RAW", "_EN", "_STATE", "_FLAG", "_CLR" }
                .All(s => GlobalBFC.BFC.name_to_BitField_Dict.ContainsKey(k + s))));
        }

        [Fact]
        public void Connect_FindsTheAmplifierAndShowsItsIds()
        {
            Start("ai2");

            Assert.Equal(new List<int> { Dut }, gui.I2CAddressesOnBus);
            Assert.Equal("REVID: 0x41", gui.labelRevID.Text);
            Assert.Equal("DEVID: 0x9601", gui.labelDevID.Text);
            Assert.False((bool)Get(gui, "demoMode"));
        }

        [Fact]
        public void ReadAllWriteAllEnAndReset_ReachTheDevice()
        {
            Start("ai2");

            I2CBus.Shared.Write(Dut, new byte[] { 0x20, 0x41, 0x55 });
            // Read All copies the device's 0x55 into SPK_VOL and into the grid's hex column.
            Click("buttonReadAll");
            Assert.Equal(0x55, Value("SPK_VOL"));
            Assert.Equal("0x55", Row(gui.dataGridViewCtrlReg, 0x2041).Cells[10].Value);

            // The board's temperature sensor, read with the program's register address.
            Click("buttonReadTemp");
            Assert.Equal("25.5°C", ((TextBox)Get(gui, "textBoxTemp")).Text);

            // Toggling bit 0 of the playback register in the grid writes the byte.
            gui.dataGridViewCtrlReg.Rows[Row(gui.dataGridViewCtrlReg, 0x2040).Index].Cells[9].Selected = true;
            // The cell is selected first, then the click handler runs by reflection on column 9,
            // bit 0 of 0x2040.
            Call(gui, "dataGridViewCtrlReg_CellClick", gui.dataGridViewCtrlReg, new DataGridViewCellEventArgs(9, Row(gui.dataGridViewCtrlReg, 0x2040).Index));
            Assert.Equal(0x01, I2CBus.Shared.Peek(Dut, 0x2040));

            // Reset clears the device, so Write All can only bring 0x2041 and 0x2040 back from the
            // window's fields.
            I2CBus.Shared.Reset();
            Click("buttonWriteAll");
            Assert.Equal(0x55, I2CBus.Shared.Peek(Dut, 0x2041));
            Assert.Equal(0x01, I2CBus.Shared.Peek(Dut, 0x2040));

            Click("buttonSWEN1");
            Assert.Equal(1, I2CBus.Shared.Peek(Dut, 0x20FF));
            Click("buttonSWEN0");
            Assert.Equal(0, I2CBus.Shared.Peek(Dut, 0x20FF));
            Click("welrevexButtonReset");
            // Reset writes 1 to 0x2000, so the next Read All sets RST.
            Assert.Equal(1, I2CBus.Shared.Peek(Dut, 0x2000));

            // With the Registers tab shown, a Read All paints the bit marks anew: RST is set.
            ((TabControl)Get(gui, "welrevexTabControlMain")).SelectedTab = (TabPage)Get(gui, "tabPageCtrlRegisters");
            // DoEvents lets the tab show, so the later Read All repaints cells on screen.
            Application.DoEvents();
            bool? rstBold = null;
            gui.dataGridViewCtrlReg.CellPainting += (s, e) =>
            {
                // Records the font only for paints whose clip covers row 0's column 9, RST's cell.
                if (e.RowIndex == 0 && e.ColumnIndex == 9 && e.ClipBounds.IntersectsWith(e.CellBounds)) rstBold = e.CellStyle.Font.Bold;
            };
            Click("buttonReadAll");
            // Still null would mean the cell was never repainted.
            Assert.True(rstBold);
        }

        /// <summary>One control of each dialog: (dialog, field, new value).</summary>
        static readonly object[][] Controls =
        {
            new object[] { "IRQForm", "IRQ_MODE", 3 }, new object[] { "ICCForm", "ICC_TX_SLOT", 9 },
            new object[] { "THERMForm", "THERM_SHDN_THRES", 2 }, new object[] { "DHTForm", "DHT_EN", 1 },
            new object[] { "BPEForm", "BPE_THRES", 0x5A }, new object[] { "PCMForm", "PCM_SR", 12 },
            new object[] { "ABPForm", "PCM_BYP_EN", 1 }, new object[] { "PlaybackForm", "SPK_CH_SEL", 2 },
            new object[] { "AMPForm", "SPK_EN", 1 }, new object[] { "CMONForm", "CMON_ERRTOL", 7 },
            new object[] { "DMONForm", "DMON_MAG_EN", 1 }, new object[] { "IVADCForm", "IVADC_SR", 8 },
            new object[] { "VOLForm", "SPK_VOL", 100 }, new object[] { "MEASADCForm", "MEAS_ADC_VBAT_SR", 3 },
        };

        static void Change(BlockForm form, string field, int value)
        {
            // The control whose Tag is the field name; Convert.ToString lets untagged controls
            // compare as empty.
            Control c = All(form).First(x => Convert.ToString(x.Tag) == field);
            EventArgs e = EventArgs.Empty;
            // Check boxes are checked for 1 and cleared otherwise.
            if (c is CheckBox) ((CheckBox)c).Checked = value == 1;
            else if (c is ComboBox)
            {
                // As a user picks: the list opens and closes on the new item.
                ((ComboBox)c).DroppedDown = true;
                ((ComboBox)c).SelectedIndex = value;
                ((ComboBox)c).DroppedDown = false;
                // The combo box path returns without calling the handler, so the field change
                // rests on the selection alone.
                return;
            }
            else if (c is TrackBar) ((TrackBar)c).Value = 127 - value;     // the volume slider runs mirrored
            else { c.Text = "0x" + value.ToString("X2"); e = new KeyPressEventArgs('\r'); }
            // Text boxes get 0x and two hex digits plus an Enter key press, the others plain
            // EventArgs; for SPK_VOL 100 the mirrored slider goes to 127 - 100 = 27.
            Call(form, "welrevexControl_Changed", c, e);
        }

        [Fact]
        public void BlockDiagram_EachBlockOpensItsDialogWhichWritesAndReadsItsField()
        {
            Start("ai2");
            BlockDiagramForm diagram = (BlockDiagramForm)Get(gui, "blockDiagramForm");
            var dialogs = (Dictionary<string, BlockForm>)Get(diagram, "dict_FormName_to_FormObject");

            // A null Tag reads as empty, so only tagged boxes are clicked; each tag is its
            // dialog's key.
            foreach (PictureBox box in All(diagram).OfType<PictureBox>().Where(p => Convert.ToString(p.Tag) != ""))
            {
                Call(diagram, "pictureBoxDiag_Click", box, EventArgs.Empty);
                Assert.True(dialogs[(string)box.Tag].Visible, (string)box.Tag);
            }
            // 14 dialogs end up shown.
            Assert.Equal(14, dialogs.Count(d => d.Value.Visible));

            foreach (object[] c in Controls)
            {
                Change(dialogs[(string)c[0]], (string)c[1], (int)c[2]);
                Assert.Equal((int)c[2], Value((string)c[1]));
                // The device byte equals the byte the window builds from every field at that
                // address, so the write kept the neighbouring fields.
                Assert.Equal(GlobalBFC.BFC.getValueOfByte(Address((string)c[1])), I2CBus.Shared.Peek(Dut, Address((string)c[1])));
            }
            Assert.NotNull(((PictureBox)Get(diagram, "pictureBoxSPK")).Image);

            // A read brings the device's values back into the dialogs.
            I2CBus.Shared.Reset();
            // After a device reset, Read All brings each field to 0 and the dialogs follow:
            // PCM_SR's list at index 0 and the slider at 127 - 0 = 127.
            Click("buttonReadAll");
            foreach (object[] c in Controls)
                Assert.Equal(0, Value((string)c[1]));
            Assert.Equal(0, ((ComboBox)All(dialogs["PCMForm"]).First(x => Convert.ToString(x.Tag) == "PCM_SR")).SelectedIndex);
            Assert.Equal(127, ((TrackBar)All(dialogs["VOLForm"]).First(x => Convert.ToString(x.Tag) == "SPK_VOL")).Value);

            // The brownout dialog reads the supply measurement and shows it in volts.
            I2CBus.Shared.Write(Dut, new byte[] { 0x20, 0x65, 100 });
            // Its box gets 0x00 and Enter, yet the field ends at 100 read from 0x2065, and both
            // dialogs show 100 × 0.01904 + 1.25, about 3.15 V.
            Change(dialogs["BPEForm"], "MEAS_ADC_VBAT_DATA", 0);
            Assert.Equal(100, Value("MEAS_ADC_VBAT_DATA"));
            Assert.Equal(string.Format("{0}V", 100 * 0.01904 + 1.25), All(dialogs["BPEForm"]).First(x => x.Name == "labelVBAT").Text);
            Assert.Equal(string.Format("{0}V", 100 * 0.01904 + 1.25), All(dialogs["MEASADCForm"]).First(x => x.Name == "labelVBAT").Text);
            // The lowest VBAT reads on the same scale.
            I2CBus.Shared.Write(Dut, new byte[] { 0x20, 0x68, 100 });
            // 0x2068 holds the lowest reading, shown with the same formula.
            Change(dialogs["MEASADCForm"], "LOWEST_VBAT_DATA", 0);
            Assert.Equal(string.Format("{0}V", 100 * 0.01904 + 1.25), All(dialogs["MEASADCForm"]).First(x => x.Name == "labelVBATLOWEST").Text);
        }

        [Fact]
        public void InterruptPanel_ReadsClearsAndEnables()
        {
            Start("ai2");
            InterruptStatusForm panel = (InterruptStatusForm)Get(gui, "interruptStatusForm");
            DataGridView grid = (DataGridView)Get(panel, "dataGridViewInterrupts");
            // The row is found by its description in column 0.
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Thermal Shutdown Event Begin").Index;

            I2CBus.Shared.Write(Dut, new byte[] { 0x20, 0x09, 0x01 });     // THERMSHDN_BGN_FLAG
            Call(panel, "buttonReadInterruptRegisters_Click", panel, EventArgs.Empty);     // its tab is not shown: no PerformClick
            Assert.Equal(1, Value("THERMSHDN_BGN_FLAG"));
            // With only the flag bit set, pixel (6, 6) of the images in cells 1 and 2 is gray and
            // in cell 3 red.
            Assert.Equal(new[] { Color.Gray, Color.Gray, Color.Red }.Select(c => c.ToArgb()),
                new[] { 1, 2, 3 }.Select(i => ((Bitmap)grid.Rows[row].Cells[i].Value).GetPixel(6, 6).ToArgb()));

            // Column 5 is the clear cell; it writes 1 to THERMSHDN_BGN_CLR's byte.
            Call(panel, "dataGridViewInterrupts_CellClick", grid, new DataGridViewCellEventArgs(5, row));
            Assert.Equal(0x01, I2CBus.Shared.Peek(Dut, Address("THERMSHDN_BGN_CLR")));

            Call(panel, "buttonClearInterruptRegisters_Click", panel, EventArgs.Empty);
            // Clearing all writes 0xFF to 0x2011 through 0x2013 and 0x01 to 0x2014.
            Assert.Equal(new[] { 0xFF, 0xFF, 0xFF, 0x01 }, Enumerable.Range(0x2011, 4).Select(a => I2CBus.Shared.Peek(Dut, a)).ToArray());

            // Column 4 toggles enable: first 1 is written and, after a read, shown checked; the
            // second click writes 0 and unchecks it.
            Call(panel, "dataGridViewInterrupts_CellClick", grid, new DataGridViewCellEventArgs(4, row));
            Assert.Equal(0x01, I2CBus.Shared.Peek(Dut, Address("THERMSHDN_BGN_EN")));
            Call(panel, "buttonReadInterruptRegisters_Click", panel, EventArgs.Empty);
            Assert.Equal(true, grid.Rows[row].Cells[4].FormattedValue);
            Call(panel, "dataGridViewInterrupts_CellClick", grid, new DataGridViewCellEventArgs(4, row));
            Assert.Equal(0x00, I2CBus.Shared.Peek(Dut, Address("THERMSHDN_BGN_EN")));
            Assert.Equal(false, grid.Rows[row].Cells[4].FormattedValue);
        }
    }
}
