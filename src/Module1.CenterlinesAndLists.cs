/*
 * Low-level helpers for native containers and geometry, plus a few managed conversions. Most
 * native iterators and holders here are a single 64-bit address in their first eight bytes:
 * iterators move by element stride (8, 48 or 88 bytes), and owning holders move their pointer by
 * clearing the source slot. The allocation helpers reject counts whose byte size would overflow a
 * ulong, return null for zero bytes, and choose between two allocators at 4096 bytes. The
 * linked-list helpers find a node's value 32 bytes in and free nodes as 64-byte blocks. The
 * managed methods convert between packed ARGB integers and WPF colors, choose a solid face by
 * normal direction, and upgrade profile types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Media;

internal partial class Module1
{
	/// <summary>
	/// Stores the element address _Parg as the iterator's only state; the vector argument is not
	/// recorded.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlob8Slot115* InitVectorIterator(NativeInterop.NativeBlob8Slot115* self, NativeInterop.AebValueAeb* _Parg, NativeInterop._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Treats the iterator object's own address as its allocator, so both share one starting
	/// address.
	/// </summary>
	internal unsafe static NativeInterop.DatAllocator* GetDatAllocator(NativeInterop.DatIteratorDaw* self)
	{
		return (NativeInterop.DatAllocator*)(void*)self;
	}

	/// <summary>
	/// The body is empty, so calling this has no effect on either iterator.
	/// </summary>
	internal unsafe static void VerifyIteratorCompatibility(NativeInterop.NativeBlob8Slot115* self, NativeInterop.NativeBlob8Slot115* _Right)
	{
	}

	/// <summary>
	/// Steps back one 8-byte element by subtracting 8 from the stored address, then returns the
	/// same iterator so calls can chain.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlob8Slot115* DecrementIterator8(NativeInterop.NativeBlob8Slot115* self)
	{
		*(long*)self = *(long*)self - 8L;
		return self;
	}

	/// <summary>
	/// Hands the replacement's storage to acvi as a TopoDS_Shape, so the shape must sit at the
	/// start of the replacement.
	/// </summary>
	internal unsafe static void DestroyReplacement(BRepTools_ReShape.TReplacement* self)
	{
		acvi((TopoDS_Shape*)self);
	}

	internal unsafe static NativeInterop.DatAllocator* GetBlobDatAllocator(NativeInterop.Blob24Slot48* self)
	{
		return (NativeInterop.DatAllocator*)(void*)self;
	}

	/// <summary>
	/// Takes the pointer out of the straight-centerline holder and zeroes that holder, so only self
	/// owns it afterwards. The value is read before the source is cleared, which keeps the pointer
	/// intact even when self and _Right are the same slot.
	/// </summary>
	internal unsafe static NativeInterop.AebValueAeb* MoveStraightCenterline(NativeInterop.AebValueAeb* self, NativeInterop.StraightCenterlineHolder* _Right)
	{
		long centerline = *(long*)_Right;
		*(long*)_Right = 0L;
		*(long*)self = centerline;
		return self;
	}

	/// <summary>
	/// Moves a raw item pointer from _Right into self and leaves _Right at zero. It reads before
	/// clearing, so moving a slot onto itself keeps its value.
	/// </summary>
	internal unsafe static NativeInterop.AebValueAeb* ResetCenterlineHolder(NativeInterop.AebValueAeb* self, NativeInterop.AebValueAeb* _Right)
	{
		long item = *(long*)_Right;
		*(long*)_Right = 0L;
		*(long*)self = item;
		return self;
	}

	/// <summary>
	/// Does the same ownership move as MoveStraightCenterline for a bent-centerline holder: the
	/// pointer is read, the source zeroed, then self is written.
	/// </summary>
	internal unsafe static NativeInterop.AebValueAeb* MoveBentCenterline(NativeInterop.AebValueAeb* self, NativeInterop.BentCenterlineHolder* _Right)
	{
		long centerline = *(long*)_Right;
		*(long*)_Right = 0L;
		*(long*)self = centerline;
		return self;
	}

	/// <summary>
	/// Takes the item out of _Right and clears _Right before passing the item to aopr with self.
	/// That call is left to handle whatever self held before.
	/// </summary>
	internal unsafe static NativeInterop.AebValueAeb* MoveAssignCenterlineItem(NativeInterop.AebValueAeb* self, NativeInterop.AebValueAeb* _Right)
	{
		Core.PelroRix.StandardCenterlineItem* item = (Core.PelroRix.StandardCenterlineItem*)(*(long*)_Right);
		*(long*)_Right = 0L;
		aopr(self, item);
		return self;
	}

	/// <summary>
	/// Returns the address stored in the iterator, so the iterator and the element pointer are
	/// interchangeable.
	/// </summary>
	internal unsafe static NativeInterop.DatValueDat* UnwrapIterator(NativeInterop.NativeBlob8Slot122* _It)
	{
		return (NativeInterop.DatValueDat*)(*(long*)_It);
	}

	internal unsafe static NativeInterop.DatValueDat* UnwrapConstIterator(NativeInterop.NativeBlob8Slot122* _It)
	{
		return (NativeInterop.DatValueDat*)(*(long*)_It);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsWithinTolerance(Core.PelroRix.hk.__l11.PointHolderDar* self, NativeInterop.DatValueDat* point)
	{
		int result;
		if (aehh((gp_Pnt*)(*(long*)self), (gp_Pnt*)point) <= 0.254)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	internal unsafe static gp_Pnt* AsPoint(NativeInterop.DatValueDat* _Pr)
	{
		return (gp_Pnt*)(void*)_Pr;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreNotEqual(NativeInterop.IteratorDau* _Left, NativeInterop.IteratorDau* _Right)
	{
		// Compares only the stored addresses, not the values they point to.
		return (byte)((*(long*)_Left != *(long*)_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// The forward and move helpers below return their argument unchanged; they exist only to pass
	/// a pointer through.
	/// </summary>
	internal unsafe static NativeInterop.AebVectorAdx* ForwardVector(NativeInterop.AebVectorAdx* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.StraightCenterlineHolder* ForwardStraightHolder(NativeInterop.StraightCenterlineHolder* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.BentCenterlineHolder* ForwardBentHolder(NativeInterop.BentCenterlineHolder* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.DatValueDat* UnfancyDat(NativeInterop.DatValueDat* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeInterop.NativeValue* ForwardValue(NativeInterop.NativeValue* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeInterop.DatValueDat* ForwardDat(NativeInterop.DatValueDat* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.AebValueAeb* UnfancyCenterlineItem(NativeInterop.AebValueAeb* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeInterop.NativeElement* ForwardElement(NativeInterop.NativeElement* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeInterop.NativeElement* MoveElement(NativeInterop.NativeElement* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeInterop.AebVectorAdx* MoveVector(NativeInterop.AebVectorAdx* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The body is empty, so neither view changes when this is called.
	/// </summary>
	internal unsafe static void PropagateViewOnMove(NativeInterop.CenterlineView* _Left, NativeInterop.CenterlineView* _Right)
	{
	}

	internal unsafe static NativeInterop.NativeBlob8Slot123* ForwardIterator8(NativeInterop.NativeBlob8Slot123* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reinterprets the iterator in place; the new view shares its 8-byte address slot.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlob8Slot123* AsIterator8(NativeInterop.IteratorDau* self)
	{
		return (NativeInterop.NativeBlob8Slot123*)(void*)self;
	}

	internal unsafe static NativeInterop.DatValueDat* GetIteratorTarget(NativeInterop.NativeBlob8Slot122* self)
	{
		return (NativeInterop.DatValueDat*)(*(long*)self);
	}

	internal unsafe static NativeInterop.DatAllocator* SelectDatAllocator(NativeInterop.DatAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// Reads the holder's starting address as a range proxy, so the holder and the range share one
	/// layout start.
	/// </summary>
	internal unsafe static NativeInterop.ItemRangeProxy* GetBentHolderRange(NativeInterop.BentCenterlineHolder* self)
	{
		return (NativeInterop.ItemRangeProxy*)(void*)self;
	}

	internal unsafe static NativeInterop.EntryRange* GetStraightHolderRange(NativeInterop.StraightCenterlineHolder* self)
	{
		return (NativeInterop.EntryRange*)(void*)self;
	}

	/// <summary>
	/// Returns the owned item pointer and zeroes the slot, so from then on the caller owns the item
	/// and self holds nothing.
	/// </summary>
	internal unsafe static Core.PelroRix.StandardCenterlineItem* ReleaseCenterlineItem(NativeInterop.AebValueAeb* self)
	{
		long result = *(long*)self;
		*(long*)self = 0L;
		return (Core.PelroRix.StandardCenterlineItem*)result;
	}

	internal unsafe static NativeInterop.EntryRange2* GetEntryRange(NativeInterop.AebValueAeb* self)
	{
		return (NativeInterop.EntryRange2*)(void*)self;
	}

	/// <summary>
	/// These three assignment helpers only delegate to avas, avat and avau and return whatever
	/// those return.
	/// </summary>
	internal unsafe static GeometryHandle* AssignGeometryHandle(GeometryHandle* self, GeometryHandle* theOther)
	{
		return avas(self, theOther);
	}

	internal unsafe static ShapeHandle* AssignShapeHandle(ShapeHandle* self, ShapeHandle* theOther)
	{
		return avat(self, theOther);
	}

	internal unsafe static TransientHandle* AssignTransientHandle(TransientHandle* self, TransientHandle* theOther)
	{
		return avau(self, theOther);
	}

	internal unsafe static NativeInterop.CenterlineView* GetCenterlineView(NativeInterop.CenterlineView* self)
	{
		return self;
	}

	/// <summary>
	/// Loads the Geom_Geometry pointer kept in the handle's first eight bytes; a zero slot gives a
	/// null pointer.
	/// </summary>
	internal unsafe static Geom_Geometry* GetGeometry(opencascade.NativeHandle001* self)
	{
		return (Geom_Geometry*)(*(long*)self);
	}

	/// <summary>
	/// Returns self unchanged; nothing is copied from _Al.
	/// </summary>
	internal unsafe static NativeInterop.GenericAllocator* CopyAllocator(NativeInterop.GenericAllocator* self, NativeInterop.GenericAllocator* _Al)
	{
		return self;
	}

	internal unsafe static opencascade.NativeHandle007* ForwardNativeHandle(opencascade.NativeHandle007* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the centerline pointer into the list holder's first slot; the tag and range arguments
	/// are not read.
	/// </summary>
	internal unsafe static NativeInterop.ListHolder* InitStraightHolder(NativeInterop.ListHolder* self, NativeInterop._One_then_variadic_args_t tag, NativeInterop.EntryRange* _Val1, Core.PelroRix.StandardStraightCenterline** centerline)
	{
		*(long*)self = *(long*)centerline;
		return self;
	}

	internal unsafe static NativeInterop.EntryRange2* ForwardEntryRange(NativeInterop.EntryRange2* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same one-pointer initialisation as InitStraightHolder, for an item pointer.
	/// </summary>
	internal unsafe static NativeInterop.ListHolder* InitItemHolder(NativeInterop.ListHolder* self, NativeInterop._One_then_variadic_args_t tag, NativeInterop.EntryRange2* _Val1, Core.PelroRix.StandardCenterlineItem** item)
	{
		*(long*)self = *(long*)item;
		return self;
	}

	internal unsafe static NativeInterop.ListHolder* InitBentHolder(NativeInterop.ListHolder* self, NativeInterop._One_then_variadic_args_t tag, NativeInterop.ItemRangeProxy* _Val1, Core.PelroRix.StandardBentCenterline** centerline)
	{
		*(long*)self = *(long*)centerline;
		return self;
	}

	/// <summary>
	/// Moves the iterator by _Off 8-byte elements; a negative _Off moves it backwards, for example
	/// -2 subtracts 16 bytes.
	/// </summary>
	internal unsafe static void AdvanceIterator8(NativeInterop.NativeBlob8Slot123* _Where, long _Off)
	{
		*(long*)_Where += _Off * 8;
	}

	internal unsafe static BRepExtrema_DistShapeShape* ForwardDistShapeShape(BRepExtrema_DistShapeShape* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AdvancePointer8(NativeInterop.NativeBlob8Slot115* _Where, long _Off)
	{
		*(long*)_Where += _Off * 8;
	}

	/// <summary>
	/// The body is empty, so no check is made on the range.
	/// </summary>
	internal unsafe static void VerifyIteratorRange48(NativeInterop.NativeBlob8Slot122* _First, NativeInterop.NativeBlob8Slot122* _Last)
	{
	}

	/// <summary>
	/// Points the iterator at the raw address held in _UIt.
	/// </summary>
	internal unsafe static void SeekIterator48(NativeInterop.NativeBlob8Slot122* _It, NativeInterop.DatValueDat** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	/// <summary>
	/// Steps by _Off 48-byte elements: an _Off of 3 adds 144 bytes to the stored address.
	/// </summary>
	internal unsafe static void AdvanceIterator48(NativeInterop.NativeBlob8Slot122* _Where, long _Off)
	{
		*(long*)_Where += _Off * 48;
	}

	internal unsafe static opencascade.NativeHandle007* MoveNativeHandle(opencascade.NativeHandle007* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.DatValueDat* ForwardDatValue(NativeInterop.DatValueDat* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.AebValueAeb* ForwardCenterlineItem(NativeInterop.AebValueAeb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.CenterlineView* ForwardCenterlineView(NativeInterop.CenterlineView* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.DatValueDat* ToAddressDat(NativeInterop.DatValueDat* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Swaps in the value at _New_val and returns the old pointer, so the caller gets back whatever
	/// was stored before.
	/// </summary>
	internal unsafe static Core.PelroRix.StandardCenterlineItem* ExchangeCenterlineItem(Core.PelroRix.StandardCenterlineItem** _Val, void** _New_val)
	{
		Core.PelroRix.StandardCenterlineItem* result = (Core.PelroRix.StandardCenterlineItem*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	/// <summary>
	/// Calls adgu only when the buffer slot is non-zero, so an empty owner can be destroyed without
	/// a call.
	/// </summary>
	internal unsafe static void FreeIfAllocated(NativeInterop.OwnedBuffer* self)
	{
		ulong buffer = (ulong)(*(long*)self);
		if (buffer != 0)
		{
			adgu(buffer);
		}
	}

	/// <summary>
	/// When the requested capacity is above the limit reported by aeay, aeav is called before avcy
	/// is asked to reserve.
	/// </summary>
	internal unsafe static void ReserveVertices(NativeInterop.VertexHolderPr* self, ulong _Newcapacity)
	{
		if (_Newcapacity > aeay(self))
		{
			aeav();
		}
		avcy(self, _Newcapacity);
	}

	/// <summary>
	/// Moves in place by _Off 48-byte elements and returns the same iterator, so it can be used in
	/// chained expressions.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlob8Slot122* OffsetIterator48(NativeInterop.NativeBlob8Slot122* self, long _Off)
	{
		*(long*)self += _Off * 48;
		return self;
	}

	internal unsafe static void AssignPointer(NativeInterop.NativeBlob8Slot114* self, NativeInterop.DatValueDat* _It)
	{
		*(long*)self = (long)_It;
	}

	internal unsafe static void VerifyDatRange(NativeInterop.DatIteratorDaw* self, NativeInterop.DatValueDat* first, NativeInterop.DatValueDat* last)
	{
	}

	/// <summary>
	/// Returns the largest count n with n * 48 still inside a ulong: 384307168202282325 * 48 =
	/// 18446744073709551600, just under 2^64. This matches the limit checked in AllocateDats.
	/// </summary>
	internal unsafe static ulong MaxElementCountSmall(NativeInterop.DatIteratorDaw* self)
	{
		return 384307168202282325uL;
	}

	internal unsafe static NativeInterop.NativeBlob8Slot123* OffsetIterator8(NativeInterop.NativeBlob8Slot123* self, long _Off)
	{
		*(long*)self += _Off * 8;
		return self;
	}

	internal unsafe static NativeInterop.NativeBlob8Slot115* OffsetPointer8(NativeInterop.NativeBlob8Slot115* self, long _Off)
	{
		*(long*)self += _Off * 8;
		return self;
	}

	internal unsafe static void VerifyCenterlineRange(NativeInterop.AebVectorAdx* self, NativeInterop.AebValueAeb* first, NativeInterop.AebValueAeb* last)
	{
	}

	/// <summary>
	/// Returns 2^61 - 1, the largest count of 8-byte elements whose byte size (2^64 - 8) fits in a
	/// ulong. AllocateCenterlineItems checks the same value.
	/// </summary>
	internal unsafe static ulong MaxElementCountLarge(NativeInterop.AebVectorAdx* self)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Like OffsetIterator48, but for the pointer-style iterator type.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlob8Slot114* OffsetPointer48(NativeInterop.NativeBlob8Slot114* self, long _Off)
	{
		*(long*)self += _Off * 48;
		return self;
	}

	internal unsafe static NativeInterop.DatAllocator* GetDatAllocatorConst(NativeInterop.DatIteratorDaw* self)
	{
		return (NativeInterop.DatAllocator*)(void*)self;
	}

	/// <summary>
	/// Uses the same 48-byte element limit as MaxElementCountSmall; the allocator argument is not
	/// read.
	/// </summary>
	internal unsafe static ulong MaxDatAllocation(NativeInterop.DatAllocator* allocator)
	{
		return 384307168202282325uL;
	}

	internal unsafe static void VerifyOffset8(NativeInterop.NativeBlob8Slot115* self, long _Off)
	{
	}

	internal unsafe static NativeInterop.CenterlineView* GetVectorView(NativeInterop.AebVectorAdx* self)
	{
		return (NativeInterop.CenterlineView*)(void*)self;
	}

	/// <summary>
	/// Uses the same 8-byte element limit as MaxElementCountLarge.
	/// </summary>
	internal unsafe static ulong MaxCenterlineAllocation(NativeInterop.CenterlineView* allocator)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static void VerifyOffset48(NativeInterop.NativeBlob8Slot114* self, long _Off)
	{
	}

	internal unsafe static NativeInterop.DatAllocator* GetBlobDatAllocatorConst(NativeInterop.Blob24Slot48* self)
	{
		return (NativeInterop.DatAllocator*)(void*)self;
	}

	internal unsafe static NativeInterop.CenterlineView* GetSlotView(NativeInterop.Blob24Slot53* self)
	{
		return (NativeInterop.CenterlineView*)(void*)self;
	}

	internal unsafe static Core.PelroRix.StandardStraightCenterline** ForwardStraightPointer(Core.PelroRix.StandardStraightCenterline** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.PelroRix.StandardCenterlineItem** ForwardItemPointer(Core.PelroRix.StandardCenterlineItem** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.PelroRix.StandardBentCenterline** ForwardBentPointer(Core.PelroRix.StandardBentCenterline** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.DatValueDat** ForwardDatPointer(NativeInterop.DatValueDat** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the count through a long and reinterprets it as ulong; the bits are unchanged, and the
	/// overflow check is done in AllocateDats.
	/// </summary>
	internal unsafe static NativeInterop.DatValueDat* AllocateDatCount(NativeInterop.DatAllocator* _Al, ulong* _Count)
	{
		return AllocateDats(_Al, (ulong)(*(long*)_Count));
	}

	internal unsafe static NativeInterop.DatValueDat* DereferenceDat(NativeInterop.DatValueDat** _It)
	{
		return (NativeInterop.DatValueDat*)(*(long*)_It);
	}

	/// <summary>
	/// Moves rather than copies: after the call, source is zero and _Obj holds its pointer.
	/// </summary>
	internal unsafe static void AssignCenterlineItem(NativeInterop.AebValueAeb* _Obj, NativeInterop.AebValueAeb* source)
	{
		ResetCenterlineHolder(_Obj, source);
	}

	internal unsafe static NativeInterop.AebValueAeb* AllocateCenterlineCount(NativeInterop.CenterlineView* _Al, ulong* _Count)
	{
		return AllocateCenterlineItems(_Al, (ulong)(*(long*)_Count));
	}

	/// <summary>
	/// Builds the element at _Ptr by moving from source through ResetCenterlineHolder, which leaves
	/// source empty.
	/// </summary>
	internal unsafe static void ConstructCenterlineItem(NativeInterop.CenterlineView* allocator, NativeInterop.AebValueAeb* _Ptr, NativeInterop.AebValueAeb* source)
	{
		ResetCenterlineHolder(_Ptr, source);
	}

	internal unsafe static NativeInterop.AebValueAeb* DereferenceCenterlineItem(NativeInterop.AebValueAeb** _It)
	{
		return (NativeInterop.AebValueAeb*)(*(long*)_It);
	}

	internal unsafe static TopoDS_Vertex** ForwardVertexPointer(TopoDS_Vertex** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.DatValueDat* ToRawDat(NativeInterop.DatValueDat* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeInterop.DatValueDat* AllocateDats(NativeInterop.DatAllocator* self, ulong _Count)
	{
		if (_Count > 384307168202282325uL)
		{
			acud();
		}
		ulong size = _Count * 48;
		void* result;
		if (size == 0)
		{
			result = (void*)0;
		}
		else if (size >= 4096)
		{
			result = acue(size);
		}
		else
		{
			result = @new(size);
		}
		return (NativeInterop.DatValueDat*)result;
	}

	internal unsafe static NativeInterop.AebValueAeb* AllocateCenterlineItems(NativeInterop.CenterlineView* self, ulong _Count)
	{
		if (_Count > 2305843009213693951uL)
		{
			acud();
		}
		ulong size = _Count * 8;
		void* result;
		if (size == 0)
		{
			result = (void*)0;
		}
		else if (size >= 4096)
		{
			result = acue(size);
		}
		else
		{
			result = @new(size);
		}
		return (NativeInterop.AebValueAeb*)result;
	}

	internal unsafe static NativeInterop.DatValueDat* MoveDat(NativeInterop.DatValueDat* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeInterop.AebValueAeb* MoveCenterlineItem(NativeInterop.AebValueAeb* _Val)
	{
		return _Val;
	}

	internal static double Abs(double Value)
	{
		return Math.Abs(Value);
	}

	/// <summary>
	/// Fixed absolute tolerance of 1e-12.
	/// </summary>
	internal static double ZeroTolerance()
	{
		return 1E-12;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsStatusLess(Core.Status* self, Core.Status* rhs)
	{
		return (byte)((*(int*)self < *(int*)rhs) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Stores the part pointer in the generator's first slot before avez runs on the generator.
	/// </summary>
	internal unsafe static Core.FenneVan.BoltGen* InitBoltGen(Core.FenneVan.BoltGen* self, Core.FenneVan.Part* part)
	{
		*(long*)self = (long)part;
		avez(self);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRotationSlotted(Core.FenneVan.BoltGen* self, Core.FenneVan.SlotRotationType slotRotationType)
	{
		switch (slotRotationType)
		{
		case Core.FenneVan.SlotRotationType.AlongXYAxis:
		case Core.FenneVan.SlotRotationType.AlongXZAxis:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// The owner's memory is treated as a linked list and tidied through TidyList.
	/// </summary>
	internal unsafe static void DestroyWireList(NativeInterop.WireListOwner* self)
	{
		TidyList((NativeInterop.LinkedList*)(void*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreNotEqualPointers(NativeInterop.ListIterator* self, NativeInterop.ListIterator* _Right)
	{
		return (byte)((*(long*)self != *(long*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static NativeInterop.ListIterator* IncrementListIterator(NativeInterop.ListIterator* self)
	{
		// Advancing is left to avgj on the same 8-byte node pointer.
		avgj((NativeInterop.NativeBlock8Layout112*)(void*)self);
		return self;
	}

	/// <summary>
	/// The value lives 32 bytes into the node the iterator points at; a node at 0x1000 has its
	/// value at 0x1020.
	/// </summary>
	internal unsafe static NativeInterop.ListValue* GetListValue(NativeInterop.ListIterator* self)
	{
		return (NativeInterop.ListValue*)(*(long*)self + 32);
	}

	/// <summary>
	/// Copies the list's first stored pointer into result, which is also returned so the call can
	/// be used as an expression.
	/// </summary>
	internal unsafe static NativeInterop.ListIterator* GetListBegin(NativeInterop.LinkedList* self, NativeInterop.ListIterator* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void TidyList(NativeInterop.LinkedList* self)
	{
		// Passes the list's own address both as list data and as node allocator, since the two
		// share the list's start.
		avhb((NativeInterop.NativeBlob16Slot06*)(void*)self, (NativeInterop.NodeAllocator*)(void*)self);
	}

	/// <summary>
	/// Wires are 24 bytes apart from the base address in the list's first slot; position 2 is base
	/// + 48. No bounds check is made.
	/// </summary>
	internal unsafe static TopoDS_Wire* GetWireAt(NativeInterop.WireList* self, ulong _Pos)
	{
		return (TopoDS_Wire*)((long)(_Pos * 24) + *(long*)self);
	}

	internal unsafe static NativeInterop.ListValue* ForwardListValue(NativeInterop.ListValue* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqualPointers(NativeInterop.ListIterator* self, NativeInterop.ListIterator* _Right)
	{
		return (byte)((*(long*)self == *(long*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static NativeInterop.ListValue* GetListValueConst(NativeInterop.ListIterator* self)
	{
		return (NativeInterop.ListValue*)(*(long*)self + 32);
	}

	internal unsafe static NativeInterop.NativeBlob16Slot06* GetListData(NativeInterop.LinkedList* self)
	{
		return (NativeInterop.NativeBlob16Slot06*)(void*)self;
	}

	internal unsafe static NativeInterop.NodeAllocator* GetListAllocator(NativeInterop.LinkedList* self)
	{
		return (NativeInterop.NodeAllocator*)(void*)self;
	}

	internal unsafe static NativeInterop.ListIterator* GetListHead(NativeInterop.LinkedList* self, NativeInterop.ListIterator* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static TopoDS_Wire* GetWire(NativeInterop.WireSlot* self)
	{
		return (TopoDS_Wire*)(*(long*)self);
	}

	/// <summary>
	/// Stores only the node pointer; the list argument is not kept.
	/// </summary>
	internal unsafe static NativeInterop.ListIterator* InitListIterator(NativeInterop.ListIterator* self, NativeInterop.NativeBlock64Layout49* _Pval, NativeInterop.NativeBlob16Slot06* _Plist)
	{
		*(long*)self = (long)_Pval;
		return self;
	}

	internal unsafe static NativeInterop.NativeBlock8Layout112* InitListNodeIterator(NativeInterop.NativeBlock8Layout112* self, NativeInterop.NativeBlock64Layout49* _Pnode, NativeInterop.NativeBlob16Slot06* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static NativeInterop.NodeAllocator* GetSlotAllocator(NativeInterop.Blob16Slot31* self)
	{
		return (NativeInterop.NodeAllocator*)(void*)self;
	}

	internal unsafe static NativeInterop.NativeBlob16Slot06* GetListDataConst(NativeInterop.LinkedList* self)
	{
		return (NativeInterop.NativeBlob16Slot06*)(void*)self;
	}

	/// <summary>
	/// Sets the list's first slot to the node returned by avhi for the list's allocator.
	/// </summary>
	internal unsafe static void InitListHead(NativeInterop.LinkedList* self)
	{
		*(long*)self = (long)avhi((NativeInterop.NodeAllocator*)(void*)self);
	}

	/// <summary>
	/// Reinterprets the first slot as the start of a uint array.
	/// </summary>
	internal unsafe static uint* GetIndexData(NativeInterop.IndexArray* self)
	{
		return (uint*)(*(long*)self);
	}

	internal unsafe static gp_Pnt* GetStoredPoint(NativeInterop.PointStorage* _Pr)
	{
		return (gp_Pnt*)(void*)_Pr;
	}

	internal unsafe static bool* GetStoredFlag(NativeInterop.FlagStorage* _Pr)
	{
		return (bool*)(void*)_Pr;
	}

	internal unsafe static NativeInterop.ListValue* MoveListValue(NativeInterop.ListValue* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeInterop.NativeBlob16Slot06* ForwardListData(NativeInterop.NativeBlob16Slot06* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeInterop.NativeBlob16Slot06* MoveListData(NativeInterop.NativeBlob16Slot06* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeInterop.NativeBlock8Layout28* InitListConstIterator(NativeInterop.NativeBlock8Layout28* self, NativeInterop.NativeBlock64Layout49* _Pval, NativeInterop.NativeBlob16Slot06* _Plist)
	{
		*(long*)self = (long)_Pval;
		return self;
	}

	/// <summary>
	/// Calls afpa only when the guard still holds a node, so releasing the node elsewhere first and
	/// zeroing the guard prevents the call.
	/// </summary>
	internal unsafe static void FreeNodeIfAllocated(NativeInterop.NodeGuard* self)
	{
		ulong node = (ulong)(*(long*)self);
		if (node != 0)
		{
			afpa(node);
		}
	}

	internal unsafe static NativeInterop.NativeBlock64Layout49* AllocateNodeBuffer(NativeInterop.NodeAllocator* self, ulong _Count)
	{
		if (_Count > 288230376151711743uL)
		{
			acud();
		}
		ulong size = _Count * 64;
		void* result;
		if (size == 0)
		{
			result = (void*)0;
		}
		else if (size >= 4096)
		{
			result = acue(size);
		}
		else
		{
			result = @new(size);
		}
		return (NativeInterop.NativeBlock64Layout49*)result;
	}

	/// <summary>
	/// When the requested capacity is above MaxWireCount, afsq is called before avhn reserves.
	/// </summary>
	internal unsafe static void ReserveWires(NativeInterop.WireList* self, ulong _Newcapacity)
	{
		if (_Newcapacity > MaxWireCount(self))
		{
			afsq();
		}
		avhn(self, _Newcapacity);
	}

	internal unsafe static gp_Pnt* ForwardPoint(gp_Pnt* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.ListValue* ForwardListValueArg(NativeInterop.ListValue* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Frees a single node through sized delete with 64 bytes, the per-node stride used by
	/// AllocateNodeBuffer.
	/// </summary>
	internal unsafe static void ReleaseNode(NativeInterop.NodeAllocator* _Al, NativeInterop.NativeBlock64Layout49* _Ptr)
	{
		void* p = (void*)_Ptr;
		delete(p, 64uL);
	}

	internal unsafe static NativeInterop.WireAllocator* ForwardWireAllocator(NativeInterop.WireAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static TopoDS_Wire** ForwardWirePointer(TopoDS_Wire** _Arg)
	{
		return _Arg;
	}

	internal unsafe static TopoDS_Wire* DereferenceWire(TopoDS_Wire** _It)
	{
		return (TopoDS_Wire*)(*(long*)_It);
	}

	/// <summary>
	/// Copies the node address; ownership is not cleared on the source.
	/// </summary>
	internal unsafe static void ConstructNodePointer(NativeInterop.NativeBlock64Layout49** _Obj, NativeInterop.NativeBlock64Layout49** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static void DestroyNodeGuard(NativeInterop.NativeBlock16Layout71* self)
	{
		avim((NativeInterop.NativeRecord121*)(void*)self);
	}

	internal unsafe static double* AsDoubleValue(NativeInterop.ListValue* _Val)
	{
		return (double*)(void*)_Val;
	}

	internal unsafe static NativeInterop.NodeAllocator* GetNodeAllocator(NativeInterop.NodeAllocator* self)
	{
		return self;
	}

	internal unsafe static void DestroyNodeBlock(NativeInterop.NativeBlock16Layout93* self)
	{
		avim((NativeInterop.NativeRecord121*)(void*)self);
	}

	/// <summary>
	/// Returns the same 64-byte node limit as AllocateNodeBuffer and MaxNodeCount.
	/// </summary>
	internal unsafe static ulong MaxListSize(NativeInterop.LinkedList* self)
	{
		return 288230376151711743uL;
	}

	internal unsafe static NativeInterop.NodeAllocator* GetListAllocatorConst(NativeInterop.LinkedList* self)
	{
		return (NativeInterop.NodeAllocator*)(void*)self;
	}

	internal unsafe static ulong MaxNodeCount(NativeInterop.NodeAllocator* allocator)
	{
		return 288230376151711743uL;
	}

	internal unsafe static NativeInterop.NodeAllocator* GetSlotAllocatorConst(NativeInterop.Blob16Slot31* self)
	{
		return (NativeInterop.NodeAllocator*)(void*)self;
	}

	internal unsafe static NativeInterop.ListValue* ForwardListValueRef(NativeInterop.ListValue* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.NativeBlock8Layout28* ForwardListConstIterator(NativeInterop.NativeBlock8Layout28* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the node previously held in _Val after storing the node from _New_val.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlock64Layout49* ExchangeNodePointer(NativeInterop.NativeBlock64Layout49** _Val, NativeInterop.NativeBlock64Layout49** _New_val)
	{
		NativeInterop.NativeBlock64Layout49* result = (NativeInterop.NativeBlock64Layout49*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	/// <summary>
	/// Frees one 64-byte node exactly as ReleaseNode does.
	/// </summary>
	internal unsafe static void DeallocateNode(NativeInterop.NodeAllocator* _Al, NativeInterop.NativeBlock64Layout49* _Ptr)
	{
		void* p = (void*)_Ptr;
		delete(p, 64uL);
	}

	/// <summary>
	/// The body is empty, so the pointer slot is left as it is.
	/// </summary>
	internal unsafe static void DestroyNodePointer(NativeInterop.NativeBlock64Layout49** _Obj)
	{
	}

	internal unsafe static TopoDS_Wire** MoveWirePointer(TopoDS_Wire** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.NativeBlock64Layout49** MoveNodePointer(NativeInterop.NativeBlock64Layout49** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeInterop.NativeBlock64Layout49** ForwardNodePointer(NativeInterop.NativeBlock64Layout49** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.ListValue* MoveListValueRef(NativeInterop.ListValue* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The body is empty, so the value at _Ptr is not touched.
	/// </summary>
	internal unsafe static void DestroyListValue(NativeInterop.NodeAllocator* allocator, NativeInterop.ListValue* _Ptr)
	{
	}

	internal unsafe static NativeInterop.NativeBlock64Layout49* ExchangeNodePointerRaw(NativeInterop.NativeBlock64Layout49** _Val, void** _New_val)
	{
		NativeInterop.NativeBlock64Layout49* result = (NativeInterop.NativeBlock64Layout49*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	/// <summary>
	/// Views the list's starting address as its header; no copy is made.
	/// </summary>
	internal unsafe static NativeInterop.ListHeader* AsListHeader(NativeInterop.LinkedList* self)
	{
		return (NativeInterop.ListHeader*)(void*)self;
	}

	internal unsafe static NativeInterop.ListHeader* AsListHeaderData(NativeInterop.ListData* self)
	{
		return (NativeInterop.ListHeader*)(void*)self;
	}

	internal unsafe static double* AsDoublePointer(NativeInterop.ListValue* _Val)
	{
		return (double*)(void*)_Val;
	}

	internal unsafe static NativeInterop.NativeBlock64Layout49** ForwardNodePointerRef(NativeInterop.NativeBlock64Layout49** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignNodePointer(NativeInterop.NativeBlock64Layout49** _Obj, NativeInterop.NativeBlock64Layout49** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static NativeInterop.NativeBlock64Layout49** ForwardNodePointerArg(NativeInterop.NativeBlock64Layout49** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Sets formatting flags through SetStreamFlags and returns the same stream so it can be
	/// chained.
	/// </summary>
	internal unsafe static NativeInterop.ios_base* ConfigureStreamFormat(NativeInterop.ios_base* _Iosbase)
	{
		SetStreamFlags(_Iosbase, 64, 448);
		return _Iosbase;
	}

	/// <summary>
	/// Passes whatever awuv returns for the part on to avki.
	/// </summary>
	internal unsafe static void ReleasePartHandles(Core.FenneVan.Part* part)
	{
		avki(awuv(part));
	}

	/// <summary>
	/// Runs avkl and then avkm on the same node, in that order.
	/// </summary>
	internal unsafe static void ClearBooleanPartNode(Core.FenneVan.BooleanPartNode* node)
	{
		avkl(node);
		avkm(node);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryUpgradeProfileType(Core.PelroRix.ProfileType* profileRef)
	{
		bool result = true;
		switch (*profileRef)
		{
		case Core.PelroRix.ProfileType.CProfile:
			*profileRef = Core.PelroRix.ProfileType.DoubleCProfile;
			break;
		case Core.PelroRix.ProfileType.LProfile:
			*profileRef = Core.PelroRix.ProfileType.DoubleLProfile;
			break;
		default:
			result = false;
			break;
		}
		return result;
	}

	internal unsafe static NativeInterop.NativeIteratorMarker* GetIteratorMarker(NativeInterop.NativeIteratorBase* self)
	{
		return (NativeInterop.NativeIteratorMarker*)(void*)self;
	}

	/// <summary>
	/// Returns self unchanged; nothing is copied from _Al.
	/// </summary>
	internal unsafe static NativeInterop.NativeIteratorMarker* AssignListStorage(NativeInterop.NativeIteratorMarker* self, NativeInterop.NativeIteratorMarker* _Al)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static NativeInterop.NativeIteratorMarker* IdentityNativeMarker(NativeInterop.NativeIteratorMarker* self, NativeInterop.NativeIteratorMarker* other)
	{
		return self;
	}

	internal unsafe static NativeInterop.NativeIteratorMarker* GetBlobMarker(NativeInterop.Blob16Slot34* self)
	{
		return (NativeInterop.NativeIteratorMarker*)(void*)self;
	}

	/// <summary>
	/// Returns the caller's result buffer untouched; nothing from self is written into it.
	/// </summary>
	internal unsafe static NativeInterop.NativeComparer* GetComparerCopy(NativeInterop.NativeIteratorBase* self, NativeInterop.NativeComparer* result)
	{
		return result;
	}

	internal unsafe static NativeInterop.NativeComparer* GetComparer(NativeInterop.NativeIteratorBase* self)
	{
		return (NativeInterop.NativeComparer*)(void*)self;
	}

	internal unsafe static NativeInterop.NativeComparer* GetHolderComparer(NativeInterop.ComparerHolder* self)
	{
		return (NativeInterop.NativeComparer*)(void*)self;
	}

	internal unsafe static NativeInterop.NativeIteratorMarker* ForwardIteratorMarker(NativeInterop.NativeIteratorMarker* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Allocates 88-byte nodes. The limit 209622091746699450 * 88 equals 18446744073709551600, so
	/// checked counts cannot overflow. Sizing follows the same zero/4096 split as the other
	/// allocators; for example 47 nodes need 4136 bytes and go to acue.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlock88Layout52* AllocateListNodes(NativeInterop.NativeIteratorMarker* self, ulong _Count)
	{
		if (_Count > 209622091746699450uL)
		{
			acud();
		}
		ulong size = _Count * 88;
		void* result;
		if (size == 0)
		{
			result = (void*)0;
		}
		else if (size >= 4096)
		{
			result = acue(size);
		}
		else
		{
			result = @new(size);
		}
		return (NativeInterop.NativeBlock88Layout52*)result;
	}

	internal unsafe static NativeInterop.NativeComparer* ForwardComparer(NativeInterop.NativeComparer* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructListNodePointer(NativeInterop.NativeBlock88Layout52** _Obj, NativeInterop.NativeBlock88Layout52** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	/// <summary>
	/// Applies the same 88-byte overflow check as AllocateListNodes but only returns the byte size;
	/// for example 3 nodes give 264 bytes.
	/// </summary>
	internal static ulong ListNodeBytes(ulong _Count)
	{
		if (_Count > 209622091746699450uL)
		{
			acud();
		}
		return _Count * 88;
	}

	internal unsafe static NativeInterop.NativeBlock88Layout52* EmplaceListValue(NativeInterop.NativeIteratorBase* self, NativeInterop.NativeIterator* _Val)
	{
		return InsertListValue(self, _Val);
	}

	internal unsafe static NativeInterop.NativeBlock88Layout52** MoveListNodePointer(NativeInterop.NativeBlock88Layout52** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeInterop.NativeBlock88Layout52** ForwardListNodePointer(NativeInterop.NativeBlock88Layout52** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void DestroyListNode(NativeInterop.NativeBlob16Slot09* self, NativeInterop.NativeBlock88Layout52* _Ptr)
	{
	}

	/// <summary>
	/// Reads the head pointer from the list's first slot and hands it with the value to avlx, which
	/// produces the new node.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlock88Layout52* InsertListValue(NativeInterop.NativeIteratorBase* self, NativeInterop.NativeIterator* value)
	{
		long head = *(long*)self;
		return avlx((NativeInterop.NativeIteratorMarker*)(void*)self, head, value);
	}

	internal unsafe static NativeInterop.NativeIterator* ForwardIterator(NativeInterop.NativeIterator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds the iterator at _Ptr from source through avmg; the allocator is not used.
	/// </summary>
	internal unsafe static void ConstructIterator(NativeInterop.NativeIteratorMarker* allocator, NativeInterop.NativeIterator* _Ptr, NativeInterop.NativeIterator* source)
	{
		avmg(_Ptr, source);
	}

	internal unsafe static void AssignListNodePointer(NativeInterop.NativeBlock88Layout52** _Obj, NativeInterop.NativeBlock88Layout52** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	/// <summary>
	/// Stores the new node address and returns the one it replaced.
	/// </summary>
	internal unsafe static NativeInterop.NativeBlock88Layout52* ExchangeListNodePointer(NativeInterop.NativeBlock88Layout52** _Val, void** _New_val)
	{
		NativeInterop.NativeBlock88Layout52* result = (NativeInterop.NativeBlock88Layout52*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal unsafe static NativeInterop.NativeBlock88Layout52** ForwardListNodePointerArg(NativeInterop.NativeBlock88Layout52** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Placement delete does nothing, because placement new below never allocates.
	/// </summary>
	internal unsafe static void delete(void* pointer, void* place, ClrPlacement.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Returns _Where unchanged, so construction happens in memory the caller already owns.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, ClrPlacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static NativeInterop.NodeListAllocator* AssignNodeAllocator(NativeInterop.NodeListAllocator* self)
	{
		return self;
	}

	internal static int BrushToArgb(Brush brush)
	{
		return avmr(((SolidColorBrush)brush).Color);
	}

	internal static Brush ArgbToBrush(int input)
	{
		// Splits the int into bytes in machine order. On a little-endian machine 0xFF336699 gives
		// [0x99, 0x66, 0x33, 0xFF], which becomes alpha 0xFF, red 0x33, green 0x66 and blue 0x99,
		// so the int is read as 0xAARRGGBB.
		List<byte> list = new List<byte>(BitConverter.GetBytes(input));
		byte b2;
		byte b3;
		byte b4;
		byte b = list[0];
		b4 = list[1];
		b3 = list[2];
		b2 = list[3];
		return new SolidColorBrush(Color.FromArgb(b2, b3, b4, b));
	}

	internal static ValueType ArgbToColorValue(int input)
	{
		// Uses the same byte split as ArgbToBrush, but returns the Color boxed as a ValueType
		// instead of wrapping it in a brush.
		List<byte> list = new List<byte>(BitConverter.GetBytes(input));
		byte b2;
		byte b3;
		byte b4;
		byte b = list[0];
		b4 = list[1];
		b3 = list[2];
		b2 = list[3];
		return Color.FromArgb(b2, b3, b4, b);
	}

	internal unsafe static gp_Pnt* GetPointAtCursor(NativeInterop.PointCursor* self)
	{
		return (gp_Pnt*)(*(long*)self);
	}

	internal unsafe static NativeInterop.PointRange* ForwardPointRange(NativeInterop.PointRange* _Arg)
	{
		return _Arg;
	}

	internal unsafe static gp_Pnt** ForwardPointPointer(gp_Pnt** _Arg)
	{
		return _Arg;
	}

	internal unsafe static gp_Pnt* DereferencePoint(gp_Pnt** _It)
	{
		return (gp_Pnt*)(*(long*)_It);
	}

	internal unsafe static gp_Pnt* LoadPoint(gp_Pnt** _Val)
	{
		return (gp_Pnt*)(*(long*)_Val);
	}

	internal unsafe static gp_Pnt** MovePointPointer(gp_Pnt** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.NativeHandle* GetHandleAt(NativeInterop.VectorBase* self, ulong _Pos)
	{
		// Handles are 24 bytes apart from the vector's base address; for example position 4 is at
		// base + 96, with no bounds check.
		return (NativeInterop.NativeHandle*)((long)(_Pos * 24) + *(long*)self);
	}

	internal static Tekla.Structures.Solid.Face FindFaceMatchingNormal(ref List<Tekla.Structures.Solid.Face> faces, Tekla.Structures.Geometry3d.Vector normalDirToMatch)
	{
		Tekla.Structures.Solid.Face item;
		// The starting deviation of 2.0 together with the strict comparison below means a face
		// pointing exactly opposite (dot -1, deviation 2) is never chosen. Ties keep the earlier
		// face; for example, dots of 0.8 and then 0.8 keep the first face, with deviation 0.2.
		Tuple<double, Tekla.Structures.Solid.Face> tuple = new Tuple<double, Tekla.Structures.Solid.Face>(2.0, null);
		foreach (Tekla.Structures.Solid.Face face in faces)
		{
			Tekla.Structures.Geometry3d.Vector vector = new Tekla.Structures.Geometry3d.Vector((Tekla.Structures.Geometry3d.Point)face.Normal);
			vector.Normalize();
			double dot = Tekla.Structures.Geometry3d.Vector.Dot(vector, normalDirToMatch);
			if (Core.BTPrecision.Equal(dot, 1.0, 1E-08))
			{
				item = face;
				return item;
			}
			double deviation = 1.0 - dot;
			if (deviation < tuple.Item1)
			{
				tuple = new Tuple<double, Tekla.Structures.Solid.Face>(deviation, face);
			}
		}
		return tuple.Item2;
	}

	internal unsafe static void ExtractPartBoltGroups(Tekla.Structures.Model.Part source, Core.FenneVan.Part* target)
	{
		new Core.FenneVan.ExtractBoltGroups(source, target);
		avpd(source, target);
		avpf(source, target);
	}

	internal unsafe static void PushContour(NativeInterop.ContourContainer* self, Core.FenneVan.Contour* _Val)
	{
		avpt(self, _Val);
	}

	internal unsafe static void PushHandle(NativeInterop.VectorBase* self, NativeInterop.NativeHandle* _Val)
	{
		avpu(self, _Val);
	}

	internal unsafe static Core.FenneVan.Contour* ForwardContour(Core.FenneVan.Contour* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.FenneVan.Contour* ForwardContourArg(Core.FenneVan.Contour* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeInterop.NativeHandle* ForwardHandleEntry(NativeInterop.NativeHandle* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// These range-destroy helpers have empty bodies, so no element between first and last is
	/// touched.
	/// </summary>
	internal unsafe static void DestroyPolygonCutRange(NativeInterop.PolygonCutAllocatorBase* self, Core.FenneVan.PolygonCut* first, Core.FenneVan.PolygonCut* last)
	{
	}

	internal unsafe static void DestroyFittingRange(NativeInterop.FittingAllocatorBase* self, Core.FenneVan.Fitting* first, Core.FenneVan.Fitting* last)
	{
	}

	internal unsafe static void DestroyCuttingPlaneRange(NativeInterop.CuttingPlaneAllocatorBase* self, Core.FenneVan.CuttingPlane* first, Core.FenneVan.CuttingPlane* last)
	{
	}

	internal unsafe static void DestroyContourRange(NativeInterop.ContourContainer* self, Core.FenneVan.Contour* first, Core.FenneVan.Contour* last)
	{
	}

	internal unsafe static void DestroyHandleRange(NativeInterop.VectorBase* self, NativeInterop.NativeHandle* first, NativeInterop.NativeHandle* last)
	{
	}

	internal unsafe static Core.FenneVan.CuttingPlane* DereferenceCuttingPlane(Core.FenneVan.CuttingPlane** _It)
	{
		return (Core.FenneVan.CuttingPlane*)(*(long*)_It);
	}

	internal unsafe static Core.FenneVan.Fitting* DereferenceFitting(Core.FenneVan.Fitting** _It)
	{
		return (Core.FenneVan.Fitting*)(*(long*)_It);
	}

	internal unsafe static Core.FenneVan.PolygonCut* DereferencePolygonCut(Core.FenneVan.PolygonCut** _It)
	{
		return (Core.FenneVan.PolygonCut*)(*(long*)_It);
	}

	internal unsafe static Core.FenneVan.Contour* DereferenceContour(Core.FenneVan.Contour** _It)
	{
		return (Core.FenneVan.Contour*)(*(long*)_It);
	}

	/// <summary>
	/// Builds the handle at _Ptr from source through adbl; the allocator is not read.
	/// </summary>
	internal unsafe static void ConstructHandle(NativeInterop.NativeAllocator* allocator, NativeInterop.NativeHandle* _Ptr, NativeInterop.NativeHandle* source)
	{
		adbl(_Ptr, source);
	}

	internal unsafe static NativeInterop.NativeHandle* DereferenceHandle(NativeInterop.NativeHandle** _It)
	{
		return (NativeInterop.NativeHandle*)(*(long*)_It);
	}

	internal unsafe static NativeInterop.NativeAllocator* AssignVector(NativeInterop.NativeAllocator* self)
	{
		return self;
	}

	internal unsafe static Core.FenneVan.CuttingPlane* ForwardCuttingPlane(Core.FenneVan.CuttingPlane* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.FenneVan.Fitting* ForwardFitting(Core.FenneVan.Fitting* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.FenneVan.PolygonCut* ForwardPolygonCut(Core.FenneVan.PolygonCut* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.FenneVan.Contour* MoveContour(Core.FenneVan.Contour* _Val)
	{
		return _Val;
	}
}
