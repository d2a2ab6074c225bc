namespace MAX98396
{
    public partial class THERMForm : EVKitGUILibrary.BlockForm
    {
        public THERMForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the control Tags exist to bind.
            parseFormForControls();
            registerControlEvents();
        }
    }
}
