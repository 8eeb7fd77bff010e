using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace MAX30210EVKit.Tests
{
    /// <summary>
    /// The stand-in board (COM7, 2 sensors) plugged in, and one OT12Serial joined to it as the
    /// program joins it; disconnected and unplugged when the class is done.
    /// </summary>
    public sealed class SerialBoard : IDisposable
    {
        readonly Board _board;
        public readonly OT12Serial Ser = new OT12Serial();
        public readonly bool Connected;

        public SerialBoard() : this(new Board())
        {
        }

        // Internal: a class fixture has one public constructor.
        internal SerialBoard(Board board)
        {
            _board = board;
            Ser.dataHandler_Thread.Start();
            Connected = Ser.Connect();
            Ser.Devices = Ser.FindDevices();
        }

        public void Dispose()
        {
            Ser.Disconnect();
            _board.Dispose();
        }
    }

    public class SerialTests : IClassFixture<SerialBoard>
    {
        // The board's sensor i: address 0x48 + i, unique ID 0x3F12A4000000 + 0x1357 (i + 1),
        // part ID 0x45, alarm high/low 0x7FFF/0x8000, reading 25 + i +/- 2 C.
        static ulong Uid(int i) => 0x3F12A4000000UL + 0x1357UL * (ulong)(i + 1);

        readonly OT12Serial ser;

        public SerialTests(SerialBoard board)
        {
            ser = board.Ser;
            Assert.True(board.Connected);
        }

        static void AssertModel(int i, decimal temp, int status)
        {
            Assert.InRange(temp, 23m + i, 27m + i);
            Assert.Equal(0, status);
        }

        [Fact]
        public void ConnectFindsTheBoardsSensors()
        {
            Assert.True(ser.IsConnected());
            Assert.Equal(new[] { 0, 1 }, ser.Devices.Select(d => d.DeviceIndex));
            Assert.Equal(new byte[] { 0x48, 0x49 }, ser.Devices.Select(d => d.I2CAddress));
            Assert.Equal(new[] { Uid(0), Uid(1) }, ser.Devices.Select(d => d.RomCode));
        }

        [Fact]
        public void GetTemperatureOneShotAndRanged()
        {
            foreach (var device in ser.Devices)
            {
                var (temp, status, alarm) = device.GetTemperature();
                AssertModel(device.DeviceIndex, temp, status);
                Assert.Equal(0, alarm);
            }

            var (temps, statuses, alarms) = ser.GetTemperature(0, ser.Devices.Count - 1);
            Assert.Equal(2, temps.Length);
            for (int i = 0; i < temps.Length; i++)
            {
                AssertModel(i, temps[i], statuses[i]);
                Assert.Equal(0, alarms[i]);
            }

            // A range from sensor 1 holds sensor 1 in its first slot; where the decimal
            // separator is a comma, the board's dot still reads as one.
            Culture.Run("de-DE", () =>
            {
                AssertModel(0, ser.Devices[0].GetTemperature().temperatureC, 0);
                var (temps1, statuses1, _) = ser.GetTemperature(1, 1);
                AssertModel(1, temps1[0], statuses1[0]);
            });
        }

        [Fact]
        public void ReadRegisterRangeAndAll()
        {
            Assert.Equal(0x45, ser.ReadRegister(0, 0xFF));
            // 0x22..0x35: more lines than arrive within the first 100 ms.
            byte[] range = ser.ReadRegisters(0, 0x22, 0x35);
            Assert.Equal(new byte[] { 0x7F, 0xFF, 0x80, 0x00 }, range.Take(4));
            Assert.Equal(Enumerable.Range(0, 6).Select(k => (byte)(Uid(0) >> (40 - 8 * k))), range.Skip(14));

            // RegMap order: 0x22/0x23 at 13/14, the unique ID 0x30..0x35 at 26..31, part ID last.
            byte[] all = ser.Devices[1].ReadAllRegisters();
            Assert.Equal(33, all.Length);
            Assert.Equal(new byte[] { 0x7F, 0xFF }, all.Skip(13).Take(2));
            Assert.Equal(Enumerable.Range(0, 6).Select(k => (byte)(Uid(1) >> (40 - 8 * k))), all.Skip(26).Take(6));
            Assert.Equal(0x45, all[32]);
        }

        [Fact]
        public void WriteRegisterThenReadItBack()
        {
            var device = ser.Devices[1];
            try
            {
                device.WriteRegister(0x26, 0x5A);
                Assert.Equal(0x5A, device.ReadRegister(0x26));
                Assert.Equal(0x00, ser.ReadRegister(0, 0x26));
            }
            finally
            {
                device.WriteRegister(0x26, 0x00);
            }
        }

        [Fact]
        public void RomCodeOverloadsReachThatSensor()
        {
            try
            {
                ser.WriteRegister(Uid(1), 0x27, 0x33);
                Assert.Equal(0x33, ser.ReadRegister(Uid(1), 0x27));
                Assert.Equal(0x00, ser.ReadRegister(Uid(0), 0x27));
                AssertModel(1, ser.GetTemperature(Uid(1)), 0);
            }
            finally
            {
                ser.WriteRegister(Uid(1), 0x27, 0x00);
            }
        }

        [Fact]
        public void ContinuousStreamGivesFullSweeps()
        {
            int end = ser.Devices.Count - 1;
            // Nothing streamed yet: no sweep, null arrays.
            Assert.Null(ser.GetTemperatureContinous(0, end).Item1);
            try
            {
                ser.SetTemperatureContinous(0, end, 3);
                (decimal[] temps, int[] statuses, int[] alarms) sweep = default;
                Ui.Until(() => (sweep = ser.GetTemperatureContinous(0, end)).temps != null, "a full sweep", 3);
                Assert.NotNull(sweep.temps);
                for (int i = 0; i <= end; i++)
                {
                    AssertModel(i, sweep.temps[i], sweep.statuses[i]);
                }

                // A stream from sensor 1 holds sensor 1 in its first slot (once the lines of the
                // earlier stream, still queued, have gone).
                ser.SetTemperatureContinous(1, end, 3);
                Ui.Until(() => (sweep = ser.GetTemperatureContinous(1, end)).temps != null && sweep.statuses[0] == 0, "a sweep from sensor 1", 3);
                AssertModel(1, sweep.temps[0], sweep.statuses[0]);
            }
            finally
            {
                // The board streams until the next "a": slow it to the longest period.
                ser.SetTemperatureContinous(0, end, 0xC);
            }
        }

        [Fact]
        public void SensorTheBoardDoesNotHave()
        {
            // The board answers "[2] [0.000] [0] [1]": well formed and for the index asked, so
            // the parser passes on its status 1 (no answer) with temp 0 and alarm 0.
            Assert.Equal((0m, 1, 0), ser.GetTemperature(ser.Devices.Count));
            // An unknown ROM code is index -1; the board sends no reply, giving the default 0xFF
            // (register 0x26 holds 0 on every sensor).
            Assert.Equal(0xFF, ser.ReadRegister(0x123456UL, 0x26));
        }
    }

    public class SerialManySensorsTests
    {
        [Fact]
        public void FindDevicesTakesTheLinesThatComeAfterItsDelay()
        {
            // 200 sensors: their lines, about 10 ms apart, take longer than the 1.5 s delay.
            using (var board = new SerialBoard(new Board(7, 200, true)))
            {
                Assert.True(board.Connected);
                Assert.Equal(Enumerable.Range(0, 200), board.Ser.Devices.Select(d => d.DeviceIndex));
            }
        }
    }

    public class SerialNoBoardTests
    {
        [Fact]
        public void NoBoardListedConnectFailsAndReadsGiveDefaults()
        {
            // No board plugged in: a plug-in list left behind would make the scan find a port.
            File.Delete("pnp-devices.txt");
            var ser = new OT12Serial();
            ser.dataHandler_Thread.Start();
            try
            {
                Assert.False(ser.Connect());
                Assert.Empty(ser.FindDevices());
                // No reply: the one-shot read gives temp 0, status 2, alarm 1; the ranged read
                // gives null arrays.
                Assert.Equal((0m, 2, 1), ser.GetTemperature(0));
                var (temps, statuses, alarms) = ser.GetTemperature(0, 1);
                Assert.Null(temps);
                Assert.Null(statuses);
                Assert.Null(alarms);
            }
            finally
            {
                ser.Disconnect();
            }
        }
    }
}
