/*
 * Draws a ternary-style ratio chart for a set of layers. Each component's representative value is
 * summed over all layers and divided by the total of all seven components. The C2, C3 and nC4
 * shares are then plotted as a small triangle inside a unit right triangle. The empty template
 * creates the component indexes, the mode points them at a data table, and they are read back by
 * position, so their order must match COMPONENT_NAMES. Each refresh clears earlier series and
 * caches the three ratios for ShowParamsMessage; CnRectUnit reuses the static helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml;
using BELNEZA.DataInterface;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using BELNEZAChart;
using BELNEZAChart.Diagram;
using BELNEZAChart.Legend;
using BELNEZAChart.Series;
using DotNetBaseUI;
using DotNetUtilites.MsgBox;
using TeldaRex.Class;
using TeldaRex.Method;
using TeldaRex.Method.Adapter;
using TeldaRex.Proxy;
using System.Windows.Forms;

/*
 *储能比 对比Unit
 */

namespace TeldaRex.Unit.TrigUnit
{
    /// <summary>
    /// 云的类型
    /// </summary>
    public enum CnRatioType
    {
        /// <summary>
        /// 储能比1 大
        /// </summary>
        Reserval = 1,
        /// <summary>
        /// 储能比2 小
        /// </summary>
        Flair = 2
    }

    /// <summary>
    /// 三角图单元：由层段C1~C5组分的代表值计算 C2/ΣC、C3/ΣC、nC4/ΣC（ΣC=C1+C2+C3+C4+C5），
    /// 以三角图坐标绘制（X轴为C2/ΣC，Y轴为C3/ΣC，斜边方向为nC4/ΣC）。
    /// 三条比值线（交叉线）x=C2/ΣC、y=C3/ΣC、x+y=1-nC4/ΣC 围成内三角形，
    /// 比值和小于1时为正三角，大于1时为倒三角，中心点为内三角形的重心
    /// </summary>
    public class CnRatioUnit : XYUnit.XYUnit
    {
        /// <summary>
        /// 是否显示内三角形中心点
        /// </summary>
        public bool IsDispCenterPnt = true;
        /// <summary>
        /// 是否显示交叉线
        /// </summary>
        public bool IsDispCrossLine = true;

        /// <summary>
        /// 三角图模式（决定组分所在的数据表）
        /// </summary>
        public CnRatioType CnRatioParamType
        {
            get
            {
                return m_cnRatioType;
            }
            set
            {
                m_cnRatioType = value;
                // Only the index table names and the background are redone here; series already
                // drawn keep their old data until the next data refresh.
                RefreshBGByCnRatioType(false);
            }
        }

        /// <summary>
        /// The initial mode, so a unit that never receives a template reads the gas survey table.
        /// </summary>
        private CnRatioType m_cnRatioType = CnRatioType.Reserval;
        /// <summary>
        /// 最近一次刷新得到的 C2/ΣC、C3/ΣC、nC4/ΣC，无数据时为null
        /// </summary>
        private double[] m_ratios = null;

        /// <summary>
        /// 组分曲线名，依次存放在XAxisIndexList中
        /// </summary>
        internal static readonly string[] COMPONENT_NAMES = { "C1", "C2", "C3", "IC4", "NC4", "IC5", "NC5" };
        private readonly string TRIANGLE_LINE_NAME = "TriangleLine";

        public CnRatioUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox)
        {
            m_unitType = UnitType.CnRatio;
        }

        /// <summary>
        /// 按三角图模式设置组分数据表，并重绘外三角形背景
        /// </summary>
        public bool RefreshBGByCnRatioType(bool isRefreshChart = true)
        {
            // Any mode other than Flair selects the gas survey table, including a value that
            // matches neither enum member.
            string tableName = m_cnRatioType == CnRatioType.Flair ? "BELNEZA_T_D_Flair" : "BELNEZA_T_D_GasSurvey";
            // Every component index is retargeted, so all seven values come from the same table.
            foreach (BELNEZACurveIndex index in XAxisIndexList)
                index.TableName = tableName;

            // Clearing first stops repeated calls from stacking copies of the outer triangle. That
            // triangle is the closed path (0,0)-(1,0)-(0,1)-(0,0), along both axes and the line
            // x+y=1.
            m_chart.ClearAllMasterPageShape();
            m_chart.AddMasterPageShape(CreateSeries(TRIANGLE_LINE_NAME, CreateLineView(Color.FromArgb(128, 128, 128), DashStyle.Solid),
                0.0, 0.0, 1.0, 0.0, 0.0, 1.0, 0.0, 0.0), true);

            if (!isRefreshChart) return true;
            return RefreshSeriesData();
        }

