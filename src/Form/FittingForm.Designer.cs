namespace TeldaRex.Form
{
    partial class FittingForm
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
            this.topPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.groupFittingDataSouce = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridFitting = new DevExpress.XtraGrid.GridControl();
            this.gridViewFitting = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.seriesName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.comBoxDataSourceChose = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupFittingParam = new DevExpress.XtraEditors.GroupControl();
            this.checkXOnY = new DevExpress.XtraEditors.CheckEdit();
            this.checkYOnX = new DevExpress.XtraEditors.CheckEdit();
            this.groupFittingType = new DevExpress.XtraEditors.GroupControl();
            this.comBoxRegressionType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupFittingRange = new DevExpress.XtraEditors.GroupControl();
            this.checkSetRange = new DevExpress.XtraEditors.CheckEdit();
            this.checkAllScreen = new DevExpress.XtraEditors.CheckEdit();
            this.checkAutoSet = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditMin = new DevExpress.XtraEditors.TextEdit();
            this.textEditMax = new DevExpress.XtraEditors.TextEdit();
            this.groupFittingName = new DevExpress.XtraEditors.GroupControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.bottomPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.btnCancle = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.topPanelControl)).BeginInit();
            this.topPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupFittingDataSouce)).BeginInit();
            this.groupFittingDataSouce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFitting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFitting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comBoxDataSourceChose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFittingParam)).BeginInit();
            this.groupFittingParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkXOnY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkYOnX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFittingType)).BeginInit();
            this.groupFittingType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comBoxRegressionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFittingRange)).BeginInit();
            this.groupFittingRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkSetRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAllScreen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFittingName)).BeginInit();
            this.groupFittingName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanelControl)).BeginInit();
            this.bottomPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanelControl
            // 
            this.topPanelControl.Controls.Add(this.groupFittingDataSouce);
            this.topPanelControl.Controls.Add(this.groupFittingParam);
            this.topPanelControl.Controls.Add(this.groupFittingType);
            this.topPanelControl.Controls.Add(this.groupFittingRange);
            this.topPanelControl.Controls.Add(this.groupFittingName);
            this.topPanelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanelControl.Location = new System.Drawing.Point(0, 0);
            this.topPanelControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.topPanelControl.Name = "topPanelControl";
            this.topPanelControl.Size = new System.Drawing.Size(517, 573);
            this.topPanelControl.TabIndex = 0;
            // 
            // groupFittingDataSouce
            // 
            this.groupFittingDataSouce.Controls.Add(this.panelControl1);
            this.groupFittingDataSouce.Controls.Add(this.labelControl3);
            this.groupFittingDataSouce.Controls.Add(this.comBoxDataSourceChose);
            this.groupFittingDataSouce.Location = new System.Drawing.Point(17, 255);
            this.groupFittingDataSouce.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupFittingDataSouce.Name = "groupFittingDataSouce";
            this.groupFittingDataSouce.Size = new System.Drawing.Size(485, 310);
            this.groupFittingDataSouce.TabIndex = 8;
            this.groupFittingDataSouce.Text = "数据源";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.gridFitting);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(2, 77);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(481, 231);
            this.panelControl1.TabIndex = 3;
            // 
            // gridFitting
            // 
            this.gridFitting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFitting.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridFitting.Location = new System.Drawing.Point(0, 0);
            this.gridFitting.MainView = this.gridViewFitting;
            this.gridFitting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridFitting.Name = "gridFitting";
            this.gridFitting.Size = new System.Drawing.Size(481, 231);
            this.gridFitting.TabIndex = 0;
            this.gridFitting.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFitting});
            // 
            // gridViewFitting
            // 
            this.gridViewFitting.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.seriesName});
            this.gridViewFitting.GridControl = this.gridFitting;
            this.gridViewFitting.Name = "gridViewFitting";
            this.gridViewFitting.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewFitting.OptionsCustomization.AllowFilter = false;
            this.gridViewFitting.OptionsCustomization.AllowGroup = false;
            this.gridViewFitting.OptionsCustomization.AllowRowSizing = true;
            this.gridViewFitting.OptionsCustomization.AllowSort = false;
            this.gridViewFitting.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewFitting.OptionsFilter.FilterEditorUseMenuForOperandsAndOperators = false;
            this.gridViewFitting.OptionsSelection.MultiSelect = true;
            this.gridViewFitting.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridViewFitting.OptionsView.ShowGroupPanel = false;
            this.gridViewFitting.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewFitting_CustomDrawCell);
            // 
            // seriesName
            // 
            this.seriesName.Caption = "数据组名称";
            this.seriesName.FieldName = "Caption";
            this.seriesName.Name = "seriesName";
            this.seriesName.Visible = true;
            this.seriesName.VisibleIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(32, 42);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(80, 18);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "数据来源 ：";
            // 
            // comBoxDataSourceChose
            // 
            this.comBoxDataSourceChose.EditValue = "全部数据";
            this.comBoxDataSourceChose.Location = new System.Drawing.Point(130, 39);
            this.comBoxDataSourceChose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comBoxDataSourceChose.Name = "comBoxDataSourceChose";
            this.comBoxDataSourceChose.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comBoxDataSourceChose.Properties.Items.AddRange(new object[] {
            "全部数据",
            "选择系列",
            "排除系列"});
            this.comBoxDataSourceChose.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comBoxDataSourceChose.Size = new System.Drawing.Size(114, 24);
            this.comBoxDataSourceChose.TabIndex = 0;
            this.comBoxDataSourceChose.SelectedIndexChanged += new System.EventHandler(this.comBoxDataSourceChose_SelectedIndexChanged);
            // 
            // groupFittingParam
            // 
            this.groupFittingParam.Controls.Add(this.checkXOnY);
            this.groupFittingParam.Controls.Add(this.checkYOnX);
            this.groupFittingParam.Location = new System.Drawing.Point(361, 113);
            this.groupFittingParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupFittingParam.Name = "groupFittingParam";
            this.groupFittingParam.Size = new System.Drawing.Size(141, 136);
            this.groupFittingParam.TabIndex = 7;
            this.groupFittingParam.Text = "参变量";
            // 
            // checkXOnY
            // 
            this.checkXOnY.Location = new System.Drawing.Point(21, 93);
            this.checkXOnY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkXOnY.Name = "checkXOnY";
            this.checkXOnY.Properties.Caption = "XONY";
            this.checkXOnY.Properties.RadioGroupIndex = 0;
            this.checkXOnY.Size = new System.Drawing.Size(62, 22);
            this.checkXOnY.TabIndex = 11;
            this.checkXOnY.TabStop = false;
            // 
            // checkYOnX
            // 
            this.checkYOnX.Location = new System.Drawing.Point(21, 49);
            this.checkYOnX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkYOnX.Name = "checkYOnX";
            this.checkYOnX.Properties.Caption = "YONX";
            this.checkYOnX.Properties.RadioGroupIndex = 0;
            this.checkYOnX.Size = new System.Drawing.Size(64, 22);
            this.checkYOnX.TabIndex = 10;
            this.checkYOnX.TabStop = false;
            // 
            // groupFittingType
            // 
            this.groupFittingType.Controls.Add(this.comBoxRegressionType);
            this.groupFittingType.Location = new System.Drawing.Point(185, 18);
            this.groupFittingType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupFittingType.Name = "groupFittingType";
            this.groupFittingType.Size = new System.Drawing.Size(317, 93);
            this.groupFittingType.TabIndex = 5;
            this.groupFittingType.Text = "拟合类型";
            // 
            // comBoxRegressionType
            // 
            this.comBoxRegressionType.EditValue = "线性";
            this.comBoxRegressionType.Location = new System.Drawing.Point(22, 44);
            this.comBoxRegressionType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comBoxRegressionType.Name = "comBoxRegressionType";
            this.comBoxRegressionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comBoxRegressionType.Properties.Items.AddRange(new object[] {
            "线性",
            "对数",
            "指数",
            "幂"});
            this.comBoxRegressionType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comBoxRegressionType.Size = new System.Drawing.Size(126, 24);
            this.comBoxRegressionType.TabIndex = 0;
            // 
            // groupFittingRange
            // 
            this.groupFittingRange.Controls.Add(this.checkSetRange);
            this.groupFittingRange.Controls.Add(this.checkAllScreen);
            this.groupFittingRange.Controls.Add(this.checkAutoSet);
            this.groupFittingRange.Controls.Add(this.labelControl2);
            this.groupFittingRange.Controls.Add(this.labelControl1);
            this.groupFittingRange.Controls.Add(this.textEditMin);
            this.groupFittingRange.Controls.Add(this.textEditMax);
            this.groupFittingRange.Location = new System.Drawing.Point(17, 113);
            this.groupFittingRange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupFittingRange.Name = "groupFittingRange";
            this.groupFittingRange.Size = new System.Drawing.Size(342, 136);
            this.groupFittingRange.TabIndex = 6;
            this.groupFittingRange.Text = "定义域";
            // 
            // checkSetRange
            // 
            this.checkSetRange.Location = new System.Drawing.Point(230, 31);
            this.checkSetRange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkSetRange.Name = "checkSetRange";
            this.checkSetRange.Properties.Caption = "指定范围";
            this.checkSetRange.Properties.RadioGroupIndex = 1;
            this.checkSetRange.Size = new System.Drawing.Size(86, 22);
            this.checkSetRange.TabIndex = 9;
            this.checkSetRange.TabStop = false;
            this.checkSetRange.CheckedChanged += new System.EventHandler(this.checkSetRange_CheckedChanged);
            // 
            // checkAllScreen
            // 
            this.checkAllScreen.Location = new System.Drawing.Point(129, 31);
            this.checkAllScreen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkAllScreen.Name = "checkAllScreen";
            this.checkAllScreen.Properties.Caption = "全屏范围";
            this.checkAllScreen.Properties.RadioGroupIndex = 1;
            this.checkAllScreen.Size = new System.Drawing.Size(86, 22);
            this.checkAllScreen.TabIndex = 8;
            this.checkAllScreen.TabStop = false;
            this.checkAllScreen.CheckedChanged += new System.EventHandler(this.checkAllScreen_CheckedChanged);
            // 
            // checkAutoSet
            // 
            this.checkAutoSet.Location = new System.Drawing.Point(29, 31);
            this.checkAutoSet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkAutoSet.Name = "checkAutoSet";
            this.checkAutoSet.Properties.Caption = "自动设置";
            this.checkAutoSet.Properties.RadioGroupIndex = 1;
            this.checkAutoSet.Size = new System.Drawing.Size(86, 22);
            this.checkAutoSet.TabIndex = 7;
            this.checkAutoSet.TabStop = false;
            this.checkAutoSet.CheckedChanged += new System.EventHandler(this.checkAutoSet_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(32, 69);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(65, 18);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "最小值 ：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(32, 103);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(65, 18);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "最大值 ：";
            // 
            // textEditMin
            // 
            this.textEditMin.Location = new System.Drawing.Point(119, 66);
            this.textEditMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditMin.Name = "textEditMin";
            this.textEditMin.Properties.Mask.EditMask = "n";
            this.textEditMin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditMin.Size = new System.Drawing.Size(114, 24);
            this.textEditMin.TabIndex = 4;
            // 
            // textEditMax
            // 
            this.textEditMax.Location = new System.Drawing.Point(119, 99);
            this.textEditMax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditMax.Name = "textEditMax";
            this.textEditMax.Properties.Mask.EditMask = "n";
            this.textEditMax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditMax.Size = new System.Drawing.Size(114, 24);
            this.textEditMax.TabIndex = 3;
            // 
            // groupFittingName
            // 
            this.groupFittingName.Controls.Add(this.textEditName);
            this.groupFittingName.Location = new System.Drawing.Point(17, 18);
            this.groupFittingName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupFittingName.Name = "groupFittingName";
            this.groupFittingName.Size = new System.Drawing.Size(167, 93);
            this.groupFittingName.TabIndex = 4;
            this.groupFittingName.Text = "名称";
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(29, 44);
            this.textEditName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(114, 24);
            this.textEditName.TabIndex = 0;
            // 
            // bottomPanelControl
            // 
            this.bottomPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bottomPanelControl.Controls.Add(this.btnCancle);
            this.bottomPanelControl.Controls.Add(this.btnOK);
            this.bottomPanelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanelControl.Location = new System.Drawing.Point(0, 575);
            this.bottomPanelControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bottomPanelControl.Name = "bottomPanelControl";
            this.bottomPanelControl.Size = new System.Drawing.Size(517, 37);
            this.bottomPanelControl.TabIndex = 1;
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancle.Location = new System.Drawing.Point(416, 3);
            this.btnCancle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(86, 30);
            this.btnCancle.TabIndex = 1;
            this.btnCancle.Text = "取消";
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(324, 3);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FittingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 612);
            this.Controls.Add(this.bottomPanelControl);
            this.Controls.Add(this.topPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FittingForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "拟合线设置";
            ((System.ComponentModel.ISupportInitialize)(this.topPanelControl)).EndInit();
            this.topPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupFittingDataSouce)).EndInit();
            this.groupFittingDataSouce.ResumeLayout(false);
            this.groupFittingDataSouce.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFitting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFitting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comBoxDataSourceChose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFittingParam)).EndInit();
            this.groupFittingParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkXOnY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkYOnX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFittingType)).EndInit();
            this.groupFittingType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comBoxRegressionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFittingRange)).EndInit();
            this.groupFittingRange.ResumeLayout(false);
            this.groupFittingRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkSetRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAllScreen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFittingName)).EndInit();
            this.groupFittingName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanelControl)).EndInit();
            this.bottomPanelControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl topPanelControl;
        private DevExpress.XtraEditors.PanelControl bottomPanelControl;
        private DevExpress.XtraEditors.SimpleButton btnCancle;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.GroupControl groupFittingDataSouce;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridFitting;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFitting;
        private DevExpress.XtraGrid.Columns.GridColumn seriesName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit comBoxDataSourceChose;
        private DevExpress.XtraEditors.GroupControl groupFittingParam;
        private DevExpress.XtraEditors.CheckEdit checkXOnY;
        private DevExpress.XtraEditors.CheckEdit checkYOnX;
        private DevExpress.XtraEditors.GroupControl groupFittingType;
        private DevExpress.XtraEditors.ComboBoxEdit comBoxRegressionType;
        private DevExpress.XtraEditors.GroupControl groupFittingRange;
        private DevExpress.XtraEditors.CheckEdit checkSetRange;
        private DevExpress.XtraEditors.CheckEdit checkAllScreen;
        private DevExpress.XtraEditors.CheckEdit checkAutoSet;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditMin;
        private DevExpress.XtraEditors.TextEdit textEditMax;
        private DevExpress.XtraEditors.GroupControl groupFittingName;
        private DevExpress.XtraEditors.TextEdit textEditName;
    }
}
