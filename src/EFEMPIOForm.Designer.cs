
namespace CIM
{
    partial class EFEMPIOForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelRx = new System.Windows.Forms.FlowLayoutPanel();
            this.rxStatus = new ValueCtl();
            this.rxPuase = new ValueCtl();
            this.rxAlarmStatus = new ValueCtl();
            this.rxPPID = new ValueCtl();
            this.rxMotorSpeed = new ValueCtl();
            this.rxDEV01MixingTankConcentration = new ValueCtl();
            this.rxDEV01MixingTankSupplyFlowRate = new ValueCtl();
            this.rxDEV01MixingTankFlowRate = new ValueCtl();
            this.rxDEV01StorageTankConductivity = new ValueCtl();
            this.rxDEV01StorageTankConcentration = new ValueCtl();
            this.rxDEV01StorageTankTemperature = new ValueCtl();
            this.rxDEV01Na2CO3TankConcentration = new ValueCtl();
            this.rxDEV01Na2CO3TankTemperature = new ValueCtl();
            this.rxDEV01DevelopZoneUpPressure = new ValueCtl();
            this.rxDEV01DevelopZoneDownPressure = new ValueCtl();
            this.rxAK01Temperature = new ValueCtl();
            this.groupBoxRx = new System.Windows.Forms.GroupBox();
            this.m_btnTrackID = new ButtonVertical();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rxTimeSetAck = new ValueCtl();
            this.rxPauseAck = new ValueCtl();
            this.rxResumeAck = new ValueCtl();
            this.rxTerminalMessageAck = new ValueCtl();
            this.rxTerminalMessageConfirm = new ValueCtl();
            this.rxTowerLampSetAck = new ValueCtl();
            this.rxBuzzerOnAck = new ValueCtl();
            this.rxBuzzerOffAck = new ValueCtl();
            this.rxPPIDSetOK = new ValueCtl();
            this.rxPPIDSetNG = new ValueCtl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.txMonth = new ValueCtl();
            this.txYear = new ValueCtl();
            this.txDay = new ValueCtl();
            this.txHour = new ValueCtl();
            this.txMinute = new ValueCtl();
            this.txSecond = new ValueCtl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.txTimeSet = new ValueCtl();
            this.txPause = new ValueCtl();
            this.txResume = new ValueCtl();
            this.txTerminalMessage = new ValueCtl();
            this.txTerminalMessageConfirmAck = new ValueCtl();
            this.txTowerLampSet = new ValueCtl();
            this.txBuzzerOn = new ValueCtl();
            this.txBuzzerOff = new ValueCtl();
            this.txPPIDSet = new ValueCtl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.txPPID = new ValueCtl();
            this.txMotorSpeed = new ValueCtl();
            this.txDEV01FlowRate = new ValueCtl();
            this.txDEV01StorageTankTemperature = new ValueCtl();
            this.txDEV01Na2CO3TankTemperature = new ValueCtl();
            this.txDEV01StorageTankCleaningCycle = new ValueCtl();
            this.txDEV01MixingTankCleaningCycle = new ValueCtl();
            this.txAK01Temperature = new ValueCtl();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.txTID = new ValueCtl();
            this.txTerminalMessageText = new ValueCtl();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.txGreen = new ValueCtl();
            this.txYellow = new ValueCtl();
            this.txRed = new ValueCtl();
            this.txDEV01Na2CO3TankCleaningCycle = new ValueCtl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelRx.SuspendLayout();
            this.groupBoxRx.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImage = global::CIM.Properties.Resources.visual;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(135, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(697, 43);
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnClose.Image = global::CIM.Properties.Resources.delete;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(837, 7);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(126, 32);
            this.btnClose.TabIndex = 58;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelRx
            // 
            this.panelRx.Controls.Add(this.rxStatus);
            this.panelRx.Controls.Add(this.rxPuase);
            this.panelRx.Controls.Add(this.rxAlarmStatus);
            this.panelRx.Controls.Add(this.rxPPID);
            this.panelRx.Controls.Add(this.rxMotorSpeed);
            this.panelRx.Controls.Add(this.rxDEV01MixingTankConcentration);
            this.panelRx.Controls.Add(this.rxDEV01MixingTankSupplyFlowRate);
            this.panelRx.Controls.Add(this.rxDEV01MixingTankFlowRate);
            this.panelRx.Controls.Add(this.rxDEV01StorageTankConductivity);
            this.panelRx.Controls.Add(this.rxDEV01StorageTankConcentration);
            this.panelRx.Controls.Add(this.rxDEV01StorageTankTemperature);
            this.panelRx.Controls.Add(this.rxDEV01Na2CO3TankConcentration);
            this.panelRx.Controls.Add(this.rxDEV01Na2CO3TankTemperature);
            this.panelRx.Controls.Add(this.rxDEV01DevelopZoneUpPressure);
            this.panelRx.Controls.Add(this.rxDEV01DevelopZoneDownPressure);
            this.panelRx.Controls.Add(this.rxAK01Temperature);
            this.panelRx.Location = new System.Drawing.Point(3, 23);
            this.panelRx.Name = "panelRx";
            this.panelRx.Size = new System.Drawing.Size(430, 399);
            this.panelRx.TabIndex = 59;
            // 
            // rxStatus
            // 
            this.rxStatus.BackColor = System.Drawing.Color.White;
            this.rxStatus.Location = new System.Drawing.Point(0, 0);
            this.rxStatus.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxStatus.Name = "rxStatus";
            this.rxStatus.Padding = new System.Windows.Forms.Padding(1);
            this.rxStatus.Size = new System.Drawing.Size(210, 25);
            this.rxStatus.TabIndex = 60;
            this.rxStatus.UseWrite = false;
            this.rxStatus.Value = "";
            this.rxStatus.ValueName = "Status";
            // 
            // rxPuase
            // 
            this.rxPuase.BackColor = System.Drawing.Color.White;
            this.rxPuase.Location = new System.Drawing.Point(215, 0);
            this.rxPuase.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxPuase.Name = "rxPuase";
            this.rxPuase.Padding = new System.Windows.Forms.Padding(1);
            this.rxPuase.Size = new System.Drawing.Size(210, 25);
            this.rxPuase.TabIndex = 60;
            this.rxPuase.UseWrite = false;
            this.rxPuase.Value = "";
            this.rxPuase.ValueName = "Puase";
            // 
            // rxAlarmStatus
            // 
            this.rxAlarmStatus.BackColor = System.Drawing.Color.White;
            this.rxAlarmStatus.Location = new System.Drawing.Point(0, 28);
            this.rxAlarmStatus.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxAlarmStatus.Name = "rxAlarmStatus";
            this.rxAlarmStatus.Padding = new System.Windows.Forms.Padding(1);
            this.rxAlarmStatus.Size = new System.Drawing.Size(210, 25);
            this.rxAlarmStatus.TabIndex = 60;
            this.rxAlarmStatus.UseWrite = false;
            this.rxAlarmStatus.Value = "";
            this.rxAlarmStatus.ValueName = "Alarm Status";
            // 
            // rxPPID
            // 
            this.rxPPID.BackColor = System.Drawing.Color.White;
            this.rxPPID.Location = new System.Drawing.Point(215, 28);
            this.rxPPID.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxPPID.Name = "rxPPID";
            this.rxPPID.Padding = new System.Windows.Forms.Padding(1);
            this.rxPPID.Size = new System.Drawing.Size(210, 25);
            this.rxPPID.TabIndex = 60;
            this.rxPPID.UseWrite = false;
            this.rxPPID.Value = "";
            this.rxPPID.ValueName = "PPID";
            // 
            // rxMotorSpeed
            // 
            this.rxMotorSpeed.BackColor = System.Drawing.Color.White;
            this.rxMotorSpeed.Location = new System.Drawing.Point(0, 56);
            this.rxMotorSpeed.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxMotorSpeed.Name = "rxMotorSpeed";
            this.rxMotorSpeed.Padding = new System.Windows.Forms.Padding(1);
            this.rxMotorSpeed.Size = new System.Drawing.Size(210, 25);
            this.rxMotorSpeed.TabIndex = 60;
            this.rxMotorSpeed.UseWrite = false;
            this.rxMotorSpeed.Value = "";
            this.rxMotorSpeed.ValueName = "MotorSpeed";
            // 
            // rxDEV01MixingTankConcentration
            // 
            this.rxDEV01MixingTankConcentration.BackColor = System.Drawing.Color.White;
            this.rxDEV01MixingTankConcentration.Location = new System.Drawing.Point(0, 84);
            this.rxDEV01MixingTankConcentration.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxDEV01MixingTankConcentration.Name = "rxDEV01MixingTankConcentration";
            this.rxDEV01MixingTankConcentration.Padding = new System.Windows.Forms.Padding(1);
            this.rxDEV01MixingTankConcentration.Size = new System.Drawing.Size(425, 25);
            this.rxDEV01MixingTankConcentration.TabIndex = 60;
            this.rxDEV01MixingTankConcentration.UseWrite = false;
            this.rxDEV01MixingTankConcentration.Value = "";
            this.rxDEV01MixingTankConcentration.ValueName = "DEV01 MixingTank Concentration";
            // 
            // rxDEV01MixingTankSupplyFlowRate
            // 
            this.rxDEV01MixingTankSupplyFlowRate.BackColor = System.Drawing.Color.White;
            this.rxDEV01MixingTankSupplyFlowRate.Location = new System.Drawing.Point(0, 112);
            this.rxDEV01MixingTankSupplyFlowRate.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxDEV01MixingTankSupplyFlowRate.Name = "rxDEV01MixingTankSupplyFlowRate";
            this.rxDEV01MixingTankSupplyFlowRate.Padding = new System.Windows.Forms.Padding(1);
            this.rxDEV01MixingTankSupplyFlowRate.Size = new System.Drawing.Size(425, 25);
            this.rxDEV01MixingTankSupplyFlowRate.TabIndex = 60;
            this.rxDEV01MixingTankSupplyFlowRate.UseWrite = false;
            this.rxDEV01MixingTankSupplyFlowRate.Value = "";
            this.rxDEV01MixingTankSupplyFlowRate.ValueName = "DEV01 MixingTank SupplyFlowRate";
            // 
            // rxDEV01MixingTankFlowRate
            // 
            this.rxDEV01MixingTankFlowRate.BackColor = System.Drawing.Color.White;
            this.rxDEV01MixingTankFlowRate.Location = new System.Drawing.Point(0, 140);
            this.rxDEV01MixingTankFlowRate.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxDEV01MixingTankFlowRate.Name = "rxDEV01MixingTankFlowRate";
            this.rxDEV01MixingTankFlowRate.Padding = new System.Windows.Forms.Padding(1);
            this.rxDEV01MixingTankFlowRate.Size = new System.Drawing.Size(425, 25);
            this.rxDEV01MixingTankFlowRate.TabIndex = 60;
            this.rxDEV01MixingTankFlowRate.UseWrite = false;
            this.rxDEV01MixingTankFlowRate.Value = "";
            this.rxDEV01MixingTankFlowRate.ValueName = "DEV01 MixingTank FlowRate";
            // 
            // rxDEV01StorageTankConductivity
            // 
            this.rxDEV01StorageTankConductivity.BackColor = System.Drawing.Color.White;
            this.rxDEV01StorageTankConductivity.Location = new System.Drawing.Point(0, 168);
            this.rxDEV01StorageTankConductivity.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxDEV01StorageTankConductivity.Name = "rxDEV01StorageTankConductivity";
            this.rxDEV01StorageTankConductivity.Padding = new System.Windows.Forms.Padding(1);
            this.rxDEV01StorageTankConductivity.Size = new System.Drawing.Size(425, 25);
            this.rxDEV01StorageTankConductivity.TabIndex = 60;
            this.rxDEV01StorageTankConductivity.UseWrite = false;
            this.rxDEV01StorageTankConductivity.Value = "";
            this.rxDEV01StorageTankConductivity.ValueName = "DEV01 StorageTank Conductivity";
            // 
            // rxDEV01StorageTankConcentration
            // 
            this.rxDEV01StorageTankConcentration.BackColor = System.Drawing.Color.White;
            this.rxDEV01StorageTankConcentration.Location = new System.Drawing.Point(0, 196);
            this.rxDEV01StorageTankConcentration.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxDEV01StorageTankConcentration.Name = "rxDEV01StorageTankConcentration";
            this.rxDEV01StorageTankConcentration.Padding = new System.Windows.Forms.Padding(1);
            this.rxDEV01StorageTankConcentration.Size = new System.Drawing.Size(425, 25);
            this.rxDEV01StorageTankConcentration.TabIndex = 60;
            this.rxDEV01StorageTankConcentration.UseWrite = false;
            this.rxDEV01StorageTankConcentration.Value = "";
            this.rxDEV01StorageTankConcentration.ValueName = "DEV01 StorageTank Concentration";
            // 
            // rxDEV01StorageTankTemperature
            // 
            this.rxDEV01StorageTankTemperature.BackColor = System.Drawing.Color.White;
            this.rxDEV01StorageTankTemperature.Location = new System.Drawing.Point(0, 224);
            this.rxDEV01StorageTankTemperature.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxDEV01StorageTankTemperature.Name = "rxDEV01StorageTankTemperature";
            this.rxDEV01StorageTankTemperature.Padding = new System.Windows.Forms.Padding(1);
            this.rxDEV01StorageTankTemperature.Size = new System.Drawing.Size(425, 25);
            this.rxDEV01StorageTankTemperature.TabIndex = 60;
            this.rxDEV01StorageTankTemperature.UseWrite = false;
            this.rxDEV01StorageTankTemperature.Value = "";
            this.rxDEV01StorageTankTemperature.ValueName = "DEV01 StorageTank Temperature";
            // 
            // rxDEV01Na2CO3TankConcentration
            // 
            this.rxDEV01Na2CO3TankConcentration.BackColor = System.Drawing.Color.White;
            this.rxDEV01Na2CO3TankConcentration.Location = new System.Drawing.Point(0, 252);
            this.rxDEV01Na2CO3TankConcentration.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxDEV01Na2CO3TankConcentration.Name = "rxDEV01Na2CO3TankConcentration";
            this.rxDEV01Na2CO3TankConcentration.Padding = new System.Windows.Forms.Padding(1);
            this.rxDEV01Na2CO3TankConcentration.Size = new System.Drawing.Size(425, 25);
            this.rxDEV01Na2CO3TankConcentration.TabIndex = 60;
            this.rxDEV01Na2CO3TankConcentration.UseWrite = false;
            this.rxDEV01Na2CO3TankConcentration.Value = "";
            this.rxDEV01Na2CO3TankConcentration.ValueName = "DEV01 Na2CO3Tank Concentration";
            // 
            // rxDEV01Na2CO3TankTemperature
            // 
            this.rxDEV01Na2CO3TankTemperature.BackColor = System.Drawing.Color.White;
            this.rxDEV01Na2CO3TankTemperature.Location = new System.Drawing.Point(0, 280);
            this.rxDEV01Na2CO3TankTemperature.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxDEV01Na2CO3TankTemperature.Name = "rxDEV01Na2CO3TankTemperature";
            this.rxDEV01Na2CO3TankTemperature.Padding = new System.Windows.Forms.Padding(1);
            this.rxDEV01Na2CO3TankTemperature.Size = new System.Drawing.Size(425, 25);
            this.rxDEV01Na2CO3TankTemperature.TabIndex = 60;
            this.rxDEV01Na2CO3TankTemperature.UseWrite = false;
            this.rxDEV01Na2CO3TankTemperature.Value = "";
            this.rxDEV01Na2CO3TankTemperature.ValueName = "DEV01 Na2CO3Tank Temperature";
            // 
            // rxDEV01DevelopZoneUpPressure
            // 
            this.rxDEV01DevelopZoneUpPressure.BackColor = System.Drawing.Color.White;
            this.rxDEV01DevelopZoneUpPressure.Location = new System.Drawing.Point(0, 308);
            this.rxDEV01DevelopZoneUpPressure.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxDEV01DevelopZoneUpPressure.Name = "rxDEV01DevelopZoneUpPressure";
            this.rxDEV01DevelopZoneUpPressure.Padding = new System.Windows.Forms.Padding(1);
            this.rxDEV01DevelopZoneUpPressure.Size = new System.Drawing.Size(425, 25);
            this.rxDEV01DevelopZoneUpPressure.TabIndex = 60;
            this.rxDEV01DevelopZoneUpPressure.UseWrite = false;
            this.rxDEV01DevelopZoneUpPressure.Value = "";
            this.rxDEV01DevelopZoneUpPressure.ValueName = "DEV01 DevelopZone UpPressure";
            // 
            // rxDEV01DevelopZoneDownPressure
            // 
            this.rxDEV01DevelopZoneDownPressure.BackColor = System.Drawing.Color.White;
            this.rxDEV01DevelopZoneDownPressure.Location = new System.Drawing.Point(0, 336);
            this.rxDEV01DevelopZoneDownPressure.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxDEV01DevelopZoneDownPressure.Name = "rxDEV01DevelopZoneDownPressure";
            this.rxDEV01DevelopZoneDownPressure.Padding = new System.Windows.Forms.Padding(1);
            this.rxDEV01DevelopZoneDownPressure.Size = new System.Drawing.Size(425, 25);
            this.rxDEV01DevelopZoneDownPressure.TabIndex = 60;
            this.rxDEV01DevelopZoneDownPressure.UseWrite = false;
            this.rxDEV01DevelopZoneDownPressure.Value = "";
            this.rxDEV01DevelopZoneDownPressure.ValueName = "DEV01 DevelopZone DownPressure";
            // 
            // rxAK01Temperature
            // 
            this.rxAK01Temperature.BackColor = System.Drawing.Color.White;
            this.rxAK01Temperature.Location = new System.Drawing.Point(0, 364);
            this.rxAK01Temperature.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxAK01Temperature.Name = "rxAK01Temperature";
            this.rxAK01Temperature.Padding = new System.Windows.Forms.Padding(1);
            this.rxAK01Temperature.Size = new System.Drawing.Size(425, 25);
            this.rxAK01Temperature.TabIndex = 60;
            this.rxAK01Temperature.UseWrite = false;
            this.rxAK01Temperature.Value = "";
            this.rxAK01Temperature.ValueName = "AK01 Temperature";
            // 
            // groupBoxRx
            // 
            this.groupBoxRx.Controls.Add(this.panelRx);
            this.groupBoxRx.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBoxRx.Location = new System.Drawing.Point(5, 49);
            this.groupBoxRx.Name = "groupBoxRx";
            this.groupBoxRx.Size = new System.Drawing.Size(436, 432);
            this.groupBoxRx.TabIndex = 60;
            this.groupBoxRx.TabStop = false;
            this.groupBoxRx.Text = "Status Data";
            // 
            // m_btnTrackID
            // 
            this.m_btnTrackID.BackColor = System.Drawing.Color.Black;
            this.m_btnTrackID.Enabled = false;
            this.m_btnTrackID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnTrackID.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_btnTrackID.ForeColor = System.Drawing.Color.DarkOrange;
            this.m_btnTrackID.Location = new System.Drawing.Point(0, -1);
            this.m_btnTrackID.Name = "m_btnTrackID";
            this.m_btnTrackID.Size = new System.Drawing.Size(135, 44);
            this.m_btnTrackID.Space = 2;
            this.m_btnTrackID.TabIndex = 48;
            this.m_btnTrackID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnTrackID.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(447, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(252, 328);
            this.groupBox1.TabIndex = 61;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Interface PLC";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.rxTimeSetAck);
            this.flowLayoutPanel1.Controls.Add(this.rxPauseAck);
            this.flowLayoutPanel1.Controls.Add(this.rxResumeAck);
            this.flowLayoutPanel1.Controls.Add(this.rxTerminalMessageAck);
            this.flowLayoutPanel1.Controls.Add(this.rxTerminalMessageConfirm);
            this.flowLayoutPanel1.Controls.Add(this.rxTowerLampSetAck);
            this.flowLayoutPanel1.Controls.Add(this.rxBuzzerOnAck);
            this.flowLayoutPanel1.Controls.Add(this.rxBuzzerOffAck);
            this.flowLayoutPanel1.Controls.Add(this.rxPPIDSetOK);
            this.flowLayoutPanel1.Controls.Add(this.rxPPIDSetNG);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 23);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(240, 299);
            this.flowLayoutPanel1.TabIndex = 59;
            // 
            // rxTimeSetAck
            // 
            this.rxTimeSetAck.BackColor = System.Drawing.Color.White;
            this.rxTimeSetAck.Location = new System.Drawing.Point(0, 0);
            this.rxTimeSetAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxTimeSetAck.Name = "rxTimeSetAck";
            this.rxTimeSetAck.Padding = new System.Windows.Forms.Padding(1);
            this.rxTimeSetAck.Size = new System.Drawing.Size(230, 25);
            this.rxTimeSetAck.TabIndex = 60;
            this.rxTimeSetAck.UseWrite = false;
            this.rxTimeSetAck.Value = "";
            this.rxTimeSetAck.ValueName = "TimeSetAck";
            // 
            // rxPauseAck
            // 
            this.rxPauseAck.BackColor = System.Drawing.Color.White;
            this.rxPauseAck.Location = new System.Drawing.Point(0, 28);
            this.rxPauseAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxPauseAck.Name = "rxPauseAck";
            this.rxPauseAck.Padding = new System.Windows.Forms.Padding(1);
            this.rxPauseAck.Size = new System.Drawing.Size(230, 25);
            this.rxPauseAck.TabIndex = 60;
            this.rxPauseAck.UseWrite = false;
            this.rxPauseAck.Value = "";
            this.rxPauseAck.ValueName = "PauseAck";
            // 
            // rxResumeAck
            // 
            this.rxResumeAck.BackColor = System.Drawing.Color.White;
            this.rxResumeAck.Location = new System.Drawing.Point(0, 56);
            this.rxResumeAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxResumeAck.Name = "rxResumeAck";
            this.rxResumeAck.Padding = new System.Windows.Forms.Padding(1);
            this.rxResumeAck.Size = new System.Drawing.Size(230, 25);
            this.rxResumeAck.TabIndex = 60;
            this.rxResumeAck.UseWrite = false;
            this.rxResumeAck.Value = "";
            this.rxResumeAck.ValueName = "ResumeAck";
            // 
            // rxTerminalMessageAck
            // 
            this.rxTerminalMessageAck.BackColor = System.Drawing.Color.White;
            this.rxTerminalMessageAck.Location = new System.Drawing.Point(0, 84);
            this.rxTerminalMessageAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxTerminalMessageAck.Name = "rxTerminalMessageAck";
            this.rxTerminalMessageAck.Padding = new System.Windows.Forms.Padding(1);
            this.rxTerminalMessageAck.Size = new System.Drawing.Size(230, 25);
            this.rxTerminalMessageAck.TabIndex = 60;
            this.rxTerminalMessageAck.UseWrite = false;
            this.rxTerminalMessageAck.Value = "";
            this.rxTerminalMessageAck.ValueName = "TerminalMessageAck";
            // 
            // rxTerminalMessageConfirm
            // 
            this.rxTerminalMessageConfirm.BackColor = System.Drawing.Color.White;
            this.rxTerminalMessageConfirm.Location = new System.Drawing.Point(0, 112);
            this.rxTerminalMessageConfirm.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxTerminalMessageConfirm.Name = "rxTerminalMessageConfirm";
            this.rxTerminalMessageConfirm.Padding = new System.Windows.Forms.Padding(1);
            this.rxTerminalMessageConfirm.Size = new System.Drawing.Size(230, 25);
            this.rxTerminalMessageConfirm.TabIndex = 60;
            this.rxTerminalMessageConfirm.UseWrite = false;
            this.rxTerminalMessageConfirm.Value = "";
            this.rxTerminalMessageConfirm.ValueName = "TerminalMessageConfirm";
            // 
            // rxTowerLampSetAck
            // 
            this.rxTowerLampSetAck.BackColor = System.Drawing.Color.White;
            this.rxTowerLampSetAck.Location = new System.Drawing.Point(0, 140);
            this.rxTowerLampSetAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxTowerLampSetAck.Name = "rxTowerLampSetAck";
            this.rxTowerLampSetAck.Padding = new System.Windows.Forms.Padding(1);
            this.rxTowerLampSetAck.Size = new System.Drawing.Size(230, 25);
            this.rxTowerLampSetAck.TabIndex = 60;
            this.rxTowerLampSetAck.UseWrite = false;
            this.rxTowerLampSetAck.Value = "";
            this.rxTowerLampSetAck.ValueName = "TowerLampSetAck";
            // 
            // rxBuzzerOnAck
            // 
            this.rxBuzzerOnAck.BackColor = System.Drawing.Color.White;
            this.rxBuzzerOnAck.Location = new System.Drawing.Point(0, 168);
            this.rxBuzzerOnAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxBuzzerOnAck.Name = "rxBuzzerOnAck";
            this.rxBuzzerOnAck.Padding = new System.Windows.Forms.Padding(1);
            this.rxBuzzerOnAck.Size = new System.Drawing.Size(230, 25);
            this.rxBuzzerOnAck.TabIndex = 60;
            this.rxBuzzerOnAck.UseWrite = false;
            this.rxBuzzerOnAck.Value = "";
            this.rxBuzzerOnAck.ValueName = "BuzzerOnAck";
            // 
            // rxBuzzerOffAck
            // 
            this.rxBuzzerOffAck.BackColor = System.Drawing.Color.White;
            this.rxBuzzerOffAck.Location = new System.Drawing.Point(0, 196);
            this.rxBuzzerOffAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxBuzzerOffAck.Name = "rxBuzzerOffAck";
            this.rxBuzzerOffAck.Padding = new System.Windows.Forms.Padding(1);
            this.rxBuzzerOffAck.Size = new System.Drawing.Size(230, 25);
            this.rxBuzzerOffAck.TabIndex = 60;
            this.rxBuzzerOffAck.UseWrite = false;
            this.rxBuzzerOffAck.Value = "";
            this.rxBuzzerOffAck.ValueName = "BuzzerOffAck";
            // 
            // rxPPIDSetOK
            // 
            this.rxPPIDSetOK.BackColor = System.Drawing.Color.White;
            this.rxPPIDSetOK.Location = new System.Drawing.Point(0, 224);
            this.rxPPIDSetOK.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxPPIDSetOK.Name = "rxPPIDSetOK";
            this.rxPPIDSetOK.Padding = new System.Windows.Forms.Padding(1);
            this.rxPPIDSetOK.Size = new System.Drawing.Size(230, 25);
            this.rxPPIDSetOK.TabIndex = 60;
            this.rxPPIDSetOK.UseWrite = false;
            this.rxPPIDSetOK.Value = "";
            this.rxPPIDSetOK.ValueName = "PPIDSetOK";
            // 
            // rxPPIDSetNG
            // 
            this.rxPPIDSetNG.BackColor = System.Drawing.Color.White;
            this.rxPPIDSetNG.Location = new System.Drawing.Point(0, 252);
            this.rxPPIDSetNG.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxPPIDSetNG.Name = "rxPPIDSetNG";
            this.rxPPIDSetNG.Padding = new System.Windows.Forms.Padding(1);
            this.rxPPIDSetNG.Size = new System.Drawing.Size(230, 25);
            this.rxPPIDSetNG.TabIndex = 60;
            this.rxPPIDSetNG.UseWrite = false;
            this.rxPPIDSetNG.Value = "";
            this.rxPPIDSetNG.ValueName = "PPIDSetNG";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.flowLayoutPanel2);
            this.groupBox2.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(450, 383);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(507, 98);
            this.groupBox2.TabIndex = 62;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Time Data PC";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.txMonth);
            this.flowLayoutPanel2.Controls.Add(this.txYear);
            this.flowLayoutPanel2.Controls.Add(this.txDay);
            this.flowLayoutPanel2.Controls.Add(this.txHour);
            this.flowLayoutPanel2.Controls.Add(this.txMinute);
            this.flowLayoutPanel2.Controls.Add(this.txSecond);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(6, 26);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(492, 62);
            this.flowLayoutPanel2.TabIndex = 59;
            // 
            // txMonth
            // 
            this.txMonth.BackColor = System.Drawing.Color.White;
            this.txMonth.Location = new System.Drawing.Point(0, 0);
            this.txMonth.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txMonth.Name = "txMonth";
            this.txMonth.Padding = new System.Windows.Forms.Padding(1);
            this.txMonth.Size = new System.Drawing.Size(128, 25);
            this.txMonth.TabIndex = 60;
            this.txMonth.UseWrite = false;
            this.txMonth.Value = "";
            this.txMonth.ValueName = "Month";
            // 
            // txYear
            // 
            this.txYear.BackColor = System.Drawing.Color.White;
            this.txYear.Location = new System.Drawing.Point(133, 0);
            this.txYear.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txYear.Name = "txYear";
            this.txYear.Padding = new System.Windows.Forms.Padding(1);
            this.txYear.Size = new System.Drawing.Size(128, 25);
            this.txYear.TabIndex = 60;
            this.txYear.UseWrite = false;
            this.txYear.Value = "";
            this.txYear.ValueName = "Year";
            // 
            // txDay
            // 
            this.txDay.BackColor = System.Drawing.Color.White;
            this.txDay.Location = new System.Drawing.Point(266, 0);
            this.txDay.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txDay.Name = "txDay";
            this.txDay.Padding = new System.Windows.Forms.Padding(1);
            this.txDay.Size = new System.Drawing.Size(128, 25);
            this.txDay.TabIndex = 60;
            this.txDay.UseWrite = false;
            this.txDay.Value = "";
            this.txDay.ValueName = "Day";
            // 
            // txHour
            // 
            this.txHour.BackColor = System.Drawing.Color.White;
            this.txHour.Location = new System.Drawing.Point(0, 28);
            this.txHour.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txHour.Name = "txHour";
            this.txHour.Padding = new System.Windows.Forms.Padding(1);
            this.txHour.Size = new System.Drawing.Size(128, 25);
            this.txHour.TabIndex = 60;
            this.txHour.UseWrite = false;
            this.txHour.Value = "";
            this.txHour.ValueName = "Hour";
            // 
            // txMinute
            // 
            this.txMinute.BackColor = System.Drawing.Color.White;
            this.txMinute.Location = new System.Drawing.Point(133, 28);
            this.txMinute.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txMinute.Name = "txMinute";
            this.txMinute.Padding = new System.Windows.Forms.Padding(1);
            this.txMinute.Size = new System.Drawing.Size(128, 25);
            this.txMinute.TabIndex = 60;
            this.txMinute.UseWrite = false;
            this.txMinute.Value = "";
            this.txMinute.ValueName = "Minute";
            // 
            // txSecond
            // 
            this.txSecond.BackColor = System.Drawing.Color.White;
            this.txSecond.Location = new System.Drawing.Point(266, 28);
            this.txSecond.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txSecond.Name = "txSecond";
            this.txSecond.Padding = new System.Windows.Forms.Padding(1);
            this.txSecond.Size = new System.Drawing.Size(128, 25);
            this.txSecond.TabIndex = 60;
            this.txSecond.UseWrite = false;
            this.txSecond.Value = "";
            this.txSecond.ValueName = "Second";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.flowLayoutPanel3);
            this.groupBox3.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBox3.Location = new System.Drawing.Point(705, 49);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(252, 328);
            this.groupBox3.TabIndex = 62;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Interface PC";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.txTimeSet);
            this.flowLayoutPanel3.Controls.Add(this.txPause);
            this.flowLayoutPanel3.Controls.Add(this.txResume);
            this.flowLayoutPanel3.Controls.Add(this.txTerminalMessage);
            this.flowLayoutPanel3.Controls.Add(this.txTerminalMessageConfirmAck);
            this.flowLayoutPanel3.Controls.Add(this.txTowerLampSet);
            this.flowLayoutPanel3.Controls.Add(this.txBuzzerOn);
            this.flowLayoutPanel3.Controls.Add(this.txBuzzerOff);
            this.flowLayoutPanel3.Controls.Add(this.txPPIDSet);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 23);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(240, 299);
            this.flowLayoutPanel3.TabIndex = 59;
            // 
            // txTimeSet
            // 
            this.txTimeSet.BackColor = System.Drawing.Color.White;
            this.txTimeSet.Location = new System.Drawing.Point(0, 0);
            this.txTimeSet.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txTimeSet.Name = "txTimeSet";
            this.txTimeSet.Padding = new System.Windows.Forms.Padding(1);
            this.txTimeSet.Size = new System.Drawing.Size(230, 25);
            this.txTimeSet.TabIndex = 60;
            this.txTimeSet.UseWrite = false;
            this.txTimeSet.Value = "";
            this.txTimeSet.ValueName = "TimeSet";
            // 
            // txPause
            // 
            this.txPause.BackColor = System.Drawing.Color.White;
            this.txPause.Location = new System.Drawing.Point(0, 28);
            this.txPause.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txPause.Name = "txPause";
            this.txPause.Padding = new System.Windows.Forms.Padding(1);
            this.txPause.Size = new System.Drawing.Size(230, 25);
            this.txPause.TabIndex = 60;
            this.txPause.UseWrite = false;
            this.txPause.Value = "";
            this.txPause.ValueName = "Pause";
            // 
            // txResume
            // 
            this.txResume.BackColor = System.Drawing.Color.White;
            this.txResume.Location = new System.Drawing.Point(0, 56);
            this.txResume.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txResume.Name = "txResume";
            this.txResume.Padding = new System.Windows.Forms.Padding(1);
            this.txResume.Size = new System.Drawing.Size(230, 25);
            this.txResume.TabIndex = 60;
            this.txResume.UseWrite = false;
            this.txResume.Value = "";
            this.txResume.ValueName = "Resume";
            // 
            // txTerminalMessage
            // 
            this.txTerminalMessage.BackColor = System.Drawing.Color.White;
            this.txTerminalMessage.Location = new System.Drawing.Point(0, 84);
            this.txTerminalMessage.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txTerminalMessage.Name = "txTerminalMessage";
            this.txTerminalMessage.Padding = new System.Windows.Forms.Padding(1);
            this.txTerminalMessage.Size = new System.Drawing.Size(230, 25);
            this.txTerminalMessage.TabIndex = 60;
            this.txTerminalMessage.UseWrite = false;
            this.txTerminalMessage.Value = "";
            this.txTerminalMessage.ValueName = "TerminalMessage";
            // 
            // txTerminalMessageConfirmAck
            // 
            this.txTerminalMessageConfirmAck.BackColor = System.Drawing.Color.White;
            this.txTerminalMessageConfirmAck.Location = new System.Drawing.Point(0, 112);
            this.txTerminalMessageConfirmAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txTerminalMessageConfirmAck.Name = "txTerminalMessageConfirmAck";
            this.txTerminalMessageConfirmAck.Padding = new System.Windows.Forms.Padding(1);
            this.txTerminalMessageConfirmAck.Size = new System.Drawing.Size(230, 25);
            this.txTerminalMessageConfirmAck.TabIndex = 60;
            this.txTerminalMessageConfirmAck.UseWrite = false;
            this.txTerminalMessageConfirmAck.Value = "";
            this.txTerminalMessageConfirmAck.ValueName = "TerminalMessageConfirmAck";
            // 
            // txTowerLampSet
            // 
            this.txTowerLampSet.BackColor = System.Drawing.Color.White;
            this.txTowerLampSet.Location = new System.Drawing.Point(0, 140);
            this.txTowerLampSet.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txTowerLampSet.Name = "txTowerLampSet";
            this.txTowerLampSet.Padding = new System.Windows.Forms.Padding(1);
            this.txTowerLampSet.Size = new System.Drawing.Size(230, 25);
            this.txTowerLampSet.TabIndex = 60;
            this.txTowerLampSet.UseWrite = false;
            this.txTowerLampSet.Value = "";
            this.txTowerLampSet.ValueName = "TowerLampSet";
            // 
            // txBuzzerOn
            // 
            this.txBuzzerOn.BackColor = System.Drawing.Color.White;
            this.txBuzzerOn.Location = new System.Drawing.Point(0, 168);
            this.txBuzzerOn.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txBuzzerOn.Name = "txBuzzerOn";
            this.txBuzzerOn.Padding = new System.Windows.Forms.Padding(1);
            this.txBuzzerOn.Size = new System.Drawing.Size(230, 25);
            this.txBuzzerOn.TabIndex = 60;
            this.txBuzzerOn.UseWrite = false;
            this.txBuzzerOn.Value = "";
            this.txBuzzerOn.ValueName = "BuzzerOn";
            // 
            // txBuzzerOff
            // 
            this.txBuzzerOff.BackColor = System.Drawing.Color.White;
            this.txBuzzerOff.Location = new System.Drawing.Point(0, 196);
            this.txBuzzerOff.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txBuzzerOff.Name = "txBuzzerOff";
            this.txBuzzerOff.Padding = new System.Windows.Forms.Padding(1);
            this.txBuzzerOff.Size = new System.Drawing.Size(230, 25);
            this.txBuzzerOff.TabIndex = 60;
            this.txBuzzerOff.UseWrite = false;
            this.txBuzzerOff.Value = "";
            this.txBuzzerOff.ValueName = "BuzzerOff";
            // 
            // txPPIDSet
            // 
            this.txPPIDSet.BackColor = System.Drawing.Color.White;
            this.txPPIDSet.Location = new System.Drawing.Point(0, 224);
            this.txPPIDSet.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txPPIDSet.Name = "txPPIDSet";
            this.txPPIDSet.Padding = new System.Windows.Forms.Padding(1);
            this.txPPIDSet.Size = new System.Drawing.Size(230, 25);
            this.txPPIDSet.TabIndex = 60;
            this.txPPIDSet.UseWrite = false;
            this.txPPIDSet.Value = "";
            this.txPPIDSet.ValueName = "PPIDSet";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.flowLayoutPanel4);
            this.groupBox4.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(12, 556);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(945, 149);
            this.groupBox4.TabIndex = 63;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "PPID Data PC";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.txPPID);
            this.flowLayoutPanel4.Controls.Add(this.txMotorSpeed);
            this.flowLayoutPanel4.Controls.Add(this.txDEV01FlowRate);
            this.flowLayoutPanel4.Controls.Add(this.txDEV01StorageTankTemperature);
            this.flowLayoutPanel4.Controls.Add(this.txDEV01Na2CO3TankTemperature);
            this.flowLayoutPanel4.Controls.Add(this.txDEV01MixingTankCleaningCycle);
            this.flowLayoutPanel4.Controls.Add(this.txDEV01StorageTankCleaningCycle);
            this.flowLayoutPanel4.Controls.Add(this.txDEV01Na2CO3TankCleaningCycle);
            this.flowLayoutPanel4.Controls.Add(this.txAK01Temperature);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(6, 26);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(930, 118);
            this.flowLayoutPanel4.TabIndex = 59;
            // 
            // txPPID
            // 
            this.txPPID.BackColor = System.Drawing.Color.White;
            this.txPPID.Location = new System.Drawing.Point(0, 0);
            this.txPPID.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txPPID.Name = "txPPID";
            this.txPPID.Padding = new System.Windows.Forms.Padding(1);
            this.txPPID.Size = new System.Drawing.Size(210, 25);
            this.txPPID.TabIndex = 60;
            this.txPPID.UseWrite = false;
            this.txPPID.Value = "";
            this.txPPID.ValueName = "PPID";
            // 
            // txMotorSpeed
            // 
            this.txMotorSpeed.BackColor = System.Drawing.Color.White;
            this.txMotorSpeed.Location = new System.Drawing.Point(215, 0);
            this.txMotorSpeed.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txMotorSpeed.Name = "txMotorSpeed";
            this.txMotorSpeed.Padding = new System.Windows.Forms.Padding(1);
            this.txMotorSpeed.Size = new System.Drawing.Size(210, 25);
            this.txMotorSpeed.TabIndex = 60;
            this.txMotorSpeed.UseWrite = false;
            this.txMotorSpeed.Value = "";
            this.txMotorSpeed.ValueName = "MotorSpeed";
            // 
            // txDEV01FlowRate
            // 
            this.txDEV01FlowRate.BackColor = System.Drawing.Color.White;
            this.txDEV01FlowRate.Location = new System.Drawing.Point(430, 0);
            this.txDEV01FlowRate.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txDEV01FlowRate.Name = "txDEV01FlowRate";
            this.txDEV01FlowRate.Padding = new System.Windows.Forms.Padding(1);
            this.txDEV01FlowRate.Size = new System.Drawing.Size(210, 25);
            this.txDEV01FlowRate.TabIndex = 60;
            this.txDEV01FlowRate.UseWrite = false;
            this.txDEV01FlowRate.Value = "";
            this.txDEV01FlowRate.ValueName = "DEV01FlowRate";
            // 
            // txDEV01StorageTankTemperature
            // 
            this.txDEV01StorageTankTemperature.BackColor = System.Drawing.Color.White;
            this.txDEV01StorageTankTemperature.Location = new System.Drawing.Point(645, 0);
            this.txDEV01StorageTankTemperature.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txDEV01StorageTankTemperature.Name = "txDEV01StorageTankTemperature";
            this.txDEV01StorageTankTemperature.Padding = new System.Windows.Forms.Padding(1);
            this.txDEV01StorageTankTemperature.Size = new System.Drawing.Size(210, 25);
            this.txDEV01StorageTankTemperature.TabIndex = 60;
            this.txDEV01StorageTankTemperature.UseWrite = false;
            this.txDEV01StorageTankTemperature.Value = "";
            this.txDEV01StorageTankTemperature.ValueName = "DEV01StorageTankTemperature";
            // 
            // txDEV01Na2CO3TankTemperature
            // 
            this.txDEV01Na2CO3TankTemperature.BackColor = System.Drawing.Color.White;
            this.txDEV01Na2CO3TankTemperature.Location = new System.Drawing.Point(0, 28);
            this.txDEV01Na2CO3TankTemperature.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txDEV01Na2CO3TankTemperature.Name = "txDEV01Na2CO3TankTemperature";
            this.txDEV01Na2CO3TankTemperature.Padding = new System.Windows.Forms.Padding(1);
            this.txDEV01Na2CO3TankTemperature.Size = new System.Drawing.Size(210, 25);
            this.txDEV01Na2CO3TankTemperature.TabIndex = 60;
            this.txDEV01Na2CO3TankTemperature.UseWrite = false;
            this.txDEV01Na2CO3TankTemperature.Value = "";
            this.txDEV01Na2CO3TankTemperature.ValueName = "DEV01Na2CO3TankTemperature";
            // 
            // txDEV01StorageTankCleaningCycle
            // 
            this.txDEV01StorageTankCleaningCycle.BackColor = System.Drawing.Color.White;
            this.txDEV01StorageTankCleaningCycle.Location = new System.Drawing.Point(430, 28);
            this.txDEV01StorageTankCleaningCycle.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txDEV01StorageTankCleaningCycle.Name = "txDEV01StorageTankCleaningCycle";
            this.txDEV01StorageTankCleaningCycle.Padding = new System.Windows.Forms.Padding(1);
            this.txDEV01StorageTankCleaningCycle.Size = new System.Drawing.Size(210, 25);
            this.txDEV01StorageTankCleaningCycle.TabIndex = 60;
            this.txDEV01StorageTankCleaningCycle.UseWrite = false;
            this.txDEV01StorageTankCleaningCycle.Value = "";
            this.txDEV01StorageTankCleaningCycle.ValueName = "DEV01StorageTankCleaningCycle";
            // 
            // txDEV01MixingTankCleaningCycle
            // 
            this.txDEV01MixingTankCleaningCycle.BackColor = System.Drawing.Color.White;
            this.txDEV01MixingTankCleaningCycle.Location = new System.Drawing.Point(215, 28);
            this.txDEV01MixingTankCleaningCycle.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txDEV01MixingTankCleaningCycle.Name = "txDEV01MixingTankCleaningCycle";
            this.txDEV01MixingTankCleaningCycle.Padding = new System.Windows.Forms.Padding(1);
            this.txDEV01MixingTankCleaningCycle.Size = new System.Drawing.Size(210, 25);
            this.txDEV01MixingTankCleaningCycle.TabIndex = 60;
            this.txDEV01MixingTankCleaningCycle.UseWrite = false;
            this.txDEV01MixingTankCleaningCycle.Value = "";
            this.txDEV01MixingTankCleaningCycle.ValueName = "DEV01MixingTankCleaningCycle";
            // 
            // txAK01Temperature
            // 
            this.txAK01Temperature.BackColor = System.Drawing.Color.White;
            this.txAK01Temperature.Location = new System.Drawing.Point(0, 56);
            this.txAK01Temperature.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txAK01Temperature.Name = "txAK01Temperature";
            this.txAK01Temperature.Padding = new System.Windows.Forms.Padding(1);
            this.txAK01Temperature.Size = new System.Drawing.Size(210, 25);
            this.txAK01Temperature.TabIndex = 60;
            this.txAK01Temperature.UseWrite = false;
            this.txAK01Temperature.Value = "";
            this.txAK01Temperature.ValueName = "AK01Temperature";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.flowLayoutPanel5);
            this.groupBox5.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBox5.Location = new System.Drawing.Point(8, 489);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(435, 67);
            this.groupBox5.TabIndex = 62;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Terminal Message PC";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.txTID);
            this.flowLayoutPanel5.Controls.Add(this.txTerminalMessageText);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(6, 26);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(424, 31);
            this.flowLayoutPanel5.TabIndex = 59;
            // 
            // txTID
            // 
            this.txTID.BackColor = System.Drawing.Color.White;
            this.txTID.Location = new System.Drawing.Point(0, 0);
            this.txTID.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txTID.Name = "txTID";
            this.txTID.Padding = new System.Windows.Forms.Padding(1);
            this.txTID.Size = new System.Drawing.Size(128, 25);
            this.txTID.TabIndex = 60;
            this.txTID.UseWrite = false;
            this.txTID.Value = "";
            this.txTID.ValueName = "TID";
            // 
            // txTerminalMessageText
            // 
            this.txTerminalMessageText.BackColor = System.Drawing.Color.White;
            this.txTerminalMessageText.Location = new System.Drawing.Point(133, 0);
            this.txTerminalMessageText.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txTerminalMessageText.Name = "txTerminalMessageText";
            this.txTerminalMessageText.Padding = new System.Windows.Forms.Padding(1);
            this.txTerminalMessageText.Size = new System.Drawing.Size(286, 25);
            this.txTerminalMessageText.TabIndex = 60;
            this.txTerminalMessageText.UseWrite = false;
            this.txTerminalMessageText.Value = "";
            this.txTerminalMessageText.ValueName = "Terminal Message";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.flowLayoutPanel6);
            this.groupBox6.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBox6.Location = new System.Drawing.Point(456, 489);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(501, 67);
            this.groupBox6.TabIndex = 64;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Tower Lamp Data PC";
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.txGreen);
            this.flowLayoutPanel6.Controls.Add(this.txYellow);
            this.flowLayoutPanel6.Controls.Add(this.txRed);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(6, 26);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(486, 31);
            this.flowLayoutPanel6.TabIndex = 59;
            // 
            // txGreen
            // 
            this.txGreen.BackColor = System.Drawing.Color.White;
            this.txGreen.Location = new System.Drawing.Point(0, 0);
            this.txGreen.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txGreen.Name = "txGreen";
            this.txGreen.Padding = new System.Windows.Forms.Padding(1);
            this.txGreen.Size = new System.Drawing.Size(128, 25);
            this.txGreen.TabIndex = 60;
            this.txGreen.UseWrite = false;
            this.txGreen.Value = "";
            this.txGreen.ValueName = "Green";
            // 
            // txYellow
            // 
            this.txYellow.BackColor = System.Drawing.Color.White;
            this.txYellow.Location = new System.Drawing.Point(133, 0);
            this.txYellow.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txYellow.Name = "txYellow";
            this.txYellow.Padding = new System.Windows.Forms.Padding(1);
            this.txYellow.Size = new System.Drawing.Size(128, 25);
            this.txYellow.TabIndex = 60;
            this.txYellow.UseWrite = false;
            this.txYellow.Value = "";
            this.txYellow.ValueName = "Yellow";
            // 
            // txRed
            // 
            this.txRed.BackColor = System.Drawing.Color.White;
            this.txRed.Location = new System.Drawing.Point(266, 0);
            this.txRed.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txRed.Name = "txRed";
            this.txRed.Padding = new System.Windows.Forms.Padding(1);
            this.txRed.Size = new System.Drawing.Size(128, 25);
            this.txRed.TabIndex = 60;
            this.txRed.UseWrite = false;
            this.txRed.Value = "";
            this.txRed.ValueName = "Red";
            // 
            // txDEV01Na2CO3TankCleaningCycle
            // 
            this.txDEV01Na2CO3TankCleaningCycle.BackColor = System.Drawing.Color.White;
            this.txDEV01Na2CO3TankCleaningCycle.Location = new System.Drawing.Point(645, 28);
            this.txDEV01Na2CO3TankCleaningCycle.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txDEV01Na2CO3TankCleaningCycle.Name = "txDEV01Na2CO3TankCleaningCycle";
            this.txDEV01Na2CO3TankCleaningCycle.Padding = new System.Windows.Forms.Padding(1);
            this.txDEV01Na2CO3TankCleaningCycle.Size = new System.Drawing.Size(210, 25);
            this.txDEV01Na2CO3TankCleaningCycle.TabIndex = 61;
            this.txDEV01Na2CO3TankCleaningCycle.UseWrite = false;
            this.txDEV01Na2CO3TankCleaningCycle.Value = "";
            this.txDEV01Na2CO3TankCleaningCycle.ValueName = "DEV01Na2CO3TankCleaningCycle";
            // 
            // EFEMPIOForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(970, 723);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxRx);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_btnTrackID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EFEMPIOForm";
            this.ShowInTaskbar = false;
            this.Text = "Booth";
            this.Load += new System.EventHandler(this.EFEMPIOForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelRx.ResumeLayout(false);
            this.groupBoxRx.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FlowLayoutPanel panelRx;
        private ValueCtl rxStatus;
        private ValueCtl rxPuase;
        private ValueCtl rxAlarmStatus;
        private ValueCtl rxPPID;
        private ValueCtl rxMotorSpeed;
        private ValueCtl rxDEV01MixingTankConcentration;
        private ValueCtl rxDEV01MixingTankSupplyFlowRate;
        private ValueCtl rxDEV01MixingTankFlowRate;
        private ValueCtl rxDEV01StorageTankConductivity;
        private ValueCtl rxDEV01StorageTankConcentration;
        private ValueCtl rxDEV01StorageTankTemperature;
        private ValueCtl rxDEV01Na2CO3TankConcentration;
        private ValueCtl rxDEV01Na2CO3TankTemperature;
        private ValueCtl rxDEV01DevelopZoneUpPressure;
        private ValueCtl rxDEV01DevelopZoneDownPressure;
        private ValueCtl rxAK01Temperature;
        private System.Windows.Forms.GroupBox groupBoxRx;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ValueCtl rxTimeSetAck;
        private ValueCtl rxPauseAck;
        private ValueCtl rxResumeAck;
        private ValueCtl rxTerminalMessageAck;
        private ValueCtl rxTerminalMessageConfirm;
        private ValueCtl rxTowerLampSetAck;
        private ValueCtl rxBuzzerOnAck;
        private ValueCtl rxBuzzerOffAck;
        private ValueCtl rxPPIDSetOK;
        private ValueCtl rxPPIDSetNG;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private ValueCtl txYear;
        private ValueCtl txDay;
        private ValueCtl txMonth;
        private ValueCtl txHour;
        private ValueCtl txMinute;
        private ValueCtl txSecond;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private ValueCtl txTimeSet;
        private ValueCtl txPause;
        private ValueCtl txResume;
        private ValueCtl txTerminalMessage;
        private ValueCtl txTerminalMessageConfirmAck;
        private ValueCtl txTowerLampSet;
        private ValueCtl txBuzzerOn;
        private ValueCtl txBuzzerOff;
        private ValueCtl txPPIDSet;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private ValueCtl txPPID;
        private ValueCtl txMotorSpeed;
        private ValueCtl txDEV01FlowRate;
        private ValueCtl txDEV01StorageTankTemperature;
        private ValueCtl txDEV01Na2CO3TankTemperature;
        private ValueCtl txDEV01StorageTankCleaningCycle;
        private ValueCtl txDEV01MixingTankCleaningCycle;
        private ValueCtl txAK01Temperature;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private ValueCtl txTID;
        private ValueCtl txTerminalMessageText;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private ValueCtl txGreen;
        private ValueCtl txYellow;
        private ValueCtl txRed;
        private ValueCtl txDEV01Na2CO3TankCleaningCycle;
    }
}
