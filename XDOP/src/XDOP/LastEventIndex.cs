namespace XDOP
{
    /// <summary>
    /// Internal struct for saving last event key of device
    /// </summary>
    struct LastEventIndex
    {
       /// <summary>
       /// The last event key seen for one device and service pair.
       /// </summary>
       public int deviceIndex;
       public int serviceIndex;
       public int lastEventKey;
    }
}
