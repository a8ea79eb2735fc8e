namespace FREEWAY_111
{
    partial class Selection1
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Selection1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.cboHorizontalAlignment = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvLane = new System.Windows.Forms.DataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.start = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.end = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.laneQty = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.width = new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLane)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cboHorizontalAlignment
            // 
            this.cboHorizontalAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHorizontalAlignment.FormattingEnabled = true;
            this.cboHorizontalAlignment.Items.AddRange(new object[] {
            resources.GetString("cboHorizontalAlignment.Items"),
            resources.GetString("cboHorizontalAlignment.Items1")});
            resources.ApplyResources(this.cboHorizontalAlignment, "cboHorizontalAlignment");
            this.cboHorizontalAlignment.Name = "cboHorizontalAlignment";
            this.cboHorizontalAlignment.SelectedIndexChanged += new System.EventHandler(this.cboHorizontalAlignment_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvLane);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // dgvLane
            // 
            this.dgvLane.AllowUserToAddRows = false;
            this.dgvLane.AllowUserToDeleteRows = false;
            this.dgvLane.AllowUserToResizeColumns = false;
            this.dgvLane.AllowUserToResizeRows = false;
            this.dgvLane.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLane.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.start,
            this.end,
            this.laneQty,
            this.width});
            resources.ApplyResources(this.dgvLane, "dgvLane");
            this.dgvLane.Name = "dgvLane";
            this.dgvLane.RowHeadersVisible = false;
            this.dgvLane.RowTemplate.Height = 24;
            this.dgvLane.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLane_CellEnter);
            // 
            // colNo
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNo.DefaultCellStyle = dataGridViewCellStyle1;
            this.colNo.FillWeight = 78.17261F;
            resources.ApplyResources(this.colNo, "colNo");
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // start
            // 
            this.start.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.start.DecimalPlaces = 2;
            resources.ApplyResources(this.start, "start");
            this.start.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.start.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.start.Name = "start";
            this.start.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // end
            // 
            this.end.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.end.DecimalPlaces = 2;
            resources.ApplyResources(this.end, "end");
            this.end.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.end.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.end.Name = "end";
            this.end.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // laneQty
            // 
            resources.ApplyResources(this.laneQty, "laneQty");
            this.laneQty.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.laneQty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.laneQty.Name = "laneQty";
            this.laneQty.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // width
            // 
            this.width.DecimalPlaces = 2;
            resources.ApplyResources(this.width, "width");
            this.width.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.width.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.width.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.width.Name = "width";
            this.width.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // btnConfirm
            // 
            resources.ApplyResources(this.btnConfirm, "btnConfirm");
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.ForeColor = System.Drawing.Color.Red;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            resources.GetString("listBox1.Items"),
            resources.GetString("listBox1.Items1"),
            resources.GetString("listBox1.Items2"),
            resources.GetString("listBox1.Items3")});
            this.listBox1.Name = "listBox1";
            // 
            // Selection1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cboHorizontalAlignment);
            this.Controls.Add(this.label2);
            this.MaximizeBox = false;
            this.Name = "Selection1";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.Selection1_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLane)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboHorizontalAlignment;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgvLane;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn start;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn end;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn laneQty;
        private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn width;
        private System.Windows.Forms.ListBox listBox1;
    }
}
