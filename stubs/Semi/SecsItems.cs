// Stand-in for the SECS-II item classes of the SECS/GEM equipment library the program was built
// against (not served by any registry): typed items with the SEMI E5 format codes, and their
// binary encoding and decoding (see SecsCodec).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Semi.Secs.Items
{
    /// <summary>SEMI E5 item format codes (the octal codes of the standard).</summary>
    public enum eItemFormatCodes
    {
        L = 0x00, B = 0x08, Boolean = 0x09, A = 0x10,
        I8 = 0x18, I1 = 0x19, I2 = 0x1A, I4 = 0x1C, F8 = 0x20, F4 = 0x24,
        U8 = 0x28, U1 = 0x29, U2 = 0x2A, U4 = 0x2C
    }

    public interface IDataItem
    {
        eItemFormatCodes Format { get; }
        int Count { get; }
        bool IsList();
        IDataItem this[int index] { get; }
        /// <summary>A list's element, or a value item's value at the index.</summary>
        object ElementAt(int index);
        T ElementAt<T>(int index);
        T GetValuet<T>(int index);
        string GetString();
    }

    public abstract class DataItemBase : IDataItem
    {
        public abstract eItemFormatCodes Format { get; }
        public abstract int Count { get; }
        public virtual bool IsList() => false;
        public virtual IDataItem this[int index] => throw new InvalidOperationException("Not a list item");
        public abstract object ElementAt(int index);

        public T ElementAt<T>(int index) => ConvertTo<T>(ElementAt(index));

        /// <summary>The value of the element at the index, converted to T.</summary>
        public T GetValuet<T>(int index)
        {
            object element = ElementAt(index);
            if (element is IDataItem item && !(element is T)) element = item.ElementAt(0);
            return ConvertTo<T>(element);
        }

        public virtual string GetString() => string.Join(" ", Enumerable.Range(0, Count).Select(i => ElementAt(i)));

        public override string ToString() => GetString();

        internal static T ConvertTo<T>(object value)
        {
            if (value is T t) return t;
            if (value is IDataItem item && !typeof(IDataItem).IsAssignableFrom(typeof(T)))
                return ConvertTo<T>(item.ElementAt(0));
            if (typeof(T) == typeof(string)) return (T)(object)value?.ToString();
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }

    public class DataList : DataItemBase, IEnumerable<IDataItem>
    {
        private readonly List<IDataItem> _items = new List<IDataItem>();

        public override eItemFormatCodes Format => eItemFormatCodes.L;
        public override int Count => _items.Count;
        public override bool IsList() => true;
        public override IDataItem this[int index] => _items[index];
        public override object ElementAt(int index) => _items[index];
        public void Add(IDataItem item) => _items.Add(item);
        public void AddItem(IDataItem item) => _items.Add(item);
        public void Clear() => _items.Clear();
        public IEnumerator<IDataItem> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
        public override string GetString() => "<" + string.Join(" ", _items) + ">";
    }

    public class DataItemASCII : DataItemBase
    {
        public string Value { get; }
        public DataItemASCII(string value) { Value = value ?? ""; }
        public override eItemFormatCodes Format => eItemFormatCodes.A;
        public override int Count => 1;
        public override object ElementAt(int index) => Value;
        public string GetAsString() => Value;
        public override string GetString() => Value;
    }

    /// <summary>An item holding an array of numbers or booleans of one format.</summary>
    public class DataItemValues<V> : DataItemBase
    {
        private readonly eItemFormatCodes _format;
        public V[] Values { get; }
        public DataItemValues(eItemFormatCodes format, params V[] values) { _format = format; Values = values ?? new V[0]; }
        public override eItemFormatCodes Format => _format;
        public override int Count => Values.Length;
        public override object ElementAt(int index) => Values[index];
    }

    public class DataItemBinary : DataItemValues<byte>
    {
        public DataItemBinary(params byte[] values) : base(eItemFormatCodes.B, values) { }
    }

    public class DataItemBoolean : DataItemValues<bool>
    {
        public DataItemBoolean(params bool[] values) : base(eItemFormatCodes.Boolean, values) { }
    }

    public class DataItemUInt8 : DataItemValues<byte>
    {
        public DataItemUInt8(params byte[] values) : base(eItemFormatCodes.U1, values) { }
    }

    public class DataItemUInt16 : DataItemValues<ushort>
    {
        public DataItemUInt16(params ushort[] values) : base(eItemFormatCodes.U2, values) { }
    }

    public class DataItemUInt32 : DataItemValues<uint>
    {
        public DataItemUInt32(params uint[] values) : base(eItemFormatCodes.U4, values) { }
    }

    public class DataItemUInt64 : DataItemValues<ulong>
    {
        public DataItemUInt64(params ulong[] values) : base(eItemFormatCodes.U8, values) { }
    }

    public class DataItemInt8 : DataItemValues<sbyte>
    {
        public DataItemInt8(params sbyte[] values) : base(eItemFormatCodes.I1, values) { }
    }

    public class DataItemInt16 : DataItemValues<short>
    {
        public DataItemInt16(params short[] values) : base(eItemFormatCodes.I2, values) { }
    }

    public class DataItemInt32 : DataItemValues<int>
    {
        public DataItemInt32(params int[] values) : base(eItemFormatCodes.I4, values) { }
    }

    public class DataItemInt64 : DataItemValues<long>
    {
        public DataItemInt64(params long[] values) : base(eItemFormatCodes.I8, values) { }
    }

    public class DataItemFloat32 : DataItemValues<float>
    {
        public DataItemFloat32(params float[] values) : base(eItemFormatCodes.F4, values) { }
    }

    public class DataItemFloat64 : DataItemValues<double>
    {
        public DataItemFloat64(params double[] values) : base(eItemFormatCodes.F8, values) { }
    }
}
