/*
 * Drives a radar chart whose spokes are bound to data curves. Each RadarAxisInfo pairs a curve
 * index with the chart axis that draws it, and the unit keeps these pairs in m_axisList in spoke
 * order. AddDataItem, DelDataItem and ClearDataItem change that list together with the diagram's
 * axes. Template save and load persist only the curve indexes, and AttachAxisList rebinds the
 * chart axes once open or apply finishes. OnRefreshData turns the unit's layers into polygon
 * series through a chain of adapters, with optional percent normalization and optional per-axis
 * auto ranging.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using DotNetBaseUI;
using DotNetUtilites.MsgBox;
using BELNEZA.DataInterface.DataModel;
using BELNEZAChart;
using BELNEZAChart.Axis;
using BELNEZAChart.Diagram;
using BELNEZAChart.Series;
using BELNEZAChart.Title;
using TeldaRex.Class;
using TeldaRex.Method;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using TeldaRex.Unit;

namespace TeldaRex.Unit.RadarUnit
{
    /// <summary>
    /// A list entry's position decides its chart axis: entry 0 uses the diagram's main X axis
    /// (index -1), and entry k uses sub axis k-1.
    /// </summary>
    public class RadarUnit : BaseUnit
    {
        /**********             公共属性             **********/

        #region 属性

        public List<RadarAxisInfo> AxisList { //雷达图轴列表
            // Returns the live list, so callers that add or remove entries here skip the diagram
            // axis changes that AddDataItem and DelDataItem make.
            get
            {
                return this.m_axisList;
            }
        }

        #endregion 属性

        #region 字段

        /// <summary>
        /// When true, refresh runs AdpTranNormal with 100 as its last argument, and axis titles and
        /// series names get a percent suffix. It is saved as the IsPercentMode attribute.
        /// </summary>
        public bool IsPercentMode = true; //百分比模式
        /// <summary>
        /// When true, each refresh ends by asking the chart to fit the whole range of every radar
        /// axis, main and sub.
        /// </summary>
        public bool IsAutoAxisRange = false; //自动调整轴范围
        /// <summary>
        /// Entry order must match the diagram's axis order; see AttachAxisList.
        /// </summary>
        protected List<RadarAxisInfo> m_axisList = new List<RadarAxisInfo>();

        #endregion 字段

        /**********             构造函数             **********/
        #region 构造函数
        public RadarUnit(
            IChartProxy dataProxy,
            BELNEZAMsgBox msgBox,
            ChartType chartType = ChartType.RADAR_CHART
            )
            : base(dataProxy, msgBox, chartType)
        {
            this.m_unitType = UnitType.Radar;
            this.m_isDrawSelBorder = true;
        }

        #endregion 构造函数

        /**********             数据处理             **********/
        #region 数据处理

        /// <summary>
        /// 增加数据项
        /// </summary>
        public RadarAxisInfo AddDataItem(BELNEZACurveIndex curveIndex, double minVal,double maxVal)
        {
            // Each data method looks the diagram up afresh and gives up when it is not a
            // DiagramRadar.
            DiagramRadar diagram = this.m_chart.GetDiagram() as DiagramRadar;
            if (diagram == null)
                return null;
            AxisRadar attachAxis=null;
            // The first item reuses the main X axis (index -1), so minVal and maxVal are not
            // applied to it. Each later item first adds a sub axis with that range and then
            // fetches it at index Count-1. For example, with two items already listed, the new sub
            // axis is index 1.
            if (m_axisList.Count < 1)
                attachAxis = diagram.GetAxisX(-1) as AxisRadar;
            else
            {
                diagram.AddSubAxisX(new AxisRange(minVal, maxVal));
                attachAxis = diagram.GetAxisX(m_axisList.Count-1) as AxisRadar;
            }
            if (attachAxis == null)
                return null;
            if (IsPercentMode)
                attachAxis.title = curveIndex.NameAlias + "%";
            else
                attachAxis.title = curveIndex.NameAlias;
            attachAxis.majorCount = 10;
            RadarAxisInfo info = new RadarAxisInfo();
            info.AxisIndex.Copy(curveIndex);
            info.AttachAxis = attachAxis;
            // Appending keeps list and axis positions in step, so entry k stays bound to sub axis
            // k-1.
            m_axisList.Add(info);
            return info;
        }
        /// <summary>
        /// 删除数据项
        /// </summary>
        public bool DelDataItem(RadarAxisInfo radarAxisInfo)
        {
            DiagramRadar diagram = this.m_chart.GetDiagram() as DiagramRadar;
            if (diagram == null)
                return false;
            // The list entry is removed only after the diagram accepts removing its axis, so a
            // failed DelSubAxisX leaves the list as it was. The method also returns false when the
            // info was not in the list.
            if (!diagram.DelSubAxisX(radarAxisInfo.AttachAxis))
                return false;
            return m_axisList.Remove(radarAxisInfo);
        }
        /// <summary>
        /// 删除所有数据项
        /// </summary>
        public bool ClearDataItem()
        {
            DiagramRadar diagram = this.m_chart.GetDiagram() as DiagramRadar;
            if (diagram == null)
                return false;
            // Same order as DelDataItem: sub axes are cleared first, and the list is emptied only
            // if that succeeds. The main X axis is not a sub axis and stays on the diagram.
            if (!diagram.ClearSubAxisX())
                return false;
            m_axisList.Clear();
            return true;
        }
        #endregion  数据处理

        /**********             xml序列化             **********/
        #region XML序列化

        protected override bool OnSaveTemplate(XmlDocument xmlDoc, XmlNode templateNode)
        {
            // All items go under one AxisDSIndex element as RadarAxis nodes holding only the curve
            // index. The axis binding and its min/max range are not written.
            XmlElement dtNode = xmlDoc.CreateElement("AxisDSIndex");
            templateNode.AppendChild(dtNode);
            foreach (RadarAxisInfo info in m_axisList)
            {
                dtNode.AppendChild(info.CreateNode(xmlDoc));
            }
            return true;
        }

        protected override bool OnApplyTemplate(XmlNode templateNode)
        {
            // Rebuilds the list from every AxisDSIndex child and skips nodes that are not
            // RadarAxis or fail to parse. The new entries have no AttachAxis until AttachAxisList
            // runs from OnFinishOpen or OnFinishApply.
            m_axisList.Clear() ;
            foreach (XmlNode node in templateNode.ChildNodes)
            {
                if (!node.Name.Equals("AxisDSIndex"))
                    continue;
                foreach (XmlNode axisNode in node.ChildNodes)
                {
                    RadarAxisInfo info = new RadarAxisInfo();
                    if (!info.InitByNode(axisNode))
                        continue;
                    m_axisList.Add(info);
                }
            }
            return true;
        }

        protected override bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            // Base attributes are written first; the two flags are written as bool.ToString text.
            base.OnSaveBaseProp(xmlDoc, templateNode);
            templateNode.SetAttribute("IsPercentMode", this.IsPercentMode.ToString());
            templateNode.SetAttribute("IsAutoAxisRange", this.IsAutoAxisRange.ToString());
            return true;
        }

        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            base.OnApplyBaseProp(templateNode);
            // bool.TryParse sets the field to false when the text does not parse, so a bad value
            // turns the mode off rather than keeping the current setting.
            bool.TryParse(templateNode.Attributes["IsPercentMode"].Value.ToString(), out IsPercentMode);
            bool.TryParse(templateNode.Attributes["IsAutoAxisRange"].Value.ToString(), out IsAutoAxisRange);
            return true;
        }
        #endregion 序列化

        #region 数据处理

        protected override bool OnApplyEmptyTemplate()
        {
            // Returns false only when the diagram is not a DiagramRadar. By then the items, flags,
            // selection rectangle and title have already been reset.
            ClearDataItem();
            this.m_repValMode = RepValMode.MaxValue;
            this.IsPercentMode = false;
            m_chart.isShowSelRect= false;
            //设置标题
            BaseTitle2D title = m_chart.GetTitle() as BaseTitle2D;
            title.title = "";
            title.Visible = false;
            //设置绘图区
            DiagramRadar diagram = this.m_chart.GetDiagram() as DiagramRadar;
            if (diagram == null)
                return false;
            diagram.padding.X = 0;
            diagram.padding.Y = 0;
            diagram.padding.Width = 0;
            diagram.padding.Height = 0;
            diagram.SetAxisXRange(new AxisRange(0d, 100d));
            return true;
        }

        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            // Old series are dropped before validation, so a refresh that fails its checks leaves
            // the chart empty.
            m_chart.ClearAllSeries();

            // Refresh needs a data proxy, at least two axis items and at least one layer. Each
            // failed check posts its own auto-hiding message and returns that call's result.
            if (m_axisList.Count< 1 || m_dataProxy == null)
                return this.PostErrMsgAutoHide("请先至少选择3个轴!");
            if (m_axisList.Count < 2)
                return this.PostErrMsgAutoHide("轴绑定的数据源需要至少大于1!");
            if (dataSource.Count < 1)
                return this.PostErrMsgAutoHide("请先选择层信息!");

            // hIdx 0 and vIdx 1 go to AdpAssIdxVal together with the curve indexes in spoke order
            // and the representative-value mode.
            int hIdx = 0;
            int vIdx = 1;

            // The working data is built from the unit's m_dataSource; the dataSource parameter is
            // used here only for its count check.
            UnitDataSource attachData = new UnitDataSource(this.m_dataSource);
            AdpAssIdxVal adpAssVal = new AdpAssIdxVal(
                GetCurveIndexList(m_axisList), 
                this.m_repValMode,
                true,
                hIdx,
                vIdx);
            // Only a failure of the assembling adapter stops the refresh. The user adapters then
            // run in list order, and their results are ignored.
            if (!adpAssVal.Execute(this.m_dataProxy, attachData))
                return false;

            foreach (IAdapter adapter in this.m_adapterList)
                adapter.Execute(this.m_dataProxy, attachData);

            // Normalization runs after the user adapters, so they see the unnormalized values.
            // Captions are rewritten on every refresh so they follow the current IsPercentMode.
            AdpTranNormal adpTranNormal=new AdpTranNormal(true,false,100);
            if (this.IsPercentMode)
                adpTranNormal.Execute(m_dataProxy, attachData);
            SetAxisCaptionIsPercent(IsPercentMode);

            List<BaseSeries> seriesList = null;
            // The suffix passed to ToSeries matches the % appended to the axis titles.
            if (this.IsPercentMode)
                seriesList = attachData.ToSeries(CreateSeriesView, "（%）");
            else
                seriesList = attachData.ToSeries(CreateSeriesView, "");
            foreach (BaseSeries series in seriesList)
                this.m_chart.AddSeries(series, false);

            // Without auto range, each axis keeps the range set through MinValue and MaxValue.
            if (!IsAutoAxisRange)
                return true;

            //设置自动调整轴范围
            List<BaseAxis> axisList = new List<BaseAxis>();
            DiagramRadar diagram = this.m_chart.GetDiagram() as DiagramRadar;
            if (diagram == null)
                return true;
            // The loop only counts axes: i starts at -1 for the main axis and then steps through
            // the sub axis indexes. For example, three axes give AutoWholeRangeX(-1), (0) and (1).
            int i = -1;
            axisList.Add(diagram.GetAxisX(-1));
            axisList.AddRange(diagram.GetAllSubAxisX());
            foreach (BaseAxis attachAxis in axisList)
            {                
                this.m_chart.AutoWholeRangeX(i,false);
                i++;
            }

            return true;
        }

        protected override BaseLayer OnCreateDSLayer()
        {
            // This unit's data layers are ConclusionLayer instances.
            return new ConclusionLayer();
        }

        protected override bool OnFinishOpen()
        {
            // Rebinding here is what gives the entries loaded by OnApplyTemplate their AttachAxis.
            return this.AttachAxisList();
        }

        protected override bool OnFinishApply()
        {
            return this.AttachAxisList();
        }

        /// <summary>
        /// Returns the curve indexes in m_axisList order, which fixes the spoke order the
        /// assembling adapter receives.
        /// </summary>
        List<BELNEZACurveIndex> GetCurveIndexList(List<RadarAxisInfo> axisList)
        {
            List<BELNEZACurveIndex> idxList = new List<BELNEZACurveIndex>();
            foreach (RadarAxisInfo info in axisList)
                idxList.Add(info.AxisIndex);
            return idxList;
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
            // Fill and focus brushes are transparent, so only the outline is painted. Hit mode is
            // BOTH and auto sorting is off.
            ElemViewPolygon elemView = new ElemViewPolygon();
            elemView.CanDrag = false;
            elemView.CanFocus = true;
            elemView.autoSortMode = AutoSortAxis.NULL;
            elemView.FocusBrush = new SolidBrush(Color.Transparent);
            elemView.hitMode = HitTestMode.BOTH;
            elemView.ElemBrush = new SolidBrush(Color.Transparent);
            // The first divider's group id picks the outline color and the second's picks the dash
            // style. With fewer dividers or ids, the view keeps its default pen.
            if (groupIDList.Count > 0 && dividerList.Count > 0)
                elemView.PenColor = dividerList[0].GetRenderColor(groupIDList[0]);
            if(groupIDList.Count>1&&dividerList.Count>1)
                elemView.PenStyle=dividerList[1].GetDashStyle(groupIDList[1]);
            return elemView;
        }
        /// <summary>
        /// 将图形库里面的每个轴和单元里面的数据绑定
        /// </summary>
        private bool AttachAxisList()
        {
            DiagramRadar diagram = this.m_chart.GetDiagram() as DiagramRadar;
            if (diagram == null)
                return false;
            // Binding follows the AddDataItem layout: entry 0 gets the main axis (-1) and entry k
            // gets sub axis k-1, so four entries bind to -1, 0, 1 and 2. An entry whose axis is
            // missing or not an AxisRadar keeps its previous AttachAxis, and a missing main axis
            // returns true with nothing bound.
            if (m_axisList.Count <= 0)
                return true;
            AxisRadar axisRadar = diagram.GetAxisX(-1) as AxisRadar;
            if (axisRadar == null)
                return true;
            m_axisList[0].AttachAxis = axisRadar;
            if (m_axisList.Count <= 1)
                return true;
            int listIdx = 1;
            int axisIdx = 0;
            while (listIdx < m_axisList.Count)
            {
                AxisRadar attachAxis = diagram.GetAxisX(axisIdx) as AxisRadar;
                if (attachAxis != null)
                    m_axisList[listIdx].AttachAxis = attachAxis;
                ++listIdx;
                ++axisIdx;
            }
            return true;
        }
        /// <summary>
        /// 设置所有单轴标题是否是百分比形式
        /// </summary>
        /// <param name="isPercent"></param>
        /// <returns></returns>
        private bool SetAxisCaptionIsPercent(bool isPercent)
        {
            foreach (RadarAxisInfo radarAxisInfo in m_axisList)
            {
                // Unbound entries are skipped. Titles are NameAlias plus a trailing % in percent
                // mode, the same format AddDataItem uses.
                if (radarAxisInfo.AttachAxis == null)
                    continue;
                if(isPercent)
                    radarAxisInfo.AttachAxis.title=radarAxisInfo.AxisIndex.NameAlias+"%";
                else
                    radarAxisInfo.AttachAxis.title = radarAxisInfo.AxisIndex.NameAlias;
            }
            return true;
        }
        #endregion 数据处理
    }

    /// <summary>
    /// Binds one radar spoke: AxisIndex names the data curve, and AttachAxis is the chart axis
    /// drawn for it, null until bound. The name properties read and write AxisIndex directly, and
    /// DisplayName sets their property-grid labels.
    /// </summary>
    public class  RadarAxisInfo
    {
        [System.ComponentModel.DisplayName("表名称")]
        public string TableName
        { 
            get 
            {
                return AxisIndex.TableName;
            }
            set 
            {
                AxisIndex.TableName = value;
            }        
        }
        [System.ComponentModel.DisplayName("表名称")]
        public string TableAlias
        {
            get
            {
                return AxisIndex.TableAlias;
            }
            set
            {
                AxisIndex.TableAlias = value;
            }
        }
        [System.ComponentModel.DisplayName("名称")]
        public string Name
        {
            get
            {
                return AxisIndex.Name;
            }
            set
            {
                AxisIndex.Name=value;
            }
        }
        [System.ComponentModel.DisplayName("名称")]
        public string NameAlias
        {
            get
            {
                return AxisIndex.NameAlias;
            }
            set
            {
                AxisIndex.NameAlias = value;
            }
        }
        /// <summary>
        /// The range getters return 0 while unbound, and the setters then do nothing. A set writes
        /// the same value to both the visual and the whole range.
        /// </summary>
        [System.ComponentModel.DisplayName("最小值")]
        public double MinValue
        {
            get
            {
                if (AttachAxis == null)
                    return 0;
                return Convert.ToDouble(AttachAxis.visualRange.minValue);
            }
            set
            {
                if (AttachAxis == null)
                    return;
                AttachAxis.visualRange.minValue = AttachAxis.wholeRange.minValue = value; 
            }
        }
        [System.ComponentModel.DisplayName("最大值")]
        public double MaxValue
        {
            get
            {
                if (AttachAxis == null)
                    return 0;
                return Convert.ToDouble(AttachAxis.visualRange.maxValue);
            }
            set
            {
                if (AttachAxis == null)
                    return;
                AttachAxis.visualRange.maxValue = AttachAxis.wholeRange.maxValue = value;
            }
        }
        public BELNEZACurveIndex AxisIndex= new BELNEZACurveIndex();                      //轴索引
        public AxisRadar AttachAxis = null;

        public XmlNode CreateNode(XmlDocument doc)
        {
            return AxisIndex.CreateNode( doc, "RadarAxis");
        }

        public bool InitByNode(XmlNode node)
        {
            // InitByNode rejects any element not named RadarAxis, the name CreateNode writes,
            // before the curve index reads it.
            if (!node.Name.Equals("RadarAxis"))
                return false;
            return AxisIndex.InitByNode(node);
        }
    }
}
