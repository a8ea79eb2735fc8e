using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FREEWAY_111
{
    /// <summary>
    /// 列出模擬分析各次執行的節線610 / 611輸入與輸出流量。
    /// </summary>
    public partial class FrmShowAnalysisList : Form
    {
        FrmComplicatedAnalysis parent;
        List<List<string>> analysisList = new List<List<string>>();

        public FrmShowAnalysisList()
        {
            InitializeComponent();
        }

        public FrmShowAnalysisList(FrmComplicatedAnalysis parent, List<List<string>> analysisList)
        {
            this.parent = parent;
            if (analysisList != null)
            {
                this.analysisList = analysisList;
            }
            InitializeComponent();
            ShowList();
        }

        private void ShowList()
        {
            dgvList.Rows.Clear();
            bool has611 = false;
            foreach (List<string> item in analysisList)
            {
                if (item != null && GetValues(item).Count > 2)
                {
                    has611 = true;
                }
            }
            colIn611.Visible = has611;
            colOut611.Visible = has611;
            int columnCount = has611 ? 4 : 2;

            for (int i = 0; i < analysisList.Count; i++)
            {
                List<string> item = analysisList[i] ?? new List<string>();
                List<string> values = GetValues(item);
                bool isError = values.Count < item.Count;
                object[] cells = new object[5];
                cells[0] = (i + 1).ToString();
                for (int j = 0; j < 4; j++)
                {
                    if (j < values.Count)
                    {
                        cells[j + 1] = values[j];
                    }
                    else if (isError && j < columnCount)
                    {
                        cells[j + 1] = "Error";
                    }
                    else
                    {
                        cells[j + 1] = "";
                    }
                }
                if (isError && values.Count >= columnCount)
                {
                    cells[0] = (i + 1).ToString() + " (Error)";
                }
                int rowIndex = dgvList.Rows.Add(cells);
                if (isError)
                {
                    dgvList.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// 取得一次執行的流量值（去掉結尾的 "Error"）。
        /// </summary>
        private static List<string> GetValues(List<string> item)
        {
            List<string> values = new List<string>(item);
            if (values.Count > 0 && values[values.Count - 1] != null && values[values.Count - 1].Trim().Equals("Error", StringComparison.OrdinalIgnoreCase))
            {
                values.RemoveAt(values.Count - 1);
            }
            return values;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
