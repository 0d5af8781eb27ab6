/*
 * Provides the pointer-level helpers behind native containers used in material analysis. Typed
 * allocators check a count against a fixed limit, multiply it by a fixed element size, return null
 * for zero bytes, and send requests of 4096 bytes or more to AllocateManuallyVectorAligned and
 * smaller ones to @new. Around them sit exchange, swap and copy helpers for raw pointer slots,
 * fixed maximum counts, and many methods that return or reinterpret their argument unchanged. A
 * second group forwards XML archive save and load, classifier setup, edge-keyed tree lookups,
 * warning-flag bit tests and teardown calls. Teardown routines such as DestroyPart and
 * DestroyVisData also free a fixed-size block when bit 0 of flags is set.
 */
using NativeInterop;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Treats the first 8 bytes of the iterator as a node pointer and returns that pointer.
	/// DereferenceConstIterator and ReadIteratorValue read the same way.
	/// </summary>
	internal static unsafe eu.endPt* DereferenceIterator(NativeInterop.NativeBlob8Slot109* _It)
	{
		return *(eu.endPt**)_It;
	}

	internal static unsafe eu.endPt* DereferenceConstIterator(NativeInterop.NativeBlob8Slot109* _It)
	{
		return *(eu.endPt**)_It;
	}

	/// <summary>
	/// The nullValue argument is ignored. The result depends only on whether the first
	/// pointer-sized field of _Left is non-null. IsEmptyPointer is the exact negation.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasValue(NativeInterop.BlockPointer* _Left, void* nullValue)
	{
		return *(void**)_Left != null;
	}

	/// <summary>
	/// Returns its argument unchanged, like most As* helpers in this class. A call adds nothing
	/// beyond the pointer type at the call site.
	/// </summary>
	internal static unsafe NativeInterop.BlockPointer* AsBlockPointer(NativeInterop.BlockPointer* _Arg)
	{
		return _Arg;
	}

	internal static unsafe eu.endPt** AsNodePointerRef(eu.endPt** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The source allocator is ignored and adapter comes back as given. Nothing is copied between
	/// the two.
	/// </summary>
	internal static unsafe NativeInterop.AllocatorAdapter* AdoptAllocator(NativeInterop.AllocatorAdapter* adapter, NativeInterop.AllocatorBase* source)
	{
		return adapter;
	}

	internal static unsafe eu.endPt* AsNodePointer(eu.endPt* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe NativeInterop.LinkValue* AsLinkValue(NativeInterop.LinkValue* _Val)
	{
		return _Val;
	}

	internal static unsafe eu.endPt* AsNodeRef(eu.endPt* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeInterop.AllocatorHandle* AsAllocatorRef(NativeInterop.AllocatorHandle* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the old pointer first, then writes the new one, so the caller gets back what was there
	/// before. Example: if *_Val is P and *_New_val is Q, the slot ends as Q and P is returned. The
	/// new value is read through void** and is not type-checked as a node pointer.
	/// </summary>
	internal static unsafe eu.endPt* ExchangePointer(eu.endPt** _Val, void** _New_val)
	{
		eu.endPt* _Ptr_temp = *_Val;
		*(void**)_Val = *_New_val;
		return _Ptr_temp;
	}

	internal static unsafe NativeInterop.CompressedPair* AsCompressedPair(NativeInterop.CompressedPair* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeInterop.StorageHandle* AsStorageRef(NativeInterop.StorageHandle* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Has an empty body, so neither the allocator nor the slot is changed by this call.
	/// </summary>
	internal static unsafe void DeallocateSlot(NativeInterop.AllocatorBase* allocator, eu.endPt** _Ptr)
	{
	}

	internal static unsafe void DestroyRange(eu.endPt* _First, eu.endPt* _Last, NativeInterop.AllocatorHandle* _Al)
	{
	}

	internal static unsafe NativeInterop.NativeBlock16Layout132* AsRangeRef(NativeInterop.NativeBlock16Layout132* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeInterop.NodeAllocator* AsNodeAllocatorRef(NativeInterop.NodeAllocator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyPointerSlots(eu.endPt*** _Obj)
	{
	}

	internal static unsafe NativeInterop.RebindAllocator* AdoptRebindAllocator(NativeInterop.RebindAllocator* allocator, NativeInterop.AllocatorBase* source)
	{
		return allocator;
	}

	internal static unsafe eu.endPt** AsNodeSlot(eu.endPt** _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Classic three-step swap through a temporary. If both arguments point at the same slot, its
	/// value ends unchanged.
	/// </summary>
	internal static unsafe void SwapBuckets(NativeInterop.NativeBlock64Layout43** _Left, NativeInterop.NativeBlock64Layout43** _Right)
	{
		NativeInterop.NativeBlock64Layout43* _Ptr_temp = *_Left;
		*_Left = *_Right;
		*_Right = _Ptr_temp;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeInterop.AllocatorHandle* AssignAllocator(NativeInterop.AllocatorHandle* target, NativeInterop.AllocatorHandle* source)
	{
		return target;
	}

	internal static unsafe eu.endPt** AllocateNodePointers(NativeInterop.AllocatorBase* allocator, ulong _Count)
	{
		// The limit is the largest count whose product with 8 still fits in a ulong. This check
		// must run before the multiply so the byte count cannot wrap around to a small number.
		if (_Count > 2305843009213693951ul)
			ThrowBadArrayNewLength();
		ulong bytes = _Count * 8ul;
		// A zero count yields a null pointer, not an empty block. Callers must accept null for an
		// empty request.
		if (bytes == 0ul)
			return null;
		// The 4096-byte threshold is inclusive. A block of exactly 4096 bytes takes the aligned
		// path.
		return (eu.endPt**)(bytes >= 4096ul ? AllocateManuallyVectorAligned(bytes) : @new(bytes));
	}

	internal static unsafe NativeInterop.AllocatorBase* AsAllocatorBase(NativeInterop.AllocatorBase* allocator)
	{
		return allocator;
	}

	internal static unsafe eu.endPt* ReadIteratorValue(NativeInterop.NativeBlob8Slot109* iterator)
	{
		return *(eu.endPt**)iterator;
	}

	internal static unsafe NativeInterop.AllocatorHandle* AsAllocatorAlias(NativeInterop.AllocatorHandle* allocator)
	{
		return allocator;
	}

	internal static unsafe NativeInterop.NativeBlock16Layout132* CastToRangeRef(NativeInterop.RangeBase* range)
	{
		return (NativeInterop.NativeBlock16Layout132*)range;
	}

	internal static unsafe NativeInterop.NativeBlock64Layout43* AllocateBuckets(NativeInterop.NodeAllocator* allocator, ulong _Count)
	{
		if (_Count > 288230376151711743ul)
			ThrowBadArrayNewLength();
		ulong bytes = _Count * 64ul;
		if (bytes == 0ul)
			return null;
		return (NativeInterop.NativeBlock64Layout43*)(bytes >= 4096ul ? AllocateManuallyVectorAligned(bytes) : @new(bytes));
	}

	/// <summary>
	/// Returns the same constant that guards the 8-byte allocators, whatever traits points at.
	/// </summary>
	internal static unsafe ulong MaxSize(NativeInterop.SizeTraits* traits)
	{
		return 2305843009213693951ul;
	}

	internal static unsafe NativeInterop.AllocatorBase* CastToAllocatorBase(NativeInterop.SizeTraits* traits)
	{
		return (NativeInterop.AllocatorBase*)traits;
	}

	internal static unsafe ulong MaxAllocationCount(NativeInterop.AllocatorBase* allocator)
	{
		return 2305843009213693951ul;
	}

	internal static unsafe NativeInterop.AllocatorBase* CastToSlotAllocator(NativeInterop.Blob40Slot03* slots)
	{
		return (NativeInterop.AllocatorBase*)slots;
	}

	/// <summary>
	/// Writes the material pointer into the first field of holder and returns holder, so the call
	/// can be chained.
	/// </summary>
	internal static unsafe NativeInterop.BlockPointer* StoreMaterialPointer(NativeInterop.BlockPointer* holder, Core.SDS2.SDS2MergedMaterial* _Ptr)
	{
		*(Core.SDS2.SDS2MergedMaterial**)holder = _Ptr;
		return holder;
	}

	internal static unsafe gp_Vec* AsVector(gp_Vec* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SkipRange(NativeInterop.NativeBlob8Slot109* _First, NativeInterop.NativeBlob8Slot109* _Last)
	{
	}

	/// <summary>
	/// Copies the pointer held in _UIt into the iterator's first field. StoreIteratorValue does the
	/// same with a pointer passed directly.
	/// </summary>
	internal static unsafe void AssignIterator(NativeInterop.NativeBlob8Slot109* _It, eu.endPt** _UIt)
	{
		*(eu.endPt**)_It = *_UIt;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsEmptyPointer(NativeInterop.BlockPointer* _Left, void* nullValue)
	{
		return *(void**)_Left == null;
	}

	internal static unsafe eu.endPt* AsNodeHandle(eu.endPt* _Arg)
	{
		return _Arg;
	}

	internal static unsafe eu.endPt* AsNodeLink(eu.endPt* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeInterop.AllocatorHandle* AsAllocatorHandle(NativeInterop.AllocatorHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe eu.endPt** AsNodeHandleRef(eu.endPt** _Arg)
	{
		return _Arg;
	}

	internal static unsafe Core.SDS2.SDS2MaterialAnalysis** CastToAnalysisPointers(NativeInterop.AnalysisTraits* _Val)
	{
		return (Core.SDS2.SDS2MaterialAnalysis**)_Val;
	}

	internal static unsafe void DeallocateBucket(NativeInterop.NodeAllocator* _Al, NativeInterop.NativeBlock64Layout43* _Ptr)
	{
		delete((void*)_Ptr, 64ul);
	}

	internal static unsafe NativeInterop.StorageHandle* AsStorageHandle(NativeInterop.StorageHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe eu.endPt** AsNodeSlotRef(eu.endPt** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// CopyNodeSlot and MoveNodeSlot both copy one pointer value from source to _Ptr and ignore the
	/// allocator. The source slot keeps its value after a move.
	/// </summary>
	internal static unsafe void CopyNodeSlot(NativeInterop.AllocatorBase* allocator, eu.endPt** _Ptr, eu.endPt** source)
	{
		*_Ptr = *source;
	}

	internal static unsafe eu.endPt** AsSlotReference(eu.endPt** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void MoveNodeSlot(NativeInterop.AllocatorBase* allocator, eu.endPt** _Ptr, eu.endPt** source)
	{
		*_Ptr = *source;
	}

	internal static unsafe NativeInterop.BufferRef* AsBufferRef(NativeInterop.BufferRef* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeInterop.NodeAllocator* AsNodeAllocatorHandle(NativeInterop.NodeAllocator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void CopyBucketSlot(NativeInterop.NativeBlock64Layout43** _Obj, NativeInterop.NativeBlock64Layout43** source)
	{
		*_Obj = *source;
	}

	internal static unsafe NativeInterop.NativeBlock64Layout43** AsBucketSlot(NativeInterop.NativeBlock64Layout43** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Dereferences the count and delegates to AllocateNodeSlots, so its zero, limit and threshold
	/// rules apply here too.
	/// </summary>
	internal static unsafe eu.endPt*** AllocateNodeArray(NativeInterop.RebindAllocator* _Al, ulong* _Count)
	{
		return AllocateNodeSlots(_Al, *_Count);
	}

	/// <summary>
	/// Forwards through CopyRangeToDest to CopyNodeSlotsUnchecked. The return value is whatever
	/// that final call produces.
	/// </summary>
	internal static unsafe eu.endPt*** CopyNodeRange(eu.endPt*** _First, eu.endPt*** _Last, eu.endPt*** _Dest)
	{
		return CopyRangeToDest(_First, _Last, _Dest);
	}

	internal static unsafe eu.endPt*** ReadRangeStart(eu.endPt**** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Turns the byte distance between the two stored pointers into an element count by shifting
	/// right by 3, that is, dividing by 8 for pointer-sized elements. Example: pointers 24 bytes
	/// apart give 3. If _Last lies before _First, the result is negative.
	/// </summary>
	internal static unsafe long CountRangeElements(eu.endPt**** _First, eu.endPt**** _Last)
	{
		return ((long)*_Last - (long)*_First) >> 3;
	}

	internal static unsafe eu.endPt*** OffsetRangeIterator(eu.endPt**** _It, long _Off)
	{
		return *_It;
	}

	internal static unsafe void DestroyNodeRange(eu.endPt*** _First, eu.endPt*** _Last)
	{
	}

	internal static unsafe NativeInterop.NativeBlock16Layout132* AsRangeHandle(NativeInterop.NativeBlock16Layout132* _Val)
	{
		return _Val;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeInterop.NodeAllocator* AssignNodeAllocator(NativeInterop.NodeAllocator* target, NativeInterop.NodeAllocator* source)
	{
		return target;
	}

	internal static unsafe Core.SDS2.SDS2MaterialAnalysis** AsAnalysisHandle(Core.SDS2.SDS2MaterialAnalysis** _Val, TopoDS_Edge* edge)
	{
		return _Val;
	}

	/// <summary>
	/// Allocates an array of 8-byte slots, each able to hold a node-pointer array pointer. The
	/// limit, null-on-zero and 4096-byte routing match AllocateNodePointers.
	/// </summary>
	internal static unsafe eu.endPt*** AllocateNodeSlots(NativeInterop.RebindAllocator* allocator, ulong _Count)
	{
		if (_Count > 2305843009213693951ul)
			ThrowBadArrayNewLength();
		ulong bytes = _Count * 8ul;
		if (bytes == 0ul)
			return null;
		return (eu.endPt***)(bytes >= 4096ul ? AllocateManuallyVectorAligned(bytes) : @new(bytes));
	}

	internal static unsafe void StoreIteratorValue(NativeInterop.NativeBlob8Slot109* iterator, eu.endPt* _It)
	{
		*(eu.endPt**)iterator = _It;
	}

	internal static unsafe void ConstructNodeValue(NativeInterop.NodeTraits* traits, eu.endPt* first, eu.endPt* last)
	{
	}

	/// <summary>
	/// Equals the guard in AllocateNodeBlock: the largest count whose product with 40 bytes fits in
	/// a ulong.
	/// </summary>
	internal static unsafe ulong MaxNodeCount(NativeInterop.NodeTraits* traits)
	{
		return 461168601842738790ul;
	}

	internal static unsafe NativeInterop.NodeAllocator* AsNodeAllocatorPointer(NativeInterop.NodeAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Same test as HasValue, but this overload takes no nullValue argument.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasNonNullPointer(NativeInterop.BlockPointer* holder)
	{
		return *(void**)holder != null;
	}

	internal static unsafe void DestroyStorageRange(NativeInterop.StorageBase* storage, NativeInterop.StorageHandle* first, NativeInterop.StorageHandle* last)
	{
	}

	/// <summary>
	/// Returns a fixed constant and does not read storage.
	/// </summary>
	internal static unsafe ulong MaxStorageCount(NativeInterop.StorageBase* storage)
	{
		return 1152921504606846975ul;
	}

	/// <summary>
	/// Reinterprets the block as a NativeRecord115 and destroys it in place through
	/// DestroyRecordInPlace. No memory is freed here.
	/// </summary>
	internal static unsafe void FreeAllocation(NativeInterop.NativeBlock16Layout87* block)
	{
		DestroyRecordInPlace((NativeInterop.NativeRecord115*)block);
	}

	internal static unsafe NativeInterop.AllocatorHandle* CastToNodeAllocator(NativeInterop.NodeTraits* traits)
	{
		return (NativeInterop.AllocatorHandle*)traits;
	}

	internal static unsafe ulong MaxAllocatorCount(NativeInterop.AllocatorHandle* allocator)
	{
		return 461168601842738790ul;
	}

	internal static unsafe ulong MaxRangeCount(NativeInterop.RangeBase* range)
	{
		return 288230376151711743ul;
	}

	internal static unsafe NativeInterop.StorageAllocator* CastToStorageBase(NativeInterop.StorageBase* storage)
	{
		return (NativeInterop.StorageAllocator*)storage;
	}

	internal static unsafe NativeInterop.AllocatorHandle* CastToAllocatorHandle(NativeInterop.Blob24Slot30* slots)
	{
		return (NativeInterop.AllocatorHandle*)slots;
	}

	internal static unsafe NativeInterop.NodeAllocator* CastToRangeAllocator(NativeInterop.RangeBase* range)
	{
		return (NativeInterop.NodeAllocator*)range;
	}

	internal static unsafe ulong MaxNodeAllocatorCount(NativeInterop.NodeAllocator* allocator)
	{
		return 288230376151711743ul;
	}

	internal static unsafe NativeInterop.StorageAllocator* CastToStorageHandle(NativeInterop.Blob24Slot49* slots)
	{
		return (NativeInterop.StorageAllocator*)slots;
	}

	internal static unsafe NativeInterop.NodeAllocator* CastToBucketAllocator(NativeInterop.Blob16Slot25* slots)
	{
		return (NativeInterop.NodeAllocator*)slots;
	}

	/// <summary>
	/// The tag argument serves only to select this overload and is not read. The material pointer
	/// is copied by value into the first field of box.
	/// </summary>
	internal static unsafe NativeInterop.MaterialBox* ConstructFromMaterial(NativeInterop.MaterialBox* box, NativeInterop._Zero_then_variadic_args_t tag, Core.SDS2.SDS2MergedMaterial** material)
	{
		*(Core.SDS2.SDS2MergedMaterial**)box = *material;
		return box;
	}

	internal static unsafe NativeInterop.NativeBlock8Layout24* AsBufferHandle(NativeInterop.NativeBlock8Layout24* _Arg)
	{
		return _Arg;
	}

	internal static unsafe eu.endPt** AsNodePointerHandle(eu.endPt** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Dereferences the count and delegates to AllocateNodeBlock, which uses 40-byte elements.
	/// </summary>
	internal static unsafe eu.endPt* AllocateHandles(NativeInterop.AllocatorHandle* _Al, ulong* _Count)
	{
		return AllocateNodeBlock(_Al, *_Count);
	}

	internal static unsafe eu.endPt* AsNodeAddress(eu.endPt* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe eu.endPt* ReadNodePointer(eu.endPt** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Same read-old, write-new order as ExchangePointer, but the new value is already typed as a
	/// bucket pointer. ExchangeBucketPointer takes it through void** instead.
	/// </summary>
	internal static unsafe NativeInterop.NativeBlock64Layout43* ExchangeBuckets(NativeInterop.NativeBlock64Layout43** _Val, NativeInterop.NativeBlock64Layout43** _New_val)
	{
		NativeInterop.NativeBlock64Layout43* _Ptr_temp = *_Val;
		*_Val = *_New_val;
		return _Ptr_temp;
	}

	internal static unsafe void DestroyBucketSlot(NativeInterop.NativeBlock64Layout43** _Obj)
	{
	}

	/// <summary>
	/// Dereferences the count and hands it to AllocateMaterialNodes16 together with the storage
	/// allocator.
	/// </summary>
	internal static unsafe NativeInterop.StorageHandle* AllocateStorageNodes(NativeInterop.StorageAllocator* _Al, ulong* _Count)
	{
		return AllocateMaterialNodes16(_Al, *_Count);
	}

	internal static unsafe NativeInterop.StorageHandle* ReadStoragePointer(NativeInterop.StorageHandle** _It)
	{
		return *_It;
	}

	internal static unsafe NativeInterop.NativeBlock64Layout43** AsBucketPointer(NativeInterop.NativeBlock64Layout43** _Val)
	{
		return _Val;
	}

	internal static unsafe NativeInterop.NativeBlock64Layout43** AsBucketPointerAlias(NativeInterop.NativeBlock64Layout43** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyRangeSlots(eu.endPt**** _First, eu.endPt**** _Last)
	{
	}

	internal static unsafe eu.endPt*** CopyRangeToDest(eu.endPt*** _First, eu.endPt*** _Last, eu.endPt*** _Dest)
	{
		return CopyNodeSlotsUnchecked(_First, _Last, _Dest);
	}

	internal static unsafe void AssignRangeIterator(eu.endPt**** _It, eu.endPt**** _UIt)
	{
		*_It = *_UIt;
	}

	internal static unsafe eu.endPt*** ReadRangeValue(eu.endPt**** _Val)
	{
		return *_Val;
	}

	internal static unsafe NativeInterop.AnalysisTraits* AsAnalysisAllocator(NativeInterop.AnalysisTraits* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeInterop.NativeBlock64Layout43* ExchangeBucketPointer(NativeInterop.NativeBlock64Layout43** _Val, void** _New_val)
	{
		NativeInterop.NativeBlock64Layout43* _Ptr_temp = *_Val;
		*(void**)_Val = *_New_val;
		return _Ptr_temp;
	}

	internal static unsafe eu.endPt* AsNodeIdentity(eu.endPt* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void DestroyNodeAllocator(NativeInterop.NativeBlob16Slot38* allocator)
	{
	}

	internal static unsafe void DestroyAllocatorSlot(NativeInterop.NativeBlob24Slot77* slot)
	{
	}

	internal static unsafe eu.endPt* AllocateNodeBlock(NativeInterop.AllocatorHandle* allocator, ulong _Count)
	{
		if (_Count > 461168601842738790ul)
			ThrowBadArrayNewLength();
		ulong bytes = _Count * 40ul;
		if (bytes == 0ul)
			return null;
		return (eu.endPt*)(bytes >= 4096ul ? AllocateManuallyVectorAligned(bytes) : @new(bytes));
	}

	internal static unsafe NativeInterop.NativeBlock64Layout43** AsBucketRef(NativeInterop.NativeBlock64Layout43** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void CopyBucket(NativeInterop.NativeBlock64Layout43** _Obj, NativeInterop.NativeBlock64Layout43** source)
	{
		*_Obj = *source;
	}

	internal static unsafe NativeInterop.NativeBlock64Layout43** AsBucketSlotRef(NativeInterop.NativeBlock64Layout43** _Arg)
	{
		return _Arg;
	}

	internal static unsafe eu.endPt* AsNodeValue(eu.endPt* _Val)
	{
		return _Val;
	}

	internal static unsafe eu.endPt* ReadNodeValue(eu.endPt** _Val)
	{
		return *_Val;
	}

	internal static unsafe NativeInterop.StorageHandle* AsStorageValue(NativeInterop.StorageHandle* _Val)
	{
		return _Val;
	}

	internal static unsafe eu.endPt**** AsRangeSlot(eu.endPt**** _Arg)
	{
		return _Arg;
	}

	internal static unsafe gp_Vec* AsVectorValue(gp_Vec* _Val)
	{
		return _Val;
	}

	internal static unsafe eu.endPt*** AsNodeSlotPointer(eu.endPt*** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void CopyNodeSlotPointer(eu.endPt*** _Obj, eu.endPt*** source)
	{
		*_Obj = *source;
	}

	internal static unsafe eu.endPt*** AsNodeSlotValue(eu.endPt*** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The tagged delete has an empty body. Memory placed with PlacementNew is not released through
	/// this overload.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* place, eu.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Returns _Where unchanged and ignores size, so the object is built in memory the caller
	/// already owns.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, eu.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe NativeInterop.NodeBuffer* AsNodeBuffer(NativeInterop.NodeBuffer* _Arg)
	{
		return _Arg;
	}

	internal static unsafe cereal.ArchiveNode* AsArchiveNode(cereal.ArchiveNode* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The head is processed before the body on the same archive. Reversing the two calls would
	/// change the order in the archive.
	/// </summary>
	internal static unsafe void SerializeHeadAndBody(cereal.ArchiveBase* archive, cereal.ArchiveNode* head, cereal.ArchiveBody* body)
	{
		ProcessArchiveHead(archive, head);
		ProcessArchiveBody(archive, body);
	}

	internal static unsafe void SaveArchiveHead(cereal.XMLOutputArchive* archive, cereal.ArchiveNode* node)
	{
	}

	internal static unsafe void SaveArchiveTail(cereal.XMLOutputArchive* archive, cereal.ArchiveNode* node)
	{
	}

	internal static unsafe void LoadArchiveHead(cereal.XMLInputArchive* archive, cereal.ArchiveNode* node)
	{
	}

	internal static unsafe void LoadArchiveTail(cereal.XMLInputArchive* archive, cereal.ArchiveNode* node)
	{
	}

	/// <summary>
	/// Runs the output prologue, then the node-buffer body, on the same archive. The buffer
	/// argument is not passed to either call.
	/// </summary>
	internal static unsafe void SaveHeaderAndBody(cereal.XMLOutputArchive* ar, NativeInterop.NodeBuffer* buffer)
	{
		ProcessOutputPrologue(ar);
		ProcessNodeBuffer(ar);
	}

	/// <summary>
	/// On load, the prologue and epilogue are split into LoadHeader and LoadTrailer. Saving runs
	/// the prologue and body together in SaveHeaderAndBody.
	/// </summary>
	internal static unsafe void LoadHeader(cereal.XMLInputArchive* ar, NativeInterop.NodeBuffer* buffer)
	{
		ProcessInputPrologue(ar);
	}

	internal static unsafe void LoadTrailer(cereal.XMLInputArchive* ar, NativeInterop.NodeBuffer* buffer)
	{
		ProcessInputEpilogue(ar);
	}

	internal static unsafe void DestroyMaterialRange(NativeInterop.NodeBuffer* buffer, Core.SDS2.SDS2Material* first, Core.SDS2.SDS2Material* last)
	{
	}

	/// <summary>
	/// Writes the output prologue and then the material. The material argument is not passed on;
	/// only the archive reaches ProcessMaterial.
	/// </summary>
	internal static unsafe void SaveMaterial(cereal.XMLOutputArchive* ar, Core.SDS2.SDS2Material* material)
	{
		ProcessOutputPrologue(ar);
		ProcessMaterial(ar);
	}

	internal static unsafe void LoadMaterial(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Material* material)
	{
		ProcessInputPrologue(ar);
	}

	internal static unsafe void LoadMaterialTrailer(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Material* material)
	{
		ProcessInputEpilogue(ar);
	}

	/// <summary>
	/// The forwarders in this pair take the archive first, but LoadSolidMaterial and
	/// SaveSolidMaterial take the material first, so the arguments are swapped here.
	/// </summary>
	internal static unsafe void LoadMaterialFields(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Material* t)
	{
		LoadSolidMaterial(t, ar);
	}

	internal static unsafe void SaveMaterialFields(cereal.XMLOutputArchive* ar, Core.SDS2.SDS2Material* t)
	{
		SaveSolidMaterial(t, ar);
	}

	internal static unsafe NativeInterop.SerialBuffer* AsSerialBuffer(NativeInterop.SerialBuffer* buffer)
	{
		return buffer;
	}

	internal static unsafe NativeInterop.SerialBufferRef* AsSerialBufferRef(NativeInterop.SerialBufferRef* buffer)
	{
		return buffer;
	}

	/// <summary>
	/// Clears only the first 8 bytes of the section. Any further fields keep their values.
	/// </summary>
	internal static unsafe Core.SDS2.AnalysisEndSection* ResetEndSection(Core.SDS2.AnalysisEndSection* section)
	{
		*(long*)section = 0;
		return section;
	}

	/// <summary>
	/// Treats the start of the merged material as a storage container and pushes the given material
	/// onto it through PushMaterial.
	/// </summary>
	internal static unsafe void ArchiveMergedMaterial(Core.SDS2.SDS2MergedMaterial* merged, NativeInterop.StorageHandle* material)
	{
		PushMaterial((NativeInterop.StorageBase*)merged, material);
	}

	/// <summary>
	/// Appends the analysis pointer held in _Val to the analyses container through PushAnalysis.
	/// </summary>
	internal static unsafe void StoreAnalysisPointer(NativeInterop.AnalysisBase* analyses, Core.SDS2.SDS2MaterialAnalysis** _Val)
	{
		PushAnalysis(analyses, _Val);
	}

	/// <summary>
	/// Writes null into the first field without releasing what was stored there. nullValue is not
	/// read.
	/// </summary>
	internal static unsafe NativeInterop.CenterlineHolder* ResetHandle(NativeInterop.CenterlineHolder* holder, void* nullValue)
	{
		*(void**)holder = null;
		return holder;
	}

	internal static unsafe NativeInterop.AnalysisVector* AsAnalysisVector(NativeInterop.AnalysisVector* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchanges a pointer to an analysis-pointer array: the old value is returned and the value
	/// read through _New_val is stored.
	/// </summary>
	internal static unsafe Core.SDS2.SDS2MaterialAnalysis** ExchangeAnalysisPointer(Core.SDS2.SDS2MaterialAnalysis*** _Val, void** _New_val)
	{
		Core.SDS2.SDS2MaterialAnalysis** _Ptr_temp = *_Val;
		*(void**)_Val = *_New_val;
		return _Ptr_temp;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeInterop.AnalysisVector* AssignAnalysisVector(NativeInterop.AnalysisVector* target, NativeInterop.AnalysisVector* source)
	{
		return target;
	}

	internal static unsafe NativeInterop.AnalysisVector* CopyAnalysisVector(NativeInterop.AnalysisVector* vector)
	{
		return vector;
	}

	internal static unsafe NativeInterop.AnalysisVector* AsAnalysisAllocatorRef(NativeInterop.AnalysisVector* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Core.SDS2.SDS2MaterialAnalysis*** AsAnalysisSlotRef(Core.SDS2.SDS2MaterialAnalysis*** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyAnalysisRange(NativeInterop.AnalysisBase* analyses, Core.SDS2.SDS2MaterialAnalysis** first, Core.SDS2.SDS2MaterialAnalysis** last)
	{
	}

	internal static unsafe ulong MaxAnalysisCount(NativeInterop.AnalysisBase* analyses)
	{
		return 2305843009213693951ul;
	}

	internal static unsafe NativeInterop.AnalysisVector* CastToAnalysisBase(NativeInterop.AnalysisBase* analyses)
	{
		return (NativeInterop.AnalysisVector*)analyses;
	}

	internal static unsafe ulong MaxAnalysisVectorCount(NativeInterop.AnalysisVector* vector)
	{
		return 2305843009213693951ul;
	}

	internal static unsafe NativeInterop.AnalysisVector* CastToAnalysisVector(NativeInterop.Blob24Slot15* slots)
	{
		return (NativeInterop.AnalysisVector*)slots;
	}

	internal static unsafe void CopyAnalysisPointer(Core.SDS2.SDS2MaterialAnalysis** _Obj, Core.SDS2.SDS2MaterialAnalysis** source)
	{
		*_Obj = *source;
	}

	internal static unsafe Core.SDS2.SDS2MaterialAnalysis** AllocateAnalysisHandles(NativeInterop.AnalysisVector* _Al, ulong* _Count)
	{
		return AllocateAnalysisSlots(_Al, *_Count);
	}

	internal static unsafe Core.SDS2.SDS2MaterialAnalysis** AsAnalysisPointer(Core.SDS2.SDS2MaterialAnalysis** _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void CopyAnalysisSlot(NativeInterop.AnalysisVector* vector, Core.SDS2.SDS2MaterialAnalysis** _Ptr, Core.SDS2.SDS2MaterialAnalysis** source)
	{
		*_Ptr = *source;
	}

	internal static unsafe Core.SDS2.SDS2MaterialAnalysis** ReadAnalysisSlot(Core.SDS2.SDS2MaterialAnalysis*** _It)
	{
		return *_It;
	}

	internal static unsafe void DestroyAnalysisSlots(NativeInterop.NativeBlob24Slot65* slots)
	{
	}

	/// <summary>
	/// Allocates _Count analysis pointers of 8 bytes each, with the same limit, null-on-zero and
	/// 4096-byte routing as AllocateNodePointers.
	/// </summary>
	internal static unsafe Core.SDS2.SDS2MaterialAnalysis** AllocateAnalysisSlots(NativeInterop.AnalysisVector* vector, ulong _Count)
	{
		if (_Count > 2305843009213693951ul)
			ThrowBadArrayNewLength();
		ulong bytes = _Count * 8ul;
		if (bytes == 0ul)
			return null;
		return (Core.SDS2.SDS2MaterialAnalysis**)(bytes >= 4096ul ? AllocateManuallyVectorAligned(bytes) : @new(bytes));
	}

	internal static unsafe Core.SDS2.SDS2MaterialAnalysis** ReadAnalysisValue(Core.SDS2.SDS2MaterialAnalysis*** _Val)
	{
		return *_Val;
	}

	/// <summary>
	/// Fills the classifier in three steps on the same object: end faces first, then edge
	/// classifications, then face classifications.
	/// </summary>
	internal static unsafe void InitializeClassifier(Core.SDS2.SDS2ModelClassifier* classifier)
	{
		PopulateEndFaces(classifier);
		CreateEdgeClassifications(classifier);
		CreateFaceClassifications(classifier);
	}

	/// <summary>
	/// Delegates directly to GetFaceType with the same classifier and face.
	/// </summary>
	internal static unsafe Core.SDS2.SDS2FaceType ClassifyFace(Core.SDS2.SDS2ModelClassifier* classifier, TopoDS_Face* f)
	{
		return GetFaceType(classifier, f);
	}

	/// <summary>
	/// Reads the base address from the first field of points and steps _Pos elements of 24 bytes
	/// each. Example: _Pos 2 gives the base plus 48 bytes. No bound check is made.
	/// </summary>
	internal static unsafe gp_Pnt* GetPointAt(NativeInterop.NativeHandle* points, ulong _Pos)
	{
		return (gp_Pnt*)(*(byte**)points + _Pos * 24ul);
	}

	/// <summary>
	/// Compares the first pointer field of both handles, so two handles are equal only when they
	/// name the same node. Node contents are not compared. IsEqualNode is the negation.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsDifferentNode(NativeInterop.TreeNodeHandle* node, NativeInterop.TreeNodeHandle* _Right)
	{
		return *(void**)node != *(void**)_Right;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsEqualNode(NativeInterop.TreeNodeHandle* node, NativeInterop.TreeNodeHandle* _Right)
	{
		return *(void**)node == *(void**)_Right;
	}

	/// <summary>
	/// Stores the pointer returned by FindEntry for the edge key into result and returns result.
	/// FindClassByEdge does the same into a differently typed result.
	/// </summary>
	internal static unsafe NativeInterop.TreeNodeHandle* FindNodeByEdge(NativeInterop.EntryMap* map, NativeInterop.TreeNodeHandle* result, TopoDS_Edge* _Keyval)
	{
		*(void**)result = FindEntry(map, _Keyval);
		return result;
	}

	internal static unsafe NativeInterop.NativeBlock8Layout26* FindClassByEdge(NativeInterop.EntryMap* map, NativeInterop.NativeBlock8Layout26* result, TopoDS_Edge* _Keyval)
	{
		*(void**)result = FindEntry(map, _Keyval);
		return result;
	}

	/// <summary>
	/// Copies the map's first pointer field, its stored head pointer, into result.
	/// CopyClassFromTree does the same into a NativeBlock8Layout26.
	/// </summary>
	internal static unsafe NativeInterop.TreeNodeHandle* CopyNodeFromTree(NativeInterop.EntryMap* map, NativeInterop.TreeNodeHandle* result)
	{
		*(void**)result = *(void**)map;
		return result;
	}

	internal static unsafe NativeInterop.NativeBlock8Layout26* CopyClassFromTree(NativeInterop.EntryMap* map, NativeInterop.NativeBlock8Layout26* result)
	{
		*(void**)result = *(void**)map;
		return result;
	}

	/// <summary>
	/// Stores node into the link's first field and returns the link. The list argument is not read.
	/// InitClassLink and InitNodeHeader behave the same way.
	/// </summary>
	internal static unsafe NativeInterop.TreeNodeHandle* InitNodeLink(NativeInterop.TreeNodeHandle* link, NativeInterop.NativeBlock64Layout46* node, NativeInterop.NativeBlob16Slot03* list)
	{
		*(NativeInterop.NativeBlock64Layout46**)link = node;
		return link;
	}

	internal static unsafe NativeInterop.NativeBlock8Layout26* InitClassLink(NativeInterop.NativeBlock8Layout26* link, NativeInterop.NativeBlock64Layout46* node, NativeInterop.NativeBlob16Slot03* list)
	{
		*(NativeInterop.NativeBlock64Layout46**)link = node;
		return link;
	}

	internal static unsafe NativeInterop.NativeBlock8Layout110* InitNodeHeader(NativeInterop.NativeBlock8Layout110* header, NativeInterop.NativeBlock64Layout46* _Pnode, NativeInterop.NativeBlob16Slot03* _Plist)
	{
		*(NativeInterop.NativeBlock64Layout46**)header = _Pnode;
		return header;
	}

	internal static unsafe NativeInterop.NativeBlob16Slot03* CastToListNode(NativeInterop.EntryMap* map)
	{
		return (NativeInterop.NativeBlob16Slot03*)map;
	}

	/// <summary>
	/// Replaces the map's first field with the node returned by BuyHeadNode. The previous head
	/// pointer is overwritten, not released here.
	/// </summary>
	internal static unsafe void ResetTreeHead(NativeInterop.EntryMap* map)
	{
		*(void**)map = BuyHeadNode((NativeInterop.EntryNodes*)map);
	}

	internal static unsafe NativeInterop.NativeBlob16Slot03* AsListPointer(NativeInterop.NativeBlob16Slot03* _Val)
	{
		return _Val;
	}

	internal static unsafe Core.Comparators.ShapeComparator* CastToShapeComparator(NativeInterop.EntryMap* map)
	{
		return (Core.Comparators.ShapeComparator*)map;
	}

	/// <summary>
	/// Allocates tree nodes of 64 bytes each. The limit, null-on-zero and 4096-byte routing match
	/// AllocateBuckets.
	/// </summary>
	internal static unsafe NativeInterop.NativeBlock64Layout46* AllocateTreeNodes(NativeInterop.EntryNodes* nodes, ulong _Count)
	{
		if (_Count > 288230376151711743ul)
			ThrowBadArrayNewLength();
		ulong bytes = _Count * 64ul;
		if (bytes == 0ul)
			return null;
		return (NativeInterop.NativeBlock64Layout46*)(bytes >= 4096ul ? AllocateManuallyVectorAligned(bytes) : @new(bytes));
	}

	internal static unsafe Core.Comparators.ShapeComparator* CastToComparatorBase(NativeInterop.Blob16Slot04* slots)
	{
		return (Core.Comparators.ShapeComparator*)slots;
	}

	internal static unsafe Core.SDS2.SDS2EdgeClassification* AsEdgeClassification(Core.SDS2.SDS2EdgeClassification* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Core.SDS2.SDS2EdgeClassification* AsEdgeClassificationAlias(Core.SDS2.SDS2EdgeClassification* _Arg)
	{
		return _Arg;
	}

	internal static unsafe TopoDS_Edge* CastToEdge(NativeInterop.EdgeRef2* _Val)
	{
		return (TopoDS_Edge*)_Val;
	}

	internal static unsafe void CopyTreeSlot(NativeInterop.NativeBlock64Layout46** _Obj, NativeInterop.NativeBlock64Layout46** source)
	{
		*_Obj = *source;
	}

	internal static unsafe TopoDS_Edge* AsEdgeHandle(TopoDS_Edge* _Val, Core.SDS2.SDS2EdgeClassification* classification)
	{
		return _Val;
	}

	internal static unsafe NativeInterop.EntryNodes* AsTreeAllocator(NativeInterop.EntryNodes* nodes)
	{
		return nodes;
	}

	/// <summary>
	/// Reinterprets the tree as a NativeRecord118 and passes it to DestroyTreeIterator.
	/// </summary>
	internal static unsafe void ReleaseComparatorTree(NativeInterop.NativeBlock16Layout90* tree)
	{
		DestroyTreeIterator((NativeInterop.NativeRecord118*)tree);
	}

	internal static unsafe ulong MaxTreeNodeCount(NativeInterop.EntryMap* map)
	{
		return 288230376151711743ul;
	}

	internal static unsafe NativeInterop.EntryNodes* CastToTreeAllocator(NativeInterop.EntryMap* map)
	{
		return (NativeInterop.EntryNodes*)map;
	}

	internal static unsafe ulong MaxTreeAllocatorCount(NativeInterop.EntryNodes* nodes)
	{
		return 288230376151711743ul;
	}

	internal static unsafe NativeInterop.EntryNodes* CastToTreeHandle(NativeInterop.Blob16Slot28* slots)
	{
		return (NativeInterop.EntryNodes*)slots;
	}

	internal static unsafe NativeInterop.NativeBlock8Layout26* AsClassNode(NativeInterop.NativeBlock8Layout26* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeInterop.NativeBlock64Layout46** AsTreeSlot(NativeInterop.NativeBlock64Layout46** _Val)
	{
		return _Val;
	}

	internal static unsafe NativeInterop.NativeBlock64Layout46** AsTreeSlotAlias(NativeInterop.NativeBlock64Layout46** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the old tree-node pointer and stores the one read through _New_val, in that order.
	/// </summary>
	internal static unsafe NativeInterop.NativeBlock64Layout46* ExchangeTreePointer(NativeInterop.NativeBlock64Layout46** _Val, void** _New_val)
	{
		NativeInterop.NativeBlock64Layout46* _Ptr_temp = *_Val;
		*(void**)_Val = *_New_val;
		return _Ptr_temp;
	}

	internal static unsafe NativeInterop.NativeBlock64Layout46** AsTreePointer(NativeInterop.NativeBlock64Layout46** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void CopyTreePointer(NativeInterop.NativeBlock64Layout46** _Obj, NativeInterop.NativeBlock64Layout46** source)
	{
		*_Obj = *source;
	}

	internal static unsafe NativeInterop.NativeBlock64Layout46** AsTreePointerAlias(NativeInterop.NativeBlock64Layout46** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Keeps only the bits present in both values. Example: warnings holding flags A and B,
	/// intersected with B, gives B alone.
	/// </summary>
	internal static Core.SDS2.SDS2SolidMaterialAnalysisWarning IntersectWarnings(Core.SDS2.SDS2SolidMaterialAnalysisWarning warnings, Core.SDS2.SDS2SolidMaterialAnalysisWarning flag)
	{
		return warnings & flag;
	}

	/// <summary>
	/// Returns true when any bit of flag is set in warnings. If flag combines several bits, one
	/// matching bit is enough. A zero flag always gives false.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool HasWarningFlag(Core.SDS2.SDS2SolidMaterialAnalysisWarning warnings, Core.SDS2.SDS2SolidMaterialAnalysisWarning flag)
	{
		return (warnings & flag) != 0;
	}

	/// <summary>
	/// Reads the first pointer field of the analyses container and returns it as the start of its
	/// analysis-pointer array.
	/// </summary>
	internal static unsafe Core.SDS2.SDS2MaterialAnalysis** ReadAnalysisHead(NativeInterop.AnalysisBase* analyses)
	{
		return *(Core.SDS2.SDS2MaterialAnalysis***)analyses;
	}

	internal static unsafe Core.SDS2.SDS2MergedMaterial* ReadMergedMaterial(NativeInterop.MergedMaterialHandle* handle)
	{
		return *(Core.SDS2.SDS2MergedMaterial**)handle;
	}

	/// <summary>
	/// Reinterprets both refs as MergedMaterialHandle and delegates the copy to CopyMergedMaterial.
	/// </summary>
	internal static unsafe void CopyMergedMaterialHandle(NativeInterop.MergedMaterialRef* target, NativeInterop.MergedMaterialRef* _Other)
	{
		CopyMergedMaterial((NativeInterop.MergedMaterialHandle*)target, (NativeInterop.MergedMaterialHandle*)_Other);
	}

	internal static unsafe Core.SDS2.SDS2MergedMaterial* ReadMergedMaterialHandle(NativeInterop.MergedMaterialRef* handle)
	{
		return *(Core.SDS2.SDS2MergedMaterial**)handle;
	}

	internal static unsafe Core.SDS2.SDS2MaterialAnalysis** AsAnalysisHandleRef(Core.SDS2.SDS2MaterialAnalysis** _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Swaps two merged-material pointers through a temporary. The materials themselves are not
	/// moved.
	/// </summary>
	internal static unsafe void SwapMergedMaterials(Core.SDS2.SDS2MergedMaterial** _Left, Core.SDS2.SDS2MergedMaterial** _Right)
	{
		Core.SDS2.SDS2MergedMaterial* _Ptr_temp = *_Left;
		*_Left = *_Right;
		*_Right = _Ptr_temp;
	}

	/// <summary>
	/// Always tears down the part's members. Only when bit 0 of flags is set does it also free the
	/// 336-byte block. The same address is returned either way, but after a free it no longer
	/// refers to live memory.
	/// </summary>
	internal static unsafe void* DestroyPart(Core.SDS2.SDS2Part* part, uint flags)
	{
		DestroyPartMembers(part);
		if ((flags & 1u) != 0u)
			delete((void*)part, 336ul);
		return (void*)part;
	}

	/// <summary>
	/// The hasher argument is ignored; the hash comes from HashKey on the key alone.
	/// </summary>
	internal static unsafe ulong GetKeyHash(NativeInterop.KeyHasher* hasher, NativeInterop.KeyValue* _Keyval)
	{
		return HashKey(_Keyval);
	}

	/// <summary>
	/// Passes the handle straight to DestroyNodeMapEntry.
	/// </summary>
	internal static unsafe void ReleaseNodeHandle(NativeInterop.NodeHandle* handle)
	{
		DestroyNodeMapEntry(handle);
	}

	internal static unsafe NativeInterop.NodeMapHandle* AsNodeHandleAlias(NativeInterop.NodeHandle* handle)
	{
		return (NativeInterop.NodeMapHandle*)handle;
	}

	internal static unsafe NativeInterop.NodeMapHandle* CastToNodeMap(NativeInterop.Blob24Slot35* slots)
	{
		return (NativeInterop.NodeMapHandle*)slots;
	}

	internal static unsafe int* CastToIntPointer(NativeInterop.Blob4Slot01* _Source)
	{
		return (int*)_Source;
	}

	internal static unsafe NativeInterop.NodeMapHandle* AsNodeMapHandle(NativeInterop.NodeMapHandle* handle)
	{
		return handle;
	}

	internal static unsafe opencascade.ObjectHandle1* AsOpenCascadeHandle(opencascade.ObjectHandle1* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// The map argument is ignored. The handle is deleted through DeleteObjectHandle with flags 0.
	/// </summary>
	internal static unsafe void ReleaseOpenCascadeHandle(NativeInterop.NodeMapHandle* map, opencascade.ObjectHandle1* _Ptr)
	{
		DeleteObjectHandle(_Ptr, 0u);
	}

	/// <summary>
	/// Sets the flag bits in place and returns the same pointer. Adding a flag that is already set
	/// leaves warnings unchanged.
	/// </summary>
	internal static unsafe Core.SDS2.SDS2SolidMaterialAnalysisWarning* AddWarningFlag(Core.SDS2.SDS2SolidMaterialAnalysisWarning* warnings, Core.SDS2.SDS2SolidMaterialAnalysisWarning flag)
	{
		*warnings |= flag;
		return warnings;
	}

	internal static unsafe Core.PelroRix.StandardCenterline* AsCenterline(Core.PelroRix.StandardCenterline* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void delete(void* pointer, void* place, ck.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* PlacementNew(ulong size, void* _Where, ck.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Treats the start of the aspect as a TCollection_ExtendedString and destroys that string
	/// through DestroyExtendedString.
	/// </summary>
	internal static unsafe void DisposeAxisAspect(Graphic3d_AxisAspect* aspect)
	{
		DestroyExtendedString((TCollection_ExtendedString*)aspect);
	}

	/// <summary>
	/// DisposeEntityOwner, DisposeChronometer and DisposeSparseIterator each forward to their base
	/// dispose routine with a zero or false second argument.
	/// </summary>
	internal static unsafe void DisposeEntityOwner(SelectMgr_EntityOwner* owner)
	{
		DisposeEntityOwnerBase(owner, 0);
	}

	internal static unsafe void DisposeChronometer(OSD_Chronometer* chronometer)
	{
		DisposeChronometerBase(chronometer, false);
	}

	internal static unsafe void DisposeSparseIterator(NCollection_SparseArrayBase.Iterator* iterator)
	{
		DisposeIteratorBase(iterator, 0L);
	}

	/// <summary>
	/// Always destroys the vis-data storage. Only when bit 0 of flags is set does it also free the
	/// 24-byte block. As with DestroyPart, the returned address is dead after a free.
	/// </summary>
	internal static unsafe void* DestroyVisData(Core.SDS2VisData* data, uint flags)
	{
		DestroyVisDataStorage((NativeInterop.VisDataStorage*)data);
		if ((flags & 1u) != 0u)
			delete((void*)data, 24ul);
		return (void*)data;
	}

	/// <summary>
	/// Destroys only the storage inside data and never frees the object's own block.
	/// </summary>
	internal static unsafe void ResetVisData(Core.SDS2VisData* data)
	{
		DestroyVisDataStorage((NativeInterop.VisDataStorage*)data);
	}

	/// <summary>
	/// Returns the first pointer field of the handle as a V3d_View pointer, with no null check.
	/// </summary>
	internal static unsafe V3d_View* GetViewHandle(opencascade.NativeRecord58* handle)
	{
		return *(V3d_View**)handle;
	}

	/// <summary>
	/// Copies the transient pointer into target, and acquires it only when it is non-null. The new
	/// value is written before the acquire is called.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe opencascade.NativeRecord58* AssignViewHandle(opencascade.NativeRecord58* target, opencascade.NativeRecord58* theHandle)
	{
		Standard_Transient* transient = *(Standard_Transient**)theHandle;
		*(Standard_Transient**)target = transient;
		// Whatever pointer target held before is overwritten here and is not released by this
		// method.
		if (transient != null)
			AcquireTransient(transient);
		return target;
	}

	/// <summary>
	/// Follows the same store-then-acquire order as AssignViewHandle, and skips the acquire for a
	/// null handle.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe opencascade.NativeRecord57* AssignOtherHandle(opencascade.NativeRecord57* target, opencascade.NativeRecord57* theHandle)
	{
		Standard_Transient* transient = *(Standard_Transient**)theHandle;
		*(Standard_Transient**)target = transient;
		if (transient != null)
			AcquireTransient(transient);
		return target;
	}
}
