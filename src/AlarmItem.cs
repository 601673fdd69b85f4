/*
 * Wraps one GemAlarm from the host GEM library and reports an alarm set or clear to the host
 * whenever its active flag changes. One of the two Init methods must run first. They create the
 * GemAlarm and subscribe Actived_ValueChanged to its active flag. Until then _gemAlarm is null, so
 * every property read or write throws a NullReferenceException. Setting IsSet to a new value
 * changes the flag, and the subscribed handler sends the matching report through HostGem.Instance.
 */
using Semi.Gem;
using Semi.Gem.Item;
using Semi.Secs.Items;
using Semi.Secs.Messages;

namespace CIM
{
    public class AlarmItem
    {
        public AlarmGroup AlarmGroup { get; private set; }

        private GemAlarm _gemAlarm = null;

        public bool IsSet
        {
            get { return _gemAlarm.m_bActived.Value; }
            set
            {
                // Skips the write when the value is unchanged, so setting or clearing twice does
                // not touch the flag again.
                if (_gemAlarm.m_bActived.Value == value) return;

                _gemAlarm.m_bActived.Value = value;
            }
        }

        public uint ALID
        {
            get { return _gemAlarm.m_nALID.Value; }
        }

        public int ALCD
        {
            get { return _gemAlarm.m_cALCD.Value; }
        }

        public string ALTX
        {
            get { return _gemAlarm.m_strALTX.Value; }
        }

        public bool IsEnable
        {
            get { return _gemAlarm.m_bEnabled.Value; }
        }

        public AlarmItem(AlarmGroup alarmGroup)
        {
            AlarmGroup = alarmGroup;

        }

        public AlarmItem()
        {
        }
        public void InitAlarmItem()
        {
            // Calling either Init method again builds a fresh GemAlarm and subscribes the handler
            // to it.
            _gemAlarm = new GemAlarm(HostGem.Instance, 0, 0, "Sample");
            _gemAlarm.m_bActived.ValueChanged += Actived_ValueChanged;
        }

        public void InitUndefinedAlarm()
        {
            _gemAlarm = new GemAlarm(HostGem.Instance, 2, 0, "Undefined Alarm");
            _gemAlarm.m_bActived.ValueChanged += Actived_ValueChanged;
        }
        /// <summary>
        /// A true value reports the alarm as set and false as cleared; prev is not consulted.
        /// </summary>
        private void Actived_ValueChanged(ItemBase<bool> alarm, bool prev, bool next)
        {
            if (next) HostGem.Instance.ReportAlarmSet(this);
            else HostGem.Instance.ReportAlarmCleared(this);
        }
    }
}
