// Stand-in for OpenCASCADE library objects the native part constructs, destroys or raises whose storage is not visible from the calls (type descriptors, extrema, meshing, base destructors).

using System;

internal partial class Module1
{
	// Each routine here works on the inside of an OCCT object (or OCCT's static type registry)
	// that no code in the native part reads or writes, so what it would store or free cannot be
	// told; each throws NotSupportedException naming itself.

	/// <summary>
	/// Throws the given failure. A native OCCT exception object cannot be thrown from managed code,
	/// so a managed exception stands for it.
	/// </summary>
	internal static unsafe void ayiw(Standard_Failure* theFailure)
	{
		throw new InvalidOperationException("Standard_Failure raised (ayiw)");
	}

	/// <summary>
	/// Destroys the math_FunctionSet base part of a math_FunctionSetWithDerivatives. math_FunctionSet
	/// is an interface without data members, so there is nothing to destroy.
	/// </summary>
	internal static unsafe void ReleaseFunctionSetBase(math_FunctionSet* self)
	{
	}

	/// <summary>
	/// Destroys the BRepPrim_GWedge base part of a BRepPrim_Wedge (builder, shell, vertices, edges,
	/// wires and faces of the wedge).
	/// </summary>
	internal static unsafe void ReleaseGWedge(BRepPrim_GWedge* self)
	{
		throw new NotSupportedException("ReleaseGWedge");
	}

	/// <summary>
	/// Sets up an Extrema_ExtCC with two tolerances (1e-10 each at the call site).
	/// </summary>
	internal static unsafe void ayth(Extrema_ExtCC* extrema, double TolC1, double TolC2)
	{
		throw new NotSupportedException("ayth");
	}

	/// <summary>
	/// Sets up a BRepExtrema_ShapeProximity with a tolerance (0.0 at the call site).
	/// </summary>
	internal static unsafe void aytr(BRepExtrema_ShapeProximity* proximity, double theTolerance)
	{
		throw new NotSupportedException("aytr");
	}

	/// <summary>
	/// Sets up an NCollection_IncAllocator with a block size (24600 at the call site).
	/// </summary>
	internal static unsafe void aytn(NCollection_IncAllocator* allocator, ulong theBlockSize)
	{
		throw new NotSupportedException("aytn");
	}

	/// <summary>
	/// The type descriptor handle of gp_VectorWithNullMagnitude.
	/// </summary>
	internal static unsafe opencascade.NativeHandle126* avyu()
	{
		throw new NotSupportedException("avyu");
	}

	/// <summary>
	/// The type descriptor handle of IMeshData_Shape.
	/// </summary>
	internal static unsafe opencascade.NativeHandle126* awed()
	{
		throw new NotSupportedException("awed");
	}

	/// <summary>
	/// The type descriptor handle of IMeshTools_ModelBuilder.
	/// </summary>
	internal static unsafe opencascade.NativeHandle126* awee()
	{
		throw new NotSupportedException("awee");
	}

	/// <summary>
	/// The type descriptor handle of IMeshData_ParametersList.
	/// </summary>
	internal static unsafe opencascade.NativeHandle126* awef()
	{
		throw new NotSupportedException("awef");
	}

	/// <summary>
	/// The type descriptor handle of IMeshData_Model.
	/// </summary>
	internal static unsafe opencascade.NativeHandle126* aweg()
	{
		throw new NotSupportedException("aweg");
	}

	/// <summary>
	/// The type descriptor handle of IMeshTools_ModelAlgo.
	/// </summary>
	internal static unsafe opencascade.NativeHandle126* aweh()
	{
		throw new NotSupportedException("aweh");
	}

	/// <summary>
	/// The type descriptor handle of IMeshTools_Context.
	/// </summary>
	internal static unsafe opencascade.NativeHandle126* awei()
	{
		throw new NotSupportedException("awei");
	}

	/// <summary>
	/// Destroys a 24-byte list node in place (DeleteMeshNode frees the node afterwards).
	/// </summary>
	internal static unsafe void awdv(dex.Node* node)
	{
		throw new NotSupportedException("awdv");
	}

	/// <summary>
	/// Destroys a TCollection_ExtendedString (the name at the start of a Graphic3d_AxisAspect).
	/// </summary>
	internal static unsafe void DestroyExtendedString(TCollection_ExtendedString* theString)
	{
		throw new NotSupportedException("DestroyExtendedString");
	}

	/// <summary>
	/// Destroys the object an ObjectHandle1 slot holds (flags 0: destroy without freeing).
	/// </summary>
	internal static unsafe void DeleteObjectHandle(opencascade.ObjectHandle1* self, uint flags)
	{
		throw new NotSupportedException("DeleteObjectHandle");
	}

	/// <summary>
	/// Destroys the SelectMgr_EntityOwner base part of an owner.
	/// </summary>
	internal static unsafe void DisposeEntityOwnerBase(SelectMgr_EntityOwner* owner, int flags)
	{
		throw new NotSupportedException("DisposeEntityOwnerBase");
	}

	/// <summary>
	/// Destroys the OSD_Chronometer base part of a chronometer.
	/// </summary>
	internal static unsafe void DisposeChronometerBase(OSD_Chronometer* chronometer, bool flag)
	{
		throw new NotSupportedException("DisposeChronometerBase");
	}

	/// <summary>
	/// Destroys the NCollection_SparseArrayBase.Iterator base part of an iterator.
	/// </summary>
	internal static unsafe void DisposeIteratorBase(NCollection_SparseArrayBase.Iterator* iterator, long flags)
	{
		throw new NotSupportedException("DisposeIteratorBase");
	}
}
