/*
 * Draws one temperature line per device on a LiveCharts WinForms chart and saves what is shown to
 * a CSV file. Setup must run first: it registers the point mapper and creates the axes that every
 * other method reads as AxisX[0] and AxisY[0]. UpdateSeries then builds one series per device,
 * each bound to a ChartValues list of (time, Celsius, flag) tuples. Each Plot call appends one
 * point per device at PlotTime and advances it by the interval set through UpdateInterval. A
 * series shows only when the user wants it visible and it has had at least one valid sample.
 */
using LiveCharts;
using LiveCharts.Configurations;
using LiveCharts.Defaults;
using LiveCharts.Helpers;
using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MAX30210EVKit
{
    public class TempPlot
    { 

        // Plot Object
        LiveCharts.WinForms.CartesianChart _plot;
        // List of Data Series, each point is (time, temperature in C, trigger flag)
        private List<ChartValues<(double, double, double)>> ChartValues { get; set; }
        // Indicators if device at equilibrium is valid to be plotted or not
        private List<bool> SeriesValid { get; set; }
        // Indicates if user wants this data series visible or not
        private List<bool> SeriesVisible { get; set; }

        /// <summary>
        /// Time in seconds for the next point; it stays 0 until a Plot call after Reset advances
        /// it.
        /// </summary>
        private double PlotTime { get; set; }
        /// <summary>
        /// The sample interval in milliseconds; Plot divides it by 1000 to step PlotTime, so it
        /// stays 0 until UpdateInterval is called.
        /// </summary>
        private double PlotInterval { get; set; }

        /// <summary>
        /// Read by the Y mapper when points are drawn; stored points always stay in Celsius.
        /// </summary>
        private bool IsFahrenheit { get; set; }

        /// <summary>
        /// With a 1000 ms interval and the default 0–30 s axis, PlotTime reaches 31 after the 31st
        /// Plot call, and 31 &gt; 30 makes this true.
        /// </summary>
        public bool PlotFull { get { return PlotTime > _plot.AxisX[0].MaxValue; }}

        // Status Bit Indexes
        private int incSlopeStatus = 0;  
        private int decSlopeStatus = 0;
        /// <summary>
        /// Bit positions in each alarm value that mark a fast rise or a fast fall; Plot reads them
        /// with getBitValues.
        /// </summary>
        private int index_TEMP_INC_FAST = 4;
        private int index_TEMP_DEC_FAST = 5;
        private bool incSlope;
        private bool decSlope;
        
        // Status Bit Tracker
        private double[] thresholdStatus;

        // Constructor
        public TempPlot(LiveCharts.WinForms.CartesianChart plot)
        {
            _plot = plot;
        }

        public void Setup()
        {
            // The mapper below uses this red brush and is registered globally for the tuple type.
            // X is time and Y is Celsius, converted when IsFahrenheit is set. A flag of 1 or more
            // paints that point red; otherwise the brush is null.
            SolidColorBrush triggerBrush = new SolidColorBrush
            {
                Color = System.Windows.Media.Color.FromRgb(238, 83, 80)
            };
            
            // Mapper
            Charting.For<(double, double, double)>(LiveCharts.Configurations.Mappers.Xy<(double, double, double)>()
                .X(model => model.Item1)
                .Y(model => IsFahrenheit?Temperature.CelsiusToFahrenheit(model.Item2):model.Item2)
                .Fill(model => {if (model.Item3 >= 1.0) return triggerBrush; else return null; } )
                .Stroke(model => { if (model.Item3 >= 1.0) return triggerBrush; else return null; }));     
                
            // Init Data Structures to house plot variables           
            ChartValues = new List<ChartValues<(double, double, double)>>();
            SeriesValid = new List<bool>();
            SeriesVisible = new List<bool>();

            // Configure X Axis
            _plot.AxisX.Add(new Axis
            {
                Title = " \nTime (s)",
                DisableAnimations = true,
                LabelFormatter = value => value.ToString("N0"),
                // Set Font Params
                FontSize = 14,
                FontFamily = new System.Windows.Media.FontFamily("Arial"),
                FontStretch = FontStretches.Normal,
                Foreground = System.Windows.Media.Brushes.Black
            });
           
            // Configure Y Axis
            _plot.AxisY.Add(new Axis
            {
                Title = "Temperature (°C)\n  ",
                DisableAnimations = true,
                LabelFormatter = value => value.ToString("N3")+"°",
                // Set Font Params
                FontSize = 14,
                FontFamily = new System.Windows.Media.FontFamily("Arial"),
                FontStretch = FontStretches.Normal,
                Foreground = System.Windows.Media.Brushes.Black
            });

            // Set Axis Limits
            SetXAxisLimit(0, 30);
            // The Y range stays fixed at 0–70 until the first Plot call switches it to automatic
            // scaling.
            SetYAxisLimit(0, 70);            

            _plot.LegendLocation = LegendLocation.Top;
            _plot.DefaultLegend.Height = 70;
            _plot.DefaultLegend.Margin = new Thickness(0, 0, 0, 0);
            _plot.AutoSize = true;
            _plot.AnimationsSpeed = new TimeSpan(0, 0, 0, 0, 100);
            _plot.Hoverable = false;
            _plot.DataTooltip = null;
            _plot.DisableAnimations = true;
            _plot.AxisX[0].DisableAnimations = true;
            _plot.AxisY[0].DisableAnimations = true;
        }

        // Update Stored SeriesCollection with New Values
        public void UpdateSeries(List<OT12> devices)
        {
            // Store List Object Reference 
            _devices = devices;

            // Clear Previous Series List
            _plot.Series.Clear();
            // The lists are rebuilt so that index i in ChartValues, SeriesValid, SeriesVisible and
            // _plot.Series refers to devices[i]. Plot and GetVisibleDeviceList rely on this
            // alignment.
            ChartValues.Clear();
            SeriesValid.Clear();
            SeriesVisible.Clear();

            // Reset Stored Values
            Reset();

            for (int i = 0; i < devices.Count; i++)
            {
                ChartValues.Add(new ChartValues<(double, double, double)>());
                SeriesValid.Add(false);
                // New series start out neither valid nor wanted; UpdateSeriesVisibility supplies
                // the user's choice.
                SeriesVisible.Add(false);
                Color color = GetLineColor(i);
                // Values is the same ChartValues instance that Plot appends to, so new points
                // reach the chart without re-adding the series. The fill uses alpha 15 for a faint
                // shade under the line.
                _plot.Series.Add(new LineSeries                  
                {               
                    Title = "Device 0x" + devices[i].I2CAddress.ToString("X2"),
                    FontSize = 8,
                    Values = ChartValues[i],
                    LineSmoothness = 0.1,
                    Stroke = new SolidColorBrush(Color.FromArgb(255, color.R, color.G, color.B)),
                    Fill = new SolidColorBrush(Color.FromArgb(15, color.R, color.G, color.B)),
                    Tag = devices[i].I2CAddress
                });
                HideSeries(i);
            }
        }
   
        public void HideSeries(int idx)
        {
            // An index past the series count is ignored rather than throwing.
            if (_plot.Series.Count <= idx)
            {
                return;
            }
            else
            {
                var series = _plot.Series[idx] as LineSeries;
                series.Visibility = Visibility.Hidden;
            }
        }

        public void ShowSeries(int idx)
        {
            if (_plot.Series.Count <= idx)
            {
                return;
            }
            else
            {
                var series = _plot.Series[idx] as LineSeries;
                series.Visibility = Visibility.Visible;
            }
        }

        // Makes each line series have a different color
        private Color GetLineColor(int seriesNum)
        {
            // Colours repeat every four series: series 5 gets the second colour because 5 % 4 = 1.
            // The final else runs only for a negative index, where % gives a negative remainder.
            if (seriesNum % 4 == 0)
            {
                return Color.FromRgb(0x00, 0xB2, 0xA9);
            }
            else if (seriesNum % 4 == 1)
            {
                return Color.FromRgb(0x6E, 0x25, 0x85);
            }
            else if (seriesNum % 4 == 2)
            {
                return Color.FromRgb(0xFF, 0xC2, 0x20);
            }
            else if (seriesNum % 4 == 3)
            {
                return Color.FromRgb(0x9E, 0xC3, 0xDE);
            } 
            else
            {
                return Color.FromRgb(0x00, 0xB2, 0xA9);
            } 
        }
        // Plot Data
        public void Plot(List<decimal> temps, List<int> statuses, List<int> alarms)
        {  
            // Rebuilt on each call, with one flag per device. temps, statuses and alarms must line
            // up by index with the devices given to UpdateSeries.
            thresholdStatus = new double[temps.Count];

            // Autoscale first sample
            if (PlotTime == 0)
            {
                // NaN limits make the Y axis scale itself to the data, starting from the first
                // sample.
                SetYAxisLimit(Double.NaN, Double.NaN);
            }

            for (int i = 0; i < temps.Count; i++)
            {
                // A status of 0 marks a usable reading; any other status stores a NaN point, so
                // that device still gets an entry at this time.
                if (statuses[i] == 0)
                {
                    // Example: alarm 0x30 has bits 4 and 5 set, so both flags are 1 and the point
                    // is drawn red.
                    incSlopeStatus = getBitValues(alarms[i], index_TEMP_INC_FAST, index_TEMP_INC_FAST);
                    decSlopeStatus = getBitValues(alarms[i], index_TEMP_DEC_FAST, index_TEMP_DEC_FAST);
                    incSlope = incSlopeStatus == 1;
                    decSlope = decSlopeStatus == 1;
                    
                    if (incSlope|| decSlope)
                    {
                        thresholdStatus[i] = 1;
                    } else
                    {
                        thresholdStatus[i] = 0;
                    }
                                       
                    ChartValues[i].Add((PlotTime, (double)temps[i], thresholdStatus[i]));
                    // The first valid sample makes the series eligible for display; it appears now
                    // only if the user has already asked for it.
                    if (!SeriesValid[i])
                    {
                        SeriesValid[i] = true;
                        if (SeriesVisible[i])
                            ShowSeries(i);
                    }
                } else
                {
                    ChartValues[i].Add((PlotTime, Double.NaN, Double.NaN));
                }
            }
            // At a 500 ms interval, PlotTime steps by 0.5 s. All devices share one time stamp per
            // call.
            PlotTime += PlotInterval/1000.0;

            // The axis layouts are refreshed and the chart repainted so the new points and any
            // automatic range show at once.
            _plot.AxisX[0].UpdateLayout();
            _plot.AxisY[0].UpdateLayout();

            _plot.Invalidate();
            _plot.Refresh();
        }

        // Manually Sets X Axis Limits
        public void SetXAxisLimit(double min, double max)
        {
            // Public, so callers set the time window that PlotFull and SavePlotData read.
            _plot.AxisX[0].MaxValue = max;
            _plot.AxisX[0].MinValue = min;
        }
        // Manually sets Y Axis Limits
        private void SetYAxisLimit(double min, double max)
        {
            _plot.AxisY[0].MaxValue = max;
            _plot.AxisY[0].MinValue = min;
        }

        // Clears Stored Values
        public void Reset()
        {
            // The series Values are these same lists, bound in UpdateSeries.
            foreach(ChartValues<(double, double, double)> cv in ChartValues)
            {
                cv.Clear();
            }
            foreach (LineSeries ls in _plot.Series)
            {
                ls.Values.Clear();
            }
            // SeriesVisible is left unchanged, so the user's choices survive a reset; each series
            // stays hidden until its next valid sample.
            for (int i = 0; i < SeriesValid.Count; i++)
            {
                SeriesValid[i] = false;
                HideSeries(i);
            }
            SetYAxisLimit(0, 70);
            // With PlotTime at 0, the next Plot call switches the Y axis to automatic scaling, and
            // SavePlotData reports an empty plot.
            PlotTime = 0;
        }

        public void UpdateInterval(double interval)
        {
            PlotInterval = interval;
        }

        /// <summary>
        /// seriesVisible must have no more entries than UpdateSeries created, or the
        /// SeriesVisible[i] assignment throws.
        /// </summary>
        public void UpdateSeriesVisibility(List<bool> seriesVisible)
        {
            // Update Visibility of Whole Dataset
            for (int i = 0; i < seriesVisible.Count; i++)
            {
                if (seriesVisible[i])
                {
                    SeriesVisible[i] = true;
                    // Make Series Visible if valid
                    if (SeriesValid[i])
                    {
                        // A wanted series without a valid sample stays hidden here; Plot shows it
                        // when its first valid sample arrives.
                        ShowSeries(i);
                    } else
                    {
                        HideSeries(i);
                    }
                }
                else
                {
                    HideSeries(i);
                    SeriesVisible[i] = false;
                }
            }
        }

        public bool SavePlotData()
        {
            // Only devices from the last UpdateSeries list that are marked in SeriesVisible are
            // saved.
            List<OT12> devices = GetVisibleDeviceList();
            if (devices.Count == 0)
            {
                MessageBox.Show("Please select one or more devices to save plot data.", "No Devices");
                return false;
            }

            // PlotTime is 0 after Reset or before any Plot call, and that counts as no data.
            if (PlotTime == 0)
            {
                MessageBox.Show("No data in plot. Please start plotting data before saving.", "Plot Empty");
                return false;
            }

            FileLog fileLog = new FileLog();
            string defaultFileName = "MAX30210EVKit_Plot";

            // Returns false when SelectCSVFile returns false. Otherwise the chosen devices, all
            // ChartValues lists, the unit choice and the X axis maximum go to FileLog.
            if(fileLog.SelectCSVFile(defaultFileName))
            {
                Console.WriteLine(fileLog.GetFilePath());
                fileLog.Enable();
                fileLog.WriteDeviceList(devices);
                fileLog.WriteTempLogHeader(devices, IsFahrenheit);
                fileLog.WritePlotData(devices, ChartValues, IsFahrenheit, _plot.AxisX[0].MaxValue);
                fileLog.Close();
                return true;
            } else
            {
                return false;
            }
        }

        // Used to keep a copy of the available devices to use in exports. _plot.Series will not contain data 
        // about inactive sensors, so we will use the tags to verify complete seriesvisible list for the export
        List<OT12> _devices;
        private List<OT12> GetVisibleDeviceList()
        {
            List<OT12> devices = new List<OT12>();
            for (int i = 0; i < SeriesVisible.Count; i++)
            {
                // Index i of SeriesVisible matches _devices[i]; if UpdateSeries has not run,
                // _devices is null and the list comes back empty.
                if(SeriesVisible[i] && _devices != null)
                {
                    devices.Add(_devices[i]);
                }
            }
            return devices;
        }

        public void UpdatePlotUnits(bool isFahrenheit)
        {
            // No stored value changes; the mapper converts Celsius when drawing, so only the axis
            // title is set here.
            IsFahrenheit = isFahrenheit;
            _plot.AxisY[0].Title = isFahrenheit ? "Temperature (°F)\n  " : "Temperature (°C)\n  ";
        }

        // Extracts bits startBit..endBit of a 16-bit value
        public int getBitValues(int x, int startBit, int endBit)
        {
            // Shifting left by 15 - endBit and cutting to 16 bits drops the bits above endBit; the
            // right shift then drops the bits below startBit. For bit 4 of 0x30: 0x30 << 11 =
            // 0x18000, which cuts to 0x8000, and >> 15 gives 1.
            x = (ushort)(x << (15 - endBit));
            x = (ushort)(x >> (15 - endBit + startBit));
            return x;
        }
    }
}
