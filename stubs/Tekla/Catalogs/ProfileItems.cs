// Part of the stand-in for the Tekla Structures Open API.
using System.Collections;

namespace Tekla.Structures.Catalogs
{
    public abstract class ProfileItem
    {
        /// <summary>The profile families the stand-in catalog knows (see profiles.txt).</summary>
        public enum ProfileItemTypeEnum
        {
            PROFILE_L = 2,
            PROFILE_U = 4,
            PROFILE_PL = 5,
            PROFILE_D = 6,
            PROFILE_PD = 7,
            PROFILE_P = 8,
            PROFILE_C = 9
        }

        public ProfileItemTypeEnum ProfileItemType { get; set; }

        /// <summary>ProfileItemParameter elements, in catalog order.</summary>
        public ArrayList aProfileItemParameters { get; set; } = new ArrayList();
    }

    /// <summary>A fixed catalog profile; its parameters carry values.</summary>
    public sealed class LibraryProfileItem : ProfileItem
    {
        /// <summary>Unique in the catalog.</summary>
        public string ProfileName { get; set; } = "";
    }

    /// <summary>
    /// A parametric profile family: a profile string is the prefix followed by the values of its
    /// parameters, in order, joined by '*' ("PL10*200"). Its parameters carry no values.
    /// </summary>
    public class ParametricProfileItem : ProfileItem
    {
        /// <summary>Unique in the catalog; letters only.</summary>
        public string ProfilePrefix { get; set; } = "";
    }

    public class ProfileItemParameter
    {
        /// <summary>Property name, such as "HEIGHT".</summary>
        public string Property { get; set; } = "";

        /// <summary>Short symbol, such as "h".</summary>
        public string Symbol { get; set; } = "";

        /// <summary>Numeric value (library profiles; 0 for parametric ones).</summary>
        public double Value { get; set; }

        /// <summary>The value as written in the catalog ("" for parametric profiles).</summary>
        public string StringValue { get; set; } = "";
    }
}
