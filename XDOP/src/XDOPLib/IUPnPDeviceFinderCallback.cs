namespace XDOPLib
{
    /// <summary>
    /// Deleserver des UPnP Device Finders.
    /// </summary>
    public delegate void IUPnPDeviceFinderCallback(IDevice newDevice, string deviceUDN, int callbackType);
}
