/*
 * Runs the cyclic link to a Melsec PLC over Ethernet and drives two glass-transfer handshakes with
 * an EFEM through a block of PIO words in PLC memory. InitMasterPLC builds the booth, the tracks
 * and the PIO memory map from database tables, and RunThread then starts a loop that connects and,
 * once connected, runs one DoingSchedule pass about every 100 ms. Each pass reads every memory
 * map, lets the booth and tracks act on the new data, copies the PIO bits into cached flags, and
 * advances the unload (OP) and load (IP01) state machines by at most one step. Bits are set
 * through WritePIO, and a step only moves on once a later read shows the bit changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using ZaionIO;

namespace CIM
{
    /// <summary>
    /// Process-wide singleton; everything below runs on the single scheduler thread started by
    /// RunThread, apart from initialisation and the public helpers.
    /// </summary>
    class MasterPLC
    {
        /// <summary>
        /// Lock object and lazily created instance behind the Instance property.
        /// </summary>
        private static object _sync = new object();
        private static MasterPLC _instance = null;

        /// <summary>
        /// Cached bit 0 of PIO word 10, refreshed in ParsingPIO each cycle.
        /// </summary>
        bool _txPLC_MODE;

        /// <summary>
        /// Cached bits of PIO word 1 (load side, values set by the other party); ParsingPIO
        /// refreshes them every cycle.
        /// </summary>
        bool _rxIP01_Auto;
        bool _rxIP01_LoadInterlockCheck;
        bool _rxIP01_GlassDataReport;
        bool _rxIP01_RobotBusy;
        bool _rxIP01_LoadComplete;
        /// <summary>
        /// Cached bits of PIO word 0 (load side, our outputs) as read back from the PLC, not as
        /// last written; the load machine uses them to confirm its own writes.
        /// </summary>
        bool _txIP01_Auto;
        bool _txIP01_LoadEnable;
        bool _txIP01_GlassDataRequest;
        bool _txIP01_LoadRequest;
        bool _txIP01_LoadCompleteConfirm;

        /// <summary>
        /// Cached bits of PIO word 3 (unload side, other party); bit 2 of that word is not read.
        /// </summary>
        bool _rxOP_Auto;
        bool _rxOP_UnloadInterlockCheck;
        bool _rxOP_RobotBusy;
        bool _rxOP_UnloadComplete;
        /// <summary>
        /// Cached bits of PIO word 2 (unload side, our outputs) as read back from the PLC.
        /// </summary>
        bool _txOP_Auto;
        bool _txOP_UnloadEnable;
        bool _txOP_GlassDataReport;
        bool _txOP_UnloadRequest;
        bool _txOP_UnloadCompleteConfirm;

        /// <summary>
        /// Double-checked creation: the unlocked test skips the lock once the instance exists, and
        /// the second test inside the lock stops two threads that both saw null from each building
        /// one.
        /// </summary>
        public static MasterPLC Instance
        {
            get
            {
                if (null != _instance)
                    return _instance;

                lock (_sync)
                {
                    if (null == _instance)
                        _instance = new MasterPLC();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Memory maps in MemoryMapCollection are read as a batch at the start of every cycle; the
        /// PIO map is added to it during InitMasterPLC.
        /// </summary>
        public Booth Booth { get; private set; } = new Booth();
        public EFEMSocket EFEMSocket { get; set; } = new EFEMSocket();
        public List<Track> Tracks { get; private set; } = new List<Track>();
        public MemoryMapCollection MemoryMapCollection { get; private set; } = new MemoryMapCollection(960);
        public CMelsecEthernet MelsecEthernet { get; private set; } = new CMelsecEthernet();

        /// <summary>
        /// Local copy of the PIO words; ParsingPIO reads its bits and WritePIO uses it as the base
        /// value for the word it writes.
        /// </summary>
        MemoryMap _memoryMapPIO = new MemoryMap();
        protected Thread threadPlc = null;
        bool busyoffDone = false;

        /// <summary>
        /// Handshake steps and the tracks they serve; the steps persist across cycles, and
        /// InitMasterPLC sets the tracks from the PortManager row.
        /// </summary>
        public PIOStep_OP01_Unload _pioUnloadStep = PIOStep_OP01_Unload.None;
        public Track _pioUnloadTrack = null;
        public PIOStep_IP01_Load _pioLoadStep = PIOStep_IP01_Load.None;
        public Track _pioLoadTrack = null;

        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        MasterPLC()
        {
        }

        /// <summary>
        /// Must run before RunThread: it sets the PLC address, the PIO map and the track list that
        /// the scheduler uses. Any missing table row or unknown unit id throws, so setup fails as a
        /// whole.
        /// </summary>
        public void InitMasterPLC()
        {
            Booth.InitBooth();
            EFEMSocket.InitEFEMSocket();

            // Only the first PortManager row is used; a null result or an empty table both end in
            // the exception.
            var row = DataBase.Instance.Select("PortManager", "", "")?.FirstOrDefault();
            if (null == row)
                throw new Exception("Not Exists PortManager Table Row");
            // In simulation mode type 3 the PLC address from the table is ignored and a local
            // endpoint is used instead.
            if (MainSystem.simulationModeType == 3)
            {
                MelsecEthernet.m_strIP = "127.0.0.1";
                MelsecEthernet.m_nPort = 8193;
            }
            else
            {
                MelsecEthernet.m_strIP = ParamUtil.Nvl(row["IP"]);
                MelsecEthernet.m_nPort = ParamUtil.Nvl(row["Port"], 0);
            }

            // Registered before the first Connect call in the scheduler, so the first connection
            // result is logged.
            MelsecEthernet.OnConnectHandler += new CSyncSocket.OnConnectDelegate(Socket_OnConnectHandler);

            // PIOMemType and PIOAddress choose the device and start address of the PIO block; the
            // block length is 4*11 and covers word 10 that ParsingPIO reads.
            var dvType = ParamUtil.Nvl(row["PIOMemType"], 0);
            var dvAddress = ParamUtil.Nvl(row["PIOAddress"], 0);
            _memoryMapPIO.InitToWordMap(0, dvType, dvAddress, 4*11);
            MemoryMapCollection.AddMemoryMap(_memoryMapPIO);

            // Order matters: InitTrackSvid and InitDCol look up tracks by unit id, so InitPorts
            // must fill Tracks first, and SimulationInit links neighbours in list order.
            InitPorts();
            InitTrackSvid();
            InitDCol();
            SimulationInit();

            // If no track has the configured unit id, the field stays null and
            // CheckPIO_OP01_Unload / CheckPIO_IP01_Load return at once, which turns that handshake
            // off.
            _pioLoadTrack = Tracks.Find(x => x.UnitId == ParamUtil.Nvl(row["PIOLoadPort"]));
            if (_pioLoadTrack != null)
                _pioLoadTrack.handOverPort = ParamUtil.Nvl(row["PIOLoadPortHandOverPort"]);

            _pioUnloadTrack = Tracks.Find(x => x.UnitId == ParamUtil.Nvl(row["PIOUnloadPort"]));
            if (_pioUnloadTrack != null)
                _pioUnloadTrack.handOverPort = ParamUtil.Nvl(row["PIOUnloadPortHandOverPort"]);
        }

        /// <summary>
        /// Creates one Track per Port row in table order; that order is the order of the scheduler
        /// pass and of the simulation neighbour links.
        /// </summary>
        private void InitPorts()
        {
            // Only a null result throws; an empty table gives no tracks.
            var rows = DataBase.Instance.Select("Port", "", "");
            if (null == rows)
                throw new Exception("Not Exists Port Table Row");
                        
            foreach (var row in rows)
            {
                var track = new Track();
                track.InitTrack(row);
                Tracks.Add(track);
            }
        }

        /// <summary>
        /// Hands each Track_Svid row to the track with the same UnitId; a row for an unknown unit
        /// throws.
        /// </summary>
        private void InitTrackSvid()
        {
            var rows = DataBase.Instance.Select("Track_Svid", "", "");
            if (null == rows)
                throw new Exception("Not Exists Track_Svid Table Row");

            foreach (var row in rows)
            {
                var unitId = ParamUtil.Nvl(row["UnitId"]);
                var track = SearchTrack(unitId);
                if (null == track)
                    throw new Exception($"Can not find unitId[{unitId}]. Table Track_Svid");

                track.InitTrackSvid(row);
            }
        }

        /// <summary>
        /// Same as InitTrackSvid for the DCol table.
        /// </summary>
        private void InitDCol()
        {
            var rows = DataBase.Instance.Select("DCol", "", "");
            if (null == rows)
                throw new Exception("Not Exists DCol Table Row");

            foreach (var row in rows)
            {
                var unitId = ParamUtil.Nvl(row["UnitId"]);
                var track = SearchTrack(unitId);
                if (null == track)
                    throw new Exception($"Can not find unitId[{unitId}]. Table DCol");

                track.InitDCol(row);
            }
        }

        /// <summary>
        /// Both helpers write to the EFEM PIO log; the unload and load machines log every step
        /// change through LogNormal.
        /// </summary>
        public void LogNormal(string msgType, string text)
            => LogManager.Instance.WriteEFEMPIOLog("EFEM_PIO", "Normal", msgType, text);

        public void LogError(string msgType, string text)
            => LogManager.Instance.WriteEFEMPIOLog("EFEM_PIO", "Error", msgType, text);

        /// <summary>
        /// Called by the socket with null on success or with the exception on failure; on success
        /// the simulation DCOL values are written, which only has an effect in simulation mode.
        /// </summary>
        private void Socket_OnConnectHandler(Exception e)
        {
            if (null == e)
            {
                LogManager.Instance.WriteSystemLog("System", "Normal", "", "MasterPLC connected..");
                SimulationDCOL();
            }
            else
            {
                var text = $"MasterPLC Connect fail. [{e.Message}]";
                LogManager.Instance.WriteSystemLog("System", "Error", "", text);
            }
        }

        /// <summary>
        /// Starts the scheduler; it keeps running until MainSystem.EventKillThread is signalled.
        /// </summary>
        public void RunThread()
        {
            var threadStart = new ThreadStart(ThreadScheduler);
            threadPlc = new Thread(threadStart);
            threadPlc.Start();
            LogManager.Instance.WriteSystemLog("System", "Normal", "", "Start MasterPLC Thread..");
        }

        /// <summary>
        /// The kill event also sets the pace: WaitOne blocks up to 100 ms, so every pass either
        /// ends the thread or tries once to connect or schedule.
        /// </summary>
        protected void ThreadScheduler()
        {
            while (true)
            {
                try
                {
                    if (MainSystem.EventKillThread.WaitOne(100, false))
                        return;

                    // While disconnected, each pass only tries Connect; the handshakes resume at
                    // their saved steps once the link returns.
                    if (!MelsecEthernet.IsConnected)
                        MelsecEthernet.Connect();
                    else
                        DoingSchedule();
                }
                catch (ThreadAbortException tae)
                {
                    // An abort is cancelled with ResetAbort and the thread ends normally.
                    string text = tae.ToString();
                    Thread.ResetAbort();
                    return; 
                }
                catch (SocketException se)
                {
                    // Socket and other errors are logged and the loop goes on, so one bad cycle
                    // does not stop the thread.
                    LogManager.Instance.WriteSystemLog("System", "Error", "", se.Message);
                }
                catch (Exception e)
                {
                    LogManager.Instance.WriteSystemLog("System", "Error", "", e.Message);
                }
            }
        }

        /// <summary>
        /// Order matters: the memory is read first so that every Parsing and CheckStatus call, and
        /// ParsingPIO, see this cycle's data, and ParsingPIO must come before CheckPIO because the
        /// state machines only read the cached flags.
        /// </summary>
        void DoingSchedule()
        {
            ReadMemoryMap();

			Booth.DoingCommand();
			Tracks.ForEach(x => x.DoingCommand());

			Booth.Parsing();
			Tracks.ForEach(x => x.Parsing());

			Booth.CheckStatus();
			Tracks.ForEach(x => x.CheckStatus());

            ParsingPIO();
            CheckPIO();

            Booth.Simulation();
			Tracks.ForEach(x => x.Simulation());
		}

		/// <summary>
		/// Each entry in MemoryMaps is a group of maps read in one request; simulation mode type 3
		/// uses ReadList with a fixed limit instead of a word batch read.
		/// </summary>
		private void ReadMemoryMap()
        {
            foreach (List<MemoryMap> memoryMaps in MemoryMapCollection.MemoryMaps)
            {
                if (MainSystem.simulationModeType == 3)
                    MelsecEthernet.ReadList(memoryMaps, 950);
                else
                    MelsecEthernet.ReadWordBatch(memoryMaps);
            }
        }

        /// <summary>
        /// Copies bits 0 to 4 of PIO words 0 to 3 into the cached flags: word 0 and word 2 are our
        /// load and unload outputs, word 1 and word 3 the other side's load and unload inputs, with
        /// the same bit order on each side (0 Auto, 1 Enable/Interlock, 2 glass data, 3
        /// Request/RobotBusy, 4 Complete/Confirm).
        /// </summary>
        void ParsingPIO()
        {
            TxIP01_Auto = _memoryMapPIO.GetBit0(0);
            TxIP01_LoadEnable = _memoryMapPIO.GetBit1(0);
            TxIP01_GlassDataRequest = _memoryMapPIO.GetBit2(0);
            TxIP01_LoadRequest = _memoryMapPIO.GetBit3(0);
            TxIP01_LoadCompleteConfirm = _memoryMapPIO.GetBit4(0);

            RxIP01_Auto = _memoryMapPIO.GetBit0(1);
            RxIP01_LoadInterlockCheck = _memoryMapPIO.GetBit1(1);
            RxIP01_GlassDataReport = _memoryMapPIO.GetBit2(1);
            RxIP01_RobotBusy = _memoryMapPIO.GetBit3(1);
            RxIP01_LoadComplete = _memoryMapPIO.GetBit4(1);

            TxOP_Auto = _memoryMapPIO.GetBit0(2);
            TxOP_UnloadEnable = _memoryMapPIO.GetBit1(2);
            TxOP_GlassDataReport = _memoryMapPIO.GetBit2(2);
            TxOP_UnloadRequest = _memoryMapPIO.GetBit3(2);
            TxOP_UnloadCompleteConfirm = _memoryMapPIO.GetBit4(2);

            RxOP_Auto = _memoryMapPIO.GetBit0(3);
            RxOP_UnloadInterlockCheck = _memoryMapPIO.GetBit1(3);
            // Bit 2 of word 3 is skipped; the unload side has no input flag for it.
            RxOP_RobotBusy = _memoryMapPIO.GetBit3(3);
            RxOP_UnloadComplete = _memoryMapPIO.GetBit4(3);

            TxPLC_MODE = _memoryMapPIO.GetBit0(10);
        }

        /// <summary>
        /// Auto bits are handled first, so a drop in Auto stops both handshakes in the same pass.
        /// </summary>
        void CheckPIO()
        {
            CheckPIO_Auto();
            CheckPIO_OP01_Unload();
            CheckPIO_IP01_Load();

            PIOInterface();
            EFEM_Simulation();
        }

        /// <summary>
        /// Empty body, so the call in CheckPIO does nothing.
        /// </summary>
        void EFEM_Simulation()
        {
        }

        /// <summary>
        /// Acts only in simulation mode with type 1, where it keeps bit 0 of word 10 on.
        /// </summary>
        void PIOInterface()
        {
            if (!MainSystem.simulationMode)
                return;
            if (MainSystem.simulationModeType != 1)
                return;

            if (!TxPLC_MODE)
                WritePIO(10, 0, true);
        }

        #region PIOBit 설정

        /// <summary>
        /// The setter only stores the value when it differs and has no other effect.
        /// </summary>
        public bool TxPLC_MODE
        {
            get
            {
                return _txPLC_MODE;
            }
            set
            {
                if (_txPLC_MODE == value)
                    return;

                _txPLC_MODE = value;
            }
        }

        #endregion

        #region CheckPIO
        /// <summary>
        /// Keeps the Auto bit (bit 0) of both output words equal to the equipment state; while
        /// LayoutForm.buttonPIO is set, the bits are left alone.
        /// </summary>
        void CheckPIO_Auto()
        {
            if (MainSystem.LayoutForm.buttonPIO)
                return;

            // EQP PIO Condition 체크
            bool setPIO = (Booth.RxEqpState == eEqpState.Idle || Booth.RxEqpState == eEqpState.Run);
            // Auto is on only when the equipment is Idle or Run and not paused; for example Run
            // plus a pause gives false, and both Auto bits are cleared.
            if (setPIO)
                setPIO = !Booth.RxIsPuase;
            // A write is only sent when the read-back differs, so in steady state no write goes
            // out each cycle.
            if (TxIP01_Auto != setPIO)
                WritePIO(0,0,setPIO);
            if (TxOP_Auto != setPIO)
                WritePIO(2,0,setPIO);
        }

        /// <summary>
        /// Unload handshake: one step per call, and each write step repeats its WritePIO every
        /// cycle until the bit reads back, then moves on.
        /// </summary>
        void CheckPIO_OP01_Unload()
        {
            if (_pioUnloadTrack == null)
                return;
            // If either Auto bit is off, the method returns before the switch, so the step is
            // frozen rather than reset and resumes when both are back on.
            if (!TxOP_Auto || !RxOP_Auto)
                return;

			switch (_pioUnloadStep)
            {
                // Idle step: waits until the operator screen allows this glass and the track holds
                // a glass with no error, then forces the glass-location flag on the track before
                // starting.
                case PIOStep_OP01_Unload.None:
                    if (MainSystem.simulationModeType != 1)
                        busyoffDone = false;

                    // A non-zero eableNo that matches this glass order holds the unload until
                    // eablePIO is set; any other order passes.
                    if (MainSystem.LayoutForm.eableNo != 0)
                    {
                        if (MainSystem.LayoutForm.eableNo == _pioUnloadTrack.RxThisGlassOrder &&
                            !MainSystem.LayoutForm.eablePIO)
                            return;
                    }
                    if (MainSystem.LayoutForm.OP01Disable)
                        return;
                    // In CIMAuto simulation the track's own auto/contain/error flags are not
                    // checked.
                    if (MainSystem.simulationModeType != (int)MainSystem.SimulationModeType.CIMAuto)
                    {
                        if (!_pioUnloadTrack.auto || !_pioUnloadTrack.contain || (_pioUnloadTrack.RxErrorCode > 0))
                            return;
                    }

                    bool hasGlass = true;

                    if (!hasGlass)
                        return;

					if (MainSystem.simulationModeType != (int)MainSystem.SimulationModeType.CIMAuto)
                    {
                        // Writes the unoccupied flag and stays in this step; the next cycle sees
                        // RxGlassLocUnocc set and moves on.
                        if (!_pioUnloadTrack.RxGlassLocUnocc)
                        {
                            _pioUnloadTrack.WrtieUnoccupied(true);
                            break;
                        }
                    }

                    _pioUnloadStep = PIOStep_OP01_Unload.GlassDataReport;
                    LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    break;
                // Sends the glass data of the track to the EFEM over the socket once; while the
                // socket is down the step waits.
                case PIOStep_OP01_Unload.GlassDataReport:
                    if (!MasterPLC.Instance.EFEMSocket.IsConnected)
                    {
						return;
                    }
					string ULGFlag;
                    // The order is checked against 1 first, so a carrier with a single glass gets
                    // "first"; with 3 mapped glasses, orders 1, 2, 3 give first, middle, last.
                    if (_pioUnloadTrack.RxThisGlassOrder == 1)
                        ULGFlag = "first";
                    else if (_pioUnloadTrack.RxThisGlassOrder == _pioUnloadTrack.RxMappedGlassCount)
                        ULGFlag = "last";
                    else
                        ULGFlag = "middle";

					GlassDataReportReqItem Item = new GlassDataReportReqItem();
					Item.HANDOVER_PORT = _pioUnloadTrack.handOverPort;
					Item.GLASS_INFO.CARRIER_ID = _pioUnloadTrack.RxCarrierId;
					Item.GLASS_INFO.PORT_ID = _pioUnloadTrack.RxPortId;
					Item.GLASS_INFO.LOT_ID = _pioUnloadTrack.RxLotId;
					Item.GLASS_INFO.GLASS_ID = _pioUnloadTrack.RxGlassId;
					Item.GLASS_INFO.SLOT_NO = _pioUnloadTrack.RxSlotNo;
					Item.GLASS_INFO.MAPPED_GLASSCOUNT = _pioUnloadTrack.RxMappedGlassCount;
					Item.GLASS_INFO.THIS_GLASSORDER = _pioUnloadTrack.RxThisGlassOrder;
					Item.GLASS_INFO.USAGE = _pioUnloadTrack.RxUsage;
					Item.GLASS_INFO.PROCESS_STATE = _pioUnloadTrack.RxProcessState;
					Item.GLASS_INFO.FLIP_INFO = _pioUnloadTrack.RxFlipInfo;
					Item.GLASS_INFO.PPID = _pioUnloadTrack.RxPPID;
					Item.GLASS_INFO.ULGFlag = ULGFlag;
					// The step moves on right after sending; no reply is awaited in this method.
					MasterPLC.Instance.EFEMSocket.SendGlassDataReportRequest(Item);

					_pioUnloadStep = PIOStep_OP01_Unload.GlassDataReportOn;
                    LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    break;
                // The next three steps turn on word 2 bits 2 (glass data report), 3 (request) and
                // 1 (enable) in that order, one bit at a time.
                case PIOStep_OP01_Unload.GlassDataReportOn:
                    if (!TxOP_GlassDataReport)
                        WritePIO(2, 2, true);
                    else
                    {
                        _pioUnloadStep = PIOStep_OP01_Unload.ReqOn;
                        LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    }
                    break;
                case PIOStep_OP01_Unload.ReqOn:
                    if (!TxOP_UnloadRequest)
                        WritePIO(2, 3, true);
                    else
                    {
                        _pioUnloadStep = PIOStep_OP01_Unload.EnableOn;
                        LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    }
                    break;
                case PIOStep_OP01_Unload.EnableOn:
                    if (!TxOP_UnloadEnable)
                        WritePIO(2, 1, true);
                    else
                    {
                        _pioUnloadStep = PIOStep_OP01_Unload.InterlockOffCheck;
                        LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    }
                   break;
                // Waits for the other side's interlock bit to go off.
                case PIOStep_OP01_Unload.InterlockOffCheck:
                    if (RxOP_UnloadInterlockCheck)
                        return;

                    _pioUnloadStep = PIOStep_OP01_Unload.RobotBusyCheck;
                    LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    break;
                // Once the robot reports busy, the unload request bit is cleared; the step moves
                // on when the read-back shows it off.
                case PIOStep_OP01_Unload.RobotBusyCheck:
                    if (!RxOP_RobotBusy)
                        return;

                    if (TxOP_UnloadRequest)
                        WritePIO(2, 3, false);
                    else
                    {
                        _pioUnloadStep = PIOStep_OP01_Unload.CompleteOnCheck;
                        LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    }
                    break;
                case PIOStep_OP01_Unload.CompleteOnCheck:
                    if (!RxOP_UnloadComplete)
                        return;
                    _pioUnloadStep = PIOStep_OP01_Unload.CompleteConfirmOn;
                    LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());

                    break;
                // After completion, clears the track's contain flag (except in CIMAuto), then its
                // glass data, then sets confirm and clears request and glass data report. The
                // else-if chain makes one write per cycle, and each later branch only runs once
                // the earlier condition reads back satisfied.
                case PIOStep_OP01_Unload.CompleteConfirmOn:
                    if(MainSystem.simulationModeType != (int)MainSystem.SimulationModeType.CIMAuto)
                    {
                        if (_pioUnloadTrack.contain)
                        {
                            _pioUnloadTrack.WrtieContain(0);
                            break;
                        }
                    }
                    // The track data is cleared again each cycle until RxGlassId reads back empty;
                    // CIMAuto writes an empty glass id instead of the track init bit.
                    if (!String.IsNullOrEmpty(_pioUnloadTrack.RxGlassId))
                    {
                        if (MainSystem.simulationModeType != (int)MainSystem.SimulationModeType.CIMAuto)
                            _pioUnloadTrack.WriteTrackInit(true);
                        else
                            _pioUnloadTrack.WriteTrackData("", 0);
                    }
                    else if (!TxOP_UnloadCompleteConfirm)
                        WritePIO(2, 4, true);
                    else if (TxOP_UnloadRequest)
                        WritePIO(2, 3, false);
                    else if (TxOP_GlassDataReport)
                        WritePIO(2, 2, false);
                    else
                    {
                        _pioUnloadStep = PIOStep_OP01_Unload.CompleteOffCheck;
                        LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    }
                    break;
                // Waits for the other side to drop Complete before our confirm is cleared.
                case PIOStep_OP01_Unload.CompleteOffCheck:
                    if (RxOP_UnloadComplete)
                        return;
                    _pioUnloadStep = PIOStep_OP01_Unload.CompleteConfirmOff;
                    LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    break;
                case PIOStep_OP01_Unload.CompleteConfirmOff:
                    if (TxOP_UnloadCompleteConfirm)
                        WritePIO(2, 4, false);
                    else
                    {
                        _pioUnloadStep = PIOStep_OP01_Unload.RobotBusyOffCheck;
                        LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    }
                    break;
                // Waits until the robot is no longer busy; busyoffDone is set here except in
                // simulation type 1, and cleared again in the idle step.
                case PIOStep_OP01_Unload.RobotBusyOffCheck:
                    if (RxOP_RobotBusy)
                        return;

                    if (MainSystem.simulationModeType != 1)
                        busyoffDone = true;

                    _pioUnloadStep = PIOStep_OP01_Unload.InterlockOnCheck;
                    LogNormal("PIOStep_Unload", _pioUnloadStep.ToString());
                    break;
                // Waits for the interlock to come back on, then the enable bit is cleared.
                case PIOStep_OP01_Unload.InterlockOnCheck:
                    if (!RxOP_UnloadInterlockCheck)
                        return;

                    _pioUnloadStep = PIOStep_OP01_Unload.EnableOff;
                    LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    break;
                case PIOStep_OP01_Unload.EnableOff:
                    if (TxOP_UnloadEnable)
                        WritePIO(2, 1, false);
                    else
                    {
                        _pioUnloadStep = PIOStep_OP01_Unload.Completed;
                        LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    }
                    break;
                // Sets the track's module-end flag before going back to idle (skipped in CIMAuto),
                // so the next unload starts from None.
                case PIOStep_OP01_Unload.Completed:
                    if(MainSystem.simulationModeType != (int)MainSystem.SimulationModeType.CIMAuto)
                    {
                        if (!_pioUnloadTrack.RxModuleEnd)
                        {
                            _pioUnloadTrack.WrtieModuleEnd(true);
                            break;
                        }
                    }
                    _pioUnloadStep = PIOStep_OP01_Unload.None;
                    LogNormal("PIOStep_OP01_Unload", _pioUnloadStep.ToString());
                    break;
            }
        }

        /// <summary>
        /// Load handshake, built like the unload one: one step per call, writes repeated until read
        /// back, frozen while either IP01 Auto bit is off.
        /// </summary>
        void CheckPIO_IP01_Load()
        {
            if (_pioLoadTrack == null)
                return;
            if (!TxIP01_Auto || !RxIP01_Auto)
                return;

			switch (_pioLoadStep)
            {
                // Starts only when IP01 is not disabled on the screen, the EFEM PPID is set and
                // equals the booth's PPID, and the track is in auto, empty and without an error
                // code.
                case PIOStep_IP01_Load.None:
                    if (MainSystem.LayoutForm.IP01Disable)
                        return;
                    if (string.IsNullOrEmpty(Booth.TxEFEMPPID))
                        return;
                    if (Booth.TxEFEMPPID != Booth.RxPPID)
                        return;
                    if (_pioLoadTrack.contain)
                        return;
                    if (!_pioLoadTrack.auto)
                        return;
                    if (_pioLoadTrack.RxErrorCode != 0)
                        return;
                    if (!TxIP01_Auto || !RxIP01_Auto)
                        return;

                    _pioLoadStep = PIOStep_IP01_Load.GlassDataRequestOn;
                    LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    break;
                case PIOStep_IP01_Load.GlassDataRequestOn:
                    // Like the other write steps, this one advances once the bit reads back.
                    if (!TxIP01_GlassDataRequest)
                        WritePIO(0, 2, true);
                    else
                    {
                        _pioLoadStep = PIOStep_IP01_Load.GlassDataReportOnCheck;
                        LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    }
                    break;
                // Needs both the other side's glass data report bit and a glass data item already
                // received on the EFEM socket.
                case PIOStep_IP01_Load.GlassDataReportOnCheck:
                    if (!RxIP01_GlassDataReport)
                        return;

                    if (MasterPLC.Instance.EFEMSocket.recvItem == null)
                    {
                        return;
                    }

                    _pioLoadStep = PIOStep_IP01_Load.ReqOn;
                    LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    break;
                // Outside CIMAuto the track's module-start flag is written first and the step
                // waits for it to read back before the load request bit 3 is set.
                case PIOStep_IP01_Load.ReqOn:
                    if (MainSystem.simulationModeType != (int)MainSystem.SimulationModeType.CIMAuto)
                    {
                        if (!_pioLoadTrack.RxModuleStart)
                        {
                            _pioLoadTrack.WrtieModuleStart(true);
                            break;
                        }
                    }

                    if (!TxIP01_LoadRequest)
                        WritePIO(0, 3, true);
                    else
                    {
                        _pioLoadStep = PIOStep_IP01_Load.EnableOn;
                        LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    }
                    break;
                // The track is checked again before enabling: it must still be in auto, empty and
                // free of errors, else the step waits.
                case PIOStep_IP01_Load.EnableOn:
                    bool hasGlass = true;
                    if (!(_pioLoadTrack.auto && !_pioLoadTrack.contain) || _pioLoadTrack.RxErrorCode > 0)
                        return;

                    if (!hasGlass)
                        return;

                    if (!TxIP01_LoadEnable)
                        WritePIO(0, 1, true);
                    else
                    {
                        _pioLoadStep = PIOStep_IP01_Load.InterlockOffCheck;
                        LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    }
                    break;
                // Waits with enable still read as on and the interlock off before looking for
                // robot busy.
                case PIOStep_IP01_Load.InterlockOffCheck:
                    if (!TxIP01_LoadEnable)
                        return;

                    if (RxIP01_LoadInterlockCheck)
                        return;

                    _pioLoadStep = PIOStep_IP01_Load.RobotBusyCheck;
                    LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    break;
                case PIOStep_IP01_Load.RobotBusyCheck:
                    if (!RxIP01_RobotBusy)
                        return;

                    _pioLoadStep = PIOStep_IP01_Load.CompleteOnCheck;
                    LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    break;
                case PIOStep_IP01_Load.CompleteOnCheck:
                    if (!RxIP01_LoadComplete)
                        return;

                    _pioLoadStep = PIOStep_IP01_Load.CompleteConfirmOn;
                    LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    break;
                // Waits for the received item and the glass data report bit; the glass id test
                // lets the step continue after LoadComplete drops once the glass data is already
                // on the track.
                case PIOStep_IP01_Load.CompleteConfirmOn:
                    if (MasterPLC.Instance.EFEMSocket.recvItem == null)
                    {
                        return;
                    }
                    if (!RxIP01_GlassDataReport)
                        return;
                    if (!RxIP01_LoadComplete && string.IsNullOrEmpty(_pioLoadTrack.RxGlassId))
                        return;
                    // Outside CIMAuto the track's contain flag is set first and confirmed by
                    // read-back.
                    if (MainSystem.simulationModeType != (int)MainSystem.SimulationModeType.CIMAuto)
                    {
                        if (!_pioLoadTrack.contain)
                        {
                            _pioLoadTrack.WrtieContain(1);
                            break;
                        }
					}

                    // Copies the received glass data into the track, again each cycle until
                    // RxGlassId reads back non-empty; only then is confirm bit 4 set.
                    if (string.IsNullOrEmpty(_pioLoadTrack.RxGlassId))
                    {
						var recv = MasterPLC.Instance.EFEMSocket.recvItem.GLASS_INFO;
						_pioLoadTrack.WriteIP01LoadCarrier(
							recv.GLASS_ID,
							recv.PPID,
							recv.PORT_ID,
							recv.CARRIER_ID,
							recv.LOT_ID,
							recv.SLOT_NO,
							recv.MAPPED_GLASSCOUNT,
							recv.THIS_GLASSORDER,
							recv.USAGE,
							recv.PROCESS_STATE,
							recv.FLIP_INFO);
					}
                    else if (!TxIP01_LoadCompleteConfirm)
                        WritePIO(0, 4, true);
                    else
                    {
                        _pioLoadStep = PIOStep_IP01_Load.CompleteOffCheck;
                        LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    }
                    break;
                // Clears the glass data request bit, then the load request bit, one per cycle.
                case PIOStep_IP01_Load.CompleteOffCheck:
                    if (TxIP01_GlassDataRequest)
                        WritePIO(0, 2, false);
                    else if (TxIP01_LoadRequest)
                        WritePIO(0, 3, false);
                    else
                    {
                        _pioLoadStep = PIOStep_IP01_Load.CompleteConfirmOff;
                        LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    }
                    break;
                // Clears the confirm bit; the step moves on once it reads back off.
                case PIOStep_IP01_Load.CompleteConfirmOff:
                    if (TxIP01_LoadCompleteConfirm)
                        WritePIO(0, 4, false);
                    else
                    {
                        _pioLoadStep = PIOStep_IP01_Load.InterlockOnCheck;
                        LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    }
                    break;
                // Waits until the robot is idle and the interlock is back on before enable is
                // cleared.
                case PIOStep_IP01_Load.InterlockOnCheck:
                    if (RxIP01_RobotBusy)
                        return;
                    if (!RxIP01_LoadInterlockCheck)
                        return;

                    _pioLoadStep = PIOStep_IP01_Load.EnableOff;
                    LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    break;
                case PIOStep_IP01_Load.EnableOff:
                    if (TxIP01_LoadEnable)
                        WritePIO(0, 1, false);
                    else
                    {
                        _pioLoadStep = PIOStep_IP01_Load.Completed;
                        LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    }
                    break;
                // Moves the track's own step to containOn, then the handshake goes back to idle.
                case PIOStep_IP01_Load.Completed:
                    _pioLoadTrack.trackSetp = Track.eTrackStep.containOn;

                    _pioLoadStep = PIOStep_IP01_Load.None;
                    LogNormal("PIOStep_IP01_Load", _pioLoadStep.ToString());
                    break;
            }
        }
        #endregion


        /// <summary>
        /// Writes one PIO bit: builds a one-word map at the PIO start address plus OffSet, starts
        /// from the cached content of that word, changes bit bitOffSet and writes the word. For
        /// example, WritePIO(2, 3, true) writes start+2 with mask 0x08 set and the other bits as
        /// last read.
        /// </summary>
        public bool WritePIO(int OffSet, int bitOffSet, bool value)
        {
            MemoryMap map = new MemoryMap();
            map.InitToWordMap(_memoryMapPIO.m_cCommType, _memoryMapPIO.m_nDeviceCode, _memoryMapPIO.m_nStartAddr + OffSet, 1);
            // The other bits keep their cached values from the last read, not from earlier writes
            // in the same cycle.
            Array.Copy(_memoryMapPIO.m_ucMemories, _memoryMapPIO.GetIndex(OffSet), map.m_ucMemories, 0, map.Memories.Length);
            map.SetBit(0, 1 << bitOffSet, value);
            // Returns the write result; the state machines ignore it and rely on the read-back in
            // the next cycle instead.
            return MelsecEthernet.WriteWord(map);
        }

        /// <summary>
        /// Puts both handshakes and both tracks' steps back to their start, then writes the whole
        /// PIO block from a new map into which the cached bits are not copied. Both PIO tracks must
        /// exist, or the first lines throw NullReferenceException.
        /// </summary>
        public bool EFEMPIOInit()
        {
            _pioLoadTrack.trackSetp = Track.eTrackStep.none;
            _pioLoadStep = PIOStep_IP01_Load.None;
            _pioUnloadTrack.trackSetp = Track.eTrackStep.none;
            _pioUnloadStep = PIOStep_OP01_Unload.None;

            MemoryMap map = new MemoryMap();
            map.InitToWordMap(_memoryMapPIO.m_cCommType, _memoryMapPIO.m_nDeviceCode
                , _memoryMapPIO.m_nStartAddr, _memoryMapPIO.Memories.Length);
            return MelsecEthernet.WriteWord(map);
        }

        /// <summary>
        /// Returns the first track with the given unit id, or null if none matches.
        /// </summary>
        public Track SearchTrack(string unitId) => Tracks.Find(x => x.UnitId == unitId);

        #region EFEM PIO Bit 처리
        /// <summary>
        /// These cached-bit properties only store a value that differs from the current one;
        /// ParsingPIO sets them every cycle and the state machines read them.
        /// </summary>
        public bool RxIP01_Auto
        {
            get
            {
                return _rxIP01_Auto;
            }
            set
            {
                if (_rxIP01_Auto == value)
                    return;

                _rxIP01_Auto = value;
            }
        }

        public bool RxIP01_LoadInterlockCheck
        {
            get
            {
                return _rxIP01_LoadInterlockCheck;
            }
            set
            {
                if (_rxIP01_LoadInterlockCheck == value)
                    return;

                _rxIP01_LoadInterlockCheck = value;
            }
        }

        public bool RxIP01_GlassDataReport
        {
            get
            {
                return _rxIP01_GlassDataReport;
            }
            set
            {
                if (_rxIP01_GlassDataReport == value)
                    return;

                _rxIP01_GlassDataReport = value;
            }
        }

        public bool RxIP01_RobotBusy
        {
            get
            {
                return _rxIP01_RobotBusy;
            }
            set
            {
                if (_rxIP01_RobotBusy == value)
                    return;

                _rxIP01_RobotBusy = value;
            }
        }

        public bool RxIP01_LoadComplete
        {
            get
            {
                return _rxIP01_LoadComplete;
            }
            set
            {
                if (_rxIP01_LoadComplete == value)
                    return;

                _rxIP01_LoadComplete = value;
            }
        }


        public bool TxIP01_Auto
        {
            get
            {
                return _txIP01_Auto;
            }
            set
            {
                if (_txIP01_Auto == value)
                    return;

                _txIP01_Auto = value;
            }
        }

        public bool TxIP01_LoadEnable
        {
            get
            {
                return _txIP01_LoadEnable;
            }
            set
            {
                if (_txIP01_LoadEnable == value)
                    return;

                _txIP01_LoadEnable = value;
            }
        }

        public bool TxIP01_GlassDataRequest
        {
            get
            {
                return _txIP01_GlassDataRequest;
            }
            set
            {
                if (_txIP01_GlassDataRequest == value)
                    return;

                _txIP01_GlassDataRequest = value;
            }
        }

        public bool TxIP01_LoadRequest
        {
            get
            {
                return _txIP01_LoadRequest;
            }
            set
            {
                if (_txIP01_LoadRequest == value)
                    return;

                _txIP01_LoadRequest = value;
            }
        }

        public bool TxIP01_LoadCompleteConfirm
        {
            get
            {
                return _txIP01_LoadCompleteConfirm;
            }
            set
            {
                if (_txIP01_LoadCompleteConfirm == value)
                    return;

                _txIP01_LoadCompleteConfirm = value;
            }
        }

        public bool RxOP_Auto
        {
            get
            {
                return _rxOP_Auto;
            }
            set
            {
                if (_rxOP_Auto == value)
                    return;

                _rxOP_Auto = value;
            }
        }

        public bool RxOP_UnloadInterlockCheck
        {
            get
            {
                return _rxOP_UnloadInterlockCheck;
            }
            set
            {
                if (_rxOP_UnloadInterlockCheck == value)
                    return;

                _rxOP_UnloadInterlockCheck = value;
            }
        }

        public bool RxOP_RobotBusy
        {
            get
            {
                return _rxOP_RobotBusy;
            }
            set
            {
                if (_rxOP_RobotBusy == value)
                    return;

                _rxOP_RobotBusy = value;
            }
        }

        public bool RxOP_UnloadComplete
        {
            get
            {
                return _rxOP_UnloadComplete;
            }
            set
            {
                if (_rxOP_UnloadComplete == value)
                    return;

                _rxOP_UnloadComplete = value;
            }
        }

        public bool TxOP_Auto
        {
            get
            {
                return _txOP_Auto;
            }
            set
            {
                if (_txOP_Auto == value)
                    return;

                _txOP_Auto = value;
            }
        }

        public bool TxOP_UnloadEnable
        {
            get
            {
                return _txOP_UnloadEnable;
            }
            set
            {
                if (_txOP_UnloadEnable == value)
                    return;

                _txOP_UnloadEnable = value;
            }
        }

        public bool TxOP_GlassDataReport
        {
            get
            {
                return _txOP_GlassDataReport;
            }
            set
            {
                if (_txOP_GlassDataReport == value)
                    return;

                _txOP_GlassDataReport = value;
            }
        }

        public bool TxOP_UnloadRequest
        {
            get
            {
                return _txOP_UnloadRequest;
            }
            set
            {
                if (_txOP_UnloadRequest == value)
                    return;

                _txOP_UnloadRequest = value;
            }
        }

        public bool TxOP_UnloadCompleteConfirm
        {
            get
            {
                return _txOP_UnloadCompleteConfirm;
            }
            set
            {
                if (_txOP_UnloadCompleteConfirm == value)
                    return;

                _txOP_UnloadCompleteConfirm = value;
            }
        }


        #endregion

        /// <summary>
        /// In simulation mode, links each track to its neighbours in list order; with three tracks,
        /// the first has no beforeTrack and the third no nextTrack.
        /// </summary>
        public void SimulationInit()
        {
            if (!MainSystem.simulationMode) return;
            
            for (int i = 0; i < Tracks.Count; i++)
            {
                Tracks[i].beforeTrack = i - 1 >= 0 ? Tracks[i - 1] : null;
                Tracks[i].nextTrack = i + 1 < Tracks.Count ? Tracks[i + 1] : null;
            }
        }

        /// <summary>
        /// In simulation mode, calls ReserveTrackInit on every track.
        /// </summary>
        public void SimulPortInit()
        {
            if (!MainSystem.simulationMode) return;
            Tracks.ForEach(x => x.ReserveTrackInit());
        }

        /// <summary>
        /// In simulation mode, writes the value 1 to a word for each DVID a track has configured,
        /// at fixed offsets going up by two; called after each successful connect.
        /// </summary>
        public void SimulationDCOL()
        {
            if (!MainSystem.simulationMode) return;
            
            foreach (var p in Tracks)
            {
                if (p.DvidMotorSpeed != null) p.WriteWord(153, 1);
                if (p.DvidProcessingTime != null) p.WriteWord(155, 1);
                if (p.DvidLiquidTemp != null) p.WriteWord(157, 1);
                if (p.DvidLiquidFlowRate != null) p.WriteWord(159, 1);
                if (p.DvidLiquidConcentration != null) p.WriteWord(161, 1);
                if (p.DvidAquaPress != null) p.WriteWord(163, 1);
                if (p.DvidUpPress != null) p.WriteWord(165, 1);
                if (p.DvidLowPress != null) p.WriteWord(167, 1);
                if (p.DvidOutAirCurtainUpPress != null) p.WriteWord(169, 1);
                if (p.DvidOutAirCurtainLowPress != null) p.WriteWord(171, 1);
                if (p.DvidTemp != null) p.WriteWord(173, 1);
            }
        }
        
    }
}
