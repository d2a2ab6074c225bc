namespace MAX98396
{
    public partial class PlaybackForm : EVKitGUILibrary.BlockForm
    {
        public PlaybackForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the control Tags exist to bind.
            parseFormForControls();
            registerControlEvents();
        }
    }
}
