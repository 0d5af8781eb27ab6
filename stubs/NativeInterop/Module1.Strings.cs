// Stand-in for the C++ standard library string and stream routines the native part calls (strings, filesystem paths, char buffers, streams, regex helpers).

using System;

internal partial class Module1
{
	// x64 string layout: 16 bytes at 0 holding either the inline buffer or the heap pointer, the size at
	// 16, the capacity (terminator not counted) at 24. The heap pointer is in use when the capacity
	// exceeds the inline capacity: 15 chars for a narrow string, 7 wchar_t for a wide string.

	private const ulong StringSmallCapacity = 15ul;
	private const ulong WStringSmallCapacity = 7ul;

	/// <summary>The largest wide-string length of the native part's C++ standard library on x64.</summary>
	private const ulong WStringMaxSize = 9223372036854775806ul;

	/// <summary>
	/// The string's characters (LeToBytePointer, M): the heap buffer in large mode, else the inline buffer.
	/// </summary>
	internal static unsafe sbyte* acus(NativeInterop.NyPointer* value)
	{
		if (*(ulong*)((byte*)value + 24) > StringSmallCapacity)
		{
			return *(sbyte**)value;
		}
		return (sbyte*)value;
	}

	/// <summary>acus under the name KeyBegin uses.</summary>
	internal static unsafe sbyte* GetBufferStart(NativeInterop.NyPointer* value)
	{
		return acus(value);
	}

	/// <summary>
	/// Releases a string (SelfCheckedAssignLe, M): frees a heap buffer and leaves the string empty in small
	/// mode. (acvg(void*) is the buffer deleter.)
	/// </summary>
	internal static unsafe void acvg(NativeInterop.KeyValue* value)
	{
		byte* s = (byte*)value;
		ulong capacity = *(ulong*)(s + 24);
		if (capacity > StringSmallCapacity)
		{
			StlDeallocate(*(void**)s, capacity + 1ul);
		}
		*(ulong*)(s + 16) = 0ul;
		*(ulong*)(s + 24) = StringSmallCapacity;
		s[0] = 0;
	}

	/// <summary>
	/// Moves a string's contents (SelfCheckedAssignLe, M, after acvg emptied target): target takes the
	/// source's buffer (inline bytes or heap pointer), size and capacity; the source is left empty in small
	/// mode.
	/// </summary>
	internal static unsafe void aeps(NativeInterop.KeyValue* target, NativeInterop.KeyValue* source)
	{
		Buffer.MemoryCopy(source, target, 32, 32);
		byte* s = (byte*)source;
		*(ulong*)(s + 16) = 0ul;
		*(ulong*)(s + 24) = StringSmallCapacity;
		s[0] = 0;
	}

	/// <summary>
	/// Hash of a string key (GetKeyHash): 64-bit FNV-1a over the string's bytes.
	/// </summary>
	internal static unsafe ulong HashKey(NativeInterop.KeyValue* _Keyval)
	{
		byte* data = (byte*)acus((NativeInterop.NyPointer*)_Keyval);
		ulong size = *(ulong*)((byte*)_Keyval + 16);
		ulong hash = 14695981039346656037ul;
		for (ulong i = 0; i < size; i++)
		{
			hash ^= data[i];
			hash *= 1099511628211ul;
		}
		return hash;
	}

	/// <summary>
	/// Replaces an owned char buffer (SetStringBuffer): stores the new buffer and frees the previous one.
	/// </summary>
	internal static unsafe void apks(NativeInterop.atx* text, sbyte* _Val)
	{
		sbyte* previous = *(sbyte**)text;
		*(sbyte**)text = _Val;
		if (previous != null && previous != _Val)
		{
			StlDeallocate(previous, 0ul);
		}
	}

	/// <summary>
	/// Destroys an owned char buffer (ClearStringBuffer): frees the buffer and leaves null.
	/// (apiw(ulong) is the deleter of bce.)
	/// </summary>
	internal static unsafe void apiw(NativeInterop.atx* text)
	{
		sbyte* buffer = *(sbyte**)text;
		*(sbyte**)text = null;
		StlDeallocate(buffer, 0ul);
	}

