// The native part's own functions: the entry points the managed layer calls (src/Core/** as Module1.X).
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// The one process-wide name formatter, made by the first GetNameFormatter call and never freed.
	/// </summary>
	private static unsafe Core.NameFormatter* _nameFormatter;

	private static readonly object _nameFormatterLock = new object();

	/// <summary>
	/// Constructs the SDS2 analysis in place in the 112-byte block mem from the export data and
	/// returns mem (placement new; SDS2AnalysisCLI.InitData frees the block if this throws). The
	/// analysis reads the data and does not own it.
	/// </summary>
	internal static unsafe Core.SDS2.SDS2Analysis* AnalysisConstructor(Core.SDS2.SDS2Analysis* mem, Core.SDS2.SDS2ExportData* data)
	{
		*mem = default(Core.SDS2.SDS2Analysis);
		mem->Data = data;
		return mem;
	}

	/// <summary>
	/// Destroys the analysis built by AnalysisConstructor without freeing its 112 bytes; the caller
	/// frees them. It owns nothing: the parts belong to their view models, the data to the importer.
	/// </summary>
	internal static unsafe void AnalysisDestructor(void* analysis)
	{
		((Core.SDS2.SDS2Analysis*)analysis)->Data = null;
	}

	/// <summary>
	/// Destroys the SDS2 part's members and leaves its 336 bytes to the caller (DestroyPart with
	/// flags 0, which frees nothing).
	/// </summary>
	internal static unsafe void SDS2PartDestructor(void* part)
	{
		DestroyPart((Core.SDS2.SDS2Part*)part, 0u);
	}

	/// <summary>
	/// Sets the range the progress reporter counts over.
	/// </summary>
	internal static unsafe void ReporterSetBounds(Core.NotifyingProgressReporter* reporter, int min, int max)
	{
		reporter->Minimum = min;
		reporter->Maximum = max;
	}

	/// <summary>
	/// Constructs the viewer in instance for the window: the window at offset 0 and a handle to a
	/// new interactive context at offset 8.
	/// </summary>
	internal static unsafe Core.ViewInstance* ConstructViewInstance(Core.ViewInstance* instance, void* hwnd)
	{
		*(void**)instance = hwnd;
		*(IntPtr*)((byte*)instance + 8) = GCHandle.ToIntPtr(GCHandle.Alloc(new AIS_InteractiveContext((IntPtr)hwnd)));
		return instance;
	}

	/// <summary>
	/// Destroys the viewer without freeing its 48 bytes; the caller frees them.
	/// </summary>
	internal static unsafe void DestroyViewInstance(Core.ViewInstance* instance)
	{
		IntPtr* handle = (IntPtr*)((byte*)instance + 8);
		if (*handle != IntPtr.Zero)
		{
			GCHandle.FromIntPtr(*handle).Free();
			*handle = IntPtr.Zero;
		}
	}

	/// <summary>
	/// Returns the one process-wide name formatter. The first call allocates it with @new and
	/// constructs it with aeuk ("use piece mark" true); later calls return the same pointer, which
	/// is never freed. Only the bool at offset 0 is known, so the block is sizeof(NameFormatter).
	/// </summary>
	internal static unsafe Core.NameFormatter* GetNameFormatter()
	{
		lock (_nameFormatterLock)
		{
			if (_nameFormatter == null)
			{
				Core.NameFormatter* formatter = (Core.NameFormatter*)@new((ulong)sizeof(Core.NameFormatter));
				_nameFormatter = aeuk(formatter);
			}
			return _nameFormatter;
		}
	}
}
