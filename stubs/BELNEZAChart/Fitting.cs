// Stand-in for the chart engine (BELNEZAChart.Fitting): fitting lines. Fitting2D fits a linear, logarithmic,
// exponential or power curve by least squares to the points of the chosen series and adds it to the chart.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using BELNEZA.Algorithm.RegressionAnalysis;
using BELNEZAChart.Fitting;
using BELNEZAChart.Series;
using MathNet.Numerics;

namespace BELNEZAChart.Fitting
{
    /// <summary>
    /// 拟合线
    /// </summary>
    public class BaseFittingLine
    {
        private FittingParam m_param;
        private BaseFitting m_fitter;
        private BaseSeries m_series = new BaseSeries();
        private double m_r2;

        internal BaseFittingLine(FittingParam param, BaseFitting fitter, double r2)
        {
            m_param = param;
            m_fitter = fitter;
            m_r2 = r2;
            BaseFittingView view = new BaseFittingView();
            view.AttachFitting = this;
            view.PenColor = Color.Red;
            view.PenWidth = 1.5f;
            view.ElemBrush = new SolidBrush(Color.Red);
            m_series.View = view;
            m_series.Name = param.Name ?? "";
            m_series.Caption = m_series.Name;
            m_series.AttachLegend.Visible = false;
        }

        /// <summary>
        /// 拟合参数
        /// </summary>
        public FittingParam Param
        {
            get { return m_param; }
        }

        public string Name
        {
            get { return m_series.Name; }
            set
            {
                m_series.Name = value ?? "";
                m_series.Caption = m_series.Name;
            }
        }

        /// <summary>
        /// 拟合结果（LinearFitting、LogFitting、ExponentialFitting 或 PowerFitting）
        /// </summary>
        public BaseFitting Fittinger
        {
            get { return m_fitter; }
        }

        /// <summary>
        /// 画出拟合线的系列
        /// </summary>
        public BaseSeries FittingLine
        {
            get { return m_series; }
        }

        /// <summary>
        /// 拟合公式
        /// </summary>
        public string Formula
        {
            get { return FittingMath.FormulaText(m_fitter, IsXOnY); }
        }

        /// <summary>
        /// 相关系数平方的文字
        /// </summary>
        public string R2
        {
            get { return "R²=" + m_r2.ToString("0.####", CultureInfo.CurrentCulture); }
        }

        public double R2Val
        {
            get { return m_r2; }
        }

        internal double R2Value
        {
            set { m_r2 = value; }
        }

        /// <summary>
        /// 是否以Y为自变量（X对Y拟合）
        /// </summary>
        internal bool IsXOnY
        {
            get { return m_param.X == AttachAxis.YAxisAtLeft; }
        }
    }

    /// <summary>
    /// 最小二乘拟合与拟合式
    /// </summary>
    internal static class FittingMath
    {
        /// <summary>
        /// 拟合；点数不足或拟合失败时返回 false
        /// </summary>
        public static bool Fit(FittingType type, List<double> xs, List<double> ys, out BaseFitting fitter, out double r2)
        {
            fitter = null;
            r2 = 0;
            List<double> x = new List<double>();
            List<double> y = new List<double>();
            for (int i = 0; i < xs.Count; i++)
            {
                if (double.IsNaN(xs[i]) || double.IsNaN(ys[i]) || double.IsInfinity(xs[i]) || double.IsInfinity(ys[i]))
                    continue;
                if ((type == FittingType.Log || type == FittingType.Power) && xs[i] <= 0)
                    continue;
                if ((type == FittingType.Exponential || type == FittingType.Power) && ys[i] <= 0)
                    continue;
                x.Add(xs[i]);
                y.Add(ys[i]);
            }
            if (x.Count < 2 || x.Distinct().Count() < 2)
                return false;
            double[] ax = x.ToArray(), ay = y.ToArray();
            switch (type)
            {
                case FittingType.Linear:
                    {
                        var p = MathNet.Numerics.Fit.Line(ax, ay);
                        fitter = new LinearFitting { K = p.Item2, B = p.Item1 };
                        break;
                    }
                case FittingType.Log:
                    {
                        var p = MathNet.Numerics.Fit.Logarithm(ax, ay);
                        fitter = new LogFitting { K = p.Item2, B = p.Item1 };
                        break;
                    }
                case FittingType.Exponential:
                    {
                        var p = MathNet.Numerics.Fit.Exponential(ax, ay);
                        fitter = new ExponentialFitting { A = p.Item1, B = p.Item2 };
                        break;
                    }
                default:
                    {
                        var p = MathNet.Numerics.Fit.Power(ax, ay);
                        fitter = new PowerFitting { A = p.Item1, B = p.Item2 };
                        break;
                    }
            }
            if (!IsFinite(fitter))
            {
                fitter = null;
                return false;
            }
            r2 = RSquared(fitter, x, y);
            return true;
        }

