using TeldaRex.Unit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 分布直方图属性：分布值与百分比均为数字轴
    /// </summary>
    public class BarStepV10Form : XYChartForm
    {
        /// <summary>
        /// 绑定图元创建
        /// </summary>
        /// <param name="baseUnits">绑定的分布图元</param>
        public BarStepV10Form(BaseUnit baseUnits)
            : base(baseUnits)
        {
        }
    }
}
