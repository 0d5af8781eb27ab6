// Stand-in for the C/C++ runtime memory routines the native part calls: operator new / sized delete, the runtime's aligned big-block allocator, memmove.

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Alignment of big blocks: blocks from acue start on a 32-byte boundary.
	/// </summary>
	private const ulong BigAllocationAlignment = 32ul;

	/// <summary>
	/// Extra bytes of a big block: room for the two header words in front of an aligned block
	/// plus the alignment slack (2 * 8 + 32 - 1 = 47 bytes).
	/// </summary>
	private const ulong BigAllocationNonUserSize = 2ul * 8ul + BigAllocationAlignment - 1ul;

	/// <summary>
	/// Marker value stored in the second header word (at -16) of an aligned block.
	/// </summary>
	private const ulong BigAllocationSentinel = 0xFAFAFAFAFAFAFAFAul;

	/// <summary>
	/// User addresses handed out by acue and not freed yet. delete looks a pointer up here to know whether it
	/// has to undo the alignment offset: the callers pass an element size or nothing useful, never the byte
	/// count of the block, so the size cannot tell.
	/// </summary>
	private static readonly HashSet<ulong> _alignedBlocks = new HashSet<ulong>();

	/// <summary>
	/// Allocates a block of at least one byte from the process heap; never returns null (throws
	/// OutOfMemoryException where the C++ runtime would throw bad_alloc). Pairs with delete.
	/// </summary>
	internal static unsafe void* @new(ulong size)
	{
		if (size > long.MaxValue)
		{
			throw new OutOfMemoryException("operator new: " + size + " bytes");
		}
		return (void*)Marshal.AllocHGlobal((IntPtr)(long)(size == 0ul ? 1ul : size));
	}

	/// <summary>
	/// Frees a block (pointer and size): null is accepted and ignored, the size is ignored. Accepts blocks
	/// from @new and from acue; for an acue block the alignment offset is undone first (the heap block starts
	/// at the address kept in the word just before the user block).
	/// </summary>
	internal static unsafe void delete(void* ptr, ulong size)
	{
		if (ptr == null)
		{
			return;
		}
		bool aligned;
		lock (_alignedBlocks)
		{
			aligned = _alignedBlocks.Remove((ulong)ptr);
		}
		if (aligned)
		{
			ulong* header = (ulong*)ptr;
			ptr = (void*)header[-1];
		}
		Marshal.FreeHGlobal((IntPtr)ptr);
	}

	/// <summary>
	/// Allocates a big block (the path StlAllocate takes for 4096 bytes or more): takes bytes + 47 from the
	/// heap, returns the first 32-byte boundary that leaves two words in front, and keeps the heap address in
	/// the word at -8 and the sentinel at -16, as the native part's C++ runtime does. Free it with delete, which
	/// recognises the block and frees the heap address. A size whose header makes it wrap goes to acud.
	/// </summary>
	internal static unsafe void* acue(ulong bytes)
	{
		ulong blockSize = bytes + BigAllocationNonUserSize;
		if (blockSize <= bytes)
		{
			acud();
		}
		ulong raw = (ulong)@new(blockSize);
		ulong user = (raw + BigAllocationNonUserSize) & ~(BigAllocationAlignment - 1ul);
		ulong* header = (ulong*)user;
		header[-1] = raw;
		header[-2] = BigAllocationSentinel;
		lock (_alignedBlocks)
		{
			_alignedBlocks.Add(user);
		}
		return (void*)user;
	}

	/// <summary>acue under the name the Module1.ShapeListsAndArchives callers use.</summary>
	internal static unsafe void* AllocateAligned(ulong bytes)
	{
		return acue(bytes);
	}

	/// <summary>acue under the name the Module1.MaterialAnalysis callers use.</summary>
	internal static unsafe void* AllocateManuallyVectorAligned(ulong bytes)
	{
		return acue(bytes);
	}

	/// <summary>
	/// Copies count bytes from src to dest; the ranges may overlap. Returns dest. Overlapping
	/// ranges are copied byte by byte in the safe direction (not every runtime's Buffer.MemoryCopy does).
	/// </summary>
	internal static unsafe void* memmove(void* dest, void* src, ulong count)
	{
		byte* to = (byte*)dest;
		byte* from = (byte*)src;
		if (count == 0ul || to == from)
		{
			return dest;
		}
		if (to + count <= from || from + count <= to)
		{
			Buffer.MemoryCopy(from, to, count, count);
		}
		else if (to < from)
		{
			for (ulong i = 0; i < count; i++)
			{
				to[i] = from[i];
			}
		}
		else
		{
			for (ulong i = count; i > 0ul; i--)
			{
				to[i - 1ul] = from[i - 1ul];
			}
		}
		return dest;
	}

	/// <summary>
	/// Moves the bytes [first, last) to dest (overlap allowed). The caller computes the
	/// returned end, dest + (last - first).
	/// </summary>
	internal static unsafe void MoveBytes(sbyte* first, sbyte* last, sbyte* dest)
	{
		memmove(dest, first, (ulong)(last - first));
	}

	/// <summary>
	/// The same routine as MoveBytes, under the name CopyRangeForward uses.
	/// </summary>
	internal static unsafe void MoveBytesForward(sbyte* first, sbyte* last, sbyte* dest)
	{
		MoveBytes(first, last, dest);
	}
}
