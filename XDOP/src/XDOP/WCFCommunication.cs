/*
 * Holds the settings and per-connection state used to reach a device. ConnectionParameterCOM and
 * ConnectionParameterTCP describe a serial or TCP endpoint and compare by value, and
 * ProtocolParameter carries timeout, retry and checksum options. Connection ties a transport
 * object, receiver, status and protocol settings together. It also keeps the last evented value of
 * each variable per device and service, plus the subscriber callbacks. When a callback is added
 * after the device was subscribed, or FireInitialEvents is called, the stored values are replayed
 * to callbacks on new threads, under locks on Subscriptions and CurrentEventedVariableValues.
 */
namespace XDOP
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.IO.Ports;
  using System.Net;
  using System.Threading;
  using Delegates = GeneralSources.Delegates;
  using GeneralSources.Logging;
  using XDOP.General;
  using log4net;

  /// <summary>
  /// Serial port settings. The setters for DTR, RTS, parity, handshake, port and baud rate raise
  /// ParamterChanged after storing the value, but the DataBits and BufferSize setters do not.
  /// </summary>
  [Serializable()]
  public class ConnectionParameterCOM
  {
    public enum EnumBufferSize
    {
      /// <summary>
      /// The values are byte counts: 1 &lt;&lt; 12 is 4096, 1 &lt;&lt; 13 is 8192, and 1 &lt;&lt;
      /// 14 is 16384.
      /// </summary>
      s4096 = 1 << 12,
      s8192 = 1 << 13,
      s16384 = 1 << 14,
    }
    private EnumBufferSize MyBufferSize = EnumBufferSize.s4096;

    /// <summary>
    /// Raised with no arguments, so listeners must re-read the properties. Constructors write
    /// fields directly and never raise it.
    /// </summary>
    public event Delegates.DelegateVoid ParamterChanged;
    private bool MyIsConnectionOpen = false;
    /// <summary>
    /// Only code inside the assembly can set this. While it is true, Port rejects changes by
    /// throwing.
    /// </summary>
    public bool IsConnectionOpen
    {
      get { return MyIsConnectionOpen; }
      internal set { MyIsConnectionOpen = value; }
    }

    private Parity MyParity = Parity.None;
    private string MyPort = "";
    private int MyBaudrate;
    private int myDataBits;
    private bool MyDTREnabled = false;
    private Handshake MyHandshake = Handshake.None;
    private bool MyRTSEnabled = false;

    public bool DTREnabled
    {
      get { return MyDTREnabled; }
      set
      {
        MyDTREnabled = value;
        if (ParamterChanged != null) { ParamterChanged(); }
      }
    }

    public bool RTSEnabled
    {
      get { return MyRTSEnabled; }
      set
      {
        MyRTSEnabled = value;
        if (ParamterChanged != null) { ParamterChanged(); }
      }
    }


    public EnumBufferSize BufferSize
    {
      get { return MyBufferSize; }
      set { MyBufferSize = value; }
    }

    public int DataBits
    {
      get
      {
        return myDataBits;
      }
      set
      {
        myDataBits = value;
      }
    }

    public Parity Parity
    {
      get { return MyParity; }
      set
      {
        MyParity = value;
        if (ParamterChanged != null) { ParamterChanged(); }
      }
    }

    public Handshake Handshake
    {
      get { return MyHandshake; }
      set
      {
        MyHandshake = value;
        if (ParamterChanged != null) { ParamterChanged(); }
      }
    }


    public string Port
    {
      get { return MyPort; }
      set
      {
        if (MyIsConnectionOpen)
        {
          throw new Exception("Setting is only allowed if connection is closed");
        }

        MyPort = value;
        if (ParamterChanged != null) { ParamterChanged(); }
      }
    }

    public int Baudrate
    {
      get { return MyBaudrate; }
      set
      {
        MyBaudrate = value;
        if (ParamterChanged != null) { ParamterChanged(); }
      }
    }

    /// <summary>
    /// Settings a constructor does not take keep their field defaults: no parity, no handshake, DTR
    /// and RTS off, and a 4096 buffer. This parameterless constructor uses an empty port, 115200
    /// baud and 8 data bits.
    /// </summary>
    public ConnectionParameterCOM()
    {
      MyPort = "";
      MyBaudrate = 115200;
      myDataBits = 8;
      MyParity = Parity.None;
    }

    public ConnectionParameterCOM(int baudrate)
    {
      MyPort = "";
      MyBaudrate = baudrate;
      myDataBits = 8;
      MyParity = Parity.None;
    }

    public ConnectionParameterCOM(string port, int baudrate, EnumBufferSize buffersize)
    {
      MyPort = port;
      BufferSize = buffersize;
      MyBaudrate = baudrate;
      myDataBits = 8;
      MyParity = Parity.None;
    }

    public ConnectionParameterCOM(string port, int baudrate)
    {
      MyPort = port;
      MyBaudrate = baudrate;
      myDataBits = 8;
      MyParity = Parity.None;
    }

    public ConnectionParameterCOM(string port, int baudrate, Parity parity)
    {
      MyPort = port;
      MyBaudrate = baudrate;
      myDataBits = 8;
      MyParity = Parity.None;
      MyParity = parity;
    }

    public ConnectionParameterCOM(string port, int baudrate, bool rtsEnabled, bool dtrEnabled)
    {
      MyPort = port;
      MyBaudrate = baudrate;
      myDataBits = 8;
      MyParity = Parity.None;
      MyRTSEnabled = rtsEnabled;
      MyDTREnabled = dtrEnabled;
    }

    /// <summary>
    /// Only the constructors that take dataBits allow a data bit count other than 8.
    /// </summary>
    public ConnectionParameterCOM(string port, int baudrate, int dataBits)
    {
      MyPort = port;
      MyBaudrate = baudrate;
      myDataBits = dataBits;
    }

    public ConnectionParameterCOM(string port, int baudrate, int dataBits, bool rtsEnabled, bool dtrEnabled)
    {
      MyPort = port;
      MyBaudrate = baudrate;
      myDataBits = dataBits;
      MyRTSEnabled = rtsEnabled;
      MyDTREnabled = dtrEnabled;
    }

    public ConnectionParameterCOM(string port, int baudrate, int dataBits, bool rtsEnabled, bool dtrEnabled, Handshake handshake)
    {
      MyPort = port;
      MyBaudrate = baudrate;
      myDataBits = dataBits;
      MyRTSEnabled = rtsEnabled;
      MyHandshake = handshake;
      MyDTREnabled = dtrEnabled;
    }

    /// <summary>
    /// Two objects are equal when their runtime types are identical and port, baud rate, data bits,
    /// DTR, RTS, handshake and parity all match. BufferSize is ignored.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if (obj == null)
      {
        return (false);
      }
      if (!(obj.GetType().Equals(GetType())))
      {
        return (false);
      }

      ConnectionParameterCOM compar = (ConnectionParameterCOM)obj;
      if (MyPort == compar.MyPort &&
        this.Baudrate == compar.Baudrate &&
        this.DataBits == compar.DataBits &&
        this.DTREnabled == compar.DTREnabled &&
        this.Handshake == compar.Handshake &&
        this.MyParity == compar.Parity &&
        this.RTSEnabled == compar.RTSEnabled)
        return (true);

      return (false);
    }

    /// <summary>
    /// Hashes only the port name. This agrees with Equals because equal objects share the port. A
    /// null port makes this call throw.
    /// </summary>
    public override int GetHashCode()
    {
      return MyPort.GetHashCode();
    }


    /// <summary>
    /// Parity and buffer size are not included in the text.
    /// </summary>
    public override string ToString()
    {
      return "Port: " + MyPort + ", baudrate: " + Baudrate + ", databits: " + DataBits + ", rtsEnabled: " + RTSEnabled + ", dtrEnabled: " + DTREnabled + ", handshake: " + Handshake;
    }
  }

  /// <summary>
  /// TCP endpoint settings, either a single port or a start-to-end port range with Port set to -1.
  /// Address, Port, StartPort and EndPort refuse changes while IsConnectionOpen is true.
  /// </summary>
  [Serializable()]
  public class ConnectionParameterTCP
  {
    private bool MyIsConnectionOpen = false;
    public bool IsConnectionOpen
    {
      get { return MyIsConnectionOpen; }
      internal set { MyIsConnectionOpen = value; }
    }

    public int StartPort
    {
      get { return MyStartPort; }
      set
      {
        if (MyIsConnectionOpen)
        {
          throw new Exception("Setting is only allowed if connection is closed");
        }

        MyStartPort = value;
      }
    }

    public int EndPort
    {
      get { return MyEndPort; }
      set
      {
        if (MyIsConnectionOpen)
        {
          throw new Exception("Setting is only allowed if connection is closed");
        }

        MyEndPort = value;
      }
    }


    private int MyPort = 0;
    private IPAddress myAddress;
    private int MyStartPort;
    private int MyEndPort;

    public IPAddress Address
    {
      get { return myAddress; }
      set
      {
        if (MyIsConnectionOpen)
        {
          throw new Exception("Setting is only allowed if connection is closed");
        }

        myAddress = value;
      }
    }

    public int Port
    {
      get { return MyPort; }
      set
      {
        if (MyIsConnectionOpen)
        {
          throw new Exception("Setting is only allowed if connection is closed");
        }

        MyPort = value;
      }
    }



    public ConnectionParameterTCP(IPAddress address, int port)
    {
      // Goes through the property setters, whose open-connection check passes here because the
      // flag starts out false.
      Address = address;
      Port = port;
    }

    public ConnectionParameterTCP(IPAddress address, int startPort, int endPort)
    {
      Address = address;
      MyStartPort = startPort;
      MyEndPort = endPort;
      // Port -1 marks range mode. Since Equals looks only at Address and Port, two range objects
      // with the same address compare equal whatever their ranges.
      MyPort = -1;
    }

    public ConnectionParameterTCP(int startPort, int endPort, IPAddress address)
    {
      Address = address;
      MyStartPort = startPort;
      MyEndPort = endPort;
      MyPort = -1;
    }

    public override bool Equals(Object obj)
    {
      if (obj == null)
      {
        return (false);
      }
      if (!(obj.GetType().Equals(GetType())))
      {
        return (false);
      }

      ConnectionParameterTCP compar = (ConnectionParameterTCP)obj;
      // StartPort and EndPort take no part in the comparison.
      if (compar.Address.Equals(Address) && compar.Port.Equals(Port))
        return (true);

      return (false);
    }


    public override int GetHashCode()
    {
      // Example: an address hash of 100 with port 8080 gives 8180. Equal objects share both
      // address and port, so their hashes agree.
      return Address.GetHashCode() + Port;
    }

    public override string ToString()
    {
      return ("IPAddress: " + myAddress.ToString() + ", port: " + MyPort.ToString());
    }
  }

  //Class for request, response and event handling
  internal class Connection
  {
    //Logging object
    private static ILog log;
    internal ProtocolParameter MyProtocolParameter;
    // Only messages in connections with direction from the client are allowed to be sent with unique ids
    internal bool DirectionFromClientToDevice;

    internal Object SyncObjectMessageSend;

    //An internal identifier for mapping the client device onto the xdopdiscos device
    internal int TransportIdentifier;

    //Stores number of internal indices for biased events and the full biased message 
    internal Dictionary<int, Dictionary<int, Dictionary<int, string>>> CurrentEventedVariableValues = new Dictionary<int, Dictionary<int, Dictionary<int, string>>>();

    //Stores the mapping of a event unique name to an event monitor index for the correct answering of a 5 message (synchronous calls):
    internal Dictionary<String, int> EventIndices = new Dictionary<string, int>();

    //Stores complete messages (rejected messages, responses or events), which correspond to synchronous calls
    internal Queue EventMessages;

    //Max length of message, which is allowed to be sent
    internal int MaxRequestLength = -1;

    //Mapping of a service and its variables index to the given callback function, which is triggered when an event arrives:
    internal List<Subscription> Subscriptions;
    //Holds wether a subscription has happened. When subscribing happens, client has to wait for incoming events.
    internal bool SubscribedToDevice;

    internal ITransportObject Xdopcom;
    internal Receiver Receive;

    private ConnectionStatus MyStatus;
    internal ConnectionStatus Status
    {
      get { return MyStatus; }
    }

    /// <summary>
    /// Throws when status is null; every other argument is stored as given. MaxRequestLength starts
    /// at -1. The static logger is fetched again on each construction.
    /// </summary>
    public Connection(int transportIdentifier, ITransportObject xdopcom, Receiver receive, ConnectionStatus status, ProtocolParameter protocolParameter, bool fromClientToDevice)
    {
      log = Logger.GetLogger(typeof(Connection));
      MaxRequestLength = -1;
      MyProtocolParameter = protocolParameter;
      DirectionFromClientToDevice = fromClientToDevice;
      if (status == null)
      {
        throw new Exception("In order to create a new Connection, a Connectionstatus object must be present");
      }
      MyStatus = status;
      TransportIdentifier = transportIdentifier;
      SyncObjectMessageSend = new object();
      EventMessages = new Queue();
      Subscriptions = new List<Subscription>();
      Xdopcom = xdopcom;
      Receive = receive;
    }

    /// <summary>
    /// The cast throws InvalidCastException unless callback is an XDOPCore.OnVariableChanged. If
    /// the device is already subscribed, the stored values for this device and service are replayed
    /// on a new thread, so this method returns before the callback runs.
    /// </summary>
    public void AddCallback(int deviceIndex, int serviceIndex, Object callback)
    {
      Subscription subscr = new Subscription(this.TransportIdentifier, (XDOPCore.OnVariableChanged)callback, serviceIndex, deviceIndex);
      lock (Subscriptions)
      {
        Subscriptions.Add(subscr);
      }

      // Fire initial events
      if (this.SubscribedToDevice)
      {
        Thread t = new Thread(this.FireSingleInitialEvent);
        t.Start(subscr);
      }
    }

    /// <summary>
    /// Builds a fresh Subscription from the same arguments and removes the entry that Subscription
    /// equality matches. Nothing happens when no entry matches.
    /// </summary>
    public void RemoveCallback(int deviceIndex, int serviceIndex, object callback)
    {
      lock (Subscriptions)
      {
        Subscription subscr = new Subscription(this.TransportIdentifier, (XDOPCore.OnVariableChanged)callback, serviceIndex, deviceIndex);
        if (Subscriptions.Contains(subscr))
          Subscriptions.Remove(subscr);
      }
    }

    /// <summary>
    /// Returns at once, while the replay runs on a new thread.
    /// </summary>
    public void FireInitialEvents()
    {
      Thread t = new Thread(this.ThreadMethodFireInitialEvents);

      t.Start();
    }

    private void ThreadMethodFireInitialEvents()
    {
      // The Subscriptions lock is held across every callback, so AddCallback and RemoveCallback
      // wait until the replay ends.
      lock (Subscriptions)
      {
        foreach (Subscription subscr in Subscriptions)
        {
          this.FireSingleInitialEvent(subscr);
        }
      }
    }

    /// <summary>
    /// Takes an object so it can serve as a ParameterizedThreadStart target. Values are looked up
    /// by device index, then service index, then variable index. The callback runs once per stored
    /// variable with the name VariableUpdate and an empty vendor extension list, and nothing
    /// happens if the device or service has no stored values.
    /// </summary>
    internal void FireSingleInitialEvent(object so)
    {

      Subscription subscr = (Subscription)so;
      try
      {
        // lock currentEventedVariableValues
        lock (CurrentEventedVariableValues)
        {
          // The dictionary stays locked while callbacks run, so any other code locking it waits
          // for all of them to return.
          if (this.CurrentEventedVariableValues.ContainsKey(subscr.DeviceIndex) &&
          this.CurrentEventedVariableValues[subscr.DeviceIndex].ContainsKey(subscr.ServiceIndex))
          {
            // Fire all initial events
            foreach (int variableIndex in CurrentEventedVariableValues[subscr.DeviceIndex][subscr.ServiceIndex].Keys)
            {
              subscr.CallbackPointer(this.TransportIdentifier, subscr.DeviceIndex, subscr.ServiceIndex, "VariableUpdate", variableIndex, CurrentEventedVariableValues[subscr.DeviceIndex][subscr.ServiceIndex][variableIndex], new List<VendorExtension>());
            }
          }
        }
      }
      catch (System.Reflection.TargetException e)
      {
        // Only these reflection exceptions are caught and logged; any other exception leaves this
        // method.
        log.Error("Initial Event callback exception: ", e);
      }
      catch (System.Reflection.TargetInvocationException e)
      {
        log.Error("Initial Event callback exception: ", e);
      }
    }

    public bool disposed;
  }

  /// <summary>
  /// Each timeout starts at 6000 until the constructor overwrites it.
  /// </summary>
  public class ProtocolParameter
  {
    public string DescriptionType = "simple";

    public int MajorDescriptionVersion = 1;

    public int MinorDescriptionVersion;
    public bool IgnoreResponse;

    public bool SendDefaultIndices;
    public bool UseChecksum;

    public int CountRetrySend;
    public int RetrySendIntervall;

    private int MyGeneralTimeout = 6000;


    /// <summary>
    /// IgnoreResponse always starts false. MinorDescriptionVersion stays 0, and DescriptionType and
    /// MajorDescriptionVersion keep their initial values.
    /// </summary>
    public ProtocolParameter(bool sendDefaultIndices, bool useChecksum, int generalTimeout, int rootDescriptionTimeout, int serviceDescriptionTimeout, int countRetrySend, int retrySendIntervall)
    {
      this.IgnoreResponse = false;
      this.SendDefaultIndices = sendDefaultIndices;
      this.UseChecksum = useChecksum;
      this.GeneralTimeout = generalTimeout;
      this.RootDescriptionTimeout = rootDescriptionTimeout;
      this.ServiceDescriptionTimeout = serviceDescriptionTimeout;
      this.CountRetrySend = countRetrySend;
      this.RetrySendIntervall = retrySendIntervall;
    }

    public int GeneralTimeout
    {
      get { return MyGeneralTimeout; }
      set { MyGeneralTimeout = value; }
    }

    private int MyRootDescriptionTimeout = 6000;
    public int RootDescriptionTimeout
    {
      get { return MyRootDescriptionTimeout; }
      set { MyRootDescriptionTimeout = value; }
    }

    private int MyServiceDescriptionTimeout = 6000;
    public int ServiceDescriptionTimeout
    {
      get { return MyServiceDescriptionTimeout; }
      set { MyServiceDescriptionTimeout = value; }
    }
  }
}
