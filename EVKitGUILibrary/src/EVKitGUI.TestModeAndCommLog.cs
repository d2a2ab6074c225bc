/*
 * Switches the form between its normal and test-mode views and tracks test mode per device in two
 * dictionaries keyed by the current I2C address: DevAddr_to_TestMode is the device-side state and
 * DevAddr_to_TestModeUserActivated records activation from the GUI. Test mode is entered by a
 * subscribed custom handler, skipped in demo mode, or by writing the TestModeCode bytes; it can
 * also be unlocked by typing the two code values into the test-mode register in order. Exiting
 * clears both flags, then runs the custom exit handler or reads the revision ID. The rest exports
 * bit-field data to text and CSV files, formats communication log entries through GUILogger, wraps
 * firmware banner get and set, and handles a manual register read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Globalization; // for NumberStyles.HexNumber
using Microsoft.Win32; // for SafeHandleWin32;


using EVKitGUILibrary;
using WelrevexStyle;

namespace EVKitGUILibrary
{
    public partial class EVKitGUI : Form
    {
        #region Test Mode Entry and Exit methods
        /// <summary>
        /// Reveals the test-register tab and the test-only menu items, buttons and status icon. It
        /// ends by pumping pending messages so the changes paint, then blocks the UI thread for 250
        /// ms.
        /// </summary>
        public void showGUITestMode()
        {
            makeTabPageVisible(this.tabPageTestRegisters);

            // The DSP registers tab is only involved for DSM-capable devices.
            if (Audio.Universals.dsmCapable)
                showDSPRegistersTab();

            saveCtrlAndTest.Visible = true;
            exportIPXACTXMLToRegMapFileToolStripMenuItem.Visible = true;
            exportToolStripMenuItem.Visible = true;
            exportRevisionHistoryFileToolStripMenuItem.Visible = true;
            // Set before the block diagram and register map are refreshed below, so any of them
            // that read this flag see the new state.
            Audio.Universals.testRegisterShown = true;

            if (blockDiagramForm != null)
                blockDiagramForm.UpdateDialogComponentsVisibility();

            // Whenever the End User Test Mode is entered and exited, redrawRegMap is called.
            redrawRegMap();

            welrevexButtonEnterTestMode.Visible = true;
            welrevexButtonExitTestMode.Visible = true;
            labelDevTestModeStatus.Visible = true;
            welrevexButtonHideTest.Visible = true;
            readDevIDToolStripMenuItem.Visible = true;
            internalLinksToolStripMenuItem.Visible = true;
            pictureBoxDevTestModeState.Visible = true;
            testModeToolsToolStripMenuItem.Visible = true;

            // The release notes item appears here only when an internal release notes file name is
            // set.
            if (releaseNotesInternalFileName != null)
                releaseNotesToolStripMenuItem.Visible = true;

            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(250);
        }
        /// <summary>
        /// Mirrors showGUITestMode. The test-register tab is removed from the tab control rather
        /// than hidden, and showDSPRegistersTab is called again for DSM-capable devices.
        /// </summary>
        private void hideGUITestMode()
        {
            this.welrevexTabControlMain.Controls.Remove(this.tabPageTestRegisters);

            if (Audio.Universals.dsmCapable)
                showDSPRegistersTab();

            saveCtrlAndTest.Visible = false;
            exportIPXACTXMLToRegMapFileToolStripMenuItem.Visible = false;
            exportToolStripMenuItem.Visible = false;
            exportRevisionHistoryFileToolStripMenuItem.Visible = false;
            Audio.Universals.testRegisterShown = false;

            if (blockDiagramForm != null)
                blockDiagramForm.UpdateDialogComponentsVisibility();

            // Checks the non-internal releaseNotesFileName, so the item stays visible whenever
            // that name is set.
            if (releaseNotesFileName == null)
                releaseNotesToolStripMenuItem.Visible = false;

            redrawRegMap();
        }
        /// <summary>
        /// Marks the device as user-activated only when enterDeviceTestMode returns true, which it
        /// does not in demo mode. The status text and yellow icon are updated either way.
        /// </summary>
        private void welrevexButtonEnterTestMode_Click(object sender, EventArgs e)
        {
            if (enterDeviceTestMode())
            {
                // When the current address is the group address, the activation applies to every
                // device already in the dictionary.
                if (Audio.Universals.I2C_ADDRESS == Audio.Universals.I2C_GROUP_ADDRESS)
                {
                    // Iterates over a snapshot of the keys, because changing the dictionary while
                    // enumerating its live Keys collection can invalidate the enumerator.
                    foreach (int devAddr in new List<int>(DevAddr_to_TestModeUserActivated.Keys))
                        DevAddr_to_TestModeUserActivated[devAddr] = true;
                }
                else
                {
                    // The indexer adds the address if it was not yet a key.
                    DevAddr_to_TestModeUserActivated[Audio.Universals.I2C_ADDRESS] = true;
                }
            }

            writeToStatusStrip(string.Format("Test Mode Activated (Device: 0x{0})", Audio.Universals.I2C_ADDRESS.ToString("X2")), ssIndex.Alert);
            pictureBoxDevTestModeState.Image = global::EVKitGUILibrary.Properties.Resources.YellowStatus_15px;
            Application.DoEvents();
        }
        private void welrevexButtonExitTestMode_Click(object sender, EventArgs e)
        {
            // Clears both flags and runs the exit sequence before the status text and grey icon
            // are updated.
            exitDeviceTestMode();
            writeToStatusStrip(string.Format("Test Mode Deactivated (Device: 0x{0})", Audio.Universals.I2C_ADDRESS.ToString("X2")), ssIndex.Alert);
            pictureBoxDevTestModeState.Image = global::EVKitGUILibrary.Properties.Resources.GreyStatus_15px;
            Application.DoEvents();
        }

        /// <summary>
        /// Detects the unlock sequence written to TestModeRegister. Example: a write of
        /// TestModeCode[0] gives list [c0]; a following write of TestModeCode[1] finds c0, appends
        /// it, sets both flags and shows the alert. Any other value or any other register address
        /// empties the list.
        /// </summary>
        private void CheckForTestEntrySequence(int decAddress, int value)
        {
            // A write to any other register breaks the sequence.
            if (decAddress == this.TestModeRegister)
            {
                if (value == TestModeCode[0])
                {
                    // Repeated writes of the first code just add more entries, and the sequence
                    // stays armed.
                    userTwoByteInputSequence_List.Add(value);
                }
                else
                {
                    if (value == TestModeCode[1])
                    {
                        // The second code counts only if the first code appears earlier in the
                        // current unbroken run. On its own it resets the list.
                        if (userTwoByteInputSequence_List.Contains(TestModeCode[0]))
                        {
                            userTwoByteInputSequence_List.Add(value);
                            // The list is not cleared after a successful match, so a further
                            // second-code write activates again.
                            DevAddr_to_TestModeUserActivated[Audio.Universals.I2C_ADDRESS] = true;
                            DevAddr_to_TestMode[Audio.Universals.I2C_ADDRESS] = true;

                            writeToStatusStrip(string.Format("Test Mode Activated (Device: 0x{0})", Audio.Universals.I2C_ADDRESS.ToString("X2")), ssIndex.Alert);
                            pictureBoxDevTestModeState.Image = global::EVKitGUILibrary.Properties.Resources.YellowStatus_15px;
                        }
                        else
                        {
                            userTwoByteInputSequence_List.Clear();
                        }
                    }
                    else
                    {
                        userTwoByteInputSequence_List.Clear();
                    }
                }
            }
            else
            {
                userTwoByteInputSequence_List.Clear();
            }
        }
        /// <summary>
        /// Tries three paths in priority order: a subscribed custom handler, then demo mode, then
        /// the default byte writes. Returns the current device's DevAddr_to_TestMode value, which
        /// is true for the custom and default paths and false in demo mode.
        /// </summary>
        private bool enterDeviceTestMode()
        {
            if (CustomEnterTestModeSequence != null)
            {
                // The handler receives the AI3 interface, a delegate wrapping I2C_writeByteAndLog
                // and the logger method, so its writes are logged like the built-in ones. The flag
                // is then set true without checking any outcome.
                CustomEnterTestModeSequence(this, 
                                            new CustomTestModeSequenceArgs(
                                                SingletonINT.GlobalAI3.AI3,
                                                new I2CWriteByteAndLogMethod(I2C_writeByteAndLog),
                                                GUILogger.logMessage));
                DevAddr_to_TestMode[Audio.Universals.I2C_ADDRESS] = true;
            }
            else if (demoMode)
            {
                // Demo mode has no hardware to unlock, so both flags are cleared and the caller
                // skips marking the device as user-activated.
                DevAddr_to_TestMode[Audio.Universals.I2C_ADDRESS] = false;
                DevAddr_to_TestModeUserActivated[Audio.Universals.I2C_ADDRESS] = false;
            }
            else
            {
                // The code bytes are written in array order to RevIDAddress, while
                // CheckForTestEntrySequence watches TestModeRegister.
                foreach (int codeByte in TestModeCode)
                    I2C_writeByteAndLog(this.RevIDAddress, (byte)codeByte, -1);

                DevAddr_to_TestMode[Audio.Universals.I2C_ADDRESS] = true;
            }

            return DevAddr_to_TestMode[Audio.Universals.I2C_ADDRESS];
        }
        /// <summary>
        /// Clears both flags first, so they read as off even if the exit sequence that follows
        /// throws.
        /// </summary>
        private void exitDeviceTestMode()
        {
            DevAddr_to_TestModeUserActivated[Audio.Universals.I2C_ADDRESS] = false;
            DevAddr_to_TestMode[Audio.Universals.I2C_ADDRESS] = false;

            if (CustomExitTestModeSequence != null)
            {
                CustomExitTestModeSequence(this, new CustomTestModeSequenceArgs(
                                                SingletonINT.GlobalAI3.AI3,
                                                new I2CWriteByteAndLogMethod(I2C_writeByteAndLog),
                                                GUILogger.logMessage));
            }
            else
            {
                // With no custom exit handler, the only hardware action is reading the revision ID
                // of the current device.
                this.readRevID(Audio.Universals.I2C_ADDRESS);
            }
        }

        /// <summary>
        /// Reveals the developer tools menu, then pumps messages and blocks for 250 ms like
        /// showGUITestMode.
        /// </summary>
        public void showDevMode()
        {
            toolsDevToolStripMenuItem.Visible = true;
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(250);
        }

        /// <summary>
        /// Converts a chosen bit-field definition file into register-map text. The output is
        /// written to a Converted_RegisterDefinitionFiles folder on the desktop. Cancelling the
        /// dialog, or choosing a file without the marker text, writes nothing.
        /// </summary>
        private void convertBFTableToRegMapFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.DefaultExt = ".txt";
            openFileDialog1.Title = "Load SoundWire BitField Definition File for RegMap Creation";
            openFileDialog1.AddExtension = true;
            openFileDialog1.Filter =
                Application.ProductName.ToString() + " SoundWire bit field definition file (*." + openFileDialog1.DefaultExt + ")|*." + openFileDialog1.DefaultExt;
            openFileDialog1.FilterIndex = 1;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string s_fileName_long = openFileDialog1.FileName;

                // The test is case-sensitive and applies to the full path, so a folder name
                // containing the marker also passes.
                if (!s_fileName_long.Contains("BitFieldDefinition"))
                    return;

                String source;
                string s_fileName_short = Path.GetFileName(s_fileName_long);

                StreamReader sr = new StreamReader(s_fileName_long);

                RegmapInputReader.FileReader fr1 = new RegmapInputReader.FileReader();
                source = fr1.convertBFTableToRegMapFile(sr);


                string s_desktop_folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                string s_outputFolder = "Converted_RegisterDefinitionFiles";
                string s_outputFolder_and_folderPath = s_desktop_folderPath + "\\" + s_outputFolder;

                // Example: Chip_BitFieldDefinition.txt becomes Chip_.txt, then Chip_ (the text
                // before the first dot), then Chip_regmap_ followed by the date string and .txt.
                // Any further dots in the name truncate it at the first dot.
                string output_fileName_noPath = s_fileName_short.Replace("BitFieldDefinition", "").Split('.')[0] + "regmap_" + getDateAsString() + ".txt";

                string s_outputFilePathAndName_long = s_outputFolder_and_folderPath + "\\" + output_fileName_noPath;

                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(s_outputFolder_and_folderPath))
                {
                    Directory.CreateDirectory(s_outputFolder_and_folderPath);
                }

                // write the RegMap area listing struct [[]] to a file, to be read in and parsed when "Load RegMap" is clicked
                System.IO.File.WriteAllText(s_outputFilePathAndName_long, source);
            }
        }

        /// <summary>
        /// Builds a CSV with one row per entry of BitField_List, showing the address as four
        /// uppercase hex digits. Nothing is written if the save dialog is cancelled.
        /// </summary>
        private void generateBFTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string s1 = "Bit Field Name,Register Address,Width,Access Type\n";

            foreach (RegmapInputReader.BitField bf1 in GlobalBFC.BFC.BitField_List)
            {
                s1 += bf1.name + ",0x" + bf1.address.ToString("X4") + "," + bf1.width.ToString() + "," + bf1.type + "\n";
            }

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(saveFileDialog1.FileName, s1);
            }
        }

        /// <summary>
        /// Builds a register table from BitField_byAddr_List, accumulating each register's default
        /// value and mask across its fields. It relies on the list being ordered by ascending
        /// address. The first row's name and type come from BitField_List[0], so an empty list
        /// throws.
        /// </summary>
        private void generateRegMapTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string s1 = "Register Address,Register Name,Access Type,Default POR,Mask" + "\n" +
                        "0x" + GlobalBFC.BFC.BitField_List[0].address.ToString("x4") + "," + GlobalBFC.BFC.BitField_List[0].addressName + "," + GlobalBFC.BFC.BitField_List[0].type + ",";

            int visitedAddress = GlobalBFC.BFC.BitField_List[0].address;
            int currDec = visitedAddress;
            int running_regMask_byAddr = 0;
            int running_regDefault_byAddr = 0;

            foreach (RegmapInputReader.BitField_byAddr bf1 in GlobalBFC.BFC.BitField_byAddr_List)
            {
                currDec = bf1.address;
                // Only a strictly higher address starts a new row. A field at the same or a lower
                // address is folded into the row being built.
                if (currDec > visitedAddress)
                {
                    // Closes the previous row with its default and mask as at least two lowercase
                    // hex digits, then opens the row for the new address.
                    s1 += "0x" + running_regDefault_byAddr.ToString("x2") + ",0x" + running_regMask_byAddr.ToString("x2") + "\n0x" +
                    bf1.address.ToString("x4") + "," + bf1.addressName + "," + bf1.type + ",";

                    running_regMask_byAddr = 0;
                    running_regDefault_byAddr = 0;

                    visitedAddress = currDec;
                }
                // Shifts the field's binary default to its lowest bit, which is startBit_leftSide
                // - width + 1. Example: startBit_leftSide 5, width 3 and defaults 101 give 5
                // shifted left by 3, which is 40 (0x28).
                running_regDefault_byAddr += Convert.ToInt32(System.Math.Pow(2, bf1.startBit_leftSide - bf1.width + 1)) * Convert.ToInt32(bf1.defaultBits, 2);

                // Adds one bit per position from the lowest bit up to startBit_leftSide. For the
                // same example, bits 3, 4 and 5 give 8 + 16 + 32 = 56 (0x38).
                for (int k = bf1.startBit_leftSide - bf1.width + 1; k < bf1.startBit_leftSide + 1; k++)
                {
                    running_regMask_byAddr += Convert.ToInt32(System.Math.Pow(2, k));
                }
            }

            // Closes the last register's row, which the loop never closes.
            s1 += "0x" + running_regDefault_byAddr.ToString("x2") + ",0x" + running_regMask_byAddr.ToString("x2") + "\n";

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(saveFileDialog1.FileName, s1);
            }
        }
        #endregion // Test Mode Entry and Exit methods

        #region AI Communication 
        /// <summary>
        /// Maps a log type to the label shown in the communication log; any type not listed gives
        /// an empty string. Both AI2 SWMST types produce the same labels as the AI2 FPGA types.
        /// </summary>
        private string getOperationTypeString(EVKitGUI.LogType device)
        {
            String deviceString = "";

            switch (device)
            {
                case EVKitGUI.LogType.DUTREAD:
                    deviceString = "READ " + Application.ProductName;
                    break;
                case EVKitGUI.LogType.DUTWRITE:
                    deviceString = "WRITE " + Application.ProductName;
                    break;
                case EVKitGUI.LogType.AI1READ:
                    deviceString = "READ AUDINT001";
                    break;
                case EVKitGUI.LogType.AI1WRITE:
                    deviceString = "WRITE AUDINT001";
                    break;
                case EVKitGUI.LogType.AI2READFPGA:
                    deviceString = "READ AI2 FPGA";
                    break;
                case EVKitGUI.LogType.AI2WRITEFPGA:
                    deviceString = "WRITE AI2 FPGA";
                    break;
                case EVKitGUI.LogType.AI2READSWMST:
                    deviceString = "READ AI2 FPGA";
                    break;
                case EVKitGUI.LogType.AI2WRITESWMST:
                    deviceString = "WRITE AI2 FPGA";
                    break;
            }
            return deviceString;
        }

        /// <summary>
        /// Logs one time-stamped success or failure line, then the address and data. Data defaults
        /// to -1 when the caller passes none.
        /// </summary>
        private void logCommActivity_RWByte(EVKitGUI.LogType RW, bool commResult, int regAddr, int data = -1)
        {
            string commResultMessage = string.Format(getOperationTypeString(RW) + " ... {0}",commResult ? "Successful" : "Fail");

            GUILogger.logMessage_TimeStamp(commResultMessage, Logger.logAction.bufMsg);
            GUILogger.logMessage_AddrData(regAddr, data);
            Application.DoEvents();
        }

        private void logCommActivity_RWBytes(EVKitGUI.LogType RW, bool commResult, int regAddr, byte[] data, byte cnt)
        {
            string commResultMessage = string.Format(getOperationTypeString(RW) + " ... {0}", commResult ? "Successful" : "Fail");

            // The label shows the byte count, for example dataBuffer[4], and the same count tells
            // the logger how many bytes of data to print.
            string dataBufferArrayStr = string.Format("dataBuffer[{0}]", cnt);

            GUILogger.logMessage_TimeStamp(commResultMessage, Logger.logAction.bufMsg);
            GUILogger.logMessage_ByteArray(dataBufferArrayStr, cnt, data);
            Application.DoEvents();
        }

        private void logCommActivity_ReadData(List<Tuple<int, int>> listRegVal)
        {
            GUILogger.logMessage_ReadData_List(listRegVal);
        }
        #endregion // AI Communication 

        #region FW utility methods
        /// <summary>
        /// Fills strBanner through the read/write singleton, then logs the banner that came back.
        /// </summary>
        private void readInterfaceFirmwareBanner(ref string strBanner)
        {
            SingletonRW.GlobalRW.GRW.getFirmwareBanner_operator(ref strBanner);
            this.GUILogger.logMessage(string.Format("Get Firmware Banner -> {0}" + Environment.NewLine, strBanner), Logger.logAction.bufMsg);
        }

        /// <summary>
        /// Sends the banner through the read/write singleton, then logs what was sent.
        /// </summary>
        private void setInterfaceFirmwareBanner(string strBanner)
        {
            SingletonRW.GlobalRW.GRW.setFirmwareBanner_operator(strBanner);
            this.GUILogger.logMessage(string.Format("Set Firmware Banner <- {0}" + Environment.NewLine, strBanner), Logger.logAction.bufMsg);
        }
        #endregion // FW utility methods

        #region Utility Methods 
        /// <summary>
        /// Empties only the on-screen log box.
        /// </summary>
        private void welrevexButtonClearCommLog_Click(object sender, EventArgs e)
        {
            richTextBoxLog.Clear();
        }
        /// <summary>
        /// Reads one register at the address typed as hex. Invalid text resets the box to 0x and
        /// nothing is read. The value read is logged by I2C_readByteAndLog, not used here, and any
        /// exception is swallowed.
        /// </summary>
        private void welrevexButtonRead_Click(object sender, EventArgs e)
        {
            int data;
            string regAddr_string;

            try
            {
                regAddr_string = textBoxRegAddr.Text.ToString();
                int regAddr_int;

                if (this.validateHexEntry(ref regAddr_string, true))
                    regAddr_int = System.Convert.ToInt32(regAddr_string.ToString(), 16);
                else
                {
                    textBoxRegAddr.Text = "0x";
                    return;
                }
                I2C_readByteAndLog(regAddr_int, out data);
            }
            catch { return; }
        }
        private void textBoxRegAddr_Enter(object sender, EventArgs e)
        {
            TextBoxSelectOnEnter(sender);
        }
        #endregion // Utility Methods 

        /// <summary>
        /// Disposes the designer components container only when called with disposing true, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
