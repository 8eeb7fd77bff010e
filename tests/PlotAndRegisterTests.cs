/*
 * Drives the Plot page, the Register Map page and Help > About by calling the main form's private
 * handlers and reading its private controls through reflection. It then checks the form's
 * controls, the chart's series and the board's registers. The last tests call FileLog and TempPlot
 * directly to pin down the rules the pages rely on. Every control access is wrapped in Ui.Run,
 * because WinForms controls may only be touched on their own thread. The tests share one App
 * fixture through the "App" collection, so they run one at a time, and Dispose puts the shared
 * form back into a known state after each one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LiveCharts;
using Xunit;
using Pt = System.ValueTuple<double, double, double>;

namespace MAX30210EVKit.Tests
{
    /// <summary>
    /// The Plot page, the Register Map page and Help > About, through Form1's own handlers on the
    /// UI thread, read back from the controls, the plot's series and the stand-in board; then the
    /// FileLog and TempPlot rules they rest on. Each test leaves plotting
    /// stopped, the plot reset with all ticks on and a 30 s X axis, "1 Second", sensor 0 selected,
    /// the sensors reset and DisableSplash on.
    /// </summary>
    [Collection("App")]
    public class PlotAndRegisterTests : IDisposable
    {
        /// <summary>
        /// Resolved by assembly-qualified name so that Settings.Default, its DisableSplash property
        /// and its Save method can be reached through Priv.
        /// </summary>
        static readonly Type Settings = Type.GetType("MAX30210EVKit.Properties.Settings, MAX30210EVKit");
        readonly App app;
        /// <summary>
        /// A new GUID-named temp file per test instance keeps one test's CSV output from being read
        /// back by another; Dispose deletes it.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), "plot-" + Guid.NewGuid() + ".csv");

        public PlotAndRegisterTests(App app)
        {
            this.app = app;
        }

        public void Dispose()
        {
            // Plotting is stopped first so that no sample lands while the ticks, axis and points
            // are being reset. The ticks are set before UpdateDevicePlotVisibility so visibility
            // is recomputed from them, and Reset runs last to clear the points.
            Ui.Run(() =>
            {
                Call("StopPlotting");
                All.Checked = true;
                foreach (DataGridViewRow row in Graph.Rows)
                {
                    row.Cells["Plot"].Value = true;
                }
                Call("UpdateDevicePlotVisibility");
                C<ComboBox>("cmbBoxGraphPlotDuration").SelectedIndex = 0;
                // The limit is also set directly, because selecting index 0 when it is already
                // selected fires no change event.
                P.SetXAxisLimit(0, 30);
                // UpdateInterval takes milliseconds while selectedInterval holds seconds, so 1 s
                // becomes 1000.
                P.UpdateInterval(Priv.Get<double>(typeof(Form1), "selectedInterval") * 1000);
                P.Reset();
                C<SplashScreen>("_splashScreen").maximSplashScreen1.Checked = true;
            });
            // The setter only changes the in-memory setting; the Save call that follows persists
            // it.
            DisableSplash = true;
            Priv.Call(Priv.Get<object>(Settings, "Default"), "Save");
            app.Restore();
            File.Delete(path);
        }

        // A Form1 member by name; use on the UI thread.
        T C<T>(string name) => Priv.Get<T>(app.Form, name);

        /// <summary>
        /// Invokes a Form1 method by name with the given arguments; like C, it is used here only
        /// inside Ui.Run.
        /// </summary>
        object Call(string name, params object[] args) => Priv.Call(app.Form, name, args);

        /// <summary>
        /// Passes the sender and EventArgs.Empty as a real event would; lblBit_Click is given the
        /// label to toggle this way.
        /// </summary>
        void Click(string handler, object sender = null) => app.Call(handler, sender, EventArgs.Empty);

        TempPlot P => C<TempPlot>("tempPlot");
        DataGridView Graph => C<DataGridView>("dgv_Graph_Devices");
        DataGridView Regs => C<DataGridView>("dgv_Registers");
        CheckBox All => C<CheckBox>("chkBoxPlotSelectAll");
        bool Enabled(string button) => Ui.Run(() => C<Control>(button).Enabled);

        // The plotted points of each series, copied on the UI thread.
        List<Pt[]> Points() => Ui.Run(() => Priv.Get<List<ChartValues<Pt>>>(P, "ChartValues").Select(v => v.ToArray()).ToList());

        /// <summary>
        /// One entry per series in series order, which is sensor order; true means the series is
        /// Visible.
        /// </summary>
        bool[] Shown() => Ui.Run(() => C<LiveCharts.WinForms.CartesianChart>("cartesianChart1").Series
            .Select(s => s.Visibility == System.Windows.Visibility.Visible).ToArray());

        // One sample of both sensors straight into the app's plot, as the polling thread hands it on.
        void Feed(decimal t0, decimal t1, int status1 = 0, int alarm0 = 0, int alarm1 = 0) =>
            Ui.Run(() => P.Plot(new List<decimal> { t0, t1 }, new List<int> { 0, status1 }, new List<int> { alarm0, alarm1 }));

        bool DisableSplash
        {
            get => Priv.Get<bool>(Priv.Get<object>(Settings, "Default"), "DisableSplash");
            set => Priv.Set(Priv.Get<object>(Settings, "Default"), "DisableSplash", value);
        }

        // Selects the register map row of this address, as a click on it does.
        int SelectRegister(int address)
        {
            // Rows are found by their first cell formatted as "0x" plus two uppercase hex digits,
            // e.g. 0x28 gives "0x28"; First throws if no row matches.
            return Ui.Run(() =>
            {
                var row = Regs.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == $"0x{address:X2}").Index;
                // Moving to another row first (row 1 when the target is row 0, otherwise row 0)
                // makes the next assignment a real change of CurrentCell, so the selection
                // handling runs even when the target row was already current.
                Regs.CurrentCell = Regs[0, row == 0 ? 1 : 0];
                Regs.CurrentCell = Regs[0, row];
                return row;
            });
        }

        /// <summary>
        /// Column 2 holds the register's value as text, e.g. "0x0B".
        /// </summary>
        string Shows(int row) => Ui.Run(() => (string)Regs[2, row].Value);

        // The bit labels from bit 0 up, "*" marking a bold (1) bit.
        string Bits() => string.Join(" ", Ui.Run(() => Enumerable.Range(0, 8).Select(i => C<Label>("lblBit" + i))
            .Select(l => l.Text + (l.Font.Bold ? "*" : "")).ToArray()));

        FileLog Open()
        {
            var log = new FileLog();
            // Queues the temp path as the answer to the next save dialog, so the dialog that
            // SelectCSVFile opens picks that file.
            Ui.SaveAs(path);
            Assert.True(Ui.Run(() => log.SelectCSVFile("rules")));
            return log;
        }

        // ---- Plot page ----

        [Fact]
        public void Start_PlotsEachSensorsStreamedTemperatureAtTheChosenInterval()
        {
            Ui.Run(() => C<ComboBox>("combBoxRefreshRate").SelectedIndex = 1);   // "2 Seconds"
            Click("btnGraphReset_Click");
            Click("btnGraphStart_Click");
            Assert.False(Enabled("btnGraphStart"));
            Assert.True(Enabled("btnGraphStop"));
            // Timing starts at the first point, so the gap measured is one interval; 1.6 to 3 s
            // allows slack around the 2 s rate.
            Ui.Until(() => Points()[0].Length > 0, "a first point");
            var watch = Stopwatch.StartNew();
            Ui.Until(() => Points()[0].Length > 1, "a second point");
            Assert.InRange(watch.Elapsed.TotalSeconds, 1.6, 3);
            var points = Points();
            Assert.Equal(app.Serial.Devices.Count, points.Count);
            for (int i = 0; i < points.Count; i++)
            {
                // Times are counted in intervals from the reset, so at 2 s per sample the first
                // two points sit at 0 and 2.
                Assert.Equal(new[] { 0.0, 2.0 }, points[i].Take(2).Select(p => p.Item1));
                // Sensor i reads between 23+i and 27+i, which keeps sensor 1 one degree above
                // sensor 0.
                Assert.All(points[i].Take(2), p => Assert.InRange(p.Item2, 23 + i, 27 + i));
            }
            Assert.DoesNotContain(false, Shown());
        }

        [Fact]
        public void Start_StopsByItselfOnceThePlotIsFull()
        {
            // With a 2 s maximum and a 1 s interval, samples land at 0, 1 and 2; the next one, at
            // 3, would pass the maximum, so plotting stops itself.
            Ui.Run(() => P.SetXAxisLimit(0, 2));
            Click("btnGraphReset_Click");
            Click("btnGraphStart_Click");
            Ui.Until(() => !app.Get<bool>("plotting"), "the plot to fill");
            Assert.Equal(new[] { 0.0, 1.0, 2.0 }, Points()[0].Select(p => p.Item1));
            Assert.True(Enabled("btnGraphStart"));
            Assert.False(Enabled("btnGraphStop"));
        }

        [Fact]
        public void StopHaltsThePlotAndResetEmptiesIt()
        {
            Click("btnGraphReset_Click");
            Click("btnGraphStart_Click");
            Ui.Until(() => Points()[0].Length > 0, "a point");
            Click("btnGraphStop_Click");
            Assert.True(Enabled("btnGraphStart"));
            Assert.False(Enabled("btnGraphStop"));
            int count = Points()[0].Length;
            // Checking again after more than one interval shows that no sample was added after
            // Stop.
            Thread.Sleep(1500);   // more than one sample at 1 s
            Assert.Equal(count, Points()[0].Length);

            Click("btnGraphReset_Click");
            Assert.All(Points(), p => Assert.Empty(p));
            // Right after a reset no series has a point, so none is shown.
            Assert.DoesNotContain(true, Shown());
            Feed(25m, 26m);
            // The time restarts from 0 after a reset rather than continuing.
            Assert.Equal(0.0, Points()[0][0].Item1);
        }

        [Fact]
        public void Duration_SetsTheXAxisMaximum()
        {
            // Each step changes the index, so every selection fires the handler; the list ends on
            // index 0 so the default 30 s is left in place.
            foreach (var (index, max) in new[] { (3, 200.0), (1, 60.0), (2, 100.0), (0, 30.0) })
            {
                Ui.Run(() => C<ComboBox>("cmbBoxGraphPlotDuration").SelectedIndex = index);
                Assert.Equal(max, Ui.Run(() => C<LiveCharts.WinForms.CartesianChart>("cartesianChart1").AxisX[0].MaxValue));
            }
        }

        [Fact]
        public void PlotTicksAndSelectAll_ShowOnlyTheTickedSeriesOnceTheyHaveAPoint()
        {
            Click("btnGraphReset_Click");
            // A series stays hidden until it has a point, even when it is ticked.
            Assert.Equal(new[] { false, false }, Shown());
            Feed(25m, 26m);
            Assert.Equal(new[] { true, true }, Shown());
            Ui.Run(() => Graph["Plot", 1].Value = false);
            Assert.Equal(new[] { true, false }, Shown());
            Ui.Run(() => All.Checked = false);
            Assert.Equal(new[] { false, false }, Shown());
            // Unticking Select All also unticks every row's Plot cell.
            Assert.Equal(new object[] { false, false }, Ui.Run(() => Graph.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Plot"].Value).ToArray()));
            Ui.Run(() => All.Checked = true);
            Assert.Equal(new[] { true, true }, Shown());
        }

        [Fact]
        public void Save_WritesTheTickedSensorsPlottedPointsToTheChosenCsv()
        {
            Click("btnGraphReset_Click");
            // At 1 s per sample these two points fall at times 0 and 1.
            Feed(25.5m, 26.25m);
            Feed(25.75m, 26.5m);
            Ui.Run(() => Graph["Plot", 0].Value = false);
            Ui.SaveAs(path);
            Click("btnPlotSave_Click");
            var d = app.Serial.Devices[1];
            // Only the ticked device 1 appears in the list and the columns; temperatures are
            // written with three decimals, and the unique ID with 12 hex digits.
            Assert.Equal(new[] { "Device List", "Device Number,Address,Unique ID", $"1,0x{d.I2CAddress:X2},0x{d.RomCode:X12}",
                "Temperature Log", "Time (s),Device 1 Temperature (°C)", "0,26.250", "1,26.500" }, File.ReadAllLines(path));
        }

        [Theory]
        [InlineData("Plot Empty", false)]
        [InlineData("No Devices", true)]
        public void Save_RefusesWithNothingToSave(string title, bool plotted)
        {
            Click("btnGraphReset_Click");
            // Without points the page reports "Plot Empty"; with points but no sensor ticked it
            // reports "No Devices".
            if (plotted)
            {
                Feed(25m, 26m);
                Ui.Run(() => All.Checked = false);
            }
            // The handler closes the message of this title; Expecting(title) turning false
            // afterwards shows that the message appeared.
            Ui.Expect(title, form => form.Close());
            Ui.SaveAs(null);   // cancels the file dialog, should it wrongly open
            Click("btnPlotSave_Click");
            Assert.False(Ui.Expecting(title), "no \"" + title + "\" message");
            // The queued null answer being still unused shows that no Save As dialog opened.
            Assert.True(Ui.Expecting("Save As"), "the Save As dialog opened");
            Ui.Run(() =>
            {
                // Shows a throwaway dialog to consume the leftover answer, so it cannot answer a
                // later test's dialog.
                using (var spend = new SaveFileDialog())
                {
                    spend.ShowDialog();   // takes up the unused answer
                }
            });
        }

        // ---- Register Map page ----

        [Fact]
        public void SelectingARegister_ReadsItFromTheSelectedSensorAndShowsItsFieldsAndBits()
        {
            // Sensor 0 and sensor 1 hold different values, so the value shown reveals which sensor
            // was read.
            app.Write(0, 0x28, 0x00);
            app.Write(1, 0x28, 0x0B);
            app.SelectDevice(1);
            int row = SelectRegister(0x28);
            Assert.Equal("0x0B", Shows(row));
            Assert.Equal(new[] { "Bit[2:0] RATE_CHANGE", "Bit[3] CHG_DET_EN" },
                Ui.Run(() => C<DataGridView>("dgv_RegDes").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).ToArray()));
            // 0x0B is binary 1011, so bits 0, 1 and 3 are set and shown bold.
            Assert.Equal("RATE_CHANGE* RATE_CHANGE* RATE_CHANGE CHG_DET_EN* BIT_4 BIT_5 BIT_6 BIT_7", Bits());
        }

        [Fact]
        public void BitClicksThenWrite_ChangeTheSensorsRegister()
        {
            app.Write(0, 0x28, 0x01);
            int row = SelectRegister(0x28);
            // Each click toggles one bit of the value waiting to be written: 0x01 with bit 0
            // cleared and bit 3 set gives 0x08.
            Click("lblBit_Click", app.Get<Label>("lblBit0"));
            Click("lblBit_Click", app.Get<Label>("lblBit3"));
            Assert.Equal(0x01, app.Reg(0, 0x28));   // not written before Write
            Click("btnRegMapWrite_Click");
            Assert.Equal(0x08, app.Reg(0, 0x28));
            Assert.Equal("0x08", Shows(row));
            Assert.Equal("RATE_CHANGE RATE_CHANGE RATE_CHANGE CHG_DET_EN* BIT_4 BIT_5 BIT_6 BIT_7", Bits());
        }

        [Fact]
        public void Read_ShowsTheSelectedRegisterChangedBehindTheProgramsBack()
        {
            int row = SelectRegister(0x28);
            // Written after selecting, so the grid shows the stale value until Read.
            app.Write(0, 0x28, 0x05);
            Click("btnRegMapRead_Click");
            Assert.Equal("0x05", Shows(row));
            // 0x05 sets bits 0 and 2.
            Assert.Equal("RATE_CHANGE* RATE_CHANGE RATE_CHANGE* CHG_DET_EN BIT_4 BIT_5 BIT_6 BIT_7", Bits());
        }

        [Fact]
        public void ReadAll_ShowsEveryRegisterOfTheSelectedSensor()
        {
            int row = SelectRegister(0x28);
            app.Write(0, 0x26, 0x33);
            app.Write(0, 0x28, 0x0A);
            Click("btn_ReadAll_Click");
            // 0x26 sits two rows above 0x28, so rows follow addresses one to one.
            Assert.Equal("0x33", Shows(row - 2));
            Assert.Equal("0x0A", Shows(row));
            // The first six of these seven values equal the bytes of device 0's unique ID
            // 0x3F12A4001357, seen in the FileLog test.
            Assert.Equal(new[] { "0x3F", "0x12", "0xA4", "0x00", "0x13", "0x57", "0x45" }, Enumerable.Range(row + 7, 7).Select(Shows));
            // 0x0A sets bits 1 and 3.
            Assert.Equal("RATE_CHANGE RATE_CHANGE* RATE_CHANGE CHG_DET_EN* BIT_4 BIT_5 BIT_6 BIT_7", Bits());
        }

        // ---- Help > About and the splash ----

        [Fact]
        public void About_ShowsTheSplashWithOKAndKeepsItsDoNotShowTick()
        {
            var splash = app.Get<SplashScreen>("_splashScreen");
            Ui.Run(() => splash.maximSplashScreen1.Checked = false);
            DisableSplash = false;
            // The flags start at the opposite of the expected outcome, so the assertion fails if
            // the handler never runs.
            bool same = false, ok = false, timer = true;
            Ui.Expect("About", form =>
            {
                var button = Priv.Get<Button>(form, "btnOK");
                // About must show the same splash instance the form already holds, not a new one.
                same = form == splash;
                ok = button.Visible;
                timer = Priv.Get<System.Windows.Forms.Timer>(form, "timerClose").Enabled;
                // The tick is set while the dialog is open, so the test can check that OK carries
                // it into DisableSplash.
                splash.maximSplashScreen1.Checked = true;
                bool closed = false;
                FormClosingEventHandler seen = (s, e) => closed = true;
                form.FormClosing += seen;
                button.PerformClick();
                form.FormClosing -= seen;
                // A fallback Close keeps the modal dialog from blocking the test if OK fails to
                // close it.
                if (!closed)
                {
                    form.Close();   // should OK fail
                }
            });
            Click("aboutToolStripMenuItem_Click");
            Assert.True(same && ok && !timer, $"splash {same}, OK shown {ok}, timer on {timer}");
            Assert.False(Ui.Run(() => splash.Visible));
            Assert.True(DisableSplash);
        }

        [Fact]
        public void Splash_ClosesItselfAfterItsDelay()
        {
            var watch = Stopwatch.StartNew();
            var splash = Ui.Run(() =>
            {
                // Closing within 0.9 to 3 s of a delay of 1 shows the delay is counted in seconds.
                var form = new SplashScreen(1);
                form.Show();
                return form;
            });
            Ui.Until(() => Ui.Run(() => !splash.Visible), "the splash to close", 5);
            Assert.InRange(watch.Elapsed.TotalSeconds, 0.9, 3);
        }

        // ---- Rules: FileLog's rows ----

        [Fact]
        public void FileLog_WritesTheDeviceListHeaderAndTemperatureRows()
        {
            var devices = app.Serial.Devices;
            var log = Open();
            log.WriteDeviceList(devices);
            // Passing true gives the °F column headers.
            log.WriteTempLogHeader(devices, true);
            log.Time = 2.5;
            // A comma as the decimal separator keeps out of the columns.
            Culture.Run("de-DE", () => log.WriteTemperatures(devices, new List<decimal> { 25.1234m, 26m }, new List<int> { 0, 1 }));
            log.Close();
            // Turning logging off after the close finds nothing left to flush.
            log.Disable();
            // A status of 1 for sensor 1 writes "---.---" in place of its temperature.
            Assert.Equal(new[] { "Device List", "Device Number,Address,Unique ID", "0,0x48,0x3F12A4001357", "1,0x49,0x3F12A40026AE",
                "Temperature Log", "Time (s),Device 0 Temperature (°F),Device 1 Temperature (°F)", "2.5,25.123,---.---" }, File.ReadAllLines(path));
        }

        [Theory]
        [InlineData(false, "25.000", "26.000")]
        [InlineData(true, "77.000", "78.800")]
        public void FileLog_PlotDataMarksNaNAndSkipsPointsPastTheXMaximum(bool fahrenheit, string t0, string t1)
        {
            // The time 3 comes before the time 2, so points past the maximum are dropped by value,
            // not by position; NaN readings are written as "---.---".
            var series = new List<ChartValues<Pt>>
            {
                new ChartValues<Pt> { (0, 25, 0), (1, double.NaN, double.NaN), (3, 25, 0), (2, 25, 1) },
                new ChartValues<Pt> { (0, 26, 0), (1, 26, 0), (3, 26, 0), (2, double.NaN, double.NaN) },
            };
            var log = Open();
            log.WritePlotData(app.Serial.Devices, series, fahrenheit, 2);
            log.Close();
            Assert.Equal(new[] { $"0,{t0},{t1}", $"1,---.---,{t1}", $"2,{t0},---.---" }, File.ReadAllLines(path));
        }

        // ---- Rules: TempPlot ----

        [Fact]
        public void TempPlot_IsFullOnceTheNextSampleFallsPastTheXMaximum()
        {
            Ui.Run(() =>
            {
                P.Reset();
                // With a 1000 ms interval and a 1 s maximum, the first sample is at 0 and the next
                // would be at 1, which equals the maximum, so the plot is not yet full; after the
                // second sample the next would be at 2, past 1.
                P.UpdateInterval(1000);
                P.SetXAxisLimit(0, 1);
            });
            Feed(25m, 26m);
            Assert.False(Ui.Run(() => P.PlotFull));   // next sample at 1 s, on the edge
            Feed(25m, 26m);
            Assert.True(Ui.Run(() => P.PlotFull));
        }

        [Fact]
        public void TempPlot_BadReadingAddsANaNPointAndFastChangesAreFlagged()
        {
            Ui.Run(() =>
            {
                P.Reset();
                // A 500 ms interval puts the two samples at 0 and 0.5.
                P.UpdateInterval(500);
            });
            // Sensor 1's status of 2 makes its first point NaN in both temperature and flag, and
            // sensor 0's nonzero alarm sets its first point's flag to 1.
            Feed(25.5m, 26m, status1: 2, alarm0: 0x10);
            Assert.Equal(new[] { true, false }, Shown());   // sensor 1 has no valid point yet
            Feed(25.5m, 26.5m, alarm1: 0x20);
            var points = Points();
            Assert.Equal(new Pt[] { (0, 25.5, 1), (0.5, 25.5, 0) }, points[0]);
            // Sensor 1's later alarm flags only its second point.
            Assert.Equal(new Pt[] { (0, double.NaN, double.NaN), (0.5, 26.5, 1) }, points[1]);
            Assert.Equal(new[] { true, true }, Shown());
        }
    }
}
