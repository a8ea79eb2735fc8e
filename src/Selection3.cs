/*
 * Lets the user set, for each lane of one side of the road, a control mode and up to three vehicle
 * types in the upper grid `dgv`, and HOV parameters for one lane in the lower grid `dgv2`. It then
 * writes the resulting `ReservedLane` and `HOVLane` lists into the parent
 * `FrmComplicatedAnalysis`, on the left or right side chosen by `selectedLeft`. The constructors
 * insert the control-way and vehicle-type combo columns at indices 3 to 6. Rows are then built
 * either as defaults by `SetupGridView` or, on Load, from existing lanes by
 * `FillInDataToGridView`. The `revert*` and `get*` methods translate between enums and cell text,
 * both keyed on the UI culture. `btnConfirm_Click` backs up the lists, rebuilds them from the
 * grids and validates them, restoring the backups through `recovery` or `recoveryhov` when a check
 * fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace FREEWAY_111
{
    public partial class Selection3 : Form
    {
        /// <summary>
        /// Item type for the combo cells. `DisplayMember` and `ValueMember` are bound to `Display`
        /// and `Value`, and every item built here uses the same string for both, so a cell's value
        /// is exactly the label text that the `get*` methods parse.
        /// </summary>
        public class ComboData
        {
            private string m_display = string.Empty;
            private string m_value = string.Empty;

            //建構子
            public ComboData(string display, string value)
            {
                m_display = display;
                m_value = value;
            }

            public string Display
            {
                get { return m_display; }
                set { m_display = value; }
            }

            public string Value
            {
                get { return m_value; }
                set { m_value = value; }
            }

            /// <summary>
            /// Returning the display text lets `Convert.ToString` on a selected item produce the
            /// same string that is stored in the cell, which is the comparison
            /// `PickDiffersFromCell` depends on.
            /// </summary>
            public override string ToString()
            {
                return m_display;
            }
        }


        //程式區域變數
        private double alen;
        /// <summary>
        /// `nfast` is the number of free lanes, whose rows `SetupGridView` builds first and which
        /// `FillInDataToGridView` counts when checking saved data. `alen`, declared just above, is
        /// the end value given to each free lane and the upper bound that `btnConfirm_Click` checks
        /// start and end points against.
        /// </summary>
        private int nfast;
        /// <summary>
        /// Receives the confirmed lists in `btnConfirm_Click`, and has its properties reset to the
        /// backups in `recovery` and `recoveryhov`.
        /// </summary>
        private FrmComplicatedAnalysis parent;
        /// <summary>
        /// Read once when the form is created. Every label and parse method branches on an exact
        /// match with "zh-TW", and any other culture gets the English strings.
        /// </summary>
        string userUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

        /// <summary>
        /// When the second constructor is used, this field holds the caller's list object itself,
        /// so the `Clear` in `btnConfirm_Click` empties that same object.
        /// </summary>
        private List<ReservedLane> lanes = new List<ReservedLane>();
        /// <summary>
        /// Backup filled at the start of `btnConfirm_Click` and put back in place by `recovery`
        /// when validation fails.
        /// </summary>
        private List<ReservedLane> lanes_temp = new List<ReservedLane>();
        /// <summary>
        /// One entry per short facility. Each entry's `laneNumbers` gives how many rows that
        /// facility adds after the free lanes.
        /// </summary>
        private List<DependentLane> shortLanes = new List<DependentLane>();
        /// <summary>
        /// Only the first `shortLaneNumbers` entries of `shortLanes` are read, both in
        /// `SetupGridView` and in the lane count of `FillInDataToGridView`.
        /// </summary>
        private int shortLaneNumbers = 0;
        /// <summary>
        /// Chooses whether results go to the parent's Left or Right properties, in both the confirm
        /// and restore paths.
        /// </summary>
        private bool selectedLeft = false;

        /// <summary>
        /// HOV settings. The confirm path adds at most one entry, for the row marked as the HOV
        /// control way.
        /// </summary>
        private List<HOVLane> hovlanes = new List<HOVLane>();
        private List<HOVLane> hovlanes_temp = new List<HOVLane>();

        /// <summary>
        /// Builds only the designer columns and no rows. The combo columns at indices 3 to 6 are
        /// added only by the other two constructors.
        /// </summary>
        public Selection3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for a fresh setup. It stores the geometry, inserts the combo columns and
        /// then calls `SetupGridView`, which must come after the insertions because it writes the
        /// control-way text into `Cells[3]`.
        /// </summary>
        public Selection3(FrmComplicatedAnalysis parent, int shortLaneNumbers, List<DependentLane> shortLanes, double alen, int nfast, bool selectedLeft)
        {
            this.shortLaneNumbers = shortLaneNumbers;
            this.shortLanes = shortLanes;
            this.alen = alen;
            this.nfast = nfast;
            this.selectedLeft = selectedLeft;
            this.parent = parent;


            InitializeComponent();

            #region controlWay

            // The guard checks by column name. Since `InitializeComponent` has just run, the grid
            // holds only the designer columns at this point.
            if (!dgv.Columns.Contains("controlWay"))
            {
                // The cell acts as the column's template. `DataGridView` clones it for each new
                // row, so the items added here appear in every row.
                DataGridViewComboBoxColumn cmb_controlWay = new DataGridViewComboBoxColumn();
                DataGridViewComboBoxCell cellControlWay = new DataGridViewComboBoxCell();


                // Display and value strings are identical and match `revertcontrolWay` and
                // `getControlWay` for the same culture. Changing one of these strings requires
                // changing all three places.
                if (userUICulture == "zh-TW")
                {
                    cellControlWay.Items.Add(new ComboData("必須使用，其他車種不能進入", "必須使用，其他車種不能進入"));
                    cellControlWay.Items.Add(new ComboData("HOV車道", "HOV車道"));
                    cellControlWay.Items.Add(new ComboData("一般車道及HOV車道除外，特定車種可用也可不用", "一般車道及HOV車道除外，特定車種可用也可不用"));
                    cellControlWay.Items.Add(new ComboData("非專用道", "非專用道"));

                    cmb_controlWay.HeaderText = "管制方式";
                }
                else
                {
                    // The English items follow the same order as the zh-TW ones, so the enum
                    // mapping stays the same in either culture.
                    cellControlWay.Items.Add(new ComboData("Exclusive Lane", "Exclusive Lane"));
                    cellControlWay.Items.Add(new ComboData("Reserved Lane (Not allowed to change lane)", "Reserved Lane (Not allowed to change lane)"));
                    cellControlWay.Items.Add(new ComboData("Reserved Lane (Allowed to change lane)", "Reserved Lane (Allowed to change lane)"));
                    cellControlWay.Items.Add(new ComboData("Non-restricted Lane", "Non-restricted Lane"));
                    cmb_controlWay.HeaderText = "Right-of-Way";

                }

                // Binds the cell to `ComboData`'s properties, so each cell stores the `Value`
                // string while showing `Display`.
                cellControlWay.DisplayMember = "Display";
                cellControlWay.ValueMember = "Value";
                cmb_controlWay.CellTemplate = cellControlWay;

                // The designer puts label, start and end at indices 0 to 2. Inserting at 3 makes
                // this the control-way column that all later code reads by index.
                dgv.Columns.Insert(3, cmb_controlWay);
            }
                     
            #endregion

            #region VehicleType

            // Adds all three vehicle columns together, so the later index-based code can assume
            // indices 4, 5 and 6 exist.
            if (!dgv.Columns.Contains("VehicleType1") && !dgv.Columns.Contains("VehicleType2") && !dgv.Columns.Contains("VehicleType3"))
            {
                DataGridViewComboBoxColumn cmb_VehicleType1 = new DataGridViewComboBoxColumn();
                DataGridViewComboBoxColumn cmb_VehicleType2 = new DataGridViewComboBoxColumn();
                DataGridViewComboBoxColumn cmb_VehicleType3 = new DataGridViewComboBoxColumn();
                // One template serves all three columns, so every vehicle slot offers the same
                // list.
                DataGridViewComboBoxCell cellVehicle = new DataGridViewComboBoxCell();

                // The empty first item lets a slot be cleared. `getCarType` maps "" to
                // `CarType.NA`.
                if (userUICulture == "zh-TW")
                {
                    cellVehicle.Items.Add(new ComboData("", ""));
                    cellVehicle.Items.Add(new ComboData("小車", "小車"));
                    cellVehicle.Items.Add(new ComboData("遊覽車", "遊覽車"));
                    cellVehicle.Items.Add(new ComboData("大貨車", "大貨車"));
                    cellVehicle.Items.Add(new ComboData("半聯結車", "半聯結車"));
                    cellVehicle.Items.Add(new ComboData("全聯結車", "全聯結車"));
                    cellVehicle.Items.Add(new ComboData("市區排班公車", "市區排班公車"));

                    cmb_VehicleType1.HeaderText = "使用車種1";
                    cmb_VehicleType2.HeaderText = "使用車種2";
                    cmb_VehicleType3.HeaderText = "使用車種3";
                }
                else
                {
                    cellVehicle.Items.Add(new ComboData("", ""));
                    cellVehicle.Items.Add(new ComboData("Car", "Car"));
                    cellVehicle.Items.Add(new ComboData("Tour Bus", "Tour Bus"));
                    cellVehicle.Items.Add(new ComboData("Bus", "Bus"));
                    cellVehicle.Items.Add(new ComboData("Truck", "Truck"));
                    cellVehicle.Items.Add(new ComboData("Tractor-Semi Trailer", "Tractor-Semi Trailer"));
                    cellVehicle.Items.Add(new ComboData("Tractor-Full Trailer", "Tractor-Full Trailer"));

                    cmb_VehicleType1.HeaderText = "Vehicle Type 1";
                    cmb_VehicleType2.HeaderText = "Vehicle Type 2";
                    cmb_VehicleType3.HeaderText = "Vehicle Type 3";
                }

                cellVehicle.DisplayMember = "Display";
                cellVehicle.ValueMember = "Value";

                // All three columns share this template instance. Each column's cells are clones
                // of it, so editing one cell's items does not affect another.
                cmb_VehicleType1.CellTemplate = cellVehicle;
                cmb_VehicleType2.CellTemplate = cellVehicle;
                cmb_VehicleType3.CellTemplate = cellVehicle;

                // Inserting in ascending order puts vehicle types 1 to 3 at indices 4 to 6, right
                // after the control way at 3.
                dgv.Columns.Insert(4, cmb_VehicleType1);
                dgv.Columns.Insert(5, cmb_VehicleType2);
                dgv.Columns.Insert(6, cmb_VehicleType3);
            }
                                   
            #endregion

            // The control-way column takes the remaining width, since its labels are the longest
            // text in the grid.
            dgv.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dgv.Columns[4].Width = 130;
            dgv.Columns[5].Width = 130;
            dgv.Columns[6].Width = 130;
            // The lock is at column level here. `Selection3_Load` moves it down to each cell so
            // that single cells can be unlocked later.
            dgv.Columns[4].ReadOnly = true;
            dgv.Columns[5].ReadOnly = true;
            dgv.Columns[6].ReadOnly = true;
            // Builds the default rows: free lanes from 0 to `alen`, then short-facility lanes, all
            // with the non-restricted control way.
            SetupGridView();
        }

        /// <summary>
        /// Constructor for editing earlier settings. It does not build rows itself;
        /// `Selection3_Load` fills them from `lanes` only when that list is not empty.
        /// </summary>
        public Selection3(FrmComplicatedAnalysis parent, int shortLaneNumbers, List<DependentLane> shortLanes, double alen, int nfast, bool selectedLeft,List<ReservedLane> lanes, List<HOVLane> hovlanes)
        {
            this.shortLaneNumbers = shortLaneNumbers;
            this.shortLanes = shortLanes;
            this.alen = alen;
            this.nfast = nfast;
            this.selectedLeft = selectedLeft;
            this.parent = parent;
            // Keeps references to the caller's lists rather than copies, so the confirm path works
            // directly on those objects.
            this.lanes = lanes;
            this.hovlanes = hovlanes;

            InitializeComponent();

            #region controlWay

            if (!dgv.Columns.Contains("controlWay"))
            {
                DataGridViewComboBoxColumn cmb_controlWay = new DataGridViewComboBoxColumn();
                DataGridViewComboBoxCell cellControlWay = new DataGridViewComboBoxCell();


                if (userUICulture == "zh-TW")
                {
                    cellControlWay.Items.Add(new ComboData("必須使用，其他車種不能進入", "必須使用，其他車種不能進入"));
                    cellControlWay.Items.Add(new ComboData("HOV車道", "HOV車道"));
                    cellControlWay.Items.Add(new ComboData("一般車道及HOV車道除外，特定車種可用也可不用", "一般車道及HOV車道除外，特定車種可用也可不用"));
                    cellControlWay.Items.Add(new ComboData("非專用道", "非專用道"));

                    cmb_controlWay.HeaderText = "管制方式";
                }
                else
                {
                    cellControlWay.Items.Add(new ComboData("Exclusive Lane", "Exclusive Lane"));
                    cellControlWay.Items.Add(new ComboData("Reserved Lane (Not allowed to change lane)", "Reserved Lane (Not allowed to change lane)"));
                    cellControlWay.Items.Add(new ComboData("Reserved Lane (Allowed to change lane)", "Reserved Lane (Allowed to change lane)"));
                    cellControlWay.Items.Add(new ComboData("Non-restricted Lane", "Non-restricted Lane"));
                    cmb_controlWay.HeaderText = "Right-of-Way";

                }

                cellControlWay.DisplayMember = "Display";
                cellControlWay.ValueMember = "Value";
                cmb_controlWay.CellTemplate = cellControlWay;

                // Same insertion at index 3 as in the other constructor, so the index-based code
                // works in both cases.
                dgv.Columns.Insert(3, cmb_controlWay);
            }

            #endregion

            #region VehicleType

            if (!dgv.Columns.Contains("VehicleType1") && !dgv.Columns.Contains("VehicleType2") && !dgv.Columns.Contains("VehicleType3"))
            {
                DataGridViewComboBoxColumn cmb_VehicleType1 = new DataGridViewComboBoxColumn();
                DataGridViewComboBoxColumn cmb_VehicleType2 = new DataGridViewComboBoxColumn();
                DataGridViewComboBoxColumn cmb_VehicleType3 = new DataGridViewComboBoxColumn();
                DataGridViewComboBoxCell cellVehicle = new DataGridViewComboBoxCell();

                if (userUICulture == "zh-TW")
                {
                    cellVehicle.Items.Add(new ComboData("", ""));
                    cellVehicle.Items.Add(new ComboData("小車", "小車"));
                    cellVehicle.Items.Add(new ComboData("遊覽車", "遊覽車"));
                    cellVehicle.Items.Add(new ComboData("大貨車", "大貨車"));
                    cellVehicle.Items.Add(new ComboData("半聯結車", "半聯結車"));
                    cellVehicle.Items.Add(new ComboData("全聯結車", "全聯結車"));
                    cellVehicle.Items.Add(new ComboData("市區排班公車", "市區排班公車"));

                    cmb_VehicleType1.HeaderText = "使用車種1";
                    cmb_VehicleType2.HeaderText = "使用車種2";
                    cmb_VehicleType3.HeaderText = "使用車種3";
                }
                else
                {
                    cellVehicle.Items.Add(new ComboData("", ""));
                    cellVehicle.Items.Add(new ComboData("Car", "Car"));
                    cellVehicle.Items.Add(new ComboData("Tour Bus", "Tour Bus"));
                    cellVehicle.Items.Add(new ComboData("Bus", "Bus"));
                    cellVehicle.Items.Add(new ComboData("Truck", "Truck"));
                    cellVehicle.Items.Add(new ComboData("Tractor-Semi Trailer", "Tractor-Semi Trailer"));
                    cellVehicle.Items.Add(new ComboData("Tractor-Full Trailer", "Tractor-Full Trailer"));

                    cmb_VehicleType1.HeaderText = "Vehicle Type 1";
                    cmb_VehicleType2.HeaderText = "Vehicle Type 2";
                    cmb_VehicleType3.HeaderText = "Vehicle Type 3";
                }

                cellVehicle.DisplayMember = "Display";
                cellVehicle.ValueMember = "Value";

                cmb_VehicleType1.CellTemplate = cellVehicle;
                cmb_VehicleType2.CellTemplate = cellVehicle;
                cmb_VehicleType3.CellTemplate = cellVehicle;
                // Same indices 4 to 6 as in the first constructor.
                dgv.Columns.Insert(4, cmb_VehicleType1);
                dgv.Columns.Insert(5, cmb_VehicleType2);
                dgv.Columns.Insert(6, cmb_VehicleType3);
            }

            #endregion

            // The same widths and locks as in the first constructor, applied before Load moves the
            // locks to cell level.
            dgv.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dgv.Columns[4].Width = 130;
            dgv.Columns[5].Width = 130;
            dgv.Columns[6].Width = 130;
            dgv.Columns[4].ReadOnly = true;
            dgv.Columns[5].ReadOnly = true;
            dgv.Columns[6].ReadOnly = true;
        }

        /// <summary>
        /// Fills the rows from saved data when there is any, then converts the column-level locks
        /// on the vehicle columns into per-cell locks.
        /// </summary>
        private void Selection3_Load(object sender, EventArgs e)
        {
            #region 如果此時的lanes不為空，則將資料填入GridView

            // Passes true so that `FillInDataToGridView` adds one row per lane to each grid. If
            // the saved lane count does not match the geometry, it builds default rows instead.
            if(lanes.Count != 0)
                FillInDataToGridView(true);

            #endregion

            //使用車種改為各儲存格唯讀 (Mono 不讓唯讀欄位中的儲存格編輯)
            for (int i = 4; i <= 6; i++)
            {
                // A read-only column forces all of its cells to be read-only. Clearing the column
                // flag first and then locking each cell lets the editing handlers unlock single
                // cells. Rows must already exist, which holds because the constructor or the call
                // above has added them.
                dgv.Columns[i].ReadOnly = false;
                foreach (DataGridViewRow row in dgv.Rows)
                    row.Cells[i].ReadOnly = true;
            }
        }
        #region FillInDataToGridView(bool isInitialization)
        /// <summary>
        /// 將lanes內的資料填入GridView
        /// </summary>
        /// <param name="isInitialization">是否為初始化</param>
        private void FillInDataToGridView(bool isInitialization)
        {
            #region 計算shortLaneNumbers

            // Expected lane total is `nfast` plus the lane counts of the short facilities. For
            // example, `nfast` 3 with facilities of 1 and 2 lanes gives 6.
            int shortLaneNumbers_temp = 0;

            for (int i = 0; i < shortLaneNumbers; i++)
            {
                shortLaneNumbers_temp += shortLanes[i].laneNumbers;
            }

            #endregion
            // Saved lanes that do not match the current geometry are dropped from the display, and
            // default rows are built. With `isInitialization` true, no rows exist yet, so
            // `SetupGridView` starts from an empty grid.
            if (lanes.Count != nfast + shortLaneNumbers_temp)
            {
                SetupGridView();
                return;
            }
            #region 展開各行的節線資訊

            // `z` indexes the same row in both grids as lanes are written. `reservedRow` records
            // the last row whose control way is not `ControlWay.D`, the mode `revertcontrolWay`
            // labels "Non-restricted Lane".
            int z = 0;
            int reservedRow = -1;

            foreach (ReservedLane line in lanes)
            {
                try
                {
                    #region 新增行
                    // Adding a row to each grid per lane keeps the row indices of `dgv` and `dgv2`
                    // aligned, which the HOV code and the click handlers rely on.
                    if (isInitialization)
                    {
                        dgv.Rows.Add();
                        dgv2.Rows.Add();
                    }                
                    #endregion

                    //選下拉選單 type lane
                    if (userUICulture == "zh-TW")
                    {
                        // Both culture branches are identical, because `revertlaneType` itself
                        // picks the culture.
                        dgv.Rows[z].Cells[0].Value = revertlaneType(line.laneType);

                        dgv2.Rows[z].Cells["dataGridViewTextBoxColumn1"].Value = revertlaneType(line.laneType);
                    }
                    else
                    {
                        dgv.Rows[z].Cells[0].Value = revertlaneType(line.laneType);

                        dgv2.Rows[z].Cells["dataGridViewTextBoxColumn1"].Value = revertlaneType(line.laneType);
                    }

                    #region 起點、終點

                    //起點
                    if (line.startPoint != -1)
                        dgv.Rows[z].Cells[1].Value = line.startPoint;

                    // Short-facility rows keep the facility's start and end locked, matching
                    // `SetupGridView`. A value of -1 stands for an empty cell, as written by
                    // `btnConfirm_Click`, so that cell is left blank.
                    if (line.laneType == LaneType.Short1 || line.laneType == LaneType.Short2 || line.laneType == LaneType.Short3)
                        dgv.Rows[z].Cells[1].ReadOnly = true;

                    //終點
                    if (line.endPoint != -1)
                        dgv.Rows[z].Cells[2].Value = line.endPoint;

                    if (line.laneType == LaneType.Short1 || line.laneType == LaneType.Short2 || line.laneType == LaneType.Short3)
                        dgv.Rows[z].Cells[2].ReadOnly = true;

                    #endregion

                    #region 管制方式

                    // The text matches one of the combo items, so the cell shows the saved control
                    // way.
                    dgv.Rows[z].Cells[3].Value = revertcontrolWay(line.controlWay);


                    // Only the last non-restricted-excepted row is kept. The HOV values below are
                    // written to that row alone.
                    if (line.controlWay != ControlWay.D)
                        reservedRow = z;

                    #endregion

                    #region 使用車種

                    // `revertcarType` returns null for `NA`, leaving the cell empty.
                    // `btnConfirm_Click` and the editing handlers read an empty cell as no
                    // selection.
                    dgv.Rows[z].Cells[4].Value = revertcarType(line.carType1);
                    dgv.Rows[z].Cells[5].Value = revertcarType(line.carType2);
                    dgv.Rows[z].Cells[6].Value = revertcarType(line.carType3);

                    #endregion

                    z++;
                }
                catch
                {
                    // Any exception while writing a lane stops the loop, leaving that row and all
                    // later rows blank.
                    break;
                }
            }

            // Each HOV entry is written into `reservedRow`, so with several entries the last one's
            // values remain. When `reservedRow` is -1, no row matches and nothing is written.
            for (int t = 0; t < lanes.Count; t++)
            {
                foreach (HOVLane hovline in hovlanes)
                {
                    try
                    {
                        if (t == reservedRow)
                        {
                            #region 使用車種

                            // In `dgv2`, columns 1 to 3 hold the HOV vehicle types and columns 4
                            // to 8 the numeric inputs, matching the order read back in
                            // `btnConfirm_Click`.
                            dgv2.Rows[t].Cells[1].Value = revertcarType(hovline.carType1);
                            dgv2.Rows[t].Cells[2].Value = revertcarType(hovline.carType2);
                            dgv2.Rows[t].Cells[3].Value = revertcarType(hovline.carType3);


                            // -1 marks a value that was not entered, so the cell is left empty.
                            // Confirming again then reports it as missing.
                            if (hovline.Car != -1)
                                dgv2.Rows[t].Cells[4].Value = hovline.Car;

                            if (hovline.TourBus != -1)
                                dgv2.Rows[t].Cells[5].Value = hovline.TourBus;

                            if (hovline.OtherCar != -1)
                                dgv2.Rows[t].Cells[6].Value = hovline.OtherCar;

                            //多出兩項
                            if (hovline.ComeIn != -1)
                                dgv2.Rows[t].Cells[7].Value = hovline.ComeIn;

                            if (hovline.Leave != -1)
                                dgv2.Rows[t].Cells[8].Value = hovline.Leave;

                            #endregion
                        }
                    }

                    catch
                    {
                        // An exception stops writing the remaining HOV entries for this row, and
                        // the outer loop moves on.
                        break;
                    }
                }
            }
            #endregion
        }
        #endregion

        #region revertcarType(CarType carType)
        /// <summary>
        ///  使用CarType列舉型態的資料，轉換為GridView所需的資料格式(將盛型態轉為字串)
        /// </summary>
        /// <param name="laneType"></param>
        /// <returns></returns>
        private string revertcarType(CarType carType)
        {
            // Turns a vehicle enum into the combo label for the current culture. `NA` gives null
            // so the cell stays empty, and unknown values give "". The returned text must equal an
            // item of the shared vehicle template.
            if (userUICulture == "zh-TW")
            {
                switch (carType)
                {
                    case CarType.NA:
                        // Null rather than "" keeps the cell's `Value` null, which the null checks
                        // in `btnConfirm_Click` turn back into `NA`.
                        return null;
                    case CarType.SmallCar:
                        return "小車";
                    case CarType.Tour:
                        return "遊覽車";
                    case CarType.Truck:
                        return "大貨車";
                    case CarType.SemiTrailer:
                        return "半聯結車";
                    case CarType.Trailer:
                        return "全聯結車";
                    case CarType.Bus:
                        return "市區排班公車";
                    default:
                        return "";
                }
            }
            else
            {
                switch (carType)
                {
                    case CarType.NA:
                        return null;
                    case CarType.SmallCar:
                        return "Car";
                    case CarType.Tour:
                        return "Tour Bus";
                    case CarType.Truck:
                        return "Truck";
                    case CarType.SemiTrailer:
                        return "Tractor-Semi Trailer";
                    case CarType.Trailer:
                        return "Tractor-Full Trailer";
                    case CarType.Bus:
                        return "Bus";
                    default:
                        return "";
                }
            }
        }
        #endregion

        #region revertcontrolWay(ControlWay controlWay)
        /// <summary>
        /// 使用ControlWay列舉型態的資料，轉換為GridView所需的資料格式(將列舉型態轉為字串)
        /// </summary>
        /// <param name="controlWay"></param>
        /// <returns></returns>
        private string revertcontrolWay(ControlWay controlWay)
        {
            // Turns a control-way enum into the exact combo item text. A string that matches no
            // item would leave the combo cell with a value outside its list.
            if (userUICulture == "zh-TW")
            {
                switch (controlWay)
                {
                    case ControlWay.A:
                        return "必須使用，其他車種不能進入";
                    case ControlWay.B:
                        return "HOV車道";
                    case ControlWay.C:
                        return "一般車道及HOV車道除外，特定車種可用也可不用";
                    case ControlWay.D:
                        return "非專用道";
                    default:
                        return "";
                }
            }
            else
            {
                switch (controlWay)
                {
                    case ControlWay.A:
                        return "Exclusive Lane";
                    case ControlWay.B:
                        return "Reserved Lane (Not allowed to change lane)";
                    case ControlWay.C:
                        return "Reserved Lane (Allowed to change lane)";
                    case ControlWay.D:
                        return "Non-restricted Lane";
                    default:
                        return "";
                }
            }
        }
        #endregion

        #region revertlaneType(LaneType laneType)
        /// <summary>
        /// 使用LaneType列舉型態的資料，轉換為GridView所需的資料格式(將列舉型態轉為字串)
        /// </summary>
        /// <param name="laneType"></param>
        /// <returns></returns>
        private string revertlaneType(LaneType laneType)
        {
            // The labels match those `SetupGridView` builds, such as "車道" + n or "Lane " + n, so
            // `getLaneType` can parse them back. Enum values not listed give "".
            if (userUICulture == "zh-TW")
            {
                switch (laneType)
                {
                    case LaneType.Lane1:
                       return "車道1";
                            
                    case LaneType.Lane2:
                        return "車道2";

                            
                    case LaneType.Lane3:
                        return "車道3";
                            
                    case LaneType.Lane4:
                        return "車道4";

                    case LaneType.Short1:
                        return "路肩或爬坡道1";

                    case LaneType.Short2:
                        return "路肩或爬坡道2";

                    case LaneType.Short3:
                        return "路肩或爬坡道3";
                    default:
                        return "";
                }
            }
            else
            {
                switch (laneType)
                {
                    case LaneType.Lane1:
                            return "Lane 1";
                            
                    case LaneType.Lane2:
                        return "Lane 2";

                            
                    case LaneType.Lane3:
                        return "Lane 3";
                            
                    case LaneType.Lane4:
                        return "Lane 4";


                    case LaneType.Short1:
                        return "Side Bay 1";

                    case LaneType.Short2:
                        return "Side Bay 2";

                    case LaneType.Short3:
                        return "Side Bay 3";
                    default:
                        return "";
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the default rows. `k` carries the next row index from the free-lane loop into the
        /// short-facility loop, so both grids grow together. For example, `nfast` 2 plus one
        /// facility with 2 lanes gives rows "Lane 1", "Lane 2", "Side Bay 1", "Side Bay 1".
        /// </summary>
        private void SetupGridView()
        {
            #region 設定GridView

            //temp行數
            int k = 0;

            ////下游自由車道
            if (nfast > 0)
            {
               // Each free lane spans from 0 to `alen` and starts as non-restricted.
               for (int i = 0; i < nfast; i++)
               {           
                    dgv.Rows.Add();

                        dgv.Rows[i].Cells[0].Value = userUICulture == "zh-TW" ? "車道" + (i + 1).ToString() : "Lane " + (i + 1).ToString();
                        dgv.Rows[i].Cells[1].Value = 0;
                        dgv.Rows[i].Cells[2].Value = alen;
                        dgv.Rows[i].Cells[3].Value = revertcontrolWay(ControlWay.D);

                        dgv2.Rows.Add();
                        dgv2.Rows[i].Cells[0].Value = userUICulture == "zh-TW" ? "車道" + (i + 1).ToString() : "Lane " + (i + 1).ToString();

                        // The new `dgv2` row starts fully locked. `dgv2_CellClick` unlocks it only
                        // when the upper row's control way is the HOV mode.
                        dgv2_Table(i, true);

                        k++;
                }
            }

            ////短設施
            if (shortLaneNumbers > 0)
            {
                // The label uses the facility number `i + 1`, so all lanes of one facility share a
                // label. Start and end come from the facility and are locked.
                for (int i = 0; i < shortLaneNumbers; i++)
                {
                    for (int j = 0; j < shortLanes[i].laneNumbers; j++)
                    {
                        dgv.Rows.Add();
                        dgv.Rows[k].Cells[0].Value = userUICulture == "zh-TW" ? "路肩或爬坡道" + (i + 1).ToString() : "Side Bay " + (i + 1).ToString();
                        dgv.Rows[k].Cells[1].Value = shortLanes[i].startPoint;
                        dgv.Rows[k].Cells[2].Value = shortLanes[i].endPoint;
                        dgv.Rows[k].Cells[3].Value = revertcontrolWay(ControlWay.D);

                        dgv.Rows[k].Cells[1].ReadOnly = true;
                        dgv.Rows[k].Cells[2].ReadOnly = true;

                        dgv2.Rows.Add();
                        dgv2.Rows[k].Cells[0].Value = userUICulture == "zh-TW" ? "路肩或爬坡道" + (i + 1).ToString() : "Side Bay " + (i + 1).ToString();

                        dgv2_Table(k, true);

                        k++;
                    }
                }
            }
            else
            {
                // When there are no short facilities, the end-point cell is deselected in every
                // free-lane row from the second one on.
                for (int i = 1; i < nfast; i++)
                {
                    dgv.Rows[i].Cells[2].Selected = false;
                }
            }

            #endregion
        }

        /// <summary>
        /// Sets the lock state of one `dgv2` row. Columns 2 and 3, the second and third HOV vehicle
        /// types, are always locked here; `dgv2_CellClick` unlocks them one at a time. Column 1 and
        /// the numeric columns 4 to 8 follow `readOnly`.
        /// </summary>
        private void dgv2_Table(int row, bool readOnly)
        {
            
            dgv2.Rows[row].Cells[1].ReadOnly = readOnly;
            dgv2.Rows[row].Cells[2].ReadOnly = true;
            dgv2.Rows[row].Cells[3].ReadOnly = true;
            dgv2.Rows[row].Cells[4].ReadOnly = readOnly;
            dgv2.Rows[row].Cells[5].ReadOnly = readOnly;
            dgv2.Rows[row].Cells[6].ReadOnly = readOnly;
            dgv2.Rows[row].Cells[7].ReadOnly = readOnly;
            dgv2.Rows[row].Cells[8].ReadOnly = readOnly;
            
        }
        /// <summary>
        /// Rebuilds `lanes` and `hovlanes` from the two grids and validates them. On success it
        /// hands both lists to the parent and closes. Each failed check shows a message and
        /// restores the backups, keeping the form open.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            #region 確認GridView的資料，並且放進lanes中

            //備份
            lanes_temp = new List<ReservedLane>();
            // The element references are copied into a new list before clearing. This matters
            // because `lanes` may be the caller's own list object, which `Clear` empties.
            lanes.ForEach(i => lanes_temp.Add(i));
            lanes.Clear();

            hovlanes_temp = new List<HOVLane>();
            hovlanes.ForEach(i => hovlanes_temp.Add(i));
            hovlanes.Clear();

            // `reservedCount` counts rows whose control way is not `ControlWay.D`. `hovRow`
            // records the last row set to `ControlWay.B`, the "HOV車道" or "Reserved Lane (Not
            // allowed to change lane)" mode.
            int reservedCount = 0;

            int hovRow = -1;

            try
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    #region 確認GridView的資料

                    #region 節線資訊沒有問題
                    // A label that matches no known lane becomes `Short3`. An empty start or end
                    // cell becomes -1 and then fails the range check below. Non-numeric text or a
                    // null label throws, and the catch at the end handles it.
                    LaneType laneType = getLaneType(row.Cells[0].Value.ToString());
                    //起點
                    
                    double startPoint = row.Cells[1].Value != null ? double.Parse(row.Cells[1].Value.ToString()) : -1;
                    //終點
                    double endPoint = row.Cells[2].Value != null ? double.Parse(row.Cells[2].Value.ToString()) : -1;
                    //管制方式
                    ControlWay controlWay = getControlWay(row.Cells[3].Value.ToString());

                    //使用車種
                    CarType carType1 = row.Cells[4].Value != null ? getCarType(row.Cells[4].Value.ToString()) : CarType.NA;
                    // An empty slot becomes `NA`. A slot holding "" from the editing handlers is
                    // also parsed to `NA` by `getCarType`.
                    CarType carType2 = row.Cells[5].Value != null ? getCarType(row.Cells[5].Value.ToString()) : CarType.NA;
                    CarType carType3 = row.Cells[6].Value != null ? getCarType(row.Cells[6].Value.ToString()) : CarType.NA;

                    #region 使用車種

                    // Counted for the single-reserved-lane rule that is checked after the loop.
                    if (controlWay != ControlWay.D)
                    {
                        reservedCount++;
                    }

                    // If several rows choose this mode, the last one is used for the lower grid.
                    if (controlWay == ControlWay.B)
                    {
                        hovRow = row.Index;
                    }

                    // Start must be at least 0 and below `alen`, and end must exceed start and be
                    // at most `alen`. For example, with `alen` 2.5, start 0 and end 2.5 pass, but
                    // start 2.5 fails because `alen > startPoint` is strict.
                    if (!(startPoint >= 0 && alen > startPoint && endPoint > startPoint && alen >= endPoint))
                    {
                        String str = "  起點、終點超出節線範圍";
                        MessageBox.Show("上方表格  " + row.Cells[0].Value.ToString() + str);
                        recovery();
                        return;
                    }

                    // The duplicate check runs only when a second type is set. Empty slots are all
                    // `NA`, so a row with type 2 set while types 1 and 3 are empty also counts as
                    // a duplicate.
                    if (carType2 != CarType.NA)
                    {
                        if (carType1 == carType2 || carType2 == carType3 || carType3 == carType1)
                        {
                            String str = userUICulture == "zh-TW" ? "  使用車種重複" : " - Same Vehicle type is been selected.";
                            MessageBox.Show("上方表格  " + row.Cells[0].Value.ToString() + str);
                            recovery();
                            return;
                        }
                    }

                    // Every mode other than non-restricted needs at least the first vehicle type.
                    if (controlWay != ControlWay.D && carType1 == CarType.NA)
                    {
                        String str = userUICulture == "zh-TW" ? "  請選擇使用車種" : " - Please select at least one vehicle type.";
                        MessageBox.Show("上方表格  " + row.Cells[0].Value.ToString() + str);
                        recovery();
                        return;
                    }

                    // Under `ControlWay.A`, labelled "Exclusive Lane", small cars may not appear
                    // in any slot.
                    if (controlWay == ControlWay.A)
                    {
                        if (carType1 == CarType.SmallCar || carType2 == CarType.SmallCar || carType3 == CarType.SmallCar)
                        {
                            String str = userUICulture == "zh-TW" ? "  車道不能輸入「小車」必須使用，其他車種不能進入" : "車道不能輸入「小車」必須使用，其他車種不能進入";
                            MessageBox.Show("上方表格  " + row.Cells[0].Value.ToString() + str);
                            recovery();
                            return;
                        }
                    }
                        #endregion
                    #endregion

                    // The lane is built and added only after every check on its row has passed,
                    // because each failure returns first.
                    ReservedLane templine = new ReservedLane(laneType, startPoint, endPoint, controlWay, carType1, carType2, carType3);
                    

                    #region 放進lanes中
                    lanes.Add(templine);
                        #endregion
                        #endregion
                }

                // With more than one restricted row, it shows the message and returns, leaving the
                // form open. `lanes` keeps the rows rebuilt above, and the parent is not updated
                // on this path.
                if (reservedCount > 1)
                {
                    String str = userUICulture == "zh-TW" ? "一節線僅能設定一保留/專用道/HOV車道" : "一節線僅能設定一保留/專用道/HOV車道";
                    MessageBox.Show(str);
                    return;
                }

                #region 沒有設定管制方式資料
                // This is reached only when the upper grid has no rows, since every row either
                // returns early or adds a lane.
                if (lanes.Count == 0)
                {
                    String str = userUICulture == "zh-TW" ? "您尚未新增任何資料" : "No data is filled in.";
                    MessageBox.Show(str);
                    return;
                }
                    #endregion

                // Rows align by index with `dgv`, so only the row whose index equals `hovRow` is
                // read. With no HOV row, `hovlanes` stays empty.
                foreach (DataGridViewRow row in dgv2.Rows)
                {

                    // The label is parsed for every row, including rows that are then skipped.
                    LaneType laneType = getLaneType(row.Cells["dataGridViewTextBoxColumn1"].Value.ToString());

                    //使用這三項    
                    if (hovRow == row.Index)
                    {

                        #region 使用這三項
                        // The same row's types from the upper grid are read so the HOV types can
                        // be checked for overlap with them.
                        CarType reservedCarType1 = dgv.Rows[row.Index].Cells[4].Value != null ? getCarType(dgv.Rows[row.Index].Cells[4].Value.ToString()) : CarType.NA;
                        CarType reservedCarType2 = dgv.Rows[row.Index].Cells[5].Value != null ? getCarType(dgv.Rows[row.Index].Cells[5].Value.ToString()) : CarType.NA;
                        CarType reservedCarType3 = dgv.Rows[row.Index].Cells[6].Value != null ? getCarType(dgv.Rows[row.Index].Cells[6].Value.ToString()) : CarType.NA;

                        //新增使用車種
                        CarType carType1 = row.Cells[1].Value != null ? getCarType(row.Cells[1].Value.ToString()) : CarType.NA;
                        CarType carType2 = row.Cells[2].Value != null ? getCarType(row.Cells[2].Value.ToString()) : CarType.NA;
                        CarType carType3 = row.Cells[3].Value != null ? getCarType(row.Cells[3].Value.ToString()) : CarType.NA;

                        // Both null and "" count as missing and become -1. The editing handlers
                        // and `FillInDataToGridView` can leave "" in these numeric cells.
                        double Car = row.Cells[4].Value != null && row.Cells[4].Value.ToString() != "" ? double.Parse(row.Cells[4].Value.ToString()) : -1;
                        double TourBus = row.Cells[5].Value != null && row.Cells[5].Value.ToString() != "" ? double.Parse(row.Cells[5].Value.ToString()) : -1;
                        double OtherCar = row.Cells[6].Value != null && row.Cells[6].Value.ToString() != "" ? double.Parse(row.Cells[6].Value.ToString()) : -1;
                        double ComeIn = row.Cells[7].Value != null && row.Cells[7].Value.ToString() != "" ? double.Parse(row.Cells[7].Value.ToString()) : -1;
                        double Leave = row.Cells[8].Value != null && row.Cells[8].Value.ToString() != "" ? double.Parse(row.Cells[8].Value.ToString()) : -1;

                        // Same duplicate rule as for the upper grid, including an empty first and
                        // third slot matching each other.
                        if (carType2 != CarType.NA)
                        {
                            if (carType1 == carType2 || carType2 == carType3 || carType3 == carType1)
                            {
                                String str = userUICulture == "zh-TW" ? "  使用車種重複" : " - Same Vehicle type is been selected.";
                                MessageBox.Show("下方表格  " + row.Cells["dataGridViewTextBoxColumn1"].Value.ToString() + str);
                                recoveryhov();
                                return;
                            }
                        }

                        // Each chosen HOV type must differ from all three types of the upper row.
                        // `NA` slots skip the comparison.
                        if (carType1 != CarType.NA && (carType1 == reservedCarType1 || carType1 == reservedCarType2 || carType1 == reservedCarType3))
                        {
                            String str = "  與上方表格使用車種重複";
                            MessageBox.Show("下方表格  " + row.Cells["dataGridViewTextBoxColumn1"].Value.ToString() + str);
                            recoveryhov();
                            return;
                        }

                        if (carType2 != CarType.NA && (carType2 == reservedCarType1 || carType2 == reservedCarType2 || carType2 == reservedCarType3))
                        {
                            String str = "  與上方表格使用車種重複";
                            MessageBox.Show("下方表格  " + row.Cells["dataGridViewTextBoxColumn1"].Value.ToString() + str);
                            recoveryhov();
                            return;
                        }

                        if (carType3 != CarType.NA && (carType3 == reservedCarType1 || carType3 == reservedCarType2 || carType3 == reservedCarType3))
                        {
                            String str = "  與上方表格使用車種重複";
                            MessageBox.Show("下方表格  " + row.Cells["dataGridViewTextBoxColumn1"].Value.ToString() + str);
                            recoveryhov();
                            return;
                        }

                        // All three percentage cells must be filled. A value of 0 passes, and only
                        // an empty cell fails.
                        if (Car == -1 || TourBus == -1 || OtherCar == -1)
                        {
                            String str = "  未輸入有意使用HOV車道之百分比";
                            MessageBox.Show("下方表格  " + row.Cells["dataGridViewTextBoxColumn1"].Value.ToString() + str);
                            recoveryhov();
                            return;
                        }

                        // Both the enter and leave counts must be filled. These columns allow 1 to
                        // 10 in the designer.
                        if (ComeIn == -1 || Leave == -1)
                        {
                            String str = "  未輸入可進入/離開HOV車道之數量";
                            MessageBox.Show("下方表格  " + row.Cells["dataGridViewTextBoxColumn1"].Value.ToString() + str);
                            recoveryhov();
                            return;
                        }

                        // At most one `HOVLane` is added, because only `hovRow` reaches this
                        // point.
                        HOVLane hovline = new HOVLane(laneType, carType1, carType2, carType3, Car, TourBus, OtherCar, ComeIn, Leave);
                        hovlanes.Add(hovline);
                        #endregion
                    }
                }

                #region 放入先前設定頁面
                // The parent receives the same list objects this form holds, not copies.
                if (selectedLeft)
                {
                    parent.reservedLaneLeft = lanes;
                    parent.HOVLaneLeft = hovlanes;
                }
                else
                {
                    parent.reservedLaneRight = lanes;
                    parent.HOVLaneRight = hovlanes;
                }

                
                // The backups are separate list objects from the ones handed to the parent, so
                // clearing them leaves the parent's lists intact.
                lanes_temp.Clear();
                hovlanes_temp.Clear();

                // Closes only after the parent has been updated. Every earlier return leaves the
                // form open for correction.
                Close();
                #endregion
            }

            
            
            #region 捕捉例外資訊(輸入欄位有誤)
            catch
            {
                // Catches parse failures and null cell values anywhere above. It restores both
                // lists through `recovery`.
                String str = userUICulture == "zh-TW" ? "輸入欄位有誤,請檢查資料是否正確!" : "Please check the advance setting.";
                MessageBox.Show(str);
                recovery();
            }
            #endregion
            #endregion
        }

        #region 還原
        /// <summary>
        /// 還原
        /// </summary>
        /// 
        private void recovery()
        {
            // Makes the backup lists the live lists both here and in the parent. The next confirm
            // then backs up from these objects. The list object that was cleared earlier is no
            // longer referenced by the parent.
            lanes = lanes_temp;
            hovlanes = hovlanes_temp;
            if (selectedLeft)
            {
                parent.reservedLaneLeft = lanes_temp;
                parent.HOVLaneLeft = hovlanes_temp;
            }
            else
            {
                parent.reservedLaneRight = lanes_temp;
                parent.HOVLaneRight = hovlanes_temp;
            }
        }
        /// <summary>
        /// Restores only the HOV list. `lanes` keeps the rows rebuilt in the first loop, and the
        /// parent's reserved-lane property is not changed here.
        /// </summary>
        private void recoveryhov()
        {
            hovlanes = hovlanes_temp;
            if (selectedLeft)
            {
                parent.HOVLaneLeft = hovlanes_temp;
            }
            else
            {
                parent.HOVLaneRight = hovlanes_temp;
            }
        }
        #endregion

        #region getLaneType(string input)
        /// <summary>
        /// 將字串形態資料轉為LaneType列舉型態
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private LaneType getLaneType(string input)
        {
            // Exact string match against the labels of the current culture. Anything unmatched,
            // including "", falls through to `Short3`.
            if (userUICulture == "zh-TW")
            {
                if (input == "車道1")
                    return LaneType.Lane1;

                else if (input == "車道2")
                    return LaneType.Lane2;

                else if (input == "車道3")
                    return LaneType.Lane3;

                else if (input == "車道4")
                    return LaneType.Lane4;

                else if (input == "路肩或爬坡道1")
                    return LaneType.Short1;

                else if (input == "路肩或爬坡道2")
                    return LaneType.Short2;

                else
                    return LaneType.Short3;
                
            }
            else
            {
                if (input == "Lane 1")
                    return LaneType.Lane1;

                else if (input == "Lane 2")
                    return LaneType.Lane2;

                else if (input == "Lane 3")
                    return LaneType.Lane3;

                else if (input == "Lane 4")
                    return LaneType.Lane4;

                else if (input == "Side Bay 1")
                    return LaneType.Short1;

                else if (input == "Side Bay 2")
                    return LaneType.Short2;

                else
                    return LaneType.Short3;
            }
        }
        #endregion

        #region getControlWay(string input)
        /// <summary>
        /// 將字串形態資料轉為ControlWay列舉型態
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private ControlWay getControlWay(string input)
        {
            // Unmatched text, including "", falls through to `ControlWay.D`, the non-restricted
            // mode.
            if (userUICulture == "zh-TW")
            {
                
                if (input == "必須使用，其他車種不能進入")
                    return ControlWay.A;

                else if (input == "HOV車道")
                    return ControlWay.B;

                else if (input == "一般車道及HOV車道除外，特定車種可用也可不用")
                    return ControlWay.C;

                else
                    return ControlWay.D;

            }
            else
            {
                
                if (input == "Exclusive Lane")
                    return ControlWay.A;

                else if (input == "Reserved Lane (Not allowed to change lane)")
                    return ControlWay.B;

                else if (input == "Reserved Lane (Allowed to change lane)")
                    return ControlWay.C;

                else
                    return ControlWay.D;

            }


        }
        #endregion

        #region getCarType(string input)
        /// <summary>
        /// 將字串形態資料轉為CarType列舉型態
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private CarType getCarType(string input)
        {
            // Inverse of `revertcarType` for the same culture. "" and any unknown text give `NA`,
            // so a label from the other culture would read as no selection.
            if (userUICulture == "zh-TW")
            {
                if (input == "小車")
                    return CarType.SmallCar;

                else if (input == "遊覽車")
                    return CarType.Tour;

                else if (input == "大貨車")
                    return CarType.Truck;

                else if (input == "半聯結車")
                    return CarType.SemiTrailer;

                else if (input == "全聯結車")
                    return CarType.Trailer;

                else if (input == "市區排班公車")
                    return CarType.Bus;

                else
                    return CarType.NA;
            }
            else
            {
                if (input == "Car")
                    return CarType.SmallCar;

                else if (input == "Tour Bus")
                    return CarType.Tour;

                else if (input == "Truck")
                    return CarType.Truck;

                else if (input == "Tractor-Semi Trailer")
                    return CarType.SemiTrailer;

                else if (input == "Tractor-Full Trailer")
                    return CarType.Trailer;

                else if (input == "Bus")
                    return CarType.Bus;

                else
                    return CarType.NA;
            }



        }
        #endregion

        
        /// <summary>
        /// The grid reuses one `ComboBox` editing control across combo cells. Handlers left
        /// attached from an earlier cell are removed first, so one change fires at most one
        /// handler. Editing column 3, the control way, attaches `CarType1_SelectedIndexChanged`.
        /// </summary>
        private void dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //共用的編輯下拉選單先移除前次未觸發的事件
            if (e.Control is ComboBox)
            {
                ((ComboBox)e.Control).SelectedIndexChanged -= new EventHandler(CarType1_SelectedIndexChanged);
                ((ComboBox)e.Control).SelectedIndexChanged -= new EventHandler(CarType2_SelectedIndexChanged);
                ((ComboBox)e.Control).SelectedIndexChanged -= new EventHandler(CarType3_SelectedIndexChanged);
            }

            // make changes to the text
            if (dgv.CurrentCell.ColumnIndex == 3)
            {
                ((ComboBox)e.Control).SelectedIndexChanged += new EventHandler(CarType1_SelectedIndexChanged);
            }

            // Vehicle type 1 can be edited only when the control way is not non-restricted,
            // checked against both cultures' labels. Otherwise the cell is locked.
            if (dgv.CurrentCell.ColumnIndex == 4)
            {
                if (dgv.Rows[dgv.CurrentCell.RowIndex].Cells[3].Value.ToString() == "非專用道" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells[3].Value.ToString() == "Non-restricted Lane")
                {
                    dgv.Rows[dgv.CurrentCell.RowIndex].Cells[4].ReadOnly = true;
                }
                else
                {
                    ((ComboBox)e.Control).SelectedIndexChanged += new EventHandler(CarType2_SelectedIndexChanged);
                }
            }

            // Vehicle type 2 also requires type 1 to have a value. Passing that check attaches the
            // handler that clears type 3 when type 2 changes.
            if (dgv.CurrentCell.ColumnIndex == 5)
            {
                if (dgv.Rows[dgv.CurrentCell.RowIndex].Cells[3].Value.ToString() == "非專用道" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells[3].Value.ToString() == "Non-restricted Lane"
                    || dgv.Rows[dgv.CurrentCell.RowIndex].Cells[4].Value == null)
                {
                    dgv.Rows[dgv.CurrentCell.RowIndex].Cells[5].ReadOnly = true;
                }
                else
                {
                    ((ComboBox)e.Control).SelectedIndexChanged += new EventHandler(CarType3_SelectedIndexChanged);
                }
            }
            
            // Vehicle type 3 requires both earlier slots. No handler is attached, because no later
            // slot needs clearing.
            if (dgv.CurrentCell.ColumnIndex == 6)
            {
                if (dgv.Rows[dgv.CurrentCell.RowIndex].Cells[3].Value.ToString() == "非專用道" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells[3].Value.ToString() == "Non-restricted Lane" ||
                    dgv.Rows[dgv.CurrentCell.RowIndex].Cells[4].Value == null || dgv.Rows[dgv.CurrentCell.RowIndex].Cells[5].Value == null)
                {
                    dgv.Rows[dgv.CurrentCell.RowIndex].Cells[6].ReadOnly = true;
                }
            }
        }

        //選取與儲存格相同的值(如開啟編輯時)則不清除
        private bool PickDiffersFromCell(object sender)
        {
            // Opening the editor raises `SelectedIndexChanged` for the value already in the cell.
            // Comparing text through `ComboData.ToString` makes that case return false, so nothing
            // is cleared. For example, cell "Car" and selected "Car" are equal.
            return Convert.ToString(((ComboBox)sender).SelectedItem) != Convert.ToString(dgv.CurrentCell.Value);
        }

        /// <summary>
        /// Fires when vehicle type 2 changes. A real change clears type 3, and type 3 is unlocked
        /// either way. The handler then detaches itself, so it runs once per edit.
        /// </summary>
        private void CarType3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PickDiffersFromCell(sender))
                dgv.Rows[dgv.CurrentCell.RowIndex].Cells[6].Value = "";
            dgv.Rows[dgv.CurrentCell.RowIndex].Cells[6].ReadOnly = false;
            ((ComboBox)sender).SelectedIndexChanged -= new EventHandler(CarType3_SelectedIndexChanged);
        }

        /// <summary>
        /// Fires when vehicle type 1 changes. A real change clears types 2 and 3 so no stale later
        /// choice remains, and type 2 is unlocked.
        /// </summary>
        private void CarType2_SelectedIndexChanged(object sender, EventArgs e)//select second
        {
            if (PickDiffersFromCell(sender))
            {
                dgv.Rows[dgv.CurrentCell.RowIndex].Cells[5].Value = "";
                dgv.Rows[dgv.CurrentCell.RowIndex].Cells[6].Value = "";
            }
            dgv.Rows[dgv.CurrentCell.RowIndex].Cells[5].ReadOnly = false;
            ((ComboBox)sender).SelectedIndexChanged -= new EventHandler(CarType2_SelectedIndexChanged);
        }

        /// <summary>
        /// Fires when the control way changes. A real change clears all three vehicle types and the
        /// whole matching `dgv2` row, columns 1 to 8, since those depend on the mode. Type 1 is
        /// then unlocked.
        /// </summary>
        private void CarType1_SelectedIndexChanged(object sender, EventArgs e)//select first
        {
            if (PickDiffersFromCell(sender))
            {
                dgv.Rows[dgv.CurrentCell.RowIndex].Cells[4].Value = "";
                dgv.Rows[dgv.CurrentCell.RowIndex].Cells[5].Value = "";
                dgv.Rows[dgv.CurrentCell.RowIndex].Cells[6].Value = "";

                dgv2.Rows[dgv.CurrentCell.RowIndex].Cells[1].Value = "";
                dgv2.Rows[dgv.CurrentCell.RowIndex].Cells[2].Value = "";
                dgv2.Rows[dgv.CurrentCell.RowIndex].Cells[3].Value = "";
                dgv2.Rows[dgv.CurrentCell.RowIndex].Cells[4].Value = "";
                dgv2.Rows[dgv.CurrentCell.RowIndex].Cells[5].Value = "";
                dgv2.Rows[dgv.CurrentCell.RowIndex].Cells[6].Value = "";
                dgv2.Rows[dgv.CurrentCell.RowIndex].Cells[7].Value = "";
                dgv2.Rows[dgv.CurrentCell.RowIndex].Cells[8].Value = "";
            }
            dgv.Rows[dgv.CurrentCell.RowIndex].Cells[4].ReadOnly = false;
            ((ComboBox)sender).SelectedIndexChanged -= new EventHandler(CarType1_SelectedIndexChanged);
        }

        /// <summary>
        /// Sending F4 when entering a combo cell opens its list right away. Row -1, the header row,
        /// is skipped.
        /// </summary>
        private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn && e.RowIndex != -1)
            {
                SendKeys.Send("{F4}");
            }
        }

        /// <summary>
        /// Sets the clicked `dgv2` row's lock state from the same row's control way in `dgv`. Only
        /// the HOV-mode label, in either culture, unlocks it. The vehicle slots then open one at a
        /// time.
        /// </summary>
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // `dgv2_Table` always relocks columns 2 and 3, so the checks below alone decide
            // whether they open.
            if (dgv.Rows[dgv2.CurrentCell.RowIndex].Cells[3].Value.ToString() == "HOV車道" || dgv.Rows[dgv2.CurrentCell.RowIndex].Cells[3].Value.ToString() == "Reserved Lane (Not allowed to change lane)")
                dgv2_Table(dgv2.CurrentCell.RowIndex , false);
            else
                dgv2_Table(dgv2.CurrentCell.RowIndex, true);

            // Clicking the first HOV type clears the second and third, so they must be chosen
            // again after it.
            if (dgv2.CurrentCell.ColumnIndex == 1)
            {
                dgv2.Rows[dgv2.CurrentCell.RowIndex].Cells[2].Value = null;
                dgv2.Rows[dgv2.CurrentCell.RowIndex].Cells[3].Value = null;
            }

            // The second type opens only when the first holds a non-empty value, and clicking it
            // clears the third.
            if (dgv2.CurrentCell.ColumnIndex == 2)
            {
                dgv2.Rows[dgv2.CurrentCell.RowIndex].Cells[3].Value = null;
                if (dgv2.Rows[dgv2.CurrentCell.RowIndex].Cells[1].Value == null || dgv2.Rows[dgv2.CurrentCell.RowIndex].Cells[1].Value.ToString() == "")
                    dgv2.Rows[dgv2.CurrentCell.RowIndex].Cells[2].ReadOnly = true;

                else dgv2.Rows[dgv2.CurrentCell.RowIndex].Cells[2].ReadOnly = false;
            }
            
            // The third type opens only when the second holds a non-empty value.
            if (dgv2.CurrentCell.ColumnIndex == 3)
            {
                if (dgv2.Rows[dgv2.CurrentCell.RowIndex].Cells[2].Value == null || dgv2.Rows[dgv2.CurrentCell.RowIndex].Cells[2].Value.ToString() == "")
                    dgv2.Rows[dgv2.CurrentCell.RowIndex].Cells[3].ReadOnly = true;

                else dgv2.Rows[dgv2.CurrentCell.RowIndex].Cells[3].ReadOnly = false;
            }
        }
    }
}
