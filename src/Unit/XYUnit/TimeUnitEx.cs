/*
 * Plots value curves against elapsed time, overlaying windows of equal length TimeRange that begin
 * at each entry of StartTimes. Refresh fetches every value-axis source once per start time through
 * m_dataFetcher, splits the data with AdpDivDS and tags each series name with its start time, and
 * optionally with a legend value. All windows are merged into one source for the z-axis step, the
 * extra adapters and series creation. The time axis runs from 0 to TimeRange in minutes
 * (SecondScale 60), and the cross-line readout turns an axis value back into a time span. Polyline
 * views cached in m_viewList are reused by position and saved in templates with TimeRange and the
 * legend column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DotNetBaseUI;
using DotNetUtilites.MsgBox;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using BELNEZAChart.Axis;
using BELNEZAChart.Chart;
using BELNEZAChart.Diagram;
using BELNEZAChart.Series;
using BELNEZAChart.Serialize;
using TeldaRex.Class;
using TeldaRex.Method;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Unit;
using TeldaRex.Constant;

namespace TeldaRex.Unit.XYUnit
{
    public class TimeUnitEx : XYUnit
    {
        /// <summary>
        /// True means X carries the values and Y is the time axis.
        /// </summary>
        public bool IsXAxisValue //IsXMainAxis代替
        {
            get { return this.IsXMainAxis; }
            set { this.IsXMainAxis = value; }
        }
        /// <summary>
        /// When set, each series name gets the first real-time value of this column inside that
        /// series' time window.
        /// </summary>
        public BELNEZAColumnIndex LegendColumnIndex = null;

        //临时参数，用于获取图例中的实时数据
        protected List<double> m_legendTimeList = new List<double>();
        protected List<double> m_legendValueList = new List<double>();

        /// <summary>
        /// Length of each window; it also fixes the maximum of the time axis on refresh.
        /// </summary>
        public TimeSpan TimeRange = new TimeSpan();
        /// <summary>
        /// Each value source is fetched once per start time, so an empty list yields no series.
        /// </summary>
        public List<DateTime> StartTimes = new List<DateTime>();

        /// <summary>
        /// Shared fetcher whose time limits are overwritten for every window during refresh.
        /// </summary>
        protected AdpAssTimeValEx m_dataFetcher = new AdpAssTimeValEx(false);

        protected int m_curViewIndex = -1;
        protected List<BaseElemView> m_viewList = new List<BaseElemView>();
        public TimeUnitEx(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, BELNEZAChart.ChartType.UnKnown)
        {
            m_unitType = UnitType.TimeValEx;
            m_propFormType = SeriesPropType.AddBaseInfo;
            m_repValMode = RepValMode.AllValue;

            m_isDrawSelBorder = true;

            // By default Y carries the values and X is the time axis.
            IsXMainAxis = false;

            // Auto range is off so the fixed 0..TimeRange range set on refresh is kept.
            IsXAutoRange = false;
            IsYAutoRange = false;
            m_dataFetcher.SecondScale = 60.0;  //把时间轴改为按分刻度显示
        }

        /// <summary>
        /// Flips the value axis, swaps the axes and their data bindings, then rebuilds and returns
        /// the result of RefreshData.
        /// </summary>
        public bool Rotated()
        {
            IsXAxisValue = !IsXAxisValue;
            RotatedXYAxis();
            RotatedXYDataIndex();

            return RefreshData();
        }
        public bool CleanViewBuffer()
        {
            m_viewList.Clear();
            return true;
        }

        /// <summary>
        /// Returns the axis opposite the value axis, or null when the diagram is not an XY diagram.
        /// </summary>
        public BaseAxis GetTimeAxis()
        {
            DiagramXY dia = m_chart.GetDiagram() as DiagramXY;
            if (dia == null) return null;

            BaseAxis axisTime = null;

            if (IsXMainAxis) axisTime = dia.GetAxisY(-1);
            else axisTime = dia.GetAxisX(-1);

            return axisTime;
        }

        #region 保存模板
        protected override bool OnSaveTemplate(XmlDocument xmlDoc, XmlNode templateNode)
        {
            if (!base.OnSaveTemplate(xmlDoc, templateNode)) return false;

            //结论视图信息
            XmlElement viewListNode = xmlDoc.CreateElement("ViewList");
            // TimeRange is stored in TimeSpan text form so OnApplyTemplate can read it back with
            // TryParse.
            viewListNode.SetAttribute("TimeRange", this.TimeRange.ToString());
            templateNode.AppendChild(viewListNode);

            if (LegendColumnIndex != null) templateNode.AppendChild(LegendColumnIndex.CreateNode(xmlDoc, "LegendColumnIndex"));

            foreach (var view in m_viewList)
            {
                XmlElement viewInfo = xmlDoc.CreateElement("ViewInfo");
                viewInfo.InnerText = SerializeUtility.ClassToString(view);
                viewListNode.AppendChild(viewInfo);
            }
            return true;
        }
        protected override bool OnApplyTemplate(XmlNode templateNode)
        {
            if (!base.OnApplyTemplate(templateNode)) return false;

            m_viewList.Clear();
            // Cleared first so a template without a legend column node leaves none set.
            this.LegendColumnIndex = null;
            foreach (XmlNode node in templateNode.ChildNodes)
            {
                if (node.Name.Equals("ViewList"))
                {
                    // Text that does not parse sets TimeRange to zero, because TryParse writes the
                    // default on failure.
                    TimeSpan.TryParse(node.Attributes["TimeRange"].Value.ToString(), out TimeRange);
                    foreach (XmlNode viewInfo in node.ChildNodes)
                    {
                        if (!viewInfo.Name.Equals("ViewInfo")) continue;
                        BaseElemView view = SerializeUtility.StringToClass(viewInfo.InnerText) as BaseElemView;
                        if (view == null) continue;

                        m_viewList.Add(view);
                    }
                }
                else if (node.Name.Equals("LegendColumnIndex"))
                {
                    LegendColumnIndex = new BELNEZAColumnIndex();
                    LegendColumnIndex.InitByNode(node);
                }
            }
            return true;
        }

        #endregion

        #region 刷新数据
        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            BaseAxis axisTime = GetTimeAxis();
            if (axisTime == null) return false;

            // Both the whole and the visible range are set to 0..TimeRange in scaled units. For
            // example, 2 hours gives 7200 / 60 = 120.
            BELNEZAChart.AxisRange axisRange = axisTime.wholeRange;

            axisTime.visualRange.minValue = axisRange.minValue = 0;
            axisTime.visualRange.maxValue = axisRange.maxValue = this.TimeRange.TotalSeconds / m_dataFetcher.SecondScale;

            m_curViewIndex = -1;

            m_chart.ClearAllSeries();
            // Without a value source the chart is left empty but refresh still reports success.
            if ((IsXMainAxis == true && XAxisIndexList.Count < 1) ||
                (IsXMainAxis == false && YAxisIndexList.Count < 1)) return true;    //没有时间轴的数据源，也不做更改

            if (dataSource.Count < 1) return true;

            AdpDivDS ds = new AdpDivDS();

            m_dataFetcher.IsXValueAxis = IsXAxisValue;
            UnitDataSource src = null;

            // Collects the series of every window. Like the per-window sources, it is built from
            // m_dataSource.
            UnitDataSource atSrc = new UnitDataSource(m_dataSource, null, null);

            for (int a = 0; a < (IsXAxisValue ? XAxisIndexList.Count : YAxisIndexList.Count); a++)    //没有数据源会跳过
            {
                foreach (DateTime dt in StartTimes)
                {
                    // Each window covers [dt, dt + TimeRange] as OLE Automation dates.
                    m_dataFetcher.LimitOADateMin = dt.ToOADate();
                    m_dataFetcher.LimitOADateMax = (dt + TimeRange).ToOADate();

                    if (IsXAxisValue) src = new UnitDataSource(m_dataSource, XAxisIndexList[a], null);
                    else src = new UnitDataSource(m_dataSource, null, YAxisIndexList[a]);

                    // A failed fetch only skips this window; the other windows still load.
                    if (!m_dataFetcher.Execute(m_dataProxy, src)) continue;

                    // Splits the fetched data into series by the divider settings.
                    ds.Execute(m_dataProxy, src);

                    //修改曲线名：在原名上加上开始时间
                    if (LegendColumnIndex == null)
                    {
                        // For example, a series "P1" becomes "P1:" followed by dt in default
                        // DateTime text.
                        foreach (var s in src.DataSource) s.Name += ":" + dt.ToString();
                    }
                    else
                    {
                        // The legend column is read from the same well as the current value
                        // source.
                        LegendColumnIndex.WellName = (IsXAxisValue ? src.XIndex : src.YIndex).WellName;
                        foreach (var s in src.DataSource)
                        {
                            m_legendTimeList.Clear();
                            m_legendValueList.Clear();
                            // The lists are cleared before each query, so only this window's
                            // result is used. Only the first returned value is appended to the
                            // name.
                            m_dataProxy.AskRealTimeDataByIndex(m_dataFetcher.LimitOADateMin, m_dataFetcher.LimitOADateMax, LegendColumnIndex, m_legendTimeList, m_legendValueList);

                            s.Name += "-" + dt.ToString();
                            if (m_legendValueList.Count > 0) s.Name += "-" + m_legendValueList[0];
                        }
                    }
                    atSrc.DataSource.AddRange(src.DataSource);
                }
            }
            // Z values are assigned on the merged data before the extra adapters run.
            AssZAxisVal(atSrc);
            foreach (IAdapter adapter in m_adapterList) adapter.Execute(m_dataProxy, atSrc);

            List<BaseSeries> seriesList = atSrc.ToSeries(CreateSeriesView, "");
            foreach (var s in seriesList)
            {
                ElemViewDot view = s.View as ElemViewDot;
                if (view != null) s.AttachLegend.LegendSymbolType = view.SymbolType;
                m_chart.AddSeries(s, false);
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
            m_repValMode = RepValMode.AllValue;
            IsXMainAxis = false;
            return true;
        }
        /// <summary>
        /// Swaps newView in at the old view's position, compared by reference; a view not found is
        /// appended.
        /// </summary>
        protected override bool OnSeriesViewChanged(BaseSeries series, BaseElemView oldView, BaseElemView newView)
        {
            int a = 0;
            while (a < m_viewList.Count)
            {
                if (m_viewList[a] != oldView) { a++; continue; }
                m_viewList[a] = newView;
                break;
            }
            if (a >= m_viewList.Count) m_viewList.Add(newView);

            return base.OnSeriesViewChanged(series, oldView, newView);
        }

        //添加图版后的初始化
        protected override bool OnInitUnited(BaseChart chart)
        {
            DiagramXY dia = chart.GetDiagram() as DiagramXY;
            if (dia == null) return false;

            // The time readout is hooked to yCrossLine when X is the time axis and to xCrossLine
            // otherwise, according to the axis set at this point.
            if (!IsXMainAxis && dia.yCrossLine != null) dia.yCrossLine.CustomOutTextEventHandle += new CrossLine.CustomOutText(OnCustomOutText);
            else if (IsXMainAxis && dia.xCrossLine != null) dia.xCrossLine.CustomOutTextEventHandle += new CrossLine.CustomOutText(OnCustomOutText);

            return true;
        }
        #endregion

        /// <summary>
        /// Reuses the cached view at the current position; otherwise a polyline is made with colour
        /// and dash style picked by name and position.
        /// </summary>
        BaseElemView CreateSeriesView(string name, List<int> groupIDList, List<IAdpDivider> dividerList)
        {
            BaseElemView view = null;

            m_curViewIndex++;
            if (m_curViewIndex < m_viewList.Count) view = m_viewList[m_curViewIndex];
            else
            {
                view = new ElemViewPolyline();
                view.PenColor = TeldaRex.Constant.Environment.GetInstance().GetColorByClrLib(name, m_curViewIndex);
                view.ElemBrush = new SolidBrush(view.PenColor);
                view.PenStyle = TeldaRex.Constant.Environment.GetInstance().GetPenStyle(name, m_curViewIndex);
                m_viewList.Add(view);
            }

            int maxIndex = GetMaxConfidenceDivider(dividerList, RenderConfidenceType.Color);
            // The DotSymbol divider type selects the dash style for these line views.
            int dashMaxIndex = GetMaxConfidenceDivider(dividerList, RenderConfidenceType.DotSymbol);

            if (maxIndex >= 0)
            {
                view.PenColor = dividerList[maxIndex].GetRenderColor(groupIDList[maxIndex]);
                view.ElemBrush = new SolidBrush(view.PenColor);
            }
            if (dashMaxIndex >= 0)
                view.PenStyle = dividerList[dashMaxIndex].GetDashStyle(groupIDList[dashMaxIndex]);

            view.CanDrag = false;
            view.CanFocus = true;

            // Line views sort their points along the time axis: Y when X carries the values, X
            // otherwise.
            if (view is BaseLineView) view.autoSortMode = IsXAxisValue ? BELNEZAChart.AutoSortAxis.YAxis : BELNEZAChart.AutoSortAxis.XAxis;
            else view.autoSortMode = BELNEZAChart.AutoSortAxis.None;
            return view;
        }

        #region 对外输出轴数据
        /// <summary>
        /// Converts a scaled axis value back to seconds and drops any fraction. For example, 1.5 *
        /// 60 gives 90 s, shown as "00:01:30". Text that does not parse shows zero.
        /// </summary>
        private string OnCustomOutText(object axisValue)
        {
            double value = 0;
            double.TryParse(axisValue.ToString(), out value);

            TimeSpan ts = new TimeSpan(0, 0, (int)(value * m_dataFetcher.SecondScale));
            return ts.ToString();
        }
        #endregion

        #region 保存虚拟曲线

        /// <summary>
        /// Saves the fitting against the first value-axis source, and shows a notice instead when
        /// no value source is bound.
        /// </summary>
        protected override bool SaveVirtualFitting(string fittingName, string fittingFormula)
        {
            if ((IsXAxisValue && XAxisIndexList.Count < 1) ||
                (!IsXAxisValue && YAxisIndexList.Count < 1))
            {
                XtraMessageBox.Show("请先给图版的轴绑定数据源信息！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }

            BELNEZACurveIndex src = null;
            if (IsXAxisValue) src = XAxisIndexList.First();
            else src = YAxisIndexList.First();

            m_dataProxy.SaveVirtualFitting(fittingName, fittingFormula, src, null);
            return true;
        }
        #endregion
    }
}
