// Stand-in declarations of cereal (XML archive) types the native part uses; opaque, used through pointers.

// The cfq of Module1.TuplesAndImporter and the NamedValue that Module1.ArchivesAndPointLists names are the same type, so both must be one type.
global using cfq = cereal.NamedValue;

namespace cereal
{
    public unsafe struct ArchiveBase { }
    public unsafe struct ArchiveBody { }
    public unsafe struct ArchiveFace { }
    public unsafe struct ArchiveHole { }
    public unsafe struct ArchiveNode { }
    public unsafe struct LinkChild { }
    public unsafe struct LinkHead { }
    public unsafe struct LinkItem { }
    public unsafe struct NamedList { }
    public unsafe struct NamedPointer { }
    public unsafe struct NamedValue { }
    public unsafe struct SizeTag { }
    public unsafe struct SizeTagRef { }
    public unsafe struct VersionTag { }
    public unsafe struct XMLInputArchive
    {
        public unsafe struct NodeInfo { }
    }
    public unsafe struct XMLOutputArchive { }
}

namespace cereal.detail
{
    public unsafe struct InputArchiveBase { }
}
