// The native part's own types; opaque, used through pointers.

public unsafe struct BT_Ax2 { }

namespace BooleanOps
{
    /// <summary>
    /// An empty struct: the shown code gives it no fields, so only its pointer type passes between
    /// calls; C# sizes it at one byte, so stepping or indexing such a pointer moves by one byte.
    /// </summary>
    public unsafe struct NameFormatterHolder { }
}

namespace Core
{
    public unsafe struct IProgressReporter { }
    public unsafe struct SDS2Importer { }
    public unsafe struct SDS2VisData { }
    public unsafe struct ViewInstance { }
    /// <summary>
    /// The iterator is nested, so it is named WireTraversal.iterator; the outer struct has no
    /// fields either.
    /// </summary>
    public unsafe struct WireTraversal
    {
        public unsafe struct iterator { }
    }
}

namespace Core.Comparators
{
    public unsafe struct ShapeComparator { }
}

namespace Core.FenneVan
{
    /// <summary>
    /// These join Part and Contour in Core.FenneVan, but unlike them carry no layout here.
    /// </summary>
    public unsafe struct BoltGen { }
    public unsafe struct BoltGroup { }
    public unsafe struct BooleanPartNode { }
    public unsafe struct CuttingPlane { }
    public unsafe struct Fitting { }
    public unsafe struct PolygonCut { }
}

namespace Core.PelroRix
{
    public unsafe struct StandardBentCenterline { }
    public unsafe struct StandardCenterline { }
    public unsafe struct StandardCenterlineItem { }
    public unsafe struct StandardStraightCenterline { }
}

namespace Core.PelroRix.hk.__l11
{
    /// <summary>
    /// Namespaces such as this one only keep the type names apart; the struct inside is as empty as
    /// the rest.
    /// </summary>
    public unsafe struct PointHolderDar { }
}

namespace Core.SDS2
{
    public unsafe struct AnalysisEndSection { }
    public unsafe struct BTXCAFWriter { }
    public unsafe struct SDS2CutProfile { }
    public unsafe struct SDS2CutProfileAnalysis { }
    public unsafe struct SDS2EdgeClassification { }
    public unsafe struct SDS2FacetedCutAnalysis { }
    public unsafe struct SDS2FacetedMaterialAnalysis { }
    public unsafe struct SDS2FacetedModelData { }
    public unsafe struct SDS2HoleModelBuilder { }
    public unsafe struct SDS2MaterialAnalysis { }
    public unsafe struct SDS2MergedMaterial { }
    public unsafe struct SDS2ModelClassifier { }
}

namespace Core.SDS2.FacetedComplexCenterlineTools
{
    public unsafe struct segment { }
}

namespace Core.SDS2.hn.__l2
{
    public unsafe struct EDGE { }
}

namespace Core.SDS2.ho.__l12
{
    public unsafe struct NearPointCheck { }
}

namespace Core.WT
{
    public unsafe struct Edge { }
    public unsafe struct Vertex { }
}

namespace PointMerger
{
    /// <summary>
    /// This endPt and the one in namespace eu are separate types, so a pointer to one does not
    /// convert to the other without a cast.
    /// </summary>
    public unsafe struct endPt { }
    public unsafe struct ToleranceComparer { }
}

namespace bb
{
    public unsafe struct edgeCenterlinePair { }
}

namespace bb.bc.__l8
{
    public unsafe struct EdgeNearCheck { }
}

namespace dex
{
    public unsafe struct Node { }
}

namespace eu
{
    public unsafe struct endPt { }
}
