namespace TeldaRex.Form
{
    partial class FitMngForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gridCtrlFittingMng = new DevExpress.XtraGrid.GridControl();
            this.gridViewFittingMng = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColFormula = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColR2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColDel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDel = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlFittingMng)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFittingMng)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDel)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCtrlFittingMng
            // 
            this.gridCtrlFittingMng.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrlFittingMng.Location = new System.Drawing.Point(5, 5);
            this.gridCtrlFittingMng.MainView = this.gridViewFittingMng;
            this.gridCtrlFittingMng.Name = "gridCtrlFittingMng";
            this.gridCtrlFittingMng.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDel});
            this.gridCtrlFittingMng.Size = new System.Drawing.Size(414, 301);
            this.gridCtrlFittingMng.TabIndex = 0;
            this.gridCtrlFittingMng.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFittingMng});
            // 
            // gridViewFittingMng
            // 
            this.gridViewFittingMng.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColName,
            this.gridColFormula,
            this.gridColR2,
            this.gridColDel});
            this.gridViewFittingMng.GridControl = this.gridCtrlFittingMng;
            this.gridViewFittingMng.Name = "gridViewFittingMng";
            this.gridViewFittingMng.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewFittingMng.OptionsCustomization.AllowFilter = false;
            this.gridViewFittingMng.OptionsCustomization.AllowGroup = false;
            this.gridViewFittingMng.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewFittingMng.OptionsCustomization.AllowSort = false;
            this.gridViewFittingMng.OptionsMenu.EnableColumnMenu = false;
            this.gridViewFittingMng.OptionsView.ShowGroupPanel = false;
            // 
            // gridColName
            // 
            this.gridColName.Caption = "名称";
            this.gridColName.FieldName = "Name";
            this.gridColName.Name = "gridColName";
            this.gridColName.OptionsColumn.AllowEdit = false;
            this.gridColName.OptionsColumn.ReadOnly = true;
            this.gridColName.Visible = true;
            this.gridColName.VisibleIndex = 0;
            this.gridColName.Width = 203;
            // 
            // gridColFormula
            // 
            this.gridColFormula.Caption = "公式";
            this.gridColFormula.FieldName = "Formula";
            this.gridColFormula.Name = "gridColFormula";
            this.gridColFormula.OptionsColumn.AllowEdit = false;
            this.gridColFormula.OptionsColumn.ReadOnly = true;
            this.gridColFormula.Visible = true;
            this.gridColFormula.VisibleIndex = 1;
            this.gridColFormula.Width = 351;
            // 
            // gridColR2
            // 
            this.gridColR2.Caption = "R²";
            this.gridColR2.FieldName = "R2Val";
            this.gridColR2.MinWidth = 80;
            this.gridColR2.Name = "gridColR2";
            this.gridColR2.OptionsColumn.AllowEdit = false;
            this.gridColR2.OptionsColumn.ReadOnly = true;
            this.gridColR2.Visible = true;
            this.gridColR2.VisibleIndex = 2;
            this.gridColR2.Width = 80;
            // 
            // gridColDel
            // 
            this.gridColDel.Caption = "删除";
            this.gridColDel.ColumnEdit = this.repositoryItemDel;
            this.gridColDel.MinWidth = 45;
            this.gridColDel.Name = "gridColDel";
            this.gridColDel.Visible = true;
            this.gridColDel.VisibleIndex = 3;
            this.gridColDel.Width = 45;
            // 
            // repositoryItemDel
            // 
            this.repositoryItemDel.AutoHeight = false;
            this.repositoryItemDel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.repositoryItemDel.Name = "repositoryItemDel";
            this.repositoryItemDel.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemDel.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemDel_ButtonClick);
            // 
            // FitMngForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 311);
            this.Controls.Add(this.gridCtrlFittingMng);
            this.Name = "FitMngForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "拟合线管理";
            this.Load += new System.EventHandler(this.FitMngForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlFittingMng)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFittingMng)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gridCtrlFittingMng;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFittingMng;
        private DevExpress.XtraGrid.Columns.GridColumn gridColFormula;
        private DevExpress.XtraGrid.Columns.GridColumn gridColR2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColDel;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemDel;


    }
}
