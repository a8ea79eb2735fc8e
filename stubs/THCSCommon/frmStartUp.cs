// Stand-in for the maker's THCSCommon library: frmStartUp, the start-up dialog that offers
// a new project, opening a project file of the module, a batch choice, or closing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace THCSCommon
{
    public class frmStartUp : Form
    {
        private readonly SysFuns.THCSModules module;
        private readonly bool chinese;
        private readonly Button btnNew;
        private readonly Button btnOpen;
        private readonly Button btnBatch;
        private readonly Button btnClose;

        public event EventHandler<EventArgs> CreateNewProject;

        public event EventHandler<DoWorkEventArgs> OpenProjectFile;

        /// <summary>Shows or hides the batch choice; ShowDialog returns DialogResult.Yes when it is chosen.</summary>
        public bool EnableBatch
        {
            get { return btnBatch.Visible; }
            set { btnBatch.Visible = value; }
        }

        public frmStartUp(Form owner, SysFuns.THCSModules module, object selection)
        {
            this.module = module;
            chinese = SysFuns.IsChinese(CultureInfo.CurrentUICulture.Name);

            Text = module + (chinese ? " 開始 - " : " Start - ") + ModeName(selection);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 250);
            if (owner != null && owner.Icon != null)
            {
                Icon = owner.Icon;
            }

            Label lblPrompt = new Label();
            lblPrompt.Text = chinese ? "請選擇要進行的工作：" : "What would you like to do?";
            lblPrompt.AutoSize = true;
            lblPrompt.Margin = new Padding(3, 3, 3, 10);

            btnNew = MakeButton(chinese ? "新增專案(&N)" : "&New project");
            btnOpen = MakeButton(chinese ? "開啟專案檔(&O)..." : "&Open project file...");
            btnBatch = MakeButton(chinese ? "批次分析(&B)" : "&Batch analysis");
            btnClose = MakeButton(chinese ? "關閉(&C)" : "&Close");
            btnNew.Click += btnNew_Click;
            btnOpen.Click += btnOpen_Click;
            btnBatch.Click += btnBatch_Click;
            btnClose.Click += btnClose_Click;

            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.FlowDirection = FlowDirection.TopDown;
            panel.WrapContents = false;
            panel.Dock = DockStyle.Fill;
            panel.Padding = new Padding(24, 16, 24, 16);
            panel.Controls.Add(lblPrompt);
            panel.Controls.Add(btnNew);
            panel.Controls.Add(btnOpen);
            panel.Controls.Add(btnBatch);
            panel.Controls.Add(btnClose);
            Controls.Add(panel);

            AcceptButton = btnNew;
            CancelButton = btnClose;
        }

        private string ModeName(object selection)
        {
            string name = (selection == null) ? "" : selection.ToString();
            if (name.IndexOf("Simple", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return chinese ? "簡易分析" : "Simple analysis";
            }
            if (name.IndexOf("Complicated", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return chinese ? "進階模擬分析" : "Complicated analysis";
            }
            return name;
        }

        private static Button MakeButton(string text)
        {
            Button button = new Button();
            button.Text = text;
            button.Size = new Size(260, 34);
            button.Margin = new Padding(3, 3, 3, 6);
            return button;
        }

        /// <summary>The open dialog's filter: the module's project file types, then all files.</summary>
        private string FileFilter()
        {
            string[] extensions = SysFuns.FileExtensions(module);
            string patterns = "";
            for (int i = 0; i < extensions.Length; i++)
            {
                patterns += (i > 0 ? ";" : "") + "*" + extensions[i];
            }
            string all = chinese ? "所有檔案 (*.*)|*.*" : "All files (*.*)|*.*";
            if (patterns.Length == 0)
            {
                return all;
            }
            return module + (chinese ? " 專案檔 (" : " project files (") + patterns + ")|" + patterns + "|" + all;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
            if (CreateNewProject != null)
            {
                CreateNewProject(this, EventArgs.Empty);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            string path;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = FileFilter();
                dialog.Title = chinese ? "開啟專案檔" : "Open project file";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                path = dialog.FileName;
            }
            DialogResult = DialogResult.OK;
            Close();
            if (OpenProjectFile != null)
            {
                OpenProjectFile(this, new DoWorkEventArgs(path));
            }
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
