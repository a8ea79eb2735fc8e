/*
 * Plain data record: the constructor stores its seven arguments unchanged in public fields, and
 * nothing here orders startPoint and endPoint or requires the three car types to differ.
 */
namespace FREEWAY_111
{
    /// <summary>保留車道</summary>
    public class ReservedLane
    {
        public LaneType laneType;
        public double startPoint;
        public double endPoint;
        public ControlWay controlWay;
        public CarType carType1;
        public CarType carType2;
        public CarType carType3;

        public ReservedLane(LaneType laneType, double startPoint, double endPoint, ControlWay controlWay, CarType carType1, CarType carType2, CarType carType3)
        {
            this.laneType = laneType;
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.controlWay = controlWay;
            this.carType1 = carType1;
            this.carType2 = carType2;
            this.carType3 = carType3;
        }
    }
}
