using System;

namespace MAX98396
{
    /// <summary>
    /// Brownout protection settings, with the VBAT and PVDD readings it acts on. The readings are
    /// the measurement ADC's fields, so FormDiagramHZ21 keeps them in step with MEASADCForm.
    /// </summary>
    public partial class BPEForm : EVKitGUILibrary.BlockForm
    {
        public BPEForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the control Tags exist to bind.
            parseFormForControls();
            registerControlEvents();
        }

        protected override bool customUpdateControl(string bfName, int value)
        {
            switch (bfName)
            {
                case "MEAS_ADC_VBAT_DATA":
                case "MEAS_ADC_PVDD_DATA":
                    showReading(bfName, value);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A Read button reads its field from the device and shows it.
        /// </summary>
        protected override bool customEventHandler(object sender, string bfName, out int value)
        {
            switch (bfName)
            {
                case "MEAS_ADC_VBAT_DATA":
                case "MEAS_ADC_PVDD_DATA":
                    RaiseRequestBitFieldRead(bfName, out value);
                    showReading(bfName, value);
                    return true;
            }
            value = 0;
            return false;
        }

        /// <summary>
        /// Same scales as MEASADCForm's labels.
        /// </summary>
        private void showReading(string bfName, int data)
        {
            if (bfName == "MEAS_ADC_VBAT_DATA")
                labelVBAT.Text = String.Format("{0}V", ((double)data * 0.01904) + 1.25);
            else
                labelPVDD.Text = String.Format("{0}V", ((double)data * 0.038085) + 2.5);
        }
    }
}
