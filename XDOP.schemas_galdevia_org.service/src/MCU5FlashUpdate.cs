/*
 * Wraps a generic XDOP device service whose type identifier names the MCU5FlashUpdate service into
 * a typed client. The constructor checks the identifier's prefix and minor version, then relays
 * the service's loading notifications. Each action method packs its inputs into a name-keyed
 * dictionary, calls InvokeAction on the wrapped service, and casts the named out arguments back,
 * throwing if one is absent. UpdatePageCountdown is read live from the service. Its change event
 * relies on a service callback that caches every reported variable and then raises the event. The
 * first subscriber registers that callback, later subscribers receive the cached value at once,
 * and removing the last subscriber unregisters it.
 */
using System;
using System.Collections.Generic;
using XDOPLib;
using CodeGenerator;
namespace XDOP.schemas_galdevia_org.service
{
	public delegate void OnChangeMCU5FlashUpdateUpdatePageCountdown(ushort newValue);
	
	/// <summary>
	/// Typed contract for the service: one readable variable with change notification, plus seven
	/// actions whose parameters map by name onto the service's action arguments.
	/// </summary>
	public interface ISMCU5FlashUpdate:IServiceObject
	{
		ushort UpdatePageCountdown{get;}
		
		
		event OnChangeMCU5FlashUpdateUpdatePageCountdown UpdatePageCountdownChanged;
			
		void GetDefaultType(out byte type, out byte subType);
		/// <summary>
		/// Yields two results: the returned string is the raw InvokeAction return value, while
		/// version comes from the out argument of that name.
		/// </summary>
		String GetFirmwareVersion(out string version);
		void ReadBuffer(ushort page128Idx, byte key1, byte key2, out byte[] packet);
		void ShowUpdateScreen();
		void SoftReset();
		void StartUpdate(byte key1, byte key2);
		void WriteBuffer(ushort page128Idx, byte[] packet, byte key1, byte key2, out byte error);
	}
	
	
	public class MCU5FlashUpdate:ISMCU5FlashUpdate
	{
		public MCU5FlashUpdate(XDOPLib.IService service)
		{
			// Lowest service minor version this wrapper accepts.
			int MyMinorVersion = 1;
		
			// Everything before the last colon must equal the type name exactly; for example,
			// "urn:schemas-galdevia-org:service:MCU5FlashUpdate:3" passes this check.
			if(!service.ServiceTypeIdentifier.Substring(0, service.ServiceTypeIdentifier.LastIndexOf(":")).Equals("urn:schemas-galdevia-org:service:MCU5FlashUpdate"))
				throw new XDOPAPIException(XDOPLib.Result.SERVICE_NOT_COMPATIBLE);

			int ServiceMinorVersion;

			// The text after the last colon must parse as an integer; with 3 the check at the next
			// step passes, while 0 is rejected there, so any minor version of 1 or higher is
			// accepted.
			if(!Int32.TryParse(service.ServiceTypeIdentifier.Substring(service.ServiceTypeIdentifier.LastIndexOf(":")+1), out ServiceMinorVersion))
				throw new XDOPAPIException(XDOPLib.Result.SERVICE_NOT_COMPATIBLE);

			if(MyMinorVersion > ServiceMinorVersion)
				throw new XDOPAPIException(XDOPLib.Result.SERVICE_NOT_COMPATIBLE);

			MyService = service;
			// Re-raises the service's loading start and finish notifications through this object's
			// ServiceLoading event.
			MyService.ServiceLoading += new ILoadServiceCallback(MyLoadServiceCallback);
		}
		
		//-------------------------------------------------XDOP service helper methods-----------------------------------------
		public event ILoadServiceCallback ServiceLoading;
		
		//-------------------------------------------------XDOP service helper ends--------------------------------------------

		//-------------------------------------------------Service meta properties-----------------------------------------------

		public static String CodeGeneratorServiceType
		{
			get
			{
				return "urn:schemas-galdevia-org:service:MCU5FlashUpdate:1";
			}
		}
		
		public string ServiceType
		{
			get
			{
				return MyService.ServiceTypeIdentifier;
			}
		}

		public string ServiceId
		{
			get
			{
				return MyService.Id;
			}
		}
		
		/// <summary>
		/// Drops the version suffix after the argument's last colon and tests the rest as a prefix
		/// of the wrapped identifier, so any version number matches. An empty or colon-free
		/// argument returns false.
		/// </summary>
		public bool IsServiceOfType(String serviceType)
		{
			int lastIndexOfColon;
			
			if(serviceType.Length < 1)
				return false;
			
			lastIndexOfColon = serviceType.LastIndexOf (":");
			if(lastIndexOfColon < 0)
				return false;

			var type = serviceType.Substring(0, lastIndexOfColon);
			return MyService.ServiceTypeIdentifier.StartsWith(type);
		}
			

