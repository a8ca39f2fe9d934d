namespace TeldaRex.Mod
{
    partial class ModSelPoint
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gridCtrlLayer = new DevExpress.XtraGrid.GridControl();
            this.gridViewLayer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColWellName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repColorPick = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.gridColTopDepth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColBottomDepth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColConclution = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repColorPick)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCtrlLayer
            // 
            this.gridCtrlLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrlLayer.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridCtrlLayer.Location = new System.Drawing.Point(0, 0);
            this.gridCtrlLayer.MainView = this.gridViewLayer;
            this.gridCtrlLayer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridCtrlLayer.Name = "gridCtrlLayer";
            this.gridCtrlLayer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repColorPick});
            this.gridCtrlLayer.Size = new System.Drawing.Size(342, 675);
            this.gridCtrlLayer.TabIndex = 6;
            this.gridCtrlLayer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLayer});
            // 
            // gridViewLayer
            // 
            this.gridViewLayer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColGuid,
            this.gridColWellName,
            this.gridColColor,
            this.gridColTopDepth,
            this.gridColBottomDepth,
            this.gridColConclution});
            this.gridViewLayer.GridControl = this.gridCtrlLayer;
            this.gridViewLayer.GroupCount = 1;
            this.gridViewLayer.Name = "gridViewLayer";
            this.gridViewLayer.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.EditForm;
            this.gridViewLayer.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewLayer.OptionsMenu.EnableColumnMenu = false;
            this.gridViewLayer.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            this.gridViewLayer.OptionsSelection.MultiSelect = true;
            this.gridViewLayer.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridViewLayer.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewLayer.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewLayer.OptionsView.ShowGroupPanel = false;
            this.gridViewLayer.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColWellName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewLayer.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewLayer_CustomDrawCell);
            this.gridViewLayer.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridViewLayer_CustomDrawGroupRow);
            this.gridViewLayer.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewLayer_SelectionChanged);
            this.gridViewLayer.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewLayer_CellValueChanged);
            this.gridViewLayer.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewLayer_ValidatingEditor);
            // 
            // gridColGuid
            // 
            this.gridColGuid.Caption = "ID";
            this.gridColGuid.FieldName = "Guid";
            this.gridColGuid.Name = "gridColGuid";
            this.gridColGuid.OptionsColumn.AllowEdit = false;
            this.gridColGuid.OptionsColumn.ReadOnly = true;
            // 
            // gridColWellName
            // 
            this.gridColWellName.Caption = "井名";
            this.gridColWellName.FieldName = "well_name";
            this.gridColWellName.Name = "gridColWellName";
            this.gridColWellName.OptionsColumn.AllowEdit = false;
            this.gridColWellName.OptionsColumn.ReadOnly = true;
            this.gridColWellName.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.gridColWellName.Visible = true;
            this.gridColWellName.VisibleIndex = 1;
            this.gridColWellName.Width = 71;
            // 
            // gridColColor
            // 
            this.gridColColor.Caption = "颜色";
            this.gridColColor.ColumnEdit = this.repColorPick;
            this.gridColColor.FieldName = "Color";
            this.gridColColor.MaxWidth = 32;
            this.gridColColor.MinWidth = 32;
            this.gridColColor.Name = "gridColColor";
            this.gridColColor.OptionsEditForm.ColumnSpan = 2;
            this.gridColColor.OptionsEditForm.UseEditorColRowSpan = false;
            this.gridColColor.Visible = true;
            this.gridColColor.VisibleIndex = 1;
            this.gridColColor.Width = 32;
            // 
            // repColorPick
            // 
            this.repColorPick.AutoHeight = false;
            this.repColorPick.AutomaticColor = System.Drawing.Color.Black;
            this.repColorPick.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repColorPick.Name = "repColorPick";
            this.repColorPick.StoreColorAsInteger = true;
            // 
            // gridColTopDepth
            // 
            this.gridColTopDepth.Caption = "深度";
            this.gridColTopDepth.FieldName = "depth";
            this.gridColTopDepth.Name = "gridColTopDepth";
            this.gridColTopDepth.OptionsEditForm.StartNewRow = true;
            this.gridColTopDepth.Visible = true;
            this.gridColTopDepth.VisibleIndex = 2;
            this.gridColTopDepth.Width = 60;
            // 
            // gridColBottomDepth
            // 
            this.gridColBottomDepth.Caption = "底深";
            this.gridColBottomDepth.FieldName = "bottom_depth";
            this.gridColBottomDepth.Name = "gridColBottomDepth";
            this.gridColBottomDepth.OptionsEditForm.CaptionLocation = DevExpress.XtraGrid.EditForm.EditFormColumnCaptionLocation.None;
            this.gridColBottomDepth.Width = 42;
            // 
            // gridColConclution
            // 
            this.gridColConclution.Caption = "结论";
            this.gridColConclution.FieldName = "conclution";
            this.gridColConclution.Name = "gridColConclution";
            this.gridColConclution.OptionsEditForm.ColumnSpan = 2;
            this.gridColConclution.OptionsEditForm.StartNewRow = true;
            this.gridColConclution.OptionsEditForm.UseEditorColRowSpan = false;
            this.gridColConclution.Visible = true;
            this.gridColConclution.VisibleIndex = 3;
            this.gridColConclution.Width = 177;
            // 
            // ModSelPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridCtrlLayer);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ModSelPoint";
            this.Size = new System.Drawing.Size(342, 675);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repColorPick)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
