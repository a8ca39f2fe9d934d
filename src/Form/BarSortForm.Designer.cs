namespace TeldaRex.Form
{
    partial class BarSortForm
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
            this.treeListBar = new DevExpress.XtraTreeList.TreeList();
            this.treeListColName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnSure = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeListBar)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListBar
            // 
            this.treeListBar.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColName});
            this.treeListBar.Location = new System.Drawing.Point(12, 12);
            this.treeListBar.Name = "treeListBar";
            this.treeListBar.OptionsMenu.EnableColumnMenu = false;
            this.treeListBar.OptionsView.ShowRoot = false;
            this.treeListBar.Size = new System.Drawing.Size(220, 300);
            this.treeListBar.TabIndex = 0;
            // 
            // treeListColName
            // 
            this.treeListColName.Caption = "条目名";
            this.treeListColName.FieldName = "Name";
            this.treeListColName.Name = "treeListColName";
            this.treeListColName.OptionsColumn.AllowEdit = false;
            this.treeListColName.OptionsColumn.ReadOnly = true;
            this.treeListColName.Visible = true;
            this.treeListColName.VisibleIndex = 0;
            this.treeListColName.Width = 200;
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(244, 12);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(66, 23);
            this.btnUp.TabIndex = 1;
            this.btnUp.Text = "上移(&U)";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(244, 44);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(66, 23);
            this.btnDown.TabIndex = 2;
            this.btnDown.Text = "下移(&D)";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnSure
            // 
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSure.Location = new System.Drawing.Point(166, 324);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(66, 23);
            this.btnSure.TabIndex = 3;
            this.btnSure.Text = "确定(&O)";
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(244, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BarSortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 359);
            this.Controls.Add(this.treeListBar);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarSortForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自定义排序";
            ((System.ComponentModel.ISupportInitialize)(this.treeListBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeListBar;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColName;
        private DevExpress.XtraEditors.SimpleButton btnUp;
        private DevExpress.XtraEditors.SimpleButton btnDown;
        private DevExpress.XtraEditors.SimpleButton btnSure;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
