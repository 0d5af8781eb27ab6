/*
 * Wraps a native status record. Its type is read through the pointer on every access and is
 * formatted with the description for display.
 */
namespace Core
{
    public partial class StatusVM
    {
        #region Fields

        unsafe private Status* _status;

        #endregion

        #region Constructors

        public unsafe StatusVM(Status* status)
        {
            _status = status;
        }

        #endregion

        #region Getters/Setters

        public unsafe override string ToString()
        {
            string typeName;
            // A Normal status shows as "Note". Any other code shows by its ExportStatusTypeCLI
            // name, or as the bare number when that enum has no such member.
            int typeCode = _status->Type();
            if(typeCode == (int)Status.StatusType.Normal)
            {
                typeName = "Note";
            }
            else 
            {
                typeName = ((ExportStatusTypeCLI)typeCode).ToString();
            }

            return typeName + ": " + Description;
        }

        #endregion

        #region Getters

        public unsafe ExportStatusTypeCLI Type
        {
            get
            {
                return (ExportStatusTypeCLI)_status->Type();
            }
        }

        #endregion
    }

}
