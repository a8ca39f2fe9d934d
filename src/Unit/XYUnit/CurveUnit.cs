/*
 * Two DepthUnit variants that differ only in their type tag: CurveUnit sets UnitType.Curve, and
 * CurveExtendUnit then overwrites it with UnitType.CurveExtend.
 */
using DotNetUtilites.MsgBox;
using TeldaRex.Proxy;

namespace TeldaRex.Unit.XYUnit
{
    /// <summary>
    /// 曲线单元：深度单元的曲线类型
    /// </summary>
    public class CurveUnit : DepthUnit
    {
        public CurveUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox)
        {
            m_unitType = UnitType.Curve;
        }
    }

    /// <summary>
    /// 曲线单元带标记
    /// </summary>
    public class CurveExtendUnit : CurveUnit
    {
        public CurveExtendUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox)
        {
            // This runs after the CurveUnit constructor, so it replaces the Curve tag that
            // constructor stored.
            m_unitType = UnitType.CurveExtend;
        }
    }
}
