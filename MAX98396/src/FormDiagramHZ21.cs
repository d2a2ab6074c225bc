/*
 * Shows the amplifier's block diagram as picture boxes whose enabled or disabled images follow bit
 * fields held in GlobalBFC.BFC. The constructor moves the address label onto the I2C picture,
 * creates one dialog per clickable block and hands that list to the base class. Bit field changes
 * come in either with a new value (updateBlockImage) or as a name whose stored value is read
 * (updateBlockImageFromBFC), and a switch sends each one to a per-block updater that picks the
 * image. updateOtherDialogs copies PVDD and VBAT measurement data between the BPE and MEASADC
 * dialogs, and UpdateBlockImage_DevConnected switches the images that depend only on the device
 * connection.
 */
using EVKitGUILibrary;
using MAX98396.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MAX98396
{
    public partial class FormDiagramHZ21 : BlockDiagramForm
    {
        #region Constructor
        public FormDiagramHZ21()
        {
            InitializeComponent();

            // Location of label with I2C address.
            labelAddr.Location = pictureBoxI2C.PointToClient(labelAddr.PointToScreen(Point.Empty));
            // The label's current screen position is converted into the I2C picture's client
            // coordinates before the parent changes, so it stays where it appears on screen. If
            // the parent were set first, PointToScreen would be measured from the new parent and
            // the label would move. As a child of the picture box, its transparent background
            // shows that picture rather than the panel.
            labelAddr.Parent = pictureBoxI2C;

            // One instance per dialog class. The Tag strings on the clickable picture boxes in the
            // designer use these same class names, and both VMON and IMON carry the tag
            // "IVADCForm", so they share the single IVADCForm instance.
            List<BlockForm> blockForms = new List<BlockForm>()
            {
                new IRQForm(),
                new ICCForm(),
                new CMONForm(),
                new DMONForm(),
                new MEASADCForm(),
                new THERMForm(),
                new DHTForm(),
                new BPEForm(),
                new PCMForm(),
                new ABPForm(),
                new PlaybackForm(),
                new VOLForm(),
                new AMPForm(),
                new IVADCForm(),
            };

            this.StoreBlockForms(blockForms);

            this.UpdateDialogComponentsVisibility();
        }
        #endregion // Constructor

        #region Address Labels
        /// <summary>
        /// The text is drawn over the I2C picture because the constructor made that picture the
        /// label's parent.
        /// </summary>
        public override void SetAddrLabel(string addrLabel)
        {
            labelAddr.Text = addrLabel;
        }
        #endregion // Address Labels

        #region Event Handlers
        /// <summary>
        /// Passes straight to the base handler. Every clickable picture box in the designer is
        /// wired to this method, and its Tag names the dialog that goes with it.
        /// </summary>
        protected override void pictureBoxDiag_Click(Object sender, EventArgs e)
        {
            base.pictureBoxDiag_Click(sender, e);
        }

        /// <summary>
        /// Passes straight to the base handler; no picture box in the designer is wired to it.
        /// </summary>
        protected override void pictureBoxToggle_Click(object sender, EventArgs e)
        {
            base.pictureBoxToggle_Click(sender, e);
        }
        #endregion // Event Handlers

        #region Bit Field Update
        /// <summary>
        /// Only the two supply-measurement bit fields are handled, and all other names are ignored.
        /// The sender decides the direction: a change reported by the BPE dialog goes to MEASADC,
        /// and one reported by MEASADC goes to BPE. The dialogs are looked up by class-name key,
        /// and a missing key or a form of another type throws.
        /// </summary>
        protected override void updateOtherDialogs(Object sender, String bfName, int value)
        {
            // Check if PVDD or VBAT reading updated.
            if (bfName == "MEAS_ADC_PVDD_DATA" || bfName == "MEAS_ADC_VBAT_DATA")
            {
                // Update block power and supply voltage measurement dialog if corresponding bit field changed.
                BPEForm bpeForm = (BPEForm)dict_FormName_to_FormObject["BPEForm"];
                // Reference comparison with the stored instance. A sender that is neither
                // registered dialog updates nothing.
                if (sender == bpeForm)
                {
                    MEASADCForm measADCForm = (MEASADCForm)dict_FormName_to_FormObject["MEASADCForm"];
                    measADCForm.UpdateBitField(bfName, value);
                    // Returning here keeps the value from also being sent back to the dialog it
                    // came from.
                    return;
                }

                // Update block power and supply voltage measurement dialog if corresponding bit field changed.
                MEASADCForm measADCForm2 = (MEASADCForm)dict_FormName_to_FormObject["MEASADCForm"];
                if (sender == measADCForm2)
                {
                    bpeForm.UpdateBitField(bfName, value);
                    return;
                }
            }
        }

        /// <summary>
        /// Only the I2C, thermal, thermal-attenuation, temperature-monitor, ADC-mux and
        /// measurement-ADC images follow the connection state. The other blocks are drawn from
        /// their bit fields by the updaters below.
        /// </summary>
        public override void UpdateBlockImage_DevConnected(bool devConnected)
        {
            pictureBoxI2C.Image = (devConnected ? ImagesStatic.I2C_StaticEnabled : ImagesStatic.I2C_StaticDisabled);

            pictureBoxTHERM.Image = (devConnected ? ImagesInteractive.THERM_InteractiveEnabled : ImagesInteractive.THERM_InteractiveDisabled);
            pictureBoxTHERMATTN.Image = (devConnected ? ImagesStatic.GAIN_StaticEnabled : ImagesStatic.GAIN_StaticDisabled);
            pictureBoxTMON.Image = (devConnected ? ImagesStatic.TEMPMON_StaticEnabled : ImagesStatic.TEMPMON_StaticDisabled);
            pictureBoxADCMUX.Image = (devConnected ? ImagesStatic.ADC_MUX_StaticEnabled : ImagesStatic.ADC_MUX_StaticDisabled);
            pictureBoxMEASADC.Image = (devConnected ? ImagesInteractive.ADC_InteractiveEnabled : ImagesInteractive.ADC_InteractiveDisabled);
        }

        /// <summary>
        /// Each updater is called without arguments, so it reads the value already stored in
        /// GlobalBFC. A name not in the list changes nothing.
        /// </summary>
        protected override void updateBlockImageFromBFC(String bfName)
        {
            switch (bfName)
            {
                case "IRQ_EN":
                    updateIRQBlockImage();
                    break;
                case "ICC_TX_EN":
                    updateICCBlockImage();
                    break;
                case "CMON_EN":
                    updateCMONBlockImage();
                    break;
                case "DMON_STUCK_EN":
                case "DMON_MAG_EN":
                    updateDMONBlockImage();
                    break;
                case "PCM_TX_EN":
                case "PCM_RX_EN":
                    updatePCMBlockImage();
                    break;
                case "PCM_BYP_EN":
                    updateABPBlockImage();
                    break;
                case "DHT_EN":
                    updateDHTBlockImage();
                    break;
                case "BPE_EN":
                    updateBPEBlockImage();
                    break;
                case "SPK_EN":
                    updateAMPBlockImage();
                    break;
                case "IVADC_V_EN":
                case "IVADC_I_EN":
                    updateIVADCBlockImage();
                    break;
            }
        }

        /// <summary>
        /// Passes the name and the new value on, so the updater uses that value for the named field
        /// and does not read it from GlobalBFC. Unlisted names are ignored.
        /// </summary>
        protected override void updateBlockImage(String bfName, int value)
        {
            switch (bfName)
            {
                case "IRQ_EN":
                    updateIRQBlockImage(bfName, value);
                    break;
                case "ICC_TX_EN":
                    updateICCBlockImage(bfName, value);
                    break;
                case "CMON_EN":
                    updateCMONBlockImage(bfName, value);
                    break;
                case "DMON_STUCK_EN":
                case "DMON_MAG_EN":
                    updateDMONBlockImage(bfName, value);
                    break;
                case "PCM_TX_EN":
                case "PCM_RX_EN":
                    updatePCMBlockImage(bfName, value);
                    break;
                case "PCM_BYP_EN":
                    updateABPBlockImage(bfName, value);
                    break;
                case "DHT_EN":
                    updateDHTBlockImage(bfName, value);
                    break;
                case "BPE_EN":
                    updateBPEBlockImage(bfName, value);
                    break;
                case "SPK_EN":
                    updateAMPBlockImage(bfName, value);
                    break;
                case "IVADC_V_EN":
                case "IVADC_I_EN":
                    updateIVADCBlockImage(bfName, value);
                    break;
            }
        }

        /// <summary>
        /// Redraws every bit-field-driven block from the stored values. Each updater writes only
        /// its own picture boxes, so the calls can run in any order.
        /// </summary>
        protected override void updateBlockImagesFromBFC()
        {
            updateIRQBlockImage();
            updateICCBlockImage();
            updateCMONBlockImage();
            updateDMONBlockImage();
            updatePCMBlockImage();
            updateABPBlockImage();
            updateDHTBlockImage();
            updateBPEBlockImage();
            updateAMPBlockImage();
            updateIVADCBlockImage();
        }

        /// <summary>
        /// Shared pattern: an empty name reads IRQ_EN from GlobalBFC, the matching name uses the
        /// value passed in, and any other name throws ArgumentException. Only a value of exactly 1
        /// counts as enabled; for example, 0 or 2 both show the disabled image.
        /// </summary>
        private void updateIRQBlockImage(String bfName = "", int value = 0)
        {
            bool irqEnabled;

            if (bfName == "")
            {
                irqEnabled = (GlobalBFC.BFC.name_to_BitField_Dict["IRQ_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "IRQ_EN")
            {
                irqEnabled = (value == 1);
            }
            else
            {
                throw new ArgumentException("Incorrect argument.");
            }

            pictureBoxIRQ.Image = (irqEnabled ? ImagesInteractive.IRQ_InteractiveEnabled : ImagesInteractive.IRQ_InteractiveDisabled);
        }

        /// <summary>
        /// Same pattern, driven by ICC_TX_EN.
        /// </summary>
        private void updateICCBlockImage(String bfName = "", int value = 0)
        {
            bool iccEnabled;

            if (bfName == "")
            {
                iccEnabled = (GlobalBFC.BFC.name_to_BitField_Dict["ICC_TX_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "ICC_TX_EN")
            {
                iccEnabled = (value == 1);
            }
            else
            {
                throw new ArgumentException("Incorrect argument.");
            }

            pictureBoxICC.Image = (iccEnabled ? ImagesInteractive.ICC_InteractiveEnabled : ImagesInteractive.ICC_InteractiveDisabled);
        }

        /// <summary>
        /// Same pattern, driven by CMON_EN.
        /// </summary>
        private void updateCMONBlockImage(String bfName = "", int value = 0)
        {
            bool cmonEnabled;

            if (bfName == "")
            {
                cmonEnabled = (GlobalBFC.BFC.name_to_BitField_Dict["CMON_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "CMON_EN")
            {
                cmonEnabled = (value == 1);
            }
            else
            {
                throw new ArgumentException("Incorrect argument.");
            }

            pictureBoxCMON.Image = (cmonEnabled ? ImagesInteractive.CMON_InteractiveEnabled : ImagesInteractive.CMON_InteractiveDisabled);
        }

        /// <summary>
        /// The DMON image is enabled if either the stuck or the magnitude enable is 1. When one
        /// field's value is passed in, it replaces that field's stored value and the other field is
        /// still read from GlobalBFC. Example: DMON_STUCK_EN passed as 0 with DMON_MAG_EN stored as
        /// 1 gives true, so the enabled image stays.
        /// </summary>
        private void updateDMONBlockImage(String bfName = "", int value = 0)
        {
            bool eitherDMONEnabled = false;

            if (bfName == "")
            {
                eitherDMONEnabled |= (GlobalBFC.BFC.name_to_BitField_Dict["DMON_STUCK_EN"].BitFieldBitsValue == 1);
                eitherDMONEnabled |= (GlobalBFC.BFC.name_to_BitField_Dict["DMON_MAG_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "DMON_STUCK_EN")
            {
                eitherDMONEnabled |= (value == 1);
                eitherDMONEnabled |= (GlobalBFC.BFC.name_to_BitField_Dict["DMON_MAG_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "DMON_MAG_EN")
            {
                eitherDMONEnabled |= (GlobalBFC.BFC.name_to_BitField_Dict["DMON_STUCK_EN"].BitFieldBitsValue == 1);
                eitherDMONEnabled |= (value == 1);
            }
            else
            {
                throw new ArgumentException("Incorrect argument.");
            }

            pictureBoxDMON.Image = (eitherDMONEnabled ? ImagesInteractive.DMON_InteractiveEnabled : ImagesInteractive.DMON_InteractiveDisabled);
        }

        /// <summary>
        /// Same either-of-two rule as DMON, using PCM_TX_EN and PCM_RX_EN. For example, PCM_RX_EN
        /// passed as 1 shows PCM enabled even when TX is stored as 0.
        /// </summary>
        private void updatePCMBlockImage(String bfName = "", int value = 0)
        {
            bool eitherPCMEnabled = false;

            if (bfName == "")
            {
                eitherPCMEnabled |= (GlobalBFC.BFC.name_to_BitField_Dict["PCM_TX_EN"].BitFieldBitsValue == 1);
                eitherPCMEnabled |= (GlobalBFC.BFC.name_to_BitField_Dict["PCM_RX_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "PCM_TX_EN")
            {
                eitherPCMEnabled |= (value == 1);
                eitherPCMEnabled |= (GlobalBFC.BFC.name_to_BitField_Dict["PCM_RX_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "PCM_RX_EN")
            {
                eitherPCMEnabled |= (GlobalBFC.BFC.name_to_BitField_Dict["PCM_TX_EN"].BitFieldBitsValue == 1);
                eitherPCMEnabled |= (value == 1);
            }
            else
            {
                throw new ArgumentException("Incorrect argument.");
            }

            pictureBoxPCM.Image = (eitherPCMEnabled ? ImagesInteractive.PCM_InteractiveEnabled : ImagesInteractive.PCM_InteractiveDisabled);
        }

        /// <summary>
        /// The ABP picture follows PCM_BYP_EN; it has no enable field of its own.
        /// </summary>
        private void updateABPBlockImage(String bfName = "", int value = 0)
        {
            bool abpEnabled;

            if (bfName == "")
            {
                abpEnabled = (GlobalBFC.BFC.name_to_BitField_Dict["PCM_BYP_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "PCM_BYP_EN")
            {
                abpEnabled = (value == 1);
            }
            else
            {
                throw new ArgumentException("Incorrect argument.");
            }

            pictureBoxABP.Image = (abpEnabled ? ImagesInteractive.ABP_InteractiveEnabled : ImagesInteractive.ABP_InteractiveDisabled);
        }

        private void updateDHTBlockImage(String bfName = "", int value = 0)
        {
            bool dhtEnabled;

            if (bfName == "")
            {
                dhtEnabled = (GlobalBFC.BFC.name_to_BitField_Dict["DHT_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "DHT_EN")
            {
                dhtEnabled = (value == 1);
            }
            else
            {
                throw new ArgumentException("Incorrect argument.");
            }

            // The DHT attenuation gain picture is not clickable and has no field of its own, so it
            // follows DHT_EN together with the DHT picture.
            pictureBoxDHT.Image = (dhtEnabled ? ImagesInteractive.DHT_InteractiveEnabled : ImagesInteractive.DHT_InteractiveDisabled);
            pictureBoxDHTATTN.Image = (dhtEnabled ? ImagesStatic.GAIN_StaticEnabled : ImagesStatic.GAIN_StaticDisabled);
        }

        private void updateBPEBlockImage(String bfName = "", int value = 0)
        {
            bool bpeEnabled;

            if (bfName == "")
            {
                bpeEnabled = (GlobalBFC.BFC.name_to_BitField_Dict["BPE_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "BPE_EN")
            {
                bpeEnabled = (value == 1);
            }
            else
            {
                throw new ArgumentException("Incorrect argument.");
            }

            // The BPE attenuation gain picture follows BPE_EN in the same way.
            pictureBoxBPE.Image = (bpeEnabled ? ImagesInteractive.BPE_InteractiveEnabled : ImagesInteractive.BPE_InteractiveDisabled);
            pictureBoxBPEATTN.Image = (bpeEnabled ? ImagesStatic.GAIN_StaticEnabled : ImagesStatic.GAIN_StaticDisabled);
        }

        /// <summary>
        /// SPK_EN alone drives four pictures: playback, volume, the static DAC and the amplifier
        /// (the SPK picture box, whose dialog is AMPForm).
        /// </summary>
        private void updateAMPBlockImage(String bfName = "", int value = 0)
        {
            bool ampEnabled;

            if (bfName == "")
            {
                ampEnabled = (GlobalBFC.BFC.name_to_BitField_Dict["SPK_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "SPK_EN")
            {
                ampEnabled = (value == 1);
            }
            else
            {
                throw new ArgumentException("Incorrect argument.");
            }

            pictureBoxPlayback.Image = (ampEnabled ? ImagesInteractive.PLBK_InteractiveEnabled : ImagesInteractive.PLBK_InteractiveDisabled);
            pictureBoxVolume.Image = (ampEnabled ? ImagesInteractive.VOL_InteractiveEnabled : ImagesInteractive.VOL_InteractiveDisabled);
            pictureBoxDAC.Image = (ampEnabled ? ImagesStatic.DAC_StaticEnabled : ImagesStatic.DAC_StaticDisabled);
            pictureBoxSPK.Image = (ampEnabled ? ImagesInteractive.AMP_InteractiveEnabled : ImagesInteractive.AMP_InteractiveDisabled);
        }

        /// <summary>
        /// Both channels open the same IVADCForm dialog but are drawn separately. Example:
        /// IVADC_I_EN passed as 1 while IVADC_V_EN is stored as 0 shows IMON enabled and VMON
        /// disabled.
        /// </summary>
        private void updateIVADCBlockImage(String bfName = "", int value = 0)
        {
            bool vmonEnabled, imonEnabled;

            if (bfName == "")
            {
                vmonEnabled = (GlobalBFC.BFC.name_to_BitField_Dict["IVADC_V_EN"].BitFieldBitsValue == 1);
                imonEnabled = (GlobalBFC.BFC.name_to_BitField_Dict["IVADC_I_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "IVADC_V_EN")
            {
                vmonEnabled = (value == 1);
                imonEnabled = (GlobalBFC.BFC.name_to_BitField_Dict["IVADC_I_EN"].BitFieldBitsValue == 1);
            }
            else if (bfName == "IVADC_I_EN")
            {
                vmonEnabled = (GlobalBFC.BFC.name_to_BitField_Dict["IVADC_V_EN"].BitFieldBitsValue == 1);
                imonEnabled = (value == 1);
            }
            else
            {
                throw new ArgumentException("Incorrect argument.");
            }

            pictureBoxVMON.Image = (vmonEnabled ? ImagesInteractive.VMON_InteractiveEnabled : ImagesInteractive.VMON_InteractiveDisabled);
            pictureBoxIMON.Image = (imonEnabled ? ImagesInteractive.IMON_InteractiveEnabled : ImagesInteractive.IMON_InteractiveDisabled);
        }
        #endregion // Bit Field Update
    }
}
