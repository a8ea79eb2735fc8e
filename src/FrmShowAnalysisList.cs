/*
 * Fills a read-only grid with one row per analysis run, numbered from 1, showing up to four
 * non-"Error" values per run; the two 611 columns are hidden unless at least one run has four or
 * more such values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FREEWAY_111
{
    /// <summary>
    /// 列出模擬分析各次執行的節線610 / 611輸入與輸出流量。
    /// </summary>
    public partial class FrmShowAnalysisList : Form
    {
        FrmComplicatedAnalysis parent;

        public FrmShowAnalysisList(FrmComplicatedAnalysis parent, List<List<string>> analysisList)
        {
            this.parent = parent;
            InitializeComponent();
            // A run like ["120","118","Error"] keeps 2 values and does not count;
            // ["120","118","90","88"] keeps 4 and shows both 611 columns for every row.
            bool has611 = analysisList.Any(item => item.Count(v => v != "Error") >= 4);
            colIn611.Visible = has611;
            colOut611.Visible = has611;
            for (int i = 0; i < analysisList.Count; i++)
            {
                //每次執行為 [輸入流量610, 輸出流量610, 輸入流量611, 輸出流量611]，其後的 "Error" 不列出
                List<string> values = analysisList[i].Where(v => v != "Error").ToList();
                // Slot 0 holds the run number; slots without a value stay null and show blank, and
                // values past the fourth are dropped.
                object[] cells = new object[5];
                cells[0] = i + 1;
                for (int j = 0; j < values.Count && j < 4; j++)
                {
                    cells[j + 1] = values[j];
                }
                dgvList.Rows.Add(cells);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
