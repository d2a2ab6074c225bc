/*
 * Loads register configuration files and writes them to the devices on the I2C bus, and on one
 * interface also to FPGA and SoundWire master registers. It also exports the register map text, a
 * generated C header and the revision history to desktop folders, and handles clicks and edits in
 * the register grid that read or write single registers. The load handler opens and parses the
 * file, writes the FPGA and SoundWire data, and then calls loadConfigData for the device
 * registers. Every path keeps the shared GUI model GlobalBFC.BFC in step with the hardware.
 * Loading temporarily switches Universals.I2C_ADDRESS to each target device, restores it
 * afterwards, and sets Universals.configFileLoading while it runs.
 */
#region Using Directives
using System;
using System.IO;
using System.IO.Ports;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;  //for DLLImport
using System.Reflection;

using AUDINT002GUI;
using AUDINT003Comms;

using WelrevexStyle;

using Audio;
#endregion // Using Directives

namespace EVKitGUILibrary
{
    public partial class EVKitGUI : Form
    {
        #region AUDINT3
        /// <summary>
        /// Reads a fixed set of ten SoundWire master addresses through
        /// ai2_SoundWire_Master_ReadBytes, which fills swData with address/value pairs. The method
        /// returns that call's success. swData is assigned a new empty list first, so the out
        /// parameter is set even when the read fails.
        /// </summary>
        private bool gatherSWMstData(out List<Tuple<int,int>> swData)
        {
            swData = new List<Tuple<int, int>>();
            List<int> addrsNeeded = new List<int>(10) { 0x200, 0x202, 0x203, 0x220, 0x222, 0x223, 0x224, 0x225, 0x226, 0x227 };

            return ai2_SoundWire_Master_ReadBytes(addrsNeeded, ref swData);
        }

        /// <summary>
        /// Runs the whole load. A modal dialog chooses the source, and an undefined choice stops
        /// here. A stream is then opened from an embedded resource or a user file and parsed, and
        /// nothing is written before parsing succeeds. FPGA and SoundWire master data are written
        /// next, then the device registers. The result is summarised on the status strip and in the
        /// log.
        /// </summary>
        private void loadSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writeToStatusStrip("File Load In Progress", ssIndex.Alert);
            GUILogger.logMessage_TimeStamp("Load Register Settings", Logger.logAction.logMsg);

            // The wait cursor is set before the modal dialog so it shows while the chosen file is
            // opened and processed.
            Cursor.Current = Cursors.WaitCursor;
            loadForm.Location = getGUICoordinates();
            loadForm.ShowDialog();
            Stream file = null;

            if (loadForm.fType == LoadConfigForm.FileType.undefined)
            {
                writeToStatusStrip("File Load Canceled", ssIndex.Alert);
                GUILogger.logMessage_TimeStamp("File Load Canceled - File Load Canceled By User", Logger.logAction.logMsg);
                return;
            }

            else if (loadForm.fType == LoadConfigForm.FileType.resourceFile)
            {
                try
                {
                    string filePath = loadForm.resFileName;
                    // GetManifestResourceStream returns null for an unknown resource name rather
                    // than throwing, so that case is not caught here and the stream goes to the
                    // parser.
                    file = Assembly.GetEntryAssembly().GetManifestResourceStream(filePath);
                    writeToStatusStrip("File Loading", ssIndex.Alert);
                    GUILogger.logMessage(string.Format("Loading Configuration File: {0}", filePath), Logger.logAction.logMsg);
                }
                catch
                {
                    writeToStatusStrip("File Access Failed", ssIndex.Alert);
                    GUILogger.logMessage_TimeStamp(string.Format("File Load Canceled - Embedded File Access Error ({0})", loadForm.resFileName), Logger.logAction.logMsg);
                    return;
                }
            }
            else if (loadForm.fType == LoadConfigForm.FileType.userFile)
            {
                string filePath = loadForm.userFileName;
                try
                {
                    // FileShare.ReadWrite allows the file to be opened even while another program
                    // has it open for writing.
                    file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                }
                catch
                {
                    writeToStatusStrip("File Access Failed", ssIndex.Alert);
                    GUILogger.logMessage_TimeStamp(string.Format("File Load Canceled - File Access Error ({0})", filePath), Logger.logAction.logMsg);
                    return;
                }

                writeToStatusStrip("File Loading", ssIndex.Alert);
                GUILogger.logMessage(string.Format("Loading Configuration File ({0})", filePath), Logger.logAction.logMsg);
            }

            writeToStatusStrip("Processing File...", ssIndex.Alert);
            // DoEvents lets the status strip repaint before parsing blocks the UI thread.
            Application.DoEvents();

            ConfigTranslator ct = new ConfigTranslator();
            ConfigData cd;

            if (!ct.ParseConfigFile(file, out cd))
            {
                writeToStatusStrip("Error Reading File", ssIndex.Alert);
                GUILogger.logMessage_TimeStamp("File Read Error", Logger.logAction.logMsg);
                return;
            }

            // Marks the halfway point once parsing is done; for example, a Maximum of 100 gives a
            // value of 50.
            toolStripProgressBar1.Value = (int)((double)toolStripProgressBar1.Maximum * 0.5);

            bool writeDevError = false;
            bool writefpgaError = false;
            bool writeSWError = false;
            bool loadCanceled = false;

