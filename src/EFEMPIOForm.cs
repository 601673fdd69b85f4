/*
 * Shows a live view of one Booth's received and sent values in read-only value controls. The
 * constructor stores the booth and labels the track button with its unit id. Load subscribes to
 * the booth's Refresh event, unsubscribes when the form closes, and fills the controls once
 * straight away. Booth_Refresh moves itself onto the UI thread, then copies each booth property
 * into its control. Tx_EditValue turns a control's Tag and a new value into a Write_Bit command
 * queued on the booth.
 */
using CIM.Properties;
using System;
using System.Windows.Forms;

namespace CIM
{
    public partial class EFEMPIOForm : Form
    {
        /// <summary>
        /// InitializeComponent assigns this field, so it stays null until that call returns.
        /// </summary>
        public ButtonVertical m_btnTrackID = null;
        Booth _booth = null;
        public EFEMPIOForm(Booth booth)
        {
            InitializeComponent();

            _booth = booth;

            // This must come after InitializeComponent, which creates the button. A null booth
            // throws here.
            m_btnTrackID.Text = booth.UnitId;
        }

        private void EFEMPIOForm_Load(object sender, EventArgs e)
        {
            // Subscribing in Load rather than in the constructor means events only arrive once the
            // form's handle exists, which BeginInvoke needs.
            _booth.Refresh += Booth_Refresh;
            // Detaching on close stops later events from reaching disposed controls. It also stops
            // the booth from keeping a reference to the form.
            FormClosed += (s, a) => _booth.Refresh -= Booth_Refresh;
            // The direct call fills every control now instead of waiting for the booth's next
            // event.
            Booth_Refresh(_booth);
        }

     

        void Tx_EditValue(ValueCtl ctl, string value)
        {
            try
            {
                // Tag must hold the bit offset in a form convertible to int. If either conversion
                // throws, the catch shows the error and no command is queued.
                int offset = Lib.ConvertValue<int>(ctl.Tag);
                bool bValue = Lib.ConvertValue<bool>(value);


                // The write is handed to the booth as a command, using the Offset and Value keys,
                // rather than performed here.
                Command cmd = new Command(CommandType.Write_Bit);
                cmd.Values["Offset"] = offset;
                cmd.Values["Value"] = bValue;
                _booth.AddCommand(cmd);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Edit fail.\r\n\r\nMessage - " + ex.ToString());
            }
        }


        void Booth_Refresh(Booth booth)
        {
            // Refresh may be raised on a non-UI thread. BeginInvoke posts this same method with
            // the same booth to the UI thread and returns without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Booth>(Booth_Refresh), booth);
                return;
            }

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
            txTerminalMessageText.Value = booth.TxTerminalMessageText.ToString();
            txGreen.Value = booth.TxGreen.ToString();
            txYellow.Value = booth.TxYellow.ToString();
            txRed.Value = booth.TxRed.ToString();
            txPPID.Value = booth.TxPPID.ToString();
            txMotorSpeed.Value = booth.TxMotorSpeed.ToString();
            txDEV01FlowRate.Value = booth.TxDEV01FlowRate.ToString();
            txDEV01StorageTankTemperature.Value = booth.TxDEV01StorageTankTemperature.ToString();
            txDEV01Na2CO3TankTemperature.Value = booth.TxDEV01Na2CO3TankTemperature.ToString();
            txDEV01MixingTankCleaningCycle.Value = booth.TxDEV01MixingTankCleaningCycle.ToString();            
            txDEV01StorageTankCleaningCycle.Value = booth.TxDEV01StorageTankCleaningCycle.ToString();            
            txDEV01Na2CO3TankCleaningCycle.Value = booth.TxDEV01Na2CO3TankCleaningCycle.ToString();
            txAK01Temperature.Value = booth.TxAK01Temperature.ToString();

            // Handshake flags are shown as "ON"/"OFF", so true appears as ON rather than True.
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

        private void SetCtlValue(ValueCtl ctl, string value)
        {
            // A null value leaves the control's current text unchanged instead of clearing it.
            if (value == null)
                return;

            ctl.Value = value;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which detaches the Refresh handler. Because this button
            // is also the form's CancelButton, pressing Esc takes the same path.
            Close();
        }
    }
}
