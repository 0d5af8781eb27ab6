/*
 * Static geometry helpers over Tekla Geometry3d. They build an oriented box from two corner
 * points, find the midpoint of two points, and rotate points or vectors about an axis through a
 * chosen centre. A vector is rotated by turning it into a point offset from the centre, rotating
 * that point and subtracting the centre again, so the centre cancels out and only the axis and the
 * angle matter.
 */
using Tekla.Structures.Geometry3d;

namespace Core.FenneVan
{
	public class GeomtryToolsCLI
	{
        #region Methods

        #region Public methods

        /// <summary>
        /// Returns null if any argument is null. Each box axis points from min toward max along one
        /// coordinate, and the half extents are half the coordinate spans. For example, min (0,0,0)
        /// and max (2,4,6) give centre (1,2,3) with half sizes 1, 2 and 3.
        /// </summary>
        public static OBB CreateBoundingBox(Point min, Point max, CoordinateSystem cs)
        {
            double x, y, z, xHalf, yHalf, zHalf;
            OBB result = null;

            if (min != null &&
                max != null && null != cs)
            {
                Point p1, p2, p3, centroid;
                Vector va1, va2, va3;
                
                centroid = GetCenterPoint(min, max);

                if (centroid != null)
                {
                    x = max.X;
                    y = min.Y;
                    z = min.Z;
                    p1 = new Point(x, y, z);

                    x = min.X;
                    y = max.Y;
                    z = min.Z;
                    p2 = new Point(x, y, z);

                    x = min.X;
                    y = min.Y;
                    z = max.Z;
                    p3 = new Point(x, y, z);

                    xHalf = (max.X - min.X) * 0.5;
                    yHalf = (max.Y - min.Y) * 0.5;
                    zHalf = (max.Z - min.Z) * 0.5;

                    va1 = new Vector(p1 - min);
                    va2 = new Vector(p2 - min);
                    va3 = new Vector(p3 - min);

                    va1.Normalize();
                    va2.Normalize();
                    va3.Normalize();

                    result = new OBB(centroid, va1, va2, va3, xHalf, yHalf, zHalf);
                }
            }

            return result;
        }

        /// <summary>
        /// Each coordinate is min plus half the span, so min (2,0,0) and max (6,4,0) give (4,2,0).
        /// The result is null if either point is null.
        /// </summary>
        public static Point GetCenterPoint(Point min, Point max)
        {
            double x, y, z, centerX, centerY, centerZ;
            Point result = null;

            if (min != null &&
                max != null)
            {
                x = min.X;
                 centerX = (max.X - x) * 0.5 + x;

                y = min.Y;
                 centerY = (max.Y - y) * 0.5 + y;

                z = min.Z;
                 centerZ = (max.Z - z) * 0.5 + z;

                 result = new Point(centerX, centerY, centerZ);
            }

            return result;
        }

        /// <summary>
        /// Moves the point into a frame whose origin is the centre and whose axes are global, then
        /// rotates it about the axis through that origin. Unlike Rotate, it does not transform
        /// back, so the result stays relative to the centre.
        /// </summary>
        public static Point RotateAtOrigin(Point toRotate,
                                          Point centerOfRotation,
                                          Vector axis,
                                          double angle)
        {
            Point originPoint = MatrixFactory.ToCoordinateSystem(new CoordinateSystem(centerOfRotation, new Vector(1.0, 0.0, 0.0), new Vector(0.0, 1.0, 0.0))).Transform(toRotate);

            return MatrixFactory.Rotate(angle, axis).Transform(originPoint);
        }

        /// <summary>
        /// Returns null if any reference argument is null. The vector's tip is placed at the centre
        /// plus the vector, rotated, and measured back from the centre.
        /// </summary>
        public static Vector Rotate(Vector vecToRotate,
                                          Point centerOfRotation,
                                          Vector axis,
                                          double angle)
        {
            Vector rotateResult = null;

            if (vecToRotate != null && centerOfRotation != null && axis != null)
            {
                Point toRotate = new Point(centerOfRotation);
                toRotate.Translate(vecToRotate.X, vecToRotate.Y, vecToRotate.Z);
                rotateResult = new Vector(Rotate(toRotate, centerOfRotation, axis, angle) - centerOfRotation);
            }

            return rotateResult;
        }

        /// <summary>
        /// The net effect is a turn about the axis line through centerOfRotation rather than
        /// through the global origin, and the centre itself maps onto itself.
        /// </summary>
        public static Point Rotate(Point toRotate,
                                   Point centerOfRotation,
                                   Vector axis,
                                   double angle)
        {
            CoordinateSystem originCoordinateSystem = new CoordinateSystem(centerOfRotation,
                                                                           new Vector(1.0, 0.0, 0.0),
                                                                           new Vector(0.0, 1.0, 0.0));
            //Transform to origin, rotate, transform back
            Point originPoint = MatrixFactory.ToCoordinateSystem(originCoordinateSystem).Transform(toRotate);

            Point rotatedPoint = MatrixFactory.Rotate(angle, axis).Transform(originPoint);
            
            return MatrixFactory.FromCoordinateSystem(originCoordinateSystem).Transform(rotatedPoint);
        }

        #endregion

        #endregion

    }
}
