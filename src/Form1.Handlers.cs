/*
 * Form1's handlers drive a chain of temperature sensors on a serial-connected board through
 * OT12Serial. At startup, and again on each reconnect, the code connects, discovers devices,
 * rebuilds the sample queue and rate options, reads temperatures and refills the device grids, in
 * that order. A background poll thread then fetches continuous readings and marshals graph, label
 * and file-log updates onto the UI thread. Controls mapped in RegInfo write their register field
 * by read-modify-write, while the register-map page edits a working byte in RegisterValue. The
 * shared lists temperaturesC, statuses and alarms are indexed by each device's DeviceIndex, so
 * they must be refilled after any rediscovery.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.IO.Ports;
using MaximStyle.Common;
using System.Text.RegularExpressions;

namespace MAX30210EVKit
{
    public partial class Form1 : Form
    {
        #region Private Variables
        /// <summary>
        /// Maps a control, used as the event sender, to the register address, Mask and ShiftAmount
        /// of the field it edits. RegisterSet and RegisterGet look fields up here.
        /// </summary>
        public Dictionary<object, RegisterInfo> RegInfo = new Dictionary<object, RegisterInfo>();
        /// <summary>
        /// Holds one label per register bit, index i showing bit i (0 to 7) on the register-map
        /// page. UpdateRegisterBits renames and bolds these labels.
        /// </summary>
        Label[] bitLabels = new Label[8];
        string DeviceName = "MAX30210";
        OT12Serial ser = new OT12Serial();
        /// <summary>
        /// Per-device readings indexed by OT12.DeviceIndex. Each poll or GetAllTemperatures
        /// replaces them with new lists of one entry per device, so code that indexes them relies
        /// on the last fill matching ser.Devices.
        /// </summary>
        List<decimal> temperaturesC = new List<decimal>();
        List<int> statuses = new List<int>();
        List<int> alarms = new List<int>();
        (byte tempHigh, byte tempLow) alarmHighValues = (0x13, 0x88);
        (byte tempHigh, byte tempLow) alarmLowValues = (0x13, 0x88);
        FileLog fileLog = new FileLog();
        private bool _autoReconnect = true;
        /// <summary>
        /// These four indexes are applied both to the alarms value from a poll and to register 0
        /// read directly, in IsAlarmTriggered and IsSlopeTriggered.
        /// </summary>
        const int index_TEMP_HI = 2;    // bit index corresponding to TEMP_HI in the STATUS register
        const int index_TEMP_LO = 3;    // bit index corresponding to TEMP_LO in the STATUS register
        const int index_TEMP_INC_FAST = 4; // bit index corresponding to TEMP_INC_FAST in the STATUS register
        const int index_TEMP_DEC_FAST = 5; // bit index corresponding to TEMP_DEC_FAST in the STATUS register
        /// <summary>
        /// Windows posts this message when the user releases a move or resize of the window;
        /// WndProc clears formMoving on it.
        /// </summary>
        const int WM_EXITSIZEMOVE = 0x0232;
        RegisterInfo[] RegMap;
        Font RegularFont;
        Font BoldFont;
        TempPlot tempPlot;
        Thread plotter_Thread;
        Thread ui_updater_Thread;
        /// <summary>
        /// Controls the poll loop in TemperatureUpdate_Thread. It is volatile so the loop sees
        /// changes made on another thread.
        /// </summary>
        volatile bool isTempThread_Active;
        (decimal[] temperaturesC, int[] statuses, int[] alarms) tempResp;
        /// <summary>
        /// Written on the UI thread when the device grid selection changes and read by the poll
        /// thread. Methods copy it to a local first so a null check and the later use see the same
        /// device.
        /// </summary>
        volatile OT12 selectedDevice;
        /// <summary>
        /// True only while FindAllDevices runs. The poll loop and timer2 skip their updates then,
        /// because ser.Devices is being replaced.
        /// </summary>
        volatile bool _searching;
        /// <summary>
        /// Connection state from the previous reconnect check, compared with the new one to act
        /// only on a change.
        /// </summary>
        bool connectedPrev;
        bool plotting;
        List<OT12> loggingDevices = new List<OT12>();
        /// <summary>
        /// Bit values and flags taken from the selected device's alarms entry by
        /// UpdateSelectedDeviceAlarm, then read by its UI delegate.
        /// </summary>
        int highStatus, lowStatus, incSlopeStatus, decSlopeStatus;
        bool highAlarm, lowAlarm, incSlope, decSlope;
        /// <summary>
        /// Set while the code itself changes controls, so that their change handlers return instead
        /// of writing the shown values back to the device.
        /// </summary>
        bool _internalUpdate;
        bool formMoving;
        /// <summary>
        /// Working copy of the register selected on the register-map page. Reads fill it, bit-label
        /// clicks edit it, and RegMapWrite writes it to the device.
        /// </summary>
        int RegisterValue;
        SplashScreen _splashScreen;
        #endregion

        #region Public/Constructor
        /// <summary>
        /// Builds the form, then starts the serial data handler, fills the register tables and
        /// plot, connects and discovers devices before creating the queue, and only then starts the
        /// poll thread, which depends on all of these.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // added to ensure all forms show as expected on different resolution using same template design.
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0F, 96.0F);
            // Scaling by DPI from a 96 DPI base makes the designed layout scale to the screen's
            // DPI.
            this.AutoScaleMode = AutoScaleMode.Dpi;

            // The splash screen is only built here; Form1_Load shows it unless the user turned it
            // off in settings.
            SetupSplashScreen();
            

            // Draws a filled red circle, 12 pixels across, centred in the trigger status picture
            // box. For a 20x20 box the circle starts at (4, 4).
            const int diameter = 12;
            var bmp = new Bitmap(pbTriggerStatus.Width, pbTriggerStatus.Height);
            using (var graph = Graphics.FromImage(bmp))
            {
                graph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                graph.FillEllipse(Brushes.Red,
                                  (pbTriggerStatus.Width - diameter) / 2,
                                  (pbTriggerStatus.Height - diameter) / 2,
                                  diameter,
                                  diameter);
            }
            pbTriggerStatus.Image = bmp;


            // start the data handler thread
            ser.dataHandler_Thread.Start();

            // RegInfo and RegMap must be filled before LoadI2cRegisters and the register handlers
            // read them, so these setup calls come first.
            SetupRegisterInfo();
            SetupRegMapInfo();
            SetupTempPlot();
            
            InitializeToolStrip();
            LoadI2cRegisters();

            // Connection and discovery run once here on the UI thread. Afterwards timer1 and
            // backgroundWorker1 retry the connection in the background.
            bool isConnected = TryConnect();
            FindAllDevices();
            GetAllTemperatures();
            UpdateDeviceList();
            UpdateGraphDeviceList();

            // Seeding connectedPrev with the startup state means the first reconnect check reruns
            // discovery only if the startup connection failed.
            connectedPrev = isConnected;
            
            // timer1 starts the periodic reconnect check.
            timer1.Start();
            // The queue is created only after device discovery and after the data handler thread
            // has started. It is recreated on every reconnect, and on a rescan that finds a
            // different number of devices, after FindAllDevices.
            ser.Create_Queue();
            // Builds the rate list for the number of devices just found, so it must follow
            // FindAllDevices.
            Initialize_SampleRateControls();
            
            // The plot duration and the rate-of-change filter start at their first and third
            // entries.
            cmbBoxGraphPlotDuration.SelectedIndex = 0;
            cmb_RateOfChangeFilter.SelectedIndex = 2;

            // Declare and start the temperature data update and display thread
            plotter_Thread = new Thread(() => TemperatureUpdate_Thread());
            plotter_Thread.Name = "plotter_Thread";
            // A background thread does not keep the process alive once the form closes.
            plotter_Thread.IsBackground = true;
            plotter_Thread.Priority = ThreadPriority.Highest;
            isTempThread_Active = true;
            plotter_Thread.Start();

            // Declare and start the UI update thread
            ui_updater_Thread = new Thread(() => UI_Update_Thread());
            ui_updater_Thread.Name = "ui_updater_Thread";
            ui_updater_Thread.IsBackground = true;
            ui_updater_Thread.Priority = ThreadPriority.Highest;
            ui_updater_Thread.Start();

            //Helper delegate for De-Coupling callbacks
            OT12Serial.OverWriteSampleRate = () => OverWriteSampleRate();

        }

        /// <summary>
        /// Polls all devices from index 0 to the last, and while a device is selected, the port is
        /// open and no search is running, copies the readings and updates graph, lists, labels and
        /// file log on the UI thread.
        /// </summary>
        private void TemperatureUpdate_Thread()
        {
            // The catch sits inside the loop, so a failed poll or update is logged and the next
            // one goes on.
            while (isTempThread_Active)
            {
                try
                {
                    // Asks for every device in one call. With an empty device list the end index
                    // is -1.
                    tempResp = ser.GetTemperatureContinous(0, ser.Devices.Count - 1);
                    // A null temperatures array means no new sample is ready yet; the loop then
                    // sleeps 2 ms and tries again.
                    if (tempResp.temperaturesC != null)
                    {
                        if ((selectedDevice != null) && (ser.IsConnected() == true) && (!_searching))
                        {
                            temperaturesC = tempResp.temperaturesC.ToList();
                            statuses = tempResp.statuses.ToList();
                            alarms = tempResp.alarms.ToList();

                            // The whole UI update runs while this thread holds expectedEchoLock,
                            // so other code that takes the same lock waits until the update is
                            // done.
                            lock (expectedEchoLock)
                            {
                                // Invoke blocks this thread until the UI thread has run the
                                // delegate, so only one sample's update is in flight at a time.
                                this.Invoke((MethodInvoker)delegate
                                {
                                    // Update the graph first ...
                                    if (plotting)
                                    {
                                        // Once the plot reports itself full, plotting stops and
                                        // the Start button is enabled again, instead of adding
                                        // more points.
                                        if (tempPlot.PlotFull == false)
                                        {
                                            tempPlot.Plot(temperaturesC, statuses, alarms);
                                        }
                                        else
                                        {
                                            StopPlotting();
                                        }
                                    }

                                    // These helpers call Invoke themselves; from the UI thread
                                    // Control.Invoke runs the delegate at once.
                                    UpdateTemperatureList();
                                    UpdateSelectedDeviceTemperature();
                                    UpdateSelectedDeviceAlarm();

                                    if (fileLog.Enabled)
                                    {
                                        fileLog.WriteTemperatures(loggingDevices, temperaturesC, statuses);
                                        // Each logged row advances the log's time by the sample
                                        // interval in seconds, for example 0.125 per sample at the
                                        // fastest single-device rate.
                                        fileLog.Time += selectedInterval;
                                    }

                                });
                            }

                        }
                        else
                        {
                            // No device selected, port closed or a search in progress: the sample
                            // is dropped and the loop waits 3 ms.
                            Thread.Sleep(3);
                        }
                    }
                    else
                    {
                        Thread.Sleep(2);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        private void UI_Update_Thread()
        {
        }

        private void SetupTempPlot()
        {
            // The plot draws into cartesianChart1; Setup prepares it before any series exist.
            tempPlot = new TempPlot(cartesianChart1);
            tempPlot.Setup();
        }

        /// <summary>
        /// Rebuilds the graph's device grid, one ticked row per device in ser.Devices order, then
        /// gives the plot one series per device and applies the ticks.
        /// </summary>
        private void UpdateGraphDeviceList()
        {
            // Mono raises CellValueChanged for the rows added here, before the plot has their series.
            _internalUpdate = true;
            dgv_Graph_Devices.Rows.Clear();
            foreach (var dev in ser.Devices)
            {
                // Rows hold the Plot tick, the I2C address as two hex digits and the ROM code as
                // twelve hex digits, for example 0x48 and 0x0000000000AB.
                dgv_Graph_Devices.Rows.Add(true, "0x" + dev.I2CAddress.ToString("X2"), "0x" + dev.RomCode.ToString("X12"));
            }
            _internalUpdate = false;

            // The plot series are replaced after the rows exist, so the tick list built by
            // UpdateDevicePlotVisibility has one entry per series.
            tempPlot.UpdateSeries(ser.Devices);
            UpdateDevicePlotVisibility();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // At most one connection check runs at a time: a tick while the worker is busy is
            // skipped, and none run after Disconnect clears _autoReconnect.
            if (_autoReconnect && !backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a worker thread: it only opens the port if needed and returns the state, leaving
        /// all UI work to RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Do nothing if the serial port is already connected
            bool connected = ser.IsConnected();
            if (connected == false)
            {
                connected = ser.Connect();
            }
            e.Result = connected;
        }

        /// <summary>
        /// Runs on the UI thread after each check and acts only on a change of state against
        /// connectedPrev.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // If DoWork threw, reading e.Result throws as well; the catch then logs it and
                // connectedPrev keeps its old value.
                bool connected = (bool)e.Result;
                UpdateConnectionStatusLabel(connected);
                
                // On a new connection, rediscovery follows the same order as startup, and the rate
                // handler is called directly to send the chosen rate to the new devices.
                if(connectedPrev == false & connected == true)
                {
                    FindAllDevices();
                    ser.Create_Queue();
                    Initialize_SampleRateControls();
                    combBoxRefreshRate_SelectedIndexChanged(null, null);
                    GetAllTemperatures();
                    UpdateDeviceList();
                    UpdateGraphDeviceList();
                }

                // On a lost connection the Find Devices button is clicked from code, which runs
                // the rescan and refreshes the grids.
                if (connectedPrev == true & connected == false)
                {
                    btnFindDevices.PerformClick();
                }

                connectedPrev = connected;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Fills the rate list for the device count. With several devices the list starts at 1 s,
        /// with one at 0.125 s; both default to 1 second (index 0 and index 3 respectively).
        /// </summary>
        public void Initialize_SampleRateControls()
        {
            combBoxRefreshRate.Items.Clear();
            if(ser.Devices.Count > 1)
            {
                combBoxRefreshRate.Items.AddRange(new object[] { "1 Second",   "2 Seconds",
                                                                 "4 Seconds",  "8 Seconds",
                                                                "16 Seconds", "32 Seconds",
                                                                "64 Seconds" });
                combBoxRefreshRate.SelectedIndex = 0;
            }
            else
            {
                combBoxRefreshRate.Items.AddRange(new object[] {"0.125 Second", "0.25 Second",
                                                                 "0.5 Second",   "1 Second",
                                                                   "2 Seconds",  "4 Seconds",
                                                                   "8 Seconds", "16 Seconds",
                                                                  "32 Seconds", "64 Seconds"});

                combBoxRefreshRate.SelectedIndex = 3;
            }
        }


        /// <summary>
        /// Reads every device, then refreshes lists, labels, plot and log on the UI thread, with
        /// the same guard as the poll loop.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if ((selectedDevice != null) && (ser.IsConnected() == true) && (!_searching))
            {
                GetAllTemperatures();
                UpdateTemperatureList();
                UpdateSelectedDeviceTemperature();
                // UpdateTemperaturePlot uses BeginInvoke, so from this handler the plot is drawn
                // after the tick returns.
                UpdateTemperaturePlot();
                UpdateSelectedDeviceAlarm();

                if (fileLog.Enabled)
                {
                    fileLog.WriteTemperatures(loggingDevices, temperaturesC, statuses);
                    fileLog.Time += selectedInterval;
                }
            }
        }
        #endregion

        #region Private
        private void InitializeToolStrip()
        {
            maximStatusStrip1.SectionDetails1.Text = "";
            maximStatusStrip1.SectionMessages.Text = "";
            maximStatusStrip1.SectionStatus.Text = "Not Connected";
        }

        /// <summary>
        /// The splash closes itself after secondsDelay seconds; its check box shows the saved
        /// setting that turns the startup splash off.
        /// </summary>
        private void SetupSplashScreen()
        {
            int secondsDelay = 5;                       // 5 second delay
            _splashScreen = new SplashScreen(secondsDelay);
            _splashScreen.maximSplashScreen1.CopyrightString = "© Sample Vendor Corp.";
            _splashScreen.maximSplashScreen1.VersionString = "Version 0.0.3";
            _splashScreen.maximSplashScreen1.ApplicationName = "Digital Temperature Sensor";
            _splashScreen.maximSplashScreen1.Checked = MAX30210EVKit.Properties.Settings.Default.DisableSplash;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// For the About view, the auto-close timer is turned off and an OK button is shown, so the
        /// dialog stays until dismissed.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _splashScreen.EnableTimer = false;
            _splashScreen.ShowOKButton();
            _splashScreen.ShowDialog();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            if (!MAX30210EVKit.Properties.Settings.Default.DisableSplash)
                _splashScreen.ShowDialog();
        }

        private bool TryConnect()
        {
            // A worker thread will automatically try to connect to the COM port
            // If you want to manually connect, you can call this function and it will attempt connection
            return UpdateConnectionStatusLabel(ser.Connect());
        }

        /// <summary>
        /// _searching brackets the search so the poll loop and timer2 skip their updates while
        /// ser.Devices is being replaced.
        /// </summary>
        private void FindAllDevices()
        {
            _searching = true;
            ser.Devices = ser.FindDevices();
            _searching = false;
        }

        /// <summary>
        /// Replaces the three reading lists with one entry per device from a single request over
        /// the full index range. With no connection or no devices the old lists stay and nothing is
        /// read.
        /// </summary>
        private void GetAllTemperatures()
        {
            try
            {
                if ((ser.IsConnected() == false) || (ser.Devices.Count == 0))
                {
                    return;
                }

                var tempResp = ser.GetTemperature(0, ser.Devices.Count - 1);
                
                temperaturesC = tempResp.temperaturesC.ToList();
                statuses = tempResp.statuses.ToList();
                alarms = tempResp.alarms.ToList();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Reads one device and overwrites only its entries in the shared lists, which must already
        /// hold an entry at its DeviceIndex.
        /// </summary>
        private void GetTemperature(OT12 device)
        {
            try
            {
                if ((ser.IsConnected() == false) || (ser.Devices.Count == 0))
                {
                    return;
                }

                var tempResp = device.GetTemperature();
                temperaturesC[device.DeviceIndex] = tempResp.temperatureC;
                statuses[device.DeviceIndex] = tempResp.status;
                alarms[device.DeviceIndex] = tempResp.alarms;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the device grid in ser.Devices order, so row i stands for ser.Devices[i];
        /// dgv_Devices_CurrentCellChanged relies on this mapping.
        /// </summary>
        private void UpdateDeviceList()
        {
            dgv_Devices.Rows.Clear();
            foreach(var dev in ser.Devices)
            {
                dgv_Devices.Rows.Add("0x" + dev.I2CAddress.ToString("X2"), "0x" + dev.RomCode.ToString("X12"), GetTemperatureText(dev));
            }
        }

        /// <summary>
        /// Rewrites column 2 of each device's row, found by DeviceIndex, with its formatted
        /// temperature or the dash text. Any failure is written to the console and the remaining
        /// rows are skipped.
        /// </summary>
        private void UpdateTemperatureList()
        {
            try
            {
                foreach (var device in ser.Devices)
                {
                    this.Invoke((Action)(() =>
                     {
                         dgv_Devices[2, device.DeviceIndex].Value = GetTemperatureText(device);
                     }));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Queues the plot update on the UI thread without waiting for it, and stops plotting once
        /// the plot is full.
        /// </summary>
        private void UpdateTemperaturePlot()
        {
            try
            {
                this.BeginInvoke((Action)(() =>
                {
                    if (plotting)
                    {
                        if (tempPlot.PlotFull == false)
                        {
                            tempPlot.Plot(temperaturesC, statuses, alarms);
                        }
                        else
                        {
                            StopPlotting();
                        }
                    }
                }));
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Shows the selected device's temperature and marks it Connected when its status entry is
        /// 0.
        /// </summary>
        private void UpdateSelectedDeviceTemperature()
        {
            try
            {
                var device = selectedDevice;
                if (device == null)
                {
                    return;
                }

                this.Invoke((Action)(() =>
                {
                    lblTemperature.Text = GetTemperatureText(device);
                    // Status 0 counts as a good reading; any other value shows Not Connected here
                    // and dashes in GetTemperatureText.
                    bool connected = statuses[selectedDevice.DeviceIndex] == 0;
                    lblDeviceSatus.Text = connected ? "Connected" : "Not Connected";
                }));
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns its argument so the result can be passed straight on, as TryConnect does.
        /// </summary>
        private bool UpdateConnectionStatusLabel(bool isConnected)
        {
            maximStatusStrip1.SectionStatus.Text = isConnected ? "Connected" : "Not Connected";
            return isConnected;
        }

        private void UpdateDeviceStatusLabel(bool isConnected)
        {
            lblDeviceSatus.Text = isConnected ? "Connected" : "Not Connected";
        }

        /// <summary>
        /// Reads bits 2 to 5 of the selected device's alarms entry. For example an entry of 0x24
        /// sets bits 2 and 5, so the high-temperature and fast-decrease labels read Alarm
        /// Triggered.
        /// </summary>
        private void UpdateSelectedDeviceAlarm()
        {
            try
            {
                if (selectedDevice == null)
                {
                    return;
                }

                highStatus = getBitValues(alarms[selectedDevice.DeviceIndex], index_TEMP_HI, index_TEMP_HI);
                lowStatus = getBitValues(alarms[selectedDevice.DeviceIndex], index_TEMP_LO, index_TEMP_LO);
                incSlopeStatus = getBitValues(alarms[selectedDevice.DeviceIndex], index_TEMP_INC_FAST, index_TEMP_INC_FAST);
                decSlopeStatus = getBitValues(alarms[selectedDevice.DeviceIndex], index_TEMP_DEC_FAST, index_TEMP_DEC_FAST);
                highAlarm = highStatus == 0x01;
                lowAlarm = lowStatus == 0x01;
                incSlope = incSlopeStatus == 0x01;
                decSlope = decSlopeStatus == 0x01;

                this.Invoke((Action)(() =>
                {
                    lblAlarmHighStatus.Text = highAlarm ? "Alarm Triggered" : "Alarm Not Triggered";
                    lblAlarmLowStatus.Text = lowAlarm ? "Alarm Triggered" : "Alarm Not Triggered";
                    lblSlopeIncreaseStatus.Text = incSlope ? "Alarm Triggered" : "Alarm Not Triggered";
                    lblSlopeDecreaseStatus.Text = decSlope ? "Alarm Triggered" : "Alarm Not Triggered";
                }));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Only the radio button that becomes checked writes; its Tag holds the field value, which
        /// RegisterSet shifts into place.
        /// </summary>
        private void maximRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if(_internalUpdate || !ser.IsConnected() || ser.Devices.Count == 0)
            {
                return;
            }

            var btn = (MaximStyle.MaximRadioButton)sender;
            if (btn.Checked)
            {
                byte selectedValue = Convert.ToByte(btn.Tag);
                RegisterSet(btn, selectedValue);
            }
        }

        private void maximTgl_CheckedChanged(object sender, EventArgs e)
        {
            if(_internalUpdate)
            {
                return;
            }

            // A toggle writes 1 when on and 0 when off.
            byte selectedValue = Convert.ToByte(((MaximStyle.MaximToggleButton)sender).Checked);
            RegisterSet(sender, selectedValue);
        }

        // HELPED FUNCTION
        private void maximCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_internalUpdate)
            {
                return;
            }

            var chkbx = (MaximStyle.MaximCheckBox)sender;
            // A Tag of "1" writes 1 when checked; any other Tag inverts it, writing 0 when checked
            // and 1 when not.
            byte selectedValue = chkbx.Tag.ToString() == "1"
                ? Convert.ToByte(chkbx.Checked)
                : Convert.ToByte(chkbx.Checked == false);

            RegisterSet(sender, selectedValue);
        }

        private void maximCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_internalUpdate)
            {
                return;
            }

            var cmbSender = (MaximStyle.MaximComboBox)sender;
            // The combo's index is written as the field value, so item order must follow the
            // field's encoding.
            byte selectedValue = Convert.ToByte(cmbSender.SelectedIndex);

            RegisterSet(sender, selectedValue);
        }

        private void maximBtnReadAll_Click(object sender, EventArgs e)
        {
            var button = (MaximStyle.MaximButton)sender;
            // The button's grandparent is passed on; ReadAllVisibleRegisters walks up from it to
            // the enclosing tab page.
            object parent = button.Parent.Parent;               // probably peformance heavy
            ReadAllVisibleRegisters(parent);
        }

        private void maximBtnSet_Click(object sender, EventArgs e)
        {
            var button = (MaximStyle.MaximButton)sender;
            // The button's Tag is the fixed value written to its field.
            byte selectedValue = Convert.ToByte(button.Tag);

            RegisterSet(sender, selectedValue);
        }

        /// <summary>
        /// Any page except the register map reads the selected device into its controls when shown.
        /// </summary>
        private void maximTabControl_Selected(object sender, TabControlEventArgs e)
        {
            // do not update external registers if showing Register Map form
            var tabControl = (sender as MaximStyle.MaximTabControl);
            if (tabControl.SelectedTab != tabPageRegMap)
            {
               ReadAllVisibleRegisters(sender);
                formMoving = false;
            }
        }

        /// <summary>
        /// Clears formMoving when a window move or resize ends, then lets the form handle every
        /// message as usual.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_EXITSIZEMOVE)   // check exit sizing or moving event
            {
                formMoving = false;                         // then clear the flag and continue with the move. 
                // Note: user can move/resize app, release button outside of control, and then return and click to continue operation.
                // There are ways around this (can clear flag once focus enters maximForm, and can release mouse the instant it's held down.
                // This works for now... 
            }

            // This second message number also clears formMoving before normal handling.
            if (m.Msg == 0xA1)
            {
                formMoving = false;
            }
            base.WndProc(ref m);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            formMoving = false;
        }

        private void Form1_ResizeBegin(object sender, EventArgs e)
        {
            formMoving = true;
        }
        #endregion
        /// <summary>
        /// Rescans the bus, rebuilds queue and rate options only when the device count changed,
        /// always resends the chosen rate, then refreshes readings and grids.
        /// </summary>
        private void btnFindDevices_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The count from before the scan tells whether the queue and rate list must be rebuilt
            // for a new device count.
            int previousCount = ser.Devices.Count;
            FindAllDevices();
            // As on a reconnect, a different number of devices rebuilds the queue and the rate options.
            if (ser.Devices.Count != previousCount)
            {
                ser.Create_Queue();
                Initialize_SampleRateControls();
            }
            combBoxRefreshRate_SelectedIndexChanged(null, null);
            GetAllTemperatures();
            UpdateDeviceList();
            UpdateGraphDeviceList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads every device once and refreshes the list, the selected device's temperature and
        /// its alarm labels.
        /// </summary>
        private void btnGetTemperatures_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            GetAllTemperatures();
            UpdateTemperatureList();
            UpdateSelectedDeviceTemperature();
            UpdateSelectedDeviceAlarm();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads only the selected device; its entries in the shared lists must exist from an
        /// earlier full read.
        /// </summary>
        private void btnGetTemperature_Click(object sender, EventArgs e)
        {
            var device = selectedDevice;
            if(device != null)
            {
                GetTemperature(device);
                UpdateTemperatureList();
                UpdateSelectedDeviceTemperature();
                UpdateSelectedDeviceAlarm();
            }
        }

        /// <summary>
        /// With no current row or no devices, the selection is cleared and the info labels show the
        /// no-device text.
        /// </summary>
        private void dgv_Devices_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dgv_Devices.CurrentRow == null || ser.Devices.Count == 0)
            {
                selectedDevice = null;
                UpdateDeviceInfo(selectedDevice);
                return;
            }

            // BeginInvoke runs the rest after this event returns, then takes the device at the
            // current row's index and reads its settings into the shown page.
            BeginInvoke((Action)(() =>
            {
                var index = dgv_Devices.CurrentRow.Index;
                selectedDevice = ser.Devices[index];
                UpdateDeviceInfo(selectedDevice);
                ReadAllVisibleRegisters(maximTabControl);
            }));
       }

        /// <summary>
        /// Switching units redraws every value shown in temperature: list, label, alarm thresholds,
        /// slope thresholds, plot axis and alarm labels.
        /// </summary>
        private void tglBtnUnitFahrenheit_CheckedChanged(object sender, EventArgs e)
        {
            IsFahrenheit = radBtnUnitFahrenheit.Checked;
            UpdateTemperatureList();
            UpdateSelectedDeviceTemperature();
            UpdateAlarmThresholds();
            UpdateSlopeThresholds();
            UpdatePlotUnits();
            UpdateSelectedDeviceAlarm();
        }

        private void UpdatePlotUnits()
        {
            tempPlot.UpdatePlotUnits(IsFahrenheit);
        }

        /// <summary>
        /// Converts the cached alarm register pairs to the chosen unit and writes them to the
        /// threshold boxes with invariant formatting, under _internalUpdate so no handler writes
        /// them back.
        /// </summary>
        private void UpdateAlarmThresholds()
        {
            _internalUpdate = true;

            var temperatureUnit = IsFahrenheit ? "°F" : "°C";
            lblAlarmHighUnit.Text = temperatureUnit;
            lblAlarmLowUnit.Text = temperatureUnit;

            decimal valueHigh = RegisterValuesToTemperature(alarmHighValues);
            decimal valueLow = RegisterValuesToTemperature(alarmLowValues);

            if (IsFahrenheit)
            {
                valueHigh = Temperature.CelsiusToFahrenheit(valueHigh);
                valueLow = Temperature.CelsiusToFahrenheit(valueLow);

                // Fahrenheit values round to three places, away from zero on a tie. For example
                // 30.005 °C gives 86.009 °F exactly, which is kept as is.
                valueHigh = Math.Round(valueHigh, 3, MidpointRounding.AwayFromZero);
                valueLow = Math.Round(valueLow, 3, MidpointRounding.AwayFromZero);

                textBoxAlarmHighSet.Text = valueHigh.ToString(System.Globalization.CultureInfo.InvariantCulture);
                textBoxAlarmLowSet.Text = valueLow.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                textBoxAlarmHighSet.Text = valueHigh.ToString(System.Globalization.CultureInfo.InvariantCulture);
                textBoxAlarmLowSet.Text = valueLow.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            _internalUpdate = false;
        }

        /// <summary>
        /// Reads register 0 of the selected device directly, rather than the last poll, and updates
        /// the two threshold alarm labels.
        /// </summary>
        private void btnAlarmStatus_Click(object sender, EventArgs e)
        {
            if(selectedDevice == null)
            {
                return;
            }

            if ((ser.IsConnected() == false) || (ser.Devices.Count == 0))
            {
                return;
            }

            var alarmStatus = IsAlarmTriggered(selectedDevice);
            lblAlarmHighStatus.Text = alarmStatus.high ? "Alarm Triggered" : "Alarm Not Triggered";
            lblAlarmLowStatus.Text = alarmStatus.low ? "Alarm Triggered" : "Alarm Not Triggered";
        }

        /// <summary>
        /// Converts the two slope boxes between m°C and m°F when the unit changes. For example 50
        /// m°C becomes 90.0 m°F, and 90 m°F becomes 50 m°C.
        /// </summary>
        private void UpdateSlopeThresholds()
        {
            _internalUpdate = true;

            string temperatureUnit = IsFahrenheit ? "m°F" : "m°C";
            lblSlopeIncUnit.Text = temperatureUnit;
            lblSlopeDecUnit.Text = temperatureUnit;

            if (IsFahrenheit)
            {
                // Fahrenheit thresholds use float boxes and are rounded to one decimal place.
                nud_SlopeIncreaseTH.ValueType = MaximStyle.Common.Helpers.eValueType.Float;
                nud_SlopeDecreaseTH.ValueType = MaximStyle.Common.Helpers.eValueType.Float;

                // A rate converts by 1.8 alone, with no 32° offset.
                decimal tempConversionInc = nud_SlopeIncreaseTH.Value * 1.8m;
                decimal tempConversionDec = nud_SlopeDecreaseTH.Value * 1.8m;

                nud_SlopeIncreaseTH.ValueFloat = (double)Math.Round(tempConversionInc, 1, MidpointRounding.AwayFromZero);
                nud_SlopeDecreaseTH.ValueFloat = (double)Math.Round(tempConversionDec, 1, MidpointRounding.AwayFromZero);
            }
            else
            {
                // Celsius thresholds use whole numbers; the cast to int truncates toward zero, so
                // 91 m°F gives 50 m°C rather than 50.56.
                nud_SlopeIncreaseTH.ValueType = MaximStyle.Common.Helpers.eValueType.Integer;
                nud_SlopeDecreaseTH.ValueType = MaximStyle.Common.Helpers.eValueType.Integer;

                decimal tempConversionInc = (decimal)nud_SlopeIncreaseTH.ValueFloat / 1.8m;
                decimal tempConversionDec = (decimal)nud_SlopeDecreaseTH.ValueFloat / 1.8m;

                nud_SlopeIncreaseTH.Value = (int)tempConversionInc;
                nud_SlopeDecreaseTH.Value = (int)tempConversionDec;
            }

            _internalUpdate = false;
        }

        /// <summary>
        /// Reads register 0 directly and updates the fast-increase and fast-decrease alarm labels.
        /// </summary>
        private void btnSlopeStatus_Click(object sender, EventArgs e)
        {
            if (selectedDevice == null)
            {
                return;
            }

            if ((ser.IsConnected() == false) || (ser.Devices.Count == 0))
            {
                return;
            }

            var slopeStatus = IsSlopeTriggered(selectedDevice);
            lblSlopeIncreaseStatus.Text = slopeStatus.increase ? "Alarm Triggered" : "Alarm Not Triggered";
            lblSlopeDecreaseStatus.Text = slopeStatus.decrease ? "Alarm Triggered" : "Alarm Not Triggered";
        }

        /// <summary>
        /// Turns automatic reconnection back on. If the port is already open only the label
        /// changes; otherwise it connects now and repeats the full rediscovery sequence used after
        /// a reconnect.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _autoReconnect = true;
            if (ser.IsConnected())
            {
                UpdateConnectionStatusLabel(true);
            }
            else
            {
                UpdateConnectionStatusLabel(false);
                bool isConnected = ser.Connect();
                if (isConnected)
                {
                    FindAllDevices();
                    ser.Create_Queue();
                    Initialize_SampleRateControls();
                    combBoxRefreshRate_SelectedIndexChanged(null, null);
                    GetAllTemperatures();
                    UpdateDeviceList();
                    UpdateGraphDeviceList();
                }
            }
        }

        /// <summary>
        /// Closes the port and stops timer1's reconnect checks until Connect is chosen again.
        /// </summary>
        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ser.Disconnect();
            UpdateConnectionStatusLabel(false);
            _autoReconnect = false;
        }

        private void btn_ReadAll_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ReadAllDgvRegisters();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads all registers of the selected device, writes each value into its register-map row,
        /// and redraws the bit labels for the current row's register.
        /// </summary>
        private void ReadAllDgvRegisters()
        {
            try
            {
                // The current row picks the register whose bits are drawn and whose value becomes
                // RegisterValue.
                int rowIndex = dgv_Registers.CurrentRow.Index;
                int address = RegMap[rowIndex].RegAddr;
                var device = selectedDevice;
                if (device != null)
                {
                    var regValues = device.ReadAllRegisters();
                    var value = regValues[rowIndex];

                    // Read all the registers and update the datagridview ...
                    for (int i = 0; i < RegMap.Length; i++)
                    {
                        // The lambda runs synchronously through Invoke, so it still sees the
                        // current loop value of i. The register values are assumed to be in
                        // RegMap order.
                        this.Invoke((Action)(() =>
                        {
                            dgv_Registers[2, i].Value = "0x" + regValues[i].ToString("X2");
                        }));
                    }

                    // Bit labels are redrawn only when the register has field descriptions.
                    if (Descriptions(address) != null)
                    {
                        UpdateRegisterBits(Descriptions(address), value);
                    }
                    RegisterValue = value;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        
        /// <summary>
        /// Shows the current row's field descriptions, reads that one register into its row and bit
        /// labels, and loads it into RegisterValue for editing.
        /// </summary>
        private void dgv_Registers_CurrentCellChanged(object sender, EventArgs e)
        {
            this.Invoke((Action)(() =>
            {
                UpdateRegisterDescription();

                // Mono clears the current cell when the grid's window is created.
                if (dgv_Registers.CurrentRow == null)
                {
                    return;
                }
                int rowIndex = dgv_Registers.CurrentRow.Index;

                // Rows beyond RegMap are ignored.
                if (rowIndex < RegMap.Length)       // if not out of bounds
                {
                    int address = RegMap[rowIndex].RegAddr;
                    // With no selected device the row shows 0x00 and RegisterValue becomes 0.
                    int value = 0;
                    var device = selectedDevice;
                    if (device != null)
                    {
                        value = device.ReadRegister((byte)address);
                    }

                    dgv_Registers[2, rowIndex].Value = "0x" + value.ToString("X2");
                    if (Descriptions(address) != null)
                    {
                        UpdateRegisterBits(Descriptions(address), value);
                    }

                    RegisterValue = value;
                }
            }));
        }

        private void btnRegMapWrite_Click(object sender, EventArgs e)
        {
            RegMapWrite();
            tabPageRegMap.Select();
        }

        /// <summary>
        /// Writes RegisterValue to the current row's register, then reads it back so the row and
        /// bit labels show the value the device holds.
        /// </summary>
        private void RegMapWrite()
        {
            int rowIndex = dgv_Registers.CurrentRow.Index;
            int address = RegMap[rowIndex].RegAddr;
            var device = selectedDevice;
            if (device != null)
            {
                device.WriteRegister((byte)address, (byte)RegisterValue);
                RegisterValue = device.ReadRegister((byte)address);
            }

            dgv_Registers[2, rowIndex].Value = "0x" + RegisterValue.ToString("X2");
            UpdateRegisterBits(Descriptions(address), RegisterValue);
        }

        /// <summary>
        /// Clicking a bit label flips it between bold and regular, and sets the matching bit of
        /// RegisterValue to 1 for bold and 0 for regular.
        /// </summary>
        private void lblBit_Click(object sender, EventArgs e)
        {
            Label lblSender = (Label)sender;
            // Splitting the label name at non-digits leaves its digit runs; a name such as "x3"
            // gives an empty string and "3", and only non-empty parts are used as bit indexes.
            string[] splitLblIndex = Regex.Split(lblSender.Name, @"\D+");       // find the string index of the given button

            if (lblSender.Font.Bold == true)
            {
                lblSender.Font = RegularFont;
            }
            else
            {
                lblSender.Font = BoldFont;
            }


            foreach (string value in splitLblIndex)
            {
                if (value != string.Empty)
                {
                    int i = int.Parse(value);
                    // With RegisterValue 0x05 and bit 1 turning bold, clearing gives 0x05 and
                    // setting gives 0x07.
                    RegisterValue &= ~(1 << i);                                      // Zero out the specific bit position.
                    RegisterValue |= Convert.ToInt32(lblSender.Font.Bold) << i;      // Insert the updated bit info.
                }
            }
            //Select the RegMapWrite so that spacebar not triggering (tryed to toggle Bold)
            btnRegMapWrite.Select();
        }

        private void btnRegMapRead_Click(object sender, EventArgs e)
        {
            ReadDgvSelection();
        }

        /// <summary>
        /// Reads the current row's register into RegisterValue and redraws its row and bit labels;
        /// with no device the previous RegisterValue is shown.
        /// </summary>
        private void ReadDgvSelection()
        {
            int rowIndex = dgv_Registers.CurrentRow.Index;
            int address = RegMap[rowIndex].RegAddr;
            var device = selectedDevice;
            if (device != null)
            {
                RegisterValue = device.ReadRegister((byte)address);
            }

            dgv_Registers[2, rowIndex].Value = "0x" + RegisterValue.ToString("X2");
            UpdateRegisterBits(Descriptions(address), RegisterValue);
        }

        /// <summary>
        /// Only flips the menu item's check mark.
        /// </summary>
        private void toggleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            menuItem.Checked = !menuItem.Checked;

        }

        /// <summary>
        /// Read-modify-write of one register field: Mask holds 1s for the bits kept, and the new
        /// value is shifted into the cleared field. For example 0xA3 with Mask 0xF3, ShiftAmount 2
        /// and value 2 gives 0xA3 | 0x08 = 0xAB.
        /// </summary>
        private void RegisterSet(object sender, byte selectedValue)
        {
            RegisterInfo curRegInfo = RegInfo[sender];

            // Callers reach this from control events, with or without a device selected: with none
            // there is nothing to write. An unknown sender throws KeyNotFoundException from RegInfo.
            var device = selectedDevice;
            if (device == null)
            {
                return;
            }
            byte TempRegValue = device.ReadRegister(curRegInfo.RegAddr);
            TempRegValue = (byte)((TempRegValue & curRegInfo.Mask) | (selectedValue << curRegInfo.ShiftAmount));
            device.WriteRegister(curRegInfo.RegAddr, TempRegValue);
        }

        /// <summary>
        /// Extracts the field as the inverse of RegisterSet: bits outside Mask are kept and shifted
        /// down. For 0xAB with Mask 0xF3 and ShiftAmount 2 the result is 0x08 &gt;&gt; 2 = 2. It
        /// reads from selectedDevice, so a device must be selected.
        /// </summary>
        private byte RegisterGet(object sender)
        {
            RegisterInfo curRegInfo = RegInfo[sender];
            byte TempRegValue = selectedDevice.ReadRegister(curRegInfo.RegAddr);
            return (byte)((TempRegValue & ~curRegInfo.Mask) >> curRegInfo.ShiftAmount);
        }

        /// <summary>
        /// Formats a device's reading with three decimals in the chosen unit, or dashes when there
        /// is no device or its status is not 0.
        /// </summary>
        private string GetTemperatureText(OT12 device)
        {
            decimal temperature;
            string temperatureUnit = IsFahrenheit ? "°F" : "°C";

            if (device == null)
            {
                return "---.---" + temperatureUnit;
            }

            var index = device.DeviceIndex;
            if (statuses[index] != 0)
            {
                return "---.---" + temperatureUnit;
            }

            if (IsFahrenheit)
            {
                temperature = Temperature.CelsiusToFahrenheit(temperaturesC[index]);
            }
            else
            {
                temperature = temperaturesC[index];
            }

            // "N3" formats by the current culture and gives three decimals, for example 25.125°C.
            return temperature.ToString("N3") + temperatureUnit;
        }

        /// <summary>
        /// Fills the selected device's labels on the UI thread after the caller returns, with
        /// placeholders when nothing is selected.
        /// </summary>
        private void UpdateDeviceInfo(OT12 device)
        {
            this.BeginInvoke((Action)(() =>
            {
                    if (selectedDevice == null)
                    {
                        lblTemperature.Text = GetTemperatureText(selectedDevice);
                        lblSelectedDevice.Text = "No Devices Found";
                        lblLocationId.Text = "N/A";
                        lblDeviceSatus.Text = "Not Connected";
                    }
                    else
                    {
                        lblTemperature.Text = GetTemperatureText(selectedDevice);
                        lblSelectedDevice.Text = "0x" + device.RomCode.ToString("X12");
                        lblLocationId.Text = "0x" + device.I2CAddress.ToString("X2");
                        bool connected = statuses[selectedDevice.DeviceIndex] == 0;
                        lblDeviceSatus.Text = connected ? "Connected" : "Not Connected";
                    }
            }));
        }

        /// <summary>
        /// Reads register 0 of the device and returns its high and low threshold bits (2 and 3) as
        /// flags.
        /// </summary>
        private (bool high, bool low) IsAlarmTriggered(OT12 device)
        {
            // Note that we need to read the status register before checking the STATUS register
            // as the device automatically sets the TEMP_LO and TEMP_HI flags for to 0 when they're read to be equal to 0 now.
            var status = device.ReadRegister(0);

            var highStatus = getBitValues(status, index_TEMP_HI, index_TEMP_HI);
            var lowStatus = getBitValues(status, index_TEMP_LO, index_TEMP_LO);
            var highAlarm = highStatus == 0x01;
            var lowAlarm = lowStatus == 0x01;

            return (highAlarm, lowAlarm);
        }

        /// <summary>
        /// Reads register 0 of the device and returns its fast-increase and fast-decrease bits (4
        /// and 5) as flags.
        /// </summary>
        private (bool increase, bool decrease) IsSlopeTriggered(OT12 device)
        {
            // Note that we need to read the status register before checking the STATUS register
            // as the device automatically sets the TEMP_LO and TEMP_HI flags for to 0 when they're read to be equal to 0 now.
            var status = device.ReadRegister(0);


            var incStatus = getBitValues(status, index_TEMP_INC_FAST, index_TEMP_INC_FAST);
            var decStatus = getBitValues(status, index_TEMP_DEC_FAST, index_TEMP_DEC_FAST);
            var incAlarm = incStatus == 0x01;
            var decAlarm = decStatus == 0x01;

            return (incAlarm, decAlarm);
        }

        /// <summary>
        /// Returns bits startBit to endBit of x, shifted down to bit 0. The cast to ushort after
        /// the left shift drops bits above endBit, and the right shift drops bits below startBit.
        /// For example x 0x24 with bits 2 to 2: 0x24 &lt;&lt; 13 leaves 0x8000, and &gt;&gt; 15
        /// gives 1.
        /// </summary>
        public int getBitValues(int x, int startBit, int endBit)
        {
            // bit index  : 7 6 5 4 3 2 1 0
            // shiftValues: 7 6 5 4 3 2 1 0  left shift by 7
            // shiftValues: 0 0 0 0 0 i 1 0  right shift by 7
            // shiftValues: 0 0 0 0 0 i 1 0  right shift by start bit
            return (ushort)(((ushort)(x << (15 - endBit))) >> (15 - endBit + startBit));
        }

        /// <summary>
        /// Replaces bits startBit to endBit of a 16-bit value with Bitfieldval. For 0xFF,
        /// Bitfieldval 1, bits 1 to 2, the mask builds as 0xE000, 0x0007, 0x0003, 0x0006, then
        /// 0xFFF9, giving (0xFF &amp; 0xFFF9) | 0x02 = 0xFB.
        /// </summary>
        public int setBitValues(int OriginalRegVal, int Bitfieldval, int startBit, int endBit)
        {
            ushort Mask = 0b1111111111111111;
            ushort ori_Reg = ((ushort)OriginalRegVal);

            //Clear bits within mask
            Mask <<= 15 - endBit;                       // shiftValues: 0 0 1 1 1 1 1 1    left shift by (15 - endBit)
            Mask >>= 15 - endBit;                       // shiftValues: 0 0 0 0 0 1 1 1    right shift by (15 - endBit)
            Mask >>= startBit;                          // shiftValues: 0 0 0 0 0 0 0 1    left shift by startBit
            Mask <<= startBit;                          // shiftValues: 0 0 0 0 0 1 1 0    left shift by shiftBit
            Mask = (ushort)~Mask;                       // shiftValues: 1 1 1 1 1 0 0 1    what we want to use to mask
            return (ushort)((ori_Reg & Mask) | (Bitfieldval << startBit));
        }

        /// <summary>
        /// Adds one register-map row per RegMap entry, in RegMap order, with the value shown as
        /// 0x00 until read; row index and RegMap index then stand for the same register.
        /// </summary>
        private void LoadI2cRegisters()
        {
            dgv_Registers.Rows.Clear();
            foreach (RegisterInfo reg in RegMap)
            {
                dgv_Registers.Rows.Add("0x" + reg.RegAddr.ToString("X2"), reg.RegName, "0x00");
            }
        }

        /// <summary>
        /// Turns the chosen list item into a period code, sets the plot and log interval in
        /// seconds, stores the index for OT12Serial, and sends the code to all devices when
        /// connected.
        /// </summary>
        private void combBoxRefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = combBoxRefreshRate.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            // The list starts at 1 s (TEMP_PERIOD 6) with several sensors and at 0.125 s (3) with
            // one; each further item doubles the period.
            int tempPeriod = index + (ser.Devices.Count > 1 ? 6 : 3);
            // The interval is 2 to the power (code - 6) seconds. For one device, index 0 gives
            // code 3 and 0.125 s; with several devices, index 2 gives code 8 and 4 s.
            selectedInterval = Math.Pow(2, tempPeriod - 6);
            // The plot takes the interval in milliseconds, for example 1000 for 1 s.
            tempPlot.UpdateInterval(selectedInterval * 1000);
            OT12Serial.SampleRateSelectedIndex = index;

            if (ser.IsConnected() && ser.Devices.Count > 0)
            {
                ser.SetTemperatureContinous(0, ser.Devices.Count - 1, tempPeriod);
            }
        }

        /// <summary>
        /// Runs through the OT12Serial.OverWriteSampleRate delegate, which may fire off the UI
        /// thread, so the combo is changed through Invoke.
        /// </summary>
        private void OverWriteSampleRate()
        {
            // Selecting the item restarts the board's stream at that rate.
            this.Invoke((Action)(() => combBoxRefreshRate.SelectedIndex = OT12Serial.SampleRateSelectedIndex));
        }

        /// <summary>
        /// Reads the selected device's settings into the page shown in parent (a tab control, or a
        /// control on a page); only the General page has settings to read.
        /// </summary>
        private void ReadAllVisibleRegisters(object parent)
        {
            var device = selectedDevice;
            // Starts from the selected page of a tab control, or from the given control, and walks
            // up its parents until it reaches a tab page or runs out.
            Control page = parent is TabControl tabs ? tabs.SelectedTab : parent as Control;
            while (page != null && !(page is TabPage))
            {
                page = page.Parent;
            }

            if (device == null || page != tabPageControlPanel)
            {
                return;
            }

            // Each alarm threshold is a pair of registers, high byte first: 0x22 and 0x23 for the
            // high threshold, 0x24 and 0x25 for the low.
            alarmHighValues = (device.ReadRegister(0x22), device.ReadRegister(0x23));
            alarmLowValues = (device.ReadRegister(0x24), device.ReadRegister(0x25));
            // A slope register counts 5 m°C steps, so a raw 10 reads as 50 m°C.
            int slopeIncrease = device.ReadRegister(0x26) * 5;      // m°C per sample
            int slopeDecrease = device.ReadRegister(0x27) * 5;
            // The filter combo must have a RegInfo entry, since RegisterGet looks it up by
            // control.
            byte filter = RegisterGet(cmb_RateOfChangeFilter);
            UpdateAlarmThresholds();

            _internalUpdate = true;
            if (IsFahrenheit)
            {
                // Slope rates convert by 1.8 alone, so 50 m°C shows as 90 m°F.
                nud_SlopeIncreaseTH.ValueFloat = slopeIncrease * 1.8;
                nud_SlopeDecreaseTH.ValueFloat = slopeDecrease * 1.8;
            }
            else
            {
                nud_SlopeIncreaseTH.Value = slopeIncrease;
                nud_SlopeDecreaseTH.Value = slopeDecrease;
            }

            // A field value beyond the combo's items leaves the current choice unchanged.
            if (filter < cmb_RateOfChangeFilter.Items.Count)
            {
                cmb_RateOfChangeFilter.SelectedIndex = filter;
            }
            _internalUpdate = false;
        }

        /// <summary>
        /// An alarm register pair holds a 16-bit two's complement value, 0.005 °C a step: 0x7FFF is
        /// 163.835 °C and 0x8000 is -163.840 °C.
        /// </summary>
        private decimal RegisterValuesToTemperature((byte tempHigh, byte tempLow) values)
        {
            // The high byte is shifted above the low byte and the 16 bits are read as a signed
            // short, so 0xF8 and 0x30 give -2000 steps, or -10.000 °C.
            return (short)(values.tempHigh << 8 | values.tempLow) * 0.005m;
        }

        /// <summary>
        /// Lists the field, name and description of each entry for the current register-map row, or
        /// leaves the list empty when there is no valid row.
        /// </summary>
        private void UpdateRegisterDescription()
        {
            dgv_RegDes.Rows.Clear();
            var row = dgv_Registers.CurrentRow;
            if (row == null || row.Index >= RegMap.Length)
            {
                return;
            }

            foreach (var description in RegMap[row.Index].RegDescriptions.list)
            {
                dgv_RegDes.Rows.Add(description.field, description.name, description.description);
            }
        }

        /// <summary>
        /// Names each bit label after the field that holds that bit ("Bit[5:0]" holds bits 5 to 0),
        /// bold when the bit is 1.
        /// </summary>
        private void UpdateRegisterBits(RegisterFieldDescriptions descriptions, int value)
        {
            // A bit with no field covering it keeps the default name BIT_i.
            for (int i = 0; i < 8; i++)
            {
                string name = "BIT_" + i;
                foreach (var description in descriptions.list)
                {
                    var bits = Regex.Matches(description.field, @"\d+");
                    // The first and last numbers in a field give its top and bottom bits, so
                    // "Bit[7]" covers only bit 7. A later description covering the same bit
                    // replaces an earlier one.
                    if (i <= int.Parse(bits[0].Value) && i >= int.Parse(bits[bits.Count - 1].Value))
                    {
                        name = description.name;
                    }
                }
                bitLabels[i].Text = name;
                bitLabels[i].Font = getBitValues(value, i, i) == 1 ? BoldFont : RegularFont;
            }
        }

        /// <summary>
        /// Parses the threshold typed for the button's Tag, converts it to °C, checks it against
        /// minTempC and maxTempC, and writes it as two bytes to the selected device.
        /// </summary>
        private void btnAlarmSet_Click(object sender, EventArgs e)
        {
            var device = selectedDevice;
            if (device == null)
            {
                return;
            }

            // A Tag of "High" picks the high threshold box and registers; any other Tag picks the
            // low ones.
            bool high = (string)((Control)sender).Tag == "High";
            string text = high ? textBoxAlarmHighSet.Text : textBoxAlarmLowSet.Text;
            // Parsing uses the invariant culture, so the decimal point is always '.', matching the
            // text UpdateAlarmThresholds writes.
            if (!decimal.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimal value))
            {
                MessageBox.Show("Please enter the alarm threshold as a number.", "Invalid Alarm Threshold");
                return;
            }

            decimal valueC = IsFahrenheit ? Temperature.FahrenheitToCelsius(value) : value;
            if (valueC < minTempC || valueC > maxTempC)
            {
                string unit = IsFahrenheit ? "°F" : "°C";
                decimal min = IsFahrenheit ? Temperature.CelsiusToFahrenheit(minTempC) : minTempC;
                decimal max = IsFahrenheit ? Temperature.CelsiusToFahrenheit(maxTempC) : maxTempC;
                MessageBox.Show("The alarm threshold must lie between " + min + unit + " and " + max + unit + ".", "Invalid Alarm Threshold");
                return;
            }

            // The threshold is stored in 0.005 °C steps, rounded away from zero on a tie. For
            // example 30 °C gives 6000 = 0x1770, written as 0x17 then 0x70; -10 °C gives -2000,
            // written as 0xF8 and 0x30.
            short steps = (short)Math.Round(valueC / 0.005m, MidpointRounding.AwayFromZero);
            (byte tempHigh, byte tempLow) values = ((byte)(steps >> 8), (byte)steps);
            byte address = high ? (byte)0x22 : (byte)0x24;
            device.WriteRegister(address, values.tempHigh);
            device.WriteRegister((byte)(address + 1), values.tempLow);

            // The cache is updated with the bytes written, and the box is then reformatted from
            // it.
            if (high)
            {
                alarmHighValues = values;
            }
            else
            {
                alarmLowValues = values;
            }
            UpdateAlarmThresholds();
        }

        private void textBoxAlarmHighSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marking the key handled keeps the Enter character out of the text box before the
                // high threshold is set.
                e.Handled = true;
                btnAlarmSet_Click(btnAlarmHighSet, e);
            }
        }

        private void textBoxAlarmLowSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marking the key handled keeps the Enter character out of the text box before the
                // low threshold is set.
                e.Handled = true;
                btnAlarmSet_Click(btnAlarmLowSet, e);
            }
        }

        private void btnSlopeSet_Click(object sender, EventArgs e)
        {
            SetSlopeThreshold((string)((Control)sender).Tag);
        }

        /// <summary>
        /// The control's Tag, "Increase" or "Decrease", picks which threshold is written.
        /// </summary>
        private void nud_SlopeThreshold_ValueChanged(object sender, EventArgs e)
        {
            // As with the other register controls, a change by the user is written at once; values
            // that the program shows (_internalUpdate) are not written back.
            if (!_internalUpdate)
            {
                SetSlopeThreshold((string)((Control)sender).Tag);
            }
        }

        /// <summary>
        /// Writes the Increase or Decrease threshold, in 5 m°C steps, to the selected device.
        /// </summary>
        private void SetSlopeThreshold(string tag)
        {
            var device = selectedDevice;
            if (device == null)
            {
                return;
            }

            // Any Tag other than "Increase" selects the decrease threshold and register 0x27.
            bool increase = tag == "Increase";
            var nud = increase ? nud_SlopeIncreaseTH : nud_SlopeDecreaseTH;
            // A rate converts from m°F by 1.8 alone.
            decimal slopeC = IsFahrenheit ? (decimal)nud.ValueFloat / 1.8m : nud.Value;
            if (slopeC > maxslopeC)
            {
                MessageBox.Show("The threshold must not exceed " + maxslopeC + " m°C per sample.", "Invalid Threshold");
                return;
            }
            device.WriteRegister(increase ? (byte)0x26 : (byte)0x27, (byte)Math.Round(slopeC / 5, MidpointRounding.AwayFromZero));
        }

        private void cmb_RateOfChangeFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Program changes, no selected device and a cleared selection write nothing.
            if (_internalUpdate || selectedDevice == null || cmb_RateOfChangeFilter.SelectedIndex < 0)
            {
                return;
            }
            RegisterSet(cmb_RateOfChangeFilter, (byte)cmb_RateOfChangeFilter.SelectedIndex);
        }

        /// <summary>
        /// Plotting only sets a flag; the poll thread and timer2 add points while it is true.
        /// </summary>
        private void btnGraphStart_Click(object sender, EventArgs e)
        {
            plotting = true;
            btnGraphStart.Enabled = false;
            btnGraphStop.Enabled = true;
        }

        private void btnGraphStop_Click(object sender, EventArgs e)
        {
            StopPlotting();
        }

        /// <summary>
        /// Clears the flag and swaps the enabled buttons; points already plotted stay on the chart.
        /// </summary>
        private void StopPlotting()
        {
            plotting = false;
            btnGraphStart.Enabled = true;
            btnGraphStop.Enabled = false;
        }

        private void btnGraphReset_Click(object sender, EventArgs e)
        {
            tempPlot.Reset();
        }

        private void cmbBoxGraphPlotDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items read "30 Seconds" to "200 Seconds".
            tempPlot.SetXAxisLimit(0, int.Parse(cmbBoxGraphPlotDuration.SelectedItem.ToString().Split(' ')[0]));
        }

        private void btnPlotSave_Click(object sender, EventArgs e)
        {
            tempPlot.SavePlotData();
        }

        private void dgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a Plot tick at once, so that CellValueChanged follows the click.
            if (dgv_Graph_Devices.IsCurrentCellDirty)
            {
                dgv_Graph_Devices.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// A change to a Plot tick by the user refreshes series visibility; the fills made by
        /// UpdateGraphDeviceList are skipped through _internalUpdate.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!_internalUpdate && e.RowIndex >= 0 && e.ColumnIndex == Plot.Index)
            {
                UpdateDevicePlotVisibility();
            }
        }

        /// <summary>
        /// Sets every row's Plot tick to the select-all state, then applies the ticks to the plot
        /// series.
        /// </summary>
        private void chkBoxPlotSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgv_Graph_Devices.Rows)
            {
                row.Cells[Plot.Index].Value = chkBoxPlotSelectAll.Checked;
            }
            UpdateDevicePlotVisibility();
        }

        private void UpdateDevicePlotVisibility()
        {
            // Builds one flag per row in grid order; only a tick value equal to true shows its
            // series, so a null or false cell hides it.
            tempPlot.UpdateSeriesVisibility(dgv_Graph_Devices.Rows.Cast<DataGridViewRow>()
                .Select(row => true.Equals(row.Cells[Plot.Index].Value)).ToList());
        }

        /// <summary>
        /// Turns file logging off, or, once the user has chosen a CSV file, stores the current
        /// device list and writes the device list and column header before enabling. Later rows
        /// follow the stored list even after a rescan.
        /// </summary>
        private void fileLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fileLog.Enabled)
            {
                fileLog.Disable();
                fileLoggingToolStripMenuItem.Checked = false;
            }
            else if (fileLog.SelectCSVFile("MAX30210EVKit_Log"))
            {
                loggingDevices = ser.Devices.ToList();
                fileLog.WriteDeviceList(loggingDevices);
                fileLog.WriteTempLogHeader(loggingDevices);
                fileLog.Enable();
                fileLoggingToolStripMenuItem.Checked = true;
            }
        }

        private void microSDLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ser.IsConnected() || ser.Devices.Count == 0)
            {
                MessageBox.Show("Connect the EV kit and find its sensors before setting up microSD logging.", "MicroSD Logging");
                return;
            }

            // The dialog gets the serial link and the texts of the current rate options; the using
            // block disposes it once it closes.
            using (var dialog = new SDLogging(ser, combBoxRefreshRate.Items.Cast<object>().Select(item => item.ToString()).ToArray()))
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Flips the clicked Plot cell itself; setting the value raises CellValueChanged, which
        /// updates the series.
        /// </summary>
        private void dgv_Graph_Devices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a Plot box ticks or clears it at once (see SelectionChanged).
            if (Plot.ReadOnly && e.RowIndex >= 0 && e.ColumnIndex == Plot.Index)
            {
                var cell = dgv_Graph_Devices[e.ColumnIndex, e.RowIndex];
                // Any value other than true, null included, becomes true, and true becomes false.
                cell.Value = !true.Equals(cell.Value);
            }
        }

        private void dgv_Graph_Devices_SelectionChanged(object sender, EventArgs e)
        {
            // The grid's own edit of a check box under Mono reaches the cell's value only at the
            // next click, so the Plot boxes are left to CellClick. This runs as the rows are
            // added, before any click.
            Plot.ReadOnly = true;
        }

        private void maximTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of page ends any move or resize of the form, as maximTabControl_Selected
            // does for the pages that read the device.
            formMoving = false;
        }
    }
}
