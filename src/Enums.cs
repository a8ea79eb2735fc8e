/*
 * Enumerations of lane, dependent-lane, slope-input, vehicle and control choices. Every member
 * takes the default sequential value, starting at zero.
 */
namespace FREEWAY_111
{
    public enum LaneType
    {
        Lane1, Lane2, Lane3, Lane4, Short1, Short2, Short3
    }

    public enum DependentLanePosition
    {
        Outside,Inside
    }

    public enum SlopeSelection
    {
        Elevation, Slope
    }

    public enum DependentLaneType
    {
        Hill, Shoulder
    }

    public enum CarType
    {
        NA, SmallCar, Tour, Bus, Truck, SemiTrailer, Trailer
    }

    public enum ControlWay
    {
        A, B, C, D
    }
}
