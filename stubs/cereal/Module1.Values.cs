// Stand-in for the cereal XML archive routines that write or read one value (and an item count) the native part calls.

using System;

internal partial class Module1
{
	// The value is written to or read from the archive's current XML node, inside the opaque
	// archive object; each routine throws NotSupportedException naming itself.

	/// <summary>
	/// Writes an int as the value of the current output node.
	/// </summary>
	internal static unsafe void SaveIntValue(cereal.XMLOutputArchive* ar, int* value)
	{
		throw new NotSupportedException("SaveIntValue");
	}

	/// <summary>
	/// Writes a bool as the value of the current output node.
	/// </summary>
	internal static unsafe void SaveBoolValue(cereal.XMLOutputArchive* ar, bool* value)
	{
		throw new NotSupportedException("SaveBoolValue");
	}

	/// <summary>
	/// Writes a double as the value of the current output node.
	/// </summary>
	internal static unsafe void apgd(cereal.XMLOutputArchive* ar, double* value)
	{
		throw new NotSupportedException("apgd");
	}

	/// <summary>
	/// Reads the value of the current input node into an int.
	/// </summary>
	internal static unsafe void LoadIntValue(cereal.XMLInputArchive* ar, int* value)
	{
		throw new NotSupportedException("LoadIntValue");
	}

	/// <summary>
	/// Reads the value of the current input node into a bool.
	/// </summary>
	internal static unsafe void LoadBoolValue(cereal.XMLInputArchive* ar, bool* value)
	{
		throw new NotSupportedException("LoadBoolValue");
	}

	/// <summary>
	/// Reads the value of the current input node into a double.
	/// </summary>
	internal static unsafe void ahef(cereal.XMLInputArchive* ar, double* value)
	{
		throw new NotSupportedException("ahef");
	}

	/// <summary>
	/// Reads the value of the current input node into a string (str).
	/// </summary>
	internal static unsafe void apdy(cereal.XMLInputArchive* ar, NativeInterop.KeyValue* str)
	{
		throw new NotSupportedException("apdy");
	}

	/// <summary>
	/// Reads the item count of the current input node (its number of child nodes) into the count: the
	/// caller passes the size tag's pointer to the count (a ulong*) as its 64-bit value.
	/// </summary>
	internal static unsafe void LoadMemberItems(cereal.XMLInputArchive* ar, long size)
	{
		throw new NotSupportedException("LoadMemberItems");
	}
}