	/// <summary>
	/// New capacity of a growing wide string: the request rounded up to 8 wchar_t minus one, at least 1.5
	/// times the old capacity, at most WStringMaxSize.
	/// </summary>
	private static ulong WStringGrowth(ulong requested, ulong oldCapacity)
	{
		ulong masked = requested | WStringSmallCapacity;
		if (masked > WStringMaxSize)
		{
			return WStringMaxSize;
		}
		if (oldCapacity > WStringMaxSize - oldCapacity / 2ul)
		{
			return WStringMaxSize;
		}
		ulong geometric = oldCapacity + oldCapacity / 2ul;
		return masked < geometric ? geometric : masked;
	}

	/// <summary>
	/// Appends count wchar_t from source to a 32-byte x64 wide string; source may lie in the string itself
	/// (the old buffer is freed only after the copy).
	/// </summary>
	private static unsafe void WStringAppend(byte* target, char* source, ulong count)
	{
		ulong size = *(ulong*)(target + 16);
		ulong capacity = *(ulong*)(target + 24);
		if (count > WStringMaxSize - size)
		{
			throw new InvalidOperationException("string too long");
		}
		ulong newSize = size + count;
		char* data = capacity > WStringSmallCapacity ? *(char**)target : (char*)target;
		if (newSize <= capacity)
		{
			memmove(data + size, source, count * 2ul);
			data[newSize] = '\0';
			*(ulong*)(target + 16) = newSize;
			return;
		}
		ulong newCapacity = WStringGrowth(newSize, capacity);
		char* buffer = (char*)StlAllocate(newCapacity + 1ul, 2ul);
		memmove(buffer, data, size * 2ul);
		memmove(buffer + size, source, count * 2ul);
		buffer[newSize] = '\0';
		if (capacity > WStringSmallCapacity)
		{
			StlDeallocate(data, (capacity + 1ul) * 2ul);
		}
		*(char**)target = buffer;
		*(ulong*)(target + 16) = newSize;
		*(ulong*)(target + 24) = newCapacity;
	}

	/// <summary>
	/// Concatenates two paths (ConcatPath): the other path's text is appended to this path's text (a
	/// path is its wide string), with no separator.
	/// </summary>
	internal static unsafe void ConcatNativeBlock(NativeInterop.NativeBlock* self, NativeInterop.NativeBlock* other)
	{
		byte* source = (byte*)other;
		ulong otherCapacity = *(ulong*)(source + 24);
		char* otherData = otherCapacity > WStringSmallCapacity ? *(char**)source : (char*)source;
		WStringAppend((byte*)self, otherData, *(ulong*)(source + 16));
	}

	/// <summary>
	/// Appends another path as a further component (AppendPath). Its Windows rules (root names, root
	/// directories, separators) are not reproduced here.
	/// </summary>
	internal static unsafe void AppendNativeBlock(NativeInterop.NativeBlock* self, NativeInterop.NativeBlock* other)
	{
		throw new NotSupportedException("AppendNativeBlock");
	}

	/// <summary>
	/// Advances an iterator that reads characters from a stream buffer (ClearKeyIterator): needs the
	/// stream buffer's virtual call that consumes the current character.
	/// </summary>
	internal static unsafe void apgj(NativeInterop.ks* iterator)
	{
		throw new NotSupportedException("apgj");
	}

	/// <summary>
	/// Whether two stream-buffer character iterators are equal, i.e. both or neither at end of stream
	/// (KeyEquals, KeyNotEquals): needs the stream buffer's virtual call that peeks the current character.
	/// </summary>
	internal static unsafe bool apgo(NativeInterop.ks* _Left, NativeInterop.ks* _Right)
	{
		throw new NotSupportedException("apgo");
	}

	/// <summary>
	/// Sets the stream's format flags under a mask (SetStreamFlags(ios_base*), for fixed-point output):
	/// the same routine as the three-argument SetStreamFlags of Module1.CenterlinesAndLists. Returns the previous flags.
	/// </summary>
	internal static unsafe int aypp(NativeInterop.ios_base* _Iosbase, int flags, int mask)
	{
		return SetStreamFlags(_Iosbase, flags, mask);
	}

	/// <summary>
	/// Whether the chars from _First1 to _Last1 equal those from _First2 (RangesEqual with the second end,
	/// checks the lengths first): byte-wise equality; the predicate object is not read.
	/// </summary>
	internal static unsafe bool RangesEqual(sbyte* _First1, sbyte* _Last1, sbyte* _First2, NativeInterop.Blob8Slot04 _Pred)
	{
		for (sbyte* p = _First1; p < _Last1; p++, _First2++)
		{
			if (*p != *_First2)
			{
				return false;
			}
		}
		return true;
	}
}
