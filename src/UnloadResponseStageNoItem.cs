/*
 * Holds a stage number, command name and handover port for an unload response.
 */
namespace CIM
{
    public class UnloadResponseStageNoItem
    {
        public int STAGE_NO { get; set; }
        public string COMMAND { get; set; } = "";
        public string HANDOVER_PORT { get; set; } = "";

        public UnloadResponseStageNoItem()
        {
        }
    }
}
