// Part of the stand-in for the Tekla Structures Open API.
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    /// <summary>
    /// A part along a polyline: the points of its Contour, in order. The chamfer of an inner point
    /// shapes the bend there; the stand-in's solid keeps sharp bends (the chamfer is data only).
    /// </summary>
    public class PolyBeam : Part
    {
        public Contour Contour { get; set; } = new Contour();

        public PolyBeam() { }

        /// <summary>The first and last contour points; false with fewer than two points.</summary>
        internal override bool GetAxis(out Point start, out Point end)
        {
            ArrayList points = Contour.ContourPoints;
            start = points.Count > 1 ? (Point)points[0] : null;
            end = points.Count > 1 ? (Point)points[points.Count - 1] : null;
            return start != null && end != null;
        }

        internal override List<Point> GetPath(Point start, Point end)
        {
            List<Point> path = new List<Point>();
            foreach (object point in Contour.ContourPoints)
            {
                path.Add((Point)point);
            }
            return path;
        }

        /// <summary>
        /// As a Beam along the first segment (origin at the first point, unit AxisX along the
        /// segment, unit AxisY as near global +Z as it can be); the global axes with fewer than two
        /// points or a zero-length first segment.
        /// </summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            ArrayList points = Contour.ContourPoints;
            Vector x = points.Count > 1 ? (Point)points[1] - (Point)points[0] : new Vector();
            Point origin = points.Count > 0 ? new Point((Point)points[0]) : new Point();
            if (x.Normalize() == 0.0)
            {
                return new CoordinateSystem(origin, new Vector(1, 0, 0), new Vector(0, 1, 0));
            }
            return new CoordinateSystem(origin, x, SolidGeometry.PerpendicularUp(x));
        }
    }

    public class Contour
    {
        /// <summary>ContourPoint elements, in order.</summary>
        public ArrayList ContourPoints { get; set; } = new ArrayList();
    }

    /// <summary>A point of a contour with the chamfer of its corner.</summary>
    public class ContourPoint : Point
    {
        public Chamfer Chamfer { get; set; } = new Chamfer();

        public ContourPoint() { }

        public ContourPoint(Point point, Chamfer chamfer) : base(point)
        {
            Chamfer = chamfer ?? new Chamfer();
        }
    }

    /// <summary>The chamfer of a contour corner: its type and its size X (the radius of a rounding).</summary>
    public class Chamfer
    {
        public enum ChamferTypeEnum
        {
            CHAMFER_NONE = 0,
            CHAMFER_LINE = 1,
            CHAMFER_ROUNDING = 2
        }

        public ChamferTypeEnum Type { get; set; }

        public double X { get; set; }
    }
}
