using System;

namespace Core.FenneVan
{
    public partial class ContourVM
    {
        /// <summary>
        /// The chamfer of the native contour.
        /// </summary>
        public unsafe ChamferType Type
        {
            get { ChamferType type = (ChamferType)_part->Contours[_index].Type; GC.KeepAlive(this); return type; }
            set { _part->Contours[_index].Type = (int)value; GC.KeepAlive(this); }
        }

        public unsafe bool IsEnabled
        {
            get { bool enabled = _part->Contours[_index].Enabled; GC.KeepAlive(this); return enabled; }
        }

        /// <summary>
        /// The chamfer radius in millimetres.
        /// </summary>
        public unsafe double Radius
        {
            get { double radius = _part->Contours[_index].Radius; GC.KeepAlive(this); return radius; }
        }

        /// <summary>
        /// Checks a radius typed in the user's units: a number over 0 (PartFixer.ChamferFixValid)
        /// becomes the chamfer radius, anything else is an error and leaves the radius 0.
        /// </summary>
        private unsafe void _validateRadiusString(string propertyName, string value)
        {
            double radius;
            _clearErrors(propertyName);
            if (double.TryParse(value, out radius) && radius > 0)
            {
                _part->Contours[_index].Radius = UnitConversion.ToCoreLength_InchesToMillimeters(radius);
            }
            else
            {
                // An entry that is not a radius leaves the chamfer without one.
                _part->Contours[_index].Radius = 0;
                _addError(propertyName, "The radius must be a number greater than 0.");
            }
            GC.KeepAlive(this);
        }
    }
}
