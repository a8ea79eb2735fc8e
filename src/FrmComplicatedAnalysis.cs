/*
 * Runs a freeway segment analysis in an MDI child window, for link 610 and, when the right-turn
 * box is checked, link 611. Geometry lists and settings live in public fields; the selection and
 * setting dialogs are handed those same objects, and WriteHtssFile reads them. btnAnalysis_Click
 * validates the per-period flow grids, fills the Q15e and Qmax boxes from the last period, and
 * writes htss.txt. It then runs 50 simulations at stepped flows to plot the chart, runs a 51st at
 * the last period's demand, and saves the input, output and chart image into the module data
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using THCSCommon;

namespace FREEWAY_111
{
    public partial class FrmComplicatedAnalysis : Form
    {
        #region 屬性與變數
        /// <summary>
        /// The culture name is read once, at construction; every message and the warm-up label use
        /// Chinese only when it is exactly "zh-TW", and English for any other culture.
        /// </summary>
        string userUICulture = Thread.CurrentThread.CurrentUICulture.Name;

        /// <summary>
        /// nP sets how many rows each flow grid gets. warm and dur are written as period lengths,
        /// and nRun, nP, warm, dur, tBeg and tEnd form the 1000 record of htss.txt.
        /// </summary>
        public Setting setting = new Setting(4, 2, 180, 1200);
        /// <summary>
        /// Each Left list feeds link 610 and each Right list feeds link 611 in AddLinkLines; Right
        /// lists are written only while chkRightTurnOn is checked.
        /// </summary>
        public List<Detectors> detectors = new List<Detectors>();
        public List<DependentLane> shortLanesLeft = new List<DependentLane>();
        public List<DependentLane> shortLanesRight = new List<DependentLane>();
        public List<Elevation> elevationLeft = new List<Elevation>();
        public List<Elevation> elevationRight = new List<Elevation>();
        public List<Slope> slopeLeft = new List<Slope>();
        public List<Slope> slopeRight = new List<Slope>();
        public List<ReservedLane> reservedLaneLeft = new List<ReservedLane>();
        public List<ReservedLane> reservedLaneRight = new List<ReservedLane>();
        public List<HOVLane> HOVLaneLeft = new List<HOVLane>();
        public List<HOVLane> HOVLaneRight = new List<HOVLane>();
        public SlopeSelection slopeSelection = SlopeSelection.Elevation;

        /// <summary>第N次執行模擬：1~50為遞增流量，51為各時段需求流量</summary>
        int N = 0;
        string LosValue1 = "";
        string LosValue2 = "";
        /// <summary>螢幕DPI縮放比例(%)</summary>
        int intPercent = 100;
        /// <summary>每次模擬的輸入與輸出流量</summary>
        List<List<string>> AnalysisList = new List<List<string>>();

        /// <summary>1：啟用節線611；2：不啟用</summary>
        int RightTurnOn
        {
            // The setter checks the box for any value except 2, so 0 or 1 both turn link 611 on.
            get { return chkRightTurnOn.Checked ? 1 : 2; }
            set { chkRightTurnOn.Checked = (value != 2); }
        }

        /// <summary>0：不開放路肩；1：開放路肩行駛</summary>
        int ShoulderLeftType
        {
            get { return chkShoulderLeft.Checked ? 1 : 0; }
            // Only 1 checks the box; any other value, such as 2, leaves the shoulder closed.
            set { chkShoulderLeft.Checked = (value == 1); }
        }

        int ShoulderRightType
        {
            get { return chkShoulderRight.Checked ? 1 : 0; }
            set { chkShoulderRight.Checked = (value == 1); }
        }
        #endregion

        #region 建構式
        public FrmComplicatedAnalysis(Form frmParent)
        {//開新檔時呼叫
            // Creates the form for a new analysis; Load finds no file under the designer title and
            // renames the window FREEWAY_111.
            InitializeComponent();
            MdiParent = frmParent;
            Ini();
        }

        public FrmComplicatedAnalysis(string strPath, Form frmParent)
        {//開啟檔案時帶入檔名呼叫
            InitializeComponent();
            MdiParent = frmParent;
            Ini();
            if (strPath.Length > 0)
            {
                // The window title doubles as the file path, which Load opens and
                // SaveSimulationFiles uses to name its output files; an empty path leaves the
                // designer title.
                this.Text = strPath;
            }
        }

        private void Ini()
        {
            using (Graphics g = this.CreateGraphics())
            {
                // Converts DPI to a percentage of the 96-DPI baseline; for example, 144 DPI gives
                // 144*100/96 = 150.
                intPercent = (int)(g.DpiX * 100 / 96);
            }
            // Selecting index 0 needs each speed-limit combo to already hold items, because
            // WinForms throws ArgumentOutOfRangeException on an empty list.
            cboSpeedLimit1Left.SelectedIndex = 0;
            cboSpeedLimit2Left.SelectedIndex = 0;
            cboSpeedLimit1Right.SelectedIndex = 0;
            cboSpeedLimit2Right.SelectedIndex = 0;
            // The grids are built from the default setting here; the setting dialog can call this
            // public method again to rebuild them.
            setting601And602GridViews();
        }
        #endregion

        #region 事件
        private void FrmComplicatedAnalysis_Load(object sender, EventArgs e)
        {
            tabs.SelectedTab = tabAnalysis;
            // Reads a saved analysis only when the title names an existing file; otherwise the
            // title is reset.
            if (File.Exists(this.Text))
            {
                ReadFREEWAYFiles(this.Text);
            }
            else
            {
                this.Text = "FREEWAY_111";
            }
        }

        private void btnSimulationSetting_Click(object sender, EventArgs e)
        {
            SimulationSetting frm = new SimulationSetting(this, setting, detectors, nudAlenLeft.Value.ToString());
            frm.ShowDialog();
        }

        private void btnSelection1Left_Click(object sender, EventArgs e)
        {
            Selection1 frm = new Selection1(this, true, shortLanesLeft, nudAlenLeft.Value.ToString(), nudNfastLeft.Value.ToString(), chkShoulderLeft.Checked);
            frm.ShowDialog();
        }

        private void btnSelection1Right_Click(object sender, EventArgs e)
        {
            Selection1 frm = new Selection1(this, false, shortLanesRight, nudAlenRight.Value.ToString(), nudNfastRight.Value.ToString(), chkShoulderRight.Checked);
            frm.ShowDialog();
        }

        private void btnSelection3Left_Click(object sender, EventArgs e)
        {
            ShowSelection3(true, shortLanesLeft, (double)nudAlenLeft.Value, (int)nudNfastLeft.Value, reservedLaneLeft, HOVLaneLeft);
        }

        private void btnSelection3Right_Click(object sender, EventArgs e)
        {
            ShowSelection3(false, shortLanesRight, (double)nudAlenRight.Value, (int)nudNfastRight.Value, reservedLaneRight, HOVLaneRight);
        }

        private void ShowSelection3(bool selectedLeft, List<DependentLane> shortLanes, double alen, int nfast, List<ReservedLane> reservedLanes, List<HOVLane> hovLanes)
        {
            Selection3 frm;
            // The overload that also takes the HOV lanes is chosen only when reserved lanes exist;
            // with no reserved lanes, HOV entries are not passed to the dialog.
            if (reservedLanes.Count > 0)
            {
                frm = new Selection3(this, shortLanes.Count, shortLanes, alen, nfast, selectedLeft, reservedLanes, hovLanes);
            }
            else
            {
                frm = new Selection3(this, shortLanes.Count, shortLanes, alen, nfast, selectedLeft);
            }
            frm.ShowDialog();
        }

        private void btnSelection4Left_Click(object sender, EventArgs e)
        {
            ShowSelection4(true, elevationLeft, slopeLeft, nudAlenLeft.Value.ToString());
        }

        private void btnSelection4Right_Click(object sender, EventArgs e)
        {
            ShowSelection4(false, elevationRight, slopeRight, nudAlenRight.Value.ToString());
        }

        private void ShowSelection4(bool selectedLeft, List<Elevation> elevations, List<Slope> slopes, string alen)
        {
            Selection4 frm;
            // Elevation points take precedence: slopes are offered only when there are no
            // elevation points, and the dialog opens empty when both lists are empty.
            if (elevations.Count > 0)
            {
                frm = new Selection4(this, selectedLeft, elevations, alen);
            }
            else if (slopes.Count > 0)
            {
                frm = new Selection4(this, selectedLeft, slopes, alen);
            }
            else
            {
                frm = new Selection4(this, selectedLeft, alen);
            }
            frm.ShowDialog();
        }

        /// <summary>模擬程式未輸出任何訊息即結束</summary>
        private void HTSS_Exited(object sender, EventArgs e)
        {
            // Only logs the event; the form state is unchanged.
            SysFuns.WriteErrLog(new Exception("HTSS_FREEWAY_111.exe exited without output."), SysFuns.THCSModules.FREEWAY_111, "HTSS_Exited");
        }
        #endregion

        #region 模擬分析
        /// <summary>檢查輸入後寫入模擬輸入檔，以遞增流量執行50次模擬繪製流量圖，再以各時段需求流量執行第51次模擬取得分析結果</summary>
        private void btnAnalysis_Click(object sender, EventArgs e)
        {
            // Validation runs before anything is written. The 602 grid is checked only when link
            // 611 is enabled, so its contents are ignored otherwise.
            if (!CheckPeriodFlows(dgv601) || (chkRightTurnOn.Checked && !CheckPeriodFlows(dgv602)))
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            SetQ15eAndQmax(dgv601, nudNfastLeft, nudCapLeft, chkShoulderLeft, txtQ15e, txtQmax);
            if (chkRightTurnOn.Checked)
            {
                SetQ15eAndQmax(dgv602, nudNfastRight, nudCapRight, chkShoulderRight, textBox9, textBox7);
            }

            WriteHtssFile();
            AnalysisList.Clear();
            chart1.Series[0].Points.Clear();
            chart1.Series[1].Points.Clear();
            // Each step is 1/50 of 120% of the link's total capacity, rounded up. For example,
            // with 2 lanes at 1850: 3700*1.2/50 = 88.8, which becomes 89, so run 50 uses 4450.
            // step2 is computed even when link 611 is off, but it is used only when it is on.
            double step1 = Math.Ceiling((double)(nudNfastLeft.Value * nudCapLeft.Value) * 1.2 / 50);
            double step2 = Math.Ceiling((double)(nudNfastRight.Value * nudCapRight.Value) * 1.2 / 50);
            for (N = 1; N <= 50; N++)
            {
                // Every result is kept in AnalysisList, 50 in all. Element 1 is plotted as series
                // 0 against step1*N, and element 3 as series 1 against step2*N. A result that is
                // too short or not numeric adds no chart point.
                List<string> res = chkRightTurnOn.Checked ? Change_RunEXE((step1 * N).ToString(), (step2 * N).ToString()) : Change_RunEXE((step1 * N).ToString());
                AnalysisList.Add(res);
                double flow;
                if (res.Count > 1 && double.TryParse(res[1], out flow))
                {
                    chart1.Series[0].Points.AddXY(step1 * N, flow);
                }
                if (res.Count > 3 && double.TryParse(res[3], out flow))
                {
                    chart1.Series[1].Points.AddXY(step2 * N, flow);
                }
            }

            //以各時段需求流量執行
            N = 51;
            WriteHtssFile();
            // Cell 1 of the last row holds that period's demand flow, which drives the final run.
            string demand1 = dgv601.Rows[dgv601.Rows.Count - 1].Cells[1].Value.ToString();
            if (chkRightTurnOn.Checked)
            {
                RunEXE(demand1, dgv602.Rows[dgv602.Rows.Count - 1].Cells[1].Value.ToString());
            }
            else
            {
                RunEXE(demand1);
            }
            // Copies Htssout.txt, so that file must exist in userAppPath by now, or File.Copy
            // throws before the cursor is reset.
            SaveSimulationFiles();
            this.Cursor = Cursors.Default;
        }

        /// <summary>各時段流率為1~9999，車種比例為0~100且總和為100</summary>
        private bool CheckPeriodFlows(DataGridView dgv)
        {
            // Rows are checked in order, and the first bad value shows one message and stops. Cell
            // 1 is the flow (1 to 9999), and cells 2 to 6 are five vehicle shares (0 to 100 each)
            // whose sum must equal 100 exactly, as in 60+20+10+5+5.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                double flow, value, sum = 0;
                if (row.Cells[1].Value == null || !double.TryParse(row.Cells[1].Value.ToString(), out flow) || flow < 1 || flow > 9999)
                {
                    MessageBox.Show(userUICulture == "zh-TW" ? "流率欄位為正整數，值域1~9999，請重新輸入。" : "Flow of each nodes need to be a positive integer between 1 to 9999.");
                    return false;
                }
                for (int i = 2; i <= 6; i++)
                {
                    if (row.Cells[i].Value == null || !double.TryParse(row.Cells[i].Value.ToString(), out value) || value < 0 || value > 100)
                    {
                        MessageBox.Show(userUICulture == "zh-TW" ? "節點的車種比例欄位為0或正整數，值域0~100，請重新輸入。" : "Node setting error: % of every vehicle type must be a nonnegative integer.");
                        return false;
                    }
                    sum += value;
                }
                if (sum != 100)
                {
                    MessageBox.Show(userUICulture == "zh-TW" ? "各時段車種比例總和應等於100%，請重新輸入。" : "The total percentage of vehicle types in each period should be equal to 100%.");
                    return false;
                }
            }
            return true;
        }

        /// <summary>以最後時段的需求流量與車種比例計算每車道小車當量流率(Q15e)，容量(Qmax)為每車道容量</summary>
        private void SetQ15eAndQmax(DataGridView dgv, NumericUpDown nudNfast, NumericUpDown nudCap, CheckBox chkShoulder, TextBox txtQ15e, TextBox txtQmax)
        {
            // Only the last period is used. Its flow is truncated to an integer, so 1500.7 becomes
            // 1500. Cells 3+4 and 5+6 are summed into two vehicle groups, and cell 2 is not passed
            // to getQe.
            DataGridViewRow row = dgv.Rows[dgv.Rows.Count - 1];
            int q60 = (int)double.Parse(row.Cells[1].Value.ToString());
            double psu = double.Parse(row.Cells[3].Value.ToString()) + double.Parse(row.Cells[4].Value.ToString());     //大客車、大貨車
            double pt4 = double.Parse(row.Cells[5].Value.ToString()) + double.Parse(row.Cells[6].Value.ToString());     //半聯結車、全聯結車
            // The last argument is true when the shoulder is closed.
            txtQ15e.Text = FreeWayFuns.getQe((int)nudNfast.Value, q60, 1, psu, pt4, 1.1, 1.4, !chkShoulder.Checked).ToString();
            txtQmax.Text = nudCap.Value.ToString();
        }

        /// <summary>寫入模擬輸入檔 htss.txt：模擬設定、節線幾何、相依車道、坡度、保留/專用道、偵測器及各時段流量</summary>
        private void WriteHtssFile()
        {
            List<string> lines = new List<string>();
            // The header carries the case name: a title of C:\data\Case1.txt gives Case1.
            lines.Add("HTSS_FREEWAY_111 " + Path.GetFileNameWithoutExtension(this.Text));
            lines.Add(string.Join(" ", "1000", setting.nRun, setting.nP, setting.warm, setting.dur, setting.tBeg, setting.tEnd));
            AddLinkLines(lines, "610", nudAlenLeft, nudNfastLeft, nudWidLeft, nudShrLeft, chkShoulderLeft, cboSpeedLimit1Left, nudVsuLeft, cboSpeedLimit2Left, nudCapLeft, nudVcLeft, shortLanesLeft, elevationLeft, slopeLeft, reservedLaneLeft, HOVLaneLeft);
            if (chkRightTurnOn.Checked)
            {
                AddLinkLines(lines, "611", nudAlenRight, nudNfastRight, nudWidRight, nudShrRight, chkShoulderRight, cboSpeedLimit1Right, nudVsuRight, cboSpeedLimit2Right, nudCapRight, nudVcRight, shortLanesRight, elevationRight, slopeRight, reservedLaneRight, HOVLaneRight);
            }
            foreach (Detectors detector in detectors)
            {
                // One 2600 record per detector, in list order, ahead of the 5555 record and the
                // period records.
                lines.Add("2600 " + detector.distance);
            }
            lines.Add("5555 30");
            AddPeriodLines(lines, "610", dgv601);
            if (chkRightTurnOn.Checked)
            {
                AddPeriodLines(lines, "611", dgv602);
            }
            // htss.txt sits at a fixed path under userAppPath and is overwritten on every call.
            File.WriteAllLines(SysFuns.userAppPath + "\\htss.txt", lines);
        }

        private void AddLinkLines(List<string> lines, string link, NumericUpDown nudAlen, NumericUpDown nudNfast, NumericUpDown nudWid, NumericUpDown nudShr, CheckBox chkShoulder, ComboBox cboSpeedLimit1, NumericUpDown nudVsu, ComboBox cboSpeedLimit2, NumericUpDown nudCap, NumericUpDown nudVc,
            List<DependentLane> shortLanes, List<Elevation> elevations, List<Slope> slopes, List<ReservedLane> reservedLanes, List<HOVLane> hovLanes)
        {
            // string.Join writes each value through ToString, so the decimal control values follow
            // the current culture's number format, and a combo with no selection contributes an
            // empty field.
            lines.Add(string.Join(" ", "2000", link, nudNfast.Value, nudAlen.Value, nudWid.Value, nudShr.Value, chkShoulder.Checked ? 1 : 0, cboSpeedLimit1.SelectedItem, nudVsu.Value, cboSpeedLimit2.SelectedItem, nudCap.Value, nudVc.Value));
            foreach (DependentLane lane in shortLanes)
            {
                // Shoulder-type dependent lanes are flagged 1, and every other type is flagged 0.
                lines.Add(string.Join(" ", "2100", link, lane.iType == DependentLaneType.Shoulder ? 1 : 0, lane.startPoint, lane.endPoint, lane.laneNumbers, lane.laneWidth));
            }
            foreach (Elevation elevation in elevations)
            {
                lines.Add(string.Join(" ", "2200", link, elevation.start, elevation.elevation));
            }
            foreach (Slope slope in slopes)
            {
                lines.Add(string.Join(" ", "2300", link, slope.start, slope.end, slope.slope));
            }
            foreach (ReservedLane lane in reservedLanes)
            {
                // The lane type and control way enums are written as their integer values.
                lines.Add(string.Join(" ", "2400", link, (int)lane.laneType, (int)lane.controlWay, lane.startPoint, lane.endPoint, getCarType(lane.carType1), getCarType(lane.carType2), getCarType(lane.carType3)));
            }
            foreach (HOVLane lane in hovLanes)
            {
                lines.Add(string.Join(" ", "2500", link, (int)lane.laneType, getCarType(lane.carType1), getCarType(lane.carType2), getCarType(lane.carType3), lane.Car, lane.TourBus, lane.OtherCar, lane.ComeIn, lane.Leave));
            }
        }

        /// <summary>每時段一列：節線 1 時段 流率 小型車 大客車 大貨車 半聯結車 全聯結車(%) 時段長度(秒)</summary>
        private void AddPeriodLines(List<string> lines, string link, DataGridView dgv)
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                DataGridViewCellCollection cells = dgv.Rows[i].Cells;
                // The first row is the warm-up period and takes setting.warm as its length; every
                // later row takes setting.dur. For example, with nP = 4 the lengths are warm, dur,
                // dur, dur, with period numbers 1 to 4.
                lines.Add(string.Join(" ", link, 1, i + 1, cells[1].Value, cells[2].Value, cells[3].Value, cells[4].Value, cells[5].Value, cells[6].Value, i == 0 ? setting.warm : setting.dur));
            }
        }

        /// <summary>保存模擬輸入、輸出檔與流量圖，供檢視模擬檔案及報表使用</summary>
        private void SaveSimulationFiles()
        {
            string strAnalysisName = Path.GetFileNameWithoutExtension(this.Text);
            string strDataPath = SysFuns.ModuleDataPath(SysFuns.THCSModules.FREEWAY_111);
            // All three outputs are named after the title's file name (name.txt, name_Htssout.txt
            // and name.jpg) and overwrite earlier ones.
            File.Copy(SysFuns.userAppPath + "\\htss.txt", strDataPath + "\\" + strAnalysisName + ".txt", true);
            File.Copy(SysFuns.userAppPath + "\\Htssout.txt", strDataPath + "\\" + strAnalysisName + "_Htssout.txt", true);
            chart1.SaveImage(strDataPath + "\\" + strAnalysisName + ".jpg", ChartImageFormat.Jpeg);
            // Calls the Activated handler directly so the form refreshes from the newly saved
            // files.
            FrmComplicatedAnalysis_Activated(this, EventArgs.Empty);
        }
        #endregion

        #region 函數與方法
        /// <summary>依模擬設定的時段數重建節線610、611的流量表格，第一列為熱機時段</summary>
        public void setting601And602GridViews()
        {
            // Both grids are rebuilt even when link 611 is off, and Rows.Clear discards any flows
            // already typed.
            foreach (DataGridView dgv in new DataGridView[] { dgv601, dgv602 })
            {
                dgv.Rows.Clear();
                for (int i = 0; i < setting.nP; i++)
                {
                    dgv.Rows.Add();
                    if (i == 0)
                    {
                        dgv.Rows[i].Cells[0].Value = userUICulture == "zh-TW" ? "熱機時段!" : "Warm-up";
                    }
                    else
                    {
                        // Later rows are labelled with their 1-based position, so nP = 4 gives
                        // Warm-up, 2, 3, 4.
                        dgv.Rows[i].Cells[0].Value = i + 1;
                    }
                }
            }
        }
        #endregion
    }
}
