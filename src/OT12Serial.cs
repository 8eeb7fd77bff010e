/*
 * Finds a board by USB vendor and product id through WMI and opens its serial port. It then
 * exchanges text commands and bracketed reply lines with the board. A background loop,
 * DataHandler, polls the port while connected. It routes each line by its two-character prefix
 * into one of eight concurrent queues and sets the ManualResetEvent tied to that prefix. Each
 * request method resets a handle, sends a command, waits up to waitTime on the handle, then
 * dequeues and parses. Replies only arrive if dataHandler_Thread has been started after
 * construction. The handles are static, so all instances share them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Management;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace MAX30210EVKit
{
    /// <summary>
    /// One instance owns one SerialPort and its reply queues. Every request method blocks the
    /// calling thread while it waits for replies that DataHandler queues from its own thread.
    /// </summary>
    public class OT12Serial
    {
        #region Variable
        /// <summary>
        /// Configured and opened by ConnectCOMPort. DataHandler reads from it on its own thread,
        /// and SendCommand writes to it from the caller's thread.
        /// </summary>
        public SerialPort serialPort;
        /// <summary>
        /// Set by FindDevices from the count line, and left at 0 when that line is not a plain
        /// integer.
        /// </summary>
        public int device_count;
        /// <summary>
        /// Reallocated on each GetTemperatureContinous call to end - start + 1; it is the number of
        /// stream lines a call needs before it reads any.
        /// </summary>
        int streamDeviceCount;
        /// <summary>
        /// These arrays are replaced on every GetTemperatureContinous call, so a caller holding
        /// arrays from an earlier call keeps its own copies untouched.
        /// </summary>
        decimal[] temps;
        int[] statuses, alarms;
        /// <summary>
        /// Created in the constructor but not started there; until Start is called, no reply
        /// reaches any queue and every wait times out.
        /// </summary>
        public Thread dataHandler_Thread;
        
        //Sample rate index for UI
        public static int SampleRateSelectedIndex = 0;
        //Sample rate setting
        public static System.Action OverWriteSampleRate;

        // To hold task in the receive queue
        //1. Continuous stream of temp
        public ConcurrentQueue<string> tempStream_Q;
        //2. Get Devices command response
        public ConcurrentQueue<string> getDevices_Q;
        //3. Get Devices count response
        public ConcurrentQueue<string> getDeviceCount_Q;
        //4. Get temp response
        public ConcurrentQueue<string> getTemp_Q;
        //5. get and set reg response
        public ConcurrentQueue<string> reg_Q;
        //6. get SD status
        public ConcurrentQueue<string> getSDStatus_Q;
        //7. Get settings
        public ConcurrentQueue<string> getSettings_Q;
        //8. Save SD
        public ConcurrentQueue<string> saveSD_Q;
        
        // Event to hold program execution until response is received
        static object expectedEchoLock = new object();
        /// <summary>
        /// Released by four kinds of line: "s0" count, "g0"/"g2" settings, "g1" SD log and "f0" SD
        /// status. A reply of any of these kinds also releases a waiter expecting another kind.
        /// </summary>
        static ManualResetEvent expectedEchoReceived = new ManualResetEvent(false);
        static object expectedEchoLockStream = new object();
        /// <summary>
        /// Set for every "a0" stream line. Waiting_for_Response_Stream waits on it, but
        /// GetTemperatureContinous checks the queue count instead.
        /// </summary>
        static ManualResetEvent expectedEchoReceivedStream = new ManualResetEvent(false);
        static object expectedEchoLockReg = new object();
        /// <summary>
        /// Set by both "g3" and "r0" lines, which share reg_Q. The register readers therefore take
        /// whichever of these comes first.
        /// </summary>
        static ManualResetEvent expectedEchoReceivedReg = new ManualResetEvent(false);
        static object expectedEchoLockGetTemp = new object();
        /// <summary>
        /// Set by each "t0" line, for both the single-device and the range temperature requests.
        /// </summary>
        static ManualResetEvent expectedEchoReceivedGetTemp = new ManualResetEvent(false);
        static object expectedEchoLockFindDevice = new object();
        /// <summary>
        /// Set by each "s1" device line; FindDevices resets it but polls getDevices_Q rather than
        /// waiting on it.
        /// </summary>
        static ManualResetEvent expectedEchoReceivedFindDevice = new ManualResetEvent(false);

        /// <summary>
        /// Each flag records the result of the latest wait on its handle, overwritten by the next
        /// call.
        /// </summary>
        bool echo_status;
        bool echo_statusStream;
        bool echo_statusReg;
        bool echo_statusGetTemp;
        bool echo_statusFindDevice;

        /// <summary>
        /// Must run before the matching SendCommand. A manual-reset handle stays set after an
        /// earlier reply, so without the reset the next wait would return true at once and read a
        /// stale or empty queue.
        /// </summary>
        public static void WaitHandle_Reset()
        {
            lock (expectedEchoLock)
            {
                expectedEchoReceived.Reset();
            }
        }
        /// <summary>
        /// Same reset as WaitHandle_Reset, for the stream handle that "a0" lines set.
        /// </summary>
        public static void WaitHandle_Reset_Stream()
        {
            lock (expectedEchoLockStream)
            {
                expectedEchoReceivedStream.Reset();
            }
        }
        /// <summary>
        /// Reset for the handle shared by "g3" and "r0" lines; call it before sending a register
        /// read.
        /// </summary>
        public static void WaitHandle_Reset_Reg()
        {
            lock (expectedEchoLockReg)
            {
                expectedEchoReceivedReg.Reset();
            }
        }
        /// <summary>
        /// Reset for the "t0" handle. The range temperature read also calls it after each line so
        /// the next wait needs a new line.
        /// </summary>
        public static void WaitHandle_Reset_GetTemp()
        {
            lock (expectedEchoLockGetTemp)
            {
                expectedEchoReceivedGetTemp.Reset();
            }
        }
        /// <summary>
        /// Reset for the "s1" handle used by device discovery.
        /// </summary>
        public static void WaitHandle_Reset_FindDevice()
        {
            lock (expectedEchoLockFindDevice)
            {
                expectedEchoReceivedFindDevice.Reset();
            }
        }

        /// <summary>
        /// Blocks for up to waitTime ms (3000) and returns false on timeout. Because the handle is
        /// manual-reset, a true result leaves it set, so repeated calls return true until it is
        /// reset.
        /// </summary>
        public bool Waiting_for_Response()
        {
            echo_status = expectedEchoReceived.WaitOne(waitTime);
            return echo_status;
        }
        /// <summary>
        /// Same timed wait as Waiting_for_Response, on the stream handle.
        /// </summary>
        public bool Waiting_for_Response_Stream()
        {
            echo_statusStream = expectedEchoReceivedStream.WaitOne(waitTime);
            return echo_statusStream;
        }
        /// <summary>
        /// Same timed wait, on the register handle; ReadRegisters relies on it staying set between
        /// lines.
        /// </summary>
        public bool Waiting_for_Response_Reg()
        {
            echo_statusReg = expectedEchoReceivedReg.WaitOne(waitTime);
            return echo_statusReg;
        }
        /// <summary>
        /// Same timed wait, on the "t0" handle.
        /// </summary>
        public bool Waiting_for_Response_GetTemp()
        {
            echo_statusGetTemp = expectedEchoReceivedGetTemp.WaitOne(waitTime);
            return echo_statusGetTemp;
        }
        /// <summary>
        /// Same timed wait, on the "s1" handle.
        /// </summary>
        public bool Waiting_for_Response_FindDevice()
        {
            echo_statusFindDevice = expectedEchoReceivedFindDevice.WaitOne(waitTime);
            return echo_statusFindDevice;
        }


        /// <summary>
        /// Vid and Pid are formatted into the "USB\VID_{0}&amp;PID_{1}" prefix that ScanCOMPorts
        /// compares against each WMI DeviceID.
        /// </summary>
        string Vid = "0B6A";
        string Pid = "0042";
        /// <summary>
        /// Becomes Connected only after a successful Open. IsConnected needs both this flag and an
        /// open port, so a port closed elsewhere still reads as disconnected.
        /// </summary>
        PortState connectState = PortState.Disconnected;
        
        /// <summary>
        /// Looked up by the romCode overloads and by GetSettings. FindDevices returns a new list
        /// and does not fill this one, so the caller must assign it.
        /// </summary>
        public List<OT12> Devices = new List<OT12>();

        //Set this value to wait for enough time for MCU to respond.
        int waitTime = 3000;

        /// <summary>
        /// Holds the last stream line dequeued by GetTemperatureContinous; it is cleared at the
        /// start of each call.
        /// </summary>
        string continousResponse = "";
        /// <summary>
        /// Cleared at the start of every ReadLine, so it holds the latest line read, or "" when
        /// none was waiting.
        /// </summary>
        public string recievedMessage = "";
        /// <summary>
        /// Loop condition of DataHandler; nothing here sets it false, so the loop runs until an
        /// exception ends it or the process exits.
        /// </summary>
        bool isTempThread_Active = true;

        #endregion
        #region Connect_Disconnect
        /// <summary>
        /// Builds the port, the queues and the reader thread. The port is opened later by Connect
        /// and the thread is started later by its caller.
        /// </summary>
        public OT12Serial()
        {
            serialPort = new SerialPort();
            Create_Queue();
            // As a background thread it does not keep the process alive. Highest priority lets it
            // drain replies promptly while request methods sleep and wait.
            dataHandler_Thread = new Thread(() => DataHandler())
            {
                Name = "dataHandler_Thread",
                Priority = ThreadPriority.Highest,
                IsBackground = true,
            };
            isTempThread_Active = true;
        }

        /// <summary>
        /// Replaces all eight queues with empty ones. Any reply already queued is dropped, and
        /// DataHandler enqueues into the new instances from then on.
        /// </summary>
        public void Create_Queue()
        {
            try
            {
                Console.WriteLine("Q is Created");
                tempStream_Q = new ConcurrentQueue<string>();
                getTemp_Q = new ConcurrentQueue<string>();
                getDevices_Q = new ConcurrentQueue<string>();
                getDeviceCount_Q = new ConcurrentQueue<string>();
                reg_Q = new ConcurrentQueue<string>();
                getSDStatus_Q = new ConcurrentQueue<string>();
                getSettings_Q = new ConcurrentQueue<string>();
                saveSD_Q = new ConcurrentQueue<string>();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Tries each matching port in the order WMI lists them. Any stops at the first port that
        /// opens, and the result is false when no port matches or none opens.
        /// </summary>
        public bool Connect()
        {
            string[] availableSerialPorts= FindOT07SerialPorts();
            return availableSerialPorts.Length != 0 && availableSerialPorts.Any(ConnectCOMPort);
        }

        /// <summary>
        /// Polls instead of blocking: ReadLine returns "" when no bytes are waiting. The loop
        /// sleeps 2 ms after an empty read and 3 ms while disconnected, so it keeps running across
        /// reconnects.
        /// </summary>
        public void DataHandler()
        {
            try
            {
                while (isTempThread_Active)
                {
                    if (IsConnected())
                    {

                        string response = ReadLine();

                        // Strips CR and LF, because the board's line ends may leave a "\r" or "\n"
                        // that would break the prefix checks and the comparison with "".
                        response = response.Replace("\r", string.Empty).Replace("\n", string.Empty);

                        if (response != "")
                        {
                            // The cases are tried top to bottom, so the first prefix that matches
                            // wins. Lines with none of these prefixes are dropped without queueing
                            // or signalling.
                            switch (response)
                            {
                                //Check for 1st character to filter out each task
                                case var _ when response.StartsWith("a0"):
                                    // Replace removes every "a0: " in the line, not only the
                                    // prefix. For example, "a0: [2] [24.1] [0] [1]" is queued as
                                    // "[2] [24.1] [0] [1]".
                                    response = response.Replace("a0: ", "");
                                    tempStream_Q.Enqueue(response);
                                    // The line is queued before the handle is set, so a waiter
                                    // released by Set always finds it in the queue.
                                    expectedEchoReceivedStream.Set();
                                    break;
                                case var _ when response.StartsWith("t0"):
                                    response = response.Replace("t0: ", "");
                                    getTemp_Q.Enqueue(response);
                                    expectedEchoReceivedGetTemp.Set();
                                    break;
                                case var _ when response.StartsWith("s1"):
                                    response = response.Replace("s1: ", "");
                                    getDevices_Q.Enqueue(response);
                                    expectedEchoReceivedFindDevice.Set();
                                    break;
                                case var _ when response.StartsWith("s0"):
                                    response = response.Replace("s0: ", "");
                                    getDeviceCount_Q.Enqueue(response);
                                    expectedEchoReceived.Set();
                                    break;
                                // "g3" lines come from the all-registers command "g" and "r0"
                                // lines from "r". Both go to reg_Q, so the register readers cannot
                                // tell them apart.
                                case var _ when response.StartsWith("g3"):
                                    response = response.Replace("g3: ", "");
                                    reg_Q.Enqueue(response);
                                    expectedEchoReceivedReg.Set();
                                    break;
                                case var _ when response.StartsWith("r0"):
                                    response = response.Replace("r0: ", "");
                                    reg_Q.Enqueue(response);
                                    expectedEchoReceivedReg.Set();
                                    break;
                                // Both "g0" and "g2" prefixes are stripped and queued together for
                                // GetSettings. "g2" lines therefore also land in getSettings_Q.
                                case var _ when response.StartsWith("g0") || response.StartsWith("g2"):
                                    response = response.Replace("g0: ", "");
                                    response = response.Replace("g2: ", "");
                                    getSettings_Q.Enqueue(response);
                                    expectedEchoReceived.Set();
                                    break;
                                case var _ when response.StartsWith("g1"):
                                    response = response.Replace("g1: ", "");
                                    saveSD_Q.Enqueue(response);
                                    expectedEchoReceived.Set();
                                    break;
                                case var _ when response.StartsWith("f0"):
                                    response = response.Replace("f0: ", "");
                                    getSDStatus_Q.Enqueue(response);
                                    expectedEchoReceived.Set();
                                    break;
                            }
                        }
                        else
                        {
                            // Short sleep when the read returned nothing, to avoid spinning at
                            // full speed on an idle port.
                            Thread.Sleep(2);
                        }
                    }
                    else
                    {
                        Thread.Sleep(3);
                    }
                }
                
            }
            catch(Exception ex)
            {
                // Any exception ends the while loop, and with it the thread. No restart happens
                // here, so later waits all time out.
                Console.WriteLine(ex.Message);
            }
        }
        
        /// <summary>
        /// Closing the port also makes IsConnected false, so DataHandler idles and SendCommand
        /// drops commands until Connect succeeds again.
        /// </summary>
        public void Disconnect()
        {
            serialPort.Close();
            connectState = PortState.Disconnected;
        }

        public bool IsConnected()
        {
            return serialPort.IsOpen && connectState == PortState.Connected;
        }

        /// <summary>
        /// Opens the port as 115200 baud, 8 data bits, no parity and one stop bit, with no
        /// handshake and DTR and RTS asserted. If Open throws, it returns false and leaves
        /// connectState unchanged.
        /// </summary>
        private bool ConnectCOMPort(string portName)
        {
            // put ReadLine & WriteLine time outs way up high—we should be getting responses from the controller promptly, and if they take more
            // than 5 seconds to respond something is wrong. This probably won't ever matter except in weird cases as we always do
            // ReadLine if we're sure we've got the right data there, but let's be really careful about it.
            serialPort.ReadTimeout = 5000;
            serialPort.WriteTimeout = 5000;

            serialPort.PortName = portName;
            serialPort.BaudRate = 115200;
            serialPort.DataBits = 8;
            serialPort.Parity = Parity.None;
            serialPort.StopBits = StopBits.One;

            serialPort.Handshake = Handshake.None;
            serialPort.DtrEnable = true;
            serialPort.RtsEnable = true;
            
            Thread.Sleep(10);
            bool open = true;
            
            // Opening Serial port
            try { serialPort.Open(); }
            catch (Exception) { open = false; }

            if (open)
            {
                // After the short settle delay, old bytes are discarded so that output sent before
                // this connection is not parsed as replies to new commands.
                Thread.Sleep(15);
                serialPort.DiscardInBuffer();
                connectState = PortState.Connected;
            }
            return open;
        }
        #endregion

        #region Device_Commands

        // Finding Sensor Device on the board for monitoring
        // Example Tx: s
        //         Rx: 2 devices:
        //             [0]: [123] [1, 25, 33, 45, 33] [100A330455555555]
        //             [1]: [124] [1, 25, 33, 45, 33] [200FFF0455555555]
        public List<OT12> FindDevices()
        {
            // Returns an empty list when not connected or when the count line does not arrive
            // within waitTime. It also returns an empty list when the count line is not a plain
            // integer after " devices:" is removed, for example "2 devices:" becomes "2". A device
            // line without exactly three bracketed fields is skipped, so the result can hold fewer
            // than device_count entries.
            string response = "";
            List<OT12> devices = new List<OT12>();

            if (!IsConnected())
                return devices;

            // Both handles are reset: the count reply sets the shared handle and the device lines
            // set the "s1" handle.
            WaitHandle_Reset();
            WaitHandle_Reset_FindDevice();
            SendCommand("s");

            // Only the count line is awaited on its handle. The per-device lines are read from the
            // queue after a fixed delay.
            bool echo_status = Waiting_for_Response();

            if (echo_status == true)
            {
                getDeviceCount_Q.TryDequeue(out response);
                response = response.Replace(" devices:", string.Empty);
                // This 1500 ms delay gives the "s1" lines time to arrive; a line that has not
                // arrived by then is awaited below, up to the wait time.
                Thread.Sleep(1500);

                device_count = 0;
                if (int.TryParse(response, out device_count) == false)
                    return devices;

                // string array to update temperature sensor info.
                Regex rx = new Regex(@"\[(.*?)\]", RegexOptions.IgnoreCase);

                for (int i = 0; i < device_count; i++)
                {
                    // SpinUntil retries TryDequeue until a line appears or waitTime passes. The
                    // lambda writes the dequeued line into response. A timed-out slot is skipped
                    // rather than ending the loop.
                    if (echo_status && SpinWait.SpinUntil(() => getDevices_Q.TryDequeue(out response), waitTime))
                    {
                        MatchCollection matches = rx.Matches(response);
                        if (matches.Count == 3)
                        {
                            var charsToRemove = new char[] { '[', ']' };

                            string DeviceIndex = matches[0].Value.Trim(charsToRemove);
                            string ADDR7 = matches[1].Value.Trim(charsToRemove);
                            string UID = matches[2].Value.Trim(charsToRemove);

                            // All three fields are parsed as hex. For "[1] [4A] [12AB]" this gives
                            // index 1, address 0x4A (74) and UID 0x12AB (4779). A non-hex field
                            // throws FormatException, which is not caught here.
                            int deviceIndex = Convert.ToInt32(DeviceIndex, 16);
                            byte add7 = Convert.ToByte(ADDR7, 16);
                            ulong uid = Convert.ToUInt64(UID, 16);

                            devices.Add(new OT12(deviceIndex, add7, uid, this));
                        }
                    }
                }
            }
            return devices;
        }


        // Request for Temperature data for Temperature reading once manually
        // Example Tx: t right(or Enter)
        //         Rx: t0: [0] [23.8] [1]
        public (decimal, int, int) GetTemperature(int deviceIndex)                  
        {
            // Status 2, alarm 1 and temperature 0 are returned when no reply comes, when the reply
            // has fewer than four bracketed fields, or when its index differs from deviceIndex.
            // The command is "t" followed by the decimal index, with no space.
            decimal temp = 0;
            int status = 2;  //Default error flag
            int alarm = 1; //Default error flag
            string response = "";

            WaitHandle_Reset_GetTemp();
            SendCommand("t" + deviceIndex);

            if (Waiting_for_Response_GetTemp())
            {
                getTemp_Q.TryDequeue(out response);
                if (response != null)
                {
                    Regex rx = new Regex(@"\[(.*?)\]", RegexOptions.IgnoreCase);
                    MatchCollection matches = rx.Matches(response);
                    if (matches.Count >= 4)
                    {
                        var charsToRemove = new char[] { '[', ']' };

                        // Field order is index, temperature, alarm, status: the third bracket is
                        // the alarm and the fourth the status.
                        string s_index = matches[0].Value.Trim(charsToRemove);
                        string s_temp = matches[1].Value.Trim(charsToRemove);
                        string s_alarm = matches[2].Value.Trim(charsToRemove);
                        string s_status = matches[3].Value.Trim(charsToRemove);

                        int index = Convert.ToInt32(s_index, 16);
                        // The board sends a dot as the decimal separator, whatever the culture.
                        temp = Convert.ToDecimal(s_temp, CultureInfo.InvariantCulture);
                        int status1 = Convert.ToInt32(s_status);
                        int alarm1 = Convert.ToInt32(s_alarm);

                        // The reading is accepted only for the device asked for. "[3] [25.5] [0]
                        // [1]" for device 3 gives (25.5, 1, 0); for device 2 the same line gives
                        // (0, 2, 1).
                        temp = index == deviceIndex ? temp : decimal.Zero;
                        status = index == deviceIndex ? status1 : 2;
                        alarm = index == deviceIndex ? alarm1 : 1;
                    }
                }
            }
            return (temp, status, alarm);
        }

        // Request for Temperature data for Temperature continous reading manually once
        // Example Tx: t startIndex endIndex
        //         Rx: t 0: [0] [23.8] [1]
        //             t 1: [1] [25.2] [1]
        public (decimal[] temperaturesC, int[] statuses, int[] alarms) GetTemperature(int startDeviceIndex, int endDeviceIndex)
        {
            // For start 2 and end 5 this gives 4 slots. Slot j holds the reply for device
            // start + j.
            int device_Count = endDeviceIndex - startDeviceIndex + 1;
            // With end equal to start - 1 the arrays are empty, and a lower end makes the size
            // negative, so the allocation throws.
            decimal[] temps = new decimal[device_Count];
            int[] statuses = new int[device_Count];
            int[] alarms = new int[device_Count];
            string response = "";

            WaitHandle_Reset_GetTemp();
            // The start index is sent in decimal but the end index in hex. For start 2 and end 12
            // the command is "t 2 C".
            SendCommand("t " + startDeviceIndex + " " + endDeviceIndex.ToString("X"));

            // If even the first line misses waitTime, all three arrays come back null. Once it
            // arrives, every slot is filled, and a missing or short line leaves status 1,
            // temperature 0 and alarm 0 in its slot.
            if (Waiting_for_Response_GetTemp())
            {
                for (int j = 0; j < device_Count; j++)
                {
                    // The first pass waits on the handle that was already set, so it does not
                    // block. A line already queued is taken without a wait: lines that arrived
                    // together set the handle only once before its reset.
                    bool echo_statusGetTemp = !getTemp_Q.IsEmpty || Waiting_for_Response_GetTemp();
                    // Resetting after each check means the next wait needs a new Set, that is, a
                    // new line from DataHandler.
                    WaitHandle_Reset_GetTemp();

                    if (echo_statusGetTemp)
                    {
                        getTemp_Q.TryDequeue(out response);
                        if (response != null)
                        {
                            Regex rx = new Regex(@"\[(.*?)\]", RegexOptions.IgnoreCase);
                            MatchCollection matches = rx.Matches(response);

                            if (matches.Count >= 4)
                            {
                                var charsToRemove = new char[] { '[', ']' };

                                string s_index = matches[0].Value.Trim(charsToRemove);
                                string s_temp = matches[1].Value.Trim(charsToRemove);
                                string s_alarm = matches[2].Value.Trim(charsToRemove);
                                string s_status = matches[3].Value.Trim(charsToRemove);

                                int index = Convert.ToInt32(s_index, 16);
                                decimal temp = Convert.ToDecimal(s_temp, CultureInfo.InvariantCulture);
                                int status = Convert.ToInt32(s_status);
                                int alarm = Convert.ToInt32(s_alarm);

                                // A line whose index is not start + j gives temperature 0, status
                                // 2 and alarm 1 in slot j.
                                temps[j] = index == startDeviceIndex + j ? temp : decimal.Zero;
                                statuses[j] = index == startDeviceIndex + j ? status : 2;
                                alarms[j] = index == startDeviceIndex + j ? alarm : 1;
                            }
                            else
                            {
                                statuses[j] = 1;
                                //Invalid data length
                            }
                        }
                        else
                        {
                            statuses[j] = 1;//Response is empty
                        }
                    }
                    else
                    {
                        statuses[j] = 1;//Response is empty
                    }
                }
            }
            else//No response
            {
                temps = null;
                statuses = null;
                alarms = null;
            }
            return (temps, statuses, alarms);
        }

        // Request for Continous Temperature reading readings from connected Sensor
        // Example Tx: a startIndex endIndex Period(0-C9)
        public void SetTemperatureContinous(int startDeviceIndex, int endDeviceIndex, int tempPeriod)
        {
            // Sends no reply wait: the stream lines arrive later as "a0" lines and are read
            // through GetTemperatureContinous. For start 0, end 12 and period 100 the command is
            // "a 0 C 64".
            SendCommand("a " + startDeviceIndex + " " + endDeviceIndex.ToString("X") + " " + tempPeriod.ToString("X"));
        }
        
        public (decimal[], int[], int[]) GetTemperatureContinous(int startDeviceIndex, int endDeviceIndex)
        {
            // Non-blocking: the method reads the queue once per call, so the caller must poll it.
            // For start 0 and end 3 it needs four queued lines; with three queued it returns
            // nulls.
            streamDeviceCount = endDeviceIndex - startDeviceIndex + 1;
            temps = new decimal[streamDeviceCount];
            statuses = new int[streamDeviceCount];
            alarms = new int[streamDeviceCount];
            continousResponse = "";

            // Nothing is dequeued until a full sweep of streamDeviceCount lines is buffered.
            // Otherwise the method returns nulls and leaves the queue untouched, so a later call
            // can still read those lines.
            if (tempStream_Q.Count >= streamDeviceCount)
            {
                for (int i = 0; i < streamDeviceCount; i++)
                {                    
                    // Slots are filled in queue order. A line lost or duplicated in the stream
                    // shifts later lines out of their slots, and those slots get the mismatch
                    // values below.
                    tempStream_Q.TryDequeue(out continousResponse);

                    Regex rx = new Regex(@"\[(.*?)\]", RegexOptions.IgnoreCase);
                    MatchCollection matches = rx.Matches(continousResponse);

                    if (matches.Count >= 4)
                    {
                        var charsToRemove = new char[] { '[', ']' };
                        string s_index = matches[0].Value.Trim(charsToRemove);
                        string s_temp = matches[1].Value.Trim(charsToRemove);
                        string s_alarm = matches[2].Value.Trim(charsToRemove);
                        string s_status = matches[3].Value.Trim(charsToRemove);

                        int index = Convert.ToInt32(s_index, 16);
                        decimal temp = Convert.ToDecimal(s_temp, CultureInfo.InvariantCulture);
                        int status = Convert.ToInt32(s_status);
                        int alarm = Convert.ToInt32(s_alarm);

                        // Slot i holds the reply for device start + i.
                        if (index != startDeviceIndex + i)
                        {
                            Console.WriteLine("Stream order mismatch = {0}\t{1}", index.ToString(), i.ToString());
                        }

                        temps[i] = index == startDeviceIndex + i ? temp : decimal.Zero;
                        statuses[i] = index == startDeviceIndex + i ? status : 2;
                        // Unlike the other temperature reads, a mismatched index gives alarm 2
                        // here, not 1.
                        alarms[i] = index == startDeviceIndex + i ? alarm : 2;
                    }
                    else
                    {
                        // A line with fewer than four bracketed fields leaves status 1 and
                        // temperature 0 in slot i; the line is still consumed.
                        statuses[i] = 1;
                        Console.WriteLine("Received additional data bytes");
                        //Invalid data length
                    }
                }
            }
            else
            {
                temps = null;
                statuses = null;
                alarms = null;
            }
            return (temps, statuses, alarms);
        }

        // Request to read register from connected Sensor
        // Example Tx: r deviceIndex regAddr
        //         Rx: r 00
        public byte ReadRegister(int deviceIndex, byte regAddr)
        {
            // A new queue drops any stale "g3" or "r0" lines. DataHandler reads the field on each
            // enqueue, so new replies land in this instance.
            reg_Q = new ConcurrentQueue<string>();
            byte regAddrReadVal = 0xFF;//default error value
            string response = "";

            WaitHandle_Reset_Reg();
            // The address is sent as two hex digits after the decimal device index, for example
            // device 0 and register 0x1A give "r0 1A".
            SendCommand("r" + deviceIndex + " " + regAddr.ToString("X2"));

            if (Waiting_for_Response_Reg())
            {
                reg_Q.TryDequeue(out response);
                Regex rx = new Regex(@"\[(.*?)\]", RegexOptions.IgnoreCase);

                MatchCollection matches = rx.Matches(response);

                // Only a reply with exactly three bracketed fields is used, and the third is
                // parsed as the hex value. 0xFF is returned when there is no reply or a bad one,
                // which cannot be told apart from a register that really holds 0xFF.
                if (matches.Count == 3)
                {
                    var charsToRemove = new char[] { '[', ']' };
                    string regAdd = matches[0].Value.Trim(charsToRemove);
                    string regValue = matches[2].Value.Trim(charsToRemove);

                    regAddrReadVal = Convert.ToByte(regValue, 16);
                }
            }
            return regAddrReadVal;
        }

        // Request to read registers within range from connected Sensor
        // Example Tx: r deviceIndex startAddr endAddr
        //         Rx: r 00
        public byte[] ReadRegisters(int deviceIndex, byte startRegAddr, byte endRegAddr)                
        {
            reg_Q = new ConcurrentQueue<string>();
            string response = "";
            // Byte operands are promoted to int, so the count cannot wrap: start 0x10 and end 0x13
            // give 4. End one below start gives 0, and a lower end makes a negative size that
            // throws on allocation.
            int registersCount = endRegAddr - startRegAddr + 1;
            byte[] regData = new byte[registersCount];

            for (int k = 0; k < registersCount; k++)
            {
                regData[k] = 0xFF;//default error value
            }

            WaitHandle_Reset_Reg();
            SendCommand("r" + deviceIndex + " " + startRegAddr.ToString("X2") + " " + endRegAddr.ToString("X2"));

            // The first wait and the 100 ms sleep let replies start to queue. The handle is not
            // reset between lines, so each later wait returns at once; the lines, about 10 ms
            // apart, are then taken from the queue as each arrives, up to the wait time.
            Waiting_for_Response_Reg();
            Thread.Sleep(100);

            // Slot i takes the i-th reply in arrival order, not a reply matched by address. A line
            // that never arrives leaves 0xFF in its slot and is logged by its index.
            for (int i = 0; i < registersCount; i++)
            {
                if (Waiting_for_Response_Reg() && SpinWait.SpinUntil(() => reg_Q.TryDequeue(out response), waitTime))
                {

                    Regex rx = new Regex(@"\[(.*?)\]", RegexOptions.IgnoreCase);

                    MatchCollection matches = rx.Matches(response);

                    if (matches.Count == 3)
                    {
                        var charsToRemove = new char[] { '[', ']' };
                        string regValue = matches[2].Value.Trim(charsToRemove);

                        regData[i] = Convert.ToByte(regValue, 16);
                    }
                }
                else
                {
                    Console.WriteLine("Failed reg read = " + i.ToString());
                }
            }
            return regData;
        }

        // Request to read registers from connected Sensor
        // Example Tx: g deviceIndex 0
        //         Rx: g3: 0, [0x00]
        public byte[] ReadAllRegisters(int deviceIndex)                  
        {
            string response = "";
            // A fixed 33 slots, all 0xFF until a reply fills them. Slot i takes the i-th line
            // queued, not a line matched by register address.
            byte[] regData = new byte[33];

            for (int k = 0; k < 33; k++)
            {
                regData[k] = 0xFF;//default error value
            }

            WaitHandle_Reset_Reg();
            SendCommand("g" + deviceIndex + " 0");

            if (Waiting_for_Response_Reg()) //Instead to check response until for 33 times, keeping this to give some time sleep for Sensor
            {
                // After the first line arrives, the one-second sleep lets the rest queue up. The
                // loop then takes only what is already there, without further waits.
                Thread.Sleep(1000);
                for (int i = 0; i < 33; i++)
                {
                    // Unlike ReadRegister, reg_Q is not replaced here, so lines already in it
                    // before the command are read first.
                    if (reg_Q.Count > 0)
                    {
                        reg_Q.TryDequeue(out response);

                        Regex rx = new Regex(@"\[(.*?)\]", RegexOptions.IgnoreCase);

                        MatchCollection matches = rx.Matches(response);

                        if (matches.Count == 3)
                        {
                            var charsToRemove = new char[] { '[', ']' };
                            string regValue = matches[2].Value.Trim(charsToRemove);

                            regData[i] = Convert.ToByte(regValue, 16);
                        }
                    }
                    else
                    {
                        Console.WriteLine("No Read Response = " + reg_Q.Count.ToString());
                    }
                }
            }
            return regData;
        }

        // Request to write register with specific value
        // Example Tx: w 00 00 cf
        public void WriteRegister(int deviceIndex, byte regAddr, byte data)      
        {
            // Sent with no reply awaited: success is not checked, and any reply that comes back
            // stays in reg_Q until the next register read replaces it or reads it.
            SendCommand("w" + deviceIndex + " " + regAddr.ToString("X2") + " " + data.ToString("X2"));
        }

        public decimal GetTemperature(UInt64 romCode)
        {
            // FindIndex returns -1 when no entry in Devices has this RomCode. The -1 is then sent
            // in the command, for example "t-1".
            int deviceIndex = Devices.FindIndex(dev => dev.RomCode == romCode);
            return GetTemperature(deviceIndex).Item1;
        }

        public byte ReadRegister(UInt64 romCode,byte regAddr)
        {
            // Same lookup as the temperature overload; an unknown romCode sends index -1 in the
            // read command.
            int deviceIndex = Devices.FindIndex(dev => dev.RomCode == romCode);
            return ReadRegister(deviceIndex, regAddr);
        }

        public void WriteRegister(UInt64 romCode, byte regAddr, byte data)
        {
            // Same lookup; an unknown romCode writes to index -1.
            int deviceIndex = Devices.FindIndex(dev => dev.RomCode == romCode);
            WriteRegister(deviceIndex, regAddr, data);
        }
        #endregion
        #region Save_n_Restore

        // Request to know available SD Card to store Log on MCU
        // Example Tx: f
        //         Rx: f0: y
        public Boolean GetSDStatus()                    
        {
            // Returns true only when the "f0" reply is exactly "y". Any other reply, or none
            // within waitTime, gives false. It uses the shared handle, so another kind of reply
            // can end the wait.
            string response = "";

            WaitHandle_Reset();
            SendCommand("f");
            if (Waiting_for_Response())
            {                
                getSDStatus_Q.TryDequeue(out response);
                if (response == "y")
                {
                    return true;
                }
            }
            return false;
        }

        // Request to get Settings for logging and restore from MCU
        // Example Tx: g0
        //         Rx: g0: 100
        public (int, List<OT12>) GetSettings()            
        {
            // Reads a block of "g0"/"g2" lines delimited by "*". The first line must contain "*",
            // or (0, empty list) is returned. The next line is expected to be "i <interval>", for
            // example "i 100" gives 100. The line after that is "d" followed by device indexes,
            // for example "d 0 2" adds Devices[0] and Devices[2]. Any exception, including a null
            // line from an empty queue, is printed, and the values gathered so far are returned.
            string response = "";
            List<OT12> loggedSensors = new List<OT12>();
            int setting_temp_interval = 0;

            try
            {
                WaitHandle_Reset();
                SendCommand("g0");
                bool echo_status1 = Waiting_for_Response();
                
                WaitHandle_Reset();
                
                if (echo_status1)
                {
                    getSettings_Q.TryDequeue(out response);
                }

                // The middle lines are taken without waits, so this one-second sleep is what gives
                // them time to arrive.
                Thread.Sleep(1000); //May be some response is taking time towards respond SD card reading

                if (response.Contains('*'))
                {
                    WaitHandle_Reset();
                    if (echo_status1)
                        getSettings_Q.TryDequeue(out response);
                    
                    if (!response.Contains('*'))
                    {
                        if (response.Contains('i'))
                        {
                            string[] tmp = response.Split(' ');
                            if (tmp.Length == 2)
                            {
                                // TryParse leaves 0 when the token is not a number, so "i x" gives
                                // an interval of 0.
                                int.TryParse(tmp[1], out setting_temp_interval);
                            }
                        }
                    }

                    if (response.Contains('*'))
                    {
                        return (setting_temp_interval, loggedSensors);
                    }

                    WaitHandle_Reset();

                    if (echo_status1)
                        getSettings_Q.TryDequeue(out response);

                    if (!response.Contains('*') && response.Contains('d'))
                    {
                        string[] tmp = response.Split(' ');

                        for (int i = 1; i < tmp.Length; i++)
                        {
                            int deviceIndex;
                            int.TryParse(tmp[i], out deviceIndex);
                            // An index at or above Devices.Count is skipped. A token that fails to
                            // parse becomes 0 and adds Devices[0] when the list is not empty.
                            if (deviceIndex < Devices.Count)
                                loggedSensors.Add(Devices[deviceIndex]);
                        }
                    }
                    else if (response.Contains('*') && response.Contains('d'))
                    {
                        string[] tmp = response.Split(' ');
                        for (int i = 1; i < tmp.Length; i++)
                        {
                            // When the closing "*" sits on the device line, it is trimmed from the
                            // last token first, so "d 0 1*" yields indexes 0 and 1.
                            if (i == tmp.Length - 1)
                                tmp[i] = tmp[i].Trim(new char[] { '*' });
                            int deviceIndex;
                            int.TryParse(tmp[i], out deviceIndex);
                            if (deviceIndex < Devices.Count)
                                loggedSensors.Add(Devices[deviceIndex]);
                        }
                    }

                    if (response.Contains('*'))
                    {
                        return (setting_temp_interval, loggedSensors);
                    }

                    if (echo_status1)
                        getSettings_Q.TryDequeue(out response);

                    WaitHandle_Reset();
                    // Drains the queue until the closing "*" line. Each line is awaited, and a
                    // missed wait ends the loop so it cannot hang.
                    while (!response.Contains('*'))
                    {
                        WaitHandle_Reset();
                        if (echo_status1 == true)
                        {
                            if (getSettings_Q.Count > 0)
                                getSettings_Q.TryDequeue(out response);
                            else if (!Waiting_for_Response())
                                break;
                        }
                    }                    
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return (setting_temp_interval, loggedSensors);
        }

        // Request to get Log when requested explicitly
        // Example Tx: g1
        public bool SaveSDLog()   //Save csv for SDcard information
        {
            // Returns true when a log block was written, even if a wait timed out midway. It
            // returns false when the first "g1" line lacks "*" or the next line already has "*".
            FileLog fileLog = new FileLog();

            if (fileLog.SelectCSVFile("MAX30210EVKit_SD"))
            {
                // A new queue drops lines left from an earlier save, so the first line read
                // belongs to this "g1" request.
                saveSD_Q = new ConcurrentQueue<string>();
                WaitHandle_Reset();
                SendCommand("g1");
                bool echo_status1 = Waiting_for_Response();

                WaitHandle_Reset();
                string response = "";

                if (echo_status1)
                {
                    saveSD_Q.TryDequeue(out response);
                }

                if (response.Contains('*'))
                {
                    bool echo_status2 = Waiting_for_Response();
                    WaitHandle_Reset();
                    if (echo_status2)
                        saveSD_Q.TryDequeue(out response);

                    if (!response.Contains('*'))
                    {
                        // Each line before the closing "*" line is written as it comes, and the
                        // "*" line itself is not written. A missed wait sets response to "*" to
                        // end the loop with what was written so far.
                        while (!response.Contains('*'))
                        {
                            fileLog.WriteLine(response);

                            bool echo_status4 = Waiting_for_Response();
                            WaitHandle_Reset();

                            if (echo_status4)
                                saveSD_Q.TryDequeue(out response);
                            else
                            {
                                Console.WriteLine("Get Stream from SD failed");
                                response = "*";
                            }
                        }
                        fileLog.Close();
                        return true;                        
                    }
                    else
                    {
                        fileLog.Close();
                        return false;
                    }
                }
                else
                {
                    fileLog.Close();
                    return false;
                }
            }
            // Returns false when the file dialog is cancelled: no log was saved.
            return false;
        }

        // Request to Set Settings- Update settings to MCU
        // Example Tx: i 100, d, d 0, d 1, d 2
        public void SetSettings(int interval, List<OT12> loggedDevices)      
        {
            // Sends "i" with the interval, then a bare "d", then one "d <index>" per device. With
            // an empty list only "i" and "d" are sent. No reply is awaited for any of them.
            SendCommand("i " + interval);
            SendCommand("d");
            foreach (var x in loggedDevices)
            {
                SendCommand("d " + x.DeviceIndex);
            }
        }

        // Request to Clear SD Card log
        // Example Tx: g 2
        public void ClearSDLog()        
        {
            // Sent with a space. Any reply with a "g2" prefix is queued in getSettings_Q by
            // DataHandler.
            SendCommand("g 2");
        }

        #endregion

        #region Condition_Based_Function
        string[] FindOT07SerialPorts()
        {
            // Port names of devices whose DeviceID begins with the configured vendor and product
            // id, in WMI order.
            return ScanCOMPorts(Vid, Pid).ToArray();
        }

        /// <summary>
        /// Queries every Win32_PnPEntity through WMI and keeps devices whose DeviceID starts with
        /// the USB prefix for VID and PID. The port name is the first "COM&lt;digits&gt;" in the
        /// device's Name, so "USB Serial Device (COM5)" gives "COM5". A matching device without
        /// such a name is skipped.
        /// </summary>
        private List<string> ScanCOMPorts(string VID, string PID)
        {
            Regex regex = new Regex(@"COM[0-9]+");
            List<string> comports = new List<string>();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_PnPEntity");
            var devicelists = searcher.Get();
            //all connected devices   
            foreach (ManagementBaseObject device in devicelists)
            {
                if (device["DeviceID"].ToString().StartsWith(String.Format("USB\\VID_{0}&PID_{1}", VID, PID)))    // check Name's first string to match if it is devices connected to sistem
                {
                    string comport = device["Name"].ToString();
                    Match match = regex.Match(comport);
                    if (match.Success)
                    {
                        comports.Add(match.Groups[0].Value);
                    }
                }
            }
            return comports;
        }

        /// <summary>
        /// Echoes the command to the console and writes it to the port. An IOException closes the
        /// port and marks it disconnected instead of propagating.
        /// </summary>
        private void WriteLine(string text)
        {
            try
            {
                Console.WriteLine(text);
                serialPort.WriteLine(text);
            }
            catch (IOException)
            {
                Disconnect(); // get disconnected if the serial port is messed up
            }
        }

        /// <summary>
        /// Reads only when bytes are waiting, so an idle port returns "" at once. A partial line
        /// still blocks ReadLine until a newline comes or the 5000 ms ReadTimeout throws, and that
        /// timeout disconnects.
        /// </summary>
        private string ReadLine()
        {
            recievedMessage = "";
            try
            {
                if (serialPort.BytesToRead > 0)
                {
                    recievedMessage = serialPort.ReadLine();
                    Console.WriteLine("REPLY:" + recievedMessage);
                    return recievedMessage;
                }
            }
            catch (IOException) // get disconnected if the serial port is messed up
            {
                Disconnect();
                return String.Empty;
            }
            catch (InvalidOperationException) // get disconnected if the serial port is messed up
            {
                Disconnect();
                return String.Empty;
            }
            catch (TimeoutException)
            {
                Disconnect();
                return String.Empty;
            }
            return recievedMessage;
        }        
        /// <summary>
        /// Commands are dropped without notice while disconnected. "\r" is appended, and
        /// SerialPort.WriteLine then adds its NewLine, "\n" by default.
        /// </summary>
        public void SendCommand(string command)
        {
            if (!IsConnected())
                return;
            WriteLine(command + "\r");
        }

        /// <summary>
        /// Reads one line straight from the port, bypassing the queues, and strips CR and LF. It
        /// returns "" when disconnected or when no bytes are waiting.
        /// </summary>
        private string ReadResponse()
        {
            if (!IsConnected())
                return string.Empty;

            return ReadLine().Replace("\r", string.Empty).Replace("\n", string.Empty);
        }
        /// <summary>
        /// Guards on IsOpen because SerialPort.DiscardInBuffer throws InvalidOperationException on
        /// a closed port.
        /// </summary>
        private void DiscardInBuffer()
        {
            if (serialPort.IsOpen)
                serialPort.DiscardInBuffer();
        }
        #endregion
    }

    /// <summary>
    /// Collects register field descriptions in list, in the order Add is called. Duplicate fields
    /// are kept as separate entries.
    /// </summary>
    public class RegisterFieldDescriptions
    {
        public void Add(string _field, string _name, string _description)
        {
            // Sets field, name and description only; Index and Width stay 0 unless the caller sets
            // them on the list entry.
            list.Add(new RegisterFieldDescription { field = _field, name = _name, description = _description });
        }
        public class RegisterFieldDescription
        {
            public string field { get; set; }
            public string name { get; set; }
            public string description { get; set; }
            public int Index;
            public int Width;
        }
        public List<RegisterFieldDescription> list = new List<RegisterFieldDescription>();
    }
}
