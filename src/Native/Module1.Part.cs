// The native part's own functions over the records both front ends' parts begin with: status,
// names and the faces of a part's shape.
using System;
using System.Collections.Generic;

internal partial class Module1
{
	/// <summary>
	/// Copies text into a zero-terminated UTF-16 string from @new; null gives null.
	/// </summary>
	internal static unsafe char* NewNativeString(string text)
	{
		if (text == null)
			return null;
		char* result = (char*)@new((ulong)(text.Length + 1) * 2ul);
		for (int i = 0; i < text.Length; i++)
			result[i] = text[i];
		result[text.Length] = '\0';
		return result;
	}

	internal static unsafe string ReadNativeString(char* text)
	{
		return text == null ? null : new string(text);
	}

	internal static unsafe void FreeNativeString(char* text)
	{
		if (text != null)
			delete(text, (ulong)(new string(text).Length + 1) * 2ul);
	}

	/// <summary>
	/// Sets the status type, its fix and its text, freeing the text it held.
	/// </summary>
	internal static unsafe void SetStatus(Core.Status* status, int type, int fix, string description)
	{
		FreeNativeString(status->Description);
		status->SetType(type);
		status->Fix = fix;
		status->Description = NewNativeString(description);
	}

	internal static unsafe void SetPartName(Core.PelroRix.Part* part, string name)
	{
		FreeNativeString(part->Name);
		part->Name = NewNativeString(name);
	}

	/// <summary>
	/// Gives the part the faces listed: each face a list of loops, outer loop first, each loop a
	/// list of points. The faces it held are freed first.
	/// </summary>
	internal static unsafe void SetPartFaces(Core.PelroRix.Part* part, IList<IList<IList<gp_Pnt>>> faces)
	{
		DestroyPartFaces(part);
		if (faces.Count == 0)
			return;
		Core.PelroRix.PartFace* newFaces = (Core.PelroRix.PartFace*)@new((ulong)(faces.Count * sizeof(Core.PelroRix.PartFace)));
		for (int f = 0; f < faces.Count; f++)
		{
			IList<IList<gp_Pnt>> loops = faces[f];
			newFaces[f].LoopCount = loops.Count;
			newFaces[f].Loops = loops.Count == 0 ? null : (Core.PelroRix.PartLoop*)@new((ulong)(loops.Count * sizeof(Core.PelroRix.PartLoop)));
			for (int l = 0; l < loops.Count; l++)
			{
				IList<gp_Pnt> points = loops[l];
				Core.PelroRix.PartLoop* loop = newFaces[f].Loops + l;
				loop->PointCount = points.Count;
				loop->Points = points.Count == 0 ? null : (gp_Pnt*)@new((ulong)(points.Count * sizeof(gp_Pnt)));
				for (int p = 0; p < points.Count; p++)
					loop->Points[p] = points[p];
			}
		}
		part->Faces = newFaces;
		part->FaceCount = faces.Count;
	}

	/// <summary>
	/// The part's faces as lists of loops of points.
	/// </summary>
	internal static unsafe List<List<List<gp_Pnt>>> GetPartFaces(Core.PelroRix.Part* part)
	{
		List<List<List<gp_Pnt>>> faces = new List<List<List<gp_Pnt>>>(part->FaceCount);
		for (int f = 0; f < part->FaceCount; f++)
		{
			Core.PelroRix.PartFace* face = part->Faces + f;
			List<List<gp_Pnt>> loops = new List<List<gp_Pnt>>(face->LoopCount);
			for (int l = 0; l < face->LoopCount; l++)
			{
				Core.PelroRix.PartLoop* loop = face->Loops + l;
				List<gp_Pnt> points = new List<gp_Pnt>(loop->PointCount);
				for (int p = 0; p < loop->PointCount; p++)
					points.Add(loop->Points[p]);
				loops.Add(points);
			}
			faces.Add(loops);
		}
		return faces;
	}

	internal static unsafe void DestroyPartFaces(Core.PelroRix.Part* part)
	{
		for (int f = 0; f < part->FaceCount; f++)
		{
			Core.PelroRix.PartFace* face = part->Faces + f;
			for (int l = 0; l < face->LoopCount; l++)
				delete(face->Loops[l].Points, (ulong)(face->Loops[l].PointCount * sizeof(gp_Pnt)));
			delete(face->Loops, (ulong)(face->LoopCount * sizeof(Core.PelroRix.PartLoop)));
		}
		delete(part->Faces, (ulong)(part->FaceCount * sizeof(Core.PelroRix.PartFace)));
		part->Faces = null;
		part->FaceCount = 0;
	}

	/// <summary>
	/// Frees what the part's common record owns: faces, name and status text.
	/// </summary>
	internal static unsafe void DestroyPartBase(Core.PelroRix.Part* part)
	{
		DestroyPartFaces(part);
		FreeNativeString(part->Name);
		part->Name = null;
		FreeNativeString(part->Status.Description);
		part->Status.Description = null;
	}

	/// <summary>
	/// Copies the common record of source into the raw target, with copies of everything it owns.
	/// </summary>
	internal static unsafe void CopyPartBase(Core.PelroRix.Part* target, Core.PelroRix.Part* source)
	{
		*target = *source;
		target->Faces = null;
		target->FaceCount = 0;
		target->Name = NewNativeString(ReadNativeString(source->Name));
		target->Status.Description = NewNativeString(ReadNativeString(source->Status.Description));
		List<List<List<gp_Pnt>>> faces = GetPartFaces(source);
		SetPartFaces(target, faces.ConvertAll(f => (IList<IList<gp_Pnt>>)f.ConvertAll(l => (IList<gp_Pnt>)l)));
	}
}
