/*
 * Main MDI window of the FREEWAY_111 module, which opens, creates, saves and prints analysis
 * windows and switches the interface language and analysis mode. The analysis style chosen at load
 * (simple or complicated) is held in _selection, and almost every file and report action branches
 * on it to pick FrmSimpleAnalysis or FrmComplicatedAnalysis. Files reach the window from the
 * command line, drag and drop, the startup form or the open dialog, and all of these go through
 * OpenFile(string), which filters by extension. ChangeLanguage tears the window down and calls
 * InitializeComponent and Ini again, so the menu states set in frmMain_Load are reapplied
 * afterwards. The module's temporary data files are deleted when the window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using THCSCommon;
using System.IO;
using System.Diagnostics;
using System.Reflection;
namespace FREEWAY_111
{
    public class frmMain : Form
    {
        #region 屬性與變數
        /// <summary>
        /// Command-line arguments handed in before the window loads; frmMain_Load passes them to
        /// ProcessParameters once and then sets this to null so they are not handled again.
        /// </summary>
        public string[] Args;

        /// <summary>
        /// Its signature matches ProcessParameters, so that method can be wrapped in this delegate.
        /// </summary>
        public delegate void ProcessParametersDelegate(object sender, string[] args);

        /// <summary>
        /// The two analysis styles; the chosen value decides which child form type is created,
        /// opened, saved and printed.
        /// </summary>
        public enum Selection
        {
            SimpleMode,       // Index => 0
            ComplicatedMode   // Index => 1   
        }

        /// <summary>
        /// Read by CreateForm, OpenFile, SaveFile, SaveAsFile and the print and export handlers to
        /// choose the child form type. It is backed by _selection, which frmMain_Load also reads
        /// directly.
        /// </summary>
        public Selection selection
        {
            get { return _selection; }
            set { _selection = value; }
        }

        /// <summary>
        /// True for automatic analysis and false for manual. Ini sets it to true, and CheckMode
        /// changes it when the user picks a mode.
        /// </summary>
        public bool IsAutoMode
        {
            get;
            set;
        }

        // 報表功能僅適用於簡易分析與進階模擬分析視窗
        private bool ActiveChildHasReport
        {
            // True only when the active MDI child is one of the two analysis form types, so
            // browser and batch windows never reach the report casts below.
            get { return this.ActiveMdiChild is FrmSimpleAnalysis || this.ActiveMdiChild is FrmComplicatedAnalysis; }
        }

        /// <summary>
        /// Captured once when the form is built; ChangeLanguage does not update it.
        /// </summary>
        string userUICulture = Thread.CurrentThread.CurrentUICulture.Name;

        /// <summary>
        /// Base name of the simulation output files, stored by SimFunEnable and used to build the
        /// paths of the two text files the Mode menu opens.
        /// </summary>
        private string FileName;
        /// <summary>
        /// Defaults to simple mode until the selection dialog in frmMain_Load runs.
        /// </summary>
        Selection _selection = Selection.SimpleMode;
        #endregion

        #region 建構式
        /// <summary>
        /// InitializeComponent must run before Ini, because Ini sets images, checks and widths on
        /// the controls it creates.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            Ini();
            // Writes the browser emulation registry value under both the fixed executable name and
            // the running module name, so the setting still applies if the executable has been
            // renamed. Writing under the machine-wide key can fail without the needed rights, and
            // any such failure is swallowed so startup goes on.
            try
            {
                string appName = "FREEWAY_111.exe";
                string appName2 = Process.GetCurrentProcess().MainModule.ModuleName;
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION", appName, 11000, Microsoft.Win32.RegistryValueKind.DWord);
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION", appName2, 11000, Microsoft.Win32.RegistryValueKind.DWord);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds the window like the parameterless constructor and then opens the given path. Here
        /// the registry writes have no try block, so a failure to write the key is thrown to the
        /// caller. An empty path opens nothing.
        /// </summary>
        public frmMain(string strPath)
        {
            InitializeComponent();
            Ini();
            string appName = "FREEWAY_111.exe";
            string appName2 = Process.GetCurrentProcess().MainModule.ModuleName;
            Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION", appName, 11000, Microsoft.Win32.RegistryValueKind.DWord);
            Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION", appName2, 11000, Microsoft.Win32.RegistryValueKind.DWord);
            Ini();
            if (strPath.Length > 0)
            {
                OpenFile(strPath);
            }
            if (strPath.Length > 0)
            {
                OpenFile(strPath);
            }
        }
        #endregion
       
        #region 網路模組選擇
        /// <summary>
        /// Runs after construction: it handles pending arguments, warns when the display DPI is not
        /// the default, then shows the modal selection dialog, which receives this form. If no
        /// child window is open after that, for example because no file argument was opened, the
        /// startup form is shown. Complicated mode then checks manual mode, disables the automatic
        /// mode item and hides the batch item.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            if (Args != null)
            {
                ProcessParameters(null, Args);
                Args = null;
            }
            if (!SysFuns.IsDefaultDpiSize())
            {
                string strInfoCulture = SysFuns.GetContentMsg("Alert-DPI", CultureInfo.CurrentUICulture.Name) + "\n";
                MessageBox.Show(strInfoCulture, "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            FrmSelectionDialog frms = new FrmSelectionDialog(this);
            frms.ShowDialog();
            if (this.MdiChildren.Length == 0)
            {
                ShowStartUpForm();
            }
            switch(_selection)
            {
                case Selection.SimpleMode:
                    mnuManualMode.CheckState = CheckState.Unchecked;
                    mnuAtuoMode.CheckState = CheckState.Checked;
                    mnuAtuoMode.Enabled = true;
                    break;
                case Selection.ComplicatedMode:
                    mnuManualMode.CheckState = CheckState.Checked;
                    mnuAtuoMode.CheckState = CheckState.Unchecked;
                    mnuAtuoMode.Enabled = false;
                    
                    mnuBatch.Visible = false;
                    break;
            }
        }
        #endregion

        #region 初始化
        /// <summary>
        /// Shared setup used by both constructors and by ChangeLanguage after every rebuild. It
        /// maximizes the window and resets IsAutoMode to true, so a language change also returns
        /// the mode flag to automatic.
        /// </summary>
        private void Ini()
        {
            this.WindowState = FormWindowState.Maximized;
            IsAutoMode = true;
            IniToolBar();
            IniLanguage();
            FitStatusWidth();
        }

        /// <summary>
        /// Toolbar and menu icons are assigned here from the shared resource library.
        /// </summary>
        private void IniToolBar()
        {
            
            tbNew.Image = THCSCommon.Properties.Resources.New;
            tbOpenFile.Image = THCSCommon.Properties.Resources.Open;
            tbSaveFile.Image = THCSCommon.Properties.Resources.disk;
            tbCascade.Image = THCSCommon.Properties.Resources.Cascade;
            tbVertical.Image = THCSCommon.Properties.Resources.TileVertical;
            tbHorizontal.Image = THCSCommon.Properties.Resources.TileHorizontal;
            tbPrint.Image = THCSCommon.Properties.Resources.printer;
            tbBrowser.Image = THCSCommon.Properties.Resources.Monitor;
            mnuAbout.Image = THCSCommon.Properties.Resources.information;
            mnuCloseMdi.Image = THCSCommon.Properties.Resources.close;
            mnuNewFile.Image = THCSCommon.Properties.Resources.New;
            mnuOpenFile.Image = THCSCommon.Properties.Resources.Open;
        }
        #endregion

        #region 拖放功能
        /// <summary>
        /// Every dropped path is passed to OpenFile, which skips files already open and any file
        /// whose extension does not pass its check.
        /// </summary>
        private void frmMain_DragDrop(object sender, DragEventArgs e)
        {
            
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);

            foreach (string str in fileNames)
            {
                OpenFile(str);
            }

        }

        /// <summary>
        /// Only file drops get an effect; for any other data the effect stays at its default, so
        /// the drop is refused.
        /// </summary>
        private void frmMain_DragEnter(object sender, DragEventArgs e)
        {

            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }

        }
        #endregion

        #region 函數與方法
        // 顯示開始畫面
        private void ShowStartUpForm()
        {
            // The startup form is modal and has batch disabled; its two events send the user's
            // choice back to OpenFile or CreateForm, so a project is opened or created before
            // ShowDialog returns.
            frmStartUp frmS = new frmStartUp(this, SysFuns.THCSModules.FREEWAY_111, selection);
            frmS.EnableBatch = false;
            frmS.CreateNewProject += new EventHandler<EventArgs>(frmS_CreateNewProject);
            frmS.OpenProjectFile += new EventHandler<DoWorkEventArgs>(frmS_OpenProjectFile);
            frmS.ShowDialog();
        }

        void frmS_OpenProjectFile(object sender, DoWorkEventArgs e)
        {
            // The event carries the chosen file path in its Argument.
            OpenFile(e.Argument.ToString());
        }

        void frmS_CreateNewProject(object sender, EventArgs e)
        {
            CreateForm();
        }

        //建立新視窗
        public void CreateForm()
        {
            switch (selection)
            {
                case Selection.SimpleMode:
                    FrmSimpleAnalysis frmSimple = new FrmSimpleAnalysis(this);
                    frmSimple.Show();
                    int simpleModeIndex = this.MdiChildren.Length;
                    frmSimple.Text = "FREEWAY_111_" + simpleModeIndex.ToString();
                    break;
                case Selection.ComplicatedMode:
                    FrmComplicatedAnalysis frmCompli = new FrmComplicatedAnalysis(this);                    
                    frmCompli.Show();
                    int comModeIndex = this.MdiChildren.Length;
                    frmCompli.Text = "FREEWAY_111_" + comModeIndex.ToString();
                    break;
            }
        }

        /// <summary>
        /// Saves the active child in place when its title has a .fw111 extension and otherwise
        /// falls back to Save As. A new window titled FREEWAY_111_1 has no extension, so
        /// Path.GetExtension returns an empty string and the user is asked for a name. A title
        /// ending in .fw111s does not match either and also goes to Save As.
        /// </summary>
        private void SaveFile()
        {
            if (this.MdiChildren.Length != 0)
            {
                string extension = Path.GetExtension(this.ActiveMdiChild.Text).ToLower();

                if (extension == ".fw111")
                {
                    switch (selection)
                    {
                        case Selection.SimpleMode:
                            FrmSimpleAnalysis frm = (FrmSimpleAnalysis)this.ActiveMdiChild;
                            frm.SaveFREEWAYFiles(frm.Text);
                            break;
                        case Selection.ComplicatedMode:
                            FrmComplicatedAnalysis frm2 = (FrmComplicatedAnalysis)this.ActiveMdiChild;
                            // In complicated mode the saved name gets an extra s, so a title
                            // ending in .fw111 is written as .fw111s, the extension the
                            // complicated open filter looks for.
                            frm2.SaveFREEWAYFiles(frm2.Text + "s");
                            break;
                    }
                }
                else
                {
                    SaveAsFile();
                }
            }
        }

        /// <summary>
        /// Shows the save dialog only when the active child's exact type matches the current
        /// selection; browser and batch windows are ignored.
        /// </summary>
        private void SaveAsFile()
        {
            if (this.MdiChildren.Length != 0)
            {
                switch (selection)
                {
                    case Selection.SimpleMode:
                        if (this.ActiveMdiChild.GetType() == typeof(FrmSimpleAnalysis))
                        {
                            dlgSaveFile.Filter = "FREEWAY_111 |*.fw111";
                            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                            {
                                FrmSimpleAnalysis frm = (FrmSimpleAnalysis)this.ActiveMdiChild;
                                frm.SaveFREEWAYFiles(dlgSaveFile.FileName);
                            }
                        }
                        break;
                    case Selection.ComplicatedMode:
                        if (this.ActiveMdiChild.GetType() == typeof(FrmComplicatedAnalysis))
                        {
                            dlgSaveFile.Filter = "FREEWAY_111 |*.fw111";
                            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                            {
                                FrmComplicatedAnalysis frm = (FrmComplicatedAnalysis)this.ActiveMdiChild;
                                // The extra s turns a chosen name such as road.fw111 into
                                // road.fw111s, keeping complicated-mode files separate from
                                // simple-mode ones.
                                frm.SaveFREEWAYFiles(dlgSaveFile.FileName + "s");
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Filters the open dialog by mode (.fw111 for simple, .fw111s for complicated) and starts
        /// in the fixed samples folder. The chosen path then takes the same route as every other
        /// open.
        /// </summary>
        private void OpenFile()
        {
            dlgOpenFile.InitialDirectory = @"C:\THCS\FREEWAY\samples";
            switch (selection)
            {
                case Selection.SimpleMode:
                    dlgOpenFile.Filter = "FREEWAY Files|*.fw111";
                    break;
                case Selection.ComplicatedMode:
                    dlgOpenFile.Filter = "FREEWAY Files|*.fw111s";
                    break;
            }
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                OpenFile(dlgOpenFile.FileName);
            }
        }
        //開檔
        private void OpenFile(string strPath)
        {
            if (SysFuns.IsOpened(strPath, this)) return;//防止重複開啟檔案
            string extension = Path.GetExtension(strPath).ToLower();
            // Removing every s from the extension lets both formats pass one test, for example
            // ".FW111S" lowercases to ".fw111s" and becomes ".fw111". The window type is still
            // taken from the current selection, not from the extension.
            extension = extension.Replace("s", "");
            if (extension == ".fw111")
            {           
                OpenFileByName(strPath);
            }
        }

        /// <summary>
        /// An empty path is ignored. The new child gets the path and this form and is shown at
        /// once.
        /// </summary>
        private void OpenFileByName(string strPath)
        {
            if (strPath.Length > 0)
            {
                switch (selection)
                {
                    case Selection.SimpleMode:
                        FrmSimpleAnalysis frmSimple = new FrmSimpleAnalysis(strPath,this);
                        frmSimple.Show();
                        break;
                    case Selection.ComplicatedMode:
                        FrmComplicatedAnalysis frmCompli = new FrmComplicatedAnalysis(strPath, this);
                        frmCompli.Show();
                        break;
                }
            }
        }
        #endregion

        #region Toolbar
        /// <summary>
        /// BindHtml is called before each print or save dialog, so the dialog acts on whatever
        /// BindHtml leaves in the child's htmlbrowser. The cast follows the current selection.
        /// </summary>
        private void tbPrint_Click(object sender, EventArgs e)
        {
            if (ActiveChildHasReport)
            {
                switch (selection)
                {
                    case Selection.SimpleMode:
                        FrmSimpleAnalysis frm = (FrmSimpleAnalysis)this.ActiveMdiChild;
                        frm.BindHtml();
                        frm.htmlbrowser.ShowPrintDialog();
                        break;
                    case Selection.ComplicatedMode:
                        FrmComplicatedAnalysis frm2 = (FrmComplicatedAnalysis)this.ActiveMdiChild;
                        frm2.BindHtml();
                        frm2.htmlbrowser.ShowPrintDialog();
                        break;
                }     
            }
        }

        private void tbBrowser_Click(object sender, EventArgs e)
        {
            // Opens a browser window rooted at the application path as an MDI child; the menu item
            // of the same name does the same.
            frmBrowser frmBro = new frmBrowser(SysFuns.appPath);
            frmBro.MdiParent = this;
            frmBro.Show();
        }
        private void tbNew_Click(object sender, EventArgs e)
        {
            CreateForm();
        }

        private void tbOpenFile_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void tbSaveFile_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        /// <summary>
        /// Each edit action creates a new SysFuns and hands it the active child or that child's
        /// focused control. Copy, cut and undo run only when at least one child is open.
        /// </summary>
        private void tbPaste_Click(object sender, EventArgs e)
        {
            SysFuns sysFun = new SysFuns();
            sysFun.ClipPaste(this.ActiveMdiChild);
        }

        private void tbCopy_Click(object sender, EventArgs e)
        {
            SysFuns sysFun = new SysFuns();
            if (this.MdiChildren.Length != 0)
            {
                sysFun.ClipCopy(this.ActiveMdiChild.ActiveControl);
            }
        }

        private void tbUndo_Click(object sender, EventArgs e)
        {
            SysFuns sysFun = new SysFuns();
            if (this.MdiChildren.Length != 0)
            {
                sysFun.ClipUndo(this.ActiveMdiChild.ActiveControl);
            }
        }

        private void tbCut_Click(object sender, EventArgs e)
        {
            SysFuns sysFun = new SysFuns();
            if (this.MdiChildren.Length != 0)
            {
                sysFun.ClipCut(this.ActiveMdiChild.ActiveControl);
            }
        }

        /// <summary>
        /// The three layout buttons call the built-in MDI arrangement commands.
        /// </summary>
        private void tbCascade_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void tbVertical_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void tbHorizontal_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);

        }
        #endregion

        #region Menu

        private void mnuSaveFile_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void mnuSaveAsFile_Click(object sender, EventArgs e)
        {
            SaveAsFile();
        }

        private void mnuNewFile_Click(object sender, EventArgs e)
        {
            CreateForm();
        }

        private void mnuOpenFile_Click(object sender, EventArgs e)
        {
           OpenFile();
        }

        /// <summary>
        /// Only the active child closes; the other windows stay open.
        /// </summary>
        private void mnuCloseMdi_Click(object sender, EventArgs e)
        {
            if (this.MdiChildren.Length != 0)
            {
                this.ActiveMdiChild.Close();
            }
        }

        /// <summary>
        /// Export, print preview, print and page setup follow the same pattern as tbPrint_Click and
        /// differ only in the browser dialog they open.
        /// </summary>
        private void mnuExport_Click(object sender, EventArgs e)
        {
            if (ActiveChildHasReport)
            {
                switch (selection)
                {
                    case Selection.SimpleMode:
                        FrmSimpleAnalysis frm = (FrmSimpleAnalysis)this.ActiveMdiChild;
                        frm.BindHtml();
                        frm.htmlbrowser.ShowSaveAsDialog();
                        break;
                    case Selection.ComplicatedMode:
                        FrmComplicatedAnalysis frm2 = (FrmComplicatedAnalysis)this.ActiveMdiChild;
                        frm2.BindHtml();
                        frm2.htmlbrowser.ShowSaveAsDialog();
                        break;
                }     
            }
        }

        private void mnuPrintPreview_Click(object sender, EventArgs e)
        {
            if (ActiveChildHasReport)
            {
                switch (selection)
                {
                    case Selection.SimpleMode:
                        FrmSimpleAnalysis frm = (FrmSimpleAnalysis)this.ActiveMdiChild;
                        frm.BindHtml();
                        frm.htmlbrowser.ShowPrintPreviewDialog();
                        break;
                    case Selection.ComplicatedMode:
                        FrmComplicatedAnalysis frm2 = (FrmComplicatedAnalysis)this.ActiveMdiChild;
                        frm2.BindHtml();
                        frm2.htmlbrowser.ShowPrintPreviewDialog();
                        break;
                }     
            }
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            if (ActiveChildHasReport)
            {
                switch (selection)
                {
                    case Selection.SimpleMode:
                        FrmSimpleAnalysis frm = (FrmSimpleAnalysis)this.ActiveMdiChild;
                        frm.BindHtml();
                        frm.htmlbrowser.ShowPrintDialog();
                        break;
                    case Selection.ComplicatedMode:
                        FrmComplicatedAnalysis frm2 = (FrmComplicatedAnalysis)this.ActiveMdiChild;
                        frm2.BindHtml();
                        frm2.htmlbrowser.ShowPrintDialog();
                        break;
                }     
            }
        }

        private void mnuPrintSetup_Click(object sender, EventArgs e)
        {
            if (ActiveChildHasReport)
            {
                switch (selection)
                {
                    case Selection.SimpleMode:
                        FrmSimpleAnalysis frm = (FrmSimpleAnalysis)this.ActiveMdiChild;
                        frm.BindHtml();
                        frm.htmlbrowser.ShowPageSetupDialog();
                        break;
                    case Selection.ComplicatedMode:
                        FrmComplicatedAnalysis frm2 = (FrmComplicatedAnalysis)this.ActiveMdiChild;
                        frm2.BindHtml();
                        frm2.htmlbrowser.ShowPageSetupDialog();
                        break;
                }     
            }
        }

        /// <summary>
        /// Closing the main window raises FormClosed, which clears the module's temporary files.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuPaste_Click(object sender, EventArgs e)
        {
            SysFuns sysFun = new SysFuns();
            sysFun.ClipPaste(this.ActiveMdiChild);
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            SysFuns sysFun = new SysFuns();
            if (this.MdiChildren.Length != 0)
            {
                sysFun.ClipCopy(this.ActiveMdiChild.ActiveControl);
            }
        }

        private void mnuCut_Click(object sender, EventArgs e)
        {
            SysFuns sysFun = new SysFuns();
            if (this.MdiChildren.Length != 0)
            {
                sysFun.ClipCut(this.ActiveMdiChild.ActiveControl);
            }
        }

        private void mnuUndo_Click(object sender, EventArgs e)
        {
            SysFuns sysFun = new SysFuns();
            if (this.MdiChildren.Length != 0)
            {
                sysFun.ClipUndo(this.ActiveMdiChild.ActiveControl);
            }
        }

        /// <summary>
        /// The menu check mark and the toolbar's visibility are switched together so they stay in
        /// step; the status bar item below works the same way.
        /// </summary>
        private void mnuToolBar_Click(object sender, EventArgs e)
        {
            if (mnuToolBar.Checked == true)
            {
                mnuToolBar.Checked = false;
                toolBar.Visible = false;
            }
            else
            {
                mnuToolBar.Checked = true;
                toolBar.Visible = true;
            }
        }

        private void mnuStatusBar_Click(object sender, EventArgs e)
        {
            if (mnuStatusBar.Checked == true)
            {
                mnuStatusBar.Checked = false;
                statusBar.Visible = false;
            }
            else
            {
                mnuStatusBar.Checked = true;
                statusBar.Visible = true;
            }
        }

        private void mnuBrowser_Click(object sender, EventArgs e)
        {
            frmBrowser frmBro = new frmBrowser(SysFuns.appPath);
            frmBro.MdiParent = this;
            frmBro.Show();
        }
        #endregion

        #region 多國語言
        /// <summary>
        /// Any UI culture whose name contains zh, such as zh-TW or zh-CN, checks the Chinese item;
        /// every other culture checks English.
        /// </summary>
        private void IniLanguage()
        {
            if (Thread.CurrentThread.CurrentUICulture.Name.ToLower().Contains("zh"))
            {                
                mnuEnglish.Checked = false; 
                mnuChinese.Checked = true;
            }
            else
            {                
                mnuEnglish.Checked = true;
                mnuChinese.Checked = false;                
            }
        }

        /// <summary>
        /// Rebuilds the whole window under a new UI culture: 1 selects en and 0 selects zh-TW,
        /// while any other value leaves the culture as it is but still rebuilds. Children are
        /// closed from the last index down, since each close shrinks the list and a forward index
        /// would pass over windows. The culture must be set before InitializeComponent, because
        /// ApplyResources loads text for the current UI culture.
        /// </summary>
        private void ChangeLanguage(int Language)
        {
            for (int i = this.MdiChildren.Count(); i > 0; i--)
            {
                MdiChildren[i-1].Close();
            }
            for (int i = 0; i < this.Controls.Count; i++)
            {
                this.Controls[i].Dispose();
            }
            statusBar.Dispose();
            toolBar.Dispose();
            switch (Language)
            {
                case 1:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    break;
                case 0:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-TW");
                    break;
            }
            // InitializeComponent adds these five handlers again; removing them first keeps each
            // one attached once, so for example FormClosed does not clear the temporary files
            // twice.
            this.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load -= new System.EventHandler(this.frmMain_Load);
            this.SizeChanged -= new System.EventHandler(this.frmMain_SizeChanged);
            this.DragDrop -= new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);
            this.DragEnter -= new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
            InitializeComponent();
            Ini();            
            // The checks are set after Ini, because Ini's IniLanguage would otherwise be the last
            // to set them.
            switch (Language)
            {
                case 1:
                    mnuChinese.Checked = false;
                    mnuEnglish.Checked = true;
                    break;
                case 0:
                    mnuChinese.Checked = true;
                    mnuEnglish.Checked = false;
                    break;
            }
            FitStatusWidth();
        }

        /// <summary>
        /// Acts only when Chinese is checked, so choosing the language already in use does not
        /// rebuild the window. The rebuild restores the designer's menu states, so the mode items
        /// are set again as in frmMain_Load.
        /// </summary>
        private void mnuEnglish_Click(object sender, EventArgs e)
        {
            if (mnuChinese.Checked)
            {
                ChangeLanguage(1);
                switch (_selection)
                {
                    case Selection.SimpleMode:
                        mnuManualMode.CheckState = CheckState.Unchecked;
                        mnuAtuoMode.CheckState = CheckState.Checked;
                        mnuAtuoMode.Enabled = true;
                        break;
                    case Selection.ComplicatedMode:
                        mnuManualMode.CheckState = CheckState.Checked;
                        mnuAtuoMode.CheckState = CheckState.Unchecked;
                        mnuAtuoMode.Enabled = false;

                        mnuBatch.Visible = false;
                        break;
                }     
            }
        }

        /// <summary>
        /// Mirror of mnuEnglish_Click for switching to Traditional Chinese.
        /// </summary>
        private void mnuChinese_Click(object sender, EventArgs e)
        {
            if (mnuEnglish.Checked)
            {
                ChangeLanguage(0);
                switch (_selection)
                {
                    case Selection.SimpleMode:
                        mnuManualMode.CheckState = CheckState.Unchecked;
                        mnuAtuoMode.CheckState = CheckState.Checked;
                        mnuAtuoMode.Enabled = true;
                        break;
                    case Selection.ComplicatedMode:
                        mnuManualMode.CheckState = CheckState.Checked;
                        mnuAtuoMode.CheckState = CheckState.Unchecked;
                        mnuAtuoMode.Enabled = false;

                        mnuBatch.Visible = false;
                        break;
                }     
            }
        }
        #endregion

        #region 説明
        private void mnuHelpIndex_Click(object sender, EventArgs e)
        {
            // The help file is expected in the application folder; Help.ShowHelpIndex opens its
            // index.
            string filepath = SysFuns.appPath + @"\HCSTW2001Help.chm";
            Help.ShowHelpIndex(this, filepath);
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("請至「臺灣公路容量分析專區」網站下載使用手冊。");
        }

        /// <summary>
        /// Chooses English or Chinese history and title text by the two-letter language code, and
        /// adds the executable's file version to the dialog caption.
        /// </summary>
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            frmAbout frma = new frmAbout();
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en")
            {
                frma.UpdateHistory = Properties.Resources.strUpdateHistory_en;
                frma.AboutTitle = Properties.Resources.strAboutTitle_en;
            }
            else
            {
                frma.UpdateHistory = Properties.Resources.strUpdateHistory;
                frma.AboutTitle = Properties.Resources.strAboutTitle;
            }
            frma.Text = frma.Text + " Ver. :" + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion.ToString();
            frma.ShowDialog();
            
        }
        #endregion

        #region 模式選擇
        private void mnuAtuoMode_Click(object sender, EventArgs e)
        {
            CheckMode(1, true);
        }

        private void mnuManualMode_Click(object sender, EventArgs e)
        {
            CheckMode(0, true);
        }

        /// <summary>
        /// AnalysisMode 1 selects automatic mode and any other value selects manual. It updates
        /// IsAutoMode, the status label and the menu checks, then sets the analysis button on every
        /// open FrmSimpleAnalysis child: disabled in automatic mode and enabled in manual mode.
        /// IsEnableAutoMode is read only in the manual branch and decides whether the automatic
        /// item stays enabled.
        /// </summary>
        public void CheckMode(int AnalysisMode , bool IsEnableAutoMode)
        {
            if (AnalysisMode == 1)
            {
                IsAutoMode = true;
                if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en")
                {
                    lblAnalysisMode.Text = "Mode：[Automatic]";
                }
                else
                {
                    lblAnalysisMode.Text = "目前模式：[自動模式]";
                }
                mnuAtuoMode.Checked = true;
                mnuManualMode.Checked = false;
                if (this.MdiChildren.Length != 0)
                {
                    foreach (Form frm in this.MdiChildren)
                    {
                        // Children are matched by their full type name as a string, so only
                        // FrmSimpleAnalysis windows are changed and complicated-mode windows keep
                        // their button state.
                        if (frm.GetType().ToString() == "FREEWAY_111.FrmSimpleAnalysis")
                        {
                            FrmSimpleAnalysis frmSA = (FrmSimpleAnalysis)frm;
                            frmSA.btnAnalysis.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                IsAutoMode = false;
                if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en")
                {
                    lblAnalysisMode.Text = "Mode：[Manual]";
                }
                else
                {
                    lblAnalysisMode.Text = "目前模式：[手動模式]";
                }
                mnuAtuoMode.Checked = false;
                mnuManualMode.Checked = true;
                if (this.MdiChildren.Length != 0)
                {
                    foreach (Form frm in this.MdiChildren)
                    {
                        if (frm.GetType().ToString() == "FREEWAY_111.FrmSimpleAnalysis")
                        {
                            FrmSimpleAnalysis frmSA = (FrmSimpleAnalysis)frm;
                            frmSA.btnAnalysis.Enabled = true;
                        }
                    }
                }

                if (IsEnableAutoMode)
                {
                    mnuAtuoMode.Enabled = true;
                }
                else
                {
                    mnuAtuoMode.Enabled = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Splits the status bar between the two labels. AutoSize must be off or the widths set
        /// here would be replaced; with a form 1200 pixels wide, lblDisplay gets 600 and
        /// lblAnalysisMode gets 575, leaving a 25-pixel margin.
        /// </summary>
        private void FitStatusWidth()
        {
            lblDisplay.AutoSize = false;
            lblAnalysisMode.AutoSize = false;
            lblDisplay.Width = this.Width / 2;
            lblAnalysisMode.Width = this.Width / 2 - 25;
            lblDisplay.TextAlign = ContentAlignment.MiddleLeft;
            lblAnalysisMode.TextAlign = ContentAlignment.MiddleRight;
        }

        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            FitStatusWidth();
        }


        /// <summary>
        /// Deletes every file in the module's data folder when the window closes. A file that
        /// cannot be deleted is logged, and the loop moves on to the next one.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            string tempPath = SysFuns.ModuleDataPath(SysFuns.THCSModules.FREEWAY_111);
            if (Directory.Exists(tempPath))
            {
                foreach (var file in Directory.GetFiles(tempPath))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                        SysFuns.WriteErrLog(ex, SysFuns.THCSModules.FREEWAY_111, "frmMain_FormClosed");
                        continue;
                    }                    
                }
            }
        }
        //執行檔的引數
        public void ProcessParameters(object sender, string[] args)
        {
            if (args != null && args.Length > 0)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] == "en")
                    {
                        ChangeLanguage(1);
                    }
                    else if (File.Exists(args[i]) && SysFuns.IsInFileFilter(args[i], SysFuns.THCSModules.FREEWAY_111))
                    {
                        OpenFile(args[i]);
                    }
                }
            }
        }       
        
        /// <summary>
        /// Opens FileName plus .txt from the user data folder through Process.Start. If the file is
        /// not there, a prompt to run the simulation first is shown in Traditional Chinese for
        /// zh-TW and in English for any other culture.
        /// </summary>
        private void mnuViewHtssTxt_Click(object sender, EventArgs e)
        {
            
            string HTSS_PATH = SysFuns.userAppPath + "\\Data\\FREEWAY_111\\" + FileName + ".txt";
            if (File.Exists(HTSS_PATH))
            {
                Process tp = new Process();
                tp.StartInfo.FileName = HTSS_PATH;
                tp.StartInfo.WorkingDirectory = SysFuns.userAppPath + "\\Data\\FREEWAY_111\\";
                tp.Start();
            }
            else
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name;
                string str = (language == "zh-TW") ? "請先執行模擬!" : "Please run simulation.";
                MessageBox.Show(str, "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Enables or disables both output-file menu items and stores the base name those items use
        /// to build their paths.
        /// </summary>
        internal void SimFunEnable(bool enable, string FileName)
        {
            mnuViewHtssTxt.Enabled = enable;
            mnuViewOutputTxt.Enabled = enable;
            this.FileName = FileName;
        }

        /// <summary>
        /// Same as mnuViewHtssTxt_Click, but for the file named FileName plus _Htssout.txt.
        /// </summary>
        private void mnuViewOutputTxt_Click(object sender, EventArgs e)
        {
            string OUTPUT_PATH = SysFuns.userAppPath + "\\Data\\FREEWAY_111\\" + FileName + "_Htssout.txt";
            
            if (File.Exists(OUTPUT_PATH))
            {
                Process tp = new Process();
                tp.StartInfo.FileName = OUTPUT_PATH;
                tp.StartInfo.WorkingDirectory = SysFuns.userAppPath + "\\Data\\FREEWAY_111\\";
                tp.Start();
            }
            else
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name;
                string str = (language == "zh-TW") ? "請先執行模擬!" : "Please run simulation.";
                MessageBox.Show(str,"程式訊息...", MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// The batch window's title number is taken before it joins the MDI children, so with two
        /// windows open it becomes FREEWAY_111_Batch2.
        /// </summary>
        private void mnuBatch_Click(object sender, EventArgs e)
        {
           
            frmBatchForm frmb = new frmBatchForm();
            int comModeIndex = this.MdiChildren.Length;
            frmb.Text = "FREEWAY_111_Batch" + comModeIndex.ToString();
            frmb.MdiParent = this;
            frmb.Show();
        }

        /// <summary>
        /// Ends the message loop on the UI thread, then launches the executable again from a
        /// separate thread so a new process starts.
        /// </summary>
        private void mnuRestart_Click(object sender, EventArgs e)
        {
            Application.ExitThread();
            Thread thread = new Thread(new ParameterizedThreadStart(run));
            object exePath = Application.ExecutablePath;
            Thread.Sleep(1);
            thread.Start(exePath);
        }

        /// <summary>
        /// Thread entry point that starts a process from the executable path passed in as an
        /// object.
        /// </summary>
        private void run(object exePath)
        {
            Process p = new Process();
            p.StartInfo.FileName = exePath.ToString();
            p.Start();
        }



        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the toolbar, status bar, menus and file dialogs, applies their localized text
        /// and images for the current UI culture from the form's resources, and wires every click
        /// and form event. ChangeLanguage calls it a second time after removing the form-level
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tbNew = new System.Windows.Forms.ToolStripButton();
            this.tbOpenFile = new System.Windows.Forms.ToolStripButton();
            this.tbSaveFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tbVertical = new System.Windows.Forms.ToolStripButton();
            this.tbHorizontal = new System.Windows.Forms.ToolStripButton();
            this.tbCascade = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tbPrint = new System.Windows.Forms.ToolStripButton();
            this.tbBrowser = new System.Windows.Forms.ToolStripButton();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.lblDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblAnalysisMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAsFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseMdi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_View = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Mode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewHtssTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewOutputTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuManualMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAtuoMode = new System.Windows.Forms.ToolStripMenuItem();
            this.說明HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.toolBar.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbNew,
            this.tbOpenFile,
            this.tbSaveFile,
            this.toolStripSeparator8,
            this.tbVertical,
            this.tbHorizontal,
            this.tbCascade,
            this.toolStripSeparator7,
            this.tbPrint,
            this.tbBrowser});
            this.toolBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolBar, "toolBar");
            this.toolBar.Name = "toolBar";
            // 
            // tbNew
            // 
            this.tbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbNew.Name = "tbNew";
            resources.ApplyResources(this.tbNew, "tbNew");
            this.tbNew.Click += new System.EventHandler(this.tbNew_Click);
            // 
            // tbOpenFile
            // 
            this.tbOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbOpenFile.Name = "tbOpenFile";
            resources.ApplyResources(this.tbOpenFile, "tbOpenFile");
            this.tbOpenFile.Click += new System.EventHandler(this.tbOpenFile_Click);
            // 
            // tbSaveFile
            // 
            this.tbSaveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSaveFile.Name = "tbSaveFile";
            resources.ApplyResources(this.tbSaveFile, "tbSaveFile");
            this.tbSaveFile.Click += new System.EventHandler(this.tbSaveFile_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tbVertical
            // 
            this.tbVertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbVertical.Name = "tbVertical";
            resources.ApplyResources(this.tbVertical, "tbVertical");
            this.tbVertical.Click += new System.EventHandler(this.tbHorizontal_Click);
            // 
            // tbHorizontal
            // 
            this.tbHorizontal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbHorizontal.Name = "tbHorizontal";
            resources.ApplyResources(this.tbHorizontal, "tbHorizontal");
            this.tbHorizontal.Click += new System.EventHandler(this.tbVertical_Click);
            // 
            // tbCascade
            // 
            this.tbCascade.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbCascade.Name = "tbCascade";
            resources.ApplyResources(this.tbCascade, "tbCascade");
            this.tbCascade.Click += new System.EventHandler(this.tbCascade_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tbPrint
            // 
            this.tbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPrint.Name = "tbPrint";
            resources.ApplyResources(this.tbPrint, "tbPrint");
            this.tbPrint.Click += new System.EventHandler(this.tbPrint_Click);
            // 
            // tbBrowser
            // 
            this.tbBrowser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBrowser.Name = "tbBrowser";
            resources.ApplyResources(this.tbBrowser, "tbBrowser");
            this.tbBrowser.Click += new System.EventHandler(this.tbBrowser_Click);
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDisplay,
            this.lblAnalysisMode});
            this.statusBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Name = "statusBar";
            // 
            // lblDisplay
            // 
            this.lblDisplay.Name = "lblDisplay";
            resources.ApplyResources(this.lblDisplay, "lblDisplay");
            // 
            // lblAnalysisMode
            // 
            this.lblAnalysisMode.Name = "lblAnalysisMode";
            resources.ApplyResources(this.lblAnalysisMode, "lblAnalysisMode");
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_File,
            this.toolStripMenuItem_Edit,
            this.toolStripMenuItem_View,
            this.toolStripMenuItem_Mode,
            this.說明HToolStripMenuItem});
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Name = "mnuMain";
            // 
            // toolStripMenuItem_File
            // 
            this.toolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewFile,
            this.mnuOpenFile,
            this.mnuSaveFile,
            this.mnuSaveAsFile,
            this.mnuCloseMdi,
            this.toolStripSeparator1,
            this.mnuExport,
            this.mnuPrintPreview,
            this.mnuPrint,
            this.mnuPrintSetup,
            this.mnuBatch,
            this.toolStripSeparator4,
            this.mnuRestart,
            this.mnuExit});
            this.toolStripMenuItem_File.Name = "toolStripMenuItem_File";
            resources.ApplyResources(this.toolStripMenuItem_File, "toolStripMenuItem_File");
            // 
            // mnuNewFile
            // 
            this.mnuNewFile.Name = "mnuNewFile";
            resources.ApplyResources(this.mnuNewFile, "mnuNewFile");
            this.mnuNewFile.Click += new System.EventHandler(this.mnuNewFile_Click);
            // 
            // mnuOpenFile
            // 
            this.mnuOpenFile.Name = "mnuOpenFile";
            resources.ApplyResources(this.mnuOpenFile, "mnuOpenFile");
            this.mnuOpenFile.Click += new System.EventHandler(this.mnuOpenFile_Click);
            // 
            // mnuSaveFile
            // 
            this.mnuSaveFile.Name = "mnuSaveFile";
            resources.ApplyResources(this.mnuSaveFile, "mnuSaveFile");
            this.mnuSaveFile.Click += new System.EventHandler(this.mnuSaveFile_Click);
            // 
            // mnuSaveAsFile
            // 
            this.mnuSaveAsFile.Name = "mnuSaveAsFile";
            resources.ApplyResources(this.mnuSaveAsFile, "mnuSaveAsFile");
            this.mnuSaveAsFile.Click += new System.EventHandler(this.mnuSaveAsFile_Click);
            // 
            // mnuCloseMdi
            // 
            this.mnuCloseMdi.Name = "mnuCloseMdi";
            resources.ApplyResources(this.mnuCloseMdi, "mnuCloseMdi");
            this.mnuCloseMdi.Click += new System.EventHandler(this.mnuCloseMdi_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mnuExport
            // 
            this.mnuExport.Name = "mnuExport";
            resources.ApplyResources(this.mnuExport, "mnuExport");
            this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
            // 
            // mnuPrintPreview
            // 
            this.mnuPrintPreview.Name = "mnuPrintPreview";
            resources.ApplyResources(this.mnuPrintPreview, "mnuPrintPreview");
            this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            resources.ApplyResources(this.mnuPrint, "mnuPrint");
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // mnuPrintSetup
            // 
            this.mnuPrintSetup.Name = "mnuPrintSetup";
            resources.ApplyResources(this.mnuPrintSetup, "mnuPrintSetup");
            this.mnuPrintSetup.Click += new System.EventHandler(this.mnuPrintSetup_Click);
            // 
            // mnuBatch
            // 
            this.mnuBatch.Name = "mnuBatch";
            resources.ApplyResources(this.mnuBatch, "mnuBatch");
            this.mnuBatch.Click += new System.EventHandler(this.mnuBatch_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // mnuRestart
            // 
            this.mnuRestart.Name = "mnuRestart";
            resources.ApplyResources(this.mnuRestart, "mnuRestart");
            this.mnuRestart.Click += new System.EventHandler(this.mnuRestart_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // toolStripMenuItem_Edit
            // 
            this.toolStripMenuItem_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUndo,
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste});
            this.toolStripMenuItem_Edit.Name = "toolStripMenuItem_Edit";
            resources.ApplyResources(this.toolStripMenuItem_Edit, "toolStripMenuItem_Edit");
            this.mnuUndo.Name = "mnuUndo";
            resources.ApplyResources(this.mnuUndo, "mnuUndo");
            this.mnuUndo.Click += new System.EventHandler(this.mnuUndo_Click);
            this.mnuCut.Name = "mnuCut";
            resources.ApplyResources(this.mnuCut, "mnuCut");
            this.mnuCut.Click += new System.EventHandler(this.mnuCut_Click);
            this.mnuCopy.Name = "mnuCopy";
            resources.ApplyResources(this.mnuCopy, "mnuCopy");
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            this.mnuPaste.Name = "mnuPaste";
            resources.ApplyResources(this.mnuPaste, "mnuPaste");
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
            // 
            // toolStripMenuItem_View
            // 
            this.toolStripMenuItem_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToolBar,
            this.mnuStatusBar,
            this.toolStripSeparator2,
            this.mnuBrowser,
            this.languageToolStripMenuItem});
            this.toolStripMenuItem_View.Name = "toolStripMenuItem_View";
            resources.ApplyResources(this.toolStripMenuItem_View, "toolStripMenuItem_View");
            // 
            // mnuToolBar
            // 
            this.mnuToolBar.Checked = true;
            this.mnuToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuToolBar.Name = "mnuToolBar";
            resources.ApplyResources(this.mnuToolBar, "mnuToolBar");
            this.mnuToolBar.Click += new System.EventHandler(this.mnuToolBar_Click);
            // 
            // mnuStatusBar
            // 
            this.mnuStatusBar.Checked = true;
            this.mnuStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuStatusBar.Name = "mnuStatusBar";
            resources.ApplyResources(this.mnuStatusBar, "mnuStatusBar");
            this.mnuStatusBar.Click += new System.EventHandler(this.mnuStatusBar_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // mnuBrowser
            // 
            this.mnuBrowser.Name = "mnuBrowser";
            resources.ApplyResources(this.mnuBrowser, "mnuBrowser");
            this.mnuBrowser.Click += new System.EventHandler(this.mnuBrowser_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChinese,
            this.mnuEnglish});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // mnuChinese
            // 
            this.mnuChinese.Name = "mnuChinese";
            resources.ApplyResources(this.mnuChinese, "mnuChinese");
            this.mnuChinese.Click += new System.EventHandler(this.mnuChinese_Click);
            // 
            // mnuEnglish
            // 
            this.mnuEnglish.Name = "mnuEnglish";
            resources.ApplyResources(this.mnuEnglish, "mnuEnglish");
            this.mnuEnglish.Click += new System.EventHandler(this.mnuEnglish_Click);
            // 
            // toolStripMenuItem_Mode
            // 
            this.toolStripMenuItem_Mode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewHtssTxt,
            this.mnuViewOutputTxt,
            this.toolStripMenuItem5,
            this.mnuManualMode,
            this.mnuAtuoMode});
            this.toolStripMenuItem_Mode.Name = "toolStripMenuItem_Mode";
            resources.ApplyResources(this.toolStripMenuItem_Mode, "toolStripMenuItem_Mode");
            // 
            // mnuViewHtssTxt
            // 
            resources.ApplyResources(this.mnuViewHtssTxt, "mnuViewHtssTxt");
            this.mnuViewHtssTxt.Name = "mnuViewHtssTxt";
            this.mnuViewHtssTxt.Click += new System.EventHandler(this.mnuViewHtssTxt_Click);
            // 
            // mnuViewOutputTxt
            // 
            resources.ApplyResources(this.mnuViewOutputTxt, "mnuViewOutputTxt");
            this.mnuViewOutputTxt.Name = "mnuViewOutputTxt";
            this.mnuViewOutputTxt.Click += new System.EventHandler(this.mnuViewOutputTxt_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // mnuManualMode
            // 
            this.mnuManualMode.Checked = true;
            this.mnuManualMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuManualMode.Name = "mnuManualMode";
            resources.ApplyResources(this.mnuManualMode, "mnuManualMode");
            this.mnuManualMode.Click += new System.EventHandler(this.mnuManualMode_Click);
            // 
            // mnuAtuoMode
            // 
            this.mnuAtuoMode.Name = "mnuAtuoMode";
            resources.ApplyResources(this.mnuAtuoMode, "mnuAtuoMode");
            this.mnuAtuoMode.Click += new System.EventHandler(this.mnuAtuoMode_Click);
            // 
            // 說明HToolStripMenuItem
            // 
            this.說明HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelp,
            this.mnuHelpIndex,
            this.toolStripSeparator3,
            this.mnuAbout});
            this.說明HToolStripMenuItem.Name = "說明HToolStripMenuItem";
            resources.ApplyResources(this.說明HToolStripMenuItem, "說明HToolStripMenuItem");
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // mnuHelpIndex
            // 
            this.mnuHelpIndex.Name = "mnuHelpIndex";
            resources.ApplyResources(this.mnuHelpIndex, "mnuHelpIndex");
            this.mnuHelpIndex.Click += new System.EventHandler(this.mnuHelpIndex_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            resources.ApplyResources(this.mnuAbout, "mnuAbout");
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.FileName = "openFileDialog1";
            // 
            // frmMain
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.mnuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region 視窗 Component
        /// <summary>
        /// Designer-held controls; ChangeLanguage replaces all of them with new instances when it
        /// calls InitializeComponent again.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripButton tbNew;
        private System.Windows.Forms.ToolStripButton tbOpenFile;
        private System.Windows.Forms.ToolStripButton tbSaveFile;
        private System.Windows.Forms.ToolStripButton tbVertical;
        private System.Windows.Forms.ToolStripButton tbHorizontal;
        private System.Windows.Forms.ToolStripButton tbCascade;
        private System.Windows.Forms.ToolStripButton tbPrint;
        private System.Windows.Forms.ToolStripButton tbBrowser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private System.Windows.Forms.ToolStripStatusLabel lblDisplay;
        private System.Windows.Forms.ToolStripStatusLabel lblAnalysisMode;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem mnuNewFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenFile;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveFile;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAsFile;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseMdi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_View;
        private System.Windows.Forms.ToolStripMenuItem mnuToolBar;
        private System.Windows.Forms.ToolStripMenuItem mnuStatusBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuBrowser;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Mode;
        private System.Windows.Forms.ToolStripMenuItem mnuManualMode;
        private System.Windows.Forms.ToolStripMenuItem mnuAtuoMode;
        private System.Windows.Forms.ToolStripMenuItem 說明HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpIndex;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuChinese;
        private System.Windows.Forms.ToolStripMenuItem mnuEnglish;
        private System.Windows.Forms.ToolStripMenuItem mnuViewHtssTxt;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mnuViewOutputTxt;
        private System.Windows.Forms.ToolStripMenuItem mnuBatch;
        private System.Windows.Forms.ToolStripMenuItem mnuRestart;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Edit;
        private System.Windows.Forms.ToolStripMenuItem mnuUndo;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        #endregion       
    }
}
