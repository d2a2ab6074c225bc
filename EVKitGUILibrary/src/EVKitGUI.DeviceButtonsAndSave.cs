/*
 * Runs the form's register operations on the device whose address is in Universals.I2C_ADDRESS,
 * keeping the BFC cache, the register map view and the dependent forms in step with the hardware.
 * Read All and Write All use the same sequence: AddReadConditions or AddWriteConditions splits the
 * addresses into groups, each group's condition writes go out before that group's transfer, and
 * deferred registers are written after every group has finished. The other handlers toggle the
 * enable and reset bitfields, switch the active device address and audio mode, read a temperature
 * pair, and read the SoundWire master registers into BFC2. Saving passes a ConfigData through
 * gatherSaveData or gatherDemoGUIData, adds the FPGA and SoundWire master sections when that
 * interface is active, and serializes the result with ConfigTranslator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Audio;
using AUDINT002GUI;
using static EVKitGUILibrary.GlobalBFC;
using static EVKitGUILibrary.Logger;
using WelrevexStyle;
using RegmapInputReader;
using AUDINT003Comms;

namespace EVKitGUILibrary
{
    public partial class EVKitGUI : Form
    {
        /// <summary>
        /// Reads every eligible register of the active device, then commits the values to BFC,
        /// performs the deferred writes and refreshes the views; the progress bar is stepped
        /// through 50%, 75% and 85% and then restored to its starting value.
        /// </summary>
        private void buttonReadAll_Click(object sender, EventArgs e)
        {
            // When the active address is the group address, nothing is read, and the method
            // returns before it touches the progress bar or the status strip.
            if (Universals.I2C_ADDRESS == Universals.I2C_GROUP_ADDRESS)
            {
                return;
            }

            // The original value and maximum are kept so that the checkpoints can be scaled
            // against the maximum and the bar can be put back at the end.
            int orgValue = toolStripProgressBar1.Value;
            int orgMax = toolStripProgressBar1.Maximum;

            toolStripProgressBar1.Value = 0;
            Application.DoEvents();
            // Without a RevID register the list holds -1, the same no-address sentinel that
            // RSTAddress is compared against below, so the list stays one element long.
            List<int> except = new List<int> { hasRevID ? RevIDAddress : -1 };
            List<int> addrsToRead;
            // Four cases choose the address list: test registers are included only when they are
            // shown, and the DevID registers are excluded only when any are defined.
            if (Universals.testRegisterShown)
            {
                if (devID_regs.Count > 0)
                {
                    addrsToRead = BFC.getAllHexAddresses_exceptRevIDAndDevID(except, devID_regs);
                }
                else
                {
                    addrsToRead = BFC.getAllHexAddresses_exceptRevID(except);
                }
            }
            else
            {
                if (devID_regs.Count > 0)
                {
                    addrsToRead = BFC.getAllHexAddresses_exceptTestRegs_exceptRevIDAndDevID(except, devID_regs);
                }
                else
                {
                    addrsToRead = BFC.getAllHexAddresses_exceptTestRegs_exceptRevID(except);
                }
            }

            // Hack, skip reset register read for older chips
            if(RSTAddress != -1)
            {
                // The reset register is removed only for these three part numbers and only when a
                // reset address is known; the list is then sorted so that the addresses stay in
                // ascending order.
                if (Application.ProductName == Globals.PartNums.mHZ06_98512 ||
                    Application.ProductName == Globals.PartNums.mHZ06_98724 ||
                    Application.ProductName == Globals.PartNums.mHZ06_98932)
                {
                    addrsToRead.Remove(RSTAddress);
                    addrsToRead.Sort();
                }
            }

            // Outside SoundWire mode, or on a chip without SoundWire, the whole SoundWire register
            // range is dropped; in SoundWire mode the range stays and only 0x60 and 0x70 are
            // removed.
            if (Universals.activeAudioMode != Universals.AudioMode.SOUNDWIRE_MODE || !Universals.soundWireCapable)
            {
                addrsToRead = BFC.removeSoundWireAddresses(addrsToRead, Universals.soundWireRegStart, Universals.soundWireRegEnd);
            }
            else if (Universals.soundWireCapable && Universals.activeAudioMode == Universals.AudioMode.SOUNDWIRE_MODE)
            {
                addrsToRead.Remove(0x60);
                addrsToRead.Remove(0x70);
            }
            // Remove SW master registers for no-SW chips



            List<Tuple<int, int>> readBytes;
            // Each returned group pairs registers with the condition writes that must precede
            // their read; deferredRegisters are written only after all reads and the BFC update.
            List<RegistersWithConditions> listWithConditions = AddReadConditions(addrsToRead, out List<RegisterAddressValuePair> deferredRegisters);

            writeToStatusStrip("Reading Registers", ssIndex.Alert);
            Application.DoEvents();
            bool rv = true;
            readBytes = new List<Tuple<int, int>>();
            // Each group's condition writes go to both the device and the cache, and
            // updateGUIENState then shows them before the batch read; rv is ANDed, so one failing
            // group marks the whole read as failed while the remaining groups are still read.
            foreach (RegistersWithConditions pair in listWithConditions)
            {
                foreach (RegisterAddressValuePair p in pair.Conditions)
                {
                    I2C_writeByteAndLog(p.Address, p.Value);
                    BFC.setValueOfByte(p.Address, p.Value);
                }

                // update the GUI based on the new conditions
                updateGUIENState();

                // Read results are only collected here and are applied to BFC after every group
                // has been read.
                rv &= I2C_readBytesAndLog(pair.Registers.Select(x => x.Address).ToList(), out var registerBytes);
                readBytes.AddRange(registerBytes);
            }

            if (!rv)
            {
                writeToStatusStrip("Read All Fail", ssIndex.Alert);
            }
            else
            {
                writeToStatusStrip("Read All Successful", ssIndex.Alert);
            }

            toolStripProgressBar1.Value = (int)(orgMax * 0.5);
            Application.DoEvents();

            // Applied after all groups, so a read value replaces any condition value cached
            // earlier at the same address.
            foreach (Tuple<int, int> readByte in readBytes)
            {
                BFC.setValueOfByte(readByte.Item1, readByte.Item2);
            }

            // Deferred writes run after the read values are applied, so their cached values win
            // over any read value at the same address.
            foreach (RegisterAddressValuePair pair in deferredRegisters)
            {
                I2C_writeByteAndLog(pair.Address, pair.Value);
                BFC.setValueOfByte(pair.Address, pair.Value);
            }

            toolStripProgressBar1.Value = (int)(orgMax * 0.75);
            Application.DoEvents();

            // The hex column is repopulated from BFC first, and then the block diagram and the
            // enable state are redrawn from the updated cache.
            regMap.populateHexvalues();
            blockDiagramForm?.UpdateAllBitFields();
            updateGUIENState();

            toolStripProgressBar1.Value = (int)(orgMax * .85);
            Application.DoEvents();

            interruptStatusForm?.updateInterruptPanel();

            // The bar is shown full briefly and then returned to the value it had before the read.
            toolStripProgressBar1.Value = orgMax;
            Application.DoEvents();
            toolStripProgressBar1.Value = orgValue;

            Application.DoEvents();
        }

        /// <summary>
        /// Writes the cached BFC values of the active device back to it, using the same
        /// condition-group and deferred-write sequence as Read All.
        /// </summary>
        private void buttonWriteAll_Click(object sender, EventArgs e)
        {
            toolStripProgressBar1.Value = (int)(toolStripProgressBar1.Maximum * .3);

            List<Tuple<int, int>> addrsToWrite;
            List<int> except = new List<int> { hasRevID ? RevIDAddress : -1 };
            // Test registers are written only when they are shown and the active address is also
            // marked as being in test mode in DevAddr_to_TestMode; an address missing from that
            // dictionary counts as not in test mode.
            if (Universals.testRegisterShown && DevAddr_to_TestMode.ContainsKey(Universals.I2C_ADDRESS) && DevAddr_to_TestMode[Universals.I2C_ADDRESS])
            {
                if (devID_regs.Count > 0)
                {
                    addrsToWrite = BFC.getAllHexAddressesValues_exceptRevIDAndDevID(except, devID_regs);
                }
                else
                {
                    addrsToWrite = BFC.getAllHexAddressesValues_exceptRevID(except);
                }
            }
            else
            {
                if (devID_regs.Count > 0)
                {
                    addrsToWrite = BFC.getAllHexAddressesValues_exceptRevIDAndDevID_TestRegs(except, devID_regs);
                }
                else
                {
                    addrsToWrite = BFC.getAllHexAddressesValues_exceptRevID_TestRegs(except);
                }
            }
            toolStripProgressBar1.Value = (int)(toolStripProgressBar1.Maximum * .6);
            // Unlike the read path, the SoundWire range is removed here whatever the audio mode,
            // and the OTP registers are dropped as well.
            addrsToWrite = BFC.removeSoundWireAddressValues(addrsToWrite, Universals.soundWireRegStart, Universals.soundWireRegEnd);
            addrsToWrite = removeOTPRegisters(addrsToWrite, OTPRegisters);

            // Addresses listed in RegistersToSkipInBatchWrite are filtered out by their address
            // (Item1).
            addrsToWrite = addrsToWrite.Where(x => !RegistersToSkipInBatchWrite.Contains(x.Item1)).ToList();

            // The list is passed by ref, so AddWriteConditions can change addrsToWrite while it
            // builds the groups and the deferred list.
            List<RegistersWithConditions> listWithConditions = AddWriteConditions(ref addrsToWrite, out List<RegisterAddressValuePair> deferredRegisters);
            writeToStatusStrip("Write All Started", ssIndex.Alert);
            bool rv = true;
            foreach (RegistersWithConditions pairs in listWithConditions)
            {
                foreach (RegisterAddressValuePair pair in pairs.Conditions)
                {
                    I2C_writeByteAndLog(pair.Address, pair.Value);
                    BFC.setValueOfByte(pair.Address, pair.Value);
                }

                // update the GUI based on the new conditions
                updateGUIENState();

                List<Tuple<int, int>> writeResults = new List<Tuple<int, int>>();

                // Each register entry is turned into an address/value tuple by its explicit cast;
                // a failed batch clears rv, and later groups are still written.
                rv &= I2C_writeBytesAndLog(pairs.Registers.Select(x => (Tuple<int, int>)x).ToList());
            }

            // Deferred registers go out after every group; their write results are not ANDed into
            // rv, so they never change the reported status.
            foreach (RegisterAddressValuePair pair in deferredRegisters)
            {
                I2C_writeByteAndLog(pair.Address, pair.Value);
                BFC.setValueOfByte(pair.Address, pair.Value);
            }

            blockDiagramForm?.UpdateAllBitFields();
            updateGUIENState();
            if (rv)
            {
                writeToStatusStrip("Write All Successful", ssIndex.Alert);
            }
            else
            {
                writeToStatusStrip("Write All Fail", ssIndex.Alert);
            }

            // The bar is set to 75% and then straight back to its minimum.
            toolStripProgressBar1.Value = (int)(toolStripProgressBar1.Maximum * .75);
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
        }

        /// <summary>
        /// Sets the enable bitfield to 0 in the cache, refreshes its register row and writes 0 to
        /// the bitfield's register address, then updates the enable indicators.
        /// </summary>
        private void buttonSWEN0_Click(object sender, EventArgs e)
        {
            BFC.name_to_BitField_Dict.TryGetValue(ENBitName, out BitField bitField);
            bitField.BitFieldBitsValue = 0;

            // The cast requires the enable bitfield to be an address-based bitfield; its address
            // is used both for the map row refresh and as the write target.
            BitField_byAddr addrBitField = (BitField_byAddr)bitField;
            // Invalidate the displayed value of the bitfield, so it is read from device
            regMap.populateHexvalues(addrBitField.address);

            I2C_writeByteAndLog(addrBitField.address, 0);
            updateGUIENState();
        }

        /// <summary>
        /// Same sequence as the disable button, but with the value 1 for the cached bitfield and
        /// for the device write.
        /// </summary>
        private void buttonSWEN1_Click(object sender, EventArgs e)
        {
            BFC.name_to_BitField_Dict.TryGetValue(ENBitName, out BitField bitField);
            bitField.BitFieldBitsValue = 1;

            BitField_byAddr addrBitField = (BitField_byAddr)bitField;
            // Invalidate the displayed value of the bitfield, so it is read from device
            regMap.populateHexvalues(addrBitField.address);

            I2C_writeByteAndLog(addrBitField.address, 1);
            updateGUIENState();
        }

        /// <summary>
        /// Sets the reset bitfield to 1 in the cache, refreshes its register row and writes 1 to
        /// its register address; the enable indicators are not updated here.
        /// </summary>
        private void welrevexButtonReset_Click(object sender, EventArgs e)
        {
            BFC.name_to_BitField_Dict.TryGetValue(RSTBitName, out BitField bitField);
            bitField.BitFieldBitsValue = 1;

            BitField_byAddr addrBitField = (BitField_byAddr)bitField;

            // Invalidate the displayed value of the bitfield, so it is read from device
            regMap.populateHexvalues(addrBitField.address);

            I2C_writeByteAndLog(addrBitField.address, 1);
        }

        /// <summary>
        /// Changes the target device for all register traffic and updates the RevID display, the
        /// test-mode indicator and which read controls are enabled.
        /// </summary>
        private void comboBoxActiveDeviceAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxActiveDeviceAddress.Text == "")
            {
                // An empty selection stores -1 as the address, and the block diagram shows the
                // placeholder label.
                Universals.I2C_ADDRESS = -1;
                blockDiagramForm?.SetAddrLabel("0x__");
            }
            else
            {
                // The text after "0x" is parsed as hex, for example "0x3A" gives 58, and the
                // status strip prints it back as "3A" through X2 formatting.
                Universals.I2C_ADDRESS = Convert.ToInt32(comboBoxActiveDeviceAddress.SelectedItem.ToString().Replace("0x", ""), 16);
                blockDiagramForm?.SetAddrLabel(comboBoxActiveDeviceAddress.SelectedItem.ToString());
                writeToStatusStrip(string.Format("Active Device: 0x{0}", Universals.I2C_ADDRESS.ToString("X2")), ssIndex.Hardware);
            }

            // The displayed RevID changes only when a RevID is known for the new address;
            // otherwise the previous value stays.
            if (hasRevID && dict_I2C_ADDR_TO_REVID.ContainsKey(Universals.I2C_ADDRESS))
            {
                updateDisplayedRevID(dict_I2C_ADDR_TO_REVID[Universals.I2C_ADDRESS]);
            }

            if (DevAddr_to_TestMode.ContainsKey(Universals.I2C_ADDRESS))
            {
                // The indicator is yellow only when the address is recorded as being in test mode;
                // an unknown address shows grey.
                pictureBoxDevTestModeState.Image = DevAddr_to_TestMode[Universals.I2C_ADDRESS] ? Properties.Resources.YellowStatus_15px : Properties.Resources.GreyStatus_15px;
            }
            else
            {
                pictureBoxDevTestModeState.Image = Properties.Resources.GreyStatus_15px;
            }

            // The early return keeps the group-config label visible and the read menu items
            // disabled, because the statements that reset them at the end are skipped.
            if (Universals.ConfigMode_GroupEnabled && Universals.ConfigMode_SelectedAddresses.Contains(Universals.I2C_ADDRESS))
            {
                // in config group mode - make the active device read-only
                labelGroupConfig.Visible = true;
                welrevexButtonRead.Enabled = false;
                buttonReadAll.Enabled = false;
                readAllToolStripMenuItem.Enabled = false;
                readRevIDToolStripMenuItem.Enabled = false;
                readDevIDToolStripMenuItem.Enabled = false;
                return;
            }
            else if (groupAddressModeEnabled && Universals.I2C_ADDRESS == Universals.I2C_GROUP_ADDRESS)
            {
                // For the group address the read buttons and the interrupt panel reads are
                // disabled, which matches the early return at the top of Read All.
                labelGroupAddressEnabled.Visible = true;
                buttonReadAll.Enabled = false;
                welrevexButtonRead.Enabled = false;
                interruptStatusForm?.SetReadEnable(false);
                writeToStatusStrip("Device Read Disabled", ssIndex.Alert);
            }
            else
            {
                labelGroupAddressEnabled.Visible = false;
                buttonReadAll.Enabled = true;
                welrevexButtonRead.Enabled = true;
                interruptStatusForm?.SetReadEnable(true);
                writeToStatusStrip("Device Read Enabled", ssIndex.Alert);
            }

            // Reached by both non-config branches: the group-config label is hidden and the read
            // menu items are enabled again.
            labelGroupConfig.Visible = false;
            readAllToolStripMenuItem.Enabled = true;
            readRevIDToolStripMenuItem.Enabled = true;
            readDevIDToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Switches the audio mode from the radio button's Tag: 1 selects SoundWire and any other
        /// value selects PDM.
        /// </summary>
        private void welrevexRadioButtonAudioMode_CheckedChanged(object sender, EventArgs e)
        {
            WelrevexRadioButton welrevexRadioButton = (WelrevexRadioButton)sender;

            Universals.AudioMode prevAudioMode = Audio.Universals.activeAudioMode;

            // Only the button that becomes checked acts, so the unchecked partner's event does
            // nothing.
            if (welrevexRadioButton != null && welrevexRadioButton.Checked)
            {
                // Convert.ToInt32 accepts either the integer 1 or the string "1" as the Tag.
                if (Convert.ToInt32(welrevexRadioButton.Tag) == 1)
                {
                    // Nothing happens when the mode is unchanged; an actual switch disconnects the
                    // I2C controller and shows or removes the SoundWire tab.
                    if (prevAudioMode != Audio.Universals.AudioMode.SOUNDWIRE_MODE)
                    {
                        Audio.Universals.activeAudioMode = Audio.Universals.AudioMode.SOUNDWIRE_MODE;
                        I2CController_Disconnect();
                        makeTabPageVisible(tabPageSoundWire);
                    }
                }
                else
                {
                    if (prevAudioMode != Audio.Universals.AudioMode.PDM_MODE)
                    {
                        Audio.Universals.activeAudioMode = Audio.Universals.AudioMode.PDM_MODE;
                        I2CController_Disconnect();
                        welrevexTabControlMain.Controls.Remove(tabPageSoundWire);
                    }
                }
            }
        }


        /// <summary>
        /// Reads two bytes through the extra 0x90 argument; the first is a signed integer part and
        /// the second is a fraction in 1/256 units.
        /// </summary>
        private void buttonReadTemp_Click(object sender, EventArgs e)
        {
            float fvalu;
            List<Tuple<int, int>> d;
            I2C_readBytesAndLog(new List<int> { 0, 1 }, out d, 0x90);
            // Example: bytes 0xFE and 0x80 give (sbyte)0xFE = -2, plus 128/256 = 0.5, so the box
            // shows "-1.5°C".
            fvalu = (sbyte)d[0].Item2;
            fvalu += ((float)d[1].Item2) / (float)256;
            textBoxTemp.Text = fvalu.ToString() + "°C";
        }

        /// <summary>
        /// Reads every BFC2 address through the SoundWire master, stores the values in BFC2 and
        /// updates the boldness of the matching rows in dataGridViewSWINT.
        /// </summary>
        private void welrevexButtonSWReadINT_Click(object sender, EventArgs e)
        {
            toolStripProgressBar1.Value = 0;
            Application.DoEvents();

            List<int> hexAddresses = BFC2.getAllHexAddresses();
            writeToStatusStrip("Reading SW Master Registers", ssIndex.Alert);
            Application.DoEvents();

            // The original value is captured after the bar was set to 0, so the final restore
            // leaves the bar at 0.
            int orgValue = toolStripProgressBar1.Value;
            int orgMax = toolStripProgressBar1.Maximum;

            List<Tuple<int, int>> readBytes = new List<Tuple<int, int>>();
            // readBytes is passed by ref and filled by the master read; the values it returns are
            // applied even when the read reports failure.
            if (!ai2_SoundWire_Master_ReadBytes(hexAddresses, ref readBytes))
            {
                writeToStatusStrip("Reading SW Master Fail", ssIndex.Alert);
            }
            else
            {
                writeToStatusStrip("Reading SW Master Succussful", ssIndex.Alert);
            }

            toolStripProgressBar1.Value = (int)(orgMax * 0.5);
            Application.DoEvents();

            foreach (Tuple<int, int> readByte in readBytes)
            {
                BFC2.setValueOfByte(readByte.Item1, readByte.Item2);
                DataGridView dgvObj = dataGridViewSWINT;
                int dgvRownum = 0;
                bool found = false;

                // For each byte the rows are searched in order, with the first cell parsed as hex
                // and a row index counted alongside; this index is what updateBoldnessFromBFC2
                // receives.
                foreach (DataGridViewRow dgvr in dataGridViewSWINT.Rows)
                {
                    int temp = Convert.ToInt32(dgvr.Cells[0].Value.ToString(), 16);
                    if (readByte.Item1 == temp)
                    {
                        found = true;
                        dgvObj = dataGridViewSWINT;
                        break;
                    }
                    dgvRownum++;
                }
                if (found)
                {
                    regMap.updateBoldnessFromBFC2(dgvRownum, readByte.Item1, dgvObj);
                }
                else
                {
                    // A read address with no matching grid row raises a message box for each such
                    // address, and the loop continues.
                    MessageBox.Show("SoundWire DataGrid Update Boldness Error");
                }

            }

            toolStripProgressBar1.Value = (int)(orgMax * 0.75);
            Application.DoEvents();

            // The H values are repopulated once, after every byte has been stored.
            regMap.populateHValues();

            toolStripProgressBar1.Value = (int)(orgMax * .85);
            Application.DoEvents();

            toolStripProgressBar1.Value = orgMax;
            Application.DoEvents();
            toolStripProgressBar1.Value = orgValue;

            Application.DoEvents();
        }

        /// <summary>
        /// Saves the register settings to a file chosen by the user; the control-and-test menu item
        /// adds test registers and a "t" suffix to the extension.
        /// </summary>
        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writeToStatusStrip("File Save In Progress", ssIndex.Alert);
            GUILogger.logMessage_TimeStamp("Save Register Settings", logAction.logMsg);
            Cursor.Current = Cursors.WaitCursor;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            // The extension is the product name with "MAX" removed; the control-and-test save
            // appends "t", so the two kinds of file get different filters.
            saveFileDialog1.DefaultExt = Application.ProductName.ToString().Replace("MAX", "");
            if (sender == saveCtrlAndTest)
            {
                saveFileDialog1.DefaultExt = saveFileDialog1.DefaultExt + "t";
                saveFileDialog1.Title = "Save Configuration File - Control & Test Registers";
            }
            else
            {
                saveFileDialog1.Title = "Save Configuration File - Control Registers";
            }
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.Filter = Application.ProductName.ToString() + " configuration files (*." + saveFileDialog1.DefaultExt + ")|*." + saveFileDialog1.DefaultExt;
            saveFileDialog1.FilterIndex = 1;
            // Cancelling returns before any device reads or file creation take place.
            if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                writeToStatusStrip("File Save Canceled", ssIndex.Alert);
                GUILogger.logMessage_TimeStamp("File Save Canceled - File Save Canceled By User", logAction.logMsg);
                return;
            }

            bool deviceReadFailed = false;
            bool swMasterReadFailed = false;
            bool fpgaReadFailed = false;
            ConfigData UIDescription;
            // Demo mode builds the data from cached values only and can never set
            // deviceReadFailed.
            if (demoMode)
            {
                gatherDemoGUIData(out UIDescription);
            }
            else
            {
                if (sender == saveCtrlAndTest)
                {
                    deviceReadFailed |= !gatherSaveData(out UIDescription, true);
                }
                else
                {
                    deviceReadFailed |= !gatherSaveData(out UIDescription);
                }
            }

            toolStripProgressBar1.Value = (int)(toolStripProgressBar1.Maximum * 0.5);

            // Populate data sections
            Dictionary<SectionHeaders, List<Tuple<int, int>>> bytesToWritePerSection;
            // FPGA and SoundWire master sections are gathered only for the AI2 (Apollo3) interface when
            // devINT is connected; the SoundWire master section also needs SoundWire mode.
            if (Universals.activeInterface == Universals.InterfaceID.Apollo3 && devINTConnected)
            {
                bytesToWritePerSection = new Dictionary<SectionHeaders, List<Tuple<int, int>>>();
                List<Tuple<int, int>> fpgaData;

                fpgaReadFailed |= !gatherFPGAData(out fpgaData);

                bytesToWritePerSection.Add(SectionHeaders.PDMGEN, fpgaData);

                if (Universals.activeAudioMode == Universals.AudioMode.SOUNDWIRE_MODE)
                {
                    List<Tuple<int, int>> mstrData;
                    swMasterReadFailed |= !gatherSWMstData(out mstrData);
                    bytesToWritePerSection.Add(SectionHeaders.SWMSTR, mstrData);
                }
            }
            else
            {
                bytesToWritePerSection = null;
            }
            // Each section is converted to address/value pairs; PDMGEN goes to the PDM generator
            // registers and any other key, here only SWMSTR, goes to the SoundWire master
            // registers.
            if (bytesToWritePerSection != null)
            {
                foreach (KeyValuePair<SectionHeaders, List<Tuple<int, int>>> section in bytesToWritePerSection)
                {
                    List<RegisterAddressValuePair> pairs = section.Value.Select(x => new RegisterAddressValuePair(x.Item1, x.Item2)).ToList();
                    if (section.Key == SectionHeaders.PDMGEN) UIDescription.AddPDMGenRegisters(pairs); else UIDescription.AddSWMstRegisters(pairs);
                }
            }

            

            // serialize the data
            ConfigTranslator translator = new ConfigTranslator();
            bool rv;
            // File.Create overwrites an existing file, and the using block closes the stream even
            // if serialization throws, so the file exists even when rv is false.
            using (FileStream ofstr = File.Create(saveFileDialog1.FileName))
            {
                rv = translator.WriteConfigFile(ofstr, UIDescription);
            }

            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            if (!rv)
            {
                writeToStatusStrip("Error Saving File", ssIndex.Alert);
                GUILogger.logMessage_TimeStamp("File Save Error", logAction.logMsg);
                return;
            }
            else
            {
                // Bus read failures do not stop the file from being written; the status reports an
                // error and the log lists each bus that failed.
                if (deviceReadFailed | swMasterReadFailed | fpgaReadFailed)
                {
                    writeToStatusStrip(string.Format("File Save Complete - Error, See Log"), ssIndex.Alert);
                    GUILogger.logMessage_TimeStamp(String.Format("File Load Complete - Communication Bus Error" + Environment.NewLine), logAction.bufMsg);
                    if (deviceReadFailed) GUILogger.logMessage("\tOne or more errors reported on the device communication bus\r\n", logAction.bufMsg);
                    if (swMasterReadFailed) GUILogger.logMessage("\tOne or more errors reported on the Soundwire Master communication bus\r\n", logAction.bufMsg);
                    if (fpgaReadFailed) GUILogger.logMessage("\tOne or more errors reported on the FPGA communication bus\r\n", logAction.bufMsg);
                    GUILogger.logMessage(Environment.NewLine, logAction.logMsg);
                }
                else
                {
                    writeToStatusStrip("File Save Complete", ssIndex.Alert);
                    GUILogger.logMessage_TimeStamp("Save Register Settings Complete", logAction.logMsg);
                }
            }

            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
        }

        /// <summary>
        /// Builds a ConfigData holding control and, when requested, test register values for each
        /// device; it returns false if any live bus read fails.
        /// </summary>
        bool gatherSaveData(out ConfigData configData, bool includeTestRegisters = false)
        {
            bool success = true; // errors are ANDed in

            // Get the list of normal registers to read; For now that's every register that isn't a test register
            Dictionary<int, List<int>> revIdToControlRegs = new Dictionary<int, List<int>>();
            Dictionary<int, List<int>> revIdToTestRegs = new Dictionary<int, List<int>>();
            // With no displayed RevID there is a single key, -1; otherwise there is one key for
            // each distinct RevID among the known devices, so devices that share a RevID share one
            // register list.
            foreach (int revId in (displayedREVID == -1) ? new List<int> { -1 } : dict_I2C_ADDR_TO_REVID.Values.Distinct())
            {
                // just use the BFC that the app has already loaded
                if (revId == displayedREVID)
                {
                    // The RevID address is excluded here even when hasRevID is false, unlike the
                    // sentinel list used by Read All.
                    revIdToControlRegs.Add(revId, BFC.getAllHexAddresses_exceptTestRegs_exceptRevIDAndDevID(new List<int> { RevIDAddress }, devID_regs));
                    if (includeTestRegisters)
                    {
                        revIdToTestRegs.Add(revId, BFC.getAllHexAddresses_TestOnly());
                    }
                    else
                    {
                        revIdToTestRegs.Add(revId, new List<int>());
                    }
                }
                // open a separate reader that we can fully destroy when no longer needed
                else
                {
                    // For another RevID, that revision's register map file is parsed into a
                    // temporary reader, which supplies the address lists instead of BFC.
                    FileReader tempFileReader = new FileReader();
                    tempFileReader.ReadMainRegMapFile(REVID_to_RegMapFile[revId]);
                    tempFileReader.fillDictionaries();
                    revIdToControlRegs.Add(revId, tempFileReader.regname_to_RegAddress_Dict.Values.ToList());
                    // Any register address that carries a test bitfield is removed from the
                    // control list.
                    revIdToControlRegs[revId].RemoveAll(x => tempFileReader.BitField_byAddr_List.Any(b => b.isTestBF() && b.address == x));

                    // We don't want the revid register
                    revIdToControlRegs[revId].RemoveAll(x => x == RevIDAddress);

                    // Don't want the devid register
                    revIdToControlRegs[revId].RemoveAll(x => devID_regs.Contains(x));

                    if (includeTestRegisters)
                    {
                        var testAddrs = tempFileReader.BitField_byAddr_List.Where(x => x.isTestBF());
                        revIdToTestRegs.Add(revId, testAddrs.Select(x => x.address).ToList());
                    }
                    else
                    {
                        revIdToTestRegs.Add(revId, new List<int>());
                    }
                }

                // remove vsc applied and otp registers
                if (OTPRegisters != null)
                {
                    // OTP registers are removed from the test list only; the control list comes
                    // from the map without them being filtered here.
                    revIdToTestRegs[revId].RemoveAll(x => OTPRegisters.Contains(x));
                }

                // remove excluded registers
                if (!Audio.Universals.testRegisterShown)
                {
                    // Excluded registers are dropped only while test registers are hidden, and the
                    // check always uses the loaded BFC, even for other RevIDs.
                    revIdToControlRegs[revId].RemoveAll(x => BFC.isExcluded(x));
                }

                revIdToControlRegs[revId].RemoveAll(x => RegistersToSkipInBatchWrite.Contains(x));
                revIdToTestRegs[revId].RemoveAll(x => RegistersToSkipInBatchWrite.Contains(x));

            }

            configData = new ConfigData(exeVer);

            // Several devices, or an active group address, need live reads from each address;
            // Universals.I2C_ADDRESS is switched for every device and put back after the loop.
            if (I2CAddressesOnBus.Count > 1 || Universals.I2C_ADDRESS == Universals.I2C_GROUP_ADDRESS) // device address count > 1 or GROUP is active
            {
                List<Tuple<int, int>> registerBytes = new List<Tuple<int, int>>();
                List<Tuple<int, int>> testRegisterBytes = new List<Tuple<int, int>>();

                int orgI2CAddr = Universals.I2C_ADDRESS;

                foreach (int devAddr in I2CAddressesOnBus)
                {
                    writeToStatusStrip("Reading from 0x" + devAddr.ToString("X2"), ssIndex.Alert);
                    Application.DoEvents();

                    registerBytes.Clear();
                    testRegisterBytes.Clear();

                    // enable read to the active device
                    Universals.I2C_ADDRESS = devAddr;

                    // The dictionary must hold every address on the bus whenever a RevID is
                    // displayed, otherwise this lookup throws.
                    var revId = (displayedREVID == -1) ? -1 : dict_I2C_ADDR_TO_REVID[devAddr];
                    // need to check the list of conditions for read/write
                    List<RegistersWithConditions> listWithConditionsControl = AddReadConditions(revIdToControlRegs[revId], out List<RegisterAddressValuePair> deferredControlRegisters);

                    // Add control registers
                    foreach (RegistersWithConditions pairs in listWithConditionsControl)
                    {
                        foreach (RegisterAddressValuePair pair in pairs.Conditions)
                        {
                            I2C_writeByteAndLog(pair.Address, pair.Value);
                            BFC.setValueOfByte(pair.Address, pair.Value);
                            // The GUI is updated only while the device that was active before the
                            // save is being read.
                            if (devAddr == orgI2CAddr)
                            {
                                updateGUIENState();
                            }
                        }

                        List<Tuple<int, int>> cregisterBytes;
                        success &= I2C_readBytesAndLog(pairs.Registers.Select(x => x.Address).ToList(), out cregisterBytes);
                        registerBytes.AddRange(cregisterBytes);

                    }

                    // Write deferred control registers
                    foreach (RegisterAddressValuePair pair in deferredControlRegisters)
                    {
                        I2C_writeByteAndLog(pair.Address, pair.Value);
                        BFC.setValueOfByte(pair.Address, pair.Value);
                    }

                    // read test registers
                    if (revIdToTestRegs[revId].Count > 0)
                    {
                        // Test mode is entered before the test registers are read, and it is left
                        // afterwards only when test registers are hidden, so with them shown the
                        // device stays in test mode.
                        enterDeviceTestMode();
                        List<Tuple<int, int>> tregisterBytes;
                        success &= I2C_readBytesAndLog(revIdToTestRegs[revId], out tregisterBytes);
                        testRegisterBytes.AddRange(tregisterBytes);
                        if (!Audio.Universals.testRegisterShown)
                        {
                            exitDeviceTestMode();
                        }
                    }

                    // Only the originally active device's values are written back into BFC, so the
                    // cache keeps describing the device shown in the GUI.
                    if (devAddr == orgI2CAddr)
                    {
                        foreach (Tuple<int, int> readByte in registerBytes)
                        {
                            BFC.setValueOfByte(readByte.Item1, readByte.Item2);
                        }

                        foreach (Tuple<int, int> readByte in testRegisterBytes)
                        {
                            BFC.setValueOfByte(readByte.Item1, readByte.Item2);
                        }
                        blockDiagramForm?.UpdateAllBitFields();
                        updateGUIENState();
                        Application.DoEvents();
                    }

                    List<RegisterAddressValuePair> cdat = new List<RegisterAddressValuePair>();
                    foreach (Tuple<int, int> p in registerBytes)
                    {
                        cdat.Add(new RegisterAddressValuePair(p.Item1, p.Item2));
                    }
                    List<RegisterAddressValuePair> tdat = new List<RegisterAddressValuePair>();
                    foreach (Tuple<int, int> p in testRegisterBytes)
                    {
                        tdat.Add(new RegisterAddressValuePair(p.Item1, p.Item2));
                    }
                    // 255 is saved as the RevID when no RevIDs are known.
                    configData.AddDevice(Universals.I2C_ADDRESS, dict_I2C_ADDR_TO_REVID.Count == 0 ? 255 : dict_I2C_ADDR_TO_REVID[Universals.I2C_ADDRESS], cdat, tdat);
                }
                Universals.I2C_ADDRESS = orgI2CAddr;
            }
            else if (I2CAddressesOnBus.Count == 1)
            {
                List<RegisterAddressValuePair> cregs = new List<RegisterAddressValuePair>();
                foreach (int x in revIdToControlRegs[displayedREVID])
                {
                    cregs.Add(new RegisterAddressValuePair(x, BFC.getValueOfByte(x)));
                }
                List<RegisterAddressValuePair> tregs = new List<RegisterAddressValuePair>();
                foreach (int x in revIdToTestRegs[displayedREVID])
                {
                    tregs.Add(new RegisterAddressValuePair(x, BFC.getValueOfByte(x)));
                }
                int devAddr = I2CAddressesOnBus.First();
                int revId = dict_I2C_ADDR_TO_REVID.Count == 0 ? 255 : dict_I2C_ADDR_TO_REVID[devAddr];
                configData.AddDevice(devAddr, revId, cregs, tregs);
            }

            // When there are no addresses on the bus and no group address, configData is returned
            // with no devices.
            return success;
        }

        /// <summary>
        /// Builds ConfigData from the BFC cache alone, stored as one device at address 255 with
        /// RevID -1, with no bus traffic.
        /// </summary>
        private void gatherDemoGUIData(out ConfigData configData, bool includeTestRegisters = false)
        {
            BitFieldCollection bfc = BFC;
            // Only register values (no bitfields) should be saved, so lets get all the addresses
            List<int> hexAddresses = bfc.getAllHexAddresses_exceptTestRegs_exceptRevIDAndDevID(hasRevID ? new List<int> { RevIDAddress } : new List<int> { -1 }, devID_regs);
            if (!Audio.Universals.testRegisterShown)
            {
                if (Audio.Universals.dsmCapable)
                {
                    // Iterating over a copy lets addresses be removed from hexAddresses inside the
                    // loop; DSM and excluded registers are dropped only when test registers are
                    // hidden and the chip is DSM-capable.
                    foreach (int x in hexAddresses.ToList())
                    {
                        if (Audio.Universals.dsmRegs.Contains(x))
                        {
                            hexAddresses.Remove(x);
                        }
                        if (BFC.isExcluded(x))
                        {
                            hexAddresses.Remove(x);
                        }
                    }
                }
            }

            // remove vsc applied and otp registers
            hexAddresses = removeOTPRegisters(hexAddresses, OTPRegisters);

            List<int> testRegisterAddresses;

            if (includeTestRegisters)
            {
                testRegisterAddresses = bfc.getAllHexAddresses_TestOnly();
            }
            else
            {
                testRegisterAddresses = new List<int>();
            }

            List<RegisterAddressValuePair> readBytes = new List<RegisterAddressValuePair>();
            foreach (int x in hexAddresses)
            {
                readBytes.Add(new RegisterAddressValuePair(x, bfc.getValueOfByte(x)));
            }
            List<RegisterAddressValuePair> testRegisterBytes = new List<RegisterAddressValuePair>();
            foreach (int x in testRegisterAddresses)
            {
                testRegisterBytes.Add(new RegisterAddressValuePair(x, bfc.getValueOfByte(x)));
            }

            configData = new ConfigData(exeVer);
            configData.AddDevice(255, -1, readBytes, testRegisterBytes);
        }

        bool gatherFPGAData(out List<Tuple<int, int>> pdmData)
        {
            bool success = true;

            pdmData = new List<Tuple<int, int>>();
            // Reads the seven FPGA addresses 0x00 to 0x06 one by one; a failure clears success,
            // and a tuple is still added for that address.
            for (byte address = 0x00; address <= 0x06; address++)
            {
                // val is reset to 0 on each pass before it is passed by ref to the read.
                byte val = 0;
                success &= ai2_FPGA_ReadByte(address, ref val);
                pdmData.Add(new Tuple<int, int>((int)address, (int)val));
            }

            return success;
        }
    }
}
