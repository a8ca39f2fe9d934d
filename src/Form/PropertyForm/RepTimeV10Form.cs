/*
 * Property dialog for a vertically stacked chart group. The axis pages are bound to the chart
 * selected inside the group, while the title-and-legend page is bound to the group unit itself.
 * The selected unit's IsXMainAxis decides which of the two axis pages is created as the value
 * axis. RepTimeV10FormEx adds nothing, so it shows exactly the same pages.
 */
using System.Collections.Generic;
using TeldaRex.Mod.PropertyTabPage;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 纵向串联图属性：选中图版的数值轴为数字轴，时间轴的区间由串联单元给定，只设样式；
    /// 标题和图例作用于整个串联单元
    /// </summary>
    public class RepTimeV10Form : BasePropertyForm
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
        /// 串联单元的标题和图例
        /// </summary>
        private ModSetRepAxsOther m_ucOther = new ModSetRepAxsOther();

        /// <summary>
        /// 绑定串联单元和其中选中的图版创建
        /// </summary>
        /// <param name="verticalUnit">串联单元</param>
        /// <param name="selUnit">选中的图版</param>
        public RepTimeV10Form(VerticalUnit verticalUnit, BaseUnit selUnit)
            : base()
        {
            //IsXMainAxis为true时数值在X轴，否则数值在Y轴
            TeldaRex.Unit.XYUnit.XYUnit xyUnit = selUnit as TeldaRex.Unit.XYUnit.XYUnit;
            // Anything that is not an XYUnit, including null, counts as having values on Y.
            // Example: an XYUnit with IsXMainAxis true makes the X page the value axis.
            bool isXAxisValue = xyUnit != null && xyUnit.IsXMainAxis;

            m_ucXAxis = CreateAxisPage(true, -1, isXAxisValue);
            m_ucYAxis = CreateAxisPage(false, -1, !isXAxisValue);
            // Two InitPages calls split the binding: the axis pages follow selUnit, and the other
            // page follows verticalUnit.
            InitPages(selUnit, m_ucXAxis, m_ucYAxis);
            InitPages(verticalUnit, m_ucOther);
        }

        /// <summary>
        /// 子类可处理该函数来实现对Page界面的动态填充 
        /// </summary>
        /// <param name="pageList">当前已有的pages</param>
        /// <returns></returns>
        protected override bool OnInitTabPageList(Dictionary<string, IChartPropTabPage> pageList)
        {
            // The base method is not called, so only these three pages are listed.
            pageList.Add("X轴", m_ucXAxis);
            pageList.Add("Y轴", m_ucYAxis);
            pageList.Add("标题和图例", m_ucOther);
            return true;
        }
    }

    /// <summary>
    /// 按时间段串联的纵向图属性，页面同RepTimeV10Form
    /// </summary>
    public class RepTimeV10FormEx : RepTimeV10Form
    {
        /// <summary>
        /// 绑定串联单元和其中选中的图版创建
        /// </summary>
        /// <param name="verticalUnit">串联单元</param>
        /// <param name="selUnit">选中的图版</param>
        public RepTimeV10FormEx(VerticalUnit verticalUnit, BaseUnit selUnit)
            : base(verticalUnit, selUnit)
        {
        }
    }
}