            // FPGA and SoundWire master data are considered only on this interface, and only when
            // the file holds PDM generator or SoundWire master registers.
            if (Universals.activeInterface == Universals.InterfaceID.Apollo3)
                if (cd.PDMGenRegisters.Count > 0 || cd.SWMstRegisters.Count > 0)
                {
                    // If the audio mode is not SoundWire but the file has SoundWire master
                    // registers, the user is warned. OK continues with device data only, and in
                    // that case neither the FPGA nor the SoundWire data are written. Cancel ends
                    // the load before any write.
                    if (Universals.activeAudioMode != Universals.AudioMode.SoundWire && cd.SWMstRegisters.Count > 0)
                    {
                        DialogResult res = MessageBox.Show("This file contains SoundWire master and FPGA settings that will not be imported.\r\n\r\nOnly Device specific data will be imported.",
                            "File content does not match Active Interface Mode!",
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Exclamation);

                        if (res == DialogResult.Cancel)
                        {
                            writeToStatusStrip("File Load Canceled", ssIndex.Alert);
                            GUILogger.logMessage_TimeStamp("File Load Canceled by User", Logger.logAction.logMsg);
                            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                            return;
                        }
                    }
                    else
                    {
                        // This branch runs when the mode is SoundWire or the file has no SoundWire
                        // master registers. For example, a file with only PDM generator data in a
                        // non-SoundWire mode still gets its FPGA writes, and the empty SoundWire
                        // write reports success.
                        writefpgaError = !loadFPGAConfigData(cd.PDMGenRegisters.ToList());
                        writeSWError = !loadSWConfigData(cd.SWMstRegisters.ToList());
                    }
                }

            // Device registers are loaded on every interface. Any FPGA and SoundWire writes have
            // already happened by the time the user can cancel inside this call.
            writeDevError = !loadConfigData(cd, out loadCanceled);
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

            if (loadCanceled)
            {
                writeToStatusStrip("File Load Canceled", ssIndex.Alert);
                GUILogger.logMessage(string.Format("File Load Canceled by User"), Logger.logAction.logMsg);
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                return;
            }

            // A detail line is added only for each bus whose writes failed, after the timestamped
            // summary.
            if (writeDevError | writeSWError | writefpgaError)
            {
                writeToStatusStrip(string.Format("File Load Complete - Error, See Log"), ssIndex.Alert);
                GUILogger.logMessage_TimeStamp(string.Format("Load Register Settings Complete - Communication Bus Error" + Environment.NewLine), Logger.logAction.bufMsg);

                if (writeDevError)
                    GUILogger.logMessage("\tOne or more errors reported on the device communication bus\r\n", Logger.logAction.bufMsg);

                if (writeSWError)
                    GUILogger.logMessage("\tOne or more errors reported on the Soundwire Master communication bus\r\n", Logger.logAction.bufMsg);

                if (writefpgaError)
                    GUILogger.logMessage("\tOne or more errors reported on the FPGA communication bus\r\n", Logger.logAction.bufMsg);

                GUILogger.logMessage(Environment.NewLine, Logger.logAction.logMsg);
            }
            else
            {
                writeToStatusStrip("File Load Complete", ssIndex.Alert);
                GUILogger.logMessage_TimeStamp("Load Register Settings Complete", Logger.logAction.logMsg);
            }

            Application.DoEvents();
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
        }
        #endregion // AUDINT3

