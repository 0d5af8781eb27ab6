// Stand-in for the C++ standard library vector routines the native part calls (construct, append, empty, free, reserve, element access, range copy).

using System;

internal partial class Module1
{
	// A vector is three pointers: first element, end of the elements, end of the storage. In the x64
	// debug-iterator layout a pointer to a 16-byte proxy comes first and the three pointers start at byte 8;
	// that is the layout of FaceStorage and EdgeStorage (ReleaseFaceStorage / ReleaseEdgeStorage free the
	// 16-byte proxy at offset 0). The other vectors here keep the first-element pointer at offset 0
	// (GetWireAt, GetHandleAt, GetFirstShape, GetMaterialAnalysisAt read it there).

	/// <summary>Offset of the first-element pointer in a vector without a proxy.</summary>
	private const int VectorPlain = 0;

	/// <summary>Offset of the first-element pointer in a vector that starts with its proxy pointer.</summary>
	private const int VectorWithProxy = 8;

	/// <summary>Largest count of 24-byte elements (floor((2^64-1)/24)).</summary>
	private const ulong MaxCount24 = 768614336404564650ul;

	/// <summary>Largest count of 40-byte endPt elements (floor((2^64-1)/40)).</summary>
	private const ulong MaxEndPointCount = 461168601842738790ul;

	private static unsafe byte** VectorFields(void* vector, int head)
	{
		return (byte**)((byte*)vector + head);
	}

	/// <summary>
	/// The grown capacity: 1.5 times the old capacity, at least newSize, at most maxCount.
	/// </summary>
	private static ulong VectorGrowth(ulong newSize, ulong oldCapacity, ulong maxCount)
	{
		if (oldCapacity > maxCount - oldCapacity / 2ul)
		{
			return maxCount;
		}
		ulong geometric = oldCapacity + oldCapacity / 2ul;
		return geometric < newSize ? newSize : geometric;
	}

	/// <summary>
	/// First half of an append: the address where the new element is to be constructed. With spare capacity
	/// that is the end of the elements and newBuffer is null. Otherwise a larger buffer is allocated (size from
	/// VectorGrowth; a full vector goes to akxg, which reports the length error) and the slot is in the new
	/// buffer, so the old elements, which the source may be one of, stay alive until VectorCommitSlot moves
	/// them.
	/// </summary>
	private static unsafe byte* VectorSlot(void* vector, int head, ulong elementSize, ulong maxCount, out byte* newBuffer, out ulong newCapacity)
	{
		byte** fields = VectorFields(vector, head);
		if (fields[1] != fields[2])
		{
			newBuffer = null;
			newCapacity = 0ul;
			return fields[1];
		}
		ulong size = (ulong)(fields[1] - fields[0]) / elementSize;
		if (size >= maxCount)
		{
			akxg();
		}
		ulong capacity = (ulong)(fields[2] - fields[0]) / elementSize;
		newCapacity = VectorGrowth(size + 1ul, capacity, maxCount);
		newBuffer = StlAllocate(newCapacity, elementSize);
		return newBuffer + size * elementSize;
	}

	/// <summary>
	/// Second half of an append, once the element is constructed in the slot: advances the end of the
	/// elements, or, after a reallocation, moves the old elements bytewise into the new buffer (a move followed
	/// by the destruction of the source, which for these element types is a byte copy), frees the old buffer
	/// and takes the new.
	/// </summary>
	private static unsafe void VectorCommitSlot(void* vector, int head, ulong elementSize, byte* newBuffer, ulong newCapacity)
	{
		byte** fields = VectorFields(vector, head);
		if (newBuffer == null)
		{
			fields[1] += elementSize;
			return;
		}
		ulong bytes = (ulong)(fields[1] - fields[0]);
		if (bytes != 0ul)
		{
			Buffer.MemoryCopy(fields[0], newBuffer, bytes, bytes);
		}
		StlDeallocate(fields[0], (ulong)(fields[2] - fields[0]));
		fields[0] = newBuffer;
		fields[1] = newBuffer + bytes + elementSize;
		fields[2] = newBuffer + newCapacity * elementSize;
	}

