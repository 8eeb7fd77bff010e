using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MAX30210EVKit.Tests
{
    [Collection("App")]
    public class ConnectionTests
    {
        readonly App app;

        public ConnectionTests(App app)
        {
            this.app = app;
        }

        string Status => Ui.Run(() => Priv.Get<MaximStyle.MaximStatusStrip>(app.Form, "maximStatusStrip1").SectionStatus.Text);

        int DeviceRows => Ui.Run(() => Priv.Get<DataGridView>(app.Form, "dgv_Devices").Rows.Count);

        [Fact]
        public void DisconnectStaysOffUntilConnect()
        {
            app.Call("disconnectToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("Not Connected", Status);
            Thread.Sleep(1500);     // three reconnect timer ticks
            Assert.False(app.Serial.IsConnected());

            // Connect opens the port and searches; the reconnect timer, back on, shows the state.
            app.Call("connectToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(app.Serial.IsConnected());
            Assert.Equal(2, app.Serial.Devices.Count);
            Assert.Equal(2, DeviceRows);
            Ui.Until(() => Status == "Connected", "Connected", 5);
        }

        string FirstRate => Ui.Run(() => (string)Priv.Get<ComboBox>(app.Form, "combBoxRefreshRate").Items[0]);

        [Fact]
        public void UnpluggedBoardIsFoundAgainWhenPluggedIn()
        {
            // Logging both sensors to a file while the board is swapped for one with one sensor.
            string path = Path.Combine(Path.GetTempPath(), "swap-" + Guid.NewGuid() + ".csv");
            Ui.SaveAs(path);
            app.Call("fileLoggingToolStripMenuItem_Click", null, EventArgs.Empty);
            try
            {
                app.Board.Dispose();
                Ui.Until(() => Status == "Not Connected" && DeviceRows == 0, "the unplugged board to go", 10);
                // The search that empties the list offers the rates for fewer than two sensors.
                Assert.Equal("0.125 Second", FirstRate);

                // The log's second sensor is gone: each sample fails to log, and the next still comes.
                app.Board = new Board(7, 1, true);
                Ui.Until(() => Status == "Connected" && DeviceRows == 1, "the one-sensor board", 15);
                var grid = Ui.Run(() => Priv.Get<DataGridView>(app.Form, "dgv_Devices"));
                for (int i = 0; i < 2; i++)
                {
                    Ui.Run(() => grid[2, 0].Value = "stale");
                    Ui.Until(() => Ui.Run(() => (string)grid[2, 0].Value != "stale"), "a streamed temperature");
                }
            }
            finally
            {
                app.Call("fileLoggingToolStripMenuItem_Click", null, EventArgs.Empty);
                File.Delete(path);
                app.Board.Dispose();
            }

            Ui.Until(() => Status == "Not Connected" && DeviceRows == 0, "the one-sensor board to go", 10);
            app.Board = new Board();
            Ui.Until(() => Status == "Connected" && DeviceRows == 2, "the board to be found again", 15);
            Assert.Equal(2, app.Serial.Devices.Count);
            Assert.Equal("1 Second", FirstRate);
        }
    }
}
