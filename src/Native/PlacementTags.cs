// The native part's placement-new / placement-delete tag types. Each holder has its own tag so that
// the PlacementNew and delete overloads that differ only in the tag stay distinct; do not merge them.

public struct __clr_placement_new_t { }

namespace cc
{
    public struct __clr_placement_new_t { }
}

namespace ck
{
    public struct __clr_placement_new_t { }
}

namespace eu
{
    public struct __clr_placement_new_t { }
}

namespace gf
{
    public struct __clr_placement_new_t { }
}

namespace gv
{
    public struct __clr_placement_new_t { }
}

namespace ClrPlacement
{
    public struct __clr_placement_new_t { }
}
