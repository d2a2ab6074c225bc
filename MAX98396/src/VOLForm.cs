/*
 * Form for the speaker volume block: the constructor builds the controls, then hands them to the
 * base form to collect and wire up. The volume slider runs opposite to its register, so both
 * directions subtract the value from 127. Bitfields this form does not handle return false so the
 * base form deals with them.
 */
using EVKitGUILibrary;
using WelrevexStyle;
using System;
using System.Windows.Forms;

namespace MAX98396
{
    public partial class VOLForm : BlockForm
    {
        #region Constructors

        public VOLForm()
        {
            // Must run first so the controls exist before they are parsed and their events
            // registered.
            InitializeComponent();

            // dynamically create a list of all the registers that implement bitfields
            parseFormForControls();

            // Add a callback to the appropriate event handlers of the control
            registerControlEvents();
           
        }

        #endregion Constructors
      
        #region BlockForm overrides

        protected override bool customUpdateControl(string bfName, int value)
        {
            switch (bfName)
            {
                case "SPK_GAIN":
                    // The eleven list entries correspond to values 0 to 10.
                    updateWelrevexComboBox_MaxValue_ClearSel(welrevexComboBoxDGAIN, value, 10);
                    break;
                case "SPK_VOL":
                    // Register 0 puts the slider at 127, the right end labelled 0dB; register 127
                    // puts it at 0, labelled Mute.
                    welrevexHTrackBarDVOL.Value = 127 - value;
                    break;
                default:
                    return false;
            }
            return true;
        }

        protected override bool customEventHandler(object sender, String bfName, out Int32 value)
        {
            if (bfName == "SPK_VOL")
            {
                value = 127 - welrevexHTrackBarDVOL.Value;
                RaiseBitFieldChanged(bfName, value);
            }
            else
            {
                value = 0;
                return false;
            }
            return true;
        }

        protected override void handleControlDependencies(string bfName, Int64 data)
        {
            if (bfName == "SPK_VOL")
            {
                // 0x7F means mute; any other value is 0.5 dB of cut per step, so 20 shows
                // "-10.0dB".
                if (data == 0x7F)
                    labelVolume.Text = "Mute";
                else
                    labelVolume.Text = ((float)(data) * -0.5).ToString("F1") + "dB";

            }
        }

        #endregion BlockForm overrides

    }
}
