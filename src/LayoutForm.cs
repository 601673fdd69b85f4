/*
 * Runs a test and monitoring panel for the IP01 load and OP unload handshake signals held by the
 * MasterPLC singleton. Once the form loads, a one-second timer copies each signal and both step
 * counters into the ValueCtl rows and text boxes. Clicking a signal row, or its matching button,
 * writes the inverse of that signal's current value back through WritePIO. Other buttons queue
 * Command objects on Tracks[0] or the Booth, send fixed or collected messages over the EFEM
 * socket, and create, update or delete recipes. Public properties expose the live checked state of
 * the panel's checkboxes and the PIO stop number.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CIM
{
    public partial class LayoutForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public ToolTip LayoutToolTip { get; private set; } = new ToolTip();
        /// <summary>
        /// Declared through System.Windows.Forms, so ticks arrive on the UI thread and
        /// TimerRefreshForm can set control text without marshalling.
        /// </summary>
        Timer timerRefresh = new Timer();
        /// <summary>
        /// DoubleBuffered reduces flicker when every row repaints on each tick. HideOnClose makes
        /// closing the dock tab hide the form instead of disposing it, so the timer and the
        /// checkbox state survive a close and reopen.
        /// </summary>
        public LayoutForm()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.TabText = "Main Layout";
            this.HideOnClose = true;
        }

        private void LayoutForm_Load(object sender, EventArgs e)
        {
            // The timer starts here rather than in the constructor, so no tick touches the
            // controls before the form is loaded.
            timerRefresh.Interval = 1000;
            timerRefresh.Tick += TimerRefreshForm;
            timerRefresh.Start();
            // This adds a second Click subscriber to TxIP_Auto after the designer's
            // TxIP_Auto_Load. Both handlers run on each click, in subscription order.
            TxIP_Auto.Click += Tx_Click;
        }
        private void Tx_Click(object sender, EventArgs e)
        {
        }

        private void Tx_EditValue(ValueCtl ctl, string value)
        {
        }
        /// <summary>
        /// The method returns at once while RefreshPIO is unchecked, which freezes the shown
        /// values. It does not stop writes: the toggle handlers read MasterPLC directly, not the
        /// displayed text. Each value is shown as its ToString text, for example "True" or "False"
        /// for a bool.
        /// </summary>
        private void TimerRefreshForm(object myObject, EventArgs myEventArgs)
        {
            if (!RefreshPIO) return;

            txtIPLoadStep.Text = MasterPLC.Instance._pioLoadStep.ToString();
            TxIP_Auto.Value = MasterPLC.Instance.TxIP01_Auto.ToString();
            TxIP_LoadEnable.Value = MasterPLC.Instance.TxIP01_LoadEnable.ToString();
            TxIP_GlassDataRequest.Value = MasterPLC.Instance.TxIP01_GlassDataRequest.ToString();
            TxIP_LoadRequest.Value = MasterPLC.Instance.TxIP01_LoadRequest.ToString();
            TxIP_LoadCompleteConfirm.Value = MasterPLC.Instance.TxIP01_LoadCompleteConfirm.ToString();
            RxIP_Auto.Value = MasterPLC.Instance.RxIP01_Auto.ToString();
            RxIP_LoadInterlockCheck.Value = MasterPLC.Instance.RxIP01_LoadInterlockCheck.ToString();
            RxIP_GlassDataReport.Value = MasterPLC.Instance.RxIP01_GlassDataReport.ToString();
            RxIP_RobotBusy.Value = MasterPLC.Instance.RxIP01_RobotBusy.ToString();
            RxIP_LoadComplete.Value = MasterPLC.Instance.RxIP01_LoadComplete.ToString();

            txtOPUnloadStep.Text = MasterPLC.Instance._pioUnloadStep.ToString();
            TxOP_Auto.Value = MasterPLC.Instance.TxOP_Auto.ToString();
            TxOP_UnloadEnable.Value = MasterPLC.Instance.TxOP_UnloadEnable.ToString();
            TxOP_GlassDataReport.Value = MasterPLC.Instance.TxOP_GlassDataReport.ToString();
            TxOP_UnloadRequest.Value = MasterPLC.Instance.TxOP_UnloadRequest.ToString();
            TxOP_UnloadCompleteConfirm.Value = MasterPLC.Instance.TxOP_UnloadCompleteConfirm.ToString();
            RxOP_Auto.Value = MasterPLC.Instance.RxOP_Auto.ToString();
            RxOP_UnloadInterlockCheck.Value = MasterPLC.Instance.RxOP_UnloadInterlockCheck.ToString();
            RxOP_RobotBusy.Value = MasterPLC.Instance.RxOP_RobotBusy.ToString();
            RxOP_UnloadComplete.Value = MasterPLC.Instance.RxOP_UnloadComplete.ToString();
        }

        /// <summary>
        /// Queues a simulation carrier load on the first track only. The command runs whenever that
        /// track processes its queue, not inside this handler.
        /// </summary>
        private void btnIP01LoadCarrier_Click(object sender, EventArgs e)
        {
            Command item = new Command(CommandType.Simul_IP01LoadCarrier);
            MasterPLC.Instance.Tracks[0].AddCommand(item);
        }

        private void btnPortInit_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.SimulPortInit();
        }
        /// <summary>
        /// Each of these properties reads the checkbox at call time and caches nothing.
        /// chbRefreshPIO is checked by default in the designer, so the display refreshes from the
        /// start.
        /// </summary>
        public bool RefreshPIO { get { return chbRefreshPIO.Checked; } }
        private void chbRefreshPIO_CheckedChanged(object sender, EventArgs e)
        {
        }
        public bool buttonPIO { get { return chbButtonPIO.Checked; } }
        /// <summary>
        /// Every toggle handler has the form WritePIO(group, bit, !current). The IP01 signals use
        /// group 0 and the OP signals use group 2. Bits 0 to 4 follow the order Auto, Enable,
        /// GlassData, Request, CompleteConfirm. For example, if TxIP01_LoadEnable is false, a click
        /// writes true to group 0, bit 1.
        /// </summary>
        private void TxIP_Auto_Load(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(0, 0, !MasterPLC.Instance.TxIP01_Auto);
        }

        private void TxIP_LoadEnable_Load(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(0, 1, !MasterPLC.Instance.TxIP01_LoadEnable);
        }

        private void TxIP_GlassDataRequest_Load(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(0, 2, !MasterPLC.Instance.TxIP01_GlassDataRequest);
        }

        private void TxIP_LoadRequest_Load(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(0, 3, !MasterPLC.Instance.TxIP01_LoadRequest);
        }

        private void TxIP_LoadCompleteConfirm_Load(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(0, 4, !MasterPLC.Instance.TxIP01_LoadCompleteConfirm);
        }

        private void TxOP_Auto_Load(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(2, 0, !MasterPLC.Instance.TxOP_Auto);
        }

        private void TxOP_UnloadEnable_Load(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(2, 1, !MasterPLC.Instance.TxOP_UnloadEnable);
        }

        private void TxOP_GlassDataReport_Load(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(2, 2, !MasterPLC.Instance.TxOP_GlassDataReport);
        }

        private void TxOP_UnloadRequest_Load(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(2, 3, !MasterPLC.Instance.TxOP_UnloadRequest);
        }

        private void TxOP_UnloadCompleteConfirm_Load(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(2, 4, !MasterPLC.Instance.TxOP_UnloadCompleteConfirm);
        }

        /// <summary>
        /// The button handlers repeat the row-click writes with the same group and bit pairs.
        /// Either control flips the same signal, so clicking both flips it twice.
        /// </summary>
        private void btnTxOP_Auto_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(2, 0, !MasterPLC.Instance.TxOP_Auto);
        }

        private void btnTxIP_Auto_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(0, 0, !MasterPLC.Instance.TxIP01_Auto);
        }

        private void btnTxIP_LoadEnable_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(0, 1, !MasterPLC.Instance.TxIP01_LoadEnable);
        }

        private void btnTxOP_UnloadRequest_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(2, 3, !MasterPLC.Instance.TxOP_UnloadRequest);
        }

        private void btnTxOP_UnloadCompleteConfirm_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(2, 4, !MasterPLC.Instance.TxOP_UnloadCompleteConfirm);
        }

        private void btnTxOP_GlassDataReport_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(2, 2, !MasterPLC.Instance.TxOP_GlassDataReport);
        }

        private void btnTxOP_UnloadEnable_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(2, 1, !MasterPLC.Instance.TxOP_UnloadEnable);
        }

        private void btnTxIP_LoadCompleteConfirm_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(0, 4, !MasterPLC.Instance.TxIP01_LoadCompleteConfirm);
        }

        private void btnTxIP_LoadRequest_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(0, 3, !MasterPLC.Instance.TxIP01_LoadRequest);
        }

        private void btnTxIP_GlassDataRequest_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.WritePIO(0, 2, !MasterPLC.Instance.TxIP01_GlassDataRequest);
        }
        
        /// <summary>
        /// Resends the socket's last received item as-is. No new report is built.
        /// </summary>
        private void btnSendGlassData_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.EFEMSocket.SendGlassDataReportRequest(MasterPLC.Instance.EFEMSocket.recvItem);
        }

        /// <summary>
        /// Sends a scrap notification built entirely from fixed literal values; no input from the
        /// form is used.
        /// </summary>
        private void btnSendGlassScrap_Click(object sender, EventArgs e)
        {
            GlassScrapNotifyReqItem item = new GlassScrapNotifyReqItem();
            item.GLASS_INFO = new GlassScrapNotifyReqItem.GlassInfo()
            {
                CARRIER_ID = "CARRIER_ID-1",
                PORT_ID = 2,
                LOT_ID = "",
                GLASS_ID = "GlassID-1",
                SLOT_NO = 1,
                THIS_GLASSORDER = 1,
            };
            MasterPLC.Instance.EFEMSocket.SendGlassScrapNotifyRequest(item);
        }

        /// <summary>
        /// Builds the list from every recipe currently held by RecipeManager, keeping PPID and
        /// Explanation in recipe order. With no recipes, nothing is added before sending.
        /// </summary>
        private void btnSendPPID_Click(object sender, EventArgs e)
        {
            PPListResponesItem item = new PPListResponesItem();
            foreach (var recipe in RecipeManager.Instance.Recipes)
            {
                item.PPLIST.Add(new PPListResponesItem.PPList()
                {
                    PPID = recipe.PPID,
                    EXPLANATION = recipe.Explanation,
                });
            }
            MasterPLC.Instance.EFEMSocket.SendPPListRespones(item);
        }

        private void btnSendEqpStateInfo_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.EFEMSocket.SendEqpStateInfo(true, 1, "alarm-1");
        }

        /// <summary>
        /// The PIO initialisation runs first, then an EFEMPP command with SEQNO 0 and an empty PPID
        /// is queued on the Booth.
        /// </summary>
        private void btnEFEMPIOInit_Click(object sender, EventArgs e)
        {
            MasterPLC.Instance.EFEMPIOInit();

            Command item = new Command(CommandType.EFEMPP);
            item.Values["SEQNO"] = 0;
            item.Values["PPID"] = "";
            MasterPLC.Instance.Booth.AddCommand(item);
        }

        /// <summary>
        /// Three guards share one message. The PPID box must be non-empty, no track may hold a
        /// received glass ID, and the PPID must match a stored recipe by exact, case-sensitive
        /// string equality. Only when all three pass is a PPSelect command queued on the Booth.
        /// With the default text "TEST-1", a recipe with exactly that PPID is needed.
        /// </summary>
        private void btnPPIDSelect_Click(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(txtPPID.Text))
            {
                MessageBox.Show("PPID Abnormal");
                return;
            }
            if (MasterPLC.Instance.Tracks.Exists(x => string.IsNullOrEmpty(x.RxGlassId)== false))
            {
                MessageBox.Show("PPID Abnormal");
                return;
            }
            if(RecipeManager.Instance.Recipes.Exists(x => x.PPID ==txtPPID.Text) == false)
            {
                MessageBox.Show("PPID Abnormal");
                return;
            }

            Command cmd = new Command(CommandType.PPSelect);
            cmd.Values["PPID"] = txtPPID.Text;
            MasterPLC.Instance.Booth.AddCommand(cmd);
        }

        private void btnTrackingDataDelete_Click(object sender, EventArgs e)
        {
            // Initialises tracking data on the first track only, passing false.
            MasterPLC.Instance.Tracks[0].WriteTrackInit(false);
        }
        public bool TrackingDisable { get { return chbTrackingDisable.Checked; } }
        public bool IP01Disable { get { return chbIP01disable.Checked; } }
        public bool OP01Disable { get { return chbOP01disable.Checked; } }

        private void btnIP01ContainStep_Click(object sender, EventArgs e)
        {
            // Sets the first track's step field directly, bypassing the command queue.
            MasterPLC.Instance.Tracks[0].trackSetp = Track.eTrackStep.containOn;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Each click flips the alarm's set state: off to on, then on to off.
            MainSystem.alarm.IsSet = !MainSystem.alarm.IsSet;
        }

        private void btnPPIDDel_Click(object sender, EventArgs e)
        {
            try
            {
                // An unknown PPID, the selected recipe or a failure inside the delete is told to
                // the operator.
                Recipe recipe = RecipeManager.Instance.SearchRecipe(txtChangePPID.Text);
                // A false return shows a plain failure message, while an exception shows its
                // message text through the catch below.
                if (!recipe.DeleteRecipe())
                    MessageBox.Show("PPID Delete fail.");

            }
            catch (Exception ex)
            {
                MessageBox.Show("PPID Delete fail.\r\n\r\nMessage - " + ex.Message);
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // The recipe is built from the typed PPID alone. A failure while inserting is told
                // to the operator.
                Recipe recipe = new Recipe(txtChangePPID.Text);
                recipe.InsertRecipe();

            }
            catch (Exception ex)
            {
                MessageBox.Show("PPID Create fail.\r\n\r\nMessage - " + ex.Message);
            }
        }

        private void btnPPIDModify_Click(object sender, EventArgs e)
        {
            try
            {
                // The recipe is a new object built from the typed PPID, not one fetched from
                // RecipeManager, and UpdateRecipe is called on that object.
                Recipe recipe = new Recipe(txtChangePPID.Text);
                recipe.DEV01_MixingTankCleaningCycle = 23;
                recipe.DEV01_MixingTankCleaningCycle = 22;
                recipe.UpdateRecipe();
            }
            catch (Exception ex)
            {
                MessageBox.Show("PPID Modify fail.\r\n\r\nMessage - " + ex.Message);
            }
        }
        public bool eablePIO { get { return chbEnablePIO.Checked; } }

        /// <summary>
        /// Parses the PIO stop text on every read. The default "0" gives 0. Non-numeric text throws
        /// FormatException, and a number outside the Int16 range throws OverflowException, in the
        /// caller.
        /// </summary>
        public int eableNo { get { return Convert.ToInt16(txtPIOStop.Text); } }
    }
}
