/*
 * Shapes a work-order start request as nested lists. Each process-program entry has a sequence
 * number and recipe ID plus carrier slots. Each carrier has a port and carrier ID plus slots, and
 * each slot has a number, glass ID and flip info. All lists start empty.
 */
using System.Collections.Generic;

namespace CIM
{
    public class WorkOrderStartReqItem
    {
        public string COMMAND { get; set; } = "";
        public List<PPList> PPLIST { get; set; } = new List<PPList>();

        /// <summary>
        /// Starts false and is not part of the nested order data.
        /// </summary>
        public bool Started { get; set; }

        public WorkOrderStartReqItem()
        {
        }

        public class PPList
        {
            public int SEQNO { get; set; }
            public string PPID { get; set; } = "";
            public List<CarrierSlots> CARRIER_SLOTS { get; set; } = new List<CarrierSlots>();
        }

        public class CarrierSlots
        {
            public int PORT_NO { get; set; }
            public string CARRIER_ID { get; set; } = "";
            public List<Slots> SLOTS { get; set; } = new List<Slots>();
        }

        public class Slots
        {
            public int SLOT_NO { get; set; }
            public string GLASS_ID { get; set; } = "";
            public string FLIPINFO { get; set; } = "";
        }
    }
}
