// Stand-in for the C++ runtime collation routines the native part calls (regex traits, char collation), with "C"-locale behaviour.

internal partial class Module1
{
	/// <summary>
	/// Compares [first1, last1) with [first2, last2) for collation. This stand-in always collates as
	/// the "C" locale does (the _Collvec is not read): bytes compared as unsigned char, then the shorter range
	/// first. Returns -1, 0 or 1.
	/// </summary>
	internal static unsafe int _Strcoll(sbyte* first1, sbyte* last1, sbyte* first2, sbyte* last2, _Collvec* collvec)
	{
		long length1 = last1 - first1;
		long length2 = last2 - first2;
		long common = length1 < length2 ? length1 : length2;
		byte* left = (byte*)first1;
		byte* right = (byte*)first2;
		for (long i = 0; i < common; i++)
		{
			if (left[i] != right[i])
			{
				return left[i] < right[i] ? -1 : 1;
			}
		}
		if (length1 == length2)
		{
			return 0;
		}
		return length1 < length2 ? -1 : 1;
	}

	/// <summary>
	/// Writes the collation key of [first2, last2) to [first1, last1) and returns the
	/// key length. In the "C" locale (the only one this stand-in knows; the _Collvec is not read) the key is
	/// the source itself: it is copied when it fits, and its length is returned either way, so a result larger
	/// than the destination tells the caller to retry with more room.
	/// </summary>
	internal static unsafe ulong _Strxfrm(sbyte* first1, sbyte* last1, sbyte* first2, sbyte* last2, _Collvec* collvec)
	{
		ulong needed = (ulong)(last2 - first2);
		ulong room = (ulong)(last1 - first1);
		if (needed <= room)
		{
			memmove(first1, first2, needed);
		}
		return needed;
	}
}
