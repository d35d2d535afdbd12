// Stand-in for the control's interop assembly, MPClientXMLAxLib.dll, which the type library importer
// generates from the installed ActiveX control. It holds only the two interfaces the wrapper in src/
// calls or implements, with the members it uses. On Windows, reference the interop generated from
// the installed control in its place.
namespace MPClientXMLAxLib {
    
    
    /// <summary>
    /// The control's interface, called by AxMPClientXMLAxLib.AxMPClientXMLAx
    /// </summary>
    public interface IMPClientXMLAx {
        
        void createView(string completeViewDescXml);
        
        void updateView(string updateViewDescXml, string uid);
        
        void createViewFromFile(string completeViewXmlFileFullPath);
        
        void updateViewFromFile(string updateViewXmlFileFullPath);
        
        string getCurrentView(int type);
        
        string saveCurrentViewToFile();
        
        string getVersion();
        
        object getInternalControl();
        
        object getSelectedPanes();
        
        object getPane(int x, int y, uint flags);
        
        object isPaneRotation(int x, int y, uint flags);
        
        void playPause(uint playFlag);
        
        void NotifyEventData(int eventID, int eventType, string objectUID, string objectName, string objectType, string resultXml);
        
        object getSinglePaneControl();
        
        void setView(int paneMode, string viewStreamingDetailsXml, string userUID, int opMode);
        
        void setSource(string paneUID, string cameraStreamingDetailsXml);
        
        void setLoopingSource(string paneUID, string cameraStreamingDetailsXml, long loopDurationInSeconds);
        
        void canResetPassword(bool __MIDL__IMPClientXMLAx0000);
        
        void resetPassword(string __MIDL__IMPClientXMLAx0001, string __MIDL__IMPClientXMLAx0002);
        
        void setVSOMUid(string vsomUid);
    }
    
    /// <summary>
    /// The control's event interface, implemented by AxMPClientXMLAxLib.AxMPClientXMLAxEventMulticaster
    /// </summary>
    public interface _IMPClientXMLAxEvents {
        
        void onMPClientEvent(int eventID, int eventType, string objectUID, string objectName, string objectType, string hostUID, string eventXml);
        
        void onAnalyticsEvent(int context, int eventCode, object eventData);
    }
}