        /// <summary>
        /// Maps each bus address to a device entry in the config data, writes that entry's
        /// registers to the device, and refreshes the GUI. It returns true only if every grouped
        /// write succeeded. fileLoadCancelled comes back true when no device finished loading:
        /// every device was skipped, the demo device got no data, or the map was left empty.
        /// </summary>
        private bool loadConfigData(ConfigData configData, out bool fileLoadCancelled)
        {
            Universals.configFileLoading = true;
            Cursor.Current = Cursors.WaitCursor;

            // The key is the bus address to write to. The value is the key of the config data
            // entry to load into it, and -1 means that device is skipped.
            Dictionary<int, int> addressToConfigDataKey = new Dictionary<int, int>();

            // Check if the config file device addresses match the devices on the bus
            if (configData.I2CAddresses.All(x => I2CAddressesOnBus.Any(y => x == y)) && 
                        I2CAddressesOnBus.All(x => configData.I2CAddresses.Any(y => x == y)))
            {
                // The file and bus address sets match exactly, so each device gets its own data.
                // For example, file {0x40, 0x41} and bus {0x41, 0x40} give 0x40→0x40 and
                // 0x41→0x41. The All/Any tests ignore order and duplicates.
                foreach (int a in I2CAddressesOnBus)
                {
                    addressToConfigDataKey.Add(a, a);
                }
            }
            else
            {
                // A single-device file goes to the demo pseudo address 255, or to the only bus
                // device whatever its address. With several bus devices the user is asked. With no
                // bus devices outside demo mode, nothing is mapped.
                if (configData.deviceCount == 1)
                {
                    if (demoMode)
                        addressToConfigDataKey.Add(255, configData.I2CAddresses.First());
                    else
                    { 
                        if (I2CAddressesOnBus.Count == 1)
                            addressToConfigDataKey.Add(I2CAddressesOnBus.First(), configData.I2CAddresses.First());
                        else if (I2CAddressesOnBus.Count > 1)
                        {
                            string line1 = string.Format("There are multiple devices on the bus but only one device in the config file.");
                            string line2 = string.Format("Select YES to configure all of the devices with the set of data in the file.");
                            string line3 = string.Format("Select NO to continue only the Active Device");
                            if (MessageBox.Show(
                            string.Format("{0}\r\n\r\n{1}\r\n{2}", line1, line2, line3),
                            "Would you like to load to all devices?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                foreach (int devAddr in I2CAddressesOnBus)
                                    addressToConfigDataKey.Add(devAddr, configData.I2CAddresses.First());
                            }
                            else
                            {
                                // For example, with file device 0x40, bus {0x41, 0x42}, active
                                // address 0x42 and No chosen, the map becomes 0x41→-1 and
                                // 0x42→0x40.
                                foreach (int devAddr in I2CAddressesOnBus)
                                    if (devAddr == Universals.I2C_ADDRESS)
                                        addressToConfigDataKey.Add(devAddr, configData.I2CAddresses.First());
                                    else
                                        addressToConfigDataKey.Add(devAddr, -1); // -1 because we will skip this device
                            }
                        }
                    }
                }
                else if (configData.deviceCount > 1)
                {
                    // For a multi-device file in demo mode, the user picks which file device feeds
                    // address 255. On a live bus, addresses found in the file map to themselves,
                    // and each other address opens a DeviceMismatchForm. Cancel on that form maps
                    // the address to -1.
                    if (demoMode)
                    {
                        DeviceMismatchForm mismatchForm = new DeviceMismatchForm(255, configData.I2CAddresses.ToList());

                        if (mismatchForm.ShowDialog() == DialogResult.OK)
                            addressToConfigDataKey.Add(255, mismatchForm.SelectedAddress);
                        else //DialogResult.Cancel
                            addressToConfigDataKey.Add(255, -1); // -1 because we will skip this device
                    }
                    else
                    {
                        foreach (int devAddr in I2CAddressesOnBus)
                        {
                            if (configData.I2CAddresses.Contains(devAddr))
                                addressToConfigDataKey.Add(devAddr, devAddr);
                            else
                            {
                                DeviceMismatchForm mismatchForm = new DeviceMismatchForm(devAddr, configData.I2CAddresses.ToList());

                                if (mismatchForm.ShowDialog() == DialogResult.OK)
                                    addressToConfigDataKey.Add(devAddr, mismatchForm.SelectedAddress);
                                else //DialogResult.Cancel
                                    addressToConfigDataKey.Add(devAddr, -1); // -1 because we will skip this device
                            }
                        }
                    }
                }
            }

            bool allWritesSucceeded = true;
            // Starts true and is cleared only once a device has been loaded, so it reports true
            // when nothing was loaded.
            bool fileCanceledManually = true;

            // Demo mode updates only the GUI register model and never writes to a device; the same
            // revision, reset and device-ID registers are skipped as in the live path. A demo device
            // the user chose no file data for (-1) loads nothing.
            if (demoMode && addressToConfigDataKey[255] != -1)
            {
                // Only parse default reg map and load stuff quickly
                foreach (RegisterAddressValuePair x in configData[addressToConfigDataKey[255]].AllRegisters)
                {
                    if (hasRevID && x.Address == RevIDAddress) { continue; }
                    if (x.Address == RSTAddress) { continue; }
                    // The two device-ID addresses are excluded only when DevIDAddress2Bytes is
                    // defined.
                    if (DevIDAddress2Bytes != null && (x.Address == DevIDAddress2Bytes[0] || x.Address == DevIDAddress2Bytes[1])) { continue; }

                    GlobalBFC.BFC.setValueOfByte(x.Address, x.Value);
                }

                // The grid, block diagram and enable state are refreshed once, after all bytes are
                // in the model.
                regMap.populateHexvalues();
                if (blockDiagramForm != null) {
                    blockDiagramForm.UpdateAllBitFields();
                }

                updateGUIENState();

                fileCanceledManually = false;
            }
            else if (!demoMode)
            {
                // Universals.I2C_ADDRESS is switched to each target so the I2C helpers address it.
                // The active device is remembered so the address can be restored after the loop
                // and so the GUI model is updated only for that device.
                int prevI2CAddr = Universals.I2C_ADDRESS;
                int devicesProcessed = 0;

                foreach (KeyValuePair<int, int> kvp in addressToConfigDataKey)
                {
                    if (kvp.Value == -1)
                        continue; // We're skipping this device

                    writeToStatusStrip("Device Configuration In Progress...", ssIndex.Alert);
                    GUILogger.logMessage("Device Configuration In Progress...", Logger.logAction.logMsg);

                    Application.DoEvents();

                    // The count is incremented before the REVID check. A device skipped for a
                    // REVID mismatch therefore still advances the progress bar but does not clear
                    // fileCanceledManually.
                    devicesProcessed++;
                    Universals.I2C_ADDRESS = kvp.Key;

                    writeToStatusStrip(string.Format("Configuring Device Address 0x{0:X2}", kvp.Key), ssIndex.Alert);
                    GUILogger.logMessage(string.Format("Configuring Device Address 0x{0:X2}", kvp.Key), Logger.logAction.logMsg);

                    // Read REVID to compare with config file's REVID. Does not apply for systems with no REVID.
                    if (REVID_to_RegMapFile != null && REVID_to_RegMapFile.Count > 0 &&
                         configData[kvp.Value].REVID != -1 && dict_I2C_ADDR_TO_REVID[kvp.Key] != configData[kvp.Value].REVID)
                    {
                        // The REVID check applies only when a REVID-to-regmap table exists and the
                        // file entry's REVID is not -1. With BlockIncorrectREVIDLoad set, the
                        // dialog only offers OK and the device is always skipped. Otherwise the
                        // user chooses Yes to load or No to skip.
                        string text1, text2;
                        MessageBoxButtons whichButtons;
                        if (BlockIncorrectREVIDLoad)
                        {
                            text2 = "Wrong REVID";
                            text1 = string.Format("Device 0x{0:X2} will be skipped", kvp.Key);
                            whichButtons = MessageBoxButtons.OK;
                        }
                        else
                        {
                            text2 = "Would you like to proceed?";
                            text1 = "Select Yes to load the data anyway\r\n" +
                                    string.Format("Select No to skip device 0x{0:X2}", kvp.Key);
                            whichButtons = MessageBoxButtons.YesNo;
                        }

                        DialogResult res = MessageBox.Show(
                                string.Format("REVID for the device at address 0x{0:X2} does not match the config file.\r\n", kvp.Key) +
                                "Loading the config file for this device could lead to unexpected results.\r\n\r\n" +
                                text1,
                                text2,
                                whichButtons);

                        // OK and No skip this device. Yes falls through and loads it despite the
                        // mismatch.
                        if (res == DialogResult.No || res == DialogResult.OK)
                            continue;
                    }

                    // OTP registers and the addresses in RegistersToSkipInBatchWrite are removed
                    // from this list next, so they are neither written to the device nor copied
                    // into the GUI model.
                    List<RegisterAddressValuePair> allRegs = configData[kvp.Value].AllRegisters;

                    // Remove OTP register which are also in excludeRegs from available registers to write to
                    if (OTPRegisters != null) { allRegs.RemoveAll(x => OTPRegisters.Contains(x.Address)); }
                    // Remove registers that should not be written over in this specific device's process of config file writing
                    allRegs.RemoveAll(x => RegistersToSkipInBatchWrite.Contains(x.Address));

                    // Only the device that was active before the load has its values copied into
                    // the GUI model up front. The REVID, reset and device-ID exclusions here
                    // affect only this model copy. dataToWrite is built from allRegs as it stands
                    // after the removals above.
                    if (kvp.Key == prevI2CAddr)
                    {
                        // Load config file values to 'hexValues' of registers in GUI Reg map
                        foreach (RegisterAddressValuePair x in allRegs)
                        {
                            // Exclusions of Registers
                            if (hasRevID && x.Address == RevIDAddress) { continue; }
                            if (x.Address == RSTAddress) { continue; }
                            if (DevIDAddress2Bytes != null && (x.Address == DevIDAddress2Bytes[0] || x.Address == DevIDAddress2Bytes[1])) { continue; }

                            GlobalBFC.BFC.setValueOfByte(x.Address, x.Value);
                        }
                    }

                    // Each pair is converted with RegisterAddressValuePair's explicit cast to an
                    // address/value tuple.
                    List<Tuple<int, int>> dataToWrite = allRegs.Select(x => (Tuple<int, int>)x).ToList();
                    List<RegisterAddressValuePair> trimmedAddresses;

                    // The returned groups each carry condition registers and a register block.
                    // trimmedAddresses receives pairs that are written separately after all
                    // groups, and dataToWrite is passed by ref, so the call may change it.
                    List<RegistersWithConditions> registersGroupedByConditions = AddWriteConditions(ref dataToWrite, out trimmedAddresses);

                    // Test mode is entered only when the device is not already in it and the file
                    // writes at least one test-only address. It is left again after this device's
                    // writes. The lookup uses Universals.I2C_ADDRESS, which equals kvp.Key at this
                    // point.
                    bool isTestMode = false;
                    if (!DevAddr_to_TestMode[Universals.I2C_ADDRESS])
                    {
                        if (allRegs.Any(x => GlobalBFC.BFC.getAllHexAddresses_TestOnly().Contains(x.Address)))
                        {
                            isTestMode = true;
                            enterDeviceTestMode();
                        }
                    }

                    // allWritesSucceeded starts true and is ANDed with each group write of every
                    // device, so it is true only when every group write of every processed device
                    // succeeded; it is what the method returns as success.
                    // Start writing regs by groups
                    foreach (RegistersWithConditions regGroup in registersGroupedByConditions)
                    {
                        // Each condition register is written as a single byte before its group's
                        // block write and mirrored into the model. Only the block writes count
                        // toward allWritesSucceeded. For the active device, the enable state is
                        // refreshed after each condition.
                        foreach (RegisterAddressValuePair conditionReg in regGroup.Conditions)  // Conditions of this RegGroup
                        {
                            I2C_writeByteAndLog(conditionReg.Address, conditionReg.Value);
                            GlobalBFC.BFC.setValueOfByte(conditionReg.Address, conditionReg.Value);

                            if (kvp.Key == prevI2CAddr)
                                updateGUIENState();
                        }

                        // Write RegGroup
                        allWritesSucceeded &= I2C_writeBytesAndLog(regGroup.Registers.Select(x => (Tuple<int, int>)x).ToList());
                    }

                    // Lastly, write the data where configuration data takes precedence over register conditions
                    foreach (RegisterAddressValuePair x in trimmedAddresses)
                    {
                        // These single-byte writes come after every group, so their values are
                        // what the device holds at the end. Their results are not part of the
                        // returned success.
                        I2C_writeByteAndLog(x.Address, x.Value);
                        GlobalBFC.BFC.setValueOfByte(x.Address, x.Value);
                    }

                    if (blockDiagramForm != null)
                    {
                        blockDiagramForm.UpdateAllBitFields();
                    }
                    updateGUIENState();

                    // Leaves test mode only when this iteration entered it.
                    if (isTestMode)
                        exitDeviceTestMode();

                    // Maximum is divided by the device count with integer division before scaling.
                    // For example, Maximum 100, four bus devices and the second device processed
                    // give 25 × 2 × 0.99 = 49.5, stored as 49.
                    toolStripProgressBar1.Value = (int)(toolStripProgressBar1.Maximum / I2CAddressesOnBus.Count() * devicesProcessed * 0.99);
                    Application.DoEvents();

                    // Reached only after a device's writes have finished, so one loaded device is
                    // enough for the load not to count as canceled.
                    fileCanceledManually = false;
                }

                Universals.I2C_ADDRESS = prevI2CAddr;

                // After at least one device was loaded, every register is read back from the
                // device so the grid shows the hardware state for the restored active address.
                if (!fileCanceledManually)
                    buttonReadAll_Click(loadSettingsToolStripMenuItem, null);
            }

            // The bar is shown full and then reset, so it ends at Minimum on every path.
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            fileLoadCancelled = fileCanceledManually;
            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;

            Application.DoEvents();
            Cursor.Current = Cursors.Default;
            Universals.configFileLoading = false;
            return allWritesSucceeded;
        }

        /// <summary>
        /// Writes each PDM generator pair to the FPGA, with address and value cast to byte so only
        /// their low 8 bits are sent; for example, 0x1A5 becomes 0xA5. Results are ANDed, so one
        /// failure makes the result false but the remaining writes are still attempted. In demo
        /// mode, or for an empty list, it returns true without writing.
        /// </summary>
        private bool loadFPGAConfigData(List<RegisterAddressValuePair> pdmData)
        {
            bool success = true;

            if (!demoMode)
            {
                foreach (var item in pdmData)
                {
                    success &= ai2_FPGA_WriteByte((byte)item.Address, (byte)item.Value);
                }
            }

            return success;
        }

        /// <summary>
        /// Same pattern as loadFPGAConfigData for the SoundWire master: the address is passed
        /// unchanged, only the value is cast to byte, and demo mode writes nothing and reports
        /// success.
        /// </summary>
        private bool loadSWConfigData(List<RegisterAddressValuePair> swData)
        {
            bool success = true;

            if (!demoMode)
            {
               foreach (var item in swData)
                {
                    success &= ai2_SoundWire_Master_WriteByte(item.Address, (byte)item.Value);
                }
            }

            return success;
        }

        #region File Export Functionality

        /// <summary>
        /// Writes the register map source text to
        /// Desktop\&lt;product&gt;_Exported_Files\Register_Map. This works only when regmapSource
        /// is "pdp"; any other source shows a message and writes nothing.
        /// </summary>
        private void exportIPXACTXMLToRegMapFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string folderNameOne = "Register_Map";
            string fileDirectory = desktop + "\\" + Application.ProductName + "_Exported_Files\\" + folderNameOne;
            string exportXMLFileName = "";
            string xmlText = "";
            
            if(regmapSource == "pdp")
            {
                xmlText = guiInfo.PDPXMLFile;
                // The dots are removed from the version in the file name; for example, exeVer
                // "1.2.3" gives "<product>_pdp_regmap_123.txt".
                exportXMLFileName = this.ProductName + "_pdp_regmap_" + this.exeVer.Replace(".", "") + ".txt";
            }
            else
            {
                MessageBox.Show("Unable to find an appropriate regmap file to export.");
                return;
            }

            string fileName = fileDirectory + "\\" + exportXMLFileName;

            if(!Directory.Exists(fileDirectory))
            {
                // CreateDirectory also creates the intermediate <product>_Exported_Files folder.
                Directory.CreateDirectory(fileDirectory);
            }

            // WriteAllText overwrites any earlier export of the same version.
            File.WriteAllText(fileName, xmlText);
        }

