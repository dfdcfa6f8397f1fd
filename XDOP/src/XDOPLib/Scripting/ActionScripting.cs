/*
 * Keeps an editable script of steps (action invocations, pauses, variable queries and subscription
 * renewals) in one mixed list, saves and loads it as XML, renders it as display strings, and runs
 * it against a set of devices. Each step records a script index: the list count plus one when
 * added through the Add methods, or the value read from the file when loaded. Display and
 * execution first sort the shared list in place with ActionComparer, so both change the stored
 * order. Execution finds services by their service type identifier and collects result or error
 * text, throwing only for a step that matched nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

using XDOP;
using XDOP.General;
using System.Windows.Forms;

namespace XDOPLib.Scripting
{
    public class ActionScripting
    {
        #region Types
		
		/// <summary>
		/// A wait step; duration is in milliseconds, as handed to Thread.Sleep during execution.
		/// </summary>
		internal struct Pause
		{
			public int duration;
            public int index;
			public Pause(int duration, int index)
			{
				this.duration = duration;
				this.index = index;
			}
		}
				
		/// <summary>
		/// Names its target by device Type and service type identifier strings; execution turns
		/// these into description indices before subscribing.
		/// </summary>
		internal struct RenewSubscription
		{
			public string Service;
			public string Device;
            public int index;
			public RenewSubscription(string service, string device, int index)
			{
				this.Device = device;
				this.Service = service;
                this.index = index;
			}
		}
	
        /// <summary>
        /// This is a struct, but inArgs and outArgs are list references, so copies taken by
        /// unboxing still share and modify the same lists.
        /// </summary>
        internal struct Action
        {
            public string name;
            public string Service;
            public int index;
            public List<Argument> inArgs;
            public List<Argument> outArgs;
            public Action(string name, string service, int index)
            {
                this.name = name;
                this.Service = service;
                this.index = index;
                this.inArgs = new List<Argument>();
                this.outArgs = new List<Argument>();
            }
        }
        /// <summary>
        /// VariableName is the name queried on the service; dataType is used only to format the
        /// queried value for display.
        /// </summary>
        internal struct Query
        {
            public string VariableName;
            public string Service;
            public int index;
            public string dataType;
            public Query(string variablename, string service, int index, string datatype)
            {
                this.VariableName = variablename;
                this.Service = service;
                this.index = index;
                this.dataType = datatype;
            }
        }
        /// <summary>
        /// index is matched against ServiceDescription argument indices during execution; dataType
        /// must name a dataTypes member; Value holds the display-string form that is converted when
        /// the step runs.
        /// </summary>
        public struct Argument
        {
            public string Value;
            public int index;
            public string dataType;
            
            public Argument(int index,string dataType, string value )
            {
				this.index = index;
				this.Value = value;
				this.dataType = dataType;
            }
        }
        #endregion

        /// <summary>
        /// Holds boxed Action, Pause, Query and RenewSubscription values. Every branch below picks
        /// the kind by a type test, so any other object is skipped by display and saving and makes
        /// execution throw.
        /// </summary>
        private List<object> MyActions;

        public ActionScripting()
        {
            this.MyActions = new List<object>();
        }

        /// <summary>
        /// Clearing also restarts index numbering at 1, since new indices come from the list count.
        /// </summary>
        public void ClearScript()
        {
            this.MyActions.Clear();
        }

        public int getActionsCount()
        {
            return MyActions.Count;
        }

        public String[] getActionNamesAndArguments()
        {
            List<String> actionListViewItems = new List<string>();
            // Sorts the stored list rather than a copy, so the order stays changed after this
            // call.
            MyActions.Sort(new ActionComparer());
            StringBuilder args = new StringBuilder();

            foreach (object action in MyActions)
            {
                if (action is Action)
                {
                    // Empties the reused builder before each action is written.
                    args = args.Remove(0, args.Length);
                    args.Append(((Action)action).name);
                    int actioninarg = 0;
                    ((Action)action).inArgs.Sort(new ArgumentComparer());
                    args.Append("(");
                    foreach (Argument arg in ((Action)action).inArgs)
                    {
                        actioninarg++;
                        args.Append(arg.Value + ", ");
                    }
                    // Drops the trailing ", " only when at least one argument was written: name
                    // SetValue with values 1 and 0 gives "SetValue(1, 0)", and with no arguments
                    // gives "SetValue()".
                    if (actioninarg > 0)
                        args = args.Remove(args.Length - 2, 2);
                    args.Append(")");
                    actionListViewItems.Add(args.ToString());
                }
				else if(action is Pause)
				{
					// A pause shows only its duration, e.g. "Pause: 500".
					actionListViewItems.Add("Pause: " + ((Pause)action).duration);
				}
				else if(action is RenewSubscription)
				{
					actionListViewItems.Add("RenewSubscription: service: " +((RenewSubscription)action).Service
						+ ", device: " + ((RenewSubscription)action).Device);
				}
                else if (action is Query)
                {
                    actionListViewItems.Add("Query: service: " + ((Query)action).Service +
                        ", Variable: " + ((Query)action).VariableName + ", DataType: " + ((Query)action).dataType);
                }
            }
			return actionListViewItems.ToArray();
        }
        #region load Save
        public void LoadXmlScript(string filename)
        {
            // Replaces the current script; if reading fails partway, the steps read so far remain
            // in the list.
            this.MyActions.Clear();
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources the file refers to, such as DTDs, are not
            // fetched.
            doc.XmlResolver = null;
            doc.Load(filename);
            // Expects a top-level Root element; without it root is null and the next line throws.
            XmlNode root = doc.SelectSingleNode("Root");
            XmlNodeList invokeaction = root.SelectNodes("InvokeAction");
            foreach (XmlNode action in invokeaction)
            {
                // The attribute is spelled Sciptindex here and in saveXmlScript, and both
                // spellings must match for saved files to load. A missing attribute makes the
                // indexer return null and this line throw.
                int scriptindex = int.Parse(action.Attributes["Sciptindex"].Value);
                string name = action.Attributes["Name"].Value;
                string service = action.Attributes["Service"].Value;
                Action action1 = new Action(name, service, scriptindex);
                XmlNodeList inargs = action.SelectNodes("Inarg");
                foreach (XmlNode inarg in inargs)
                {
                    int Index = int.Parse(inarg.Attributes["Index"].Value);
					String datatype = inarg.Attributes["dataType"].Value;
					String data = inarg.InnerText;
                    action1.inArgs.Add(new Argument(Index, datatype, data));
                }
                XmlNodeList outargs = action.SelectNodes("Outarg");
                foreach (XmlNode outarg in outargs)
                {
                    int Index = int.Parse(outarg.Attributes["Index"].Value);
                    string data = outarg.InnerText;
                    String datatype = outarg.Attributes["dataType"].Value;
                    action1.outArgs.Add(new Argument(Index, datatype, data));
                }
                this.MyActions.Add(action1);
            }
            // Elements are read kind by kind (actions, pauses, queries, then renewals), so the
            // list is grouped by kind rather than in file order. The stored indices are the only
            // record of script order.
            invokeaction = root.SelectNodes("Pause");
            foreach (XmlNode pause in invokeaction)
            {
                int index = int.Parse(pause.Attributes["Index"].Value);
                String data = pause.InnerText;
                // The pause duration is the element text, which must parse as an integer.
                this.MyActions.Add(new Pause(int.Parse(data), index));
            }
            invokeaction = root.SelectNodes("Query");
            foreach (XmlNode action in invokeaction)
            {
                int scriptindex = int.Parse(action.Attributes["Sciptindex"].Value);
                string name = action.Attributes["Name"].Value;
                string service = action.Attributes["Service"].Value;
                // A query uses Name for the variable and a capitalised DataType, unlike the
                // lowercase dataType on argument elements.
                string datatype = action.Attributes["DataType"].Value;
                this.MyActions.Add(new Query(name, service, scriptindex,datatype));
            }
            invokeaction = root.SelectNodes("RenewSubscription");
            foreach (XmlNode action in invokeaction)
            {
                // Renewals use Index and lowercase service and device attributes, matching what
                // saveXmlScript writes.
                int scriptindex = int.Parse(action.Attributes["Index"].Value);
                string service = action.Attributes["service"].Value;
                string device = action.Attributes["device"].Value;
                this.MyActions.Add(new RenewSubscription(service,device,scriptindex));
            }
        }
		public void saveXmlScript(string filename)
		{
			// Steps are written in the current list order, which is the sorted order if display or
			// execution has run.
			XmlWriter writer = XmlWriter.Create(filename);
			writer.WriteStartElement("Root");
			foreach (object action in this.MyActions)
			{
				// Query is tested with a separate if, but a Query never passes the Action, Pause
				// or RenewSubscription tests below, so each step is written once.
				if (action is Query)
				{
					writer.WriteStartElement("Query");
					writer.WriteAttributeString("Service", ((Query)action).Service);
					writer.WriteAttributeString("Name", ((Query)action).VariableName);
					writer.WriteAttributeString("Sciptindex", ((Query)action).index.ToString());
					writer.WriteAttributeString("DataType", ((Query)action).dataType);
					writer.WriteEndElement();
				}
				if (action is Action)
				{
					writer.WriteStartElement("InvokeAction");
					writer.WriteAttributeString("Service", ((Action)action).Service);
					writer.WriteAttributeString("Name", ((Action)action).name);
					writer.WriteAttributeString("Sciptindex",((Action)action).index.ToString());
					foreach (Argument arg in ((Action)action).inArgs)
					{
						writer.WriteStartElement("Inarg");
						writer.WriteAttributeString("Index", arg.index.ToString());
						writer.WriteAttributeString("dataType", arg.dataType.ToString());
						// Argument values are written as element text, which LoadXmlScript reads
						// back through InnerText.
						writer.WriteValue(arg.Value);
						writer.WriteEndElement();
					}
					foreach (Argument outarg in ((Action)action).outArgs)
					{
						writer.WriteStartElement("Outarg");
						writer.WriteAttributeString("Index", outarg.index.ToString());
						writer.WriteAttributeString("dataType", outarg.dataType.ToString());
						writer.WriteValue(outarg.Value);
						writer.WriteEndElement();
					}
					writer.WriteEndElement();

				}
				else if (action is Pause)
				{
					writer.WriteStartElement("Pause");
					writer.WriteAttributeString("Index", ((Pause)action).index.ToString());
					writer.WriteValue(((Pause)action).duration.ToString());
					writer.WriteEndElement();
				}
				else if (action is RenewSubscription)
				{
					writer.WriteStartElement("RenewSubscription");
					writer.WriteAttributeString("Index", ((RenewSubscription)action).index.ToString());
					writer.WriteAttributeString("service", ((RenewSubscription)action).Service.ToString());
					writer.WriteAttributeString("device", ((RenewSubscription)action).Device.ToString());
					writer.WriteEndElement();
				}
			}
			writer.WriteEndElement();
			// WriteEndDocument closes any elements still open; Close then flushes and releases the
			// file.
			writer.WriteEndDocument();
			writer.Close();
		}
        #endregion
        #region Add to Filelist
        public void AddPauseToScript(int milliseconds)
        {
            // The new index is the count before adding plus one: with three steps present, the
            // pause gets 4.
            this.MyActions.Add(new Pause(milliseconds,this.MyActions.Count + 1));
        }
        /// <summary>
        /// Takes device first, while the RenewSubscription constructor takes service first.
        /// </summary>
        public void AddRenewSubscriptionToScript(string device,string service)
        {
            this.MyActions.Add(new RenewSubscription(service, device, this.MyActions.Count + 1));
        }
        public void AddQueryToList(string service, string variableName, string dataType)
        {
            Query query = new Query(variableName, service, this.MyActions.Count + 1,dataType);
            this.MyActions.Add(query);
        }
        public void AddActionToList(string service, string Actionname , List<Argument> inargs , List<Argument> outargs)
        {
            Action action = new Action(Actionname, service, this.MyActions.Count + 1);
			// Copies the given argument values into the step's own lists, so later changes to the
			// passed lists do not affect the step.
			action.inArgs.AddRange(inargs);
			action.outArgs.AddRange(outargs);
            this.MyActions.Add(action);
        }
        #endregion

        public List<string> ExecuteScript(List<IDevice> devices)
        {
            List<string> executedScriptList = new List<string>();
            // Sorts the stored list in place before running.
            this.MyActions.Sort(new ActionComparer());
            foreach (object action in this.MyActions)
            {
                // done records whether the step matched anything. A step left false raises
                // XDOPAPIException 1029, and the results collected so far are not returned.
                bool done = false;
                if (action is Pause)
                {
                    // Blocks the calling thread for the pause duration in milliseconds.
                    System.Threading.Thread.Sleep(((Pause)action).duration);
                    done = true;
                    continue;
                }
				else if (action is RenewSubscription)
				{
					try
					{
						foreach (IDevice device in devices)
						{
							// Devices are matched by Type against the stored device string, and
							// services by ServiceTypeIdentifier against the stored service string.
							if (device.Type.Equals(((RenewSubscription)action).Device))
							{
								foreach (IService service in device.Services)
								{
									if (service.ServiceTypeIdentifier ==  ((RenewSubscription)action).Service)
									{
                                        // The device's transport object gives the transport id; -1
                                        // means XDOPCore does not know it.
                                        int comIdentifier = XDOPCore.GetInstance().GetTransportId(device.GetTransportObject());
                                        if (comIdentifier == -1)
                                        {
                                            executedScriptList.Add("Transport Id not found");
                                            done = true;
                                            // These continue statements sit inside the service
                                            // loop, so they move to the next service, not the next
                                            // step, and every matching device and service pair is
                                            // processed. Afterwards control falls through to the
                                            // Query and Action loop below, which matches nothing
                                            // for a renewal.
                                            continue;
                                        }
                                        else
                                        {
                                            int serviceIndex = -1;
                                            int deviceIndex = -1;
                                            // Indices are found by name: the root description's
                                            // device whose UDN equals the device's
                                            // UniqueDeviceName, then the service in its device
                                            // description whose ServiceId equals the service Id.
                                            // When several match, the last one wins.
                                            RootDescription rd = (RootDescription)XDOPCore.GetInstance().GetDescription(comIdentifier, 0, 0, Description.DescriptionTypes.RootDescription, null, null);
                                            List<RootDescription.Device> devices2 = rd.DeviceList;
                                            foreach (RootDescription.Device device1 in devices2)
                                            {
                                                if (device1.UDN.Equals(device.UniqueDeviceName))
                                                {
                                                    deviceIndex = device1.DeviceIndex;
                                                    DeviceDescription ddd = (DeviceDescription)XDOPCore.GetInstance().GetDescription(comIdentifier, deviceIndex, 0, Description.DescriptionTypes.DeviceDescription, null, null);
                                                    foreach (DeviceDescription.Service srvi in ddd.ServiceList)
                                                    {
                                                        if (srvi.ServiceId.Equals(service.Id))
                                                        {
                                                            serviceIndex = srvi.ServiceIndex;
                                                        }
                                                    }
                                                }
                                            }
                                            // Either index still at -1 means the lookup failed;
                                            // the step still counts as handled.
                                            if (serviceIndex == -1 || deviceIndex == -1)
                                            {
                                                executedScriptList.Add("service or device not found");
                                                done = true;
                                                continue;
                                            }
                                            else
                                            {
                                                // Subscribes with the resolved transport, device and
                                                // service indices.
                                                XDOPCore.GetInstance().Subscribe(comIdentifier, deviceIndex, serviceIndex);
                                                done = true;
                                                continue;
                                            }
                                        }
									}
								}
							}
						}
					}
					catch(Exception ex)
					{
						// A failure is recorded as message plus stack trace, and the loop moves on
						// to the next step.
						executedScriptList.Add(ex.Message + ", " + ex.StackTrace);
						done = true;
						continue;
					}
				}
                // Queries and actions run on every service whose type identifier matches, across
                // all devices, so one step can add several result lines.
                foreach (IDevice device in devices)
                {
                    foreach (IService service in device.Services)
                    {
                        if (action is Query && service.ServiceTypeIdentifier == ((Query)action).Service)
                        {
                            // The queried value is wrapped in an XDOPLib.Argument with the step's
                            // dataType only to turn it into a display string.
                            object queryvalue = service.QueryVariable(((Query)action).VariableName);
                            XDOPLib.Argument value = new XDOPLib.Argument("", ((Query)action).index, queryvalue, ((Query)action).dataType, null, false, null);
                            executedScriptList.Add("Query " + ((Query)action).VariableName + ": '" + value.ValueToDisplayString() + "'");
                            done = true;
                        }
                        if (action is Action && service.ServiceTypeIdentifier == ((Action)action).Service)
                        {
                            try
                            {
                                Dictionary<string, object> outArgs = new Dictionary<string, object>();
                                Dictionary<string, object> argsall = new Dictionary<string, object>();
                                List<ServiceDescription.Action> actionlist;
                                // For each stored in-argument, finds the described action with the
                                // same name and its argument whose index equals the stored index,
                                // then keys the converted value by that argument's name.
                                // In-arguments with no match are not passed.
                                foreach (Argument inarg in ((Action)action).inArgs)
                                {
                                    actionlist = service.ServiceDescription.ActionList;
                                    foreach (ServiceDescription.Action action1 in actionlist)
                                    {
                                        if (action1.Name.Equals(((Action)action).name))
                                        {
                                            List<ServiceDescription.Argument> sdargs = action1.ArgumentList;
                                            foreach (ServiceDescription.Argument sdarg in sdargs)
                                            {
                                                if (sdarg.ArgumentIndex == inarg.index)
                                                {
                                                    // Enum.Parse throws if dataType is not a dataTypes
                                                    // member, and Add throws on a repeated argument
                                                    // name; both end in the catch below.
                                                    argsall.Add(sdarg.Name, XDOPLib.Argument.ValueFromDisplayString((dataTypes)Enum.Parse(typeof(dataTypes), inarg.dataType), inarg.Value));
                                                }
                                            }
                                        }

                                    }
                                }
                                service.InvokeAction(((Action)action).name, argsall, ref outArgs);
                                string outargvalues = "";
                                // Each output value is cast to XDOPLib.Argument by the foreach and
                                // wrapped again to get its string form; each string is followed by
                                // a space.
                                foreach (XDOPLib.Argument arg in outArgs.Values)
                                {
                                    XDOPLib.Argument tmpArg = new XDOPLib.Argument("", arg.Index, arg.Value, Enum.GetName(typeof(dataTypes), arg.DataType), null, false, null);
                                    outargvalues = outargvalues + tmpArg.ValueToString() + " ";
                                }
                                executedScriptList.Add(outargvalues);
                                done = true;
                            }
                            catch (Exception ex)
                            {
                                // Errors from this invocation are recorded, and execution
                                // continues with the next service and step.
                                executedScriptList.Add(ex.Message + ", " + ex.StackTrace);
                                done = true;
                            }
                        }

                    }
                }
                if (!done)
                {
                    // Reached for a step that no service matched, including a renewal whose device
                    // type or service type was found nowhere.
                    throw new XDOPAPIException(1029);
                }
            }
            return executedScriptList;

        }

    }
}
