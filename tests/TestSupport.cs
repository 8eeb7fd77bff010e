using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// One board port and one set of static wait handles in OT12Serial: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MAX30210EVKit.Tests
{
    /// <summary>
    /// Plugs the stand-in board (stubs/board/plug.sh) in as COM&lt;port&gt; in the working folder,
    /// where the program's serial port and WMI stand-in look, until disposed.
    /// </summary>
    public sealed class Board : IDisposable
    {
        readonly Process _plug;

        public Board() : this(7, 2, true)
        {
        }

        public Board(int port, int sensors, bool sdCard)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/board/plug.sh")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            string folder = Environment.CurrentDirectory;
            _plug = Process.Start(new ProcessStartInfo("bash", $"\"{dir}/stubs/board/plug.sh\" \"{folder}\" {port} {sensors}{(sdCard ? "" : " --no-sd")}") { UseShellExecute = false });
            string list = Path.Combine(folder, "pnp-devices.txt");
            while (!File.Exists(list) || !File.ReadAllText(list).Contains($"(COM{port})"))
            {
                if (_plug.HasExited)
                {
                    throw new InvalidOperationException("The board could not be plugged in.");
                }
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + _plug.Id).WaitForExit();
            _plug.WaitForExit();
        }
    }

    /// <summary>Reaches the program's private members by name.</summary>
    public static class Priv
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Call(object target, string name, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            var method = type.GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length
                && m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string name)
        {
            var type = target as Type ?? target.GetType();
            var instance = target is Type ? null : target;
            var field = type.GetField(name, All);
            return (T)(field != null ? field.GetValue(instance) : type.GetProperty(name, All).GetValue(instance));
        }

        public static void Set(object target, string name, object value)
        {
            var type = target as Type ?? target.GetType();
            var instance = target is Type ? null : target;
            var field = type.GetField(name, All);
            if (field != null)
            {
                field.SetValue(instance, value);
            }
            else
            {
                type.GetProperty(name, All).SetValue(instance, value);
            }
        }
    }

    public static class Culture
    {
        /// <summary>Runs call on this thread under the named culture, then puts the thread's own back.</summary>
        public static void Run(string name, Action call)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try
            {
                call();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }

    /// <summary>
    /// One UI thread for all the tests, with a message loop; it runs the tests' calls and answers
    /// the modal dialogs (message boxes, file dialogs) that the program opens.
    /// </summary>
    public static class Ui
    {
        static readonly Control _invoker;
        static readonly List<(string title, Action<Form> answer)> _expected = new List<(string, Action<Form>)>();

        static Ui()
        {
            var ready = new ManualResetEventSlim();
            Control invoker = null;
            var thread = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            _invoker = invoker;
        }

        public static T Run<T>(Func<T> call)
        {
            return (T)_invoker.Invoke(call);
        }

        public static void Run(Action call)
        {
            _invoker.Invoke(call);
        }

        /// <summary>Waits, polling from the test's thread, until done holds; fails after the time.</summary>
        public static void Until(Func<bool> done, string what, int seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Xunit.Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>Answers the next window with this title once it opens.</summary>
        public static void Expect(string title, Action<Form> answer)
        {
            lock (_expected)
            {
                _expected.Add((title, answer));
            }
        }

        public static bool Expecting(string title)
        {
            lock (_expected)
            {
                return _expected.Any(x => x.title == title);
            }
        }

        /// <summary>Answers the next file dialog with this path, or cancels it when path is null.</summary>
        public static void SaveAs(string path)
        {
            Expect("Save As", form =>
            {
                var controls = Descendants(form).ToList();
                if (path != null)
                {
                    controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".csv")).Text = path;
                }
                controls.OfType<Button>().First(b => b.Text.Replace("&", "") == (path != null ? "Save" : "Cancel")).PerformClick();
            });
        }

        public static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                Action<Form> answer = null;
                lock (_expected)
                {
                    int i = _expected.FindIndex(x => x.title == form.Text);
                    if (i >= 0 && form.Visible)
                    {
                        answer = _expected[i].answer;
                        _expected.RemoveAt(i);
                    }
                }
                answer?.Invoke(form);
            }
        }
    }
}

namespace MAX30210EVKit.Tests
{
    /// <summary>
    /// Form1 as the program starts it, with the board plugged in and the splash turned off,
    /// shown on the UI thread; shared by the test classes of the "App" collection.
    /// </summary>
    public sealed class App : IDisposable
    {
        public Board Board = new Board();
        public readonly Form1 Form;

        public App()
        {
            var settings = Type.GetType("MAX30210EVKit.Properties.Settings, MAX30210EVKit");
            Priv.Set(Priv.Get<object>(settings, "Default"), "DisableSplash", true);
            Form = Ui.Run(() =>
            {
                var form = new Form1();
                form.Show();
                return form;
            });
        }

        public OT12Serial Serial => Get<OT12Serial>("ser");

        /// <summary>A field or property of Form1, read on the UI thread.</summary>
        public T Get<T>(string name)
        {
            return Ui.Run(() => Priv.Get<T>(Form, name));
        }

        /// <summary>A method of Form1, called on the UI thread.</summary>
        public object Call(string name, params object[] args)
        {
            return Ui.Run(() => Priv.Call(Form, name, args));
        }

        public byte Reg(int device, int address) => Serial.ReadRegister(device, (byte)address);

        public void Write(int device, int address, int value) => Serial.WriteRegister(device, (byte)address, (byte)value);

        /// <summary>Selects a row of dgv_Devices as a click does, and waits for the deferred selection.</summary>
        public void SelectDevice(int row)
        {
            string uid = "0x" + Serial.Devices[row].RomCode.ToString("X12");
            Ui.Run(() =>
            {
                var grid = Priv.Get<DataGridView>(Form, "dgv_Devices");
                grid.CurrentCell = grid[0, row];
            });
            Ui.Until(() => Get<OT12>("selectedDevice")?.DeviceIndex == row && Get<Label>("lblSelectedDevice").Text == uid, "sensor " + row);
        }

        /// <summary>
        /// Puts back what the tests share: "1 Second", every sensor reset (RESET, 0x11 bit 0) and
        /// sensor 0 selected, with its settings read into the General page.
        /// </summary>
        public void Restore()
        {
            Ui.Run(() =>
            {
                var rate = Priv.Get<ComboBox>(Form, "combBoxRefreshRate");
                if (rate.SelectedIndex != 0)
                {
                    rate.SelectedIndex = 0;
                }
            });
            for (int i = 0; i < Serial.Devices.Count; i++)
            {
                Write(i, 0x11, 1);
            }
            SelectDevice(0);
            Call("ReadAllVisibleRegisters", Get<object>("maximTabControl"));
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                Priv.Set(Form, "_autoReconnect", false);
                Priv.Get<OT12Serial>(Form, "ser").Disconnect();
                Form.Close();
            });
            Board.Dispose();
        }
    }

    [Xunit.CollectionDefinition("App")]
    public class AppCollection : Xunit.ICollectionFixture<App>
    {
    }
}
