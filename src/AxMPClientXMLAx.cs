/*
 * Hosts a COM ActiveX control inside Windows Forms through AxHost, forwarding each public method
 * to the control's IMPClientXMLAx interface and exposing its two outgoing events as .NET events.
 * AxHost drives the lifecycle: AttachInterfaces stores the created control in the shared ocx
 * field, CreateSink connects an event multicaster to the control's _IMPClientXMLAxEvents
 * connection point, and DetachSink breaks that connection. Until ocx is set, every forwarding
 * method throws InvalidActiveXStateException instead of calling into COM. The two internal Raise
 * methods pass a sender and an argument object holding the event's values to whatever handlers are
 * subscribed.
 */
namespace AxMPClientXMLAxLib {
    using System;
    using System.ComponentModel;
    
    
    /// <summary>
    /// DesignTimeVisible lets the designer show the control, the Clsid attribute must match the
    /// string passed to the base constructor, and DefaultEvent makes onMPClientEvent the handler
    /// the designer generates on double-click.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{0742ed02-dc80-4615-b017-8f6766c52700}")]
    [DefaultEvent("onMPClientEvent")]
    public class AxMPClientXMLAx : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Exposed ActiveX Control variable
        /// </summary>
        private MPClientXMLAxLib.IMPClientXMLAx ocx;
        
        /// <summary>
        /// Exposed events wrapper
        /// </summary>
        private AxMPClientXMLAxEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Exposed events cookie object
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public AxMPClientXMLAx() : 
                base("0742ed02-dc80-4615-b017-8f6766c52700") {
        }
        
        #region Events
        /// <summary>
        /// Event onMPClientEvent (as defined in ODL)
        /// </summary>
        #pragma warning disable 67
        private _IMPClientXMLAxEvents_onMPClientEventEventHandler onMPClientEventHandlers;
        
