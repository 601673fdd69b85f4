/*
 * Mirrors one track's block of PLC words into properties, answers the track's four request bits
 * with acknowledge bits, reports each event to the GEM host, and draws the track on the layout
 * form. InitTrack registers a 190-word memory map and creates the control, while InitTrackSvid and
 * InitDCol bind host variables that the Rx and Dvid setters push values into. Parsing copies the
 * polled map into the properties; their setters raise modified flags, and RefreshControl repaints
 * and raises Refresh only when a flag was set. CheckStatus works from those parsed values, so
 * Parsing must run before it. In simulation mode, Simulation runs a per-track step machine that
 * writes request bits, mode and contain itself and hands glass data on to nextTrack. Every write
 * helper builds a short-lived MemoryMap at an address relative to the track's start address and
 * sends it with one PLC word write.
 */
namespace CIM
{
    using Semi.Gem.Item;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using ZaionCtl;
    using ZaionIO;

    public class Track : Unit
    {
        public const int GLASS_MAX_COUNT = 20;
        /// <summary>
        /// Set by ReserveTrackInit while a glass id is present and cleared by the RxGlassId setter
        /// when the id reads empty; while it is true, the none step of the simulation will not
        /// raise ModuleStart for the glass already on the track.
        /// </summary>
        public bool trackInit;
        public string PortType { get; private set; }
        public ushort TrayIdReadStatus { get; private set; }
        /// <summary>
        /// Local copy of the track's 190 PLC words from Address. Parsing reads every field from it
        /// by word offset, and WriteBit and WriteInterface patch it so that local reads match what
        /// was just sent.
        /// </summary>
        private MemoryMap _memoryMap = new MemoryMap();

        /// <summary>
        /// Holds each data-collection variable that InitDCol bound, in row order.
        /// CheckGlassLocUnocc reports process data only when this list has at least one entry.
        /// </summary>
        public System.Collections.Generic.List<GemVar> DColValues { get; private set; } = new System.Collections.Generic.List<GemVar>();
        
        /// <summary>
        /// Compared with TimeSpan.TotalSeconds in Tracking, so the unit is seconds: glass must sit
        /// on a track for more than 200 seconds before it is handed on.
        /// </summary>
        private const int TRACKING_INTERVAL_TIME = 200;

        public string handOverPort = "";
        /// <summary>
        /// Created once by CreateControl; RefreshTrackControl and the hover tooltip use it, so
        /// neither may run before InitTrack.
        /// </summary>
        protected TrackCtl _trackCtl = null;

        /// <summary>
        /// Holds the one open detail form; OnClickPort reuses it and TrackForm_FormClosing resets
        /// it to null so that the next click builds a new one.
        /// </summary>
        protected TrackForm _form = null;

        /// <summary>
        /// Raised only by the simulation step machine when the step changes, so a step change
        /// repaints the control even when no PLC value changed.
        /// </summary>
        private bool _modified = false;

        #region - Rx -

        /// <summary>
        /// (0" Manual ", 1" Auto") ( R - )
        /// </summary>
        private int _rxMode;

        /// <summary>
        /// (0" no contain ", 1" contain") ( R - )
        /// </summary>
        private int _rxContain;

        /// <summary>
        /// ( R - )
        /// </summary>
        private int _rxErrorCode;

        /// <summary>
        /// Raised by any Rx setter whose value really changed and cleared by RefreshControl; it is
        /// one of four flags that decide whether a repaint happens.
        /// </summary>
        private bool _rxModified = false;

        /// <summary>
        /// ( R - )
        /// </summary>
        private string _rxGlassId = "";
        /// <summary>
        /// Each of these host status variables stays null until InitTrackSvid or other code binds
        /// it; the matching Rx setter checks for null and then only keeps the value locally.
        /// </summary>
        private GemSVar<string> _svidGlassId = null;

        /// <summary>
        /// ( R - )
        /// </summary>
        private string _rxPPID = "";
        private GemSVar<string> _svidPPID = null;

        /// <summary>
        /// ( R - )
        /// </summary>
        private int _rxPortId;
        private GemSVar<ushort> _svidPortId = null;

        /// <summary>
        /// ( R - )
        /// </summary>
        private string _rxCarrierId = "";
        private GemSVar<string> _svidCarrierId = null;

        /// <summary>
        /// ( R - )
        /// </summary>
        private string _rxLotId = "";
        private GemSVar<string> _svidLotId = null;

        /// <summary>
        /// ( R - )
        /// </summary>
        private int _rxSlotNo;
        private GemSVar<ushort> _svidSlotNo = null;

        /// <summary>
        /// ( R - )
        /// </summary>
        private int _rxMappedGlassCount;
        private GemSVar<ushort> _svidMappedGlassCount = null;

        /// <summary>
        /// ( R - )
        /// </summary>
        private int _rxThisGlassOrder;
        private GemSVar<ushort> _svidThisGlassOrder = null;

        /// <summary>
        /// ( R - )
        /// </summary>
        private string _rxUsage;
        private GemSVar<string> _svidUsage = null;

        /// <summary>
        /// ( R - )
        /// </summary>
        private int _rxProcessState;
        private GemSVar<ushort> _svidProcessState = null;

        /// <summary>
        /// ( R - )
        /// </summary>
        private string _rxFlipInfo;
        private GemSVar<string> _svidFlipInfo = null;

        /// <summary>
        /// ( R - )
        /// </summary>
        private bool _rxGlassLocOcc;

        /// <summary>
        /// ( R - )
        /// </summary>
        private bool _rxGlassLocUnocc;

        /// <summary>
        /// ( R - )
        /// </summary>
        private bool _rxModuleStart;

        /// <summary>
        /// ( R - )
        /// </summary>
        private bool _rxModuleEnd;
        #endregion

        #region - Tx -
        /// <summary>
        /// Raised by the Tx ack setters when Parsing reads a changed ack bit from word 181, and
        /// cleared together with the other flags in RefreshControl.
        /// </summary>
        private bool _txModified = false;

        /// <summary>
        /// ( - W )
        /// </summary>
        private bool _txGlassLocOccAck;

        /// <summary>
        /// ( - W )
        /// </summary>
        private bool _txGlassLocUnoccAck;

        /// <summary>
        /// ( - W )
        /// </summary>
        private bool _txModuleStartAck;

        /// <summary>
        /// ( - W )
        /// </summary>
        private bool _txModuleEndAck;
        #endregion

