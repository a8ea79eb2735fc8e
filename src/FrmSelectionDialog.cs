/*
 * Lets the user pick one of two analysis modes and hands the choice to the parent frmMain through
 * its selection field when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace FREEWAY_111
{
    /// <summary>
    /// 啟動時選擇分析模式：簡易分析或進階模擬分析。
    /// </summary>
    public partial class FrmSelectionDialog : Form
    {
        frmMain frmParent;

        public FrmSelectionDialog(frmMain frmParent)
        {
            this.frmParent = frmParent;
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Simple is checked at start, so OK without a change gives SimpleMode.
            frmParent.selection = rdoComplicated.Checked ? frmMain.Selection.ComplicatedMode : frmMain.Selection.SimpleMode;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
