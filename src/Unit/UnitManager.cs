/*
 * Holds the XML node and attribute name strings for chart unit templates, plus a factory that
 * builds the concrete unit for a UnitType. Every case passes the same data proxy and message box
 * to the unit's constructor, and any type without a case yields null.
 */
using System.Drawing;
using BELNEZAChart;
using BELNEZAChart.Axis;
using DotNetUtilites.MsgBox;
using BELNEZAChart.Serialize;
using TeldaRex.Method.Adapter;
using TeldaRex.Method;
using TeldaRex.Method.Interface;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Class;
using BELNEZAChart.Series;
using TeldaRex.Proxy;
using DotNetBaseUI;
using System.Windows.Forms;
using TeldaRex.Unit.TrigUnit;
using TeldaRex.Unit.IntegrateUnit;
using TeldaRex.Unit.RadarUnit;
using TeldaRex.Unit.AssembleUnit;

namespace TeldaRex.Unit
{
    public class UnitManager
    {
        /// <summary>
        /// These are static readonly rather than const, so their values are read at run time
        /// instead of being copied into the assemblies that reference them.
        /// </summary>
        public static readonly string UNIT_NODE_NAME = "ChartUnit";
        public static readonly string DS_NODE_NAME = "DataSource";
        public static readonly string UNIT_ATT_NAME = "name";
        public static readonly string UNIT_ATT_IS_DOCK_FULL = "is_dock_full";
        public static readonly string UNIT_ATT_HV_ROTIA = "hv_rotia";
        public static readonly string UNIT_ATT_REP_VAL_MODE = "rep_value_mode";
        public static readonly string UNIT_ATT_GROUP_VAL_MODE = "group_value_mode";
        public static readonly string UNIT_ATT_PADDING = "padding";

        /// <summary>
        /// 单元辅助属性
        /// </summary>

        public static readonly string AUPRO_MAX_CNT = "max_cnt";
        /// <summary>
        /// AUPRO_ keys name a unit's auxiliary attributes: maximum count, x and y spacing, count
        /// per row or column, and direction, followed by title and X axis text with their font and
        /// color.
        /// </summary>
        public static readonly string AUPRO_SPACE_X = "space_x";
        public static readonly string AUPRO_SPACE_Y = "space_y";
        public static readonly string AUPRO_CNT_PER_HV = "cnt_per_hv";
        public static readonly string AUPRO_DIRECTION = "direction";

        public static readonly string AUPRO_TITILE = "title";
        public static readonly string AUPRO_TITILE_FONT = "title_font";
        public static readonly string AUPRO_TITILE_COLOR = "title_color";

        public static readonly string AUPRO_X_AXIS = "x_axis";
        public static readonly string AUPRO_X_AXIS_FONT = "x_axis_font";
        public static readonly string AUPRO_X_AXIS_COLOR = "x_axis_color";

        /// <summary>
        /// Each call builds a new instance and nothing is cached. A UnitType with no case returns
        /// null, so callers must check the result before using it.
        /// </summary>
        public static BaseUnit CreateUnit(IChartProxy dataProxy, UnitType type, BELNEZAMsgBox msgBox)
        {
            switch (type)
            {
                case UnitType.BaseUnit:
                    return new BaseUnit(dataProxy, msgBox);
                case UnitType.XY:
                    // XYUnit and RadarUnit are qualified because each shares its name with its own
                    // namespace, where the bare name would resolve to the namespace.
                    return new XYUnit.XYUnit(dataProxy, msgBox);
                case UnitType.Point:
                    return new PointUnit(dataProxy, msgBox);
                case UnitType.Curve:
                    return new CurveUnit(dataProxy, msgBox);
                case UnitType.CurveExtend:
                    return new CurveExtendUnit(dataProxy, msgBox);
                case UnitType.IdxVal:
                    return new IdxValUnit(dataProxy, msgBox);
                case UnitType.DepthVal:
                    return new DepthUnit(dataProxy, msgBox);
                case UnitType.TimeVal:
                    return new TimeUnit(dataProxy, msgBox);
                case UnitType.TimeValEx:
                    return new TimeUnitEx(dataProxy, msgBox);
				case UnitType.Pixar:
                    return new PixarUnit(dataProxy, msgBox);

                case UnitType.TrendLine:
                    return new TrendUnit(dataProxy, msgBox);
                case UnitType.StackBar:
                    return new StackUnit(dataProxy, msgBox);
                case UnitType.StepBar:
                    return new BarStepUnit(dataProxy, msgBox);
                case UnitType.CnRect:
                    return new CnRectUnit(dataProxy, msgBox);
                case UnitType.Triangle:
                    return new TriangleUnit(dataProxy, msgBox);
                case UnitType.CnRatio:
                    return new CnRatioUnit(dataProxy, msgBox);
                case UnitType.PumpOff:
                    return new PumpOffGasUnit(dataProxy, msgBox);
                case UnitType.Stroke:
                    return new StrokeUnit(dataProxy, msgBox);
                case UnitType.Radar:
                    // The radar unit is built with its default RADAR_CHART chart type.
                    return new RadarUnit.RadarUnit(dataProxy, msgBox);
                case UnitType.Assemble:
                    return new BaseAssUnit(dataProxy, msgBox);
                case UnitType.TrigAndPixar:
                    return new TrigAndPixarUnit(dataProxy, msgBox);
            }
            return null;
        }
    }
}