        #region - Data COL -
        private bool _dcolModified = false;
        /// <summary>
        /// Every Dvid property reads the bound GemDVar value and yields null when InitDCol bound
        /// nothing for it. A setter drops the write when unbound and raises _dcolModified only on a
        /// real change, so Parsing writing "1234" on two cycles in a row flags once.
        /// </summary>
        public string DvidMotorSpeed
        {
            get { return _dvidMotorSpeed?.Data.Value; }
            set
            {
                if (_dvidMotorSpeed == null) return;
                if (_dvidMotorSpeed.Data.Value == value) return;

                _dvidMotorSpeed.Data.Value = value;
                _dcolModified = true;
            }
        }
        public string DvidProcessingTime
        {
            get { return _dvidProcessingTime?.Data.Value; }
            set
            {
                if (_dvidProcessingTime == null) return;
                if (_dvidProcessingTime.Data.Value == value) return;

                _dvidProcessingTime.Data.Value = value;
                _dcolModified = true;
            }
        }
        public string DvidLiquidTemp
        {
            get { return _dvidLiquidTemp?.Data.Value; }
            set
            {
                if (_dvidLiquidTemp == null) return;
                if (_dvidLiquidTemp.Data.Value == value) return;

                _dvidLiquidTemp.Data.Value = value;
                _dcolModified = true;
            }
        }
        public string DvidLiquidFlowRate
        {
            get { return _dvidLiquidFlowRate?.Data.Value; }
            set
            {
                if (_dvidLiquidFlowRate == null) return;
                if (_dvidLiquidFlowRate.Data.Value == value) return;

                _dvidLiquidFlowRate.Data.Value = value;
                _dcolModified = true;
            }
        }
        public string DvidLiquidConcentration
        {
            get { return _dvidLiquidConcentration?.Data.Value; }
            set
            {
                if (_dvidLiquidConcentration == null) return;
                if (_dvidLiquidConcentration.Data.Value == value) return;

                _dvidLiquidConcentration.Data.Value = value;
                _dcolModified = true;
            }
        }
        public string DvidAquaPress
        {
            get { return _dvidAquaPress?.Data.Value; }
            set
            {
                if (_dvidAquaPress == null) return;
                if (_dvidAquaPress.Data.Value == value) return;

                _dvidAquaPress.Data.Value = value;
                _dcolModified = true;
            }
        }
        public string DvidUpPress
        {
            get { return _dvidUpPress?.Data.Value; }
            set
            {
                if (_dvidUpPress == null) return;
                if (_dvidUpPress.Data.Value == value) return;

                _dvidUpPress.Data.Value = value;
                _dcolModified = true;
            }
        }
        public string DvidLowPress
        {
            get { return _dvidLowPress?.Data.Value; }
            set
            {
                if (_dvidLowPress == null) return;
                if (_dvidLowPress.Data.Value == value) return;

                _dvidLowPress.Data.Value = value;
                _dcolModified = true;
            }
        }
        public string DvidOutAirCurtainUpPress
        {
            get { return _dvidOutAirCurtainUpPress?.Data.Value; }
            set
            {
                if (_dvidOutAirCurtainUpPress == null) return;
                if (_dvidOutAirCurtainUpPress.Data.Value == value) return;

                _dvidOutAirCurtainUpPress.Data.Value = value;
                _dcolModified = true;
            }
        }
        public string DvidOutAirCurtainLowPress
        {
            get { return _dvidOutAirCurtainLowPress?.Data.Value; }
            set
            {
                if (_dvidOutAirCurtainLowPress == null) return;
                if (_dvidOutAirCurtainLowPress.Data.Value == value) return;

                _dvidOutAirCurtainLowPress.Data.Value = value;
                _dcolModified = true;
            }
        }
        public string DvidTemp
        {
            get { return _dvidTemp?.Data.Value; }
            set
            {
                if (_dvidTemp == null) return;
                if (_dvidTemp.Data.Value == value) return;

                _dvidTemp.Data.Value = value;
                _dcolModified = true;
            }
        }
        #endregion

        /// <summary>
        /// Bound by InitDCol from the text after the first underscore in each row name; a row whose
        /// suffix matches none of the cases leaves its field null.
        /// </summary>
        private GemDVar<string> _dvidMotorSpeed;
        private GemDVar<string> _dvidProcessingTime;
        private GemDVar<string> _dvidLiquidTemp;
        private GemDVar<string> _dvidLiquidFlowRate;
        private GemDVar<string> _dvidLiquidConcentration;
        private GemDVar<string> _dvidAquaPress;
        private GemDVar<string> _dvidUpPress;
        private GemDVar<string> _dvidLowPress;
        private GemDVar<string> _dvidOutAirCurtainUpPress;

        private GemDVar<string> _dvidOutAirCurtainLowPress;
        private GemDVar<string> _dvidTemp;

        /// <summary>
        /// Must run before the other Init methods and before any write helper, because those
        /// helpers take their device code and start address from _memoryMap.
        /// </summary>
        public void InitTrack(DataRow row)
        {
            // UnitId is set before CreateControl runs because the control takes its caption from
            // it and the load and unload track checks compare against it.
            base.UnitId = ParamUtil.Nvl(row["UnitID"]);
            this.PortType = ParamUtil.Nvl(row["PortType"]);

            // A missing MemType or Address becomes 0 through Nvl, so a row without an address maps
            // the block from address 0 rather than failing.
            int memoryArea = ParamUtil.Nvl(row["MemType"], 0);
            int address = ParamUtil.Nvl(row["Address"], 0);

            _memoryMap.InitToWordMap(0, memoryArea, address, 190);
            // Registering the map with the PLC's collection is what lets it be filled from the
            // device; Parsing only ever reads this local copy.
            MasterPLC.Instance.MemoryMapCollection.AddMemoryMap(_memoryMap);
            CreateControl(row);
        }
        /// <summary>
        /// Each column holds a numeric SVID. The `as` cast gives null when the lookup finds nothing
        /// or the variable has another value type, and the matching Rx setter then skips the host
        /// update.
        /// </summary>
        public void InitTrackSvid(DataRow row)
        {
            uint svidGlassID= Lib.ConvertValue<uint>(row["SvidGlassID"].ToString());
            this._svidGlassId = HostGem.Instance.SearchVid(svidGlassID) as GemSVar<string>;

            uint svidPPID = Lib.ConvertValue<uint>(row["SvidPPID"].ToString());
            this._svidPPID = HostGem.Instance.SearchVid(svidPPID) as GemSVar<string>;

            uint svidPortID = Lib.ConvertValue<uint>(row["SvidPortID"].ToString());
            this._svidPortId = HostGem.Instance.SearchVid(svidPortID) as GemSVar<ushort>;

            uint svidCarrierID = Lib.ConvertValue<uint>(row["SvidCarrierID"].ToString());
            this._svidCarrierId = HostGem.Instance.SearchVid(svidCarrierID) as GemSVar<string>;

            uint svidLotID = Lib.ConvertValue<uint>(row["SvidLotID"].ToString());
            this._svidLotId = HostGem.Instance.SearchVid(svidLotID) as GemSVar<string>;

            uint svidSlotNo = Lib.ConvertValue<uint>(row["SvidSlotNo"].ToString());
            this._svidSlotNo = HostGem.Instance.SearchVid(svidSlotNo) as GemSVar<ushort>;
        }

