/*
 * Shapes a glass scrap notice: a preset command name and one nested glass record with carrier,
 * port, slot, lot, glass and order values. Strings start empty and numbers start at zero.
 */
namespace CIM
{
    public class GlassScrapNotifyReqItem
    {
        public string COMMAND { get; set; } = "GLASS_SCRAP_NOTIFY_REQUEST";
        public GlassInfo GLASS_INFO { get; set; } = new GlassInfo();

        public GlassScrapNotifyReqItem()
        {
        }

        public class GlassInfo
        {
            public string CARRIER_ID { get; set; } = "";
            public int PORT_ID { get; set; }
            public int SLOT_NO { get; set; }

            public string LOT_ID { get; set; } = "";
            public string GLASS_ID { get; set; } = "";
            public int THIS_GLASSORDER { get; set; }
        }

    }
}
