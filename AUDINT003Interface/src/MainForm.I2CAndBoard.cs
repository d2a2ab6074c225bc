/*
 * Drives the I2C and board-configuration parts of MainForm: it runs I2C device searches and
 * write-then-read transactions on either bus, and keeps hex entry boxes in a normalised "0x12 34"
 * style. It also pushes supply voltages, supply enables, GPIO directions and levels, USB mode and
 * DAI channel maps to `board`, and refreshes those controls from it. Each I2C action returns at
 * once unless `connected` is set. The shared `disableCallback` flag is raised whenever code fills
 * controls, so handlers that check it return early instead of writing the same values back to the
 * board. The `Set*`/`Enable*` helpers use `Invoke` to run themselves on the GUI thread, so
 * background code can call them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AUDINT003Interface
{
    public partial class MainForm : Form
    {
        ///////////////////////////////////////////////////////////////////////////////////
        private void btnI2CDeviceSearch_Click(object sender, EventArgs e)
        {
            // `numFound` and the 0x3C-entry `faddrs` buffer are passed by ref to the search call,
            // which fills them; only the first `numFound` entries are read afterwards.
            byte numFound = 0x00;
            byte[] faddrs = new byte[0x3C];
            if (connected == false)
                return;

            // The radio buttons pick the bus: I2C1 uses the Dut search and I2C2 uses the Loc
            // search. If neither is checked, or the search returns false, nothing is logged and
            // the address list is left untouched.
            if (rbI2CTargetI2C1.Checked)
            {
                if (board.DutI2CDeviceSearch(ref numFound, ref faddrs))
                {
                    string str = "I2C Device Search: " + numFound.ToString() + " devices found";

                    // The old address list and the typed text are cleared, so only addresses from
                    // this search remain.
                    cmbI2CSlaveAddress.Items.Clear();
                    cmbI2CSlaveAddress.Text = "";

                    for (int index = 0; index < numFound; index++)
                    {
                        // Entries are written as "0x" plus two upper-case hex digits, e.g. 0x1A.
                        // This 4-character form is what cmbI2CSlaveAddress_SelectedIndexChanged
                        // parses.
                        cmbI2CSlaveAddress.Items.Add("0x" + faddrs[index].ToString("X2"));
                        str += Environment.NewLine + "Device found at address: 0x" + faddrs[index].ToString("X2");
                    }

                    // Selecting the first entry in code raises SelectedIndexChanged, which sets
                    // `i2cSlaveAddress` and the binary label, so a found device is targeted
                    // without a click.
                    if (cmbI2CSlaveAddress.Items.Count > 0)
                        cmbI2CSlaveAddress.SelectedIndex = 0;

                    appendOutputText(str);
                }
            }

            else if (rbI2CTargetI2C2.Checked)
            {
                // The same flow as the I2C1 branch, but for the second bus through the Loc search.
                if (board.LocI2CDeviceSearch(ref numFound, ref faddrs))
                {
                    string str = "I2C Device Search: " + numFound.ToString() + " devices found";

                    cmbI2CSlaveAddress.Items.Clear();
                    cmbI2CSlaveAddress.Text = "";

                    for (int index = 0; index < numFound; index++)
                    {
                        cmbI2CSlaveAddress.Items.Add("0x" + faddrs[index].ToString("X2"));
                        str += Environment.NewLine + "Device found at address: 0x" + faddrs[index].ToString("X2");
                    }

                    if (cmbI2CSlaveAddress.Items.Count > 0)
                        cmbI2CSlaveAddress.SelectedIndex = 0;

                    appendOutputText(str);
                }
            }
        }

        /////////////////////////////////////////////////////////////////
        private void btnI2CExecute_Click(object sender, EventArgs e)
        {
            string str = "";
            if (connected == false) 
                return;
            

            // Normalisation runs first so the hex text has an even number of digits (e.g. "abc"
            // becomes "0A BC") and splits cleanly into byte pairs below.
            FormatI2CDataOutTextBox();

            // Spaces are stripped again because the normalised text separates byte pairs with
            // them; "0A BC" becomes "0ABC".
            for (int index = 0; index < cmbI2CDataOut.Text.Length; index++)
            {
                if (cmbI2CDataOut.Text[index] != ' ')
                    str += cmbI2CDataOut.Text[index].ToString();
            }
            // The read-back box is cleared before the transaction, so it stays empty on failure or
            // when zero bytes are requested.
            txtI2CDataIn.Clear();

            str = str.ToUpper();
            // One output byte per two hex digits; "0ABC" gives a 2-byte array. The read buffer is
            // sized from the numeric read-count control.
            var dataOut = new byte[str.Length / 2];
            var dataIn = new byte[(int)numI2CReadCount.Value];

            for (int index = 0; index < dataOut.Length; index++)
            {
                // Each pair of digits is parsed as base 16, so "BC" becomes 0xBC.
                dataOut[index] = Convert.ToByte(str.Substring(index * 2, 2), 16);
            }

            // The log line shows the call in C-like form, e.g. "dataOut[2] = { 0A, BC }" followed
            // by "I2CWriteAndRead (0x50, &dataOut, &dataIn, 2, 1)".
            str = "dataOut[" + dataOut.Length.ToString() + "] = { ";

            for (int index = 0; index < dataOut.Length; index++)
            {
                str += dataOut[index].ToString("X2");
                if (index < (dataOut.Length - 1))
                    str += ", ";
            }
            str += " }" + Environment.NewLine;
            // The target address is the value last set by the address combo handlers, not re-read
            // from the combo text here.
            str += "I2CWriteAndRead (0x" + i2cSlaveAddress.ToString("X2") + ", &dataOut, &dataIn, " + dataOut.Length.ToString() + ", " + numI2CReadCount.Value.ToString() + ")";


            if (rbI2CTargetI2C1.Checked)
            {
                
                // Lengths are passed as bytes, and the buffers go by ref so the board call can
                // fill `dataIn`; the read data is shown only when the call returns true.
                if (board.DutI2CWriteAndRead(i2cSlaveAddress, ref dataOut, ref dataIn, (byte)dataOut.Length, (byte)numI2CReadCount.Value))
                {
                    str += " -> Success";
                    // When zero bytes were requested, only " -> Success" is logged.
                    if (numI2CReadCount.Value > 0)
                    {
                        str += Environment.NewLine + "dataIn[" + numI2CReadCount.Value.ToString() + "] = { ";

                        for (int index = 0; index < numI2CReadCount.Value; index++)
                        {
                            // The first byte replaces the box text and later bytes are appended
                            // with a space. Reading 0x12 then 0x34 gives "12 34" in the box and "{
                            // 12, 34 }" in the log.
                            if (index == 0)
                                txtI2CDataIn.Text = dataIn[index].ToString("X2");
                            else
                                txtI2CDataIn.AppendText(" " + dataIn[index].ToString("X2"));

                            str += dataIn[index].ToString("X2");
                            if (index < (dataIn.Length - 1))
                                str += ", ";
                        }
                        str += " }";
                    }
                    
                }

                else
                  str += " -> Failure";
            }
            else if (rbI2CTargetI2C2.Checked)
            {
                // Same transaction on the second bus through the Loc write-and-read call, with
                // identical display handling.
                if (board.LocI2CWriteAndRead(i2cSlaveAddress, ref dataOut, ref dataIn, (byte)dataOut.Length, (byte)numI2CReadCount.Value))
                {
                    str += " -> Success";
                    if (numI2CReadCount.Value > 0)
                    {
                        str += Environment.NewLine + "dataIn[" + numI2CReadCount.Value.ToString() + "] = { ";

                        for (int index = 0; index < numI2CReadCount.Value; index++)
                        {
                            if (index == 0)
                                txtI2CDataIn.Text = dataIn[index].ToString("X2");
                            else
                                txtI2CDataIn.AppendText(" " + dataIn[index].ToString("X2"));

                            str += dataIn[index].ToString("X2");
                            if (index < (dataIn.Length - 1))
                                str += ", ";
                        }
                        str += " }";
                    }

                }

                else
                    str += " -> Failure";
            }
            // One combined entry (request, result and any read data) is written to the output log
            // per click.
            appendOutputText(str);
        }

        /////////////////////////////////////////////////////////////////
        private void cmbI2CDataOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            // Only keys that can form hex text pass through: a–f, A–F, 0–9, space and backspace.
            // The empty block leaves them untouched. Enter normalises the text instead of being
            // typed, and setting Handled swallows every other key.
            if (((e.KeyChar > 0x60) && (e.KeyChar < 0x67)) || 
                ((e.KeyChar > 0x40) && (e.KeyChar < 0x47)) ||
                ((e.KeyChar > 0x2F) && (e.KeyChar < 0x3A)) ||
                 (e.KeyChar == 0x20) || (e.KeyChar == 0x08))
            {}
            
            else if (e.KeyChar == 0x0D)
                FormatI2CDataOutTextBox();
      
            else
                e.Handled = true;
  
        }

        /////////////////////////////////////////////////////////////////
        private void FormatI2CDataOutTextBox()
        {
            // The text is rebuilt from scratch: spaces removed, upper-cased, then regrouped into
            // space-separated byte pairs.
            string str = "";

            for (int index = 0; index < cmbI2CDataOut.Text.Length; index++)
            {
                if (cmbI2CDataOut.Text[index] != ' ')
                    str += cmbI2CDataOut.Text[index].ToString();
            }
            str = str.ToUpper();

            // An odd digit count gets a leading zero, so "1 23" becomes "123", then "0123", and is
            // shown as "01 23".
            if ((str.Length % 2) == 1)
                str = "0" + str;

            cmbI2CDataOut.Text = "";
            for (int index = 0; index < str.Length; index += 2)
            {
                cmbI2CDataOut.Text += str.Substring(index, 2);
                if (index < str.Length - 2)
                    cmbI2CDataOut.Text += " ";
            }

            // `writeCount` becomes the number of bytes in the normalised text, 2 in the "01 23"
            // example.
            writeCount = (uint)(str.Length / 2);

            // The normalised string is added to the dropdown history only if an identical entry is
            // not already there; an empty box adds an empty entry once.
            for (int index = 0; index < cmbI2CDataOut.Items.Count; index++)
            {
                if (cmbI2CDataOut.Items[index].ToString() == cmbI2CDataOut.Text)
                    return;
            }

            cmbI2CDataOut.Items.Add(cmbI2CDataOut.Text);
        }

        /////////////////////////////////////////////////////////////////
        private void cmbI2CSlaveAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = string.Empty;
            // Accepts the "0xNN" list form or bare "NN". Any other length returns and leaves
            // `i2cSlaveAddress` unchanged.
            if (cmbI2CSlaveAddress.Text.Length == 4)
                str = cmbI2CSlaveAddress.Text.Substring(2, 2);
            else if (cmbI2CSlaveAddress.Text.Length == 2)
                str = cmbI2CSlaveAddress.Text;
            else
                return;
            i2cSlaveAddress = Convert.ToByte(str, 16);
            str = "";
            // Bits 7 down to 1 are printed and bit 0's position is labelled "r/w". For 0x50 (0101
            // 0000) the label reads "0 1 0 1 0 0 0 r/w".
            for (int index = 7; index > 0; index--)
            {
                if ((i2cSlaveAddress & (byte)(1 << index)) == (byte)(1 << index))
                    str += "1 ";
                else
                    str += "0 ";
            }
            str += "r/w";
            lblI2CAddressBinary.Text = str;
        }

        /////////////////////////////////////////////////////////////////
        private void cmbI2CSlaveAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hex digits and space are accepted only while the text is at most 2 characters long.
            // 'x' is not in the allowed set, so the "0x" prefix comes only from normalisation or
            // list entries.
            if (((e.KeyChar > 0x60) && (e.KeyChar < 0x67)) ||
                 (e.KeyChar > 0x40) && (e.KeyChar < 0x47) ||
                 (e.KeyChar > 0x2F) && (e.KeyChar < 0x3A) ||
                 (e.KeyChar == 0x20))
            {
                if (cmbI2CSlaveAddress.Text.Length > 2)
                    e.Handled = true;
            }

            else if (e.KeyChar == 0x08)
            { }

            else if (e.KeyChar == 0x0D)
            {
                // Enter is ignored while the dropdown is open; a choice made from the list goes
                // through SelectedIndexChanged instead.
                if (!cmbI2CSlaveAddress.DroppedDown)
                {
                    string str = "";
                    bool found;

                    for (int sIndex = 0; sIndex < cmbI2CSlaveAddress.Text.Length; sIndex++)
                    {
                        if (cmbI2CSlaveAddress.Text[sIndex] != ' ')
                            str += cmbI2CSlaveAddress.Text[sIndex].ToString();
                    }
                    str = str.ToUpper();
                    // Enter on an empty box does nothing, so the current address and label are
                    // kept.
                    if (str.Length == 0)
                        return;

                    // A typed or pasted "0X" prefix on a 4-character entry is dropped before
                    // regrouping; a bare odd-length entry gets a leading zero.
                    if (str.Length == 4 && str.Substring(0, 2) == "0X")
                        str = str.Substring(2, 2);

                    if ((str.Length % 2) == 1)
                        str = "0" + str;

                    cmbI2CSlaveAddress.Text = "";
                    // The text is rebuilt as "0x" plus space-separated pairs. Three typed digits
                    // "123" become "0123" and are shown as "0x01 23".
                    cmbI2CSlaveAddress.Text = "0x";
                    for (int index = 0; index < str.Length; index += 2)
                    {
                        cmbI2CSlaveAddress.Text += str.Substring(index, 2);
                        if (index < str.Length - 2)
                            cmbI2CSlaveAddress.Text += " ";
                    }

                    // `writeCount` is overwritten with the number of address bytes, 1 for a normal
                    // two-digit address.
                    writeCount = (uint)(str.Length / 2);
                    found = false;
                    // The normalised address is added to the list only if no entry has identical
                    // text. Adding it does not change the selected index.
                    for (int index = 0; index < cmbI2CSlaveAddress.Items.Count; index++)
                    {
                        if (cmbI2CSlaveAddress.Items[index].ToString() == cmbI2CSlaveAddress.Text)
                        {
                            found = true;
                        }
                    }

                    if (found == false)
                        cmbI2CSlaveAddress.Items.Add(cmbI2CSlaveAddress.Text);

                    // Only the first byte after "0x" becomes the address, so "0x01 23" sets
                    // `i2cSlaveAddress` to 0x01. The same binary label as in SelectedIndexChanged
                    // is then built.
                    str = cmbI2CSlaveAddress.Text.Substring(2, 2);
                    i2cSlaveAddress = Convert.ToByte(str, 16);
                    str = "";
                    for (int index = 7; index > 0; index--)
                    {
                        if ((i2cSlaveAddress & (byte)(1 << index)) == (byte)(1 << index))
                            str += "1 ";
                        else
                            str += "0 ";
                    }
                    str += "r/w";
                    lblI2CAddressBinary.Text = str;
                }
            }
            else
                e.Handled = true;
        }

        /////////////////////////////////////////////////////////////////
        private void SetSupplyControls(AUDINT003Comms.BoardSupplies settings)
        {

            // Callers off the GUI thread are redirected through Invoke with the same settings
            // object; the InvokeRequired check is made on one of the supply controls.
            if (this.chkBoardConfigSupplyAuto.InvokeRequired)
            {
                BoardSuppliesDelegate d = new BoardSuppliesDelegate(SetSupplyControls);
                this.Invoke(d, new object[] { settings });
            }
            else
            {
                // Setting Checked raises the enable handlers. With the flag raised,
                // BoardConfigSupply_SettingChanged returns early instead of sending each partially
                // updated state to the board.
                disableCallback = true;

                // Voltages are shown with two decimals and a "V" suffix, e.g. 1.8 is shown as
                // "1.80V". GetVoltageFromString strips that suffix again on input.
                txtBoardConfigSupplyAVDD.Text = settings.AVDD.ToString("F2") + "V";
                txtBoardConfigSupplyDVDD.Text = settings.DVDD.ToString("F2") + "V";
                txtBoardConfigSupplyDVDDIO.Text = settings.DVDDIO.ToString("F2") + "V";
                txtBoardConfigSupplyHPVDD.Text = settings.HPVDD.ToString("F2") + "V";
                txtBoardConfigSupplyI2CVDD.Text = settings.I2CVDD.ToString("F2") + "V";
                txtBoardConfigSupplyIOVDD.Text = settings.IOVDD.ToString("F2") + "V";

                chkBoardConfigEnSupplyAVDD.Checked = settings.EN_AVDD;
                chkBoardConfigEnSupplyDVDD.Checked = settings.EN_DVDD;
                chkBoardConfigEnSupplyDVDDIO.Checked = settings.EN_DVDDIO;
                chkBoardConfigEnSupplyHPVDD.Checked = settings.EN_HPVDD;
                chkBoardConfigEnSupply3V3.Checked = settings.EN_3V3;
                chkBoardConfigEnSupply5V.Checked = settings.EN_5V;
                chkBoardConfigSupplyAuto.Checked = settings.SupplyAuto;

                disableCallback = false;
            }

        }

        private void txtBoardSupplyVoltage_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Digits, '.', 'V'/'v' and backspace may be typed; 'V' is allowed because "1V8" is
            // read as 1.8. Enter commits, and any other key is swallowed.
            if (((e.KeyChar > 47) && (e.KeyChar < 58)) || (e.KeyChar == 0x2E) || (e.KeyChar == 'V') || (e.KeyChar == 'v') || (e.KeyChar == 0x08))
            {

            }
            else if (e.KeyChar == 0x0D)
            {
                // After the attempt, every supply box is rewritten from the board's held values,
                // so an out-of-range or unparsable entry reverts to what is stored.
                UpdateSupplyFromTextBox(tb);
                SetSupplyControls(board.connectedDevice.SupplyVoltages);
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Selecting all on click or focus lets a typed value replace the whole "1.80V" text.
        /// </summary>
        private void txtBoardSupplyVoltage_Click(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtBoardSupplyVoltage_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtBoardSupplyVoltage_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            tb.DeselectAll();
            // Leaving the box commits the value just as Enter does, then redisplays the held
            // values. The true/false result is not used here.
            UpdateSupplyFromTextBox(tb);
            SetSupplyControls(board.connectedDevice.SupplyVoltages);
        }

        private void chkBoardSupplyEnables_KeyPress(object sender, KeyPressEventArgs e)
        {
            WelrevexStyle.WelrevexCheckBox chkB = (WelrevexStyle.WelrevexCheckBox)sender;
            if (e.KeyChar == ' ' || e.KeyChar == '\r')
            {
                // Space and Enter both flip the check box; flipping Checked raises the box's
                // CheckedChanged event like a mouse click would.
                chkB.Checked = !chkB.Checked;
            }
        }

        private bool UpdateSupplyFromTextBox(TextBox tb)
        {
            // The supply name is whatever follows the first 20 characters of the control name;
            // "txtBoardConfigSupplyAVDD" yields "AVDD". Names with an unknown suffix reach the
            // default case and return false.
            string supplyStr = tb.Name.Substring(20, tb.Name.Length - 20);

            double val = GetVoltageFromString(tb.Text);
            // A negative value is the parse-failure marker from GetVoltageFromString, so
            // unparsable text returns false with no board write.
            if (val < 0)
                return false;

            AUDINT003Comms.BoardSupplies supplies = board.connectedDevice.SupplyVoltages;

            switch (supplyStr)
            {
                case "AVDD":
                    // A value equal to the one already held returns true without sending anything
                    // to the board.
                    if (supplies.AVDD == val)
                        return true;

                    // Values outside the inclusive [min, max] range from `supplyLimits` return
                    // false before anything is assigned, so the held values are not changed.
                    if (val < supplyLimits.AVDD.min || val > supplyLimits.AVDD.max)
                        return false;

                    supplies.AVDD = val;
                    break;

                case "DVDD":
                    if (supplies.DVDD == val)
                        return true;

                    if (val < supplyLimits.DVDD.min || val > supplyLimits.DVDD.max)
                        return false;

                    supplies.DVDD = val;
                    break;

                case "DVDDIO":
                    if (supplies.DVDDIO == val)
                        return true;

                    if (val < supplyLimits.DVDDIO.min || val > supplyLimits.DVDDIO.max)
                        return false;

                    supplies.DVDDIO = val;
                    break;

                case "HPVDD":
                    if (supplies.HPVDD == val)
                        return true;

                    if (val < supplyLimits.HPVDD.min || val > supplyLimits.HPVDD.max)
                        return false;

                    supplies.HPVDD = val;
                    break;

                case "I2CVDD":
                    if (supplies.I2CVDD == val)
                        return true;

                    if (val < supplyLimits.I2CVDD.min || val > supplyLimits.I2CVDD.max)
                        return false;

                    supplies.I2CVDD = val;
                    break;

                case "IOVDD":
                    if (supplies.IOVDD == val)
                        return true;

                    if (val < supplyLimits.IOVDD.min || val > supplyLimits.IOVDD.max)
                        return false;

                    supplies.IOVDD = val;
                    break;

                default:
                    return false;
            }

            // The whole supply set, with one voltage changed, is sent in a single call, and the
            // board's result is returned.
            return board.SetBoardSupplies(supplies);
        }

        private double GetVoltageFromString(string str)
        {
            str = str.ToUpper();
            // All trailing V's are stripped first, so "1.80V" becomes "1.80" and "3.3vv" becomes
            // "3.3".
            while (str.EndsWith("V"))
                str = str.Substring(0, str.Length - 1);

            // A V left in the middle is read as the decimal point, so "1V8" becomes "1.8". Text
            // with two points, such as "1.2V5" becoming "1.2.5", fails to parse.
            str = str.Replace('V','.');

            double ret;
            if(double.TryParse(str, out ret))
                return ret;

            // -1 marks failure, e.g. for empty text or a lone "V". Input typed through the key
            // filter cannot contain a minus sign.
            return -1;
        }

        private void BoardConfigSupply_SettingChanged(object sender, EventArgs e)
        {
            // Returns while SetSupplyControls or another code path is filling controls, so only
            // user changes are sent.
            if (disableCallback)
                return;

            AUDINT003Comms.BoardSupplies settings = board.connectedDevice.SupplyVoltages;

            // All seven enable and auto states are read from their check boxes each time, not only
            // the one that changed. The voltages sent are the held values, so on-screen edits not
            // yet committed are not sent.
            settings.EN_AVDD = chkBoardConfigEnSupplyAVDD.Checked;
            settings.EN_DVDD = chkBoardConfigEnSupplyDVDD.Checked;
            settings.EN_DVDDIO = chkBoardConfigEnSupplyDVDDIO.Checked;
            settings.EN_HPVDD = chkBoardConfigEnSupplyHPVDD.Checked;
            settings.EN_3V3 = chkBoardConfigEnSupply3V3.Checked;
            settings.EN_5V = chkBoardConfigEnSupply5V.Checked;
            settings.SupplyAuto = chkBoardConfigSupplyAuto.Checked;

            // The result is not checked, and the check boxes are not redisplayed here.
            board.SetBoardSupplies(settings);
        }

        private void btnBoardControlSaveDefaults_Click(object sender, EventArgs e)
        {
            if (board.SaveDefaults())
                DisplayStatusStripAlert("Defaults Saved Successfully");
            else
                DisplayStatusStripAlert("Error Saving Defaults");
        }

        private void btnBoardCtrlUpdate_Click(object sender, EventArgs e)
        {
            // Update Power Supply Controls
            board.UpdateDeviceInfo();
            SetSupplyControls(board.connectedDevice.SupplyVoltages);

            // Update DAI Controls
            AUDINT003Comms.AI3COM.DAI_MODE mode = AUDINT003Comms.AI3COM.DAI_MODE.SLAVE;
            AUDINT003Comms.AI3COM.DAI_PB_SOURCE pbSrc = AUDINT003Comms.AI3COM.DAI_PB_SOURCE.SP0_32;
            byte enables = 0;
            bool bclkInvert = false;
            if (board.GetDAIInfo(ref mode, ref enables, ref pbSrc, ref bclkInvert))
                SetDaiControls(mode, enables, pbSrc, bclkInvert);

            // Update Power Supply Controls
            if (board.UpdateDeviceInfo())
                SetSupplyControls(board.connectedDevice.SupplyVoltages);

            // Update MCLK Controls
            int freq = 0;
            byte mclkSource = 0;
            // MCLK controls are enabled and filled when the frequency query succeeds, and disabled
            // when it fails.
            if (board.GetMclkFrequency(ref freq, ref mclkSource))
            {
                EnableMclkControls(true);
                SetMclkControls(freq, mclkSource);
            }
            else
                EnableMclkControls(false);

            // Update DAI Channel Maps
            AUDINT003Comms.DAIChannelMap pbMap = new AUDINT003Comms.DAIChannelMap();
            AUDINT003Comms.DAIChannelMap recMap = new AUDINT003Comms.DAIChannelMap();
            // When the map query fails, the grid keeps its old contents and its enabled state is
            // not changed.
            if (board.GetDAIChannelMaps(ref pbMap, ref recMap))
            {
                SetDaiChannelMapGrid(pbMap, recMap);
                EnableDGVChannelMap(true);
            }

            // GPIO state is re-read last; a failure there disables only the GPIO group.
            UpdateGpioDatagrid();

            DisplayStatusStripAlert("Controls Updated");
        }

        private void UpdateGpioDatagrid()
        {
            AUDINT003Comms.GpioInfo info = new AUDINT003Comms.GpioInfo();
            // If the board query fails, the group is disabled and the grid and cached output bytes
            // keep their old values.
            if(!board.GPIOGetInfo(ref info))
            {
                grpBoardConfigGPIO.Enabled = false;
                return;
            }

            // The output bytes are cached so the click handler can change one bit and send the
            // whole byte without reading the board first.
            dutGpioOutputs = info.DutOutputs;
            extGpioOutputs = info.ExtOutputs;

            grpBoardConfigGPIO.Enabled = true;
            // Row 0 maps to DUT bit 4 (mask 0x10), rows 1–4 to DUT bits 0–3, and rows 5–12 to
            // external bits 0–7, so the grid needs at least 13 rows.
            SetGpioDgvRow(dgvGpio.Rows[0], ((info.DutDirections & 0x10) != 0), ((info.DutInputs & 0x10) != 0), ((info.DutOutputs & 0x10) != 0));

            for(int ind = 0; ind < 4; ind++)
                SetGpioDgvRow(dgvGpio.Rows[ind + 1], ((info.DutDirections & (1 << ind)) != 0), ((info.DutInputs & (1 << ind)) != 0), ((info.DutOutputs & (1 << ind)) != 0));

            for (int ind = 0; ind < 8; ind++)
                SetGpioDgvRow(dgvGpio.Rows[ind + 5], ((info.ExtDirections & (1 << ind)) != 0), ((info.ExtInputs & (1 << ind)) != 0), ((info.ExtOutputs & (1 << ind)) != 0));
        }

        private void SetGpioDgvRow(DataGridViewRow row, bool dir, bool inState, bool outState)
        {
            // Column 1 (the Input column in the click handler) mirrors the direction bit and
            // column 2 (Output) is its inverse. Drive Low and Drive High are checked only for
            // outputs, following the output bit. For dir=false and outState=true, columns 1–4 read
            // false, true, false, true.
            row.Cells[1].Value = dir;
            row.Cells[2].Value = !dir;
            row.Cells[3].Value = !dir && !outState;
            row.Cells[4].Value = dir ? false : outState;
            // Column 5 shows the sampled input level as text and colour, whatever the direction.
            if(inState)
            {
                row.Cells[5].Value = "HIGH";
                row.Cells[5].Style.BackColor = Color.Green;
            }
            else
            {
                row.Cells[5].Value = "LOW";
                row.Cells[5].Style.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Rebuilds the DUT direction byte from column 1 using the same row mapping. Rows 0 and 2
        /// checked gives 0x10 | 0x02 = 0x12.
        /// </summary>
        byte GetDutGpioDirectionsFromDgv()
        {
            byte dirs = 0x00;

            if ((bool)dgvGpio.Rows[0].Cells[1].Value)
                dirs = (byte)(dirs | 0x10);

            for (int ind = 0; ind < 4; ind++)
            {
                if ((bool)dgvGpio.Rows[ind + 1].Cells[1].Value)
                    dirs = (byte)(dirs | (1 << ind));
            }

            return dirs;
        }

        /// <summary>
        /// Rows 5–12 become external bits 0–7; only row 7 checked gives 0x04.
        /// </summary>
        byte GetExtGpioDirectionsFromDgv()
        {
            byte dirs = 0x00;

            for (int ind = 0; ind < 8; ind++)
            {
                if ((bool)dgvGpio.Rows[ind + 5].Cells[1].Value)
                    dirs = (byte)(dirs | (1 << ind));
            }

            return dirs;
        }

        private void dgvGpio_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView thisGrid = sender as DataGridView;

            int col = e.ColumnIndex;
            int row = e.RowIndex;

            //If we have a header cell
            if (row == -1)
            {
                if(col == 5){
                    UpdateGpioDatagrid();
                }
            }
            else
            {
                // Columns 1–4 act like a radio group: work happens only when the clicked cell's
                // Value reads false, so clicking an already-checked box does nothing.
                if(col >= 1 && col <= 4)
                {
                    DataGridViewCheckBoxCell chkBoxCell = (DataGridViewCheckBoxCell)thisGrid.Rows[row].Cells[col];

                    if (!((bool)chkBoxCell.Value))
                    {
                       switch (col)
                        {
                            // Choosing Input clears the Output and drive boxes. The whole
                            // direction byte of the row's bank is then sent: DUT for rows 0–4,
                            // external for rows 5 and up.
                            case 1: //Input
                                thisGrid.Rows[row].Cells[2].Value = false;
                                thisGrid.Rows[row].Cells[3].Value = false;
                                thisGrid.Rows[row].Cells[4].Value = false;
                                chkBoxCell.Value = true;

                                if (row < 5) board.GPIOSetDUTDirections(GetDutGpioDirectionsFromDgv());
                                else board.GPIOSetExtDirections(GetExtGpioDirectionsFromDgv());
                                break;

                            // Choosing Output restores Drive Low/High from the cached output byte,
                            // so the grid shows the level the pin will drive. Row 3 reads bit 2 of
                            // `dutGpioOutputs`.
                            case 2: //Output
                                thisGrid.Rows[row].Cells[1].Value = false;
                                chkBoxCell.Value = true;
                                if (row == 0)
                                {
                                    thisGrid.Rows[row].Cells[3].Value = ((dutGpioOutputs & 0x10) == 0);
                                    thisGrid.Rows[row].Cells[4].Value = ((dutGpioOutputs & 0x10) != 0);
                                }
                                else if (row < 5)
                                {
                                    thisGrid.Rows[row].Cells[3].Value = ((dutGpioOutputs & (1 << (row - 1))) == 0);
                                    thisGrid.Rows[row].Cells[4].Value = ((dutGpioOutputs & (1 << (row - 1))) != 0);
                                }
                                else
                                {
                                    thisGrid.Rows[row].Cells[3].Value = ((extGpioOutputs & (1 << (row - 5))) == 0);
                                    thisGrid.Rows[row].Cells[4].Value = ((extGpioOutputs & (1 << (row - 5))) != 0);
                                }

                                if (row < 5) board.GPIOSetDUTDirections(GetDutGpioDirectionsFromDgv());
                                else board.GPIOSetExtDirections(GetExtGpioDirectionsFromDgv());
                                break;

                            // Drive Low works only while the row is an output (column 2 checked).
                            // It clears the row's bit in the cached byte and sends that whole
                            // byte.
                            case 3: //Drive Low
                                if ((bool)thisGrid.Rows[row].Cells[2].Value)
                                {
                                    thisGrid.Rows[row].Cells[4].Value = false;
                                    chkBoxCell.Value = true;
                                    if (row == 0)
                                    {
                                        dutGpioOutputs = (byte)(dutGpioOutputs & ~(0x10));
                                        board.GPIOSetDUTOutputs(dutGpioOutputs);
                                    }
                                    else if (row < 5)
                                    {
                                        dutGpioOutputs = (byte)(dutGpioOutputs & ~(1 << (row - 1)));
                                        board.GPIOSetDUTOutputs(dutGpioOutputs);
                                    }
                                    else
                                    {
                                        extGpioOutputs = (byte)(extGpioOutputs & ~(1 << (row - 5)));
                                        board.GPIOSetExtOutputs(extGpioOutputs);
                                    }
                                }
                                break;

                            // Drive High sets the row's bit and sends the whole byte. Row 6 sets
                            // external bit 1, so a cached 0x00 becomes 0x02.
                            case 4: //Drive High
                                if ((bool)thisGrid.Rows[row].Cells[2].Value)
                                {
                                    thisGrid.Rows[row].Cells[3].Value = false;
                                    chkBoxCell.Value = true;
                                    if (row == 0)
                                    {
                                        dutGpioOutputs = (byte)(dutGpioOutputs | 0x10);
                                        board.GPIOSetDUTOutputs(dutGpioOutputs);
                                    }
                                    else if (row < 5)
                                    {
                                        dutGpioOutputs = (byte)(dutGpioOutputs | (1 << (row - 1)));
                                        board.GPIOSetDUTOutputs(dutGpioOutputs);
                                    }
                                    else 
                                    {
                                        extGpioOutputs = (byte)(extGpioOutputs | (1 << (row - 5)));
                                        board.GPIOSetExtOutputs(extGpioOutputs);
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        //gets called everytime you make a change to a checkbox.
        private void dgvGpio_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView tgrid = (DataGridView)sender;

            // Committing at once makes a check-box cell's Value change on the click itself rather
            // than when the cell loses focus.
            if(tgrid.IsCurrentCellDirty)
            {
                tgrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        private void EnableDefaultsControls(bool enable)
        {
            // Check if we are on the GUI thread and update the controls accordingly
            if (this.btnBoardConfigRestoreFactoryDefaults.InvokeRequired)
            {
                // Off the GUI thread the call is re-run on it through Invoke. The USB mode combo
                // and the factory-restore button are always enabled or disabled together.
                BooleanDelegate d = new BooleanDelegate(EnableDefaultsControls);
                this.Invoke(d, new object[] { enable });
            }

            // If we are already on the GUI thread update the controls directly
            else
            {
                cmbBoardConfigUsbMode.Enabled = enable;
                btnBoardConfigRestoreFactoryDefaults.Enabled = enable;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////
        private void SetUsbModeComboBox(int index)
        {
            // Check if we are on the GUI thread and update the controls accordingly
            if (this.cmbBoardConfigUsbMode.InvokeRequired)
            {
                IntegerDelegate d = new IntegerDelegate(SetUsbModeComboBox);
                this.Invoke(d, new object[] { index });
            }

            // If we are already on the GUI thread update the controls directly
            else
            {
                // The flag stops cmbBoardConfigUsbMode_SelectedIndexChanged from prompting to save
                // when the index is set in code.
                disableCallback = true;
                // Indexes outside 0–1 are clamped to 1, so -1 or 5 both select entry 1.
                if (index < 0 || index > 1)
                    index = 1;
                cmbBoardConfigUsbMode.SelectedIndex = index;
                disableCallback = false;
            }
        }

        private void cmbBoardConfigUsbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disableCallback)
                return;

            // A new USB mode is saved together with the current settings as board defaults, and
            // only after the user confirms.
            if (MessageBox.Show("Current settings will be saved as board defaults. Continue?", "Save Defaults", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The combo index is cast directly, so the entry order is taken as the USBMode
                // numbering.
                if (board.SaveDefaults((AUDINT003Comms.USBMode)cmbBoardConfigUsbMode.SelectedIndex))
                    DisplayStatusStripAlert("USB Mode Updated. Please Reset Board.");
                else
                    DisplayStatusStripAlert("Failed to Update USB Mode");
            }
            else
            {
                // On "No" the combo returns to the device's current mode. The flag stops that
                // change from raising the prompt again.
                disableCallback = true;
                cmbBoardConfigUsbMode.SelectedIndex = (int)board.connectedDevice.UsbMode;
                disableCallback = false;
            }
        }

        private void btnBoardConfigRestoreFactoryDefaults_Click(object sender, EventArgs e)
        {
            // Runs without a confirmation prompt; only the result is shown in the status strip.
            if (board.RestoreFactoryDefaults())
                DisplayStatusStripAlert("Factory Defaults Restored. Please Reset Board.");
            else
                DisplayStatusStripAlert("Failed to Restore Factory Defaults");
        }

        /////////////////////////////////////////////////////////////////////////////////
        private void EnableDGVChannelMap(bool enable)
        {
            // Check if we are on the GUI thread and update the controls accordingly
            if (this.dgvDaiChannelMap.InvokeRequired)
            {
                // Off the GUI thread the call is re-run on it through Invoke.
                BooleanDelegate d = new BooleanDelegate(EnableDGVChannelMap);
                this.Invoke(d, new object[] { enable });
            }

            // If we are already on the GUI thread update the controls directly
            else
            {
                dgvDaiChannelMap.Enabled = enable;
            }
        }

        private void SetDaiChannelMapGrid(AUDINT003Comms.DAIChannelMap pbMap, AUDINT003Comms.DAIChannelMap recMap)
        {
            // Check if we are on the GUI thread and update the controls accordingly
            if (this.dgvDaiChannelMap.InvokeRequired)
            {
                DAIChannelMapDelegate d = new DAIChannelMapDelegate(SetDaiChannelMapGrid);
                this.Invoke(d, new object[] { pbMap, recMap });
            }

            // If we are already on the GUI thread update the controls directly
            else
            {
                disableCallback = true;

                // Rows 0–7 match map indexes 0–7. A channel value of 8 or more is shown as "OFF",
                // otherwise as "CH" plus its number, so 3 becomes "CH3".
                for (int ind = 0; ind < 8; ind++)
                {
                    int pbChan = pbMap.GetChannel(ind);
                    int recChan = recMap.GetChannel(ind);

                    if (pbChan >= 8)
                        dgvDaiChannelMap.Rows[ind].Cells[1].Value = "OFF";
                    else
                        dgvDaiChannelMap.Rows[ind].Cells[1].Value = "CH" + pbChan.ToString();

                    if (recChan >= 8)
                        dgvDaiChannelMap.Rows[ind].Cells[2].Value = "OFF";
                    else
                        dgvDaiChannelMap.Rows[ind].Cells[2].Value = "CH" + recChan.ToString();
                }

                disableCallback = false;
            }
        }

        private void WriteDaiChannelMap()
        {
            AUDINT003Comms.DAIChannelMap pbMap = new AUDINT003Comms.DAIChannelMap();
            AUDINT003Comms.DAIChannelMap recMap = new AUDINT003Comms.DAIChannelMap();
            foreach (DataGridViewRow row in dgvDaiChannelMap.Rows)
            {
                string daiTimeslotStr = row.Cells[0].Value.ToString();
                string pbChannelStr = row.Cells[1].Value.ToString();
                string recChannelStr = row.Cells[2].Value.ToString();

                int daiTS;
                // The row's index is parsed from the text after the first two characters of column
                // 0. If any row fails to parse, the method returns without writing to the board or
                // showing a status.
                if (!(Int32.TryParse(daiTimeslotStr.Substring(2), out daiTS)))
                    return;

                byte pbChan;
                // "CH3" parses to 3. "OFF" leaves "F", which fails to parse and becomes 8, the
                // value SetDaiChannelMapGrid shows as "OFF", so the mapping reads back the same
                // way it was written.
                if (!(byte.TryParse(pbChannelStr.Substring(2), out pbChan)))
                    pbChan = 8;

                byte recChan;
                if (!(byte.TryParse(recChannelStr.Substring(2), out recChan)))
                    recChan = 8;

                pbMap.SetChannel(daiTS, pbChan);
                recMap.SetChannel(daiTS, recChan);
            }

            // Both maps are built in full and sent in one call, so playback and record mappings
            // change together.
            if (board.SetDAIChannelMaps(pbMap, recMap))
                DisplayStatusStripAlert("Channel Map Set");

            else
                DisplayStatusStripAlert("Error Setting Channel Map");
        }


        private void chkBoardControlDAIEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Returns while controls are being filled in code, so only user changes reach the
            // board.
            if (disableCallback)
                return;

            // The MCLK, BCLK and DOUT enable states are read from their check boxes and sent
            // together, whichever box changed.
            if (board.EnableDAIOutputs(chkAudioControlsMCLKEnable.Checked, chkAudioControlsBCLKEnable.Checked, chkAudioControlsDOUTEnable.Checked))
                DisplayStatusStripAlert("DAI Output Enables Set Successfully");
            else
                DisplayStatusStripAlert("Error Setting DAI Output Enables");
        }
    }
}
