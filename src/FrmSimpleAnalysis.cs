/*
 * A Windows Forms MDI child that analyses one freeway basic segment. It turns hourly demand,
 * peak-hour factor, vehicle mix and passenger-car equivalents into an equivalent per-lane flow
 * (Q15e). It then looks up a lane capacity (Qmax) from lane count, shoulder choice and free-flow
 * speed, and grades level of service as a V/C letter plus a speed-index digit. Input events feed
 * CheckAutoAnalysis, so in the parent's auto mode every edit reruns the analysis; otherwise the
 * Analysis button does. Form state round-trips through an .mmx XML file packed in a zip, and
 * BindHtml fills an HTML template for the report tab. Run and plan modes each keep their own input
 * snapshot in setSaveRun and setSavePlan.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using THCSCommon;
using Ionic.Zip;
using System.Xml;
using System.Globalization;
using System.Threading;

namespace FREEWAY_111
{
    public partial class FrmSimpleAnalysis : Form
    {
        /// <summary>
        /// Captured once when the form is built; the literal "zh-TW" picks Chinese messages and
        /// units, and any other culture name gets English text.
        /// </summary>
        private string userUICulture = Thread.CurrentThread.CurrentUICulture.Name;
        /// <summary>
        /// Maps the two mode radio buttons to an integer: 1 = operation (rdoRun), 2 = planning
        /// (rdoPlan), 0 if neither is checked.
        /// </summary>
        public int AnalysisType
        {
            get
            {
                // rdoRun is tested first, so if both read checked the result is 1.
                int result = 0;
                if (rdoRun.Checked)
                {
                    result = 1;
                }
                else if (rdoPlan.Checked)
                {
                    result = 2;
                }
                return result;
            }
            set
            {
                // Values other than 1 and 2 leave both buttons untouched. Checking rdoPlan fires
                // rdoPlan_CheckedChanged, which swaps in the other mode's saved inputs.
                switch (value)
                {
                    case 1:
                        rdoRun.Checked = true;
                        break;
                    case 2:
                        rdoPlan.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 0無路肩；1外側路肩；2內外均有路肩
        /// </summary>
        public int ShoulderType
        {
            // Reads 1 when radioButton1 is checked, 2 when radioButton2 is checked, and 0 when
            // neither is.
            get
            {
                int result = 0;
                if (radioButton1.Checked)
                {
                    result = 1;
                }
                else if (radioButton2.Checked)
                {
                    result = 2;
                }
                return result;
            }
            set
            {
                // Only 1 and 2 change the buttons; 0 or any other value is ignored, so loading a
                // stored 0 keeps the current choice.
                switch (value)
                {
                    case 1:
                        radioButton1.Checked = true;
                        break;
                    case 2:
                        radioButton2.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 設定儲存 class
        /// </summary>
        public struct SetSave
        {
            /// <summary>
            /// Snapshot of every analysis input for one mode, taken and restored by
            /// rdoPlan_CheckedChanged; the speed fields hold combo-box indexes, not speeds.
            /// </summary>
            public int lane;
            public double laneWidth;
            public double shoulderWidth;
            public bool outerShoulder;
            public bool bothShoulders;
            public int speedLimit;
            public int flowSpeed;
            public int q60;
            public double phf;
            public double rate;
            public double esu;
            public double et4;
            public double pc;
            public double psu;
            public double pt4;
            /// <summary>
            /// Copies each argument into the field of the same name, in the same order the form's
            /// controls are read in rdoPlan_CheckedChanged.
            /// </summary>
            public SetSave(int lane, double laneWidth, double shoulderWidth, bool outerShoulder, bool bothShoulders, int speedLimit, int flowSpeed, int q60, double phf, double rate, double esu, double et4, double pc, double psu, double pt4)
            {
                this.lane = lane;
                this.laneWidth = laneWidth;
                this.shoulderWidth = shoulderWidth;
                this.outerShoulder = outerShoulder;
                this.bothShoulders = bothShoulders;
                this.speedLimit = speedLimit;
                this.flowSpeed = flowSpeed;
                this.q60 = q60;
                this.phf = phf;
                this.rate = rate;
                this.esu = esu;
                this.et4 = et4;
                this.pc = pc;
                this.psu = psu;
                this.pt4 = pt4;
            }
        }
        /// <summary>
        /// Inputs last used in operation mode. rdoPlan_CheckedChanged clears it before adding, so
        /// it holds at most one entry.
        /// </summary>
        public List<SetSave> setSaveRun = new List<SetSave>();
        /// <summary>
        /// Inputs last used in planning mode; it holds at most one entry for the same reason.
        /// </summary>
        public List<SetSave> setSavePlan = new List<SetSave>();
        /// <summary>
        /// Used when no file is opened; the form keeps its designer title and the Load handler then
        /// renames it.
        /// </summary>
        public FrmSimpleAnalysis(Form frmParent)
        {//當沒有開啟或開啟新檔時呼叫
            InitializeComponent();
            MdiParent = frmParent;
            // Setting the speed limit first fires cboSpeedLimit_SelectedIndexChanged, which also
            // sets the flow-speed index; the explicit flow-speed line after it then wins.
            cboSpeedLimit.SelectedIndex = 1;
            cboFlowSpeed.SelectedIndex = 1;
        }
        /// <summary>
        /// The path is stored as the window title, which is how FrmSimpleAnalysis_Load later finds
        /// and reads the file.
        /// </summary>
        public FrmSimpleAnalysis(string strPath, Form frmParent)
        {//當有開啟或開啟新檔時帶入檔名呼叫
            InitializeComponent();
            MdiParent = frmParent;
            cboSpeedLimit.SelectedIndex = 1;
            cboFlowSpeed.SelectedIndex = 1;
            // An empty path leaves the designer title, so Load treats it as a new analysis.
            if (strPath.Length > 0)
            {
                this.Text = strPath;
            }
        }

        /// <summary>
        /// Manual run of the analysis; it refuses to run unless the three vehicle-class percentages
        /// add to 100.
        /// </summary>
        private void btnAnalysis_Click(object sender, EventArgs e)
        {
            // The sum of the decimal values is truncated to int before the comparison, e.g. 60 +
            // 30 + 10 = 100 passes while 60 + 30 + 9 = 99 shows the message.
            int percentageSum = (int)(nudPc.Value + nudPsu.Value + nudPt4.Value);
            if (percentageSum == 100 || (int)nudLane.Value == 0)
            {
                doAnalysis();
            }
            else
            {
                string msg = userUICulture == "zh-TW" ? "路段中各車種比例總和超出或不足100%" : "The total percentage of vehicle proportion should be equal to 100%.";
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Single entry point shared by the button and CheckAutoAnalysis; it delegates to
        /// AnalysisType1.
        /// </summary>
        private void doAnalysis()
        {
            AnalysisType1();
        }

        /// <summary>
        /// Computes and writes every result box in order: Vf, Q15e, Qmax, V/C, then S, U and LOS.
        /// Later steps parse the text written by earlier ones, so the order matters.
        /// </summary>
        private void AnalysisType1()
        {
            // txtVf is later compared against the literal texts "115", "110", "105" and "100" in
            // both the Qmax table and CalculationS.
            txtVf.Text = (String)cboFlowSpeed.SelectedItem;  //自由車流速率
            //Q15
            double q15e;
            // Heavy-vehicle adjustment: factor = 1 + Psu/100·(Esu−1) + Pt4/100·(Et4−1). E.g. Psu
            // 20, Esu 1.4, Pt4 10, Et4 1.4 gives 1 + 0.08 + 0.04 = 1.12.
            if (radioButton1.Checked)
            {//內外側路肩
                // With radioButton1 the adjusted 15-minute flow is spread over lanes + 1. E.g. Q15
                // 2222, factor 1, 2 lanes: 2222 / 3 = 740.67, rounded to 741.
                q15e = Math.Round(double.Parse(lbQ15.Text) * (1 + ((double)nudPsu.Value / 100) * ((double)nudEsu.Value - 1) + ((double)nudPt4.Value / 100) * ((double)nudEt4.Value - 1)) / ((double)nudLane.Value + 1), 0, MidpointRounding.AwayFromZero);
            }
            else
            { //內外側有路肩及無路肩
                // Otherwise it divides by the lane count alone: 2222 / 2 = 1111. Rounding is to
                // whole numbers with halves away from zero.
                q15e = Math.Round(double.Parse(lbQ15.Text) * (1 + ((double)nudPsu.Value / 100) * ((double)nudEsu.Value - 1) + ((double)nudPt4.Value / 100) * ((double)nudEt4.Value - 1)) / (double)nudLane.Value, 0, MidpointRounding.AwayFromZero);
            }
            txtQ15e.Text = q15e.ToString();  //估計出的小車流率

            //設計年之每小時每車道交通量(MSFV)--Qmax
            if (radioButton2.Checked)
            {//內外有側路肩  表6-10,6-11
                // Capacity per lane for radioButton2, by lane count (2, 3, or anything else) and
                // free-flow speed. Each 5 km/h step lowers it by 50.
                if ((int)nudLane.Value == 2)
                {//雙車道
                    // If txtVf matches none of the four texts, no branch assigns txtQmax and it
                    // keeps its previous text, which the V/C step then parses.
                    if (txtVf.Text == "115") { txtQmax.Text = "2050"; }
                    else if (txtVf.Text == "110") { txtQmax.Text = "2000"; }
                    else if (txtVf.Text == "105") { txtQmax.Text = "1950"; }
                    else if (txtVf.Text == "100") { txtQmax.Text = "1900"; }
                }
                else if ((int)nudLane.Value == 3)
                {//三車道
                    if (txtVf.Text == "115") { txtQmax.Text = "2000"; }
                    else if (txtVf.Text == "110") { txtQmax.Text = "1950"; }
                    else if (txtVf.Text == "105") { txtQmax.Text = "1900"; }
                    else if (txtVf.Text == "100") { txtQmax.Text = "1850"; }
                }
                else
                {//四車道以上
                    if (txtVf.Text == "115") { txtQmax.Text = "1950"; }
                    else if (txtVf.Text == "110") { txtQmax.Text = "1900"; }
                    else if (txtVf.Text == "105") { txtQmax.Text = "1850"; }
                    else if (txtVf.Text == "100") { txtQmax.Text = "1800"; }
                }
            }
            else
            {//內外側路肩及無路肩  PHCM
                // Capacity table used whenever radioButton2 is not checked. Two lanes are
                // separated from all higher counts, and the values are lower than the radioButton2
                // table.
                if ((int)nudLane.Value == 2)
                {//雙車道
                    if (txtVf.Text == "115") { txtQmax.Text = "1730"; }
                    else if (txtVf.Text == "110") { txtQmax.Text = "1700"; }
                    else if (txtVf.Text == "105") { txtQmax.Text = "1670"; }
                    else if (txtVf.Text == "100") { txtQmax.Text = "1630"; }
                }
                else
                {//三車道及四車道以上
                    if (txtVf.Text == "115") { txtQmax.Text = "1760"; }
                    else if (txtVf.Text == "110") { txtQmax.Text = "1725"; }
                    else if (txtVf.Text == "105") { txtQmax.Text = "1690"; }
                    else if (txtVf.Text == "100") { txtQmax.Text = "1650"; }
                }
            }
            //VC
            double qmax = Double.Parse(txtQmax.Text);
            // V/C is rounded to two places. E.g. q15e 1111 with Qmax 2000 gives 0.5555, rounded to
            // 0.56, which IntervalVC grades as "C".
            double VC = Math.Round(q15e / Double.Parse(txtQmax.Text), 2, MidpointRounding.AwayFromZero);//需求流量比1
            txtVc.Text = VC.ToString();

            //設計分析==>common第一次計算
            if (rdoPlan.Checked)
            {
                // Planning mode: speed is only estimated when demand does not exceed capacity.
                // Each Qmax value equals the upper bound of the matching curve in CalculationS, so
                // the curve always covers q here.
                if (q15e <= qmax)
                {//需求流量比<1
                    // The warning is hidden but its text is reset, so the generic message is ready
                    // if a later branch shows it.
                    label24.Visible = false;
                    label24.Text = userUICulture == "zh-TW" ? "※ 請注意是否為不穩定車流狀態或受其他因素影響" : "Please note that whether the traffic flow is unstable or affected by other factors.";
                    label25.Visible = false;
                    double U;
                    if (rdoPlan.Checked)
                    {
                        double S = CalculationS();
                        txtS.Text = S.ToString();
                    }
                    // Speed index U = estimated speed / posted speed limit. E.g. S 95.3 with a
                    // limit of 100 gives 0.953, rounded to 0.95, which is grade "1".
                    U = Math.Round((double.Parse(txtS.Text) / double.Parse(cboSpeedLimit.Text)), 2, MidpointRounding.AwayFromZero);  //速率指標
                    txtU.Text = U.ToString();
                    // A speed below 75 overrides the grade with "F-" and shows the instability
                    // warning, whatever V/C and U say.
                    if ((double)nudRate.Value < 75)
                    {//nudRate.Value:速率
                        txtLos.Text = "F-";
                        label24.Visible = true;
                        label24.Text = userUICulture == "zh-TW" ? "※速率小於75公里/小時已為車流不穩定狀態" : "Traffic flow is under unstable situation when the speed is lower than 75kph.";
                    }
                    else
                    {
                        // LOS text is the V/C letter followed by the speed-index digit, e.g. "C" +
                        // "2" gives "C2".
                        string VCLos = IntervalVC(VC);
                        string ULos = IntervalU(U);
                        txtLos.Text = VCLos + ULos;
                    }
                }
                else
                {
                    // Demand exceeds capacity, so both warnings are shown.
                    label24.Visible = true;
                    label25.Visible = true;
                    if ((double)nudRate.Value < 75)
                    {
                        txtLos.Text = "F-";
                        label24.Text = userUICulture == "zh-TW" ? "※速率小於75公里/小時已為車流不穩定狀態" : "Traffic flow is under unstable situation when the speed is lower than 75kph.";
                    }
                    else
                    {
                        // No speed is estimated past capacity, so the speed part is "-" and the S
                        // and U boxes are blanked, e.g. "F-" when V/C exceeds 1.
                        string VCLos = IntervalVC(VC);
                        string ULos = "-";
                        txtLos.Text = VCLos + ULos;
                        if (rdoPlan.Checked)
                        {
                            txtS.Text = "";
                            txtU.Text = "";
                        }
                    }
                }
            }
            else
            {
                // Operation mode: there is no capacity check, and both warnings are hidden.
                label24.Visible = false;
                label24.Text = userUICulture == "zh-TW" ? "※ 請注意是否為不穩定車流狀態或受其他因素影響" : "Please note that whether the traffic flow is unstable or affected by other factors.";
                label25.Visible = false;
                double U;
                // rdoPlan is unchecked on this branch, so S is not recomputed. txtS still holds
                // the speed that nudRate_ValueChanged, the mode switch, or a loaded file wrote
                // there.
                if (rdoPlan.Checked)
                {
                    double S = CalculationS();
                    txtS.Text = S.ToString();
                }
                // E.g. an observed speed of 100 with a limit of 100 gives U 1.00, which is grade
                // "1".
                U = Math.Round((double.Parse(txtS.Text) / double.Parse(cboSpeedLimit.Text)), 2, MidpointRounding.AwayFromZero);  //速率指標
                txtU.Text = U.ToString();

                // Operation mode always combines both grades; a speed below 75 gets no special
                // case here.
                string VCLos = IntervalVC(VC);
                string ULos = IntervalU(U);
                txtLos.Text = VCLos + ULos;
            }//設計分析==>common第一次計算
        }

        /// <summary>
        /// 計算S(q:Q15e,d:Vf)
        /// </summary>
        /// <returns>double</returns>
        private double CalculationS()
        {
            // Stays 0 if the lane, shoulder or speed combination or the flow q has no matching
            // curve, e.g. q above the top of the range.
            double S = 0;
            // Reads the rounded Q15e text that AnalysisType1 has just written, not the unrounded
            // value.
            double q = double.Parse(txtQ15e.Text);
            // Each curve has the form S = a − b / (1 + exp(−(q − c)/d)): speed falls smoothly as
            // flow per lane rises. Two pieces are used per case, split at q = 1500.
            if (radioButton2.Checked)
            {//內外側路肩 表 6-10
                if ((int)nudLane.Value == 2)
                {//雙車道Q15e=0~1500
                    if (txtVf.Text == "115")
                    {
                        // E.g. two lanes, Vf 115, q 1111: exp(−(1111−2162.1)/725.26) ≈ 4.26, so S
                        // = 116.05 − 21.042/5.26 ≈ 112.05, giving 112.0 after rounding to one
                        // decimal.
                        if (q <= 1500)
                        {
                            S = Math.Round((116.05 - (21.042 / (1 + (Math.Exp(-(q - 2162.1) / 725.26))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 2050)
                        {
                            S = Math.Round((113.05 - (33.019 / (1 + (Math.Exp(-(q - 2581.3) / 467.67))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "110")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((110.78 - (19.579 / (1 + (Math.Exp(-(q - 2070.2) / 645.99))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 2000)
                        {
                            S = Math.Round((107.92 - (38.229 / (1 + (Math.Exp(-(q - 2577.8) / 427.41))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "105")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((105.6 - (14.781 / (1 + (Math.Exp(-(q - 1743.2) / 537.84))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1950)
                        {
                            S = Math.Round((100.79 - (18.473 / (1 + (Math.Exp(-(q - 2124.5) / 221.04))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "100")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((100.6 - (17.791 / (1 + (Math.Exp(-(q - 1974.8) / 577.44))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1900)
                        {
                            S = Math.Round((95.76 - (28.001 / (1 + (Math.Exp(-(q - 2136.8) / 173.44))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                } //雙車道 - 內外側路肩
                else if ((int)nudLane.Value == 3)
                {//三車道Q15e=0~1500
                    if (txtVf.Text == "115")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((115.48 - (23.03 / (1 + (Math.Exp(-(q - 2221.6) / 575))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 2000)
                        {
                            S = Math.Round((112.25 - (58.239 / (1 + (Math.Exp(-(q - 2687.6) / 349.41))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "110")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((110.52 - (37.062 / (1 + (Math.Exp(-(q - 2588.3) / 613.77))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1950)
                        {
                            S = Math.Round((106.54 - (21.263 / (1 + (Math.Exp(-(q - 2161.7) / 256.29))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "105")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((105.41 - (23.378 / (1 + (Math.Exp(-(q - 2078.5) / 518.01))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1900)
                        {
                            S = Math.Round((102.12 - (34.835 / (1 + (Math.Exp(-(q - 2351.1) / 330.58))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "100")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((100.4 - (16.816 / (1 + (Math.Exp(-(q - 1855) / 499.06))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1850)
                        {
                            S = Math.Round((96.45 - (41.506 / (1 + (Math.Exp(-(q - 2236.6) / 227.55))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                }//三車道 - 內外側路肩
                else
                {//四車道Q15e=0~1500
                    if (txtVf.Text == "115")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((115.28 - (13.69 / (1 + (Math.Exp(-(q - 1679.7) / 422.87))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1950)
                        {
                            S = Math.Round((112.11 - (18.104 / (1 + (Math.Exp(-(q - 2078) / 288.36))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "110")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((110.29 - (12.158 / (1 + (Math.Exp(-(q - 1562.8) / 413.03))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1900)
                        {
                            S = Math.Round((108.92 - (39.217 / (1 + (Math.Exp(-(q - 2464.3) / 458.29))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "105")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((105.34 - (13.281 / (1 + (Math.Exp(-(q - 1595.4) / 423.72))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1850)
                        {
                            S = Math.Round((101.03 - (12.298 / (1 + (Math.Exp(-(q - 1858.1) / 184.22))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "100")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((100.34 - (14.082 / (1 + (Math.Exp(-(q - 1697.6) / 450.87))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1800)
                        {
                            S = Math.Round((95.57 - (20.163 / (1 + (Math.Exp(-(q - 1927.7) / 131.33))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                }//四車道 - 內外側路肩
            }
            else
            {//無路肩 表 6-11
                // When radioButton2 is not checked, the two-lane pieces split at 1500 and end at
                // the no-shoulder Qmax values, e.g. 1730 at Vf 115.
                if ((int)nudLane.Value == 2)
                {//雙車道Q15e=0~1200
                    if (txtVf.Text == "115")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((117.17 - (37.722 / (1 + (Math.Exp(-(q - 2105.2) / 751.3))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1730)
                        {
                            S = Math.Round((110.01 - (23.71 / (1 + (Math.Exp(-(q - 1947.9) / 309.48))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "110")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((111.62 - (31.37 / (1 + (Math.Exp(-(q - 1839.4) / 634.26))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1700)
                        {
                            S = Math.Round((104.32 - (18.464 / (1 + (Math.Exp(-(q - 1794.7) / 246.49))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "105")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((106.73 - (30.714 / (1 + (Math.Exp(-(q - 1746.1) / 611.5))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1670)
                        {
                            S = Math.Round((99.65 - (33.186 / (1 + (Math.Exp(-(q - 2015.8) / 298.08))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "100")
                    {
                        if (q <= 1500)
                        {
                            S = Math.Round((101.32 - (32.721 / (1 + (Math.Exp(-(q - 1812.8) / 567.22))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1500 && q <= 1630)
                        {
                            S = Math.Round((92.898 - (18.886 / (1 + (Math.Exp(-(q - 1759.1) / 177.7))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                }//雙車道 - 無路肩
                else
                {//三車道及四車道以上Q15e=0~1200
                    // For three or more lanes without radioButton2 the split is at 1200 rather
                    // than 1500. The upper bounds again equal the Qmax table (1760, 1725, 1690,
                    // 1650).
                    if (txtVf.Text == "115")
                    {
                        // E.g. Vf 115, q 741: exp(−(741−2056.3)/609.89) ≈ 8.65, so S = 115.95 −
                        // 28.104/9.65 ≈ 113.04, giving 113.0.
                        if (q <= 1200)
                        {
                            S = Math.Round((115.95 - (28.104 / (1 + (Math.Exp(-(q - 2056.3) / 609.89))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1200 && q <= 1760)
                        {
                            S = Math.Round((111.11 - (20.671 / (1 + (Math.Exp(-(q - 1774.2) / 172.06))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "110")
                    {
                        if (q <= 1200)
                        {
                            S = Math.Round((110.48 - (18.225 / (1 + (Math.Exp(-(q - 1552.2) / 429.93))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1200 && q <= 1725)
                        {
                            S = Math.Round((106.75 - (41.406 / (1 + (Math.Exp(-(q - 1992.9) / 261.38))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "105")
                    {
                        if (q <= 1200)
                        {
                            S = Math.Round((105.34 - (21.742 / (1 + (Math.Exp(-(q - 1495.2) / 358.76))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1200 && q <= 1690)
                        {
                            S = Math.Round((102.47 - (49.644 / (1 + (Math.Exp(-(q - 2091.5) / 358.01))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (txtVf.Text == "100")
                    {
                        if (q <= 1200)
                        {
                            S = Math.Round((100.26 - (23.419 / (1 + (Math.Exp(-(q - 1511.3) / 337.26))))), 1, MidpointRounding.AwayFromZero);
                        }
                        else if (q > 1200 && q <= 1650)
                        {
                            S = Math.Round((99.066 - (146.832 / (1 + (Math.Exp(-(q - 2677.6) / 456.8))))), 1, MidpointRounding.AwayFromZero);
                        }
                    }
                }//四車道 - 無路肩
            }
            // Rounded to one decimal; the caller writes it straight into txtS.
            return S;
        }

        /// <summary>
        /// Grades the speed index into "1" (U ≥ 0.9) through "6" (U &lt; 0.2); lower bands are 0.2
        /// wide and the top two are 0.1 wide.
        /// </summary>
        private string IntervalU(double U)
        {
            string Des = "";
            // Lower bounds are inclusive. E.g. U 0.8 gives "2" and U 0.9 gives "1"; anything at or
            // above 0.9, including values over 1, is "1".
            if (U < 0.2) { Des = "6"; }
            else if (U >= 0.2 && U < 0.4) { Des = "5"; }
            else if (U >= 0.4 && U < 0.6) { Des = "4"; }
            else if (U >= 0.6 && U < 0.8) { Des = "3"; }
            else if (U >= 0.8 && U < 0.9) { Des = "2"; }
            else { Des = "1"; }
            return Des;
        }
        /// <summary>
        /// Grades V/C into letters A to F. Upper bounds are inclusive: 0.25 is still A, 1.00 is
        /// still E, and anything above 1 is F.
        /// </summary>
        private string IntervalVC(double VC)
        {
            string Des = "";
            if (VC <= 0.25) { Des = "A"; }
            else if (VC > 0.25 && VC <= 0.50) { Des = "B"; }
            else if (VC > 0.50 && VC <= 0.80) { Des = "C"; }
            else if (VC > 0.80 && VC <= 0.90) { Des = "D"; }
            else if (VC > 0.90 && VC <= 1) { Des = "E"; }
            else { Des = "F"; }
            return Des;
        }

        /// <summary>
        /// 檢查是否自動進行分析
        /// </summary>
        private void CheckAutoAnalysis()
        {
            // A direct cast. When the form has no MDI parent the result is null and nothing runs.
            frmMain frmMain = (frmMain)MdiParent;
            if (frmMain != null)
            {
                // Only the parent's auto mode triggers a rerun; in manual mode the value-changed
                // handlers just update state and wait for btnAnalysis.
                if (frmMain.IsAutoMode)
                {//選取專案或設定項目時，自動進行分析
                    doAnalysis();
                }
            }
        }

        #region 事件程式
        /// <summary>
        /// Runs once when the form is shown: it chooses the start tab, syncs the button with the
        /// parent's mode, then loads the file named by the title.
        /// </summary>
        private void FrmSimpleAnalysis_Load(object sender, EventArgs e)
        {//載入
            tabs.SelectedTab = tabAnalysis;
            CheckAutoMode(MdiParent);
            // The constructor put the file path in Text. If that names an existing file its
            // contents are loaded; otherwise the window is titled FREEWAY_111, which BindHtml then
            // uses as the report file name.
            if (System.IO.File.Exists(this.Text))
            {
                ReadFREEWAYFiles(this.Text);
            }
            else
            {
                this.Text = "FREEWAY_111";
            }
        }
        /// <summary>
        /// Reads the mode from the form's MdiParent property rather than the parameter it receives,
        /// and dereferences it without a null check.
        /// </summary>
        private void CheckAutoMode(Form mdiParent)
        {
            frmMain frmMain = (frmMain)MdiParent;
            if (frmMain.IsAutoMode)
            {//如果是自動模式 則停用btnAnalysis
                btnAnalysis.Enabled = false;
            }
            else
            {
                btnAnalysis.Enabled = true;
            }
        }

        /// <summary>
        /// Shared Leave handler for the numeric inputs. It forces a typed but uncommitted value
        /// through the control's normal Value path.
        /// </summary>
        private void inputControllers_Leave(object sender, EventArgs e)
        {
            Type typeController = sender.GetType();
            if (typeController == typeof(NumericUpDown))
            {
                // Stepping away and back leaves the value where it was but makes the control parse
                // its edit text and raise ValueChanged. At the maximum it steps down first so the
                // first step is not clamped.
                if (((NumericUpDown)sender).Value == ((NumericUpDown)sender).Maximum)
                {
                    ((NumericUpDown)sender).DownButton();
                    ((NumericUpDown)sender).UpButton();
                }
                else
                {
                    ((NumericUpDown)sender).UpButton();
                    ((NumericUpDown)sender).DownButton();
                }
            }
            else if (typeController == typeof(TextBox))
            {
                // Empty text boxes fall back to their Tag; this needs a Tag to be set, or ToString
                // is called on null.
                if (((TextBox)sender).Text == "") ((TextBox)sender).Text = ((TextBox)sender).Tag.ToString();
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Derives the 15-minute peak flow from the hourly volume and the peak-hour factor whenever
        /// either one changes.
        /// </summary>
        private void CalcQ15_GroupValueChanged(object sender, EventArgs e)
        {
            if (nudPhf.Value != 0)
            {
                // Q15 = Q60 / PHF with decimal division, rounded to whole vehicles. E.g. 2000 /
                // 0.9 = 2222.22, giving 2222.
                lbQ15.Text = Math.Round((nudQ60.Value / nudPhf.Value), 0, MidpointRounding.AwayFromZero).ToString();
            }
            else
            {
                // PHF can be 0 because nudPhf has no minimum above 0; the text then becomes the
                // culture's infinity string instead of a division error.
                lbQ15.Text = double.PositiveInfinity.ToString();//非數位
            }

            // Runs after lbQ15 is updated, because AnalysisType1 parses lbQ15.Text.
            CheckAutoAnalysis();
        }


        /// <summary>
        /// The report is rebuilt every time its tab is opened, so it always shows the current field
        /// values.
        /// </summary>
        private void tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabs.SelectedTab == tabReport)
            {//bindhtml
                BindHtml();
            }
        }
        /// <summary>
        /// Loads an HTML template, inserts each value right after its id="…"&gt; marker, saves the
        /// result under the module data folder and shows it in the browser control.
        /// </summary>
        public void BindHtml()
        {
            this.Cursor = Cursors.WaitCursor;
            frmMain frmMain = (frmMain)MdiParent;
            //輸入路徑並檢視樣本檔是否存在判讀存在檔目錄
            string mmsFilename = System.IO.File.Exists(this.Text) ? Path.GetFileNameWithoutExtension(this.Text) : this.Text;
            // The template is chosen by mode (SAR for operation, SAP for planning) and by
            // language.
            string strPath = THCSCommon.SysFuns.appPath;
           
                // This test keys on the two-letter language "en", while the unit and label texts
                // below key on userUICulture not being "zh-TW".
                if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en")
                {
                    if (rdoRun.Checked)
                    {
                        strPath += @"\Temp\FREEWAY_111\SARTemp_en.htm";
                    }
                    else
                    {
                        strPath += @"\Temp\FREEWAY_111\SAPTemp_en.htm";
                    }
                }
                else
                {
                    if (rdoRun.Checked)
                    {
                        strPath += @"\Temp\FREEWAY_111\SARTemp.htm";
                    }
                    else
                    {
                        strPath += @"\Temp\FREEWAY_111\SAPTemp.htm";
                    }
                }
            
            // Read with the system default code page, and written back later with the same
            // encoding.
            StreamReader SR = new StreamReader(strPath, Encoding.Default);
            string strHTML = SR.ReadToEnd();
            SR.Close();

            //tab-info資訊
            string strTitle = "id=\"txtPeople\">";
            // Insert returns a new string and each marker is searched for again, so the fields can
            // be filled in any order. Free-text fields are HTML-encoded; computed and numeric
            // values are inserted as they are.
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, System.Net.WebUtility.HtmlEncode(txtPeople.Text));
            strTitle = "id=\"txtCompany\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, System.Net.WebUtility.HtmlEncode(txtCompany.Text));
            strTitle = "id=\"txtBoss\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, System.Net.WebUtility.HtmlEncode(txtBoss.Text));
            strTitle = "id=\"txtPeriod\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, System.Net.WebUtility.HtmlEncode(txtPeriod.Text));
            strTitle = "id=\"txtProject\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, System.Net.WebUtility.HtmlEncode(txtProject.Text));
            strTitle = "id=\"txtPath\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, System.Net.WebUtility.HtmlEncode(txtPath.Text));
            strTitle = "id=\"txtStoE\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, System.Net.WebUtility.HtmlEncode(txtStoE.Text));
            strTitle = "id=\"dtpDate\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, dtpDate.Text);
            //表格最後--分析年限
            strTitle = "id=\"txtAnalysisYear\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, System.Net.WebUtility.HtmlEncode(txtAnalysisYear.Text));

            // tab-analysis資訊
            if (rdoRun.Checked)
            {//分析模式:設計or運轉
                if (userUICulture != "zh-TW")
                {
                    strTitle = "id=\"aAnalyticalType\">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, "Operation");
                }
                else
                {
                    strTitle = "id=\"aAnalyticalType\">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, "運轉分析");
                }
            }
            else
            {
                if (userUICulture != "zh-TW")
                {
                    strTitle = "id=\"aAnalyticalType\">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, "Planning and Design");
                }
                else
                {
                    strTitle = "id=\"aAnalyticalType\">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, "規劃及設計分析");
                }
            }
            //表格-幾何設計
            strTitle = "id=\"aLane\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudLane.Value.ToString());
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aLaneWidth\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudLaneWidth.Value.ToString() + " m");
            }
            else
            {
                strTitle = "id=\"aLaneWidth\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudLaneWidth.Value.ToString() + " 公尺");
            }
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aShoulderWidth\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudShoulderWidth.Value.ToString() + " m");
            }
            else
            {
                strTitle = "id=\"aShoulderWidth\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudShoulderWidth.Value.ToString() + " 公尺");
            }
            // The report marks "Y" only for radioButton1 and "N" for both other shoulder states.
            if (radioButton1.Checked)
            {
                strTitle = "id=\"aShoulder\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, "Y");
            }
            else
            {
                strTitle = "id=\"aShoulder\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, "N");
            }
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aSpeedLimit\">";
                // Skipped when no speed limit is selected, which leaves that cell of the template
                // empty.
                if (cboSpeedLimit.SelectedItem != null) strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, cboSpeedLimit.SelectedItem.ToString() + " kph");
            }
            else
            {
                strTitle = "id=\"aSpeedLimit\">";
                if (cboSpeedLimit.SelectedItem != null) strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, cboSpeedLimit.SelectedItem.ToString() + " 公里/小時");

            }
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aFlowSpeed\">";
                if (cboFlowSpeed.SelectedItem != null) strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, cboFlowSpeed.SelectedItem.ToString() + " kph");
            }
            else
            {
                strTitle = "id=\"aFlowSpeed\">";
                if (cboFlowSpeed.SelectedItem != null) strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, cboFlowSpeed.SelectedItem.ToString() + " 公里/小時");
            }
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aQ60\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudQ60.Value.ToString() + " vph");
            }
            else
            {
                strTitle = "id=\"aQ60\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudQ60.Value.ToString() + " 車輛數/小時");
            }
            strTitle = "id=\"aPhf\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudPhf.Value.ToString());
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aQ15\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, lbQ15.Text + " vph");
            }
            else
            {
                strTitle = "id=\"aQ15\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, lbQ15.Text + " 車輛數/小時");

            }

            //小車當量
            string pceTitle = userUICulture == "zh-TW" ? "小車當量" : "PCE";
            strTitle = "id=\"nudEc_Title\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, pceTitle);
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aRate\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudRate.Value.ToString() + " kph");
            }
            else
            {
                strTitle = "id=\"aRate\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudRate.Value.ToString() + " 公里/小時");

            }
            strTitle = "id=\"aEc\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudEc.Value.ToString() + " ");
         
            strTitle = "id=\"aEsu\">";
            // Esu and Et4 can hold more than two decimals after nudRate_ValueChanged computes
            // them, so they are rounded to two for display.
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, Math.Round(nudEsu.Value, 2).ToString()+" ");
         
            strTitle = "id=\"aEt4\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, Math.Round(nudEt4.Value,2).ToString()+" ");

            //車種比例
            string ratioTitle = userUICulture == "zh-TW" ? "車種比例(%)" : "(%)";
            strTitle = "id=\"nudPc_Title\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, ratioTitle);
            strTitle = "id=\"aPc\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudPc.Value.ToString() + " %");
            strTitle = "id=\"aPsu\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudPsu.Value.ToString() + " %");
            strTitle = "id=\"aPt4\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, nudPt4.Value.ToString() + " %");
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aVf\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtVf.Text + " kph");
            }
            else
            {
                strTitle = "id=\"aVf\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtVf.Text + " 公里/小時");

            }
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aV\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtS.Text + " kph");
            }
            else
            {
                strTitle = "id=\"aV\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtS.Text + " 公里/小時");
            }
           
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aU\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtU.Text);
            }
            else
            {
                strTitle = "id=\"aU\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtU.Text);

            }
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aQ15e\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtQ15e.Text + " pcu/h");
            }
            else
            {
                strTitle = "id=\"aQ15e\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtQ15e.Text + " 小車/小時/車道");

            }
            if (userUICulture != "zh-TW")
            {
                strTitle = "id=\"aQmax\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtQmax.Text + " pcu/h");
            }
            else
            {
                strTitle = "id=\"aQmax\">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtQmax.Text + " 小車/小時/車道");

            }
            strTitle = "id=\"aVc\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtVc.Text);
            strTitle = "id=\"aLos\">";
            strHTML = strHTML.Insert(strHTML.IndexOf(strTitle) + strTitle.Length, txtLos.Text);
            //儲存檔案
            strPath = THCSCommon.SysFuns.ModuleDataPath(THCSCommon.SysFuns.THCSModules.FREEWAY);
            // Creates the module data folder on first use so the writer below can open its file.
            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }
            // The report is named after the loaded file, or after the window title for an unsaved
            // analysis, and each rebuild overwrites it.
            strPath = strPath + @"\" + mmsFilename + ".htm";
            using (StreamWriter SW = new StreamWriter(strPath, false, Encoding.Default))
            {
                SW.Write(strHTML);
                SW.Flush();
                SW.Close();
            }
            // The browser shows the file just written, not the string in memory.
            htmlbrowser.Navigate(new Uri(strPath));
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 儲存設定
        /// </summary>
        /// <param name="strPath">檔案路徑</param>
        public void SaveFREEWAYFiles(string strPath)
        {
            // Saves by writing XML to the module temp folder, zipping it there, and copying the
            // zip to the chosen path. Both temp files are deleted afterwards.
            this.Cursor = Cursors.WaitCursor;

            bool isSaveSuccessfully = false;
            string temPath = THCSCommon.SysFuns.ModuleDataPath(THCSCommon.SysFuns.THCSModules.FREEWAY);
            string fileNameAll = Path.GetFileName(strPath);
            // The XML entry takes the target's base name with an .mmx extension. ReadFREEWAYFiles
            // looks for an entry with that extension.
            string strXmlFile = Path.GetFileNameWithoutExtension(strPath) + ".mmx";    //xml檔存放位置

            ZipFile zip = new ZipFile(Encoding.UTF8);
            try
            {
                // SaveFileToXml rethrows on failure, so an XML error lands in the catch below and
                // the copy is never attempted.
                SaveFileToXml(temPath + "\\" + strXmlFile);     //存入xml檔
                //----------------
                zip.AddFile(temPath + "\\" + strXmlFile, "");        //加入xml檔
                // The zip is first written in the temp folder under the target's file name; only
                // then is it copied over the target.
                zip.Save(temPath + "\\" + Path.GetFileName(strPath));
                File.Copy(temPath + "\\" + fileNameAll, strPath, true);
                isSaveSuccessfully = true;
            }
            catch (Exception ex)
            {
                // Only an access-denied error offers a fallback: the user can have the
                // already-built temp zip copied into My Documents under the same file name.
                if (ex.GetType() == typeof(UnauthorizedAccessException))
                {//檢查是否存取被拒絕
                    if (MessageBox.Show(SysFuns.GetContentMsg("Alert-UAC", strPath, CultureInfo.CurrentUICulture.Name), "程式訊息...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {//存於我的文件，再另命名
                        string myDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);//我的文件
                        // The fallback needs the temp zip to exist. If the error came before
                        // zip.Save, nothing is copied and the save is reported as failed.
                        if (File.Exists(temPath + "\\" + fileNameAll))
                        {//暫存檔存在
                            strPath = myDocumentsPath + "\\" + Path.GetFileName(strPath);
                            File.Copy(temPath + "\\" + fileNameAll, strPath, true);
                            isSaveSuccessfully = true;
                        }
                    }
                }
                else
                {
                    // All other errors are logged only; the failure message below still tells the
                    // user.
                    SysFuns.WriteErrLog(ex, SysFuns.THCSModules.FREEWAY, "SaveFREEWAYFiles()");
                }
            }
            finally
            {
                // Cleanup runs whether or not the save succeeded, so no temp .mmx or zip is left
                // behind.
                zip.Dispose();
                //--刪除暫存檔
                if (File.Exists(temPath + "\\" + strXmlFile)) File.Delete(temPath + "\\" + strXmlFile);
                if (File.Exists(temPath + "\\" + fileNameAll)) File.Delete(temPath + "\\" + fileNameAll);

                // On success the title becomes the final path, which is the My Documents path
                // after a fallback. BindHtml and later loads use this title.
                if (isSaveSuccessfully)
                {//檔案已儲存完成
                    this.Text = strPath;
                    MessageBox.Show(SysFuns.GetContentMsg("Alert-SaveSuccessfully", strPath, CultureInfo.CurrentUICulture.Name), "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(SysFuns.GetContentMsg("Alert-SaveFailed", CultureInfo.CurrentUICulture.Name), "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 讀取設定
        /// </summary>
        /// <param name="strPath">檔案路徑</param>
        public void ReadFREEWAYFiles(string strPath)
        {
            // Opens a saved zip, extracts every entry to the module temp folder, then fills the
            // form from the .mmx entry it found.
            this.Cursor = Cursors.WaitCursor;

            string temPath = THCSCommon.SysFuns.ModuleDataPath(THCSCommon.SysFuns.THCSModules.FREEWAY);
            string strXmlfile = string.Empty;   //xml檔

            ZipFile zip = new ZipFile(Encoding.UTF8);
            ZipFile zFiles = null;
            try
            {
                // Any read or format error, including a missing .mmx entry, is reported with the
                // same format-error message and logged.
                zFiles = ZipFile.Read(strPath);     //讀取壓縮檔
                foreach (ZipEntry s in zFiles)
                {//尋找檔案
                    // If several entries end in .mmx, the one listed last is used.
                    if (Path.GetExtension(s.FileName) == ".mmx")
                    {//XML檔案
                        strXmlfile = s.FileName;
                    }
                    // Every entry is extracted, not just the XML, and an existing file of the same
                    // name is overwritten without asking.
                    s.Extract(temPath, ExtractExistingFileAction.OverwriteSilently); //解壓縮到暫存區
                }
                zFiles.Dispose();
                // The exception thrown here for a missing .mmx goes to the catch below like any
                // other failure.
                if (strXmlfile.Length > 0)
                {//判斷有無讀到 XML檔
                    ReadXmlFile(temPath + "\\" + strXmlfile);
                }
                else
                { throw new Exception("No .mmx file."); }
            }
            catch (Exception ex)
            {
                // zFiles is disposed here too, because the exception may come before the dispose
                // in the try block.
                if (zFiles != null) zFiles.Dispose();
                string displayError = SysFuns.GetContentMsg("XmlError-FormatError", strPath, CultureInfo.CurrentUICulture.Name) + "\n";
                MessageBox.Show(displayError, "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SysFuns.WriteErrLog(ex, SysFuns.THCSModules.FREEWAY, "ReadFREEWAYFiles");
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 程式設定與檔案匯出模組
        /// 讀取設定檔
        /// </summary>
        /// <param name="strPath"> 檔案路徑 </param>
        public void ReadXmlFile(string strPath)
        {
            // Fills every control from the XML written by SaveFileToXml. Element paths must match
            // the writer exactly, including the spelling "Peroject".
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver the document loader does not fetch external DTDs or entities named
            // in the file.
            xmlDoc.XmlResolver = null;
            if (File.Exists(strPath))
            {//檢查檔案是否存在
                try
                {
                    // The order below matters because each assignment can fire handlers. The mode
                    // is set first, since switching mode restores a saved snapshot. Flow speed
                    // comes after speed limit, whose handler changes it. Esu and Et4 come after
                    // Rate, whose handler recomputes them. The results come last, so any auto
                    // analysis triggered along the way is overwritten by the saved output.
                    xmlDoc.Load(strPath);
                    //1.基本資料

                    txtPeople.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/People").InnerText;
                    txtCompany.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Company").InnerText;
                    txtBoss.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Boss").InnerText;
                    txtPeriod.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Period").InnerText;
                    txtProject.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Peroject").InnerText;
                    txtPath.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Path").InnerText;
                    txtStoE.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/StoE").InnerText;
                    // The date is applied as display text, so it must parse in the current
                    // culture's format.
                    dtpDate.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Date").InnerText;
                    txtAnalysisYear.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/AnalysisYear").InnerText;


                    //2.分析設計

                    AnalysisType = int.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/AnalysisType/AnalysisType").InnerText);
                    //分析模式
                    nudLane.Value = decimal.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Geometry/Lane").InnerText);
                    // Numbers were written with the current culture's ToString and are parsed back
                    // with it. A value outside a control's Minimum or Maximum throws, and the
                    // catch reports it as a format error.
                    nudLaneWidth.Value = decimal.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Geometry/LaneWidth").InnerText);
                    nudShoulderWidth.Value = decimal.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Geometry/ShoulderWidth").InnerText);
                    // Applied after the lane count, because setting 4 lanes forces radioButton2 in
                    // nudLane_ValueChanged.
                    ShoulderType = int.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Geometry/ShoulderType").InnerText);
                    // Stored as a list index, not a speed. Setting it fires the handler that picks
                    // a flow speed, which the next line then replaces.
                    cboSpeedLimit.SelectedIndex = int.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Geometry/SpeedLimit").InnerText);
                    cboFlowSpeed.SelectedIndex = int.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Geometry/FlowSpeed").InnerText);
                    nudQ60.Value = int.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/DemandFlow/Q60").InnerText);
                    nudPhf.Value = decimal.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/DemandFlow/Phf").InnerText);
                    // The stored Q15 replaces the value that the Q60 and PHF change handlers have
                    // just recomputed.
                    lbQ15.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/DemandFlow/Q15").InnerText;
                    nudRate.Value = decimal.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/CarEquivalent/Rate").InnerText);
                    nudEc.Value = decimal.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/CarEquivalent/Ec").InnerText);
                    // Must come after nudRate, whose change handler overwrites Esu and Et4 with
                    // values computed from the speed.
                    nudEsu.Value = decimal.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/CarEquivalent/Esu").InnerText);
                    nudEt4.Value = decimal.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/CarEquivalent/Et4").InnerText);
                    nudPc.Value = decimal.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/CarLaneRatio/Pc").InnerText);
                    nudPsu.Value = decimal.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/CarLaneRatio/Psu").InnerText);
                    nudPt4.Value = decimal.Parse(xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/CarLaneRatio/Pt4").InnerText);
                    // Results are restored as stored text, with no recalculation, so the form
                    // shows exactly what was saved.
                    txtVf.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Result/Vf").InnerText;
                    txtS.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Result/V").InnerText;
                    txtU.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Result/U").InnerText;
                    txtQ15e.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Result/Q15e").InnerText;
                    txtQmax.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Result/Qmax").InnerText;
                    txtVc.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Result/Vc").InnerText;
                    txtLos.Text = xmlDoc.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Result/Los").InnerText;

                }
                catch (Exception ex)
                {//檔案讀取有問題
                    // A failure stops the reading partway, so controls set before the bad element
                    // keep their new values.
                    string displayError = SysFuns.GetContentMsg("XmlError-FormatError", strPath, CultureInfo.CurrentUICulture.Name) + "\n";
                    MessageBox.Show(displayError, "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SysFuns.WriteErrLog(ex, SysFuns.THCSModules.FREEWAY, "ReadXmlFile");
                }
            }
            else
            {//檔案不存在
                // Reached when the zip had an .mmx entry whose extracted file is no longer at the
                // expected path.
                string displayError = SysFuns.GetContentMsg("XmlError-FileNotExist", strPath, CultureInfo.CurrentUICulture.Name) + "\n";
                MessageBox.Show(displayError, "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 檔案儲存至XML檔
        /// </summary>
        /// <param name="strPath">檔案路徑</param>
        public void SaveFileToXml(string strPath)
        {
            // Builds the whole settings tree in memory before one Save. It sets the wait cursor
            // but leaves restoring it to the caller.
            this.Cursor = Cursors.WaitCursor;

            XmlDocument xmlDoc = new XmlDocument();
            // The declaration states UTF-8, which XmlDocument.Save uses when writing to a path.
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", ""));
            //設定根
            XmlNode PreNode = xmlDoc.CreateNode(XmlNodeType.Element, "THCS_FREEWAY_111", "");
            // The Description attributes are only labels; ReadXmlFile reads only element text.
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Description");
            xmlAttr.Value = "高速公路基本路段分析程式_分析資料檔案";
            PreNode.Attributes.Append(xmlAttr);
            xmlDoc.AppendChild(PreNode);

            //1.基本資料
            XmlNode subNode = AddXmlNode(xmlDoc, PreNode, "BaseInfomation", "", "Description", "基本資料");

            // An empty text box produces an element with no text child. Reading it back yields an
            // empty InnerText, which is fine for text boxes but fails for numeric fields.
            AddXmlNode(xmlDoc, subNode, "People", txtPeople.Text);
            AddXmlNode(xmlDoc, subNode, "Company", txtCompany.Text);
            AddXmlNode(xmlDoc, subNode, "Boss", txtBoss.Text);
            AddXmlNode(xmlDoc, subNode, "Period", txtPeriod.Text);
            AddXmlNode(xmlDoc, subNode, "Peroject", txtProject.Text);
            AddXmlNode(xmlDoc, subNode, "Path", txtPath.Text);
            AddXmlNode(xmlDoc, subNode, "StoE", txtStoE.Text);
            AddXmlNode(xmlDoc, subNode, "Date", dtpDate.Text);
            AddXmlNode(xmlDoc, subNode, "AnalysisYear", txtAnalysisYear.Text);

            //2.分析設定
            subNode = AddXmlNode(xmlDoc, PreNode, "AnalysisData", "", "Description", "分析資料");

            XmlNode ChildNode1 = AddXmlNode(xmlDoc, subNode, "AnalysisType", "", "Description", "分析工作");
            // The mode is written as 1 or 2, or 0 when neither radio button is checked; the
            // AnalysisType setter ignores 0 on load.
            AddXmlNode(xmlDoc, ChildNode1, "AnalysisType", AnalysisType.ToString());
            //分析模式
            ChildNode1 = AddXmlNode(xmlDoc, subNode, "Geometry", "", "Description", "幾何設計");

            AddXmlNode(xmlDoc, ChildNode1, "Lane", nudLane.Value.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "LaneWidth", nudLaneWidth.Value.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "ShoulderWidth", nudShoulderWidth.Value.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "ShoulderType", ShoulderType.ToString());
            // Combo selections are saved as indexes, so a file depends on the item order in the
            // resources.
            AddXmlNode(xmlDoc, ChildNode1, "SpeedLimit", cboSpeedLimit.SelectedIndex.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "FlowSpeed", cboFlowSpeed.SelectedIndex.ToString());
            ChildNode1 = AddXmlNode(xmlDoc, subNode, "DemandFlow", "", "Description", "需求流率");
            AddXmlNode(xmlDoc, ChildNode1, "Q60", nudQ60.Value.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "Phf", nudPhf.Value.ToString());
            // Q15 is saved as displayed, so it is restored even if Q60 and PHF would round
            // differently.
            AddXmlNode(xmlDoc, ChildNode1, "Q15", lbQ15.Text.ToString());

            ChildNode1 = AddXmlNode(xmlDoc, subNode, "CarEquivalent", "", "Description", "小車當量");
            AddXmlNode(xmlDoc, ChildNode1, "Rate", nudRate.Value.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "Ec", nudEc.Value.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "Esu", nudEsu.Value.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "Et4", nudEt4.Value.ToString());

            ChildNode1 = AddXmlNode(xmlDoc, subNode, "CarLaneRatio", "", "Description", "車種比例");
            AddXmlNode(xmlDoc, ChildNode1, "Pc", nudPc.Value.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "Psu", nudPsu.Value.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "Pt4", nudPt4.Value.ToString());

            ChildNode1 = AddXmlNode(xmlDoc, subNode, "Result", "", "Description", "分析結果");
            AddXmlNode(xmlDoc, ChildNode1, "Vf", txtVf.Text.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "V", txtS.Text.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "U", txtU.Text.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "Q15e", txtQ15e.Text.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "Qmax", txtQmax.Text.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "Vc", txtVc.Text.ToString());
            AddXmlNode(xmlDoc, ChildNode1, "Los", txtLos.Text.ToString());

            // Only the file write is guarded; the error is logged and rethrown so SaveFREEWAYFiles
            // can report the failure and clean up.
            try
            {
                xmlDoc.Save(strPath);
            }
            catch (Exception ex)
            {
                SysFuns.WriteErrLog(ex, SysFuns.THCSModules.FREEWAY, "SaveFileToXml()");
                throw;
            }
        }

        /// <summary>
        /// 加入Xml的Child子節點
        /// </summary>
        /// <param name="xmlDoc">Xml儲存物件</param>
        /// <param name="PreNode">上層節點物件</param>
        /// <param name="NodeName">加入的節點名稱</param>
        /// <param name="NodeContent">加入的節點內容</param>
        /// <returns> Xml的Child子節點 </returns>
        private XmlNode AddXmlNode(XmlDocument xmlDoc, XmlNode PreNode, string NodeName, string NodeContent)
        {
            // Appends an element under PreNode and returns it, so callers can nest further
            // children.
            XmlNode result = xmlDoc.CreateNode(XmlNodeType.Element, NodeName, "");
            // An empty string adds no text child, so the element serializes as empty.
            if (NodeContent.Length > 0)
            {
                XmlText sText = xmlDoc.CreateTextNode(NodeContent);
                result.AppendChild(sText);
            }
            PreNode.AppendChild(result);
            return result;
        }

        /// <summary>
        /// 加入Xml的帶Attribute屬性的Child子節點
        /// </summary>
        /// <param name="xmlDoc">Xml儲存物件</param>
        /// <param name="PreNode">上層節點物件</param>
        /// <param name="NodeName">節點名稱</param>
        /// <param name="NodeContent">節點內容</param>
        /// <param name="AttributeName">屬性名稱</param>
        /// <param name="AttributeContent">屬性內容</param>
        /// <returns> 帶Attribute屬性的Child子節點 </returns>
        private XmlNode AddXmlNode(XmlDocument xmlDoc, XmlNode PreNode, string NodeName, string NodeContent, string AttributeName, string AttributeContent)
        {
            // Same as the four-argument overload but can also set one attribute; an empty
            // attribute name skips it.
            XmlNode result = xmlDoc.CreateNode(XmlNodeType.Element, NodeName, "");
            if (AttributeName.Length > 0)
            {
                XmlAttribute xmlAttr = xmlDoc.CreateAttribute(AttributeName);
                xmlAttr.Value = AttributeContent;
                result.Attributes.Append(xmlAttr);
            }
            if (NodeContent.Length > 0)
            {
                XmlText sText = xmlDoc.CreateTextNode(NodeContent);
                result.AppendChild(sText);
            }
            PreNode.AppendChild(result);
            return result;
        }
        #endregion

        /// <summary>
        /// This and the similar one-line handlers below only rerun the analysis when the parent is
        /// in auto mode.
        /// </summary>
        private void nudLaneWidth_ValueChanged(object sender, EventArgs e)
        {
            CheckAutoAnalysis();
        }

        private void nudShoulderWidth_ValueChanged(object sender, EventArgs e)
        {
            CheckAutoAnalysis();
        }
        /// <summary>
        /// Only forwards to CheckAutoAnalysis.
        /// </summary>
        private void nudSuperelevationRate_ValueChanged(object sender, EventArgs e)
        {
            CheckAutoAnalysis();
        }


        private void nudRoadWitdh_ValueChanged(object sender, EventArgs e)
        {
            CheckAutoAnalysis();
        }

        /// <summary>
        /// Ties the free-flow speed to the posted limit: "90" selects flow-speed index 0, "100"
        /// selects index 1, and any other text selects index 3.
        /// </summary>
        private void cboSpeedLimit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSpeedLimit.Text == "90")
            {
                cboFlowSpeed.SelectedIndex = 0;
            }
            else if (cboSpeedLimit.Text == "100")
            {
                cboFlowSpeed.SelectedIndex = 1;
            }
            else
            {
                // No branch here selects flow-speed index 2; only the user or a loaded file can
                // choose it.
                cboFlowSpeed.SelectedIndex = 3;
            }
            CheckAutoAnalysis();
        }

        /// <summary>
        /// Shows or clears the percentage warning. The three percentage handlers share this logic.
        /// </summary>
        private void nudPc_ValueChanged(object sender, EventArgs e)
        {
            // Truncated to int like the button check, so the auto run and the manual run accept
            // the same sums.
            int percentageSum = (int)(nudPc.Value + nudPsu.Value + nudPt4.Value);
            // Only an exact total of 100 clears the warning and reruns the analysis. Over and
            // under both show the same message and skip the rerun.
            if (percentageSum == 100)
            {
                label58.Text = "";
                CheckAutoAnalysis();
            }
            else if (percentageSum > 100)
            {
                string lb58text = userUICulture == "zh-TW" ? "※ 各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                label58.Text = lb58text;
            }
            else
            {
                string lb58text = userUICulture == "zh-TW" ? "※ 各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                label58.Text = lb58text;
            }
        }

        /// <summary>
        /// Same check as nudPc_ValueChanged, run when the Psu share changes.
        /// </summary>
        private void nudPsu_ValueChanged(object sender, EventArgs e)
        {
            int percentageSum = (int)(nudPc.Value + nudPsu.Value + nudPt4.Value);
            if (percentageSum == 100)
            {
                label58.Text = "";
                CheckAutoAnalysis();
            }
            else if (percentageSum > 100)
            {
                string lb58text = userUICulture == "zh-TW" ? "※ 各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                label58.Text = lb58text;
            }
            else
            {
                string lb58text = userUICulture == "zh-TW" ? "※ 各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                label58.Text = lb58text;
            }
        }

        /// <summary>
        /// Same check as nudPc_ValueChanged, run when the Pt4 share changes.
        /// </summary>
        private void nudPt4_ValueChanged(object sender, EventArgs e)
        {
            int percentageSum = (int)(nudPc.Value + nudPsu.Value + nudPt4.Value);
            if (percentageSum == 100)
            {
                label58.Text = "";
                CheckAutoAnalysis();
            }
            else if (percentageSum > 100)
            {
                string lb58text = userUICulture == "zh-TW" ? "※ 各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                label58.Text = lb58text;
            }
            else
            {
                string lb58text = userUICulture == "zh-TW" ? "※ 各車種比例總和應等於100%" : "Sum of percentage should be 100%.";
                label58.Text = lb58text;
            }
        }

        /// <summary>
        /// Four lanes is the top of nudLane's range. At that count the shoulder choice is forced to
        /// radioButton2 and the choice is hidden.
        /// </summary>
        private void nudLane_ValueChanged(object sender, EventArgs e)
        {
            // radioButton1 is cleared before radioButton2 is set, so neither handler sees both
            // checked.
            if (nudLane.Value == 4)
            {//無路肩
                label6.Visible = false;
                radioButton1.Checked = false;
                radioButton2.Checked = true;
                radioButton1.Visible = false;
                radioButton2.Visible = false;

            }
            else
            {
                // Below four lanes the choice reappears but keeps radioButton2 as it was forced;
                // the earlier choice is not restored.
                label6.Visible = true;
                radioButton1.Visible = true;
                radioButton2.Visible = true;
            }
            CheckAutoAnalysis();

        }
        /// <summary>
        /// 載入設計年設計小時交通量預設值
        /// </summary>
        private void LoadDefaults()
        {


            // Resets every input to its designer default; Esu depends on the current mode.
            cboSpeedLimit.SelectedIndex = 1; //設計速率
            cboFlowSpeed.SelectedIndex = 1; //自由車流速率

            // The minimum is set before the value so that 3.65 is within range when assigned.
            nudLaneWidth.Minimum = (decimal)3.5;
            nudLaneWidth.Value = (decimal)3.65; //車道寬
            nudShoulderWidth.Value = (decimal)3;    //路肩寬

            nudQ60.Value = 2000; //設計年設計小時交通量
            nudPhf.Value = (decimal)0.9; //設計年尖峰小時係數

            nudPc.Value = 100;  //小車比(%)
            nudPsu.Value = 0;  //大車比(%)
            nudPt4.Value = 0; //機車等比(%)
            nudEc.Value = 1;
            // Planning uses a fixed heavy-vehicle equivalent of 1.4; operation starts at 1.1,
            // matching the defaults in rdoPlan_CheckedChanged.
            if (rdoPlan.Checked)
            {
                nudEsu.Value = (decimal)1.4; //小車當量
            }
            else
            {
                nudEsu.Value = (decimal)1.1; //小車當量
            }
            nudEt4.Value = (decimal)1.4; //機車等之小車當量

            label7.Enabled = true;  //自由車流速率說明
        }

        /// <summary>
        /// Derives both passenger-car equivalents from the entered speed. In operation mode it also
        /// copies the speed into txtS as the observed speed.
        /// </summary>
        private void nudRate_ValueChanged(object sender, EventArgs e)
        {
            // Esu falls linearly in two pieces and is 1 above 115. E.g. speed 100 gives 1.72 −
            // 0.623 = 1.097; speed 30 gives 2.30 − 0.648 = 1.652.
            if (nudRate.Value <= 38)
            {
                nudEsu.Value = (decimal)(2.30 - 0.0216 * (double)nudRate.Value);
            }
            else if (nudRate.Value > 38 && nudRate.Value <= 115)
            {
                nudEsu.Value = (decimal)(1.72 - 0.00623 * (double)nudRate.Value);
            }
            else
            {
                nudEsu.Value = 1;
            }

            // Et4 decays exponentially up to 80, then follows a logistic step down, and is 1 above
            // 112. E.g. speed 30: 1.13 + 1.226·e^(−0.813) ≈ 1.674; speed 100: 1.29 − 0.6453/(1 +
            // e^(1.786)) ≈ 1.197.
            if (nudRate.Value <= 80)
            {
                nudEt4.Value = (decimal)(1.13 + 1.226 * Math.Exp(-(double)nudRate.Value / 36.883));
            }
            else if (nudRate.Value > 80 && nudRate.Value <= 112)
            {
                nudEt4.Value = (decimal)(1.29 - (0.6453 / (1 + Math.Exp(-((double)nudRate.Value - 114.24) / 7.9753))));
            }
            else
            {
                nudEt4.Value = 1;
            }

            // Only operation mode treats the entered speed as S. Planning mode computes S from the
            // flow curves in CalculationS.
            if (rdoRun.Checked)
            {//運轉分析
                txtS.Text = ((double)nudRate.Value).ToString();
            }

            CheckAutoAnalysis();
        }

        /// <summary>
        /// Fires on both checking and unchecking rdoPlan. It saves the inputs of the mode being
        /// left and restores those of the mode being entered, so each mode keeps its own settings.
        /// </summary>
        private void rdoPlan_CheckedChanged(object sender, EventArgs e)
        {//規劃或運轉分析
            // The speed input is hidden in planning mode because speed is estimated there.
            if (rdoPlan.Checked)
            {//規畫
                label14.Text = userUICulture == "zh-TW" ? "單向設計流量(Q)：" : "Peak-Hour Volume(Q)：";
                label29.Visible = false;
                label30.Visible = false;
                nudRate.Visible = false;

                // The current controls still hold operation-mode inputs, so they are saved as the
                // run snapshot.
                SetSave ss = new SetSave((int)nudLane.Value, (double)nudLaneWidth.Value, (double)nudShoulderWidth.Value, radioButton1.Checked, radioButton2.Checked, cboSpeedLimit.SelectedIndex, cboFlowSpeed.SelectedIndex, (int)nudQ60.Value, (double)nudPhf.Value, (double)nudRate.Value, (double)nudEsu.Value, (double)nudEt4.Value, (double)nudPc.Value, (double)nudPsu.Value, (double)nudPt4.Value);
                // Clearing before Add keeps the list at exactly one snapshot.
                setSaveRun.Clear();
                setSaveRun.Add(ss);
                // On the first switch there is no plan snapshot, so the defaults in the else
                // branch apply.
                if (setSavePlan.Count != 0)
                {
                    nudLane.Value = setSavePlan[0].lane;
                    nudLaneWidth.Value = (decimal)setSavePlan[0].laneWidth;
                    nudShoulderWidth.Value = (decimal)setSavePlan[0].shoulderWidth;
                    radioButton1.Checked = setSavePlan[0].outerShoulder;
                    radioButton2.Checked = setSavePlan[0].bothShoulders;
                    cboSpeedLimit.SelectedIndex = setSavePlan[0].speedLimit;
                    cboFlowSpeed.SelectedIndex = setSavePlan[0].flowSpeed;
                    nudQ60.Value = setSavePlan[0].q60;
                    nudPhf.Value = (decimal)setSavePlan[0].phf;
                    // Restoring the speed fires nudRate_ValueChanged, which rewrites Esu and Et4;
                    // the two saved equivalents are therefore applied after it.
                    nudRate.Value = (decimal)setSavePlan[0].rate;
                    nudEsu.Value = (decimal)setSavePlan[0].esu;
                    nudEt4.Value = (decimal)setSavePlan[0].et4;
                    nudPc.Value = (decimal)setSavePlan[0].pc;
                    nudPsu.Value = (decimal)setSavePlan[0].psu;
                    nudPt4.Value = (decimal)setSavePlan[0].pt4;
                }
                else
                {
                    // Setting 100 makes the speed handler compute Esu ≈ 1.097; the next lines
                    // replace it with the planning defaults of 1.4 and 1.4, and txtS is blanked
                    // until CalculationS fills it.
                    nudRate.Value = 100;
                    txtS.Text = "";
                    nudEsu.Value = (decimal)1.4;
                    nudEt4.Value = (decimal)1.4;
                }
            }
            else
            {//運轉
                // Same label text in both modes; the speed input is shown again for operation
                // analysis.
                label14.Text = userUICulture == "zh-TW" ? "單向設計流量(Q)：" : "Peak-Hour Volume(Q)：";
                label29.Visible = true;
                label30.Visible = true;
                nudRate.Visible = true;

                // The controls still hold planning-mode inputs, so they become the plan snapshot.
                SetSave ss = new SetSave((int)nudLane.Value, (double)nudLaneWidth.Value, (double)nudShoulderWidth.Value, radioButton1.Checked, radioButton2.Checked, cboSpeedLimit.SelectedIndex, cboFlowSpeed.SelectedIndex, (int)nudQ60.Value, (double)nudPhf.Value, (double)nudRate.Value, (double)nudEsu.Value, (double)nudEt4.Value, (double)nudPc.Value, (double)nudPsu.Value, (double)nudPt4.Value);
                setSavePlan.Clear();
                setSavePlan.Add(ss);
                if (setSaveRun.Count != 0)
                {
                    // txtS is set directly because nudRate_ValueChanged, which normally copies the
                    // speed into txtS, does not fire if the restored speed equals the current one.
                    txtS.Text = setSaveRun[0].rate.ToString();
                    nudLane.Value = setSaveRun[0].lane;
                    nudLaneWidth.Value = (decimal)setSaveRun[0].laneWidth;
                    nudShoulderWidth.Value = (decimal)setSaveRun[0].shoulderWidth;
                    radioButton1.Checked = setSaveRun[0].outerShoulder;
                    radioButton2.Checked = setSaveRun[0].bothShoulders;
                    cboSpeedLimit.SelectedIndex = setSaveRun[0].speedLimit;
                    cboFlowSpeed.SelectedIndex = setSaveRun[0].flowSpeed;
                    nudQ60.Value = setSaveRun[0].q60;
                    nudPhf.Value = (decimal)setSaveRun[0].phf;
                    nudRate.Value = (decimal)setSaveRun[0].rate;
                    nudEsu.Value = (decimal)setSaveRun[0].esu;
                    nudEt4.Value = (decimal)setSaveRun[0].et4;
                    nudPc.Value = (decimal)setSaveRun[0].pc;
                    nudPsu.Value = (decimal)setSaveRun[0].psu;
                    nudPt4.Value = (decimal)setSaveRun[0].pt4;
                }
                else
                {
                    // First switch back to operation: speed 100 is used as the observed speed,
                    // with Esu 1.1 and Et4 1.4.
                    nudRate.Value = 100;
                    txtS.Text = "100";
                    nudEsu.Value = (decimal)1.1;
                    nudEt4.Value = (decimal)1.4;
                }
            }
            // Runs once after all the restores, in addition to any runs the individual value
            // changes triggered.
            CheckAutoAnalysis();
        }

        /// <summary>
        /// Switching shoulder type changes both the Q15e divisor and the capacity table, so the
        /// analysis is rerun.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            CheckAutoAnalysis();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            CheckAutoAnalysis();
        }

        /// <summary>
        /// Esu and Et4 enter the heavy-vehicle factor in Q15e, so editing them reruns the analysis.
        /// </summary>
        private void nudEsu_ValueChanged(object sender, EventArgs e)
        {
            CheckAutoAnalysis();
        }

        private void nudEt4_ValueChanged(object sender, EventArgs e)
        {
            CheckAutoAnalysis();
        }

        /// <summary>
        /// The free-flow speed selects both the Qmax row and the speed curve.
        /// </summary>
        private void cboFlowSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckAutoAnalysis();
        }

    }
}
