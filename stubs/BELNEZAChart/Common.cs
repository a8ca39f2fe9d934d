// Stand-in for the chart engine (BELNEZAChart): enums, delegates, ranges and the fitting parameter shared by the chart parts.
// The old spelling (TGSChart) named some values differently; each old name is the same value as its new name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELNEZAChart.Chart;
using BELNEZAChart.Series;

namespace BELNEZAChart
{
    /// <summary>
    /// 图表类型
    /// </summary>
    public enum ChartType
    {
        NormalChart = 0,
        XY,
        CT_ChartXY = XY,
        XY_CHART = XY,
        XYChart = XY,
        UnKnown,
        Cartesian,
        Composite_X_Y_Area,
        StrokeA,
        PumpOffGasChart,
        PixarChart,
        App_XYEJC,
        RadarChart,
        RADAR_CHART = RadarChart,
        W_BOX,
        TimeType,
        BaseChart,
        AssembleChart,
    }

    /// <summary>
    /// 坐标轴范围设置方式
    /// </summary>
    public enum AxisSetMode
    {
        [Description("手动设置")]
        DataMaxMin = 0,
        [Description("手动设置")]
        Space = DataMaxMin,
        [Description("手动设置")]
        Manual = DataMaxMin,
        [Description("手动设置")]
        Set = DataMaxMin,
        [Description("自动适配数据")]
        Fix = 1,
        [Description("自动适配数据")]
        AutoAxis = Fix,
        [Description("自动适配数据")]
        Auto = Fix,
        [Description("模板")]
        Template = 2,
        [Description("模板")]
        Formula = Template,
        [Description("匹配模板")]
        MatchTemplate = 3,
        [Description("匹配模板")]
        AutoFitTpl = MatchTemplate,
        [Description("软范围")]
        SoftRangeMode = 4,
    }

    /// <summary>
    /// 标题停靠位置
    /// </summary>
    public enum DockMode
    {
        Top = 0,
        Bottom,
        Left,
        Right,
        Any,
        Free = Any,
    }

    /// <summary>
    /// 图例排列方式：水平（按行数）或垂直（按列数）
    /// </summary>
    public enum LegendLayoutMode
    {
        Horzi = 0,
        Normal = Horzi,
        COLUMN_ALIGNMENT = Horzi,
        Vertical = 1,
        ROW_ALIGNMENT = Vertical,
    }

    /// <summary>
    /// 图例水平停靠
    /// </summary>
    public enum HorizontalDockMode
    {
        LeftDiagram = 0,
        InsideLeft = LeftDiagram,
        LEFT_INSIDE = LeftDiagram,
        LeftBottom = LeftDiagram,
        LeftOuter = 1,
        OnLeft = LeftOuter,
        LEFT_OUTSIDE = LeftOuter,
        RightDiagram = 2,
        InsideRight = RightDiagram,
        RIGHT_INSIDE = RightDiagram,
        RightOuter = 3,
        OnRight = RightOuter,
        RIGHT_OUTSIDE = RightOuter,
        Center = 4,
        Middle = Center,
        MIDDLE = Center,
    }

    /// <summary>
    /// 图例垂直停靠
    /// </summary>
    public enum VerticalDockMode
    {
        TopDiagram = 0,
        InsideTop = TopDiagram,
        TOP_INSIDE = TopDiagram,
        TopOuter = 1,
        OnTop = TopOuter,
        TOP_OUTSIDE = TopOuter,
        BottomDiagram = 2,
        InsideBottom = BottomDiagram,
        BOTTOM_INSIDE = BottomDiagram,
        BottomOuter = 3,
        OnBottom = BottomOuter,
        BOTTOM_OUTSIDE = BottomOuter,
        Bottom = BottomOuter,
        Center = 4,
        MIDDLE = Center,
    }

