/*
 * Property dialog for stacked bar charts where each axis page is created as numeric or text from
 * the caller's flags. All three pages are bound to the same StackUnit through one InitPages call.
 * OnInitTabPageList registers them under the X, Y and title/legend captions.
 */
using System.Collections.Generic;
using TeldaRex.Mod.PropertyTabPage;
using TeldaRex.Unit.XYUnit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 堆叠柱状图属性：横纵轴可分别为数字轴或文本轴，另有柱标注显示设置
    /// </summary>
    public class StackBarForm : BasePropertyForm
    {
        /// <summary>
        /// X轴
        /// </summary>
        private IChartPropTabPage m_ucXAxis = null;
        /// <summary>
        /// Y轴
        /// </summary>
        private IChartPropTabPage m_ucYAxis = null;
        /// <summary>
        /// 其它
        /// </summary>
        private ModSetStackBarOther m_ucOther = new ModSetStackBarOther();

        /// <summary>
        /// 绑定图元创建
        /// </summary>
        /// <param name="stackUnit">绑定的堆叠图元</param>
        /// <param name="xAxisIsVal">X轴是否为数字轴，true时为数字轴，false时为文本轴</param>
        /// <param name="yAxisIsVal">Y轴是否为数字轴，true时为数字轴，false时为文本轴</param>
        public StackBarForm(StackUnit stackUnit, bool xAxisIsVal, bool yAxisIsVal)
            : base()
        {
            // Both axis pages pass false as a fourth CreateAxisPage argument, which the calls in
            // RepTimeV10Form leave out.
            m_ucXAxis = CreateAxisPage(true, -1, xAxisIsVal, false);
            m_ucYAxis = CreateAxisPage(false, -1, yAxisIsVal, false);
            InitPages(stackUnit, m_ucXAxis, m_ucYAxis, m_ucOther);
        }

        /// <summary>
        /// 子类可处理该函数来实现对Page界面的动态填充 
        /// </summary>
        /// <param name="pageList">当前已有的pages</param>
        /// <returns></returns>
        protected override bool OnInitTabPageList(Dictionary<string, IChartPropTabPage> pageList)
        {
            // The base method is not called; the ModSetStackBarOther page sits under the "标题和图例"
            // caption.
            pageList.Add("X轴", m_ucXAxis);
            pageList.Add("Y轴", m_ucYAxis);
            pageList.Add("标题和图例", m_ucOther);
            return true;
        }
    }
}