	/// <summary>
	/// Appends a trivially copyable element: the elementSize bytes at value are copied in.
	/// </summary>
	private static unsafe void VectorPushBytes(void* vector, int head, ulong elementSize, ulong maxCount, void* value)
	{
		byte* newBuffer;
		ulong newCapacity;
		byte* slot = VectorSlot(vector, head, elementSize, maxCount, out newBuffer, out newCapacity);
		Buffer.MemoryCopy(value, slot, elementSize, elementSize);
		VectorCommitSlot(vector, head, elementSize, newBuffer, newCapacity);
	}

	/// <summary>
	/// The storage half of destroying a vector: frees the buffer and nulls the three pointers. The caller
	/// destroys the elements first.
	/// </summary>
	private static unsafe void VectorFreeStorage(void* vector, int head)
	{
		byte** fields = VectorFields(vector, head);
		StlDeallocate(fields[0], (ulong)(fields[2] - fields[0]));
		fields[0] = null;
		fields[1] = null;
		fields[2] = null;
	}

	/// <summary>
	/// Reallocation for a reserve: a buffer of exactly newCapacity elements, the old elements moved bytewise
	/// into it. A request not above the current capacity is left alone: the Reserve* callers (ReserveVector,
	/// ReservePairVector, ReserveWires, ReserveNativeVector) skip the newCapacity &gt; capacity test, and a
	/// smaller buffer would not hold the elements.
	/// </summary>
	private static unsafe void VectorReallocateExactly(void* vector, int head, ulong elementSize, ulong newCapacity)
	{
		byte** fields = VectorFields(vector, head);
		ulong capacity = (ulong)(fields[2] - fields[0]) / elementSize;
		if (newCapacity <= capacity)
		{
			return;
		}
		byte* newBuffer = StlAllocate(newCapacity, elementSize);
		ulong bytes = (ulong)(fields[1] - fields[0]);
		if (bytes != 0ul)
		{
			Buffer.MemoryCopy(fields[0], newBuffer, bytes, bytes);
		}
		StlDeallocate(fields[0], capacity * elementSize);
		fields[0] = newBuffer;
		fields[1] = newBuffer + bytes;
		fields[2] = newBuffer + newCapacity * elementSize;
	}

	/// <summary>
	/// Constructs an empty vector with a proxy: a 16-byte proxy (first word the vector, second word null)
	/// pointed to from offset 0, no elements.
	/// </summary>
	private static unsafe void VectorConstructWithProxy(void* vector)
	{
		void** proxy = (void**)@new(16ul);
		proxy[0] = vector;
		proxy[1] = null;
		*(void**)vector = proxy;
		byte** fields = VectorFields(vector, VectorWithProxy);
		fields[0] = null;
		fields[1] = null;
		fields[2] = null;
	}

	/// <summary>Destroys the 24-byte TopoDS shapes in [first, last), each with DestroyShape.</summary>
	private static unsafe void DestroyShapes(byte* first, byte* last)
	{
		for (byte* p = first; p < last; p += 24)
		{
			DestroyShape(null, (TopoDS_Shape*)p);
		}
	}

	/// <summary>Appends a copy of a 24-byte TopoDS shape (copy-constructed by ConstructShape).</summary>
	private static unsafe void PushShape(void* vector, int head, ulong maxCount, TopoDS_Shape* value)
	{
		byte* newBuffer;
		ulong newCapacity;
		byte* slot = VectorSlot(vector, head, 24ul, maxCount, out newBuffer, out newCapacity);
		ConstructShape(null, (TopoDS_Shape*)slot, value);
		VectorCommitSlot(vector, head, 24ul, newBuffer, newCapacity);
	}

	/// <summary>Empties a vector of 24-byte shapes: the shapes are destroyed, the buffer is kept.</summary>
	private static unsafe void ClearShapeVector(void* vector, int head)
	{
		byte** fields = VectorFields(vector, head);
		DestroyShapes(fields[0], fields[1]);
		fields[1] = fields[0];
	}

	/// <summary>Frees a vector of 24-byte shapes: the shapes are destroyed and the buffer is freed.</summary>
	private static unsafe void TidyShapeVector(void* vector, int head)
	{
		byte** fields = VectorFields(vector, head);
		DestroyShapes(fields[0], fields[1]);
		VectorFreeStorage(vector, head);
	}

