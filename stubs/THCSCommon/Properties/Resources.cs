// Stand-in for the maker's THCSCommon library: its toolbar and menu images, here plain 16x16
// placeholder outlines drawn in code, one colour each, instead of the maker's bitmaps.
using System.Drawing;

namespace THCSCommon.Properties
{
    public static class Resources
    {
        public static Bitmap New
        {
            get { return Placeholder(Color.SteelBlue); }
        }

        public static Bitmap Open
        {
            get { return Placeholder(Color.Goldenrod); }
        }

        public static Bitmap disk
        {
            get { return Placeholder(Color.Navy); }
        }

        public static Bitmap Cascade
        {
            get { return Placeholder(Color.SeaGreen); }
        }

        public static Bitmap TileVertical
        {
            get { return Placeholder(Color.Teal); }
        }

        public static Bitmap TileHorizontal
        {
            get { return Placeholder(Color.DarkCyan); }
        }

        public static Bitmap printer
        {
            get { return Placeholder(Color.DimGray); }
        }

        public static Bitmap Monitor
        {
            get { return Placeholder(Color.SlateBlue); }
        }

        public static Bitmap information
        {
            get { return Placeholder(Color.RoyalBlue); }
        }

        public static Bitmap close
        {
            get { return Placeholder(Color.Firebrick); }
        }

        private static Bitmap Placeholder(Color color)
        {
            Bitmap image = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.Transparent);
                using (Pen pen = new Pen(color))
                {
                    g.DrawRectangle(pen, 2, 2, 11, 11);
                }
            }
            return image;
        }
    }
}
