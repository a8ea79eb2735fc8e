/*
 * Checks the main window's menus and toolbar: start-up, window arrangement, view toggles, analysis
 * mode, about, help, the browser, print and export commands, the edit menu, exit, and a file
 * handed over by a second start. Start is shared with the other test classes. It sets Chinese and
 * answers the two start-up dialogs, letting a caller pick the mode and whether a new project
 * opens. Each test keeps its window in the field, and Dispose closes it unless the test already
 * did.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using THCSCommon;
using Xunit;

namespace FREEWAY_111.Tests
{
    public class MainWindowTests : IDisposable
    {
        frmMain main;

        /// <summary>Starts the program's main window: the mode dialog, then the start-up dialog answered with New or Close.</summary>
        internal static frmMain Start(bool complicated, bool newProject)
        {
            // Set before the window is built, so the texts the tests compare are Chinese.
            Ui.Chinese();
            frmMain main = new frmMain();
            // Showing the window raises the mode dialog, answered by checking the chosen radio
            // button and pressing OK. The start-up dialog follows, answered with New or Close.
            Ui.Answer(() => main.Show(),
                Ui.Press<FrmSelectionDialog>("btnOK", d => Ui.Get<RadioButton>(d, complicated ? "rdoComplicated" : "rdoSimple").Checked = true),
                Ui.Press<frmStartUp>(newProject ? "btnNew" : "btnClose"));
            return main;
        }

        public void Dispose()
        {
            // Exit disposes the window itself, so closing it again is skipped.
            if (main != null && !main.IsDisposed)
                Ui.Answer(() => main.Close());
        }

        [Fact]
        public void StartChoosesModeThenNewOpensComplicatedAnalysis()
        {
            main = Start(true, true);

            Assert.Equal(frmMain.Selection.ComplicatedMode, main.selection);
            Assert.IsType<FrmComplicatedAnalysis>(Assert.Single(main.MdiChildren));
            // In complicated mode the batch menu is hidden and the auto-mode item disabled.
            Assert.False(Ui.Get<ToolStripMenuItem>(main, "mnuBatch").Available);
            Assert.False(Ui.Get<ToolStripMenuItem>(main, "mnuAtuoMode").Enabled);
        }

        [Fact]
        public void WindowButtonsCascadeAndTileTheChildren()
        {
            main = Start(true, true);
            // Two more children beside the one New opened, three in all.
            Ui.Click(main, "tbNew");
            Ui.Click(main, "tbNew");
            Form[] children = main.MdiChildren;

            Ui.Click(main, "tbCascade");
            Assert.True(children[0].Left != children[1].Left && children[0].Top != children[1].Top);

            Ui.Click(main, "tbVertical");
            bool sameTop = children.All(c => c.Top == children[0].Top);
            bool sameLeft = children.All(c => c.Left == children[0].Left);
            // Tiling one way lines the children up by either top or left but not both; the
            // horizontal tile must then give the other arrangement, whichever the platform chose.
            Assert.True(sameTop ^ sameLeft);

            Ui.Click(main, "tbHorizontal");
            Assert.Equal(sameLeft, children.All(c => c.Top == children[0].Top));
            Assert.Equal(sameTop, children.All(c => c.Left == children[0].Left));
        }

        [Fact]
        public void ViewMenuHidesAndShowsToolbarAndStatusBar()
        {
            main = Start(true, false);
            foreach (string[] pair in new[] { new[] { "mnuToolBar", "toolBar" }, new[] { "mnuStatusBar", "statusBar" } })
            {
                Ui.Click(main, pair[0]);
                Assert.False(Ui.Get<Control>(main, pair[1]).Visible);
                // The menu item's check mark follows the bar's visibility.
                Assert.False(Ui.Get<ToolStripMenuItem>(main, pair[0]).Checked);
                Ui.Click(main, pair[0]);
                Assert.True(Ui.Get<Control>(main, pair[1]).Visible);
            }
        }

        [Fact]
        public void CloseWindowClosesOnlyTheActiveChild()
        {
            main = Start(true, true);
            Ui.Click(main, "mnuNewFile");
            Form active = main.ActiveMdiChild;

            // The child opened last is active, so only it closes.
            Ui.Click(main, "mnuCloseMdi");

            Assert.True(active.IsDisposed);
            Assert.Single(main.MdiChildren);
        }

        [Fact]
        public void ModeMenuSwitchesModeAndStatusText()
        {
            main = Start(true, false);
            ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(main, "lblAnalysisMode");

            Ui.Click(main, "mnuAtuoMode");
            Assert.True(main.IsAutoMode);
            Assert.Equal("目前模式：[自動模式]", status.Text);

            Ui.Click(main, "mnuManualMode");
            Assert.False(main.IsAutoMode);
            Assert.Equal("目前模式：[手動模式]", status.Text);
            Assert.True(Ui.Get<ToolStripMenuItem>(main, "mnuManualMode").Checked);
        }

        [Fact]
        public void AboutShowsTitleVersionAndUpdateHistory()
        {
            main = Start(true, false);
            frmAbout about = null;
            string title = null;

            Ui.Answer(() => Ui.Click(main, "mnuAbout"), Ui.Read<frmAbout>(a => { about = a; title = a.Text; }));

            Assert.Contains("Ver. :1.0.0", title);
            Assert.Contains("1.0.0", about.AboutTitle);
            Assert.Contains("2019/05/21", about.UpdateHistory);
        }

        [Fact]
        public void HelpTellsWhereTheManualIs()
        {
            main = Start(true, false);

            var messages = Ui.Answer(() => Ui.Click(main, "mnuHelp"));

            // A single message, naming the user manual.
            Assert.Contains("使用手冊", Assert.Single(messages));
        }

        [Fact]
        public void FileBrowserOpensInsideTheMainWindow()
        {
            main = Start(true, false);

            Ui.Click(main, "tbBrowser");

            // Start closed the start-up dialog, so the browser is the only child.
            Assert.IsType<frmBrowser>(Assert.Single(main.MdiChildren));
        }

        [Fact]
        public void ReportCommandsPassOverAWindowWithoutAReport()
        {
            main = Start(false, false);
            Ui.Click(main, "mnuBatch");

            // The batch form has no report; each command must pass over it and leave it active.
            foreach (string command in new[] { "tbPrint", "mnuPrint", "mnuPrintPreview", "mnuPrintSetup", "mnuExport" })
                Ui.Click(main, command);

            Assert.IsType<frmBatchForm>(main.ActiveMdiChild);
        }

        [Fact]
        public void EditMenuCutsPastesCopiesAndUndoesInTheActiveTextBox()
        {
            main = Start(true, true);
            Form child = main.ActiveMdiChild;
            TextBox box = Ui.Get<TextBox>(child, "txtPeople");
            child.ActiveControl = box;
            box.Text = "王小明";
            box.SelectAll();

            Ui.Click(main, "mnuCut");
            Assert.Equal("", box.Text);
            Ui.Click(main, "mnuPaste");
            Assert.Equal("王小明", box.Text);
            // Undo reverses the paste, leaving the box empty again.
            Ui.Click(main, "mnuUndo");
            Assert.Equal("", box.Text);

            // The second round checks Copy, which leaves the text in place, then pastes it into
            // the cleared box.
            box.Text = "交通部";
            box.SelectAll();
            Ui.Click(main, "mnuCopy");
            box.Text = "";
            Ui.Click(main, "mnuPaste");
            Assert.Equal("交通部", box.Text);
        }

        [Fact]
        public void ExitRemovesTheTemporaryFiles()
        {
            main = Start(true, false);
            // Exit must delete left.htm from the module's data folder.
            string temp = Path.Combine(SysFuns.ModuleDataPath(SysFuns.THCSModules.FREEWAY_111), "left.htm");
            File.WriteAllText(temp, "x");

            Ui.Click(main, "mnuExit");

            Assert.True(main.IsDisposed);
            Assert.False(File.Exists(temp));
        }

        [Fact]
        public void SecondStartHandsItsFileToTheRunningProgram()
        {
            main = Start(true, true);
            FrmComplicatedAnalysis first = (FrmComplicatedAnalysis)main.ActiveMdiChild;
            Ui.Get<TextBox>(first, "txtProject").Text = "國道1號";
            string path = Path.Combine(Path.GetTempPath(), "second-start.fw111s");
            Ui.Answer(() => first.SaveFREEWAYFiles(path));
            // Closing the saved form leaves no child, so the reopened file will be the only one.
            first.Close();

            // The first hand-over opens the file without messages; the second, for a file already
            // open, must not add another window.
            Assert.Empty(Ui.Answer(() => main.ProcessParameters(null, new[] { path })));
            Ui.Answer(() => main.ProcessParameters(null, new[] { path }));

            Form opened = Assert.Single(main.MdiChildren);
            // The reopened window is titled with its file path.
            Assert.Equal(path, opened.Text);
            Assert.Equal("國道1號", Ui.Get<TextBox>(opened, "txtProject").Text);
        }
    }
}
