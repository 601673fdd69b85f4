namespace CIM
{
    partial class LayoutForm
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
            this.btnIP01LoadCarrier = new System.Windows.Forms.Button();
            this.btnPortInit = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtOPUnloadStep = new System.Windows.Forms.TextBox();
            this.TxOP_Auto = new CIM.ValueCtl();
            this.TxOP_UnloadEnable = new CIM.ValueCtl();
            this.TxOP_GlassDataReport = new CIM.ValueCtl();
            this.TxOP_UnloadRequest = new CIM.ValueCtl();
            this.TxOP_UnloadCompleteConfirm = new CIM.ValueCtl();
            this.RxOP_Auto = new CIM.ValueCtl();
            this.RxOP_UnloadInterlockCheck = new CIM.ValueCtl();
            this.RxOP_RobotBusy = new CIM.ValueCtl();
            this.RxOP_UnloadComplete = new CIM.ValueCtl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtIPLoadStep = new System.Windows.Forms.TextBox();
            this.TxIP_Auto = new CIM.ValueCtl();
            this.TxIP_LoadEnable = new CIM.ValueCtl();
            this.TxIP_GlassDataRequest = new CIM.ValueCtl();
            this.TxIP_LoadRequest = new CIM.ValueCtl();
            this.TxIP_LoadCompleteConfirm = new CIM.ValueCtl();
            this.RxIP_Auto = new CIM.ValueCtl();
            this.RxIP_LoadInterlockCheck = new CIM.ValueCtl();
            this.RxIP_GlassDataReport = new CIM.ValueCtl();
            this.RxIP_RobotBusy = new CIM.ValueCtl();
            this.RxIP_LoadComplete = new CIM.ValueCtl();
            this.chbRefreshPIO = new System.Windows.Forms.CheckBox();
            this.btnTxOP_Auto = new System.Windows.Forms.Button();
            this.btnTxOP_UnloadEnable = new System.Windows.Forms.Button();
            this.btnTxOP_GlassDataReport = new System.Windows.Forms.Button();
            this.btnTxOP_UnloadRequest = new System.Windows.Forms.Button();
            this.btnTxOP_UnloadCompleteConfirm = new System.Windows.Forms.Button();
            this.btnTxIP_LoadCompleteConfirm = new System.Windows.Forms.Button();
            this.btnTxIP_LoadRequest = new System.Windows.Forms.Button();
            this.btnTxIP_GlassDataRequest = new System.Windows.Forms.Button();
            this.btnTxIP_LoadEnable = new System.Windows.Forms.Button();
            this.btnTxIP_Auto = new System.Windows.Forms.Button();
            this.chbButtonPIO = new System.Windows.Forms.CheckBox();
            this.btnEFEMPIOInit = new System.Windows.Forms.Button();
            this.btnPPIDSelect = new System.Windows.Forms.Button();
            this.btnTrackingDataDelete = new System.Windows.Forms.Button();
            this.chbTrackingDisable = new System.Windows.Forms.CheckBox();
            this.btnIP01ContainStep = new System.Windows.Forms.Button();
            this.chbIP01disable = new System.Windows.Forms.CheckBox();
            this.chbOP01disable = new System.Windows.Forms.CheckBox();
            this.txtPPID = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtChangePPID = new System.Windows.Forms.TextBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnPPIDModify = new System.Windows.Forms.Button();
            this.btnPPIDDel = new System.Windows.Forms.Button();
            this.btnSendGlassData = new System.Windows.Forms.Button();
            this.btnSendGlassScrap = new System.Windows.Forms.Button();
            this.btnSendPPID = new System.Windows.Forms.Button();
            this.btnSendEqpStateInfo = new System.Windows.Forms.Button();
            this.txtGlassID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPIOStop = new System.Windows.Forms.TextBox();
            this.chbEnablePIO = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnIP01LoadCarrier
            // 
            this.btnIP01LoadCarrier.Location = new System.Drawing.Point(209, 207);
            this.btnIP01LoadCarrier.Name = "btnIP01LoadCarrier";
            this.btnIP01LoadCarrier.Size = new System.Drawing.Size(149, 23);
            this.btnIP01LoadCarrier.TabIndex = 0;
            this.btnIP01LoadCarrier.Text = "IP01 Load Carrier";
            this.btnIP01LoadCarrier.UseVisualStyleBackColor = true;
            this.btnIP01LoadCarrier.Click += new System.EventHandler(this.btnIP01LoadCarrier_Click);
            // 
            // btnPortInit
            // 
            this.btnPortInit.Location = new System.Drawing.Point(54, 207);
            this.btnPortInit.Name = "btnPortInit";
            this.btnPortInit.Size = new System.Drawing.Size(95, 23);
            this.btnPortInit.TabIndex = 1;
            this.btnPortInit.Text = "Port Init";
            this.btnPortInit.UseVisualStyleBackColor = true;
            this.btnPortInit.Click += new System.EventHandler(this.btnPortInit_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.flowLayoutPanel3);
            this.groupBox3.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBox3.Location = new System.Drawing.Point(390, 261);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(317, 328);
            this.groupBox3.TabIndex = 64;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Interface OP Unload";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.txtOPUnloadStep);
            this.flowLayoutPanel3.Controls.Add(this.TxOP_Auto);
            this.flowLayoutPanel3.Controls.Add(this.TxOP_UnloadEnable);
            this.flowLayoutPanel3.Controls.Add(this.TxOP_GlassDataReport);
            this.flowLayoutPanel3.Controls.Add(this.TxOP_UnloadRequest);
            this.flowLayoutPanel3.Controls.Add(this.TxOP_UnloadCompleteConfirm);
            this.flowLayoutPanel3.Controls.Add(this.RxOP_Auto);
            this.flowLayoutPanel3.Controls.Add(this.RxOP_UnloadInterlockCheck);
            this.flowLayoutPanel3.Controls.Add(this.RxOP_RobotBusy);
            this.flowLayoutPanel3.Controls.Add(this.RxOP_UnloadComplete);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 23);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(304, 299);
            this.flowLayoutPanel3.TabIndex = 59;
            // 
            // txtOPUnloadStep
            // 
            this.txtOPUnloadStep.Location = new System.Drawing.Point(3, 3);
            this.txtOPUnloadStep.Name = "txtOPUnloadStep";
            this.txtOPUnloadStep.Size = new System.Drawing.Size(286, 27);
            this.txtOPUnloadStep.TabIndex = 61;
            // 
            // TxOP_Auto
            // 
            this.TxOP_Auto.BackColor = System.Drawing.Color.White;
            this.TxOP_Auto.Location = new System.Drawing.Point(0, 33);
            this.TxOP_Auto.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.TxOP_Auto.Name = "TxOP_Auto";
            this.TxOP_Auto.Padding = new System.Windows.Forms.Padding(1);
            this.TxOP_Auto.Size = new System.Drawing.Size(289, 25);
            this.TxOP_Auto.TabIndex = 60;
            this.TxOP_Auto.UseWrite = false;
            this.TxOP_Auto.Value = "";
            this.TxOP_Auto.ValueName = "TxOP_Auto";
            this.TxOP_Auto.Click += new System.EventHandler(this.TxOP_Auto_Load);
            // 
            // TxOP_UnloadEnable
            // 
            this.TxOP_UnloadEnable.BackColor = System.Drawing.Color.White;
            this.TxOP_UnloadEnable.Location = new System.Drawing.Point(0, 61);
            this.TxOP_UnloadEnable.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.TxOP_UnloadEnable.Name = "TxOP_UnloadEnable";
            this.TxOP_UnloadEnable.Padding = new System.Windows.Forms.Padding(1);
            this.TxOP_UnloadEnable.Size = new System.Drawing.Size(289, 25);
            this.TxOP_UnloadEnable.TabIndex = 60;
            this.TxOP_UnloadEnable.UseWrite = false;
            this.TxOP_UnloadEnable.Value = "";
            this.TxOP_UnloadEnable.ValueName = "TxOP_UnloadEnable";
            this.TxOP_UnloadEnable.Click += new System.EventHandler(this.TxOP_UnloadEnable_Load);
            // 
            // TxOP_GlassDataReport
            // 
            this.TxOP_GlassDataReport.BackColor = System.Drawing.Color.White;
            this.TxOP_GlassDataReport.Location = new System.Drawing.Point(0, 89);
            this.TxOP_GlassDataReport.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.TxOP_GlassDataReport.Name = "TxOP_GlassDataReport";
            this.TxOP_GlassDataReport.Padding = new System.Windows.Forms.Padding(1);
            this.TxOP_GlassDataReport.Size = new System.Drawing.Size(289, 25);
            this.TxOP_GlassDataReport.TabIndex = 60;
            this.TxOP_GlassDataReport.UseWrite = false;
            this.TxOP_GlassDataReport.Value = "";
            this.TxOP_GlassDataReport.ValueName = "TxOP_GlassDataReport";
            this.TxOP_GlassDataReport.Click += new System.EventHandler(this.TxOP_GlassDataReport_Load);
            // 
            // TxOP_UnloadRequest
            // 
            this.TxOP_UnloadRequest.BackColor = System.Drawing.Color.White;
            this.TxOP_UnloadRequest.Location = new System.Drawing.Point(0, 117);
            this.TxOP_UnloadRequest.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.TxOP_UnloadRequest.Name = "TxOP_UnloadRequest";
            this.TxOP_UnloadRequest.Padding = new System.Windows.Forms.Padding(1);
            this.TxOP_UnloadRequest.Size = new System.Drawing.Size(289, 25);
            this.TxOP_UnloadRequest.TabIndex = 60;
            this.TxOP_UnloadRequest.UseWrite = false;
            this.TxOP_UnloadRequest.Value = "";
            this.TxOP_UnloadRequest.ValueName = "TxOP_UnloadRequest";
            this.TxOP_UnloadRequest.Click += new System.EventHandler(this.TxOP_UnloadRequest_Load);
            // 
            // TxOP_UnloadCompleteConfirm
            // 
            this.TxOP_UnloadCompleteConfirm.BackColor = System.Drawing.Color.White;
            this.TxOP_UnloadCompleteConfirm.Location = new System.Drawing.Point(0, 145);
            this.TxOP_UnloadCompleteConfirm.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.TxOP_UnloadCompleteConfirm.Name = "TxOP_UnloadCompleteConfirm";
            this.TxOP_UnloadCompleteConfirm.Padding = new System.Windows.Forms.Padding(1);
            this.TxOP_UnloadCompleteConfirm.Size = new System.Drawing.Size(289, 25);
            this.TxOP_UnloadCompleteConfirm.TabIndex = 60;
            this.TxOP_UnloadCompleteConfirm.UseWrite = false;
            this.TxOP_UnloadCompleteConfirm.Value = "";
            this.TxOP_UnloadCompleteConfirm.ValueName = "TxOP_UnloadCompleteConfirm";
            this.TxOP_UnloadCompleteConfirm.Click += new System.EventHandler(this.TxOP_UnloadCompleteConfirm_Load);
            // 
            // RxOP_Auto
            // 
            this.RxOP_Auto.BackColor = System.Drawing.Color.White;
            this.RxOP_Auto.Location = new System.Drawing.Point(0, 173);
            this.RxOP_Auto.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxOP_Auto.Name = "RxOP_Auto";
            this.RxOP_Auto.Padding = new System.Windows.Forms.Padding(1);
            this.RxOP_Auto.Size = new System.Drawing.Size(289, 25);
            this.RxOP_Auto.TabIndex = 60;
            this.RxOP_Auto.UseWrite = false;
            this.RxOP_Auto.Value = "";
            this.RxOP_Auto.ValueName = "RxOP_Auto";
            // 
            // RxOP_UnloadInterlockCheck
            // 
            this.RxOP_UnloadInterlockCheck.BackColor = System.Drawing.Color.White;
            this.RxOP_UnloadInterlockCheck.Location = new System.Drawing.Point(0, 201);
            this.RxOP_UnloadInterlockCheck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxOP_UnloadInterlockCheck.Name = "RxOP_UnloadInterlockCheck";
            this.RxOP_UnloadInterlockCheck.Padding = new System.Windows.Forms.Padding(1);
            this.RxOP_UnloadInterlockCheck.Size = new System.Drawing.Size(289, 25);
            this.RxOP_UnloadInterlockCheck.TabIndex = 60;
            this.RxOP_UnloadInterlockCheck.UseWrite = false;
            this.RxOP_UnloadInterlockCheck.Value = "";
            this.RxOP_UnloadInterlockCheck.ValueName = "RxOP_UnloadInterlockCheck";
            // 
            // RxOP_RobotBusy
            // 
            this.RxOP_RobotBusy.BackColor = System.Drawing.Color.White;
            this.RxOP_RobotBusy.Location = new System.Drawing.Point(0, 229);
            this.RxOP_RobotBusy.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxOP_RobotBusy.Name = "RxOP_RobotBusy";
            this.RxOP_RobotBusy.Padding = new System.Windows.Forms.Padding(1);
            this.RxOP_RobotBusy.Size = new System.Drawing.Size(289, 25);
            this.RxOP_RobotBusy.TabIndex = 60;
            this.RxOP_RobotBusy.UseWrite = false;
            this.RxOP_RobotBusy.Value = "";
            this.RxOP_RobotBusy.ValueName = "RxOP_RobotBusy";
            // 
            // RxOP_UnloadComplete
            // 
            this.RxOP_UnloadComplete.BackColor = System.Drawing.Color.White;
            this.RxOP_UnloadComplete.Location = new System.Drawing.Point(0, 257);
            this.RxOP_UnloadComplete.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxOP_UnloadComplete.Name = "RxOP_UnloadComplete";
            this.RxOP_UnloadComplete.Padding = new System.Windows.Forms.Padding(1);
            this.RxOP_UnloadComplete.Size = new System.Drawing.Size(289, 25);
            this.RxOP_UnloadComplete.TabIndex = 60;
            this.RxOP_UnloadComplete.UseWrite = false;
            this.RxOP_UnloadComplete.Value = "";
            this.RxOP_UnloadComplete.ValueName = "RxOP_UnloadComplete";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(54, 261);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(317, 378);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Interface IP01 Load";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.txtIPLoadStep);
            this.flowLayoutPanel1.Controls.Add(this.TxIP_Auto);
            this.flowLayoutPanel1.Controls.Add(this.TxIP_LoadEnable);
            this.flowLayoutPanel1.Controls.Add(this.TxIP_GlassDataRequest);
            this.flowLayoutPanel1.Controls.Add(this.TxIP_LoadRequest);
            this.flowLayoutPanel1.Controls.Add(this.TxIP_LoadCompleteConfirm);
            this.flowLayoutPanel1.Controls.Add(this.RxIP_Auto);
            this.flowLayoutPanel1.Controls.Add(this.RxIP_LoadInterlockCheck);
            this.flowLayoutPanel1.Controls.Add(this.RxIP_GlassDataReport);
            this.flowLayoutPanel1.Controls.Add(this.RxIP_RobotBusy);
            this.flowLayoutPanel1.Controls.Add(this.RxIP_LoadComplete);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 23);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(304, 349);
            this.flowLayoutPanel1.TabIndex = 59;
            // 
            // txtIPLoadStep
            // 
            this.txtIPLoadStep.Location = new System.Drawing.Point(3, 3);
            this.txtIPLoadStep.Name = "txtIPLoadStep";
            this.txtIPLoadStep.Size = new System.Drawing.Size(286, 27);
            this.txtIPLoadStep.TabIndex = 62;
            // 
            // TxIP_Auto
            // 
            this.TxIP_Auto.BackColor = System.Drawing.Color.White;
            this.TxIP_Auto.Location = new System.Drawing.Point(0, 33);
            this.TxIP_Auto.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.TxIP_Auto.Name = "TxIP_Auto";
            this.TxIP_Auto.Padding = new System.Windows.Forms.Padding(1);
            this.TxIP_Auto.Size = new System.Drawing.Size(289, 25);
            this.TxIP_Auto.TabIndex = 60;
            this.TxIP_Auto.UseWrite = false;
            this.TxIP_Auto.Value = "";
            this.TxIP_Auto.ValueName = "TxIP_Auto";
            this.TxIP_Auto.Click += new System.EventHandler(this.TxIP_Auto_Load);
            // 
            // TxIP_LoadEnable
            // 
            this.TxIP_LoadEnable.BackColor = System.Drawing.Color.White;
            this.TxIP_LoadEnable.Location = new System.Drawing.Point(0, 61);
            this.TxIP_LoadEnable.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.TxIP_LoadEnable.Name = "TxIP_LoadEnable";
            this.TxIP_LoadEnable.Padding = new System.Windows.Forms.Padding(1);
            this.TxIP_LoadEnable.Size = new System.Drawing.Size(289, 25);
            this.TxIP_LoadEnable.TabIndex = 60;
            this.TxIP_LoadEnable.UseWrite = false;
            this.TxIP_LoadEnable.Value = "";
            this.TxIP_LoadEnable.ValueName = "TxIP_LoadEnable";
            this.TxIP_LoadEnable.Click += new System.EventHandler(this.TxIP_LoadEnable_Load);
            // 
            // TxIP_GlassDataRequest
            // 
            this.TxIP_GlassDataRequest.BackColor = System.Drawing.Color.White;
            this.TxIP_GlassDataRequest.Location = new System.Drawing.Point(0, 89);
            this.TxIP_GlassDataRequest.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.TxIP_GlassDataRequest.Name = "TxIP_GlassDataRequest";
            this.TxIP_GlassDataRequest.Padding = new System.Windows.Forms.Padding(1);
            this.TxIP_GlassDataRequest.Size = new System.Drawing.Size(289, 25);
            this.TxIP_GlassDataRequest.TabIndex = 60;
            this.TxIP_GlassDataRequest.UseWrite = false;
            this.TxIP_GlassDataRequest.Value = "";
            this.TxIP_GlassDataRequest.ValueName = "TxIP_GlassDataRequest";
            this.TxIP_GlassDataRequest.Click += new System.EventHandler(this.TxIP_GlassDataRequest_Load);
            // 
            // TxIP_LoadRequest
            // 
            this.TxIP_LoadRequest.BackColor = System.Drawing.Color.White;
            this.TxIP_LoadRequest.Location = new System.Drawing.Point(0, 117);
            this.TxIP_LoadRequest.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.TxIP_LoadRequest.Name = "TxIP_LoadRequest";
            this.TxIP_LoadRequest.Padding = new System.Windows.Forms.Padding(1);
            this.TxIP_LoadRequest.Size = new System.Drawing.Size(289, 25);
            this.TxIP_LoadRequest.TabIndex = 60;
            this.TxIP_LoadRequest.UseWrite = false;
            this.TxIP_LoadRequest.Value = "";
            this.TxIP_LoadRequest.ValueName = "TxIP_LoadRequest";
            this.TxIP_LoadRequest.Click += new System.EventHandler(this.TxIP_LoadRequest_Load);
            // 
            // TxIP_LoadCompleteConfirm
            // 
            this.TxIP_LoadCompleteConfirm.BackColor = System.Drawing.Color.White;
            this.TxIP_LoadCompleteConfirm.Location = new System.Drawing.Point(0, 145);
            this.TxIP_LoadCompleteConfirm.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.TxIP_LoadCompleteConfirm.Name = "TxIP_LoadCompleteConfirm";
            this.TxIP_LoadCompleteConfirm.Padding = new System.Windows.Forms.Padding(1);
            this.TxIP_LoadCompleteConfirm.Size = new System.Drawing.Size(289, 25);
            this.TxIP_LoadCompleteConfirm.TabIndex = 60;
            this.TxIP_LoadCompleteConfirm.UseWrite = false;
            this.TxIP_LoadCompleteConfirm.Value = "";
            this.TxIP_LoadCompleteConfirm.ValueName = "TxIP_LoadCompleteConfirm";
            this.TxIP_LoadCompleteConfirm.Click += new System.EventHandler(this.TxIP_LoadCompleteConfirm_Load);
            // 
            // RxIP_Auto
            // 
            this.RxIP_Auto.BackColor = System.Drawing.Color.White;
            this.RxIP_Auto.Location = new System.Drawing.Point(0, 173);
            this.RxIP_Auto.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxIP_Auto.Name = "RxIP_Auto";
            this.RxIP_Auto.Padding = new System.Windows.Forms.Padding(1);
            this.RxIP_Auto.Size = new System.Drawing.Size(289, 25);
            this.RxIP_Auto.TabIndex = 60;
            this.RxIP_Auto.UseWrite = false;
            this.RxIP_Auto.Value = "";
            this.RxIP_Auto.ValueName = "RxIP_Auto ";
            // 
            // RxIP_LoadInterlockCheck
            // 
            this.RxIP_LoadInterlockCheck.BackColor = System.Drawing.Color.White;
            this.RxIP_LoadInterlockCheck.Location = new System.Drawing.Point(0, 201);
            this.RxIP_LoadInterlockCheck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxIP_LoadInterlockCheck.Name = "RxIP_LoadInterlockCheck";
            this.RxIP_LoadInterlockCheck.Padding = new System.Windows.Forms.Padding(1);
            this.RxIP_LoadInterlockCheck.Size = new System.Drawing.Size(289, 25);
            this.RxIP_LoadInterlockCheck.TabIndex = 60;
            this.RxIP_LoadInterlockCheck.UseWrite = false;
            this.RxIP_LoadInterlockCheck.Value = "";
            this.RxIP_LoadInterlockCheck.ValueName = "RxIP_LoadInterlockCheck";
            // 
            // RxIP_GlassDataReport
            // 
            this.RxIP_GlassDataReport.BackColor = System.Drawing.Color.White;
            this.RxIP_GlassDataReport.Location = new System.Drawing.Point(0, 229);
            this.RxIP_GlassDataReport.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxIP_GlassDataReport.Name = "RxIP_GlassDataReport";
            this.RxIP_GlassDataReport.Padding = new System.Windows.Forms.Padding(1);
            this.RxIP_GlassDataReport.Size = new System.Drawing.Size(289, 25);
            this.RxIP_GlassDataReport.TabIndex = 63;
            this.RxIP_GlassDataReport.UseWrite = false;
            this.RxIP_GlassDataReport.Value = "";
            this.RxIP_GlassDataReport.ValueName = "RxIP_GlassDataReport";
            // 
            // RxIP_RobotBusy
            // 
            this.RxIP_RobotBusy.BackColor = System.Drawing.Color.White;
            this.RxIP_RobotBusy.Location = new System.Drawing.Point(0, 257);
            this.RxIP_RobotBusy.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxIP_RobotBusy.Name = "RxIP_RobotBusy";
            this.RxIP_RobotBusy.Padding = new System.Windows.Forms.Padding(1);
            this.RxIP_RobotBusy.Size = new System.Drawing.Size(289, 25);
            this.RxIP_RobotBusy.TabIndex = 60;
            this.RxIP_RobotBusy.UseWrite = false;
            this.RxIP_RobotBusy.Value = "";
            this.RxIP_RobotBusy.ValueName = "RxIP_RobotBusy";
            // 
            // RxIP_LoadComplete
            // 
            this.RxIP_LoadComplete.BackColor = System.Drawing.Color.White;
            this.RxIP_LoadComplete.Location = new System.Drawing.Point(0, 285);
            this.RxIP_LoadComplete.Margin = new System.Windows.Forms.Padding(0, 0, 5, 3);
            this.RxIP_LoadComplete.Name = "RxIP_LoadComplete";
            this.RxIP_LoadComplete.Padding = new System.Windows.Forms.Padding(1);
            this.RxIP_LoadComplete.Size = new System.Drawing.Size(289, 25);
            this.RxIP_LoadComplete.TabIndex = 60;
            this.RxIP_LoadComplete.UseWrite = false;
            this.RxIP_LoadComplete.Value = "";
            this.RxIP_LoadComplete.ValueName = "RxIP_LoadComplete";
            // 
            // chbRefreshPIO
            // 
            this.chbRefreshPIO.AutoSize = true;
            this.chbRefreshPIO.Checked = true;
            this.chbRefreshPIO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbRefreshPIO.Location = new System.Drawing.Point(390, 213);
            this.chbRefreshPIO.Name = "chbRefreshPIO";
            this.chbRefreshPIO.Size = new System.Drawing.Size(93, 18);
            this.chbRefreshPIO.TabIndex = 65;
            this.chbRefreshPIO.Text = "RefreshPIO";
            this.chbRefreshPIO.UseVisualStyleBackColor = true;
            this.chbRefreshPIO.CheckedChanged += new System.EventHandler(this.chbRefreshPIO_CheckedChanged);
            // 
            // btnTxOP_Auto
            // 
            this.btnTxOP_Auto.Location = new System.Drawing.Point(931, 261);
            this.btnTxOP_Auto.Name = "btnTxOP_Auto";
            this.btnTxOP_Auto.Size = new System.Drawing.Size(120, 23);
            this.btnTxOP_Auto.TabIndex = 66;
            this.btnTxOP_Auto.Text = "TxOP_Auto";
            this.btnTxOP_Auto.UseVisualStyleBackColor = true;
            this.btnTxOP_Auto.Click += new System.EventHandler(this.btnTxOP_Auto_Click);
            // 
            // btnTxOP_UnloadEnable
            // 
            this.btnTxOP_UnloadEnable.Location = new System.Drawing.Point(931, 290);
            this.btnTxOP_UnloadEnable.Name = "btnTxOP_UnloadEnable";
            this.btnTxOP_UnloadEnable.Size = new System.Drawing.Size(120, 23);
            this.btnTxOP_UnloadEnable.TabIndex = 67;
            this.btnTxOP_UnloadEnable.Text = "TxOP_UnloadEnable";
            this.btnTxOP_UnloadEnable.UseVisualStyleBackColor = true;
            this.btnTxOP_UnloadEnable.Click += new System.EventHandler(this.btnTxOP_UnloadEnable_Click);
            // 
            // btnTxOP_GlassDataReport
            // 
            this.btnTxOP_GlassDataReport.Location = new System.Drawing.Point(931, 319);
            this.btnTxOP_GlassDataReport.Name = "btnTxOP_GlassDataReport";
            this.btnTxOP_GlassDataReport.Size = new System.Drawing.Size(120, 23);
            this.btnTxOP_GlassDataReport.TabIndex = 68;
            this.btnTxOP_GlassDataReport.Text = "TxOP_GlassDataReport";
            this.btnTxOP_GlassDataReport.UseVisualStyleBackColor = true;
            this.btnTxOP_GlassDataReport.Click += new System.EventHandler(this.btnTxOP_GlassDataReport_Click);
            // 
            // btnTxOP_UnloadRequest
            // 
            this.btnTxOP_UnloadRequest.Location = new System.Drawing.Point(931, 348);
            this.btnTxOP_UnloadRequest.Name = "btnTxOP_UnloadRequest";
            this.btnTxOP_UnloadRequest.Size = new System.Drawing.Size(120, 23);
            this.btnTxOP_UnloadRequest.TabIndex = 69;
            this.btnTxOP_UnloadRequest.Text = "TxOP_UnloadRequest";
            this.btnTxOP_UnloadRequest.UseVisualStyleBackColor = true;
            this.btnTxOP_UnloadRequest.Click += new System.EventHandler(this.btnTxOP_UnloadRequest_Click);
            // 
            // btnTxOP_UnloadCompleteConfirm
            // 
            this.btnTxOP_UnloadCompleteConfirm.Location = new System.Drawing.Point(931, 377);
            this.btnTxOP_UnloadCompleteConfirm.Name = "btnTxOP_UnloadCompleteConfirm";
            this.btnTxOP_UnloadCompleteConfirm.Size = new System.Drawing.Size(120, 23);
            this.btnTxOP_UnloadCompleteConfirm.TabIndex = 70;
            this.btnTxOP_UnloadCompleteConfirm.Text = "TxOP_UnloadCompleteConfirm";
            this.btnTxOP_UnloadCompleteConfirm.UseVisualStyleBackColor = true;
            this.btnTxOP_UnloadCompleteConfirm.Click += new System.EventHandler(this.btnTxOP_UnloadCompleteConfirm_Click);
            // 
            // btnTxIP_LoadCompleteConfirm
            // 
            this.btnTxIP_LoadCompleteConfirm.Location = new System.Drawing.Point(749, 377);
            this.btnTxIP_LoadCompleteConfirm.Name = "btnTxIP_LoadCompleteConfirm";
            this.btnTxIP_LoadCompleteConfirm.Size = new System.Drawing.Size(120, 23);
            this.btnTxIP_LoadCompleteConfirm.TabIndex = 75;
            this.btnTxIP_LoadCompleteConfirm.Text = "TxIP_LoadCompleteConfirm";
            this.btnTxIP_LoadCompleteConfirm.UseVisualStyleBackColor = true;
            this.btnTxIP_LoadCompleteConfirm.Click += new System.EventHandler(this.btnTxIP_LoadCompleteConfirm_Click);
            // 
            // btnTxIP_LoadRequest
            // 
            this.btnTxIP_LoadRequest.Location = new System.Drawing.Point(749, 348);
            this.btnTxIP_LoadRequest.Name = "btnTxIP_LoadRequest";
            this.btnTxIP_LoadRequest.Size = new System.Drawing.Size(120, 23);
            this.btnTxIP_LoadRequest.TabIndex = 74;
            this.btnTxIP_LoadRequest.Text = "TxIP_LoadRequest";
            this.btnTxIP_LoadRequest.UseVisualStyleBackColor = true;
            this.btnTxIP_LoadRequest.Click += new System.EventHandler(this.btnTxIP_LoadRequest_Click);
            // 
            // btnTxIP_GlassDataRequest
            // 
            this.btnTxIP_GlassDataRequest.Location = new System.Drawing.Point(749, 319);
            this.btnTxIP_GlassDataRequest.Name = "btnTxIP_GlassDataRequest";
            this.btnTxIP_GlassDataRequest.Size = new System.Drawing.Size(120, 23);
            this.btnTxIP_GlassDataRequest.TabIndex = 73;
            this.btnTxIP_GlassDataRequest.Text = "TxIP_GlassDataRequest";
            this.btnTxIP_GlassDataRequest.UseVisualStyleBackColor = true;
            this.btnTxIP_GlassDataRequest.Click += new System.EventHandler(this.btnTxIP_GlassDataRequest_Click);
            // 
            // btnTxIP_LoadEnable
            // 
            this.btnTxIP_LoadEnable.Location = new System.Drawing.Point(749, 290);
            this.btnTxIP_LoadEnable.Name = "btnTxIP_LoadEnable";
            this.btnTxIP_LoadEnable.Size = new System.Drawing.Size(120, 23);
            this.btnTxIP_LoadEnable.TabIndex = 72;
            this.btnTxIP_LoadEnable.Text = "TxIP_LoadEnable";
            this.btnTxIP_LoadEnable.UseVisualStyleBackColor = true;
            this.btnTxIP_LoadEnable.Click += new System.EventHandler(this.btnTxIP_LoadEnable_Click);
            // 
            // btnTxIP_Auto
            // 
            this.btnTxIP_Auto.Location = new System.Drawing.Point(749, 261);
            this.btnTxIP_Auto.Name = "btnTxIP_Auto";
            this.btnTxIP_Auto.Size = new System.Drawing.Size(120, 23);
            this.btnTxIP_Auto.TabIndex = 71;
            this.btnTxIP_Auto.Text = "TxIP_Auto";
            this.btnTxIP_Auto.UseVisualStyleBackColor = true;
            this.btnTxIP_Auto.Click += new System.EventHandler(this.btnTxIP_Auto_Click);
            // 
            // chbButtonPIO
            // 
            this.chbButtonPIO.AutoSize = true;
            this.chbButtonPIO.Location = new System.Drawing.Point(514, 210);
            this.chbButtonPIO.Name = "chbButtonPIO";
            this.chbButtonPIO.Size = new System.Drawing.Size(87, 18);
            this.chbButtonPIO.TabIndex = 80;
            this.chbButtonPIO.Text = "buttonPIO";
            this.chbButtonPIO.UseVisualStyleBackColor = true;
            // 
            // btnEFEMPIOInit
            // 
            this.btnEFEMPIOInit.Location = new System.Drawing.Point(628, 196);
            this.btnEFEMPIOInit.Name = "btnEFEMPIOInit";
            this.btnEFEMPIOInit.Size = new System.Drawing.Size(149, 44);
            this.btnEFEMPIOInit.TabIndex = 81;
            this.btnEFEMPIOInit.Text = "EFEM PIO INIT";
            this.btnEFEMPIOInit.UseVisualStyleBackColor = true;
            this.btnEFEMPIOInit.Click += new System.EventHandler(this.btnEFEMPIOInit_Click);
            // 
            // btnPPIDSelect
            // 
            this.btnPPIDSelect.Location = new System.Drawing.Point(931, 196);
            this.btnPPIDSelect.Name = "btnPPIDSelect";
            this.btnPPIDSelect.Size = new System.Drawing.Size(136, 44);
            this.btnPPIDSelect.TabIndex = 82;
            this.btnPPIDSelect.Text = "PPID Select";
            this.btnPPIDSelect.UseVisualStyleBackColor = true;
            this.btnPPIDSelect.Click += new System.EventHandler(this.btnPPIDSelect_Click);
            // 
            // btnTrackingDataDelete
            // 
            this.btnTrackingDataDelete.Location = new System.Drawing.Point(857, 132);
            this.btnTrackingDataDelete.Name = "btnTrackingDataDelete";
            this.btnTrackingDataDelete.Size = new System.Drawing.Size(210, 44);
            this.btnTrackingDataDelete.TabIndex = 83;
            this.btnTrackingDataDelete.Text = "TrackingDataDelete";
            this.btnTrackingDataDelete.UseVisualStyleBackColor = true;
            this.btnTrackingDataDelete.Click += new System.EventHandler(this.btnTrackingDataDelete_Click);
            // 
            // chbTrackingDisable
            // 
            this.chbTrackingDisable.AutoSize = true;
            this.chbTrackingDisable.Location = new System.Drawing.Point(719, 158);
            this.chbTrackingDisable.Name = "chbTrackingDisable";
            this.chbTrackingDisable.Size = new System.Drawing.Size(119, 18);
            this.chbTrackingDisable.TabIndex = 84;
            this.chbTrackingDisable.Text = "tracking disable";
            this.chbTrackingDisable.UseVisualStyleBackColor = true;
            // 
            // btnIP01ContainStep
            // 
            this.btnIP01ContainStep.Location = new System.Drawing.Point(209, 236);
            this.btnIP01ContainStep.Name = "btnIP01ContainStep";
            this.btnIP01ContainStep.Size = new System.Drawing.Size(149, 23);
            this.btnIP01ContainStep.TabIndex = 85;
            this.btnIP01ContainStep.Text = "IP01 Contain Step";
            this.btnIP01ContainStep.UseVisualStyleBackColor = true;
            this.btnIP01ContainStep.Click += new System.EventHandler(this.btnIP01ContainStep_Click);
            // 
            // chbIP01disable
            // 
            this.chbIP01disable.AutoSize = true;
            this.chbIP01disable.Checked = true;
            this.chbIP01disable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbIP01disable.Location = new System.Drawing.Point(719, 132);
            this.chbIP01disable.Name = "chbIP01disable";
            this.chbIP01disable.Size = new System.Drawing.Size(99, 18);
            this.chbIP01disable.TabIndex = 86;
            this.chbIP01disable.Text = "IP01 disable";
            this.chbIP01disable.UseVisualStyleBackColor = true;
            // 
            // chbOP01disable
            // 
            this.chbOP01disable.AutoSize = true;
            this.chbOP01disable.Checked = true;
            this.chbOP01disable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbOP01disable.Location = new System.Drawing.Point(719, 108);
            this.chbOP01disable.Name = "chbOP01disable";
            this.chbOP01disable.Size = new System.Drawing.Size(103, 18);
            this.chbOP01disable.TabIndex = 87;
            this.chbOP01disable.Text = "OP01 disable";
            this.chbOP01disable.UseVisualStyleBackColor = true;
            // 
            // txtPPID
            // 
            this.txtPPID.Location = new System.Drawing.Point(783, 207);
            this.txtPPID.Name = "txtPPID";
            this.txtPPID.Size = new System.Drawing.Size(142, 22);
            this.txtPPID.TabIndex = 88;
            this.txtPPID.Text = "TEST-1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(749, 429);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 89;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtChangePPID
            // 
            this.txtChangePPID.Location = new System.Drawing.Point(749, 541);
            this.txtChangePPID.Name = "txtChangePPID";
            this.txtChangePPID.Size = new System.Drawing.Size(142, 22);
            this.txtChangePPID.TabIndex = 90;
            this.txtChangePPID.Text = "TEST-1";
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(897, 522);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(136, 44);
            this.btnCreate.TabIndex = 91;
            this.btnCreate.Text = "PPID 생성";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnPPIDModify
            // 
            this.btnPPIDModify.Location = new System.Drawing.Point(897, 572);
            this.btnPPIDModify.Name = "btnPPIDModify";
            this.btnPPIDModify.Size = new System.Drawing.Size(136, 44);
            this.btnPPIDModify.TabIndex = 92;
            this.btnPPIDModify.Text = "PPID 수정";
            this.btnPPIDModify.UseVisualStyleBackColor = true;
            this.btnPPIDModify.Click += new System.EventHandler(this.btnPPIDModify_Click);
            // 
            // btnPPIDDel
            // 
            this.btnPPIDDel.Location = new System.Drawing.Point(897, 622);
            this.btnPPIDDel.Name = "btnPPIDDel";
            this.btnPPIDDel.Size = new System.Drawing.Size(136, 44);
            this.btnPPIDDel.TabIndex = 93;
            this.btnPPIDDel.Text = "PPID 삭제";
            this.btnPPIDDel.UseVisualStyleBackColor = true;
            this.btnPPIDDel.Click += new System.EventHandler(this.btnPPIDDel_Click);
            // 
            // btnSendGlassData
            // 
            this.btnSendGlassData.Location = new System.Drawing.Point(1075, 290);
            this.btnSendGlassData.Name = "btnSendGlassData";
            this.btnSendGlassData.Size = new System.Drawing.Size(105, 23);
            this.btnSendGlassData.TabIndex = 100;
            this.btnSendGlassData.Text = "Send GlassData";
            this.btnSendGlassData.UseVisualStyleBackColor = true;
            this.btnSendGlassData.Click += new System.EventHandler(this.btnSendGlassData_Click);
            // 
            // btnSendGlassScrap
            // 
            this.btnSendGlassScrap.Location = new System.Drawing.Point(1075, 320);
            this.btnSendGlassScrap.Name = "btnSendGlassScrap";
            this.btnSendGlassScrap.Size = new System.Drawing.Size(105, 23);
            this.btnSendGlassScrap.TabIndex = 101;
            this.btnSendGlassScrap.Text = "Send GlassScrap";
            this.btnSendGlassScrap.UseVisualStyleBackColor = true;
            this.btnSendGlassScrap.Click += new System.EventHandler(this.btnSendGlassScrap_Click);
            // 
            // btnSendPPID
            // 
            this.btnSendPPID.Location = new System.Drawing.Point(1075, 350);
            this.btnSendPPID.Name = "btnSendPPID";
            this.btnSendPPID.Size = new System.Drawing.Size(105, 23);
            this.btnSendPPID.TabIndex = 102;
            this.btnSendPPID.Text = "Send PPID List";
            this.btnSendPPID.UseVisualStyleBackColor = true;
            this.btnSendPPID.Click += new System.EventHandler(this.btnSendPPID_Click);
            // 
            // btnSendEqpStateInfo
            // 
            this.btnSendEqpStateInfo.Location = new System.Drawing.Point(1075, 380);
            this.btnSendEqpStateInfo.Name = "btnSendEqpStateInfo";
            this.btnSendEqpStateInfo.Size = new System.Drawing.Size(105, 23);
            this.btnSendEqpStateInfo.TabIndex = 103;
            this.btnSendEqpStateInfo.Text = "Send EqpState";
            this.btnSendEqpStateInfo.UseVisualStyleBackColor = true;
            this.btnSendEqpStateInfo.Click += new System.EventHandler(this.btnSendEqpStateInfo_Click);
            // 
            // txtGlassID
            // 
            this.txtGlassID.Location = new System.Drawing.Point(57, 233);
            this.txtGlassID.Name = "txtGlassID";
            this.txtGlassID.Size = new System.Drawing.Size(142, 22);
            this.txtGlassID.TabIndex = 94;
            this.txtGlassID.Text = "Glass-1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(389, 185);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 14);
            this.label2.TabIndex = 100;
            this.label2.Text = "PIO Stop";
            // 
            // txtPIOStop
            // 
            this.txtPIOStop.Location = new System.Drawing.Point(451, 185);
            this.txtPIOStop.Name = "txtPIOStop";
            this.txtPIOStop.Size = new System.Drawing.Size(59, 22);
            this.txtPIOStop.TabIndex = 99;
            this.txtPIOStop.Text = "0";
            // 
            // chbEnablePIO
            // 
            this.chbEnablePIO.AutoSize = true;
            this.chbEnablePIO.Location = new System.Drawing.Point(516, 187);
            this.chbEnablePIO.Name = "chbEnablePIO";
            this.chbEnablePIO.Size = new System.Drawing.Size(87, 18);
            this.chbEnablePIO.TabIndex = 98;
            this.chbEnablePIO.Text = "EnablePIO";
            this.chbEnablePIO.UseVisualStyleBackColor = true;
            // 
            // LayoutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1186, 740);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPIOStop);
            this.Controls.Add(this.chbEnablePIO);
            this.Controls.Add(this.txtGlassID);
            this.Controls.Add(this.btnPPIDDel);
            this.Controls.Add(this.btnSendGlassData);
            this.Controls.Add(this.btnSendGlassScrap);
            this.Controls.Add(this.btnSendPPID);
            this.Controls.Add(this.btnSendEqpStateInfo);
            this.Controls.Add(this.btnPPIDModify);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.txtChangePPID);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtPPID);
            this.Controls.Add(this.chbOP01disable);
            this.Controls.Add(this.chbIP01disable);
            this.Controls.Add(this.btnIP01ContainStep);
            this.Controls.Add(this.chbTrackingDisable);
            this.Controls.Add(this.btnTrackingDataDelete);
            this.Controls.Add(this.btnPPIDSelect);
            this.Controls.Add(this.btnEFEMPIOInit);
            this.Controls.Add(this.chbButtonPIO);
            this.Controls.Add(this.btnTxIP_LoadCompleteConfirm);
            this.Controls.Add(this.btnTxIP_LoadRequest);
            this.Controls.Add(this.btnTxIP_GlassDataRequest);
            this.Controls.Add(this.btnTxIP_LoadEnable);
            this.Controls.Add(this.btnTxIP_Auto);
            this.Controls.Add(this.btnTxOP_UnloadCompleteConfirm);
            this.Controls.Add(this.btnTxOP_UnloadRequest);
            this.Controls.Add(this.btnTxOP_GlassDataReport);
            this.Controls.Add(this.btnTxOP_UnloadEnable);
            this.Controls.Add(this.btnTxOP_Auto);
            this.Controls.Add(this.chbRefreshPIO);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnPortInit);
            this.Controls.Add(this.btnIP01LoadCarrier);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LayoutForm";
            this.TabText = "Main Layout";
            this.Text = "Main Layout";
            this.Load += new System.EventHandler(this.LayoutForm_Load);
            this.groupBox3.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnIP01LoadCarrier;
        private System.Windows.Forms.Button btnPortInit;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private ValueCtl TxOP_Auto;
        private ValueCtl TxOP_UnloadEnable;
        private ValueCtl TxOP_GlassDataReport;
        private ValueCtl TxOP_UnloadRequest;
        private ValueCtl TxOP_UnloadCompleteConfirm;
        private ValueCtl RxOP_Auto;
        private ValueCtl RxOP_UnloadInterlockCheck;
        private ValueCtl RxOP_RobotBusy;
        private ValueCtl RxOP_UnloadComplete;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ValueCtl TxIP_Auto;
        private ValueCtl TxIP_LoadEnable;
        private ValueCtl TxIP_GlassDataRequest;
        private ValueCtl TxIP_LoadRequest;
        private ValueCtl TxIP_LoadCompleteConfirm;
        private ValueCtl RxIP_Auto;
        private ValueCtl RxIP_LoadInterlockCheck;
        private ValueCtl RxIP_RobotBusy;
        private ValueCtl RxIP_LoadComplete;
        private System.Windows.Forms.CheckBox chbRefreshPIO;
        private System.Windows.Forms.Button btnTxOP_Auto;
        private System.Windows.Forms.Button btnTxOP_UnloadEnable;
        private System.Windows.Forms.Button btnTxOP_GlassDataReport;
        private System.Windows.Forms.Button btnTxOP_UnloadRequest;
        private System.Windows.Forms.Button btnTxOP_UnloadCompleteConfirm;
        private System.Windows.Forms.Button btnTxIP_LoadCompleteConfirm;
        private System.Windows.Forms.Button btnTxIP_LoadRequest;
        private System.Windows.Forms.Button btnTxIP_GlassDataRequest;
        private System.Windows.Forms.Button btnTxIP_LoadEnable;
        private System.Windows.Forms.Button btnTxIP_Auto;
        private System.Windows.Forms.CheckBox chbButtonPIO;
        private System.Windows.Forms.TextBox txtOPUnloadStep;
        private System.Windows.Forms.TextBox txtIPLoadStep;
        private ValueCtl RxIP_GlassDataReport;
        private System.Windows.Forms.Button btnEFEMPIOInit;
        private System.Windows.Forms.Button btnPPIDSelect;
        private System.Windows.Forms.Button btnTrackingDataDelete;
        private System.Windows.Forms.CheckBox chbTrackingDisable;
        private System.Windows.Forms.Button btnIP01ContainStep;
        private System.Windows.Forms.CheckBox chbIP01disable;
        private System.Windows.Forms.CheckBox chbOP01disable;
        private System.Windows.Forms.TextBox txtPPID;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtChangePPID;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnPPIDModify;
        private System.Windows.Forms.Button btnPPIDDel;
        private System.Windows.Forms.Button btnSendGlassData;
        private System.Windows.Forms.Button btnSendGlassScrap;
        private System.Windows.Forms.Button btnSendPPID;
        private System.Windows.Forms.Button btnSendEqpStateInfo;
        private System.Windows.Forms.TextBox txtGlassID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPIOStop;
        private System.Windows.Forms.CheckBox chbEnablePIO;
    }
}
