/*
 * Forwards COM event callbacks to the owning wrapper, packing each call's arguments into an event
 * object and raising it there.
 */
namespace AxMPClientXMLAxLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// No class interface is generated, so COM reaches this sink only through the event interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxMPClientXMLAxEventMulticaster : MPClientXMLAxLib._IMPClientXMLAxEvents
    {
        private AxMPClientXMLAxLib.AxMPClientXMLAx parent;

        public AxMPClientXMLAxEventMulticaster(AxMPClientXMLAxLib.AxMPClientXMLAx parent)
        {
            this.parent = parent;
        }

        public virtual void onMPClientEvent(int eventID, int eventType, string objectUID, string objectName, string objectType, string hostUID, string eventXml)
        {
            // Handlers receive the wrapper as sender, not this sink.
            this.parent.RaiseOnonMPClientEvent(this.parent, new _IMPClientXMLAxEvents_onMPClientEventEvent(eventID, eventType, objectUID, objectName, objectType, hostUID, eventXml));
        }

        public virtual void onAnalyticsEvent(int context, int eventCode, object eventData)
        {
            this.parent.RaiseOnonAnalyticsEvent(this.parent, new _IMPClientXMLAxEvents_onAnalyticsEventEvent(context, eventCode, eventData));
        }
    }
}
