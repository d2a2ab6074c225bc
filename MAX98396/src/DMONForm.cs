/*
 * Data Monitor settings form: it builds the designer controls, runs the inherited control parsing
 * and event registration, and reports the two monitor enable bit fields as restricted by "EN".
 */
using System.Windows.Forms;
using WelrevexStyle;

namespace MAX98396
{
    public partial class DMONForm : EVKitGUILibrary.BlockForm
    {
        public DMONForm()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the controls and their Tag values already exist.
            parseFormForControls();
            registerControlEvents();
        }

        /// <summary>
        /// Returns true only for DMON_STUCK_EN or DMON_MAG_EN under restriction "EN"; for example,
        /// DMON_DURATION with "EN" returns false.
        /// </summary>
        protected override bool checkBitFieldHasRestrictions(string bfName, string restrictionBitFieldName)
        {
            switch (restrictionBitFieldName)
            {
                case "EN":
                    switch (bfName)
                    {
                        case "DMON_STUCK_EN":
                        case "DMON_MAG_EN":
                            return true;
                        default:
                            return false;
                    }
                default:
                    return false;
            }
        }
    }
}
