/*
 * Drives the logging menu items of the shared App and checks the files they produce.
 * FileLoggingTests answers the save dialog with a temporary path, turns file logging on, reads the
 * growing CSV while the program holds it open, and turns logging off again. SDLoggingTests opens
 * the modal MicroSD Logging dialog from a worker task and works its controls on the UI thread, so
 * settings go to the board and its log comes back as a CSV. Dispose removes each temporary file
 * and resets the board's log settings and the main sample rate. The no-card test builds its own
 * board and serial link instead of using App.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace MAX30210EVKit.Tests
{
    /// <summary>Logging > File Logging: a CSV of the found sensors, one row per streamed sample.</summary>
    [Collection("App")]
    public class FileLoggingTests : IDisposable
    {
        readonly App app;
        /// <summary>
        /// A new file name in the temp folder for each test instance, so runs never share a log.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), "filelog-" + Guid.NewGuid() + ".csv");

        public FileLoggingTests(App app)
        {
            this.app = app;
        }

        bool Checked => Ui.Run(() => Priv.Get<ToolStripMenuItem>(app.Form, "fileLoggingToolStripMenuItem").Checked);

        /// <summary>
        /// The menu item toggles: one click starts logging and the next one stops it.
        /// </summary>
        void Click() => app.Call("fileLoggingToolStripMenuItem_Click", null, EventArgs.Empty);

        // The program keeps the file open for writing while it logs.
        static string[] Lines(string path)
        {
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                // Blank lines are dropped, so a trailing line end adds no row.
                return reader.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l != "").ToArray();
            }
        }

        [Fact]
        public void LogsTheSensorsThenOneRowPerSampleUntilTurnedOff()
        {
            var devices = app.Serial.Devices;
            // Four fixed lines plus one per device: Device List, the column header, the devices,
            // Temperature Log and the time header. With two sensors that makes six.
            int head = 4 + devices.Count;
            // Answers the coming save dialog with the temporary path before the click opens it.
            Ui.SaveAs(path);
            Click();
            Assert.True(Checked);

            string[] lines = null;
            Ui.Until(() => (lines = Lines(path)).Length >= head + 3, "three rows");
            var expected = new[] { "Device List", "Device Number,Address,Unique ID" }
                .Concat(devices.Select(d => $"{d.DeviceIndex},0x{d.I2CAddress:X2},0x{d.RomCode:X12}"))
                .Concat(new[] { "Temperature Log", "Time (s)" + string.Concat(devices.Select(d => $",Device {d.DeviceIndex} Temperature (°C)")) });
            Assert.Equal(expected, lines.Take(head));
            var rows = lines.Skip(head).Take(3).Select(l => l.Split(',')).ToList();
            // The time column starts at 0 and goes up by 1 per row.
            Assert.Equal(new[] { "0", "1", "2" }, rows.Select(r => r[0]));
            // Sensor i reads 25 + i +- 2 C on the stand-in board.
            Assert.All(rows, r =>
            {
                // One time column plus one column per device.
                Assert.Equal(devices.Count + 1, r.Length);
                Assert.All(devices, d => Assert.InRange(double.Parse(r[d.DeviceIndex + 1], CultureInfo.InvariantCulture), 23 + d.DeviceIndex, 27 + d.DeviceIndex));
            });

            Click();
            Assert.False(Checked);
            int count = Lines(path).Length;
            // Waits 1.5 s, longer than the 1 s sample period; no row may be added once logging is
            // off.
            Thread.Sleep(1500);
            Assert.Equal(count, Lines(path).Length);
        }

        [Fact]
        public void CancellingTheFileDialogLeavesLoggingOff()
        {
            // A null answer cancels the save dialog, and logging must then stay off both in the
            // menu and in fileLog.
            Ui.SaveAs(null);
            Click();
            Assert.False(Checked);
            Assert.False(app.Get<FileLog>("fileLog").Enabled);
        }

        public void Dispose()
        {
            // Turns off logging that a failed test left on, before deleting the file the program
            // holds open.
            if (app.Get<FileLog>("fileLog").Enabled)
            {
                Click();
            }
            File.Delete(path);
        }
    }

    /// <summary>Logging > MicroSD Logging: the board's log settings, saving and clearing its log.</summary>
    [Collection("App")]
    public class SDLoggingTests : IDisposable
    {
        readonly App app;
        readonly string path = Path.Combine(Path.GetTempPath(), "sdlog-" + Guid.NewGuid() + ".csv");

        public SDLoggingTests(App app)
        {
            this.app = app;
        }

        /// <summary>
        /// This is the main window's sample rate box, which Save Settings also changes.
        /// </summary>
        ComboBox Rate => Priv.Get<ComboBox>(app.Form, "combBoxRefreshRate");

        /// <summary>
        /// Searches every control below the form by Name; First throws when none matches, which
        /// fails the test.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)Ui.Descendants(form).First(c => c.Name == name);

        static string Status(Form form) => Ui.Run(() => Find<Label>(form, "lblStatus").Text);

        static void Click(Form form, string button) => Ui.Run(() => Find<Button>(form, button).PerformClick());

        /// <summary>Picks the interval item and the ticked sensors, then Save Settings.</summary>
        static void Save(Form form, int interval, params int[] sensors)
        {
            Ui.Run(() =>
            {
                // The interval is chosen by item index, and a sensor box is ticked only if its
                // index is passed, so Save(form, 0) ticks none.
                Find<ComboBox>(form, "cmbInterval").SelectedIndex = interval;
                var list = Find<CheckedListBox>(form, "clbSensors");
                for (int i = 0; i < list.Items.Count; i++)
                {
                    list.SetItemChecked(i, sensors.Contains(i));
                }
            });
            Click(form, "btnSaveSettings");
            Assert.Equal("Settings saved.", Status(form));
        }

        /// <summary>
        /// Opens the dialog through the menu handler (modal, so from another thread), drives it
        /// from this thread through the UI thread, and closes it.
        /// </summary>
        void Dialog(Action<Form> drive)
        {
            var opened = new TaskCompletionSource<Form>();
            // The dialog is caught when it appears with this title and is handed back through the
            // TaskCompletionSource instead of being closed.
            Ui.Expect("MicroSD Logging", form => opened.SetResult(form));
            var call = Task.Run(() => app.Call("microSDLoggingToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.True(opened.Task.Wait(15000), "The MicroSD Logging dialog did not open.");
            try
            {
                Assert.IsType<SDLogging>(opened.Task.Result);
                drive(opened.Task.Result);
            }
            finally
            {
                // Closing the dialog lets the handler's modal call return; the wait then gives it
                // up to 15 s to finish.
                Ui.Run(() => opened.Task.Result.Close());
                call.Wait(15000);
            }
        }

        [Fact]
        public void SavedSettingsAreReadBackOnReopening()
        {
            // Interval item 2 with sensor 1 only.
            Dialog(form => Save(form, 2, 1));
            // The main window's rate followed; put it back so the reopened interval can only come from the board.
            Ui.Run(() => Rate.SelectedIndex = 0);
            Dialog(form =>
            {
                // The reopened dialog's interval and ticked sensors can only come from the board's
                // stored settings.
                var (interval, sensors) = Ui.Run(() => (Find<ComboBox>(form, "cmbInterval").SelectedIndex,
                    Find<CheckedListBox>(form, "clbSensors").CheckedIndices.Cast<int>().ToArray()));
                Assert.Equal(2, interval);
                Assert.Equal(new[] { 1 }, sensors);
            });
        }

        [Fact]
        public void SaveLogWritesTheBoardsRows()
        {
            Dialog(form =>
            {
                // Interval item 0 with both sensors; 2.5 s leaves the board time to write at least
                // two rows.
                Save(form, 0, 0, 1);
                Thread.Sleep(2500);
                Ui.SaveAs(path);
                Click(form, "btnSaveLog");
                Assert.Equal("Log saved.", Status(form));
            });
            // Each saved row is time, sensor 0, sensor 1. The board reads 25 ± 2 and 26 ± 2 °C,
            // and rows must lie 1 s apart with 0.1 s of margin.
            var rows = File.ReadAllLines(path).Select(l => l.Split(',').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray()).ToList();
            Assert.True(rows.Count >= 2);
            Assert.All(rows, r =>
            {
                Assert.Equal(3, r.Length);
                Assert.InRange(r[1], 23, 27);
                Assert.InRange(r[2], 24, 28);
            });
            Assert.InRange(rows[1][0] - rows[0][0], 0.9, 1.1);
        }

        [Fact]
        public void CancellingSaveLogSaysNoLogWasSaved()
        {
            Dialog(form =>
            {
                Ui.SaveAs(null);
                Click(form, "btnSaveLog");
                Assert.Equal("No log saved.", Status(form));
            });
        }

        [Fact]
        public void ClearLogEmptiesTheLog()
        {
            Dialog(form =>
            {
                // Sensor 0 is logged for 1.5 s so that there are rows to clear.
                Save(form, 0, 0);
                Thread.Sleep(1500);
                // Logging stops first, so that no row lands between the clear and the save.
                Save(form, 0);
                Click(form, "btnClearLog");
                Assert.Equal("Log cleared.", Status(form));
                Ui.SaveAs(path);
                Click(form, "btnSaveLog");
                Assert.Equal("No log saved.", Status(form));
            });
            // The chosen file must exist yet hold no lines.
            Assert.Empty(File.ReadAllLines(path));
        }

        [Fact]
        public void SavedIntervalBecomesTheMainSampleRate()
        {
            // Interval item 1 with no sensors; the main rate box must follow with the same index.
            Dialog(form => Save(form, 1));
            Assert.Equal(1, Ui.Run(() => Rate.SelectedIndex));
            // TEMP_PERIOD 7 is 2 s.
            Assert.Equal(7, app.Serial.Devices[0].ReadRegister(0x29) & 0x0F);
        }

        [Fact]
        public void WithoutAConnectionItSaysSoAndOpensNoDialog()
        {
            Form answered = null;
            Ui.Expect("MicroSD Logging", form =>
            {
                answered = form;
                form.Close();
            });
            Ui.Run(() =>
            {
                var state = Priv.Get<object>(app.Serial, "connectState");
                // Automatic reconnect is turned off so the link stays down while the handler runs;
                // both fields are put back in finally.
                Priv.Set(app.Form, "_autoReconnect", false);
                // The enum type of connectState is not named here, so its Disconnected value is
                // parsed from the current value's type.
                Priv.Set(app.Serial, "connectState", Enum.Parse(state.GetType(), "Disconnected"));
                try
                {
                    Priv.Call(app.Form, "microSDLoggingToolStripMenuItem_Click", null, EventArgs.Empty);
                }
                finally
                {
                    Priv.Set(app.Serial, "connectState", state);
                    Priv.Set(app.Form, "_autoReconnect", true);
                }
            });
            Assert.NotNull(answered);
            // A window with that title came up, but it was not the dialog.
            Assert.IsNotType<SDLogging>(answered);
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // Clears the board's log settings (interval 0, no sensors) and its log, and puts
                // the main rate back to item 0.
                app.Serial.SetSettings(0, new List<OT12>());
                app.Serial.ClearSDLog();
                Rate.SelectedIndex = 0;
            });
            File.Delete(path);
        }
    }

    /// <summary>A board without a microSD card: the dialog says so and offers nothing else.</summary>
    public class SDLoggingNoCardTests
    {
        [Fact]
        public void ABoardWithoutACardOffersNoSettings()
        {
            // Uses a board of its own, outside the App collection, with its own serial link, which
            // must connect before the dialog is built.
            using (new Board(8, 2, false))
            {
                var ser = new OT12Serial();
                ser.dataHandler_Thread.Start();
                try
                {
                    Assert.True(ser.Connect());
                    var (status, settings) = Ui.Run(() =>
                    {
                        using (var dialog = new SDLogging(ser, new[] { "1 Second" }))
                        {
                            dialog.Show();
                            // Showing the dialog runs its Load handling; both values are read
                            // before the using block disposes it.
                            return (Priv.Get<Label>(dialog, "lblStatus").Text, Priv.Get<Panel>(dialog, "pnlSettings").Visible);
                        }
                    });
                    Assert.Equal("No microSD card found on the board.", status);
                    Assert.False(settings);
                }
                finally
                {
                    ser.Disconnect();
                    Priv.Set(ser, "isTempThread_Active", false);
                }
            }
        }
    }
}
