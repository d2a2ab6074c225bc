/*
 * Builds the interchip transmit enable and slot controls, then runs BlockForm's setup calls.
 */
namespace MAX98396
{
    public partial class ICCForm : EVKitGUILibrary.BlockForm
    {
        public ICCForm()
        {
            InitializeComponent();
            parseFormForControls();
            registerControlEvents();
        }
    }
}
