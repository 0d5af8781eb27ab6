// The native part's own functions: the SDS2 XML field lists (which fields each record reads and writes).
using System;

/// <remarks>
/// The field lists of the SDS2 records were not kept: nothing in the translated code names the
/// fields, their order or their types, so each list throws until it is written.
/// </remarks>
internal partial class Module1
{
	/// <summary>
	/// Reads the fields of an SDS2 member from the XML archive (LoadMemberDirect).
	/// </summary>
	internal static unsafe void LoadMemberFields(Core.SDS2.SDS2Member* member, cereal.XMLInputArchive* ar)
	{
		throw new NotImplementedException("LoadMemberFields");
	}

	/// <summary>
	/// Writes the fields of an SDS2 member to the XML archive (SaveMemberDirect).
	/// </summary>
	internal static unsafe void SaveMemberFields(Core.SDS2.SDS2Member* member, cereal.XMLOutputArchive* ar)
	{
		throw new NotImplementedException("SaveMemberFields");
	}

	/// <summary>
	/// Reads the fields of an SDS2 location (LoadLocationDirect).
	/// </summary>
	internal static unsafe void LoadLocationFields(Core.SDS2.SDS2Location* location, cereal.XMLInputArchive* ar)
	{
		throw new NotImplementedException("LoadLocationFields");
	}

	/// <summary>
	/// Writes the fields of an SDS2 location (SaveLocationDirect).
	/// </summary>
	internal static unsafe void SaveLocationFields(Core.SDS2.SDS2Location* location, cereal.XMLOutputArchive* ar)
	{
		throw new NotImplementedException("SaveLocationFields");
	}

	/// <summary>
	/// Reads the fields of an SDS2 mark (LoadMarkData).
	/// </summary>
	internal static unsafe void LoadMarkFields(Core.SDS2.SDS2Mark* mark, cereal.XMLInputArchive* ar)
	{
		throw new NotImplementedException("LoadMarkFields");
	}

	/// <summary>
	/// Writes the fields of an SDS2 mark (SaveMarkData).
	/// </summary>
	internal static unsafe void SaveMarkFields(Core.SDS2.SDS2Mark* mark, cereal.XMLOutputArchive* ar)
	{
		throw new NotImplementedException("SaveMarkFields");
	}

	/// <summary>
	/// Reads the fields of an SDS2 face (LoadSdsFaceData).
	/// </summary>
	internal static unsafe void LoadFaceFields(Core.SDS2.SDS2Face* face, cereal.XMLInputArchive* ar)
	{
		throw new NotImplementedException("LoadFaceFields");
	}

	/// <summary>
	/// Writes the fields of an SDS2 face (SaveSdsFaceData).
	/// </summary>
	internal static unsafe void SaveFaceFields(Core.SDS2.SDS2Face* face, cereal.XMLOutputArchive* ar)
	{
		throw new NotImplementedException("SaveFaceFields");
	}

	/// <summary>
	/// Reads the fields of an SDS2 hole (LoadSdsHoleData).
	/// </summary>
	internal static unsafe void LoadHoleFields(Core.SDS2.SDS2Hole* hole, cereal.XMLInputArchive* ar)
	{
		throw new NotImplementedException("LoadHoleFields");
	}

	/// <summary>
	/// Writes the fields of an SDS2 hole (SaveSdsHoleData).
	/// </summary>
	internal static unsafe void SaveHoleFields(Core.SDS2.SDS2Hole* hole, cereal.XMLOutputArchive* ar)
	{
		throw new NotImplementedException("SaveHoleFields");
	}

	/// <summary>
	/// Reads the fields of an SDS2 solid material (LoadMaterialFields).
	/// </summary>
	internal static unsafe void LoadSolidMaterial(Core.SDS2.SDS2Material* material, cereal.XMLInputArchive* ar)
	{
		throw new NotImplementedException("LoadSolidMaterial");
	}

	/// <summary>
	/// Writes the fields of an SDS2 solid material (SaveMaterialFields).
	/// </summary>
	internal static unsafe void SaveSolidMaterial(Core.SDS2.SDS2Material* material, cereal.XMLOutputArchive* ar)
	{
		throw new NotImplementedException("SaveSolidMaterial");
	}
}
