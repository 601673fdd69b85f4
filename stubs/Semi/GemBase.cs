// Stand-in for the GEM equipment base class of the SECS/GEM equipment library (not served by any
// registry): the HSMS link, the standard variables, constants and control-state events it
// registers, the data file of report definitions and event links, and the dispatch of the host's
// primary messages to the virtual handlers an equipment class overrides.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Semi.Gem.Item;
using Semi.Gem.Standard;
using Semi.Gem.Secs;
using Semi.Gem.State;
using Semi.Secs;
using Semi.Secs.Items;

/// <summary>Host command acknowledge (S2F42, S2F50).</summary>
public enum eHCACK : byte
{
    Confirmed = 0,
    Command_does_not_exist = 1,
    Currently_not_able_to_execute = 2,
    At_least_one_parameter_is_invalid = 3
}

/// <summary>Command parameter acknowledge (S2F42, S2F50).</summary>
public enum eCPACK : byte
{
    No_Error = 0
}

namespace Semi.Gem.State
{
    /// <summary>The SEMI E30 control states, with their CONTROLSTATE values.</summary>
    public enum eControlState : byte
    {
        EquipmentOffline = 1,
        HostOffline = 3,
        OnlineLocal = 4,
        OnlineRemote = 5
    }
}

namespace Semi.Gem.Secs
{
    /// <summary>The model name and software revision the equipment reports (S1F2, S1F14).</summary>
    public class GemCommonDict
    {
        public GemVar MDLN { get; } = new GemSVar<string>(101, "MDLN", "");
        public GemVar SOFTREV { get; } = new GemSVar<string>(102, "SOFTREV", "");
    }
}

namespace Semi.Gem
{
    public static class GemHSMSConnectState
    {
        public const int NotConnected = HsmsConnection.NotConnected;
        public const int ConnectedNotSelected = HsmsConnection.ConnectedNotSelected;
        public const int SelectedCommunication = HsmsConnection.SelectedCommunication;
    }

    /// <summary>A terminal message from the host (S10F3).</summary>
    public class TerminalMessage
    {
        public int TID { get; set; }
        public string Text { get; set; }
    }

    /// <summary>A remote command (S2F41, S2F49): its name and its [name, value] parameters.</summary>
    public class RemoteCommandArgs
    {
        public string RCmd { get; set; }
        public DataList Param { get; set; } = new DataList();
    }

    public abstract class GemBase
    {
        /// <summary>Report definitions, event links and stored constants, beside the program.</summary>
        public const string GEM_DATA_FILE = "GemData.xml";

        public HsmsConnection m_hsmsLib { get; } = new HsmsConnection();
        public GemCommonDict m_commonDict { get; } = new GemCommonDict();

        public List<GemVar> m_listGemVID { get; } = new List<GemVar>();
        public List<GemEvent> m_listGemCEID { get; } = new List<GemEvent>();
        public List<GemAlarm> m_listGemAlarms { get; } = new List<GemAlarm>();
        public List<IGemConstant> m_listGemECID { get; } = new List<IGemConstant>();

        public GemConstant<ushort> m_ecidSessionID { get; }
        public GemConstant<uint> m_ecidHsmsLinkTestInterval { get; }
        public GemConstant<uint> m_ecidT3Timeout { get; }
        public GemConstant<uint> m_ecidT5Timeout { get; }
        public GemConstant<uint> m_ecidT6Timeout { get; }
        public GemConstant<uint> m_ecidT7Timeout { get; }
        public GemConstant<uint> m_ecidT8Timeout { get; }
        public GemConstant<string> m_ecidEqpName { get; }

        public GemSVar<eControlState> svidControlState { get; }
        public GemEvent ControlStateOffLine { get; }
        public GemEvent ControlStateLocal { get; }
        public GemEvent ControlStateRemote { get; }

        public event Action<TerminalMessage> TerminalMessageReceived;

        private int _port;
        private ushort _sessionId;
        private int _dataId;

