namespace Core
{
    public partial class StatusVM
    {
        /// <summary>
        /// What the native status says of the part; empty when it says nothing.
        /// </summary>
        public unsafe string Description
        {
            get { return Module1.ReadNativeString(_status->Description) ?? string.Empty; }
        }

        /// <summary>
        /// The fix that can make the part exportable.
        /// </summary>
        public unsafe FixTypeCLI Fix
        {
            get { return (FixTypeCLI)_status->Fix; }
        }
    }
}
