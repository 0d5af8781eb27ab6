// The native part's own records of the SDS2 front end: the imported model data, the analysis and
// its parts, the name formatter and the progress reporter. They live in native memory from
// Module1.@new and are reached through pointers.
using System.Runtime.InteropServices;

namespace Core
{
    /// <summary>
    /// Whether part names are the piece marks (Module1.SetNameFormatterUse writes it).
    /// </summary>
    public unsafe struct NameFormatter
    {
        internal bool UsePieceMark;
    }

    /// <summary>
    /// Reports progress between the bounds to a managed callback (a GCHandle of a
    /// ReportEventHandler2); IProgressReporter is the same record seen by the analysis.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct NotifyingProgressReporter
    {
        internal System.IntPtr Callback;

        internal int Minimum;

        internal int Maximum;
    }
}

namespace Core.SDS2
{
    /// <summary>
    /// The imported model: a vector of members.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SDS2ExportData
    {
        internal SDS2Member* First;

        internal SDS2Member* Last;

        internal SDS2Member* End;
    }

    /// <summary>
    /// A member: a vector of its materials.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SDS2Member
    {
        internal SDS2Material* First;

        internal SDS2Material* Last;

        internal SDS2Material* End;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SDS2Mark
    {
        /// <summary>
        /// Zero-terminated UTF-16 string from Module1.@new.
        /// </summary>
        internal char* PieceMark;
    }

    /// <summary>
    /// The section of a material in inches, as SDS2 gives it; Type is a PelroRix.ProfileType.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SDS2MarkProfile
    {
        internal double Width;

        internal double Height;

        internal double Thickness1;

        internal double Thickness2;

        internal double Radius1;

        internal double Radius2;

        internal int Type;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SDS2Location
    {
        internal gp_Pnt Origin;
    }

    /// <summary>
    /// A planar face in millimetres: its outer loop first, then its holes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SDS2Face
    {
        internal int LoopCount;

        internal PelroRix.PartLoop* Loops;
    }

    /// <summary>
    /// A hole: its type (first int, Module1.HoleType), centre and diameter in millimetres.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SDS2Hole
    {
        internal int Type;

        internal gp_Pnt Center;

        internal double Diameter;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SDS2Material
    {
        internal SDS2Mark Mark;

        internal SDS2MarkProfile Profile;

        internal SDS2Location Location;

        internal int FaceCount;

        internal SDS2Face* Faces;

        internal int HoleCount;

        internal SDS2Hole* Holes;
    }

    /// <summary>
    /// How many materials were merged into one part (Module1.Get/SetMergerQuantity).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SDS2MaterialAnalysisMerger
    {
        internal int Quantity;
    }

    /// <summary>
    /// A part of the analysis: the common part record, its merger and the material it was made
    /// from (not owned).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 336)]
    public unsafe struct SDS2Part
    {
        internal PelroRix.Part Base;

        internal SDS2MaterialAnalysisMerger Merger;

        internal SDS2Material* Material;
    }

    /// <summary>
    /// The analysis of an imported model; it does not own the data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 112)]
    public unsafe struct SDS2Analysis
    {
        internal SDS2ExportData* Data;
    }
}
