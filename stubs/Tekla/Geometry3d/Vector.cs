// Part of the stand-in for the Tekla Structures Open API.
using System;

namespace Tekla.Structures.Geometry3d
{
    public class Vector : Point
    {
        public Vector() { }

        public Vector(double x, double y, double z) : base(x, y, z) { }

        public Vector(Point point) : base(point) { }

        public double GetLength()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        /// <summary>
        /// Scales this vector to unit length in place and returns the length it had before. A zero
        /// vector stays zero and 0 is returned.
        /// </summary>
        public double Normalize()
        {
            double length = GetLength();
            if (length > 0.0)
            {
                X /= length;
                Y /= length;
                Z /= length;
            }
            return length;
        }

        /// <summary>Right-handed cross product this × other.</summary>
        public Vector Cross(Vector other)
        {
            return new Vector(Y * other.Z - Z * other.Y,
                              Z * other.X - X * other.Z,
                              X * other.Y - Y * other.X);
        }

        public double Dot(Vector other)
        {
            return X * other.X + Y * other.Y + Z * other.Z;
        }

        public static double Dot(Vector v1, Vector v2)
        {
            return v1.Dot(v2);
        }

        public static Vector operator *(Vector vector, double multiplier)
        {
            return new Vector(vector.X * multiplier, vector.Y * multiplier, vector.Z * multiplier);
        }
    }
}
