/*
 * Draws a connection and pump-off gas chart. Each depth point of the selected layers becomes one X
 * slot, and pump-off time is shown as labelled dots. ECD and MWin are drawn as lines and the three
 * gas curves as bars. Six curve indices feed the chart, and other methods read them by fixed
 * position, so their order in XAxisIndexList matters. Each series view is cached in m_viewMap
 * under the series name. CreateSeriesView fills the cache, OnSeriesViewChanged updates it, and the
 * ViewMap node of the template saves and reloads it, so user styling outlives a refresh.
 */
using System;
using System.Collections.Generic;
using BELNEZA.DataInterface.DataModel;
using TeldaRex.Proxy;
using BELNEZAChart.Series;
using DotNetUtilites.MsgBox;
using TeldaRex.Method;
using BELNEZA.DrawLibrary;
using System.Drawing;
using System.Xml;
using BELNEZAChart;
using BELNEZAChart.Diagram;
using BELNEZAChart.Title;
using BELNEZAChart.Axis;
using BELNEZAChart.Chart;
using BELNEZAChart.Legend;
using BELNEZAChart.Serialize;
using DotNetBaseUI;
using TeldaRex.Method.Adapter;
using TeldaRex.Class;
using TeldaRex.Method.Interface;

namespace TeldaRex.Unit.IntegrateUnit
{
    public class PumpOffGasUnit : XYUnit.XYUnit
    {
        #region 序列索引
        /// <summary>
        /// These six fields are bound by position from XAxisIndexList: 0 ECD, 1 MWin, 2 peak gas, 3
        /// background gas, 4 mud gas, 5 pump-off. CreateSeriesView and AssPumpOffTime read their
        /// NameAlias and Name, so they must all be set before drawing.
        /// </summary>
        protected BELNEZACurveIndex ECDIndex = null;
        protected BELNEZACurveIndex MWinIndex = null;
        protected BELNEZACurveIndex PeakGas = null;
        protected BELNEZACurveIndex Background = null;
        protected BELNEZACurveIndex Mudgas = null;
        protected BELNEZACurveIndex PumpOff = null;
        #endregion

        /// <summary>
        /// Counts the colours taken by index from the colour library for names that have no keyword
        /// colour. It is reset on each refresh, but cached views skip colour lookup and do not
        /// advance it.
        /// </summary>
        protected int m_viewIndex = 0;
        /// <summary>
        /// Maps a series name (the index NameAlias) to its view.
        /// </summary>
        protected Dictionary<string, BaseElemView> m_viewMap = new Dictionary<string, BaseElemView>();

        public PumpOffGasUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, ChartType.PumpOffGasChart)
        {
            m_unitType = UnitType.PumpOff;
            m_propFormType = SeriesPropType.AddBaseInfo;
            IsXAutoRange = true;
            m_isDrawSelBorder = true;
        }

        #region 数据模板
        /// <summary>
        /// The base template is written first. Its result is ignored, and true is always returned.
        /// A ViewMap element is then added with one ViewInfo child per cached view, holding the
        /// name as an attribute and the serialized view as text.
        /// </summary>
        protected override bool OnSaveTemplate(XmlDocument xmlDoc, XmlNode templateNode)
        {
            base.OnSaveTemplate(xmlDoc, templateNode);
            XmlElement viewNode = xmlDoc.CreateElement("ViewMap");
            templateNode.AppendChild(viewNode);
            foreach (KeyValuePair<string, BaseElemView> pair in m_viewMap)
            {
                XmlElement node = xmlDoc.CreateElement("ViewInfo");
                node.SetAttribute("name", pair.Key);
                node.InnerText = SerializeUtility.ClassToString(pair.Value);
                viewNode.AppendChild(node);
            }
            return true;
        }

