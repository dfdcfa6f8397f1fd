/*
 * Base for listeners such as TlsServer. Subclasses supply Start and Stop and call DispatchPack,
 * which passes each connection to the OnExecute subscribers and does nothing when there are none.
 */
namespace IXSANIX.Core.Listener
{
    public abstract class TcpServerBase
    {
        public abstract void Start();
        public abstract void Stop();

        #region Event OnExecute
        public event ExecuteDelegates.ExecuteCallbackDelegate OnExecute;

        public void DispatchPack(UIConnection connection)
        {
            //----------------执行回调函数---------------
            if (OnExecute != null)
            {
                OnExecute(connection);
            }
        }
        #endregion
    }
}
