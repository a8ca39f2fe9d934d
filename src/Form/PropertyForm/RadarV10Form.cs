/*
 * Property dialog for radar charts, built directly on BasePropertyForm with two tabs: one page for
 * all radar axes and one for title and legend. Both pages come from field initializers and are
 * bound to the unit through a single InitPages call. OnInitTabPageList then registers them under
 * their captions.
 */
using System.Collections.Generic;
using TeldaRex.Mod.PropertyTabPage;
using TeldaRex.Unit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 雷达图属性：全部雷达轴一页
    /// </summary>
    public class RadarV10Form : BasePropertyForm
    {
        /// <summary>
        /// 雷达轴
        /// </summary>
        private ModSetBasMultiAxsNum m_ucAxis = new ModSetBasMultiAxsNum();
        /// <summary>
        /// 其它
        /// </summary>
        private ModSetBasOther m_ucOther = new ModSetBasOther();

        /// <summary>
        /// 绑定图元创建
        /// </summary>
        /// <param name="baseUnits">绑定的雷达图元</param>
        public RadarV10Form(BaseUnit baseUnits)
            : base()
        {
            InitPages(baseUnits, m_ucAxis, m_ucOther);
        }

        /// <summary>
        /// 子类可处理该函数来实现对Page界面的动态填充 
        /// </summary>
        /// <param name="pageList">当前已有的pages</param>
        /// <returns></returns>
        protected override bool OnInitTabPageList(Dictionary<string, IChartPropTabPage> pageList)
        {
            // The base method is not called, so the list holds only the two pages added here.
            pageList.Add("坐标轴", m_ucAxis);
            pageList.Add("标题和图例", m_ucOther);
            return true;
        }
    }
}
