namespace Core
{
    namespace Delegates
    {
        /// <summary>
        /// FilterCLI reports percent from 0 to 100.
        /// </summary>
        public delegate void ProgressChangedDelegate(int percent, string message);
        public delegate void NotifyDelegate();
    }
}
