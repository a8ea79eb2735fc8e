// Stand-in for the maker's THCSCommon library: ucSectionMap, a map picture with the road sections
// drawn over it in the colour of their level of service; DrawReport saves that picture as a JPEG.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace THCSCommon
{
    public class ucSectionMap : UserControl
    {
        public enum CaseMode
        {
            Single,
            Batch
        }

        private const int BlankWidth = 800;
        private const int BlankHeight = 600;
        private const float LineWidth = 6f;

        private Image mapImage;
        private string imageFilePath;
        private SectionPath[] sectionPaths;

        public CaseMode AnalysisMode { get; set; }

        public SysFuns.THCSModules Module { get; set; }

        /// <summary>The bound map picture; setting it loads the picture (null or a missing file clears it).</summary>
        public string ImageFilePath
        {
            get
            {
                return imageFilePath;
            }
            set
            {
                imageFilePath = value;
                LoadImage(value);
            }
        }

        public SectionPath[] SectionPaths
        {
            get
            {
                return sectionPaths;
            }
            set
            {
                sectionPaths = value;
                Invalidate();
            }
        }

        public ucSectionMap()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            BackColor = Color.White;
            AnalysisMode = CaseMode.Single;
            AutoScrollMinSize = new Size(BlankWidth, BlankHeight);
        }

        public void IniSection(SectionPath[] sections)
        {
            SectionPaths = sections;
        }

        public void bindMapImg(string path)
        {
            ImageFilePath = path;
        }

        /// <summary>
        /// Draws the sections over the map picture (or a blank white sheet) and saves it as
        /// &lt;fileName&gt;.jpg in the module's data folder, beside the report that shows it. Returns that path.
        /// </summary>
        public string DrawReport(string fileName, SectionPath[] sections)
        {
            string path = Path.Combine(SysFuns.ModuleDataPath(Module), fileName + ".jpg");
            using (Bitmap sheet = NewSheet())
            {
                using (Graphics g = Graphics.FromImage(sheet))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    DrawSections(g, sections);
                }
                // Through a managed stream, so the program's name maps like its other paths (MONO_IOMAP).
                using (FileStream stream = File.Create(path))
                {
                    sheet.Save(stream, ImageFormat.Jpeg);
                }
            }
            return path;
        }

        private Bitmap NewSheet()
        {
            int width = (mapImage != null) ? mapImage.Width : BlankWidth;
            int height = (mapImage != null) ? mapImage.Height : BlankHeight;
            Bitmap sheet = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(sheet))
            {
                g.Clear(Color.White);
                if (mapImage != null)
                {
                    g.DrawImage(mapImage, 0, 0, width, height);
                }
            }
            return sheet;
        }

        private void LoadImage(string path)
        {
            if (mapImage != null)
            {
                mapImage.Dispose();
                mapImage = null;
            }
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                // Copied out of the stream so the file stays free to be overwritten or zipped.
                using (FileStream stream = File.OpenRead(path))
                {
                    using (Image picture = Image.FromStream(stream))
                    {
                        mapImage = new Bitmap(picture);
                    }
                }
            }
            AutoScrollMinSize = (mapImage != null) ? mapImage.Size : new Size(BlankWidth, BlankHeight);
            Invalidate();
        }

        private void DrawSections(Graphics g, SectionPath[] sections)
        {
            if (sections == null)
            {
                return;
            }
            foreach (SectionPath section in sections)
            {
                if (section != null && section.PathPoints != null && section.PathPoints.Length > 0)
                {
                    DrawSection(g, section);
                }
            }
        }

        private void DrawSection(Graphics g, SectionPath section)
        {
            Point[] points = section.PathPoints;
            Color color = SysFuns.getLOSColor4Chart(string.IsNullOrEmpty(section.LOS) ? "" : section.LOS.Substring(0, 1));
            if (points.Length == 1)
            {
                using (Brush brush = new SolidBrush(color))
                {
                    g.FillEllipse(brush, points[0].X - LineWidth, points[0].Y - LineWidth, 2 * LineWidth, 2 * LineWidth);
                }
            }
            else
            {
                using (Pen pen = new Pen(color, LineWidth))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    pen.LineJoin = LineJoin.Round;
                    g.DrawLines(pen, points);
                }
            }

            string label = string.IsNullOrEmpty(section.SectionName) ? section.SectionID.ToString() : section.SectionName;
            if (!string.IsNullOrEmpty(section.LOS))
            {
                label += " (" + section.LOS + ")";
            }
            PointF at = new PointF(points[0].X + LineWidth, points[0].Y + LineWidth);
            SizeF size = g.MeasureString(label, Font);
            using (Brush back = new SolidBrush(Color.FromArgb(200, Color.White)))
            {
                g.FillRectangle(back, at.X, at.Y, size.Width, size.Height);
            }
            g.DrawString(label, Font, Brushes.Black, at);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            if (mapImage != null)
            {
                e.Graphics.DrawImage(mapImage, 0, 0, mapImage.Width, mapImage.Height);
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            DrawSections(e.Graphics, sectionPaths);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mapImage != null)
            {
                mapImage.Dispose();
                mapImage = null;
            }
            base.Dispose(disposing);
        }
    }
}
