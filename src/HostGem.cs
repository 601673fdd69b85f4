/*
 * Runs the equipment side of a SECS/GEM link with one host, through a single lazily created
 * HostGem object. Construction loads the connection settings, registers the HSMS timeout
 * constants, the status and data variables and the collection events, and adds a communication
 * indicator to the main form; RunPassiveMode must then be called to open the HSMS port in passive
 * mode. Host messages arrive through GemBase receive overrides, which check the control state,
 * answer with acknowledge codes and pass work to MainSystem, the MasterPLC Booth command queue or
 * RecipeManager. Event reports fill shared data variables from a track, alarm or constant and then
 * trigger a GemEvent, all under one lock. Replies to S7F1 and S7F23 sent by the equipment are
 * matched back to their callbacks by system bytes.
 */
namespace CIM
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Semi.Gem;
    using Semi.Gem.Item;
    using Semi.Gem.State;
    using Semi.Secs;
    using Semi.Secs.Items;
    using Semi.Secs.Data;
    using static CIM.TopForm;

    /// <summary>
    /// Subclass of GemBase that holds the variable and event definitions for this equipment and the
    /// handlers for host messages. Obtain it only through Instance. The constructor appends IDs to
    /// the shared GemBase lists and adds a control to the form, so building a second object would
    /// repeat both.
    /// </summary>
    public class HostGem : GemBase
    {
        #region Singleton
        /// <summary>
        /// Lock object used only on the creation path of Instance.
        /// </summary>
        private static readonly object _sync = new object();
        /// <summary>
        /// Stays null until the first read of Instance completes construction; this class never
        /// resets it afterwards.
        /// </summary>
        private static HostGem _instance = null;

        /// <summary>
        /// Double-checked creation. If the constructor throws, for example on a duplicate VID or
        /// CEID, _instance stays null and every later read tries to construct again and throws
        /// again.
        /// </summary>
        public static HostGem Instance
        {
            get
            {
                // The outer test lets every read after creation skip the lock.
                if (_instance == null)
                {
                    // The inner test, made while holding the lock, stops two threads that both saw
                    // null from constructing twice. Two constructions would each load the config,
                    // register their own IDs and add a second indicator to the form.
                    lock (_sync)
                        if (_instance == null)
                            _instance = new HostGem();
                }

                // Any thread that reads Instance gets the same object once it has been created.
                return _instance;
            }
        }
        #endregion

        #region Override Property
        /// <summary>
        /// Each control-state flag compares the live svidControlState value with one enum member,
        /// so at most one of these three is true. All three are false in any other state, such as
        /// EquipmentOffline.
        /// </summary>
        public bool SystemOffLine => svidControlState.Data.Value == eControlState.HostOffline;
        public bool SystemLocal => svidControlState.Data.Value == eControlState.OnlineLocal;
        public bool SystemRemote => svidControlState.Data.Value == eControlState.OnlineRemote;
        /// <summary>
        /// m_svidEqpState is created in RegisterVID with the initial value Down, so SystemDown is
        /// true until something writes another state. At most one of these four flags is true at a
        /// time.
        /// </summary>
        public bool SystemIdle => m_svidEqpState.Data.Value == eEqpState.Idle;
        public bool SystemRun => m_svidEqpState.Data.Value == eEqpState.Run;
        public bool SystemMaintenance => m_svidEqpState.Data.Value == eEqpState.Maintenance;
        public bool SystemDown => m_svidEqpState.Data.Value == eEqpState.Down;
        /// <summary>
        /// True only while the HSMS library reports NotConnected. ConnectedNotSelected and
        /// SelectedCommunication both make it false.
        /// </summary>
        public bool HsmsNotConnected => m_hsmsLib.ConnectionState == GemHSMSConnectState.NotConnected;
        #endregion

        #region Constructor
        /// <summary>
        /// Holds the HSMS settings read by LoadConfig. RunPassiveMode reads its hostPort and
        /// sessionID, and LoadConfig leaves it non-null on every path that returns.
        /// </summary>
        public ConnectionConfig connectionConfig;
        /// <summary>
        /// Upper length limit for a PPID in ValidationRecvRecipeS7F1. A PPID of 64 characters
        /// passes; one of 65 characters is refused with 3.
        /// </summary>
        public const int ASCII_NORMAL_MAX_LENGTH = 64;
        /// <summary>
        /// Unit name used as the source of every log line from LogNormal. CreateCommLight also uses
        /// it as the caption when it receives an empty name.
        /// </summary>
        string m_strUnitID = "Host";
        /// <summary>
        /// The path is relative, so File.Exists and the XML helpers resolve it against the process
        /// working directory, not the folder of the executable.
        /// </summary>
        string strPath = "../System/Setting/Cim.cfg";

        /// <summary>
        /// The order of steps matters. LoadConfig runs first so that connectionConfig exists.
        /// RegisterECID then copies the timeout constants into the HSMS library before any
        /// connection can be made. RegisterVID and RegisterCEID fill m_listGemVID and m_listGemCEID
        /// and throw on a repeated ID, which aborts the whole construction.
        /// </summary>
        HostGem()
        {
            LoadConfig();
            RegisterECID();
            RegisterVID();
            RegisterCEID();

            // Adds an indicator captioned HOST to the main form's communication panel.
            // CreateCommLight starts it in the error state, and it stays there until
            // OnHsmsConnectionStateChanged reports a connection.
            CreateCommLight("HOST");
        }
        #endregion

        #region HostGem Init
        /// <summary>
        /// Starts the host link. It hooks the connection handler, fills MDLN from the MDLN app
        /// setting and SOFTREV from the assembly version, copies the configured session ID into its
        /// constant, and opens HSMS in passive mode on the configured port. It then hooks terminal
        /// messages, loads the stored constants, report definitions and event links, and sorts the
        /// ID lists. It returns true or throws; there is no path that returns false.
        /// </summary>
        public bool RunPassiveMode()
        {
            // The handler is attached before Open, so the connection changes that Open and the
            // first host connection cause already reach OnHsmsConnectionStateChanged.
            m_hsmsLib.ConnectionStateChanged += OnHsmsConnectionStateChanged;
            ((GemVar<string>)m_commonDict.MDLN).Data.Value = ConfigurationManager.AppSettings.Get("MDLN");
            ((GemVar<string>)m_commonDict.SOFTREV).Data.Value = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // The session ID is written into the equipment constant and then read back from it for
            // SetPassiveMode, so the constant and the open port agree.
            m_ecidSessionID.Data.Value = connectionConfig.sessionID;

            // The link test interval is stored as a uint and cast to int here; a value above
            // int.MaxValue would wrap to a negative number in an unchecked context.
            SetPassiveMode(connectionConfig.hostPort, m_ecidSessionID.Data.Value, (int)m_ecidHsmsLinkTestInterval.Data.Value);
            // If Open fails, the exception leaves the connection handler attached while
            // TerminalMessageReceived and the database loads have not run yet.
            if (!Open()) throw new Exception("fail to open HSMS with PaasiveMode");

            // Terminal messages from the host are received here and shown to the operator.
            TerminalMessageReceived += ReceiveS10F3;

            // These three loads run only after the port has opened successfully, and before the
            // lists are sorted.
            LoadEcDataFromGemDB();
            LoadDefinedReportData();
            LoadDefinedEventsData();

            // List.Sort with no argument orders the elements by their own type's comparison.
            // Anything added to these lists after this point is not placed in sorted order.
            m_listGemCEID.Sort();
            m_listGemVID.Sort();

            return true;
        }
        #endregion

        #region Register
        /// <summary>
        /// Connects the five HSMS timeout constants to the library. It attaches change handlers so
        /// that later changes by the host are copied over, and it copies the current values once
        /// now, because those handlers run only when a value changes.
        /// </summary>
        private void RegisterECID()
        {
            // All five constants share one handler, which copies every timeout again, so the
            // handler does not need to know which constant changed.
            m_ecidT3Timeout.Data.ValueChanged += OnHsmsTimeoutValueChanged;
            m_ecidT5Timeout.Data.ValueChanged += OnHsmsTimeoutValueChanged;
            m_ecidT6Timeout.Data.ValueChanged += OnHsmsTimeoutValueChanged;
            m_ecidT7Timeout.Data.ValueChanged += OnHsmsTimeoutValueChanged;
            m_ecidT8Timeout.Data.ValueChanged += OnHsmsTimeoutValueChanged;

            // Each uint value is cast to int; in an unchecked context a value above int.MaxValue
            // becomes negative.
            m_hsmsLib.T3 = (int)m_ecidT3Timeout.Data.Value;
            m_hsmsLib.T5 = (int)m_ecidT5Timeout.Data.Value;
            m_hsmsLib.T6 = (int)m_ecidT6Timeout.Data.Value;
            m_hsmsLib.T7 = (int)m_ecidT7Timeout.Data.Value;
            m_hsmsLib.T8 = (int)m_ecidT8Timeout.Data.Value;

            // AppSettings.Get returns null when the EqpName key is missing, and that null is
            // stored in the constant unchanged.
            m_ecidEqpName.Data.Value = ConfigurationManager.AppSettings.Get("EqpName");
        }
        #endregion
        #region override RegisterVID
        /// <summary>
        /// Creates every status variable (GemSVar) and data variable (GemDVar) of this equipment.
        /// Each one is stored in its property and then added to m_listGemVID through the duplicate
        /// check. The property is assigned before the check runs, so when an ID clashes the
        /// property is already set but the variable never reaches the list. IDs must also differ
        /// from any VID that GemBase placed in the list earlier.
        /// </summary>
        private void RegisterVID()
        {
            // Status variables 203 to 212 hold the equipment state, the user IDs and the
            // enabled-event and alarm lists. The current state and the previous state both start
            // at Down.
            RegisterWithoutDuplicateGemVID(m_svidEqpState = new GemSVar<eEqpState>(203, "EqpState", eEqpState.Down));
            RegisterWithoutDuplicateGemVID(m_svidPrevEqpState = new GemSVar<eEqpState>(204, "PreviousEqpState", eEqpState.Down));
            RegisterWithoutDuplicateGemVID(m_svidUserId = new GemSVar<string>(205, "UserId", ""));
            RegisterWithoutDuplicateGemVID(m_svidPrevUserId = new GemSVar<string>(206, "PreviousUserId", ""));
            // These three list variables are rebuilt by the BeforeSendingData handlers attached
            // below, so the empty lists given here last only until the first send.
            RegisterWithoutDuplicateGemVID(m_svidEventsEnabled = new GemSVar<DataList>(210, "EventsEnabled", new DataList()));
            RegisterWithoutDuplicateGemVID(m_svidAlarmsEnabled = new GemSVar<DataList>(211, "AlarmsEnabled", new DataList()));
            RegisterWithoutDuplicateGemVID(m_svidAlarmsSet = new GemSVar<DataList>(212, "AlarmsSet", new DataList()));

            // The float process values receive no initial value argument, unlike the string and
            // ushort variables further down.
            RegisterWithoutDuplicateGemVID(m_svidPV_MotorSpeed = new GemSVar<float>(11001, "PV_MotorSpeed"));

            // Block 11100 belongs to DEV01 and 13100 to AK01. Inside DEV01 the IDs are grouped by
            // tens: 1110x, 1111x, 1112x and 1113x.
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PV_MixingTank_Concentration = new GemSVar<float>(11101, "DEV01_PV_MixingTank_Concentration"));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PV_MixingTank_SupplyFlowRate = new GemSVar<float>(11102, "DEV01_PV_MixingTank_SupplyFlowRate"));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PV_MixingTank_FlowRate = new GemSVar<float>(11103, "DEV01_PV_MixingTank_FlowRate"));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PV_StorageTank_Conductivity = new GemSVar<float>(11111, "DEV01_PV_StorageTank_Conductivity"));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PV_StorageTank_Concentration = new GemSVar<float>(11112, "DEV01_PV_StorageTank_Concentration"));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PV_StorageTank_Temperature = new GemSVar<float>(11113, "DEV01_PV_StorageTank_Temperature"));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PV_Na2CO3Tank_Concentration = new GemSVar<float>(11121, "DEV01_PV_Na2CO3Tank_Concentration"));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PV_Na2CO3Tank_Temperature = new GemSVar<float>(11122, "DEV01_PV_Na2CO3Tank_Temperature"));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PV_DevelopZone_UpPressure = new GemSVar<float>(11131, "DEV01_PV_DevelopZone_UpPressure"));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PV_DevelopZone_DownPressure = new GemSVar<float>(11132, "DEV01_PV_DevelopZone_DownPressure"));

            RegisterWithoutDuplicateGemVID(m_svidAK01_PV_Temperature = new GemSVar<float>(13101, "AK01_PV_Temperature"));

            // Each module has six variables in its own block of 100: base+1 glass ID, base+2 PPID,
            // base+3 port, base+4 carrier, base+5 lot and base+6 slot. For example, base 20100
            // gives IP01 the IDs 20101 to 20106, and base 21600 gives OP01 the IDs 21601 to 21606.
            // Sixteen modules use the blocks 20100 through 21600.
            RegisterWithoutDuplicateGemVID(m_svidIP01_GlassID = new GemSVar<string>(20101, "IP01_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidIP01_PPID = new GemSVar<string>(20102, "IP01_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidIP01_PortID = new GemSVar<ushort>(20103, "IP01_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidIP01_CarrierID = new GemSVar<string>(20104, "IP01_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidIP01_LotID = new GemSVar<string>(20105, "IP01_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidIP01_SlotNo = new GemSVar<ushort>(20106, "IP01_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_GlassID = new GemSVar<string>(20201, "DEV01_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PPID = new GemSVar<string>(20202, "DEV01_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_PortID = new GemSVar<ushort>(20203, "DEV01_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_CarrierID = new GemSVar<string>(20204, "DEV01_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_LotID = new GemSVar<string>(20205, "DEV01_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidDEV01_SlotNo = new GemSVar<ushort>(20206, "DEV01_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidRS01_GlassID = new GemSVar<string>(20301, "RS01_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS01_PPID = new GemSVar<string>(20302, "RS01_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS01_PortID = new GemSVar<ushort>(20303, "RS01_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidRS01_CarrierID = new GemSVar<string>(20304, "RS01_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS01_LotID = new GemSVar<string>(20305, "RS01_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS01_SlotNo = new GemSVar<ushort>(20306, "RS01_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidRS02_GlassID = new GemSVar<string>(20401, "RS02_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS02_PPID = new GemSVar<string>(20402, "RS02_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS02_PortID = new GemSVar<ushort>(20403, "RS02_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidRS02_CarrierID = new GemSVar<string>(20404, "RS02_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS02_LotID = new GemSVar<string>(20405, "RS02_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS02_SlotNo = new GemSVar<ushort>(20406, "RS02_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidRS03_GlassID = new GemSVar<string>(20501, "RS03_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS03_PPID = new GemSVar<string>(20502, "RS03_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS03_PortID = new GemSVar<ushort>(20503, "RS03_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidRS03_CarrierID = new GemSVar<string>(20504, "RS03_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS03_LotID = new GemSVar<string>(20505, "RS03_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS03_SlotNo = new GemSVar<ushort>(20506, "RS03_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidRS04_GlassID = new GemSVar<string>(20601, "RS04_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS04_PPID = new GemSVar<string>(20602, "RS04_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS04_PortID = new GemSVar<ushort>(20603, "RS04_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidRS04_CarrierID = new GemSVar<string>(20604, "RS04_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS04_LotID = new GemSVar<string>(20605, "RS04_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS04_SlotNo = new GemSVar<ushort>(20606, "RS04_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidRS05_GlassID = new GemSVar<string>(20701, "RS05_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS05_PPID = new GemSVar<string>(20702, "RS05_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS05_PortID = new GemSVar<ushort>(20703, "RS05_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidRS05_CarrierID = new GemSVar<string>(20704, "RS05_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS05_LotID = new GemSVar<string>(20705, "RS05_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidRS05_SlotNo = new GemSVar<ushort>(20706, "RS05_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidAK01_GlassID = new GemSVar<string>(20801, "AK01_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidAK01_PPID = new GemSVar<string>(20802, "AK01_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidAK01_PortID = new GemSVar<ushort>(20803, "AK01_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidAK01_CarrierID = new GemSVar<string>(20804, "AK01_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidAK01_LotID = new GemSVar<string>(20805, "AK01_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidAK01_SlotNo = new GemSVar<ushort>(20806, "AK01_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidBF01_GlassID = new GemSVar<string>(20901, "BF01_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidBF01_PPID = new GemSVar<string>(20902, "BF01_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidBF01_PortID = new GemSVar<ushort>(20903, "BF01_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidBF01_CarrierID = new GemSVar<string>(20904, "BF01_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidBF01_LotID = new GemSVar<string>(20905, "BF01_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidBF01_SlotNo = new GemSVar<ushort>(20906, "BF01_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidLF01_GlassID = new GemSVar<string>(21001, "LF01_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidLF01_PPID = new GemSVar<string>(21002, "LF01_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidLF01_PortID = new GemSVar<ushort>(21003, "LF01_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidLF01_CarrierID = new GemSVar<string>(21004, "LF01_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidLF01_LotID = new GemSVar<string>(21005, "LF01_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidLF01_SlotNo = new GemSVar<ushort>(21006, "LF01_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidUCV01_GlassID = new GemSVar<string>(21101, "UCV01_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV01_PPID = new GemSVar<string>(21102, "UCV01_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV01_PortID = new GemSVar<ushort>(21103, "UCV01_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidUCV01_CarrierID = new GemSVar<string>(21104, "UCV01_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV01_LotID = new GemSVar<string>(21105, "UCV01_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV01_SlotNo = new GemSVar<ushort>(21106, "UCV01_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidUCV02_GlassID = new GemSVar<string>(21201, "UCV02_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV02_PPID = new GemSVar<string>(21202, "UCV02_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV02_PortID = new GemSVar<ushort>(21203, "UCV02_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidUCV02_CarrierID = new GemSVar<string>(21204, "UCV02_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV02_LotID = new GemSVar<string>(21205, "UCV02_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV02_SlotNo = new GemSVar<ushort>(21206, "UCV02_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidUCV03_GlassID = new GemSVar<string>(21301, "UCV03_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV03_PPID = new GemSVar<string>(21302, "UCV03_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV03_PortID = new GemSVar<ushort>(21303, "UCV03_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidUCV03_CarrierID = new GemSVar<string>(21304, "UCV03_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV03_LotID = new GemSVar<string>(21305, "UCV03_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV03_SlotNo = new GemSVar<ushort>(21306, "UCV03_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidUCV04_GlassID = new GemSVar<string>(21401, "UCV04_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV04_PPID = new GemSVar<string>(21402, "UCV04_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV04_PortID = new GemSVar<ushort>(21403, "UCV04_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidUCV04_CarrierID = new GemSVar<string>(21404, "UCV04_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV04_LotID = new GemSVar<string>(21405, "UCV04_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV04_SlotNo = new GemSVar<ushort>(21406, "UCV04_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidUCV05_GlassID = new GemSVar<string>(21501, "UCV05_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV05_PPID = new GemSVar<string>(21502, "UCV05_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV05_PortID = new GemSVar<ushort>(21503, "UCV05_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidUCV05_CarrierID = new GemSVar<string>(21504, "UCV05_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV05_LotID = new GemSVar<string>(21505, "UCV05_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidUCV05_SlotNo = new GemSVar<ushort>(21506, "UCV05_SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_svidOP01_GlassID = new GemSVar<string>(21601, "OP01_GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_svidOP01_PPID = new GemSVar<string>(21602, "OP01_PPID", ""));
            RegisterWithoutDuplicateGemVID(m_svidOP01_PortID = new GemSVar<ushort>(21603, "OP01_PortID", 0));
            RegisterWithoutDuplicateGemVID(m_svidOP01_CarrierID = new GemSVar<string>(21604, "OP01_CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_svidOP01_LotID = new GemSVar<string>(21605, "OP01_LotID", ""));
            RegisterWithoutDuplicateGemVID(m_svidOP01_SlotNo = new GemSVar<ushort>(21606, "OP01_SlotNo", 0));

            #region set event handler
            // The handlers are attached only after both variables exist, so the initial Down value
            // and the empty string set in their constructors fire no report. Every later write
            // that changes either value sends an event.
            m_svidEqpState.Data.ValueChanged += m_svidEqpState_ValueChanged;
            m_svidUserId.Data.ValueChanged += m_svidUserId_ValueChanged;
            ((GemVar)m_svidEventsEnabled).BeforeSendingData += EventsEnabled_BeforeSendingData;
            ((GemVar)m_svidAlarmsEnabled).BeforeSendingData += AlarmsEnabled_BeforeSendingData;
            ((GemVar)m_svidAlarmsSet).BeforeSendingData += AlarmsSet_BeforeSendingData;
            #endregion

            // ALCD is kept as a byte and given the preferred format B, so it is sent as a binary
            // item and not as an unsigned integer.
            RegisterWithoutDuplicateGemVID(m_dvidALCD = new GemDVar<byte>(301, "ALCD"));
            m_dvidALCD.Data.PreferredType = eItemFormatCodes.B;
            RegisterWithoutDuplicateGemVID(m_dvidALID = new GemDVar<uint>(302, "ALID"));
            RegisterWithoutDuplicateGemVID(m_dvidALTX = new GemDVar<string>(303, "ALTX", ""));
            RegisterWithoutDuplicateGemVID(m_dvidECID = new GemDVar<uint>(304, "ECID"));
            RegisterWithoutDuplicateGemVID(m_dvidECNAME = new GemDVar<string>(305, "ECNAME", ""));
            // ECV is typed object because it mirrors whichever constant changed; ReportID102 also
            // copies that constant's preferred format into it.
            RegisterWithoutDuplicateGemVID(m_dvidECV = new GemDVar<object>(306, "ECV", 0));
            RegisterWithoutDuplicateGemVID(m_dvidPPChangeName = new GemDVar<string>(307, "PPChangeName", ""));
            RegisterWithoutDuplicateGemVID(m_dvidPPChangeStatus = new GemDVar<ushort>(308, "PPChangeStatus", 0));
            RegisterWithoutDuplicateGemVID(m_dvidPPCurrentSelected = new GemDVar<string>(309, "PPCurrentSelected", ""));
            // The data variables 310 to 316, together with 321, are shared by all track-based
            // reports, and TrackVIDRefresh overwrites them before each report.
            RegisterWithoutDuplicateGemVID(m_dvidModuleID = new GemDVar<string>(310, "ModuleID", ""));
            RegisterWithoutDuplicateGemVID(m_dvidGlassID = new GemDVar<string>(311, "GlassID", ""));
            RegisterWithoutDuplicateGemVID(m_dvidPPID = new GemDVar<string>(312, "PPID", ""));
            RegisterWithoutDuplicateGemVID(m_dvidPortID = new GemDVar<ushort>(313, "PortID", 0));
            RegisterWithoutDuplicateGemVID(m_dvidCarrierID = new GemDVar<string>(314, "CarrierID", ""));
            RegisterWithoutDuplicateGemVID(m_dvidLotID = new GemDVar<string>(315, "LotID", ""));
            RegisterWithoutDuplicateGemVID(m_dvidSlotNo = new GemDVar<ushort>(316, "SlotNo", 0));
            RegisterWithoutDuplicateGemVID(m_dvidProcessDataList = new GemDVar<DataList>(321, "ProcessDataList", new DataList()));
            // The per-module data variables are strings with an empty initial value. Blocks: 41100
            // for DEV01, 42100 to 42500 for RS01 to RS05, and 43100 for AK01.
            RegisterWithoutDuplicateGemVID(m_dvidDEV01_MotorSpeed = new GemDVar<string>(41101, "DEV01_MotorSpeed", ""));
            RegisterWithoutDuplicateGemVID(m_dvidDEV01_ProcessingTime = new GemDVar<string>(41102, "DEV01_ProcessingTime", ""));
            RegisterWithoutDuplicateGemVID(m_dvidDEV01_LiquidTemperature = new GemDVar<string>(41103, "DEV01_LiquidTemperature", ""));
            RegisterWithoutDuplicateGemVID(m_dvidDEV01_LiquidFlowRate = new GemDVar<string>(41104, "DEV01_LiquidFlowRate", ""));
            RegisterWithoutDuplicateGemVID(m_dvidDEV01_LiquidConcentration = new GemDVar<string>(41105, "DEV01_LiquidConcentration", ""));
            RegisterWithoutDuplicateGemVID(m_dvidDEV01_AquaNozzlePressureData = new GemDVar<string>(41106, "DEV01_AquaNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidDEV01_UpperNozzlePressureData = new GemDVar<string>(41107, "DEV01_UpperNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidDEV01_LowerNozzlePressureData = new GemDVar<string>(41108, "DEV01_LowerNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidDEV01_OutputAirCurtainUpperNozzlePressureData = new GemDVar<string>(41109, "DEV01_OutputAirCurtainUpperNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidDEV01_OutputAirCurtainLowerNozzlePressureData = new GemDVar<string>(41110, "DEV01_OutputAirCurtainLowerNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS01_MotorSpeed = new GemDVar<string>(42101, "RS01_MotorSpeed", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS01_ProcessingTime = new GemDVar<string>(42102, "RS01_ProcessingTime", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS01_UpperNozzlePressureData = new GemDVar<string>(42103, "RS01_UpperNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS01_LowerNozzlePressureData = new GemDVar<string>(42104, "RS01_LowerNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS02_MotorSpeed = new GemDVar<string>(42201, "RS02_MotorSpeed", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS02_ProcessingTime = new GemDVar<string>(42202, "RS02_ProcessingTime", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS02_UpperNozzlePressureData = new GemDVar<string>(42203, "RS02_UpperNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS02_LowerNozzlePressureData = new GemDVar<string>(42204, "RS02_LowerNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS03_MotorSpeed = new GemDVar<string>(42301, "RS03_MotorSpeed", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS03_ProcessingTime = new GemDVar<string>(42302, "RS03_ProcessingTime", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS03_UpperNozzlePressureData = new GemDVar<string>(42303, "RS03_UpperNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS03_LowerNozzlePressureData = new GemDVar<string>(42304, "RS03_LowerNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS04_MotorSpeed = new GemDVar<string>(42401, "RS04_MotorSpeed", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS04_ProcessingTime = new GemDVar<string>(42402, "RS04_ProcessingTime", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS04_UpperNozzlePressureData = new GemDVar<string>(42403, "RS04_UpperNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS04_LowerNozzlePressureData = new GemDVar<string>(42404, "RS04_LowerNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS05_MotorSpeed = new GemDVar<string>(42501, "RS05_MotorSpeed", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS05_ProcessingTime = new GemDVar<string>(42502, "RS05_ProcessingTime", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS05_UpperNozzlePressureData = new GemDVar<string>(42503, "RS05_UpperNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidRS05_LowerNozzlePressureData = new GemDVar<string>(42504, "RS05_LowerNozzlePressureData", ""));
            RegisterWithoutDuplicateGemVID(m_dvidAK01_MotorSpeed = new GemDVar<string>(43101, "AK01_MotorSpeed", ""));
            RegisterWithoutDuplicateGemVID(m_dvidAK01_ProcessingTime = new GemDVar<string>(43102, "AK01_ProcessingTime", ""));
            RegisterWithoutDuplicateGemVID(m_dvidAK01_Temperature = new GemDVar<string>(43103, "AK01_Temperature", ""));
        }

        /// <summary>
        /// Returns early when the state did not change. Otherwise it first records the old state in
        /// PreviousEqpState and then sends EquipmentStateChanged, so PreviousEqpState already holds
        /// the old value by the time the report is triggered.
        /// </summary>
        private void m_svidEqpState_ValueChanged(ItemBase<eEqpState> item, eEqpState prev, eEqpState next)
        {
            if (prev == next) return;

            m_svidPrevEqpState.Data.Value = prev;
            ReportEquipmentStateChanged();
        }

        /// <summary>
        /// A null or empty previous user is not copied, so PreviousUserId keeps the last non-empty
        /// user, while the report is still sent for every real change. Example: going from A to an
        /// empty value sets PreviousUserId to A. Going from that empty value to B skips the copy,
        /// so PreviousUserId stays A.
        /// </summary>
        private void m_svidUserId_ValueChanged(ItemBase<string> item, string prev, string next)
        {
            if (prev == next) return;

            if (!string.IsNullOrEmpty(prev))
                m_svidPrevUserId.Data.Value = prev;

            ReportOperationIDChanged();
        }

        /// <summary>
        /// Runs just before EventsEnabled is sent and replaces its value with a new list. The list
        /// holds one U4 item for each event whose enabled flag is set, in the order of
        /// m_listGemCEID after sorting.
        /// </summary>
        private void EventsEnabled_BeforeSendingData(GemVar item)
        {
            DataList dl = new DataList();
            foreach (var ceid in m_listGemCEID)
            {
                if (ceid.m_bEnabled)
                    dl.Add(new DataItemUInt32(ceid.m_nID.Value));
            }
            m_svidEventsEnabled.Data.Value = dl;
        }

        private void AlarmsEnabled_BeforeSendingData(GemVar item)
        {
            DataList dl = new DataList();
            // Only alarms whose enabled flag is true are listed. Each ALID is sent in whatever
            // format its own Convert produces.
            List<GemAlarm> enabledAlarmList = m_listGemAlarms.Where(x => x.m_bEnabled.Value == true).ToList();
            for (int i = 0; i < enabledAlarmList.Count; i++)
            {
                GemAlarm alarm = enabledAlarmList[i];
                dl.Add(alarm.m_nALID.Convert());
            }
            m_svidAlarmsEnabled.Data.Value = dl;
        }

        private void AlarmsSet_BeforeSendingData(GemVar item)
        {
            DataList dl = new DataList();
            // Lists alarms that are both enabled and active, so an alarm that is active but
            // disabled does not appear in AlarmsSet.
            List<GemAlarm> enabledAlarmList = m_listGemAlarms.Where(x => x.m_bEnabled.Value == true && x.m_bActived.Value == true).ToList();
            for (int i = 0; i < enabledAlarmList.Count; i++)
            {
                GemAlarm alarm = enabledAlarmList[i];
                dl.Add(alarm.m_nALID.Convert());
            }
            m_svidAlarmsSet.Data.Value = dl;
        }
        #endregion
        #region override RegisterCEID
        /// <summary>
        /// Registers the collection events with fixed CEIDs, each stored in the property that its
        /// Report method triggers. After that, every event in m_listGemCEID is enabled, including
        /// any that were already in the list.
        /// </summary>
        private void RegisterCEID()
        {
            GemEvent gemEvent;
            // Removing or renaming a registration here leaves its property null, and the matching
            // Report method would then fail when it calls TriggerEvent. The CEID and the Report
            // method must change together.
            RegisterWitoutDuplicateCEID(EquipmentConstantChanged = gemEvent = new GemEvent(this, 1015, "EquipmentConstantChanged", true));
            RegisterWitoutDuplicateCEID(AlarmDetected = gemEvent = new GemEvent(this, 1031, "AlarmDetected", true));
            RegisterWitoutDuplicateCEID(AlarmCleared = gemEvent = new GemEvent(this, 1032, "AlarmCleared", true));
            RegisterWitoutDuplicateCEID(EquipmentStateChanged = gemEvent = new GemEvent(this, 1051, "EquipmentStateChanged", true));
            RegisterWitoutDuplicateCEID(OperationIDChanged = gemEvent = new GemEvent(this, 1061, "OperationIDChanged", true));
            RegisterWitoutDuplicateCEID(PPChanged = gemEvent = new GemEvent(this, 1071, "PPChanged", true));
            RegisterWitoutDuplicateCEID(PPSelected = gemEvent = new GemEvent(this, 1072, "PPSelected", true));
            RegisterWitoutDuplicateCEID(ModuleStart = gemEvent = new GemEvent(this, 1101, "ModuleStart", true));
            RegisterWitoutDuplicateCEID(ModuleEnd = gemEvent = new GemEvent(this, 1102, "ModuleEnd", true));
            RegisterWitoutDuplicateCEID(SubstrateLocationOccupied = gemEvent = new GemEvent(this, 1201, "SubstrateLocationOccupied", true));
            RegisterWitoutDuplicateCEID(SubstrateLocationUnoccupied = gemEvent = new GemEvent(this, 1202, "SubstrateLocationUnoccupied", true));
            RegisterWitoutDuplicateCEID(GlassStart = gemEvent = new GemEvent(this, 1301, "GlassStart", true));
            RegisterWitoutDuplicateCEID(GlassEnd = gemEvent = new GemEvent(this, 1302, "GlassEnd", true));
            RegisterWitoutDuplicateCEID(GlassStartEach = gemEvent = new GemEvent(this, 1311, "GlassStartEach", true));
            RegisterWitoutDuplicateCEID(GlassEndEach = gemEvent = new GemEvent(this, 1312, "GlassEndEach", true));
            RegisterWitoutDuplicateCEID(GlassScrapComplete = gemEvent = new GemEvent(this, 1321, "GlassScrapComplete", true));
            RegisterWitoutDuplicateCEID(ProcessData = gemEvent = new GemEvent(this, 1401, "ProcessData", true));
            // Enabling runs after all registrations, so every event in the list starts enabled,
            // and EventsEnabled_BeforeSendingData reports all of them until a flag is cleared.
            m_listGemCEID.ForEach(x => x.m_bEnabled = true);
        }
        #endregion
        #region set Register
        /// <summary>
        /// Linear search by ID. A repeated ID throws and is never replaced, so IDs stay unique in
        /// m_listGemVID. The exception message carries both the ID and the name.
        /// </summary>
        private void RegisterWithoutDuplicateGemVID(GemVar gemVar)
        {
            if (m_listGemVID.Find(x => x.ID.Value == gemVar.ID.Value) != null)
                throw new Exception($"Duplicaed VID in VID List.. ID[{gemVar.ID.Value}] Name[{gemVar.Name.Value}]");

            m_listGemVID.Add(gemVar);
        }
        /// <summary>
        /// Works the same way for events: a CEID already in m_listGemCEID throws, naming the ID and
        /// the event name, and the new event is not added.
        /// </summary>
        private void RegisterWitoutDuplicateCEID(GemEvent gemEvent)
        {
            if (m_listGemCEID.Find(x => x.m_nID.Value == gemEvent.m_nID.Value) != null)
                throw new Exception($"Duplicaed EVENT in CEID List.. ID[{gemEvent.m_nID.Value}] Name[{gemEvent.m_strName.Value}]");

            m_listGemCEID.Add(gemEvent);
        }
        #endregion

        #region submethods
        /// <summary>
        /// Ignores its arguments and copies all five timeout constants into the library again.
        /// </summary>
        private void OnHsmsTimeoutValueChanged(ItemBase<uint> item, uint prev, uint next)
        {
            m_hsmsLib.T3 = (int)m_ecidT3Timeout.Data.Value;
            m_hsmsLib.T5 = (int)m_ecidT5Timeout.Data.Value;
            m_hsmsLib.T6 = (int)m_ecidT6Timeout.Data.Value;
            m_hsmsLib.T7 = (int)m_ecidT7Timeout.Data.Value;
            m_hsmsLib.T8 = (int)m_ecidT8Timeout.Data.Value;
        }

        /// <summary>
        /// Returns true only when the file exists and the XML loader returns a non-null object. For
        /// a missing file, or a loader result of null, it falls back to a default ConnectionConfig,
        /// writes that default to strPath so the next start finds a file, and returns false. The
        /// constructor ignores the result.
        /// </summary>
        public bool LoadConfig()
        {
            if (!File.Exists(strPath))
            {
                this.connectionConfig = new ConnectionConfig();
                SaveConfig();
                return false;
            }

            // An exception thrown by the XML loader is not caught here, so it propagates out of
            // the constructor and out of Instance.
            connectionConfig = Lib.LoadObjectFromXml<ConnectionConfig>(strPath);

            if (connectionConfig == null)
            {
                this.connectionConfig = new ConnectionConfig();
                SaveConfig();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the current connectionConfig to strPath and returns the helper's success flag
        /// unchanged.
        /// </summary>
        public bool SaveConfig()
        {
            return Lib.SaveObjectToXml(connectionConfig, strPath);
        }

        /// <summary>
        /// Searches status and data variables alike by ID and returns null when nothing matches;
        /// despite the parameter name, a DVID also matches.
        /// </summary>
        public GemVar SearchVid(uint svid)
        {
            return m_listGemVID.Find(x => x.ID.Value == svid);
        }

        #endregion
        #region S1Fxx
        /// <summary>
        /// Sends S1F1 with a reply requested, carrying MDLN and SOFTREV as RunPassiveMode filled
        /// them. Before RunPassiveMode runs, those two values are whatever GemBase set.
        /// </summary>
        public void ReportS1F1()
        {
            SECS2Message s1f1 = new SECS2Message(1, 1, true);
            s1f1.SetData(new DataList
            {
                ((GemVar<string>)m_commonDict.MDLN).Data.Convert(),
                ((GemVar<string>)m_commonDict.SOFTREV).Data.Convert()
            });

            PostMessage(s1f1);
        }
        /// <summary>
        /// S1F13 carries the same two items as S1F1 and also requests a reply.
        /// </summary>
        public void ReportS1F13()
        {
            SECS2Message s1f13 = new SECS2Message(1, 13, true);
            s1f13.SetData(new DataList
            {
                ((GemVar<string>)m_commonDict.MDLN).Data.Convert(),
                ((GemVar<string>)m_commonDict.SOFTREV).Data.Convert()
            });

            PostMessage(s1f13);
        }
        /// <summary>
        /// Any S1F2 moves the control state to OnlineRemote with the host as the cause. Neither the
        /// current state nor the message content is checked.
        /// </summary>
        protected override void ReceiveS1F2(SECS2Message secs2Msg)
        {
            LogNormal($"Receive S1F2.. ControlState changed to OnlineRemote");
            MainSystem.Instance.ProcessControlState(eControlState.OnlineRemote, eByWho.Host);
        }

        /// <summary>
        /// Answers the host's offline request with a one-byte code. EquipmentOffline or OnlineLocal
        /// gives 1 and leaves the state unchanged. HostOffline gives 2. Any other state, such as
        /// OnlineRemote, gives 0 and moves the equipment to HostOffline.
        /// </summary>
        protected override void ReceiveS1F15(SECS2Message secs2Msg)
        {
            byte ack = 0;
            eControlState currControlState = svidControlState.Data.Value;
            if (currControlState == eControlState.EquipmentOffline)
            {
                ack = 1;
                LogNormal($"Receive S1F15.. OffLine command.. unable to HostOffline, because Current ControlState is EqiupmentOffline");
            }
            else if (currControlState == eControlState.OnlineLocal)
            {
                ack = 1;
                LogNormal($"Receive S1F15.. OffLine command.. unable to HostOffline,  because Current ControlState is OnlineLocal");
            }
            else if (currControlState == eControlState.HostOffline)
            {
                ack = 2;
                LogNormal($"Receive S1F15.. OffLine command.. already HostOffline");
            }
            else
            {
                ack = 0;
                LogNormal($"Receive S1F15.. OffLine command.. Offline confirmed");
            }

            // The incoming message object carries the reply. The acknowledge goes out first; the
            // state changes only after that, and only for 0.
            secs2Msg.SetData(new DataItemBinary(ack));
            PostMessage(secs2Msg);
            if (ack == 0) MainSystem.Instance.ProcessControlState(eControlState.HostOffline, eByWho.Host);
        }

        /// <summary>
        /// Answers the host's online request the same way. EquipmentOffline or OnlineLocal gives 1,
        /// OnlineRemote gives 2, and any other state, for example HostOffline, gives 0 and switches
        /// to OnlineRemote.
        /// </summary>
        protected override void ReceiveS1F17(SECS2Message secs2Msg)
        {
            byte ack = 0;

            eControlState currControlState = svidControlState.Data.Value;

            if (currControlState == eControlState.EquipmentOffline)
            {
                ack = 1;
                LogNormal($"Receive S1F17.. OnLine command.. unable to OnLineRemote, because Current ControlState is EqiupmentOffline");
            }
            else if (currControlState == eControlState.OnlineLocal)
            {
                ack = 1;
                LogNormal($"Receive S1F17.. OnLine command.. unable to OnLineRemote. because Current ControlState is OnlineLocal");
            }
            else if (currControlState == eControlState.OnlineRemote)
            {
                ack = 2;
                LogNormal($"Receive S1F17.. OnLine command.. already OnlineRemote");
            }
            else
            {
                ack = 0;
                LogNormal($"Receive S1F17.. OnLine command..  OnlineRemote confirmed");
            }

            secs2Msg.SetData(new DataItemBinary(ack));
            PostMessage(secs2Msg);
            // Example: in HostOffline none of the first three tests match, so the code is 0. The
            // reply is posted, and then ProcessControlState moves the equipment to OnlineRemote
            // with the host as the cause.
            if (ack == 0) MainSystem.Instance.ProcessControlState(eControlState.OnlineRemote, eByWho.Host);
        }

        /// <summary>
        /// Sends S2F17 with an empty body and a reply requested.
        /// </summary>
        public void ReportS2F17()
        {
            SECS2Message s2f17 = new SECS2Message(2, 17, true);
            PostMessage(s2f17);
        }

        /// <summary>
        /// Gates every host command on the control state before looking at its name. LOCAL requires
        /// OnlineRemote, REMOTE requires OnlineLocal, and every other name, including unknown ones,
        /// requires OnlineRemote. A failed gate answers Currently_not_able_to_execute and returns.
        /// As a result, an unknown command sent while OnlineLocal gets that answer instead of
        /// Command_does_not_exist.
        /// </summary>
        protected override void ReceiveS2F41(SECS2Message secs2Msg, RemoteCommandArgs args)
        {
            if (args.RCmd == "LOCAL")
            {
                if (svidControlState.Data.Value != eControlState.OnlineRemote)
                {
                    SendS2F42(secs2Msg, eHCACK.Currently_not_able_to_execute);
                    return;
                }
            }
            else
            if (args.RCmd == "REMOTE")
            {
                if (svidControlState.Data.Value != eControlState.OnlineLocal)
                {
                    SendS2F42(secs2Msg, eHCACK.Currently_not_able_to_execute);
                    return;
                }
            }
            else
            {
                if (svidControlState.Data.Value != eControlState.OnlineRemote)
                {
                    SendS2F42(secs2Msg, eHCACK.Currently_not_able_to_execute);
                    return;
                }
            }
            // Command names are compared exactly, with case, so a command such as "local" falls
            // through to Command_does_not_exist.
            switch (args.RCmd)
            {
                case "LOCAL":
                    this.RemoteCommand_Local(secs2Msg, args);
                    break;

                case "REMOTE":
                    this.RemoteCommand_Remote(secs2Msg, args);
                    break;

                case "PAUSE":
                    this.RemoteCommand_Pause(secs2Msg, args);
                    break;

                case "RESUME":
                    this.RemoteCommand_Resume(secs2Msg, args);
                    break;

                case "BUZZER":
                    this.RemoteCommand_Buzzer(secs2Msg, args);
                    break;

                case "SIGNAL_TOWER":
                    this.RemoteCommand_SignalTower(secs2Msg, args);
                    break;

                case "PPSELECT":
                    this.RemoteCommand_PPSelect(secs2Msg, args);
                    break;

                default:
                    // Only commands that passed the OnlineRemote gate can reach this point.
                    SendS2F42(secs2Msg, eHCACK.Command_does_not_exist);
                    break;
            }
        }
        /// <summary>
        /// Switches to OnlineLocal first and confirms afterwards, so the reply follows the state
        /// change.
        /// </summary>
        void RemoteCommand_Local(SECS2Message secs2Msg, RemoteCommandArgs args)
        {
            MainSystem.Instance.ProcessControlState(eControlState.OnlineLocal, eByWho.Host);
            SendS2F42(secs2Msg, eHCACK.Confirmed);
        }
        /// <summary>
        /// Reached only from OnlineLocal, because of the gate; switches to OnlineRemote and then
        /// confirms.
        /// </summary>
        void RemoteCommand_Remote(SECS2Message secs2Msg, RemoteCommandArgs args)
        {
            MainSystem.Instance.ProcessControlState(eControlState.OnlineRemote, eByWho.Host);
            SendS2F42(secs2Msg, eHCACK.Confirmed);
        }
        /// <summary>
        /// Pause and Resume only queue a command for the Booth and confirm immediately. Confirmed
        /// means the command was queued, not that it has been carried out.
        /// </summary>
        void RemoteCommand_Pause(SECS2Message secs2Msg, RemoteCommandArgs args)
        {
            Command cmd = new Command(CommandType.Pause);
            MasterPLC.Instance.Booth.AddCommand(cmd);
            SendS2F42(secs2Msg, eHCACK.Confirmed);
        }
        void RemoteCommand_Resume(SECS2Message secs2Msg, RemoteCommandArgs args)
        {
            Command cmd = new Command(CommandType.Resume);
            MasterPLC.Instance.Booth.AddCommand(cmd);
            SendS2F42(secs2Msg, eHCACK.Confirmed);
        }

        /// <summary>
        /// After SetRcmdParameter the parsed parameters are looked up in cmd.Values. Only the
        /// presence of a SIGNAL key is checked, and its value is passed on as given. A missing key
        /// refuses the command and queues nothing.
        /// </summary>
        void RemoteCommand_Buzzer(SECS2Message secs2Msg, RemoteCommandArgs args)
        {
            Command cmd = new Command(CommandType.Buzzer);
            cmd.SetRcmdParameter(args.Param);
            if (cmd.Values.ContainsKey("SIGNAL") == false)
            {
                SendS2F42(secs2Msg, eHCACK.At_least_one_parameter_is_invalid);
            }
            else
            {
                MasterPLC.Instance.Booth.AddCommand(cmd);
                SendS2F42(secs2Msg, eHCACK.Confirmed);
            }
        }

        //RCMD=SIGNAL_TOWER CP_=COLOR=RED CP_=STATE=ONCE
        void RemoteCommand_SignalTower(SECS2Message secs2Msg, RemoteCommandArgs args)
        {
            Command cmd = new Command(CommandType.SignalTower);
            cmd.SetRcmdParameter(args.Param);
            // Both COLOR and STATE must be present; if either is missing the whole command is
            // refused and nothing is queued.
            if (cmd.Values.ContainsKey("COLOR") == false || cmd.Values.ContainsKey("STATE") == false)
            {
                SendS2F42(secs2Msg, eHCACK.At_least_one_parameter_is_invalid);
            }
            else
            {
                MasterPLC.Instance.Booth.AddCommand(cmd);
                SendS2F42(secs2Msg, eHCACK.Confirmed);
            }
        }
        /// <summary>
        /// PPSELECT reads its parameters with SetRcmdParameterString and runs three checks in
        /// order: PPID present, no track holding a glass ID, and a stored recipe with that PPID.
        /// The first failure answers and nothing is queued. Example: a known PPID sent while any
        /// track has a non-empty RxGlassId is answered Currently_not_able_to_execute.
        /// </summary>
        void RemoteCommand_PPSelect(SECS2Message secs2Msg, RemoteCommandArgs args)
        {
            Command cmd = new Command(CommandType.PPSelect);
            cmd.SetRcmdParameterString(args.Param);
            if (cmd.Values.ContainsKey("PPID") == false)
            {
                SendS2F42(secs2Msg, eHCACK.At_least_one_parameter_is_invalid);
            }
            else if (MasterPLC.Instance.Tracks.Exists(x => string.IsNullOrEmpty(x.RxGlassId) == false))
            {
                SendS2F42(secs2Msg, eHCACK.Currently_not_able_to_execute);
            }
            else if (RecipeManager.Instance.Recipes.Exists(x => x.PPID == cmd.Values["PPID"].ToString()) == false)
            {
                SendS2F42(secs2Msg, eHCACK.Currently_not_able_to_execute);
            }
            else
            {
                MasterPLC.Instance.Booth.AddCommand(cmd);
                SendS2F42(secs2Msg, eHCACK.Confirmed);
            }
        }

        /// <summary>
        /// Enhanced remote commands are refused unless the state is OnlineRemote. In OnlineRemote
        /// the switch has only a default branch, so every command name is answered
        /// Command_does_not_exist.
        /// </summary>
        protected override void ReceiveS2F49(SECS2Message secs2Msg, RemoteCommandArgs args)
        {
            if (svidControlState.Data.Value != eControlState.OnlineRemote)
            {
                SendS2F50(secs2Msg, eHCACK.Currently_not_able_to_execute);
                return;
            }

            switch (args.RCmd)
            {
                default:
                    SendS2F50(secs2Msg, eHCACK.Command_does_not_exist);
                    break;
            }
        }

        /// <summary>
        /// Returns the enum name of the current equipment state, for example Idle or Run.
        /// </summary>
        public string scStateToString => m_svidEqpState.Data.Value.ToString();

        #endregion

        #region RecipeMethod
        /// <summary>
        /// Copies a track's unit, glass, PPID, port, carrier, lot and slot into the shared data
        /// variables, or blanks them to empty strings and zeros when track is null. ProcessDataList
        /// is replaced only when the track has at least one DColValues entry. A null track, or a
        /// track with no entries, leaves the previous list in place.
        /// </summary>
        void TrackVIDRefresh(Track track)
        {
            m_dvidModuleID.Data.Value = track == null ? "" : track.UnitId;
            m_dvidGlassID.Data.Value = track == null ? "" : track.RxGlassId;
            m_dvidPPID.Data.Value = track == null ? "" : track.RxPPID;
            // Port and slot are cast to ushort; a value outside 0 to 65535 wraps in an unchecked
            // context.
            m_dvidPortID.Data.Value = (ushort)(track == null ? 0 : track.RxPortId);
            m_dvidCarrierID.Data.Value = track == null ? "" : track.RxCarrierId;
            m_dvidLotID.Data.Value = track == null ? "" : track.RxLotId;
            m_dvidSlotNo.Data.Value = (ushort)(track == null ? 0 : track.RxSlotNo);

            if (track == null) return;

            if (track.DColValues.Count > 0)
            {
                // The existing DataList is cleared and refilled in place, so the variable keeps
                // the same list object, and each column's value goes through its own Convert.
                m_dvidProcessDataList.Data.Value.Clear();
                foreach (var column in track.DColValues)
                    m_dvidProcessDataList.Data.Value.Add(column.GetValue().Convert());
            }
        }

        #endregion

        #region S6F11
        /// <summary>
        /// The properties below record their registered IDs in trailing comments. Their setters are
        /// protected and are assigned once, in RegisterVID or RegisterCEID.
        /// </summary>
        public GemSVar<eEqpState> m_svidEqpState { get; protected set; }
        public GemSVar<eEqpState> m_svidPrevEqpState { get; protected set; }
        public GemSVar<string> m_svidUserId { get; protected set; }
        public GemSVar<string> m_svidPrevUserId { get; protected set; }
        public GemSVar<DataList> m_svidEventsEnabled { get; protected set; }
        public GemSVar<DataList> m_svidAlarmsEnabled { get; protected set; }
        public GemSVar<DataList> m_svidAlarmsSet { get; protected set; }
        /// <summary>
        /// Float process value status variables, 11001 to 13101.
        /// </summary>
        public GemSVar<float> m_svidPV_MotorSpeed { get; protected set; }                   //11001
        public GemSVar<float> m_svidDEV01_PV_MixingTank_Concentration { get; protected set; }//11101
        public GemSVar<float> m_svidDEV01_PV_MixingTank_SupplyFlowRate { get; protected set; }//11102
        public GemSVar<float> m_svidDEV01_PV_MixingTank_FlowRate { get; protected set; }//11103
        public GemSVar<float> m_svidDEV01_PV_StorageTank_Conductivity { get; protected set; }//11111
        public GemSVar<float> m_svidDEV01_PV_StorageTank_Concentration { get; protected set; }//11112
        public GemSVar<float> m_svidDEV01_PV_StorageTank_Temperature { get; protected set; }//11113
        public GemSVar<float> m_svidDEV01_PV_Na2CO3Tank_Concentration { get; protected set; }//11121
        public GemSVar<float> m_svidDEV01_PV_Na2CO3Tank_Temperature { get; protected set; }//11122
        public GemSVar<float> m_svidDEV01_PV_DevelopZone_UpPressure { get; protected set; }//11131
        public GemSVar<float> m_svidDEV01_PV_DevelopZone_DownPressure { get; protected set; }   //11132
        public GemSVar<float> m_svidAK01_PV_Temperature { get; protected set; }                 //13101

        /// <summary>
        /// Per-module string and ushort status variables in blocks of 100, from 20101 to 21606.
        /// </summary>
        public GemSVar<string> m_svidIP01_GlassID { get; protected set; }                   //20101
        public GemSVar<string> m_svidIP01_PPID { get; protected set; }                      //20102
        public GemSVar<ushort> m_svidIP01_PortID { get; protected set; }                    //20103
        public GemSVar<string> m_svidIP01_CarrierID { get; protected set; }                 //20104
        public GemSVar<string> m_svidIP01_LotID { get; protected set; }                     //20105
        public GemSVar<ushort> m_svidIP01_SlotNo { get; protected set; }                    //20106
        public GemSVar<string> m_svidDEV01_GlassID { get; protected set; }                  //20201
        public GemSVar<string> m_svidDEV01_PPID { get; protected set; }                     //20202
        public GemSVar<ushort> m_svidDEV01_PortID { get; protected set; }                   //20203
        public GemSVar<string> m_svidDEV01_CarrierID { get; protected set; }                //20204
        public GemSVar<string> m_svidDEV01_LotID { get; protected set; }                    //20205
        public GemSVar<ushort> m_svidDEV01_SlotNo { get; protected set; }                   //20206

        public GemSVar<string> m_svidRS01_GlassID { get; protected set; }                   //20301
        public GemSVar<string> m_svidRS01_PPID { get; protected set; }                      //20302
        public GemSVar<ushort> m_svidRS01_PortID { get; protected set; }                    //20303
        public GemSVar<string> m_svidRS01_CarrierID { get; protected set; }                 //20304
        public GemSVar<string> m_svidRS01_LotID { get; protected set; }                     //20305
        public GemSVar<ushort> m_svidRS01_SlotNo { get; protected set; }                    //20306
        public GemSVar<string> m_svidRS02_GlassID { get; protected set; }                   //20401
        public GemSVar<string> m_svidRS02_PPID { get; protected set; }                      //20402
        public GemSVar<ushort> m_svidRS02_PortID { get; protected set; }                    //20403
        public GemSVar<string> m_svidRS02_CarrierID { get; protected set; }                 //20404
        public GemSVar<string> m_svidRS02_LotID { get; protected set; }                     //20405
        public GemSVar<ushort> m_svidRS02_SlotNo { get; protected set; }                    //20406
        public GemSVar<string> m_svidRS03_GlassID { get; protected set; }                   //20501
        public GemSVar<string> m_svidRS03_PPID { get; protected set; }                      //20502
        public GemSVar<ushort> m_svidRS03_PortID { get; protected set; }                    //20503
        public GemSVar<string> m_svidRS03_CarrierID { get; protected set; }                 //20504
        public GemSVar<string> m_svidRS03_LotID { get; protected set; }                     //20505
        public GemSVar<ushort> m_svidRS03_SlotNo { get; protected set; }                    //20506
        public GemSVar<string> m_svidRS04_GlassID { get; protected set; }                   //20601
        public GemSVar<string> m_svidRS04_PPID { get; protected set; }                      //20602
        public GemSVar<ushort> m_svidRS04_PortID { get; protected set; }                    //20603
        public GemSVar<string> m_svidRS04_CarrierID { get; protected set; }                 //20604
        public GemSVar<string> m_svidRS04_LotID { get; protected set; }                     //20605
        public GemSVar<ushort> m_svidRS04_SlotNo { get; protected set; }                    //20606
        public GemSVar<string> m_svidRS05_GlassID { get; protected set; }                   //20701
        public GemSVar<string> m_svidRS05_PPID { get; protected set; }                      //20702
        public GemSVar<ushort> m_svidRS05_PortID { get; protected set; }                    //20703
        public GemSVar<string> m_svidRS05_CarrierID { get; protected set; }                 //20704
        public GemSVar<string> m_svidRS05_LotID { get; protected set; }                     //20705
        public GemSVar<ushort> m_svidRS05_SlotNo { get; protected set; }                    //20706

        public GemSVar<string> m_svidAK01_GlassID { get; protected set; }                   //20801
        public GemSVar<string> m_svidAK01_PPID { get; protected set; }                      //20802
        public GemSVar<ushort> m_svidAK01_PortID { get; protected set; }                    //20803
        public GemSVar<string> m_svidAK01_CarrierID { get; protected set; }                 //20804
        public GemSVar<string> m_svidAK01_LotID { get; protected set; }                     //20805
        public GemSVar<ushort> m_svidAK01_SlotNo { get; protected set; }                    //20806
        
        public GemSVar<string> m_svidBF01_GlassID { get; protected set; }                 //20901
        public GemSVar<string> m_svidBF01_PPID { get; protected set; }                    //20902
        public GemSVar<ushort> m_svidBF01_PortID { get; protected set; }                  //20903
        public GemSVar<string> m_svidBF01_CarrierID { get; protected set; }               //20904
        public GemSVar<string> m_svidBF01_LotID { get; protected set; }                   //20905
        public GemSVar<ushort> m_svidBF01_SlotNo { get; protected set; }                  //20906
        public GemSVar<string> m_svidLF01_GlassID { get; protected set; }                 //21001
        public GemSVar<string> m_svidLF01_PPID { get; protected set; }                    //21002
        public GemSVar<ushort> m_svidLF01_PortID { get; protected set; }                  //21003
        public GemSVar<string> m_svidLF01_CarrierID { get; protected set; }               //21004
        public GemSVar<string> m_svidLF01_LotID { get; protected set; }                   //21005
        public GemSVar<ushort> m_svidLF01_SlotNo { get; protected set; }                  //21006
        public GemSVar<string> m_svidUCV01_GlassID { get; protected set; }                //21101
        public GemSVar<string> m_svidUCV01_PPID { get; protected set; }                   //21102
        public GemSVar<ushort> m_svidUCV01_PortID { get; protected set; }                 //21103
        public GemSVar<string> m_svidUCV01_CarrierID { get; protected set; }              //21104
        public GemSVar<string> m_svidUCV01_LotID { get; protected set; }                  //21105
        public GemSVar<ushort> m_svidUCV01_SlotNo { get; protected set; }                 //21106
        public GemSVar<string> m_svidUCV02_GlassID { get; protected set; }                //21201
        public GemSVar<string> m_svidUCV02_PPID { get; protected set; }                   //21202
        public GemSVar<ushort> m_svidUCV02_PortID { get; protected set; }                 //21203
        public GemSVar<string> m_svidUCV02_CarrierID { get; protected set; }              //21204
        public GemSVar<string> m_svidUCV02_LotID { get; protected set; }                  //21205
        public GemSVar<ushort> m_svidUCV02_SlotNo { get; protected set; }                 //21206
        public GemSVar<string> m_svidUCV03_GlassID { get; protected set; }                //21301
        public GemSVar<string> m_svidUCV03_PPID { get; protected set; }                   //21302
        public GemSVar<ushort> m_svidUCV03_PortID { get; protected set; }                 //21303
        public GemSVar<string> m_svidUCV03_CarrierID { get; protected set; }              //21304
        public GemSVar<string> m_svidUCV03_LotID { get; protected set; }                  //21305
        public GemSVar<ushort> m_svidUCV03_SlotNo { get; protected set; }                 //21306
        public GemSVar<string> m_svidUCV04_GlassID { get; protected set; }                //21401
        public GemSVar<string> m_svidUCV04_PPID { get; protected set; }                   //21402
        public GemSVar<ushort> m_svidUCV04_PortID { get; protected set; }                 //21403
        public GemSVar<string> m_svidUCV04_CarrierID { get; protected set; }              //21404
        public GemSVar<string> m_svidUCV04_LotID { get; protected set; }                  //21405
        public GemSVar<ushort> m_svidUCV04_SlotNo { get; protected set; }                 //21406
        public GemSVar<string> m_svidUCV05_GlassID { get; protected set; }                //21501
        public GemSVar<string> m_svidUCV05_PPID { get; protected set; }                   //21502
        public GemSVar<ushort> m_svidUCV05_PortID { get; protected set; }                 //21503
        public GemSVar<string> m_svidUCV05_CarrierID { get; protected set; }              //21504
        public GemSVar<string> m_svidUCV05_LotID { get; protected set; }                  //21505
        public GemSVar<ushort> m_svidUCV05_SlotNo { get; protected set; }                 //21506
        public GemSVar<string> m_svidOP01_GlassID { get; protected set; }                 //21601
        public GemSVar<string> m_svidOP01_PPID { get; protected set; }                    //21602
        public GemSVar<ushort> m_svidOP01_PortID { get; protected set; }                  //21603
        public GemSVar<string> m_svidOP01_CarrierID { get; protected set; }               //21604
        public GemSVar<string> m_svidOP01_LotID { get; protected set; }                   //21605
        public GemSVar<ushort> m_svidOP01_SlotNo { get; protected set; }                  //21606

        /// <summary>
        /// Data variables that the report methods fill just before triggering an event.
        /// </summary>
        public GemDVar<byte> m_dvidALCD { get; protected set; }                 //301
        public GemDVar<uint> m_dvidALID { get; protected set; }                 //302
        public GemDVar<string> m_dvidALTX { get; protected set; }               //303
        public GemDVar<uint> m_dvidECID { get; protected set; }                 //304
        public GemDVar<string> m_dvidECNAME { get; protected set; }             //305
        public GemDVar<object> m_dvidECV { get; protected set; }                //306
        public GemDVar<string> m_dvidPPChangeName { get; protected set; }       //307
        public GemDVar<ushort> m_dvidPPChangeStatus { get; protected set; }     //308
        public GemDVar<string> m_dvidPPCurrentSelected { get; protected set; }  //309
        public GemDVar<string> m_dvidModuleID { get; protected set; }           //310
        public GemDVar<string> m_dvidGlassID { get; protected set; }            //311
        public GemDVar<string> m_dvidPPID { get; protected set; }               //312
        public GemDVar<ushort> m_dvidPortID { get; protected set; }             //313
        public GemDVar<string> m_dvidCarrierID { get; protected set; }          //314
        public GemDVar<string> m_dvidLotID { get; protected set; }              //315
        public GemDVar<ushort> m_dvidSlotNo { get; protected set; }             //316
        public GemDVar<DataList> m_dvidProcessDataList { get; protected set; }  //321
        /// <summary>
        /// Per-module string data variables, 41101 to 43103.
        /// </summary>
        public GemDVar<string> m_dvidDEV01_MotorSpeed { get; protected set; }           //41101
        public GemDVar<string> m_dvidDEV01_ProcessingTime { get; protected set; }       //41102
        public GemDVar<string> m_dvidDEV01_LiquidTemperature { get; protected set; }    //41103
        public GemDVar<string> m_dvidDEV01_LiquidFlowRate { get; protected set; }       //41104
        public GemDVar<string> m_dvidDEV01_LiquidConcentration { get; protected set; } //41105
        public GemDVar<string> m_dvidDEV01_AquaNozzlePressureData { get; protected set; }   //41106
        public GemDVar<string> m_dvidDEV01_UpperNozzlePressureData { get; protected set; }  //41107
        public GemDVar<string> m_dvidDEV01_LowerNozzlePressureData { get; protected set; }  //41108
        public GemDVar<string> m_dvidDEV01_OutputAirCurtainUpperNozzlePressureData { get; protected set; }  //41109
        public GemDVar<string> m_dvidDEV01_OutputAirCurtainLowerNozzlePressureData { get; protected set; }//41110
        public GemDVar<string> m_dvidRS01_MotorSpeed { get; protected set; }               //42101
        public GemDVar<string> m_dvidRS01_ProcessingTime { get; protected set; }           //42102
        public GemDVar<string> m_dvidRS01_UpperNozzlePressureData { get; protected set; }  //42103
        public GemDVar<string> m_dvidRS01_LowerNozzlePressureData { get; protected set; }  //42104
        public GemDVar<string> m_dvidRS02_MotorSpeed { get; protected set; }               //42201
        public GemDVar<string> m_dvidRS02_ProcessingTime { get; protected set; }           //42202
        public GemDVar<string> m_dvidRS02_UpperNozzlePressureData { get; protected set; }  //42203
        public GemDVar<string> m_dvidRS02_LowerNozzlePressureData { get; protected set; }  //42204
        public GemDVar<string> m_dvidRS03_MotorSpeed { get; protected set; }               //42301
        public GemDVar<string> m_dvidRS03_ProcessingTime { get; protected set; }           //42302
        public GemDVar<string> m_dvidRS03_UpperNozzlePressureData { get; protected set; }  //42303
        public GemDVar<string> m_dvidRS03_LowerNozzlePressureData { get; protected set; }  //42304
        public GemDVar<string> m_dvidRS04_MotorSpeed { get; protected set; }               //42401
        public GemDVar<string> m_dvidRS04_ProcessingTime { get; protected set; }           //42402
        public GemDVar<string> m_dvidRS04_UpperNozzlePressureData { get; protected set; }  //42403
        public GemDVar<string> m_dvidRS04_LowerNozzlePressureData { get; protected set; }  //42404
        public GemDVar<string> m_dvidRS05_MotorSpeed { get; protected set; }               //42501
        public GemDVar<string> m_dvidRS05_ProcessingTime { get; protected set; }           //42502
        public GemDVar<string> m_dvidRS05_UpperNozzlePressureData { get; protected set; }  //42503
        public GemDVar<string> m_dvidRS05_LowerNozzlePressureData { get; protected set; }  //42504
        public GemDVar<string> m_dvidAK01_MotorSpeed { get; protected set; }        //43101
        public GemDVar<string> m_dvidAK01_ProcessingTime { get; protected set; }    //43102
        public GemDVar<string> m_dvidAK01_Temperature { get; protected set; }       //43103

        /// <summary>
        /// Collection events, each triggered by the Report method of the same name.
        /// </summary>
        public GemEvent EquipmentConstantChanged { get; protected set; }                //1015
        public GemEvent AlarmDetected { get; protected set; }                           //1031
        public GemEvent AlarmCleared { get; protected set; }                            //1032
        public GemEvent EquipmentStateChanged { get; protected set; }                   //1051
        public GemEvent OperationIDChanged { get; protected set; }                      //1061
        public GemEvent PPChanged { get; protected set; }                               //1071
        public GemEvent PPSelected { get; protected set; }                              //1072
        public GemEvent ModuleStart { get; protected set; }                             //1101
        public GemEvent ModuleEnd { get; protected set; }                               //1102
        public GemEvent SubstrateLocationOccupied { get; protected set; }               //1201
        public GemEvent SubstrateLocationUnoccupied { get; protected set; }             //1202
        public GemEvent GlassStart { get; protected set; }                              //1301
        public GemEvent GlassEnd { get; protected set; }                                //1302
        public GemEvent GlassStartEach { get; protected set; }                          //1311
        public GemEvent GlassEndEach { get; protected set; }                            //1312
        public GemEvent GlassScrapComplete { get; protected set; }                      //1321
        public GemEvent ProcessData { get; protected set; }                             //1401
        /// <summary>
        /// Every Report method below holds this lock while it fills the shared data variables and
        /// calls TriggerEvent. Without it, two threads could overwrite each other's values between
        /// the fill and the send.
        /// </summary>
        private object lockS6F11 = new object();
        public static object syncCommand = new object();

        /// <summary>
        /// Callbacks waiting for the host's S7F2 and S7F24, keyed by the system bytes of the
        /// message the equipment sent. The receive handlers remove an entry once its reply has been
        /// handled.
        /// </summary>
        private Dictionary<uint, Action<byte>> _sendS7F1 = new Dictionary<uint, Action<byte>>();
        private Dictionary<uint, Action<byte>> _sendS7F23 = new Dictionary<uint, Action<byte>>();

        /// <summary>
        /// Fills ECID, ECNAME and ECV from the changed constant. The preferred type is copied as
        /// well, so ECV goes out in that constant's own format.
        /// </summary>
        void ReportID102(IGemConstant ecid)
        {
            m_dvidECID.Data.Value = ecid.GetID().Value;
            m_dvidECNAME.Data.Value = ecid.GetName().Value;
            m_dvidECV.Data.Value = ecid.GetValue().ValueObject;
            m_dvidECV.Data.PreferredType = ecid.GetValue().PreferredType;
        }

        /// <summary>
        /// ModuleID falls back to MainSystem's EqpName when the alarm has no group, and otherwise
        /// uses the unit ID of the group's unit. ALCD is narrowed to a byte for the binary item.
        /// </summary>
        void ReportID103(AlarmItem item)
        {
            m_dvidModuleID.Data.Value = item.AlarmGroup == null ? MainSystem.Instance.EqpName : item.AlarmGroup.Unit.UnitId;
            m_dvidALCD.Data.Value = (byte)item.ALCD;
            m_dvidALID.Data.Value = item.ALID;
            m_dvidALTX.Data.Value = item.ALTX;
        }

        /// <summary>
        /// The change status is cast to ushort, so 1 stays 1 but a negative value wraps.
        /// </summary>
        void ReportID106(string ppId, int changeStatus)
        {
            m_dvidPPChangeName.Data.Value = ppId;
            m_dvidPPChangeStatus.Data.Value = (ushort)changeStatus;
        }

        /// <summary>
        /// The selected PPID is read from the Booth at report time, not from any argument.
        /// </summary>
        void ReportID107()
        {
            m_dvidPPCurrentSelected.Data.Value = MasterPLC.Instance.Booth.RxPPID;
        }

        /// <summary>
        /// ReportID108 through ReportID112 each just call TrackVIDRefresh, so module, location,
        /// glass, scrap and process data events all carry the same variables.
        /// </summary>
        void ReportID108(Track track)
        {
            TrackVIDRefresh(track);
        }

        void ReportID109(Track track)
        {
            TrackVIDRefresh(track);
        }

        void ReportID110(Track track)
        {
            TrackVIDRefresh(track);
        }

        void ReportID111(Track track)
        {
            TrackVIDRefresh(track);
        }

        void ReportID112(Track track)
        {
            TrackVIDRefresh(track);
        }

        #region override OnEquipmentConstantChanged
        /// <summary>
        /// Expects a list in which each entry is a list that starts with an ECID. For each ECID
        /// found in m_listGemECID it sends one EquipmentConstantChanged report; IDs that are not
        /// found are skipped and no report is sent for them.
        /// </summary>
        protected override void OnEquipmentConstantChanged(DataList data)
        {
            foreach (var item in data)
            {
                DataList eventList = item as DataList;

                IDataItem ECID = eventList[0];
                IDataItem enableValue = eventList[1];

                // The ID is read from the item as an int and compared with the constant's ID
                // value.
                IGemConstant ecid = m_listGemECID.FirstOrDefault(x => x.GetID().Value == ECID.ElementAt<int>(0));
                if (ecid != null) ReportEquipmentConstantChanged(ecid);
            }
        }
        #endregion
        /// <summary>
        /// Fills the ECID, ECNAME and ECV variables and then triggers event 1015, both under the
        /// report lock.
        /// </summary>
        public void ReportEquipmentConstantChanged(IGemConstant ecid)
        {
            lock (lockS6F11)
            {
                ReportID102(ecid);
                EquipmentConstantChanged.TriggerEvent("");
            }
        }

        /// <summary>
        /// AlarmDetected and AlarmCleared both use ReportID103, so the two events carry the same
        /// module, ALCD, ALID and ALTX variables.
        /// </summary>
        public void ReportAlarmSet(AlarmItem alarmItem)
        {
            lock (lockS6F11)
            {
                ReportID103(alarmItem);
                AlarmDetected.TriggerEvent("");
            }
        }

        public void ReportAlarmCleared(AlarmItem alarmInfo)
        {
            lock (lockS6F11)
            {
                ReportID103(alarmInfo);
                AlarmCleared.TriggerEvent("");
            }
        }

        /// <summary>
        /// Fills no variables. m_svidEqpState_ValueChanged has already set EqpState and
        /// PreviousEqpState before it calls this.
        /// </summary>
        public void ReportEquipmentStateChanged()
        {
            lock (lockS6F11)
            {
                EquipmentStateChanged.TriggerEvent("");
            }
        }

        /// <summary>
        /// Called from m_svidUserId_ValueChanged after PreviousUserId has been updated.
        /// </summary>
        public void ReportOperationIDChanged()
        {
            lock (lockS6F11)
            {
                OperationIDChanged.TriggerEvent("");
            }
        }

        /// <summary>
        /// Records which PPID changed and its change status, then triggers PPChanged.
        /// </summary>
        public void ReportPPChanged(string ppId, int changeStatus)
        {
            lock (lockS6F11)
            {
                ReportID106(ppId, changeStatus);
                PPChanged.TriggerEvent("");
            }
        }

        /// <summary>
        /// Copies the Booth's current PPID into PPCurrentSelected and triggers PPSelected.
        /// </summary>
        public void ReportPPSelected()
        {
            lock (lockS6F11)
            {
                ReportID107();
                PPSelected.TriggerEvent("");
            }
        }

        /// <summary>
        /// Start and end both go through ReportID108. A null track still sends the event, with
        /// blank IDs and a zero port and slot.
        /// </summary>
        public void ReportModuleStart(Track track)
        {
            lock (lockS6F11)
            {
                ReportID108(track);
                ModuleStart.TriggerEvent("");
            }
        }

        public void ReportModuleEnd(Track track)
        {
            lock (lockS6F11)
            {
                ReportID108(track);
                ModuleEnd.TriggerEvent("");
            }
        }

        /// <summary>
        /// Occupied and unoccupied both refresh the variables from the track passed in.
        /// </summary>
        public void ReportGlassLocationOccupied(Track track)
        {
            lock (lockS6F11)
            {
                ReportID109(track);
                SubstrateLocationOccupied.TriggerEvent("");
            }
        }

        public void ReportGlassLocationUnoccupied(Track track)
        {
            lock (lockS6F11)
            {
                ReportID109(track);
                SubstrateLocationUnoccupied.TriggerEvent("");
            }
        }

        /// <summary>
        /// The four glass start and end events refresh from the track in the same way before
        /// triggering.
        /// </summary>
        public void ReportGlassStart(Track track)
        {
            lock (lockS6F11)
            {
                ReportID110(track);
                GlassStart.TriggerEvent("");
            }
        }

        public void ReportGlassEnd(Track track)
        {
            lock (lockS6F11)
            {
                ReportID110(track);
                GlassEnd.TriggerEvent("");
            }
        }

        public void ReportGlassStartEach(Track track)
        {
            lock (lockS6F11)
            {
                ReportID110(track);
                GlassStartEach.TriggerEvent("");
            }
        }

        public void ReportGlassEndEach(Track track)
        {
            lock (lockS6F11)
            {
                ReportID110(track);
                GlassEndEach.TriggerEvent("");
            }
        }

        /// <summary>
        /// Scrap completion also carries the track's process data list when the track has entries.
        /// </summary>
        public void ReportGlassScrapComplete(Track track)
        {
            lock (lockS6F11)
            {
                ReportID111(track);
                GlassScrapComplete.TriggerEvent("");
            }
        }

        /// <summary>
        /// The process data event carries ProcessDataList, refreshed from the track's DColValues as
        /// TrackVIDRefresh describes.
        /// </summary>
        public void ReportProcessData(Track track)
        {
            lock (lockS6F11)
            {
                ReportID112(track);
                ProcessData.TriggerEvent("");
            }
        }
        #endregion
        #region S7Fxx
        /// <summary>
        /// Expects a two-item list of PPID and length. Only the PPID decides the one-byte answer
        /// produced by ValidationRecvRecipeS7F1. A body of any other shape gets no reply from this
        /// method.
        /// </summary>
        protected override void RecvS7F1(IDataItem item, SECS2Message reply)
        {
            if (item.IsList() && item.Count == 2)
            {
                string ppId = item.ElementAt<DataItemASCII>(0).GetAsString();
                uint length = item.GetValuet<uint>(1);

                byte ack = ValidationRecvRecipeS7F1(ppId);
                reply.SetData(new DataItemBinary(ack));
                PostMessage(reply);
            }
        }

        /// <summary>
        /// Takes the first byte as the host's answer and passes it to the callback stored for the
        /// system bytes of the S7F1 it replies to. Replies with unknown system bytes are ignored.
        /// </summary>
        protected override void RecvS7F2(IDataItem item, uint systemByte)
        {
            byte ack = item.ElementAt<byte>(0);

            if (_sendS7F1.ContainsKey(systemByte) == false)
                return;

            _sendS7F1[systemByte]?.Invoke(ack);
            // Removing the entry means a repeated reply with the same system bytes finds nothing
            // and is ignored.
            _sendS7F1.Remove(systemByte);
        }

        /// <summary>
        /// The checks run in this order and the first match wins: a PPID longer than 64 characters
        /// gives 3, no spare recipe slot gives 2, and a PPID already stored gives 1 (already have).
        /// Only a new PPID that fits the limits returns 0.
        /// </summary>
        private byte ValidationRecvRecipeS7F1(string ppId)
        {
            // ppId must not be null, because Length is read first. Example: a new 10-character
            // PPID with one spare slot passes all three checks and returns 0. The same PPID when
            // RecipeSpareCount is 0 returns 2, even if it is already stored.
            if (ppId.Length > ASCII_NORMAL_MAX_LENGTH)
                return 3;
            else if (RecipeManager.Instance.RecipeSpareCount <= 0)
                return 2;
            else if (RecipeManager.Instance.SearchRecipe(ppId) != null)
                return 1;
            return 0;
        }

        /// <summary>
        /// Checks everything before deleting anything. It answers 1 if any listed PPID equals the
        /// Booth's current RxPPID, and 4 if any listed PPID has no stored recipe. Only when both
        /// checks pass does it delete each listed recipe and answer 0. Example: deleting A and B
        /// when B is unknown deletes neither and answers 4. An empty list passes both checks,
        /// deletes nothing and answers 0.
        /// </summary>
        protected override void DeletePPID(List<string> listPPID, SECS2Message reply)
        {
            if (listPPID.Exists(x => x == MasterPLC.Instance.Booth.RxPPID))
            {
                reply.SetData(new DataItemBinary(1));
                PostMessage(reply);
                return;
            }

            foreach (var ppId in listPPID)
            {
                if (RecipeManager.Instance.Recipes.Exists(x => x.PPID == ppId) == false)
                {
                    reply.SetData(new DataItemBinary(4));
                    PostMessage(reply);
                    return;
                }
            }

            foreach (var ppId in listPPID)
            {
                var rcp = RecipeManager.Instance.SearchRecipe(ppId);
                rcp.DeleteRecipe();
            }

            reply.SetData(new DataItemBinary(0));   //Succeed
            PostMessage(reply);
        }

        /// <summary>
        /// Lists every stored PPID in RecipeManager's order; with no recipes the reply is an empty
        /// list.
        /// </summary>
        protected override void RecvS7F19(SECS2Message reply)
        {
            List<string> list = new List<string>();
            foreach (var item in RecipeManager.Instance.Recipes)
            {
                list.Add(item.PPID);
            }
            SendS7F20(list, reply);
        }

        /// <summary>
        /// Parses a formatted process program of PPID, MDLN, SOFTREV and a body of module entries,
        /// where each entry's second item is its parameter list. Parameters are matched by position
        /// alone: indexes 2, 3 and 7 must parse as double and all others as int. A failed parse
        /// throws HostExceptionIllegalDataS9F7 before any reply is sent. The index starts again at
        /// 0 for each module entry.
        /// </summary>
        protected override void RecvS7F23(IDataItem item, SECS2Message reply)
        {
            string ppId = "";

            Recipe rcp = null;

            if (item.IsList())
            {
                DataList lst = item as DataList;
                ppId = lst.ElementAt<DataItemASCII>(0).GetAsString();
                string mdln = lst.ElementAt<DataItemASCII>(1).GetAsString();
                string softrev = lst.ElementAt<DataItemASCII>(2).GetAsString();
                DataList ppbody = lst.ElementAt<DataList>(3);

                rcp = new Recipe(ppId);

                foreach (var eqpliLst in ppbody)
                {
                    // Position 1 of each module entry holds its parameter list; position 0 is not
                    // read here.
                    DataList moduleParams = eqpliLst.ElementAt<DataList>(1);

                    for (var moduleParamIndex = 0; moduleParamIndex < moduleParams.Count; moduleParamIndex++)
                    {
                        IDataItem moduleParam = moduleParams[moduleParamIndex];
                        // The text that gets parsed is the first ASCII item of each parameter
                        // list.
                        string paramValueStr = moduleParam.ElementAt<DataItemASCII>(0).GetAsString();

                        if (moduleParamIndex == 2 || moduleParamIndex == 3 || moduleParamIndex == 7) //double
                        {
                            // double.TryParse uses the current culture, so whether a point or a
                            // comma is read as the decimal separator depends on the machine's
                            // settings.
                            if (!double.TryParse(paramValueStr, out double paramValue))
                                throw new HostExceptionIllegalDataS9F7("Illegal Parameter Data. S7F23");

                            switch (moduleParamIndex)
                            {
                                case 2:
                                    rcp.DEV01_StorageTankTemperature = paramValue;
                                    break;
                                case 3:
                                    rcp.DEV01_Na2CO3TankTemperature = paramValue;
                                    break;
                                case 7:
                                    rcp.AK01_Temperature = paramValue;
                                    break;
                            }
                        }
                        else
                        {
                            // int.TryParse rejects text such as 12.5, so a fractional value at an
                            // integer position throws.
                            if (!int.TryParse(paramValueStr, out int paramValue))
                                throw new HostExceptionIllegalDataS9F7("Illegal Parameter Data. S7F23");

                            // Indexes above 7 pass the int parse but match no case, so they are
                            // parsed and then ignored.
                            switch (moduleParamIndex)
                            {
                                case 0:
                                    rcp.MotorSpeed = paramValue;
                                    break;
                                case 1:
                                    rcp.DEV01_FlowRate = paramValue;
                                    break;
                                case 4:
                                    rcp.DEV01_MixingTankCleaningCycle = paramValue;
                                    break;
                                case 5:
                                    rcp.DEV01_StorageTankCleaningCycle = paramValue;
                                    break;
                                case 6:
                                    rcp.DEV01_Na2CO3TankCleaningCycle = paramValue;
                                    break;
                            }
                        }
                    }
                }
            }

            // Acknowledges 0 for any body that reaches this point, including a body that is not a
            // list.
            reply.SetData(new DataItemBinary(0));
            PostMessage(reply);

            // The recipe is inserted only when no stored recipe has the same PPID; an existing
            // recipe keeps its old values.
            if (RecipeManager.Instance.Recipes.Exists(x => x.PPID == ppId) == false)
                if (rcp != null)
                    rcp.InsertRecipe();
        }
        /// <summary>
        /// Works like RecvS7F2 for S7F23 replies; the int acknowledge is narrowed to a byte before
        /// the callback receives it.
        /// </summary>
        protected override void RecvS7F24(uint systemByte, int ack)
        {
            if (_sendS7F23.ContainsKey(systemByte) == false)
                return;

            _sendS7F23[systemByte]?.Invoke((byte)ack);
            _sendS7F23.Remove(systemByte);
        }

        /// <summary>
        /// Replies in the same four-part layout that SendS7F23 uses. For an unknown PPID,
        /// SearchRecipe's result goes to GetRecipeDataList, which returns an empty body when that
        /// result is null.
        /// </summary>
        protected override void RecvS7F25(string ppId, SECS2Message reply)
        {
            var r = RecipeManager.Instance.SearchRecipe(ppId);

            reply.SetData(new DataList
            {
                new DataItemASCII(ppId),
                ((GemVar<string>)m_commonDict.MDLN).Data.Convert(),
                ((GemVar<string>)m_commonDict.SOFTREV).Data.Convert(),
                GetRecipeDataList(r)
            });
            PostMessage(reply);
        }

        /// <summary>
        /// Parses the body with the same positional rules as RecvS7F23 and throws
        /// HostExceptionIllegalDataS9F7 on a number that fails to parse; the exception text names
        /// S7F23. A body that is not a list is skipped.
        /// </summary>
        protected override void RecvS7F26(IDataItem item)
        {
            if (item.IsList())
            {
                DataList lst = item as DataList;
                string ppId = lst.ElementAt<DataItemASCII>(0).GetAsString();
                string mdln = lst.ElementAt<DataItemASCII>(1).GetAsString();
                string softrev = lst.ElementAt<DataItemASCII>(2).GetAsString();
                DataList ppbody = lst.ElementAt<DataList>(3);

                Recipe rcp = new Recipe(ppId);

                foreach (var eqpliLst in ppbody)
                {
                    DataList moduleParams = eqpliLst.ElementAt<DataList>(1);

                    for (var moduleParamIndex = 0; moduleParamIndex < moduleParams.Count; moduleParamIndex++)
                    {
                        IDataItem moduleParam = moduleParams[moduleParamIndex];
                        string paramValueStr = moduleParam.ElementAt<DataItemASCII>(0).GetAsString();

                        if (moduleParamIndex == 2 || moduleParamIndex == 3 || moduleParamIndex == 7) //double
                        {
                            if (!double.TryParse(paramValueStr, out double paramValue))
                                throw new HostExceptionIllegalDataS9F7("Illegal Parameter Data. S7F23");

                            switch (moduleParamIndex)
                            {
                                case 2:
                                    rcp.DEV01_StorageTankTemperature = paramValue;
                                    break;
                                case 3:
                                    rcp.DEV01_Na2CO3TankTemperature = paramValue;
                                    break;
                                case 7:
                                    rcp.AK01_Temperature = paramValue;
                                    break;
                            }
                        }
                        else
                        {
                            if (!int.TryParse(paramValueStr, out int paramValue))
                                throw new HostExceptionIllegalDataS9F7("Illegal Parameter Data. S7F23");

                            switch (moduleParamIndex)
                            {
                                case 0:
                                    rcp.MotorSpeed = paramValue;
                                    break;
                                case 1:
                                    rcp.DEV01_FlowRate = paramValue;
                                    break;
                                case 4:
                                    rcp.DEV01_MixingTankCleaningCycle = paramValue;
                                    break;
                                case 5:
                                    rcp.DEV01_StorageTankCleaningCycle = paramValue;
                                    break;
                                case 6:
                                    rcp.DEV01_Na2CO3TankCleaningCycle = paramValue;
                                    break;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region S10Fxx
        /// <summary>
        /// Shows the terminal ID and text in the operator popup, then writes the same ID and text
        /// to the Booth.
        /// </summary>
        private void ReceiveS10F3(TerminalMessage obj)
        {
            MainSystem.TerminalMsgForm.PopupTerminalMsg(obj.TID.ToString(), obj.Text);
            MasterPLC.Instance.Booth.WriteTerminalMsg(obj.TID, obj.Text);
        }
        #endregion

        #region S2F42
        /// <summary>
        /// Answers with the given HCACK and an empty parameter list.
        /// </summary>
        public void SendS2F42(SECS2Message secs2Msg, eHCACK eHCACK)
        {
            secs2Msg.SetData(new DataList
            {
                new DataItemBinary((byte)eHCACK),
                new DataList()
                {
                }
            });
            PostMessage(secs2Msg);
        }

        /// <summary>
        /// When the exception names parameters, each name is paired with the CPACK byte at the same
        /// index, so listCPACK needs at least as many entries as listParaName. With no names, only
        /// the HCACK and an empty list are sent.
        /// </summary>
        public void SendS2F42(SECS2Message secs2Msg, HostException e)
        {
            if (e.listParaName.Count == 0)
            {
                secs2Msg.SetData(new DataList
                {
                    new DataItemBinary((byte)e.nHCACK),
                    new DataList()
                });
            }
            else
            {
                DataList dlList = new DataList();
                for (int i = 0; i < e.listParaName.Count; i++)
                {
                    DataList dl = new DataList();
                    dl.Add(new DataItemASCII(e.listParaName[i]));
                    dl.Add(new DataItemBinary((byte)e.listCPACK[i]));
                    dlList.Add(dl);
                }

                secs2Msg.SetData(new DataList
                {
                    new DataItemBinary((byte)e.nHCACK),
                    dlList
                });
            }
            PostMessage(secs2Msg);
        }
        #endregion
        #region S2F50
        /// <summary>
        /// Same layout as SendS2F42, used for S2F49 replies.
        /// </summary>
        public void SendS2F50(SECS2Message secs2Msg, eHCACK eHCACK)
        {
            secs2Msg.SetData(new DataList
            {
                new DataItemBinary((byte)eHCACK),
                new DataList()
                {
                }
            });
            PostMessage(secs2Msg);
        }

        /// <summary>
        /// Same pairing rule as the S2F42 variant: names and CPACK bytes are read at matching
        /// indexes.
        /// </summary>
        public void SendS2F50(SECS2Message secs2Msg, HostException e)
        {
            if (e.listParaName.Count == 0)
            {
                secs2Msg.SetData(new DataList
                {
                    new DataItemBinary((byte)e.nHCACK),
                    new DataList()
                });
            }
            else
            {
                DataList dlList = new DataList();
                for (int i = 0; i < e.listParaName.Count; i++)
                {
                    DataList dl = new DataList();
                    dl.Add(new DataItemASCII(e.listParaName[i]));
                    dl.Add(new DataItemBinary((byte)e.listCPACK[i]));
                    dlList.Add(dl);
                }

                secs2Msg.SetData(new DataList
                {
                    new DataItemBinary((byte)e.nHCACK),
                    dlList
                });
            }
            PostMessage(secs2Msg);
        }
        #endregion
        
        #region S3F18
        /// <summary>
        /// Each carrier error becomes a pair of a U8 code and a text. A blank text is replaced by
        /// the eErrorCode name with underscores turned into spaces, for example a member named A_B
        /// reads A B. A code with no matching member prints as its number.
        /// </summary>
        public void SendS3F18(SECS2Message secs2Msg, CarrierActionArgs args)
        {
            DataList dl = new DataList();
            foreach (CarrierActionError cae in args.ErrorList)
            {
                string strErrText = cae.ErrorText;
                if (string.IsNullOrEmpty(strErrText)) strErrText = ((eErrorCode)cae.ErrorCode).ToString().Replace('_', ' ');

                dl.Add(new DataList
                    {
                        new DataItemUInt64(cae.ErrorCode),
                        new DataItemASCII(strErrText)
                    });
            }

            // The reply carries CAACK from args.ACK followed by the error list, which is empty
            // when there are no errors.
            secs2Msg.SetData(new DataList
            {
                new DataItemBinary(args.ACK),
                dl
            });

            PostMessage(secs2Msg);
        }
        #endregion
        #region S7F1
        /// <summary>
        /// Asks the host for leave to send ppId, giving a length of 0. The callback is stored only
        /// when PostMessage reports success, keyed by the system bytes read from the header after
        /// PostMessage returns. A later S7F1 that gets the same system bytes replaces the stored
        /// callback.
        /// </summary>
        public void SendS7F1(string ppId, Action<byte> callBack)
        {
            SECS2Message s7f1 = new SECS2Message(7, 1, true);
            s7f1.SetData(new DataList
            {
                new DataItemASCII(ppId),
                new DataItemUInt64((ulong)0)
            });

            if (PostMessage(s7f1))
                _sendS7F1[s7f1.Header.SystemBytes] = callBack;
        }
        #endregion
        #region S7F20
        /// <summary>
        /// Wraps each PPID as an ASCII item in one list; an empty input gives an empty list.
        /// </summary>
        public void SendS7F20(List<string> listPPID, SECS2Message reply)
        {
            DataList dl = new DataList();
            foreach (var ppId in listPPID)
                dl.AddItem(new DataItemASCII(ppId));

            reply.SetData(dl);
            PostMessage(reply);
        }
        #endregion
        #region S7F23
        /// <summary>
        /// Sends the recipe in the layout built by GetRecipeDataList and keeps the callback for
        /// RecvS7F24 only when posting succeeds.
        /// </summary>
        public void SendS7F23(Recipe recipe, Action<byte> callBack)
        {
            SECS2Message s7f23 = new SECS2Message(7, 23, true);
            s7f23.SetData(new DataList
            {
                new DataItemASCII(recipe.PPID),
                ((GemVar<string>)m_commonDict.MDLN).Data.Convert(),
                ((GemVar<string>)m_commonDict.SOFTREV).Data.Convert(),
                GetRecipeDataList(recipe)
            });

            if (PostMessage(s7f23))
                _sendS7F23[s7f23.Header.SystemBytes] = callBack;
        }
        #endregion

        /// <summary>
        /// Builds the process program body: one entry with an empty ASCII ID, holding three groups
        /// whose first items are the U8 values 10, 11 and 31, each followed by a list of name and
        /// value ASCII pairs. Numbers are written with ToString in the current culture. A null
        /// recipe gives an empty list.
        /// </summary>
        DataList GetRecipeDataList(Recipe recipe)
        {
            DataList recipeDataList = new DataList();
            if (recipe != null)
            {
                recipeDataList.Add(new DataList
                {
                    new DataItemASCII(""),
                    new DataList
                    {
                        new DataList
                        {
                            new DataItemUInt64((ulong)10),
                            new DataList
                            {
                                new DataList { new DataItemASCII("MOTOR_SPEED"), new DataItemASCII(recipe.MotorSpeed.ToString()) }
                            }
                        },
                        new DataList
                        {
                            new DataItemUInt64((ulong)11),
                            new DataList
                            {
                                new DataList { new DataItemASCII("DEV01_FLOW_RATE"), new DataItemASCII(recipe.DEV01_FlowRate.ToString()) },
                                new DataList { new DataItemASCII("DEV01_STORAGE_TANK_TEMPERATURE"), new DataItemASCII(recipe.DEV01_StorageTankTemperature.ToString()) },
                                new DataList { new DataItemASCII("DEV01_NA2CO3_TANK_TEMPERATURE"), new DataItemASCII(recipe.DEV01_Na2CO3TankTemperature.ToString()) },
                                new DataList { new DataItemASCII("DEV01_MIXING_TANK_CLEANING_CYCLE"), new DataItemASCII(recipe.DEV01_MixingTankCleaningCycle.ToString()) },
                                new DataList { new DataItemASCII("DEV01_STORAGE_TANK_CLEANING_CYCLE"), new DataItemASCII(recipe.DEV01_StorageTankCleaningCycle.ToString()) },
                                new DataList { new DataItemASCII("DEV01_NA2CO3_TANK_CLEANING_CYCLE"), new DataItemASCII(recipe.DEV01_Na2CO3TankCleaningCycle.ToString()) }
                            }
                        },
                        new DataList
                        {
                            new DataItemUInt64((ulong)31),
                            new DataList
                            {
                                new DataList { new DataItemASCII("AK01_TEMPERATURE"), new DataItemASCII(recipe.AK01_Temperature.ToString()) }
                            }
                        }
                    }
                });
            }
            return recipeDataList;
        }

        #region override LogNormal
        /// <summary>
        /// Writes to the system log under m_strUnitID with the level Normal and an empty third
        /// field.
        /// </summary>
        public override void LogNormal(string strLog)
        {
            LogManager.Instance.WriteSystemLog(m_strUnitID, "Normal", "", strLog);
        }
        #endregion

        #region CommLight
        /// <summary>
        /// Assigned once, in CreateCommLight from the constructor; the three CommLight overrides
        /// use it directly.
        /// </summary>
        Communication _commLight;
        /// <summary>
        /// MainSystem.TopForm must exist before the first read of Instance. WinForms requires
        /// controls to be added on the thread that owns the form.
        /// </summary>
        protected void CreateCommLight(string strName = "")
        {
            _commLight = new Communication();
            _commLight.Text = strName == "" ? m_strUnitID : strName;
            _commLight.SetError();
            MainSystem.TopForm.flpCommunication.Controls.Add(_commLight);
        }
        public override void CommLightSend()
        {
            _commLight.SetSend();
        }
        public override void CommLightRecv()
        {
            _commLight.SetReceive();
        }
        public override void CommLightError()
        {
            _commLight.SetError();
        }
        #endregion


        /// <summary>
        /// Returns early when the state did not change. Losing the connection sets the light to
        /// error and forces HostOffline with the equipment as the cause. Both connected states set
        /// the receive light and log a line. Any other value is ignored.
        /// </summary>
        private void OnHsmsConnectionStateChanged(int prev_state, int next_state)
        {
            if (prev_state == next_state) return;

            if (next_state == GemHSMSConnectState.NotConnected)
            {
                CommLightError();
                LogNormal("HSMS Disconnected.");
                MainSystem.Instance.ProcessControlState(eControlState.HostOffline, eByWho.Equipment);
            }
            else if (next_state == GemHSMSConnectState.ConnectedNotSelected)
            {
                CommLightRecv();
                LogNormal("HSMS Connected NotSelected.");
            }
            else if (next_state == GemHSMSConnectState.SelectedCommunication)
            {
                CommLightRecv();
                LogNormal("HSMS Connection Selected.");
            }
        }

        /// <summary>
        /// Sends S9F11 without requesting a reply, carrying the header bytes of the oversized
        /// message so the host can identify it.
        /// </summary>
        public void ReportDataTooLong(SECS2Message msg)
        {//9.11
            SECS2Message s9fb = new SECS2Message(9, 11, false);
            s9fb.SetData(new DataItemBinary(msg.Header.GetBytes()));
            PostMessage(s9fb);
        }
    }
}