	// Vector of TopoDS_Face (FaceStorage, proxy at offset 0)

	/// <summary>Constructs an empty face vector: proxy allocated, no elements.</summary>
	internal static unsafe void aexa(NativeInterop.FaceStorage* storage)
	{
		VectorConstructWithProxy(storage);
	}

	/// <summary>Empties the face vector: the faces are destroyed, the buffer is kept.</summary>
	internal static unsafe void aeyy(NativeInterop.FaceStorage* storage)
	{
		ClearShapeVector(storage, VectorWithProxy);
	}

	/// <summary>Destroys the faces and frees the buffer (ReleaseFaceStorage, which then frees the proxy).</summary>
	internal static unsafe void aeyx(NativeInterop.FaceStorage* storage)
	{
		TidyShapeVector(storage, VectorWithProxy);
	}

	/// <summary>Appends a copy of a face to the face vector.</summary>
	internal static unsafe void afcz(NativeInterop.FaceStorage* storage, TopoDS_Face* _Val)
	{
		PushShape(storage, VectorWithProxy, MaxSizeAcs(storage), (TopoDS_Shape*)_Val);
	}

	/// <summary>The face at an index: first-element pointer + 24 * index, no bounds check.</summary>
	internal static unsafe TopoDS_Face* afai(NativeInterop.FaceStorage* storage, ulong _Pos)
	{
		return (TopoDS_Face*)(VectorFields(storage, VectorWithProxy)[0] + _Pos * 24ul);
	}

	// Vector of TopoDS_Edge (EdgeStorage, proxy at offset 0)

	/// <summary>Constructs an empty edge vector: proxy allocated, no elements.</summary>
	internal static unsafe void aexj(NativeInterop.EdgeStorage* storage)
	{
		VectorConstructWithProxy(storage);
	}

	/// <summary>Empties the edge vector: the edges are destroyed, the buffer is kept.</summary>
	internal static unsafe void aezi(NativeInterop.EdgeStorage* storage)
	{
		ClearShapeVector(storage, VectorWithProxy);
	}

	/// <summary>Destroys the edges and frees the buffer (ReleaseEdgeStorage, which then frees the proxy).</summary>
	internal static unsafe void aezh(NativeInterop.EdgeStorage* storage)
	{
		TidyShapeVector(storage, VectorWithProxy);
	}

	/// <summary>Appends a copy of an edge to the edge vector.</summary>
	internal static unsafe void afdb(NativeInterop.EdgeStorage* storage, TopoDS_Edge* _Val)
	{
		PushShape(storage, VectorWithProxy, MaxSizeAcu(storage), (TopoDS_Shape*)_Val);
	}

	/// <summary>The edge at an index: first-element pointer + 24 * index, no bounds check.</summary>
	internal static unsafe TopoDS_Edge* afar(NativeInterop.EdgeStorage* storage, ulong _Pos)
	{
		return (TopoDS_Edge*)(VectorFields(storage, VectorWithProxy)[0] + _Pos * 24ul);
	}

	// Vector of TopoDS_Shape (ShapeVector)

	/// <summary>Appends a copy of a shape to the shape vector.</summary>
	internal static unsafe void PushShapeCopy(NativeInterop.ShapeVector* self, TopoDS_Shape* _Val)
	{
		PushShape(self, VectorPlain, MaxShapeCount(self), _Val);
	}

	/// <summary>
	/// Appends a shape moved into the shape vector: constructed through MoveShapeInto, which copies.
	/// </summary>
	internal static unsafe void PushShapeMove(NativeInterop.ShapeVector* self, TopoDS_Shape* _Val)
	{
		byte* newBuffer;
		ulong newCapacity;
		byte* slot = VectorSlot(self, VectorPlain, 24ul, MaxShapeCount(self), out newBuffer, out newCapacity);
		MoveShapeInto(null, (TopoDS_Shape*)slot, _Val);
		VectorCommitSlot(self, VectorPlain, 24ul, newBuffer, newCapacity);
	}