        /// <summary>
        /// Called once per data-collection row. A name such as "T01_MotorSpeed" keeps "MotorSpeed";
        /// a name with no underscore makes IndexOf return -1, so +1 gives 0 and the whole name is
        /// matched.
        /// </summary>
        public void InitDCol(DataRow row)
        {
            ushort id = Lib.ConvertValue<ushort>(row["ID"]);
            string name = row["Name"].ToString();

            GemVar dcol = HostGem.Instance.SearchVid(id);

            string dcolName = name.Substring(name.IndexOf('_') + 1);

            // A duplicate row for the same suffix replaces the field and adds the variable to
            // DColValues a second time.
            switch (dcolName)
            {
                case "MotorSpeed":
                    _dvidMotorSpeed = dcol as GemDVar<string>;
                    DColValues.Add(_dvidMotorSpeed);
                    break;
                case "ProcessingTime":
                    _dvidProcessingTime = dcol as GemDVar<string>;
                    DColValues.Add(_dvidProcessingTime);
                    break;
                case "LiquidTemperature":
                    _dvidLiquidTemp = dcol as GemDVar<string>;
                    DColValues.Add(_dvidLiquidTemp);
                    break;
                case "LiquidFlowRate":
                    _dvidLiquidFlowRate = dcol as GemDVar<string>;
                    DColValues.Add(_dvidLiquidFlowRate);
                    break;
                case "LiquidConcentration":
                    _dvidLiquidConcentration = dcol as GemDVar<string>;
                    DColValues.Add(_dvidLiquidConcentration);
                    break;
                case "AquaNozzlePressureData":
                    _dvidAquaPress = dcol as GemDVar<string>;
                    DColValues.Add(_dvidAquaPress);
                    break;
                case "UpperNozzlePressureData":
                    _dvidUpPress = dcol as GemDVar<string>;
                    DColValues.Add(_dvidUpPress);
                    break;
                case "LowerNozzlePressureData":
                    _dvidLowPress = dcol as GemDVar<string>;
                    DColValues.Add(_dvidLowPress);
                    break;
                case "OutputAirCurtainUpperNozzlePressureData":
                    _dvidOutAirCurtainUpPress = dcol as GemDVar<string>;
                    DColValues.Add(_dvidOutAirCurtainUpPress);
                    break;
                case "OutputAirCurtainLowerNozzlePressureData":
                    _dvidOutAirCurtainLowPress = dcol as GemDVar<string>;
                    DColValues.Add(_dvidOutAirCurtainLowPress);
                    break;
                case "Temperature":
                    _dvidTemp = dcol as GemDVar<string>;
                    DColValues.Add(_dvidTemp);
                    break;
            }
        }
        /// <summary>
        /// Returns true only when a requested write reports failure. Successful writes and command
        /// types not listed here all return false.
        /// </summary>
        protected override bool ExcuteCommand(Command cmd)
        {
            switch (cmd.Cmd)
            {
                case CommandType.Write_Bit:
                    {
                        // Write_Bit sets the bit numbered Offset inside word 181, the ack word,
                        // through WriteInterface, which also updates the local copy.
                        int offset = Lib.ConvertValue<int>(cmd.Values["Offset"]);
                        bool value = Lib.ConvertValue<bool>(cmd.Values["Value"]);

                        bool result = WriteInterface(offset, value);

                        if (result == false)
                        {
                            LogError("", $"I/F Write fail BitPos[{offset}] Value[{value}]");
                            return true;
                        }
                        else
                        {
                            LogOperator("", $"I/F Write BitPos[{offset}] Value[{value}]");
                        }
                    }
                    break;
                case CommandType.Simul_Bit:
                    {
                        int offset = Lib.ConvertValue<int>(cmd.Values["Offset"]);
                        bool value = Lib.ConvertValue<bool>(cmd.Values["Value"]);

                        // Offset is counted in bits across the whole block: offset 2882 gives word
                        // 180 (2882 / 16) and bit 2 (2882 % 16), the ModuleStart request bit.
                        bool result = WriteBit(offset / 16, offset % 16, value);

                        if (result == false)
                        {
                            LogError("", $"Write fail BitPos[{offset}] Value[{value}]");
                            return true;
                        }
                        else
                        {
                            LogOperator("", $"Write BitPos[{offset}] Value[{value}]");
                        }
                    }
                    break;
                case CommandType.Simul_Word:
                    {
                        int offset = Lib.ConvertValue<int>(cmd.Values["Offset"]);
                        int value = Lib.ConvertValue<int>(cmd.Values["Value"]);

                        bool result = WriteWord(offset, value);

                        if (result == false)
                        {
                            LogError("", $"Write fail Offset[{offset}] Value[{value}]");
                            return true;
                        }
                        else
                        {
                            LogOperator("", $"Write Offset[{offset}] Value[{value}]");
                        }
                    }
                    break;
                case CommandType.Simul_String:
                    {
                        int offset = Lib.ConvertValue<int>(cmd.Values["Offset"]);
                        string value = Lib.ConvertValue<string>(cmd.Values["Value"]);

                        bool result = WriteString(offset, value);

                        if (result == false)
                        {
                            LogError("", $"Write fail Offset[{offset}] Value[{value}]");
                            return true;
                        }
                        else
                        {
                            LogOperator("", $"Write Offset[{offset}] Value[{value}]");
                        }
                    }
                    break;

                case CommandType.Simul_Init:
                    {
                        // A failed reset stops here, so the data words and the step are left as
                        // they were.
                        bool result =  WriteTrackInit();

                        if (result == false) return true;

                        // Each check goes through the Dvid getter, which yields null when no
                        // variable is bound. Only bound data items get 1 written to their word,
                        // the low word of the two-word value that Parsing reads with GetDWord.
                        if (DvidMotorSpeed != null) WriteWord(153, 1);
                        if (DvidProcessingTime != null) WriteWord(155, 1);
                        if (DvidLiquidTemp != null) WriteWord(157, 1);
                        if (DvidLiquidFlowRate != null) WriteWord(159, 1);
                        if (DvidLiquidConcentration != null) WriteWord(161, 1);
                        if (DvidAquaPress != null) WriteWord(163, 1);
                        if (DvidUpPress != null) WriteWord(165, 1);
                        if (DvidLowPress != null) WriteWord(167, 1);
                        if (DvidOutAirCurtainUpPress != null) WriteWord(169, 1);
                        if (DvidOutAirCurtainLowPress != null) WriteWord(171, 1);
                        if (DvidTemp != null) WriteWord(173, 1);

                        // Returning to none lets the step machine start over; ReserveTrackInit set
                        // trackInit first, so the glass still on the track is not restarted.
                        trackSetp = eTrackStep.none;
                        LogNormal("eTrackStep", trackSetp.ToString());
                    }
                    break;
                case CommandType.Simul_IP01LoadCarrier:
                    {
                        // Loads this track with fixed literal values: port 1, slot 2, zero glass
                        // count, order and process state, and empty usage and flip text.
                        bool result = WriteIP01LoadCarrier("glassid", "ppid", 1, "carrierid", "lotid", 2, 0, 0, "", 0, "");

                        if (result == false) return true;
                    }
                    break;
            }
            return false;
        }

