// Part of the stand-in for the Tekla Structures Open API.
namespace Tekla.Structures.Geometry3d
{
    /// <summary>
    /// An origin and two axes. The axes need not be unit or perpendicular: the matrices built from
    /// it use unit X, Z = X × Y and the Y that completes a right-handed frame.
    /// </summary>
    public class CoordinateSystem
    {
        public Point Origin { get; set; }
        public Vector AxisX { get; set; }
        public Vector AxisY { get; set; }

        public CoordinateSystem()
            : this(new Point(), new Vector(1.0, 0.0, 0.0), new Vector(0.0, 1.0, 0.0))
        {
        }

        public CoordinateSystem(Point origin, Vector axisX, Vector axisY)
        {
            Origin = origin;
            AxisX = axisX;
            AxisY = axisY;
        }
    }
}
