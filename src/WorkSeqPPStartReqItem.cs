/*
 * Holds a command name, sequence number, recipe ID and APCP value for a sequence start.
 */
namespace CIM
{
    public class WorkSeqPPStartReqItem
    {
        public string COMMAND { get; set; } = "";
        public int SEQNO { get; set; } = 0;
        public string PPID { get; set; } = "";
        public string APCP { get; set; } = "";

        public WorkSeqPPStartReqItem()
        {
        }
    }
}
