/*
 * Shapes a work-order start response: a preset command name and a list of acknowledgement codes,
 * one per sequence number.
 */
using System.Collections.Generic;

namespace CIM
{
    public class WorkOrderStartResponseItem
    {
        public string COMMAND { get; set; } = "WORKORDER_START_RESPONSE";

        public List<PPAckListItem> PPAckList { get; set; } = new List<PPAckListItem>();

        public WorkOrderStartResponseItem()
        {
        }

        public class PPAckListItem
        {
            public int SEQNO { get; set; }
            public int PPACK { get; set; }
        }
    }
}
