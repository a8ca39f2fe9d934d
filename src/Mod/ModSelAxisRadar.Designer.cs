namespace TeldaRex.Mod
{
    partial class ModSelAxisRadar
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
            this.components = new System.ComponentModel.Container();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.treeListAttachAxis = new DevExpress.XtraTreeList.TreeList();
            this.treeListColTableAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColItemAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColMin = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColMax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuAxisIndex = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.treeAxisIndex = new DevExpress.XtraTreeList.TreeList();
            this.treeColAxisIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitter = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeListColYTableAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColYTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColYItemAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColYItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repRangeValue = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAttachAxis)).BeginInit();
            this.menuAxisIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeAxisIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRangeValue)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutMain
            // 
            this.layoutMain.Controls.Add(this.treeListAttachAxis);
			this.layoutMain.Controls.Add(this.treeAxisIndex);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.Root = this.layoutControlGroup1;
            this.layoutMain.Size = new System.Drawing.Size(308, 645);
            this.layoutMain.TabIndex = 0;
            this.layoutMain.Text = "layoutControl1";
            // 
            // treeListAttachAxis
            // 
            this.treeListAttachAxis.AllowDrop = true;
            this.treeListAttachAxis.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListAttachAxis.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColTableAlias, this.treeListColTableName, this.treeListColItemAlias, this.treeListColItemName, this.treeListColMin, this.treeListColMax });
            this.treeListAttachAxis.ContextMenuStrip = this.menuAxisIndex;
            this.treeListAttachAxis.Location = new System.Drawing.Point(2, 2);
            this.treeListAttachAxis.Name = "treeListAttachAxis";
            this.treeListAttachAxis.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Multiple;
            this.treeListAttachAxis.OptionsMenu.EnableColumnMenu = false;
            this.treeListAttachAxis.OptionsView.ShowRoot = false;
            this.treeListAttachAxis.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repRangeValue });
            this.treeListAttachAxis.Size = new System.Drawing.Size(304, 268);
            this.treeListAttachAxis.TabIndex = 0;
            this.treeListAttachAxis.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.treeListAttachAxis_ValidatingEditor);
            this.treeListAttachAxis.BeforeDropNode += new DevExpress.XtraTreeList.BeforeDropNodeEventHandler(this.treeListXAxis_BeforeDropNode);
            this.treeListAttachAxis.AfterDropNode += new DevExpress.XtraTreeList.AfterDropNodeEventHandler(this.treeListAttachAxis_AfterDropNode);
            this.treeListAttachAxis.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListXAxis_CellValueChanged);
            this.treeListAttachAxis.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListXAxis_DragDrop);
            this.treeListAttachAxis.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeListXAxis_DragEnter);
            this.treeListAttachAxis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListXAxis_MouseDown);
            // 
            // treeListColTableAlias
            // 
            this.treeListColTableAlias.Caption = "表名";
            this.treeListColTableAlias.FieldName = "TableAlias";
            this.treeListColTableAlias.Name = "treeListColTableAlias";
            this.treeListColTableAlias.OptionsColumn.AllowEdit = false;
            this.treeListColTableAlias.OptionsColumn.ReadOnly = true;
            this.treeListColTableAlias.Visible = true;
            this.treeListColTableAlias.VisibleIndex = 0;
            this.treeListColTableAlias.Width = 97;
            // 
            // treeListColTableName
            // 
            this.treeListColTableName.Caption = "表名称";
            this.treeListColTableName.FieldName = "TableName";
            this.treeListColTableName.Name = "treeListColTableName";
            // 
            // treeListColItemAlias
            // 
            this.treeListColItemAlias.Caption = "绑定源";
            this.treeListColItemAlias.FieldName = "NameAlias";
            this.treeListColItemAlias.Name = "treeListColItemAlias";
            this.treeListColItemAlias.OptionsColumn.AllowEdit = false;
            this.treeListColItemAlias.OptionsColumn.ReadOnly = true;
            this.treeListColItemAlias.Visible = true;
            this.treeListColItemAlias.VisibleIndex = 1;
            this.treeListColItemAlias.Width = 67;
            // 
            // treeListColItemName
            // 
            this.treeListColItemName.Caption = "绑定源名称";
            this.treeListColItemName.FieldName = "Name";
            this.treeListColItemName.Name = "treeListColItemName";
            // 
            // treeListColMin
            // 
            this.treeListColMin.Caption = "最小值";
            this.treeListColMin.ColumnEdit = this.repRangeValue;
            this.treeListColMin.FieldName = "MinValue";
            this.treeListColMin.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColMin.Name = "treeListColMin";
            this.treeListColMin.Visible = true;
            this.treeListColMin.VisibleIndex = 2;
            this.treeListColMin.Width = 61;
            // 
            // treeListColMax
            // 
            this.treeListColMax.Caption = "最大值";
            this.treeListColMax.ColumnEdit = this.repRangeValue;
            this.treeListColMax.FieldName = "MaxValue";
            this.treeListColMax.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColMax.Name = "treeListColMax";
            this.treeListColMax.Visible = true;
            this.treeListColMax.VisibleIndex = 3;
            this.treeListColMax.Width = 61;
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
            // treeAxisIndex
            // 
            this.treeAxisIndex.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColAxisIndex});
            this.treeAxisIndex.Location = new System.Drawing.Point(2, 279);
            this.treeAxisIndex.Name = "treeAxisIndex";
            this.treeAxisIndex.OptionsCustomization.AllowColumnMoving = false;
            this.treeAxisIndex.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeAxisIndex.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Multiple;
            this.treeAxisIndex.OptionsMenu.EnableColumnMenu = false;
            this.treeAxisIndex.OptionsMenu.EnableFooterMenu = false;
            this.treeAxisIndex.OptionsView.ShowRoot = false;
            this.treeAxisIndex.Size = new System.Drawing.Size(304, 364);
            this.treeAxisIndex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeAxisIndex_MouseDown);
            this.treeAxisIndex.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeAxisIndex_BeforeDragNode);
            this.treeAxisIndex.BeforeDropNode += new DevExpress.XtraTreeList.BeforeDropNodeEventHandler(this.treeAxisIndex_BeforeDropNode);
            this.treeAxisIndex.TabIndex = 5;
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
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.splitter,
            this.layoutControlItem3
            });
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(308, 645);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.treeAxisIndex;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 277);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(308, 368);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitter
            // 
            this.splitter.AllowHotTrack = true;
            this.splitter.Location = new System.Drawing.Point(0, 272);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(308, 5);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.treeListAttachAxis;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(308, 272);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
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
            // repRangeValue
            // 
            this.repRangeValue.AutoHeight = false;
            this.repRangeValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repRangeValue.Name = "repRangeValue";
            this.repRangeValue.Validating += new System.ComponentModel.CancelEventHandler(this.repRangeValue_Validating);
            // 
            // ModSelAxisRadar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);           
            this.Name = "ModSelAxisRadar";
            this.Size = new System.Drawing.Size(308, 645);
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListAttachAxis)).EndInit();
            this.menuAxisIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeAxisIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRangeValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTreeList.TreeList treeAxisIndex;      
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitter;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeColAxisIndex;
        private System.Windows.Forms.ContextMenuStrip menuAxisIndex;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripMenuItem menuClear;
        private DevExpress.XtraTreeList.TreeList treeListAttachAxis;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColTableAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColTableName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColItemAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColItemName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYTableAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYTableName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYItemAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYItemName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColMin;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColMax;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repRangeValue;
	}
}
