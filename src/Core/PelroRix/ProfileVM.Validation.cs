using System;

namespace Core.PelroRix
{
    public partial class ProfileVM
    {
        /// <summary>
        /// Checks a corner radius typed in the user's units against the profile's limits; a radius
        /// within them becomes the profile's corner radius, anything else is an error.
        /// </summary>
        private unsafe void _validateRadius(string propertyName, string value)
        {
            double radius;
            double minimum = RectMinRadius;
            double maximum = RectMaxRadius;
            _clearErrors(propertyName);
            if (double.TryParse(value, out radius) && radius >= minimum && radius <= maximum)
            {
                _profile->Radius1 = UnitConversion.ToCoreLength_InchesToMillimeters(radius);
            }
            else
            {
                _addError(propertyName, $"The corner radius must be a number from {minimum:0.###} to {maximum:0.###} {RadiusUnits}.");
            }
            GC.KeepAlive(this);
        }
    }
}
