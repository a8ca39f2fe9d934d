// Stand-in for the chart engine (BELNEZAChart.Diagram): the XY diagram (main and sub axes, grid, cross lines) and the
// radar diagram (one spoke per axis), with the mapping of series values to the screen.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using BELNEZAChart.Axis;
using BELNEZAChart.Series;

namespace BELNEZAChart.Diagram
{
    /// <summary>
    /// 绘图区基类
    /// </summary>
    public abstract class BaseDiagram
    {
        /// <summary>
        /// 绘图区空白边距：X 左、Y 上、Width 右、Height 下
        /// </summary>
        public Rectangle padding = new Rectangle(0, 0, 0, 0);

        protected BaseAxis m_axisX;
        protected BaseAxis m_axisY;
        protected List<BaseAxis> m_subAxisX = new List<BaseAxis>();
        protected List<BaseAxis> m_subAxisY = new List<BaseAxis>();

        [NonSerialized] internal RectangleF m_plot = new RectangleF(0, 0, 1, 1);

        /// <summary>
        /// X 轴：-1 为主轴，0 起为副轴
        /// </summary>
        public virtual BaseAxis GetAxisX(int index)
        {
            if (index < 0)
                return m_axisX;
            return index < m_subAxisX.Count ? m_subAxisX[index] : null;
        }

        public BaseAxis GetAxisX()
        {
            return GetAxisX(-1);
        }

        /// <summary>
        /// Y 轴：-1 为主轴，0 起为副轴
        /// </summary>
        public virtual BaseAxis GetAxisY(int index)
        {
            if (index < 0)
                return m_axisY;
            return index < m_subAxisY.Count ? m_subAxisY[index] : null;
        }

        public BaseAxis GetAxisY()
        {
            return GetAxisY(-1);
        }

        public List<BaseAxis> GetAllSubAxisX()
        {
            return new List<BaseAxis>(m_subAxisX);
        }

        public List<BaseAxis> GetAllSubAxisY()
        {
            return new List<BaseAxis>(m_subAxisY);
        }

        /// <summary>
        /// 添加Y副轴
        /// </summary>
        public virtual void AddSubAxisY(AxisRange range)
        {
            AxisY axis = new AxisY();
            SetRange(axis, range);
            axis.isMajorGridLineVisible = false;
            m_subAxisY.Add(axis);
        }

        /// <summary>
        /// 设置主X轴范围
        /// </summary>
        public virtual void SetAxisXRange(AxisRange range)
        {
            SetRange(m_axisX, range);
        }

        internal static void SetRange(BaseAxis axis, AxisRange range)
        {
            if (axis == null || range == null)
                return;
            axis.wholeRange = range.Clone();
            axis.visualRange = range.Clone();
        }

        /// <summary>
        /// 值转屏幕点；isShape 为背景（母版）图形的点
        /// </summary>
        internal abstract PointF MapPoint(BaseElemView view, double x, double y, bool isShape);

        /// <summary>
        /// 按绘图空间计算绘图区
        /// </summary>
        internal abstract RectangleF Layout(Graphics g, RectangleF area);

        /// <summary>
        /// 画系列之前的内容（网格等）
        /// </summary>
        internal abstract void DrawBack(DrawContext ctx);

        /// <summary>
        /// 画系列之后的内容（坐标轴等）
        /// </summary>
        internal abstract void DrawFront(DrawContext ctx);

        /// <summary>
        /// 第 index 个轴上数据的范围（X 方向）
        /// </summary>
        internal virtual bool GetDataRangeX(int index, List<BaseSeries> series, out double min, out double max)
        {
            return GetDataRange(index, series, true, out min, out max);
        }

        internal bool GetDataRange(int index, List<BaseSeries> series, bool isX, out double min, out double max)
        {
            min = double.MaxValue;
            max = double.MinValue;
            foreach (BaseSeries s in series)
            {
                if (s.View == null)
                    continue;
                int axisIndex = isX ? s.View.XAxisIndex : s.View.YAxisIndex;
                if (axisIndex != index && !(axisIndex >= 0 && index < 0 && (isX ? GetAxisX(axisIndex) : GetAxisY(axisIndex)) == null))
                    continue;
                double a, b;
                if (!s.View.GetExtent(s, series, isX, out a, out b))
                    continue;
                min = Math.Min(min, a);
                max = Math.Max(max, b);
            }
            return min <= max;
        }

        internal static RectangleF ApplyPadding(RectangleF area, Rectangle pad)
        {
            return RectangleF.FromLTRB(area.Left + pad.X, area.Top + pad.Y,
                Math.Max(area.Left + pad.X + 10, area.Right - pad.Width), Math.Max(area.Top + pad.Y + 10, area.Bottom - pad.Height));
        }
    }

