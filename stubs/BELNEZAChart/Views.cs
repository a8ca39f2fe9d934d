// Stand-in for the chart engine (BELNEZAChart.Series): the views that say how a series draws (dots, colour-by-Z dots,
// lines, polylines, bars, statistic bars, stacked bars, polygons and fitting lines), drawn plainly with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using BELNEZA.DrawLibrary;
using BELNEZAChart.Diagram;
using BELNEZAChart.Fitting;

namespace BELNEZAChart.Series
{
    /// <summary>
    /// 绘制时的上下文：画布、绘图区、坐标换算与全部系列
    /// </summary>
    internal class DrawContext
    {
        public Graphics G;
        public RectangleF Plot;
        public BaseDiagram Diagram;
        public List<BaseSeries> AllSeries = new List<BaseSeries>();
        /// <summary>
        /// 正在画背景（母版）图形：雷达图中也不分段、不画顶点、不收在辐射轴末端内
        /// </summary>
        public bool IsShape;
        public static readonly Font LabelFont = new Font(FontFamily.GenericSansSerif, 8f);

        /// <summary>
        /// 值转屏幕点；不可绘制时返回 false
        /// </summary>
        public bool Map(BaseElemView view, double x, double y, out PointF p)
        {
            p = Diagram.MapPoint(view, x, y, IsShape);
            return !float.IsNaN(p.X) && !float.IsNaN(p.Y);
        }
    }

    /// <summary>
    /// 图元视图基类
    /// </summary>
    public abstract class BaseElemView
    {
        public bool CanDrag = false;
        public bool CanFocus = true;
        public bool Visible = true;
        public int XAxisIndex = -1;
        public int YAxisIndex = -1;
        public Color PenColor = Color.RoyalBlue;
        public DashStyle PenStyle = DashStyle.Solid;
        public float PenWidth = 1f;
        public AutoSortAxis autoSortMode = AutoSortAxis.None;
        public AttachAxis attachAxisVal = AttachAxis.XAxisAtLeft;
        public Brush ElemBrush = new SolidBrush(Color.RoyalBlue);
        public Brush FocusBrush = new SolidBrush(Color.FromArgb(96, Color.Orange));
        public ElemSampleLabel SampleLabel = new ElemSampleLabel();

        [NonSerialized] internal List<int> m_focusIndex = new List<int>();
        [NonSerialized] internal bool m_isFocused;

        /// <summary>
        /// 系列是否被选中
        /// </summary>
        public bool IsFocused
        {
            get { return m_isFocused; }
        }

        /// <summary>
        /// 选中点在源数据中的序号
        /// </summary>
        public List<int> GetFocusedSrcDataIndex()
        {
            return new List<int>(Focus);
        }

        /// <summary>
        /// 选中第 index 个点；-1 取消选中
        /// </summary>
        public void FocuseElemByIndex(int index)
        {
            Focus.Clear();
            if (index >= 0)
                Focus.Add(index);
        }

        /// <summary>
        /// 按源数据序号选中点
        /// </summary>
        public void FocuseElemBySrcDatIdx(int index)
        {
            FocuseElemByIndex(index);
        }

        internal List<int> Focus
        {
            get
            {
                if (m_focusIndex == null)
                    m_focusIndex = new List<int>();
                return m_focusIndex;
            }
        }

        internal Pen CreatePen()
        {
            Pen pen = new Pen(PenColor, PenWidth > 0 ? PenWidth : 1f);
            pen.DashStyle = PenStyle == DashStyle.Custom ? DashStyle.Solid : PenStyle;
            return pen;
        }

        /// <summary>
        /// 绘制系列
        /// </summary>
        internal abstract void Draw(BaseSeries series, DrawContext ctx);

        /// <summary>
        /// 命中的数据序号，未命中为 -1
        /// </summary>
        internal virtual int HitTest(BaseSeries series, DrawContext ctx, PointF p)
        {
            int best = -1;
            double bestDist = 7;
            for (int i = 0; i < series.Data.Count; i++)
            {
                AxisValue av = series.Data[i];
                PointF q;
                if (av == null || !av.Enable || !ctx.Map(this, av.x, av.y, out q))
                    continue;
                double d = Math.Sqrt((q.X - p.X) * (q.X - p.X) + (q.Y - p.Y) * (q.Y - p.Y));
                if (d <= bestDist)
                {
                    bestDist = d;
                    best = i;
                }
            }
            return best;
        }