		public void LoadService()
		{
			if(MyService==null)
				throw new NullReferenceException("You must first connect to a device!");

			MyService.LoadService();
		}


		

		public bool ServiceLoaded
		{
			get
			{
				if(MyService==null)
					throw new NullReferenceException("You must first connect to a device!");
			
				return MyService.ServiceLoaded;
			}
		}
		public int MajorVersion
		{
			get
			{
				return 1;
			}
		}

		public int MinorVersion
		{
			get
			{
				return 1;
			}
		}
	
		
	
		//-------------------------------------------------Service meta properties ends-----------------------------------------------
		
		private object LockSubscribedToServiceEvents = new object();
		/// <summary>
		/// Registers the service callback at most once, and only after the service has loaded; the
		/// flag is tested and set under LockSubscribedToServiceEvents.
		/// </summary>
		private void AddEventCallback()
		{
			if(MyService.ServiceLoaded)
			{
				lock(LockSubscribedToServiceEvents)
				{
					if(!SubscribedToServiceEvents)
					{
						SubscribedToServiceEvents = true;
						MyService.AddCallback(new XDOPLib.IServiceCallback(XDOPServiceCallback));
					}
				}
			}
		}
		
		/// <summary>
		/// With no ServiceLoading subscribers the notification is dropped.
		/// </summary>
		private void MyLoadServiceCallback(string serviceId, bool startLoading)
		{
			if(ServiceLoading != null)
				ServiceLoading(serviceId, startLoading);
		}
		
		/// <summary>
		/// Last value reported for each variable name. XDOPServiceCallback writes it, and the event
		/// add accessor reads it to replay the current value.
		/// </summary>
		private Dictionary<String,object> MyVariableValues = new Dictionary<String,object>();
		
		private object lockUpdatePageCountdown = new object();
		public ushort UpdatePageCountdown
		{
			// Queries the service on every read instead of using the cache. The unboxing cast
			// throws InvalidCastException unless the service returns a boxed ushort.
			get{return (ushort)MyService.QueryVariable("UpdatePageCountdown");}
		}

		public event OnChangeMCU5FlashUpdateUpdatePageCountdown UpdatePageCountdownChanged
		{
			add
			{
				// Takes lockUpdatePageCountdown before LockSubscribedToServiceEvents; the remove
				// accessor uses the same order.
				lock(lockUpdatePageCountdown)
				{
					lock(LockSubscribedToServiceEvents)
					{
						// The first subscription registers the service callback. Later ones are
						// called at once, inside both locks, with the cached value, if one has
						// arrived.
						if(!SubscribedToServiceEvents)
						{
							MyService.AddCallback(new XDOPLib.IServiceCallback(XDOPServiceCallback));
						 }
						else
						{	
							if(MyVariableValues.ContainsKey("UpdatePageCountdown"))
							{
								value((ushort)(MyVariableValues["UpdatePageCountdown"]));
							}
						}
						SubscribedToServiceEvents = true;
					}
					
					
					// The handler is added only after the replay above, so the replay reaches just
					// the new handler and not the existing ones.
					EventStorageUpdatePageCountdown += value;
				}
			}
			
			remove
			{
				lock(lockUpdatePageCountdown)
				{
					EventStorageUpdatePageCountdown -= value;
					
					lock(LockSubscribedToServiceEvents)
					{
						if(SubscribedToServiceEvents)
						{
					
							// True once the last handler has been removed, because removing the
							// final handler from a combined delegate leaves null.
							if(EventStorageUpdatePageCountdown == null || (EventStorageUpdatePageCountdown.GetInvocationList().Length == 0 && (EventStorageUpdatePageCountdown == null || EventStorageUpdatePageCountdown.GetInvocationList().Length == 0)))
							{
								MyService.RemoveCallback(new XDOPLib.IServiceCallback(XDOPServiceCallback));
								// Clearing the flag makes the next subscription register the
								// callback again.
								SubscribedToServiceEvents = false;
							}
						}
					}
				}
			}
		}
		
		
		
		//-------------------------------------------------Action wrappers-----------------------------------------------
		
		public void GetDefaultType(out byte type, out byte subType)
		{
			// Actions without inputs still send an empty argument dictionary.
			Dictionary<string, object> InArguments = new Dictionary<string,object>();
			Dictionary<string, object> OutArguments = new Dictionary<string,object>();
		
			// The return value is unused; only the out arguments are read back.
			object returnValue = MyService.InvokeAction("GetDefaultType", InArguments, ref OutArguments);
										
			if(!OutArguments.ContainsKey("type")) throw new Exception("An out argument couldn't be mapped, action was: GetDefaultType, Argument: type");
			// Unboxing requires the exact type, so the service must report these arguments as
			// byte.
			type = (byte)OutArguments["type"];

			if(!OutArguments.ContainsKey("subType")) throw new Exception("An out argument couldn't be mapped, action was: GetDefaultType, Argument: subType");
			subType = (byte)OutArguments["subType"];

		}

