/*
 * A lazily created singleton holds glass info collections keyed by sequence number, filled from
 * the GlassInfo table. InitGlassInfoManager must run before any lookup. For each row it builds a
 * WorkInfo from the row and makes sure a collection exists for that row's SeqNo. SearchGlassInfo
 * by glass ID scans every collection under a lock shared with the other lookup and removal
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CIM
{
    class GlassInfoManager
    {
        /// <summary>
        /// This uses double-checked locking. The outer null test skips the lock once the instance
        /// exists, and the inner test stops two threads that both saw null from each creating an
        /// instance.
        /// </summary>
        public static GlassInfoManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_sync)
                    {
                        if (_instance == null)
                            _instance = new GlassInfoManager();
                    }
                    return _instance;
                }
                else
                    return _instance;
            }
        }

        /// <summary>
        /// This lock is separate from the static _sync, which guards only instance creation; it
        /// serializes access to GlassInfoCollections in the search and remove methods.
        /// </summary>
        private object _syncGlassInfo = new object();

        public Dictionary<int, GlassInfoCollection> GlassInfoCollections { get; set; } = new Dictionary<int, GlassInfoCollection>();

        private GlassInfoManager() { }


        public void InitGlassInfoManager()
        {
            DataRow[] glassInfoRows =  DataBase.Instance.Select("GlassInfo", "", "SeqNo");

            // A null result is treated as a missing table, and the exception aborts
            // initialization.
            if (glassInfoRows == null) throw new Exception("Not Exists GlassInfo Table");

            foreach (DataRow item in glassInfoRows)
            {
                WorkInfo workInfo = new WorkInfo();
                workInfo.InitWorkInfo(item);

                // Rows that share a SeqNo share one collection. For example, rows with SeqNo 1, 1,
                // 2 produce two collections, keyed 1 and 2, each starting empty.
                int seqNo = ParamUtil.Nvl(item["SeqNo"], 0);
                //객체 생성 후 Add
                if (!GlassInfoCollections.ContainsKey(seqNo))
                    GlassInfoCollections.Add(seqNo, new GlassInfoCollection() { SeqNo = seqNo });
            }
        }

        public GlassInfoItem SearchGlassInfo(string trayId, int slotNo)
        {
            lock (_syncGlassInfo)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the match from the first collection, in dictionary enumeration order, that holds
        /// the ID, and null if none does. A null glassId makes Dictionary.ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public GlassInfoItem SearchGlassInfo(string glassId)
        {
            lock (_syncGlassInfo)
            {
                foreach (KeyValuePair<int, GlassInfoCollection> item in GlassInfoCollections)
                {
                    if (item.Value.GlassInfos.ContainsKey(glassId)) return item.Value.GlassInfos[glassId];
                }
                return null;
            }
        }

        public void RemoveGlassInfo(string trayId)
        {
            lock (_syncGlassInfo)
            {
            }
        }

        private static object _sync = new object();
        private static GlassInfoManager _instance = null;
    }

    /// <summary>
    /// GlassInfos is keyed by glass ID, using the default case-sensitive string comparer.
    /// </summary>
    public class GlassInfoCollection
    {
        public int SeqNo { get; set; }

        public Dictionary<string, GlassInfoItem> GlassInfos { get; set; } = new Dictionary<string, GlassInfoItem>();
        public GlassInfoCollection() { }
    }

    public class WorkInfo
    {
        public string  WorkID { get; set; }
        public ushort  PortID { get; set; }
        public string  TrayID { get; set; }
        public ushort  EFEM_PortID { get; set; }
        public string  EFEM_CarrierID { get; set; }
        public string  PPID { get; set; }
        public string  Usage { get; set; }
        public ushort  HostGlassTotalCount { get; set; }
        public List<GlassInfoItem> glassInfos = new List<GlassInfoItem>();
        public void InitWorkInfo(DataRow row)
        {

        }
    }
    public class GlassInfoItem
    {
        public string HostGlassID { get; set; }
        public ushort HostSlotNo { get; set; }
        public string LotID { get; set; }
        public ushort GlassStep { get; set; }
        public ushort EFEMSlotNo { get; set; }
        public ushort ManualInsp { get; set; }
        public ushort SlotState { get; set; }
        public string MtrlFace { get; set; }

        public void InitGlassInfo(DataRow row)
        {

        }
    }
}
