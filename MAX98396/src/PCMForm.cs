namespace MAX98396
{
    public partial class PCMForm : EVKitGUILibrary.BlockForm
    {
        public PCMForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the control Tags exist to bind.
            parseFormForControls();
            registerControlEvents();
        }

        protected override bool customUpdateControl(string bfName, int value)
        {
            // The sample rate list ends at the 192kHz entry; codes above it clear the selection.
            if (bfName == "PCM_SR")
                updateWelrevexComboBox_MaxValue_ClearSel(welrevexComboBoxSR, value, (int)sample_rates.SR_192kHz);
            else
                return false;

            return true;
        }

        /// <summary>
        /// The interface framing (format, channel size, sample rate) is locked by the EN field.
        /// </summary>
        protected override bool checkBitFieldHasRestrictions(string bfName, string restrictionBitFieldName)
        {
            if (restrictionBitFieldName == "EN")
            {
                switch (bfName)
                {
                    case "PCM_FORMAT":
                    case "PCM_CHANSZ":
                    case "PCM_SR":
                        return true;
                }
            }
            return false;
        }
    }
}
