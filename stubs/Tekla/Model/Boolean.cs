// Part of the stand-in for the Tekla Structures Open API.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    /// <summary>
    /// A cut, fitting or add that works on its Father, inserted with it. Data only: the father's
    /// solid leaves it out.
    /// </summary>
    public abstract class Boolean : ModelObject
    {
        public ModelObject Father { get; set; }

        internal Boolean() { }

        /// <summary>The global coordinate system.</summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            return new CoordinateSystem();
        }
    }

    /// <summary>Fits the end of its father to a plane.</summary>
    public sealed class Fitting : Boolean { }

    /// <summary>Cuts the end of its father with a plane.</summary>
    public sealed class CutPlane : Boolean { }

    /// <summary>Cuts OperativePart out of its father, or adds it (a part fuse).</summary>
    public sealed class BooleanPart : Boolean
    {
        public enum BooleanTypeEnum
        {
            BOOLEAN_ADD = 1,
            BOOLEAN_CUT = 2,
            BOOLEAN_WELDPREP = 3
        }

        public Part OperativePart { get; set; }

        public BooleanTypeEnum Type { get; set; } = BooleanTypeEnum.BOOLEAN_CUT;
    }

    /// <summary>
    /// A plate made with a contour; here only as the operative part of a polygon cut. It has no
    /// contour, so its solid has no faces.
    /// </summary>
    public sealed class ContourPlate : Part
    {
        internal override bool GetAxis(out Point start, out Point end)
        {
            start = end = null;
            return false;
        }

        /// <summary>The global coordinate system.</summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            return new CoordinateSystem();
        }
    }
}
