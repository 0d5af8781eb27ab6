// Stand-in for the cereal XML archive value routines (saveValue, loadValue, loadSize) the native part calls.

using System;

internal partial class Module1
{
	// The value is written to or read from the archive's current XML node, inside the opaque
	// archive object; each routine throws NotSupportedException naming itself.

	/// <summary>
	/// XMLOutputArchive::saveValue(int).
	/// </summary>
	internal static unsafe void SaveIntValue(cereal.XMLOutputArchive* ar, int* value)
	{
		throw new NotSupportedException("SaveIntValue");
	}

	/// <summary>
	/// XMLOutputArchive::saveValue(bool).
	/// </summary>
	internal static unsafe void SaveBoolValue(cereal.XMLOutputArchive* ar, bool* value)
	{
		throw new NotSupportedException("SaveBoolValue");
	}

	/// <summary>
	/// XMLOutputArchive::saveValue(double).
	/// </summary>
	internal static unsafe void apgd(cereal.XMLOutputArchive* ar, double* value)
	{
		throw new NotSupportedException("apgd");
	}

	/// <summary>
	/// XMLInputArchive::loadValue(int&amp;).
	/// </summary>
	internal static unsafe void LoadIntValue(cereal.XMLInputArchive* ar, int* value)
	{
		throw new NotSupportedException("LoadIntValue");
	}

	/// <summary>
	/// XMLInputArchive::loadValue(bool&amp;).
	/// </summary>
	internal static unsafe void LoadBoolValue(cereal.XMLInputArchive* ar, bool* value)
	{
		throw new NotSupportedException("LoadBoolValue");
	}

	/// <summary>
	/// XMLInputArchive::loadValue(double&amp;).
	/// </summary>
	internal static unsafe void ahef(cereal.XMLInputArchive* ar, double* value)
	{
		throw new NotSupportedException("ahef");
	}

	/// <summary>
	/// XMLInputArchive::loadValue(std::string&amp;).
	/// </summary>
	internal static unsafe void apdy(cereal.XMLInputArchive* ar, NativeInterop.KeyValue* str)
	{
		throw new NotSupportedException("apdy");
	}

	/// <summary>
	/// XMLInputArchive::loadSize(size_t&amp;): the caller passes the size tag's pointer to the count
	/// (a ulong*) as its 64-bit value.
	/// </summary>
	internal static unsafe void LoadMemberItems(cereal.XMLInputArchive* ar, long size)
	{
		throw new NotSupportedException("LoadMemberItems");
	}
}
