// Stand-in for the cereal archive process<T> routines (prologue, the type's serialize function, epilogue) the native part calls.

using System;

internal partial class Module1
{
	// process<T> runs cereal's prologue for T on the archive (start a node, set a name), calls T's
	// own save/load function, then the epilogue. The archive base is an opaque stand-in and whether
	// it saves or loads is not visible from the calls, so each routine throws NotSupportedException
	// naming itself.

	/// <summary>
	/// process&lt;LinkHead&gt;.
	/// </summary>
	internal static unsafe void SerializeHead(cereal.ArchiveBase* archive, cereal.LinkHead* head)
	{
		throw new NotSupportedException("SerializeHead");
	}

	/// <summary>
	/// process&lt;LinkChild&gt;.
	/// </summary>
	internal static unsafe void SerializeChildHead(cereal.ArchiveBase* archive, cereal.LinkChild* head)
	{
		throw new NotSupportedException("SerializeChildHead");
	}

	/// <summary>
	/// process&lt;LinkItem&gt;.
	/// </summary>
	internal static unsafe void SerializeLinkItem(cereal.ArchiveBase* archive, cereal.LinkItem* item)
	{
		throw new NotSupportedException("SerializeLinkItem");
	}

	/// <summary>
	/// process&lt;cbt&gt; (the first field of SaveArchiveNodes).
	/// </summary>
	internal static unsafe void aodh(cereal.ArchiveBase* archive, NativeInterop.cbt* head)
	{
		throw new NotSupportedException("aodh");
	}

	/// <summary>
	/// process&lt;NamedValue&gt; (the cfq fields of SaveArchiveNodes and the calls below it).
	/// </summary>
	internal static unsafe void apex(cereal.ArchiveBase* archive, cereal.NamedValue* value)
	{
		throw new NotSupportedException("apex");
	}

	/// <summary>
	/// process&lt;ArchiveBody&gt; (SaveArchiveBlock, SaveArchiveTail).
	/// </summary>
	internal static unsafe void apfq(cereal.ArchiveBase* archive, cereal.ArchiveBody* body)
	{
		throw new NotSupportedException("apfq");
	}

	/// <summary>
	/// process&lt;NamedValue&gt;.
	/// </summary>
	internal static unsafe void SerializeNamedValue(cereal.ArchiveBase* archive, cereal.NamedValue* value)
	{
		throw new NotSupportedException("SerializeNamedValue");
	}

	/// <summary>
	/// process&lt;NamedList&gt;.
	/// </summary>
	internal static unsafe void SerializeNamedList(cereal.ArchiveBase* archive, cereal.NamedList* list)
	{
		throw new NotSupportedException("SerializeNamedList");
	}

	/// <summary>
	/// process&lt;NamedPointer&gt;.
	/// </summary>
	internal static unsafe void SerializeNamedPointer(cereal.ArchiveBase* archive, cereal.NamedPointer* pointer)
	{
		throw new NotSupportedException("SerializeNamedPointer");
	}

	/// <summary>
	/// process&lt;ArchiveBody&gt;.
	/// </summary>
	internal static unsafe void SerializeArchiveBody(cereal.ArchiveBase* archive, cereal.ArchiveBody* body)
	{
		throw new NotSupportedException("SerializeArchiveBody");
	}

	/// <summary>
	/// process&lt;ArchiveNode&gt;.
	/// </summary>
	internal static unsafe void SerializeArchiveNode(cereal.ArchiveBase* archive, cereal.ArchiveNode* node)
	{
		throw new NotSupportedException("SerializeArchiveNode");
	}

	/// <summary>
	/// process&lt;ArchiveFace&gt;.
	/// </summary>
	internal static unsafe void SerializeArchiveFace(cereal.ArchiveBase* archive, cereal.ArchiveFace* face)
	{
		throw new NotSupportedException("SerializeArchiveFace");
	}

	/// <summary>
	/// process&lt;ArchiveHole&gt;.
	/// </summary>
	internal static unsafe void SerializeArchiveHole(cereal.ArchiveBase* archive, cereal.ArchiveHole* hole)
	{
		throw new NotSupportedException("SerializeArchiveHole");
	}

	/// <summary>
	/// process&lt;ArchiveNode&gt; (the head of SerializeHeadAndBody).
	/// </summary>
	internal static unsafe void ProcessArchiveHead(cereal.ArchiveBase* archive, cereal.ArchiveNode* head)
	{
		throw new NotSupportedException("ProcessArchiveHead");
	}

	/// <summary>
	/// process&lt;ArchiveBody&gt; (the body of SerializeHeadAndBody).
	/// </summary>
	internal static unsafe void ProcessArchiveBody(cereal.ArchiveBase* archive, cereal.ArchiveBody* body)
	{
		throw new NotSupportedException("ProcessArchiveBody");
	}
}
