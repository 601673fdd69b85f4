/*
 * Shows the variables and collection events held by HostGem.Instance in three grids on a docked,
 * hide-on-close panel. The constructor builds one DataTable per tab and binds it to its grid.
 * LoadGemData runs on form Load and from the reload button, and it clears and refills all three
 * tables. The DVID and SVID tables come from the same variable list, filtered by IsDVID or IsSVID.
 * The CEID table flattens each event, with its reports and their variables, into consecutive rows.
 */
using Semi.Gem.Item;
using Semi.Secs.Items;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace CIM
{
    using WeifenLuo.WinFormsUI.Docking;

    public class HostGemForm : DockContent
    {
        private DataTable dtDVID = null;

        private DataTable dtSVID = null;

        private DataTable dtCEID = null;

        private TabControl tabGemData;

        private TabPage tabPageDVID;

        private TabPage tabPageSVID;

        private TabPage tabPageCEID;

        private DataGridView gridDVID;

        private DataGridView gridSVID;

        private DataGridView gridCEID;

        private Button btnReload;

        private IContainer components = null;

        public HostGemForm()
        {
            // InitializeComponent must run first, because the Init methods bind tables to the
            // grids it creates.
            InitializeComponent();
            InitTabDVID();
            InitTabSVID();
            InitTabCEID();

            this.HideOnClose = true;
            this.Text = "Gem Data";
        }

        private void formGemData_Load(object sender, EventArgs e)
        {
            LoadGemData();
        }

        /// <summary>
        /// Widths are set by column index right after binding. This relies on the grid generating
        /// its columns in the order the table columns were added, so adding or reordering a column
        /// means updating these indexes.
        /// </summary>
        private void InitTabDVID()
        {
            dtDVID = new DataTable("DVID");
            dtDVID.Columns.Add("NO", typeof(int));
            dtDVID.Columns.Add("VID", typeof(string));
            dtDVID.Columns.Add("ID", typeof(uint));
            dtDVID.Columns.Add("Name", typeof(string));
            dtDVID.Columns.Add("DataType", typeof(eItemFormatCodes));
            gridDVID.DataSource = dtDVID;
            gridDVID.Columns[0].Width = 50;
            gridDVID.Columns[1].Width = 100;
            gridDVID.Columns[2].Width = 50;
            gridDVID.Columns[3].Width = 200;
            gridDVID.Columns[4].Width = 100;
        }

        private void InitTabSVID()
        {
            dtSVID = new DataTable("SVID");
            dtSVID.Columns.Add("NO", typeof(int));
            dtSVID.Columns.Add("VID", typeof(string));
            dtSVID.Columns.Add("ID", typeof(uint));
            dtSVID.Columns.Add("Name", typeof(string));
            dtSVID.Columns.Add("DataType", typeof(eItemFormatCodes));
            gridSVID.DataSource = dtSVID;
            gridSVID.Columns[0].Width = 50;
            gridSVID.Columns[1].Width = 100;
            gridSVID.Columns[2].Width = 50;
            gridSVID.Columns[3].Width = 200;
            gridSVID.Columns[4].Width = 100;
        }

        /// <summary>
        /// The eight CEID columns hold event, report and variable data side by side. Rows that
        /// continue an event leave the event columns empty, and rows that continue a report leave
        /// ReportID empty.
        /// </summary>
        private void InitTabCEID()
        {
            dtCEID = new DataTable("CEID");
            dtCEID.Columns.Add("NO", typeof(int));
            dtCEID.Columns.Add("CEID", typeof(uint));
            // LoadCEID writes to this column using the same key text, so the two must stay
            // identical.
            dtCEID.Columns.Add("Eanble", typeof(string));
            dtCEID.Columns.Add("CEID Name", typeof(string));
            dtCEID.Columns.Add("ReportID", typeof(uint));
            dtCEID.Columns.Add("VID", typeof(string));
            dtCEID.Columns.Add("ID", typeof(uint));
            dtCEID.Columns.Add("VID Name", typeof(string));
            gridCEID.DataSource = dtCEID;
            gridCEID.Columns[0].Width = 50;
            gridCEID.Columns[1].Width = 80;
            gridCEID.Columns[2].Width = 80;
            gridCEID.Columns[3].Width = 200;
            gridCEID.Columns[4].Width = 100;
            gridCEID.Columns[5].Width = 50;
            gridCEID.Columns[6].Width = 100;
            gridCEID.Columns[7].Width = 200;
        }

        private void LoadGemData()
        {
            LoadVID(dtDVID, true);
            LoadVID(dtSVID, false);
            LoadCEID();
        }

        /// <summary>
        /// Rebuilds one variable table from scratch. Variables are first deduplicated by ID,
        /// keeping the earliest: if two entries share ID 5, only the first one in m_listGemVID is
        /// shown. The survivors are then filtered by bIsDVID. NO numbers only the rows that are
        /// kept, so it runs 1, 2, 3 with no gaps.
        /// </summary>
        private void LoadVID(DataTable dt, bool bIsDVID)
        {
            dt.Rows.Clear();
            var count = 0;
            List<GemVar> listGemVID = new List<GemVar>();
            foreach (GemVar gemVid in HostGem.Instance.m_listGemVID)
            {
                // FindAll rescans the kept list for every input entry, so the work grows with the
                // square of the list length.
                if (listGemVID.FindAll(x => x.ID.Value == gemVid.ID.Value).Count == 0)
                    listGemVID.Add(gemVid);
            }
            foreach (var gemVID in listGemVID)
            {
                if (bIsDVID)
                {
                    if (gemVID.IsDVID == false) continue;
                }
                else
                {
                    if (gemVID.IsSVID == false) continue;
                }
                DataRow row = dt.NewRow();
                eItemFormatCodes dataType = gemVID.GetValue().PreferredType;
                row["NO"] = ++count;
                // IsSVID is checked first, so a variable flagged as both kinds is labelled SVID,
                // even in the DVID table.
                row["VID"] = gemVID.IsSVID ? "SVID" : "DVID";
                row["ID"] = gemVID.ID.Value;
                row["Name"] = gemVID.Name.Value;
                row["DataType"] = dataType;
                dt.Rows.Add(row);
            }
        }

        /// <summary>
        /// Rebuilds the event table, deduplicating events by m_nID the same way LoadVID does for
        /// variables. Example: event 100 with report 1 holding variables a and b, and report 2
        /// holding c, gives three rows. The first row is [1, 100, state, name, 1, a]. The second
        /// holds only b. The third holds report 2 and c. Entries in VIDs that are not GemVar are
        /// skipped.
        /// </summary>
        private void LoadCEID()
        {
            dtCEID.Rows.Clear();
            var count = 0;
            List<GemEvent> listGemCEID = new List<GemEvent>();
            foreach (GemEvent gemCEID in HostGem.Instance.m_listGemCEID)
            {
                if (listGemCEID.FindAll(x => x.m_nID.Value == gemCEID.m_nID.Value).Count == 0)
                    listGemCEID.Add(gemCEID);
            }
            foreach (GemEvent gemCEID in listGemCEID)
            {
                DataRow dr = dtCEID.NewRow();
                // NO counts events, not rows, so continuation rows carry no number.
                dr["NO"] = ++count;
                dr["CEID"] = gemCEID.m_nID.Value;
                dr["Eanble"] = gemCEID.m_bEnabled ? "Enable" : "Disable";
                dr["CEID Name"] = gemCEID.m_strName.Value;
                // An event with no reports becomes a single row with only the event columns
                // filled.
                if (gemCEID.m_listReport.Count == 0)
                {
                    dtCEID.Rows.Add(dr);
                }
                else
                {
                    // The first report shares the event's row; later reports get rows of their
                    // own.
                    bool isFirstReport = true; 
                    foreach (GemReport gemRPT in gemCEID.m_listReport)
                    {
                        if (isFirstReport)
                        {
                            dr["ReportID"] = gemRPT.ID.Value;
                            bool isFirstVID = true;

                            foreach (IGemVar vid in gemRPT.VIDs)
                            {
                                GemVar gemVID = vid as GemVar;
                                if (gemVID == null) continue;
                                // The event row takes the first usable variable of the first
                                // report.
                                if (isFirstVID)
                                {
                                    dr["VID"] = gemVID.IsSVID ? "SVID" : "DVID";
                                    dr["ID"] = gemVID.ID.Value;
                                    dr["VID Name"] = gemVID.Name.Value;
                                    dtCEID.Rows.Add(dr);
                                }
                                else
                                {
                                    DataRow vidRow = dtCEID.NewRow();
                                    vidRow["VID"] = gemVID.IsSVID ? "SVID" : "DVID";
                                    vidRow["ID"] = gemVID.ID.Value;
                                    vidRow["VID Name"] = gemVID.Name.Value;
                                    dtCEID.Rows.Add(vidRow);
                                }
                                isFirstVID = false;
                            }
                            // A first report with no usable variable still shows its event.
                            if (isFirstVID) dtCEID.Rows.Add(dr);
                        }
                        else
                        {
                            // reportRow is added only when its first usable variable is reached. A
                            // later report with no GemVar variables therefore adds no row, and its
                            // ReportID is not shown.
                            DataRow reportRow = dtCEID.NewRow();
                            reportRow["ReportID"] = gemRPT.ID.Value;
                            bool isFirstVID = true;
                            foreach (IGemVar vid in gemRPT.VIDs)
                            {
                                GemVar gemVID = vid as GemVar;
                                if (gemVID == null) continue;
                                if (isFirstVID)
                                {
                                    reportRow["VID"] = gemVID.IsSVID ? "SVID" : "DVID";
                                    reportRow["ID"] = gemVID.ID.Value;
                                    reportRow["VID Name"] = gemVID.Name.Value;
                                    dtCEID.Rows.Add(reportRow);
                                }
                                else
                                {
                                    DataRow vidRow = dtCEID.NewRow();
                                    vidRow["VID"] = gemVID.IsSVID ? "SVID" : "DVID";
                                    vidRow["ID"] = gemVID.ID.Value;
                                    vidRow["VID Name"] = gemVID.Name.Value;
                                    dtCEID.Rows.Add(vidRow);
                                }
                                isFirstVID = false;
                            }         
                        }
                        isFirstReport = false;
                    }
                }
            }
        }

        /// <summary>
        /// Rereads the current HostGem.Instance lists, replacing every row in all three tables.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            LoadGemData();
        }

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-registered components; the grids and tables are
            // released through the control tree and the garbage collector.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the Load handler, so the first LoadGemData happens when
        /// the form is first shown, not in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabGemData = new System.Windows.Forms.TabControl();
            this.tabPageDVID = new System.Windows.Forms.TabPage();
            this.gridDVID = new System.Windows.Forms.DataGridView();
            this.tabPageSVID = new System.Windows.Forms.TabPage();
            this.gridSVID = new System.Windows.Forms.DataGridView();
            this.tabPageCEID = new System.Windows.Forms.TabPage();
            this.btnReload = new System.Windows.Forms.Button();
            this.gridCEID = new System.Windows.Forms.DataGridView();
            this.tabGemData.SuspendLayout();
            this.tabPageDVID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDVID)).BeginInit();
            this.tabPageSVID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSVID)).BeginInit();
            this.tabPageCEID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCEID)).BeginInit();
            this.SuspendLayout();
            // 
            // tabGemData
            // 
            this.tabGemData.Controls.Add(this.tabPageDVID);
            this.tabGemData.Controls.Add(this.tabPageSVID);
            this.tabGemData.Controls.Add(this.tabPageCEID);
            this.tabGemData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGemData.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.tabGemData.Location = new System.Drawing.Point(0, 0);
            this.tabGemData.Name = "tabGemData";
            this.tabGemData.SelectedIndex = 0;
            this.tabGemData.Size = new System.Drawing.Size(284, 261);
            this.tabGemData.TabIndex = 0;
            // 
            // tabPageDVID
            // 
            this.tabPageDVID.Controls.Add(this.gridDVID);
            this.tabPageDVID.Location = new System.Drawing.Point(4, 24);
            this.tabPageDVID.Name = "tabPageDVID";
            this.tabPageDVID.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDVID.Size = new System.Drawing.Size(276, 233);
            this.tabPageDVID.TabIndex = 0;
            this.tabPageDVID.Text = "DVID";
            this.tabPageDVID.UseVisualStyleBackColor = true;
            // 
            // gridDVID
            // 
            this.gridDVID.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gridDVID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDVID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDVID.Location = new System.Drawing.Point(3, 3);
            this.gridDVID.Name = "gridDVID";
            this.gridDVID.RowTemplate.Height = 23;
            this.gridDVID.Size = new System.Drawing.Size(270, 227);
            this.gridDVID.TabIndex = 0;
            // 
            // tabPageSVID
            // 
            this.tabPageSVID.Controls.Add(this.gridSVID);
            this.tabPageSVID.Location = new System.Drawing.Point(4, 24);
            this.tabPageSVID.Name = "tabPageSVID";
            this.tabPageSVID.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSVID.Size = new System.Drawing.Size(276, 233);
            this.tabPageSVID.TabIndex = 1;
            this.tabPageSVID.Text = "SVID";
            this.tabPageSVID.UseVisualStyleBackColor = true;
            // 
            // gridSVID
            // 
            this.gridSVID.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gridSVID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSVID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSVID.Location = new System.Drawing.Point(3, 3);
            this.gridSVID.Name = "gridSVID";
            this.gridSVID.RowTemplate.Height = 23;
            this.gridSVID.Size = new System.Drawing.Size(270, 227);
            this.gridSVID.TabIndex = 1;
            // 
            // tabPageCEID
            // 
            this.tabPageCEID.Controls.Add(this.btnReload);
            this.tabPageCEID.Controls.Add(this.gridCEID);
            this.tabPageCEID.Location = new System.Drawing.Point(4, 24);
            this.tabPageCEID.Name = "tabPageCEID";
            this.tabPageCEID.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCEID.Size = new System.Drawing.Size(276, 233);
            this.tabPageCEID.TabIndex = 2;
            this.tabPageCEID.Text = "CEID";
            this.tabPageCEID.UseVisualStyleBackColor = true;
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.BackColor = System.Drawing.Color.White;
            this.btnReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReload.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnReload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReload.Location = new System.Drawing.Point(113, 6);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(121, 44);
            this.btnReload.TabIndex = 2;
            this.btnReload.Text = "불러오기";
            this.btnReload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // gridCEID
            // 
            this.gridCEID.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gridCEID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCEID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCEID.Location = new System.Drawing.Point(3, 3);
            this.gridCEID.Name = "gridCEID";
            this.gridCEID.RowTemplate.Height = 23;
            this.gridCEID.Size = new System.Drawing.Size(270, 227);
            this.gridCEID.TabIndex = 1;
            // 
            // formGemData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.tabGemData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "formGemData";
            this.TabText = "Gem Data";
            this.Text = "Gem Data";
            this.Load += new System.EventHandler(this.formGemData_Load);
            this.tabGemData.ResumeLayout(false);
            this.tabPageDVID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDVID)).EndInit();
            this.tabPageSVID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSVID)).EndInit();
            this.tabPageCEID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCEID)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
