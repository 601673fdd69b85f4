using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace CIM
{
	public partial class WorkOrderForm : DockContent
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
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabGemData = new System.Windows.Forms.TabControl();
            this.tabPageCEID = new System.Windows.Forms.TabPage();
            this.gridWorkOrder = new System.Windows.Forms.DataGridView();
            this.tabGemData.SuspendLayout();
            this.tabPageCEID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWorkOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // tabGemData
            // 
            this.tabGemData.Controls.Add(this.tabPageCEID);
            this.tabGemData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGemData.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.tabGemData.Location = new System.Drawing.Point(0, 0);
            this.tabGemData.Name = "tabGemData";
            this.tabGemData.SelectedIndex = 0;
            this.tabGemData.Size = new System.Drawing.Size(284, 261);
            this.tabGemData.TabIndex = 0;
            // 
            // tabPageCEID
            // 
            this.tabPageCEID.Controls.Add(this.gridWorkOrder);
            this.tabPageCEID.Location = new System.Drawing.Point(4, 24);
            this.tabPageCEID.Name = "tabPageCEID";
            this.tabPageCEID.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCEID.Size = new System.Drawing.Size(276, 233);
            this.tabPageCEID.TabIndex = 2;
            this.tabPageCEID.Text = "WorkOrder";
            this.tabPageCEID.UseVisualStyleBackColor = true;
            // 
            // gridWorkOrder
            // 
            this.gridWorkOrder.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gridWorkOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridWorkOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridWorkOrder.Location = new System.Drawing.Point(3, 3);
            this.gridWorkOrder.Name = "gridWorkOrder";
            this.gridWorkOrder.RowTemplate.Height = 23;
            this.gridWorkOrder.Size = new System.Drawing.Size(270, 227);
            this.gridWorkOrder.TabIndex = 1;
            // 
            // WorkOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.tabGemData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WorkOrderForm";
            this.TabText = "WorkOrder";
            this.Text = "WorkOrder";
            this.Load += new System.EventHandler(this.WorkOrderForm_Load);
            this.tabGemData.ResumeLayout(false);
            this.tabPageCEID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridWorkOrder)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private TabControl tabGemData;
		private TabPage tabPageCEID;
		private DataGridView gridWorkOrder;
    }

}
