using TeldaRex.Unit;
using TeldaRex.Unit.IntegrateUnit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 冲量串联图属性：冲量轴的区间由串联单元给定，只设样式，页面同RepTimeV10Form
    /// </summary>
    public class SEDStrokeV10Form : RepTimeV10Form
    {
        /// <summary>
        /// 绑定冲量串联单元和其中选中的图版创建
        /// </summary>
        /// <param name="sedStrokeUnit">冲量串联单元</param>
        /// <param name="selUnit">选中的图版</param>
        public SEDStrokeV10Form(SEDStrokeUnit sedStrokeUnit, BaseUnit selUnit)
            : base(sedStrokeUnit, selUnit)
        {
        }
    }
}