        /// <summary>
        /// 提示当前的三个比值及内三角形
        /// </summary>
        public bool ShowParamsMessage()
        {
            // Returns false if no refresh has produced ratios yet or the last one failed, because
            // OnRefreshData resets the cache to null.
            if (m_ratios == null || m_msgBox == null) return false;
            double sum = m_ratios.Sum();
            // The edge length is |1-sum|. For ratios 0.2, 0.1 and 0.1 the sum is 0.4, so the
            // triangle is upright and its legs measure 60.0%.
            m_msgBox.ShowMsg(string.Format("C2/ΣC：{0:P2}，C3/ΣC：{1:P2}，nC4/ΣC：{2:P2}；内三角形：{3}，边长{4:P1}",
                m_ratios[0], m_ratios[1], m_ratios[2], sum <= 1 ? "正三角" : "倒三角", Math.Abs(1 - sum)), 3000);
            return true;
        }

        protected override bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            base.OnSaveBaseProp(xmlDoc, templateNode);
            // The enum is stored by name and the flags as bool strings, which OnApplyBaseProp
            // parses back.
            templateNode.SetAttribute("cnratio_type", m_cnRatioType.ToString());
            templateNode.SetAttribute("is_disp_center_pnt", IsDispCenterPnt.ToString());
            templateNode.SetAttribute("is_disp_cross_line", IsDispCrossLine.ToString());
            return true;
        }

        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            base.OnApplyBaseProp(templateNode);
            // The field is written directly rather than through the property setter, so index
            // table names and the background are not redone at this point. A failed bool parse
            // leaves that flag false.
            Enum.TryParse(templateNode.Attributes["cnratio_type"].Value.ToString(), out m_cnRatioType);
            bool.TryParse(templateNode.Attributes["is_disp_center_pnt"].Value.ToString(), out IsDispCenterPnt);
            bool.TryParse(templateNode.Attributes["is_disp_cross_line"].Value.ToString(), out IsDispCrossLine);
            return true;
        }

        protected override bool OnApplyEmptyTemplate()
        {
            base.OnApplyEmptyTemplate();
            // Seven indexes in fixed order. OnRefreshData reads positions 1, 2 and 4 (C2, C3,
            // NC4); the other components only add to the total.
            foreach (string name in COMPONENT_NAMES)
            {
                BELNEZACurveIndex index = new BELNEZACurveIndex();
                index.Name = index.NameAlias = name;
                XAxisIndexList.Add(index);
            }
            // The mode is handed to the adapter in SumComponents to pick each layer's
            // representative value.
            m_repValMode = RepValMode.MaxValue;

            DiagramXY diagramXY = m_chart.GetDiagram() as DiagramXY;
            if (diagramXY == null)
                return false;
            // Both axes span 0 to 1 because every plotted coordinate is a share of the total.
            diagramXY.SetAxisXRange(new AxisRange(0.0, 1.0));
            diagramXY.SetAxisYRange(new AxisRange(0.0, 1.0));
            SetXYAxisName("C2/ΣC", "C3/ΣC");
            BaseLegend2D legend = m_chart.GetLegend() as BaseLegend2D;
            legend.Visible = false;
            // Sets the component tables and draws the outer triangle without loading any data.
            return RefreshBGByCnRatioType(false);
        }

        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            // Cleared first so that a failed refresh leaves no stale ratios or series behind.
            m_ratios = null;
            m_chart.ClearAllSeries();
            // Needs at least one layer and all seven component indexes, because fixed positions
            // are read below.
            if (dataSource.Count < 1 || XAxisIndexList.Count < COMPONENT_NAMES.Length) return false;

            double[] sums = SumComponents(m_dataProxy, dataSource, XAxisIndexList, m_repValMode);
            double total = sums == null ? 0 : sums.Sum();
            // Stops here when SumComponents returns null or the total is zero, which avoids
            // dividing by zero.
            if (total <= 0) return false;
            // The denominator covers all seven components, including IC4 and IC5, and c uses NC4
            // only.
            double a = sums[1] / total, b = sums[2] / total, c = sums[4] / total;
            m_ratios = new double[] { a, b, c };

            // The first layer's representative colour is used when that layer is a
            // ConclusionLayer; otherwise the empty colour is used.
            Color color = Constant.Environment.EmptyColor;
            ConclusionLayer layer = dataSource[0] as ConclusionLayer;
            if (layer != null) color = layer.RepColor;

            // The vertices are the crossings of the three ratio lines: (a,b), (a,1-c-a) and
            // (1-c-b,b), closed back at (a,b). With a=0.2, b=0.1 and c=0.1 they are (0.2,0.1),
            // (0.2,0.7) and (0.8,0.1). When a+b+c exceeds 1, the last two vertices fall below and
            // left of the first, so the triangle is inverted.
            m_chart.AddSeries(CreateSeries("内三角形", CreateLineView(color, DashStyle.Solid),
                a, b, a, 1 - c - a, 1 - c - b, b, a, b), false);
            if (IsDispCrossLine)
            {
                // Each dashed line runs from an axis to the outer hypotenuse: x=a up to (a,1-a),
                // y=b across to (1-b,b), and the nC4 line x+y=1-c between its two axis intercepts.
                m_chart.AddSeries(CreateSeries("C2/ΣC", CreateLineView(color, DashStyle.Dash), a, 0.0, a, 1 - a), false);
                m_chart.AddSeries(CreateSeries("C3/ΣC", CreateLineView(color, DashStyle.Dash), 0.0, b, 1 - b, b), false);
                m_chart.AddSeries(CreateSeries("nC4/ΣC", CreateLineView(color, DashStyle.Dash), 1 - c, 0.0, 0.0, 1 - c), false);
            }
            if (IsDispCenterPnt)
            {
                ElemViewDot dotView = new ElemViewDot();
                dotView.PenColor = color;
                dotView.ElemBrush = new SolidBrush(color);
                dotView.CanDrag = false;
                dotView.CanFocus = true;
                // The centroid of the three vertices. In the example above it is ((0.4+0.8)/3,
                // (0.2+0.7)/3) = (0.4, 0.3).
                m_chart.AddSeries(CreateSeries("中心点", dotView, (2 * a + 1 - c - b) / 3, (2 * b + 1 - c - a) / 3), false);
            }
            return true;
        }

        protected override BaseLayer OnCreateDSLayer()
        {
            // Creating ConclusionLayer layers lets a refresh take the first layer's representative
            // colour.
            return new ConclusionLayer();
        }

        /// <summary>
        /// 各组分在全部层段上的代表值之和，顺序同组分索引列表
        /// </summary>
        internal static double[] SumComponents(IChartProxy proxy, List<BaseLayer> dataSource, List<BELNEZACurveIndex> indexList, RepValMode repValMode)
        {
            // The adapter fills the data source with per-layer values for each index. If it fails,
            // null is returned and callers treat the total as zero.
            UnitDataSource ds = new UnitDataSource(dataSource);
            AdpAssIdxVal adpAss = new AdpAssIdxVal(indexList, repValMode);
            if (!adpAss.Execute(proxy, ds)) return null;
            double[] sums = new double[indexList.Count];
            foreach (BasDatSet set in ds.DataSource)
            {
                foreach (DataValue value in set.Values)
                {
                    // Each value is matched back to its index position. Values whose index is not
                    // in the list are skipped, and values from every layer add into the same slot.
                    int i = indexList.IndexOf(value.XIndex);
                    if (i >= 0) sums[i] += value.XValue;
                }
            }
            return sums;
        }

        /// <summary>
        /// 创建按点序连线（不排序）的折线视图
        /// </summary>
        internal static BaseElemView CreateLineView(Color color, DashStyle style)
        {
            BaseElemView view = new ElemViewPolyline();
            view.PenColor = color;
            view.PenStyle = style;
            // Sorting is turned off so points join in the given order, and repeating the first
            // point at the end closes the shape.
            view.autoSortMode = AutoSortAxis.None;
            view.CanDrag = false;
            view.CanFocus = false;
            return view;
        }

        /// <summary>
        /// 由依次排列的x、y坐标创建系列
        /// </summary>
        internal static BaseSeries CreateSeries(string name, BaseElemView view, params double[] xyList)
        {
            BaseSeries series = new BaseSeries();
            series.Name = name;
            series.View = view;
            // Coordinates are read as (x,y) pairs, a trailing unpaired value is ignored, and z is
            // always 0.
            for (int i = 0; i + 1 < xyList.Length; i += 2)
                series.Data.Add(new AxisValue(xyList[i], xyList[i + 1], 0.0));
            return series;
        }
    }
}
