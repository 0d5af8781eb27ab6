// The native part's own functions of the SDS2 front end: the importer that reads the model data
// into native records, the analysis of each material with its status rules, the merger, the part
// names and the progress reporter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Core.SDS2;

internal partial class Module1
{
	/// <summary>
	/// The tolerance, in millimetres, of the analysis's comparisons: 0.001 in.
	/// </summary>
	internal const double SDS2BaseTolerance = 0.0254;

	#region Importer

	/// <summary>
	/// Reads the model data (the XML that README describes) into new export data held by the
	/// importer, replacing what it held. Lengths are given in inches and kept in millimetres, faces
	/// and hole centres relative to the material's location.
	/// </summary>
	internal static unsafe void ImportSDS2Data(Core.SDS2Importer* importer, string data)
	{
		XElement root = XDocument.Parse(data).Root;
		ClearImporter(importer);
		ResetImporter(importer);
		List<XElement> members = new List<XElement>(root.Elements("Member"));
		SDS2ExportData* exportData = (SDS2ExportData*)@new((ulong)sizeof(SDS2ExportData));
		exportData->First = (SDS2Member*)@new((ulong)(Math.Max(1, members.Count) * sizeof(SDS2Member)));
		exportData->Last = exportData->First + members.Count;
		exportData->End = exportData->Last;
		for (int m = 0; m < members.Count; m++)
		{
			List<XElement> materials = new List<XElement>(members[m].Elements("Material"));
			SDS2Member* member = exportData->First + m;
			member->First = (SDS2Material*)@new((ulong)(Math.Max(1, materials.Count) * sizeof(SDS2Material)));
			member->Last = member->First + materials.Count;
			member->End = member->Last;
			for (int i = 0; i < materials.Count; i++)
				_importMaterial(member->First + i, materials[i]);
		}
		*(SDS2ExportData**)importer = exportData;
	}

	private static unsafe void _importMaterial(SDS2Material* material, XElement element)
	{
		*material = default(SDS2Material);
		material->Mark.PieceMark = NewNativeString((string)element.Attribute("PieceMark") ?? string.Empty);
		XElement section = element.Element("Section");
		string typeName = section == null ? null : (string)section.Attribute("Type");
		material->Profile.Type = typeName != null && Enum.IsDefined(typeof(Core.PelroRix.ProfileType), typeName) ? (int)Enum.Parse(typeof(Core.PelroRix.ProfileType), typeName) : (int)Core.PelroRix.ProfileType.None;
		material->Profile.Width = _number(section, "Width");
		material->Profile.Height = _number(section, "Height");
		material->Profile.Thickness1 = _number(section, "Thickness1");
		material->Profile.Thickness2 = _number(section, "Thickness2");
		material->Profile.Radius1 = _number(section, "Radius1");
		material->Profile.Radius2 = _number(section, "Radius2");
		gp_Pnt origin = _point(element.Element("Location"), default(gp_Pnt));
		material->Location.Origin = origin;
		List<XElement> faces = new List<XElement>(element.Elements("Face"));
		material->FaceCount = faces.Count;
		material->Faces = (SDS2Face*)@new((ulong)(Math.Max(1, faces.Count) * sizeof(SDS2Face)));
		for (int f = 0; f < faces.Count; f++)
		{
			List<XElement> loops = new List<XElement>(faces[f].Elements("Loop"));
			SDS2Face* face = material->Faces + f;
			face->LoopCount = loops.Count;
			face->Loops = (Core.PelroRix.PartLoop*)@new((ulong)(Math.Max(1, loops.Count) * sizeof(Core.PelroRix.PartLoop)));
			for (int l = 0; l < loops.Count; l++)
			{
				List<XElement> points = new List<XElement>(loops[l].Elements("Point"));
				face->Loops[l].PointCount = points.Count;
				face->Loops[l].Points = (gp_Pnt*)@new((ulong)(Math.Max(1, points.Count) * sizeof(gp_Pnt)));
				for (int p = 0; p < points.Count; p++)
					face->Loops[l].Points[p] = _point(points[p], origin);
			}
		}
		List<XElement> holes = new List<XElement>(element.Elements("Hole"));
		material->HoleCount = holes.Count;
		material->Holes = (SDS2Hole*)@new((ulong)(Math.Max(1, holes.Count) * sizeof(SDS2Hole)));
		for (int h = 0; h < holes.Count; h++)
		{
			SDS2HoleType holeType;
			material->Holes[h].Type = (int)(Enum.TryParse((string)holes[h].Attribute("Type"), out holeType) ? holeType : SDS2HoleType.Round);
			material->Holes[h].Center = _point(holes[h], origin);
			material->Holes[h].Diameter = Core.UnitConversion.InchesToMillimeters(_number(holes[h], "Diameter"));
		}
	}

