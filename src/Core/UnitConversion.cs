/*
 * Converts lengths between the millimetres used in core data and the user's display unit, and
 * converts angles between degrees and radians. The display conversions divide or multiply by 25.4
 * only when the user's settings are imperial.
 */
namespace Core
{
	public class UnitConversion
	{
        #region Methods

        #region Public methods

        /// <summary>
        /// For example, 50.8 mm shows as 2 for an imperial user and stays 50.8 for a metric one.
        /// </summary>
        public static double ToDisplayLength_MillimetersToInches(double length)
        {
            double converted = length;

            if (UserIsImperial())
            {
                converted /= 25.4;
            }

            return converted;
        }

        /// <summary>
        /// The inverse of the display conversion: for an imperial user 2 becomes 50.8, and
        /// otherwise the value passes through unchanged.
        /// </summary>
        public static double ToCoreLength_InchesToMillimeters(double length)
        {
            double converted = length;

            if (UserIsImperial())
            {
                converted *= 25.4;
            }

            return converted;
        }

        public static double InchesToMillimeters(double inches)
        {
        /*    inches : mm
          1.0        : 25.4                              */
            return inches * 25.4;
        }

        public static double MillimetersToInches(double millimeters)
        {
        /*    inches : mm
          0.03937008 : 1.0                              */

            return millimeters / 25.4;
        }

        public static double DegreesToRadians(double degrees)
        {
            // Multiplies by pi over 180, so 180 degrees gives about 3.14159.
            return degrees * 0.017453292519943295;
        }

        public static double RadiansToDegress(double radians)
        {
            return radians * 57.29577951308232;
        }

        public static bool UserIsImperial()
        {
            return SettingsManagerCLI.BaseInstance.BaseSettings().Units == UnitType.Imperial;
        }

        #endregion

        #endregion

    }

}
