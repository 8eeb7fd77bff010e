/*
 * Works only against a board that reports a microSD card: otherwise Load hides the settings panel,
 * so the save buttons cannot be reached. Intervals are rate strings in the combo box and
 * milliseconds on the board. Sensors are list positions that follow _ser.Devices order.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace MAX30210EVKit
{
    /// <summary>
    /// Sets up the board's microSD log: the logging interval, picked from the main window's
    /// sample-rate list, and the sensors it logs; saves the log to a CSV file or clears it.
    /// </summary>
    public partial class SDLogging : Form
    {
        private readonly OT12Serial _ser;
        private readonly string[] _rates;

        public SDLogging(OT12Serial ser, string[] rates)
        {
            InitializeComponent();
            _ser = ser;
            _rates = rates;
        }

        // "0.125 Second" is 125 ms.
        private static int RateToMilliseconds(string rate)
        {
            // Takes the number before the first space and parses it with invariant culture, so a
            // '.' decimal works under any locale. The cast truncates toward zero, so "2 Second"
            // gives 2000. Text with no leading number throws FormatException.
            return (int)(double.Parse(rate.Split(' ')[0], CultureInfo.InvariantCulture) * 1000);
        }

        private void SDLogging_Load(object sender, EventArgs e)
        {
            if (!_ser.GetSDStatus())
            {
                lblStatus.Text = "No microSD card found on the board.";
                pnlSettings.Visible = false;
                return;
            }

            lblStatus.Text = "microSD card found.";
            cmbInterval.Items.AddRange(_rates);
            foreach (var device in _ser.Devices)
            {
                clbSensors.Items.Add("0x" + device.I2CAddress.ToString("X2") + "   0x" + device.RomCode.ToString("X12"));
            }

            var settings = _ser.GetSettings();
            // Picks the rate whose milliseconds equal the board's stored interval. If none
            // matches, FindIndex gives -1 and the main window's current index is used instead.
            int index = Array.FindIndex(_rates, rate => RateToMilliseconds(rate) == settings.Item1);
            cmbInterval.SelectedIndex = index >= 0 ? index : OT12Serial.SampleRateSelectedIndex;
            foreach (var device in settings.Item2)
            {
                // The list was filled in _ser.Devices order, so a device's position there is its
                // checkbox index.
                clbSensors.SetItemChecked(_ser.Devices.IndexOf(device), true);
            }
        }

        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            // Maps checked positions back to devices by the order used in Load, so _ser.Devices
            // must not change while the dialog is open.
            var loggedDevices = clbSensors.CheckedIndices.Cast<int>().Select(i => _ser.Devices[i]).ToList();
            _ser.SetSettings(RateToMilliseconds(_rates[cmbInterval.SelectedIndex]), loggedDevices);

            // The main window's sample rate follows the logging one.
            OT12Serial.SampleRateSelectedIndex = cmbInterval.SelectedIndex;
            // The index is set first so that any subscribed handler reads the new value; with no
            // subscriber the call is skipped.
            OT12Serial.OverWriteSampleRate?.Invoke();
            lblStatus.Text = "Settings saved.";
        }

        private void btnSaveLog_Click(object sender, EventArgs e)
        {
            lblStatus.Text = _ser.SaveSDLog() ? "Log saved." : "No log saved.";
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            _ser.ClearSDLog();
            lblStatus.Text = "Log cleared.";
        }
    }
}
