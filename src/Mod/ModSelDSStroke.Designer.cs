namespace TeldaRex.Mod
{
    partial class ModSelDSStroke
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
            this.panelMonitor = new DevExpress.XtraEditors.PanelControl();
            this.layoutStrokeInfo = new DevExpress.XtraLayout.LayoutControl();
            this.cbxColumnStroke = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxTableStroke = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnDraw = new DevExpress.XtraEditors.SimpleButton();
            this.txtStrokeCount = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterControl = new DevExpress.XtraEditors.SplitterControl();
            this.ucSelXYAxis = new TeldaRex.Mod.ModSelAxisTime();
            this.chkListWell = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.xtraTabDS = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageDS = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageStartTime = new DevExpress.XtraTab.XtraTabPage();
            this.layoutTime = new DevExpress.XtraLayout.LayoutControl();
            this.panelMethodDetail = new DevExpress.XtraEditors.GroupControl();
            this.btnAutoCal = new DevExpress.XtraEditors.SimpleButton();
            this.cbxMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridCtrlStartTime = new DevExpress.XtraGrid.GridControl();
            this.gridViewStartTime = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDtStartTime = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColDel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelMonitor)).BeginInit();
            this.panelMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutStrokeInfo)).BeginInit();
            this.layoutStrokeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxColumnStroke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTableStroke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStrokeCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListWell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabDS)).BeginInit();
            this.xtraTabDS.SuspendLayout();
            this.xtraTabPageDS.SuspendLayout();
            this.xtraTabPageStartTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTime)).BeginInit();
            this.layoutTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMethodDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDtStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDtStartTime.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMonitor
            // 
            this.panelMonitor.Controls.Add(this.layoutStrokeInfo);
            this.panelMonitor.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMonitor.Location = new System.Drawing.Point(0, 0);
            this.panelMonitor.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.panelMonitor.Name = "panelMonitor";
            this.panelMonitor.Size = new System.Drawing.Size(266, 89);
            this.panelMonitor.TabIndex = 12;
            // 
            // layoutStrokeInfo
            // 
            this.layoutStrokeInfo.Controls.Add(this.cbxColumnStroke);
            this.layoutStrokeInfo.Controls.Add(this.cbxTableStroke);
            this.layoutStrokeInfo.Controls.Add(this.btnDraw);
            this.layoutStrokeInfo.Controls.Add(this.txtStrokeCount);
            this.layoutStrokeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutStrokeInfo.Location = new System.Drawing.Point(2, 2);
            this.layoutStrokeInfo.Name = "layoutStrokeInfo";
            this.layoutStrokeInfo.Root = this.layoutControlGroup2;
            this.layoutStrokeInfo.Size = new System.Drawing.Size(262, 85);
            this.layoutStrokeInfo.TabIndex = 5;
            this.layoutStrokeInfo.Text = "layoutControl1";
            // 
            // cbxColumnStroke
            // 
            this.cbxColumnStroke.Location = new System.Drawing.Point(70, 57);
            this.cbxColumnStroke.Name = "cbxColumnStroke";
            this.cbxColumnStroke.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxColumnStroke.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxColumnStroke.Size = new System.Drawing.Size(185, 20);
            this.cbxColumnStroke.StyleController = this.layoutStrokeInfo;
            this.cbxColumnStroke.TabIndex = 6;
            this.cbxColumnStroke.SelectedIndexChanged += new System.EventHandler(this.cbxColumnStroke_SelectedIndexChanged);
            // 
            // cbxTableStroke
            // 
            this.cbxTableStroke.Location = new System.Drawing.Point(70, 33);
            this.cbxTableStroke.Name = "cbxTableStroke";
            this.cbxTableStroke.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxTableStroke.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxTableStroke.Size = new System.Drawing.Size(185, 20);
            this.cbxTableStroke.StyleController = this.layoutStrokeInfo;
            this.cbxTableStroke.TabIndex = 5;
            this.cbxTableStroke.SelectedIndexChanged += new System.EventHandler(this.cbxTableStroke_SelectedIndexChanged);
            // 
            // btnDraw
            // 
            this.btnDraw.Location = new System.Drawing.Point(190, 7);
            this.btnDraw.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btnDraw.Name = "btnDraw";
            this.btnDraw.Size = new System.Drawing.Size(65, 22);
            this.btnDraw.StyleController = this.layoutStrokeInfo;
            this.btnDraw.TabIndex = 3;
            this.btnDraw.Text = "绘制";
            this.btnDraw.Click += new System.EventHandler(this.btnDraw_Click);
            // 
            // txtStrokeCount
            // 
            this.txtStrokeCount.EditValue = "5000";
            this.txtStrokeCount.Location = new System.Drawing.Point(70, 7);
            this.txtStrokeCount.Name = "txtStrokeCount";
            this.txtStrokeCount.Properties.Mask.EditMask = "[0-9]*";
            this.txtStrokeCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStrokeCount.Size = new System.Drawing.Size(116, 20);
            this.txtStrokeCount.StyleController = this.layoutStrokeInfo;
            this.txtStrokeCount.TabIndex = 4;
            this.txtStrokeCount.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.txtStrokeCount_InvalidValue);
            this.txtStrokeCount.EditValueChanged += new System.EventHandler(this.txtStrokeCount_EditValueChanged);
            this.txtStrokeCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtStrokeCount_Validating);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.Size = new System.Drawing.Size(262, 85);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtStrokeCount;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(183, 26);
            this.layoutControlItem5.Text = "冲量范围：";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnDraw;
            this.layoutControlItem6.Location = new System.Drawing.Point(183, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(69, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cbxTableStroke;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(252, 24);
            this.layoutControlItem7.Text = "冲量表名：";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cbxColumnStroke;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(252, 25);
            this.layoutControlItem8.Text = "冲量字段：";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(60, 14);
            // 
            // splitterControl
            // 
            this.splitterControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl.Location = new System.Drawing.Point(0, 157);
            this.splitterControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.splitterControl.Name = "splitterControl";
            this.splitterControl.Size = new System.Drawing.Size(260, 5);
            this.splitterControl.TabIndex = 14;
            this.splitterControl.TabStop = false;
            // 
            // ucSelXYAxis
            // 
            this.ucSelXYAxis.AttachUnit = null;
            this.ucSelXYAxis.AxisMaxCnt = 0;
            this.ucSelXYAxis.DataProxy = null;
            this.ucSelXYAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSelXYAxis.Location = new System.Drawing.Point(0, 162);
            this.ucSelXYAxis.Name = "ucSelXYAxis";
            this.ucSelXYAxis.Size = new System.Drawing.Size(260, 364);
            this.ucSelXYAxis.TabIndex = 15;
            // 
            // chkListWell
            // 
            this.chkListWell.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkListWell.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkListWell.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkListWell.Location = new System.Drawing.Point(0, 0);
            this.chkListWell.Name = "chkListWell";
            this.chkListWell.Size = new System.Drawing.Size(260, 157);
            this.chkListWell.TabIndex = 19;
            this.chkListWell.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.chkListWell_ItemChecking);
            this.chkListWell.SelectedIndexChanged += new System.EventHandler(this.chkListWell_SelectedIndexChanged);
            this.chkListWell.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.chkListWell_CustomItemDisplayText);
            // 
            // xtraTabDS
            // 
            this.xtraTabDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabDS.Location = new System.Drawing.Point(0, 89);
            this.xtraTabDS.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.xtraTabDS.Name = "xtraTabDS";
            this.xtraTabDS.SelectedTabPage = this.xtraTabPageDS;
            this.xtraTabDS.Size = new System.Drawing.Size(266, 555);
            this.xtraTabDS.TabIndex = 20;
            this.xtraTabDS.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageDS,
            this.xtraTabPageStartTime});
            // 
            // xtraTabPageDS
            // 
            this.xtraTabPageDS.Controls.Add(this.ucSelXYAxis);
            this.xtraTabPageDS.Controls.Add(this.splitterControl);
            this.xtraTabPageDS.Controls.Add(this.chkListWell);
            this.xtraTabPageDS.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.xtraTabPageDS.Name = "xtraTabPageDS";
            this.xtraTabPageDS.Size = new System.Drawing.Size(260, 526);
            this.xtraTabPageDS.Text = "数据源";
            // 
            // xtraTabPageStartTime
            // 
            this.xtraTabPageStartTime.Controls.Add(this.layoutTime);
            this.xtraTabPageStartTime.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.xtraTabPageStartTime.Name = "xtraTabPageStartTime";
            this.xtraTabPageStartTime.Size = new System.Drawing.Size(260, 526);
            this.xtraTabPageStartTime.Text = "开始时间";
            // 
            // layoutTime
            // 
            this.layoutTime.Controls.Add(this.panelMethodDetail);
            this.layoutTime.Controls.Add(this.btnAutoCal);
            this.layoutTime.Controls.Add(this.cbxMethod);
            this.layoutTime.Controls.Add(this.gridCtrlStartTime);
            this.layoutTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutTime.Location = new System.Drawing.Point(0, 0);
            this.layoutTime.Name = "layoutTime";
            this.layoutTime.Root = this.layoutControlGroup1;
            this.layoutTime.Size = new System.Drawing.Size(260, 526);
            this.layoutTime.TabIndex = 2;
            this.layoutTime.Text = "layoutControl1";
            // 
            // panelMethodDetail
            // 
            this.panelMethodDetail.Location = new System.Drawing.Point(5, 31);
            this.panelMethodDetail.Name = "panelMethodDetail";
            this.panelMethodDetail.Size = new System.Drawing.Size(250, 105);
            this.panelMethodDetail.TabIndex = 6;
            this.panelMethodDetail.Text = "参数：";
            // 
            // btnAutoCal
            // 
            this.btnAutoCal.Location = new System.Drawing.Point(187, 5);
            this.btnAutoCal.Name = "btnAutoCal";
            this.btnAutoCal.Size = new System.Drawing.Size(68, 22);
            this.btnAutoCal.StyleController = this.layoutTime;
            this.btnAutoCal.TabIndex = 5;
            this.btnAutoCal.Text = "自动提取";
            this.btnAutoCal.Click += new System.EventHandler(this.btnAutoCal_Click);
            // 
            // cbxMethod
            // 
            this.cbxMethod.Location = new System.Drawing.Point(56, 5);
            this.cbxMethod.Name = "cbxMethod";
            this.cbxMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxMethod.Size = new System.Drawing.Size(127, 20);
            this.cbxMethod.StyleController = this.layoutTime;
            this.cbxMethod.TabIndex = 4;
            this.cbxMethod.SelectedIndexChanged += new System.EventHandler(this.cbxMethod_SelectedIndexChanged);
            // 
            // gridCtrlStartTime
            // 
            this.gridCtrlStartTime.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.gridCtrlStartTime.Location = new System.Drawing.Point(5, 140);
            this.gridCtrlStartTime.MainView = this.gridViewStartTime;
            this.gridCtrlStartTime.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.gridCtrlStartTime.Name = "gridCtrlStartTime";
            this.gridCtrlStartTime.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditDelete,
            this.repositoryItemDtStartTime});
            this.gridCtrlStartTime.Size = new System.Drawing.Size(250, 381);
            this.gridCtrlStartTime.TabIndex = 1;
            this.gridCtrlStartTime.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewStartTime});
            // 
            // gridViewStartTime
            // 
            this.gridViewStartTime.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColStartTime,
            this.gridColDel});
            this.gridViewStartTime.GridControl = this.gridCtrlStartTime;
            this.gridViewStartTime.Name = "gridViewStartTime";
            this.gridViewStartTime.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewStartTime.OptionsCustomization.AllowFilter = false;
            this.gridViewStartTime.OptionsCustomization.AllowGroup = false;
            this.gridViewStartTime.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewStartTime.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewStartTime.OptionsView.ShowGroupPanel = false;
            this.gridViewStartTime.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridViewStartTime_InitNewRow);
            this.gridViewStartTime.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewStartTime_CellValueChanged);
            // 
            // gridColStartTime
            // 
            this.gridColStartTime.Caption = "开始时间";
            this.gridColStartTime.ColumnEdit = this.repositoryItemDtStartTime;
            this.gridColStartTime.FieldName = "StartTime";
            this.gridColStartTime.Name = "gridColStartTime";
            this.gridColStartTime.Visible = true;
            this.gridColStartTime.VisibleIndex = 0;
            this.gridColStartTime.Width = 362;
            // 
            // repositoryItemDtStartTime
            // 
            this.repositoryItemDtStartTime.AutoHeight = false;
            this.repositoryItemDtStartTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDtStartTime.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemDtStartTime.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDtStartTime.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.TouchUI;
            this.repositoryItemDtStartTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.repositoryItemDtStartTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDtStartTime.Name = "repositoryItemDtStartTime";
            this.repositoryItemDtStartTime.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemDtStartTime.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDtStartTime.EditValueChanged += new System.EventHandler(this.repositoryItemDtStartTime_EditValueChanged);
            // 
            // gridColDel
            // 
            this.gridColDel.Caption = "删除";
            this.gridColDel.ColumnEdit = this.repositoryItemButtonEditDelete;
            this.gridColDel.Name = "gridColDel";
            this.gridColDel.Visible = true;
            this.gridColDel.VisibleIndex = 1;
            this.gridColDel.Width = 86;
            // 
            // repositoryItemButtonEditDelete
            // 
            this.repositoryItemButtonEditDelete.AutoHeight = false;
            this.repositoryItemButtonEditDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemButtonEditDelete.Name = "repositoryItemButtonEditDelete";
            this.repositoryItemButtonEditDelete.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEditDelete.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditDelete_ButtonClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(260, 526);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridCtrlStartTime;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 135);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(254, 385);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cbxMethod;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(182, 26);
            this.layoutControlItem2.Text = "   方法：";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnAutoCal;
            this.layoutControlItem3.Location = new System.Drawing.Point(182, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(72, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelMethodDetail;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(254, 109);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // ModSelDSStroke
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabDS);
            this.Controls.Add(this.panelMonitor);
            this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Name = "ModSelDSStroke";
            this.Size = new System.Drawing.Size(266, 644);
            ((System.ComponentModel.ISupportInitialize)(this.panelMonitor)).EndInit();
            this.panelMonitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutStrokeInfo)).EndInit();
            this.layoutStrokeInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxColumnStroke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTableStroke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStrokeCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListWell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabDS)).EndInit();
            this.xtraTabDS.ResumeLayout(false);
            this.xtraTabPageDS.ResumeLayout(false);
            this.xtraTabPageStartTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutTime)).EndInit();
            this.layoutTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMethodDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDtStartTime.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDtStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelMonitor;
        private DevExpress.XtraEditors.SplitterControl splitterControl;
        private ModSelAxisTime ucSelXYAxis;
        private DevExpress.XtraEditors.CheckedListBoxControl chkListWell;
        private DevExpress.XtraEditors.SimpleButton btnDraw;
        private DevExpress.XtraTab.XtraTabControl xtraTabDS;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDS;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageStartTime;
        private DevExpress.XtraGrid.GridControl gridCtrlStartTime;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStartTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColStartTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColDel;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDtStartTime;
        private DevExpress.XtraLayout.LayoutControl layoutTime;
        private DevExpress.XtraEditors.SimpleButton btnAutoCal;
        private DevExpress.XtraEditors.ComboBoxEdit cbxMethod;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.GroupControl panelMethodDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit txtStrokeCount;
        private DevExpress.XtraLayout.LayoutControl layoutStrokeInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit cbxColumnStroke;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTableStroke;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    }
}
