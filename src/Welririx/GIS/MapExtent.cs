/*
 * An extent is two points, Min and Max, each with X, Y and Z.
 */
namespace Welririx.GIS
{
    public class MapPoint
    {
        public double X;
        public double Y;
        public double Z;
    }

    public class MapExtent
    {
        public MapPoint Min = new MapPoint();
        public MapPoint Max = new MapPoint();
    }
}