	/// <summary>
	/// Destroys the shape vector: shapes destroyed, buffer freed; the vector is left empty and usable, so
	/// this also serves to empty it.
	/// </summary>
	internal static unsafe void ClearShapes(NativeInterop.ShapeVector* self)
	{
		TidyShapeVector(self, VectorPlain);
	}

	// Vector of TopoDS_Shell (ShellList)

	/// <summary>Appends a copy of a shell, constructed through AssignShell.</summary>
	internal static unsafe void afpw(NativeInterop.ShellList* list, TopoDS_Shell* _Val)
	{
		byte* newBuffer;
		ulong newCapacity;
		byte* slot = VectorSlot(list, VectorPlain, 24ul, MaxShellCount(list), out newBuffer, out newCapacity);
		AssignShell(null, (TopoDS_Shell*)slot, _Val);
		VectorCommitSlot(list, VectorPlain, 24ul, newBuffer, newCapacity);
	}

	/// <summary>
	/// Frees the shell vector (ClearShells): shells destroyed through DestroyShellNode, buffer freed,
	/// vector left empty.
	/// </summary>
	internal static unsafe void afox(NativeInterop.ShellList* list)
	{
		byte** fields = VectorFields(list, VectorPlain);
		for (byte* p = fields[0]; p < fields[1]; p += 24)
		{
			DestroyShellNode(null, (TopoDS_Shell*)p);
		}
		VectorFreeStorage(list, VectorPlain);
	}

	// Vector of TopoDS_Wire (WireList)

	/// <summary>Appends a copy of a wire, constructed through AssignWireRange.</summary>
	internal static unsafe void afpz(NativeInterop.WireList* list, TopoDS_Wire* _Val)
	{
		byte* newBuffer;
		ulong newCapacity;
		byte* slot = VectorSlot(list, VectorPlain, 24ul, MaxWireCount(list), out newBuffer, out newCapacity);
		AssignWireRange(null, (TopoDS_Wire*)slot, _Val);
		VectorCommitSlot(list, VectorPlain, 24ul, newBuffer, newCapacity);
	}

	/// <summary>
	/// Frees the wire vector (ClearWires): wires destroyed through DestroyWireNode, buffer freed,
	/// vector left empty. (afpa(ulong) is the node deleter.)
	/// </summary>
	internal static unsafe void afpa(NativeInterop.WireList* list)
	{
		byte** fields = VectorFields(list, VectorPlain);
		for (byte* p = fields[0]; p < fields[1]; p += 24)
		{
			DestroyWireNode(null, (TopoDS_Wire*)p);
		}
		VectorFreeStorage(list, VectorPlain);
	}

	/// <summary>Reallocates the wire vector to exactly the requested capacity (ReserveWires).</summary>
	internal static unsafe void avhn(NativeInterop.WireList* self, ulong _Newcapacity)
	{
		VectorReallocateExactly(self, VectorPlain, 24ul, _Newcapacity);
	}

	// Vector of SDS2CutProfile (CutProfileList, 128-byte elements)

	/// <summary>
	/// Appends a copy of a cut profile, constructed through AssignCutProfile (afnh).
	/// </summary>
	internal static unsafe void afpt(NativeInterop.CutProfileList* list, Core.SDS2.SDS2CutProfile* _Val)
	{
		byte* newBuffer;
		ulong newCapacity;
		byte* slot = VectorSlot(list, VectorPlain, 128ul, MaxCutProfileCount(list), out newBuffer, out newCapacity);
		AssignCutProfile(null, (Core.SDS2.SDS2CutProfile*)slot, _Val);
		VectorCommitSlot(list, VectorPlain, 128ul, newBuffer, newCapacity);
	}

	/// <summary>
	/// Frees the cut-profile vector (ClearCutProfiles): profiles destroyed through DestroyCutProfile
	/// (afni), buffer freed, vector left empty.
	/// </summary>
	internal static unsafe void afow(NativeInterop.CutProfileList* list)
	{
		byte** fields = VectorFields(list, VectorPlain);
		for (byte* p = fields[0]; p < fields[1]; p += 128)
		{
			DestroyCutProfile(null, (Core.SDS2.SDS2CutProfile*)p);
		}
		VectorFreeStorage(list, VectorPlain);
	}

