/*
 * Two xUnit tests exercise the wrapper without a live control. One calls each wrapper method on an
 * unattached instance and expects an InvalidActiveXStateException that names the method. The other
 * feeds events straight into the event multicaster and checks which handlers run, in what order,
 * and with what sender and arguments. Each test builds its own wrapper, so the tests share no
 * state.
 */
namespace AxMPClientXMLAxLib.Tests {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Xunit;
    
    
    /// <summary>
    /// Drives the wrapper as a form's code does. The control itself is never attached here, so
    /// CreateSink is not called; the sink is built for the control as its connection point would.
    /// </summary>
    public class AxMPClientXMLAxTests {
        
        [Fact]
        public void EveryMethodThrowsNamingItselfWhileTheControlIsNotAttached() {
            // A fresh wrapper that is never added to a form or created, so its control stays
            // unattached.
            AxMPClientXMLAx ax = new AxMPClientXMLAx();
            // Keyed by the name the exception text must contain; Add throws on a duplicate key, so
            // a repeated method name fails the test early.
            Dictionary<string, Action> calls = new Dictionary<string, Action>();
            calls.Add("createView", () => ax.createView("<view/>"));
            calls.Add("updateView", () => ax.updateView("<view/>", "uid"));
            calls.Add("createViewFromFile", () => ax.createViewFromFile("view.xml"));
            calls.Add("updateViewFromFile", () => ax.updateViewFromFile("view.xml"));
            calls.Add("getCurrentView", () => ax.getCurrentView(0));
            calls.Add("saveCurrentViewToFile", () => ax.saveCurrentViewToFile());
            calls.Add("getVersion", () => ax.getVersion());
            calls.Add("getInternalControl", () => ax.getInternalControl());
            calls.Add("getSelectedPanes", () => ax.getSelectedPanes());
            calls.Add("getPane", () => ax.getPane(1, 2, 3));
            calls.Add("isPaneRotation", () => ax.isPaneRotation(1, 2, 3));
            calls.Add("playPause", () => ax.playPause(1));
            calls.Add("NotifyEventData", () => ax.NotifyEventData(1, 2, "uid", "name", "type", "<result/>"));
            calls.Add("getSinglePaneControl", () => ax.getSinglePaneControl());
            calls.Add("setView", () => ax.setView(1, "<details/>", "user", 2));
            calls.Add("setSource", () => ax.setSource("pane", "<camera/>"));
            calls.Add("setLoopingSource", () => ax.setLoopingSource("pane", "<camera/>", 30L));
            calls.Add("canResetPassword", () => ax.canResetPassword(true));
            calls.Add("resetPassword", () => ax.resetPassword("old", "new"));
            calls.Add("setVSOMUid", () => ax.setVSOMUid("vsom"));
            foreach (KeyValuePair<string, Action> call in calls) {
                // Assert.Throws requires this exact exception type, so a subclass or any other
                // exception fails the test.
                AxHost.InvalidActiveXStateException e = Assert.Throws<AxHost.InvalidActiveXStateException>(call.Value);
                // ToString includes the message and the exception type, so the method name may
                // appear anywhere in that text.
                Assert.Contains(call.Key, e.ToString());
            }
        }
        
        [Fact]
        public void SinkCallsReachEverySubscribedHandlerWithTheControlAsSender() {
            AxMPClientXMLAx ax = new AxMPClientXMLAx();
            // Built around the wrapper so that the events it receives are raised with the wrapper
            // as sender.
            AxMPClientXMLAxEventMulticaster sink = new AxMPClientXMLAxEventMulticaster(ax);
            
            // With no handler subscribed, the sink's calls do nothing.
            sink.onMPClientEvent(1, 2, "uid", "name", "type", "host", "<event/>");
            // Passing a null eventData here checks that a call with no subscriber does not throw.
            sink.onAnalyticsEvent(1, 2, null);
            
            List<string> seen = new List<string>();
            _IMPClientXMLAxEvents_onMPClientEventEventHandler first = (sender, e) => {
                Assert.Same(ax, sender);
                seen.Add(string.Join("|", "first", e.eventID, e.eventType, e.objectUID, e.objectName, e.objectType, e.hostUID, e.eventXml));
            };
            ax.onMPClientEvent += first;
            // Added after first, so for event 7 it runs second, because multicast delegates run in
            // subscription order.
            ax.onMPClientEvent += (sender, e) => seen.Add("second " + e.eventID);
            object data = new object();
            ax.onAnalyticsEvent += (sender, e) => {
                Assert.Same(ax, sender);
                Assert.Same(data, e.eventData);
                seen.Add(string.Join("|", "analytics", e.context, e.eventCode));
            };
            
            sink.onMPClientEvent(7, 8, "uid", "name", "type", "host", "<event/>");
            sink.onAnalyticsEvent(5, 6, data);
            // Removing first leaves only the second handler, so event 9 yields just "second 9".
            ax.onMPClientEvent -= first;
            sink.onMPClientEvent(9, 0, "uid", "name", "type", "host", "<event/>");
            
            // Expected sequence: both handlers for event 7 in subscription order, then the
            // analytics event, then only the second handler for event 9.
            Assert.Equal(new string[] {
                        "first|7|8|uid|name|type|host|<event/>",
                        "second 7",
                        "analytics|5|6",
                        "second 9"}, seen);
        }
    }
}
