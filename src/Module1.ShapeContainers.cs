internal partial class Module1 {
    /// <summary>
    /// Returns its argument unchanged. Like the other Forward* helpers here, it only passes a
    /// pointer through and reads or writes no memory.
    /// </summary>
    internal static unsafe Core.SDS2.FacetedComplexCenterlineTools.segment* ForwardSegment(Core.SDS2.FacetedComplexCenterlineTools.segment* _Arg) {
        return _Arg;
    }
    internal static unsafe NativeInterop.AdsPointer* ForwardSegmentAllocator(NativeInterop.AdsPointer* _Arg) {
        return _Arg;
    }
    internal static unsafe Core.SDS2.FacetedComplexCenterlineTools.segment** ForwardSegmentPointerRef(Core.SDS2.FacetedComplexCenterlineTools.segment** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Reinterprets the wrapper's address as an edge without copying or checking anything. The
    /// result is only meaningful when the wrapper's storage begins with the edge.
    /// </summary>
    internal static unsafe TopoDS_Edge* CastToEdge(NativeInterop.EdgeValueWrapper* _Val) {
        return (TopoDS_Edge*)_Val;
    }
    internal static unsafe void AssignEdge(NativeInterop.AdrPointer* allocator, TopoDS_Edge* _Ptr, TopoDS_Edge* source) {
        // Copy-constructs the shape into the target's raw storage.
        acvx((TopoDS_Shape*)_Ptr, (TopoDS_Shape*)source);
    }
    internal static unsafe Core.SDS2.FacetedComplexCenterlineTools.segment* ForwardSegmentIter(Core.SDS2.FacetedComplexCenterlineTools.segment* _Ptr) {
        return _Ptr;
    }
    internal static unsafe NativeInterop.AebValueAeb* ForwardPointerHolder(NativeInterop.AebValueAeb* _Ptr) {
        return _Ptr;
    }
    /// <summary>
    /// Only affv is called on the holder. Unlike DeletePointerHolder, no memory is handed back
    /// here, so the holder's storage stays with whoever allocated it.
    /// </summary>
    internal static unsafe void ReleasePointerHolder(NativeInterop.CenterlineView* allocator, NativeInterop.AebValueAeb* _Ptr) {
        affv(_Ptr);
    }
    /// <summary>
    /// Guards the multiply. The limit is 2^60 − 1, the largest count whose product with 16 still
    /// fits in 64 bits (2^64 − 16), so any larger count reaches acud before the multiplication. For
    /// example, 4 elements give 64 bytes.
    /// </summary>
    internal static ulong ComputeSize16(ulong _Count) {
        if (_Count > 1152921504606846975ul) {
            acud();
        }
        return _Count * 16ul;
    }
    /// <summary>
    /// Reads the count through a long pointer and passes it on as an unsigned value. A negative
    /// count such as −1 therefore becomes 2^64 − 1 and fails the size guard in AllocateFaceArray.
    /// </summary>
    internal static unsafe TopoDS_Face** AllocateFaces(NativeInterop.AdyPointer* _Al, ulong* _Count) {
        return AllocateFaceArray(_Al, (ulong)(*(long*)_Count));
    }
    internal static unsafe TopoDS_Face** CopyFaces(TopoDS_Face** _First, TopoDS_Face** _Last, TopoDS_Face** _Dest) {
        return CopyFacesForward(_First, _Last, _Dest);
    }
    internal static unsafe TopoDS_Face** DerefFaceIter(TopoDS_Face*** _It) {
        return *_It;
    }
    /// <summary>
    /// Subtracts the two stored addresses and shifts right by 3, because each element is an 8-byte
    /// pointer; in C# the subtraction binds before the shift. Example: addresses 0x1000 and 0x1018
    /// are 24 bytes apart, giving 3 elements. A reversed pair gives −3, since the shift on a long
    /// keeps the sign.
    /// </summary>
    internal static unsafe long FaceIterDistance(TopoDS_Face*** _First, TopoDS_Face*** _Last) {
        return *(long*)_Last - *(long*)_First >> 3;
    }
    internal static unsafe TopoDS_Face** OffsetFaceIter(TopoDS_Face*** _It, long _Off) {
        return *_It;
    }
    /// <summary>
    /// Does nothing, so the face pointers in the range stay as they are and nothing they point to
    /// is touched.
    /// </summary>
    internal static unsafe void DestroyFaceRange(TopoDS_Face** _First, TopoDS_Face** _Last) {
    }
    /// <summary>
    /// Works like AllocateFaces but for edge pointers. The count is dereferenced once and passed by
    /// value to AllocateEdgeArray, where the size guard applies.
    /// </summary>
    internal static unsafe TopoDS_Edge** AllocateEdges(NativeInterop.AdzPointer* _Al, ulong* _Count) {
        return AllocateEdgeArray(_Al, (ulong)(*(long*)_Count));
    }
    internal static unsafe TopoDS_Edge** CopyEdges(TopoDS_Edge** _First, TopoDS_Edge** _Last, TopoDS_Edge** _Dest) {
        return CopyEdgesForward(_First, _Last, _Dest);
    }
    internal static unsafe TopoDS_Edge** DerefEdgeIter(TopoDS_Edge*** _It) {
        return *_It;
    }
    internal static unsafe long EdgeIterDistance(TopoDS_Edge*** _First, TopoDS_Edge*** _Last) {
        return *(long*)_Last - *(long*)_First >> 3;
    }
    internal static unsafe TopoDS_Edge** OffsetEdgeIter(TopoDS_Edge*** _It, long _Off) {
        return *_It;
    }
    internal static unsafe void DestroyEdgeRange(TopoDS_Edge** _First, TopoDS_Edge** _Last) {
    }
    internal static unsafe NativeInterop.NativeBlob16Slot02* ForwardNodeHolder(NativeInterop.NativeBlob16Slot02* _Val) {
        return _Val;
    }
    /// <summary>
    /// Runs affv on the holder first. Its 8 bytes are then released with delete only when bit 0 of
    /// flags is set; with flags 0 the storage stays with the caller. The holder address is returned
    /// in both cases, so when bit 0 was set it must not be dereferenced afterwards.
    /// </summary>
    internal static unsafe void* DeletePointerHolder(NativeInterop.AebValueAeb* holder, uint flags) {
        affv(holder);
        if ((flags & 1u) != 0u) {
            delete((void*)holder, 8ul);
        }
        return (void*)holder;
    }
    internal static unsafe TopoDS_Face** AllocateFaceArray(NativeInterop.AdyPointer* allocator, ulong _Count) {
        if (_Count > 2305843009213693951ul) {
            acud();
        }
        ulong size = _Count * 8ul;
        void* memory;
        if (size == 0ul) {
            memory = null;
        } else if (size >= 4096ul) {
            memory = acue(size);
        } else {
            memory = @new(size);
        }
        return (TopoDS_Face**)memory;
    }
    internal static unsafe TopoDS_Edge** AllocateEdgeArray(NativeInterop.AdzPointer* allocator, ulong _Count) {
        if (_Count > 2305843009213693951ul) {
            acud();
        }
        ulong size = _Count * 8ul;
        void* memory;
        if (size == 0ul) {
            memory = null;
        } else if (size >= 4096ul) {
            memory = acue(size);
        } else {
            memory = @new(size);
        }
        return (TopoDS_Edge**)memory;
    }
    /// <summary>
    /// No work is done for the range, so segments between first and last are not torn down here.
    /// </summary>
    internal static unsafe void DestroySegmentRange(NativeInterop.SegmentContainer* container, Core.SDS2.FacetedComplexCenterlineTools.segment* first, Core.SDS2.FacetedComplexCenterlineTools.segment* last) {
    }
    /// <summary>
    /// Returns the same element limit that AllocateSegmentArray and ComputeSegmentSize144 check
    /// before multiplying by 144. The reported and enforced maxima therefore agree;
    /// SegmentAllocatorMaxSize returns it as well.
    /// </summary>
    internal static unsafe ulong SegmentContainerMaxSize(NativeInterop.SegmentContainer* container) {
        return 128102389400760775ul;
    }
    /// <summary>
    /// Plain reinterpretation of the holder's address; nothing is read or copied.
    /// </summary>
    internal static unsafe NativeInterop.EntryRange2* CastToListHandle(NativeInterop.ListHolder* holder) {
        return (NativeInterop.EntryRange2*)holder;
    }
    internal static unsafe NativeInterop.AdsPointer* CastToSegmentAllocator(NativeInterop.SegmentContainer* container) {
        return (NativeInterop.AdsPointer*)container;
    }
    internal static unsafe ulong SegmentAllocatorMaxSize(NativeInterop.AdsPointer* allocator) {
        return 128102389400760775ul;
    }
    internal static unsafe NativeInterop.AdsPointer* CastToSegmentAllocatorWrapper(NativeInterop.Blob24Slot09* wrapper) {
        return (NativeInterop.AdsPointer*)wrapper;
    }
    internal static unsafe NativeInterop._Container_proxy* ForwardContainerProxy(NativeInterop._Container_proxy* _Val) {
        return _Val;
    }
    internal static unsafe NativeInterop._Container_base12** ForwardContainerBase(NativeInterop._Container_base12** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Dereferences the count and forwards it by value to AllocateSegmentArray, which applies the
    /// 144-byte sizing and the size guard.
    /// </summary>
    internal static unsafe Core.SDS2.FacetedComplexCenterlineTools.segment* AllocateSegments(NativeInterop.AdsPointer* _Al, ulong* _Count) {
        return AllocateSegmentArray(_Al, (ulong)(*(long*)_Count));
    }
    internal static unsafe Core.SDS2.FacetedComplexCenterlineTools.segment* DerefSegmentIter(Core.SDS2.FacetedComplexCenterlineTools.segment** _It) {
        return *_It;
    }
    internal static unsafe Core.SDS2.FacetedComplexCenterlineTools.segment* DerefSegmentIterConst(Core.SDS2.FacetedComplexCenterlineTools.segment** _It) {
        return *_It;
    }
    /// <summary>
    /// Does nothing for the iterator range; no element is visited.
    /// </summary>
    internal static unsafe void DestroyFaceIterRange(TopoDS_Face*** _First, TopoDS_Face*** _Last) {
    }
    internal static unsafe TopoDS_Face** CopyFacesForward(TopoDS_Face** _First, TopoDS_Face** _Last, TopoDS_Face** _Dest) {
        return afhx(_First, _Last, _Dest);
    }
    /// <summary>
    /// Copies the raw 8-byte pointer held by _UIt into _It, so both iterators then refer to the
    /// same element.
    /// </summary>
    internal static unsafe void AssignFaceIter(TopoDS_Face*** _It, TopoDS_Face*** _UIt) {
        *(long*)_It = *(long*)_UIt;
    }
    internal static unsafe TopoDS_Face** DerefFaceIterValue(TopoDS_Face*** _Val) {
        return *_Val;
    }
    internal static unsafe void DestroyEdgeIterRange(TopoDS_Edge*** _First, TopoDS_Edge*** _Last) {
    }
    internal static unsafe TopoDS_Edge** CopyEdgesForward(TopoDS_Edge** _First, TopoDS_Edge** _Last, TopoDS_Edge** _Dest) {
        return afia(_First, _Last, _Dest);
    }
    internal static unsafe void AssignEdgeIter(TopoDS_Edge*** _It, TopoDS_Edge*** _UIt) {
        *(long*)_It = *(long*)_UIt;
    }
    internal static unsafe TopoDS_Edge** DerefEdgeIterValue(TopoDS_Edge*** _Val) {
        return *_Val;
    }
    internal static unsafe void DestroyAetList(NativeInterop.NativeBlob16Slot36* list) {
    }
    internal static unsafe void DestroyAeuList(NativeInterop.NativeBlob16Slot37* list) {
    }
    internal static unsafe Core.SDS2.FacetedComplexCenterlineTools.segment* AllocateSegmentArray(NativeInterop.AdsPointer* allocator, ulong _Count) {
        if (_Count > 128102389400760775ul) {
            acud();
        }
        ulong size = _Count * 144ul;
        void* memory;
        if (size == 0ul) {
            memory = null;
        } else if (size >= 4096ul) {
            memory = acue(size);
        } else {
            memory = @new(size);
        }
        return (Core.SDS2.FacetedComplexCenterlineTools.segment*)memory;
    }
    internal static unsafe Core.SDS2.FacetedComplexCenterlineTools.segment** ForwardSegmentIterator(Core.SDS2.FacetedComplexCenterlineTools.segment** _Arg) {
        return _Arg;
    }
    internal static unsafe TopoDS_Face*** ForwardFaceIter(TopoDS_Face*** _Arg) {
        return _Arg;
    }
    internal static unsafe TopoDS_Edge*** ForwardEdgeIter(TopoDS_Edge*** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Computes the same byte size as AllocateSegmentArray, under the same guard, without
    /// allocating anything. For example, 3 segments give 432 bytes.
    /// </summary>
    internal static ulong ComputeSegmentSize144(ulong _Count) {
        if (_Count > 128102389400760775ul) {
            acud();
        }
        return _Count * 144ul;
    }
    internal static unsafe Core.SDS2.FacetedComplexCenterlineTools.segment** ForwardSegmentPointer(Core.SDS2.FacetedComplexCenterlineTools.segment** _Arg) {
        return _Arg;
    }
    internal static unsafe Core.SDS2.FacetedComplexCenterlineTools.segment* ForwardSegmentPtr(Core.SDS2.FacetedComplexCenterlineTools.segment* _Arg) {
        return _Arg;
    }
    internal static unsafe TopoDS_Face** ForwardFacePointer(TopoDS_Face** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Copies the 8-byte pointer value from source into _Obj. Only the pointer is copied, not the
    /// face it refers to; AssignEdgePointer does the same for edges.
    /// </summary>
    internal static unsafe void AssignFacePointer(TopoDS_Face** _Obj, TopoDS_Face** source) {
        *(long*)_Obj = *(long*)source;
    }
    internal static unsafe TopoDS_Edge** ForwardEdgePointer(TopoDS_Edge** _Arg) {
        return _Arg;
    }
    internal static unsafe void AssignEdgePointer(TopoDS_Edge** _Obj, TopoDS_Edge** source) {
        *(long*)_Obj = *(long*)source;
    }
    internal static unsafe TopoDS_Face** ForwardFaceValue(TopoDS_Face** _Val) {
        return _Val;
    }
    internal static unsafe TopoDS_Edge** ForwardEdgeValue(TopoDS_Edge** _Val) {
        return _Val;
    }
    /// <summary>
    /// Delegates the comparison to afjv. The MarshalAs attribute makes the bool cross interop as a
    /// single byte rather than the default four-byte form.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ShapesEqual(TopoDS_Shape* shape, TopoDS_Shape* theOther) {
        return afjv(shape, theOther);
    }
    internal static unsafe void DestroyContainerBase(NativeInterop._Container_base12* container) {
    }
    /// <summary>
    /// Two iterators are equal when the first 8 bytes of each match. No other field is compared.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(NCollection_BaseList.Iterator* iterator, NCollection_BaseList.Iterator* theIt) {
        return (byte)(*(long*)iterator == *(long*)theIt ? 1 : 0) != 0;
    }
    /// <summary>
    /// Performs the same 8-byte test as IteratorEquals; only the parameter name differs.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsOther(NCollection_BaseList.Iterator* iterator, NCollection_BaseList.Iterator* theOther) {
        return (byte)(*(long*)iterator == *(long*)theOther ? 1 : 0) != 0;
    }
    /// <summary>
    /// A handle counts as set when its first 8 bytes are nonzero. A stored null pointer gives
    /// false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasValue(ShapeHandleAdp* handle) {
        int result;
        if (*(long*)handle == 0L) {
            result = 0;
        } else {
            result = 1;
        }
        return (byte)result != 0;
    }
    /// <summary>
    /// Both casts rely on the gp_Ax2 layout: it begins with its main axis, and that axis begins
    /// with its location point. The same address can therefore be viewed as a point or as an axis
    /// without copying.
    /// </summary>
    internal static unsafe gp_Pnt* Ax2ToPnt(gp_Ax2* axis) {
        return (gp_Pnt*)axis;
    }
    internal static unsafe gp_Ax1* Ax2ToAx1(gp_Ax2* axis) {
        return (gp_Ax1*)axis;
    }
    /// <summary>
    /// The directions count as parallel when the angle from ayll is within the tolerance of either
    /// 0 or π, so opposite directions also pass. Example: with tolerance 0.01 and angle 3.14, π −
    /// 3.14 ≈ 0.0016, so the result is true. A NaN angle fails both comparisons and yields false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DirectionsParallel(gp_Dir* direction, gp_Dir* Other, double AngularTolerance) {
        int result;
        double angle = ayll(direction, Other);
        if (!(angle <= AngularTolerance) && !(3.141592653589793 - angle <= AngularTolerance)) {
            result = 0;
        } else {
            result = 1;
        }
        return (byte)result != 0;
    }
    /// <summary>
    /// Reinterprets the shape's address as the handle record at its start. HandleToTShape then
    /// reads that record's first 8 bytes as the TShape pointer.
    /// </summary>
    internal static unsafe opencascade.NativeRecord49* ShapeToHandle(TopoDS_Shape* shape) {
        return (opencascade.NativeRecord49*)shape;
    }
    /// <summary>
    /// Lets the node's first 8 bytes be read or written as a node pointer without copying the node.
    /// </summary>
    internal static unsafe NCollection_ListNode** ListNodeToPointer(NCollection_ListNode* node) {
        return (NCollection_ListNode**)node;
    }
    internal static unsafe TopoDS_TShape* HandleToTShape(opencascade.NativeRecord49* handle) {
        return *(TopoDS_TShape**)handle;
    }
    /// <summary>
    /// Compares only the stored pointers. Two handles are therefore equal exactly when they refer
    /// to the same object, not when two distinct objects happen to be equivalent.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HandlesEqual(opencascade.NativeRecord49* handle, opencascade.NativeRecord49* theHandle) {
        return (byte)(*(long*)handle == *(long*)theHandle ? 1 : 0) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LocationsEqual(TopLoc_Location* location, TopLoc_Location* Other) {
        return aylu(location, Other);
    }
    internal static Core.SDS2.SDS2PatchNote PatchNote1_5_6() {
        string notes;
        Core.SDS2.SDS2PatchNote note = new Core.SDS2.SDS2PatchNote();
        note.TargetVersion = new System.Version(1, 5, 6, 0);
        notes = "Fixed a tolerance issue with merging Straights and Bends. Now when creating a bent part Bend centerlines are re-created so the centerline is smooth from start to finish.";
        notes = notes + "\nFixed an issue with some faces being deformed and identified as cut faces, causing a cut along an entire side of the model.";
        note.Notes = notes;
        return note;
    }
    internal static Core.SDS2.SDS2PatchNote PatchNote1_5_7() {
        Core.SDS2.SDS2PatchNote note = new Core.SDS2.SDS2PatchNote();
        note.TargetVersion = new System.Version(1, 5, 7, 0);
        note.Notes = "Fixed check for flange-end edges on Angle and Channel.";
        return note;
    }
    internal static Core.SDS2.SDS2PatchNote PatchNote1_5_8() {
        Core.SDS2.SDS2PatchNote note = new Core.SDS2.SDS2PatchNote();
        note.TargetVersion = new System.Version(1, 5, 8, 0);
        note.Notes = "Fixed an issue with some bent-centerline model parts where some of the centerline was not important for the entire part so is getting discarded. In some cases this discarded portion can cause issues such as a discontinuity in the centerline.";
        return note;
    }
    internal static Core.SDS2.SDS2PatchNote PatchNote1_5_9() {
        Core.SDS2.SDS2PatchNote note = new Core.SDS2.SDS2PatchNote();
        note.TargetVersion = new System.Version(1, 5, 9, 0);
        note.Notes = "Fixed an issue where an end cut was not made properly from a failed boolean op. Now using the underlying faceted cut profile.";
        return note;
    }
    internal static Core.SDS2.SDS2PatchNote PatchNote1_6_0() {
        Core.SDS2.SDS2PatchNote note = new Core.SDS2.SDS2PatchNote();
        note.TargetVersion = new System.Version(1, 6, 0, 0);
        note.Notes = "Added support for SDS2 2023 (update to Python 3+).";
        return note;
    }
    internal static Core.SDS2.SDS2PatchNote PatchNote1_6_1() {
        Core.SDS2.SDS2PatchNote note = new Core.SDS2.SDS2PatchNote();
        note.TargetVersion = new System.Version(1, 6, 1, 0);
        note.Notes = "Fixed an issue with certain holes not being created properly.";
        return note;
    }
    internal static Core.SDS2.SDS2PatchNote PatchNote1_6_2() {
        Core.SDS2.SDS2PatchNote note = new Core.SDS2.SDS2PatchNote();
        note.TargetVersion = new System.Version(1, 6, 2, 0);
        note.Notes = "Fixed an issue with holes of diameter 0 causing parts to not import properly.";
        return note;
    }
    /// <summary>
    /// Appends three items in order, each after a newline, giving a three-line note for 1.6.3.0.
    /// </summary>
    internal static Core.SDS2.SDS2PatchNote PatchNote1_6_3() {
        string notes;
        Core.SDS2.SDS2PatchNote note = new Core.SDS2.SDS2PatchNote();
        note.TargetVersion = new System.Version(1, 6, 3, 0);
        notes = "Fixed a tolerance issue causing some cuts to fail.";
        notes = notes + "\nFixed an issue with the part centerline being skewed slightly on the end causing the part generation to fail.";
        notes = notes + "\nFixed an issue with some parts deforming after cutting.";
        note.Notes = notes;
        return note;
    }
    /// <summary>
    /// Assigns through bdoj on the shape views of both faces and returns target, so the call can be
    /// used inside a larger expression. Unlike AssignEdge, it does not use acvx.
    /// </summary>
    internal static unsafe TopoDS_Face* AssignFaceShape(TopoDS_Face* target, TopoDS_Face* source) {
        bdoj((TopoDS_Shape*)target, (TopoDS_Shape*)source);
        return target;
    }
    /// <summary>
    /// Reads the array address from the vector's first 8 bytes and adds _Pos × 8; for example,
    /// position 3 lands 24 bytes past the start. _Pos must be below the element count, because the
    /// offset is used as given.
    /// </summary>
    internal static unsafe Core.SDS2.SDS2MaterialAnalysis** GetMaterialAnalysisAt(NativeInterop.AnalysisBase* vector, ulong _Pos) {
        return (Core.SDS2.SDS2MaterialAnalysis**)((long)(_Pos * 8ul) + *(long*)vector);
    }
    internal static unsafe void ClearMaterialAnalysis(NativeInterop.AnalysisBase* vector) {
        aflg(vector);
    }
    internal static unsafe NativeInterop.AnalysisVector* CastToAff(NativeInterop.AnalysisBase* vector) {
        return (NativeInterop.AnalysisVector*)vector;
    }
    internal static unsafe NativeInterop.AnalysisVector* CastToAffFrom(NativeInterop.Blob24Slot15* source) {
        return (NativeInterop.AnalysisVector*)source;
    }
    internal static unsafe void DestroyMaterialAnalysisRange(Core.SDS2.SDS2MaterialAnalysis** _First, Core.SDS2.SDS2MaterialAnalysis** _Last, NativeInterop.AnalysisVector* _Al) {
    }
    internal static unsafe BooleanOps.NameFormatterHolder* ResetNameFormatter(BooleanOps.NameFormatterHolder* holder) {
        aeuk((Core.NameFormatter*)holder);
        return holder;
    }
    /// <summary>
    /// Forwards the same address to FreeUnmanaged.
    /// </summary>
    internal static unsafe void ReleaseAddress(void* theAddress) {
        FreeUnmanaged(theAddress);
    }
    /// <summary>
    /// Runs the five-step reset first and afnn afterwards. With this order, afnn sees the analysis
    /// only after afna, afnb, afne, afng and afnk have each been applied to it.
    /// </summary>
    internal static unsafe void ClearFacetedCutAnalysis(Core.SDS2.SDS2FacetedCutAnalysis* analysis) {
        ResetFacetedCutAnalysis(analysis);
        afnn(analysis);
    }
    internal static unsafe TopoDS_Wire* AssignWire(TopoDS_Wire* target, TopoDS_Wire* source) {
        bdoj((TopoDS_Shape*)target, (TopoDS_Shape*)source);
        return target;
    }
    /// <summary>
    /// Only acvi runs on the shell and its storage is not released. DeleteShell adds the release,
    /// controlled by its flags.
    /// </summary>
    internal static unsafe void DestroyShell(TopoDS_Shell* shell) {
        acvi((TopoDS_Shape*)shell);
    }
    /// <summary>
    /// Calls the five routines in a fixed order on the same analysis. ClearFacetedCutAnalysis
    /// relies on this finishing before it calls afnn.
    /// </summary>
    internal static unsafe void ResetFacetedCutAnalysis(Core.SDS2.SDS2FacetedCutAnalysis* analysis) {
        afna(analysis);
        afnb(analysis);
        afne(analysis);
        afng(analysis);
        afnk(analysis);
    }
    /// <summary>
    /// Negates the 8-byte equality test used by EqualIter, so for any pair of iterators exactly one
    /// of the two methods returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NotEqualIter(NativeInterop.NodeIterator* iterator, NativeInterop.NodeIterator* _Right) {
        return (byte)((byte)(*(long*)iterator == *(long*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualIter(NativeInterop.NodeIterator* iterator, NativeInterop.NodeIterator* _Right) {
        return (byte)(*(long*)iterator == *(long*)_Right ? 1 : 0) != 0;
    }
    /// <summary>
    /// Takes the node address stored in the iterator and adds 32 bytes, then views that address as
    /// a FaceCastSource. NodeValueOffset computes the same address, and CastToFace can then view it
    /// as a face.
    /// </summary>
    internal static unsafe NativeInterop.FaceCastSource* IterValueOffset(NativeInterop.NodeIterator* iterator) {
        return (NativeInterop.FaceCastSource*)(*(long*)iterator + 32L);
    }
    internal static unsafe void PushEdge(NativeInterop.NativeRecord98* list, Core.SDS2.hn.__l2.EDGE* _Val) {
        afpp(list, _Val);
    }
    internal static unsafe void ClearEdgeList(NativeInterop.NativeRecord98* list) {
        afos(list);
    }
    /// <summary>
    /// Stores the raw pointer first, then calls AcquireTransient only when the pointer is non-null.
    /// A null pointer leaves an empty handle and makes no call.
    /// </summary>
    internal static unsafe opencascade.NativeRecord50* AssignShellHandle(opencascade.NativeRecord50* handle, TopoDS_TShell* thePtr) {
        *(long*)handle = (long)thePtr;
        if (thePtr != null) {
            AcquireTransient((Standard_Transient*)thePtr);
        }
        return handle;
    }
    /// <summary>
    /// Follows the same steps as AssignShellHandle, for wire handles.
    /// </summary>
    internal static unsafe opencascade.NativeRecord53* AssignWireHandle(opencascade.NativeRecord53* handle, TopoDS_TWire* thePtr) {
        *(long*)handle = (long)thePtr;
        if (thePtr != null) {
            AcquireTransient((Standard_Transient*)thePtr);
        }
        return handle;
    }
    /// <summary>
    /// Stores the node address returned by afpr in the result iterator's first 8 bytes and returns
    /// that iterator, so the caller's iterator ends up at whatever node afpr produced.
    /// </summary>
    internal static unsafe NativeInterop.NodeIterator* FindFaceNode(NativeInterop.ShapeNodeSet* set, NativeInterop.NodeIterator* result, TopoDS_Face* _Keyval) {
        *(long*)result = (long)afpr(set, _Keyval);
        return result;
    }
    /// <summary>
    /// Copies the set's first 8 bytes into the iterator, so it refers to the node address the set
    /// holds there.
    /// </summary>
    internal static unsafe NativeInterop.NodeIterator* CopyNodeIter(NativeInterop.ShapeNodeSet* set, NativeInterop.NodeIterator* result) {
        *(long*)result = *(long*)set;
        return result;
    }
    /// <summary>
    /// Reads the list's first 8 bytes as a cut-profile pointer. DerefShell and DerefWire read their
    /// lists the same way.
    /// </summary>
    internal static unsafe Core.SDS2.SDS2CutProfile* DerefCutProfile(NativeInterop.CutProfileList* list) {
        return *(Core.SDS2.SDS2CutProfile**)list;
    }
    internal static unsafe void PushCutProfile(NativeInterop.CutProfileList* list, Core.SDS2.SDS2CutProfile* _Val) {
        afpt(list, _Val);
    }
    internal static unsafe void ClearCutProfiles(NativeInterop.CutProfileList* list) {
        afow(list);
    }
    internal static unsafe TopoDS_Shell* DerefShell(NativeInterop.ShellList* list) {
        return *(TopoDS_Shell**)list;
    }
    internal static unsafe void PushShell(NativeInterop.ShellList* list, TopoDS_Shell* _Val) {
        afpw(list, _Val);
    }
    internal static unsafe void ClearShells(NativeInterop.ShellList* list) {
        afox(list);
    }
    internal static unsafe TopoDS_Wire* DerefWire(NativeInterop.WireList* list) {
        return *(TopoDS_Wire**)list;
    }
    internal static unsafe void PushWire(NativeInterop.WireList* list, TopoDS_Wire* _Val) {
        afpz(list, _Val);
    }
    internal static unsafe void ClearWires(NativeInterop.WireList* list) {
        afpa(list);
    }
    /// <summary>
    /// Only the node pointer is stored; owner is not recorded. The iterator is therefore a single
    /// 8-byte value, which EqualIter and NotEqualIter compare.
    /// </summary>
    internal static unsafe NativeInterop.NodeIterator* InitNodeIter(NativeInterop.NodeIterator* iterator, NativeInterop.NativeBlock64Layout47* node, NativeInterop.NativeBlob16Slot04* owner) {
        *(long*)iterator = (long)node;
        return iterator;
    }
    internal static unsafe NativeInterop.FaceCastSource* ForwardNodeRef(NativeInterop.FaceCastSource* _Val) {
        return _Val;
    }
    internal static unsafe NativeInterop.FaceCastSource* NodeValueOffset(NativeInterop.NodeIterator* iterator) {
        return (NativeInterop.FaceCastSource*)(*(long*)iterator + 32L);
    }
    /// <summary>
    /// Like InitNodeIter, this stores only _Pnode; _Plist is not kept.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock8Layout111* InitListIter(NativeInterop.NativeBlock8Layout111* iterator, NativeInterop.NativeBlock64Layout47* _Pnode, NativeInterop.NativeBlob16Slot04* _Plist) {
        *(long*)iterator = (long)_Pnode;
        return iterator;
    }
    internal static unsafe NativeInterop.NativeBlob16Slot04* CastToAfs(NativeInterop.ShapeNodeSet* set) {
        return (NativeInterop.NativeBlob16Slot04*)set;
    }
    internal static unsafe NativeInterop.WireAllocator* CastToAfw(NativeInterop.WireList* list) {
        return (NativeInterop.WireAllocator*)list;
    }
    internal static unsafe NativeInterop.EdgeNodeAllocator* CastToAfx(NativeInterop.NativeRecord98* list) {
        return (NativeInterop.EdgeNodeAllocator*)list;
    }
    internal static unsafe NativeInterop.CutProfileAllocator* CastToAfy(NativeInterop.CutProfileList* list) {
        return (NativeInterop.CutProfileAllocator*)list;
    }
    internal static unsafe NativeInterop.ShellAllocator* CastToAfz(NativeInterop.ShellList* list) {
        return (NativeInterop.ShellAllocator*)list;
    }
    internal static unsafe NativeInterop.WireAllocator* CastToAfwFromAga(NativeInterop.Blob24Slot28* source) {
        return (NativeInterop.WireAllocator*)source;
    }
    internal static unsafe NativeInterop.EdgeNodeAllocator* CastToAfxFromAgb(NativeInterop.NativeRecord67* source) {
        return (NativeInterop.EdgeNodeAllocator*)source;
    }
    internal static unsafe NativeInterop.CutProfileAllocator* CastToAfyFromAgc(NativeInterop.Blob24Slot10* source) {
        return (NativeInterop.CutProfileAllocator*)source;
    }
    internal static unsafe NativeInterop.ShellAllocator* CastToAfzFromAgd(NativeInterop.Blob24Slot25* source) {
        return (NativeInterop.ShellAllocator*)source;
    }
    internal static unsafe opencascade.NativeRecord49* HandleFromWireHandle(opencascade.NativeRecord53* handle) {
        return (opencascade.NativeRecord49*)handle;
    }
    internal static unsafe opencascade.NativeRecord49* HandleFromShellHandle(opencascade.NativeRecord50* handle) {
        return (opencascade.NativeRecord49*)handle;
    }
    internal static unsafe Core.SDS2.hn.__l2.EDGE* ForwardEdgeNode(Core.SDS2.hn.__l2.EDGE* _Arg) {
        return _Arg;
    }
    internal static unsafe Core.SDS2.SDS2CutProfile* ForwardCutProfile(Core.SDS2.SDS2CutProfile* _Ptr) {
        return _Ptr;
    }
    internal static unsafe TopoDS_Shell* ForwardShell(TopoDS_Shell* _Ptr) {
        return _Ptr;
    }
    internal static unsafe TopoDS_Wire* ForwardWire(TopoDS_Wire* _Ptr) {
        return _Ptr;
    }
    internal static unsafe NativeInterop.WireList* ForwardWireHolder(NativeInterop.WireList* _Val) {
        return _Val;
    }
    internal static unsafe void SwapWireNoOp(NativeInterop.WireAllocator* _Left, NativeInterop.WireAllocator* _Right) {
    }
    internal static unsafe NativeInterop.WireAllocator* ForwardAfw(NativeInterop.WireAllocator* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Reads the old pointer before writing the new one, then returns the old one; reversing these
    /// steps would lose the previous value. Example: if _Val held A and _New_val held B, _Val ends
    /// as B and A is returned.
    /// </summary>
    internal static unsafe TopoDS_Wire* ExchangeWirePointer(TopoDS_Wire** _Val, void** _New_val) {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (TopoDS_Wire*)previous;
    }
    internal static unsafe NativeInterop.FaceCastSource* ForwardAfn(NativeInterop.FaceCastSource* _Val) {
        return _Val;
    }
    internal static unsafe NativeInterop.NativeBlob16Slot04* ForwardAfs(NativeInterop.NativeBlob16Slot04* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns target as is, without reading anything from source.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeInterop.WireAllocator* AssignAfwOperator(NativeInterop.WireAllocator* target, NativeInterop.WireAllocator* source) {
        return target;
    }
    internal static unsafe NativeInterop.EdgeNodeAllocator* ForwardAfx(NativeInterop.EdgeNodeAllocator* allocator) {
        return allocator;
    }
    internal static unsafe NativeInterop.CutProfileAllocator* ForwardAfy(NativeInterop.CutProfileAllocator* allocator) {
        return allocator;
    }
    internal static unsafe NativeInterop.ShellAllocator* ForwardAfz(NativeInterop.ShellAllocator* allocator) {
        return allocator;
    }
    internal static unsafe NativeInterop.WireAllocator* ForwardAfwOnly(NativeInterop.WireAllocator* allocator) {
        return allocator;
    }
    internal static unsafe Core.SDS2.hn.__l2.EDGE* ForwardEdgeNodeAlt(Core.SDS2.hn.__l2.EDGE* _Arg) {
        return _Arg;
    }
    internal static unsafe Core.SDS2.SDS2CutProfile* ForwardCutProfileAlt(Core.SDS2.SDS2CutProfile* _Arg) {
        return _Arg;
    }
    internal static unsafe TopoDS_Shell* ForwardShellAlt(TopoDS_Shell* _Arg) {
        return _Arg;
    }
    internal static unsafe TopoDS_Wire* ForwardWireAlt(TopoDS_Wire* _Arg) {
        return _Arg;
    }
    internal static unsafe NativeInterop.WireAllocator* ForwardAfwAlt(NativeInterop.WireAllocator* _Arg) {
        return _Arg;
    }
    internal static unsafe TopoDS_Wire** ForwardWirePointerRef(TopoDS_Wire** _Arg) {
        return _Arg;
    }
    internal static unsafe Core.SDS2.hn.__l2.EDGE* ForwardEdgePtr(Core.SDS2.hn.__l2.EDGE* _Ptr) {
        return _Ptr;
    }
    internal static unsafe Core.SDS2.SDS2CutProfile* ForwardCutProfilePtr(Core.SDS2.SDS2CutProfile* _Ptr) {
        return _Ptr;
    }
    /// <summary>
    /// Calls afni on the profile. Memory is released only in DeleteCutProfile.
    /// </summary>
    internal static unsafe void DestroyCutProfile(NativeInterop.CutProfileAllocator* allocator, Core.SDS2.SDS2CutProfile* _Ptr) {
        afni(_Ptr);
    }
    internal static unsafe TopoDS_Shell* ForwardShellPtr(TopoDS_Shell* _Ptr) {
        return _Ptr;
    }
    internal static unsafe void DestroyShellNode(NativeInterop.ShellAllocator* allocator, TopoDS_Shell* _Ptr) {
        acvi((TopoDS_Shape*)_Ptr);
    }
    internal static unsafe TopoDS_Wire* ForwardWirePtr(TopoDS_Wire* _Ptr) {
        return _Ptr;
    }
    internal static unsafe void DestroyWireNode(NativeInterop.WireAllocator* allocator, TopoDS_Wire* _Ptr) {
        acvi((TopoDS_Shape*)_Ptr);
    }
    /// <summary>
    /// Runs afni, then releases the profile's 128 bytes with delete only when bit 0 of flags is
    /// set. The address is returned either way.
    /// </summary>
    internal static unsafe void* DeleteCutProfile(Core.SDS2.SDS2CutProfile* profile, uint flags) {
        afni(profile);
        if ((flags & 1u) != 0u) {
            delete((void*)profile, 128ul);
        }
        return (void*)profile;
    }
    /// <summary>
    /// Runs acvi, then bit 0 of flags decides whether storage is released and bit 2 (value 4) picks
    /// how. With bit 2 clear it uses FreeUnmanaged; with bit 2 set it uses delete with 24 bytes.
    /// Examples: flags 1 leads to FreeUnmanaged, flags 5 to delete, and flags 0 or 4 release
    /// nothing.
    /// </summary>
    internal static unsafe void* DeleteShell(TopoDS_Shell* shell, uint flags) {
        acvi((TopoDS_Shape*)shell);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                FreeUnmanaged((void*)shell);
            } else {
                delete((void*)shell, 24ul);
            }
        }
        return (void*)shell;
    }
    /// <summary>
    /// Applies the same flag handling as DeleteShell after running acvi on the wire.
    /// </summary>
    internal static unsafe void* DeleteWire(TopoDS_Wire* wire, uint flags) {
        acvi((TopoDS_Shape*)wire);
        if ((flags & 1u) != 0u) {
            if ((flags & 4u) == 0u) {
                FreeUnmanaged((void*)wire);
            } else {
                delete((void*)wire, 24ul);
            }
        }
        return (void*)wire;
    }
    internal static unsafe void DestroyEdgeNodeRange(NativeInterop.NativeRecord98* list, Core.SDS2.hn.__l2.EDGE* first, Core.SDS2.hn.__l2.EDGE* last) {
    }
    /// <summary>
    /// Returns the same constant as MaxAfxCount, so the edge list and its allocator report one
    /// limit.
    /// </summary>
    internal static unsafe ulong MaxEdgeNodeCount(NativeInterop.NativeRecord98* list) {
        return 256204778801521550ul;
    }
    internal static unsafe Core.Comparators.ShapeComparator* CastToShapeComparator(NativeInterop.ShapeNodeSet* set) {
        return (Core.Comparators.ShapeComparator*)set;
    }
    internal static unsafe void DestroyCutProfileRange(NativeInterop.CutProfileList* list, Core.SDS2.SDS2CutProfile* first, Core.SDS2.SDS2CutProfile* last) {
    }
    /// <summary>
    /// Shares its value with MaxAfyCount.
    /// </summary>
    internal static unsafe ulong MaxCutProfileCount(NativeInterop.CutProfileList* list) {
        return 144115188075855871ul;
    }
    internal static unsafe void DestroyShellRange(NativeInterop.ShellList* list, TopoDS_Shell* first, TopoDS_Shell* last) {
    }
    /// <summary>
    /// MaxShellCount, MaxWireCount, MaxAfzCount and MaxAfwCount all return this same value.
    /// </summary>
    internal static unsafe ulong MaxShellCount(NativeInterop.ShellList* list) {
        return 768614336404564650ul;
    }
    internal static unsafe void DestroyWireRange(NativeInterop.WireList* list, TopoDS_Wire* first, TopoDS_Wire* last) {
    }
    internal static unsafe ulong MaxWireCount(NativeInterop.WireList* list) {
        return 768614336404564650ul;
    }
    internal static unsafe NativeInterop.EdgeNodeAllocator* CastToAfx2(NativeInterop.NativeRecord98* list) {
        return (NativeInterop.EdgeNodeAllocator*)list;
    }
    internal static unsafe ulong MaxAfxCount(NativeInterop.EdgeNodeAllocator* allocator) {
        return 256204778801521550ul;
    }
    internal static unsafe Core.Comparators.ShapeComparator* CastToShapeComparatorFromAgm(NativeInterop.Blob16Slot05* source) {
        return (Core.Comparators.ShapeComparator*)source;
    }
    internal static unsafe NativeInterop.CutProfileAllocator* CastToAfy2(NativeInterop.CutProfileList* list) {
        return (NativeInterop.CutProfileAllocator*)list;
    }
    internal static unsafe ulong MaxAfyCount(NativeInterop.CutProfileAllocator* allocator) {
        return 144115188075855871ul;
    }
    internal static unsafe NativeInterop.ShellAllocator* CastToAfz2(NativeInterop.ShellList* list) {
        return (NativeInterop.ShellAllocator*)list;
    }
    internal static unsafe ulong MaxAfzCount(NativeInterop.ShellAllocator* allocator) {
        return 768614336404564650ul;
    }
    internal static unsafe NativeInterop.WireAllocator* CastToAfw2(NativeInterop.WireList* list) {
        return (NativeInterop.WireAllocator*)list;
    }
    internal static unsafe ulong MaxAfwCount(NativeInterop.WireAllocator* allocator) {
        return 768614336404564650ul;
    }
    internal static unsafe NativeInterop.EdgeNodeAllocator* CastToAfx3(NativeInterop.NativeRecord67* source) {
        return (NativeInterop.EdgeNodeAllocator*)source;
    }
    internal static unsafe NativeInterop.CutProfileAllocator* CastToAfy3(NativeInterop.Blob24Slot10* source) {
        return (NativeInterop.CutProfileAllocator*)source;
    }
    internal static unsafe NativeInterop.ShellAllocator* CastToAfz3(NativeInterop.Blob24Slot25* source) {
        return (NativeInterop.ShellAllocator*)source;
    }
    internal static unsafe NativeInterop.WireAllocator* CastToAfw3(NativeInterop.Blob24Slot28* source) {
        return (NativeInterop.WireAllocator*)source;
    }
    /// <summary>
    /// Dereferences the count and calls the AllocateEdges overload that takes an EdgeNodeAllocator
    /// and the count by value.
    /// </summary>
    internal static unsafe Core.SDS2.hn.__l2.EDGE* AllocateEdgeNodes(NativeInterop.EdgeNodeAllocator* _Al, ulong* _Count) {
        return AllocateEdges(_Al, (ulong)(*(long*)_Count));
    }
    internal static unsafe Core.SDS2.hn.__l2.EDGE* DerefEdgeNode(Core.SDS2.hn.__l2.EDGE** _It) {
        return *_It;
    }
    internal static unsafe Core.SDS2.hn.__l2.EDGE* DerefEdgeNodeConst(Core.SDS2.hn.__l2.EDGE** _It) {
        return *_It;
    }
    /// <summary>
    /// Reinterprets a value address, such as the one from IterValueOffset, as a face without
    /// copying it.
    /// </summary>
    internal static unsafe TopoDS_Face* CastToFace(NativeInterop.FaceCastSource* _Val) {
        return (TopoDS_Face*)_Val;
    }
    /// <summary>
    /// Copies source into _Ptr through afnh.
    /// </summary>
    internal static unsafe void AssignCutProfile(NativeInterop.CutProfileAllocator* allocator, Core.SDS2.SDS2CutProfile* _Ptr, Core.SDS2.SDS2CutProfile* source) {
        afnh(_Ptr, source);
    }
    /// <summary>
    /// Dereferences the count and calls the overload of the same name that takes it by value; the
    /// two differ only in the count parameter.
    /// </summary>
    internal static unsafe Core.SDS2.SDS2CutProfile* AllocateCutProfiles(NativeInterop.CutProfileAllocator* _Al, ulong* _Count) {
        return AllocateCutProfiles(_Al, (ulong)(*(long*)_Count));
    }
    internal static unsafe Core.SDS2.SDS2CutProfile* DerefCutProfileIter(Core.SDS2.SDS2CutProfile** _It) {
        return *_It;
    }
    internal static unsafe Core.SDS2.SDS2CutProfile* DerefCutProfileIterConst(Core.SDS2.SDS2CutProfile** _It) {
        return *_It;
    }
    internal static unsafe void AssignShell(NativeInterop.ShellAllocator* allocator, TopoDS_Shell* _Ptr, TopoDS_Shell* source) {
        // Copy-constructs the shell into the target's raw storage.
        acvx((TopoDS_Shape*)_Ptr, (TopoDS_Shape*)source);
    }
    internal static unsafe TopoDS_Shell* AllocateShells(NativeInterop.ShellAllocator* _Al, ulong* _Count) {
        return AllocateShells(_Al, (ulong)(*(long*)_Count));
    }
    internal static unsafe TopoDS_Shell* DerefShellIter(TopoDS_Shell** _It) {
        return *_It;
    }
    internal static unsafe TopoDS_Shell* DerefShellIterConst(TopoDS_Shell** _It) {
        return *_It;
    }
    /// <summary>
    /// Constructs a copy of the wire in place through acvx, the same way AssignShell does for
    /// shells.
    /// </summary>
    internal static unsafe void AssignWireRange(NativeInterop.WireAllocator* allocator, TopoDS_Wire* _Ptr, TopoDS_Wire* source) {
        acvx((TopoDS_Shape*)_Ptr, (TopoDS_Shape*)source);
    }
    internal static unsafe TopoDS_Wire* AllocateWires(NativeInterop.WireAllocator* _Al, ulong* _Count) {
        return AllocateWires(_Al, (ulong)(*(long*)_Count));
    }
    internal static unsafe TopoDS_Wire* DerefWireIter(TopoDS_Wire** _It) {
        return *_It;
    }
    internal static unsafe TopoDS_Wire* DerefWireIterConst(TopoDS_Wire** _It) {
        return *_It;
    }
    /// <summary>
    /// Assigns through bdoj and returns target, matching AssignFaceShape and AssignWire.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe TopoDS_Shell* AssignShellOperator(TopoDS_Shell* target, TopoDS_Shell* source) {
        bdoj((TopoDS_Shape*)target, (TopoDS_Shape*)source);
        return target;
    }
}
