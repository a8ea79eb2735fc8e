/*
 * Drives the freeway batch form through its real controls and checks its grids, prompts, report
 * files and the FreeWayFuns calculations behind them. xUnit builds a new instance for each test,
 * so every test starts its own main window and opens the batch form from the mnuBatch menu, and
 * Dispose closes that window again. Rows enter through btnAdd, and the Add helper fills the input
 * columns from lanes onward. Switching tabBatch to index 1 fills the result grid, and switching to
 * index 2 writes the report. The report test visits index 1 first, because going straight to index
 * 2 writes no report. Prompts raised during an action go through Ui.Answer, and the tests compare
 * the texts it returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using THCSCommon;
using Xunit;

namespace FREEWAY_111.Tests
{
    public class BatchTests : IDisposable
    {
        const string MixMessage = "各車種比例總和應等於100%";
        readonly frmMain main = MainWindowTests.Start(false, false);
        readonly frmBatchForm form;
        readonly DataGridView dgvIn;
        /// <summary>
        /// The folder where the report tests look for FREEWAY_111_Batch.htm and its .jpg map.
        /// </summary>
        readonly string data = SysFuns.ModuleDataPath(SysFuns.THCSModules.FWFB);

        public BatchTests()
        {
            Ui.Click(main, "mnuBatch");
            // The cast assumes that clicking mnuBatch left the new batch form as the active MDI
            // child; any other active child would throw here.
            form = (frmBatchForm)main.ActiveMdiChild;
            dgvIn = Ui.Get<DataGridView>(form, "dgvBatchIN");
        }

        public void Dispose()
        {
            // Closing goes through Ui.Answer so that a prompt raised while the window closes is
            // answered and does not block the test.
            Ui.Answer(() => main.Close());
        }

        /// <summary>Adds a row with the button and types its cells from lanes (column 3) on; null keeps the default.</summary>
        DataGridViewRow Add(params object[] values)
        {
            Ui.Click(form, "btnAdd");
            // Takes the last row, so this relies on btnAdd appending at the end. With Add("3",
            // false), column 3 (lanes) gets 3 and column 4 gets false.
            DataGridViewRow row = dgvIn.Rows[dgvIn.Rows.Count - 1];
            for (int i = 0; i < values.Length; i++)
                if (values[i] != null)
                    row.Cells[i + 3].Value = values[i];
            return row;
        }

        void Select(params int[] rows)
        {
            // Clearing first leaves exactly the listed rows selected, whatever an earlier click
            // selected.
            dgvIn.ClearSelection();
            foreach (int r in rows)
                dgvIn.Rows[r].Selected = true;
        }

        string[] Numbered()
        {
            // Joins the number column with the name column. Row 1 named "C" gives "1 C", which
            // shows the renumbering after copies and deletes.
            return dgvIn.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).ToArray();
        }

        static string[] Cells(DataGridViewRow row)
        {
            // Convert.ToString turns a null cell into "", so blank cells compare as "" in the
            // expected arrays.
            return row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        string[] Out(int row)
        {
            return Cells(Ui.Get<DataGridView>(form, "dgvBatchOUT").Rows[row]);
        }

        void Tab(int index)
        {
            // Setting SelectedIndex alone is what triggers the form's work: index 1 holds the
            // results and index 2 the report.
            Ui.Get<TabControl>(form, "tabBatch").SelectedIndex = index;
        }

        [Fact]
        public void RowsAreAddedCopiedAndDeletedThenRenumbered()
        {
            Add().Cells[1].Value = "A";
            Add().Cells[1].Value = "B";
            Add().Cells[1].Value = "C";
            // The defaults a fresh row gets: two lanes, flow 2000, peak factor 0.9, equivalents
            // 1.4, and a mix of 100/0/0 with an empty message column.
            Assert.Equal(new[] { "1", "A", "", "2", "False", "100", "105", "2000", "0.9", "100", "1.4", "1.4", "100", "0", "0", "" }, Cells(dgvIn.Rows[0]));

            Select(0);
            Ui.Click(form, "btnCopyRow");
            Select(0, 1);
            // The copy of A is appended after C, giving A, B, C, A. Deleting the first two leaves
            // C and the copy, which are renumbered 1 and 2.
            Ui.Click(form, "btnDelRow");
            Assert.Equal(new[] { "1 C", "2 A" }, Numbered());

            Select(0);
            // The Delete key, sent through the grid's OnKeyDown, removes the selected row just as
            // btnDelRow does, and the remaining row is renumbered to 1.
            Ui.Call(dgvIn, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "1 A" }, Numbered());
        }

        [Theory]
        [InlineData(7, "10000", null, "10000")]
        [InlineData(7, "10001", "單向流量(車輛數/小時)介於0~10000之間", "2000")]
        [InlineData(7, "1500.5", "單向流量須是整數", "2000")]
        [InlineData(8, "0.01", null, "0.01")]
        [InlineData(8, "1.01", "尖峰小時係數介於0.01~1.00之間", "0.9")]
        [InlineData(9, "121", "平均行車速率(公里/小時)介於0~120之間", "100")]
        [InlineData(9, "80.5", "平均行車速率須是整數", "100")]
        [InlineData(10, "2.41", "大車當量介於0~2.40之間", "1.1")]
        [InlineData(11, "-0.1", "四軸聯結車當量介於0~2.40之間", "1.4")]
        [InlineData(12, "101", "小車比例介於0~100之間", "100")]
        [InlineData(13, "-1", "大車比例介於0~100之間", "0")]
        [InlineData(14, "101", "四軸聯結車比例介於0~100之間", "0")]
        [InlineData(9, "abc", "請輸入數字資料！", "100")]
        [InlineData(2, "北向", null, "北向")]
        public void ValueChecksShowTheirMessageAndPutTheDefaultBack(int column, string typed, string message, string kept)
        {
            // Each case types into one column of a fresh row. An accepted value stays as typed; a
            // refused one shows one message and the column's default comes back. Upper bounds such
            // as 10000 and lower bounds such as 0.01 are accepted.
            DataGridViewCell cell = Add().Cells[column];

            // Assigning the cell inside Ui.Answer collects every message shown while the form
            // validates it.
            var messages = Ui.Answer(() => cell.Value = typed);

            Assert.Equal(message == null ? new string[0] : new[] { message }, messages);
            Assert.Equal(kept, Convert.ToString(cell.Value));
        }

        [Fact]
        public void VehicleMixNotSumming100IsFlaggedInTheRow()
        {
            DataGridViewRow row = Add();

            // 90 + 0 + 0 is not 100, yet no dialog appears. The row only carries the mix message
            // in column 15.
            Assert.Empty(Ui.Answer(() => row.Cells[12].Value = "90"));
            Assert.Equal(MixMessage, row.Cells[15].Value);
            // 90 + 20 + 0 gives 110, so the large-vehicle share goes back to 0 and the flag stays.
            row.Cells[13].Value = "20";                 // 110 %: refused
            Assert.Equal("0", Convert.ToString(row.Cells[13].Value));
            Assert.Equal(MixMessage, row.Cells[15].Value);
            row.Cells[13].Value = "10";
            // 90 + 10 + 0 gives 100, which clears the flag to "".
            Assert.Equal("", row.Cells[15].Value);
        }

        [Fact]
        public void FourLanesLockTheOpenShoulder()
        {
            // The shoulder column starts checked, so the test can see that four lanes force it to
            // false.
            DataGridViewRow row = Add(null, true);

            row.Cells[3].Value = "4";
            Assert.Equal(false, row.Cells[4].Value);
            Assert.True(row.Cells[4].ReadOnly);

            row.Cells[3].Value = "3";
            Assert.False(row.Cells[4].ReadOnly);
        }

        [Fact]
        public void ResultTabAnalysesEveryRow()
        {
            // In row 1, Qe = 3000 / 0.95 × (0.80 + 0.15×1.5 + 0.05×1.8) / 3 lanes gives 1174. Qmax
            // for three lanes at 115 with the shoulder unchecked is 2000.
            Add("3", false, "110", "115", "3000", "0.95", "95", "1.5", "1.8", "80", "15", "5");
            Add("2", true, null, null, "5000", null, "60", null, null, "90", "10");
            // Row 3's mix is 50 + 10 + 0 = 60, so it gets only its number and the mix message.
            Add(null, null, null, null, null, null, null, null, null, "50", "10");

            Tab(1);

            // V/C = 1174/2000 = 0.587, which rounds to 0.59 and gives letter C. Speed ratio =
            // 95/110 = 0.864, which rounds to 0.86 and gives digit 2, hence C2.
            Assert.Equal(new[] { "1", "", "", "1174", "2000", "0.59", "110", "95", "0.86", "C2", "" }, Out(0));
            // With the shoulder open, two lanes count as three: 5000 / 0.9 × 1.04 / 3 gives 1926.
            // V/C = 1926/1670 gives 1.15. A speed of 60 is below 75, hence F- and the speed note.
            Assert.Equal(new[] { "2", "", "", "1926", "1670", "1.15", "100", "60", "0.6", "F-", "※ 速率小於75公里 /小時已為車流不穩定狀態" }, Out(1));
            Assert.Equal(new[] { "3", "", "", "", "", "", "", "", "", "", MixMessage }, Out(2));
            Assert.Equal(SysFuns.getLOSColor4Chart("C"), Ui.Get<DataGridView>(form, "dgvBatchOUT").Rows[0].DefaultCellStyle.BackColor);
        }

        [Fact]
        public void ReportTabWritesTheReportWithItsSectionMap()
        {
            string htm = Path.Combine(data, "FREEWAY_111_Batch.htm");
            string jpg = Path.Combine(data, "FREEWAY_111_Batch.jpg");
            File.Delete(htm);
            File.Delete(jpg);
            // Paths are stored as Point arrays in the number cell's Tag; the map draws each row's
            // line from them.
            Add().Cells[0].Tag = new[] { new Point(100, 100), new Point(300, 100) };   // as the CSV import puts them
            DataGridViewRow blank = Add(null, null, null, null, null, null, null, null, null, "50");
            blank.Cells[1].Value = "國道1號";
            // The angle brackets must come out HTML-encoded as &lt; and &gt; in the report.
            blank.Cells[2].Value = "<北向>";
            blank.Cells[0].Tag = new[] { new Point(100, 300), new Point(300, 300) };

            // The results tab is visited before the report tab, because the report is built from
            // the results.
            Tab(1);
            Tab(2);

            string report = File.ReadAllText(htm);
            Assert.Contains("<h2>批次分析結果</h2>", report);
            Assert.DoesNotContain("【DATA】", report);
            Assert.Contains("<img src=\"FREEWAY_111_Batch.jpg\"", report);
            // The default row gives 2000 / 0.9 / 2 = 1111.1, so Qe is 1111. V/C = 1111/1950 gives
            // 0.57, and the speed ratio is 100/100 = 1, hence C1.
            Assert.Contains("<tr><td>1</td><td></td><td></td><td>1111</td><td>1950</td><td>0.57</td><td>100</td><td>100</td><td>1</td><td>C1</td><td></td></tr>", report);
            Assert.Contains("<td>2</td><td>" + WebUtility.HtmlEncode("國道1號") + "</td><td>&lt;" + WebUtility.HtmlEncode("北向") + "&gt;</td><td></td>", report);
            Assert.True(Ui.Get<ToolStripButton>(form, "tbPrintReport").Enabled);
            using (FileStream stream = File.OpenRead(jpg))
            using (Bitmap map = new Bitmap(stream))
            {
                AssertNear(SysFuns.getLOSColor4Chart("C"), map.GetPixel(200, 100));
                // Row 2 has no result because its mix is 50%, so its line takes the colour for an
                // empty level.
                AssertNear(SysFuns.getLOSColor4Chart(""), map.GetPixel(200, 300));
                // A point between the two lines stays white, since no map picture is bound.
                AssertNear(Color.White, map.GetPixel(200, 200));
            }
        }

        static void AssertNear(Color expected, Color actual)
        {
            // JPEG compression shifts colours, so the test allows a summed R+G+B difference under
            // 60 instead of exact equality.
            Assert.True(Math.Abs(expected.R - actual.R) + Math.Abs(expected.G - actual.G) + Math.Abs(expected.B - actual.B) < 60, expected + " ~ " + actual);
        }

        [Fact]
        public void SavedBatchOpensWithItsRowsAndTabs()
        {
            string path = Path.Combine(Path.GetTempPath(), "batch.fwfb");
            Add("3").Cells[1].Value = "國道1號";
            Ui.Answer(() => form.SaveFWFBFiles(path));

            // Reopening the saved file in a new form shows that both the rows and the three tab
            // pages come back.
            frmBatchForm opened = new frmBatchForm(path, main);
            Ui.Answer(() => opened.Show());

            Assert.Equal("國道1號", Ui.Get<DataGridView>(opened, "dgvBatchIN").Rows[0].Cells[1].Value);
            Assert.Equal(new[] { "tabBatchIN", "tabBatchOUT", "tabReport" }, Ui.Get<TabControl>(opened, "tabBatch").TabPages.Cast<TabPage>().Select(p => p.Name));
            File.Delete(path);
        }

        [Fact]
        public void ReportWithoutResultsWritesNoReport()
        {
            string htm = Path.Combine(data, "FREEWAY_111_Batch.htm");
            File.Delete(htm);
            Add();

            Tab(2);

            Assert.False(File.Exists(htm));
            Assert.False(Ui.Get<ToolStripButton>(form, "tbPrintReport").Enabled);
            Assert.True(File.Exists(Path.Combine(SysFuns.appPath, "Temp", "FWFB", "FwfBatchError.htm")));
        }

        [Fact]
        public void CsvExportThenImportGivesBackEveryRowAndPath()
        {
            string csv = Path.Combine(Path.GetTempPath(), "batch-roundtrip.csv");
            File.Delete(csv);
            DataGridViewRow first = Add("3", true, "110", "115", "3000", "0.95", "95", "1.5", "1.8", "80", "15", "5");
            first.Cells[1].Value = "國道1號";
            first.Cells[2].Value = "北向";
            first.Cells[0].Tag = new[] { new Point(10, 20), new Point(200, 40) };
            Add("4");
            // Snapshot of both rows, numbers included, to compare against the imported rows.
            string[][] rows = dgvIn.Rows.Cast<DataGridViewRow>().Select(Cells).ToArray();

            var saved = Ui.Answer(() => Ui.Click(form, "tbExportCsv"), Ui.FileDialog(csv));
            Assert.Contains("存檔成功", Assert.Single(saved));
            Select(0, 1);
            Ui.Click(form, "btnDelRow");
            Assert.Empty(Ui.Answer(() => Ui.Click(form, "tbImportCsv"), Ui.FileDialog(csv)));

            Assert.Equal(rows, dgvIn.Rows.Cast<DataGridViewRow>().Select(Cells).ToArray());
            Assert.Equal(new[] { new Point(10, 20), new Point(200, 40) }, (Point[])dgvIn.Rows[0].Cells[0].Tag);
            // The second row had no path, and the import gives it an empty Point array rather than
            // null.
            Assert.Empty((Point[])dgvIn.Rows[1].Cells[0].Tag);
            // Row 2 has four lanes, so the import must lock the shoulder cell again.
            Assert.True(dgvIn.Rows[1].Cells[4].ReadOnly);
            File.Delete(csv);
        }

        [Theory]
        [InlineData(2, true, 1900, 1950, 2000, 2050)]
        [InlineData(3, true, 1850, 1900, 1950, 2000)]
        [InlineData(4, true, 1800, 1850, 1900, 1950)]
        [InlineData(2, false, 1630, 1670, 1700, 1730)]
        [InlineData(3, false, 1650, 1690, 1725, 1760)]
        public void QmaxTableByLanesShoulderAndFreeFlowSpeed(int lanes, bool noOpenShoulder, int at100, int at105, int at110, int at115)
        {
            // For each lane count and shoulder setting, Qmax is read at 100, 105, 110 and 115
            // km/h. For example, three lanes with no open shoulder give 1850 to 2000 in steps of
            // 50.
            Assert.Equal(new double[] { at100, at105, at110, at115 },
                new[] { 100, 105, 110, 115 }.Select(vf => FreeWayFuns.getQmax(lanes, vf, noOpenShoulder)));
        }

        [Fact]
        public void EquivalentFlowAndRatiosRoundHalfAwayFromZero()
        {
            Assert.Equal(1174, FreeWayFuns.getQe(3, 3000, 0.95, 15, 5, 1.5, 1.8, true));
            // Here the shoulder adds a fourth lane: 3521.05 / 4 gives 880.26, which rounds to 880.
            Assert.Equal(880, FreeWayFuns.getQe(3, 3000, 0.95, 15, 5, 1.5, 1.8, false));   // open shoulder counts as a lane
            // 1001 / 2 = 500.5 rounds up to 501; rounding to even would give 500.
            Assert.Equal(501, FreeWayFuns.getQe(2, 1001, 1, 0, 0, 1.4, 1.4, true));
            // 1/8 = 0.125 gives 0.13 when rounded away from zero.
            Assert.Equal(0.13, FreeWayFuns.getVC(1, 8));
            Assert.Equal(0.88, FreeWayFuns.getSVL(80, 70));
        }

        [Theory]
        [InlineData(0.25, 0.39, "A5")]
        [InlineData(0.26, 0.4, "B4")]
        [InlineData(0.5, 0.59, "B4")]
        [InlineData(0.51, 0.6, "C3")]
        [InlineData(0.8, 0.79, "C3")]
        [InlineData(0.81, 0.8, "D2")]
        [InlineData(0.9, 0.89, "D2")]
        [InlineData(0.91, 0.9, "E1")]
        [InlineData(1.0, 1.2, "E1")]
        [InlineData(1.01, 1.0, "F1")]
        public void ServiceLevelLetterAndDigitChangeAtTheirBounds(double vc, double u, string los)
        {
            // The letter changes just past V/C 0.25, 0.5, 0.8, 0.9 and 1.0. The digit changes at
            // speed ratios 0.4, 0.6, 0.8 and 0.9, and a ratio of 1.2 still gives 1.
            Assert.Equal(los, FreeWayFuns.IntervalVC(vc) + FreeWayFuns.IntervalU(u));
        }

        [Theory]
        [InlineData(1000, 75, "B3", "")]
        [InlineData(1000, 74, "F-", "※ Qe必須小於Qmax，且速率小於75公里 /小時已為車流不穩定狀態")]
        [InlineData(2100, 74, "F-", "※ 速率小於75公里 /小時已為車流不穩定狀態")]
        [InlineData(2100, 90, "F-", "")]
        public void ResultJudgesCapacityAndSpeed(double qe, int s, string los, string message)
        {
            // Qmax is fixed at 2000 and free-flow speed at 100, so V/C = 1000/2000 = 0.5 and the
            // speed ratio is s/100. A speed of 75 passes, while 74 gives F-. Qe 2100 at speed 90
            // gives F- with no message.
            double vc = FreeWayFuns.getVC(qe, 2000);
            FreeWayResult result = FreeWayFuns.FreeWayNoTerrainResult(qe, 2000, vc, 100, s, FreeWayFuns.getSVL(100, s));

            Assert.Equal(los, result.LOS);
            Assert.Equal(message, result.msg);
        }
    }
}
