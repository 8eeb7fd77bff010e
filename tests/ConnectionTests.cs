using System;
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

        static bool Within(int seconds, Func<bool> condition)
        {
            return SpinWait.SpinUntil(condition, TimeSpan.FromSeconds(seconds));
        }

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
            Assert.True(Within(5, () => Status == "Connected"));
        }

        [Fact]
        public void UnpluggedBoardIsFoundAgainWhenPluggedIn()
        {
            app.Board.Dispose();
            Assert.True(Within(10, () => Status == "Not Connected" && DeviceRows == 0));

            app.Board = new Board();
            Assert.True(Within(15, () => Status == "Connected" && DeviceRows == 2));
            Assert.Equal(2, app.Serial.Devices.Count);
        }
    }
}
