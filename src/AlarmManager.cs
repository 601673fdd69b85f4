/*
 * Lazily builds one shared AlarmManager that holds the list of alarm groups. Instance reads the
 * field once outside the lock and again inside it, so two threads racing on first use cannot both
 * construct one.
 */
using System.Collections.Generic;

namespace CIM
{
    internal class AlarmManager
    {
        #region Singleton & Constructor
        private static object _sync = new object();
        private static AlarmManager _instance = null;

        public static AlarmManager Instance
        {
            get
            {
                if (_instance != null) return _instance;

                lock (_sync)
                {
                    if (_instance == null) _instance = new AlarmManager();
                }

                return _instance;
            }
        }
        #endregion

        // Properties.
        public List<AlarmGroup> AlarmGroups { get; private set; } = new List<AlarmGroup>();


        private AlarmManager()
        {

        }
    }
}
