// Stand-in for the C++ runtime's stream-flag routine the native part calls: setting the format flags of a stream.

internal partial class Module1
{
	/// <summary>
	/// ORs flags (only the format-flag bits, 0xFFFF) into the stream's format flags and returns the previous
	/// flags. The format flags are the int at byte offset 24 of an x64 stream base, after its vtable pointer,
	/// a size_t and two ints (the stream state and the exception mask).
	/// </summary>
	internal unsafe static int SetStreamFlags(NativeInterop.ios_base* stream, int flags)
	{
		int* formatFlags = (int*)((byte*)stream + 24);
		int previous = *formatFlags;
		*formatFlags = previous | (flags & 0xFFFF);
		return previous;
	}

	/// <summary>
	/// Replaces the format-flag bits under mask with those of flags (only the format-flag bits, 0xFFFF),
	/// keeps the others, and returns the previous flags. Same flags word as the overload above (byte
	/// offset 24).
	/// </summary>
	internal unsafe static int SetStreamFlags(NativeInterop.ios_base* stream, int flags, int mask)
	{
		int* formatFlags = (int*)((byte*)stream + 24);
		int previous = *formatFlags;
		*formatFlags = (previous & ~mask) | (flags & mask & 0xFFFF);
		return previous;
	}
}
