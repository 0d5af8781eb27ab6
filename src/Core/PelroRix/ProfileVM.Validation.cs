using System;

namespace Core.PelroRix
{
    public partial class ProfileVM
    {
        /// <summary>
        /// Checks a corner radius typed in the user's units against the profile's limits.
        /// </summary>
        private void _validateRadius(string propertyName, string value)
        {
            throw new NotImplementedException("_validateRadius");
        }
    }
}