        #region - Parse -
        /// <summary>
        /// The word layout is glass data in words 0 to 99, mode in 150, contain in 151, error code
        /// in 152, data-collection values as two-word pairs from 153 to 174, request bits in word
        /// 180 and ack bits in word 181.
        /// </summary>
        public void Parsing()
        {
            //Glass Data
            RxGlassId = _memoryMap.GetString(0, 16);
            // String lengths and the next offsets line up: glass id 0–15, PPID 16–47, port 48,
            // carrier 49–64, lot 65–80, slot 81, mapped count 82, order 83, usage 84–93, state 94,
            // flip 95–99.
            RxPPID = _memoryMap.GetString(16, 32);
            RxPortId = _memoryMap.GetWord(48);
            RxCarrierId = _memoryMap.GetString(49, 16);
            RxLotId = _memoryMap.GetString(65, 16);
            RxSlotNo = _memoryMap.GetWord(81);
            RxMappedGlassCount = _memoryMap.GetWord(82);
            RxThisGlassOrder = _memoryMap.GetWord(83);
            RxUsage = _memoryMap.GetString(84, 10);
            RxProcessState = _memoryMap.GetWord(94);
            RxFlipInfo = _memoryMap.GetString(95, 5);

            //Mode & Contain & Error Code
            RxMode = _memoryMap.GetWord(150);
            RxContain = _memoryMap.GetWord(151);
            RxErrorCode = _memoryMap.GetWord(152);

            //Data Col
            DvidMotorSpeed = _memoryMap.GetDWord(153).ToString();
            // Each value is stored as the decimal text of the two-word number, so GetDWord giving
            // 1234 sets "1234"; the setter drops it when no variable is bound.
            DvidProcessingTime = _memoryMap.GetDWord(155).ToString();
            DvidLiquidTemp = _memoryMap.GetDWord(157).ToString();
            DvidLiquidFlowRate = _memoryMap.GetDWord(159).ToString();
            DvidLiquidConcentration = _memoryMap.GetDWord(161).ToString();
            DvidAquaPress = _memoryMap.GetDWord(163).ToString();
            DvidUpPress = _memoryMap.GetDWord(165).ToString();
            DvidLowPress = _memoryMap.GetDWord(167).ToString();
            DvidOutAirCurtainUpPress = _memoryMap.GetDWord(169).ToString();
            DvidOutAirCurtainLowPress = _memoryMap.GetDWord(171).ToString();
            DvidTemp = _memoryMap.GetDWord(173).ToString();

            //PIO Status
            RxGlassLocOcc = _memoryMap.GetBit0(180);
            RxGlassLocUnocc = _memoryMap.GetBit1(180);
            RxModuleStart = _memoryMap.GetBit2(180);
            RxModuleEnd = _memoryMap.GetBit3(180);


            // The acks are read back from the PLC words rather than kept as sent, so the Check
            // methods compare against the value the device actually holds.
            TxGlassLocOccAck = _memoryMap.GetBit0(181);
            TxGlassLocUnoccAck = _memoryMap.GetBit1(181);
            TxModuleStartAck = _memoryMap.GetBit2(181);
            TxModuleEndAck = _memoryMap.GetBit3(181);

            // Repaints only if one of the setters above or the step machine raised a modified
            // flag.
            RefreshControl();
        }

        #endregion
        #region - Status Check -
        /// <summary>
        /// The four checks run in the same order on every call; each one acts on the level of its
        /// request bit against its ack bit, not on edges, so a missed cycle is caught on the next
        /// call.
        /// </summary>
        public void CheckStatus()
        {
            CheckPIO();

            CheckGlassLocOcc();
            CheckGlassLocUnocc();
            CheckModuleStart();
            CheckModuleEnd();
        }

        /// <summary>
        /// Handshake on bit 0: request on with ack off reports and raises the ack, request off with
        /// ack on drops the ack, and with both on or both off nothing is sent, so each report goes
        /// out once per request.
        /// </summary>
        private void CheckGlassLocOcc()
        {
            //OFF
            if (RxGlassLocOcc == false && TxGlassLocOccAck == true)
            {
                WriteInterface(0, false);
            }
            //ON
            else if (RxGlassLocOcc == true && TxGlassLocOccAck == false)
            {
                // Only the track that the PLC has marked as the load PIO track reports glass
                // start, ahead of the occupied report.
                if(MasterPLC.Instance._pioLoadTrack.UnitId == this.UnitId)
                    HostGem.Instance.ReportGlassStartEach(this);

                HostGem.Instance.ReportGlassLocationOccupied(this);
                WriteInterface(0, true);
            }
        }
        private void CheckGlassLocUnocc()
        {
            //OFF
            if (RxGlassLocUnocc == false && TxGlassLocUnoccAck == true)
            {
                WriteInterface(1, false);
            }
            //ON
            else if (RxGlassLocUnocc == true && TxGlassLocUnoccAck == false)
            {
                // In simulation the host reports are skipped when no glass id is present, but the
                // ack below is still raised so that the handshake completes.
                if (MainSystem.simulationMode)
                {
                    if (RxGlassId != "")
                    {
                        // Process data goes out before the glass-end and unoccupied reports, while
                        // the Dvid values parsed on this cycle still describe the glass that is
                        // leaving.
                        if (DColValues.Count > 0) HostGem.Instance.ReportProcessData(this);

                        if (MasterPLC.Instance._pioUnloadTrack.UnitId == this.UnitId)
                            HostGem.Instance.ReportGlassEndEach(this);

                        HostGem.Instance.ReportGlassLocationUnoccupied(this);
                    }
                }
                else
                {
                    // Outside simulation the reports are sent whether or not a glass id was read.
                    if (DColValues.Count > 0) HostGem.Instance.ReportProcessData(this);

                    if (MasterPLC.Instance._pioUnloadTrack.UnitId == this.UnitId)
                        HostGem.Instance.ReportGlassEndEach(this);

                    HostGem.Instance.ReportGlassLocationUnoccupied(this);
                }
                WriteInterface(1, true);
            }
        }
        /// <summary>
        /// Same handshake on bit 2: the host sees ModuleStart once per rising request, and the ack
        /// is dropped after the request falls.
        /// </summary>
        private void CheckModuleStart()
        {
            //OFF
            if (RxModuleStart == false && TxModuleStartAck == true)
            {
                WriteInterface(2, false);
            }
            //ON
            else if (RxModuleStart == true && TxModuleStartAck == false)
            {
                HostGem.Instance.ReportModuleStart(this);
                WriteInterface(2, true);
            }
        }
        /// <summary>
        /// Same handshake on bit 3 for ModuleEnd.
        /// </summary>
        private void CheckModuleEnd()
        {
            //OFF
            if (RxModuleEnd == false && TxModuleEndAck == true)
            {
                WriteInterface(3, false);
            }
            //ON
            else if (RxModuleEnd == true && TxModuleEndAck == false)
            {
                HostGem.Instance.ReportModuleEnd(this);
                WriteInterface(3, true);
            }
        }

        private void CheckPIO()
        {
            if (PortType == "UnloadTrack")
            {
               
            }
            else if (PortType == "LoadTrack")
            {
             
            }
        }
        #endregion