	// Vector of SDS2MaterialAnalysis pointers (AnalysisBase)

	/// <summary>Appends an analysis pointer: the pointer is stored, not owned.</summary>
	internal static unsafe void PushAnalysis(NativeInterop.AnalysisBase* analyses, Core.SDS2.SDS2MaterialAnalysis** _Val)
	{
		VectorPushBytes(analyses, VectorPlain, 8ul, MaxAnalysisCount(analyses), _Val);
	}

	/// <summary>
	/// Frees the analysis-pointer vector (ClearMaterialAnalysis): the buffer is freed, the analyses
	/// themselves are not owned; the vector is left empty.
	/// </summary>
	internal static unsafe void aflg(NativeInterop.AnalysisBase* vector)
	{
		VectorFreeStorage(vector, VectorPlain);
	}

	// Vectors of gp_Pnt (NativeHandle / PointVectorStorage) and of gp_Vec (VectorListStorage): 24-byte
	// trivially copyable elements.

	/// <summary>Appends a copy of a point to the point vector (PushPoint).</summary>
	internal static unsafe void EmplacePoint(NativeInterop.NativeHandle* self, gp_Pnt* _Val)
	{
		VectorPushBytes(self, VectorPlain, 24ul, MaxCount24, _Val);
	}

	/// <summary>Appends a copy of a gp_Vec to the gp_Vec vector (AddVectorToVector).</summary>
	internal static unsafe void PushVector(NativeInterop.VectorListStorage* vector, gp_Vec* _Right)
	{
		VectorPushBytes(vector, VectorPlain, 24ul, MaxCount24, _Right);
	}

	/// <summary>
	/// Copy-constructs a 24-byte point vector (ConstructSegment, ConstructHandle): target gets its own
	/// buffer of exactly source's size holding a copy of the points.
	/// </summary>
	internal static unsafe void adbl(NativeInterop.NativeHandle* target, NativeInterop.NativeHandle* source)
	{
		byte** from = VectorFields(source, VectorPlain);
		byte** to = VectorFields(target, VectorPlain);
		ulong bytes = (ulong)(from[1] - from[0]);
		byte* buffer = StlAllocate(bytes / 24ul, 24ul);
		if (bytes != 0ul)
		{
			Buffer.MemoryCopy(from[0], buffer, bytes, bytes);
		}
		to[0] = buffer;
		to[1] = buffer + bytes;
		to[2] = buffer + bytes;
	}

	/// <summary>The same routine as adbl, as AssignNativeHandle calls it: builds target as a copy.</summary>
	internal static unsafe void bdtm(NativeInterop.NativeHandle* target, NativeInterop.NativeHandle* source)
	{
		adbl(target, source);
	}

	/// <summary>Destroys a 24-byte point vector: frees its buffer.</summary>
	internal static unsafe void adgv(NativeInterop.NativeHandle* segment)
	{
		VectorFreeStorage(segment, VectorPlain);
	}

	// Vector of point vectors (VectorBase, 24-byte NativeHandle elements)

	/// <summary>Appends a copy of a NativeHandle, copy-constructed with adbl.</summary>
	internal static unsafe void avpu(NativeInterop.VectorBase* self, NativeInterop.NativeHandle* _Val)
	{
		byte* newBuffer;
		ulong newCapacity;
		byte* slot = VectorSlot(self, VectorPlain, 24ul, VectorMaxSize(self), out newBuffer, out newCapacity);
		adbl((NativeInterop.NativeHandle*)slot, _Val);
		VectorCommitSlot(self, VectorPlain, 24ul, newBuffer, newCapacity);
	}

	/// <summary>
	/// Destroys the vector of NativeHandle elements (ReleaseVector): each element destroyed with adgv, buffer
	/// freed. (akxh(ulong) is the Storage deleter.)
	/// </summary>
	internal static unsafe void akxh(NativeInterop.VectorBase* vector)
	{
		byte** fields = VectorFields(vector, VectorPlain);
		for (byte* p = fields[0]; p < fields[1]; p += 24)
		{
			adgv((NativeInterop.NativeHandle*)p);
		}
		VectorFreeStorage(vector, VectorPlain);
	}

