// Stand-in for the maker's THCSCommon library: SysFuns, the shared helpers of the THCS programs
// (program and data folders, messages, error log, file types, open windows, clipboard, LOS colours).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace THCSCommon
{
    public class SysFuns
    {
        public enum THCSModules
        {
            FREEWAY_111,
            FREEWAY_111_CAPACITY,
            FREEWAY,
            FWFB
        }

        /// <summary>The running program's folder, without a trailing separator.</summary>
        public static string appPath = ProgramFolder();

        /// <summary>The folder of the user's data; the running program's folder, as appPath.</summary>
        public static string userAppPath = ProgramFolder();

        private static string ProgramFolder()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            if (entry != null && !string.IsNullOrEmpty(entry.Location))
            {
                return Path.GetDirectoryName(entry.Location);
            }
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>userAppPath\Data\&lt;module&gt;, created when missing.</summary>
        public static string ModuleDataPath(THCSModules m)
        {
            string folder = Path.Combine(Path.Combine(userAppPath, "Data"), m.ToString());
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

        #region Messages

        // key -> { Chinese, English }; {0} is the caller's argument (a path, a file name or a field name).
        private static readonly Dictionary<string, string[]> messages = new Dictionary<string, string[]>
        {
            { "Alert-DPI", new[] { "您的螢幕 DPI 不是預設的 96 DPI (100%)，部分畫面可能無法正常顯示。", "Your display is not set to the default 96 DPI (100%); some windows may not display correctly." } },
            { "Alert-SaveFailed", new[] { "存檔失敗！", "Saving failed!" } },
            { "Alert-SaveSuccessfully", new[] { "存檔成功！\n{0}", "Saved successfully.\n{0}" } },
            { "Alert-UAC", new[] { "沒有權限寫入：\n{0}\n是否改存至「我的文件」資料夾？", "You have no permission to write:\n{0}\nSave it to your Documents folder instead?" } },
            { "CheckField-Enter", new[] { "請輸入{0}！", "Please enter {0}." } },
            { "Confirm-Open", new[] { "是否開啟 {0}？", "Open {0} now?" } },
            { "XmlError-FileNotExist", new[] { "找不到檔案：{0}", "File not found: {0}" } },
            { "XmlError-FormatError", new[] { "檔案格式錯誤，無法讀取：{0}", "The file format is wrong and it cannot be read: {0}" } }
        };

        internal static bool IsChinese(string culture)
        {
            return culture != null && culture.StartsWith("zh", StringComparison.OrdinalIgnoreCase);
        }

        public static string GetContentMsg(string key, string culture)
        {
            return GetContentMsg(key, "", culture).Trim();
        }

        public static string GetContentMsg(string key, string arg, string culture)
        {
            string[] texts;
            if (key == null || !messages.TryGetValue(key, out texts))
            {
                return key ?? "";
            }
            string text = IsChinese(culture) ? texts[0] : texts[1];
            return text.Replace("{0}", arg ?? "");
        }

        #endregion

        /// <summary>Appends a timestamped line to ErrLog.txt in the module's data folder; never throws.</summary>
        public static void WriteErrLog(Exception ex, THCSModules m, string where)
        {
            try
            {
                string file = Path.Combine(ModuleDataPath(m), "ErrLog.txt");
                string what = (ex == null) ? "" : ex.GetType().Name + ": " + ex.Message.Replace("\r", " ").Replace("\n", " ");
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "\t" + where + "\t" + what + Environment.NewLine;
                File.AppendAllText(file, line, Encoding.UTF8);
            }
            catch (Exception)
            {
                // The log is a help only; failing to write it must not stop the program.
            }
        }

        /// <summary>True when the screen works at the default 96 DPI (or when it cannot be asked).</summary>
        public static bool IsDefaultDpiSize()
        {
            try
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    return Math.Abs(g.DpiX - 96f) < 0.5f;
                }
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>The project file types of a module, with their dots, in lower case.</summary>
        internal static string[] FileExtensions(THCSModules m)
        {
            switch (m)
            {
                case THCSModules.FREEWAY_111:
                    return new[] { ".fw111", ".fw111s" };
                case THCSModules.FREEWAY_111_CAPACITY:
                    return new[] { ".fw111s" };
                case THCSModules.FREEWAY:
                    return new[] { ".fw111" };
                case THCSModules.FWFB:
                    return new[] { ".fwfb" };
                default:
                    return new string[0];
            }
        }

        public static bool IsInFileFilter(string path, THCSModules m)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            string extension = Path.GetExtension(path).ToLowerInvariant();
            return Array.IndexOf(FileExtensions(m), extension) >= 0;
        }

        /// <summary>When an MDI child of mdiParent already holds the file, activates it and returns true.</summary>
        public static bool IsOpened(string path, Form mdiParent)
        {
            if (string.IsNullOrEmpty(path) || mdiParent == null)
            {
                return false;
            }
            foreach (Form child in mdiParent.MdiChildren)
            {
                if (SameFile(child.Text, path) || SameFile(child.Tag as string, path))
                {
                    if (child.WindowState == FormWindowState.Minimized)
                    {
                        child.WindowState = FormWindowState.Normal;
                    }
                    child.Activate();
                    return true;
                }
            }
            return false;
        }

        private static bool SameFile(string name, string path)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            if (string.Equals(name, path, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            try
            {
                if (Path.GetFileName(name) == name)
                {
                    // A window titled with the bare file name.
                    return string.Equals(name, Path.GetFileName(path), StringComparison.OrdinalIgnoreCase);
                }
                return string.Equals(Path.GetFullPath(name), Path.GetFullPath(path), StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Points

        /// <summary>"x:y;x:y;..." with no comma, so it can stand in one CSV cell.</summary>
        public static string PointToString(Point[] points)
        {
            if (points == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < points.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(';');
                }
                sb.Append(points[i].X.ToString(CultureInfo.InvariantCulture));
                sb.Append(':');
                sb.Append(points[i].Y.ToString(CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        /// <summary>Reads what PointToString wrote; empty for null or blank text, bad pairs are skipped.</summary>
        public static Point[] StringToPoint(string text)
        {
            List<Point> points = new List<Point>();
            if (string.IsNullOrEmpty(text))
            {
                return points.ToArray();
            }
            foreach (string pair in text.Split(';'))
            {
                string[] xy = pair.Split(':');
                int x;
                int y;
                if (xy.Length == 2
                    && int.TryParse(xy[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out x)
                    && int.TryParse(xy[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out y))
                {
                    points.Add(new Point(x, y));
                }
            }
            return points.ToArray();
        }

        #endregion

        /// <summary>The colour of a level of service A..F; gray for anything else.</summary>
        public static Color getLOSColor4Chart(string los)
        {
            string letter = string.IsNullOrEmpty(los) ? "" : los.Trim().ToUpperInvariant();
            if (letter.Length > 1)
            {
                letter = letter.Substring(0, 1);
            }
            switch (letter)
            {
                case "A":
                    return Color.FromArgb(0, 176, 80);
                case "B":
                    return Color.FromArgb(146, 208, 80);
                case "C":
                    return Color.FromArgb(255, 230, 0);
                case "D":
                    return Color.FromArgb(255, 170, 0);
                case "E":
                    return Color.FromArgb(255, 110, 40);
                case "F":
                    return Color.FromArgb(230, 30, 30);
                default:
                    return Color.Gray;
            }
        }

        #region Clipboard on the active text box

        /// <summary>The text box a control stands for: itself, a grid's editing box, or the active control inside a container.</summary>
        private static TextBoxBase ActiveTextBox(Control control)
        {
            Control c = control;
            for (int depth = 0; c != null && depth < 32; depth++)
            {
                TextBoxBase box = c as TextBoxBase;
                if (box != null)
                {
                    return box;
                }
                DataGridView grid = c as DataGridView;
                ContainerControl container = c as ContainerControl;
                if (grid != null)
                {
                    c = grid.EditingControl;
                }
                else if (container != null && container.ActiveControl != c)
                {
                    c = container.ActiveControl;
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        public void ClipCopy(Control control)
        {
            TextBoxBase box = ActiveTextBox(control);
            if (box != null && box.SelectionLength > 0)
            {
                box.Copy();
            }
        }

        public void ClipCut(Control control)
        {
            TextBoxBase box = ActiveTextBox(control);
            if (box != null && box.SelectionLength > 0 && !box.ReadOnly)
            {
                box.Cut();
            }
        }

        public void ClipUndo(Control control)
        {
            TextBoxBase box = ActiveTextBox(control);
            if (box != null && box.CanUndo)
            {
                box.Undo();
            }
        }

        public void ClipPaste(Form form)
        {
            TextBoxBase box = ActiveTextBox(form);
            if (box != null && !box.ReadOnly)
            {
                box.Paste();
            }
        }

        #endregion
    }
}
