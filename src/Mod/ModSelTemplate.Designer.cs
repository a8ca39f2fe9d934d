namespace TeldaRex.Mod
{
    partial class ModSelTemplate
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelActive = new DevExpress.XtraEditors.LabelControl();
            this.treeTemplate = new DevExpress.XtraTreeList.TreeList();
            this.treeColName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuTemplate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuApply = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.panelNew = new DevExpress.XtraEditors.PanelControl();
            this.textName = new DevExpress.XtraEditors.TextEdit();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeTemplate)).BeginInit();
            this.menuTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelNew)).BeginInit();
            this.panelNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelActive
            // 
            this.labelActive.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelActive.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelActive.Location = new System.Drawing.Point(0, 0);
            this.labelActive.Name = "labelActive";
            this.labelActive.Padding = new System.Windows.Forms.Padding(4);
            this.labelActive.Size = new System.Drawing.Size(266, 24);
            this.labelActive.TabIndex = 0;
            this.labelActive.Text = "当前模板：";
            // 
            // treeTemplate
            // 
            this.treeTemplate.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColName});
            this.treeTemplate.ContextMenuStrip = this.menuTemplate;
            this.treeTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeTemplate.Location = new System.Drawing.Point(0, 24);
            this.treeTemplate.Name = "treeTemplate";
            this.treeTemplate.OptionsCustomization.AllowColumnMoving = false;
            this.treeTemplate.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeTemplate.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeTemplate.OptionsMenu.EnableColumnMenu = false;
            this.treeTemplate.OptionsMenu.EnableFooterMenu = false;
            this.treeTemplate.Size = new System.Drawing.Size(266, 584);
            this.treeTemplate.TabIndex = 1;
            this.treeTemplate.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeTemplate_BeforeDragNode);
            this.treeTemplate.BeforeDropNode += new DevExpress.XtraTreeList.BeforeDropNodeEventHandler(this.treeTemplate_BeforeDropNode);
            this.treeTemplate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeTemplate_MouseDown);
            this.treeTemplate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeTemplate_MouseDoubleClick);
            // 
            // treeColName
            // 
            this.treeColName.Caption = "模板";
            this.treeColName.FieldName = "TemplateName";
            this.treeColName.Name = "treeColName";
            this.treeColName.OptionsColumn.AllowEdit = false;
            this.treeColName.OptionsColumn.ReadOnly = true;
            this.treeColName.Visible = true;
            this.treeColName.VisibleIndex = 0;
            // 
            // menuTemplate
            // 
            this.menuTemplate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuApply,
            this.menuRefresh});
            this.menuTemplate.Name = "menuTemplate";
            this.menuTemplate.Size = new System.Drawing.Size(125, 48);
            // 
            // menuApply
            // 
            this.menuApply.Name = "menuApply";
            this.menuApply.Size = new System.Drawing.Size(124, 22);
            this.menuApply.Text = "应用模板";
            this.menuApply.Click += new System.EventHandler(this.menuApply_Click);
            // 
            // menuRefresh
            // 
            this.menuRefresh.Name = "menuRefresh";
            this.menuRefresh.Size = new System.Drawing.Size(124, 22);
            this.menuRefresh.Text = "刷新";
            this.menuRefresh.Click += new System.EventHandler(this.menuRefresh_Click);
            // 
            // panelNew
            // 
            this.panelNew.Controls.Add(this.textName);
            this.panelNew.Controls.Add(this.btnNew);
            this.panelNew.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNew.Location = new System.Drawing.Point(0, 608);
            this.panelNew.Name = "panelNew";
            this.panelNew.Size = new System.Drawing.Size(266, 36);
            this.panelNew.TabIndex = 2;
            // 
            // textName
            // 
            this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textName.Location = new System.Drawing.Point(6, 8);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(162, 20);
            this.textName.TabIndex = 0;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Location = new System.Drawing.Point(174, 7);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(86, 22);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "新建模板";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // ModSelTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeTemplate);
            this.Controls.Add(this.panelNew);
            this.Controls.Add(this.labelActive);
            this.Name = "ModSelTemplate";
            this.Size = new System.Drawing.Size(266, 644);
            ((System.ComponentModel.ISupportInitialize)(this.treeTemplate)).EndInit();
            this.menuTemplate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelNew)).EndInit();
            this.panelNew.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelActive;
        private DevExpress.XtraTreeList.TreeList treeTemplate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColName;
        private System.Windows.Forms.ContextMenuStrip menuTemplate;
        private System.Windows.Forms.ToolStripMenuItem menuApply;
        private System.Windows.Forms.ToolStripMenuItem menuRefresh;
        private DevExpress.XtraEditors.PanelControl panelNew;
        private DevExpress.XtraEditors.TextEdit textName;
        private DevExpress.XtraEditors.SimpleButton btnNew;
    }
}
