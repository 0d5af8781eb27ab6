// The native part's own functions: comparison, classification and geometry of the program's own types.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Equality of two SDS2 mark profiles (MarkProfileNotEquals is its negation): the same section
	/// type and dimensions.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MarkProfileEquals(Core.SDS2.SDS2MarkProfile* profile, Core.SDS2.SDS2MarkProfile* other)
	{
		return profile->Type == other->Type && profile->Width == other->Width && profile->Height == other->Height
			&& profile->Thickness1 == other->Thickness1 && profile->Thickness2 == other->Thickness2
			&& profile->Radius1 == other->Radius1 && profile->Radius2 == other->Radius2;
	}

	/// <summary>
	/// First step of InitializeClassifier: collects the end faces of the classified model.
	/// </summary>
	internal static unsafe void PopulateEndFaces(Core.SDS2.SDS2ModelClassifier* classifier)
	{
		throw new NotImplementedException("PopulateEndFaces");
	}

	/// <summary>
	/// Second step of InitializeClassifier: classifies the edges.
	/// </summary>
	internal static unsafe void CreateEdgeClassifications(Core.SDS2.SDS2ModelClassifier* classifier)
	{
		throw new NotImplementedException("CreateEdgeClassifications");
	}

	/// <summary>
	/// Last step of InitializeClassifier: classifies the faces.
	/// </summary>
	internal static unsafe void CreateFaceClassifications(Core.SDS2.SDS2ModelClassifier* classifier)
	{
		throw new NotImplementedException("CreateFaceClassifications");
	}

	/// <summary>
	/// The type the classifier gave face f (ClassifyFace).
	/// </summary>
	internal static unsafe Core.SDS2.SDS2FaceType GetFaceType(Core.SDS2.SDS2ModelClassifier* classifier, TopoDS_Face* f)
	{
		throw new NotImplementedException("GetFaceType");
	}

	/// <summary>
	/// Writes the centre of the hole into center (HoleCenter).
	/// </summary>
	internal static unsafe void apds(Core.SDS2.SDS2Hole* hole, gp_Pnt* center)
	{
		*center = hole->Center;
	}

	/// <summary>
	/// Recalculates the profiles of a Tekla part; RecalculatePartProfiles runs it with true, then
	/// with false.
	/// </summary>
	internal static unsafe void avyj(Core.FenneVan.Part* part, [MarshalAs(UnmanagedType.U1)] bool first)
	{
		throw new NotImplementedException("avyj");
	}
}
