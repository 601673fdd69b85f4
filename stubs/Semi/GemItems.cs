// Stand-in for the GEM data model of the SECS/GEM equipment library (not served by any registry):
// typed values with change events, status and data variables, equipment constants, reports,
// collection events (S6F11) and alarms (S5F1).
using System;
using System.Collections.Generic;
using System.Linq;
using Semi.Gem;
using Semi.Secs;
using Semi.Secs.Items;

namespace Semi.Gem.Item
{
    /// <summary>A value with its SECS-II format.</summary>
    public abstract class ItemBase
    {
        public eItemFormatCodes PreferredType { get; set; }
        public abstract object ValueObject { get; }

        /// <summary>The value as a SECS-II item of PreferredType.</summary>
        public IDataItem Convert() => ToItem(ValueObject, PreferredType);

        public static eItemFormatCodes FormatOf(Type type)
        {
            if (type.IsEnum) type = Enum.GetUnderlyingType(type);
            if (type == typeof(string)) return eItemFormatCodes.A;
            if (type == typeof(bool)) return eItemFormatCodes.Boolean;
            if (type == typeof(byte)) return eItemFormatCodes.U1;
            if (type == typeof(sbyte)) return eItemFormatCodes.I1;
            if (type == typeof(ushort)) return eItemFormatCodes.U2;
            if (type == typeof(short)) return eItemFormatCodes.I2;
            if (type == typeof(uint)) return eItemFormatCodes.U4;
            if (type == typeof(int)) return eItemFormatCodes.I4;
            if (type == typeof(ulong)) return eItemFormatCodes.U8;
            if (type == typeof(long)) return eItemFormatCodes.I8;
            if (type == typeof(float)) return eItemFormatCodes.F4;
            if (type == typeof(double)) return eItemFormatCodes.F8;
            return eItemFormatCodes.L;
        }

        public static IDataItem ToItem(object value, eItemFormatCodes format)
        {
            if (value is IDataItem item) return item;
            if (value == null) return format == eItemFormatCodes.A ? (IDataItem)new DataItemASCII("") : new DataList();
            if (value is Enum) value = System.Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            switch (format)
            {
                case eItemFormatCodes.A: return new DataItemASCII(value.ToString());
                case eItemFormatCodes.B: return new DataItemBinary(System.Convert.ToByte(value));
                case eItemFormatCodes.Boolean: return new DataItemBoolean(System.Convert.ToBoolean(value));
                case eItemFormatCodes.U1: return new DataItemUInt8(System.Convert.ToByte(value));
                case eItemFormatCodes.I1: return new DataItemInt8(System.Convert.ToSByte(value));
                case eItemFormatCodes.U2: return new DataItemUInt16(System.Convert.ToUInt16(value));
                case eItemFormatCodes.I2: return new DataItemInt16(System.Convert.ToInt16(value));
                case eItemFormatCodes.U4: return new DataItemUInt32(System.Convert.ToUInt32(value));
                case eItemFormatCodes.I4: return new DataItemInt32(System.Convert.ToInt32(value));
                case eItemFormatCodes.U8: return new DataItemUInt64(System.Convert.ToUInt64(value));
                case eItemFormatCodes.I8: return new DataItemInt64(System.Convert.ToInt64(value));
                case eItemFormatCodes.F4: return new DataItemFloat32(System.Convert.ToSingle(value));
                case eItemFormatCodes.F8: return new DataItemFloat64(System.Convert.ToDouble(value));
                default: return ToItem(value, FormatOf(value.GetType()));
            }
        }
    }

    public class ItemBase<T> : ItemBase
    {
        private T _value;

        /// <summary>Raised on every set, with the previous and the new value.</summary>
        public event Action<ItemBase<T>, T, T> ValueChanged;

        public ItemBase(T value = default(T))
        {
            _value = value;
            PreferredType = FormatOf(typeof(T));
        }

        public T Value
        {
            get { return _value; }
            set
            {
                T prev = _value;
                _value = value;
                ValueChanged?.Invoke(this, prev, value);
            }
        }

        public override object ValueObject => _value;
    }

    public interface IGemVar
    {
    }

    /// <summary>A variable (VID) the host can ask for or receive in a report.</summary>
    public abstract class GemVar : IGemVar, IComparable<GemVar>
    {
        public ItemBase<uint> ID { get; }
        public ItemBase<string> Name { get; }
        public virtual bool IsSVID => false;
        public virtual bool IsDVID => false;

        /// <summary>Raised before the value is sent, so the owner can refresh it.</summary>
        public event Action<GemVar> BeforeSendingData;

        protected GemVar(uint id, string name)
        {
            ID = new ItemBase<uint>(id);
            Name = new ItemBase<string>(name);
        }

        public abstract ItemBase GetValue();

        public int CompareTo(GemVar other) => ID.Value.CompareTo(other.ID.Value);

        /// <summary>Refreshes (BeforeSendingData) and converts the value for sending.</summary>
        public IDataItem GetDataForSending()
        {
            BeforeSendingData?.Invoke(this);
            return GetValue().Convert();
        }
    }

    public class GemVar<T> : GemVar
    {
        public ItemBase<T> Data { get; }

