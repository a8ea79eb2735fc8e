/*
 * Records one detector position as a distance, which the constructor stores without checks.
 */
namespace FREEWAY_111
{
    /// <summary>偵測器(與起點距離)</summary>
    public class Detectors
    {
        public double distance;

        public Detectors(double distance)
        {
            this.distance = distance;
        }
    }
}
