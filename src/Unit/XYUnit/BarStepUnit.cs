/*
 * Draws step-bar series on an XY chart with ElemViewStatBar views, showing values either as plain
 * numbers or in full (percent) mode. The value axis is on X, or on Y after Rotated. OnRefreshData
 * builds a UnitDataSource on the first X axis index, assembles it with AdpAssDepVal, runs the user
 * adapters and turns the result into series whose views come from CreateSeriesView. Views are
 * cached by series name in nameViewMap so their colors survive refreshes, and the template stores
 * that map along with the range and split settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELNEZAChart;
using System.Drawing;
using DotNetBaseUI;
using TeldaRex.Method;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Class;
using TeldaRex.Proxy;
using DotNetUtilites.MsgBox;
using BELNEZAChart.Series;
using System.Xml;
using BELNEZAChart.Serialize;

namespace TeldaRex.Unit.XYUnit
{
    /// <summary>
    /// The six public fields are the bar settings copied into each view; the Prop wrappers expose
    /// three of them as properties.
    /// </summary>
    public class BarStepUnit : XYUnit
    {
        #region 属性
        public double StartValueProp
        {
            get { return StartValue; }
            set { StartValue = value; }
        }
        public double StopValueProp
        {
            get { return StopValue; }
            set { StopValue = value; }
        }
        public int SpliteCountProp
        {
            get { return SpliteCount; }
            set { SpliteCount = value; }
        }
        #endregion

        #region 字段

        /// <summary>
        /// True puts values on the X axis with column bars; false puts them on Y with row bars. The
        /// constructor and the empty template both set it true.
        /// </summary>
        public bool IsXAxisValue = false;               //X轴是否是数值
        public bool IsFullMode = true;                  //百分比模式
        public bool IsAutoRange = true;
        public double StartValue = 0;                   //百分比起点值
        public double StopValue = 1;                    //百分比结束值
        public int SpliteCount = 1;                     //分割数量

        /// <summary>
        /// Keyed by series name. A view created on the first refresh is reused and updated on later
        /// ones, and only ElemViewStatBar entries survive a template load.
        /// </summary>
        protected Dictionary<string, BaseElemView> nameViewMap = new Dictionary<string, BaseElemView>();      //名称对应视图

        #endregion 字段

        #region 构造函数
        public BarStepUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, ChartType.XY_CHART)
        {
            this.m_unitType = UnitType.StepBar;
            this.m_isDrawSelBorder = true;
            this.IsXAxisValue = true;
        }
        #endregion 构造函数

        public bool Rotated()
        {
            // The flag is flipped before the axes are swapped and the data rebuilt, so the refresh
            // creates views and axis names for the new orientation. The method returns the refresh
            // result.
            IsXAxisValue = !IsXAxisValue;
            this.RotatedXYAxis();
            return RefreshData();
        }

        #region XML序列化

        protected override bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            base.OnSaveBaseProp(xmlDoc, templateNode);
            // These attribute names must match the ones OnApplyBaseProp reads.
            templateNode.SetAttribute("is_x_axis_value", IsXAxisValue.ToString());
            templateNode.SetAttribute("is_full_mode", IsFullMode.ToString());
            templateNode.SetAttribute("is_auto_range", IsAutoRange.ToString());
            templateNode.SetAttribute("start_value", StartValue.ToString());
            templateNode.SetAttribute("stop_value", StopValue.ToString());
            templateNode.SetAttribute("splite_count", SpliteCount.ToString());
            return true;
        }

        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            base.OnApplyBaseProp(templateNode);
            // A value that does not parse becomes false or 0 rather than keeping the current
            // setting.
            bool.TryParse(templateNode.Attributes["is_x_axis_value"].Value.ToString(), out IsXAxisValue);
            bool.TryParse(templateNode.Attributes["is_full_mode"].Value.ToString(), out IsFullMode);
            bool.TryParse(templateNode.Attributes["is_auto_range"].Value.ToString(), out IsAutoRange);
            double.TryParse(templateNode.Attributes["start_value"].Value.ToString(), out StartValue);
            double.TryParse(templateNode.Attributes["stop_value"].Value.ToString(), out StopValue);
            int.TryParse(templateNode.Attributes["splite_count"].Value.ToString(), out SpliteCount);
            return true;
        }

        protected override bool OnSaveTemplate(XmlDocument xmlDoc, XmlNode templateNode)
        {
            // Each cached view is stored as a ViewInfo element holding the series name as an
            // attribute and the view serialized to text by SerializeUtility.
            base.OnSaveTemplate(xmlDoc, templateNode);
            XmlElement viewNode = xmlDoc.CreateElement("ViewMap");
            templateNode.AppendChild(viewNode);
            foreach (KeyValuePair<string, BaseElemView> pair in this.nameViewMap)
            {
                XmlElement viewInfoNode = xmlDoc.CreateElement("ViewInfo");
                viewInfoNode.SetAttribute("name", pair.Key);
                viewInfoNode.InnerText = SerializeUtility.ClassToString(pair.Value);
                viewNode.AppendChild(viewInfoNode);
            }
            return true;
        }

        protected override bool OnApplyTemplate(XmlNode templateNode)
        {
            base.OnApplyTemplate(templateNode);
            // Clearing first makes a loaded template replace the cached views rather than merge
            // with them. For a repeated name the first ViewInfo wins, and entries that do not
            // deserialize to ElemViewStatBar are dropped.
            nameViewMap.Clear();
            if (templateNode.ChildNodes == null)
                return true;
            foreach (XmlNode node in templateNode.ChildNodes)
            {
                if (!node.Name.Equals("ViewMap"))
                    continue;
                foreach(XmlNode viewNode in node.ChildNodes)
                {
                    if (!viewNode.Name.Equals("ViewInfo"))
                        continue;
                    string name = viewNode.Attributes["name"].Value.ToString();
                    if (nameViewMap.ContainsKey(name))
                        continue;
                    ElemViewStatBar view = SerializeUtility.StringToClass(viewNode.InnerText) as ElemViewStatBar;
                    if (view == null)
                        continue;
                    nameViewMap.Add(name, view);
                }
            }
            return true;
        }
        #endregion 序列化

        #region 数据处理

        //数据处理
        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            // Full mode adds % to annotations and a percent suffix to series names.
            string valSuffix = this.IsFullMode ? "%" : "";

            this.m_chart.ClearAllSeries();

            // Refresh needs at least one X axis index, a data proxy and one selected layer; this
            // method uses only XAxisIndexList[0].
            if (XAxisIndexList.Count < 1 || this.m_dataProxy == null)
                return this.PostErrMsgAutoHide("请先给图版的轴绑定数据源!");
            else if (dataSource.Count < 1)
                return this.PostErrMsgAutoHide("请先选择层信息!");
            this.m_attachSourceData = null;
            // The bound index goes into the X slot when values run along X and into the Y slot
            // otherwise, and AdpAssDepVal gets the same flag.
            if(IsXAxisValue)
                this.m_attachSourceData= new UnitDataSource(this.m_dataSource, XAxisIndexList[0],null);
            else
                this.m_attachSourceData = new UnitDataSource(this.m_dataSource, null, XAxisIndexList[0]);
            AdpAssDepVal adpAssVal = new AdpAssDepVal(IsXAxisValue);
            if (!adpAssVal.Execute(this.m_dataProxy, this.m_attachSourceData))
                return false;

            // User adapters run after assembly in list order, and their return values are ignored.
            foreach (IAdapter adapter in this.m_adapterList)
                adapter.Execute(this.m_dataProxy, this.m_attachSourceData);

            List<BaseSeries> seriesList = null;
            // Passing !IsXAxisValue picks the value axis for SetXYAxisNameUnit, which names it for
            // percent or plain values according to the mode.
            if (this.IsFullMode)
            {
                seriesList = this.m_attachSourceData.ToSeries(CreateSeriesView, "（%）");
                SetXYAxisNameUnit(!IsXAxisValue, "百分比", "");
            }
            else
            {
                seriesList = this.m_attachSourceData.ToSeries(CreateSeriesView, "");
                SetXYAxisNameUnit(!IsXAxisValue, "数值", "");
            }
            foreach (BaseSeries series in seriesList)
            {
                // Annotations are filled from the value coordinate, X or Y to match the
                // orientation.
                if (IsXAxisValue)
                    series.AutoFillAnnotateByX(valSuffix);
                else
                    series.AutoFillAnnotateByY(valSuffix);
                //设置图例颜色
                if (series.View.ElemBrush is SolidBrush)
                    series.AttachLegend.legendSymbolBrush = new SolidBrush(((SolidBrush)(series.View.ElemBrush)).Color);
                else if (series.View.ElemBrush is System.Drawing.Drawing2D.HatchBrush)
                    series.AttachLegend.legendSymbolBrush = new SolidBrush(((System.Drawing.Drawing2D.HatchBrush)(series.View.ElemBrush)).ForegroundColor);
                this.m_chart.AddSeries(series, false);
            }

            // Auto range needs a positive span from the assembling adapter and pads each end by
            // one split width. For example, min 10, max 60 and SpliteCount 10 give a span of 50, a
            // pad of 5 and a range of 5 to 65.
            if (IsAutoRange && adpAssVal.OutMinValue < adpAssVal.OutMaxValue)
            {
                if (IsXAxisValue)
                    m_chart.AutoWholeRangeX(
                    adpAssVal.OutMinValue - (adpAssVal.OutMaxValue - adpAssVal.OutMinValue) / SpliteCount,
                   adpAssVal.OutMaxValue + (adpAssVal.OutMaxValue - adpAssVal.OutMinValue) / SpliteCount,
                    true, -1);
                else
                    m_chart.AutoWholeRangeY(
                        adpAssVal.OutMinValue - (adpAssVal.OutMaxValue - adpAssVal.OutMinValue) / SpliteCount,
                       adpAssVal.OutMaxValue + (adpAssVal.OutMaxValue - adpAssVal.OutMinValue) / SpliteCount,
                        true, -1);
            }
            return true;
        }
        /// <summary>
        /// 在基类创建合适的图层
        /// </summary>
        protected override BaseLayer OnCreateDSLayer()
        {
            // This unit's data layers are ConclusionLayer instances.
            return new ConclusionLayer();
        }

        #endregion 数据处理

        /// <summary>
        /// 设置空模板
        /// </summary>
        protected override bool OnApplyEmptyTemplate()
        {
            // Axis names follow the orientation held when the call starts. The fields are then
            // reset to value on X, full mode, auto range, 0 to 100 and 10 splits.
            base.OnApplyEmptyTemplate();
            if (IsXAxisValue)
                this.SetXYAxisName("分布值", "百分比");
            else
                this.SetXYAxisName("百分比", "分布值");
            IsXAxisValue = true;
            IsFullMode = true;
            IsAutoRange = true;
            StartValue = 0;
            StopValue = 100;
            SpliteCount = 10;
            return true;
        }

        /// <summary>
        /// 根据指标项创建视图
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="groupIDList">分组统计的idx</param>
        /// <param name="dividerList">分组统计的divider列表</param>
        /// <returns></returns>
        BaseElemView CreateSeriesView(
            string name,
            List<int> groupIDList,
            List<IAdpDivider> dividerList)
        {
            // A cached view keeps its colors but takes the current orientation, mode, range and
            // split count on every refresh. A cached entry that is not an ElemViewStatBar is
            // returned unchanged.
            if (this.nameViewMap.ContainsKey(name))
            {
                ElemViewStatBar view = this.nameViewMap[name] as ElemViewStatBar;
                if (view == null)
                    return this.nameViewMap[name];
                //修改样式
                if (!IsXAxisValue)
                    view.barDirect = BarDirect.Row;
                else
                    view.barDirect = BarDirect.Col;
                view.IsFullMode = IsFullMode;
                view.IsAutoRange = IsAutoRange;
                view.StartValue = StartValue;
                view.StopValue = StopValue;
                view.AxisStatCount = SpliteCount;
                return this.nameViewMap[name];
            }
            ElemViewStatBar elemView = new ElemViewStatBar();
            elemView.CanDrag = false;
            elemView.CanFocus = true;
            elemView.IsFullMode = this.IsFullMode;
            elemView.IsAutoRange = this.IsAutoRange;
            elemView.StartValue = StartValue;
            elemView.StopValue = StopValue;
            elemView.AxisStatCount = SpliteCount;
            elemView.barScale = 1f;
            // Value on X gives column bars; value on Y gives row bars.
            if (IsXAxisValue)
                elemView.barDirect = BarDirect.Col;
            else
                elemView.barDirect = BarDirect.Row; 
            // Pen and fill both use alpha 192 over the first divider's color for this group, or
            // over the view's default pen color when there is no divider.
            if (groupIDList.Count > 0 && dividerList.Count > 0)
            {
                elemView.PenColor = Color.FromArgb(192, dividerList[0].GetRenderColor(groupIDList[0]));
                elemView.ElemBrush = new SolidBrush(elemView.PenColor);
            }
            else
            {
                elemView.PenColor = Color.FromArgb(192, elemView.PenColor);
                elemView.ElemBrush = new SolidBrush(elemView.PenColor);
            }
            // New views are cached so the next refresh and the template save see them.
            this.nameViewMap.Add(name, elemView);
            return elemView;
        }
    }
}
