/*
 * Static helpers for the part-fix dialog. They copy one radius text onto many parts, check whether
 * a part's contour fix is complete, and give the corner radius limits for rectangular profiles in
 * millimetres.
 */
using Core.PelroRix;

using System;
using System.Collections.Generic;

namespace Core.FenneVan
{
	public class PartFixer
	{
        #region Methods

        #region Public methods

        public static void SetAllProfileFix(IEnumerable<PartVM> parts, string cornerRadius)
        {
            // Each profile's setter validates the text, so invalid text is still stored and
            // reported as an error on each part.
            foreach (PartVM part in parts)
            {
                part.Profile.Radius1String = cornerRadius;
            }
        }

        public static void SetAllContourFix(IEnumerable<PartVM> parts,
                                            string radius)
        {
            // Every contour, enabled or not, is switched to rounding and given the radius. Each
            // part must be a TeklaPartVM, or the cast throws.
            foreach (TeklaPartVM part in parts)
            {
                for (int i = 0; i < part.Contours.Count; i++)
                {
                    part.Contours[i].Type = ChamferType.CHAMFER_ROUNDING;
                    part.Contours[i].RadiusString = radius;
                }
            }
        }

        public static bool ChamferFixValid(TeklaPartVM teklaPart)
        {
            // Null is invalid. Otherwise each enabled contour must be a rounding with a radius
            // above zero, and the scan stops at the first failure. Disabled contours are ignored,
            // so a part with no enabled contours is valid, while one enabled contour with radius 0
            // gives false.
            bool valid = teklaPart != null;

            if (teklaPart != null)
            {
                int i = 0;
                while (i < teklaPart.Contours.Count && valid)
                {
                    if(teklaPart.Contours[i].IsEnabled &&
                       (teklaPart.Contours[i].Type != ChamferType.CHAMFER_ROUNDING || 
                       teklaPart.Contours[i].Radius <= 0))
                    {
                        valid = false;
                    }

                    ++i;
                }
            }

            return valid;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// The smallest corner radius, in millimetres, that a rectangular tube of this profile
        /// may take: 0 (Module1.IsValidRoundedRectangle).
        /// </summary>
        internal static unsafe double RectangleProfile_MinimumCornerRadius(Profile* profile)
        {
            return 0.0;
        }

        /// <summary>
        /// The largest corner radius, in millimetres, that a rectangular tube of this profile
        /// may take: half its smaller side (Module1.IsValidRoundedRectangle).
        /// </summary>
        internal static unsafe double RectangleProfile_MaximumCornerRadius(Profile* profile)
        {
            return Math.Min(profile->Width, profile->Height) * 0.5;
        }

        #endregion

        #endregion
    }
}