		public string GetFirmwareVersion(out string version)
		{
			Dictionary<string, object> InArguments = new Dictionary<string,object>();
			Dictionary<string, object> OutArguments = new Dictionary<string,object>();
		
			object returnValue = MyService.InvokeAction("GetFirmwareVersion", InArguments, ref OutArguments);
										
			if(!OutArguments.ContainsKey("version")) throw new Exception("An out argument couldn't be mapped, action was: GetFirmwareVersion, Argument: version");
			version = (string)OutArguments["version"];

			return (string)returnValue;
		}

		public void ReadBuffer(ushort page128Idx, byte key1, byte key2, out byte[] packet)
		{
			Dictionary<string, object> InArguments = new Dictionary<string,object>();
			Dictionary<string, object> OutArguments = new Dictionary<string,object>();
		
				// Keys must match the service's argument names; a ushort page index and the two
				// key bytes are sent.
				InArguments.Add("page128Idx", page128Idx); 

				InArguments.Add("key1", key1); 

				InArguments.Add("key2", key2); 

			object returnValue = MyService.InvokeAction("ReadBuffer", InArguments, ref OutArguments);
										
			if(!OutArguments.ContainsKey("packet")) throw new Exception("An out argument couldn't be mapped, action was: ReadBuffer, Argument: packet");
			packet = (byte[])OutArguments["packet"];

		}

		public void ShowUpdateScreen()
		{
			Dictionary<string, object> InArguments = new Dictionary<string,object>();
			Dictionary<string, object> OutArguments = new Dictionary<string,object>();
		
			// Nothing is read back and no out argument is checked.
			object returnValue = MyService.InvokeAction("ShowUpdateScreen", InArguments, ref OutArguments);
										

		}

		public void SoftReset()
		{
			Dictionary<string, object> InArguments = new Dictionary<string,object>();
			Dictionary<string, object> OutArguments = new Dictionary<string,object>();
		
			object returnValue = MyService.InvokeAction("SoftReset", InArguments, ref OutArguments);
										

		}

		public void StartUpdate(byte key1, byte key2)
		{
			Dictionary<string, object> InArguments = new Dictionary<string,object>();
			Dictionary<string, object> OutArguments = new Dictionary<string,object>();
		
				InArguments.Add("key1", key1); 

				InArguments.Add("key2", key2); 

			object returnValue = MyService.InvokeAction("StartUpdate", InArguments, ref OutArguments);
										

		}

		/// <summary>
		/// A device-side failure comes back in the error out byte and is passed through without
		/// interpretation; only a missing argument throws.
		/// </summary>
		public void WriteBuffer(ushort page128Idx, byte[] packet, byte key1, byte key2, out byte error)
		{
			Dictionary<string, object> InArguments = new Dictionary<string,object>();
			Dictionary<string, object> OutArguments = new Dictionary<string,object>();
		
				InArguments.Add("page128Idx", page128Idx); 

				InArguments.Add("packet", packet); 

				InArguments.Add("key1", key1); 

				InArguments.Add("key2", key2); 

							
			object returnValue = MyService.InvokeAction("WriteBuffer", InArguments, ref OutArguments);
										
			if(!OutArguments.ContainsKey("error")) throw new Exception("An out argument couldn't be mapped, action was: WriteBuffer, Argument: error");
			error = (byte)OutArguments["error"];

		}

		//-------------------------------------------------Action wrappers ends-----------------------------------------------
		private void XDOPServiceCallback(string reason, XDOPLib.IService service, string varName, object value)
		{
			// Notifications for any other service are ignored.
			if(!service.Equals(MyService))
				return;

			// Remove then Add replaces the cached value. Every variable name is cached, not only
			// UpdatePageCountdown.
			if(MyVariableValues.ContainsKey(varName))
				MyVariableValues.Remove(varName);
			MyVariableValues.Add(varName, value);			

			
			// The event is raised only for this variable, and the cast throws if the reported
			// value isn't a boxed ushort.
			if(varName.Equals("UpdatePageCountdown") && EventStorageUpdatePageCountdown != null)
			{
				EventStorageUpdatePageCountdown((ushort)(value));
			}
			
		}
		
		/// <summary>
		/// Backing delegate for UpdatePageCountdownChanged; it is combined and split only under
		/// lockUpdatePageCountdown.
		/// </summary>
		private OnChangeMCU5FlashUpdateUpdatePageCountdown EventStorageUpdatePageCountdown; 
		
		/// <summary>
		/// Set once in the constructor, and every property and action goes through it.
		/// </summary>
		IService MyService;
		/// <summary>
		/// True while the service callback is registered; it is read and written under
		/// LockSubscribedToServiceEvents.
		/// </summary>
		private bool SubscribedToServiceEvents = false;

	}
}
