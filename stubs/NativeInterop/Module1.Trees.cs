// Stand-in for the C++ standard library node-container routines the native part calls (map and set trees, lists, deques, hash containers).

using System;

internal partial class Module1
{
	// x64 tree node: left link at 0, parent at 8, right at 16, a colour byte at 24 (red 0, black 1),
	// an is-nil byte at 25, the value at 32. A tree keeps its head node pointer at offset 0; the head's
	// parent link is the root. List node: next at 0, previous at 8, the value at 16. Deque (after its
	// 16-byte proxy pointer at 0): the block map at 8, the map size at 16, the first element's offset at
	// 24, the element count at 32.

	private const int TreeLeft = 0;
	private const int TreeParent = 8;
	private const int TreeRight = 16;
	private const int TreeColor = 24;
	private const int TreeIsNil = 25;
	private const int TreeValue = 32;
	private const byte TreeBlack = 1;

	/// <summary>
	/// Allocates a head node: one node of nodeSize bytes whose three links point to itself, black, nil.
	/// </summary>
	private static unsafe void* BuyTreeHead(ulong nodeSize)
	{
		byte* head = StlAllocate(1ul, nodeSize);
		*(byte**)(head + TreeLeft) = head;
		*(byte**)(head + TreeParent) = head;
		*(byte**)(head + TreeRight) = head;
		head[TreeColor] = TreeBlack;
		head[TreeIsNil] = 1;
		return head;
	}

	/// <summary>
	/// Finds the node whose key equals key, else returns the head (the end position). less(a, b) compares
	/// the keys at a and b; a node's key is its value at +32.
	/// </summary>
	private static unsafe byte* TreeFind(void* tree, void* key, delegate*<void*, void*, bool> less)
	{
		byte* head = *(byte**)tree;
		byte* result = head;
		byte* node = *(byte**)(head + TreeParent);
		while (node[TreeIsNil] == 0)
		{
			if (less(node + TreeValue, key))
			{
				node = *(byte**)(node + TreeRight);
			}
			else
			{
				result = node;
				node = *(byte**)(node + TreeLeft);
			}
		}
		if (result == head || less(key, result + TreeValue))
		{
			return head;
		}
		return result;
	}

	/// <summary>ShapeComparator (IsShapeTShapeLess) on two shape keys.</summary>
	private static unsafe bool ShapeKeyLess(void* left, void* right)
	{
		return IsShapeTShapeLess(null, (TopoDS_Shape*)left, (TopoDS_Shape*)right);
	}

	/// <summary>Less-than on two pointer keys (unsigned address order).</summary>
	private static unsafe bool PointerKeyLess(void* left, void* right)
	{
		return *(ulong*)left < *(ulong*)right;
	}

	/// <summary>
	/// Finds the node that holds the face in a set ordered by ShapeComparator (FindFaceNode), or the head.
	/// The call site shows a tree: ShapeNodeSet keeps the head at 0 (CopyNodeIter), a node's value is at +32
	/// (IterValueOffset).
	/// </summary>
	internal static unsafe void* afpr(NativeInterop.ShapeNodeSet* set, TopoDS_Face* _Keyval)
	{
		return TreeFind(set, _Keyval, &ShapeKeyLess);
	}

	/// <summary>
	/// find in the map keyed by TopoDS_Edge with ShapeComparator (FindNodeByEdge, FindClassByEdge): the
	/// node, or the head.
	/// </summary>
	internal static unsafe void* FindEntry(NativeInterop.EntryMap* map, TopoDS_Edge* _Keyval)
	{
		return TreeFind(map, _Keyval, &ShapeKeyLess);
	}

	/// <summary>
	/// find in the map keyed by SDS2MaterialAnalysis* (FindMaterialAnalysis): the node, or the head.
	/// </summary>
	internal static unsafe void* FindInMap(NativeInterop.RangeBase* map, Core.SDS2.SDS2MaterialAnalysis** _Keyval)
	{
		return TreeFind(map, _Keyval, &PointerKeyLess);
	}

	/// <summary>Allocates the head node of the material map (ResetMapRoot): 64-byte nodes.</summary>
	internal static unsafe void* CreateMapHead(NativeInterop.NodeAllocator* allocator)
	{
		return BuyTreeHead(64ul);
	}

