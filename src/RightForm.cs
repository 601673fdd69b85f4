/*
 * Side panel, embedded in another window, that refreshes once a second from shared singletons to
 * show the login state and the booth's EFEM sequence number and PPID. Its buttons act on shared
 * state. The Warning and Booth windows are kept as single instances in MainSystem fields, and
 * their FormClosed handlers clear those fields. The LOCAL, REMOTE and OFFLINE buttons ask
 * MainSystem to change the GEM control state, picking the target from HostGem's current flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CIM.Properties;
using Semi.Gem;

namespace CIM
{
    public class RightForm : Form
    {
        private Label label5;
        private Label lblPause;
        private ZaionCtl.GlassButton btnBooth;
        private ZaionCtl.GlassButton btnWarning;
        private ZaionCtl.GlassButton btnLogin;
        private ZaionCtl.GlassButton btnLogViewer;
        private ZaionCtl.GlassButton btnEFEMWorkInit;
        private Label lblEFEMPPID;
        private Label label2;
        private Label label3;
        private Label lblEFEMSeqNo;
        private ZaionCtl.GlassButton btnLocal;
        private ZaionCtl.GlassButton btnRemote;
        private ZaionCtl.GlassButton btnOFFLINE;
        /// <summary>
        /// This is the Windows Forms timer, so Tick runs on the UI thread and may set control text
        /// directly; it is not in components, so Dispose frees it separately.
        /// </summary>
        private Timer timerRefresh = new Timer();
        private System.ComponentModel.IContainer components = null;

        public RightForm()
        {
            InitializeComponent();
            // A non-top-level form can be placed inside another control's Controls collection, and
            // Fill sizes it to that parent.
            TopLevel = false;
            Dock = DockStyle.Fill;
        }

        private void formRight_Load(object sender, EventArgs e)
        {
            timerRefresh.Interval = 1 * 1000;
            timerRefresh.Tick += TimerRefreshForm;
            timerRefresh.Start();
        }

        private void TimerRefreshForm(object myObject, EventArgs myEventArgs)
        {
            btnLogin.Text = User.Instance.IsLogin ? " LogOut" : "  LogIn";
            // A sequence number of 0 shows as blank, so 0 gives "" and 12 gives "12".
            lblEFEMSeqNo.Text = MasterPLC.Instance.Booth.TxEFEMSeqNo == 0 ? "" : MasterPLC.Instance.Booth.TxEFEMSeqNo.ToString();
            lblEFEMPPID.Text = MasterPLC.Instance.Booth.TxEFEMPPID;

        }

        private void btnWarning_Click(object sender, EventArgs e)
        {
            if (MainSystem.WarningForm != null)
            {
                // Hide then Show(this) reuses the open window and raises it with this panel as
                // owner, instead of opening a second copy.
                MainSystem.WarningForm.Hide();
                MainSystem.WarningForm.Show(this);
            }
            else
            {
                MainSystem.WarningForm = new WarningForm();
                // Clearing the field on close makes the next click build a fresh window instead of
                // showing a closed one.
                MainSystem.WarningForm.FormClosed += WarningForm_FormClosed;
                MainSystem.WarningForm.Show(this);
            }
        }

        private void WarningForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainSystem.WarningForm = null;
        }

        private void btnBooth_Click(object sender, EventArgs e)
        {

            if (MainSystem.BoothForm != null)
            {
                MainSystem.BoothForm.Hide();
                MainSystem.BoothForm.Show(this);
            }
            else
            {
                MainSystem.BoothForm = new BoothForm(MasterPLC.Instance.Booth);
                MainSystem.BoothForm.FormClosed += BoothForm_FormClosed;
                MainSystem.BoothForm.Show(this);
            }

        }
        private void BoothForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainSystem.BoothForm = null;
        }

        private void btnLogViewer_Click(object sender, EventArgs e)
        {

        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Only a Guest gets the login dialog and any other level logs out; the button caption
            // catches up on the next timer tick.
            if (User.Instance.UserLevel == UserLevel.Guest)
            {
                LoginForm login = new LoginForm();
                login.ShowDialog();
            }
            else
            {
                User.Instance.LogOut();
            }
        }

        private void btnEFEMWorkInit_Click(object sender, EventArgs e)
        {
            // Queues a booth command that carries sequence 0 and an empty PPID.
            Command cmd = new Command(CommandType.EFEMPP);

            cmd.Values["SEQNO"] = 0;
            cmd.Values["PPID"] = "";

            MasterPLC.Instance.Booth.AddCommand(cmd);


        }

        private void btnLocal_Click(object sender, EventArgs e)
        {
            // From remote this goes to OnlineLocal, from offline to EquipmentOffline, and in any
            // other state the click does nothing.
            if (HostGem.Instance.SystemRemote) MainSystem.Instance.ProcessControlState(Semi.Gem.State.eControlState.OnlineLocal, eByWho.Host);
            else if (HostGem.Instance.SystemOffLine) MainSystem.Instance.ProcessControlState(Semi.Gem.State.eControlState.EquipmentOffline, eByWho.Host);
        }

        private void btnRemote_Click(object sender, EventArgs e)
        {
            // From local this goes to OnlineRemote, from offline to EquipmentOffline, and
            // otherwise nothing happens.
            if (HostGem.Instance.SystemLocal) MainSystem.Instance.ProcessControlState(Semi.Gem.State.eControlState.OnlineRemote, eByWho.Host);
            else if (HostGem.Instance.SystemOffLine) MainSystem.Instance.ProcessControlState(Semi.Gem.State.eControlState.EquipmentOffline, eByWho.Host);
        }

        private void btnOFFLINE_Click(object sender, EventArgs e)
        {
            // Requests HostOffline whatever the current state is.
            MainSystem.Instance.ProcessControlState(Semi.Gem.State.eControlState.HostOffline, eByWho.Host);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing) timerRefresh.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons stack top to bottom by Y: OFFLINE 96, LOCAL 146, REMOTE 196.
        /// </summary>
        private void InitializeComponent()
        {
            label5 = new Label();
            lblPause = new Label();
            btnLogViewer = new ZaionCtl.GlassButton();
            btnLogin = new ZaionCtl.GlassButton();
            btnWarning = new ZaionCtl.GlassButton();
            btnBooth = new ZaionCtl.GlassButton();
            btnEFEMWorkInit = new ZaionCtl.GlassButton();
            lblEFEMPPID = new Label();
            label2 = new Label();
            label3 = new Label();
            lblEFEMSeqNo = new Label();
            btnLocal = new ZaionCtl.GlassButton();
            btnRemote = new ZaionCtl.GlassButton();
            btnOFFLINE = new ZaionCtl.GlassButton();
            SuspendLayout();
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label5.BackColor = Color.Transparent;
            label5.FlatStyle = FlatStyle.Flat;
            label5.Font = new Font("맑은 고딕", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            label5.ForeColor = Color.White;
            label5.Location = new Point(11, 9);
            label5.Name = "label5";
            label5.Size = new Size(128, 30);
            label5.TabIndex = 10;
            label5.Text = "Status";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            label5.Visible = false;
            // 
            // lblPause
            // 
            lblPause.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblPause.BackColor = Color.Orange;
            lblPause.BorderStyle = BorderStyle.Fixed3D;
            lblPause.Font = new Font("맑은 고딕", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            lblPause.Location = new Point(0, 39);
            lblPause.Name = "lblPause";
            lblPause.Size = new Size(152, 30);
            lblPause.TabIndex = 11;
            lblPause.TextAlign = ContentAlignment.MiddleCenter;
            lblPause.Visible = false;
            // 
            // btnLogViewer
            // 
            btnLogViewer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnLogViewer.BackColor = Color.White;
            btnLogViewer.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            btnLogViewer.ForeColor = Color.Black;
            btnLogViewer.Image = Resources.Editing_Overview_Pages_4_icon;
            btnLogViewer.ImageAlign = ContentAlignment.MiddleLeft;
            btnLogViewer.Location = new Point(0, 693);
            btnLogViewer.Margin = new Padding(0);
            btnLogViewer.Name = "btnLogViewer";
            btnLogViewer.Size = new Size(151, 50);
            btnLogViewer.TabIndex = 16;
            btnLogViewer.Text = "Log Viewer";
            btnLogViewer.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnLogViewer.Visible = false;
            btnLogViewer.Click += btnLogViewer_Click;
            // 
            // btnLogin
            // 
            btnLogin.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnLogin.BackColor = Color.White;
            btnLogin.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            btnLogin.ForeColor = Color.Black;
            btnLogin.Image = Resources.Add_user_icon;
            btnLogin.ImageAlign = ContentAlignment.MiddleLeft;
            btnLogin.Location = new Point(0, 745);
            btnLogin.Margin = new Padding(0);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new Size(151, 53);
            btnLogin.TabIndex = 21;
            btnLogin.Text = "  LogIn";
            btnLogin.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnLogin.Click += btnLogin_Click;
            // 
            // btnWarning
            // 
            btnWarning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnWarning.BackColor = Color.White;
            btnWarning.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            btnWarning.ForeColor = Color.Black;
            btnWarning.Image = Resources.Programming_Error_icon;
            btnWarning.ImageAlign = ContentAlignment.MiddleLeft;
            btnWarning.Location = new Point(0, 557);
            btnWarning.Margin = new Padding(0);
            btnWarning.Name = "btnWarning";
            btnWarning.Size = new Size(152, 50);
            btnWarning.TabIndex = 19;
            btnWarning.Text = "Warning";
            btnWarning.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnWarning.Click += btnWarning_Click;
            // 
            // btnBooth
            // 
            btnBooth.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnBooth.BackColor = Color.White;
            btnBooth.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            btnBooth.ForeColor = Color.Black;
            btnBooth.Image = Resources.Computer_Hardware_System_Information_icon;
            btnBooth.ImageAlign = ContentAlignment.MiddleLeft;
            btnBooth.Location = new Point(-1, 607);
            btnBooth.Margin = new Padding(0);
            btnBooth.Name = "btnBooth";
            btnBooth.Size = new Size(152, 50);
            btnBooth.TabIndex = 17;
            btnBooth.Text = "Booth";
            btnBooth.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnBooth.Click += btnBooth_Click;
            // 
            // btnEFEMWorkInit
            // 
            btnEFEMWorkInit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnEFEMWorkInit.BackColor = Color.White;
            btnEFEMWorkInit.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            btnEFEMWorkInit.ForeColor = Color.Black;
            btnEFEMWorkInit.Image = Resources.Programming_Error_icon;
            btnEFEMWorkInit.ImageAlign = ContentAlignment.MiddleLeft;
            btnEFEMWorkInit.Location = new Point(-1, 386);
            btnEFEMWorkInit.Margin = new Padding(0);
            btnEFEMWorkInit.Name = "btnEFEMWorkInit";
            btnEFEMWorkInit.Size = new Size(152, 50);
            btnEFEMWorkInit.TabIndex = 22;
            btnEFEMWorkInit.Text = "EFEM WORK INIT";
            btnEFEMWorkInit.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnEFEMWorkInit.Click += btnEFEMWorkInit_Click;
            // 
            // lblEFEMPPID
            // 
            lblEFEMPPID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblEFEMPPID.BackColor = Color.Moccasin;
            lblEFEMPPID.BorderStyle = BorderStyle.Fixed3D;
            lblEFEMPPID.Font = new Font("맑은 고딕", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            lblEFEMPPID.Location = new Point(-1, 356);
            lblEFEMPPID.Name = "lblEFEMPPID";
            lblEFEMPPID.Size = new Size(152, 30);
            lblEFEMPPID.TabIndex = 23;
            lblEFEMPPID.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label2.BackColor = Color.Transparent;
            label2.FlatStyle = FlatStyle.Flat;
            label2.Font = new Font("맑은 고딕", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            label2.ForeColor = Color.White;
            label2.Location = new Point(12, 323);
            label2.Name = "label2";
            label2.Size = new Size(128, 30);
            label2.TabIndex = 24;
            label2.Text = "EFEM PPID";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label3.BackColor = Color.Transparent;
            label3.FlatStyle = FlatStyle.Flat;
            label3.Font = new Font("맑은 고딕", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            label3.ForeColor = Color.White;
            label3.Location = new Point(0, 259);
            label3.Name = "label3";
            label3.Size = new Size(149, 30);
            label3.TabIndex = 26;
            label3.Text = "EFEM SEQNO";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblEFEMSeqNo
            // 
            lblEFEMSeqNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblEFEMSeqNo.BackColor = Color.Moccasin;
            lblEFEMSeqNo.BorderStyle = BorderStyle.Fixed3D;
            lblEFEMSeqNo.Font = new Font("맑은 고딕", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            lblEFEMSeqNo.Location = new Point(-3, 292);
            lblEFEMSeqNo.Name = "lblEFEMSeqNo";
            lblEFEMSeqNo.Size = new Size(152, 30);
            lblEFEMSeqNo.TabIndex = 25;
            lblEFEMSeqNo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnLocal
            // 
            btnLocal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnLocal.BackColor = Color.White;
            btnLocal.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            btnLocal.ForeColor = Color.Black;
            btnLocal.Image = Resources.Programming_Error_icon;
            btnLocal.ImageAlign = ContentAlignment.MiddleLeft;
            btnLocal.Location = new Point(0, 146);
            btnLocal.Margin = new Padding(0);
            btnLocal.Name = "btnLocal";
            btnLocal.Size = new Size(152, 50);
            btnLocal.TabIndex = 27;
            btnLocal.Text = "LOCAL";
            btnLocal.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnLocal.Click += btnLocal_Click;
            // 
            // btnRemote
            // 
            btnRemote.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnRemote.BackColor = Color.White;
            btnRemote.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            btnRemote.ForeColor = Color.Black;
            btnRemote.Image = Resources.Programming_Error_icon;
            btnRemote.ImageAlign = ContentAlignment.MiddleLeft;
            btnRemote.Location = new Point(-1, 196);
            btnRemote.Margin = new Padding(0);
            btnRemote.Name = "btnRemote";
            btnRemote.Size = new Size(152, 50);
            btnRemote.TabIndex = 28;
            btnRemote.Text = "REMOTE";
            btnRemote.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRemote.Click += btnRemote_Click;
            // 
            // btnOFFLINE
            // 
            btnOFFLINE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnOFFLINE.BackColor = Color.White;
            btnOFFLINE.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            btnOFFLINE.ForeColor = Color.Black;
            btnOFFLINE.Image = Resources.Programming_Error_icon;
            btnOFFLINE.ImageAlign = ContentAlignment.MiddleLeft;
            btnOFFLINE.Location = new Point(-1, 96);
            btnOFFLINE.Margin = new Padding(0);
            btnOFFLINE.Name = "btnOFFLINE";
            btnOFFLINE.Size = new Size(152, 50);
            btnOFFLINE.TabIndex = 29;
            btnOFFLINE.Text = "OFFLINE";
            btnOFFLINE.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnOFFLINE.Click += btnOFFLINE_Click;
            // 
            // RightForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(150, 807);
            Controls.Add(btnOFFLINE);
            Controls.Add(btnRemote);
            Controls.Add(btnLocal);
            Controls.Add(label3);
            Controls.Add(lblEFEMSeqNo);
            Controls.Add(label2);
            Controls.Add(lblEFEMPPID);
            Controls.Add(btnEFEMWorkInit);
            Controls.Add(btnLogin);
            Controls.Add(btnWarning);
            Controls.Add(label5);
            Controls.Add(lblPause);
            Controls.Add(btnBooth);
            Controls.Add(btnLogViewer);
            Font = new Font("맑은 고딕", 12F, FontStyle.Bold);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4, 5, 4, 5);
            Name = "RightForm";
            Text = "formRight";
            Load += formRight_Load;
            ResumeLayout(false);
        }
    }
}
