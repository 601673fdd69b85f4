/*
 * Shows one Track's read and write signals in a dialog and lets the operator act on that track.
 * The constructor hides each optional DVID row whose value is null and shrinks the form to match.
 * On load the form subscribes to the track's Refresh event, fills every field once, and
 * unsubscribes when it closes; callbacks from other threads are re-posted to the UI thread. Edits
 * to the four ack fields become Write_Bit commands for the track, and the buttons call track
 * methods or send a scrap request.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CIM
{
    public partial class TrackForm : Form
    {
        public ButtonVertical m_btnTrackID;

        /// <summary>
        /// The track this form mirrors, set once by the constructor and read by every handler; the
        /// constructor reads track.UnitId at once, so a null track throws there.
        /// </summary>
        private Track _track = null;
        public TrackForm(Track track)
        {
            InitializeComponent();

            _track = track;
            m_btnTrackID.Text = track.UnitId;

            int hiddenCount = 0;
            if (track.DvidMotorSpeed == null) { hiddenCount++; rxMotorSpeed.Visible = false; }
            if (track.DvidProcessingTime == null) { hiddenCount++; rxProcTime.Visible = false; }
            if (track.DvidLiquidTemp == null) { hiddenCount++; rxLTemp.Visible = false; }
            if (track.DvidLiquidFlowRate == null) { hiddenCount++; rxLFlow.Visible = false; }
            if (track.DvidLiquidConcentration == null) { hiddenCount++; rxLConcentration.Visible = false; }
            if (track.DvidAquaPress == null) { hiddenCount++; rxAquaPress.Visible = false; }
            if (track.DvidUpPress == null) { hiddenCount++; rxUpPress.Visible = false; }
            if (track.DvidLowPress == null) { hiddenCount++; rxLowPress.Visible = false; }
            if (track.DvidOutAirCurtainUpPress == null) { hiddenCount++; rxOutUpPress.Visible = false; }
            if (track.DvidOutAirCurtainLowPress == null) { hiddenCount++; rxOutLowPress.Visible = false; }
            if (track.DvidTemp == null) { hiddenCount++; rxTemp.Visible = false; }

            // The flow panel places two 210-wide rows side by side, each 28 pixels tall (25 height
            // plus 3 margin), so the form shrinks one row per pair of hidden controls; integer
            // division ignores an odd one, e.g. 3 hidden gives 3 / 2 * 28 = 28 pixels.
            Height -= hiddenCount / 2 * 28;
        }

        private void TrackForm_Load(object sender, EventArgs e)
        {
            // Removing the handler on FormClosed stops the track from calling into a closed form;
            // the direct call fills the fields before the first event arrives.
            _track.Refresh += Track_Refresh;
            FormClosed += (s, a) => _track.Refresh -= Track_Refresh;
            Track_Refresh(_track);

            txGlassLocOccAck.EditValue += Tx_EditValue;
            txGlassLocUnoccAck.EditValue += Tx_EditValue;
            txModuleStartAck.EditValue += Tx_EditValue;
            txModuleEndAck.EditValue += Tx_EditValue;
        }

        private void Tx_EditValue(ValueCtl ctl, string value)
        {
            try
            {
                // Tag holds the bit offset set in the designer, "0" for Glass Loc Occ Ack through
                // "3" for Module End Ack; a Tag or value that fails to convert lands in the catch
                // and is shown instead of sending a command.
                int offset = Lib.ConvertValue<int>(ctl.Tag);
                bool onOff = Lib.ConvertValue<bool>(value);

                Command command = new Command(CommandType.Write_Bit);
                command.Values["Offset"] = offset;
                command.Values["Value"] = onOff;
                _track.AddCommand(command);
            }
            catch (Exception err)
            {
                MessageBox.Show("Edit fail.\r\n\r\nMessage - " + err);
            }
        }

        private void Track_Refresh(Track track)
        {
            // Refresh can be raised off the UI thread; BeginInvoke re-posts the same call
            // asynchronously and this call returns without touching controls.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Track>(Track_Refresh), track);
                return;
            }

            rxGlassId.Value = track.RxGlassId;
            rxPPID.Value = track.RxPPID;
            rxPortId.Value = track.RxPortId.ToString();
            rxCarrierId.Value = track.RxCarrierId;
            rxLotId.Value = track.RxLotId;
            rxSlotNo.Value = track.RxSlotNo.ToString();
            RxMappedGlassCount.Value = track.RxMappedGlassCount.ToString();
            RxThisGlassOrder.Value = track.RxThisGlassOrder.ToString();
            RxUsage.Value = track.RxUsage.ToString();
            RxProcessState.Value = track.RxProcessState.ToString();
            RxFlipInfo.Value = track.RxFlipInfo.ToString();
            // Only a mode of 1 shows Auto; any other value shows Manual.
            rxMode.Value = track.RxMode == 1 ? "Auto" : "Manual";
            rxContain.Value = track.contain ? "ON" : "OFF";
            rxErrorCode.Value = track.RxErrorCode.ToString();
               
   
            // SetCtlValue skips a null DVID, so such a control keeps its previous text; these are
            // also the rows the constructor hid.
            SetCtlValue(rxMotorSpeed, track.DvidMotorSpeed);
            SetCtlValue(rxProcTime, track.DvidProcessingTime);
            SetCtlValue(rxLTemp, track.DvidLiquidTemp);
            SetCtlValue(rxLFlow, track.DvidLiquidFlowRate);
            SetCtlValue(rxLConcentration, track.DvidLiquidConcentration);
            SetCtlValue(rxAquaPress, track.DvidAquaPress);
            SetCtlValue(rxUpPress, track.DvidUpPress);
            SetCtlValue(rxLowPress, track.DvidLowPress);
            SetCtlValue(rxOutUpPress, track.DvidOutAirCurtainUpPress);
            SetCtlValue(rxOutLowPress, track.DvidOutAirCurtainLowPress);
            SetCtlValue(rxTemp, track.DvidTemp);
                
            
            
        
            rxGlassLocOcc.Value = track.RxGlassLocOcc ? "ON" : "OFF";
            rxGlassLocUnocc.Value = track.RxGlassLocUnocc ? "ON" : "OFF";
            rxModuleStart.Value = track.RxModuleStart ? "ON" : "OFF";
            rxModuleEnd.Value = track.RxModuleEnd ? "ON" : "OFF";
            
            txGlassLocOccAck.Value = track.TxGlassLocOccAck ? "ON" : "OFF";
            txGlassLocUnoccAck.Value = track.TxGlassLocUnoccAck ? "ON" : "OFF";
            txModuleStartAck.Value = track.TxModuleStartAck ? "ON" : "OFF";
            txModuleEndAck.Value = track.TxModuleEndAck ? "ON" : "OFF";
            
            lblTrackStep.Text = track.trackSetp.ToString();
       }

        private void SetCtlValue(ValueCtl ctl, string value)
        {
            if (value == null) return;
            ctl.Value = value;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnTrackInit_Click(object sender, EventArgs e)
        {
            _track.ReserveTrackInit();
        }

        private void btnTracking_Click(object sender, EventArgs e)
        {
            _track.Tracking();
        }

        private void btnContain_Click(object sender, EventArgs e)
        {
            // Toggles containment: writes 0 when contain is currently on and 1 when it is off.
            _track.WrtieContain(_track.contain ? 0 : 1);
        }

        private void btnScrap_Click(object sender, EventArgs e)
        {
            // When contain is on the glass ID check is skipped; otherwise an empty glass ID stops
            // the scrap before the confirmation prompt.
            if (_track.contain)
            { }
            else if (string.IsNullOrEmpty( _track.RxGlassId))
            {
                MessageBox.Show("Scrap Fail.. CarrierID is not exist.");
                return;
            }

            if (MessageBox.Show(string.Format("Do you want to scrap galss [{0}]?", _track.RxGlassId), "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            GlassScrapNotifyReqItem item = new GlassScrapNotifyReqItem();

            item.GLASS_INFO = new GlassScrapNotifyReqItem.GlassInfo()
            {
                CARRIER_ID = _track.RxCarrierId,
                PORT_ID = _track.RxPortId,
                LOT_ID = _track.RxLotId,
                GLASS_ID = _track.RxGlassId,
                SLOT_NO = _track.RxSlotNo,
                THIS_GLASSORDER = _track.RxThisGlassOrder,
            };

            // The scrap request goes to the EFEM socket first, then completion is reported to the
            // host with the same track.
            MasterPLC.Instance.EFEMSocket.SendGlassScrapNotifyRequest(item);
            HostGem.Instance.ReportGlassScrapComplete(_track);

            // In simulation mode other than CIMAuto the track init is reserved right after the
            // scrap.
            if (MainSystem.simulationMode && !(MainSystem.simulationModeType == (int)MainSystem.SimulationModeType.CIMAuto))
                _track.ReserveTrackInit();
        }

        private void btnAlarm_Click(object sender, EventArgs e)
        {

        }
    }
}
