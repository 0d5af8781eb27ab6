// Stand-in for the cereal archive routines that serialize one value (prologue, the type's serialize function, epilogue) the native part calls.

using System;

internal partial class Module1
{
	// Each routine runs cereal's prologue for its type on the archive (start a node, set a name), calls
	// the type's own save/load function, then the epilogue. The archive base is an opaque stand-in and whether
	// it saves or loads is not visible from the calls, so each routine throws NotSupportedException
	// naming itself.

	/// <summary>
	/// Serializes a LinkHead through the archive.
	/// </summary>
	internal static unsafe void SerializeHead(cereal.ArchiveBase* archive, cereal.LinkHead* head)
	{
		throw new NotSupportedException("SerializeHead");
	}

	/// <summary>
	/// Serializes a LinkChild through the archive.
	/// </summary>
	internal static unsafe void SerializeChildHead(cereal.ArchiveBase* archive, cereal.LinkChild* head)
	{
		throw new NotSupportedException("SerializeChildHead");
	}

	/// <summary>
	/// Serializes a LinkItem through the archive.
	/// </summary>
	internal static unsafe void SerializeLinkItem(cereal.ArchiveBase* archive, cereal.LinkItem* item)
	{
		throw new NotSupportedException("SerializeLinkItem");
	}

	/// <summary>
	/// Serializes a cbt through the archive (the first field of SaveArchiveNodes).
	/// </summary>
	internal static unsafe void aodh(cereal.ArchiveBase* archive, NativeInterop.cbt* head)
	{
		throw new NotSupportedException("aodh");
	}

	/// <summary>
	/// Serializes a NamedValue through the archive (the cfq fields of SaveArchiveNodes and the calls below it).
	/// </summary>
	internal static unsafe void apex(cereal.ArchiveBase* archive, cereal.NamedValue* value)
	{
		throw new NotSupportedException("apex");
	}

	/// <summary>
	/// Serializes an ArchiveBody through the archive (SaveArchiveBlock, SaveArchiveTail).
	/// </summary>
	internal static unsafe void apfq(cereal.ArchiveBase* archive, cereal.ArchiveBody* body)
	{
		throw new NotSupportedException("apfq");
	}

	/// <summary>
	/// Serializes a NamedValue through the archive.
	/// </summary>
	internal static unsafe void SerializeNamedValue(cereal.ArchiveBase* archive, cereal.NamedValue* value)
	{
		throw new NotSupportedException("SerializeNamedValue");
	}

	/// <summary>
	/// Serializes a NamedList through the archive.
	/// </summary>
	internal static unsafe void SerializeNamedList(cereal.ArchiveBase* archive, cereal.NamedList* list)
	{
		throw new NotSupportedException("SerializeNamedList");
	}

	/// <summary>
	/// Serializes a NamedPointer through the archive.
	/// </summary>
	internal static unsafe void SerializeNamedPointer(cereal.ArchiveBase* archive, cereal.NamedPointer* pointer)
	{
		throw new NotSupportedException("SerializeNamedPointer");
	}

	/// <summary>
	/// Serializes an ArchiveBody through the archive.
	/// </summary>
	internal static unsafe void SerializeArchiveBody(cereal.ArchiveBase* archive, cereal.ArchiveBody* body)
	{
		throw new NotSupportedException("SerializeArchiveBody");
	}

	/// <summary>
	/// Serializes an ArchiveNode through the archive.
	/// </summary>
	internal static unsafe void SerializeArchiveNode(cereal.ArchiveBase* archive, cereal.ArchiveNode* node)
	{
		throw new NotSupportedException("SerializeArchiveNode");
	}

	/// <summary>
	/// Serializes an ArchiveFace through the archive.
	/// </summary>
	internal static unsafe void SerializeArchiveFace(cereal.ArchiveBase* archive, cereal.ArchiveFace* face)
	{
		throw new NotSupportedException("SerializeArchiveFace");
	}

	/// <summary>
	/// Serializes an ArchiveHole through the archive.
	/// </summary>
	internal static unsafe void SerializeArchiveHole(cereal.ArchiveBase* archive, cereal.ArchiveHole* hole)
	{
		throw new NotSupportedException("SerializeArchiveHole");
	}

	/// <summary>
	/// Serializes an ArchiveNode through the archive (the head of SerializeHeadAndBody).
	/// </summary>
	internal static unsafe void ProcessArchiveHead(cereal.ArchiveBase* archive, cereal.ArchiveNode* head)
	{
		throw new NotSupportedException("ProcessArchiveHead");
	}

	/// <summary>
	/// Serializes an ArchiveBody through the archive (the body of SerializeHeadAndBody).
	/// </summary>
	internal static unsafe void ProcessArchiveBody(cereal.ArchiveBase* archive, cereal.ArchiveBody* body)
	{
		throw new NotSupportedException("ProcessArchiveBody");
	}
}
