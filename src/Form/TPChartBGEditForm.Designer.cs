namespace TeldaRex.Form
{
    partial class TPChartBGEditForm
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.groupBackground = new DevExpress.XtraEditors.GroupControl();
            this.groupParam = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabPixarMode = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageReserval = new DevExpress.XtraTab.XtraTabPage();
            this.gridCtrlMain = new DevExpress.XtraGrid.GridControl();
            this.bandedGridViewMain = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBandConclusion = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColConclusion = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandC1C2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColC1C2MinVal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCbxMinVal = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bandedGridColC1C2MaxVal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCbxMaxVal = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridBandC1C3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColC1C3MinVal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColC1C3MaxVal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandC1C4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColC1C4MinVal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColC1C4MaxVal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandC1C5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColC1C5MinVal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColC1C5MaxVal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandC1C6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColC1C6MinVal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColC1C6MaxVal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.xtraTabPageFlair = new DevExpress.XtraTab.XtraTabPage();
            this.btnSure = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpace1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupParam)).BeginInit();
            this.groupParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabPixarMode)).BeginInit();
            this.xtraTabPixarMode.SuspendLayout();
            this.xtraTabPageReserval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCbxMinVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCbxMaxVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpace1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.groupBackground);
            this.layoutControl1.Controls.Add(this.groupParam);
            this.layoutControl1.Controls.Add(this.btnSure);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(867, 313, 450, 400);
            this.layoutControl1.Root = this.layoutMain;
            this.layoutControl1.Size = new System.Drawing.Size(1053, 727);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // groupBackground
            // 
            this.groupBackground.Location = new System.Drawing.Point(12, 208);
            this.groupBackground.Name = "groupBackground";
            this.groupBackground.Size = new System.Drawing.Size(1029, 470);
            this.groupBackground.TabIndex = 1;
            this.groupBackground.Text = "图版背景";
            // 
            // groupParam
            // 
            this.groupParam.Controls.Add(this.xtraTabPixarMode);
            this.groupParam.Location = new System.Drawing.Point(12, 12);
            this.groupParam.MinimumSize = new System.Drawing.Size(0, 182);
            this.groupParam.Name = "groupParam";
            this.groupParam.Size = new System.Drawing.Size(1029, 182);
            this.groupParam.TabIndex = 0;
            this.groupParam.Text = "参数";
            // 
            // xtraTabPixarMode
            // 
            this.xtraTabPixarMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabPixarMode.Location = new System.Drawing.Point(2, 21);
            this.xtraTabPixarMode.Name = "xtraTabPixarMode";
            this.xtraTabPixarMode.SelectedTabPage = this.xtraTabPageReserval;
            this.xtraTabPixarMode.Size = new System.Drawing.Size(1025, 159);
            this.xtraTabPixarMode.TabIndex = 0;
            this.xtraTabPixarMode.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageReserval,
            this.xtraTabPageFlair});
            this.xtraTabPixarMode.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabPixarMode_SelectedPageChanging);
            // 
            // xtraTabPageReserval
            // 
            this.xtraTabPageReserval.Controls.Add(this.gridCtrlMain);
            this.xtraTabPageReserval.Name = "xtraTabPageReserval";
            this.xtraTabPageReserval.Size = new System.Drawing.Size(1019, 130);
            this.xtraTabPageReserval.Text = "Reserval模式";
            // 
            // gridCtrlMain
            // 
            this.gridCtrlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrlMain.Location = new System.Drawing.Point(0, 0);
            this.gridCtrlMain.MainView = this.bandedGridViewMain;
            this.gridCtrlMain.Name = "gridCtrlMain";
            this.gridCtrlMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCbxMinVal,
            this.repositoryItemCbxMaxVal});
            this.gridCtrlMain.Size = new System.Drawing.Size(1019, 130);
            this.gridCtrlMain.TabIndex = 7;
            this.gridCtrlMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridViewMain});
            // 
            // bandedGridViewMain
            // 
            this.bandedGridViewMain.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandConclusion,
            this.gridBandC1C2,
            this.gridBandC1C3,
            this.gridBandC1C4,
            this.gridBandC1C5,
            this.gridBandC1C6});
            this.bandedGridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColConclusion,
            this.bandedGridColC1C2MinVal,
            this.bandedGridColC1C2MaxVal,
            this.bandedGridColC1C3MinVal,
            this.bandedGridColC1C3MaxVal,
            this.bandedGridColC1C4MinVal,
            this.bandedGridColC1C4MaxVal,
            this.bandedGridColC1C5MinVal,
            this.bandedGridColC1C5MaxVal,
            this.bandedGridColC1C6MinVal,
            this.bandedGridColC1C6MaxVal});
            this.bandedGridViewMain.GridControl = this.gridCtrlMain;
            this.bandedGridViewMain.Name = "bandedGridViewMain";
            this.bandedGridViewMain.OptionsView.ShowGroupPanel = false;
            this.bandedGridViewMain.RowHeight = 40;
            this.bandedGridViewMain.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridViewMain_CellValueChanged);
            // 
            // gridBandConclusion
            // 
            this.gridBandConclusion.Columns.Add(this.bandedGridColConclusion);
            this.gridBandConclusion.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridBandConclusion.Name = "gridBandConclusion";
            this.gridBandConclusion.OptionsBand.AllowMove = false;
            this.gridBandConclusion.OptionsBand.FixedWidth = true;
            this.gridBandConclusion.VisibleIndex = 0;
            this.gridBandConclusion.Width = 98;
            // 
            // bandedGridColConclusion
            // 
            this.bandedGridColConclusion.Caption = "解释结论";
            this.bandedGridColConclusion.FieldName = "Conclusion";
            this.bandedGridColConclusion.Name = "bandedGridColConclusion";
            this.bandedGridColConclusion.OptionsColumn.AllowEdit = false;
            this.bandedGridColConclusion.OptionsColumn.ReadOnly = true;
            this.bandedGridColConclusion.Visible = true;
            this.bandedGridColConclusion.Width = 98;
            // 
            // gridBandC1C2
            // 
            this.gridBandC1C2.Caption = "C1/C2";
            this.gridBandC1C2.Columns.Add(this.bandedGridColC1C2MinVal);
            this.gridBandC1C2.Columns.Add(this.bandedGridColC1C2MaxVal);
            this.gridBandC1C2.Name = "gridBandC1C2";
            this.gridBandC1C2.OptionsBand.AllowMove = false;
            this.gridBandC1C2.VisibleIndex = 1;
            this.gridBandC1C2.Width = 221;
            // 
            // bandedGridColC1C2MinVal
            // 
            this.bandedGridColC1C2MinVal.Caption = "下限";
            this.bandedGridColC1C2MinVal.ColumnEdit = this.repositoryItemCbxMinVal;
            this.bandedGridColC1C2MinVal.FieldName = "C1C2MinValue";
            this.bandedGridColC1C2MinVal.Name = "bandedGridColC1C2MinVal";
            this.bandedGridColC1C2MinVal.Visible = true;
            this.bandedGridColC1C2MinVal.Width = 107;
            // 
            // repositoryItemCbxMinVal
            // 
            this.repositoryItemCbxMinVal.AutoHeight = false;
            this.repositoryItemCbxMinVal.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCbxMinVal.Name = "repositoryItemCbxMinVal";
            // 
            // bandedGridColC1C2MaxVal
            // 
            this.bandedGridColC1C2MaxVal.Caption = "上限";
            this.bandedGridColC1C2MaxVal.ColumnEdit = this.repositoryItemCbxMaxVal;
            this.bandedGridColC1C2MaxVal.FieldName = "C1C2MaxValue";
            this.bandedGridColC1C2MaxVal.Name = "bandedGridColC1C2MaxVal";
            this.bandedGridColC1C2MaxVal.Visible = true;
            this.bandedGridColC1C2MaxVal.Width = 114;
            // 
            // repositoryItemCbxMaxVal
            // 
            this.repositoryItemCbxMaxVal.AutoHeight = false;
            this.repositoryItemCbxMaxVal.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCbxMaxVal.Name = "repositoryItemCbxMaxVal";
            // 
            // gridBandC1C3
            // 
            this.gridBandC1C3.Caption = "C1/C3";
            this.gridBandC1C3.Columns.Add(this.bandedGridColC1C3MinVal);
            this.gridBandC1C3.Columns.Add(this.bandedGridColC1C3MaxVal);
            this.gridBandC1C3.Name = "gridBandC1C3";
            this.gridBandC1C3.OptionsBand.AllowMove = false;
            this.gridBandC1C3.VisibleIndex = 2;
            this.gridBandC1C3.Width = 221;
            // 
            // bandedGridColC1C3MinVal
            // 
            this.bandedGridColC1C3MinVal.Caption = "下限";
            this.bandedGridColC1C3MinVal.ColumnEdit = this.repositoryItemCbxMinVal;
            this.bandedGridColC1C3MinVal.FieldName = "C1C3MinValue";
            this.bandedGridColC1C3MinVal.Name = "bandedGridColC1C3MinVal";
            this.bandedGridColC1C3MinVal.Visible = true;
            this.bandedGridColC1C3MinVal.Width = 107;
            // 
            // bandedGridColC1C3MaxVal
            // 
            this.bandedGridColC1C3MaxVal.Caption = "上限";
            this.bandedGridColC1C3MaxVal.ColumnEdit = this.repositoryItemCbxMaxVal;
            this.bandedGridColC1C3MaxVal.FieldName = "C1C3MaxValue";
            this.bandedGridColC1C3MaxVal.Name = "bandedGridColC1C3MaxVal";
            this.bandedGridColC1C3MaxVal.Visible = true;
            this.bandedGridColC1C3MaxVal.Width = 114;
            // 
            // gridBandC1C4
            // 
            this.gridBandC1C4.Caption = "C1/C4";
            this.gridBandC1C4.Columns.Add(this.bandedGridColC1C4MinVal);
            this.gridBandC1C4.Columns.Add(this.bandedGridColC1C4MaxVal);
            this.gridBandC1C4.Name = "gridBandC1C4";
            this.gridBandC1C4.OptionsBand.AllowMove = false;
            this.gridBandC1C4.VisibleIndex = 3;
            this.gridBandC1C4.Width = 221;
            // 
            // bandedGridColC1C4MinVal
            // 
            this.bandedGridColC1C4MinVal.Caption = "下限";
            this.bandedGridColC1C4MinVal.ColumnEdit = this.repositoryItemCbxMinVal;
            this.bandedGridColC1C4MinVal.FieldName = "C1C4MinValue";
            this.bandedGridColC1C4MinVal.Name = "bandedGridColC1C4MinVal";
            this.bandedGridColC1C4MinVal.Visible = true;
            this.bandedGridColC1C4MinVal.Width = 107;
            // 
            // bandedGridColC1C4MaxVal
            // 
            this.bandedGridColC1C4MaxVal.Caption = "上限";
            this.bandedGridColC1C4MaxVal.ColumnEdit = this.repositoryItemCbxMaxVal;
            this.bandedGridColC1C4MaxVal.FieldName = "C1C4MaxValue";
            this.bandedGridColC1C4MaxVal.Name = "bandedGridColC1C4MaxVal";
            this.bandedGridColC1C4MaxVal.Visible = true;
            this.bandedGridColC1C4MaxVal.Width = 114;
            // 
            // gridBandC1C5
            // 
            this.gridBandC1C5.Caption = "C1/C5";
            this.gridBandC1C5.Columns.Add(this.bandedGridColC1C5MinVal);
            this.gridBandC1C5.Columns.Add(this.bandedGridColC1C5MaxVal);
            this.gridBandC1C5.Name = "gridBandC1C5";
            this.gridBandC1C5.OptionsBand.AllowMove = false;
            this.gridBandC1C5.VisibleIndex = 4;
            this.gridBandC1C5.Width = 238;
            // 
            // bandedGridColC1C5MinVal
            // 
            this.bandedGridColC1C5MinVal.Caption = "下限";
            this.bandedGridColC1C5MinVal.ColumnEdit = this.repositoryItemCbxMinVal;
            this.bandedGridColC1C5MinVal.FieldName = "C1C5MinValue";
            this.bandedGridColC1C5MinVal.Name = "bandedGridColC1C5MinVal";
            this.bandedGridColC1C5MinVal.Visible = true;
            this.bandedGridColC1C5MinVal.Width = 114;
            // 
            // bandedGridColC1C5MaxVal
            // 
            this.bandedGridColC1C5MaxVal.Caption = "上限";
            this.bandedGridColC1C5MaxVal.ColumnEdit = this.repositoryItemCbxMaxVal;
            this.bandedGridColC1C5MaxVal.FieldName = "C1C5MaxValue";
            this.bandedGridColC1C5MaxVal.Name = "bandedGridColC1C5MaxVal";
            this.bandedGridColC1C5MaxVal.Visible = true;
            this.bandedGridColC1C5MaxVal.Width = 124;
            // 
            // gridBandC1C6
            // 
            this.gridBandC1C6.Caption = "C1/C6+";
            this.gridBandC1C6.Columns.Add(this.bandedGridColC1C6MinVal);
            this.gridBandC1C6.Columns.Add(this.bandedGridColC1C6MaxVal);
            this.gridBandC1C6.Name = "gridBandC1C6";
            this.gridBandC1C6.Visible = false;
            this.gridBandC1C6.VisibleIndex = -1;
            this.gridBandC1C6.Width = 150;
            // 
            // bandedGridColC1C6MinVal
            // 
            this.bandedGridColC1C6MinVal.Caption = "下限";
            this.bandedGridColC1C6MinVal.ColumnEdit = this.repositoryItemCbxMinVal;
            this.bandedGridColC1C6MinVal.FieldName = "C1C6MinValue";
            this.bandedGridColC1C6MinVal.Name = "bandedGridColC1C6MinVal";
            this.bandedGridColC1C6MinVal.Visible = true;
            // 
            // bandedGridColC1C6MaxVal
            // 
            this.bandedGridColC1C6MaxVal.Caption = "上限";
            this.bandedGridColC1C6MaxVal.ColumnEdit = this.repositoryItemCbxMaxVal;
            this.bandedGridColC1C6MaxVal.FieldName = "C1C6MaxValue";
            this.bandedGridColC1C6MaxVal.Name = "bandedGridColC1C6MaxVal";
            this.bandedGridColC1C6MaxVal.Visible = true;
            // 
            // xtraTabPageFlair
            // 
            this.xtraTabPageFlair.Name = "xtraTabPageFlair";
            this.xtraTabPageFlair.Size = new System.Drawing.Size(1019, 130);
            this.xtraTabPageFlair.Text = "Flair模式";
            // 
            // btnSure
            // 
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSure.Location = new System.Drawing.Point(895, 692);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(66, 23);
            this.btnSure.StyleController = this.layoutControl1;
            this.btnSure.TabIndex = 2;
            this.btnSure.Text = "确定(&O)";
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(975, 692);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 23);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // layoutMain
            // 
            this.layoutMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutMain.GroupBordersVisible = false;
            this.layoutMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpace1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem1});
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Name = "Root";
            this.layoutMain.Size = new System.Drawing.Size(1053, 727);
            this.layoutMain.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.groupParam;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1033, 186);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpace1
            // 
            this.emptySpace1.AllowHotTrack = false;
            this.emptySpace1.Location = new System.Drawing.Point(0, 186);
            this.emptySpace1.Name = "emptySpace1";
            this.emptySpace1.Size = new System.Drawing.Size(1033, 10);
            this.emptySpace1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.groupBackground;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 196);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1033, 474);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnSure;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem3.Location = new System.Drawing.Point(883, 680);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(70, 27);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(70, 27);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(70, 27);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem1";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnCancel;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem4.Location = new System.Drawing.Point(963, 680);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(70, 27);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(70, 27);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(70, 27);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem2";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem2.Location = new System.Drawing.Point(953, 680);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(10, 27);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 27);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 27);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem1";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 680);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(883, 27);
            this.emptySpaceItem3.Text = "emptySpaceItem2";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 670);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1033, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // TPChartBGEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1053, 727);
            this.Controls.Add(this.layoutControl1);
            this.Name = "TPChartBGEditForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "皮克斯勒背景设置";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupParam)).EndInit();
            this.groupParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabPixarMode)).EndInit();
            this.xtraTabPixarMode.ResumeLayout(false);
            this.xtraTabPageReserval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCbxMinVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCbxMaxVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpace1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutMain;
        private DevExpress.XtraEditors.GroupControl groupBackground;
        private DevExpress.XtraEditors.GroupControl groupParam;
        private DevExpress.XtraEditors.SimpleButton btnSure;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraTab.XtraTabControl xtraTabPixarMode;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageReserval;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFlair;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpace1;
        private DevExpress.XtraGrid.GridControl gridCtrlMain;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridViewMain;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColConclusion;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColC1C2MinVal;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemCbxMinVal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColC1C2MaxVal;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemCbxMaxVal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColC1C3MinVal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColC1C3MaxVal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColC1C4MinVal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColC1C4MaxVal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColC1C5MinVal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColC1C5MaxVal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColC1C6MinVal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColC1C6MaxVal;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandConclusion;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandC1C2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandC1C3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandC1C4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandC1C5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandC1C6;
    }
}