        /// <summary>
        /// Generates a C header from the model's register dictionary. The header has an include
        /// guard and one typedef enum holding, for each register, a comment, an address enumerator
        /// and mask/shift enumerators for each bitfield. The file name carries the current date in
        /// year_month_day form, so exports on different days do not overwrite each other.
        /// </summary>
        private void exportHFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /*** Get Text ***/
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string folderNameTwo = "Register_Definition";
            string fileDirectoryToBe = desktop + "\\" + Application.ProductName + "_Exported_Files\\" + folderNameTwo;

            var dateConst = "_{0}.h";
            var dateToday = DateTime.Now.Date;

            String fileNameForHFile = Application.ProductName + string.Format(dateConst, dateToday.ToString("yyyy_MM_dd"));
            String filePathForHFile = fileDirectoryToBe + "\\" + fileNameForHFile;

            string newLine = "\r\n";
            string outputText = "";

            outputText += "/*" + newLine;

            outputText += "*  " + Application.ProductName + ".h" + newLine;
            outputText += "*" + newLine;
            outputText += "*  Generated by Example Semiconductor" + newLine;
            outputText += "*  Search for #BYHAND for flags on special cases to fix by hand" + newLine;
            outputText += "*  #BYHAND width >= 5: " + newLine;
            outputText += "*/" + newLine;

