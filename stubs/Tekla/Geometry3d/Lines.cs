// Part of the stand-in for the Tekla Structures Open API.
using System;

namespace Tekla.Structures.Geometry3d
{
    /// <summary>Infinite line through two points; Direction runs from the first to the second.</summary>
    public class Line
    {
        public Point Origin { get; set; }
        public Vector Direction { get; set; }

        public Line(Point point1, Point point2)
        {
            Origin = new Point(point1);
            Direction = point2 - point1;
        }
    }

    public class LineSegment
    {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }

        public LineSegment(Point point1, Point point2)
        {
            Point1 = new Point(point1);
            Point2 = new Point(point2);
        }
    }

    public static class Distance
    {
        public static double PointToPoint(Point point1, Point point2)
        {
            return Math.Sqrt(Point.SquaredDistance(point1, point2));
        }
    }
}
