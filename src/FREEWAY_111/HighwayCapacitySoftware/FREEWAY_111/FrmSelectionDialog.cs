using System;
using System.Threading;
using System.Windows.Forms;

namespace FREEWAY_111
{
    /// <summary>
    /// 啟動時選擇分析模式：簡易分析或進階模擬分析。
    /// </summary>
    public partial class FrmSelectionDialog : Form
    {
        frmMain frmParent;
        string userUICulture = Thread.CurrentThread.CurrentUICulture.Name;

        public FrmSelectionDialog()
        {
            InitializeComponent();
        }

        public FrmSelectionDialog(frmMain frmParent)
        {
            this.frmParent = frmParent;
            InitializeComponent();
            if (frmParent != null && frmParent.selection == frmMain.Selection.ComplicatedMode)
            {
                rdoComplicated.Checked = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (frmParent != null)
            {
                frmParent.selection = rdoComplicated.Checked ? frmMain.Selection.ComplicatedMode : frmMain.Selection.SimpleMode;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
