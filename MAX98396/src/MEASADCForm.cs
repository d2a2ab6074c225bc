/*
 * Runs the measurement ADC page: enable toggles, sample rates, filter cutoffs and Read buttons for
 * VBAT, PVDD and temperature, plus lowest-value readouts for VBAT and PVDD. A Read click reaches
 * customEventHandler. For the three live channels it first writes 1 to the data field when that
 * channel's manual-mode box is checked, then requests a read. The raw code then goes to
 * CustomControlDependencies, which turns it into label text. Values arriving through
 * customUpdateControl take the same conversion path. handleControlDependencies watches the three
 * sample-rate fields and enables or disables the two highest cutoff buttons of the matching
 * channel.
 */
using EVKitGUILibrary;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MAX98396
{
    /// <summary>
    /// One page holding the VBAT, PVDD and temperature measurement settings and readouts. Controls
    /// are bound to bit fields through their Tag strings.
    /// </summary>
    public class MEASADCForm : BlockForm
    {
        /// <summary>
        /// Nothing in InitializeComponent assigns this, so it stays null and the disposal step in
        /// Dispose is skipped.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxConfigVBATFLT;
        /// <summary>
        /// VCF0 to VCF4 all carry the Tag MEAS_ADC_VBAT_FILT_COEFF, and by their digit show 0.4,
        /// 2.5, 7.5, 50 and 150kHz. VCF3 and VCF4 are the only ones handleControlDependencies
        /// enables or disables.
        /// </summary>
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonVCF3;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonVCF2;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonVCF1;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonVCF0;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxVBAT;
        /// <summary>
        /// Shows "?" until the first VBAT read or pushed value is converted into volts.
        /// </summary>
        private System.Windows.Forms.Label labelVBAT;
        private WelrevexStyle.WelrevexButton welrevexButtonVBATRD;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxTEMPFLT;
        /// <summary>
        /// TCF0 to TCF4 repeat the same cutoff set for temperature and share the Tag
        /// MEAS_ADC_TEMP_FILT_COEFF.
        /// </summary>
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonTCF3;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonTCF2;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonTCF1;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonTCF0;
        /// <summary>
        /// PCF0 to PCF4 do the same for PVDD under the Tag MEAS_ADC_PVDD_FILT_COEFF.
        /// </summary>
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonPCF0;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonPCF1;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonPCF2;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonPCF3;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxPVDDFLT;
        /// <summary>
        /// These two toggles are public, unlike the other controls, so code outside this form can
        /// reach the VBAT and PVDD enable toggles directly.
        /// </summary>
        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonPVDDEN;
        public WelrevexStyle.WelrevexToggleButton welrevexToggleButtonVBATEN;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxVBATSR;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxTEMPSR;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxPVDDSR;
        /// <summary>
        /// Each sample-rate list holds 300, 150, 75 and 37.5kHz in that order. The cutoff rules in
        /// handleControlDependencies assume index 0 to 3 follows this order.
        /// </summary>
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxVBATSR;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxTEMPSR;
        private WelrevexStyle.WelrevexComboBox welrevexComboBoxPVDDSR;
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxVBATFILTEN;
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxTEMPFILTEN;
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxPVDDFILTEN;
        /// <summary>
        /// The manual-mode boxes are tagged with the RD_MODE fields, and customEventHandler also
        /// reads their Checked state to decide whether to write before reading.
        /// </summary>
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxVBATMANEN;
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxTEMPMANEN;
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxPVDDMANEN;
        private System.Windows.Forms.Label labelTEMP;
        private WelrevexStyle.WelrevexButton welrevexButtonTEMPRD;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxTEMP;
        private System.Windows.Forms.Label labelPVDD;
        private WelrevexStyle.WelrevexButton welrevexButtonPVDDRD;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxPVDD;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonVCF4;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonTCF4;
        private WelrevexStyle.WelrevexRadioButton welrevexRadioButtonPCF4;
        private System.Windows.Forms.Label labelVBATCUTOFF;
        private System.Windows.Forms.Label labelVBATUNDERLINE;
        private System.Windows.Forms.Label labelTEMPCUTOFF;
        private System.Windows.Forms.Label labelTEMPUNDERLINE;
        private System.Windows.Forms.Label labelPVDDCUTOFF;
        private System.Windows.Forms.Label labelPVDDUNDERLINE;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxVBATLowest;
        /// <summary>
        /// Its Tag LOWEST_VBAT_DATA routes a click to the read-only branch of customEventHandler.
        /// </summary>
        private WelrevexStyle.WelrevexButton welrevexButtonVBATLOWEST;
        private System.Windows.Forms.Label labelVBATLOWEST;
        private WelrevexStyle.WelrevexGroupBox welrevexGroupBoxPVDDLowest;
        private WelrevexStyle.WelrevexButton welrevexButtonPVDDLOWEST;
        private System.Windows.Forms.Label labelPVDDLOWEST;
        /// <summary>
        /// Tagged with the auto-restart enable fields. No custom code in this form touches these
        /// boxes.
        /// </summary>
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxVBATRETRY;
        private WelrevexStyle.WelrevexCheckBox welrevexCheckBoxPVDDRETRY;

        public MEASADCForm()
        {
            // Controls must exist, with their Tags set, before parsing, because the parse is
            // driven by those Tags.
            InitializeComponent();

            // required function each form needs to do
            parseFormForControls();

            // Register event handlers for each control that was parsed out
            registerControlEvents();
        }

        // Add control-specific code to get the correct values back
        protected override bool customUpdateControl(String bfName, int value)
        {
            // Returning true means the field's display is handled here, and the generic handling
            // of the control is skipped.
            switch (bfName)
            {
                // These five names match the Read buttons' Tags, so a renamed Tag has to be
                // changed here, in customEventHandler and in CustomControlDependencies together.
                case "MEAS_ADC_VBAT_DATA":
                case "MEAS_ADC_PVDD_DATA":
                case "MEAS_ADC_THERM_DATA":
                case "LOWEST_VBAT_DATA":
                case "LOWEST_PVDD_DATA":
                    // Values pushed from outside (not from a Read click) go through the same label
                    // conversion, so the labels stay in step with the register contents.
                    CustomControlDependencies(bfName, value);
                    return true;
            }

            // Any unique events should be added here with a case statement and break

            // indicate that there was no custom code necessary for this control
            return false;
        }

        // Add control-specific code to get the correct values back
        protected override bool customEventHandler(Object sender, string bfName, out int value)
        {
            // Matching is exact and case-sensitive, so a Tag spelled any other way falls to
            // default.
            switch (bfName)
            {
                case "MEAS_ADC_VBAT_DATA":
                    // In manual mode the data bit field is written with 1 before it is read, so
                    // the read that follows gets a fresh sample. With manual mode off, the
                    // register is only read.
                    if (welrevexCheckBoxVBATMANEN.Checked) RaiseBitFieldChanged(bfName, 1);
                    RaiseRequestBitFieldRead(bfName, out value);
                    break;
                case "MEAS_ADC_PVDD_DATA":
                    // Same write-then-read rule as VBAT, keyed on the PVDD manual-mode box.
                    if (welrevexCheckBoxPVDDMANEN.Checked) RaiseBitFieldChanged(bfName, 1);
                    RaiseRequestBitFieldRead(bfName, out value);
                    break;
                case "MEAS_ADC_THERM_DATA":
                    // The temperature read uses the name MEAS_ADC_THERM_DATA, not a TEMP name, and
                    // is gated by the TEMPMANEN box.
                    if (welrevexCheckBoxTEMPMANEN.Checked) RaiseBitFieldChanged(bfName, 1);
                    RaiseRequestBitFieldRead(bfName, out value);
                    break;
                // The lowest-value registers are only read, with no write first, whatever the
                // manual-mode boxes show.
                case "LOWEST_VBAT_DATA":
                case "LOWEST_PVDD_DATA":
                    RaiseRequestBitFieldRead(bfName, out value);
                    break;
                default:
                    // The out parameter must be assigned before returning, so unhandled fields
                    // report 0 along with false.
                    value = 0;
                    return false;   // no unique event
            }

            // Every handled case reaches this point with value set by the read, so the label
            // update always uses the value just read.
            CustomControlDependencies(bfName, value);

            // return true if this event has been handled with custom code
            return true;
        }

        /// <summary>
        /// Turns a raw bit-field value into text on the matching label. Names not listed leave
        /// every label unchanged.
        /// </summary>
        private void CustomControlDependencies(String bfName, int data)
        {
            // Some controls have side effects, and this allows them to be handled
            switch (bfName)
            {

                // A code of 0 shows 1.25V, the offset alone. String.Format uses the current
                // culture, so the decimal separator follows the system locale.
                case "MEAS_ADC_VBAT_DATA":
                    // Converts the raw code to volts as code * 0.01904 + 1.25, e.g. 100 gives
                    // 3.154V. The result is printed unrounded.
                    labelVBAT.Text = String.Format("{0}V", ((double)data * 0.01904) + 1.25);
                    break;
                // A code of 0 shows 2.5V, the offset alone.
                case "MEAS_ADC_PVDD_DATA":
                    // Converts the raw code to volts as code * 0.038085 + 2.5, e.g. 100 gives
                    // 6.3085V. The lowest-PVDD reading uses the same scale and offset.
                    labelPVDD.Text = String.Format("{0}V", ((double)data * 0.038085) + 2.5);
                    break;
                // The subtraction is done in int, so the label always shows whole degrees. A code
                // of 0 shows -208°C.
                case "MEAS_ADC_THERM_DATA":
                    // Degrees are the raw code minus 208, with no scaling, e.g. 233 gives 25°C.
                    labelTEMP.Text = String.Format("{0}°C", data - 208);
                    break;
                case "LOWEST_VBAT_DATA":
                    // The lowest-VBAT reading uses the same scale and offset as the live one.
                    labelVBATLOWEST.Text = String.Format("{0}V", ((double)data * 0.01904) + 1.25);
                    break;
                case "LOWEST_PVDD_DATA":
                    // Same scale and offset as the live PVDD reading, e.g. 200 gives 10.117V.
                    labelPVDDLOWEST.Text = String.Format("{0}V", ((double)data * 0.038085) + 2.5);
                    break;
            }
        }

        // Disable/enable controls based on state of other controls
        protected override void handleControlDependencies(String bfName, Int64 data)
        {
            // Names other than the three sample-rate fields match no case, and no control changes.
            switch(bfName)
            {
                // The sample-rate index limits which filter cutoffs can be chosen. Index 0
                // (300kHz) allows all five. Index 1 (150kHz) drops the 150kHz cutoff. Indexes 2
                // and 3 (75kHz, 37.5kHz) also drop 50kHz, so only 0.4, 2.5 and 7.5kHz remain.
                case "MEAS_ADC_VBAT_SR":
                    // Only Enabled is changed here. A cutoff that is already selected stays
                    // selected after its button is disabled.
                    if(data == 0)
                    {
                        // Index 0 turns both buttons back on, undoing any restriction left by a
                        // slower rate.
                        welrevexRadioButtonVCF3.Enabled = true;
                        welrevexRadioButtonVCF4.Enabled = true;
                    }
                    else if(data == 1)
                    {
                        welrevexRadioButtonVCF3.Enabled = true;
                        welrevexRadioButtonVCF4.Enabled = false;
                    }
                    else 
                    {
                        // Any value other than 0 or 1, including a negative value or one above 3,
                        // lands here and disables both.
                        welrevexRadioButtonVCF3.Enabled = false;
                        welrevexRadioButtonVCF4.Enabled = false;
                    }
                    break;
                // PVDD follows the same index-to-cutoff rule as VBAT.
                case "MEAS_ADC_PVDD_SR":
                    // Same three-way split as VBAT, acting on PCF3 and PCF4 only. PCF0 to PCF2
                    // stay enabled for every index.
                    if (data == 0)
                    {
                        welrevexRadioButtonPCF3.Enabled = true;
                        welrevexRadioButtonPCF4.Enabled = true;
                    }
                    else if (data == 1)
                    {
                        welrevexRadioButtonPCF3.Enabled = true;
                        welrevexRadioButtonPCF4.Enabled = false;
                    }
                    else
                    {
                        welrevexRadioButtonPCF3.Enabled = false;
                        welrevexRadioButtonPCF4.Enabled = false;
                    }
                    break;
                // TEMP follows the same index-to-cutoff rule as VBAT.
                case "MEAS_ADC_TEMP_SR":
                    // Acts on TCF3 and TCF4 only. TCF0 to TCF2 are never disabled here.
                    if (data == 0)
                    {
                        welrevexRadioButtonTCF3.Enabled = true;
                        welrevexRadioButtonTCF4.Enabled = true;
                    }
                    else if (data == 1)
                    {
                        welrevexRadioButtonTCF3.Enabled = true;
                        welrevexRadioButtonTCF4.Enabled = false;
                    }
                    else
                    {
                        welrevexRadioButtonTCF3.Enabled = false;
                        welrevexRadioButtonTCF4.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components can stay null when no designer component needs disposal, so it is checked
            // first.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base cleanup is never skipped.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.welrevexGroupBoxConfigVBATFLT = new WelrevexStyle.WelrevexGroupBox();
            this.labelVBATCUTOFF = new System.Windows.Forms.Label();
            this.labelVBATUNDERLINE = new System.Windows.Forms.Label();
            this.welrevexRadioButtonVCF4 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexCheckBoxVBATFILTEN = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexRadioButtonVCF3 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonVCF2 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonVCF0 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonVCF1 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexGroupBoxVBAT = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexCheckBoxVBATMANEN = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexButtonVBATRD = new WelrevexStyle.WelrevexButton();
            this.labelVBAT = new System.Windows.Forms.Label();
            this.welrevexGroupBoxTEMPFLT = new WelrevexStyle.WelrevexGroupBox();
            this.labelTEMPCUTOFF = new System.Windows.Forms.Label();
            this.labelTEMPUNDERLINE = new System.Windows.Forms.Label();
            this.welrevexRadioButtonTCF4 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexCheckBoxTEMPFILTEN = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexRadioButtonTCF0 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonTCF3 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonTCF1 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonTCF2 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonPCF0 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonPCF1 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonPCF2 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexRadioButtonPCF3 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexGroupBoxPVDDFLT = new WelrevexStyle.WelrevexGroupBox();
            this.labelPVDDCUTOFF = new System.Windows.Forms.Label();
            this.labelPVDDUNDERLINE = new System.Windows.Forms.Label();
            this.welrevexRadioButtonPCF4 = new WelrevexStyle.WelrevexRadioButton();
            this.welrevexCheckBoxPVDDFILTEN = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexToggleButtonPVDDEN = new WelrevexStyle.WelrevexToggleButton();
            this.welrevexToggleButtonVBATEN = new WelrevexStyle.WelrevexToggleButton();
            this.welrevexGroupBoxVBATSR = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexComboBoxVBATSR = new WelrevexStyle.WelrevexComboBox();
            this.welrevexGroupBoxTEMPSR = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexComboBoxTEMPSR = new WelrevexStyle.WelrevexComboBox();
            this.welrevexGroupBoxPVDDSR = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexComboBoxPVDDSR = new WelrevexStyle.WelrevexComboBox();
            this.labelTEMP = new System.Windows.Forms.Label();
            this.welrevexButtonTEMPRD = new WelrevexStyle.WelrevexButton();
            this.welrevexGroupBoxTEMP = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexCheckBoxTEMPMANEN = new WelrevexStyle.WelrevexCheckBox();
            this.labelPVDD = new System.Windows.Forms.Label();
            this.welrevexButtonPVDDRD = new WelrevexStyle.WelrevexButton();
            this.welrevexGroupBoxPVDD = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexCheckBoxPVDDMANEN = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexGroupBoxVBATLowest = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexButtonVBATLOWEST = new WelrevexStyle.WelrevexButton();
            this.labelVBATLOWEST = new System.Windows.Forms.Label();
            this.welrevexGroupBoxPVDDLowest = new WelrevexStyle.WelrevexGroupBox();
            this.welrevexButtonPVDDLOWEST = new WelrevexStyle.WelrevexButton();
            this.labelPVDDLOWEST = new System.Windows.Forms.Label();
            this.welrevexCheckBoxVBATRETRY = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexCheckBoxPVDDRETRY = new WelrevexStyle.WelrevexCheckBox();
            this.welrevexGroupBoxConfigVBATFLT.SuspendLayout();
            this.welrevexGroupBoxVBAT.SuspendLayout();
            this.welrevexGroupBoxTEMPFLT.SuspendLayout();
            this.welrevexGroupBoxPVDDFLT.SuspendLayout();
            this.welrevexGroupBoxVBATSR.SuspendLayout();
            this.welrevexGroupBoxTEMPSR.SuspendLayout();
            this.welrevexGroupBoxPVDDSR.SuspendLayout();
            this.welrevexGroupBoxTEMP.SuspendLayout();
            this.welrevexGroupBoxPVDD.SuspendLayout();
            this.welrevexGroupBoxVBATLowest.SuspendLayout();
            this.welrevexGroupBoxPVDDLowest.SuspendLayout();
            this.SuspendLayout();
            // 
            // welrevexGroupBoxConfigVBATFLT
            // 
            this.welrevexGroupBoxConfigVBATFLT.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxConfigVBATFLT.Controls.Add(this.labelVBATCUTOFF);
            this.welrevexGroupBoxConfigVBATFLT.Controls.Add(this.labelVBATUNDERLINE);
            this.welrevexGroupBoxConfigVBATFLT.Controls.Add(this.welrevexRadioButtonVCF4);
            this.welrevexGroupBoxConfigVBATFLT.Controls.Add(this.welrevexCheckBoxVBATFILTEN);
            this.welrevexGroupBoxConfigVBATFLT.Controls.Add(this.welrevexRadioButtonVCF3);
            this.welrevexGroupBoxConfigVBATFLT.Controls.Add(this.welrevexRadioButtonVCF2);
            this.welrevexGroupBoxConfigVBATFLT.Controls.Add(this.welrevexRadioButtonVCF0);
            this.welrevexGroupBoxConfigVBATFLT.Controls.Add(this.welrevexRadioButtonVCF1);
            this.welrevexGroupBoxConfigVBATFLT.Location = new System.Drawing.Point(14, 294);
            this.welrevexGroupBoxConfigVBATFLT.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxConfigVBATFLT.Name = "welrevexGroupBoxConfigVBATFLT";
            this.welrevexGroupBoxConfigVBATFLT.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxConfigVBATFLT.Size = new System.Drawing.Size(175, 244);
            this.welrevexGroupBoxConfigVBATFLT.TabIndex = 0;
            this.welrevexGroupBoxConfigVBATFLT.TabStop = false;
            this.welrevexGroupBoxConfigVBATFLT.Tag = "";
            this.welrevexGroupBoxConfigVBATFLT.Text = "VBAT Filter";
            // 
            // labelVBATCUTOFF
            // 
            this.labelVBATCUTOFF.AutoSize = true;
            this.labelVBATCUTOFF.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVBATCUTOFF.Location = new System.Drawing.Point(10, 64);
            this.labelVBATCUTOFF.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVBATCUTOFF.Name = "labelVBATCUTOFF";
            this.labelVBATCUTOFF.Size = new System.Drawing.Size(120, 17);
            this.labelVBATCUTOFF.TabIndex = 33;
            this.labelVBATCUTOFF.Text = "Cutoff Frequency";
            // 
            // labelVBATUNDERLINE
            // 
            this.labelVBATUNDERLINE.AutoSize = true;
            this.labelVBATUNDERLINE.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVBATUNDERLINE.Location = new System.Drawing.Point(10, 68);
            this.labelVBATUNDERLINE.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVBATUNDERLINE.Name = "labelVBATUNDERLINE";
            this.labelVBATUNDERLINE.Size = new System.Drawing.Size(152, 17);
            this.labelVBATUNDERLINE.TabIndex = 34;
            this.labelVBATUNDERLINE.Text = "__________________";
            // 
            // welrevexRadioButtonVCF4
            // 
            this.welrevexRadioButtonVCF4.AutoSize = true;
            this.welrevexRadioButtonVCF4.Location = new System.Drawing.Point(13, 214);
            this.welrevexRadioButtonVCF4.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonVCF4.Name = "welrevexRadioButtonVCF4";
            this.welrevexRadioButtonVCF4.Size = new System.Drawing.Size(75, 21);
            this.welrevexRadioButtonVCF4.TabIndex = 4;
            this.welrevexRadioButtonVCF4.TabStop = true;
            this.welrevexRadioButtonVCF4.Tag = "MEAS_ADC_VBAT_FILT_COEFF";
            this.welrevexRadioButtonVCF4.Text = "150kHz";
            this.welrevexRadioButtonVCF4.UseVisualStyleBackColor = true;
            // 
            // welrevexCheckBoxVBATFILTEN
            // 
            this.welrevexCheckBoxVBATFILTEN.AutoSize = true;
            this.welrevexCheckBoxVBATFILTEN.Location = new System.Drawing.Point(10, 35);
            this.welrevexCheckBoxVBATFILTEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxVBATFILTEN.Name = "welrevexCheckBoxVBATFILTEN";
            this.welrevexCheckBoxVBATFILTEN.Size = new System.Drawing.Size(72, 21);
            this.welrevexCheckBoxVBATFILTEN.TabIndex = 31;
            this.welrevexCheckBoxVBATFILTEN.Tag = "MEAS_ADC_VBAT_FILT_EN";
            this.welrevexCheckBoxVBATFILTEN.Text = "Enable";
            this.welrevexCheckBoxVBATFILTEN.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonVCF3
            // 
            this.welrevexRadioButtonVCF3.AutoSize = true;
            this.welrevexRadioButtonVCF3.Location = new System.Drawing.Point(13, 184);
            this.welrevexRadioButtonVCF3.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonVCF3.Name = "welrevexRadioButtonVCF3";
            this.welrevexRadioButtonVCF3.Size = new System.Drawing.Size(67, 21);
            this.welrevexRadioButtonVCF3.TabIndex = 3;
            this.welrevexRadioButtonVCF3.TabStop = true;
            this.welrevexRadioButtonVCF3.Tag = "MEAS_ADC_VBAT_FILT_COEFF";
            this.welrevexRadioButtonVCF3.Text = "50kHz";
            this.welrevexRadioButtonVCF3.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonVCF2
            // 
            this.welrevexRadioButtonVCF2.AutoSize = true;
            this.welrevexRadioButtonVCF2.Location = new System.Drawing.Point(13, 154);
            this.welrevexRadioButtonVCF2.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonVCF2.Name = "welrevexRadioButtonVCF2";
            this.welrevexRadioButtonVCF2.Size = new System.Drawing.Size(71, 21);
            this.welrevexRadioButtonVCF2.TabIndex = 2;
            this.welrevexRadioButtonVCF2.TabStop = true;
            this.welrevexRadioButtonVCF2.Tag = "MEAS_ADC_VBAT_FILT_COEFF";
            this.welrevexRadioButtonVCF2.Text = "7.5kHz";
            this.welrevexRadioButtonVCF2.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonVCF0
            // 
            this.welrevexRadioButtonVCF0.AutoSize = true;
            this.welrevexRadioButtonVCF0.Location = new System.Drawing.Point(13, 95);
            this.welrevexRadioButtonVCF0.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonVCF0.Name = "welrevexRadioButtonVCF0";
            this.welrevexRadioButtonVCF0.Size = new System.Drawing.Size(71, 21);
            this.welrevexRadioButtonVCF0.TabIndex = 0;
            this.welrevexRadioButtonVCF0.TabStop = true;
            this.welrevexRadioButtonVCF0.Tag = "MEAS_ADC_VBAT_FILT_COEFF";
            this.welrevexRadioButtonVCF0.Text = "0.4kHz";
            this.welrevexRadioButtonVCF0.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonVCF1
            // 
            this.welrevexRadioButtonVCF1.AutoSize = true;
            this.welrevexRadioButtonVCF1.Location = new System.Drawing.Point(13, 124);
            this.welrevexRadioButtonVCF1.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonVCF1.Name = "welrevexRadioButtonVCF1";
            this.welrevexRadioButtonVCF1.Size = new System.Drawing.Size(71, 21);
            this.welrevexRadioButtonVCF1.TabIndex = 1;
            this.welrevexRadioButtonVCF1.TabStop = true;
            this.welrevexRadioButtonVCF1.Tag = "MEAS_ADC_VBAT_FILT_COEFF";
            this.welrevexRadioButtonVCF1.Text = "2.5kHz";
            this.welrevexRadioButtonVCF1.UseVisualStyleBackColor = true;
            // 
            // welrevexGroupBoxVBAT
            // 
            this.welrevexGroupBoxVBAT.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxVBAT.Controls.Add(this.welrevexCheckBoxVBATMANEN);
            this.welrevexGroupBoxVBAT.Controls.Add(this.welrevexButtonVBATRD);
            this.welrevexGroupBoxVBAT.Controls.Add(this.labelVBAT);
            this.welrevexGroupBoxVBAT.Location = new System.Drawing.Point(13, 70);
            this.welrevexGroupBoxVBAT.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxVBAT.Name = "welrevexGroupBoxVBAT";
            this.welrevexGroupBoxVBAT.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxVBAT.Size = new System.Drawing.Size(175, 136);
            this.welrevexGroupBoxVBAT.TabIndex = 6;
            this.welrevexGroupBoxVBAT.TabStop = false;
            this.welrevexGroupBoxVBAT.Text = "VBAT";
            // 
            // welrevexCheckBoxVBATMANEN
            // 
            this.welrevexCheckBoxVBATMANEN.AutoSize = true;
            this.welrevexCheckBoxVBATMANEN.Location = new System.Drawing.Point(9, 108);
            this.welrevexCheckBoxVBATMANEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxVBATMANEN.Name = "welrevexCheckBoxVBATMANEN";
            this.welrevexCheckBoxVBATMANEN.Size = new System.Drawing.Size(161, 21);
            this.welrevexCheckBoxVBATMANEN.TabIndex = 32;
            this.welrevexCheckBoxVBATMANEN.Tag = "MEAS_ADC_VBAT_RD_MODE";
            this.welrevexCheckBoxVBATMANEN.Text = "Enable Manual Mode";
            this.welrevexCheckBoxVBATMANEN.UseVisualStyleBackColor = true;
            // 
            // welrevexButtonVBATRD
            // 
            this.welrevexButtonVBATRD.Location = new System.Drawing.Point(37, 65);
            this.welrevexButtonVBATRD.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexButtonVBATRD.Name = "welrevexButtonVBATRD";
            this.welrevexButtonVBATRD.Size = new System.Drawing.Size(100, 30);
            this.welrevexButtonVBATRD.TabIndex = 7;
            this.welrevexButtonVBATRD.Tag = "MEAS_ADC_VBAT_DATA";
            this.welrevexButtonVBATRD.Text = "Read";
            this.welrevexButtonVBATRD.UseVisualStyleBackColor = true;
            // 
            // labelVBAT
            // 
            this.labelVBAT.Location = new System.Drawing.Point(37, 37);
            this.labelVBAT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVBAT.Name = "labelVBAT";
            this.labelVBAT.Size = new System.Drawing.Size(100, 17);
            this.labelVBAT.TabIndex = 6;
            this.labelVBAT.Tag = "";
            this.labelVBAT.Text = "?";
            this.labelVBAT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // welrevexGroupBoxTEMPFLT
            // 
            this.welrevexGroupBoxTEMPFLT.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxTEMPFLT.Controls.Add(this.labelTEMPCUTOFF);
            this.welrevexGroupBoxTEMPFLT.Controls.Add(this.labelTEMPUNDERLINE);
            this.welrevexGroupBoxTEMPFLT.Controls.Add(this.welrevexRadioButtonTCF4);
            this.welrevexGroupBoxTEMPFLT.Controls.Add(this.welrevexCheckBoxTEMPFILTEN);
            this.welrevexGroupBoxTEMPFLT.Controls.Add(this.welrevexRadioButtonTCF0);
            this.welrevexGroupBoxTEMPFLT.Controls.Add(this.welrevexRadioButtonTCF3);
            this.welrevexGroupBoxTEMPFLT.Controls.Add(this.welrevexRadioButtonTCF1);
            this.welrevexGroupBoxTEMPFLT.Controls.Add(this.welrevexRadioButtonTCF2);
            this.welrevexGroupBoxTEMPFLT.Location = new System.Drawing.Point(380, 294);
            this.welrevexGroupBoxTEMPFLT.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxTEMPFLT.Name = "welrevexGroupBoxTEMPFLT";
            this.welrevexGroupBoxTEMPFLT.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxTEMPFLT.Size = new System.Drawing.Size(175, 244);
            this.welrevexGroupBoxTEMPFLT.TabIndex = 12;
            this.welrevexGroupBoxTEMPFLT.TabStop = false;
            this.welrevexGroupBoxTEMPFLT.Tag = "";
            this.welrevexGroupBoxTEMPFLT.Text = "TEMP Filter";
            // 
            // labelTEMPCUTOFF
            // 
            this.labelTEMPCUTOFF.AutoSize = true;
            this.labelTEMPCUTOFF.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTEMPCUTOFF.Location = new System.Drawing.Point(10, 64);
            this.labelTEMPCUTOFF.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTEMPCUTOFF.Name = "labelTEMPCUTOFF";
            this.labelTEMPCUTOFF.Size = new System.Drawing.Size(120, 17);
            this.labelTEMPCUTOFF.TabIndex = 35;
            this.labelTEMPCUTOFF.Text = "Cutoff Frequency";
            // 
            // labelTEMPUNDERLINE
            // 
            this.labelTEMPUNDERLINE.AutoSize = true;
            this.labelTEMPUNDERLINE.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTEMPUNDERLINE.Location = new System.Drawing.Point(10, 68);
            this.labelTEMPUNDERLINE.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTEMPUNDERLINE.Name = "labelTEMPUNDERLINE";
            this.labelTEMPUNDERLINE.Size = new System.Drawing.Size(152, 17);
            this.labelTEMPUNDERLINE.TabIndex = 36;
            this.labelTEMPUNDERLINE.Text = "__________________";
            // 
            // welrevexRadioButtonTCF4
            // 
            this.welrevexRadioButtonTCF4.AutoSize = true;
            this.welrevexRadioButtonTCF4.Location = new System.Drawing.Point(13, 214);
            this.welrevexRadioButtonTCF4.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonTCF4.Name = "welrevexRadioButtonTCF4";
            this.welrevexRadioButtonTCF4.Size = new System.Drawing.Size(75, 21);
            this.welrevexRadioButtonTCF4.TabIndex = 4;
            this.welrevexRadioButtonTCF4.TabStop = true;
            this.welrevexRadioButtonTCF4.Tag = "MEAS_ADC_TEMP_FILT_COEFF";
            this.welrevexRadioButtonTCF4.Text = "150kHz";
            this.welrevexRadioButtonTCF4.UseVisualStyleBackColor = true;
            // 
            // welrevexCheckBoxTEMPFILTEN
            // 
            this.welrevexCheckBoxTEMPFILTEN.AutoSize = true;
            this.welrevexCheckBoxTEMPFILTEN.Location = new System.Drawing.Point(10, 35);
            this.welrevexCheckBoxTEMPFILTEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxTEMPFILTEN.Name = "welrevexCheckBoxTEMPFILTEN";
            this.welrevexCheckBoxTEMPFILTEN.Size = new System.Drawing.Size(72, 21);
            this.welrevexCheckBoxTEMPFILTEN.TabIndex = 30;
            this.welrevexCheckBoxTEMPFILTEN.Tag = "MEAS_ADC_TEMP_FILT_EN";
            this.welrevexCheckBoxTEMPFILTEN.Text = "Enable";
            this.welrevexCheckBoxTEMPFILTEN.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonTCF0
            // 
            this.welrevexRadioButtonTCF0.AutoSize = true;
            this.welrevexRadioButtonTCF0.Location = new System.Drawing.Point(13, 95);
            this.welrevexRadioButtonTCF0.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonTCF0.Name = "welrevexRadioButtonTCF0";
            this.welrevexRadioButtonTCF0.Size = new System.Drawing.Size(71, 21);
            this.welrevexRadioButtonTCF0.TabIndex = 0;
            this.welrevexRadioButtonTCF0.TabStop = true;
            this.welrevexRadioButtonTCF0.Tag = "MEAS_ADC_TEMP_FILT_COEFF";
            this.welrevexRadioButtonTCF0.Text = "0.4kHz";
            this.welrevexRadioButtonTCF0.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonTCF3
            // 
            this.welrevexRadioButtonTCF3.AutoSize = true;
            this.welrevexRadioButtonTCF3.Location = new System.Drawing.Point(13, 184);
            this.welrevexRadioButtonTCF3.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonTCF3.Name = "welrevexRadioButtonTCF3";
            this.welrevexRadioButtonTCF3.Size = new System.Drawing.Size(67, 21);
            this.welrevexRadioButtonTCF3.TabIndex = 3;
            this.welrevexRadioButtonTCF3.TabStop = true;
            this.welrevexRadioButtonTCF3.Tag = "MEAS_ADC_TEMP_FILT_COEFF";
            this.welrevexRadioButtonTCF3.Text = "50kHz";
            this.welrevexRadioButtonTCF3.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonTCF1
            // 
            this.welrevexRadioButtonTCF1.AutoSize = true;
            this.welrevexRadioButtonTCF1.Location = new System.Drawing.Point(13, 124);
            this.welrevexRadioButtonTCF1.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonTCF1.Name = "welrevexRadioButtonTCF1";
            this.welrevexRadioButtonTCF1.Size = new System.Drawing.Size(71, 21);
            this.welrevexRadioButtonTCF1.TabIndex = 1;
            this.welrevexRadioButtonTCF1.TabStop = true;
            this.welrevexRadioButtonTCF1.Tag = "MEAS_ADC_TEMP_FILT_COEFF";
            this.welrevexRadioButtonTCF1.Text = "2.5kHz";
            this.welrevexRadioButtonTCF1.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonTCF2
            // 
            this.welrevexRadioButtonTCF2.AutoSize = true;
            this.welrevexRadioButtonTCF2.Location = new System.Drawing.Point(13, 154);
            this.welrevexRadioButtonTCF2.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonTCF2.Name = "welrevexRadioButtonTCF2";
            this.welrevexRadioButtonTCF2.Size = new System.Drawing.Size(71, 21);
            this.welrevexRadioButtonTCF2.TabIndex = 2;
            this.welrevexRadioButtonTCF2.TabStop = true;
            this.welrevexRadioButtonTCF2.Tag = "MEAS_ADC_TEMP_FILT_COEFF";
            this.welrevexRadioButtonTCF2.Text = "7.5kHz";
            this.welrevexRadioButtonTCF2.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonPCF0
            // 
            this.welrevexRadioButtonPCF0.AutoSize = true;
            this.welrevexRadioButtonPCF0.Location = new System.Drawing.Point(13, 95);
            this.welrevexRadioButtonPCF0.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonPCF0.Name = "welrevexRadioButtonPCF0";
            this.welrevexRadioButtonPCF0.Size = new System.Drawing.Size(71, 21);
            this.welrevexRadioButtonPCF0.TabIndex = 0;
            this.welrevexRadioButtonPCF0.TabStop = true;
            this.welrevexRadioButtonPCF0.Tag = "MEAS_ADC_PVDD_FILT_COEFF";
            this.welrevexRadioButtonPCF0.Text = "0.4kHz";
            this.welrevexRadioButtonPCF0.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonPCF1
            // 
            this.welrevexRadioButtonPCF1.AutoSize = true;
            this.welrevexRadioButtonPCF1.Location = new System.Drawing.Point(13, 124);
            this.welrevexRadioButtonPCF1.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonPCF1.Name = "welrevexRadioButtonPCF1";
            this.welrevexRadioButtonPCF1.Size = new System.Drawing.Size(71, 21);
            this.welrevexRadioButtonPCF1.TabIndex = 1;
            this.welrevexRadioButtonPCF1.TabStop = true;
            this.welrevexRadioButtonPCF1.Tag = "MEAS_ADC_PVDD_FILT_COEFF";
            this.welrevexRadioButtonPCF1.Text = "2.5kHz";
            this.welrevexRadioButtonPCF1.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonPCF2
            // 
            this.welrevexRadioButtonPCF2.AutoSize = true;
            this.welrevexRadioButtonPCF2.Location = new System.Drawing.Point(13, 154);
            this.welrevexRadioButtonPCF2.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonPCF2.Name = "welrevexRadioButtonPCF2";
            this.welrevexRadioButtonPCF2.Size = new System.Drawing.Size(71, 21);
            this.welrevexRadioButtonPCF2.TabIndex = 2;
            this.welrevexRadioButtonPCF2.TabStop = true;
            this.welrevexRadioButtonPCF2.Tag = "MEAS_ADC_PVDD_FILT_COEFF";
            this.welrevexRadioButtonPCF2.Text = "7.5kHz";
            this.welrevexRadioButtonPCF2.UseVisualStyleBackColor = true;
            // 
            // welrevexRadioButtonPCF3
            // 
            this.welrevexRadioButtonPCF3.AutoSize = true;
            this.welrevexRadioButtonPCF3.Location = new System.Drawing.Point(13, 184);
            this.welrevexRadioButtonPCF3.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonPCF3.Name = "welrevexRadioButtonPCF3";
            this.welrevexRadioButtonPCF3.Size = new System.Drawing.Size(67, 21);
            this.welrevexRadioButtonPCF3.TabIndex = 3;
            this.welrevexRadioButtonPCF3.TabStop = true;
            this.welrevexRadioButtonPCF3.Tag = "MEAS_ADC_PVDD_FILT_COEFF";
            this.welrevexRadioButtonPCF3.Text = "50kHz";
            this.welrevexRadioButtonPCF3.UseVisualStyleBackColor = true;
            // 
            // welrevexGroupBoxPVDDFLT
            // 
            this.welrevexGroupBoxPVDDFLT.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxPVDDFLT.Controls.Add(this.labelPVDDCUTOFF);
            this.welrevexGroupBoxPVDDFLT.Controls.Add(this.labelPVDDUNDERLINE);
            this.welrevexGroupBoxPVDDFLT.Controls.Add(this.welrevexRadioButtonPCF4);
            this.welrevexGroupBoxPVDDFLT.Controls.Add(this.welrevexCheckBoxPVDDFILTEN);
            this.welrevexGroupBoxPVDDFLT.Controls.Add(this.welrevexRadioButtonPCF0);
            this.welrevexGroupBoxPVDDFLT.Controls.Add(this.welrevexRadioButtonPCF3);
            this.welrevexGroupBoxPVDDFLT.Controls.Add(this.welrevexRadioButtonPCF1);
            this.welrevexGroupBoxPVDDFLT.Controls.Add(this.welrevexRadioButtonPCF2);
            this.welrevexGroupBoxPVDDFLT.Location = new System.Drawing.Point(197, 294);
            this.welrevexGroupBoxPVDDFLT.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxPVDDFLT.Name = "welrevexGroupBoxPVDDFLT";
            this.welrevexGroupBoxPVDDFLT.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxPVDDFLT.Size = new System.Drawing.Size(175, 244);
            this.welrevexGroupBoxPVDDFLT.TabIndex = 11;
            this.welrevexGroupBoxPVDDFLT.TabStop = false;
            this.welrevexGroupBoxPVDDFLT.Tag = "";
            this.welrevexGroupBoxPVDDFLT.Text = "PVDD Filter";
            // 
            // labelPVDDCUTOFF
            // 
            this.labelPVDDCUTOFF.AutoSize = true;
            this.labelPVDDCUTOFF.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPVDDCUTOFF.Location = new System.Drawing.Point(7, 64);
            this.labelPVDDCUTOFF.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPVDDCUTOFF.Name = "labelPVDDCUTOFF";
            this.labelPVDDCUTOFF.Size = new System.Drawing.Size(120, 17);
            this.labelPVDDCUTOFF.TabIndex = 35;
            this.labelPVDDCUTOFF.Text = "Cutoff Frequency";
            // 
            // labelPVDDUNDERLINE
            // 
            this.labelPVDDUNDERLINE.AutoSize = true;
            this.labelPVDDUNDERLINE.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPVDDUNDERLINE.Location = new System.Drawing.Point(7, 68);
            this.labelPVDDUNDERLINE.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPVDDUNDERLINE.Name = "labelPVDDUNDERLINE";
            this.labelPVDDUNDERLINE.Size = new System.Drawing.Size(152, 17);
            this.labelPVDDUNDERLINE.TabIndex = 36;
            this.labelPVDDUNDERLINE.Text = "__________________";
            // 
            // welrevexRadioButtonPCF4
            // 
            this.welrevexRadioButtonPCF4.AutoSize = true;
            this.welrevexRadioButtonPCF4.Location = new System.Drawing.Point(13, 214);
            this.welrevexRadioButtonPCF4.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexRadioButtonPCF4.Name = "welrevexRadioButtonPCF4";
            this.welrevexRadioButtonPCF4.Size = new System.Drawing.Size(75, 21);
            this.welrevexRadioButtonPCF4.TabIndex = 4;
            this.welrevexRadioButtonPCF4.TabStop = true;
            this.welrevexRadioButtonPCF4.Tag = "MEAS_ADC_PVDD_FILT_COEFF";
            this.welrevexRadioButtonPCF4.Text = "150kHz";
            this.welrevexRadioButtonPCF4.UseVisualStyleBackColor = true;
            // 
            // welrevexCheckBoxPVDDFILTEN
            // 
            this.welrevexCheckBoxPVDDFILTEN.AutoSize = true;
            this.welrevexCheckBoxPVDDFILTEN.Location = new System.Drawing.Point(10, 35);
            this.welrevexCheckBoxPVDDFILTEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxPVDDFILTEN.Name = "welrevexCheckBoxPVDDFILTEN";
            this.welrevexCheckBoxPVDDFILTEN.Size = new System.Drawing.Size(72, 21);
            this.welrevexCheckBoxPVDDFILTEN.TabIndex = 31;
            this.welrevexCheckBoxPVDDFILTEN.Tag = "MEAS_ADC_PVDD_FILT_EN";
            this.welrevexCheckBoxPVDDFILTEN.Text = "Enable";
            this.welrevexCheckBoxPVDDFILTEN.UseVisualStyleBackColor = true;
            // 
            // welrevexToggleButtonPVDDEN
            // 
            this.welrevexToggleButtonPVDDEN.AutoSize = true;
            this.welrevexToggleButtonPVDDEN.Location = new System.Drawing.Point(196, 13);
            this.welrevexToggleButtonPVDDEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexToggleButtonPVDDEN.Name = "welrevexToggleButtonPVDDEN";
            this.welrevexToggleButtonPVDDEN.Size = new System.Drawing.Size(132, 23);
            this.welrevexToggleButtonPVDDEN.TabIndex = 16;
            this.welrevexToggleButtonPVDDEN.Tag = "MEAS_ADC_PVDD_EN";
            this.welrevexToggleButtonPVDDEN.Text = "Enable PVDD";
            this.welrevexToggleButtonPVDDEN.UseVisualStyleBackColor = true;
            // 
            // welrevexToggleButtonVBATEN
            // 
            this.welrevexToggleButtonVBATEN.AutoSize = true;
            this.welrevexToggleButtonVBATEN.Location = new System.Drawing.Point(13, 13);
            this.welrevexToggleButtonVBATEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexToggleButtonVBATEN.Name = "welrevexToggleButtonVBATEN";
            this.welrevexToggleButtonVBATEN.Size = new System.Drawing.Size(129, 23);
            this.welrevexToggleButtonVBATEN.TabIndex = 15;
            this.welrevexToggleButtonVBATEN.Tag = "MEAS_ADC_VBAT_EN";
            this.welrevexToggleButtonVBATEN.Text = "Enable VBAT";
            this.welrevexToggleButtonVBATEN.UseVisualStyleBackColor = true;
            // 
            // welrevexGroupBoxVBATSR
            // 
            this.welrevexGroupBoxVBATSR.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxVBATSR.Controls.Add(this.welrevexComboBoxVBATSR);
            this.welrevexGroupBoxVBATSR.Location = new System.Drawing.Point(13, 214);
            this.welrevexGroupBoxVBATSR.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxVBATSR.Name = "welrevexGroupBoxVBATSR";
            this.welrevexGroupBoxVBATSR.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxVBATSR.Size = new System.Drawing.Size(175, 72);
            this.welrevexGroupBoxVBATSR.TabIndex = 9;
            this.welrevexGroupBoxVBATSR.TabStop = false;
            this.welrevexGroupBoxVBATSR.Text = "VBAT Sample Rate";
            // 
            // welrevexComboBoxVBATSR
            // 
            this.welrevexComboBoxVBATSR.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxVBATSR.DropDownHeight = 200;
            this.welrevexComboBoxVBATSR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxVBATSR.DropDownWidth = 136;
            this.welrevexComboBoxVBATSR.Items.AddRange(new object[] {
            "300kHz",
            "150kHz",
            "75kHz",
            "37.5kHz"});
            this.welrevexComboBoxVBATSR.Location = new System.Drawing.Point(18, 35);
            this.welrevexComboBoxVBATSR.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxVBATSR.Name = "welrevexComboBoxVBATSR";
            this.welrevexComboBoxVBATSR.Size = new System.Drawing.Size(136, 27);
            this.welrevexComboBoxVBATSR.TabIndex = 16;
            this.welrevexComboBoxVBATSR.Tag = "MEAS_ADC_VBAT_SR";
            this.welrevexComboBoxVBATSR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxVBATSR.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // welrevexGroupBoxTEMPSR
            // 
            this.welrevexGroupBoxTEMPSR.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxTEMPSR.Controls.Add(this.welrevexComboBoxTEMPSR);
            this.welrevexGroupBoxTEMPSR.Location = new System.Drawing.Point(379, 214);
            this.welrevexGroupBoxTEMPSR.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxTEMPSR.Name = "welrevexGroupBoxTEMPSR";
            this.welrevexGroupBoxTEMPSR.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxTEMPSR.Size = new System.Drawing.Size(175, 72);
            this.welrevexGroupBoxTEMPSR.TabIndex = 10;
            this.welrevexGroupBoxTEMPSR.TabStop = false;
            this.welrevexGroupBoxTEMPSR.Text = "TEMP Sample Rate";
            // 
            // welrevexComboBoxTEMPSR
            // 
            this.welrevexComboBoxTEMPSR.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxTEMPSR.DropDownHeight = 200;
            this.welrevexComboBoxTEMPSR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxTEMPSR.DropDownWidth = 136;
            this.welrevexComboBoxTEMPSR.Items.AddRange(new object[] {
            "300kHz",
            "150kHz",
            "75kHz",
            "37.5kHz"});
            this.welrevexComboBoxTEMPSR.Location = new System.Drawing.Point(19, 35);
            this.welrevexComboBoxTEMPSR.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxTEMPSR.Name = "welrevexComboBoxTEMPSR";
            this.welrevexComboBoxTEMPSR.Size = new System.Drawing.Size(136, 27);
            this.welrevexComboBoxTEMPSR.TabIndex = 16;
            this.welrevexComboBoxTEMPSR.Tag = "MEAS_ADC_TEMP_SR";
            this.welrevexComboBoxTEMPSR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxTEMPSR.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // welrevexGroupBoxPVDDSR
            // 
            this.welrevexGroupBoxPVDDSR.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxPVDDSR.Controls.Add(this.welrevexComboBoxPVDDSR);
            this.welrevexGroupBoxPVDDSR.Location = new System.Drawing.Point(196, 214);
            this.welrevexGroupBoxPVDDSR.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxPVDDSR.Name = "welrevexGroupBoxPVDDSR";
            this.welrevexGroupBoxPVDDSR.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxPVDDSR.Size = new System.Drawing.Size(175, 72);
            this.welrevexGroupBoxPVDDSR.TabIndex = 9;
            this.welrevexGroupBoxPVDDSR.TabStop = false;
            this.welrevexGroupBoxPVDDSR.Text = "PVDD Sample Rate";
            // 
            // welrevexComboBoxPVDDSR
            // 
            this.welrevexComboBoxPVDDSR.BackColor = System.Drawing.Color.White;
            this.welrevexComboBoxPVDDSR.DropDownHeight = 200;
            this.welrevexComboBoxPVDDSR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.welrevexComboBoxPVDDSR.DropDownWidth = 136;
            this.welrevexComboBoxPVDDSR.Items.AddRange(new object[] {
            "300kHz",
            "150kHz",
            "75kHz",
            "37.5kHz"});
            this.welrevexComboBoxPVDDSR.Location = new System.Drawing.Point(18, 35);
            this.welrevexComboBoxPVDDSR.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexComboBoxPVDDSR.Name = "welrevexComboBoxPVDDSR";
            this.welrevexComboBoxPVDDSR.Size = new System.Drawing.Size(136, 27);
            this.welrevexComboBoxPVDDSR.TabIndex = 16;
            this.welrevexComboBoxPVDDSR.Tag = "MEAS_ADC_PVDD_SR";
            this.welrevexComboBoxPVDDSR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.welrevexComboBoxPVDDSR.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelTEMP
            // 
            this.labelTEMP.Location = new System.Drawing.Point(37, 37);
            this.labelTEMP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTEMP.Name = "labelTEMP";
            this.labelTEMP.Size = new System.Drawing.Size(100, 17);
            this.labelTEMP.TabIndex = 6;
            this.labelTEMP.Tag = "";
            this.labelTEMP.Text = "?";
            this.labelTEMP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // welrevexButtonTEMPRD
            // 
            this.welrevexButtonTEMPRD.Location = new System.Drawing.Point(37, 65);
            this.welrevexButtonTEMPRD.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexButtonTEMPRD.Name = "welrevexButtonTEMPRD";
            this.welrevexButtonTEMPRD.Size = new System.Drawing.Size(100, 30);
            this.welrevexButtonTEMPRD.TabIndex = 7;
            this.welrevexButtonTEMPRD.Tag = "MEAS_ADC_THERM_DATA";
            this.welrevexButtonTEMPRD.Text = "Read";
            this.welrevexButtonTEMPRD.UseVisualStyleBackColor = true;
            // 
            // welrevexGroupBoxTEMP
            // 
            this.welrevexGroupBoxTEMP.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxTEMP.Controls.Add(this.welrevexCheckBoxTEMPMANEN);
            this.welrevexGroupBoxTEMP.Controls.Add(this.welrevexButtonTEMPRD);
            this.welrevexGroupBoxTEMP.Controls.Add(this.labelTEMP);
            this.welrevexGroupBoxTEMP.Location = new System.Drawing.Point(379, 70);
            this.welrevexGroupBoxTEMP.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxTEMP.Name = "welrevexGroupBoxTEMP";
            this.welrevexGroupBoxTEMP.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxTEMP.Size = new System.Drawing.Size(175, 136);
            this.welrevexGroupBoxTEMP.TabIndex = 8;
            this.welrevexGroupBoxTEMP.TabStop = false;
            this.welrevexGroupBoxTEMP.Text = "TEMP";
            // 
            // welrevexCheckBoxTEMPMANEN
            // 
            this.welrevexCheckBoxTEMPMANEN.AutoSize = true;
            this.welrevexCheckBoxTEMPMANEN.Location = new System.Drawing.Point(9, 108);
            this.welrevexCheckBoxTEMPMANEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxTEMPMANEN.Name = "welrevexCheckBoxTEMPMANEN";
            this.welrevexCheckBoxTEMPMANEN.Size = new System.Drawing.Size(161, 21);
            this.welrevexCheckBoxTEMPMANEN.TabIndex = 31;
            this.welrevexCheckBoxTEMPMANEN.Tag = "MEAS_ADC_THERM_RD_MODE";
            this.welrevexCheckBoxTEMPMANEN.Text = "Enable Manual Mode";
            this.welrevexCheckBoxTEMPMANEN.UseVisualStyleBackColor = true;
            // 
            // labelPVDD
            // 
            this.labelPVDD.Location = new System.Drawing.Point(37, 37);
            this.labelPVDD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPVDD.Name = "labelPVDD";
            this.labelPVDD.Size = new System.Drawing.Size(100, 17);
            this.labelPVDD.TabIndex = 6;
            this.labelPVDD.Tag = "";
            this.labelPVDD.Text = "?";
            this.labelPVDD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // welrevexButtonPVDDRD
            // 
            this.welrevexButtonPVDDRD.Location = new System.Drawing.Point(37, 65);
            this.welrevexButtonPVDDRD.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexButtonPVDDRD.Name = "welrevexButtonPVDDRD";
            this.welrevexButtonPVDDRD.Size = new System.Drawing.Size(100, 30);
            this.welrevexButtonPVDDRD.TabIndex = 7;
            this.welrevexButtonPVDDRD.Tag = "MEAS_ADC_PVDD_DATA";
            this.welrevexButtonPVDDRD.Text = "Read";
            this.welrevexButtonPVDDRD.UseVisualStyleBackColor = true;
            // 
            // welrevexGroupBoxPVDD
            // 
            this.welrevexGroupBoxPVDD.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxPVDD.Controls.Add(this.welrevexButtonPVDDRD);
            this.welrevexGroupBoxPVDD.Controls.Add(this.welrevexCheckBoxPVDDMANEN);
            this.welrevexGroupBoxPVDD.Controls.Add(this.labelPVDD);
            this.welrevexGroupBoxPVDD.Location = new System.Drawing.Point(196, 70);
            this.welrevexGroupBoxPVDD.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxPVDD.Name = "welrevexGroupBoxPVDD";
            this.welrevexGroupBoxPVDD.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxPVDD.Size = new System.Drawing.Size(175, 136);
            this.welrevexGroupBoxPVDD.TabIndex = 7;
            this.welrevexGroupBoxPVDD.TabStop = false;
            this.welrevexGroupBoxPVDD.Text = "PVDD";
            // 
            // welrevexCheckBoxPVDDMANEN
            // 
            this.welrevexCheckBoxPVDDMANEN.AutoSize = true;
            this.welrevexCheckBoxPVDDMANEN.Location = new System.Drawing.Point(9, 108);
            this.welrevexCheckBoxPVDDMANEN.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxPVDDMANEN.Name = "welrevexCheckBoxPVDDMANEN";
            this.welrevexCheckBoxPVDDMANEN.Size = new System.Drawing.Size(161, 21);
            this.welrevexCheckBoxPVDDMANEN.TabIndex = 32;
            this.welrevexCheckBoxPVDDMANEN.Tag = "MEAS_ADC_PVDD_RD_MODE";
            this.welrevexCheckBoxPVDDMANEN.Text = "Enable Manual Mode";
            this.welrevexCheckBoxPVDDMANEN.UseVisualStyleBackColor = true;
            // 
            // welrevexGroupBoxVBATLowest
            // 
            this.welrevexGroupBoxVBATLowest.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxVBATLowest.Controls.Add(this.welrevexButtonVBATLOWEST);
            this.welrevexGroupBoxVBATLowest.Controls.Add(this.labelVBATLOWEST);
            this.welrevexGroupBoxVBATLowest.Location = new System.Drawing.Point(13, 546);
            this.welrevexGroupBoxVBATLowest.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxVBATLowest.Name = "welrevexGroupBoxVBATLowest";
            this.welrevexGroupBoxVBATLowest.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxVBATLowest.Size = new System.Drawing.Size(176, 108);
            this.welrevexGroupBoxVBATLowest.TabIndex = 19;
            this.welrevexGroupBoxVBATLowest.TabStop = false;
            this.welrevexGroupBoxVBATLowest.Text = "VBAT Lowest";
            // 
            // welrevexButtonVBATLOWEST
            // 
            this.welrevexButtonVBATLOWEST.Location = new System.Drawing.Point(37, 65);
            this.welrevexButtonVBATLOWEST.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexButtonVBATLOWEST.Name = "welrevexButtonVBATLOWEST";
            this.welrevexButtonVBATLOWEST.Size = new System.Drawing.Size(100, 30);
            this.welrevexButtonVBATLOWEST.TabIndex = 7;
            this.welrevexButtonVBATLOWEST.Tag = "LOWEST_VBAT_DATA";
            this.welrevexButtonVBATLOWEST.Text = "Read";
            this.welrevexButtonVBATLOWEST.UseVisualStyleBackColor = true;
            // 
            // labelVBATLOWEST
            // 
            this.labelVBATLOWEST.Location = new System.Drawing.Point(37, 38);
            this.labelVBATLOWEST.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVBATLOWEST.Name = "labelVBATLOWEST";
            this.labelVBATLOWEST.Size = new System.Drawing.Size(100, 17);
            this.labelVBATLOWEST.TabIndex = 6;
            this.labelVBATLOWEST.Tag = "";
            this.labelVBATLOWEST.Text = "?";
            this.labelVBATLOWEST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // welrevexGroupBoxPVDDLowest
            // 
            this.welrevexGroupBoxPVDDLowest.BackgroundColor = System.Drawing.Color.White;
            this.welrevexGroupBoxPVDDLowest.Controls.Add(this.welrevexButtonPVDDLOWEST);
            this.welrevexGroupBoxPVDDLowest.Controls.Add(this.labelPVDDLOWEST);
            this.welrevexGroupBoxPVDDLowest.Location = new System.Drawing.Point(198, 546);
            this.welrevexGroupBoxPVDDLowest.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxPVDDLowest.Name = "welrevexGroupBoxPVDDLowest";
            this.welrevexGroupBoxPVDDLowest.Padding = new System.Windows.Forms.Padding(4);
            this.welrevexGroupBoxPVDDLowest.Size = new System.Drawing.Size(174, 108);
            this.welrevexGroupBoxPVDDLowest.TabIndex = 33;
            this.welrevexGroupBoxPVDDLowest.TabStop = false;
            this.welrevexGroupBoxPVDDLowest.Tag = "LOWEST_PVDD_DATA_MSB";
            this.welrevexGroupBoxPVDDLowest.Text = "PVDD Lowest";
            // 
            // welrevexButtonPVDDLOWEST
            // 
            this.welrevexButtonPVDDLOWEST.Location = new System.Drawing.Point(37, 65);
            this.welrevexButtonPVDDLOWEST.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexButtonPVDDLOWEST.Name = "welrevexButtonPVDDLOWEST";
            this.welrevexButtonPVDDLOWEST.Size = new System.Drawing.Size(100, 30);
            this.welrevexButtonPVDDLOWEST.TabIndex = 7;
            this.welrevexButtonPVDDLOWEST.Tag = "LOWEST_PVDD_DATA";
            this.welrevexButtonPVDDLOWEST.Text = "Read";
            this.welrevexButtonPVDDLOWEST.UseVisualStyleBackColor = true;
            // 
            // labelPVDDLOWEST
            // 
            this.labelPVDDLOWEST.Location = new System.Drawing.Point(37, 38);
            this.labelPVDDLOWEST.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPVDDLOWEST.Name = "labelPVDDLOWEST";
            this.labelPVDDLOWEST.Size = new System.Drawing.Size(100, 17);
            this.labelPVDDLOWEST.TabIndex = 6;
            this.labelPVDDLOWEST.Tag = "";
            this.labelPVDDLOWEST.Text = "?";
            this.labelPVDDLOWEST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // welrevexCheckBoxVBATRETRY
            // 
            this.welrevexCheckBoxVBATRETRY.AutoSize = true;
            this.welrevexCheckBoxVBATRETRY.Location = new System.Drawing.Point(14, 41);
            this.welrevexCheckBoxVBATRETRY.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxVBATRETRY.Name = "welrevexCheckBoxVBATRETRY";
            this.welrevexCheckBoxVBATRETRY.Size = new System.Drawing.Size(147, 21);
            this.welrevexCheckBoxVBATRETRY.TabIndex = 34;
            this.welrevexCheckBoxVBATRETRY.Tag = "VBAT_AUTORESTART_EN";
            this.welrevexCheckBoxVBATRETRY.Text = "VBAT Auto Restart";
            this.welrevexCheckBoxVBATRETRY.UseVisualStyleBackColor = true;
            // 
            // welrevexCheckBoxPVDDRETRY
            // 
            this.welrevexCheckBoxPVDDRETRY.AutoSize = true;
            this.welrevexCheckBoxPVDDRETRY.Location = new System.Drawing.Point(197, 41);
            this.welrevexCheckBoxPVDDRETRY.Margin = new System.Windows.Forms.Padding(4);
            this.welrevexCheckBoxPVDDRETRY.Name = "welrevexCheckBoxPVDDRETRY";
            this.welrevexCheckBoxPVDDRETRY.Size = new System.Drawing.Size(152, 21);
            this.welrevexCheckBoxPVDDRETRY.TabIndex = 35;
            this.welrevexCheckBoxPVDDRETRY.Tag = "PVDD_AUTORESTART_EN";
            this.welrevexCheckBoxPVDDRETRY.Text = "PVDD Auto Restart";
            this.welrevexCheckBoxPVDDRETRY.UseVisualStyleBackColor = true;
            // 
            // MEASADCForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(570, 669);
            this.Controls.Add(this.welrevexCheckBoxPVDDRETRY);
            this.Controls.Add(this.welrevexGroupBoxTEMP);
            this.Controls.Add(this.welrevexCheckBoxVBATRETRY);
            this.Controls.Add(this.welrevexGroupBoxPVDDLowest);
            this.Controls.Add(this.welrevexGroupBoxVBATLowest);
            this.Controls.Add(this.welrevexGroupBoxTEMPSR);
            this.Controls.Add(this.welrevexGroupBoxPVDDSR);
            this.Controls.Add(this.welrevexGroupBoxVBATSR);
            this.Controls.Add(this.welrevexToggleButtonPVDDEN);
            this.Controls.Add(this.welrevexToggleButtonVBATEN);
            this.Controls.Add(this.welrevexGroupBoxTEMPFLT);
            this.Controls.Add(this.welrevexGroupBoxPVDDFLT);
            this.Controls.Add(this.welrevexGroupBoxPVDD);
            this.Controls.Add(this.welrevexGroupBoxVBAT);
            this.Controls.Add(this.welrevexGroupBoxConfigVBATFLT);
            this.Name = "MEASADCForm";
            this.Text = "ADC";
            this.welrevexGroupBoxConfigVBATFLT.ResumeLayout(false);
            this.welrevexGroupBoxConfigVBATFLT.PerformLayout();
            this.welrevexGroupBoxVBAT.ResumeLayout(false);
            this.welrevexGroupBoxVBAT.PerformLayout();
            this.welrevexGroupBoxTEMPFLT.ResumeLayout(false);
            this.welrevexGroupBoxTEMPFLT.PerformLayout();
            this.welrevexGroupBoxPVDDFLT.ResumeLayout(false);
            this.welrevexGroupBoxPVDDFLT.PerformLayout();
            this.welrevexGroupBoxVBATSR.ResumeLayout(false);
            this.welrevexGroupBoxTEMPSR.ResumeLayout(false);
            this.welrevexGroupBoxPVDDSR.ResumeLayout(false);
            this.welrevexGroupBoxTEMP.ResumeLayout(false);
            this.welrevexGroupBoxTEMP.PerformLayout();
            this.welrevexGroupBoxPVDD.ResumeLayout(false);
            this.welrevexGroupBoxPVDD.PerformLayout();
            this.welrevexGroupBoxVBATLowest.ResumeLayout(false);
            this.welrevexGroupBoxPVDDLowest.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
