/*
 * Shows property tabs for a CnRatioUnit and a PixarUnit together. Each unit has its own axis and
 * title pages, and the CnRatio unit also has a display page. Pages are loaded from their own unit
 * in the constructor and listed under unique tab captions in OnInitTabPageList. The base class
 * saves all of them on OK or Apply.
 */
using System.Collections.Generic;
using TeldaRex.Mod.PropertyTabPage;
using TeldaRex.Unit.TrigUnit;
using TeldaRex.Unit.XYUnit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 储能比图和皮克斯图属性：两个图版各自的坐标轴、标题和图例，以及储能比图的显示设置
    /// </summary>
    public class CnRatioAndPixarForm : BasePropertyForm
    {
        /// <summary>
        /// 储能比图X轴
        /// </summary>
        private IChartPropTabPage m_ucCnRatioXAxis = CreateAxisPage(true, -1, true);
        /// <summary>
        /// 储能比图Y轴
        /// </summary>
        private IChartPropTabPage m_ucCnRatioYAxis = CreateAxisPage(false, -1, true);
        /// <summary>
        /// 储能比图其它
        /// </summary>
        private ModSetBasOther m_ucCnRatioOther = new ModSetBasOther();
        /// <summary>
        /// 储能比图显示设置
        /// </summary>
        private CnRatioDispPage m_ucCnRatioDisp = null;
        /// <summary>
        /// 皮克斯图X轴，刻度为各比值名称
        /// </summary>
        private IChartPropTabPage m_ucPixarXAxis = CreateAxisPage(true, -1, false);
        /// <summary>
        /// 皮克斯图Y轴
        /// </summary>
        private IChartPropTabPage m_ucPixarYAxis = CreateAxisPage(false, -1, true);
        /// <summary>
        /// 皮克斯图其它
        /// </summary>
        private ModSetBasOther m_ucPixarOther = new ModSetBasOther();

        /// <summary>
        /// 绑定两个图元创建
        /// </summary>
        /// <param name="cnRatioUnit">储能比图元</param>
        /// <param name="pixarUnit">皮克斯图元</param>
        /// <param name="isDispCenterPnt">储能比图当前是否显示中心点</param>
        /// <param name="isDispCrossLine">储能比图当前是否显示十字线</param>
        public CnRatioAndPixarForm(CnRatioUnit cnRatioUnit, PixarUnit pixarUnit, bool isDispCenterPnt, bool isDispCrossLine)
            : base()
        {
            // This page is built here, not as a field initializer, because it needs the
            // constructor's display flags. The other pages come from field initializers, which run
            // before the base constructor, so all pages exist by this line.
            m_ucCnRatioDisp = new CnRatioDispPage(isDispCenterPnt, isDispCrossLine);
            // Each group of pages is loaded from its own unit, so the CnRatio pages never read the
            // Pixar unit. The return values are ignored.
            InitPages(cnRatioUnit, m_ucCnRatioXAxis, m_ucCnRatioYAxis, m_ucCnRatioOther, m_ucCnRatioDisp);
            InitPages(pixarUnit, m_ucPixarXAxis, m_ucPixarYAxis, m_ucPixarOther);
        }

        /// <summary>
        /// 子类可处理该函数来实现对Page界面的动态填充 
        /// </summary>
        /// <param name="pageList">当前已有的pages</param>
        /// <returns></returns>
        protected override bool OnInitTabPageList(Dictionary<string, IChartPropTabPage> pageList)
        {
            // Captions are dictionary keys, so each must differ, or Add throws.
            pageList.Add("储能比X轴", m_ucCnRatioXAxis);
            pageList.Add("储能比Y轴", m_ucCnRatioYAxis);
            pageList.Add("储能比标题和图例", m_ucCnRatioOther);
            pageList.Add("储能比显示", m_ucCnRatioDisp);
            pageList.Add("皮克斯X轴", m_ucPixarXAxis);
            pageList.Add("皮克斯Y轴", m_ucPixarYAxis);
            pageList.Add("皮克斯标题和图例", m_ucPixarOther);
            return true;
        }
    }
}
