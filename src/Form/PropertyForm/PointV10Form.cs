/*
 * Opens a scatter chart's property dialog through XYChartFormEx with one numeric axis page for the
 * main axis and one for every sub-axis of the chart's DiagramXY, for X and Y separately. Sub-axis
 * counts are read from the unit's attached chart each time a helper runs. They fall back to zero
 * when there is no chart or the diagram is not a DiagramXY. Names and flags are built from the
 * same count, so for each direction both lists have equal length; each flag list is passed twice.
 */
using System.Collections.Generic;
using BELNEZAChart.Diagram;
using TeldaRex.Unit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 散点图属性：图元的主轴与每个子轴各一页，均为数字轴
    /// </summary>
    public class PointV10Form : XYChartFormEx
    {
        /// <summary>
        /// 绑定图元创建
        /// </summary>
        /// <param name="baseUnits">绑定的散点图元</param>
        public PointV10Form(BaseUnit baseUnits)
            : base(baseUnits,
                  GetAxisNameList(baseUnits, true), GetAxisNameList(baseUnits, false),
                  GetAxisFlagList(baseUnits, true), GetAxisFlagList(baseUnits, false),
                  GetAxisFlagList(baseUnits, true), GetAxisFlagList(baseUnits, false))
        {
        }

        /// <summary>
        /// 图元的子轴数
        /// </summary>
        /// <param name="baseUnits">图元</param>
        /// <param name="isXAxis">是否X轴</param>
        /// <returns></returns>
        private static int GetSubAxisCount(BaseUnit baseUnits, bool isXAxis)
        {
            // A unit not yet placed on a chart gets one page per direction.
            if (baseUnits.AttachChart == null) return 0;
            DiagramXY diagramXY = baseUnits.AttachChart.GetDiagram() as DiagramXY;
            if (diagramXY == null) return 0;
            return isXAxis ? diagramXY.GetAllSubAxisX().Count : diagramXY.GetAllSubAxisY().Count;
        }

        /// <summary>
        /// 轴名：无子轴时一个，一个子轴时分两侧，多个子轴时为主轴加各子轴
        /// </summary>
        /// <param name="baseUnits">图元</param>
        /// <param name="isXAxis">是否X轴</param>
        /// <returns></returns>
        private static List<string> GetAxisNameList(BaseUnit baseUnits, bool isXAxis)
        {
            // Examples: 0 sub-axes gives ["X轴"]; 1 gives the two side names; 3 gives
            // ["X主轴","X子轴1","X子轴2","X子轴3"], four entries.
            int subCount = GetSubAxisCount(baseUnits, isXAxis);
            if (subCount <= 0) return new List<string>() { isXAxis ? "X轴" : "Y轴" };
            if (subCount == 1) return isXAxis ? new List<string>() { "X轴(下侧)", "X轴(上侧)" } : new List<string>() { "Y轴(左侧)", "Y轴(右侧)" };

            List<string> nameList = new List<string>() { isXAxis ? "X主轴" : "Y主轴" };
            for (int i = 1; i <= subCount; i++) nameList.Add((isXAxis ? "X子轴" : "Y子轴") + i);
            return nameList;
        }

        /// <summary>
        /// 主轴和每个子轴各一个true
        /// </summary>
        /// <param name="baseUnits">图元</param>
        /// <param name="isXAxis">是否X轴</param>
        /// <returns></returns>
        private static List<bool> GetAxisFlagList(BaseUnit baseUnits, bool isXAxis)
        {
            // One true for the main axis plus one per sub-axis, so 2 sub-axes give three entries,
            // matching the three names from GetAxisNameList.
            List<bool> flagList = new List<bool>() { true };
            int subCount = GetSubAxisCount(baseUnits, isXAxis);
            for (int i = 0; i < subCount; i++) flagList.Add(true);
            return flagList;
        }
    }
}