        public GemVar(uint id, string name, T value = default(T)) : base(id, name)
        {
            Data = new ItemBase<T>(value);
        }

        public override ItemBase GetValue() => Data;
    }

    public class GemSVar<T> : GemVar<T>
    {
        public GemSVar(uint id, string name, T value = default(T)) : base(id, name, value) { }
        public override bool IsSVID => true;
    }

    public class GemDVar<T> : GemVar<T>
    {
        public GemDVar(uint id, string name, T value = default(T)) : base(id, name, value) { }
        public override bool IsDVID => true;
    }

    public interface IGemConstant
    {
        ItemBase<uint> GetID();
        ItemBase<string> GetName();
        ItemBase GetValue();
        /// <summary>Stores a value received from the host (S2F15).</summary>
        void SetValue(IDataItem value);
    }

    /// <summary>A report: an ID and the variables it carries.</summary>
    public class GemReport
    {
        public ItemBase<uint> ID { get; }
        public List<IGemVar> VIDs { get; } = new List<IGemVar>();
        public GemReport(uint id) { ID = new ItemBase<uint>(id); }
    }

    /// <summary>A collection event, reported with S6F11 and its linked reports.</summary>
    public class GemEvent : IComparable<GemEvent>
    {
        private readonly GemBase _gem;
        public ItemBase<uint> m_nID { get; }
        public ItemBase<string> m_strName { get; }
        public bool m_bEnabled;
        public List<GemReport> m_listReport { get; } = new List<GemReport>();

        public GemEvent(GemBase gem, uint id, string name, bool enabled)
        {
            _gem = gem;
            m_nID = new ItemBase<uint>(id);
            m_strName = new ItemBase<string>(name);
            m_bEnabled = enabled;
        }

        /// <summary>Sends S6F11 with the linked reports when the event is enabled.</summary>
        public bool TriggerEvent(string comment = "")
        {
            if (!m_bEnabled) return false;

            var reports = new DataList();
            foreach (var report in m_listReport)
            {
                var values = new DataList();
                foreach (var vid in report.VIDs.OfType<GemVar>())
                    values.Add(vid.GetDataForSending());
                reports.Add(new DataList { new DataItemUInt32(report.ID.Value), values });
            }

            var s6f11 = new SECS2Message(6, 11, true);
            s6f11.SetData(new DataList { new DataItemUInt32(_gem.NextDataId()), new DataItemUInt32(m_nID.Value), reports });
            return _gem.PostMessage(s6f11);
        }

        public int CompareTo(GemEvent other) => m_nID.Value.CompareTo(other.m_nID.Value);
    }

    /// <summary>An alarm: setting m_bActived reports S5F1 while the alarm is enabled.</summary>
    public class GemAlarm
    {
        private readonly GemBase _gem;
        public ItemBase<uint> m_nALID { get; }
        public ItemBase<byte> m_cALCD { get; }
        public ItemBase<string> m_strALTX { get; }
        public ItemBase<bool> m_bEnabled { get; } = new ItemBase<bool>(true);
        public ItemBase<bool> m_bActived { get; } = new ItemBase<bool>(false);

        public GemAlarm(GemBase gem, uint alid, byte alcd, string altx)
        {
            _gem = gem;
            m_nALID = new ItemBase<uint>(alid);
            m_cALCD = new ItemBase<byte>(alcd);
            m_strALTX = new ItemBase<string>(altx);
            m_bActived.ValueChanged += (item, prev, next) => { if (prev != next && m_bEnabled.Value) ReportS5F1(next); };
            gem.m_listGemAlarms.Add(this);
        }

        private void ReportS5F1(bool set)
        {
            // ALCD bit 8 tells set (1) from cleared (0); the low bits are the category.
            var s5f1 = new SECS2Message(5, 1, true);
            s5f1.SetData(new DataList
            {
                new DataItemBinary((byte)((set ? 0x80 : 0) | (m_cALCD.Value & 0x7F))),
                new DataItemUInt32(m_nALID.Value),
                new DataItemASCII(m_strALTX.Value)
            });
            _gem.PostMessage(s5f1);
        }
    }

    public class CarrierActionError
    {
        public ulong ErrorCode { get; set; }
        public string ErrorText { get; set; }
    }

    public class CarrierActionArgs
    {
        public byte ACK { get; set; }
        public List<CarrierActionError> ErrorList { get; } = new List<CarrierActionError>();
    }

    /// <summary>Carrier action error codes (SEMI E87).</summary>
    public enum eErrorCode
    {
        No_error = 0
    }
}

namespace Semi.Gem.Standard
{
    using Semi.Gem.Item;

    /// <summary>An equipment constant (ECID).</summary>
    public class GemConstant<T> : GemVar<T>, IGemConstant
    {
        public GemConstant(uint id, string name, T value = default(T)) : base(id, name, value) { }
        public ItemBase<uint> GetID() => ID;
        public ItemBase<string> GetName() => Name;

        public void SetValue(IDataItem value)
        {
            object raw = value is DataItemASCII ascii ? ascii.Value : value.ElementAt(0);
            Data.Value = typeof(T).IsEnum ? (T)Enum.ToObject(typeof(T), raw) : (T)System.Convert.ChangeType(raw, typeof(T));
        }
    }
}
