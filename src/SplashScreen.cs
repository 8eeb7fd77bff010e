/*
 * Shows the About form, which closes either when OK is pressed or secondsDelay seconds after it
 * appears, unless EnableTimer is false by then. Any close stores the splash control's Checked
 * state as DisableSplash and saves user settings.
 */
using System;
using System.Windows.Forms;

namespace MAX30210EVKit
{
    public partial class SplashScreen : Form
    {
        /// <summary>
        /// While true, the splash closes itself secondsDelay seconds after it is shown.
        /// </summary>
        public bool EnableTimer { get; set; } = true;

        public SplashScreen(int secondsDelay)
        {
            InitializeComponent();
            // Interval is in milliseconds; a secondsDelay of 0 or less gives an interval that
            // WinForms Timer rejects with ArgumentOutOfRangeException.
            timerClose.Interval = secondsDelay * 1000;
        }

        public void ShowOKButton()
        {
            btnOK.Visible = true;
        }

        private void SplashScreen_Shown(object sender, EventArgs e)
        {
            // EnableTimer is read only here, so changing it after the form is shown has no effect
            // on this showing.
            timerClose.Enabled = EnableTimer;
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SplashScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the timer so that no tick fires once closing has begun, for example after OK
            // has already closed the form.
            timerClose.Stop();
            Properties.Settings.Default.DisableSplash = maximSplashScreen1.Checked;
            Properties.Settings.Default.Save();
        }
    }
}
