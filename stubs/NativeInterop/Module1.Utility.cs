// Stand-in for the C++ standard library utility routines the native part calls (owning-pointer reset, tuple construction, time-point comparison, plain value assignment).

using System;

internal partial class Module1
{
	/// <summary>
	/// Replaces the owned StandardCenterlineItem (AssignStraightCenterline, AssignBentCenterline,
	/// MoveAssignCenterlineItem): the new item is stored first, then the previous one is destroyed the way
	/// the holder's destructor (affv) does it.
	/// </summary>
	internal static unsafe void aopr(NativeInterop.AebValueAeb* self, Core.PelroRix.StandardCenterlineItem* item)
	{
		Core.PelroRix.StandardCenterlineItem* previous = *(Core.PelroRix.StandardCenterlineItem**)self;
		*(Core.PelroRix.StandardCenterlineItem**)self = item;
		if (previous != null && previous != item)
		{
			Core.PelroRix.StandardCenterlineItem* holder = previous;
			affv((NativeInterop.AebValueAeb*)&holder);
		}
	}

	/// <summary>
	/// Replaces the owned SDS2MergedMaterial (ResetMergedMaterial, passes null): stores the new pointer.
	/// Destroying a previous SDS2MergedMaterial is the program's own destructor, not known here.
	/// </summary>
	internal static unsafe void ReplaceMergedMaterial(NativeInterop.BlockPointer* pointer, Core.SDS2.SDS2MergedMaterial* material)
	{
		Core.SDS2.SDS2MergedMaterial* previous = *(Core.SDS2.SDS2MergedMaterial**)pointer;
		if (previous != null && previous != material)
		{
			throw new NotSupportedException("ReplaceMergedMaterial: destroying the previous SDS2MergedMaterial");
		}
		*(Core.SDS2.SDS2MergedMaterial**)pointer = material;
	}

	/// <summary>
	/// Assignment between two FacetedModelHolder (AssignFacetedModelHolder); whether it moves or copies
	/// the SDS2FacetedModelData, and how the old one is destroyed, is not known.
	/// </summary>
	internal static unsafe void aomm(NativeInterop.FacetedModelBase* self, NativeInterop.FacetedModelBase* _Other)
	{
		throw new NotSupportedException("aomm");
	}

	/// <summary>
	/// Copy of a MergedMaterialHandle (CopyMergedMaterialHandle); what the handle owns is not known.
	/// </summary>
	internal static unsafe void CopyMergedMaterial(NativeInterop.MergedMaterialHandle* target, NativeInterop.MergedMaterialHandle* _Other)
	{
		throw new NotSupportedException("CopyMergedMaterial");
	}

	/// <summary>
	/// Constructs a tuple of two bools and a double from the three values (ConstructNativeCallable). The
	/// C++ runtime lays a tuple out as its tail first: the double at 0 (as AssignNativeDoubleHolder), the
	/// second bool at 8, the first bool at 16.
	/// </summary>
	internal static unsafe void avtm(NativeInterop.NativeCallable* callable, NativeInterop._Exact_args_t exactArgs, bool* _This_arg, bool* flag, double* value)
	{
		byte* tuple = (byte*)callable;
		*(double*)tuple = *value;
		tuple[8] = *(byte*)flag;
		tuple[16] = *(byte*)_This_arg;
	}

	/// <summary>
	/// Whether one time point is earlier than another (CompareNativeTimePoints): their 64-bit tick
	/// counts, as IsLessNativeKey compares them.
	/// </summary>
	internal static unsafe bool avwi(NativeInterop.chrono.NativeTimePoint* _Left, NativeInterop.chrono.NativeTimePoint* _Right)
	{
		return *(long*)_Left < *(long*)_Right;
	}

	/// <summary>Assignment of the int-sized IndexValue (AssignBxo): copies the int, returns self.</summary>
	internal static unsafe IndexValue* AssignIndexValue(IndexValue* self, IndexValue* theOther)
	{
		*(int*)self = *(int*)theOther;
		return self;
	}

	/// <summary>Assignment of the int-sized CountValue (AssignBxs): copies the int, returns self.</summary>
	internal static unsafe CountValue* AssignCountValue(CountValue* self, CountValue* theOther)
	{
		*(int*)self = *(int*)theOther;
		return self;
	}
}
