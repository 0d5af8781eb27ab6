// Stand-in declarations of OpenCASCADE handle instantiations (one per referent type) the native part uses;
// opaque, used through pointers. Each native handle is one 8-byte pointer to a Standard_Transient.

public unsafe struct GeometryHandle { }
/// <summary>
/// Each struct here is empty, so it carries no pointer and is one byte in size in C#, while an OCCT
/// handle holds a single pointer to a reference-counted Standard_Transient.
/// </summary>
public unsafe struct ShapeHandle { }
public unsafe struct ShapeHandleAdp { }
public unsafe struct TransientHandle { }

namespace opencascade
{
    public unsafe struct CurveHandleRef { }
    public unsafe struct HandleAam { }
    public unsafe struct HandleAaq { }
    public unsafe struct HandleAar { }
    public unsafe struct HandleAas { }
    public unsafe struct HandleAcz { }
    public unsafe struct HandleAdc { }
    public unsafe struct HandleAde { }
    public unsafe struct MeshHandleDfa { }
    public unsafe struct MeshHandleDfd { }
    public unsafe struct MeshHandleDfg { }
    public unsafe struct NativeHandle001 { }
    public unsafe struct NativeHandle002 { }
    public unsafe struct NativeHandle004 { }
    public unsafe struct NativeHandle007 { }
    public unsafe struct NativeHandle046 { }
    public unsafe struct NativeHandle049 { }
    public unsafe struct NativeHandle050 { }
    public unsafe struct NativeHandle054 { }
    public unsafe struct NativeHandle055 { }
    public unsafe struct NativeHandle056 { }
    public unsafe struct NativeHandle061 { }
    public unsafe struct NativeHandle101 { }
    public unsafe struct NativeHandle104 { }
    public unsafe struct NativeHandle125 { }
    public unsafe struct NativeHandle126 { }
    public unsafe struct NativeRecord16 { }
    public unsafe struct NativeRecord18 { }
    public unsafe struct NativeRecord23 { }
    public unsafe struct NativeRecord24 { }
    public unsafe struct NativeRecord25 { }
    public unsafe struct NativeRecord27 { }
    public unsafe struct NativeRecord36 { }
    public unsafe struct NativeRecord38 { }
    public unsafe struct NativeRecord39 { }
    public unsafe struct NativeRecord40 { }
    public unsafe struct NativeRecord43 { }
    public unsafe struct NativeRecord45 { }
    public unsafe struct NativeRecord46 { }
    public unsafe struct NativeRecord48 { }
    public unsafe struct NativeRecord49 { }
    public unsafe struct NativeRecord50 { }
    public unsafe struct NativeRecord51 { }
    public unsafe struct NativeRecord52 { }
    public unsafe struct NativeRecord53 { }
    public unsafe struct NativeRecord57 { }
    public unsafe struct NativeRecord58 { }
    public unsafe struct NativeRecord61 { }
    public unsafe struct NativeRecord63 { }
    public unsafe struct NativeRecord64 { }
    public unsafe struct NullHandlePd { }
    public unsafe struct ObjectHandle1 { }
    public unsafe struct TransientHandle { }
    public unsafe struct TransientHandleA { }
    public unsafe struct TransientHandleB { }
}
