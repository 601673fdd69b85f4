/*
 * Stands in for the EFEM in tests. It connects over loopback to the port in the EFEM_Socket table,
 * and a background thread splits the incoming bytes into STX/ETX frames and queues each one as a
 * JObject. WaitFor takes answers out of that queue by COMMAND. Send frames a serialized object,
 * while SendRaw lets a test build split or merged frames by hand. The constructor and Dispose both
 * wait on the program's EFEMSocket, so one test's connection ends before the next one starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace CIM.Tests
{
    /// <summary>Plays the EFEM: a TCP client of the program's EFEM socket, JSON between STX and ETX.</summary>
    public class EfemClient : IDisposable
    {
        private readonly TcpClient _client;
        private readonly List<JObject> _received = new List<JObject>();

        public EfemClient()
        {
            int port = ParamUtil.Nvl(DataBase.Instance.Select("EFEM_Socket")[0]["Port"], 0);
            _client = new TcpClient("127.0.0.1", port);
            new Thread(ReadLoop) { IsBackground = true }.Start();
            // The reader thread starts before this wait so no early frame is missed, and the wait
            // ensures the program has taken the connection before any test sends.
            ProgramFixture.WaitUntil(() => MasterPLC.Instance.EFEMSocket.IsConnected);
        }

        /// <summary>
        /// Bytes collect across reads until an ETX (0x03) arrives, and the frame is the bytes
        /// between the first byte, the STX, and that ETX: 02 7B 7D 03 gives "{}" and removes four
        /// bytes. Any exception ends the loop, whether from a closed socket or a frame that
        /// JObject.Parse rejects.
        /// </summary>
        private void ReadLoop()
        {
            var buffer = new List<byte>();
            var block = new byte[4096];
            try
            {
                int read;
                while ((read = _client.GetStream().Read(block, 0, block.Length)) > 0)
                {
                    buffer.AddRange(block.Take(read));
                    int etx;
                    while ((etx = buffer.IndexOf(0x03)) >= 0)
                    {
                        string json = Encoding.ASCII.GetString(buffer.ToArray(), 1, etx - 1);
                        buffer.RemoveRange(0, etx + 1);
                        lock (_received) _received.Add(JObject.Parse(json));
                    }
                }
            }
            catch (Exception) { }
        }

        public static byte[] Frame(string json) => new byte[] { 0x02 }.Concat(Encoding.ASCII.GetBytes(json)).Concat(new byte[] { 0x03 }).ToArray();

        public void SendRaw(byte[] bytes) => _client.GetStream().Write(bytes, 0, bytes.Length);

        public void Send(object message) => SendRaw(Frame(Newtonsoft.Json.JsonConvert.SerializeObject(message)));

        /// <summary>
        /// Takes the oldest queued message with that COMMAND and removes it, so two calls for the
        /// same command get two different answers.
        /// </summary>
        public JObject WaitFor(string command, int milliseconds = 30000)
        {
            JObject found = null;
            ProgramFixture.WaitUntil(() => { lock (_received) found = _received.FirstOrDefault(m => (string)m["COMMAND"] == command); return found != null; }, milliseconds);
            lock (_received) _received.Remove(found);
            return found;
        }

        /// <summary>
        /// Waits until the program sees the disconnect; otherwise the next client's constructor
        /// could pass its IsConnected wait on this old connection.
        /// </summary>
        public void Dispose()
        {
            _client.Close();
            ProgramFixture.WaitUntil(() => !MasterPLC.Instance.EFEMSocket.IsConnected);
        }
    }
}
