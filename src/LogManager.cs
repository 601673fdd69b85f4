/*
 * Owns the shared log settings and the three named log units (System, EFEM and EFEM_PIO), and
 * forwards each Write call to the matching unit. The singleton is built on first use of Instance,
 * which also reads LogPath and LogSaveDay from the application settings. The units read these
 * values back when they build folder paths and prune old files.
 */
namespace CIM
{
    internal class LogManager
    {
        #region Singleton & Constructor
        private static object _sync = new object();
        private static LogManager _instance = null;

        public static LogManager Instance
        {
            get
            {
                if (_instance != null) return _instance;

                lock (_sync)
                {
                    if (_instance == null) _instance = new LogManager();
                }

                return _instance;
            }
        }
        #endregion


        #region Properties.
        public string LogPath { get; set; }
        public int SaveDay { get; set; }
        #endregion

        #region Additional Variable Definition.
        public LogUnit SystemLog = null;
        public LogUnit EFEMLog = null;
        public LogUnit EFEMPIOLog = null;
        #endregion

        private LogManager()
        {
            SystemLog = new LogUnit(this, "System");
            EFEMLog = new LogUnit(this, "EFEM");
            EFEMPIOLog = new LogUnit(this, "EFEM_PIO");
            LogPath = System.Configuration.ConfigurationManager.AppSettings.Get("LogPath");
            // int.Parse throws if LogSaveDay is missing or not a number, so the first access to
            // Instance fails with it.
            SaveDay = int.Parse(System.Configuration.ConfigurationManager.AppSettings.Get("LogSaveDay"));
        }

        public void WriteSystemLog(string unitName, string type, string msgType, string logText)
        {
            // The unit's four-argument WriteLog takes type, msgType, name and text, so unitName
            // lands in the Name column.
            SystemLog.WriteLog(type, msgType, unitName, logText);
        }

        public void WriteEFEMLog(string unitName, string type, string msgType, string logText)
        {
            EFEMLog.WriteLog(type, msgType, unitName, logText);
        }

        public void WriteEFEMPIOLog(string unitName, string type, string msgType, string logText)
        {
            EFEMPIOLog.WriteLog(type, msgType, unitName, logText);
        }

    }
}