        /// <summary>
        /// 系列在某轴方向上绘制所占的值范围
        /// </summary>
        internal virtual bool GetExtent(BaseSeries series, List<BaseSeries> allSeries, bool isX, out double min, out double max)
        {
            min = double.MaxValue;
            max = double.MinValue;
            foreach (AxisValue av in series.Data)
            {
                if (av == null || !av.Enable)
                    continue;
                double v = isX ? av.x : av.y;
                if (double.IsNaN(v) || double.IsInfinity(v))
                    continue;
                min = Math.Min(min, v);
                max = Math.Max(max, v);
            }
            return min <= max;
        }

        /// <summary>
        /// 自动标注与点标签
        /// </summary>
        internal void DrawPointTexts(BaseSeries series, DrawContext ctx, int index, PointF p)
        {
            AxisValue av = series.Data[index];
            if (series.AnnotateAxis != 0)
            {
                string text = series.FormatAnnotate(series.AnnotateAxis == 1 ? av.x : av.y);
                SizeF s = ctx.G.MeasureString(text, DrawContext.LabelFont);
                using (SolidBrush b = new SolidBrush(PenColor))
                    ctx.G.DrawString(text, DrawContext.LabelFont, b, p.X - s.Width / 2, p.Y - s.Height - 4);
            }
            if (SampleLabel != null && SampleLabel.visible)
            {
                string text = Math.Round(av.Z, 2).ToString("0.##", CultureInfo.CurrentCulture);
                SizeF s = ctx.G.MeasureString(text, DrawContext.LabelFont);
                RectangleF r = new RectangleF(p.X + SampleLabel.deltaX - s.Width / 2, p.Y + SampleLabel.deltaY - s.Height / 2, s.Width, s.Height);
                if (SampleLabel.fillVisible && SampleLabel.fillBrush != null)
                    ctx.G.FillRectangle(SampleLabel.fillBrush, r);
                if (SampleLabel.borderVisible && SampleLabel.borderPen != null)
                    ctx.G.DrawRectangle(SampleLabel.borderPen, r.X, r.Y, r.Width, r.Height);
                using (SolidBrush b = new SolidBrush(PenColor))
                    ctx.G.DrawString(text, DrawContext.LabelFont, b, r.X, r.Y);
            }
        }

        /// <summary>
        /// 按排序方式取得可用点的序号
        /// </summary>
        internal List<int> SortedIndexes(BaseSeries series)
        {
            List<int> idx = new List<int>();
            for (int i = 0; i < series.Data.Count; i++)
            {
                if (series.Data[i] != null && series.Data[i].Enable)
                    idx.Add(i);
            }
            if (autoSortMode == AutoSortAxis.X)
                return idx.OrderBy(i => series.Data[i].x).ToList();
            if (autoSortMode == AutoSortAxis.Y)
                return idx.OrderBy(i => series.Data[i].y).ToList();
            return idx;
        }

