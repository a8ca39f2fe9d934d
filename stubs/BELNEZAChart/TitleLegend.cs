// Stand-in for the chart engine (BELNEZAChart.Title, BELNEZAChart.Legend): the chart title and the legend of the series.
using System;
using System.Collections.Generic;
using System.Drawing;
using BELNEZAChart.Series;

namespace BELNEZAChart.Title
{
    /// <summary>
    /// 标题基类
    /// </summary>
    public class BaseTitle
    {
        public bool Visible = true;
    }

    /// <summary>
    /// 图表标题
    /// </summary>
    public class BaseTitle2D : BaseTitle
    {
        public string title = "";
        public Font TitleFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
        public Brush TitleBrush = new SolidBrush(Color.Black);
        public DockMode dock = DockMode.Top;
        /// <summary>
        /// 标题四周的空白：X 左、Y 上、Width 右、Height 下
        /// </summary>
        public Rectangle padding = new Rectangle(0, 4, 0, 4);
        public bool BorderVisible = false;
        public bool CanDrag = false;
        public bool CanFocus = false;

        private int m_offsetX;
        private int m_offsetY;
        [NonSerialized] internal RectangleF m_bounds;

        /// <summary>
        /// 标题相对停靠位置的偏移
        /// </summary>
        public void SetDrawOffset(int x, int y)
        {
            m_offsetX = x;
            m_offsetY = y;
        }

        private bool IsShown
        {
            get { return Visible && !string.IsNullOrEmpty(title); }
        }

        /// <summary>
        /// 从可用区域中让出标题所占空间，返回余下区域
        /// </summary>
        internal RectangleF Layout(Graphics g, RectangleF area)
        {
            m_bounds = RectangleF.Empty;
            if (!IsShown)
                return area;
            SizeF s = g.MeasureString(title, TitleFont);
            bool vertical = dock == DockMode.Left || dock == DockMode.Right;
            float w = (vertical ? s.Height : s.Width) + padding.X + padding.Width;
            float h = (vertical ? s.Width : s.Height) + padding.Y + padding.Height;
            switch (dock)
            {
                case DockMode.Bottom:
                    m_bounds = new RectangleF(area.Left + (area.Width - w) / 2, area.Bottom - h, w, h);
                    area = RectangleF.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - h);
                    break;
                case DockMode.Left:
                    m_bounds = new RectangleF(area.Left, area.Top + (area.Height - h) / 2, w, h);
                    area = RectangleF.FromLTRB(area.Left + w, area.Top, area.Right, area.Bottom);
                    break;
                case DockMode.Right:
                    m_bounds = new RectangleF(area.Right - w, area.Top + (area.Height - h) / 2, w, h);
                    area = RectangleF.FromLTRB(area.Left, area.Top, area.Right - w, area.Bottom);
                    break;
                case DockMode.Any:
                    m_bounds = new RectangleF(area.Left + (area.Width - w) / 2, area.Top, w, h);
                    break;
                default:
                    m_bounds = new RectangleF(area.Left + (area.Width - w) / 2, area.Top, w, h);
                    area = RectangleF.FromLTRB(area.Left, area.Top + h, area.Right, area.Bottom);
                    break;
            }
            m_bounds.Offset(m_offsetX, m_offsetY);
            return area;
        }

        internal void Draw(Graphics g)
        {
            if (!IsShown || m_bounds.IsEmpty)
                return;
            RectangleF inner = RectangleF.FromLTRB(m_bounds.Left + padding.X, m_bounds.Top + padding.Y, m_bounds.Right - padding.Width, m_bounds.Bottom - padding.Height);
            if (dock == DockMode.Left || dock == DockMode.Right)
            {
                System.Drawing.Drawing2D.GraphicsState state = g.Save();
                g.TranslateTransform(inner.Left + inner.Width / 2, inner.Top + inner.Height / 2);
                g.RotateTransform(dock == DockMode.Left ? -90 : 90);
                SizeF s = g.MeasureString(title, TitleFont);
                g.DrawString(title, TitleFont, TitleBrush, -s.Width / 2, -s.Height / 2);
                g.Restore(state);
            }
            else
                g.DrawString(title, TitleFont, TitleBrush, inner.Left, inner.Top);
            if (BorderVisible)
            {
                using (Pen pen = new Pen(Color.Gray))
                    g.DrawRectangle(pen, m_bounds.X, m_bounds.Y, m_bounds.Width - 1, m_bounds.Height - 1);
            }
        }
    }
}

