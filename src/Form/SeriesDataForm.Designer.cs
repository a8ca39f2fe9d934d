namespace TeldaRex.Form.PropertyForm
{
    partial class SeriesDataForm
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
            this.panelSeries = new DevExpress.XtraEditors.PanelControl();
            this.labelSeries = new DevExpress.XtraEditors.LabelControl();
            this.cbxSeries = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_elemData = new TeldaRex.Mod.PropertyTabPage.ModElemData(null);
            ((System.ComponentModel.ISupportInitialize)(this.panelSeries)).BeginInit();
            this.panelSeries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSeries.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSeries
            // 
            this.panelSeries.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSeries.Controls.Add(this.labelSeries);
            this.panelSeries.Controls.Add(this.cbxSeries);
            this.panelSeries.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeries.Location = new System.Drawing.Point(0, 0);
            this.panelSeries.Name = "panelSeries";
            this.panelSeries.Size = new System.Drawing.Size(432, 34);
            this.panelSeries.TabIndex = 0;
            // 
            // labelSeries
            // 
            this.labelSeries.Location = new System.Drawing.Point(10, 10);
            this.labelSeries.Name = "labelSeries";
            this.labelSeries.Size = new System.Drawing.Size(36, 14);
            this.labelSeries.TabIndex = 0;
            this.labelSeries.Text = "系列：";
            // 
            // cbxSeries
            // 
            this.cbxSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSeries.Location = new System.Drawing.Point(52, 7);
            this.cbxSeries.Name = "cbxSeries";
            this.cbxSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxSeries.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxSeries.Size = new System.Drawing.Size(370, 20);
            this.cbxSeries.TabIndex = 1;
            this.cbxSeries.SelectedIndexChanged += new System.EventHandler(this.cbxSeries_SelectedIndexChanged);
            // 
            // m_elemData
            // 
            this.m_elemData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_elemData.Location = new System.Drawing.Point(0, 34);
            this.m_elemData.Name = "m_elemData";
            this.m_elemData.Size = new System.Drawing.Size(432, 407);
            this.m_elemData.TabIndex = 1;
            this.m_elemData.FocusedDataEvent += new TeldaRex.Mod.PropertyTabPage.ModElemData.FocusedData(this.elemData_FocusedDataEvent);
            // 
            // SeriesDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 441);
            this.Controls.Add(this.m_elemData);
            this.Controls.Add(this.panelSeries);
            this.Name = "SeriesDataForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系列数据";
            ((System.ComponentModel.ISupportInitialize)(this.panelSeries)).EndInit();
            this.panelSeries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxSeries.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelSeries;
        private DevExpress.XtraEditors.LabelControl labelSeries;
        private DevExpress.XtraEditors.ComboBoxEdit cbxSeries;
        private TeldaRex.Mod.PropertyTabPage.ModElemData m_elemData;
    }
}