        public static double RSquared(BaseFitting fitter, List<double> x, List<double> y)
        {
            List<double> model = new List<double>();
            List<double> obs = new List<double>();
            for (int i = 0; i < x.Count; i++)
            {
                double v = Evaluate(fitter, x[i]);
                if (double.IsNaN(v) || double.IsInfinity(v))
                    continue;
                model.Add(v);
                obs.Add(y[i]);
            }
            if (model.Count < 2)
                return 0;
            double r2 = GoodnessOfFit.RSquared(model, obs);
            return double.IsNaN(r2) ? 0 : r2;
        }

        private static bool IsFinite(BaseFitting f)
        {
            double a, b;
            Coefficients(f, out a, out b);
            return !double.IsNaN(a) && !double.IsNaN(b) && !double.IsInfinity(a) && !double.IsInfinity(b);
        }

        private static void Coefficients(BaseFitting f, out double a, out double b)
        {
            a = b = double.NaN;
            if (f is LinearFitting) { a = ((LinearFitting)f).K; b = ((LinearFitting)f).B; }
            else if (f is LogFitting) { a = ((LogFitting)f).K; b = ((LogFitting)f).B; }
            else if (f is ExponentialFitting) { a = ((ExponentialFitting)f).A; b = ((ExponentialFitting)f).B; }
            else if (f is PowerFitting) { a = ((PowerFitting)f).A; b = ((PowerFitting)f).B; }
        }

        /// <summary>
        /// 拟合式在自变量 t 处的值
        /// </summary>
        public static double Evaluate(BaseFitting f, double t)
        {
            if (f is LinearFitting)
                return ((LinearFitting)f).K * t + ((LinearFitting)f).B;
            if (f is LogFitting)
                return t > 0 ? ((LogFitting)f).K * Math.Log(t) + ((LogFitting)f).B : double.NaN;
            if (f is ExponentialFitting)
                return ((ExponentialFitting)f).A * Math.Exp(((ExponentialFitting)f).B * t);
            if (f is PowerFitting)
                return t > 0 ? ((PowerFitting)f).A * Math.Pow(t, ((PowerFitting)f).B) : double.NaN;
            return double.NaN;
        }

        private static string Num(double v)
        {
            return v.ToString("0.####", CultureInfo.CurrentCulture);
        }

        private static string Signed(double v)
        {
            return (v < 0 ? "-" : "+") + Num(Math.Abs(v));
        }

        public static string FormulaText(BaseFitting f, bool isXOnY)
        {
            string dep = isXOnY ? "X" : "Y";
            string ind = isXOnY ? "Y" : "X";
            if (f is LinearFitting)
                return dep + "=" + Num(((LinearFitting)f).K) + "*" + ind + Signed(((LinearFitting)f).B);
            if (f is LogFitting)
                return dep + "=" + Num(((LogFitting)f).K) + "*ln(" + ind + ")" + Signed(((LogFitting)f).B);
            if (f is ExponentialFitting)
                return dep + "=" + Num(((ExponentialFitting)f).A) + "*exp(" + Num(((ExponentialFitting)f).B) + "*" + ind + ")";
            if (f is PowerFitting)
                return dep + "=" + Num(((PowerFitting)f).A) + "*" + ind + "^" + Num(((PowerFitting)f).B);
            return "";
        }
    }
}