    /// <summary>
    /// 十字线（随鼠标移动）
    /// </summary>
    public class CrossLine
    {
        public delegate string CustomOutText(object axisValue);

        public bool isDisplayCrossLine = true;
        public bool isDisplayLineText = true;
        public Pen crossLinePen = new Pen(Color.Gray, 1f) { DashStyle = DashStyle.Dash };
        public Font lineTextFont = new Font(FontFamily.GenericSansSerif, 8f);
        public Brush lineTextBrush = new SolidBrush(Color.Black);
        public Alignment lineTextPos = Alignment.Left;

        /// <summary>
        /// 自定义十字线文字
        /// </summary>
        public event CustomOutText CustomOutTextEventHandle;

        internal string GetText(BaseAxis axis, double value)
        {
            CustomOutText handler = CustomOutTextEventHandle;
            if (handler != null)
                return handler(value);
            return axis.FormatValue(value);
        }

        /// <summary>
        /// 画十字线的一条线与文字
        /// </summary>
        internal void Draw(Graphics g, RectangleF plot, BaseAxis axis, bool isVertical, PointF mouse)
        {
            if (!isDisplayCrossLine || axis == null)
                return;
            if (isVertical)
                g.DrawLine(crossLinePen, mouse.X, plot.Top, mouse.X, plot.Bottom);
            else
                g.DrawLine(crossLinePen, plot.Left, mouse.Y, plot.Right, mouse.Y);
            if (!isDisplayLineText)
                return;
            double value = axis.PosToValue(isVertical ? mouse.X : mouse.Y);
            if (double.IsNaN(value))
                return;
            string text = GetText(axis, value) ?? "";
            SizeF s = g.MeasureString(text, lineTextFont);
            float x, y;
            if (lineTextPos == Alignment.MouseP)
            {
                x = mouse.X + 4;
                y = mouse.Y - s.Height - 2;
                if (!isVertical)
                    y = mouse.Y + 2;
            }
            else if (isVertical)
            {
                x = mouse.X + 2;
                y = lineTextPos == Alignment.Left ? plot.Bottom - s.Height : plot.Top;
            }
            else
            {
                x = lineTextPos == Alignment.Left ? plot.Left + 2 : plot.Right - s.Width;
                y = mouse.Y - s.Height;
            }
            g.DrawString(text, lineTextFont, lineTextBrush, x, y);
        }
    }

    /// <summary>
    /// 直角坐标绘图区：主X轴在下、主Y轴在左，X副轴依次在上、Y副轴依次在右
    /// </summary>
    public class DiagramXY : BaseDiagram
    {
        public Pen MajorPenX = new Pen(Color.FromArgb(220, 220, 220), 1f);
        public Pen MajorPenY = new Pen(Color.FromArgb(220, 220, 220), 1f);
        public CrossLine xCrossLine = new CrossLine();
        public CrossLine yCrossLine = new CrossLine();

        [NonSerialized] private float[] m_offsets = new float[0];

        public DiagramXY()
        {
            m_axisX = new AxisX();
            m_axisY = new AxisY();
        }

        /// <summary>
        /// 主轴：0 为X轴，1 为Y轴
        /// </summary>
        public BaseAxis GetMainAxisByIndex(int index)
        {
            if (index == 0)
                return m_axisX;
            if (index == 1)
                return m_axisY;
            return null;
        }

        /// <summary>
        /// 设置主Y轴范围
        /// </summary>
        public void SetAxisYRange(AxisRange range)
        {
            SetRange(m_axisY, range);
        }

        internal override PointF MapPoint(BaseElemView view, double x, double y, bool isShape)
        {
            BaseAxis ax = GetAxisX(view.XAxisIndex) ?? m_axisX;
            BaseAxis ay = GetAxisY(view.YAxisIndex) ?? m_axisY;
            return new PointF(ax.ValueToPos(x), ay.ValueToPos(y));
        }

