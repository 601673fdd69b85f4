/*
 * Runs the TCP server that an EFEM client connects to, and exchanges JSON messages with it, each
 * framed by an STX and an ETX byte. InitEFEMSocket reads the port from the EFEM_Socket table and
 * opens the server, and RunThread starts a loop that reopens it whenever it is closed. Incoming
 * bytes collect in recvBuff; each complete frame is parsed for its COMMAND field and routed to a
 * Recv handler. Several handlers answer through the Send methods, which serialize an object, wrap
 * it in STX/ETX and write it to every connected client. Some handlers also queue commands on
 * MasterPLC's Booth or keep the latest glass data report in recvItem.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ZaionIO;

namespace CIM
{
    /// <summary>
    /// EFEM과 통신을 위해 사용하는 소켓 클레스.
    /// EFEM은 Client. 장비(EFEMSocket)는 Server로 운영하는 구조.
    /// </summary>
    public class EFEMSocket
    {
        /// <summary>
        /// Replaced by Open(int) and set to null by Close. IsOpen and IsConnected both read it, so
        /// a null Socket counts as both closed and disconnected.
        /// </summary>
        public AsyncSocketServer Socket { get; protected set; }//EFEM과 통신을 위한 소켓.

        //통신 프로토콜 설정에서 Header를 굳이 사용하지 않고, Calibu 구문에 따로 만들어 establish 하였던 방법을 사용했던 것처럼,
        //Header를 제외하고 Stx, Etx  부터 읽도록 한다.
        public const byte STX = 0x02;//수신 데이터 Stx.
        /// <summary>
        /// Marks where a frame ends. The JSON text lies strictly between STX and this byte.
        /// </summary>
        public const byte ETX = 0x03;//수신 데이터 Etx.

        /// <summary>
        /// EFEM과 통신 할 때 사용하는 IP.
        /// </summary>
        public string IP { get; protected set; }

        /// <summary>
        /// EFEM과 통신 할 때 사용하는 Port.
        /// </summary>
        public int Port { get; protected set; }

        


        /// <summary>
        /// Starts null, so the constructor's first assignment through the setter cannot hit the
        /// duplicate check.
        /// </summary>
        private WorkOrderStartReqItem _orderItem = null;
        /// <summary>
        /// Work Order 시작 요청 시 받아오는 값
        /// </summary>
        public WorkOrderStartReqItem OrderItem
        {
            get => _orderItem;
            // Assigning null always succeeds, and so does assigning while the current value is
            // null; only a non-null value over a non-null value throws. The exception carries one
            // PPAckList entry per PPLIST item of the rejected order, each marked EXRC_Failure.
            // Example: an order with SEQNO 1 and 2 arriving while another is held gives two
            // failure acks.
            private set
            {
                if (_orderItem != null && value != null)
                {
                    var ex = new WorkOrderStartReqException();
                    foreach (var item in value.PPLIST)
                        ex.Item.PPAckList.Add(new WorkOrderStartResponseItem.PPAckListItem { SEQNO = item.SEQNO, PPACK = (int)EFEMPPACKType.EXRC_Failure });

                    // Throwing before the assignment keeps the order already held.
                    throw ex;
                }
                _orderItem = value;
            }
        }
        /// <summary>
        /// File the constructor loads the saved work order from through Lib.LoadObjectFromXml.
        /// </summary>
        public const string ORDER_FILE_NAME = "Order.info";

        /// <summary>
        /// Set only by InitEFEMSocket, and read by the parameterless Open. Open() therefore relies
        /// on InitEFEMSocket having run first.
        /// </summary>
        private int socketPort;

        /// <summary>
        /// Thread
        /// </summary>
        private Thread m_thread = null;
        /// <summary>
        /// When false, ThreadScheduler still polls but no longer reopens a closed server.
        /// </summary>
        public bool selectOpen = true;
        /// <summary>
        /// Thread Select
        /// </summary>
        protected ManualResetEvent m_eventKillThread = new ManualResetEvent(false);

        /// <summary>
        /// Open Status가 변경되었을 때 발생하는 Event.
        /// </summary>
        public Action<EFEMSocket> IsOpenChanged;
        /// <summary>
        /// 수신 데이터 버퍼.
        /// </summary>
        protected List<byte> recvBuff = new List<byte>();

        /// <summary>
        /// Held while a buffer is written to all clients, so one broadcast loop finishes before
        /// another begins.
        /// </summary>
        object _syncSend = new object();

        /// <summary>
        /// Loads any order saved in ORDER_FILE_NAME into OrderItem when the object is created.
        /// </summary>
        public EFEMSocket()
        {
            OrderItem = Lib.LoadObjectFromXml<WorkOrderStartReqItem>(ORDER_FILE_NAME);
        }

        /// <summary>
        /// Holds the most recent GLASS_DATA_REPORT_REQUEST payload. It is cleared at the start of
        /// each such request and stays null if that payload deserializes to null.
        /// </summary>
        public GlassDataReportReqItem recvItem = null;

        /// <summary>
        /// Reads only the first row of EFEM_Socket. A missing row, or a Port that ParamUtil.Nvl
        /// turns into 0, throws before any socket is opened. Otherwise it stores the port and calls
        /// Open().
        /// </summary>
        public void InitEFEMSocket()
        {
            //EFEM Socket
            var efemSocket = DataBase.Instance.Select("EFEM_Socket", "", "")?.FirstOrDefault();
            if (efemSocket == null)
                throw new Exception("Not Exists EFEM_Socket Table Row");

            this.socketPort = ParamUtil.Nvl(efemSocket["Port"], 0);
            if (socketPort == 0)
                throw new Exception($"Not Exists EFEM_Socket Por[{socketPort}] Abnormal.");

            this.Open();
        }

        /// <summary>
        /// EFEM과의 통신 Open. EFEMSocket이 Server 역할을 수행한다.
        /// </summary>
        public void Open()
        {
            try
            {
                // Open(socketPort) runs on a pool task, so this method returns without waiting for
                // the server to start. Socket_OnServerOpen reports whether it opened.
                Task.Run(() => { this.Open(socketPort); });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 소켓이 열려 있는지 여부.
        /// </summary>
        public bool IsOpen
        {
            get { return Socket != null && Socket.IsOpen; }
        }

        /// <summary>
        /// EFEMSocket이 Server 역할을 수행. EFEM을 Open 한다.
        /// </summary>
        /// <param name="port">EFEM port</param>
        public void Open(int port)
        {
            // An already open server is kept as it is. Otherwise a new server bound to "Any" is
            // created, and all handlers are attached before OpenServer so the open result and
            // early connections reach them.
            if (IsOpen == true)
                return;

            this.Socket = new AsyncSocketServer("Any",port);
            this.Socket.OnRecvData += this.Socket_OnRecvData;
            this.Socket.OnServerOpen += this.Socket_OnServerOpen;
            this.Socket.OnServerClose += this.Socket_OnServerClose;
            this.Socket.OnConnect += this.Socket_OnServerConnect;
            this.Socket.OnDisconnect += this.Socket_OnServerDisconnect;


            this.Socket.OpenServer();
        }

        /// <summary>
        /// EFEM Socket을 Close 한다.
        /// </summary>
        public void Close()
        {
            // Does nothing when already closed. After CloseServer the reference is dropped, which
            // makes IsOpen false, so ThreadScheduler reopens the server on a later pass while
            // selectOpen is true.
            if (this.IsOpen == false)
                return;

            this.Socket.CloseServer();
            this.Socket = null;
        }

        #region AsyncSocketServer Event Process

        /// <summary>
        /// EFEM Communication Open Event.
        /// </summary>
        /// <param name="isOpen"></param>
        private void Socket_OnServerOpen(bool isOpen)
        {
            // Only a successful open raises IsOpenChanged; a failed open is only logged.
            if (isOpen == true)
            {

                this.LogNormal("Connection", "Opned.");
                this.IsOpenChanged?.Invoke(this);
            }
            else
            {
                string errCause = "Open fail.";
                this.LogError("Connection", errCause);
            }
        }

        /// <summary>
        /// EFEM Communication Close Event.
        /// </summary>
        private void Socket_OnServerClose()
        {
            // Listeners read IsOpen from the passed instance to learn the new state.
            this.IsOpenChanged?.Invoke(this);
        }

        /// <summary>
        /// EFEM Communication Connect Event.
        /// </summary>
        private void Socket_OnServerConnect(string remoteEndPoint, bool connected)
        {
            this.LogNormal("Connection", "Connected.");
        }

        /// <summary>
        /// EFEM Communication Disconnect Event.
        /// </summary>
        private void Socket_OnServerDisconnect(string remoteEndPoint)
        {
            this.LogNormal("Connection", "Disconnected.");
        }

        #endregion

        #region Thread Control

        /// <summary>
        /// EFEM Socket Open Thread.
        /// EFEM Open Fail Check Thread.
        /// </summary>
        public void RunThread()
        {
            // A second call does nothing while a thread is recorded. Reset clears the signal left
            // by an earlier StopThread, so the loop's 5-second wait doesn't return at once.
            if (m_thread != null) return;
            m_eventKillThread.Reset();
            ThreadStart starter = ThreadScheduler;
            m_thread = new Thread(starter);
            m_thread.Start();
            LogManager.Instance.WriteSystemLog("EFEM", "Normal", "", $"Start EFEM Connection Thread..");
        }

        /// <summary>
        /// Sets the kill event first, so a loop sitting in its 5-second wait exits by itself. A
        /// thread that is still alive is then aborted, and m_thread is cleared so RunThread can
        /// start a new one.
        /// </summary>
        public void StopThread()
        {
            m_eventKillThread.Set();
            try
            {
                if (m_thread == null) return;
                if (m_thread.IsAlive) m_thread.Abort();
            }
            catch (Exception exc) { exc.ToString(); }
            m_thread = null;
        }

        /// <summary>
        /// Each pass waits up to 1 s on MainSystem.EventKillThread and returns if it is signalled.
        /// If the server is closed, the pass calls Open when selectOpen allows. Because Open works
        /// on a task, IsOpen checked right afterwards may still be false; then the pass waits up to
        /// 5 s on m_eventKillThread before looping. A closed server is therefore retried about
        /// every 6 s, while an open one is checked every second.
        /// </summary>
        protected void ThreadScheduler()
        {
            while (true)
            {
                try
                {
                    if (MainSystem.EventKillThread.WaitOne(1000, false)) return;
                    if (!IsOpen)
                    {
                        if(selectOpen)
                            Open();

                        if (!IsOpen)
                        {
                            if (m_eventKillThread.WaitOne(5000, false)) return;

                            continue;
                        }
                    }


                }
                catch (ThreadAbortException ex)
                {
                    string str = ex.ToString();
                    // ResetAbort stops the abort from being raised again at the end of the catch,
                    // so the return ends the thread normally.
                    Thread.ResetAbort();
                    return;
                }
                catch (SocketException se)
                {
                    // Socket and other errors are only logged, and the loop carries on with the
                    // next pass.
                    LogManager.Instance.WriteSystemLog("EFEM", "Error", "", se.Message);
                }
                catch (Exception e)
                {
                    LogManager.Instance.WriteSystemLog("EFEM", "Error", "", e.Message);
                }
            }
        }

        #endregion

        #region Send Interface

        public void SendWorkOrderStartResponse(WorkOrderStartResponseItem item)
        {
            Send(item);
        }
        public void SendWorkSeqPPStartResponse(int seqNo, int ack, int recipeChangeTime)
        {
            // The anonymous type's property names become the JSON keys, in declaration order, so
            // renaming one changes the message the EFEM receives.
            var obj = new
            {
                COMMAND = "WORKSEQPP_START_RESPONSE",
                SEQNO = seqNo,
                PPACK = ack,
                RECIPECHANGETIME = recipeChangeTime
            };
            Send(obj);
        }

        public void SendWorkSeqPPEndResponse(int seqNo)
        {
            var obj = new
            {
                COMMAND = "WORKSEQPP_END_RESPONSE",
                SEQNO = seqNo
            };
            Send(obj);
        }

        public void SendManualStartResponse(int ack)
        {
            var obj = new
            {
                COMMAND = "MANUAL_START_RESPONSE",
                ACK = ack
            };
            Send(obj);
        }

        public void SendPPListRespones(PPListResponesItem item)
        {
            Send(item);
        }

        public void SendGlassDataReportRequest(GlassDataReportReqItem item)
        {
            Send(item);
        }

        public void SendGlassDataReportResponse()
        {
            var obj = new
            {
                COMMAND = "GLASS_DATA_REPORT_RESPONSE"
            };

            Send(obj);
        }

        public void SendGlassScrapNotifyRequest(GlassScrapNotifyReqItem item)
        {
            Send(item);
        }

        public void SendGlassScrapNotifyResponse()
        {
            var obj = new
            {
                COMMAND = "GLASS_SCRAP_NOTIFY_RESPONSE"
            };

            Send(obj);
        }

        /// <summary>
        /// The bool is sent as 1 or 0 in EQPSTATE, with the alarm code and text beside it.
        /// </summary>
        public void SendEqpStateInfo(bool enable, int alarmCode, string alarmText)
        {
            var obj = new
            {
                COMMAND = "EQP_STATE_INFO",
                EQPSTATE = enable ? 1 : 0,
                ESTATECODE =alarmCode,
                ESTATETEXT = alarmText
            };
            Send(obj);
        }

        public void SendPIORestartRequest(string stage)
        {
            var obj = new
            {
                COMMAND = "PIO_RESTART_REQUEST",
                STAGE = stage
            };

            Send(obj);
        }

        public void SendLoadRequestStageNo(int stageNo, string handoverPort, string glassId)
        {
            var obj = new
            {
                COMMAND = "LOAD_REQUEST_STAGE_NO",
                STAGENO = stageNo,
                PORTNO = handoverPort,
                GLASSID = glassId
            };

            Send(obj);
        }

        public void SendUnloadRequestStageNo(string handoverPort, int stageNo)
        {
            var obj = new
            {
                COMMAND = "UNLOAD_REQUEST_STAGE_NO",
                PORTNO = handoverPort,
                STAGENO = stageNo
            };

            Send(obj);
        }

        #endregion

        #region RecvProcess

        /// <summary>
        /// Bytes from every client share one recvBuff. Bytes before the first STX are dropped, and
        /// a buffer with no STX is discarded. A frame without its ETX stays in the buffer for the
        /// next read. Example: [0x41, 0x02, '{', '}', 0x03, 0x02, '{'] drops 0x41, handles "{}",
        /// removes it, and leaves 0x02 '{' to wait.
        /// </summary>
        protected void Socket_OnRecvData(Client client, byte[] szRecvData)
        {
            this.recvBuff.AddRange(szRecvData);

            while (this.recvBuff.Count != 0)
            {
                Thread.Sleep(1);

                int startIdx = this.recvBuff.IndexOf(STX);
                if (startIdx == -1)
                {
                    this.recvBuff.Clear();
                    return;
                }

                if (startIdx != 0)
                {
                    this.recvBuff.RemoveRange(0, startIdx);
                    startIdx = 0;
                }

                int endIdx = this.recvBuff.IndexOf(ETX, startIdx + 1);
                if (endIdx == -1)
                {
                    return;
                }

                // After trimming, STX sits at index 0, so the text starts at 1 and has length
                // endIdx-1, leaving out both markers. Example: ETX at index 5 gives bytes 1 to 4.
                string context = Encoding.ASCII.GetString(this.recvBuff.ToArray(), 1, endIdx - 1);
                LogNormal("Receive", context);

                try
                {
                    // Only COMMAND is read here; each handler deserializes the same text again
                    // into its own type. A null result or an unknown command falls to default, and
                    // the frame is simply removed.
                    CommandCheckItem item = Newtonsoft.Json.JsonConvert.DeserializeObject<CommandCheckItem>(context);

                    switch (item?.COMMAND)
                    {
                        case "WORKORDER_START_REQUEST":
                            RecvWorkOrderStartRequest(context);
                            break;
                        case "WORKSEQPP_START_REQUEST":
                            RecvWorkSeqPPStartRequest(context);
                            break;
                        case "WORKSEQPP_END_REQUEST":
                            RecvWorkSeqPPEndRequest(context);
                            break;
                        case "MANUAL_START_REQUEST":
                            RecvManualStartRequest();
                            break;
                        case "PPLIST_REQUEST":
                            RecvPPListRequest();
                            break;
                        case "LOAD_RESPONSE_STAGE_NO":
                            RecvLoadResponseStageNo(context);
                            break;
                        case "UNLOAD_RESPONSE_STAGE_NO":
                            RecvUnloadResponseStageNo(context);
                            break;
                        case "GLASS_DATA_REPORT_REQUEST":
                            RecvGlassDataReportRequest(context);
                            break;
                        case "GLASS_SCRAP_NOTIFY_REQUEST":
                            RecvGlassScrapNotifyRequest(context);
                            break;
                        case "GLASS_SCRAP_NOTIFY_RESPONSE":
                            RecvGlassScrapNotifyResponse();
                            break;
                        default:
                            break;
                    }
                }
                catch (Newtonsoft.Json.JsonException ex)
                {
                    // A malformed frame is logged and still removed below, so it doesn't block the
                    // frames after it.
                    LogError("Receive", ex.Message);
                }

                // Only this frame is consumed; frames that came in the same read stay for the loop.
                this.recvBuff.RemoveRange(0, endIdx + 1);
            }
        }

        /// <summary>
        /// Acks every PPLIST entry in one response: OK when RecipeManager has a recipe with that
        /// PPID, otherwise NAK. Example: entries {1,"A"} and {2,"B"} with only recipe A give OK for
        /// 1 and NAK for 2. OrderItem is not changed here.
        /// </summary>
        private void RecvWorkOrderStartRequest(string context)
        {
            WorkOrderStartReqItem item = Newtonsoft.Json.JsonConvert.DeserializeObject<WorkOrderStartReqItem>(context);
            if (item == null)
                return;

            try
            {
            }
            catch
            {

            }

            WorkOrderStartResponseItem responseItem = new WorkOrderStartResponseItem();
            foreach (WorkOrderStartReqItem.PPList pp in item.PPLIST)
            {
                responseItem.PPAckList.Add(
                    new WorkOrderStartResponseItem.PPAckListItem
                    {
                        SEQNO = pp.SEQNO,
                        PPACK = RecipeManager.Instance.Recipes.Exists(x => x.PPID == pp.PPID) ? (int)EFEMPPACKType.OK : (int)EFEMPPACKType.NAK
                    });
            }


            SendWorkOrderStartResponse(responseItem);

            if (OrderItem != null)
            {
            }

        }

        /// <summary>
        /// Checks run in this order: a null payload gets EXRC_Failure with SEQNO 0, an unknown PPID
        /// gets NAK, and a non-empty Booth.TxEFEMPPID gets ReadyForOtherPPID. Otherwise the answer
        /// is Job_Processing if RxPPID already equals the PPID, else ReadyWithChangedPPID.
        /// RECIPECHANGETIME is sent as 0 in every case.
        /// </summary>
        private void RecvWorkSeqPPStartRequest(string context)
        {
            WorkSeqPPStartReqItem item = Newtonsoft.Json.JsonConvert.DeserializeObject<WorkSeqPPStartReqItem>(context);
            if (item == null)
            {
                SendWorkSeqPPStartResponse(0, (int)EFEMPPACKType.EXRC_Failure, 0);
                return;
            }

            if (RecipeManager.Instance.Recipes.Exists(x => x.PPID == item.PPID) == false)
                SendWorkSeqPPStartResponse(item.SEQNO, (int)EFEMPPACKType.NAK, 0);
            else if (!String.IsNullOrEmpty(MasterPLC.Instance.Booth.TxEFEMPPID))
                SendWorkSeqPPStartResponse(item.SEQNO, (int)EFEMPPACKType.ReadyForOtherPPID, 0);
            else
            {
                if (MasterPLC.Instance.Booth.RxPPID == item.PPID)
                    SendWorkSeqPPStartResponse(item.SEQNO, (int)EFEMPPACKType.Job_Processing, 0);
                else
                    SendWorkSeqPPStartResponse(item.SEQNO, (int)EFEMPPACKType.ReadyWithChangedPPID, 0);

                // Reached only on the two accepting answers, after the response has been sent. The
                // EFEMPP command is queued before PPSelect, so the Booth receives them in that
                // order.
                Command cmdRecipeChange = new Command(CommandType.EFEMPP);
                cmdRecipeChange.Values["SEQNO"] = item.SEQNO;
                cmdRecipeChange.Values["PPID"] = item.PPID;

                MasterPLC.Instance.Booth.AddCommand(cmdRecipeChange);

                Command cmdPPSelect = new Command(CommandType.PPSelect);
                cmdPPSelect.Values["PPID"] = item.PPID;

                MasterPLC.Instance.Booth.AddCommand(cmdPPSelect);

            }
        }

        /// <summary>
        /// A null payload gets a response with SEQNO 0 and queues an EFEMPP command with SEQNO 0
        /// and an empty PPID. A valid payload only has its SEQNO echoed back, with no command
        /// queued.
        /// </summary>
        private void RecvWorkSeqPPEndRequest(string context)
        {
            WorkSeqPPEndReqItem item = Newtonsoft.Json.JsonConvert.DeserializeObject<WorkSeqPPEndReqItem>(context);
            if (item == null)
            {
                SendWorkSeqPPEndResponse(0);

                Command cmdRecipeChange = new Command(CommandType.EFEMPP);
                cmdRecipeChange.Values["SEQNO"] = 0;
                cmdRecipeChange.Values["PPID"] = "";

                MasterPLC.Instance.Booth.AddCommand(cmdRecipeChange);

                return;
            }

            SendWorkSeqPPEndResponse(item.SEQNO);
        }

        /// <summary>
        /// Answers every manual start request with ACK 0.
        /// </summary>
        private void RecvManualStartRequest()
        {
            SendManualStartResponse(0);
        }

        /// <summary>
        /// Lists each recipe in RecipeManager by PPID and Explanation; with no recipes, an empty
        /// PPLIST is sent.
        /// </summary>
        private void RecvPPListRequest()
        {
            PPListResponesItem item = new PPListResponesItem();

            if (item == null)
                return;

            foreach (Recipe re in RecipeManager.Instance.Recipes)
            {
                item.PPLIST.Add(
                    new PPListResponesItem.PPList
                    {
                        PPID = re.PPID,
                        EXPLANATION = re.Explanation,
                    }
                    );
            }
            SendPPListRespones(item);
        }

        /// <summary>
        /// Only deserializes the payload; no state changes and no reply is sent.
        /// </summary>
        private void RecvLoadResponseStageNo(string context)
        {
            LoadResponseStageNoItem item = Newtonsoft.Json.JsonConvert.DeserializeObject<LoadResponseStageNoItem>(context);
            if (item == null)
                return;
        }

        /// <summary>
        /// Only deserializes the payload; no state changes and no reply is sent.
        /// </summary>
        private void RecvUnloadResponseStageNo(string context)
        {
            UnloadResponseStageNoItem item = Newtonsoft.Json.JsonConvert.DeserializeObject<UnloadResponseStageNoItem>(context);
            if (item == null)
                return;
        }

        /// <summary>
        /// Clearing first means a payload that deserializes to null leaves no earlier report behind
        /// in recvItem.
        /// </summary>
        private void RecvGlassDataReportRequest(string context)
        {
            recvItem = null;

            GlassDataReportReqItem item = Newtonsoft.Json.JsonConvert.DeserializeObject<GlassDataReportReqItem>(context);
            if (item == null)
                return;

            recvItem = item;
        }

        /// <summary>
        /// Only deserializes the payload; no reply is sent from here.
        /// </summary>
        private void RecvGlassScrapNotifyRequest(string context)
        {
            GlassScrapNotifyReqItem item = Newtonsoft.Json.JsonConvert.DeserializeObject<GlassScrapNotifyReqItem>(context);
            if (item == null)
                return;
        }

        private void RecvGlassScrapNotifyResponse()
        {

        }
        #endregion

        #region Log

        /// <summary>
        /// Writes to the EFEM log under source "EFEM" with level "Normal". LogError differs only in
        /// the level "Error".
        /// </summary>
        public void LogNormal(string msgType, string text)
        {
            LogManager.Instance.WriteEFEMLog("EFEM", "Normal", msgType, text);
        }

        public void LogError(string msgType, string text)
        {
            LogManager.Instance.WriteEFEMLog("EFEM", "Error", msgType, text);
        }

        #endregion

        #region Private...

        /// <summary>
        /// Needs a connected client through IsConnected, and Send(byte[]) also needs IsOpen. The
        /// body bytes come from Encoding.Default. Example: {"COMMAND":"X"} is 15 bytes, so the
        /// buffer is 17 bytes long with 0x02 at index 0 and 0x03 at index 16.
        /// </summary>
        protected bool Send(object item)
        {
            if (IsConnected == false)
                return false;

            //Json 형태의 Data를 송수신 한다. 
            string jsonStr = Newtonsoft.Json.JsonConvert.SerializeObject(item);

            byte[] body = Encoding.Default.GetBytes(jsonStr);

            byte[] sendBuff = new byte[body.Length + 2];
            sendBuff[0] = 0x02;
            Array.Copy(body, 0, sendBuff, 1, body.Length);
            sendBuff[sendBuff.Length - 1] = 0x03;

            LogNormal("Send", jsonStr);

            // The result is false only when the server is closed by the time the buffer is
            // written.
            return Send(sendBuff);
        }

        /// <summary>
        /// Writes the same buffer to each client in Socket.Clients while holding _syncSend. It
        /// returns true even when the list is empty.
        /// </summary>
        protected bool Send(byte[] buff)
        {
            if (IsOpen == false)
                return false;

            lock (_syncSend)
            {
                foreach (Client client in Socket.Clients)
                {
                    Socket.SendMsg(client, buff);
                }
            }

            return true;
        }

        #endregion

        /// <summary>
        /// 소켓이 연결 되어 있는지 여부.
        /// </summary>
        public bool IsConnected
        {
            // Delegates to the server's IsConnected; Send(object) sends nothing while this is
            // false.
            get { return Socket != null && Socket.IsConnected; }
        }
    }

   
    /// <summary>
    /// Thrown by the OrderItem setter; Item comes with its PPAckList already filled with failure
    /// acks for the rejected order.
    /// </summary>
    public class WorkOrderStartReqException : Exception
    {
        /// <summary>
        /// Starts as an empty response that the OrderItem setter fills before throwing.
        /// </summary>
        public WorkOrderStartResponseItem Item = new WorkOrderStartResponseItem();

        public WorkOrderStartReqException() 
        { }

        public WorkOrderStartReqException(string message) : base(message) { }

        public WorkOrderStartReqException(string message, Exception innerException) : base(message, innerException) { }
    }
}
