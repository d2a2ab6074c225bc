/*
 * Creates the speaker amplifier panel's controls, then runs BlockForm's two setup calls in order.
 */
namespace MAX98396
{
    public partial class AMPForm : EVKitGUILibrary.BlockForm
    {
        public AMPForm()
        {
            InitializeComponent();
            parseFormForControls();
            registerControlEvents();
        }
    }
}
