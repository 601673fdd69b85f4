/*
 * Mirrors a 600-word block of PLC memory for the booth, turns it into properties, and writes host
 * commands back to the PLC. InitBooth reads the BOOTH row, sizes _memoryMap and registers it with
 * MasterPLC, so it must run before Parsing or any write helper reads from _memoryMap. Parsing
 * decodes the mirror into properties whose setters raise a dirty flag, then fires Refresh at most
 * once. Host commands write parameter words and raise a request bit in word 401, and CheckStatus
 * lowers each bit once the PLC's acknowledge bit in word 400 is seen. In simulation mode, Status
 * and PPID play the PLC's side by writing words 0, 1, 102 and the acknowledge bits in word 400.
 */
using Semi.Gem.Item;
using Semi.Gem.Standard;
using ZaionIO;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace CIM
{
    /// <summary>
    /// Every PLC address used here is an offset from the start of the booth's memory block. Word
    /// 400 holds the PLC's acknowledge bits and word 401 holds the host's request bits.
    /// </summary>
    public class Booth : Unit
    {
		public Booth() { this.UnitId = "Booth"; }

        /// <summary>
        /// Returns true only when a write fails or a colour or lamp state is not recognised. Every
        /// other path returns false, including command types not listed here.
        /// </summary>
        protected override bool ExcuteCommand(Command cmd)
        {
            switch (cmd.Cmd)
            {
                case CommandType.Pause:
                    // Raises request bit 1 of word 401. CheckPause lowers it again after the PLC
                    // sets acknowledge bit 1 of word 400.
                    if (this.WriteInterface(1, true)) this.LogNormal("", "Pause. by host");
                    else { this.LogError("", "Pause fail. by host"); return true; }
                    break;
                case CommandType.Resume:
                    if (this.WriteInterface(2, true)) this.LogNormal("", "Resume. by host");
                    else { this.LogError("", "Resume fail. by host"); return true; }
                    break;
                case CommandType.Buzzer:
                    // The comparison is case-sensitive, so only "On" selects bit 6. "Off", "on" or
                    // any other text selects bit 7.
                    int bitOffSet = cmd.Values["SIGNAL"].ToString() == "On" ? 6 : 7; // On : Off
                    if (this.WriteInterface(bitOffSet, true)) this.LogNormal("", $"Buzzer {cmd.Values["SIGNAL"]}. by host");
                    else { this.LogError("", $"Buzzer {cmd.Values["SIGNAL"]} fail. by host"); return true; }
                    break;
                case CommandType.SignalTower:
                    // The colour picks which lamp word is changed. Green is 0, Yellow is 1 and Red
                    // is 2, so WriteTowerLamp writes to word 449, 450 or 451.
                    string lamp = cmd.Values["COLOR"].ToString();                    
                    int lampType;
                    switch (lamp)
                    {
                        case "Green": lampType = 0; break;
                        case "Yellow": lampType = 1; break;
                        case "Red": lampType = 2; break;
                        default:
                            this.LogError("", $"Set TowerLamp fail. Color[{lamp}]");
                            return true;
                    }

                    // The state becomes the value stored in that lamp word: Off is 0, On is 1 and
                    // Blink is 2. For example, Yellow with Blink writes 2 to word 450.
                    string state = cmd.Values["STATE"].ToString();
                    int value;
                    switch (state)
                    {
                        case "Off": value = 0; break;
                        case "On": value = 1; break;
                        case "Blink": value = 2; break;
                        default:
                            this.LogError("", $"Set TowerLamp fail. Status[{state}]");
                            return true;
                    }

                    // The lamp word is written before request bit 5 is raised, so the new value is
                    // already in place when the bit rises. If the lamp write fails, the bit is
                    // never set.
                    if (this.WriteTowerLamp(lampType, value)) this.LogNormal("", $"Set TowerLamp {lamp}[{state}]. by host");
                    else { this.LogError("", $"Set TowerLamp {lamp}[{state}] fail. by host"); return true; }

                    if (this.WriteInterface(5, true)) this.LogNormal("", $"I/F TowerLamp Bit On. by host");
                    else { this.LogError("", $"I/F TowerLamp Bit On fail. by host"); return true; }

                    break;
                case CommandType.EFEMPP:
                    // The sequence number goes to word 467 and the PPID to words 468 to 499. This
                    // command raises no request bit in word 401.
                    int seqNo = Lib.ConvertValue<int>(cmd.Values["SEQNO"]);
                    string ppIdEFEM = cmd.Values["PPID"].ToString();
                    // Because && short-circuits, the PPID is not written if writing the sequence
                    // number fails.
                    if (this.WriteWord(467, seqNo) && this.WriteEFEMPP(ppIdEFEM)) this.LogNormal("", $"Set EFEM PPID[{ppIdEFEM}]. by host");
                    else { this.LogError("", $"Set EFEM PPID[{ppIdEFEM}] fail. by host"); return true; }
                    break;
                case CommandType.PPSelect:
                    string ppIdSelect = cmd.Values["PPID"].ToString();
                    // The PPID is written to words 500 to 531 before request bit 10 is raised.
                    // CheckPPIDSet lowers that bit once the PLC answers with OK or NG.
                    if (this.WritePPID(ppIdSelect)) this.LogNormal("", $"Set PPID[{ppIdSelect}]. by host");
                    else { this.LogError("", $"Set PPID[{ppIdSelect}] fail. by host"); return true; }

                    if (this.WriteInterface(10, true)) this.LogNormal("", $"I/F PPID Bit On. by host");
                    else { this.LogError("", $"I/F PPID Bit On fail. by host"); return true; }
                    break;
                case CommandType.Simul_Bit:
                    // Offset is a flat bit position across the block. WriteBit receives the word
                    // offset/16 and the bit offset%16, so 6410 becomes word 400, bit 10.
                    int simulBitOffset = Lib.ConvertValue<int>(cmd.Values["Offset"]);
                    bool bitValue = Lib.ConvertValue<bool>(cmd.Values["Value"]);
                    if (this.WriteBit(simulBitOffset / 16, simulBitOffset % 16, bitValue)) this.LogOperator("", $"Write BitPos[{simulBitOffset}] Value[{bitValue}]");
                    else { this.LogError("", $"Write fail BitPos[{simulBitOffset}] Value[{bitValue}]"); return true; }
                    break;
                case CommandType.Simul_Word:
                    // Offset is a word offset from the start of the block, and the value is
                    // written to that single word.
                    int simulWordOffset = Lib.ConvertValue<int>(cmd.Values["Offset"]);
                    int wordValue = Lib.ConvertValue<int>(cmd.Values["Value"]);
                    if (this.WriteWord(simulWordOffset, wordValue)) this.LogOperator("", $"Write Offset[{simulWordOffset}] Value[{wordValue}]");
                    else { this.LogError("", $"Write fail Offset[{simulWordOffset}] Value[{wordValue}]"); return true; }
                    break;
                case CommandType.Simul_String:
                    int stringOffset = Lib.ConvertValue<int>(cmd.Values["Offset"]);
                    // WriteString sizes its write from the string's length, starting at the given
                    // word offset.
                    string strValue = Lib.ConvertValue<string>(cmd.Values["Value"]);
                    if (this.WriteString(stringOffset, strValue)) this.LogOperator("", $"Write Offset[{stringOffset}] Value[{strValue}]");
                    else { this.LogError("", $"Write fail Offset[{stringOffset}] Value[{strValue}]"); return true; }
                    break;
            }
            return false;
        }

		/// <summary>
		/// Local copy of the booth's 600 PLC words. Parsing and the read-modify-write helpers read
		/// only from this copy. InitBooth registers it with MasterPLC's memory map collection.
		/// </summary>
		ZaionIO.MemoryMap _memoryMap = new ZaionIO.MemoryMap();
		/// <summary>
		/// Dirty flag for PLC-to-host values. The Rx and process-value setters and SetAlarmStatus
		/// set it, and RefreshControl clears it.
		/// </summary>
		private bool _rxModified = false;
		private bool _rxTimeSetAck;
		private bool _rxPauseAck;
		private bool _resumeAck;
		private bool _rxTerminalMessageAck;
		private bool _rxTerminalMessageConfirm;
		private bool _rxTowerLampSetAck;
		private bool _rxBuzzerOnAck;
		private bool _rxBuzzerOffAck;
		private bool _rxPPIDSetOK;
		private bool _rxPPIDSetNG;
		private bool _rxIsPuase = false;
		/// <summary>
		/// One flag for each bit of alarm words 2 to 101, which is 100 × 16 = 1600 entries. The
		/// index is word×16+bit, so word 3, bit 4 is entry 20.
		/// </summary>
		bool[] _alarmStatus = new bool[100 * 16];
		private string _rxPPID = "";
		/// <summary>
		/// Dirty flag for the Tx values, which are read back from the host's own request area.
		/// RefreshControl clears it together with _rxModified.
		/// </summary>
		private bool _txModified;
		private bool _txHeartBit;
		private bool _txTimeSet;
		private bool _txPause;
		private bool _txResume;
		private bool _txTerminalMessage;
		private bool _txTerminalMessageConfirmAck;
		private bool _txTowerLampSet;
		private bool _txBuzzerOn;
		private bool _txBuzzerOff;
		private bool _txPPIDSet;
		private int _txYear;
		private int _txMonth;
		private int _txDay;
		private int _txHour;
		private int _txMinute;
		private int _txSecond;
		private int _txTID;
		private string _txTerminalMessageText;
		private int _txGreen;
		private int _txYellow;
		private int _txRed;
		private int _txEFEMSeqNo;
		private string _txEFEMPPID;
		private string _txPPID;
		private float _txMotorSpeed;
		private float _txDEV01FlowRate;
		private float _txDEV01StorageTankTemperature;
		private float _txDEV01Na2CO3TankTemperature;
		private float _txDEV01MixingTankCleaningCycle;
		private float _txDEV01StorageTankCleaningCycle;
		private float _txDEV01Na2CO3TankCleaningCycle;
		private float _txAK01Temperature;

		/// <summary>
		/// Raised by RefreshControl with this booth as the argument.
		/// </summary>
		public event Action<Booth> Refresh;
		private void RefreshControl()
		{
			// Both flags are cleared before the event fires. Refresh is therefore raised at most
			// once for each Parsing call, and only when some value changed.
			if (!_rxModified && !_txModified) return;
			_rxModified = false;
			_txModified = false;
			Refresh?.Invoke(this);
		}

		public void InitBooth()
		{
			// Only the first BOOTH row is used. If Select returns null or no rows, the booth
			// cannot be mapped and the method throws.
			var row = DataBase.Instance.Select("BOOTH", "", "")?.FirstOrDefault();
			if (row == null) throw new System.Exception("Not Exists BOOTH Table Row");

			// A missing MemType or Address falls back to 0.
			var memType = ParamUtil.Nvl(row["MemType"], 0);
			var memoryBaseAddr = ParamUtil.Nvl(row["Address"], 0);

			// 600 words covers every offset read here. The highest is the DWord at 546, which
			// spans words 546 and 547.
			_memoryMap.InitToWordMap(0, memType, memoryBaseAddr, 600);
			MasterPLC.Instance.MemoryMapCollection.AddMemoryMap(_memoryMap);
		}

		public void Parsing()
		{
			// Word 0 is cast directly to eEqpState. The pause flag is on only when word 1 holds
			// exactly 1, so any other value counts as not paused.
			this.RxEqpState = (eEqpState)_memoryMap.GetWord(0);
			this.RxIsPuase = _memoryMap.GetWord(1) == 1;
            // Reads words 2 to 101 bit by bit. SetAlarmStatus marks a change only when an entry
            // flips.
            for (int i = 0; i < 100; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    var alarm = _memoryMap.GetBit(2 + i, j);
					this.SetAlarmStatus(i * 16 + j, alarm);
                }
            }

			// The PPID string takes words 102 to 133. A changed value also triggers HostGem's
			// PP-selected report through the RxPPID setter.
			this.RxPPID = _memoryMap.GetString(102, 32);

			// Each DWord spans two words, so the twelve process values sit at even offsets from
			// 134 to 156. Dividing by 1f only converts the value to float and does not scale it.
			this.MotorSpeed = _memoryMap.GetDWord(134) / 1f;
			this.MixingTankConcentration = _memoryMap.GetDWord(136) / 1f;
			this.MixingTankSupplyFlowRate = _memoryMap.GetDWord(138) / 1f;
			this.MixingTankFlowRate = _memoryMap.GetDWord(140) / 1f;
			this.StorageTankConductivity = _memoryMap.GetDWord(142) / 1f;
			this.StorageTankConcentration = _memoryMap.GetDWord(144) / 1f;
			this.StorageTankTemperature = _memoryMap.GetDWord(146) / 1f;
			this.Na2CO3TankConcentration = _memoryMap.GetDWord(148) / 1f;
			this.Na2CO3TankTemperature = _memoryMap.GetDWord(150) / 1f;
			this.DevelopZoneUpPressure = _memoryMap.GetDWord(152) / 1f;
			this.DevelopZoneDownPressure = _memoryMap.GetDWord(154) / 1f;
			this.Temperature = _memoryMap.GetDWord(156) / 1f;

			// Word 400 holds the PLC's acknowledge bits. Bits 0 to 7 pair with the same bits of
			// word 401, while bits A and B (10 and 11) are the OK and NG answers to request bit
			// 10.
			this.RxTimeSetAck = _memoryMap.GetBit0(400);
            this.RxPauseAck = _memoryMap.GetBit1(400);
            this.RxResumeAck = _memoryMap.GetBit2(400);
            this.RxTerminalMessageAck = _memoryMap.GetBit3(400);
            this.RxTerminalMessageConfirm = _memoryMap.GetBit4(400);
            this.RxTowerLampSetAck = _memoryMap.GetBit5(400);
            this.RxBuzzerOnAck = _memoryMap.GetBit6(400);
            this.RxBuzzerOffAck = _memoryMap.GetBit7(400);
            this.RxPPIDSetOK = _memoryMap.GetBitA(400);
            this.RxPPIDSetNG = _memoryMap.GetBitB(400);
			// Word 401 holds the host's own request bits, and bit 8 is the heartbeat. They are
			// read back here so the Check methods and the simulation can compare them against word
			// 400.
			this.TxHeartBit = _memoryMap.GetBit8(401);
            this.TxTimeSet = _memoryMap.GetBit0(401);
            this.TxPause = _memoryMap.GetBit1(401);
            this.TxResume = _memoryMap.GetBit2(401);
            this.TxTerminalMessage = _memoryMap.GetBit3(401);
            this.TxTerminalMessageConfirmAck = _memoryMap.GetBit4(401);
            this.TxTowerLampSet = _memoryMap.GetBit5(401);
            this.TxBuzzerOn = _memoryMap.GetBit6(401);
            this.TxBuzzerOff = _memoryMap.GetBit7(401);
            this.TxPPIDSet = _memoryMap.GetBitA(401);

			// The echo of the host's write areas follows: the time in words 402 to 407, the TID at
			// 408 and the message in 409 to 448. Next come the lamps at 449 to 451, the EFEM
			// sequence number at 467, the EFEM PPID at 468 to 499 and the PPID at 500 to 531.
			this.TxYear = _memoryMap.GetWord(402);
			this.TxMonth = _memoryMap.GetWord(403);
			this.TxDay = _memoryMap.GetWord(404);
			this.TxHour = _memoryMap.GetWord(405);
			this.TxMinute = _memoryMap.GetWord(406);
			this.TxSecond = _memoryMap.GetWord(407);
			this.TxTID = _memoryMap.GetWord(408);
			this.TxTerminalMessageText = _memoryMap.GetString(409, 40);
			this.TxGreen = _memoryMap.GetWord(449); 
			this.TxYellow = _memoryMap.GetWord(450);
			this.TxRed = _memoryMap.GetWord(451);
			this.TxEFEMSeqNo = _memoryMap.GetWord(467);
			this.TxEFEMPPID = _memoryMap.GetString(468, 32);
			this.TxPPID = _memoryMap.GetString(500, 32);
			// These DWords are stored as float without the /1f used for the process values. The
			// integer-to-float conversion happens implicitly in the assignment.
			this.TxMotorSpeed = _memoryMap.GetDWord(532);
			this.TxDEV01FlowRate = _memoryMap.GetDWord(534);
			this.TxDEV01StorageTankTemperature = _memoryMap.GetDWord(536);
			this.TxDEV01Na2CO3TankTemperature = _memoryMap.GetDWord(538);
			this.TxDEV01MixingTankCleaningCycle = _memoryMap.GetDWord(540);
			this.TxDEV01StorageTankCleaningCycle = _memoryMap.GetDWord(542);
			this.TxDEV01Na2CO3TankCleaningCycle = _memoryMap.GetDWord(544);
			this.TxAK01Temperature = _memoryMap.GetDWord(546);

			// Called once at the end, so listeners see a single Refresh after the whole block has
			// been decoded.
			RefreshControl();
		}

		/// <summary>
		/// Handshake step that runs from properties set by the last Parsing. Each check lowers the
		/// host's request bit once the PLC has acknowledged it. The trailing comments give the bit
		/// number in word 401.
		/// </summary>
		public void CheckStatus()
        {
			CheckTimeSet(); // 0
            CheckPause(); // 1
            CheckResume(); // 2
            CheckTerminalMessage(); // 3
            CheckTerminalMessageConfirm(); // 4
            CheckTowerLampSet(); // 5
            CheckBuzzerOn(); // 6
            CheckBuzzerOff(); // 7
            CheckPPIDSet(); // 10
        }
        /// <summary>
        /// Writes the inverse of the last parsed heartbeat bit to bit 8. Each call made after a
        /// fresh Parsing therefore flips the bit.
        /// </summary>
        private void CheckHeartBit() => this.WriteInterface(8, !this.TxHeartBit);
        private void CheckTimeSet()
        {
            if (this.RxTimeSetAck && this.TxTimeSet)
            {
                // Write Bit Off
                this.WriteInterface(0, false);
            }
        }
        private void CheckPause()
        {
            if (this.RxPauseAck && this.TxPause)
            {
                // Write Bit Off
                this.WriteInterface(1, false);
            }
        }
        private void CheckResume()
        {
            if (this.RxResumeAck && this.TxResume)
            {
                // Write Bit Off
                this.WriteInterface(2, false);
            }
        }
        private void CheckTerminalMessage()
        {
            if (this.RxTerminalMessageAck && this.TxTerminalMessage)
            {
                // Write Bit Off
                this.WriteInterface(3, false);
            }
        }
        private void CheckTerminalMessageConfirm()
        {
            // Unlike the other checks, here the host's bit 4 follows the PLC's confirm bit. It is
            // raised while the PLC's confirm is up and lowered once the PLC drops it.
            if (!this.RxTerminalMessageConfirm && this.TxTerminalMessageConfirmAck)
            {
                // Write Bit Off
                this.WriteInterface(4, false);
            }
            else if (this.RxTerminalMessageConfirm && !this.TxTerminalMessageConfirmAck)
            {
                // Write Bit On
                this.WriteInterface(4, true);
            }
        }
        private void CheckTowerLampSet()
        {
            if (this.RxTowerLampSetAck && this.TxTowerLampSet)
            {
                // Write Bit Off
                this.WriteInterface(5, false);
            }
        }
        private void CheckBuzzerOn()
        {
            if (this.RxBuzzerOnAck && this.TxBuzzerOn)
            {
                // Write Bit Off
                this.WriteInterface(6, false);
            }
        }
        private void CheckBuzzerOff()
        {
            if (this.RxBuzzerOffAck && this.TxBuzzerOff)
            {
                // Write Bit Off
                this.WriteInterface(7, false);
            }
        }
        private void CheckPPIDSet()
        {
            // The PLC answers the PPID request with either OK or NG.
            if ((this.RxPPIDSetOK || this.RxPPIDSetNG) && this.TxPPIDSet)
            {
                // Write Bit Off
                this.WriteInterface(10, false);
            }
        }

        /// <summary>
        /// Read-modify-write of word 401. It starts from the word as it stood in the last copy of
        /// _memoryMap and changes only the bit selected by the mask. For example, bitOffSet 5 gives
        /// the mask 1&lt;&lt;5 = 0x20, and the other bits are sent with their last parsed values.
        /// </summary>
        private bool WriteInterface(int bitOffSet, bool value)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(_memoryMap.m_cCommType, _memoryMap.m_nDeviceCode, _memoryMap.m_nStartAddr + 401, 1);
            // Seeds the one-word map with the mirrored word, so the request bits not being changed
            // keep their current values.
            Array.Copy(_memoryMap.m_ucMemories, _memoryMap.GetIndex(401), map.m_ucMemories, 0, map.Memories.Length);
            map.SetBit(0, 1 << bitOffSet, value);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }

        /// <summary>
        /// Writes the local clock to words 402 to 407 in the order year, month, day, hour, minute,
        /// second. It does not raise request bit 0.
        /// </summary>
        public bool WriteTime()
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(_memoryMap.m_cCommType, _memoryMap.m_nDeviceCode, _memoryMap.m_nStartAddr + 402, 6);
            var now = DateTime.Now;
            map.SetWord(0, now.Year);
            map.SetWord(1, now.Month);
            map.SetWord(2, now.Day);
            map.SetWord(3, now.Hour);
            map.SetWord(4, now.Minute);
            map.SetWord(5, now.Second);
            return MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }

        /// <summary>
        /// One 41-word write: the TID goes in word 408 and the text in the 40 words from 409. It
        /// does not raise request bit 3.
        /// </summary>
        public bool WriteTerminalMsg(int tId, string msg)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(_memoryMap.m_cCommType, _memoryMap.m_nDeviceCode, _memoryMap.m_nStartAddr + 408, 41);
            map.SetWord(0, tId);
            map.SetString(1, 40, msg);
            return MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }

        /// <summary>
        /// Read-modify-write of the three lamp words 449 to 451. Only the word at index lampType (0
        /// to 2) changes, and the other two lamps are resent as last parsed.
        /// </summary>
        public bool WriteTowerLamp(int lampType, int value)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(_memoryMap.m_cCommType, _memoryMap.m_nDeviceCode, _memoryMap.m_nStartAddr + 449, 3);
            Array.Copy(_memoryMap.m_ucMemories, _memoryMap.GetIndex(449), map.m_ucMemories, 0, map.Memories.Length);
            map.SetWord(lampType, value);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }

        /// <summary>
        /// Writes the EFEM PPID into the 32 words from 468.
        /// </summary>
        public bool WriteEFEMPP(string ppId)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(_memoryMap.m_cCommType, _memoryMap.m_nDeviceCode, _memoryMap.m_nStartAddr + 468, 32);
            map.SetString(0, 32, ppId);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }

        /// <summary>
        /// Writes the PPID into the 32 words from 500, the area Parsing reads back as TxPPID.
        /// </summary>
        public bool WritePPID(string ppId)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(_memoryMap.m_cCommType, _memoryMap.m_nDeviceCode, _memoryMap.m_nStartAddr + 500, 32);
            map.SetString(0, 32, ppId);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }
        /// <summary>
        /// Writes into words 102 to 133, the area Parsing reads as RxPPID. The PPID simulation uses
        /// it to act as the PLC reporting the selected PPID.
        /// </summary>
        public bool WritePPID2(string ppId)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(_memoryMap.m_cCommType, _memoryMap.m_nDeviceCode, _memoryMap.m_nStartAddr + 102, 32);
            map.SetString(0, 32, ppId);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }


        /// <summary>
        /// Stored directly in HostGem's equipment-state SVID rather than in a field. Setting the
        /// current value again neither writes nor marks a change.
        /// </summary>
        public eEqpState RxEqpState
		{
			get { return HostGem.Instance.m_svidEqpState.Data.Value; }
			set { if (HostGem.Instance.m_svidEqpState.Data.Value == value) return;
				HostGem.Instance.m_svidEqpState.Data.Value = value; 
				_rxModified = true; }
		}
		public bool RxIsPuase
		{
			get { return _rxIsPuase; }
			set { if (_rxIsPuase == value) return;
				_rxIsPuase = value; 
				_rxModified = true; }
		}
		public bool[] AlarmStatus
		{
			get { return _alarmStatus; }
		}
		/// <summary>
		/// Only a real change calls ReportPPSelected. Because the field starts as "", the first
		/// non-empty PPID that is parsed is reported.
		/// </summary>
		public string RxPPID
		{
			get { return _rxPPID; }
			set { if (_rxPPID == value) return;
				_rxPPID = value;
				HostGem.Instance.ReportPPSelected();
				_rxModified = true; }
		}
		/// <summary>
		/// This process value and the ones after it are stored directly in HostGem SVIDs, so the
		/// host sees whatever Parsing last decoded. An equal value is skipped and does not mark a
		/// change.
		/// </summary>
		public float MotorSpeed
		{
			get { return HostGem.Instance.m_svidPV_MotorSpeed.Data.Value; }
			set { if (HostGem.Instance.m_svidPV_MotorSpeed.Data.Value == value) return;
				HostGem.Instance.m_svidPV_MotorSpeed.Data.Value = value;
				_rxModified = true; }
		}
		public float MixingTankConcentration
		{
			get { return HostGem.Instance.m_svidDEV01_PV_MixingTank_Concentration.Data.Value; }
			set { if (HostGem.Instance.m_svidDEV01_PV_MixingTank_Concentration.Data.Value == value) return;
				HostGem.Instance.m_svidDEV01_PV_MixingTank_Concentration.Data.Value = value;
				_rxModified = true; }
		}
		public float MixingTankSupplyFlowRate
		{
			get { return HostGem.Instance.m_svidDEV01_PV_MixingTank_SupplyFlowRate.Data.Value; }
			set { if (HostGem.Instance.m_svidDEV01_PV_MixingTank_SupplyFlowRate.Data.Value == value) return;
				HostGem.Instance.m_svidDEV01_PV_MixingTank_SupplyFlowRate.Data.Value = value;
				_rxModified = true; }
		}
		public float MixingTankFlowRate
		{
			get { return HostGem.Instance.m_svidDEV01_PV_MixingTank_FlowRate.Data.Value; }
			set { if (HostGem.Instance.m_svidDEV01_PV_MixingTank_FlowRate.Data.Value == value) return;
				HostGem.Instance.m_svidDEV01_PV_MixingTank_FlowRate.Data.Value = value;
				_rxModified = true; }
		}
		public float StorageTankConductivity
		{
			get { return HostGem.Instance.m_svidDEV01_PV_StorageTank_Conductivity.Data.Value; }
			set { if (HostGem.Instance.m_svidDEV01_PV_StorageTank_Conductivity.Data.Value == value) return;
				HostGem.Instance.m_svidDEV01_PV_StorageTank_Conductivity.Data.Value = value;
				_rxModified = true; }
		}
		public float StorageTankConcentration
		{
			get { return HostGem.Instance.m_svidDEV01_PV_StorageTank_Concentration.Data.Value; }
			set { if (HostGem.Instance.m_svidDEV01_PV_StorageTank_Concentration.Data.Value == value) return;
				HostGem.Instance.m_svidDEV01_PV_StorageTank_Concentration.Data.Value = value;
				_rxModified = true; }
		}
		public float StorageTankTemperature
		{
			get { return HostGem.Instance.m_svidDEV01_PV_StorageTank_Temperature.Data.Value; }
			set { if (HostGem.Instance.m_svidDEV01_PV_StorageTank_Temperature.Data.Value == value) return;
				HostGem.Instance.m_svidDEV01_PV_StorageTank_Temperature.Data.Value = value;
				_rxModified = true; }
		}
		public float Na2CO3TankConcentration
		{
			get { return HostGem.Instance.m_svidDEV01_PV_Na2CO3Tank_Concentration.Data.Value; }
			set { if (HostGem.Instance.m_svidDEV01_PV_Na2CO3Tank_Concentration.Data.Value == value) return;
				HostGem.Instance.m_svidDEV01_PV_Na2CO3Tank_Concentration.Data.Value = value;
				_rxModified = true; }
		}
		public float Na2CO3TankTemperature
		{
			get { return HostGem.Instance.m_svidDEV01_PV_Na2CO3Tank_Temperature.Data.Value; }
			set { if (HostGem.Instance.m_svidDEV01_PV_Na2CO3Tank_Temperature.Data.Value == value) return;
				HostGem.Instance.m_svidDEV01_PV_Na2CO3Tank_Temperature.Data.Value = value;
				_rxModified = true; }
		}
		public float DevelopZoneUpPressure
		{
			get { return HostGem.Instance.m_svidDEV01_PV_DevelopZone_UpPressure.Data.Value; }
			set { if (HostGem.Instance.m_svidDEV01_PV_DevelopZone_UpPressure.Data.Value == value) return;
				HostGem.Instance.m_svidDEV01_PV_DevelopZone_UpPressure.Data.Value = value;
				_rxModified = true; }
		}
		public float DevelopZoneDownPressure
		{
			get { return HostGem.Instance.m_svidDEV01_PV_DevelopZone_DownPressure.Data.Value; }
			set { if (HostGem.Instance.m_svidDEV01_PV_DevelopZone_DownPressure.Data.Value == value) return;
				HostGem.Instance.m_svidDEV01_PV_DevelopZone_DownPressure.Data.Value = value;
				_rxModified = true; }
		}
		public float Temperature
		{
			get { return HostGem.Instance.m_svidAK01_PV_Temperature.Data.Value; }
			set { if (HostGem.Instance.m_svidAK01_PV_Temperature.Data.Value == value) return;
				HostGem.Instance.m_svidAK01_PV_Temperature.Data.Value = value;
				_rxModified = true; }
		}
		/// <summary>
		/// This acknowledge flag and the ones after it set _rxModified, but only when their value
		/// actually flips.
		/// </summary>
		public bool RxTimeSetAck
		{
			get { return _rxTimeSetAck; }
			set { if (_rxTimeSetAck == value) return;
				_rxTimeSetAck = value; 
				_rxModified = true; }
		}
		public bool RxPauseAck
		{
			get { return _rxPauseAck; }
			set { if (_rxPauseAck == value) return;
				_rxPauseAck = value;
				_rxModified = true; }
		}
		public bool RxResumeAck
		{
			get { return _resumeAck; }
			set { if (_resumeAck == value) return;
				_resumeAck = value; 
				_rxModified = true; }
		}
		public bool RxTerminalMessageAck
		{
			get { return _rxTerminalMessageAck; }
			set { if (_rxTerminalMessageAck == value) return;
				_rxTerminalMessageAck = value; 
				_rxModified = true; }
		}
		public bool RxTerminalMessageConfirm
		{
			get { return _rxTerminalMessageConfirm; }
			set { if (_rxTerminalMessageConfirm == value) return;
				_rxTerminalMessageConfirm = value; 
				_rxModified = true; }
		}
		public bool RxTowerLampSetAck
		{
			get { return _rxTowerLampSetAck; }
			set { if (_rxTowerLampSetAck == value) return; 
				_rxTowerLampSetAck = value; 
				_rxModified = true; }
		}
		public bool RxBuzzerOnAck
		{
			get { return _rxBuzzerOnAck; }
			set { if (_rxBuzzerOnAck == value) return;
				_rxBuzzerOnAck = value; 
				_rxModified = true; }
		}
		public bool RxBuzzerOffAck
		{
			get { return _rxBuzzerOffAck; }
			set { if (_rxBuzzerOffAck == value) return;
				_rxBuzzerOffAck = value;
				_rxModified = true; }
		}
		public bool RxPPIDSetOK
		{
			get { return _rxPPIDSetOK; }
			set { if (_rxPPIDSetOK == value) return;
				_rxPPIDSetOK = value;
				_rxModified = true; }
		}
		public bool RxPPIDSetNG
		{
			get { return _rxPPIDSetNG; }
			set { if (_rxPPIDSetNG == value) return;
				_rxPPIDSetNG = value;
				_rxModified = true; }
		}
		/// <summary>
		/// The Tx properties mark _txModified instead. They echo what the host itself last wrote to
		/// the PLC.
		/// </summary>
		public bool TxHeartBit
		{
			get { return _txHeartBit; }
			set { if (_txHeartBit == value) return; 
				_txHeartBit = value; 
				_txModified = true; }
		}
		public bool TxTimeSet
		{
			get { return _txTimeSet; }
			set { if (_txTimeSet == value) return;
				_txTimeSet = value;
				_txModified = true; }
		}
		public bool TxPause
		{
			get { return _txPause; }
			set { if (_txPause == value) return;
				_txPause = value;
				_txModified = true; }
		}
		public bool TxResume
		{
			get { return _txResume; }
			set { if (_txResume == value) return;
				_txResume = value;
				_txModified = true; }
		}
		public bool TxTerminalMessage
		{
			get { return _txTerminalMessage; }
			set { if (_txTerminalMessage == value) return;
				_txTerminalMessage = value;
				_txModified = true; }
		}
		public bool TxTerminalMessageConfirmAck
		{
			get { return _txTerminalMessageConfirmAck; }
			set { if (_txTerminalMessageConfirmAck == value) return;
				_txTerminalMessageConfirmAck = value;
				_txModified = true; }
		}
		public bool TxTowerLampSet
		{
			get { return _txTowerLampSet; }
			set { if (_txTowerLampSet == value) return;
				_txTowerLampSet = value;
				_txModified = true; }
		}
		public bool TxBuzzerOn
		{
			get { return _txBuzzerOn; }
			set { if (_txBuzzerOn == value) return;
				_txBuzzerOn = value;
				_txModified = true; }
		}
		public bool TxBuzzerOff
		{
			get { return _txBuzzerOff; }
			set { if (_txBuzzerOff == value) return;
				_txBuzzerOff = value;
				_txModified = true; }
		}
		public bool TxPPIDSet
		{
			get { return _txPPIDSet; }
			set { if (_txPPIDSet == value) return;
				_txPPIDSet = value;
				_txModified = true; }
		}
		public int TxYear
		{
			get { return _txYear; }
			set { if (_txYear == value) return;
				_txYear = value;
				_txModified = true; }
		}
		public int TxMonth
		{
			get { return _txMonth; }
			set { if (_txMonth == value) return;
				_txMonth = value; 
				_txModified = true; }
		}
		public int TxDay
		{
			get { return _txDay; }
			set { if (_txDay == value) return;
				_txDay = value; 
				_txModified = true; }
		}
		public int TxHour
		{
			get { return _txHour; }
			set { if (_txHour == value) return;
				_txHour = value;
				_txModified = true; }
		}
		public int TxMinute
		{
			get { return _txMinute; }
			set { if (_txMinute == value) return;
				_txMinute = value;
				_txModified = true; }
		}
		public int TxSecond
		{
			get { return _txSecond; }
			set { if (_txSecond == value) return;
				_txSecond = value;
				_txModified = true; }
		}
		public int TxTID
		{
			get { return _txTID; }
			set { if (_txTID == value) return; _txTID = value; _txModified = true; }
		}
		public string TxTerminalMessageText
		{
			get { return _txTerminalMessageText; }
			set { if (_txTerminalMessageText == value) return; _txTerminalMessageText = value; _txModified = true; }
		}
		public int TxGreen
		{
			get { return _txGreen; }
			set { if (_txGreen == value) return; _txGreen = value; _txModified = true; }
		}
		public int TxYellow
		{
			get { return _txYellow; }
			set { if (_txYellow == value) return; _txYellow = value; _txModified = true; }
		}
		public int TxRed
		{
			get { return _txRed; }
			set { if (_txRed == value) return; _txRed = value; _txModified = true; }
		}
		public int TxEFEMSeqNo
		{
			get { return _txEFEMSeqNo; }
			set { if (_txEFEMSeqNo == value) return; _txEFEMSeqNo = value; _txModified = true; }
		}
		public string TxEFEMPPID
		{
			get { return _txEFEMPPID; }
			set { if (_txEFEMPPID == value) return; _txEFEMPPID = value; _txModified = true; }
		}
		public string TxPPID
		{
			get { return _txPPID; }
			set { if (_txPPID == value) return; _txPPID = value; _txModified = true; }
		}
		public float TxMotorSpeed
		{
			get { return _txMotorSpeed; }
			set { if (_txMotorSpeed == value) return; _txMotorSpeed = value; _txModified = true; }
		}
		public float TxDEV01FlowRate
		{
			get { return _txDEV01FlowRate; }
			set { if (_txDEV01FlowRate == value) return; _txDEV01FlowRate = value; _txModified = true; }
		}
		public float TxDEV01StorageTankTemperature
		{
			get { return _txDEV01StorageTankTemperature; }
			set { if (_txDEV01StorageTankTemperature == value) return; _txDEV01StorageTankTemperature = value; _txModified = true; }
		}
		public float TxDEV01Na2CO3TankTemperature
		{
			get { return _txDEV01Na2CO3TankTemperature; }
			set { if (_txDEV01Na2CO3TankTemperature == value) return; _txDEV01Na2CO3TankTemperature = value; _txModified = true; }
		}
		public float TxDEV01MixingTankCleaningCycle
		{
			get { return _txDEV01MixingTankCleaningCycle; }
			set { if (_txDEV01MixingTankCleaningCycle == value) return; _txDEV01MixingTankCleaningCycle = value; _txModified = true; }
		}
		public float TxDEV01StorageTankCleaningCycle
		{
			get { return _txDEV01StorageTankCleaningCycle; }
			set { if (_txDEV01StorageTankCleaningCycle == value) return; _txDEV01StorageTankCleaningCycle = value; _txModified = true; }
		}
		public float TxDEV01Na2CO3TankCleaningCycle
		{
			get { return _txDEV01Na2CO3TankCleaningCycle; }
			set { if (_txDEV01Na2CO3TankCleaningCycle == value) return; _txDEV01Na2CO3TankCleaningCycle = value; _txModified = true; }
		}
		public float TxAK01Temperature
		{
			get { return _txAK01Temperature; }
			set { if (_txAK01Temperature == value) return; _txAK01Temperature = value; _txModified = true; }
		}

		#region StatusMethod
		/// <summary>
		/// offSet must be within 0 to 1599, or the array access throws. Writing the value an entry
		/// already holds leaves the dirty flag untouched.
		/// </summary>
		public void SetAlarmStatus(int offSet, bool isSet)
		{
			if (_alarmStatus[offSet] == isSet) return;
			_alarmStatus[offSet] = isSet;
			_rxModified = true;
		}
		/// <summary>
		/// Scans all 1600 entries on every read.
		/// </summary>
		public int AlarmSetCount
		{
			get { return _alarmStatus.Count(x => x); }
		}
		#endregion

		/// <summary>
		/// Does nothing unless MainSystem.simulationMode is set. Otherwise it plays the PLC's side
		/// of the state, pause/resume and PPID handshakes.
		/// </summary>
		public void Simulation()
        {
            if (!MainSystem.simulationMode) return;
            this.Status();
            this.PPID();


        }
        public void Status()
        {
            // The state code is 4 while the booth reports pause, 2 when any track has RxContain
            // equal to 1, and 1 otherwise. Word 0 is written only when the parsed state differs,
            // which avoids repeating the same write.
            var rxEqpStatus = 1;
            if (MasterPLC.Instance.Booth.RxIsPuase) rxEqpStatus = 4;
            else if (MasterPLC.Instance.Tracks.Exists(x => x.RxContain == 1)) rxEqpStatus = 2;

            if ((int)MasterPLC.Instance.Booth.RxEqpState != rxEqpStatus)
                MasterPLC.Instance.Booth.WriteWord(0, rxEqpStatus);

            // Pause handshake on the PLC's side. While the host requests a pause and no
            // acknowledgement is up, word 1 is set to 1 and acknowledge bit 1 is raised. Once the
            // host drops the request, the acknowledgement is lowered and word 1 stays at 1.
            if (!this.RxPauseAck && this.TxPause)
            {
                this.WriteWord(1, 1);
                this.WriteBit(400, 1, true);
            }
            // Resume mirrors pause. Word 1 goes to 0 and acknowledge bit 2 is raised while the
            // request is up, then lowered after the host drops it.
            if (!this.RxResumeAck && this.TxResume)
            {
                this.WriteWord(1, 0);
                this.WriteBit(400, 2, true);
            }
            if (this.RxPauseAck && !this.TxPause)
            {
                this.WriteWord(1, 1);
                this.WriteBit(400, 1, false);
            }
            if (this.RxResumeAck && !this.TxResume)
            {
                this.WriteWord(1, 0);
                this.WriteBit(400, 2, false);
            }
        }
        /// <summary>
        /// The three steps are checked against the same parsed properties. The OK bit written in
        /// the first step is not seen until the next Parsing, so the third step cannot fire in the
        /// same call.
        /// </summary>
        public void PPID()
        {
            if (this.TxPPIDSet && !this.RxPPIDSetOK && !this.RxPPIDSetNG)
            {
                // Acts as the PLC: it copies the requested PPID into the reported-PPID area at 102
                // and answers with the OK bit, which is bit 10 of word 400.
                this.WritePPID2(this.TxPPID);
                this.WriteBit(400, 10, true);
            }
            if (!this.TxPPIDSet && (this.RxPPIDSetOK || this.RxPPIDSetNG))
            {
                this.WriteBit(400, 10, false);
            }
            // With both the request and an answer up, the requested PPID at 500 is blanked and
            // request bit 10 is lowered. On the next pass the step above then clears the OK bit.
            if (this.TxPPIDSet && (this.RxPPIDSetOK || this.RxPPIDSetNG))
            {
                this.WritePPID("");
                this.WriteInterface(10, false);
            }
        }

        /// <summary>
        /// The same read-modify-write as WriteInterface, but for any word. For example,
        /// WriteBit(400, 10, true) sends word 400 with mask 0x400 set and every other bit as last
        /// parsed.
        /// </summary>
        public bool WriteBit(int offset, int bitOffSet, bool value)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(this._memoryMap.m_cCommType, this._memoryMap.m_nDeviceCode, this._memoryMap.m_nStartAddr + offset, 1);
            Array.Copy(this._memoryMap.m_ucMemories, this._memoryMap.GetIndex(offset), map.m_ucMemories, 0, map.Memories.Length);
            map.SetBit(0, 1 << bitOffSet, value);

            return MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }
        /// <summary>
        /// Writes a single word at the offset. Nothing is copied from the mirror, because the whole
        /// word is replaced.
        /// </summary>
        public bool WriteWord(int offset, int value)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(this._memoryMap.m_cCommType, this._memoryMap.m_nDeviceCode, this._memoryMap.m_nStartAddr + offset, 1);
            map.SetWord(0, value);
            return MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }
        /// <summary>
        /// The write spans one word per character of value, starting at offset, so the number of
        /// words written equals value.Length.
        /// </summary>
        public bool WriteString(int offset, string value)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(this._memoryMap.m_cCommType, this._memoryMap.m_nDeviceCode, this._memoryMap.m_nStartAddr + offset, value.Length);
            map.SetString(0, value.Length, value);
            return MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }
    }
}
