/*
 * Drives the simple freeway analysis window through its own controls and private methods by
 * reflection, using the Ui helpers. Each test gets a new main window from the field initializer,
 * and the constructor takes the active child window as the form under test. Inputs go in through
 * numeric, radio and combo controls; results come back from six text boxes or from private
 * calculation methods called directly. Dispose closes the window, closing any message box that
 * appears, and removes the temporary project files that the save and open tests write.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using THCSCommon;
using Xunit;

namespace FREEWAY_111.Tests
{
    public class SimpleAnalysisTests : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so main already exists when the
        /// constructor reads its active child.
        /// </summary>
        frmMain main = MainWindowTests.Start(false, true);
        /// <summary>
        /// Tests reassign this field after opening a new window or file, because C, Set and Results
        /// all read through it.
        /// </summary>
        FrmSimpleAnalysis form;

        public SimpleAnalysisTests()
        {
            form = (FrmSimpleAnalysis)main.ActiveMdiChild;
        }

        public void Dispose()
        {
            // Closing runs inside Ui.Answer so a message box raised on close is closed by its
            // timer instead of blocking the test.
            Ui.Answer(() => main.Close());
            // The pattern matches every temporary path that the save and open tests build.
            foreach (string file in Directory.GetFiles(Path.GetTempPath(), "simple-*.fw111"))
                File.Delete(file);
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed control fails here with a
        /// NullReferenceException.
        /// </summary>
        T C<T>(string name) { return Ui.Get<T>(form, name); }
        void Set(string nud, decimal value) { C<NumericUpDown>(nud).Value = value; }
        string[] Results()
        {
            // The order is Q15e, Qmax, Vc, S, U, LOS, which every expected array in these tests
            // follows.
            return new[] { "txtQ15e", "txtQmax", "txtVc", "txtS", "txtU", "txtLos" }.Select(n => C<TextBox>(n).Text).ToArray();
        }

        /// <summary>
        /// No analysis button is clicked, so the results must follow the changed Q60 automatically.
        /// Only the third row overrides the default demand of 3000, and it expects S and U to be
        /// blank.
        /// </summary>
        [Theory]
        [InlineData("rdoRun", new[] { "1667", "1950", "0.85", "100", "1", "D1" })]
        [InlineData("rdoPlan", new[] { "1667", "1950", "0.85", "98.7", "0.99", "D1" })]
        [InlineData("rdoPlan", new[] { "2222", "1950", "1.14", "", "", "F-" }, 4000)]
        public void AutomaticModeAnalysesEveryChange(string kind, string[] results, int q60 = 3000)
        {
            C<RadioButton>(kind).Checked = true;
            Set("nudQ60", q60);   // 2 lanes, both shoulders, Vf 105, all cars, PHF 0.9

            Assert.Equal(results, Results());
            // Only the 4000 row expects the label to show.
            Assert.Equal(q60 > 3000, C<Label>("label25").Visible);   // demand above Qmax: no speed
        }

        [Fact]
        public void OperationTakesTheMeasuredSpeedAndItsEquivalents()
        {
            // The plan result is read first so that the switch to run is seen to replace S (102.1
            // becomes 100).
            C<RadioButton>("rdoPlan").Checked = true;
            Assert.Equal("102.1", C<TextBox>("txtS").Text);
            C<RadioButton>("rdoRun").Checked = true;
            Assert.Equal(new[] { "1111", "1950", "0.57", "100", "1", "C1" }, Results());

            Set("nudPc", 80);
            Set("nudPsu", 20);
            Set("nudRate", 80);   // Esu = 1.72 - 0.00623 x 80

            // The worked value is 1.72 - 0.00623 x 80 = 1.72 - 0.4984 = 1.2216, compared exactly
            // as a decimal.
            Assert.Equal(1.2216m, C<NumericUpDown>("nudEsu").Value);
            Assert.Equal(new[] { "1160", "1950", "0.59", "80", "0.8", "C2" }, Results());

            C<ComboBox>("cboFlowSpeed").SelectedIndex = 0;   // Vf 100, the default of limit 90
            C<ComboBox>("cboSpeedLimit").SelectedIndex = 0;
            // With S still 80, 80 / 90 = 0.888..., which appears rounded as 0.89.
            Assert.Equal("0.89", C<TextBox>("txtU").Text);     // U = S / 90
        }

        [Fact]
        public void OperationAfterAnOverCapacityPlanGivesTheOperationResultAndBack()
        {
            C<RadioButton>("rdoPlan").Checked = true;
            Set("nudQ60", 4000);
            C<RadioButton>("rdoRun").Checked = true;
            // The run result ignores the over-capacity demand left by the plan step, and switching
            // back restores the blank S and U.
            Assert.Equal(new[] { "1111", "1950", "0.57", "100", "1", "C1" }, Results());

            C<RadioButton>("rdoPlan").Checked = true;
            Assert.Equal(new[] { "2222", "1950", "1.14", "", "", "F-" }, Results());
        }

        [Fact]
        public void ManualModeAnalysesOnlyWithTheButtonAndRefusesABadVehicleMix()
        {
            // Manual mode is checked on the open window and again on a window created afterwards
            // by mnuNewFile.
            Ui.Click(main, "mnuManualMode");
            Assert.True(form.btnAnalysis.Enabled);
            Ui.Click(main, "mnuNewFile");
            // Later helpers must target the new file's window, not the one from the constructor.
            form = (FrmSimpleAnalysis)main.ActiveMdiChild;
            Assert.True(form.btnAnalysis.Enabled);
            // The test expects Pc 90 alone to break the vehicle mix sum and Psu 10 to restore it.
            Set("nudPc", 90);

            Assert.Equal("※ 各車種比例總和應等於100%", C<Label>("label58").Text);
            // Ui.Answer returns the texts of the message boxes it closed, so exactly one refusal
            // is expected, and the results apart from S stay blank.
            Assert.Equal(new[] { "路段中各車種比例總和超出或不足100%" }, Ui.Answer(() => Ui.Click(form, "btnAnalysis")));
            Assert.Equal(new[] { "", "", "", "100", "", "" }, Results());

            Set("nudPsu", 10);
            // Changing an input in manual mode leaves LOS blank until the button is clicked, and
            // the valid click raises no message box.
            Assert.Equal("", C<TextBox>("txtLos").Text);
            Assert.Empty(Ui.Answer(() => Ui.Click(form, "btnAnalysis")));
            Assert.Equal(new[] { "1122", "1950", "0.58", "100", "1", "C1" }, Results());
        }

        [Theory]
        [InlineData("rdoRun", "運轉分析")]
        [InlineData("rdoPlan", "規劃及設計分析")]
        public void ReportTabWritesTheReportWithEveryValue(string kind, string title)
        {
            C<RadioButton>(kind).Checked = true;
            foreach (string box in new[] { "txtPeople", "txtCompany", "txtBoss", "txtPeriod", "txtProject", "txtPath", "txtStoE", "txtAnalysisYear" })
                C<TextBox>(box).Text = box + "值";
            // These characters need encoding; the report is expected to hold A&amp;B &lt;i&gt;.
            C<TextBox>("txtPeople").Text = "A&B <i>";

            // Selecting the report tab is what writes the .htm file, named after the form's title,
            // that is read next.
            C<TabControl>("tabs").SelectedTab = C<TabPage>("tabReport");

            string html = File.ReadAllText(Path.Combine(SysFuns.ModuleDataPath(SysFuns.THCSModules.FREEWAY), form.Text + ".htm"));
            Assert.Contains("<title>高速公路基本路段容量分析報表 — " + title, html);
            Assert.Contains("id=\"aAnalyticalType\">" + title + "<", html);
            Assert.Contains("id=\"txtStoE\">" + WebUtility.HtmlEncode("txtStoE值") + "<", html);
            Assert.Contains("id=\"txtPeople\">A&amp;B &lt;i&gt;<", html);
            Assert.Contains("id=\"aLos\">" + C<TextBox>("txtLos").Text + "<", html);
            // The pattern matches an id attribute followed directly by a closing tag, so any
            // element left empty fails the test.
            Assert.Empty(Regex.Matches(html, "id=\"\\w+\"></"));
        }

        /// <summary>Every input and result of the form, in declaration order.</summary>
        string Snapshot()
        {
            // Fields that are not one of these controls, and labels other than lbQ15, become null
            // and are dropped. Dates keep only the day, and the values are joined with "|" so that
            // two snapshots compare as one string.
            return string.Join("|", typeof(FrmSimpleAnalysis).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Select(f => f.GetValue(form)).Select(c =>
                    c is NumericUpDown ? ((NumericUpDown)c).Value.ToString()
                    : c is TextBox ? ((TextBox)c).Text
                    : c is ComboBox ? ((ComboBox)c).SelectedIndex.ToString()
                    : c is RadioButton ? ((RadioButton)c).Checked.ToString()
                    : c is DateTimePicker ? ((DateTimePicker)c).Value.ToString("yyyy-MM-dd")
                    : c is Label && ((Label)c).Name == "lbQ15" ? ((Label)c).Text : null).Where(v => v != null));
        }

        [Fact]
        public void SaveAsThenSaveWriteAProjectThatOpenReadsBackIntoEveryField()
        {
            string path = Path.Combine(Path.GetTempPath(), "simple-save.fw111");
            // File.Delete does nothing when the file is missing, so the first run needs no check.
            File.Delete(path);
            C<TextBox>("txtPeople").Text = "王小明";
            C<DateTimePicker>("dtpDate").Value = new DateTime(2019, 5, 21);
            C<RadioButton>("rdoPlan").Checked = true;
            Set("nudLane", 3);
            C<RadioButton>("radioButton1").Checked = true;
            C<ComboBox>("cboSpeedLimit").SelectedIndex = 2;
            C<ComboBox>("cboFlowSpeed").SelectedIndex = 2;
            Set("nudQ60", 3000); Set("nudPhf", 0.95m); Set("nudEsu", 1.5m); Set("nudEt4", 1.6m);
            Set("nudPc", 80); Set("nudPsu", 15); Set("nudPt4", 5);

            // Save As is answered by typing the path into the file dialog; one success message
            // with the path after a newline is expected, and the title becomes the path.
            var saved = Ui.Answer(() => Ui.Click(main, "mnuSaveAsFile"), Ui.FileDialog(path));
            Assert.Equal(new[] { "存檔成功！\n" + path }, saved);
            Assert.Equal(path, form.Text);
            C<TextBox>("txtProject").Text = "國道1號";
            // No file dialog answer is passed, so this save is expected to reuse the path without
            // asking.
            Ui.Answer(() => Ui.Click(main, "tbSaveFile"));
            // The snapshot is taken after the second save so that it covers the project name
            // changed in between.
            string expected = Snapshot();
            form.Close();
            Ui.Click(main, "mnuNewFile");

            Ui.Answer(() => Ui.Click(main, "mnuOpenFile"), Ui.FileDialog(path));
            form = (FrmSimpleAnalysis)main.ActiveMdiChild;
            Assert.Equal(path, form.Text);
            Assert.Equal(expected, Snapshot());

            // Opening a path that is already open must activate the existing window and add none.
            Ui.Click(main, "mnuNewFile");
            int windows = main.MdiChildren.Length;
            Ui.Answer(() => Ui.Click(main, "tbOpenFile"), Ui.FileDialog(path));
            Assert.Same(form, main.ActiveMdiChild);
            Assert.Equal(windows, main.MdiChildren.Length);
        }

        [Theory]
        [InlineData("startup")]
        [InlineData("argument")]
        [InlineData("drop")]
        [InlineData("second start")]
        public void OpenReadsTheProjectFromEveryPlaceAFileComesFrom(string route)
        {
            // Spaces are replaced so that the name matches the pattern that Dispose deletes.
            string path = Path.Combine(Path.GetTempPath(), "simple-" + route.Replace(' ', '-') + ".fw111");
            C<TextBox>("txtProject").Text = route;
            Set("nudLane", 4);
            Ui.Answer(() => form.SaveFREEWAYFiles(path));
            Ui.Answer(() => main.Close());
            // The startup and argument routes show a selection dialog; this answer checks
            // rdoSimple before pressing OK.
            Func<Form, bool> simple = Ui.Press<FrmSelectionDialog>("btnOK", d => Ui.Get<RadioButton>(d, "rdoSimple").Checked = true);

            if (route == "startup")
            {
                main = new frmMain();
                Ui.Answer(() => main.Show(), simple, Ui.Press<frmStartUp>("btnOpen"), Ui.FileDialog(path));
            }
            else if (route == "argument")
            {
                main = new frmMain();
                main.Args = new[] { path };
                Ui.Answer(() => main.Show(), simple);
            }
            else
            {
                main = MainWindowTests.Start(false, false);
                if (route == "drop")
                    Ui.Call(main, "frmMain_DragDrop", main, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                else
                    Ui.Answer(() => main.ProcessParameters(null, new[] { path }));
            }

            // Assert.Single requires the project to be the only child window, with no extra blank
            // window beside it.
            form = Assert.IsType<FrmSimpleAnalysis>(Assert.Single(main.MdiChildren));
            Assert.Equal(path, form.Text);
            Assert.Equal(route, C<TextBox>("txtProject").Text);
            Assert.Equal(4, C<NumericUpDown>("nudLane").Value);
        }

        void Geometry(int lanes, bool outerShoulder)
        {
            Set("nudLane", lanes);
            C<RadioButton>(outerShoulder ? "radioButton1" : "radioButton2").Checked = true;
        }

        /// <summary>
        /// The Q15e column is 2222 over the lane count: 1111, 741 and 556 (555.5 rounded). An outer
        /// shoulder adds a lane, so 2 lanes give 2222 / 3 = 741.
        /// </summary>
        [Theory]
        [InlineData(2, false, "115", "1111", "2050")]   // Q15 2222 over the lanes
        [InlineData(3, false, "100", "741", "1850")]
        [InlineData(4, false, "110", "556", "1900")]
        [InlineData(2, true, "105", "741", "1670")]     // outer shoulder: one lane more
        [InlineData(3, true, "115", "556", "1760")]
        public void QmaxTablesFollowLanesShoulderAndFreeSpeed(int lanes, bool outerShoulder, string vf, string q15e, string qmax)
        {
            Geometry(lanes, outerShoulder);
            ComboBox flowSpeed = C<ComboBox>("cboFlowSpeed");
            flowSpeed.SelectedIndex = flowSpeed.Items.IndexOf(vf);

            // Ui.Call takes the first method with this name and no parameters.
            Ui.Call(form, "AnalysisType1");

            Assert.Equal(new[] { vf, q15e, qmax }, new[] { "txtVf", "txtQ15e", "txtQmax" }.Select(n => C<TextBox>(n).Text));
        }

        [Theory]
        [InlineData(2, false, "115", 0, 115.0)]       // free flow at Vf
        [InlineData(2, false, "105", 1667, 98.7)]     // upper curve past 1500
        [InlineData(4, false, "105", 1500, 99.4)]
        [InlineData(2, true, "110", 1600, 98.6)]
        [InlineData(3, true, "115", 1201, 110.4)]     // 3+ lanes, outer shoulder: break at 1200
        [InlineData(3, true, "100", 1650, 85.1)]      // at Qmax
        public void SpeedCurvesGiveSFromQ15eAndFreeSpeed(int lanes, bool outerShoulder, string vf, int q, double s)
        {
            Geometry(lanes, outerShoulder);
            C<TextBox>("txtVf").Text = vf;
            C<TextBox>("txtQ15e").Text = q.ToString();

            // The result is compared to the double exactly, so the curve must already round to one
            // decimal.
            Assert.Equal(s, (double)Ui.Call(form, "CalculationS"));
        }

        [Theory]
        [InlineData(0.25, 0.9, "A1")]
        [InlineData(0.26, 0.89, "B2")]
        [InlineData(0.5, 0.8, "B2")]
        [InlineData(0.8, 0.79, "C3")]
        [InlineData(0.9, 0.6, "D3")]
        [InlineData(1.0, 0.59, "E4")]
        [InlineData(1.01, 0.2, "F5")]
        [InlineData(2, 0.19, "F6")]
        public void LevelOfServiceJoinsTheVcAndUIntervals(double vc, double u, string los)
        {
            // The level joins a letter from the V/C interval with a digit from the U interval. The
            // rows pin the edges: V/C 0.25 gives A and 0.26 gives B, 1.0 gives E and 1.01 gives F;
            // U 0.9 gives 1 and 0.89 gives 2, 0.2 gives 5 and 0.19 gives 6.
            Assert.Equal(los, (string)Ui.Call(form, "IntervalVC", vc) + (string)Ui.Call(form, "IntervalU", u));
        }
    }
}
