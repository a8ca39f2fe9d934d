/*
 * Lets the user draw background shapes on a chart with the mouse and stores them in the chart's
 * master-page shape list. The tool picked on the tool strip decides what a left press does.
 * BeginDrawing creates a styled series, adds it to the chart at once and seeds the screen points.
 * Mouse moves and further clicks then edit m_drawPoints, and UpdateDrawSeries converts them to
 * axis values after every change. EndDrawing keeps or discards the shape and rebuilds the list
 * box. SetTool and ClearSelectState call EndDrawing first, so a half-drawn shape is resolved
 * before the tool changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BELNEZA.DrawLibrary;
using BELNEZAChart.Chart;
using BELNEZAChart.Diagram;
using BELNEZAChart.Series;

namespace TeldaRex.Mod
{
    /// <summary>
    /// 背景图形编辑：在图版上用鼠标绘制直线、折线、曲线、多边形、区域、矩形、椭圆和散点，
    /// 绘制的图形作为图版的背景（母版）图形保存
    /// </summary>
    public partial class ModBGEditor : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 绘图工具
        /// </summary>
        private enum ShapeTool
        {
            /// <summary>
            /// No tool: chart_MouseDown ignores presses and SetTool restores the default cursor.
            /// </summary>
            None,
            Line,
            Polyline,
            Curve,
            Polygon,
            Area,
            Rect,
            Ellipse,
            Dot,
        }

        /// <summary>
        /// 椭圆的取点数
        /// </summary>
        private const int ELLIPSE_POINT_COUNT = 72;

        /// <summary>
        /// When null, the control stays inert: the constructor returns before hooking mouse events,
        /// and the handlers check it.
        /// </summary>
        private BaseChart m_chart = null;
        /// <summary>
        /// EndDrawing reads this to decide how many points a shape needs, so it must still hold the
        /// tool the shape was started with; SetTool ends drawing before reassigning it.
        /// </summary>
        private ShapeTool m_tool = ShapeTool.None;
        private DashStyle m_dashStyle = DashStyle.Solid;
        private DotSymbol m_symbol = DotSymbol.Circle;

        /// <summary>
        /// 正在绘制的图形及其屏幕点
        /// </summary>
        private BaseSeries m_drawSeries = null;
        /// <summary>
        /// Screen pixels of the shape in progress. For every tool except Dot the last element is a
        /// rubber-band point that follows the mouse; Rect and Ellipse only ever hold the anchor and
        /// that point.
        /// </summary>
        private List<Point> m_drawPoints = new List<Point>();

        /// <param name="chart">所编辑的图版</param>
        /// <param name="isShowCustomColorForm">是否用自定义颜色窗体选择颜色</param>
        public ModBGEditor(BaseChart chart, bool isShowCustomColorForm)
        {
            InitializeComponent();
            InitSymbolItems();

            // The pen and fill pickers open the shared colour dialog on button click and their
            // built-in popup is suppressed.
            if (isShowCustomColorForm)
            {
                this.colorPickPen.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(DotNetBaseUI.OfferMethodClass.ColorEdit_Click);
                DotNetBaseUI.OfferMethodClass.ColorEditNotShowColorPopup(this.colorPickPen);
                this.colorPickBrush.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(DotNetBaseUI.OfferMethodClass.ColorEdit_Click);
                DotNetBaseUI.OfferMethodClass.ColorEditNotShowColorPopup(this.colorPickBrush);
            }
            // Defaults for new shapes: black pen, transparent fill, width 1.
            colorPickPen.Color = Color.Black;
            colorPickBrush.Color = Color.Transparent;
            textEditPenWidth.Text = "1";

            m_chart = chart;
            if (m_chart == null)
                return;
            // The chart is hosted in ucChart at its full size, and mouse events are hooked on the
            // chart itself rather than on the host.
            m_chart.AttachControl(ucChart);
            m_chart.Location = new Point(0, 0);
            m_chart.OnSizeChanged(ucChart.Width, ucChart.Height);
            m_chart.MouseDown += new MouseEventHandler(chart_MouseDown);
            m_chart.MouseMove += new MouseEventHandler(chart_MouseMove);
            m_chart.MouseUp += new MouseEventHandler(chart_MouseUp);
            // Existing background shapes are listed as soon as the editor opens.
            RefreshShapeList();
        }

        /// <summary>
        /// 结束正在绘制的图形，退出绘图工具并取消图形的选中
        /// </summary>
        public void ClearSelectState()
        {
            // SetTool also calls EndDrawing, but the second call returns at once because
            // m_drawSeries is already null.
            EndDrawing();
            SetTool(ShapeTool.None);
            listShape.ClearSelected();
        }

        #region 私有方法

        private void InitSymbolItems()
        {
            Dictionary<string, Bitmap> symbolImages = new Dictionary<string, Bitmap>()
            {
                { "Circle", Resources.Dot_Circle },
                { "Square", Resources.Dot_Square },
                { "Triangle", Resources.Dot_Triangle },
                { "InvertedTriangle", Resources.Dot_InvertedTriangle },
                { "Diamond", Resources.Dot_Diamond },
                { "Cross", Resources.Dot_Cross },
                { "Plus", Resources.Dot_Plus },
                { "Star", Resources.Dot_Star },
                { "Pentagon", Resources.Dot_Pentagon },
                { "Hexagon", Resources.Dot_Hexagon },
                { "ThreeAngel", Resources.Dot_ThreeAngel },
                { "FourAngel", Resources.Dot_FourAngel },
                { "SixAngel", Resources.Dot_SixAngel },
                { "Cocklebur", Resources.Dot_Cocklebur },
            };
            // 只列出符号库中有的散点符号
            foreach (KeyValuePair<string, Bitmap> pair in symbolImages)
            {
                DotSymbol symbol;
                // Names that DotSymbol does not define are skipped; the parsed value goes into Tag
                // for menuSymbol_Click to read back.
                if (!Enum.TryParse(pair.Key, out symbol))
                    continue;
                ToolStripMenuItem item = new ToolStripMenuItem(pair.Key, pair.Value, menuSymbol_Click);
                item.Tag = symbol;
                btnDot.DropDownItems.Add(item);
            }
        }

        private void SetTool(ShapeTool tool)
        {
            // Ending must happen before m_tool changes, because EndDrawing's point rules depend on
            // the old tool.
            EndDrawing();
            m_tool = tool;
            // Only tool-strip buttons tagged with a ShapeTool get checked; btnDot is a drop-down
            // button and is highlighted through its back colour instead.
            foreach (ToolStripItem item in toolStripShape.Items)
            {
                ToolStripButton button = item as ToolStripButton;
                if (button != null && button.Tag is ShapeTool)
                    button.Checked = (ShapeTool)button.Tag == tool;
            }
            btnDot.BackColor = tool == ShapeTool.Dot ? SystemColors.ControlDark : SystemColors.Control;
            if (m_chart != null)
                m_chart.Cursor = tool == ShapeTool.None ? Cursors.Default : Cursors.Cross;
        }

        /// <summary>
        /// The items are the BaseSeries objects themselves, so btnApplyStyle_Click and
        /// btnDelete_Click use SelectedItem directly.
        /// </summary>
        private void RefreshShapeList()
        {
            listShape.Items.Clear();
            if (m_chart == null)
                return;
            foreach (BaseSeries shape in m_chart.GetAllMasterPageShape())
                listShape.Items.Add(shape);
        }

        /// <summary>
        /// A radar diagram converts with its own method; any other diagram is treated as DiagramXY,
        /// with main axis 0 giving X and axis 1 giving Y, and the third component is 0.
        /// </summary>
        private AxisValue ToAxisValue(Point point)
        {
            DiagramRadar radar = m_chart.GetDiagram() as DiagramRadar;
            if (radar != null)
                return radar.PointToAxisValue(point);
            DiagramXY diagram = m_chart.GetDiagram() as DiagramXY;
            object x = 0;
            object y = 0;
            diagram.GetMainAxisByIndex(0).PointToAxisPoint(point, ref x);
            diagram.GetMainAxisByIndex(1).PointToAxisPoint(point, ref y);
            return new AxisValue(Convert.ToDouble(x), Convert.ToDouble(y), 0.0);
        }

        /// <summary>
        /// 按当前样式设置图形的画笔和画刷
        /// </summary>
        private void ApplyStyle(BaseElemView view)
        {
            float penWidth = 1;
            // If the text does not parse, TryParse sets penWidth to 0, not to the initial 1.
            float.TryParse(textEditPenWidth.Text, out penWidth);
            view.PenColor = colorPickPen.Color;
            view.PenWidth = penWidth;
            view.PenStyle = m_dashStyle;
            // Each call creates a new brush; the default transparent fill leaves polygons
            // unfilled.
            view.ElemBrush = new SolidBrush(colorPickBrush.Color);
            ElemViewDot dotView = view as ElemViewDot;
            if (dotView != null)
                dotView.SymbolType = m_symbol;
        }

        /// <summary>
        /// Appends the smallest positive number that makes an unused name. For example, with 直线1
        /// and 直线3 present it returns 直线2. BeginDrawing calls it before adding the new series, so
        /// the new shape does not count itself.
        /// </summary>
        private string CreateShapeName(string caption)
        {
            List<BaseSeries> shapes = m_chart.GetAllMasterPageShape();
            for (int i = 1; ; ++i)
            {
                string name = caption + i;
                if (!shapes.Exists(r => r.Name == name))
                    return name;
            }
        }

        private void BeginDrawing(Point point)
        {
            BaseElemView view = null;
            string caption = "";
            // Line, Polyline and Curve share the polyline view, and Polygon, Area, Rect and
            // Ellipse share the polygon view; they differ only in how points are collected and in
            // the name caption.
            switch (m_tool)
            {
                case ShapeTool.Line:
                    view = new ElemViewPolyline();
                    caption = "直线";
                    break;
                case ShapeTool.Polyline:
                    view = new ElemViewPolyline();
                    caption = "折线";
                    break;
                case ShapeTool.Curve:
                    view = new ElemViewPolyline();
                    caption = "曲线";
                    break;
                case ShapeTool.Dot:
                    view = new ElemViewDot();
                    caption = "散点";
                    break;
                case ShapeTool.Polygon:
                    view = new ElemViewPolygon();
                    caption = "多边形";
                    break;
                case ShapeTool.Area:
                    view = new ElemViewPolygon();
                    caption = "区域";
                    break;
                case ShapeTool.Rect:
                    view = new ElemViewPolygon();
                    caption = "矩形";
                    break;
                case ShapeTool.Ellipse:
                    view = new ElemViewPolygon();
                    caption = "椭圆";
                    break;
                default:
                    return;
            }
            ApplyStyle(view);
            view.CanFocus = false;
            view.CanDrag = false;

            m_drawSeries = new BaseSeries();
            m_drawSeries.Name = CreateShapeName(caption);
            m_drawSeries.View = view;
            m_drawPoints.Clear();
            // The first point is the anchor. Other tools get a second copy as the rubber-band
            // point, so a fresh shape starts with two equal points.
            m_drawPoints.Add(point);
            // 折线和多边形的最后一点跟随鼠标移动
            if (m_tool != ShapeTool.Dot)
                m_drawPoints.Add(point);

            // The series is added immediately so it renders while being drawn; EndDrawing removes
            // it again if it turns out invalid.
            m_chart.AddMasterPageShape(m_drawSeries, true);
            UpdateDrawSeries();
        }

        /// <summary>
        /// 由屏幕点计算正在绘制图形的坐标点
        /// </summary>
        private void UpdateDrawSeries()
        {
            List<Point> points = m_drawPoints;
            // Rect and Ellipse derive a new point list from the anchor and current corner, leaving
            // m_drawPoints at two entries.
            if (m_tool == ShapeTool.Rect || m_tool == ShapeTool.Ellipse)
            {
                Point p0 = m_drawPoints[0];
                Point p1 = m_drawPoints[m_drawPoints.Count - 1];
                points = new List<Point>();
                if (m_tool == ShapeTool.Rect)
                {
                    // Corners go round the box: p0=(10,20) and p1=(50,60) give (10,20), (50,20),
                    // (50,60), (10,60).
                    points.Add(p0);
                    points.Add(new Point(p1.X, p0.Y));
                    points.Add(p1);
                    points.Add(new Point(p0.X, p1.Y));
                }
                else
                {
                    // The ellipse is inscribed in the dragged box and sampled every 5 degrees. For
                    // p0=(0,0) and p1=(100,40) the centre is (50,20) with rx 50 and ry 20; i=0
                    // gives (100,20) and i=18 gives (50,40).
                    double cx = (p0.X + p1.X) / 2.0, cy = (p0.Y + p1.Y) / 2.0;
                    double rx = Math.Abs(p1.X - p0.X) / 2.0, ry = Math.Abs(p1.Y - p0.Y) / 2.0;
                    for (int i = 0; i < ELLIPSE_POINT_COUNT; ++i)
                    {
                        double angle = 2 * Math.PI * i / ELLIPSE_POINT_COUNT;
                        points.Add(new Point((int)Math.Round(cx + rx * Math.Cos(angle)), (int)Math.Round(cy + ry * Math.Sin(angle))));
                    }
                }
            }

            // Data is rebuilt from the screen points on every call, so all axis values reflect the
            // axis mapping at that moment.
            m_drawSeries.Data.Clear();
            foreach (Point point in points)
                m_drawSeries.Data.Add(ToAxisValue(point));
            m_chart.RefreshChart();
        }

        /// <summary>
        /// 结束绘制：去掉跟随鼠标的点，点数不足的图形不保留
        /// </summary>
        private void EndDrawing()
        {
            if (m_drawSeries == null)
                return;

            int minCount = 2;
            // For Polyline and Polygon the final vertex is already fixed by a click, so the
            // rubber-band point is dropped. A double-click at C after A and B gives [A,B,C,C] on
            // the first click, and this step leaves [A,B,C].
            if (m_tool == ShapeTool.Polyline || m_tool == ShapeTool.Polygon)
                m_drawPoints.RemoveAt(m_drawPoints.Count - 1);
            // Minimum point counts are 1 for Dot, 3 for Polygon and Area, and 2 for the rest.
            if (m_tool == ShapeTool.Dot)
                minCount = 1;
            else if (m_tool == ShapeTool.Polygon || m_tool == ShapeTool.Area)
                minCount = 3;

            // A shape with two or more points also needs one point that differs from the first.
            // For example, a Line pressed and released on the same pixel holds [P,P] and is
            // discarded. A lone Dot passes because its count is below 2.
            bool isValid = m_drawPoints.Count >= minCount && (m_drawPoints.Count < 2 || m_drawPoints.Exists(r => r != m_drawPoints[0]));
            if (isValid)
            {
                // Points are converted again because the rubber-band point may have been removed.
                UpdateDrawSeries();
            }
            else
            {
                // A copy of the chart's list is made, the unfinished series is removed from it,
                // and the list is set back.
                List<BaseSeries> shapes = new List<BaseSeries>(m_chart.GetAllMasterPageShape());
                shapes.Remove(m_drawSeries);
                m_chart.SetAllMasterShape(shapes);
                m_chart.RefreshChart();
            }

            // Clearing the state lets the next left press start a new shape.
            m_drawSeries = null;
            m_drawPoints.Clear();
            RefreshShapeList();
        }

        #endregion

        #region 事件响应

        private void ucChart_SizeChanged(object sender, EventArgs e)
        {
            if (m_chart == null)
                return;
            m_chart.OnSizeChanged(ucChart.Width, ucChart.Height);
            m_chart.RefreshChart();
        }

        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_chart == null || m_tool == ShapeTool.None)
                return;

            // A right click finishes the current shape, which is how a polyline or polygon can end
            // without a double-click; with nothing in progress it does nothing.
            if (e.Button == MouseButtons.Right)
            {
                EndDrawing();
                return;
            }
            if (e.Button != MouseButtons.Left)
                return;

            // A Dot is started and finished in the same press, so each left click creates its own
            // dot shape.
            if (m_drawSeries == null)
            {
                BeginDrawing(e.Location);
                if (m_tool == ShapeTool.Dot)
                    EndDrawing();
            }
            else if (m_tool == ShapeTool.Polyline || m_tool == ShapeTool.Polygon)
            {
                // 双击结束折线和多边形，单击添加顶点
                if (e.Clicks > 1)
                {
                    EndDrawing();
                    return;
                }
                // The click fixes the rubber-band point at the click position and appends a new
                // one, so the next vertex follows the mouse.
                m_drawPoints[m_drawPoints.Count - 1] = e.Location;
                m_drawPoints.Add(e.Location);
                UpdateDrawSeries();
            }
        }

        private void chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_drawSeries == null)
                return;

            // Curve and Area collect every move event as a freehand point; the other tools only
            // move the last point. This runs with or without a button held, which lets polylines
            // and polygons follow the mouse between clicks.
            if (m_tool == ShapeTool.Curve || m_tool == ShapeTool.Area)
                m_drawPoints.Add(e.Location);
            else
                m_drawPoints[m_drawPoints.Count - 1] = e.Location;
            UpdateDrawSeries();
        }

        private void chart_MouseUp(object sender, MouseEventArgs e)
        {
            // Drag tools finish when the left button is released; Polyline and Polygon keep going
            // until a double-click or right click.
            if (m_drawSeries == null || e.Button != MouseButtons.Left)
                return;

            // 拖动绘制的图形在松开鼠标时完成
            if (m_tool == ShapeTool.Line || m_tool == ShapeTool.Curve || m_tool == ShapeTool.Area
                || m_tool == ShapeTool.Rect || m_tool == ShapeTool.Ellipse)
                EndDrawing();
        }

        private void toolButton_Click(object sender, EventArgs e)
        {
            // The clicked tool-strip item's Tag must hold a ShapeTool.
            SetTool((ShapeTool)((ToolStripItem)sender).Tag);
        }

        private void btnDot_ButtonClick(object sender, EventArgs e)
        {
            // The main part of the dot button selects Dot with the last chosen symbol.
            SetTool(ShapeTool.Dot);
        }

        private void menuSymbol_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            // Picking a symbol updates the symbol and the button image, and selects the Dot tool.
            m_symbol = (DotSymbol)item.Tag;
            btnDot.Image = item.Image;
            SetTool(ShapeTool.Dot);
        }

        private void menuDashStyle_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            // The dash style is read only by ApplyStyle, so it affects shapes started afterwards
            // or restyled with the apply button, not the shape being drawn.
            m_dashStyle = (DashStyle)item.Tag;
            btnDashStyle.Image = item.Image;
        }

        private void btnApplyStyle_Click(object sender, EventArgs e)
        {
            // Copies the current pen, fill and dash style onto the selected shape, plus the symbol
            // when it is a dot.
            BaseSeries shape = listShape.SelectedItem as BaseSeries;
            if (shape == null || shape.View == null)
                return;
            ApplyStyle(shape.View);
            m_chart.RefreshChart();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            BaseSeries shape = listShape.SelectedItem as BaseSeries;
            if (m_chart == null || shape == null)
                return;

            // Removal works on a copy of the chart's list, which is then set back.
            List<BaseSeries> shapes = new List<BaseSeries>(m_chart.GetAllMasterPageShape());
            shapes.Remove(shape);
            m_chart.SetAllMasterShape(shapes);
            m_chart.RefreshChart();
            RefreshShapeList();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (m_chart == null)
                return;
            // The shape in progress is resolved first so m_drawSeries does not point to a series
            // that was just cleared.
            EndDrawing();
            m_chart.ClearAllMasterPageShape();
            m_chart.RefreshChart();
            RefreshShapeList();
        }

        #endregion
    }
}
