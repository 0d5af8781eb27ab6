// The native part's own records of the Tekla front end: the part and its contours. They live in
// native memory from Module1.@new and are reached through pointers.
using System.Runtime.InteropServices;

namespace Core.FenneVan
{
    /// <summary>
    /// A part of the Tekla front end (856 bytes): the common record first (the managed layer casts
    /// between the two), then its identification and its contours, which it owns
    /// (Module1.awuv/avki free them).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 856)]
    public unsafe struct Part
    {
        internal Core.PelroRix.Part Base;

        internal Identification Identification;

        internal int ContourCount;

        internal Contour* Contours;
    }

    /// <summary>
    /// One point of a part's contour (a polybeam's polyline) and the chamfer of its corner. Only
    /// an inner point is a bend, so only there is the chamfer enabled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    public unsafe struct Contour
    {
        /// <summary>
        /// The point in global millimetres.
        /// </summary>
        internal gp_Pnt Point;

        /// <summary>
        /// The ChamferType value of the chamfer.
        /// </summary>
        internal int Type;

        internal bool Enabled;

        /// <summary>
        /// The chamfer size, the radius of a rounding, in millimetres.
        /// </summary>
        internal double Radius;
    }
}
