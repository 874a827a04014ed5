/*
 * Wraps a COM ActiveX control in a Windows Forms AxHost, forwarding property reads and writes and
 * two methods to the control's COM interface and relaying its one event to .NET handlers. When the
 * host creates the control, AttachInterfaces caches the interface in ocx, and every member checks
 * that field first, throwing InvalidActiveXStateException while it is null. CreateSink registers
 * an AxWTCommSclEventMulticaster as the connection-point sink. The COM side calls its OnScaleComm,
 * which goes through RaiseOnOnScaleComm to the subscribed handlers. Errors while attaching or
 * sinking are swallowed, so they only show up later as those exceptions or as events that never
 * arrive.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWTCommScl_OCX
{
    [AxHost.ClsidAttribute("{0f9eadeb-9d09-11d3-95c7-525400dae91f}")]
    [DefaultEventAttribute("OnScaleComm")]
    [DesignTimeVisibleAttribute(true)]
    public class AxWTCommScl : AxHost
	{
		/// <summary>
		/// Cached COM interface of the hosted control. It stays null until AttachInterfaces
		/// succeeds, and every forwarding member depends on it.
		/// </summary>
		private WTCommScl_OCX._WTCommScl ocx;

		/// <summary>
		/// Sink object handed to the COM connection point. It is kept in a field for the lifetime
		/// of the connection.
		/// </summary>
		private AxWTCommSclEventMulticaster eventMulticaster;

		/// <summary>
		/// Connection-point registration made in CreateSink. DetachSink uses it to unregister.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// Delegate chain of OnScaleComm subscribers. It is null when nobody is subscribed.
		/// </summary>
		private EventHandler onOnScaleCommEvent;

		public AxWTCommScl() : 
				base("0f9eadeb-9d09-11d3-95c7-525400dae91f")
		{
			// Lets the designer's About box call AboutBox. That call throws if the control has not
			// been attached yet.
			SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(AboutBox));
		}

		/// <summary>
		/// This getter and setter pair shows the pattern every member here uses: check ocx, then
		/// forward to the COM interface unchanged, with no conversion or validation on the .NET
		/// side.
		/// </summary>
		[DispIdAttribute(1745027082)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 CommID
		{
			
            get
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("CommID", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CommID;
			}
			
            set
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("CommID", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CommID = value;
			}
		}

		[DispIdAttribute(1745027081)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual short CommPort
		{
			
            get
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("CommPort", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CommPort;
			}
			
            set
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("CommPort", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CommPort = value;
			}
		}

		[DispIdAttribute(1745027080)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual WTCommScl_OCX.WT_NOTIFY_ENUM WtNotification
		{
			
            get
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("WtNotification", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.WtNotification;
			}
			
            set
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("WtNotification", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.WtNotification = value;
			}
		}

		[DispIdAttribute(1745027079)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual WTCommScl_OCX.WT_UOM_ENUM NetWtUnits
		{
			
            get
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("NetWtUnits", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.NetWtUnits;
			}
			
            set
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("NetWtUnits", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.NetWtUnits = value;
			}
		}

		/// <summary>
		/// Read-only: the COM interface is only read here, so the wrapper offers no setter.
		/// </summary>
		[DispIdAttribute(1745027078)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int16 ScaleCommEvent
		{
			
            get
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("ScaleCommEvent", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ScaleCommEvent;
			}
		}

		[DispIdAttribute(1745027077)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int16 RawWtUnits
		{
			
            get
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("RawWtUnits", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.RawWtUnits;
			}
		}

		[DispIdAttribute(1745027076)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual System.String RawWt
		{
			
            get
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("RawWt", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.RawWt;
			}
		}

		[DispIdAttribute(1745027075)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual System.String FormattedWt
		{
			
            get
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("FormattedWt", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FormattedWt;
			}
		}

		[DispIdAttribute(1745027074)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int16 ScaleStatus
		{
			
            get
            {
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("ScaleStatus", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ScaleStatus;
			}
		}

		/// <summary>
		/// Typed as object because the COM interface returns it that way, so callers must cast the
		/// value themselves.
		/// </summary>
		[DispIdAttribute(1745027073)]
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual System.Object NetWt
		{
			
			get
			{
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("NetWt", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.NetWt;
			}
		}

		[DispIdAttribute(1745027072)]
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int16 ConnectStatus
		{
			
			get
			{
				if ((ocx == null))
				{
					throw new AxHost.InvalidActiveXStateException("ConnectStatus", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ConnectStatus;
			}
		}

        public event EventHandler OnScaleComm
        {
            // Synchronized locks on the instance, so concurrent subscribes and unsubscribes cannot
            // lose a delegate from the combined chain.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                onOnScaleCommEvent = ((System.EventHandler)(Delegate.Combine(onOnScaleCommEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                onOnScaleCommEvent = ((System.EventHandler)(Delegate.Remove(onOnScaleCommEvent, value)));
            }
        }
		
		public virtual void AboutBox()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.AboutBox();
		}

		/// <summary>
		/// connectassert is passed by reference, so the control may write a value back into the
		/// caller's variable along with the returned Int16.
		/// </summary>
		public virtual System.Int16 ScaleOpen(ref System.Int16 connectassert)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("ScaleOpen", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.ScaleOpen(ref connectassert);
		}

		/// <summary>
		/// This reads this.ocx, so it only connects if AttachInterfaces has already cached the
		/// interface.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				this.eventMulticaster = new AxWTCommSclEventMulticaster(this);
				// This subscribes the multicaster to the control's __WTCommScl event interface. If
				// it throws, the exception is swallowed, cookie stays null and OnScaleComm never
				// fires.
				this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(WTCommScl_OCX.__WTCommScl));
			}
			catch (Exception)
			{
			}
			
		}

		protected override void DetachSink()
		{
			try
			{
				// If CreateSink failed, cookie is null, and the resulting NullReferenceException
				// is caught here along with any disconnect error.
				this.cookie.Disconnect();
			}
			catch (Exception)
			{
			} 
		}

		protected override void AttachInterfaces()
		{
			try
			{
				// A failed cast or GetOcx call is swallowed, which leaves ocx null so that later
				// member calls throw InvalidActiveXStateException.
				this.ocx = ((WTCommScl_OCX._WTCommScl)(this.GetOcx()));
			}
			catch (Exception)
			{
			}
			
		}

        internal void RaiseOnOnScaleComm(System.Object sender, EventArgs e)
        {
            // Without subscribers the field is null, so the event is silently dropped.
            if ((onOnScaleCommEvent != null))
            {
                onOnScaleCommEvent(sender, e);
            }
        }
	}

	/// <summary>
	///Multicast event sink for AxWTCommScl.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class AxWTCommSclEventMulticaster : WTCommScl_OCX.__WTCommScl
	{

		/// <summary>
		/// Control whose handlers receive the events this sink gets from COM.
		/// </summary>
		private AxWTCommScl parent;

		public AxWTCommSclEventMulticaster(AxWTCommScl parent)
		{
			this.parent = parent;
		}


		/// <summary>
		/// The COM event carries no arguments, so handlers get the control as sender and empty
		/// EventArgs and must read any state from its properties.
		/// </summary>
		public virtual void OnScaleComm()
		{

            parent.RaiseOnOnScaleComm(parent, new EventArgs());
		}
	}
}
