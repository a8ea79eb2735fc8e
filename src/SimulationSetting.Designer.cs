namespace FREEWAY_111
{
    partial class SimulationSetting
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulationSetting));
            this.nRun = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nP = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.warm = new System.Windows.Forms.NumericUpDown();
            this.dur = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.label11 = new System.Windows.Forms.Label();
            this.nudDetector = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dur)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDetector)).BeginInit();
            this.SuspendLayout();
            // 
            // nRun
            // 
            resources.ApplyResources(this.nRun, "nRun");
            this.nRun.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nRun.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nRun.Name = "nRun";
            this.nRun.Tag = "4";
            this.nRun.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // nP
            // 
            resources.ApplyResources(this.nP, "nP");
            this.nP.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nP.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nP.Name = "nP";
            this.nP.Tag = "2";
            this.nP.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // warm
            // 
            this.warm.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            resources.ApplyResources(this.warm, "warm");
            this.warm.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.warm.Name = "warm";
            this.warm.ReadOnly = true;
            this.warm.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // dur
            // 
            this.dur.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            resources.ApplyResources(this.dur, "dur");
            this.dur.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.dur.Name = "dur";
            this.dur.ReadOnly = true;
            this.dur.Value = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btnConfirm
            // 
            resources.ApplyResources(this.btnConfirm, "btnConfirm");
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.nRun);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.nP);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.warm);
            this.groupBox1.Controls.Add(this.dur);
            this.groupBox1.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.nudDetector);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgv);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.Column1});
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 24;
            // 
            // colNo
            // 
            this.colNo.FillWeight = 78.17261F;
            resources.ApplyResources(this.colNo, "colNo");
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DecimalPlaces = 2;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Column1.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // nudDetector
            // 
            resources.ApplyResources(this.nudDetector, "nudDetector");
            this.nudDetector.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudDetector.Name = "nudDetector";
            this.nudDetector.ValueChanged += new System.EventHandler(this.nudDetector_ValueChanged);
            // 
            // SimulationSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnConfirm);
            this.Name = "SimulationSetting";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.SimulationSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dur)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDetector)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown nRun;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown warm;
        private System.Windows.Forms.NumericUpDown dur;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nudDetector;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn Column1;
    }
}
