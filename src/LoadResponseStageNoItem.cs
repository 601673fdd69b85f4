/*
 * Holds a stage number, command name, handover port and glass ID for a load response; the strings
 * start empty.
 */
namespace CIM
{
    public class LoadResponseStageNoItem
    {
        public int STAGE_NO { get; set; }
        public string COMMAND { get; set; } = "";
        public string HANDOVER_PORT { get; set; } = "";

        public string GLASS_ID { get; set; } = "";

        public LoadResponseStageNoItem()
        {
        }
    }
}