	private static double _number(XElement element, string name)
	{
		XAttribute attribute = element == null ? null : element.Attribute(name);
		return attribute == null ? 0.0 : double.Parse(attribute.Value, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The point of the element's X, Y and Z in inches, in millimetres from the origin.
	/// </summary>
	private static gp_Pnt _point(XElement element, gp_Pnt origin)
	{
		return new gp_Pnt
		{
			X = origin.X + Core.UnitConversion.InchesToMillimeters(_number(element, "X")),
			Y = origin.Y + Core.UnitConversion.InchesToMillimeters(_number(element, "Y")),
			Z = origin.Z + Core.UnitConversion.InchesToMillimeters(_number(element, "Z"))
		};
	}

	/// <summary>
	/// Frees the members of the export data and everything they own (~vector&lt;SDS2Member&gt;).
	/// </summary>
	internal static unsafe void DestroyExportMembers(SDS2ExportData* data)
	{
		for (SDS2Member* member = data->First; member < data->Last; member++)
		{
			for (SDS2Material* material = member->First; material < member->Last; material++)
			{
				FreeNativeString(material->Mark.PieceMark);
				for (int f = 0; f < material->FaceCount; f++)
				{
					for (int l = 0; l < material->Faces[f].LoopCount; l++)
						delete(material->Faces[f].Loops[l].Points, (ulong)(Math.Max(1, material->Faces[f].Loops[l].PointCount) * sizeof(gp_Pnt)));
					delete(material->Faces[f].Loops, (ulong)(Math.Max(1, material->Faces[f].LoopCount) * sizeof(Core.PelroRix.PartLoop)));
				}
				delete(material->Faces, (ulong)(Math.Max(1, material->FaceCount) * sizeof(SDS2Face)));
				delete(material->Holes, (ulong)(Math.Max(1, material->HoleCount) * sizeof(SDS2Hole)));
			}
			delete(member->First, (ulong)(Math.Max(1L, member->End - member->First) * sizeof(SDS2Material)));
		}
		delete(data->First, (ulong)(Math.Max(1L, data->End - data->First) * sizeof(SDS2Member)));
		data->First = data->Last = data->End = null;
	}

	#endregion

	#region Analysis

	/// <summary>
	/// The materials of the analysed data, in the order of their members.
	/// </summary>
	internal static unsafe List<IntPtr> AnalysisMaterials(SDS2Analysis* analysis)
	{
		List<IntPtr> materials = new List<IntPtr>();
		if (analysis->Data != null)
			for (SDS2Member* member = analysis->Data->First; member < analysis->Data->Last; member++)
				for (SDS2Material* material = member->First; material < member->Last; material++)
					materials.Add((IntPtr)material);
		return materials;
	}

	/// <summary>
	/// Makes the part of one material: its section in millimetres, its faces, a quantity of 1 and
	/// its status (README lists the rules).
	/// </summary>
	internal static unsafe SDS2Part* AnalyzeMaterial(SDS2Material* material, bool straightPartsOnly, double tolerance)
	{
		SDS2Part* part = (SDS2Part*)@new((ulong)sizeof(SDS2Part));
		*part = default(SDS2Part);
		part->Material = material;
		SetMergerQuantity(&part->Merger, 1);
		Core.PelroRix.Profile* profile = &part->Base.Profile;
		profile->SetType(material->Profile.Type);
		profile->Width = ProfileWidthInMillimeters(&material->Profile);
		profile->Height = Core.UnitConversion.InchesToMillimeters(material->Profile.Height);
		profile->Thickness1 = Core.UnitConversion.InchesToMillimeters(material->Profile.Thickness1);
		profile->Thickness2 = Core.UnitConversion.InchesToMillimeters(material->Profile.Thickness2);
		profile->Radius1 = Core.UnitConversion.InchesToMillimeters(material->Profile.Radius1);
		profile->Radius2 = Core.UnitConversion.InchesToMillimeters(material->Profile.Radius2);
		List<IList<IList<gp_Pnt>>> faces = new List<IList<IList<gp_Pnt>>>();
		for (int f = 0; f < material->FaceCount; f++)
		{
			List<IList<gp_Pnt>> loops = new List<IList<gp_Pnt>>();
			for (int l = 0; l < material->Faces[f].LoopCount; l++)
			{
				Core.PelroRix.PartLoop* loop = material->Faces[f].Loops + l;
				List<gp_Pnt> points = new List<gp_Pnt>();
				for (int p = 0; p < loop->PointCount; p++)
					points.Add(loop->Points[p]);
				loops.Add(points);
			}
			faces.Add(loops);
		}
		SetPartFaces(&part->Base, faces);
		_setSDS2Status(part, straightPartsOnly, tolerance);
		return part;
	}

	/// <summary>
	/// The first rule the part breaks gives its status; a part that breaks none is ready for export.
	/// </summary>
	private static unsafe void _setSDS2Status(SDS2Part* part, bool straightPartsOnly, double tolerance)
	{
		const int failure = 1, warning = 3, invalid = 4;
		Core.PelroRix.Profile* p = &part->Base.Profile;
		Core.PelroRix.ProfileType type = (Core.PelroRix.ProfileType)p->Type();
		if (!IsFirstProfileFamily(type) && !IsSecondProfileFamily(type) && !IsThirdProfileFamily(type))
			SetStatus(&part->Base.Status, invalid, 0, "The section type is not supported.");
		else if (!_validSection(p))
			SetStatus(&part->Base.Status, failure, 0, "The section dimensions are not valid.");
		else if (straightPartsOnly && !_isStraight(&part->Base, tolerance))
			SetStatus(&part->Base.Status, failure, 0, "The part is not straight, and only straight parts are exported.");
		else if (_hasHoleOfDiameterZero(part->Material))
			SetStatus(&part->Base.Status, warning, 0, "A hole of diameter 0 was left out.");
		else
			SetStatus(&part->Base.Status, (int)Core.Status.StatusType.Normal, 0, null);
	}

	/// <summary>
	/// The section check of the part's family: round bars and pipes need a positive diameter,
	/// pipes and flat bars a width over twice the thickness, tubes a valid rounded rectangle and
	/// valid dimensions, angles and channels a valid flange section.
	/// </summary>
	private static unsafe bool _validSection(Core.PelroRix.Profile* p)
	{
		switch ((Core.PelroRix.ProfileType)p->Type())
		{
			case Core.PelroRix.ProfileType.ROUND_BAR:
				return IsPositiveWidth(p->Width);
			case Core.PelroRix.ProfileType.PIPE:
				return IsPositiveWidth(p->Width) && IsSectionProportioned(p->Width, p->Thickness1);
			case Core.PelroRix.ProfileType.FLAT_BAR:
				return IsSectionProportioned(p->Width, p->Thickness1);
			case Core.PelroRix.ProfileType.TUBE:
				return IsValidRoundedRectangle(p->Width, p->Height, p->Radius1)
					&& IsValidSectionDimensions(p->Width, p->Height, p->Thickness1, p->Thickness2, p->Radius1, p->Radius2);
			default:
				return IsValidFlangeSection(p->Width, p->Height, p->Thickness1, p->Thickness2, p->Radius1, p->Radius2, 0);
		}
	}

	/// <summary>
	/// A part is straight when all its faces but at most two (its ends) have an edge parallel to
	/// its longest edge: the edge's far end lies within the tolerance of the line along the longest
	/// edge through its near end.
	/// </summary>
	private static unsafe bool _isStraight(Core.PelroRix.Part* part, double tolerance)
	{
		List<List<List<gp_Pnt>>> faces = GetPartFaces(part);
		double[] axis = null;
		double longest = 0;
		foreach (List<List<gp_Pnt>> face in faces)
			foreach (List<gp_Pnt> loop in face)
				for (int i = 0; i < loop.Count; i++)
				{
					double[] e = _edge(loop, i);
					double length = Math.Sqrt(e[0] * e[0] + e[1] * e[1] + e[2] * e[2]);
					if (length > longest)
					{
						longest = length;
						axis = new double[] { e[0] / length, e[1] / length, e[2] / length };
					}
				}
		if (axis == null)
			return true;
		int ends = 0;
		foreach (List<List<gp_Pnt>> face in faces)
		{
			bool side = false;
			foreach (List<gp_Pnt> loop in face)
				for (int i = 0; i < loop.Count && !side; i++)
				{
					double[] e = _edge(loop, i);
					double[] c = { e[1] * axis[2] - e[2] * axis[1], e[2] * axis[0] - e[0] * axis[2], e[0] * axis[1] - e[1] * axis[0] };
					double along = Math.Abs(e[0] * axis[0] + e[1] * axis[1] + e[2] * axis[2]);
					side = along > tolerance && Math.Sqrt(c[0] * c[0] + c[1] * c[1] + c[2] * c[2]) <= tolerance;
				}
			if (!side)
				ends++;
		}
		return ends <= 2;
	}

	private static double[] _edge(List<gp_Pnt> loop, int i)
	{
		gp_Pnt a = loop[i], b = loop[(i + 1) % loop.Count];
		return new double[] { b.X - a.X, b.Y - a.Y, b.Z - a.Z };
	}

	private static unsafe bool _hasHoleOfDiameterZero(SDS2Material* material)
	{
		for (int h = 0; h < material->HoleCount; h++)
			if (material->Holes[h].Diameter == 0)
				return true;
		return false;
	}

	/// <summary>
	/// Materials with the same piece mark and the same section are one part.
	/// </summary>
	internal static unsafe bool IsSameSDS2Part(SDS2Part* part, SDS2Part* other)
	{
		return ReadNativeString(part->Material->Mark.PieceMark) == ReadNativeString(other->Material->Mark.PieceMark)
			&& MarkProfileEquals(&part->Material->Profile, &other->Material->Profile);
	}

	/// <summary>
	/// Counts merged into the part's quantity.
	/// </summary>
	internal static unsafe void MergeSDS2Part(SDS2Part* part, SDS2Part* merged)
	{
		SetMergerQuantity(&part->Merger, GetMergerQuantity(&part->Merger) + GetMergerQuantity(&merged->Merger));
	}

	/// <summary>
	/// The part's name: its piece mark when the formatter uses piece marks, else "Part" and its ID.
	/// </summary>
	internal static unsafe string FormatSDS2PartName(Core.NameFormatter* formatter, SDS2Part* part, int id)
	{
		if (formatter->UsePieceMark)
			return ReadNativeString(part->Material->Mark.PieceMark);
		return "Part " + id.ToString(CultureInfo.InvariantCulture);
	}

	#endregion

	#region Progress reporter

	/// <summary>
	/// Constructs the reporter in place around the callback, counting from 0 to 100.
	/// </summary>
	internal static unsafe Core.NotifyingProgressReporter* ConstructReporter(Core.NotifyingProgressReporter* reporter, Core.ReportEventHandler2 callback)
	{
		reporter->Callback = GCHandle.ToIntPtr(GCHandle.Alloc(callback));
		ReporterSetBounds(reporter, 0, 100);
		return reporter;
	}

	internal static unsafe void DestroyReporter(Core.NotifyingProgressReporter* reporter)
	{
		if (reporter->Callback != IntPtr.Zero)
		{
			GCHandle.FromIntPtr(reporter->Callback).Free();
			reporter->Callback = IntPtr.Zero;
		}
	}

	/// <summary>
	/// Reports value, between the bounds, as a percentage.
	/// </summary>
	internal static unsafe void ReporterReport(Core.IProgressReporter* progress, int value)
	{
		Core.NotifyingProgressReporter* reporter = (Core.NotifyingProgressReporter*)progress;
		int range = reporter->Maximum - reporter->Minimum;
		int percent = range <= 0 ? 100 : (int)((long)(value - reporter->Minimum) * 100 / range);
		((Core.ReportEventHandler2)GCHandle.FromIntPtr(reporter->Callback).Target)(percent);
	}

	#endregion
}
