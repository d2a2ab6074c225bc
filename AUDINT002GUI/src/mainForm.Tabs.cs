/*
 * Implements the main form's handlers that move settings between on-screen controls and the
 * evaluation board, mostly by packing control states into FPGA register bytes and unpacking
 * read-back bytes into controls. User edits raise event handlers that build a byte or small byte
 * array and send it through the shared `board` object, logging success with `appendOutputText`.
 * Read paths go the other way, through setter methods that re-invoke themselves on the UI thread
 * when called from another thread. Those setters raise the shared `disableCallback` flag while
 * they change controls, so the resulting change events return early instead of writing the values
 * straight back to the board. Three tool windows are each kept to a single open instance by a
 * field that is cleared when the window closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelrevexStyle;

namespace AUDINT002GUI
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; the base call still
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows the FPGA device id and version as two-digit hex, e.g. 5 and 0x1A become "0x05" and
        /// "0x1A"; from a non-UI thread it re-invokes itself on the control's thread first.
        /// </summary>
        private void setFPGAVersionBoxes(byte devId, byte version)
        {
            if (this.txtFPGADeviceId.InvokeRequired)
            {
                SetTwoByteCallback d = new SetTwoByteCallback(setFPGAVersionBoxes);
                this.Invoke(d, new object[] { devId, version });
            }
            else
            {
                this.txtFPGADeviceId.Text = "0x" + devId.ToString("X2");
                this.txtFPGAVersion.Text = "0x" + version.ToString("X2");
            }
        }

        #region FPGA - PDM
        /// <summary>
        /// Rewrites the PDM settings byte whenever one radio button of a group becomes checked;
        /// unchecking its partner also raises this event, and that call is ignored so only one
        /// write happens.
        /// </summary>
        private void rbFpgaPdm_CheckedChanged(object sender, EventArgs e)
        {
            WelrevexRadioButton rb = (WelrevexRadioButton)sender;
            if (disableCallback) return;

            if (rb.Checked)
            {
                // bytes[0] stays zero; only bytes[1] carries the packed settings, which the log
                // reports as register 0x1.
                byte[] bytes = new byte[2];
                bytes[1] = getPdmSettings();
                if (board.FpgaWriteRegisters(0, bytes, 2))
                    this.appendOutputText("FPGA Register 0x1 set to 0x" + bytes[1].ToString("X2"));
            }
        }

        /// <summary>
        /// Packs the PDM radio buttons into one byte: bit 7 rising edge, bit 6 channel 1, bit 5 6M
        /// clock, bit 4 enable, bits 3:2 sample rate, bit 1 1.5-bit mode, bit 0 standard output.
        /// setPdmRadioButtons decodes the same layout.
        /// </summary>
        private byte getPdmSettings()
        {
            byte reg = 0;
            if (rbFpgaPdmEdgeRising.Checked) reg |= 0x80;
            if (rbFpgaPdmChannel1.Checked) reg |= 0x40;
            if (rbFpgaPdmClock6M.Checked) reg |= 0x20;
            if (rbFpgaPdmEnable.Checked) reg |= 0x10;
            // Sample rate uses bits 3:2 as 01 for 3M, 10 for 6M and 00 for the remaining choice,
            // which setPdmRadioButtons shows as 1.5M.
            if (rbFpgaPdmSR3M.Checked)
                reg |= 0x04;
            else if (rbFpgaPdmSR6M.Checked)
                reg |= 0x08;
            if (rbFpgaPdmMode1p5bit.Checked) reg |= 0x02;
            if (rbFpgaPdmOutputStandard.Checked) reg |= 0x01;

            return reg;
        }

        /// <summary>
        /// Inverse of getPdmSettings: each bit selects one radio button of a pair, so a read-back
        /// value of 0x91 shows rising edge, enable and standard output, with every other group on
        /// its zero choice.
        /// </summary>
        private void setPdmRadioButtons(byte pdmreg)
        {
            if (rbFpgaPdmOutputStandard.InvokeRequired)
            {
                SetByteCallback d = new SetByteCallback(setPdmRadioButtons);
                this.Invoke(d, new object[] { pdmreg });
            }
            else
            {
                // Set before touching any button so the CheckedChanged handlers do not write each
                // intermediate state back to the board; cleared once all groups are set.
                disableCallback = true;

                if ((pdmreg & 0x01) == 0x01)
                    rbFpgaPdmOutputStandard.Checked = true;
                else
                    rbFpgaPdmOutputApollo.Checked = true;

                if ((pdmreg & 0x02) == 0x02)
                    rbFpgaPdmMode1p5bit.Checked = true;
                else
                    rbFpgaPdmMode1bit.Checked = true;

                // If both sample-rate bits are set, 3M wins, matching the precedence in
                // getPdmSettings.
                if ((pdmreg & 0x04) == 0x04)
                    rbFpgaPdmSR3M.Checked = true;
                else if ((pdmreg & 0x08) == 0x08)
                    rbFpgaPdmSR6M.Checked = true;
                else
                    rbFpgaPdmSR1p5M.Checked = true;

                if ((pdmreg & 0x10) == 0x10)
                    rbFpgaPdmEnable.Checked = true;
                else
                    rbFpgaPdmDisable.Checked = true;

                if ((pdmreg & 0x20) == 0x20)
                    rbFpgaPdmClock6M.Checked = true;
                else
                    rbFpgaPdmClock3M.Checked = true;

                if ((pdmreg & 0x40) == 0x40)
                    rbFpgaPdmChannel1.Checked = true;
                else
                    rbFpgaPdmChannel0.Checked = true;

                if ((pdmreg & 0x80) == 0x80)
                    rbFpgaPdmEdgeRising.Checked = true;
                else
                    rbFpgaPdmEdgeFalling.Checked = true;

                disableCallback = false;
            }
        }

        /// <summary>
        /// Decodes the I2S/PDM routing byte that SetFpgaRegisterFive builds: bits 7, 6 and 5 pick
        /// output or input for MCLK, BCLK and LRCLK, bit 4 is the clock delay, bits 3:2 and 1:0 are
        /// combo indexes. For 0xE6 all three clocks are outputs, delay is off, data-out index is 1
        /// and clock-out index is 2.
        /// </summary>
        private void setI2SDirectionRadioButtons(byte reg)
        {
            if (rbFpgaControlMclkOutput.InvokeRequired)
            {
                SetByteCallback d = new SetByteCallback(setI2SDirectionRadioButtons);
                this.Invoke(d, new object[] { reg });
            }
            else
            {
                disableCallback = true;
                if ((reg & 0x80) == 0x80)
                {
                    rbFpgaControlMclkOutput.Checked = true;
                }
                else
                {
                    rbFpgaControlMclkInput.Checked = true;
                }

                if ((reg & 0x40) == 0x40)
                {
                    rbFpgaControlBclkOutput.Checked = true;
                }
                else
                {
                    rbFpgaControlBclkInput.Checked = true;
                }

                if ((reg & 0x20) == 0x20)
                {
                    rbFpgaControlLrclkOutput.Checked = true;
                }
                else
                {
                    rbFpgaControlLrclkInput.Checked = true;
                }

                // Each two-bit field becomes a combo index from 0 to 3.
                cmbFpgaControlPdmDataOut.SelectedIndex = (( reg >> 2 ) & 0x03);
                cmbFpgaControlPdmClkOut.SelectedIndex = (reg & 0x03);

                if ((reg & 0x10) == 0x10)
                {
                    chkFpgaControlPdmClockDelay.Checked = true;
                }
                else
                {
                    chkFpgaControlPdmClockDelay.Checked = false;
                }
                disableCallback = false;
            }
        }

        /// <summary>
        /// Reads eleven consecutive registers starting at 0x1 and spreads them over four groups of
        /// controls, so regs[i] holds register i+1.
        /// </summary>
        private void btnFpgaPdmGetSettings_Click(object sender, EventArgs e)
        {
            byte[] regs = new byte[11];
            if (board.FpgaReadRegisters(1, ref regs, 11))
            {
                string str = "FPGA Registers from 0x1 read: ";
                // Logs the first ten bytes, registers 0x1 to 0xA.
                for (int i = 0; i < 9; i++)
                    str += "0x" + regs[i].ToString("X2") + ", ";
                str += "0x" + regs[9].ToString("X2");
                appendOutputText(str);
            }

            // Register 0x1 is the PDM byte, 0x5 the I2S routing byte, 0x6 the module enables and
            // 0x7 to 0xB the pattern generator.
            setPdmRadioButtons(regs[0]);
            setI2SDirectionRadioButtons(regs[4]);
            SetFpgaModuleEnableCheckBoxes(regs[5]);
            SetPdmPatGenControls(regs[6], regs[7], regs[8], regs[9], regs[10]);
        }
        #endregion

        #region BoardConfig
        /// <summary>
        /// Loads the six stored supply voltages into their boxes with callbacks muted, so filling
        /// the boxes does not send six SetSupplies requests.
        /// </summary>
        private void setSupplyBoxes()
        {
            disableCallback = true;
            numBoardConfigSupplyAvdd.ValueFloat = boardInfo.supplyVoltages.AVDD;
            numBoardConfigSupplyDvdd.ValueFloat = boardInfo.supplyVoltages.DVDD;
            numBoardConfigSupplyDvddio.ValueFloat = boardInfo.supplyVoltages.DVDDIO;
            numBoardConfigSupplyHpvdd.ValueFloat = boardInfo.supplyVoltages.HPVDD;
            numBoardConfigSupplyI2cvdd.ValueFloat = boardInfo.supplyVoltages.I2CVDD;
            numBoardConfigSupplyCnvdd.ValueFloat = boardInfo.supplyVoltages.CNVDD;

            disableCallback = false;
        }

        /// <summary>
        /// Any one supply box changing copies all six boxes into boardInfo and sends the whole set
        /// in one call.
        /// </summary>
        private void numBoardConfigSupply_ValueChanged(object sender, EventArgs e)
        {
            if (disableCallback) return;
            boardInfo.supplyVoltages.AVDD = numBoardConfigSupplyAvdd.ValueFloat;
            boardInfo.supplyVoltages.DVDD = numBoardConfigSupplyDvdd.ValueFloat;
            boardInfo.supplyVoltages.DVDDIO = numBoardConfigSupplyDvddio.ValueFloat;
            boardInfo.supplyVoltages.HPVDD = numBoardConfigSupplyHpvdd.ValueFloat;
            boardInfo.supplyVoltages.I2CVDD = numBoardConfigSupplyI2cvdd.ValueFloat;
            boardInfo.supplyVoltages.CNVDD = numBoardConfigSupplyCnvdd.ValueFloat;
            // The struct is passed by ref, and the log line reads it after the call, so it shows
            // whatever values the struct holds on return.
            if (board.SetSupplies(  ref boardInfo.supplyVoltages ))
                this.appendOutputText("Supplies successfully set." + Environment.NewLine +
                        "AVDD = " + boardInfo.supplyVoltages.AVDD.ToString("F2") + "V, " +
                        "DVDD = " + boardInfo.supplyVoltages.DVDD.ToString("F2") + "V, " +
                        "DVDDIO = " + boardInfo.supplyVoltages.DVDDIO.ToString("F2") + "V, " +
                        "HPVDD = " + boardInfo.supplyVoltages.HPVDD.ToString("F2") + "V, " +
                        "I2CVDD = " + boardInfo.supplyVoltages.I2CVDD.ToString("F2") + "V, " +
                        "CNVDD = " + boardInfo.supplyVoltages.CNVDD.ToString("F2") + "V");
        }

        private void numBoardConfigSigGen_ValueChanged(object sender, EventArgs e)
        {
            if (disableCallback) return;
            SetSigGen();
        }

        private void chkBoardConfigSigGenEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (disableCallback) return;
            SetSigGen();
        }

        /// <summary>
        /// Converts the signal generator controls to board units and sends them together with the
        /// enable state.
        /// </summary>
        private void SetSigGen()
        {
            // Amplitude is entered in dB relative to full scale 0x7fffffff: 0 dB gives 0x7fffffff,
            // and -6 dB gives about 0.501 of it, roughly 1.076e9.
            uint ampleft = (uint)((double)(0x7fffffff) * Math.Pow(10, numBoardConfigSigGenAmp0.ValueFloat / 20));
            uint ampright = (uint)((double)(0x7fffffff) * Math.Pow(10, numBoardConfigSigGenAmp1.ValueFloat / 20));
            // Frequency is sent as Value / 20 and phase as degrees / 0.15, e.g. 1000 becomes 50
            // and 90 becomes 600. The cast truncates, so 1010 is also sent as 50 and reads back as
            // 1000.
            ushort freq = (ushort)(numBoardConfigSigGenFrequency.Value / 20);
            ushort phase = (ushort)(((double)numBoardConfigSigGenPhase.ValueFloat / 0.15));

            if (board.SetSineGenerator(chkBoardConfigSigGenEnabled.Checked, freq, phase, ampleft, ampright))
                this.appendOutputText("Signal generator successfully set");
        }

        /// <summary>
        /// Reads the generator settings and applies the inverse of SetSigGen's scaling (×20, ×0.15,
        /// 20·log10 of amplitude over 0x7fffffff) before showing them.
        /// </summary>
        private void SetSigGenControls()
        {
            bool enabled = false;
            ushort frequency = 0, phase = 0;
            uint ampleft = 0, ampright = 0;

            if (board.GetSineGeneratorSettings(ref enabled, ref frequency, ref phase, ref ampleft, ref ampright))
            {
                // The flag is raised on the calling thread; Invoke in the delegate waits for the
                // UI update to finish, so the flag covers the whole update.
                disableCallback = true;
                SetSigGenControls_Delegate(enabled, frequency * 20, (phase * 0.15), 20 * Math.Log10((double)ampleft / 0x7fffffff), 20 * Math.Log10((double)ampright / 0x7fffffff));
                disableCallback = false;
            }
        }

        /// <summary>
        /// Writes already-converted generator values into the controls, moving to the UI thread
        /// first if needed.
        /// </summary>
        private void SetSigGenControls_Delegate(bool enabled, int freq, double phase, double ampL, double ampR)
        {
            if (chkBoardConfigSigGenEnabled.InvokeRequired)
            {
                SetSigGenCallback d = new SetSigGenCallback(SetSigGenControls_Delegate);
                this.Invoke(d, new object[] { enabled, freq, phase, ampL, ampR });
            }
            else
            {
                chkBoardConfigSigGenEnabled.Checked = enabled;
                numBoardConfigSigGenFrequency.Value = freq;
                numBoardConfigSigGenPhase.ValueFloat = phase;
                numBoardConfigSigGenAmp0.ValueFloat = ampL;
                numBoardConfigSigGenAmp1.ValueFloat = ampR;
            }

        }

        /// <summary>
        /// Builds six rows of GPIO check boxes at run time: output enable, output value and a
        /// read-only input indicator. Rows are 22 pixels apart from y = 42, and tab indexes 3i,
        /// 3i+1 and 3i+2 move across each row before the next.
        /// </summary>
        private void CreateGpioBoxes()
        {
            this.cbGpioOes = new WelrevexCheckBox[6];
            this.cbGpioOutputs = new WelrevexCheckBox[6];
            this.cbGpioInputs = new WelrevexCheckBox[6];

            for (int i = 0; i < 6; i++)
            {
                WelrevexCheckBox cb0 = new WelrevexCheckBox();
                WelrevexCheckBox cb1 = new WelrevexCheckBox();
                WelrevexCheckBox cb2 = new WelrevexCheckBox();
                this.grpBoardConfigGpios.Controls.Add(cb0);
                this.grpBoardConfigGpios.Controls.Add(cb1);
                this.grpBoardConfigGpios.Controls.Add(cb2);
                cb0.AutoSize = true;
                cb0.CheckAlign = ContentAlignment.MiddleRight;
                cb0.Location = new Point(6, 42 + 22 * i);
                cb0.Name = "chkGpioOe" + i.ToString();
                cb0.Size = new Size(32, 17);
                cb0.TabIndex = (3 * i);
                cb0.Text = i.ToString();
                cb0.UseVisualStyleBackColor = true;
                // Both editable columns share one handler that rewrites both GPIO bytes.
                cb0.CheckedChanged += new EventHandler(this.chkGpio_CheckedChanged);

                cb1.AutoSize = true;
                cb1.CheckAlign = ContentAlignment.MiddleCenter;
                cb1.Location = new Point(65, 42 + 22 * i);
                cb1.Name = "chkGpioOut" + i.ToString();
                cb1.Size = new Size(15, 14);
                cb1.TabIndex = (3 * i) + 1;
                cb1.UseVisualStyleBackColor = true;
                cb1.CheckedChanged += new EventHandler(this.chkGpio_CheckedChanged);

                cb2.AutoSize = true;
                // Input boxes ignore clicks and have no handler; only SetGpioBoxes changes them.
                cb2.AutoCheck = false;
                cb2.CheckAlign = ContentAlignment.MiddleCenter;
                cb2.Location = new Point(107, 42 + 22 * i);
                cb2.Name = "chkGpioIn" + i.ToString();
                cb2.Size = new Size(15, 14);
                cb2.TabIndex = (3 * i) + 2;
                cb2.UseVisualStyleBackColor = true;

                this.cbGpioOes[i] = cb0;
                this.cbGpioOutputs[i] = cb1;
                this.cbGpioInputs[i] = cb2;
            }
        }

        /// <summary>
        /// Packs the enable column into value[0] and the output column into value[1], bit i for row
        /// i (rows 0 and 2 checked give 0x05), and writes both starting at register 2.
        /// </summary>
        private void chkGpio_CheckedChanged(object sender, EventArgs e)
        {
            byte[] value = new byte[2];

            if (disableCallback)
                return;

            for (int i = 0; i < 6; i++ )
            {
                if (this.cbGpioOes[i].Checked)
                    value[0] |= (byte)(1 << i);
                if (this.cbGpioOutputs[i].Checked)
                    value[1] |= (byte)(1 << i);
            }

           
            if (board.FpgaWriteRegisters(2, value, 2))
                this.appendOutputText("GPIOs successfully set");

        }

        /// <summary>
        /// Reads three bytes from register 2: output enables, output values and input levels, then
        /// shows bit i of each in row i with callbacks muted so no write is triggered.
        /// </summary>
        private void SetGpioBoxes()
        {
            byte[] regs = new byte[3];

            if (board.FpgaReadRegisters(2, ref regs, 3))
            {
                disableCallback = true;
                for (int i = 0; i < 6; i++)
                {
                    if ((regs[0] & (byte)(1 << i)) == (byte)(1 << i))
                        this.cbGpioOes[i].Checked = true;
                    else
                        this.cbGpioOes[i].Checked = false;

                    if ((regs[1] & (byte)(1 << i)) == (byte)(1 << i))
                        this.cbGpioOutputs[i].Checked = true;
                    else
                        this.cbGpioOutputs[i].Checked = false;

                    if ((regs[2] & (byte)(1 << i)) == (byte)(1 << i))
                        this.cbGpioInputs[i].Checked = true;
                    else
                        this.cbGpioInputs[i].Checked = false;
                }

                disableCallback = false;
            }
        }

        private void btnBoardConfigGpioRead_Click(object sender, EventArgs e)
        {
            SetGpioBoxes();
        }
        #endregion
 
        #region info and defaults

        /// <summary>
        /// Reopens the splash screen as a modal About box, with its OK button shown and its
        /// auto-close timer turned off.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splashScreen.btn_OK.Visible = true;
            splashScreen.EnableTimer = false;
            splashScreen.ShowDialog();
        }

        /// <summary>
        /// Holds the one open file-operations window; null means none is open.
        /// </summary>
        private FileOperations FOForm;
        private void fileOperationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A second click while the window is open does nothing.
            if (FOForm == null)
            {
                this.FOForm = new FileOperations(this.board);
                this.FOForm.FormClosed += new FormClosedEventHandler(FOClosed);
                this.FOForm.Show();
            }
        }

        /// <summary>
        /// Disposes the closed window and clears the field so the menu can open a new one.
        /// </summary>
        private void FOClosed(object sender, FormClosedEventArgs e)
        {
            FOForm.Dispose();
            FOForm = null;
        }

        /// <summary>
        /// Accepts the DUT I2C rate in kHz. Enter applies it, and the rest of the handler limits
        /// typing to digits and Backspace, at most four characters.
        /// </summary>
        private void txtI2CBaudRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            double desiredspeed = 0;
            double actualspeed= 0;

            if (e.KeyChar == '\r')
            {
                // try to update the speed
                desiredspeed = (Double.TryParse(tb.Text, out desiredspeed) ? desiredspeed * 1000 : 0);
                // range check it
                if ((desiredspeed >= 50e3) && (desiredspeed <= 2e6))
                {
                    if (board.DutI2CSetBaudRate(desiredspeed, ref actualspeed))
                    {
                        // Stores and shows the rate the board reports, which can differ from the
                        // one requested.
                        boardInfo.dutI2CBaud = actualspeed;
                        this.appendOutputText("Baud rate changed to " + (actualspeed/1000).ToString("F0") + "kHz");
                        SetBaudRateBox((boardInfo.dutI2CBaud/1000).ToString("F0"));
                    }
                    else
                    {
                        this.appendOutputText("Error setting baud rate");
                        // On failure the box goes back to the last stored rate.
                        SetBaudRateBox((boardInfo.dutI2CBaud / 1000).ToString("F0"));
                    }
                }
                else
                {
                    this.appendOutputText("Desired baud rate of " + (desiredspeed/1000).ToString("F0") + "kHz is out of range.");
                }
            }

            // Enter also lands here and, not being a digit, is marked handled like any other
            // non-digit key.
            if (e.KeyChar != 8)
            {
                if (( e.KeyChar < '0' ) || (e.KeyChar > '9' ))
                    e.Handled = true;
                // Once the text already holds four characters, further keys other than Backspace
                // are rejected.
                if (tb.Text.Length > 3)
                    e.Handled = true;
            }
        }

        #endregion
        #region DUT I2C
        /// <summary>
        /// Only the newly checked target button acts. The baud box stays usable only while the I2C1
        /// target is selected.
        /// </summary>
        private void rbI2CTarget_CheckedChanged(object sender, EventArgs e)
        {
            WelrevexRadioButton rb = (WelrevexRadioButton)sender;
            if (rb.Checked)
            {
                if (!rbI2CTargetI2C1.Checked)
                {
                    txtI2CBaudRate.Enabled = false;
                }
                else
                    txtI2CBaudRate.Enabled = true;
            }
        }

        private void SetBaudRateBox(string str)
        {
            if (txtI2CBaudRate.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetBaudRateBox);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                this.txtI2CBaudRate.Text = str;
            }
        }
        #endregion 
        #region board configure clocks
        /// <summary>
        /// Index 0 fixes the reference at 12000 (kHz, as the PLL handler scales by 1e3) and locks
        /// the box; other sources let the user type a value.
        /// </summary>
        private void cmbBoardConfigPllRefClockSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            WelrevexComboBox cb = (WelrevexComboBox)sender;
            if (cb.SelectedIndex == 0)
            {
                this.txtBoardConfigPllRefFrequency.Text = "12000";
                this.txtBoardConfigPllRefFrequency.Enabled = false;
            }
            else
            {
                this.txtBoardConfigPllRefFrequency.Enabled = true;
            }
        }

        /// <summary>
        /// On Enter, turns the reference and output frequencies (in kHz) into a fixed-point PLL
        /// ratio and sends it.
        /// </summary>
        private void txtBoardConfigPll_KeyPress(object sender, KeyPressEventArgs e)
        {
            uint regval;
            double reffreq;
            double outfreq;
            double ratio;
            bool int_bit = false;
            if (e.KeyChar == '\r')
            {
                // Rejects text that does not parse and a zero reference, which would make the
                // ratio a division by zero.
                if (!double.TryParse(this.txtBoardConfigPllRefFrequency.Text, out reffreq) ||
                    !double.TryParse(this.txtBoardConfigPllOutFrequency.Text, out outfreq) ||
                    reffreq == 0)
                {
                    appendOutputText("Invalid PLL frequency");
                    return;
                }
                reffreq *= 1e3;
                outfreq *= 1e3;
                ratio = outfreq / reffreq;
                // check to see if we can use the integer bit
                if (ratio < 4096)
                {
                    int_bit = true;
                    regval = (uint)(ratio * 0x100000);
                }
                else
                {
                    int_bit = false;
                    regval = (uint)(ratio * 4096);
                }

                if (board.SetPLLRatio(regval, int_bit))
                {
                    appendOutputText("PLL Ratio successfully set to 0x" + regval.ToString("X8"));
                }
            }
        }
        #endregion
        #region Defaults

        /// <summary>
        /// Holds the one open defaults window; null means none is open.
        /// </summary>
        private DefaultsForm DefForm;
        private void setDefaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DefForm == null)
            {
                this.DefForm = new DefaultsForm(this.board);
                this.DefForm.FormClosed += new FormClosedEventHandler(DefaultsClosed);
                this.DefForm.Show();
            }
        }

        /// <summary>
        /// Disposes the closed window and clears the field so the menu can open a new one.
        /// </summary>
        private void DefaultsClosed(object sender, FormClosedEventArgs e)
        {
            DefForm.Dispose();
            DefForm = null;
        }
        #endregion
        #region FPGA I2S Control
        /// <summary>
        /// The combo, check box and radio handlers in this region all rebuild and write the whole
        /// register 5 byte.
        /// </summary>
        private void cmbFpgaControlPdmOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disableCallback)
                return;
            SetFpgaRegisterFive();
        }

        private void chkFpgaControlPdmClockDelay_CheckedChanged(object sender, EventArgs e)
        {
            if (disableCallback)
                return;
            SetFpgaRegisterFive();
        }

        /// <summary>
        /// Only the newly checked radio button of a pair writes, avoiding a second write from the
        /// button that was unchecked.
        /// </summary>
        private void rbFpgaControlI2S_CheckedChanged(object sender, EventArgs e)
        {
            WelrevexRadioButton rb = (WelrevexRadioButton)sender;
            if (disableCallback) return;

            if (rb.Checked)
            {
                SetFpgaRegisterFive();
            }
        }

        /// <summary>
        /// Packs the routing controls in the layout that setI2SDirectionRadioButtons decodes, e.g.
        /// all clocks out, no delay, data-out index 1 and clock-out index 2 give 0xE6.
        /// </summary>
        private void SetFpgaRegisterFive()
        {
            byte reg = 0;
            if (rbFpgaControlMclkOutput.Checked)
                reg |= 0x80;

            if (rbFpgaControlBclkOutput.Checked)
                reg |= 0x40;

            if (rbFpgaControlLrclkOutput.Checked)
                reg |= 0x20;

            if (chkFpgaControlPdmClockDelay.Checked)
                reg |= 0x10;

            // Combo indexes are masked to two bits each so they cannot overlap the neighbouring
            // fields.
            reg |= (byte)((cmbFpgaControlPdmDataOut.SelectedIndex << 2) & 0x0c);
            reg |= (byte)((cmbFpgaControlPdmClkOut.SelectedIndex & 0x03));

            if (board.FpgaWriteRegister(5, reg))
                this.appendOutputText("FPGA Register 0x5 successfully set to 0x" + reg.ToString("X2"));
        }
        #endregion

        /// <summary>
        /// Holds the one open FPGA update window; null means none is open.
        /// </summary>
        private FpgaUpdate fpgaUpdateForm;
        private void fPGAUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fpgaUpdateForm == null)
            {
                fpgaUpdateForm = new FpgaUpdate(this.board);
                fpgaUpdateForm.FormClosed += new FormClosedEventHandler(FpgaUpdateClosed);
                fpgaUpdateForm.Show();
            }
        }

        /// <summary>
        /// Disposes the closed window and clears the field so the menu can open a new one.
        /// </summary>
        private void FpgaUpdateClosed(object sender, FormClosedEventArgs e)
        {
            fpgaUpdateForm.Dispose();
            fpgaUpdateForm = null;
        }
        /// <summary>
        /// Keyboard shortcuts: F1, F2 and F3 pick the I2C target, Ctrl+X executes, Ctrl+D searches,
        /// X focuses the data box, plus and minus step the read count, and Ctrl+A opens the address
        /// list.
        /// </summary>
        private void mainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                this.rbI2CTargetI2C1.Checked = true;
                return;
            }
            else if (e.KeyCode == Keys.F2)
            {
                e.Handled = true;
                this.rbI2CTargetI2C2.Checked = true;
                return;
            }
            else if (e.KeyCode == Keys.F3)
            {
                e.Handled = true;
                this.rbI2CTargetFpga.Checked = true;
                return;
            }
            else if ((e.KeyCode == Keys.X) && ((e.Modifiers & Keys.Control) == Keys.Control))
            {
                e.Handled = true;
                this.btnI2CExecute.PerformClick();
                this.cmbI2CDataOut.SelectAll();
            }
            else if ((e.KeyCode == Keys.D) && ((e.Modifiers & Keys.Control) == Keys.Control))
            {
                e.Handled = true;
                this.btnI2CDeviceSearch.PerformClick();
                return;
            }

            else if ((e.KeyCode == Keys.X))
            {
                e.Handled = true;
                this.cmbI2CDataOut.Focus();
                this.cmbI2CDataOut.SelectAll();
                return;
            }
            else if ((e.KeyCode == Keys.Add) || (e.KeyCode == Keys.Oemplus))
            {
                e.Handled = true;
                // The read count is stepped only within 0 and the control's Maximum.
                if (this.numI2CReadCount.Value < this.numI2CReadCount.Maximum) this.numI2CReadCount.Value++;
                return;
            }
            else if ((e.KeyCode == Keys.OemMinus) || (e.KeyCode == Keys.Subtract))
            {
                e.Handled = true;
                if (this.numI2CReadCount.Value > 0)
                    this.numI2CReadCount.Value--;
                return;
            }
            else if ((e.KeyCode == Keys.A) && ((e.Modifiers & Keys.Control) == Keys.Control))
            {
                e.Handled = true;
                this.cmbI2CSlaveAddress.Focus();
                this.cmbI2CSlaveAddress.DroppedDown = true;
                return;
            }
        }

        #region FPGA - Configure Modules
        private void chkFpgaConfigModEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (disableCallback)
                return;

            SetFpgaRegisterSix();
        }

        /// <summary>
        /// Builds register 6: bit 0 is set when the SW module box is unchecked (inverted), bit 4
        /// when MCU audio is checked. The write's result is not checked or logged.
        /// </summary>
        private void SetFpgaRegisterSix()
        {
            byte regval = 0;

            if (chkFpgaConfigModEnableSW.Checked == false )
                regval |= 0x01;
            if (chkFpgaConfigModEnableMcuAudio.Checked == true)
                regval |= 0x10;

            board.FpgaWriteRegister(6, regval);
        }

        /// <summary>
        /// Inverse of SetFpgaRegisterSix, including the inverted bit 0: a value of 0x10 shows SW
        /// enabled and MCU audio enabled.
        /// </summary>
        private void SetFpgaModuleEnableCheckBoxes(byte data)
        {
            if (chkFpgaConfigModEnableSW.InvokeRequired)
            {
                SetByteCallback d = new SetByteCallback(SetFpgaModuleEnableCheckBoxes);
                this.Invoke(d, new object[] { data });
            }
            else
            {
                disableCallback = true;

                if ((data & 0x01) == 0x01)
                    chkFpgaConfigModEnableSW.Checked = false;
                else
                    chkFpgaConfigModEnableSW.Checked = true;

                if ((data & 0x10) == 0x10)
                    chkFpgaConfigModEnableMcuAudio.Checked = true;
                else
                    chkFpgaConfigModEnableMcuAudio.Checked = false;

                disableCallback = false;
            }
        }
        #endregion
        #region FPGA - PDM Pattern Gen

        /// <summary>
        /// Shared handler for every pattern-generator control; radio buttons only act when checked,
        /// so a pair does not write twice.
        /// </summary>
        private void PdmPatGen_Changed(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(WelrevexRadioButton))
            {
                if (((WelrevexRadioButton)sender).Checked == false)
                    return;
            }

            if (disableCallback == true)
                return;

            SetPdmPatGenRegisters();
        }

        /// <summary>
        /// Packs the pattern-generator controls into registers 7 to 11, written in one five-byte
        /// call.
        /// </summary>
        private void SetPdmPatGenRegisters()
        {
            byte[] regs = new byte[5];

            if (chkPdmPatGenEnabled.Checked == true)
                regs[0] = (byte)0x80;
            else
                regs[0] = (byte)0x00;

            if (rbPdmPatGenNegative.Checked == true)
                regs[0] |= (byte)0x40;

            // Zero length is stored minus one in bits 5:3, so a length of 1 becomes 0;
            // SetPdmPatGenControls adds the 1 back.
            regs[0] |= (byte)(((int)numPdmPatGenZeroLength.Value-1) << 3);
            // Period is split over bits 2:0 of register 7 (period >> 20) and all of register 8
            // ((period >> 12) & 0xff); the low 12 bits are not sent. 0x345000 gives 3 and 0x45.
            regs[0] |= (byte)(((int)(numPdmPatGenPeriod.Value >> 20)));

            regs[1] = (byte)((numPdmPatGenPeriod.Value >> 12) & 0xff);
            regs[2] = (byte)(numPdmPatGenDuty.Value & 0xff);
            regs[3] = (byte)(numPdmPatGenCycBur.Value & 0xff);
            // Register 11 holds the zero count in the high nibble and the nonzero count in the low
            // nibble, each masked to 4 bits, so counts 3 and 5 give 0x35.
            regs[4] = (byte)((((int)numPdmPatGenZeroCount.Value & 0x0f) << 4));
            regs[4] |= (byte)((int)numPdmPatGenNonzeroCount.Value & 0x0f);

            if (board.FpgaWriteRegisters(7, regs, 5))
                this.appendOutputText("FPGA Register 0x7: 0x" + regs[0].ToString("X2") + ", 0x" + regs[1].ToString("X2") + ", 0x" + regs[2].ToString("X2") + ", 0x" + regs[3].ToString("X2") + ", 0x" + regs[4].ToString("X2"));
            else
                this.appendOutputText("Error writing FPGA register 0x7");
        }

        /// <summary>
        /// Inverse of SetPdmPatGenRegisters: rebuilds the period from reg7 bits 2:0 and reg8 (3 and
        /// 0x45 give 0x345000), with its low 12 bits zero, and restores zero length by adding 1.
        /// </summary>
        private void SetPdmPatGenControls(byte reg7, byte reg8, byte reg9, byte reg10, byte reg11)
        {
            if (chkPdmPatGenEnabled.InvokeRequired)
            {
                SetFiveByteCallback f = new SetFiveByteCallback(SetPdmPatGenControls);
                this.Invoke(f, new object[] { reg7, reg8, reg9, reg10, reg11 });
            }
            else
            {
                disableCallback = true;
                if ((reg7 & 0x80) == 0x80)
                    chkPdmPatGenEnabled.Checked = true;
                else
                    chkPdmPatGenEnabled.Checked = false;

                if ((reg7 & 0x40) == 0x40)
                    rbPdmPatGenNegative.Checked = true;
                else
                    rbPdmPatGenPositive.Checked = true;

                numPdmPatGenZeroLength.Value = ((reg7 >> 3) & 0x07)+1;
                numPdmPatGenPeriod.Value = (((reg7 & 0x07) << 20) | (reg8 << 12));
                numPdmPatGenDuty.Value = reg9;
                numPdmPatGenCycBur.Value = reg10;
                numPdmPatGenZeroCount.Value = ((reg11 >> 4)&0x0f);
                numPdmPatGenNonzeroCount.Value = (reg11 & 0x0f);
                disableCallback = false;
            }
        }

        #endregion
    }
}
