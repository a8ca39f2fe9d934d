// Stand-in for the chart engine (BELNEZAChart.Chart): the chart control. It holds the series, the background
// ("master page") shapes and the fitting lines, lays out title, legend and diagram, paints inside the unit's control,
// and answers focus, hit tests, selection, the mark line, drag and drop, and image/PDF export.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using BELNEZAChart.Diagram;
using BELNEZAChart.Fitting;
using BELNEZAChart.Legend;
using BELNEZAChart.Series;
using BELNEZAChart.Title;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace BELNEZAChart.Chart
{
    /// <summary>
    /// 图表控件
    /// </summary>
    public partial class BaseChart : Control
    {
        private ChartType m_chartType;
        private BaseDiagram m_diagram;
        private BaseTitle2D m_title = new BaseTitle2D();
        private BaseLegend2D m_legend = new BaseLegend2D();
        [ChartData] private List<BaseSeries> m_series = new List<BaseSeries>();
        private List<BaseSeries> m_masterShapes = new List<BaseSeries>();
        private List<BaseSeries> m_customShapes = new List<BaseSeries>();
        [ChartData] private List<BaseFittingLine> m_fittingLines = new List<BaseFittingLine>();
        private Brush m_background = new SolidBrush(Color.White);
        private bool m_borderVisible = true;
        private bool m_isShowSelRect = true;
        private bool m_markLineEventEnable = true;
        private bool m_hasMarkLine = false;
        private MarkLineMode m_mlMode = MarkLineMode.HorizLine;

        [NonSerialized] private bool m_saveData = true;
        [NonSerialized] private Point m_mouse = new Point(-1, -1);
        [NonSerialized] private bool m_mouseInside;
        [NonSerialized] private Point m_markPos = new Point(-1, -1);
        [NonSerialized] private bool m_markFromMouse;
        [NonSerialized] private bool m_lineToolActive;
        [NonSerialized] private Point m_lineToolStart = new Point(-1, -1);
        [NonSerialized] private Point m_lineToolEnd;
        [NonSerialized] private RectangleF m_lastPlot;
        private static BaseChart s_focused;

        public event DrawMarkLine DrawMarklineEvent;
        public event BELNEZAChart.DragDrop DragDropEvent;
        public event SelectedChart SelectedChartEvent;
        public event BELNEZAChart.OnPaint OnPaintEvent;
        public event UpdateMenuStrip UpdateMenuStripEvent;
        public event SeriesSelected SeriesSelectedEvent;

        internal BaseChart()
            : this(ChartType.XY)
        {
        }

        private BaseChart(ChartType chartType)
        {
            m_chartType = chartType;
            if (chartType == ChartType.RadarChart)
                m_diagram = new DiagramRadar();
            else
                m_diagram = new DiagramXY();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            Size = new Size(400, 300);
        }

        /// <summary>
        /// 按图表类型创建图表：雷达图为雷达绘图区，其余为直角坐标绘图区
        /// </summary>
        public static BaseChart CreateChart(ChartType chartType)
        {
            return new BaseChart(chartType);
        }

        #region 属性

        public bool isShowSelRect
        {
            get { return m_isShowSelRect; }
            set { m_isShowSelRect = value; Invalidate(); }
        }

        public bool MarkLineEventEnable
        {
            get { return m_markLineEventEnable; }
            set { m_markLineEventEnable = value; }
        }

        /// <summary>
        /// 标记线方式（设置后随鼠标画标记线）
        /// </summary>
        public MarkLineMode MLMode
        {
            get { return m_mlMode; }
            set
            {
                m_mlMode = value;
                m_hasMarkLine = true;
            }
        }

        /// <summary>
        /// 是否为当前焦点图表
        /// </summary>
        public bool IsFocused
        {
            get { return s_focused == this; }
        }

        #endregion

        #region 结构

        public ChartType GetChartType()
        {
            return m_chartType;
        }

        public BaseDiagram GetDiagram()
        {
            return m_diagram;
        }

        public BaseTitle GetTitle()
        {
            return m_title;
        }

        public BaseLegend GetLegend()
        {
            return m_legend;
        }

        public void SetTitile(string title)
        {
            m_title.title = title ?? "";
            Invalidate();
        }

        public void SetBackground(Brush brush)
        {
            m_background = brush;
            Invalidate();
        }

        public void SetBorderVisble(bool visible)
        {
            m_borderVisible = visible;
            Invalidate();
        }

        public bool GetBorderVisble()
        {
            return m_borderVisible;
        }

        /// <summary>
        /// 序列化时是否写出系列数据（模板不写）
        /// </summary>
        public void SetSaveDataFlag(bool isSaveData)
        {
            m_saveData = isSaveData;
        }

        internal bool SaveData
        {
            get { return m_saveData; }
        }

        #endregion

        #region 系列

        public void AddSeries(BaseSeries series, bool isRefresh)
        {
            if (series == null)
                return;
            m_series.Add(series);
            if (isRefresh)
                RefreshChartData();
        }

        public void ClearAllSeries()
        {
            m_series.Clear();
            Invalidate();
        }

        public List<BaseSeries> GetAllSeries()
        {
            return new List<BaseSeries>(m_series);
        }

        public BaseSeries GetSeries(string name)
        {
            return m_series.Find(s => s.Name == name);
        }

        /// <summary>
        /// 系列数据改变后重算其绘制数据
        /// </summary>
        public void CalSeriesDrawData(BaseSeries series)
        {
            Invalidate();
        }

        /// <summary>
        /// 重算（自动适配数据的坐标轴范围、拟合线的绘制点）并重绘
        /// </summary>
        public bool RefreshChartData()
        {
            int i = -1;
            foreach (BELNEZAChart.Axis.BaseAxis axis in ListAxes(true))
            {
                if (axis.setMode == AxisSetMode.Fix)
                    AutoWholeRangeX(i, false);
                i++;
            }
            i = -1;
            foreach (BELNEZAChart.Axis.BaseAxis axis in ListAxes(false))
            {
                if (axis.setMode == AxisSetMode.Fix)
                    AutoWholeRangeY(i, false);
                i++;
            }
            foreach (BaseFittingLine line in m_fittingLines)
                BuildCurve(line);
            Invalidate();
            return true;
        }

        public void RefreshChart()
        {
            Invalidate();
        }

        #endregion

        #region 坐标范围

        private List<BELNEZAChart.Axis.BaseAxis> ListAxes(bool isX)
        {
            List<BELNEZAChart.Axis.BaseAxis> axes = new List<BELNEZAChart.Axis.BaseAxis>();
            BELNEZAChart.Axis.BaseAxis main = isX ? m_diagram.GetAxisX(-1) : m_diagram.GetAxisY(-1);
            if (main == null)
                return axes;
            axes.Add(main);
            axes.AddRange(isX ? m_diagram.GetAllSubAxisX() : m_diagram.GetAllSubAxisY());
            return axes;
        }

        /// <summary>
        /// 全部X轴按数据自动取范围
        /// </summary>
        public void AutoWholeRangeX(bool isRound)
        {
            for (int i = -1; i < m_diagram.GetAllSubAxisX().Count; i++)
                AutoWholeRangeX(i, isRound);
        }

        public void AutoWholeRangeY(bool isRound)
        {
            for (int i = -1; i < m_diagram.GetAllSubAxisY().Count; i++)
                AutoWholeRangeY(i, isRound);
        }

        /// <summary>
        /// 第 axisIndex 个X轴（-1 为主轴）按数据自动取范围
        /// </summary>
        public void AutoWholeRangeX(int axisIndex, bool isRound)
        {
            double min, max;
            if (m_diagram.GetDataRangeX(axisIndex, m_series, out min, out max))
                AutoWholeRangeX(min, max, isRound, axisIndex);
        }

        public void AutoWholeRangeY(int axisIndex, bool isRound)
        {
            double min, max;
            if (m_diagram.GetDataRange(axisIndex, m_series, false, out min, out max))
                AutoWholeRangeY(min, max, isRound, axisIndex);
        }

        /// <summary>
        /// 把第 axisIndex 个X轴（-1 为主轴）的范围设为 [min, max]；isRound 时取整到步长
        /// </summary>
        public void AutoWholeRangeX(double min, double max, bool isRound, int axisIndex)
        {
            SetAxisRange(m_diagram.GetAxisX(axisIndex), min, max, isRound);
        }

        public void AutoWholeRangeY(double min, double max, bool isRound, int axisIndex)
        {
            SetAxisRange(m_diagram.GetAxisY(axisIndex), min, max, isRound);
        }

        private void SetAxisRange(BELNEZAChart.Axis.BaseAxis axis, double min, double max, bool isRound)
        {
            if (axis == null || double.IsNaN(min) || double.IsNaN(max) || min > max)
                return;
            if (axis.isLogAxis)
            {
                if (max <= 0)
                    return;
                if (min <= 0)
                    min = max / 1000;
                if (isRound || min == max)
                {
                    double b = axis.LogBase;
                    min = Math.Pow(b, Math.Floor(Math.Log(min) / Math.Log(b) + 1e-9));
                    max = Math.Pow(b, Math.Ceiling(Math.Log(max) / Math.Log(b) - 1e-9));
                    if (min == max)
                        max = min * b;
                }
            }
            else
            {
                if (min == max)
                {
                    double d = min == 0 ? 1 : Math.Abs(min) * 0.1;
                    min -= d;
                    max += d;
                }
                if (isRound)
                {
                    double step = BELNEZAChart.Axis.BaseAxis.NiceStep((max - min) / (axis.majorCount > 0 ? axis.majorCount : 5));
                    min = Math.Floor(min / step + 1e-9) * step;
                    max = Math.Ceiling(max / step - 1e-9) * step;
                }
            }
            axis.wholeRange.minValue = axis.visualRange.minValue = min;
            axis.wholeRange.maxValue = axis.visualRange.maxValue = max;
            Invalidate();
        }

        #endregion

        #region 背景图形（母版）与自定义图形

        public void AddMasterPageShape(BaseSeries series, bool isRefresh)
        {
            if (series == null)
                return;
            m_masterShapes.Add(series);
            if (isRefresh)
                Invalidate();
        }

        public BaseSeries GetMasterPage(string name)
        {
            return m_masterShapes.Find(s => s.Name == name);
        }

        public List<BaseSeries> GetAllMasterPageShape()
        {
            return new List<BaseSeries>(m_masterShapes);
        }

        public void SetAllMasterShape(List<BaseSeries> shapes)
        {
            m_masterShapes = shapes == null ? new List<BaseSeries>() : new List<BaseSeries>(shapes);
            Invalidate();
        }

        public void ClearAllMasterPageShape()
        {
            m_masterShapes.Clear();
            Invalidate();
        }

        public List<BaseSeries> GetAllCustomShape()
        {
            return new List<BaseSeries>(m_customShapes);
        }

        #endregion

        #region 宿主、焦点与命中

        /// <summary>
        /// 把图表放进单元控件中绘制
        /// </summary>
        public void AttachControl(Control parent)
        {
            if (parent == null)
                return;
            if (Parent != parent)
                parent.Controls.Add(this);
            Size = parent.ClientSize;
        }

        public void OnSizeChanged(int width, int height)
        {
            Size = new Size(Math.Max(0, width), Math.Max(0, height));
            Invalidate();
        }

        /// <summary>
        /// 使本图表成为焦点图表
        /// </summary>
        public new bool Focus()
        {
            BaseChart old = s_focused;
            s_focused = this;
            if (old != null && old != this)
                old.Invalidate();
            if (CanFocus)
                base.Focus();
            Invalidate();
            return true;
        }

        /// <summary>
        /// 屏幕坐标转为本图表的客户区坐标
        /// </summary>
        public Point CalClientPoint(Point screenPoint)
        {
            return PointToClient(screenPoint);
        }

        /// <summary>
        /// 客户区坐标是否落在图表上
        /// </summary>
        public bool HitTest(Point clientPoint)
        {
            return Visible && ClientRectangle.Contains(clientPoint);
        }

        /// <summary>
        /// 由其他图表同步标记线位置
        /// </summary>
        public void UpdateMarklinePos(int x, int y)
        {
            m_markPos = new Point(x, y);
            m_markFromMouse = false;
            Invalidate();
        }

        #endregion

        #region 绘制

        /// <summary>
        /// 画整张图
        /// </summary>
        internal void DrawChart(Graphics g, Rectangle bounds, bool interactive)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(m_background ?? Brushes.White, bounds);
            RectangleF area = RectangleF.FromLTRB(bounds.Left + 4, bounds.Top + 4, bounds.Right - 4, bounds.Bottom - 4);
            area = m_title.Layout(g, area);
            RectangleF outer = area;
            area = m_legend.Reserve(g, area, m_series);
            RectangleF plot = m_diagram.Layout(g, area);
            m_lastPlot = plot;
            DrawContext ctx = new DrawContext { G = g, Plot = plot, Diagram = m_diagram, AllSeries = m_series };
            m_diagram.DrawBack(ctx);
            GraphicsState state = g.Save();
            if (m_diagram is DiagramXY)
                g.SetClip(RectangleF.Inflate(plot, 6, 6));
            ctx.IsShape = true;
            foreach (BaseSeries s in m_masterShapes)
                DrawSeries(s, ctx);
            ctx.IsShape = false;
            foreach (BaseSeries s in m_series)
                DrawSeries(s, ctx);
            foreach (BaseFittingLine line in m_fittingLines)
                DrawSeries(line.FittingLine, ctx);
            if (interactive && m_lineToolActive && m_lineToolStart.X >= 0)
            {
                using (Pen pen = new Pen(Color.Red, 1.5f) { DashStyle = DashStyle.Dash })
                    g.DrawLine(pen, m_lineToolStart, m_lineToolEnd);
            }
            g.Restore(state);
            m_diagram.DrawFront(ctx);
            if (interactive)
            {
                DiagramXY xy = m_diagram as DiagramXY;
                if (xy != null && m_mouseInside)
                    xy.DrawCrossLines(g, m_mouse);
                if (m_hasMarkLine && m_markPos.Y >= 0 && m_mlMode == MarkLineMode.HorizLine && m_markPos.Y >= plot.Top && m_markPos.Y <= plot.Bottom)
                {
                    using (Pen pen = new Pen(Color.Red, 1f))
                        g.DrawLine(pen, plot.Left, m_markPos.Y, plot.Right, m_markPos.Y);
                }
            }
            m_legend.Draw(g, outer, plot, m_series);
            m_title.Draw(g);
            if (m_borderVisible)
            {
                using (Pen pen = new Pen(Color.FromArgb(128, 128, 128)))
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
            if (interactive && m_isShowSelRect && IsFocused)
            {
                using (Pen pen = new Pen(Color.SteelBlue, 1f) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(pen, bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3);
            }
        }

        private static void DrawSeries(BaseSeries s, DrawContext ctx)
        {
            if (s == null || s.View == null || !s.View.Visible)
                return;
            try
            {
                s.View.Draw(s, ctx);
            }
            catch (Exception)
            {
                // 一个系列画不出（如坐标超出画布范围）不影响其余系列
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawChart(e.Graphics, ClientRectangle, true);
            if (m_hasMarkLine && m_markFromMouse && m_markPos.Y >= 0)
            {
                DrawMarkLine handler = DrawMarklineEvent;
                if (handler != null)
                    handler(e.Graphics, m_markPos.X, m_markPos.Y);
            }
            BELNEZAChart.OnPaint paint = OnPaintEvent;
            if (paint != null)
                paint(e.Graphics, ClientRectangle);
        }

        private Bitmap RenderImage()
        {
            int w = Width > 10 ? Width : 800;
            int h = Height > 10 ? Height : 600;
            Bitmap bmp = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bmp))
                DrawChart(g, new Rectangle(0, 0, w, h), false);
            return bmp;
        }

        /// <summary>
        /// 导出为图片
        /// </summary>
        public void exportChartControl(string path, ImageFormat format)
        {
            using (Bitmap bmp = RenderImage())
                bmp.Save(path, format ?? ImageFormat.Png);
        }

        /// <summary>
        /// 导出为 PDF（一页，图表图像铺满）
        /// </summary>
        public bool exportChartControl2Pdf(string path)
        {
            try
            {
                using (Bitmap bmp = RenderImage())
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    ms.Position = 0;
                    using (PdfDocument doc = new PdfDocument())
                    {
                        PdfPage page = doc.AddPage();
                        double w = bmp.Width * 72.0 / 96.0;
                        double h = bmp.Height * 72.0 / 96.0;
                        page.Width = XUnit.FromPoint(w);
                        page.Height = XUnit.FromPoint(h);
                        using (XGraphics gfx = XGraphics.FromPdfPage(page))
                        using (XImage image = XImage.FromStream(ms))
                            gfx.DrawImage(image, 0, 0, w, h);
                        doc.Save(path);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region 鼠标与拖放

        protected override void WndProc(ref Message m)
        {
            // 右键菜单由 OnMouseUp 按选中图元弹出
            const int WM_CONTEXTMENU = 0x007B;
            if (m.Msg == WM_CONTEXTMENU)
                return;
            base.WndProc(ref m);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            SelectedChart selected = SelectedChartEvent;
            if (selected != null)
                selected(this);
            if (m_lineToolActive && e.Button == MouseButtons.Left)
            {
                m_lineToolStart = e.Location;
                m_lineToolEnd = e.Location;
                return;
            }
            SelectAt(e.Location);
            Invalidate();
        }

        /// <summary>
        /// 按点选中图例项、拟合线或系列中的点，并通知单元更新菜单
        /// </summary>
        private void SelectAt(Point p)
        {
            ClearFocus();
            BaseSeries legendHit = m_legend.HitItem(p);
            if (legendHit != null)
            {
                legendHit.View.m_isFocused = true;
                RaiseMenu(SelectElemType.ElemTitle, legendHit);
                return;
            }
            DrawContext ctx = new DrawContext { Plot = m_lastPlot, Diagram = m_diagram, AllSeries = m_series };
            using (Graphics g = CreateGraphics())
            {
                ctx.G = g;
                for (int i = m_series.Count - 1; i >= 0; i--)
                {
                    BaseSeries s = m_series[i];
                    if (s.View == null || !s.View.Visible)
                        continue;
                    int index = s.View.HitTest(s, ctx, p);
                    if (index < 0)
                        continue;
                    s.View.m_isFocused = true;
                    s.View.FocuseElemByIndex(index);
                    RaiseMenu(SelectElemType.ElemSeries, s);
                    SeriesSelected handler = SeriesSelectedEvent;
                    if (handler != null)
                        handler(s);
                    return;
                }
                foreach (BaseFittingLine line in m_fittingLines)
                {
                    BaseSeries s = line.FittingLine;
                    if (s.View.HitTest(s, ctx, p) < 0)
                        continue;
                    s.View.m_isFocused = true;
                    RaiseMenu(SelectElemType.FittingLine, s);
                    return;
                }
            }
            RaiseMenu(SelectElemType.ElemTitle, null);
        }

        private void ClearFocus()
        {
            foreach (BaseSeries s in m_series)
            {
                if (s.View == null)
                    continue;
                s.View.m_isFocused = false;
                s.View.FocuseElemByIndex(-1);
            }
            foreach (BaseFittingLine line in m_fittingLines)
                line.FittingLine.View.m_isFocused = false;
        }

        private void RaiseMenu(SelectElemType type, BaseSeries series)
        {
            UpdateMenuStrip handler = UpdateMenuStripEvent;
            if (handler != null)
                handler(type, series);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_lineToolActive && e.Button == MouseButtons.Left && m_lineToolStart.X >= 0)
            {
                FinishLineTool(m_lineToolStart, e.Location);
                m_lineToolStart = new Point(-1, -1);
                Invalidate();
                return;
            }
            if (e.Button != MouseButtons.Right)
                return;
            for (Control c = Parent; c != null; c = c.Parent)
            {
                if (c.ContextMenuStrip == null)
                    continue;
                c.ContextMenuStrip.Show(this, e.Location);
                break;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            m_mouse = e.Location;
            m_mouseInside = true;
            if (m_lineToolActive && m_lineToolStart.X >= 0)
                m_lineToolEnd = e.Location;
            if (m_markLineEventEnable && m_hasMarkLine)
            {
                m_markPos = e.Location;
                m_markFromMouse = true;
            }
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_mouseInside = false;
            Invalidate();
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            SetDropEffect(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            SetDropEffect(e);
        }

        private static void SetDropEffect(DragEventArgs e)
        {
            if ((e.AllowedEffect & DragDropEffects.Move) != 0)
                e.Effect = DragDropEffects.Move;
            else if ((e.AllowedEffect & DragDropEffects.Copy) != 0)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = e.AllowedEffect;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            BELNEZAChart.DragDrop handler = DragDropEvent;
            if (handler != null)
                handler(e);
        }

        #endregion
    }

    /// <summary>
    /// 标出只在保存数据时写出的字段（保存模板时不写）
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class ChartDataAttribute : Attribute
    {
    }
}
