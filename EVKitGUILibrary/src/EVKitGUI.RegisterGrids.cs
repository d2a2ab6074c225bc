/*
 * Handles user actions on the register grids of the main form and provides the logged register
 * read and write helpers those actions use. Clicking a bit cell toggles that bit in a shared
 * register cache (GlobalBFC.BFC, or BFC2 for the SoundWire interface grid), writes the rebuilt
 * byte to the device and sets the cell bold or regular. In most grids, clicking the name cell
 * reads the register back. Editing the hex cell validates the entry, caches it and writes it. I2C
 * reads and writes route any address listed in OTPRemapRegisters through the OTP remap sequence
 * and batch the other addresses into bulk transfers. Ctrl+T opens a password dialog, a button
 * hides the test-mode controls, and an open block diagram or interrupt-status form is refreshed
 * after changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using AUDINT003Comms;
using AUDINT002GUI;
using RegisterMapTypes;

namespace EVKitGUILibrary
{
    public partial class EVKitGUI : Form
    {
        /// <summary>
        /// Detection of ctrl+t for access to test registers
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys is a flags enum, so Control|T matches only Ctrl+T with no Shift or Alt held;
            // combinations with extra modifiers fall through untouched.
            if (keyData == (Keys.Control | Keys.T))
            {
                PasswordTestRegisters passwd = new PasswordTestRegisters(this);
                // The dialog is shown modally with this form as owner, so the key handler waits
                // here until it closes; the dialog is also built with a reference to this form.
                passwd.ShowDialog(this);
            }

            // The base call runs for every key, including Ctrl+T after the dialog closes, so its
            // return value alone decides whether the key counts as handled.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Hides the test-mode controls by calling hideGUITestMode first, then the enter and exit
        /// buttons, the status label and picture, this button itself and the test-mode menu items.
        /// </summary>
        private void welrevexButtonHideTest_Click(object sender, EventArgs e)
        {
            this.hideGUITestMode();

            this.welrevexButtonEnterTestMode.Visible = false;
            this.welrevexButtonExitTestMode.Visible = false;
            this.labelDevTestModeStatus.Visible = false;
            this.welrevexButtonHideTest.Visible = false;
            this.readDevIDToolStripMenuItem.Visible = false;
            this.internalLinksToolStripMenuItem.Visible = false;
            this.pictureBoxDevTestModeState.Visible = false;
            this.testModeToolsToolStripMenuItem.Visible = false;

            // DoEvents lets the visibility changes be processed before the 250 ms sleep, which
            // blocks the UI thread for that pause.
            Application.DoEvents();
            System.Threading.Thread.Sleep(250);
        }

        /// <summary>
        /// Bit-click handler for the EQ grid; unlike the other grids in this file, it has no
        /// name-column readback branch, so only bit columns react.
        /// </summary>
        private void dataGridViewEQReg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column-header row, which has no register behind it.
            if (e.RowIndex == -1) return;

            // Empty cells are ignored here so the ToString calls below never see a null value.
            if (dataGridViewEQReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                return;
            }

            // Bit columns run from bfCol(7) up to bfCol(0), so bit 7 has the lower column index;
            // clicks outside that range, such as on the hex or name cells, do nothing.
            if (e.ColumnIndex >= regMap.bfCol(7) && e.ColumnIndex <= regMap.bfCol(0))
            {
                string tryUpdateBitField = dataGridViewEQReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                // The bit cell may show a field name followed by an index in brackets; everything
                // from the first '[' on is dropped so the block diagram receives the bare name,
                // e.g. "GAIN[2]" becomes "GAIN".
                tryUpdateBitField = tryUpdateBitField.Contains("[") ? tryUpdateBitField.Substring(0, tryUpdateBitField.IndexOf("[")) : tryUpdateBitField;

                // Do not highlight the entire row or column after a cell has been selected 
                dataGridViewEQReg.ClearSelection();

                // Get the value for the actual register in this row
                int regAddr = Convert.ToInt32(dataGridViewEQReg.Rows[e.RowIndex].Cells[0].Value.ToString().Remove(0, 2), 16);

                //We are clicking on bitfield. Update the Register with this bitfield change.
                int bitPos = (7 + 2) - e.ColumnIndex;   // BIt position relative to 7.
                // The address in column 0 is "0x"-prefixed hex with its first two characters
                // removed before parsing, e.g. "0x2C" gives 44. The bit position is 9 minus the
                // column index, so column 2 maps to bit 7 and column 9 to bit 0, which matches
                // only while bfCol(7) is 2. FlipBit toggles the bit in the cache and returns its
                // new value.
                int new_bit = GlobalBFC.BFC.FlipBit(regAddr, bitPos);
                // Bold marks a set bit and regular a clear one; any return other than 0 or 1 only
                // shows a message and leaves the font alone, but the write below still runs.
                switch (new_bit)
                {
                    case 0: dataGridViewEQReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewEQReg.Font, FontStyle.Regular); break;
                    case 1: dataGridViewEQReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewEQReg.Font, FontStyle.Bold); break;
                    default: MessageBox.Show("Error in dataGridViewEQReg_CellClick"); break;
                }
                // The byte sent is rebuilt from the cache without the excluded bit fields; the
                // device is not read first, so the cached bits are what go out.
                int newValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(regAddr);
                this.I2C_writeByteAndLog(regAddr, newValue);
                // The hex cell is refreshed from the same value that was written, keeping grid,
                // cache and device in step.
                dataGridViewEQReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = "0x" + GlobalBFC.BFC.getHexByteValue_str(newValue);
                                
                // When no block diagram form is open, the null-conditional call skips this
                // cross-update.
                blockDiagramForm?.UpdateBitField(tryUpdateBitField);
            }
        }

        /// <summary>
        /// Commits an edit of the hex cell: validates the text, stores it in the cache, restyles
        /// the row's bit cells, writes the byte and then refreshes the whole block diagram.
        /// </summary>
        private void dataGridViewEQReg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int regAddr = Convert.ToInt32(dataGridViewEQReg.Rows[e.RowIndex].Cells[regMap.bfCol("address")].Value.ToString().Remove(0, 2), 16);
                // prev_RegValue is a shared form field, captured before validation so that a
                // rejected entry can be rolled back to the cached value.
                prev_RegValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(regAddr);

                // Validate Hex Entry
                string newHex = dataGridViewEQReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value.ToString();
                // validateHexEntry may rewrite newHex through ref. On rejection the cell shows the
                // previous value as two-digit hex, e.g. 10 becomes "0x0A", and the early return
                // also skips the block diagram update at the end.
                if (!(this.validateHexEntry(ref newHex, false)))
                {
                    dataGridViewEQReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = string.Format("0x{0:X2}", prev_RegValue);
                    return;
                }
                else
                {
                    // The parse below drops the first two characters of this text, so it relies on
                    // the entry starting with a two-character prefix such as "0x".
                    dataGridViewEQReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = newHex;
                }

                int byteToWrite = Convert.ToInt32(dataGridViewEQReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value.ToString().Remove(0, 2), 16);
                // The cache is set before updateBoldnessFromBFC runs for this row, and the device
                // write follows both.
                GlobalBFC.BFC.setValueOfByte(regAddr, byteToWrite);
                this.regMap.updateBoldnessFromBFC(e.RowIndex, regAddr, this.dataGridViewEQReg);
                I2C_writeByteAndLog(regAddr, byteToWrite);
            }
            catch
            {
                // Any exception above, such as an address or hex text that does not parse, ends
                // here with a generic message; the block diagram refresh after the catch still
                // runs.
                MessageBox.Show("Invalid Entry");
            }

            // Cross Update Block Diagram
            blockDiagramForm?.UpdateAllBitFields();
        }

        /// <summary>
        /// Test-register grid: clicking the name cell reads the register from the device, and
        /// clicking a bit cell flips and writes that bit; the block diagram is not updated from
        /// this grid.
        /// </summary>
        private void dataGridViewTestReg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            if (dataGridViewTestReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                return;
            }

            // A name-column click reads the live register over I2C and pushes the value into the
            // cache, the hex cell and the bit styling.
            if (e.ColumnIndex == regMap.bfCol("address_name"))
            {
                int regAddress = Convert.ToInt32(dataGridViewTestReg.Rows[e.RowIndex].Cells[0].Value.ToString().Remove(0, 2), 16);
                int regValue;
                // If the read fails, nothing is changed and the grid keeps showing the cached
                // value.
                if (!this.I2C_readByteAndLog(regAddress, out regValue))
                {
                    return;
                }

                GlobalBFC.BFC.setValueOfByte(regAddress, regValue);                // Update the BFC
                // X2 pads to two uppercase digits, e.g. 5 becomes "0x05".
                dataGridViewTestReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = string.Format("0x{0:X2}", regValue);
                regMap.updateBoldnessFromBFC(e.RowIndex, regAddress, dataGridViewTestReg);
            }
            else if (e.ColumnIndex >= regMap.bfCol(7) && e.ColumnIndex <= regMap.bfCol(0))
            {
                // Do not highlight the entire row or column after a cell has been selected 
                dataGridViewTestReg.ClearSelection();

                // Get the value for the actual register in this row
                int regAddr = Convert.ToInt32(dataGridViewTestReg.Rows[e.RowIndex].Cells[0].Value.ToString().Remove(0, 2), 16);

                //We are clicking on bitfield. Update the Register with this bitfield change.
                int bitPos = (7 + 2) - e.ColumnIndex;   // Bit position relative to 7.
                int new_bit = GlobalBFC.BFC.FlipBit(regAddr, bitPos);
                switch (new_bit)
                {
                    case 0: dataGridViewTestReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewTestReg.Font, FontStyle.Regular); break;
                    case 1: dataGridViewTestReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewTestReg.Font, FontStyle.Bold); break;
                    default: MessageBox.Show("Error in dataGridViewTestReg_CellClick"); break;
                }
                int newValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(regAddr);
                // The write goes through I2C_writeByteAndLog, so an address listed in
                // OTPRemapRegisters uses the remap sequence instead of a direct write.
                this.I2C_writeByteAndLog(regAddr, newValue);
                dataGridViewTestReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = "0x" + GlobalBFC.BFC.getHexByteValue_str(newValue);
            }
        }

        /// <summary>
        /// Same edit flow as the EQ grid, but with no block diagram cross-update on any path.
        /// </summary>
        private void dataGridViewTestReg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int regAddr = Convert.ToInt32(dataGridViewTestReg.Rows[e.RowIndex].Cells[regMap.bfCol("address")].Value.ToString().Remove(0, 2), 16);
                prev_RegValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(regAddr);

                // Validate Hex Entry
                string newHex = dataGridViewTestReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value.ToString();
                if (!(this.validateHexEntry(ref newHex, false)))
                {
                    dataGridViewTestReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = string.Format("0x{0:X2}", prev_RegValue);
                    return;
                }
                else
                {
                    dataGridViewTestReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = newHex;
                }

                int byteToWrite = Convert.ToInt32(dataGridViewTestReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value.ToString().Remove(0, 2), 16);
                GlobalBFC.BFC.setValueOfByte(regAddr, byteToWrite);
                this.regMap.updateBoldnessFromBFC(e.RowIndex, regAddr, this.dataGridViewTestReg);
                I2C_writeByteAndLog(regAddr, byteToWrite);
            }
            catch
            {
                MessageBox.Show("Invalid Entry");
            }
        }

        /// <summary>
        /// SoundWire device grid, using the I2C helpers and the main cache; register reads refresh
        /// the whole block diagram and bit flips refresh only the clicked field.
        /// </summary>
        private void dataGridViewSWDEV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // This check comes before the header-row test, so when the setup is not
            // SoundWire-capable every click is ignored.
            if (!(Audio.Universals.soundWireCapable)) return;

            if (e.RowIndex == -1) return;

            if (dataGridViewSWDEV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                return;
            }

            if (e.ColumnIndex == regMap.bfCol("address_name"))
            {
                int regAddress = Convert.ToInt32(dataGridViewSWDEV.Rows[e.RowIndex].Cells[0].Value.ToString().Remove(0, 2), 16);
                int regValue;
                if (!this.I2C_readByteAndLog(regAddress, out regValue))
                {
                    return;
                }

                GlobalBFC.BFC.setValueOfByte(regAddress, regValue);                // Update the BFC
                dataGridViewSWDEV.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = string.Format("0x{0:X2}", regValue);
                regMap.updateBoldnessFromBFC(e.RowIndex, regAddress, dataGridViewSWDEV);

                // A readback can change several fields at once, so the whole block diagram is
                // refreshed rather than a single field.
                blockDiagramForm?.UpdateAllBitFields();
            }
            else if (e.ColumnIndex >= regMap.bfCol(7) && e.ColumnIndex <= regMap.bfCol(0))
            {
                string tryUpdateBitField = dataGridViewSWDEV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                tryUpdateBitField = tryUpdateBitField.Contains("[") ? tryUpdateBitField.Substring(0, tryUpdateBitField.IndexOf("[")) : tryUpdateBitField;

                // Do not highlight the entire row or column after a cell has been selected 
                dataGridViewSWDEV.ClearSelection();

                // Get the value for the actual register in this row
                int regAddr = Convert.ToInt32(dataGridViewSWDEV.Rows[e.RowIndex].Cells[0].Value.ToString().Remove(0, 2), 16);
                // prev_RegValue takes the cached byte before the flip, overwriting any value left
                // by an earlier edit.
                prev_RegValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(regAddr);

                //We are clicking on bitfield. Update the Register with this bitfield change.
                int bitPos = (7 + 2) - e.ColumnIndex;   // Bit position relative to 7.
                int new_bit = GlobalBFC.BFC.FlipBit(regAddr, bitPos);
                switch (new_bit)
                {
                    case 0: dataGridViewSWDEV.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewSWDEV.Font, FontStyle.Regular); break;
                    case 1: dataGridViewSWDEV.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewSWDEV.Font, FontStyle.Bold); break;
                    default: MessageBox.Show("Error in dataGridViewSWDEV_CellClick"); break;
                }
                int newValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(regAddr);
                this.I2C_writeByteAndLog(regAddr, newValue);
                dataGridViewSWDEV.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = "0x" + GlobalBFC.BFC.getHexByteValue_str(newValue);
                // Only the clicked field is refreshed on the block diagram, since a flip changes a
                // single bit.
                blockDiagramForm?.UpdateBitField(tryUpdateBitField);
            }
        }

        /// <summary>
        /// Unlike the other edit handlers, this one does not return on a rejected entry: the cell
        /// is restored, and the code below then writes that restored value to the cache and the
        /// device.
        /// </summary>
        private void dataGridViewSWDEV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int regAddr = Convert.ToInt32(dataGridViewSWDEV.Rows[e.RowIndex].Cells[regMap.bfCol("address")].Value.ToString().Remove(0, 2), 16);
                prev_RegValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(regAddr);

                // Validate Hex Entry
                string newHex = dataGridViewSWDEV.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value.ToString();
                if (!(this.validateHexEntry(ref newHex, false)))
                {
                    dataGridViewSWDEV.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = string.Format("0x{0:X2}", prev_RegValue);
                }
                else
                {
                    dataGridViewSWDEV.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = newHex;
                }

                // Convert.ToInt32 with base 16 accepts an optional "0x" prefix, so the text is
                // parsed without removing characters; "0x3F" gives 63.
                int byteToWrite = Convert.ToInt32(dataGridViewSWDEV.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value.ToString(), 16);
                GlobalBFC.BFC.setValueOfByte(regAddr, byteToWrite);
                this.regMap.updateBoldnessFromBFC(e.RowIndex, regAddr, this.dataGridViewSWDEV);
                I2C_writeByteAndLog(regAddr, byteToWrite);
                // This refresh sits inside the try, so it is skipped after an exception.
                blockDiagramForm?.UpdateAllBitFields();
            }
            catch
            {
                MessageBox.Show("Invalid Entry");
            }
            // Runs after success, rejection or exception, clearing the selection left by the edit.
            dataGridViewSWDEV.ClearSelection();
        }

        /// <summary>
        /// SoundWire interface grid: uses the second cache, BFC2, and the SoundWire master read and
        /// write helpers instead of I2C, with no block diagram or interrupt cross-updates.
        /// </summary>
        private void dataGridViewSWINT_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            if (dataGridViewSWINT.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                return;
            }

            if (e.ColumnIndex == regMap.bfCol("address_name"))
            {
                int regAddress = Convert.ToInt32(dataGridViewSWINT.Rows[e.RowIndex].Cells[0].Value.ToString().Remove(0, 2), 16);
                List<Tuple<int, int>> regValue = new List<Tuple<int, int>>();
                // The single address is wrapped in a list; the helper appends one (address, value)
                // tuple per address, so index 0 holds this register's value.
                if  (!this.ai2_SoundWire_Master_ReadBytes(new List<int> { regAddress }, ref regValue))
                {
                    return;
                }

                GlobalBFC.BFC2.setValueOfByte(regAddress, regValue[0].Item2);                // Update the BFC
                dataGridViewSWINT.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = string.Format("0x{0:X2}", regValue[0].Item2);
                // updateBoldnessFromBFC2 is used so the styling follows BFC2, the cache this grid
                // writes to.
                regMap.updateBoldnessFromBFC2(e.RowIndex, regAddress, dataGridViewSWINT);
            }
            else if (e.ColumnIndex >= regMap.bfCol(7) && e.ColumnIndex <= regMap.bfCol(0))
            {
                // Do not highlight the entire row or column after a cell has been selected 
                dataGridViewSWINT.ClearSelection();

                // Get the value for the actual register in this row
                int regAddr = Convert.ToInt32(dataGridViewSWINT.Rows[e.RowIndex].Cells[0].Value.ToString().Remove(0, 2), 16);
                prev_RegValue = GlobalBFC.BFC2.getValueWithoutExcludedBitFields(regAddr);

                //We are clicking on bitfield. Update the Register with this bitfield change.
                int bitPos = (7 + 2) - e.ColumnIndex;   // Bit position relative to 7.
                int new_bit = GlobalBFC.BFC2.FlipBit(regAddr, bitPos);
                switch (new_bit)
                {
                    case 0: dataGridViewSWINT.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewSWINT.Font, FontStyle.Regular); break;
                    case 1: dataGridViewSWINT.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewSWINT.Font, FontStyle.Bold); break;
                    default: MessageBox.Show("Error in dataGridViewSWINT_CellClick"); break;
                }
                int newValue = GlobalBFC.BFC2.getValueWithoutExcludedBitFields(regAddr);
                // The cast keeps the low 8 bits of the cached value; the helper sends the 16-bit
                // address as two bytes followed by this data byte.
                this.ai2_SoundWire_Master_WriteByte(regAddr, (byte)newValue);
                dataGridViewSWINT.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = "0x" + GlobalBFC.BFC2.getHexByteValue_str(newValue);
            }
        }

        /// <summary>
        /// Edit commit for the interface grid against BFC2 and the SoundWire master write; a
        /// rejected entry restores the previous value and returns before anything is written.
        /// </summary>
        private void dataGridViewSWINT_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int regAddr = Convert.ToInt32(dataGridViewSWINT.Rows[e.RowIndex].Cells[regMap.bfCol("address")].Value.ToString().Remove(0, 2), 16);
                prev_RegValue = GlobalBFC.BFC2.getValueWithoutExcludedBitFields(regAddr);

                // Validate Hex Entry
                string newHex = dataGridViewSWINT.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value.ToString();
                if (!(this.validateHexEntry(ref newHex, false)))
                {
                    dataGridViewSWINT.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = string.Format("0x{0:X2}", prev_RegValue);
                    return;
                }
                else
                {
                    dataGridViewSWINT.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = newHex;
                }

                // The base-16 parse accepts the "0x" prefix, so no characters are removed here.
                int byteToWrite = Convert.ToInt32(dataGridViewSWINT.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value.ToString(), 16);
                GlobalBFC.BFC2.setValueOfByte(regAddr, byteToWrite);
                this.regMap.updateBoldnessFromBFC2(e.RowIndex, regAddr, this.dataGridViewSWINT);
                ai2_SoundWire_Master_WriteByte(regAddr, (byte)byteToWrite);
            }
            catch
            {
                MessageBox.Show("Invalid Entry");
            }
        }

        /// <summary>
        /// DSM grid: a readback or a bit flip also refreshes the block diagram, and refreshes the
        /// interrupt status panel when the cache reports the address as an interrupt register.
        /// </summary>
        private void dataGridViewDSMReg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            if (dataGridViewDSMReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                return;
            }

            if (e.ColumnIndex == regMap.bfCol("address_name")) 
            {
                int regAddress = Convert.ToInt32(dataGridViewDSMReg.Rows[e.RowIndex].Cells[0].Value.ToString().Remove(0, 2), 16);
                int regValue;
                if (!this.I2C_readByteAndLog(regAddress, out regValue))
                {
                    return;
                }

                GlobalBFC.BFC.setValueOfByte(regAddress, regValue);                // Update the BFC
                dataGridViewDSMReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = string.Format("0x{0:X2}", regValue);
                regMap.updateBoldnessFromBFC(e.RowIndex, regAddress, this.dataGridViewDSMReg);

                // Cross Update Block Diagram
                blockDiagramForm?.UpdateAllBitFields();

                // Cross Update Interrupts Status
                if (GlobalBFC.BFC.isInterruptReg(regAddress))
                {
                    // Only addresses that the cache flags as interrupt registers trigger the panel
                    // refresh; other registers leave it untouched.
                    interruptStatusForm?.updateInterruptPanel();
                }
            }
            else if (e.ColumnIndex >= regMap.bfCol(7) && e.ColumnIndex <= regMap.bfCol(0))
            {
                string tryUpdateBitField = dataGridViewDSMReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                tryUpdateBitField = tryUpdateBitField.Contains("[") ? tryUpdateBitField.Substring(0, tryUpdateBitField.IndexOf("[")) : tryUpdateBitField;

                // Do not highlight the entire row or column after a cell has been selected 
                dataGridViewDSMReg.ClearSelection();

                // Get the value for the actual register in this row
                int regAddr = Convert.ToInt32(dataGridViewDSMReg.Rows[e.RowIndex].Cells[0].Value.ToString().Remove(0, 2), 16);
                prev_RegValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(regAddr);
                
                //We are clicking on bitfield. Update the Register with this bitfield change.
                int bitPos = (7 + 2) - e.ColumnIndex;   // Bit position relative to 7.
                int new_bit = GlobalBFC.BFC.FlipBit(regAddr, bitPos);
                switch (new_bit)
                {
                    case 0: dataGridViewDSMReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewDSMReg.Font, FontStyle.Regular); break;
                    case 1: dataGridViewDSMReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewDSMReg.Font, FontStyle.Bold); break;
                    default: MessageBox.Show("Error in dataGridViewCtlrReg_CellClick"); break;
                }
                int newValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(regAddr);
                I2C_writeByteAndLog(regAddr, newValue);
                dataGridViewDSMReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = "0x" + GlobalBFC.BFC.getHexByteValue_str(newValue);

                blockDiagramForm?.UpdateBitField(tryUpdateBitField);

                // Cross Update Interrupts Status
                if (GlobalBFC.BFC.isInterruptReg(regAddr))
                {
                    // Same interrupt check as in the readback branch, using the address of the
                    // flipped register.
                    interruptStatusForm?.updateInterruptPanel();
                }
            }
        }

        /// <summary>
        /// DSM edit commit: the EQ flow plus the interrupt panel refresh; a rejected entry returns
        /// before any cross-update and before the selection is cleared.
        /// </summary>
        private void dataGridViewDSMReg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Handle editing of the DSM Reg
            try
            {
                int regAddr = Convert.ToInt32(dataGridViewDSMReg.Rows[e.RowIndex].Cells[regMap.bfCol("address")].Value.ToString().Remove(0, 2), 16);
                prev_RegValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(regAddr);

                // Validate Hex Entry
                string newHex = dataGridViewDSMReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value.ToString();
                if (!(this.validateHexEntry(ref newHex, false)))
                {
                    dataGridViewDSMReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = string.Format("0x{0:X2}", prev_RegValue);
                    return;
                }
                else
                {
                    dataGridViewDSMReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = newHex;
                }
                // newHex is parsed directly with base 16, which accepts the prefix, instead of
                // being read back from the cell.
                int byteToWrite = Convert.ToInt32(newHex.ToString(), 16);
                GlobalBFC.BFC.setValueOfByte(regAddr, byteToWrite);
                this.regMap.updateBoldnessFromBFC(e.RowIndex, regAddr, this.dataGridViewDSMReg);
                I2C_writeByteAndLog(regAddr, byteToWrite);

                // Cross Update Block Diagram
                blockDiagramForm?.UpdateAllBitFields();

                // Cross Update Interrupts Status
                if (GlobalBFC.BFC.isInterruptReg(regAddr))
                {
                    interruptStatusForm?.updateInterruptPanel();
                }
            }
            catch
            {
                MessageBox.Show("Invalid Entry");
            }
            // Skipped after a rejected entry because of the early return inside the try; reached
            // after success or an exception.
            dataGridViewDSMReg.ClearSelection();
        }
        #region SplitContainer
        /// <summary>
        /// Every client-size change of the main split container recomputes the bit-column widths of
        /// all listed grids.
        /// </summary>
        private void splitContainerMain_ClientSizeChanged(object sender, EventArgs e)
        {            
            resizeDataGridBits7to0ToFillClient();
        }

        /// <summary>
        /// Lays out each listed grid so that the eight bit columns share the width left after the
        /// hex, name and reset columns.
        /// </summary>
        private void resizeDataGridBits7to0ToFillClient()
        {
            // Only the grids named in this array are resized; any grid not listed keeps its column
            // widths.
            DataGridView[] dataGridViews = {
                this.dataGridViewCtrlReg,
                this.dataGridViewTestReg,
                this.dataGridViewSWDEV,
                this.dataGridViewSWINT,
                this.dataGridViewDSMReg,
            };
            foreach (DataGridView d in dataGridViews)
            {
                // The layout assumed here is column 0 for hex, 1 for the name, 2 to 9 for bits 7
                // down to 0 and 10 for reset; each listed grid needs at least 11 columns or the
                // indexing throws.
                d.Columns[0].MinimumWidth = 60;         //Hex
                d.Columns[1].MinimumWidth = 200;        //name
                d.Columns[2].MinimumWidth = 110;        //7
                d.Columns[3].MinimumWidth = 110;        //6
                d.Columns[4].MinimumWidth = 110;        //5
                d.Columns[5].MinimumWidth = 110;        //4
                d.Columns[6].MinimumWidth = 110;        //3
                d.Columns[7].MinimumWidth = 110;        //2
                d.Columns[8].MinimumWidth = 110;        //1
                d.Columns[9].MinimumWidth = 110;        //0
                d.Columns[10].MinimumWidth = 50;        //reset
                // The width left after columns 0, 1 and 10 and a fixed 35 pixels is split eight
                // ways, e.g. client width 1400 with columns of 60, 200 and 50 leaves 1055, giving
                // 131 per bit column with remainder 7. Column 10's current width is used, so it
                // includes any remainder added by the previous pass.
                int newWidth = ((this.splitContainerMain.ClientSize.Width - d.Columns[0].Width - d.Columns[1].Width - d.Columns[10].Width - 35) / 8);
                int remainderWidth = ((this.splitContainerMain.ClientSize.Width - d.Columns[0].Width - d.Columns[1].Width - d.Columns[10].Width - 35) % 8);
                for (int colIndex = 2; colIndex <= 9; colIndex++)
                {
                    // With AutoSizeMode set to None, the fixed width assigned next is not
                    // overridden by auto-sizing.
                    d.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    d.Columns[colIndex].Resizable = DataGridViewTriState.True;
                    d.Columns[colIndex].Width = newWidth;
                }
                // The remainder goes to the reset column so the columns fill the width exactly; in
                // the example it becomes 50 + 7 = 57.
                d.Columns[10].Width = d.Columns[10].MinimumWidth + remainderWidth;
            }
        }
        #endregion

        /// <summary>
        /// Asks the FPGA to switch audio interface 2 to SoundWire mode and logs the outcome with a
        /// timestamp.
        /// </summary>
        private bool ai2_FPGA_ConifgForSoundWire()
        {
            bool success = SingletonRW.GlobalRW.GRW.ai2_FpgaConfigForSoundWire_operator();
            GUILogger.logMessage_TimeStamp(string.Format("Configure Audio Interface 2 for Soundwire Mode ... {0}", (success ? "Successful" : "Fail")), Logger.logAction.bufMsg);
            // These lines are logged whatever the outcome, so a failed configuration still records
            // the clock, PDM and master descriptions.
            GUILogger.logMessage("MCLK, BCLK and LRCLK configured as outputs", Logger.logAction.bufMsg);
            GUILogger.logMessage("PDM Output = HiZ", Logger.logAction.bufMsg);
            GUILogger.logMessage("SoundWire Master Operational", Logger.logAction.logMsg);
            return success;
        }

        /// <summary>
        /// Each of the four FPGA wrappers calls the matching operator on the GlobalRW singleton,
        /// logs the transfer with its outcome and returns the operator's result unchanged.
        /// </summary>
        private bool ai2_FPGA_ReadByte(byte regAddr, ref byte data)
        {
            bool success = SingletonRW.GlobalRW.GRW.ai2_FpgaReadRegister_operator(regAddr, ref data);
            logCommActivity_RWByte(LogType.AI2READFPGA, success, regAddr, data);
            return success;
        }

        private bool ai2_FPGA_ReadBytes(byte regAddr, ref byte[] data, byte len)
        {
            bool success = SingletonRW.GlobalRW.GRW.ai2_FpgaReadRegisters_operator(regAddr, ref data, len);
            logCommActivity_RWBytes(LogType.AI2READFPGA, success, regAddr, data, len);
            return success;
        }

        private bool ai2_FPGA_WriteByte(byte regAddr, byte data)
        {
            bool success = SingletonRW.GlobalRW.GRW.ai2_FpgaWriteRegister_operator(regAddr, data);
            logCommActivity_RWByte(LogType.AI2WRITEFPGA, success, regAddr, data);
            return success;
        }

        private bool ai2_FPGA_WriteBytes(byte regAddr, byte[] data, byte len)
        {
            bool success = SingletonRW.GlobalRW.GRW.ai2_FpgaWriteRegisters_operator(regAddr, data, len);
            logCommActivity_RWBytes(LogType.AI2WRITEFPGA, success, regAddr, data, len);
            return success;
        }

        /// <summary>
        /// For each address, reads one byte through the SoundWire master's write-then-read path and
        /// appends an (address, value) pair to regValue, which is not cleared first.
        /// </summary>
        private bool ai2_SoundWire_Master_ReadBytes(List<int> regAddr, ref List<Tuple<int, int>> regValue)
        {
            byte[] wdata;
            byte[] rdata;
            byte numBytesToRead;
            byte lowerRegAddr;
            byte upperRegAddr;
            bool success = false;

            foreach (int addr in regAddr)
            {
                lowerRegAddr = (byte)((addr) & 0x00ff);
                // The address is sent high byte first, e.g. 0x0123 becomes {0x01, 0x23}; bits
                // above 15 are dropped.
                upperRegAddr = (byte)((addr >> 8) & 0x00ff);
                wdata = new byte[] { upperRegAddr, lowerRegAddr };
                // A 255-byte receive buffer is allocated, but only element 0 is used because one
                // byte is requested.
                rdata = new byte[255];
                numBytesToRead = 0x01;
                success = SingletonRW.GlobalRW.GRW.ai2_LocI2CWriteAndRead_MasterRead_operator(ref wdata, ref rdata, numBytesToRead);
                logCommActivity_RWByte(LogType.AI2READSWMST, success, addr, rdata[0]);
                // The pair is appended whether or not the read succeeded.
                regValue.Add(new Tuple<int, int>(addr, rdata[0]));
            }
            // Only the last read's result is returned, and an empty address list returns false.
            return success;
        }

        /// <summary>
        /// Writes one byte with the address high byte first, e.g. address 0x0105 and data 0xAA go
        /// out as {0x01, 0x05, 0xAA}, then logs the transfer.
        /// </summary>
        private bool ai2_SoundWire_Master_WriteByte(int regAddr, byte wData)
        {
            byte[] wdata;

            byte lowerRegAddr = (byte)((regAddr) & 0x00ff);
            byte upperRegAddr = (byte)((regAddr >> 8) & 0x00ff);
            wdata = new byte[] { upperRegAddr, lowerRegAddr, wData };
            bool success = SingletonRW.GlobalRW.GRW.ai2_LocI2CWriteAndRead_MasterWrite_operator(ref wdata);
            logCommActivity_RWByte(LogType.AI2WRITESWMST, success, regAddr, wData);
            return success;
        }

        /// <summary>
        /// Reads one device register: remapped addresses go through the OTP remap sequence, and all
        /// others use a direct I2C read that is logged here.
        /// </summary>
        private bool I2C_readByteAndLog(int regAddress, out int regValue, int devAddress = -1)
        {
            bool I2CSuccess;

            // Contains is checked on the address cast to byte, so only the low 8 bits count: 0x1A5
            // is looked up as 0xA5. The bulk helpers below cast to short instead.
            if (OTPRemapRegisters != null && OTPRemapRegisters.Contains((byte)regAddress))
            {
                // The sequence receives this method and I2C_writeByteAndLog as delegates, so its
                // own register accesses pass through the same remap check; devAddress is not
                // passed on.
                OTPRemapSequenceArgs args = new OTPRemapSequenceArgs(I2C_writeByteAndLog, I2C_readByteAndLog);
                I2CSuccess = OTPRemapRead(this, regAddress, out regValue, args);
            }
            else
            {
                // A local is needed because the operator takes a ref argument while this method
                // exposes an out parameter.
                int data = 0;
                I2CSuccess = SingletonRW.GlobalRW.GRW.I2C_ReadByte_operator(regAddress, ref data, devAddress);
                regValue = data;
                logCommActivity_RWByte(LogType.DUTREAD, I2CSuccess, regAddress, regValue);
            }

            return I2CSuccess;
        }

        /// <summary>
        /// Reads a list of registers and returns the values in the same order the addresses were
        /// requested.
        /// </summary>
        private bool I2C_readBytesAndLog(List<int> regAddresses, out List<Tuple<int, int>> regReadData, int devAddress = -1)
        {
            regReadData = new List<Tuple<int, int>>();
            bool I2CSuccess = true;
            if (OTPRemapRegisters != null)
            {
                // This flag is true while the cache holds plain registers that have not yet been
                // read.
                bool hasPendingPlainRegisters = false;
                List<int> cachedRegAddresses = new List<int>();
                List<Tuple<int, int>> cachedRegReadData = new List<Tuple<int, int>>();
                // Example: for [0x10, 0x11, R, 0x12] with R remapped, 0x10 and 0x11 go out as one
                // bulk read when R is reached, R is read alone, and 0x12 is read in the bulk after
                // the loop.
                foreach (int regAddress in regAddresses)
                {
                    if (OTPRemapRegisters.Contains((short)regAddress))
                    {
                        if (hasPendingPlainRegisters)
                        {   // plain registers are pending, current is remap Reg: send the cached ones with bulkspeed
                            // Success is ANDed across every bulk and single read, so any failure
                            // yields false while the remaining reads still run.
                            I2CSuccess &= SingletonRW.GlobalRW.GRW.I2C_ReadBytes_List_operator(cachedRegAddresses, ref cachedRegReadData, devAddress);
                            regReadData.AddRange(cachedRegReadData);
                            // Both lists are emptied so they can collect the next run of plain
                            // registers.
                            cachedRegReadData.Clear();
                            cachedRegAddresses.Clear();
                        }
                        int regValue;
                        // Single reads use the default devAddress rather than the one passed in.
                        I2CSuccess &= I2C_readByteAndLog(regAddress, out regValue);
                        regReadData.Add(new Tuple<int, int>(regAddress, regValue));
                        hasPendingPlainRegisters = false;
                    }
                    else
                    {
                        cachedRegAddresses.Add(regAddress);
                        hasPendingPlainRegisters = true;
                    }
                }

                // Flushes the trailing run of plain registers, or all of them if none were
                // remapped.
                if (cachedRegAddresses.Count > 0)
                {
                    I2CSuccess &= SingletonRW.GlobalRW.GRW.I2C_ReadBytes_List_operator(cachedRegAddresses, ref cachedRegReadData, devAddress);
                    regReadData.AddRange(cachedRegReadData);
                }
            }
            else
            {
                I2CSuccess = SingletonRW.GlobalRW.GRW.I2C_ReadBytes_List_operator(regAddresses, ref regReadData, devAddress);
            }

            // One summary entry covers the whole list; remapped registers read singly are also
            // logged on their own by I2C_readByteAndLog.
            GUILogger.logMessage_TimeStamp(this.getOperationTypeString(LogType.DUTREAD) + (I2CSuccess ? " ... Successful" : " ... Fail"), Logger.logAction.bufMsg);
            GUILogger.logMessage_ReadData_List(regReadData);
            return I2CSuccess;
        }

        /// <summary>
        /// Writes one register, through the OTP remap sequence when the address's low byte is
        /// listed in OTPRemapRegisters, otherwise as a direct logged I2C write.
        /// </summary>
        private bool I2C_writeByteAndLog(int regAddress, int regValue, int devAddress = -1)
        {
            bool I2CSuccess = true;

            if (OTPRemapRegisters != null && OTPRemapRegisters.Contains((byte)regAddress))
            {
                OTPRemapSequenceArgs args = new OTPRemapSequenceArgs(I2C_writeByteAndLog, I2C_readByteAndLog);
                I2CSuccess = OTPRemapWrite(this, regAddress, regValue, args);
            }
            else
            {
                I2CSuccess = SingletonRW.GlobalRW.GRW.I2C_WriteByte_operator(regAddress, regValue, devAddress);
                logCommActivity_RWByte(LogType.DUTWRITE, I2CSuccess, regAddress, regValue);
            }
            return I2CSuccess;
        }

        /// <summary>
        /// Writes (address, value) pairs in order, batching consecutive plain pairs into one bulk
        /// write and sending each remapped pair on its own.
        /// </summary>
        private bool I2C_writeBytesAndLog(List<Tuple<int, int>> regData, int devAddress = -1)
        {
            bool I2CSuccess = true;

            if (OTPRemapRegisters != null)
            {
                //cached writes: hold on until OTP write comes along or all the regs are cached > then flush/clear cache
                bool hasPendingPlainRegisters = false;
                // Same run-splitting scheme as I2C_readBytesAndLog: a remapped entry first flushes
                // any pending plain writes so the device sees writes in list order.
                List<Tuple<int, int>> cachedWrites = new List<Tuple<int, int>>();

                foreach (Tuple<int, int> regWriteData in regData)
                {
                    if (OTPRemapRegisters.Contains((short)regWriteData.Item1))
                    {
                        if (hasPendingPlainRegisters)
                        {   // plain registers are pending, current is remap Reg: send the cached ones with bulkspeed
                            I2CSuccess &= SingletonRW.GlobalRW.GRW.I2C_WriteBytes_List_operator(cachedWrites, devAddress);
                            cachedWrites.Clear();
                        }
                        // The single remapped write uses the default devAddress, not the one
                        // passed in.
                        I2CSuccess &= I2C_writeByteAndLog(regWriteData.Item1, regWriteData.Item2);
                        hasPendingPlainRegisters = false;
                    }
                    else
                    {
                        cachedWrites.Add(regWriteData);
                        hasPendingPlainRegisters = true;
                    }
                }

                // Flushes the trailing run of plain writes, or the whole list if nothing was
                // remapped.
                if (cachedWrites.Count > 0)
                {
                    I2CSuccess &= SingletonRW.GlobalRW.GRW.I2C_WriteBytes_List_operator(cachedWrites, devAddress);
                }
            }
            else
            {
                I2CSuccess = SingletonRW.GlobalRW.GRW.I2C_WriteBytes_List_operator(regData, devAddress);
                // Only this branch writes a summary log entry; in the remap branch, only the
                // single remapped writes are logged, through I2C_writeByteAndLog.
                GUILogger.logMessage_TimeStamp(this.getOperationTypeString(LogType.DUTWRITE), Logger.logAction.bufMsg);
                GUILogger.logMessage_WriteData_List(regData);
            }

            return I2CSuccess;
        }
    }
}
