/*
 * Lets the user edit, for one side of a link, either a list of elevation points (grid dgv2) or a
 * list of grade segments (grid dgv1), and on confirmation writes the validated list onto the
 * parent form. The constructor used sets the mode and the source list. Load copies that list into
 * its grid and sets the combo box to its count. Changing the combo box saves the current grid rows
 * into the list, rebuilds that many numbered rows and refills them from the list, which keeps list
 * and grid in step. btnConfirm validates the rows, and recovery restores a snapshot when
 * validation fails.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace FREEWAY_111
{
	public partial class Selection4 : Form
	{
		/// <summary>
		/// Receives the confirmed list in its left or right field and has the other kind of list
		/// cleared; every constructor except the parameterless one sets it.
		/// </summary>
		private FrmComplicatedAnalysis parent;

		/// <summary>
		/// Read once at construction; only an exact "zh-TW" match picks the first text of each
		/// message pair.
		/// </summary>
		private string userUICulture = Thread.CurrentThread.CurrentUICulture.Name;

		/// <summary>
		/// Chooses which grid, list and validation path every handler uses; btn1 and btn2 switch it
		/// at run time.
		/// </summary>
		private SlopeSelection slopeSelection = SlopeSelection.Elevation;

		/// <summary>
		/// Picks whether results go to the parent's Left or Right fields, both in btnConfirm and in
		/// recovery.
		/// </summary>
		private bool selectedLeft = true;

		/// <summary>
		/// Kept as text and parsed with double.Parse at confirmation; the last point or last
		/// segment end must equal it, and a parse failure lands in the general error catch.
		/// </summary>
		private string alen = "";

		private List<Elevation> elevations = new List<Elevation>();

		/// <summary>
		/// Snapshot taken at the start of btnConfirm and restored by recovery.
		/// </summary>
		private List<Elevation> elevations_temp = new List<Elevation>();

		private List<Slope> slopes = new List<Slope>();

		private List<Slope> slopes_temp = new List<Slope>();

		private IContainer components = null;

		private Button btn1;

		private Button btn2;

		private Panel panel1;

		private ComboBox cboHorizontalAlignment;

		private Label label2;

		private Panel panel2;

		private DataGridView dgv1;

		private Panel panel4;

		private DataGridView dgv2;

		private Button btnConfirm;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn2;

		private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn3;

		private DataGridViewTextBoxColumn colNo;

		private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn Column1;

		private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn Column2;

		private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn Column3;

		private Label lblNote2;

		private Label lblNote;

		public Selection4()
		{
			this.InitializeComponent();
			this.panel4.Visible = false;
		}

		public Selection4(FrmComplicatedAnalysis parent, bool selectedLeft, string alen)
		{
			this.parent = parent;
			this.selectedLeft = selectedLeft;
			this.alen = alen;
			this.InitializeComponent();
			this.panel4.Visible = false;
			this.ConfigureCboHorizontalAlignment();
			// In a DropDownList, text is matched against the items, so this selects item 0 and the
			// count starts at zero.
			this.cboHorizontalAlignment.Text = "0";
		}

		public Selection4(FrmComplicatedAnalysis parent, bool selectedLeft, List<Elevation> elevations, string alen)
		{
			this.parent = parent;
			this.selectedLeft = selectedLeft;
			this.elevations = elevations;
			this.slopeSelection = SlopeSelection.Elevation;
			this.alen = alen;
			this.InitializeComponent();
			this.panel4.Visible = false;
			this.ConfigureCboHorizontalAlignment();
		}

		public Selection4(FrmComplicatedAnalysis parent, bool selectedLeft, List<Slope> slopes, string alen)
		{
			this.parent = parent;
			this.selectedLeft = selectedLeft;
			this.slopes = slopes;
			this.slopeSelection = SlopeSelection.Slope;
			this.alen = alen;
			this.InitializeComponent();
			// Slope mode shows the grade grid in panel4 from the start; the elevation constructors
			// leave it hidden.
			this.panel4.Visible = true;
			this.ConfigureCboHorizontalAlignment();
		}

		/// <summary>
		/// Fills the grid once with new rows, then sets the combo index to the list count. That
		/// index change reruns the harvest-and-rebuild handler, which ends with the same rows.
		/// </summary>
		private void Selection4_Load(object sender, EventArgs e)
		{
			if (this.slopeSelection != SlopeSelection.Elevation)
			{
				if (this.slopeSelection != SlopeSelection.Slope)
				{
					return;
				}
				if (this.slopes.Count > 0)
				{
					this.FillInDataToGridView(true);
					// Clicking btn2 applies the slope-mode label, button colours and note, which
					// the constructor does not set.
					this.btn2.PerformClick();
					this.cboHorizontalAlignment.SelectedIndex = this.slopes.Count;
				}
				this.lblNote.Text = "※第一個坡度的起點須為節線起點，最後一個坡度的終點須為節線終點";
				this.lblNote2.Visible = true;
				return;
			}
			else
			{
				if (this.elevations.Count > 0)
				{
					this.FillInDataToGridView(true);
					this.cboHorizontalAlignment.SelectedIndex = this.elevations.Count;
				}
				this.lblNote.Text = "※第一個定位點須為節線起點，最後一個定位點須為節線終點";
				this.lblNote2.Visible = false;
				return;
			}
		}

		private void FillInDataToGridView(bool isInitialization)
		{
			int rowIndex = 0;
			if (this.slopeSelection != SlopeSelection.Elevation)
			{
				if (this.slopeSelection == SlopeSelection.Slope)
				{
					foreach (Slope slope in this.slopes)
					{
						try
						{
							// Rows are added only on the first fill; otherwise they must already
							// exist, and an item with no row throws, so the catch ends the loop
							// and a list longer than the grid shows only its first rows.
							if (isInitialization)
							{
								this.dgv1.Rows.Add();
							}
							((DataGridViewTextBoxCell)this.dgv1.Rows[rowIndex].Cells[0]).Value = rowIndex + 1;
							this.dgv1.Rows[rowIndex].Cells[1].Value = slope.start;
							this.dgv1.Rows[rowIndex].Cells[2].Value = slope.end;
							this.dgv1.Rows[rowIndex].Cells[3].Value = slope.slope;
							rowIndex++;
						}
						catch
						{
							break;
						}
					}
				}
			}
			else
			{
				foreach (Elevation elevation in this.elevations)
				{
					try
					{
						if (isInitialization)
						{
							this.dgv2.Rows.Add();
						}
						((DataGridViewTextBoxCell)this.dgv2.Rows[rowIndex].Cells[0]).Value = rowIndex + 1;
						this.dgv2.Rows[rowIndex].Cells[1].Value = elevation.start;
						this.dgv2.Rows[rowIndex].Cells[2].Value = elevation.elevation;
						rowIndex++;
					}
					catch
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Items are the integers 0 to 50, each inserted at its own index, so SelectedIndex equals
		/// the chosen row count; callers rely on this when they set SelectedIndex to a list count.
		/// </summary>
		private void ConfigureCboHorizontalAlignment()
		{
			this.cboHorizontalAlignment.Items.Clear();
			for (int i = 0; i <= 50; i++)
			{
				this.cboHorizontalAlignment.Items.Insert(i, i);
			}
		}

		/// <summary>
		/// Setting SelectedIndex to the list count fires
		/// cboHorizontalAlignment_SelectedIndexChanged when the index changes; a null or empty list
		/// leaves the index as it is.
		/// </summary>
		public void AnchorCboBoxSelectedIndex()
		{
			if (this.slopeSelection != SlopeSelection.Elevation)
			{
				if (this.slopeSelection != SlopeSelection.Slope)
				{
					return;
				}
				if (this.slopes != null && this.slopes.Count > 0)
				{
					this.cboHorizontalAlignment.SelectedIndex = this.slopes.Count;
					return;
				}
			}
			else
			{
				if (this.elevations != null && this.elevations.Count > 0)
				{
					this.cboHorizontalAlignment.SelectedIndex = this.elevations.Count;
				}
			}
		}

		private void btns_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			button.BackColor = ColorTranslator.FromHtml("#FF8080");
			if (button == this.btn1)
			{
				this.label2.Text = "定位點個數";
				// The mode is switched before the combo text is set, so the change handler that
				// the text may trigger works on the grid now shown.
				this.slopeSelection = SlopeSelection.Elevation;
				this.btn2.BackColor = Color.White;
				this.panel2.Visible = true;
				this.panel4.Visible = false;
				this.lblNote.Text = "※第一個定位點須為節線起點，最後一個定位點須為節線終點";
				this.lblNote2.Visible = false;
				// Selects the item matching the revealed grid's current row count.
				this.cboHorizontalAlignment.Text = this.dgv2.RowCount.ToString();
			}
			else
			{
				this.label2.Text = "坡度路段個數";
				this.slopeSelection = SlopeSelection.Slope;
				this.btn1.BackColor = Color.White;
				this.panel4.Visible = true;
				this.panel2.Visible = false;
				this.lblNote.Text = "※第一個坡度的起點須為節線起點，最後一個坡度的終點須為節線終點";
				this.lblNote2.Visible = true;
				this.cboHorizontalAlignment.Text = this.dgv1.RowCount.ToString();
			}
			// Re-anchoring to the list count and refilling rewrites the shown grid from the list
			// the handler has just rebuilt.
			this.AnchorCboBoxSelectedIndex();
			this.FillInDataToGridView(false);
		}

		private void cboHorizontalAlignment_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = ((ComboBox)sender).SelectedIndex;
			if (this.slopeSelection != SlopeSelection.Elevation)
			{
				if (this.slopeSelection != SlopeSelection.Slope)
				{
					return;
				}
				// The list is rebuilt from the grid first because the grid is cleared next; a row
				// with an empty or non-numeric cell throws and is left out of the list.
				this.slopes.Clear();
				foreach (DataGridViewRow row in this.dgv1.Rows)
				{
					try
					{
						double start = double.Parse(row.Cells[1].Value.ToString());
						double end = double.Parse(row.Cells[2].Value.ToString());
						double grade = double.Parse(row.Cells[3].Value.ToString());
						Slope item = new Slope(start, end, grade);
						this.slopes.Add(item);
					}
					catch
					{
					}
				}
				this.dgv1.Rows.Clear();
				// An index of 0, or -1 when nothing is selected, leaves the grid empty.
				if (selectedIndex > 0)
				{
					for (int i = 1; i <= selectedIndex; i++)
					{
						this.dgv1.Rows.Add();
						this.dgv1.Rows[i - 1].Cells[0].Value = i;
						this.dgv1.Rows[i - 1].Cells[3].Value = 0;
					}
					// The first row's start is fixed at 0 and made read-only, although the refill
					// below may overwrite its value from the saved list.
					this.dgv1.Rows[0].Cells[1].Value = 0;
					this.dgv1.Rows[0].Cells[1].ReadOnly = true;
				}
				// Saved values go back into the new rows by position. For example, with three
				// saved segments and 2 chosen, the rows get the first two; the third is no longer
				// in the grid, so the next count change drops it from the list.
				this.FillInDataToGridView(false);
				return;
			}
			else
			{
				this.elevations.Clear();
				foreach (DataGridViewRow row in this.dgv2.Rows)
				{
					try
					{
						double start = double.Parse(row.Cells[1].Value.ToString());
						double elevation = double.Parse(row.Cells[2].Value.ToString());
						Elevation item = new Elevation(start, elevation);
						this.elevations.Add(item);
					}
					catch
					{
					}
				}
				this.dgv2.Rows.Clear();
				if (selectedIndex > 0)
				{
					for (int j = 1; j <= selectedIndex; j++)
					{
						this.dgv2.Rows.Add();
						this.dgv2.Rows[j - 1].Cells[0].Value = j;
					}
					this.dgv2.Rows[0].Cells[1].Value = 0;
					this.dgv2.Rows[0].Cells[1].ReadOnly = true;
				}
				this.FillInDataToGridView(false);
				return;
			}
		}

		/// <summary>
		/// Snapshots are taken and the live lists are cleared, then refilled row by row. Any
		/// rejection calls recovery; only a full pass assigns the list to the parent and closes the
		/// form.
		/// </summary>
		private void btnConfirm_Click(object sender, EventArgs e)
		{
			this.elevations_temp = new List<Elevation>(this.elevations);
			this.elevations.Clear();
			this.slopes_temp = new List<Slope>();
			this.slopes.ForEach(i => this.slopes_temp.Add(i));
			this.slopes.Clear();
			// A count of 0 closes the form without writing anything to the parent.
			if (Conversions.ToDouble(this.cboHorizontalAlignment.SelectedIndex.ToString()) == 0.0)
			{
				base.Close();
			}
			else
			{
				try
				{
					switch (this.slopeSelection)
					{
					case SlopeSelection.Elevation:
					{
						double prevStart = 0.0;
						double prevElevation = 0.0;
						foreach (DataGridViewRow row in this.dgv2.Rows)
						{
							double start = double.Parse(row.Cells[1].Value.ToString());
							double elevation = double.Parse(row.Cells[2].Value.ToString());
							// Each nonzero start must be strictly greater than the previous one;
							// rows with start 0, such as the fixed first row, skip this check and
							// the grade check.
							if (start != 0.0 && start <= prevStart)
							{
								MessageBox.Show((Operators.CompareString(this.userUICulture, "zh-TW", false) == 0) ? "前一行的定位點< 後一行的定位點" : "前一行的定位點< 後一行的定位點");
								this.recovery();
								return;
							}
							if (start != 0.0)
							{
								// Grade is the elevation change over the start change times 1000;
								// for example, starts 0 then 0.5 with elevations 0 then 30 give 30
								// / 500 = 0.06, inside the ±0.12 limit.
								double grade = (elevation - prevElevation) / ((start - prevStart) * 1000.0);
								if (grade > 0.12 || grade < -0.12)
								{
									MessageBox.Show((Operators.CompareString(this.userUICulture, "zh-TW", false) == 0) ? "坡度範圍須介於-12%~12%" : "坡度範圍須介於-12%~12%");
									this.recovery();
									return;
								}
							}
							prevStart = start;
							prevElevation = elevation;
							Elevation item = new Elevation(start, elevation);
							this.elevations.Add(item);
						}
						if (this.elevations.Count == 0)
						{
							MessageBox.Show((Operators.CompareString(this.userUICulture, "zh-TW", false) == 0) ? "您尚未新增任何資料" : "No data is filled in.");
							return;
						}
						// The last row's start must equal alen exactly, compared as doubles.
						if (prevStart != double.Parse(this.alen))
						{
							MessageBox.Show((Operators.CompareString(this.userUICulture, "zh-TW", false) == 0) ? "最後一個定位點須為節線終點" : "最後一個定位點須為節線終點");
							this.recovery();
							return;
						}
						if (this.selectedLeft)
						{
							this.parent.elevationLeft = this.elevations;
						}
						else
						{
							this.parent.elevationRight = this.elevations;
						}
						// The slope lists for both sides are cleared, so the parent keeps only the
						// kind of data named by its slopeSelection.
						this.parent.slopeLeft.Clear();
						this.parent.slopeRight.Clear();
						this.parent.slopeSelection = this.slopeSelection;
						break;
					}
					case SlopeSelection.Slope:
					{
						double lastEnd = 0.0;
						double prevEnd = 0.0;
						foreach (DataGridViewRow row in this.dgv1.Rows)
						{
							double startPoint = double.Parse(row.Cells[1].Value.ToString());
							double endPoint = double.Parse(row.Cells[2].Value.ToString());
							double slopeValue = double.Parse(row.Cells[3].Value.ToString());
							lastEnd = endPoint;
							// Start must be below end; lastEnd is recorded before this check and
							// holds the raw, unrounded value later compared with alen.
							if (startPoint >= endPoint)
							{
								MessageBox.Show((Operators.CompareString(this.userUICulture, "zh-TW", false) == 0) ? "終點要 > 並且 ≠ 起點" : "End point must be more than 0km.");
								this.recovery();
								return;
							}
							// Each start must be strictly above the previous end, so adjacent
							// segments cannot share a boundary point; a prevEnd of 0 skips the
							// check.
							if (prevEnd != 0.0 && startPoint <= prevEnd)
							{
								MessageBox.Show((Operators.CompareString(this.userUICulture, "zh-TW", false) == 0) ? "前一行的坡度終點 < 後一行的坡度起點" : "前一行的坡度終點 < 後一行的坡度起點");
								this.recovery();
								return;
							}
							prevEnd = endPoint;
							// Either endpoint beyond alen rejects the row; both sides of the
							// non-short-circuit | are always evaluated.
							if (startPoint > double.Parse(this.alen) | endPoint > double.Parse(this.alen))
							{
								MessageBox.Show((Operators.CompareString(this.userUICulture, "zh-TW", false) == 0) ? "坡度路段設定超出節線長度" : "Setting of grade segments is out of the link.");
								this.recovery();
								return;
							}
							// Stored values are rounded away from zero, start and end to 2
							// decimals and grade to 1; for example, a grade of 3.25 is kept as
							// 3.3.
							double start = Math.Round(startPoint, 2, MidpointRounding.AwayFromZero);
							double end = Math.Round(endPoint, 2, MidpointRounding.AwayFromZero);
							double grade = Math.Round(slopeValue, 1, MidpointRounding.AwayFromZero);
							Slope item = new Slope(start, end, grade);
							this.slopes.Add(item);
						}
						if (this.slopes.Count == 0)
						{
							MessageBox.Show((Operators.CompareString(this.userUICulture, "zh-TW", false) == 0) ? "您尚未新增任何資料" : "No data is filled in.");
							return;
						}
						// Compared with the unrounded last end, so it must match alen exactly as
						// typed.
						if (lastEnd != double.Parse(this.alen))
						{
							MessageBox.Show((Operators.CompareString(this.userUICulture, "zh-TW", false) == 0) ? "最後一個坡度的終點須為節線終點" : "最後一個坡度的終點須為節線終點");
							this.recovery();
							return;
						}
						if (this.selectedLeft)
						{
							this.parent.slopeLeft = this.slopes;
						}
						else
						{
							this.parent.slopeRight = this.slopes;
						}
						// Likewise, the elevation lists for both sides are cleared when grade
						// segments are confirmed.
						this.parent.elevationLeft.Clear();
						this.parent.elevationRight.Clear();
						this.parent.slopeSelection = this.slopeSelection;
						break;
					}
					}
					base.Close();
				}
				catch
				{
					// Reached on any parse failure, such as an empty cell whose null Value throws
					// on ToString, or an alen that is not a number.
					MessageBox.Show((Operators.CompareString(this.userUICulture, "zh-TW", false) == 0) ? "輸入欄位有誤,請檢查資料是否正確!" : "Please check the advance setting.");
					this.recovery();
				}
			}
		}

		/// <summary>
		/// Puts back the snapshots taken by btnConfirm, on this form and on the parent's fields for
		/// the selected side, for both kinds of list whichever mode was confirmed. Afterwards the
		/// form and the parent refer to the same list objects, so later Clear or Add calls on this
		/// form's lists also change the parent's.
		/// </summary>
		private void recovery()
		{
			this.slopes = this.slopes_temp;
			this.elevations = this.elevations_temp;
			if (this.selectedLeft)
			{
				this.parent.slopeLeft = this.slopes_temp;
				this.parent.elevationLeft = this.elevations_temp;
				return;
			}
			this.parent.slopeRight = this.slopes_temp;
			this.parent.elevationRight = this.elevations_temp;
		}
	}
}
