// Stand-in declarations of OpenCASCADE types the native part uses; opaque, used through pointers.

public unsafe struct BRepExtrema_DistShapeShape { }
/// <summary>
/// These empty structs have no fields, unlike most of their OCCT classes, so their size here does
/// not match the native one.
/// </summary>
public unsafe struct BRepExtrema_ShapeProximity { }
public unsafe struct BRepPrim_GWedge { }
public unsafe struct BRepPrim_Wedge { }
public unsafe struct BRepTools_ReShape
{
    public unsafe struct TReplacement { }
}
public unsafe struct Extrema_ExtCC { }
public unsafe struct Geom_Curve { }
public unsafe struct Geom_Geometry { }
public unsafe struct Geom_Line { }
public unsafe struct Geom_Plane { }
public unsafe struct gp_Ax1 { }
public unsafe struct gp_Ax2 { }
public unsafe struct gp_Dir { }
public unsafe struct gp_Pln { }
/// <summary>
/// A point: three coordinates.
/// </summary>
public unsafe struct gp_Pnt
{
    /// <summary>
    /// OCCT keeps these in a private gp_XYZ behind X(), Y() and Z(); here they are public fields in
    /// the same order.
    /// </summary>
    public double X;
    public double Y;
    public double Z;
}
public unsafe struct gp_Vec { }
public unsafe struct gp_VectorWithNullMagnitude { }
public unsafe struct gp_XYZ { }
public unsafe struct Graphic3d_AxisAspect { }
public unsafe struct IMeshData_Model { }
public unsafe struct IMeshData_ParametersList { }
public unsafe struct IMeshData_Shape { }
public unsafe struct IMeshTools_Context { }
public unsafe struct IMeshTools_ModelAlgo { }
public unsafe struct IMeshTools_ModelBuilder { }
public unsafe struct math_FunctionSet { }
public unsafe struct math_FunctionSetWithDerivatives { }
public unsafe struct MeshFlags { }
public unsafe struct NCollection_BaseList
{
    public unsafe struct Iterator { }
}
public unsafe struct NCollection_IncAllocator { }
public unsafe struct NCollection_ListNode { }
public unsafe struct NCollection_SparseArrayBase
{
    public unsafe struct Iterator { }
}
public unsafe struct OSD_Chronometer { }
public unsafe struct SelectMgr_EntityOwner { }
public unsafe struct ShapeAnalysis_Wire { }
public unsafe struct ShapeExtend_WireData { }
public unsafe struct Standard_Failure { }
public unsafe struct Standard_Transient { }
public unsafe struct TCollection_ExtendedString { }
public unsafe struct TDF_Label { }
public unsafe struct TDocStd_Document { }
public unsafe struct TopLoc_Location { }
public unsafe struct TopoDS_Compound { }
public unsafe struct TopoDS_Edge { }
public unsafe struct TopoDS_Face { }
public unsafe struct TopoDS_Shape { }
public unsafe struct TopoDS_Shell { }
public unsafe struct TopoDS_TCompound { }
public unsafe struct TopoDS_TShape { }
public unsafe struct TopoDS_TShell { }
public unsafe struct TopoDS_TWire { }
public unsafe struct TopoDS_Vertex { }
public unsafe struct TopoDS_Wire { }
public unsafe struct V3d_View { }
public unsafe struct XCAFApp_Application { }
public unsafe struct XCAFDoc_ShapeTool { }