        /// <summary>
        /// When fewer than six X indices are loaded, the fields past the end keep whatever values
        /// they held before.
        /// </summary>
        protected override bool OnApplyTemplate(XmlNode templateNode)
        {
            if (!base.OnApplyTemplate(templateNode))
                return false;
            if (XAxisIndexList.Count > 0) ECDIndex = XAxisIndexList[0];
            if (XAxisIndexList.Count > 1) MWinIndex = XAxisIndexList[1];
            if (XAxisIndexList.Count > 2) PeakGas = XAxisIndexList[2];
            if (XAxisIndexList.Count > 3) Background = XAxisIndexList[3];
            if (XAxisIndexList.Count > 4) Mudgas = XAxisIndexList[4];
            if (XAxisIndexList.Count > 5) PumpOff = XAxisIndexList[5];
            // The cache is rebuilt only from the template, so views set before the template was
            // applied are dropped.
            m_viewMap.Clear();
            foreach (XmlNode mapNode in templateNode.ChildNodes)
            {
                if (!mapNode.Name.Equals("ViewMap"))
                    continue;
                foreach (XmlNode viewNode in mapNode.ChildNodes)
                {
                    if (!viewNode.Name.Equals("ViewInfo"))
                        continue;
                    string name = viewNode.Attributes["name"].Value.ToString();
                    // When a name appears twice, only the first ViewInfo is kept.
                    if (m_viewMap.ContainsKey(name))//防止xml文件被恶意改动
                        continue;
                    // Text that does not deserialize to a BaseElemView is skipped, and that series
                    // gets a fresh default view later.
                    BaseElemView view = SerializeUtility.StringToClass(viewNode.InnerText) as BaseElemView;
                    if (view == null)
                        continue;
                    m_viewMap.Add(name, view);
                }
            }
            return true;
        }
        #endregion

