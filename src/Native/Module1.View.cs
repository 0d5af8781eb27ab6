// The native part's own functions over the viewer: the 48-byte ViewInstance holds the window at
// offset 0 and, at offset 8, a handle to the viewer's interactive context.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe AIS_InteractiveContext GetViewContext(Core.ViewInstance* instance)
	{
		IntPtr handle = *(IntPtr*)((byte*)instance + 8);
		return handle == IntPtr.Zero ? null : (AIS_InteractiveContext)GCHandle.FromIntPtr(handle).Target;
	}

	/// <summary>
	/// Shows the part's faces in the given ARGB colour; a part shown before is replaced.
	/// </summary>
	internal static unsafe void ViewDisplayPart(Core.ViewInstance* instance, Core.PelroRix.Part* part, int argb)
	{
		GetViewContext(instance).Display((IntPtr)part, GetPartFaces(part), argb);
	}

	internal static unsafe void ViewSetPartColor(Core.ViewInstance* instance, Core.PelroRix.Part* part, int argb)
	{
		GetViewContext(instance).SetColor((IntPtr)part, argb);
	}

	internal static unsafe void ViewFitParts(Core.ViewInstance* instance, List<IntPtr> parts, double margin)
	{
		GetViewContext(instance).Fit(parts, margin);
	}
}