        internal override RectangleF Layout(Graphics g, RectangleF area)
        {
            RectangleF inner = ApplyPadding(area, padding);
            float bottom = m_axisX.MeasureThickness(g, false);
            float left = m_axisY.MeasureThickness(g, true);
            float top = 14, right = 10;
            List<float> offsets = new List<float>();
            float acc = 0;
            foreach (BaseAxis a in m_subAxisX)
            {
                offsets.Add(acc);
                acc += a.MeasureThickness(g, false);
            }
            top = Math.Max(top, acc);
            acc = 0;
            foreach (BaseAxis a in m_subAxisY)
            {
                offsets.Add(acc);
                acc += a.MeasureThickness(g, true);
            }
            right = Math.Max(right, acc);
            m_offsets = offsets.ToArray();
            RectangleF plot = RectangleF.FromLTRB(inner.Left + left, inner.Top + top, inner.Right - right, inner.Bottom - bottom);
            if (plot.Width < 10) plot.Width = 10;
            if (plot.Height < 10) plot.Height = 10;
            m_plot = plot;
            m_axisX.SetDrawPos(plot.Left, plot.Right, false);
            m_axisY.SetDrawPos(plot.Bottom, plot.Top, true);
            foreach (BaseAxis a in m_subAxisX)
                a.SetDrawPos(plot.Left, plot.Right, false);
            foreach (BaseAxis a in m_subAxisY)
                a.SetDrawPos(plot.Bottom, plot.Top, true);
            return plot;
        }

        internal override void DrawBack(DrawContext ctx)
        {
            Graphics g = ctx.G;
            RectangleF plot = ctx.Plot;
            using (Pen minorPen = new Pen(Color.FromArgb(235, 235, 235), 1f) { DashStyle = DashStyle.Dot })
            {
                if (m_axisX.isMinorGridLineVisible)
                {
                    foreach (double v in m_axisX.GetMinorTicks())
                    {
                        float p = m_axisX.ValueToPos(v);
                        if (!float.IsNaN(p)) g.DrawLine(minorPen, p, plot.Top, p, plot.Bottom);
                    }
                }
                if (m_axisY.isMinorGridLineVisible)
                {
                    foreach (double v in m_axisY.GetMinorTicks())
                    {
                        float p = m_axisY.ValueToPos(v);
                        if (!float.IsNaN(p)) g.DrawLine(minorPen, plot.Left, p, plot.Right, p);
                    }
                }
            }
            if (m_axisX.isMajorGridLineVisible)
            {
                foreach (KeyValuePair<double, string> t in m_axisX.GetMajorTicks())
                {
                    float p = m_axisX.ValueToPos(t.Key);
                    if (!float.IsNaN(p)) g.DrawLine(MajorPenX, p, plot.Top, p, plot.Bottom);
                }
            }
            if (m_axisY.isMajorGridLineVisible)
            {
                foreach (KeyValuePair<double, string> t in m_axisY.GetMajorTicks())
                {
                    float p = m_axisY.ValueToPos(t.Key);
                    if (!float.IsNaN(p)) g.DrawLine(MajorPenY, plot.Left, p, plot.Right, p);
                }
            }
        }

        internal override void DrawFront(DrawContext ctx)
        {
            Graphics g = ctx.G;
            RectangleF plot = ctx.Plot;
            using (Pen border = new Pen(Color.FromArgb(160, 160, 160)))
                g.DrawRectangle(border, plot.X, plot.Y, plot.Width, plot.Height);
            m_axisX.Draw(g, plot, 0, 0);
            m_axisY.Draw(g, plot, 2, 0);
            int k = 0;
            foreach (BaseAxis a in m_subAxisX)
                a.Draw(g, plot, 1, k < m_offsets.Length ? m_offsets[k++] : 0);
            foreach (BaseAxis a in m_subAxisY)
                a.Draw(g, plot, 3, k < m_offsets.Length ? m_offsets[k++] : 0);
        }

        /// <summary>
        /// 画十字线
        /// </summary>
        internal void DrawCrossLines(Graphics g, PointF mouse)
        {
            if (!m_plot.Contains(mouse))
                return;
            yCrossLine.Draw(g, m_plot, m_axisX, true, mouse);
            xCrossLine.Draw(g, m_plot, m_axisY, false, mouse);
        }
    }

    /// <summary>
    /// 雷达图绘图区：主轴与各X副轴各为一条辐射轴
    /// </summary>
    public class DiagramRadar : BaseDiagram
    {
        public DrawBorderLineType drawBorderLineType = DrawBorderLineType.D2;
        public bool isDeasil = true;
        public double transformAngle = 0;
        public Pen MajorPenX = new Pen(Color.FromArgb(210, 210, 210), 1f);
        public Pen BorderPen = new Pen(Color.Gray, 1f);

        [NonSerialized] private PointF m_center;
        [NonSerialized] private float m_radius = 1;

        public DiagramRadar()
        {
            m_axisX = new AxisRadar();
        }

        /// <summary>
        /// 添加一条辐射轴
        /// </summary>
        public void AddSubAxisX(AxisRange range)
        {
            AxisRadar axis = new AxisRadar();
            axis.Copy(m_axisX);
            axis.title = "";
            axis.SetCustomTicks(null);
            SetRange(axis, range);
            m_subAxisX.Add(axis);
        }

