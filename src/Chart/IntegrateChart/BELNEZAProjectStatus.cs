/*
 * Specializes the drill-parameter chart base into a project-status chart. It supplies a time-axis
 * project-status unit that reports focus changes to a handler. It also supplies a template
 * selector for project-status files under the module path.
 */
using System;
using TeldaRex.Proxy;
using TeldaRex.Mod;
using TeldaRex.Unit;
using TeldaRex.Chart.XYChart;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Constant;
using DotNetUtilites.MsgBox;

namespace TeldaRex.Chart.IntegrateChart
{
    /// <summary>
    /// 工程简况图
    /// </summary>
    public class BELNEZAProjectStatus: BELNEZADrillParam
    {
        #region 公共方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public BELNEZAProjectStatus()
            : base()
        { }

        /// <summary>
        /// Hands the proxy, message box and default template straight to the base. This class keeps
        /// no state of its own.
        /// </summary>
        public BELNEZAProjectStatus(IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        { }

        #endregion

        #region 重写父类方法

        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            VerticalUnit unit = new ProjectStatusUnit(dataProxy, m_msgBox, UnitType.TimeVal);
            // Subscribing here lets focus changes inside the unit reach the
            // OnFocusUnitChangedEvent handler.
            unit.FocusUnitChangedEvent += new BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
            return unit;
        }

        protected override ModSelTemplate OnInitSelTemplate()
        {
            return new ModSelTemplate(Constant.Environment.MODULE_PATH, Constant.Environment.EXT_PRJ_STATUS, "", "工程简况图");
        }
        #endregion
    }
}
