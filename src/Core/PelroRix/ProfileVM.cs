/*
 * Wraps a native profile for binding. It exposes the profile type, picks the image file name for
 * that type, keeps and validates the corner radius text, and gives the allowed rectangle radius
 * range in the user's display units. The range comes from PartFixer's millimetre limits, divided
 * by 25.4 for an imperial user.
 */
namespace Core.PelroRix
{
    public partial class ProfileVM : NotifyDataErrorInfoBaseVM
    {
        #region Fields

        unsafe Profile* _profile;

        string _radius1String;

        #endregion

        #region Constructors

        public unsafe ProfileVM(Profile* profile)
        {
            _profile = profile;
            // The text starts empty rather than null, so a bound box shows nothing until a value
            // is set.
            _radius1String = string.Empty;
        }

        #endregion

        #region Properties

        public unsafe ProfileTypeCLI Type
        {
            get
            {
                return (ProfileTypeCLI)_profile->Type();
            }
        }

        public unsafe string ImageSource
        {
            get
            {
                string result = string.Empty;
                // Round and Tube share one image, and Rectangle and CHS share another. An unknown
                // type gives "ERROR.png", and every result gets the ".png" extension.
                switch (_profile->Type())
                {
                    case ((int)ProfileTypeCLI.None):
                        result = "none";
                        break;
                    case ((int)ProfileTypeCLI.Round):
                    case ((int)ProfileTypeCLI.Tube):
                        result = "round";
                        break;
                    case ((int)ProfileTypeCLI.Rectangle):
                    case ((int)ProfileTypeCLI.CHS):
                        result = "rectangle";
                        break;
                    case ((int)ProfileTypeCLI.L_Channel):
                        result = "l_channel";
                        break;
                    case ((int)ProfileTypeCLI.U_Channel):
                        result = "u_channel";
                        break;
                    default:
                        result = "ERROR";
                        break;
                }

                result += ".png";

                return result;
            }
        }

        public string Radius1String
        {
            get
            {
                return _radius1String;
            }
            set
            {
                // The text is stored before validation, so it stays visible even when it is
                // rejected.
                _radius1String = value;
                _validateRadius("Radius1String", value);
                OnPropertyChanged("Radius1String");
            }
        }

        public string RadiusUnits
        {
            get
            {
                if (UnitConversion.UserIsImperial())
                {
                    return "in";
                }

                return "mm";
            }
        }

        public unsafe double RectMinRadius
        {
            get
            {
                double minRadiusMM = FenneVan.PartFixer.RectangleProfile_MinimumCornerRadius(_profile);

                return UnitConversion.ToDisplayLength_MillimetersToInches(minRadiusMM);
            }
        }

        public unsafe double RectMaxRadius
        {
            get
            {
                // For example, a 100 by 60 profile gives 30 mm, which shows as about 1.18 for an
                // imperial user.
                double maxRadiusMM = FenneVan.PartFixer.RectangleProfile_MaximumCornerRadius(_profile);

                return UnitConversion.ToDisplayLength_MillimetersToInches(maxRadiusMM);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gives internal callers the same pointer this wrapper reads and writes through.
        /// </summary>
        internal unsafe Profile* Profile()
        {
            return _profile;
        }

        #endregion

    }

}
