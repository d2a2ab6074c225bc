/*
 * Creates the PCM bypass panel's controls, then runs BlockForm's two setup calls in order.
 */
namespace MAX98396
{
    public partial class ABPForm : EVKitGUILibrary.BlockForm
    {
        public ABPForm()
        {
            InitializeComponent();
            parseFormForControls();
            registerControlEvents();
        }
    }
}