	/// <summary>Allocates the head node of the edge map (ResetTreeHead): 64-byte nodes.</summary>
	internal static unsafe void* BuyHeadNode(NativeInterop.EntryNodes* allocator)
	{
		return BuyTreeHead(64ul);
	}

	/// <summary>
	/// Allocates the head node of the Module1.CenterlinesAndLists "LinkedList" (InitListHead). Its nodes are tree nodes: 64 bytes
	/// (AllocateNodeBuffer) with the value at +32 (GetListValue), not a list node's +16.
	/// </summary>
	internal static unsafe void* avhi(NativeInterop.NodeAllocator* allocator)
	{
		return BuyTreeHead(64ul);
	}

	/// <summary>
	/// Allocates the head node of the tree of 88-byte NativeBlock88Layout52 nodes (SetNativeIteratorBase).
	/// </summary>
	internal static unsafe void* avlh(NativeInterop.NativeIteratorMarker* allocator)
	{
		return BuyTreeHead(88ul);
	}

	/// <summary>Advances a list iterator (IncrementListIterator): the node pointer becomes its link at 0.</summary>
	internal static unsafe void avgj(NativeInterop.NativeBlock8Layout112* iterator)
	{
		*(byte**)iterator = **(byte***)iterator;
	}

	/// <summary>
	/// Frees the nodes of the list of 24-byte nodes holding a BooleanPartNode* (FreeNodeListBuffer):
	/// every node but the head is freed (the pointer values need no destruction); the caller frees the
	/// head.
	/// </summary>
	internal static unsafe void alav(NativeInterop.NodeListAllocator* allocator, ulong head)
	{
		byte* headNode = (byte*)head;
		byte* last = *(byte**)(headNode + 8);
		*(byte**)last = null;
		byte* node = *(byte**)headNode;
		while (node != null)
		{
			byte* next = *(byte**)node;
			StlDeallocate(node, 24ul);
			node = next;
		}
	}

	/// <summary>
	/// Constructs an empty deque with a proxy: a new 16-byte proxy (owner = the deque, no iterators) at 0,
	/// an empty map.
	/// </summary>
	private static unsafe void DequeConstruct(void* deque)
	{
		void** proxy = (void**)@new(16ul);
		proxy[0] = deque;
		proxy[1] = null;
		ulong* fields = (ulong*)deque;
		fields[0] = (ulong)proxy;
		fields[1] = 0ul;
		fields[2] = 0ul;
		fields[3] = 0ul;
		fields[4] = 0ul;
	}

	/// <summary>
	/// Empties a deque of trivially destructible elements: every allocated block and then the map are freed,
	/// the deque is left empty (the proxy stays).
	/// </summary>
	private static unsafe void DequeTidy(void* deque)
	{
		ulong* fields = (ulong*)deque;
		void** map = (void**)fields[1];
		ulong mapSize = fields[2];
		for (ulong block = mapSize; block > 0ul;)
		{
			--block;
			StlDeallocate(map[block], 0ul);
		}
		StlDeallocate(map, mapSize * 8ul);
		fields[1] = 0ul;
		fields[2] = 0ul;
		fields[3] = 0ul;
		fields[4] = 0ul;
	}

	/// <summary>Constructs the empty deque of endPt pointers (ResetPointList).</summary>
	internal static unsafe void InitPointNodes(NativeInterop.SizeTraits* list)
	{
		DequeConstruct(list);
	}

	/// <summary>Empties the deque of endPt pointers, freeing its blocks and map (FreePointList).</summary>
	internal static unsafe void FreePointNodes(NativeInterop.SizeTraits* list)
	{
		DequeTidy(list);
	}

	/// <summary>
	/// Detaches all iterators of the endPt deque (ClearPointNodes): every iterator registered with the
	/// proxy loses its proxy (an iterator holds its proxy at 0, the next iterator at 8) and the chain is
	/// emptied.
	/// </summary>
	internal static unsafe void OrphanPointNodes(NativeInterop.SizeTraits* list)
	{
		void** proxy = *(void***)list;
		if (proxy == null)
		{
			return;
		}
		void** iterator = (void**)proxy[1];
		while (iterator != null)
		{
			void** next = (void**)iterator[1];
			iterator[0] = null;
			iterator = next;
		}
		proxy[1] = null;
	}

	/// <summary>Constructs the empty stack of NodeInfo, held in a deque (ResetNodeList).</summary>
	internal static unsafe void apii(NativeInterop.ate* list)
	{
		DequeConstruct(list);
	}

