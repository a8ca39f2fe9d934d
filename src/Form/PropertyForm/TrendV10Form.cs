/*
 * Property dialog for trend charts that lets XYChartForm build the axis pages, with exactly one
 * direction numeric. X is numeric when the unit is a TrendUnit with IsXAxisValue set; otherwise Y
 * is.
 */
using TeldaRex.Unit;
using TeldaRex.Unit.XYUnit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 趋势图属性：数值方向为数字轴，另一方向为文本轴
    /// </summary>
    public class TrendV10Form : XYChartForm
    {
        /// <summary>
        /// 绑定图元创建
        /// </summary>
        /// <param name="baseUnits">绑定的趋势图元</param>
        public TrendV10Form(BaseUnit baseUnits)
            : base(baseUnits, IsXAxisValue(baseUnits), !IsXAxisValue(baseUnits))
        {
        }

        /// <summary>
        /// 数值是否在X轴
        /// </summary>
        /// <param name="baseUnits"></param>
        /// <returns></returns>
        private static bool IsXAxisValue(BaseUnit baseUnits)
        {
            // Any unit that is not a TrendUnit yields false, so its values are taken as lying on
            // Y.
            TrendUnit trendUnit = baseUnits as TrendUnit;
            return trendUnit != null && trendUnit.IsXAxisValue;
        }
    }
}
