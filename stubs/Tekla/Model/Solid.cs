// Part of the stand-in for the Tekla Structures Open API.
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Face = Tekla.Structures.Solid.Face;
using Loop = Tekla.Structures.Solid.Loop;

namespace Tekla.Structures.Model
{
    /// <summary>
    /// The solid of a part or bolt group: planar faces with MinimumPoint and MaximumPoint its
    /// global bounds. A solid without faces has the bounds of the object's reference points.
    /// </summary>
    public class Solid
    {
        readonly List<Face> _faces;

        public Point MinimumPoint { get; private set; }
        public Point MaximumPoint { get; private set; }

        internal Solid(List<Face> faces, IEnumerable<Point> pointsWhenEmpty)
        {
            _faces = faces;
            AABB box = new AABB();
            bool any = false;
            foreach (Face face in faces)
            {
                foreach (Loop loop in face.Loops)
                {
                    foreach (Point p in loop.Vertices)
                    {
                        box += new AABB(p, p);
                        any = true;
                    }
                }
            }
            if (!any)
            {
                foreach (Point p in pointsWhenEmpty)
                {
                    box += new AABB(p, p);
                }
            }
            MinimumPoint = box.MinPoint;
            MaximumPoint = box.MaxPoint;
        }

        public Tekla.Structures.Solid.FaceEnumerator GetFaceEnumerator()
        {
            return new Tekla.Structures.Solid.FaceEnumerator(_faces);
        }
    }

    /// <summary>Builds prism solids from sections given in a local (y, z) plane.</summary>
    internal static class SolidGeometry
    {
        /// <summary>
        /// A unit vector perpendicular to the unit vector x, pointing as far up (global +Z) as it
        /// can, or along global +X when x is vertical.
        /// </summary>
        internal static Vector PerpendicularUp(Vector x)
        {
            Vector up = Reject(new Vector(0, 0, 1), x);
            if (up.Normalize() < 1e-6)
            {
                up = Reject(new Vector(1, 0, 0), x);
                up.Normalize();
            }
            return up;
        }

        static Vector Reject(Vector v, Vector unit)
        {
            return new Vector(v - unit * v.Dot(unit));
        }

        /// <summary>
        /// The section swept from start to end. Section coordinates (y, z) are along the unit
        /// vectors Y (the part of up perpendicular to the axis) and Z = X × Y, X being the axis.
        /// loops[0] is the outline, any further loops are holes. Faces: the start face (normal −X),
        /// the end face (normal +X), then one side face per section edge, outline first.
        /// </summary>
        internal static List<Face> Prism(Point start, Point end, Vector up, IList<double[][]> loops)
        {
            Vector x = end - start;
            x.Normalize();
            Vector y = Reject(up, x);
            if (y.Normalize() < 1e-9) y = PerpendicularUp(x);
            Vector z = x.Cross(y);

            // Outline counter-clockwise and holes clockwise in the (y, z) plane, i.e. seen from +X.
            List<double[][]> oriented = new List<double[][]>();
            for (int i = 0; i < loops.Count; i++)
            {
                double[][] loop = (double[][])loops[i].Clone();
                if ((SignedArea(loop) > 0) != (i == 0)) Array.Reverse(loop);
                oriented.Add(loop);
            }

            Func<double[], Point, Point> place = (yz, at) =>
                new Point(at.X + yz[0] * y.X + yz[1] * z.X,
                          at.Y + yz[0] * y.Y + yz[1] * z.Y,
                          at.Z + yz[0] * y.Z + yz[1] * z.Z);

            List<Face> faces = new List<Face>();
            List<Loop> startLoops = new List<Loop>(), endLoops = new List<Loop>();
            foreach (double[][] loop in oriented)
            {
                List<Point> atStart = new List<Point>(), atEnd = new List<Point>();
                foreach (double[] yz in loop)
                {
                    atStart.Add(place(yz, start));
                    atEnd.Add(place(yz, end));
                }
                atStart.Reverse();
                startLoops.Add(new Loop(atStart));
                endLoops.Add(new Loop(atEnd));
            }
            faces.Add(new Face(x * -1, startLoops));
            faces.Add(new Face(new Vector(x), endLoops));

            foreach (double[][] loop in oriented)
            {
                for (int i = 0; i < loop.Length; i++)
                {
                    double[] a = loop[i], b = loop[(i + 1) % loop.Length];
                    Point a0 = place(a, start), b0 = place(b, start);
                    // Outward: for a counter-clockwise outline the material lies left of the edge.
                    Vector normal = (b0 - a0).Cross(x);
                    normal.Normalize();
                    faces.Add(new Face(normal, new List<Loop>
                    {
                        new Loop(new List<Point> { a0, b0, place(b, end), place(a, end) })
                    }));
                }
            }
            return faces;
        }

        static double SignedArea(double[][] loop)
        {
            double sum = 0;
            for (int i = 0; i < loop.Length; i++)
            {
                double[] a = loop[i], b = loop[(i + 1) % loop.Length];
                sum += a[0] * b[1] - b[0] * a[1];
            }
            return sum / 2;
        }
    }
}