	/// <summary>
	/// Empties the deque of NodeInfo (DestroyNodeHeader); a NodeInfo holds only pointers and a count.
	/// </summary>
	internal static unsafe void apiv(NativeInterop.ate* header)
	{
		DequeTidy(header);
	}

	/// <summary>
	/// Erase-and-free-head of the material map (ClearMaterialMap); the tree and its allocator are the
	/// same object. The mapped value's destruction is not known.
	/// </summary>
	internal static unsafe void DestroyMapTree(NativeInterop.NativeBlock16Layout132* tree, NativeInterop.NodeAllocator* allocator)
	{
		throw new NotSupportedException("DestroyMapTree");
	}

	// Node-container routines whose value types (their copy or destruction) or exact operation the callers
	// do not show.

	/// <summary>Destructor of BooleanPartTree (a list of 56-byte nodes).</summary>
	internal static unsafe void akqx(NativeInterop.BooleanPartTree* tree)
	{
		throw new NotSupportedException("akqx");
	}

	/// <summary>Destructor of BigNodeTree (880-byte nodes).</summary>
	internal static unsafe void akrb(NativeInterop.BigNodeTree* tree)
	{
		throw new NotSupportedException("akrb");
	}

	/// <summary>Destructor of the BoltGroupRef store.</summary>
	internal static unsafe void akrc(NativeInterop.BoltGroupRef* store)
	{
		throw new NotSupportedException("akrc");
	}

	/// <summary>Range operation on BooleanPartTree with by-value iterators (AssignTreeRange).</summary>
	internal static unsafe void akuw(NativeInterop.BooleanPartTree* tree, NativeInterop.TreeIterator first, NativeInterop.TreeIterator last)
	{
		throw new NotSupportedException("akuw");
	}

	/// <summary>Range operation on BigNodeTree with by-value iterators (AssignBigNodeRange).</summary>
	internal static unsafe void akuy(NativeInterop.BigNodeTree* tree, NativeInterop.ListIterator first, NativeInterop.ListIterator last)
	{
		throw new NotSupportedException("akuy");
	}

	/// <summary>Range operation on NodeList with by-value iterators (AssignNodeListRange).</summary>
	internal static unsafe void alat(NativeInterop.NodeList* list, NativeInterop.NodeListIterator first, NativeInterop.NodeListIterator last)
	{
		throw new NotSupportedException("alat");
	}

	/// <summary>Builds a list from its data and head word (InitListFromData).</summary>
	internal static unsafe void alae(NativeInterop.ListBuilder* builder, NativeInterop.TreeNodeList* listData, long head)
	{
		throw new NotSupportedException("alae");
	}

	/// <summary>Builds a list iterator from its data and head word (InitListIteratorFromData).</summary>
	internal static unsafe void alai(NativeInterop.ListIteratorBuilder* builder, NativeInterop.ListData* listData, long head)
	{
		throw new NotSupportedException("alai");
	}

	/// <summary>Builds a node-list container from its data and head word (InitNodeListContainer).</summary>
	internal static unsafe void alcz(NativeInterop.NodeListContainer* container, NativeInterop.NodeListData* listData, long head)
	{
		throw new NotSupportedException("alcz");
	}

	/// <summary>Map clear (ClearMapAndReturn).</summary>
	internal static unsafe void alfj(NativeInterop.MapHeader* header)
	{
		throw new NotSupportedException("alfj");
	}

	/// <summary>Map tidy before its proxy is freed (FreeMapHeader).</summary>
	internal static unsafe void alga(NativeInterop.MapHeader* header)
	{
		throw new NotSupportedException("alga");
	}

	/// <summary>Map destructor (DestroyMapTree(Map*)).</summary>
	internal static unsafe void algb(NativeInterop.MapHeader* header)
	{
		throw new NotSupportedException("algb");
	}

	/// <summary>Clears the nodes of MapTree (ClearMapNodes).</summary>
	internal static unsafe void algf(NativeInterop.MapTree* tree)
	{
		throw new NotSupportedException("algf");
	}

	/// <summary>Map head / value access (GetMapHead, GetMapHeadAlt).</summary>
	internal static unsafe NativeInterop.MapValueIterator* algp(NativeInterop.MapHeader* header, ulong index)
	{
		throw new NotSupportedException("algp");
	}

