// Stand-in for the chart engine (BELNEZAChart.Axis): axes with whole and visual ranges, linear/log/reversed scales,
// major steps, minor ticks, custom ticks, titles and units, and the mapping between values and pixels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace BELNEZAChart.Axis
{
    /// <summary>
    /// 坐标轴基类
    /// </summary>
    public class BaseAxis
    {
        public string title = "";
        public string unit = "";
        public bool titleVisible = true;
        public bool unitVisible = true;
        public bool tickVisible = true;
        public bool tickMinorVisible = true;
        public bool legendVisible = true;
        public bool isMajorGridLineVisible = true;
        public bool isMinorGridLineVisible = false;
        public bool isReverse = false;
        public bool isLogAxis = false;
        public int logValue = 10;
        public int titleMargin = 4;
        public int roundDegree = 2;
        public int minorCount = 0;
        public int majorCount = 5;
        private float m_majorStep = 0;

        /// <summary>
        /// 主刻度步长；未设置时为按当前范围自动取的步长
        /// </summary>
        public float majorStep
        {
            get { return m_majorStep > 0 ? m_majorStep : (float)GetLinearStep(); }
            set { m_majorStep = value; }
        }
        public AxisSetMode setMode = AxisSetMode.DataMaxMin;
        public string templateName = "";
        public Font titleFont = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);
        public Font legendFont = new Font(FontFamily.GenericSansSerif, 8f);
        public Font unitFont = new Font(FontFamily.GenericSansSerif, 8f);
        public SolidBrush titleBrush = new SolidBrush(Color.Black);
        public SolidBrush legendBrush = new SolidBrush(Color.Black);
        public SolidBrush unitBrush = new SolidBrush(Color.Black);
        public Pen pen = new Pen(Color.Black, 1f);
        public Pen tickPen = new Pen(Color.Black, 1f);
        public Pen tickMinorPen = new Pen(Color.Gray, 1f);
        public AxisRange wholeRange = new AxisRange(0, 100);
        public AxisRange visualRange = new AxisRange(0, 100);

        private List<KeyValuePair<object, string>> m_customTicks = new List<KeyValuePair<object, string>>();

        // 最近一次绘制时的位置（值的最小端、最大端在屏幕上的坐标，以及是否为竖直轴）
        [NonSerialized] internal float m_drawMinPos;
        [NonSerialized] internal float m_drawMaxPos = 1;
        [NonSerialized] internal bool m_isVertical;
        [NonSerialized] internal Point[] m_axisLine = new Point[0];

        #region 同名属性（旧名与网格绑定的字段名）

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public bool IsReverse
        {
            get { return isReverse; }
            set { isReverse = value; }
        }

        public bool IsLog
        {
            get { return isLogAxis; }
            set { isLogAxis = value; }
        }

        public int LogVal
        {
            get { return logValue; }
            set { logValue = value; }
        }

        public AxisSetMode SetMode
        {
            get { return setMode; }
            set { setMode = value; }
        }

        public float MajorStep
        {
            get { return majorStep; }
            set { majorStep = value; }
        }

        public int MajorCnt
        {
            get { return majorCount; }
            set { majorCount = value; }
        }

        public int MinorCnt
        {
            get { return minorCount; }
            set { minorCount = value; }
        }

        public int Round
        {
            get { return roundDegree; }
            set { roundDegree = value; }
        }

        /// <summary>
        /// 最小值（全局与可视范围）
        /// </summary>
        public double MinVal
        {
            get { return wholeRange.minValue; }
            set { wholeRange.minValue = visualRange.minValue = value; }
        }

        /// <summary>
        /// 最大值（全局与可视范围）
        /// </summary>
        public double MaxVal
        {
            get { return wholeRange.maxValue; }
            set { wholeRange.maxValue = visualRange.maxValue = value; }
        }

        /// <summary>
        /// 是否使用自定义刻度
        /// </summary>
        public bool IsCustomTick
        {
            get { return m_customTicks != null && m_customTicks.Count > 0; }
        }

        #endregion

        #region 自定义刻度

        public List<KeyValuePair<object, string>> GetCustomTicks()
        {
            if (m_customTicks == null)
                m_customTicks = new List<KeyValuePair<object, string>>();
            return m_customTicks;
        }

        public void SetCustomTicks(List<KeyValuePair<object, string>> ticks)
        {
            m_customTicks = ticks == null ? new List<KeyValuePair<object, string>>() : new List<KeyValuePair<object, string>>(ticks);
        }

        public bool ClearCustomTicks()
        {
            GetCustomTicks().Clear();
            return true;
        }

        #endregion

        /// <summary>
        /// 复制另一坐标轴的设置
        /// </summary>
        public virtual void Copy(BaseAxis src)
        {
            if (src == null || src == this)
                return;
            title = src.title;
            unit = src.unit;
            titleVisible = src.titleVisible;
            unitVisible = src.unitVisible;
            tickVisible = src.tickVisible;
            tickMinorVisible = src.tickMinorVisible;
            legendVisible = src.legendVisible;
            isMajorGridLineVisible = src.isMajorGridLineVisible;
            isMinorGridLineVisible = src.isMinorGridLineVisible;
            isReverse = src.isReverse;
            isLogAxis = src.isLogAxis;
            logValue = src.logValue;
            titleMargin = src.titleMargin;
            roundDegree = src.roundDegree;
            minorCount = src.minorCount;
            majorCount = src.majorCount;
            m_majorStep = src.m_majorStep;
            setMode = src.setMode;
            templateName = src.templateName;
            titleFont = (Font)src.titleFont.Clone();
            legendFont = (Font)src.legendFont.Clone();
            unitFont = (Font)src.unitFont.Clone();
            titleBrush = (SolidBrush)src.titleBrush.Clone();
            legendBrush = (SolidBrush)src.legendBrush.Clone();
            unitBrush = (SolidBrush)src.unitBrush.Clone();
            pen = (Pen)src.pen.Clone();
            tickPen = (Pen)src.tickPen.Clone();
            tickMinorPen = (Pen)src.tickMinorPen.Clone();
            wholeRange = src.wholeRange.Clone();
            visualRange = src.visualRange.Clone();
            m_customTicks = new List<KeyValuePair<object, string>>(src.GetCustomTicks());
        }

        /// <summary>
        /// 屏幕点转换为本轴上的值（按最近一次绘制的位置）
        /// </summary>
        public bool PointToAxisPoint(Point point, ref object axisValue)
        {
            float pos = m_isVertical ? point.Y : point.X;
            double val = PosToValue(pos);
            if (double.IsNaN(val))
                return false;
            axisValue = val;
            return true;
        }

        /// <summary>
        /// 最近一次绘制的轴线两端点
        /// </summary>
        public Point[] GetAxisLine()
        {
            return (Point[])m_axisLine.Clone();
        }

        #region 值与屏幕坐标的换算

        private double Transform(double v)
        {
            if (!isLogAxis)
                return v;
            if (v <= 0)
                return double.NaN;
            return Math.Log(v) / Math.Log(LogBase);
        }

        private double InverseTransform(double t)
        {
            return isLogAxis ? Math.Pow(LogBase, t) : t;
        }

        internal double LogBase
        {
            get { return logValue > 1 ? logValue : 10; }
        }

        /// <summary>
        /// 可视范围在变换后的两端
        /// </summary>
        private void GetTransformedRange(out double t0, out double t1)
        {
            double min = visualRange.minValue;
            double max = visualRange.maxValue;
            if (isLogAxis)
            {
                double top = Math.Max(Math.Abs(min), Math.Abs(max));
                double tiny = top > 0 ? top * 1e-6 : 1e-6;
                if (min <= 0) min = tiny;
                if (max <= 0) max = tiny * 10;
            }
            t0 = Transform(min);
            t1 = Transform(max);
            if (t1 == t0)
                t1 = t0 + 1;
        }

        /// <summary>
        /// 值在可视范围中的比例（0 为起点，1 为终点；已计入反向）
        /// </summary>
        internal double ValueToFraction(double v)
        {
            double t = Transform(v);
            if (double.IsNaN(t) || double.IsInfinity(t))
                return double.NaN;
            double t0, t1;
            GetTransformedRange(out t0, out t1);
            double f = (t - t0) / (t1 - t0);
            return isReverse ? 1 - f : f;
        }

        internal double FractionToValue(double f)
        {
            double t0, t1;
            GetTransformedRange(out t0, out t1);
            if (isReverse)
                f = 1 - f;
            return InverseTransform(t0 + f * (t1 - t0));
        }

        internal void SetDrawPos(float minPos, float maxPos, bool isVertical)
        {
            m_drawMinPos = minPos;
            m_drawMaxPos = maxPos;
            m_isVertical = isVertical;
        }

        /// <summary>
        /// 值转屏幕坐标（按最近一次绘制的位置）
        /// </summary>
        internal float ValueToPos(double v)
        {
            double f = ValueToFraction(v);
            if (double.IsNaN(f))
                return float.NaN;
            double pos = m_drawMinPos + f * (m_drawMaxPos - m_drawMinPos);
            if (pos > 1e6) pos = 1e6;
            if (pos < -1e6) pos = -1e6;
            return (float)pos;
        }

        internal double PosToValue(float pos)
        {
            if (m_drawMaxPos == m_drawMinPos)
                return double.NaN;
            return FractionToValue((pos - m_drawMinPos) / (m_drawMaxPos - m_drawMinPos));
        }

        #endregion

        #region 刻度

        /// <summary>
        /// 取整的步长（1、2、5 乘 10 的幂）
        /// </summary>
        internal static double NiceStep(double rough)
        {
            if (rough <= 0 || double.IsNaN(rough) || double.IsInfinity(rough))
                return 1;
            double p = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double m = rough / p;
            double n = m <= 1 ? 1 : m <= 2 ? 2 : m <= 5 ? 5 : 10;
            return n * p;
        }

        /// <summary>
        /// 当前可视范围内的线性主步长
        /// </summary>
        internal double GetLinearStep()
        {
            double span = Math.Abs(visualRange.maxValue - visualRange.minValue);
            if (span <= 0)
                span = 1;
            if (m_majorStep > 0 && span / m_majorStep <= 200)
                return m_majorStep;
            return NiceStep(span / (majorCount > 0 ? majorCount : 5));
        }

        internal string FormatValue(double v)
        {
            if (isLogAxis)
                return v.ToString("G6", CultureInfo.CurrentCulture);
            int round = Math.Max(0, Math.Min(roundDegree, 10));
            return Math.Round(v, round).ToString("0." + new string('#', round), CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// 主刻度（值与文字）
        /// </summary>
        internal List<KeyValuePair<double, string>> GetMajorTicks()
        {
            List<KeyValuePair<double, string>> ticks = new List<KeyValuePair<double, string>>();
            double min = Math.Min(visualRange.minValue, visualRange.maxValue);
            double max = Math.Max(visualRange.minValue, visualRange.maxValue);
            if (double.IsNaN(min) || double.IsNaN(max) || double.IsInfinity(min) || double.IsInfinity(max))
                return ticks;
            if (IsCustomTick)
            {
                foreach (KeyValuePair<object, string> item in m_customTicks)
                {
                    double v;
                    if (!TryToDouble(item.Key, out v))
                        continue;
                    if (v < min - 1e-9 * Math.Abs(max - min) || v > max + 1e-9 * Math.Abs(max - min))
                        continue;
                    ticks.Add(new KeyValuePair<double, string>(v, item.Value ?? ""));
                }
                return ticks;
            }
            if (isLogAxis)
            {
                double b = LogBase;
                double t0, t1;
                GetTransformedRange(out t0, out t1);
                int k0 = (int)Math.Ceiling(Math.Min(t0, t1) - 1e-9);
                int k1 = (int)Math.Floor(Math.Max(t0, t1) + 1e-9);
                for (int k = k0; k <= k1 && ticks.Count < 100; k++)
                {
                    double v = Math.Pow(b, k);
                    ticks.Add(new KeyValuePair<double, string>(v, FormatValue(v)));
                }
                return ticks;
            }
            double step = GetLinearStep();
            // a step typed as a float is off by its rounding, times the tick count, at the axis ends
            double first = Math.Ceiling(min / step - 1e-4) * step;
            for (int i = 0; i < 500; i++)
            {
                double v = first + i * step;
                if (v > max + step * 1e-4)
                    break;
                if (Math.Abs(v) < step * 1e-9)
                    v = 0;
                ticks.Add(new KeyValuePair<double, string>(v, FormatValue(v)));
            }
            return ticks;
        }

        /// <summary>
        /// 次刻度位置
        /// </summary>
        internal List<double> GetMinorTicks()
        {
            List<double> minors = new List<double>();
            double min = Math.Min(visualRange.minValue, visualRange.maxValue);
            double max = Math.Max(visualRange.minValue, visualRange.maxValue);
            if (IsCustomTick || double.IsNaN(min) || double.IsNaN(max) || double.IsInfinity(min) || double.IsInfinity(max))
                return minors;
            if (isLogAxis)
            {
                double b = LogBase;
                double t0, t1;
                GetTransformedRange(out t0, out t1);
                int k0 = (int)Math.Floor(Math.Min(t0, t1));
                int k1 = (int)Math.Ceiling(Math.Max(t0, t1));
                for (int k = k0; k < k1 && minors.Count < 1000; k++)
                {
                    double p = Math.Pow(b, k);
                    for (int m = 2; m < b; m++)
                    {
                        double v = m * p;
                        if (v > min && v < max)
                            minors.Add(v);
                    }
                }
                return minors;
            }
            if (minorCount < 2)
                return minors;
            double step = GetLinearStep();
            double minorStep = step / minorCount;
            double first = Math.Floor(min / step) * step;
            for (int i = 0; i < 5000; i++)
            {
                double v = first + i * minorStep;
                if (v > max)
                    break;
                if (v < min || i % minorCount == 0)
                    continue;
                minors.Add(v);
            }
            return minors;
        }

        internal static bool TryToDouble(object value, out double result)
        {
            result = 0;
            if (value == null)
                return false;
            try
            {
                result = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                return true;
            }
            catch
            {
                return double.TryParse(value.ToString(), out result);
            }
        }

        #endregion

        #region 绘制

        /// <summary>
        /// 标题文字（含单位）
        /// </summary>
        internal string GetTitleText()
        {
            string text = titleVisible ? (title ?? "") : "";
            if (unitVisible && !string.IsNullOrEmpty(unit))
                text = text.Length > 0 ? text + " (" + unit + ")" : "(" + unit + ")";
            return text;
        }

        /// <summary>
        /// 轴在垂直于轴线方向上占用的宽度
        /// </summary>
        internal float MeasureThickness(Graphics g, bool isVertical)
        {
            float size = 2;
            if (tickVisible)
                size += 5;
            if (legendVisible)
            {
                float labelSize = 0;
                foreach (KeyValuePair<double, string> tick in GetMajorTicks())
                {
                    SizeF s = g.MeasureString(tick.Value, legendFont);
                    labelSize = Math.Max(labelSize, isVertical ? s.Width : s.Height);
                }
                size += labelSize + 2;
            }
            string titleText = GetTitleText();
            if (titleText.Length > 0)
                size += g.MeasureString(titleText, titleFont).Height + Math.Max(0, titleMargin);
            return size;
        }

        /// <summary>
        /// 绘制轴线、刻度、刻度文字和标题
        /// </summary>
        /// <param name="plot">绘图区</param>
        /// <param name="side">0 下，1 上，2 左，3 右</param>
        /// <param name="offset">离绘图区边缘的距离</param>
        internal void Draw(Graphics g, RectangleF plot, int side, float offset)
        {
            bool vertical = side >= 2;
            int outward = (side == 0 || side == 3) ? 1 : -1;
            if (vertical)
                SetDrawPos(plot.Bottom, plot.Top, true);
            else
                SetDrawPos(plot.Left, plot.Right, false);
            float linePos;
            switch (side)
            {
                case 0: linePos = plot.Bottom + offset; break;
                case 1: linePos = plot.Top - offset; break;
                case 2: linePos = plot.Left - offset; break;
                default: linePos = plot.Right + offset; break;
            }
            PointF a = vertical ? new PointF(linePos, plot.Top) : new PointF(plot.Left, linePos);
            PointF b = vertical ? new PointF(linePos, plot.Bottom) : new PointF(plot.Right, linePos);
            m_axisLine = new Point[] { Point.Round(a), Point.Round(b) };
            g.DrawLine(pen, a, b);

            float cursor = linePos;
            if (tickMinorVisible)
            {
                foreach (double v in GetMinorTicks())
                {
                    float p = ValueToPos(v);
                    if (float.IsNaN(p))
                        continue;
                    if (vertical)
                        g.DrawLine(tickMinorPen, linePos, p, linePos + outward * 3, p);
                    else
                        g.DrawLine(tickMinorPen, p, linePos, p, linePos + outward * 3);
                }
            }
            List<KeyValuePair<double, string>> ticks = GetMajorTicks();
            if (tickVisible)
            {
                foreach (KeyValuePair<double, string> tick in ticks)
                {
                    float p = ValueToPos(tick.Key);
                    if (float.IsNaN(p))
                        continue;
                    if (vertical)
                        g.DrawLine(tickPen, linePos, p, linePos + outward * 5, p);
                    else
                        g.DrawLine(tickPen, p, linePos, p, linePos + outward * 5);
                }
                cursor += outward * 5;
            }
            cursor += outward * 2;
            if (legendVisible)
            {
                float labelSize = 0;
                foreach (KeyValuePair<double, string> tick in ticks)
                {
                    float p = ValueToPos(tick.Key);
                    if (float.IsNaN(p))
                        continue;
                    SizeF s = g.MeasureString(tick.Value, legendFont);
                    float x, y;
                    if (vertical)
                    {
                        x = outward > 0 ? cursor : cursor - s.Width;
                        y = p - s.Height / 2;
                        labelSize = Math.Max(labelSize, s.Width);
                    }
                    else
                    {
                        x = p - s.Width / 2;
                        y = outward > 0 ? cursor : cursor - s.Height;
                        labelSize = Math.Max(labelSize, s.Height);
                    }
                    g.DrawString(tick.Value, legendFont, legendBrush, x, y);
                }
                cursor += outward * (labelSize + 2);
            }
            string titleText = titleVisible ? (title ?? "") : "";
            string unitText = unitVisible && !string.IsNullOrEmpty(unit) ? " (" + unit + ")" : "";
            if (titleText.Length + unitText.Length == 0)
                return;
            cursor += outward * Math.Max(0, titleMargin);
            SizeF ts = g.MeasureString(titleText, titleFont);
            SizeF us = g.MeasureString(unitText, unitFont);
            float total = (titleText.Length > 0 ? ts.Width : 0) + (unitText.Length > 0 ? us.Width : 0);
            float height = Math.Max(titleText.Length > 0 ? ts.Height : 0, unitText.Length > 0 ? us.Height : 0);
            if (!vertical)
            {
                float x = plot.Left + (plot.Width - total) / 2;
                float y = outward > 0 ? cursor : cursor - height;
                if (titleText.Length > 0)
                {
                    g.DrawString(titleText, titleFont, titleBrush, x, y);
                    x += ts.Width;
                }
                if (unitText.Length > 0)
                    g.DrawString(unitText, unitFont, unitBrush, x, y);
                return;
            }
            GraphicsState state = g.Save();
            float cx = outward > 0 ? cursor + height / 2 : cursor - height / 2;
            float cy = plot.Top + plot.Height / 2;
            g.TranslateTransform(cx, cy);
            g.RotateTransform(outward > 0 ? 90 : -90);
            float tx = -total / 2;
            if (titleText.Length > 0)
            {
                g.DrawString(titleText, titleFont, titleBrush, tx, -height / 2);
                tx += ts.Width;
            }
            if (unitText.Length > 0)
                g.DrawString(unitText, unitFont, unitBrush, tx, -height / 2);
            g.Restore(state);
        }

        #endregion
    }

    /// <summary>
    /// X 轴
    /// </summary>
    public class AxisX : BaseAxis
    {
    }

    /// <summary>
    /// Y 轴
    /// </summary>
    public class AxisY : BaseAxis
    {
    }

    /// <summary>
    /// 雷达图的轴
    /// </summary>
    public class AxisRadar : BaseAxis
    {
        public bool isRangeInTitle = false;
        public string fomartStr = "({0}~{1})";
        public Font rangeInTitleFont = new Font(FontFamily.GenericSansSerif, 8f);
        public Brush rangeInTitleBrush = new SolidBrush(Color.DimGray);

        public override void Copy(BaseAxis src)
        {
            base.Copy(src);
            AxisRadar radar = src as AxisRadar;
            if (radar == null)
                return;
            isRangeInTitle = radar.isRangeInTitle;
            fomartStr = radar.fomartStr;
            rangeInTitleFont = (Font)radar.rangeInTitleFont.Clone();
            rangeInTitleBrush = (Brush)radar.rangeInTitleBrush.Clone();
        }
    }
}
