/*
 * A dockable form lists a WorkOrder's PLC memory fields in a grid, one row per field with its word
 * address and current value. On load it subscribes to the order's Refresh event and rebuilds the
 * whole table each time the event fires, switching to the UI thread when needed. HideOnClose makes
 * closing hide the form instead of disposing it.
 */
using Semi.Gem.Item;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace CIM
{
	public partial class WorkOrderForm : DockContent
    {
        private DataTable dtDVID;
        private DataTable dtWorkOrder;

        private WorkOrder _workOrder = null;
        private Timer timerRefresh = new Timer();
        public WorkOrderForm(WorkOrder workOrder)
        {
            _workOrder = workOrder;
            // InitializeComponent must come first, because InitTabWorkOrder binds and sizes
            // gridWorkOrder, which it creates.
            InitializeComponent();
            InitTabWorkOrder();
            this.HideOnClose = true;
            this.Text = "WorkOrder";
        }
        private void WorkOrderForm_Load(object sender, EventArgs e)
        {
            // Subscribing in Load rather than in the constructor means no refresh reaches the grid
            // before the form's handle exists.
            _workOrder.Refresh += WorkOrder_Refresh;
            LoadData();
        }
        private void WorkOrder_Refresh(WorkOrder workOrder)
        {
            // When Refresh is raised on another thread, the handler reposts itself through
            // BeginInvoke and returns, so LoadData touches the grid only on its owning thread;
            // BeginInvoke does not block the raising thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<WorkOrder>(WorkOrder_Refresh), new object[] { workOrder });
                return;
            }
            LoadData();
        }
        private void TimerRefreshForm(object myObject, EventArgs myEventArgs)
        {
            LoadData();
        }
        private void InitTabDVID()
        {
        }
        private void InitTabWorkOrder()
        {
            // The column names must match the keys used in AddWorkOrderRow, and the width indexes
            // 0 to 3 follow the order in which the columns are added here.
            dtWorkOrder = new DataTable("WorkOrder");
            dtWorkOrder.Columns.Add("NO", typeof(string));
            dtWorkOrder.Columns.Add("Address", typeof(int));
            dtWorkOrder.Columns.Add("Name", typeof(string));
            dtWorkOrder.Columns.Add("Value", typeof(string));
            gridWorkOrder.DataSource = dtWorkOrder;
            gridWorkOrder.Columns[0].Width = 50;
            gridWorkOrder.Columns[1].Width = 100;
            gridWorkOrder.Columns[2].Width = 200;
            gridWorkOrder.Columns[3].Width = 200;
        }
        private void LoadData()
        {
            LoadWorkOrder();
        }

        private void LoadVID(DataTable dt, bool bIsDVID)
        {
            // Variables are deduplicated by ID, keeping the first occurrence, then filtered to
            // DVIDs or SVIDs according to bIsDVID; surviving rows are numbered from 1.
            dt.Rows.Clear();

            int nNo = 0;

            List<GemVar> listVid = new List<GemVar>();
            foreach (GemVar item in HostGem.Instance.m_listGemVID)
            {
                if (listVid.FindAll(x => x.ID.Value == item.ID.Value).Count == 0) listVid.Add(item);
            }
            foreach (GemVar item in listVid)
            {
                if (bIsDVID)
                {
                    if (!item.IsDVID)
                        continue;
                }
                else
                {
                    if (!item.IsSVID)
                        continue;
                }

                DataRow row = dt.NewRow();

                var valueType = item.GetValue().PreferredType;
                row["NO"] = ++nNo;
                row["VID"] = item.IsSVID ? "SVID" : "DVID";
                row["ID"] = item.ID.Value;
                row["Name"] = item.Name.Value;
                row["DataType"] = valueType;
                dt.Rows.Add(row);
            }
        }
        private void LoadWorkOrder()
        {
            // The table is cleared and rebuilt in full. It holds 9 header rows plus 6 rows per
            // glass, so with the 20 glass items InitWorkOrder creates it has 9 + 120 = 129 rows.
            dtWorkOrder.Rows.Clear();

            // Each address is the map's start address plus the same word offset WorkOrder.Parsing
            // reads; for example, LotID is read at offset 17, so it shows at start + 17.
            AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr, "MappedGlassCount", _workOrder.MappedGlassCount.ToString());


            AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + 1, "WorkID", _workOrder.WorkID);
            AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + 17, "LotID", _workOrder.LotID);
            AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + 33, "TrayID", _workOrder.TrayID);
            AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + 49, "PortID", _workOrder.PortID.ToString());
            AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + 50, "EFEMCarrierID", _workOrder.EFEMCarrierID);
            AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + 66, "EFEMPortID", _workOrder.EFEMPortID.ToString());
            AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + 67, "Usage", _workOrder.Usage);
            AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + 77, "PPID", _workOrder.PPID);

            foreach (WorkOrderGlassItem item in _workOrder.listGlass)
            {
                // _baseAddress is 100 + (IndexNo - 1) * 30, so glass 2's HostGlassID shows at
                // start + 130 and its FlipInfo at start + 150. Only the first row of each glass
                // carries the index in NO, which visually groups its six rows.
                AddWorkOrderRow(item.IndexNo.ToString(), _workOrder._memoryMap.m_nStartAddr + item._baseAddress, "HostGlassID", item.HostGlassID);
                AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + item._baseAddress + 16, "HostSlotNo", item.HostSlotNo.ToString());
                AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + item._baseAddress + 17, "EFEMSlotNo", item.EFEMSlotNo.ToString());
                AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + item._baseAddress + 18, "ManualInsp", item.ManualInsp);
                AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + item._baseAddress + 19, "ProcessState", item.ProcessState.ToString());
                AddWorkOrderRow("", _workOrder._memoryMap.m_nStartAddr + item._baseAddress + 20, "FlipInfo", item.FlipInfo);

            }
        }
        private void AddWorkOrderRow(string no, int address, string name, string value)
        {
            DataRow row = dtWorkOrder.NewRow();
            row["NO"] = no;
            row["Address"] = address;
            row["Name"] = name;
            row["Value"] = value;
            dtWorkOrder.Rows.Add(row);
        }
    }
}
