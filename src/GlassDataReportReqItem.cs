/*
 * Shapes a glass data report request: a preset command name, a handover port and one nested glass
 * record. Strings start empty and numbers start at zero, so a fresh object has no null string even
 * when fields are never set. The nested record holds carrier, slot, lot, glass, recipe and
 * process-state values.
 */
namespace CIM
{
    public class GlassDataReportReqItem
    {
        public string COMMAND { get; set; } = "GLASS_DATA_REPORT_REQUEST";
        public string HANDOVER_PORT { get; set; } = "";
        public GlassInfo GLASS_INFO { get; set; } = new GlassInfo();

        public GlassDataReportReqItem()
        {
        }

        public class GlassInfo
        {
            public string CARRIER_ID { get; set; } = "";
            public int PORT_ID { get; set; }
            public int SLOT_NO { get; set; }
            public string LOT_ID { get; set; } = "";
            public string GLASS_ID { get; set; } = "";
            public string USAGE { get; set; } = "";
            public int MAPPED_GLASSCOUNT { get; set; }
            public int THIS_GLASSORDER { get; set; }
            public string FLIP_INFO { get; set; } = "";
            public string PPID { get; set; } = "";
            public int PROCESS_STATE { get; set; }

            public string ULGFlag { get; set; } = "";
        }
    }
}
