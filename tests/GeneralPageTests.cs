/*
 * Drives the General page of the running form by calling its private handlers and reading its
 * controls by name, then checks through app.Reg and app.Write what reached the board. Boxed and
 * Refused wrap each action that may show a message box, so a refusal comes back as true instead of
 * as a dialog left open. Temperatures are checked against ranges, since the board's readings drift
 * with time. Thresholds and slopes are checked exactly as register bytes: 0.005 °C per threshold
 * step and 5 m°C per slope count. State a test adds is undone in finally blocks or in Dispose, so
 * the shared App stays as the next test expects it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MaximStyle;
using Xunit;

namespace MAX30210EVKit.Tests
{
    /// <summary>
    /// The General page's jobs, through Form1's own handlers on the UI thread, read back from the
    /// controls and the stand-in board; then the rules they rest on.
    /// Each test leaves Celsius, sensor 0 selected, the sensors reset and "1 Second" behind.
    /// </summary>
    [Collection("App")]
    public class GeneralPageTests : IDisposable
    {
        /// <summary>
        /// Invalid and Slope are message box titles that Boxed waits for; Hit and NoHit are the
        /// texts the alarm and slope status labels show.
        /// </summary>
        const string Invalid = "Invalid Alarm Threshold", Slope = "Invalid Threshold", Hit = "Alarm Triggered", NoHit = "Alarm Not Triggered";
        /// <summary>
        /// These are the IDs the board gives sensors 0 and 1: 0x3F12A4000000 plus 0x1357 times
        /// (index + 1), so the tails are 0x1357 and 0x26AE.
        /// </summary>
        static readonly string[] Uid = { "0x3F12A4001357", "0x3F12A40026AE" };
        readonly App app;

        public GeneralPageTests(App app)
        {
            this.app = app;
        }

        public void Dispose()
        {
            // Puts the unit back to Celsius on the UI thread before app.Restore, so that a test
            // which switched to Fahrenheit does not leave the next test reading °F.
            Ui.Run(() =>
            {
                C<RadioButton>("radBtnUnitFahrenheit").Checked = false;
                C<RadioButton>("radBtnUnitCelsius").Checked = true;
            });
            app.Restore();
        }

        // A Form1 member by name; use on the UI thread.
        T C<T>(string name) => Priv.Get<T>(app.Form, name);

        object Call(string name, params object[] args) => Priv.Call(app.Form, name, args);

        string Text(string name) => C<Control>(name).Text;

        /// <summary>
        /// Asserts the unit suffix, then parses the rest in the current culture; for example,
        /// "25.125°C" with unit "°C" gives 25.125.
        /// </summary>
        static decimal Number(object text, string unit)
        {
            Assert.EndsWith(unit, (string)text);
            return decimal.Parse(((string)text).Substring(0, ((string)text).Length - unit.Length), NumberStyles.Number, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The button is passed as sender because one handler here serves several buttons: high and
        /// low Set, and increase and decrease Set.
        /// </summary>
        void Press(string handler, string button) => Call(handler, C<object>(button), EventArgs.Empty);

        // Runs call on the UI thread; tells whether it opened a message box with this title. Either
        // way no box is left open (a fault fails the test rather than hanging it) or awaited.
        static bool Boxed(string title, Action call)
        {
            // The expectation closes a box with this title as soon as it appears. Expecting turns
            // false once the expectation has been used, which is how a shown box is detected.
            Ui.Expect(title, form => form.Close());
            Ui.Run(call);
            if (!Ui.Expecting(title))
            {
                return true;
            }
            Ui.Run(() => MessageBox.Show("", title));   // takes back the unused answer
            return false;
        }

        // Types an alarm threshold and sets it with Set (or Enter in the box): refused or not.
        bool Refused(bool high, string text, bool enter = false)
        {
            // High picks the upper threshold box and its Set button, otherwise the lower ones.
            // Enter goes through the box's KeyPress handler with a carriage return. True means the
            // Invalid Alarm Threshold box appeared.
            string box = high ? "textBoxAlarmHighSet" : "textBoxAlarmLowSet";
            return Boxed(Invalid, () =>
            {
                C<TextBox>(box).Text = text;
                if (enter)
                {
                    Call(box + "_KeyPress", C<object>(box), new KeyPressEventArgs('\r'));
                }
                else
                {
                    Press("btnAlarmSet_Click", high ? "btnAlarmHighSet" : "btnAlarmLowSet");
                }
            });
        }

        [Fact]
        public void Start_ConnectsFindsBothSensorsAndFillsTheListsRegisterMapAndPlot()
        {
            // Both sensors must appear in the device grid, in the plot grid and as plot series. A
            // DataGridView is indexed [column, row], so devices[0, i] is the address of sensor i.
            Ui.Run(() =>
            {
                Assert.Equal("Connected", C<MaximStatusStrip>("maximStatusStrip1").SectionStatus.Text);
                Assert.Equal(2, C<OT12Serial>("ser").Devices.Count);
                var devices = C<DataGridView>("dgv_Devices");
                var graph = C<DataGridView>("dgv_Graph_Devices");
                var series = C<LiveCharts.WinForms.CartesianChart>("cartesianChart1").Series;
                Assert.Equal(2, devices.Rows.Count);
                Assert.Equal(2, graph.Rows.Count);
                Assert.Equal(2, series.Count);
                for (int i = 0; i < 2; i++)
                {
                    // Sensor i answers at 0x48 + i, so the addresses are "0x48" and "0x49".
                    string address = "0x" + (0x48 + i).ToString("X2");
                    Assert.Equal(new object[] { address, Uid[i] }, new[] { devices[0, i].Value, devices[1, i].Value });
                    // The board reads 25 + i °C ± 2, so sensor 1 must lie between 24 and 28; the
                    // bounds add 0.1 of margin.
                    Assert.InRange(Number(devices[2, i].Value, "°C"), 22.9m + i, 27.1m + i);
                    Assert.Equal(new object[] { true, address, Uid[i] }, new[] { graph[0, i].Value, graph[1, i].Value, graph[2, i].Value });
                    Assert.Equal("Device " + address, series[i].Title);
                }
                var registers = C<DataGridView>("dgv_Registers");
                // One grid row per RegMap entry; row 32 must hold PART_IDENTIFIER at 0xFF.
                Assert.Equal(C<RegisterInfo[]>("RegMap").Length, registers.Rows.Count);
                Assert.Equal(new object[] { "0x00", "Status" }, new[] { registers[0, 0].Value, registers[1, 0].Value });
                Assert.Equal(new object[] { "0xFF", "PART_IDENTIFIER" }, new[] { registers[0, 32].Value, registers[1, 32].Value });
            });
        }

        [Fact]
        public void Fahrenheit_ConvertsTemperaturesThresholdsSlopesAndPlotAxis_CelsiusRestoresThem()
        {
            // Known Celsius values are set first: a 25 °C high threshold and a 5 m°C rising slope.
            // The low threshold keeps its reset value 0x8000, which is -32768 × 0.005 = -163.84
            // °C.
            Assert.False(Refused(true, "25"));
            Assert.False(Boxed(Slope, () => C<MaximNumericUpDown>("nud_SlopeIncreaseTH").Value = 5));
            foreach (bool fahrenheit in new[] { true, false })
            {
                Ui.Run(() =>
                {
                    C<RadioButton>(fahrenheit ? "radBtnUnitFahrenheit" : "radBtnUnitCelsius").Checked = true;
                    Assert.Equal(fahrenheit, app.Form.IsFahrenheit);
                    string unit = fahrenheit ? "°F" : "°C";
                    // Fahrenheit is c × 1.8 + 32, so the 25 °C threshold shows 77 and -163.84 °C
                    // shows -262.912.
                    Func<decimal, decimal> shown = c => fahrenheit ? c * 1.8m + 32 : c;
                    var celsius = C<List<decimal>>("temperaturesC");
                    var devices = C<DataGridView>("dgv_Devices");
                    for (int i = 0; i < 2; i++)
                    {
                        Assert.InRange(Number(devices[2, i].Value, unit), shown(celsius[i]) - 0.5m, shown(celsius[i]) + 0.5m);
                    }
                    Assert.InRange(Number(Text("lblTemperature"), unit), shown(celsius[0]) - 0.5m, shown(celsius[0]) + 0.5m);
                    Assert.Equal(shown(25m), decimal.Parse(Text("textBoxAlarmHighSet"), CultureInfo.InvariantCulture));
                    Assert.Equal(Math.Round(shown(-163.84m), 3), decimal.Parse(Text("textBoxAlarmLowSet"), CultureInfo.InvariantCulture));
                    Assert.Equal(unit, Text("lblAlarmHighUnit"));
                    var increase = C<MaximNumericUpDown>("nud_SlopeIncreaseTH");
                    var decrease = C<MaximNumericUpDown>("nud_SlopeDecreaseTH");
                    // A slope is a difference, so it scales by 1.8 with no offset: 5 m°C shows as
                    // 9 m°F, read through ValueFloat. In Celsius it is read through Value.
                    Assert.Equal(fahrenheit ? 9.0 : 5.0, fahrenheit ? increase.ValueFloat : (double)increase.Value);
                    Assert.Equal(0.0, fahrenheit ? decrease.ValueFloat : (double)decrease.Value);
                    Assert.Equal("m" + unit, Text("lblSlopeIncUnit"));
                    Assert.Equal("Temperature (" + unit + ")", C<LiveCharts.WinForms.CartesianChart>("cartesianChart1").AxisY[0].Title.Trim());
                });
            }
        }

        [Fact]
        public void SampleRate_StartsTheBoardStreamAtThatPeriod_AndTheListUpdatesByItself()
        {
            Assert.Equal("1 Second", Ui.Run(() => C<ComboBox>("combBoxRefreshRate").Items[0]));
            // Choosing the rate alone must send the stream command; on sensor 0, the low four bits
            // of register 0x29 take the period code, and the board streams every 2^(code − 6) s.
            Ui.Run(() => C<ComboBox>("combBoxRefreshRate").SelectedIndex = 1);
            Assert.Equal(7, app.Reg(0, 0x29) & 0x0F);   // TEMP_PERIOD 7: 2 s
            // Overwrites one temperature cell and waits for any other text. Nothing here requests
            // a reading, so only a streamed one can replace it.
            Ui.Run(() => C<DataGridView>("dgv_Devices")[2, 1].Value = "stale");
            Ui.Until(() => Ui.Run(() => (string)C<DataGridView>("dgv_Devices")[2, 1].Value != "stale"), "a streamed temperature");
        }

        [Fact]
        public void SelectingASensor_ShowsItAndReadsItsThresholdsAndFilterIntoTheGeneralPage()
        {
            int[] values = { 0x0F, 0xA0, 0xFC, 0x18, 3, 7, 0x0D };   // 20 °C, -5 °C, 15 and 35 m°C, CHG_DET_EN + filter 5
            for (int i = 0; i < values.Length; i++)
            {
                // Writes registers 0x22 to 0x28 of sensor 1 straight on the board before selecting
                // it, so the page can show these values only by reading them.
                app.Write(1, 0x22 + i, values[i]);
            }
            app.SelectDevice(1);
            Ui.Run(() =>
            {
                // The register pairs are signed 16-bit counts of 0.005 °C: 0x0FA0 = 4000 gives
                // 20.000 and 0xFC18 = -1000 gives -5.000. Each slope count is 5 m°C.
                Assert.Equal(new[] { "0x49", "Connected", "20.000", "-5.000" },
                    new[] { Text("lblLocationId"), Text("lblDeviceSatus"), Text("textBoxAlarmHighSet"), Text("textBoxAlarmLowSet") });
                // Sensor 1 reads 26 ± 2 °C on the board; the bounds add 0.1.
                Assert.InRange(Number(Text("lblTemperature"), "°C"), 23.9m, 28.1m);
                Assert.Equal(15, C<MaximNumericUpDown>("nud_SlopeIncreaseTH").Value);
                Assert.Equal(35, C<MaximNumericUpDown>("nud_SlopeDecreaseTH").Value);
                Assert.Equal(5, C<ComboBox>("cmb_RateOfChangeFilter").SelectedIndex);
            });
        }

        [Fact]
        public void AlarmThresholds_SetAndEnterWriteTheSelectedSensor_InvalidIsRefused_ReadShowsTheLatchedAlarm()
        {
            // The high value goes in through Enter and the low one through its Set button; neither
            // may be refused.
            Assert.False(Refused(true, "30.5", enter: true));
            Assert.False(Refused(false, "-10"));
            var written = new[] { 0x17, 0xD4, 0xF8, 0x30 };   // 6100 and -2000 steps of 0.005 °C
            Assert.Equal(written, new[] { app.Reg(0, 0x22), app.Reg(0, 0x23), app.Reg(0, 0x24), app.Reg(0, 0x25) }.Select(b => (int)b));
            // Sensor 1 keeps its reset high byte 0x7F, so only the selected sensor was written.
            Assert.Equal(0x7F, app.Reg(1, 0x22));
            foreach (string text in new[] { "200", "abc" })
            {
                // 200 lies above the 163.835 °C a register can hold, and abc is no number. Each is
                // refused and leaves the high register unchanged.
                Assert.True(Refused(true, text), text);
                Assert.Equal(written.Take(2), new[] { app.Reg(0, 0x22), app.Reg(0, 0x23) }.Select(b => (int)b));
            }
            Func<string[]> read = () =>
            {
                // A temperature request makes the board convert, which latches any crossed
                // threshold in STATUS. The labels are blanked afterwards, so a handler that writes
                // nothing shows up as empty text.
                Call("btnGetTemperature_Click", null, EventArgs.Empty);
                C<Label>("lblAlarmHighStatus").Text = C<Label>("lblAlarmLowStatus").Text = "";
                Call("btnAlarmStatus_Click", C<object>("btnAlarmHighStatus"), EventArgs.Empty);
                return new[] { Text("lblAlarmHighStatus"), Text("lblAlarmLowStatus") };
            };
            Ui.Run(read);   // clears what was latched before these thresholds
            Assert.Equal(new[] { NoHit, NoHit }, Ui.Run(read));
            // With the high threshold at 0, every reading lies above it, so the next conversion
            // latches the high alarm only.
            Assert.False(Refused(true, "0"));
            Assert.Equal(new[] { Hit, NoHit }, Ui.Run(read));
        }

        [Fact]
        public void RateOfChange_FilterAndSlopeSetWriteTheirRegisters_ReadShowsTheSlopeFlags()
        {
            // CHG_DET_EN (0x08 in register 0x28) is set first. Choosing a filter must keep that
            // bit and change only bits 2:0, giving 0x0D and then 0x09.
            app.Write(0, 0x28, 0x08);
            foreach (int filter in new[] { 5, 1 })
            {
                Ui.Run(() => C<ComboBox>("cmb_RateOfChangeFilter").SelectedIndex = filter);
                Assert.Equal(0x08 | filter, app.Reg(0, 0x28));
            }
            // At 5 m°C per count, 25 becomes 5 and 1275 becomes 255, the largest value a byte
            // holds.
            Assert.False(Boxed(Slope, () => C<MaximNumericUpDown>("nud_SlopeIncreaseTH").Value = 25));
            Assert.False(Boxed(Slope, () => C<MaximNumericUpDown>("nud_SlopeDecreaseTH").Value = 1275));   // the most
            // Zeroing both registers shows that the Set buttons, not the earlier value changes,
            // wrote the 5 and 255 read back below.
            app.Write(0, 0x26, 0);
            app.Write(0, 0x27, 0);
            Assert.False(Boxed(Slope, () => Press("btnSlopeSet_Click", "btnSlopeIncreaseSet")));
            Assert.False(Boxed(Slope, () => Press("btnSlopeSet_Click", "btnSlopeDecreaseSet")));
            Assert.Equal(new[] { 5, 255 }, new[] { app.Reg(0, 0x26), app.Reg(0, 0x27) }.Select(b => (int)b));

            // Read: CHG_DET_EN is on; only the flag of the way the temperature last went may latch
            // (threshold 0), the other is barred (255), until the allowed one shows.
            var device = app.Get<OT12>("selectedDevice");
            decimal before = device.GetTemperature().temperatureC;
            for (int rising = 0, tries = 0; ; tries++)
            {
                Assert.True(tries < 40, "no slope flag latched");
                // The board flags a rise when the change since its previous conversion exceeds
                // register 0x26, and a fall when it exceeds 0x27. The direction is judged from
                // this test's last two readings, and rising = 0 (unknown) bars both.
                app.Write(0, 0x26, rising > 0 ? 0 : 255);
                app.Write(0, 0x27, rising < 0 ? 0 : 255);
                // Reading STATUS clears it on the board, which drops flags latched under the
                // previous thresholds.
                device.ReadRegister(0);
                Thread.Sleep(300);
                var (now, hits) = Ui.Run(() =>
                {
                    decimal t = device.GetTemperature().temperatureC;
                    C<Label>("lblSlopeIncreaseStatus").Text = C<Label>("lblSlopeDecreaseStatus").Text = "";
                    Call("btnSlopeStatus_Click", C<object>("btnSlopeStatus"), EventArgs.Empty);
                    return (t, new[] { Text("lblSlopeIncreaseStatus"), Text("lblSlopeDecreaseStatus") });
                });
                // A hit may show only in the permitted direction. The loop ends at the first hit,
                // or fails after 40 tries.
                Assert.Equal(rising > 0 ? new[] { hits[0], NoHit } : rising < 0 ? new[] { NoHit, hits[1] } : new[] { NoHit, NoHit }, hits);
                if (hits.Contains(Hit))
                {
                    break;
                }
                rising = Math.Sign(now - before);
                before = now;
            }

            // With no sensor selected, a register control's change has nothing to write.
            Ui.Run(() =>
            {
                // Clearing the current cell deselects the sensor and leaves selectedDevice null;
                // the handler must then return without throwing.
                C<DataGridView>("dgv_Devices").CurrentCell = null;
                Assert.Null(C<OT12>("selectedDevice"));
                Call("maximCmb_SelectedIndexChanged", C<object>("cmb_RateOfChangeFilter"), EventArgs.Empty);
            });
        }

        [Fact]
        public void SetInFahrenheit_WritesTheAlarmAndSlopeInCelsius()
        {
            // In Fahrenheit, 9 m°F is 5 m°C, one slope count. 77 °F is 25 °C, which is 5000 steps
            // of 0.005 °C, or 0x1388.
            Ui.Run(() => C<RadioButton>("radBtnUnitFahrenheit").Checked = true);
            Assert.False(Boxed(Slope, () => C<MaximNumericUpDown>("nud_SlopeIncreaseTH").ValueFloat = 9));
            Assert.False(Boxed(Slope, () => Press("btnSlopeSet_Click", "btnSlopeIncreaseSet")));
            Assert.False(Refused(true, "77"));
            Assert.Equal(new[] { 0x13, 0x88, 1 }, new[] { app.Reg(0, 0x22), app.Reg(0, 0x23), app.Reg(0, 0x26) }.Select(b => (int)b));
        }

        [Theory]
        [InlineData(2, 3, 0xFF, 5, 0xFD)]      // RATE_CHG_FILTER, bits 2:0
        [InlineData(5, 3, 0xFF, 2, 0xD7)]      // bits 5:3: shift 3, mask 0xC7
        [InlineData(3, 1, 0x00, 1, 0x08)]
        [InlineData(7, 8, 0x12, 0xA5, 0xA5)]   // the whole byte
        public void RegisterSetAndGet_ChangeAndReadOnlyTheFieldOfRegisterInfo(int index, int width, int before, int value, int after)
        {
            // A fresh key registers a RegisterInfo for 0x28 whose first number is the top bit and
            // whose second is the width. So (5, 3) means bits 5:3, and value 2 on 0xFF gives (0xFF
            // & 0xC7) | 2 << 3 = 0xD7.
            var key = new object();
            Ui.Run(() => app.Form.RegInfo[key] = new RegisterInfo(0x28, index, width));
            try
            {
                app.Write(0, 0x28, before);
                Ui.Run(() => Call("RegisterSet", key, (byte)value));
                Assert.Equal(after, app.Reg(0, 0x28));
                // RegisterGet must read the field back from the board, shifted down to the value
                // that was written.
                Assert.Equal(value, Ui.Run(() => (byte)Call("RegisterGet", key)));
            }
            finally
            {
                // Removes the key even when the test fails, so the form's RegInfo keeps no test
                // entry.
                Ui.Run(() => app.Form.RegInfo.Remove(key));
            }
        }

        [Theory]
        [InlineData(0x24, 2, 2, 1, 0, 0x20)]
        [InlineData(0x24, 3, 3, 0, 1, 0x2C)]
        [InlineData(0xFF, 1, 2, 3, 1, 0xFB)]
        [InlineData(0xABCD, 4, 11, 0xBC, 0x5A, 0xA5AD)]
        [InlineData(0x8001, 15, 15, 1, 0, 0x0001)]
        public void BitFields_GetExtractsAndSetReplacesBitsStartToEnd(int x, int start, int end, int field, int newField, int replaced)
        {
            // Start is the low bit and end the high bit, both included. Bits 11:4 of 0xABCD are
            // 0xBC, and putting 0x5A there gives 0xA5AD.
            Assert.Equal(field, app.Form.getBitValues(x, start, end));
            Assert.Equal(replaced, app.Form.setBitValues(x, newField, start, end));
        }

        [Theory]
        [InlineData("163.835", 0x7F, 0xFF, "163.835")]      // maxTempC is 0x7FFF
        [InlineData("-163.84", 0x80, 0x00, "-163.840")]     // minTempC is 0x8000
        [InlineData("-0.0025", 0xFF, 0xFF, "-0.005")]       // half a step rounds away from zero
        [InlineData("163.8351", 0x00, 0x01, null)]          // past the limits: refused
        [InlineData("-163.8401", 0x00, 0x01, null)]
        public void AlarmRegisterConversion_KeepsToItsLimits(string text, int high, int low, string shown)
        {
            // The high register is preset to 0x0001 (0.005 °C), so a refused text leaves it as is
            // and the box reads back 0.005.
            app.Write(0, 0x22, 0x00);
            app.Write(0, 0x23, 0x01);
            Assert.Equal(shown == null, Refused(true, text));
            Assert.Equal(new[] { high, low }, new[] { app.Reg(0, 0x22), app.Reg(0, 0x23) }.Select(b => (int)b));
            // Reading the visible registers refills the box from the board. 32767 steps show
            // 163.835, -32768 show -163.840, and -0.0025 (half a step) is stored as -1.
            Ui.Run(() => Call("ReadAllVisibleRegisters", C<object>("maximTabControl")));
            Assert.Equal(shown ?? "0.005", Ui.Run(() => Text("textBoxAlarmHighSet")));
        }

        [Fact]
        public void TemperatureText_ShowsDashesForABadStatusOrNoDevice()
        {
            string[] texts = null;
            // Up to ten tries, because a try counts only if the statuses list was not swapped
            // while its texts were made.
            for (int tries = 0; texts == null && tries < 10; tries++)
            {
                texts = Ui.Run(() =>
                {
                    var devices = C<OT12Serial>("ser").Devices;
                    var previous = C<List<int>>("statuses");
                    // Status 1 for device 0 and 0 for device 1. Device 0 must show dashes and
                    // device 1 its temperature; the null device shows dashes too.
                    var mine = new List<int> { 1, 0 };
                    Priv.Set(app.Form, "statuses", mine);
                    var result = new[] { devices[0], devices[1], null }.Select(d => (string)Call("GetTemperatureText", d)).ToArray();
                    // The stream thread replaces the list at will: only texts made from this one count.
                    if (!ReferenceEquals(C<List<int>>("statuses"), mine))
                    {
                        return null;
                    }
                    // The form's own list is put back only when the try counted; otherwise the
                    // stream thread has already put in a newer one.
                    Priv.Set(app.Form, "statuses", previous);
                    return result;
                });
            }
            Assert.NotNull(texts);
            Assert.Equal("---.---°C", texts[0]);
            Assert.InRange(Number(texts[1], "°C"), 23.9m, 28.1m);
            Assert.Equal("---.---°C", texts[2]);
        }
    }
}
