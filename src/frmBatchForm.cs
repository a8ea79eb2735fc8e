/*
 * Runs a batch freeway analysis for many road sections at once. Users fill an input grid with one
 * row per section. Choosing the results tab analyses every row into an output grid, and the report
 * tab merges those results and a section map into an HTML page. The section number in cell 0 links
 * input rows, output rows and map paths, and each row's path points ride in that cell's Tag.
 * Saving writes a zip holding one CSV (IN rows, OUT rows, an IMG line) plus the map image; reading
 * unpacks it and rebuilds the grid and map sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using THCSCommon;

namespace FREEWAY_111
{
    /// <summary>
    /// 批次分析：（D）	路段資料表：單次分析的資料組合而成，可一次進行多個路段分析，並在【批次分析結果】工作窗呈現分析結果，透過【路段平面圖】工作窗呈現路段所在圖系中的位置
    /// 資料欄為：
    ///     路段流水號                              --  int: select count(*) from's(分析路段數) + 1
    ///     路段名稱                                --  varchar: '路段名稱'
    ///     路段方向                                --  varchar(8): [東向 | 西向 | 南向 | 北向 | 其他]
    ///     車道數(條)N                             --  float: 0 <= -
    ///     開放路肩                                --  Boolean: -
    ///     設計速率VL（公里／小時）：90, 100, 110  --  int:  -
    ///     容量分析基準線性服務流率vf(公里／小時)：100, 105, 110, 115  --  int:  -
    ///     一小時規劃流量Q60(輛／小時／方向)       --  float:  0 <= -
    ///     尖峰小時係數PHF                         --  float:  0 <= PHF <= 1
    ///     平均行車速率S(公里／小時)               --  float:  0 <= -
    ///     小車比例Psu(%)                          --  float:  0 <= Psu <= 1
    ///     大車比例Pt4(%)                          --  float:  0 <= Pt4 <= 1
    ///     大車當量E_car                           --  float:  0 <= -
    ///     4軸聯結車當量E_su                       --  float:  0 <= -
    ///     聯結車當量E_t4                          --  float:  0 <= -
    /// 
    /// </summary>
    public class frmBatchForm : Form
    {
        /// <summary>
        /// Input grid whose 16 columns the code reaches by index: 0 number, 1 name, 2 direction, 3
        /// lane count, 4 open shoulder, 5 and 6 speed choices, 7 hourly flow, 8 PHF, 9 average
        /// speed, 10 and 11 equivalence factors, 12 to 14 vehicle proportions that must sum to 100,
        /// and 15 error text.
        /// </summary>
        DataGridView dgvBatchIN;
        Button btnAdd;
        Button btnDelRow;
        Button btnCopyRow;
        TabControl tabBatch;
        TabPage tabBatchIN;
        TabPage tabBatchOUT;
        TabPage tabBatchMap;
        /// <summary>
        /// Output grid that BatchAnalysis rebuilds with one row per input row, in the same order.
        /// Cells 0 to 2 copy number, name and direction, cells 3 to 9 hold results, and cell 10
        /// holds the message.
        /// </summary>
        DataGridView dgvBatchOUT;
        OpenFileDialog dlgOpenFile;
        ToolTip toolTip1;
        /// <summary>
        /// Holds the section path points. bindSectionPath copies them into the grids' cell 0 Tags,
        /// and getReportData hands them back with LOS values so the control can draw the report
        /// image.
        /// </summary>
        ucSectionMap ucSectionMap1;
        TabPage tabReport;
        /// <summary>
        /// Displays the generated report page; tbPrintReport prints whatever page it currently
        /// shows.
        /// </summary>
        WebBrowser webReport;
        SaveFileDialog dlgSaveFile;
        ToolStrip toolStrip1;
        ToolStripButton tbImportCsv;
        ToolStripButton tbExportCsv;
        Panel pnlDgvINTool;
        Panel panel1;
        ToolStripButton tbPrintReport;
        DataGridViewTextBoxColumn colNo;
        DataGridViewTextBoxColumn colName;
        DataGridViewTextBoxColumn colDirection;
        DataGridViewComboBoxColumn colN;
        DataGridViewCheckBoxColumn OpenShoulder;
        DataGridViewComboBoxColumn colVL;
        DataGridViewComboBoxColumn colVf;
        DataGridViewTextBoxColumn colQ60;
        DataGridViewTextBoxColumn colPHF;
        DataGridViewTextBoxColumn colS;
        DataGridViewTextBoxColumn colPsu;
        DataGridViewTextBoxColumn colPt4;
        DataGridViewTextBoxColumn colEcar;
        DataGridViewTextBoxColumn colEsu;
        DataGridViewTextBoxColumn colEt4;
        /// <summary>
        /// Input cell 15, where ValueValidation writes the proportion-sum message instead of
        /// showing a popup.
        /// </summary>
        DataGridViewTextBoxColumn ColInError;
        DataGridViewTextBoxColumn colOutNo;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn colOutDirection;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        DataGridViewTextBoxColumn Column1;
        DataGridViewTextBoxColumn Column2;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        /// <summary>
        /// Output cell 10, which receives the result message or the proportion-sum warning for
        /// blank rows.
        /// </summary>
        DataGridViewTextBoxColumn ColOutError;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// With this constructor the title comes from resources, and Load only reads a file when
        /// the title names an existing file.
        /// </summary>
        public frmBatchForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title doubles as the current file path: Load opens it when it exists, and
        /// SaveFWFBFiles sets it after a save. The form is maximized as an MDI child of frmParent.
        /// </summary>
        public frmBatchForm(string strPath, Form frmParent)
        {
            InitializeComponent();

            WindowState = FormWindowState.Maximized;
            MdiParent = frmParent;
    
            // An empty path keeps the designer title, which Load then replaces with the default
            // name.
            if (strPath.Length > 0) {
                this.Text = strPath;
            }

            // Tab index 1 is the map tab in designer order. Removing it leaves 0 input, 1 results
            // and 2 report, which are the indices tabBatch_SelectedIndexChanged switches on.
            TabPage tpgSectionMap = this.tabBatch.TabPages[1];
            this.tabBatch.TabPages.Remove(tpgSectionMap);
        }

        private void frmBatchForm_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;

            this.pnlDgvINTool.SendToBack();

            // An existing file is loaded into the grids and the map. Otherwise a fixed default
            // title is set, and tabBatch_SelectedIndexChanged then uses it as the report base
            // name.
            if (System.IO.File.Exists(this.Text)) {
                ReadFWFBFiles(this.Text);
            }
            else {
                this.Text = "FREEWAY_111_Batch";
            }

            // Removes the map tab by reference, so this constructor path also ends with the index
            // layout the tab handler expects.
            TabPage tpgSectionMap = this.tabBatchMap;
            this.tabBatch.TabPages.Remove(tpgSectionMap);
        }

        #region TabControl
        /// <summary>
        /// Each tab switch turns printing off. Only a report built from analysis rows turns it back
        /// on.
        /// </summary>
        private void tabBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbPrintReport.Enabled = false;

            switch (tabBatch.SelectedIndex) {
                case 0:
                    bindSectionPath(dgvBatchIN);
                    break;
                case 1: //批次分析結果
                    // Results are recomputed from scratch each time this tab is chosen, so input
                    // edits always show. Path Tags are then refreshed from the map control on both
                    // grids.
                    BatchAnalysis();
                    bindSectionPath(dgvBatchOUT);
                    bindSectionPath(dgvBatchIN);
                    break;
                case 2: //路段平面圖
                    if (dgvBatchOUT.Rows.Count > 0) {
                        // Report base name: for an existing file "…\road.ext" it is "road";
                        // otherwise it is the title itself, such as "FREEWAY_111_Batch".
                        string strPath = System.IO.File.Exists(this.Text) ? System.IO.Path.GetFileNameWithoutExtension(this.Text) : this.Text;
                        bindSectionPath(dgvBatchIN);
                        bindSectionPath(dgvBatchOUT);
                        // getReportData runs first because it builds the table rows and has the
                        // map control draw with the same base name that BindHtml writes into the
                        // template's image reference.
                        BindHtml(strPath, getReportData(strPath));
                        tbPrintReport.Enabled = true;
                    }
                    else {
                        // With no analysis rows there is nothing to report, so a fixed error page
                        // is shown and printing stays off.
                        BindErrorHtml();
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds one SectionPath per input row for the map control, which ReadFWFBFiles needs
        /// after loading. Cell 0 must hold an int for the cast, which ReNumDgvBatchIN ensures after
        /// import. The name falls back to the number when empty and gets "_direction" appended, so
        /// "Sec A" heading "北向" becomes "Sec A_北向". Points come from the Tag, or null when none.
        /// </summary>
        private SectionPath[] getBatchINSections()
        {
            SectionPath[] secs = new SectionPath[dgvBatchIN.Rows.Count];

            for (int i = 0; i < secs.Length; i++) {
                SectionPath sec = new SectionPath();
                sec.SectionID = (int)dgvBatchIN.Rows[i].Cells[0].Value;
                if (dgvBatchIN.Rows[i].Cells[1].Value == null) {
                    sec.SectionName = dgvBatchIN.Rows[i].Cells[0].Value.ToString();
                }
                else {
                    sec.SectionName = dgvBatchIN.Rows[i].Cells[1].Value.ToString();
                }
                if (dgvBatchIN.Rows[i].Cells[2].Value != null && dgvBatchIN.Rows[i].Cells[2].Value.ToString().Length > 0) {
                    sec.SectionName += "_" + dgvBatchIN.Rows[i].Cells[2].Value.ToString();
                }
                sec.PathPoints = (dgvBatchIN.Rows[i].Cells[0].Tag == null) ? null : (System.Drawing.Point[])dgvBatchIN.Rows[i].Cells[0].Tag;

                secs[i] = sec;
            }
            return secs;
        }

        /// <summary>
        /// Copies path points from the map control into the Tag of the grid rows whose cell 0
        /// number equals the path's SectionID. Unmatched rows keep their old Tag, and a null
        /// SectionPaths changes nothing. Every path is compared with every row, and cell 0 must
        /// hold an int.
        /// </summary>
        private void bindSectionPath(DataGridView dgv)
        {
            SectionPath[] secPath = this.ucSectionMap1.SectionPaths;

            if (secPath != null) {
                for (int i = 0; i < secPath.Length; i++) {
                    for (int j = 0; j < dgv.Rows.Count; j++) {
                        if (secPath[i].SectionID == (int)dgv.Rows[j].Cells[0].Value) {
                            dgv.Rows[j].Cells[0].Tag = secPath[i].PathPoints;
                        }
                    }
                }
            }
        }
        #endregion TabControl

        #region dgvBatchIN
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Rows.Add raises RowsAdded, which fills defaults because the new row's number cell is
            // empty.
            this.dgvBatchIN.Rows.Add();
        }

        private void btnDelRow_Click(object sender, EventArgs e)
        {
            DelSelectedRows();
        }

        private void btnCopyRow_Click(object sender, EventArgs e)
        {
            CopySelectedRows();
        }

        private void dgvBatchIN_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key removes selected rows exactly like the delete button.
            switch (e.KeyValue)
            {
                case (int)Keys.Delete:
                    DelSelectedRows();
                    break;
            }
        }

        /// <summary>
        /// Fills defaults only when the number cell is empty, which holds for rows from btnAdd.
        /// Imported and copied rows already carry a number and keep their own values. The number is
        /// index plus one, so the third row gets 3. Lane and speed defaults are strings to match
        /// the combo items, and the proportions 100+0+0 already sum to 100, so a new row is
        /// analysed at once.
        /// </summary>
        private void dgvBatchIN_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (this.dgvBatchIN.Rows[e.RowIndex].Cells[0].Value == null) {
                //流水號
                this.dgvBatchIN.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                //路段名稱
                this.dgvBatchIN.Rows[e.RowIndex].Cells[1].Value = "";
                //路段方向
                this.dgvBatchIN.Rows[e.RowIndex].Cells[2].Value = "";

                //車道數(條)N
                this.dgvBatchIN.Rows[e.RowIndex].Cells[3].Value = "2";
                //開放路肩
                this.dgvBatchIN.Rows[e.RowIndex].Cells[4].Value = false;
                //設計速率VL（公里／小時）
                this.dgvBatchIN.Rows[e.RowIndex].Cells[5].Value = "100";
                //容量分析基準線性服務流率vf(公里／小時)
                this.dgvBatchIN.Rows[e.RowIndex].Cells[6].Value = "105";

                //一小時規劃流量Q60("輛／小時／方向)
                this.dgvBatchIN.Rows[e.RowIndex].Cells[7].Value = 2000;
                //尖峰小時係數PHF
                this.dgvBatchIN.Rows[e.RowIndex].Cells[8].Value = 0.9;
                //平均行車速率S(公里／小時)
                this.dgvBatchIN.Rows[e.RowIndex].Cells[9].Value = 100;
                //大車車種轉換係數Et
                this.dgvBatchIN.Rows[e.RowIndex].Cells[10].Value = 1.4;
                //四軸聯結車車種轉換係數Et
                this.dgvBatchIN.Rows[e.RowIndex].Cells[11].Value = 1.4;

                //小車比例(%)
                this.dgvBatchIN.Rows[e.RowIndex].Cells[12].Value = 100;
                // Cells 13 and 14 are the other two proportions; starting them at 0 keeps the sum
                // at 100.
                this.dgvBatchIN.Rows[e.RowIndex].Cells[13].Value = 0;
                this.dgvBatchIN.Rows[e.RowIndex].Cells[14].Value = 0;

                //檢查錯誤訊息
                this.dgvBatchIN.Rows[e.RowIndex].Cells[15].Value = "";
            }
        }

        /// <summary>
        /// The handler detaches itself so the resets made here, and the shoulder change made in
        /// ValueValidation, do not re-enter it. It is reattached at the end. Header cells (index
        /// -1) are skipped.
        /// </summary>
        private void dgvBatchIN_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.dgvBatchIN.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBatchIN_CellValueChanged);

            if (e.RowIndex > -1 && e.ColumnIndex > -1) {
                if (!ValueValidation(dgvBatchIN, e.RowIndex, e.ColumnIndex)) {
                    // Only cells 7 to 14 are reset when validation fails. For example, 12000 in
                    // cell 7 fails the range check, shows a message and becomes 2000. Failed
                    // values in other columns stay as typed.
                    switch (e.ColumnIndex) {
                        case 7:
                            dgvBatchIN.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 2000;
                            break;
                        case 8:
                            dgvBatchIN.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0.9;
                            break;
                        case 9:
                            dgvBatchIN.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 100;
                            break;
                        case 10:
                            dgvBatchIN.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 1.1;
                            break;
                        case 11:
                            dgvBatchIN.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 1.4;
                            break;
                        case 12:
                            dgvBatchIN.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 100;
                            break;
                        case 13:
                            dgvBatchIN.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                            break;
                        case 14:
                            dgvBatchIN.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                            break;
                    }
                }
            }

            this.dgvBatchIN.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBatchIN_CellValueChanged);
        }

        /// <summary>
        /// Returns false for a null cell without a message, and otherwise true unless a check
        /// fails. Range, integer and non-numeric errors pop up in a MessageBox, while
        /// proportion-sum problems are written to cell 15. Several checks read and change other
        /// cells of the same row.
        /// </summary>
        private bool ValueValidation(DataGridView dgv, int RowIndex, int ColumnIndex)
        {
            SysFuns syfun = new SysFuns();

            bool rt = false;

            if (dgv.Rows[RowIndex].Cells[ColumnIndex].Value == null) {
                return rt;
            }
            rt = true;

            double dbTest;
            string strErr = String.Empty;

            if (double.TryParse(dgv.Rows[RowIndex].Cells[ColumnIndex].Value.ToString(), out dbTest)) {
                switch (ColumnIndex) {
                    case 3: //車道數(條)N
                        // A lane count of 4 forces open shoulder off and locks it. Any other count
                        // unlocks it again.
                        if (dgvBatchIN.Rows[RowIndex].Cells[3].Value.ToString() == "4") {
                            dgvBatchIN.Rows[RowIndex].Cells[4].Value = false;
                            dgvBatchIN.Rows[RowIndex].Cells[4].ReadOnly = true;
                        }
                        else {
                            dgvBatchIN.Rows[RowIndex].Cells[4].ReadOnly = false;
                        }
                        break;
                    case 7: //一小時規劃流量Q60(輛／小時／方向)
                        // Flow must lie in 0 to 10000 inclusive. The integer check below can also
                        // fail, and then its message replaces this one.
                        if ((dbTest > 10000) || (dbTest < 0)) {
                            rt = false;
                            strErr = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "單向流量(車輛數/小時)介於0~10000之間" : "單向流量(車輛數/小時)介於0~10000之間";
                        }
                        // Tests for a whole number by looking for a decimal point in the double's
                        // text: 2000 prints as "2000" and passes, while 2000.5 fails.
                        if (dbTest.ToString().IndexOf(".") == -1) { }
                        else { 
                            rt = false;
                            strErr = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "單向流量須是整數" : "單向流量須是整數";
                        }
                        break;
                    case 8: //尖峰小時係數PHF
                        // PHF must lie between 0.01 and 1 inclusive, so 0 is rejected even though
                        // it parses.
                        if ((dbTest > 1) || (dbTest < 0.01)) {
                            rt = false;
                            strErr = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "尖峰小時係數介於0.01~1.00之間" : "尖峰小時係數介於0.01~1.00之間";
                        }
                        break;
                    case 9: //平均行車速率S(公里／小時)
                        // Average speed must be a whole number from 0 to 120, checked the same way
                        // as flow.
                        if ((dbTest > 120) || (dbTest < 0)) {
                            rt = false;
                            strErr = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "平均行車速率(公里/小時)介於0~120之間" : "平均行車速率(公里/小時)介於0~120之間";
                        }
                        if (dbTest.ToString().IndexOf(".") == -1) { }
                        else {
                            rt = false;
                            strErr = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "平均行車速率須是整數" : "平均行車速率須是整數";
                        }
                        break;
                    case 10://大車車種轉換係數Et
                        // Both equivalence factors share the range 0 to 2.4.
                        if ((dbTest > 2.4) || (dbTest < 0)) {
                            rt = false;
                            strErr = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "大車當量介於0~2.40之間" : "大車當量介於0~2.40之間";
                        }
                        break;
                    case 11://四軸聯結車車種轉換係數Et
                        if ((dbTest > 2.4) || (dbTest < 0)) {
                            rt = false;
                            strErr = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "四軸聯結車當量介於0~2.40之間" : "四軸聯結車當量介於0~2.40之間";
                        }
                        break;
                    case 12://小車比例
                        // Each proportion is limited to 0 to 100.
                        if ((dbTest > 100) || (dbTest < 0)) {
                            rt = false;
                            strErr = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "小車比例介於0~100之間" : "小車比例介於0~100之間";
                        }
                        // Once all three proportion cells hold values, their sum decides the
                        // outcome. Over 100 is invalid, so the caller resets the edited cell (cell
                        // 12 to 100, cells 13 and 14 to 0) and cell 15 keeps the warning. Exactly
                        // 100 clears the warning. Under 100 stays valid but keeps the warning, and
                        // BatchAnalysis then emits a blank row. For example, 70 and 20 followed by
                        // 20 in cell 14 gives 110, so cell 14 becomes 0 and the sum of 90 still
                        // warns. double.Parse throws if another proportion cell holds non-numeric
                        // text.
                        if (dgvBatchIN.Rows[RowIndex].Cells[12].Value != null && dgvBatchIN.Rows[RowIndex].Cells[13].Value != null && dgvBatchIN.Rows[RowIndex].Cells[14].Value != null) {
                            if ((double.Parse(dgvBatchIN.Rows[RowIndex].Cells[12].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[13].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[14].Value.ToString())) > 100) {
                                rt = false;
                                dgvBatchIN.Rows[RowIndex].Cells[15].Value = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                            }
                            else {
                                if ((double.Parse(dgvBatchIN.Rows[RowIndex].Cells[12].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[13].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[14].Value.ToString())) == 100) {
                                    dgvBatchIN.Rows[RowIndex].Cells[15].Value = "";
                                }
                                else {
                                    dgvBatchIN.Rows[RowIndex].Cells[15].Value = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                                }
                            }
                        }
                        break;
                    case 13://大車比例
                        if ((dbTest > 100) || (dbTest < 0)) {
                            rt = false;
                            strErr = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "大車比例介於0~100之間" : "大車比例介於0~100之間";
                        }
                        if (dgvBatchIN.Rows[RowIndex].Cells[12].Value != null && dgvBatchIN.Rows[RowIndex].Cells[13].Value != null && dgvBatchIN.Rows[RowIndex].Cells[14].Value != null) {
                            if ((double.Parse(dgvBatchIN.Rows[RowIndex].Cells[12].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[13].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[14].Value.ToString())) > 100) {
                                rt = false;
                                dgvBatchIN.Rows[RowIndex].Cells[15].Value = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                            }
                            else {
                                if ((double.Parse(dgvBatchIN.Rows[RowIndex].Cells[12].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[13].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[14].Value.ToString())) == 100) {
                                    dgvBatchIN.Rows[RowIndex].Cells[15].Value = "";
                                }
                                else {
                                    dgvBatchIN.Rows[RowIndex].Cells[15].Value = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                                }
                            }
                        }
                        break;
                    case 14://四軸聯結車比例
                        if ((dbTest > 100) || (dbTest < 0)) {
                            rt = false;
                            strErr = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "四軸聯結車比例介於0~100之間" : "四軸聯結車比例介於0~100之間";
                        }
                        if (dgvBatchIN.Rows[RowIndex].Cells[12].Value != null && dgvBatchIN.Rows[RowIndex].Cells[13].Value != null && dgvBatchIN.Rows[RowIndex].Cells[14].Value != null) {
                            if ((double.Parse(dgvBatchIN.Rows[RowIndex].Cells[12].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[13].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[14].Value.ToString())) > 100) {
                                rt = false;
                                dgvBatchIN.Rows[RowIndex].Cells[15].Value = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                            }
                            else {
                                if ((double.Parse(dgvBatchIN.Rows[RowIndex].Cells[12].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[13].Value.ToString()) + double.Parse(dgvBatchIN.Rows[RowIndex].Cells[14].Value.ToString())) == 100) {
                                    dgvBatchIN.Rows[RowIndex].Cells[15].Value = "";
                                }
                                else {
                                    dgvBatchIN.Rows[RowIndex].Cells[15].Value = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                                }
                            }
                        }
                        break;
                }
            }
            else {
                // Text that does not parse as a number fails only in cells 6 to 14. Name,
                // direction and the other leading cells accept any text.
                if ((ColumnIndex > 5) && (ColumnIndex < 15)) {
                    rt = false;
                    strErr = SysFuns.GetContentMsg("CheckField-Enter", "數字資料", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
                }
            }
            if (strErr.Length > 0) {
                MessageBox.Show(strErr);
            }

            return rt;
        }

        private void DelSelectedRows()
        {
            // Renumbering after removal keeps the numbers at 1..n. Deleting row 2 of 3 turns the
            // old row 3 into row 2.
            if (dgvBatchIN.SelectedRows.Count > 0) {
                foreach (DataGridViewRow dgr in dgvBatchIN.SelectedRows) {
                    dgvBatchIN.Rows.Remove(dgr);
                }
                ReNumDgvBatchIN();
            }
        }

        private void CopySelectedRows()
        {
            if (dgvBatchIN.SelectedRows.Count > 0) {
                foreach (DataGridViewRow dgr in dgvBatchIN.SelectedRows) {
                    // Clone copies the row's layout but not its values, so the loop copies each
                    // value. The copy's non-null number keeps RowsAdded from overwriting it with
                    // defaults. Copies are appended at the end and then renumbered.
                    DataGridViewRow drCln = (DataGridViewRow)dgr.Clone();
                    for (int i = 0; i < dgr.Cells.Count; i++) {
                        drCln.Cells[i].Value = dgr.Cells[i].Value;
                    }
                    this.dgvBatchIN.Rows.Add(drCln);
                }
                ReNumDgvBatchIN();
            }
        }

        /// <summary>
        /// Writes the ints 1..n into cell 0, which also turns imported string numbers into the ints
        /// that the casts elsewhere require. Rows with 4 lanes get the same shoulder lock that
        /// ValueValidation applies when a lane count is edited.
        /// </summary>
        private void ReNumDgvBatchIN()
        {
            for (int i = 0; i < this.dgvBatchIN.Rows.Count; i++) {
                this.dgvBatchIN.Rows[i].Cells[0].Value = i + 1;
                if (dgvBatchIN.Rows[i].Cells[3].Value.ToString() == "4") {
                    dgvBatchIN.Rows[i].Cells[4].ReadOnly = true;
                }
            }
        }
        #endregion dgvBatchIN

        #region dgvBatchOUT
        /// <summary>
        /// Rebuilds the output grid from the input grid, one output row per input row in order.
        /// Cells 3, 5, 6, 7 and 9 go through int.Parse, so text like "2000.0" throws here, and the
        /// exception propagates out of the tab handler.
        /// </summary>
        private void BatchAnalysis()
        {
            dgvBatchOUT.Rows.Clear();

            foreach (DataGridViewRow drIN in dgvBatchIN.Rows) {
                // Only an exact sum of 100 is analysed, for example 80+15+5. Any other sum yields
                // a blank row carrying the warning.
                if ((double.Parse(drIN.Cells[12].Value.ToString()) + double.Parse(drIN.Cells[13].Value.ToString()) + double.Parse(drIN.Cells[14].Value.ToString())) == 100) {
                    //分析準備
                    int N = int.Parse(drIN.Cells[3].Value.ToString());
                    // The checkbox value prints as "True" when the shoulder is open, so the flag
                    // is inverted. Anything else, including "False" read from a CSV, counts as no
                    // open shoulder.
                    bool noOpenShoulder = ((drIN.Cells[4].Value.ToString() == "True") ? false : true);
                    int VL = int.Parse(drIN.Cells[5].Value.ToString());
                    int vf = int.Parse(drIN.Cells[6].Value.ToString());
                    int Q = int.Parse(drIN.Cells[7].Value.ToString());
                    double PHF = double.Parse(drIN.Cells[8].Value.ToString());
                    int S = int.Parse(drIN.Cells[9].Value.ToString());
                    double Esu = double.Parse(drIN.Cells[10].Value.ToString());
                    double Et4 = double.Parse(drIN.Cells[11].Value.ToString());
                    double Pcar = double.Parse(drIN.Cells[12].Value.ToString());
                    double Psu = double.Parse(drIN.Cells[13].Value.ToString());
                    double Pt4 = double.Parse(drIN.Cells[14].Value.ToString());
                    //分析準備完成開始分析
                    double Qe = FreeWayFuns.getQe(N, Q, PHF, Psu, Pt4, Esu, Et4, noOpenShoulder);
                    double qmax = FreeWayFuns.getQmax(N, vf, noOpenShoulder);
                    double VC = FreeWayFuns.getVC(Qe, qmax);
                    double SVL = FreeWayFuns.getSVL(VL, S);

                    //分析完成進行結果檢查
                    FreeWayResult fwyResult = FreeWayFuns.FreeWayNoTerrainResult(Qe, qmax, VC, VL, S, SVL);
                    //分析結果寫入列表
                    AddBatchOutRow(drIN, fwyResult);
                }
                else {
                    FreeWayResult fwyResult=null;
                    AddBatchOutRow_Blank(drIN, fwyResult);
                }
            }
        }

        /// <summary>
        /// Copies the input row's Tag so the output row keeps the same map path. The LOS colour is
        /// applied to the whole row.
        /// </summary>
        private void AddBatchOutRow(DataGridViewRow drIN, FreeWayResult fwyResult)
        {
            DataGridViewRow dgvr = new DataGridViewRow();
            dgvr.CreateCells(dgvBatchOUT);

            dgvr.Cells[0].Tag = drIN.Cells[0].Tag;

            dgvr.Cells[0].Value = drIN.Cells[0].Value;
            dgvr.Cells[1].Value = drIN.Cells[1].Value;
            dgvr.Cells[2].Value = drIN.Cells[2].Value;
            dgvr.Cells[3].Value = fwyResult.Qe;
            dgvr.Cells[4].Value = fwyResult.Qmax;
            dgvr.Cells[5].Value = fwyResult.VC;
            dgvr.Cells[6].Value = fwyResult.VL;
            dgvr.Cells[7].Value = fwyResult.S;
            dgvr.Cells[8].Value = fwyResult.SVL;
            dgvr.Cells[9].Value = fwyResult.LOS;
            dgvr.Cells[10].Value = fwyResult.msg;
            bindLOSColor(dgvr, fwyResult.LOS);

            dgvBatchOUT.Rows.Add(dgvr);
        }

        /// <summary>
        /// Result cells are empty strings rather than null, so getReportData and ExportCSV can call
        /// ToString on them. The row gets no LOS colour.
        /// </summary>
        private void AddBatchOutRow_Blank(DataGridViewRow drIN, FreeWayResult fwyResult)
        {
            DataGridViewRow dgvr = new DataGridViewRow();
            dgvr.CreateCells(dgvBatchOUT);

            dgvr.Cells[0].Tag = drIN.Cells[0].Tag;

            dgvr.Cells[0].Value = drIN.Cells[0].Value;
            dgvr.Cells[1].Value = drIN.Cells[1].Value;
            dgvr.Cells[2].Value = drIN.Cells[2].Value;
            dgvr.Cells[3].Value ="";
            dgvr.Cells[4].Value ="";
            dgvr.Cells[5].Value ="";
            dgvr.Cells[6].Value ="";
            dgvr.Cells[7].Value ="";
            dgvr.Cells[8].Value ="";
            dgvr.Cells[9].Value ="";
            dgvr.Cells[10].Value = (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-TW" ? "各車種比例總和應等於100%" : "Sum of percentage should be 100%.");

            dgvBatchOUT.Rows.Add(dgvr);
        }

        /// <summary>
        /// The first character of the LOS picks the row colour; "D" uses the colour for "D". An
        /// empty LOS, as on blank rows, keeps the default colour.
        /// </summary>
        private void bindLOSColor(DataGridViewRow dr, string strLOS)
        {
            if (strLOS.Length > 0) {
                dr.DefaultCellStyle.BackColor = SysFuns.getLOSColor4Chart(strLOS.Substring(0, 1));
            }
        }
        #endregion dgvBatchOUT


        #region Report德路段平面圖
        /// <summary>
        /// For each output row this builds a SectionPath (name with "_direction", points and LOS)
        /// for the map drawing, and an HTML table row with every cell HTML-encoded, so "&lt;"
        /// becomes "&amp;lt;". The map control draws once with all sections under FileName. Only
        /// the &lt;tr&gt; fragments are returned; the template supplies the table around them.
        /// </summary>
        private string getReportData(string FileName)
        {
            StringBuilder sbReportData = new StringBuilder();

            SectionPath[] secPath = new SectionPath[this.dgvBatchOUT.Rows.Count];

            for (int row = 0; row < secPath.Length; row++) {
                SectionPath sec = new SectionPath();
                sec.SectionName = this.dgvBatchOUT.Rows[row].Cells[1].Value.ToString() + (this.dgvBatchOUT.Rows[row].Cells[2].Value.ToString().Length > 0 ? ("_" + this.dgvBatchOUT.Rows[row].Cells[2].Value.ToString()) : "");
                sec.PathPoints = (this.dgvBatchOUT.Rows[row].Cells[0].Tag == null) ? null : (System.Drawing.Point[])this.dgvBatchOUT.Rows[row].Cells[0].Tag;
                sec.LOS = this.dgvBatchOUT.Rows[row].Cells[9].Value.ToString();
                secPath[row] = sec;

                //分析結果表格
                sbReportData.Append("<tr>");
                for (int i = 0; i < dgvBatchOUT.Columns.Count; i++) {
                    sbReportData.Append("<td>");
                    sbReportData.Append(System.Net.WebUtility.HtmlEncode(dgvBatchOUT.Rows[row].Cells[i].Value.ToString()));
                    sbReportData.Append("</td>");
                }
                sbReportData.Append("</tr>");
            }
            ucSectionMap1.DrawReport(FileName, secPath);

            return sbReportData.ToString();
        }

        private void BindHtml(string FileName, string strData)
        {
            // The template is chosen by UI language: English uses the "_en" file, and every other
            // language uses the default template.
            string strPath1 = SysFuns.appPath + @"\Temp\FREEWAY_111\";
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en") {
                strPath1 += @"FwfBatchTemp_en.htm";
            }
            else {
                strPath1 += @"FwfBatchTemp.htm";
            }

            // The template is read and the page written with Encoding.Default, so its bytes pass
            // through unchanged.
            System.IO.StreamReader fsReader = new System.IO.StreamReader(strPath1, System.Text.Encoding.Default);

            string strContent = fsReader.ReadToEnd();
            fsReader.Close();

            string strTag = "【ImgFile】";
            // Replace swaps every occurrence of each placeholder. The image becomes FileName.jpg
            // relative to the page, and the data placeholder receives the table rows.
            strContent = strContent.Replace(strTag, FileName + ".jpg");

            strTag = "【DATA】";
            strContent = strContent.Replace(strTag, strData);

            strPath1 = SysFuns.ModuleDataPath(SysFuns.THCSModules.FWFB);

            if (!System.IO.Directory.Exists(strPath1)) {
                System.IO.Directory.CreateDirectory(strPath1);
            }

            // The page is saved in the module data folder as FileName.htm, overwriting the
            // previous report of the same name, and the browser then opens that file URI.
            strPath1 = strPath1 + @"\" + FileName + ".htm";

            using (System.IO.StreamWriter fsWriter = new System.IO.StreamWriter(strPath1, false, System.Text.Encoding.Default)) {
                fsWriter.Write(strContent);
                fsWriter.Flush();
                fsWriter.Close();
            }

            webReport.Navigate(new Uri(strPath1));
        }

        private void BindErrorHtml()
        {
            // Fixed page from the application's Temp folder under the module name, shown when
            // there are no results.
            string strPath1 = SysFuns.appPath + @"\Temp" + @"\" + SysFuns.THCSModules.FWFB.ToString() + @"\FwfBatchError.htm";

            webReport.Navigate(new Uri(strPath1));
        }
        #endregion Report

        #region (save/read files）
        /// <summary>
        /// Save file
        /// </summary>
        /// <param name="strPath">String</param>
        public void SaveFWFBFiles(string strPath)
        {
            // Stays false unless a copy to the final path completes, and the finally block reports
            // success or failure based on it.
            bool isSucceeded = false;

            string TempPath = SysFuns.ModuleDataPath(SysFuns.THCSModules.FWFB);
            string fileName = System.IO.Path.GetFileName(strPath);
            string csvName = System.IO.Path.GetFileNameWithoutExtension(strPath) + ".csv";

            try {
                // Refreshes Tags from the map control first so the CSV carries the current path
                // points.
                bindSectionPath(dgvBatchIN);

                Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Encoding.UTF8);

                // Order matters: the IN export truncates any earlier temp CSV, then OUT rows and
                // the IMG line are appended. OUT holds the last analysis, so it may be empty if
                // the results tab was never opened.
                ExportCSV(dgvBatchIN, TempPath + @"\" + csvName, "IN", true);
                ExportCSV(dgvBatchOUT, TempPath + @"\" + csvName, "OUT", false);
                ExportImagePath(TempPath + @"\" + csvName);
                // Entries are stored at the zip root, so ReadFWFBFiles extracts them straight into
                // the module data folder.
                zip.AddFile(TempPath + @"\" + csvName, "");

                if (ucSectionMap1.ImageFilePath != null) {
                    if (System.IO.File.Exists(ucSectionMap1.ImageFilePath)) {
                        zip.AddFile(ucSectionMap1.ImageFilePath, "");
                    }
                }

                // The zip is built in the temp folder under the target's file name, then copied
                // over the target.
                zip.Save(TempPath + @"\" + System.IO.Path.GetFileName(strPath));

                System.IO.File.Copy(TempPath + @"\" + fileName, strPath, true);
                isSucceeded = true;
            }
            catch (Exception WriteEx) {
                // Only an exact UnauthorizedAccessException offers to save in the Documents folder
                // instead. That works only if the temp zip was already built; otherwise the save
                // is reported as failed.
                if (WriteEx.GetType() == typeof(UnauthorizedAccessException)) {
                    if (MessageBox.Show(SysFuns.GetContentMsg("Alert-UAC", strPath, System.Threading.Thread.CurrentThread.CurrentUICulture.Name), "程式訊息...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        string MyDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        if (System.IO.File.Exists(TempPath + @"\" + fileName)) {
                            strPath = MyDir + @"\" + System.IO.Path.GetFileName(strPath);
                            System.IO.File.Copy(TempPath + @"\" + fileName, strPath, true);
                            isSucceeded = true;
                        }
                    }
                }
                else {
                    SysFuns.WriteErrLog(WriteEx, SysFuns.THCSModules.FWFB, "SaveFWFBFiles()");
                }
            }
            finally {
                // The temp CSV and temp zip are always deleted. The title is updated only on
                // success, and becomes the path actually written, which is the Documents path
                // after the fallback.
                if (System.IO.File.Exists(TempPath + @"\" + csvName)) {
                    System.IO.File.Delete(TempPath + @"\" + csvName);
                }
                if (System.IO.File.Exists(TempPath + @"\" + fileName)) {
                    System.IO.File.Delete(TempPath + @"\" + fileName);
                }

                if (isSucceeded) {
                    this.Text = strPath;
                    MessageBox.Show(SysFuns.GetContentMsg("Alert-SaveSuccessfully", strPath, System.Threading.Thread.CurrentThread.CurrentUICulture.Name), "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else {
                    MessageBox.Show(SysFuns.GetContentMsg("Alert-SaveFailed", System.Threading.Thread.CurrentThread.CurrentUICulture.Name), "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Read file 
        /// </summary>
        /// <param name="strPath">String</param>
        public void ReadFWFBFiles(string strPath)
        {
            // Kept outside the try so the catch can dispose a zip that was opened before the
            // failure.
            Ionic.Zip.ZipFile zip = null;
            try {
                string moduleDataPath = SysFuns.ModuleDataPath(SysFuns.THCSModules.FWFB);
                string ExtractedFileName = string.Empty;

                // The grid is cleared before reading, so a failed read leaves it empty.
                dgvBatchIN.Rows.Clear();

                zip = Ionic.Zip.ZipFile.Read(strPath);
                foreach (Ionic.Zip.ZipEntry entry in zip) {
                    // Entries that would resolve outside the module data folder are skipped, not
                    // extracted.
                    if (!IsInsideFolder(moduleDataPath, entry.FileName)) {
                        continue;
                    }
                    // Every remaining entry is extracted, overwriting existing files. If several
                    // CSV entries exist, the last one is imported.
                    if (System.IO.Path.GetExtension(entry.FileName) == ".csv") {
                        ExtractedFileName = entry.FileName;
                    }
                    entry.Extract(moduleDataPath, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                }
                zip.Dispose();
                if (ExtractedFileName.Length > 0) {
                    ImportCSV(moduleDataPath + @"\" + ExtractedFileName);
                }
                else {
                    // A zip without a CSV is reported by the catch below as a format error.
                    throw new Exception("No csv file in fwfb!");
                }

                if (dgvBatchIN.Rows.Count > 0) {
                    // Map sections are rebuilt from the imported rows only when at least one row
                    // was read.
                    ucSectionMap1.IniSection(getBatchINSections());
                }
            }
            catch (Exception readFileError) {
                if (zip != null) zip.Dispose();
                string strMsg = SysFuns.GetContentMsg("XmlError-FormatError", strPath, System.Threading.Thread.CurrentThread.CurrentUICulture.Name) + "\n";
                MessageBox.Show(strMsg, "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SysFuns.WriteErrLog(readFileError, SysFuns.THCSModules.FWFB, "ReadFWFBFiles()");
            }
        }

        /// <summary>
        /// Checks whether an entry name, combined with the base folder, still resolves inside that
        /// folder. The trailing separator keeps "D:\data" from accepting "D:\data2\x.csv", and
        /// "../x.csv" resolves to the parent and returns false. An empty base means the current
        /// directory, and the comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string entryName)
        {
            string basePath = string.IsNullOrEmpty(baseFolder) ? "." : baseFolder;
            string root = System.IO.Path.GetFullPath(basePath).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string target = System.IO.Path.GetFullPath(System.IO.Path.Combine(basePath, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes one line per row: the prefix, each cell value followed by a comma (null becomes
        /// empty), then the Tag's point string or nothing. An IN line therefore reads
        /// "IN,1,…,,points", and ImportCSV takes the last field as the points. IsOverWrite
        /// truncates the file; otherwise lines are appended.
        /// </summary>
        private void ExportCSV(DataGridView dgv, string strFilePath, string strPreposition, bool IsOverWrite)
        {
            System.IO.StreamWriter sw = new System.IO.StreamWriter(strFilePath, !IsOverWrite, Encoding.UTF8);
            for (int row = 0; row < dgv.Rows.Count; row++) {
                if (strPreposition.Length > 0) {
                    sw.Write(strPreposition + ",");
                }
                for (int col = 0; col < dgv.Columns.Count; col++) {
                    sw.Write((dgv.Rows[row].Cells[col].Value != null ? dgv.Rows[row].Cells[col].Value.ToString() : ""));
                    sw.Write(",");

                    if (col == (dgv.Columns.Count - 1)) {
                        if (dgv.Rows[row].Cells[0].Tag != null) {
                            sw.Write(SysFuns.PointToString((System.Drawing.Point[])dgv.Rows[row].Cells[0].Tag));
                        }
                    }
                }
                
                sw.Write("\r\n");
            }
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Appends an IMG line naming only the map image file, or an empty name when there is none.
        /// </summary>
        private void ExportImagePath(string strFilePath)
        {
            System.IO.StreamWriter sw = new System.IO.StreamWriter(strFilePath, true, Encoding.UTF8);

            sw.Write("IMG,");
            sw.Write((ucSectionMap1.ImageFilePath != null) ? System.IO.Path.GetFileName(ucSectionMap1.ImageFilePath) : "");
            sw.Write("\r\n");
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Reads each line split on commas. IN lines fill cells from the second field to the
        /// second-to-last, and the last field becomes the Tag points. OUT lines are ignored because
        /// results are recomputed, and unknown prefixes are skipped. Rows are appended to any
        /// existing rows and then renumbered.
        /// </summary>
        private void ImportCSV(string strFilePath)
        {
            if (System.IO.File.Exists(strFilePath)) {
                //讀取CSV檔
                System.IO.StreamReader sr = new System.IO.StreamReader(strFilePath);
                try {
                    string strData;
                    string[] strValues;

                    while (!sr.EndOfStream) {
                        strData = sr.ReadLine();
                        strValues = strData.Split(',');
                        if (strValues.Length > 0) {
                            if (strValues[0] == "IN") {
                                DataGridView dgv = dgvBatchIN;
                                DataGridViewRow drv = new DataGridViewRow();

                                drv.CreateCells(dgv);

                                for (int i = 1; i < (strValues.Length - 1); i++) {
                                    drv.Cells[i - 1].Value = strValues[i];
                                }
                                System.Drawing.Point[] ps = SysFuns.StringToPoint(strValues[strValues.Length - 1]);

                                drv.Cells[0].Tag = ps;

                                dgv.Rows.Add(drv);
                            }
                            else if (strValues[0] == "IMG") {
                                // Only the image's file name is used, looked up in the module data
                                // folder where ReadFWFBFiles extracts the zip. If that file is
                                // missing, the map image is left as it was.
                                string ImgPath = SysFuns.ModuleDataPath(SysFuns.THCSModules.FWFB) + @"\" + System.IO.Path.GetFileName(strValues[1]);
                                if (System.IO.File.Exists(ImgPath)) {
                                    ucSectionMap1.bindMapImg(ImgPath);
                                }
                            }
                        }
                    }

                    ReNumDgvBatchIN();
                }
                catch {
                    // Rethrows after the finally closes the reader, so callers can show their
                    // format-error message.
                    throw;
                }
                finally {
                    sr.Close();
                }
            }
            else {
                // A missing file is shown as a message rather than thrown, so callers see no
                // exception.
                string strMsg = SysFuns.GetContentMsg("XmlError-FileNotExist", strFilePath, System.Threading.Thread.CurrentThread.CurrentUICulture.Name) + "\n";
                MessageBox.Show(strMsg, "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        private void tbImportCsv_Click(object sender, EventArgs e)
        {
            // Imported rows join the rows already in the grid; nothing is cleared first.
            dlgOpenFile.Filter = "Batch Data Files (*.csv)|*.csv";

            if (dlgOpenFile.ShowDialog() == DialogResult.OK) {
                try {
                    ImportCSV(dlgOpenFile.FileName);
                }
                catch (Exception impCsvEx) {
                    string strMsg = SysFuns.GetContentMsg("XmlError-FormatError", dlgOpenFile.FileName, System.Threading.Thread.CurrentThread.CurrentUICulture.Name) + "\n";
                    MessageBox.Show(strMsg, "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SysFuns.WriteErrLog(impCsvEx, SysFuns.THCSModules.FWFB, "tbImportCsv_Click");
                }
            }
        }

        private void tbExportCsv_Click(object sender, EventArgs e)
        {
            // Writes the same IN and OUT lines as a saved file, without the IMG line, overwriting
            // the chosen file.
            dlgSaveFile.Filter = "Batch Data Files (*.csv)|*.csv";

            if (dlgSaveFile.ShowDialog() == DialogResult.OK) {
                try {
                    ExportCSV(dgvBatchIN, dlgSaveFile.FileName, "IN", true);
                    ExportCSV(dgvBatchOUT, dlgSaveFile.FileName, "OUT", false);

                    string strMsg = SysFuns.GetContentMsg("Alert-SaveSuccessfully", " ", System.Threading.Thread.CurrentThread.CurrentUICulture.Name).Trim();
                    strMsg += "\n" + SysFuns.GetContentMsg("Confirm-Open", System.IO.Path.GetFileName(dlgSaveFile.FileName), System.Threading.Thread.CurrentThread.CurrentUICulture.Name).Trim();

                    if (MessageBox.Show(strMsg, "程式訊息...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        // Opens the exported file with whatever application the shell associates
                        // with it.
                        System.Diagnostics.Process p = new System.Diagnostics.Process();
                        p.StartInfo.FileName = dlgSaveFile.FileName;
                        p.Start();
                    }
                }
                catch (Exception expCsvEx) {
                    MessageBox.Show(SysFuns.GetContentMsg("Alert-SaveFailed", System.Threading.Thread.CurrentThread.CurrentUICulture.Name), "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SysFuns.WriteErrLog(expCsvEx, SysFuns.THCSModules.FWFB, "tbExportCsv_Click()");
                }
            }
        }

        private void tbPrintReport_Click(object sender, EventArgs e)
        {
            // Prints the page currently shown in the browser; the button is enabled only after a
            // report has been built.
            webReport.ShowPrintDialog();
        }

        /// <summary>
        /// Releases designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer setup. The AddRange order fixes the column indices used throughout the code,
        /// and the tabs are added in the order input, map, results, report. Users cannot add rows
        /// directly, so rows come only from the add button, copying or import. The grid, button,
        /// tab and toolbar handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatchForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBatchIN = new System.Windows.Forms.DataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colN = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OpenShoulder = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colVL = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colVf = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colQ60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPHF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPsu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPt4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEcar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEsu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEt4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColInError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelRow = new System.Windows.Forms.Button();
            this.btnCopyRow = new System.Windows.Forms.Button();
            this.tabBatch = new System.Windows.Forms.TabControl();
            this.tabBatchIN = new System.Windows.Forms.TabPage();
            this.pnlDgvINTool = new System.Windows.Forms.Panel();
            this.tabBatchMap = new System.Windows.Forms.TabPage();
            this.tabBatchOUT = new System.Windows.Forms.TabPage();
            this.dgvBatchOUT = new System.Windows.Forms.DataGridView();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.webReport = new System.Windows.Forms.WebBrowser();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbPrintReport = new System.Windows.Forms.ToolStripButton();
            this.tbExportCsv = new System.Windows.Forms.ToolStripButton();
            this.tbImportCsv = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.colOutNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColOutError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucSectionMap1 = new THCSCommon.ucSectionMap();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatchIN)).BeginInit();
            this.tabBatch.SuspendLayout();
            this.tabBatchIN.SuspendLayout();
            this.pnlDgvINTool.SuspendLayout();
            this.tabBatchMap.SuspendLayout();
            this.tabBatchOUT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatchOUT)).BeginInit();
            this.tabReport.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvBatchIN
            // 
            resources.ApplyResources(this.dgvBatchIN, "dgvBatchIN");
            this.dgvBatchIN.AllowUserToAddRows = false;
            this.dgvBatchIN.AllowUserToDeleteRows = false;
            this.dgvBatchIN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBatchIN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colName,
            this.colDirection,
            this.colN,
            this.OpenShoulder,
            this.colVL,
            this.colVf,
            this.colQ60,
            this.colPHF,
            this.colS,
            this.colPsu,
            this.colPt4,
            this.colEcar,
            this.colEsu,
            this.colEt4,
            this.ColInError});
            this.dgvBatchIN.Name = "dgvBatchIN";
            this.dgvBatchIN.RowTemplate.Height = 24;
            this.toolTip1.SetToolTip(this.dgvBatchIN, resources.GetString("dgvBatchIN.ToolTip"));
            this.dgvBatchIN.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBatchIN_CellValueChanged);
            this.dgvBatchIN.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvBatchIN_RowsAdded);
            this.dgvBatchIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvBatchIN_KeyDown);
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
            // colName
            // 
            this.colName.FillWeight = 101.679F;
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDirection
            // 
            this.colDirection.FillWeight = 101.679F;
            resources.ApplyResources(this.colDirection, "colDirection");
            this.colDirection.Name = "colDirection";
            this.colDirection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colN
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colN.DefaultCellStyle = dataGridViewCellStyle2;
            this.colN.FillWeight = 101.679F;
            resources.ApplyResources(this.colN, "colN");
            this.colN.Items.AddRange(new object[] {
            "2",
            "3",
            "4"});
            this.colN.Name = "colN";
            this.colN.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // OpenShoulder
            // 
            resources.ApplyResources(this.OpenShoulder, "OpenShoulder");
            this.OpenShoulder.Name = "OpenShoulder";
            this.OpenShoulder.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colVL
            // 
            this.colVL.FillWeight = 120F;
            resources.ApplyResources(this.colVL, "colVL");
            this.colVL.Items.AddRange(new object[] {
            "90",
            "100",
            "110"});
            this.colVL.Name = "colVL";
            // 
            // colVf
            // 
            resources.ApplyResources(this.colVf, "colVf");
            this.colVf.Items.AddRange(new object[] {
            "100",
            "105",
            "110",
            "115"});
            this.colVf.Name = "colVf";
            this.colVf.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colQ60
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colQ60.DefaultCellStyle = dataGridViewCellStyle3;
            this.colQ60.FillWeight = 101.679F;
            resources.ApplyResources(this.colQ60, "colQ60");
            this.colQ60.Name = "colQ60";
            this.colQ60.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colQ60.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPHF
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPHF.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPHF.FillWeight = 101.679F;
            resources.ApplyResources(this.colPHF, "colPHF");
            this.colPHF.Name = "colPHF";
            this.colPHF.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPHF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colS
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colS.DefaultCellStyle = dataGridViewCellStyle5;
            this.colS.FillWeight = 80F;
            resources.ApplyResources(this.colS, "colS");
            this.colS.Name = "colS";
            this.colS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPsu
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPsu.DefaultCellStyle = dataGridViewCellStyle6;
            this.colPsu.FillWeight = 80F;
            resources.ApplyResources(this.colPsu, "colPsu");
            this.colPsu.Name = "colPsu";
            this.colPsu.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPsu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPt4
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPt4.DefaultCellStyle = dataGridViewCellStyle7;
            this.colPt4.FillWeight = 80F;
            resources.ApplyResources(this.colPt4, "colPt4");
            this.colPt4.Name = "colPt4";
            this.colPt4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPt4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEcar
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colEcar.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.colEcar, "colEcar");
            this.colEcar.Name = "colEcar";
            this.colEcar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEcar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEsu
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colEsu.DefaultCellStyle = dataGridViewCellStyle9;
            this.colEsu.FillWeight = 80F;
            resources.ApplyResources(this.colEsu, "colEsu");
            this.colEsu.Name = "colEsu";
            this.colEsu.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEsu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEt4
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colEt4.DefaultCellStyle = dataGridViewCellStyle10;
            this.colEt4.FillWeight = 101.679F;
            resources.ApplyResources(this.colEt4, "colEt4");
            this.colEt4.Name = "colEt4";
            this.colEt4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEt4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColInError
            // 
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Red;
            this.ColInError.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.ColInError, "ColInError");
            this.ColInError.Name = "ColInError";
            this.ColInError.ReadOnly = true;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.Name = "btnAdd";
            this.toolTip1.SetToolTip(this.btnAdd, resources.GetString("btnAdd.ToolTip"));
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelRow
            // 
            resources.ApplyResources(this.btnDelRow, "btnDelRow");
            this.btnDelRow.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelRow.Name = "btnDelRow";
            this.toolTip1.SetToolTip(this.btnDelRow, resources.GetString("btnDelRow.ToolTip"));
            this.btnDelRow.UseVisualStyleBackColor = false;
            this.btnDelRow.Click += new System.EventHandler(this.btnDelRow_Click);
            // 
            // btnCopyRow
            // 
            resources.ApplyResources(this.btnCopyRow, "btnCopyRow");
            this.btnCopyRow.BackColor = System.Drawing.SystemColors.Control;
            this.btnCopyRow.Name = "btnCopyRow";
            this.toolTip1.SetToolTip(this.btnCopyRow, resources.GetString("btnCopyRow.ToolTip"));
            this.btnCopyRow.UseVisualStyleBackColor = false;
            this.btnCopyRow.Click += new System.EventHandler(this.btnCopyRow_Click);
            // 
            // tabBatch
            // 
            resources.ApplyResources(this.tabBatch, "tabBatch");
            this.tabBatch.Controls.Add(this.tabBatchIN);
            this.tabBatch.Controls.Add(this.tabBatchMap);
            this.tabBatch.Controls.Add(this.tabBatchOUT);
            this.tabBatch.Controls.Add(this.tabReport);
            this.tabBatch.Name = "tabBatch";
            this.tabBatch.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabBatch, resources.GetString("tabBatch.ToolTip"));
            this.tabBatch.SelectedIndexChanged += new System.EventHandler(this.tabBatch_SelectedIndexChanged);
            // 
            // tabBatchIN
            // 
            this.tabBatchIN.Controls.Add(this.dgvBatchIN);
            this.tabBatchIN.Controls.Add(this.pnlDgvINTool);
            resources.ApplyResources(this.tabBatchIN, "tabBatchIN");
            this.tabBatchIN.Name = "tabBatchIN";
            this.toolTip1.SetToolTip(this.tabBatchIN, resources.GetString("tabBatchIN.ToolTip"));
            this.tabBatchIN.UseVisualStyleBackColor = true;
            // 
            // pnlDgvINTool
            // 
            resources.ApplyResources(this.pnlDgvINTool, "pnlDgvINTool");
            this.pnlDgvINTool.Controls.Add(this.btnAdd);
            this.pnlDgvINTool.Controls.Add(this.btnDelRow);
            this.pnlDgvINTool.Controls.Add(this.btnCopyRow);
            this.pnlDgvINTool.Name = "pnlDgvINTool";
            this.toolTip1.SetToolTip(this.pnlDgvINTool, resources.GetString("pnlDgvINTool.ToolTip"));
            // 
            // tabBatchMap
            // 
            this.tabBatchMap.Controls.Add(this.ucSectionMap1);
            resources.ApplyResources(this.tabBatchMap, "tabBatchMap");
            this.tabBatchMap.Name = "tabBatchMap";
            this.toolTip1.SetToolTip(this.tabBatchMap, resources.GetString("tabBatchMap.ToolTip"));
            this.tabBatchMap.UseVisualStyleBackColor = true;
            // 
            // tabBatchOUT
            // 
            this.tabBatchOUT.Controls.Add(this.dgvBatchOUT);
            resources.ApplyResources(this.tabBatchOUT, "tabBatchOUT");
            this.tabBatchOUT.Name = "tabBatchOUT";
            this.toolTip1.SetToolTip(this.tabBatchOUT, resources.GetString("tabBatchOUT.ToolTip"));
            this.tabBatchOUT.UseVisualStyleBackColor = true;
            // 
            // dgvBatchOUT
            // 
            resources.ApplyResources(this.dgvBatchOUT, "dgvBatchOUT");
            this.dgvBatchOUT.AllowUserToAddRows = false;
            this.dgvBatchOUT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBatchOUT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOutNo,
            this.dataGridViewTextBoxColumn1,
            this.colOutDirection,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn4,
            this.Column1,
            this.Column2,
            this.dataGridViewTextBoxColumn6,
            this.ColOutError});
            this.dgvBatchOUT.Name = "dgvBatchOUT";
            this.dgvBatchOUT.RowHeadersVisible = false;
            this.dgvBatchOUT.RowTemplate.Height = 24;
            this.toolTip1.SetToolTip(this.dgvBatchOUT, resources.GetString("dgvBatchOUT.ToolTip"));
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.webReport);
            resources.ApplyResources(this.tabReport, "tabReport");
            this.tabReport.Name = "tabReport";
            this.toolTip1.SetToolTip(this.tabReport, resources.GetString("tabReport.ToolTip"));
            this.tabReport.UseVisualStyleBackColor = true;
            // 
            // webReport
            // 
            resources.ApplyResources(this.webReport, "webReport");
            this.webReport.Name = "webReport";
            this.webReport.ScriptErrorsSuppressed = true;
            this.toolTip1.SetToolTip(this.webReport, resources.GetString("webReport.ToolTip"));
            // 
            // dlgOpenFile
            // 
            resources.ApplyResources(this.dlgOpenFile, "dlgOpenFile");
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbPrintReport,
            this.tbExportCsv,
            this.tbImportCsv});
            this.toolStrip1.Name = "toolStrip1";
            this.toolTip1.SetToolTip(this.toolStrip1, resources.GetString("toolStrip1.ToolTip"));
            // 
            // tbPrintReport
            // 
            resources.ApplyResources(this.tbPrintReport, "tbPrintReport");
            this.tbPrintReport.Name = "tbPrintReport";
            this.tbPrintReport.Click += new System.EventHandler(this.tbPrintReport_Click);
            // 
            // tbExportCsv
            // 
            resources.ApplyResources(this.tbExportCsv, "tbExportCsv");
            this.tbExportCsv.Name = "tbExportCsv";
            this.tbExportCsv.Click += new System.EventHandler(this.tbExportCsv_Click);
            // 
            // tbImportCsv
            // 
            resources.ApplyResources(this.tbImportCsv, "tbImportCsv");
            this.tbImportCsv.Name = "tbImportCsv";
            this.tbImportCsv.Click += new System.EventHandler(this.tbImportCsv_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tabBatch);
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // dlgSaveFile
            // 
            resources.ApplyResources(this.dlgSaveFile, "dlgSaveFile");
            // 
            // colOutNo
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colOutNo.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.colOutNo, "colOutNo");
            this.colOutNo.Name = "colOutNo";
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // colOutDirection
            // 
            resources.ApplyResources(this.colOutDirection, "colOutDirection");
            this.colOutDirection.Name = "colOutDirection";
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // Column1
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // ColOutError
            // 
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Blue;
            this.ColOutError.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.ColOutError, "ColOutError");
            this.ColOutError.Name = "ColOutError";
            this.ColOutError.ReadOnly = true;
            // 
            // ucSectionMap1
            // 
            resources.ApplyResources(this.ucSectionMap1, "ucSectionMap1");
            this.ucSectionMap1.AnalysisMode = THCSCommon.ucSectionMap.CaseMode.Batch;
            this.ucSectionMap1.ImageFilePath = null;
            this.ucSectionMap1.Module = THCSCommon.SysFuns.THCSModules.FWFB;
            this.ucSectionMap1.Name = "ucSectionMap1";
            this.toolTip1.SetToolTip(this.ucSectionMap1, resources.GetString("ucSectionMap1.ToolTip"));
            // 
            // frmBatchForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "frmBatchForm";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.frmBatchForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatchIN)).EndInit();
            this.tabBatch.ResumeLayout(false);
            this.tabBatchIN.ResumeLayout(false);
            this.pnlDgvINTool.ResumeLayout(false);
            this.tabBatchMap.ResumeLayout(false);
            this.tabBatchOUT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatchOUT)).EndInit();
            this.tabReport.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
