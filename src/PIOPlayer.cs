using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZaionIO;

namespace CIM
{
    public class SVItem
    {
        public int SVID;
        public string SVName;
        public int DivideValue;

        public SVItem(int svid, string svName, int dvideValue)
        {
            this.SVID = svid;
            this.SVName = svName;
            this.DivideValue = dvideValue;
        }

        public void SetVaule()
        {
        }
    }

    /// <summary>
    /// Mirror of the work-order area in the master PLC memory map: a header at word offsets 0 to 96
    /// and twenty glass blocks from offset 100.
    /// </summary>
    public class WorkOrder
	{
		public event Action<WorkOrder> Refresh;
		public bool _modified = false;
		/// <summary>
		/// Raises Refresh at most once per detected change and clears the flag first, so a handler
		/// that triggers another parse does not fire again for the same data.
		/// </summary>
		public void RefreshControl()
		{
            if (!_modified) return;
            _modified = false;
            this.Refresh?.Invoke(this);
        }
        public void InitWorkOrder()
        {
            DataRow workOrderRow = DataBase.Instance.Select("WorkOrder", "", "")?.FirstOrDefault();
            if (workOrderRow == null) throw new Exception("Not Exists WorkOrder Table Row");
            int memType = ParamUtil.Nvl(workOrderRow["MemType"], 0);
            int address = ParamUtil.Nvl(workOrderRow["Address"], 0);
            // Maps 700 words from the configured address, enough for the header and twenty 30-word
            // glass blocks ending at 100 + 20 * 30 = 700.
            this._memoryMap.InitToWordMap(0, memType, address, 700);
            MasterPLC.Instance.MemoryMapCollection.AddMemoryMap(this._memoryMap);

            // Slots are numbered 1 to 20 to match the base-address formula in WorkOrderGlassItem.
            for (int i = 1; i <= 20; i++)
            {
                WorkOrderGlassItem glass = new WorkOrderGlassItem(this, i);
                listGlass.Add(glass);
            }

        }

        protected bool ExcuteCommand(Command cmd)
        {
            return false;
        }

        /// <summary>
        /// The glass count word and the work ID are compared; the rest of the header and all glass
        /// blocks are re-read when either changes, so a new order with the same count is read too.
        /// </summary>
        public void Parsing()
        {
            this.MappedGlassCount = this._memoryMap.GetWord(0);
            if (WorkID != this._memoryMap.GetString(1, 16)) this._modified = true;

            if (this._modified)
            {
                // String fields take word lengths: IDs span 16 words, Usage 10 and PPID 20, so
                // each next offset is the previous one plus its length.
                WorkID = this._memoryMap.GetString(1, 16);
                LotID = this._memoryMap.GetString(17, 16);
                TrayID = this._memoryMap.GetString(33, 16);
                PortID = this._memoryMap.GetWord(49);
                EFEMCarrierID = this._memoryMap.GetString(50, 16);
                EFEMPortID = this._memoryMap.GetWord(66);
                Usage = this._memoryMap.GetString(67, 10);
                PPID = this._memoryMap.GetString(77, 20);
                listGlass.ForEach(x => x.Parsing(this._memoryMap));
            }

            this.RefreshControl();
        }

        public ZaionIO.MemoryMap _memoryMap = new ZaionIO.MemoryMap();


        public int _mappedGlassCount = 0;

        /// <summary>
        /// The setter marks the order modified only on a real change, which, like a new work ID,
        /// gates the full re-read in Parsing.
        /// </summary>
        public int MappedGlassCount 
        { 
            get => _mappedGlassCount;
            set
            {
                if(_mappedGlassCount != value)
                {
                    _mappedGlassCount = value;
                    _modified = true;
                }
            }
        }

        public List<WorkOrderGlassItem> listGlass = new List<WorkOrderGlassItem>();
        public string WorkID = "";
        public string LotID = "";
        public string TrayID = "";
        public int    PortID = 0;
        public string EFEMCarrierID = "";
        public int    EFEMPortID = 0;
        public string Usage ="";
        public string PPID = "";

    }
    public class WorkOrderGlassItem
    {
        public string HostGlassID = "";
        public int    IndexNo;
        public int    _baseAddress;
        public int    HostSlotNo;
        public string ManualInsp = "";
        public int    EFEMSlotNo;
        public int    ProcessState;
        public string FlipInfo = "";

        private WorkOrder _workOrder;
        public WorkOrderGlassItem(WorkOrder workOrder, int indexNo)
        {
            this._workOrder = workOrder;
            this.IndexNo = indexNo;
            // Each glass has a 30-word block starting at word 100; slot 1 starts at 100 and slot
            // 20 at 100 + 19 * 30 = 670.
            this._baseAddress = 100 + (indexNo - 1) * 30;
        }

        /// <summary>
        /// Offsets are relative to the map start and must stay within the 30-word block; the fields
        /// used end at base + 23.
        /// </summary>
        public void Parsing(MemoryMap map)
        {
            HostGlassID = map.GetString(_baseAddress, 16);
            HostSlotNo = map.GetWord(_baseAddress + 16);
            EFEMSlotNo = map.GetWord(_baseAddress + 17);
            ManualInsp = map.GetString(_baseAddress + 18, 1);
            ProcessState = map.GetWord(_baseAddress + 19);
            FlipInfo = map.GetString(_baseAddress + 20, 4);
        }
    }
    /// <summary>
    /// 1. MASTER PLC의 Memory Edit/Update를 통하여 Host에 Glass 투입을 알린다.
    /// 2. Host는 Glass 정보를 수신 및 검증 후 MASTER PLC에 Glass 하역 시작을 알린다.
    /// 3. MASTER PLC는 Host의 요청을 허락하면 1 Glass의 인터락이 완료되며 Host는 Glass에 대한 Multi Tact Data 수집을 시작한다.
    /// 4. PLC가 Host에게 투입에 앞서 준비사항을 보고하고 설비의 RECIPE정보를 전송한다.(변경된 정보만 있으면 됨)
    /// </summary>
    public enum PIOStep_OP01_Unload
	{
		None,
        GlassDataReport,
        GlassDataReportOn,
        ReqOn,
		EnableOn,
		InterlockOffCheck,
        RobotBusyCheck,
        CompleteOnCheck,
        CompleteConfirmOn,
        CompleteOffCheck,
        CompleteConfirmOff,
        RobotBusyOffCheck,
        InterlockOnCheck,
        EnableOff,
        Completed
	}
}
