namespace AxMPClientXMLAxExample {
    using System;
    using System.Windows.Forms;
    using AxMPClientXMLAxLib;
    
    
    /// <summary>
    /// Hosts the control on a form, prints its events, loads the view file named on the command
    /// line and prints the control's version.
    /// </summary>
    public static class Program {
        
        [STAThread]
        public static void Main(string[] args) {
            // An error while the form runs ends the program here instead of showing the error dialog.
            Application.ThreadException += (sender, e) => Fail(e.Exception);
            try {
                Form form = new Form();
                AxMPClientXMLAx client = new AxMPClientXMLAx();
                client.Dock = DockStyle.Fill;
                client.onMPClientEvent += (sender, e) => Console.WriteLine("onMPClientEvent: eventID={0} eventType={1} objectUID={2} objectName={3} objectType={4} hostUID={5} eventXml={6}", e.eventID, e.eventType, e.objectUID, e.objectName, e.objectType, e.hostUID, e.eventXml);
                client.onAnalyticsEvent += (sender, e) => Console.WriteLine("onAnalyticsEvent: context={0} eventCode={1} eventData={2}", e.context, e.eventCode, e.eventData);
                form.Controls.Add(client);
                form.Shown += (sender, e) => {
                    client.createViewFromFile(args[0]);
                    Console.WriteLine("getVersion: " + client.getVersion());
                };
                Application.Run(form);
            }
            catch (Exception e) {
                Fail(e);
            }
        }
        
        private static void Fail(Exception e) {
            Console.WriteLine(e.GetType().FullName + ": " + e.Message);
            Environment.Exit(1);
        }
    }
}
