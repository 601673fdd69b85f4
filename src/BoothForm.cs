/*
 * Shows a live view of one Booth's received and sent values in a dialog, and can turn an edit into
 * a bit-write command for that booth. The constructor stores the booth and labels the header with
 * its UnitId. Load subscribes to the booth's Refresh event and fills every field once. Each later
 * Refresh is moved onto the UI thread and rewrites all display controls. Closing the form removes
 * the subscription.
 */
using System;
using System.Windows.Forms;


namespace CIM
{
	public partial class BoothForm : Form
	{
		/// <summary>
		/// Booth supplied by the constructor; every displayed value is read from it, and edit
		/// commands are handed to it.
		/// </summary>
		Booth _booth = null;

		public BoothForm(Booth booth): base()
		{
			// Must run before the next lines, because m_btnTrackID and the value controls are
			// created here.
			InitializeComponent();

			_booth = booth;

			// Reads booth.UnitId directly, so a null booth throws here, before the form is shown.
			m_btnTrackID.Text = booth.UnitId;
		}

		/// <summary>
		/// Load시 처리
		/// </summary>
		private void BoothForm_Load(object sender, EventArgs e)
		{
            // Subscribing in Load rather than the constructor means events only arrive once the
            // controls exist on screen.
            _booth.Refresh += Booth_Refresh;
            // Without this unsubscribe the booth would keep a reference to the closed form and
            // call Booth_Refresh on its disposed controls.
            FormClosed += (s, a) => _booth.Refresh -= Booth_Refresh;
            // Fills the controls immediately so the form does not stay blank until the booth next
            // raises Refresh.
            Booth_Refresh(_booth);
        }

        private void Tx_EditValue(ValueCtl ctl, string value)
        {
            try
            {
                // The control's Tag holds the bit offset; a Tag that cannot convert throws and
                // ends in the catch below, so no command is queued.
                int offset = Lib.ConvertValue<int>(ctl.Tag);
                bool val = Lib.ConvertValue<bool>(value);

                // One Write_Bit command carries the offset and the boolean, e.g. Tag 5 and value
                // "true" give Offset=5, Value=true.
                Command cmd = new Command(CommandType.Write_Bit);
                cmd.Values["Offset"] = offset;
                cmd.Values["Value"] = val;

                _booth.AddCommand(cmd);
            }
            catch (Exception err)
            {
                // The full exception text is shown to the user, and the edit is dropped rather
                // than retried.
                MessageBox.Show("Edit fail.\r\n\r\nMessage - " + err.ToString());
            }
        }