        #region - Write -
        /// <summary>
        /// Writes one bit of ack word 181. The current word is copied from the local map first, so
        /// the single-word write keeps the other three ack bits; bitOffSet 3 gives mask 8.
        /// </summary>
        private bool WriteInterface(int bitOffSet, bool value)
        {
            MemoryMap memTxItf = new MemoryMap();

            // The map begins at the track's start address plus 181 and is one word long, so only
            // the ack word is sent.
            memTxItf.InitToWordMap(
                _memoryMap.m_cCommType, 
                _memoryMap.m_nDeviceCode, 
                _memoryMap.m_nStartAddr + 181, 1);

            Array.Copy(_memoryMap.m_ucMemories, _memoryMap.GetIndex(181), memTxItf.m_ucMemories, 0, memTxItf.Memories.Length);
            memTxItf.SetBit(0, 1 << bitOffSet, value);
            // The polled copy takes the bit too, so a second write before the next poll keeps it.
            _memoryMap.SetBit(181, 1 << bitOffSet, value);
            
            return MasterPLC.Instance.MelsecEthernet.WriteWord(memTxItf);
        }
        #endregion
        /// <summary>
        /// Unboxing with (int) requires the PosL, PosT, PosW, PosH and ContainPos columns to hold
        /// Int32 values; any other stored type throws InvalidCastException.
        /// </summary>
        private void CreateControl(DataRow row)
        {
            _trackCtl = new TrackCtl();
            _trackCtl.Left = (int)row["PosL"];
            _trackCtl.Top = (int)row["PosT"];
            _trackCtl.Width = (int)row["PosW"];
            _trackCtl.Height = (int)row["PosH"];
            _trackCtl.TrackDirection = (int)row["ContainPos"];

            _trackCtl.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _trackCtl.Text = this.UnitId;
            _trackCtl.TextDisplay = this.UnitId;

            _trackCtl.MouseClick += OnClickPort;
            // Adding the control to LayoutForm means MainSystem.LayoutForm must already exist when
            // InitTrack runs.
            MainSystem.LayoutForm.Controls.Add(_trackCtl);

            _trackCtl.MouseHover += TrackCtl_MouseHover;

            // Draws the initial state; at this point mode and contain still have their default of
            // 0, so the body is gray.
            RefreshTrackControl();
        }

        /// <summary>
        /// Reopens the form that is already open instead of creating a second one; the first one is
        /// owned by MainForm.
        /// </summary>
        private void OnClickPort(object sender, MouseEventArgs e)
        {
            if (_form != null)
            {
                _form.Show();
            }
            else
            {
                _form = new TrackForm(this);
                _form.FormClosing += TrackForm_FormClosing;
                _form.Show(MainSystem.MainForm);
            }
        }
        private void TrackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _form = null;
        }

        private void TrackCtl_MouseHover(object sender, EventArgs e)
        {
            // Mode shows "Auto" only for 1; every other value, including error values, shows
            // "Manual".
            MainSystem.LayoutForm.LayoutToolTip.SetToolTip(
                _trackCtl,
                $"UnitId = {this.UnitId}" +
                $"\r\nMode = {(RxMode == 1 ? "Auto" : "Manual")}" +
                $"\r\nGlassId = {this.RxGlassId}" +
                $"\r\nPPID = {this.RxPPID}" +
                $"\r\nCarrierId = {this.RxCarrierId}" +
                $"\r\nLotId = {this.RxLotId}" +
                $"\r\nSlotNo = {this.RxSlotNo}");
        }

        public event Action<Track> Refresh;
        /// <summary>
        /// All four flags are cleared before the repaint and the event, so a change made during a
        /// Refresh handler is flagged for the next call rather than lost.
        /// </summary>
        private void RefreshControl()
        {
            if (_rxModified ==false &&
                _txModified == false &&
                _dcolModified == false &&
                _modified == false)
            {
                return;
            }

            _rxModified = false;
            _txModified = false;
            _dcolModified = false;
            _modified = false;
            RefreshTrackControl();

            Refresh?.Invoke(this);
        }
        /// <summary>
        /// When called from a non-UI thread, BeginInvoke queues the same method on the control's
        /// thread and returns at once, so the repaint happens after this call has returned.
        /// </summary>
        public void RefreshTrackControl()
        {
            if (_trackCtl.InvokeRequired)
            {
                
                _trackCtl.BeginInvoke(new MethodInvoker(RefreshTrackControl));
            }
            else
                _trackCtl.SetValue(ColorBody, 
                    RxContain == 1, colorPlt, false, false, false, false);
        }
        #region - Property -

        #region - Rx -
        /// <summary>
        /// (0" Manual ", 1" Auto") ( R - )
        /// </summary>
        public int RxMode
        {
            get { return _rxMode; }
            // Parsing writes the raw word value; only 1 means Auto for auto, ColorBody and the
            // tooltip, and 0 means Manual.
            set
            {
                if (_rxMode == value) return;
                _rxMode = value;
                _rxModified = true;
            }
        }

