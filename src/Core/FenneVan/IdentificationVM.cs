/*
 * Exposes a native identification record's ID as a property. Every get and set goes through the
 * pointer, so the record holds the value and must outlive this wrapper.
 */
namespace Core.FenneVan
{
    public class IdentificationVM
    {
        #region Fields

        unsafe private Identification* _identification;

        #endregion

        #region Constructors

        public unsafe IdentificationVM(Identification* identification)
        {
            _identification = identification;
        }

        #endregion

        #region Properties

        public unsafe int ID
        {
            get
            {
                return _identification->ID();
            }
            set
            {
                _identification->SetID(value);
            }
        }

        #endregion
    }
}
