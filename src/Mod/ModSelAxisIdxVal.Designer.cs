namespace TeldaRex.Mod
{
    partial class ModSelAxisIdxVal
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

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabAxis = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageIndex = new DevExpress.XtraTab.XtraTabPage();
            this.treeListIdxAxis = new DevExpress.XtraTreeList.TreeList();
            this.treeListColIdxTableAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColIdxTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColIdxItemAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColIdxItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuAxisIndex = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.xtraTabPageValue = new DevExpress.XtraTab.XtraTabPage();
            this.treeListValAxis = new DevExpress.XtraTreeList.TreeList();
            this.treeListColValTableAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColValTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColValItemAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColValItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeAxisIndex = new DevExpress.XtraTreeList.TreeList();
            this.treeColAxisIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuDataTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSetIdxAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetValAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitter = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabAxis)).BeginInit();
            this.xtraTabAxis.SuspendLayout();
            this.xtraTabPageIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListIdxAxis)).BeginInit();
            this.menuAxisIndex.SuspendLayout();
            this.xtraTabPageValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListValAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeAxisIndex)).BeginInit();
            this.menuDataTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutMain
            // 
            this.layoutMain.Controls.Add(this.xtraTabAxis);
            this.layoutMain.Controls.Add(this.treeAxisIndex);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.Root = this.layoutControlGroup1;
            this.layoutMain.Size = new System.Drawing.Size(308, 645);
            this.layoutMain.TabIndex = 0;
            this.layoutMain.Text = "layoutControl1";
            // 
            // xtraTabAxis
            // 
            this.xtraTabAxis.Location = new System.Drawing.Point(2, 2);
            this.xtraTabAxis.Name = "xtraTabAxis";
            this.xtraTabAxis.SelectedTabPage = this.xtraTabPageIndex;
            this.xtraTabAxis.Size = new System.Drawing.Size(304, 147);
            this.xtraTabAxis.TabIndex = 6;
            this.xtraTabAxis.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageIndex,
            this.xtraTabPageValue});
            // 
            // xtraTabPageIndex
            // 
            this.xtraTabPageIndex.Controls.Add(this.treeListIdxAxis);
            this.xtraTabPageIndex.Name = "xtraTabPageX";
            this.xtraTabPageIndex.Size = new System.Drawing.Size(298, 118);
            this.xtraTabPageIndex.Text = "顺序轴信息";
            // 
            // treeListIdxAxis
            // 
            this.treeListIdxAxis.AllowDrop = true;
            this.treeListIdxAxis.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColIdxTableAlias,
            this.treeListColIdxTableName,
            this.treeListColIdxItemAlias,
            this.treeListColIdxItemName});
            this.treeListIdxAxis.ContextMenuStrip = this.menuAxisIndex;
            this.treeListIdxAxis.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListIdxAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListIdxAxis.Location = new System.Drawing.Point(0, 0);
            this.treeListIdxAxis.Name = "treeListXAxis";
            this.treeListIdxAxis.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeListIdxAxis.OptionsMenu.EnableColumnMenu = false;
            this.treeListIdxAxis.OptionsView.ShowRoot = false;
            this.treeListIdxAxis.Size = new System.Drawing.Size(298, 118);
            this.treeListIdxAxis.TabIndex = 0;
            this.treeListIdxAxis.BeforeDropNode += new DevExpress.XtraTreeList.BeforeDropNodeEventHandler(this.treeListIdxAxis_BeforeDropNode);
            this.treeListIdxAxis.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListIdxAxis_DragDrop);
            this.treeListIdxAxis.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeListIdxAxis_DragEnter);
            this.treeListIdxAxis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListIdxAxis_MouseDown);
            // 
            // treeListColIdxTableAlias
            // 
            this.treeListColIdxTableAlias.Caption = "表名";
            this.treeListColIdxTableAlias.FieldName = "TableAlias";
            this.treeListColIdxTableAlias.Name = "treeListColXTableAlias";
            this.treeListColIdxTableAlias.OptionsColumn.AllowEdit = false;
            this.treeListColIdxTableAlias.OptionsColumn.ReadOnly = true;
            this.treeListColIdxTableAlias.Visible = true;
            this.treeListColIdxTableAlias.VisibleIndex = 0;
            this.treeListColIdxTableAlias.Width = 181;
            // 
            // treeListColIdxTableName
            // 
            this.treeListColIdxTableName.Caption = "表名称";
            this.treeListColIdxTableName.FieldName = "TableName";
            this.treeListColIdxTableName.Name = "treeListColXTableName";
            // 
            // treeListColIdxItemAlias
            // 
            this.treeListColIdxItemAlias.Caption = "绑定源";
            this.treeListColIdxItemAlias.FieldName = "ItemNameAlias";
            this.treeListColIdxItemAlias.Name = "treeListColXItemAlias";
            this.treeListColIdxItemAlias.OptionsColumn.AllowEdit = false;
            this.treeListColIdxItemAlias.OptionsColumn.ReadOnly = true;
            this.treeListColIdxItemAlias.Visible = true;
            this.treeListColIdxItemAlias.VisibleIndex = 1;
            this.treeListColIdxItemAlias.Width = 99;
            // 
            // treeListColIdxItemName
            // 
            this.treeListColIdxItemName.Caption = "绑定源名称";
            this.treeListColIdxItemName.FieldName = "ItemName";
            this.treeListColIdxItemName.Name = "treeListColXItemName";
            // 
            // menuAxisIndex
            // 
            this.menuAxisIndex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDelete,
            this.menuClear});
            this.menuAxisIndex.Name = "menuAxisIndex";
            this.menuAxisIndex.Size = new System.Drawing.Size(101, 48);
            // 
            // menuDelete
            // 
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Size = new System.Drawing.Size(100, 22);
            this.menuDelete.Text = "删除";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // menuClear
            // 
            this.menuClear.Name = "menuClear";
            this.menuClear.Size = new System.Drawing.Size(100, 22);
            this.menuClear.Text = "清空";
            this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
            // 
            // xtraTabPageValue
            // 
            this.xtraTabPageValue.Controls.Add(this.treeListValAxis);
            this.xtraTabPageValue.Name = "xtraTabPageY";
            this.xtraTabPageValue.Size = new System.Drawing.Size(298, 118);
            this.xtraTabPageValue.Text = "值轴信息";
            // 
            // treeListValAxis
            // 
            this.treeListValAxis.AllowDrop = true;
            this.treeListValAxis.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColValTableAlias,
            this.treeListColValTableName,
            this.treeListColValItemAlias,
            this.treeListColValItemName});
            this.treeListValAxis.ContextMenuStrip = this.menuAxisIndex;
            this.treeListValAxis.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListValAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListValAxis.Location = new System.Drawing.Point(0, 0);
            this.treeListValAxis.Name = "treeListYAxis";
            this.treeListValAxis.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeListValAxis.OptionsMenu.EnableColumnMenu = false;
            this.treeListValAxis.OptionsView.ShowRoot = false;
            this.treeListValAxis.Size = new System.Drawing.Size(298, 118);
            this.treeListValAxis.TabIndex = 1;
            this.treeListValAxis.BeforeDropNode += new DevExpress.XtraTreeList.BeforeDropNodeEventHandler(this.treeListValAxis_BeforeDropNode);
            this.treeListValAxis.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListValAxis_DragDrop);
            this.treeListValAxis.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeListValAxis_DragEnter);
            this.treeListValAxis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListValAxis_MouseDown);
            // 
            // treeListColValTableAlias
            // 
            this.treeListColValTableAlias.Caption = "表名";
            this.treeListColValTableAlias.FieldName = "TableAlias";
            this.treeListColValTableAlias.Name = "treeListColYTableAlias";
            this.treeListColValTableAlias.OptionsColumn.AllowEdit = false;
            this.treeListColValTableAlias.OptionsColumn.ReadOnly = true;
            this.treeListColValTableAlias.Visible = true;
            this.treeListColValTableAlias.VisibleIndex = 0;
            this.treeListColValTableAlias.Width = 181;
            // 
            // treeListColValTableName
            // 
            this.treeListColValTableName.Caption = "表名称";
            this.treeListColValTableName.FieldName = "TableName";
            this.treeListColValTableName.Name = "treeListColYTableName";
            // 
            // treeListColValItemAlias
            // 
            this.treeListColValItemAlias.Caption = "绑定源";
            this.treeListColValItemAlias.FieldName = "ItemNameAlias";
            this.treeListColValItemAlias.Name = "treeListColYItemAlias";
            this.treeListColValItemAlias.OptionsColumn.AllowEdit = false;
            this.treeListColValItemAlias.OptionsColumn.ReadOnly = true;
            this.treeListColValItemAlias.Visible = true;
            this.treeListColValItemAlias.VisibleIndex = 1;
            this.treeListColValItemAlias.Width = 99;
            // 
            // treeListColValItemName
            // 
            this.treeListColValItemName.Caption = "绑定源名称";
            this.treeListColValItemName.FieldName = "ItemName";
            this.treeListColValItemName.Name = "treeListColYItemName";
            // 
            // treeAxisIndex
            // 
            this.treeAxisIndex.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColAxisIndex});
            this.treeAxisIndex.ContextMenuStrip = this.menuDataTree;
            this.treeAxisIndex.Location = new System.Drawing.Point(2, 158);
            this.treeAxisIndex.Name = "treeAxisIndex";
            this.treeAxisIndex.OptionsCustomization.AllowColumnMoving = false;
            this.treeAxisIndex.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeAxisIndex.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeAxisIndex.OptionsMenu.EnableColumnMenu = false;
            this.treeAxisIndex.OptionsMenu.EnableFooterMenu = false;
            this.treeAxisIndex.OptionsView.ShowRoot = false;
            this.treeAxisIndex.Size = new System.Drawing.Size(304, 485);
            this.treeAxisIndex.TabIndex = 5;
            this.treeAxisIndex.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeAxisIndex_BeforeDragNode);
            this.treeAxisIndex.BeforeDropNode += new DevExpress.XtraTreeList.BeforeDropNodeEventHandler(this.treeAxisIndex_BeforeDropNode);
            this.treeAxisIndex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeAxisIndex_MouseDown);
            // 
            // treeColAxisIndex
            // 
            this.treeColAxisIndex.Caption = "数据源";
            this.treeColAxisIndex.FieldName = "AxisIndex";
            this.treeColAxisIndex.Name = "treeColAxisIndex";
            this.treeColAxisIndex.OptionsColumn.AllowEdit = false;
            this.treeColAxisIndex.OptionsColumn.ReadOnly = true;
            this.treeColAxisIndex.Visible = true;
            this.treeColAxisIndex.VisibleIndex = 0;
            // 
            // menuDataTree
            // 
            this.menuDataTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSetIdxAxis,
            this.menuSetValAxis});
            this.menuDataTree.Name = "menuDataTree";
            this.menuDataTree.Size = new System.Drawing.Size(137, 48);
            // 
            // menuSetIdxAxis
            // 
            this.menuSetIdxAxis.Name = "menuSetXAxis";
            this.menuSetIdxAxis.Size = new System.Drawing.Size(136, 22);
            this.menuSetIdxAxis.Text = "设为序号轴";
            this.menuSetIdxAxis.Click += new System.EventHandler(this.menuSetXAxis_Click);
            // 
            // menuSetValAxis
            // 
            this.menuSetValAxis.Name = "menuSetYAxis";
            this.menuSetValAxis.Size = new System.Drawing.Size(136, 22);
            this.menuSetValAxis.Text = "设为值轴";
            this.menuSetValAxis.Click += new System.EventHandler(this.menuSetYAxis_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.splitter});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(308, 645);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.treeAxisIndex;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(308, 489);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraTabAxis;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(308, 151);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitter
            // 
            this.splitter.AllowHotTrack = true;
            this.splitter.Location = new System.Drawing.Point(0, 151);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(308, 5);
            // 
            // ModSelAxisIdxVal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);
            this.Name = "ModSelAxisIdxVal";
            this.Size = new System.Drawing.Size(308, 645);
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabAxis)).EndInit();
            this.xtraTabAxis.ResumeLayout(false);
            this.xtraTabPageIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListIdxAxis)).EndInit();
            this.menuAxisIndex.ResumeLayout(false);
            this.xtraTabPageValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListValAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeAxisIndex)).EndInit();
            this.menuDataTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTreeList.TreeList treeAxisIndex;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraTab.XtraTabControl xtraTabAxis;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageIndex;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SplitterItem splitter;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColAxisIndex;
        private DevExpress.XtraTreeList.TreeList treeListIdxAxis;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColIdxTableAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColIdxItemAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColIdxTableName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColIdxItemName;
        private DevExpress.XtraTreeList.TreeList treeListValAxis;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColValTableAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColValTableName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColValItemAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColValItemName;
        private System.Windows.Forms.ContextMenuStrip menuAxisIndex;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripMenuItem menuClear;
        private System.Windows.Forms.ContextMenuStrip menuDataTree;
        private System.Windows.Forms.ToolStripMenuItem menuSetIdxAxis;
        private System.Windows.Forms.ToolStripMenuItem menuSetValAxis;
    }
}
