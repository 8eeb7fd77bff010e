/*
 * Part of the main form's state: fixed Celsius temperature limits and a slope limit held as
 * decimal constants, two shared static values for interval and rate, and two static lock objects.
 */
using System.Windows.Forms;
using MaximStyle;
using MAX30210EVKit.Properties;
using System.IO.Ports;
using LiveCharts;
using LiveCharts.Wpf;
using System.Windows.Controls;
using System.Windows.Forms.VisualStyles;

namespace MAX30210EVKit
{
    public partial class Form1 : Form
    {
        private const decimal maxTempC = 163.835m;  // Degrees C
        private const decimal minTempC = -163.840m;  // Degrees C
        private const decimal maxslopeC = 1275m;
        static double selectedInterval = 0;
        static double rateOfChange = 0;
        static object expectedEchoLock = new object();
        static object expectedEchoLock_UI = new object();
    }
}
