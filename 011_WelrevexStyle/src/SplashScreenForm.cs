using System;
using System.Drawing;
using System.Windows.Forms;
using WelrevexStyle;

namespace SplashScreen
{
    /// <summary>
    /// The splash and about box the programs fill in (labelAppName, welrevexSplashScreen1). With
    /// EnableTimer it closes itself a few seconds after it is shown; without it, btn_OK closes it.
    /// </summary>
    public class SplashScreenForm : Form
    {
        public Label labelAppName;
        public WelrevexSplashScreen welrevexSplashScreen1;
        public WelrevexButton btn_OK;
        private readonly Timer timer = new Timer();

        public SplashScreenForm()
        {
            labelAppName = new Label();
            welrevexSplashScreen1 = new WelrevexSplashScreen();
            btn_OK = new WelrevexButton();
            SuspendLayout();
            labelAppName.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            labelAppName.SetBounds(12, 12, 420, 32);
            welrevexSplashScreen1.Location = new Point(12, 50);
            btn_OK.Text = "OK";
            btn_OK.SetBounds(357, 190, 75, 25);
            btn_OK.DialogResult = DialogResult.OK;
            btn_OK.Visible = false;
            Controls.Add(labelAppName);
            Controls.Add(welrevexSplashScreen1);
            Controls.Add(btn_OK);
            AcceptButton = btn_OK;
            BackColor = Color.White;
            ClientSize = new Size(444, 227);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About";
            timer.Interval = 3000;
            timer.Tick += (s, e) => { timer.Stop(); Close(); };
            ResumeLayout(false);
        }

        /// <summary>
        /// True closes the box 3 s after it is shown.
        /// </summary>
        public bool EnableTimer { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (EnableTimer)
                timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            base.OnFormClosed(e);
        }
    }
}
