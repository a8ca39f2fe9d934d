namespace TeldaRex.Mod
{
    partial class ModSelAxisXY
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabAxis = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageX = new DevExpress.XtraTab.XtraTabPage();
            this.treeListXAxis = new DevExpress.XtraTreeList.TreeList();
            this.treeListColXTableAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColXTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColXItemAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColXItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuAxisIndex = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.xtraTabPageY = new DevExpress.XtraTab.XtraTabPage();
            this.treeListYAxis = new DevExpress.XtraTreeList.TreeList();
            this.treeListColYTableAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColYTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColYItemAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColYItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeAxisIndex = new DevExpress.XtraTreeList.TreeList();
            this.treeColAxisIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuDataTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSetXAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetYAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitter = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabAxis)).BeginInit();
            this.xtraTabAxis.SuspendLayout();
            this.xtraTabPageX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListXAxis)).BeginInit();
            this.menuAxisIndex.SuspendLayout();
            this.xtraTabPageY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListYAxis)).BeginInit();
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
            this.xtraTabAxis.SelectedTabPage = this.xtraTabPageX;
            this.xtraTabAxis.Size = new System.Drawing.Size(304, 147);
            this.xtraTabAxis.TabIndex = 6;
            this.xtraTabAxis.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageX,
            this.xtraTabPageY});
            // 
            // xtraTabPageX
            // 
            this.xtraTabPageX.Controls.Add(this.treeListXAxis);
            this.xtraTabPageX.Name = "xtraTabPageX";
            this.xtraTabPageX.Size = new System.Drawing.Size(298, 118);
            this.xtraTabPageX.Text = "X轴信息";
            // 
            // treeListXAxis
            // 
            this.treeListXAxis.AllowDrop = true;
            this.treeListXAxis.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColXTableAlias,
            this.treeListColXTableName,
            this.treeListColXItemAlias,
            this.treeListColXItemName});
            this.treeListXAxis.ContextMenuStrip = this.menuAxisIndex;
            this.treeListXAxis.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListXAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListXAxis.Location = new System.Drawing.Point(0, 0);
            this.treeListXAxis.Name = "treeListXAxis";
            this.treeListXAxis.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeListXAxis.OptionsMenu.EnableColumnMenu = false;
            this.treeListXAxis.OptionsView.ShowRoot = false;
            this.treeListXAxis.Size = new System.Drawing.Size(298, 118);
            this.treeListXAxis.TabIndex = 0;
            this.treeListXAxis.BeforeDropNode += new DevExpress.XtraTreeList.BeforeDropNodeEventHandler(this.treeListXAxis_BeforeDropNode);
            this.treeListXAxis.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListXAxis_DragDrop);
            this.treeListXAxis.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeListXAxis_DragEnter);
            this.treeListXAxis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListXAxis_MouseDown);
            // 
            // treeListColXTableAlias
            // 
            this.treeListColXTableAlias.Caption = "表名";
            this.treeListColXTableAlias.FieldName = "TableAlias";
            this.treeListColXTableAlias.Name = "treeListColXTableAlias";
            this.treeListColXTableAlias.OptionsColumn.AllowEdit = false;
            this.treeListColXTableAlias.OptionsColumn.ReadOnly = true;
            this.treeListColXTableAlias.Visible = true;
            this.treeListColXTableAlias.VisibleIndex = 0;
            this.treeListColXTableAlias.Width = 181;
            // 
            // treeListColXTableName
            // 
            this.treeListColXTableName.Caption = "表名称";
            this.treeListColXTableName.FieldName = "TableName";
            this.treeListColXTableName.Name = "treeListColXTableName";
            // 
            // treeListColXItemAlias
            // 
            this.treeListColXItemAlias.Caption = "绑定源";
            this.treeListColXItemAlias.FieldName = "ItemNameAlias";
            this.treeListColXItemAlias.Name = "treeListColXItemAlias";
            this.treeListColXItemAlias.OptionsColumn.AllowEdit = false;
            this.treeListColXItemAlias.OptionsColumn.ReadOnly = true;
            this.treeListColXItemAlias.Visible = true;
            this.treeListColXItemAlias.VisibleIndex = 1;
            this.treeListColXItemAlias.Width = 99;
            // 
            // treeListColXItemName
            // 
            this.treeListColXItemName.Caption = "绑定源名称";
            this.treeListColXItemName.FieldName = "ItemName";
            this.treeListColXItemName.Name = "treeListColXItemName";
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
            // xtraTabPageY
            // 
            this.xtraTabPageY.Controls.Add(this.treeListYAxis);
            this.xtraTabPageY.Name = "xtraTabPageY";
            this.xtraTabPageY.Size = new System.Drawing.Size(298, 118);
            this.xtraTabPageY.Text = "Y轴信息";
            // 
            // treeListYAxis
            // 
            this.treeListYAxis.AllowDrop = true;
            this.treeListYAxis.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColYTableAlias,
            this.treeListColYTableName,
            this.treeListColYItemAlias,
            this.treeListColYItemName});
            this.treeListYAxis.ContextMenuStrip = this.menuAxisIndex;
            this.treeListYAxis.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListYAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListYAxis.Location = new System.Drawing.Point(0, 0);
            this.treeListYAxis.Name = "treeListYAxis";
            this.treeListYAxis.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeListYAxis.OptionsMenu.EnableColumnMenu = false;
            this.treeListYAxis.OptionsView.ShowRoot = false;
            this.treeListYAxis.Size = new System.Drawing.Size(298, 118);
            this.treeListYAxis.TabIndex = 1;
            this.treeListYAxis.BeforeDropNode += new DevExpress.XtraTreeList.BeforeDropNodeEventHandler(this.treeListYAxis_BeforeDropNode);
            this.treeListYAxis.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListYAxis_DragDrop);
            this.treeListYAxis.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeListYAxis_DragEnter);
            this.treeListYAxis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListYAxis_MouseDown);
            // 
            // treeListColYTableAlias
            // 
            this.treeListColYTableAlias.Caption = "表名";
            this.treeListColYTableAlias.FieldName = "TableAlias";
            this.treeListColYTableAlias.Name = "treeListColYTableAlias";
            this.treeListColYTableAlias.OptionsColumn.AllowEdit = false;
            this.treeListColYTableAlias.OptionsColumn.ReadOnly = true;
            this.treeListColYTableAlias.Visible = true;
            this.treeListColYTableAlias.VisibleIndex = 0;
            this.treeListColYTableAlias.Width = 181;
            // 
            // treeListColYTableName
            // 
            this.treeListColYTableName.Caption = "表名称";
            this.treeListColYTableName.FieldName = "TableName";
            this.treeListColYTableName.Name = "treeListColYTableName";
            // 
            // treeListColYItemAlias
            // 
            this.treeListColYItemAlias.Caption = "绑定源";
            this.treeListColYItemAlias.FieldName = "ItemNameAlias";
            this.treeListColYItemAlias.Name = "treeListColYItemAlias";
            this.treeListColYItemAlias.OptionsColumn.AllowEdit = false;
            this.treeListColYItemAlias.OptionsColumn.ReadOnly = true;
            this.treeListColYItemAlias.Visible = true;
            this.treeListColYItemAlias.VisibleIndex = 1;
            this.treeListColYItemAlias.Width = 99;
            // 
            // treeListColYItemName
            // 
            this.treeListColYItemName.Caption = "绑定源名称";
            this.treeListColYItemName.FieldName = "ItemName";
            this.treeListColYItemName.Name = "treeListColYItemName";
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
            this.menuSetXAxis,
            this.menuSetYAxis});
            this.menuDataTree.Name = "menuDataTree";
            this.menuDataTree.Size = new System.Drawing.Size(121, 48);
            // 
            // menuSetXAxis
            // 
            this.menuSetXAxis.Name = "menuSetXAxis";
            this.menuSetXAxis.Size = new System.Drawing.Size(120, 22);
            this.menuSetXAxis.Text = "设为X轴";
            this.menuSetXAxis.Click += new System.EventHandler(this.menuSetXAxis_Click);
            // 
            // menuSetYAxis
            // 
            this.menuSetYAxis.Name = "menuSetYAxis";
            this.menuSetYAxis.Size = new System.Drawing.Size(120, 22);
            this.menuSetYAxis.Text = "设为Y轴";
            this.menuSetYAxis.Click += new System.EventHandler(this.menuSetYAxis_Click);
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
            // ModSelAxisXY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);
            this.Name = "ModSelXYAxis";
            this.Size = new System.Drawing.Size(308, 645);
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabAxis)).EndInit();
            this.xtraTabAxis.ResumeLayout(false);
            this.xtraTabPageX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListXAxis)).EndInit();
            this.menuAxisIndex.ResumeLayout(false);
            this.xtraTabPageY.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListYAxis)).EndInit();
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
        private DevExpress.XtraTab.XtraTabPage xtraTabPageX;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageY;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SplitterItem splitter;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColAxisIndex;
        private DevExpress.XtraTreeList.TreeList treeListXAxis;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColXTableAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColXItemAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColXTableName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColXItemName;
        private DevExpress.XtraTreeList.TreeList treeListYAxis;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYTableAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYTableName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYItemAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYItemName;
        private System.Windows.Forms.ContextMenuStrip menuAxisIndex;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripMenuItem menuClear;
        private System.Windows.Forms.ContextMenuStrip menuDataTree;
        private System.Windows.Forms.ToolStripMenuItem menuSetXAxis;
        private System.Windows.Forms.ToolStripMenuItem menuSetYAxis;
    }
}
