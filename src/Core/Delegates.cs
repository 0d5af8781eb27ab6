namespace Core
{
    namespace Delegates
    {
        /// <summary>
        /// FilterCLI reports percent from 0 to 100.
        /// </summary>
        public delegate void ProgressChangedDelegate(int percent, string message);
        public delegate void NotifyDelegate();
        public delegate void NotifyBoolDelegate(bool value);
        public delegate void MessageDelegate(string message);
        public delegate string ReturnStringDelegate();
        public delegate bool BoolCheck();
    }

    public delegate void InitializedEvent();
    /// <summary>
    /// Percent from 0 to 100 and the text shown with it.
    /// </summary>
    public delegate void ReportEventHandler(int percent, string message);
    /// <summary>
    /// The native reporter's callback: the percentage only.
    /// </summary>
    public delegate void ReportEventHandler2(int percent);
}
