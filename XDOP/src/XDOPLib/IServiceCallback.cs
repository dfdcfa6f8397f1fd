namespace XDOPLib
{
    /// <summary>
    /// Callback for changes on a service.
    /// </summary>
    public delegate void IServiceCallback(string reason, IService service, string varName, object value);
}
