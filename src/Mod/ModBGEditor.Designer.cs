namespace TeldaRex.Mod
{
    partial class ModBGEditor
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStripShape = new System.Windows.Forms.ToolStrip();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnLine = new System.Windows.Forms.ToolStripButton();
            this.btnPolyline = new System.Windows.Forms.ToolStripButton();
            this.btnCurve = new System.Windows.Forms.ToolStripButton();
            this.btnPolygon = new System.Windows.Forms.ToolStripButton();
            this.btnArea = new System.Windows.Forms.ToolStripButton();
            this.btnRect = new System.Windows.Forms.ToolStripButton();
            this.btnEllipse = new System.Windows.Forms.ToolStripButton();
            this.btnDot = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDashStyle = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuSolid = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDash = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDot = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDashDot = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDashDotDot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.panelStyle = new DevExpress.XtraEditors.PanelControl();
            this.labelPenColor = new DevExpress.XtraEditors.LabelControl();
            this.colorPickPen = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelPenWidth = new DevExpress.XtraEditors.LabelControl();
            this.textEditPenWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelBrushColor = new DevExpress.XtraEditors.LabelControl();
            this.colorPickBrush = new DevExpress.XtraEditors.ColorPickEdit();
            this.btnApplyStyle = new DevExpress.XtraEditors.SimpleButton();
            this.labelShape = new DevExpress.XtraEditors.LabelControl();
            this.listShape = new System.Windows.Forms.ListBox();
            this.ucChart = new DevExpress.XtraEditors.XtraUserControl();
            this.toolStripShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelStyle)).BeginInit();
            this.panelStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickPen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPenWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickBrush.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripShape
            // 
            this.toolStripShape.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripShape.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSelect,
            this.toolStripSep1,
            this.btnLine,
            this.btnPolyline,
            this.btnCurve,
            this.btnPolygon,
            this.btnArea,
            this.btnRect,
            this.btnEllipse,
            this.btnDot,
            this.toolStripSep2,
            this.btnDashStyle,
            this.toolStripSep3,
            this.btnDelete,
            this.btnClear});
            this.toolStripShape.Location = new System.Drawing.Point(0, 0);
            this.toolStripShape.Name = "toolStripShape";
            this.toolStripShape.Size = new System.Drawing.Size(700, 31);
            this.toolStripShape.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Checked = true;
            this.btnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Tag = ShapeTool.None;
            this.btnSelect.Text = "选择";
            this.btnSelect.Click += new System.EventHandler(this.toolButton_Click);
            // 
            // btnLine
            // 
            this.btnLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLine.Image = global::TeldaRex.Resources.Line_32x32;
            this.btnLine.Name = "btnLine";
            this.btnLine.Tag = ShapeTool.Line;
            this.btnLine.Text = "直线";
            this.btnLine.Click += new System.EventHandler(this.toolButton_Click);
            // 
            // btnPolyline
            // 
            this.btnPolyline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPolyline.Image = global::TeldaRex.Resources.Polyline_32x32;
            this.btnPolyline.Name = "btnPolyline";
            this.btnPolyline.Tag = ShapeTool.Polyline;
            this.btnPolyline.Text = "折线";
            this.btnPolyline.Click += new System.EventHandler(this.toolButton_Click);
            // 
            // btnCurve
            // 
            this.btnCurve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCurve.Image = global::TeldaRex.Resources.Curve_32x32;
            this.btnCurve.Name = "btnCurve";
            this.btnCurve.Tag = ShapeTool.Curve;
            this.btnCurve.Text = "曲线";
            this.btnCurve.Click += new System.EventHandler(this.toolButton_Click);
            // 
            // btnPolygon
            // 
            this.btnPolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPolygon.Image = global::TeldaRex.Resources.Polygon_32x32;
            this.btnPolygon.Name = "btnPolygon";
            this.btnPolygon.Tag = ShapeTool.Polygon;
            this.btnPolygon.Text = "多边形";
            this.btnPolygon.Click += new System.EventHandler(this.toolButton_Click);
            // 
            // btnArea
            // 
            this.btnArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnArea.Image = global::TeldaRex.Resources.Area_32x32;
            this.btnArea.Name = "btnArea";
            this.btnArea.Tag = ShapeTool.Area;
            this.btnArea.Text = "区域";
            this.btnArea.Click += new System.EventHandler(this.toolButton_Click);
            // 
            // btnRect
            // 
            this.btnRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRect.Image = global::TeldaRex.Resources.Rect_32x32;
            this.btnRect.Name = "btnRect";
            this.btnRect.Tag = ShapeTool.Rect;
            this.btnRect.Text = "矩形";
            this.btnRect.Click += new System.EventHandler(this.toolButton_Click);
            // 
            // btnEllipse
            // 
            this.btnEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEllipse.Image = global::TeldaRex.Resources.Ellipse_32x32;
            this.btnEllipse.Name = "btnEllipse";
            this.btnEllipse.Tag = ShapeTool.Ellipse;
            this.btnEllipse.Text = "椭圆";
            this.btnEllipse.Click += new System.EventHandler(this.toolButton_Click);
            // 
            // btnDot
            // 
            this.btnDot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDot.Image = global::TeldaRex.Resources.Dot_Circle;
            this.btnDot.Name = "btnDot";
            this.btnDot.Text = "散点";
            this.btnDot.ButtonClick += new System.EventHandler(this.btnDot_ButtonClick);
            // 
            // btnDashStyle
            // 
            this.btnDashStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDashStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSolid,
            this.menuDash,
            this.menuDot,
            this.menuDashDot,
            this.menuDashDotDot});
            this.btnDashStyle.Image = global::TeldaRex.Resources.Solid_32x32;
            this.btnDashStyle.Name = "btnDashStyle";
            this.btnDashStyle.Text = "线型";
            // 
            // menuSolid
            // 
            this.menuSolid.Image = global::TeldaRex.Resources.Solid_32x32;
            this.menuSolid.Name = "menuSolid";
            this.menuSolid.Tag = System.Drawing.Drawing2D.DashStyle.Solid;
            this.menuSolid.Text = "实线";
            this.menuSolid.Click += new System.EventHandler(this.menuDashStyle_Click);
            // 
            // menuDash
            // 
            this.menuDash.Image = global::TeldaRex.Resources.Dash_32x32;
            this.menuDash.Name = "menuDash";
            this.menuDash.Tag = System.Drawing.Drawing2D.DashStyle.Dash;
            this.menuDash.Text = "线段";
            this.menuDash.Click += new System.EventHandler(this.menuDashStyle_Click);
            // 
            // menuDot
            // 
            this.menuDot.Image = global::TeldaRex.Resources.Dot_32x32;
            this.menuDot.Name = "menuDot";
            this.menuDot.Tag = System.Drawing.Drawing2D.DashStyle.Dot;
            this.menuDot.Text = "点";
            this.menuDot.Click += new System.EventHandler(this.menuDashStyle_Click);
            // 
            // menuDashDot
            // 
            this.menuDashDot.Image = global::TeldaRex.Resources.DashDot_32x32;
            this.menuDashDot.Name = "menuDashDot";
            this.menuDashDot.Tag = System.Drawing.Drawing2D.DashStyle.DashDot;
            this.menuDashDot.Text = "线点";
            this.menuDashDot.Click += new System.EventHandler(this.menuDashStyle_Click);
            // 
            // menuDashDotDot
            // 
            this.menuDashDotDot.Image = global::TeldaRex.Resources.DashDotDot_32x32;
            this.menuDashDotDot.Name = "menuDashDotDot";
            this.menuDashDotDot.Tag = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            this.menuDashDotDot.Text = "线点点";
            this.menuDashDotDot.Click += new System.EventHandler(this.menuDashStyle_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClear
            // 
            this.btnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "清空";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // panelStyle
            // 
            this.panelStyle.Controls.Add(this.labelPenColor);
            this.panelStyle.Controls.Add(this.colorPickPen);
            this.panelStyle.Controls.Add(this.labelPenWidth);
            this.panelStyle.Controls.Add(this.textEditPenWidth);
            this.panelStyle.Controls.Add(this.labelBrushColor);
            this.panelStyle.Controls.Add(this.colorPickBrush);
            this.panelStyle.Controls.Add(this.btnApplyStyle);
            this.panelStyle.Controls.Add(this.labelShape);
            this.panelStyle.Controls.Add(this.listShape);
            this.panelStyle.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelStyle.Location = new System.Drawing.Point(530, 31);
            this.panelStyle.Name = "panelStyle";
            this.panelStyle.Size = new System.Drawing.Size(170, 369);
            this.panelStyle.TabIndex = 1;
            // 
            // labelPenColor
            // 
            this.labelPenColor.Location = new System.Drawing.Point(8, 13);
            this.labelPenColor.Name = "labelPenColor";
            this.labelPenColor.Size = new System.Drawing.Size(52, 14);
            this.labelPenColor.TabIndex = 0;
            this.labelPenColor.Text = "线颜色 ：";
            // 
            // colorPickPen
            // 
            this.colorPickPen.EditValue = System.Drawing.Color.Empty;
            this.colorPickPen.Location = new System.Drawing.Point(66, 10);
            this.colorPickPen.Name = "colorPickPen";
            this.colorPickPen.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickPen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickPen.Size = new System.Drawing.Size(96, 20);
            this.colorPickPen.TabIndex = 1;
            // 
            // labelPenWidth
            // 
            this.labelPenWidth.Location = new System.Drawing.Point(8, 41);
            this.labelPenWidth.Name = "labelPenWidth";
            this.labelPenWidth.Size = new System.Drawing.Size(52, 14);
            this.labelPenWidth.TabIndex = 2;
            this.labelPenWidth.Text = "线宽度 ：";
            // 
            // textEditPenWidth
            // 
            this.textEditPenWidth.Location = new System.Drawing.Point(66, 38);
            this.textEditPenWidth.Name = "textEditPenWidth";
            this.textEditPenWidth.Properties.Mask.EditMask = "[1-9]|1[0-9]|20";
            this.textEditPenWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditPenWidth.Size = new System.Drawing.Size(96, 20);
            this.textEditPenWidth.TabIndex = 3;
            // 
            // labelBrushColor
            // 
            this.labelBrushColor.Location = new System.Drawing.Point(8, 69);
            this.labelBrushColor.Name = "labelBrushColor";
            this.labelBrushColor.Size = new System.Drawing.Size(52, 14);
            this.labelBrushColor.TabIndex = 4;
            this.labelBrushColor.Text = "填充色 ：";
            // 
            // colorPickBrush
            // 
            this.colorPickBrush.EditValue = System.Drawing.Color.Empty;
            this.colorPickBrush.Location = new System.Drawing.Point(66, 66);
            this.colorPickBrush.Name = "colorPickBrush";
            this.colorPickBrush.Properties.AutomaticColor = System.Drawing.Color.Transparent;
            this.colorPickBrush.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickBrush.Size = new System.Drawing.Size(96, 20);
            this.colorPickBrush.TabIndex = 5;
            // 
            // btnApplyStyle
            // 
            this.btnApplyStyle.Location = new System.Drawing.Point(66, 94);
            this.btnApplyStyle.Name = "btnApplyStyle";
            this.btnApplyStyle.Size = new System.Drawing.Size(96, 23);
            this.btnApplyStyle.TabIndex = 6;
            this.btnApplyStyle.Text = "应用到选中图形";
            this.btnApplyStyle.Click += new System.EventHandler(this.btnApplyStyle_Click);
            // 
            // labelShape
            // 
            this.labelShape.Location = new System.Drawing.Point(8, 127);
            this.labelShape.Name = "labelShape";
            this.labelShape.Size = new System.Drawing.Size(60, 14);
            this.labelShape.TabIndex = 7;
            this.labelShape.Text = "背景图形 ：";
            // 
            // listShape
            // 
            this.listShape.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listShape.DisplayMember = "Name";
            this.listShape.IntegralHeight = false;
            this.listShape.Location = new System.Drawing.Point(8, 147);
            this.listShape.Name = "listShape";
            this.listShape.Size = new System.Drawing.Size(154, 214);
            this.listShape.TabIndex = 8;
            // 
            // ucChart
            // 
            this.ucChart.BackColor = System.Drawing.Color.White;
            this.ucChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChart.Location = new System.Drawing.Point(0, 31);
            this.ucChart.Name = "ucChart";
            this.ucChart.Size = new System.Drawing.Size(530, 369);
            this.ucChart.TabIndex = 2;
            this.ucChart.SizeChanged += new System.EventHandler(this.ucChart_SizeChanged);
            // 
            // ModBGEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucChart);
            this.Controls.Add(this.panelStyle);
            this.Controls.Add(this.toolStripShape);
            this.Name = "ModBGEditor";
            this.Size = new System.Drawing.Size(700, 400);
            this.toolStripShape.ResumeLayout(false);
            this.toolStripShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelStyle)).EndInit();
            this.panelStyle.ResumeLayout(false);
            this.panelStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickPen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPenWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickBrush.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripShape;
        private System.Windows.Forms.ToolStripButton btnSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSep1;
        private System.Windows.Forms.ToolStripButton btnLine;
        private System.Windows.Forms.ToolStripButton btnPolyline;
        private System.Windows.Forms.ToolStripButton btnCurve;
        private System.Windows.Forms.ToolStripButton btnPolygon;
        private System.Windows.Forms.ToolStripButton btnArea;
        private System.Windows.Forms.ToolStripButton btnRect;
        private System.Windows.Forms.ToolStripButton btnEllipse;
        private System.Windows.Forms.ToolStripSplitButton btnDot;
        private System.Windows.Forms.ToolStripSeparator toolStripSep2;
        private System.Windows.Forms.ToolStripDropDownButton btnDashStyle;
        private System.Windows.Forms.ToolStripMenuItem menuSolid;
        private System.Windows.Forms.ToolStripMenuItem menuDash;
        private System.Windows.Forms.ToolStripMenuItem menuDot;
        private System.Windows.Forms.ToolStripMenuItem menuDashDot;
        private System.Windows.Forms.ToolStripMenuItem menuDashDotDot;
        private System.Windows.Forms.ToolStripSeparator toolStripSep3;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnClear;
        private DevExpress.XtraEditors.PanelControl panelStyle;
        private DevExpress.XtraEditors.LabelControl labelPenColor;
        private DevExpress.XtraEditors.ColorPickEdit colorPickPen;
        private DevExpress.XtraEditors.LabelControl labelPenWidth;
        private DevExpress.XtraEditors.TextEdit textEditPenWidth;
        private DevExpress.XtraEditors.LabelControl labelBrushColor;
        private DevExpress.XtraEditors.ColorPickEdit colorPickBrush;
        private DevExpress.XtraEditors.SimpleButton btnApplyStyle;
        private DevExpress.XtraEditors.LabelControl labelShape;
        private System.Windows.Forms.ListBox listShape;
        private DevExpress.XtraEditors.XtraUserControl ucChart;
    }
}
