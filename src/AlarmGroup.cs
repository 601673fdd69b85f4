/*
 * Pairs one unit with a list of alarm items; the list starts empty, and nothing in this class adds
 * to it.
 */
using Semi.Gem.Item;
using System.Collections.Generic;

namespace CIM
{
    public class AlarmGroup
    {
        public Unit Unit { get; private set; }
        public List<AlarmItem> Items { get; private set; } = new List<AlarmItem>();

        public AlarmGroup(Unit unit)
        {
            Unit = unit;
        }

        public void InitAlarmGroup()
        {


        }
    }
}
