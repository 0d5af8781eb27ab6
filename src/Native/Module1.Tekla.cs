// The native part's own functions of the Tekla front end: the part read from the Tekla part (its
// contours and the faces of its solid), its copy, its status rules and its warnings.
using System;
using System.Collections;
using System.Collections.Generic;

internal partial class Module1
{
	/// <summary>
	/// A new part with the ID of the Tekla part and a quantity of 1, owning nothing yet.
	/// </summary>
	internal static unsafe Core.FenneVan.Part* NewTeklaPart(int id)
	{
		Core.FenneVan.Part* part = (Core.FenneVan.Part*)@new((ulong)sizeof(Core.FenneVan.Part));
		*part = default(Core.FenneVan.Part);
		part->Base.Id = id;
		part->Base.Quantity = 1;
		part->Identification.SetID(id);
		return part;
	}

	/// <summary>
	/// Gives the part one contour per contour point of a polybeam, with the point's chamfer; the
	/// chamfer is enabled at the inner points, the bends. Other parts have no contour.
	/// </summary>
	internal static unsafe void SetTeklaPartContours(Core.FenneVan.Part* part, Tekla.Structures.Model.Part source)
	{
		Tekla.Structures.Model.PolyBeam polyBeam = source as Tekla.Structures.Model.PolyBeam;
		ArrayList points = polyBeam == null ? new ArrayList() : polyBeam.Contour.ContourPoints;
		part->ContourCount = points.Count;
		part->Contours = points.Count == 0 ? null : (Core.FenneVan.Contour*)@new((ulong)(points.Count * sizeof(Core.FenneVan.Contour)));
		for (int i = 0; i < points.Count; i++)
		{
			Tekla.Structures.Model.ContourPoint point = (Tekla.Structures.Model.ContourPoint)points[i];
			Core.FenneVan.Contour* contour = part->Contours + i;
			*contour = default(Core.FenneVan.Contour);
			contour->Point = new gp_Pnt { X = point.X, Y = point.Y, Z = point.Z };
			contour->Type = (int)point.Chamfer.Type;
			contour->Radius = point.Chamfer.X;
			contour->Enabled = i > 0 && i < points.Count - 1;
		}
	}

	/// <summary>
	/// Gives the part the faces of the Tekla solid, each with its loops, outer loop first.
	/// </summary>
	internal static unsafe void SetTeklaPartFaces(Core.FenneVan.Part* part, Tekla.Structures.Model.Solid solid)
	{
		List<IList<IList<gp_Pnt>>> faces = new List<IList<IList<gp_Pnt>>>();
		foreach (Tekla.Structures.Solid.Face face in Core.FenneVan.SolidToolsCLI.Faces(solid))
		{
			List<IList<gp_Pnt>> loops = new List<IList<gp_Pnt>>();
			Tekla.Structures.Solid.LoopEnumerator loopEnumerator = face.GetLoopEnumerator();
			while (loopEnumerator.MoveNext())
			{
				List<gp_Pnt> points = new List<gp_Pnt>();
				Tekla.Structures.Solid.VertexEnumerator vertexEnumerator = loopEnumerator.Current.GetVertexEnumerator();
				while (vertexEnumerator.MoveNext())
				{
					Tekla.Structures.Geometry3d.Point point = vertexEnumerator.Current;
					points.Add(new gp_Pnt { X = point.X, Y = point.Y, Z = point.Z });
				}
				loops.Add(points);
			}
			faces.Add(loops);
		}
		SetPartFaces(&part->Base, faces);
	}

	/// <summary>
	/// A new part holding copies of everything the source owns.
	/// </summary>
	internal static unsafe Core.FenneVan.Part* CopyTeklaPart(Core.FenneVan.Part* source)
	{
		Core.FenneVan.Part* part = (Core.FenneVan.Part*)@new((ulong)sizeof(Core.FenneVan.Part));
		*part = *source;
		CopyPartBase(&part->Base, &source->Base);
		ulong bytes = (ulong)(source->ContourCount * sizeof(Core.FenneVan.Contour));
		part->Contours = source->ContourCount == 0 ? null : (Core.FenneVan.Contour*)@new(bytes);
		if (part->Contours != null)
			Buffer.MemoryCopy(source->Contours, part->Contours, bytes, bytes);
		return part;
	}

	/// <summary>
	/// The first rule the part breaks gives its status (README, "Tekla status rules"); a part that
	/// breaks none is ready for export. chamfersValid is PartFixer.ChamferFixValid of the part, cuts
	/// the text of its cut count, empty when it has none.
	/// </summary>
	internal static unsafe void SetTeklaPartStatus(Core.FenneVan.Part* part, bool chamfersValid, string cuts)
	{
		const int failure = 1, warning = 3, invalid = 4;
		Core.PelroRix.Profile* p = &part->Base.Profile;
		Core.PelroRix.ProfileType type = (Core.PelroRix.ProfileType)p->Type();
		if (type < Core.PelroRix.ProfileType.ROUND_BAR || type > Core.PelroRix.ProfileType.U)
			SetStatus(&part->Base.Status, invalid, (int)Core.FixTypeCLI.None, "The profile is not in the catalog, or its section type is not supported.");
		else if (type == Core.PelroRix.ProfileType.TUBE && !(IsValidRoundedRectangle(p->Width, p->Height, p->Radius1)
			&& IsValidSectionDimensions(p->Width, p->Height, p->Thickness1, p->Thickness2, p->Radius1, p->Radius2)))
			SetStatus(&part->Base.Status, failure, (int)Core.FixTypeCLI.Profile, "The corner radius is not valid.");
		else if (!chamfersValid)
			SetStatus(&part->Base.Status, failure, (int)Core.FixTypeCLI.Contours, "Each bend needs a rounding with a positive radius.");
		else if (cuts.Length > 0)
			SetStatus(&part->Base.Status, warning, (int)Core.FixTypeCLI.Inspect, "Not in the modelled shape: " + cuts + ".");
		else
			SetStatus(&part->Base.Status, (int)Core.Status.StatusType.Normal, (int)Core.FixTypeCLI.None, null);
	}

	/// <summary>
	/// Accepts the warning of the part: it is ready for export, and its status keeps the warning's
	/// text as a note.
	/// </summary>
	internal static unsafe void AcceptTeklaPartWarning(Core.FenneVan.Part* part)
	{
		part->Base.Status.SetType((int)Core.Status.StatusType.Normal);
		part->Base.Status.Fix = (int)Core.FixTypeCLI.None;
	}
}
