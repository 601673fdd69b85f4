/*
 * Holds a command name and the sequence number that has ended.
 */
namespace CIM
{
    public class WorkSeqPPEndReqItem
    {
        public string COMMAND { get; set; }

        public int SEQNO { get; set; }

        public WorkSeqPPEndReqItem()
        {
        }
    }
}
