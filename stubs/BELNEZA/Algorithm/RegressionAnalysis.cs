// Stand-in for the maker's regression library (BELNEZA.Algorithm.RegressionAnalysis): the fitting results that the chart engine's Fitting2D fills.
namespace BELNEZA.Algorithm.RegressionAnalysis
{
    /// <summary>
    /// 拟合结果基类
    /// </summary>
    public abstract class BaseFitting
    {
    }

    /// <summary>
    /// 线性拟合 y = K*x + B
    /// </summary>
    public class LinearFitting : BaseFitting
    {
        public double K { get; set; }
        public double B { get; set; }
    }

    /// <summary>
    /// 对数拟合 y = K*ln(x) + B
    /// </summary>
    public class LogFitting : BaseFitting
    {
        public double K { get; set; }
        public double B { get; set; }
    }

    /// <summary>
    /// 指数拟合 y = A*exp(B*x)
    /// </summary>
    public class ExponentialFitting : BaseFitting
    {
        public double A { get; set; }
        public double B { get; set; }
    }

    /// <summary>
    /// 幂拟合 y = A*x^B
    /// </summary>
    public class PowerFitting : BaseFitting
    {
        public double A { get; set; }
        public double B { get; set; }
    }
}
