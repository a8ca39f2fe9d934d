/*
 * Plots a measured curve against stroke count, with one curve for each pair of bound value index
 * and start time, on an XY chart whose stroke axis is fixed to 0..StrokeCount. OnRefreshData runs
 * the stroke fetcher from each start time, splits the result with a divider adapter, and names
 * each dataset after its start time and, optionally, the first legend-column value at or after
 * that time. The pooled datasets then get Z values and post-processing adapters before they become
 * series. m_viewList keeps the series styles in the order they are created and is saved with the
 * template; m_curViewIndex is reset on each refresh so that CreateSeriesView reuses the saved
 * styles by position, and OnSeriesViewChanged keeps the list current when the user restyles a
 * series.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DotNetBaseUI;
using DotNetUtilites.MsgBox;
using BELNEZA.DataInterface.DataModel;
using BELNEZAChart.Series;
using DevExpress.XtraEditors;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using BELNEZAChart;
using BELNEZAChart.Axis;
using BELNEZAChart.Diagram;

using TeldaRex.Proxy;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Class;
using TeldaRex.Method;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Constant;

namespace TeldaRex.Unit.IntegrateUnit
{
    public class StrokeUnit : XYUnit.XYUnit
    {
        /// <summary>
        /// When false (the default), values are on Y and the stroke count is on X.
        /// </summary>
        public bool IsXAxisValue { get { return IsXMainAxis; } set { IsXMainAxis = value; } }
        public BELNEZAColumnIndex LegendColumnIndex = null;//记录当前冲量图中曲线显示的件名中冲量的标签
        /// <summary>
        /// Scratch buffers that are refilled for each dataset when the legend value is queried;
        /// only the first value is used.
        /// </summary>
        protected List<double> m_legendTimeList = new List<double>(), m_legendValueList = new List<double>();

        /// <summary>
        /// Exposes the fetcher's own index, so copying into this property configures the fetcher
        /// directly.
        /// </summary>
        public BELNEZACurveIndex StrokeIndex { get { return m_dataFetcher.StrokeIndex; } }
        public double StrokeCount = 5000;
        public List<DateTime> StartTimes = new List<DateTime>();
        protected AdpAssStrokeVal m_dataFetcher = new AdpAssStrokeVal(false);
        /// <summary>
        /// Position of the last style handed out by CreateSeriesView; -1 means none has been handed
        /// out in this refresh yet.
        /// </summary>
        protected int m_curViewIndex = -1;
        protected List<BaseElemView> m_viewList = new List<BaseElemView>();

        public StrokeUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, ChartType.StrokeA)
        {
            m_unitType = UnitType.Stroke;
            m_propFormType = SeriesPropType.OnlyDispInfo;
            m_repValMode = RepValMode.AllValue;
            m_isDrawSelBorder = true;
            IsXMainAxis = false;
            IsXAutoRange = false;
            IsYAutoRange = false;
        }

        //每次调用必须在调用X/Y方向设置值之前
        public bool CleanViewBuffer()
        {
            // Once the list is empty, the next refresh builds default polyline styles for every
            // series.
            m_viewList.Clear();
            return true;
        }

        public BaseAxis GetStrokeAxis()
        {
            DiagramXY diagram = m_chart.GetDiagram() as DiagramXY; if (diagram == null) return null;
            BaseAxis axis = null;
            // The stroke axis is the one that does not carry values: Y when values are on X,
            // otherwise X. Returns null if the diagram is not a DiagramXY.
            if (IsXMainAxis)
                axis = diagram.GetAxisY(-1);
            else
                axis = diagram.GetAxisX(-1);
            return axis;
        }
        protected override bool OnSaveTemplate(XmlDocument xmlDoc, XmlNode templateNode)
        {
            if (!base.OnSaveTemplate(xmlDoc, templateNode)) return false;
            XmlElement viewNode = xmlDoc.CreateElement("ViewList");
            // StrokeCount is stored on the ViewList element; the styles are added beneath it as
            // serialized ViewInfo text.
            viewNode.SetAttribute("StrokeCount", StrokeCount.ToString());
            templateNode.AppendChild(viewNode);
            if (LegendColumnIndex != null)
                templateNode.AppendChild(LegendColumnIndex.CreateNode(xmlDoc, "LegendColumnIndex"));
            foreach (BaseElemView view in m_viewList)
            {
                XmlElement node = xmlDoc.CreateElement("ViewInfo");
                node.InnerText = BELNEZAChart.Serialize.SerializeUtility.ClassToString(view);
                viewNode.AppendChild(node);
            }
            return true;
        }
        protected override bool OnApplyTemplate(XmlNode templateNode)
        {
            if (!base.OnApplyTemplate(templateNode)) return false;
            // Reset before reading, so the state from an earlier template does not survive when
            // the new template has no such nodes.
            m_viewList.Clear();
            LegendColumnIndex = null;
            foreach (XmlNode node in templateNode.ChildNodes)
            {
                if (node.Name.Equals("ViewList"))
                {
                    double.TryParse(node.Attributes["StrokeCount"].Value.ToString(), out StrokeCount);
                    foreach (XmlNode vNode in node.ChildNodes)
                    {
                        if (!vNode.Name.Equals("ViewInfo")) continue;
                        BaseElemView view = BELNEZAChart.Serialize.SerializeUtility.StringToClass(vNode.InnerText) as BaseElemView;
                        // Views that fail to deserialize are skipped, so each later view moves up
                        // one position in the reuse order.
                        if (view == null) continue;
                        m_viewList.Add(view);
                    }
                }
                else if (node.Name.Equals("LegendColumnIndex"))
                {
                    LegendColumnIndex = new BELNEZAColumnIndex(); LegendColumnIndex.InitByNode(node);
                }
            }
            return true;
        }
        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            BaseAxis baseAxis = GetStrokeAxis();
            if (baseAxis == null) return false;

            AxisRange range = baseAxis.wholeRange;
            // Both the whole range and the visible range are pinned, e.g. a StrokeCount of 5000
            // gives 0..5000 with auto range turned off.
            baseAxis.visualRange.minValue = range.minValue = 0;
            baseAxis.visualRange.maxValue = range.maxValue = StrokeCount;
            m_dataFetcher.StrokeRange = StrokeCount;

            m_curViewIndex = -1;
            m_chart.ClearAllSeries();
            // The chart is already cleared here, so an unbound value axis or an empty source
            // leaves an empty chart while still reporting success.
            if ((IsXAxisValue && XAxisIndexList.Count < 1) ||
                (!IsXAxisValue && YAxisIndexList.Count < 1)) return true;
            if (dataSource.Count < 1) return true;
            AdpDivDS divAdap = new AdpDivDS();
            UnitDataSource divideDS = null, outputDS = new UnitDataSource(m_dataSource, null, null);
            // The loop goes through every index and every start time, so 2 Y indexes and 3 start
            // times mean up to 6 fetches; each fetch may split into several datasets.
            for (int i = 0; i < (IsXAxisValue ? XAxisIndexList.Count : YAxisIndexList.Count); i++)
            {
                foreach (DateTime time in StartTimes)
                {
                    m_dataFetcher.StartOATime = time.ToOADate();
                    if (IsXAxisValue) divideDS = new UnitDataSource(m_dataSource, XAxisIndexList[i], null);
                    else divideDS = new UnitDataSource(m_dataSource, null, YAxisIndexList[i]);
                    // A failed fetch skips only this pair of index and start time.
                    if (!m_dataFetcher.Execute(m_dataProxy, divideDS)) continue;
                    divAdap.Execute(m_dataProxy, divideDS);

                    if (LegendColumnIndex == null)
                    {
                        foreach (BasDatSet dataSet in divideDS.DataSource)
                            dataSet.Name += ":" + time.ToString();
                    }
                    else
                    {
                        // Legend lookups use the well name that the fetcher's stroke index carries
                        // after Execute.
                        LegendColumnIndex.WellName = m_dataFetcher.StrokeIndex.WellName;
                        foreach (BasDatSet dataSet in divideDS.DataSource)
                        {
                            m_legendTimeList.Clear();
                            m_legendValueList.Clear(); 
                            // The query is open-ended from the start time onward, and its first
                            // value is appended to the name after the start time.
                            m_dataProxy.AskRealTimeDataByIndex(m_dataFetcher.StartOATime, double.MaxValue,
                                LegendColumnIndex, m_legendTimeList, m_legendValueList);
                            dataSet.Name += "-" + time.ToString();
                            if (m_legendValueList.Count > 0)
                                dataSet.Name += "-" + m_legendValueList[0];
                        }
                    }
                    outputDS.DataSource.AddRange(divideDS.DataSource);
                }
            }
            //计算Z值
            AssZAxisVal(outputDS);
            //后处理，渲染数据
            foreach (IAdapter ada in m_adapterList)
                ada.Execute(m_dataProxy, outputDS);

            // ToSeries calls CreateSeriesView once for each series in order, which advances
            // m_curViewIndex.
            List<BaseSeries> seriesList = outputDS.ToSeries(CreateSeriesView, "");
            foreach (BaseSeries series in seriesList)
            {
                ElemViewDot dotView = series.View as ElemViewDot;
                // Dot symbols are copied to the legend so that the legend marker matches the
                // plotted points.
                if (dotView != null) series.AttachLegend.LegendSymbolType = dotView.SymbolType;
                m_chart.AddSeries(series, false);
            }
            return true;
        }

        protected override BaseLayer OnCreateDSLayer()
        {
            return new ConclusionLayer();
        }
        protected override bool OnApplyEmptyTemplate()
        {
            base.OnApplyEmptyTemplate();
            // Set after the base call so that these values replace any that the base template
            // applies.
            m_repValMode = RepValMode.AllValue;
            IsXMainAxis = false;
            return true;
        }

        protected override bool OnSeriesViewChanged(BaseSeries series, BaseElemView oldView, BaseElemView newView)
        {
            int index = 0;
            for (; index < m_viewList.Count; index++)
            {
                // Matches by reference; if oldView is not in the list, index ends equal to Count
                // and newView is appended.
                if (m_viewList[index] != oldView) continue;
                m_viewList[index] = newView; break;
            }
            if (index >= m_viewList.Count) m_viewList.Add(newView);
            return base.OnSeriesViewChanged(series, oldView, newView);
        }
        private BaseElemView CreateSeriesView(string name, List<int> groupIDList, List<IAdpDivider> dividerList)
        {
            BaseElemView view = null; m_curViewIndex++;
            // E.g. with 2 saved styles and 3 series, series 0 and 1 reuse their styles and series
            // 2 gets a new polyline colored by its name and index 2.
            if (m_curViewIndex < m_viewList.Count) view = m_viewList[m_curViewIndex];
            else
            {
                view = new ElemViewPolyline();
                view.PenColor = Constant.Environment.GetInstance().GetColorByClrLib(name, m_curViewIndex);
                view.ElemBrush = new SolidBrush(view.PenColor);
                view.PenStyle = Constant.Environment.GetInstance().GetPenStyle(name, m_curViewIndex);
                m_viewList.Add(view);
            }
            // The returned indexes point into both dividerList and groupIDList; a negative value
            // means no divider claims that attribute.
            int colorDivIndex = GetMaxConfidenceDivider(dividerList, RenderConfidenceType.Color);
            int penDivIndex = GetMaxConfidenceDivider(dividerList, RenderConfidenceType.DotSymbol);
            if (colorDivIndex >= 0)
            {
                // The divider's color replaces even a saved style's color.
                view.PenColor = dividerList[colorDivIndex].GetRenderColor(groupIDList[colorDivIndex]);
                view.ElemBrush = new SolidBrush(view.PenColor);
            }
            if (penDivIndex >= 0) view.PenStyle = dividerList[penDivIndex].GetDashStyle(groupIDList[penDivIndex]);
            view.CanDrag = false; view.CanFocus = true;
            // Line views are sorted along the stroke axis: Y when values are on X, otherwise X.
            if (view is BaseLineView) view.autoSortMode = IsXAxisValue ? AutoSortAxis.AxisY : AutoSortAxis.AxisX;
            else view.autoSortMode = AutoSortAxis.None;
            return view;
        }
        protected override bool SaveVirtualFitting(string fittingName, string fittingFormula)
        {
            if ((IsXAxisValue && XAxisIndexList.Count < 1) ||
                (!IsXAxisValue && YAxisIndexList.Count < 1))
            {
                // Warns the user that the axis needs a data source bound first, and saves nothing.
                XtraMessageBox.Show("请先给图版的轴绑定数据源信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            BELNEZACurveIndex curveIndex = null;
            // The fitting is saved against the first index bound to the value axis.
            if (IsXAxisValue) curveIndex = XAxisIndexList.First();
            else curveIndex = YAxisIndexList.First();
            m_dataProxy.SaveVirtualFitting(fittingName, fittingFormula, curveIndex, null);
            return true;
        }
    }
}