	/// <summary>Operation on two VertexNode iterators (SwapMapValueIterators).</summary>
	internal static unsafe void algz(NativeInterop.VertexNode* iterator, NativeInterop.VertexNode* other)
	{
		throw new NotSupportedException("algz");
	}

	/// <summary>Operation on two EdgeNode values (SwapMapNodeIterators, CopyMapHeaderFrom).</summary>
	internal static unsafe void alha(NativeInterop.EdgeNode* left, NativeInterop.EdgeNode* right)
	{
		throw new NotSupportedException("alha");
	}

	/// <summary>Insert into MapTree (InsertMapNode).</summary>
	internal static unsafe void alhr(NativeInterop.MapTree* tree, NativeInterop.MapNodeIterator* value)
	{
		throw new NotSupportedException("alhr");
	}

	/// <summary>Insert into the map (InsertMapValue, InsertMapValueAlt).</summary>
	internal static unsafe void alia(NativeInterop.MapHeader* header, NativeInterop.MapValueIterator* value)
	{
		throw new NotSupportedException("alia");
	}

	/// <summary>Cleanup of an EdgeNode header (CleanupMapHeader).</summary>
	internal static unsafe void alje(NativeInterop.EdgeNode* header)
	{
		throw new NotSupportedException("alje");
	}

	/// <summary>Destructor of NativeRecord117 (DestroyEntryVector).</summary>
	internal static unsafe void aoql(NativeInterop.NativeRecord117* self)
	{
		throw new NotSupportedException("aoql");
	}

	/// <summary>Destructor of NativeRecord120 (DestroyEntryTree).</summary>
	internal static unsafe void aoqm(NativeInterop.NativeRecord120* self)
	{
		throw new NotSupportedException("aoqm");
	}

	/// <summary>Destructor of NativeRecord116 (ClearBase).</summary>
	internal static unsafe void aowm(NativeInterop.NativeRecord116* source)
	{
		throw new NotSupportedException("aowm");
	}

	/// <summary>Destructor of NativeRecord121 (DestroyNodeGuard, DestroyNodeBlock).</summary>
	internal static unsafe void avim(NativeInterop.NativeRecord121* self)
	{
		throw new NotSupportedException("avim");
	}

	/// <summary>Destructor of NativeRecord124 (ReleaseNativeProxy).</summary>
	internal static unsafe void avly(NativeInterop.NativeRecord124* proxy)
	{
		throw new NotSupportedException("avly");
	}

	/// <summary>Clear of NativeBlock8Layout115 (ClearNativeBuffer).</summary>
	internal static unsafe void alwy(NativeInterop.NativeBlock8Layout115* buffer)
	{
		throw new NotSupportedException("alwy");
	}

	/// <summary>Destructor of NativeRecord115 (FreeAllocation).</summary>
	internal static unsafe void DestroyRecordInPlace(NativeInterop.NativeRecord115* block)
	{
		throw new NotSupportedException("DestroyRecordInPlace");
	}

	/// <summary>Destructor of the comparator tree NativeRecord118 (ReleaseComparatorTree).</summary>
	internal static unsafe void DestroyTreeIterator(NativeInterop.NativeRecord118* tree)
	{
		throw new NotSupportedException("DestroyTreeIterator");
	}

	/// <summary>Destructor of a map node handle (ReleaseNodeHandle).</summary>
	internal static unsafe void DestroyNodeMapEntry(NativeInterop.NodeHandle* handle)
	{
		throw new NotSupportedException("DestroyNodeMapEntry");
	}

	/// <summary>Tidy of ItemVector with its ItemBuffer allocator (ItemVectorRelease).</summary>
	internal static unsafe void aood(NativeInterop.NativeBlob16Slot05* self, NativeInterop.ItemBuffer* allocator)
	{
		throw new NotSupportedException("aood");
	}

	/// <summary>Tidy of ItemList with its FacetNodeBuffer allocator (ItemListRelease).</summary>
	internal static unsafe void aooe(NativeInterop.NativeBlob16Slot01* self, NativeInterop.FacetNodeBuffer* allocator)
	{
		throw new NotSupportedException("aooe");
	}

	/// <summary>Tidy of the facet container with its FacetBuffer allocator (ReleaseFacetVector).</summary>
	internal static unsafe void aoom(NativeInterop.NativeBlob16Slot02* self, NativeInterop.FacetBuffer* allocator)
	{
		throw new NotSupportedException("aoom");
	}

