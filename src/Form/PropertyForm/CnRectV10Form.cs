using TeldaRex.Unit.XYUnit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 灰度图属性：X、Y均为数字轴
    /// </summary>
    public class CnRectV10Form : XYChartForm
    {
        /// <summary>
        /// 绑定图元创建
        /// </summary>
        /// <param name="cnRectUnit">绑定的灰度图元（样本）</param>
        public CnRectV10Form(CnRectUnit cnRectUnit)
            : base(cnRectUnit)
        {
        }
    }
}
