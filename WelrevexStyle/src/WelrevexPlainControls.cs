using System.Drawing;
using System.Windows.Forms;

namespace WelrevexStyle
{
    [ToolboxBitmap(typeof(Button))]
    public class WelrevexButton : Button
    {
    }

    [ToolboxBitmap(typeof(RadioButton))]
    public class WelrevexRadioButton : RadioButton
    {
    }

    /// <summary>
    /// A check box that looks like a button: pressed while Checked.
    /// </summary>
    [ToolboxBitmap(typeof(CheckBox))]
    public class WelrevexToggleButton : CheckBox
    {
        public WelrevexToggleButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }
    }

    [ToolboxBitmap(typeof(TabControl))]
    public class WelrevexTabControl : TabControl
    {
    }

    [ToolboxBitmap(typeof(GroupBox))]
    public class WelrevexGroupBox : GroupBox
    {
        /// <summary>
        /// The fill behind the group's controls.
        /// </summary>
        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }

    /// <summary>
    /// A status strip that brings its own three labels: Items[0] and Items[1] on the left, the
    /// middle one stretching, and Items[2] at the right end.
    /// </summary>
    [ToolboxBitmap(typeof(StatusStrip))]
    public class WelrevexStatusStrip : StatusStrip
    {
        public WelrevexStatusStrip()
        {
            Items.Add(new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft });
            Items.Add(new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft });
            Items.Add(new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleRight });
        }

        // Mono draws nothing of a strip whose BackColor is Transparent: paint the parent's colour under it.
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (BackColor.A < 255 && Parent != null)
                using (SolidBrush b = new SolidBrush(Parent.BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            else
                base.OnPaintBackground(e);
        }
    }

    [ToolboxBitmap(typeof(ProgressBar))]
    public class WelrevexHProgressBar : ProgressBar
    {
        public enum eColor { Blue, Primary, Red, WelrevexGreen }

        private eColor barColor;

        /// <summary>
        /// The colour of the filled part of the bar.
        /// </summary>
        public eColor BarColor
        {
            get { return barColor; }
            set
            {
                barColor = value;
                switch (value)
                {
                    case eColor.Red: ForeColor = Color.FromArgb(220, 50, 50); break;
                    case eColor.WelrevexGreen: ForeColor = Color.FromArgb(29, 211, 210); break;
                    case eColor.Primary: ForeColor = Color.FromArgb(0, 176, 176); break;
                    default: ForeColor = Color.FromArgb(40, 120, 220); break;
                }
            }
        }
    }
}
