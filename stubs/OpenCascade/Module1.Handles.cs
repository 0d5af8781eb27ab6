// Stand-in for the OpenCASCADE handle routines (handle assignment, Standard_Transient reference counting) the native part calls.

using System;

internal partial class Module1
{
	// A handle is one 8-byte word holding a Standard_Transient* (or null). Standard_Transient keeps
	// its reference count and its virtual delete routine inside the native object; the native part never
	// reads either (no offset into a Standard_Transient occurs anywhere), so the count cannot be
	// changed from here. Acquire and release therefore do nothing for a null pointer and throw for a
	// live object.

	/// <summary>
	/// Adds one reference to a transient object: the second half of a handle copy (the
	/// Assign*Handle / CopyHandleFrom* routines store the pointer, then acquire). Null is ignored.
	/// </summary>
	internal static unsafe void AcquireTransient(Standard_Transient* theEntity)
	{
		if (theEntity == null)
		{
			return;
		}
		throw new NotSupportedException("AcquireTransient");
	}

	/// <summary>
	/// The release of a handle (as the Release*Handle routines do): decrement the reference count
	/// and delete the object when it reaches 0. Null is ignored.
	/// </summary>
	internal static unsafe void ReleaseTransient(Standard_Transient* theEntity)
	{
		if (theEntity == null)
		{
			return;
		}
		throw new NotSupportedException("ReleaseTransient");
	}

	/// <summary>
	/// Points a handle at thePtr: nothing when the handle already holds thePtr; otherwise release
	/// the old referent, store thePtr and acquire it.
	/// </summary>
	internal static unsafe void AssignHandleEntity(void* handle, Standard_Transient* thePtr)
	{
		Standard_Transient* old = *(Standard_Transient**)handle;
		if (old == thePtr)
		{
			return;
		}
		ReleaseTransient(old);
		*(Standard_Transient**)handle = thePtr;
		AcquireTransient(thePtr);
	}

	/// <summary>
	/// Points the base transient handle a Geom_Curve handle is stored through at thePtr
	/// (AssignCurveHandle).
	/// </summary>
	internal static unsafe void AssignTransientHandle(opencascade.NullHandlePd* self, Standard_Transient* thePtr)
	{
		AssignHandleEntity(self, thePtr);
	}

	/// <summary>
	/// Points a handle at the pointer passed as its 64-bit value (AssignQcHandle).
	/// </summary>
	internal static unsafe void AssignHandleValue(opencascade.NativeHandle004* self, long thePtr)
	{
		AssignHandleEntity(self, (Standard_Transient*)thePtr);
	}

	/// <summary>
	/// Points a handle at the pointer passed as its 64-bit value (AssignMeshHandleAai).
	/// </summary>
	internal static unsafe void awdw(opencascade.NativeRecord23* self, long thePtr)
	{
		AssignHandleEntity(self, (Standard_Transient*)thePtr);
	}

	/// <summary>
	/// Assigns one geometry handle to another; returns self.
	/// </summary>
	internal static unsafe GeometryHandle* avas(GeometryHandle* self, GeometryHandle* theOther)
	{
		AssignHandleEntity(self, *(Standard_Transient**)theOther);
		return self;
	}

	/// <summary>
	/// Assigns one shape handle to another; returns self.
	/// </summary>
	internal static unsafe ShapeHandle* avat(ShapeHandle* self, ShapeHandle* theOther)
	{
		AssignHandleEntity(self, *(Standard_Transient**)theOther);
		return self;
	}

	/// <summary>
	/// Assigns one transient handle to another; returns self.
	/// </summary>
	internal static unsafe global::TransientHandle* avau(global::TransientHandle* self, global::TransientHandle* theOther)
	{
		AssignHandleEntity(self, *(Standard_Transient**)theOther);
		return self;
	}
}