        /// <summary>
        /// 画点符号
        /// </summary>
        internal static void DrawSymbol(Graphics g, DotSymbol symbol, PointF p, float r, Brush fill, Pen outline)
        {
            RectangleF rc = new RectangleF(p.X - r, p.Y - r, 2 * r, 2 * r);
            PointF[] poly = null;
            switch (symbol.ToString())
            {
                case "Square":
                    if (fill != null) g.FillRectangle(fill, rc);
                    if (outline != null) g.DrawRectangle(outline, rc.X, rc.Y, rc.Width, rc.Height);
                    return;
                case "Triangle":
                    poly = new PointF[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y + r), new PointF(p.X - r, p.Y + r) };
                    break;
                case "InvertedTriangle":
                    poly = new PointF[] { new PointF(p.X - r, p.Y - r), new PointF(p.X + r, p.Y - r), new PointF(p.X, p.Y + r) };
                    break;
                case "Diamond":
                    poly = new PointF[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y), new PointF(p.X, p.Y + r), new PointF(p.X - r, p.Y) };
                    break;
                case "Cross":
                    using (Pen pen = new Pen(outline != null ? outline.Color : Color.Black, 1.5f))
                    {
                        g.DrawLine(pen, p.X - r, p.Y - r, p.X + r, p.Y + r);
                        g.DrawLine(pen, p.X - r, p.Y + r, p.X + r, p.Y - r);
                    }
                    return;
            }
            if (poly != null)
            {
                if (fill != null) g.FillPolygon(fill, poly);
                if (outline != null) g.DrawPolygon(outline, poly);
                return;
            }
            if (fill != null) g.FillEllipse(fill, rc);
            if (outline != null) g.DrawEllipse(outline, rc);
        }

        /// <summary>
        /// 选中点的标记
        /// </summary>
        internal static void DrawFocusMark(Graphics g, PointF p)
        {
            using (Pen pen = new Pen(Color.Red, 1.5f))
                g.DrawEllipse(pen, p.X - 7, p.Y - 7, 14, 14);
        }

        /// <summary>
        /// 按给定顺序连成的折线上，离 p 不到 4 像素的线段终点序号；无则 -1
        /// </summary>
        internal int HitPath(BaseSeries series, DrawContext ctx, PointF p, IEnumerable<int> order)
        {
            PointF prev = PointF.Empty;
            bool hasPrev = false;
            foreach (int i in order)
            {
                PointF q;
                if (!ctx.Map(this, series.Data[i].x, series.Data[i].y, out q))
                    continue;
                if (hasPrev && DistanceToSegment(p, prev, q) <= 4)
                    return i;
                prev = q;
                hasPrev = true;
            }
            return -1;
        }

        internal static double DistanceToSegment(PointF p, PointF a, PointF b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double len = dx * dx + dy * dy;
            double t = len > 0 ? ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len : 0;
            t = Math.Max(0, Math.Min(1, t));
            double x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
            return Math.Sqrt(x * x + y * y);
        }
    }

    /// <summary>
    /// 散点
    /// </summary>
    public class ElemViewDot : BaseElemView
    {
        public DotSymbol SymbolType = DotSymbol.Circle;

        internal virtual Brush GetPointBrush(AxisValue av)
        {
            return ElemBrush;
        }

        internal override void Draw(BaseSeries series, DrawContext ctx)
        {
            using (Pen outline = new Pen(PenColor))
            {
                for (int i = 0; i < series.Data.Count; i++)
                {
                    AxisValue av = series.Data[i];
                    PointF p;
                    if (av == null || !av.Enable || !ctx.Map(this, av.x, av.y, out p))
                        continue;
                    Brush fill = GetPointBrush(av);
                    DrawSymbol(ctx.G, SymbolType, p, 4f, fill, outline);
                    if (fill != ElemBrush)
                        fill.Dispose();
                    if (Focus.Contains(i))
                        DrawFocusMark(ctx.G, p);
                    DrawPointTexts(series, ctx, i, p);
                }
            }
        }
    }

    /// <summary>
    /// 按Z值着色的散点
    /// </summary>
    public class ElemViewZValClrDot : ElemViewDot
    {
        public List<ColorSign> ColorSignList = new List<ColorSign>();
        public bool IsScaleColorBar = false;

        internal override Brush GetPointBrush(AxisValue av)
        {
            List<ColorSign> signs = ColorSignList.Where(s => s != null).OrderBy(s => s.Value).ToList();
            if (signs.Count == 0)
                return ElemBrush;
            double z = av.Z;
            if (z <= signs[0].Value)
                return new SolidBrush(signs[0].Color);
            for (int i = 1; i < signs.Count; i++)
            {
                if (z > signs[i].Value)
                    continue;
                if (!IsScaleColorBar)
                    return new SolidBrush(signs[i - 1].Color);
                double span = signs[i].Value - signs[i - 1].Value;
                double f = span > 0 ? (z - signs[i - 1].Value) / span : 0;
                Color a = signs[i - 1].Color, b = signs[i].Color;
                return new SolidBrush(Color.FromArgb(
                    (int)(a.A + (b.A - a.A) * f), (int)(a.R + (b.R - a.R) * f),
                    (int)(a.G + (b.G - a.G) * f), (int)(a.B + (b.B - a.B) * f)));
            }
            return new SolidBrush(signs[signs.Count - 1].Color);
        }
    }

    /// <summary>
    /// 线类视图基类
    /// </summary>
    public abstract class BaseLineView : BaseElemView
    {
        internal void DrawLine(BaseSeries series, DrawContext ctx, bool drawSymbols, DotSymbol symbol)
        {
            List<PointF> pts = new List<PointF>();
            List<int> idx = new List<int>();
            foreach (int i in SortedIndexes(series))
            {
                PointF p;
                if (!ctx.Map(this, series.Data[i].x, series.Data[i].y, out p))
                    continue;
                pts.Add(p);
                idx.Add(i);
            }
            using (Pen pen = CreatePen())
            {
                if (pts.Count > 1)
                    ctx.G.DrawLines(pen, pts.ToArray());
                using (Pen outline = new Pen(PenColor))
                {
                    for (int k = 0; k < pts.Count; k++)
                    {
                        if (drawSymbols)
                            DrawSymbol(ctx.G, symbol, pts[k], 3.5f, ElemBrush, outline);
                        if (Focus.Contains(idx[k]))
                            DrawFocusMark(ctx.G, pts[k]);
                        DrawPointTexts(series, ctx, idx[k], pts[k]);
                    }
                }
            }
        }

        internal override int HitTest(BaseSeries series, DrawContext ctx, PointF p)
        {
            int hit = base.HitTest(series, ctx, p);
            if (hit >= 0)
                return hit;
            return HitPath(series, ctx, p, SortedIndexes(series));
        }
    }

    /// <summary>
    /// 带点符号的线
    /// </summary>
    public class ElemViewLine : BaseLineView
    {
        public DotSymbol SymbolType = DotSymbol.Circle;

        internal override void Draw(BaseSeries series, DrawContext ctx)
        {
            DrawLine(series, ctx, true, SymbolType);
        }
    }

    /// <summary>
    /// 折线
    /// </summary>
    public class ElemViewPolyline : BaseLineView
    {
        internal override void Draw(BaseSeries series, DrawContext ctx)
        {
            DrawLine(series, ctx, false, DotSymbol.Circle);
        }
    }

    /// <summary>
    /// 柱类视图的公共计算
    /// </summary>
    internal static class BarHelper
    {
        /// <summary>
        /// 值轴上的一段 [v0, v1] 与类别轴上的 [c0, c1] 围成的矩形
        /// </summary>
        public static bool BarRect(BaseElemView view, DrawContext ctx, bool valueOnX, double v0, double v1, double c0, double c1, out RectangleF rect)
        {
            rect = RectangleF.Empty;
            PointF a, b;
            bool okA = valueOnX ? ctx.Map(view, v0, c0, out a) : ctx.Map(view, c0, v0, out a);
            bool okB = valueOnX ? ctx.Map(view, v1, c1, out b) : ctx.Map(view, c1, v1, out b);
            if (!okA || !okB)
                return false;
            rect = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            return true;
        }

        /// <summary>
        /// 值轴的起点：0 在范围内取 0，否则取可视范围下端
        /// </summary>
        public static double BaseLine(BaseElemView view, DrawContext ctx, bool valueOnX)
        {
            ViewAxes axis = new ViewAxes(ctx.Diagram, view);
            BELNEZAChart.Axis.BaseAxis a = valueOnX ? axis.X : axis.Y;
            if (a == null)
                return 0;
            double min = Math.Min(a.visualRange.minValue, a.visualRange.maxValue);
            double max = Math.Max(a.visualRange.minValue, a.visualRange.maxValue);
            if (a.isLogAxis)
                return min > 0 ? min : max / 1000;
            return min <= 0 && max >= 0 ? 0 : min;
        }

        public static void DrawLabel(DrawContext ctx, string text, RectangleF rect, Color color)
        {
            if (string.IsNullOrEmpty(text))
                return;
            SizeF s = ctx.G.MeasureString(text, DrawContext.LabelFont);
            using (SolidBrush b = new SolidBrush(color))
                ctx.G.DrawString(text, DrawContext.LabelFont, b, rect.X + (rect.Width - s.Width) / 2, rect.Y + (rect.Height - s.Height) / 2);
        }
    }

    /// <summary>
    /// 视图所用的坐标轴
    /// </summary>
    internal struct ViewAxes
    {
        public BELNEZAChart.Axis.BaseAxis X;
        public BELNEZAChart.Axis.BaseAxis Y;

        public ViewAxes(BaseDiagram diagram, BaseElemView view)
        {
            X = diagram.GetAxisX(view.XAxisIndex) ?? diagram.GetAxisX(-1);
            Y = diagram.GetAxisY(view.YAxisIndex) ?? diagram.GetAxisY(-1);
        }
    }

    /// <summary>
    /// 柱状图：每点一根柱，从基线到点的Y值
    /// </summary>
    public class ElemViewBar : BaseElemView
    {
        // 柱宽占相邻柱间距的比例
        private const float BarScale = 0.6f;

        /// <summary>
        /// 柱宽与柱心相对序号的偏移：图中各可见柱视图依次并排在每个序号的槽内
        /// </summary>
        private float BarWidth(BaseSeries series, DrawContext ctx, out float offset)
        {
            List<BaseElemView> views = new List<BaseElemView>();
            List<BaseSeries> barSeries = new List<BaseSeries> { series };
            foreach (BaseSeries s in ctx.AllSeries)
            {
                if (!(s.View is ElemViewBar) || !s.View.Visible)
                    continue;
                barSeries.Add(s);
                if (!views.Contains(s.View))
                    views.Add(s.View);
            }
            List<float> xs = new List<float>();
            foreach (BaseSeries s in barSeries)
            {
                foreach (AxisValue av in s.Data)
                {
                    PointF p;
                    if (av != null && av.Enable && ctx.Map(s.View, av.x, av.y, out p))
                        xs.Add(p.X);
                }
            }
            xs.Sort();
            float gap = float.MaxValue;
            for (int i = 1; i < xs.Count; i++)
            {
                if (xs[i] - xs[i - 1] > 0.5f)
                    gap = Math.Min(gap, xs[i] - xs[i - 1]);
            }
            if (gap == float.MaxValue)
                gap = 20;
            float slot = Math.Max(1f, gap * BarScale);
            int count = Math.Max(1, views.Count);
            int k = Math.Max(0, views.IndexOf(this));
            offset = -slot / 2 + slot * (k + 0.5f) / count;
            return slot / count;
        }

        private bool GetBar(BaseSeries series, DrawContext ctx, int i, float width, float offset, out RectangleF rect)
        {
            rect = RectangleF.Empty;
            AxisValue av = series.Data[i];
            PointF top, bottom;
            if (av == null || !av.Enable || !ctx.Map(this, av.x, av.y, out top))
                return false;
            if (!ctx.Map(this, av.x, BarHelper.BaseLine(this, ctx, false), out bottom))
                return false;
            float x = top.X + offset;
            rect = RectangleF.FromLTRB(x - width / 2, Math.Min(top.Y, bottom.Y), x + width / 2, Math.Max(top.Y, bottom.Y));
            return true;
        }

        internal override void Draw(BaseSeries series, DrawContext ctx)
        {
            float offset;
            float width = BarWidth(series, ctx, out offset);
            using (Pen pen = CreatePen())
            {
                for (int i = 0; i < series.Data.Count; i++)
                {
                    RectangleF r;
                    if (!GetBar(series, ctx, i, width, offset, out r))
                        continue;
                    ctx.G.FillRectangle(Focus.Contains(i) ? FocusBrush : ElemBrush, r);
                    ctx.G.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                    DrawPointTexts(series, ctx, i, new PointF(r.X + r.Width / 2, r.Y));
                }
            }
        }

        internal override int HitTest(BaseSeries series, DrawContext ctx, PointF p)
        {
            float offset;
            float width = BarWidth(series, ctx, out offset);
            for (int i = 0; i < series.Data.Count; i++)
            {
                RectangleF r;
                if (GetBar(series, ctx, i, width, offset, out r) && r.Contains(p))
                    return i;
            }
            return -1;
        }
    }

    /// <summary>
    /// 统计柱：把一个轴上的值分段计数（或百分比）后画柱
    /// </summary>
    public class ElemViewStatBar : BaseElemView
    {
        public BarDirect barDirect = BarDirect.Col;
        public float barScale = 1f;
        public bool IsFullMode = false;
        public bool IsAutoRange = true;
        public double StartValue = 0;
        public double StopValue = 100;
        public int AxisStatCount = 10;

        private bool ValueOnX
        {
            get { return barDirect == BarDirect.Col; }
        }

        /// <summary>
        /// 分段：各段下界、段宽与计数（或百分比）
        /// </summary>
        internal bool Statistic(BaseSeries series, out double start, out double width, out double[] heights)
        {
            List<double> values = new List<double>();
            foreach (AxisValue av in series.Data)
            {
                if (av == null || !av.Enable)
                    continue;
                double v = ValueOnX ? av.x : av.y;
                if (!double.IsNaN(v) && !double.IsInfinity(v))
                    values.Add(v);
            }
            int n = AxisStatCount > 0 ? AxisStatCount : 10;
            heights = new double[n];
            start = IsAutoRange && values.Count > 0 ? values.Min() : StartValue;
            double stop = IsAutoRange && values.Count > 0 ? values.Max() : StopValue;
            if (stop <= start)
                stop = start + 1;
            width = (stop - start) / n;
            if (values.Count == 0)
                return false;
            foreach (double v in values)
            {
                if (v < start || v > stop)
                    continue;
                int k = Math.Min(n - 1, (int)((v - start) / width));
                heights[k] += 1;
            }
            if (IsFullMode)
            {
                for (int k = 0; k < n; k++)
                    heights[k] = heights[k] * 100.0 / values.Count;
            }
            return true;
        }

        private bool GetBar(DrawContext ctx, double start, double width, double height, int k, out RectangleF rect)
        {
            double scale = barScale > 0 && barScale <= 1 ? barScale : 1;
            double c0 = start + k * width + width * (1 - scale) / 2;
            double c1 = c0 + width * scale;
            double baseLine = BarHelper.BaseLine(this, ctx, !ValueOnX);
            // 值在X轴上时柱竖直：分段在X轴，高度在Y轴
            return BarHelper.BarRect(this, ctx, !ValueOnX, baseLine, height, c0, c1, out rect);
        }

        internal override void Draw(BaseSeries series, DrawContext ctx)
        {
            double start, width;
            double[] heights;
            if (!Statistic(series, out start, out width, out heights))
                return;
            using (Pen pen = CreatePen())
            {
                for (int k = 0; k < heights.Length; k++)
                {
                    RectangleF r;
                    if (heights[k] <= 0 || !GetBar(ctx, start, width, heights[k], k, out r))
                        continue;
                    ctx.G.FillRectangle(m_isFocused ? FocusBrush : ElemBrush, r);
                    ctx.G.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                    if (series.AnnotateAxis != 0)
                    {
                        string text = series.FormatAnnotate(heights[k]);
                        SizeF s = ctx.G.MeasureString(text, DrawContext.LabelFont);
                        using (SolidBrush b = new SolidBrush(PenColor))
                        {
                            if (ValueOnX)
                                ctx.G.DrawString(text, DrawContext.LabelFont, b, r.X + (r.Width - s.Width) / 2, r.Y - s.Height);
                            else
                                ctx.G.DrawString(text, DrawContext.LabelFont, b, r.Right + 2, r.Y + (r.Height - s.Height) / 2);
                        }
                    }
                }
            }
        }

        internal override int HitTest(BaseSeries series, DrawContext ctx, PointF p)
        {
            double start, width;
            double[] heights;
            if (!Statistic(series, out start, out width, out heights))
                return -1;
            for (int k = 0; k < heights.Length; k++)
            {
                RectangleF r;
                if (heights[k] > 0 && GetBar(ctx, start, width, heights[k], k, out r) && r.Contains(p))
                {
                    // 返回落在该段中的第一个点
                    for (int i = 0; i < series.Data.Count; i++)
                    {
                        AxisValue av = series.Data[i];
                        if (av == null || !av.Enable)
                            continue;
                        double v = ValueOnX ? av.x : av.y;
                        if (v >= start + k * width && v <= start + (k + 1) * width)
                            return i;
                    }
                }
            }
            return -1;
        }

        internal override bool GetExtent(BaseSeries series, List<BaseSeries> allSeries, bool isX, out double min, out double max)
        {
            double start, width;
            double[] heights;
            min = double.MaxValue;
            max = double.MinValue;
            if (!Statistic(series, out start, out width, out heights))
                return false;
            if (isX == ValueOnX)
            {
                min = start;
                max = start + width * heights.Length;
            }
            else
            {
                min = 0;
                max = heights.Max();
            }
            return true;
        }
    }

    /// <summary>
    /// 堆积柱：同一类别上各系列的值依次相叠
    /// </summary>
    public class ElemViewStackBar : BaseElemView
    {
        public BarDirect barDirect = BarDirect.Vertical;
        public bool isDispCaption = false;
        // 柱宽（类别轴上的单位长度）
        private const double BarWidth = 0.6;

        // 值在X轴上时类别在Y轴上，柱横向延伸
        private bool ValueOnX
        {
            get { return barDirect == BarDirect.Vertical; }
        }

        /// <summary>
        /// 第 i 点的一段：类别与值的起止
        /// </summary>
        private List<KeyValuePair<int, double[]>> Segments(BaseSeries series, List<BaseSeries> allSeries)
        {
            Dictionary<double, double> below = new Dictionary<double, double>();
            foreach (BaseSeries other in allSeries)
            {
                if (other == series)
                    break;
                ElemViewStackBar view = other.View as ElemViewStackBar;
                if (view == null || !view.Visible || view.barDirect != barDirect)
                    continue;
                foreach (AxisValue av in other.Data)
                {
                    if (av == null || !av.Enable)
                        continue;
                    double c = ValueOnX ? av.y : av.x;
                    double v = ValueOnX ? av.x : av.y;
                    double acc;
                    below.TryGetValue(c, out acc);
                    below[c] = acc + v;
                }
            }
            List<KeyValuePair<int, double[]>> result = new List<KeyValuePair<int, double[]>>();
            for (int i = 0; i < series.Data.Count; i++)
            {
                AxisValue av = series.Data[i];
                if (av == null || !av.Enable)
                    continue;
                double c = ValueOnX ? av.y : av.x;
                double v = ValueOnX ? av.x : av.y;
                double acc;
                below.TryGetValue(c, out acc);
                below[c] = acc + v;
                result.Add(new KeyValuePair<int, double[]>(i, new double[] { c, acc, acc + v }));
            }
            return result;
        }

        private bool GetBar(DrawContext ctx, double[] seg, out RectangleF rect)
        {
            double half = BarWidth / 2;
            return BarHelper.BarRect(this, ctx, ValueOnX, seg[1], seg[2], seg[0] - half, seg[0] + half, out rect);
        }

        internal override void Draw(BaseSeries series, DrawContext ctx)
        {
            using (Pen pen = CreatePen())
            {
                foreach (KeyValuePair<int, double[]> seg in Segments(series, ctx.AllSeries))
                {
                    RectangleF r;
                    if (!GetBar(ctx, seg.Value, out r))
                        continue;
                    ctx.G.FillRectangle(Focus.Contains(seg.Key) || m_isFocused ? FocusBrush : ElemBrush, r);
                    ctx.G.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                    string text = "";
                    if (isDispCaption)
                        text = series.NameOneLine;
                    if (series.AnnotateAxis != 0)
                        text = (text.Length > 0 ? text + " " : "") + series.FormatAnnotate(seg.Value[2] - seg.Value[1]);
                    BarHelper.DrawLabel(ctx, text, r, Color.Black);
                }
            }
        }

        internal override int HitTest(BaseSeries series, DrawContext ctx, PointF p)
        {
            foreach (KeyValuePair<int, double[]> seg in Segments(series, ctx.AllSeries))
            {
                RectangleF r;
                if (GetBar(ctx, seg.Value, out r) && r.Contains(p))
                    return seg.Key;
            }
            return -1;
        }

        internal override bool GetExtent(BaseSeries series, List<BaseSeries> allSeries, bool isX, out double min, out double max)
        {
            min = double.MaxValue;
            max = double.MinValue;
            foreach (KeyValuePair<int, double[]> seg in Segments(series, allSeries))
            {
                if (isX == ValueOnX)
                {
                    min = Math.Min(min, Math.Min(0, Math.Min(seg.Value[1], seg.Value[2])));
                    max = Math.Max(max, Math.Max(seg.Value[1], seg.Value[2]));
                }
                else
                {
                    min = Math.Min(min, seg.Value[0] - 0.5);
                    max = Math.Max(max, seg.Value[0] + 0.5);
                }
            }
            return min <= max;
        }
    }

    /// <summary>
    /// 多边形：点依次相连并闭合；雷达图中序号回落时另起一个多边形
    /// </summary>
    public class ElemViewPolygon : BaseElemView
    {
        public HitTestMode hitMode = HitTestMode.BOTH;

        /// <summary>
        /// 雷达图的系列按Y（轴序号）回落分段；其余图中和背景图形的全部点为一个多边形
        /// </summary>
        private List<List<int>> Rings(BaseSeries series, DrawContext ctx)
        {
            bool isRadar = ctx.Diagram is DiagramRadar && !ctx.IsShape;
            List<List<int>> rings = new List<List<int>>();
            List<int> ring = null;
            double last = double.MaxValue;
            for (int i = 0; i < series.Data.Count; i++)
            {
                AxisValue av = series.Data[i];
                if (av == null || !av.Enable)
                    continue;
                if (ring == null || (isRadar && av.y <= last))
                {
                    ring = new List<int>();
                    rings.Add(ring);
                }
                ring.Add(i);
                last = av.y;
            }
            return rings;
        }

        private PointF[] RingPoints(BaseSeries series, DrawContext ctx, List<int> ring)
        {
            List<PointF> pts = new List<PointF>();
            foreach (int i in ring)
            {
                PointF p;
                if (ctx.Map(this, series.Data[i].x, series.Data[i].y, out p))
                    pts.Add(p);
            }
            return pts.ToArray();
        }

        internal override void Draw(BaseSeries series, DrawContext ctx)
        {
            using (Pen pen = CreatePen())
            {
                foreach (List<int> ring in Rings(series, ctx))
                {
                    PointF[] pts = RingPoints(series, ctx, ring);
                    if (pts.Length > 2)
                    {
                        Brush fill = m_isFocused || ring.Any(i => Focus.Contains(i)) ? FocusBrush : ElemBrush;
                        if (fill != null)
                            ctx.G.FillPolygon(fill, pts);
                        ctx.G.DrawPolygon(pen, pts);
                    }
                    else if (pts.Length == 2)
                        ctx.G.DrawLines(pen, pts);
                    if (ctx.Diagram is DiagramRadar && !ctx.IsShape)
                    {
                        using (SolidBrush b = new SolidBrush(PenColor))
                        {
                            foreach (PointF p in pts)
                                ctx.G.FillEllipse(b, p.X - 2.5f, p.Y - 2.5f, 5, 5);
                        }
                    }
                    for (int k = 0; k < ring.Count && k < pts.Length; k++)
                        DrawPointTexts(series, ctx, ring[k], pts[k]);
                }
            }
        }

        internal override int HitTest(BaseSeries series, DrawContext ctx, PointF p)
        {
            int hit = base.HitTest(series, ctx, p);
            if (hit >= 0)
                return hit;
            foreach (List<int> ring in Rings(series, ctx))
            {
                PointF[] pts = RingPoints(series, ctx, ring);
                for (int k = 0; k < pts.Length; k++)
                {
                    if (DistanceToSegment(p, pts[k], pts[(k + 1) % pts.Length]) <= 4)
                        return ring[k];
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// 拟合线视图
    /// </summary>
    public class BaseFittingView : BaseElemView
    {
        private BaseFittingLine m_fitting;

        public BaseFittingLine AttachFitting
        {
            get { return m_fitting; }
            internal set { m_fitting = value; }
        }

        internal override void Draw(BaseSeries series, DrawContext ctx)
        {
            List<PointF> pts = new List<PointF>();
            foreach (AxisValue av in series.Data)
            {
                PointF p;
                if (av != null && ctx.Map(this, av.x, av.y, out p))
                    pts.Add(p);
            }
            if (pts.Count < 2)
                return;
            using (Pen pen = CreatePen())
            {
                if (m_isFocused)
                    pen.Width += 2;
                ctx.G.DrawLines(pen, pts.ToArray());
            }
            string name = series.NameOneLine;
            if (name.Length > 0)
            {
                PointF end = pts[pts.Count - 1];
                SizeF s = ctx.G.MeasureString(name, DrawContext.LabelFont);
                float x = Math.Min(end.X, ctx.Plot.Right - s.Width);
                float y = Math.Max(ctx.Plot.Top, Math.Min(end.Y - s.Height, ctx.Plot.Bottom - s.Height));
                using (SolidBrush b = new SolidBrush(PenColor))
                    ctx.G.DrawString(name, DrawContext.LabelFont, b, x, y);
            }
        }

        internal override int HitTest(BaseSeries series, DrawContext ctx, PointF p)
        {
            return HitPath(series, ctx, p, Enumerable.Range(0, series.Data.Count));
        }
    }
}
