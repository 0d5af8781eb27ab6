// Stand-in for the OpenCASCADE memory routines (Standard::Allocate, Standard::Free) the native part calls.

using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Standard::Allocate: a block of theSize bytes from the process heap. The block is cleared,
	/// as OCCT's default memory manager does (MMGT_CLEAR=1). Release it with FreeUnmanaged.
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
	/// Standard::Allocate (same routine as AllocateUnmanaged).
	/// </summary>
	internal static unsafe void* ayiy(ulong theSize)
	{
		return AllocateUnmanaged(theSize);
	}

	/// <summary>
	/// Standard::Free: returns a block from AllocateUnmanaged / ayiy to the process heap. Null is
	/// ignored.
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
