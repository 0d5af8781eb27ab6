internal partial class Module1 {
    /// <summary>
    /// Returns false as soon as the two ranges differ in length, so the overload only ever sees
    /// ranges of equal size. For example, [p, p+4) against [q, q+5) gives 4 != 5 and stops here.
    /// When the lengths match, only _First2 is passed on, because the equal length already fixes
    /// where the second range ends.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RangesEqual(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, NativeInterop.Blob8Slot04 _Pred) {
        if (_Last1 - _First1 != _Last2 - _First2) {
            return false;
        }
        // The byte-wise comparison is left to the overload.
        return RangesEqual(_First1, _Last1, _First2, _Pred);
    }
    internal static unsafe NativeInterop._Node_base** AsNodeBasePointer(NativeInterop._Node_base** _Arg) {
        return _Arg;
    }
    internal static unsafe sbyte** AsBytePointerPointer(sbyte** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Moves the bytes of [_First, _Last) to _Dest through MoveBytes and returns the address just
    /// past the last byte written, so a caller can keep copying from there. Copying 5 bytes to d
    /// returns d + 5, and an empty range returns _Dest itself.
    /// </summary>
    internal static unsafe sbyte* CopyRange(sbyte* _First, sbyte* _Last, sbyte* _Dest, NativeInterop.NxPointer* _Al) {
        MoveBytes(_First, _Last, _Dest);
        return _Dest + (_Last - _First);
    }
    internal static unsafe sbyte* ReadBytePointer2(sbyte** _It) {
        return *_It;
    }
    /// <summary>
    /// First link of a chain of serializers. Each link passes its first argument to the archive and
    /// hands the rest to the next, shorter link: this one writes a NamedValue, then TreeBranch,
    /// NodeChain, EntryList, SegmentList, SectionList, RecordList, BucketList, Pair and Body peel
    /// off the remainder. The 14 arguments therefore reach the archive strictly in parameter order,
    /// ending with two NamedPointers, and reordering any call changes the archive layout.
    /// </summary>
    internal static unsafe void SerializeLinkedTree(cereal.ArchiveBase* archive, cereal.NamedValue* head, cereal.NamedList* arg1, cereal.NamedPointer* arg2, cereal.NamedList* arg3, cereal.NamedList* arg4, cereal.ArchiveBody* arg5, cereal.NamedValue* arg6, cereal.NamedValue* arg7, cereal.ArchiveBody* arg8, cereal.NamedValue* arg9, cereal.NamedValue* arg10, cereal.ArchiveBody* arg11, cereal.NamedPointer* arg12, cereal.NamedPointer* arg13) {
        SerializeNamedValue(archive, head);
        SerializeTreeBranch(archive, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13);
    }
    internal static unsafe NativeInterop.RegexGroupState._Grp_t* AsGroupPointer(NativeInterop.RegexGroupState._Grp_t* _Arg) {
        return _Arg;
    }
    internal static unsafe NativeInterop.RegexCapture* AsCgcPointer(NativeInterop.RegexCapture* _Arg) {
        return _Arg;
    }
    internal static unsafe NativeInterop.RegexGroupState._Grp_t* AsGroupPointerCopy(NativeInterop.RegexGroupState._Grp_t* _Arg) {
        return _Arg;
    }
    internal static unsafe void CopyInt32(NativeInterop.Int32Allocator* allocator, uint* _Ptr, uint* value) {
        *_Ptr = *value;
    }
    /// <summary>
    /// Stores the new node pointer, which arrives as void** and is cast, and hands back the
    /// previous pointer untouched so the caller can dispose of it or reuse it.
    /// </summary>
    internal static unsafe NativeInterop._Node_assert* ExchangeNodePointer(NativeInterop._Node_assert** _Val, void** _New_val) {
        NativeInterop._Node_assert* old = *_Val;
        *_Val = (NativeInterop._Node_assert*)*_New_val;
        return old;
    }
    internal static unsafe NativeInterop._Node_type* AsNodeTypePointer(NativeInterop._Node_type* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Stores _Ptr in the first pointer-sized slot of holder and returns holder so the call can be
    /// chained.
    /// </summary>
    internal static unsafe NativeInterop.NodeAssertHolder* AssignNodePointer(NativeInterop.NodeAssertHolder* holder, NativeInterop._Node_assert* _Ptr) {
        *(NativeInterop._Node_assert**)holder = _Ptr;
        return holder;
    }
    /// <summary>
    /// Dereferences both byte pointers and subtracts them, giving a byte count. If *_First is p and
    /// *_Last is p + 12 the result is 12, and it is negative when the two are reversed.
    /// </summary>
    internal static unsafe long PointerDifference(sbyte** _First, sbyte** _Last) {
        return *_Last - *_First;
    }
    /// <summary>
    /// Offsets the pointer held in the slot by _Off bytes without changing the slot itself. The
    /// caller has to store the result to move the iterator.
    /// </summary>
    internal static unsafe sbyte* OffsetPointer(sbyte** _It, long _Off) {
        return *_It + _Off;
    }
    /// <summary>
    /// Second link of the serializer chain: writes one NamedList, then forwards the remaining 12
    /// arguments to SerializeNodeChain.
    /// </summary>
    internal static unsafe void SerializeTreeBranch(cereal.ArchiveBase* archive, cereal.NamedList* head, cereal.NamedPointer* arg1, cereal.NamedList* arg2, cereal.NamedList* arg3, cereal.ArchiveBody* arg4, cereal.NamedValue* arg5, cereal.NamedValue* arg6, cereal.ArchiveBody* arg7, cereal.NamedValue* arg8, cereal.NamedValue* arg9, cereal.ArchiveBody* arg10, cereal.NamedPointer* arg11, cereal.NamedPointer* arg12) {
        SerializeNamedList(archive, head);
        SerializeNodeChain(archive, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12);
    }
    internal static unsafe NativeInterop.NodeDescriptor** AsChdPointer(NativeInterop.NodeDescriptor** _Val) {
        return _Val;
    }
    /// <summary>
    /// Copies the pointer held at *source into the first slot of pair. The tag argument only
    /// selects this overload, and its value is not read.
    /// </summary>
    internal static unsafe NativeInterop.NodeAssertPair* InitNodeFromPointer(NativeInterop.NodeAssertPair* pair, NativeInterop._Zero_then_variadic_args_t tag, NativeInterop._Node_assert** source) {
        *(NativeInterop._Node_assert**)pair = *source;
        return pair;
    }
    internal static unsafe sbyte* AsBytePointer(sbyte* _Arg) {
        return _Arg;
    }
    internal static unsafe void CopyByte(NativeInterop.NxPointer* allocator, sbyte* _Ptr, sbyte* value) {
        *_Ptr = *value;
    }
    /// <summary>
    /// Writes the leading NamedPointer, then passes the remaining eleven items to
    /// SerializeEntryList.
    /// </summary>
    internal static unsafe void SerializeNodeChain(cereal.ArchiveBase* archive, cereal.NamedPointer* head, cereal.NamedList* arg1, cereal.NamedList* arg2, cereal.ArchiveBody* arg3, cereal.NamedValue* arg4, cereal.NamedValue* arg5, cereal.ArchiveBody* arg6, cereal.NamedValue* arg7, cereal.NamedValue* arg8, cereal.ArchiveBody* arg9, cereal.NamedPointer* arg10, cereal.NamedPointer* arg11) {
        SerializeNamedPointer(archive, head);
        SerializeEntryList(archive, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11);
    }
    internal static unsafe NativeInterop._Node_assert** AsNodeAssertPointer(NativeInterop._Node_assert** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Writes a NamedList and forwards ten items to SerializeSegmentList.
    /// </summary>
    internal static unsafe void SerializeEntryList(cereal.ArchiveBase* archive, cereal.NamedList* head, cereal.NamedList* arg1, cereal.ArchiveBody* arg2, cereal.NamedValue* arg3, cereal.NamedValue* arg4, cereal.ArchiveBody* arg5, cereal.NamedValue* arg6, cereal.NamedValue* arg7, cereal.ArchiveBody* arg8, cereal.NamedPointer* arg9, cereal.NamedPointer* arg10) {
        SerializeNamedList(archive, head);
        SerializeSegmentList(archive, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
    }
    internal static unsafe sbyte** AsBytePointerPointerCopy(sbyte** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Writes a NamedList and forwards nine items to SerializeSectionList.
    /// </summary>
    internal static unsafe void SerializeSegmentList(cereal.ArchiveBase* archive, cereal.NamedList* head, cereal.ArchiveBody* arg1, cereal.NamedValue* arg2, cereal.NamedValue* arg3, cereal.ArchiveBody* arg4, cereal.NamedValue* arg5, cereal.NamedValue* arg6, cereal.ArchiveBody* arg7, cereal.NamedPointer* arg8, cereal.NamedPointer* arg9) {
        SerializeNamedList(archive, head);
        SerializeSectionList(archive, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
    }
    /// <summary>
    /// Same contract as CopyRange, but the bytes are moved with MoveBytesForward. The return value
    /// is still _Dest plus the length of the source range.
    /// </summary>
    internal static unsafe sbyte* CopyRangeForward(sbyte* _First, sbyte* _Last, sbyte* _Dest, NativeInterop.NxPointer* _Al) {
        MoveBytesForward(_First, _Last, _Dest);
        return _Dest + (_Last - _First);
    }
    internal static unsafe sbyte* ReadBytePointerValue(sbyte** _It) {
        return *_It;
    }
    /// <summary>
    /// Writes an ArchiveBody and forwards eight items to SerializeRecordList.
    /// </summary>
    internal static unsafe void SerializeSectionList(cereal.ArchiveBase* archive, cereal.ArchiveBody* head, cereal.NamedValue* arg1, cereal.NamedValue* arg2, cereal.ArchiveBody* arg3, cereal.NamedValue* arg4, cereal.NamedValue* arg5, cereal.ArchiveBody* arg6, cereal.NamedPointer* arg7, cereal.NamedPointer* arg8) {
        SerializeArchiveBody(archive, head);
        SerializeRecordList(archive, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
    }
    /// <summary>
    /// Writes a NamedValue and forwards seven items to SerializeBucketList.
    /// </summary>
    internal static unsafe void SerializeRecordList(cereal.ArchiveBase* archive, cereal.NamedValue* head, cereal.NamedValue* arg1, cereal.ArchiveBody* arg2, cereal.NamedValue* arg3, cereal.NamedValue* arg4, cereal.ArchiveBody* arg5, cereal.NamedPointer* arg6, cereal.NamedPointer* arg7) {
        SerializeNamedValue(archive, head);
        SerializeBucketList(archive, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
    }
    internal static unsafe sbyte* AsBytePointerCopy(sbyte* _Arg) {
        return _Arg;
    }
    internal static unsafe void CopyByteForward(NativeInterop.NxPointer* allocator, sbyte* _Ptr, sbyte* value) {
        *_Ptr = *value;
    }
    /// <summary>
    /// Writes a NamedValue and an ArchiveBody itself, then hands the last five items to
    /// SerializePair.
    /// </summary>
    internal static unsafe void SerializeBucketList(cereal.ArchiveBase* archive, cereal.NamedValue* head, cereal.ArchiveBody* arg1, cereal.NamedValue* arg2, cereal.NamedValue* arg3, cereal.ArchiveBody* arg4, cereal.NamedPointer* arg5, cereal.NamedPointer* arg6) {
        SerializeNamedValue(archive, head);
        SerializeArchiveBody(archive, arg1);
        SerializePair(archive, arg2, arg3, arg4, arg5, arg6);
    }
    /// <summary>
    /// Entry point for a shorter sequence: one ArchiveBody followed by the five items that
    /// SerializePair writes.
    /// </summary>
    internal static unsafe void SerializeSubList(cereal.ArchiveBase* archive, cereal.ArchiveBody* head, cereal.NamedValue* arg1, cereal.NamedValue* arg2, cereal.ArchiveBody* arg3, cereal.NamedPointer* arg4, cereal.NamedPointer* arg5) {
        SerializeArchiveBody(archive, head);
        SerializePair(archive, arg1, arg2, arg3, arg4, arg5);
    }
    /// <summary>
    /// Writes two NamedValues, then SerializeBody writes a body and two pointers. Every chain above
    /// therefore ends with the same ArchiveBody, NamedPointer, NamedPointer tail.
    /// </summary>
    internal static unsafe void SerializePair(cereal.ArchiveBase* archive, cereal.NamedValue* head, cereal.NamedValue* arg1, cereal.ArchiveBody* arg2, cereal.NamedPointer* arg3, cereal.NamedPointer* arg4) {
        SerializeNamedValue(archive, head);
        SerializeNamedValue(archive, arg1);
        SerializeBody(archive, arg2, arg3, arg4);
    }
    /// <summary>
    /// Writes one NamedValue, then the shared body-and-two-pointers tail through SerializeBody.
    /// </summary>
    internal static unsafe void SerializeHeadAndBody(cereal.ArchiveBase* archive, cereal.NamedValue* head, cereal.ArchiveBody* arg1, cereal.NamedPointer* arg2, cereal.NamedPointer* arg3) {
        SerializeNamedValue(archive, head);
        SerializeBody(archive, arg1, arg2, arg3);
    }
    /// <summary>
    /// Last link of every chain: writes the body first, then the two NamedPointers in argument
    /// order.
    /// </summary>
    internal static unsafe void SerializeBody(cereal.ArchiveBase* archive, cereal.ArchiveBody* head, cereal.NamedPointer* arg1, cereal.NamedPointer* arg2) {
        SerializeArchiveBody(archive, head);
        SerializeNamedPointer(archive, arg1);
        SerializeNamedPointer(archive, arg2);
    }
    /// <summary>
    /// Same value as sbyte.MaxValue.
    /// </summary>
    internal static sbyte MaxSByteValue() {
        return 127;
    }
    /// <summary>
    /// Converts one character to its digit value in the given base, or returns -1 if the character
    /// is not a digit in that base. Base 8 accepts only '0'..'7'. Every other base accepts
    /// '0'..'9', and base 16 also accepts 'a'..'f' and 'A'..'F'.
    /// </summary>
    internal static unsafe int ParseDigit(NativeInterop.RegexTraits* traits, sbyte _Ch, int _Base) {
        // Octal is handled on its own so that '8' and '9' return -1 instead of falling into the
        // decimal test below.
        if (_Base == 8) {
            if (_Ch >= 48 && _Ch <= 55) {
                return _Ch - 48;
            }
            return -1;
        }
        // Reached for any base other than 8, so '0'..'9' map to 0..9 whether the base is 10, 16 or
        // anything else. For example, '7' (55) gives 55 - 48 = 7.
        if (_Ch >= 48 && _Ch <= 57) {
            return _Ch - 48;
        }
        // Letters count as digits only in base 16; in base 10, 'a' falls through to -1.
        if (_Base == 16) {
            // Lowercase a..f: subtracting 87 maps 'a' (97) to 10 and 'f' (102) to 15.
            if (_Ch >= 97 && _Ch <= 102) {
                return _Ch - 87;
            }
            // Uppercase A..F: subtracting 55 maps 'A' (65) to 10 and 'F' (70) to 15.
            if (_Ch >= 65 && _Ch <= 70) {
                return _Ch - 55;
            }
        }
        // Any character not matched above, including letters beyond 'f' in base 16, yields -1, so
        // callers can detect failure with a single comparison.
        return -1;
    }
    /// <summary>
    /// Same value as byte.MaxValue.
    /// </summary>
    internal static byte MaxByteValue() {
        return 255;
    }
    /// <summary>
    /// Exclusive-or: a bit is set in the result when it is set in exactly one operand, so applying
    /// the same _Right twice restores _Left. For example, 0b0110 ^ 0b0011 gives 0b0101.
    /// </summary>
    internal static NativeInterop._Node_flags CombineNodeFlagsXor(NativeInterop._Node_flags _Left, NativeInterop._Node_flags _Right) {
        return _Left ^ _Right;
    }
    /// <summary>
    /// In-place form of CombineNodeFlagsXor: flips every bit of *_Left that is set in _Right and
    /// returns _Left for chaining.
    /// </summary>
    internal static unsafe NativeInterop._Node_flags* ToggleNodeFlags(NativeInterop._Node_flags* _Left, NativeInterop._Node_flags _Right) {
        *_Left = *_Left ^ _Right;
        return _Left;
    }
    /// <summary>
    /// The iterator's single 8-byte slot receives the start of the source buffer.
    /// </summary>
    internal static unsafe NativeInterop.CharIterator* KeyBegin(NativeInterop.KeyValue* source, NativeInterop.CharIterator* result) {
        *(long*)result = (long)GetBufferStart((NativeInterop.NyPointer*)source);
        return result;
    }
    /// <summary>
    /// Stores pointer in the iterator's first slot and returns the iterator, so it can be used
    /// directly in an expression.
    /// </summary>
    internal static unsafe NativeInterop.CharIterator* InitFromPointer(NativeInterop.CharIterator* iterator, sbyte* pointer, NativeInterop._Container_base0* container) {
        *(sbyte**)iterator = pointer;
        return iterator;
    }
    internal static unsafe sbyte* AsPointerCopy(sbyte* _Ptr) {
        return _Ptr;
    }
    /// <summary>
    /// Reads back the raw byte pointer that InitIteratorFromPointer stored in the iterator's first
    /// slot.
    /// </summary>
    internal static unsafe sbyte* ReadPointerValue(NativeInterop.StringIterator* iterator) {
        return *(sbyte**)iterator;
    }
    /// <summary>
    /// Union of the flag bits; AddNodeFlags is the in-place form.
    /// </summary>
    internal static NativeInterop._Node_flags CombineNodeFlags(NativeInterop._Node_flags _Left, NativeInterop._Node_flags _Right) {
        return _Left | _Right;
    }
    internal static unsafe NativeInterop._Node_flags* AddNodeFlags(NativeInterop._Node_flags* _Left, NativeInterop._Node_flags _Right) {
        *_Left = *_Left | _Right;
        return _Left;
    }
    /// <summary>
    /// Keeps only the bits set in both operands, so a nonzero result shows that some flag of _Right
    /// is present in _Left.
    /// </summary>
    internal static NativeInterop._Node_flags IntersectNodeFlags(NativeInterop._Node_flags _Left, NativeInterop._Node_flags _Right) {
        return _Left & _Right;
    }
    internal static NativeInterop.regex_constants.match_flag_type CombineMatchFlags(NativeInterop.regex_constants.match_flag_type _Left, NativeInterop.regex_constants.match_flag_type _Right) {
        return _Left | _Right;
    }
    /// <summary>
    /// In-place union that returns _Left, so several additions can be chained.
    /// </summary>
    internal static unsafe NativeInterop.regex_constants.match_flag_type* AddMatchFlags(NativeInterop.regex_constants.match_flag_type* _Left, NativeInterop.regex_constants.match_flag_type _Right) {
        *_Left = *_Left | _Right;
        return _Left;
    }
    /// <summary>
    /// Bitwise complement. Passing the result to MaskMatchFlags clears flags: masking 0b1011 with
    /// ~0b0010 leaves 0b1001.
    /// </summary>
    internal static NativeInterop.regex_constants.match_flag_type InvertMatchFlags(NativeInterop.regex_constants.match_flag_type _Left) {
        return ~_Left;
    }
    /// <summary>
    /// In-place intersection: every bit of *_Left that is not set in _Right is cleared.
    /// </summary>
    internal static unsafe NativeInterop.regex_constants.match_flag_type* MaskMatchFlags(NativeInterop.regex_constants.match_flag_type* _Left, NativeInterop.regex_constants.match_flag_type _Right) {
        *_Left = *_Left & _Right;
        return _Left;
    }
    /// <summary>
    /// The result is nonzero only when the two option sets share a bit, which is how a single
    /// option is tested for.
    /// </summary>
    internal static NativeInterop.regex_constants.syntax_option_type IntersectSyntaxOptions(NativeInterop.regex_constants.syntax_option_type _Left, NativeInterop.regex_constants.syntax_option_type _Right) {
        return _Left & _Right;
    }
    /// <summary>
    /// Treats the stored pointer as a 64-bit integer and adds 1, so the iterator moves forward
    /// exactly one byte: a position of 0x1000 becomes 0x1001. The value is advanced
    /// unconditionally, so the caller keeps the iterator within its range.
    /// </summary>
    internal static unsafe NativeInterop.StringIterator* IncrementIterator(NativeInterop.StringIterator* iterator) {
        *(long*)iterator = *(long*)iterator + 1L;
        return iterator;
    }
    internal static unsafe void NoOpIteratorAssign(NativeInterop.StringIterator* iterator, NativeInterop.StringIterator* _Right) {
    }
    /// <summary>
    /// Two iterators are equal when the first 8 bytes of each, the address they hold, match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(NativeInterop.StringIterator* iterator, NativeInterop.StringIterator* _Right) {
        return *(long*)iterator == *(long*)_Right;
    }
    /// <summary>
    /// Exact negation of IteratorEquals, comparing the same 8-byte slots.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(NativeInterop.StringIterator* iterator, NativeInterop.StringIterator* _Right) {
        return *(long*)iterator != *(long*)_Right;
    }
    internal static NativeInterop.regex_constants.match_flag_type IntersectMatchFlags(NativeInterop.regex_constants.match_flag_type _Left, NativeInterop.regex_constants.match_flag_type _Right) {
        return _Left & _Right;
    }
    internal static unsafe int CompareCollated(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, _Collvec* _Vector) {
        return _Strcoll(_First1, _Last1, _First2, _Last2, _Vector);
    }
    internal static unsafe ulong TransformCollated(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, _Collvec* _Vector) {
        return _Strxfrm(_First1, _Last1, _First2, _Last2, _Vector);
    }
    /// <summary>
    /// Stores _Parg as the iterator position; ReadPointerValue returns exactly this pointer.
    /// </summary>
    internal static unsafe NativeInterop.StringIterator* InitIteratorFromPointer(NativeInterop.StringIterator* iterator, sbyte* _Parg, NativeInterop._Container_base0* _Pstring) {
        *(sbyte**)iterator = _Parg;
        return iterator;
    }
    internal static unsafe sbyte* ReadPointerPointerValue(sbyte** _Val) {
        return *_Val;
    }
    internal static unsafe void NoOpRangeAssign(sbyte** _First, sbyte** _Last) {
    }
    /// <summary>
    /// Writes zero into the iterator slot, leaving it holding a null position. Two reset iterators
    /// compare equal under IteratorEquals.
    /// </summary>
    internal static unsafe NativeInterop.StringIterator* ResetIterator(NativeInterop.StringIterator* iterator) {
        *(long*)iterator = 0L;
        return iterator;
    }
    /// <summary>
    /// Defined as the negation of MarkProfileEquals, so the two methods can never disagree.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MarkProfileNotEquals(Core.SDS2.SDS2MarkProfile* profile, Core.SDS2.SDS2MarkProfile* other) {
        return !MarkProfileEquals(profile, other);
    }
    /// <summary>
    /// Passes the first double stored in the profile to Core.UnitConversion.InchesToMillimeters and
    /// returns the converted value; the profile itself is not modified.
    /// </summary>
    internal static unsafe double ProfileWidthInMillimeters(Core.SDS2.SDS2MarkProfile* profile) {
        return Core.UnitConversion.InchesToMillimeters(*(double*)profile);
    }
    /// <summary>
    /// Writes two NamedValues itself, then SaveArchiveTriple handles the remaining three, so all
    /// five reach the archive in argument order.
    /// </summary>
    internal static unsafe void SerializeQuadNodes(cereal.ArchiveBase* archive, cereal.NamedValue* head, cereal.NamedValue* arg1, cereal.NamedValue* arg2, cereal.NamedValue* arg3, cereal.NamedValue* arg4) {
        SerializeNamedValue(archive, head);
        SerializeNamedValue(archive, arg1);
        SaveArchiveTriple(archive, arg2, arg3, arg4);
    }
    /// <summary>
    /// Like SerializeQuadNodes, but with one fewer leading NamedValue before the triple.
    /// </summary>
    internal static unsafe void SerializeTripleNodes(cereal.ArchiveBase* archive, cereal.NamedValue* head, cereal.NamedValue* arg1, cereal.NamedValue* arg2, cereal.NamedValue* arg3) {
        SerializeNamedValue(archive, head);
        SaveArchiveTriple(archive, arg1, arg2, arg3);
    }
    /// <summary>
    /// Reads the entity pointer from the handle's first slot; no AcquireTransient call is made
    /// here.
    /// </summary>
    internal static unsafe Geom_Line* GetLinePointer(opencascade.NativeHandle002* handle) {
        return *(Geom_Line**)handle;
    }
    internal static unsafe opencascade.NullHandlePd* AsHandlePointer(opencascade.NativeHandle002* handle) {
        return (opencascade.NullHandlePd*)handle;
    }
    /// <summary>
    /// Stores thePtr in the handle and calls AcquireTransient on it only when it is non-null. A
    /// null thePtr leaves an empty handle and makes no call.
    /// </summary>
    internal static unsafe opencascade.NativeHandle002* AssignLineHandle(opencascade.NativeHandle002* handle, Geom_Line* thePtr) {
        *(Geom_Line**)handle = thePtr;
        if (thePtr != null) {
            AcquireTransient((Standard_Transient*)thePtr);
        }
        return handle;
    }
    internal static unsafe Core.SDS2.SDS2Mark* AsMarkPointer(Core.SDS2.SDS2Mark* _Arg) {
        return _Arg;
    }
    internal static unsafe NativeInterop.FaceHolder* AsFacePointer(NativeInterop.FaceHolder* _Arg) {
        return _Arg;
    }
    internal static unsafe NativeInterop.HoleHolder* AsHolePointer(NativeInterop.HoleHolder* _Arg) {
        return _Arg;
    }
    internal static unsafe cereal.ArchiveNode* AsArchiveNodePointer(cereal.ArchiveNode* _Arg) {
        return _Arg;
    }
    internal static unsafe cereal.ArchiveFace* AsArchiveFacePointer(cereal.ArchiveFace* _Arg) {
        return _Arg;
    }
    internal static unsafe cereal.ArchiveHole* AsArchiveHolePointer(cereal.ArchiveHole* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Writes a node and a body, then a face, a hole and a NamedList through SerializeFaceAndHole:
    /// five items in argument order.
    /// </summary>
    internal static unsafe void SerializeMarkTree(cereal.ArchiveBase* archive, cereal.ArchiveNode* head, cereal.ArchiveBody* arg1, cereal.ArchiveFace* arg2, cereal.ArchiveHole* arg3, cereal.NamedList* arg4) {
        SerializeArchiveNode(archive, head);
        SerializeArchiveBody(archive, arg1);
        SerializeFaceAndHole(archive, arg2, arg3, arg4);
    }
    /// <summary>
    /// The same tail as SerializeMarkTree without the leading node: body, face, hole, list.
    /// </summary>
    internal static unsafe void SerializeFaceHoles(cereal.ArchiveBase* archive, cereal.ArchiveBody* head, cereal.ArchiveFace* arg1, cereal.ArchiveHole* arg2, cereal.NamedList* arg3) {
        SerializeArchiveBody(archive, head);
        SerializeFaceAndHole(archive, arg1, arg2, arg3);
    }
    internal static unsafe void SaveArchiveNode(cereal.XMLOutputArchive* archive, cereal.ArchiveNode* node) {
    }
    internal static unsafe void SaveArchiveNodeTail(cereal.XMLOutputArchive* archive, cereal.ArchiveNode* node) {
    }
    internal static unsafe void LoadArchiveNode(cereal.XMLInputArchive* archive, cereal.ArchiveNode* node) {
    }
    internal static unsafe void LoadArchiveNodeTail(cereal.XMLInputArchive* archive, cereal.ArchiveNode* node) {
    }
    /// <summary>
    /// Writes the face, then the hole, then the list; SerializeHoleAndTail reuses the last two
    /// steps.
    /// </summary>
    internal static unsafe void SerializeFaceAndHole(cereal.ArchiveBase* archive, cereal.ArchiveFace* head, cereal.ArchiveHole* arg1, cereal.NamedList* arg2) {
        SerializeArchiveFace(archive, head);
        SerializeArchiveHole(archive, arg1);
        SerializeNamedList(archive, arg2);
    }
    internal static unsafe void SerializeHoleAndTail(cereal.ArchiveBase* archive, cereal.ArchiveHole* head, cereal.NamedList* arg1) {
        SerializeArchiveHole(archive, head);
        SerializeNamedList(archive, arg1);
    }
    internal static unsafe void SaveArchiveFace(cereal.XMLOutputArchive* archive, cereal.ArchiveFace* face) {
    }
    internal static unsafe void SaveArchiveFaceTail(cereal.XMLOutputArchive* archive, cereal.ArchiveFace* face) {
    }
    internal static unsafe void LoadArchiveFace(cereal.XMLInputArchive* archive, cereal.ArchiveFace* face) {
    }
    internal static unsafe void LoadArchiveFaceTail(cereal.XMLInputArchive* archive, cereal.ArchiveFace* face) {
    }
    internal static unsafe void SaveArchiveHole(cereal.XMLOutputArchive* archive, cereal.ArchiveHole* hole) {
    }
    internal static unsafe void SaveArchiveHoleTail(cereal.XMLOutputArchive* archive, cereal.ArchiveHole* hole) {
    }
    internal static unsafe void LoadArchiveHole(cereal.XMLInputArchive* archive, cereal.ArchiveHole* hole) {
    }
    internal static unsafe void LoadArchiveHoleTail(cereal.XMLInputArchive* archive, cereal.ArchiveHole* hole) {
    }
    /// <summary>
    /// Opens an output node and calls SaveMarkVersion; the mark's fields are written separately
    /// through SaveMarkData.
    /// </summary>
    internal static unsafe void SaveMark(cereal.XMLOutputArchive* ar, Core.SDS2.SDS2Mark* mark) {
        BeginOutputNode(ar);
        SaveMarkVersion(ar);
    }
    /// <summary>
    /// Only opens the input node; the matching EndInputNode call is in LoadMarkTail.
    /// </summary>
    internal static unsafe void LoadMark(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Mark* mark) {
        BeginInputNode(ar);
    }
    internal static unsafe void LoadMarkTail(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Mark* mark) {
        EndInputNode(ar);
    }
    /// <summary>
    /// Forwards to LoadMarkFields with the mark first and the archive second, the reverse of this
    /// method's parameter order.
    /// </summary>
    internal static unsafe void LoadMarkData(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Mark* t) {
        LoadMarkFields(t, ar);
    }
    /// <summary>
    /// As on the load side, SaveMarkFields takes the mark before the archive.
    /// </summary>
    internal static unsafe void SaveMarkData(cereal.XMLOutputArchive* ar, Core.SDS2.SDS2Mark* t) {
        SaveMarkFields(t, ar);
    }
    /// <summary>
    /// Same shape as SaveMark for a face holder: opens an output node, then calls SaveFaceVersion.
    /// </summary>
    internal static unsafe void SaveFace(cereal.XMLOutputArchive* ar, NativeInterop.FaceHolder* face) {
        BeginOutputNode(ar);
        SaveFaceVersion(ar);
    }
    /// <summary>
    /// Opens the input node that LoadFaceTail closes with EndInputNode.
    /// </summary>
    internal static unsafe void LoadFace(cereal.XMLInputArchive* ar, NativeInterop.FaceHolder* face) {
        BeginInputNode(ar);
    }
    internal static unsafe void LoadFaceTail(cereal.XMLInputArchive* ar, NativeInterop.FaceHolder* face) {
        EndInputNode(ar);
    }
    /// <summary>
    /// Same pattern for holes: BeginOutputNode followed by SaveHoleVersion.
    /// </summary>
    internal static unsafe void SaveHole(cereal.XMLOutputArchive* ar, NativeInterop.HoleHolder* hole) {
        BeginOutputNode(ar);
        SaveHoleVersion(ar);
    }
    /// <summary>
    /// LoadHoleTail closes the node opened here.
    /// </summary>
    internal static unsafe void LoadHole(cereal.XMLInputArchive* ar, NativeInterop.HoleHolder* hole) {
        BeginInputNode(ar);
    }
    internal static unsafe void LoadHoleTail(cereal.XMLInputArchive* ar, NativeInterop.HoleHolder* hole) {
        EndInputNode(ar);
    }
    /// <summary>
    /// The holder's first slot is the face pointer itself, and it is read as stored.
    /// </summary>
    internal static unsafe Core.SDS2.SDS2Face* GetFaceFromPointer(NativeInterop.FaceHolder* holder) {
        return *(Core.SDS2.SDS2Face**)holder;
    }
    internal static unsafe Core.SDS2.SDS2Hole* GetHoleFromPointer(NativeInterop.HoleHolder* holder) {
        return *(Core.SDS2.SDS2Hole**)holder;
    }
    internal static unsafe Core.SDS2.SDS2Hole* GetHoleFromPointerCopy(NativeInterop.HoleHolder* holder) {
        return *(Core.SDS2.SDS2Hole**)holder;
    }
    internal static unsafe void NoOpFaceAssign(NativeInterop.FaceHolder* holder, Core.SDS2.SDS2Face* first, Core.SDS2.SDS2Face* last) {
    }
    internal static unsafe Core.SDS2.SDS2Face* AsFacePointerCopy(Core.SDS2.SDS2Face* _Arg) {
        return _Arg;
    }
    internal static unsafe Core.SDS2.SDS2Hole* AsHolePointerCopy(Core.SDS2.SDS2Hole* _Ptr) {
        return _Ptr;
    }
    internal static unsafe void NoOpHoleAssign(NativeInterop.HoleHolder* holder, Core.SDS2.SDS2Hole* first, Core.SDS2.SDS2Hole* last) {
    }
    internal static unsafe Core.SDS2.SDS2Hole* AsHolePointerValue(Core.SDS2.SDS2Hole* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Per-face save: opens a node and calls SaveSdsFaceVersion; the field data goes through
    /// SaveSdsFaceData.
    /// </summary>
    internal static unsafe void SaveSdsFace(cereal.XMLOutputArchive* ar, Core.SDS2.SDS2Face* face) {
        BeginOutputNode(ar);
        SaveSdsFaceVersion(ar);
    }
    /// <summary>
    /// Opens the node whose matching EndInputNode call is in LoadSdsFaceTail.
    /// </summary>
    internal static unsafe void LoadSdsFace(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Face* face) {
        BeginInputNode(ar);
    }
    internal static unsafe void LoadSdsFaceTail(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Face* face) {
        EndInputNode(ar);
    }
    /// <summary>
    /// The argument order to LoadFaceFields is swapped: face first, archive second.
    /// </summary>
    internal static unsafe void LoadSdsFaceData(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Face* t) {
        LoadFaceFields(t, ar);
    }
    internal static unsafe void SaveSdsFaceData(cereal.XMLOutputArchive* ar, Core.SDS2.SDS2Face* t) {
        SaveFaceFields(t, ar);
    }
    /// <summary>
    /// Opens an output node for a hole and calls SaveSdsHoleVersion; the hole's fields follow
    /// through SaveSdsHoleData.
    /// </summary>
    internal static unsafe void SaveSdsHole(cereal.XMLOutputArchive* ar, Core.SDS2.SDS2Hole* hole) {
        BeginOutputNode(ar);
        SaveSdsHoleVersion(ar);
    }
    /// <summary>
    /// Paired with LoadSdsHoleTail, which calls EndInputNode.
    /// </summary>
    internal static unsafe void LoadSdsHole(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Hole* hole) {
        BeginInputNode(ar);
    }
    internal static unsafe void LoadSdsHoleTail(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Hole* hole) {
        EndInputNode(ar);
    }
    internal static unsafe Core.SDS2.SDS2Hole* ReadSdsHolePointer(Core.SDS2.SDS2Hole** _It) {
        return *_It;
    }
    /// <summary>
    /// Here too the hole comes before the archive in the forwarded call.
    /// </summary>
    internal static unsafe void LoadSdsHoleData(cereal.XMLInputArchive* ar, Core.SDS2.SDS2Hole* t) {
        LoadHoleFields(t, ar);
    }
    internal static unsafe void SaveSdsHoleData(cereal.XMLOutputArchive* ar, Core.SDS2.SDS2Hole* t) {
        SaveHoleFields(t, ar);
    }
    internal static unsafe Core.SDS2.SDS2Hole* AsSdsHolePointer(Core.SDS2.SDS2Hole* _Arg) {
        return _Arg;
    }
    internal static unsafe Core.SDS2.SDS2Hole* AsSdsHolePointerCopy(Core.SDS2.SDS2Hole* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Builds a copy of source at _Ptr through ConstructSdsHole, so _Ptr must point at storage
    /// large enough for an SDS2Hole.
    /// </summary>
    internal static unsafe void CopySdsHole(NativeInterop.SerialBuffer* buffer, Core.SDS2.SDS2Hole* _Ptr, Core.SDS2.SDS2Hole* source) {
        ConstructSdsHole(_Ptr, source);
    }
    internal static unsafe Core.SDS2.SDS2CutProfile* GetCutProfileFromPointer(NativeInterop.CutProfileList* list) {
        return *(Core.SDS2.SDS2CutProfile**)list;
    }
    /// <summary>
    /// The quantity is the first int in the merger. SetMergerQuantity writes the same slot, so a
    /// set followed by a get returns the value written.
    /// </summary>
    internal static unsafe int GetMergerQuantity(Core.SDS2.SDS2MaterialAnalysisMerger* merger) {
        return *(int*)merger;
    }
    internal static unsafe void SetMergerQuantity(Core.SDS2.SDS2MaterialAnalysisMerger* merger, int quantity) {
        *(int*)merger = quantity;
    }
    internal static unsafe NativeInterop._Nontrivial_dummy_type* AsDummyTypePointer(NativeInterop._Nontrivial_dummy_type* value) {
        return value;
    }
    /// <summary>
    /// Reinterprets the pair as the map it starts with and empties that map through
    /// ClearMaterialMap.
    /// </summary>
    internal static unsafe void ClearMapNode(NativeInterop.CompressedPair* pair) {
        ClearMaterialMap((NativeInterop.RangeBase*)pair);
    }
    /// <summary>
    /// Reads the tolerance from the comparer's first double, set by SetToleranceValue, and treats
    /// both endPt addresses as gp_Pnt. The test is inclusive: with a tolerance of 0.5, points
    /// exactly 0.5 apart count as the same and points 0.5001 apart do not. A zero tolerance matches
    /// only points at distance 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PointsWithinTolerance(PointMerger.ToleranceComparer* comparer, PointMerger.endPt* p1, PointMerger.endPt* p2) {
        double tolerance = *(double*)comparer;
        return PointDistance((gp_Pnt*)p1, (gp_Pnt*)p2) <= tolerance;
    }
    /// <summary>
    /// Copies the tolerance into the comparer's first double, the slot PointsWithinTolerance reads,
    /// and returns the comparer for chaining.
    /// </summary>
    internal static unsafe PointMerger.ToleranceComparer* SetToleranceValue(PointMerger.ToleranceComparer* comparer, double* tolerance) {
        *(double*)comparer = *tolerance;
        return comparer;
    }
    /// <summary>
    /// Initialises the node storage through InitPointNodes and returns the list, so construction
    /// can be chained.
    /// </summary>
    internal static unsafe NativeInterop.PointList* ResetPointList(NativeInterop.PointList* list) {
        InitPointNodes((NativeInterop.SizeTraits*)list);
        return list;
    }
    /// <summary>
    /// The PointList wrappers here cast the list to SizeTraits and forward the call, so both views
    /// share one address.
    /// </summary>
    internal static unsafe void ClearPointList(NativeInterop.PointList* list) {
        ClearPointNodes((NativeInterop.SizeTraits*)list);
    }
    internal static unsafe void FreePointList(NativeInterop.PointList* list) {
        FreePointNodes((NativeInterop.SizeTraits*)list);
    }
    internal static unsafe void InsertPointAtEnd(NativeInterop.PointList* list, PointMerger.endPt** _Val) {
        InsertNodeAtEnd((NativeInterop.SizeTraits*)list, _Val);
    }
    internal static unsafe void InsertPointAtBegin(NativeInterop.PointList* list, PointMerger.endPt** _Val) {
        InsertNodeAtBegin((NativeInterop.SizeTraits*)list, _Val);
    }
    /// <summary>
    /// Returns GetNodeEnd's result for the list, with 0 as the second argument.
    /// </summary>
    internal static unsafe PointMerger.endPt** GetPointListEnd(NativeInterop.PointList* list) {
        return GetNodeEnd((NativeInterop.SizeTraits*)list, 0ul);
    }
    /// <summary>
    /// OrphanPointNodes runs first, while the proxy is still attached. The proxy slot is then set
    /// to null before the 16-byte block is freed, so the list never keeps the freed address.
    /// </summary>
    internal static unsafe void ClearPointNodes(NativeInterop.SizeTraits* list) {
        OrphanPointNodes(list);
        NativeInterop._Container_proxy* proxy = *(NativeInterop._Container_proxy**)list;
        *(NativeInterop._Container_proxy**)list = null;
        delete((void*)proxy, 16ul);
    }
    /// <summary>
    /// Two iterators are equal when they hold the same element address.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PointIteratorEquals(NativeInterop.NativeBlob8Slot109* iterator, NativeInterop.NativeBlob8Slot109* _Right) {
        return *(long*)iterator == *(long*)_Right;
    }
    internal static unsafe PointMerger.endPt* GetPointFromIterator(NativeInterop.NativeBlob8Slot109* iterator) {
        return *(PointMerger.endPt**)iterator;
    }
    /// <summary>
    /// Elements lie 40 bytes apart, starting at the head pointer stored in the list's first slot:
    /// _Pos 0 is the head and _Pos 3 is head + 120 bytes. _Pos is used unchecked, so it has to stay
    /// below the element count.
    /// </summary>
    internal static unsafe PointMerger.endPt* GetPointAtIndex(NativeInterop.NodeTraits* list, ulong _Pos) {
        return (PointMerger.endPt*)((long)(_Pos * 40ul) + *(long*)list);
    }
    internal static unsafe PointMerger.endPt* GetPointListHead(NativeInterop.NodeTraits* list) {
        return *(PointMerger.endPt**)list;
    }
    /// <summary>
    /// Copies the head pointer into result, giving an iterator at element 0 that
    /// GetPointFromIterator can dereference.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlob8Slot109* CopyPointIterator(NativeInterop.NodeTraits* list, NativeInterop.NativeBlob8Slot109* result) {
        *(long*)result = *(long*)list;
        return result;
    }
    /// <summary>
    /// Forwards to AppendPoint; AddPointToListTail uses AppendPointTail instead.
    /// </summary>
    internal static unsafe void AddPointToList(NativeInterop.NodeTraits* list, PointMerger.endPt* _Val) {
        AppendPoint(list, _Val);
    }
    internal static unsafe void AddPointToListTail(NativeInterop.NodeTraits* list, PointMerger.endPt* _Val) {
        AppendPointTail(list, _Val);
    }
    internal static unsafe void ClearPointList(NativeInterop.NodeTraits* list) {
        ClearPoints(list);
    }
    /// <summary>
    /// Compares the node addresses held by the two range iterators; PointRangeEquals is its exact
    /// negation.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PointRangeNotEquals(NativeInterop.PointRangeIterator* iterator, NativeInterop.PointRangeIterator* _Right) {
        return *(long*)iterator != *(long*)_Right;
    }
    /// <summary>
    /// Assigns _Right's map into pair's map through AssignMap and returns pair, so assignments can
    /// chain.
    /// </summary>
    internal static unsafe NativeInterop.CompressedPair* AssignMapNode(NativeInterop.CompressedPair* pair, NativeInterop.CompressedPair* _Right) {
        AssignMap((NativeInterop.RangeBase*)pair, (NativeInterop.RangeBase*)_Right);
        return pair;
    }
    /// <summary>
    /// Stores the node pointer that FindInMap returns for _Keyval in the iterator's slot, and
    /// returns the iterator so the lookup can be used inline.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock8Layout24* FindMaterialAnalysis(NativeInterop.RangeBase* map, NativeInterop.NativeBlock8Layout24* result, Core.SDS2.SDS2MaterialAnalysis** _Keyval) {
        *(long*)result = (long)FindInMap(map, _Keyval);
        return result;
    }
    /// <summary>
    /// Copies the map's first slot, the pointer ResetMapRoot stores from CreateMapHead, into the
    /// iterator.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock8Layout24* CopyMapIterator(NativeInterop.RangeBase* map, NativeInterop.NativeBlock8Layout24* result) {
        *(long*)result = *(long*)map;
        return result;
    }
    /// <summary>
    /// The same address is passed as both the tree and the node allocator, since the map begins
    /// with both.
    /// </summary>
    internal static unsafe void ClearMaterialMap(NativeInterop.RangeBase* map) {
        DestroyMapTree((NativeInterop.NativeBlock16Layout132*)map, (NativeInterop.NodeAllocator*)map);
    }
    /// <summary>
    /// Reads the wire pointer from the handle's first slot; no AcquireTransient call is made here.
    /// </summary>
    internal static unsafe ShapeAnalysis_Wire* GetWireFromPointer(opencascade.NativeHandle101* handle) {
        return *(ShapeAnalysis_Wire**)handle;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe opencascade.TransientHandle* AssignHandle(opencascade.TransientHandle* handle, opencascade.TransientHandle* theHandle) {
        // Only the entity pointer is copied into handle. The null check avoids calling
        // AcquireTransient on an empty handle.
        Standard_Transient* entity = *(Standard_Transient**)theHandle;
        *(Standard_Transient**)handle = entity;
        if (entity != null) {
            AcquireTransient(entity);
        }
        return handle;
    }
    internal static unsafe ShapeExtend_WireData* GetWireDataFromPointer(opencascade.NativeHandle104* handle) {
        return *(ShapeExtend_WireData**)handle;
    }
    /// <summary>
    /// Reads the merged-material pointer from the first slot; ResetMergedMaterial replaces it with
    /// null.
    /// </summary>
    internal static unsafe Core.SDS2.SDS2MergedMaterial* GetMergedMaterial(NativeInterop.BlockPointer* pointer) {
        return *(Core.SDS2.SDS2MergedMaterial**)pointer;
    }
    /// <summary>
    /// Clears the stored material by calling ReplaceMergedMaterial with null, then returns the
    /// pointer holder.
    /// </summary>
    internal static unsafe NativeInterop.BlockPointer* ResetMergedMaterial(NativeInterop.BlockPointer* pointer, void* unused) {
        ReplaceMergedMaterial(pointer, null);
        return pointer;
    }
    /// <summary>
    /// Same indexing scheme as GetPointAtIndex, but with a 16-byte stride: _Pos 3 lands 48 bytes
    /// past the head pointer held in storage's first slot.
    /// </summary>
    internal static unsafe NativeInterop.StorageHandle* GetNodeAtIndex(NativeInterop.StorageBase* storage, ulong _Pos) {
        return (NativeInterop.StorageHandle*)((long)(_Pos * 16ul) + *(long*)storage);
    }
    /// <summary>
    /// Returns the head pointer, the same address as GetNodeAtIndex(storage, 0).
    /// </summary>
    internal static unsafe NativeInterop.StorageHandle* GetNodeListHead(NativeInterop.StorageBase* storage) {
        return *(NativeInterop.StorageHandle**)storage;
    }
    internal static unsafe NativeInterop.StorageHandle* GetNodeListHeadCopy(NativeInterop.StorageBase* storage) {
        return *(NativeInterop.StorageHandle**)storage;
    }
    internal static unsafe void SetNodeListHead(NativeInterop.StorageBase* storage, NativeInterop.StorageHandle* _Val) {
        SetStorageHead(storage, _Val);
    }
    internal static unsafe TopoDS_Shape* GetShapeFromPointer(NativeInterop.ShapeHolder* holder) {
        return *(TopoDS_Shape**)holder;
    }
    /// <summary>
    /// Positions the iterator at node by storing only node's address in its first slot.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock8Layout24* InitMapIterator(NativeInterop.NativeBlock8Layout24* iterator, NativeInterop.NativeBlock64Layout43* node, NativeInterop.NativeBlock16Layout132* tree) {
        *(NativeInterop.NativeBlock64Layout43**)iterator = node;
        return iterator;
    }
    /// <summary>
    /// Same as InitMapIterator but yields a PointRangeIterator, which PointRangeEquals compares by
    /// this stored address.
    /// </summary>
    internal static unsafe NativeInterop.PointRangeIterator* InitRangeIterator(NativeInterop.PointRangeIterator* iterator, NativeInterop.NativeBlock64Layout43* node, NativeInterop.NativeBlock16Layout132* tree) {
        *(NativeInterop.NativeBlock64Layout43**)iterator = node;
        return iterator;
    }
    internal static unsafe NativeInterop.PointListNode* AsPointListNodePointer(NativeInterop.SizeTraits* list) {
        return (NativeInterop.PointListNode*)list;
    }
    internal static unsafe NativeInterop.AllocatorBase* AsPointListTailPointer(NativeInterop.SizeTraits* list) {
        return (NativeInterop.AllocatorBase*)list;
    }
    /// <summary>
    /// Same forwarding as InsertPointAtEnd, for callers that already hold the SizeTraits view.
    /// </summary>
    internal static unsafe void InsertPointAtEndCopy(NativeInterop.SizeTraits* list, PointMerger.endPt** _Val) {
        InsertNodeAtEnd(list, _Val);
    }
    internal static unsafe void InsertPointAtBeginCopy(NativeInterop.SizeTraits* list, PointMerger.endPt** _Val) {
        InsertNodeAtBegin(list, _Val);
    }
    internal static unsafe PointMerger.endPt** GetPointListEndCopy(NativeInterop.SizeTraits* list) {
        return GetNodeEnd(list, 0ul);
    }
    internal static unsafe void NoOpPointIteratorAssign(NativeInterop.NativeBlob8Slot109* iterator, NativeInterop.NativeBlob8Slot109* _Right) {
    }
    /// <summary>
    /// Counterpart of GetPointFromIterator: the address stored here is what that method returns.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlob8Slot109* InitPointIterator(NativeInterop.NativeBlob8Slot109* iterator, PointMerger.endPt* _Parg, NativeInterop._Container_base0* _Pvector) {
        *(PointMerger.endPt**)iterator = _Parg;
        return iterator;
    }
    internal static unsafe NativeInterop.AllocatorHandle* AsPointListHeadPointer(NativeInterop.NodeTraits* list) {
        return (NativeInterop.AllocatorHandle*)list;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PointRangeEquals(NativeInterop.PointRangeIterator* iterator, NativeInterop.PointRangeIterator* _Right) {
        return *(long*)iterator == *(long*)_Right;
    }
    /// <summary>
    /// Stores _Pnode as the iterator position, as InitMapIterator does.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock8Layout108* InitNodeIterator(NativeInterop.NativeBlock8Layout108* iterator, NativeInterop.NativeBlock64Layout43* _Pnode, NativeInterop.NativeBlock16Layout132* _Plist) {
        *(NativeInterop.NativeBlock64Layout43**)iterator = _Pnode;
        return iterator;
    }
    internal static unsafe NativeInterop.NativeBlock16Layout132* AsMapTreePointer(NativeInterop.RangeBase* map) {
        return (NativeInterop.NativeBlock16Layout132*)map;
    }
    internal static unsafe NativeInterop.NodeAllocator* AsMapHeadPointer(NativeInterop.RangeBase* map) {
        return (NativeInterop.NodeAllocator*)map;
    }
    /// <summary>
    /// Calls ReleaseTransient on the handle's entity when it is non-null; this is the counterpart
    /// of AcquireTransient in AssignHandle and AssignLineHandle. The stored pointer is left
    /// unchanged.
    /// </summary>
    internal static unsafe void ReleaseHandle(opencascade.TransientHandle* handle) {
        Standard_Transient* entity = *(Standard_Transient**)handle;
        if (entity != null) {
            ReleaseTransient(entity);
        }
    }
    internal static unsafe NativeInterop.AllocatorBase* AsNodeIteratorPointer(NativeInterop.Blob40Slot03* value) {
        return (NativeInterop.AllocatorBase*)value;
    }
    internal static unsafe void NoOpPointListClear(NativeInterop.SizeTraits* list) {
    }
    internal static unsafe NativeInterop.AllocatorHandle* AsNodeListPointer(NativeInterop.Blob24Slot30* value) {
        return (NativeInterop.AllocatorHandle*)value;
    }
    internal static unsafe NativeInterop.NodeAllocator* AsMapNodePointer(NativeInterop.Blob16Slot25* value) {
        return (NativeInterop.NodeAllocator*)value;
    }
    /// <summary>
    /// Overwrites the map's first slot with the head node returned by CreateMapHead, which receives
    /// the map viewed as a NodeAllocator.
    /// </summary>
    internal static unsafe void ResetMapRoot(NativeInterop.RangeBase* map) {
        *(long*)map = (long)CreateMapHead((NativeInterop.NodeAllocator*)map);
    }
    internal static unsafe NativeInterop.BufferRef* GetMapEndIterator(NativeInterop.RangeBase* map, NativeInterop.BufferRef* result) {
        return result;
    }
    internal static unsafe NativeInterop.PointListNode* AsPointListNodeCopy(NativeInterop.SizeTraits* list) {
        return (NativeInterop.PointListNode*)list;
    }
    internal static unsafe NativeInterop.BufferRef* AsRangeIteratorPointer(NativeInterop.RangeBase* map) {
        return (NativeInterop.BufferRef*)map;
    }
    internal static unsafe NativeInterop.BufferRef* AsRangeIteratorCopy(NativeInterop.RangeIteratorState* state) {
        return (NativeInterop.BufferRef*)state;
    }
    /// <summary>
    /// Two handles are equal when their first 8 bytes, the stored address, match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NodeEquals(NativeInterop.StorageHandle* _Left, NativeInterop.StorageHandle* _Right) {
        return *(long*)_Left == *(long*)_Right;
    }
    /// <summary>
    /// Appends the point through PushPoint and returns the vector, so appends chain:
    /// AddPointToVector(AddPointToVector(v, a), b) adds a, then b.
    /// </summary>
    internal static unsafe NativeInterop.PointVector* AddPointToVector(NativeInterop.PointVector* vector, gp_Pnt* _Right) {
        PushPoint((NativeInterop.NativeHandle*)vector, _Right);
        return vector;
    }
    /// <summary>
    /// Same chaining pattern for gp_Vec values, appended through PushVector.
    /// </summary>
    internal static unsafe NativeInterop.VectorList* AddVectorToVector(NativeInterop.VectorList* vector, gp_Vec* _Right) {
        PushVector((NativeInterop.VectorListStorage*)vector, _Right);
        return vector;
    }
}
