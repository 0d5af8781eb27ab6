using System;

namespace Core.FenneVan
{
    public partial class ContourVM
    {
        /// <summary>
        /// The chamfer of the native contour.
        /// </summary>
        public ChamferType Type
        {
            get { throw new NotImplementedException("Type"); }
            set { throw new NotImplementedException("Type"); }
        }

        public bool IsEnabled
        {
            get { throw new NotImplementedException("IsEnabled"); }
        }

        /// <summary>
        /// The chamfer radius in millimetres.
        /// </summary>
        public double Radius
        {
            get { throw new NotImplementedException("Radius"); }
        }

        /// <summary>
        /// Checks a radius typed in the user's units.
        /// </summary>
        private void _validateRadiusString(string propertyName, string value)
        {
            throw new NotImplementedException("_validateRadiusString");
        }
    }
}
