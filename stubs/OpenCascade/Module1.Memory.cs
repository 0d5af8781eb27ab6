// Stand-in for the OpenCASCADE memory routines (allocate a cleared block, free a block) the native part calls.

using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Allocates a block of theSize bytes from the process heap. The block is cleared, as OCCT's
	/// default memory manager does. Release it with FreeUnmanaged.
	/// </summary>
	internal static unsafe void* AllocateUnmanaged(ulong theSize)
	{
		if (theSize > (ulong)long.MaxValue)
		{
			throw new OutOfMemoryException();
		}
		byte* block = (byte*)Marshal.AllocHGlobal(new IntPtr((long)theSize));
		for (ulong i = 0UL; i < theSize; i++)
		{
			block[i] = 0;
		}
		return block;
	}

	/// <summary>
	/// Allocates a cleared block of theSize bytes (same routine as AllocateUnmanaged).
	/// </summary>
	internal static unsafe void* ayiy(ulong theSize)
	{
		return AllocateUnmanaged(theSize);
	}

	/// <summary>
	/// Returns a block from AllocateUnmanaged / ayiy to the process heap. Null is ignored.
	/// </summary>
	internal static unsafe void FreeUnmanaged(void* theAddress)
	{
		if (theAddress == null)
		{
			return;
		}
		Marshal.FreeHGlobal((IntPtr)theAddress);
	}
}
