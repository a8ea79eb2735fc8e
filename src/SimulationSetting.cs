/*
 * Dialog that edits four run parameters and an ordered list of detector distances along a link
 * whose length arrives as the string alen. On confirm it hands both back to the parent form.
 * Whenever the count control changes, the detector grid is rebuilt and keeps distances already
 * typed. On confirm, rows are parsed and checked to be non-decreasing and within alen. Because the
 * third constructor keeps the caller's list reference, confirm copies it before clearing, and
 * recovery restores that copy on any failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Linq.Expressions;

namespace FREEWAY_111
{
    public partial class SimulationSetting : Form
    {
        FrmComplicatedAnalysis parent;
        /// <summary>
        /// Read once when the dialog is built and used to choose message text.
        /// </summary>
        string userUICulture = Thread.CurrentThread.CurrentUICulture.Name;
        List<Detectors> detectors = new List<Detectors>();
        /// <summary>
        /// Backup taken at the start of confirm; recovery restores it.
        /// </summary>
        List<Detectors> detectors_temp = new List<Detectors>();
        List<Detectors> emptyDetectors = new List<Detectors>();
        /// <summary>
        /// Link length as text. It is parsed for every row on confirm, so a non-numeric value ends
        /// in the catch.
        /// </summary>
        string alen = "";

        public SimulationSetting()
        {
            InitializeComponent();
        }

        public SimulationSetting(FrmComplicatedAnalysis parent, string alen)
        {
            this.parent = parent;
            this.alen = alen;
            InitializeComponent();
        }

        public SimulationSetting(FrmComplicatedAnalysis parent, Setting setting, List<Detectors> detectors,string alen)
        {
            this.parent = parent;
            this.detectors = detectors;
            this.alen = alen;
            InitializeComponent();
            // Each value must fall within its control's designer range (nRun 1-30, nP 2-30),
            // otherwise assigning Value throws.
            nRun.Value = (decimal)setting.nRun;
            nP.Value = (decimal)setting.nP;
            warm.Value = (decimal)setting.warm;
            dur.Value = (decimal)setting.dur;
        }

        /// <summary>
        /// Rebuilds detectors from the grid in row order. Distances may repeat but not decrease,
        /// and because the start is 0, negatives are rejected too. A distance equal to alen passes.
        /// For example, 100 followed by 50 stops at the second row. An empty cell or a parse
        /// failure shows the general message instead.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            detectors_temp = new List<Detectors>();
            // The copy is needed because the next line empties the list the constructor received.
            detectors.ForEach(i => detectors_temp.Add(i));
            detectors.Clear();
            emptyDetectors.Clear();
            try
            {
                Setting setting = new Setting((double)nRun.Value, (double)nP.Value, (double)warm.Value, (double)dur.Value);
                double previousDistance = 0.0;
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    double detectorDistance = Double.Parse(row.Cells[1].Value.ToString());
                    Detectors detector = new Detectors(detectorDistance);
                    if (detectorDistance < previousDistance)
                    {
                        string msg = (userUICulture == "zh-TW") ? "請依與起點距離由近到遠排序!" : "請依與起點距離由近到遠排序!";
                        MessageBox.Show(msg);
                        recovery(); return;
                    }
                    else if (detectorDistance > Double.Parse(alen))
                    {
                        string msg = (userUICulture == "zh-TW") ? "偵測器與起點距離超過節線長度!" : "偵測器與起點距離超過節線長度!";
                        MessageBox.Show(msg);
                        recovery(); return;
                    }
                    previousDistance = detectorDistance;
                    detectors.Add(detector);
                }
                parent.setting = setting;
                parent.setting601And602GridViews();
                parent.detectors = detectors;
                // With no rows, the parent receives emptyDetectors, a separate empty list, rather
                // than the dialog's own list.
                if (parent.detectors.Count() == 0)
                {
                    parent.detectors = emptyDetectors;
                }
                // Only the backup is emptied; it is a separate list, so the list given to the
                // parent keeps its entries.
                detectors_temp.Clear();
                this.Close();
            }
            catch
            {
                MessageBox.Show("輸入欄位有誤,請檢查資料是否正確!");
                recovery();
                return;
            }
        }

        /// <summary>
        /// Points both the dialog and the parent at the backup, leaving the partly rebuilt list
        /// unused.
        /// </summary>
        void recovery()
        {
            detectors = detectors_temp;
            parent.detectors = detectors_temp;
            return;
        }

        /// <summary>
        /// Adds rows for the preloaded detectors. Setting nudDetector.Value then changes it from
        /// zero, which raises ValueChanged; that rereads these rows and rebuilds the same numbering
        /// and distances.
        /// </summary>
        private void SimulationSetting_Load(object sender, EventArgs e)
        {
            if (detectors.Count != 0)
            {
                FillInDataToGridView(true);
                nudDetector.Value = detectors.Count;
            }
        }
        /// <summary>
        /// Saves the grid's distances, silently skipping empty or unparsable rows, so later values
        /// move up. It then recreates N numbered rows and writes the saved values back in order.
        /// Shrinking drops the tail: 10, 20, 30 reduced to two rows keeps 10 and 20.
        /// </summary>
        private void nudDetector_ValueChanged(object sender, EventArgs e)
        {
            detectors.Clear();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                try
                {
                    double detectorDistance = Double.Parse(row.Cells[1].Value.ToString());
                    Detectors detector = new Detectors(detectorDistance);
                    detectors.Add(detector);
                }
                catch { }
            }
            dgv.Rows.Clear();
            if (nudDetector.Value > 0)
            {
                for (int i = 1; i <= nudDetector.Value; i++)
                {
                    dgv.Rows.Add();
                    dgv.Rows[i - 1].Cells[0].Value = i;
                }
            }
            FillInDataToGridView(false);
        }

        /// <summary>
        /// With isInitialization true, a row is added for each detector. Otherwise rows must
        /// already exist, and the first detector without a row raises an index error that ends the
        /// loop.
        /// </summary>
        void FillInDataToGridView(bool isInitialization)
        {
            int i = 0;
            foreach (var detector in detectors)
            {
                try
                {
                    if (isInitialization)
                        dgv.Rows.Add();
                    dgv.Rows[i].Cells[0].Value = i + 1;
                    dgv.Rows[i].Cells[1].Value = detector.distance;
                    i++;
                }
                catch
                {
                    break;
                }
            }
        }
    }
}