        /// <summary>
        /// 현재 데이터가 변경되었을 때 처리
        /// </summary>
        private void Booth_Refresh(Booth booth)
        {
            // Refresh can be raised from a non-UI thread; BeginInvoke queues this same method on
            // the UI thread without blocking the caller, and the queued call then takes the else
            // branch.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<Booth>(Booth_Refresh), booth);
            }
            else
            {
                // Numeric and state values are shown through ToString; RxPPID, TxEFEMPPID and
                // TxPPID are assigned as they are.
                rxStatus.Value = booth.RxEqpState.ToString();
                rxPuase.Value = booth.RxIsPuase.ToString();
                rxAlarmStatus.Value = booth.AlarmSetCount.ToString();
                rxPPID.Value = booth.RxPPID;
                rxMotorSpeed.Value = booth.MotorSpeed.ToString();
                rxDEV01MixingTankConcentration.Value = booth.MixingTankConcentration.ToString();
                rxDEV01MixingTankSupplyFlowRate.Value = booth.MixingTankSupplyFlowRate.ToString();
                rxDEV01MixingTankFlowRate.Value = booth.MixingTankFlowRate.ToString();
                rxDEV01StorageTankConductivity.Value = booth.StorageTankConductivity.ToString();
                rxDEV01StorageTankConcentration.Value = booth.StorageTankConcentration.ToString();
                rxDEV01StorageTankTemperature.Value = booth.StorageTankTemperature.ToString();
                rxDEV01Na2CO3TankConcentration.Value = booth.Na2CO3TankConcentration.ToString();
                rxDEV01Na2CO3TankTemperature.Value = booth.Na2CO3TankTemperature.ToString();
                rxDEV01DevelopZoneUpPressure.Value = booth.DevelopZoneUpPressure.ToString();
                rxDEV01DevelopZoneDownPressure.Value = booth.DevelopZoneDownPressure.ToString();
                rxAK01Temperature.Value = booth.Temperature.ToString();


                txYear.Value = booth.TxYear.ToString();
                txMonth.Value = booth.TxMonth.ToString();
                txDay.Value = booth.TxDay.ToString();
                txHour.Value = booth.TxHour.ToString();
                txMinute.Value = booth.TxMinute.ToString();
                txSecond.Value = booth.TxSecond.ToString();
                txTID.Value = booth.TxTID.ToString();
                txTerminalMessageText.Value   = booth.TxTerminalMessageText.ToString();
                txGreen.Value = booth.TxGreen.ToString();
                txYellow.Value = booth.TxYellow.ToString();
                txRed.Value = booth.TxRed.ToString();
                TxEFEMSeqNo.Value = booth.TxEFEMSeqNo.ToString();
                TxEFEMPPID.Value = booth.TxEFEMPPID;
                txPPID.Value = booth.TxPPID;
                txMotorSpeed.Value = booth.TxMotorSpeed.ToString();
                txDEV01FlowRate.Value = booth.TxDEV01FlowRate.ToString();
                txDEV01StorageTankTemperature.Value = booth.TxDEV01StorageTankTemperature.ToString();
                txDEV01Na2CO3TankTemperature.Value = booth.TxDEV01Na2CO3TankTemperature.ToString();
                txDEV01MixingTankCleaningCycle.Value = booth.TxDEV01MixingTankCleaningCycle.ToString();
                txDEV01StorageTankCleaningCycle.Value = booth.TxDEV01StorageTankCleaningCycle.ToString();
                txDEV01Na2CO3TankCleaningCycle.Value = booth.TxDEV01Na2CO3TankCleaningCycle.ToString();
                txAK01Temperature.Value = booth.TxAK01Temperature.ToString();


                // Boolean handshake flags are shown as text, e.g. RxTimeSetAck true shows "ON" and
                // false shows "OFF".
                rxTimeSetAck.Value = booth.RxTimeSetAck ? "ON" : "OFF";
                rxPauseAck.Value = booth.RxPauseAck ? "ON" : "OFF";
                rxResumeAck.Value = booth.RxResumeAck ? "ON" : "OFF";
                rxTerminalMessageAck.Value = booth.RxTerminalMessageAck ? "ON" : "OFF";
                rxTerminalMessageConfirm.Value = booth.RxTerminalMessageConfirm ? "ON" : "OFF";
                rxTowerLampSetAck.Value = booth.RxTowerLampSetAck ? "ON" : "OFF";
                rxBuzzerOnAck.Value = booth.RxBuzzerOnAck ? "ON" : "OFF";
                rxBuzzerOffAck.Value = booth.RxBuzzerOffAck ? "ON" : "OFF";
                rxPPIDSetOK.Value = booth.RxPPIDSetOK ? "ON" : "OFF";
                rxPPIDSetNG.Value = booth.RxPPIDSetNG ? "ON" : "OFF";

                txTimeSet.Value = booth.TxTimeSet ? "ON" : "OFF";
                txPause.Value = booth.TxPause ? "ON" : "OFF";
                txResume.Value = booth.TxResume ? "ON" : "OFF";
                txTerminalMessage.Value = booth.TxTerminalMessage ? "ON" : "OFF";
                txTerminalMessageConfirmAck.Value = booth.TxTerminalMessageConfirmAck ? "ON" : "OFF";
                txTowerLampSet.Value = booth.TxTowerLampSet ? "ON" : "OFF";
                txBuzzerOn.Value = booth.TxBuzzerOn ? "ON" : "OFF";
                txBuzzerOff.Value = booth.TxBuzzerOff ? "ON" : "OFF";
                txPPIDSet.Value = booth.TxPPIDSet ? "ON" : "OFF";
            }
        }

		/// <summary>
		/// 컨트롤에 값 설정 처리
		/// </summary>
		/// <param name="ctl">컨트롤</param>
		/// <param name="value">값</param>
		private void SetCtlValue(ValueCtl ctl, string value)
		{
			// A null value leaves the control's current text unchanged instead of clearing it.
			if (value == null) return;
			ctl.Value = value;
		}

        #region Event
        private void btnClose_Click(object sender, EventArgs e)
        {
			// Closing raises FormClosed, which runs the Refresh unsubscribe added in Load.
			Close();
        }
        #endregion

    }
}