        protected GemBase()
        {
            m_listGemECID.Add(m_ecidSessionID = new GemConstant<ushort>(1, "SessionID", 1));
            m_listGemECID.Add(m_ecidHsmsLinkTestInterval = new GemConstant<uint>(2, "LinkTestInterval", 60));
            m_listGemECID.Add(m_ecidT3Timeout = new GemConstant<uint>(3, "T3", 45));
            m_listGemECID.Add(m_ecidT5Timeout = new GemConstant<uint>(5, "T5", 10));
            m_listGemECID.Add(m_ecidT6Timeout = new GemConstant<uint>(6, "T6", 5));
            m_listGemECID.Add(m_ecidT7Timeout = new GemConstant<uint>(7, "T7", 10));
            m_listGemECID.Add(m_ecidT8Timeout = new GemConstant<uint>(8, "T8", 5));
            m_listGemECID.Add(m_ecidEqpName = new GemConstant<string>(10, "EqpName", ""));

            m_listGemVID.Add(m_commonDict.MDLN);
            m_listGemVID.Add(m_commonDict.SOFTREV);
            m_listGemVID.Add(svidControlState = new GemSVar<eControlState>(201, "ControlState", eControlState.HostOffline));
            svidControlState.Data.PreferredType = eItemFormatCodes.U1;

            m_listGemCEID.Add(ControlStateOffLine = new GemEvent(this, 1001, "ControlStateOffLine", true));
            m_listGemCEID.Add(ControlStateLocal = new GemEvent(this, 1002, "ControlStateLocal", true));
            m_listGemCEID.Add(ControlStateRemote = new GemEvent(this, 1003, "ControlStateRemote", true));
        }

        public uint NextDataId() => (uint)Interlocked.Increment(ref _dataId);

        #region Link
        public void SetPassiveMode(int port, ushort sessionId, int linkTestInterval)
        {
            _port = port;
            _sessionId = sessionId;
        }

