// Stand-in for the OpenCASCADE TopoDS_Shape / TopLoc_Location routines (construct, copy, assign, destroy, compare, hash) the native part calls.

using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	// TopoDS_Shape (and Edge, Face, Wire, Shell, Vertex, Compound over it) is 24 bytes: word 0 the
	// TShape handle, word 1 the TopLoc_Location (one handle to its item list), then the
	// orientation int at byte 16.

	/// <summary>
	/// Copies a shape into uninitialised storage: copies both handles and the orientation and
	/// acquires each non-null handle. Used where containers construct elements in place, so dst is
	/// not read first.
	/// </summary>
	internal static unsafe void ConstructTopoShape(TopoDS_Shape* dst, TopoDS_Shape* src)
	{
		Standard_Transient* tShape = *(Standard_Transient**)src;
		*(Standard_Transient**)dst = tShape;
		AcquireTransient(tShape);
		Standard_Transient* location = *((Standard_Transient**)src + 1);
		*((Standard_Transient**)dst + 1) = location;
		AcquireTransient(location);
		*(int*)((byte*)dst + 16) = *(int*)((byte*)src + 16);
	}

	/// <summary>
	/// Copies a shape into uninitialised storage (same routine as ConstructTopoShape).
	/// </summary>
	internal static unsafe void CopyTopoShape(TopoDS_Shape* dst, TopoDS_Shape* src)
	{
		ConstructTopoShape(dst, src);
	}

	/// <summary>
	/// Copies a shape into uninitialised storage (same routine as ConstructTopoShape).
	/// </summary>
	internal static unsafe void acvx(TopoDS_Shape* dst, TopoDS_Shape* src)
	{
		ConstructTopoShape(dst, src);
	}

	/// <summary>
	/// Assigns one shape to another: the TShape handle and the location handle (each releases its
	/// old referent and acquires the new one unless both are the same), then the orientation.
	/// </summary>
	internal static unsafe void AssignTopoShape(TopoDS_Shape* target, TopoDS_Shape* source)
	{
		AssignHandleEntity(target, *(Standard_Transient**)source);
		AssignHandleEntity((Standard_Transient**)target + 1, *((Standard_Transient**)source + 1));
		*(int*)((byte*)target + 16) = *(int*)((byte*)source + 16);
	}

	/// <summary>
	/// Assigns one shape to another (same routine as AssignTopoShape).
	/// </summary>
	internal static unsafe void bdoj(TopoDS_Shape* target, TopoDS_Shape* source)
	{
		AssignTopoShape(target, source);
	}

	/// <summary>
	/// Destroys a shape: releases the location handle, then the TShape handle, and clears both words.
	/// </summary>
	internal static unsafe void DestroyTopoShape(TopoDS_Shape* shape)
	{
		Standard_Transient** words = (Standard_Transient**)shape;
		Standard_Transient* location = words[1];
		words[1] = null;
		ReleaseTransient(location);
		Standard_Transient* tShape = words[0];
		words[0] = null;
		ReleaseTransient(tShape);
	}

	/// <summary>
	/// Destroys a shape (same routine as DestroyTopoShape).
	/// </summary>
	internal static unsafe void acvi(TopoDS_Shape* shape)
	{
		DestroyTopoShape(shape);
	}

	/// <summary>
	/// A hash of a shape in 1..theUpperBound. It hashes the TShape address only (folded to 32 bits
	/// as OCCT folds pointers), so shapes that afks or afjv finds equal always hash alike; the
	/// location is left out because its items cannot be read here.
	/// </summary>
	internal static unsafe int aylv(TopoDS_Shape* shape, int theUpperBound)
	{
		if (theUpperBound < 1)
		{
			throw new ArgumentOutOfRangeException(nameof(theUpperBound));
		}
		ulong address = *(ulong*)shape;
		int folded = (int)(uint)address ^ (int)(uint)(address >> 32);
		return (folded & int.MaxValue) % theUpperBound + 1;
	}

	/// <summary>
	/// Whether two shapes have the same TShape and equal locations; the orientation is ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool afks(TopoDS_Shape* S1, TopoDS_Shape* S2)
	{
		if (*(long*)S1 != *(long*)S2)
		{
			return false;
		}
		return aylu((TopLoc_Location*)((long*)S1 + 1), (TopLoc_Location*)((long*)S2 + 1));
	}

	/// <summary>
	/// Whether two shapes have the same TShape, the same orientation and equal locations.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool afjv(TopoDS_Shape* shape, TopoDS_Shape* theOther)
	{
		if (*(int*)((byte*)shape + 16) != *(int*)((byte*)theOther + 16))
		{
			return false;
		}
		return afks(shape, theOther);
	}

	/// <summary>
	/// The address of a TShape, which IsShapeTShapeLess compares as an unsigned number.
	/// </summary>
	internal static unsafe Standard_Transient* aylr(Standard_Transient* theTShape)
	{
		return theTShape;
	}

	/// <summary>
	/// Whether two locations are equal. Locations holding the same item list (including two
	/// identity locations, both null) are equal; an identity location never equals another one.
	/// Otherwise OCCT compares the items (datum and power) one by one, and their layout is not
	/// visible here.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool aylu(TopLoc_Location* location, TopLoc_Location* Other)
	{
		long items = *(long*)location;
		long otherItems = *(long*)Other;
		if (items == otherItems)
		{
			return true;
		}
		if (items == 0L || otherItems == 0L)
		{
			return false;
		}
		throw new NotSupportedException("aylu");
	}
}
