/*
 * Pairs a position with an elevation value as one point, which the constructor stores without
 * checks.
 */
namespace FREEWAY_111
{
    /// <summary>高程點</summary>
    public class Elevation
    {
        public double start;
        public double elevation;

        public Elevation(double start, double elevation)
        {
            this.start = start;
            this.elevation = elevation;
        }
    }
}