            outputText += "#ifndef __" + Application.ProductName.ToString() + "_REGISTERDEFS_H" + newLine;
            outputText += "#define __" + Application.ProductName.ToString() + "_REGISTERDEFS_H" + newLine;
            outputText += newLine + newLine;

            outputText += "typedef enum" + newLine;
            outputText += "{" + newLine;

            foreach (KeyValuePair<string, List<RegmapInputReader.BitField_byAddr>> entry in GlobalBFC.BFC.hexaddress_to_BitFields_Dict)
            {
                // Registers whose first bitfield has key "T" (quotes removed) are left out. Only
                // the first bitfield of each register is checked.
                if (entry.Value[0].key.Replace("\"", "") == "T")
                    continue;

                string addressName = entry.Value[0].addressName;
                string formattedAddressName = addressName.Replace(" ", "_");

                //The addresses may not all be the same length
                string hexAddress;
                // address_length picks the hex padding. Length 4 turns 0x1A into 0x001A, length 2
                // gives 0x1A, and any other length uses the minimal digits.
                if (entry.Value[0].address_length == 4)
                    hexAddress = "0x" + entry.Value[0].address.ToString("X4");
                else if (entry.Value[0].address_length == 2)
                    hexAddress = "0x" + entry.Value[0].address.ToString("X2");
                else
                    hexAddress = "0x" + entry.Value[0].address.ToString("X");

                outputText += string.Format("// {0} (Address {1}){2}", addressName, hexAddress, newLine);

                string temp2;

                temp2 = string.Format("{0}_{1}", Application.ProductName, formattedAddressName, newLine);
                addFormattingSpace(ref temp2);
                outputText += string.Format("{0}= {1},{2}", temp2, hexAddress, newLine);

                foreach (RegmapInputReader.BitField_byAddr bitField in entry.Value)
                {
                    // The mask is 2^width − 1 and the shift is the left bit minus width plus 1.
                    // For example, a field spanning bits 6 to 4 has startBit_leftSide 6 and width
                    // 3, giving mask 0x7, shift 4 and the entry "(0x7 << 4)".
                    string hexMask = string.Format("0x{0:X}", (int)Math.Pow(2, bitField.width) - 1);
                    string bitShift = (bitField.startBit_leftSide - bitField.width + 1).ToString(); //+#BITS -#BITS

                    // Ensure BITS in high width are probably implemented via BYHAND directly
                    if (bitField.width >= 5)
                    {
                        // Fields of width 5 or more get a #BYHAND marker and only a mask entry.
                        // Widths above 8 use a fixed (0xFF << 0) in place of the computed mask.
                        outputText += "//#BYHAND width >= 5:" + newLine;

                        temp2 = string.Format("{0}_{1}_{2}_Mask", Application.ProductName, formattedAddressName, bitField.name.Split('[')[0]);
                        addFormattingSpace(ref temp2);
                        if (bitField.width > 8)    //Textbox width in GUI is 8
                            outputText += string.Format("{0}= (0xFF << 0),{1}", temp2, newLine);
                        else
                        {
                            outputText += string.Format("{0}= ({1} << {2}),{3}", temp2, hexMask, bitShift, newLine);
                        }
                    }
                    else
                    {
                        // Fields of width 2 to 4 get a _Mask entry, a placeholder comment and one
                        // enumerator per possible value. Single-bit fields get one entry under the
                        // plain field name.
                        temp2 = string.Format("{0}_{1}_{2}", Application.ProductName, formattedAddressName, bitField.name.Split('[')[0]);
                        if (bitField.width > 1)
                        {
                            temp2 += "_Mask";
                            addFormattingSpace(ref temp2);
                            outputText += string.Format("{0}= ({1} << {2}),{3}", temp2, hexMask, bitShift, newLine);
                            outputText += string.Format("//Specific_bit_values_go_here ({0} width = {1}){2}", bitField.name.Split('[')[0], bitField.width, newLine);

                            // Value definitions for each possible value of the bitfield
                            int valueCount = (int)Math.Pow(2, bitField.width);
                            // Lists every value the field can hold, shifted into place; for
                            // example, width 2 with shift 4 yields four entries, (0x0 << 4)
                            // through (0x3 << 4).
                            for (int fieldValue = 0; fieldValue < valueCount; fieldValue++)
                            {
                                temp2 = string.Format("{0}_{1}_{2}_", Application.ProductName, formattedAddressName, bitField.name.Split('[')[0]);
                                addFormattingSpace(ref temp2);
                                outputText += string.Format("{0}= (0x{1:X} << {2}),{3}", temp2, fieldValue, bitShift, newLine);
                            }
                        }
                        else
                        {
                            addFormattingSpace(ref temp2);
                            outputText += string.Format("{0}= ({1} << {2}),{3}", temp2, hexMask, bitShift, newLine);
                        }
                    }
                }
                outputText += newLine;
            }

