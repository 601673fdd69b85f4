/*
 * Appends comma-separated lines to one file per day, named LogName_yyyyMMdd.log, inside the folder
 * LogPath\LogName. When a day's file does not exist yet, it first deletes .log files older than
 * the manager's SaveDay. Then, under a per-unit lock, it writes a header row into the new file
 * before the line. Both WriteLog overloads follow this same path and differ only in their columns.
 * Each overload swallows every exception, including one thrown by a MonitoringLog subscriber, so a
 * logging failure does not reach the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace CIM
{
    internal class LogUnit
    {
        #region Const string.
        /// <summary>
        /// Millisecond timestamp written at the start of each log line.
        /// </summary>
        public const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";
        public const string FIX_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        #endregion

        #region Properties.
        public string LogName { get; private set; }
        public string[] Headers { get; set; }
        public string Path
        {
            get
            {
                // Folder for this unit, for example a LogPath of Logs and the LogName EFEM give
                // Logs\EFEM.
                return System.IO.Path.Combine(_manager.LogPath, LogName);
            }
        }
        /// <summary>
        /// When true, which is the default, commas in the log text are replaced so that each line
        /// keeps its column count.
        /// </summary>
        public bool IsExcelFormat { get; set; }
        #endregion

        /// <summary>
        /// Raised with each formatted line after it has been written.
        /// </summary>
        public event Action<string> MonitoringLog;

        #region Additional Variable Definition.
        private LogManager _manager = null;
        private object SyncLogWrite = new object();
        #endregion

        internal LogUnit(LogManager manager, string logName)
        {
            _manager = manager;
            LogName = logName;
            IsExcelFormat = true;
        }

        public void WriteLog(string type, string name, string logText)
        {
            try
            {
                // The date comes from DateTime.Now, so the first write after midnight starts a new
                // file.
                string filePath = System.IO.Path.Combine(Path, string.Format("{0}_{1}.log", LogName, DateTime.Now.ToString("yyyyMMdd")));

                FileInfo file = new FileInfo(filePath);
                if (!file.Directory.Exists) file.Directory.Create();

                bool isExist = file.Exists;
                // Pruning runs only when today's file is missing, normally once per day per unit;
                // SaveDay is read through LogManager.Instance.
                if (!isExist) DeleteLogFile(LogManager.Instance.SaveDay);

                // For example, the text "a,b" is written as "a.b" so it stays in a single CSV
                // column.
                if (IsExcelFormat) logText = logText.Replace(',', '.');

                string logMessage = string.Format("{0},{1},{2},{3}", DateTime.Now.ToString(TIME_FORMAT), name, type, logText);

                lock (SyncLogWrite)
                {
                    // Looked at again under the lock: another thread may have begun the day's file.
                    isExist = File.Exists(filePath);
                    // Append creates the file when needed and writes at its end; FileShare.Read
                    // lets viewers open the file during the write.
                    using (FileStream stream = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.Read))
                    {
                        using (StreamWriter writer = new StreamWriter(stream, System.Text.Encoding.Default))
                        {
                            // The header is Time,Name,LogType, followed either by Text or by one
                            // column for each Headers entry.
                            if (!isExist)
                            {
                                string header = "Time,Name,LogType";
                                if (Headers == null) header += ",Text";
                                else Array.ForEach<string>(Headers, x => header += string.Format(",{0}", x));
                                writer.WriteLine(header);
                                writer.Flush();
                            }
                            writer.WriteLine(logMessage);
                            writer.Flush();
                        }
                    }
                }

                // Subscribers get the line on the writing thread after the lock has been released.
                if (MonitoringLog != null) MonitoringLog(logMessage);
            }
            catch
            {
                 
            }
        }

        public void WriteLog(string type, string msgType, string name, string logText)
        {
            try
            {
                string filePath = System.IO.Path.Combine(Path, string.Format("{0}_{1}.log", LogName, DateTime.Now.ToString("yyyyMMdd")));

                FileInfo file = new FileInfo(filePath);
                if (!file.Directory.Exists) file.Directory.Create();

                bool isExist = file.Exists;
                if (!isExist) DeleteLogFile(LogManager.Instance.SaveDay);

                if (IsExcelFormat) logText = logText.Replace(',', '.');

                // Columns are time, name, type, msgType and text, in the order of the header
                // Time,Name,Type,MsgType.
                string logMessage = string.Format("{0},{1},{2},{3},{4}", DateTime.Now.ToString(TIME_FORMAT), name, type, msgType, logText);

                lock (SyncLogWrite)
                {
                    // Looked at again under the lock: another thread may have begun the day's file.
                    isExist = File.Exists(filePath);
                    using (FileStream stream = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.Read))
                    {
                        using (StreamWriter writer = new StreamWriter(stream, System.Text.Encoding.Default))
                        {
                            if (!isExist)
                            {
                                string header = "Time,Name,Type,MsgType";
                                if (Headers == null) header += ",Text";
                                else Array.ForEach<string>(Headers, x => header += string.Format(",{0}", x));
                                writer.WriteLine(header);
                                writer.Flush();
                            }
                            writer.WriteLine(logMessage);
                            writer.Flush();
                        }
                    }
                }

                if (MonitoringLog != null) MonitoringLog(logMessage);
            }
            catch
            {
                 
            }
        }

        /// <summary>
        /// Deletes each .log file in this unit's folder whose last write is more than saveDay days
        /// old. With saveDay 30, a file last written 30.5 days ago is removed and one written 29.9
        /// days ago stays. A file that fails is skipped, and the method returns true in every case.
        /// </summary>
        private bool DeleteLogFile(int saveDay)
        {
            if (!Directory.Exists(Path)) return true;

            string[] files = Directory.GetFiles(Path);

            // Takes the same lock as the writers, so this unit does not append to a file while it
            // is being deleted.
            lock (SyncLogWrite)
            {
                foreach (string file in files)
                {
                    try
                    {
                        FileInfo fi = new FileInfo(file);
                        if (fi.Extension != ".log") { continue; }

                        DateTime writeTime = fi.LastWriteTime;
                        if ((DateTime.Now - writeTime).TotalDays > saveDay) File.Delete(file);
                    }
                    catch
                    {
                    }
                }
            }
            return true;
        }
    }
}
