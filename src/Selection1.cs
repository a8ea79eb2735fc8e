/*
 * Edits the list of dependent lanes for one side of a link, chosen by selectedLeft; each lane is a
 * shoulder or a hill lane with start and end points, a lane count and a width. The combo box's
 * selected index sets how many grid rows exist. Changing it first reads the rows back into lanes,
 * then rebuilds the grid and refills it from lanes. Confirming reads every row again and checks it
 * against the link length alen and the lane total from nfast. It then either hands the new list to
 * the parent's left or right field or restores the earlier list through recovery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataGridViewNumericUpDownElements;
using System.Threading;
namespace FREEWAY_111
{
    public partial class Selection1 : Form
    {
        /// <summary>
        /// Item of the type drop-down that pairs shown text with a stored value. The constructors
        /// set both to the same word, so the cell value compared later is that word, and ToString
        /// returns the shown text.
        /// </summary>
        public class ComboData
        {
            private string m_display = string.Empty;

            private string m_value = string.Empty;

            public ComboData(string display, string value)
            {
                this.m_display = display;
                this.m_value = value;
            }
            public string Display
            {
                get
                {
                    return this.m_display;
                }
                set
                {
                    this.m_display = value;
                }
            }
            public string Value
            {
                get
                {
                    return this.m_value;
                }
                set
                {
                    this.m_value = value;
                }
            }
            public override string ToString()
            {
                return this.m_display;
            }
        }
        /// <summary>
        /// Read once when the form is created. The name "zh-TW" selects Chinese labels, type words
        /// and messages, and any other culture selects the English ones; the type checks below
        /// accept the word in either language.
        /// </summary>
        string userUICulture = Thread.CurrentThread.CurrentUICulture.Name;
        private bool selectedLeft = false;
        private string alen = "";
        private string nfast = "";
        /// <summary>
        /// Working lane list. The second constructor stores the caller's list itself rather than a
        /// copy, so the Clear calls in this form also empty that caller's list.
        /// </summary>
        private List<DependentLane> lanes = new List<DependentLane>();
        /// <summary>
        /// Snapshot of lanes taken when Confirm is pressed; recovery puts it back when a check
        /// fails.
        /// </summary>
        private List<DependentLane> lanes_temp = new List<DependentLane>();
        private FrmComplicatedAnalysis parent;

        public Selection1()
        {
            InitializeComponent();
        }
        public Selection1(FrmComplicatedAnalysis parent, bool selectedLeft, string alen ,string nfast,bool chkShoulder){
            InitializeComponent();
            // Adds the type drop-down as column 1, which shifts the designer's start, end, lane
            // count and width columns to indexes 2 to 5. Every Cells[n] index in this form relies
            // on that order.
            if(!this.dgvLane.Columns.Contains("type")){
                DataGridViewComboBoxColumn dgvCmbType = new DataGridViewComboBoxColumn();
                DataGridViewComboBoxCell cellType = new DataGridViewComboBoxCell();
                if (userUICulture == "zh-TW")
                {
                    cellType.Items.Add(new ComboData("路肩", "路肩"));
                    cellType.Items.Add(new ComboData("爬坡道", "爬坡道"));
                    dgvCmbType.HeaderText = "車道種類";
                }
                else
                {
                    cellType.Items.Add(new ComboData("Shoulder", "Shoulder"));
                    cellType.Items.Add(new ComboData("Hill", "Hill"));
                    dgvCmbType.HeaderText = "Type";
                } 
                cellType.DisplayMember = "Display";
                cellType.ValueMember = "Value";
                dgvCmbType.CellTemplate = cellType;
                this.dgvLane.Columns.Insert(1, dgvCmbType);
            }
            this.parent = parent;
            this.selectedLeft = selectedLeft;
            this.alen = alen;
            this.nfast = nfast;
        }
        public Selection1(FrmComplicatedAnalysis parent, bool selectedLeft,List<DependentLane> lanes,string alen ,string nfast,bool chkShoulder)
        {
            InitializeComponent();
            if(!this.dgvLane.Columns.Contains("type")){
                DataGridViewComboBoxColumn dgvCmbType = new DataGridViewComboBoxColumn ();
                DataGridViewComboBoxCell cellType=new DataGridViewComboBoxCell ();
                if (userUICulture == "zh-TW")
                {
                    cellType.Items.Add(new ComboData("路肩", "路肩"));
                    cellType.Items.Add(new ComboData("爬坡道", "爬坡道"));
                    dgvCmbType.HeaderText = "車道種類";
                }
                else
                {
                    cellType.Items.Add(new ComboData("Shoulder", "Shoulder"));
                    cellType.Items.Add(new ComboData("Hill", "Hill"));
                    dgvCmbType.HeaderText = "Type";
                }
                cellType.DisplayMember = "Display";
                cellType.ValueMember = "Value";
                dgvCmbType.CellTemplate = cellType;
                this.dgvLane.Columns.Insert(1, dgvCmbType);
            }
            this.parent = parent;
            this.selectedLeft = selectedLeft;
            this.alen = alen;
            // Keeps the caller's list so that Load can show it in the grid.
            this.lanes = lanes;
            this.nfast = nfast;
        }

        private void Selection1_Load(object sender, EventArgs e)
        {
            // With no lanes the grid stays empty and the combo box keeps no selection.
            if (this.lanes.Count != 0)
            {
                // Rows are added here first. Setting SelectedIndex then fires the change handler,
                // which reads these rows back, rebuilds lanes.Count rows and fills them again; for
                // example, one lane gives index 1 and one row.
                this.FillInDataToGridView(true);
                this.cboHorizontalAlignment.SelectedIndex = this.lanes.Count;
            }
        }

        /// <summary>
        /// Copies lanes into the grid by position, lane i into row i. With isInitialization true a
        /// row is added for each lane; with false the rows must already exist. The first lane
        /// without a row makes the indexer throw, and the catch ends the loop: three lanes but two
        /// rows shows only the first two.
        /// </summary>
        private void FillInDataToGridView(bool isInitialization)
        {
            int rowIndex = 0;
            foreach (DependentLane lane in lanes)
            {
                try
                {
                    if (isInitialization) this.dgvLane.Rows.Add();
                    ((DataGridViewTextBoxCell)this.dgvLane.Rows[rowIndex].Cells[0]).Value = rowIndex + 1;
                    // The type cell gets the word in the current language, matching the drop-down
                    // item values. Any type other than Shoulder is shown as a hill lane.
                    if (userUICulture == "zh-TW")
                    {
                        ((DataGridViewComboBoxCell)this.dgvLane.Rows[rowIndex].Cells[1]).Value = lane.iType == DependentLaneType.Shoulder ? "路肩" : "爬坡道";
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.dgvLane.Rows[rowIndex].Cells[1]).Value = lane.iType == DependentLaneType.Shoulder ? "Shoulder" : "Hill";
                    }
                    ((DataGridViewTextBoxCell)this.dgvLane.Rows[rowIndex].Cells[2]).Value = lane.startPoint;
                    ((DataGridViewTextBoxCell)this.dgvLane.Rows[rowIndex].Cells[3]).Value = lane.endPoint;
                    ((DataGridViewTextBoxCell)this.dgvLane.Rows[rowIndex].Cells[4]).Value = lane.laneNumbers;
                    ((DataGridViewTextBoxCell)this.dgvLane.Rows[rowIndex].Cells[5]).Value = lane.laneWidth;
                    rowIndex++;
                }
                catch { break; }
            }
        }

        /// <summary>
        /// Runs when the row count changes. It first rebuilds lanes from the rows now in the grid
        /// so typed values survive the rebuild. A row with an empty cell or unparsable text throws
        /// and is left out without a message.
        /// </summary>
        private void cboHorizontalAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lanes.Clear();
            foreach (DataGridViewRow row in this.dgvLane.Rows)
            {
                try
                {
                    string type = ((DataGridViewComboBoxCell)row.Cells[1]).Value.ToString();
                    double startPoint = double.Parse(((DataGridViewTextBoxCell)row.Cells[2]).Value.ToString());
                    double endPoint = double.Parse(((DataGridViewTextBoxCell)row.Cells[3]).Value.ToString());
                    int laneNumbers = int.Parse(((DataGridViewTextBoxCell)row.Cells[4]).Value.ToString());
                    double laneWidth = double.Parse(((DataGridViewTextBoxCell)row.Cells[5]).Value.ToString());
                    DependentLane r;
                    if (type == "路肩" || type == "Shoulder")
                    {
                        r = new DependentLane(DependentLaneType.Shoulder, startPoint, endPoint, laneNumbers, laneWidth);
                    }
                    else
                    {
                        r = new DependentLane(DependentLaneType.Hill, startPoint, endPoint, laneNumbers, laneWidth);
                    }
                    this.lanes.Add(r);
                }
                catch { }
            }
            // The selected index is the number of rows. Index 0 leaves the grid empty; index n
            // adds n rows numbered 1 to n, with 1 lane and a width of 3.5, and with type, start
            // and end left blank.
            this.dgvLane.Rows.Clear();
            int iRows = ((ComboBox)sender).SelectedIndex;
            if (iRows > 0)
            {
                for (int i = 1; i <= iRows; i++)
                {
                    this.dgvLane.Rows.Add();
                    this.dgvLane.Rows[i - 1].Cells[0].Value = i;
                    this.dgvLane.Rows[i - 1].Cells[4].Value = 1;
                    this.dgvLane.Rows[i - 1].Cells[5].Value = 3.5;
                }
            }
            // Overwrites the new rows with the saved lanes in order. Rows past the last lane keep
            // the defaults, and lanes past the last row are not shown and are dropped at the next
            // change or confirm.
            this.FillInDataToGridView(false);
        }   

        /// <summary>
        /// Rebuilds lanes from the grid and validates it. Any failure shows a message and returns,
        /// leaving the form open.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Copies the current references into a fresh list before lanes is cleared, so the
            // snapshot survives even when lanes is the caller's list.
            lanes_temp = new List<DependentLane>();
            lanes.ForEach(i => lanes_temp.Add(i));
            lanes.Clear();
            try
            {
                bool checkShoulderStart = true;
                double prevEnd = 0;
                // laneN starts from the lane count passed in as nfast and adds each row's lane
                // count, and the total may not exceed 5. For example, nfast "4" plus one hill row
                // gives 5 and passes, but adding a shoulder row as well gives 6 and is rejected. A
                // non-numeric nfast throws into the catch below.
                int laneN = int.Parse(nfast);
                int shoulderN = 0;
                int hillN = 0;
                foreach (DataGridViewRow row in this.dgvLane.Rows)
                {
                    string type = ((DataGridViewComboBoxCell)row.Cells[1]).Value.ToString();
                    double startPoint = double.Parse(((DataGridViewTextBoxCell)row.Cells[2]).Value.ToString());
                    double endPoint = double.Parse(((DataGridViewTextBoxCell)row.Cells[3]).Value.ToString());
                    int laneNumbers = int.Parse(((DataGridViewTextBoxCell)row.Cells[4]).Value.ToString());
                    double laneWidth = double.Parse(((DataGridViewTextBoxCell)row.Cells[5]).Value.ToString());
                    laneN += laneNumbers;
                    if (endPoint <= startPoint)
                    {
                        string text = userUICulture == "zh-TW" ? "終點要 > 並且 ≠ 起點" : "End point must be more than 0km.";
                        MessageBox.Show(text);
                        recovery();
                        return;

                    }
                    else if (prevEnd != 0 && startPoint <= prevEnd)
                    {
                        string text = userUICulture == "zh-TW" ? "前一行的車道終點 < 後一行的車道起點" : "前一行的車道終點 < 後一行的車道起點";
                        MessageBox.Show(text);
                        recovery();
                        return;
                    }
                    prevEnd = endPoint;
                    // Both points must lie within the link length alen, which is parsed again for
                    // each check.
                    if (startPoint > double.Parse(alen) || endPoint > double.Parse(alen))
                    {
                        string text = userUICulture == "zh-TW" ? "車道設定超出節線長度" : "Setting of side bay is out of the link.";
                        MessageBox.Show(text);
                        recovery();
                        return;
                    }
                    // A shoulder row must cover the whole link: it starts exactly at 0, ends
                    // exactly at alen (compared as doubles) and holds a single lane. A hill row
                    // must also hold exactly one lane.
                    if (checkShoulderStart && (type == "路肩" || type == "Shoulder") && (startPoint != 0))
                    {
                        string text = userUICulture == "zh-TW" ? "路肩之起點須為 0" : "路肩之起點須為 0";
                        checkShoulderStart = false;
                        MessageBox.Show(text);
                        recovery();
                        return;
                    }
                    if ((type == "路肩" || type == "Shoulder") && (endPoint != double.Parse(alen)))
                    {
                        string text = userUICulture == "zh-TW" ? "路肩之終點須為節線之終點" : "The end point of the shoulder lane should equal to the end of the link.";
                        MessageBox.Show(text);
                        recovery();
                        return;
                    }
                    if ((type == "路肩" || type == "Shoulder") && (laneNumbers != 1))
                    {
                        string text = userUICulture == "zh-TW" ? "路肩僅能設定為 1 車道" : "Should lane only can be set for 1 lane.";
                        MessageBox.Show(text);
                        recovery();
                        return;
                    }
                    if ((type == "爬坡道" || type == "Hill") && laneNumbers != 1)
                    {
                        string text = userUICulture == "zh-TW" ? "爬坡道僅能設定 1 車道" : "爬坡道僅能設定 1 車道";
                        MessageBox.Show(text);
                        recovery();
                        return;
                    }
                    // These counts feed the one-shoulder and one-hill limits checked after the
                    // loop.
                    if (type == "路肩" || type == "Shoulder")
                    {
                        shoulderN++;
                    }
                    if (type == "爬坡道" || type == "Hill")
                    {
                        hillN++;
                    }
                    DependentLane lane;
                    if (type == "路肩" || type == "Shoulder")
                    {
                        lane = new DependentLane(DependentLaneType.Shoulder, startPoint, endPoint, laneNumbers, laneWidth);
                    }
                    else
                    {
                        lane = new DependentLane(DependentLaneType.Hill, startPoint, endPoint, laneNumbers, laneWidth);
                    }
                    this.lanes.Add(lane);
                }
                // These checks run only after every row has passed. They return without calling
                // recovery, so lanes keeps the rows just read and the parent's field is not
                // reassigned.
                if (this.lanes.Count == 0)
                {
                    string text = userUICulture == "zh-TW" ? "您尚未新增任何資料" : "No data is filled in.";
                    MessageBox.Show(text);
                    return;
                }
                else if(laneN > 5){
                    string text = userUICulture == "zh-TW" ? "車道數+爬坡道車道數加總不能超過 5" : "車道數+爬坡道車道數加總不能超過 5" ;
                    MessageBox.Show(text);
                    return;
                }
                else if (shoulderN > 1)
                {
                    string text = userUICulture == "zh-TW" ? "一節線僅能設定 1 個路肩" : "一節線僅能設定 1 個路肩";
                    MessageBox.Show(text);
                    return;
                }
                else if (hillN > 1)
                {
                    string text = userUICulture == "zh-TW" ? "一節線僅能設定 1 個爬坡道" : "一節線僅能設定 1 個爬坡道";
                    MessageBox.Show(text);
                    return;
                }
                // On success the parent receives this lanes list itself for the chosen side, and
                // Global.shortLanesChange is set to flag the change.
                if (this.selectedLeft)
                {
                    parent.shortLanesLeft = lanes;
                }
                else
                {
                    parent.shortLanesRight = lanes;
                }
                Global.shortLanesChange = true;
                // Clearing the snapshot does not touch lanes, which is a separate list.
                lanes_temp.Clear();
                this.Close();
            }
            catch {
                string text = userUICulture == "zh-TW" ? "輸入欄位有誤,請檢查資料是否正確!": "Please check the advance setting.";
                MessageBox.Show(text);
                recovery();
            }
        }
        /// <summary>
        /// Puts the snapshot back as the working list and hands it to the parent's field for the
        /// current side. After a failure, the form and the parent therefore share the lanes_temp
        /// list.
        /// </summary>
        private void recovery()
        {
            lanes = lanes_temp;
            if (this.selectedLeft)
            {
                parent.shortLanesLeft = lanes_temp;
            }
            else
            {
                parent.shortLanesRight = lanes_temp;
            }
        }
        /// <summary>
        /// Sending F4 when a type cell is entered opens its drop-down list at once. RowIndex -1 is
        /// the header row, which is skipped.
        /// </summary>
        private void dgvLane_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgvLane.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn && (e.RowIndex != -1))
            {
                SendKeys.Send("{F4}");
            }
        }
    }
}
