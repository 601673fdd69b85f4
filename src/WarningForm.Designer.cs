namespace CIM
{
    partial class WarningForm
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarningForm));
            this.checkStop = new System.Windows.Forms.CheckBox();
            this.listviewWarningHistory = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.labelWaringCurrent = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnTitleBar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkStop
            // 
            this.checkStop.AutoSize = true;
            this.checkStop.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.checkStop.ForeColor = System.Drawing.Color.Blue;
            this.checkStop.Location = new System.Drawing.Point(425, 5);
            this.checkStop.Name = "checkStop";
            this.checkStop.Size = new System.Drawing.Size(78, 32);
            this.checkStop.TabIndex = 16;
            this.checkStop.Text = "Hide";
            this.checkStop.UseVisualStyleBackColor = true;
            this.checkStop.CheckedChanged += new System.EventHandler(this.StopCheckedChanged);
            // 
            // listviewWarningHistory
            // 
            this.listviewWarningHistory.AllowColumnReorder = true;
            this.listviewWarningHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listviewWarningHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15});
            this.listviewWarningHistory.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.listviewWarningHistory.FullRowSelect = true;
            this.listviewWarningHistory.HideSelection = false;
            this.listviewWarningHistory.Location = new System.Drawing.Point(0, 215);
            this.listviewWarningHistory.Margin = new System.Windows.Forms.Padding(1);
            this.listviewWarningHistory.Name = "listviewWarningHistory";
            this.listviewWarningHistory.Size = new System.Drawing.Size(585, 162);
            this.listviewWarningHistory.TabIndex = 19;
            this.listviewWarningHistory.UseCompatibleStateImageBehavior = false;
            this.listviewWarningHistory.View = System.Windows.Forms.View.Details;
            this.listviewWarningHistory.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.WarningHistorySelectChanged);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "TimeStamp";
            this.columnHeader10.Width = 120;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "LogType";
            this.columnHeader11.Width = 80;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "CarrierID";
            this.columnHeader12.Width = 90;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "SubstrateID";
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Current Pos";
            this.columnHeader14.Width = 100;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Message";
            this.columnHeader15.Width = 250;
            // 
            // labelWaringCurrent
            // 
            this.labelWaringCurrent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.labelWaringCurrent.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelWaringCurrent.Image = ((System.Drawing.Image)(resources.GetObject("labelWaringCurrent.Image")));
            this.labelWaringCurrent.Location = new System.Drawing.Point(0, 29);
            this.labelWaringCurrent.Name = "labelWaringCurrent";
            this.labelWaringCurrent.Padding = new System.Windows.Forms.Padding(7);
            this.labelWaringCurrent.Size = new System.Drawing.Size(585, 185);
            this.labelWaringCurrent.TabIndex = 18;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.BackgroundImage = global::CIM.Properties.Resources.delete;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(549, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(35, 29);
            this.btnClose.TabIndex = 17;
            this.btnClose.UseCompatibleTextRendering = true;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // btnTitleBar
            // 
            this.btnTitleBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTitleBar.BackgroundImage")));
            this.btnTitleBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTitleBar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTitleBar.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTitleBar.Location = new System.Drawing.Point(0, 0);
            this.btnTitleBar.Name = "btnTitleBar";
            this.btnTitleBar.Size = new System.Drawing.Size(419, 29);
            this.btnTitleBar.TabIndex = 15;
            this.btnTitleBar.TabStop = false;
            this.btnTitleBar.Text = "Warning";
            this.btnTitleBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTitleBar.UseCompatibleTextRendering = true;
            this.btnTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTitleBar_MouseDown);
            this.btnTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnTitleBar_MouseMove);
            this.btnTitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTitleBar_MouseUp);
            // 
            // WarningForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(584, 377);
            this.ControlBox = false;
            this.Controls.Add(this.listviewWarningHistory);
            this.Controls.Add(this.labelWaringCurrent);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.checkStop);
            this.Controls.Add(this.btnTitleBar);
            this.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimumSize = new System.Drawing.Size(6, 300);
            this.Name = "formWarning";
            this.ShowInTaskbar = false;
            this.Deactivate += new System.EventHandler(this.btnTitleBar_Deactivate);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.CheckBox checkStop;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labelWaringCurrent;
        private System.Windows.Forms.ListView listviewWarningHistory;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.Button btnTitleBar;
        private System.Windows.Forms.ColumnHeader columnHeader13;
    }
}
