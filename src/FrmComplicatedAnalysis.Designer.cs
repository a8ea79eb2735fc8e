namespace FREEWAY_111
{
    partial class FrmComplicatedAnalysis
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmComplicatedAnalysis));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tabAnalysis = new System.Windows.Forms.TabPage();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.htmlbrowser = new System.Windows.Forms.WebBrowser();
            this.panel6 = new System.Windows.Forms.Panel();
            this.grpBaseInfo = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPeople = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBoss = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPeriod = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAnalysisYear = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtStoE = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.chkRightTurnOn = new System.Windows.Forms.CheckBox();
            this.btnSimulationSetting = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.nudAlenLeft = new System.Windows.Forms.NumericUpDown();
            this.nudNfastLeft = new System.Windows.Forms.NumericUpDown();
            this.nudWidLeft = new System.Windows.Forms.NumericUpDown();
            this.nudShrLeft = new System.Windows.Forms.NumericUpDown();
            this.chkShoulderLeft = new System.Windows.Forms.CheckBox();
            this.cboSpeedLimit1Left = new System.Windows.Forms.ComboBox();
            this.cboSpeedLimit2Left = new System.Windows.Forms.ComboBox();
            this.nudVsuLeft = new System.Windows.Forms.NumericUpDown();
            this.nudCapLeft = new System.Windows.Forms.NumericUpDown();
            this.nudVcLeft = new System.Windows.Forms.NumericUpDown();
            this.btnSelection1Left = new System.Windows.Forms.Button();
            this.btnSelection4Left = new System.Windows.Forms.Button();
            this.btnSelection3Left = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.nudAlenRight = new System.Windows.Forms.NumericUpDown();
            this.nudNfastRight = new System.Windows.Forms.NumericUpDown();
            this.nudWidRight = new System.Windows.Forms.NumericUpDown();
            this.nudShrRight = new System.Windows.Forms.NumericUpDown();
            this.chkShoulderRight = new System.Windows.Forms.CheckBox();
            this.cboSpeedLimit1Right = new System.Windows.Forms.ComboBox();
            this.cboSpeedLimit2Right = new System.Windows.Forms.ComboBox();
            this.nudVsuRight = new System.Windows.Forms.NumericUpDown();
            this.nudCapRight = new System.Windows.Forms.NumericUpDown();
            this.nudVcRight = new System.Windows.Forms.NumericUpDown();
            this.btnSelection1Right = new System.Windows.Forms.Button();
            this.btnSelection4Right = new System.Windows.Forms.Button();
            this.btnSelection3Right = new System.Windows.Forms.Button();
            this.grpCarLaneRatio = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.dgv601 = new System.Windows.Forms.DataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label42 = new System.Windows.Forms.Label();
            this.dgv602 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpResult = new System.Windows.Forms.GroupBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label28 = new System.Windows.Forms.Label();
            this.txtVf = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtV = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtU = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtLos = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtQ15e = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtQmax = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtVc = new System.Windows.Forms.TextBox();
            this.btnAnalysis = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.tabs.SuspendLayout();
            this.tabAnalysis.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.panel6.SuspendLayout();
            this.grpBaseInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlenLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNfastLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShrLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVsuLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVcLeft)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlenRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNfastRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShrRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVsuRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVcRight)).BeginInit();
            this.grpCarLaneRatio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv601)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv602)).BeginInit();
            this.grpResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tabAnalysis);
            this.tabs.Controls.Add(this.tabReport);
            resources.ApplyResources(this.tabs, "tabs");
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
            // 
            // tabAnalysis
            // 
            this.tabAnalysis.Controls.Add(this.panel6);
            this.tabAnalysis.Controls.Add(this.grpResult);
            resources.ApplyResources(this.tabAnalysis, "tabAnalysis");
            this.tabAnalysis.UseVisualStyleBackColor = true;
            this.tabAnalysis.Name = "tabAnalysis";
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.htmlbrowser);
            resources.ApplyResources(this.tabReport, "tabReport");
            this.tabReport.UseVisualStyleBackColor = true;
            this.tabReport.Name = "tabReport";
            // 
            // htmlbrowser
            // 
            resources.ApplyResources(this.htmlbrowser, "htmlbrowser");
            this.htmlbrowser.Name = "htmlbrowser";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.grpBaseInfo);
            this.panel6.Controls.Add(this.chkRightTurnOn);
            this.panel6.Controls.Add(this.btnSimulationSetting);
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Controls.Add(this.groupBox2);
            this.panel6.Controls.Add(this.grpCarLaneRatio);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // grpBaseInfo
            // 
            this.grpBaseInfo.Controls.Add(this.label1);
            this.grpBaseInfo.Controls.Add(this.txtPeople);
            this.grpBaseInfo.Controls.Add(this.label2);
            this.grpBaseInfo.Controls.Add(this.txtCompany);
            this.grpBaseInfo.Controls.Add(this.label3);
            this.grpBaseInfo.Controls.Add(this.txtBoss);
            this.grpBaseInfo.Controls.Add(this.label4);
            this.grpBaseInfo.Controls.Add(this.txtPeriod);
            this.grpBaseInfo.Controls.Add(this.label5);
            this.grpBaseInfo.Controls.Add(this.txtProject);
            this.grpBaseInfo.Controls.Add(this.label6);
            this.grpBaseInfo.Controls.Add(this.txtAnalysisYear);
            this.grpBaseInfo.Controls.Add(this.label7);
            this.grpBaseInfo.Controls.Add(this.txtPath);
            this.grpBaseInfo.Controls.Add(this.label8);
            this.grpBaseInfo.Controls.Add(this.txtStoE);
            this.grpBaseInfo.Controls.Add(this.label9);
            this.grpBaseInfo.Controls.Add(this.dtpDate);
            resources.ApplyResources(this.grpBaseInfo, "grpBaseInfo");
            this.grpBaseInfo.Name = "grpBaseInfo";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtPeople
            // 
            resources.ApplyResources(this.txtPeople, "txtPeople");
            this.txtPeople.Name = "txtPeople";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtCompany
            // 
            resources.ApplyResources(this.txtCompany, "txtCompany");
            this.txtCompany.Name = "txtCompany";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtBoss
            // 
            resources.ApplyResources(this.txtBoss, "txtBoss");
            this.txtBoss.Name = "txtBoss";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtPeriod
            // 
            resources.ApplyResources(this.txtPeriod, "txtPeriod");
            this.txtPeriod.Name = "txtPeriod";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtProject
            // 
            resources.ApplyResources(this.txtProject, "txtProject");
            this.txtProject.Name = "txtProject";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtAnalysisYear
            // 
            resources.ApplyResources(this.txtAnalysisYear, "txtAnalysisYear");
            this.txtAnalysisYear.Name = "txtAnalysisYear";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtStoE
            // 
            resources.ApplyResources(this.txtStoE, "txtStoE");
            this.txtStoE.Name = "txtStoE";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // dtpDate
            // 
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Name = "dtpDate";
            // 
            // chkRightTurnOn
            // 
            resources.ApplyResources(this.chkRightTurnOn, "chkRightTurnOn");
            this.chkRightTurnOn.Name = "chkRightTurnOn";
            this.chkRightTurnOn.CheckedChanged += new System.EventHandler(this.chkRightTurnOn_CheckedChanged);
            // 
            // btnSimulationSetting
            // 
            resources.ApplyResources(this.btnSimulationSetting, "btnSimulationSetting");
            this.btnSimulationSetting.Name = "btnSimulationSetting";
            this.btnSimulationSetting.Click += new System.EventHandler(this.btnSimulationSetting_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.nudAlenLeft);
            this.groupBox1.Controls.Add(this.nudNfastLeft);
            this.groupBox1.Controls.Add(this.nudWidLeft);
            this.groupBox1.Controls.Add(this.nudShrLeft);
            this.groupBox1.Controls.Add(this.chkShoulderLeft);
            this.groupBox1.Controls.Add(this.cboSpeedLimit1Left);
            this.groupBox1.Controls.Add(this.cboSpeedLimit2Left);
            this.groupBox1.Controls.Add(this.nudVsuLeft);
            this.groupBox1.Controls.Add(this.nudCapLeft);
            this.groupBox1.Controls.Add(this.nudVcLeft);
            this.groupBox1.Controls.Add(this.btnSelection1Left);
            this.groupBox1.Controls.Add(this.btnSelection4Left);
            this.groupBox1.Controls.Add(this.btnSelection3Left);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // nudAlenLeft
            // 
            resources.ApplyResources(this.nudAlenLeft, "nudAlenLeft");
            this.nudAlenLeft.DecimalPlaces = 1;
            this.nudAlenLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudAlenLeft.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudAlenLeft.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudAlenLeft.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAlenLeft.Name = "nudAlenLeft";
            this.nudAlenLeft.ValueChanged += new System.EventHandler(this.nudAlenLeft_ValueChanged);
            // 
            // nudNfastLeft
            // 
            resources.ApplyResources(this.nudNfastLeft, "nudNfastLeft");
            this.nudNfastLeft.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudNfastLeft.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudNfastLeft.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudNfastLeft.Name = "nudNfastLeft";
            this.nudNfastLeft.ValueChanged += new System.EventHandler(this.nudNfastLeft_ValueChanged);
            // 
            // nudWidLeft
            // 
            resources.ApplyResources(this.nudWidLeft, "nudWidLeft");
            this.nudWidLeft.DecimalPlaces = 1;
            this.nudWidLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudWidLeft.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudWidLeft.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.nudWidLeft.Value = new decimal(new int[] {
            35,
            0,
            0,
            65536});
            this.nudWidLeft.Name = "nudWidLeft";
            // 
            // nudShrLeft
            // 
            resources.ApplyResources(this.nudShrLeft, "nudShrLeft");
            this.nudShrLeft.DecimalPlaces = 1;
            this.nudShrLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudShrLeft.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudShrLeft.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudShrLeft.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.nudShrLeft.Name = "nudShrLeft";
            // 
            // chkShoulderLeft
            // 
            resources.ApplyResources(this.chkShoulderLeft, "chkShoulderLeft");
            this.chkShoulderLeft.Name = "chkShoulderLeft";
            this.chkShoulderLeft.CheckedChanged += new System.EventHandler(this.chkShoulderLeft_CheckedChanged);
            // 
            // cboSpeedLimit1Left
            // 
            resources.ApplyResources(this.cboSpeedLimit1Left, "cboSpeedLimit1Left");
            this.cboSpeedLimit1Left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpeedLimit1Left.FormattingEnabled = true;
            this.cboSpeedLimit1Left.Items.AddRange(new object[] {
            resources.GetString("cboSpeedLimit1Left.Items"),
            resources.GetString("cboSpeedLimit1Left.Items1"),
            resources.GetString("cboSpeedLimit1Left.Items2")});
            this.cboSpeedLimit1Left.Name = "cboSpeedLimit1Left";
            this.cboSpeedLimit1Left.SelectedIndexChanged += new System.EventHandler(this.cboSpeedLimit1Left_SelectedIndexChanged);
            // 
            // cboSpeedLimit2Left
            // 
            resources.ApplyResources(this.cboSpeedLimit2Left, "cboSpeedLimit2Left");
            this.cboSpeedLimit2Left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpeedLimit2Left.FormattingEnabled = true;
            this.cboSpeedLimit2Left.Items.AddRange(new object[] {
            resources.GetString("cboSpeedLimit2Left.Items"),
            resources.GetString("cboSpeedLimit2Left.Items1")});
            this.cboSpeedLimit2Left.Name = "cboSpeedLimit2Left";
            // 
            // nudVsuLeft
            // 
            resources.ApplyResources(this.nudVsuLeft, "nudVsuLeft");
            this.nudVsuLeft.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.nudVsuLeft.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudVsuLeft.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudVsuLeft.Name = "nudVsuLeft";
            // 
            // nudCapLeft
            // 
            resources.ApplyResources(this.nudCapLeft, "nudCapLeft");
            this.nudCapLeft.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.nudCapLeft.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudCapLeft.Value = new decimal(new int[] {
            1850,
            0,
            0,
            0});
            this.nudCapLeft.Name = "nudCapLeft";
            // 
            // nudVcLeft
            // 
            resources.ApplyResources(this.nudVcLeft, "nudVcLeft");
            this.nudVcLeft.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.nudVcLeft.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudVcLeft.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nudVcLeft.Name = "nudVcLeft";
            // 
            // btnSelection1Left
            // 
            resources.ApplyResources(this.btnSelection1Left, "btnSelection1Left");
            this.btnSelection1Left.Name = "btnSelection1Left";
            this.btnSelection1Left.Click += new System.EventHandler(this.btnSelection1Left_Click);
            // 
            // btnSelection4Left
            // 
            resources.ApplyResources(this.btnSelection4Left, "btnSelection4Left");
            this.btnSelection4Left.Name = "btnSelection4Left";
            this.btnSelection4Left.Click += new System.EventHandler(this.btnSelection4Left_Click);
            // 
            // btnSelection3Left
            // 
            resources.ApplyResources(this.btnSelection3Left, "btnSelection3Left");
            this.btnSelection3Left.Name = "btnSelection3Left";
            this.btnSelection3Left.Click += new System.EventHandler(this.btnSelection3Left_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.nudAlenRight);
            this.groupBox2.Controls.Add(this.nudNfastRight);
            this.groupBox2.Controls.Add(this.nudWidRight);
            this.groupBox2.Controls.Add(this.nudShrRight);
            this.groupBox2.Controls.Add(this.chkShoulderRight);
            this.groupBox2.Controls.Add(this.cboSpeedLimit1Right);
            this.groupBox2.Controls.Add(this.cboSpeedLimit2Right);
            this.groupBox2.Controls.Add(this.nudVsuRight);
            this.groupBox2.Controls.Add(this.nudCapRight);
            this.groupBox2.Controls.Add(this.nudVcRight);
            this.groupBox2.Controls.Add(this.btnSelection1Right);
            this.groupBox2.Controls.Add(this.btnSelection4Right);
            this.groupBox2.Controls.Add(this.btnSelection3Right);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Enabled = false;
            this.groupBox2.Name = "groupBox2";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // nudAlenRight
            // 
            resources.ApplyResources(this.nudAlenRight, "nudAlenRight");
            this.nudAlenRight.DecimalPlaces = 1;
            this.nudAlenRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudAlenRight.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudAlenRight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudAlenRight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAlenRight.Name = "nudAlenRight";
            this.nudAlenRight.ValueChanged += new System.EventHandler(this.nudAlenRight_ValueChanged);
            // 
            // nudNfastRight
            // 
            resources.ApplyResources(this.nudNfastRight, "nudNfastRight");
            this.nudNfastRight.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudNfastRight.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudNfastRight.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudNfastRight.Name = "nudNfastRight";
            this.nudNfastRight.ValueChanged += new System.EventHandler(this.nudNfastRight_ValueChanged);
            // 
            // nudWidRight
            // 
            resources.ApplyResources(this.nudWidRight, "nudWidRight");
            this.nudWidRight.DecimalPlaces = 1;
            this.nudWidRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudWidRight.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudWidRight.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.nudWidRight.Value = new decimal(new int[] {
            35,
            0,
            0,
            65536});
            this.nudWidRight.Name = "nudWidRight";
            // 
            // nudShrRight
            // 
            resources.ApplyResources(this.nudShrRight, "nudShrRight");
            this.nudShrRight.DecimalPlaces = 1;
            this.nudShrRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudShrRight.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudShrRight.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudShrRight.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.nudShrRight.Name = "nudShrRight";
            // 
            // chkShoulderRight
            // 
            resources.ApplyResources(this.chkShoulderRight, "chkShoulderRight");
            this.chkShoulderRight.Name = "chkShoulderRight";
            this.chkShoulderRight.CheckedChanged += new System.EventHandler(this.chkShoulderRight_CheckedChanged);
            // 
            // cboSpeedLimit1Right
            // 
            resources.ApplyResources(this.cboSpeedLimit1Right, "cboSpeedLimit1Right");
            this.cboSpeedLimit1Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpeedLimit1Right.FormattingEnabled = true;
            this.cboSpeedLimit1Right.Items.AddRange(new object[] {
            resources.GetString("cboSpeedLimit1Right.Items"),
            resources.GetString("cboSpeedLimit1Right.Items1"),
            resources.GetString("cboSpeedLimit1Right.Items2")});
            this.cboSpeedLimit1Right.Name = "cboSpeedLimit1Right";
            this.cboSpeedLimit1Right.SelectedIndexChanged += new System.EventHandler(this.cboSpeedLimit1Right_SelectedIndexChanged);
            // 
            // cboSpeedLimit2Right
            // 
            resources.ApplyResources(this.cboSpeedLimit2Right, "cboSpeedLimit2Right");
            this.cboSpeedLimit2Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpeedLimit2Right.FormattingEnabled = true;
            this.cboSpeedLimit2Right.Items.AddRange(new object[] {
            resources.GetString("cboSpeedLimit2Right.Items"),
            resources.GetString("cboSpeedLimit2Right.Items1")});
            this.cboSpeedLimit2Right.Name = "cboSpeedLimit2Right";
            // 
            // nudVsuRight
            // 
            resources.ApplyResources(this.nudVsuRight, "nudVsuRight");
            this.nudVsuRight.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.nudVsuRight.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudVsuRight.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudVsuRight.Name = "nudVsuRight";
            // 
            // nudCapRight
            // 
            resources.ApplyResources(this.nudCapRight, "nudCapRight");
            this.nudCapRight.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.nudCapRight.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudCapRight.Value = new decimal(new int[] {
            1850,
            0,
            0,
            0});
            this.nudCapRight.Name = "nudCapRight";
            // 
            // nudVcRight
            // 
            resources.ApplyResources(this.nudVcRight, "nudVcRight");
            this.nudVcRight.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.nudVcRight.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudVcRight.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nudVcRight.Name = "nudVcRight";
            // 
            // btnSelection1Right
            // 
            resources.ApplyResources(this.btnSelection1Right, "btnSelection1Right");
            this.btnSelection1Right.Name = "btnSelection1Right";
            this.btnSelection1Right.Click += new System.EventHandler(this.btnSelection1Right_Click);
            // 
            // btnSelection4Right
            // 
            resources.ApplyResources(this.btnSelection4Right, "btnSelection4Right");
            this.btnSelection4Right.Name = "btnSelection4Right";
            this.btnSelection4Right.Click += new System.EventHandler(this.btnSelection4Right_Click);
            // 
            // btnSelection3Right
            // 
            resources.ApplyResources(this.btnSelection3Right, "btnSelection3Right");
            this.btnSelection3Right.Name = "btnSelection3Right";
            this.btnSelection3Right.Click += new System.EventHandler(this.btnSelection3Right_Click);
            // 
            // grpCarLaneRatio
            // 
            this.grpCarLaneRatio.Controls.Add(this.label41);
            this.grpCarLaneRatio.Controls.Add(this.dgv601);
            this.grpCarLaneRatio.Controls.Add(this.label42);
            this.grpCarLaneRatio.Controls.Add(this.dgv602);
            resources.ApplyResources(this.grpCarLaneRatio, "grpCarLaneRatio");
            this.grpCarLaneRatio.Name = "grpCarLaneRatio";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // dgv601
            // 
            resources.ApplyResources(this.dgv601, "dgv601");
            this.dgv601.AllowUserToAddRows = false;
            this.dgv601.AllowUserToDeleteRows = false;
            this.dgv601.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv601.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colName,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dgv601.RowHeadersVisible = false;
            this.dgv601.Name = "dgv601";
            this.dgv601.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv601_CellValidating);
            // 
            // colNo
            // 
            resources.ApplyResources(this.colNo, "colNo");
            this.colNo.ReadOnly = true;
            this.colNo.Name = "colNo";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Visible = false;
            this.label42.Name = "label42";
            // 
            // dgv602
            // 
            resources.ApplyResources(this.dgv602, "dgv602");
            this.dgv602.AllowUserToAddRows = false;
            this.dgv602.AllowUserToDeleteRows = false;
            this.dgv602.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv602.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7});
            this.dgv602.RowHeadersVisible = false;
            this.dgv602.Visible = false;
            this.dgv602.Name = "dgv602";
            this.dgv602.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv602_CellValidating);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // grpResult
            // 
            this.grpResult.Controls.Add(this.chart1);
            this.grpResult.Controls.Add(this.label28);
            this.grpResult.Controls.Add(this.txtVf);
            this.grpResult.Controls.Add(this.label29);
            this.grpResult.Controls.Add(this.txtV);
            this.grpResult.Controls.Add(this.label30);
            this.grpResult.Controls.Add(this.txtU);
            this.grpResult.Controls.Add(this.label31);
            this.grpResult.Controls.Add(this.txtLos);
            this.grpResult.Controls.Add(this.label32);
            this.grpResult.Controls.Add(this.txtQ15e);
            this.grpResult.Controls.Add(this.label33);
            this.grpResult.Controls.Add(this.txtQmax);
            this.grpResult.Controls.Add(this.label34);
            this.grpResult.Controls.Add(this.txtVc);
            this.grpResult.Controls.Add(this.btnAnalysis);
            this.grpResult.Controls.Add(this.button1);
            this.grpResult.Controls.Add(this.linkLabel1);
            this.grpResult.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.grpResult, "grpResult");
            this.grpResult.Name = "grpResult";
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "610";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Enabled = false;
            series2.Legend = "Legend1";
            series2.Name = "611";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // txtVf
            // 
            resources.ApplyResources(this.txtVf, "txtVf");
            this.txtVf.ReadOnly = true;
            this.txtVf.Name = "txtVf";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // txtV
            // 
            resources.ApplyResources(this.txtV, "txtV");
            this.txtV.ReadOnly = true;
            this.txtV.Name = "txtV";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // txtU
            // 
            resources.ApplyResources(this.txtU, "txtU");
            this.txtU.ReadOnly = true;
            this.txtU.Name = "txtU";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // txtLos
            // 
            resources.ApplyResources(this.txtLos, "txtLos");
            this.txtLos.ReadOnly = true;
            this.txtLos.Name = "txtLos";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // txtQ15e
            // 
            resources.ApplyResources(this.txtQ15e, "txtQ15e");
            this.txtQ15e.ReadOnly = true;
            this.txtQ15e.Name = "txtQ15e";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // txtQmax
            // 
            resources.ApplyResources(this.txtQmax, "txtQmax");
            this.txtQmax.ReadOnly = true;
            this.txtQmax.Name = "txtQmax";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // txtVc
            // 
            resources.ApplyResources(this.txtVc, "txtVc");
            this.txtVc.ReadOnly = true;
            this.txtVc.Name = "txtVc";
            // 
            // btnAnalysis
            // 
            resources.ApplyResources(this.btnAnalysis, "btnAnalysis");
            this.btnAnalysis.Name = "btnAnalysis";
            this.btnAnalysis.Click += new System.EventHandler(this.btnAnalysis_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Controls.Add(this.textBox3);
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.textBox5);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Controls.Add(this.textBox4);
            this.groupBox5.Controls.Add(this.label38);
            this.groupBox5.Controls.Add(this.textBox2);
            this.groupBox5.Controls.Add(this.label39);
            this.groupBox5.Controls.Add(this.textBox9);
            this.groupBox5.Controls.Add(this.label40);
            this.groupBox5.Controls.Add(this.textBox7);
            this.groupBox5.Controls.Add(this.label43);
            this.groupBox5.Controls.Add(this.textBox8);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Visible = false;
            this.groupBox5.Name = "groupBox5";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.ReadOnly = true;
            this.textBox3.Name = "textBox3";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // textBox5
            // 
            resources.ApplyResources(this.textBox5, "textBox5");
            this.textBox5.ReadOnly = true;
            this.textBox5.Name = "textBox5";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // textBox4
            // 
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.ReadOnly = true;
            this.textBox4.Name = "textBox4";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.ReadOnly = true;
            this.textBox2.Name = "textBox2";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // textBox9
            // 
            resources.ApplyResources(this.textBox9, "textBox9");
            this.textBox9.ReadOnly = true;
            this.textBox9.Name = "textBox9";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // textBox7
            // 
            resources.ApplyResources(this.textBox7, "textBox7");
            this.textBox7.ReadOnly = true;
            this.textBox7.Name = "textBox7";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // textBox8
            // 
            resources.ApplyResources(this.textBox8, "textBox8");
            this.textBox8.ReadOnly = true;
            this.textBox8.Name = "textBox8";
            // 
            // FrmComplicatedAnalysis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabs);
            this.Name = "FrmComplicatedAnalysis";
            this.Activated += new System.EventHandler(this.FrmComplicatedAnalysis_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmComplicatedAnalysis_FormClosed);
            this.Load += new System.EventHandler(this.FrmComplicatedAnalysis_Load);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.grpResult.ResumeLayout(false);
            this.grpResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv602)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv601)).EndInit();
            this.grpCarLaneRatio.ResumeLayout(false);
            this.grpCarLaneRatio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVcRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVsuRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShrRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNfastRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlenRight)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVcLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVsuLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShrLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNfastLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlenLeft)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpBaseInfo.ResumeLayout(false);
            this.grpBaseInfo.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabReport.ResumeLayout(false);
            this.tabReport.PerformLayout();
            this.tabAnalysis.ResumeLayout(false);
            this.tabAnalysis.PerformLayout();
            this.tabs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tabAnalysis;
        private System.Windows.Forms.TabPage tabReport;
        public System.Windows.Forms.WebBrowser htmlbrowser;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox grpBaseInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPeople;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBoss;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPeriod;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtProject;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAnalysisYear;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtStoE;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.CheckBox chkRightTurnOn;
        private System.Windows.Forms.Button btnSimulationSetting;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown nudAlenLeft;
        private System.Windows.Forms.NumericUpDown nudNfastLeft;
        private System.Windows.Forms.NumericUpDown nudWidLeft;
        private System.Windows.Forms.NumericUpDown nudShrLeft;
        private System.Windows.Forms.CheckBox chkShoulderLeft;
        private System.Windows.Forms.ComboBox cboSpeedLimit1Left;
        private System.Windows.Forms.ComboBox cboSpeedLimit2Left;
        private System.Windows.Forms.NumericUpDown nudVsuLeft;
        private System.Windows.Forms.NumericUpDown nudCapLeft;
        private System.Windows.Forms.NumericUpDown nudVcLeft;
        private System.Windows.Forms.Button btnSelection1Left;
        private System.Windows.Forms.Button btnSelection4Left;
        private System.Windows.Forms.Button btnSelection3Left;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown nudAlenRight;
        private System.Windows.Forms.NumericUpDown nudNfastRight;
        private System.Windows.Forms.NumericUpDown nudWidRight;
        private System.Windows.Forms.NumericUpDown nudShrRight;
        private System.Windows.Forms.CheckBox chkShoulderRight;
        private System.Windows.Forms.ComboBox cboSpeedLimit1Right;
        private System.Windows.Forms.ComboBox cboSpeedLimit2Right;
        private System.Windows.Forms.NumericUpDown nudVsuRight;
        private System.Windows.Forms.NumericUpDown nudCapRight;
        private System.Windows.Forms.NumericUpDown nudVcRight;
        private System.Windows.Forms.Button btnSelection1Right;
        private System.Windows.Forms.Button btnSelection4Right;
        private System.Windows.Forms.Button btnSelection3Right;
        private System.Windows.Forms.GroupBox grpCarLaneRatio;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.DataGridView dgv601;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.DataGridView dgv602;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.GroupBox grpResult;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtVf;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtV;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtU;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtLos;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtQ15e;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtQmax;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtVc;
        private System.Windows.Forms.Button btnAnalysis;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBox8;
    }
}
