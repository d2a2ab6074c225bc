/*
 * Holds a combo box's state as public fields with no behavior of their own: hover and press flags,
 * colors, dropdown sizes, the selected index and layout rectangles. ComboBoxView reads the flags
 * to choose colors and writes valueRect, minusRect and valueStringRect back on every Draw.
 */
using System.Windows.Forms;
using System.Drawing;

namespace WelrevexStyle
{
    class ComboBoxModel
    {
        public bool listIsDown;

        public bool hover, minusHover;
        public bool downArrowPressed;
        public bool hovered, pressed;
        public bool resize;
        public bool IsDroppedDown;

        /// <summary>
        /// These rectangles are only current after the latest ComboBoxView.Draw, which recomputes
        /// them from the control size.
        /// </summary>
        public Rectangle valueRect;
        public Rectangle valueStringRect;
        public int _dropDownWidth;
        public Rectangle minusRect;

        public Color _backColor = Color.White;
        public Color _color1 = Color.White;
        public Color _color2 = Color.Gainsboro;
        public Color _color3 = Color.White;
        public Color _color4 = Color.PaleGoldenrod;
        public CustomRadius _radius = new CustomRadius();

        public int _dropDownHeight = 200;
        public int _maxDropDownItems = 8;
        public int _selectedIndex = -1;
        public ComboBoxStyle _dropDownStyle = ComboBoxStyle.DropDownList;

        public Rectangle rectBtn = new Rectangle(0, 0, 1, 1);
        public Rectangle rectContent = new Rectangle(0, 0, 1, 1);

        public ComboBoxModel()
        {
        }
    }
}
