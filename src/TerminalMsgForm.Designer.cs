namespace CIM
{
    partial class TerminalMsgForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalMsgForm));
            this.btnTitleBar = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.labelTerminalMsgCurrent = new System.Windows.Forms.Label();
            this.listviewTerminalMsgHistory = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // btnTitleBar
            // 
            this.btnTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTitleBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTitleBar.BackgroundImage")));
            this.btnTitleBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTitleBar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTitleBar.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTitleBar.Location = new System.Drawing.Point(0, 0);
            this.btnTitleBar.Margin = new System.Windows.Forms.Padding(0);
            this.btnTitleBar.Name = "btnTitleBar";
            this.btnTitleBar.Size = new System.Drawing.Size(547, 27);
            this.btnTitleBar.TabIndex = 16;
            this.btnTitleBar.TabStop = false;
            this.btnTitleBar.Text = "Terminal Display";
            this.btnTitleBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTitleBar.UseCompatibleTextRendering = true;
            this.btnTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.btnTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.btnTitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(547, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(30, 27);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "X";
            this.btnClose.UseCompatibleTextRendering = true;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // labelTerminalMsgCurrent
            // 
            this.labelTerminalMsgCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTerminalMsgCurrent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.labelTerminalMsgCurrent.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelTerminalMsgCurrent.Image = ((System.Drawing.Image)(resources.GetObject("labelTerminalMsgCurrent.Image")));
            this.labelTerminalMsgCurrent.Location = new System.Drawing.Point(0, 27);
            this.labelTerminalMsgCurrent.Margin = new System.Windows.Forms.Padding(0);
            this.labelTerminalMsgCurrent.Name = "labelTerminalMsgCurrent";
            this.labelTerminalMsgCurrent.Padding = new System.Windows.Forms.Padding(14);
            this.labelTerminalMsgCurrent.Size = new System.Drawing.Size(576, 175);
            this.labelTerminalMsgCurrent.TabIndex = 19;
            // 
            // listviewTerminalMsgHistory
            // 
            this.listviewTerminalMsgHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listviewTerminalMsgHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listviewTerminalMsgHistory.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            this.listviewTerminalMsgHistory.FullRowSelect = true;
            this.listviewTerminalMsgHistory.HideSelection = false;
            this.listviewTerminalMsgHistory.Location = new System.Drawing.Point(0, 198);
            this.listviewTerminalMsgHistory.MultiSelect = false;
            this.listviewTerminalMsgHistory.Name = "listviewTerminalMsgHistory";
            this.listviewTerminalMsgHistory.Size = new System.Drawing.Size(577, 180);
            this.listviewTerminalMsgHistory.TabIndex = 21;
            this.listviewTerminalMsgHistory.UseCompatibleStateImageBehavior = false;
            this.listviewTerminalMsgHistory.View = System.Windows.Forms.View.Details;
            this.listviewTerminalMsgHistory.SelectedIndexChanged += new System.EventHandler(this.HistorySelectChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "TimeStamp";
            this.columnHeader1.Width = 160;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "TID";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Message";
            this.columnHeader3.Width = 451;
            // 
            // TerminalMsgForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(576, 376);
            this.ControlBox = false;
            this.Controls.Add(this.listviewTerminalMsgHistory);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelTerminalMsgCurrent);
            this.Controls.Add(this.btnTitleBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formTerminalMsg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button btnTitleBar;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labelTerminalMsgCurrent;
        private System.Windows.Forms.ListView listviewTerminalMsgHistory;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
