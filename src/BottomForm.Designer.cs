namespace CIM
{
    partial class BottomForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZaionCtl.GlassButton btnLayout;
        private ZaionCtl.GlassButton btnOutput;
        private ZaionCtl.GlassButton btnExit;
        private ZaionCtl.GlassButton btnGemData;
        private ZaionCtl.GlassButton btnAlarmInfo;
        private ZaionCtl.GlassButton btnConfig;
        private ZaionCtl.GlassButton btnGlassInfo;
        private ZaionCtl.GlassButton btnEqpState;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAlarmInfo = new ZaionCtl.GlassButton();
            this.btnConfig = new ZaionCtl.GlassButton();
            this.btnExit = new ZaionCtl.GlassButton();
            this.btnLayout = new ZaionCtl.GlassButton();
            this.btnGemData = new ZaionCtl.GlassButton();
            this.btnOutput = new ZaionCtl.GlassButton();
            this.btnGlassInfo = new ZaionCtl.GlassButton();
            this.btnEqpState = new ZaionCtl.GlassButton();
            this.SuspendLayout();
            // 
            // btnAlarmInfo
            // 
            this.btnAlarmInfo.BackColor = System.Drawing.Color.PeachPuff;
            this.btnAlarmInfo.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAlarmInfo.ForeColor = System.Drawing.Color.Black;
            this.btnAlarmInfo.GlowColor = System.Drawing.Color.White;
            this.btnAlarmInfo.Image = global::CIM.Properties.Resources.City_Siren_icon;
            this.btnAlarmInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAlarmInfo.Location = new System.Drawing.Point(379, 0);
            this.btnAlarmInfo.Margin = new System.Windows.Forms.Padding(0);
            this.btnAlarmInfo.Name = "btnAlarmInfo";
            this.btnAlarmInfo.Size = new System.Drawing.Size(125, 70);
            this.btnAlarmInfo.TabIndex = 13;
            this.btnAlarmInfo.Text = "Alarm Info";
            this.btnAlarmInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlarmInfo.Click += new System.EventHandler(this.btnAlarmInfo_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.BackColor = System.Drawing.Color.PeachPuff;
            this.btnConfig.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnConfig.ForeColor = System.Drawing.Color.Black;
            this.btnConfig.GlowColor = System.Drawing.Color.White;
            this.btnConfig.Image = global::CIM.Properties.Resources.Programming_Administrative_Tools_icon;
            this.btnConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfig.Location = new System.Drawing.Point(631, 0);
            this.btnConfig.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(125, 70);
            this.btnConfig.TabIndex = 13;
            this.btnConfig.Text = "Setting";
            this.btnConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.GlowColor = System.Drawing.Color.Fuchsia;
            this.btnExit.Image = global::CIM.Properties.Resources.Exit;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(1570, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(140, 70);
            this.btnExit.TabIndex = 12;
            this.btnExit.Text = " Exit";
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnLayout
            // 
            this.btnLayout.BackColor = System.Drawing.Color.PeachPuff;
            this.btnLayout.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnLayout.ForeColor = System.Drawing.Color.Black;
            this.btnLayout.GlowColor = System.Drawing.Color.White;
            this.btnLayout.Image = global::CIM.Properties.Resources.Computer_Hardware_System_Information_icon;
            this.btnLayout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLayout.Location = new System.Drawing.Point(1, 0);
            this.btnLayout.Margin = new System.Windows.Forms.Padding(0);
            this.btnLayout.Name = "btnLayout";
            this.btnLayout.Size = new System.Drawing.Size(125, 70);
            this.btnLayout.TabIndex = 4;
            this.btnLayout.Text = "Layout";
            this.btnLayout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLayout.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnGemData
            // 
            this.btnGemData.BackColor = System.Drawing.Color.PeachPuff;
            this.btnGemData.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnGemData.ForeColor = System.Drawing.Color.Black;
            this.btnGemData.GlowColor = System.Drawing.Color.White;
            this.btnGemData.Image = global::CIM.Properties.Resources.Finance_Coins_icon;
            this.btnGemData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGemData.Location = new System.Drawing.Point(505, 0);
            this.btnGemData.Margin = new System.Windows.Forms.Padding(0);
            this.btnGemData.Name = "btnGemData";
            this.btnGemData.Size = new System.Drawing.Size(125, 70);
            this.btnGemData.TabIndex = 6;
            this.btnGemData.Text = "  HSMS Info";
            this.btnGemData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGemData.Click += new System.EventHandler(this.btnGemData_Click);
            // 
            // btnOutput
            // 
            this.btnOutput.BackColor = System.Drawing.Color.PeachPuff;
            this.btnOutput.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOutput.ForeColor = System.Drawing.Color.Black;
            this.btnOutput.GlowColor = System.Drawing.Color.White;
            this.btnOutput.Image = global::CIM.Properties.Resources.Editing_Overview_Pages_4_icon;
            this.btnOutput.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOutput.Location = new System.Drawing.Point(127, 0);
            this.btnOutput.Margin = new System.Windows.Forms.Padding(0);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(125, 70);
            this.btnOutput.TabIndex = 6;
            this.btnOutput.Text = " Output";
            this.btnOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnGlassInfo
            // 
            this.btnGlassInfo.BackColor = System.Drawing.Color.PeachPuff;
            this.btnGlassInfo.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnGlassInfo.ForeColor = System.Drawing.Color.Black;
            this.btnGlassInfo.GlowColor = System.Drawing.Color.White;
            this.btnGlassInfo.Image = global::CIM.Properties.Resources.Programming_To_Do_icon;
            this.btnGlassInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGlassInfo.Location = new System.Drawing.Point(253, 0);
            this.btnGlassInfo.Margin = new System.Windows.Forms.Padding(0);
            this.btnGlassInfo.Name = "btnGlassInfo";
            this.btnGlassInfo.Size = new System.Drawing.Size(125, 70);
            this.btnGlassInfo.TabIndex = 8;
            this.btnGlassInfo.Text = "Glass Info";
            this.btnGlassInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGlassInfo.Click += new System.EventHandler(this.btnGlassInfo_Click);
            // 
            // btnEqpState
            // 
            this.btnEqpState.BackColor = System.Drawing.Color.PeachPuff;
            this.btnEqpState.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnEqpState.ForeColor = System.Drawing.Color.Black;
            this.btnEqpState.GlowColor = System.Drawing.Color.White;
            this.btnEqpState.Image = global::CIM.Properties.Resources.Programming_Administrative_Tools_icon;
            this.btnEqpState.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEqpState.Location = new System.Drawing.Point(756, 0);
            this.btnEqpState.Margin = new System.Windows.Forms.Padding(0);
            this.btnEqpState.Name = "btnEqpState";
            this.btnEqpState.Size = new System.Drawing.Size(125, 70);
            this.btnEqpState.TabIndex = 14;
            this.btnEqpState.Text = "EqoState";
            this.btnEqpState.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEqpState.Click += new System.EventHandler(this.btnEqpState_Click);
            // 
            // BottomForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1711, 70);
            this.Controls.Add(this.btnEqpState);
            this.Controls.Add(this.btnAlarmInfo);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnLayout);
            this.Controls.Add(this.btnGemData);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.btnGlassInfo);
            this.Font = new System.Drawing.Font("맑은 고딕", 15F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.Name = "BottomForm";
            this.Text = "formBottom";
            this.Load += new System.EventHandler(this.BottomForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
