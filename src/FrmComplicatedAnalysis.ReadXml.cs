/*
 * Restores a saved analysis case into the form from an XML file whose root element is
 * THCS_FREEWAY_111. ReadXmlFile checks that the file exists and loads it, then walks fixed XPath
 * paths in a set order. That order is: base information, the simulation setting, detectors, the
 * left mainline block with its dependent lanes, elevations, slopes, reserved lanes and HOV lanes,
 * the dgv601 grid, the right-side on/off flag, and then the same right-side blocks plus the dgv602
 * grid. Each list section has a count node followed by indexed nodes numbered 0 to count-1, and
 * the three get helpers turn saved strings back into LaneType, ControlWay and CarType values. Any
 * exception stops the load where it happens and is reported and logged, and values assigned before
 * that point stay in the form.
 */
#region 系統相關命名空间

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

#endregion 系統相關命名空间

#region 使用相關空間

using System.Data.OleDb;
using System.IO;
using System.Xml;
using THCSCommon;

#endregion 使用相關空間

namespace FREEWAY_111
{
    public partial class FrmComplicatedAnalysis : Form
    {
        #region 函式

        /// <summary>
        /// [001] 讀取Xml文件
        /// </summary>
        public void ReadXmlFile(string strPath)
        {
            // 宣告一個Xml物件
            XmlDocument objXml = new XmlDocument();
            // With no resolver, XmlDocument.Load does not fetch external resources such as DTDs or
            // entities referenced from the file, so the document is built only from the file's own
            // content.
            objXml.XmlResolver = null;

            // 檢查XML檔案是否存在
            if (File.Exists(strPath))
            {
                // 表示XML文件存在
                try
                {
                    // 依照檔案路徑, 讀取XML格式檔案, 並載入至XML物件中
                    objXml.Load(strPath);

                    // 基本資料
                    txtPeople.Text = objXml.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/People").InnerText;
                    // From here on every path must exist. A missing element makes SelectSingleNode
                    // return null, reading InnerText on it throws NullReferenceException, and
                    // control jumps to the catch below, skipping every remaining section.
                    txtCompany.Text = objXml.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Company").InnerText;
                    txtBoss.Text = objXml.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Boss").InnerText;
                    txtPeriod.Text = objXml.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Period").InnerText;
                    txtProject.Text = objXml.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Peroject").InnerText;
                    txtPath.Text = objXml.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Path").InnerText;
                    txtStoE.Text = objXml.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/StoE").InnerText;
                    dtpDate.Text = objXml.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/Date").InnerText;
                    txtAnalysisYear.Text = objXml.SelectSingleNode("/THCS_FREEWAY_111/BaseInfomation/AnalysisYear").InnerText;

                    // 環境設定
                    double iRun = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Setting/Run").InnerText);
                    // All six setting values must parse as doubles. Beg and End are read as well,
                    // so a missing or non-numeric Beg or End node also aborts the load, even
                    // though only Run, P, warm and dur are passed to the Setting constructor.
                    double iP = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Setting/P").InnerText);
                    double iwarm = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Setting/warm").InnerText);
                    double idur = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Setting/dur").InnerText);
                    double iBeg = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Setting/Beg").InnerText);
                    double iEnd = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Setting/End").InnerText);
                    // The form's setting is replaced before setting601And602GridViews runs. That
                    // call comes before the dgv610 section and the RightTurnOn branch, which write
                    // into dgv601 and dgv602 rows by index and read setting.nP.
                    this.setting = new Setting(iRun, iP, iwarm, idur);
                    setting601And602GridViews();

                    // 偵測器
                    Detectors detector;
                    // Working variables for every section are declared up front. Each section
                    // builds a fresh list and assigns it to the form field only when its saved
                    // count is above zero.
                    List<Detectors> loadDetectors = new List<Detectors>();
                    int intdMain = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Detectors/dMain").InnerText);
                    DependentLane subLane;
                    List<DependentLane> loadshortLanes;
                    int ileftnums, irightnums;

                    Elevation subElevation;
                    List<Elevation> loadElevationLeft;
                    int ileftEle;
                    Slope subSlope;
                    List<Slope> loadSlopeLeft;
                    int ileftSlope;

                    ReservedLane subReservedLane;
                    List<ReservedLane> loadReservedLaneLeft;
                    int ReservedLaneLeftNums;

                    HOVLane subHOVLane;
                    List<HOVLane> loadHOVLaneLeft;
                    int HOVLaneLeftNums,
                        HOVLaneRightNums;

                    List<Elevation> loadElevationRight;
                    int irightEle;

                    List<Slope> loadslopeRight;
                    int iRightSlope;
                    List<ReservedLane> loadReservedLaneRight;
                    int ReservedLaneRightNums;
                    List<HOVLane> loadHOVLaneRight;
                    // When dMain is zero or negative the loop is skipped and the existing
                    // detectors list is kept, not emptied. Example: dMain = 3 reads distance0,
                    // distance1 and distance2 into three Detectors in that order.
                    if (intdMain > 0)
                    {
                        // 表示有資料
                        for (int i = 0; i < intdMain; i++)
                        {
                            // The index is appended to the element name with no separator, so
                            // index 0 reads distance0. Only indexes below dMain are looked up, and
                            // each of those nodes must exist and parse as a double.
                            double Val = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/Detectors/distance" + i.ToString()).InnerText);
                            detector = new Detectors(Val);
                            loadDetectors.Add(detector);
                        }
                        detectors = loadDetectors;
                    }

                    // 主線銜接段資料-左側
                    nudAlenLeft.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenLeft/AlenLeft").InnerText);
                    // Left mainline values go straight into NumericUpDown controls and combo
                    // boxes. A value outside a control's Minimum and Maximum, or a SelectedIndex
                    // beyond the combo's items, throws ArgumentOutOfRangeException and ends the
                    // load here.
                    nudNfastLeft.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenLeft/NfastLeft").InnerText);
                    nudWidLeft.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenLeft/WidLeft").InnerText);
                    nudShrLeft.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenLeft/ShrLeft").InnerText);
                    // ShoulderLeftType is kept in a plain int field rather than a control, so any
                    // integer is accepted, but the text must still parse as an int.
                    ShoulderLeftType = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenLeft/ShoulderLeftType").InnerText);
                    cboSpeedLimit1Left.SelectedIndex = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenLeft/SpeedLimit1Left").InnerText);
                    nudVsuLeft.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenLeft/VsuLeft").InnerText);
                    cboSpeedLimit2Left.SelectedIndex = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenLeft/SpeedLimit2Left").InnerText);
                    nudCapLeft.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenLeft/CapLeft").InnerText);
                    nudVcLeft.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenLeft/VcLeft").InnerText);

                    // 相依車道數左側
                    loadshortLanes = new List<DependentLane>();
                    // Dependent lanes are read from startPoint, endPoint, laneNumbers, laneWidth
                    // and iSide nodes suffixed with the index under shortLanesLeft. The same
                    // element names appear again under shortLanesRight for the right side.
                    ileftnums = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesLeft/sLLeft").InnerText);
                    if (ileftnums > 0)
                    {
                        // 表示有資料
                        for (int i = 0; i < ileftnums; i++)
                        {
                            // All five nodes must exist for every index below sLLeft. For example,
                            // index 12 reads startPoint12, endPoint12 and so on.
                            double startPoint = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesLeft/startPoint" + i.ToString()).InnerText);
                            double endPoint = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesLeft/endPoint" + i.ToString()).InnerText);
                            int laneNumbers = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesLeft/laneNumbers" + i.ToString()).InnerText);
                            double laneWidth = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesLeft/laneWidth" + i.ToString()).InnerText);
                            // The comparison is exact and case-sensitive. Only the text "Shoulder"
                            // yields a Shoulder lane; any other value, including an empty string
                            // or "shoulder", yields a Hill lane.
                            if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesLeft/iSide" + i.ToString()).InnerText == "Shoulder")
                            {
                                subLane = new DependentLane(DependentLaneType.Shoulder, startPoint, endPoint, laneNumbers, laneWidth);
                            }
                            else
                            {
                                subLane = new DependentLane(DependentLaneType.Hill, startPoint, endPoint, laneNumbers, laneWidth);
                            }
                            loadshortLanes.Add(subLane);
                        }
                        // shortLanesLeft is replaced only when sLLeft is positive. With zero, the
                        // earlier list stays as it was.
                        shortLanesLeft = loadshortLanes;
                    }


                    // Left elevation and slope points share the slopeLeft element, and both loops
                    // below read the same start nodes. When both counts are used, elevation i and
                    // slope i therefore get one shared start value.
                    loadElevationLeft = new List<Elevation>();
                    ileftEle = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeLeft/eLeft").InnerText);

                    // Each non-empty section overwrites slopeSelection, in the order left
                    // elevation, left slope, right elevation, right slope, so the last non-empty
                    // one wins. Example: eLeft = 2, sLeft = 0, eRight = 0, sRight = 1 ends with
                    // Slope. If all four counts are zero, the previous slopeSelection is kept.
                    if (ileftEle > 0)
                    {
                        slopeSelection = SlopeSelection.Elevation;
                        for (int i = 0; i < ileftEle; i++)
                        {
                            double LStart = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeLeft/start" + i.ToString()).InnerText);
                            double LElevation = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeLeft/elevation" + i.ToString()).InnerText);
                            subElevation = new Elevation(LStart, LElevation);
                            loadElevationLeft.Add(subElevation);
                        }
                        // elevationLeft is replaced only when eLeft is positive; otherwise it
                        // keeps its earlier contents.
                        elevationLeft = loadElevationLeft;
                    }

                    loadSlopeLeft = new List<Slope>();
                    ileftSlope = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeLeft/sLeft").InnerText);
                    if (ileftSlope > 0)
                    {
                        slopeSelection = SlopeSelection.Slope;
                        for (int i = 0; i < ileftSlope; i++)
                        {
                            // Each slope row needs start, end and slope nodes for its index, all
                            // parsed as doubles. Missing end or slope nodes for any index below
                            // sLeft abort the load.
                            double lSelectStart = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeLeft/start" + i.ToString()).InnerText);
                            double lSelectEnd = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeLeft/end" + i.ToString()).InnerText);
                            double lSelSlope = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeLeft/slope" + i.ToString()).InnerText);
                            subSlope = new Slope(lSelectStart, lSelectEnd, lSelSlope);
                            loadSlopeLeft.Add(subSlope);
                        }
                        // slopeLeft follows the same rule and is replaced only for a positive
                        // sLeft.
                        slopeLeft = loadSlopeLeft;
                    }


                    loadReservedLaneLeft = new List<ReservedLane>();
                    // Reserved lanes store their enum fields as text. getLaneType, getControlWay
                    // and getCarType map that text back and never throw, so an unknown string
                    // becomes the fallback value Short3, D or NA rather than an error.
                    ReservedLaneLeftNums = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneLeft/rLeft").InnerText);
                    if (ReservedLaneLeftNums > 0)
                    {
                        for (int i = 0; i < ReservedLaneLeftNums; i++)
                        {
                            LaneType RlaneType = getLaneType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneLeft/laneType" + i.ToString()).InnerText);
                            double RStart = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneLeft/startPoint" + i.ToString()).InnerText);
                            double REnd = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneLeft/endPoint" + i.ToString()).InnerText);
                            ControlWay RControlWay = getControlWay(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneLeft/controlWay" + i.ToString()).InnerText);
                            CarType RcarType1 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneLeft/carType1" + i.ToString()).InnerText);
                            CarType RcarType2 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneLeft/carType2" + i.ToString()).InnerText);
                            CarType RcarType3 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneLeft/carType3" + i.ToString()).InnerText);
                            // Arguments are passed in the order lane type, start, end, control
                            // way, then the three car types. The node names carType1 to carType3
                            // fix which saved value lands in which position.
                            subReservedLane = new ReservedLane(RlaneType, RStart, REnd, RControlWay, RcarType1, RcarType2, RcarType3);
                            loadReservedLaneLeft.Add(subReservedLane);
                        }
                        reservedLaneLeft = loadReservedLaneLeft; 
                    }
                    loadHOVLaneLeft = new List<HOVLane>();
                    // HOV lanes carry three car types read through getCarType, plus five numbers
                    // from the Car, TourBus, OtherCar, ComeIn and Leave nodes. All five must parse
                    // as doubles for every index below hLeft.
                    HOVLaneLeftNums = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneLeft/hLeft").InnerText);
                    if (HOVLaneLeftNums > 0)
                    {
                        for (int i = 0; i < HOVLaneLeftNums; i++)
                        {
                            LaneType lHlaneType = getLaneType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneLeft/laneType" + i.ToString()).InnerText);
                            CarType lHcarType1 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneLeft/carType1" + i.ToString()).InnerText);
                            CarType lHcarType2 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneLeft/carType2" + i.ToString()).InnerText);
                            CarType lHcarType3 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneLeft/carType3" + i.ToString()).InnerText);
                            double lHHOVCar = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneLeft/Car" + i.ToString()).InnerText);
                            double lHHOVTour = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneLeft/TourBus" + i.ToString()).InnerText);
                            double lHHOVOtherCar = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneLeft/OtherCar" + i.ToString()).InnerText);
                            double lHHOVComeIn = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneLeft/ComeIn" + i.ToString()).InnerText);
                            double lHHOVLeave = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneLeft/Leave" + i.ToString()).InnerText);
                            subHOVLane = new HOVLane(lHlaneType, lHcarType1, lHcarType2, lHcarType3, lHHOVCar, lHHOVTour, lHHOVOtherCar, lHHOVComeIn, lHHOVLeave);
                            loadHOVLaneLeft.Add(subHOVLane);
                        }
                        // HOVLaneLeft is replaced only when hLeft is positive, like the other
                        // left-side lists.
                        HOVLaneLeft = loadHOVLaneLeft;
                    }

                    // 主線銜接段資料-左側
                    int Num610 = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/dgv610").InnerText);
                    // The dgv610 count node gives how many rows of dgv601 to fill. dgv601 must
                    // already have at least that many rows, or Rows[i] throws
                    // ArgumentOutOfRangeException and the load ends. A zero or negative count
                    // fills nothing.
                    for (int i = 0; i < Num610; i++)
                    {
                        // The seven saved columns colNo, colName and Column1 to Column5 map to
                        // cells 0 to 6. Each node is selected twice, once to test and once to
                        // assign. An empty value leaves the cell's current content, so blanks in
                        // the file never erase what the grid already shows. Cells receive the raw
                        // strings.
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/colNo" + i.ToString()).InnerText != "") dgv601.Rows[i].Cells[0].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/colNo" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/colName" + i.ToString()).InnerText != "") dgv601.Rows[i].Cells[1].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/colName" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/Column1" + i.ToString()).InnerText != "") dgv601.Rows[i].Cells[2].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/Column1" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/Column2" + i.ToString()).InnerText != "") dgv601.Rows[i].Cells[3].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/Column2" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/Column3" + i.ToString()).InnerText != "") dgv601.Rows[i].Cells[4].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/Column3" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/Column4" + i.ToString()).InnerText != "") dgv601.Rows[i].Cells[5].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/Column4" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/Column5" + i.ToString()).InnerText != "") dgv601.Rows[i].Cells[6].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv610/Column5" + i.ToString()).InnerText;
                    }
                    // 壹路肩-------------------------------------
                    RightTurnOn = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenRight/RightTurnOn").InnerText);
                    // A RightTurnOn value of 2 switches the right side off: its controls are
                    // disabled or hidden and reset. Any other value leaves the right-side layout
                    // as it is before the right-side values are read.
                    if (RightTurnOn == 2)
                    {
                        // Disabling groupBox2 also disables every control inside it, because a
                        // Windows Forms container passes its Enabled state down to its children.
                        groupBox2.Enabled = false;

                        chkShoulderRight.BackColor = Color.WhiteSmoke;
                        btnSelection1Right.BackColor = Color.WhiteSmoke;
                        btnSelection4Right.BackColor = Color.WhiteSmoke;
                        btnSelection3Right.BackColor = Color.WhiteSmoke;
                        label42.Visible = false;
                        dgv602.Visible = false;
                        groupBox5.Visible = false;
                        // Heights scale with intPercent using integer arithmetic, multiplying
                        // before dividing. For intPercent = 125, grpCarLaneRatio becomes 135 * 125
                        // / 100 = 168, grpResult becomes 562 and panel6 becomes 675.
                        grpCarLaneRatio.Height = 135 * intPercent / 100;
                        grpResult.Height = 450 * intPercent / 100;
                        panel6.Height = 540 * intPercent / 100;
                        // Series index 1 of chart1 is turned off here, so chart1 must have at
                        // least two series. Nothing later in this method turns it back on.
                        chart1.Series[1].Enabled = false;
                        // These defaults are overwritten a few steps below, because the LenRight
                        // values are read from the file whether or not the right side is switched
                        // off.
                        nudNfastRight.Value = 3;
                        nudWidRight.Value = 3.5M;
                        chkShoulderRight.Checked = false;
                        nudShrRight.Value = 2.5M;
                        cboSpeedLimit1Right.SelectedIndex = 0;
                        nudVsuRight.Value = 100;
                        cboSpeedLimit2Right.SelectedIndex = 0;
                        nudCapRight.Value = 1850;
                        nudVcRight.Value = 90;
                        // Clear empties the existing right-side list objects in place, so these
                        // fields must be non-null. If the file's right-side counts are zero the
                        // lists stay empty. With the right side on, a zero count instead keeps
                        // whatever the lists held before.
                        shortLanesRight.Clear();
                        reservedLaneRight.Clear();
                        elevationRight.Clear();
                        slopeRight.Clear();
                        HOVLaneRight.Clear();
                        // dgv602 is rebuilt with setting.nP rows so the later dgv611 loop has rows
                        // to write into. Example: nP = 4 gives a first row with the warm-up label
                        // and rows numbered 2, 3 and 4.
                        dgv602.Rows.Clear();

                        for (int i = 0; i < setting.nP; i++)
                        {
                            dgv602.Rows.Add();
                            if (i == 0)
                            {
                                // userUICulture is compared as an exact string, so only "zh-TW"
                                // selects the Chinese label and every other culture gets
                                // "Warm-up".
                                dgv602.Rows[i].Cells[0].Value = ((userUICulture == "zh-TW") ? "熱機時段!" : "Warm-up");
                            }
                            else
                            {
                                // Row 0 holds the warm-up label, so later rows show i + 1. These
                                // cells receive an int, while the first row holds a string.
                                dgv602.Rows[i].Cells[0].Value = i + 1;
                            }
                        }
                    }

                    // 主線銜接段資料-右側
                    nudAlenRight.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenRight/AlenRight").InnerText);
                    // Right mainline values follow the same rules as the left block: an
                    // out-of-range NumericUpDown value or SelectedIndex throws and ends the load.
                    nudNfastRight.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenRight/NfastRight").InnerText);
                    nudWidRight.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenRight/WidRight").InnerText);
                    nudShrRight.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenRight/ShrRight").InnerText);
                    ShoulderRightType = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenRight/ShoulderRightType").InnerText);
                    cboSpeedLimit1Right.SelectedIndex = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenRight/SpeedLimit1Right").InnerText);
                    nudVsuRight.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenRight/VsuRight").InnerText);
                    cboSpeedLimit2Right.SelectedIndex = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenRight/SpeedLimit2Right").InnerText);
                    nudCapRight.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenRight/CapRight").InnerText);
                    nudVcRight.Value = decimal.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/LenRight/VcRight").InnerText);

                    // 相依車道數右側
                    loadshortLanes = new List<DependentLane>();
                    // loadshortLanes gets a new list here so the right-side lanes never share the
                    // list object just assigned to shortLanesLeft.
                    irightnums = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesRight/sLRight").InnerText);
                    if (irightnums > 0)
                    {
                        // 表示有資料

                        for (int i = 0; i < irightnums; i++)
                        {
                            double startPoint = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesRight/startPoint" + i.ToString()).InnerText);
                            double endPoint = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesRight/endPoint" + i.ToString()).InnerText);
                            int laneNumbers = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesRight/laneNumbers" + i.ToString()).InnerText);
                            double laneWidth = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesRight/laneWidth" + i.ToString()).InnerText);
                            // As on the left, only the exact text "Shoulder" gives a Shoulder lane
                            // and anything else becomes Hill.
                            if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/shortLanesRight/iSide" + i.ToString()).InnerText == "Shoulder")
                            {
                                subLane = new DependentLane(DependentLaneType.Shoulder, startPoint, endPoint, laneNumbers, laneWidth);
                            }
                            else
                            {
                                subLane = new DependentLane(DependentLaneType.Hill, startPoint, endPoint, laneNumbers, laneWidth);
                            }
                            loadshortLanes.Add(subLane);
                        }
                        shortLanesRight = loadshortLanes;
                    }

                    loadElevationRight = new List<Elevation>();
                    // Right elevations and slopes share start nodes under slopeRight. Setting
                    // slopeSelection here overrides whatever the left-side sections chose.
                    irightEle = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeRight/eRight").InnerText);
                    if (irightEle > 0)
                    {
                        slopeSelection = SlopeSelection.Elevation;
                        for (int i = 0; i < irightEle; i++)
                        {
                            double RStart = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeRight/start" + i.ToString()).InnerText);
                            double RElevation = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeRight/elevation" + i.ToString()).InnerText);
                            subElevation = new Elevation(RStart, RElevation);
                            loadElevationRight.Add(subElevation);
                        }
                        // elevationRight is replaced only for a positive eRight. When the right
                        // side was switched off, it otherwise stays as the list emptied above.
                        elevationRight = loadElevationRight;
                    }

                    loadslopeRight = new List<Slope>();
                    iRightSlope = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeRight/sRight").InnerText);
                    if (iRightSlope > 0)
                    {
                        slopeSelection = SlopeSelection.Slope;
                        for (int i = 0; i < iRightSlope; i++)
                        {
                            double RSelectStart = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeRight/start" + i.ToString()).InnerText);
                            double RSelectEnd = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeRight/end" + i.ToString()).InnerText);
                            double RSelSlope = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/slopeRight/slope" + i.ToString()).InnerText);
                            subSlope = new Slope(RSelectStart, RSelectEnd, RSelSlope);
                            loadslopeRight.Add(subSlope);
                        }
                        // slopeRight is replaced only when sRight is positive.
                        slopeRight = loadslopeRight;
                    }
                    loadReservedLaneRight = new List<ReservedLane>();
                    // The rRight and hRight counts follow the left-side rule: each field is
                    // replaced only for a positive count, and every indexed node below the count
                    // must exist and parse.
                    ReservedLaneRightNums = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneRight/rRight").InnerText);
                    if (ReservedLaneRightNums > 0)
                    {
                        // 表示有資料
                        for (int i = 0; i < ReservedLaneRightNums; i++)
                        {
                            LaneType RolaneType = getLaneType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneRight/laneType" + i.ToString()).InnerText);
                            double RoStart = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneRight/startPoint" + i.ToString()).InnerText);
                            double RoEnd = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneRight/endPoint" + i.ToString()).InnerText);
                            ControlWay RoControlWay = getControlWay(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneRight/controlWay" + i.ToString()).InnerText);
                            CarType RocarType1 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneRight/carType1" + i.ToString()).InnerText);
                            CarType RocarType2 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneRight/carType2" + i.ToString()).InnerText);
                            CarType RocarType3 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/reservedLaneRight/carType3" + i.ToString()).InnerText);
                            subReservedLane = new ReservedLane(RolaneType, RoStart, RoEnd, RoControlWay, RocarType1, RocarType2, RocarType3);
                            loadReservedLaneRight.Add(subReservedLane);
                        }
                        reservedLaneRight = loadReservedLaneRight;
                    }

                    loadHOVLaneRight = new List<HOVLane>();
                    HOVLaneRightNums = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneRight/hRight").InnerText);
                    if (HOVLaneRightNums > 0)
                    {
                        for (int i = 0; i < HOVLaneRightNums; i++)
                        {
                            LaneType rHlaneType = getLaneType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneRight/laneType" + i.ToString()).InnerText);
                            CarType rHcarType1 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneRight/carType1" + i.ToString()).InnerText);
                            CarType rHcarType2 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneRight/carType2" + i.ToString()).InnerText);
                            CarType rHcarType3 = getCarType(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneRight/carType3" + i.ToString()).InnerText);
                            double rHHOVCar = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneRight/Car" + i.ToString()).InnerText);
                            double rHHOVTour = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneRight/TourBus" + i.ToString()).InnerText);
                            double rHHOVOtherCar = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneRight/OtherCar" + i.ToString()).InnerText);
                            double rHHOVComeIn = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneRight/ComeIn" + i.ToString()).InnerText);
                            double rHHOVLeave = double.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/HOVLaneRight/Leave" + i.ToString()).InnerText);
                            subHOVLane = new HOVLane(rHlaneType, rHcarType1, rHcarType2, rHcarType3, rHHOVCar, rHHOVTour, rHHOVOtherCar, rHHOVComeIn, rHHOVLeave);
                            loadHOVLaneRight.Add(subHOVLane);
                        }
                        // HOVLaneRight is replaced only when hRight is positive.
                        HOVLaneRight = loadHOVLaneRight;
                    }


                    // dgv611 rows go into dgv602, which must have at least Num611 rows. When
                    // RightTurnOn is 2, that row count is setting.nP, so a Num611 above nP throws
                    // and aborts at this last step, after everything else has already been
                    // applied.
                    int Num611 = int.Parse(objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/dgv611").InnerText);
                    for (int i = 0; i < Num611; i++)
                    {
                        // This uses the same column mapping as dgv601: colNo to cell 0, colName to
                        // cell 1, and Column1 to Column5 to cells 2 to 6, with empty values
                        // skipped.
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/colNo" + i.ToString()).InnerText != "") dgv602.Rows[i].Cells[0].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/colNo" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/colName" + i.ToString()).InnerText != "") dgv602.Rows[i].Cells[1].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/colName" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/Column1" + i.ToString()).InnerText != "") dgv602.Rows[i].Cells[2].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/Column1" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/Column2" + i.ToString()).InnerText != "") dgv602.Rows[i].Cells[3].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/Column2" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/Column3" + i.ToString()).InnerText != "") dgv602.Rows[i].Cells[4].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/Column3" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/Column4" + i.ToString()).InnerText != "") dgv602.Rows[i].Cells[5].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/Column4" + i.ToString()).InnerText;
                        if (objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/Column5" + i.ToString()).InnerText != "") dgv602.Rows[i].Cells[6].Value = objXml.SelectSingleNode("/THCS_FREEWAY_111/AnalysisData/dgv611/Column5" + i.ToString()).InnerText;
                    }
                }
                catch (Exception ex)
                {
                    // 表示檔案損壞或者格式錯誤
                    String sMsg = SysFuns.GetContentMsg("XmlError-FormatError", strPath, CultureInfo.CurrentUICulture.Name) + "\n";
                    // The message text comes from SysFuns.GetContentMsg using a key, the file path
                    // and the current UI culture, with a newline appended, while the caption is
                    // fixed. Nothing assigned before the failure is rolled back.
                    MessageBox.Show(sMsg, "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The exception is logged only after the user dismisses the box, because
                    // MessageBox.Show blocks until it is closed.
                    SysFuns.WriteErrLog(ex, SysFuns.THCSModules.FREEWAY_111_CAPACITY, "ReadXmlFile");
                }
            }
            else
            {
                // 表示XML文件不存在
                String sMsg = SysFuns.GetContentMsg("XmlError-FileNotExist", strPath, CultureInfo.CurrentUICulture.Name) + "\n";
                // A missing file only shows a message. The form is left unchanged, and nothing is
                // logged on this path.
                MessageBox.Show(sMsg, "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps saved lane-type text back to LaneType using exact, case-sensitive matches. Any
        /// unmatched string, including an empty one, falls through to Short3, so "Short3" and
        /// unknown input produce the same result.
        /// </summary>
        LaneType getLaneType(string input)
        {
            if (input == "Lane1")
                return LaneType.Lane1;
            else if (input == "Lane2")
                return LaneType.Lane2;
            else if (input == "Lane3")
                return LaneType.Lane3;
            else if (input == "Lane4")
                return LaneType.Lane4;
            else if (input == "Short1")
                return LaneType.Short1;
            else if (input == "Short2")
                return LaneType.Short2;
            else
                return LaneType.Short3;
        }
        /// <summary>
        /// Returns A, B or C for exactly those strings and D for everything else. The C test begins
        /// a new if instead of an else-if, but because the earlier branches return, the result is
        /// the same.
        /// </summary>
        ControlWay getControlWay(string input)
        {
            if (input == "A")
                return ControlWay.A;
            else if (input == "B")
                return ControlWay.B;
            if (input == "C")
                return ControlWay.C;
            else
                return ControlWay.D;
        }
        /// <summary>
        /// Maps saved car-type text to CarType using exact, case-sensitive matches. "Tour" and
        /// "Bus" are separate values, and anything unmatched, including an empty string, becomes
        /// CarType.NA.
        /// </summary>
        CarType getCarType(string input)
        {
            if (input == "SmallCar")
                return CarType.SmallCar;
            else if (input == "Tour")
                return CarType.Tour;
            else if (input == "Bus")
                return CarType.Bus;
            else if (input == "Truck")
                return CarType.Truck;
            else if (input == "SemiTrailer")
                return CarType.SemiTrailer;
            else if (input == "Trailer")
                return CarType.Trailer;
            else
                return CarType.NA;
        }
        #endregion
    }
}
