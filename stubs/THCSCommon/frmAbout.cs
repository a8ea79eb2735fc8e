// Stand-in for the maker's THCSCommon library: frmAbout, the About box showing the program's
// title and its update history.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace THCSCommon
{
    public class frmAbout : Form
    {
        private readonly Label lblTitle;
        private readonly TextBox txtHistory;

        public string AboutTitle
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value ?? ""; }
        }

        public string UpdateHistory
        {
            get { return txtHistory.Text; }
            set { txtHistory.Text = (value ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n"); }
        }

        public frmAbout()
        {
            bool chinese = SysFuns.IsChinese(CultureInfo.CurrentUICulture.Name);
            Text = chinese ? "關於" : "About";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 360);

            lblTitle = new Label();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 70;
            lblTitle.Padding = new Padding(8);
            lblTitle.Font = new Font(Font.FontFamily, Font.Size + 2f, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;

            txtHistory = new TextBox();
            txtHistory.Multiline = true;
            txtHistory.ReadOnly = true;
            txtHistory.ScrollBars = ScrollBars.Vertical;
            txtHistory.Dock = DockStyle.Fill;
            txtHistory.BackColor = SystemColors.Window;

            Button btnOK = new Button();
            btnOK.Text = chinese ? "確定" : "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Size = new Size(90, 28);
            btnOK.Click += btnOK_Click;

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 44;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.Add(btnOK);

            // Fill first so the docked top and bottom parts take their room before it.
            Controls.Add(txtHistory);
            Controls.Add(pnlButtons);
            Controls.Add(lblTitle);

            AcceptButton = btnOK;
            CancelButton = btnOK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
