/*
 * Configures an X/Y chart unit on top of BaseUnit. It keeps lists of curve indexes for the X, Y
 * and Z axes and fills axis ranges, log flags and rounding from log templates fetched through
 * m_dataProxy. It sets titles, ticks and ranges on the diagram's main axes, with index 0 for X and
 * 1 for Y, and maps Z values through an AdpAssZVal adapter. AutoXYRange() walks every main and sub
 * axis and picks a range source from each axis's setMode. The template-matching path goes from
 * series, to the data set found by DataID, to its first value's X or Y index name, and then to
 * GetLogTemplate. OnSaveTemplate, OnApplyTemplate, OnSaveBaseProp and OnApplyBaseProp round-trip
 * the adapter chain, the three index lists, the axis flags and ZIdxDSMode through XML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Xml;

using DotNetUtilites.MsgBox;
using BELNEZA.DataInterface.DataModel;

using BELNEZAChart;
using BELNEZAChart.Title;
using BELNEZAChart.Diagram;
using BELNEZAChart.Axis;
using BELNEZAChart.Series;
using BELNEZAChart.Legend;
using BELNEZAChart.Serialize;

using TeldaRex.Class;
using TeldaRex.Proxy;
using TeldaRex.Method;
using TeldaRex.Method.Interface;
using TeldaRex.Method.Adapter;

namespace TeldaRex.Unit.XYUnit
{
    // ================================================================
    // 基础配置函数 ->
    //   AutoXYRange : 根据模板自动配置坐标范围
    //   SetAxis...  : 强制坐标范围，强制标尺标识，强制标线标注等
    //   AssZAxisVal : 将数据集的数据映射到Z值维度上
    // ================================================================
    public class XYUnit : BaseUnit
    {
        /// <summary>
        /// Saved as is_main on the X list and inverted on the Y list, but OnApplyTemplate reads it
        /// back only from the X list; OnApplyEmptyTemplate resets it to true.
        /// </summary>
        public bool IsXMainAxis = true;
        /// <summary>
        /// IsXAutoRange and IsYAutoRange only take effect through AutoXYRange(bool, bool), where
        /// both the argument and the field must be true.
        /// </summary>
        public bool IsXAutoRange = false;
        public bool IsYAutoRange = false;
        /// <summary>
        /// OnApplyTemplate refills these lists from the template and OnApplyEmptyTemplate clears
        /// them; RotatedXYDataIndex swaps the contents of the X and Y lists.
        /// </summary>
        public List<BELNEZACurveIndex> XAxisIndexList = new List<BELNEZACurveIndex>();
        public List<BELNEZACurveIndex> YAxisIndexList = new List<BELNEZACurveIndex>();
        /// <summary>
        /// AssZAxisVal only looks at the first entry, and only when ZIdxDSMode is Other.
        /// </summary>
        public List<BELNEZACurveIndex> ZAxisIndexList = new List<BELNEZACurveIndex>();
        /// <summary>
        /// None makes AssZAxisVal do nothing; the value is saved by enum name as the ZIdxDSMode
        /// attribute in OnSaveBaseProp.
        /// </summary>
        public AssZIdxMode ZIdxDSMode = AssZIdxMode.None;   // 索引或分量

        public XYUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox, BELNEZAChart.ChartType chartType = BELNEZAChart.ChartType.Composite_X_Y_Area)
            : base(dataProxy, msgBox, chartType)
        {
            // Assigned after the base constructor has run, so this unit reports itself as XY
            // whatever chart type is passed.
            m_unitType = UnitType.XY;
        }

        //   以下为非重绘配置函数
        //  - autoAxisRange : 视域自动匹配
        //  - autoXYRange : 全局坐标范围自动匹配
        //  - AssZAxisVal : Z参数自动匹配
        //  - SetAxis... : 用于设置坐标属性 (相关计算还需要调用 AutoXYRange 之类函数)(界面绘制前完成)
        //  - CleanAxisTick 用于清空坐标轴的标记

        public virtual bool AutoAxisByMatchTemplate(bool isXAxis, int axisIndex, BaseAxis axis)
        {
            // Both branches use the attached source data, so the result depends on which series
            // are bound to axisIndex and what data sets they reference.
            if (isXAxis)
                return AutoAxisByTemplateX(axisIndex, axis, m_attachSourceData);
            else
                return AutoAxisByTemplateY(axisIndex, axis, m_attachSourceData);
        }

        /// <summary>
        /// Returns false when the proxy has no log template under the axis's templateName, leaving
        /// the range as it was.
        /// </summary>
        public virtual bool AutoAxisRange(BaseAxis axis)
        {
            // UI界面上的模板和坐标的关系可能不会完全绑定，所以再次尝试从视图属性中进行搜索
            return AutoAxisRange(axis, axis.templateName);
        }

        protected virtual bool AutoXYRange(bool isAutoXRange, bool isAutoYRange)
        {
            // Passes true to the chart's whole-range methods; this overload always returns true,
            // even when neither axis is touched.
            if (isAutoXRange && IsXAutoRange) m_chart.AutoWholeRangeX(true);
            if (isAutoYRange && IsYAutoRange) m_chart.AutoWholeRangeY(true);
            return true;
        }

        protected virtual bool AutoXYRange()
        {
            // Returns false only when the diagram is not a BaseDiagram; otherwise it always ends
            // with true, whatever each axis produced.
            BaseDiagram dia = m_chart.GetDiagram() as BaseDiagram;
            if (dia == null) return false;

            // The main axis is keyed -1 and sub axes 0..n-1, and these keys are passed on as axis
            // indexes and compared with series.View.XAxisIndex. For example, a series with
            // XAxisIndex 1 is matched against the second sub axis.
            Dictionary<int, BaseAxis> xAxilList = new Dictionary<int, BaseAxis>();
            xAxilList.Add(-1, dia.GetAxisX(-1));
            List<BaseAxis> subAxisX = dia.GetAllSubAxisX();
            for (int i = 0; i < subAxisX.Count; ++i)
                xAxilList.Add(i, subAxisX[i]);

            Dictionary<int, BaseAxis> yAxilList = new Dictionary<int, BaseAxis>();
            yAxilList.Add(-1, dia.GetAxisY(-1));
            List<BaseAxis> subAxisY = dia.GetAllSubAxisY();
            for (int i = 0; i < subAxisY.Count; ++i)
                yAxilList.Add(i, subAxisY[i]);

            foreach (KeyValuePair<int, BaseAxis> item in xAxilList)
            {
                // Space axes are skipped. AutoAxis uses the chart's whole range, AutoFitTpl
                // matches templates from series data only when source data is attached, and
                // Formula uses the axis's own templateName. Any other mode leaves the axis
                // unchanged.
                if (item.Value.setMode == AxisSetMode.Space) continue;
                else if (item.Value.setMode == AxisSetMode.AutoAxis)
                    m_chart.AutoWholeRangeX(item.Key, false);
                else if (item.Value.setMode == AxisSetMode.AutoFitTpl && m_attachSourceData != null)
                    AutoAxisByTemplateX(item.Key, item.Value, m_attachSourceData);
                else if (item.Value.setMode == AxisSetMode.Formula)
                    AutoAxisRange(item.Value, item.Value.templateName);
            }

            // Same dispatch as for X, using Y axis keys and the Y-side methods.
            foreach (KeyValuePair<int, BaseAxis> item in yAxilList)
            {
                if (item.Value.setMode == AxisSetMode.Space) continue;
                else if (item.Value.setMode == AxisSetMode.AutoAxis)
                    m_chart.AutoWholeRangeY(item.Key, false);
                else if (item.Value.setMode == AxisSetMode.AutoFitTpl && m_attachSourceData != null)
                    AutoAxisByTemplateY(item.Key, item.Value, m_attachSourceData);
                else if (item.Value.setMode == AxisSetMode.Formula)
                    AutoAxisRange(item.Value, item.Value.templateName);
            }

            return true;
        }

        protected virtual bool AutoAxisByTemplateX(int axisIndex, BaseAxis axis, UnitDataSource DS)
        {
            // Tries the series bound to this axis in GetAllSeries order and stops at the first one
            // whose data set's first value has an XIndex with a template. Series with no data set
            // or no values are skipped, and the method returns false when none match.
            List<BaseSeries> seriesList = m_chart.GetAllSeries();
            foreach (BaseSeries series in seriesList)
            {
                if (series.View.XAxisIndex != axisIndex) continue;
                BasDatSet bdata = DS.AskByID(series.DataID);
                if (bdata == null || bdata.Values.Count < 1) continue;
                if (AutoAxisRange(axis, bdata.Values[0].XIndex)) return true;
            }
            return false;
        }

        protected virtual bool AutoAxisByTemplateY(int axisIndex, BaseAxis axis, UnitDataSource DS)
        {
            List<BaseSeries> seriesList = m_chart.GetAllSeries();
            foreach (BaseSeries series in seriesList)
            {
                // Mirror of the X version, comparing YAxisIndex and using the first value's
                // YIndex.
                if (series.View.YAxisIndex != axisIndex) continue;
                BasDatSet bdata = DS.AskByID(series.DataID);
                if (bdata == null || bdata.Values.Count < 1) continue;
                if (AutoAxisRange(axis, bdata.Values[0].YIndex)) return true;
            }
            return false;
        }

        /// <summary>
        /// The title is built from every entry's NameAlias, but range, log flag and rounding come
        /// only from the first entry whose Name has a template. It returns true for any non-empty
        /// list, even if no template matched; in that case only the title changes.
        /// </summary>
        protected virtual bool AutoAxisRange(BaseAxis axis, List<BELNEZACurveIndex> axisIndexList)
        {
            if (axisIndexList.Count < 1) return false;
            bool assignedAxis = false, isLog = false;
            uint roundDegree = 2;
            double MinVal = 0, MaxVal = 100;

            StringBuilder sb = new StringBuilder();
            foreach (BELNEZACurveIndex item in axisIndexList)
            {
                // Each alias is preceded by a backslash, so aliases "A" and "B" give "\A\B"; the
                // leading separator is cut off when the title is assigned.
                sb.Append("\\"); sb.Append(item.NameAlias);
                // Once an axis has been assigned, the loop only keeps collecting aliases.
                if (assignedAxis) continue;
                if (!m_dataProxy.GetLogTemplate(item.Name, out MinVal, out MaxVal, out isLog, out roundDegree))
                    continue;
                // Visual and whole ranges are set to the same bounds, so the view starts out
                // showing the full template range.
                axis.visualRange.minValue = axis.wholeRange.minValue = MinVal;
                axis.visualRange.maxValue = axis.wholeRange.maxValue = MaxVal;

                axis.isLogAxis = isLog;
                axis.roundDegree = (int)roundDegree;
                assignedAxis = true;
            }

            // Starting at index 1 drops the leading backslash; the earlier Count check guarantees
            // the builder holds at least one separator.
            axis.title = sb.ToString(1, sb.Length - 1);
            return true;
        }

        protected virtual bool AutoAxisRange(BaseAxis axis, BELNEZACurveIndex axisIndex)
        {
            // Looks the template up by Name, not NameAlias, and returns false for a null index.
            if (axisIndex == null) return false;
            return AutoAxisRange(axis, axisIndex.Name);
        }

        protected virtual bool AutoAxisRange(BaseAxis axis, string templateName)
        {
            uint roundDegree = 2;
            double MinVal = 0, MaxVal = 100;
            // isLogAxis is passed directly as an out argument, so it is overwritten even when the
            // lookup returns false; the range, rounding and title change only on success.
            if (!m_dataProxy.GetLogTemplate(templateName, out MinVal, out MaxVal, out axis.isLogAxis, out roundDegree))
                return false;
            axis.visualRange.minValue = axis.wholeRange.minValue = MinVal;
            axis.visualRange.maxValue = axis.wholeRange.maxValue = MaxVal;
            axis.roundDegree = (int)roundDegree;
            // Unlike the list overload, the title here is the template name itself.
            axis.title = templateName;
            return true;
        }

        protected virtual bool SetXYAxisName(string xAxisName, string yAxisName)
        {
            // Checks for a DiagramXY and that slot 0 is an AxisX and slot 1 an AxisY; if any check
            // fails, neither title is changed.
            if (m_chart == null) return false;
            DiagramXY dia = m_chart.GetDiagram() as DiagramXY;
            if (dia == null) return false;
            AxisX axisX = dia.GetMainAxisByIndex(0) as AxisX;
            AxisY axisY = dia.GetMainAxisByIndex(1) as AxisY;
            if (axisX == null || axisY == null) return false;
            axisX.title = xAxisName;
            axisY.title = yAxisName;
            return true;
        }

        protected virtual bool SetXYAxisNameUnit(bool isSetXAxis, string axisName, string unit)
        {
            if (m_chart == null) return false;
            DiagramXY dia = m_chart.GetDiagram() as DiagramXY;
            if (dia == null) return false;
            BaseAxis axis = null;
            // Slot 0 is the X main axis and slot 1 the Y main axis, the same convention as the
            // rest of this class.
            if (isSetXAxis) axis = dia.GetMainAxisByIndex(0);
            else axis = dia.GetMainAxisByIndex(1);
            if (axis == null) return false;
            axis.title = axisName;
            axis.unit = unit;
            return true;
        }

        protected virtual bool SetXAxisIsValue()
        {
            if (m_chart == null) return false;
            DiagramXY dia = m_chart.GetDiagram() as DiagramXY;
            if (dia == null) return false;
            BaseAxis axisX = dia.GetMainAxisByIndex(0);
            // Removing custom ticks makes the axis show plain numeric values; the result of
            // ClearCustomTicks is returned as is.
            return axisX.ClearCustomTicks();
        }

        protected virtual bool SetYAxisIsValue()
        {
            if (m_chart == null) return false;
            DiagramXY dia = m_chart.GetDiagram() as DiagramXY;
            if (dia == null) return false;
            BaseAxis axisY = dia.GetMainAxisByIndex(1);
            // Same as SetXAxisIsValue, applied to the Y main axis in slot 1.
            return axisY.ClearCustomTicks();
        }

        protected virtual bool SetAxisTickVal(bool isXAxis, double rangeStartIndex, double rangeEndIndex,
            int tickStartIndex, int tickInterval, List<string> tickNameList)
        {
            if (m_chart == null) return false;
            DiagramXY dia = m_chart.GetDiagram() as DiagramXY;
            if (dia == null) return false;
            BaseAxis axis = null;
            if (isXAxis)
            {
                axis = dia.GetMainAxisByIndex(0);
                // The diagram range is set before the axis null check, so it changes even if the
                // method then returns false.
                dia.SetAxisXRange(new AxisRange(rangeStartIndex, rangeEndIndex));
            }
            else
            {
                axis = dia.GetMainAxisByIndex(1);
                dia.SetAxisYRange(new AxisRange(rangeStartIndex, rangeEndIndex));
            }
            if (axis == null) return false;

            // Tick positions are tickStartIndex + i * tickInterval, boxed as int. With start 2,
            // interval 5 and names a, b, c the ticks are at 2, 7 and 12.
            List<KeyValuePair<object, string>> customTicks = new List<KeyValuePair<object, string>>();
            for (int i = 0; i < tickNameList.Count; ++i)
                customTicks.Add(new KeyValuePair<object, string>(tickStartIndex + i * tickInterval, tickNameList[i]));
            axis.SetCustomTicks(customTicks);
            // The major step is set to the same interval so grid steps line up with the custom
            // ticks.
            axis.majorStep = tickInterval;

            return true;
        }

        /// <summary>
        /// Keeps every custom tick position and replaces its label with an empty string, on both
        /// main axes, in the list returned by GetCustomTicks.
        /// </summary>
        protected virtual bool CleanAxisTick()
        {
            if (m_chart == null) return false;
            DiagramXY dia = m_chart.GetDiagram() as DiagramXY;
            if (dia == null) return false;

            BaseAxis axisX = dia.GetMainAxisByIndex(0);
            if (axisX.IsCustomTick)
            {
                List<KeyValuePair<object, string>> tickListX = axisX.GetCustomTicks();
                for (int i = 0; i < tickListX.Count; ++i)
                    tickListX[i] = new KeyValuePair<object, string>(tickListX[i].Key, "");
            }

            BaseAxis axisY = dia.GetMainAxisByIndex(1);
            if (axisY.IsCustomTick)
            {
                List<KeyValuePair<object, string>> tickListY = axisY.GetCustomTicks();
                for (int i = 0; i < tickListY.Count; ++i)
                    tickListY[i] = new KeyValuePair<object, string>(tickListY[i].Key, "");
            }

            return true;
        }

        protected virtual bool SetXMainAxisRange(double XMinVal, double XMaxVal, float interval)
        {
            if (m_chart == null) return false;
            DiagramXY dia = m_chart.GetDiagram() as DiagramXY;
            if (dia == null) return false;

            // The range is applied before the axis type check, so it is set even when the method
            // returns false.
            dia.SetAxisXRange(new AxisRange(XMinVal, XMaxVal));
            AxisX axisX = dia.GetMainAxisByIndex(0) as AxisX;
            if (axisX == null) return false;
            axisX.majorStep = interval;
            return true;
        }

        protected virtual bool SetYMainAxisRange(double YMinVal, double YMaxVal, float interval)
        {
            if (m_chart == null) return false;
            DiagramXY dia = m_chart.GetDiagram() as DiagramXY;
            if (dia == null) return false;

            // Same order as the X version: range first, then majorStep only if slot 1 is an AxisY.
            dia.SetAxisYRange(new AxisRange(YMinVal, YMaxVal));
            AxisY axisY = dia.GetMainAxisByIndex(1) as AxisY;
            if (axisY == null) return false;
            axisY.majorStep = interval;
            return true;
        }

        protected virtual bool AssZAxisVal(UnitDataSource DS)
        {
            // 此处可以不设置索引 - 此时只读取本序列第一个维度数据
            if (ZIdxDSMode == AssZIdxMode.None) return true;
            // Only the Other mode with at least one Z index passes that index. Every other mode,
            // and Other with an empty list, passes null together with the mode.
            AdpAssZVal adp = null;
            if (ZIdxDSMode == AssZIdxMode.Other && ZAxisIndexList.Count > 0) 
                adp = new AdpAssZVal(ZAxisIndexList[0], ZIdxDSMode);
            else  // 默认用此方式读取第一个分量
                adp = new AdpAssZVal(null, ZIdxDSMode);
            // 绑定到某个数据源上
            return adp.Execute(m_dataProxy, DS);
        }

        protected virtual bool RotatedXYAxis()
        {
            DiagramXY dia = m_chart.GetDiagram() as DiagramXY;
            if (dia == null) return false;
            AxisX axisX = dia.GetMainAxisByIndex(0) as AxisX;
            AxisY axisY = dia.GetMainAxisByIndex(1) as AxisY;
            if (axisX == null || axisY == null) return false;

            // A temporary AxisX holds the X settings while X takes Y's, so Y can then take the
            // original X settings; without it the X settings would be lost.
            AxisX axis = new AxisX();
            axis.Copy(axisX);
            axisX.Copy(axisY);
            axisY.Copy(axis);

            return true;
        }

        protected virtual bool RotatedXYDataIndex()
        {
            // The contents are swapped through a temporary list while the same X and Y list
            // objects are kept, so anything holding these lists sees the swap.
            List<BELNEZACurveIndex> tmp_dsi_list = new List<BELNEZACurveIndex>();
            tmp_dsi_list.AddRange(YAxisIndexList);
            YAxisIndexList.Clear();
            YAxisIndexList.AddRange(XAxisIndexList);
            XAxisIndexList.Clear();
            XAxisIndexList.AddRange(tmp_dsi_list);

            return true;
        }

        /// <summary>
        /// Writes a FilterAdapter element with one serialized Adapter child per adapter, then an
        /// AxisDSIndex element with the X, Y and Z lists as AxisIndex children. The Z list carries
        /// no attributes.
        /// </summary>
        protected override bool OnSaveTemplate(XmlDocument xmlDoc, XmlNode templateNode)
        {
            // 保存选择适配器链
            XmlElement adapterInfo = xmlDoc.CreateElement("FilterAdapter");
            templateNode.AppendChild(adapterInfo);
            foreach (IAdapter adapter in m_adapterList)
            {
                try
                {
                    XmlElement node = xmlDoc.CreateElement("Adapter");
                    node.InnerText = SerializeUtility.ClassToString(adapter);
                    adapterInfo.AppendChild(node);
                }
                catch (Exception ex)
                {
                    // An adapter that fails to serialize is logged and left out, so the saved
                    // chain can be shorter than m_adapterList.
                    System.Diagnostics.Trace.TraceWarning("Adapter {0} could not be saved to template: {1}",
                        adapter == null ? "null" : adapter.GetType().FullName, ex.Message);
                }
            }

            XmlElement axisDSIndexNode = xmlDoc.CreateElement("AxisDSIndex");
            templateNode.AppendChild(axisDSIndexNode);
            XmlElement xNode = xmlDoc.CreateElement("AxisDSXList");
            xNode.SetAttribute("is_main", IsXMainAxis.ToString());
            xNode.SetAttribute("is_auto_range", IsXAutoRange.ToString());
            XmlElement yNode = xmlDoc.CreateElement("AxisDSYList");
            // The Y list's is_main is the inverse of IsXMainAxis; on load it is not read back.
            yNode.SetAttribute("is_main", (!IsXMainAxis).ToString());
            yNode.SetAttribute("is_auto_range", IsYAutoRange.ToString());
            XmlElement zNode = xmlDoc.CreateElement("AxisDSZList");
            axisDSIndexNode.AppendChild(xNode);
            axisDSIndexNode.AppendChild(yNode);
            axisDSIndexNode.AppendChild(zNode);

            foreach (BELNEZACurveIndex dataIndex in XAxisIndexList)
                xNode.AppendChild(dataIndex.CreateNode(xmlDoc, "AxisIndex"));
            foreach (BELNEZACurveIndex dataIndex in YAxisIndexList)
                yNode.AppendChild(dataIndex.CreateNode(xmlDoc, "AxisIndex"));
            foreach (BELNEZACurveIndex dataIndex in ZAxisIndexList)
                zNode.AppendChild(dataIndex.CreateNode(xmlDoc, "AxisIndex"));

            return true;
        }

        protected override bool OnApplyTemplate(XmlNode templateNode)
        {
            // All three lists are cleared first, so a template without an AxisDSIndex element
            // leaves them empty.
            XAxisIndexList.Clear();
            YAxisIndexList.Clear();
            ZAxisIndexList.Clear();

            foreach (XmlNode item in templateNode.ChildNodes)
            {
                if (item.Name.Equals("FilterAdapter"))
                {
                    // Only filter-type adapters are removed before the restored ones are appended;
                    // other adapter types stay in the list.
                    ClearAdapterList(AdapterType.Filter);
                    foreach (XmlNode node in item.ChildNodes)
                    {
                        if (node.Name.Equals("Adapter"))
                        {
                            try
                            {
                                IAdapter adapter = SerializeUtility.StringToClass(node.InnerText) as IAdapter;
                                // Text that deserializes to something other than an IAdapter is
                                // skipped without a warning.
                                if (adapter == null) continue;
                                m_adapterList.Add(adapter);
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Trace.TraceWarning("Adapter could not be restored from template: {0}", ex.Message);
                            }
                        }
                    }
                }
                else if (item.Name.Equals("AxisDSIndex"))
                {
                    foreach (XmlNode axisNode in item.ChildNodes)
                    {
                        if (axisNode.Name.Equals("AxisDSXList"))
                        {
                            // bool.TryParse sets the field to false when the attribute text is not
                            // a valid boolean.
                            bool.TryParse(axisNode.Attributes["is_main"].Value.ToString(), out IsXMainAxis);
                            bool.TryParse(axisNode.Attributes["is_auto_range"].Value.ToString(), out IsXAutoRange);
                            foreach (XmlNode n in axisNode.ChildNodes)
                            {
                                if (!n.Name.Equals("AxisIndex")) continue;
                                BELNEZACurveIndex dataIndex = new BELNEZACurveIndex();
                                dataIndex.InitByNode(n);
                                XAxisIndexList.Add(dataIndex);
                            }
                        }
                        else if (axisNode.Name.Equals("AxisDSYList"))
                        {
                            // Only the auto-range flag is read for Y; the main-axis choice comes
                            // from the X list alone.
                            bool.TryParse(axisNode.Attributes["is_auto_range"].Value.ToString(), out IsYAutoRange);
                            foreach (XmlNode n in axisNode.ChildNodes)
                            {
                                if (!n.Name.Equals("AxisIndex")) continue;
                                BELNEZACurveIndex dataIndex = new BELNEZACurveIndex();
                                dataIndex.InitByNode(n);
                                YAxisIndexList.Add(dataIndex);
                            }
                        }
                        else if (axisNode.Name.Equals("AxisDSZList"))
                        {
                            // The Z list has no flags, only AxisIndex children.
                            foreach (XmlNode n in axisNode.ChildNodes)
                            {
                                if (!n.Name.Equals("AxisIndex")) continue;
                                BELNEZACurveIndex dataIndex = new BELNEZACurveIndex();
                                dataIndex.InitByNode(n);
                                ZAxisIndexList.Add(dataIndex);
                            }
                        }
                    }
                }
            }
            return true;
        }

        protected override bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            base.OnSaveBaseProp(xmlDoc, templateNode);

            // Stored by enum name, which OnApplyBaseProp parses back.
            templateNode.SetAttribute("ZIdxDSMode", ZIdxDSMode.ToString());

            return true;
        }

        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            base.OnApplyBaseProp(templateNode);

            // If parsing fails, ZIdxDSMode becomes the enum's default value rather than keeping
            // its previous value.
            Enum.TryParse(templateNode.Attributes["ZIdxDSMode"].Value.ToString(), out ZIdxDSMode);

            return true;
        }

        /// <summary>
        /// Resets the index lists, the main-axis flag, the title and the main axis ranges to 0–100.
        /// It leaves the auto-range flags and ZIdxDSMode as they are.
        /// </summary>
        protected override bool OnApplyEmptyTemplate()
        {
            IsXMainAxis = true;
            XAxisIndexList.Clear();
            YAxisIndexList.Clear();
            ZAxisIndexList.Clear();

            m_chart.isShowSelRect = false;
            BaseTitle2D titleC = m_chart.GetTitle() as BaseTitle2D;
            titleC.title = "";
            titleC.padding = new Rectangle(0, 0, 0, 0);
            DiagramXY dia = m_chart.GetDiagram() as DiagramXY;
            // Returns false if the diagram or axes have the wrong type, but by then the lists and
            // the title have already been reset.
            if (dia == null) return false;
            AxisX axisX = dia.GetMainAxisByIndex(0) as AxisX;
            AxisY axisY = dia.GetMainAxisByIndex(1) as AxisY;
            if (axisX == null || axisY == null) return false;
            dia.SetAxisXRange(new AxisRange(0, 100));
            dia.SetAxisYRange(new AxisRange(0, 100));
            return true;
        }
    }
}
