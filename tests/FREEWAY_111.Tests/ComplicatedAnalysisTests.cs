using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using THCSCommon;
using Xunit;

namespace FREEWAY_111.Tests
{
    public class ComplicatedAnalysisTests : IDisposable
    {
        readonly frmMain main = MainWindowTests.Start(true, true);
        readonly FrmComplicatedAnalysis form;

        public ComplicatedAnalysisTests()
        {
            form = (FrmComplicatedAnalysis)main.ActiveMdiChild;
        }

        public void Dispose()
        {
            Ui.Answer(() => main.Close());
        }

        static void Fill(DataGridView dgv, params object[] row)
        {
            foreach (DataGridViewRow r in dgv.Rows)
                for (int i = 0; i < row.Length; i++)
                    r.Cells[i + 1].Value = row[i];
        }

        string Text(string name)
        {
            return Ui.Get<TextBox>(form, name).Text;
        }

        [Fact]
        public void SimulationGivesResultsComputedFromTheInputs()
        {
            Fill(Ui.Get<DataGridView>(form, "dgv601"), 3000, 80, 5, 10, 3, 2);

            Assert.Empty(Ui.Answer(() => Ui.Click(form, "btnAnalysis")));

            Assert.Equal("1035", Text("txtQ15e"));     // 3000 x (1 + 15% x 0.1 + 5% x 0.4) / 3 lanes
            Assert.Equal("1850", Text("txtQmax"));
            Assert.Equal("0.56", Text("txtVc"));
            Assert.Equal("100.0", Text("txtVf"));
            Assert.Equal("91.2", Text("txtV"));        // 100 x (1 - 0.3 x (3000 / 5550)^2)
            Assert.Equal("0.91", Text("txtU"));
            Assert.Equal("C1", Text("txtLos"));
            Chart chart = Ui.Get<Chart>(form, "chart1");
            Assert.Equal(50, chart.Series[0].Points.Count);
            Assert.Equal(5550, chart.Series[0].Points.Max(p => p.YValues[0]));   // output capped by 3 x 1850
            string data = SysFuns.ModuleDataPath(SysFuns.THCSModules.FREEWAY_111);
            foreach (string file in new[] { ".txt", "_Htssout.txt", ".jpg" })
                Assert.True(File.Exists(Path.Combine(data, form.Text + file)), file);
        }
    }
}
