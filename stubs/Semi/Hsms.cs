// Stand-in for the SECS-II message and HSMS (SEMI E37) transport of the SECS/GEM equipment library
// (not served by any registry): message header, and the passive side of an HSMS-SS connection over
// TCP (select, deselect, linktest, separate, data messages).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Semi.Secs.Data;
using Semi.Secs.Items;
using Semi.Secs.Messages;

namespace Semi.Secs.Messages
{
    /// <summary>The 10-byte HSMS message header.</summary>
    public class SECS2Header
    {
        public ushort SessionId { get; set; }
        public byte Stream { get; set; }
        public byte Function { get; set; }
        public bool WBit { get; set; }
        public byte PType { get; set; }
        public byte SType { get; set; }
        public uint SystemBytes { get; set; }

        public byte[] GetBytes()
        {
            return new byte[]
            {
                (byte)(SessionId >> 8), (byte)SessionId,
                (byte)((WBit ? 0x80 : 0) | Stream), Function, PType, SType,
                (byte)(SystemBytes >> 24), (byte)(SystemBytes >> 16), (byte)(SystemBytes >> 8), (byte)SystemBytes
            };
        }

        public static SECS2Header Parse(byte[] b)
        {
            return new SECS2Header
            {
                SessionId = (ushort)((b[0] << 8) | b[1]),
                WBit = (b[2] & 0x80) != 0,
                Stream = (byte)(b[2] & 0x7F),
                Function = b[3],
                PType = b[4],
                SType = b[5],
                SystemBytes = (uint)((b[6] << 24) | (b[7] << 16) | (b[8] << 8) | b[9])
            };
        }
    }
}

namespace Semi.Secs
{
    public class SECS2Message
    {
        public SECS2Header Header { get; } = new SECS2Header();
        public IDataItem Data { get; private set; }
        public int Stream => Header.Stream;
        public int Function => Header.Function;

        public SECS2Message(int stream, int function, bool wbit)
        {
            Header.Stream = (byte)stream;
            Header.Function = (byte)function;
            Header.WBit = wbit;
        }

        public SECS2Message(SECS2Header header, IDataItem data)
        {
            Header = header;
            Data = data;
        }

        public void SetData(IDataItem data) => Data = data;

        /// <summary>A secondary message for this primary: next function, same system bytes.</summary>
        public SECS2Message CreateReply()
        {
            var reply = new SECS2Message(Header.Stream, Header.Function + 1, false);
            reply.Header.SystemBytes = Header.SystemBytes;
            return reply;
        }
    }

    /// <summary>HSMS passive entity: listens on a port and serves one host at a time.</summary>
    public class HsmsConnection
    {
        public const int NotConnected = 0;
        public const int ConnectedNotSelected = 1;
        public const int SelectedCommunication = 2;

        public int T3 { get; set; } = 45;
        public int T5 { get; set; } = 10;
        public int T6 { get; set; } = 5;
        public int T7 { get; set; } = 10;
        public int T8 { get; set; } = 5;

        public int ConnectionState { get; private set; } = NotConnected;
        public event Action<int, int> ConnectionStateChanged;
        public event Action<SECS2Message> DataMessageReceived;

        private TcpListener _listener;
        private NetworkStream _stream;
        private readonly object _sendLock = new object();
        private int _systemBytes;
        private ushort _sessionId;

        public void Open(int port, ushort sessionId)
        {
            _sessionId = sessionId;
            _listener = new TcpListener(IPAddress.Any, port);
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "HSMS" }.Start();
        }

        public uint NextSystemBytes() => (uint)Interlocked.Increment(ref _systemBytes);

        private void SetState(int next)
        {
            int prev = ConnectionState;
            ConnectionState = next;
            ConnectionStateChanged?.Invoke(prev, next);
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }

                using (client)
                {
                    _stream = client.GetStream();
                    SetState(ConnectedNotSelected);
                    try { ReadLoop(_stream); }
                    catch (Exception) { }
                    _stream = null;
                    SetState(NotConnected);
                }
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        private void ReadLoop(Stream stream)
        {
            while (true)
            {
                byte[] lengthBytes = ReadExactly(stream, 4);
                int length = (lengthBytes[0] << 24) | (lengthBytes[1] << 16) | (lengthBytes[2] << 8) | lengthBytes[3];
                byte[] block = ReadExactly(stream, length);
                var headerBytes = new byte[10];
                Array.Copy(block, headerBytes, 10);
                var header = SECS2Header.Parse(headerBytes);
                var body = new byte[length - 10];
                Array.Copy(block, 10, body, 0, body.Length);

                switch (header.SType)
                {
                    case 0: // data message
                        if (ConnectionState != SelectedCommunication) { SendControl(header, 7, 4); break; }
                        DataMessageReceived?.Invoke(new SECS2Message(header, SecsCodec.Decode(body)));
                        break;
                    case 1: // select.req
                        SendControl(header, 2, ConnectionState == SelectedCommunication ? (byte)1 : (byte)0);
                        if (ConnectionState != SelectedCommunication) SetState(SelectedCommunication);
                        break;
                    case 3: // deselect.req
                        SendControl(header, 4, 0);
                        SetState(ConnectedNotSelected);
                        break;
                    case 5: // linktest.req
                        SendControl(header, 6, 0);
                        break;
                    case 9: // separate.req
                        return;
                    case 2: case 4: case 6: case 7:
                        break;
                    default: // reject.req, reason 1: SType not supported
                        SendControl(header, 7, 1);
                        break;
                }
            }
        }

        private void SendControl(SECS2Header request, byte sType, byte status)
        {
            var header = new SECS2Header
            {
                SessionId = 0xFFFF,
                Function = status,
                SType = sType,
                SystemBytes = request.SystemBytes
            };
            if (sType == 7) header.Stream = request.SType;
            Write(header, new byte[0]);
        }

        /// <summary>Sends a data message while selected; a primary gets new system bytes.</summary>
        public bool Send(SECS2Message msg)
        {
            if (ConnectionState != SelectedCommunication) return false;
            msg.Header.SessionId = _sessionId;
            if (msg.Header.Function % 2 == 1) msg.Header.SystemBytes = NextSystemBytes();
            return Write(msg.Header, SecsCodec.Encode(msg.Data));
        }

        private bool Write(SECS2Header header, byte[] body)
        {
            var stream = _stream;
            if (stream == null) return false;
            int length = 10 + body.Length;
            var frame = new byte[4 + length];
            frame[0] = (byte)(length >> 24); frame[1] = (byte)(length >> 16); frame[2] = (byte)(length >> 8); frame[3] = (byte)length;
            Array.Copy(header.GetBytes(), 0, frame, 4, 10);
            Array.Copy(body, 0, frame, 14, body.Length);
            try
            {
                lock (_sendLock) stream.Write(frame, 0, frame.Length);
                return true;
            }
            catch (Exception) { return false; }
        }
    }
}
