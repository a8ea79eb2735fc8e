using System;
using System.Collections.Generic;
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
    
        [Fact]
        public void SimulationSettingRejectsUnsortedDetectorsAndSetsThePeriods()
        {
            var messages = Ui.Answer(() => Ui.Click(form, "btnSimulationSetting"), Ui.Act<SimulationSetting>(d =>
            {
                Ui.Get<NumericUpDown>(d, "nP").Value = 3;
                Ui.Get<NumericUpDown>(d, "nudDetector").Value = 2;
                DataGridView dgv = Ui.Get<DataGridView>(d, "dgv");
                dgv.Rows[0].Cells[1].Value = 0.5;
                dgv.Rows[1].Cells[1].Value = 0.2;
                Ui.Click(d, "btnConfirm");
                dgv.Rows[1].Cells[1].Value = 0.8;
                Ui.Click(d, "btnConfirm");
            }));

            Assert.Equal(new[] { "請依與起點距離由近到遠排序!" }, messages);
            Assert.Equal(new[] { 0.5, 0.8 }, form.detectors.Select(d => d.distance));
            Assert.Equal(3, form.setting.nP);
            Assert.Equal(3, Ui.Get<DataGridView>(form, "dgv601").Rows.Count);
            Assert.Equal(180 + 2 * 1200, form.setting.tEnd);
        }
    }
}
