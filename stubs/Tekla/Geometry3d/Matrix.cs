// Part of the stand-in for the Tekla Structures Open API.
using System;

namespace Tekla.Structures.Geometry3d
{
    /// <summary>
    /// An affine transformation: a 3×3 linear part and a translation, applied as
    /// p' = L·p + t.
    /// </summary>
    public class Matrix
    {
        // Row r holds the coefficients of output coordinate r: [x, y, z, translation].
        readonly double[,] _m = new double[3, 4];

        /// <summary>The identity transformation.</summary>
        public Matrix()
        {
            _m[0, 0] = _m[1, 1] = _m[2, 2] = 1.0;
        }

        internal Matrix(Vector row0, Vector row1, Vector row2, Vector translation)
        {
            SetRow(0, row0, translation.X);
            SetRow(1, row1, translation.Y);
            SetRow(2, row2, translation.Z);
        }

        void SetRow(int r, Vector row, double translation)
        {
            _m[r, 0] = row.X;
            _m[r, 1] = row.Y;
            _m[r, 2] = row.Z;
            _m[r, 3] = translation;
        }

        public Point Transform(Point point)
        {
            double[] v = new double[3];
            for (int r = 0; r < 3; r++)
            {
                v[r] = _m[r, 0] * point.X + _m[r, 1] * point.Y + _m[r, 2] * point.Z + _m[r, 3];
            }
            return new Point(v[0], v[1], v[2]);
        }
    }

    public static class MatrixFactory
    {
        /// <summary>
        /// Global to local: the result maps a global point to its coordinates in the system.
        /// </summary>
        public static Matrix ToCoordinateSystem(CoordinateSystem coordinateSystem)
        {
            Vector x, y, z;
            Basis(coordinateSystem, out x, out y, out z);
            Point o = coordinateSystem.Origin;
            // local = Rᵀ (p − o), R having the unit axes as columns.
            Vector t = new Vector(-Dot(x, o), -Dot(y, o), -Dot(z, o));
            return new Matrix(x, y, z, t);
        }

        /// <summary>
        /// Local to global: the result maps coordinates in the system to a global point.
        /// </summary>
        public static Matrix FromCoordinateSystem(CoordinateSystem coordinateSystem)
        {
            Vector x, y, z;
            Basis(coordinateSystem, out x, out y, out z);
            // global = o + R·local.
            return new Matrix(new Vector(x.X, y.X, z.X),
                              new Vector(x.Y, y.Y, z.Y),
                              new Vector(x.Z, y.Z, z.Z),
                              new Vector(coordinateSystem.Origin));
        }

        /// <summary>
        /// Rotation by angle radians about an axis through the global origin, right-handed: with
        /// the axis pointing at the viewer a positive angle turns counter-clockwise. The axis need
        /// not be unit but must not be zero.
        /// </summary>
        public static Matrix Rotate(double angle, Vector axis)
        {
            Vector k = new Vector(axis);
            if (k.Normalize() == 0.0)
            {
                throw new ArgumentException("The rotation axis is a zero vector.", "axis");
            }
            double c = Math.Cos(angle), s = Math.Sin(angle), u = 1.0 - c;
            // Rodrigues: R = c·I + s·[k]× + (1 − c)·k·kᵀ.
            return new Matrix(
                new Vector(c + u * k.X * k.X, u * k.X * k.Y - s * k.Z, u * k.X * k.Z + s * k.Y),
                new Vector(u * k.Y * k.X + s * k.Z, c + u * k.Y * k.Y, u * k.Y * k.Z - s * k.X),
                new Vector(u * k.Z * k.X - s * k.Y, u * k.Z * k.Y + s * k.X, c + u * k.Z * k.Z),
                new Vector());
        }

        static double Dot(Vector v, Point p)
        {
            return v.X * p.X + v.Y * p.Y + v.Z * p.Z;
        }

        /// <summary>Unit X, unit Z = X × Y, and Y = Z × X.</summary>
        static void Basis(CoordinateSystem cs, out Vector x, out Vector y, out Vector z)
        {
            x = new Vector(cs.AxisX);
            z = x.Cross(cs.AxisY);
            if (x.Normalize() == 0.0 || z.Normalize() == 0.0)
            {
                throw new ArgumentException("The axes of the coordinate system are zero or parallel.", "coordinateSystem");
            }
            y = z.Cross(x);
        }
    }
}
