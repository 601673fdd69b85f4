/*
 * Groups the alarm items of one equipment unit, built from an XML node: each AlarmItem child
 * element becomes an item whose GEM alarm active flag is subscribed to, and then the unit
 * registers itself with the AlarmManager singleton. Lookups by ALID or by offset scan the items in
 * order.
 */
using Semi.Gem.Item;
using System.Collections.Generic;
using System.Xml;

namespace CIM
{
    public class AlarmUnit
    {
        /// <summary>설비상태 Unit</summary>
        public Unit Unit { get; private set; }
        public List<AlarmItem> Items { get; private set; } = new List<AlarmItem>();
        public AlarmUnit() { }
        public AlarmUnit(Unit unit)
        {
            this.Unit = unit;
        }
        public void InitAlarmUnit(XmlNode node)
        {
            XmlNodeList xnList = node.SelectNodes("./AlarmItem");
            foreach (XmlNode xn in xnList)
            {
                AlarmItem item = new AlarmItem();
                item.InitAlarmItem(xn);
                item.GemAlarm.m_bActived.ValueChanged += IsSet_ValueChanged;
                Items.Add(item);
            }
            // Registration happens on every call, so calling InitAlarmUnit twice appends the items
            // again and adds this unit to the manager twice.
            AlarmManager.Instance.AlarmUnits.Add(this);
        }
        private void IsSet_ValueChanged(ItemBase<bool> isSet, bool prev, bool next)
        {
            if (prev == next) return;
        }
        /// <summary>
        /// List.Find returns the first item whose ALID matches, or null when none does;
        /// SearchAlarmByOffset works the same way on Offset.
        /// </summary>
        public AlarmItem SearchALID(uint alid)
        {
            return this.Items.Find(x => x.ALID == alid);
        }
        public AlarmItem SearchAlarmByOffset(int offset)
        {
            return this.Items.Find(x => x.Offset == offset);
        }
    }
}
