// Stand-in for the maker's THCSCommon library: one road section drawn on the section map.
using System.Drawing;

namespace THCSCommon
{
    public class SectionPath
    {
        public int SectionID { get; set; }

        public string SectionName { get; set; }

        public Point[] PathPoints { get; set; }

        public string LOS { get; set; }
    }
}
