// The native part's own enumerations (the native part stores them as 32-bit ints).

namespace Core.PelroRix
{
    /// <summary>
    /// Section type, stored in the first int of a native Profile record. One enum carries both sets
    /// of names: the PT_* names used by the catalog code (FenneVan/CatalogCLI.cs) are aliases of the
    /// native part's names for the same section. The numbering follows Core.PelroRix.ProfileTypeCLI
    /// (None, Round, Tube, Rectangle, CHS, L_Channel, U_Channel), whose values are the native
    /// Profile.Type() ints: ProfileVM draws Round and Tube as round and Rectangle and CHS as
    /// rectangular, matching ROUND_BAR/PIPE and FLAT_BAR/TUBE here. CProfile, LProfile and their
    /// double forms have no ProfileTypeCLI counterpart and follow on.
    /// </summary>
    public enum ProfileType : int
    {
        None = 0,
        ROUND_BAR = 1,
        PIPE = 2,
        FLAT_BAR = 3,
        TUBE = 4,
        L = 5,
        U = 6,
        CProfile = 7,
        LProfile = 8,
        DoubleCProfile = 9,
        DoubleLProfile = 10,

        PT_ROUND = ROUND_BAR,
        PT_ROUND_PIPE = PIPE,
        PT_RECTANGULAR = FLAT_BAR,
        PT_RECTANGULAR_PIPE = TUBE,
        PT_L = L,
        PT_C = U,
    }
}

namespace Core.FenneVan
{
    /// <summary>
    /// How a bolt group's slots are turned. Only the two members the native part tests are known;
    /// their numeric values are not recoverable from the code.
    /// </summary>
    public enum SlotRotationType : int
    {
        AlongXYAxis,
        AlongXZAxis,
    }
}

namespace Core.SDS2
{
    /// <summary>
    /// Face classification result (4 bytes: bb.worker frees a 4-byte result). No member is named
    /// by the code.
    /// </summary>
    public enum SDS2FaceType : int
    {
    }

    /// <summary>
    /// Hole type, the first int of a native SDS2Hole record.
    /// </summary>
    public enum SDS2HoleType : int
    {
        Round,
        Slot
    }

    /// <summary>
    /// Warning bit set of a solid material analysis (combined with &amp;, |, tested against 0). No
    /// member is named by the code.
    /// </summary>
    [System.Flags]
    public enum SDS2SolidMaterialAnalysisWarning : int
    {
    }
}
