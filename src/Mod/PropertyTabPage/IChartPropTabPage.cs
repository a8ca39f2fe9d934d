/*
 * Defines a chart property tab that is filled from either a BaseUnit or a BaseChart through the
 * two InitData overloads, and whose SaveValues carries out the edits.
 */
using TeldaRex.Unit;
using BELNEZAChart.Chart;

namespace TeldaRex.Mod.PropertyTabPage
{
    public interface IChartPropTabPage
    {
        void InitData(BaseUnit baseUnit);

        void InitData(BaseChart baseChart);

        /// <summary>
        /// 执行修改
        /// </summary>
        void SaveValues();
    }
}
