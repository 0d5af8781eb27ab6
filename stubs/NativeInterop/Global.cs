// Stand-in declarations of C++ runtime / standard library plumbing types the native part names without a namespace;
// opaque, used through pointers.

public unsafe struct _Collvec { }
public unsafe struct CountValue { }
public unsafe struct IndexValue { }
public unsafe struct IntHolder { }
