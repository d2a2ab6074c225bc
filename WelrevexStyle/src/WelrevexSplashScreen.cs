/*
 * Lays out three labels and a check box in one column on a white 420 by 130 panel, and passes
 * their texts and the box's state through properties.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WelrevexStyle
{
    /// <summary>
    /// The body of the splash and about box: the version line, the copyright lines and the
    /// "do not show at start" box (Checked).
    /// </summary>
    public class WelrevexSplashScreen : UserControl
    {
        private readonly Label version = new Label();
        private readonly Label copyright = new Label();
        private readonly Label nonWelrevexCopyright = new Label();
        private readonly WelrevexCheckBox doNotShow = new WelrevexCheckBox();

        public WelrevexSplashScreen()
        {
            BackColor = Color.White;
            Size = new Size(420, 130);
            int y = 8;
            foreach (Control c in new Control[] { version, copyright, nonWelrevexCopyright, doNotShow })
            {
                // Rows are 22 px tall on a 28 px pitch from y=8, so the controls sit at 8, 36, 64
                // and 92, and the last ends at 114, inside the 130 px height; the 404 px width
                // leaves 8 px on each side.
                c.SetBounds(8, y, 404, 22);
                c.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                Controls.Add(c);
                y += 28;
            }
            doNotShow.Text = "Do not show this window at start";
        }

        public string VersionString { get { return version.Text; } set { version.Text = value; } }
        public string CopyrightString { get { return copyright.Text; } set { copyright.Text = value; } }
        public string NonWelrevexCopyrightString { get { return nonWelrevexCopyright.Text; } set { nonWelrevexCopyright.Text = value; } }
        public bool Checked { get { return doNotShow.Checked; } set { doNotShow.Checked = value; } }
    }
}
