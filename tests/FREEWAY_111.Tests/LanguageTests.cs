/*
 * Switches the program to English from the main menu. It checks that the main window, the mode
 * dialog, the simple, batch and complicated forms, and each dialog the complicated form opens all
 * show English text, then switches back to Chinese. The finally block closes the window and calls
 * Ui.Chinese, so later tests start in Chinese even when an assertion fails.
 */
using System.Windows.Forms;
using Xunit;

namespace FREEWAY_111.Tests
{
    public class LanguageTests
    {
        /// <summary>Clicks the form's button and reads the title of the dialog of type T it opens.</summary>
        static string Title<T>(Form form, string button) where T : Form
        {
            string title = null;
            // The handler reads the title while the dialog is open, before Ui.Answer returns.
            Ui.Answer(() => Ui.Click(form, button), Ui.Read<T>(d => title = d.Text));
            return title;
        }

        [Fact]
        public void EnglishReachesEveryFormAndChineseComesBack()
        {
            // Simple mode with the start-up dialog closed, so no child window exists yet.
            frmMain main = MainWindowTests.Start(false, false);
            try
            {
                Ui.Click(main, "mnuEnglish");
                Assert.Equal("&File", Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItem_File").Text);
                Assert.Equal("FREEWAY_111 Freeway Basic Segment Analysis", main.Text);
                // A dialog built after the switch picks up English.
                Assert.Equal("Analysis mode", Ui.Get<GroupBox>(new FrmSelectionDialog(main), "grpMode").Text);

                main.CreateForm();
                Assert.Equal("Basic Information", Ui.Get<TabPage>(main.ActiveMdiChild, "tabInfo").Text);
                Ui.Click(main, "mnuBatch");
                Assert.Equal("Segment data", Ui.Get<TabPage>(main.ActiveMdiChild, "tabBatchIN").Text);

                // Setting the mode field and then calling CreateForm opens the complicated form.
                main.selection = frmMain.Selection.ComplicatedMode;
                main.CreateForm();
                Form complicated = main.ActiveMdiChild;
                Assert.Equal("Simulation setting", Ui.Get<Button>(complicated, "btnSimulationSetting").Text);
                Assert.Equal("Simulation Setting", Title<SimulationSetting>(complicated, "btnSimulationSetting"));
                Assert.Equal("Shoulder / Climbing Lanes", Title<Selection1>(complicated, "btnSelection1Left"));
                Assert.Equal("Reserved Lanes and HOV Lane", Title<Selection3>(complicated, "btnSelection3Left"));
                Assert.Equal("Elevation or Grade", Title<Selection4>(complicated, "btnSelection4Left"));
                Assert.Equal("Analysis results", Title<FrmShowAnalysisList>(complicated, "button1"));

                Ui.Click(main, "mnuChinese");
                Assert.Equal("檔案(&F)", Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItem_File").Text);
                // A form created after switching back shows Chinese again.
                main.CreateForm();
                Assert.Equal("模擬設定", Ui.Get<Button>(main.ActiveMdiChild, "btnSimulationSetting").Text);
            }
            finally
            {
                Ui.Answer(() => main.Close());
                Ui.Chinese();
            }
        }
    }
}
