namespace TeldaRex.Mod.PropertyTabPage
{
    partial class ModElemData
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridCtrlData = new DevExpress.XtraGrid.GridControl();
            this.gridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColDepth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColY = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repChkVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repVisible = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChkVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridCtrlData);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(432, 407);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridCtrlData
            // 
            this.gridCtrlData.Location = new System.Drawing.Point(12, 12);
            this.gridCtrlData.MainView = this.gridViewData;
            this.gridCtrlData.Name = "gridCtrlData";
            this.gridCtrlData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repVisible,
            this.repChkVisible});
            this.gridCtrlData.Size = new System.Drawing.Size(408, 383);
            this.gridCtrlData.TabIndex = 4;
            this.gridCtrlData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewData});
            // 
            // gridViewData
            // 
            this.gridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColDepth,
            this.gridColX,
            this.gridColY, this.gridColZ, this.gridColVisible});
            this.gridViewData.GridControl = this.gridCtrlData;
            this.gridViewData.Name = "gridViewData";
            this.gridViewData.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewData.OptionsCustomization.AllowFilter = false;
            this.gridViewData.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewData.OptionsCustomization.AllowSort = false;
            this.gridViewData.OptionsMenu.EnableColumnMenu = false;
            this.gridViewData.OptionsView.ShowGroupPanel = false;
            this.gridViewData.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewData_CustomDrawCell);
            this.gridViewData.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewData_FocusedRowChanged);
            this.gridViewData.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewData_CellValueChanged);
            // 
            // gridColDepth
            // 
            this.gridColDepth.Caption = "深度";
            this.gridColDepth.FieldName = "Tag";
            this.gridColDepth.Name = "gridColDepth";
            this.gridColDepth.OptionsColumn.AllowEdit = false;
            this.gridColDepth.OptionsColumn.ReadOnly = true;
            this.gridColDepth.Visible = true;
            this.gridColDepth.VisibleIndex = 1;
            this.gridColDepth.Width = 86;
            // 
            // gridColX
            // 
            this.gridColX.Caption = "X值";
            this.gridColX.FieldName = "X";
            this.gridColX.Name = "gridColX";
            this.gridColX.Visible = true;
            this.gridColX.VisibleIndex = 2;
            this.gridColX.Width = 86;
            // 
            // gridColY
            // 
            this.gridColY.Caption = "Y轴";
            this.gridColY.FieldName = "Y";
            this.gridColY.Name = "gridColY";
            this.gridColY.Visible = true;
            this.gridColY.VisibleIndex = 3;
            this.gridColY.Width = 86;
            // 
            // gridColZ
            // 
            this.gridColZ.Caption = "Z轴";
            this.gridColZ.FieldName = "Z";
            this.gridColZ.Name = "gridColZ";
            this.gridColZ.Visible = true;
            this.gridColZ.VisibleIndex = 4;
            this.gridColZ.Width = 97;
            // 
            // gridColVisible
            // 
            this.gridColVisible.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColVisible.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColVisible.Caption = "显示";
            this.gridColVisible.ColumnEdit = this.repChkVisible;
            this.gridColVisible.FieldName = "Enable";
            this.gridColVisible.MaxWidth = 35;
            this.gridColVisible.MinWidth = 35;
            this.gridColVisible.Name = "gridColVisible";
            this.gridColVisible.Visible = true;
            this.gridColVisible.VisibleIndex = 0;
            this.gridColVisible.Width = 35;
            // 
            // repChkVisible
            // 
            this.repChkVisible.AutoHeight = false;
            this.repChkVisible.Name = "repChkVisible";
            this.repChkVisible.CheckedChanged += new System.EventHandler(this.repChkVisible_CheckedChanged);
            // 
            // repVisible
            // 
            this.repVisible.AutoHeight = false;
            this.repVisible.Name = "repVisible";
            this.repVisible.OffText = "";
            this.repVisible.OnText = "";
            this.repVisible.Toggled += new System.EventHandler(this.repVisible_Toggled);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(432, 407);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridCtrlData;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(412, 387);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // ModElemData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ModElemData";
            this.Size = new System.Drawing.Size(432, 407);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChkVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        protected DevExpress.XtraGrid.GridControl gridCtrlData;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        protected DevExpress.XtraGrid.Columns.GridColumn gridColDepth;
        protected DevExpress.XtraGrid.Columns.GridColumn gridColX;
        protected DevExpress.XtraGrid.Columns.GridColumn gridColY;
        protected DevExpress.XtraGrid.Columns.GridColumn gridColZ;
        protected DevExpress.XtraGrid.Columns.GridColumn gridColVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repChkVisible;
    }
}
