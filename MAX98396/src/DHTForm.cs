/*
 * Builds the headroom tracking controls, each tagged with a bit field name, then runs BlockForm's
 * setup calls.
 */
namespace MAX98396
{
    public partial class DHTForm : EVKitGUILibrary.BlockForm
    {
        public DHTForm()
        {
            InitializeComponent();
            parseFormForControls();
            registerControlEvents();
        }
    }
}
