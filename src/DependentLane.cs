/*
 * A plain mutable record of one dependent lane segment, whose constructor copies each argument
 * into the public field of the same name.
 */
namespace FREEWAY_111
{
    /// <summary>相依車道(路肩或爬坡道)</summary>
    public class DependentLane
    {
        public DependentLaneType iType;
        public double startPoint;
        public double endPoint;
        public int laneNumbers;
        public double laneWidth;

        /// <summary>
        /// Nothing checks that startPoint precedes endPoint, or that the lane count and width are
        /// positive.
        /// </summary>
        public DependentLane(DependentLaneType iType, double startPoint, double endPoint, int laneNumbers, double laneWidth)
        {
            this.iType = iType;
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.laneNumbers = laneNumbers;
            this.laneWidth = laneWidth;
        }
    }
}
