// Stand-in for the EV kit board: the USB serial device with its temperature sensors on the bus.
// It speaks the board protocol (DESIGN.md) on stdin/stdout. Arguments: [sensor count] [--no-sd].
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Board
{
    class Sensor
    {
        public readonly byte[] R = new byte[256];
        public readonly int Index;
        public readonly byte Address;
        public readonly ulong Uid;
        int? last;

        public Sensor(int index)
        {
            Index = index;
            Address = (byte)(0x48 + index);
            // The unique ID is worked out from the index here rather than read from a part: sensor
            // 0 gets 0x3F12A4000000 + 0x1357 = 0x3F12A4001357.
            Uid = 0x3F12A4000000UL + 0x1357UL * (ulong)(index + 1);
            Reset();
        }

        void Reset()
        {
            Array.Clear(R, 0, R.Length);
            R[0x22] = 0x7F;
            R[0x23] = 0xFF;
            R[0x24] = 0x80;
            for (int k = 0; k < 6; k++)
                R[0x30 + k] = (byte)(Uid >> (40 - 8 * k));
            R[0xFF] = 0x45;
            last = null;
        }

        short Word(int a) => (short)(R[a] << 8 | R[a + 1]);

        // One conversion at t seconds: the temperature in 0.005 C steps and the STATUS bits it set.
        public (int raw, int alarm) Convert(double t)
        {
            // Unlike a real sensor, which reports the measured temperature, this follows a fixed
            // 60 s sine of ±2 °C around 25 + Index °C. At t = 15 s, sensor 1 gives (25 + 1 + 2) /
            // 0.005 = 5600.
            int raw = (int)Math.Round((25 + Index + 2 * Math.Sin(2 * Math.PI * t / 60)) / 0.005);
            int change = raw - (last ?? raw);
            bool detect = (R[0x28] & 0x08) != 0;
            int alarm = (raw > Word(0x22) ? 0x04 : 0) | (raw < Word(0x24) ? 0x08 : 0)
                | (detect && change > R[0x26] ? 0x10 : 0) | (detect && -change > R[0x27] ? 0x20 : 0);
            int slope = Math.Max(-256, Math.Min(255, change));
            last = raw;
            R[0x00] |= (byte)alarm;
            R[0x2B] = (byte)(raw >> 8);
            R[0x2C] = (byte)raw;
            R[0x2D] = (byte)(slope >> 8 & 1);
            R[0x2E] = (byte)slope;
            return (raw, alarm);
        }

        public byte Read(int a)
        {
            byte value = R[a];
            if (a == 0x00)
                R[0x00] = 0;
            return value;
        }

        public void Write(int a, byte value)
        {
            if (a == 0x11 && (value & 1) != 0)
                Reset();
            else if (a != 0x00 && a < 0x2B)
                R[a] = value;
        }
    }

    static class Program
    {
        static readonly int[] RegMap = { 0x00, 0x02, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x11, 0x12,
            0x20, 0x21, 0x22, 0x23, 0x24, 0x25, 0x26, 0x27, 0x28, 0x29, 0x2A, 0x2B, 0x2C, 0x2D, 0x2E,
            0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0xFF };
        static readonly object gate = new object();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static readonly StreamWriter output = new StreamWriter(Console.OpenStandardOutput(), Encoding.ASCII);
        static readonly List<Sensor> sensors = new List<Sensor>();
        static readonly List<int> logged = new List<int>();
        static readonly List<string> log = new List<string>();
        static bool card = true;
        static int streamStart, streamEnd = -1, logInterval;
        static double streamPeriod, streamDue, logDue;

        static double Now => clock.Elapsed.TotalSeconds;

        static void Main(string[] args)
        {
            int count = 2;
            foreach (string arg in args)
            {
                if (arg == "--no-sd")
                    card = false;
                else
                    count = int.Parse(arg);
            }
            for (int i = 0; i < count; i++)
                sensors.Add(new Sensor(i));
            new Thread(Tick) { IsBackground = true }.Start();

            var input = new StreamReader(Console.OpenStandardInput(), Encoding.ASCII);
            var line = new StringBuilder();
            for (int c; (c = input.Read()) >= 0;)
            {
                if (c != '\r' && c != '\n')
                {
                    line.Append((char)c);
                    continue;
                }
                string command = line.ToString().Trim();
                line.Clear();
                if (command.Length == 0)
                    continue;
                lock (gate)
                {
                    // A malformed command is ignored, as the board does.
                    try { Handle(command); }
                    catch (FormatException) { }
                    catch (OverflowException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
        }

        static void Handle(string command)
        {
            string[] p = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string index = p[0].Substring(1);
            Sensor s;
            switch (p[0][0])
            {
                case 's':
                    Send($"s0: {sensors.Count} devices:");
                    foreach (Sensor x in sensors)
                        Send($"s1: [{x.Index:X}] [{x.Address:X2}] [{x.Uid:X12}]");
                    break;
                case 't':
                    if (p.Length == 1)
                        Temperature("t0", int.Parse(index));
                    else
                        for (int i = int.Parse(p[1]); i <= Hex(p[2]); i++)
                            Temperature("t0", i);
                    break;
                case 'a':
                    int code = Hex(p[3]);
                    streamStart = int.Parse(p[1]);
                    streamEnd = Hex(p[2]);
                    streamPeriod = Math.Pow(2, code - 6);
                    streamDue = Now + streamPeriod;
                    foreach (Sensor x in sensors)
                        x.R[0x29] = (byte)(x.R[0x29] & 0xF0 | code & 0x0F);
                    break;
                case 'r':
                    s = Find(int.Parse(index));
                    for (int a = Hex(p[1]); s != null && a <= Hex(p[p.Length - 1]); a++)
                        Send($"r0: [{a:X2}] [{s.Index:X}] [{s.Read(a):X2}]");
                    break;
                case 'w':
                    Find(int.Parse(index))?.Write(Hex(p[1]), (byte)Hex(p[2]));
                    break;
                case 'f':
                    Send(card ? "f0: y" : "f0: n");
                    break;
                case 'i':
                    logInterval = int.Parse(p[1]);
                    logDue = Now + logInterval / 1000.0;
                    break;
                case 'd':
                    if (p.Length == 1)
                        logged.Clear();
                    else if (Find(int.Parse(p[1])) != null)
                        logged.Add(int.Parse(p[1]));
                    break;
                case 'g':
                    if (p.Length == 1 && index == "0")
                    {
                        Send("g0: *");
                        Send("g0: i " + logInterval);
                        Send("g0: d" + string.Concat(logged.Select(i => " " + i)));
                        Send("g0: *");
                    }
                    else if (p.Length == 1 && index == "1")
                    {
                        Send("g1: *");
                        foreach (string row in log)
                            Send("g1: " + row);
                        Send("g1: *");
                    }
                    else if (index == "")
                    {
                        if (p[1] == "2")
                            log.Clear();
                    }
                    else if ((s = Find(int.Parse(index))) != null)
                    {
                        foreach (int a in RegMap)
                            Send($"g3: [{a:X2}] [{s.Index:X}] [{s.Read(a):X2}]");
                    }
                    break;
            }
        }

        // Streams the continuous readings and writes the SD log rows, each on its own period.
        static void Tick()
        {
            while (true)
            {
                Thread.Sleep(2);
                lock (gate)
                {
                    double now = Now;
                    if (streamEnd >= 0 && now >= streamDue)
                    {
                        streamDue = Math.Max(streamDue, now - streamPeriod) + streamPeriod;
                        for (int i = streamStart; i <= streamEnd; i++)
                            Temperature("a0", i);
                    }
                    if (card && logInterval > 0 && logged.Count > 0 && now >= logDue)
                    {
                        logDue = Math.Max(logDue, now - logInterval / 1000.0) + logInterval / 1000.0;
                        log.Add(Text(now) + string.Concat(logged.Select(i => "," + Text(sensors[i].Convert(now).raw * 0.005))));
                    }
                }
            }
        }

        static void Temperature(string tag, int i)
        {
            Sensor s = Find(i);
            var (raw, alarm) = s != null ? s.Convert(Now) : (0, 0);
            Send($"{tag}: [{i:X}] [{Text(raw * 0.005)}] [{alarm}] [{(s != null ? 0 : 1)}]");
        }

        static Sensor Find(int i) => i >= 0 && i < sensors.Count ? sensors[i] : null;

        static int Hex(string text) => Convert.ToInt32(text, 16);

        static string Text(double value) => value.ToString("F3", CultureInfo.InvariantCulture);

        // One reply line; the next line leaves about 10 ms, as the board's bus reads do.
        static void Send(string text)
        {
            output.Write(text + "\r\n");
            output.Flush();
            Thread.Sleep(10);
        }
    }
}
