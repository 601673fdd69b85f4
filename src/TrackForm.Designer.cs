namespace CIM
{
    partial class TrackForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelRx = new System.Windows.Forms.FlowLayoutPanel();
            this.rxGlassId = new CIM.ValueCtl();
            this.rxPPID = new CIM.ValueCtl();
            this.rxPortId = new CIM.ValueCtl();
            this.rxCarrierId = new CIM.ValueCtl();
            this.rxLotId = new CIM.ValueCtl();
            this.rxSlotNo = new CIM.ValueCtl();
            this.rxMode = new CIM.ValueCtl();
            this.rxContain = new CIM.ValueCtl();
            this.rxErrorCode = new CIM.ValueCtl();
            this.rxMotorSpeed = new CIM.ValueCtl();
            this.rxProcTime = new CIM.ValueCtl();
            this.rxLTemp = new CIM.ValueCtl();
            this.rxLFlow = new CIM.ValueCtl();
            this.rxLConcentration = new CIM.ValueCtl();
            this.rxAquaPress = new CIM.ValueCtl();
            this.rxUpPress = new CIM.ValueCtl();
            this.rxLowPress = new CIM.ValueCtl();
            this.rxOutUpPress = new CIM.ValueCtl();
            this.rxOutLowPress = new CIM.ValueCtl();
            this.rxTemp = new CIM.ValueCtl();
            this.rxGlassLocOcc = new CIM.ValueCtl();
            this.rxGlassLocUnocc = new CIM.ValueCtl();
            this.rxModuleStart = new CIM.ValueCtl();
            this.rxModuleEnd = new CIM.ValueCtl();
            this.RxMappedGlassCount = new CIM.ValueCtl();
            this.RxThisGlassOrder = new CIM.ValueCtl();
            this.RxUsage = new CIM.ValueCtl();
            this.RxProcessState = new CIM.ValueCtl();
            this.RxFlipInfo = new CIM.ValueCtl();
            this.groupBoxRx = new System.Windows.Forms.GroupBox();
            this.groupBoxTx = new System.Windows.Forms.GroupBox();
            this.panelTx = new System.Windows.Forms.FlowLayoutPanel();
            this.txGlassLocOccAck = new CIM.ValueCtl();
            this.txGlassLocUnoccAck = new CIM.ValueCtl();
            this.txModuleStartAck = new CIM.ValueCtl();
            this.txModuleEndAck = new CIM.ValueCtl();
            this.m_btnTrackID = new CIM.ButtonVertical();
            this.lblTrackStep = new System.Windows.Forms.Label();
            this.btnTrackInit = new System.Windows.Forms.Button();
            this.btnTracking = new System.Windows.Forms.Button();
            this.btnContain = new System.Windows.Forms.Button();
            this.btnScrap = new System.Windows.Forms.Button();
            this.btnAlarm = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelRx.SuspendLayout();
            this.groupBoxRx.SuspendLayout();
            this.groupBoxTx.SuspendLayout();
            this.panelTx.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::CIM.Properties.Resources.visual;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(135, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(340, 43);
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnClose.Image = global::CIM.Properties.Resources.delete;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(314, 702);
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
            this.panelRx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelRx.Controls.Add(this.rxGlassId);
            this.panelRx.Controls.Add(this.rxPPID);
            this.panelRx.Controls.Add(this.rxPortId);
            this.panelRx.Controls.Add(this.rxCarrierId);
            this.panelRx.Controls.Add(this.rxLotId);
            this.panelRx.Controls.Add(this.rxSlotNo);
            this.panelRx.Controls.Add(this.rxMode);
            this.panelRx.Controls.Add(this.rxContain);
            this.panelRx.Controls.Add(this.rxErrorCode);
            this.panelRx.Controls.Add(this.rxMotorSpeed);
            this.panelRx.Controls.Add(this.rxProcTime);
            this.panelRx.Controls.Add(this.rxLTemp);
            this.panelRx.Controls.Add(this.rxLFlow);
            this.panelRx.Controls.Add(this.rxLConcentration);
            this.panelRx.Controls.Add(this.rxAquaPress);
            this.panelRx.Controls.Add(this.rxUpPress);
            this.panelRx.Controls.Add(this.rxLowPress);
            this.panelRx.Controls.Add(this.rxOutUpPress);
            this.panelRx.Controls.Add(this.rxOutLowPress);
            this.panelRx.Controls.Add(this.rxTemp);
            this.panelRx.Controls.Add(this.rxGlassLocOcc);
            this.panelRx.Controls.Add(this.rxGlassLocUnocc);
            this.panelRx.Controls.Add(this.rxModuleStart);
            this.panelRx.Controls.Add(this.rxModuleEnd);
            this.panelRx.Controls.Add(this.RxMappedGlassCount);
            this.panelRx.Controls.Add(this.RxThisGlassOrder);
            this.panelRx.Controls.Add(this.RxUsage);
            this.panelRx.Controls.Add(this.RxProcessState);
            this.panelRx.Controls.Add(this.RxFlipInfo);
            this.panelRx.Location = new System.Drawing.Point(3, 23);
            this.panelRx.Name = "panelRx";
            this.panelRx.Size = new System.Drawing.Size(430, 440);
            this.panelRx.TabIndex = 59;
            // 
            // rxGlassId
            // 
            this.rxGlassId.BackColor = System.Drawing.Color.White;
            this.rxGlassId.Location = new System.Drawing.Point(0, 0);
            this.rxGlassId.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxGlassId.Name = "rxGlassId";
            this.rxGlassId.Padding = new System.Windows.Forms.Padding(1);
            this.rxGlassId.Size = new System.Drawing.Size(210, 25);
            this.rxGlassId.TabIndex = 60;
            this.rxGlassId.UseWrite = false;
            this.rxGlassId.Value = "";
            this.rxGlassId.ValueName = "Glass ID";
            // 
            // rxPPID
            // 
            this.rxPPID.BackColor = System.Drawing.Color.White;
            this.rxPPID.Location = new System.Drawing.Point(215, 0);
            this.rxPPID.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxPPID.Name = "rxPPID";
            this.rxPPID.Padding = new System.Windows.Forms.Padding(1);
            this.rxPPID.Size = new System.Drawing.Size(210, 25);
            this.rxPPID.TabIndex = 60;
            this.rxPPID.UseWrite = false;
            this.rxPPID.Value = "";
            this.rxPPID.ValueName = "PPID";
            // 
            // rxPortId
            // 
            this.rxPortId.BackColor = System.Drawing.Color.White;
            this.rxPortId.Location = new System.Drawing.Point(0, 28);
            this.rxPortId.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxPortId.Name = "rxPortId";
            this.rxPortId.Padding = new System.Windows.Forms.Padding(1);
            this.rxPortId.Size = new System.Drawing.Size(210, 25);
            this.rxPortId.TabIndex = 60;
            this.rxPortId.UseWrite = false;
            this.rxPortId.Value = "";
            this.rxPortId.ValueName = "Port ID";
            // 
            // rxCarrierId
            // 
            this.rxCarrierId.BackColor = System.Drawing.Color.White;
            this.rxCarrierId.Location = new System.Drawing.Point(215, 28);
            this.rxCarrierId.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxCarrierId.Name = "rxCarrierId";
            this.rxCarrierId.Padding = new System.Windows.Forms.Padding(1);
            this.rxCarrierId.Size = new System.Drawing.Size(210, 25);
            this.rxCarrierId.TabIndex = 60;
            this.rxCarrierId.UseWrite = false;
            this.rxCarrierId.Value = "";
            this.rxCarrierId.ValueName = "Carrier ID";
            // 
            // rxLotId
            // 
            this.rxLotId.BackColor = System.Drawing.Color.White;
            this.rxLotId.Location = new System.Drawing.Point(0, 56);
            this.rxLotId.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxLotId.Name = "rxLotId";
            this.rxLotId.Padding = new System.Windows.Forms.Padding(1);
            this.rxLotId.Size = new System.Drawing.Size(210, 25);
            this.rxLotId.TabIndex = 60;
            this.rxLotId.UseWrite = false;
            this.rxLotId.Value = "";
            this.rxLotId.ValueName = "Lot ID";
            // 
            // rxSlotNo
            // 
            this.rxSlotNo.BackColor = System.Drawing.Color.White;
            this.rxSlotNo.Location = new System.Drawing.Point(215, 56);
            this.rxSlotNo.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxSlotNo.Name = "rxSlotNo";
            this.rxSlotNo.Padding = new System.Windows.Forms.Padding(1);
            this.rxSlotNo.Size = new System.Drawing.Size(210, 25);
            this.rxSlotNo.TabIndex = 60;
            this.rxSlotNo.UseWrite = false;
            this.rxSlotNo.Value = "";
            this.rxSlotNo.ValueName = "Slot No";
            // 
            // rxMode
            // 
            this.rxMode.BackColor = System.Drawing.Color.White;
            this.rxMode.Location = new System.Drawing.Point(0, 84);
            this.rxMode.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxMode.Name = "rxMode";
            this.rxMode.Padding = new System.Windows.Forms.Padding(1);
            this.rxMode.Size = new System.Drawing.Size(210, 25);
            this.rxMode.TabIndex = 60;
            this.rxMode.UseWrite = false;
            this.rxMode.Value = "";
            this.rxMode.ValueName = "Mode";
            // 
            // rxContain
            // 
            this.rxContain.BackColor = System.Drawing.Color.White;
            this.rxContain.Location = new System.Drawing.Point(215, 84);
            this.rxContain.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxContain.Name = "rxContain";
            this.rxContain.Padding = new System.Windows.Forms.Padding(1);
            this.rxContain.Size = new System.Drawing.Size(210, 25);
            this.rxContain.TabIndex = 60;
            this.rxContain.UseWrite = false;
            this.rxContain.Value = "";
            this.rxContain.ValueName = "Contain";
            // 
            // rxErrorCode
            // 
            this.rxErrorCode.BackColor = System.Drawing.Color.White;
            this.rxErrorCode.Location = new System.Drawing.Point(0, 112);
            this.rxErrorCode.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxErrorCode.Name = "rxErrorCode";
            this.rxErrorCode.Padding = new System.Windows.Forms.Padding(1);
            this.rxErrorCode.Size = new System.Drawing.Size(210, 25);
            this.rxErrorCode.TabIndex = 60;
            this.rxErrorCode.UseWrite = false;
            this.rxErrorCode.Value = "";
            this.rxErrorCode.ValueName = "Error Code";
            // 
            // rxMotorSpeed
            // 
            this.rxMotorSpeed.BackColor = System.Drawing.Color.White;
            this.rxMotorSpeed.Location = new System.Drawing.Point(215, 112);
            this.rxMotorSpeed.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxMotorSpeed.Name = "rxMotorSpeed";
            this.rxMotorSpeed.Padding = new System.Windows.Forms.Padding(1);
            this.rxMotorSpeed.Size = new System.Drawing.Size(210, 25);
            this.rxMotorSpeed.TabIndex = 60;
            this.rxMotorSpeed.UseWrite = false;
            this.rxMotorSpeed.Value = "";
            this.rxMotorSpeed.ValueName = "Motor Speed";
            // 
            // rxProcTime
            // 
            this.rxProcTime.BackColor = System.Drawing.Color.White;
            this.rxProcTime.Location = new System.Drawing.Point(0, 140);
            this.rxProcTime.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxProcTime.Name = "rxProcTime";
            this.rxProcTime.Padding = new System.Windows.Forms.Padding(1);
            this.rxProcTime.Size = new System.Drawing.Size(210, 25);
            this.rxProcTime.TabIndex = 60;
            this.rxProcTime.UseWrite = false;
            this.rxProcTime.Value = "";
            this.rxProcTime.ValueName = "Proc Time";
            // 
            // rxLTemp
            // 
            this.rxLTemp.BackColor = System.Drawing.Color.White;
            this.rxLTemp.Location = new System.Drawing.Point(215, 140);
            this.rxLTemp.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxLTemp.Name = "rxLTemp";
            this.rxLTemp.Padding = new System.Windows.Forms.Padding(1);
            this.rxLTemp.Size = new System.Drawing.Size(210, 25);
            this.rxLTemp.TabIndex = 60;
            this.rxLTemp.UseWrite = false;
            this.rxLTemp.Value = "";
            this.rxLTemp.ValueName = "L-Temp";
            // 
            // rxLFlow
            // 
            this.rxLFlow.BackColor = System.Drawing.Color.White;
            this.rxLFlow.Location = new System.Drawing.Point(0, 168);
            this.rxLFlow.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxLFlow.Name = "rxLFlow";
            this.rxLFlow.Padding = new System.Windows.Forms.Padding(1);
            this.rxLFlow.Size = new System.Drawing.Size(210, 25);
            this.rxLFlow.TabIndex = 60;
            this.rxLFlow.UseWrite = false;
            this.rxLFlow.Value = "";
            this.rxLFlow.ValueName = "L-Flow";
            // 
            // rxLConcentration
            // 
            this.rxLConcentration.BackColor = System.Drawing.Color.White;
            this.rxLConcentration.Location = new System.Drawing.Point(215, 168);
            this.rxLConcentration.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxLConcentration.Name = "rxLConcentration";
            this.rxLConcentration.Padding = new System.Windows.Forms.Padding(1);
            this.rxLConcentration.Size = new System.Drawing.Size(210, 25);
            this.rxLConcentration.TabIndex = 60;
            this.rxLConcentration.UseWrite = false;
            this.rxLConcentration.Value = "";
            this.rxLConcentration.ValueName = "L-Concentration";
            // 
            // rxAquaPress
            // 
            this.rxAquaPress.BackColor = System.Drawing.Color.White;
            this.rxAquaPress.Location = new System.Drawing.Point(0, 196);
            this.rxAquaPress.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxAquaPress.Name = "rxAquaPress";
            this.rxAquaPress.Padding = new System.Windows.Forms.Padding(1);
            this.rxAquaPress.Size = new System.Drawing.Size(210, 25);
            this.rxAquaPress.TabIndex = 60;
            this.rxAquaPress.UseWrite = false;
            this.rxAquaPress.Value = "";
            this.rxAquaPress.ValueName = "Aqua Press";
            // 
            // rxUpPress
            // 
            this.rxUpPress.BackColor = System.Drawing.Color.White;
            this.rxUpPress.Location = new System.Drawing.Point(215, 196);
            this.rxUpPress.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxUpPress.Name = "rxUpPress";
            this.rxUpPress.Padding = new System.Windows.Forms.Padding(1);
            this.rxUpPress.Size = new System.Drawing.Size(210, 25);
            this.rxUpPress.TabIndex = 60;
            this.rxUpPress.UseWrite = false;
            this.rxUpPress.Value = "";
            this.rxUpPress.ValueName = "Upper Press";
            // 
            // rxLowPress
            // 
            this.rxLowPress.BackColor = System.Drawing.Color.White;
            this.rxLowPress.Location = new System.Drawing.Point(0, 224);
            this.rxLowPress.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxLowPress.Name = "rxLowPress";
            this.rxLowPress.Padding = new System.Windows.Forms.Padding(1);
            this.rxLowPress.Size = new System.Drawing.Size(210, 25);
            this.rxLowPress.TabIndex = 60;
            this.rxLowPress.UseWrite = false;
            this.rxLowPress.Value = "";
            this.rxLowPress.ValueName = "Lower Press";
            // 
            // rxOutUpPress
            // 
            this.rxOutUpPress.BackColor = System.Drawing.Color.White;
            this.rxOutUpPress.Location = new System.Drawing.Point(215, 224);
            this.rxOutUpPress.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxOutUpPress.Name = "rxOutUpPress";
            this.rxOutUpPress.Padding = new System.Windows.Forms.Padding(1);
            this.rxOutUpPress.Size = new System.Drawing.Size(210, 25);
            this.rxOutUpPress.TabIndex = 60;
            this.rxOutUpPress.UseWrite = false;
            this.rxOutUpPress.Value = "";
            this.rxOutUpPress.ValueName = "Out Upper Press";
            // 
            // rxOutLowPress
            // 
            this.rxOutLowPress.BackColor = System.Drawing.Color.White;
            this.rxOutLowPress.Location = new System.Drawing.Point(0, 252);
            this.rxOutLowPress.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxOutLowPress.Name = "rxOutLowPress";
            this.rxOutLowPress.Padding = new System.Windows.Forms.Padding(1);
            this.rxOutLowPress.Size = new System.Drawing.Size(210, 25);
            this.rxOutLowPress.TabIndex = 60;
            this.rxOutLowPress.UseWrite = false;
            this.rxOutLowPress.Value = "";
            this.rxOutLowPress.ValueName = "Out Lower Press";
            // 
            // rxTemp
            // 
            this.rxTemp.BackColor = System.Drawing.Color.White;
            this.rxTemp.Location = new System.Drawing.Point(215, 252);
            this.rxTemp.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxTemp.Name = "rxTemp";
            this.rxTemp.Padding = new System.Windows.Forms.Padding(1);
            this.rxTemp.Size = new System.Drawing.Size(210, 25);
            this.rxTemp.TabIndex = 60;
            this.rxTemp.UseWrite = false;
            this.rxTemp.Value = "";
            this.rxTemp.ValueName = "Temp";
            // 
            // rxGlassLocOcc
            // 
            this.rxGlassLocOcc.BackColor = System.Drawing.Color.White;
            this.rxGlassLocOcc.Location = new System.Drawing.Point(0, 280);
            this.rxGlassLocOcc.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxGlassLocOcc.Name = "rxGlassLocOcc";
            this.rxGlassLocOcc.Padding = new System.Windows.Forms.Padding(1);
            this.rxGlassLocOcc.Size = new System.Drawing.Size(210, 25);
            this.rxGlassLocOcc.TabIndex = 60;
            this.rxGlassLocOcc.UseWrite = false;
            this.rxGlassLocOcc.Value = "";
            this.rxGlassLocOcc.ValueName = "Glass Loc Occ";
            // 
            // rxGlassLocUnocc
            // 
            this.rxGlassLocUnocc.BackColor = System.Drawing.Color.White;
            this.rxGlassLocUnocc.Location = new System.Drawing.Point(215, 280);
            this.rxGlassLocUnocc.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxGlassLocUnocc.Name = "rxGlassLocUnocc";
            this.rxGlassLocUnocc.Padding = new System.Windows.Forms.Padding(1);
            this.rxGlassLocUnocc.Size = new System.Drawing.Size(210, 25);
            this.rxGlassLocUnocc.TabIndex = 60;
            this.rxGlassLocUnocc.UseWrite = false;
            this.rxGlassLocUnocc.Value = "";
            this.rxGlassLocUnocc.ValueName = "Glass Loc Unocc";
            // 
            // rxModuleStart
            // 
            this.rxModuleStart.BackColor = System.Drawing.Color.White;
            this.rxModuleStart.Location = new System.Drawing.Point(0, 308);
            this.rxModuleStart.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxModuleStart.Name = "rxModuleStart";
            this.rxModuleStart.Padding = new System.Windows.Forms.Padding(1);
            this.rxModuleStart.Size = new System.Drawing.Size(210, 25);
            this.rxModuleStart.TabIndex = 60;
            this.rxModuleStart.UseWrite = false;
            this.rxModuleStart.Value = "";
            this.rxModuleStart.ValueName = "Module Start";
            // 
            // rxModuleEnd
            // 
            this.rxModuleEnd.BackColor = System.Drawing.Color.White;
            this.rxModuleEnd.Location = new System.Drawing.Point(215, 308);
            this.rxModuleEnd.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.rxModuleEnd.Name = "rxModuleEnd";
            this.rxModuleEnd.Padding = new System.Windows.Forms.Padding(1);
            this.rxModuleEnd.Size = new System.Drawing.Size(210, 25);
            this.rxModuleEnd.TabIndex = 60;
            this.rxModuleEnd.UseWrite = false;
            this.rxModuleEnd.Value = "";
            this.rxModuleEnd.ValueName = "Module End";
            // 
            // RxMappedGlassCount
            // 
            this.RxMappedGlassCount.BackColor = System.Drawing.Color.White;
            this.RxMappedGlassCount.Location = new System.Drawing.Point(0, 336);
            this.RxMappedGlassCount.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxMappedGlassCount.Name = "RxMappedGlassCount";
            this.RxMappedGlassCount.Padding = new System.Windows.Forms.Padding(1);
            this.RxMappedGlassCount.Size = new System.Drawing.Size(210, 25);
            this.RxMappedGlassCount.TabIndex = 61;
            this.RxMappedGlassCount.UseWrite = false;
            this.RxMappedGlassCount.Value = "";
            this.RxMappedGlassCount.ValueName = "RxMappedGlassCount";
            // 
            // RxThisGlassOrder
            // 
            this.RxThisGlassOrder.BackColor = System.Drawing.Color.White;
            this.RxThisGlassOrder.Location = new System.Drawing.Point(215, 336);
            this.RxThisGlassOrder.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxThisGlassOrder.Name = "RxThisGlassOrder";
            this.RxThisGlassOrder.Padding = new System.Windows.Forms.Padding(1);
            this.RxThisGlassOrder.Size = new System.Drawing.Size(210, 25);
            this.RxThisGlassOrder.TabIndex = 62;
            this.RxThisGlassOrder.UseWrite = false;
            this.RxThisGlassOrder.Value = "";
            this.RxThisGlassOrder.ValueName = "RxThisGlassOrder";
            // 
            // RxUsage
            // 
            this.RxUsage.BackColor = System.Drawing.Color.White;
            this.RxUsage.Location = new System.Drawing.Point(0, 364);
            this.RxUsage.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxUsage.Name = "RxUsage";
            this.RxUsage.Padding = new System.Windows.Forms.Padding(1);
            this.RxUsage.Size = new System.Drawing.Size(210, 25);
            this.RxUsage.TabIndex = 63;
            this.RxUsage.UseWrite = false;
            this.RxUsage.Value = "";
            this.RxUsage.ValueName = "RxUsage";
            // 
            // RxProcessState
            // 
            this.RxProcessState.BackColor = System.Drawing.Color.White;
            this.RxProcessState.Location = new System.Drawing.Point(215, 364);
            this.RxProcessState.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxProcessState.Name = "RxProcessState";
            this.RxProcessState.Padding = new System.Windows.Forms.Padding(1);
            this.RxProcessState.Size = new System.Drawing.Size(210, 25);
            this.RxProcessState.TabIndex = 64;
            this.RxProcessState.UseWrite = false;
            this.RxProcessState.Value = "";
            this.RxProcessState.ValueName = "RxProcessState";
            // 
            // RxFlipInfo
            // 
            this.RxFlipInfo.BackColor = System.Drawing.Color.White;
            this.RxFlipInfo.Location = new System.Drawing.Point(0, 392);
            this.RxFlipInfo.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxFlipInfo.Name = "RxFlipInfo";
            this.RxFlipInfo.Padding = new System.Windows.Forms.Padding(1);
            this.RxFlipInfo.Size = new System.Drawing.Size(210, 25);
            this.RxFlipInfo.TabIndex = 65;
            this.RxFlipInfo.UseWrite = false;
            this.RxFlipInfo.Value = "";
            this.RxFlipInfo.ValueName = "RxFlipInfo";
            // 
            // groupBoxRx
            // 
            this.groupBoxRx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxRx.Controls.Add(this.panelRx);
            this.groupBoxRx.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBoxRx.Location = new System.Drawing.Point(5, 49);
            this.groupBoxRx.Name = "groupBoxRx";
            this.groupBoxRx.Size = new System.Drawing.Size(436, 469);
            this.groupBoxRx.TabIndex = 60;
            this.groupBoxRx.TabStop = false;
            this.groupBoxRx.Text = "Read Data";
            // 
            // groupBoxTx
            // 
            this.groupBoxTx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTx.Controls.Add(this.panelTx);
            this.groupBoxTx.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBoxTx.Location = new System.Drawing.Point(8, 524);
            this.groupBoxTx.Name = "groupBoxTx";
            this.groupBoxTx.Size = new System.Drawing.Size(436, 89);
            this.groupBoxTx.TabIndex = 60;
            this.groupBoxTx.TabStop = false;
            this.groupBoxTx.Text = "Write Data";
            // 
            // panelTx
            // 
            this.panelTx.Controls.Add(this.txGlassLocOccAck);
            this.panelTx.Controls.Add(this.txGlassLocUnoccAck);
            this.panelTx.Controls.Add(this.txModuleStartAck);
            this.panelTx.Controls.Add(this.txModuleEndAck);
            this.panelTx.Location = new System.Drawing.Point(3, 23);
            this.panelTx.Name = "panelTx";
            this.panelTx.Size = new System.Drawing.Size(430, 60);
            this.panelTx.TabIndex = 59;
            // 
            // txGlassLocOccAck
            // 
            this.txGlassLocOccAck.BackColor = System.Drawing.Color.White;
            this.txGlassLocOccAck.Location = new System.Drawing.Point(0, 0);
            this.txGlassLocOccAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txGlassLocOccAck.Name = "txGlassLocOccAck";
            this.txGlassLocOccAck.Padding = new System.Windows.Forms.Padding(1);
            this.txGlassLocOccAck.Size = new System.Drawing.Size(210, 25);
            this.txGlassLocOccAck.TabIndex = 61;
            this.txGlassLocOccAck.Tag = "0";
            this.txGlassLocOccAck.UseWrite = true;
            this.txGlassLocOccAck.Value = "";
            this.txGlassLocOccAck.ValueName = "Glass Loc Occ Ack";
            // 
            // txGlassLocUnoccAck
            // 
            this.txGlassLocUnoccAck.BackColor = System.Drawing.Color.White;
            this.txGlassLocUnoccAck.Location = new System.Drawing.Point(215, 0);
            this.txGlassLocUnoccAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txGlassLocUnoccAck.Name = "txGlassLocUnoccAck";
            this.txGlassLocUnoccAck.Padding = new System.Windows.Forms.Padding(1);
            this.txGlassLocUnoccAck.Size = new System.Drawing.Size(210, 25);
            this.txGlassLocUnoccAck.TabIndex = 62;
            this.txGlassLocUnoccAck.Tag = "1";
            this.txGlassLocUnoccAck.UseWrite = true;
            this.txGlassLocUnoccAck.Value = "";
            this.txGlassLocUnoccAck.ValueName = "Glass Loc Unocc Ack";
            // 
            // txModuleStartAck
            // 
            this.txModuleStartAck.BackColor = System.Drawing.Color.White;
            this.txModuleStartAck.Location = new System.Drawing.Point(0, 28);
            this.txModuleStartAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txModuleStartAck.Name = "txModuleStartAck";
            this.txModuleStartAck.Padding = new System.Windows.Forms.Padding(1);
            this.txModuleStartAck.Size = new System.Drawing.Size(210, 25);
            this.txModuleStartAck.TabIndex = 63;
            this.txModuleStartAck.Tag = "2";
            this.txModuleStartAck.UseWrite = true;
            this.txModuleStartAck.Value = "";
            this.txModuleStartAck.ValueName = "Module Start Ack";
            // 
            // txModuleEndAck
            // 
            this.txModuleEndAck.BackColor = System.Drawing.Color.White;
            this.txModuleEndAck.Location = new System.Drawing.Point(215, 28);
            this.txModuleEndAck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.txModuleEndAck.Name = "txModuleEndAck";
            this.txModuleEndAck.Padding = new System.Windows.Forms.Padding(1);
            this.txModuleEndAck.Size = new System.Drawing.Size(210, 25);
            this.txModuleEndAck.TabIndex = 64;
            this.txModuleEndAck.Tag = "3";
            this.txModuleEndAck.UseWrite = true;
            this.txModuleEndAck.Value = "";
            this.txModuleEndAck.ValueName = "Module End Ack";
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
            // lblTrackStep
            // 
            this.lblTrackStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTrackStep.Location = new System.Drawing.Point(27, 704);
            this.lblTrackStep.Name = "lblTrackStep";
            this.lblTrackStep.Size = new System.Drawing.Size(100, 23);
            this.lblTrackStep.TabIndex = 61;
            this.lblTrackStep.Text = "Step";
            // 
            // btnTrackInit
            // 
            this.btnTrackInit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTrackInit.Location = new System.Drawing.Point(145, 704);
            this.btnTrackInit.Name = "btnTrackInit";
            this.btnTrackInit.Size = new System.Drawing.Size(75, 23);
            this.btnTrackInit.TabIndex = 62;
            this.btnTrackInit.Text = "Track Init";
            this.btnTrackInit.UseVisualStyleBackColor = true;
            this.btnTrackInit.Click += new System.EventHandler(this.btnTrackInit_Click);
            // 
            // btnTracking
            // 
            this.btnTracking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTracking.Location = new System.Drawing.Point(226, 703);
            this.btnTracking.Name = "btnTracking";
            this.btnTracking.Size = new System.Drawing.Size(75, 23);
            this.btnTracking.TabIndex = 63;
            this.btnTracking.Text = "Tracking";
            this.btnTracking.UseVisualStyleBackColor = true;
            this.btnTracking.Click += new System.EventHandler(this.btnTracking_Click);
            // 
            // btnContain
            // 
            this.btnContain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnContain.Location = new System.Drawing.Point(73, 704);
            this.btnContain.Name = "btnContain";
            this.btnContain.Size = new System.Drawing.Size(75, 23);
            this.btnContain.TabIndex = 64;
            this.btnContain.Text = "contain";
            this.btnContain.UseVisualStyleBackColor = true;
            this.btnContain.Click += new System.EventHandler(this.btnContain_Click);
            // 
            // btnScrap
            // 
            this.btnScrap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnScrap.Location = new System.Drawing.Point(146, 663);
            this.btnScrap.Name = "btnScrap";
            this.btnScrap.Size = new System.Drawing.Size(75, 23);
            this.btnScrap.TabIndex = 65;
            this.btnScrap.Text = "Scrap";
            this.btnScrap.UseVisualStyleBackColor = true;
            this.btnScrap.Click += new System.EventHandler(this.btnScrap_Click);
            // 
            // btnAlarm
            // 
            this.btnAlarm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAlarm.Location = new System.Drawing.Point(227, 663);
            this.btnAlarm.Name = "btnAlarm";
            this.btnAlarm.Size = new System.Drawing.Size(75, 23);
            this.btnAlarm.TabIndex = 66;
            this.btnAlarm.Text = "Alarm";
            this.btnAlarm.UseVisualStyleBackColor = true;
            this.btnAlarm.Click += new System.EventHandler(this.btnAlarm_Click);
            // 
            // TrackForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(447, 743);
            this.Controls.Add(this.btnAlarm);
            this.Controls.Add(this.btnScrap);
            this.Controls.Add(this.btnContain);
            this.Controls.Add(this.btnTracking);
            this.Controls.Add(this.btnTrackInit);
            this.Controls.Add(this.lblTrackStep);
            this.Controls.Add(this.groupBoxTx);
            this.Controls.Add(this.groupBoxRx);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_btnTrackID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrackForm";
            this.ShowInTaskbar = false;
            this.Text = "Track";
            this.Load += new System.EventHandler(this.TrackForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelRx.ResumeLayout(false);
            this.groupBoxRx.ResumeLayout(false);
            this.groupBoxTx.ResumeLayout(false);
            this.panelTx.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FlowLayoutPanel panelRx;
        private ValueCtl rxGlassId;
        private ValueCtl rxPPID;
        private ValueCtl rxPortId;
        private ValueCtl rxCarrierId;
        private ValueCtl rxLotId;
        private ValueCtl rxSlotNo;
        private ValueCtl rxMode;
        private ValueCtl rxContain;
        private ValueCtl rxErrorCode;
        private ValueCtl rxMotorSpeed;
        private ValueCtl rxProcTime;
        private ValueCtl rxLTemp;
        private ValueCtl rxLFlow;
        private ValueCtl rxLConcentration;
        private ValueCtl rxAquaPress;
        private ValueCtl rxUpPress;
        private ValueCtl rxLowPress;
        private ValueCtl rxOutUpPress;
        private ValueCtl rxOutLowPress;
        private ValueCtl rxTemp;
        private ValueCtl rxGlassLocOcc;
        private ValueCtl rxGlassLocUnocc;
        private ValueCtl rxModuleStart;
        private ValueCtl rxModuleEnd;
        private System.Windows.Forms.GroupBox groupBoxRx;
        private System.Windows.Forms.GroupBox groupBoxTx;
        private System.Windows.Forms.FlowLayoutPanel panelTx;
        private ValueCtl txGlassLocOccAck;
        private ValueCtl txGlassLocUnoccAck;
        private ValueCtl txModuleStartAck;
        private ValueCtl txModuleEndAck;
        private System.Windows.Forms.Label lblTrackStep;
        private System.Windows.Forms.Button btnTrackInit;
        private ValueCtl RxMappedGlassCount;
        private ValueCtl RxThisGlassOrder;
        private ValueCtl RxUsage;
        private ValueCtl RxProcessState;
        private ValueCtl RxFlipInfo;
        private System.Windows.Forms.Button btnTracking;
        private System.Windows.Forms.Button btnContain;
        private System.Windows.Forms.Button btnScrap;
        private System.Windows.Forms.Button btnAlarm;
    }
}
