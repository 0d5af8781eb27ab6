// Stand-in for the cereal XML archive node routines (open and leave nodes, type attributes, class versions) the native part calls.

using System;

internal partial class Module1
{
	// cereal.XMLOutputArchive / XMLInputArchive are opaque stand-ins: the archive's node stack and
	// XML document live inside the native object, whose layout is not visible from the calls, so
	// each routine throws NotSupportedException naming itself. Names that are one routine forward
	// to the first of their group.

	/// <summary>
	/// Opens an output node named by the pending name.
	/// </summary>
	internal static unsafe void StartOutputNode(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("StartOutputNode");
	}

	/// <summary>
	/// Opens an output node named by the pending name (same routine as StartOutputNode).
	/// </summary>
	internal static unsafe void ahdu(cereal.XMLOutputArchive* ar)
	{
		StartOutputNode(ar);
	}

	/// <summary>
	/// Opens an output node named by the pending name (same routine as StartOutputNode).
	/// </summary>
	internal static unsafe void BeginOutputNode(cereal.XMLOutputArchive* ar)
	{
		StartOutputNode(ar);
	}

	/// <summary>
	/// Opens an output node named by the pending name (same routine as StartOutputNode).
	/// </summary>
	internal static unsafe void ProcessOutputPrologue(cereal.XMLOutputArchive* ar)
	{
		StartOutputNode(ar);
	}

	/// <summary>
	/// Adds the type attribute for a vector of SDS2Member to the current node when the archive
	/// writes types. It does not close the node.
	/// </summary>
	internal static unsafe void FinishMemberVectorNode(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("FinishMemberVectorNode");
	}

	/// <summary>
	/// Adds the type attribute for an SDS2Member to the current node when the archive writes
	/// types. It does not close the node.
	/// </summary>
	internal static unsafe void FinishMemberNode(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("FinishMemberNode");
	}

	/// <summary>
	/// Adds the type attribute for an int to the current node when the archive writes types. It does
	/// not close the node.
	/// </summary>
	internal static unsafe void FinishIntNode(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("FinishIntNode");
	}

	/// <summary>
	/// Adds the type attribute for a vector of SDS2Location to the current node when the archive
	/// writes types. It does not close the node.
	/// </summary>
	internal static unsafe void FinishLocationsNode(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("FinishLocationsNode");
	}

	/// <summary>
	/// Adds the type attribute for a bool to the current node when the archive writes types. It does
	/// not close the node.
	/// </summary>
	internal static unsafe void FinishBoolNode(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("FinishBoolNode");
	}

	/// <summary>
	/// Adds the type attribute for an SDS2Location to the current node when the archive writes
	/// types. It does not close the node.
	/// </summary>
	internal static unsafe void FinishLocationNode(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("FinishLocationNode");
	}

	/// <summary>
	/// Adds a type attribute to the current node, called by SaveDouble (same routine as
	/// FinishLocationNode).
	/// </summary>
	internal static unsafe void apgc(cereal.XMLOutputArchive* ar)
	{
		FinishLocationNode(ar);
	}

	/// <summary>
	/// Writes the class version of SDS2Mark (the version number is the program's own).
	/// </summary>
	internal static unsafe void SaveMarkVersion(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("SaveMarkVersion");
	}

	/// <summary>
	/// Writes the class version of the face (the version number is the program's own).
	/// </summary>
	internal static unsafe void SaveFaceVersion(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("SaveFaceVersion");
	}

	/// <summary>
	/// Writes the class version of the hole (the version number is the program's own).
	/// </summary>
	internal static unsafe void SaveHoleVersion(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("SaveHoleVersion");
	}

	/// <summary>
	/// Writes the class version of SDS2Face (the version number is the program's own).
	/// </summary>
	internal static unsafe void SaveSdsFaceVersion(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("SaveSdsFaceVersion");
	}

	/// <summary>
	/// Writes the class version of SDS2Hole (the version number is the program's own).
	/// </summary>
	internal static unsafe void SaveSdsHoleVersion(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("SaveSdsHoleVersion");
	}

	/// <summary>
	/// Writes the class version / type of the material node (SaveMaterial).
	/// </summary>
	internal static unsafe void ProcessMaterial(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("ProcessMaterial");
	}

	/// <summary>
	/// Writes the class version / type of the header node (SaveHeaderAndBody).
	/// </summary>
	internal static unsafe void ProcessNodeBuffer(cereal.XMLOutputArchive* ar)
	{
		throw new NotSupportedException("ProcessNodeBuffer");
	}

	/// <summary>
	/// Enters the next input node.
	/// </summary>
	internal static unsafe void StartInputNode(cereal.XMLInputArchive* ar)
	{
		throw new NotSupportedException("StartInputNode");
	}

	/// <summary>
	/// Enters the next input node (same routine as StartInputNode).
	/// </summary>
	internal static unsafe void ahec(cereal.XMLInputArchive* ar)
	{
		StartInputNode(ar);
	}

	/// <summary>
	/// Enters the next input node (same routine as StartInputNode).
	/// </summary>
	internal static unsafe void BeginInputNode(cereal.XMLInputArchive* ar)
	{
		StartInputNode(ar);
	}

	/// <summary>
	/// Enters the next input node (same routine as StartInputNode).
	/// </summary>
	internal static unsafe void ProcessInputPrologue(cereal.XMLInputArchive* ar)
	{
		StartInputNode(ar);
	}

	/// <summary>
	/// Leaves the current input node.
	/// </summary>
	internal static unsafe void FinishInputNode(cereal.XMLInputArchive* ar)
	{
		throw new NotSupportedException("FinishInputNode");
	}

	/// <summary>
	/// Leaves the current input node (same routine as FinishInputNode).
	/// </summary>
	internal static unsafe void ahed(cereal.XMLInputArchive* ar)
	{
		FinishInputNode(ar);
	}

	/// <summary>
	/// Leaves the current input node (same routine as FinishInputNode).
	/// </summary>
	internal static unsafe void EndInputNode(cereal.XMLInputArchive* ar)
	{
		FinishInputNode(ar);
	}

	/// <summary>
	/// Leaves the current input node (same routine as FinishInputNode).
	/// </summary>
	internal static unsafe void ProcessInputEpilogue(cereal.XMLInputArchive* ar)
	{
		FinishInputNode(ar);
	}
}
