/*
 * Builds the property dialog for the storage-ratio chart by reusing the pages of XYChartForm and
 * adding one "显示" tab with two check boxes, for the center point and the cross line. The
 * constructor creates the display page from the caller's current flags and binds it to the unit.
 * OnInitTabPageList then adds that page after the base pages. SaveValues on the page writes both
 * flags back to the bound unit and refreshes the unit's data only when at least one flag actually
 * changed.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using BELNEZAChart.Chart;
using TeldaRex.Mod.PropertyTabPage;
using TeldaRex.Unit;
using TeldaRex.Unit.TrigUnit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 储能比图属性：X、Y数字轴，标题和图例，以及中心点和十字线的显示
    /// </summary>
    public class CnRatioForm : XYChartForm
    {
        /// <summary>
        /// 显示设置
        /// </summary>
        private CnRatioDispPage m_ucDisp = null;

        /// <summary>
        /// 绑定图元创建
        /// </summary>
        /// <param name="cnRatioUnit">绑定的储能比图元（样本）</param>
        /// <param name="isDispCenterPnt">当前是否显示中心点</param>
        /// <param name="isDispCrossLine">当前是否显示十字线</param>
        public CnRatioForm(CnRatioUnit cnRatioUnit, bool isDispCenterPnt, bool isDispCrossLine)
            : base(cnRatioUnit)
        {
            // The check states come from the constructor arguments, not from the unit; InitData
            // only records the unit for SaveValues.
            m_ucDisp = new CnRatioDispPage(isDispCenterPnt, isDispCrossLine);
            m_ucDisp.InitData(cnRatioUnit);
        }

        /// <summary>
        /// 子类可处理该函数来实现对Page界面的动态填充 
        /// </summary>
        /// <param name="pageList">当前已有的pages</param>
        /// <returns></returns>
        protected override bool OnInitTabPageList(Dictionary<string, IChartPropTabPage> pageList)
        {
            // Lets XYChartForm add its pages first; Dictionary.Add below throws if a base page
            // already uses the key "显示".
            base.OnInitTabPageList(pageList);
            pageList.Add("显示", m_ucDisp);
            return true;
        }
    }

    /// <summary>
    /// 储能比图的显示设置页：是否显示中心点、十字线
    /// </summary>
    internal class CnRatioDispPage : XtraUserControl, IChartPropTabPage
    {
        /// <summary>
        /// 绑定的储能比图元
        /// </summary>
        private CnRatioUnit m_attachUnit = null;
        /// <summary>
        /// Built in code, not by a designer; their Checked values are what SaveValues copies to the
        /// unit.
        /// </summary>
        private CheckEdit chkCenterPnt = new CheckEdit();
        private CheckEdit chkCrossLine = new CheckEdit();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isDispCenterPnt">是否显示中心点</param>
        /// <param name="isDispCrossLine">是否显示十字线</param>
        public CnRatioDispPage(bool isDispCenterPnt, bool isDispCrossLine)
        {
            chkCenterPnt.Properties.Caption = "显示中心点";
            chkCenterPnt.Location = new Point(12, 12);
            chkCenterPnt.Size = new Size(200, 22);
            chkCenterPnt.Checked = isDispCenterPnt;

            // Placed 30 pixels below the first box at y 12, so the two 22-pixel-high boxes leave
            // an 8 pixel gap.
            chkCrossLine.Properties.Caption = "显示十字线";
            chkCrossLine.Location = new Point(12, 42);
            chkCrossLine.Size = new Size(200, 22);
            chkCrossLine.Checked = isDispCrossLine;

            this.Controls.Add(chkCenterPnt);
            this.Controls.Add(chkCrossLine);
        }

        public void InitData(BaseUnit baseUnit)
        {
            // A unit that is not a CnRatioUnit becomes null, and SaveValues then does nothing.
            m_attachUnit = baseUnit as CnRatioUnit;
        }

        public void InitData(BaseChart baseChart)
        {
            // Binding to a whole chart clears the unit, so saving has no effect.
            m_attachUnit = null;
        }

        /// <summary>
        /// 执行修改
        /// </summary>
        public void SaveValues()
        {
            if (m_attachUnit == null) return;
            // Compared before assigning, since afterwards the difference is gone. Example: unit
            // has center on and cross off, and both boxes are checked, so changed is true and the
            // unit is redrawn.
            bool changed = m_attachUnit.IsDispCenterPnt != chkCenterPnt.Checked || m_attachUnit.IsDispCrossLine != chkCrossLine.Checked;
            m_attachUnit.IsDispCenterPnt = chkCenterPnt.Checked;
            m_attachUnit.IsDispCrossLine = chkCrossLine.Checked;
            // 中心点和十字线在刷新数据时画出，改后即重画
            if (changed) m_attachUnit.RefreshData();
        }
    }
}
