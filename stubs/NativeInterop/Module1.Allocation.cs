// Stand-in for the MSVC C++ standard library allocation routines the native part calls (_Allocate, max_size caps, length errors, deleters).

using System;

internal partial class Module1
{
	/// <summary>
	/// std::_Throw_bad_array_new_length: an element count whose byte size does not fit in 64 bits. Never
	/// returns (the callers go on to the multiply right after the check).
	/// </summary>
	internal static void acud()
	{
		throw new OverflowException("bad array new length");
	}

	/// <summary>acud under the name the .4 callers use.</summary>
	internal static void ThrowBadArrayLength()
	{
		acud();
	}

	/// <summary>acud under the name the .8 callers use.</summary>
	internal static void ThrowBadArrayNewLength()
	{
		acud();
	}

	/// <summary>
	/// std::vector::_Xlength: a requested size above max_size(). Never returns.
	/// </summary>
	internal static void akxg()
	{
		throw new InvalidOperationException("vector too long");
	}

	/// <summary>vector::_Xlength (akxg) as called from .5.</summary>
	internal static void aoqn()
	{
		akxg();
	}

	/// <summary>vector::_Xlength (akxg) as called from ReserveVertices (.9).</summary>
	internal static void aeav()
	{
		akxg();
	}

	/// <summary>vector::_Xlength (akxg) as called from ReserveWires (.9).</summary>
	internal static void afsq()
	{
		akxg();
	}

	/// <summary>vector::_Xlength (akxg) as called from ReserveNativeVector (.10).</summary>
	internal static void adsd()
	{
		akxg();
	}

	/// <summary>
	/// std::_Allocate for count elements of elementSize bytes: a count whose byte size does not fit goes to
	/// acud, zero bytes give null, 4096 bytes or more come from acue and smaller blocks from @new.
	/// </summary>
	private static unsafe byte* StlAllocate(ulong count, ulong elementSize)
	{
		if (count > ulong.MaxValue / elementSize)
		{
			acud();
		}
		ulong bytes = count * elementSize;
		if (bytes == 0ul)
		{
			return null;
		}
		return (byte*)(bytes >= 4096ul ? acue(bytes) : @new(bytes));
	}

	/// <summary>
	/// std::_Deallocate: frees a block from StlAllocate (either path; delete undoes the acue offset). Null is
	/// ignored. bytes is informational, like the size of the sized delete.
	/// </summary>
	private static unsafe void StlDeallocate(void* block, ulong bytes)
	{
		if (block != null)
		{
			delete(block, bytes);
		}
	}

	/// <summary>
	/// allocator&lt;EDGE&gt;::allocate: 72-byte elements, cap 256204778801521550 (as MaxAfxCount). Reached from
	/// AllocateEdgeNodes (.2:754); the AllocateEdges of .2:63 is the 8-byte-slot one.
	/// </summary>
	internal static unsafe Core.SDS2.hn.__l2.EDGE* AllocateEdges(NativeInterop.EdgeNodeAllocator* _Al, ulong _Count)
	{
		return (Core.SDS2.hn.__l2.EDGE*)StlAllocate(_Count, 72ul);
	}

	/// <summary>
	/// allocator&lt;SDS2CutProfile&gt;::allocate: 128-byte elements, cap 144115188075855871 (as MaxAfyCount).
	/// </summary>
	internal static unsafe Core.SDS2.SDS2CutProfile* AllocateCutProfiles(NativeInterop.CutProfileAllocator* _Al, ulong _Count)
	{
		return (Core.SDS2.SDS2CutProfile*)StlAllocate(_Count, 128ul);
	}

	/// <summary>
	/// allocator&lt;TopoDS_Shell&gt;::allocate: 24-byte elements, cap 768614336404564650 (as MaxAfzCount).
	/// </summary>
	internal static unsafe TopoDS_Shell* AllocateShells(NativeInterop.ShellAllocator* _Al, ulong _Count)
	{
		return (TopoDS_Shell*)StlAllocate(_Count, 24ul);
	}

	/// <summary>
	/// allocator&lt;TopoDS_Wire&gt;::allocate: 24-byte elements, cap 768614336404564650 (as MaxWireCount).
	/// </summary>
	internal static unsafe TopoDS_Wire* AllocateWires(NativeInterop.WireAllocator* _Al, ulong _Count)
	{
		return (TopoDS_Wire*)StlAllocate(_Count, 24ul);
	}

	/// <summary>
	/// allocate for the 16-byte StorageHandle entries (GetNodeAtIndex stride), cap 1152921504606846975 (as
	/// MaxStorageCount).
	/// </summary>
	internal static unsafe NativeInterop.StorageHandle* AllocateMaterialNodes16(NativeInterop.StorageAllocator* _Al, ulong _Count)
	{
		return (NativeInterop.StorageHandle*)StlAllocate(_Count, 16ul);
	}

	/// <summary>
	/// max_size() of the vector ReserveVertices (.9) grows. Its element type (and so floor((2^64-1)/size))
	/// cannot be told from the callers.
	/// </summary>
	internal static unsafe ulong aeay(NativeInterop.VertexHolderPr* self)
	{
		throw new NotSupportedException("aeay");
	}

	/// <summary>
	/// max_size() of the vector ReserveNativeVector (.10) grows. Its element type cannot be told from the
	/// callers.
	/// </summary>
	internal static unsafe ulong GetSaMaxCount(NativeInterop.NativeVector* vector)
	{
		throw new NotSupportedException("GetSaMaxCount");
	}

	/// <summary>Deleter of OwnedBuffer (.9:398): frees the buffer; the caller skips zero.</summary>
	internal static unsafe void adgu(ulong buffer)
	{
		StlDeallocate((void*)buffer, 0ul);
	}

	/// <summary>Deleter of a node guard (.9:843): frees the node; the caller skips zero.</summary>
	internal static unsafe void afpa(ulong node)
	{
		StlDeallocate((void*)node, 0ul);
	}

	/// <summary>Deleter of Storage (.3:1091): frees the storage block; the caller skips zero.</summary>
	internal static unsafe void akxh(ulong storage)
	{
		StlDeallocate((void*)storage, 0ul);
	}

	/// <summary>Deleter of bce (.6:1373): frees the buffer; the caller skips zero.</summary>
	internal static unsafe void apiw(ulong buffer)
	{
		StlDeallocate((void*)buffer, 0ul);
	}

	/// <summary>Frees a bir buffer (FreeBuffer, .6:869); null is ignored.</summary>
	internal static unsafe void acvg(void* buffer)
	{
		StlDeallocate(buffer, 0ul);
	}

	/// <summary>Deleter of NativeBuffer (.10:1362): frees the node; null is ignored.</summary>
	internal static unsafe void adlb(void* node)
	{
		StlDeallocate(node, 0ul);
	}
}
