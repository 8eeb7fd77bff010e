using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MAX30210EVKit
{
    public partial class SDLogging
    {
        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.pnlSettings = new Panel();
            this.lblInterval = new Label();
            this.cmbInterval = new MaximStyle.MaximComboBox();
            this.lblSensors = new Label();
            this.clbSensors = new CheckedListBox();
            this.btnSaveSettings = new MaximStyle.MaximButton();
            this.btnSaveLog = new MaximStyle.MaximButton();
            this.btnClearLog = new MaximStyle.MaximButton();
            this.pnlSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(340, 20);
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add(this.lblInterval);
            this.pnlSettings.Controls.Add(this.cmbInterval);
            this.pnlSettings.Controls.Add(this.lblSensors);
            this.pnlSettings.Controls.Add(this.clbSensors);
            this.pnlSettings.Controls.Add(this.btnSaveSettings);
            this.pnlSettings.Controls.Add(this.btnSaveLog);
            this.pnlSettings.Controls.Add(this.btnClearLog);
            this.pnlSettings.Location = new Point(0, 36);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new Size(364, 230);
            // 
            // lblInterval
            // 
            this.lblInterval.Location = new Point(12, 6);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new Size(130, 20);
            this.lblInterval.Text = "Logging Interval";
            // 
            // cmbInterval
            // 
            this.cmbInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInterval.Location = new Point(150, 3);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new Size(130, 24);
            // 
            // lblSensors
            // 
            this.lblSensors.Location = new Point(12, 38);
            this.lblSensors.Name = "lblSensors";
            this.lblSensors.Size = new Size(130, 20);
            this.lblSensors.Text = "Logged Sensors";
            // 
            // clbSensors
            // 
            this.clbSensors.CheckOnClick = true;
            this.clbSensors.Location = new Point(12, 60);
            this.clbSensors.Name = "clbSensors";
            this.clbSensors.Size = new Size(340, 124);
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Location = new Point(12, 195);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new Size(110, 26);
            this.btnSaveSettings.Text = "Save Settings";
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // btnSaveLog
            // 
            this.btnSaveLog.Location = new Point(127, 195);
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.Size = new Size(110, 26);
            this.btnSaveLog.Text = "Save Log";
            this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new Point(242, 195);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new Size(110, 26);
            this.btnClearLog.Text = "Clear Log";
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // SDLogging
            // 
            this.ClientSize = new Size(364, 266);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlSettings);
            this.Font = new Font("Arial", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SDLogging";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MicroSD Logging";
            this.Load += new System.EventHandler(this.SDLogging_Load);
            this.pnlSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Label lblStatus;
        private Panel pnlSettings;
        private Label lblInterval;
        private MaximStyle.MaximComboBox cmbInterval;
        private Label lblSensors;
        private CheckedListBox clbSensors;
        private MaximStyle.MaximButton btnSaveSettings;
        private MaximStyle.MaximButton btnSaveLog;
        private MaximStyle.MaximButton btnClearLog;
    }
}