        /// <summary>
        /// 删除一条辐射轴；删除主轴时由第一条副轴接替
        /// </summary>
        public bool DelSubAxisX(AxisRadar axis)
        {
            if (axis == null)
                return false;
            if (m_subAxisX.Remove(axis))
                return true;
            if (axis != m_axisX)
                return false;
            if (m_subAxisX.Count > 0)
            {
                m_axisX = m_subAxisX[0];
                m_subAxisX.RemoveAt(0);
            }
            else
                m_axisX.title = "";
            return true;
        }

        public bool ClearSubAxisX()
        {
            m_subAxisX.Clear();
            return true;
        }

        /// <summary>
        /// 各辐射轴的序号（作为Y值）与标题
        /// </summary>
        public List<KeyValuePair<object, string>> AxisTitle2Y()
        {
            List<KeyValuePair<object, string>> map = new List<KeyValuePair<object, string>>();
            int i = 0;
            foreach (BaseAxis axis in Spokes())
                map.Add(new KeyValuePair<object, string>(i++, axis.title ?? ""));
            return map;
        }

        public override BaseAxis GetAxisY(int index)
        {
            return null;
        }

        public override void AddSubAxisY(AxisRange range)
        {
        }

        private List<BaseAxis> Spokes()
        {
            List<BaseAxis> spokes = new List<BaseAxis>();
            spokes.Add(m_axisX);
            spokes.AddRange(m_subAxisX);
            return spokes;
        }

        private PointF Direction(double spoke, int count)
        {
            double step = 2 * Math.PI / Math.Max(1, count);
            double angle = -Math.PI / 2 + transformAngle * Math.PI / 180 + (isDeasil ? 1 : -1) * spoke * step;
            return new PointF((float)Math.Cos(angle), (float)Math.Sin(angle));
        }

        /// <summary>
        /// 值在第 y 条辐射轴上的比例；Y 带小数时（背景图形）在相邻两轴的比例之间按角度插值
        /// </summary>
        private static double SpokeFraction(List<BaseAxis> spokes, double x, double y)
        {
            int spoke = (int)Math.Floor(y);
            if (spoke < 0 || spoke >= spokes.Count)
                return double.NaN;
            double t = y - spoke;
            double f = spokes[spoke].ValueToFraction(x);
            return t > 0 ? (1 - t) * f + t * spokes[(spoke + 1) % spokes.Count].ValueToFraction(x) : f;
        }

        internal override PointF MapPoint(BaseElemView view, double x, double y, bool isShape)
        {
            List<BaseAxis> spokes = Spokes();
            double f = SpokeFraction(spokes, x, y);
            if (double.IsNaN(f))
                return new PointF(float.NaN, float.NaN);
            // 系列的点不超出辐射轴末端，背景图形画在绘制处
            if (!isShape)
                f = Math.Max(0, Math.Min(1.05, f));
            PointF d = Direction(y, spokes.Count);
            return new PointF(m_center.X + (float)(d.X * m_radius * f), m_center.Y + (float)(d.Y * m_radius * f));
        }

        /// <summary>
        /// 屏幕点转换为雷达图坐标（按最近一次绘制的位置）：Y 为按角度计的辐射轴序号（可带小数），X 为该处的值
        /// </summary>
        public AxisValue PointToAxisValue(Point point)
        {
            List<BaseAxis> spokes = Spokes();
            int n = spokes.Count;
            double angle = Math.Atan2(point.Y - m_center.Y, point.X - m_center.X) + Math.PI / 2 - transformAngle * Math.PI / 180;
            double y = (isDeasil ? angle : -angle) * n / (2 * Math.PI);
            y = (y % n + n) % n;
            double f = Math.Sqrt(Math.Pow(point.X - m_center.X, 2) + Math.Pow(point.Y - m_center.Y, 2)) / m_radius;
            // 比例随值线性变化，由两个值处的比例解出该处的值
            double f0 = SpokeFraction(spokes, 0, y), f1 = SpokeFraction(spokes, 1, y);
            return new AxisValue((f - f0) / (f1 - f0), y, 0.0);
        }

        internal override RectangleF Layout(Graphics g, RectangleF area)
        {
            RectangleF inner = ApplyPadding(area, padding);
            m_center = new PointF(inner.Left + inner.Width / 2, inner.Top + inner.Height / 2);
            m_radius = Math.Max(10, Math.Min(inner.Width, inner.Height) / 2 - 40);
            m_plot = RectangleF.FromLTRB(m_center.X - m_radius, m_center.Y - m_radius, m_center.X + m_radius, m_center.Y + m_radius);
            return m_plot;
        }