        #region 图形绘制
        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            // Series are cleared and the colour counter reset before validation, so a failed check
            // leaves the chart empty.
            m_chart.ClearAllSeries();
            m_viewIndex = 0;
            // All six positional fields are used during drawing, so fewer than six bound indices
            // would leave some of them unset.
            if (XAxisIndexList.Count < 6 || m_dataProxy == null)
                return PostErrMsgAutoHide("请先给图版的X、Y轴绑定数据源!", 3000);
            if (dataSource.Count < 1)
                return PostErrMsgAutoHide("请先选择层信息!", 3000);
            AssPumpOffTime(m_chart, dataSource);
            return true;
        }
        #endregion

        #region 空模板
        /// <summary>
        /// ConclusionLayer is the layer type used for this unit's data source.
        /// </summary>
        protected override BaseLayer OnCreateDSLayer()
        {
            return new ConclusionLayer();
        }

        /// <summary>
        /// The index lists are rebuilt before the axes are laid out. Only the X list is filled,
        /// with the six curves.
        /// </summary>
        protected override bool OnApplyEmptyTemplate()
        {
            IsXMainAxis = true;
            YAxisIndexList.Clear();
            ZAxisIndexList.Clear();
            m_chart.isShowSelRect = false;
            InitEmptyTemplateDataSource();
            InitEmptyTemplateAxis();
            return true;
        }
        #endregion

        #region 响应属性设置对话框
        protected override bool OnSeriesViewChanged(BaseSeries series, BaseElemView oldView, BaseElemView newView)
        {
            // Storing the edited view under the series name lets the next refresh reuse it through
            // CreateSeriesView and lets OnSaveTemplate persist it.
            if (m_viewMap.ContainsKey(series.Name))
                m_viewMap[series.Name] = newView;
            else
                m_viewMap.Add(series.Name, newView);
            return base.OnSeriesViewChanged(series, oldView, newView);
        }
        #endregion

        #region 创建序列图元
        /// <summary>
        /// Used directly for the pump-off series and as the view factory that
        /// UnitDataSource.ToSeries calls for each gas and ECD series. A cached view is returned
        /// unchanged. groupIDList and dividerList are not read here.
        /// </summary>
        private BaseElemView CreateSeriesView(string name, List<int> groupIDList, List<IAdpDivider> dividerList)
        {
            BaseElemView elem = null;
            if (m_viewMap.ContainsKey(name))
            {
                elem = m_viewMap[name];
                return elem;
            }
            Color cr = Color.Blue;
            // A keyword colour from the library takes priority. Otherwise the next indexed colour
            // is used, so new series without keyword colours get distinct colours in creation
            // order.
            if (ColorLibrary.MainInstance.IsContainKey(name))
                cr = ColorLibrary.MainInstance.GetColorByKeyWord(name);
            else
                cr = ColorLibrary.MainInstance.GetColorByIndex(m_viewIndex++);
            // Pump-off values are drawn as dots with a boxed label 15 units above each point and
            // are tied to the right axis.
            if (name.Equals(PumpOff.NameAlias))
            {
                elem = new ElemViewDot();
                elem.SampleLabel.visible = true;
                elem.SampleLabel.fillVisible = true;
                elem.SampleLabel.borderVisible = true;
                elem.SampleLabel.borderPen = new Pen(cr);
                elem.SampleLabel.fillBrush = new SolidBrush(Color.White);
                elem.SampleLabel.deltaX = 0;
                elem.SampleLabel.deltaY = -15;
                elem.attachAxisVal = AttachAxis.RightAxis;
            }
            else if (name.Equals(ECDIndex.NameAlias) || name.Equals(MWinIndex.NameAlias))
            {
                elem = new ElemViewLine();
                elem.YAxisIndex = 0;
            }
            else if (name.Equals(PeakGas.NameAlias) || name.Equals(Background.NameAlias) || name.Equals(Mudgas.NameAlias))
                elem = new ElemViewBar();

            elem.PenColor = cr;
            elem.ElemBrush = new SolidBrush(cr);
            elem.CanDrag = false;
            elem.CanFocus = true;
            m_viewMap.Add(name, elem);
            return elem;
        }
        #endregion

        #region 空模板数据绑定
        /// <summary>
        /// All six curves come from the same event log table. Name is the column read from each
        /// point, while NameAlias is the display name and the view cache key. The casing of the two
        /// can differ, as in "Mwin" and "MWin". The add order sets the positional binding used by
        /// OnApplyTemplate.
        /// </summary>
        private bool InitEmptyTemplateDataSource()
        {
            XAxisIndexList.Clear();
            ECDIndex = new BELNEZACurveIndex();
            ECDIndex.TableName = "TGS_T_D_EventLog";
            ECDIndex.TableAlias = "161_EventLog";
            ECDIndex.Name = "ECD";
            ECDIndex.NameAlias = "ECD";
            XAxisIndexList.Add(ECDIndex);
            MWinIndex = new BELNEZACurveIndex();
            MWinIndex.TableName = "TGS_T_D_EventLog";
            MWinIndex.TableAlias = "161_EventLog";
            MWinIndex.Name = "Mwin";
            MWinIndex.NameAlias = "MWin";
            XAxisIndexList.Add(MWinIndex);
            PeakGas = new BELNEZACurveIndex();
            PeakGas.TableName = "TGS_T_D_EventLog";
            PeakGas.TableAlias = "161_EventLog";
            PeakGas.Name = "peak_gas";
            PeakGas.NameAlias = "Peak Gas";
            XAxisIndexList.Add(PeakGas);
            Background = new BELNEZACurveIndex();
            Background.TableName = "TGS_T_D_EventLog";
            Background.TableAlias = "161_EventLog";
            Background.Name = "background_gas";
            Background.NameAlias = "Background Gas";
            XAxisIndexList.Add(Background);
            Mudgas = new BELNEZACurveIndex();
            Mudgas.TableName = "TGS_T_D_EventLog";
            Mudgas.TableAlias = "161_EventLog";
            Mudgas.Name = "mud_gas";
            Mudgas.NameAlias = "Mud Gas";
            XAxisIndexList.Add(Mudgas);
            PumpOff = new BELNEZACurveIndex();
            PumpOff.TableName = "TGS_T_D_EventLog";
            PumpOff.TableAlias = "161_EventLog";
            PumpOff.Name = "pumps_off_time";
            PumpOff.NameAlias = "Pumps Off time";
            XAxisIndexList.Add(PumpOff);
            return true;
        }
        #endregion

        #region 空模板设置
        /// <summary>
        /// Returns false as soon as the title, diagram, main axes or legend is not of the expected
        /// type, and any later settings are then not applied.
        /// </summary>
        private bool InitEmptyTemplateAxis()
        {
            BaseTitle2D title = m_chart.GetTitle() as BaseTitle2D;
            title.title = "Connection & Pump off Gas";
            title.padding = new Rectangle(0, 0, 0, 0);
            title.CanDrag = false;
            title.CanFocus = false;
            DiagramXY diagram = m_chart.GetDiagram() as DiagramXY;
            if (diagram == null)
                return false;
            AxisX axisX = diagram.GetMainAxisByIndex(0) as AxisX;
            AxisY axisY = diagram.GetMainAxisByIndex(1) as AxisY;
            if (axisX == null || axisY == null)
                return false;
            // Main Y runs 0 to 8 with step 1 for gas percent and pump-off minutes. The sub Y axis
            // added below runs 0.8 to 2 g/cc in steps of 0.2 for the equivalent mud weight curves.
            diagram.SetAxisXRange(new AxisRange(0d, 100d));
            diagram.SetAxisYRange(new AxisRange(0d, 8d));
            axisX.title = "深度";
            axisX.unit = "M";
            axisY.title = "GAS & PUMP OFF TIME";
            axisY.unit = "% & MIN";
            axisY.majorStep = 1;
            diagram.AddSubAxisY(new AxisRange(0.8, 2d));
            List<BaseAxis> subAxisY = diagram.GetAllSubAxisY();
            if (subAxisY.Count > 0)
            {
                subAxisY[0].title = "EMW";
                subAxisY[0].unit = "g/cc";
                subAxisY[0].majorStep = 0.2f;
            }
            diagram.yCrossLine.isDisplayCrossLine = false;
            diagram.yCrossLine.isDisplayLineText = false;
            BaseLegend2D legend = m_chart.GetLegend() as BaseLegend2D;
            if (legend == null)
                return false;
            legend.HorizDockMode = HorizontalDockMode.Middle;
            legend.VertiDockMode = VerticalDockMode.Bottom;
            // Six legend columns in one row give one slot for each of the six series.
            legend.ColumnCount = 6;
            legend.RowCount = 1;
            return true;
        }
        #endregion

        #region 算法
        /// <summary>
        /// Layers are grouped by well, and each well's points are fetched from the pump-off table.
        /// Each point inside a layer's top to bottom depth range gets the next sequential X slot,
        /// starting at 1, across all wells and layers. Its depth text goes into xTextList at the
        /// same position. For example, layers yielding 3 and then 2 points give slots 1 to 5 and
        /// five depth labels, in that order.
        /// </summary>
        private bool AssPumpOffTime(BaseChart chart, List<BaseLayer> dataSource)
        {
            int index = 1;
            List<string> xTextList = new List<string>();
            double val = 0;
            double curDepth = 0;
            double minDepth = double.MaxValue;
            double maxDepth = double.MinValue;
            DataConverter proxy = new DataConverter();
            Dictionary<string, List<BaseLayer>> dicWell = proxy.GroupByWell(dataSource);
            BaseSeries pumpOffSeries = new BaseSeries();
            pumpOffSeries.Name = PumpOff.NameAlias;
            pumpOffSeries.View = CreateSeriesView(PumpOff.NameAlias, null, null);
            foreach (KeyValuePair<string, List<BaseLayer>> regionPair in dicWell)
            {
                IPointList pointLst = m_dataProxy.GetPointList(regionPair.Key, PumpOff.TableName);
                // A well with no point list adds no slots, and no labels for its layers.
                if (pointLst == null)
                    continue;
                foreach (BaseLayer layer in regionPair.Value)
                {
                    List<IPoint> points = pointLst.getPointByDepth(layer.TopDepth, layer.BottomDepth);
                    foreach (IPoint point in points)
                    {
                        curDepth = point.getDepth();
                        if (minDepth > curDepth)
                            minDepth = curDepth;
                        if (maxDepth < curDepth)
                            maxDepth = curDepth;
                        xTextList.Add(curDepth.ToString());
                        point.tryGetNumerical(PumpOff.Name, out val);
                        pumpOffSeries.Data.Add(new AxisValue((double)index, 1d, val, curDepth));
                        index++;
                    }
                }
            }

            //计算气测数据
            List<BELNEZACurveIndex> lstIdx = new List<BELNEZACurveIndex>();
            lstIdx.Add(ECDIndex);
            lstIdx.Add(MWinIndex);
            lstIdx.Add(PeakGas);
            lstIdx.Add(Background);
            lstIdx.Add(Mudgas);
            AdpAssIdxVal adp = new AdpAssIdxVal(lstIdx, RepValMode.AllValue, false, 1);
            UnitDataSource unitDS = new UnitDataSource(dataSource);
            adp.Execute(m_dataProxy, unitDS);
            List<BaseSeries> seriesLst = unitDS.ToSeries(CreateSeriesView);
            foreach (BaseSeries series in seriesLst)
            {
                ElemViewDot elemView = series.View as ElemViewDot;
                if (elemView != null)
                    series.AttachLegend.LegendSymbolType = elemView.SymbolType;
                if (series.Data.Count > 0)
                    chart.AddSeries(series, false);
            }
            // The pump-off series is added after the others.
            if (pumpOffSeries.Data.Count > 0)
                chart.AddSeries(pumpOffSeries, false);

            // The X range runs from half an interval before the first slot to half an interval
            // after the last pump-off slot. With StartIndex 1, IndexInterval 1 and 5 points, that
            // is 0.5 to 5.5, with ticks every 1 from 1 labelled by xTextList. The range follows
            // the pump-off point count, not the gas series.
            SetAxisTickVal(true, adp.StartIndex - adp.IndexInterval / 2d, adp.StartIndex + adp.IndexInterval * (pumpOffSeries.Data.Count - 1) + adp.IndexInterval / 2d, adp.StartIndex, adp.IndexInterval, xTextList);
            return true;
        }
        #endregion
    }
}
