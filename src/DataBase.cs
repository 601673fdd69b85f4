/*
 * Keeps an in-memory DataSet that is loaded from the XML file named by the DBPath app setting,
 * serves filtered selects on it, applies inserts, updates and deletes, and saves it to disk after
 * each change. Callers reach it through one lazily created instance. The reads, changes and saves
 * all take the same _synDb lock. Each change method releases the lock and then queues BackupDB on
 * the thread pool. BackupDB copies the current file to the backup path and then writes the whole
 * data set over the main file, so the backup holds the state of the save before.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Threading.Tasks;

namespace CIM
{
    public class DataBase
    {
        /// <summary>
        /// Guards _dataSet and both files; the static _sync only guards creation of the instance.
        /// </summary>
        private object _synDb = new object();

        public static DataBase Instance
        {
            get
            {
                // Double-checked: after the first call the instance is returned without locking,
                // and the second check under _sync makes two threads racing on the first call
                // create only one instance.
                if (_instance != null)
                    return _instance;

                lock (_sync)
                {
                    if (_instance == null)
                        _instance = new DataBase();
                }

                return _instance;
            }
        }

        private string _backupPath = "";

        private DataBase()
        {
            _path = ConfigurationManager.AppSettings.Get("DBPath");
            // Example: a DBPath of db.xml gives a backup path of db.xml_Old.
            _backupPath = _path + "_Old";

            try
            {
                _dataSet.ReadXml(_path);
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteSystemLog("DB", "Error", "ReadXml", $"Xml load error. Message - {ex.Message}");
                // If the main file can't be read, the copy kept by the previous save is loaded
                // instead.
                _dataSet.ReadXml(_backupPath);
            }
        }

        public void BackupDB()
        {
            try
            {
                lock(_synDb)
                {
                    // The copy must come before the write, otherwise the backup would hold the new
                    // data rather than the previous save.
                    OldBackupDB();
                    NewBackupDB();
                }
            }
            catch(Exception ex)
            {
                LogManager.Instance.WriteSystemLog("DB", "Error", "BackupDB", ex.Message);
            }
        }

        private void OldBackupDB()
        {
            try
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(_path);
                // On the first save there is no file yet, so there is nothing to copy.
                if (!fileInfo.Exists)
                    return;

                fileInfo.CopyTo(_backupPath, true);
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteSystemLog("DB", "Error", "OldBackupDB", ex.Message);
            }
        }

        private void NewBackupDB()
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(_path);
            // Creates a missing folder so that WriteXml can write to a new path.
            if (!fileInfo.Directory.Exists)
                fileInfo.Directory.Create();

            // The schema is written with the data so that ReadXml in the constructor can restore
            // the tables and columns.
            _dataSet.WriteXml(_path, XmlWriteMode.WriteSchema);
        }

        public DataRow[] Select(string tableName, string filter = "", string sort = "")
        {
            // Under the same lock as the writes and the backup, which change or read the data set
            // on other threads.
            lock (_synDb)
                return _dataSet.Tables[tableName].Select(filter, sort);
        }

        public void Insert(string tableName, List<Dictionary<string, object>> list)
        {
            lock (_synDb)
            {
                foreach (Dictionary<string, object> values in list)
                {
                    DataRow dataRow = _dataSet.Tables[tableName].NewRow();
                    foreach (KeyValuePair<string, object> item in values)
                        dataRow[item.Key] = item.Value;
                    _dataSet.Tables[tableName].Rows.Add(dataRow);
                }
            }
            // Queued after the lock is released; BackupDB takes the lock again and saves whatever
            // state the data set holds when it runs.
            Task.Run(() => BackupDB());
        }

        public void Insert(string tableName, Dictionary<string, object> values)
        {
            lock(_synDb)
            {
                DataRow dataRow = _dataSet.Tables[tableName].NewRow();
                foreach (KeyValuePair<string, object> item in values)
                    dataRow[item.Key] = item.Value;
                _dataSet.Tables[tableName].Rows.Add(dataRow);
            }
            
            Task.Run(() => BackupDB());
        }

        public int Delete(string tableName, string filter)
        {
            int count = 0;
            lock (_synDb)
            {
                DataRow[] rows = _dataSet.Tables[tableName].Select(filter);
                // Rows are marked deleted rather than removed from the array, so count is the
                // number of rows the filter matched.
                Array.ForEach(rows, (x) => x.Delete());
                count = rows.Length;
            }

            Task.Run(() => BackupDB());

            return count;
        }

        public int Update(string tableName, string filter, Dictionary<string, object> values)
        {
            int count = 0;

            lock (_synDb)
            {
                DataRow[] rows = _dataSet.Tables[tableName].Select(filter);
                // Each value is set on every matched row. Example: 3 matched rows and 2 values
                // give 6 assignments, and 3 is returned.
                foreach (KeyValuePair<string, object> item in values)
                    Array.ForEach(rows, (row) => row[item.Key] = item.Value);

                count = rows.Length;
            }

            Task.Run(() => BackupDB());
            return count;
        }

        private string _path = "";
        private DataSet _dataSet = new DataSet();
        private static object _sync = new object();
        private static DataBase _instance = null;
    }
}
