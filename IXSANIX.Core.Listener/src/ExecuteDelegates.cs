/*
 * Declares the callback signature through which listeners pass each decoded request's connection
 * onward.
 */
namespace IXSANIX.Core.Listener
{
    #region Delegates
    public class ExecuteDelegates
    {
        public delegate void ExecuteCallbackDelegate(UIConnection connection);
    }
    #endregion
}
