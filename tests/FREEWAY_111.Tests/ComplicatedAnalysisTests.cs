/*
 * Drives the complicated-mode analysis window end to end. Each test instance starts the main
 * window in complicated mode with a new project and takes the analysis form it opens. Tests fill
 * its grids or lane dialogs through the Ui helper, then check the computed text boxes, the chart,
 * the files written and the form's lane, grade and detector lists. Dialog tests usually press
 * Confirm with a bad value first and then a good one, so the refusal message and the stored result
 * are both checked in one run. Dispose closes the main window after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using THCSCommon;
using Xunit;

namespace FREEWAY_111.Tests
{
    public class ComplicatedAnalysisTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the window already exists when
        /// the constructor reads its active child.
        /// </summary>
        readonly frmMain main = MainWindowTests.Start(true, true);
        readonly FrmComplicatedAnalysis form;

        public ComplicatedAnalysisTests()
        {
            // Start(true, true) answers the start-up dialog with New in complicated mode, which
            // leaves this analysis form as the active child; the cast throws if some other window
            // is active.
            form = (FrmComplicatedAnalysis)main.ActiveMdiChild;
        }

        public void Dispose()
        {
            // Closing runs inside Ui.Answer, like every other action here that can show a message
            // box.
            Ui.Answer(() => main.Close());
        }

        /// <summary>
        /// Writes the same values into every row from column 1 on, leaving column 0 untouched. With
        /// three period rows, all three get a flow of 3000 and the mix 80, 5, 10, 3, 2, which sums
        /// to the 100 the analysis requires.
        /// </summary>
        static void Fill(DataGridView dgv, params object[] row)
        {
            foreach (DataGridViewRow r in dgv.Rows)
                for (int i = 0; i < row.Length; i++)
                    r.Cells[i + 1].Value = row[i];
        }

        /// <summary>
        /// Reads a named text box on the form; used for the result fields the analysis fills.
        /// </summary>
        string Text(string name)
        {
            return Ui.Get<TextBox>(form, name).Text;
        }

        [Fact]
        public void SimulationGivesResultsComputedFromTheInputs()
        {
            Fill(Ui.Get<DataGridView>(form, "dgv601"), 3000, 80, 5, 10, 3, 2);

            // The analysis must finish without showing any message.
            Assert.Empty(Ui.Answer(() => Ui.Click(form, "btnAnalysis")));

            Assert.Equal("1035", Text("txtQ15e"));     // 3000 x (1 + 15% x 0.1 + 5% x 0.4) / 3 lanes
            Assert.Equal("1850", Text("txtQmax"));
            // 1035 / 1850 is 0.559, shown to two places.
            Assert.Equal("0.56", Text("txtVc"));
            Assert.Equal("100.0", Text("txtVf"));
            Assert.Equal("91.2", Text("txtV"));        // 100 x (1 - 0.3 x (3000 / 5550)^2)
            // Speed ratio 91.2 / 100, shown to two places.
            Assert.Equal("0.91", Text("txtU"));
            // The digit 1 agrees with IntervalU, which gives 1 at a ratio of 0.9.
            Assert.Equal("C1", Text("txtLos"));
            Chart chart = Ui.Get<Chart>(form, "chart1");
            Assert.Equal(50, chart.Series[0].Points.Count);
            Assert.Equal(5550, chart.Series[0].Points.Max(p => p.YValues[0]));   // output capped by 3 x 1850
            // Every output (text results, simulator output and chart image) lands in the module's
            // data folder, named after the form's title.
            string data = SysFuns.ModuleDataPath(SysFuns.THCSModules.FREEWAY_111);
            foreach (string file in new[] { ".txt", "_Htssout.txt", ".jpg" })
                Assert.True(File.Exists(Path.Combine(data, form.Text + file)), file);
        }
    
        [Fact]
        public void SimulationSettingRejectsUnsortedDetectorsAndSetsThePeriods()
        {
            // One opening of the dialog takes two confirms. Distances 0.5 then 0.2 are out of
            // order and refused; changing the second to 0.8 makes them ascend, and the second
            // Confirm is accepted.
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

            // A single message, the ordering one, shows that the second Confirm passed.
            Assert.Equal(new[] { "請依與起點距離由近到遠排序!" }, messages);
            Assert.Equal(new[] { 0.5, 0.8 }, form.detectors.Select(d => d.distance));
            Assert.Equal(3, form.setting.nP);
            // The flow grid gets one row per period.
            Assert.Equal(3, Ui.Get<DataGridView>(form, "dgv601").Rows.Count);
            // The first period lasts 180 and each later one 1200, so three periods end at 180 + 2
            // x 1200 = 2580.
            Assert.Equal(180 + 2 * 1200, form.setting.tEnd);
        }
    
        [Fact]
        public void AnalysisRefusesMissingFlowsAndMixesNotSummingTo100()
        {
            DataGridView dgv601 = Ui.Get<DataGridView>(form, "dgv601");
            // With an empty grid there is no flow yet, so the flow-range message comes before any
            // mix check.
            Assert.Equal(new[] { "流率欄位為正整數，值域1~9999，請重新輸入。" }, Ui.Answer(() => Ui.Click(form, "btnAnalysis")));

            // Mix 80 + 5 + 10 + 3 + 1 is 99, one short of 100.
            Fill(dgv601, 3000, 80, 5, 10, 3, 1);
            Assert.Equal(new[] { "各時段車種比例總和應等於100%，請重新輸入。" }, Ui.Answer(() => Ui.Click(form, "btnAnalysis")));
            // The level-of-service box stays empty, so nothing was written after the refusal.
            Assert.Equal("", Text("txtLos"));
        }

        [Fact]
        public void ShoulderDialogNeedsTheShoulderToStartAtZero()
        {
            // Alignment option 1 is picked. A shoulder row from 0.5 to 1.0 is refused, then the
            // same row starting at 0 is accepted.
            var messages = Ui.Answer(() => Ui.Click(form, "btnSelection1Left"), Ui.Act<Selection1>(d =>
            {
                Ui.Get<ComboBox>(d, "cboHorizontalAlignment").SelectedIndex = 1;
                DataGridViewRow row = Ui.Get<DataGridView>(d, "dgvLane").Rows[0];
                row.Cells[1].Value = "路肩";
                row.Cells[2].Value = 0.5;
                row.Cells[3].Value = 1.0;
                Ui.Click(d, "btnConfirm");
                row.Cells[2].Value = 0;
                Ui.Click(d, "btnConfirm");
            }));

            Assert.Equal(new[] { "路肩之起點須為 0" }, messages);
            // Only the accepted shoulder reaches the form's left list.
            DependentLane lane = Assert.Single(form.shortLanesLeft);
            Assert.Equal(DependentLaneType.Shoulder, lane.iType);
            Assert.Equal(1.0, lane.endPoint);
        }

        [Fact]
        public void ReservedLaneDialogKeepsLanesInsideTheLink()
        {
            // An end of 1.5 lies past the link and is refused; 1.0 is accepted.
            var messages = Ui.Answer(() => Ui.Click(form, "btnSelection3Left"), Ui.Act<Selection3>(d =>
            {
                DataGridViewRow row = Ui.Get<DataGridView>(d, "dgv").Rows[0];
                row.Cells[2].Value = 1.5;
                Ui.Click(d, "btnConfirm");
                row.Cells[2].Value = 1.0;
                Ui.Click(d, "btnConfirm");
            }));

            Assert.Contains("起點、終點超出節線範圍", Assert.Single(messages));
            // Three reserved lanes come back, all with control way D, though only row 0 was
            // edited; the other rows keep the dialog's defaults.
            Assert.Equal(3, form.reservedLaneLeft.Count);
            Assert.All(form.reservedLaneLeft, l => Assert.Equal(ControlWay.D, l.controlWay));
        }

        [Fact]
        public void LaneDialogsKeepTheItemsPickedInTheirDropDowns()
        {
            // Mono's grid keeps the picked item itself as the cell's value
            Ui.Answer(() => Ui.Click(form, "btnSelection1Left"), Ui.Act<Selection1>(d =>
            {
                Ui.Get<ComboBox>(d, "cboHorizontalAlignment").SelectedIndex = 1;
                DataGridViewRow row = Ui.Get<DataGridView>(d, "dgvLane").Rows[0];
                // The first drop-down item is the shoulder type, as the assertion further down
                // checks.
                row.Cells[1].Value = ((DataGridViewComboBoxCell)row.Cells[1]).Items[0];
                row.Cells[2].Value = 0;
                row.Cells[3].Value = 1.0;
                Ui.Click(d, "btnConfirm");
            }));
            Ui.Answer(() => Ui.Click(form, "btnSelection3Left"), Ui.Act<Selection3>(d =>
            {
                DataGridView dgv = Ui.Get<DataGridView>(d, "dgv");
                foreach (int column in new[] { 3, 4 })      // the vehicle type opens once the control way is picked
                {
                    // Column 3 must be set before column 4. BeginEdit can return false, and then
                    // no item is picked for that column.
                    dgv.CurrentCell = dgv.Rows[0].Cells[column];
                    if (dgv.BeginEdit(false))
                        ((ComboBox)dgv.EditingControl).SelectedIndex = column == 3 ? 0 : 2;
                    dgv.EndEdit();
                }
                Ui.Click(d, "btnConfirm");
                d.Close();
            }));

            Assert.Equal(DependentLaneType.Shoulder, Assert.Single(form.shortLanesLeft).iType);
            ReservedLane lane = form.reservedLaneLeft[0];
            Assert.Equal(ControlWay.A, lane.controlWay);
            Assert.Equal(CarType.Tour, lane.carType1);

            // entering the right-of-way cell again, without picking, keeps the vehicle type
            var messages = Ui.Answer(() => Ui.Click(form, "btnSelection3Left"), Ui.Act<Selection3>(d =>
            {
                DataGridView dgv = Ui.Get<DataGridView>(d, "dgv");
                // Entering and leaving column 3 again must not clear the vehicle type that depends
                // on it.
                dgv.CurrentCell = dgv.Rows[0].Cells[3];
                dgv.BeginEdit(false);
                dgv.EndEdit();
                Ui.Click(d, "btnConfirm");
                d.Close();
            }));
            Assert.Empty(messages);
            Assert.Equal(CarType.Tour, form.reservedLaneLeft[0].carType1);
        }

        [Fact]
        public void LaneDialogsGiveBackTheOldListsWhenConfirmFailsAgain()
        {
            // Five fast lanes plus the climbing lane added below make six, one above the limit of
            // five the lane dialog enforces.
            Ui.Get<NumericUpDown>(form, "nudNfastLeft").Value = 5;
            // A climbing lane from 0.2 to 0.5 and a 3% grade over the whole 1.0 link are set
            // directly; these are the old lists the dialogs must give back.
            form.shortLanesLeft.Add(new DependentLane(DependentLaneType.Hill, 0.2, 0.5, 1, 3.5));
            form.slopeLeft.Add(new Slope(0, 1.0, 3));

            // Each dialog is confirmed twice with a bad value and then closed; afterwards the form
            // must hold the lists from before it opened.
            Ui.Answer(() => Ui.Click(form, "btnSelection3Left"), Ui.Act<Selection3>(d =>
            {
                Ui.Get<DataGridView>(d, "dgv").Rows[2].Cells[2].Value = 1.5;   // beyond the link
                Ui.Click(d, "btnConfirm");
                Ui.Click(d, "btnConfirm");
                d.Close();
            }));
            Ui.Answer(() => Ui.Click(form, "btnSelection4Left"), Ui.Act<Selection4>(d =>
            {
                Ui.Get<DataGridView>(d, "dgv1").Rows[0].Cells[2].Value = 0.5;   // not the link's end
                Ui.Click(d, "btnConfirm");
                Ui.Click(d, "btnConfirm");
                d.Close();
            }));
            // An end of 2.0 is refused for exceeding the link. An end of 0.5 fits, but the 5 + 1
            // lanes still break the limit on both later confirms, giving three messages in all.
            var messages = Ui.Answer(() => Ui.Click(form, "btnSelection1Left"), Ui.Act<Selection1>(d =>
            {
                DataGridViewRow row = Ui.Get<DataGridView>(d, "dgvLane").Rows[0];
                row.Cells[3].Value = 2.0;
                Ui.Click(d, "btnConfirm");
                row.Cells[3].Value = 0.5;
                Ui.Click(d, "btnConfirm");
                Ui.Click(d, "btnConfirm");
                d.Close();
            }));

            // Selection3 gave back the empty list it started from.
            Assert.Empty(form.reservedLaneLeft);
            Assert.Equal(1.0, Assert.Single(form.slopeLeft).end);
            Assert.Equal(new[] { "車道設定超出節線長度", "車道數+爬坡道車道數加總不能超過 5", "車道數+爬坡道車道數加總不能超過 5" }, messages);
            // The climbing lane still starts at 0.2, as before the dialog opened.
            Assert.Equal(0.2, Assert.Single(form.shortLanesLeft).startPoint);
        }

        [Fact]
        public void GradeDialogRejectsGradesSteeperThan12Percent()
        {
            var messages = Ui.Answer(() => Ui.Click(form, "btnSelection4Left"), Ui.Act<Selection4>(d =>
            {
                // Option 2 is picked and dgv2 takes elevations. Rows at 0 and 1.0 with 100 and 250
                // rise 150, which is refused; 150 rises 50 and is accepted. This fits 15% and 5%
                // with elevations in metres over one kilometre.
                Ui.Get<ComboBox>(d, "cboHorizontalAlignment").SelectedIndex = 2;
                DataGridView dgv = Ui.Get<DataGridView>(d, "dgv2");
                dgv.Rows[0].Cells[1].Value = 0;
                dgv.Rows[0].Cells[2].Value = 100;
                dgv.Rows[1].Cells[1].Value = 1.0;
                dgv.Rows[1].Cells[2].Value = 250;
                Ui.Click(d, "btnConfirm");
                dgv.Rows[1].Cells[2].Value = 150;
                Ui.Click(d, "btnConfirm");
            }));

            Assert.Equal(new[] { "坡度範圍須介於-12%~12%" }, messages);
            // Only the accepted elevations are stored.
            Assert.Equal(new[] { 100.0, 150.0 }, form.elevationLeft.Select(e => e.elevation));

            // a refused change, then closing, keeps the grades already set
            Ui.Answer(() => Ui.Click(form, "btnSelection4Left"), Ui.Act<Selection4>(d =>
            {
                // A rise of 150 again, refused, and then the dialog is closed without a valid
                // confirm.
                Ui.Get<DataGridView>(d, "dgv2").Rows[1].Cells[2].Value = 250;
                Ui.Click(d, "btnConfirm");
                d.Close();
            }));
            Assert.Equal(new[] { 100.0, 150.0 }, form.elevationLeft.Select(e => e.elevation));
        }

        [Fact]
        public void ReportHoldsInputsResultsAndTheFlowChart()
        {
            // Same inputs as the simulation test, plus two basic-data fields, one of them text
            // holding HTML tags.
            Fill(Ui.Get<DataGridView>(form, "dgv601"), 3000, 80, 5, 10, 3, 2);
            Ui.Get<TextBox>(form, "txtPeople").Text = "王小明";
            Ui.Get<TextBox>(form, "txtCompany").Text = "<b>MOTC</b>";
            Ui.Answer(() => Ui.Click(form, "btnAnalysis"));

            // Selecting the second tab is the step this test relies on to write the report read
            // below.
            Ui.Get<TabControl>(form, "tabs").SelectedIndex = 1;

            string report = File.ReadAllText(Path.Combine(SysFuns.ModuleDataPath(SysFuns.THCSModules.FREEWAY_111), form.Text + ".htm"));
            Assert.Contains("<h2>基本資料</h2>", report);
            Assert.Contains("id=\"txtPeople\">" + WebUtility.HtmlEncode("王小明"), report);   // Mono writes the Chinese as character references
            // The tags in the company field must come out escaped, not as markup.
            Assert.Contains("id=\"txtCompany\">&lt;b&gt;MOTC&lt;/b&gt;<", report);
            Assert.Contains("id=\"avph1\">3000", report);
            Assert.Contains("id=\"aLos\">C1", report);
            // The chart image is linked by file name, and the image placeholder must be fully
            // replaced.
            Assert.Contains(form.Text + ".jpg", report);
            Assert.DoesNotContain("【ImgFile】", report);
        }

        [Fact]
        public void SaveThenOpenRestoresEveryFieldAndList()
        {
            // Three periods, 300 then 900 long; setting601And602GridViews rebuilds both flow grids
            // to match before they are filled.
            form.setting = new Setting(3, 3, 300, 900);
            form.setting601And602GridViews();
            Ui.Get<CheckBox>(form, "chkRightTurnOn").Checked = true;
            Ui.Get<TextBox>(form, "txtProject").Text = "國道3號";
            Ui.Get<NumericUpDown>(form, "nudNfastRight").Value = 2;
            Fill(Ui.Get<DataGridView>(form, "dgv601"), 3000, 80, 5, 10, 3, 2);
            Fill(Ui.Get<DataGridView>(form, "dgv602"), 1200, 90, 5, 5, 0, 0);
            // One entry in each detector, lane, grade, reserved and HOV list, so the reopened form
            // can be checked field by field.
            form.detectors.Add(new Detectors(0.4));
            form.shortLanesRight.Add(new DependentLane(DependentLaneType.Hill, 0.2, 0.8, 1, 3.5));
            form.slopeLeft.Add(new Slope(0, 1.0, 3));
            form.reservedLaneLeft.Add(new ReservedLane(LaneType.Lane1, 0, 1.0, ControlWay.A, CarType.Bus, CarType.Tour, CarType.NA));
            form.HOVLaneRight.Add(new HOVLane(LaneType.Lane2, CarType.SmallCar, CarType.NA, CarType.NA, 60, 20, 20, 1, 2));
            string path = Path.Combine(Path.GetTempPath(), "complicated.fw111s");
            // Saved inside Ui.Answer, then the form is closed so the reopened one becomes the only
            // child.
            Ui.Answer(() => form.SaveFREEWAYFiles(path));
            form.Close();

            // The path is handed over the way a file given at start-up is, and it must open
            // without messages.
            Assert.Empty(Ui.Answer(() => main.ProcessParameters(null, new[] { path })));

            FrmComplicatedAnalysis opened = (FrmComplicatedAnalysis)Assert.Single(main.MdiChildren);
            Assert.Equal("國道3號", Ui.Get<TextBox>(opened, "txtProject").Text);
            Assert.True(Ui.Get<CheckBox>(opened, "chkRightTurnOn").Checked);
            Assert.Equal(2, Ui.Get<NumericUpDown>(opened, "nudNfastRight").Value);
            Assert.Equal(3, opened.setting.nP);
            // Grid cells come back as text, hence "1200" rather than a number.
            Assert.Equal("1200", Ui.Get<DataGridView>(opened, "dgv602").Rows[2].Cells[1].Value);
            Assert.Equal(0.4, Assert.Single(opened.detectors).distance);
            Assert.Equal(0.8, Assert.Single(opened.shortLanesRight).endPoint);
            Assert.Equal(3, Assert.Single(opened.slopeLeft).slope);
            Assert.Equal(CarType.Tour, Assert.Single(opened.reservedLaneLeft).carType2);
            Assert.Equal(60, Assert.Single(opened.HOVLaneRight).Car);
        }

        [Fact]
        public void DeckHasOnePeriodLinePerLinkThatTheSweepRewrites()
        {
            // Three periods, the first 180 long and the rest 1200; with the right-turn box
            // checked, the second flow grid feeds a second link.
            form.setting = new Setting(4, 3, 180, 1200);
            form.setting601And602GridViews();
            Ui.Get<CheckBox>(form, "chkRightTurnOn").Checked = true;
            Fill(Ui.Get<DataGridView>(form, "dgv601"), 3000, 80, 5, 10, 3, 2);
            Fill(Ui.Get<DataGridView>(form, "dgv602"), 1200, 90, 5, 5, 0, 0);
            // The simulator input deck, written to the user's app folder.
            string deck = Path.Combine(SysFuns.userAppPath, "htss.txt");

            Ui.Call(form, "WriteHtssFile");
            string[] lines = File.ReadAllLines(deck);
            // Period lines follow the marker "5555 30". Each holds the link, a 1, the period
            // number, the flow, the five mix values and the period length.
            string[] periods = lines.SkipWhile(l => l != "5555 30").Skip(1).ToArray();
            Assert.Equal(new[] { "610 1 1 3000 80 5 10 3 2 180", "610 1 2 3000 80 5 10 3 2 1200", "610 1 3 3000 80 5 10 3 2 1200",
                "611 1 1 1200 90 5 5 0 0 180", "611 1 2 1200 90 5 5 0 0 1200", "611 1 3 1200 90 5 5 0 0 1200" }, periods);
            // Two lines begin with 2000, matching the two links 610 and 611.
            Assert.Equal(2, lines.Count(l => l.StartsWith("2000 ")));

            // Change_RunEXE rewrites the flow of each link's period lines, 4000 for link 610 and
            // 6000 for 611, and returns a list of strings.
            var result = (List<string>)Ui.Call(form, "Change_RunEXE", "4000", "6000");

            string[] rewritten = File.ReadAllLines(deck).SkipWhile(l => l != "5555 30").Skip(1).Take(6).ToArray();
            // Field 3 of each period line is the flow.
            Assert.All(rewritten.Take(3), l => Assert.Equal("4000", l.Split(' ')[3]));
            Assert.All(rewritten.Skip(3), l => Assert.Equal("6000", l.Split(' ')[3]));
            Assert.Equal(new[] { "4000", "4000", "6000", "5550" }, result.Take(4));   // link 611 capped at 3 x 1850
        }

        /// <summary>
        /// Each case sits on or just past a band edge: 0.25 is still A while 0.26 is B, and 1.0 is
        /// still E while 1.01 is F.
        /// </summary>
        [Theory]
        [InlineData(0.25f, "A")]
        [InlineData(0.26f, "B")]
        [InlineData(0.5f, "B")]
        [InlineData(0.75f, "C")]
        [InlineData(0.85f, "D")]
        [InlineData(1.0f, "E")]
        [InlineData(1.01f, "F")]
        public void VolumeCapacityRatioGivesTheLosLetter(float vc, string los)
        {
            Assert.Equal(los, Ui.Call(form, "Interval", vc));
        }

        /// <summary>
        /// The digit falls as the speed ratio rises: 0.19 gives 6, 0.2 already 5, and 0.9 gives 1.
        /// </summary>
        [Theory]
        [InlineData(0.19, "6")]
        [InlineData(0.2, "5")]
        [InlineData(0.4, "4")]
        [InlineData(0.6, "3")]
        [InlineData(0.8, "2")]
        [InlineData(0.9, "1")]
        public void SpeedRatioGivesTheLosDigit(double u, string los)
        {
            Assert.Equal(los, FrmComplicatedAnalysis.IntervalU(u));
        }
    }
}
