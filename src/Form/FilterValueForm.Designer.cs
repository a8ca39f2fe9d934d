namespace TeldaRex.Form
{
    partial class FilterValueForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAxis = new DevExpress.XtraEditors.LabelControl();
            this.labelTable = new DevExpress.XtraEditors.LabelControl();
            this.labelColumn = new DevExpress.XtraEditors.LabelControl();
            this.labelExpression = new DevExpress.XtraEditors.LabelControl();
            this.labelMin = new DevExpress.XtraEditors.LabelControl();
            this.labelMax = new DevExpress.XtraEditors.LabelControl();
            this.labelKey = new DevExpress.XtraEditors.LabelControl();
            this.cbxAxis = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxColumn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxExpression = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textMin = new DevExpress.XtraEditors.TextEdit();
            this.textMax = new DevExpress.XtraEditors.TextEdit();
            this.textKey = new DevExpress.XtraEditors.TextEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.treeFilter = new DevExpress.XtraTreeList.TreeList();
            this.treeColFilter = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeColTarget = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxColumn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxExpression.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAxis
            // 
            this.labelAxis.Location = new System.Drawing.Point(12, 15);
            this.labelAxis.Name = "labelAxis";
            this.labelAxis.Size = new System.Drawing.Size(60, 14);
            this.labelAxis.TabIndex = 0;
            this.labelAxis.Text = "过滤对象：";
            // 
            // labelTable
            // 
            this.labelTable.Location = new System.Drawing.Point(12, 43);
            this.labelTable.Name = "labelTable";
            this.labelTable.Size = new System.Drawing.Size(50, 14);
            this.labelTable.TabIndex = 1;
            this.labelTable.Text = "数据表：";
            // 
            // labelColumn
            // 
            this.labelColumn.Location = new System.Drawing.Point(244, 43);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Size = new System.Drawing.Size(30, 14);
            this.labelColumn.TabIndex = 2;
            this.labelColumn.Text = "列：";
            // 
            // labelExpression
            // 
            this.labelExpression.Location = new System.Drawing.Point(12, 71);
            this.labelExpression.Name = "labelExpression";
            this.labelExpression.Size = new System.Drawing.Size(40, 14);
            this.labelExpression.TabIndex = 3;
            this.labelExpression.Text = "条件：";
            // 
            // labelMin
            // 
            this.labelMin.Location = new System.Drawing.Point(12, 99);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(40, 14);
            this.labelMin.TabIndex = 4;
            this.labelMin.Text = "下限：";
            // 
            // labelMax
            // 
            this.labelMax.Location = new System.Drawing.Point(172, 99);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(40, 14);
            this.labelMax.TabIndex = 5;
            this.labelMax.Text = "上限：";
            // 
            // labelKey
            // 
            this.labelKey.Location = new System.Drawing.Point(302, 99);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(50, 14);
            this.labelKey.TabIndex = 6;
            this.labelKey.Text = "匹配值：";
            // 
            // cbxAxis
            // 
            this.cbxAxis.Location = new System.Drawing.Point(84, 12);
            this.cbxAxis.Name = "cbxAxis";
            this.cbxAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxAxis.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxAxis.Size = new System.Drawing.Size(120, 20);
            this.cbxAxis.TabIndex = 7;
            this.cbxAxis.SelectedIndexChanged += new System.EventHandler(this.cbxAxis_SelectedIndexChanged);
            // 
            // cbxTable
            // 
            this.cbxTable.Location = new System.Drawing.Point(84, 40);
            this.cbxTable.Name = "cbxTable";
            this.cbxTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxTable.Size = new System.Drawing.Size(150, 20);
            this.cbxTable.TabIndex = 8;
            this.cbxTable.SelectedIndexChanged += new System.EventHandler(this.cbxTable_SelectedIndexChanged);
            // 
            // cbxColumn
            // 
            this.cbxColumn.Location = new System.Drawing.Point(276, 40);
            this.cbxColumn.Name = "cbxColumn";
            this.cbxColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxColumn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxColumn.Size = new System.Drawing.Size(170, 20);
            this.cbxColumn.TabIndex = 9;
            // 
            // cbxExpression
            // 
            this.cbxExpression.Location = new System.Drawing.Point(84, 68);
            this.cbxExpression.Name = "cbxExpression";
            this.cbxExpression.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxExpression.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxExpression.Size = new System.Drawing.Size(120, 20);
            this.cbxExpression.TabIndex = 10;
            this.cbxExpression.SelectedIndexChanged += new System.EventHandler(this.cbxExpression_SelectedIndexChanged);
            // 
            // textMin
            // 
            this.textMin.Location = new System.Drawing.Point(84, 96);
            this.textMin.Name = "textMin";
            this.textMin.Size = new System.Drawing.Size(80, 20);
            this.textMin.TabIndex = 11;
            // 
            // textMax
            // 
            this.textMax.Location = new System.Drawing.Point(214, 96);
            this.textMax.Name = "textMax";
            this.textMax.Size = new System.Drawing.Size(80, 20);
            this.textMax.TabIndex = 12;
            // 
            // textKey
            // 
            this.textKey.Location = new System.Drawing.Point(356, 96);
            this.textKey.Name = "textKey";
            this.textKey.Size = new System.Drawing.Size(90, 20);
            this.textKey.TabIndex = 13;
            // 
            // treeFilter
            // 
            this.treeFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeFilter.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColFilter,
            this.treeColTarget});
            this.treeFilter.Location = new System.Drawing.Point(12, 156);
            this.treeFilter.Name = "treeFilter";
            this.treeFilter.OptionsCustomization.AllowColumnMoving = false;
            this.treeFilter.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeFilter.OptionsMenu.EnableColumnMenu = false;
            this.treeFilter.OptionsView.ShowRoot = false;
            this.treeFilter.Size = new System.Drawing.Size(436, 176);
            this.treeFilter.TabIndex = 14;
            this.treeFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeFilter_MouseDown);
            // 
            // treeColFilter
            // 
            this.treeColFilter.Caption = "过滤条件";
            this.treeColFilter.FieldName = "Filter";
            this.treeColFilter.Name = "treeColFilter";
            this.treeColFilter.OptionsColumn.AllowEdit = false;
            this.treeColFilter.OptionsColumn.ReadOnly = true;
            this.treeColFilter.Visible = true;
            this.treeColFilter.VisibleIndex = 0;
            this.treeColFilter.Width = 220;
            // 
            // treeColTarget
            // 
            this.treeColTarget.Caption = "Z数据列";
            this.treeColTarget.FieldName = "Target";
            this.treeColTarget.Name = "treeColTarget";
            this.treeColTarget.OptionsColumn.AllowEdit = false;
            this.treeColTarget.OptionsColumn.ReadOnly = true;
            this.treeColTarget.Visible = true;
            this.treeColTarget.VisibleIndex = 1;
            this.treeColTarget.Width = 200;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(84, 124);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 15;
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(165, 124);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 16;
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(292, 344);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(373, 344);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "取消";
            // 
            // FilterValueForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 379);
            this.Controls.Add(this.labelAxis);
            this.Controls.Add(this.labelTable);
            this.Controls.Add(this.labelColumn);
            this.Controls.Add(this.labelExpression);
            this.Controls.Add(this.labelMin);
            this.Controls.Add(this.labelMax);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.cbxAxis);
            this.Controls.Add(this.cbxTable);
            this.Controls.Add(this.cbxColumn);
            this.Controls.Add(this.cbxExpression);
            this.Controls.Add(this.textMin);
            this.Controls.Add(this.textMax);
            this.Controls.Add(this.textKey);
            this.Controls.Add(this.treeFilter);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterValueForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据过滤";
            ((System.ComponentModel.ISupportInitialize)(this.cbxAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxColumn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxExpression.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeFilter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelAxis;
        private DevExpress.XtraEditors.LabelControl labelTable;
        private DevExpress.XtraEditors.LabelControl labelColumn;
        private DevExpress.XtraEditors.LabelControl labelExpression;
        private DevExpress.XtraEditors.LabelControl labelMin;
        private DevExpress.XtraEditors.LabelControl labelMax;
        private DevExpress.XtraEditors.LabelControl labelKey;
        private DevExpress.XtraEditors.ComboBoxEdit cbxAxis;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTable;
        private DevExpress.XtraEditors.ComboBoxEdit cbxColumn;
        private DevExpress.XtraEditors.ComboBoxEdit cbxExpression;
        private DevExpress.XtraEditors.TextEdit textMin;
        private DevExpress.XtraEditors.TextEdit textMax;
        private DevExpress.XtraEditors.TextEdit textKey;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraTreeList.TreeList treeFilter;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColFilter;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColTarget;
    }
}
