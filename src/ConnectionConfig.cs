
namespace CIM
{
    /// <summary>
    /// Connection settings for the host link; a new instance starts with a loopback address, port
    /// 5501, session 1, passive mode and online-remote.
    /// </summary>
    public class ConnectionConfig
    {
        public string hostIP { get; set; }
        public int hostPort { get; set; }
        public ushort sessionID { get; set; }
        public bool hostActiveMode { get; set; }
        public bool onlineRemote { get; set; }

        public ConnectionConfig()
        {
            hostIP = "127.0.0.1"; 
            hostPort = 5501; 
            sessionID = 1;
            hostActiveMode = false;
            onlineRemote = true;
        }
    }
}
