namespace TeldaRex.Mod
{
    partial class ModSelDSDepth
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.cbxQuickGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelQuickGroup = new DevExpress.XtraEditors.LabelControl();
            this.cbxTableName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabDS = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageLayer = new DevExpress.XtraTab.XtraTabPage();
            this.chkListWell = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.gridCtrlLayer = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopySelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ParseSelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearSelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.RefreshMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.gridViewLayer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColWellName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repColorPick = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.gridColTopDepth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColBottomDepth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColConclution = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPageAxis = new DevExpress.XtraTab.XtraTabPage();
            this.ucSelXYAxis = new ModSelAxisValue();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxQuickGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTableName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabDS)).BeginInit();
            this.xtraTabDS.SuspendLayout();
            this.xtraTabPageLayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkListWell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlLayer)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repColorPick)).BeginInit();
            this.xtraTabPageAxis.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.cbxQuickGroup);
            this.panelTop.Controls.Add(this.labelQuickGroup);
            this.panelTop.Controls.Add(this.cbxTableName);
            this.panelTop.Controls.Add(this.btnOK);
            this.panelTop.Controls.Add(this.labelControl2);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(6);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(444, 154);
            this.panelTop.TabIndex = 1;
            // 
            // cbxQuickGroup
            // 
            this.cbxQuickGroup.EditValue = "不分类";
            this.cbxQuickGroup.Location = new System.Drawing.Point(150, 97);
            this.cbxQuickGroup.Margin = new System.Windows.Forms.Padding(6);
            this.cbxQuickGroup.Name = "cbxQuickGroup";
            this.cbxQuickGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxQuickGroup.Properties.Items.AddRange(new object[] {
            "不分类",
            "井名",
            "深度",
            "结论",
            "深度+结论"});
            this.cbxQuickGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxQuickGroup.Size = new System.Drawing.Size(253, 36);
            this.cbxQuickGroup.TabIndex = 20;
            // 
            // labelQuickGroup
            // 
            this.labelQuickGroup.Location = new System.Drawing.Point(28, 99);
            this.labelQuickGroup.Margin = new System.Windows.Forms.Padding(6);
            this.labelQuickGroup.Name = "labelQuickGroup";
            this.labelQuickGroup.Size = new System.Drawing.Size(120, 29);
            this.labelQuickGroup.TabIndex = 21;
            this.labelQuickGroup.Text = "分类方式：";
            // 
            // cbxTableName
            // 
            this.cbxTableName.Location = new System.Drawing.Point(106, 29);
            this.cbxTableName.Margin = new System.Windows.Forms.Padding(6);
            this.cbxTableName.Name = "cbxTableName";
            this.cbxTableName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxTableName.Properties.DropDownRows = 10;
            this.cbxTableName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxTableName.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbxTableName_Properties_CustomItemDisplayText);
            this.cbxTableName.Size = new System.Drawing.Size(193, 36);
            this.cbxTableName.TabIndex = 20;
            this.cbxTableName.SelectedIndexChanged += new System.EventHandler(this.cbxTableName_SelectedIndexChanged);
            this.cbxTableName.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbxTableName_QueryPopUp);
            this.cbxTableName.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbxTableName_CustomDisplayText);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(310, 27);
            this.btnOK.Margin = new System.Windows.Forms.Padding(6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 48);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "绘制";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(28, 35);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 29);
            this.labelControl2.TabIndex = 21;
            this.labelControl2.Text = "表名：";
            // 
            // xtraTabDS
            // 
            this.xtraTabDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabDS.Location = new System.Drawing.Point(0, 154);
            this.xtraTabDS.Margin = new System.Windows.Forms.Padding(6);
            this.xtraTabDS.Name = "xtraTabDS";
            this.xtraTabDS.SelectedTabPage = this.xtraTabPageLayer;
            this.xtraTabDS.Size = new System.Drawing.Size(444, 1226);
            this.xtraTabDS.TabIndex = 2;
            this.xtraTabDS.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageLayer,
            this.xtraTabPageAxis});
            this.xtraTabDS.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabDS_SelectedPageChanging);
            // 
            // xtraTabPageLayer
            // 
            this.xtraTabPageLayer.Controls.Add(this.chkListWell);
            this.xtraTabPageLayer.Controls.Add(this.gridCtrlLayer);
            this.xtraTabPageLayer.Margin = new System.Windows.Forms.Padding(6);
            this.xtraTabPageLayer.Name = "xtraTabPageLayer";
            this.xtraTabPageLayer.Size = new System.Drawing.Size(432, 1169);
            this.xtraTabPageLayer.Text = "层信息";
            // 
            // chkListWell
            // 
            this.chkListWell.CheckOnClick = true;
            this.chkListWell.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkListWell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkListWell.Location = new System.Drawing.Point(0, 0);
            this.chkListWell.Margin = new System.Windows.Forms.Padding(6);
            this.chkListWell.Name = "chkListWell";
            this.chkListWell.Size = new System.Drawing.Size(432, 1169);
            this.chkListWell.TabIndex = 8;
            this.chkListWell.Visible = false;
            this.chkListWell.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.chkListWell_ItemCheck);
            this.chkListWell.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.chkListWell_CustomItemDisplayText);
            // 
            // gridCtrlLayer
            // 
            this.gridCtrlLayer.ContextMenuStrip = this.contextMenuStrip;
            this.gridCtrlLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrlLayer.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6);
            this.gridCtrlLayer.Location = new System.Drawing.Point(0, 0);
            this.gridCtrlLayer.MainView = this.gridViewLayer;
            this.gridCtrlLayer.Margin = new System.Windows.Forms.Padding(6);
            this.gridCtrlLayer.Name = "gridCtrlLayer";
            this.gridCtrlLayer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repColorPick});
            this.gridCtrlLayer.Size = new System.Drawing.Size(432, 1169);
            this.gridCtrlLayer.TabIndex = 6;
            this.gridCtrlLayer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLayer});
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopySelMenu,
            this.ParseSelMenu,
            this.ClearSelMenu,
            this.toolStripSeparator1,
            this.RefreshMenu});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(185, 154);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // CopySelMenu
            // 
            this.CopySelMenu.Name = "CopySelMenu";
            this.CopySelMenu.Size = new System.Drawing.Size(184, 36);
            this.CopySelMenu.Text = "复制选择";
            this.CopySelMenu.Click += new System.EventHandler(this.CopySelMenu_Click);
            // 
            // ParseSelMenu
            // 
            this.ParseSelMenu.Name = "ParseSelMenu";
            this.ParseSelMenu.Size = new System.Drawing.Size(184, 36);
            this.ParseSelMenu.Text = "粘贴选择";
            this.ParseSelMenu.Click += new System.EventHandler(this.ParseSelMenu_Click);
            // 
            // ClearSelMenu
            // 
            this.ClearSelMenu.Name = "ClearSelMenu";
            this.ClearSelMenu.Size = new System.Drawing.Size(184, 36);
            this.ClearSelMenu.Text = "清空选择";
            this.ClearSelMenu.Click += new System.EventHandler(this.ClearSelMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // RefreshMenu
            // 
            this.RefreshMenu.Name = "RefreshMenu";
            this.RefreshMenu.Size = new System.Drawing.Size(184, 36);
            this.RefreshMenu.Text = "刷新";
            this.RefreshMenu.Click += new System.EventHandler(this.RefreshMenu_Click);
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
            this.gridViewLayer.OptionsView.ShowGroupPanel = false;
            this.gridViewLayer.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColWellName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewLayer.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewLayer_CustomDrawCell);
            this.gridViewLayer.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridViewLayer_CustomDrawGroupRow);
            this.gridViewLayer.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewLayer_SelectionChanged);
            this.gridViewLayer.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewLayer_CellValueChanged);
            this.gridViewLayer.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewLayer_ValidatingEditor);
            this.gridViewLayer.OptionsSelection.UseIndicatorForSelection = false;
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
            this.gridColTopDepth.Caption = "顶深";
            this.gridColTopDepth.FieldName = "top_depth";
            this.gridColTopDepth.Name = "gridColTopDepth";
            this.gridColTopDepth.OptionsEditForm.StartNewRow = true;
            this.gridColTopDepth.Visible = true;
            this.gridColTopDepth.VisibleIndex = 2;
            this.gridColTopDepth.Width = 42;
            // 
            // gridColBottomDepth
            // 
            this.gridColBottomDepth.Caption = "底深";
            this.gridColBottomDepth.FieldName = "bottom_depth";
            this.gridColBottomDepth.Name = "gridColBottomDepth";
            this.gridColBottomDepth.OptionsEditForm.CaptionLocation = DevExpress.XtraGrid.EditForm.EditFormColumnCaptionLocation.None;
            this.gridColBottomDepth.Visible = true;
            this.gridColBottomDepth.VisibleIndex = 3;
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
            this.gridColConclution.VisibleIndex = 4;
            this.gridColConclution.Width = 65;
            // 
            // xtraTabPageAxis
            // 
            this.xtraTabPageAxis.Controls.Add(this.ucSelXYAxis);
            this.xtraTabPageAxis.Margin = new System.Windows.Forms.Padding(6);
            this.xtraTabPageAxis.Name = "xtraTabPageAxis";
            this.xtraTabPageAxis.Size = new System.Drawing.Size(432, 1169);
            this.xtraTabPageAxis.Text = "轴信息";
            // 
            // ucSelXYAxis
            // 
            this.ucSelXYAxis.AttachUnit = null;
            this.ucSelXYAxis.AxisMaxCnt = 0;
            this.ucSelXYAxis.DataProxy = null;
            this.ucSelXYAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSelXYAxis.Location = new System.Drawing.Point(0, 0);
            this.ucSelXYAxis.Margin = new System.Windows.Forms.Padding(11, 12, 11, 12);
            this.ucSelXYAxis.Name = "ucSelXYAxis";
            this.ucSelXYAxis.Size = new System.Drawing.Size(432, 1169);
            this.ucSelXYAxis.TabIndex = 0;
            // 
            // ModSelDSDepth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabDS);
            this.Controls.Add(this.panelTop);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "ModSelDSDepth";
            this.Size = new System.Drawing.Size(444, 1380);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxQuickGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTableName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabDS)).EndInit();
            this.xtraTabDS.ResumeLayout(false);
            this.xtraTabPageLayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkListWell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlLayer)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repColorPick)).EndInit();
            this.xtraTabPageAxis.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.ComboBoxEdit cbxQuickGroup;
        private DevExpress.XtraEditors.LabelControl labelQuickGroup;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTableName;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraTab.XtraTabControl xtraTabDS;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLayer;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAxis;
        private DevExpress.XtraGrid.GridControl gridCtrlLayer;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLayer;
        private DevExpress.XtraGrid.Columns.GridColumn gridColGuid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColWellName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColColor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTopDepth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColBottomDepth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColConclution;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repColorPick;
        private ModSelAxisValue ucSelXYAxis;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem CopySelMenu;
        private System.Windows.Forms.ToolStripMenuItem ParseSelMenu;
        private System.Windows.Forms.ToolStripMenuItem ClearSelMenu;
        private System.Windows.Forms.ToolStripMenuItem RefreshMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private DevExpress.XtraEditors.CheckedListBoxControl chkListWell;
    }
}