            // The enum's typedef name is the product name followed by "Registers".
            outputText += "} " + Application.ProductName + "Registers;" + newLine;
            outputText += newLine;

            outputText += "#endif // __" + Application.ProductName + "_REGISTERDEFS_H" + newLine;
            outputText += newLine;

            //If target directory DOES NOT Exist, create directory
            if (!File.Exists(fileDirectoryToBe))
            {
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(fileDirectoryToBe);
            }

            File.WriteAllText(filePathForHFile, outputText);
        }

        /// <summary>
        /// Pads str with spaces to 66 characters so the "=" signs line up in the header. A
        /// 60-character name gets 6 spaces and ends at 66. A name of 66 characters or more gets
        /// exactly one space, so 70 becomes 71.
        /// </summary>
        private void addFormattingSpace(ref string str)
        {
            if(str.Length < 66)
            {
                int numCharsToAdd = 66 - str.Length;

                for(int index = 1; index < numCharsToAdd + 1; index++)
                {
                    str += " ";
                }
                return;
            }

            str += " ";
        }

        /// <summary>
        /// Copies the embedded revision history resource into
        /// Desktop\&lt;product&gt;_Exported_Files\GUI_Revision_History, with the version's dots
        /// removed in the file name. Any exception ends the export without a file or a message.
        /// This includes a missing resource, whose null stream makes the StreamReader constructor
        /// throw.
        /// </summary>
        private void exportRevisionHistoryFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                /*** Grab Text ***/
                string revisionHistoryText = "";
                revisionHistoryText = new StreamReader(Assembly.GetEntryAssembly().GetManifestResourceStream(Application.ProductName + ".RevisionHistory_" + Application.ProductName + ".txt")).ReadToEnd();

                /*** Set up File Directory ***/
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                string folderNameThree = "GUI_Revision_History";
                string fileDirectoryThree = desktop + "\\" + Application.ProductName + "_Exported_Files\\" + folderNameThree;
                string fileNameThree = Application.ProductName + "_RevHistory_" + this.exeVer.Replace(".", "") + ".txt";
                string filePlusExtensionAndDirectoryThree = fileDirectoryThree + "\\" + fileNameThree;

                /*** Write the file to the specific location ***/
                if (!File.Exists(fileDirectoryThree))
                {
                    Directory.CreateDirectory(fileDirectoryThree);
                }

                File.WriteAllText(filePlusExtensionAndDirectoryThree, revisionHistoryText);
            }
            catch
            {
                //Do nothing
            }
        }

        #endregion

        private string getDateAsString()
        {
            /* Gets day of current month */
            string tempDay = DateTime.Now.Day.ToString();
            /* Gets month as an int */
            string tempMonth = DateTime.Now.Month.ToString();
            /* Gets year */
            String tempYear = DateTime.Now.Year.ToString();

            // The parts are not zero-padded; for example, the 7th of March gives "3_7_" followed
            // by the four-digit year.
            return tempMonth + "_" + tempDay + "_" + tempYear;
        }

        /// <summary>
        /// The grid is rebuilt before every register is read back, so the values read land in the
        /// new rows. The device-ID display is refreshed for the current address only when device-ID
        /// registers exist.
        /// </summary>
        private void redrawRegMap()
        {
            // This funcion will force the GUI to redraw after re-reading bitfield_config
            populateRegmap();
            buttonReadAll_Click(this, EventArgs.Empty);
            if (devID_regs.Count > 0)
            {
                updateGUI_DevID(dict_I2C_ADDR_TO_DEVID[Universals.I2C_ADDRESS]);
            }
        }

        /// <summary>
        /// Handles four cases: the header row, an empty cell, the address-name column and the bit
        /// columns. Clicking the address name reads that register from the device. Clicking a bit
        /// column flips that bit in the model and writes the whole register back. Any other cell
        /// only clears the selection.
        /// </summary>
        private void dataGridViewCtrlReg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                // User clicked on a Header Column
                dataGridViewCtrlReg.ClearSelection();
                return;
            }
            else if (dataGridViewCtrlReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                // User clicked on a cell that was not populated with any values
                dataGridViewCtrlReg.ClearSelection();
                return;
            }
            else if (e.ColumnIndex == regMap.bfCol("address_name"))
            {
                dataGridViewCtrlReg.ClearSelection();
                // User clicked on the Address NAME
                int addr = Convert.ToInt32(dataGridViewCtrlReg.Rows[e.RowIndex].Cells[0].Value.ToString().Remove(0, 2), 16);
                int val;

                // If the read fails, the model and the grid keep their previous values.
                if (!I2C_readByteAndLog(addr, out val))
                    return;

                GlobalBFC.BFC.setValueOfByte(addr, val);

                // Update value displayed in hex in GUI
                dataGridViewCtrlReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = string.Format("0x{0:X2}", val);

                // Update the GUI - make bold if necessary
                regMap.updateBoldnessFromBFC(e.RowIndex, addr, dataGridViewCtrlReg);
                if (blockDiagramForm != null) {
                    blockDiagramForm.UpdateAllBitFields();
                }

                // See if additional interrupt status window needs to be updated
                if (GlobalBFC.BFC.isInterruptReg(addr))
                {
                    if (interruptStatusForm != null) interruptStatusForm.updateInterruptPanel();
                }
            }
            else if (e.ColumnIndex >= regMap.bfCol(7) && e.ColumnIndex <= regMap.bfCol(0))
            {
                // User clicked on a bit that toggled
                string temp = dataGridViewCtrlReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                // A cell may show a bit range in brackets. The text is cut at the first "[", so
                // "NAME[2:0]" becomes "NAME", the name used for the block diagram update.
                temp = temp.Contains("[") ? temp.Substring(0, temp.IndexOf("[")) : temp;

                // Useful values
                dataGridViewCtrlReg.ClearSelection();
                int addr = Convert.ToInt32(dataGridViewCtrlReg.Rows[e.RowIndex].Cells[0].Value.ToString().Remove(0, 2), 16);
                // getValueWithoutExcludedBitFields handled case where reading reg is triggered by another operation (like adc_trim) 
                prev_RegValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(addr);
                // Bit 7 sits in column 2 and bit 0 in column 9, so the bit is 9 minus the column;
                // for example, column 4 is bit 5.
                int bitPosition = - e.ColumnIndex + 7 + 2;

                // FlipBit returns the bit's new value, which sets the cell to regular (0) or bold
                // (1). Any other value shows an error box, but the register write below still
                // happens.
                int value_of_bitToggled = GlobalBFC.BFC.FlipBit(addr, bitPosition);

                // Update GUI & Save
                switch (value_of_bitToggled)
                {
                    case 0:
                        dataGridViewCtrlReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewCtrlReg.Font, FontStyle.Regular);
                        break;
                    case 1:
                        dataGridViewCtrlReg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font(dataGridViewCtrlReg.Font, FontStyle.Bold);
                        break;
                    default:
                        MessageBox.Show("Error in dataGridViewCtlrReg_CellClick");
                        break;
                }
                // The value written is read back from the model after the flip, through
                // getValueWithoutExcludedBitFields, not computed from the old cell text.
                int newValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(addr);  //a specific rule for some specific bit to make the Setting wouldn't be influenced by reseved bits. 

                I2C_writeByteAndLog(addr, newValue);

                // Update value displayed in hex in GUI
                dataGridViewCtrlReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = "0x" + (GlobalBFC.BFC.getHexByteValue_str(newValue));
                if (blockDiagramForm != null)
                    blockDiagramForm.UpdateBitField(temp);


                // See if additional interrupt status window needs to be updated
                if (GlobalBFC.BFC.isInterruptReg(addr))
                {
                    if (interruptStatusForm != null) interruptStatusForm.updateInterruptPanel();
                }
            }
            else
            {
                dataGridViewCtrlReg.ClearSelection();
            }
        }

        /// <summary>
        /// Applies a hex value typed into the grid. The previous model value is saved first. The
        /// entry is validated, and validateHexEntry may reformat strVal. An invalid entry restores
        /// the old value and returns before the selection is cleared. A valid one updates the model
        /// and boldness, writes the device, refreshes the other views and is passed to
        /// CheckForTestEntrySequence. Any exception shows "Invalid Entry".
        /// </summary>
        private void dataGridViewCtrlReg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int addr = Convert.ToInt32(dataGridViewCtrlReg.Rows[e.RowIndex].Cells[regMap.bfCol("address")].Value.ToString().Remove(0, 2), 16);
                // getValueWithoutExcludedBitFields handled case where reading reg is triggered by another operation (like adc_trim) 
                prev_RegValue = GlobalBFC.BFC.getValueWithoutExcludedBitFields(addr);

                string strVal = dataGridViewCtrlReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value.ToString();

                //if not valid, reset it (validation is done in the call)
                if (!validateHexEntry(ref strVal, false))
                {
                    // The cell reverts to the saved model value as two hex digits; for example, 5
                    // shows as "0x05".
                    dataGridViewCtrlReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = string.Format("0x{0:X2}", prev_RegValue);
                    return;
                }

                //For the use of formatting (like padding zero) and validation, "hex_value" output as hex is rewritten.
                dataGridViewCtrlReg.Rows[e.RowIndex].Cells[regMap.bfCol("hex_value")].Value = strVal;

                // strVal has passed validation and starts with "0x", so removing two characters
                // leaves the hex digits to parse.
                int val = Convert.ToInt32(strVal.Remove(0, 2).ToString(), 16);

                GlobalBFC.BFC.setValueOfByte(addr, val);
                regMap.updateBoldnessFromBFC(e.RowIndex, addr, dataGridViewCtrlReg);

                // Write value unconditionally to the I2C device
                I2C_writeByteAndLog(addr, val);

                // Update BFC and BFD with the new value
                if (blockDiagramForm != null)
                    blockDiagramForm.UpdateAllBitFields();

                // See if additional interrupt status window needs to be updated
                if (GlobalBFC.BFC.isInterruptReg(addr))
                {
                    if (interruptStatusForm != null) interruptStatusForm.updateInterruptPanel();
                }

                // Each accepted address and value is passed on only after it has been written to
                // the device.
                CheckForTestEntrySequence(addr, val);
                
            }
            catch
            {
                MessageBox.Show("Invalid Entry");
            }
            this.dataGridViewCtrlReg.ClearSelection();
        }
    }

}