namespace BELNEZAChart.Legend
{
    /// <summary>
    /// 图例基类
    /// </summary>
    public class BaseLegend
    {
        public HorizontalDockMode HorizDockMode = HorizontalDockMode.RightOuter;

        protected int m_offsetX;
        protected int m_offsetY;

        /// <summary>
        /// 图例相对停靠位置的偏移
        /// </summary>
        public void SetDrawOffset(int x, int y, int z)
        {
            m_offsetX = x;
            m_offsetY = y;
        }
    }

    /// <summary>
    /// 图例：每个可见系列一项（符号与名称）
    /// </summary>
    public class BaseLegend2D : BaseLegend
    {
        public bool Visible = true;
        public VerticalDockMode VertiDockMode = VerticalDockMode.TopDiagram;
        public LegendLayoutMode LayoutMode = LegendLayoutMode.Vertical;
        public int RowCount = 1;
        public int ColumnCount = 1;
        public Pen BorderPen = new Pen(Color.Gray, 1f);
        public Brush BorderFillBrush = new SolidBrush(Color.White);
        public bool BorderVisible = true;
        public Font TextFont = new Font(FontFamily.GenericSansSerif, 8f);
        public bool TextVisible = true;
        public int SymbolRadius = 4;
        public bool SymbolVisible = true;

        [NonSerialized] internal RectangleF m_bounds;
        [NonSerialized] internal List<KeyValuePair<RectangleF, BaseSeries>> m_items = new List<KeyValuePair<RectangleF, BaseSeries>>();

        private static List<BaseSeries> Entries(List<BaseSeries> series)
        {
            return series.FindAll(s => s != null && s.View != null && s.AttachLegend.Visible);
        }

        /// <summary>
        /// 各项大小与行列数
        /// </summary>
        private SizeF Measure(Graphics g, List<BaseSeries> entries, out SizeF item, out int cols, out int rows)
        {
            float textW = 0, textH = TextFont.GetHeight(g);
            foreach (BaseSeries s in entries)
                textW = Math.Max(textW, g.MeasureString(s.LegendText, TextFont).Width);
            float sym = SymbolVisible ? Math.Max(2, SymbolRadius) * 2 + 6 : 0;
            item = new SizeF(sym + (TextVisible ? textW : 0) + 6, Math.Max(textH, SymbolRadius * 2) + 4);
            int n = Math.Max(1, entries.Count);
            if (LayoutMode == LegendLayoutMode.Horzi)
            {
                rows = Math.Max(1, Math.Min(RowCount, n));
                cols = (n + rows - 1) / rows;
            }
            else
            {
                cols = Math.Max(1, Math.Min(ColumnCount, n));
                rows = (n + cols - 1) / cols;
            }
            return new SizeF(cols * item.Width + 4, rows * item.Height + 4);
        }

        /// <summary>
        /// 外侧停靠时让出图例所占空间，返回余下区域
        /// </summary>
        internal RectangleF Reserve(Graphics g, RectangleF area, List<BaseSeries> series)
        {
            List<BaseSeries> entries = Entries(series);
            if (!Visible || entries.Count == 0)
                return area;
            SizeF item;
            int cols, rows;
            SizeF size = Measure(g, entries, out item, out cols, out rows);
            if (HorizDockMode == HorizontalDockMode.LeftOuter)
                return RectangleF.FromLTRB(area.Left + size.Width + 4, area.Top, area.Right, area.Bottom);
            if (HorizDockMode == HorizontalDockMode.RightOuter)
                return RectangleF.FromLTRB(area.Left, area.Top, area.Right - size.Width - 4, area.Bottom);
            if (VertiDockMode == VerticalDockMode.TopOuter)
                return RectangleF.FromLTRB(area.Left, area.Top + size.Height + 4, area.Right, area.Bottom);
            if (VertiDockMode == VerticalDockMode.BottomOuter)
                return RectangleF.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - size.Height - 4);
            return area;
        }

