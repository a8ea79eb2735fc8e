/*
 * Plain data record: the constructor copies its nine arguments unchanged into public, mutable
 * fields of the same names, with no checks, so any double, including negative or NaN, is stored as
 * given and the three car types may repeat.
 */
namespace FREEWAY_111
{
    /// <summary>HOV 或 stage 0 專用道</summary>
    public class HOVLane
    {
        public LaneType laneType;
        public CarType carType1;
        public CarType carType2;
        public CarType carType3;
        public double Car;
        public double TourBus;
        public double OtherCar;
        public double ComeIn;
        public double Leave;

        public HOVLane(LaneType laneType, CarType carType1, CarType carType2, CarType carType3, double Car, double TourBus, double OtherCar, double ComeIn, double Leave)
        {
            this.laneType = laneType;
            this.carType1 = carType1;
            this.carType2 = carType2;
            this.carType3 = carType3;
            this.Car = Car;
            this.TourBus = TourBus;
            this.OtherCar = OtherCar;
            this.ComeIn = ComeIn;
            this.Leave = Leave;
        }
    }
}