        /// <summary>
        /// (0" no contain ", 1" contain") ( R - )
        /// </summary>
        public int RxContain
        {
            get { return _rxContain; }
            set
            {
                if (_rxContain == value) return;
                _rxContain = value;
                _rxModified = true;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public int RxErrorCode
        {
            get { return _rxErrorCode; }
            set
            {
                if (_rxErrorCode == value) return;
                _rxErrorCode = value;
                _rxModified = true;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public string RxGlassId
        {
            get { return _rxGlassId; }
            // An empty glass id clears trackInit, so after ReserveTrackInit the step machine may
            // start a module cycle again once the next glass id appears.
            set
            {
                if (_rxGlassId == value) return;
                _rxGlassId = value;
                _rxModified = true;
                if (_rxGlassId == "")
                    trackInit = false;

                if (_svidGlassId != null)
                    _svidGlassId.Data.Value = value;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public string RxPPID
        {
            get { return _rxPPID; }
            set
            {
                if (_rxPPID == value) return;
                _rxPPID = value;
                _rxModified = true;

                if (_svidPPID != null)
                    _svidPPID.Data.Value = value;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public int RxPortId
        {
            get { return _rxPortId; }
            // The host variable holds a ushort, so the value is narrowed on the way; word values
            // read by GetWord fit, and larger values would wrap, e.g. 65536 becomes 0.
            set
            {
                if (_rxPortId == value) return;
                _rxPortId = value;
                _rxModified = true;

                if (_svidPortId != null)
                    _svidPortId.Data.Value = (ushort)value;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public string RxCarrierId
        {
            get { return _rxCarrierId; }
            set
            {
                if (_rxCarrierId == value) return;
                _rxCarrierId = value;
                _rxModified = true;

                if (_svidCarrierId != null)
                    _svidCarrierId.Data.Value = value;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public string RxLotId
        {
            get { return _rxLotId; }
            set
            {
                if (_rxLotId == value) return;
                _rxLotId = value;
                _rxModified = true;

                if (_svidLotId != null)
                    _svidLotId.Data.Value = value;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public int RxSlotNo
        {
            get { return _rxSlotNo; }
            set
            {
                if (_rxSlotNo == value) return;
                _rxSlotNo = value;
                _rxModified = true;

                if (_svidSlotNo != null)
                    _svidSlotNo.Data.Value = (ushort)value;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public int RxMappedGlassCount
        {
            get { return _rxMappedGlassCount; }
            set
            {
                if (_rxMappedGlassCount == value) return;
                _rxMappedGlassCount = value;
                _rxModified = true;

                if (_svidMappedGlassCount != null)
                    _svidMappedGlassCount.Data.Value = (ushort)value;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public int RxThisGlassOrder
        {
            get { return _rxThisGlassOrder; }
            set
            {
                if (_rxThisGlassOrder == value) return;
                _rxThisGlassOrder = value;
                _rxModified = true;

                if (_svidThisGlassOrder != null)
                    _svidThisGlassOrder.Data.Value = (ushort)value;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public string RxUsage
        {
            get { return _rxUsage; }
            set
            {
                if (_rxUsage == value) return;
                _rxUsage = value;
                _rxModified = true;

                if (_svidUsage != null)
                    _svidUsage.Data.Value = value;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public int RxProcessState
        {
            get { return _rxProcessState; }
            set
            {
                if (_rxProcessState == value) return;
                _rxProcessState = value;
                _rxModified = true;

                if (_svidProcessState != null)
                    _svidProcessState.Data.Value = (ushort)value;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public string RxFlipInfo
        {
            get { return _rxFlipInfo; }
            set
            {
                if (_rxFlipInfo == value) return;
                _rxFlipInfo = value;
                _rxModified = true;

                if (_svidFlipInfo != null)
                    _svidFlipInfo.Data.Value = value;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public bool RxGlassLocOcc
        {
            get { return _rxGlassLocOcc; }
            set
            {
                if (_rxGlassLocOcc == value) return;
                _rxGlassLocOcc = value;
                _rxModified = true;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public bool RxGlassLocUnocc
        {
            get { return _rxGlassLocUnocc; }
            set
            {
                if (_rxGlassLocUnocc == value) return;
                _rxGlassLocUnocc = value;
                _rxModified = true;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public bool RxModuleStart
        {
            get { return _rxModuleStart; }
            set
            {
                if (_rxModuleStart == value) return;
                _rxModuleStart = value;
                _rxModified = true;
            }
        }

        /// <summary>
        /// ( R - )
        /// </summary>
        public bool RxModuleEnd
        {
            get { return _rxModuleEnd; }
            set
            {
                if (_rxModuleEnd == value) return;
                _rxModuleEnd = value;
                _rxModified = true;
            }
        }
        #endregion

        #region - Tx -

        /// <summary>
        /// ( - W )
        /// </summary>
        public bool TxGlassLocOccAck
        {
            get { return _txGlassLocOccAck; }
            // The Tx setters only record what Parsing read from word 181; writing to them sends
            // nothing to the PLC.
            set
            {
                if (_txGlassLocOccAck == value) return;
                _txGlassLocOccAck = value;
                _txModified = true;
            }
        }

        /// <summary>
        /// ( - W )
        /// </summary>
        public bool TxGlassLocUnoccAck
        {
            get { return _txGlassLocUnoccAck; }
            set
            {
                if (_txGlassLocUnoccAck == value) return;
                _txGlassLocUnoccAck = value;
                _txModified = true;
            }
        }

        /// <summary>
        /// ( - W )
        /// </summary>
        public bool TxModuleStartAck
        {
            get { return _txModuleStartAck; }
            set
            {
                if (_txModuleStartAck == value) return;
                _txModuleStartAck = value;
                _txModified = true;
            }
        }

        /// <summary>
        /// ( - W )
        /// </summary>
        public bool TxModuleEndAck
        {
            get { return _txModuleEndAck; }
            set
            {
                if (_txModuleEndAck == value) return;
                _txModuleEndAck = value;
                _txModified = true;
            }
        }
        #endregion
        #region - UI Color -
        public Color ColorBody
        {
            get
            {
                // Any mode other than 0 gives the light body color, so an unexpected value such as
                // 2 draws like Auto.
                return RxMode == 0 ? Color.Gray : Color.WhiteSmoke;
            }
        }

        public Color colorPlt
        {
            get
            {
                // The pallet color turns blue only when contain is exactly 1; otherwise it matches
                // the body, so an empty track shows one solid color.
                return contain ? Color.Blue : ColorBody;
            }
        }
        #endregion

        /// <summary>
        /// Null marks the last track in the line; the step machine and Tracking treat that as
        /// having nowhere to hand glass to.
        /// </summary>
        public Track nextTrack { get; set; } = null; //다음 Track
        public Track beforeTrack { get; set; } = null; //이전 Track

        public bool contain
        {
            get { return RxContain == 1; }
        }
        public bool auto
        {
            get { return RxMode == 1; }
        }
        #endregion

        #region - Simulation -

        /// <summary>
        /// Steps run in declared order from none through moduleEnd and back to none; the last track
        /// skips the hand-over steps by going from occupied to unoccupied, or from unoccupied to
        /// none.
        /// </summary>
        public enum eTrackStep
        {
            none = 0,
            moduleStart,
            containOn,
            occupied,
            conttainOff,
            unoccupied,
            moduleEnd,
        }
        /// <summary>
        /// MinValue means no stamp; Tracking measures time on the track from this value.
        /// </summary>
        public DateTime containTime = DateTime.MinValue;
        public eTrackStep trackSetp = eTrackStep.none;

        /// <summary>
        /// CheckSimulPIO runs before the time stamp is set, so on the cycle where contain first
        /// reads 1 the stamp is still MinValue during the step check.
        /// </summary>
        public void Simulation()
        {
            if (!MainSystem.simulationMode) return;

            CheckSimulPIO();
            SetSimulContainTime();
        }        

        /// <summary>
        /// Stamps the time only when contain is set and no stamp exists, and keeps it while contain
        /// stays 1; once contain drops, it goes back to MinValue.
        /// </summary>
        public void SetSimulContainTime()
        {
            if (!MainSystem.simulationMode) return;

            if (RxContain == 1 && containTime == DateTime.MinValue)
            {
                containTime = DateTime.Now;
            }
            else if (RxContain != 1)
            {
                containTime = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Checks run from cheapest to most specific, and any one of them blocks the hand-over;
        /// only when all pass is data written to the next track.
        /// </summary>
        public bool Tracking()
        {
            //PIO 중일 때 트래킹 보류
            if (MainSystem.LayoutForm.TrackingDisable == true)
                return false;
            //현재 Track Manual 중일 때 트래킹 보류
            if (!auto)
                return false;
            //다음 Track Manual 중일 때 트래킹 보류
            if (!(nextTrack == null) && !nextTrack.auto)
                return false;
            //다음 Track OP01 이고 UnloadPIO 중일 때 보류
            if(nextTrack != null)
            {
                // Holds back while the PLC's OP01 unload PIO step is anything but None.
                if (nextTrack.UnitId == "OP01" && MasterPLC.Instance._pioUnloadStep != PIOStep_OP01_Unload.None)
                    return false;
            }
            //현재 Track에 GAP에 존재하고 다음 Track GAP에 글라스가 없고 TrackTime이 200초가 지나지 않았으면 false
            if (!(contain && !(nextTrack == null)) || !(!nextTrack.contain && (DateTime.Now - containTime).TotalSeconds > TRACKING_INTERVAL_TIME))
                return false;
            //현재 위치에 글라스 여부(감지), 제거 요청, 모듈 종료, 모듈 시작
            if (RxGlassLocOcc || RxGlassLocUnocc || RxModuleEnd || RxModuleStart)
                return false;
            
            //Track 데이터 넘기기
            return WrtieNextTracking();
        }



        /// <summary>
        /// Builds a 152-word block, words 0 to 151, at the next track's start address and fills it
        /// from this track's local copy starting at word 0, so the next track gets the glass data
        /// together with a contain word.
        /// </summary>
        private bool WrtieNextTracking()
        {
            if (nextTrack == null) return false;

            MemoryMap memTxItf = new MemoryMap();

            memTxItf.InitToWordMap(
                nextTrack._memoryMap.m_cCommType,
                nextTrack._memoryMap.m_nDeviceCode,
                nextTrack._memoryMap.m_nStartAddr, 152);

            memTxItf.SetWord(151, 1);

            // The copy runs after SetWord and covers the whole buffer, so the contain word the
            // next track receives is this track's own; Tracking only calls this when that word is
            // 1.
            Array.Copy(_memoryMap.m_ucMemories, 0, memTxItf.m_ucMemories, 0, memTxItf.Memories.Length);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(memTxItf);
        }

        /// <summary>
        /// Stands in for the equipment side of the handshake: it syncs mode to the booth, drops
        /// request bits, and then moves through the step sequence one step per call.
        /// </summary>
        private void CheckSimulPIO()
        {
            // Keeps mode opposite to the booth pause flag: paused writes 0 (Manual) and running
            // writes 1 (Auto). The write happens only on a mismatch, e.g. paused while mode still
            // reads 1.
            if (MasterPLC.Instance.Booth.RxIsPuase != !auto)
            {
                WriteWord(150, MasterPLC.Instance.Booth.RxIsPuase ? 0 : 1);
            }

            // A request bit is dropped when the track is in Manual or once the host's ack for it
            // is seen, which lets CheckStatus lower the ack on a later cycle.
            if ((!auto) || (RxModuleStart && TxModuleStartAck)) WriteBit(180, 2, false);
            if ((!auto) || (RxGlassLocOcc && TxGlassLocOccAck)) WriteBit(180, 0, false);
            if ((!auto) || (RxGlassLocUnocc && TxGlassLocUnoccAck)) WriteBit(180, 1, false);
            if ((!auto) || (RxModuleEnd && TxModuleEndAck)) WriteBit(180, 3, false);

            //auto off
            if (!auto) return;

            switch (trackSetp)
            {
                case eTrackStep.none:
                    // The load PIO track gets its glass from the load handshake, so it never
                    // raises ModuleStart on its own.
                    if (MasterPLC.Instance._pioLoadTrack.UnitId == this.UnitId)
                        break;

                    if (!string.IsNullOrEmpty(RxGlassId) && !RxModuleStart && !trackInit)
                        WrtieModuleStart(true);

                    // The step advances only once the bit reads back through Parsing, not when it
                    // is written, so a failed write simply retries on the next call.
                    if (RxModuleStart)
                    {
                        trackSetp = eTrackStep.moduleStart;
                        LogNormal("eTrackStep", trackSetp.ToString());
                        _modified = true;
                    }
                    break;
                case eTrackStep.moduleStart:

                    //Contain을 true로 할당하기.
                    if (RxModuleStart && !contain)
                        WrtieContain(1);

                    if (contain)
                    {
                        trackSetp = eTrackStep.containOn; //Track Contian Flag ON
                        LogNormal("eTrackStep", trackSetp.ToString());
                        _modified = true;
                    }
                    break;
                case eTrackStep.containOn:
                    //Recv Track Contain Flag 
                    if (contain && !RxGlassLocOcc)
                        WrtieOccupied(true);

                    if (RxGlassLocOcc)
                    {
                        trackSetp = eTrackStep.occupied;
                        LogNormal("eTrackStep", trackSetp.ToString());
                        _modified = true;
                    }
                    break;
                case eTrackStep.occupied: //글라스가 감지된 상태

                    //다음 Track
                    if (nextTrack == null)
                    {
                        // Without a next track the glass leaves this track by other means, and the
                        // step waits for contain to drop.
                        if (!contain)
                        {
                            trackSetp = eTrackStep.unoccupied;
                            LogNormal("eTrackStep", trackSetp.ToString());
                            _modified = true;
                        }
                    }
                    else
                    {
                        // Tracking both checks the hand-over conditions and writes the data to the
                        // next track, so a true result means the glass has already been passed on.
                        if (Tracking())
                        {
                            trackSetp = eTrackStep.conttainOff;
                            LogNormal("eTrackStep", trackSetp.ToString());
                            _modified = true;
                        }
                    }
                    break;
                case eTrackStep.conttainOff:
                    if (nextTrack == null)
                    {
                        trackSetp = eTrackStep.none;
                        LogNormal("eTrackStep", trackSetp.ToString());
                        _modified = true;
                    }
                    else if (!RxGlassLocUnocc)
                    {
                        WrtieUnoccupied(true);
                    }
                    else if (contain)
                    {
                        // With all false, the reset copies this track's current words from 151
                        // onward into the block before writing mode and contain 0, so the track is
                        // cleared while the rest is carried over.
                        WriteTrackInit(false);
                        trackSetp = eTrackStep.unoccupied;
                        LogNormal("eTrackStep", trackSetp.ToString());
                        _modified = true;
                    }
                    else if (!contain)
                    {
                        trackSetp = eTrackStep.unoccupied;
                        LogNormal("eTrackStep", trackSetp.ToString());
                        _modified = true;
                    }
                    break;
                case eTrackStep.unoccupied: //글라스가 bf track에 존재하지 않은 상태
                    if (nextTrack == null)
                    {
                        trackSetp = eTrackStep.none;
                        LogNormal("eTrackStep", trackSetp.ToString());
                        _modified = true;
                    }
                    else
                    {
                        // ModuleEnd is requested only after the next track shows contain, which
                        // confirms that the hand-over arrived.
                        if (nextTrack.contain && !RxModuleEnd)
                            WrtieModuleEnd(true);

                        if (RxModuleEnd)
                        {
                            trackSetp = eTrackStep.moduleEnd;
                            LogNormal("eTrackStep", trackSetp.ToString());
                            _modified = true;
                        }
                    }
                    break;
                case eTrackStep.moduleEnd:
                    // Returns to none once the ModuleEnd bit has fallen, which CheckSimulPIO does
                    // after the host acks it.
                    if (!RxModuleEnd)
                    {
                        trackSetp = eTrackStep.none;
                        LogNormal("eTrackStep", trackSetp.ToString());
                        _modified = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Bit positions in word 180 match Parsing: 0 occupied, 1 unoccupied, 2 module start, 3
        /// module end.
        /// </summary>
        public void WrtieModuleStart(bool vaule)
        {
            WriteBit(180, 2, vaule);
        }
        /// <summary>
        /// Writes contain word 151 alone; other code only reads 1 as containing.
        /// </summary>
        public void WrtieContain(int vaule)
        {
            WriteWord(151, vaule);
        }
        public void WrtieOccupied(bool vaule)
        {
            WriteBit(180, 0, vaule);
        }

        public void WrtieUnoccupied(bool vaule)
        {
            WriteBit(180, 1, vaule);
        }

        public void WrtieModuleEnd(bool vaule)
        {
            WriteBit(180, 3, vaule);
        }


        /// <summary>
        /// Sends words 0 to 189 in one write with mode set from the booth pause flag and contain
        /// set to 0. With all true nothing is copied from the local map, so only those two words
        /// are set in the fresh block.
        /// </summary>
        public bool WriteTrackInit(bool all = true)
        {
            MemoryMap memTxItf = new MemoryMap();

            memTxItf.InitToWordMap(
                _memoryMap.m_cCommType,
                _memoryMap.m_nDeviceCode,
                _memoryMap.m_nStartAddr, 190);
            if(!all)
                Array.Copy(_memoryMap.m_ucMemories, _memoryMap.GetIndex(151), memTxItf.m_ucMemories, _memoryMap.GetIndex(151), _memoryMap.GetIndex(38));

            memTxItf.SetWord(150, MasterPLC.Instance.Booth.RxIsPuase ? 0 : 1);
            memTxItf.SetWord(151, 0);
            
            return MasterPLC.Instance.MelsecEthernet.WriteWord(memTxItf);
        }

        /// <summary>
        /// Writes a fresh 150-word block, words 0 to 149, at the start address; nothing is set on
        /// the map before the write.
        /// </summary>
        public bool WriteTrackData(string glassid = "", int slotno = 0)
        {
            MemoryMap memTxItf = new MemoryMap();

            memTxItf.InitToWordMap(
                _memoryMap.m_cCommType,
                _memoryMap.m_nDeviceCode,
                _memoryMap.m_nStartAddr, 150);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(memTxItf);
        }

        /// <summary>
        /// Builds and sends the same block as WriteTrackInit, with the same copy for all false and
        /// the same mode and contain words.
        /// </summary>
        public bool WriteTrackInit2(bool all = true)
        {
            MemoryMap memTxItf = new MemoryMap();

            memTxItf.InitToWordMap(
                _memoryMap.m_cCommType,
                _memoryMap.m_nDeviceCode,
                _memoryMap.m_nStartAddr, 190);
            if (!all)
                Array.Copy(_memoryMap.m_ucMemories, _memoryMap.GetIndex(151), memTxItf.m_ucMemories, _memoryMap.GetIndex(151), _memoryMap.GetIndex(38));

            memTxItf.SetWord(150, MasterPLC.Instance.Booth.RxIsPuase ? 0 : 1);
            memTxItf.SetWord(151, 0);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(memTxItf);
        }

        /// <summary>
        /// Writes words 0 to 180 in one go, 181 words so that request word 180 is the last one
        /// included. The local copy is taken first, so words not overlaid below keep their current
        /// values.
        /// </summary>
        public bool WriteIP01LoadCarrier(
            string glassid = "", 
            string ppid = "", 
            int portid = 0, 
            string carrierid = "", 
            string lotid = "",
            int slotno = 0,
            int mappedGlassCount = 0,
            int thisGlassOrder = 0,
            string usage = "",
            int processState = 0,
            string flipInfo = "")
        {
            MemoryMap memTxItf = new MemoryMap();
            memTxItf.InitToWordMap(
                _memoryMap.m_cCommType,
                _memoryMap.m_nDeviceCode,
                _memoryMap.m_nStartAddr, 181);

            Array.Copy(_memoryMap.m_ucMemories, _memoryMap.GetIndex(0), memTxItf.m_ucMemories, 0, memTxItf.Memories.Length);

            // Offsets and lengths match Parsing, so each value lands where Parsing reads it back.
            memTxItf.SetString(0, 16, glassid);
            memTxItf.SetString(16, 32, ppid);
            memTxItf.SetWord(48, portid);
            memTxItf.SetString(49, 16, carrierid);
            memTxItf.SetString(65, 16, lotid);
            memTxItf.SetWord(81, slotno);
            memTxItf.SetWord(82, mappedGlassCount);
            memTxItf.SetWord(83, thisGlassOrder);
            memTxItf.SetString(84, 10, usage);
            memTxItf.SetWord(94, processState);
            memTxItf.SetString(95, 5, flipInfo);
            // Marks the track as containing in the same write that loads the data, so the data and
            // the contain flag reach the PLC together.
            memTxItf.SetWord(151, 1);
            memTxItf.SetBit(180, 4, true);
            memTxItf.SetBit(180, 1, true);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(memTxItf);
        }

        /// <summary>
        /// Word offset plus bit position: WriteBit(180, 2, true) copies word 180, sets mask 4 and
        /// sends that one word. The local map is patched too, so the next Parsing reflects the
        /// change before a poll.
        /// </summary>
        public bool WriteBit(int offset, int bitOffSet, bool value)
        {
            MemoryMap memTxItf = new MemoryMap();

            memTxItf.InitToWordMap(
                _memoryMap.m_cCommType,
                _memoryMap.m_nDeviceCode,
                _memoryMap.m_nStartAddr + offset, 1);

            Array.Copy(_memoryMap.m_ucMemories, _memoryMap.GetIndex(offset), memTxItf.m_ucMemories, 0, memTxItf.Memories.Length);
            memTxItf.SetBit(0, 1 << bitOffSet, value);
            _memoryMap.SetBit(offset, 1 << bitOffSet, value);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(memTxItf);
        }

        /// <summary>
        /// Sends a single word without touching the local map, so Parsing shows the new value only
        /// after the map is filled again from the PLC.
        /// </summary>
        public bool WriteWord(int offset, int value)
        {
            MemoryMap memTxItf = new MemoryMap();

            memTxItf.InitToWordMap(
                _memoryMap.m_cCommType,
                _memoryMap.m_nDeviceCode,
                _memoryMap.m_nStartAddr + offset, 1);

            memTxItf.SetWord(0, value);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(memTxItf);
        }

        /// <summary>
        /// The map length and the string length both come from value.Length, so an empty string
        /// produces a zero-length write and a null value throws NullReferenceException.
        /// </summary>
        public bool WriteString(int offset, string value)
        {
            MemoryMap memTxItf = new MemoryMap();

            memTxItf.InitToWordMap(
                _memoryMap.m_cCommType,
                _memoryMap.m_nDeviceCode,
                _memoryMap.m_nStartAddr + offset, value.Length);

            memTxItf.SetString(0, value.Length, value);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(memTxItf);
        }

        /// <summary>
        /// The flag is set before the command is queued, so the step machine stops raising
        /// ModuleStart for the current glass before the reset writes happen; ExcuteCommand's
        /// Simul_Init case holds those writes.
        /// </summary>
        public void ReserveTrackInit()
        {
            if (!string.IsNullOrEmpty(RxGlassId))
                trackInit = true;

            Command cmd = new Command(CommandType.Simul_Init);
            this.AddCommand(cmd);
        }

        public void WrtieAlarm()
        {
        }
        #endregion
    }
}
