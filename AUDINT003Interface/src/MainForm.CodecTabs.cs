/*
 * Drives the main window's device tabs: it finds I2C devices behind the USB bridge, decides from
 * the selected address and target interface which tabs may be used, and turns control actions into
 * register reads and writes on myAudioDevice. UpdateModeSelection is the hub; it runs whenever the
 * address combo or the interface radio button changes, and FindAllI2CDevices fills the combo it
 * reads. Board and audio handlers map each checkbox or combo to a register bit or field.
 * btnBoardCtrlUpdate_Click reads those same bits back into the controls, and setting the controls
 * fires the write handlers again. timer1 polls clock detection to refresh the sample rate, while
 * btnReadIDPin_Click turns the ID register into volts, ohms and running min/max figures.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using WelrevexStyle;
using WelrevexStyle.Common.Helpers;
using AUDINT003Comms;
using AUDINT003Comms.Devices;
using AUDINT003Comms.Logic.Devices;
using AUDINT003Comms.Model;
using OfficeOpenXml;

namespace AUDINT003Interface
{
    public partial class MainForm
    {
        /// <summary>
        /// Win32 import that hides the text caret of the window whose handle is passed;
        /// DgvGpio_MouseClick applies it to the GPIO grid so no blinking caret shows in its cells.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool HideCaret(IntPtr hWnd);

        private enum format { NoPrefix, Prefix, Decimal };

        /// <summary>
        /// Sets the window title, icon, page colours and tool-strip renderers, then hands the
        /// status strip and tab control to SB and TabTransition. The controls it touches must
        /// already exist, so it has to run after InitializeComponent.
        /// </summary>
        private void InitializeGUI()
        {
            #region Window Title and Icon

            Version build = Assembly.GetExecutingAssembly().GetName().Version;
            this.Text = string.Format("AUDINT3 Interface Application - v{0}.{1}.{2}.{3}", build.Major, build.Minor, build.Revision, build.Build);
            Icon = Properties.Resources.welrevex_icon;

            #endregion

            #region Page Setup

            // Pages without their own background colour, such as the DSP page, are painted white
            // here like the rest.
            foreach (TabPage page in tcTabs.TabPages)
                page.BackColor = System.Drawing.Color.White;

            #endregion

            #region Style

            ToolStripRenderer MessageRenderer = new ToolStripProfessionalRenderer(new ToolStripStatusColorSchema());
            ssStatus.Renderer = MessageRenderer;
            ssStatus.RenderMode = ToolStripRenderMode.Professional;
            ssStatus.SizingGrip = false;

            ToolStripRenderer ToolRenderer = new ToolStripProfessionalRenderer(new ToolStripMenuColorSchema());
            msMenus.Renderer = ToolRenderer;
            msMenus.RenderMode = ToolStripRenderMode.Professional;

            #endregion

            #region Status Bar

            // SB receives the status strip as its output target; TabTransition gets both the tab
            // control and the status strip so tab changes can be reported there.
            SB.Setup(ssStatus);
            TabTransition.Setup(this.tcTabs, this.ssStatus);

            #endregion
        }

        /// <summary>
        /// Recomputes which tabs and buttons are usable from two inputs: the address combo text,
        /// and whether the DUT (I2C1) or local (I2C2) radio button is checked. It also starts or
        /// stops timer1, which polls the audio clocks.
        /// </summary>
        private void UpdateModeSelection()
        {
            // The raw combo text is stored. It is "Not Found" or empty when no device is
            // available.
            TargetDeviceAddress = cmbI2CSlaveAddress.Text;

            {
                // Everything starts disabled and the branches below switch back on only what the
                // current selection allows. tpDSP and btnI2CDeviceSearch are not re-enabled on any
                // path in this method.
                tpBoardCtrl.Enabled = false;
                tpI2C.Enabled = false;
                tpAudioControl.Enabled = false;
                tpSequences.Enabled = false;
                tpDSP.Enabled = false;
                tpAuxControls.Enabled = false;
                timer1.Enabled = false;
                btnI2CDeviceSearch.Enabled = false;
                btnI2CExecute.Enabled = false;
            }
            {
                // Execute is usable again whatever address is chosen, so raw transfers stay
                // possible even with no device found.
                btnI2CExecute.Enabled = true;
            }


            //If the device address has not been found, the I2C Tab is the only one available
            if ((cmbI2CSlaveAddress.Text == "Not Found") || (cmbI2CSlaveAddress.Text == ""))
            {
                //If the USB Bridge is not serving a Target Device, disable all controls except I2C
                tpBoardCtrl.Enabled = false;
                // With no usable address only the I2C page stays active, and timer1 is kept off
                // because there is no target to poll.
                tpI2C.Enabled = true;
                tpAudioControl.Enabled = false;
                tpSequences.Enabled = false;
                tpDSP.Enabled = false;
                tpAuxControls.Enabled = false;
                timer1.Enabled = false;

                dgvDSPBiquadCoefficients.Enabled = false;
            }
            else if (cmbI2CSlaveAddress.Text != "Not Found")
            {
                // Pending window messages are processed before the tab state is changed further.
                Application.DoEvents();

                // DUT interface selected: the codec tabs stay off, final_report_tally restarts at
                // 0 and the biquad grid is locked.
                if (rbI2CTargetI2C1.Checked)
                {
                    tpBoardCtrl.Enabled = false; //AUDINT3 does not support board control mode
                    tpAudioControl.Enabled = false;
                    tpSequences.Enabled = false;
                    tpDSP.Enabled = false;
                    tpAuxControls.Enabled = false;

                    final_report_tally = 0;

                    dgvDSPBiquadCoefficients.Enabled = false;
                }
                else
                {
                    // Local interface selected: clock polling starts and the board, audio,
                    // sequence and aux pages open; DSP stays disabled from the block above.
                    timer1.Enabled = true;

                    tpBoardCtrl.Enabled = true;
                    tpAudioControl.Enabled = true;
                    tpSequences.Enabled = true;
                    tpAuxControls.Enabled = true;

                    // graphFirstPlot is cleared the first time this branch runs; later passes
                    // leave it false.
                    if (graphFirstPlot == false)
                    {
                    }
                    else
                        graphFirstPlot = false;


                    // The DSP view is prepared, then input validation is set up for whichever page
                    // is currently shown in tcTabs.
                    InitialDSPShow();
                    TabTransition.ConfigureTabPageInputValidation(this, this.tcTabs.SelectedTab);
                }

                // The I2C page is enabled on both interface branches.
                tpI2C.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true when any device label contains devlabel as a substring. It loops over the
        /// combo's item count but reads labels from i2cDeviceAddressList, so both must hold the
        /// same entries in the same order, as they do right after FindAllI2CDevices binds the list.
        /// </summary>
        public bool IsDevicePopulatedInCombobox(string devlabel)
        {
            bool dev_is_in_list = false;
            for (int i = 0; i < cmbI2CSlaveAddress.Items.Count; i++)
            {
                if (((i2cDeviceAddressList[i].devlabel).IndexOf(devlabel) >= 0))
                { // if i2c devices list box contains CODEC and/or DPU, clicking on the tab will populate non-host related controls
                    dev_is_in_list = true;
                    break;
                }
            }
            return dev_is_in_list;
        }

        #region TabPage 1 - USB GPIO Write Controls
        #endregion

        #region TabPage 2 - I2C Write / Read Controls

        #region Select Target Device
        /// <summary>
        /// Every new address choice re-evaluates which tabs are usable.
        /// </summary>
        private void cmbI2CSlaveAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateModeSelection();
        }
        /// <summary>
        /// Marking every key handled blocks typed text, so the address can only change by picking
        /// an entry from the list.
        /// </summary>
        private void cmbI2CSlaveAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion

        #region Device Search
        /// <summary>
        /// Refuses to search while the Host entry is selected; otherwise it scans the bus and
        /// refreshes the tab state. It then stores in hostI2cdeviceAddressIndex the index of the
        /// first entry whose label contains "Host".
        /// </summary>
        private void btnI2CDeviceSearch_Click(object sender, EventArgs e)
        {
            if (((i2cDeviceAddressID)cmbI2CSlaveAddress.SelectedItem).devlabel == "Host")
            {
                System.Media.SystemSounds.Beep.Play();
                this.AddTextOutputString(string.Format("Block unauthorized attempt to write to Host at {0} \r\n", DateTime.Now.ToString("h:mm:ss")), Color.Red, 35);
                return;
            }
            if (FindAllI2CDevices() == true)
            {
                // Called directly with nulls because the handler ignores its arguments; it brings
                // the tab state in line with the newly bound list.
                cmbI2CSlaveAddress_SelectedIndexChanged(null, null);

                //if host address in combobox, then store index                
                for (int i = 0; i < cmbI2CSlaveAddress.Items.Count; i++)
                    if ((i2cDeviceAddressList[i].devlabel).IndexOf("Host") >= 0)
                    {
                        hostI2cdeviceAddressIndex = i;
                        break;
                    }
            }
        }
        #endregion

        #region Write Packet
        /// <summary>
        /// Enter sends the typed data at once. Any other key adjusts the minimum read count.
        /// </summary>
        private void cmbI2CDataOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key is marked handled after the send so the combo does not process the Enter
            // itself.
            if (e.KeyChar == '\r')
            {   //If the ENTER key is pressed try sending the data 
                btnI2CExecute_Click(sender, e);
                e.Handled = true;
                return;
            }

            long i2cWriteDataValue;
            // Minimum read count becomes 2 when the selected list item parses as hex, otherwise 0.
            // Only SelectedItem is tested, not the typed text, and a null item counts as not
            // parsing.
            if (long.TryParse((string)cmbI2CDataOut.SelectedItem, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out i2cWriteDataValue))
                numI2CReadCount.Minimum = 2;
            else
                numI2CReadCount.Minimum = 0;
        }

        /// <summary>
        /// Parses the hex text in cmbI2CDataOut into bytes and either writes them, or, with a read
        /// count above zero, sends them as the register address of a read and prints the returned
        /// bytes. timer1 is stopped at the start and switched on again after the try block.
        /// </summary>
        private void btnI2CExecute_Click(object sender, EventArgs e)
        {
            try
            {
                // Idle error timeout from the bridge library, passed to every read below.
                double timeout = LibMPSSE_I2C.SerialPortStatusBase.ErrorTimeoutIdle;

                timer1.Enabled = false;

                // Transfers to the Host entry are refused with a beep and a red log line.
                if (((i2cDeviceAddressID)cmbI2CSlaveAddress.SelectedItem).devlabel == "Host")
                {
                    System.Media.SystemSounds.Beep.Play();
                    this.AddTextOutputString(string.Format("Block attempt to write to Host at {0} \r\n", DateTime.Now.ToString("h:mm:ss")), Color.Red, 25);
                    return;
                }

                // A read needs txtI2CDataIn to hold a start address. With that box empty the
                // transfer is abandoned and reported as an empty write transaction.
                if (((int)numI2CReadCount.Value > 0) && (txtI2CDataIn.Text == ""))
                {
                    System.Media.SystemSounds.Beep.Play();
                    this.AddTextOutputString(string.Format("Abort I2C Read Operation; Need valid start address on target's register map at {0} \r\n", DateTime.Now.ToString("h:mm:ss")), Color.Red, 36);
                    HandleError(formInternalError, "I2C Write", "N/A", I2CStatusCodes.I2C_EMPTY_WRITE_TRANSACTION);
                }
                else
                {
                    byte[] myWriteDataBytes = { };
                    if (cmbI2CDataOut.Text != "")
                    {
                        // Only hex digits survive the filter. Spaces, commas or a "0x" prefix are
                        // dropped, except that the 0 of "0x" is itself a hex digit and stays in.
                        myWriteDataBytes = Encoding.ASCII.GetBytes(cmbI2CDataOut.Text.Where(Uri.IsHexDigit).ToArray());

                        int j = 0;
                        // Digit pairs are packed in place, first digit as the high nibble. j
                        // trails i, so no digit is overwritten before it is read. Example: "1A 2b"
                        // filters to "1A2b", packs to 0x1A, 0x2B, and the array is then cut to 2
                        // bytes.
                        for (int i = 0; i <= myWriteDataBytes.Length - 1; i += 2)
                        {
                            myWriteDataBytes[j] = (byte)((((hexChartable((char)myWriteDataBytes[i])) << 4) & 0xF0) + hexChartable((char)myWriteDataBytes[i + 1]));
                            j++;
                        }
                        Array.Resize(ref myWriteDataBytes, j);
                    }
                    else
                        numI2CReadCount.Value = numI2CReadCount.Maximum;

                    // A receive buffer is allocated only when a read is requested; it stays null
                    // for a write.
                    byte[] myReadDataBytes = null;
                    if ((int)numI2CReadCount.Value > 0)
                        myReadDataBytes = new byte[(int)numI2CReadCount.Value];

                    int myTargetInterface = 0; // USB Host is local

                    // I2C1 addresses the DUT; otherwise I2C2, the local interface, is used.
                    if (rbI2CTargetI2C1.Checked == true)
                        myTargetInterface = (int)AUDINT003Target.I2C1; // DUT is target, not local
                    else
                        myTargetInterface = (int)AUDINT003Target.I2C2; // USB Host is target, and is local

                    if ((int)numI2CReadCount.Value > 0)
                    {
                        myI2cOp.AddTextOutputString();  //Write from Output Text to Transfer Text ...

                        uint myWriteDataBytesLength = 0;
                        try
                        {
                            // Casting the length turns a missing array into the null-write error
                            // instead of an unhandled exception.
                            myWriteDataBytesLength = (uint)myWriteDataBytes.Length;
                        }
                        catch (Exception Einternal)
                        {
                            HandleError(formInternalError, "I2C Write", "N/A", I2CStatusCodes.I2C_NULL_WRITE_TRANSACTION);
                            return;
                        }

                        uint myReadCount = 0;
                        try
                        {
                            myReadCount = (uint)(int)numI2CReadCount.Value;
                        }
                        catch (Exception Einternal)
                        {
                            HandleError(formInternalError, "I2C Write", "N/A", I2CStatusCodes.I2CREAD_TEXTCOUNTCONVERSIONERROR);
                            return;
                        }

                        if (myReadCount > 0)
                        {
                            // With the DUT selected, the same bytes are first written to the DUT
                            // target, and only then is the read made.
                            if (rbI2CTargetI2C1.Checked) // if DUT is target, in addition to the DUT register write, write to Host register map ...
                                myAudioDevice.WriteBytes((uint)AUDINT003Target.DUT, myTargetI2CDeviceAddress, myWriteDataBytes);

                            // ReadBytes sends myWriteDataBytes as the address and fills
                            // myReadDataBytes with myReadCount bytes. On false, the device's error
                            // log is fetched into sb and printed in red.
                            if (myAudioDevice.ReadBytes(myTargetInterface, myTargetI2CDeviceAddress, myWriteDataBytes, out myReadDataBytes, myReadCount, timeout) == false)
                            {
                                StringBuilder sb = new StringBuilder("No Error Retrieval");
                                myAudioDevice.GetErrorLog(out sb);
                                this.AddTextOutputString(string.Format("Error in Read Attempt: {0} at {1} \r\n", sb, DateTime.Now.ToString("h:mm:ss")), Color.Red, 25);
                            }
                            else
                            {
                                // Bytes are shown 16 per line. Example: 20 bytes give
                                // ((20-1)/16)+1 = 2 lines, holding 16 and 4 bytes.
                                int numlines = ((myReadDataBytes.Length - 1) / 0x10) + 1;
                                StringBuilder sb = new StringBuilder();

                                for (int i = 0; i < numlines; i++)
                                {
                                    sb.Append("RX Line: ");
                                    for (int j = 0; j < 0x10; j++)
                                    {
                                        // The bounds test stops the last line short when the byte
                                        // count is not a multiple of 16.
                                        if (myReadDataBytes.Length > (i * 0x10) + j)    //Number of bytes must be ( i * linecount ) + j to make sense.  MSB to LSB ...
                                            sb.Append(myReadDataBytes[(i * 0x10) + j].ToString("X2") + " ");
                                    }
                                    sb.Append("\r\n");
                                }

                                this.AddTextOutputString(String.Format("Read Operation Succeeded to Interface {0} at {1} \r\n", myTargetInterface, DateTime.Now.ToString("h:mm:ss")), Color.Black, 32);
                                this.AddTextOutputString(sb.ToString(), Color.Black, 25);
                            }
                        }
                        else
                        {
                            HandleError(formInternalError, "I2C Write", "N/A", I2CStatusCodes.I2C_WRITE_RW_DIRECTION);
                            return;
                        }
                    }
                    else //when you have only the write component:
                    {
                        // Write-only path: a DUT write is preceded by the same write to I2C2. Only
                        // the result of the second write, to the chosen interface, is checked and
                        // reported.
                        if (myTargetInterface == (uint)AUDINT003Target.I2C1) // when writing to DUT, also write to Host
                            myAudioDevice.WriteBytes((uint)AUDINT003Target.I2C2, myTargetI2CDeviceAddress, myWriteDataBytes);

                        if (myAudioDevice.WriteBytes(myTargetInterface, myTargetI2CDeviceAddress, myWriteDataBytes) == false)
                        {
                            StringBuilder sb = new StringBuilder("No Error Retrieval");
                            myAudioDevice.GetErrorLog(out sb);

                            this.AddTextOutputString(string.Format("Error in write attempt: {0} at {1} \r\n", sb, DateTime.Now.ToString("h:mm:ss")), Color.Red, 25);
                        }
                        else
                        {
                            this.AddTextOutputString(String.Format("Write Operation Succeeded to Interface {0} at {1} \r\n", myTargetInterface, DateTime.Now.ToString("h:mm:ss")), Color.Black, 32);
                            myI2cOp.AddTextOutputString();
                        }
                    }

                    // The data box is cleared and refocused so the next command can be typed
                    // straight away.
                    cmbI2CDataOut.Text = "";
                    cmbI2CDataOut.Focus();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the transfer are reported only when velDump has rows. In either
                // case execution falls through to re-enable timer1.
                if (velDump.Rows.Count > 0)
                    this.AddTextOutputString(string.Format("Dump of API calls timed out at {0}; verify USB device type selection \r\n", DateTime.Now.ToString("h:mm:ss")), Color.Red, 25);
            }

            timer1.Enabled = true;
        }

        #endregion

        #region I2C Searching

        /// <summary>
        /// Look at all 127 I2C device addresses looking for a response.  Because we are writing, make sure
        /// some other device doesn't also respond.
        /// </summary>
        /// <returns></returns>
        private bool FindAllI2CDevices()
        {
            // Shows a wait cursor during the scan, which issues one probe for each of 127
            // addresses.
            Cursor = Cursors.WaitCursor;
            string tempI2CDataOut;

            // The DataSource has to be detached first; WinForms refuses Items.Clear on a
            // data-bound combo.
            cmbI2CSlaveAddress.DataSource = null;
            cmbI2CSlaveAddress.Items.Clear();

            this.AddTextOutputStringApi("Find all I2C Devices", Color.Black);

            LibMPSSE_I2C.FT_STATUS success;
            int numInterfaces;
            // The scan runs only when both the bridge count query and its status succeed.
            // Otherwise the existing list is rebound as it is.
            if (myI2COps.GetNumBridges(out numInterfaces, out success))
            {
                if (success == 0)
                {
                    // Probes every 7-bit address from 0 to 126, each with a one-byte read and a
                    // 0.4 timeout.
                    for (int deviceAt0x00 = 0; deviceAt0x00 < 127; deviceAt0x00++) //look at all I2C device addresses, find all matches ...
                    {
                        // The shared buffer is zeroed before each probe so bytes from an earlier
                        // device do not carry over.
                        Array.Clear(myReadBytesI2C, 0, myReadBytesI2C.Length);  //Clear Byte Array

                        if (myI2COps.ReadDevice((uint)deviceAt0x00, 1, out myReadBytesI2C, 0.400, out success, 0, true, 1, 0))
                        {
                            if (success == 0)
                            {
                                // The byte read is kept as hyphenated hex text, e.g. "3F", and
                                // stored with the address.
                                tempI2CDataOut = BitConverter.ToString(myReadBytesI2C);

                                // Both forms are logged: the 8-bit byte address (7-bit address
                                // shifted left one place) and the 7-bit word address, e.g. 0x1A is
                                // reported as 0x34 byte or 0x1A word.
                                this.AddTextOutputStringApi("Found Device at ", deviceAt0x00 << 1, " byte or ", deviceAt0x00, " word", Color.Black);
                                // The list is not cleared here, so entries from earlier searches
                                // remain; the Distinct call below removes repeats according to the
                                // entry type's own equality.
                                i2cDeviceAddressList.Add(new i2cDeviceAddressID((UInt32)deviceAt0x00, tempI2CDataOut));
                            }
                        }
                    }
                }
            }

            //Remove Duplicates
            i2cDeviceAddressList = i2cDeviceAddressList.Distinct().ToList<i2cDeviceAddressID>();


            // Binding shows each entry's Data text while the addressnum property serves as its
            // value.
            cmbI2CSlaveAddress.DataSource = i2cDeviceAddressList;
            cmbI2CSlaveAddress.ValueMember = "addressnum";
            cmbI2CSlaveAddress.DisplayMember = "Data";

            // Setting SelectedIndex fires SelectedIndexChanged, so UpdateModeSelection runs here
            // as well as in the search button handler.
            if (cmbI2CSlaveAddress.Items.Count > 0)
            {
                cmbI2CSlaveAddress.SelectedIndex = 0;
                this.AddTextOutputString(string.Format("Search Successful at {0}\r\n", DateTime.Now.ToString("h:mm:ss")), Color.Black, 25);
            }
            else
            {
                // With nothing found the combo is unbound and holds only "Not Found", which
                // UpdateModeSelection treats as having no target.
                cmbI2CSlaveAddress.DataSource = null;
                cmbI2CSlaveAddress.Items.Add("Not Found");
                this.AddTextOutputString(string.Format("Search Complete, No Devices Found at {0}\r\n", DateTime.Now.ToString("h:mm:ss")), Color.Purple, 25);
            }

            Cursor = Cursors.Default;

            Application.DoEvents();

            // Returns true on every path, so the caller's success test always passes and the tab
            // refresh always runs.
            return true;
        }
        #endregion

        #region I2C Bus Options
        /// <summary>
        /// Switching the target interface changes which tabs UpdateModeSelection allows.
        /// </summary>
        private void rbI2CTargetI2C2_CheckedChanged(object sender, EventArgs e)
        {
            UpdateModeSelection();
        }
        #endregion

        #endregion

        #region TabPage 3 - Board Control

        #region Power Supply
        /// <summary>
        /// Shared CheckedChanged handler for the Auto box and every supply-enable box. Auto locks
        /// or unlocks all six voltage fields and writes the power-mode register. An enable box
        /// toggles its own voltage field and sets bits in the CONTROL_CLOCK and POWER_SUPPLY_ENABLE
        /// registers.
        /// </summary>
        private void BoardConfigSupply_SettingChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            Control textbox;
            CodecRegisters registerIndex;
            char stateChar;

            // The voltage fields are editable only while Auto is cleared.
            if (cb == chkBoardConfigSupplyAuto)
            {
                txtBoardConfigSupplyAVDD.Enabled = !cb.Checked;
                txtBoardConfigSupplyDVDD.Enabled = !cb.Checked;
                txtBoardConfigSupplyDVDDIO.Enabled = !cb.Checked;
                txtBoardConfigSupplyHPVDD.Enabled = !cb.Checked;
                txtBoardConfigSupplyI2CVDD.Enabled = !cb.Checked;
                txtBoardConfigSupplyIOVDD.Enabled = !cb.Checked;

                // The power-mode register gets '1' when Auto is checked and '0' when it is
                // cleared.
                registerIndex = CodecRegisters.SUPPLY_POWER_MODE; // Power Mode Register
                stateChar = cb.Checked ? '1' : '0';

                myAudioDevice.WriteRegister(registerIndex, stateChar);
            }
            else
            {
                string cbName = cb.Name;

                // The matching text box is found by name, e.g. chkBoardConfigEnSupplyDVDD maps to
                // txtBoardConfigSupplyDVDD. The 5V and 3V3 boxes have no such field, so nothing is
                // found and only the register writes follow.
                Control[] found = this.Controls.Find(cbName.Replace("chkBoardConfigEn", "txtBoardConfig"), true);
                if (found.Length > 0)
                {
                    textbox = found[0];
                    textbox.Enabled = cb.Checked;
                }

                // AVDD uses inverted logic for both of its bits: checking it writes '0' to bit 2
                // of CONTROL_CLOCK and '0' to bit 0 of POWER_SUPPLY_ENABLE.
                if (cbName == "chkBoardConfigEnSupplyAVDD")
                {
                    registerIndex = CodecRegisters.CONTROL_CLOCK;
                    stateChar = cb.Checked ? '0' : '1';
                    myAudioDevice.SetRegisterBit(registerIndex, 2, stateChar);
                    registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE; // Supply Enable Register
                    stateChar = cb.Checked ? '0' : '1';
                    myAudioDevice.SetRegisterBit(registerIndex, 0, stateChar);

                }
                else
                {
                    // The other supplies write an inverted bit to CONTROL_CLOCK: bit 5 for the 3V3
                    // box, bit 4 for all the others, including 5V.
                    registerIndex = CodecRegisters.CONTROL_CLOCK;
                    stateChar = cb.Checked ? '0' : '1';
                    if (cbName == "chkBoardConfigEnSupply3V3")
                        myAudioDevice.SetRegisterBit(registerIndex, 5, stateChar);
                    else
                        myAudioDevice.SetRegisterBit(registerIndex, 4, stateChar);

                    // In these cases the enable bit follows the checkbox state. Each supply
                    // has its own bit, 1 through 7.
                    switch (cbName)
                    {
                        case "chkBoardConfigEnSupplyDVDD":
                            registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE;// Supply Enable Register
                            stateChar = cb.Checked ? '1' : '0';
                            myAudioDevice.SetRegisterBit(registerIndex, 1, stateChar);
                            break;
                        case "chkBoardConfigEnSupplyDVDDIO":
                            registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE; // Supply Enable Register
                            stateChar = cb.Checked ? '1' : '0';
                            myAudioDevice.SetRegisterBit(registerIndex, 2, stateChar);
                            break;
                        case "chkBoardConfigEnSupply5V":
                            registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE; // Supply Enable Register
                            stateChar = cb.Checked ? '1' : '0';
                            myAudioDevice.SetRegisterBit(registerIndex, 3, stateChar);
                            break;
                        case "chkBoardConfigEnSupply3V3":
                            registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE; // Supply Enable Register
                            stateChar = cb.Checked ? '1' : '0';
                            myAudioDevice.SetRegisterBit(registerIndex, 4, stateChar);
                            break;
                        case "chkBoardConfigEnSupplyHPVDD":
                            registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE; // Supply Enable Register
                            stateChar = cb.Checked ? '1' : '0';
                            myAudioDevice.SetRegisterBit(registerIndex, 5, stateChar);
                            break;
                        case "chkBoardConfigEnSupplyI2CVDD":
                            registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE; // Supply Enable Register
                            stateChar = cb.Checked ? '1' : '0';
                            myAudioDevice.SetRegisterBit(registerIndex, 6, stateChar);
                            break;
                        case "chkBoardConfigEnSupplyIOVDD":
                            registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE; // Supply Enable Register
                            stateChar = cb.Checked ? '1' : '0';
                            myAudioDevice.SetRegisterBit(registerIndex, 7, stateChar);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Alternative supply handler: it updates the matching voltage field the same way, then
        /// writes the same state to bits 1 and 2 of one register. Every supply except DVDD forces
        /// that state to '1'. The Auto box updates only the fields and writes nothing.
        /// </summary>
        private void BoardConfigSupply_SettingChanged2(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            TextBox textbox;
            CodecRegisters registerIndex;
            char stateChar;

            if (cb == chkBoardConfigSupplyAuto)
            {
                txtBoardConfigSupplyAVDD.Enabled = !cb.Checked;
                txtBoardConfigSupplyDVDD.Enabled = !cb.Checked;
                txtBoardConfigSupplyDVDDIO.Enabled = !cb.Checked;
                txtBoardConfigSupplyHPVDD.Enabled = !cb.Checked;
                txtBoardConfigSupplyI2CVDD.Enabled = !cb.Checked;
                txtBoardConfigSupplyIOVDD.Enabled = !cb.Checked;
            }
            else
            {
                string cbName = cb.Name;

                Control[] found = this.Controls.Find(cbName.Replace("chkBoardConfigEn", "txtBoardConfig"), true);
                if (found.Length > 0)
                {
                    // Unlike the handler above, the found control is cast to TextBox, so it must
                    // be one.
                    textbox = (TextBox)found[0];
                    textbox.Enabled = cb.Checked;
                }
            }

            // Defaults used when no case below matches: the power-mode register and the box's own
            // checked state.
            registerIndex = CodecRegisters.SUPPLY_POWER_MODE; // PWREN Supply Enable Register
            stateChar = cb.Checked ? '1' : '0';

            switch (cb.Name)
            {
                case "chkBoardConfigSupplyAuto":
                    registerIndex = CodecRegisters.SUPPLY_POWER_MODE; // PWREN Supply Enable Register
                    break;
                case "chkBoardConfigEnSupplyDVDD":
                    registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE; // PWREN Supply Enable Register
                    break;
                case "chkBoardConfigEnSupplyDVDDIO":
                    registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE;
                    stateChar = '1';
                    break;
                case "chkBoardConfigEnSupply5V":
                    registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE;
                    stateChar = '1';
                    break;
                case "chkBoardConfigEnSupply3V3":
                    registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE;
                    stateChar = '1';
                    break;
                case "chkBoardConfigEnSupplyHPVDD":
                    registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE;
                    stateChar = '1';
                    break;
                case "chkBoardConfigEnSupplyI2CVDD":
                    registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE;
                    stateChar = '1';
                    break;
                case "chkBoardConfigEnSupplyIOVDD":
                    registerIndex = CodecRegisters.POWER_SUPPLY_ENABLE;
                    stateChar = '1';
                    break;
                default:
                    break;
            }

            // Both bit 1 and bit 2 get the same state, whichever supply was clicked.
            if (cb.Name != "chkBoardConfigSupplyAuto")
            {
                myAudioDevice.SetRegisterBit(registerIndex, 1, stateChar);
                myAudioDevice.SetRegisterBit(registerIndex, 2, stateChar);
            }
        }

        /// <summary>
        /// A click puts the caret at the end of the text with nothing selected.
        /// </summary>
        private void txtBoardSupplyVoltage_Click(object sender, EventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            textbox.SelectionStart = textbox.TextLength;
            textbox.SelectionLength = 0;
        }

        /// <summary>
        /// The text as it was on entering the field is kept in Tag.
        /// </summary>
        private void txtBoardSupplyVoltage_Enter(object sender, EventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            textbox.Tag = textbox.Text;
        }

        /// <summary>
        /// Parses only the AVDD field, using the current culture's number format.
        /// </summary>
        private bool ValidateDecimel(out double value)
        {
            return double.TryParse(txtBoardConfigSupplyAVDD.Text, out value);
        }
        #endregion

        #region Board Configuration
        /// <summary>
        /// Index 0, "USB Control Only", locks the supply and DAI controls and resets them. Any
        /// other mode unlocks them. In both modes the four DAI checkboxes are cleared.
        /// </summary>
        private void cmbBoardConfigUsbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            if (cb.SelectedIndex == 0)
            {
                chkBoardConfigSupplyAuto.Enabled = false;
                chkBoardConfigEnSupplyAVDD.Enabled = false;
                chkBoardConfigEnSupplyDVDD.Enabled = false;
                chkBoardConfigEnSupplyDVDDIO.Enabled = false;
                chkBoardConfigEnSupplyHPVDD.Enabled = false;
                chkBoardConfigEnSupply5V.Enabled = false;
                chkBoardConfigEnSupply3V3.Enabled = false;
                txtBoardConfigSupplyAVDD.Enabled = false;
                txtBoardConfigSupplyDVDD.Enabled = false;
                txtBoardConfigSupplyDVDDIO.Enabled = false;
                txtBoardConfigSupplyHPVDD.Enabled = false;
                txtBoardConfigSupplyI2CVDD.Enabled = false;
                txtBoardConfigSupplyIOVDD.Enabled = false;
                //DAI Front End Option Tab
                cmbDaiConfig.SelectedIndex = 0;
                // Setting SelectedIndex on the line above has already fired
                // cmbDaiConfig_SelectedIndexChanged, which writes field 0 of CONTROL_DAI1, before
                // the combo is locked. The playback combo below likewise writes CONTROL_PLAYBACK.
                cmbDaiConfig.Enabled = false;
                cmbDaiControlPlaybackSource.SelectedIndex = 0;
                cmbDaiControlPlaybackSource.Enabled = false;
                //DAI Clocking
                chkAudioControlsBCLKEnable.Checked = false;
                chkAudioControlsMCLKEnable.Checked = false;
                // Clearing these boxes fires chkBoardControlDAIEnable_CheckedChanged and clears
                // the matching CONTROL_CLOCK bits, but only for boxes that were checked, since
                // CheckedChanged fires only on a real change.
                chkAudioControlsBCLKEnable.Enabled = false;
                chkAudioControlsMCLKEnable.Enabled = false;
                //DAI Enables
                chkAudioControlsDOUTEnable.Checked = false;
                chkAudioControlsBCLKInvert.Checked = false;
                // Clearing BCLK Invert fires cmbDaiConfig_SelectedIndexChanged, which rewrites the
                // DAI mode field with the current index.
                chkAudioControlsDOUTEnable.Enabled = false;
                chkAudioControlsBCLKInvert.Enabled = false;
            }
            else
            {
                // The I2CVDD and IOVDD enable boxes are not among the boxes switched here; only
                // their voltage fields are.
                chkBoardConfigSupplyAuto.Enabled = true;
                chkBoardConfigEnSupplyAVDD.Enabled = true;
                chkBoardConfigEnSupplyDVDD.Enabled = true;
                chkBoardConfigEnSupplyDVDDIO.Enabled = true;
                chkBoardConfigEnSupplyHPVDD.Enabled = true;
                chkBoardConfigEnSupply5V.Enabled = true;
                chkBoardConfigEnSupply3V3.Enabled = true;
                txtBoardConfigSupplyAVDD.Enabled = true;
                txtBoardConfigSupplyDVDD.Enabled = true;
                txtBoardConfigSupplyDVDDIO.Enabled = true;
                txtBoardConfigSupplyHPVDD.Enabled = true;
                txtBoardConfigSupplyI2CVDD.Enabled = true;
                txtBoardConfigSupplyIOVDD.Enabled = true;
                //DAI Front End Option Tab
                cmbDaiConfig.Enabled = true;
                cmbDaiControlPlaybackSource.Enabled = true;
                //DAI Clocking
                chkAudioControlsBCLKEnable.Checked = false;
                chkAudioControlsMCLKEnable.Checked = false;
                chkAudioControlsBCLKEnable.Enabled = true;
                chkAudioControlsMCLKEnable.Enabled = true;
                //DAI Enables
                chkAudioControlsDOUTEnable.Checked = false;
                chkAudioControlsBCLKInvert.Checked = false;
                chkAudioControlsDOUTEnable.Enabled = true;
                chkAudioControlsBCLKInvert.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the codec's supply, DAI and channel-map registers back into the Board Control and
        /// Audio Control widgets. Each assignment can fire that widget's change handler, which
        /// writes the same value back to the device. Nothing is read unless the codec reports
        /// itself initialized.
        /// </summary>
        private void btnBoardCtrlUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (myAudioDevice.Codec.Initialized)
                {
                    byte[] state_bytes;
                    myAudioDevice.ReadRegisterToBytes(out state_bytes, CodecRegisters.SUPPLY_POWER_MODE);
                    // Byte 3 of the returned array is tested; bit 0 set means Auto. In that case
                    // the enable boxes and voltage fields are left as they were.
                    if ((state_bytes[3] & 0x01) == 1)
                    {
                        chkBoardConfigSupplyAuto.Checked = true;
                    }
                    else
                    {
                        chkBoardConfigSupplyAuto.Checked = false;
                        double value;
                        string valuestr;
                        string regstr;
                        // Each supply's enable flag is read as a separate field, numbered 0 to 7,
                        // of POWER_SUPPLY_ENABLE, in the same order that
                        // btnBoardControlSaveDefaults_Click writes them.
                        GetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 0, out state_bytes);
                        chkBoardConfigEnSupplyAVDD.Checked = (state_bytes[3] & 0x01) == 0x01;

                        GetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 1, out state_bytes);
                        chkBoardConfigEnSupplyDVDD.Checked = (state_bytes[3] & 0x01) == 0x01;

                        GetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 2, out state_bytes);
                        chkBoardConfigEnSupplyDVDDIO.Checked = (state_bytes[3] & 0x01) == 0x01;

                        GetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 3, out state_bytes);
                        chkBoardConfigEnSupply5V.Checked = (state_bytes[3] & 0x01) == 0x01;

                        GetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 4, out state_bytes);
                        chkBoardConfigEnSupply3V3.Checked = (state_bytes[3] & 0x01) == 0x01;

                        GetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 5, out state_bytes);
                        chkBoardConfigEnSupplyHPVDD.Checked = (state_bytes[3] & 0x01) == 0x01;

                        GetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 6, out state_bytes);
                        chkBoardConfigEnSupplyI2CVDD.Checked = (state_bytes[3] & 0x01) == 0x01;

                        GetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 7, out state_bytes);
                        chkBoardConfigEnSupplyIOVDD.Checked = (state_bytes[3] & 0x01) == 0x01;

                        #region Get Supply Values
                        // Each voltage register is read as text, prefixed with "0x", converted to
                        // a double and shown with no decimals.
                        regstr = myAudioDevice.ReadRegister(CodecRegisters.SUPPLY_AVDD);
                        valuestr = "0x" + regstr;
                        Common.Converters.GetProperDouble(valuestr, out value);
                        txtBoardConfigSupplyAVDD.Text = value.ToString("0");

                        regstr = myAudioDevice.ReadRegister(CodecRegisters.SUPPLY_DVDD);
                        valuestr = "0x" + regstr;
                        Common.Converters.GetProperDouble(valuestr, out value);
                        txtBoardConfigSupplyDVDD.Text = value.ToString("0");
                        regstr = myAudioDevice.ReadRegister(CodecRegisters.SUPPLY_DVDDIO);
                        valuestr = "0x" + regstr;
                        Common.Converters.GetProperDouble(valuestr, out value);
                        txtBoardConfigSupplyDVDDIO.Text = value.ToString("0");

                        regstr = myAudioDevice.ReadRegister(CodecRegisters.SUPPLY_HPVDD);
                        valuestr = "0x" + regstr;
                        Common.Converters.GetProperDouble(valuestr, out value);
                        txtBoardConfigSupplyHPVDD.Text = value.ToString("0");

                        regstr = myAudioDevice.ReadRegister(CodecRegisters.SUPPLY_I2CVDD);
                        valuestr = "0x" + regstr;
                        Common.Converters.GetProperDouble(valuestr, out value);
                        txtBoardConfigSupplyI2CVDD.Text = value.ToString("0");

                        regstr = myAudioDevice.ReadRegister(CodecRegisters.SUPPLY_IOVDD);
                        valuestr = "0x" + regstr;
                        Common.Converters.GetProperDouble(valuestr, out value);
                        txtBoardConfigSupplyIOVDD.Text = value.ToString("0");
                        #endregion
                    }
                    //DAI Front End Options
                    myAudioDevice.ReadRegisterToBytes(out state_bytes, CodecRegisters.CONTROL_DAI1);
                    // The raw register byte is used as the combo index. A value beyond the item
                    // count makes the combo throw, which ends in the catch below with a "Read
                    // value failed" message.
                    cmbDaiConfig.SelectedIndex = (int)state_bytes[3];
                    myAudioDevice.ReadRegisterToBytes(out state_bytes, CodecRegisters.CONTROL_PLAYBACK);
                    cmbDaiControlPlaybackSource.SelectedIndex = (int)state_bytes[3];

                    //DAI CLocking
                    myAudioDevice.ReadRegisterToBytes(out state_bytes, CodecRegisters.CONTROL_CLOCK);
                    // The masks select the bits that the write handlers use: 0x02 (bit 1) for BCLK
                    // and 0x04 (bit 2) for MCLK in CONTROL_CLOCK; 0x08 (bit 3) for invert and 0x10
                    // (bit 4) for DOUT in CONTROL_DO1.
                    chkAudioControlsBCLKEnable.Checked = ((state_bytes[3] & 0x02) == 0x02);
                    chkAudioControlsMCLKEnable.Checked = ((state_bytes[3] & 0x04) == 0x04);
                    //DAI Enables
                    myAudioDevice.ReadRegisterToBytes(out state_bytes, CodecRegisters.CONTROL_DO1);
                    chkAudioControlsBCLKInvert.Checked = ((state_bytes[3] & 0x08) == 0x08);
                    chkAudioControlsDOUTEnable.Checked = ((state_bytes[3] & 0x10) == 0x10);
                    //DAI channels MAP 0x12
                    myAudioDevice.ReadRegisterToBytes(out state_bytes, CodecRegisters.DAI_CHAN_SOURCE);
                    // The source register's bytes are stored under registerControlSourceRead, and
                    // the sink register's bytes under registerReadParameters.address.
                    SetMapRegisterValue(registerControlSourceRead, state_bytes);
                    myAudioDevice.ReadRegisterToBytes(out state_bytes, CodecRegisters.DAI_CHAN_SINK);
                    SetMapRegisterValue(registerReadParameters.address, state_bytes);

                }
                else
                {
                    this.AddTextOutputString(string.Format("Read value failed. Codec not initialized {0}\r\n", (DateTime.Now.ToString("h:mm:ss"))), Color.Red, 24);
                    return;
                }
            }
            catch (Exception Einternal)
            {
                this.AddTextOutputString(string.Format("Read value failed {0}\r\n", (DateTime.Now.ToString("h:mm:ss"))), Color.Red, 24);
            }
        }

        /// <summary>
        /// Writes the current state of the supply and DAI widgets to the codec, field by field. It
        /// then writes 0 to GENERAL_STATUS as the last step.
        /// </summary>
        private void btnBoardControlSaveDefaults_Click(object sender, EventArgs e)
        {
            myAudioDevice.SetRegisterField(CodecRegisters.SUPPLY_POWER_MODE, 0, (uint)(chkBoardConfigSupplyAuto.Checked ? 1 : 0));

            myAudioDevice.SetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 0, (uint)(chkBoardConfigEnSupplyAVDD.Checked ? 1 : 0));
            myAudioDevice.SetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 1, (uint)(chkBoardConfigEnSupplyDVDD.Checked ? 1 : 0));
            myAudioDevice.SetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 2, (uint)(chkBoardConfigEnSupplyDVDDIO.Checked ? 1 : 0));
            myAudioDevice.SetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 3, (uint)(chkBoardConfigEnSupply5V.Checked ? 1 : 0));
            myAudioDevice.SetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 4, (uint)(chkBoardConfigEnSupply3V3.Checked ? 1 : 0));
            myAudioDevice.SetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 5, (uint)(chkBoardConfigEnSupplyHPVDD.Checked ? 1 : 0));
            myAudioDevice.SetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 6, (uint)(chkBoardConfigEnSupplyI2CVDD.Checked ? 1 : 0));
            myAudioDevice.SetRegisterField(CodecRegisters.POWER_SUPPLY_ENABLE, 7, (uint)(chkBoardConfigEnSupplyIOVDD.Checked ? 1 : 0));

            double outval;
            // Each voltage is written truncated to an integer. A field that fails to parse leaves
            // its register untouched.
            if (Common.Converters.GetProperDouble(txtBoardConfigSupplyAVDD.Text, out outval)) myAudioDevice.WriteRegister(CodecRegisters.SUPPLY_AVDD, (uint)outval);
            if (Common.Converters.GetProperDouble(txtBoardConfigSupplyDVDD.Text, out outval)) myAudioDevice.WriteRegister(CodecRegisters.SUPPLY_DVDD, (uint)outval);
            if (Common.Converters.GetProperDouble(txtBoardConfigSupplyDVDDIO.Text, out outval)) myAudioDevice.WriteRegister(CodecRegisters.SUPPLY_DVDDIO, (uint)outval);
            if (Common.Converters.GetProperDouble(txtBoardConfigSupplyHPVDD.Text, out outval)) myAudioDevice.WriteRegister(CodecRegisters.SUPPLY_HPVDD, (uint)outval);
            if (Common.Converters.GetProperDouble(txtBoardConfigSupplyI2CVDD.Text, out outval)) myAudioDevice.WriteRegister(CodecRegisters.SUPPLY_I2CVDD, (uint)outval);
            if (Common.Converters.GetProperDouble(txtBoardConfigSupplyIOVDD.Text, out outval)) myAudioDevice.WriteRegister(CodecRegisters.SUPPLY_IOVDD, (uint)outval);

            //DAI Front End Options
            myAudioDevice.WriteRegister(CodecRegisters.CONTROL_DAI1, (uint)(cmbDaiConfig.SelectedIndex));
            // DAI mode and playback source are written as whole registers holding the combo index,
            // e.g. index 3 writes 3.
            myAudioDevice.WriteRegister(CodecRegisters.CONTROL_PLAYBACK, (uint)(cmbDaiControlPlaybackSource.SelectedIndex));

            //DAI CLocking
            myAudioDevice.SetRegisterField(CodecRegisters.CONTROL_CLOCK, 1, (uint)(chkAudioControlsBCLKEnable.Checked ? 1 : 0));
            myAudioDevice.SetRegisterField(CodecRegisters.CONTROL_CLOCK, 2, (uint)(chkAudioControlsMCLKEnable.Checked ? 1 : 0));
            //DAI Enables
            myAudioDevice.SetRegisterField(CodecRegisters.CONTROL_DO1, 3, (uint)(chkAudioControlsBCLKInvert.Checked ? 1 : 0));
            myAudioDevice.SetRegisterField(CodecRegisters.CONTROL_DO1, 4, (uint)(chkAudioControlsDOUTEnable.Checked ? 1 : 0));
            //DAI channels MAP 0x12
            byte[] chan_source_reg = new byte[4];
            // The two channel-map byte sets are fetched from the helpers and written back under
            // the same addresses they are keyed by.
            GetMapRegisterValue(registerReadParameters.address, out chan_source_reg);
            myAudioDevice.WriteRegister(registerReadParameters.address, chan_source_reg);
            byte[] chan_sink_reg = new byte[4];
            GetMapRegisterValue(registerControlSourceRead, out chan_sink_reg);
            myAudioDevice.WriteRegister(registerControlSourceRead, chan_sink_reg);

            int IDandDigitalConfigReg = (int)CodecRegisters.GENERAL_STATUS;
            // GENERAL_STATUS is written last, after all the other settings.
            myAudioDevice.WriteRegister((CodecRegisters)IDandDigitalConfigReg, 0x00);
        }

        /// <summary>
        /// Writes fixed values to the DAI registers and clears the GPIO grid, then writes 0 to
        /// GENERAL_STATUS. The supply registers and the DAI combos and checkboxes are not changed.
        /// </summary>
        private void btnBoardConfigRestoreFactoryDefaults_Click(object sender, EventArgs e)
        {
            //DAI Front End Options
            myAudioDevice.WriteRegister(CodecRegisters.CONTROL_DAI1, 0x00);
            myAudioDevice.WriteRegister(CodecRegisters.CONTROL_PLAYBACK, 0x00);

            //DAI CLocking
            myAudioDevice.SetRegisterField(CodecRegisters.CONTROL_CLOCK, 1, 0x00);
            myAudioDevice.SetRegisterField(CodecRegisters.CONTROL_CLOCK, 2, 0x00);
            //DAI Enables
            myAudioDevice.SetRegisterField(CodecRegisters.CONTROL_DO1, 3, 0x00); //rise edge strobing of the data input  
            myAudioDevice.SetRegisterField(CodecRegisters.CONTROL_DO1, 4, 0x00);

            //DAI channels MAP 0x12
            myAudioDevice.WriteRegister(CodecRegisters.DAI_CHAN_SOURCE, 0x3210);
            // The two channel-map registers get fixed words; the other DAI fields above are
            // zeroed.
            myAudioDevice.WriteRegister(CodecRegisters.DAI_CHAN_SINK, 0x6745);

            #region Reset GPIO
            // Only the grid is cleared; no WriteGpio call is made, so the pins on the board are
            // not changed here.
            dgvGpio.ClearSelection();
            //Unset All IOs and LEDs
            foreach (DataGridViewRow row in dgvGpio.Rows)
            {
                ((DataGridViewCheckBoxCell)row.Cells[gpioColumnInput]).Value = false;
                ((DataGridViewCheckBoxCell)row.Cells[gpioColumnOutput]).Value = false;
                ((DataGridViewCheckBoxCell)row.Cells[gpioColumnLow]).Value = false;
                ((DataGridViewCheckBoxCell)row.Cells[gpioColumnHigh]).Value = false;

                ((DataGridViewTextBoxCell)row.Cells[gpioColumnState]).Value = "";
            }
            #endregion

            int IDandDigitalConfigReg = (int)CodecRegisters.GENERAL_STATUS;
            myAudioDevice.WriteRegister((CodecRegisters)IDandDigitalConfigReg, 0x00);
        }
        #endregion

        #region GPIO
        /// <summary>
        /// Handles clicks in the GPIO grid. In/Out clicks set which cells are read-only and send
        /// the resulting mode for that pin. Low/High clicks drive an output pin to 0 or 1.
        /// </summary>
        private void dgvGpio_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView gpioDataGrid = (DataGridView)sender;

            // Header clicks come with row index -1 and are ignored.
            if (e.RowIndex > -1)
            {
                if ((e.ColumnIndex == gpioColumnOutput) ||
                    (e.ColumnIndex == gpioColumnInput))
                {
                    DataGridViewCheckBoxCell inputCell = ((DataGridViewCheckBoxCell)gpioDataGrid.Rows[e.RowIndex].Cells[gpioColumnInput]);
                    DataGridViewCheckBoxCell outputCell = ((DataGridViewCheckBoxCell)gpioDataGrid.Rows[e.RowIndex].Cells[gpioColumnOutput]);
                    DataGridViewCheckBoxCell lowCell = ((DataGridViewCheckBoxCell)gpioDataGrid.Rows[e.RowIndex].Cells[gpioColumnLow]);
                    DataGridViewCheckBoxCell highCell = ((DataGridViewCheckBoxCell)gpioDataGrid.Rows[e.RowIndex].Cells[gpioColumnHigh]);

                    // Convert.ToBoolean turns a cell that was never set, whose value is null, into
                    // false.
                    bool outputString = Convert.ToBoolean(((DataGridViewCheckBoxCell)gpioDataGrid.Rows[e.RowIndex].Cells[gpioColumnOutput]).Value);
                    bool inputBool = Convert.ToBoolean(((DataGridViewCheckBoxCell)gpioDataGrid.Rows[e.RowIndex].Cells[gpioColumnInput]).Value);

                    // In and Out both set, or both clear: Low and High are cleared, and all four
                    // cells are made read-only.
                    if ((inputBool == true && outputString == true) || (inputBool == false && outputString == false))
                    {
                        lowCell.Value = false;
                        highCell.Value = false;
                        inputCell.ReadOnly = true;
                        outputCell.ReadOnly = true;
                        lowCell.ReadOnly = true;
                        highCell.ReadOnly = true;
                    }
                    else if (inputBool)
                    {
                        // Input only: Low and High are cleared and made editable, while In and Out
                        // become read-only.
                        lowCell.Value = false;
                        highCell.Value = false;
                        inputCell.ReadOnly = true;
                        outputCell.ReadOnly = true;
                        lowCell.ReadOnly = false;
                        highCell.ReadOnly = false;
                    }
                    else if (outputString)
                    {
                        // Output only: all four cells stay editable.
                        inputCell.ReadOnly = false;
                        outputCell.ReadOnly = false;
                        lowCell.ReadOnly = false;
                        highCell.ReadOnly = false;
                    }

                    // The pin is named from its row, e.g. row 3 becomes "IO3".
                    string ioIndex = "IO" + e.RowIndex;
                    eGpioModes pinMode = eGpioModes.Disabled;

                    // Output takes priority over Input when both flags are set.
                    if (outputString) pinMode |= eGpioModes.Output;
                    else if (inputBool) pinMode |= eGpioModes.Input;

                    // The test is for a non-null value, not a checked one. A cell holding false,
                    // as set in the branches above, still adds Low.
                    if (lowCell.Value != null) // default to low unless = 1
                        pinMode |= eGpioModes.Low;
                    else if (highCell.Value != null)
                        pinMode |= eGpioModes.High;
                    else
                        pinMode |= eGpioModes.Disabled;

                    myAudioDevice.WriteGpio((int)pinMode, ioIndex);
                }
                else if ((e.ColumnIndex == gpioColumnLow) ||
                        (e.ColumnIndex == gpioColumnHigh))
                {
                    //Get Checkboxes
                    Object outputCheck = gpioDataGrid.Rows[e.RowIndex].Cells[gpioColumnOutput].Value;
                    Object inputCheck = gpioDataGrid.Rows[e.RowIndex].Cells[gpioColumnInput].Value;
                    Object lowCheck = gpioDataGrid.Rows[e.RowIndex].Cells[gpioColumnLow].Value;
                    Object highCheck = gpioDataGrid.Rows[e.RowIndex].Cells[gpioColumnHigh].Value;

                    // Low and High clicks drive the pin only when its Out box is set; a Low click
                    // writes 0 and a High click writes 1.
                    string ioIndex = "IO" + e.RowIndex;
                    string ioState = (e.ColumnIndex == gpioColumnLow) ? "0" : "1";

                    if ((bool)outputCheck && ioState == "0")            //Output Low
                    {
                        myAudioDevice.WriteGpio(0, ioIndex);
                        highCheck = false;
                    }
                    else if ((bool)outputCheck && ioState == "1")       //Output High
                    {
                        myAudioDevice.WriteGpio(1, ioIndex);
                        lowCheck = false;
                    }
                }
            }
        }


        /// <summary>
        /// Hides the caret the grid shows after a click.
        /// </summary>
        private void DgvGpio_MouseClick(object sender, EventArgs e)
        {
            HideCaret(dgvGpio.Handle);
        }
        #endregion

        #endregion

        #region TabPage 4 - Audio Control

        #region Clocking
        /// <summary>
        /// Chooses the clock reference from the radio button's Tag: "0" (USB) and "1" (OSC) each
        /// set the master-clock state, a GENERAL_STATUS value and the device clock reference.
        /// Checked is not tested, so the handler also runs for the button being cleared, applying
        /// that button's settings as well.
        /// </summary>
        private void rbMclkControlSource_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            switch (int.Parse((string)rb.Tag))
            {
                case 0:
                    myAudioDevice.Codec.MasterClockState = true;
                    myAudioDevice.WriteRegister(CodecRegisters.GENERAL_STATUS, 0x700);
                    myAudioDevice.DeviceClockReference = AudioInstrument.AudioInstrumentClockSelect.mclk;
                    break;
                case 1:
                    myAudioDevice.Codec.MasterClockState = false;
                    myAudioDevice.WriteRegister(CodecRegisters.GENERAL_STATUS, 0x680);
                    myAudioDevice.DeviceClockReference = AudioInstrument.AudioInstrumentClockSelect.SG;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Main Clock Frequency Auto Detection
        /// </summary>
        private void GetSampleRate()
        {
            try
            {
                // Estimates the sample rate from the master clock and the BCLK reading, then shows
                // it either as is or multiplied by 256, depending on the DAI format.
                double mClk = myAudioDevice.Codec.MasterClockFrequency;
                int lowChar;
                double sampleRate;

                myAudioDevice.Codec.GetBclkFrequency(out lowChar);
                // scanClocks is 2^30 divided by the reading. A reading of 0 gives an infinite
                // scanClocks, and the rate then computes to 0.
                double scanClocks = (double)0x40000000 / lowChar;

                // Example: a master clock of 12,288,000 and a reading of 0x200000 give scanClocks
                // = 512, so the rate is 48000 × 480/512 = 45000.
                sampleRate = (mClk / 256) * (480.0 / scanClocks);
                // The branch depends on the reading's top bit. One path reads the DAI format from
                // the RX config register; the other uses the cached DaiOperationsState.
                if (lowChar >> 31 == 1)
                {
                    // The register text is parsed as base-16. TDM, LJ and RJ show the rate as
                    // computed; every other format shows 256 times that value.
                    DaiFormat clkSel = (DaiFormat)Convert.ToInt32(myAudioDevice.ReadRegister(CodecRegisters.DAI_INTERFACE_RX_CONFIG), 16);
                    if ((clkSel == DaiFormat.TDM) || (clkSel == DaiFormat.LJ) || (clkSel == DaiFormat.RJ))
                        txtAudioControlSampleRate.Text = sampleRate.ToString("0");
                    else
                        txtAudioControlSampleRate.Text = (256 * sampleRate).ToString("0");
                }
                else
                {
                    // The cached format test is different: only I2S shows the plain rate, and
                    // every other format is multiplied by 256.
                    if (myAudioDevice.DaiOperationsState == DaiFormat.I2S)
                        txtAudioControlSampleRate.Text = sampleRate.ToString("0");
                    else
                        txtAudioControlSampleRate.Text = (256 * sampleRate).ToString("0");
                }
            }
            catch (Exception Einternal)
            {
                // Any failure during the read or the parse becomes a single red log line.
                this.AddTextOutputString("Read value failed \r\n", Color.Red, 24);
            }
        }

        /// <summary>
        /// A non-empty BCLK field triggers a new rate estimate.
        /// </summary>
        private void txtAudioControlBclkFrequency_TextChanged(object sender, EventArgs e)
        {
            if (txtAudioControlBclkFrequency.Text != "")
                GetSampleRate();
        }

        /// <summary>
        /// A non-empty MCLK field triggers a new rate estimate.
        /// </summary>
        private void txtAudioControlMCLKFrequency_TextChanged(object sender, EventArgs e)
        {
            if (txtAudioControlMCLKFrequency.Text != "")
                GetSampleRate();
        }

        /// <summary>
        /// Enter recalibrates using 256 times the entered sample rate. Text that does not parse
        /// is ignored.
        /// </summary>
        private void txtMclkControlFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Example: entering 48000 calibrates to 12,288,000.
            if (e.KeyChar == '\r')
            {
                double enteredRate;
                if (Double.TryParse(txtAudioControlSampleRate.Text, out enteredRate))
                    FrequencyCalibrate(enteredRate * 256);
                e.Handled = true;
            }
        }
        #endregion

        #region DAI Digital Interface Control
        /// <summary>
        /// Writes the chosen DAI mode index to field 0 of CONTROL_DAI1, then sets the codec's BCLK
        /// polarity and DOUT format for that mode. BCLK Invert's CheckedChanged is also routed
        /// here, so toggling it rewrites the mode field.
        /// </summary>
        private void cmbDaiConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            myAudioDevice.SetRegisterField(CodecRegisters.CONTROL_DAI1, 0, (uint)cmbDaiConfig.SelectedIndex);
            switch (cmbDaiConfig.SelectedIndex)
            {
                case 0:
                    //I2S
                    myAudioDevice.Codec.BclkPolarity = DaiClockPolarity.rise;
                    myAudioDevice.Codec.DoutFormat = DaiTriState.tristate;
                    break;
                case 1:
                    //LJ
                    myAudioDevice.Codec.BclkPolarity = DaiClockPolarity.rise;
                    myAudioDevice.Codec.DoutFormat = DaiTriState.tristate;
                    break;
                case 2:
                    //RJ
                    myAudioDevice.Codec.BclkPolarity = DaiClockPolarity.rise;
                    myAudioDevice.Codec.DoutFormat = DaiTriState.tristate;
                    break;
                case 3:
                    //TDM
                    myAudioDevice.Codec.DoutFormat = DaiTriState.tristate;
                    break;
                case 4:
                    //TDM with DSP - Start Fs
                    myAudioDevice.Codec.DoutFormat = DaiTriState.tristate;
                    break;
                case 5:
                    //LJ Left Aligned
                    myAudioDevice.Codec.BclkPolarity = DaiClockPolarity.rise;
                    myAudioDevice.Codec.DoutFormat = DaiTriState.tristate;
                    break;
                case 6:
                    //RJ Right Aligned
                    myAudioDevice.Codec.BclkPolarity = DaiClockPolarity.rise;
                    myAudioDevice.Codec.DoutFormat = DaiTriState.tristate;
                    break;
                default:
                    break;
            }

            // Clock polling is switched back on after any mode change.
            if (timer1.Enabled == false)
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Clearing the selection on entry keeps cells from showing the selection highlight.
        /// </summary>
        private void datagridview_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).ClearSelection();
        }

        /// <summary>
        /// Rebuilds the 4-byte channel map from the grid's eight rows. The digit in column 1 picks
        /// the byte (digit/2), and the row number goes into its upper nibble for even rows and its
        /// lower nibble for odd rows. Example: row 2 set to '5' ORs 0x20 into byte 2.
        /// </summary>
        private void dgvDaiChannelMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            byte[] tempMap = new byte[4] { 0x00, 0x00, 0x00, 0x00 };
            //Slot Bit 7-4
            //Bit 3-0 TDM Sink Mapping

            for (int index = 0; index < 8; index++)
            {
                // An empty cell is treated as '8', which leaves that row out of the map.
                char scanBit = (char)((dgvDaiChannelMap.Rows[index].Cells[1].Value != null) ? (char)dgvDaiChannelMap.Rows[index].Cells[1].Value : '8');
                char ownBit = (char)dgvDaiChannelMap.Rows[index].Cells[0].Value;
                if (scanBit != '8') // 8 = OFF
                {
                    if (char.IsNumber(scanBit))
                    {
                        if (index % 2 == 0) //Upper four bits
                            tempMap[((scanBit - '0') / 2)] |= (byte)((index << 4));
                        else    //Lower four bits
                            tempMap[((scanBit - '0') / 2)] |= (byte)(index);
                    }
                }
            }
            // The byte order is reversed before storing, so byte 0 of the build becomes byte 3,
            // e.g. the 0x20 in byte 2 ends up in byte 1.
            Array.Reverse(tempMap);
            SetMapRegisterValue(registerReadParameters.address, tempMap);
        }

        /// <summary>
        /// Commits edits right away so that combo cells raise CellValueChanged as soon as a choice
        /// is made, not only when the cell is left.
        /// </summary>
        private void datagridview_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView curDGV = (DataGridView)sender;

            if (curDGV.CurrentCellAddress.X >= 1 && sender != null)
            {
                curDGV.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            if (curDGV.IsCurrentCellDirty)
            {
                curDGV.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// The selected playback source index is written to field 0 of CONTROL_PLAYBACK. No source
        /// needs any further step.
        /// </summary>
        private void cmbDaiPlaybackSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            myAudioDevice.SetRegisterField(CodecRegisters.CONTROL_PLAYBACK, 0, (uint)cmbDaiControlPlaybackSource.SelectedIndex);

            switch (cmbDaiControlPlaybackSource.SelectedIndex)
            {
                case 1:
                    break;
                case 2:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps each DAI checkbox to one register bit: MCLK to bit 2 and BCLK to bit 1 of
        /// CONTROL_CLOCK; DOUT to bit 4 and invert to bit 3 of CONTROL_DO1.
        /// </summary>
        private void chkBoardControlDAIEnable_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            char regBuffer;

            switch (cb.Name)
            {
                case "chkAudioControlsMCLKEnable":
                    regBuffer = chkAudioControlsMCLKEnable.Checked ? '1' : '0';
                    myAudioDevice.SetRegisterBit(CodecRegisters.CONTROL_CLOCK, 2, regBuffer);
                    break;
                case "chkAudioControlsBCLKEnable":
                    regBuffer = chkAudioControlsBCLKEnable.Checked ? '1' : '0';
                    myAudioDevice.SetRegisterBit(CodecRegisters.CONTROL_CLOCK, 1, regBuffer);
                    break;
                case "chkAudioControlsDOUTEnable":
                    regBuffer = chkAudioControlsDOUTEnable.Checked ? '1' : '0';
                    myAudioDevice.SetRegisterBit(CodecRegisters.CONTROL_DO1, 4, regBuffer);
                    break;
                case "chkAudioControlsBCLKInvert":
                    regBuffer = chkAudioControlsBCLKInvert.Checked ? '1' : '0';
                    myAudioDevice.SetRegisterBit(CodecRegisters.CONTROL_DO1, 3, regBuffer);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Signal Generator
        #endregion

        #endregion

        #region TabPage 7 - Sequences

        #endregion

        #region TabPage 8 - User Control

        #region ID Pin

        /// <summary>
        /// ID Pin Voltages
        /// </summary>
        private void chkIDPinAutoRead_CheckedChanged(object sender, EventArgs e)
        {
            // Each check creates a new PrecisionTimer with the interval from
            // numIDPinAutoReadInterval, which is 500 by default. Each tick calls timerProc, which
            // marshals the read onto the UI thread.
            if (chkIDPinAutoRead.Checked)
            {
                timerIDPin = new PrecisionTimer();
                timerIDPin.SetTimer((int)numIDPinAutoReadInterval.Value, new PrecisionTimer.Timer(timerProc));
                timerIDPin.Start();
            }
            else
            {
                if (timerIDPin != null)
                    timerIDPin.Stop();
            }
        }
        /// <summary>
        /// Lowest and highest ID readings seen so far. IDPinFirstMeasurment stays 0 until the first
        /// reading seeds both values.
        /// </summary>
        int[] IDPinMinMax = new int[2] { 0, 0 };
        int IDPinFirstMeasurment = 0;

        /// <summary>
        /// Resetting the flag to 0 makes the next reading restart the minimum and maximum.
        /// </summary>
        private void btnIDPinStatClear_Click(object sender, EventArgs e)
        {
            txtIDPinValueAverage.Text = "";
            IDPinMinMax[0] = 0;
            IDPinMinMax[1] = 0;
            IDPinFirstMeasurment = 0;
            txtIDPinValueMin.Text = "";
            txtIDPinValueMax.Text = "";
        }

        /// <summary>
        /// Reads the ID nibble from GENERAL_STATUS and, when it is in range, shows it as hex,
        /// decimal, volts and ohms. The reference and pull-up controls are refreshed from their
        /// registers along the way. The running minimum, maximum and average are then updated.
        /// </summary>
        private void btnReadIDPin_Click(object sender, EventArgs e)
        {
            txtIDReadingHex.Text = "";
            numIDPinReferenceOffset.ResetText();
            numIDPinReferenceVoltage.ResetText();
            numIDPinPullupResistance.ResetText();
            txtIDReadingDec.Text = "";
            txtIDReadingVolts.Text = "";
            txtIDReadingOhms.Text = "";
            txtIDReadingDec.Text = "";

            byte[] state_bytes = { 0, 0, 0, 0 };

            try
            {
                timer1.Enabled = false;

                myAudioDevice.ReadRegisterToBytes(out state_bytes, CodecRegisters.GENERAL_STATUS);

                const int IDMask = 0x0F;
                // Only the low 4 bits of byte 3 form the ID reading, giving values 0 to 15.
                int IDbyte = (int)(state_bytes[3] & IDMask);

                // Readings 1 to 14 are converted; 0 and 15 blank the reading fields instead.
                if ((IDbyte > 0) && (IDbyte < 0x0F))     //Legal readings between 1 1111
                {
                    bool parsingResult = false;
                    double value, refValue;

                    //Hex to decimal
                    txtIDReadingHex.Text = ((string)myAudioDevice.ReadRegister(CodecRegisters.GENERAL_STATUS)).Replace("0x", "");
                    // The hex text is the register string with any "0x" removed; the decimal field
                    // is that hex text converted.
                    txtIDReadingDec.Text = Common.Converters.HexToInt(txtIDReadingHex.Text, (int)eValueType.eVal_HEX).ToString("0");

                    //Report Reference Value

                    parsingResult = Common.Converters.GetProperDouble(myAudioDevice.ReadRegister(CodecRegisters.REFERENCE_VOLTAGE_SETTING), out value);
                    if (parsingResult)
                    {
                        // Convert.ToInt32 rounds to the nearest integer, taking halves to the even
                        // neighbour.
                        numIDPinReferenceVoltage.Value = Convert.ToInt32(value);
                    }
                    else
                    {
                        HandleError(formInternalError, color_i2cb, string.Format("Check Reference Volatge at {0} register", CodecRegisters.REFERENCE_VOLTAGE_SETTING), I2CStatusCodes.I2C_READ_REGADDR_FAIL);
                        return;
                    }

                    parsingResult = Common.Converters.GetProperDouble(myAudioDevice.ReadRegister(CodecRegisters.REFERENCE_OFFSET_SETTING), out value);
                    if (parsingResult)
                    {
                        numIDPinReferenceOffset.Value = Convert.ToInt32(value);
                    }
                    else
                    {
                        HandleError(formInternalError, color_i2cb, string.Format("Check Reference Voltage Settings at {0} register", CodecRegisters.REFERENCE_OFFSET_SETTING), I2CStatusCodes.I2C_READ_REGADDR_FAIL);
                        return;
                    }



                    // Reference in volts = (voltage setting + 4500 + 218 × offset setting) / 1000.
                    // Example: settings 0 and 0 give 4.5 V.
                    refValue = (double)(numIDPinReferenceVoltage.Value + 4500 + (218 * numIDPinReferenceOffset.Value)) / 1000.0;

                    // Volts = reading/16 × reference. Example: a reading of 8 with a 4.5 V
                    // reference shows 2.250.
                    txtIDReadingVolts.Text = ((IDbyte / 16.0) * refValue).ToString("0.000");

                    parsingResult = Common.Converters.GetProperDouble(myAudioDevice.ReadRegister(CodecRegisters.PULLUP_RESISTOR_SETTING), out value);
                    if (parsingResult)
                    {
                        numIDPinPullupResistance.Value = Convert.ToInt32(value);
                    }
                    else
                    {
                        HandleError(formInternalError, color_i2cb, string.Format("Check Pullup Resistor Settings at {0} register", CodecRegisters.PULLUP_RESISTOR_SETTING), I2CStatusCodes.I2C_READ_REGADDR_FAIL);
                        return;
                    }

                    // Ohms = reading/(16 − reading) × pull-up. Example: a reading of 4 with the
                    // default 49900 pull-up shows 16633.3. A reading of 15 would divide by 1,
                    // which the range check above prevents.
                    txtIDReadingOhms.Text = ((IDbyte / (double)(0x10 - IDbyte)) * (double)numIDPinPullupResistance.Value).ToString("0.0");
                }
                else
                {
                    txtIDReadingHex.Text = "";
                    txtIDReadingDec.Text = "";
                    txtIDReadingVolts.Text = "";
                    txtIDReadingOhms.Text = "";
                    txtIDReadingDec.Text = "";
                }

                {
                    // The statistics are updated for every reading, including the out-of-range
                    // values 0 and 15.
                    if (IDPinMinMax == null || IDPinFirstMeasurment == 0)
                    {
                        IDPinMinMax[0] = IDbyte;
                        IDPinMinMax[1] = IDbyte;
                        IDPinFirstMeasurment = 1;
                    }
                    else
                    {
                        if (IDbyte > IDPinMinMax[1])
                            IDPinMinMax[1] = IDbyte;
                        if (IDbyte < IDPinMinMax[0])
                            IDPinMinMax[0] = IDbyte;
                    }

                    // The average is the integer midpoint of the minimum and maximum, e.g. 3 and 6
                    // give 4.
                    txtIDPinValueAverage.Text = ((IDPinMinMax[1] + IDPinMinMax[0]) / 2).ToString("0");
                    txtIDPinValueMax.Text = (IDPinMinMax[1].ToString("0"));
                    txtIDPinValueMin.Text = (IDPinMinMax[0].ToString("0"));
                }
            }
            catch (Exception Einternal)
            {
                this.AddTextOutputString(string.Format("Read value failed at {0} \r\n", DateTime.Now.ToString("h:mm:ss")), Color.Red, 24);
            }

            timer1.Enabled = true;
        }
        #endregion

        #region VCM and Headphone Supplies
        /// <summary>
        /// Creates the three supply objects from their register addresses. It must run before any
        /// of the radio-button handlers below, each of which dereferences one of these fields.
        /// </summary>
        private void GetBiasSettings(int VCMregAddress, int SpkLdoregAddress, int HPLdoregAddress)
        {
            myVCMSupply = new BiasControlAndSupply(VCMregAddress);
            mySpkSupply = new BiasControlAndSupply(SpkLdoregAddress);
            myHpSupply = new BiasControlAndSupply(HPLdoregAddress);
        }

        private void rbOutSupplyVCMClk2_MouseClick(object sender, MouseEventArgs e)
        {
            // Each click flips one state flag on its supply object, so two clicks restore the
            // original value.
            if (myVCMSupply.LdoClk2State == false)
                myVCMSupply.LdoClk2State = true;
            else
                myVCMSupply.LdoClk2State = false;
        }

        private void rbOutSupplyV50pc_MouseClick(object sender, MouseEventArgs e)
        {
            if (myVCMSupply.LdoV50pcState == false)
                myVCMSupply.LdoV50pcState = true;
            else
                myVCMSupply.LdoV50pcState = false;
        }

        private void rbOutSupplyVCMClk1_MouseClick(object sender, MouseEventArgs e)
        {
            if (myVCMSupply.LdoClk1State == false)
                myVCMSupply.LdoClk1State = true;
            else
                myVCMSupply.LdoClk1State = false;
        }

        private void rbOutSpkSupplyClk2_MouseClick(object sender, MouseEventArgs e)
        {
            if (mySpkSupply.LdoClk2State == false)
                mySpkSupply.LdoClk2State = true;
            else
                mySpkSupply.LdoClk2State = false;
        }

        private void rbOutSpkSupplyClk3_MouseClick(object sender, MouseEventArgs e)
        {
            if (mySpkSupply.LdoClk3State == false)
                mySpkSupply.LdoClk3State = true;
            else
                mySpkSupply.LdoClk3State = false;
        }

        private void rbOutSpkSupplyClk1_MouseClick(object sender, MouseEventArgs e)
        {
            if (mySpkSupply.LdoClk1State == false)
                mySpkSupply.LdoClk1State = true;
            else
                mySpkSupply.LdoClk1State = false;
        }

        private void rbOutHPSupplyClk2_MouseClick(object sender, MouseEventArgs e)
        {
            if (myHpSupply.LdoClk2State == false)
                myHpSupply.LdoClk2State = true;
            else
                myHpSupply.LdoClk2State = false;
        }

        private void rbOutHPSupplyClk3_MouseClick(object sender, MouseEventArgs e)
        {
            if (myHpSupply.LdoClk3State == false)
                myHpSupply.LdoClk3State = true;
            else
                myHpSupply.LdoClk3State = false;
        }

        private void rbOutHPSupplyClk1_MouseClick(object sender, MouseEventArgs e)
        {
            if (myHpSupply.LdoClk1State == false)
                myHpSupply.LdoClk1State = true;
            else
                myHpSupply.LdoClk1State = false;
        }
        #endregion

        #region LED Control
        //GPIO are being used to control some LEDS
        private void btnIDPinLedRed_Click(object sender, EventArgs e)
        {
            // Sets the red LED to its toggled state through the "led" setting, then refreshes and
            // reports the state of all LEDs. The green and blue handlers below work the same way.
            this.Set("led", "LedR", ledIdpinR.GetToggledState());
            UpdateAndReportLedState();
        }

        private void btnIDPinLedGreen_Click(object sender, EventArgs e)
        {
            this.Set("led", "LedG", ledIdpinG.GetToggledState());
            UpdateAndReportLedState();
        }

        private void btnIDPinLedBlue_Click(object sender, EventArgs e)
        {
            this.Set("led", "LedB", ledIdpinB.GetToggledState());
            UpdateAndReportLedState();
        }
        #endregion

        #region Aux Control
        private void btnResetCodec_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion

        #region Timer

        /// <summary>
        /// Runs every 500 ms while timer1 is enabled, and does work only while the Audio Control
        /// page is enabled.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (tpAudioControl.Enabled == true)
            {
                // With clocks detected the sample rate is recomputed; without them the three clock
                // fields are blanked.
                if (myAudioDevice.IsClockDetected())
                    GetSampleRate();
                else
                {
                    txtAudioControlBclkFrequency.Text = "";
                    txtAudioControlMCLKFrequency.Text = "";
                    txtAudioControlSampleRate.Text = "";
                }
            }

        }
        #endregion

        /// <summary>
        /// True when the current Windows identity is in the built-in Administrators role. Under UAC
        /// a process that is not elevated normally gets false.
        /// </summary>
        public static bool IsAdmin()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
