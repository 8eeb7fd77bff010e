using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MAX30210EVKit
{
    public partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.deviceToolStripMenuItem = new ToolStripMenuItem();
            this.connectToolStripMenuItem = new ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new ToolStripMenuItem();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.pollingDisabledMenuItem = new ToolStripMenuItem();
            this.loggingToolStripMenuItem = new ToolStripMenuItem();
            this.fileLoggingToolStripMenuItem = new ToolStripMenuItem();
            this.microSDLoggingToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.backgroundWorker1 = new BackgroundWorker();
            this.timer1 = new Timer(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.registerInfoBindingSource = new BindingSource(this.components);
            this.btnFindDevices = new MaximStyle.MaximButton();
            this.btnReadAllTemperatures = new MaximStyle.MaximButton();
            this.btnGetTemperature = new MaximStyle.MaximButton();
            this.btnGraphStart = new MaximStyle.MaximButton();
            this.btnGraphStop = new MaximStyle.MaximButton();
            this.btnGraphReset = new MaximStyle.MaximButton();
            this.nud_SlopeDecreaseTH = new MaximStyle.MaximNumericUpDown();
            this.nud_SlopeIncreaseTH = new MaximStyle.MaximNumericUpDown();
            this.cmb_RateOfChangeFilter = new MaximStyle.MaximComboBox();
            this.btnSlopeDecreaseSet = new MaximStyle.MaximButton();
            this.btnSlopeIncreaseSet = new MaximStyle.MaximButton();
            this.btnSlopeStatus = new MaximStyle.MaximButton();
            this.btnAlarmLowSet = new MaximStyle.MaximButton();
            this.btnAlarmHighSet = new MaximStyle.MaximButton();
            this.btnAlarmHighStatus = new MaximStyle.MaximButton();
            this.textBoxAlarmLowSet = new TextBox();
            this.textBoxAlarmHighSet = new TextBox();
            this.combBoxRefreshRate = new MaximStyle.MaximComboBox();
            this.chkBoxPlotSelectAll = new MaximStyle.MaximCheckBox();
            this.btnPlotSave = new MaximStyle.MaximButton();
            this.cmbBoxGraphPlotDuration = new MaximStyle.MaximComboBox();
            this.btn_ReadAll = new MaximStyle.MaximButton();
            this.btnRegMapWrite = new MaximStyle.MaximButton();
            this.btnRegMapRead = new MaximStyle.MaximButton();
            this.tabPageControlPanel = new TabPage();
            this.tlp_Gen_Outer = new TableLayoutPanel();
            this.tlp_Gen_SelectedDeviceSection = new TableLayoutPanel();
            this.panel7 = new Panel();
            this.maximGroupBox3 = new MaximStyle.MaximGroupBox();
            this.label4 = new Label();
            this.lblAlarmLowStatus = new Label();
            this.lblAlarmHighStatus = new Label();
            this.label11 = new Label();
            this.label13 = new Label();
            this.lblAlarmLowUnit = new Label();
            this.label9 = new Label();
            this.lblAlarmHighUnit = new Label();
            this.label6 = new Label();
            this.gb_RateOfChange = new MaximStyle.MaximGroupBox();
            this.lblRateOfChangeUnit = new Label();
            this.label26 = new Label();
            this.label16 = new Label();
            this.lblSlopeDecreaseStatus = new Label();
            this.lblSlopeIncreaseStatus = new Label();
            this.label19 = new Label();
            this.label20 = new Label();
            this.lblSlopeDecUnit = new Label();
            this.label22 = new Label();
            this.lblSlopeIncUnit = new Label();
            this.label24 = new Label();
            this.maximGroupBox2 = new MaximStyle.MaximGroupBox();
            this.lblDeviceSatus = new Label();
            this.lblTemperature = new Label();
            this.label7 = new Label();
            this.lblLocationId = new Label();
            this.label3 = new Label();
            this.lblSelectedDevice = new Label();
            this.label2 = new Label();
            this.tlp_Gen_ControlSection = new TableLayoutPanel();
            this.dgv_Devices = new DataGridView();
            this.pnl_Refresh = new Panel();
            this.maximGroupBox1 = new MaximStyle.MaximGroupBox();
            this.panel4 = new Panel();
            this.radBtnUnitFahrenheit = new MaximStyle.MaximRadioButton();
            this.radBtnUnitCelsius = new MaximStyle.MaximRadioButton();
            this.label8 = new Label();
            this.label5 = new Label();
            this.label1 = new Label();
            this.tabPagePlot = new TabPage();
            this.tlp_Plot_Outer = new TableLayoutPanel();
            this.tlp_PlotControls = new TableLayoutPanel();
            this.pnl_deviceSelection = new Panel();
            this.label10 = new Label();
            this.dgv_Graph_Devices = new DataGridView();
            this.Plot = new DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.maximGroupBox4 = new MaximStyle.MaximGroupBox();
            this.label15 = new Label();
            this.label12 = new Label();
            this.label14 = new Label();
            this.tlp_Graph = new TableLayoutPanel();
            this.panel3 = new Panel();
            this.cartesianChart1 = new LiveCharts.WinForms.CartesianChart();
            this.pnl_indication = new Panel();
            this.lblNotTriggerStatus = new Label();
            this.pbNotTriggerStatus = new PictureBox();
            this.lblTriggerStatus = new Label();
            this.pbTriggerStatus = new PictureBox();
            this.tabPageRegMap = new TabPage();
            this.pnl_RegisterMap = new Panel();
            this.tableLayoutPanelRegisters = new TableLayoutPanel();
            this.panel16 = new Panel();
            this.dgv_Registers = new DataGridView();
            this.col_Address = new DataGridViewTextBoxColumn();
            this.col_Register = new DataGridViewTextBoxColumn();
            this.col_Value = new DataGridViewTextBoxColumn();
            this.panel15 = new Panel();
            this.label59 = new Label();
            this.panel17 = new Panel();
            this.panel1 = new Panel();
            this.dgv_RegDes = new DataGridView();
            this.col_bit = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.col_Des = new DataGridViewTextBoxColumn();
            this.panelRegisterBits = new Panel();
            this.label63 = new Label();
            this.lblBit7 = new Label();
            this.lblBit5 = new Label();
            this.lblBit6 = new Label();
            this.lblHeader7 = new Label();
            this.lblBit4 = new Label();
            this.lblHeader6 = new Label();
            this.lblBit3 = new Label();
            this.lblHeader0 = new Label();
            this.lblBit2 = new Label();
            this.lblHeader5 = new Label();
            this.lblBit1 = new Label();
            this.lblHeader1 = new Label();
            this.lblBit0 = new Label();
            this.lblHeader4 = new Label();
            this.lblHeader2 = new Label();
            this.lblHeader3 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.toolTipBit0 = new ToolTip(this.components);
            this.toolTipBit1 = new ToolTip(this.components);
            this.toolTipBit3 = new ToolTip(this.components);
            this.toolTipBit4 = new ToolTip(this.components);
            this.toolTipBit5 = new ToolTip(this.components);
            this.toolTipBit6 = new ToolTip(this.components);
            this.toolTipBit7 = new ToolTip(this.components);
            this.toolTipBit2 = new ToolTip(this.components);
            this.maximTabControl = new MaximStyle.MaximTabControl();
            this.maximStatusStrip1 = new MaximStyle.MaximStatusStrip();
            this.timer2 = new Timer(this.components);
            this.pnl_Outer = new Panel();
            this.menuStrip1.SuspendLayout();
            this.tabPageControlPanel.SuspendLayout();
            this.tlp_Gen_Outer.SuspendLayout();
            this.tlp_Gen_SelectedDeviceSection.SuspendLayout();
            this.panel7.SuspendLayout();
            this.maximGroupBox3.SuspendLayout();
            this.gb_RateOfChange.SuspendLayout();
            this.maximGroupBox2.SuspendLayout();
            this.tlp_Gen_ControlSection.SuspendLayout();
            ((ISupportInitialize)(this.dgv_Devices)).BeginInit();
            this.pnl_Refresh.SuspendLayout();
            this.maximGroupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPagePlot.SuspendLayout();
            this.tlp_Plot_Outer.SuspendLayout();
            this.tlp_PlotControls.SuspendLayout();
            this.pnl_deviceSelection.SuspendLayout();
            ((ISupportInitialize)(this.dgv_Graph_Devices)).BeginInit();
            this.maximGroupBox4.SuspendLayout();
            this.tlp_Graph.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnl_indication.SuspendLayout();
            ((ISupportInitialize)(this.pbNotTriggerStatus)).BeginInit();
            ((ISupportInitialize)(this.pbTriggerStatus)).BeginInit();
            this.tabPageRegMap.SuspendLayout();
            this.pnl_RegisterMap.SuspendLayout();
            this.tableLayoutPanelRegisters.SuspendLayout();
            this.panel16.SuspendLayout();
            ((ISupportInitialize)(this.dgv_Registers)).BeginInit();
            this.panel15.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dgv_RegDes)).BeginInit();
            this.panelRegisterBits.SuspendLayout();
            this.maximTabControl.SuspendLayout();
            this.pnl_Outer.SuspendLayout();
            ((ISupportInitialize)(this.registerInfoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn2.HeaderText = "Address";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.TopCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn1.FillWeight = 140.0F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Unique ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.TopCenter;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn4.FillWeight = 90.0F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Temperature";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.loggingToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new Padding(4, 1, 0, 1);
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 22);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(54, 22);
            this.deviceToolStripMenuItem.Text = "Device";

            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.pollingDisabledMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Visible = false;
            // 
            // pollingDisabledMenuItem
            // 
            this.pollingDisabledMenuItem.Name = "pollingDisabledMenuItem";
            this.pollingDisabledMenuItem.Size = new System.Drawing.Size(222, 22);
            this.pollingDisabledMenuItem.Text = "Disable Temperature Update";
            this.pollingDisabledMenuItem.Click += new System.EventHandler(this.toggleToolStripMenuItem_Click);
            // 
            // loggingToolStripMenuItem
            // 
            this.loggingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.fileLoggingToolStripMenuItem,
            this.microSDLoggingToolStripMenuItem});
            this.loggingToolStripMenuItem.Name = "loggingToolStripMenuItem";
            this.loggingToolStripMenuItem.Size = new System.Drawing.Size(63, 22);
            this.loggingToolStripMenuItem.Text = "Logging";

            // 
            // fileLoggingToolStripMenuItem
            // 
            this.fileLoggingToolStripMenuItem.Name = "fileLoggingToolStripMenuItem";
            this.fileLoggingToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.fileLoggingToolStripMenuItem.Text = "File Logging";
            this.fileLoggingToolStripMenuItem.Click += new System.EventHandler(this.fileLoggingToolStripMenuItem_Click);
            // 
            // microSDLoggingToolStripMenuItem
            // 
            this.microSDLoggingToolStripMenuItem.Name = "microSDLoggingToolStripMenuItem";
            this.microSDLoggingToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.microSDLoggingToolStripMenuItem.Text = "MicroSD Logging";
            this.microSDLoggingToolStripMenuItem.Click += new System.EventHandler(this.microSDLoggingToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnFindDevices
            // 
            this.btnFindDevices.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnFindDevices.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnFindDevices.Location = new System.Drawing.Point(193, 7);
            this.btnFindDevices.Name = "btnFindDevices";
            this.btnFindDevices.Size = new System.Drawing.Size(82, 24);
            this.btnFindDevices.TabIndex = 9;
            this.btnFindDevices.Text = "Search";
            this.toolTip1.SetToolTip(this.btnFindDevices, "Perform device search and update device list.");
            this.btnFindDevices.UseVisualStyleBackColor = true;
            this.btnFindDevices.Click += new System.EventHandler(this.btnFindDevices_Click);
            // 
            // btnReadAllTemperatures
            // 
            this.btnReadAllTemperatures.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnReadAllTemperatures.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnReadAllTemperatures.Location = new System.Drawing.Point(282, 7);
            this.btnReadAllTemperatures.Name = "btnReadAllTemperatures";
            this.btnReadAllTemperatures.Size = new System.Drawing.Size(125, 24);
            this.btnReadAllTemperatures.TabIndex = 4;
            this.btnReadAllTemperatures.Text = "Read All";
            this.toolTip1.SetToolTip(this.btnReadAllTemperatures, "Get temperature from all devices in the device list.");
            this.btnReadAllTemperatures.UseVisualStyleBackColor = true;
            this.btnReadAllTemperatures.Click += new System.EventHandler(this.btnGetTemperatures_Click);
            // 
            // btnGetTemperature
            // 
            this.btnGetTemperature.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnGetTemperature.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGetTemperature.Location = new System.Drawing.Point(327, 7);
            this.btnGetTemperature.Name = "btnGetTemperature";
            this.btnGetTemperature.Size = new System.Drawing.Size(144, 24);
            this.btnGetTemperature.TabIndex = 0;
            this.btnGetTemperature.Text = "Get Temperature";
            this.toolTip1.SetToolTip(this.btnGetTemperature, "Get temperature from the selected device.");
            this.btnGetTemperature.UseVisualStyleBackColor = true;
            this.btnGetTemperature.Click += new System.EventHandler(this.btnGetTemperature_Click);
            // 
            // btnGraphStart
            // 
            this.btnGraphStart.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnGraphStart.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGraphStart.Location = new System.Drawing.Point(31, 148);
            this.btnGraphStart.Name = "btnGraphStart";
            this.btnGraphStart.Size = new System.Drawing.Size(80, 24);
            this.btnGraphStart.TabIndex = 10;
            this.btnGraphStart.Text = "Start";
            this.toolTip1.SetToolTip(this.btnGraphStart, "Start the plot");
            this.btnGraphStart.UseVisualStyleBackColor = true;
            this.btnGraphStart.Click += new System.EventHandler(this.btnGraphStart_Click);
            // 
            // btnGraphStop
            // 
            this.btnGraphStop.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnGraphStop.Enabled = false;
            this.btnGraphStop.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGraphStop.Location = new System.Drawing.Point(120, 148);
            this.btnGraphStop.Name = "btnGraphStop";
            this.btnGraphStop.Size = new System.Drawing.Size(80, 24);
            this.btnGraphStop.TabIndex = 11;
            this.btnGraphStop.Text = "Stop";
            this.toolTip1.SetToolTip(this.btnGraphStop, "Stop the plot");
            this.btnGraphStop.UseVisualStyleBackColor = true;
            this.btnGraphStop.Click += new System.EventHandler(this.btnGraphStop_Click);
            // 
            // btnGraphReset
            // 
            this.btnGraphReset.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnGraphReset.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGraphReset.Location = new System.Drawing.Point(209, 148);
            this.btnGraphReset.Name = "btnGraphReset";
            this.btnGraphReset.Size = new System.Drawing.Size(80, 24);
            this.btnGraphReset.TabIndex = 12;
            this.btnGraphReset.Text = "Reset";
            this.toolTip1.SetToolTip(this.btnGraphReset, "Reset the plot");
            this.btnGraphReset.UseVisualStyleBackColor = true;
            this.btnGraphReset.Click += new System.EventHandler(this.btnGraphReset_Click);
            // 
            // nud_SlopeDecreaseTH
            // 
            this.nud_SlopeDecreaseTH.DecimalPlaces = 1;
            this.nud_SlopeDecreaseTH.EnforceMultiple = false;
            this.nud_SlopeDecreaseTH.Font = new System.Drawing.Font("Arial", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nud_SlopeDecreaseTH.Increment = 5;
            this.nud_SlopeDecreaseTH.IncrementFloat = 9D;
            this.nud_SlopeDecreaseTH.Location = new System.Drawing.Point(221, 97);
            this.nud_SlopeDecreaseTH.Margin = new Padding(2);
            this.nud_SlopeDecreaseTH.Maximum = 1275;
            this.nud_SlopeDecreaseTH.MaximumFloat = 2295D;
            this.nud_SlopeDecreaseTH.Minimum = 0;
            this.nud_SlopeDecreaseTH.MinimumFloat = 0D;
            this.nud_SlopeDecreaseTH.Name = "nud_SlopeDecreaseTH";
            this.nud_SlopeDecreaseTH.Size = new System.Drawing.Size(66, 24);
            this.nud_SlopeDecreaseTH.TabIndex = 25;
            this.nud_SlopeDecreaseTH.Tag = "Decrease";
            this.nud_SlopeDecreaseTH.Text = "maximNumericUpDown1";
            this.nud_SlopeDecreaseTH.Thousands = false;
            this.toolTip1.SetToolTip(this.nud_SlopeDecreaseTH, "Sets the negative change-in-temperature slope threshold in units of 5mºC/SAMPLE");
            this.nud_SlopeDecreaseTH.Value = 0;
            this.nud_SlopeDecreaseTH.ValueFloat = 0D;
            this.nud_SlopeDecreaseTH.ValueChanged += new System.EventHandler(this.nud_SlopeThreshold_ValueChanged);
            // 
            // nud_SlopeIncreaseTH
            // 
            this.nud_SlopeIncreaseTH.DecimalPlaces = 1;
            this.nud_SlopeIncreaseTH.EnforceMultiple = false;
            this.nud_SlopeIncreaseTH.Font = new System.Drawing.Font("Arial", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nud_SlopeIncreaseTH.Increment = 5;
            this.nud_SlopeIncreaseTH.IncrementFloat = 9D;
            this.nud_SlopeIncreaseTH.Location = new System.Drawing.Point(221, 62);
            this.nud_SlopeIncreaseTH.Margin = new Padding(2);
            this.nud_SlopeIncreaseTH.Maximum = 1275;
            this.nud_SlopeIncreaseTH.MaximumFloat = 2295D;
            this.nud_SlopeIncreaseTH.Minimum = 0;
            this.nud_SlopeIncreaseTH.MinimumFloat = 0D;
            this.nud_SlopeIncreaseTH.Name = "nud_SlopeIncreaseTH";
            this.nud_SlopeIncreaseTH.Size = new System.Drawing.Size(66, 24);
            this.nud_SlopeIncreaseTH.TabIndex = 24;
            this.nud_SlopeIncreaseTH.Tag = "Increase";
            this.nud_SlopeIncreaseTH.Text = "maximNumericUpDown1";
            this.nud_SlopeIncreaseTH.Thousands = false;
            this.toolTip1.SetToolTip(this.nud_SlopeIncreaseTH, "Sets the positive change-in-temperature slope threshold in units of 5mºC/SAMPLE");
            this.nud_SlopeIncreaseTH.Value = 0;
            this.nud_SlopeIncreaseTH.ValueFloat = 0D;
            this.nud_SlopeIncreaseTH.ValueChanged += new System.EventHandler(this.nud_SlopeThreshold_ValueChanged);
            // 
            // cmb_RateOfChangeFilter
            // 
            this.cmb_RateOfChangeFilter.BackColor = System.Drawing.Color.White;
            this.cmb_RateOfChangeFilter.DropDownHeight = 200;
            this.cmb_RateOfChangeFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_RateOfChangeFilter.DropDownWidth = 0;
            this.cmb_RateOfChangeFilter.Font = new System.Drawing.Font("Arial", 11.0F);
            this.cmb_RateOfChangeFilter.Items.AddRange(new object[] {
            "2",
            "3",
            "5",
            "9",
            "17",
            "33",
            "65"});
            this.cmb_RateOfChangeFilter.Location = new System.Drawing.Point(221, 26);
            this.cmb_RateOfChangeFilter.Name = "cmb_RateOfChangeFilter";
            this.cmb_RateOfChangeFilter.Size = new System.Drawing.Size(66, 24);
            this.cmb_RateOfChangeFilter.TabIndex = 23;
            this.cmb_RateOfChangeFilter.TextAlign = HorizontalAlignment.Center;
            this.cmb_RateOfChangeFilter.TextAlignDropDownList = HorizontalAlignment.Left;
            this.toolTip1.SetToolTip(this.cmb_RateOfChangeFilter, "Rate of change filter selection");
            this.cmb_RateOfChangeFilter.SelectedIndexChanged += new System.EventHandler(this.cmb_RateOfChangeFilter_SelectedIndexChanged);
            // 
            // btnSlopeDecreaseSet
            // 
            this.btnSlopeDecreaseSet.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSlopeDecreaseSet.Location = new System.Drawing.Point(359, 98);
            this.btnSlopeDecreaseSet.Name = "btnSlopeDecreaseSet";
            this.btnSlopeDecreaseSet.Size = new System.Drawing.Size(79, 24);
            this.btnSlopeDecreaseSet.TabIndex = 17;
            this.btnSlopeDecreaseSet.Tag = "Decrease";
            this.btnSlopeDecreaseSet.Text = "Set";
            this.toolTip1.SetToolTip(this.btnSlopeDecreaseSet, "Set the threshold by which the temperature needs to decrease by to trigger the rat" +
        "e of change alarm");
            this.btnSlopeDecreaseSet.UseVisualStyleBackColor = true;
            this.btnSlopeDecreaseSet.Click += new System.EventHandler(this.btnSlopeSet_Click);
            // 
            // btnSlopeIncreaseSet
            // 
            this.btnSlopeIncreaseSet.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSlopeIncreaseSet.Location = new System.Drawing.Point(359, 63);
            this.btnSlopeIncreaseSet.Name = "btnSlopeIncreaseSet";
            this.btnSlopeIncreaseSet.Size = new System.Drawing.Size(79, 24);
            this.btnSlopeIncreaseSet.TabIndex = 16;
            this.btnSlopeIncreaseSet.Tag = "Increase";
            this.btnSlopeIncreaseSet.Text = "Set";
            this.toolTip1.SetToolTip(this.btnSlopeIncreaseSet, " Set the threshold by which the temperature needs to increase by to trigger the r" +
        "ate of change alarm");
            this.btnSlopeIncreaseSet.UseVisualStyleBackColor = true;
            this.btnSlopeIncreaseSet.Click += new System.EventHandler(this.btnSlopeSet_Click);
            // 
            // btnSlopeStatus
            // 
            this.btnSlopeStatus.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSlopeStatus.Location = new System.Drawing.Point(359, 150);
            this.btnSlopeStatus.Name = "btnSlopeStatus";
            this.btnSlopeStatus.Size = new System.Drawing.Size(79, 24);
            this.btnSlopeStatus.TabIndex = 14;
            this.btnSlopeStatus.Text = "Read";
            this.toolTip1.SetToolTip(this.btnSlopeStatus, "Read the rate of change status bit");
            this.btnSlopeStatus.UseVisualStyleBackColor = true;
            this.btnSlopeStatus.Click += new System.EventHandler(this.btnSlopeStatus_Click);
            // 
            // btnAlarmLowSet
            // 
            this.btnAlarmLowSet.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAlarmLowSet.Location = new System.Drawing.Point(359, 67);
            this.btnAlarmLowSet.Name = "btnAlarmLowSet";
            this.btnAlarmLowSet.Size = new System.Drawing.Size(79, 24);
            this.btnAlarmLowSet.TabIndex = 17;
            this.btnAlarmLowSet.Tag = "Low";
            this.btnAlarmLowSet.Text = "Set";
            this.toolTip1.SetToolTip(this.btnAlarmLowSet, "Set the temperature threshold for the low alarm");
            this.btnAlarmLowSet.UseVisualStyleBackColor = true;
            this.btnAlarmLowSet.Click += new System.EventHandler(this.btnAlarmSet_Click);
            // 
            // btnAlarmHighSet
            // 
            this.btnAlarmHighSet.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAlarmHighSet.Location = new System.Drawing.Point(359, 30);
            this.btnAlarmHighSet.Name = "btnAlarmHighSet";
            this.btnAlarmHighSet.Size = new System.Drawing.Size(79, 24);
            this.btnAlarmHighSet.TabIndex = 16;
            this.btnAlarmHighSet.Tag = "High";
            this.btnAlarmHighSet.Text = "Set";
            this.toolTip1.SetToolTip(this.btnAlarmHighSet, "Set the temperature threshold for the high alarm");
            this.btnAlarmHighSet.UseVisualStyleBackColor = true;
            this.btnAlarmHighSet.Click += new System.EventHandler(this.btnAlarmSet_Click);
            // 
            // btnAlarmHighStatus
            // 
            this.btnAlarmHighStatus.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAlarmHighStatus.Location = new System.Drawing.Point(359, 117);
            this.btnAlarmHighStatus.Name = "btnAlarmHighStatus";
            this.btnAlarmHighStatus.Size = new System.Drawing.Size(79, 24);
            this.btnAlarmHighStatus.TabIndex = 14;
            this.btnAlarmHighStatus.Text = "Read";
            this.toolTip1.SetToolTip(this.btnAlarmHighStatus, "Read the alarm status bit");
            this.btnAlarmHighStatus.UseVisualStyleBackColor = true;
            this.btnAlarmHighStatus.Click += new System.EventHandler(this.btnAlarmStatus_Click);
            // 
            // textBoxAlarmLowSet
            // 
            this.textBoxAlarmLowSet.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBoxAlarmLowSet.Font = new System.Drawing.Font("Arial", 11.0F);
            this.textBoxAlarmLowSet.Location = new System.Drawing.Point(214, 67);
            this.textBoxAlarmLowSet.Name = "textBoxAlarmLowSet";
            this.textBoxAlarmLowSet.Size = new System.Drawing.Size(70, 24);
            this.textBoxAlarmLowSet.TabIndex = 8;

            this.textBoxAlarmLowSet.Text = "25.000";
            this.textBoxAlarmLowSet.TextAlign = HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxAlarmLowSet, "Alarm low threshold");
            this.textBoxAlarmLowSet.KeyPress += new KeyPressEventHandler(this.textBoxAlarmLowSet_KeyPress);
            // 
            // textBoxAlarmHighSet
            // 
            this.textBoxAlarmHighSet.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBoxAlarmHighSet.Font = new System.Drawing.Font("Arial", 11.0F);
            this.textBoxAlarmHighSet.Location = new System.Drawing.Point(214, 34);
            this.textBoxAlarmHighSet.Name = "textBoxAlarmHighSet";
            this.textBoxAlarmHighSet.Size = new System.Drawing.Size(70, 24);
            this.textBoxAlarmHighSet.TabIndex = 5;

            this.textBoxAlarmHighSet.Text = "25.000";
            this.textBoxAlarmHighSet.TextAlign = HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxAlarmHighSet, "Alarm high threshold");
            this.textBoxAlarmHighSet.KeyPress += new KeyPressEventHandler(this.textBoxAlarmHighSet_KeyPress);
            // 
            // combBoxRefreshRate
            // 
            this.combBoxRefreshRate.BackColor = System.Drawing.Color.White;
            this.combBoxRefreshRate.DropDownHeight = 220;
            this.combBoxRefreshRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combBoxRefreshRate.DropDownWidth = 0;
            this.combBoxRefreshRate.Font = new System.Drawing.Font("Arial", 11.0F);
            this.combBoxRefreshRate.Items.AddRange(new object[] {
            "0.125 Second",
            "0.25 Second",
            "0.5 Second",
            "1 Second",
            "2 Seconds",
            "4 Seconds",
            "8 Seconds",
            "16 Seconds",
            "32 Seconds",
            "64 Seconds"});
            this.combBoxRefreshRate.Location = new System.Drawing.Point(213, 130);
            this.combBoxRefreshRate.Name = "combBoxRefreshRate";
            this.combBoxRefreshRate.Size = new System.Drawing.Size(130, 24);
            this.combBoxRefreshRate.TabIndex = 4;
            this.combBoxRefreshRate.TextAlign = HorizontalAlignment.Center;
            this.combBoxRefreshRate.TextAlignDropDownList = HorizontalAlignment.Left;
            this.toolTip1.SetToolTip(this.combBoxRefreshRate, "Autonomous mode sample rate selection");
            this.combBoxRefreshRate.SelectedIndexChanged += new System.EventHandler(this.combBoxRefreshRate_SelectedIndexChanged);
            // 
            // chkBoxPlotSelectAll
            // 
            this.chkBoxPlotSelectAll.Checked = true;
            this.chkBoxPlotSelectAll.CheckState = CheckState.Checked;
            this.chkBoxPlotSelectAll.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxPlotSelectAll.Location = new System.Drawing.Point(218, 12);
            this.chkBoxPlotSelectAll.Name = "chkBoxPlotSelectAll";
            this.chkBoxPlotSelectAll.Size = new System.Drawing.Size(88, 20);
            this.chkBoxPlotSelectAll.TabIndex = 13;
            this.chkBoxPlotSelectAll.Text = "Select All";
            this.toolTip1.SetToolTip(this.chkBoxPlotSelectAll, "Select/Deselect all listed devices");
            this.chkBoxPlotSelectAll.UseVisualStyleBackColor = true;
            this.chkBoxPlotSelectAll.CheckedChanged += new System.EventHandler(this.chkBoxPlotSelectAll_CheckedChanged);
            // 
            // btnPlotSave
            // 
            this.btnPlotSave.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnPlotSave.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPlotSave.Location = new System.Drawing.Point(203, 88);
            this.btnPlotSave.Name = "btnPlotSave";
            this.btnPlotSave.Size = new System.Drawing.Size(80, 24);
            this.btnPlotSave.TabIndex = 13;
            this.btnPlotSave.Text = "Save";
            this.toolTip1.SetToolTip(this.btnPlotSave, "Save plot data");
            this.btnPlotSave.UseVisualStyleBackColor = true;
            this.btnPlotSave.Click += new System.EventHandler(this.btnPlotSave_Click);
            // 
            // cmbBoxGraphPlotDuration
            // 
            this.cmbBoxGraphPlotDuration.BackColor = System.Drawing.Color.White;
            this.cmbBoxGraphPlotDuration.DropDownHeight = 200;
            this.cmbBoxGraphPlotDuration.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBoxGraphPlotDuration.DropDownWidth = 0;
            this.cmbBoxGraphPlotDuration.Font = new System.Drawing.Font("Arial", 11.0F);
            this.cmbBoxGraphPlotDuration.Items.AddRange(new object[] {
            "30 Seconds",
            "60 Seconds",
            "100 Seconds",
            "200 Seconds"});
            this.cmbBoxGraphPlotDuration.Location = new System.Drawing.Point(127, 48);
            this.cmbBoxGraphPlotDuration.Name = "cmbBoxGraphPlotDuration";
            this.cmbBoxGraphPlotDuration.Size = new System.Drawing.Size(150, 24);
            this.cmbBoxGraphPlotDuration.TabIndex = 4;
            this.cmbBoxGraphPlotDuration.TextAlign = HorizontalAlignment.Center;
            this.cmbBoxGraphPlotDuration.TextAlignDropDownList = HorizontalAlignment.Left;
            this.toolTip1.SetToolTip(this.cmbBoxGraphPlotDuration, "Plot duration selection");
            this.cmbBoxGraphPlotDuration.SelectedIndexChanged += new System.EventHandler(this.cmbBoxGraphPlotDuration_SelectedIndexChanged);
            // 
            // btn_ReadAll
            // 
            this.btn_ReadAll.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_ReadAll.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadAll.Location = new System.Drawing.Point(381, 7);
            this.btn_ReadAll.Margin = new Padding(3, 3, 3, 5);
            this.btn_ReadAll.Name = "btn_ReadAll";
            this.btn_ReadAll.Size = new System.Drawing.Size(144, 24);
            this.btn_ReadAll.TabIndex = 0;
            this.btn_ReadAll.Text = "Read All";
            this.toolTip1.SetToolTip(this.btn_ReadAll, "Read all the registers");
            this.btn_ReadAll.UseVisualStyleBackColor = true;
            this.btn_ReadAll.Click += new System.EventHandler(this.btn_ReadAll_Click);
            // 
            // btnRegMapWrite
            // 
            this.btnRegMapWrite.Anchor = AnchorStyles.None;
            this.btnRegMapWrite.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRegMapWrite.Location = new System.Drawing.Point(786, 72);
            this.btnRegMapWrite.Name = "btnRegMapWrite";
            this.btnRegMapWrite.Size = new System.Drawing.Size(68, 24);
            this.btnRegMapWrite.TabIndex = 35;
            this.btnRegMapWrite.Text = "Write";
            this.toolTip1.SetToolTip(this.btnRegMapWrite, "Write the selected register");
            this.btnRegMapWrite.UseVisualStyleBackColor = true;
            this.btnRegMapWrite.Click += new System.EventHandler(this.btnRegMapWrite_Click);
            // 
            // btnRegMapRead
            // 
            this.btnRegMapRead.Anchor = AnchorStyles.None;
            this.btnRegMapRead.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRegMapRead.Location = new System.Drawing.Point(706, 72);
            this.btnRegMapRead.Name = "btnRegMapRead";
            this.btnRegMapRead.Size = new System.Drawing.Size(68, 24);
            this.btnRegMapRead.TabIndex = 34;
            this.btnRegMapRead.Text = "Read";
            this.toolTip1.SetToolTip(this.btnRegMapRead, "Read the selected register");
            this.btnRegMapRead.UseVisualStyleBackColor = true;
            this.btnRegMapRead.Click += new System.EventHandler(this.btnRegMapRead_Click);
            // 
            // tabPageControlPanel
            // 
            this.tabPageControlPanel.AutoScroll = true;
            this.tabPageControlPanel.Controls.Add(this.tlp_Gen_Outer);
            this.tabPageControlPanel.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabPageControlPanel.Location = new System.Drawing.Point(4, 25);
            this.tabPageControlPanel.Name = "tabPageControlPanel";
            this.tabPageControlPanel.Padding = new Padding(3, 3, 3, 3);
            this.tabPageControlPanel.Size = new System.Drawing.Size(900, 557);
            this.tabPageControlPanel.TabIndex = 0;
            this.tabPageControlPanel.Text = "General     ";
            this.toolTip1.SetToolTip(this.tabPageControlPanel, "General");
            this.tabPageControlPanel.UseVisualStyleBackColor = true;
            // 
            // tlp_Gen_Outer
            // 
            this.tlp_Gen_Outer.AutoSize = true;
            this.tlp_Gen_Outer.ColumnCount = 2;
            this.tlp_Gen_Outer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_Gen_Outer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 480F));
            this.tlp_Gen_Outer.Controls.Add(this.tlp_Gen_SelectedDeviceSection, 1, 0);
            this.tlp_Gen_Outer.Controls.Add(this.tlp_Gen_ControlSection, 0, 0);
            this.tlp_Gen_Outer.Dock = DockStyle.Fill;
            this.tlp_Gen_Outer.Location = new System.Drawing.Point(3, 3);
            this.tlp_Gen_Outer.Margin = new Padding(2);
            this.tlp_Gen_Outer.Name = "tlp_Gen_Outer";
            this.tlp_Gen_Outer.RowCount = 1;
            this.tlp_Gen_Outer.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_Gen_Outer.Size = new System.Drawing.Size(894, 551);
            this.tlp_Gen_Outer.TabIndex = 23;
            // 
            // tlp_Gen_SelectedDeviceSection
            // 
            this.tlp_Gen_SelectedDeviceSection.ColumnCount = 1;
            this.tlp_Gen_SelectedDeviceSection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_Gen_SelectedDeviceSection.Controls.Add(this.panel7, 0, 0);
            this.tlp_Gen_SelectedDeviceSection.Controls.Add(this.maximGroupBox3, 0, 3);
            this.tlp_Gen_SelectedDeviceSection.Controls.Add(this.gb_RateOfChange, 0, 2);
            this.tlp_Gen_SelectedDeviceSection.Controls.Add(this.maximGroupBox2, 0, 1);
            this.tlp_Gen_SelectedDeviceSection.Dock = DockStyle.Fill;
            this.tlp_Gen_SelectedDeviceSection.Location = new System.Drawing.Point(416, 2);
            this.tlp_Gen_SelectedDeviceSection.Margin = new Padding(2);
            this.tlp_Gen_SelectedDeviceSection.Name = "tlp_Gen_SelectedDeviceSection";
            this.tlp_Gen_SelectedDeviceSection.RowCount = 4;
            this.tlp_Gen_SelectedDeviceSection.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlp_Gen_SelectedDeviceSection.RowStyles.Add(new RowStyle(SizeType.Percent, 25.07003F));
            this.tlp_Gen_SelectedDeviceSection.RowStyles.Add(new RowStyle(SizeType.Percent, 39.914F));
            this.tlp_Gen_SelectedDeviceSection.RowStyles.Add(new RowStyle(SizeType.Percent, 35.01597F));
            this.tlp_Gen_SelectedDeviceSection.Size = new System.Drawing.Size(476, 547);
            this.tlp_Gen_SelectedDeviceSection.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnGetTemperature);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Margin = new Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(476, 32);
            this.panel7.TabIndex = 0;
            // 
            // maximGroupBox3
            // 
            this.maximGroupBox3.AutoSize = true;
            this.maximGroupBox3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.maximGroupBox3.BackgroundColor = System.Drawing.Color.White;
            this.maximGroupBox3.Controls.Add(this.label4);
            this.maximGroupBox3.Controls.Add(this.lblAlarmLowStatus);
            this.maximGroupBox3.Controls.Add(this.lblAlarmHighStatus);
            this.maximGroupBox3.Controls.Add(this.btnAlarmLowSet);
            this.maximGroupBox3.Controls.Add(this.btnAlarmHighSet);
            this.maximGroupBox3.Controls.Add(this.btnAlarmHighStatus);
            this.maximGroupBox3.Controls.Add(this.label11);
            this.maximGroupBox3.Controls.Add(this.label13);
            this.maximGroupBox3.Controls.Add(this.lblAlarmLowUnit);
            this.maximGroupBox3.Controls.Add(this.textBoxAlarmLowSet);
            this.maximGroupBox3.Controls.Add(this.label9);
            this.maximGroupBox3.Controls.Add(this.lblAlarmHighUnit);
            this.maximGroupBox3.Controls.Add(this.textBoxAlarmHighSet);
            this.maximGroupBox3.Controls.Add(this.label6);
            this.maximGroupBox3.Dock = DockStyle.Fill;
            this.maximGroupBox3.Location = new System.Drawing.Point(3, 374);
            this.maximGroupBox3.Margin = new Padding(3, 8, 3, 3);
            this.maximGroupBox3.Name = "maximGroupBox3";
            this.maximGroupBox3.Size = new System.Drawing.Size(470, 170);
            this.maximGroupBox3.TabIndex = 22;
            this.maximGroupBox3.TabStop = false;
            this.maximGroupBox3.Text = "Selected Device Alarms";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.label4.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label4.Location = new System.Drawing.Point(22, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(416, 1);
            this.label4.TabIndex = 21;
            // 
            // lblAlarmLowStatus
            // 
            this.lblAlarmLowStatus.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Bold);
            this.lblAlarmLowStatus.Location = new System.Drawing.Point(159, 138);
            this.lblAlarmLowStatus.Name = "lblAlarmLowStatus";
            this.lblAlarmLowStatus.Size = new System.Drawing.Size(157, 18);
            this.lblAlarmLowStatus.TabIndex = 20;
            this.lblAlarmLowStatus.Text = "Alarm Not Triggered";
            // 
            // lblAlarmHighStatus
            // 
            this.lblAlarmHighStatus.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Bold);
            this.lblAlarmHighStatus.Location = new System.Drawing.Point(159, 110);
            this.lblAlarmHighStatus.Name = "lblAlarmHighStatus";
            this.lblAlarmHighStatus.Size = new System.Drawing.Size(157, 18);
            this.lblAlarmHighStatus.TabIndex = 19;
            this.lblAlarmHighStatus.Text = "Alarm Not Triggered";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label11.Location = new System.Drawing.Point(20, 138);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 18);
            this.label11.TabIndex = 13;
            this.label11.Text = "Alarm Low Status:";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label13.Location = new System.Drawing.Point(20, 110);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(132, 18);
            this.label13.TabIndex = 10;
            this.label13.Text = "Alarm High Status:";
            // 
            // lblAlarmLowUnit
            // 
            this.lblAlarmLowUnit.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Italic);
            this.lblAlarmLowUnit.Location = new System.Drawing.Point(285, 70);
            this.lblAlarmLowUnit.Name = "lblAlarmLowUnit";
            this.lblAlarmLowUnit.Size = new System.Drawing.Size(26, 18);
            this.lblAlarmLowUnit.TabIndex = 9;
            this.lblAlarmLowUnit.Text = "°C";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label9.Location = new System.Drawing.Point(20, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(151, 18);
            this.label9.TabIndex = 7;
            this.label9.Text = "Alarm Low Threshold";
            // 
            // lblAlarmHighUnit
            // 
            this.lblAlarmHighUnit.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Italic);
            this.lblAlarmHighUnit.Location = new System.Drawing.Point(285, 37);
            this.lblAlarmHighUnit.Name = "lblAlarmHighUnit";
            this.lblAlarmHighUnit.Size = new System.Drawing.Size(26, 18);
            this.lblAlarmHighUnit.TabIndex = 6;
            this.lblAlarmHighUnit.Text = "°C";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label6.Location = new System.Drawing.Point(20, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(154, 18);
            this.label6.TabIndex = 4;
            this.label6.Text = "Alarm High Threshold";
            // 
            // gb_RateOfChange
            // 
            this.gb_RateOfChange.AutoSize = true;
            this.gb_RateOfChange.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gb_RateOfChange.BackgroundColor = System.Drawing.Color.White;
            this.gb_RateOfChange.Controls.Add(this.lblRateOfChangeUnit);
            this.gb_RateOfChange.Controls.Add(this.nud_SlopeDecreaseTH);
            this.gb_RateOfChange.Controls.Add(this.nud_SlopeIncreaseTH);
            this.gb_RateOfChange.Controls.Add(this.cmb_RateOfChangeFilter);
            this.gb_RateOfChange.Controls.Add(this.label26);
            this.gb_RateOfChange.Controls.Add(this.label16);
            this.gb_RateOfChange.Controls.Add(this.lblSlopeDecreaseStatus);
            this.gb_RateOfChange.Controls.Add(this.lblSlopeIncreaseStatus);
            this.gb_RateOfChange.Controls.Add(this.btnSlopeDecreaseSet);
            this.gb_RateOfChange.Controls.Add(this.btnSlopeIncreaseSet);
            this.gb_RateOfChange.Controls.Add(this.btnSlopeStatus);
            this.gb_RateOfChange.Controls.Add(this.label19);
            this.gb_RateOfChange.Controls.Add(this.label20);
            this.gb_RateOfChange.Controls.Add(this.lblSlopeDecUnit);
            this.gb_RateOfChange.Controls.Add(this.label22);
            this.gb_RateOfChange.Controls.Add(this.lblSlopeIncUnit);
            this.gb_RateOfChange.Controls.Add(this.label24);
            this.gb_RateOfChange.Dock = DockStyle.Fill;
            this.gb_RateOfChange.Location = new System.Drawing.Point(3, 169);
            this.gb_RateOfChange.Margin = new Padding(3, 8, 3, 3);
            this.gb_RateOfChange.Name = "gb_RateOfChange";
            this.gb_RateOfChange.Size = new System.Drawing.Size(470, 194);
            this.gb_RateOfChange.TabIndex = 6;
            this.gb_RateOfChange.TabStop = false;
            this.gb_RateOfChange.Text = "Selected Device Rate of Change";
            // 
            // lblRateOfChangeUnit
            // 
            this.lblRateOfChangeUnit.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Italic);
            this.lblRateOfChangeUnit.Location = new System.Drawing.Point(290, 30);
            this.lblRateOfChangeUnit.Name = "lblRateOfChangeUnit";
            this.lblRateOfChangeUnit.Size = new System.Drawing.Size(70, 18);
            this.lblRateOfChangeUnit.TabIndex = 26;
            this.lblRateOfChangeUnit.Text = "Samples";
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label26.Location = new System.Drawing.Point(14, 31);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(152, 18);
            this.label26.TabIndex = 22;
            this.label26.Text = "Rate of Change Filter";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.label16.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label16.Location = new System.Drawing.Point(21, 130);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(416, 1);
            this.label16.TabIndex = 21;
            // 
            // lblSlopeDecreaseStatus
            // 
            this.lblSlopeDecreaseStatus.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Bold);
            this.lblSlopeDecreaseStatus.Location = new System.Drawing.Point(190, 168);
            this.lblSlopeDecreaseStatus.Name = "lblSlopeDecreaseStatus";
            this.lblSlopeDecreaseStatus.Size = new System.Drawing.Size(157, 18);
            this.lblSlopeDecreaseStatus.TabIndex = 20;
            this.lblSlopeDecreaseStatus.Text = "Alarm Not Triggered";
            // 
            // lblSlopeIncreaseStatus
            // 
            this.lblSlopeIncreaseStatus.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Bold);
            this.lblSlopeIncreaseStatus.Location = new System.Drawing.Point(190, 140);
            this.lblSlopeIncreaseStatus.Name = "lblSlopeIncreaseStatus";
            this.lblSlopeIncreaseStatus.Size = new System.Drawing.Size(157, 18);
            this.lblSlopeIncreaseStatus.TabIndex = 19;
            this.lblSlopeIncreaseStatus.Text = "Alarm Not Triggered";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label19.Location = new System.Drawing.Point(16, 168);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(170, 18);
            this.label19.TabIndex = 13;
            this.label19.Text = "Decreasing Fast Status:";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label20.Location = new System.Drawing.Point(16, 140);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(162, 18);
            this.label20.TabIndex = 10;
            this.label20.Text = "Increasing Fast Status:";
            // 
            // lblSlopeDecUnit
            // 
            this.lblSlopeDecUnit.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Italic);
            this.lblSlopeDecUnit.Location = new System.Drawing.Point(290, 101);
            this.lblSlopeDecUnit.Name = "lblSlopeDecUnit";
            this.lblSlopeDecUnit.Size = new System.Drawing.Size(39, 18);
            this.lblSlopeDecUnit.TabIndex = 9;
            this.lblSlopeDecUnit.Text = "m°C";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label22.Location = new System.Drawing.Point(16, 101);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(190, 18);
            this.label22.TabIndex = 7;
            this.label22.Text = "Slope Decrease Threshold";
            // 
            // lblSlopeIncUnit
            // 
            this.lblSlopeIncUnit.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Italic);
            this.lblSlopeIncUnit.Location = new System.Drawing.Point(290, 67);
            this.lblSlopeIncUnit.Name = "lblSlopeIncUnit";
            this.lblSlopeIncUnit.Size = new System.Drawing.Size(39, 18);
            this.lblSlopeIncUnit.TabIndex = 6;
            this.lblSlopeIncUnit.Text = "m°C";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label24.Location = new System.Drawing.Point(15, 67);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(183, 18);
            this.label24.TabIndex = 4;
            this.label24.Text = "Slope Increase Threshold";
            // 
            // maximGroupBox2
            // 
            this.maximGroupBox2.AutoSize = true;
            this.maximGroupBox2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.maximGroupBox2.BackgroundColor = System.Drawing.Color.White;
            this.maximGroupBox2.Controls.Add(this.lblDeviceSatus);
            this.maximGroupBox2.Controls.Add(this.lblTemperature);
            this.maximGroupBox2.Controls.Add(this.label7);
            this.maximGroupBox2.Controls.Add(this.lblLocationId);
            this.maximGroupBox2.Controls.Add(this.label3);
            this.maximGroupBox2.Controls.Add(this.lblSelectedDevice);
            this.maximGroupBox2.Controls.Add(this.label2);
            this.maximGroupBox2.Dock = DockStyle.Fill;
            this.maximGroupBox2.Location = new System.Drawing.Point(3, 35);
            this.maximGroupBox2.Name = "maximGroupBox2";
            this.maximGroupBox2.Size = new System.Drawing.Size(470, 123);
            this.maximGroupBox2.TabIndex = 6;
            this.maximGroupBox2.TabStop = false;
            this.maximGroupBox2.Text = "Selected Device";
            // 
            // lblDeviceSatus
            // 
            this.lblDeviceSatus.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Bold);
            this.lblDeviceSatus.Location = new System.Drawing.Point(122, 90);
            this.lblDeviceSatus.Name = "lblDeviceSatus";
            this.lblDeviceSatus.Size = new System.Drawing.Size(118, 18);
            this.lblDeviceSatus.TabIndex = 7;
            this.lblDeviceSatus.Text = "Not Connected";
            // 
            // lblTemperature
            // 
            this.lblTemperature.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblTemperature.Font = new System.Drawing.Font("Arial", 22F);
            this.lblTemperature.Location = new System.Drawing.Point(298, 56);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(159, 35);
            this.lblTemperature.TabIndex = 0;
            this.lblTemperature.Text = "---.---°C";
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label7.Location = new System.Drawing.Point(19, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 18);
            this.label7.TabIndex = 6;
            this.label7.Text = "Device Status:";

            // 
            // lblLocationId
            // 
            this.lblLocationId.AutoSize = true;
            this.lblLocationId.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Bold);
            this.lblLocationId.Location = new System.Drawing.Point(107, 38);
            this.lblLocationId.Name = "lblLocationId";
            this.lblLocationId.Size = new System.Drawing.Size(32, 18);
            this.lblLocationId.TabIndex = 3;
            this.lblLocationId.Text = "N/A";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label3.Location = new System.Drawing.Point(19, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "I²C Address:";
            // 
            // lblSelectedDevice
            // 
            this.lblSelectedDevice.Font = new System.Drawing.Font("Arial", 11.0F, FontStyle.Bold);
            this.lblSelectedDevice.Location = new System.Drawing.Point(137, 64);
            this.lblSelectedDevice.Name = "lblSelectedDevice";
            this.lblSelectedDevice.Size = new System.Drawing.Size(143, 18);
            this.lblSelectedDevice.TabIndex = 2;
            this.lblSelectedDevice.Text = "No Devices Found";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label2.Location = new System.Drawing.Point(19, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "Selected Device:";
            // 
            // tlp_Gen_ControlSection
            // 
            this.tlp_Gen_ControlSection.ColumnCount = 1;
            this.tlp_Gen_ControlSection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_Gen_ControlSection.Controls.Add(this.dgv_Devices, 0, 2);
            this.tlp_Gen_ControlSection.Controls.Add(this.pnl_Refresh, 0, 0);
            this.tlp_Gen_ControlSection.Controls.Add(this.maximGroupBox1, 0, 3);
            this.tlp_Gen_ControlSection.Controls.Add(this.label1, 0, 1);
            this.tlp_Gen_ControlSection.Dock = DockStyle.Fill;
            this.tlp_Gen_ControlSection.Location = new System.Drawing.Point(2, 2);
            this.tlp_Gen_ControlSection.Margin = new Padding(2);
            this.tlp_Gen_ControlSection.Name = "tlp_Gen_ControlSection";
            this.tlp_Gen_ControlSection.RowCount = 4;
            this.tlp_Gen_ControlSection.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlp_Gen_ControlSection.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlp_Gen_ControlSection.RowStyles.Add(new RowStyle(SizeType.Percent, 64.77227F));
            this.tlp_Gen_ControlSection.RowStyles.Add(new RowStyle(SizeType.Percent, 35.22773F));
            this.tlp_Gen_ControlSection.Size = new System.Drawing.Size(410, 547);
            this.tlp_Gen_ControlSection.TabIndex = 0;
            // 
            // dgv_Devices
            // 
            this.dgv_Devices.AllowUserToAddRows = false;
            this.dgv_Devices.AllowUserToDeleteRows = false;
            this.dgv_Devices.AllowUserToResizeColumns = false;
            this.dgv_Devices.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dgv_Devices.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv_Devices.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_Devices.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Devices.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.dgv_Devices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv_Devices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Devices.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn4});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(178)))), ((int)(((byte)(169)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgv_Devices.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Devices.Dock = DockStyle.Fill;
            this.dgv_Devices.Location = new System.Drawing.Point(3, 59);
            this.dgv_Devices.MultiSelect = false;
            this.dgv_Devices.Name = "dgv_Devices";
            this.dgv_Devices.ReadOnly = true;
            this.dgv_Devices.RowHeadersVisible = false;
            this.dgv_Devices.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_Devices.ScrollBars = ScrollBars.Vertical;
            this.dgv_Devices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Devices.Size = new System.Drawing.Size(404, 312);
            this.dgv_Devices.StandardTab = true;
            this.dgv_Devices.TabIndex = 3;
            this.dgv_Devices.CurrentCellChanged += new System.EventHandler(this.dgv_Devices_CurrentCellChanged);
            // 
            // pnl_Refresh
            // 
            this.pnl_Refresh.Controls.Add(this.btnReadAllTemperatures);
            this.pnl_Refresh.Controls.Add(this.btnFindDevices);
            this.pnl_Refresh.Dock = DockStyle.Fill;
            this.pnl_Refresh.Location = new System.Drawing.Point(0, 0);
            this.pnl_Refresh.Margin = new Padding(0);
            this.pnl_Refresh.Name = "pnl_Refresh";
            this.pnl_Refresh.Size = new System.Drawing.Size(410, 32);
            this.pnl_Refresh.TabIndex = 0;
            // 
            // maximGroupBox1
            // 
            this.maximGroupBox1.BackgroundColor = System.Drawing.Color.White;
            this.maximGroupBox1.Controls.Add(this.panel4);
            this.maximGroupBox1.Controls.Add(this.combBoxRefreshRate);
            this.maximGroupBox1.Controls.Add(this.label5);
            this.maximGroupBox1.Dock = DockStyle.Fill;
            this.maximGroupBox1.Location = new System.Drawing.Point(3, 382);
            this.maximGroupBox1.Margin = new Padding(3, 8, 3, 3);
            this.maximGroupBox1.Name = "maximGroupBox1";
            this.maximGroupBox1.Size = new System.Drawing.Size(404, 162);
            this.maximGroupBox1.TabIndex = 5;
            this.maximGroupBox1.TabStop = false;
            this.maximGroupBox1.Text = "Temperature Units and Sample Rate";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radBtnUnitFahrenheit);
            this.panel4.Controls.Add(this.radBtnUnitCelsius);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Location = new System.Drawing.Point(21, 39);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 85);
            this.panel4.TabIndex = 19;
            // 
            // radBtnUnitFahrenheit
            // 
            this.radBtnUnitFahrenheit.AutoSize = true;
            this.radBtnUnitFahrenheit.Font = new System.Drawing.Font("Arial", 11F);
            this.radBtnUnitFahrenheit.Location = new System.Drawing.Point(1, 55);
            this.radBtnUnitFahrenheit.Name = "radBtnUnitFahrenheit";
            this.radBtnUnitFahrenheit.Size = new System.Drawing.Size(96, 20);
            this.radBtnUnitFahrenheit.TabIndex = 16;
            this.radBtnUnitFahrenheit.Tag = "1";
            this.radBtnUnitFahrenheit.Text = "Fahrenheit";
            this.radBtnUnitFahrenheit.UseVisualStyleBackColor = true;
            this.radBtnUnitFahrenheit.CheckedChanged += new System.EventHandler(this.tglBtnUnitFahrenheit_CheckedChanged);
            // 
            // radBtnUnitCelsius
            // 
            this.radBtnUnitCelsius.AutoSize = true;
            this.radBtnUnitCelsius.Checked = true;
            this.radBtnUnitCelsius.Font = new System.Drawing.Font("Arial", 11F);
            this.radBtnUnitCelsius.Location = new System.Drawing.Point(1, 26);
            this.radBtnUnitCelsius.Name = "radBtnUnitCelsius";
            this.radBtnUnitCelsius.Size = new System.Drawing.Size(73, 20);
            this.radBtnUnitCelsius.TabIndex = 15;
            this.radBtnUnitCelsius.TabStop = true;
            this.radBtnUnitCelsius.Tag = "0";
            this.radBtnUnitCelsius.Text = "Celsius";
            this.radBtnUnitCelsius.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 11F);
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(127, 17);
            this.label8.TabIndex = 14;
            this.label8.Text = "Temperature Units";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label5.Location = new System.Drawing.Point(20, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(162, 18);
            this.label5.TabIndex = 3;
            this.label5.Text = "Autonomous Mode SR";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 11F);
            this.label1.Location = new System.Drawing.Point(3, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Devices";
            // 
            // tabPagePlot
            // 
            this.tabPagePlot.AutoScroll = true;
            this.tabPagePlot.Controls.Add(this.tlp_Plot_Outer);
            this.tabPagePlot.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabPagePlot.Location = new System.Drawing.Point(4, 25);
            this.tabPagePlot.Name = "tabPagePlot";
            this.tabPagePlot.Padding = new Padding(3);
            this.tabPagePlot.Size = new System.Drawing.Size(976, 557);

            this.tabPagePlot.TabIndex = 11;
            this.tabPagePlot.Text = "Plots     ";
            this.toolTip1.SetToolTip(this.tabPagePlot, "Plots");
            this.tabPagePlot.UseVisualStyleBackColor = true;
            // 
            // tlp_Plot_Outer
            // 
            this.tlp_Plot_Outer.ColumnCount = 2;
            this.tlp_Plot_Outer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            this.tlp_Plot_Outer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_Plot_Outer.Controls.Add(this.tlp_PlotControls, 0, 0);
            this.tlp_Plot_Outer.Controls.Add(this.tlp_Graph, 1, 0);
            this.tlp_Plot_Outer.Dock = DockStyle.Fill;
            this.tlp_Plot_Outer.Location = new System.Drawing.Point(3, 3);
            this.tlp_Plot_Outer.Margin = new Padding(2);
            this.tlp_Plot_Outer.Name = "tlp_Plot_Outer";
            this.tlp_Plot_Outer.RowCount = 1;
            this.tlp_Plot_Outer.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_Plot_Outer.Size = new System.Drawing.Size(970, 551);
            this.tlp_Plot_Outer.TabIndex = 24;
            // 
            // tlp_PlotControls
            // 
            this.tlp_PlotControls.ColumnCount = 1;
            this.tlp_PlotControls.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_PlotControls.Controls.Add(this.pnl_deviceSelection, 0, 0);
            this.tlp_PlotControls.Controls.Add(this.dgv_Graph_Devices, 0, 1);
            this.tlp_PlotControls.Controls.Add(this.maximGroupBox4, 0, 2);
            this.tlp_PlotControls.Dock = DockStyle.Fill;
            this.tlp_PlotControls.Location = new System.Drawing.Point(2, 2);
            this.tlp_PlotControls.Margin = new Padding(2);
            this.tlp_PlotControls.Name = "tlp_PlotControls";
            this.tlp_PlotControls.RowCount = 3;
            this.tlp_PlotControls.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlp_PlotControls.RowStyles.Add(new RowStyle(SizeType.Percent, 62.5F));
            this.tlp_PlotControls.RowStyles.Add(new RowStyle(SizeType.Percent, 37.5F));
            this.tlp_PlotControls.Size = new System.Drawing.Size(316, 547);
            this.tlp_PlotControls.TabIndex = 0;
            // 
            // pnl_deviceSelection
            // 
            this.pnl_deviceSelection.Controls.Add(this.label10);
            this.pnl_deviceSelection.Controls.Add(this.chkBoxPlotSelectAll);
            this.pnl_deviceSelection.Dock = DockStyle.Fill;
            this.pnl_deviceSelection.Location = new System.Drawing.Point(0, 0);
            this.pnl_deviceSelection.Margin = new Padding(0);
            this.pnl_deviceSelection.Name = "pnl_deviceSelection";
            this.pnl_deviceSelection.Size = new System.Drawing.Size(316, 36);
            this.pnl_deviceSelection.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label10.Location = new System.Drawing.Point(2, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 18);
            this.label10.TabIndex = 11;
            this.label10.Text = "Select Devices";
            // 
            // dgv_Graph_Devices
            // 
            this.dgv_Graph_Devices.AllowUserToAddRows = false;
            this.dgv_Graph_Devices.AllowUserToDeleteRows = false;
            this.dgv_Graph_Devices.AllowUserToResizeColumns = false;
            this.dgv_Graph_Devices.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dgv_Graph_Devices.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgv_Graph_Devices.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_Graph_Devices.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Graph_Devices.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgv_Graph_Devices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Graph_Devices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Graph_Devices.Columns.AddRange(new DataGridViewColumn[] {
            this.Plot,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(179)))), ((int)(((byte)(169)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.False;
            this.dgv_Graph_Devices.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgv_Graph_Devices.Dock = DockStyle.Fill;
            this.dgv_Graph_Devices.Location = new System.Drawing.Point(3, 39);
            this.dgv_Graph_Devices.MultiSelect = false;
            this.dgv_Graph_Devices.Name = "dgv_Graph_Devices";
            this.dgv_Graph_Devices.RowHeadersVisible = false;
            this.dgv_Graph_Devices.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_Graph_Devices.ScrollBars = ScrollBars.Vertical;
            this.dgv_Graph_Devices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Graph_Devices.Size = new System.Drawing.Size(310, 313);
            this.dgv_Graph_Devices.StandardTab = true;
            this.dgv_Graph_Devices.TabIndex = 3;
            this.dgv_Graph_Devices.CellClick += new DataGridViewCellEventHandler(this.dgv_Graph_Devices_CellClick);
            this.dgv_Graph_Devices.CellValueChanged += new DataGridViewCellEventHandler(this.dgv_CellValueChanged);
            this.dgv_Graph_Devices.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv_CurrentCellDirtyStateChanged);
            this.dgv_Graph_Devices.SelectionChanged += new System.EventHandler(this.dgv_Graph_Devices_SelectionChanged);
            // 
            // Plot
            // 
            this.Plot.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Plot.FillWeight = 15F;
            this.Plot.HeaderText = "Plot";
            this.Plot.Name = "Plot";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.TopCenter;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn5.FillWeight = 25F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Address";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.TopCenter;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewTextBoxColumn6.FillWeight = 60F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Unique ID";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // maximGroupBox4
            // 
            this.maximGroupBox4.BackgroundColor = System.Drawing.Color.White;
            this.maximGroupBox4.Controls.Add(this.label15);
            this.maximGroupBox4.Controls.Add(this.label12);
            this.maximGroupBox4.Controls.Add(this.btnPlotSave);
            this.maximGroupBox4.Controls.Add(this.btnGraphReset);
            this.maximGroupBox4.Controls.Add(this.btnGraphStop);
            this.maximGroupBox4.Controls.Add(this.btnGraphStart);
            this.maximGroupBox4.Controls.Add(this.cmbBoxGraphPlotDuration);
            this.maximGroupBox4.Controls.Add(this.label14);
            this.maximGroupBox4.Dock = DockStyle.Fill;
            this.maximGroupBox4.Location = new System.Drawing.Point(3, 363);
            this.maximGroupBox4.Margin = new Padding(3, 8, 3, 3);
            this.maximGroupBox4.Name = "maximGroupBox4";
            this.maximGroupBox4.Size = new System.Drawing.Size(310, 181);
            this.maximGroupBox4.TabIndex = 12;
            this.maximGroupBox4.TabStop = false;
            this.maximGroupBox4.Text = "Plot Setup";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.label15.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label15.Location = new System.Drawing.Point(25, 129);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(252, 1);
            this.label15.TabIndex = 22;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label12.Location = new System.Drawing.Point(22, 91);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(108, 18);
            this.label12.TabIndex = 14;
            this.label12.Text = "Save Plot Data";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label14.Location = new System.Drawing.Point(22, 51);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 18);
            this.label14.TabIndex = 3;
            this.label14.Text = "Plot Time";
            // 
            // tlp_Graph
            // 
            this.tlp_Graph.ColumnCount = 1;
            this.tlp_Graph.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_Graph.Controls.Add(this.panel3, 0, 1);
            this.tlp_Graph.Controls.Add(this.pnl_indication, 0, 0);
            this.tlp_Graph.Dock = DockStyle.Fill;
            this.tlp_Graph.Location = new System.Drawing.Point(322, 2);
            this.tlp_Graph.Margin = new Padding(2);
            this.tlp_Graph.Name = "tlp_Graph";
            this.tlp_Graph.RowCount = 2;
            this.tlp_Graph.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlp_Graph.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_Graph.Size = new System.Drawing.Size(646, 547);
            this.tlp_Graph.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cartesianChart1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 35);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(12, 11, 10, 10);
            this.panel3.Size = new System.Drawing.Size(640, 509);
            this.panel3.TabIndex = 6;
            // 
            // cartesianChart1
            // 
            this.cartesianChart1.Dock = DockStyle.Fill;
            this.cartesianChart1.Location = new System.Drawing.Point(12, 11);
            this.cartesianChart1.Name = "cartesianChart1";
            this.cartesianChart1.Size = new System.Drawing.Size(616, 486);
            this.cartesianChart1.TabIndex = 5;
            this.cartesianChart1.Text = "cartesianChart1";
            // 
            // pnl_indication
            // 
            this.pnl_indication.Controls.Add(this.lblNotTriggerStatus);
            this.pnl_indication.Controls.Add(this.pbNotTriggerStatus);
            this.pnl_indication.Controls.Add(this.lblTriggerStatus);
            this.pnl_indication.Controls.Add(this.pbTriggerStatus);
            this.pnl_indication.Dock = DockStyle.Fill;
            this.pnl_indication.Location = new System.Drawing.Point(0, 0);
            this.pnl_indication.Margin = new Padding(0);
            this.pnl_indication.Name = "pnl_indication";
            this.pnl_indication.Size = new System.Drawing.Size(646, 32);
            this.pnl_indication.TabIndex = 0;
            // 
            // lblNotTriggerStatus
            // 
            this.lblNotTriggerStatus.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblNotTriggerStatus.AutoSize = true;
            this.lblNotTriggerStatus.Font = new System.Drawing.Font("Arial", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNotTriggerStatus.Location = new System.Drawing.Point(359, 15);
            this.lblNotTriggerStatus.Name = "lblNotTriggerStatus";
            this.lblNotTriggerStatus.Size = new System.Drawing.Size(109, 14);
            this.lblNotTriggerStatus.TabIndex = 20;
            this.lblNotTriggerStatus.Text = "- Alarm Not Triggered";
            this.lblNotTriggerStatus.Visible = false;
            // 
            // pbNotTriggerStatus
            // 
            this.pbNotTriggerStatus.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pbNotTriggerStatus.BackColor = System.Drawing.Color.Transparent;
            this.pbNotTriggerStatus.Location = new System.Drawing.Point(346, 14);
            this.pbNotTriggerStatus.Margin = new Padding(2);
            this.pbNotTriggerStatus.Name = "pbNotTriggerStatus";
            this.pbNotTriggerStatus.Size = new System.Drawing.Size(13, 14);
            this.pbNotTriggerStatus.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbNotTriggerStatus.TabIndex = 23;
            this.pbNotTriggerStatus.TabStop = false;
            this.pbNotTriggerStatus.Visible = false;
            // 
            // lblTriggerStatus
            // 
            this.lblTriggerStatus.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblTriggerStatus.Font = new System.Drawing.Font("Arial", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTriggerStatus.Location = new System.Drawing.Point(514, 14);
            this.lblTriggerStatus.Name = "lblTriggerStatus";
            this.lblTriggerStatus.Size = new System.Drawing.Size(125, 13);
            this.lblTriggerStatus.TabIndex = 21;
            this.lblTriggerStatus.Text = "- Rate of Change Alarm";
            // 
            // pbTriggerStatus
            // 
            this.pbTriggerStatus.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pbTriggerStatus.Location = new System.Drawing.Point(501, 14);
            this.pbTriggerStatus.Margin = new Padding(2);
            this.pbTriggerStatus.Name = "pbTriggerStatus";
            this.pbTriggerStatus.Size = new System.Drawing.Size(13, 14);
            this.pbTriggerStatus.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbTriggerStatus.TabIndex = 22;
            this.pbTriggerStatus.TabStop = false;
            // 
            // tabPageRegMap
            // 
            this.tabPageRegMap.AutoScroll = true;
            this.tabPageRegMap.Controls.Add(this.pnl_RegisterMap);
            this.tabPageRegMap.Controls.Add(this.panelRegisterBits);
            this.tabPageRegMap.Font = new System.Drawing.Font("Arial", 11.25F);
            this.tabPageRegMap.Location = new System.Drawing.Point(4, 25);
            this.tabPageRegMap.Name = "tabPageRegMap";
            this.tabPageRegMap.Padding = new Padding(3);
            this.tabPageRegMap.Size = new System.Drawing.Size(900, 557);
            this.tabPageRegMap.TabIndex = 10;
            this.tabPageRegMap.Text = "Register Map     ";
            this.toolTip1.SetToolTip(this.tabPageRegMap, "Register Map");
            this.tabPageRegMap.UseVisualStyleBackColor = true;
            // 
            // pnl_RegisterMap
            // 
            this.pnl_RegisterMap.Controls.Add(this.tableLayoutPanelRegisters);
            this.pnl_RegisterMap.Dock = DockStyle.Fill;
            this.pnl_RegisterMap.Location = new System.Drawing.Point(3, 3);
            this.pnl_RegisterMap.Margin = new Padding(2);
            this.pnl_RegisterMap.Name = "pnl_RegisterMap";
            this.pnl_RegisterMap.Size = new System.Drawing.Size(894, 441);
            this.pnl_RegisterMap.TabIndex = 11;
            // 
            // tableLayoutPanelRegisters
            // 
            this.tableLayoutPanelRegisters.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelRegisters.ColumnCount = 2;
            this.tableLayoutPanelRegisters.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            this.tableLayoutPanelRegisters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelRegisters.Controls.Add(this.panel16, 0, 1);
            this.tableLayoutPanelRegisters.Controls.Add(this.panel15, 0, 0);
            this.tableLayoutPanelRegisters.Controls.Add(this.panel17, 1, 0);
            this.tableLayoutPanelRegisters.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanelRegisters.Dock = DockStyle.Fill;
            this.tableLayoutPanelRegisters.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelRegisters.Name = "tableLayoutPanelRegisters";
            this.tableLayoutPanelRegisters.Padding = new Padding(4);
            this.tableLayoutPanelRegisters.RowCount = 3;
            this.tableLayoutPanelRegisters.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanelRegisters.RowStyles.Add(new RowStyle(SizeType.Percent, 98.04037F));
            this.tableLayoutPanelRegisters.RowStyles.Add(new RowStyle(SizeType.Percent, 1.959631F));
            this.tableLayoutPanelRegisters.Size = new System.Drawing.Size(894, 441);
            this.tableLayoutPanelRegisters.TabIndex = 10;
            // 
            // panel16
            // 
            this.panel16.AutoScroll = true;
            this.panel16.Controls.Add(this.dgv_Registers);
            this.panel16.Dock = DockStyle.Fill;
            this.panel16.Font = new System.Drawing.Font("Arial", 10F);
            this.panel16.Location = new System.Drawing.Point(7, 46);
            this.panel16.Name = "panel16";
            this.panel16.Padding = new Padding(10, 1, 10, 0);
            this.panel16.Size = new System.Drawing.Size(344, 380);
            this.panel16.TabIndex = 5;
            // 
            // dgv_Registers
            // 
            this.dgv_Registers.AllowUserToAddRows = false;
            this.dgv_Registers.AllowUserToDeleteRows = false;
            this.dgv_Registers.AllowUserToResizeColumns = false;
            this.dgv_Registers.AllowUserToResizeRows = false;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.dgv_Registers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle18;
            this.dgv_Registers.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Registers.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Arial", 10F);
            dataGridViewCellStyle24.WrapMode = DataGridViewTriState.True;
            this.dgv_Registers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dgv_Registers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Registers.Columns.AddRange(new DataGridViewColumn[] {
            this.col_Address,
            this.col_Register,
            this.col_Value});
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Arial", 10F);
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(178)))), ((int)(((byte)(169)))));
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = DataGridViewTriState.False;
            this.dgv_Registers.DefaultCellStyle = dataGridViewCellStyle25;
            this.dgv_Registers.Dock = DockStyle.Fill;
            this.dgv_Registers.Location = new System.Drawing.Point(10, 1);
            this.dgv_Registers.Margin = new Padding(20, 4, 20, 4);
            this.dgv_Registers.MultiSelect = false;
            this.dgv_Registers.Name = "dgv_Registers";
            this.dgv_Registers.ReadOnly = true;
            this.dgv_Registers.RowHeadersVisible = false;
            this.dgv_Registers.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_Registers.ScrollBars = ScrollBars.Vertical;
            this.dgv_Registers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Registers.Size = new System.Drawing.Size(324, 379);
            this.dgv_Registers.StandardTab = true;
            this.dgv_Registers.TabIndex = 1;
            this.dgv_Registers.CurrentCellChanged += new System.EventHandler(this.dgv_Registers_CurrentCellChanged);
            // 
            // col_Address
            // 
            this.col_Address.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col_Address.FillWeight = 15F;
            this.col_Address.HeaderText = "Addr";
            this.col_Address.Name = "col_Address";
            this.col_Address.ReadOnly = true;
            this.col_Address.Resizable = DataGridViewTriState.False;
            this.col_Address.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_Address.ToolTipText = "Register Address";
            // 
            // col_Register
            // 
            this.col_Register.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col_Register.FillWeight = 60F;
            this.col_Register.HeaderText = "Register";
            this.col_Register.Name = "col_Register";
            this.col_Register.ReadOnly = true;
            this.col_Register.Resizable = DataGridViewTriState.False;
            this.col_Register.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_Register.ToolTipText = "Register Name";
            // 
            // col_Value
            // 
            this.col_Value.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col_Value.FillWeight = 15F;
            this.col_Value.HeaderText = "Value";
            this.col_Value.Name = "col_Value";
            this.col_Value.ReadOnly = true;
            this.col_Value.Resizable = DataGridViewTriState.False;
            this.col_Value.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_Value.ToolTipText = "Register Value";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.label59);
            this.panel15.Dock = DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(4, 4);
            this.panel15.Margin = new Padding(0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(350, 39);
            this.panel15.TabIndex = 0;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("Arial", 11.0F);
            this.label59.Location = new System.Drawing.Point(13, 21);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(94, 17);
            this.label59.TabIndex = 40;
            this.label59.Text = "Register Map";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btn_ReadAll);
            this.panel17.Dock = DockStyle.Fill;
            this.panel17.Location = new System.Drawing.Point(354, 4);
            this.panel17.Margin = new Padding(0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(536, 39);
            this.panel17.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgv_RegDes);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Arial", 10F);
            this.panel1.Location = new System.Drawing.Point(357, 46);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(2, 1, 8, 0);
            this.panel1.Size = new System.Drawing.Size(530, 380);
            this.panel1.TabIndex = 8;
            // 
            // dgv_RegDes
            // 
            this.dgv_RegDes.AllowUserToAddRows = false;
            this.dgv_RegDes.AllowUserToDeleteRows = false;
            this.dgv_RegDes.AllowUserToResizeColumns = false;
            this.dgv_RegDes.AllowUserToResizeRows = false;
            this.dgv_RegDes.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_RegDes.BackgroundColor = System.Drawing.Color.White;
            this.dgv_RegDes.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Arial", 10F);
            dataGridViewCellStyle26.Padding = new Padding(2);
            dataGridViewCellStyle26.WrapMode = DataGridViewTriState.True;
            this.dgv_RegDes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dgv_RegDes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_RegDes.Columns.AddRange(new DataGridViewColumn[] {
            this.col_bit,
            this.dataGridViewTextBoxColumn3,
            this.col_Des});
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Arial", 10F);
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle27.Padding = new Padding(2);
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle27.WrapMode = DataGridViewTriState.False;
            this.dgv_RegDes.DefaultCellStyle = dataGridViewCellStyle27;
            this.dgv_RegDes.Dock = DockStyle.Fill;
            this.dgv_RegDes.Location = new System.Drawing.Point(2, 1);
            this.dgv_RegDes.Margin = new Padding(3, 4, 3, 4);
            this.dgv_RegDes.MultiSelect = false;
            this.dgv_RegDes.Name = "dgv_RegDes";
            this.dgv_RegDes.ReadOnly = true;
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Arial", 10F);
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle28.WrapMode = DataGridViewTriState.True;
            this.dgv_RegDes.RowHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dgv_RegDes.RowHeadersVisible = false;
            this.dgv_RegDes.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgv_RegDes.ScrollBars = ScrollBars.Vertical;
            this.dgv_RegDes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_RegDes.Size = new System.Drawing.Size(520, 379);
            this.dgv_RegDes.StandardTab = true;
            this.dgv_RegDes.TabIndex = 3;
            // 
            // col_bit
            // 
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.Black;
            this.col_bit.DefaultCellStyle = dataGridViewCellStyle29;
            this.col_bit.HeaderText = "Field";
            this.col_bit.Name = "col_bit";
            this.col_bit.ReadOnly = true;
            this.col_bit.Resizable = DataGridViewTriState.False;
            this.col_bit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_bit.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewTextBoxColumn3.HeaderText = "Name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 160;
            // 
            // col_Des
            // 
            this.col_Des.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.col_Des.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_Des.HeaderText = "Description";
            this.col_Des.Name = "col_Des";
            this.col_Des.ReadOnly = true;
            this.col_Des.Resizable = DataGridViewTriState.True;
            this.col_Des.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // panelRegisterBits
            // 
            this.panelRegisterBits.BackColor = System.Drawing.Color.White;
            this.panelRegisterBits.Controls.Add(this.label63);
            this.panelRegisterBits.Controls.Add(this.lblBit7);
            this.panelRegisterBits.Controls.Add(this.lblBit5);
            this.panelRegisterBits.Controls.Add(this.lblBit6);
            this.panelRegisterBits.Controls.Add(this.lblHeader7);
            this.panelRegisterBits.Controls.Add(this.lblBit4);
            this.panelRegisterBits.Controls.Add(this.lblHeader6);
            this.panelRegisterBits.Controls.Add(this.lblBit3);
            this.panelRegisterBits.Controls.Add(this.lblHeader0);
            this.panelRegisterBits.Controls.Add(this.lblBit2);
            this.panelRegisterBits.Controls.Add(this.lblHeader5);
            this.panelRegisterBits.Controls.Add(this.lblBit1);
            this.panelRegisterBits.Controls.Add(this.lblHeader1);
            this.panelRegisterBits.Controls.Add(this.lblBit0);
            this.panelRegisterBits.Controls.Add(this.lblHeader4);
            this.panelRegisterBits.Controls.Add(this.lblHeader2);
            this.panelRegisterBits.Controls.Add(this.lblHeader3);
            this.panelRegisterBits.Controls.Add(this.tableLayoutPanel1);
            this.panelRegisterBits.Controls.Add(this.btnRegMapWrite);
            this.panelRegisterBits.Controls.Add(this.btnRegMapRead);
            this.panelRegisterBits.Dock = DockStyle.Bottom;
            this.panelRegisterBits.Location = new System.Drawing.Point(3, 444);
            this.panelRegisterBits.Name = "panelRegisterBits";
            this.panelRegisterBits.Size = new System.Drawing.Size(894, 110);
            this.panelRegisterBits.TabIndex = 9;
            // 
            // label63
            // 
            this.label63.Anchor = AnchorStyles.Top;
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Arial", 10F);
            this.label63.Location = new System.Drawing.Point(39, 76);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(536, 16);
            this.label63.TabIndex = 36;
            this.label63.Text = "Note: Click text to set or clear bit and \"Write\" to commit to device. Bold text is" +
    " logic 1.";
            // 
            // lblBit7
            // 
            this.lblBit7.Anchor = AnchorStyles.None;
            this.lblBit7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblBit7.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.lblBit7.Location = new System.Drawing.Point(20, 35);
            this.lblBit7.Name = "lblBit7";
            this.lblBit7.Size = new System.Drawing.Size(100, 21);
            this.lblBit7.TabIndex = 8;
            this.lblBit7.Text = "BIT_7";
            this.lblBit7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBit7.Click += new System.EventHandler(this.lblBit_Click);
            // 
            // lblBit5
            // 
            this.lblBit5.Anchor = AnchorStyles.None;
            this.lblBit5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblBit5.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.lblBit5.Location = new System.Drawing.Point(236, 35);
            this.lblBit5.Name = "lblBit5";
            this.lblBit5.Size = new System.Drawing.Size(100, 21);
            this.lblBit5.TabIndex = 10;
            this.lblBit5.Text = "BIT_5";
            this.lblBit5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBit5.Click += new System.EventHandler(this.lblBit_Click);
            // 
            // lblBit6
            // 
            this.lblBit6.Anchor = AnchorStyles.None;
            this.lblBit6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblBit6.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.lblBit6.Location = new System.Drawing.Point(127, 35);
            this.lblBit6.Name = "lblBit6";
            this.lblBit6.Size = new System.Drawing.Size(100, 21);
            this.lblBit6.TabIndex = 9;
            this.lblBit6.Text = "BIT_6";
            this.lblBit6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBit6.Click += new System.EventHandler(this.lblBit_Click);
            // 
            // lblHeader7
            // 
            this.lblHeader7.Anchor = AnchorStyles.Top;
            this.lblHeader7.BackColor = System.Drawing.Color.White;
            this.lblHeader7.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader7.Location = new System.Drawing.Point(20, 1);
            this.lblHeader7.Name = "lblHeader7";
            this.lblHeader7.Size = new System.Drawing.Size(100, 21);
            this.lblHeader7.TabIndex = 0;
            this.lblHeader7.Text = "7";
            this.lblHeader7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblBit4
            // 
            this.lblBit4.Anchor = AnchorStyles.None;
            this.lblBit4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblBit4.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.lblBit4.Location = new System.Drawing.Point(343, 35);
            this.lblBit4.Name = "lblBit4";
            this.lblBit4.Size = new System.Drawing.Size(100, 21);
            this.lblBit4.TabIndex = 11;
            this.lblBit4.Text = "BIT_4";
            this.lblBit4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBit4.Click += new System.EventHandler(this.lblBit_Click);
            // 
            // lblHeader6
            // 
            this.lblHeader6.Anchor = AnchorStyles.Top;
            this.lblHeader6.BackColor = System.Drawing.Color.White;
            this.lblHeader6.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader6.Location = new System.Drawing.Point(127, 1);
            this.lblHeader6.Name = "lblHeader6";
            this.lblHeader6.Size = new System.Drawing.Size(100, 21);
            this.lblHeader6.TabIndex = 1;
            this.lblHeader6.Text = "6";
            this.lblHeader6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblBit3
            // 
            this.lblBit3.Anchor = AnchorStyles.None;
            this.lblBit3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblBit3.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.lblBit3.Location = new System.Drawing.Point(452, 35);
            this.lblBit3.Name = "lblBit3";
            this.lblBit3.Size = new System.Drawing.Size(100, 21);
            this.lblBit3.TabIndex = 12;
            this.lblBit3.Text = "BIT_3";
            this.lblBit3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBit3.Click += new System.EventHandler(this.lblBit_Click);
            // 
            // lblHeader0
            // 
            this.lblHeader0.Anchor = AnchorStyles.Top;
            this.lblHeader0.BackColor = System.Drawing.Color.White;
            this.lblHeader0.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader0.Location = new System.Drawing.Point(775, 1);
            this.lblHeader0.Name = "lblHeader0";
            this.lblHeader0.Size = new System.Drawing.Size(100, 21);
            this.lblHeader0.TabIndex = 7;
            this.lblHeader0.Text = "0";
            this.lblHeader0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblBit2
            // 
            this.lblBit2.Anchor = AnchorStyles.None;
            this.lblBit2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblBit2.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.lblBit2.Location = new System.Drawing.Point(559, 35);
            this.lblBit2.Name = "lblBit2";
            this.lblBit2.Size = new System.Drawing.Size(100, 21);
            this.lblBit2.TabIndex = 13;
            this.lblBit2.Text = "BIT_2";
            this.lblBit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBit2.Click += new System.EventHandler(this.lblBit_Click);
            // 
            // lblHeader5
            // 
            this.lblHeader5.Anchor = AnchorStyles.Top;
            this.lblHeader5.BackColor = System.Drawing.Color.White;
            this.lblHeader5.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader5.Location = new System.Drawing.Point(236, 1);
            this.lblHeader5.Name = "lblHeader5";
            this.lblHeader5.Size = new System.Drawing.Size(100, 21);
            this.lblHeader5.TabIndex = 2;
            this.lblHeader5.Text = "5";
            this.lblHeader5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblBit1
            // 
            this.lblBit1.Anchor = AnchorStyles.None;
            this.lblBit1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblBit1.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.lblBit1.Location = new System.Drawing.Point(668, 35);
            this.lblBit1.Name = "lblBit1";
            this.lblBit1.Size = new System.Drawing.Size(100, 21);
            this.lblBit1.TabIndex = 14;
            this.lblBit1.Text = "BIT_1";
            this.lblBit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTipBit1.SetToolTip(this.lblBit1, "Bit 1");
            this.lblBit1.Click += new System.EventHandler(this.lblBit_Click);
            // 
            // lblHeader1
            // 
            this.lblHeader1.Anchor = AnchorStyles.Top;
            this.lblHeader1.BackColor = System.Drawing.Color.White;
            this.lblHeader1.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader1.Location = new System.Drawing.Point(668, 1);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(100, 21);
            this.lblHeader1.TabIndex = 6;
            this.lblHeader1.Text = "1";
            this.lblHeader1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblBit0
            // 
            this.lblBit0.Anchor = AnchorStyles.None;
            this.lblBit0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblBit0.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.lblBit0.Location = new System.Drawing.Point(775, 35);
            this.lblBit0.Name = "lblBit0";
            this.lblBit0.Size = new System.Drawing.Size(100, 21);
            this.lblBit0.TabIndex = 15;
            this.lblBit0.Text = "BIT_0";
            this.lblBit0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTipBit0.SetToolTip(this.lblBit0, "Bit 0");
            this.lblBit0.Click += new System.EventHandler(this.lblBit_Click);
            // 
            // lblHeader4
            // 
            this.lblHeader4.Anchor = AnchorStyles.Top;
            this.lblHeader4.BackColor = System.Drawing.Color.White;
            this.lblHeader4.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader4.Location = new System.Drawing.Point(343, 1);
            this.lblHeader4.Name = "lblHeader4";
            this.lblHeader4.Size = new System.Drawing.Size(100, 21);
            this.lblHeader4.TabIndex = 3;
            this.lblHeader4.Text = "4";
            this.lblHeader4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblHeader2
            // 
            this.lblHeader2.Anchor = AnchorStyles.Top;
            this.lblHeader2.BackColor = System.Drawing.Color.White;
            this.lblHeader2.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader2.Location = new System.Drawing.Point(559, 1);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(100, 21);
            this.lblHeader2.TabIndex = 5;
            this.lblHeader2.Text = "2";
            this.lblHeader2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblHeader3
            // 
            this.lblHeader3.Anchor = AnchorStyles.Top;
            this.lblHeader3.BackColor = System.Drawing.Color.White;
            this.lblHeader3.Font = new System.Drawing.Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader3.Location = new System.Drawing.Point(452, 1);
            this.lblHeader3.Name = "lblHeader3";
            this.lblHeader3.Size = new System.Drawing.Size(100, 21);
            this.lblHeader3.TabIndex = 4;
            this.lblHeader3.Text = "3";
            this.lblHeader3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.None;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(15, 33);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(866, 24);
            this.tableLayoutPanel1.TabIndex = 32;
            // 
            // toolTipBit0
            // 
            this.toolTipBit0.AutoPopDelay = 5000;
            this.toolTipBit0.InitialDelay = 200;
            this.toolTipBit0.ReshowDelay = 100;
            // 
            // toolTipBit1
            // 
            this.toolTipBit1.AutoPopDelay = 5000;
            this.toolTipBit1.InitialDelay = 200;
            this.toolTipBit1.ReshowDelay = 100;
            // 
            // toolTipBit3
            // 
            this.toolTipBit3.AutoPopDelay = 5000;
            this.toolTipBit3.InitialDelay = 200;
            this.toolTipBit3.ReshowDelay = 100;
            // 
            // toolTipBit4
            // 
            this.toolTipBit4.AutoPopDelay = 5000;
            this.toolTipBit4.InitialDelay = 200;
            this.toolTipBit4.ReshowDelay = 100;
            // 
            // toolTipBit5
            // 
            this.toolTipBit5.AutoPopDelay = 5000;
            this.toolTipBit5.InitialDelay = 200;
            this.toolTipBit5.ReshowDelay = 100;
            // 
            // toolTipBit6
            // 
            this.toolTipBit6.AutoPopDelay = 5000;
            this.toolTipBit6.InitialDelay = 200;
            this.toolTipBit6.ReshowDelay = 100;
            // 
            // toolTipBit7
            // 
            this.toolTipBit7.AutoPopDelay = 5000;
            this.toolTipBit7.InitialDelay = 200;
            this.toolTipBit7.ReshowDelay = 100;
            // 
            // toolTipBit2
            // 
            this.toolTipBit2.AutoPopDelay = 5000;
            this.toolTipBit2.InitialDelay = 200;
            this.toolTipBit2.ReshowDelay = 100;
            // 
            // maximTabControl
            // 
            this.maximTabControl.Controls.Add(this.tabPageControlPanel);
            this.maximTabControl.Controls.Add(this.tabPagePlot);
            this.maximTabControl.Controls.Add(this.tabPageRegMap);
            this.maximTabControl.Dock = DockStyle.Fill;
            this.maximTabControl.Font = new System.Drawing.Font("Arial", 9F);
            this.maximTabControl.Location = new System.Drawing.Point(0, 0);
            this.maximTabControl.Margin = new Padding(2);
            this.maximTabControl.Name = "maximTabControl";
            this.maximTabControl.SelectedIndex = 0;
            this.maximTabControl.ShowToolTips = true;
            this.maximTabControl.Size = new System.Drawing.Size(984, 586);
            this.maximTabControl.SizeMode = TabSizeMode.FillToRight;
            this.maximTabControl.TabIndex = 2;
            this.maximTabControl.SelectedIndexChanged += new System.EventHandler(this.maximTabControl_SelectedIndexChanged);
            this.maximTabControl.Selected += new TabControlEventHandler(this.maximTabControl_Selected);
            // 
            // maximStatusStrip1
            // 
            this.maximStatusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.maximStatusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.maximStatusStrip1.Location = new System.Drawing.Point(0, 610);
            this.maximStatusStrip1.Name = "maximStatusStrip1";
            this.maximStatusStrip1.Padding = new Padding(1, 0, 9, 0);
            this.maximStatusStrip1.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            this.maximStatusStrip1.SectionsNumberOf = 3;
            this.maximStatusStrip1.SectionUseStatusProgressBar = false;
            this.maximStatusStrip1.Size = new System.Drawing.Size(984, 30);
            this.maximStatusStrip1.TabIndex = 0;
            this.maximStatusStrip1.Text = "maximStatusStrip1";
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // pnl_Outer
            // 
            this.pnl_Outer.AutoSize = true;
            this.pnl_Outer.Controls.Add(this.maximTabControl);
            this.pnl_Outer.Dock = DockStyle.Fill;
            this.pnl_Outer.Location = new System.Drawing.Point(0, 24);
            this.pnl_Outer.Margin = new Padding(2);
            this.pnl_Outer.Name = "pnl_Outer";
            this.pnl_Outer.Size = new System.Drawing.Size(984, 586);
            this.pnl_Outer.TabIndex = 3;
            // 
            // registerInfoBindingSource
            // 
            this.registerInfoBindingSource.DataSource = typeof(RegisterInfo);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 640);
            this.Controls.Add(this.pnl_Outer);
            this.Controls.Add(this.maximStatusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new Padding(2);
            this.MinimumSize = new System.Drawing.Size(899, 583);
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Digital Temperature Sensor (MAX30210) EV Kit Tool";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResizeBegin += new System.EventHandler(this.Form1_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.Form1_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabPageControlPanel.ResumeLayout(false);
            this.tabPageControlPanel.PerformLayout();
            this.tlp_Gen_Outer.ResumeLayout(false);
            this.tlp_Gen_SelectedDeviceSection.ResumeLayout(false);
            this.tlp_Gen_SelectedDeviceSection.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.maximGroupBox3.ResumeLayout(false);
            this.maximGroupBox3.PerformLayout();
            this.gb_RateOfChange.ResumeLayout(false);
            this.maximGroupBox2.ResumeLayout(false);
            this.maximGroupBox2.PerformLayout();
            this.tlp_Gen_ControlSection.ResumeLayout(false);
            this.tlp_Gen_ControlSection.PerformLayout();
            ((ISupportInitialize)(this.dgv_Devices)).EndInit();
            this.pnl_Refresh.ResumeLayout(false);
            this.maximGroupBox1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPagePlot.ResumeLayout(false);
            this.tlp_Plot_Outer.ResumeLayout(false);
            this.tlp_PlotControls.ResumeLayout(false);
            this.pnl_deviceSelection.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_Graph_Devices)).EndInit();
            this.maximGroupBox4.ResumeLayout(false);
            this.tlp_Graph.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnl_indication.ResumeLayout(false);
            this.pnl_indication.PerformLayout();
            ((ISupportInitialize)(this.pbNotTriggerStatus)).EndInit();
            ((ISupportInitialize)(this.pbTriggerStatus)).EndInit();
            this.tabPageRegMap.ResumeLayout(false);
            this.pnl_RegisterMap.ResumeLayout(false);
            this.tableLayoutPanelRegisters.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_Registers)).EndInit();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_RegDes)).EndInit();
            this.panelRegisterBits.ResumeLayout(false);
            this.panelRegisterBits.PerformLayout();
            this.maximTabControl.ResumeLayout(false);
            this.pnl_Outer.ResumeLayout(false);
            ((ISupportInitialize)(this.registerInfoBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem deviceToolStripMenuItem;
        private ToolStripMenuItem connectToolStripMenuItem;
        private ToolStripMenuItem disconnectToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem pollingDisabledMenuItem;
        private ToolStripMenuItem loggingToolStripMenuItem;
        private ToolStripMenuItem fileLoggingToolStripMenuItem;
        private ToolStripMenuItem microSDLoggingToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private BackgroundWorker backgroundWorker1;
        private Timer timer1;
        private ToolTip toolTip1;
        private BindingSource registerInfoBindingSource;
        private MaximStyle.MaximButton btnFindDevices;
        private MaximStyle.MaximButton btnReadAllTemperatures;
        private MaximStyle.MaximButton btnGetTemperature;
        private MaximStyle.MaximButton btnGraphStart;
        private MaximStyle.MaximButton btnGraphStop;
        private MaximStyle.MaximButton btnGraphReset;
        private MaximStyle.MaximNumericUpDown nud_SlopeDecreaseTH;
        private MaximStyle.MaximNumericUpDown nud_SlopeIncreaseTH;
        private MaximStyle.MaximComboBox cmb_RateOfChangeFilter;
        private MaximStyle.MaximButton btnSlopeDecreaseSet;
        private MaximStyle.MaximButton btnSlopeIncreaseSet;
        private MaximStyle.MaximButton btnSlopeStatus;
        private MaximStyle.MaximButton btnAlarmLowSet;
        private MaximStyle.MaximButton btnAlarmHighSet;
        private MaximStyle.MaximButton btnAlarmHighStatus;
        private TextBox textBoxAlarmLowSet;
        private TextBox textBoxAlarmHighSet;
        private MaximStyle.MaximComboBox combBoxRefreshRate;
        private MaximStyle.MaximCheckBox chkBoxPlotSelectAll;
        private MaximStyle.MaximButton btnPlotSave;
        private MaximStyle.MaximComboBox cmbBoxGraphPlotDuration;
        private MaximStyle.MaximButton btn_ReadAll;
        private MaximStyle.MaximButton btnRegMapWrite;
        private MaximStyle.MaximButton btnRegMapRead;
        private TabPage tabPageControlPanel;
        private TableLayoutPanel tlp_Gen_Outer;
        private TableLayoutPanel tlp_Gen_SelectedDeviceSection;
        private Panel panel7;
        private MaximStyle.MaximGroupBox maximGroupBox3;
        private Label label4;
        private Label lblAlarmLowStatus;
        private Label lblAlarmHighStatus;
        private Label label11;
        private Label label13;
        private Label lblAlarmLowUnit;
        private Label label9;
        private Label lblAlarmHighUnit;
        private Label label6;
        private MaximStyle.MaximGroupBox gb_RateOfChange;
        private Label lblRateOfChangeUnit;
        private Label label26;
        private Label label16;
        private Label lblSlopeDecreaseStatus;
        private Label lblSlopeIncreaseStatus;
        private Label label19;
        private Label label20;
        private Label lblSlopeDecUnit;
        private Label label22;
        private Label lblSlopeIncUnit;
        private Label label24;
        private MaximStyle.MaximGroupBox maximGroupBox2;
        private Label lblDeviceSatus;
        private Label lblTemperature;
        private Label label7;
        private Label lblLocationId;
        private Label label3;
        private Label lblSelectedDevice;
        private Label label2;
        private TableLayoutPanel tlp_Gen_ControlSection;
        private DataGridView dgv_Devices;
        private Panel pnl_Refresh;
        private MaximStyle.MaximGroupBox maximGroupBox1;
        private Panel panel4;
        private MaximStyle.MaximRadioButton radBtnUnitFahrenheit;
        private MaximStyle.MaximRadioButton radBtnUnitCelsius;
        private Label label8;
        private Label label5;
        private Label label1;
        private TabPage tabPagePlot;
        private TableLayoutPanel tlp_Plot_Outer;
        private TableLayoutPanel tlp_PlotControls;
        private Panel pnl_deviceSelection;
        private Label label10;
        private DataGridView dgv_Graph_Devices;
        private DataGridViewCheckBoxColumn Plot;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private MaximStyle.MaximGroupBox maximGroupBox4;
        private Label label15;
        private Label label12;
        private Label label14;
        private TableLayoutPanel tlp_Graph;
        private Panel panel3;
        private LiveCharts.WinForms.CartesianChart cartesianChart1;
        private Panel pnl_indication;
        private Label lblNotTriggerStatus;
        private PictureBox pbNotTriggerStatus;
        private Label lblTriggerStatus;
        private PictureBox pbTriggerStatus;
        private TabPage tabPageRegMap;
        private Panel pnl_RegisterMap;
        private TableLayoutPanel tableLayoutPanelRegisters;
        private Panel panel16;
        private DataGridView dgv_Registers;
        private DataGridViewTextBoxColumn col_Address;
        private DataGridViewTextBoxColumn col_Register;
        private DataGridViewTextBoxColumn col_Value;
        private Panel panel15;
        private Label label59;
        private Panel panel17;
        private Panel panel1;
        private DataGridView dgv_RegDes;
        private DataGridViewTextBoxColumn col_bit;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn col_Des;
        private Panel panelRegisterBits;
        private Label label63;
        private Label lblBit7;
        private Label lblBit5;
        private Label lblBit6;
        private Label lblHeader7;
        private Label lblBit4;
        private Label lblHeader6;
        private Label lblBit3;
        private Label lblHeader0;
        private Label lblBit2;
        private Label lblHeader5;
        private Label lblBit1;
        private Label lblHeader1;
        private Label lblBit0;
        private Label lblHeader4;
        private Label lblHeader2;
        private Label lblHeader3;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolTip toolTipBit0;
        private ToolTip toolTipBit1;
        private ToolTip toolTipBit3;
        private ToolTip toolTipBit4;
        private ToolTip toolTipBit5;
        private ToolTip toolTipBit6;
        private ToolTip toolTipBit7;
        private ToolTip toolTipBit2;
        private MaximStyle.MaximTabControl maximTabControl;
        private MaximStyle.MaximStatusStrip maximStatusStrip1;
        private Timer timer2;
        private Panel pnl_Outer;
    }
}
