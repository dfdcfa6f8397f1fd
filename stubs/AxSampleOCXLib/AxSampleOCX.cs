// Stand-in for AxSampleOCXLib, the ActiveX wrapper that aximp generates for the sampling control
// (SampleOCX); the vendor's wrapper is not in the tree. Written in the style of AxECGViewerOCXLib's AxECGViewerOCX
// over the interop SampleOCXLib, with the members that IXSANIX.Core.UI's FormSampleViewer calls. The control
// itself is Windows-only ActiveX: off Windows AxHost creates no control, and every method throws
// InvalidActiveXStateException because ocx stays null.
namespace AxSampleOCXLib
{
	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.ComponentModel;

	/// <summary>
	/// The CLSID is SampleOCXClass's Guid in SampleOCXLib; the attribute and the base constructor must agree.
	/// </summary>
	[DesignTimeVisible(true)]
	[DefaultEvent("EventSampleCompleted")]
	[ClsidAttribute("{3b56d768-3e4c-4c6f-b884-521c5bf4a849}")]
	public class AxSampleOCX : System.Windows.Forms.AxHost
	{
		private SampleOCXLib._DSampleOCX ocx = null;
		private AxSampleOCXEventMulticaster eventMulticaster = null;
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;

		public AxSampleOCX() : base("3b56d768-3e4c-4c6f-b884-521c5bf4a849")
		{
		}

		public event System.EventHandler EventSampleCompleted;
		public event System.EventHandler EventExamItemChanged;
		public event System.EventHandler EventModifyPatientInfo;
		public event System.EventHandler EventFreezePrint;

		public virtual int Open(string szPara)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int Open_retval = ocx.Open(szPara);
			return Open_retval;
		}

		public virtual int ShowView(string szPara)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int ShowView_retval = ocx.ShowView(szPara);
			return ShowView_retval;
		}

		public virtual int Close()
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int Close_retval = ocx.Close();
			return Close_retval;
		}

		public virtual int GetSelectedExamItem()
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSelectedExamItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int GetSelectedExamItem_retval = ocx.GetSelectedExamItem();
			return GetSelectedExamItem_retval;
		}

		public virtual int ModifyPatientInfo(string szPatientInfo)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("ModifyPatientInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int ModifyPatientInfo_retval = ocx.ModifyPatientInfo(szPatientInfo);
			return ModifyPatientInfo_retval;
		}

		protected override void CreateSink()
		{
			try 
			{
				eventMulticaster = new AxSampleOCXEventMulticaster(this);
				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(SampleOCXLib._DSampleOCXEvents));
			}
			catch(Exception )
			{
			}
		}

		protected override void DetachSink()
		{
			try 
			{
				cookie.Disconnect();
			}
			catch(Exception )
			{
			}
		}

		protected override void AttachInterfaces()
		{
			try 
			{
				ocx = (SampleOCXLib._DSampleOCX)this.GetOcx();
			}
			catch(Exception )
			{
			}
		}

		internal void RaiseOnEventSampleCompleted(object sender, System.EventArgs e)
		{
			if(EventSampleCompleted != null)
			{
				EventSampleCompleted(sender, e);
			}
		}

		internal void RaiseOnEventExamItemChanged(object sender, System.EventArgs e)
		{
			if(EventExamItemChanged != null)
			{
				EventExamItemChanged(sender, e);
			}
		}

		internal void RaiseOnEventModifyPatientInfo(object sender, System.EventArgs e)
		{
			if(EventModifyPatientInfo != null)
			{
				EventModifyPatientInfo(sender, e);
			}
		}

		internal void RaiseOnEventFreezePrint(object sender, System.EventArgs e)
		{
			if(EventFreezePrint != null)
			{
				EventFreezePrint(sender, e);
			}
		}
	}

	/// <summary>
	/// The sink the control calls through _DSampleOCXEvents; each call is raised again on the
	/// wrapper with the wrapper as sender.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxSampleOCXEventMulticaster : SampleOCXLib._DSampleOCXEvents
	{
		private AxSampleOCX parent;

		public AxSampleOCXEventMulticaster(AxSampleOCX parent)
		{
			this.parent = parent;
		}

		public virtual void EventSampleCompleted()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventSampleCompleted(parent, e);
		}

		public virtual void EventExamItemChanged()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventExamItemChanged(parent, e);
		}

		public virtual void EventModifyPatientInfo()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventModifyPatientInfo(parent, e);
		}

		public virtual void EventFreezePrint()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventFreezePrint(parent, e);
		}
	}
}
