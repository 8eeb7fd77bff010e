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

        [Fact]
        public void UnpluggedBoardIsFoundAgainWhenPluggedIn()
        {
            app.Board.Dispose();
            Ui.Until(() => Status == "Not Connected" && DeviceRows == 0, "the unplugged board to go", 10);

            app.Board = new Board();
            Ui.Until(() => Status == "Connected" && DeviceRows == 2, "the board to be found again", 15);
            Assert.Equal(2, app.Serial.Devices.Count);
        }
    }
}