	/// <summary>Tidy of EntryMap with its EntryNodes allocator (ReleaseEntryMap).</summary>
	internal static unsafe void aooz(NativeInterop.NativeBlob16Slot03* self, NativeInterop.EntryNodes* allocator)
	{
		throw new NotSupportedException("aooz");
	}

	/// <summary>Tidy of the Module1.CenterlinesAndLists LinkedList with its NodeAllocator (TidyList).</summary>
	internal static unsafe void avhb(NativeInterop.NativeBlob16Slot06* self, NativeInterop.NodeAllocator* allocator)
	{
		throw new NotSupportedException("avhb");
	}

	/// <summary>
	/// Allocates a head node for ItemBuffer (ItemVectorReset); whether the 64-byte node is a list or a tree
	/// node is not known.
	/// </summary>
	internal static unsafe void* aoox(NativeInterop.ItemBuffer* allocator)
	{
		throw new NotSupportedException("aoox");
	}

	/// <summary>Allocates a head node for FacetNodeBuffer (ItemListReset); list or tree node not known.</summary>
	internal static unsafe void* aooy(NativeInterop.FacetNodeBuffer* allocator)
	{
		throw new NotSupportedException("aooy");
	}

	/// <summary>Allocates a head node for FacetBuffer (FacetVectorReset); list or tree node not known.</summary>
	internal static unsafe void* aopb(NativeInterop.FacetBuffer* allocator)
	{
		throw new NotSupportedException("aopb");
	}

	/// <summary>Map copy-assignment (AssignMapNode).</summary>
	internal static unsafe void AssignMap(NativeInterop.RangeBase* pair, NativeInterop.RangeBase* _Right)
	{
		throw new NotSupportedException("AssignMap");
	}

	/// <summary>Emplace of a value into the tree of 88-byte nodes (InsertListValue).</summary>
	internal static unsafe NativeInterop.NativeBlock88Layout52* avlx(NativeInterop.NativeIteratorMarker* self, long head, NativeInterop.NativeIterator* value)
	{
		throw new NotSupportedException("avlx");
	}

	/// <summary>Constructs a NativeIterator value from another (ConstructIterator, AssignNativeIterator).</summary>
	internal static unsafe void avmg(NativeInterop.NativeIterator* _Ptr, NativeInterop.NativeIterator* source)
	{
		throw new NotSupportedException("avmg");
	}

	/// <summary>Constructs a NativeIterator value from another (AssignNativeIteratorChecked).</summary>
	internal static unsafe void becf(NativeInterop.NativeIterator* _Ptr, NativeInterop.NativeIterator* source)
	{
		throw new NotSupportedException("becf");
	}

	/// <summary>Appends an endPt pointer at the back of the endPt deque (InsertPointAtEnd).</summary>
	internal static unsafe void InsertNodeAtEnd(NativeInterop.SizeTraits* list, PointMerger.endPt** _Val)
	{
		throw new NotSupportedException("InsertNodeAtEnd");
	}

	/// <summary>Inserts an endPt pointer at the front of the endPt deque (InsertPointAtBegin).</summary>
	internal static unsafe void InsertNodeAtBegin(NativeInterop.SizeTraits* list, PointMerger.endPt** _Val)
	{
		throw new NotSupportedException("InsertNodeAtBegin");
	}

	/// <summary>Element access of the endPt deque (GetPointListEnd).</summary>
	internal static unsafe PointMerger.endPt** GetNodeEnd(NativeInterop.SizeTraits* list, ulong offset)
	{
		throw new NotSupportedException("GetNodeEnd");
	}

	/// <summary>Clear of cereal hash-container slot aub (ClearSlotA).</summary>
	internal static unsafe void apiy(NativeInterop.aub* slot)
	{
		throw new NotSupportedException("apiy");
	}

	/// <summary>Clear of cereal hash-container slot auc (ClearSlotB).</summary>
	internal static unsafe void apiz(NativeInterop.auc* slot)
	{
		throw new NotSupportedException("apiz");
	}

	/// <summary>Clear of cereal hash-container slot aud (ClearSlotC).</summary>
	internal static unsafe void apjb(NativeInterop.aud* slot)
	{
		throw new NotSupportedException("apjb");
	}

	/// <summary>Clear of cereal hash-container slot aue (ClearSlotD).</summary>
	internal static unsafe void apjc(NativeInterop.aue* slot)
	{
		throw new NotSupportedException("apjc");
	}
}
