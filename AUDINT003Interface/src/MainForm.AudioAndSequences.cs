/*
 * Links the form's audio, sequence, ID-pin and DSP controls to the shared board object: each user
 * edit calls a board setter and reports the result in the status strip or output text. The methods
 * that write controls from code set disableCallback around their writes, and the change handlers
 * return early while it is set, so those writes do not go back out to the board. Setters that may
 * be called off the UI thread re-invoke themselves through the form's Invoke. The sequences and
 * packets fields hold the NVM image shared by the read, write, export and import actions, and
 * mclkFreq holds the last MCLK frequency the board accepted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Deployment.Application;
using AUDINT003Comms;
using WelrevexStyle;

namespace AUDINT003Interface
{
    /// <summary>
    /// main interface form
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, when disposing is true; the base
            // call runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region COMMUNICATIONS
        private void cmbDaiConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SetDaiControls sets this flag while it writes SelectedIndex, so values loaded from
            // the board are not sent back to it.
            if (disableCallback)
                return;

            // The selected index is cast directly, so the combo box items must be in DAI_MODE's
            // numeric order.
            AUDINT003Comms.AI3COM.DAI_MODE newMode = (AUDINT003Comms.AI3COM.DAI_MODE)cmbDaiConfig.SelectedIndex;
            bool invertBclk = chkAudioControlsBCLKInvert.Checked;
            if (board.SetDAIMode(newMode, invertBclk))
            {
                // The BCLK multiplier in SetMclkControls depends on the DAI mode, so the clock
                // display is recomputed after a mode change; source 1 means the oscillator radio
                // button and 0 means USB.
                byte source = 0;
                if (rbAudioControlMCLKOSC.Checked)
                    source = 1;
                SetMclkControls(mclkFreq, source);

                // note: we don't touch the mpp2i2s enable register here, or in SetDaiControls(), because it's redundant with the mode setting
                DisplayStatusStripAlert("DAI Mode Set");
            }
        }

        private void cmbDaiPlaybackSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disableCallback)
                return;

            AUDINT003Comms.AI3COM.DAI_PB_SOURCE newSrc = (AUDINT003Comms.AI3COM.DAI_PB_SOURCE)cmbDaiControlPlaybackSource.SelectedIndex;
            if (board.SetPlaybackSource(newSrc))
                DisplayStatusStripAlert("Playback Source Set");
            else
                DisplayStatusStripAlert("Error Setting Playback Source");

            // The clocking group is editable for every playback source except VOUT.
            grpAudioClocking.Enabled = newSrc != AUDINT003Comms.AI3COM.DAI_PB_SOURCE.VOUT;
        }
        
        /// <summary>
        /// enables is a bit mask: bit 0 is BCLK, bit 1 is DOUT and bit 4 is MCLK, so 0x13 checks
        /// all three boxes and 0x02 checks only DOUT.
        /// </summary>
        private void SetDaiControls(AUDINT003Comms.AI3COM.DAI_MODE mode, byte enables, AUDINT003Comms.AI3COM.DAI_PB_SOURCE src, bool bclkInv)
        {
            if (cmbDaiConfig.InvokeRequired)
                this.Invoke(new DAIModeDelegate(SetDaiControls), mode, enables, src, bclkInv);
            else
            {
                // Held true until every control is written, so none of the SelectedIndexChanged or
                // CheckedChanged handlers reach the board.
                disableCallback = true;
                cmbDaiConfig.SelectedIndex = (int)mode;
                cmbDaiControlPlaybackSource.SelectedIndex = (int)src;
                chkAudioControlsBCLKEnable.Checked = (enables & 0x01) != 0;
                chkAudioControlsDOUTEnable.Checked = (enables & 0x02) != 0;
                chkAudioControlsMCLKEnable.Checked = (enables & 0x10) != 0;
                chkAudioControlsBCLKInvert.Checked = bclkInv;
                grpAudioControlDAIEnables.Enabled = true;
                grpAudioClocking.Enabled = src != AI3COM.DAI_PB_SOURCE.VOUT;
                disableCallback = false;
            }
        }

        private void SetMclkControls(int freq, byte source)
        {
            if (txtAudioControlMCLKFrequency.InvokeRequired)
                this.Invoke(new IntAndByteDelegate(SetMclkControls), freq, source);
            else
            {
                // The sample rate is MCLK / 512; for example, 24576000 gives 48000 Hz.
                double sampleRate = freq / 512.0;
                double bclkFreq = 0;
                // Two consecutive DAI mode entries share one BCLK multiplier: indexes 0 and 1 give
                // mode 0, indexes 2 and 3 give mode 1, and so on.
                int mode = cmbDaiConfig.SelectedIndex / 2;
                sgData.SetSamplingFrequency(sampleRate);
                switch (mode)
                {
                    case 0:
                        // At 48000 Hz this gives 3.072 MHz. A mode of 4 or more matches no case,
                        // so BCLK is shown as 0.
                        bclkFreq = sampleRate * 64;
                        break;
                    case 1:
                        bclkFreq = sampleRate * 32;
                        break;
                    case 2:
                        bclkFreq = sampleRate * 256;
                        break;
                    case 3:
                        bclkFreq = sampleRate * 128;
                        break;
                }
                disableCallback = true;
                // The displayed MCLK is freq divided by 2000000, so 24576000 appears as
                // 12.2880MHz.
                double mclkMHz = freq / 2000000.0;
                bclkFreq /= 1000000.0;
                sampleRate /= 1000;
                txtAudioControlMCLKFrequency.Text = mclkMHz.ToString("F4") + "MHz";
                txtAudioControlBclkFrequency.Text = bclkFreq.ToString("F4") + "MHz";
                txtAudioControlSampleRate.Text = sampleRate.ToString("F4") + "kHz";
                // Only the oscillator source (1) lets the user type a sample rate; with the USB
                // source the box is read-only.
                if (source == 1)
                {
                    rbAudioControlMCLKOSC.Checked = true;
                    txtAudioControlSampleRate.ReadOnly = false;
                }
                else
                {
                    rbAudioControlMCLKUSB.Checked = true;
                    txtAudioControlSampleRate.ReadOnly = true;
                }
                disableCallback = false;
            }
        }

        private void EnableMclkControls(bool enable)
        {
            if (txtAudioControlMCLKFrequency.InvokeRequired)
                this.Invoke(new BooleanDelegate(EnableMclkControls), enable);
            else
                grpAudioClocking.Enabled = enable;
        }

        private void EnableBclkInvert(bool enable)
        {
            if (chkAudioControlsBCLKInvert.InvokeRequired)
                this.Invoke(new BooleanDelegate(EnableBclkInvert), enable);
            else
                chkAudioControlsBCLKInvert.Enabled = enable;
        }

        private void rbMclkControlSource_CheckedChanged(object sender, EventArgs e)
        {
            WelrevexRadioButton rb = (WelrevexRadioButton)sender;
            if (disableCallback)
                return;

            // CheckedChanged fires on both the button being cleared and the one being set; only
            // the newly checked button acts.
            if (!rb.Checked)
                return;

            byte src = (byte)(rb == rbAudioControlMCLKOSC ? 1 : 0);

            // On failure the source bit is flipped back and the controls are redrawn, which
            // rechecks the previous button; disableCallback inside SetMclkControls keeps this from
            // re-entering the handler.
            if (!board.SetMclkFrequency(mclkFreq, src))
            {
                src ^= 0x01; // reset radiobutton selection
                SetMclkControls(mclkFreq, src);
            }
        }

        private void txtMclkControlFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, '.', the unit letters M, H, K and Z, backspace and space are let through;
            // Enter (0x0D) and Tab (0x09) commit the value; any other key is swallowed.
            char c = char.ToUpper(e.KeyChar);
            bool unitsSuffix = (c == 'M' || c == 'H' || c == 'K' || c == 'Z');
            bool freqChar = (c >= '0' && c <= '9') || c == '.';
            bool control = (c == 8) || (c == ' ');
            if (!unitsSuffix && !freqChar && !control && e.KeyChar != '\x0d' && e.KeyChar != '\x09')
                e.Handled = true;
            else if (e.KeyChar == '\x0d' || e.KeyChar == '\x09')
            {
                byte src = 0;
                if (rbAudioControlMCLKOSC.Checked)
                    src = 1;

                // The value is read from the sample-rate box. It must be above 0 and at most 96000
                // Hz; a parse failure returns -1 and so skips the board write.
                double freq = GetFreqFromString(txtAudioControlSampleRate.Text);
                if (freq > 0 && freq <= 96000)
                {
                    // The rate is scaled to MCLK; for example, 44100 Hz becomes 22579200.
                    freq *= 512;
                    if (board.SetMclkFrequency((int)freq, src))
                    {
                        mclkFreq = (int)freq;
                        DisplayStatusStripAlert("Sample Rate Set");
                    }
                    else
                        DisplayStatusStripAlert("Error Setting Sample Rate");
                }
                // Runs even when the entry was rejected, so the boxes are redrawn from the last
                // accepted mclkFreq.
                SetMclkControls(mclkFreq, src);
            }
        }
        /// <summary>
        /// Parses text such as "48kHz", "44K1" or "1.5M" into Hz. K is checked before M, and any
        /// value that will not parse returns -1.
        /// </summary>
        private double GetFreqFromString(string str)
        {
            double freq = 0.0;
            str = str.ToUpper().Trim();
            str = str.Replace("HZ", "");
            if (str.Contains("K"))
            {
                // The unit letter becomes the decimal point, so "44K1" becomes "44.1" and then
                // 44100. "48K" becomes "48.", and the trailing dot is trimmed to give 48000.
                str = str.Replace('K', '.');
                while (str.EndsWith("."))
                    str = str.Substring(0, str.Length - 1);
                if (!double.TryParse(str, out freq))
                    return -1;
                freq *= 1000;
            }
            else if (str.Contains("M"))
            {
                str = str.Replace('M', '.');
                while (str.EndsWith("."))
                    str = str.Substring(0, str.Length - 1);
                if (!double.TryParse(str, out freq))
                    return -1;
                freq *= 1000000;
            }
            else
            {
                if (!double.TryParse(str, out freq))
                    return -1;
            }
            return freq;
        }
        #endregion

        #region DAI
        private void dgvDaiChannelMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (disableCallback)
                return;

            // see dgvDaiChannelMap_CurrentCellDirtyStateChanged() for an explanation of this
            WriteDaiChannelMap();
        }

        private void dgvDaiChannelMap_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (disableCallback)
                return;

            // do this so that a DaiChannelMapChanged event is triggered whenever the combobox
            //  changes, not just when focus changes from the combobox.
            if (dgv.IsCurrentCellDirty)
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion

        #region HELPER FUNCTIONS
        private void datagridview_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            bool validClick = (e.RowIndex != -1 && e.ColumnIndex != -1); //Make sure the clicked row/column is valid.

            // Check to make sure the cell clicked is the cell containing the combobox 
            DataGridView senderGrid = (DataGridView)sender;
            if (senderGrid.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn && validClick)
            {
                // Starts the edit and opens the drop-down, so a single click on a combo box cell
                // shows its list.
                senderGrid.BeginEdit(true);
                ((ComboBox)senderGrid.EditingControl).DroppedDown = true;
            }
        }

        private void datagridview_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Only the frequency and amplitude combo box columns accept typed text, with
            // suggestions drawn from their list items.
            if (dgv.CurrentCell.ColumnIndex == dgv.Columns["colFrequencyCmb"].Index || dgv.CurrentCell.ColumnIndex == dgv.Columns["colAmplitudeCmb"].Index)
            {
                ComboBox comboBox = (ComboBox)e.Control;
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
                comboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            }
        }
        #endregion

        #region SEQUENCES
        private void btnSequencesExecute_Click(object sender, EventArgs e)
        {
            WelrevexButton btn = (WelrevexButton) sender;
            // TabIndex 0 to 15 is set in ConfigureSequencesTab, so the button's TabIndex plus one
            // is the sequence number, 1 to 16.
            if (board.NVMExecuteSequence(btn.TabIndex + 1))
                DisplayStatusStripAlert("Sequence " + (btn.TabIndex + 1) + " Executed");
            else
                DisplayStatusStripAlert("Error Executing Sequence " + (btn.TabIndex + 1));
        }

        private void ConfigureSequencesTab()
        {
            // Builds 16 execute buttons in two columns of eight.
            for (int i = 0; i < 16; i++)
            {
                WelrevexButton btn = new WelrevexButton();
                btn.Name = "btnSequencesExecute" + (i + 1);
                btn.TabIndex = i;
                btn.Size = new System.Drawing.Size(80, 23);
                grpSequencesExecution.Controls.Add(btn);

                // For example, i = 5 gives column 1 and row 2, so x = 92 and y = 84.
                int x = 6 + (i % 2) * 86;
                int y = 26 + (i / 2) * 29;
                btn.Location = new System.Drawing.Point(x, y);

                btn.Text = "Sequence " + (i + 1);
                btn.Click += new EventHandler(btnSequencesExecute_Click);
            }
            prgSequences.Value = 0;
            // Progress from the board's NVM operations drives prgSequences through this callback.
            board.cbProgress += new AI3COM.ProgressEventHandler(SequencesProgressEventCallback);
        }

        private void SequencesProgressEventCallback(object sender, ProgressEventArgs e)
        {
            // Board progress events can arrive off the UI thread, so the call is marshalled before
            // the bar is touched.
            if (prgSequences.InvokeRequired)
                this.Invoke(new ProgressCallbackDelegate(SequencesProgressEventCallback), sender, e);
            else
            {
                switch (e.Action)
                {
                    case ProgressEventArgs.ActionType.SetMinimum:
                        prgSequences.Minimum = e.Value;
                        break;
                    case ProgressEventArgs.ActionType.SetMaximum:
                        prgSequences.Maximum = e.Value;
                        break;
                    case ProgressEventArgs.ActionType.SetValue:
                        // A ProgressBar throws when Value is set above Maximum, so larger values
                        // are clamped to Maximum.
                        if (e.Value <= prgSequences.Maximum)
                            prgSequences.Value = e.Value;
                        else
                            prgSequences.Value = prgSequences.Maximum;
                        // Forces a repaint so progress shows while a long board operation is
                        // running.
                        prgSequences.Refresh();
                        break;
                }
            }
        }
        private void btnSequencesOperations_Click(object sender, EventArgs e)
        {
            xlsxReaderWriter xlsxIO;
            WelrevexButton btn = (WelrevexButton) sender;
            // Actions are chosen by the lowercased button text, so each button's text must match
            // one of these case labels.
            switch (btn.Text.ToLower())
            {
                case "read contents of nvm":
                    // On success the shared sequences and packets arrays are replaced with the
                    // board's NVM contents.
                    if (board.NVMReadAll(out sequences, out packets))
                    {
                        appendOutputText("Successfully read contents of NVM from board. " +
                                            sequences.Length + " sequences, " +
                                            packets.Length + " packets.");
                    }
                    break;
                case "write settings to nvm":
                    // Writing needs both arrays filled by a read or an import; otherwise the user
                    // is told and nothing is sent.
                    if (sequences == null || packets == null)
                    {
                        MessageBox.Show("Local packet / sequence memory is empty. Please import data before attempting to write to NVM.", "Error", MessageBoxButtons.OK);
                        break;
                    }
                    if (board.NVMWriteAll(ref sequences,ref packets))
                    {
                        appendOutputText("Successfully wrote data to NVM");
                        DisplayStatusStripAlert("NVM Data Written");
                    }
                    else
                    {
                        appendOutputText("Error writing data to NVM");
                        DisplayStatusStripAlert("Error Writing NVM Data");
                    }
                    break;
                case "export settings to xlsx":
                    if (sequences == null || packets == null)
                    {
                        DialogResult result = MessageBox.Show("Local packet / sequence memory is empty. Do you want to write an empty packet / sequence template?", "Error", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            // A blank template is sized from the connected device's NVM info when
                            // NVM is available; otherwise 16 sequences and 384 packets are built
                            // with default constructors.
                            if (board.connectedDevice != null && board.connectedDevice.NvmInfo.NVMAvailable)
                            {
                                sequences = new NVMSequence[board.connectedDevice.NvmInfo.SequenceCount];
                                packets = new NVMPacket[board.connectedDevice.NvmInfo.PacketCount];
                                for (int i = 0; i < sequences.Length; i++)
                                    sequences[i] = new NVMSequence((int)board.connectedDevice.NvmInfo.SequenceSize);
                                for (int i = 0; i < packets.Length; i++)
                                    packets[i] = new NVMPacket((int)board.connectedDevice.NvmInfo.PacketSize);
                            }
                            else
                            {
                                sequences = new NVMSequence[16];
                                packets = new NVMPacket[384];
                                for (int i = 0; i < sequences.Length; i++)
                                    sequences[i] = new NVMSequence();
                                for (int i = 0; i < packets.Length; i++)
                                    packets[i] = new NVMPacket();
                            }
                        }
                        else
                            break;
                    }
                    #region ShowSaveDialog
                    // If the dialog is cancelled after a template was built, the template arrays
                    // stay in sequences and packets, so a later write is no longer blocked by the
                    // empty check.
                    SaveFileDialog saveDlg = new SaveFileDialog();
                    saveDlg.RestoreDirectory = true;
                    saveDlg.Filter = "xlsx files|*.xlsx";
                    if (saveDlg.ShowDialog() == DialogResult.OK)
                    {
                    #endregion
                        xlsxIO = new xlsxReaderWriter();
                        if (xlsxIO.exportNVMDataToXlsx(saveDlg.FileName, ref packets, ref sequences))
                        {
                            appendOutputText("Packets and sequences successfully exported to file " + saveDlg.FileName);
                            DisplayStatusStripAlert("XLSX File Exported");
                        }
                        else
                        {
                            appendOutputText("Error exporting packet and sequence data to file " + saveDlg.FileName);
                            DisplayStatusStripAlert("Error Exporting XLSX File");
                        }
                    } // end of save dialog ok / cancel
                    break;
                case "import settings from xlsx":
                    #region ShowOpenDialog
                    OpenFileDialog openDlg = new OpenFileDialog();
                    openDlg.RestoreDirectory = true;
                    openDlg.Filter = "xlsx files|*.xlsx";
                    if (openDlg.ShowDialog() == DialogResult.OK)
                    {
                    #endregion
                        xlsxIO = new xlsxReaderWriter();
                        // The arrays are replaced with blank ones before the import, so earlier
                        // data is discarded whether or not the import succeeds.
                        if (board.connectedDevice != null && board.connectedDevice.NvmInfo.NVMAvailable)
                        {
                            sequences = new NVMSequence[board.connectedDevice.NvmInfo.SequenceCount];
                            packets = new NVMPacket[board.connectedDevice.NvmInfo.PacketCount];
                            for (int i = 0; i < sequences.Length; i++)
                                sequences[i] = new NVMSequence((int)board.connectedDevice.NvmInfo.SequenceSize);
                            for (int i = 0; i < packets.Length; i++)
                                packets[i] = new NVMPacket((int)board.connectedDevice.NvmInfo.PacketSize);
                        }
                        else
                        {
                            sequences = new NVMSequence[16];
                            packets = new NVMPacket[384];
                            for (int i = 0; i < sequences.Length; i++)
                                sequences[i] = new NVMSequence();
                            for (int i = 0; i < packets.Length; i++)
                                packets[i] = new NVMPacket();
                        }
                        if (xlsxIO.importNVMDataFromXlsx(openDlg.FileName, ref packets, ref sequences))
                        {
                            appendOutputText("Packets and sequences successfully imported from file " + openDlg.SafeFileName);
                            DisplayStatusStripAlert("Data Imported From XLSX");
                        }
                        else
                        {
                            appendOutputText("Error importing packet and sequence data from file " + openDlg.SafeFileName);
                            DisplayStatusStripAlert("Error Importing Data From XLSX");
                        }
                    } // end of open dialog ok / cancel
                    break;
            } // end of switch statement
        } // end of btnSequencesOperations_Click()
        #endregion

        #region ID PIN
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The interval is read again on every tick, so a change to the interval box takes
            // effect from the next tick.
            timer1.Interval = (int) numIDPinAutoReadInterval.Value;
            ushort databits = 0;
            if (board.GetIDPinVoltage(ref databits))
                WriteIDPinTextBoxes(databits);
        }

        private void btnIDPinStatClear_Click(object sender, EventArgs e)
        {
            // Resets the running average, minimum and maximum shown in the ID pin statistics
            // boxes.
            idPinFilter.clear();
        }

        private void btnReadIDPin_Click(object sender, EventArgs e)
        {
            ushort reading = 0;
            if (board.GetIDPinVoltage(ref reading))
                WriteIDPinTextBoxes(reading);
        }

        private void chkIDPinAutoRead_CheckedChanged(object sender, EventArgs e)
        {
            // Turning auto-read on loads the interval before starting the timer; turning it off
            // stops the timer.
            if (chkIDPinAutoRead.Checked)
            {
                timer1.Interval = (int)numIDPinAutoReadInterval.Value;
                timer1.Enabled = true;
            }
            else
                timer1.Enabled = false;
        }

        private void WriteIDPinTextBoxes(int val)
        {
            if (txtIDReadingDec.InvokeRequired)
                this.Invoke(new IntegerDelegate(WriteIDPinTextBoxes), val);
            else
            {
                // Statistics and the decimal and hex boxes use the raw reading; the reference
                // offset is applied only to the volts and ohms values.
                UpdateIDPinAverage(val);
                txtIDReadingDec.Text = val.ToString();
                txtIDReadingHex.Text = "0x" + val.ToString("X4");
                val -= (int)numIDPinReferenceOffset.Value;
                // For example, an offset-corrected reading of 19972 gives about 1.0002 V.
                double voltageLCD = (val + 3.173) / 19972.0;
                // The resistance uses a divider ratio against 65500; a corrected reading of 32750
                // gives 52000 ohms.
                double ohms = 52000.0 * val / (65500.0 - val);
                txtIDReadingVolts.Text = voltageLCD.ToString("F4") + "V";
                txtIDReadingOhms.Text = (ohms).ToString("f0") + "Ω";
            }
        }

        /// <summary>
        /// Called only from WriteIDPinTextBoxes after it has moved to the UI thread, so the boxes
        /// are written directly.
        /// </summary>
        private void UpdateIDPinAverage(int val)
        {
            idPinFilter.AddElement(val);
            txtIDPinValueAverage.Text = idPinFilter.average.ToString("F0");
            txtIDPinValueMax.Text = idPinFilter.maximum.ToString();
            txtIDPinValueMin.Text = idPinFilter.minimum.ToString();
        }
        #endregion
        #region DSP
        private void SetupDSPTab()
        {
            string[] biquadOptions = {
                "Mute", 
                "Flat",
                "Lowpass",
                "Highpass",
                "Bandpass",
                "Bandpass Q",
                "Notch",
                "Allpass",
                "Peaking",
                "Low Shelf",
                "High Shelf",
                "Unknown"
            };

            // Adds 15 rows to the biquad grid and then fills every row the grid reports.
            dgvDSPBiquadCoefficients.Rows.Add(15);

            for (Int32 i = 0; i < dgvDSPBiquadCoefficients.Rows.Count; i++)
            {
                var curRow = dgvDSPBiquadCoefficients.Rows[i];

                ((DataGridViewComboBoxCell)curRow.Cells[6]).Items.AddRange(biquadOptions);
                // Column 0 holds the row's zero-based index.
                curRow.Cells[0].Value = i;
            }
        }
        #endregion
    } // end of MainForm class
}
