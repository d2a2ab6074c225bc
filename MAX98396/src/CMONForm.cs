/*
 * Clock-monitor settings form that builds its controls, then calls the inherited
 * parseFormForControls and registerControlEvents.
 */
using System.Windows.Forms;

namespace MAX98396
{
    public partial class CMONForm : EVKitGUILibrary.BlockForm
    {
        public CMONForm()
        {
            InitializeComponent();
            parseFormForControls();
            registerControlEvents();

        }

        /// <summary>
        /// Returns true only when bfName is "CMON_EN" and restrictionBitFieldName is "EN"; every
        /// other pair returns false.
        /// </summary>
        protected override bool checkBitFieldHasRestrictions(string bfName, string restrictionBitFieldName)
        {
            if (restrictionBitFieldName == "EN")
            {
                if (bfName == "CMON_EN")
                    return true;
                else
                    return false;
            }
            return false;
        }
    }
}
