// Stand-in for the maker's THCSCommon library: frmBrowser, a window listing the files under
// a folder (the program's folder) and opening the chosen one with its usual program.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace THCSCommon
{
    public class frmBrowser : Form
    {
        private readonly string folder;
        private readonly bool chinese;
        private readonly ListView lvFiles;

        public frmBrowser(string folder)
        {
            this.folder = folder ?? "";
            chinese = SysFuns.IsChinese(CultureInfo.CurrentUICulture.Name);
            Text = (chinese ? "檔案瀏覽 - " : "File browser - ") + this.folder;
            ClientSize = new Size(640, 420);

            lvFiles = new ListView();
            lvFiles.View = View.Details;
            lvFiles.FullRowSelect = true;
            lvFiles.MultiSelect = false;
            lvFiles.HideSelection = false;
            lvFiles.Dock = DockStyle.Fill;
            lvFiles.Columns.Add(chinese ? "檔案" : "File", 380);
            lvFiles.Columns.Add(chinese ? "大小" : "Size", 90, HorizontalAlignment.Right);
            lvFiles.Columns.Add(chinese ? "修改日期" : "Modified", 140);
            lvFiles.DoubleClick += btnOpen_Click;

            Button btnOpen = new Button();
            btnOpen.Text = chinese ? "開啟(&O)" : "&Open";
            btnOpen.Size = new Size(90, 28);
            btnOpen.Location = new Point(8, 8);
            btnOpen.Click += btnOpen_Click;

            Button btnClose = new Button();
            btnClose.Text = chinese ? "關閉(&C)" : "&Close";
            btnClose.Size = new Size(90, 28);
            btnClose.Location = new Point(106, 8);
            btnClose.Click += btnClose_Click;

            Panel pnlButtons = new Panel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 44;
            pnlButtons.Controls.Add(btnOpen);
            pnlButtons.Controls.Add(btnClose);

            Controls.Add(lvFiles);
            Controls.Add(pnlButtons);

            ListFiles();
        }

        private void ListFiles()
        {
            lvFiles.Items.Clear();
            if (!Directory.Exists(folder))
            {
                return;
            }
            string[] files = new string[0];
            try
            {
                files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
            }
            catch (Exception)
            {
                // A folder that cannot be read below: list the top folder only.
                try
                {
                    files = Directory.GetFiles(folder);
                }
                catch (Exception)
                {
                    return;
                }
            }
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            string root = folder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            lvFiles.BeginUpdate();
            foreach (string file in files)
            {
                string relative = file.Substring(root.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                FileInfo info = new FileInfo(file);
                ListViewItem item = new ListViewItem(relative);
                item.SubItems.Add(info.Length.ToString("N0", CultureInfo.CurrentCulture));
                item.SubItems.Add(info.LastWriteTime.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture));
                item.Tag = file;
                lvFiles.Items.Add(item);
            }
            lvFiles.EndUpdate();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedItems.Count == 0)
            {
                return;
            }
            string file = (string)lvFiles.SelectedItems[0].Tag;
            try
            {
                ProcessStartInfo start = new ProcessStartInfo(file);
                start.UseShellExecute = true;
                start.WorkingDirectory = Path.GetDirectoryName(file);
                Process.Start(start);
            }
            catch (Exception ex)
            {
                string msg = (chinese ? "無法開啟檔案：" : "Cannot open the file: ") + file + "\n" + ex.Message;
                MessageBox.Show(msg, chinese ? "程式訊息..." : "Message...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
