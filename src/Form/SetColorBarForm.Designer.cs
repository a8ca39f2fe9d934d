namespace TeldaRex.Form
{
    partial class SetColorBarForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.labelZMode = new DevExpress.XtraEditors.LabelControl();
            this.cbxZMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelTable = new DevExpress.XtraEditors.LabelControl();
            this.cbxTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelColumn = new DevExpress.XtraEditors.LabelControl();
            this.cbxColumn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridSign = new DevExpress.XtraGrid.GridControl();
            this.gridViewSign = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repColorPick = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.chkScale = new DevExpress.XtraEditors.CheckEdit();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnSure = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbxZMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxColumn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repColorPick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScale.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelZMode
            // 
            this.labelZMode.Location = new System.Drawing.Point(12, 15);
            this.labelZMode.Name = "labelZMode";
            this.labelZMode.Size = new System.Drawing.Size(64, 14);
            this.labelZMode.TabIndex = 0;
            this.labelZMode.Text = "Z值来源 ：";
            // 
            // cbxZMode
            // 
            this.cbxZMode.Location = new System.Drawing.Point(90, 12);
            this.cbxZMode.Name = "cbxZMode";
            this.cbxZMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxZMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxZMode.Size = new System.Drawing.Size(250, 20);
            this.cbxZMode.TabIndex = 1;
            this.cbxZMode.SelectedIndexChanged += new System.EventHandler(this.cbxZMode_SelectedIndexChanged);
            // 
            // labelTable
            // 
            this.labelTable.Location = new System.Drawing.Point(12, 43);
            this.labelTable.Name = "labelTable";
            this.labelTable.Size = new System.Drawing.Size(64, 14);
            this.labelTable.TabIndex = 2;
            this.labelTable.Text = "数据表 ：";
            // 
            // cbxTable
            // 
            this.cbxTable.Location = new System.Drawing.Point(90, 40);
            this.cbxTable.Name = "cbxTable";
            this.cbxTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxTable.Size = new System.Drawing.Size(250, 20);
            this.cbxTable.TabIndex = 3;
            this.cbxTable.SelectedIndexChanged += new System.EventHandler(this.cbxTable_SelectedIndexChanged);
            // 
            // labelColumn
            // 
            this.labelColumn.Location = new System.Drawing.Point(12, 71);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Size = new System.Drawing.Size(64, 14);
            this.labelColumn.TabIndex = 4;
            this.labelColumn.Text = "数据项 ：";
            // 
            // cbxColumn
            // 
            this.cbxColumn.Location = new System.Drawing.Point(90, 68);
            this.cbxColumn.Name = "cbxColumn";
            this.cbxColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxColumn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxColumn.Size = new System.Drawing.Size(250, 20);
            this.cbxColumn.TabIndex = 5;
            // 
            // gridSign
            // 
            this.gridSign.Location = new System.Drawing.Point(12, 100);
            this.gridSign.MainView = this.gridViewSign;
            this.gridSign.Name = "gridSign";
            this.gridSign.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repColorPick});
            this.gridSign.Size = new System.Drawing.Size(250, 220);
            this.gridSign.TabIndex = 6;
            this.gridSign.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSign});
            // 
            // gridViewSign
            // 
            this.gridViewSign.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColValue,
            this.gridColColor});
            this.gridViewSign.GridControl = this.gridSign;
            this.gridViewSign.Name = "gridViewSign";
            this.gridViewSign.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSign.OptionsView.ShowGroupPanel = false;
            this.gridViewSign.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewSign_CustomDrawCell);
            // 
            // gridColValue
            // 
            this.gridColValue.Caption = "色标值";
            this.gridColValue.FieldName = "Value";
            this.gridColValue.Name = "gridColValue";
            this.gridColValue.Visible = true;
            this.gridColValue.VisibleIndex = 0;
            this.gridColValue.Width = 150;
            // 
            // gridColColor
            // 
            this.gridColColor.Caption = "颜色";
            this.gridColColor.ColumnEdit = this.repColorPick;
            this.gridColColor.FieldName = "Color";
            this.gridColColor.Name = "gridColColor";
            this.gridColColor.Visible = true;
            this.gridColColor.VisibleIndex = 1;
            this.gridColColor.Width = 80;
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
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(274, 100);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(66, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "添加(&A)";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(274, 132);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(66, 23);
            this.btnDel.TabIndex = 8;
            this.btnDel.Text = "删除(&D)";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // chkScale
            // 
            this.chkScale.Location = new System.Drawing.Point(12, 330);
            this.chkScale.Name = "chkScale";
            this.chkScale.Properties.Caption = "渐变色标";
            this.chkScale.Size = new System.Drawing.Size(120, 19);
            this.chkScale.TabIndex = 9;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(12, 362);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 23);
            this.btnClear.TabIndex = 10;
            this.btnClear.Text = "清除色标(&R)";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(196, 362);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(66, 23);
            this.btnSure.TabIndex = 11;
            this.btnSure.Text = "确定(&O)";
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(274, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SetColorBarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 397);
            this.Controls.Add(this.labelZMode);
            this.Controls.Add(this.cbxZMode);
            this.Controls.Add(this.labelTable);
            this.Controls.Add(this.cbxTable);
            this.Controls.Add(this.labelColumn);
            this.Controls.Add(this.cbxColumn);
            this.Controls.Add(this.gridSign);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.chkScale);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetColorBarForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "散点色标设置";
            ((System.ComponentModel.ISupportInitialize)(this.cbxZMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxColumn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repColorPick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScale.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelZMode;
        private DevExpress.XtraEditors.ComboBoxEdit cbxZMode;
        private DevExpress.XtraEditors.LabelControl labelTable;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTable;
        private DevExpress.XtraEditors.LabelControl labelColumn;
        private DevExpress.XtraEditors.ComboBoxEdit cbxColumn;
        private DevExpress.XtraGrid.GridControl gridSign;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSign;
        private DevExpress.XtraGrid.Columns.GridColumn gridColValue;
        private DevExpress.XtraGrid.Columns.GridColumn gridColColor;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repColorPick;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraEditors.CheckEdit chkScale;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnSure;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
