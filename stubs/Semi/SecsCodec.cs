// Stand-in for the SECS-II encoder/decoder of the SECS/GEM equipment library (not served by any
// registry): items to and from their SEMI E5 binary form (format byte, length bytes, big-endian
// values).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Semi.Secs.Items;

namespace Semi.Secs.Data
{
    public static class SecsCodec
    {
        public static byte[] Encode(IDataItem item)
        {
            var stream = new MemoryStream();
            if (item != null) Write(stream, item);
            return stream.ToArray();
        }

        private static void Write(Stream stream, IDataItem item)
        {
            byte[] body;
            int length;
            if (item is DataList list)
            {
                length = list.Count;
                body = null;
            }
            else if (item is DataItemASCII ascii)
            {
                body = Encoding.ASCII.GetBytes(ascii.Value);
                length = body.Length;
            }
            else
            {
                var values = new MemoryStream();
                for (int i = 0; i < item.Count; i++)
                    values.Write(ValueBytes(item.Format, item.ElementAt(i)), 0, Size(item.Format));
                body = values.ToArray();
                length = body.Length;
            }

            int lengthBytes = length > 0xFFFF ? 3 : length > 0xFF ? 2 : 1;
            stream.WriteByte((byte)(((int)item.Format << 2) | lengthBytes));
            for (int i = lengthBytes - 1; i >= 0; i--)
                stream.WriteByte((byte)(length >> (8 * i)));

            if (body != null) stream.Write(body, 0, body.Length);
            else foreach (var child in (DataList)item) Write(stream, child);
        }

        private static int Size(eItemFormatCodes format)
        {
            switch (format)
            {
                case eItemFormatCodes.I2: case eItemFormatCodes.U2: return 2;
                case eItemFormatCodes.I4: case eItemFormatCodes.U4: case eItemFormatCodes.F4: return 4;
                case eItemFormatCodes.I8: case eItemFormatCodes.U8: case eItemFormatCodes.F8: return 8;
                default: return 1;
            }
        }

        private static byte[] ValueBytes(eItemFormatCodes format, object value)
        {
            byte[] bytes;
            switch (format)
            {
                case eItemFormatCodes.Boolean: bytes = new[] { (byte)(Convert.ToBoolean(value) ? 1 : 0) }; break;
                case eItemFormatCodes.B: case eItemFormatCodes.U1: bytes = new[] { Convert.ToByte(value) }; break;
                case eItemFormatCodes.I1: bytes = new[] { (byte)Convert.ToSByte(value) }; break;
                case eItemFormatCodes.I2: bytes = BitConverter.GetBytes(Convert.ToInt16(value)); break;
                case eItemFormatCodes.U2: bytes = BitConverter.GetBytes(Convert.ToUInt16(value)); break;
                case eItemFormatCodes.I4: bytes = BitConverter.GetBytes(Convert.ToInt32(value)); break;
                case eItemFormatCodes.U4: bytes = BitConverter.GetBytes(Convert.ToUInt32(value)); break;
                case eItemFormatCodes.I8: bytes = BitConverter.GetBytes(Convert.ToInt64(value)); break;
                case eItemFormatCodes.U8: bytes = BitConverter.GetBytes(Convert.ToUInt64(value)); break;
                case eItemFormatCodes.F4: bytes = BitConverter.GetBytes(Convert.ToSingle(value)); break;
                case eItemFormatCodes.F8: bytes = BitConverter.GetBytes(Convert.ToDouble(value)); break;
                default: throw new NotSupportedException($"Item format {format}");
            }
            if (BitConverter.IsLittleEndian) Array.Reverse(bytes);
            return bytes;
        }

        public static IDataItem Decode(byte[] data)
        {
            if (data == null || data.Length == 0) return null;
            int pos = 0;
            return Read(data, ref pos);
        }

        private static IDataItem Read(byte[] data, ref int pos)
        {
            byte header = data[pos++];
            var format = (eItemFormatCodes)(header >> 2);
            int length = 0;
            for (int i = 0; i < (header & 3); i++)
                length = (length << 8) | data[pos++];

            if (format == eItemFormatCodes.L)
            {
                var list = new DataList();
                for (int i = 0; i < length; i++) list.Add(Read(data, ref pos));
                return list;
            }
            if (format == eItemFormatCodes.A)
            {
                var text = Encoding.ASCII.GetString(data, pos, length);
                pos += length;
                return new DataItemASCII(text);
            }

            int size = Size(format);
            int count = length / size;
            var raw = new List<byte[]>();
            for (int i = 0; i < count; i++)
            {
                var bytes = new byte[size];
                Array.Copy(data, pos + i * size, bytes, 0, size);
                if (BitConverter.IsLittleEndian) Array.Reverse(bytes);
                raw.Add(bytes);
            }
            pos += length;

            switch (format)
            {
                case eItemFormatCodes.B: return new DataItemBinary(raw.ConvertAll(b => b[0]).ToArray());
                case eItemFormatCodes.Boolean: return new DataItemBoolean(raw.ConvertAll(b => b[0] != 0).ToArray());
                case eItemFormatCodes.U1: return new DataItemUInt8(raw.ConvertAll(b => b[0]).ToArray());
                case eItemFormatCodes.I1: return new DataItemInt8(raw.ConvertAll(b => (sbyte)b[0]).ToArray());
                case eItemFormatCodes.I2: return new DataItemInt16(raw.ConvertAll(b => BitConverter.ToInt16(b, 0)).ToArray());
                case eItemFormatCodes.U2: return new DataItemUInt16(raw.ConvertAll(b => BitConverter.ToUInt16(b, 0)).ToArray());
                case eItemFormatCodes.I4: return new DataItemInt32(raw.ConvertAll(b => BitConverter.ToInt32(b, 0)).ToArray());
                case eItemFormatCodes.U4: return new DataItemUInt32(raw.ConvertAll(b => BitConverter.ToUInt32(b, 0)).ToArray());
                case eItemFormatCodes.I8: return new DataItemInt64(raw.ConvertAll(b => BitConverter.ToInt64(b, 0)).ToArray());
                case eItemFormatCodes.U8: return new DataItemUInt64(raw.ConvertAll(b => BitConverter.ToUInt64(b, 0)).ToArray());
                case eItemFormatCodes.F4: return new DataItemFloat32(raw.ConvertAll(b => BitConverter.ToSingle(b, 0)).ToArray());
                case eItemFormatCodes.F8: return new DataItemFloat64(raw.ConvertAll(b => BitConverter.ToDouble(b, 0)).ToArray());
                default: throw new NotSupportedException($"Item format {format}");
            }
        }
    }
}
