using System;

namespace Core
{
    public partial class StatusVM
    {
        /// <summary>
        /// What the native status says of the part.
        /// </summary>
        public string Description
        {
            get { throw new NotImplementedException("Description"); }
        }

        /// <summary>
        /// The fix that can make the part exportable.
        /// </summary>
        public FixTypeCLI Fix
        {
            get { throw new NotImplementedException("Fix"); }
        }
    }
}
