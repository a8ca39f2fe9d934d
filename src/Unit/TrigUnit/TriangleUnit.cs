/*
 * A triangle-chart variant of PointUnit: it passes its proxy and message box to the base
 * constructor, then tags itself with UnitType.Triangle.
 */
using DotNetUtilites.MsgBox;
using TeldaRex.Proxy;
using TeldaRex.Unit.XYUnit;

namespace TeldaRex.Unit.TrigUnit
{
    /// <summary>
    /// 三角图单元：散点单元的三角图类型
    /// </summary>
    public class TriangleUnit : PointUnit
    {
        public TriangleUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox)
        {
            m_unitType = UnitType.Triangle;
        }
    }
}
