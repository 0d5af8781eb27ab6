// Stand-in for the C++ standard library allocation routines the native part calls (allocation, element-count caps, length errors, deleters).

using System;

internal partial class Module1
{
	/// <summary>
	/// Reports an element count whose byte size does not fit in 64 bits (throws). Never returns (the callers
	/// go on to the multiply right after the check).
	/// </summary>
	internal static void acud()
	{
		throw new OverflowException("bad array new length");
	}

	/// <summary>acud under the name the Module1.ShapeListsAndArchives callers use.</summary>
	internal static void ThrowBadArrayLength()
	{
		acud();
	}

	/// <summary>acud under the name the Module1.MaterialAnalysis callers use.</summary>
	internal static void ThrowBadArrayNewLength()
	{
		acud();
	}

	/// <summary>
	/// Reports a requested vector size above the largest element count the vector can hold. Never returns.
	/// </summary>
	internal static void akxg()
	{
		throw new InvalidOperationException("vector too long");
	}

	/// <summary>The same routine as akxg, as called from Module1.Holders.</summary>
	internal static void aoqn()
	{
		akxg();
	}

	/// <summary>The same routine as akxg, as called from ReserveVertices.</summary>
	internal static void aeav()
	{
		akxg();
	}

	/// <summary>The same routine as akxg, as called from ReserveWires.</summary>
	internal static void afsq()
	{
		akxg();
	}

	/// <summary>The same routine as akxg, as called from ReserveNativeVector.</summary>
	internal static void adsd()
	{
		akxg();
	}

	/// <summary>
	/// Allocates count elements of elementSize bytes: a count whose byte size does not fit goes to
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
	/// Frees a block from StlAllocate (either path; delete undoes the acue offset). Null is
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
	/// Allocates _Count EDGE elements of 72 bytes, cap 256204778801521550 (as MaxAfxCount). Reached from
	/// AllocateEdgeNodes; the AllocateEdges of Module1.ShapeContainers is the 8-byte-slot one.
	/// </summary>
	internal static unsafe Core.SDS2.hn.__l2.EDGE* AllocateEdges(NativeInterop.EdgeNodeAllocator* _Al, ulong _Count)
	{
		return (Core.SDS2.hn.__l2.EDGE*)StlAllocate(_Count, 72ul);
	}

	/// <summary>
	/// Allocates _Count SDS2CutProfile elements of 128 bytes, cap 144115188075855871 (as MaxAfyCount).
	/// </summary>
	internal static unsafe Core.SDS2.SDS2CutProfile* AllocateCutProfiles(NativeInterop.CutProfileAllocator* _Al, ulong _Count)
	{
		return (Core.SDS2.SDS2CutProfile*)StlAllocate(_Count, 128ul);
	}

	/// <summary>
	/// Allocates _Count TopoDS_Shell elements of 24 bytes, cap 768614336404564650 (as MaxAfzCount).
	/// </summary>
	internal static unsafe TopoDS_Shell* AllocateShells(NativeInterop.ShellAllocator* _Al, ulong _Count)
	{
		return (TopoDS_Shell*)StlAllocate(_Count, 24ul);
	}

	/// <summary>
	/// Allocates _Count TopoDS_Wire elements of 24 bytes, cap 768614336404564650 (as MaxWireCount).
	/// </summary>
	internal static unsafe TopoDS_Wire* AllocateWires(NativeInterop.WireAllocator* _Al, ulong _Count)
	{
		return (TopoDS_Wire*)StlAllocate(_Count, 24ul);
	}

	/// <summary>
	/// Allocates _Count 16-byte StorageHandle entries (GetNodeAtIndex stride), cap 1152921504606846975 (as
	/// MaxStorageCount).
	/// </summary>
	internal static unsafe NativeInterop.StorageHandle* AllocateMaterialNodes16(NativeInterop.StorageAllocator* _Al, ulong _Count)
	{
		return (NativeInterop.StorageHandle*)StlAllocate(_Count, 16ul);
	}

	/// <summary>
	/// The largest element count the vector ReserveVertices grows can hold. Its element type (and so
	/// floor((2^64-1)/size)) cannot be told from the callers.
	/// </summary>
	internal static unsafe ulong aeay(NativeInterop.VertexHolderPr* self)
	{
		throw new NotSupportedException("aeay");
	}

	/// <summary>
	/// The largest element count the vector ReserveNativeVector grows can hold. Its element type cannot
	/// be told from the callers.
	/// </summary>
	internal static unsafe ulong GetSaMaxCount(NativeInterop.NativeVector* vector)
	{
		throw new NotSupportedException("GetSaMaxCount");
	}

	/// <summary>Deleter of OwnedBuffer (Module1.CenterlinesAndLists): frees the buffer; the caller skips zero.</summary>
	internal static unsafe void adgu(ulong buffer)
	{
		StlDeallocate((void*)buffer, 0ul);
	}

	/// <summary>Deleter of a node guard (Module1.CenterlinesAndLists): frees the node; the caller skips zero.</summary>
	internal static unsafe void afpa(ulong node)
	{
		StlDeallocate((void*)node, 0ul);
	}

	/// <summary>Deleter of Storage (Module1.CutContainers): frees the storage block; the caller skips zero.</summary>
	internal static unsafe void akxh(ulong storage)
	{
		StlDeallocate((void*)storage, 0ul);
	}

	/// <summary>Deleter of bce (Module1.TuplesAndImporter): frees the buffer; the caller skips zero.</summary>
	internal static unsafe void apiw(ulong buffer)
	{
		StlDeallocate((void*)buffer, 0ul);
	}

	/// <summary>Frees a bir buffer (FreeBuffer); null is ignored.</summary>
	internal static unsafe void acvg(void* buffer)
	{
		StlDeallocate(buffer, 0ul);
	}

	/// <summary>Deleter of NativeBuffer (Module1.ProfilesAndMeshes): frees the node; null is ignored.</summary>
	internal static unsafe void adlb(void* node)
	{
		StlDeallocate(node, 0ul);
	}
}
