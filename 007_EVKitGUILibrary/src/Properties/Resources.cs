using System.Drawing;

namespace EVKitGUILibrary.Properties
{
    /// <summary>
    /// Status images of the GUI (test-mode lamp, interrupt lamps). The images themselves are not
    /// part of the sources: each one is a blank placeholder of its size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap GreyStatus_15px { get { return new Bitmap(15, 15); } }
        internal static Bitmap YellowStatus_15px { get { return new Bitmap(15, 15); } }
        internal static Bitmap GreyStatus_12px { get { return new Bitmap(12, 12); } }
        internal static Bitmap RedStatus_12px { get { return new Bitmap(12, 12); } }
    }
}
