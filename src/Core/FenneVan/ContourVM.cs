/*
 * Wraps one contour of a native part for binding, identified by the part pointer and a contour
 * index rather than a pointer to the contour. It reports the radius unit label from the user's
 * unit setting, and it keeps the radius text, validating it and announcing the change on each set.
 */
using Core.PelroRix;

namespace Core.FenneVan
{
    public partial class ContourVM : NotifyDataErrorInfoBaseVM
    {
        #region Fields

        unsafe Part* _part;

        int _index;

        string _radius1String;

        #endregion

        #region Constructors

        public unsafe ContourVM(Part* part, int index)
        {
            _part = part;
            _index = index;
        }

        #endregion

        #region Properties

        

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

        public string RadiusString
        {
            get
            {
                return _radius1String;
            }
            set
            {
                // The text is stored before validation, so rejected text still shows in the box.
                _radius1String = value;
                _validateRadiusString("RadiusString", value);
                OnPropertyChanged("RadiusString");
            }
        }

        #endregion

        #region Methods

        #endregion Methods

    }
}
