// Stand-in for the MELSEC Ethernet PLC driver of the ZaionIO library. The PLC is a device that is
// not rebuilt: this keeps the device memory in the process. Connect always succeeds, batch reads
// fill each map from that memory and word writes store into it, so the program (and in simulation
// mode its own PLC side) runs against it.
using System;
using System.Collections.Generic;

namespace ZaionIO
{
    public class CSyncSocket
    {
        public delegate void OnConnectDelegate(Exception e);
    }

    public class CMelsecEthernet
    {
        public string m_strIP;
        public int m_nPort;

        public bool IsConnected { get; private set; }
        public event CSyncSocket.OnConnectDelegate OnConnectHandler;

        private readonly Dictionary<int, Dictionary<int, byte[]>> _devices = new Dictionary<int, Dictionary<int, byte[]>>();
        private readonly object _sync = new object();

        public bool Connect()
        {
            IsConnected = true;
            OnConnectHandler?.Invoke(null);
            return true;
        }

        private byte[] Word(int deviceCode, int address)
        {
            if (!_devices.TryGetValue(deviceCode, out var device))
                _devices[deviceCode] = device = new Dictionary<int, byte[]>();
            if (!device.TryGetValue(address, out var word))
                device[address] = word = new byte[2];
            return word;
        }

        public bool ReadWordBatch(List<MemoryMap> maps)
        {
            lock (_sync)
            {
                foreach (var map in maps)
                    for (int i = 0; i < map.WordCount; i++)
                        Array.Copy(Word(map.m_nDeviceCode, map.m_nStartAddr + i), 0, map.m_ucMemories, i * 2, 2);
            }
            return true;
        }

        public bool ReadList(List<MemoryMap> maps, int maxWords) => ReadWordBatch(maps);

        public bool WriteWord(MemoryMap map)
        {
            lock (_sync)
            {
                for (int i = 0; i < map.WordCount; i++)
                    Array.Copy(map.m_ucMemories, i * 2, Word(map.m_nDeviceCode, map.m_nStartAddr + i), 0, 2);
            }
            return true;
        }
    }
}
