/*
 * Stores start, end and slope as given; nothing checks that start precedes end.
 */
namespace FREEWAY_111
{
    /// <summary>坡度路段</summary>
    public class Slope
    {
        public double start;
        public double end;
        public double slope;

        public Slope(double start, double end, double slope)
        {
            this.start = start;
            this.end = end;
            this.slope = slope;
        }
    }
}
