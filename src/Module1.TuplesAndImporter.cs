/*
 * Thin unsafe helpers over native memory make up this part of Module1, and each works only on the
 * pointers passed to it, with no shared state. Shape disposers run acvi on a block and delete its
 * 32 bytes only when bit 0 of the flags is set. Allocators reject counts whose byte size would
 * overflow 64 bits, return null for zero, and use acue from 4096 bytes up and @new below that.
 * One-word holders store a pointer in their first 8 bytes, and matching getters and exchange
 * helpers read or swap that word. The archive save helpers chain into one another, writing their
 * arguments strictly left to right. The bzn holder owns an SDS2ExportData pointer and is changed
 * through ReplaceExportData, MoveExportHolder, TakeExportData and SetExportHolder.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using bb;
using cereal;
using Core;
using Core.PelroRix;
using Core.Comparators;
using Core.SDS2;
using NativeInterop;

internal partial class Module1
{
	/// <summary>
	/// Runs acvi on the block viewed as a TopoDS_Shape, then frees its 32 bytes only if bit 0 of
	/// flags is set. With flags 0 the memory stays with the caller, and with flags 1 it is deleted.
	/// The same pointer is returned in both cases, so after a delete it must not be dereferenced.
	/// </summary>
	internal unsafe static void* DisposeShape(EdgeValueWrapper* shape, uint flags)
	{
		acvi((TopoDS_Shape*)shape);
		// Only the lowest bit is tested, so flags 2 behaves like 0 and flags 3 behaves like 1.
		if ((flags & unchecked(1u)) != 0u)
		{
			delete(shape, unchecked(32uL));
		}
		return shape;
	}

	/// <summary>
	/// Same teardown as DisposeShape, applied to an ItemRef block of the same 32-byte size.
	/// </summary>
	internal unsafe static void* DisposeEdgeShape(ItemRef* shape, uint flags)
	{
		acvi((TopoDS_Shape*)shape);
		if ((flags & unchecked(1u)) != 0u)
		{
			delete(shape, unchecked(32uL));
		}
		return shape;
	}

	/// <summary>
	/// Runs acvi without freeing anything, for storage the caller keeps or frees itself.
	/// DestroyEdgeShape does the same for ItemRef.
	/// </summary>
	internal unsafe static void DestroyShape(EdgeValueWrapper* shape)
	{
		acvi((TopoDS_Shape*)shape);
	}

	internal unsafe static void DestroyEdgeShape(ItemRef* shape)
	{
		acvi((TopoDS_Shape*)shape);
	}

	/// <summary>
	/// Returns _Val unchanged and never reads face.
	/// </summary>
	internal unsafe static TopoDS_Edge* FirstEdge(TopoDS_Edge* _Val, SDS2Face** face)
	{
		return _Val;
	}

	internal unsafe static void ConstructRange(EntryListBase* list, PairVector* first, PairVector* last)
	{
	}

	/// <summary>
	/// Ignores list and returns the same count limit that AllocateHandles checks before sizing
	/// 24-byte elements.
	/// </summary>
	internal unsafe static ulong MaxSize(EntryListBase* list)
	{
		return unchecked(768614336404564650uL);
	}

	internal unsafe static void CopyRange(PairVector* target, edgeCenterlinePair* first, edgeCenterlinePair* last)
	{
	}

	/// <summary>
	/// Allocates storage for _Count elements of 40 bytes each. The limit is the largest count whose
	/// byte size stays below 2^64: 461168601842738790 × 40 = 18446744073709551600. Any larger count
	/// calls acud before the multiplication, so the size cannot wrap around.
	/// </summary>
	internal unsafe static edgeCenterlinePair* AllocateCenterlinePairs(PairBuffer* allocator, ulong _Count)
	{
		if (_Count > unchecked(461168601842738790uL))
		{
			acud();
		}
		// Worked example: 100 elements need 4000 bytes and go to @new, while 103 elements need
		// 4120 bytes and go to acue.
		var size = _Count * unchecked(40uL);
		void* value;
		// A zero count returns null without allocating, so callers must treat null as a valid
		// empty buffer.
		if (size == 0uL)
		{
			value = (void*)0L;
		}
		else if (size >= 4096uL)
		{
			value = (void*)acue(size);
		}
		else
		{
			value = @new(size);
		}
		return (edgeCenterlinePair*)value;
	}

	/// <summary>
	/// Copies only the first 8 bytes of source, which is one pointer-sized word, into target. The
	/// rest of target is left as it was.
	/// </summary>
	internal unsafe static NativeBlock8Layout104* CopyPointer(PairCursor* source, NativeBlock8Layout104* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Reinterprets the pointer as another type, which moves no data. The As… helpers below work
	/// the same way.
	/// </summary>
	internal unsafe static NativeBlob16Slot05* AsCompareable(ItemVector* source)
	{
		return (NativeBlob16Slot05*)source;
	}

	internal unsafe static ShapeComparator* AsShapeComparator(ItemVector* source)
	{
		return (ShapeComparator*)source;
	}

	internal unsafe static ItemBuffer* Identity(ItemBuffer* source)
	{
		return source;
	}

	internal unsafe static FacetNodeBuffer* IdentityNode(FacetNodeBuffer* source)
	{
		return source;
	}

	internal unsafe static FacetBuffer* IdentityRange(FacetBuffer* source)
	{
		return source;
	}

	/// <summary>
	/// Views the block as a NativeRecord116 and hands it to aowm.
	/// </summary>
	internal unsafe static void ClearBase(NativeBlock16Layout88* source)
	{
		aowm((NativeRecord116*)source);
	}

	internal unsafe static EntryPool* AsCchHandle(EntryListBase* source)
	{
		return (EntryPool*)source;
	}

	/// <summary>
	/// Returns the same limit as AllocateHandles whatever the pool, so a size check against it
	/// agrees with the allocator.
	/// </summary>
	internal unsafe static ulong MaxAllocCount(EntryPool* pool)
	{
		return unchecked(768614336404564650uL);
	}

	internal unsafe static ShapeComparator* AsShapeComparatorView(Blob16Slot06* source)
	{
		return (ShapeComparator*)source;
	}

	/// <summary>
	/// Returns a fixed constant and ignores list. MaxNodeCountOf returns the same value.
	/// </summary>
	internal unsafe static ulong MaxNodeCount(ItemList* list)
	{
		return unchecked(288230376151711743uL);
	}

	internal unsafe static EntryPool* AsAllocHandle(Blob24Slot55* source)
	{
		return (EntryPool*)source;
	}

	internal unsafe static FacetNodeBuffer* AsNodePointer(ItemList* source)
	{
		return (FacetNodeBuffer*)source;
	}

	internal unsafe static ulong MaxNodeCountOf(FacetNodeBuffer* buffer)
	{
		return unchecked(288230376151711743uL);
	}

	internal unsafe static FacetNodeBuffer* AsNodePointerFrom(Blob16Slot26* source)
	{
		return (FacetNodeBuffer*)source;
	}

	internal unsafe static StandardCenterline** IdentityCenterlineRef(StandardCenterline** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the pointer stored at source and writes it into the first word of target. The tag
	/// argument is never read and only selects this overload. InitProfile, InitCenterline,
	/// InitStraightCenterline, InitBentCenterline and InitFacetedCutAnalysis follow the same
	/// pattern.
	/// </summary>
	internal unsafe static ClassifierSpan* InitModelClassifier(ClassifierSpan* target, _Zero_then_variadic_args_t tag, SDS2ModelClassifier** source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal unsafe static CutAnalysisArrayBase* InitProfile(CutAnalysisArrayBase* target, _Zero_then_variadic_args_t tag, Profile** source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal unsafe static NativeBlock8Layout25* IdentityHandle(NativeBlock8Layout25* _Arg)
	{
		return _Arg;
	}

	internal unsafe static AdlPointer* InitCenterline(AdlPointer* target, _Zero_then_variadic_args_t tag, StandardCenterline** source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal unsafe static ItemSpan* InitStraightCenterline(ItemSpan* target, _Zero_then_variadic_args_t tag, StandardStraightCenterline** source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal unsafe static ItemRange* InitBentCenterline(ItemRange* target, _Zero_then_variadic_args_t tag, StandardBentCenterline** source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal unsafe static PairCursor* IdentityPointer(PairCursor* _Arg)
	{
		return _Arg;
	}

	internal unsafe static PairCursor* IdentityPointerAlt(PairCursor* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeBlock8Layout104* IdentityWord(NativeBlock8Layout104* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ItemPair* InitFacetedCutAnalysis(ItemPair* target, _Zero_then_variadic_args_t tag, SDS2FacetedCutAnalysis** source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Forwards the object and the element to bdzv. DestroyRange does the same and ignores its
	/// pool.
	/// </summary>
	internal unsafe static void DestroyRangeElement(PairVector* _Obj, PairVector* element)
	{
		bdzv(_Obj, element);
	}

	/// <summary>
	/// Reads the count from *_Count as a 64-bit word and hands it to AllocateHandles. The 24-byte
	/// element size, the overflow check and the 4096-byte threshold all come from there.
	/// </summary>
	internal unsafe static PairVector* AllocateRange(EntryPool* _Al, ulong* _Count)
	{
		return AllocateHandles(_Al, (ulong)(*(long*)_Count));
	}

	internal unsafe static void DestroyRange(EntryPool* pool, PairVector* _Ptr, PairVector* element)
	{
		bdzv(_Ptr, element);
	}

	/// <summary>
	/// Dereferences one level: it loads the element pointer held in the iterator slot.
	/// DerefCenterlineIterator does the same for centerline pairs.
	/// </summary>
	internal unsafe static PairVector* DerefRangeIterator(PairVector** _It)
	{
		return (PairVector*)(*(long*)_It);
	}

	internal unsafe static edgeCenterlinePair* DerefCenterlineIterator(edgeCenterlinePair** _It)
	{
		return (edgeCenterlinePair*)(*(long*)_It);
	}

	internal unsafe static edgeCenterlinePair** IdentityCenterlineIterator(edgeCenterlinePair** _Arg)
	{
		return _Arg;
	}

	internal unsafe static TopoDS_Vertex* AsVertex(ItemRef* _Val)
	{
		return (TopoDS_Vertex*)_Val;
	}

	internal unsafe static NativeBlock64Layout48** IdentityVertexIterator(NativeBlock64Layout48** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the vertex's address, not a copy of the vertex, in the holder's first word, and
	/// VertexFromTuple reads it back. The vertex must therefore stay alive as long as the holder is
	/// used.
	/// </summary>
	internal unsafe static VertexHolder* InitVertexTuple(VertexHolder* target, TopoDS_Vertex* _This_arg)
	{
		*(long*)target = (long)_This_arg;
		return target;
	}

	internal unsafe static VertexHolder* IdentityVertexTuple(VertexHolder* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one pointer word from source into _Obj and leaves source unchanged, so both slots
	/// then refer to the same iterator target.
	/// </summary>
	internal unsafe static void AssignVertexIterator(NativeBlock64Layout48** _Obj, NativeBlock64Layout48** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static NativeBlock64Layout48** IdentityVertexIteratorRef(NativeBlock64Layout48** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the old value and stores the new one. For example, if *_Val holds A and *_New_val
	/// holds B, afterwards *_Val is B, *_New_val is still B, and A is returned. The other Exchange
	/// helpers follow the same rule.
	/// </summary>
	internal unsafe static NativeBlock64Layout48* ExchangeVertexIterator(NativeBlock64Layout48** _Val, NativeBlock64Layout48** _New_val)
	{
		var oldValue = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeBlock64Layout48*)oldValue;
	}

	internal unsafe static NativeBlock64Layout44* ExchangeFaceIterator(NativeBlock64Layout44** _Val, NativeBlock64Layout44** _New_val)
	{
		var oldValue = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeBlock64Layout44*)oldValue;
	}

	internal unsafe static void ReleaseFaceIterator(NativeBlock64Layout44** _Obj)
	{
	}

	/// <summary>
	/// Stores the address of the SDS2Location* slot, a pointer to a pointer. Reading back through
	/// LocationFromTuple therefore sees any later change made to that slot.
	/// </summary>
	internal unsafe static LocationHolder* InitLocationTuple(LocationHolder* target, SDS2Location** _This_arg)
	{
		*(long*)target = (long)_This_arg;
		return target;
	}

	internal unsafe static LocationHolder* IdentityLocationTuple(LocationHolder* _Arg)
	{
		return _Arg;
	}

	internal unsafe static FaceHolder* InitFaceTuple(FaceHolder* target, TopoDS_Face* _This_arg)
	{
		*(long*)target = (long)_This_arg;
		return target;
	}

	internal unsafe static FaceHolder* IdentityFaceTuple(FaceHolder* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeBlock64Layout45** IdentityHandleRef(NativeBlock64Layout45** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same one-word store as InitVertexTuple, holding a TopoDS_Edge address. EdgeFromTuple reads
	/// it back.
	/// </summary>
	internal unsafe static EdgeHolder* InitEdgeTuple(EdgeHolder* target, TopoDS_Edge* _This_arg)
	{
		*(long*)target = (long)_This_arg;
		return target;
	}

	internal unsafe static EdgeHolder* IdentityEdgeTuple(EdgeHolder* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignHandle(NativeBlock64Layout45** _Obj, NativeBlock64Layout45** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static NativeBlock64Layout45** IdentityHandleIterator(NativeBlock64Layout45** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the edge address in an EdgeRef, which EdgeFromPair reads back.
	/// </summary>
	internal unsafe static EdgeRef* InitEdgePair(EdgeRef* target, TopoDS_Edge* _This_arg)
	{
		*(long*)target = (long)_This_arg;
		return target;
	}

	internal unsafe static EdgeRef* IdentityEdgePair(EdgeRef* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps handle slots under the exchange rule of ExchangeVertexIterator.
	/// </summary>
	internal unsafe static NativeBlock64Layout45* ExchangeHandle(NativeBlock64Layout45** _Val, NativeBlock64Layout45** _New_val)
	{
		var oldValue = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeBlock64Layout45*)oldValue;
	}

	internal unsafe static NativeBlock64Layout48** IdentityVertexIteratorView(NativeBlock64Layout48** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeBlock64Layout44** IdentityFaceIteratorView(NativeBlock64Layout44** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeBlock64Layout44** IdentityFaceIteratorRef(NativeBlock64Layout44** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeBlock64Layout46* ExchangeEdgeIterator(NativeBlock64Layout46** _Val, NativeBlock64Layout46** _New_val)
	{
		var oldValue = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeBlock64Layout46*)oldValue;
	}

	internal unsafe static void ReleaseEdgeIterator(NativeBlock64Layout46** _Obj)
	{
	}

	internal unsafe static NativeBlock64Layout45** IdentityHandleView(NativeBlock64Layout45** _Val)
	{
		return _Val;
	}

	internal unsafe static cfh* IdentityShape(cfh* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs acvi on the element at _Ptr and releases no memory. The buffer argument is never read.
	/// </summary>
	internal unsafe static void DestroyShapeAt(FacetNodeBuffer* buffer, cfh* _Ptr)
	{
		acvi((TopoDS_Shape*)_Ptr);
	}

	/// <summary>
	/// Exchanges a face iterator slot, taking the new value from an untyped slot.
	/// </summary>
	internal unsafe static NativeBlock64Layout44* ExchangeFaceRaw(NativeBlock64Layout44** _Val, void** _New_val)
	{
		var oldValue = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeBlock64Layout44*)oldValue;
	}

	internal unsafe static NativeBlob16Slot05* IdentityComparable(NativeBlob16Slot05* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same flag-driven teardown as DisposeShape: acvi always runs, and the 32 bytes are deleted
	/// only when bit 0 is set.
	/// </summary>
	internal unsafe static void* DisposeShapeHandle(cfh* shape, uint flags)
	{
		acvi((TopoDS_Shape*)shape);
		if ((flags & unchecked(1u)) != 0u)
		{
			delete(shape, unchecked(32uL));
		}
		return shape;
	}

	internal unsafe static void DestroyShapeHandle(cfh* shape)
	{
		acvi((TopoDS_Shape*)shape);
	}

	internal unsafe static PairVector* AllocateHandles(EntryPool* pool, ulong _Count)
	{
		if (_Count > unchecked(768614336404564650uL))
		{
			acud();
		}
		var size = _Count * 24uL;
		void* value;
		if (size == 0uL)
		{
			value = (void*)0L;
		}
		else if (size >= 4096uL)
		{
			value = (void*)acue(size);
		}
		else
		{
			value = @new(size);
		}
		return (PairVector*)value;
	}

	internal unsafe static NativeBlob16Slot01* AsNodeHeader(ItemList* source)
	{
		return (NativeBlob16Slot01*)source;
	}

	internal unsafe static ShapeComparator* AsNodeComparator(ItemList* source)
	{
		return (ShapeComparator*)source;
	}

	internal unsafe static ShapeComparator* AsWireComparator(Blob16Slot02* source)
	{
		return (ShapeComparator*)source;
	}

	internal unsafe static SDS2ModelClassifier** IdentityModelClassifier(SDS2ModelClassifier** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Profile** IdentityProfile(Profile** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reinterprets the shape block as a TopoDS_Edge without checking what kind of shape it holds.
	/// </summary>
	internal unsafe static TopoDS_Edge* AsEdgeShape(cfh* _Val)
	{
		return (TopoDS_Edge*)_Val;
	}

	internal unsafe static NativeBlock64Layout44** IdentityFaceRef(NativeBlock64Layout44** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignFaceIterator(NativeBlock64Layout44** _Obj, NativeBlock64Layout44** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static NativeBlock64Layout44** IdentityFaceRefAlt(NativeBlock64Layout44** _Arg)
	{
		return _Arg;
	}

	internal unsafe static StandardCenterline** IdentityCenterlineRefAlt(StandardCenterline** _Arg)
	{
		return _Arg;
	}

	internal unsafe static StandardStraightCenterline** IdentityStraightRef(StandardStraightCenterline** _Arg)
	{
		return _Arg;
	}

	internal unsafe static StandardBentCenterline** IdentityBentRef(StandardBentCenterline** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeBlock40Layout38** IdentitySlotRef(NativeBlock40Layout38** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeBlock8Layout104* IdentityWordAlt(NativeBlock8Layout104* _Arg)
	{
		return _Arg;
	}

	internal unsafe static SDS2FacetedCutAnalysis** IdentityCutAnalysis(SDS2FacetedCutAnalysis** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PairVector* IdentityRangeElement(PairVector* _Val)
	{
		return _Val;
	}

	internal unsafe static edgeCenterlinePair* IdentityCenterlinePair(edgeCenterlinePair* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Behaves like InitVertexTuple. The _Exact_args_t tag only selects the overload, and the other
	/// …Exact initializers below work the same way.
	/// </summary>
	internal unsafe static VertexHolder* InitVertexTupleExact(VertexHolder* target, _Exact_args_t tag, TopoDS_Vertex* _This_arg)
	{
		*(long*)target = (long)_This_arg;
		return target;
	}

	internal unsafe static NativeBlock64Layout48** IdentityVertexIteratorExact(NativeBlock64Layout48** _Arg)
	{
		return _Arg;
	}

	internal unsafe static LocationHolder* InitLocationTupleExact(LocationHolder* target, _Exact_args_t tag, SDS2Location** _This_arg)
	{
		*(long*)target = (long)_This_arg;
		return target;
	}

	internal unsafe static FaceHolder* InitFaceTupleExact(FaceHolder* target, _Exact_args_t tag, TopoDS_Face* _This_arg)
	{
		*(long*)target = (long)_This_arg;
		return target;
	}

	internal unsafe static EdgeHolder* InitEdgeTupleExact(EdgeHolder* target, _Exact_args_t tag, TopoDS_Edge* _This_arg)
	{
		*(long*)target = (long)_This_arg;
		return target;
	}

	internal unsafe static NativeBlock64Layout45** IdentityHandleRefExact(NativeBlock64Layout45** _Arg)
	{
		return _Arg;
	}

	internal unsafe static EdgeRef* InitEdgePairExact(EdgeRef* target, _Exact_args_t tag, TopoDS_Edge* _This_arg)
	{
		*(long*)target = (long)_This_arg;
		return target;
	}

	internal unsafe static EdgeRef2* IdentityFaceKey(EdgeRef2* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs acvi on the key in place. The nodes argument is never read.
	/// </summary>
	internal unsafe static void DestroyFaceKeyAt(EntryNodes* nodes, EdgeRef2* _Ptr)
	{
		acvi((TopoDS_Shape*)_Ptr);
	}

	internal unsafe static PairBuffer* IdentityCenterlinePairAlloc(PairBuffer* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps a centerline-pair slot under the same exchange rule, taking the new value from an
	/// untyped slot.
	/// </summary>
	internal unsafe static edgeCenterlinePair* ExchangeCenterlinePair(edgeCenterlinePair** _Val, void** _New_val)
	{
		var oldValue = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (edgeCenterlinePair*)oldValue;
	}

	internal unsafe static NativeBlob16Slot01* IdentityNodeHeader(NativeBlob16Slot01* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Teardown for face keys: acvi always runs, and the 32 bytes are freed only when bit 0 of
	/// flags is set.
	/// </summary>
	internal unsafe static void* DisposeFaceKey(EdgeRef2* key, uint flags)
	{
		acvi((TopoDS_Shape*)key);
		if ((flags & unchecked(1u)) != 0u)
		{
			delete(key, unchecked(32uL));
		}
		return key;
	}

	internal unsafe static void DestroyFaceKey(EdgeRef2* key)
	{
		acvi((TopoDS_Shape*)key);
	}

	/// <summary>
	/// Writes the vertex address into the holder's first word. The InitLocationHolder,
	/// InitFaceHolder, InitEdgeHolder and InitEdgeHolderAlt helpers below do the same for their own
	/// types.
	/// </summary>
	internal unsafe static NativeBlob8Slot21* InitVertexHolder(NativeBlob8Slot21* target, TopoDS_Vertex* _Arg)
	{
		*(long*)target = (long)_Arg;
		return target;
	}

	/// <summary>
	/// Reads back the pointer stored by InitVertexTuple. It returns null if the holder was never
	/// set and holds zero.
	/// </summary>
	internal unsafe static TopoDS_Vertex* VertexFromTuple(VertexHolder* _Tuple)
	{
		return (TopoDS_Vertex*)(*(long*)_Tuple);
	}

	internal unsafe static NativeBlob8Slot16* InitLocationHolder(NativeBlob8Slot16* target, SDS2Location** _Arg)
	{
		*(long*)target = (long)_Arg;
		return target;
	}

	/// <summary>
	/// Returns the stored SDS2Location* slot address, not the location pointer inside that slot.
	/// </summary>
	internal unsafe static SDS2Location** LocationFromTuple(LocationHolder* _Tuple)
	{
		return (SDS2Location**)(*(long*)_Tuple);
	}

	internal unsafe static NativeBlob8Slot20* InitFaceHolder(NativeBlob8Slot20* target, TopoDS_Face* _Arg)
	{
		*(long*)target = (long)_Arg;
		return target;
	}

	internal unsafe static TopoDS_Face* FaceFromTuple(FaceHolder* _Tuple)
	{
		return (TopoDS_Face*)(*(long*)_Tuple);
	}

	internal unsafe static NativeBlob8Slot19* InitEdgeHolder(NativeBlob8Slot19* target, TopoDS_Edge* _Arg)
	{
		*(long*)target = (long)_Arg;
		return target;
	}

	internal unsafe static TopoDS_Edge* EdgeFromTuple(EdgeHolder* _Tuple)
	{
		return (TopoDS_Edge*)(*(long*)_Tuple);
	}

	internal unsafe static NativeBlob8Slot18* InitEdgeHolderAlt(NativeBlob8Slot18* target, TopoDS_Edge* _Arg)
	{
		*(long*)target = (long)_Arg;
		return target;
	}

	/// <summary>
	/// Reads back the edge pointer stored by InitEdgePair.
	/// </summary>
	internal unsafe static TopoDS_Edge* EdgeFromPair(EdgeRef* _Tuple)
	{
		return (TopoDS_Edge*)(*(long*)_Tuple);
	}

	internal unsafe static edgeCenterlinePair** IdentityCenterlinePairRef(edgeCenterlinePair** _Arg)
	{
		return _Arg;
	}

	internal unsafe static VertexHolder* IdentityVertexTupleAlt(VertexHolder* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LocationHolder* IdentityLocationTupleAlt(LocationHolder* _Arg)
	{
		return _Arg;
	}

	internal unsafe static FaceHolder* IdentityFaceTupleAlt(FaceHolder* _Arg)
	{
		return _Arg;
	}

	internal unsafe static EdgeHolder* IdentityEdgeTupleAlt(EdgeHolder* _Arg)
	{
		return _Arg;
	}

	internal unsafe static EdgeRef* IdentityEdgePairAlt(EdgeRef* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Allocates nothing and returns _Where unchanged, ignoring size. The caller supplies the
	/// storage.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, __clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reads the first 4 bytes of the hole as an int and casts them to SDS2HoleType. There is no
	/// range check, so a value outside the enum passes through unchanged.
	/// </summary>
	internal unsafe static SDS2HoleType HoleType(SDS2Hole* hole)
	{
		return unchecked((SDS2HoleType)(*(int*)hole));
	}

	/// <summary>
	/// apds fills the caller's center point. The same pointer is returned so the call can be used
	/// inside an expression.
	/// </summary>
	internal unsafe static gp_Pnt* HoleCenter(SDS2Hole* hole, gp_Pnt* center)
	{
		apds(hole, center);
		return center;
	}

	internal unsafe static ks* IdentityKeyIterator(ks* _It)
	{
		return _It;
	}

	internal unsafe static ks* IdentityKeyRef(ks* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ks* IdentityKeyIteratorAlt(ks* _It)
	{
		return _It;
	}

	internal unsafe static cfq* IdentityArchiveNode(cfq* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes head with aodh, then the rest through the SaveArchiveLinks chain. Tracing the calls,
	/// the full order is head, then b, c, d and e by apex, then f by apfq, then h, i and k by apex.
	/// Reordering the parameters changes the archive layout.
	/// </summary>
	internal unsafe static void SaveArchiveNodes(ArchiveBase* archive, cbt* head, cfq* b, cfq* c, cfq* d, cfq* e, ArchiveBody* f, cfq* h, cfq* i, cfq* k)
	{
		aodh(archive, head);
		SaveArchiveLinks(archive, b, c, d, e, f, h, i, k);
	}

	/// <summary>
	/// Swaps the two pointers, not the characters they point to. Both strings keep their storage.
	/// </summary>
	internal unsafe static void SwapStrings(sbyte** _Left, sbyte** _Right)
	{
		var sByte = *(long*)_Left;
		*(long*)_Left = (long)(*(long*)_Right);
		*(long*)_Right = (long)sByte;
	}

	/// <summary>
	/// Writes head with apex and passes the rest on to SaveArchiveRecords, which continues the same
	/// left-to-right order.
	/// </summary>
	internal unsafe static void SaveArchiveLinks(ArchiveBase* archive, cfq* head, cfq* b, cfq* c, cfq* d, ArchiveBody* e, cfq* f, cfq* h, cfq* i)
	{
		apex(archive, head);
		SaveArchiveRecords(archive, b, c, d, e, f, h, i);
	}

	internal unsafe static sbyte** IdentityStringRef(sbyte** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the address held in the buffer's first word and calls acvg only when it is non-zero.
	/// An empty buffer is a no-op.
	/// </summary>
	internal unsafe static void FreeBuffer(bir* buffer)
	{
		var address = (ulong)(*(long*)buffer);
		if (address != 0uL)
		{
			acvg((void*)address);
		}
	}

	/// <summary>
	/// Writes head and b with apex, then continues through SaveArchiveBlock.
	/// </summary>
	internal unsafe static void SaveArchiveRecords(ArchiveBase* archive, cfq* head, cfq* b, cfq* c, ArchiveBody* d, cfq* e, cfq* f, cfq* h)
	{
		apex(archive, head);
		apex(archive, b);
		SaveArchiveBlock(archive, c, d, e, f, h);
	}

	internal unsafe static void SaveNodeNoOp(XMLOutputArchive* archive, cfq* node)
	{
	}

	internal unsafe static void SaveNodeTailNoOp(XMLOutputArchive* archive, cfq* node)
	{
	}

	internal unsafe static void LoadNodeNoOp(XMLInputArchive* archive, cfq* node)
	{
	}

	internal unsafe static void LoadNodeTailNoOp(XMLInputArchive* archive, cfq* node)
	{
	}

	/// <summary>
	/// Writes head with apex, then continues through SaveArchiveBlock. The overall order is head,
	/// b, c as a body, then d, e and f.
	/// </summary>
	internal unsafe static void SaveArchiveGroup(ArchiveBase* archive, cfq* head, cfq* b, ArchiveBody* c, cfq* d, cfq* e, cfq* f)
	{
		apex(archive, head);
		SaveArchiveBlock(archive, b, c, d, e, f);
	}

	/// <summary>
	/// Writes the first entry with apex and the ArchiveBody with apfq, then finishes with three
	/// apex writes through SaveArchiveTriple.
	/// </summary>
	internal unsafe static void SaveArchiveBlock(ArchiveBase* archive, cfq* head, ArchiveBody* b, cfq* c, cfq* d, cfq* e)
	{
		apex(archive, head);
		apfq(archive, b);
		SaveArchiveTriple(archive, c, d, e);
	}

	/// <summary>
	/// Starts with the body through apfq, then writes the three remaining entries through
	/// SaveArchiveTriple.
	/// </summary>
	internal unsafe static void SaveArchiveTail(ArchiveBase* archive, ArchiveBody* head, cfq* b, cfq* c, cfq* d)
	{
		apfq(archive, head);
		SaveArchiveTriple(archive, b, c, d);
	}

	internal unsafe static void SaveArchiveTriple(ArchiveBase* archive, cfq* head, cfq* b, cfq* c)
	{
		apex(archive, head);
		apex(archive, b);
		apex(archive, c);
	}

	internal unsafe static void SaveDouble(XMLOutputArchive* ar, double* value)
	{
		ahdu(ar);
		apgc(ar);
	}

	internal unsafe static void LoadDouble(XMLInputArchive* ar, double* value)
	{
		ahec(ar);
	}

	internal unsafe static void LoadDoubleAlt(XMLInputArchive* ar, double* value)
	{
		ahed(ar);
	}

	internal unsafe static void LoadNodeMarker(XMLInputArchive* archive, ArchiveBody* body)
	{
	}

	internal unsafe static void LoadNodeMarkerAlt(XMLInputArchive* archive, ArchiveBody* body)
	{
	}

	internal unsafe static void SaveArchivePair(ArchiveBase* archive, cfq* head, cfq* b)
	{
		apex(archive, head);
		apex(archive, b);
	}

	internal unsafe static void SaveDoubleValue(XMLOutputArchive* ar, double* t)
	{
		apgd(ar, t);
	}

	internal unsafe static void LoadDoubleValue(XMLInputArchive* ar, double* t)
	{
		ahef(ar, t);
	}

	internal unsafe static void LoadStringHeader(XMLInputArchive* ar, KeyValue* value)
	{
		ahec(ar);
	}

	internal unsafe static void LoadStringTail(XMLInputArchive* ar, KeyValue* value)
	{
		ahed(ar);
	}

	internal unsafe static void LoadString(XMLInputArchive* ar, KeyValue* str)
	{
		apdy(ar, str);
	}

	/// <summary>
	/// Calls apgj on the iterator in place and returns it, so the call can be chained.
	/// </summary>
	internal unsafe static ks* ClearKeyIterator(ks* iterator)
	{
		apgj(iterator);
		return iterator;
	}

	/// <summary>
	/// Defined as the exact negation of apgo, so for any pair KeyNotEquals and KeyEquals always
	/// give opposite answers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool KeyNotEquals(ks* _Left, ks* _Right)
	{
		return !apgo(_Left, _Right);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool KeyEquals(ks* _Left, ks* _Right)
	{
		return apgo(_Left, _Right);
	}

	internal unsafe static void EraseKeyRange(ks* _First, ks* _Last)
	{
	}

	/// <summary>
	/// Stores the hole's address in the builder's first word. The hole is not copied, so it must
	/// outlive the builder's use of it.
	/// </summary>
	internal unsafe static void SetBuilderHole(SDS2HoleModelBuilder* builder, SDS2Hole* hole)
	{
		*(long*)builder = (long)hole;
	}

	internal unsafe static void ReleaseInputBase(cereal.detail.InputArchiveBase* archive)
	{
	}

	internal unsafe static void ReleaseInputBaseAlt(cereal.detail.InputArchiveBase* archive)
	{
	}

	/// <summary>
	/// Calls apii on the list viewed as an ate and returns the same pointer.
	/// </summary>
	internal unsafe static atd* ResetNodeList(atd* list)
	{
		apii((ate*)list);
		return list;
	}

	/// <summary>
	/// Tears down the list through DestroyNodeHeader, using the same memory viewed as an ate.
	/// </summary>
	internal unsafe static void DestroyNodeList(atd* list)
	{
		DestroyNodeHeader((ate*)list);
	}

	/// <summary>
	/// Zeroes the export-data word. ImporterIsEmpty then returns true and ImporterExportData
	/// returns null, and nothing that was held is released here.
	/// </summary>
	internal unsafe static SDS2Importer* ResetImporter(SDS2Importer* importer)
	{
		*(long*)importer = 0L;
		return importer;
	}

	/// <summary>
	/// Checks the importer's first word through the bzn view: the result is true when that word is
	/// zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ImporterIsEmpty(SDS2Importer* importer)
	{
		return !ExportHolderNotNull((bzn*)importer, (void*)0L);
	}

	/// <summary>
	/// Returns the stored export-data pointer, possibly null, and leaves the importer unchanged.
	/// </summary>
	internal unsafe static SDS2ExportData* ImporterExportData(SDS2Importer* importer)
	{
		return (SDS2ExportData*)(*(long*)importer);
	}

	/// <summary>
	/// apiv runs first, while the proxy pointer is still in the header. Then the pointer is read,
	/// the header word is set to zero, and the 16-byte proxy is deleted, so the header never refers
	/// to freed memory.
	/// </summary>
	internal unsafe static void DestroyNodeHeader(ate* header)
	{
		apiv(header);
		var proxy = *(_Container_proxy**)header;
		*(long*)header = 0L;
		delete(proxy, unchecked(16uL));
	}

	/// <summary>
	/// Returns the character pointer held in the first word, without copying.
	/// </summary>
	internal unsafe static sbyte* StringBuffer(atx* text)
	{
		return (sbyte*)(*(long*)text);
	}

	internal unsafe static void SetStringBuffer(atx* text, sbyte* _Val)
	{
		apks(text, _Val);
	}

	internal unsafe static void ClearStringBuffer(atx* text)
	{
		apiw(text);
	}

	internal unsafe static void ClearSlotA(aub* slot)
	{
		apiy(slot);
	}

	internal unsafe static void ClearSlotB(auc* slot)
	{
		apiz(slot);
	}

	internal unsafe static void ClearSlotC(aud* slot)
	{
		apjb(slot);
	}

	internal unsafe static void ClearSlotD(aue* slot)
	{
		apjc(slot);
	}

	/// <summary>
	/// Reads the SDS2ExportData pointer that a bzn holder keeps in its first word. Ownership does
	/// not change.
	/// </summary>
	internal unsafe static SDS2ExportData* ExportDataHolder(bzn* holder)
	{
		return (SDS2ExportData*)(*(long*)holder);
	}

	/// <summary>
	/// Releases and clears the current data through ReplaceExportData with null. The second
	/// argument is never read.
	/// </summary>
	internal unsafe static bzn* ResetExportHolder(bzn* holder, void* unused)
	{
		ReplaceExportData(holder, (SDS2ExportData*)0L);
		return holder;
	}

	/// <summary>
	/// Stores the new pointer first, then tears down the old one: amrr runs, then its 24 bytes are
	/// deleted. If the old value is null, nothing is freed. The new pointer must differ from the
	/// held one, because the old value is freed after the store.
	/// </summary>
	internal unsafe static void ReplaceExportData(bzn* holder, SDS2ExportData* _Ptr)
	{
		var sDS2ExportDataPointer = (SDS2ExportData*)(*(long*)holder);
		*(long*)holder = (long)_Ptr;
		if (sDS2ExportDataPointer != null)
		{
			amrr((btv*)sDS2ExportDataPointer);
			delete(sDS2ExportDataPointer, unchecked(24uL));
		}
	}

	internal unsafe static NxPointer* AsNodeBase(atx* text)
	{
		return (NxPointer*)text;
	}

	internal unsafe static avm* AsVectorView(Blob24Slot40* source)
	{
		return (avm*)source;
	}

	internal unsafe static avp* AsSlotView(auc* source)
	{
		return (avp*)source;
	}

	internal unsafe static avo* IdentityRangeView(avo* source)
	{
		return source;
	}

	internal unsafe static avs* IdentitySpanView(avs* source)
	{
		return source;
	}

	/// <summary>
	/// Writes 0.0f into the holder's first 4 bytes and returns the holder.
	/// </summary>
	internal unsafe static NativeBlob4Slot29* ZeroFloatHolder(NativeBlob4Slot29* holder)
	{
		*(float*)holder = 0f;
		return holder;
	}

	internal unsafe static NxPointer* AsNodeBaseAlt(Blob24Slot32* source)
	{
		return (NxPointer*)source;
	}

	internal unsafe static float* AsFloatPointer(atl* source)
	{
		return (float*)source;
	}

	internal unsafe static avp* AsSlotViewAlt(Blob16Slot15* source)
	{
		return (avp*)source;
	}

	/// <summary>
	/// Copies one pointer word from the slot into the arm target.
	/// </summary>
	internal unsafe static arm* CopySlotToArm(auc* source, arm* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal unsafe static float* AsFloatPointerAlt(atk* source)
	{
		return (float*)source;
	}

	/// <summary>
	/// Stores the node pointer in the first word and never reads list. InitNodeLink does the same
	/// for ayk.
	/// </summary>
	internal unsafe static arm* InitArmNode(arm* target, axr* node, axs* list)
	{
		*(long*)target = (long)node;
		return target;
	}

	internal unsafe static ayk* InitNodeLink(ayk* target, axr* _Pnode, axs* _Plist)
	{
		*(long*)target = (long)_Pnode;
		return target;
	}

	internal unsafe static arm* AllocateArm(avm* allocator, ulong _Count)
	{
		if (_Count > unchecked(2305843009213693951uL))
		{
			acud();
		}
		var size = _Count * 8uL;
		void* value;
		if (size == 0uL)
		{
			value = (void*)0L;
		}
		else if (size >= 4096uL)
		{
			value = (void*)acue(size);
		}
		else
		{
			value = @new(size);
		}
		return (arm*)value;
	}

	internal unsafe static float* AsFloatPointerView(NativeBlob4Slot29* source)
	{
		return (float*)source;
	}

	internal unsafe static axr* AllocateNodes(avp* allocator, ulong _Count)
	{
		if (_Count > unchecked(329406144173384850uL))
		{
			acud();
		}
		var size = _Count * unchecked(56uL);
		void* value;
		if (size == 0uL)
		{
			value = (void*)0L;
		}
		else if (size >= 4096uL)
		{
			value = (void*)acue(size);
		}
		else
		{
			value = @new(size);
		}
		return (axr*)value;
	}

	/// <summary>
	/// Takes the pointer out of _Right and zeroes _Right before ReplaceExportData, so the moved
	/// data survives while the holder's previous data is freed. In a self-move the word is read and
	/// zeroed first, so ReplaceExportData sees a null old value and stores the pointer back
	/// unchanged.
	/// </summary>
	internal unsafe static bzn* MoveExportHolder(bzn* holder, bzn* _Right)
	{
		var sDS2ExportDataPointer = (SDS2ExportData*)(*(long*)_Right);
		*(long*)_Right = 0L;
		ReplaceExportData(holder, sDS2ExportDataPointer);
		return holder;
	}

	/// <summary>
	/// Unlike ResetExportHolder, this only zeroes the word and releases nothing.
	/// </summary>
	internal unsafe static bzn* ResetExportHolderNull(bzn* holder, void* unused)
	{
		*(long*)holder = 0L;
		return holder;
	}

	/// <summary>
	/// Returns true when the holder's first word is non-zero. The second argument is never read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ExportHolderNotNull(bzn* _Left, void* unused)
	{
		return *(long*)_Left != 0L;
	}

	internal unsafe static AllocatorAdapter* IdentityAedRef(AllocatorAdapter* adapter, ava* source)
	{
		return adapter;
	}

	internal unsafe static sbyte* IdentityStringPointer(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void DeallocateStringRange(sbyte* _First, sbyte* _Last, NxPointer* _Al)
	{
	}

	internal unsafe static void DeallocateArmRange(arm* _First, arm* _Last)
	{
	}

	/// <summary>
	/// Deletes a single 56-byte node, the element size used by AllocateNodes. The allocator
	/// argument is never read.
	/// </summary>
	internal unsafe static void DeallocateNode(avp* _Al, axr* _Ptr)
	{
		delete(_Ptr, unchecked(56uL));
	}

	/// <summary>
	/// Swaps in the new pointer and returns the old one. Neither pointer is destroyed here.
	/// </summary>
	internal unsafe static SDS2ExportData* ExchangeExportData(SDS2ExportData** _Val, SDS2ExportData** _New_val)
	{
		var sDS2ExportDataPointer = *(long*)_Val;
		*(long*)_Val = (long)(*(long*)_New_val);
		return (SDS2ExportData*)sDS2ExportDataPointer;
	}

	internal unsafe static void ReleaseNodeInfo(XMLInputArchive.NodeInfo** _Obj)
	{
	}

	/// <summary>
	/// Copies the float value into the holder's first 4 bytes. Both tag arguments only select the
	/// overload.
	/// </summary>
	internal unsafe static bap* InitFloatHolder(bap* holder, _Zero_then_variadic_args_t tag, _Zero_then_variadic_args_t* innerTag, float* value)
	{
		*(float*)holder = *value;
		return holder;
	}

	internal unsafe static arm* DerefArmIterator(arm** _It)
	{
		return (arm*)(*(long*)_It);
	}

	internal unsafe static void AssignNodeIterator(axr** _Obj, axr** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static void AssignTreeIterator(axt** _Obj, axt** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static void ReleaseBby(NativeBlob16Slot45* source)
	{
	}

	/// <summary>
	/// Calls apiw on the address in the first word only when that address is non-zero.
	/// </summary>
	internal unsafe static void FreeBce(bce* buffer)
	{
		var address = (ulong)(*(long*)buffer);
		if (address != 0uL)
		{
			apiw(address);
		}
	}

	internal unsafe static ava* IdentityAva(ava* source)
	{
		return source;
	}

	/// <summary>
	/// Returns the held pointer and zeroes the holder, so later calls to ReplaceExportData or
	/// ResetExportHolder will not free it. Destroying it becomes the caller's job.
	/// </summary>
	internal unsafe static SDS2ExportData* TakeExportData(bzn* holder)
	{
		var sDS2ExportDataPointer = (SDS2ExportData*)(*(long*)holder);
		*(long*)holder = 0L;
		return sDS2ExportDataPointer;
	}

	/// <summary>
	/// Overwrites the word without releasing the previous pointer, unlike ReplaceExportData.
	/// </summary>
	internal unsafe static bzn* SetExportHolder(bzn* holder, SDS2ExportData* _Ptr)
	{
		*(long*)holder = (long)_Ptr;
		return holder;
	}

	/// <summary>
	/// Same as InitFloatHolder but with a single tag argument.
	/// </summary>
	internal unsafe static bfd* InitFloatValue(bfd* holder, _Zero_then_variadic_args_t tag, float* value)
	{
		*(float*)holder = *value;
		return holder;
	}

	/// <summary>
	/// Returns view and never reads range. AsTreeViewFromSpan behaves the same way.
	/// </summary>
	internal unsafe static avp* AsNodeViewFromRange(avp* view, avo* range)
	{
		return view;
	}

	internal unsafe static avt* AsTreeViewFromSpan(avt* view, avs* span)
	{
		return view;
	}

	internal unsafe static bzy* IdentityBzy(bzy* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes 8 zero bytes into the holder's first word. The tag only selects the overload.
	/// </summary>
	internal unsafe static bzx* ZeroBzxHolder(bzx* holder, _Zero_then_variadic_args_t tag)
	{
		*(long*)holder = 0L;
		return holder;
	}

	internal unsafe static SDS2ExportData* IdentityExportData(SDS2ExportData* _Arg)
	{
		return _Arg;
	}
}
