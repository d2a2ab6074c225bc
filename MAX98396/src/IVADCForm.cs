/*
 * Settings form for current and voltage sense controls, each tagged with a bit-field name; after
 * building its controls, the constructor passes them to base-class setup, and two overrides give
 * IVADC_SR its special handling.
 */
using System.Windows.Forms;

namespace MAX98396
{
    public partial class IVADCForm : EVKitGUILibrary.BlockForm
    {
        public IVADCForm()
        {
            InitializeComponent();
            parseFormForControls();
            registerControlEvents();
        }

        /// <summary>
        /// Returns true only for IVADC_SR, capped at SR_192kHz; false leaves any other field to the
        /// caller.
        /// </summary>
        protected override bool customUpdateControl(string bfName, int value)
        {
            if (bfName == "IVADC_SR")
                updateWelrevexComboBox_MaxValue_ClearSel(welrevexComboBoxSR, value, (int)sample_rates.SR_192kHz);
            else
                return false;

            return true;
        }

        /// <summary>
        /// IVADC_SR is the only field restricted by EN; every other pair returns false.
        /// </summary>
        protected override bool checkBitFieldHasRestrictions(string bfName, string restrictionBitFieldName)
        {
            if (restrictionBitFieldName == "EN")
            {
                if (bfName == "IVADC_SR")
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
    }
}
