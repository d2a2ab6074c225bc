using System.Drawing;

namespace EVKitGUILibrary.Properties
{
    /// <summary>
    /// Status images of the GUI (test-mode lamp, interrupt lamps): each one is a square of its
    /// size, filled with its colour.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap GreyStatus_15px { get { return Lamp(15, Color.Gray); } }
        internal static Bitmap YellowStatus_15px { get { return Lamp(15, Color.Yellow); } }
        internal static Bitmap GreyStatus_12px { get { return Lamp(12, Color.Gray); } }
        internal static Bitmap RedStatus_12px { get { return Lamp(12, Color.Red); } }

        private static Bitmap Lamp(int size, Color color)
        {
            Bitmap lamp = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(lamp))
                g.Clear(color);
            return lamp;
        }
    }
}