        private PointF[] Ring(int count, double f)
        {
            PointF[] pts = new PointF[count];
            for (int i = 0; i < count; i++)
            {
                PointF d = Direction(i, count);
                pts[i] = new PointF(m_center.X + (float)(d.X * m_radius * f), m_center.Y + (float)(d.Y * m_radius * f));
            }
            return pts;
        }

        internal override void DrawBack(DrawContext ctx)
        {
            Graphics g = ctx.G;
            List<BaseAxis> spokes = Spokes();
            int n = spokes.Count;
            int rings = m_axisX.majorCount > 0 ? Math.Min(m_axisX.majorCount, 50) : 5;
            if (n >= 3 && m_axisX.isMajorGridLineVisible)
            {
                for (int k = 1; k < rings; k++)
                    g.DrawPolygon(MajorPenX, Ring(n, (double)k / rings));
            }
            if (n >= 3)
            {
                PointF[] outer = Ring(n, 1);
                if (drawBorderLineType == DrawBorderLineType.D3)
                {
                    PointF[] shadow = Array.ConvertAll(outer, p => new PointF(p.X + 2, p.Y + 2));
                    using (Pen shadowPen = new Pen(Color.FromArgb(180, 180, 180), BorderPen.Width + 1))
                        g.DrawPolygon(shadowPen, shadow);
                }
                g.DrawPolygon(BorderPen, outer);
            }
            for (int i = 0; i < n; i++)
            {
                PointF d = Direction(i, n);
                g.DrawLine(spokes[i].pen, m_center, new PointF(m_center.X + d.X * m_radius, m_center.Y + d.Y * m_radius));
            }
        }

        internal override void DrawFront(DrawContext ctx)
        {
            Graphics g = ctx.G;
            List<BaseAxis> spokes = Spokes();
            int n = spokes.Count;
            for (int i = 0; i < n; i++)
            {
                BaseAxis axis = spokes[i];
                PointF d = Direction(i, n);
                if (axis.legendVisible)
                {
                    foreach (KeyValuePair<double, string> t in axis.GetMajorTicks())
                    {
                        double f = axis.ValueToFraction(t.Key);
                        if (double.IsNaN(f) || f < 0 || f > 1)
                            continue;
                        g.DrawString(t.Value, axis.legendFont, axis.legendBrush,
                            m_center.X + (float)(d.X * m_radius * f) + 2, m_center.Y + (float)(d.Y * m_radius * f));
                    }
                }
                string text = axis.titleVisible ? (axis.title ?? "") : "";
                AxisRadar radar = axis as AxisRadar;
                string range = "";
                if (radar != null && radar.isRangeInTitle)
                {
                    try
                    {
                        range = string.Format(CultureInfo.CurrentCulture, radar.fomartStr ?? "", axis.FormatValue(axis.visualRange.minValue), axis.FormatValue(axis.visualRange.maxValue));
                    }
                    catch (FormatException)
                    {
                        range = "";
                    }
                }
                SizeF ts = g.MeasureString(text, axis.titleFont);
                SizeF rs = range.Length > 0 ? g.MeasureString(range, radar.rangeInTitleFont) : SizeF.Empty;
                float w = Math.Max(ts.Width, rs.Width), h = ts.Height + rs.Height;
                PointF end = new PointF(m_center.X + d.X * (m_radius + 6), m_center.Y + d.Y * (m_radius + 6));
                float x = end.X - w / 2 + d.X * w / 2;
                float y = end.Y - h / 2 + d.Y * h / 2;
                if (text.Length > 0)
                    g.DrawString(text, axis.titleFont, axis.titleBrush, x + (w - ts.Width) / 2, y);
                if (range.Length > 0)
                    g.DrawString(range, radar.rangeInTitleFont, radar.rangeInTitleBrush, x + (w - rs.Width) / 2, y + ts.Height);
            }
        }

        /// <summary>
        /// 第 index 个轴（-1 为主轴）上数据的范围：Y 值取整等于轴序号的点的 X 值
        /// </summary>
        internal override bool GetDataRangeX(int index, List<BaseSeries> series, out double min, out double max)
        {
            int spoke = index < 0 ? 0 : index + 1;
            min = double.MaxValue;
            max = double.MinValue;
            foreach (BaseSeries s in series)
            {
                foreach (AxisValue av in s.Data)
                {
                    if (av == null || !av.Enable || (int)Math.Round(av.y) != spoke)
                        continue;
                    min = Math.Min(min, av.x);
                    max = Math.Max(max, av.x);
                }
            }
            return min <= max;
        }
    }
}
