// Part of the stand-in for the Tekla Structures Open API.
using System;

namespace Tekla.Structures.Geometry3d
{
    /// <summary>
    /// Axis-aligned box. The parameterless box is empty: MinPoint is +double.MaxValue and MaxPoint
    /// is −double.MaxValue on every axis, so it is the neutral element of the union (+).
    /// </summary>
    public class AABB
    {
        public Point MinPoint { get; set; }
        public Point MaxPoint { get; set; }

        public AABB()
        {
            MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            MaxPoint = new Point(-double.MaxValue, -double.MaxValue, -double.MaxValue);
        }

        public AABB(Point minPoint, Point maxPoint)
        {
            MinPoint = new Point(minPoint);
            MaxPoint = new Point(maxPoint);
        }

        /// <summary>The smallest box that holds both boxes.</summary>
        public static AABB operator +(AABB box1, AABB box2)
        {
            return new AABB(
                new Point(Math.Min(box1.MinPoint.X, box2.MinPoint.X),
                          Math.Min(box1.MinPoint.Y, box2.MinPoint.Y),
                          Math.Min(box1.MinPoint.Z, box2.MinPoint.Z)),
                new Point(Math.Max(box1.MaxPoint.X, box2.MaxPoint.X),
                          Math.Max(box1.MaxPoint.Y, box2.MaxPoint.Y),
                          Math.Max(box1.MaxPoint.Z, box2.MaxPoint.Z)));
        }
    }

    /// <summary>
    /// Oriented box: the points c + s0·a0 + s1·a1 + s2·a2 with |si| ≤ extent i. The axes are made
    /// unit; a zero axis (a flat box) puts no limit along it.
    /// </summary>
    public class OBB
    {
        public Point Center { get; private set; }
        public Vector Axis0 { get; private set; }
        public Vector Axis1 { get; private set; }
        public Vector Axis2 { get; private set; }
        public double Extent0 { get; private set; }
        public double Extent1 { get; private set; }
        public double Extent2 { get; private set; }

        public OBB(Point center, Vector axis0, Vector axis1, Vector axis2,
                   double extent0, double extent1, double extent2)
        {
            Center = new Point(center);
            Axis0 = Unit(axis0);
            Axis1 = Unit(axis1);
            Axis2 = Unit(axis2);
            Extent0 = Math.Abs(extent0);
            Extent1 = Math.Abs(extent1);
            Extent2 = Math.Abs(extent2);
        }

        static Vector Unit(Vector v)
        {
            Vector u = new Vector(v);
            u.Normalize();
            return u;
        }

        /// <summary>
        /// Where the infinite line enters and leaves the box (slab method): two points, entry
        /// first along the line's direction (equal when the line only touches the box), or an
        /// empty array when the line misses the box or has no direction.
        /// </summary>
        public Point[] IntersectionPointsWith(Line line)
        {
            Point o = line.Origin;
            Vector d = line.Direction;
            double dLength = d.GetLength();
            if (dLength == 0.0)
            {
                return new Point[0];
            }

            double tMin = double.NegativeInfinity, tMax = double.PositiveInfinity;
            Vector offset = new Vector(o - Center);
            Vector[] axes = { Axis0, Axis1, Axis2 };
            double[] extents = { Extent0, Extent1, Extent2 };
            for (int i = 0; i < 3; i++)
            {
                Vector a = axes[i];
                if (a.GetLength() == 0.0) continue;
                double s0 = a.Dot(offset);   // coordinate of the line's origin along the axis
                double ds = a.Dot(d);        // its rate of change per unit of t
                if (Math.Abs(ds) <= 1e-12 * dLength)
                {
                    if (Math.Abs(s0) > extents[i] + 1e-9) return new Point[0];
                    continue;
                }
                double t1 = (-extents[i] - s0) / ds;
                double t2 = (extents[i] - s0) / ds;
                tMin = Math.Max(tMin, Math.Min(t1, t2));
                tMax = Math.Min(tMax, Math.Max(t1, t2));
            }

            if (double.IsInfinity(tMin) || double.IsInfinity(tMax) || tMin > tMax + 1e-12)
            {
                return new Point[0];
            }
            if (tMin > tMax) tMax = tMin;
            return new Point[] { At(o, d, tMin), At(o, d, tMax) };
        }

        static Point At(Point o, Vector d, double t)
        {
            return new Point(o.X + t * d.X, o.Y + t * d.Y, o.Z + t * d.Z);
        }
    }
}