        public bool Open()
        {
            try
            {
                m_hsmsLib.DataMessageReceived += OnDataMessage;
                m_hsmsLib.Open(_port, _sessionId);
                return true;
            }
            catch (Exception ex)
            {
                LogNormal($"HSMS open fail. {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// The control-state loop: each time the link is selected the equipment attempts online
        /// with S1F1; the host's S1F2 reaches ReceiveS1F2.
        /// </summary>
        public void RunStateLoop()
        {
            m_hsmsLib.ConnectionStateChanged += (prev, next) =>
            {
                if (next != GemHSMSConnectState.SelectedCommunication || prev == next) return;
                var s1f1 = new SECS2Message(1, 1, true);
                s1f1.SetData(MdlnSoftrev());
                PostMessage(s1f1);
            };
        }

        public bool PostMessage(SECS2Message msg)
        {
            bool sent = m_hsmsLib.Send(msg);
            if (sent) CommLightSend();
            return sent;
        }
        #endregion

        #region Data file
        private XElement LoadGemData()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GEM_DATA_FILE);
            return File.Exists(path) ? XElement.Load(path) : new XElement("GemData");
        }

        private static uint Id(XElement e, string name) => uint.Parse(e.Attribute(name).Value);

        public void LoadEcDataFromGemDB()
        {
            foreach (var element in LoadGemData().Elements("Constant"))
            {
                var ecid = m_listGemECID.FirstOrDefault(x => x.GetID().Value == Id(element, "id"));
                ecid?.SetValue(new DataItemASCII(element.Attribute("value").Value));
            }
        }

        private readonly List<GemReport> _reports = new List<GemReport>();

        public void LoadDefinedReportData()
        {
            _reports.Clear();
            foreach (var element in LoadGemData().Elements("Report"))
            {
                var report = new GemReport(Id(element, "id"));
                foreach (var vid in element.Elements("Vid"))
                {
                    var gemVar = m_listGemVID.FirstOrDefault(x => x.ID.Value == uint.Parse(vid.Value));
                    if (gemVar != null) report.VIDs.Add(gemVar);
                }
                _reports.Add(report);
            }
        }

        public void LoadDefinedEventsData()
        {
            foreach (var element in LoadGemData().Elements("Link"))
            {
                var gemEvent = m_listGemCEID.FirstOrDefault(x => x.m_nID.Value == Id(element, "ceid"));
                if (gemEvent == null) continue;
                gemEvent.m_listReport.Clear();
                foreach (var rptid in element.Elements("Report"))
                {
                    var report = _reports.FirstOrDefault(x => x.ID.Value == uint.Parse(rptid.Value));
                    if (report != null) gemEvent.m_listReport.Add(report);
                }
            }
        }
        #endregion

        #region Dispatch
        private void OnDataMessage(SECS2Message msg)
        {
            CommLightRecv();
            try
            {
                if (msg.Function % 2 == 0) DispatchSecondary(msg);
                else if (!DispatchPrimary(msg, msg.CreateReply()))
                    ReportError(msg, 5);
            }
            catch (Exception ex)
            {
                LogNormal($"S{msg.Stream}F{msg.Function} handling fail. {ex.Message}");
                if (msg.Function % 2 == 1) ReportError(msg, 7);
            }
        }

        /// <summary>S9F5 (unrecognized function) or S9F7 (illegal data) with the header bytes.</summary>
        private void ReportError(SECS2Message msg, int function)
        {
            var s9 = new SECS2Message(9, function, false);
            s9.SetData(new DataItemBinary(msg.Header.GetBytes()));
            PostMessage(s9);
        }

        private DataList MdlnSoftrev() => new DataList
        {
            ((GemVar<string>)m_commonDict.MDLN).Data.Convert(),
            ((GemVar<string>)m_commonDict.SOFTREV).Data.Convert()
        };

        private bool DispatchPrimary(SECS2Message msg, SECS2Message reply)
        {
            IDataItem data = msg.Data;
            switch (msg.Stream * 1000 + msg.Function)
            {
                case 1001:
                    reply.SetData(MdlnSoftrev());
                    PostMessage(reply);
                    return true;
                case 1003:
                    var values = new DataList();
                    var svids = data != null && data.Count > 0
                        ? Enumerable.Range(0, data.Count).Select(i => m_listGemVID.FirstOrDefault(x => x.IsSVID && x.ID.Value == data.GetValuet<uint>(i)))
                        : m_listGemVID.Where(x => x.IsSVID);
                    foreach (var svid in svids)
                        values.Add(svid == null ? (IDataItem)new DataList() : svid.GetDataForSending());
                    reply.SetData(values);
                    PostMessage(reply);
                    return true;
                case 1013:
                    reply.SetData(new DataList { new DataItemBinary(0), MdlnSoftrev() });
                    PostMessage(reply);
                    return true;
                case 1015: ReceiveS1F15(reply); return true;
                case 1017: ReceiveS1F17(reply); return true;
                case 2015:
                    var ecids = ((DataList)data).Select(pair => m_listGemECID.FirstOrDefault(x => x.GetID().Value == pair.GetValuet<uint>(0))).ToList();
                    // EAC 1 (a constant does not exist) when any ECID is unknown: nothing is stored.
                    bool known = !ecids.Contains(null);
                    if (known)
                        for (int i = 0; i < ecids.Count; i++) ecids[i].SetValue(data[i][1]);
                    reply.SetData(new DataItemBinary(known ? (byte)0 : (byte)1));
                    PostMessage(reply);
                    if (known) OnEquipmentConstantChanged((DataList)data);
                    return true;
                case 2041:
                    ReceiveS2F41(reply, new RemoteCommandArgs { RCmd = data[0].GetString(), Param = (DataList)data[1] });
                    return true;
                case 2049:
                    ReceiveS2F49(reply, new RemoteCommandArgs { RCmd = data[2].GetString(), Param = (DataList)data[3] });
                    return true;
                case 7001: RecvS7F1(data, reply); return true;
                case 7017:
                    DeletePPID(((DataList)data).Select(x => x.GetString()).ToList(), reply);
                    return true;
                case 7019: RecvS7F19(reply); return true;
                case 7023: RecvS7F23(data, reply); return true;
                case 7025: RecvS7F25(data.GetString(), reply); return true;
                case 10003:
                    reply.SetData(new DataItemBinary(0));
                    PostMessage(reply);
                    TerminalMessageReceived?.Invoke(new TerminalMessage { TID = data.GetValuet<int>(0), Text = data[1].GetString() });
                    return true;
            }
            return false;
        }

        private void DispatchSecondary(SECS2Message msg)
        {
            switch (msg.Stream * 1000 + msg.Function)
            {
                case 1002: ReceiveS1F2(msg); break;
                case 7002: RecvS7F2(msg.Data, msg.Header.SystemBytes); break;
                case 7024: RecvS7F24(msg.Header.SystemBytes, msg.Data.ElementAt<int>(0)); break;
            }
        }
        #endregion

        #region Handlers an equipment overrides
        protected virtual void ReceiveS1F2(SECS2Message secs2Msg) { }
        protected virtual void ReceiveS1F15(SECS2Message secs2Msg) { }
        protected virtual void ReceiveS1F17(SECS2Message secs2Msg) { }
        protected virtual void ReceiveS2F41(SECS2Message secs2Msg, RemoteCommandArgs args) { }
        protected virtual void ReceiveS2F49(SECS2Message secs2Msg, RemoteCommandArgs args) { }
        protected virtual void OnEquipmentConstantChanged(DataList data) { }
        protected virtual void RecvS7F1(IDataItem item, SECS2Message reply) { }
        protected virtual void RecvS7F2(IDataItem item, uint systemByte) { }
        protected virtual void DeletePPID(List<string> listPPID, SECS2Message reply) { }
        protected virtual void RecvS7F19(SECS2Message reply) { }
        protected virtual void RecvS7F23(IDataItem item, SECS2Message reply) { }
        protected virtual void RecvS7F24(uint systemByte, int ack) { }
        protected virtual void RecvS7F25(string ppId, SECS2Message reply) { }
        protected virtual void RecvS7F26(IDataItem item) { }

        public virtual void LogNormal(string strLog) { }
        public virtual void CommLightSend() { }
        public virtual void CommLightRecv() { }
        public virtual void CommLightError() { }
        #endregion
    }
}
