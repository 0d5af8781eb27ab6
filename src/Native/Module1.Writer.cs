// The native part's own functions of the writers: the 16-byte BTXCAFWriter holds, at offset 0, a
// handle to the XCAF document its parts are added to, and writes the document as STEP or in its
// XML form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe Core.SDS2.BTXCAFWriter* WriterConstructor(Core.SDS2.BTXCAFWriter* writer)
	{
		*(IntPtr*)writer = GCHandle.ToIntPtr(GCHandle.Alloc(new XCAFDocument()));
		*((long*)writer + 1) = 0L;
		return writer;
	}

	/// <summary>
	/// Destroys the writer without freeing its 16 bytes; the caller frees them.
	/// </summary>
	internal static unsafe void WriterDestructor(void* writer)
	{
		IntPtr* handle = (IntPtr*)writer;
		if (*handle != IntPtr.Zero)
		{
			GCHandle.FromIntPtr(*handle).Free();
			*handle = IntPtr.Zero;
		}
	}

	internal static unsafe XCAFDocument WriterDocument(Core.SDS2.BTXCAFWriter* writer)
	{
		return (XCAFDocument)GCHandle.FromIntPtr(*(IntPtr*)writer).Target;
	}

	/// <summary>
	/// Adds the part's shape to the document under the name, in the ARGB colour; a solid bar
	/// leaves out the inner loops (the holes) of its faces. A part without faces has no shape.
	/// </summary>
	internal static unsafe void WriterAddPart(Core.SDS2.BTXCAFWriter* writer, Core.PelroRix.Part* part, string name, int argb, bool solidBar)
	{
		List<List<List<gp_Pnt>>> faces = GetPartFaces(part);
		if (faces.Count == 0)
			return;
		if (solidBar)
			faces.ForEach(face => face.RemoveRange(1, Math.Max(0, face.Count - 1)));
		WriterDocument(writer).AddShape(name, argb, faces);
	}

	/// <summary>
	/// Writes the document as STEP into the stream; false when it holds no part.
	/// </summary>
	internal static unsafe bool WriterWriteSTEP(Core.SDS2.BTXCAFWriter* writer, Stream stream)
	{
		return STEPCAFControl_Writer.Write(WriterDocument(writer), stream);
	}

	/// <summary>
	/// Writes the document in its XML form into the stream; false when it holds no part.
	/// </summary>
	internal static unsafe bool WriterWriteXml(Core.SDS2.BTXCAFWriter* writer, Stream stream)
	{
		return XmlXCAFDrivers_Writer.Write(WriterDocument(writer), stream);
	}
}