namespace BELNEZAChart.Chart
{
    public partial class BaseChart
    {
        /// <summary>
        /// 对参数所选系列中（范围内）的点做二维拟合，添加拟合线并返回其ID
        /// </summary>
        public bool Fitting2D(FittingParam param, ref Guid fittingID)
        {
            if (param == null)
                return false;
            List<double> xs, ys;
            CollectFittingPoints(param, out xs, out ys);
            BaseFitting fitter;
            double r2;
            if (!FittingMath.Fit(param.RegressionType, xs, ys, out fitter, out r2))
                return false;
            BaseFittingLine line = new BaseFittingLine(param, fitter, r2);
            BuildCurve(line);
            m_fittingLines.Add(line);
            fittingID = line.FittingLine.ID;
            Invalidate();
            return true;
        }

        public List<BaseFittingLine> GetAllFittingLine()
        {
            return m_fittingLines;
        }

        public BaseFittingLine GetFittingLine(Guid id)
        {
            return m_fittingLines.Find(l => l.FittingLine.ID == id);
        }

        public bool RemoveFittingLine(Guid id)
        {
            bool removed = m_fittingLines.RemoveAll(l => l.FittingLine.ID == id) > 0;
            Invalidate();
            return removed;
        }

        /// <summary>
        /// 按拟合线当前的系数与名称重画
        /// </summary>
        public bool UpdateFitting2D(BaseFittingLine line)
        {
            return UpdateFittingByLine(line);
        }

        public bool UpdateFittingByLine(BaseFittingLine line)
        {
            if (line == null)
                return false;
            List<double> xs, ys;
            CollectFittingPoints(line.Param, out xs, out ys);
            line.R2Value = FittingMath.RSquared(line.Fittinger, xs, ys);
            BuildCurve(line);
            Invalidate();
            return true;
        }

        /// <summary>
        /// 开启（或关闭）手画拟合线：按下、拖动、松开鼠标画出一条直线
        /// </summary>
        public bool ActiveFittingLineTool(bool isActive)
        {
            m_lineToolActive = isActive;
            m_lineToolStart = new Point(-1, -1);
            return true;
        }

        private void FinishLineTool(Point a, Point b)
        {
            m_lineToolActive = false;
            BELNEZAChart.Axis.BaseAxis ax = m_diagram.GetAxisX(-1);
            BELNEZAChart.Axis.BaseAxis ay = m_diagram.GetAxisY(-1);
            if (ax == null || ay == null || Math.Abs(a.X - b.X) < 3)
                return;
            double x1 = ax.PosToValue(a.X), x2 = ax.PosToValue(b.X);
            double y1 = ay.PosToValue(a.Y), y2 = ay.PosToValue(b.Y);
            if (x1 == x2 || double.IsNaN(x1 + x2 + y1 + y2))
                return;
            LinearFitting fitter = new LinearFitting();
            fitter.K = (y2 - y1) / (x2 - x1);
            fitter.B = y1 - fitter.K * x1;
            FittingParam param = new FittingParam();
            param.Name = "自定义拟合线";
            param.RegressionType = FittingType.Linear;
            param.RangeType = FittingRangeType.INPUTRANGE;
            param.Min = Math.Min(x1, x2);
            param.Max = Math.Max(x1, x2);
            BaseFittingLine line = new BaseFittingLine(param, fitter, 0);
            List<double> xs, ys;
            CollectFittingPoints(param, out xs, out ys);
            line.R2Value = FittingMath.RSquared(fitter, xs, ys);
            BuildCurve(line);
            m_fittingLines.Add(line);
        }