        /// <summary>
        /// Custom accessors store handlers in a private delegate field so the internal Raise method
        /// can invoke them directly.
        /// </summary>
        public event _IMPClientXMLAxEvents_onMPClientEventEventHandler onMPClientEvent {
            // Synchronized locks on this instance, so concurrent subscribe calls cannot lose a
            // handler during the read-modify-write of the delegate field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                    // Combining adds the handler to the end of the invocation list; adding the
                    // same handler twice makes it run twice per event.
                    this.onMPClientEventHandlers += value;
            }
            // Takes the same instance lock as add, so removal and addition never interleave.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                    // Removes the last matching occurrence; removing a handler that was never
                    // added leaves the list unchanged, and removing the last one sets the field to
                    // null.
                    this.onMPClientEventHandlers -= value;
            }
        }
        
        /// <summary>
        /// Event onAnalyticsEvent (as defined in ODL)
        /// </summary>
        private _IMPClientXMLAxEvents_onAnalyticsEventEventHandler onAnalyticsEventHandlers;
        
        /// <summary>
        /// Same accessor pattern as onMPClientEvent, backed by its own field, so the two events
        /// keep separate handler lists.
        /// </summary>
        public event _IMPClientXMLAxEvents_onAnalyticsEventEventHandler onAnalyticsEvent {
            // Instance lock keeps concurrent additions from overwriting each other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                    this.onAnalyticsEventHandlers += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                    // After the final removal the field becomes null, which the Raise method
                    // checks before invoking.
                    this.onAnalyticsEventHandlers -= value;
            }
        }
        #pragma warning restore 67
        #endregion

        #region IMPClientXMLAx Interface
        /// <summary>
        /// Call IMPClientXMLAx.createView (as defined in IDL)
        /// </summary>
        public virtual void createView(string completeViewDescXml) {
            // ocx is null before AttachInterfaces runs or when its cast failed; each wrapper below
            // repeats this guard so a caller gets a clear AxHost exception naming the method
            // rather than a NullReferenceException.
            if ((this.ocx == null)) {
                // MethodInvoke marks the failed access as a method call rather than a property get
                // or set.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("createView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The XML string is passed to the COM method unchanged; any parsing or validation is
            // left to the control.
            this.ocx.createView(completeViewDescXml);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.updateView (as defined in IDL)
        /// </summary>
        public virtual void updateView(string updateViewDescXml, string uid) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("updateView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both arguments go to the control as given; no check is made here that uid is
            // non-empty.
            this.ocx.updateView(updateViewDescXml, uid);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.createViewFromFile (as defined in IDL)
        /// </summary>
        public virtual void createViewFromFile(string completeViewXmlFileFullPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("createViewFromFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Only the path string crosses into COM; whether the file exists is not checked before
            // the call.
            this.ocx.createViewFromFile(completeViewXmlFileFullPath);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.updateViewFromFile (as defined in IDL)
        /// </summary>
        public virtual void updateViewFromFile(string updateViewXmlFileFullPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("updateViewFromFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.updateViewFromFile(updateViewXmlFileFullPath);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.getCurrentView (as defined in IDL)
        /// </summary>
        public virtual string getCurrentView(int type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("getCurrentView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int type is forwarded unchanged and the string the control returns is passed
            // back as is, including null.
            return this.ocx.getCurrentView(type);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.saveCurrentViewToFile (as defined in IDL)
        /// </summary>
        public virtual string saveCurrentViewToFile() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("saveCurrentViewToFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the control's string result without interpreting it.
            return this.ocx.saveCurrentViewToFile();
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.getVersion (as defined in IDL)
        /// </summary>
        public virtual string getVersion() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("getVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No caching: each call reaches the control again.
            return this.ocx.getVersion();
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.getInternalControl (as defined in IDL)
        /// </summary>
        public virtual object getInternalControl() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("getInternalControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the control's object as an untyped object; callers must cast it to the
            // interface they need.
            return this.ocx.getInternalControl();
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.getSelectedPanes (as defined in IDL)
        /// </summary>
        public virtual object getSelectedPanes() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("getSelectedPanes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result is an untyped object, so its shape depends entirely on the control.
            return this.ocx.getSelectedPanes();
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.getPane (as defined in IDL)
        /// </summary>
        public virtual object getPane(int x, int y, uint flags) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("getPane", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The coordinates and flags are forwarded unchanged; no range check happens on this
            // side.
            return this.ocx.getPane(x, y, flags);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.isPaneRotation (as defined in IDL)
        /// </summary>
        public virtual object isPaneRotation(int x, int y, uint flags) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("isPaneRotation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Despite returning object, the value comes straight from the control with no
            // conversion to bool.
            return this.ocx.isPaneRotation(x, y, flags);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.playPause (as defined in IDL)
        /// </summary>
        public virtual void playPause(uint playFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("playPause", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // playFlag is passed through as an unsigned value with no validation.
            this.ocx.playPause(playFlag);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.NotifyEventData (as defined in IDL)
        /// </summary>
        public virtual void NotifyEventData(int eventID, int eventType, string objectUID, string objectName, string objectType, string resultXml) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NotifyEventData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwards all six values to the control in the same order they were received.
            this.ocx.NotifyEventData(eventID, eventType, objectUID, objectName, objectType, resultXml);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.getSinglePaneControl (as defined in IDL)
        /// </summary>
        public virtual object getSinglePaneControl() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("getSinglePaneControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Like getInternalControl, hands back the control's object untyped.
            return this.ocx.getSinglePaneControl();
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.setView (as defined in IDL)
        /// </summary>
        public virtual void setView(int paneMode, string viewStreamingDetailsXml, string userUID, int opMode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("setView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // paneMode and opMode are forwarded as plain ints; their allowed values are enforced,
            // if at all, by the control.
            this.ocx.setView(paneMode, viewStreamingDetailsXml, userUID, opMode);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.setSource (as defined in IDL)
        /// </summary>
        public virtual void setSource(string paneUID, string cameraStreamingDetailsXml) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("setSource", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // paneUID and the XML go to the control unchanged.
            this.ocx.setSource(paneUID, cameraStreamingDetailsXml);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.setLoopingSource (as defined in IDL)
        /// </summary>
        public virtual void setLoopingSource(string paneUID, string cameraStreamingDetailsXml, long loopDurationInSeconds) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("setLoopingSource", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // loopDurationInSeconds is a 64-bit long here and is passed through unchanged; zero or
            // negative values are not rejected on this side.
            this.ocx.setLoopingSource(paneUID, cameraStreamingDetailsXml, loopDurationInSeconds);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.canResetPassword (as defined in IDL)
        /// </summary>
        public virtual void canResetPassword(bool __MIDL__IMPClientXMLAx0000) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("canResetPassword", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool argument keeps its interface-supplied name and is forwarded directly.
            this.ocx.canResetPassword(__MIDL__IMPClientXMLAx0000);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.resetPassword (as defined in IDL)
        /// </summary>
        public virtual void resetPassword(string __MIDL__IMPClientXMLAx0001, string __MIDL__IMPClientXMLAx0002) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("resetPassword", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both strings are forwarded in order without inspection.
            this.ocx.resetPassword(__MIDL__IMPClientXMLAx0001, __MIDL__IMPClientXMLAx0002);
        }
        
        /// <summary>
        /// Call IMPClientXMLAx.setVSOMUid (as defined in IDL)
        /// </summary>
        public virtual void setVSOMUid(string vsomUid) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("setVSOMUid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwards vsomUid unchanged and, like every wrapper, returns nothing of its own.
            this.ocx.setVSOMUid(vsomUid);
        }
        #endregion
        
        /// <summary>
        /// Called by AxHost to hook up events; it reads ocx, so it depends on AttachInterfaces
        /// having stored the control first.
        /// </summary>
        protected override void CreateSink() {
            // Any exception is caught and dropped, so the control still loads but, on failure, no
            // connection point is joined and cookie stays null.
            try {
                // The multicaster receives this host so it has a reference back to the instance
                // whose events it relays.
                this.eventMulticaster = new AxMPClientXMLAxEventMulticaster(this);
                // Joins the control's _IMPClientXMLAxEvents connection point with the multicaster
                // as the sink; the cookie must be kept to disconnect later.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MPClientXMLAxLib._IMPClientXMLAxEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Called by AxHost when tearing the control down, to break the event connection made in
        /// CreateSink.
        /// </summary>
        protected override void DetachSink() {
            try {
                // If CreateSink failed, cookie is null and this throws, which the empty catch
                // absorbs.
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Called by AxHost once the COM object exists; this is the only place ocx is assigned.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // The cast throws if the object does not implement IMPClientXMLAx; the exception
                // is swallowed and ocx stays null, so every wrapper call then throws
                // InvalidActiveXStateException.
                this.ocx = ((MPClientXMLAxLib.IMPClientXMLAx)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Internal, so it can be reached from within the assembly but not by consumers of the
        /// control.
        /// </summary>
        internal void RaiseOnonMPClientEvent(object sender, _IMPClientXMLAxEvents_onMPClientEventEvent e) {
            // With no subscribers the field is null, and the event is dropped silently.
            if ((this.onMPClientEventHandlers != null)) {
                // Handlers run synchronously on the calling thread in subscription order; an
                // exception from one stops the rest.
                this.onMPClientEventHandlers(sender, e);
            }
        }
        
        /// <summary>
        /// Mirrors RaiseOnonMPClientEvent for the analytics event.
        /// </summary>
        internal void RaiseOnonAnalyticsEvent(object sender, _IMPClientXMLAxEvents_onAnalyticsEventEvent e) {
            if ((this.onAnalyticsEventHandlers != null)) {
                // Invokes every subscribed handler in turn with the same sender and argument
                // object.
                this.onAnalyticsEventHandlers(sender, e);
            }
        }
    }
    
    // SINK HELPERS ------------------------

    /// <summary>
    /// Delegate declaration for event onMPClientEvent
    /// </summary>
    public delegate void _IMPClientXMLAxEvents_onMPClientEventEventHandler(object sender, _IMPClientXMLAxEvents_onMPClientEventEvent e);
    
    /// <summary>
    /// Event class for event onMPClientEvent
    /// </summary>
    public class _IMPClientXMLAxEvents_onMPClientEventEvent {
        
        public int eventID;
        
        public int eventType;
        
        public string objectUID;
        
        public string objectName;
        
        public string objectType;
        
        public string hostUID;
        
        public string eventXml;
        
        /// <summary>
        /// Copies each parameter into the matching public field with no validation; nulls are
        /// stored as given.
        /// </summary>
        public _IMPClientXMLAxEvents_onMPClientEventEvent(int eventID, int eventType, string objectUID, string objectName, string objectType, string hostUID, string eventXml) {
            this.eventID = eventID;
            this.eventType = eventType;
            this.objectUID = objectUID;
            this.objectName = objectName;
            this.objectType = objectType;
            this.hostUID = hostUID;
            this.eventXml = eventXml;
        }
    }
    
    /// <summary>
    /// Delegate declaration for event onAnalyticsEvent
    /// </summary>
    public delegate void _IMPClientXMLAxEvents_onAnalyticsEventEventHandler(object sender, _IMPClientXMLAxEvents_onAnalyticsEventEvent e);
    
    /// <summary>
    /// Event class for event onAnalyticsEvent
    /// </summary>
    public class _IMPClientXMLAxEvents_onAnalyticsEventEvent {
        
        public int context;
        
        public int eventCode;
        
        public object eventData;
        
        /// <summary>
        /// Stores the three values as received; eventData stays an untyped object, so handlers must
        /// cast it themselves.
        /// </summary>
        public _IMPClientXMLAxEvents_onAnalyticsEventEvent(int context, int eventCode, object eventData) {
            this.context = context;
            this.eventCode = eventCode;
            this.eventData = eventData;
        }
    }
}