    /// <summary>
    /// 拟合数据来源（前三项与拟合界面的下拉项一一对应）
    /// </summary>
    public enum FittingDataType
    {
        ALL_GROUP_SERIES = 0,
        CHOOSE_GROUP_SERIES = 1,
        DataSeries = CHOOSE_GROUP_SERIES,
        EXCEPT_GROUP_SERIES = 2,
        ALL_SHAPE_SERIES = 3,
        EXCEPT_SHAPE_SERIES = 4,
    }

    /// <summary>
    /// 拟合类型（与拟合界面的下拉项一一对应）
    /// </summary>
    public enum FittingType
    {
        Linear = 0,
        Log = 1,
        Logrithm = Log,
        Exponential = 2,
        Power = 3,
    }

    /// <summary>
    /// 拟合范围
    /// </summary>
    public enum FittingRangeType
    {
        WholeLine = 0,
        ONSCREEN,
        ALLSCREEN,
        INPUTRANGE,
    }

    /// <summary>
    /// 绑定的坐标轴
    /// </summary>
    public enum AttachAxis
    {
        XAxisAtLeft = 0,
        xBottom = XAxisAtLeft,
        YAxisAtLeft = 1,
        yLeft = YAxisAtLeft,
        RightAxis = 2,
    }

    /// <summary>
    /// 折线绘制前按哪个轴排序
    /// </summary>
    public enum AutoSortAxis
    {
        None = 0,
        NULL = None,
        X = 1,
        XAxis = X,
        AxisX = X,
        Y = 2,
        YAxis = Y,
        AxisY = Y,
    }

    /// <summary>
    /// 柱方向：Col/Vertical 为数值在X轴上，Row/Horizon 为数值在Y轴上
    /// </summary>
    public enum BarDirect
    {
        Col = 0,
        Vertical = Col,
        Row = 1,
        Horizon = Row,
    }

    /// <summary>
    /// 十字线文字位置
    /// </summary>
    public enum Alignment
    {
        Left = 0,
        RightUP,
        MouseP,
    }

    /// <summary>
    /// 选中的图元类型
    /// </summary>
    public enum SelectElemType
    {
        ElemSeries = 0,
        ElemNumLabel,
        ElemHotSpot,
        ElemTitle,
        FittingLine,
    }

    /// <summary>
    /// 多边形命中方式
    /// </summary>
    public enum HitTestMode
    {
        BOTH = 0,
    }

    /// <summary>
    /// 标记线方式
    /// </summary>
    public enum MarkLineMode
    {
        HorizLine = 0,
    }

    /// <summary>
    /// 雷达图边框线样式
    /// </summary>
    public enum DrawBorderLineType
    {
        D2 = 0,
        D3,
    }

    public delegate bool DrawMarkLine(Graphics dc, double mouseX, double mouseY);
    public delegate bool DragDrop(DragEventArgs e);
    public delegate bool SelectedChart(BaseChart chart);
    public delegate bool OnPaint(Graphics dc, Rectangle bound);
    public delegate bool UpdateMenuStrip(SelectElemType selElemType, BaseSeries series);
    public delegate bool SeriesSelected(BaseSeries series);

    /// <summary>
    /// 坐标范围
    /// </summary>
    public class AxisRange
    {
        public double minValue;
        public double maxValue;

        public AxisRange(double min, double max)
        {
            minValue = min;
            maxValue = max;
        }

        internal AxisRange Clone()
        {
            return new AxisRange(minValue, maxValue);
        }
    }

    /// <summary>
    /// 拟合参数
    /// </summary>
    public class FittingParam
    {
        public string Name = "";
        public FittingType RegressionType = FittingType.Linear;
        public FittingDataType DataSourceType = FittingDataType.ALL_GROUP_SERIES;
        public FittingRangeType RangeType = FittingRangeType.WholeLine;
        public AttachAxis X = AttachAxis.XAxisAtLeft;
        public AttachAxis Y = AttachAxis.YAxisAtLeft;
        public List<Guid> DataIDList = new List<Guid>();
        public double Min;
        public double Max;
    }
}
