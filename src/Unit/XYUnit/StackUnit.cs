/*
 * Builds and manages a stacked-bar chart unit on top of TrendUnit. OnRefreshData clears the chart,
 * checks the axis bindings, sorts the layers by well and depth, and wraps them in a
 * UnitDataSource. It then runs a chain of adapters: index assignment, the configured adapters,
 * optional per-well regrouping, optional percent normalisation, and category division. Finally it
 * turns the result into series whose views come from CreateSeriesView. CreateSeriesView caches
 * views by series name in nameViewMap, and the template save and apply methods persist that cache
 * with IsDispCaption so styling survives later refreshes. Rotated swaps which axis carries values
 * and refreshes, while CustomSort reorders categories through a dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DotNetBaseUI;
using DotNetUtilites.MsgBox;
using BELNEZAChart;
using BELNEZAChart.Axis;
using BELNEZAChart.Diagram;
using BELNEZAChart.Series;
using BELNEZAChart.Serialize;

using TeldaRex.Class;
using TeldaRex.Form;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Method;
using TeldaRex.Method.Interface;
using TeldaRex.Method.Adapter;


namespace TeldaRex.Unit.XYUnit
{
    /// <summary>
    /// 堆叠图单元类
    /// </summary>
    public class StackUnit : TrendUnit
    {
        #region Field ....
        /// <summary>
        /// 曲线单元数据分析器
        /// </summary>
        public AdpTranXYRepUni AdpTranXYReper = null;

        /// <summary>
        /// 根据曲线数与提取个数提取的点索引列表
        /// </summary>
        public List<int> PntIdxList = new List<int>();

        /// <summary>
        /// 柱状图条目显示属性
        /// </summary>
        public bool IsDispCaption = true;

        /// <summary>
        /// 条目名称与显示对象映射集合
        /// </summary>
        protected Dictionary<string, BaseElemView> nameViewMap = new Dictionary<string, BaseElemView>();

        /// <summary>
        /// 堆积种类名称列表
        /// </summary>
        private List<string> m_valNameList = null;

        #endregion Field .



        #region CreateFun ....
        /// <summary>
        /// 构造函数
        /// </summary>
        public StackUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox)
        {
            // IsXAxisValue true means CreateSeriesView draws vertical bars and CustomSort treats Y
            // as the category axis; OnApplyEmptyTemplate resets it to false.
            m_unitType = UnitType.StackBar;
            m_isDrawSelBorder = true;
            IsXAxisValue = true;
        }

        #endregion CreateFun .



        #region PublicFun ....


        /// <summary>
        /// Flips the value axis and keeps every AdpTranXYRepUni adapter in step: IsRepXAxis takes
        /// the new flag and IsRepYAxis its opposite. It then swaps the axes and returns the refresh
        /// result.
        /// </summary>
        public bool Rotated()
        {
            IsXAxisValue = !IsXAxisValue;

            foreach (var adapter in this.m_adapterList)
            {
                if (adapter is AdpTranXYRepUni)
                {
                    var anAdp = adapter as AdpTranXYRepUni;
                    anAdp.IsRepXAxis = IsXAxisValue;
                    anAdp.IsRepYAxis = !IsXAxisValue;
                }
            }
            RotatedXYAxis();
            return RefreshData();
        }


        /// <summary>
        /// Reads the category axis ticks, lets the user reorder them in BarSortForm, then moves
        /// every series point and tick label to the chosen positions. Returns false if the diagram
        /// or either main axis is missing, or if the dialog is not confirmed with OK.
        /// </summary>
        public bool CustomSort()
        {
            DiagramXY xydiag = m_chart.GetDiagram() as DiagramXY;
            if (xydiag == null)
                return false;

            AxisX axisX = xydiag.GetMainAxisByIndex(0) as AxisX;
            AxisY axisY = xydiag.GetMainAxisByIndex(1) as AxisY;
            if (axisX == null || axisY == null)
            {
                return false;
            }

            List<string> orderNameList = new List<string>();
            List<KeyValuePair<int, string>> indexToName = new List<KeyValuePair<int, string>>();
            List<KeyValuePair<object, string>> customTicks = null;
            BaseAxis baseAxis = null;
            // The category axis is the one that does not carry values, so Y when IsXAxisValue is
            // true and X otherwise.
            if (IsXAxisValue)
                baseAxis = axisY;
            else
                baseAxis = axisX;

            customTicks = baseAxis.GetCustomTicks();


            string tempVal = "";
            for (int i = 0; i < customTicks.Count; i++)
            {
                // Turns multi-line tick labels into one line for the dialog; a label built by
                // GetGroupByWellList such as "W1\r\n1200" becomes "W1：1200".
                tempVal = Regex.Replace(customTicks[i].Value, "\\r", "：");
                tempVal = Regex.Replace(tempVal, "\\n", "");
                // Tick keys are converted with Convert.ToInt32, so a fractional tick position is
                // rounded to the nearest integer.
                indexToName.Add(new KeyValuePair<int, string>(Convert.ToInt32(customTicks[i].Key), tempVal));
            }

            // Sorts by descending key, so ticks at 0, 1 and 2 are listed to the dialog as 2, 1, 0.
            Comparison<KeyValuePair<int, string>> comp = new Comparison<KeyValuePair<int, string>>((a, b) =>
            {
                if (a.Key < b.Key)
                    return 1;
                else if (a.Key == b.Key)
                    return 0;
                return -1;
            });
            indexToName.Sort(comp);

            orderNameList = new List<string>();
            for (int i = 0; i < indexToName.Count; i++)
            {
                orderNameList.Add(indexToName[i].Value);
            }
            BarSortForm barSortForm = new BarSortForm(orderNameList, 0);

            DialogResult result = barSortForm.ShowDialog();
            // The form is disposed right after closing; BarOrderList is still read from it below.
            barSortForm.Dispose();
            if (result != DialogResult.OK)
                return false;

            // The i-th point of every series gets category coordinate BarOrderList[i].
            // BarOrderList must have at least as many entries as each series has points, or
            // indexing throws.
            List<BaseSeries> allSeries = m_chart.GetAllSeries();
            foreach (var sery in allSeries)
            {
                if (IsXAxisValue)
                {
                    for (int i = 0; i < sery.Data.Count; i++)
                        sery.Data[i].y = barSortForm.BarOrderList[i];
                }
                else
                {
                    for (int i = 0; i < sery.Data.Count; i++)
                        sery.Data[i].x = barSortForm.BarOrderList[i];
                }
            }


            // The i-th tick keeps its original label, line breaks included, and moves to position
            // BarOrderList[i].
            List<KeyValuePair<object, string>> tmpCustomTicks = new List<KeyValuePair<object, string>>();
            for (int i = 0; i < customTicks.Count; i++)
                tmpCustomTicks.Add(new KeyValuePair<object, string>(barSortForm.BarOrderList[i], customTicks[i].Value));
            baseAxis.SetCustomTicks(tmpCustomTicks);

            return m_chart.RefreshChartData();
        }


        /// <summary>
        /// 设置显示条目名字
        /// </summary>
        public bool SetCaptionVisible(bool visible)
        {
            // Stores the flag, pushes it to the existing views, and redraws the chart; newly
            // created views pick up the flag in CreateSeriesView.
            IsDispCaption = visible;
            RefreshCaptionVisible();
            return m_chart.RefreshChartData();
        }

        /// <summary>
        /// 获取显示条目名字属性
        /// </summary>
        public bool GetCaptionVisible()
        {
            return IsDispCaption;
        }

        /// <summary>
        /// 刷新显示柱条目名字
        /// </summary>
        public bool RefreshCaptionVisible()
        {
            // Only ElemViewStackBar views are updated; series with other view types are skipped,
            // and the method always returns true.
            List<BaseSeries> allSeries = m_chart.GetAllSeries();
            foreach (var series in allSeries)
            {
                ElemViewStackBar ellipView = series.View as ElemViewStackBar;
                if (ellipView == null)
                    continue;
                ellipView.isDispCaption = IsDispCaption;
            }
            return true;
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        protected override bool OnSaveTemplate(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode templateNode)
        {
            // The base result is ignored. One ViewMap element holds IsDispCaption plus one
            // ViewInfo child per cached view, with each view serialised to text by
            // SerializeUtility.ClassToString.
            base.OnSaveTemplate(xmlDoc, templateNode);

            //保存模板视图集合信息
            System.Xml.XmlElement tmplViewMapEle = xmlDoc.CreateElement("ViewMap");
            tmplViewMapEle.SetAttribute("IsDispCaption", IsDispCaption.ToString());
            templateNode.AppendChild(tmplViewMapEle);
            foreach (var nameView in nameViewMap)
            {
                System.Xml.XmlElement tmplStandGroupNode = xmlDoc.CreateElement("ViewInfo");
                tmplStandGroupNode.SetAttribute("name", nameView.Key);
                tmplStandGroupNode.InnerText = SerializeUtility.ClassToString(nameView.Value);
                tmplViewMapEle.AppendChild(tmplStandGroupNode);
            }

            return true;
        }

        /// <summary>
        /// 应用模板
        /// </summary>
        protected override bool OnApplyTemplate(System.Xml.XmlNode templateNode)
        {
            base.OnApplyTemplate(templateNode);
            // The cache is cleared first so views from a previous template are not mixed with the
            // new ones; restored views are reused by name on the next refresh.
            nameViewMap.Clear();

            //应用模板视图集合
            foreach (System.Xml.XmlNode anTmplNode in templateNode.ChildNodes)
            {
                if (!anTmplNode.Name.Equals("ViewMap"))
                    continue;

                try
                {
                    // If the attribute is missing, the exception is swallowed and the flag keeps
                    // its current value; if the text does not parse, TryParse sets it to false.
                    Boolean.TryParse(anTmplNode.Attributes["IsDispCaption"].Value.ToString(), out IsDispCaption);
                }
                catch
                {
                }

                foreach (System.Xml.XmlNode tmplViewNode in anTmplNode.ChildNodes)
                {
                    if (!tmplViewNode.Name.Equals("ViewInfo"))
                        continue;
                    var name = tmplViewNode.Attributes["name"].Value.ToString();
                    // When names repeat, the first ViewInfo wins.
                    if (nameViewMap.ContainsKey(name))
                        continue;
                    // Entries that do not deserialise to an ElemViewStackBar are dropped.
                    ElemViewStackBar tmpView = SerializeUtility.StringToClass(tmplViewNode.InnerText) as ElemViewStackBar;
                    if (tmpView == null)
                        continue;
                    nameViewMap.Add(name, tmpView);
                }
            }
            return true;
        }
        #endregion PublicFun .



        #region MapFun 建立映射相关操作 ....
        /// <summary>
        /// 执行刷新操作
        /// <para>
        /// 请先指定数据源但尚未生成相应的视图，这些操作将在此函数内部完成！
        /// </para>
        /// <para>请先指定数据源但尚未生成相应的视图，这些操作将在此函数内部完成！</para>
        /// </summary>
        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            // Suffix for point annotations: "%" in full (percent) mode, empty otherwise.
            string postFix = IsFullMode ? "%" : "";

            // 清空图表
            m_chart.ClearAllSeries();
            // The chart is cleared before validation, so a failed check leaves an empty chart
            // showing the auto-hiding message for 3000 ms.
            CleanAxisTick();


            //校验创建数据原
            if (XAxisIndexList.Count < 1 || m_dataProxy == null)
                return PostErrMsgAutoHide("请先给图版的轴绑定数据源!", 3000);
            else if (XAxisIndexList.Count < 2)
                return PostErrMsgAutoHide("轴绑定的数据源需要至少大于1!", 3000);
            else if (dataSource.Count < 1)
                return PostErrMsgAutoHide("请先选择层信息!", 3000);


            // With start 0 and step 1, category j sits at coordinate j; three bound indexes map to
            // 0, 1 and 2.
            int startIndex = 0;
            int IndexDelta = 1;

            // 把传入的数据源封装
            UnitDataSource ds = new UnitDataSource(SortLayer(this.m_dataSource), null, null);

            // 分配值到轴上
            AdpAssIdxVal aadpAssToAxs = new AdpAssIdxVal(XAxisIndexList, m_repValMode, IsXAxisValue, startIndex, IndexDelta);
            // Only a failed index assignment aborts the refresh; the results of the configured
            // adapters are ignored.
            if (!aadpAssToAxs.Execute(m_dataProxy, ds))
                return false;

            // 执行相应的数据适配器
            foreach (IAdapter anAdp in m_adapterList)
                anAdp.Execute(m_dataProxy, ds);

            // Only the first layer's name is checked; for these two names the data is rebuilt as
            // one block per well and depth.
            if (m_dataSource.First().LayerName == "全井" || m_dataSource.First().LayerName == "离散")
            {
                GetGroupByWellList(ds);
            }

            //执行转化为百分比
            AdpTranNormal anTran = new AdpTranNormal(IsXAxisValue, !IsXAxisValue, 100.0);
            if (IsFullMode)
                anTran.Execute(m_dataProxy, ds);

            Dictionary<double, string> axsValueRefNameCode = new Dictionary<double, string>();
            // Maps each category coordinate to its bound index alias, for example {0: alias0, 1:
            // alias1}, with the divider working on the non-value axis.
            for (int i = startIndex, j = 0; j < XAxisIndexList.Count; ++j, i += IndexDelta)
                axsValueRefNameCode.Add(i, XAxisIndexList[j].NameAlias);
            AdpDivAxs adpDivAxs = new AdpDivAxs(axsValueRefNameCode, !IsXAxisValue, startIndex, IndexDelta);
            if (!adpDivAxs.Execute(m_dataProxy, ds))
                return false;

            //创建堆积条目集合
            List<BaseSeries> seriesList = null;
            if (IsFullMode)
            {
                // Full mode appends "（%）" to series names and titles the value axis "百分比" with
                // unit "%"; otherwise the title is "数值" with no unit.
                seriesList = ds.ToSeries(CreateSeriesView, "（%）");
                SetXYAxisNameUnit(IsXAxisValue, "百分比", "%");
            }
            else
            {
                seriesList = ds.ToSeries(CreateSeriesView, "");
                SetXYAxisNameUnit(IsXAxisValue, "数值", "");
            }

            foreach (BaseSeries series in seriesList)
            {
                // Annotations are filled along the value axis.
                if (IsXAxisValue)
                    series.AutoFillAnnotateByX(postFix);
                else
                    series.AutoFillAnnotateByY(postFix);
                // The legend takes a solid brush's colour or a hatch brush's foreground colour;
                // any other brush type leaves the legend brush unchanged.
                if (series.View.ElemBrush is SolidBrush)
                    series.AttachLegend.legendSymbolBrush = new SolidBrush(((SolidBrush)series.View.ElemBrush).Color);
                else if (series.View.ElemBrush is System.Drawing.Drawing2D.HatchBrush)
                    series.AttachLegend.legendSymbolBrush = new SolidBrush(((System.Drawing.Drawing2D.HatchBrush)series.View.ElemBrush).ForegroundColor);
                m_chart.AddSeries(series, false);
            }

            #region 自动适配坐标轴名上下限(计算10个种类前/后补齐)
            // Pads the category range to at least 10 slots. Four names give fixCount 6 and a range
            // of -0.75 to 9.75; twelve names give no padding and a range of -0.75 to 11.75.
            double fixCount = 0.0d;
            m_valNameList = adpDivAxs.GrpNameRefNewAxisVal.Values.ToList();
            if (m_valNameList.Count < 10)
                fixCount = 10 - (m_valNameList.Count);

            if (!IsXAxisValue)
                SetAxisTickVal(true, -0.75, m_valNameList.Count + fixCount - 0.25, startIndex, IndexDelta, m_valNameList);
            else
                SetAxisTickVal(false, -0.75, m_valNameList.Count + fixCount - 0.25, startIndex, IndexDelta, m_valNameList);
            #endregion
            return true;
        }

        /// <summary>
        /// Replaces the data blocks with one block per distinct well code and distinct depth, named
        /// "wellname\r\ndepth". Each block holds at most one value per bound index name, placed at
        /// that name's index i on the category axis. Returns false with the data untouched when
        /// there are no values.
        /// </summary>
        private bool GetGroupByWellList(UnitDataSource dataSouce)
        {
            List<DataValue> allDatas = new List<DataValue>();
            foreach (BasDatSet blockValues in dataSouce.DataSource)
                allDatas.AddRange(blockValues.Values);
            if (allDatas.Count == 0)
                return false;

            string tmpCurve = "";

            List<string> names = XAxisIndexList.Select(s => s.Name).ToList();
            List<string> wellCodes = m_dataSource.Select(s => s.WellCode).Distinct().ToList();
            Dictionary<string, string> wellcode_wellname = m_dataProxy.GetAllWellCodeAndWellName();

            List<BasDatSet> newDs = new List<BasDatSet>();
            string wname = "";
            BasDatSet newBlockSeries = null;
            foreach (var wellcode in wellCodes)
            {
                // Every well code from the layers must be present in the proxy's code-to-name
                // dictionary, or the lookup throws.
                wname = wellcode_wellname[wellcode];
                List<DataValue> wellDadatas = allDatas.Where(s => s.SourceLayer.WellCode == wellcode).ToList();

                List<double> depths = wellDadatas.Select(s => s.Depth).Distinct().ToList();
                foreach (double depth in depths)
                {
                    newBlockSeries = new BasDatSet()
                    {
                        Name = wname + "\r\n" + depth
                    };
                    for (int i = 0; i < names.Count; i++)
                    {
                        tmpCurve = names[i];
                        if (!IsXAxisValue)
                        {
                            // Depths are compared with exact double equality, and only the first
                            // value matching the depth and curve name is taken; names with no
                            // match leave a gap in that block.
                            var tmp = wellDadatas.Where(s => s.Depth == depth && s.YIndex.Name == tmpCurve);
                            if (tmp != null && tmp.Count() > 0)
                            {
                                var value = tmp.First();
                                value.XValue = i;
                                newBlockSeries.Values.Add(value);
                            }
                        }
                        else
                        {
                            var tmp = wellDadatas.Where(s => s.Depth == depth && s.XIndex.Name == tmpCurve);
                            if (tmp != null && tmp.Count() > 0)
                            {
                                var value = tmp.First();
                                value.YValue = i;
                                newBlockSeries.Values.Add(value);
                            }
                        }
                    }
                    newDs.Add(newBlockSeries);
                }
            }

            // Blocks follow well order and then first-seen depth order.
            dataSouce.DataSource.Clear();
            dataSouce.DataSource = newDs;
            return true;
        }

        /// <summary>
        /// 创建层
        /// </summary>
        /// <returns>层</returns>
        protected override BaseLayer OnCreateDSLayer()
        {
            // Layers for this unit are ConclusionLayer instances.
            return new ConclusionLayer();
        }
        #endregion MapFun .



        #region OnSupportFun 支持相关函数 ....

        /// <summary>
        /// 应用空模版 
        /// </summary>
        protected override bool OnApplyEmptyTemplate()
        {
            // Resets the unit to non-rotated, non-percent mode with blank axis names and no
            // standard lines, then sets the X title margin to 75. The resets are already applied
            // when it returns false because of a missing diagram or X axis.
            base.OnApplyEmptyTemplate();
            //是否为转置视图
            IsXAxisValue = false;
            IsFullMode = false;

            //设置轴名称单位
            SetXYAxisName("", "");

            //清除标线
            DefStdLine.Clear();
            DefStdLineView.Clear();
            StandardLine.Clear();


            DiagramXY xydiag = m_chart.GetDiagram() as DiagramXY;
            if (xydiag == null)
                return false;

            AxisX axisX = xydiag.GetMainAxisByIndex(0) as AxisX;
            if (axisX == null)
                return false;
            axisX.titleMargin = 75;
            return true;
        }

        #endregion OnSupportFun .
        #region OnSupportFun 支持相关函数 ....

        /// <summary>
        /// 创建条目显示对象
        /// </summary>
        /// <param name="groupIDList">数据块索引列表</param>
        private BaseElemView CreateSeriesView(string name, List<int> groupIDList, List<IAdpDivider> dividerList)
        {
            // Returns the cached view for a series name, refreshing its bar direction and caption
            // flag, or creates and caches a new one. A cached view that is not an ElemViewStackBar
            // is returned unchanged.
            ElemViewStackBar view;
            if (nameViewMap.ContainsKey(name))
            {
                var stackView = nameViewMap[name] as ElemViewStackBar;

                if (stackView == null)
                    return nameViewMap[name];

                if (IsXAxisValue)
                    stackView.barDirect = BarDirect.Vertical;
                else
                    stackView.barDirect = BarDirect.Horizon;
                stackView.isDispCaption = IsDispCaption;
                return nameViewMap[name];
            }
            else
            {
                // New views are focusable but not draggable, with vertical bars when values are on
                // X and horizontal bars otherwise.
                view = new ElemViewStackBar();
                view.CanDrag = false;
                view.CanFocus = true;
                if (IsXAxisValue)
                    view.barDirect = BarDirect.Vertical;
                else
                    view.barDirect = BarDirect.Horizon;
                view.isDispCaption = IsDispCaption;
                // The colour comes from the first divider for the first group; if either list is
                // empty, the view keeps its default colours.
                if (groupIDList.Count > 0 && dividerList.Count > 0)
                {
                    view.PenColor = dividerList[0].GetRenderColor(groupIDList[0]);
                    view.ElemBrush = new SolidBrush(view.PenColor);
                }


                //加入映射集合
                nameViewMap.Add(name, view);
                return view;
            }
        }

        /// <summary>
        /// 按井排列数据源
        /// </summary>
        /// <param name="layerList">层集合</param>
        /// <returns>井排序的层集合</returns>
        private List<BaseLayer> SortLayer(List<BaseLayer> layerList)
        {
            // Groups layers by WellCode and emits the groups in dictionary enumeration order.
            List<BaseLayer> sortedLayerList = new List<BaseLayer>();
            Dictionary<string, List<BaseLayer>> wellCodeToSortedLayers = new Dictionary<string, List<BaseLayer>>();

            foreach (var layer in layerList)
            {
                if (!wellCodeToSortedLayers.ContainsKey(layer.WellCode))
                    wellCodeToSortedLayers.Add(layer.WellCode, new List<BaseLayer>());
                wellCodeToSortedLayers[layer.WellCode].Add(layer);
            }

            // Orders by descending TopDepth, so tops 1200, 1500 and 1300 become 1500, 1300, 1200;
            // List.Sort is not stable, so equal tops may change order.
            Comparison<BaseLayer> comp = new Comparison<BaseLayer>((a, b) =>
            {
                if (a.TopDepth > b.TopDepth)
                    return -1;
                else if (a.TopDepth == b.TopDepth)
                    return 0;
                return 1;
            });


            foreach (var pair in wellCodeToSortedLayers)
            {
                pair.Value.Sort(comp);
                sortedLayerList.AddRange(pair.Value);
            }

            return sortedLayerList;
        }

        #endregion
    }
}