        /// <summary>
        /// 收集拟合用的点（自变量、因变量）
        /// </summary>
        private void CollectFittingPoints(FittingParam param, out List<double> xs, out List<double> ys)
        {
            xs = new List<double>();
            ys = new List<double>();
            List<Guid> ids = param.DataIDList ?? new List<Guid>();
            IEnumerable<BaseSeries> source;
            switch (param.DataSourceType)
            {
                case FittingDataType.CHOOSE_GROUP_SERIES:
                    source = m_series.Where(s => ids.Contains(s.ID));
                    break;
                case FittingDataType.EXCEPT_GROUP_SERIES:
                    source = m_series.Where(s => !ids.Contains(s.ID));
                    break;
                case FittingDataType.ALL_SHAPE_SERIES:
                    source = ids.Count > 0 ? m_customShapes.Where(s => ids.Contains(s.ID)) : m_customShapes;
                    break;
                case FittingDataType.EXCEPT_SHAPE_SERIES:
                    source = m_customShapes.Where(s => !ids.Contains(s.ID));
                    break;
                default:
                    source = ids.Count > 0 ? m_series.Where(s => ids.Contains(s.ID)) : m_series;
                    break;
            }
            bool xOnY = param.X == AttachAxis.YAxisAtLeft;
            BELNEZAChart.Axis.BaseAxis ax = m_diagram.GetAxisX(-1);
            BELNEZAChart.Axis.BaseAxis ay = m_diagram.GetAxisY(-1);
            foreach (BaseSeries s in source)
            {
                foreach (AxisValue av in s.Data)
                {
                    if (av == null || !av.Enable)
                        continue;
                    double t = xOnY ? av.y : av.x;
                    double v = xOnY ? av.x : av.y;
                    if (param.RangeType == FittingRangeType.INPUTRANGE && (t < param.Min || t > param.Max))
                        continue;
                    if (param.RangeType == FittingRangeType.ONSCREEN && (!InRange(ax, av.x) || !InRange(ay, av.y)))
                        continue;
                    xs.Add(t);
                    ys.Add(v);
                }
            }
        }

        private static bool InRange(BELNEZAChart.Axis.BaseAxis axis, double v)
        {
            if (axis == null)
                return true;
            double min = Math.Min(axis.visualRange.minValue, axis.visualRange.maxValue);
            double max = Math.Max(axis.visualRange.minValue, axis.visualRange.maxValue);
            return v >= min && v <= max;
        }

        /// <summary>
        /// 按拟合式在自变量范围内取点，生成拟合线的系列数据
        /// </summary>
        private void BuildCurve(BaseFittingLine line)
        {
            FittingParam param = line.Param;
            bool xOnY = line.IsXOnY;
            BELNEZAChart.Axis.BaseAxis axis = xOnY ? m_diagram.GetAxisY(-1) : m_diagram.GetAxisX(-1);
            double lo, hi;
            if (param.RangeType == FittingRangeType.INPUTRANGE)
            {
                lo = param.Min;
                hi = param.Max;
            }
            else if (axis != null)
            {
                lo = Math.Min(axis.visualRange.minValue, axis.visualRange.maxValue);
                hi = Math.Max(axis.visualRange.minValue, axis.visualRange.maxValue);
            }
            else
            {
                lo = 0;
                hi = 100;
            }
            bool positiveOnly = line.Fittinger is LogFitting || line.Fittinger is PowerFitting;
            bool geometric = axis != null && axis.isLogAxis;
            if ((positiveOnly || geometric) && lo <= 0)
                lo = hi > 0 ? Math.Min(hi / 1000, 1e-3 * Math.Max(1, hi)) : 1e-3;
            line.FittingLine.Data.Clear();
            const int count = 100;
            for (int i = 0; i <= count; i++)
            {
                double t = geometric && lo > 0 && hi > 0
                    ? lo * Math.Pow(hi / lo, (double)i / count)
                    : lo + (hi - lo) * i / count;
                double v = FittingMath.Evaluate(line.Fittinger, t);
                if (double.IsNaN(v) || double.IsInfinity(v))
                    continue;
                line.FittingLine.Data.Add(xOnY ? new AxisValue(v, t, 0) : new AxisValue(t, v, 0));
            }
        }
    }
}
