using System.Drawing;
using System.Windows.Forms;

namespace WelrevexStyle
{
    /// <summary>
    /// Draws the drop-down's text line. ComboBoxView sets the area and the colour before each
    /// paint; the control sets the text and its alignment.
    /// </summary>
    class HelperLineEditor
    {
        public Rectangle ClientRectangle;
        public Color textColor = Color.Black;
        public string Text = "";
        public HorizontalAlignment TextAlign = HorizontalAlignment.Left;

        public void OnPaint(Graphics graphics, Font font)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            if (TextAlign == HorizontalAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (TextAlign == HorizontalAlignment.Right)
                flags |= TextFormatFlags.Right;
            Rectangle r = ClientRectangle;
            r.Inflate(-3, 0);
            TextRenderer.DrawText(graphics, Text, font, r, textColor, flags);
        }
    }
}
