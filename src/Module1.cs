/*
 * Low-level helpers for an OpenCascade-based geometry layer that work on raw native memory:
 * copying and releasing reference-counted handles, tearing down face, edge and segment storage,
 * allocating with size guards, and small comparisons and pointer casts. Every handle type here
 * keeps a Standard_Transient pointer in its first pointer-sized slot. Each Assign copies that slot
 * and calls AcquireTransient when it is non-null, and the matching Release calls ReleaseTransient
 * on the same slot, so every copy needs one later release. Storage teardown runs a short-named
 * native routine first and then frees a 16-byte proxy block. Many members only return their
 * argument, cast a pointer or do nothing.
 */
using System.Runtime.InteropServices;
using Core.PelroRix;
using Core.Comparators;
using Core.SDS2.FacetedComplexCenterlineTools;
using NativeInterop;
using opencascade;

internal partial class Module1 {
    /// <summary>
    /// Reinterprets the address only; nothing is read or converted, so both record layouts must
    /// agree at their start for later reads through the result to be meaningful.
    /// </summary>
    internal static unsafe NativeRecord24* CastToRawHandleTarget(NativeRecord36* handle) {
        return (NativeRecord24*)handle;
    }
    /// <summary>
    /// Ignores both arguments and answers true for every pair, including two null pointers; the U1
    /// attribute marshals the result as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AlwaysTrue(NxPointer* _Lhs, NxPointer* _Rhs) {
        return true;
    }
    /// <summary>
    /// Identity helper: the same address comes back, and the pointed-to data is not touched or
    /// copied.
    /// </summary>
    internal static unsafe NxPointer* ReturnNxPointer(NxPointer* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Copies _Count bytes from _First2 to _First1 with memmove, so overlapping ranges are allowed.
    /// It returns the destination start, not its end, so callers that chain copies must add _Count
    /// themselves.
    /// </summary>
    internal static unsafe sbyte* CopyBytes(sbyte* _First1, sbyte* _First2, ulong _Count) {
        memmove((void*)_First1, (void*)_First2, _Count);
        return _First1;
    }
    internal static unsafe KeyValue* ReturnLePointer(KeyValue* _Arg) {
        return _Arg;
    }
    internal static unsafe NxPointer* ReturnNxAlias(NxPointer* _Arg) {
        return _Arg;
    }
    internal static unsafe NyPointer* ReturnNyPointer(NyPointer* _Val) {
        return _Val;
    }
    /// <summary>
    /// Empty body: neither KeyValue is read or changed.
    /// </summary>
    internal static unsafe void NoOpLePair(KeyValue* left, KeyValue* _Right) {
    }
    internal static unsafe sbyte** ReturnBytePointerPointer(sbyte** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Copies only the pointer stored in source into _Obj, so both slots then address the same
    /// bytes; nothing is duplicated and ownership is not transferred.
    /// </summary>
    internal static unsafe void CopyBytePointer(sbyte** _Obj, sbyte** source) {
        *_Obj = *source;
    }
    internal static unsafe NxPointer* PassThroughNx(NxPointer* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Empty body: the range is not walked, and any pair of pointers, even reversed or null, is
    /// accepted.
    /// </summary>
    internal static unsafe void NoOpBytePointerRange(sbyte** _First, sbyte** _Last) {
    }
    /// <summary>
    /// Dereferences _It with no null check, so _It must point at a readable pointer slot.
    /// </summary>
    internal static unsafe sbyte* ReadBytePointer(sbyte** _It) {
        return *_It;
    }
    internal static unsafe void NoOpNy(NyPointer* value) {
    }
    internal static unsafe NxPointer* ReturnNxHandle(NxPointer* value) {
        return value;
    }
    /// <summary>
    /// Reinterprets the KeyValue as an NyPointer and returns what acus yields for it; the cast
    /// relies on the two layouts lining up.
    /// </summary>
    internal static unsafe sbyte* LeToBytePointer(KeyValue* value) {
        return acus((NyPointer*)value);
    }
    /// <summary>
    /// Passes theSize to ayiy unchanged; a size of zero is forwarded as is.
    /// </summary>
    internal static unsafe void* AllocateRaw(ulong theSize) {
        return ayiy(theSize);
    }
    /// <summary>
    /// A label counts as null when its first pointer-sized word is null; no other field of the
    /// label is read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullLabel(TDF_Label* label) {
        return *(void**)label == null;
    }
    /// <summary>
    /// Copies the Standard_Transient pointer from theHandle into target and, when it is non-null,
    /// calls AcquireTransient, so the two handles then hold separate references that are each
    /// released by ReleaseZvHandle. A null source leaves target null and skips the acquire. The
    /// earlier value in target is overwritten without ReleaseTransient being called here. Passing
    /// the same handle twice writes the slot back onto itself and acquires once more.
    /// </summary>
    internal static unsafe NativeRecord38* AssignZvHandle(NativeRecord38* target, NativeRecord38* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    /// <summary>
    /// Same copy-then-acquire step as AssignZvHandle, for NativeRecord63; ReleaseAadHandle is its
    /// counterpart.
    /// </summary>
    internal static unsafe NativeRecord63* AssignAadHandle(NativeRecord63* target, NativeRecord63* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    /// <summary>
    /// Returns the stored pointer without calling AcquireTransient, so the result is borrowed and
    /// valid only while the handle keeps its reference.
    /// </summary>
    internal static unsafe XCAFApp_Application* GetApplicationPtr(NativeRecord61* handle) {
        return *(XCAFApp_Application**)handle;
    }
    /// <summary>
    /// Copy-then-acquire for NativeRecord61; ReleaseAaeHandle gives up the reference it adds.
    /// </summary>
    internal static unsafe NativeRecord61* AssignAaeHandle(NativeRecord61* target, NativeRecord61* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeRecord39* AssignAafHandle(NativeRecord39* target, NativeRecord39* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeHandle055* AssignAahHandle(NativeHandle055* target, NativeHandle055* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeRecord23* AssignAaiHandle(NativeRecord23* target, NativeRecord23* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeHandle056* AssignAajHandle(NativeHandle056* target, NativeHandle056* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe HandleAam* AssignAamHandle(HandleAam* target, HandleAam* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe HandleAaq* AssignAaqHandle(HandleAaq* target, HandleAaq* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe HandleAar* AssignAarHandle(HandleAar* target, HandleAar* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe HandleAas* AssignAasHandle(HandleAas* target, HandleAas* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeRecord27* AssignAauHandle(NativeRecord27* target, NativeRecord27* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeRecord25* AssignAaxHandle(NativeRecord25* target, NativeRecord25* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    /// <summary>
    /// Borrowed read of the stored shape tool pointer; the reference count is not changed.
    /// </summary>
    internal static unsafe XCAFDoc_ShapeTool* GetShapeToolPtr(NativeRecord64* handle) {
        return *(XCAFDoc_ShapeTool**)handle;
    }
    /// <summary>
    /// Moves the stored pointer instead of sharing it: target takes the value and theHandle is set
    /// to null, so no AcquireTransient is needed and only target should later be released. The
    /// earlier value in target is overwritten without ReleaseTransient being called here.
    /// </summary>
    internal static unsafe NativeRecord64* MoveZeHandle(NativeRecord64* target, NativeRecord64* theHandle) {
        *(void**)target = *(void**)theHandle;
        *(void**)theHandle = null;
        return target;
    }
    /// <summary>
    /// Borrowed read of the stored document pointer; no AcquireTransient call is made.
    /// </summary>
    internal static unsafe TDocStd_Document* GetDocumentPtr(NativeRecord40* handle) {
        return *(TDocStd_Document**)handle;
    }
    /// <summary>
    /// Handle-to-handle form; the overload that follows takes a raw document pointer instead.
    /// </summary>
    internal static unsafe NativeRecord40* AssignAayHandle(NativeRecord40* target, NativeRecord40* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    /// <summary>
    /// Stores a raw document pointer into the handle slot and acquires it when non-null, so the
    /// handle gains its own reference next to whatever the caller already holds.
    /// </summary>
    internal static unsafe NativeRecord40* AssignAayHandle(NativeRecord40* target, TDocStd_Document* thePtr) {
        *(TDocStd_Document**)target = thePtr;
        if (thePtr != null) {
            AcquireTransient((Standard_Transient*)thePtr);
        }
        return target;
    }
    /// <summary>
    /// Calls ReleaseTransient on the stored pointer when it is non-null. The slot itself is not
    /// cleared, so calling this twice on one handle would release twice.
    /// </summary>
    internal static unsafe void ReleaseZvHandle(NativeRecord38* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    /// <summary>
    /// Same null-checked release as ReleaseZvHandle, for NativeRecord63.
    /// </summary>
    internal static unsafe void ReleaseAadHandle(NativeRecord63* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAaeHandle(NativeRecord61* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAafHandle(NativeRecord39* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAahHandle(NativeHandle055* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAaiHandle(NativeRecord23* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAajHandle(NativeHandle056* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAamHandle(HandleAam* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAaqHandle(HandleAaq* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAarHandle(HandleAar* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAasHandle(HandleAas* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAauHandle(NativeRecord27* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAaxHandle(NativeRecord25* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    /// <summary>
    /// Releases the reference added by either AssignAayHandle overload; a null slot is skipped.
    /// </summary>
    internal static unsafe void ReleaseAayHandle(NativeRecord40* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    /// <summary>
    /// Maps the bits of _Mode onto another bit set. Bit 1 clear gives 4, bit 2 clear adds 2, bit 8
    /// adds 8 and bit 4 adds 16. Examples: 0 gives 6, 1 gives 2, 3 gives 0, and 13 (1+4+8) gives
    /// 2|8|16 = 26. Bits above 8 are ignored.
    /// </summary>
    internal static int ComputeOpenModeFlags(int _Mode) {
        int flags = (_Mode & 1) != 0 ? 0 : 4;
        if ((_Mode & 2) == 0) {
            flags |= 2;
        }
        if ((_Mode & 8) != 0) {
            flags |= 8;
        }
        if ((_Mode & 4) != 0) {
            flags |= 16;
        }
        return flags;
    }
    /// <summary>
    /// Pointer reinterpretation only; no handle reference is acquired or released.
    /// </summary>
    internal static unsafe NativeRecord39* CastAaeToAaf(NativeRecord61* handle) {
        return (NativeRecord39*)handle;
    }
    internal static unsafe AazPointer* ReturnAazPointer(AazPointer* _Val) {
        return _Val;
    }
    /// <summary>
    /// Compares signed bytes directly, so -1 and 255-as-sbyte are the same value and compare equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreBytesEqual(sbyte _Left, sbyte _Right) {
        return _Left == _Right;
    }
    /// <summary>
    /// Maps -1, the value EndOfFileValue returns, to 0 and leaves every other int, negatives
    /// included, unchanged: -2 stays -2.
    /// </summary>
    internal static int NormalizeMetaInt(int _Meta) {
        return _Meta == -1 ? 0 : _Meta;
    }
    /// <summary>
    /// Compares the addresses stored in the two slots as unsigned numbers and returns the slot, not
    /// the address; on a tie _Left is returned.
    /// </summary>
    internal static unsafe sbyte** MaxBytePointer(sbyte** _Left, sbyte** _Right) {
        return (ulong)*_Left >= (ulong)*_Right ? _Left : _Right;
    }
    /// <summary>
    /// Keeps only the low 8 bits with sign: 65 stays 65, 200 becomes -56 and 255 becomes -1.
    /// </summary>
    internal static sbyte IntToSByte(int _Meta) {
        return (sbyte)_Meta;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIntsEqual(int _Left, int _Right) {
        return _Left == _Right;
    }
    /// <summary>
    /// Widens through byte, so the result lies in 0..255: -1 becomes 255 and can never equal the -1
    /// from EndOfFileValue.
    /// </summary>
    internal static int SByteToUnsignedInt(sbyte _Ch) {
        return (byte)_Ch;
    }
    internal static int EndOfFileValue() {
        return -1;
    }
    internal static unsafe sbyte* ReturnBytePointer(sbyte* _Val) {
        return _Val;
    }
    internal static unsafe sbyte* ReturnBytePointerAlt(sbyte* _Val) {
        return _Val;
    }
    /// <summary>
    /// Matches PlacementNew: the memory at place is not owned here, so nothing is freed.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, cc.__clr_placement_new_t tag) {
    }
    /// <summary>
    /// Allocates nothing; it returns _Where so an object can be built in caller-provided memory,
    /// and size is not checked against that memory.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, cc.__clr_placement_new_t tag) {
        return _Where;
    }
    /// <summary>
    /// Runs aeue on the axis viewed as gp_Ax2 and returns the same pointer for chaining; the cast
    /// assumes BT_Ax2 starts with a gp_Ax2 layout.
    /// </summary>
    internal static unsafe BT_Ax2* InitializeAx2(BT_Ax2* axis) {
        aeue((gp_Ax2*)axis);
        return axis;
    }
    /// <summary>
    /// Writes the flag into the first byte of the formatter; no other field changes.
    /// </summary>
    internal static unsafe void SetNameFormatterUse(Core.NameFormatter* formatter, [MarshalAs(UnmanagedType.U1)] bool use) {
        *(bool*)formatter = use;
    }
    internal static unsafe KeyValue* ReturnLeValue(KeyValue* _Val) {
        return _Val;
    }
    internal static unsafe void NoOpNxPair(NxPointer* _Left, NxPointer* _Right) {
    }
    internal static unsafe KeyValue* ReturnLeReference(KeyValue* _Val) {
        return _Val;
    }
    internal static unsafe void NoOpNxPairAlt(NxPointer* _Left, NxPointer* _Right) {
    }
    /// <summary>
    /// Returns early when both pointers are equal, because acvg runs on target before aeps reads
    /// _Right, and on one shared object the source would be altered before it is read.
    /// </summary>
    internal static unsafe KeyValue* SelfCheckedAssignLe(KeyValue* target, KeyValue* _Right) {
        if (target == _Right) {
            return target;
        }
        acvg(target);
        aeps(target, _Right);
        return target;
    }
    /// <summary>
    /// Forwards both arguments to aylv and returns its int unchanged.
    /// </summary>
    internal static unsafe int ShapeUpperBoundIndex(TopoDS_Shape* theShape, int theUpperBound) {
        return aylv(theShape, theUpperBound);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreShapesEqual(TopoDS_Shape* S1, TopoDS_Shape* S2) {
        // Result comes straight from afks; no null check is made on either shape.
        return afks(S1, S2);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsShapeTShapeLess(ShapeComparator* comparator, TopoDS_Shape* left, TopoDS_Shape* right) {
        return (ulong)aylr(*(Standard_Transient**)left) < (ulong)aylr(*(Standard_Transient**)right);
    }
    /// <summary>
    /// Runs aexj on the container viewed as EdgeStorage and returns the same pointer.
    /// </summary>
    internal static unsafe EdgeContainerPointer* ResetEdgeContainer(EdgeContainerPointer* container) {
        aexj((EdgeStorage*)container);
        return container;
    }
    /// <summary>
    /// Passes the compound to acvi as a plain TopoDS_Shape; no memory is freed here.
    /// </summary>
    internal static unsafe void ReleaseCompoundShape(TopoDS_Compound* compound) {
        acvi((TopoDS_Shape*)compound);
    }
    internal static unsafe void ReleaseEdgeContainer(EdgeContainerPointer* container) {
        ReleaseEdgeStorage((EdgeStorage*)container);
    }
    internal static unsafe FaceContainerPointer* ResetFaceContainer(FaceContainerPointer* container) {
        aexa((FaceStorage*)container);
        return container;
    }
    internal static unsafe void ReleaseFaceContainer(FaceContainerPointer* container) {
        ReleaseFaceStorage((FaceStorage*)container);
    }
    /// <summary>
    /// Borrowed read of the owned centerline pointer; ownership stays with the holder.
    /// </summary>
    internal static unsafe StandardCenterline* GetCenterlinePtr(CenterlineHolder* holder) {
        return *(StandardCenterline**)holder;
    }
    /// <summary>
    /// A null centerline is skipped. Otherwise afbv runs on it first and then its 120-byte block is
    /// freed, so the pointer left in the holder is dangling afterwards and must not be read or
    /// released again.
    /// </summary>
    internal static unsafe void ReleaseCenterlineHandle(CenterlineHolder* holder) {
        StandardCenterline* centerline = *(StandardCenterline**)holder;
        if (centerline != null) {
            afbv((AebVectorAdx*)centerline);
            delete((void*)centerline, 120ul);
        }
    }
    internal static unsafe void ClearFaceContainer(FaceContainerPointer* container) {
        aeyy((FaceStorage*)container);
    }
    /// <summary>
    /// Forwards to afcz with the face; the container is viewed as FaceStorage.
    /// </summary>
    internal static unsafe void SetFaceContainerItem(FaceContainerPointer* container, TopoDS_Face* _Val) {
        afcz((FaceStorage*)container, _Val);
    }
    /// <summary>
    /// Passes index 0 to afai, so only the first element is ever reached; an empty container is not
    /// checked here.
    /// </summary>
    internal static unsafe TopoDS_Face* GetFaceContainerItem(FaceContainerPointer* container) {
        return afai((FaceStorage*)container, 0ul);
    }
    /// <summary>
    /// Runs aeyx while the proxy pointer is still in place, then detaches the proxy from the first
    /// slot, nulls that slot and frees the 16-byte block, so the storage no longer refers to the
    /// freed memory.
    /// </summary>
    internal static unsafe void ReleaseFaceStorage(FaceStorage* storage) {
        aeyx(storage);
        _Container_proxy* proxy = *(_Container_proxy**)storage;
        *(_Container_proxy**)storage = null;
        delete((void*)proxy, 16ul);
    }
    /// <summary>
    /// The shape is found 8 bytes past the address stored in the handle; a null handle therefore
    /// yields address 8, not null.
    /// </summary>
    internal static unsafe TopoDS_Shape* GetShapeFromHandle(ShapeHandle* handle) {
        return (TopoDS_Shape*)(*(byte**)handle + 8);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualAct(ShapeHandle* handle, ShapeHandle* theOther) {
        return !AreActHandlesEqual(handle, theOther);
    }
    internal static unsafe void ClearEdgeContainer(EdgeContainerPointer* container) {
        aezi((EdgeStorage*)container);
    }
    internal static unsafe void SetEdgeContainerItem(EdgeContainerPointer* container, TopoDS_Edge* _Val) {
        afdb((EdgeStorage*)container, _Val);
    }
    /// <summary>
    /// Like GetFaceContainerItem, reaches only index 0, here through afar.
    /// </summary>
    internal static unsafe TopoDS_Edge* GetEdgeContainerItem(EdgeContainerPointer* container) {
        return afar((EdgeStorage*)container, 0ul);
    }
    /// <summary>
    /// Same teardown order as ReleaseFaceStorage, with aezh in place of aeyx.
    /// </summary>
    internal static unsafe void ReleaseEdgeStorage(EdgeStorage* storage) {
        aezh(storage);
        _Container_proxy* proxy = *(_Container_proxy**)storage;
        *(_Container_proxy**)storage = null;
        delete((void*)proxy, 16ul);
    }
    internal static unsafe segment* GetSegmentPtr(SegmentContainer* container) {
        return *(segment**)container;
    }
    /// <summary>
    /// Copies the first stored segment pointer into the iterator slot and returns the iterator;
    /// only 8 bytes are written.
    /// </summary>
    internal static unsafe NativeBlob8Slot117* CopySegmentIterator(SegmentContainer* container, NativeBlob8Slot117* iterator) {
        *(segment**)iterator = *(segment**)container;
        return iterator;
    }
    internal static unsafe void SetSegmentItem(SegmentContainer* container, segment* _Val) {
        afcs(container, _Val);
    }
    internal static unsafe void ClearSegmentContainer(SegmentContainer* container) {
        aezo(container);
    }
    /// <summary>
    /// Copy-then-acquire for HandleAcz, paired with ReleaseAczHandle.
    /// </summary>
    internal static unsafe HandleAcz* AssignAczHandle(HandleAcz* target, HandleAcz* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeRecord52* AssignAdaHandle(NativeRecord52* target, NativeRecord52* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe HandleAdc* AssignAdcHandle(HandleAdc* target, HandleAdc* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe HandleAde* AssignAdeHandle(HandleAde* target, HandleAde* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeRecord48* AssignAdfHandle(NativeRecord48* target, NativeRecord48* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeRecord46* AssignAdgHandle(NativeRecord46* target, NativeRecord46* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    /// <summary>
    /// Raw-pointer form: stores the compound pointer and acquires it when non-null, like the
    /// document overload of AssignAayHandle.
    /// </summary>
    internal static unsafe NativeRecord46* AssignAdgHandle(NativeRecord46* target, TopoDS_TCompound* thePtr) {
        *(TopoDS_TCompound**)target = thePtr;
        if (thePtr != null) {
            AcquireTransient((Standard_Transient*)thePtr);
        }
        return target;
    }
    internal static unsafe NativeRecord45* AssignAdhHandle(NativeRecord45* target, NativeRecord45* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeRecord51* AssignAdiHandle(NativeRecord51* target, NativeRecord51* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeRecord50* AssignAdjHandle(NativeRecord50* target, NativeRecord50* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    internal static unsafe NativeRecord53* AssignAdkHandle(NativeRecord53* target, NativeRecord53* theHandle) {
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)target = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return target;
    }
    /// <summary>
    /// Stores only segmentPtr; the container argument is not read, so the iterator keeps no link
    /// back to its container.
    /// </summary>
    internal static unsafe NativeBlob8Slot117* InitializeSegmentIterator(NativeBlob8Slot117* iterator, segment* segmentPtr, _Container_base0* container) {
        *(segment**)iterator = segmentPtr;
        return iterator;
    }
    internal static unsafe CenterlineStoragePointer* CastAdlToAdm(AdlPointer* pointer) {
        return (CenterlineStoragePointer*)pointer;
    }
    /// <summary>
    /// Same null-checked afbv-then-free sequence as ReleaseCenterlineHandle, applied to the given
    /// pointer; the storage argument is not read.
    /// </summary>
    internal static unsafe void ReleaseCenterlinePointer(CenterlineStoragePointer* storage, StandardCenterline* _Ptr) {
        if (_Ptr != null) {
            afbv((AebVectorAdx*)_Ptr);
            delete((void*)_Ptr, 120ul);
        }
    }
    internal static unsafe AdnPointer* CastAcsToAdn(FaceStorage* storage) {
        return (AdnPointer*)storage;
    }
    internal static unsafe FaceTypeView* CastAcsToTd(FaceStorage* storage) {
        return (FaceTypeView*)storage;
    }
    internal static unsafe void SetFaceStorageItem(FaceStorage* storage, TopoDS_Face* _Val) {
        afcz(storage, _Val);
    }
    internal static unsafe TopoDS_Face* GetFaceStorageItem(FaceStorage* storage) {
        return afai(storage, 0ul);
    }
    internal static unsafe NativeBlob8Slot107* InitializeSegmentPointer(NativeBlob8Slot107* pointer, segment* _Parg, _Container_base0* _Pvector) {
        *(segment**)pointer = _Parg;
        return pointer;
    }
    /// <summary>
    /// Two handles are equal when both are null, or both are set to the same address. Examples:
    /// null and null gives true, null and p gives false, p and p gives true, p and q gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreActHandlesEqual(ShapeHandle* handle, ShapeHandle* theOther) {
        void* left = *(void**)handle;
        void* right = *(void**)theOther;
        bool leftSet = left != null;
        bool rightSet = right != null;
        return leftSet == rightSet && (!leftSet || left == right);
    }
    internal static unsafe AdqPointer* CastAcuToAdq(EdgeStorage* storage) {
        return (AdqPointer*)storage;
    }
    internal static unsafe AdrPointer* CastAcuToAdr(EdgeStorage* storage) {
        return (AdrPointer*)storage;
    }
    internal static unsafe void SetEdgeStorageItem(EdgeStorage* storage, TopoDS_Edge* _Val) {
        afdb(storage, _Val);
    }
    internal static unsafe TopoDS_Edge* GetEdgeStorageItem(EdgeStorage* storage) {
        return afar(storage, 0ul);
    }
    internal static unsafe AdsPointer* CastAcoToAds(SegmentContainer* container) {
        return (AdsPointer*)container;
    }
    /// <summary>
    /// Null-checked release for HandleAcz; the slot is left as is.
    /// </summary>
    internal static unsafe void ReleaseAczHandle(HandleAcz* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAdaHandle(NativeRecord52* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAdcHandle(HandleAdc* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAdeHandle(HandleAde* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAdfHandle(NativeRecord48* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAdgHandle(NativeRecord46* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAdhHandle(NativeRecord45* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAdiHandle(NativeRecord51* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAdjHandle(NativeRecord50* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe void ReleaseAdkHandle(NativeRecord53* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    /// <summary>
    /// Always runs afbv; bit 0 of flags decides whether the 120-byte block is also freed. With
    /// flags 0 only afbv runs, with flags 1 the memory is freed too. Either way the original
    /// pointer comes back, and after freeing it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyCenterline(StandardCenterline* centerline, uint flags) {
        afbv((AebVectorAdx*)centerline);
        if ((flags & 1u) != 0u) {
            delete((void*)centerline, 120ul);
        }
        return (void*)centerline;
    }
    /// <summary>
    /// Runs only afbv; the memory is not freed, as with DestroyCenterline called with bit 0 clear.
    /// </summary>
    internal static unsafe void FinalizeCenterline(StandardCenterline* centerline) {
        afbv((AebVectorAdx*)centerline);
    }
    internal static unsafe FaceTypeView* CastAduToTd(Blob40Slot07* blob) {
        return (FaceTypeView*)blob;
    }
    internal static unsafe void NoOpAcsStorage(FaceStorage* storage) {
    }
    internal static unsafe AdrPointer* CastAdvToAdr(Blob40Slot06* blob) {
        return (AdrPointer*)blob;
    }
    internal static unsafe void NoOpAcuStorage(EdgeStorage* storage) {
    }
    internal static unsafe AdsPointer* CastAdwToAds(Blob24Slot09* blob) {
        return (AdsPointer*)blob;
    }
    /// <summary>
    /// Same afbv step reached through the base vector view.
    /// </summary>
    internal static unsafe void FinalizeCenterlineBase(AebVectorAdx* vector) {
        afbv(vector);
    }
    internal static unsafe AdnPointer* ViewAcsAsAdn(FaceStorage* storage) {
        return (AdnPointer*)storage;
    }
    internal static unsafe AdqPointer* ViewAcuAsAdq(EdgeStorage* storage) {
        return (AdqPointer*)storage;
    }
    internal static unsafe CenterlineView* CastAdxToAea(AebVectorAdx* vector) {
        return (CenterlineView*)vector;
    }
    internal static unsafe CenterlineView* CastAecToAea(Blob24Slot53* blob) {
        return (CenterlineView*)blob;
    }
    internal static unsafe NativeRecord49* CastAdgToNw(NativeRecord46* handle) {
        return (NativeRecord49*)handle;
    }
    internal static unsafe segment* GetSegmentFromIterator(NativeBlob8Slot117* _It) {
        return *(segment**)_It;
    }
    /// <summary>
    /// Returns closure; _Func is not read.
    /// </summary>
    internal static unsafe SegmentClosure* ReturnHpAcm(SegmentClosure* closure, SegmentClosure* _Func) {
        return closure;
    }
    internal static unsafe AllocatorAdapter* ReturnAedWithTd(AllocatorAdapter* allocator, FaceTypeView* view) {
        return allocator;
    }
    /// <summary>
    /// Stores the new proxy pointer and hands back the old one, which the caller then owns and must
    /// free.
    /// </summary>
    internal static unsafe _Container_proxy* SwapContainerProxy(_Container_proxy** _Val, void** _New_val) {
        _Container_proxy* previous = *_Val;
        *_Val = (_Container_proxy*)*_New_val;
        return previous;
    }
    /// <summary>
    /// Frees a fixed 16 bytes; the allocator argument is not read.
    /// </summary>
    internal static unsafe void ReleaseContainerProxy(AllocatorAdapter* _Al, _Container_proxy* _Ptr) {
        delete((void*)_Ptr, 16ul);
    }
    /// <summary>
    /// Same 8-byte offset rule as GetShapeFromHandle.
    /// </summary>
    internal static unsafe TopoDS_Shape* GetShapeFromAct(ShapeHandle* handle) {
        return (TopoDS_Shape*)(*(byte**)handle + 8);
    }
    internal static unsafe AllocatorAdapter* ReturnAedWithAdr(AllocatorAdapter* allocator, AdrPointer* pointer) {
        return allocator;
    }
    internal static unsafe segment* ReturnSegment(segment* _Ptr) {
        return _Ptr;
    }
    internal static unsafe NativeBlob24Slot133* ReturnAee(NativeBlob24Slot133* _Val) {
        return _Val;
    }
    internal static unsafe segment* ReturnSegmentArg(segment* _Arg) {
        return _Arg;
    }
    internal static unsafe AdsPointer* ReturnAds(AdsPointer* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Exchange on a segment slot: the new value goes in and the previous pointer is returned to
    /// the caller.
    /// </summary>
    internal static unsafe segment* SwapSegmentPointer(segment** _Val, void** _New_val) {
        segment* previous = *_Val;
        *_Val = (segment*)*_New_val;
        return previous;
    }
    /// <summary>
    /// Calls acvi on the edge as a TopoDS_Shape; the edge's memory itself is not freed and the
    /// allocator is not read.
    /// </summary>
    internal static unsafe void ReleaseEdgeShape(AdrPointer* allocator, TopoDS_Edge* _Ptr) {
        acvi((TopoDS_Shape*)_Ptr);
    }
    internal static unsafe void NoOpFacePointer(TopoDS_Face** _Obj) {
    }
    internal static unsafe AdyPointer* ReturnAdy(AdyPointer* pointer, FaceTypeView* view) {
        return pointer;
    }
    internal static unsafe void NoOpEdgePointer(TopoDS_Edge** _Obj) {
    }
    internal static unsafe AdzPointer* ReturnAdz(AdzPointer* pointer, AdrPointer* allocator) {
        return pointer;
    }
    internal static unsafe TopoDS_Edge* ReturnEdge(TopoDS_Edge* _Ptr) {
        return _Ptr;
    }
    internal static unsafe SegmentClosure* AssignHpAcmHandle(SegmentClosure* target, SegmentClosure* source) {
        return target;
    }
    internal static unsafe AdsPointer* AssignAdsHandle(AdsPointer* target, AdsPointer* source) {
        return target;
    }
    internal static unsafe _Container_proxy* AllocateContainerProxy(AllocatorAdapter* allocator, ulong _Count) {
        if (_Count > 1152921504606846975ul) {
            acud();
        }
        ulong size = _Count * 16ul;
        void* block;
        if (size == 0ul) {
            block = null;
        } else if (size >= 4096ul) {
            block = acue(size);
        } else {
            block = @new(size);
        }
        return (_Container_proxy*)block;
    }
    internal static unsafe segment* DerefSegmentIterator(NativeBlob8Slot117* iterator) {
        return *(segment**)iterator;
    }
    internal static unsafe TopoDS_Edge* AllocateEdgeArray(AdrPointer* allocator, ulong _Count) {
        if (_Count > 768614336404564650ul) {
            acud();
        }
        ulong size = _Count * 24ul;
        void* block;
        if (size == 0ul) {
            block = null;
        } else if (size >= 4096ul) {
            block = acue(size);
        } else {
            block = @new(size);
        }
        return (TopoDS_Edge*)block;
    }
    internal static unsafe AdrPointer* ReturnAdr(AdrPointer* pointer) {
        return pointer;
    }
    internal static unsafe AdsPointer* ReturnAds2(AdsPointer* pointer) {
        return pointer;
    }
    internal static unsafe NativeBlob16Slot02* CastAefToAej(ComparatorPointer* pointer) {
        return (NativeBlob16Slot02*)pointer;
    }
    internal static unsafe ShapeComparator* CastAefToShapeComparator(ComparatorPointer* pointer) {
        return (ShapeComparator*)pointer;
    }
    internal static unsafe TopoDS_Shape* GetShapeFromAdp(ShapeHandleAdp* handle) {
        return (TopoDS_Shape*)(*(byte**)handle + 8);
    }
    /// <summary>
    /// Same 8-byte offset as GetShapeFromAdp; a null handle yields address 8.
    /// </summary>
    internal static unsafe TopoDS_Shape* GetShapeFromAdpHandle(ShapeHandleAdp* handle) {
        return (TopoDS_Shape*)(*(byte**)handle + 8);
    }
    /// <summary>
    /// Nulls only the first pointer slot and returns the container; whatever that slot referred to
    /// is not freed.
    /// </summary>
    internal static unsafe _Container_base12* ClearContainerBase12(_Container_base12* container) {
        *(void**)container = null;
        return container;
    }
    /// <summary>
    /// Returns the same fixed bound that AllocateEdgeArray checks, whatever the storage holds.
    /// </summary>
    internal static unsafe ulong MaxSizeAcs(FaceStorage* storage) {
        return 768614336404564650ul;
    }
    internal static unsafe ulong MaxSizeAcu(EdgeStorage* storage) {
        return 768614336404564650ul;
    }
    internal static unsafe ShapeComparator* CastAekToShapeComparator(Blob16Slot03* blob) {
        return (ShapeComparator*)blob;
    }
    internal static unsafe FaceTypeView* ViewAcsAsTd(FaceStorage* storage) {
        return (FaceTypeView*)storage;
    }
    internal static unsafe AdrPointer* ViewAcuAsAdr(EdgeStorage* storage) {
        return (AdrPointer*)storage;
    }
    internal static unsafe ulong MaxSizeAdr(AdrPointer* allocator) {
        return 768614336404564650ul;
    }
    internal static unsafe FaceTypeView* ViewAduAsTd(Blob40Slot07* blob) {
        return (FaceTypeView*)blob;
    }
    internal static unsafe AdrPointer* ViewAdvAsAdr(Blob40Slot06* blob) {
        return (AdrPointer*)blob;
    }
    internal static unsafe void NoOpSegmentRange(NativeBlob8Slot117* _First, NativeBlob8Slot117* _Last) {
    }
    /// <summary>
    /// Identical to ReleaseContainerProxy: a fixed 16-byte free, with the allocator not read.
    /// </summary>
    internal static unsafe void ReleaseContainerProxyAlt(AllocatorAdapter* _Al, _Container_proxy* _Ptr) {
        delete((void*)_Ptr, 16ul);
    }
    internal static unsafe _Container_proxy* ReturnContainerProxy(_Container_proxy* _Ptr) {
        return _Ptr;
    }
}
