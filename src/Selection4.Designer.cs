using System;
using System.Windows.Forms;
namespace FREEWAY_111
{
	public partial class Selection4 : global::System.Windows.Forms.Form
	{
		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[global::System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::FREEWAY_111.Selection4));
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
			this.btn1 = new global::System.Windows.Forms.Button();
			this.btn2 = new global::System.Windows.Forms.Button();
			this.panel1 = new global::System.Windows.Forms.Panel();
			this.panel4 = new global::System.Windows.Forms.Panel();
			this.dgv1 = new global::System.Windows.Forms.DataGridView();
			this.panel2 = new global::System.Windows.Forms.Panel();
			this.dgv2 = new global::System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewNumericUpDownColumn2 = new global::DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
			this.dataGridViewNumericUpDownColumn3 = new global::DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
			this.cboHorizontalAlignment = new global::System.Windows.Forms.ComboBox();
			this.label2 = new global::System.Windows.Forms.Label();
			this.btnConfirm = new global::System.Windows.Forms.Button();
			this.colNo = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new global::DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
			this.Column2 = new global::DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
			this.Column3 = new global::DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn();
			this.lblNote = new global::System.Windows.Forms.Label();
			this.lblNote2 = new global::System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.dgv1).BeginInit();
			this.panel2.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.dgv2).BeginInit();
			base.SuspendLayout();
			this.btn1.BackColor = global::System.Drawing.Color.FromArgb(255, 128, 128);
			componentResourceManager.ApplyResources(this.btn1, "btn1");
			this.btn1.Name = "btn1";
			this.btn1.Tag = "Press";
			this.btn1.UseVisualStyleBackColor = false;
			this.btn1.Click += new global::System.EventHandler(this.btns_Click);
			this.btn2.BackColor = global::System.Drawing.Color.White;
			componentResourceManager.ApplyResources(this.btn2, "btn2");
			this.btn2.Name = "btn2";
			this.btn2.UseVisualStyleBackColor = false;
			this.btn2.Click += new global::System.EventHandler(this.btns_Click);
			this.panel1.Controls.Add(this.lblNote2);
			this.panel1.Controls.Add(this.lblNote);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.cboHorizontalAlignment);
			this.panel1.Controls.Add(this.label2);
			componentResourceManager.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			this.panel4.Controls.Add(this.dgv1);
			componentResourceManager.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			this.dgv1.AllowUserToAddRows = false;
			this.dgv1.AllowUserToResizeColumns = false;
			this.dgv1.AllowUserToResizeRows = false;
			this.dgv1.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv1.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[]
			{
				this.colNo,
				this.Column1,
				this.Column2,
				this.Column3
			});
			componentResourceManager.ApplyResources(this.dgv1, "dgv1");
			this.dgv1.Name = "dgv1";
			this.dgv1.RowHeadersVisible = false;
			this.dgv1.RowTemplate.Height = 24;
			this.panel2.Controls.Add(this.dgv2);
			componentResourceManager.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			this.dgv2.AllowUserToAddRows = false;
			this.dgv2.AllowUserToDeleteRows = false;
			this.dgv2.AllowUserToResizeColumns = false;
			this.dgv2.AllowUserToResizeRows = false;
			this.dgv2.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv2.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[]
			{
				this.dataGridViewTextBoxColumn1,
				this.dataGridViewNumericUpDownColumn2,
				this.dataGridViewNumericUpDownColumn3
			});
			componentResourceManager.ApplyResources(this.dgv2, "dgv2");
			this.dgv2.Name = "dgv2";
			this.dgv2.RowHeadersVisible = false;
			this.dgv2.RowTemplate.Height = 24;
			dataGridViewCellStyle.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle;
			this.dataGridViewTextBoxColumn1.FillWeight = 78.17261f;
			componentResourceManager.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewNumericUpDownColumn2.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewNumericUpDownColumn2.DecimalPlaces = 2;
			this.dataGridViewNumericUpDownColumn2.FillWeight = 150f;
			componentResourceManager.ApplyResources(this.dataGridViewNumericUpDownColumn2, "dataGridViewNumericUpDownColumn2");
			this.dataGridViewNumericUpDownColumn2.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			this.dataGridViewNumericUpDownColumn2.Maximum = new decimal(new int[]
			{
				20,
				0,
				0,
				0
			});
			this.dataGridViewNumericUpDownColumn2.Name = "dataGridViewNumericUpDownColumn2";
			this.dataGridViewNumericUpDownColumn2.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewNumericUpDownColumn3.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			componentResourceManager.ApplyResources(this.dataGridViewNumericUpDownColumn3, "dataGridViewNumericUpDownColumn3");
			this.dataGridViewNumericUpDownColumn3.Maximum = new decimal(new int[]
			{
				4000,
				0,
				0,
				0
			});
			this.dataGridViewNumericUpDownColumn3.Name = "dataGridViewNumericUpDownColumn3";
			this.dataGridViewNumericUpDownColumn3.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
			this.cboHorizontalAlignment.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboHorizontalAlignment.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.cboHorizontalAlignment, "cboHorizontalAlignment");
			this.cboHorizontalAlignment.Name = "cboHorizontalAlignment";
			this.cboHorizontalAlignment.SelectedIndexChanged += new global::System.EventHandler(this.cboHorizontalAlignment_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.btnConfirm, "btnConfirm");
			this.btnConfirm.Name = "btnConfirm";
			this.btnConfirm.UseVisualStyleBackColor = true;
			this.btnConfirm.Click += new global::System.EventHandler(this.btnConfirm_Click);
			dataGridViewCellStyle2.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colNo.DefaultCellStyle = dataGridViewCellStyle2;
			this.colNo.FillWeight = 20f;
			componentResourceManager.ApplyResources(this.colNo, "colNo");
			this.colNo.Name = "colNo";
			this.colNo.ReadOnly = true;
			this.colNo.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column1.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column1.DecimalPlaces = 2;
			this.Column1.FillWeight = 90f;
			componentResourceManager.ApplyResources(this.Column1, "Column1");
			this.Column1.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			this.Column1.Maximum = new decimal(new int[]
			{
				20,
				0,
				0,
				0
			});
			this.Column1.Name = "Column1";
			this.Column1.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
			this.Column2.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column2.DecimalPlaces = 2;
			this.Column2.FillWeight = 90f;
			componentResourceManager.ApplyResources(this.Column2, "Column2");
			this.Column2.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			this.Column2.Maximum = new decimal(new int[]
			{
				20,
				0,
				0,
				0
			});
			this.Column2.Name = "Column2";
			this.Column2.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
			this.Column3.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column3.DecimalPlaces = 1;
			this.Column3.FillWeight = 50f;
			componentResourceManager.ApplyResources(this.Column3, "Column3");
			this.Column3.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				65536
			});
			this.Column3.Maximum = new decimal(new int[]
			{
				12,
				0,
				0,
				0
			});
			this.Column3.Minimum = new decimal(new int[]
			{
				12,
				0,
				0,
				int.MinValue
			});
			this.Column3.Name = "Column3";
			this.Column3.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
			componentResourceManager.ApplyResources(this.lblNote, "lblNote");
			this.lblNote.ForeColor = global::System.Drawing.Color.Red;
			this.lblNote.Name = "lblNote";
			componentResourceManager.ApplyResources(this.lblNote2, "lblNote2");
			this.lblNote2.ForeColor = global::System.Drawing.Color.Red;
			this.lblNote2.Name = "lblNote2";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.btnConfirm);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.btn1);
			base.Controls.Add(this.btn2);
			base.MaximizeBox = false;
			base.Name = "Selection4";
			base.ShowIcon = false;
			base.Load += new global::System.EventHandler(this.Selection4_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel4.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.dgv1).EndInit();
			this.panel2.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.dgv2).EndInit();
			base.ResumeLayout(false);
		}
	}
}
