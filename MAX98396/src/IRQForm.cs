/*
 * Builds the interrupt enable and output mode controls, then runs BlockForm's setup calls.
 */
namespace MAX98396
{
    public partial class IRQForm : EVKitGUILibrary.BlockForm
    {
        public IRQForm()
        {
            InitializeComponent();
            parseFormForControls();
            registerControlEvents();
        }
    }
}
