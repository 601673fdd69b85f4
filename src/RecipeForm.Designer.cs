namespace CIM
{
    partial class RecipeForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabGemData = new System.Windows.Forms.TabControl();
            this.tabPageCEID = new System.Windows.Forms.TabPage();
            this.gridRecipe = new System.Windows.Forms.DataGridView();
            this.tabGemData.SuspendLayout();
            this.tabPageCEID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRecipe)).BeginInit();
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
            this.tabPageCEID.Controls.Add(this.gridRecipe);
            this.tabPageCEID.Location = new System.Drawing.Point(4, 24);
            this.tabPageCEID.Name = "tabPageCEID";
            this.tabPageCEID.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCEID.Size = new System.Drawing.Size(276, 233);
            this.tabPageCEID.TabIndex = 2;
            this.tabPageCEID.Text = "PLC";
            this.tabPageCEID.UseVisualStyleBackColor = true;
            // 
            // gridRecipe
            // 
            this.gridRecipe.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gridRecipe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridRecipe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRecipe.Location = new System.Drawing.Point(3, 3);
            this.gridRecipe.Name = "gridRecipe";
            this.gridRecipe.RowTemplate.Height = 23;
            this.gridRecipe.Size = new System.Drawing.Size(270, 227);
            this.gridRecipe.TabIndex = 1;
            // 
            // RecipeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.tabGemData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RecipeForm";
            this.TabText = "Recipe";
            this.Text = "Recipe";
            this.Load += new System.EventHandler(this.RecipeForm_Load);
            this.tabGemData.ResumeLayout(false);
            this.tabPageCEID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRecipe)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabGemData;
        private System.Windows.Forms.TabPage tabPageCEID;
        private System.Windows.Forms.DataGridView gridRecipe;
    }
}
