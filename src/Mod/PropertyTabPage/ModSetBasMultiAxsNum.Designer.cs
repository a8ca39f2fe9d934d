namespace TeldaRex.Mod.PropertyTabPage
{
    partial class ModSetBasMultiAxsNum
    {
        private DevExpress.XtraGrid.Columns.GridColumn gridColMajorCnt;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemCbxMajorCnt;

        private DevExpress.XtraLayout.LayoutControl layoutCtrlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GroupControl groupBaseInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.GroupControl groupAxisInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControl layoutCtrlBaseInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraGrid.GridControl gridCtrlAxis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAxis;
        private DevExpress.XtraEditors.CheckEdit chk6;
        private DevExpress.XtraEditors.CheckEdit chk5;
        private DevExpress.XtraEditors.CheckEdit chk4;
        private DevExpress.XtraEditors.CheckEdit chk3;
        private DevExpress.XtraEditors.CheckEdit chk2;
        private DevExpress.XtraEditors.CheckEdit chk1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.ComboBoxEdit cbx1;
        private DevExpress.XtraEditors.TextEdit txt1;
        private DevExpress.XtraEditors.CheckEdit chk8;
        private DevExpress.XtraEditors.CheckEdit chk7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColMinVal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColMaxVal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColIsLog;
        private DevExpress.XtraGrid.Columns.GridColumn gridColLogVal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColIsReverse;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTitle;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemChk;
        private DevExpress.XtraGrid.Columns.GridColumn gridColMinorCount;
        private DevExpress.XtraGrid.Columns.GridColumn gridColStep;
        private DevExpress.XtraGrid.Columns.GridColumn gridColRound;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemCbxMinorCnt;
        private DevExpress.XtraEditors.CheckEdit chk9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.ButtonEdit btnTitle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.ButtonEdit btnRangeInTitle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.ColorDialog colorDialog;
        private DevExpress.XtraEditors.ComboBoxEdit cbx2;
        private DevExpress.XtraLayout.LayoutControlItem layoutlItem28;
        private DevExpress.XtraEditors.ColorEdit clr1;
        private DevExpress.XtraLayout.LayoutControlItem layoutlItem30;
        private DevExpress.XtraEditors.ComboBoxEdit cbx3;
        private DevExpress.XtraEditors.ColorEdit clr2;
        private DevExpress.XtraLayout.LayoutControlItem layoutlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit cbxSetMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;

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
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions buttonFont = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModSetBasMultiAxsNum));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions buttonTitleColor = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions btnRangeInTitleFont = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions btnRangeInTitleColor = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.gridColMajorCnt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCbxMajorCnt = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColStep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutCtrlMain = new DevExpress.XtraLayout.LayoutControl();
            this.groupAxisInfo = new DevExpress.XtraEditors.GroupControl();
            this.gridCtrlAxis = new DevExpress.XtraGrid.GridControl();
            this.gridViewAxis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColMinVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColMaxVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColIsReverse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColIsLog = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColLogVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColMinorCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCbxMinorCnt = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColRound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBaseInfo = new DevExpress.XtraEditors.GroupControl();
            this.layoutCtrlBaseInfo = new DevExpress.XtraLayout.LayoutControl();
            this.cbxSetMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnTitle = new DevExpress.XtraEditors.ButtonEdit();
            this.chk9 = new DevExpress.XtraEditors.CheckEdit();
            this.cbx1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txt1 = new DevExpress.XtraEditors.TextEdit();
            this.chk8 = new DevExpress.XtraEditors.CheckEdit();
            this.chk7 = new DevExpress.XtraEditors.CheckEdit();
            this.chk6 = new DevExpress.XtraEditors.CheckEdit();
            this.chk5 = new DevExpress.XtraEditors.CheckEdit();
            this.chk4 = new DevExpress.XtraEditors.CheckEdit();
            this.chk3 = new DevExpress.XtraEditors.CheckEdit();
            this.chk2 = new DevExpress.XtraEditors.CheckEdit();
            this.chk1 = new DevExpress.XtraEditors.CheckEdit();
            this.btnRangeInTitle = new DevExpress.XtraEditors.ButtonEdit();
            this.cbx2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.clr1 = new DevExpress.XtraEditors.ColorEdit();
            this.cbx3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.clr2 = new DevExpress.XtraEditors.ColorEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCbxMajorCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlMain)).BeginInit();
            this.layoutCtrlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAxisInfo)).BeginInit();
            this.groupAxisInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCbxMinorCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBaseInfo)).BeginInit();
            this.groupBaseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlBaseInfo)).BeginInit();
            this.layoutCtrlBaseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSetMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRangeInTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clr1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clr2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColMajorCnt
            // 
            this.gridColMajorCnt.Caption = "主刻度数";
            this.gridColMajorCnt.ColumnEdit = this.repositoryItemCbxMajorCnt;
            this.gridColMajorCnt.FieldName = "MajorCnt";
            this.gridColMajorCnt.MaxWidth = 56;
            this.gridColMajorCnt.MinWidth = 56;
            this.gridColMajorCnt.Name = "gridColMajorCnt";
            this.gridColMajorCnt.Visible = true;
            this.gridColMajorCnt.VisibleIndex = 6;
            this.gridColMajorCnt.Width = 56;
            // 
            // repositoryItemCbxMajorCnt
            // 
            this.repositoryItemCbxMajorCnt.AutoHeight = false;
            this.repositoryItemCbxMajorCnt.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCbxMajorCnt.Items.AddRange(new object[] {
            "-1",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.repositoryItemCbxMajorCnt.Name = "repositoryItemCbxMajorCnt";
            this.repositoryItemCbxMajorCnt.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemCbxMajorCnt.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.repositoryItemCbxMajorCnt_CustomItemDisplayText);
            this.repositoryItemCbxMajorCnt.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemCbxMajorCnt_CustomDisplayText);
            // 
            // gridColStep
            // 
            this.gridColStep.Caption = "步长";
            this.gridColStep.FieldName = "MajorStep";
            this.gridColStep.MaxWidth = 42;
            this.gridColStep.MinWidth = 32;
            this.gridColStep.Name = "gridColStep";
            this.gridColStep.Visible = true;
            this.gridColStep.VisibleIndex = 8;
            this.gridColStep.Width = 32;
            // 
            // layoutCtrlMain
            // 
            this.layoutCtrlMain.Controls.Add(this.groupAxisInfo);
            this.layoutCtrlMain.Controls.Add(this.groupBaseInfo);
            this.layoutCtrlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutCtrlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutCtrlMain.Name = "layoutCtrlMain";
            this.layoutCtrlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1703, 535, 900, 800);
            this.layoutCtrlMain.Root = this.layoutControlGroup1;
            this.layoutCtrlMain.Size = new System.Drawing.Size(519, 538);
            this.layoutCtrlMain.TabIndex = 0;
            this.layoutCtrlMain.Text = "layoutControl1";
            // 
            // groupAxisInfo
            // 
            this.groupAxisInfo.Controls.Add(this.gridCtrlAxis);
            this.groupAxisInfo.Location = new System.Drawing.Point(12, 210);
            this.groupAxisInfo.Name = "groupAxisInfo";
            this.groupAxisInfo.Size = new System.Drawing.Size(495, 316);
            this.groupAxisInfo.TabIndex = 2;
            this.groupAxisInfo.Text = "坐标轴";
            // 
            // gridCtrlAxis
            // 
            this.gridCtrlAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrlAxis.Location = new System.Drawing.Point(2, 21);
            this.gridCtrlAxis.MainView = this.gridViewAxis;
            this.gridCtrlAxis.Name = "gridCtrlAxis";
            this.gridCtrlAxis.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemChk,
            this.repositoryItemCbxMajorCnt,
            this.repositoryItemCbxMinorCnt});
            this.gridCtrlAxis.Size = new System.Drawing.Size(491, 293);
            this.gridCtrlAxis.TabIndex = 0;
            this.gridCtrlAxis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAxis});
            // 
            // gridViewAxis
            // 
            this.gridViewAxis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColTitle,
            this.gridColMinVal,
            this.gridColMaxVal,
            this.gridColIsReverse,
            this.gridColIsLog,
            this.gridColLogVal,
            this.gridColMajorCnt,
            this.gridColMinorCount,
            this.gridColStep,
            this.gridColRound});
            gridFormatRule1.Column = this.gridColMajorCnt;
            gridFormatRule1.ColumnApplyTo = this.gridColStep;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.Silver;
            formatConditionRuleExpression1.Appearance.ForeColor = System.Drawing.Color.Silver;
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Appearance.Options.UseForeColor = true;
            formatConditionRuleExpression1.Expression = "[MajorCnt] <> -1";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridViewAxis.FormatRules.Add(gridFormatRule1);
            this.gridViewAxis.GridControl = this.gridCtrlAxis;
            this.gridViewAxis.Name = "gridViewAxis";
            this.gridViewAxis.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewAxis.OptionsCustomization.AllowFilter = false;
            this.gridViewAxis.OptionsCustomization.AllowGroup = false;
            this.gridViewAxis.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewAxis.OptionsMenu.EnableColumnMenu = false;
            this.gridViewAxis.OptionsView.ShowGroupPanel = false;
            this.gridViewAxis.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewAxis_CustomDrawCell);
            this.gridViewAxis.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewAxis_ValidatingEditor);
            // 
            // gridColTitle
            // 
            this.gridColTitle.Caption = "标题";
            this.gridColTitle.FieldName = "Title";
            this.gridColTitle.MinWidth = 60;
            this.gridColTitle.Name = "gridColTitle";
            this.gridColTitle.Visible = true;
            this.gridColTitle.VisibleIndex = 0;
            this.gridColTitle.Width = 71;
            // 
            // gridColMinVal
            // 
            this.gridColMinVal.Caption = "最小值";
            this.gridColMinVal.FieldName = "MinVal";
            this.gridColMinVal.MinWidth = 56;
            this.gridColMinVal.Name = "gridColMinVal";
            this.gridColMinVal.Visible = true;
            this.gridColMinVal.VisibleIndex = 1;
            this.gridColMinVal.Width = 71;
            // 
            // gridColMaxVal
            // 
            this.gridColMaxVal.Caption = "最大值";
            this.gridColMaxVal.FieldName = "MaxVal";
            this.gridColMaxVal.MinWidth = 56;
            this.gridColMaxVal.Name = "gridColMaxVal";
            this.gridColMaxVal.Visible = true;
            this.gridColMaxVal.VisibleIndex = 2;
            this.gridColMaxVal.Width = 71;
            // 
            // gridColIsReverse
            // 
            this.gridColIsReverse.Caption = "倒置";
            this.gridColIsReverse.ColumnEdit = this.repositoryItemChk;
            this.gridColIsReverse.FieldName = "IsReverse";
            this.gridColIsReverse.MaxWidth = 32;
            this.gridColIsReverse.MinWidth = 32;
            this.gridColIsReverse.Name = "gridColIsReverse";
            this.gridColIsReverse.Visible = true;
            this.gridColIsReverse.VisibleIndex = 3;
            this.gridColIsReverse.Width = 32;
            // 
            // repositoryItemChk
            // 
            this.repositoryItemChk.AutoHeight = false;
            this.repositoryItemChk.Name = "repositoryItemChk";
            // 
            // gridColIsLog
            // 
            this.gridColIsLog.Caption = "对数";
            this.gridColIsLog.ColumnEdit = this.repositoryItemChk;
            this.gridColIsLog.FieldName = "IsLog";
            this.gridColIsLog.MaxWidth = 32;
            this.gridColIsLog.MinWidth = 32;
            this.gridColIsLog.Name = "gridColIsLog";
            this.gridColIsLog.Visible = true;
            this.gridColIsLog.VisibleIndex = 4;
            this.gridColIsLog.Width = 32;
            // 
            // gridColLogVal
            // 
            this.gridColLogVal.Caption = "底数";
            this.gridColLogVal.FieldName = "LogVal";
            this.gridColLogVal.MaxWidth = 32;
            this.gridColLogVal.MinWidth = 32;
            this.gridColLogVal.Name = "gridColLogVal";
            this.gridColLogVal.Visible = true;
            this.gridColLogVal.VisibleIndex = 5;
            this.gridColLogVal.Width = 32;
            // 
            // gridColMinorCount
            // 
            this.gridColMinorCount.Caption = "次刻度数";
            this.gridColMinorCount.ColumnEdit = this.repositoryItemCbxMinorCnt;
            this.gridColMinorCount.FieldName = "MinorCnt";
            this.gridColMinorCount.MaxWidth = 56;
            this.gridColMinorCount.MinWidth = 56;
            this.gridColMinorCount.Name = "gridColMinorCount";
            this.gridColMinorCount.Visible = true;
            this.gridColMinorCount.VisibleIndex = 7;
            this.gridColMinorCount.Width = 56;
            // 
            // repositoryItemCbxMinorCnt
            // 
            this.repositoryItemCbxMinorCnt.AutoHeight = false;
            this.repositoryItemCbxMinorCnt.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCbxMinorCnt.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.repositoryItemCbxMinorCnt.Name = "repositoryItemCbxMinorCnt";
            this.repositoryItemCbxMinorCnt.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColRound
            // 
            this.gridColRound.Caption = "位数";
            this.gridColRound.FieldName = "Round";
            this.gridColRound.MaxWidth = 32;
            this.gridColRound.MinWidth = 32;
            this.gridColRound.Name = "gridColRound";
            this.gridColRound.Visible = true;
            this.gridColRound.VisibleIndex = 9;
            this.gridColRound.Width = 32;
            // 
            // groupBaseInfo
            // 
            this.groupBaseInfo.Controls.Add(this.layoutCtrlBaseInfo);
            this.groupBaseInfo.Location = new System.Drawing.Point(12, 12);
            this.groupBaseInfo.Name = "groupBaseInfo";
            this.groupBaseInfo.Size = new System.Drawing.Size(495, 194);
            this.groupBaseInfo.TabIndex = 0;
            this.groupBaseInfo.Text = "基础信息";
            // 
            // layoutCtrlBaseInfo
            // 
            this.layoutCtrlBaseInfo.Controls.Add(this.cbxSetMode);
            this.layoutCtrlBaseInfo.Controls.Add(this.btnTitle);
            this.layoutCtrlBaseInfo.Controls.Add(this.chk9);
            this.layoutCtrlBaseInfo.Controls.Add(this.cbx1);
            this.layoutCtrlBaseInfo.Controls.Add(this.txt1);
            this.layoutCtrlBaseInfo.Controls.Add(this.chk8);
            this.layoutCtrlBaseInfo.Controls.Add(this.chk7);
            this.layoutCtrlBaseInfo.Controls.Add(this.chk6);
            this.layoutCtrlBaseInfo.Controls.Add(this.chk5);
            this.layoutCtrlBaseInfo.Controls.Add(this.chk4);
            this.layoutCtrlBaseInfo.Controls.Add(this.chk3);
            this.layoutCtrlBaseInfo.Controls.Add(this.chk2);
            this.layoutCtrlBaseInfo.Controls.Add(this.chk1);
            this.layoutCtrlBaseInfo.Controls.Add(this.btnRangeInTitle);
            this.layoutCtrlBaseInfo.Controls.Add(this.cbx2);
            this.layoutCtrlBaseInfo.Controls.Add(this.clr1);
            this.layoutCtrlBaseInfo.Controls.Add(this.cbx3);
            this.layoutCtrlBaseInfo.Controls.Add(this.clr2);
            this.layoutCtrlBaseInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutCtrlBaseInfo.Location = new System.Drawing.Point(2, 21);
            this.layoutCtrlBaseInfo.Name = "layoutCtrlBaseInfo";
            this.layoutCtrlBaseInfo.Root = this.layoutControlGroup2;
            this.layoutCtrlBaseInfo.Size = new System.Drawing.Size(491, 171);
            this.layoutCtrlBaseInfo.TabIndex = 0;
            this.layoutCtrlBaseInfo.Text = "layoutControl2";
            // 
            // cbxSetMode
            // 
            this.cbxSetMode.Location = new System.Drawing.Point(314, 35);
            this.cbxSetMode.Name = "cbxSetMode";
            this.cbxSetMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxSetMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxSetMode.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbxSetMode_Properties_CustomItemDisplayText);
            this.cbxSetMode.Size = new System.Drawing.Size(165, 20);
            this.cbxSetMode.StyleController = this.layoutCtrlBaseInfo;
            this.cbxSetMode.TabIndex = 24;
            this.cbxSetMode.SelectedIndexChanged += new System.EventHandler(this.cbxSetMode_SelectedIndexChanged);
            this.cbxSetMode.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbxSetMode_CustomDisplayText);
            // 
            // btnTitle
            // 
            this.btnTitle.Location = new System.Drawing.Point(314, 59);
            this.btnTitle.Name = "btnTitle";
            buttonFont.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            buttonTitleColor.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.btnTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, buttonFont, DevExpress.Utils.KeyShortcut.Empty, "", "Font"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, buttonTitleColor, DevExpress.Utils.KeyShortcut.Empty, "", "Color")});
            this.btnTitle.Size = new System.Drawing.Size(165, 22);
            this.btnTitle.StyleController = this.layoutCtrlBaseInfo;
            this.btnTitle.TabIndex = 23;
            this.btnTitle.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Font_ButtonClick);
            // 
            // chk9
            // 
            this.chk9.Location = new System.Drawing.Point(169, 12);
            this.chk9.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.chk9.Name = "chk9";
            this.chk9.Properties.Caption = "轴范围";
            this.chk9.Size = new System.Drawing.Size(78, 19);
            this.chk9.StyleController = this.layoutCtrlBaseInfo;
            this.chk9.TabIndex = 22;
            // 
            // cbx1
            // 
            this.cbx1.Location = new System.Drawing.Point(75, 83);
            this.cbx1.Name = "cbx1";
            this.cbx1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx1.Properties.Items.AddRange(new object[] {
            "折线",
            "圆"});
            this.cbx1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx1.Size = new System.Drawing.Size(172, 20);
            this.cbx1.StyleController = this.layoutCtrlBaseInfo;
            this.cbx1.TabIndex = 21;
            // 
            // txt1
            // 
            this.txt1.Location = new System.Drawing.Point(75, 59);
            this.txt1.Name = "txt1";
            this.txt1.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.textEdit1_Properties_Validating);
            this.txt1.Size = new System.Drawing.Size(172, 20);
            this.txt1.StyleController = this.layoutCtrlBaseInfo;
            this.txt1.TabIndex = 20;
            // 
            // chk8
            // 
            this.chk8.Location = new System.Drawing.Point(169, 35);
            this.chk8.Name = "chk8";
            this.chk8.Properties.Caption = "顺时针";
            this.chk8.Size = new System.Drawing.Size(78, 19);
            this.chk8.StyleController = this.layoutCtrlBaseInfo;
            this.chk8.TabIndex = 18;
            // 
            // chk7
            // 
            this.chk7.Location = new System.Drawing.Point(91, 35);
            this.chk7.Name = "chk7";
            this.chk7.Properties.Caption = "次网格";
            this.chk7.Size = new System.Drawing.Size(74, 19);
            this.chk7.StyleController = this.layoutCtrlBaseInfo;
            this.chk7.TabIndex = 17;
            // 
            // chk6
            // 
            this.chk6.Location = new System.Drawing.Point(12, 35);
            this.chk6.Name = "chk6";
            this.chk6.Properties.Caption = "主网格";
            this.chk6.Size = new System.Drawing.Size(75, 19);
            this.chk6.StyleController = this.layoutCtrlBaseInfo;
            this.chk6.TabIndex = 16;
            // 
            // chk5
            // 
            this.chk5.Location = new System.Drawing.Point(408, 12);
            this.chk5.Name = "chk5";
            this.chk5.Properties.Caption = "标注";
            this.chk5.Size = new System.Drawing.Size(71, 19);
            this.chk5.StyleController = this.layoutCtrlBaseInfo;
            this.chk5.TabIndex = 15;
            // 
            // chk4
            // 
            this.chk4.Location = new System.Drawing.Point(330, 12);
            this.chk4.Name = "chk4";
            this.chk4.Properties.Caption = "次刻度";
            this.chk4.Size = new System.Drawing.Size(74, 19);
            this.chk4.StyleController = this.layoutCtrlBaseInfo;
            this.chk4.TabIndex = 14;
            // 
            // chk3
            // 
            this.chk3.Location = new System.Drawing.Point(251, 12);
            this.chk3.Name = "chk3";
            this.chk3.Properties.Caption = "主刻度";
            this.chk3.Size = new System.Drawing.Size(75, 19);
            this.chk3.StyleController = this.layoutCtrlBaseInfo;
            this.chk3.TabIndex = 13;
            // 
            // chk2
            // 
            this.chk2.Location = new System.Drawing.Point(91, 12);
            this.chk2.Name = "chk2";
            this.chk2.Properties.Caption = "单位";
            this.chk2.Size = new System.Drawing.Size(74, 19);
            this.chk2.StyleController = this.layoutCtrlBaseInfo;
            this.chk2.TabIndex = 12;
            // 
            // chk1
            // 
            this.chk1.Location = new System.Drawing.Point(12, 12);
            this.chk1.Name = "chk1";
            this.chk1.Properties.Caption = "标题";
            this.chk1.Size = new System.Drawing.Size(75, 19);
            this.chk1.StyleController = this.layoutCtrlBaseInfo;
            this.chk1.TabIndex = 11;
            // 
            // btnRangeInTitle
            // 
            this.btnRangeInTitle.Location = new System.Drawing.Point(314, 85);
            this.btnRangeInTitle.Name = "btnRangeInTitle";
            btnRangeInTitleFont.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            btnRangeInTitleColor.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions4.Image")));
            this.btnRangeInTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, btnRangeInTitleFont, DevExpress.Utils.KeyShortcut.Empty, "", "Font"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, btnRangeInTitleColor, DevExpress.Utils.KeyShortcut.Empty, "", "Color")});
            this.btnRangeInTitle.Size = new System.Drawing.Size(165, 22);
            this.btnRangeInTitle.StyleController = this.layoutCtrlBaseInfo;
            this.btnRangeInTitle.TabIndex = 23;
            this.btnRangeInTitle.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Font_ButtonClick);
            // 
            // cbx2
            // 
            this.cbx2.Location = new System.Drawing.Point(75, 111);
            this.cbx2.Name = "cbx2";
            this.cbx2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cbx2.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbx2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx2.Size = new System.Drawing.Size(172, 20);
            this.cbx2.StyleController = this.layoutCtrlBaseInfo;
            this.cbx2.TabIndex = 4;
            // 
            // clr1
            // 
            this.clr1.EditValue = System.Drawing.Color.Empty;
            this.clr1.Location = new System.Drawing.Point(314, 111);
            this.clr1.Name = "clr1";
            this.clr1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clr1.Size = new System.Drawing.Size(165, 20);
            this.clr1.StyleController = this.layoutCtrlBaseInfo;
            this.clr1.TabIndex = 6;
            // 
            // cbx3
            // 
            this.cbx3.Location = new System.Drawing.Point(75, 135);
            this.cbx3.Name = "cbx3";
            this.cbx3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbx3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cbx3.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbx3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbx3.Size = new System.Drawing.Size(172, 20);
            this.cbx3.StyleController = this.layoutCtrlBaseInfo;
            this.cbx3.TabIndex = 4;
            // 
            // clr2
            // 
            this.clr2.EditValue = System.Drawing.Color.Empty;
            this.clr2.Location = new System.Drawing.Point(314, 135);
            this.clr2.Name = "clr2";
            this.clr2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clr2.Size = new System.Drawing.Size(165, 20);
            this.clr2.StyleController = this.layoutCtrlBaseInfo;
            this.clr2.TabIndex = 6;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem8,
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlItem15,
            this.layoutlItem28,
            this.layoutlItem30,
            this.layoutlItem1,
            this.layoutlItem2,
            this.layoutControlItem16,
            this.layoutControlItem10,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem13,
            this.layoutControlItem14});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(491, 171);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chk1;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(79, 23);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.chk2;
            this.layoutControlItem8.Location = new System.Drawing.Point(79, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(78, 23);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.chk3;
            this.layoutControlItem7.Location = new System.Drawing.Point(239, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(79, 23);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.chk4;
            this.layoutControlItem6.Location = new System.Drawing.Point(318, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(78, 23);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.chk5;
            this.layoutControlItem5.Location = new System.Drawing.Point(396, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(75, 23);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.txt1;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem12.Text = "偏转角度";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.chk9;
            this.layoutControlItem11.Location = new System.Drawing.Point(157, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(82, 23);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.btnRangeInTitle;
            this.layoutControlItem15.CustomizationFormText = "标题";
            this.layoutControlItem15.Location = new System.Drawing.Point(239, 73);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(232, 26);
            this.layoutControlItem15.Text = "轴范围";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutlItem28
            // 
            this.layoutlItem28.Control = this.cbx2;
            this.layoutlItem28.CustomizationFormText = "线宽";
            this.layoutlItem28.Location = new System.Drawing.Point(0, 99);
            this.layoutlItem28.Name = "layoutlItem28";
            this.layoutlItem28.Size = new System.Drawing.Size(239, 24);
            this.layoutlItem28.Text = "网格线宽";
            this.layoutlItem28.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutlItem30
            // 
            this.layoutlItem30.Control = this.clr1;
            this.layoutlItem30.CustomizationFormText = "颜色";
            this.layoutlItem30.Location = new System.Drawing.Point(239, 99);
            this.layoutlItem30.Name = "layoutlItem30";
            this.layoutlItem30.Size = new System.Drawing.Size(232, 24);
            this.layoutlItem30.Text = "网格线颜色";
            this.layoutlItem30.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutlItem1
            // 
            this.layoutlItem1.Control = this.cbx3;
            this.layoutlItem1.CustomizationFormText = "线宽";
            this.layoutlItem1.Location = new System.Drawing.Point(0, 123);
            this.layoutlItem1.Name = "layoutlItem1";
            this.layoutlItem1.Size = new System.Drawing.Size(239, 28);
            this.layoutlItem1.Text = "边框线宽";
            this.layoutlItem1.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutlItem2
            // 
            this.layoutlItem2.Control = this.clr2;
            this.layoutlItem2.CustomizationFormText = "颜色";
            this.layoutlItem2.Location = new System.Drawing.Point(239, 123);
            this.layoutlItem2.Name = "layoutlItem2";
            this.layoutlItem2.Size = new System.Drawing.Size(232, 28);
            this.layoutlItem2.Text = "边框线颜色";
            this.layoutlItem2.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.cbxSetMode;
            this.layoutControlItem16.Location = new System.Drawing.Point(239, 23);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(232, 24);
            this.layoutControlItem16.Text = "模式";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.chk8;
            this.layoutControlItem10.Location = new System.Drawing.Point(157, 23);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(82, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chk7;
            this.layoutControlItem3.Location = new System.Drawing.Point(79, 23);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(78, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chk6;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(79, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.cbx1;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(239, 28);
            this.layoutControlItem13.Text = "网格样式";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.btnTitle;
            this.layoutControlItem14.Location = new System.Drawing.Point(239, 47);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(232, 26);
            this.layoutControlItem14.Text = "标题";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(519, 538);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.groupBaseInfo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(499, 198);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.groupAxisInfo;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 198);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(499, 320);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // ModSetBasMultiAxsNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutCtrlMain);
            this.Name = "ModSetBasMultiAxsNum";
            this.Size = new System.Drawing.Size(519, 538);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCbxMajorCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlMain)).EndInit();
            this.layoutCtrlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAxisInfo)).EndInit();
            this.groupAxisInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCbxMinorCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBaseInfo)).EndInit();
            this.groupBaseInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlBaseInfo)).EndInit();
            this.layoutCtrlBaseInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxSetMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRangeInTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clr1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clr2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
