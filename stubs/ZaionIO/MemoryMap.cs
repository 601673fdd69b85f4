// Stand-in for the PLC word-memory classes of the ZaionIO library (not served by any registry):
// a word map (two bytes a word, low byte first, as MELSEC binary frames carry them) with bit, word,
// dword and string access, and a collection that groups maps into read batches.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZaionIO
{
    public class MemoryMap
    {
        public byte m_cCommType;
        public int m_nDeviceCode;
        public int m_nStartAddr;
        public byte[] m_ucMemories = new byte[0];

        public byte[] Memories => m_ucMemories;
        public int WordCount => m_ucMemories.Length / 2;

        public void InitToWordMap(byte commType, int deviceCode, int startAddr, int wordCount)
        {
            m_cCommType = commType;
            m_nDeviceCode = deviceCode;
            m_nStartAddr = startAddr;
            m_ucMemories = new byte[wordCount * 2];
        }

        /// <summary>The byte index of a word offset.</summary>
        public int GetIndex(int wordOffset) => wordOffset * 2;

        public int GetWord(int offset) => m_ucMemories[offset * 2] | (m_ucMemories[offset * 2 + 1] << 8);

        public void SetWord(int offset, int value)
        {
            m_ucMemories[offset * 2] = (byte)value;
            m_ucMemories[offset * 2 + 1] = (byte)(value >> 8);
        }

        /// <summary>Two words, the low word first.</summary>
        public int GetDWord(int offset) => GetWord(offset) | (GetWord(offset + 1) << 16);

        public bool GetBit(int offset, int bit) => (GetWord(offset) & (1 << bit)) != 0;

        /// <summary>Sets or clears the bits of mask in the word at offset.</summary>
        public void SetBit(int offset, int mask, bool value)
        {
            int word = GetWord(offset);
            SetWord(offset, value ? word | mask : word & ~mask);
        }

        public bool GetBit0(int offset) => GetBit(offset, 0);
        public bool GetBit1(int offset) => GetBit(offset, 1);
        public bool GetBit2(int offset) => GetBit(offset, 2);
        public bool GetBit3(int offset) => GetBit(offset, 3);
        public bool GetBit4(int offset) => GetBit(offset, 4);
        public bool GetBit5(int offset) => GetBit(offset, 5);
        public bool GetBit6(int offset) => GetBit(offset, 6);
        public bool GetBit7(int offset) => GetBit(offset, 7);
        public bool GetBit8(int offset) => GetBit(offset, 8);
        public bool GetBitA(int offset) => GetBit(offset, 10);
        public bool GetBitB(int offset) => GetBit(offset, 11);

        /// <summary>Two characters a word; the text ends at the first NUL.</summary>
        public string GetString(int offset, int wordCount)
        {
            string text = Encoding.ASCII.GetString(m_ucMemories, offset * 2, wordCount * 2);
            int end = text.IndexOf('\0');
            return (end < 0 ? text : text.Substring(0, end)).Trim();
        }

        /// <summary>Writes the text into wordCount words, padded with NUL.</summary>
        public void SetString(int offset, int wordCount, string value)
        {
            byte[] text = Encoding.ASCII.GetBytes(value ?? "");
            for (int i = 0; i < wordCount * 2; i++)
                m_ucMemories[offset * 2 + i] = i < text.Length ? text[i] : (byte)0;
        }
    }

    /// <summary>Groups maps into batches of at most a given number of words for batch reads.</summary>
    public class MemoryMapCollection
    {
        private readonly int _maxWords;
        public List<List<MemoryMap>> MemoryMaps { get; } = new List<List<MemoryMap>>();

        public MemoryMapCollection(int maxWords) { _maxWords = maxWords; }

        public void AddMemoryMap(MemoryMap map)
        {
            var last = MemoryMaps.LastOrDefault();
            if (last == null || last.Sum(x => x.WordCount) + map.WordCount > _maxWords)
                MemoryMaps.Add(last = new List<MemoryMap>());
            last.Add(map);
        }
    }
}
