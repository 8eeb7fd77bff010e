/*
 * Writes temperature logs as CSV to a file the user picks. SelectCSVFile shows a save dialog and
 * opens a UTF-8 writer that flushes on every write. The header, device-list and row writers then
 * add text through Write and WriteLine, so a file must be selected first. Rows name each device by
 * DeviceIndex and use that index to look up per-device lists. Enabled and Time are only stored
 * here; Enable and Disable reset Time to zero, and Disable also closes the file.
 */
using LiveCharts;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MAX30210EVKit
{
    public class FileLog
    {
        private StreamWriter outputStream;
        SaveFileDialog fileDialog = new SaveFileDialog();
        private bool _enabled;
        private double _time;

        public FileLog()
        {
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }

            set
            {
                _enabled = value;
            }
        }
        public double Time
        {
            get
            {
                return _time;
            }

            set
            {
                _time = value;
            }
        }

        public void Enable()
        {
            Enabled = true;
            Time = 0;
        }

        public void Disable()
        {
            Enabled = false;
            Time = 0;
            Close();
        }

        public bool SelectCSVFile(string fileName)
        {
            return SelectCSVFile(fileName, DateTime.Now);
        }

        public bool SelectCSVFile(string fileName, DateTime time)
        {
            // A date in year 1000 is replaced by the current time before it goes into the
            // suggested file name.
            if (time.Year == 1000) time = DateTime.Now;

            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The stamp uses hyphens and an underscore, so no colons reach the file name; a base
            // name "log" gives "log_" followed by the stamp and ".csv".
            fileDialog.FileName = fileName + "_" + string.Format("{0:yyyy-MM-dd_HH-mm-ss}", time) + ".csv";
            fileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";

            // The dialog reopens after an IOException so the user can pick another name.
            // Cancelling returns false and leaves no stream open; other exception types are not
            // caught here.
            while (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The second argument, false, overwrites an existing file. AutoFlush sends
                    // each row to disk at once, so rows already written are kept even if Close is
                    // never called.
                    outputStream = new StreamWriter(fileDialog.FileName, false, Encoding.UTF8);
                    outputStream.AutoFlush = true;
                    return true;
                }
                catch (IOException)
                {
                    MessageBox.Show("File open in another application. Please close the file or select another file name.", "File In Use",
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Warning);
                }
            }
            return false;
        }

        public void WriteDeviceList(List<OT12> devices)
        {
            WriteLine("Device List");
            WriteLine("Device Number,Address,Unique ID");
            foreach (OT12 device in devices)
            {
                // ToString("X2") gives the address as two hex digits, so 72 is written 0x48. The
                // unique ID is padded to twelve hex digits.
                WriteLine(device.DeviceIndex + ",0x" + device.I2CAddress.ToString("X2") + ",0x" + device.RomCode.ToString("X12"));
            }
        }

        public void WriteTempLogHeader(List<OT12> devices)
        {
            WriteLine("Temperature Log");
            Write("Time (s)");
            foreach (OT12 device in devices)
            {
                Write(",Device " + device.DeviceIndex + " Temperature (°C)");
            }
            WriteLine("");
        }

        /// <summary>
        /// Only the unit in each column label follows the flag. No values are converted here.
        /// </summary>
        public void WriteTempLogHeader(List<OT12> devices, bool isFahrenheit)
        {
            WriteLine("Temperature Log");
            Write("Time (s)");
            foreach (OT12 device in devices)
            {
                Write(",Device " + device.DeviceIndex + (isFahrenheit ? " Temperature (°F)" : " Temperature (°C)"));
            }
            WriteLine("");
        }

        public void WriteTemperatures(List<OT12> devices, List<decimal> temperaturesC, List<int> statuses)
        {
            // Time is written as stored; nothing in this class advances it between rows.
            Write(Time.ToString(CultureInfo.InvariantCulture));
            foreach (OT12 device in devices)
            {
                // Status and temperature lists are indexed by DeviceIndex, not by position in
                // devices, so both must have an entry at every index used. A nonzero status writes
                // the failure marker instead of a value. Values take a dot whatever the culture, so
                // that they keep to their comma-separated columns.
                string value = (statuses[device.DeviceIndex] == 0) ? temperaturesC[device.DeviceIndex].ToString("N3", CultureInfo.InvariantCulture) : "---.---";
                Write("," + value);
            }
            WriteLine("");
        }

        /// <summary>
        /// The number of rows and the time column come from the first device's series. Every other
        /// device's series must have at least as many points, because each one is read at the same
        /// position k.
        /// </summary>
        public void WritePlotData(List<OT12> devices, List<ChartValues<ValueTuple<double, double, double>>> chartValueSeriesList, bool isFahrenheit, double maxXValue)
        {
            int firstDeviceIdx = devices[0].DeviceIndex;
            ChartValues<ValueTuple<double, double, double>> cVals = chartValueSeriesList[firstDeviceIdx];

            for (int k = 0; k < cVals.Count; k++)
            {
                if (cVals[k].Item1 <= maxXValue)
                {
                    Write(cVals[k].Item1.ToString(CultureInfo.InvariantCulture));
                    foreach (OT12 device in devices)
                    {
                        ValueTuple<double, double, double> vals = chartValueSeriesList[device.DeviceIndex][k];

                        // Plot values are stored in Celsius and converted per point when
                        // Fahrenheit is chosen. A NaN reading writes the failure marker instead.
                        if (isFahrenheit) vals = new ValueTuple<double, double, double>(vals.Item1, Temperature.CelsiusToFahrenheit(vals.Item2), vals.Item3);
                        string value = (!double.IsNaN(vals.Item2)) ? vals.Item2.ToString("N3", CultureInfo.InvariantCulture) : "---.---";

                        Write("," + value);
                    }
                    WriteLine("");
                }
            }
        }

        public string GetFilePath()
        {
            if (fileDialog == null) return "";
            // FileName is set before the dialog opens, so after a cancel this returns the
            // suggested name, not an open file.
            return fileDialog.FileName;
        }

        public void Close()
        {
            if (outputStream != null)
            {
                outputStream.Flush();
                outputStream.Close();
                // Cleared, so that a later Close (as from Disable) finds nothing left to flush.
                outputStream = null;
            }
        }

        public void Write(string value)
        {
            // Before a file is selected, or after Close, the stream is null and this call throws.
            outputStream.Write(value);
        }

        public void WriteLine(string value)
        {
            outputStream.WriteLine(value);
        }
    }
}
