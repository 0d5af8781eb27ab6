/*
 * Provides thin native-memory helpers for a set of cut, fitting, contour, tree, list and map
 * containers kept as raw memory. The helpers fall into three groups. The first reinterprets
 * pointers between allocator and container views. The second allocates elements: it bounds a
 * count, scales it to bytes and chooses between two allocation routines. The third works on
 * iterators, slots and exchanges, where each iterator is one 64-bit node pointer, so copying,
 * comparing and dereferencing it is a plain word read or write. Teardown hands a container to its
 * native routine and frees node storage with the same byte size used to allocate it, so allocation
 * and free sizes must stay matched.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Core.FenneVan;
using Core.WT;
using NativeInterop;

internal partial class Module1
{
	/// <summary>
	/// Hands the tree to akqx. The other Release methods that follow use the same pattern, each
	/// forwarding to its own routine, and add no logic of their own.
	/// </summary>
	internal unsafe static void ReleasePolygonCutContainer(BooleanPartTree* tree)
	{
		akqx(tree);
	}

	internal unsafe static void ReleaseBigNodeTree(BigNodeTree* tree)
	{
		akrb(tree);
	}

	internal unsafe static void ReleaseStore(BoltGroupRef* store)
	{
		akrc(store);
	}

	internal unsafe static void ReleaseContourContainer(ContourContainer* container)
	{
		akre(container);
	}

	/// <summary>
	/// The As and CastTo pairs reinterpret the pointer without changing its address. They only hold
	/// if the allocator view starts at byte zero of the object being cast, and both members of each
	/// pair return the same address.
	/// </summary>
	internal unsafe static PolygonCutAllocator* AsPolygonCutAllocator(PolygonCutAllocatorBase* allocator)
	{
		return (PolygonCutAllocator*)allocator;
	}

	internal unsafe static PolygonCutAllocator* CastToPolygonCutAllocator(PolygonCutAllocatorBase* allocator)
	{
		return (PolygonCutAllocator*)allocator;
	}

	internal unsafe static FittingAllocator* AsFittingAllocator(FittingAllocatorBase* allocator)
	{
		return (FittingAllocator*)allocator;
	}

	internal unsafe static FittingAllocator* CastToFittingAllocator(FittingAllocatorBase* allocator)
	{
		return (FittingAllocator*)allocator;
	}

	internal unsafe static CuttingPlaneAllocator* AsCuttingPlaneAllocator(CuttingPlaneAllocatorBase* allocator)
	{
		return (CuttingPlaneAllocator*)allocator;
	}

	internal unsafe static CuttingPlaneAllocator* CastToCuttingPlaneAllocator(CuttingPlaneAllocatorBase* allocator)
	{
		return (CuttingPlaneAllocator*)allocator;
	}

	internal unsafe static TreeNodeAllocator* AsTreeNodeAllocator(BooleanPartTree* tree)
	{
		return (TreeNodeAllocator*)tree;
	}

	internal unsafe static TreeNodeAllocator* CastToTreeNodeAllocator(BooleanPartTree* tree)
	{
		return (TreeNodeAllocator*)tree;
	}

	/// <summary>
	/// Copies the tree's first 64-bit word, which the iterator treats as its node pointer, into
	/// result. It returns result so the call can be chained, and nothing else in the tree is read.
	/// </summary>
	internal unsafe static TreeIterator* CopyTreeIterator(BooleanPartTree* tree, TreeIterator* result)
	{
		*(long*)result = *(long*)tree;
		return result;
	}

	internal unsafe static BigNodeAllocator* AsBigNodeAllocator(BigNodeTree* tree)
	{
		return (BigNodeAllocator*)tree;
	}

	internal unsafe static BigNodeAllocator* CastToBigNodeAllocator(BigNodeTree* tree)
	{
		return (BigNodeAllocator*)tree;
	}

	internal unsafe static ContourAllocator* AsContourAllocator(ContourContainer* container)
	{
		return (ContourAllocator*)container;
	}

	internal unsafe static ContourAllocator* CastToContourAllocator(ContourContainer* container)
	{
		return (ContourAllocator*)container;
	}

	/// <summary>
	/// Stores only the node address and ignores the list argument. Two iterators holding the same
	/// node therefore compare equal even when they were built for different lists.
	/// </summary>
	internal unsafe static TreeIterator* InitTreeIterator(TreeIterator* iterator, TreeNode* node, TreeNodeList* list)
	{
		*(long*)iterator = (long)((ulong)node);
		return iterator;
	}

	/// <summary>
	/// Uses the same zero-offset reinterpretation as above, here from the Blob storage types, so
	/// the allocator view must begin at the start of that blob.
	/// </summary>
	internal unsafe static PolygonCutAllocator* AsPolygonCutBase(Blob24Slot08* value)
	{
		return (PolygonCutAllocator*)value;
	}

	internal unsafe static PolygonCutAllocator* CastToPolygonCutBase(Blob24Slot08* value)
	{
		return (PolygonCutAllocator*)value;
	}

	internal unsafe static FittingAllocator* AsFittingBase(Blob24Slot07* value)
	{
		return (FittingAllocator*)value;
	}

	internal unsafe static FittingAllocator* CastToFittingBase(Blob24Slot07* value)
	{
		return (FittingAllocator*)value;
	}

	internal unsafe static CuttingPlaneAllocator* AsCuttingPlaneBase(Blob24Slot05* value)
	{
		return (CuttingPlaneAllocator*)value;
	}

	internal unsafe static CuttingPlaneAllocator* CastToCuttingPlaneBase(Blob24Slot05* value)
	{
		return (CuttingPlaneAllocator*)value;
	}

	internal unsafe static TreeNodeAllocator* AsTreeNodeBase(Blob16Slot08* value)
	{
		return (TreeNodeAllocator*)value;
	}

	internal unsafe static TreeNodeAllocator* CastToTreeNodeBase(Blob16Slot08* value)
	{
		return (TreeNodeAllocator*)value;
	}

	internal unsafe static BigNodeAllocator* AsBigNodeBase(Blob16Slot13* value)
	{
		return (BigNodeAllocator*)value;
	}

	internal unsafe static BigNodeAllocator* CastToBigNodeBase(Blob16Slot13* value)
	{
		return (BigNodeAllocator*)value;
	}

	internal unsafe static ContourAllocator* AsContourBase(Blob24Slot04* value)
	{
		return (ContourAllocator*)value;
	}

	internal unsafe static ContourAllocator* CastToContourBase(Blob24Slot04* value)
	{
		return (ContourAllocator*)value;
	}

	/// <summary>
	/// Returns the pointer to the smaller value, choosing right only when it is strictly less. For
	/// left=2.0 and right=2.0 the left pointer comes back. Any comparison with NaN is false, so a
	/// NaN on either side also yields left.
	/// </summary>
	internal unsafe static double* MinDouble(double* left, double* right)
	{
		double* result;
		if (*(double*)right < *(double*)left)
		{
			result = right;
		}
		else
		{
			result = left;
		}
		return result;
	}

	internal unsafe static PolygonCutAllocatorBase* IdentityPolygonCutAllocator(PolygonCutAllocatorBase* value)
	{
		return value;
	}

	internal unsafe static void SwapPolygonCutAllocators(PolygonCutAllocator* left, PolygonCutAllocator* right)
	{
	}

	internal unsafe static FittingAllocatorBase* IdentityFittingAllocator(FittingAllocatorBase* value)
	{
		return value;
	}

	internal unsafe static void SwapFittingAllocators(FittingAllocator* left, FittingAllocator* right)
	{
	}

	internal unsafe static CuttingPlaneAllocatorBase* IdentityCuttingPlaneAllocator(CuttingPlaneAllocatorBase* value)
	{
		return value;
	}

	internal unsafe static void SwapCuttingPlaneAllocators(CuttingPlaneAllocator* left, CuttingPlaneAllocator* right)
	{
	}

	internal unsafe static BooleanPartTree* IdentityBooleanPartTree(BooleanPartTree* value)
	{
		return value;
	}

	internal unsafe static void SwapTreeNodeAllocators(TreeNodeAllocator* left, TreeNodeAllocator* right)
	{
	}

	/// <summary>
	/// Passes first and last to akuw by value. As everywhere in this file, each iterator is a
	/// single node pointer.
	/// </summary>
	internal unsafe static void AssignTreeRange(BooleanPartTree* tree, TreeIterator first, TreeIterator last)
	{
		akuw(tree, first, last);
	}

	internal unsafe static TreeIterator* IdentityTreeIterator(TreeIterator* iterator)
	{
		return iterator;
	}

	internal unsafe static BigNodeTree* IdentityBigNodeTree(BigNodeTree* value)
	{
		return value;
	}

	internal unsafe static void SwapBigNodeAllocators(BigNodeAllocator* left, BigNodeAllocator* right)
	{
	}

	internal unsafe static void AssignBigNodeRange(BigNodeTree* tree, ListIterator first, ListIterator last)
	{
		akuy(tree, first, last);
	}

	internal unsafe static ListIterator* IdentityListIterator(ListIterator* iterator)
	{
		return iterator;
	}

	internal unsafe static BoltGroupRef* IdentityStore(BoltGroupRef* value)
	{
		return value;
	}

	internal unsafe static void SwapStores(StoreBase* left, StoreBase* right)
	{
	}

	internal unsafe static ContourContainer* IdentityContourContainer(ContourContainer* value)
	{
		return value;
	}

	internal unsafe static void SwapContourAllocators(ContourAllocator* left, ContourAllocator* right)
	{
	}

	/// <summary>
	/// Frees one tree node as 56 bytes, the same element size AllocateTreeNodes multiplies by, so
	/// the two sizes must change together. The allocator argument is not used.
	/// </summary>
	internal unsafe static void FreeTreeNode(TreeNodeAllocator* allocator, TreeNode* node)
	{
		delete((void*)node, 56UL);
	}

	/// <summary>
	/// Frees one big node as 880 bytes, matching the element size in AllocateBigNodes and
	/// BigNodeBytesFor.
	/// </summary>
	internal unsafe static void FreeBigNode(BigNodeAllocator* allocator, BigNode* node)
	{
		delete((void*)node, 880UL);
	}

	internal unsafe static void ConstructContourRange(Contour* first, Contour* last, ContourAllocator* allocator)
	{
	}

	/// <summary>
	/// Each MaxSize and MaxCount constant is the largest count whose byte size still fits in a
	/// ulong. Here 384307168202282325 times 48 is 18446744073709551600, just under the ulong
	/// maximum. AllocatePolygonCuts guards with the same limit.
	/// </summary>
	internal unsafe static ulong PolygonCutAllocatorMaxSize(PolygonCutAllocatorBase* allocator)
	{
		return 384307168202282325UL;
	}

	/// <summary>
	/// This limit pairs with the 144-byte element size in AllocateFittings: times 144 it also gives
	/// 18446744073709551600.
	/// </summary>
	internal unsafe static ulong FittingAllocatorMaxSize(FittingAllocatorBase* allocator)
	{
		return 128102389400760775UL;
	}

	/// <summary>
	/// This limit pairs with the 96-byte element size in AllocateCuttingPlanes, giving
	/// 18446744073709551552 bytes at the limit.
	/// </summary>
	internal unsafe static ulong CuttingPlaneAllocatorMaxSize(CuttingPlaneAllocatorBase* allocator)
	{
		return 192153584101141162UL;
	}

	/// <summary>
	/// This limit is 2^58 minus 1; times the 64-byte contour size it reaches 2^64 minus 64.
	/// </summary>
	internal unsafe static ulong ContourContainerMaxSize(ContourContainer* container)
	{
		return 288230376151711743UL;
	}

	internal unsafe static NativeAllocator* AsVectorBase(VectorBase* vector)
	{
		return (NativeAllocator*)vector;
	}

	internal unsafe static NativeAllocator* CastToVectorBase(VectorBase* vector)
	{
		return (NativeAllocator*)vector;
	}

	internal unsafe static ulong PolygonCutAllocatorMaxCount(PolygonCutAllocator* allocator)
	{
		return 384307168202282325UL;
	}

	internal unsafe static ulong FittingAllocatorMaxCount(FittingAllocator* allocator)
	{
		return 128102389400760775UL;
	}

	internal unsafe static ulong CuttingPlaneAllocatorMaxCount(CuttingPlaneAllocator* allocator)
	{
		return 192153584101141162UL;
	}

	internal unsafe static ulong ContourAllocatorMaxCount(ContourAllocator* allocator)
	{
		return 288230376151711743UL;
	}

	internal unsafe static NativeAllocator* AsRawVector(Blob24Slot56* vector)
	{
		return (NativeAllocator*)vector;
	}

	internal unsafe static NativeAllocator* CastToRawVector(Blob24Slot56* vector)
	{
		return (NativeAllocator*)vector;
	}

	internal unsafe static PolygonCut** IdentityPolygonCutPtrRef(PolygonCut** value)
	{
		return value;
	}

	/// <summary>
	/// Reads the element pointer held in an iterator slot. The other Deref helpers do the same for
	/// their types, with no null check, so the slot itself must point at valid memory.
	/// </summary>
	internal unsafe static PolygonCut* DerefPolygonCut(PolygonCut** iterator)
	{
		return *(PolygonCut**)iterator;
	}

	internal unsafe static Fitting** IdentityFittingPtrRef(Fitting** value)
	{
		return value;
	}

	internal unsafe static Fitting* DerefFitting(Fitting** iterator)
	{
		return *(Fitting**)iterator;
	}

	internal unsafe static CuttingPlane** IdentityCuttingPlanePtrRef(CuttingPlane** value)
	{
		return value;
	}

	internal unsafe static CuttingPlane* DerefCuttingPlane(CuttingPlane** iterator)
	{
		return *(CuttingPlane**)iterator;
	}

	internal unsafe static void NoOpTreeIteratorRange(TreeIterator* first, TreeIterator* last)
	{
	}

	internal unsafe static void NoOpListIteratorRange(ListIterator* first, ListIterator* last)
	{
	}

	internal unsafe static Contour** IdentityContourPtrRef(Contour** value)
	{
		return value;
	}

	internal unsafe static Contour* DerefContour(Contour** iterator)
	{
		return *(Contour**)iterator;
	}

	internal unsafe static PolygonCut* IdentityPolygonCutPtr(PolygonCut* pointer)
	{
		return pointer;
	}

	internal unsafe static Fitting* IdentityFittingPtr(Fitting* pointer)
	{
		return pointer;
	}

	internal unsafe static CuttingPlane* IdentityCuttingPlanePtr(CuttingPlane* pointer)
	{
		return pointer;
	}

	internal unsafe static void DestroyTreeNodePtr(TreeNode** slot)
	{
	}

	internal unsafe static void DestroyBigNodePtr(BigNode** slot)
	{
	}

	internal unsafe static VectorBase* IdentityVectorBase(VectorBase* value)
	{
		return value;
	}

	internal unsafe static void SwapVectors(NativeAllocator* left, NativeAllocator* right)
	{
	}

	/// <summary>
	/// Reads the count through the pointer and delegates, so the limit check and size routing in
	/// AllocatePolygonCuts apply unchanged. The other FromCount helpers work the same way.
	/// </summary>
	internal unsafe static PolygonCut* AllocatePolygonCutsFromCount(PolygonCutAllocator* allocator, ulong* count)
	{
		return AllocatePolygonCuts(allocator, *(ulong*)count);
	}

	internal unsafe static Fitting* AllocateFittingsFromCount(FittingAllocator* allocator, ulong* count)
	{
		return AllocateFittings(allocator, *(ulong*)count);
	}

	internal unsafe static CuttingPlane* AllocateCuttingPlanesFromCount(CuttingPlaneAllocator* allocator, ulong* count)
	{
		return AllocateCuttingPlanes(allocator, *(ulong*)count);
	}

	internal unsafe static Contour* AllocateContoursFromCount(ContourAllocator* allocator, ulong* count)
	{
		return AllocateContours(allocator, *(ulong*)count);
	}

	internal unsafe static void ReleaseBnsState(NativeBlob24Slot54* state)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSameTreeIterator(TreeIterator* left, TreeIterator* right)
	{
		// Compares iterators by stored node address only, so iterators from different containers
		// that point at the same node compare equal.
		return *(long*)left == *(long*)right;
	}

	internal unsafe static BooleanPartNode* GetTreeNodeValuePtr(TreeIterator* iterator)
	{
		// Returns the address 16 bytes into the node the iterator points at, where the node's
		// value is stored. An iterator holding null yields address 16 rather than null, so callers
		// must not use this on an empty iterator.
		return (BooleanPartNode*)(*(long*)iterator + 16L);
	}

	internal unsafe static PolygonCut* AllocatePolygonCuts(PolygonCutAllocator* allocator, ulong count)
	{
		if (count > 384307168202282325UL)
		{
			acud();
		}
		// For any count within the limit this cannot wrap, because the limit times 48 stays inside
		// the ulong range.
		ulong byteCount = count * 48UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = acue(byteCount);
		}
		else
		{
			result = @new(byteCount);
		}
		return (PolygonCut*)result;
	}

	internal unsafe static Fitting* AllocateFittings(FittingAllocator* allocator, ulong count)
	{
		if (count > 128102389400760775UL)
		{
			acud();
		}
		ulong byteCount = count * 144UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = acue(byteCount);
		}
		else
		{
			result = @new(byteCount);
		}
		return (Fitting*)result;
	}

	internal unsafe static CuttingPlane* AllocateCuttingPlanes(CuttingPlaneAllocator* allocator, ulong count)
	{
		if (count > 192153584101141162UL)
		{
			acud();
		}
		ulong byteCount = count * 96UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = acue(byteCount);
		}
		else
		{
			result = @new(byteCount);
		}
		return (CuttingPlane*)result;
	}

	internal unsafe static Contour* AllocateContours(ContourAllocator* allocator, ulong count)
	{
		if (count > 288230376151711743UL)
		{
			acud();
		}
		ulong byteCount = count * 64UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = acue(byteCount);
		}
		else
		{
			result = @new(byteCount);
		}
		return (Contour*)result;
	}

	internal unsafe static void ReleaseVector(VectorBase* vector)
	{
		akxh(vector);
	}

	/// <summary>
	/// Returns the same limit as VectorMaxCount and AllocateSegments, sized for 24-byte elements.
	/// ReserveVector checks capacities against it.
	/// </summary>
	internal unsafe static ulong VectorMaxSize(VectorBase* vector)
	{
		return 768614336404564650UL;
	}

	internal unsafe static NodeListAllocator* AsNodeListBase(NodeList* list)
	{
		return (NodeListAllocator*)list;
	}

	internal unsafe static NodeListAllocator* CastToNodeListBase(NodeList* list)
	{
		return (NodeListAllocator*)list;
	}

	/// <summary>
	/// Works like CopyTreeIterator but for node lists: the list's first word becomes the iterator's
	/// node pointer.
	/// </summary>
	internal unsafe static NodeListIterator* CopyNodeListIterator(NodeList* list, NodeListIterator* result)
	{
		*(long*)result = *(long*)list;
		return result;
	}

	internal unsafe static NodeListIterator* InitNodeListIterator(NodeListIterator* iterator, NodeListNode* node, NodeListData* list)
	{
		*(long*)iterator = (long)((ulong)node);
		return iterator;
	}

	internal unsafe static ulong VectorMaxCount(NativeAllocator* allocator)
	{
		return 768614336404564650UL;
	}

	internal unsafe static NodeListAllocator* AsNodeListAllocator(Blob16Slot07* value)
	{
		return (NodeListAllocator*)value;
	}

	internal unsafe static NodeListAllocator* CastToNodeListAllocator(Blob16Slot07* value)
	{
		return (NodeListAllocator*)value;
	}

	internal unsafe static TreeIterator* IdentityTreeIteratorRef(TreeIterator* value)
	{
		return value;
	}

	/// <summary>
	/// Passes alae both the list data pointer and the value of its first word as read at call time.
	/// </summary>
	internal unsafe static void InitListFromData(ListBuilder* builder, TreeNodeList* listData)
	{
		alae(builder, listData, *(long*)listData);
	}

	internal unsafe static ListIterator* IdentityListIteratorRef(ListIterator* value)
	{
		return value;
	}

	internal unsafe static void InitListIteratorFromData(ListIteratorBuilder* builder, ListData* listData)
	{
		alai(builder, listData, *(long*)listData);
	}

	internal unsafe static Contour* IdentityContourPointer(Contour* pointer)
	{
		return pointer;
	}

	internal unsafe static Contour* DerefContourPointer(Contour** value)
	{
		return *(Contour**)value;
	}

	internal unsafe static BooleanPartNode* IdentityBooleanPartNode(BooleanPartNode* value)
	{
		return value;
	}

	internal unsafe static BmlValue* IdentityBmlValue(BmlValue* value)
	{
		return value;
	}

	internal unsafe static NativeHandle** IdentitySegmentPtrRef(NativeHandle** value)
	{
		return value;
	}

	internal unsafe static NativeHandle* DerefSegment(NativeHandle** iterator)
	{
		return *(NativeHandle**)iterator;
	}

	/// <summary>
	/// Copies one pointer-sized word from the source slot to the target slot and leaves the source
	/// untouched. The other Assign helpers below work the same way.
	/// </summary>
	internal unsafe static void AssignBigNodePtr(BigNode** target, BigNode** source)
	{
		*(long*)target = *(long*)source;
	}

	/// <summary>
	/// Stores newValue's pointer into value and returns the pointer it replaced. The Exchange
	/// helpers use plain loads and stores, with no interlocked operation.
	/// </summary>
	internal unsafe static BigNode* ExchangeBigNodePtr(BigNode** value, BigNode** newValue)
	{
		long result = *(long*)value;
		*(long*)value = *(long*)newValue;
		return (BigNode*)result;
	}

	internal unsafe static void AssignTreeNodePtr(TreeNode** target, TreeNode** source)
	{
		*(long*)target = *(long*)source;
	}

	internal unsafe static TreeNode* ExchangeTreeNodePtr(TreeNode** value, TreeNode** newValue)
	{
		long result = *(long*)value;
		*(long*)value = *(long*)newValue;
		return (TreeNode*)result;
	}

	/// <summary>
	/// Computes the byte size for count cutting planes under the same limit as
	/// AllocateCuttingPlanes, but allocates nothing. For example, 10 planes give 960 bytes.
	/// </summary>
	internal unsafe static ulong CuttingPlaneBytesFor(ulong count)
	{
		if (count > 192153584101141162UL)
		{
			acud();
		}
		return count * 96UL;
	}

	internal unsafe static NodeList* IdentityNodeList(NodeList* value)
	{
		return value;
	}

	internal unsafe static void SwapNodeListAllocators(NodeListAllocator* left, NodeListAllocator* right)
	{
	}

	internal unsafe static void AssignNodeListRange(NodeList* list, NodeListIterator first, NodeListIterator last)
	{
		alat(list, first, last);
	}

	internal unsafe static NodeListIterator* IdentityNodeListIterator(NodeListIterator* iterator)
	{
		return iterator;
	}

	internal unsafe static NativeHandle* AllocateSegmentsFromCount(NativeAllocator* allocator, ulong* count)
	{
		return AllocateSegments(allocator, *(ulong*)count);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDifferentTreeIterator(TreeIterator* left, TreeIterator* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal unsafe static NativeHandle* AllocateSegments(NativeAllocator* allocator, ulong count)
	{
		if (count > 768614336404564650UL)
		{
			acud();
		}
		ulong byteCount = count * 24UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = acue(byteCount);
		}
		else
		{
			result = @new(byteCount);
		}
		return (NativeHandle*)result;
	}

	internal unsafe static void ReleaseNodeList(NodeList* list)
	{
		FreeNodeListBuffer(list);
	}

	internal unsafe static TreeNode* AllocateTreeNodes(TreeNodeAllocator* allocator, ulong count)
	{
		if (count > 329406144173384850UL)
		{
			acud();
		}
		ulong byteCount = count * 56UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = acue(byteCount);
		}
		else
		{
			result = @new(byteCount);
		}
		return (TreeNode*)result;
	}

	internal unsafe static BigNode* AllocateBigNodes(BigNodeAllocator* allocator, ulong count)
	{
		if (count > 20962209174669945UL)
		{
			acud();
		}
		ulong byteCount = count * 880UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = acue(byteCount);
		}
		else
		{
			result = @new(byteCount);
		}
		return (BigNode*)result;
	}

	/// <summary>
	/// Reads the list's first word as the head node pointer and lets alav process the list with
	/// that head. Only then does it free the head as 24 bytes, the size AllocateNodeListNodes uses.
	/// Reversing the order would hand alav a freed head.
	/// </summary>
	internal unsafe static void FreeNodeListBuffer(NodeList* list)
	{
		alav((NodeListAllocator*)list, *(ulong*)list);
		ulong byteCount = 24UL;
		delete((void*)(*(ulong*)list), byteCount);
	}

	internal unsafe static PolygonCut* IdentityPolygonCutArg(PolygonCut* value)
	{
		return value;
	}

	internal unsafe static Fitting* IdentityFittingArg(Fitting* value)
	{
		return value;
	}

	/// <summary>
	/// Forwards target and source to alay; the allocator argument is not used.
	/// </summary>
	internal unsafe static void ConstructFitting(FittingAllocator* allocator, Fitting* target, Fitting* source)
	{
		alay(target, source);
	}

	internal unsafe static CuttingPlane* IdentityCuttingPlaneArg(CuttingPlane* value)
	{
		return value;
	}

	internal unsafe static TreeNode* ExchangeTreeNodeSlot(TreeNode** value, TreeNode** newValue)
	{
		long result = *(long*)value;
		*(long*)value = *(long*)newValue;
		return (TreeNode*)result;
	}

	internal unsafe static void AssignTreeNodeSlot(TreeNode** target, TreeNode** source)
	{
		*(long*)target = *(long*)source;
	}

	internal unsafe static BigNode* ExchangeBigNodeSlot(BigNode** value, BigNode** newValue)
	{
		long result = *(long*)value;
		*(long*)value = *(long*)newValue;
		return (BigNode*)result;
	}

	internal unsafe static void AssignBigNodeSlot(BigNode** target, BigNode** source)
	{
		*(long*)target = *(long*)source;
	}

	internal unsafe static Contour* IdentityContourArg(Contour* value)
	{
		return value;
	}

	internal unsafe static NativeHandle* IdentitySegment(NativeHandle* pointer)
	{
		return pointer;
	}

	/// <summary>
	/// Runs adgv on the segment in place without freeing its storage. ReleaseSegment, by contrast,
	/// can also free it.
	/// </summary>
	internal unsafe static void DestroySegment(NativeAllocator* allocator, NativeHandle* segment)
	{
		adgv(segment);
	}

	internal unsafe static BigNode** IdentityBigNodeSlot(BigNode** value)
	{
		return value;
	}

	internal unsafe static BigNode** IdentityBigNodeSlotArg(BigNode** value)
	{
		return value;
	}

	internal unsafe static TreeNode** IdentityTreeNodeSlot(TreeNode** value)
	{
		return value;
	}

	internal unsafe static TreeNode** IdentityTreeNodeSlotArg(TreeNode** value)
	{
		return value;
	}

	internal unsafe static void NoOpNodeListRange(NodeListIterator* first, NodeListIterator* last)
	{
	}

	/// <summary>
	/// Uses 880 bytes per node under the same limit as AllocateBigNodes and allocates nothing. For
	/// example, 3 nodes give 2640 bytes.
	/// </summary>
	internal unsafe static ulong BigNodeBytesFor(ulong count)
	{
		if (count > 20962209174669945UL)
		{
			acud();
		}
		return count * 880UL;
	}

	internal unsafe static void FreeNodeListNode(NodeListAllocator* allocator, NodeListNode* node)
	{
		delete((void*)node, 24UL);
	}

	/// <summary>
	/// Always runs adgv on the segment, then frees its 24 bytes only when bit 0 of flags is set. So
	/// flags 1 or 3 destroy and free, while flags 0 or 2 destroy only. The original address is
	/// returned either way, so after a freeing call the caller must treat it as dangling.
	/// </summary>
	internal unsafe static void* ReleaseSegment(NativeHandle* segment, uint flags)
	{
		adgv(segment);
		if ((flags & 1U) != 0)
		{
			delete((void*)segment, 24UL);
		}
		return segment;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSameNodeListIterator(NodeListIterator* left, NodeListIterator* right)
	{
		return *(long*)left == *(long*)right;
	}

	internal unsafe static BooleanPartNode** GetNodeListValuePtr(NodeListIterator* iterator)
	{
		// Returns the address 16 bytes into the current 24-byte list node, where the
		// BooleanPartNode pointer fills the last 8 bytes. This is the same 16-byte value offset
		// that tree nodes use.
		return (BooleanPartNode**)(*(long*)iterator + 16L);
	}

	internal unsafe static NativeAllocator* IdentityVectorAllocator(NativeAllocator* target, NativeAllocator* allocator)
	{
		return target;
	}

	internal unsafe static NodeListAllocator* IdentityNodeAllocator(NodeListAllocator* target, NodeListAllocator* allocator)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static NativeAllocator* AssignVector(NativeAllocator* target, NativeAllocator* source)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static NodeListAllocator* AssignNodeAllocator(NodeListAllocator* target, NodeListAllocator* source)
	{
		return target;
	}

	internal unsafe static BooleanPartNode* IdentityBooleanPartNodeArg(BooleanPartNode* value)
	{
		return value;
	}

	internal unsafe static TreeNode** IdentityTreeNodePtrAlt(TreeNode** value)
	{
		return value;
	}

	internal unsafe static void AssignTreeNodeRef(TreeNode** target, TreeNode** source)
	{
		*(long*)target = *(long*)source;
	}

	internal unsafe static BmlValue* IdentityBmlValueArg(BmlValue* value)
	{
		return value;
	}

	internal unsafe static BigNode** IdentityBigNodePtrRef(BigNode** value)
	{
		return value;
	}

	internal unsafe static void AssignBigNodeRef(BigNode** target, BigNode** source)
	{
		*(long*)target = *(long*)source;
	}

	internal unsafe static NativeHandle* IdentitySegmentArg(NativeHandle* value)
	{
		return value;
	}

	internal unsafe static void ConstructSegment(NativeAllocator* allocator, NativeHandle* target, NativeHandle* source)
	{
		adbl(target, source);
	}

	internal unsafe static NodeListIterator* IdentityNodeListIteratorArg(NodeListIterator* value)
	{
		return value;
	}

	/// <summary>
	/// Gives alcz the container, the list data and the list data's first word as read at call time.
	/// </summary>
	internal unsafe static void InitNodeListContainer(NodeListContainer* container, NodeListData* listData)
	{
		alcz(container, listData, *(long*)listData);
	}

	internal unsafe static void FreeNodeAllocatorNode(NodeListAllocator* allocator, NodeListNode* node)
	{
		delete((void*)node, 24UL);
	}

	internal unsafe static void DestroyNodeListPtr(NodeListNode** slot)
	{
	}

	internal unsafe static void AssignNodeListPtr(NodeListNode** target, NodeListNode** source)
	{
		*(long*)target = *(long*)source;
	}

	internal unsafe static NodeListNode* ExchangeNodeListPtr(NodeListNode** value, NodeListNode** newValue)
	{
		long result = *(long*)value;
		*(long*)value = *(long*)newValue;
		return (NodeListNode*)result;
	}

	/// <summary>
	/// Reads the storage's first word as an address and calls akxh only when it is nonzero, so
	/// storage whose first word is zero is left alone.
	/// </summary>
	internal unsafe static void ReleaseStorage(Storage* storage)
	{
		ulong address = (ulong)(*(long*)storage);
		if (address != 0UL)
		{
			akxh(address);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotSameNodeListIterator(NodeListIterator* left, NodeListIterator* right)
	{
		return *(long*)left != *(long*)right;
	}

	/// <summary>
	/// A capacity above VectorMaxSize (768614336404564650 elements) is passed to akxg before akxi
	/// is reached. Any capacity within the limit goes straight to akxi.
	/// </summary>
	internal unsafe static void ReserveVector(VectorBase* vector, ulong newCapacity)
	{
		if (newCapacity > VectorMaxSize(vector))
		{
			akxg();
		}
		akxi(vector, newCapacity);
	}

	/// <summary>
	/// Uses the same 24-byte element size and limit as AllocateSegments. The 24-byte free in
	/// FreeNodeListNode and FreeNodeAllocatorNode matches this size.
	/// </summary>
	internal unsafe static NodeListNode* AllocateNodeListNodes(NodeListAllocator* allocator, ulong count)
	{
		if (count > 768614336404564650UL)
		{
			acud();
		}
		ulong byteCount = count * 24UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = acue(byteCount);
		}
		else
		{
			result = @new(byteCount);
		}
		return (NodeListNode*)result;
	}

	internal unsafe static TreeNode** IdentityTreeNodeSlotRef(TreeNode** value)
	{
		return value;
	}

	internal unsafe static BigNode** IdentityBigNodeSlotRef(BigNode** value)
	{
		return value;
	}

	internal unsafe static BooleanPartNode** IdentityBooleanPartNodeSlot(BooleanPartNode** value)
	{
		return value;
	}

	internal unsafe static void AssignBooleanPartNodeSlot(NodeListAllocator* allocator, BooleanPartNode** target, BooleanPartNode** source)
	{
		*(long*)target = *(long*)source;
	}

	internal unsafe static NodeListNode* ExchangeNodeListSlot(NodeListNode** value, NodeListNode** newValue)
	{
		long result = *(long*)value;
		*(long*)value = *(long*)newValue;
		return (NodeListNode*)result;
	}

	internal unsafe static void AssignNodeListSlot(NodeListNode** target, NodeListNode** source)
	{
		*(long*)target = *(long*)source;
	}

	internal unsafe static void DestroyBooleanPartNodeSlot(NodeListAllocator* allocator, BooleanPartNode** slot)
	{
	}

	internal unsafe static NodeListNode** IdentityNodeListSlot(NodeListNode** value)
	{
		return value;
	}

	internal unsafe static NodeListNode** IdentityNodeListSlotArg(NodeListNode** value)
	{
		return value;
	}

	internal unsafe static NativeAllocator* IdentityVectorArg(NativeAllocator* value)
	{
		return value;
	}

	internal unsafe static NativeHandle** IdentitySegmentSlot(NativeHandle** value)
	{
		return value;
	}

	internal unsafe static NodeListAllocator* IdentityNodeAllocatorArg(NodeListAllocator* value)
	{
		return value;
	}

	internal unsafe static BooleanPartNode** IdentityBooleanPartNodeSlotArg(BooleanPartNode** value)
	{
		return value;
	}

	internal unsafe static NodeListNode** IdentityNodeListSlotAlt(NodeListNode** value)
	{
		return value;
	}

	internal unsafe static void AssignNodeListSlotAlt(NodeListNode** target, NodeListNode** source)
	{
		*(long*)target = *(long*)source;
	}

	/// <summary>
	/// Exchanges a plain ulong the same way the pointer Exchange helpers do: it stores the new
	/// value and returns the old one.
	/// </summary>
	internal unsafe static ulong ExchangeUlong(ulong* value, ulong* newValue)
	{
		long result = *(long*)value;
		*(long*)value = *(long*)newValue;
		return (ulong)result;
	}

	internal unsafe static NodeListNode* ExchangeNodeListVoidSlot(NodeListNode** value, void** newValue)
	{
		long result = *(long*)value;
		*(long*)value = *(long*)newValue;
		return (NodeListNode*)result;
	}

	internal unsafe static NodeListNode** IdentityNodeListSlotAlt2(NodeListNode** value)
	{
		return value;
	}

	/// <summary>
	/// Runs alfj on the map viewed as its header and returns the same map pointer for chaining.
	/// ClearMap takes a different route, through FreeMapHeader.
	/// </summary>
	internal unsafe static Map* ClearMapAndReturn(Map* map)
	{
		alfj((MapHeader*)map);
		return map;
	}

	internal unsafe static void ClearMap(Map* map)
	{
		FreeMapHeader((MapHeader*)map);
	}

	internal unsafe static void DestroyMapTree(Map* map)
	{
		algb((MapHeader*)map);
	}

	internal unsafe static void InsertMapValue(Map* map, MapValueIterator* value)
	{
		alia((MapHeader*)map, value);
	}

	/// <summary>
	/// Asks algp for the head with a zero argument. GetMapHeadAlt does the same, starting from a
	/// header pointer.
	/// </summary>
	internal unsafe static MapValueIterator* GetMapHead(Map* map)
	{
		return algp((MapHeader*)map, 0UL);
	}

	/// <summary>
	/// Runs alga on the header first, then takes the proxy pointer from the header's first word. It
	/// zeroes that word so the header no longer refers to the proxy, and frees the proxy as 16
	/// bytes. Because the proxy is read after alga, whatever alga leaves in that word is what gets
	/// freed.
	/// </summary>
	internal unsafe static void FreeMapHeader(MapHeader* header)
	{
		alga(header);
		_Container_proxy* proxy = *(_Container_proxy**)header;
		*(long*)header = 0L;
		delete((void*)proxy, 16UL);
	}

	internal unsafe static void InsertMapNode(MapTree* tree, MapNodeIterator* value)
	{
		alhr(tree, value);
	}

	internal unsafe static void ClearMapNodes(MapTree* tree)
	{
		algf(tree);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotNullMapNode(MapNodeIterator* iterator)
	{
		// A zero word in the iterator means no node; any other value counts as present.
		return *(long*)iterator != 0L;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotNullMapValue(MapValueIterator* iterator)
	{
		return *(long*)iterator != 0L;
	}

	internal unsafe static MapNodeBase* AsMapNodeBase(MapHeader* header)
	{
		return (MapNodeBase*)header;
	}

	internal unsafe static MapSentinel* AsMapNodeHead(MapHeader* header)
	{
		return (MapSentinel*)header;
	}

	internal unsafe static void InsertMapValueAlt(MapHeader* header, MapValueIterator* value)
	{
		alia(header, value);
	}

	internal unsafe static MapValueIterator* GetMapHeadAlt(MapHeader* header)
	{
		return algp(header, 0UL);
	}

	/// <summary>
	/// Reinterprets both iterators as EdgeNode and passes them to alha, the same call
	/// CopyMapHeaderFrom makes.
	/// </summary>
	internal unsafe static void SwapMapNodeIterators(MapNodeIterator* iterator, MapNodeIterator* other)
	{
		alha((EdgeNode*)iterator, (EdgeNode*)other);
	}

	internal unsafe static void SwapMapValueIterators(MapValueIterator* iterator, MapValueIterator* other)
	{
		algz((VertexNode*)iterator, (VertexNode*)other);
	}

	/// <summary>
	/// The node's first word is the vertex pointer. GetVertexFromMapIterator reads the same word
	/// from an iterator.
	/// </summary>
	internal unsafe static Vertex* GetVertexFromNode(VertexNode* node)
	{
		return *(Vertex**)node;
	}

	internal unsafe static Edge* GetEdgeFromNode(EdgeNode* node)
	{
		return *(Edge**)node;
	}

	internal unsafe static MapSentinel* AsMapSentinel(Blob40Slot09* value)
	{
		return (MapSentinel*)value;
	}

	internal unsafe static void NoOpMapHeader(MapHeader* header)
	{
	}

	internal unsafe static MapTreeHeader* AsMapTreeHeader(MapTree* tree)
	{
		return (MapTreeHeader*)tree;
	}

	internal unsafe static MapNodeBase* CastToMapNodeBase(MapHeader* header)
	{
		return (MapNodeBase*)header;
	}

	internal unsafe static MapTreeHeader* AsMapTreeNodeHeader(Blob24Slot57* value)
	{
		return (MapTreeHeader*)value;
	}

	/// <summary>
	/// Returns the iterator's single word, read as an unsigned address, as the edge pointer; there
	/// is no null check.
	/// </summary>
	internal unsafe static Edge* GetEdgeFromMapIterator(MapNodeIterator* iterator)
	{
		return (Edge*)(*(ulong*)iterator);
	}

	internal unsafe static Vertex* GetVertexFromMapIterator(MapValueIterator* iterator)
	{
		return *(Vertex**)iterator;
	}

	internal unsafe static AllocatorAdapter* IdentitySentinelBase(AllocatorAdapter* adapter, MapSentinel* sentinel)
	{
		return adapter;
	}

	internal unsafe static MapNodeIterator* IdentityMapNodeIterator(MapNodeIterator* value)
	{
		return value;
	}

	internal unsafe static MapValueIterator* IdentityMapValueIterator(MapValueIterator* value)
	{
		return value;
	}

	internal unsafe static void DestroyMapValueSlot(MapValueIterator** slot)
	{
	}

	internal unsafe static MapSentinelAlt* IdentitySentinelAlt(MapSentinelAlt* sentinel, MapSentinel* other)
	{
		return sentinel;
	}

	internal unsafe static MapValueIterator* IdentityMapValuePtr(MapValueIterator* pointer)
	{
		return pointer;
	}

	/// <summary>
	/// Swaps through a temporary, so each slot ends up with the pointer the other held. Swapping a
	/// slot with itself leaves it unchanged.
	/// </summary>
	internal unsafe static void SwapVertexPointers(Vertex** left, Vertex** right)
	{
		Vertex* temp = *(Vertex**)left;
		*(Vertex**)left = *(Vertex**)right;
		*(Vertex**)right = temp;
	}

	internal unsafe static void SwapEdgePointers(Edge** left, Edge** right)
	{
		Edge* temp = *(Edge**)left;
		*(Edge**)left = *(Edge**)right;
		*(Edge**)right = temp;
	}

	internal unsafe static MapValueIterator* AllocateMapEntries(MapSentinel* sentinel, ulong count)
	{
		if (count > 1152921504606846975UL)
		{
			acud();
		}
		ulong byteCount = count * 16UL;
		void* result;
		if (byteCount == 0UL)
		{
			result = null;
		}
		else if (byteCount >= 4096UL)
		{
			result = acue(byteCount);
		}
		else
		{
			result = @new(byteCount);
		}
		return (MapValueIterator*)result;
	}

	internal unsafe static MapSentinel* IdentityMapSentinel(MapSentinel* sentinel)
	{
		return sentinel;
	}

	internal unsafe static MapTreeHeader* IdentityMapTreeHeader(MapTreeHeader* header)
	{
		return header;
	}

	/// <summary>
	/// Reinterprets both headers as EdgeNode and forwards them to alha, the routine
	/// SwapMapNodeIterators also uses.
	/// </summary>
	internal unsafe static void CopyMapHeaderFrom(MapHeaderCopy* header, MapHeaderCopy* other)
	{
		alha((EdgeNode*)header, (EdgeNode*)other);
	}

	/// <summary>
	/// Forwards the header, viewed as an EdgeNode, to alje.
	/// </summary>
	internal unsafe static void CleanupMapHeader(MapHeaderCopy* header)
	{
		alje((EdgeNode*)header);
	}

	/// <summary>
	/// Returns the same limit as AllocateMapEntries; MapSentinelMaxCount returns it too.
	/// </summary>
	internal unsafe static ulong MapMaxCount(MapHeader* header)
	{
		return 1152921504606846975UL;
	}

	internal unsafe static MapSentinel* CastToMapSentinel(MapHeader* header)
	{
		return (MapSentinel*)header;
	}

	internal unsafe static ulong MapSentinelMaxCount(MapSentinel* sentinel)
	{
		return 1152921504606846975UL;
	}

	internal unsafe static MapSentinel* CastToMapSentinelAlt(Blob40Slot09* value)
	{
		return (MapSentinel*)value;
	}

	internal unsafe static Edge* IdentityEdge(Edge* value)
	{
		return value;
	}

	internal unsafe static Vertex* IdentityVertex(Vertex* value)
	{
		return value;
	}

	internal unsafe static MapNodeIterator* IdentityMapNodeIteratorArg(MapNodeIterator* value)
	{
		return value;
	}

	internal unsafe static MapValueIterator* IdentityMapValueIteratorArg(MapValueIterator* value)
	{
		return value;
	}
}
