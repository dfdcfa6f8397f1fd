namespace XDOP.General
{
    /// <summary>
    /// Implement this interface as object (notified object) in the observer pattern
    /// </summary>
    internal interface Observer
    {
        /// <summary>
        /// This method is called for notifying the observer about any changes. 
        /// </summary>
        /// <param name="args">Arguments passed by the Subject (notifying object)</param>
        void Update(string[] args, byte[] bytes);

    }

    /// <summary>
    /// Has the same signature as Observer.Update, so Update can be used as this delegate.
    /// </summary>
    internal delegate void delegateUpdate(string[] args, byte[] bytes);
}
