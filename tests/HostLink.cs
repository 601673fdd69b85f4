/*
 * Maintains one HSMS connection from the test side: the constructor connects, starts a background
 * reader and sends the select request, so construction is all a test needs before talking. The
 * reader thread deframes every incoming block, keeps data messages in a shared list and answers
 * the equipment's own primaries at once. Test code sends primaries through Request and
 * RemoteCommand, then pulls replies and events out of that list with WaitFor and WaitEvent. Both
 * threads lock the list for every access and lock the stream for every write, so replies from the
 * reader never interleave with test requests on the wire.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Semi.Secs;
using Semi.Secs.Data;
using Semi.Secs.Items;
using Semi.Secs.Messages;

namespace CIM.Tests
{
    /// <summary>
    /// Plays the factory host: the active side of an HSMS link to the program. It selects, answers
    /// the equipment's S1F1, S5F1 and S6F11, and keeps every data message it receives.
    /// </summary>
    public class HostLink : IDisposable
    {
        /// <summary>
        /// Closing this client ends the reader's blocking reads, which is how Dispose stops the
        /// thread.
        /// </summary>
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        /// <summary>
        /// Data messages not yet taken by WaitFor; shared with the reader thread and always
        /// accessed under its own lock.
        /// </summary>
        private readonly List<SECS2Message> _received = new List<SECS2Message>();
        /// <summary>
        /// Incremented before each use, so the select request carries 1001 and the first Request
        /// carries 1002.
        /// </summary>
        private uint _systemBytes = 1000;

        /// <summary>
        /// Set to false only by the reader thread when a read or decode fails, including after the
        /// client is closed.
        /// </summary>
        public bool IsOpen { get; private set; } = true;

        /// <summary>
        /// Connects to the program's HSMS port on the local machine and selects at once.
        /// </summary>
        public HostLink(int port)
        {
            _client = new TcpClient("127.0.0.1", port);
            _stream = _client.GetStream();
            // The reader starts before the select goes out so the program's first messages after
            // selection are already being read.
            new Thread(ReadLoop) { IsBackground = true }.Start();
            // Control message with SType 1 and session 0xFFFF and an empty body, the HSMS select
            // request; its response is a control message and the reader skips it.
            Write(new SECS2Header { SessionId = 0xFFFF, SType = 1, SystemBytes = ++_systemBytes }, new byte[0]);
        }

        /// <summary>
        /// Blocks until exactly count bytes arrive, looping because one Read may return fewer than
        /// asked.
        /// </summary>
        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = _stream.Read(buffer, read, count - read);
                // A zero-length read means the peer closed the connection; the exception ends
                // ReadLoop.
                if (n <= 0) throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// Runs until any read or parse fails; every failure is absorbed into IsOpen = false.
        /// </summary>
        private void ReadLoop()
        {
            try
            {
                while (true)
                {
                    // Every HSMS block starts with a four-byte big-endian length that covers the
                    // ten header bytes plus the body.
                    var len = ReadExactly(4);
                    // For example, the bytes 00 00 00 10 give 16, a ten-byte header plus a
                    // six-byte body.
                    var block = ReadExactly((len[0] << 24) | (len[1] << 16) | (len[2] << 8) | len[3]);
                    var header = SECS2Header.Parse(block.Take(10).ToArray());
                    // Control messages such as the select response and link tests are read and
                    // dropped, so only data messages reach _received.
                    if (header.SType != 0) continue;
                    var msg = new SECS2Message(header, SecsCodec.Decode(block.Skip(10).ToArray()));
                    // Every data message is stored, including those answered below, so tests can
                    // wait for S6F11 events.
                    lock (_received) _received.Add(msg);
                    // Only primaries that ask for a reply are answered: S1F1 gets an empty list
                    // and any stream 5 or 6 message gets a single binary 0.
                    if (header.WBit && (header.Stream == 1 && header.Function == 1 || header.Stream == 5 || header.Stream == 6))
                        Reply(msg, header.Stream == 1 ? (IDataItem)new DataList() : new DataItemBinary(0));
                }
            }
            catch (Exception) { IsOpen = false; }
        }

        /// <summary>
        /// Prefixes the same four-byte length that ReadLoop expects, then the header and body, and
        /// sends them as one write.
        /// </summary>
        private void Write(SECS2Header header, byte[] body)
        {
            int length = 10 + body.Length;
            var frame = new List<byte> { (byte)(length >> 24), (byte)(length >> 16), (byte)(length >> 8), (byte)length };
            frame.AddRange(header.GetBytes());
            frame.AddRange(body);
            // Writes come from both the reader thread and the test thread; locking the stream
            // keeps frames whole.
            lock (_stream) _stream.Write(frame.ToArray(), 0, frame.Count);
        }

        public void Reply(SECS2Message primary, IDataItem data)
        {
            // A secondary reuses the primary's session, stream and system bytes with the function
            // one higher and no W-bit, which is how the equipment pairs it with its request.
            var header = new SECS2Header { SessionId = primary.Header.SessionId, Stream = primary.Header.Stream, Function = (byte)(primary.Header.Function + 1), SystemBytes = primary.Header.SystemBytes };
            Write(header, SecsCodec.Encode(data));
        }

        /// <summary>Sends a primary message and waits for its reply.</summary>
        public SECS2Message Request(int stream, int function, IDataItem data)
        {
            // A new system-bytes value lets WaitFor tell this reply apart from any other message
            // in the list.
            uint systemBytes = ++_systemBytes;
            Write(new SECS2Header { SessionId = 1, Stream = (byte)stream, Function = (byte)function, WBit = true, SystemBytes = systemBytes }, SecsCodec.Encode(data));
            // Any stream 9 message also ends the wait, so an S9 error returned instead of a reply
            // comes back to the caller.
            return WaitFor(m => m.Header.SystemBytes == systemBytes || m.Stream == 9);
        }

        /// <summary>Sends an S2F41 with [name, value] parameters and returns its HCACK.</summary>
        public byte RemoteCommand(string rcmd, params string[] nameValues)
        {
            // nameValues alternates names and values; an odd count makes nameValues[i + 1] throw.
            var parameters = new DataList();
            // For example, ("BUZZER", "SIGNAL", "On") gives the body [BUZZER, [[SIGNAL, On]]].
            for (int i = 0; i < nameValues.Length; i += 2)
                parameters.Add(new DataList { new DataItemASCII(nameValues[i]), new DataItemASCII(nameValues[i + 1]) });
            var reply = Request(2, 41, new DataList { new DataItemASCII(rcmd), parameters });
            // Anything but S2F42, such as an S9 error, throws here rather than reading a wrong
            // body.
            if (reply.Function != 42) throw new InvalidOperationException($"S{reply.Stream}F{reply.Function} in reply to S2F41");
            return reply.Data.GetValuet<byte>(0);
        }

        /// <summary>
        /// Polls the received list for the first message that matches and takes it, so each message
        /// satisfies only one wait.
        /// </summary>
        public SECS2Message WaitFor(Func<SECS2Message, bool> match, int milliseconds = 30000)
        {
            SECS2Message found = null;
            // The lock is taken inside the condition because the reader thread may add to the list
            // during the scan.
            ProgramFixture.WaitUntil(() => { lock (_received) found = _received.FirstOrDefault(match); return found != null; }, milliseconds);
            // Removing the match keeps repeated waits for the same event from returning the same
            // message twice.
            lock (_received) _received.Remove(found);
            return found;
        }

        /// <summary>Waits for an S6F11 of the event; the report values come as one flat list.</summary>
        public List<IDataItem> WaitEvent(uint ceid, int milliseconds = 30000)
        {
            // The second item of the S6F11 body is compared with ceid; earlier events with other
            // CEIDs stay in the list.
            var s6f11 = WaitFor(m => m.Stream == 6 && m.Function == 11 && m.Data.GetValuet<uint>(1) == ceid, milliseconds);
            // The third item is the report list; the second element of each report is its value
            // list, and these are joined in report order.
            return ((DataList)s6f11.Data[2]).SelectMany(report => (DataList)report[1]).ToList();
        }

        public void Clear()
        {
            // Drops every unclaimed message, so a later wait sees only what arrives afterwards.
            lock (_received) _received.Clear();
        }

        public void Dispose()
        {
            _client.Close();
            // Returns once the reader thread has seen the closed socket, so the program has
            // noticed the lost link too.
            ProgramFixture.WaitUntil(() => !IsOpen);
        }
    }
}
