/*
 * Internal contract for thread wrappers exposing start, join and abort controls.
 */
namespace XDOPLib.Threads
{
    interface IDisposableThread
    {
        void Abort();
        void Start();
        void Join();
    }
}