	/// <summary>Reallocates the NativeHandle vector to exactly newCapacity elements (ReserveVector).</summary>
	internal static unsafe void akxi(NativeInterop.VectorBase* vector, ulong newCapacity)
	{
		VectorReallocateExactly(vector, VectorPlain, 24ul, newCapacity);
	}

	// Vector of edgeCenterlinePair (PairVector, 40-byte elements)

	/// <summary>Reallocates the pair vector to exactly the requested capacity (ReservePairVector).</summary>
	internal static unsafe void aoqo(NativeInterop.PairVector* self, ulong _Newcapacity)
	{
		VectorReallocateExactly(self, VectorPlain, 40ul, _Newcapacity);
	}

	// Range copies of pointer slots (one memmove of the bytes): the end of the written range is returned.

	/// <summary>Copies the TopoDS_Face* slots [first, last) to dest; returns dest + (last - first).</summary>
	internal static unsafe TopoDS_Face** afhx(TopoDS_Face** _First, TopoDS_Face** _Last, TopoDS_Face** _Dest)
	{
		memmove(_Dest, _First, (ulong)((byte*)_Last - (byte*)_First));
		return _Dest + (_Last - _First);
	}

	/// <summary>Copies the TopoDS_Edge* slots [first, last) to dest; returns dest + (last - first).</summary>
	internal static unsafe TopoDS_Edge** afia(TopoDS_Edge** _First, TopoDS_Edge** _Last, TopoDS_Edge** _Dest)
	{
		memmove(_Dest, _First, (ulong)((byte*)_Last - (byte*)_First));
		return _Dest + (_Last - _First);
	}

	/// <summary>Copies the endPt** slots [first, last) to dest; returns dest + (last - first).</summary>
	internal static unsafe eu.endPt*** CopyNodeSlotsUnchecked(eu.endPt*** _First, eu.endPt*** _Last, eu.endPt*** _Dest)
	{
		memmove(_Dest, _First, (ulong)((byte*)_Last - (byte*)_First));
		return _Dest + (_Last - _First);
	}

	// Vector routines whose element type (its copy, move or destruction) or layout the callers do not show.

	/// <summary>Appends a 144-byte segment to SegmentContainer; segment's copy is not known.</summary>
	internal static unsafe void afcs(NativeInterop.SegmentContainer* container, Core.SDS2.FacetedComplexCenterlineTools.segment* _Val)
	{
		throw new NotSupportedException("afcs");
	}

	/// <summary>Empties / destroys SegmentContainer; segment's destruction is not known.</summary>
	internal static unsafe void aezo(NativeInterop.SegmentContainer* container)
	{
		throw new NotSupportedException("aezo");
	}

	/// <summary>Appends a 72-byte EDGE to NativeRecord98; EDGE's copy is not known.</summary>
	internal static unsafe void afpp(NativeInterop.NativeRecord98* list, Core.SDS2.hn.__l2.EDGE* _Val)
	{
		throw new NotSupportedException("afpp");
	}

	/// <summary>Empties / destroys the EDGE vector; EDGE's destruction is not known.</summary>
	internal static unsafe void afos(NativeInterop.NativeRecord98* list)
	{
		throw new NotSupportedException("afos");
	}

	/// <summary>Appends an SDS2Location, constructed in place; its copy is not known.</summary>
	internal static unsafe void EmplaceLocation(NativeInterop.LocationVector* self, Core.SDS2.SDS2Location* _Val)
	{
		throw new NotSupportedException("EmplaceLocation");
	}

	/// <summary>Appends a vector of edgeCenterlinePair to the outer vector; the pair's copy is not known.</summary>
	internal static unsafe void PushPair(NativeInterop.EntryListBase* self, NativeInterop.PairVector* _Val)
	{
		throw new NotSupportedException("PushPair");
	}

	/// <summary>Empties the vector of edgeCenterlinePair vectors; the pair's destruction is not known.</summary>
	internal static unsafe void ClearEntries(NativeInterop.EntryListBase* self)
	{
		throw new NotSupportedException("ClearEntries");
	}

	/// <summary>Appends an edgeCenterlinePair; its copy is not known.</summary>
	internal static unsafe void aony(NativeInterop.PairVector* self, bb.edgeCenterlinePair* _Val)
	{
		throw new NotSupportedException("aony");
	}

