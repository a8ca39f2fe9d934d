/*
 * Draws a chart of ratios: the summed C1 curve value divided by the C2, C3, C4 and C5 sums, plus a
 * C6 sum in Flair mode, at x positions 1 to 5 on a log-scale y axis. Grey band lines for oil and
 * gas layers are drawn behind it, built from min/max limits in PixParams. The mode, held in
 * m_pixarParamsType, decides which table the C1–NC5 indexes read from, how many x ticks are shown
 * and whether C6 is summed. Template save/apply round-trips the indexes, mode and parameters as
 * XML. OnRefreshData groups layers by well, loads each well's curve lists into m_curveMap, then
 * has CalC1ToC6ByRepDepth accumulate component sums across all layers before plotting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DotNetUtilites.MsgBox;
using DotNetBaseUI;
using System.Drawing;
using BELNEZAChart;
using BELNEZAChart.Chart;
using BELNEZAChart.Series;
using BELNEZAChart.Diagram;
using BELNEZAChart.Title;
using BELNEZAChart.Axis;
using BELNEZAChart.Legend;
using BELNEZA.DataInterface.DataModel;
using TeldaRex.Class;
using TeldaRex.Proxy;
using System.IO;

namespace TeldaRex.Unit.XYUnit
{
    /// <summary>
    /// Each BELNEZACurveIndex field pairs a TableName with a curve Name; both are passed to the
    /// proxy and the DataConverter to find a curve. The four-group and five-group sums are split
    /// into IC/NC pairs that are added together, and the C6 sum adds six indexes.
    /// </summary>
    public class PixarUnit : XYUnit
    {
        /// <summary>
        /// 关键点C1参数表
        /// </summary>
        public BELNEZACurveIndex C1 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C2参数表
        /// </summary>
        public BELNEZACurveIndex C2 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C3参数表
        /// </summary>
        public BELNEZACurveIndex C3 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C4参数表
        /// </summary>
        public BELNEZACurveIndex IC4 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C4参数表
        /// </summary>
        public BELNEZACurveIndex NC4 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C5参数表
        /// </summary>
        public BELNEZACurveIndex IC5 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C5参数表
        /// </summary>
        public BELNEZACurveIndex NC5 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C6参数表
        /// </summary>
        public BELNEZACurveIndex NC6 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C6参数表
        /// </summary>
        public BELNEZACurveIndex NC7 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C6参数表
        /// </summary>
        public BELNEZACurveIndex NC8 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C6参数表
        /// </summary>
        public BELNEZACurveIndex C6H6 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C6参数表
        /// </summary>
        public BELNEZACurveIndex C7H8 = new BELNEZACurveIndex();
        /// <summary>
        /// 关键点C6参数表
        /// </summary>
        public BELNEZACurveIndex C7H14 = new BELNEZACurveIndex();

        /// <summary>
        /// 皮克斯应用参数
        /// </summary>
        public PixarAnalyParam PixParams = new PixarAnalyParam();

        /// <summary>
        /// 皮克斯模式
        /// </summary>
        public PixarType PixarParamsType
        {
            get
            {
                return m_pixarParamsType;
            }
            set
            {
                // The setter redraws only the band lines and axis layout; it passes false, so the
                // ratio series is not recomputed until the next data refresh.
                m_pixarParamsType = value;
                RefreshBGByPixarType(false);
            }
        }

        /// <summary>
        /// 皮克斯对比直线
        /// </summary>
        private BaseSeries m_dispSeries = new BaseSeries();
        /// <summary>
        /// 气层上区域皮克斯线
        /// </summary>
        private BaseSeries m_gasUpSeries = new BaseSeries();
        /// <summary>
        /// 气层下区域皮克斯线
        /// </summary>
        private BaseSeries m_gasDownSeries = new BaseSeries();
        /// <summary>
        /// 油层上区域皮克斯线
        /// </summary>
        private BaseSeries m_oilUpSeries = new BaseSeries();
        /// <summary>
        /// 油层下区域皮克斯线
        /// </summary>
        private BaseSeries m_oilDownSeries = new BaseSeries();

        /// <summary>
        /// Written directly by OnApplyTemplate, so loading a template bypasses the refresh done by
        /// the setter.
        /// </summary>
        private PixarType m_pixarParamsType = PixarType.Reserval;
        /// <summary>
        /// Maps table name to that table's curve list for the well currently being processed;
        /// PreperCurveList rebuilds it for each well, so it never mixes wells.
        /// </summary>
        private Dictionary<string, ICurveList> m_curveMap = new Dictionary<string, ICurveList>();

        /// <summary>
        /// These names must match those used when the chart was saved, because OnChartStructLoaded
        /// looks the series up by these strings when a chart is reopened.
        /// </summary>
        private readonly string PIXAR_LINE_NAME = "PixarLine";
        private readonly string PIXAR_OIL_UP_LINE_NAME = "OilUpLine";
        private readonly string PIXAR_OIL_DOWN_LINE_NAME = "OilDownLine";
        private readonly string PIXAR_GAS_UP_LINE_NAME = "GasUpLine";
        private readonly string PIXAR_GAS_DOWN_LINE_NAME = "GasDownLine";

        public PixarUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, ChartType.PixarChart)
        {
            // Series names are set here and again in InitSeries; both use the same constants, so
            // the name lookup in OnChartStructLoaded stays consistent.
            m_unitType = UnitType.Pixar;

            m_dispSeries.Name = PIXAR_LINE_NAME;

            m_gasUpSeries.Name = PIXAR_GAS_UP_LINE_NAME;
            m_gasDownSeries.Name = PIXAR_GAS_DOWN_LINE_NAME;
            m_oilUpSeries.Name = PIXAR_OIL_UP_LINE_NAME;
            m_oilDownSeries.Name = PIXAR_OIL_DOWN_LINE_NAME;
            // Runs before any template is applied, so the band series already have views and are
            // registered as master page shapes on the base chart.
            InitSeries(m_chart);
        }

        /// <summary>
        /// Rebuilds the band lines from the current PixParams, points the C1–NC5 indexes at the
        /// mode's table and resets the x range and ticks. When the diagram or either main axis is
        /// missing it returns false, but the table names and band data have already been changed by
        /// then. With isRefreshChart false it stops after the layout and returns true.
        /// </summary>
        public bool RefreshBGByPixarType(bool isRefreshChart = true)
        {
            // Band lines are filled first; this step does not depend on the chart diagram, so it
            // happens even if the axis setup below bails out.
            FillPixarLineData(PixParams, m_chart);
            if (m_pixarParamsType == PixarType.Reserval)
            {
                // Only these seven indexes switch with the mode; NC6 through C7H14 keep the table
                // set in OnApplyEmptyTemplate.
                C1.TableName = C2.TableName = C3.TableName = IC4.TableName = NC4.TableName = IC5.TableName = NC5.TableName = "BELNEZA_T_D_GasSurvey";
            }
            else if (m_pixarParamsType == PixarType.Flair)
            {
                C1.TableName = C2.TableName = C3.TableName = IC4.TableName = NC4.TableName = IC5.TableName = NC5.TableName = "BELNEZA_T_D_Flair";
            }

            // The main axes are fetched by index: 0 is expected to be the x axis and 1 the y axis;
            // either cast failing aborts the layout.
            DiagramXY diagramXY = m_chart.GetDiagram() as DiagramXY;
            if (diagramXY == null)
                return false;
            AxisX axisX = diagramXY.GetMainAxisByIndex(0) as AxisX;
            AxisY axisY = diagramXY.GetMainAxisByIndex(1) as AxisY;
            if (axisX == null || axisY == null)
                return false;

            if (PixarParamsType == PixarType.Reserval)
            {
                // Ticks sit at whole numbers 1..4, and the range keeps a 0.3 margin on each side
                // (0.7 to 4.3); Flair widens the range to 5.3 for a fifth tick.
                diagramXY.SetAxisXRange(new AxisRange(0.7, 4.3));
                axisX.SetCustomTicks(new List<KeyValuePair<object, string>>() { new KeyValuePair<object, string>(1, "C1/C2"), new KeyValuePair<object, string>(2, "C1/C3"), new KeyValuePair<object, string>(3, "C1/C4"), new KeyValuePair<object, string>(4, "C1/C5") });
            }
            else if (PixarParamsType == PixarType.Flair)
            {
                diagramXY.SetAxisXRange(new AxisRange(0.7, 5.3));
                axisX.SetCustomTicks(new List<KeyValuePair<object, string>>() { new KeyValuePair<object, string>(1, "C1/C2"), new KeyValuePair<object, string>(2, "C1/C3"), new KeyValuePair<object, string>(3, "C1/C4"), new KeyValuePair<object, string>(4, "C1/C5"), new KeyValuePair<object, string>(5, "C1/C6+") });
            }

            // Callers that only want the background, such as the property setter, skip the data
            // reload.
            if (!isRefreshChart) return true;

            return RefreshSeriesData();
        }

        /// <summary>
        /// Builds one closed band outline from two series. The lower series takes each ratio's
        /// MinValue for the given layer type at x = 1, 2, 3, 4 (then 5 in Flair mode). The upper
        /// series takes MaxValue in reverse order, 5 or 4 down to 1, so drawn one after the other
        /// they trace the lower edge left to right and the upper edge back. A ratio absent from
        /// VariableList is skipped rather than plotted, and the method always returns true.
        /// </summary>
        public bool FillPixarLine(BaseSeries downLineSeries, BaseSeries upLineSeries, LayerType layerType, PixarAnalyParam applayParam, PixarType type)
        {
            // Both series are emptied first, so repeated calls replace the band instead of
            // appending to it.
            downLineSeries.Data.Clear();
            upLineSeries.Data.Clear();

            double value = 0;
            PixarVariable pixVar = null;
            // pixVar is reused for every lookup; TryGetValue resets it to null when the key is
            // missing, so a value from an earlier lookup never leaks into this one.
            applayParam.VariableList.TryGetValue("C1/C2", out pixVar);
            value = pixVar != null ? pixVar.ConclusionList[layerType].MinValue : double.NegativeInfinity;
            // Infinity is the sentinel for a missing variable; a stored limit that is itself
            // negative infinity is dropped the same way.
            if (!double.IsNegativeInfinity(value))
                downLineSeries.Data.Add(new AxisValue(1, value, 0.0));

            applayParam.VariableList.TryGetValue("C1/C3", out pixVar);
            value = pixVar != null ? pixVar.ConclusionList[layerType].MinValue : double.NegativeInfinity;
            if (!double.IsNegativeInfinity(value))
                downLineSeries.Data.Add(new AxisValue(2, value, 0.0));

            applayParam.VariableList.TryGetValue("C1/C4", out pixVar);
            value = pixVar != null ? pixVar.ConclusionList[layerType].MinValue : double.NegativeInfinity;
            if (!double.IsNegativeInfinity(value))
                downLineSeries.Data.Add(new AxisValue(3, value, 0.0));

            applayParam.VariableList.TryGetValue("C1/C5", out pixVar);
            value = pixVar != null ? pixVar.ConclusionList[layerType].MinValue : double.NegativeInfinity;
            if (!double.IsNegativeInfinity(value))
                downLineSeries.Data.Add(new AxisValue(4, value, 0.0));

            // The C6+ lower point is added last to the lower series and its upper point first to
            // the upper series, which keeps the outline ordered at x = 5 where the two edges meet.
            if (type == PixarType.Flair)
            {
                applayParam.VariableList.TryGetValue("C1/C6+", out pixVar);
                value = pixVar != null ? pixVar.ConclusionList[layerType].MinValue : double.NegativeInfinity;
                if (!double.IsNegativeInfinity(value))
                    downLineSeries.Data.Add(new AxisValue(5, value, 0.0));

                applayParam.VariableList.TryGetValue("C1/C6+", out pixVar);
                value = pixVar != null ? pixVar.ConclusionList[layerType].MaxValue : double.PositiveInfinity;
                if (!double.IsPositiveInfinity(value))
                    upLineSeries.Data.Add(new AxisValue(5, value, 0.0));
            }

            // The upper edge starts here in Reserval mode, at x = 4, and walks back to x = 1.
            applayParam.VariableList.TryGetValue("C1/C5", out pixVar);
            value = pixVar != null ? pixVar.ConclusionList[layerType].MaxValue : double.PositiveInfinity;
            if (!double.IsPositiveInfinity(value))
                upLineSeries.Data.Add(new AxisValue(4, value, 0.0));

            applayParam.VariableList.TryGetValue("C1/C4", out pixVar);
            value = pixVar != null ? pixVar.ConclusionList[layerType].MaxValue : double.PositiveInfinity;
            if (!double.IsPositiveInfinity(value))
                upLineSeries.Data.Add(new AxisValue(3, value, 0.0));

            applayParam.VariableList.TryGetValue("C1/C3", out pixVar);
            value = pixVar != null ? pixVar.ConclusionList[layerType].MaxValue : double.PositiveInfinity;
            if (!double.IsPositiveInfinity(value))
                upLineSeries.Data.Add(new AxisValue(2, value, 0.0));

            applayParam.VariableList.TryGetValue("C1/C2", out pixVar);
            value = pixVar != null ? pixVar.ConclusionList[layerType].MaxValue : double.PositiveInfinity;
            if (!double.IsPositiveInfinity(value))
                upLineSeries.Data.Add(new AxisValue(1, value, 0.0));
            return true;
        }

        /// <summary>
        /// Gives every band line the same grey polyline look; it cannot be focused or dragged, so
        /// users cannot move the background lines.
        /// </summary>
        public BaseElemView CreateDefPixarLineView()
        {
            ElemViewPolyline pixarLineView = new ElemViewPolyline();
            pixarLineView.CanFocus = false;
            pixarLineView.CanDrag = false;
            pixarLineView.PenColor = Color.FromArgb(128, 128, 128);
            return pixarLineView;
        }

        /// <summary>
        /// Writes an AxisDSIndex element holding the mode as a pixar_type attribute and one child
        /// per curve index, named after its field. It then writes the PixParams node as a sibling
        /// under the template node. OnApplyTemplate reads back the same element names.
        /// </summary>
        protected override bool OnSaveTemplate(XmlDocument xmlDoc, XmlNode templateNode)
        {
            XmlElement axisDataNodes = xmlDoc.CreateElement("AxisDSIndex");
            axisDataNodes.SetAttribute("pixar_type", PixarParamsType.ToString());
            templateNode.AppendChild(axisDataNodes);
            axisDataNodes.AppendChild(C1.CreateNode(xmlDoc, "C1"));
            axisDataNodes.AppendChild(C2.CreateNode(xmlDoc, "C2"));
            axisDataNodes.AppendChild(C3.CreateNode(xmlDoc, "C3"));
            axisDataNodes.AppendChild(IC4.CreateNode(xmlDoc, "IC4"));
            axisDataNodes.AppendChild(NC4.CreateNode(xmlDoc, "NC4"));
            axisDataNodes.AppendChild(IC5.CreateNode(xmlDoc, "IC5"));
            axisDataNodes.AppendChild(NC5.CreateNode(xmlDoc, "NC5"));
            axisDataNodes.AppendChild(NC6.CreateNode(xmlDoc, "NC6"));
            axisDataNodes.AppendChild(NC7.CreateNode(xmlDoc, "NC7"));
            axisDataNodes.AppendChild(NC8.CreateNode(xmlDoc, "NC8"));
            axisDataNodes.AppendChild(C6H6.CreateNode(xmlDoc, "C6H6"));
            axisDataNodes.AppendChild(C7H8.CreateNode(xmlDoc, "C7H8"));
            axisDataNodes.AppendChild(C7H14.CreateNode(xmlDoc, "C7H14"));
            // PixParams is appended to templateNode, not to AxisDSIndex, which matches how
            // OnApplyTemplate looks for it among the template's direct children.
            templateNode.AppendChild(PixParams.CreateNode(xmlDoc));
            return true;
        }

        /// <summary>
        /// Walks the template's direct children; a PixarAnalyParam element reloads the parameters
        /// and an AxisDSIndex element restores the mode and each named curve index. Child names it
        /// does not recognise are ignored, and the method returns true whatever was found.
        /// </summary>
        protected override bool OnApplyTemplate(XmlNode templateNode)
        {
            foreach (XmlNode node1 in templateNode.ChildNodes)
            {
                if (node1.Name.Equals("PixarAnalyParam"))
                {
                    PixParams.InitByXmlNode(node1);
                }
                else if (node1.Name.Equals("AxisDSIndex"))
                {
                    // The mode is written to the backing field, so band lines and axes are not
                    // rebuilt here.
                    Enum.TryParse<PixarType>(node1.Attributes["pixar_type"].Value.ToString(), out m_pixarParamsType);
                    foreach (XmlNode node3 in node1.ChildNodes)
                    {
                        if (node3.Name.Equals("C1"))
                            C1.InitByNode(node3);
                        else if (node3.Name.Equals("C2"))
                            C2.InitByNode(node3);
                        else if (node3.Name.Equals("C3"))
                            C3.InitByNode(node3);
                        else if (node3.Name.Equals("IC4"))
                            IC4.InitByNode(node3);
                        else if (node3.Name.Equals("NC4"))
                            NC4.InitByNode(node3);
                        else if (node3.Name.Equals("IC5"))
                            IC5.InitByNode(node3);
                        else if (node3.Name.Equals("NC5"))
                            NC5.InitByNode(node3);
                        else if (node3.Name.Equals("NC6"))
                            NC6.InitByNode(node3);
                        else if (node3.Name.Equals("NC7"))
                            NC7.InitByNode(node3);
                        else if (node3.Name.Equals("NC8"))
                            NC8.InitByNode(node3);
                        else if (node3.Name.Equals("C6H6"))
                            C6H6.InitByNode(node3);
                        else if (node3.Name.Equals("C7H8"))
                            C7H8.InitByNode(node3);
                        else if (node3.Name.Equals("C7H14"))
                            C7H14.InitByNode(node3);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sets up a new blank chart. It clears the titles, configures the x ticks for the mode and
        /// a base-10 log y axis from 1 to 1000, and rebuilds the series. It then loads the band
        /// limits from the mode's config file and fills the band lines. Finally it assigns each
        /// curve index its table and a name equal to its field name, and selects max-value
        /// sampling.
        /// </summary>
        protected override bool OnApplyEmptyTemplate()
        {
            m_chart.isShowSelRect = false;
            BaseTitle2D title = m_chart.GetTitle() as BaseTitle2D;
            title.title = "";
            title.padding = new Rectangle(0, 0, 0, 0);
            DiagramXY diagramXY = m_chart.GetDiagram() as DiagramXY;
            if (diagramXY == null)
                return false;
            // Pattern matching binds axisX and axisY; if either main axis has the wrong type the
            // setup stops with false.
            if (!(diagramXY.GetMainAxisByIndex(0) is AxisX axisX) || !(diagramXY.GetMainAxisByIndex(1) is AxisY axisY))
                return false;

            axisY.title = axisX.title = "";
            // Leaves 45 units between the y axis and its title; the title text itself is emptied
            // on the line above.
            axisY.titleMargin = 45;
            if (PixarParamsType == PixarType.Reserval)
            {
                diagramXY.SetAxisXRange(new AxisRange(0.7, 4.3));
                axisX.SetCustomTicks(new List<KeyValuePair<object, string>>() { new KeyValuePair<object, string>(1, "C1/C2"), new KeyValuePair<object, string>(2, "C1/C3"), new KeyValuePair<object, string>(3, "C1/C4"), new KeyValuePair<object, string>(4, "C1/C5") });
            }
            else if (PixarParamsType == PixarType.Flair)
            {
                diagramXY.SetAxisXRange(new AxisRange(0.7, 5.3));
                axisX.SetCustomTicks(new List<KeyValuePair<object, string>>() { new KeyValuePair<object, string>(1, "C1/C2"), new KeyValuePair<object, string>(2, "C1/C3"), new KeyValuePair<object, string>(3, "C1/C4"), new KeyValuePair<object, string>(4, "C1/C5"), new KeyValuePair<object, string>(5, "C1/C6+") });
            }
            axisX.majorCount = 5;

            // A log axis with base 10 and range 1..1000 spans three decades, so a ratio of 10 sits
            // one third of the way up.
            axisY.isLogAxis = true;
            axisY.logValue = 10;
            axisY.isMinorGridLineVisible = true;
            diagramXY.SetAxisYRange(new AxisRange(1.0, 1000.0));

            // Re-creates the series views and re-registers the band lines, because the empty
            // template may run on a chart that already holds shapes.
            InitSeries(m_chart);

            BaseLegend2D legend = m_chart.GetLegend() as BaseLegend2D;
            legend.Visible = false;

            // Each mode reads its own config file, and PixParams must be loaded before
            // FillPixarLineData below so the band reflects the file's limits.
            if (PixarParamsType == PixarType.Reserval)
                PixParams.InitByXmlNode(LoadBackParamPixar("PixarAnalyConfig.xml", "PixarAnalyParam"));
            else if (PixarParamsType == PixarType.Flair)
                PixParams.InitByXmlNode(LoadBackParamPixar("FlairPixarAnalyConfig.xml", "PixarAnalyParam"));
            FillPixarLineData(PixParams, m_chart);

            if (PixarParamsType == PixarType.Reserval)
            {
                C1.TableName = C2.TableName = C3.TableName = IC4.TableName = NC4.TableName = IC5.TableName = NC5.TableName = "BELNEZA_T_D_GasSurvey";
            }
            else if (PixarParamsType == PixarType.Flair)
            {
                C1.TableName = C2.TableName = C3.TableName = IC4.TableName = NC4.TableName = IC5.TableName = NC5.TableName = "BELNEZA_T_D_Flair";
            }
            // These six indexes are read only in Flair mode, but they are still given a table so
            // that PreperCurveList loads a list for them in every mode.
            NC6.TableName = NC7.TableName = NC8.TableName = C6H6.TableName = C7H8.TableName = C7H14.TableName = "BELNEZA_T_D_Flair";
            // Names double as curve names in DataConverter lookups, so each must match the curve
            // name stored in its table.
            C1.Name = "C1";
            C2.Name = "C2";
            C3.Name = "C3";
            IC4.Name = "IC4";
            NC4.Name = "NC4";
            IC5.Name = "IC5";
            NC5.Name = "NC5";
            NC6.Name = "NC6";
            NC7.Name = "NC7";
            NC8.Name = "NC8";
            C6H6.Name = "C6H6";
            C7H8.Name = "C7H8";
            C7H14.Name = "C7H14";
            // Max-value mode makes each layer contribute the C1 curve's maximum within the layer
            // and the other curves' values at that same depth.
            m_repValMode = RepValMode.MaxValue;
            return true;
        }

        /// <summary>
        /// Replaces the ratio series with one computed from all given layers together. Sums for C1
        /// through C6 are accumulated over every layer of every well, then each ratio is taken of
        /// the totals. For example, layer A with C1 200 and C2 50 plus layer B with C1 100 and C2
        /// 50 gives 300 / 100 = 3 at x = 1, not the mean of 4 and 2.
        /// </summary>
        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            // The series is cleared and re-added before the empty check, so an empty source leaves
            // an empty line on the chart and returns false.
            m_dispSeries.Data.Clear();
            m_chart.ClearAllSeries();
            m_chart.AddSeries(m_dispSeries, true);

            if (dataSource.Count < 1) return false;

            double C1Val = 0.0;
            double C2Val = 0.0;
            double C3Val = 0.0;
            double C4Val = 0.0;
            double C5Val = 0.0;
            double C6Val = 0.0;
            DataConverter dataConverter = new DataConverter();
            // Layers are grouped by well because curve lists are loaded per well; each group
            // reuses the shared m_curveMap.
            Dictionary<string, List<BaseLayer>> dsGroupByWell = dataConverter.GroupByWell(dataSource);
            foreach (KeyValuePair<string, List<BaseLayer>> keyValue1 in dsGroupByWell)
            {
                string wellID = keyValue1.Key;
                PreperCurveList(m_dataProxy, wellID, m_curveMap);
                // A well with no list for C1's table contributes nothing, since every sampling
                // mode starts from the C1 curve.
                if (m_curveMap[C1.TableName] == null)
                    continue;

                // The six sums are passed by ref and never reset between layers or wells; a layer
                // whose C1 extreme cannot be found adds nothing.
                foreach (BaseLayer oneLayer in keyValue1.Value)
                {
                    CalC1ToC6ByRepDepth(dataConverter, m_repValMode,
                        oneLayer.TopDepth, oneLayer.BottomDepth,
                        ref C1Val, ref C2Val, ref C3Val, ref C4Val, ref C5Val, ref C6Val);
                }
            }

            // A zero denominator leaves that x position empty instead of dividing by zero, so the
            // line may have gaps; C6 is plotted only in Flair mode.
            if (C2Val != 0) m_dispSeries.Data.Add(new AxisValue(1, C1Val / C2Val, 0));
            if (C3Val != 0) m_dispSeries.Data.Add(new AxisValue(2, C1Val / C3Val, 0));
            if (C4Val != 0) m_dispSeries.Data.Add(new AxisValue(3, C1Val / C4Val, 0));
            if (C5Val != 0) m_dispSeries.Data.Add(new AxisValue(4, C1Val / C5Val, 0));
            if (PixarParamsType == PixarType.Flair && C6Val != 0) m_dispSeries.Data.Add(new AxisValue(5, C1Val / C6Val, 0));

            // The line colour comes from the first layer only; if that layer is not a
            // ConclusionLayer the points stay plotted but the method returns false and skips the
            // auto range.
            ConclusionLayer subClassItem = dataSource[0] as ConclusionLayer;
            if (subClassItem == null) return false;
            m_dispSeries.View.PenColor = subClassItem.RepColor;
            AutoXYRange(false, true);
            return true;
        }

        /// <summary>
        /// Connects the unit's series fields to the chart. For a new chart the ratio series is
        /// added. For an opened chart the series saved under the known names are adopted, so later
        /// fills write into the objects the chart actually shows. A band series not found keeps its
        /// current object.
        /// </summary>
        protected override bool OnChartStructLoaded(BaseChart chart, bool isOpen)
        {
            if (!isOpen) chart.AddSeries(m_dispSeries, false);
            else
            {
                BaseSeries series = chart.GetSeries(PIXAR_LINE_NAME) as BaseSeries;
                if (series != null) m_dispSeries = series;
            }

            // Band lines live as master page shapes, so they are looked up there by name rather
            // than among ordinary series.
            BaseSeries oilUpSeries = chart.GetMasterPage(PIXAR_OIL_UP_LINE_NAME);
            if (oilUpSeries != null) m_oilUpSeries = oilUpSeries;

            BaseSeries oilDownSeries = chart.GetMasterPage(PIXAR_OIL_DOWN_LINE_NAME);
            if (oilDownSeries != null) m_oilDownSeries = oilDownSeries;

            BaseSeries gasUpSeries = chart.GetMasterPage(PIXAR_GAS_UP_LINE_NAME);
            if (gasUpSeries != null) m_gasUpSeries = gasUpSeries;

            BaseSeries gasDownSeries = chart.GetMasterPage(PIXAR_GAS_DOWN_LINE_NAME);
            if (gasDownSeries != null) m_gasDownSeries = gasDownSeries;
            return true;
        }

        /// <summary>
        /// Layers created for this chart's data source are ConclusionLayer, which is what
        /// OnRefreshData needs for its line colour.
        /// </summary>
        protected override BaseLayer OnCreateDSLayer()
        {
            return new ConclusionLayer();
        }

        /// <summary>
        /// Adds one layer's contribution between top and bottom to the running sums. In max or min
        /// mode it finds the depth of C1's extreme in the range, adds that C1 value, and reads
        /// every other curve at that same depth. In average mode it adds each curve's average over
        /// the range. The C4 and C5 sums each add an IC and an NC curve, and C6 adds six curves
        /// only in Flair mode. It returns false, adding nothing, for an unknown mode or when no C1
        /// extreme is found.
        /// </summary>
        private bool CalC1ToC6ByRepDepth(
            DataConverter converter,
            RepValMode repMode,
            double top, double bottom,
            ref double C1Val, ref double C2Val, ref double C3Val, ref double C4Val, ref double C5Val, ref double C6Val)
        {
            double repDepth = 0;
            double repSnapVal = 0;

            // Max and min modes only set repDepth and repSnapVal here; the shared accumulation
            // after the if/else chain uses them.
            if (repMode == RepValMode.MaxValue)
            {
                if (!converter.GetCrvMaxValDep(C1.Name, m_curveMap[C1.TableName],
                    top, bottom, out repDepth, out repSnapVal))
                    return false;
            }
            else if (repMode == RepValMode.MinValue)
            {
                if (!converter.GetCrvMinValDep(C1.Name, m_curveMap[C1.TableName],
                 top, bottom, out repDepth, out repSnapVal))
                    return false;
            }
            else if (repMode == RepValMode.AveValue)
            {
                // Average mode adds everything inside this branch and returns early, so it never
                // reaches the depth-based code below.
                C1Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[C1.TableName], C1.Name, 1.0);
                C2Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[C2.TableName], C2.Name, 1.0);
                C3Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[C3.TableName], C3.Name, 1.0);
                // Summing IC4 and NC4 into one total means C4 is their combined value; for
                // instance averages of 3 and 5 add 8 to C4Val.
                C4Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[IC4.TableName], IC4.Name, 1.0);
                C4Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[NC4.TableName], NC4.Name, 1.0);
                C5Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[IC5.TableName], IC5.Name, 1.0);
                C5Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[NC5.TableName], NC5.Name, 1.0);

                // Outside Flair mode the C6 sum is left untouched, which OnRefreshData relies on,
                // since it plots C6 only in Flair mode.
                if (PixarParamsType != PixarType.Flair)
                    return true;

                C6Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[NC6.TableName], NC6.Name, 1.0);
                C6Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[NC7.TableName], NC7.Name, 1.0);
                C6Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[NC8.TableName], NC8.Name, 1.0);

                C6Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[C6H6.TableName], C6H6.Name, 1.0);
                C6Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[C7H8.TableName], C7H8.Name, 1.0);
                C6Val += converter.GetAveValByRangeEx(top, bottom, m_curveMap[C7H14.TableName], C7H14.Name, 1.0);
                return true;

            }
            else
            {
                return false;
            }

            // repSnapVal is C1's value at the extreme, so C1 is not re-read at repDepth.
            C1Val += repSnapVal;
            // Each other curve is sampled at C1's extreme depth, so a layer with C1 peaking at one
            // depth contributes all components from that single depth.
            C2Val += converter.GetValByDepthEx(repDepth, C2.Name, m_curveMap[C2.TableName], 1.0);
            C3Val += converter.GetValByDepthEx(repDepth, C3.Name, m_curveMap[C3.TableName], 1.0);
            C4Val += converter.GetValByDepthEx(repDepth, IC4.Name, m_curveMap[IC4.TableName], 1.0);
            C4Val += converter.GetValByDepthEx(repDepth, NC4.Name, m_curveMap[NC4.TableName], 1.0);
            C5Val += converter.GetValByDepthEx(repDepth, IC5.Name, m_curveMap[IC5.TableName], 1.0);
            C5Val += converter.GetValByDepthEx(repDepth, NC5.Name, m_curveMap[NC5.TableName], 1.0);

            // Same Flair cut-off as the average branch.
            if (PixarParamsType != PixarType.Flair)
                return true;
            C6Val += converter.GetValByDepthEx(repDepth, NC6.Name, m_curveMap[NC6.TableName], 1.0);
            C6Val += converter.GetValByDepthEx(repDepth, NC7.Name, m_curveMap[NC7.TableName], 1.0);
            C6Val += converter.GetValByDepthEx(repDepth, NC8.Name, m_curveMap[NC8.TableName], 1.0);

            C6Val += converter.GetValByDepthEx(repDepth, C6H6.Name, m_curveMap[C6H6.TableName], 1.0);
            C6Val += converter.GetValByDepthEx(repDepth, C7H8.Name, m_curveMap[C7H8.TableName], 1.0);
            C6Val += converter.GetValByDepthEx(repDepth, C7H14.Name, m_curveMap[C7H14.TableName], 1.0);
            return true;
        }

        /// <summary>
        /// Fills the map with one curve list per distinct table name used by the thirteen indexes.
        /// C1's table is always requested first, right after the map is cleared. The ContainsKey
        /// checks then stop indexes that share a table from fetching it again, so in Reserval mode
        /// two lists are loaded. It always returns true, even when the proxy returns null lists.
        /// </summary>
        private bool PreperCurveList(IChartProxy proxy, string wellCode, Dictionary<string, ICurveList> intputCurveMap)
        {
            // Clearing first ensures lists from the previous well are never reused.
            intputCurveMap.Clear();
            ICurveList list1 = proxy.GetCurveList(wellCode, C1.TableName);
            intputCurveMap.Add(C1.TableName, list1);
            if (!intputCurveMap.ContainsKey(C2.TableName))
                intputCurveMap.Add(C2.TableName, proxy.GetCurveList(wellCode, C2.TableName));
            if (!intputCurveMap.ContainsKey(C3.TableName))
                intputCurveMap.Add(C3.TableName, proxy.GetCurveList(wellCode, C3.TableName));
            if (!intputCurveMap.ContainsKey(IC4.TableName))
                intputCurveMap.Add(IC4.TableName, proxy.GetCurveList(wellCode, IC4.TableName));
            if (!intputCurveMap.ContainsKey(NC4.TableName))
                intputCurveMap.Add(NC4.TableName, proxy.GetCurveList(wellCode, NC4.TableName));
            if (!intputCurveMap.ContainsKey(IC5.TableName))
                intputCurveMap.Add(IC5.TableName, proxy.GetCurveList(wellCode, IC5.TableName));
            if (!intputCurveMap.ContainsKey(NC5.TableName))
                intputCurveMap.Add(NC5.TableName, proxy.GetCurveList(wellCode, NC5.TableName));

            // NC6 through C7H14 are loaded even outside Flair mode, although only Flair mode reads
            // them.
            if (!intputCurveMap.ContainsKey(NC6.TableName))
                intputCurveMap.Add(NC6.TableName, proxy.GetCurveList(wellCode, NC6.TableName));
            if (!intputCurveMap.ContainsKey(NC7.TableName))
                intputCurveMap.Add(NC7.TableName, proxy.GetCurveList(wellCode, NC7.TableName));
            if (!intputCurveMap.ContainsKey(NC8.TableName))
                intputCurveMap.Add(NC8.TableName, proxy.GetCurveList(wellCode, NC8.TableName));
            if (!intputCurveMap.ContainsKey(C6H6.TableName))
                intputCurveMap.Add(C6H6.TableName, proxy.GetCurveList(wellCode, C6H6.TableName));
            if (!intputCurveMap.ContainsKey(C7H8.TableName))
                intputCurveMap.Add(C7H8.TableName, proxy.GetCurveList(wellCode, C7H8.TableName));
            if (!intputCurveMap.ContainsKey(C7H14.TableName))
                intputCurveMap.Add(C7H14.TableName, proxy.GetCurveList(wellCode, C7H14.TableName));
            return true;
        }

        /// <summary>
        /// Gives the ratio series its blue polyline view and rebuilds the four band series as fresh
        /// grey views. They are re-added to the chart's master page. The band series keep their
        /// data; only their views and registration are replaced.
        /// </summary>
        private bool InitSeries(BaseChart chart)
        {
            ElemViewPolyline elemView = new ElemViewPolyline();
            elemView.PenColor = Color.FromArgb(79, 129, 189);
            elemView.CanFocus = false;
            elemView.CanDrag = false;
            m_dispSeries.View = elemView;

            // All master page shapes are removed first, so calling this twice does not register
            // the band lines twice.
            chart.ClearAllMasterPageShape();

            m_gasUpSeries.View = CreateDefPixarLineView();
            m_gasUpSeries.Name = PIXAR_GAS_UP_LINE_NAME;
            chart.AddMasterPageShape(m_gasUpSeries, true);

            m_gasDownSeries.View = CreateDefPixarLineView();
            m_gasDownSeries.Name = PIXAR_GAS_DOWN_LINE_NAME;
            chart.AddMasterPageShape(m_gasDownSeries, true);

            m_oilUpSeries.View = CreateDefPixarLineView();
            m_oilUpSeries.Name = PIXAR_OIL_UP_LINE_NAME;
            chart.AddMasterPageShape(m_oilUpSeries, true);

            m_oilDownSeries.View = CreateDefPixarLineView();
            m_oilDownSeries.Name = PIXAR_OIL_DOWN_LINE_NAME;
            chart.AddMasterPageShape(m_oilDownSeries, true);
            return true;
        }

        /// <summary>
        /// Fills the oil band and then the gas band from the given parameters using the current
        /// mode. The chart and refresh arguments are not read, and it always returns true.
        /// </summary>
        private bool FillPixarLineData(PixarAnalyParam applayParam, BaseChart pixarChart, bool isRefreshChart = false)
        {
            FillPixarLine(m_oilDownSeries, m_oilUpSeries, LayerType.Oil, applayParam, PixarParamsType);
            FillPixarLine(m_gasDownSeries, m_gasUpSeries, LayerType.Gas, applayParam, PixarParamsType);
            return true;
        }

        /// <summary>
        /// Returns the first child of the config file's root element whose name equals configParam.
        /// The file is looked for under Config/ExperLibraryModule/OGWBackUp in the application base
        /// directory. It returns null when the file is missing, cannot be loaded, or has no such
        /// child.
        /// </summary>
        private XmlNode LoadBackParamPixar(string configName, string configParam)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the XML loader does not fetch external resources named in the
            // file.
            doc.XmlResolver = null;
            // Path.DirectorySeparatorChar keeps the separators correct on the running platform;
            // the base directory string supplies its own trailing separator.
            string m_diffDrillCfgPath = AppDomain.CurrentDomain.BaseDirectory + @"Config" + Path.DirectorySeparatorChar +
                @"ExperLibraryModule" + Path.DirectorySeparatorChar + @"OGWBackUp" + Path.DirectorySeparatorChar + configName;
            if (!File.Exists(m_diffDrillCfgPath)) return null;

            XmlElement rootNode = null;
            // Any load or parse error is swallowed; rootNode stays null and the method returns
            // null.
            try
            {
                doc.Load(m_diffDrillCfgPath);
                rootNode = doc.DocumentElement;
            }
            catch
            {
            }
            if (rootNode == null) return null;
            // Only direct children of the root are searched, and the first match wins if several
            // share the name.
            foreach (XmlNode node1 in rootNode.ChildNodes)
            {
                if (node1.Name.Equals(configParam))
                    return node1;
            }
            return null;
        }
    }
}
