using System;
using System.Drawing;
using System.Windows.Forms;
using WelrevexStyle;

namespace SplashScreen
{
    /// <summary>
    /// The splash and about box the programs fill in (labelAppName, welrevexSplashScreen1). With
    /// EnableTimer it hides itself a few seconds after it is shown; without it, btn_OK closes it.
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
            // A box shown with Show is hidden, not closed: closing would dispose it, and the about
            // menu shows it again.
            timer.Tick += (s, e) => { timer.Stop(); if (Modal) DialogResult = DialogResult.OK; else Hide(); };
            ResumeLayout(false);
        }

        /// <summary>
        /// True hides the box 3 s after it is shown.
        /// </summary>
        public bool EnableTimer { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            timer.Stop();
            if (Visible && EnableTimer)
                timer.Start();
        }
    }
}
