// Stand-in declarations of C++ runtime / standard library types the native part uses by value: regex flag
// enums (values as in the native part's C++ standard library), iterators passed by value, a predicate and
// the tag types that tell constructor overloads apart.

using System.Runtime.InteropServices;

namespace NativeInterop
{
    /// <summary>Flags of regex NFA nodes (negated, greedy, final, longest match).</summary>
    [System.Flags]
    public enum _Node_flags : int
    {
        _Fl_none = 0x00,
        _Fl_negate = 0x01,
        _Fl_greedy = 0x02,
        _Fl_final = 0x04,
        _Fl_longest = 0x08,
    }

    /// <summary>
    /// List / tree iterators the native part passes by value (range erase). One 8-byte node pointer;
    /// the Init* routines write it through *(long*).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public unsafe struct TreeIterator { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public unsafe struct ListIterator { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public unsafe struct NodeListIterator { }

    /// <summary>Comparison predicate passed by value to RangesEqual (stateless).</summary>
    public unsafe struct Blob8Slot04 { }

    /// <summary>Compressed-pair constructor tag: first member from no arguments, second from the rest.</summary>
    public struct _Zero_then_variadic_args_t { }

    /// <summary>Compressed-pair constructor tag: first member from one argument, second from the rest.</summary>
    public struct _One_then_variadic_args_t { }

    /// <summary>Tuple constructor tag: one argument per element, taken as given.</summary>
    public struct _Exact_args_t { }
}

namespace NativeInterop.regex_constants
{
    /// <summary>Flags that steer a regex match or search and the formatting of its replacement.</summary>
    [System.Flags]
    public enum match_flag_type : int
    {
        match_default = 0x0000,
        match_not_bol = 0x0001,
        match_not_eol = 0x0002,
        match_not_bow = 0x0004,
        match_not_eow = 0x0008,
        match_any = 0x0010,
        match_not_null = 0x0020,
        match_continuous = 0x0040,
        match_prev_avail = 0x0100,
        format_default = 0x0000,
        format_sed = 0x0400,
        format_no_copy = 0x0800,
        format_first_only = 0x1000,
        _Match_not_null = 0x2000,
        _Skip_zero_length = 0x4000,
    }

    /// <summary>Regex syntax flags: the grammar to use and how to compile the pattern.</summary>
    [System.Flags]
    public enum syntax_option_type : int
    {
        ECMAScript = 0x01,
        basic = 0x02,
        extended = 0x04,
        awk = 0x08,
        grep = 0x10,
        egrep = 0x20,
        _Gmask = 0x3F,
        icase = 0x0100,
        nosubs = 0x0200,
        optimize = 0x0400,
        collate = 0x0800,
    }
}
