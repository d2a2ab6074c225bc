/*
 * Fills the register-map grids on the main form from the parsed register database in
 * GlobalBFC.BFC, and fills the SWINT grid from GlobalBFC.BFC2 when the part is SoundWire capable.
 * Each fill runs three passes in a fixed order. The first adds one row per distinct register
 * address and records address-to-row pairs in RegisterAddressToDGVRow. The second writes bit-field
 * names into the eight bit columns. The third writes each register's value and bolds the bit cells
 * that are set. Each register is routed to the EQ, Test, SoundWire, DSM or control grid by
 * equivalent tests in every pass, and the single-register overloads find their row by scanning the
 * address column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EVKitGUILibrary
{
    /// <summary>
    /// Holds no register data of its own. Every read goes to GlobalBFC and every write goes to the
    /// grids owned by the form passed to the constructor.
    /// </summary>
    public class RegMapLoad
    {
        /// <summary>
        /// Form whose DataGridViews are cleared and filled. Every grid access in this class goes
        /// through it.
        /// </summary>
        private readonly EVKitGUI mainGUI;
        /// <summary>
        /// Maps an integer register address to its row index in whichever primary grid that address
        /// was placed. populateAddresses fills it and populateBitFields reads it; the value passes
        /// and the SWINT passes do not use it.
        /// </summary>
        private readonly Dictionary<int, int> RegisterAddressToDGVRow;

        /// <summary>
        /// Only stores references. No grid is touched until InitializeRegMapBFC runs.
        /// </summary>
        public RegMapLoad(EVKitGUI mainForm) //<--------------------------------------------- Constructor
        {
            mainGUI = mainForm;    
            RegisterAddressToDGVRow = new Dictionary<int, int>();
        }

        /// <summary>
        /// Entry point for a full rebuild. Column layout assumed throughout: 0 address, 1 name, 2
        /// to 9 bits 7 down to 0, 10 hex value, matching both bfCol overloads. The EQ grid is
        /// cleared and filled but gets no minimum widths in this loop.
        /// </summary>
        public void InitializeRegMapBFC()
        {
            // Set column widths
            foreach (var reggridview in new[] { mainGUI.dataGridViewCtrlReg, mainGUI.dataGridViewTestReg, mainGUI.dataGridViewSWDEV, mainGUI.dataGridViewSWINT, mainGUI.dataGridViewDSMReg })
            {
                reggridview.Columns[0].MinimumWidth = 60;
                reggridview.Columns[1].MinimumWidth = 200;
                reggridview.Columns[2].MinimumWidth = 110;
                reggridview.Columns[3].MinimumWidth = 110;
                reggridview.Columns[4].MinimumWidth = 110;
                reggridview.Columns[5].MinimumWidth = 110;
                reggridview.Columns[6].MinimumWidth = 110;
                reggridview.Columns[7].MinimumWidth = 110;
                reggridview.Columns[8].MinimumWidth = 110;
                reggridview.Columns[9].MinimumWidth = 110;
                reggridview.Columns[10].MinimumWidth = 50;
                // Each grid gets its own regular-style copy of the form font. The bold and italic
                // fonts made later are derived from this grid font.
                reggridview.Font = new Font(mainGUI.Font, FontStyle.Regular);
            }
            // Must come before the fill. RegisterAddressToDGVRow.Add throws ArgumentException on a
            // key already present, so a second fill without clearing would fail on its first
            // address.
            clearGrids();
            populateGUIRegmap();
            // When not capable, the SWINT grid stays empty after clearGrids. SoundWire-range
            // addresses then also fall through to the control grid in the primary passes.
            if (Audio.Universals.soundWireCapable)
            {
                populateSecondaryRegmap();
            }
        }
        /// <summary>
        /// Empties all six grids, including EQ and SWINT, and the address-to-row dictionary, so a
        /// following fill starts at row 0 everywhere.
        /// </summary>
        private void clearGrids()
        {
            mainGUI.dataGridViewCtrlReg.Rows.Clear();
            mainGUI.dataGridViewTestReg.Rows.Clear();
            mainGUI.dataGridViewSWINT.Rows.Clear();
            mainGUI.dataGridViewSWDEV.Rows.Clear();
            mainGUI.dataGridViewDSMReg.Rows.Clear();
            mainGUI.dataGridViewEQReg.Rows.Clear();
            RegisterAddressToDGVRow.Clear();
        }
        /// <summary>
        /// The order is required. Rows must exist before populateBitFields indexes them through the
        /// dictionary, and populateHexvalues counts rows in the order populateAddresses created
        /// them. DoEvents then lets pending window messages, such as repaints, run after the bulk
        /// update.
        /// </summary>
        private void populateGUIRegmap()
        {
            populateAddresses();
            populateBitFields();
            populateHexvalues();
            Application.DoEvents();
        }
        /// <summary>
        /// Walks the by-address list once. For each entry it title-cases the address name, splits a
        /// NAME[msb:lsb] suffix, applies the exclude, restrict and rename tables, and routes the
        /// entry to one grid. A grid gains a row only when the entry's hex address differs from the
        /// previous entry sent to that same grid. With the list sorted by address, several field
        /// entries of one register therefore collapse into a single row.
        /// </summary>
        private void populateAddresses()
        {
            int EQrow = 0;
            int Ctrlrow = 0;
            int EQcount = 0;
            int DSMrow = 0;
            int Testrow = 0;
            int SWDEVrow = 0;
            // Each grid keeps its own previous-address pair, so entries for other grids in between
            // do not make the same register start a second row.
            string old_reg = null;
            string new_reg = null;
            string old_regEQ = null;
            string new_regEQ = null;
            string old_regDSM = null;
            string new_regDSM = null;
            string old_regTest = null;
            string new_regTest = null;
            string old_regSW = null;
            string new_regSW = null;
            string fixedCase;

            // Loop through the array sorted by address, add the first address of each bit field to the Datagridview.
            // New rows are added when a new field name/address is detected.
            foreach (RegmapInputReader.BitField_byAddr bitField in GlobalBFC.BFC.BitField_byAddr_List)
            {
                // Make a name fixed for case
                fixedCase = new CultureInfo("en-US", false).TextInfo.ToTitleCase(bitField.addressName); // Make address name startcase since this is and external regdatabase.

                // Extract the fieldname and bits, for bitfield naming purposes but also to see if we should skip.
                string fieldName;
                // Stay 0 when the name has no bit range; they are only read when hasBitRange is
                // true.
                int msb = 0;
                int lsb = 0;

                // Anchored at the start but not the end. For example, "CP_MODE[7:5]" gives
                // CP_MODE, msb 7 and lsb 5. A name with a digit before the bracket does not match
                // because the first group allows only letters and underscores, so the whole name
                // is used as the field name.
                Match match = Regex.Match(bitField.name, @"^([A-Za-z_]+)\[(\d+):(\d+)\]");
                bool hasBitRange = match.Success;

                if (hasBitRange)
                {
                    fieldName = match.Groups[1].Value;
                    msb = Convert.ToInt32(match.Groups[2].Value);
                    lsb = Convert.ToInt32(match.Groups[3].Value);
                }
                else
                {
                    fieldName = bitField.name;
                }

                // Skip
                if (GlobalBFC.BFC.excludedBitFields.Contains(fieldName))
                    continue;

                // Skip
                if (hasBitRange && GlobalBFC.BFC.restrictedBitFields.ContainsKey(fieldName))
                {
                    // Item1 is the upper bound and Item2 the lower bound. The entry is dropped
                    // only when its whole range lies inside them: with (7,4), NAME[7:4] and
                    // NAME[6:5] are skipped, while NAME[7:3] is kept because 3 is below 4.
                    var restricted = GlobalBFC.BFC.restrictedBitFields[fieldName];
                    if (msb <= restricted.Item1 && lsb >= restricted.Item2)
                        continue;
                }

                // Rename
                if (GlobalBFC.BFC.renamedBitFields.ContainsKey(fieldName))
                {
                    // The mapped text replaces the title-cased register name shown in the
                    // address_name column. Bit-column labels are renamed separately in
                    // populateBitFields.
                    fixedCase = GlobalBFC.BFC.renamedBitFields[fieldName];
                }

                // Check if we should put this register in the EQ group
                if (bitField.isEQBF())
                {
                    // The first entry always opens a row because old_regEQ starts null and
                    // compares unequal to any non-null address string.
                    new_regEQ = bitField.getHexAddress();
                    if (string.Compare(old_regEQ, new_regEQ) == 0)
                    {
                        old_regEQ = new_regEQ;
                        EQcount++; //<--------------------------------------- Row Change happens here
                    }
                    else
                    {
                        mainGUI.dataGridViewEQReg.Rows.Add(); // <------------------ Row index begins at 0, which is why it is incremented after dataGridViewCtrlReg.Rows.add();
                        // The dictionary is keyed by address alone across all five grids; clearGrids
                        // empties it before each fill.
                        RegisterAddressToDGVRow.Add(Convert.ToInt32(new_regEQ, 16), mainGUI.dataGridViewEQReg.RowCount - 1);
                        // Odd rows get a light grey background, giving alternating bands on rows
                        // 1, 3, 5 and so on; even rows keep the grid default.
                        if (EQrow % 2 == 1)
                            mainGUI.dataGridViewEQReg.Rows[EQrow].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                        // Built from the integer address in uppercase hex, padded to
                        // ADDRESS_LENGTH. For example, 0x1F with a length of 4 becomes "0x001F".
                        // getRowIndex later strips the first two characters and parses this text
                        // back as hex.
                        mainGUI.dataGridViewEQReg.Rows[EQrow].Cells[bfCol("address")].Value = ("0x" + bitField.address.ToString("X").PadLeft(Audio.Universals.ADDRESS_LENGTH, '0'));
                        mainGUI.dataGridViewEQReg.Rows[EQrow].Cells[bfCol("address_name")].Value = fixedCase;
                        EQcount++;
                        EQrow++;
                        old_regEQ = new_regEQ;
                    }
                }
                else if (bitField.isTestBF())
                {
                    new_regTest = bitField.getHexAddress();
                    if (string.Compare(old_regTest, new_regTest) == 0)
                    {
                        old_regTest = new_regTest;
                        EQcount++; //<--------------------------------------- Row Change happens here
                    }
                    else
                    {
                        mainGUI.dataGridViewTestReg.Rows.Add(); // <------------------ Row index begins at 0, which is why it is incremented after dataGridViewCtrlReg.Rows.add();
                        // Test addresses share the dictionary with the other grids, so an address
                        // can map to a row in only one grid.
                        RegisterAddressToDGVRow.Add(Convert.ToInt32(new_regTest, 16), mainGUI.dataGridViewTestReg.RowCount - 1);
                        if (Testrow % 2 == 1)
                            mainGUI.dataGridViewTestReg.Rows[Testrow].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                        mainGUI.dataGridViewTestReg.Rows[Testrow].Cells[bfCol("address")].Value = ("0x" + bitField.address.ToString("X").PadLeft(Audio.Universals.ADDRESS_LENGTH, '0'));
                        mainGUI.dataGridViewTestReg.Rows[Testrow].Cells[bfCol("address_name")].Value = fixedCase;
                        EQcount++;
                        Testrow++;
                        old_regTest = new_regTest;
                    }
                }
                // An address also in the SoundWire range goes to the SoundWire grid, as in the
                // passes that fill in names and values.
                else if (Audio.Universals.dsmRegs != null && Audio.Universals.dsmRegs.Contains(bitField.address)
                    && !(bitField.address >= Audio.Universals.soundWireRegStart && bitField.address <= Audio.Universals.soundWireRegEnd && Audio.Universals.soundWireCapable))
                {
                    new_regDSM = bitField.getHexAddress();
                    if (string.Compare(old_regDSM, new_regDSM) == 0)
                    {
                        old_regDSM = new_regDSM;
                        EQcount++; //<--------------------------------------- Row Change happens here
                    }
                    else
                    {
                        mainGUI.dataGridViewDSMReg.Rows.Add(); // <------------------ Row index begins at 0, which is why it is incremented after dataGridViewCtrlReg.Rows.add();
                        RegisterAddressToDGVRow.Add(Convert.ToInt32(new_regDSM, 16), mainGUI.dataGridViewDSMReg.RowCount - 1);
                        if (DSMrow % 2 == 1)
                            mainGUI.dataGridViewDSMReg.Rows[DSMrow].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                        mainGUI.dataGridViewDSMReg.Rows[DSMrow].Cells[bfCol("address")].Value = ("0x" + bitField.address.ToString("X").PadLeft(Audio.Universals.ADDRESS_LENGTH, '0'));
                        mainGUI.dataGridViewDSMReg.Rows[DSMrow].Cells[bfCol("address_name")].Value = fixedCase;
                        EQcount++;
                        DSMrow++;
                        old_regDSM = new_regDSM;
                    }
                }
                else if (bitField.address >= Audio.Universals.soundWireRegStart && bitField.address <= Audio.Universals.soundWireRegEnd && Audio.Universals.soundWireCapable)
                {
                    new_regSW = bitField.getHexAddress();
                    if (string.Compare(old_regSW, new_regSW) == 0)
                    {
                        old_regSW = new_regSW;
                        EQcount++; //<--------------------------------------- Row Change happens here
                    }
                    else
                    {
                       mainGUI.dataGridViewSWDEV.Rows.Add(); // <------------------ Row index begins at 0, which is why it is incremented after dataGridViewCtrlReg.Rows.add();
                        RegisterAddressToDGVRow.Add(Convert.ToInt32(new_regSW, 16), mainGUI.dataGridViewSWDEV.RowCount - 1);
                        if (SWDEVrow % 2 == 1)
                            mainGUI.dataGridViewSWDEV.Rows[SWDEVrow].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                        mainGUI.dataGridViewSWDEV.Rows[SWDEVrow].Cells[bfCol("address")].Value = ("0x" + bitField.address.ToString("X").PadLeft(Audio.Universals.ADDRESS_LENGTH, '0'));
                        mainGUI.dataGridViewSWDEV.Rows[SWDEVrow].Cells[bfCol("address_name")].Value = fixedCase;
                        EQcount++;
                        SWDEVrow++;
                        old_regSW = new_regSW;
                    }
                }
                else // Then it is not EQ.
                {
                    // Control grid: every entry that matched none of the EQ, Test, DSM or
                    // SoundWire tests lands here.
                    new_reg = bitField.getHexAddress();
                    if (string.Compare(old_reg, new_reg) == 0)
                    {
                        old_reg = new_reg;
                        EQcount++; //<--------------------------------------- Row Change happens here
                    }
                    else
                    {
                        mainGUI.dataGridViewCtrlReg.Rows.Add(); // <------------------ Row index begins at 0, which is why it is incremented after dataGridViewCtrlReg.Rows.add();
                        RegisterAddressToDGVRow.Add(Convert.ToInt32(new_reg, 16), mainGUI.dataGridViewCtrlReg.RowCount - 1);
                        if (Ctrlrow % 2 == 1)
                            mainGUI.dataGridViewCtrlReg.Rows[Ctrlrow].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                        mainGUI.dataGridViewCtrlReg.Rows[Ctrlrow].Cells[bfCol("address")].Value = ("0x" + bitField.address.ToString("X").PadLeft(Audio.Universals.ADDRESS_LENGTH, '0'));
                        mainGUI.dataGridViewCtrlReg.Rows[Ctrlrow].Cells[bfCol("address_name")].Value = fixedCase;
                        EQcount++;
                        Ctrlrow++;
                        old_reg = new_reg;
                    }
                }
                }
            }
        /// <summary>
        /// Walks fields rather than addresses. Each field carries one BitDesc per bit, giving the
        /// register address, the bit position and the field bit index. The row comes from
        /// RegisterAddressToDGVRow[desc.address] and the column from bfCol(desc.bitPos).
        /// desc.address must therefore have received a row in populateAddresses, or the dictionary
        /// indexer throws KeyNotFoundException. Exclude and rename lookups here use the raw field
        /// name, without the regex split done in the address pass.
        /// </summary>
        private void populateBitFields()
        {
            foreach (RegmapInputReader.BitField bitField in GlobalBFC.BFC.BitField_List)
            {
                // fieldName keys the restriction lookup and fixedCase is the text written into
                // cells. Both start as the raw name.
                string fieldName = bitField.name;
                string fixedCase = bitField.name;

                // Skip excluded fields
                if (GlobalBFC.BFC.excludedBitFields.Contains(bitField.name))
                    continue;

                // Rename fields
                if (GlobalBFC.BFC.renamedBitFields.ContainsKey(bitField.name))
                {
                    fixedCase = GlobalBFC.BFC.renamedBitFields[bitField.name];
                }

                // There can be multiple descriptions for a field; DSP fieldnames can exist at multiple bits.
                foreach (RegmapInputReader.BitField.BitDesc desc in bitField.BitDesc_List)
                {
                    // Restrict bits from excluded field (known as RESERVED[7:4] since it is normal for BitDescs to bleed over to other addresses, i.e. at 0x0F01 there would exist a BF entry "CP_MODE [7:5]" only)
                    int fieldBit = desc.fieldBit;
                    // A bit is restricted when its field bit index lies within the table's
                    // inclusive bounds. With (7,4), bit 5 is hidden and bit 3 is shown.
                    bool hasRestrictedbit;
                    if (GlobalBFC.BFC.restrictedBitFields.ContainsKey(fieldName) && fieldBit <= GlobalBFC.BFC.restrictedBitFields[fieldName].Item1 && fieldBit >= GlobalBFC.BFC.restrictedBitFields[fieldName].Item2)
                        hasRestrictedbit = true;
                    else if (bitField.width > 1) // The bitfields should show [7:4]
                    {
                        // For multi-bit fields fieldName switches to the renamed text. Later descs
                        // of the same field then look up restrictions under that renamed name.
                        if (GlobalBFC.BFC.renamedBitFields.ContainsKey(bitField.name))
                        {
                            fieldName = GlobalBFC.BFC.renamedBitFields[bitField.name];
                        }
                        hasRestrictedbit = false;
                    }
                    else
                        hasRestrictedbit = false;

                    // Determine which grid to write to and assign appropriately.
                    if (bitField.isEQBF())
                    {
                        // Restricted bits leave their cell untouched, so it stays empty after the
                        // earlier clear.
                        if (!hasRestrictedbit)
                        {
                            // A field with more than one desc labels each bit with its field bit
                            // index, for example "NAME[2]". A one-bit field shows the bare name.
                            if ((bitField.BitDesc_List.Count > 1) && !hasRestrictedbit)
                                mainGUI.dataGridViewEQReg.Rows[RegisterAddressToDGVRow[desc.address]].Cells[bfCol(desc.bitPos)].Value = fixedCase + "[" + fieldBit + "]";
                            else
                                mainGUI.dataGridViewEQReg.Rows[RegisterAddressToDGVRow[desc.address]].Cells[bfCol(desc.bitPos)].Value = fixedCase;
                        }
                    }
                    else if (bitField.isTestBF())
                    {
                        if (!hasRestrictedbit)
                        {
                            if (bitField.BitDesc_List.Count > 1)
                                mainGUI.dataGridViewTestReg.Rows[RegisterAddressToDGVRow[desc.address]].Cells[bfCol(desc.bitPos)].Value = fixedCase + "[" + fieldBit + "]";
                            else
                                mainGUI.dataGridViewTestReg.Rows[RegisterAddressToDGVRow[desc.address]].Cells[bfCol(desc.bitPos)].Value = fixedCase;
                        }
                    }
                    else if (bitField.address >= Audio.Universals.soundWireRegStart && bitField.address <= Audio.Universals.soundWireRegEnd && Audio.Universals.soundWireCapable)
                    {
                        if (!hasRestrictedbit)
                        {
                            if (bitField.BitDesc_List.Count > 1)
                                mainGUI.dataGridViewSWDEV.Rows[RegisterAddressToDGVRow[desc.address]].Cells[bfCol(desc.bitPos)].Value = fixedCase + "[" + fieldBit + "]";
                            else
                                mainGUI.dataGridViewSWDEV.Rows[RegisterAddressToDGVRow[desc.address]].Cells[bfCol(desc.bitPos)].Value = fixedCase;
                        }
                    }
                    else if (Audio.Universals.dsmRegs != null && Audio.Universals.dsmRegs.Contains(bitField.address))
                    {
                        if (!hasRestrictedbit)
                        {
                            if (bitField.BitDesc_List.Count > 1)
                                mainGUI.dataGridViewDSMReg.Rows[RegisterAddressToDGVRow[desc.address]].Cells[bfCol(desc.bitPos)].Value = fixedCase + "[" + fieldBit + "]";
                            else
                                mainGUI.dataGridViewDSMReg.Rows[RegisterAddressToDGVRow[desc.address]].Cells[bfCol(desc.bitPos)].Value = fixedCase;
                        }
                    }
                    else //not EQ
                    {
                        if (!hasRestrictedbit)
                        {
                            if (bitField.BitDesc_List.Count > 1)
                                mainGUI.dataGridViewCtrlReg.Rows[RegisterAddressToDGVRow[desc.address]].Cells[bfCol(desc.bitPos)].Value = fixedCase + "[" + fieldBit + "]";
                            else
                                mainGUI.dataGridViewCtrlReg.Rows[RegisterAddressToDGVRow[desc.address]].Cells[bfCol(desc.bitPos)].Value = fixedCase;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Second walk over the by-address list with the same name split and skip rules as
        /// populateAddresses. Each grid keeps a row counter and its last address, so the nth
        /// distinct address sent to a grid writes row n. This lines up with the rows only while the
        /// skip and routing rules match those of populateAddresses. For each new row it writes the
        /// register value, makes that cell editable and italic, then sets bit boldness.
        /// </summary>
        public void populateHexvalues() 
        {
            int Ctrl_rowIndex = 0;
            // -1 acts as a "no address yet" marker, so the first entry counts as new as long as
            // addresses are non-negative.
            int lastCtrlAddress_asRow = -1;
            int EQ_rowIndex = 0;
            int lastEQAddress_asRow = -1;
            int DSM_rowIndex = 0;
            int lastDSMAddress_asRow = -1;
            int Test_rowIndex = 0;
            int lastTestAddress_asRow = -1;
            int SWDEV_rowIndex = 0;
            int lastSWDEVAddress_asRow = -1;

            foreach (RegmapInputReader.BitField_byAddr bitField in GlobalBFC.BFC.BitField_byAddr_List)
            {
                // Extract the fieldname and bits, for bitfield naming purposes but also to see if we should skip.
                string fieldName;
                int msb = 0;
                int lsb = 0;
                Match match = Regex.Match(bitField.name, @"^([A-Za-z_]+)\[(\d+):(\d+)\]");
                bool hasBitRange = match.Success;
                if (hasBitRange)
                {
                    fieldName = match.Groups[1].Value;
                    msb = Convert.ToInt32(match.Groups[2].Value);
                    lsb = Convert.ToInt32(match.Groups[3].Value);
                }
                else
                {
                    fieldName = bitField.name;
                }

                // Skip
                if (GlobalBFC.BFC.excludedBitFields.Contains(fieldName))
                    continue;

                // Skip
                if (hasBitRange && GlobalBFC.BFC.restrictedBitFields.ContainsKey(fieldName))
                {
                    var restricted = GlobalBFC.BFC.restrictedBitFields[fieldName];
                    if (msb <= restricted.Item1 && lsb >= restricted.Item2)
                        continue;
                }

                DataGridView activeDGV;
                int activeDGV_rowIndex;

                // The checks run in the order EQ, Test, SoundWire, DSM.
                if (bitField.isEQBF())
                {
                    // A repeated address means this register's row was already written on an
                    // earlier entry.
                    if (lastEQAddress_asRow == bitField.address)
                        continue;
                    activeDGV = mainGUI.dataGridViewEQReg;
                    // Post-increment: the current count is used as the row and then advanced, so
                    // the first EQ register writes row 0 and the next writes row 1.
                    activeDGV_rowIndex = EQ_rowIndex++;
                    lastEQAddress_asRow = bitField.address;
                }
                else if (bitField.isTestBF())
                {
                    if (lastTestAddress_asRow == bitField.address)
                        continue;
                    activeDGV = mainGUI.dataGridViewTestReg;
                    activeDGV_rowIndex = Test_rowIndex++;
                    lastTestAddress_asRow = bitField.address;
                }
                else if (bitField.address >= Audio.Universals.soundWireRegStart && bitField.address <= Audio.Universals.soundWireRegEnd && Audio.Universals.soundWireCapable)
                {
                    if (lastSWDEVAddress_asRow == bitField.address)
                        continue;
                    activeDGV = mainGUI.dataGridViewSWDEV;
                    activeDGV_rowIndex = SWDEV_rowIndex++;
                    lastSWDEVAddress_asRow = bitField.address;
                }
                else if (Audio.Universals.dsmRegs != null && Audio.Universals.dsmRegs.Contains(bitField.address))
                {
                    if (lastDSMAddress_asRow == bitField.address)
                        continue;
                    activeDGV = mainGUI.dataGridViewDSMReg;
                    activeDGV_rowIndex = DSM_rowIndex++;
                    lastDSMAddress_asRow = bitField.address;
                }
                else //not EQ so Ctrl
                {
                    if (lastCtrlAddress_asRow == bitField.address)
                        continue;
                    activeDGV = mainGUI.dataGridViewCtrlReg;
                    activeDGV_rowIndex = Ctrl_rowIndex++;
                    lastCtrlAddress_asRow = bitField.address;
                }

                // The value is taken once per register from the database through
                // getValueWithoutExcludedBitFields, not rebuilt from the grid cells.
                long allbits_hexvalue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(bitField.address);
                // X2 gives at least two uppercase hex digits: 10 becomes "0x0A" and 300 becomes
                // "0x12C".
                activeDGV.Rows[activeDGV_rowIndex].Cells[bfCol("hex_value")].Value = string.Format("0x{0:X2}", allbits_hexvalue);
                activeDGV.Rows[activeDGV_rowIndex].Cells[bfCol("hex_value")].ReadOnly = false;
                activeDGV.Rows[activeDGV_rowIndex].Cells[bfCol("hex_value")].Style.Font = new Font(activeDGV.Font, FontStyle.Italic);
                // Uses the same grid and row just written, so the bit cells of that row match the
                // value shown in column 10.
                updateBoldnessFromBFC(activeDGV_rowIndex, bitField.address, activeDGV);
            }
        }

        // Used to individually poll register
        public void populateHexvalues(int hexAddress)
        {
            // Refreshes one register. Every list entry at this address repeats the same writes, so
            // a register with three field entries is updated three times with one value. The row
            // is found by getRowIndex scanning the address text, not through the dictionary.
            foreach (RegmapInputReader.BitField_byAddr bitField in GlobalBFC.BFC.BitField_byAddr_List)
            {
                if (bitField.address == hexAddress)
                {
                    // Formatted below with Convert.ToString in base 16, which gives lowercase
                    // digits: 10 becomes "0x0a", where the full fill shows "0x0A".
                    long allbits_hexvalue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(hexAddress);
                    if (bitField.isEQBF())
                    {
                        // getRowIndex returns 0 when the address is not found in this grid, so row
                        // 0 would then be the row written.
                        int rowIndex = getRowIndex(hexAddress, mainGUI.dataGridViewEQReg);
                        mainGUI.dataGridViewEQReg.Rows[rowIndex].Cells[bfCol("hex_value")].Value = ("0x" + Convert.ToString(allbits_hexvalue, 16).PadLeft(2, '0'));
                        mainGUI.dataGridViewEQReg.Rows[rowIndex].Cells[bfCol("hex_value")].ReadOnly = false;
                        mainGUI.dataGridViewEQReg.Rows[rowIndex].Cells[bfCol("hex_value")].Style.Font = new Font(mainGUI.dataGridViewEQReg.Font, FontStyle.Italic);
                        updateBoldnessFromBFC(rowIndex, hexAddress, mainGUI.dataGridViewEQReg);
                    }
                    else if (bitField.isTestBF())
                    {
                        int rowIndex = getRowIndex(hexAddress, mainGUI.dataGridViewTestReg);
                        mainGUI.dataGridViewTestReg.Rows[rowIndex].Cells[bfCol("hex_value")].Value = ("0x" + Convert.ToString(allbits_hexvalue, 16).PadLeft(2, '0'));
                        mainGUI.dataGridViewTestReg.Rows[rowIndex].Cells[bfCol("hex_value")].ReadOnly = false;
                        mainGUI.dataGridViewTestReg.Rows[rowIndex].Cells[bfCol("hex_value")].Style.Font = new Font(mainGUI.dataGridViewTestReg.Font, FontStyle.Italic);
                        updateBoldnessFromBFC(rowIndex, hexAddress, mainGUI.dataGridViewTestReg);
                    }
                    else if (bitField.address >= Audio.Universals.soundWireRegStart && bitField.address <= Audio.Universals.soundWireRegEnd && Audio.Universals.soundWireCapable)
                    {
                        int rowIndex = getRowIndex(hexAddress, mainGUI.dataGridViewSWDEV);
                        mainGUI.dataGridViewSWDEV.Rows[rowIndex].Cells[bfCol("hex_value")].Value = ("0x" + Convert.ToString(allbits_hexvalue, 16).PadLeft(2, '0'));
                        mainGUI.dataGridViewSWDEV.Rows[rowIndex].Cells[bfCol("hex_value")].ReadOnly = false;
                        mainGUI.dataGridViewSWDEV.Rows[rowIndex].Cells[bfCol("hex_value")].Style.Font = new Font(mainGUI.dataGridViewSWDEV.Font, FontStyle.Italic);
                        updateBoldnessFromBFC(rowIndex, hexAddress, mainGUI.dataGridViewSWDEV);
                    }
                    else if (Audio.Universals.dsmRegs != null && Audio.Universals.dsmRegs.Contains(bitField.address))
                    {
                        int rowIndex = getRowIndex(hexAddress, mainGUI.dataGridViewDSMReg);
                        mainGUI.dataGridViewDSMReg.Rows[rowIndex].Cells[bfCol("hex_value")].Value = ("0x" + Convert.ToString(allbits_hexvalue, 16).PadLeft(2, '0'));
                        mainGUI.dataGridViewDSMReg.Rows[rowIndex].Cells[bfCol("hex_value")].ReadOnly = false;
                        mainGUI.dataGridViewDSMReg.Rows[rowIndex].Cells[bfCol("hex_value")].Style.Font = new Font(mainGUI.dataGridViewDSMReg.Font, FontStyle.Italic);
                        updateBoldnessFromBFC(rowIndex, hexAddress, mainGUI.dataGridViewDSMReg);
                    }
                    else if (bitField.isCtrlBF())
                    {
                        int rowIndex = getRowIndex(hexAddress, mainGUI.dataGridViewCtrlReg);
                        mainGUI.dataGridViewCtrlReg.Rows[rowIndex].Cells[bfCol("hex_value")].Value = ("0x" + Convert.ToString(allbits_hexvalue, 16).PadLeft(2, '0'));
                        mainGUI.dataGridViewCtrlReg.Rows[rowIndex].Cells[bfCol("hex_value")].ReadOnly = false;
                        mainGUI.dataGridViewCtrlReg.Rows[rowIndex].Cells[bfCol("hex_value")].Style.Font = new Font(mainGUI.dataGridViewCtrlReg.Font, FontStyle.Italic);
                        updateBoldnessFromBFC(rowIndex, hexAddress, mainGUI.dataGridViewCtrlReg);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the register value from BFC and tests bits 0 to 7; only the low eight bits affect
        /// the cells. For example, 0x05 has bits 0 and 2 set, so columns bfCol(0)=9 and bfCol(2)=7
        /// become bold and the other six regular. The two Font objects are shared by all eight
        /// cells of the row.
        /// </summary>
        public void updateBoldnessFromBFC(int rowIndex, int hexAddress, DataGridView DGV)
        {            
            int allbits_hexvalue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(hexAddress);

            Font boldFont = new Font(DGV.Font, FontStyle.Bold);
            Font regFont = new Font(DGV.Font, FontStyle.Regular);

            for (int x = 0; x < 8; x++)
            {
                // 1 << x isolates bit x. A non-zero result means the bit is set; with x up to 7
                // the result stays positive.
                if ((allbits_hexvalue & (1 << x)) > 0)
                {
                    DGV.Rows[rowIndex].Cells[bfCol(x)].Style.Font = boldFont;
                }
                else
                {
                    DGV.Rows[rowIndex].Cells[bfCol(x)].Style.Font = regFont;
                }
            }
            // Mono does not repaint a cell whose style alone changed.
            DGV.InvalidateRow(rowIndex);
        }

        /// <summary>
        /// Same outcome as updateBoldnessFromBFC but reads BFC2 and works on a binary string. The
        /// string is left-padded with zeros to eight characters, and character i stands for bit 7 -
        /// i. For example, 0x05 gives "101", padded to "00000101": i = 5 maps to bit 2 and i = 7 to
        /// bit 0, both bold. A value above 0xFF gives more than eight characters, and only the
        /// first eight are read.
        /// </summary>
        public void updateBoldnessFromBFC2(int rowIndex, int hexAddress, DataGridView DGV)
        {
            string bit;
            string allbits_hexvalue = Convert.ToString(GlobalBFC.BFC2.getValueWithoutExcludedBitFields(hexAddress), 2);

            for (int i = allbits_hexvalue.Length; i < 8; i++)
            {
                allbits_hexvalue = "0" + allbits_hexvalue;
            }
            for (int i = 0; i < 8; i++)
            {
                int j = (7 - i);
                bit = allbits_hexvalue[i].ToString();

                // string.Compare returns 0 for equal strings, and Convert.ToBoolean(0) is false.
                // The negation is therefore true exactly when the character is "1".
                if (!Convert.ToBoolean(string.Compare(bit, "1"))) //bit == 1
                {
                    DGV.Rows[rowIndex].Cells[bfCol(j)].Style.Font = new Font(DGV.Font, FontStyle.Bold);
                }
                else //bit="0"
                {
                    DGV.Rows[rowIndex].Cells[bfCol(j)].Style.Font = new Font(DGV.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Bit 7 maps to column 2 and bit 0 to column 9. The callers pass bits 0 to 7; a bit of 8
        /// would give column 1, the name column.
        /// </summary>
        public int bfCol(int startbit)                                //<--------------------------------------- IMPORTANT, change support from bitfield columns to datagridview columns is here
        {
            return (7 - startbit + 2); //0th = addressvalue, 1th = addressname, 2th = 7.....9th = 0, 10th = Value
        }
        /// <summary>
        /// Any other name returns -1, and indexing Cells with -1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int bfCol(string col)
        {
            switch (col)
            {
                case "address":
                    return 0;
                case "address_name":
                    return 1;
                case "hex_value":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Linear scan that parses each row's address text, after dropping its first two
        /// characters, as hex. It returns 0 both when row 0 matches and when no row does. A row
        /// whose address cell is empty throws NullReferenceException on ToString.
        /// </summary>
        private int getRowIndex(int hexAddress, DataGridView DGV)
        {
            int rowInd = 0;
            for (int i = 0; i < DGV.Rows.Count; i++)
            {
                int currentRowAddress = Convert.ToInt32(DGV.Rows[i].Cells[bfCol("address")].Value.ToString().Remove(0, 2), 16);
                if (hexAddress == currentRowAddress)
                {
                    rowInd = i;
                    break;
                }
            }
            return rowInd;
        }

        /// <summary>
        /// Same address, bit-field and value order as the primary fill, but for the SWINT grid only
        /// and from BFC2. The rows are matched by counting, without the dictionary.
        /// </summary>
        public void populateSecondaryRegmap()
        {
            populateAddrs();
            populateBFs();
            populateHValues();
            Application.DoEvents();
        }

        /// <summary>
        /// i indexes BFC2.BitField_byAddr_List in step with the foreach, so List[i] is the current
        /// entry; j counts rows added. No exclude, restrict or rename tables are applied here.
        /// </summary>
        private void populateAddrs()
        {
            int i = 0;
            int j = 0;
            string old_reg = null;
            string new_reg;
            string fixedCase;

            foreach (RegmapInputReader.BitField_byAddr bitField in GlobalBFC.BFC2.BitField_byAddr_List)
            {           
                // Reads the name through index i rather than bitField. Both refer to the same
                // entry because i advances by one on every iteration of either branch.
                fixedCase = new CultureInfo("en-US", false).TextInfo.ToTitleCase(GlobalBFC.BFC2.BitField_byAddr_List[i].addressName); // Make name startcase since this is and external regdatabase.
                new_reg = bitField.getHexAddress();
                // Only the first entry of each address adds a row.
                if (string.Compare(old_reg, new_reg) == 0)
                {
                    old_reg = new_reg;
                    i++;
                }
                else
                {
                    mainGUI.dataGridViewSWINT.Rows.Add();
                    if (j % 2 == 1) mainGUI.dataGridViewSWINT.Rows[j].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                    // The address text is "0x" followed by getHexAddress(), unlike the primary
                    // grids, which pad the integer to ADDRESS_LENGTH; getRowIndex still parses it
                    // after dropping "0x".
                    mainGUI.dataGridViewSWINT.Rows[j].Cells[bfCol("address")].Value = ("0x" + GlobalBFC.BFC2.BitField_byAddr_List[i].getHexAddress());
                    mainGUI.dataGridViewSWINT.Rows[j].Cells[bfCol("address_name")].Value = fixedCase;
                    i++;
                    j++;
                    old_reg = new_reg;
                }
            }
        }

        /// <summary>
        /// Assumes BFC2.BitField_List visits registers in the same order as the SWINT rows and
        /// lists each register's descs together. The row index advances whenever desc.addressName
        /// differs from the previous desc's, so two registers sharing a name next to each other
        /// would share a row. Any exception, such as running past the last row, is caught, and the
        /// remaining fields stay unwritten.
        /// </summary>
        private void populateBFs()
        {
            // Starts at -1 so the first desc, whose name always differs from the null old_reg,
            // moves it to row 0.
            int current_BF_index = -1;
            string old_reg = null;
            string new_reg = null;

            try
            {
                int fieldBit;
                foreach (RegmapInputReader.BitField bitField in GlobalBFC.BFC2.BitField_List)
                {
                    string fieldName = bitField.name;
                    string fixedCase = bitField.name;

                    foreach (RegmapInputReader.BitField.BitDesc desc in bitField.BitDesc_List)
                    {
                        fieldBit = desc.fieldBit;
                        new_reg = desc.addressName;
                        if (string.Compare(old_reg, new_reg) != 0)
                        {
                            old_reg = new_reg;
                            current_BF_index++;
                        }

                        // Write bit
                        if (bitField.BitDesc_List.Count > 1)
                            mainGUI.dataGridViewSWINT.Rows[current_BF_index].Cells[bfCol(desc.bitPos)].Value = fixedCase + "[" + fieldBit + "]";
                        else
                            mainGUI.dataGridViewSWINT.Rows[current_BF_index].Cells[bfCol(desc.bitPos)].Value = fixedCase;
                    }
                }
            }
            catch
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Value pass for SWINT. i is the row counter and advances only on a new address, so the
        /// nth distinct address writes row n, matching populateAddrs.
        /// </summary>
        public void populateHValues()
        {
            int i = 0;
            int last_new_addr_as_row = -1;

            foreach (RegmapInputReader.BitField_byAddr bitField in GlobalBFC.BFC2.BitField_byAddr_List)
            {
                // Only at new rows, do stuff
                if (last_new_addr_as_row == bitField.address)
                {
                    // Assigns the value it already holds; the entry is skipped because its row was
                    // written by the first entry at this address.
                    last_new_addr_as_row = bitField.address;
                    continue;
                }

                long value = GlobalBFC.BFC2.getValueWithoutExcludedBitFields(bitField.address);

                // Update GUI
                mainGUI.dataGridViewSWINT.Rows[i].Cells[bfCol("hex_value")].Value = string.Format("0x{0:X2}", value);
                mainGUI.dataGridViewSWINT.Rows[i].Cells[bfCol("hex_value")].ReadOnly = false;
                mainGUI.dataGridViewSWINT.Rows[i].Cells[bfCol("hex_value")].Style.Font = new Font(mainGUI.dataGridViewSWINT.Font, FontStyle.Italic);
                // The value was read as a long but boldness is recomputed from BFC2 inside the
                // call.
                updateBoldnessFromBFC2(i, bitField.address, mainGUI.dataGridViewSWINT);
                i++;
                last_new_addr_as_row = bitField.address;
            }
        }

        /// <summary>
        /// Refreshes one SWINT register after a read or write. Like the primary overload it repeats
        /// the update for each entry at the address, but it uses the uppercase X2 format of the
        /// full fill.
        /// </summary>
        public void populateHValues(int regAddress)
        {
            foreach (RegmapInputReader.BitField_byAddr bitField in GlobalBFC.BFC2.BitField_byAddr_List)
            {
                if (bitField.address == regAddress)
                {
                    long allbits_hexvalue = GlobalBFC.BFC2.getValueWithoutExcludedBitFields(regAddress);
                    // Returns 0 when the address is missing from SWINT, which would redirect the
                    // update to the first row.
                    int rowIndex = getRowIndex(regAddress, mainGUI.dataGridViewSWINT);
                    mainGUI.dataGridViewSWINT.Rows[rowIndex].Cells[bfCol("hex_value")].Value = string.Format("0x{0:X2}", allbits_hexvalue);
                    mainGUI.dataGridViewSWINT.Rows[rowIndex].Cells[bfCol("hex_value")].ReadOnly = false;
                    mainGUI.dataGridViewSWINT.Rows[rowIndex].Cells[bfCol("hex_value")].Style.Font = new Font(mainGUI.dataGridViewSWINT.Font, FontStyle.Italic);
                    updateBoldnessFromBFC2(rowIndex, regAddress, mainGUI.dataGridViewSWINT);
                }
            }
        }
    }
}