	/// <summary>Destroys a vector of edgeCenterlinePair; the pair's destruction is not known.</summary>
	internal static unsafe void aolb(NativeInterop.PairVector* self)
	{
		throw new NotSupportedException("aolb");
	}

	/// <summary>Frees the outer vector of edgeCenterlinePair vectors (ReleaseEntryHolder).</summary>
	internal static unsafe void aolb(NativeInterop.EntryPool* pool)
	{
		throw new NotSupportedException("aolb");
	}

	/// <summary>Destroys the edgeCenterlinePair vectors in [first, last).</summary>
	internal static unsafe void bdzv(NativeInterop.PairVector* first, NativeInterop.PairVector* last)
	{
		throw new NotSupportedException("bdzv");
	}

	/// <summary>Destroys the SDS2Member vector (as destroying SDS2ExportData does): destroys the members.</summary>
	internal static unsafe void ReleaseMemberVector(NativeInterop.MemberVector* self)
	{
		DestroyExportMembers((Core.SDS2.SDS2ExportData*)self);
	}

	/// <summary>Destroys the SDS2Member vector (ReleaseMemberVector) as called from ReplaceExportData.</summary>
	internal static unsafe void amrr(NativeInterop.btv* self)
	{
		ReleaseMemberVector((NativeInterop.MemberVector*)self);
	}

	/// <summary>Appends a 64-byte Contour; its copy is not known.</summary>
	internal static unsafe void avpt(NativeInterop.ContourContainer* self, Core.FenneVan.Contour* _Val)
	{
		throw new NotSupportedException("avpt");
	}

	/// <summary>Destructor of the Contour container; Contour's destruction is not known.</summary>
	internal static unsafe void akre(NativeInterop.ContourContainer* container)
	{
		throw new NotSupportedException("akre");
	}

	/// <summary>Appends a 16-byte StorageHandle; what the handle holds (its copy) is not known.</summary>
	internal static unsafe void PushMaterial(NativeInterop.StorageBase* storage, NativeInterop.StorageHandle* material)
	{
		throw new NotSupportedException("PushMaterial");
	}

	/// <summary>Sets the StorageHandle storage (SetNodeListHead); which field and what ownership is not known.</summary>
	internal static unsafe void SetStorageHead(NativeInterop.StorageBase* storage, NativeInterop.StorageHandle* _Val)
	{
		throw new NotSupportedException("SetStorageHead");
	}

	/// <summary>
	/// Appends a copy of an endPt (NodeTraits: 40-byte elements, cap 461168601842738790 as
	/// MaxAllocatorCount). endPt (a gp_Pnt and scalars) is copied bytewise.
	/// </summary>
	internal static unsafe void AppendPoint(NativeInterop.NodeTraits* list, PointMerger.endPt* _Val)
	{
		VectorPushBytes(list, VectorPlain, 40ul, MaxEndPointCount, _Val);
	}

	/// <summary>Appends an endPt moved in: the same bytewise copy as AppendPoint.</summary>
	internal static unsafe void AppendPointTail(NativeInterop.NodeTraits* list, PointMerger.endPt* _Val)
	{
		VectorPushBytes(list, VectorPlain, 40ul, MaxEndPointCount, _Val);
	}

	/// <summary>
	/// Frees the endPt vector (ClearPointList): nothing to destroy, buffer freed, vector left empty.
	/// </summary>
	internal static unsafe void ClearPoints(NativeInterop.NodeTraits* list)
	{
		VectorFreeStorage(list, VectorPlain);
	}

	/// <summary>Exact-capacity reallocation of the vector ReserveVertices grows; element size not known.</summary>
	internal static unsafe void avcy(NativeInterop.VertexHolderPr* self, ulong _Newcapacity)
	{
		throw new NotSupportedException("avcy");
	}

	/// <summary>Exact-capacity reallocation of the vector ReserveNativeVector grows; element size not known.</summary>
	internal static unsafe void adse(NativeInterop.NativeVector* vector, ulong _Newcapacity)
	{
		throw new NotSupportedException("adse");
	}
}
