namespace FREEWAY_111
{
    partial class FrmSimpleAnalysis
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSimpleAnalysis));
            this.grpDemand = new System.Windows.Forms.GroupBox();
            this.lbQ15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.nudPhf = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblPHF = new System.Windows.Forms.Label();
            this.nudQ60 = new System.Windows.Forms.NumericUpDown();
            this.grpSmallERatio = new System.Windows.Forms.GroupBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grpEMoto = new System.Windows.Forms.GroupBox();
            this.nudPt4 = new System.Windows.Forms.NumericUpDown();
            this.grpEBig = new System.Windows.Forms.GroupBox();
            this.nudPsu = new System.Windows.Forms.NumericUpDown();
            this.grpESmall = new System.Windows.Forms.GroupBox();
            this.nudPc = new System.Windows.Forms.NumericUpDown();
            this.nudEt4 = new System.Windows.Forms.NumericUpDown();
            this.nudEsu = new System.Windows.Forms.NumericUpDown();
            this.nudEc = new System.Windows.Forms.NumericUpDown();
            this.grpResult = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblResult_VC = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lblResult_LOS = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtQ15e = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblResult_TC = new System.Windows.Forms.Label();
            this.txtVc = new System.Windows.Forms.TextBox();
            this.txtLos = new System.Windows.Forms.TextBox();
            this.txtQmax = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblResult_C = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.txtVf = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtU = new System.Windows.Forms.TextBox();
            this.txtS = new System.Windows.Forms.TextBox();
            this.lblW2 = new System.Windows.Forms.Label();
            this.nudShoulderWidth = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.grpGeometry = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.cboFlowSpeed = new System.Windows.Forms.ComboBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.cboSpeedLimit = new System.Windows.Forms.ComboBox();
            this.nudLane = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nudLaneWidth = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnAnalysis = new System.Windows.Forms.Button();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tabInfo = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblPeople = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtPeople = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.txtAnalysisYear = new System.Windows.Forms.TextBox();
            this.txtBoss = new System.Windows.Forms.TextBox();
            this.txtPeriod = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.txtStoE = new System.Windows.Forms.TextBox();
            this.tabAnalysis = new System.Windows.Forms.TabPage();
            this.label84 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpMode = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.rdoPlan = new System.Windows.Forms.RadioButton();
            this.rdoRun = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.nudRate = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tabData = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.htmlbrowser = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.grpDemand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPhf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQ60)).BeginInit();
            this.grpSmallERatio.SuspendLayout();
            this.grpEMoto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPt4)).BeginInit();
            this.grpEBig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPsu)).BeginInit();
            this.grpESmall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEt4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEsu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEc)).BeginInit();
            this.grpResult.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudShoulderWidth)).BeginInit();
            this.grpGeometry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLane)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLaneWidth)).BeginInit();
            this.tabs.SuspendLayout();
            this.tabInfo.SuspendLayout();
            this.tabAnalysis.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpMode.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRate)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabData.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // grpDemand
            // 
            this.grpDemand.BackColor = System.Drawing.Color.Honeydew;
            this.grpDemand.Controls.Add(this.lbQ15);
            this.grpDemand.Controls.Add(this.label17);
            this.grpDemand.Controls.Add(this.label19);
            this.grpDemand.Controls.Add(this.nudPhf);
            this.grpDemand.Controls.Add(this.label15);
            this.grpDemand.Controls.Add(this.label14);
            this.grpDemand.Controls.Add(this.lblPHF);
            this.grpDemand.Controls.Add(this.nudQ60);
            resources.ApplyResources(this.grpDemand, "grpDemand");
            this.grpDemand.Name = "grpDemand";
            this.grpDemand.TabStop = false;
            // 
            // lbQ15
            // 
            this.lbQ15.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbQ15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbQ15, "lbQ15");
            this.lbQ15.Name = "lbQ15";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // nudPhf
            // 
            this.nudPhf.DecimalPlaces = 2;
            this.nudPhf.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.nudPhf, "nudPhf");
            this.nudPhf.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPhf.Name = "nudPhf";
            this.nudPhf.Tag = "0.9";
            this.nudPhf.Value = new decimal(new int[] {
            9,
            0,
            0,
            65536});
            this.nudPhf.ValueChanged += new System.EventHandler(this.CalcQ15_GroupValueChanged);
            this.nudPhf.Leave += new System.EventHandler(this.inputControllers_Leave);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // lblPHF
            // 
            resources.ApplyResources(this.lblPHF, "lblPHF");
            this.lblPHF.Name = "lblPHF";
            // 
            // nudQ60
            // 
            resources.ApplyResources(this.nudQ60, "nudQ60");
            this.nudQ60.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudQ60.Name = "nudQ60";
            this.nudQ60.Tag = "1000";
            this.nudQ60.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudQ60.ValueChanged += new System.EventHandler(this.CalcQ15_GroupValueChanged);
            this.nudQ60.Leave += new System.EventHandler(this.inputControllers_Leave);
            // 
            // grpSmallERatio
            // 
            this.grpSmallERatio.BackColor = System.Drawing.Color.AliceBlue;
            this.grpSmallERatio.Controls.Add(this.label58);
            this.grpSmallERatio.Controls.Add(this.label3);
            this.grpSmallERatio.Controls.Add(this.grpEMoto);
            this.grpSmallERatio.Controls.Add(this.grpEBig);
            this.grpSmallERatio.Controls.Add(this.grpESmall);
            resources.ApplyResources(this.grpSmallERatio, "grpSmallERatio");
            this.grpSmallERatio.Name = "grpSmallERatio";
            this.grpSmallERatio.TabStop = false;
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.ForeColor = System.Drawing.Color.Red;
            this.label58.Name = "label58";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // grpEMoto
            // 
            this.grpEMoto.Controls.Add(this.nudPt4);
            resources.ApplyResources(this.grpEMoto, "grpEMoto");
            this.grpEMoto.Name = "grpEMoto";
            this.grpEMoto.TabStop = false;
            // 
            // nudPt4
            // 
            resources.ApplyResources(this.nudPt4, "nudPt4");
            this.nudPt4.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudPt4.Name = "nudPt4";
            this.nudPt4.Tag = "0";
            this.nudPt4.ValueChanged += new System.EventHandler(this.nudPt4_ValueChanged);
            this.nudPt4.Leave += new System.EventHandler(this.inputControllers_Leave);
            // 
            // grpEBig
            // 
            this.grpEBig.Controls.Add(this.nudPsu);
            resources.ApplyResources(this.grpEBig, "grpEBig");
            this.grpEBig.Name = "grpEBig";
            this.grpEBig.TabStop = false;
            // 
            // nudPsu
            // 
            resources.ApplyResources(this.nudPsu, "nudPsu");
            this.nudPsu.Name = "nudPsu";
            this.nudPsu.Tag = "0";
            this.nudPsu.ValueChanged += new System.EventHandler(this.nudPsu_ValueChanged);
            this.nudPsu.Leave += new System.EventHandler(this.inputControllers_Leave);
            // 
            // grpESmall
            // 
            this.grpESmall.Controls.Add(this.nudPc);
            resources.ApplyResources(this.grpESmall, "grpESmall");
            this.grpESmall.Name = "grpESmall";
            this.grpESmall.TabStop = false;
            // 
            // nudPc
            // 
            resources.ApplyResources(this.nudPc, "nudPc");
            this.nudPc.Name = "nudPc";
            this.nudPc.Tag = "100";
            this.nudPc.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudPc.ValueChanged += new System.EventHandler(this.nudPc_ValueChanged);
            this.nudPc.Leave += new System.EventHandler(this.inputControllers_Leave);
            // 
            // nudEt4
            // 
            this.nudEt4.DecimalPlaces = 2;
            this.nudEt4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.nudEt4, "nudEt4");
            this.nudEt4.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            65536});
            this.nudEt4.Name = "nudEt4";
            this.nudEt4.Tag = "1.20";
            this.nudEt4.Value = new decimal(new int[] {
            14,
            0,
            0,
            65536});
            this.nudEt4.ValueChanged += new System.EventHandler(this.nudEt4_ValueChanged);
            this.nudEt4.Leave += new System.EventHandler(this.inputControllers_Leave);
            // 
            // nudEsu
            // 
            this.nudEsu.DecimalPlaces = 2;
            this.nudEsu.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.nudEsu, "nudEsu");
            this.nudEsu.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            65536});
            this.nudEsu.Name = "nudEsu";
            this.nudEsu.Tag = "1.10";
            this.nudEsu.Value = new decimal(new int[] {
            110,
            0,
            0,
            131072});
            this.nudEsu.ValueChanged += new System.EventHandler(this.nudEsu_ValueChanged);
            this.nudEsu.Leave += new System.EventHandler(this.inputControllers_Leave);
            // 
            // nudEc
            // 
            this.nudEc.DecimalPlaces = 2;
            this.nudEc.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            resources.ApplyResources(this.nudEc, "nudEc");
            this.nudEc.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudEc.Name = "nudEc";
            this.nudEc.ReadOnly = true;
            this.nudEc.Tag = "1.00";
            this.nudEc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEc.Leave += new System.EventHandler(this.inputControllers_Leave);
            // 
            // grpResult
            // 
            this.grpResult.BackColor = System.Drawing.Color.Azure;
            this.grpResult.Controls.Add(this.panel5);
            resources.ApplyResources(this.grpResult, "grpResult");
            this.grpResult.Name = "grpResult";
            this.grpResult.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblResult_VC);
            this.panel5.Controls.Add(this.label35);
            this.panel5.Controls.Add(this.lblResult_LOS);
            this.panel5.Controls.Add(this.label34);
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.label32);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.txtQ15e);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.label57);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.lblResult_TC);
            this.panel5.Controls.Add(this.txtVc);
            this.panel5.Controls.Add(this.txtLos);
            this.panel5.Controls.Add(this.txtQmax);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.lblResult_C);
            this.panel5.Controls.Add(this.label56);
            this.panel5.Controls.Add(this.txtVf);
            this.panel5.Controls.Add(this.label53);
            this.panel5.Controls.Add(this.txtU);
            this.panel5.Controls.Add(this.txtS);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // lblResult_VC
            // 
            resources.ApplyResources(this.lblResult_VC, "lblResult_VC");
            this.lblResult_VC.Name = "lblResult_VC";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // lblResult_LOS
            // 
            resources.ApplyResources(this.lblResult_LOS, "lblResult_LOS");
            this.lblResult_LOS.Name = "lblResult_LOS";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Name = "label25";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Name = "label24";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtQ15e
            // 
            this.txtQ15e.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.txtQ15e, "txtQ15e");
            this.txtQ15e.Name = "txtQ15e";
            this.txtQ15e.ReadOnly = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblResult_TC
            // 
            resources.ApplyResources(this.lblResult_TC, "lblResult_TC");
            this.lblResult_TC.Name = "lblResult_TC";
            // 
            // txtVc
            // 
            this.txtVc.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.txtVc, "txtVc");
            this.txtVc.Name = "txtVc";
            this.txtVc.ReadOnly = true;
            // 
            // txtLos
            // 
            this.txtLos.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.txtLos, "txtLos");
            this.txtLos.Name = "txtLos";
            this.txtLos.ReadOnly = true;
            // 
            // txtQmax
            // 
            this.txtQmax.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.txtQmax, "txtQmax");
            this.txtQmax.Name = "txtQmax";
            this.txtQmax.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // lblResult_C
            // 
            resources.ApplyResources(this.lblResult_C, "lblResult_C");
            this.lblResult_C.Name = "lblResult_C";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // txtVf
            // 
            this.txtVf.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.txtVf, "txtVf");
            this.txtVf.Name = "txtVf";
            this.txtVf.ReadOnly = true;
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // txtU
            // 
            this.txtU.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.txtU, "txtU");
            this.txtU.Name = "txtU";
            this.txtU.ReadOnly = true;
            // 
            // txtS
            // 
            this.txtS.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.txtS, "txtS");
            this.txtS.Name = "txtS";
            this.txtS.ReadOnly = true;
            // 
            // lblW2
            // 
            resources.ApplyResources(this.lblW2, "lblW2");
            this.lblW2.Name = "lblW2";
            // 
            // nudShoulderWidth
            // 
            this.nudShoulderWidth.DecimalPlaces = 1;
            this.nudShoulderWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudShoulderWidth, "nudShoulderWidth");
            this.nudShoulderWidth.Maximum = new decimal(new int[] {
            33,
            0,
            0,
            65536});
            this.nudShoulderWidth.Minimum = new decimal(new int[] {
            18,
            0,
            0,
            65536});
            this.nudShoulderWidth.Name = "nudShoulderWidth";
            this.nudShoulderWidth.Tag = "0";
            this.nudShoulderWidth.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudShoulderWidth.ValueChanged += new System.EventHandler(this.nudShoulderWidth_ValueChanged);
            this.nudShoulderWidth.Leave += new System.EventHandler(this.inputControllers_Leave);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // grpGeometry
            // 
            this.grpGeometry.BackColor = System.Drawing.Color.LightYellow;
            this.grpGeometry.Controls.Add(this.label31);
            this.grpGeometry.Controls.Add(this.label27);
            this.grpGeometry.Controls.Add(this.label26);
            this.grpGeometry.Controls.Add(this.cboFlowSpeed);
            this.grpGeometry.Controls.Add(this.radioButton2);
            this.grpGeometry.Controls.Add(this.radioButton1);
            this.grpGeometry.Controls.Add(this.label6);
            this.grpGeometry.Controls.Add(this.lblW2);
            this.grpGeometry.Controls.Add(this.cboSpeedLimit);
            this.grpGeometry.Controls.Add(this.nudShoulderWidth);
            this.grpGeometry.Controls.Add(this.nudLane);
            this.grpGeometry.Controls.Add(this.label13);
            this.grpGeometry.Controls.Add(this.label4);
            this.grpGeometry.Controls.Add(this.label16);
            this.grpGeometry.Controls.Add(this.nudLaneWidth);
            this.grpGeometry.Controls.Add(this.label8);
            this.grpGeometry.Controls.Add(this.label7);
            resources.ApplyResources(this.grpGeometry, "grpGeometry");
            this.grpGeometry.Name = "grpGeometry";
            this.grpGeometry.TabStop = false;
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // cboFlowSpeed
            // 
            this.cboFlowSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFlowSpeed.FormattingEnabled = true;
            this.cboFlowSpeed.Items.AddRange(new object[] {
            resources.GetString("cboFlowSpeed.Items"),
            resources.GetString("cboFlowSpeed.Items1"),
            resources.GetString("cboFlowSpeed.Items2"),
            resources.GetString("cboFlowSpeed.Items3")});
            resources.ApplyResources(this.cboFlowSpeed, "cboFlowSpeed");
            this.cboFlowSpeed.Name = "cboFlowSpeed";
            this.cboFlowSpeed.SelectedIndexChanged += new System.EventHandler(this.cboFlowSpeed_SelectedIndexChanged);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Checked = true;
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cboSpeedLimit
            // 
            this.cboSpeedLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpeedLimit.FormattingEnabled = true;
            this.cboSpeedLimit.Items.AddRange(new object[] {
            resources.GetString("cboSpeedLimit.Items"),
            resources.GetString("cboSpeedLimit.Items1"),
            resources.GetString("cboSpeedLimit.Items2")});
            resources.ApplyResources(this.cboSpeedLimit, "cboSpeedLimit");
            this.cboSpeedLimit.Name = "cboSpeedLimit";
            this.cboSpeedLimit.SelectedIndexChanged += new System.EventHandler(this.cboSpeedLimit_SelectedIndexChanged);
            // 
            // nudLane
            // 
            resources.ApplyResources(this.nudLane, "nudLane");
            this.nudLane.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudLane.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudLane.Name = "nudLane";
            this.nudLane.Tag = "1";
            this.nudLane.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudLane.ValueChanged += new System.EventHandler(this.nudLane_ValueChanged);
            this.nudLane.Leave += new System.EventHandler(this.inputControllers_Leave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // nudLaneWidth
            // 
            this.nudLaneWidth.DecimalPlaces = 2;
            this.nudLaneWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.nudLaneWidth, "nudLaneWidth");
            this.nudLaneWidth.Maximum = new decimal(new int[] {
            375,
            0,
            0,
            131072});
            this.nudLaneWidth.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            65536});
            this.nudLaneWidth.Name = "nudLaneWidth";
            this.nudLaneWidth.Tag = "3.65";
            this.nudLaneWidth.Value = new decimal(new int[] {
            365,
            0,
            0,
            131072});
            this.nudLaneWidth.ValueChanged += new System.EventHandler(this.nudLaneWidth_ValueChanged);
            this.nudLaneWidth.Leave += new System.EventHandler(this.inputControllers_Leave);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btnAnalysis
            // 
            resources.ApplyResources(this.btnAnalysis, "btnAnalysis");
            this.btnAnalysis.Name = "btnAnalysis";
            this.btnAnalysis.UseVisualStyleBackColor = true;
            this.btnAnalysis.Click += new System.EventHandler(this.btnAnalysis_Click);
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tabInfo);
            this.tabs.Controls.Add(this.tabAnalysis);
            this.tabs.Controls.Add(this.tabData);
            this.tabs.Controls.Add(this.tabReport);
            resources.ApplyResources(this.tabs, "tabs");
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.label10);
            this.tabInfo.Controls.Add(this.label9);
            this.tabInfo.Controls.Add(this.label5);
            this.tabInfo.Controls.Add(this.label18);
            this.tabInfo.Controls.Add(this.lblPeople);
            this.tabInfo.Controls.Add(this.label20);
            this.tabInfo.Controls.Add(this.txtPeople);
            this.tabInfo.Controls.Add(this.label21);
            this.tabInfo.Controls.Add(this.label22);
            this.tabInfo.Controls.Add(this.dtpDate);
            this.tabInfo.Controls.Add(this.label23);
            this.tabInfo.Controls.Add(this.txtAnalysisYear);
            this.tabInfo.Controls.Add(this.txtBoss);
            this.tabInfo.Controls.Add(this.txtPeriod);
            this.tabInfo.Controls.Add(this.txtCompany);
            this.tabInfo.Controls.Add(this.txtProject);
            this.tabInfo.Controls.Add(this.txtPath);
            this.tabInfo.Controls.Add(this.txtStoE);
            resources.ApplyResources(this.tabInfo, "tabInfo");
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // lblPeople
            // 
            resources.ApplyResources(this.lblPeople, "lblPeople");
            this.lblPeople.Name = "lblPeople";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // txtPeople
            // 
            resources.ApplyResources(this.txtPeople, "txtPeople");
            this.txtPeople.Name = "txtPeople";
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
            // dtpDate
            // 
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Name = "dtpDate";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // txtAnalysisYear
            // 
            resources.ApplyResources(this.txtAnalysisYear, "txtAnalysisYear");
            this.txtAnalysisYear.Name = "txtAnalysisYear";
            // 
            // txtBoss
            // 
            resources.ApplyResources(this.txtBoss, "txtBoss");
            this.txtBoss.Name = "txtBoss";
            // 
            // txtPeriod
            // 
            resources.ApplyResources(this.txtPeriod, "txtPeriod");
            this.txtPeriod.Name = "txtPeriod";
            // 
            // txtCompany
            // 
            resources.ApplyResources(this.txtCompany, "txtCompany");
            this.txtCompany.Name = "txtCompany";
            // 
            // txtProject
            // 
            resources.ApplyResources(this.txtProject, "txtProject");
            this.txtProject.Name = "txtProject";
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // txtStoE
            // 
            resources.ApplyResources(this.txtStoE, "txtStoE");
            this.txtStoE.Name = "txtStoE";
            // 
            // tabAnalysis
            // 
            resources.ApplyResources(this.tabAnalysis, "tabAnalysis");
            this.tabAnalysis.Controls.Add(this.label84);
            this.tabAnalysis.Controls.Add(this.groupBox1);
            this.tabAnalysis.Controls.Add(this.btnAnalysis);
            this.tabAnalysis.Controls.Add(this.grpResult);
            this.tabAnalysis.Name = "tabAnalysis";
            this.tabAnalysis.UseVisualStyleBackColor = true;
            // 
            // label84
            // 
            resources.ApplyResources(this.label84, "label84");
            this.label84.Name = "label84";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Azure;
            this.groupBox1.Controls.Add(this.grpMode);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.grpGeometry);
            this.groupBox1.Controls.Add(this.grpDemand);
            this.groupBox1.Controls.Add(this.grpSmallERatio);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // grpMode
            // 
            this.grpMode.BackColor = System.Drawing.Color.LavenderBlush;
            this.grpMode.Controls.Add(this.label33);
            this.grpMode.Controls.Add(this.rdoPlan);
            this.grpMode.Controls.Add(this.rdoRun);
            resources.ApplyResources(this.grpMode, "grpMode");
            this.grpMode.Name = "grpMode";
            this.grpMode.TabStop = false;
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // rdoPlan
            // 
            resources.ApplyResources(this.rdoPlan, "rdoPlan");
            this.rdoPlan.Name = "rdoPlan";
            this.rdoPlan.UseVisualStyleBackColor = true;
            this.rdoPlan.CheckedChanged += new System.EventHandler(this.rdoPlan_CheckedChanged);
            // 
            // rdoRun
            // 
            resources.ApplyResources(this.rdoRun, "rdoRun");
            this.rdoRun.Checked = true;
            this.rdoRun.Name = "rdoRun";
            this.rdoRun.TabStop = true;
            this.rdoRun.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Linen;
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.nudRate);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // nudRate
            // 
            this.nudRate.DecimalPlaces = 1;
            this.nudRate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudRate, "nudRate");
            this.nudRate.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nudRate.Name = "nudRate";
            this.nudRate.Tag = "100";
            this.nudRate.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudRate.ValueChanged += new System.EventHandler(this.nudRate_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.nudEt4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.nudEc);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.nudEsu);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tabData
            // 
            this.tabData.Controls.Add(this.panel9);
            resources.ApplyResources(this.tabData, "tabData");
            this.tabData.Name = "tabData";
            this.tabData.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Controls.Add(this.pictureBox3);
            this.panel9.Name = "panel9";
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.htmlbrowser);
            resources.ApplyResources(this.tabReport, "tabReport");
            this.tabReport.Name = "tabReport";
            this.tabReport.UseVisualStyleBackColor = true;
            // 
            // htmlbrowser
            // 
            resources.ApplyResources(this.htmlbrowser, "htmlbrowser");
            this.htmlbrowser.Name = "htmlbrowser";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tabs);
            this.panel1.Name = "panel1";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // FrmSimpleAnalysis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "FrmSimpleAnalysis";
            this.Load += new System.EventHandler(this.FrmSimpleAnalysis_Load);
            this.grpDemand.ResumeLayout(false);
            this.grpDemand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPhf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQ60)).EndInit();
            this.grpSmallERatio.ResumeLayout(false);
            this.grpSmallERatio.PerformLayout();
            this.grpEMoto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPt4)).EndInit();
            this.grpEBig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPsu)).EndInit();
            this.grpESmall.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEsu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEc)).EndInit();
            this.grpResult.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudShoulderWidth)).EndInit();
            this.grpGeometry.ResumeLayout(false);
            this.grpGeometry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLane)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLaneWidth)).EndInit();
            this.tabs.ResumeLayout(false);
            this.tabInfo.ResumeLayout(false);
            this.tabInfo.PerformLayout();
            this.tabAnalysis.ResumeLayout(false);
            this.tabAnalysis.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.grpMode.ResumeLayout(false);
            this.grpMode.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRate)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tabData.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.tabReport.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDemand;
        private System.Windows.Forms.GroupBox grpSmallERatio;
        private System.Windows.Forms.GroupBox grpEMoto;
        private System.Windows.Forms.NumericUpDown nudPt4;
        private System.Windows.Forms.GroupBox grpEBig;
        private System.Windows.Forms.NumericUpDown nudPsu;
        private System.Windows.Forms.GroupBox grpESmall;
        private System.Windows.Forms.NumericUpDown nudPc;
        private System.Windows.Forms.NumericUpDown nudEsu;
        private System.Windows.Forms.NumericUpDown nudEt4;
        private System.Windows.Forms.NumericUpDown nudEc;
        private System.Windows.Forms.GroupBox grpResult;
        private System.Windows.Forms.Label lblResult_TC;
        private System.Windows.Forms.TextBox txtLos;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblResult_C;
        private System.Windows.Forms.Label lblResult_LOS;
        private System.Windows.Forms.Label lblResult_VC;
        private System.Windows.Forms.TextBox txtVf;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txtU;
        private System.Windows.Forms.TextBox txtS;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtQmax;
        private System.Windows.Forms.TextBox txtVc;
        private System.Windows.Forms.TextBox txtQ15e;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label lblW2;
        private System.Windows.Forms.NumericUpDown nudShoulderWidth;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox grpGeometry;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Button btnAnalysis;
        private System.Windows.Forms.NumericUpDown nudLaneWidth;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tabInfo;
        private System.Windows.Forms.TabPage tabAnalysis;
        private System.Windows.Forms.TabPage tabData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblPeople;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtPeople;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtAnalysisYear;
        private System.Windows.Forms.TextBox txtBoss;
        private System.Windows.Forms.TextBox txtPeriod;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TextBox txtProject;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.TextBox txtStoE;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ComboBox cboSpeedLimit;
        private System.Windows.Forms.TabPage tabReport;
        public System.Windows.Forms.WebBrowser htmlbrowser;
        private System.Windows.Forms.NumericUpDown nudPhf;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown nudQ60;
        private System.Windows.Forms.Label lblPHF;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudLane;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbQ15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumericUpDown nudRate;
        private System.Windows.Forms.GroupBox grpMode;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.RadioButton rdoPlan;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cboFlowSpeed;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.RadioButton rdoRun;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
