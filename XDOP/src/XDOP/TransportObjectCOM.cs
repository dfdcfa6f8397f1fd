/*
 * Serial-port implementation of ITransportObject. Open builds a SerialPort from
 * ConnectionParameterCOM, hooks its data and disposal events, and subscribes to parameter changes
 * so they are applied to the running port. Receive reads what is buffered; when nothing is there
 * it waits on syncObject in short slices and is woken by sport_DataReceived pulsing it. Send,
 * Receive and IsDataAvailable each use their own lock. Close takes all locks in a fixed order, so
 * the port is torn down only after running calls finish. The disposed flag, set by Close or by the
 * port's Disposed event, makes later calls throw ConnectionException until Open succeeds again.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using GeneralSources.Com;
using GeneralSources.Delegates;
using GeneralSources.Logging;
using log4net;

namespace XDOP
{
	public class TransportObjectCOM : ITransportObject
	{
		/// <summary>
		/// Null until Open and again after Close; each Open replaces it with a new SerialPort.
		/// </summary>
		private SerialPort sport;
		/// <summary>
		/// Receive waits on this monitor and sport_DataReceived pulses it, so arriving data ends
		/// the wait early.
		/// </summary>
		private object syncObject = new object();
		private object lockSend = new object();
		private object lockDataAvailable = new object();
		private object lockReceive = new object();
		private object lockCloseMethod = new object();
		private ConnectionParameterCOM MyParameter;
		private ILog logger;
		/// <summary>
		/// Set by Close or by the port's Disposed event, and cleared by a successful Open. While it
		/// is set, IsOpen returns false and Send, Receive and IsDataAvailable throw.
		/// </summary>
		private bool disposed;
		private DateTime startWait;

		public ConnectionParameterCOM COMParameter
		{
			get
			{
				return this.MyParameter;
			}
			// Settings can only be replaced while the port is closed. Changes to the parameter
			// object of an open port reach the port through MyParameter_ParamterChanged instead.
			set
			{
				if (this.IsOpen())
				{
					throw new global::System.Exception("Only allowed when not connected!");
				}
				this.MyParameter = value;
			}
		}

		public string Parameter
		{
			get
			{
				return this.MyParameter.ToString();
			}
		}

		public TransportObjectCOM()
		{
			this.sport = null;
			this.logger = Logger.GetLogger(typeof(TransportObjectCOM));
		}

		/// <summary>
		/// Two instances are equal when this one has a parameter and that parameter equals the
		/// other's, so transports are compared by their connection settings.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (!(obj is TransportObjectCOM))
			{
				return false;
			}
			return this.COMParameter != null && this.COMParameter.Equals(((TransportObjectCOM)obj).COMParameter);
		}

		public override int GetHashCode()
		{
			return this.syncObject.GetHashCode();
		}

		/// <summary>
		/// An empty Port searches all serial ports and yields one unopened transport per port
		/// found, each with a copy of the given settings; a set Port yields a single transport. A
		/// failing search becomes an Exception that wraps the search error.
		/// </summary>
		public static List<ITransportObject> getIXDOPComs(ConnectionParameterCOM parameter)
		{
			List<ITransportObject> list = new List<ITransportObject>();
			List<string> list2;
			if (parameter.Port == "")
			{
				try
				{
					list2 = ComportSearcher.searchComPorts();
				}
				catch (global::System.Exception innerException)
				{
					throw new global::System.Exception("Error listing comports", innerException);
				}
			}
			else
			{
				list2 = new List<string>();
				list2.Add(parameter.Port);
			}
			foreach (string port in list2)
			{
				ConnectionParameterCOM connectionParameterCOM = new ConnectionParameterCOM(port, parameter.Baudrate, parameter.DataBits);
				connectionParameterCOM.BufferSize = parameter.BufferSize;
				connectionParameterCOM.DTREnabled = parameter.DTREnabled;
				connectionParameterCOM.Handshake = parameter.Handshake;
				connectionParameterCOM.Parity = parameter.Parity;
				connectionParameterCOM.RTSEnabled = parameter.RTSEnabled;
				TransportObjectCOM transportObjectCOM = new TransportObjectCOM();
				transportObjectCOM.COMParameter = connectionParameterCOM;
				list.Add(transportObjectCOM);
			}
			return list;
		}

		public string ConnectionType
		{
			get
			{
				return "USB_COM";
			}
		}

		/// <summary>
		/// Writes the whole array while holding lockSend. A thread abort passes through unchanged;
		/// other write errors become ConnectionException. The outer catch logs every error again
		/// before rethrowing it.
		/// </summary>
		public void Send(byte[] UTF8_Message)
		{
			try
			{
				object obj = this.lockSend;
				lock (obj)
				{
					if (this.disposed)
					{
						throw new ConnectionException("send comport failed,port was diposed earlier: " + ((this.Parameter == null) ? "" : this.COMParameter.Port));
					}
					if (this.sport == null || !this.sport.IsOpen)
					{
						throw new ConnectionException("Connection must first be opened");
					}
					try
					{
						this.sport.Write(UTF8_Message, 0, UTF8_Message.Length);
					}
					catch (global::System.Exception ex3)
					{
						this.logger.Error(ex3);
						global::System.Exception ex = ex3;
						if (ex is ThreadAbortException)
						{
							throw ex;
						}
						throw new ConnectionException("Send failed", ex);
					}
				}
			}
			catch (global::System.Exception ex4)
			{
				this.logger.Error("", ex4);
				throw ex4;
			}
			
		}

		public bool IsDataAvailable()
		{
			bool result;
			try
			{
				object obj = this.lockDataAvailable;
				lock (obj)
				{
					if (this.disposed)
					{
						throw new ConnectionException("isDataAvailable failed,port was diposed earlier: " + ((this.Parameter == null) ? "" : this.COMParameter.Port));
					}
					if (this.sport == null || !this.sport.IsOpen)
					{
						throw new ConnectionException("Not connected");
					}
					// Reads only the driver's current buffer count and does not wait.
					result = (this.sport.BytesToRead > 0);
				}
			}
			catch (global::System.Exception ex)
			{
				this.logger.Error("", ex);
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Returns whatever bytes are buffered, possibly an empty array. With nothing buffered it
		/// waits up to three 250 ms slices, about 750 ms in all, and stops waiting as soon as
		/// sport_DataReceived pulses.
		/// </summary>
		public byte[] Receive()
		{
			byte[] result;
			try
			{
				object obj = this.lockReceive;
				lock (obj)
				{
					if (this.disposed)
					{
						throw new ConnectionException("Receive comport failed,port was diposed earlier: " + ((this.Parameter == null) ? "" : this.COMParameter.Port));
					}
					if (this.sport == null)
					{
						throw new ConnectionException("Connection must first be opened");
					}
					int num = 0;
					object obj2;
					// A failing BytesToRead is tried once more; a second failure goes to the outer
					// catch.
					try
					{
						num = this.sport.BytesToRead;
					}
					catch (global::System.Exception)
					{
						num = this.sport.BytesToRead;
					}
					if (num == 0)
					{
						object obj3 = this.syncObject;
						lock (obj3)
						{
							// Checking the count again inside the lock catches data that arrived
							// before the lock was taken, whose pulse came while no thread was
							// waiting. Monitor.Wait returns true when pulsed, which skips the
							// remaining waits.
							num = this.sport.BytesToRead;
							if (num == 0 && !Monitor.Wait(this.syncObject, 250))
							{
								num = this.sport.BytesToRead;
								if (num == 0 && !Monitor.Wait(this.syncObject, 250))
								{
									num = this.sport.BytesToRead;
									if (num == 0)
									{
										Monitor.Wait(this.syncObject, 250);
									}
								}
							}
						}
						// The flag is checked again after waiting because sport_Disposed can set
						// it at any time.
						if (this.disposed)
						{
							this.logger.Error("Read com after disposed!");
							throw new ConnectionException("Receive comport failed,port was diposed earlier: " + ((this.Parameter == null) ? "" : this.COMParameter.Port));
						}
					}
					// Close also needs the receive lock, which this thread already holds, so the
					// port cannot be closed and disposed in the middle of a read.
					obj2 = this.lockReceive;
					lock (obj2)
					{
						if (this.disposed)
						{
							this.logger.Error("Read com after disposed!");
							throw new ConnectionException("Receive comport failed,port was diposed earlier: " + ((this.Parameter == null) ? "" : this.COMParameter.Port));
						}
						// The count is read again so that bytes which arrived during the wait are
						// included. Example: if 10 bytes are counted but Read returns 6, a 6-byte
						// copy is returned.
						num = this.sport.BytesToRead;
						byte[] array = new byte[num];
						int num2 = this.sport.Read(array, 0, num);
						if (num2 == num)
						{
							result = array;
						}
						else
						{
							byte[] array2 = new byte[num2];
							global::System.Array.Copy(array, 0, array2, 0, num2);
							result = array2;
						}
					}
				}
			}
			catch (global::System.Exception ex)
			{
				this.logger.Error("", ex);
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Does nothing when the port is already open. After the port opens, it hooks the data and
		/// disposal events, waits 400 ms, marks the parameter object as connected, subscribes to
		/// its changes and clears disposed, so a closed transport can be opened again.
		/// </summary>
		public void Open()
		{
			try
			{
				if (!this.IsOpen())
				{
					try
					{
						this.sport = new SerialPort(this.MyParameter.Port, this.MyParameter.Baudrate, this.MyParameter.Parity, this.MyParameter.DataBits);
						this.sport.WriteTimeout = 5000;
						this.sport.ReadBufferSize = (int)this.MyParameter.BufferSize;
						this.sport.DtrEnable = this.MyParameter.DTREnabled;
						this.sport.RtsEnable = this.MyParameter.RTSEnabled;
						this.sport.Handshake = this.MyParameter.Handshake;
						this.sport.Open();
						this.sport.DataReceived += new SerialDataReceivedEventHandler(this.sport_DataReceived);
						this.sport.Disposed += new EventHandler(this.sport_Disposed);
						Thread.Sleep(400);
						this.MyParameter.IsConnectionOpen = true;
						this.MyParameter.ParamterChanged += new DelegateVoid(this.MyParameter_ParamterChanged);
						this.disposed = false;
					}
					catch (global::System.Exception ex3)
					{
						this.logger.Error(ex3);
						// A partly opened port is closed before the error is mapped. Denied access
						// gets its own message, a thread abort is rethrown unchanged, and anything
						// else becomes a general open failure that names the port.
						try
						{
							if (this.sport != null)
							{
								if (this.sport.IsOpen)
								{
									this.sport.Close();
								}
							}
						}
						catch (global::System.Exception)
						{
						}
						global::System.Exception ex = ex3;
						if (ex is ThreadAbortException)
						{
							throw ex;
						}
						if (ex is UnauthorizedAccessException)
						{
							throw new ConnectionException("Access to serial port " + this.MyParameter.Port + " denied", ex);
						}
						throw new ConnectionException("Open comport failed,port was: " + this.MyParameter.Port, ex);
					}
				}
			}
			catch (global::System.Exception ex5)
			{
				this.logger.Error("", ex5);
				throw ex5;
			}
			
		}

		/// <summary>
		/// Applies changed baud rate, data bits, parity, DTR, RTS and handshake to the open port;
		/// port name and buffer size are not applied here.
		/// </summary>
		private void MyParameter_ParamterChanged()
		{
			if (!this.IsOpen())
			{
				return;
			}
			this.sport.BaudRate = this.MyParameter.Baudrate;
			this.sport.DataBits = this.MyParameter.DataBits;
			this.sport.Parity = this.MyParameter.Parity;
			this.sport.DtrEnable = this.MyParameter.DTREnabled;
			this.sport.RtsEnable = this.MyParameter.RTSEnabled;
			this.sport.Handshake = this.MyParameter.Handshake;
		}

		private void sport_Disposed(object sender, EventArgs e)
		{
			this.disposed = true;
		}

		/// <summary>
		/// Runs on the serial port's event thread. The first check skips taking the lock once the
		/// port is closed, and the check inside the lock covers a Close that finished in between.
		/// </summary>
		private void sport_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			if (this.disposed)
			{
				return;
			}
			lock (this.syncObject)
			{
				if (this.disposed)
				{
					this.logger.Error("Data received after disposed!");
				}
				else
				{
					Monitor.Pulse(this.syncObject);
				}
			}
		}

		/// <summary>
		/// Takes no lock. Once disposed is set, it returns false without touching the port.
		/// </summary>
		public bool IsOpen()
		{
			bool result;
			try
			{
				if (this.disposed)
				{
					result = false;
				}
				else
				{
					result = (this.sport != null && this.sport.IsOpen);
				}
			}
			catch (global::System.Exception ex)
			{
				this.logger.Error("", ex);
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Takes every lock in a fixed order, with lockReceive before syncObject just as in
		/// Receive, so it waits until any running Send, Receive or IsDataAvailable has finished.
		/// </summary>
		public void Close()
		{
			try
			{
				object obj = this.lockCloseMethod;
				lock (obj)
				{
					object obj2 = this.lockSend;
					lock (obj2)
					{
						object obj3 = this.lockReceive;
						lock (obj3)
						{
							object obj4 = this.syncObject;
							lock (obj4)
							{
								object obj5 = this.lockDataAvailable;
								lock (obj5)
								{
									// Only an open port that is not yet disposed is torn down.
									// Below, disposed is set to true in every case, so Send and
									// Receive fail until the next Open.
									if (!this.disposed && this.IsOpen())
									{
										this.disposed = true;
										this.MyParameter.IsConnectionOpen = false;
										try
										{
											this.MyParameter.ParamterChanged -= new DelegateVoid(this.MyParameter_ParamterChanged);
										}
										catch (global::System.Exception)
										{
										}
										if (this.sport != null)
										{
											try
											{
												this.sport.DataReceived -= new SerialDataReceivedEventHandler(this.sport_DataReceived);
												this.sport.Close();
												this.sport.Dispose();
											}
											catch (global::System.Exception ex4)
											{
												this.logger.Error("Error in closing com", ex4);
												try
												{
													this.sport.DataReceived -= new SerialDataReceivedEventHandler(this.sport_DataReceived);
													Thread.Sleep(200);
													this.sport.Close();
												}
												catch (global::System.Exception)
												{
													this.logger.Error("Error in closing com again", ex4);
												}
											}
											this.sport = null;
										}
									}
									this.disposed = true;
								}
							}
						}
					}
				}
			}
			catch (global::System.Exception ex6)
			{
				this.sport = null;
				this.disposed = true;
				this.logger.Error("Closing Connection failed: ", ex6);
				if (Thread.CurrentThread.ThreadState == ThreadState.AbortRequested)
				{
					return;
				}
				throw new ConnectionException("Closing failed", ex6);
			}
			
		}
	}
}
