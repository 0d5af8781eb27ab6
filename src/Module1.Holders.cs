/*
 * Static helpers over native memory in which each holder, cursor or vector begins with one
 * pointer-sized word, read and written here through long casts. Holder helpers test that word for
 * null, read it, set it, zero it, take it out, swap it or replace it. Replace, destroy and delete
 * paths pass the old object to a teardown routine (aoma, aomb or afbv) where they call one, then
 * free it with delete and a fixed byte size per type. Move-assign helpers zero the source before
 * installing its pointer in the target, so a holder moved onto itself keeps its object. The three
 * allocators shown for 64-byte elements send oversize counts to acud, return null for zero, and
 * switch from @new to acue at 4096 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Returns the vector's first word as an edgeCenterlinePair pointer. PairVectorBufferStart does
	/// the identical read, so the two give the same address for any vector.
	/// </summary>
	internal unsafe static bb.edgeCenterlinePair* PairVectorData(NativeInterop.PairVector* self)
	{
		return (bb.edgeCenterlinePair*)(*(long*)self);
	}

	internal unsafe static bb.edgeCenterlinePair* PairVectorBufferStart(NativeInterop.PairVector* self)
	{
		return (bb.edgeCenterlinePair*)(*(long*)self);
	}

	/// <summary>
	/// Forwards the vector and the new element pointer to aony; _Val is not checked here.
	/// </summary>
	internal unsafe static void AssignPairVectorData(NativeInterop.PairVector* self, bb.edgeCenterlinePair* _Val)
	{
		aony(self, _Val);
	}

	/// <summary>
	/// aolb is also the routine that ReleasePairVector and DeletePairVector call, and
	/// ReleaseEntryHolder passes it an EntryPool, so it receives several pointer types.
	/// </summary>
	internal unsafe static void DestroyPairVector(NativeInterop.PairVector* self)
	{
		aolb(self);
	}

	/// <summary>
	/// Compares only the first word of each blob, so two positions are unequal exactly when they
	/// hold different node pointers; any later bytes are ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NodePointerNotEquals(NativeInterop.NativeBlob8Slot112* self, NativeInterop.NativeBlob8Slot112* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	/// <summary>
	/// Adds 32 bytes to the node pointer held in the cursor and does not check it for null. For
	/// example, a node word of 4096 yields a double at address 4128.
	/// </summary>
	internal unsafe static double* PairCursorValueAddress(NativeInterop.PairCursor* self)
	{
		return (double*)(*(long*)self + 32);
	}

	/// <summary>
	/// Copies only the first word from the source into target and returns target so the call can be
	/// chained.
	/// </summary>
	internal unsafe static NativeInterop.PairCursor* CopyPairCursorFromSource(NativeInterop.PairCursorSource* self, NativeInterop.PairCursor* target)
	{
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Reports whether the holder's word is nonzero. The byte starts at 1 and drops to 0 only for a
	/// null word; MarshalAs U1 makes the result cross as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CenterlineHolderHasValue(NativeInterop.AebValueAeb* self)
	{
		byte b = 1;
		if (*(long*)self == 0)
		{
			b = 0;
		}
		return b != 0;
	}

	/// <summary>
	/// Returns the stored item pointer without a null check, so an empty holder yields null.
	/// CenterlineHolderCurrent performs the same read.
	/// </summary>
	internal unsafe static Core.PelroRix.StandardCenterlineItem* CenterlineHolderItem(NativeInterop.AebValueAeb* self)
	{
		return (Core.PelroRix.StandardCenterlineItem*)(*(long*)self);
	}

	internal unsafe static Core.PelroRix.StandardCenterlineItem* CenterlineHolderCurrent(NativeInterop.AebValueAeb* self)
	{
		return (Core.PelroRix.StandardCenterlineItem*)(*(long*)self);
	}

	/// <summary>
	/// Hands the same address to aood under two pointer types, the base view and the buffer view of
	/// the vector.
	/// </summary>
	internal unsafe static void ItemVectorRelease(NativeInterop.ItemVector* self)
	{
		aood((NativeInterop.NativeBlob16Slot05*)((void*)self), (NativeInterop.ItemBuffer*)((void*)self));
	}

	/// <summary>
	/// Same pattern as ItemVectorRelease: aooe receives the list address as both its base view and
	/// its node-buffer view.
	/// </summary>
	internal unsafe static void ItemListRelease(NativeInterop.ItemList* self)
	{
		aooe((NativeInterop.NativeBlob16Slot01*)((void*)self), (NativeInterop.FacetNodeBuffer*)((void*)self));
	}

	/// <summary>
	/// Same nonzero test as CenterlineHolderHasValue, applied to the cut-analysis holder's word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CutAnalysisHolderHasValue(NativeInterop.CutAnalysisHolder* self)
	{
		byte b = 1;
		if (*(long*)self == 0)
		{
			b = 0;
		}
		return b != 0;
	}

	internal unsafe static Core.SDS2.SDS2FacetedCutAnalysis* CutAnalysisHolderValue(NativeInterop.CutAnalysisHolder* self)
	{
		return (Core.SDS2.SDS2FacetedCutAnalysis*)(*(long*)self);
	}

	internal unsafe static Core.SDS2.SDS2FacetedCutAnalysis* CutAnalysisHolderCurrent(NativeInterop.CutAnalysisHolder* self)
	{
		return (Core.SDS2.SDS2FacetedCutAnalysis*)(*(long*)self);
	}

	/// <summary>
	/// An empty holder does nothing. Otherwise aoma runs on the object and delete then frees it
	/// with size 144. The holder's word is left unchanged afterwards, so the holder must not be
	/// read or released again.
	/// </summary>
	internal unsafe static void DestroyCutAnalysisHolder(NativeInterop.CutAnalysisHolder* self)
	{
		Core.SDS2.SDS2FacetedCutAnalysis* ptr;
		ulong address = (ulong)(*(long*)self);
		if (address != 0UL)
		{
			ptr = (Core.SDS2.SDS2FacetedCutAnalysis*)address;
			aoma(ptr);
			delete((void*)ptr, 144UL);
		}
	}

	/// <summary>
	/// Same nonzero test on the profile holder's word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ProfileHolderHasValue(NativeInterop.ProfileHolder* self)
	{
		byte b = 1;
		if (*(long*)self == 0)
		{
			b = 0;
		}
		return b != 0;
	}

	internal unsafe static Core.PelroRix.Profile* ProfileHolderValue(NativeInterop.ProfileHolder* self)
	{
		return (Core.PelroRix.Profile*)(*(long*)self);
	}

	internal unsafe static Core.PelroRix.Profile* ProfileHolderCurrent(NativeInterop.ProfileHolder* self)
	{
		return (Core.PelroRix.Profile*)(*(long*)self);
	}

	/// <summary>
	/// Frees a non-null profile with delete and size 144 and calls no teardown routine first. As
	/// with DestroyCutAnalysisHolder, the word is not cleared.
	/// </summary>
	internal unsafe static void ReleaseProfileHolder(NativeInterop.ProfileHolder* self)
	{
		ulong address = (ulong)(*(long*)self);
		if (address != 0UL)
		{
			delete((void*)address, 144UL);
		}
	}

	/// <summary>
	/// Clears the word before freeing, so the holder is already empty when delete runs. nullValue
	/// is never read. The method returns self.
	/// </summary>
	internal unsafe static NativeInterop.ProfileHolder* ResetProfileHolder(NativeInterop.ProfileHolder* self, void* nullValue)
	{
		Core.PelroRix.Profile* ptr = (Core.PelroRix.Profile*)(*(long*)self);
		*(long*)self = 0;
		if (ptr != null)
		{
			delete((void*)ptr, 144UL);
		}
		return self;
	}

	internal unsafe static Core.PelroRix.StandardCenterline* StandardCenterlineHolderValue(NativeInterop.CenterlineHolder* self)
	{
		return (Core.PelroRix.StandardCenterline*)(*(long*)self);
	}

	internal unsafe static Core.SDS2.SDS2ModelClassifier* ClassifierHolderValue(NativeInterop.ClassifierHolder* self)
	{
		return (Core.SDS2.SDS2ModelClassifier*)(*(long*)self);
	}

	internal unsafe static Core.SDS2.SDS2ModelClassifier* ClassifierHolderCurrent(NativeInterop.ClassifierHolder* self)
	{
		return (Core.SDS2.SDS2ModelClassifier*)(*(long*)self);
	}

	/// <summary>
	/// Mirrors DestroyCutAnalysisHolder for classifiers: aomb runs first, then delete with size 80,
	/// and the word is left in place.
	/// </summary>
	internal unsafe static void DestroyClassifierHolder(NativeInterop.ClassifierHolder* self)
	{
		Core.SDS2.SDS2ModelClassifier* ptr;
		ulong address = (ulong)(*(long*)self);
		if (address != 0UL)
		{
			ptr = (Core.SDS2.SDS2ModelClassifier*)address;
			aomb(ptr);
			delete((void*)ptr, 80UL);
		}
	}

	/// <summary>
	/// Gives aoom the vector address twice, as its entry view and as its buffer view.
	/// </summary>
	internal unsafe static void ReleaseFacetVector(NativeInterop.ComparatorPointer* self)
	{
		aoom((NativeInterop.NativeBlob16Slot02*)self, (NativeInterop.FacetBuffer*)self);
	}

	/// <summary>
	/// Only the node pointer is stored in the cursor; the container argument is not kept.
	/// </summary>
	internal unsafe static NativeInterop.PairCursor* InitPairCursor(NativeInterop.PairCursor* self, NativeInterop.NativeBlock40Layout38* node, NativeInterop.NativeBlock16Layout127* container)
	{
		*(long*)self = (long)node;
		return self;
	}

	/// <summary>
	/// Pure reinterpretation: the returned pointer is the same address as self and no memory is
	/// read.
	/// </summary>
	internal unsafe static NativeInterop.PairBuffer* PairVectorAsItems(NativeInterop.PairVector* self)
	{
		return (NativeInterop.PairBuffer*)self;
	}

	/// <summary>
	/// Returns self and reads nothing from _Al, so assigning one buffer view to another changes
	/// nothing. PairBufferAssign behaves the same way.
	/// </summary>
	internal unsafe static NativeInterop.PairBuffer* PairBufferSelfAssign(NativeInterop.PairBuffer* self, NativeInterop.PairBuffer* _Al)
	{
		return self;
	}

	internal unsafe static NativeInterop.ItemRangeProxy* ItemRangeCast(NativeInterop.ItemRange* self)
	{
		return (NativeInterop.ItemRangeProxy*)self;
	}

	internal unsafe static NativeInterop.EntryRange* ItemSpanCast(NativeInterop.ItemSpan* self)
	{
		return (NativeInterop.EntryRange*)self;
	}

	internal unsafe static NativeInterop.NativeBlob16Slot05* ItemVectorAsBase(NativeInterop.ItemVector* self)
	{
		return (NativeInterop.NativeBlob16Slot05*)self;
	}

	internal unsafe static NativeInterop.ItemBuffer* ItemVectorAsProxy(NativeInterop.ItemVector* self)
	{
		return (NativeInterop.ItemBuffer*)self;
	}

	internal unsafe static NativeInterop.NativeBlob16Slot01* ItemListAsBase(NativeInterop.ItemList* self)
	{
		return (NativeInterop.NativeBlob16Slot01*)self;
	}

	internal unsafe static NativeInterop.FacetNodeBuffer* ItemListAsProxy(NativeInterop.ItemList* self)
	{
		return (NativeInterop.FacetNodeBuffer*)self;
	}

	internal unsafe static NativeInterop.CutAnalysisArray* ItemPairCast(NativeInterop.ItemPair* self)
	{
		return (NativeInterop.CutAnalysisArray*)self;
	}

	/// <summary>
	/// Null slots are skipped. A non-null analysis gets aoma and then delete with size 144,
	/// matching DestroyCutAnalysisHolder.
	/// </summary>
	internal unsafe static void ReleaseCutAnalysisPtr(NativeInterop.CutAnalysisArray* self, Core.SDS2.SDS2FacetedCutAnalysis* _Ptr)
	{
		if (_Ptr != null)
		{
			aoma(_Ptr);
			delete((void*)_Ptr, 144UL);
		}
	}

	internal unsafe static NativeInterop.ProfileArray* CutAnalysisArrayCast(NativeInterop.CutAnalysisArrayBase* self)
	{
		return (NativeInterop.ProfileArray*)self;
	}

	/// <summary>
	/// Stores _Ptr before freeing the old profile, so the holder never refers to the freed object.
	/// If _Ptr is null, this empties the holder.
	/// </summary>
	internal unsafe static void ReplaceProfile(NativeInterop.ProfileHolder* self, Core.PelroRix.Profile* _Ptr)
	{
		Core.PelroRix.Profile* ptr = (Core.PelroRix.Profile*)(*(long*)self);
		*(long*)self = (long)_Ptr;
		if (ptr != null)
		{
			delete((void*)ptr, 144UL);
		}
	}

	/// <summary>
	/// Frees _Ptr with size 144; self is not read.
	/// </summary>
	internal unsafe static void DeleteProfile(NativeInterop.ProfileArray* self, Core.PelroRix.Profile* _Ptr)
	{
		delete((void*)_Ptr, 144UL);
	}

	/// <summary>
	/// Both holders are passed to aomm through their base view; the holder words are not touched
	/// here.
	/// </summary>
	internal unsafe static void AssignFacetedModelHolder(NativeInterop.FacetedModelHolder* self, NativeInterop.FacetedModelHolder* _Other)
	{
		aomm((NativeInterop.FacetedModelBase*)self, (NativeInterop.FacetedModelBase*)_Other);
	}

	internal unsafe static NativeInterop.ClassifierArray* ClassifierSpanCast(NativeInterop.ClassifierSpan* self)
	{
		return (NativeInterop.ClassifierArray*)self;
	}

	internal unsafe static void ReleaseClassifierPtr(NativeInterop.ClassifierArray* self, Core.SDS2.SDS2ModelClassifier* _Ptr)
	{
		if (_Ptr != null)
		{
			aomb(_Ptr);
			delete((void*)_Ptr, 80UL);
		}
	}

	internal unsafe static NativeInterop.NativeBlob16Slot02* FacetVectorAsEntries(NativeInterop.ComparatorPointer* self)
	{
		return (NativeInterop.NativeBlob16Slot02*)self;
	}

	internal unsafe static NativeInterop.FacetBuffer* FacetVectorAsData(NativeInterop.ComparatorPointer* self)
	{
		return (NativeInterop.FacetBuffer*)self;
	}

	[SpecialName]
	internal unsafe static NativeInterop.PairBuffer* PairBufferAssign(NativeInterop.PairBuffer* self, NativeInterop.PairBuffer* other)
	{
		return self;
	}

	/// <summary>
	/// aoma always runs. Bit 0 of flags alone decides whether the memory is also freed: flags 1 or
	/// 3 free it, flags 0 or 2 do not. The same address is returned in either case.
	/// </summary>
	internal unsafe static void* DeleteCutAnalysis(Core.SDS2.SDS2FacetedCutAnalysis* self, uint flags)
	{
		aoma(self);
		if ((flags & 1U) != 0U)
		{
			delete((void*)self, 144UL);
		}
		return (void*)self;
	}

	/// <summary>
	/// Same flag rule as DeleteCutAnalysis, with aomb as the teardown routine and 80 as the delete
	/// size.
	/// </summary>
	internal unsafe static void* DeleteClassifier(Core.SDS2.SDS2ModelClassifier* self, uint flags)
	{
		aomb(self);
		if ((flags & 1U) != 0U)
		{
			delete((void*)self, 80UL);
		}
		return (void*)self;
	}

	/// <summary>
	/// Treats the list as an entry map, so it ends in the same aooz call that ReleaseEntryMap
	/// makes.
	/// </summary>
	internal unsafe static void ReleaseEntryList(NativeInterop.EntryList* self)
	{
		ReleaseEntryMap((NativeInterop.EntryMap*)self);
	}

	internal unsafe static NativeInterop.EntryPool* EntryListCast(NativeInterop.EntryListBase* self)
	{
		return (NativeInterop.EntryPool*)self;
	}

	internal unsafe static NativeInterop.PairBuffer* PairBufferFromSource(NativeInterop.Blob24Slot29* self)
	{
		return (NativeInterop.PairBuffer*)self;
	}

	internal unsafe static NativeInterop.PairBuffer* PairVectorAsBuffer(NativeInterop.PairVector* self)
	{
		return (NativeInterop.PairBuffer*)self;
	}

	internal unsafe static NativeInterop.ItemBuffer* ItemVectorFromSource(NativeInterop.Blob16Slot30* self)
	{
		return (NativeInterop.ItemBuffer*)self;
	}

	/// <summary>
	/// Replaces the vector's first word with whatever aoox returns for the buffer view, without
	/// freeing the old value here.
	/// </summary>
	internal unsafe static void ItemVectorReset(NativeInterop.ItemVector* self)
	{
		*(long*)self = (long)aoox((NativeInterop.ItemBuffer*)self);
	}

	internal unsafe static NativeInterop.FacetNodeBuffer* ItemListFromSource(NativeInterop.Blob16Slot26* self)
	{
		return (NativeInterop.FacetNodeBuffer*)self;
	}

	internal unsafe static void ItemListReset(NativeInterop.ItemList* self)
	{
		*(long*)self = (long)aooy((NativeInterop.FacetNodeBuffer*)self);
	}

	/// <summary>
	/// aooz receives the map address as both its head view and its node view.
	/// </summary>
	internal unsafe static void ReleaseEntryMap(NativeInterop.EntryMap* self)
	{
		aooz((NativeInterop.NativeBlob16Slot03*)self, (NativeInterop.EntryNodes*)self);
	}

	internal unsafe static NativeInterop.FacetBuffer* FacetVectorFromSource(NativeInterop.Blob16Slot27* self)
	{
		return (NativeInterop.FacetBuffer*)self;
	}

	/// <summary>
	/// Same pattern as ItemVectorReset: the first word becomes aopb's result for the buffer view.
	/// </summary>
	internal unsafe static void FacetVectorReset(NativeInterop.ComparatorPointer* self)
	{
		*(long*)self = (long)aopb((NativeInterop.FacetBuffer*)self);
	}

	internal unsafe static NativeInterop.EntryPool* EntryListFromSource(NativeInterop.Blob24Slot55* self)
	{
		return (NativeInterop.EntryPool*)self;
	}

	internal unsafe static NativeInterop.PairBuffer* PairBufferView(NativeInterop.Blob24Slot29* self)
	{
		return (NativeInterop.PairBuffer*)self;
	}

	internal unsafe static NativeInterop.NativeBlob16Slot03* EntryMapHead(NativeInterop.EntryMap* self)
	{
		return (NativeInterop.NativeBlob16Slot03*)self;
	}

	internal unsafe static NativeInterop.EntryNodes* EntryMapTail(NativeInterop.EntryMap* self)
	{
		return (NativeInterop.EntryNodes*)self;
	}

	internal unsafe static NativeInterop.EntryNodes* EntryTailFromSource(NativeInterop.Blob16Slot28* self)
	{
		return (NativeInterop.EntryNodes*)self;
	}

	/// <summary>
	/// Takes _Right's pointer and zeroes _Right, then writes the pointer into self without freeing
	/// anything self held before. It therefore fits only a self that holds nothing yet. Use
	/// MoveAssignStandardCenterline when self may already own an object.
	/// </summary>
	internal unsafe static NativeInterop.CenterlineHolder* MoveStandardCenterlineHolder(NativeInterop.CenterlineHolder* self, NativeInterop.CenterlineHolder* _Right)
	{
		Core.PelroRix.StandardCenterline* ptr = (Core.PelroRix.StandardCenterline*)(*(long*)_Right);
		*(long*)_Right = 0;
		*(long*)self = (long)ptr;
		return self;
	}

	/// <summary>
	/// Iterators compare by their first word only, as in NodePointerNotEquals.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PointerPairNotEqual(NativeInterop.MapNodeIterator* _Left, NativeInterop.MapNodeIterator* _Right)
	{
		return *(long*)_Left != *(long*)_Right;
	}

	/// <summary>
	/// Zeroes the word without freeing its object; on a holder that owns one, that object is
	/// dropped unfreed. The profile and cut-analysis variants below behave the same.
	/// </summary>
	internal unsafe static NativeInterop.ClassifierHolder* ClassifierHolderClear(NativeInterop.ClassifierHolder* self)
	{
		*(long*)self = 0;
		return self;
	}

	internal unsafe static NativeInterop.ProfileHolder* ProfileHolderClear(NativeInterop.ProfileHolder* self)
	{
		*(long*)self = 0;
		return self;
	}

	internal unsafe static NativeInterop.CutAnalysisHolder* CutAnalysisHolderClear(NativeInterop.CutAnalysisHolder* self)
	{
		*(long*)self = 0;
		return self;
	}

	internal unsafe static Core.SDS2.SDS2FacetedModelData* FacetedModelDataHolderValue(NativeInterop.FacetedModelHolder* self)
	{
		return (Core.SDS2.SDS2FacetedModelData*)(*(long*)self);
	}

	/// <summary>
	/// The source is zeroed before ReplaceClassifier runs. With self and _Right the same holder:
	/// ptr=P, the word becomes 0, ReplaceClassifier finds old 0, stores P and frees nothing, so the
	/// classifier survives.
	/// </summary>
	internal unsafe static NativeInterop.ClassifierHolder* MoveAssignClassifierHolder(NativeInterop.ClassifierHolder* self, NativeInterop.ClassifierHolder* _Right)
	{
		Core.SDS2.SDS2ModelClassifier* ptr = (Core.SDS2.SDS2ModelClassifier*)(*(long*)_Right);
		*(long*)_Right = 0;
		ReplaceClassifier(self, ptr);
		return self;
	}

	/// <summary>
	/// Performs the replace step inline. With self and _Right the same holder holding P: moved=P,
	/// the word becomes 0, previous=0, the word is set back to P, and delete is skipped.
	/// </summary>
	internal unsafe static NativeInterop.ProfileHolder* MoveAssignProfileHolder(NativeInterop.ProfileHolder* self, NativeInterop.ProfileHolder* _Right)
	{
		Core.PelroRix.Profile* moved = (Core.PelroRix.Profile*)(*(long*)_Right);
		*(long*)_Right = 0;
		Core.PelroRix.Profile* previous = (Core.PelroRix.Profile*)(*(long*)self);
		*(long*)self = (long)moved;
		if (previous != null)
		{
			delete((void*)previous, 144UL);
		}
		return self;
	}

	/// <summary>
	/// Same source-first ordering as MoveAssignClassifierHolder; ReplaceStandardCenterline does the
	/// teardown of any previous value.
	/// </summary>
	internal unsafe static NativeInterop.CenterlineHolder* MoveAssignStandardCenterline(NativeInterop.CenterlineHolder* self, NativeInterop.CenterlineHolder* _Right)
	{
		Core.PelroRix.StandardCenterline* ptr = (Core.PelroRix.StandardCenterline*)(*(long*)_Right);
		*(long*)_Right = 0;
		ReplaceStandardCenterline(self, ptr);
		return self;
	}

	/// <summary>
	/// Zeroes the holder without freeing its item; nullValue is never read.
	/// </summary>
	internal unsafe static NativeInterop.AebValueAeb* ResetCenterlineHolder(NativeInterop.AebValueAeb* self, void* nullValue)
	{
		*(long*)self = 0;
		return self;
	}

	/// <summary>
	/// Takes the straight centerline out of _Right, zeroing it, and hands it to aopr as the common
	/// item type. Whatever aopr does with the old item decides its fate.
	/// </summary>
	internal unsafe static NativeInterop.AebValueAeb* AssignStraightCenterline(NativeInterop.AebValueAeb* self, NativeInterop.StraightCenterlineHolder* _Right)
	{
		Core.PelroRix.StandardStraightCenterline* ptr = (Core.PelroRix.StandardStraightCenterline*)(*(long*)_Right);
		*(long*)_Right = 0;
		aopr(self, (Core.PelroRix.StandardCenterlineItem*)ptr);
		return self;
	}

	/// <summary>
	/// Same transfer as AssignStraightCenterline, starting from the bent-centerline holder.
	/// </summary>
	internal unsafe static NativeInterop.AebValueAeb* AssignBentCenterline(NativeInterop.AebValueAeb* self, NativeInterop.BentCenterlineHolder* _Right)
	{
		Core.PelroRix.StandardBentCenterline* ptr = (Core.PelroRix.StandardBentCenterline*)(*(long*)_Right);
		*(long*)_Right = 0;
		aopr(self, (Core.PelroRix.StandardCenterlineItem*)ptr);
		return self;
	}

	internal unsafe static NativeInterop.AebValueAeb* CenterlineHolderSelf(NativeInterop.AebValueAeb* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// self's first word is a point pointer. The check passes when aehh's result for that point and
	/// doneP is at most 0.0254; the comparison is inclusive, so exactly 0.0254 passes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsWithinTolerance(bb.bc.__l8.EdgeNearCheck* self, gp_Pnt* doneP)
	{
		return aehh((gp_Pnt*)(*(long*)self), doneP) <= 0.0254;
	}

	internal unsafe static TopoDS_Face* FaceCast(NativeInterop.FaceCastSource* _Pr)
	{
		return (TopoDS_Face*)_Pr;
	}

	/// <summary>
	/// Zeroes the source before ReplaceCutAnalysis, so a self-move keeps the analysis, as in
	/// MoveAssignClassifierHolder.
	/// </summary>
	internal unsafe static NativeInterop.CutAnalysisHolder* MoveAssignCutAnalysisHolder(NativeInterop.CutAnalysisHolder* self, NativeInterop.CutAnalysisHolder* _Right)
	{
		Core.SDS2.SDS2FacetedCutAnalysis* ptr = (Core.SDS2.SDS2FacetedCutAnalysis*)(*(long*)_Right);
		*(long*)_Right = 0;
		ReplaceCutAnalysis(self, ptr);
		return self;
	}

	internal unsafe static opencascade.NullHandlePd* OcctHandleCast(opencascade.NativeHandle007* self)
	{
		return (opencascade.NullHandlePd*)self;
	}

	internal unsafe static NativeInterop.PairVector* PairVectorSelf(NativeInterop.PairVector* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bb.edgeCenterlinePair* EdgePairPointerSelf(bb.edgeCenterlinePair* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static bb.edgeCenterlinePair* EdgePairPointerIdentity(bb.edgeCenterlinePair* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.SDS2.SDS2Location** LocationPointerSelf(Core.SDS2.SDS2Location** _Arg)
	{
		return _Arg;
	}

	internal unsafe static TopoDS_Edge* EdgeSelf(TopoDS_Edge* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.NativeBlob16Slot05* ItemProxySelf(NativeInterop.NativeBlob16Slot05* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeInterop.NativeBlob16Slot01* ItemListProxySelf(NativeInterop.NativeBlob16Slot01* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Installs the new pointer and returns the old one without freeing it, so the caller takes
	/// ownership of the returned profile.
	/// </summary>
	internal unsafe static Core.PelroRix.Profile* ExchangeProfilePointer(Core.PelroRix.Profile** _Val, Core.PelroRix.Profile** _New_val)
	{
		Core.PelroRix.Profile* ptr = (Core.PelroRix.Profile*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return ptr;
	}

	internal unsafe static NativeInterop.NativeBlob16Slot02* FacetEntrySelf(NativeInterop.NativeBlob16Slot02* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Swaps the two pointers in place. With the same slot passed twice, the value ends up
	/// unchanged.
	/// </summary>
	internal unsafe static void SwapFacetedModelData(Core.SDS2.SDS2FacetedModelData** _Left, Core.SDS2.SDS2FacetedModelData** _Right)
	{
		Core.SDS2.SDS2FacetedModelData* ptr = (Core.SDS2.SDS2FacetedModelData*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)ptr;
	}

	internal unsafe static NativeInterop.NativeBlob16Slot03* EntryMapNodeSelf(NativeInterop.NativeBlob16Slot03* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Stores the node pointer only; the list argument is not kept. InitFacetNodeSentinel and
	/// InitFacetNodeList do the same.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlock8Layout25* InitFacetNode(NativeInterop.NativeBlock8Layout25* self, NativeInterop.NativeBlock64Layout44* node, NativeInterop.NativeBlob16Slot01* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static NativeInterop.FacetNodeHolder* InitFacetNodeSentinel(NativeInterop.FacetNodeHolder* self, NativeInterop.NativeBlock64Layout44* node, NativeInterop.NativeBlob16Slot01* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	/// <summary>
	/// A null word is skipped. Otherwise the pool is passed to aolb, and no delete is issued here.
	/// </summary>
	internal unsafe static void ReleaseEntryHolder(NativeInterop.EntryHolder* self)
	{
		ulong address = (ulong)(*(long*)self);
		if (address != 0UL)
		{
			aolb((NativeInterop.EntryPool*)address);
		}
	}

	internal unsafe static NativeInterop.EntryPool* EntryPoolSelf(NativeInterop.EntryPool* self)
	{
		return self;
	}

	/// <summary>
	/// Requests above PairVectorMaxSize go to aoqn first; aoqo is then called with the requested
	/// capacity.
	/// </summary>
	internal unsafe static void ReservePairVector(NativeInterop.PairVector* self, ulong _Newcapacity)
	{
		if (_Newcapacity > PairVectorMaxSize(self))
		{
			aoqn();
		}
		aoqo(self, _Newcapacity);
	}

	internal unsafe static NativeInterop.PairBuffer* PairBufferIdentity(NativeInterop.PairBuffer* self)
	{
		return self;
	}

	/// <summary>
	/// Take leaves the holder empty and returns the former pointer, which the caller must now
	/// release; null comes back from an empty holder.
	/// </summary>
	internal unsafe static Core.PelroRix.StandardBentCenterline* TakeBentCenterline(NativeInterop.BentCenterlineHolder* self)
	{
		long previous = *(long*)self;
		*(long*)self = 0;
		return (Core.PelroRix.StandardBentCenterline*)previous;
	}

	internal unsafe static Core.PelroRix.StandardStraightCenterline* TakeStraightCenterline(NativeInterop.StraightCenterlineHolder* self)
	{
		long previous = *(long*)self;
		*(long*)self = 0;
		return (Core.PelroRix.StandardStraightCenterline*)previous;
	}

	internal unsafe static NativeInterop.NativeBlock64Layout48* AllocateItemBuffer(NativeInterop.ItemBuffer* _Al, ulong _Count)
	{
		if (_Count > 288230376151711743UL)
		{
			acud();
		}
		ulong byteCount = _Count * 64UL;
		void* ptr;
		if (byteCount == 0UL)
		{
			ptr = null;
		}
		else if (byteCount >= 4096UL)
		{
			ptr = acue(byteCount);
		}
		else
		{
			ptr = (void*)@new(byteCount);
		}
		return (NativeInterop.NativeBlock64Layout48*)ptr;
	}

	internal unsafe static NativeInterop.NativeBlock8Layout109* InitFacetNodeList(NativeInterop.NativeBlock8Layout109* self, NativeInterop.NativeBlock64Layout44* _Pnode, NativeInterop.NativeBlob16Slot01* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Same count limit and size split as AllocateItemBuffer, for 64-byte facet nodes.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlock64Layout44* AllocateFacetNodes(NativeInterop.FacetNodeBuffer* _Al, ulong _Count)
	{
		if (_Count > 288230376151711743UL)
		{
			acud();
		}
		ulong byteCount = _Count * 64UL;
		void* ptr;
		if (byteCount == 0UL)
		{
			ptr = null;
		}
		else if (byteCount >= 4096UL)
		{
			ptr = acue(byteCount);
		}
		else
		{
			ptr = (void*)@new(byteCount);
		}
		return (NativeInterop.NativeBlock64Layout44*)ptr;
	}

	/// <summary>
	/// Installs the new pointer first, then runs aoma and delete with size 144 on the previous
	/// analysis, if there was one. Every cut-analysis move and replace path ends here.
	/// </summary>
	internal unsafe static void ReplaceCutAnalysis(NativeInterop.CutAnalysisHolder* self, Core.SDS2.SDS2FacetedCutAnalysis* _Ptr)
	{
		Core.SDS2.SDS2FacetedCutAnalysis* ptr = (Core.SDS2.SDS2FacetedCutAnalysis*)(*(long*)self);
		*(long*)self = (long)_Ptr;
		if (ptr != null)
		{
			aoma(ptr);
			delete((void*)ptr, 144UL);
		}
	}

	internal unsafe static Core.SDS2.SDS2FacetedCutAnalysis* TakeCutAnalysis(NativeInterop.CutAnalysisHolder* self)
	{
		long previous = *(long*)self;
		*(long*)self = 0;
		return (Core.SDS2.SDS2FacetedCutAnalysis*)previous;
	}

	internal unsafe static Core.PelroRix.Profile* TakeProfile(NativeInterop.ProfileHolder* self)
	{
		long previous = *(long*)self;
		*(long*)self = 0;
		return (Core.PelroRix.Profile*)previous;
	}

	/// <summary>
	/// The previous centerline is passed to afbv through a vector view before delete frees it with
	/// size 120.
	/// </summary>
	internal unsafe static void ReplaceStandardCenterline(NativeInterop.CenterlineHolder* self, Core.PelroRix.StandardCenterline* _Ptr)
	{
		Core.PelroRix.StandardCenterline* ptr = (Core.PelroRix.StandardCenterline*)(*(long*)self);
		*(long*)self = (long)_Ptr;
		if (ptr != null)
		{
			afbv((NativeInterop.AebVectorAdx*)ptr);
			delete((void*)ptr, 120UL);
		}
	}

	/// <summary>
	/// Same take pattern as TakeProfile: the word is zeroed and the old pointer returned
	/// unreleased.
	/// </summary>
	internal unsafe static Core.PelroRix.StandardCenterline* TakeStandardCenterline(NativeInterop.CenterlineHolder* self)
	{
		long previous = *(long*)self;
		*(long*)self = 0;
		return (Core.PelroRix.StandardCenterline*)previous;
	}

	internal unsafe static NativeInterop.CenterlineStoragePointer* StandardCenterlineCast(NativeInterop.CenterlineHolder* self)
	{
		return (NativeInterop.CenterlineStoragePointer*)self;
	}

	/// <summary>
	/// Mirrors ReplaceCutAnalysis with aomb and size 80 for classifiers.
	/// </summary>
	internal unsafe static void ReplaceClassifier(NativeInterop.ClassifierHolder* self, Core.SDS2.SDS2ModelClassifier* _Ptr)
	{
		Core.SDS2.SDS2ModelClassifier* ptr = (Core.SDS2.SDS2ModelClassifier*)(*(long*)self);
		*(long*)self = (long)_Ptr;
		if (ptr != null)
		{
			aomb(ptr);
			delete((void*)ptr, 80UL);
		}
	}

	internal unsafe static Core.SDS2.SDS2ModelClassifier* TakeClassifier(NativeInterop.ClassifierHolder* self)
	{
		long previous = *(long*)self;
		*(long*)self = 0;
		return (Core.SDS2.SDS2ModelClassifier*)previous;
	}

	/// <summary>
	/// Third allocator with the identical limit and split, used for 64-byte facet entries.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlock64Layout45* AllocateFacetEntries(NativeInterop.FacetBuffer* _Al, ulong _Count)
	{
		if (_Count > 288230376151711743UL)
		{
			acud();
		}
		ulong byteCount = _Count * 64UL;
		void* ptr;
		if (byteCount == 0UL)
		{
			ptr = null;
		}
		else if (byteCount >= 4096UL)
		{
			ptr = acue(byteCount);
		}
		else
		{
			ptr = (void*)@new(byteCount);
		}
		return (NativeInterop.NativeBlock64Layout45*)ptr;
	}

	/// <summary>
	/// Forwards to aoql through a record view of the same address.
	/// </summary>
	internal unsafe static void DestroyEntryVector(NativeInterop.NativeBlock16Layout89* self)
	{
		aoql((NativeInterop.NativeRecord117*)self);
	}

	internal unsafe static void DestroyEntryTree(NativeInterop.NativeBlock16Layout92* self)
	{
		aoqm((NativeInterop.NativeRecord120*)self);
	}

	/// <summary>
	/// Constant limit independent of self; PairBufferMaxSize returns the same value, and
	/// ReservePairVector checks requests against it.
	/// </summary>
	internal unsafe static ulong PairVectorMaxSize(NativeInterop.PairVector* self)
	{
		return 461168601842738790UL;
	}

	/// <summary>
	/// Equals the count ceiling that the 64-byte allocators enforce before multiplying.
	/// </summary>
	internal unsafe static ulong ItemVectorMaxSize(NativeInterop.ItemVector* self)
	{
		return 288230376151711743UL;
	}

	internal unsafe static ulong FacetVectorMaxSize(NativeInterop.ComparatorPointer* self)
	{
		return 288230376151711743UL;
	}

	internal unsafe static ulong PairBufferMaxSize(NativeInterop.PairBuffer* allocator)
	{
		return 461168601842738790UL;
	}

	internal unsafe static NativeInterop.ItemBuffer* ItemVectorAsBuffer(NativeInterop.ItemVector* self)
	{
		return (NativeInterop.ItemBuffer*)self;
	}

	internal unsafe static ulong ItemBufferMaxSize(NativeInterop.ItemBuffer* allocator)
	{
		return 288230376151711743UL;
	}

	internal unsafe static NativeInterop.FacetBuffer* FacetVectorAsBuffer(NativeInterop.ComparatorPointer* self)
	{
		return (NativeInterop.FacetBuffer*)self;
	}

	internal unsafe static ulong FacetBufferMaxSize(NativeInterop.FacetBuffer* allocator)
	{
		return 288230376151711743UL;
	}

	internal unsafe static NativeInterop.ItemBuffer* ItemVectorAlias(NativeInterop.Blob16Slot30* self)
	{
		return (NativeInterop.ItemBuffer*)self;
	}

	internal unsafe static NativeInterop.FacetBuffer* FacetVectorAlias(NativeInterop.Blob16Slot27* self)
	{
		return (NativeInterop.FacetBuffer*)self;
	}

	internal unsafe static NativeInterop.EntryRange2* EntryRangeSelf(NativeInterop.EntryRange2* self, NativeInterop.EntryRange* source)
	{
		return self;
	}

	internal unsafe static NativeInterop.EntryRange2* EntryRangeSelfByItems(NativeInterop.EntryRange2* self, NativeInterop.ItemRangeProxy* source)
	{
		return self;
	}

	internal unsafe static NativeInterop.CenterlineStoragePointer* StandardCenterlineRefSelf(NativeInterop.CenterlineStoragePointer* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Only the pointer in _Args_1 is copied into self; the tag and _Val1 are not read.
	/// </summary>
	internal unsafe static NativeInterop.AdlPointer* ConstructCenterlinePair(NativeInterop.AdlPointer* self, NativeInterop._One_then_variadic_args_t tag, NativeInterop.CenterlineStoragePointer* _Val1, Core.PelroRix.StandardCenterline** _Args_1)
	{
		*(long*)self = *(long*)_Args_1;
		return self;
	}

	/// <summary>
	/// The tag argument only selects this overload; the word is set to null.
	/// </summary>
	internal unsafe static NativeInterop.ClassifierSpan* ClassifierSpanZero(NativeInterop.ClassifierSpan* self, NativeInterop._Zero_then_variadic_args_t tag)
	{
		*(long*)self = 0;
		return self;
	}

	internal unsafe static NativeInterop.CutAnalysisArrayBase* CutAnalysisArrayZero(NativeInterop.CutAnalysisArrayBase* self, NativeInterop._Zero_then_variadic_args_t tag)
	{
		*(long*)self = 0;
		return self;
	}

	internal unsafe static NativeInterop.ItemPair* ItemPairZero(NativeInterop.ItemPair* self, NativeInterop._Zero_then_variadic_args_t tag)
	{
		*(long*)self = 0;
		return self;
	}

	internal unsafe static Core.PelroRix.StandardCenterline* StandardCenterlineIdentity(Core.PelroRix.StandardCenterline* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.PelroRix.Profile* ProfileIdentity(Core.PelroRix.Profile* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.ModelHandle* ModelHandleSelf(NativeInterop.ModelHandle* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Raw store with no free of the previous pointer; the other Set helpers below behave the same
	/// way.
	/// </summary>
	internal unsafe static NativeInterop.ClassifierHolder* SetClassifierHolder(NativeInterop.ClassifierHolder* self, Core.SDS2.SDS2ModelClassifier* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static NativeInterop.ClassifierArray* ClassifierArraySelf(NativeInterop.ClassifierArray* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.ProfileArray* ProfileArraySelf(NativeInterop.ProfileArray* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.ProfileHolder* SetProfileHolder(NativeInterop.ProfileHolder* self, Core.PelroRix.Profile* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static TopoDS_Edge* TopoEdgeSelf(TopoDS_Edge* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.SDS2.SDS2Face** FacePointerSelf(Core.SDS2.SDS2Face** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.CenterlineHolder* SetStandardCenterlineHolder(NativeInterop.CenterlineHolder* self, Core.PelroRix.StandardCenterline* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static NativeInterop.ListHolder* ZeroInitPointerHolder(NativeInterop.ListHolder* self, NativeInterop._Zero_then_variadic_args_t tag)
	{
		*(long*)self = 0;
		return self;
	}

	internal unsafe static opencascade.NativeHandle007* OcctHandleSelf(opencascade.NativeHandle007* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.StraightCenterlineHolder* SetStraightCenterlineHolder(NativeInterop.StraightCenterlineHolder* self, Core.PelroRix.StandardStraightCenterline* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static NativeInterop.EntryRange* EntryRangeIdentity(NativeInterop.EntryRange* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.BentCenterlineHolder* SetBentCenterlineHolder(NativeInterop.BentCenterlineHolder* self, Core.PelroRix.StandardBentCenterline* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static NativeInterop.ItemRangeProxy* ItemRangeSelf(NativeInterop.ItemRangeProxy* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the cursor's word into self and returns self.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlock8Layout104* SeekPairCursor(NativeInterop.NativeBlock8Layout104* self, NativeInterop.PairCursor* _It, long _Off)
	{
		*(long*)self = *(long*)_It;
		return self;
	}

	internal unsafe static Core.SDS2.SDS2FacetedModelData* FacetedModelDataSelf(Core.SDS2.SDS2FacetedModelData* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.SDS2.SDS2ModelClassifier* ClassifierSelfPointer(Core.SDS2.SDS2ModelClassifier* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.CutAnalysisHolder* SetCutAnalysisHolder(NativeInterop.CutAnalysisHolder* self, Core.SDS2.SDS2FacetedCutAnalysis* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static NativeInterop.CutAnalysisArray* CutAnalysisArraySelf(NativeInterop.CutAnalysisArray* _Arg)
	{
		return _Arg;
	}

	internal unsafe static TopoDS_Compound* CompoundSelf(TopoDS_Compound* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.PairVector* PairVectorIdentity(NativeInterop.PairVector* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bb.edgeCenterlinePair* EdgePairPointerAlias(bb.edgeCenterlinePair* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.PairBuffer* PairBufferAlias(NativeInterop.PairBuffer* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bb.edgeCenterlinePair** EdgePairPointerSlot(bb.edgeCenterlinePair** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the pair pointer stored in the slot that _It points to.
	/// </summary>
	internal unsafe static bb.edgeCenterlinePair* EdgePairPointerAt(bb.edgeCenterlinePair** _It)
	{
		return (bb.edgeCenterlinePair*)(*(long*)_It);
	}

	internal unsafe static NativeInterop.VertexHolder* SetVertexHolder(NativeInterop.VertexHolder* self, TopoDS_Vertex* _p)
	{
		*(long*)self = (long)_p;
		return self;
	}

	internal unsafe static void DeallocateItemBuffer(NativeInterop.ItemBuffer* _Al, NativeInterop.NativeBlock64Layout48* _Ptr)
	{
		delete((void*)_Ptr, 64UL);
	}

	internal unsafe static void DeallocateFacetNodes(NativeInterop.FacetNodeBuffer* _Al, NativeInterop.NativeBlock64Layout44* _Ptr)
	{
		delete((void*)_Ptr, 64UL);
	}

	internal unsafe static NativeInterop.LocationHolder* SetLocationHolder(NativeInterop.LocationHolder* self, Core.SDS2.SDS2Location** _p)
	{
		*(long*)self = (long)_p;
		return self;
	}

	internal unsafe static NativeInterop.FaceHolder* SetFaceHolder(NativeInterop.FaceHolder* self, TopoDS_Face* _p)
	{
		*(long*)self = (long)_p;
		return self;
	}

	internal unsafe static NativeInterop.EdgeHolder* SetEdgeHolder(NativeInterop.EdgeHolder* self, TopoDS_Edge* _p)
	{
		*(long*)self = (long)_p;
		return self;
	}

	internal unsafe static TopoDS_Edge* EdgeIdentity(TopoDS_Edge* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.EdgeRef* SetEdgeRef(NativeInterop.EdgeRef* self, TopoDS_Edge* _p)
	{
		*(long*)self = (long)_p;
		return self;
	}

	internal unsafe static void DeallocateFacetEntries(NativeInterop.FacetBuffer* _Al, NativeInterop.NativeBlock64Layout45* _Ptr)
	{
		delete((void*)_Ptr, 64UL);
	}

	internal unsafe static NativeInterop.PairVector* PairVectorTarget(NativeInterop.PairVector* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// pool is not read; the vector alone goes to aolb.
	/// </summary>
	internal unsafe static void ReleasePairVector(NativeInterop.EntryPool* pool, NativeInterop.PairVector* _Ptr)
	{
		aolb(_Ptr);
	}

	internal unsafe static bb.edgeCenterlinePair* EdgePairPointerTarget(bb.edgeCenterlinePair* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copies one pointer slot into another; the 64-byte block itself is not copied.
	/// </summary>
	internal unsafe static void CopyItemBufferPointer(NativeInterop.NativeBlock64Layout48** _Obj, NativeInterop.NativeBlock64Layout48** _Other)
	{
		*(long*)_Obj = *(long*)_Other;
	}

	internal unsafe static void CopyFacetNodePointer(NativeInterop.NativeBlock64Layout44** _Obj, NativeInterop.NativeBlock64Layout44** _Other)
	{
		*(long*)_Obj = *(long*)_Other;
	}

	internal unsafe static void DeallocateEntryNodes(NativeInterop.EntryNodes* _Al, NativeInterop.NativeBlock64Layout46* _Ptr)
	{
		delete((void*)_Ptr, 64UL);
	}

	internal unsafe static Core.SDS2.SDS2FacetedModelData** FacetedModelDataSlot(Core.SDS2.SDS2FacetedModelData** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void CopyFacetEntryPointer(NativeInterop.NativeBlock64Layout45** _Obj, NativeInterop.NativeBlock64Layout45** _Other)
	{
		*(long*)_Obj = *(long*)_Other;
	}

	internal unsafe static void ClearFacetEntryPointer(NativeInterop.NativeBlock64Layout45** _Obj)
	{
	}

	internal unsafe static NativeInterop.EdgeValueWrapper* FacetRefSelf(NativeInterop.EdgeValueWrapper* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Passes the address, viewed as a TopoDS_Shape, to acvi; the allocator argument is not read.
	/// </summary>
	internal unsafe static void ReleaseFacetRef(NativeInterop.FacetBuffer* allocator, NativeInterop.EdgeValueWrapper* _Ptr)
	{
		acvi((TopoDS_Shape*)_Ptr);
	}

	/// <summary>
	/// Raw exchange: the new value is read through an untyped slot, and the old pointer is returned
	/// unfreed.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlock64Layout45* ExchangeFacetEntryPointer(NativeInterop.NativeBlock64Layout45** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = (long)(*_New_val);
		return (NativeInterop.NativeBlock64Layout45*)previous;
	}

	internal unsafe static void ClearItemBufferPointer(NativeInterop.NativeBlock64Layout48** _Obj)
	{
	}

	internal unsafe static NativeInterop.ItemRef* ItemRefSelf(NativeInterop.ItemRef* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseItemRef(NativeInterop.ItemBuffer* allocator, NativeInterop.ItemRef* _Ptr)
	{
		acvi((TopoDS_Shape*)_Ptr);
	}

	internal unsafe static NativeInterop.NativeBlock64Layout48* ExchangeItemBufferPointer(NativeInterop.NativeBlock64Layout48** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = (long)(*_New_val);
		return (NativeInterop.NativeBlock64Layout48*)previous;
	}

	internal unsafe static Core.PelroRix.StandardBentCenterline* ExchangeBentCenterlinePointer(Core.PelroRix.StandardBentCenterline** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = (long)(*_New_val);
		return (Core.PelroRix.StandardBentCenterline*)previous;
	}

	internal unsafe static Core.PelroRix.StandardStraightCenterline* ExchangeStraightCenterlinePointer(Core.PelroRix.StandardStraightCenterline** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = (long)(*_New_val);
		return (Core.PelroRix.StandardStraightCenterline*)previous;
	}

	/// <summary>
	/// Typed exchange: stores the new item pointer and returns the old one, leaving its release to
	/// the caller.
	/// </summary>
	internal unsafe static Core.PelroRix.StandardCenterlineItem* ExchangeCenterlineItemPointer(Core.PelroRix.StandardCenterlineItem** _Val, Core.PelroRix.StandardCenterlineItem** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (Core.PelroRix.StandardCenterlineItem*)previous;
	}

	internal unsafe static Core.SDS2.SDS2FacetedCutAnalysis* ExchangeCutAnalysisPointer(Core.SDS2.SDS2FacetedCutAnalysis** _Val, Core.SDS2.SDS2FacetedCutAnalysis** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (Core.SDS2.SDS2FacetedCutAnalysis*)previous;
	}

	internal unsafe static Core.SDS2.SDS2FacetedCutAnalysis* ExchangeCutAnalysisPointerRaw(Core.SDS2.SDS2FacetedCutAnalysis** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = (long)(*_New_val);
		return (Core.SDS2.SDS2FacetedCutAnalysis*)previous;
	}

	internal unsafe static Core.PelroRix.Profile* ExchangeProfilePointerRaw(Core.PelroRix.Profile** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = (long)(*_New_val);
		return (Core.PelroRix.Profile*)previous;
	}

	internal unsafe static Core.PelroRix.StandardCenterline* ExchangeStandardCenterlinePointer(Core.PelroRix.StandardCenterline** _Val, Core.PelroRix.StandardCenterline** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (Core.PelroRix.StandardCenterline*)previous;
	}

	internal unsafe static Core.PelroRix.StandardCenterline* ExchangeStandardCenterlinePointerRaw(Core.PelroRix.StandardCenterline** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = (long)(*_New_val);
		return (Core.PelroRix.StandardCenterline*)previous;
	}

	internal unsafe static Core.SDS2.SDS2ModelClassifier* ExchangeClassifierPointer(Core.SDS2.SDS2ModelClassifier** _Val, Core.SDS2.SDS2ModelClassifier** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (Core.SDS2.SDS2ModelClassifier*)previous;
	}

	internal unsafe static Core.SDS2.SDS2ModelClassifier* ExchangeClassifierPointerRaw(Core.SDS2.SDS2ModelClassifier** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = (long)(*_New_val);
		return (Core.SDS2.SDS2ModelClassifier*)previous;
	}

	/// <summary>
	/// Dereferences the count pointer and forwards the value to AllocateCenterlinePairs.
	/// </summary>
	internal unsafe static bb.edgeCenterlinePair* PairBufferFromCount(NativeInterop.PairBuffer* _Al, ulong* _Count)
	{
		return AllocateCenterlinePairs(_Al, (ulong)(*(long*)_Count));
	}

	/// <summary>
	/// aolb always runs. Bit 0 of flags also frees the vector itself with size 24, following the
	/// flag rule of DeleteCutAnalysis.
	/// </summary>
	internal unsafe static void* DeletePairVector(NativeInterop.PairVector* self, uint flags)
	{
		aolb(self);
		if ((flags & 1U) != 0U)
		{
			delete((void*)self, 24UL);
		}
		return (void*)self;
	}
}