        /// <summary>
        /// 画图例
        /// </summary>
        /// <param name="outer">图表中除标题外的区域</param>
        /// <param name="plot">绘图区</param>
        internal void Draw(Graphics g, RectangleF outer, RectangleF plot, List<BaseSeries> series)
        {
            m_items.Clear();
            m_bounds = RectangleF.Empty;
            List<BaseSeries> entries = Entries(series);
            if (!Visible || entries.Count == 0)
                return;
            SizeF item;
            int cols, rows;
            SizeF size = Measure(g, entries, out item, out cols, out rows);
            float x, y;
            switch (HorizDockMode)
            {
                case HorizontalDockMode.LeftOuter: x = outer.Left + 2; break;
                case HorizontalDockMode.LeftDiagram: x = plot.Left + 4; break;
                case HorizontalDockMode.RightDiagram: x = plot.Right - size.Width - 4; break;
                case HorizontalDockMode.RightOuter: x = outer.Right - size.Width - 2; break;
                default: x = plot.Left + (plot.Width - size.Width) / 2; break;
            }
            switch (VertiDockMode)
            {
                case VerticalDockMode.TopOuter: y = outer.Top + 2; break;
                case VerticalDockMode.TopDiagram: y = plot.Top + 4; break;
                case VerticalDockMode.BottomDiagram: y = plot.Bottom - size.Height - 4; break;
                case VerticalDockMode.BottomOuter: y = outer.Bottom - size.Height - 2; break;
                default: y = plot.Top + (plot.Height - size.Height) / 2; break;
            }
            x += m_offsetX;
            y += m_offsetY;
            m_bounds = new RectangleF(x, y, size.Width, size.Height);
            if (BorderVisible)
            {
                if (BorderFillBrush != null)
                    g.FillRectangle(BorderFillBrush, m_bounds);
                g.DrawRectangle(BorderPen, x, y, size.Width, size.Height);
            }
            for (int i = 0; i < entries.Count; i++)
            {
                int col, row;
                if (LayoutMode == LegendLayoutMode.Horzi)
                {
                    col = i % cols;
                    row = i / cols;
                }
                else
                {
                    row = i % rows;
                    col = i / rows;
                }
                RectangleF cell = new RectangleF(x + 2 + col * item.Width, y + 2 + row * item.Height, item.Width, item.Height);
                m_items.Add(new KeyValuePair<RectangleF, BaseSeries>(cell, entries[i]));
                DrawItem(g, cell, entries[i]);
            }
        }

        private void DrawItem(Graphics g, RectangleF cell, BaseSeries s)
        {
            float r = Math.Max(2, SymbolRadius);
            float textX = cell.Left + 2;
            if (SymbolVisible)
            {
                PointF c = new PointF(cell.Left + 3 + r, cell.Top + cell.Height / 2);
                SeriesLegend lg = s.AttachLegend;
                Brush brush = lg.LegendSymbolBrush ?? s.View.ElemBrush;
                if (s.View is ElemViewDot || s.View is ElemViewLine)
                {
                    if (s.View is ElemViewLine)
                    {
                        using (Pen pen = s.View.CreatePen())
                            g.DrawLine(pen, c.X - r - 2, c.Y, c.X + r + 2, c.Y);
                    }
                    using (Pen outline = new Pen(s.View.PenColor))
                        BaseElemView.DrawSymbol(g, lg.LegendSymbolType, c, r, brush, lg.LegendSymbolPen ?? outline);
                }
                else if (s.View is BaseLineView || s.View is BaseFittingView)
                {
                    using (Pen pen = s.View.CreatePen())
                        g.DrawLine(pen, c.X - r - 2, c.Y, c.X + r + 2, c.Y);
                }
                else
                {
                    RectangleF rc = new RectangleF(c.X - r, c.Y - r, 2 * r, 2 * r);
                    g.FillRectangle(brush ?? Brushes.Gray, rc);
                    using (Pen pen = new Pen(s.View.PenColor))
                        g.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
                }
                textX = cell.Left + 2 * r + 8;
            }
            if (TextVisible)
            {
                float th = TextFont.GetHeight(g);
                using (SolidBrush b = new SolidBrush(s.View.IsFocused ? Color.Red : (s.View.Visible ? Color.Black : Color.Gray)))
                    g.DrawString(s.LegendText, TextFont, b, textX, cell.Top + (cell.Height - th) / 2);
            }
        }

        /// <summary>
        /// 命中的图例项
        /// </summary>
        internal BaseSeries HitItem(PointF p)
        {
            foreach (KeyValuePair<RectangleF, BaseSeries> item in m_items)
            {
                if (item.Key.Contains(p))
                    return item.Value;
            }
            return null;
        }
    }
}
