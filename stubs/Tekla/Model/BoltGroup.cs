// Part of the stand-in for the Tekla Structures Open API.
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    /// <summary>
    /// A group of bolts. The caller lists the bolt positions (global Points) in BoltPositions;
    /// every bolt runs along BoltDirection.
    /// </summary>
    public class BoltGroup : ModelObject
    {
        public enum BoltRotateSlotsEnum
        {
            ROTATE_SLOTS_ODD = 0,
            ROTATE_SLOTS_EVEN = 1,
            ROTATE_SLOTS_PARALLEL = 2
        }

        /// <summary>Global positions of the bolts (Point elements).</summary>
        public ArrayList BoltPositions { get; set; } = new ArrayList();

        /// <summary>The group's local X runs from FirstPosition towards SecondPosition.</summary>
        public Point FirstPosition { get; set; } = new Point();
        public Point SecondPosition { get; set; } = new Point();

        /// <summary>
        /// Stand-in only (the real group takes it from the work plane it was created in): the
        /// direction every bolt runs, −Z of GetCoordinateSystem. Default global −Z.
        /// </summary>
        public Vector BoltDirection { get; set; } = new Vector(0, 0, -1);

        /// <summary>Bolt diameter.</summary>
        public double BoltSize { get; set; } = 20.0;

        /// <summary>Bolt length, centred on each position along BoltDirection.</summary>
        public double Length { get; set; } = 100.0;

        public bool Hole1 { get; set; }
        public bool Hole2 { get; set; }
        public bool Hole3 { get; set; }
        public bool Hole4 { get; set; }
        public bool Hole5 { get; set; }

        public BoltRotateSlotsEnum RotateSlots { get; set; } = BoltRotateSlotsEnum.ROTATE_SLOTS_PARALLEL;

        public Part PartToBoltTo { get; set; }
        public Part PartToBeBolted { get; set; }
        public ArrayList OtherPartsToBolt { get; set; } = new ArrayList();

        /// <summary>
        /// Origin at FirstPosition; AxisX towards SecondPosition, made perpendicular to the bolt
        /// direction (any perpendicular when that leaves nothing); AxisY = AxisX × BoltDirection,
        /// so AxisX × AxisY = −BoltDirection. Axes are unit.
        /// </summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            Vector d = UnitDirection();
            Vector x = SecondPosition - FirstPosition;
            x = new Vector(x - d * x.Dot(d));
            if (x.Normalize() < 1e-9)
            {
                x = SolidGeometry.PerpendicularUp(d);
            }
            return new CoordinateSystem(new Point(FirstPosition), x, x.Cross(d));
        }

        /// <summary>
        /// One cylinder per bolt position (a 24-sided prism of diameter BoltSize and length
        /// Length, centred on the position along BoltDirection). Without positions, or with a
        /// non-positive size or length, a solid without faces at FirstPosition.
        /// </summary>
        public Solid GetSolid()
        {
            List<Tekla.Structures.Solid.Face> faces = new List<Tekla.Structures.Solid.Face>();
            if (BoltSize > 0 && Length > 0)
            {
                Vector d = UnitDirection();
                Vector half = d * (Length / 2);
                double[][][] section = { Catalogs.ProfileSection.Circle(BoltSize / 2) };
                foreach (object position in BoltPositions)
                {
                    Point p = (Point)position;
                    Point head = new Point(p), tail = new Point(p);
                    head.Translate(-half.X, -half.Y, -half.Z);
                    tail.Translate(half.X, half.Y, half.Z);
                    faces.AddRange(SolidGeometry.Prism(head, tail, SolidGeometry.PerpendicularUp(d), section));
                }
            }
            return new Solid(faces, new[] { FirstPosition });
        }

        Vector UnitDirection()
        {
            Vector d = new Vector(BoltDirection);
            if (d.Normalize() == 0.0)
            {
                throw new InvalidOperationException("BoltDirection is a zero vector.");
            }
            return d;
        }
    }
}
