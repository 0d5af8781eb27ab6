// Part of the stand-in for the Tekla Structures Open API.
using System;
using System.Globalization;

namespace Tekla.Structures.Geometry3d
{
    /// <summary>
    /// A point (or, through Vector, a direction) in model units.
    /// Equality is tolerant: == and Equals hold when the squared distance between the two points
    /// is below 1e-10 (a distance of about 1e-5 units). Because such equality is not transitive,
    /// GetHashCode is the same for every point, which keeps it consistent with Equals.
    /// </summary>
    public class Point
    {
        internal const double EpsilonSquared = 1e-10;

        public double X;
        public double Y;
        public double Z;

        public Point() { }

        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point(Point point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }

        public void Translate(double x, double y, double z)
        {
            X += x;
            Y += y;
            Z += z;
        }

        /// <summary>The difference p1 - p2 as a direction from p2 to p1.</summary>
        public static Vector operator -(Point p1, Point p2)
        {
            return new Vector(p1.X - p2.X, p1.Y - p2.Y, p1.Z - p2.Z);
        }

        public static bool operator ==(Point p1, Point p2)
        {
            if (ReferenceEquals(p1, p2)) return true;
            if (p1 is null || p2 is null) return false;
            return SquaredDistance(p1, p2) < EpsilonSquared;
        }

        public static bool operator !=(Point p1, Point p2)
        {
            return !(p1 == p2);
        }

        public override bool Equals(object obj)
        {
            Point other = obj as Point;
            return !(other is null) && this == other;
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.000}, {1:0.000}, {2:0.000})", X, Y, Z);
        }

        internal static double SquaredDistance(Point p1, Point p2)
        {
            double dx = p1.X - p2.X, dy = p1.Y - p2.Y, dz = p1.Z - p2.Z;
            return dx * dx + dy * dy + dz * dz;
        }
    }
}
