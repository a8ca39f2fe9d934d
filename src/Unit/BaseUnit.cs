/*
 * Hosts one chart inside an XtraUserControl and binds it to a data proxy, a list of data layers, a
 * list of drawing adapters and two right-click menus. The constructor, Open and ApplyTemplate all
 * end in OnInitUnit, which attaches the current chart, routes its events back to this unit and
 * then calls the OnInitUnited hook, so m_chart must be assigned before that call. Save writes a
 * unit element with the layers, a UnitTemplate element and the serialized chart; SaveTemplate
 * writes the same minus layers and series data. Open reads the full form back, while ApplyTemplate
 * keeps only structure and clears the series. Clone and Copy round-trip through these two XML
 * forms into a new unit, and subclasses change behaviour by overriding the protected On* hooks.
 */
using DotNetBaseUI;
using DotNetUtilites.MsgBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BELNEZA.Algorithm.RegressionAnalysis;
using BELNEZA.DataInterface.DataModel;
using BELNEZAChart;
using BELNEZAChart.Chart;
using BELNEZAChart.Fitting;
using BELNEZAChart.Series;
using TeldaRex.Class;
using TeldaRex.Form;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Method;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using TeldaRex.Unit.AssembleUnit;
using DevExpress.XtraEditors;

namespace TeldaRex.Unit
{
    /// <summary>
    /// 基础单元
    /// </summary>
    public partial class BaseUnit : XtraUserControl
    {
        /// <summary>
        /// 是否绘制选中框
        /// </summary>
        protected bool    m_isDrawSelBorder = false;
        /// <summary>
        /// 是否选中
        /// </summary>
        protected bool    m_isSelected = false;
        /// <summary>
        /// 是否盛铺满单元
        /// </summary>
        protected bool    m_isDockFull = true;
        /// <summary>
        /// 横纵比例
        /// </summary>
        protected double  m_HVRotia = 1.0;
        /// <summary>
        /// 单元图类型
        /// </summary>
        protected UnitType m_unitType = UnitType.BaseUnit;
        /// <summary>
        /// 绑定的chart控件
        /// </summary>
        protected BaseChart m_chart = null;
        /// <summary>
        /// 绑定的chart类型
        /// </summary>
        protected ChartType m_chartType = ChartType.NormalChart;
        /// <summary>
        /// 数据来源
        /// </summary>
        protected List<BaseLayer> m_dataSource = new List<BaseLayer>();
        /// <summary>
        /// 数据绑定接口
        /// </summary>
        protected IChartProxy m_dataProxy = null;
        /// <summary>
        /// 代表值类型
        /// </summary>
        protected RepValMode  m_repValMode = RepValMode.AllValue;
        /// <summary>
        /// 分类方式
        /// </summary>
        protected GroupValMode m_groupValMode = GroupValMode.None;
        /// <summary>
        /// 拖拽回调
        /// </summary>
        protected DragDropCallback m_callbackDrapDrop = null;
        /// <summary>
        /// 十字线绘制回调
        /// </summary>
        protected DrawCrossLineCallback m_callbackDrawCrossLine = null;
        /// <summary>
        /// 绘制适配器
        /// </summary>
        protected List<IAdapter> m_adapterList = new List<IAdapter>();
        /// <summary>
        /// 消息提示框
        /// </summary>
        protected BELNEZAMsgBox m_msgBox = null;
        /// <summary>
        /// 系列右键菜单
        /// </summary>
        protected ContextMenuStrip menuSeries;
        /// <summary>
        /// Menu items built in InitializeComponent; OnShowMenuStrip switches their Visible and
        /// Enabled state on each right-click, and the click handlers act on m_selSeries.
        /// </summary>
        private ToolStripMenuItem menuItemSeriesProp;
        private ContextMenuStrip menuFittingLine;
        private ToolStripMenuItem menuItemDelete;
        private ToolStripMenuItem menuItemFittingLine;
        private ToolStripMenuItem menuItemSeriesShow;
        private ToolStripMenuItem menuItemSeriesHide;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menuItemSeriesData;
        /// <summary>
        /// Protected together with toolStripSepFitting so subclasses can reveal the fitting
        /// submenu, which InitializeComponent creates hidden; UpdateFittingMeunVisible toggles it
        /// together with toolStripSeparator1 only.
        /// </summary>
        protected ToolStripMenuItem menuItemFitting;
        private ToolStripMenuItem menuItemFittingLinear;
        private ToolStripMenuItem menuItemFittingExp;
        private ToolStripMenuItem menuItemFittingLog;
        private ToolStripMenuItem menuItemFittingPow;
        protected ToolStripSeparator toolStripSepFitting;
        private ToolStripMenuItem menuItemHidePoint;
        private ToolStripMenuItem menuItemEditFitting;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menuItemSaveFitting;
        private ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// 绘制选中框笔刷
        /// </summary>
        protected Pen m_selBorderPen = new Pen(Color.FromArgb(128, 128, 128), 2);
        /// <summary>
        /// 选中的系列
        /// </summary>
        protected BaseSeries m_selSeries = null;
        /// <summary>
        /// 属性窗口类型
        /// </summary>
        protected SeriesPropType m_propFormType = SeriesPropType.OnlyDispInfo;
        /// <summary>
        /// 绑定数据源
        /// </summary>
        protected UnitDataSource m_attachSourceData = null;
        /// <summary>
        /// 数据源
        /// </summary>
        [DisplayName("数据源")]
        public virtual List<BaseLayer> DataSource
        {
            get
            {
                // Returns the live list, not a copy, so callers that add or remove layers change
                // what Save writes and what RefreshData hands to OnRefreshData. Open swaps in a
                // new list instance, so a reference taken before Open stops tracking the unit.
                return m_dataSource;
            }
            set
            {
                // Copies the elements into the existing list instead of replacing it, so a list
                // obtained earlier from the getter stays in sync; assigning null simply empties
                // the source.
                m_dataSource.Clear();
                if (value != null)
                {
                    m_dataSource.AddRange(value);
                }
            }
        }
        /// <summary>
        /// 获取绑定的Chart控件
        /// </summary>
        [DisplayName("焦点绑定的Chart控件")]
        public virtual BaseChart AttachChart
        {
            get
            {
                return m_chart;
            }
        }
        /// <summary>
        /// 获取单元图类型
        /// </summary>
        [DisplayName("类型")]
        public UnitType UnitType
        {
            get
            {
                return this.m_unitType;
            }
        }
        /// <summary>
        /// 设置 获取代表值类型
        /// </summary>
        [DisplayName("代表值模式")]
        public virtual RepValMode RepValueMode
        {
            get
            {
                return m_repValMode;
            }
            set
            {
                m_repValMode = value;
            }
        }
        /// <summary>
        /// 获取 设置分类方式
        /// </summary>
        [DisplayName("分类方式")]
        public virtual GroupValMode GroupValueMode
        {
            get
            {
                return m_groupValMode;
            }
            set
            {
                m_groupValMode = value;
            }
        }
        /// <summary>
        /// 横纵比例
        /// </summary>
        [DisplayName("横纵比例")]
        public double HVRatio
        {
            // Width-to-height ratio used by OnCalSize only when IsDockFull is false; 2.0 makes the
            // chart twice as wide as it is tall.
            get
            {
                return m_HVRotia;
            }
            set
            {
                // Storing the ratio does not move the chart; ReLayout, or a size change of the
                // unit, has to run before it shows.
                m_HVRotia = value;
            }
        }
        /// <summary>
        /// 获取绑定的chart类型
        /// </summary>
        [DisplayName("绑定的Chart类型")]
        public ChartType AttachChartType
        {
            get
            {
                return m_chartType;
            }
        }
        /// <summary>
        /// 是否选中
        /// </summary>
        [DisplayName("是否选中")]
        public bool IsSelected
        {
            get
            {
                return m_isSelected;
            }
            // Only the flag changes; the selection border is drawn on the next paint, through
            // AttachChart_OnPaintEvent.
            set
            {
                m_isSelected = value;
            }
        }
        /// <summary>
        /// 信息提示框
        /// </summary>
        [DisplayName("消息盒")]
        public BELNEZAMsgBox MsgBox
        {
            get
            {
                return m_msgBox;
            }
            // PostErrMsg and PostErrMsgAutoHide read this box, so with null they show nothing and
            // just return false.
            set
            {
                m_msgBox = value;
            }
        }
        /// <summary>
        /// 集合框是否铺满单元
        /// </summary>
        [DisplayName("是否全铺满")]
        public bool IsDockFull
        {
            get
            {
                return m_isDockFull;
            }
            // When true, OnCalSize gives the chart the whole padded client area and HVRatio is
            // ignored.
            set
            {
                m_isDockFull = value;
            }
        }
        /// <summary>
        /// 拖拽回调
        /// </summary>
        [DisplayName("拖拽回调")]
        public virtual DragDropCallback CallbackDrapDrop
        {
            set
            {
                // Dropping is enabled on the current chart only while a callback is present, so
                // AttachChart_DragDropEvent always has a target when drops arrive; this
                // dereferences m_chart, which the constructor assigns.
                if (value == null)
                {
                    m_chart.AllowDrop = false;
                }
                else
                {
                    m_chart.AllowDrop = true;
                }
                m_callbackDrapDrop = value;
            }
        }
        /// <summary>
        /// 十字线绘制回调
        /// </summary>
        [DisplayName("绘制十字线")]
        public virtual DrawCrossLineCallback CallbackDrawCrossLine
        {
            set
            {
                // Called from AttachChart_DrawMarklineEvent with this unit, the graphics context
                // and the mouse position; null turns the cross line off.
                m_callbackDrawCrossLine = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseUnit( IChartProxy dataProxy, BELNEZAMsgBox msgBox, ChartType chartType = ChartType.NormalChart)
        {
            // 初始化组件
            this.InitializeComponent();        
            // 清空模拟数据源
            m_attachSourceData = null;
            // The chart type has to be stored before CreateChart reads it, and the chart has to
            // exist before OnInitUnit, which attaches it and subscribes to its events.
            m_chartType = chartType;
            m_dataProxy = dataProxy;
            m_msgBox = msgBox;
            // 创建chart
            m_chart = BaseChart.CreateChart(m_chartType);
            // 初始化
            OnInitUnit();
        }

        /// <summary>
        /// 序列化
        /// </summary>
        public virtual XmlNode Save(XmlDocument xmlDoc)
        {
            // The child names written here (the data source node, UnitTemplate, ChartInfo) are the
            // ones Open matches, so names and nesting must change in step on both sides.
            XmlElement unitElem = xmlDoc.CreateElement(UnitManager.UNIT_NODE_NAME);
            unitElem.SetAttribute(UnitManager.UNIT_ATT_NAME, m_unitType.ToString());
            // 数据源
            XmlNode dsNode = xmlDoc.CreateElement(UnitManager.DS_NODE_NAME);
            // Each layer writes its own node; an empty data source still produces an empty data
            // source element.
            foreach (BaseLayer layer in m_dataSource)
            {
                // 序列化图层
                dsNode.AppendChild(layer.CreateNode(xmlDoc));
            }
            // 添加图层信息
            unitElem.AppendChild(dsNode);
            // 图版模板信息
            XmlElement templateInfoNode = xmlDoc.CreateElement("UnitTemplate");
            // Base properties are written first into the same element, then the subclass adds its
            // own data to it; OnApplyBaseProp reads these attributes back on load.
            OnSaveBaseProp(xmlDoc, templateInfoNode);
            OnSaveTemplate(xmlDoc, templateInfoNode);
            unitElem.AppendChild(templateInfoNode);
            // chart模板
            if (m_chart != null)
            {
                XmlElement chartInfoNode = xmlDoc.CreateElement("ChartInfo");
                // With the save-data flag on, the serialized chart includes its series data;
                // SaveTemplate turns it off for a structure-only copy.
                m_chart.SetSaveDataFlag(true);
                chartInfoNode.InnerText = BELNEZAChart.Serialize.SerializeUtility.ClassToString(m_chart);
                // The type attribute lets Open restore m_chartType alongside the chart, because
                // the serialized chart text alone does not set that field.
                chartInfoNode.SetAttribute("type", m_chartType.ToString());
                unitElem.AppendChild(chartInfoNode);
            }
            // 返回节点
            return unitElem;
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        public virtual bool Open(XmlNode xmlNode, IChartProxy dataProxy)
        {
            // The proxy and a fresh, empty layer list are set before the name check, so even a
            // rejected node leaves the unit with the new proxy and no layers.
            m_dataProxy = dataProxy;
            // 重组数据元
            m_dataSource = new List<BaseLayer>();
            // 节点是否合法
            if (!xmlNode.Name.Equals(UnitManager.UNIT_NODE_NAME))
            {
                // An element with the wrong name is refused before the chart or the template data
                // is touched.
                return false;
            }
            // These flags make only the first UnitTemplate and the first ChartInfo count; later
            // duplicates match no branch and are skipped. If the unit type attribute fails to
            // parse, TryParse sets m_unitType to the enum's zero value.
            bool isExistedInfo = false;
            bool isExistedChart = false;
            // 获取图版类型
            Enum.TryParse(xmlNode.Attributes[UnitManager.UNIT_ATT_NAME].Value.ToString(), out m_unitType);
            // 遍历子节点
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                // Children are handled in document order; for XML from Save that is layers, then
                // template data, then chart, so an OnApplyTemplate override still sees the chart
                // made by the constructor, not the loaded one.
                if (node.Name.Equals(UnitManager.DS_NODE_NAME))
                {
                    // 反序列化图层
                    foreach (XmlNode layerNode in node.ChildNodes)
                    {
                        // OnCreateDSLayer lets a subclass supply its own layer type; a layer whose
                        // InitByNode returns false is left out with no message.
                        BaseLayer layer = OnCreateDSLayer();
                        if (!layer.InitByNode(layerNode))
                        {
                            // 实例化图层失败
                        }
                        else
                        {
                            m_dataSource.Add(layer);
                        }
                    }
                }
                else if (node.Name.Equals("UnitTemplate") && !isExistedInfo)
                {
                    // 属性信息
                    OnApplyBaseProp(node);
                    // A false result from the subclass aborts Open: the chart is not loaded,
                    // OnFinishOpen is not called, and layers already read stay in m_dataSource.
                    if (!OnApplyTemplate(node))
                    {
                        return false;
                    }
                    isExistedInfo = true;
                }
                else if (node.Name.Equals("ChartInfo") && !isExistedChart)
                {
                    // chart信息
                    m_chart = BELNEZAChart.Serialize.SerializeUtility.StringToClass(node.InnerText) as BaseChart;
                    // The loaded chart replaces the old one; OnInitUnit then attaches it and
                    // disposes the old chart's controls that are no longer children, and
                    // OnChartStructLoaded is told true because series data came with it.
                    Enum.TryParse(node.Attributes["type"].Value.ToString(), out m_chartType);
                    // 初始化图版
                    OnInitUnit();
                    // 通知结构加载成功
                    OnChartStructLoaded(m_chart, true);
                    // Later ChartInfo nodes are ignored from here on.
                    isExistedChart = true;
                }
            }
            // 打开完成
            OnFinishOpen();
            // Without a ChartInfo node the constructor's chart stays in place and is refreshed
            // with whatever it held.
            if (m_chart != null)
            {
                // 刷新数据
                m_chart.RefreshChartData();
            }
            // Success does not require UnitTemplate or ChartInfo to be present, unlike
            // ApplyTemplate, which needs both.
            return true;
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        public virtual XmlNode SaveTemplate(XmlDocument xmlDoc)
        {
            // Same element name and type attribute as Save but without the data source node, so
            // the result can be fed to ApplyTemplate or to Open.
            XmlElement templateInfoNode = xmlDoc.CreateElement(UnitManager.UNIT_NODE_NAME);
            templateInfoNode.SetAttribute(UnitManager.UNIT_ATT_NAME, m_unitType.ToString());
            // chart模板
            XmlElement unitTemplateNode = xmlDoc.CreateElement("UnitTemplate");
            OnSaveBaseProp(xmlDoc, unitTemplateNode);
            OnSaveTemplate(xmlDoc, unitTemplateNode);
            templateInfoNode.AppendChild(unitTemplateNode);
            // chart模板
            if (m_chart != null)
            {
                XmlElement chartTemplateNode = xmlDoc.CreateElement("ChartInfo");
                // The flag is turned off only while the chart is serialized and then set back to
                // true, so a later Save still includes the series data.
                m_chart.SetSaveDataFlag(false);
                chartTemplateNode.InnerText = BELNEZAChart.Serialize.SerializeUtility.ClassToString(m_chart);
                m_chart.SetSaveDataFlag(true);
                chartTemplateNode.SetAttribute("type", m_chartType.ToString());
                templateInfoNode.AppendChild(chartTemplateNode);
            }

            return templateInfoNode;
        }
        /// <summary>
        /// 应用模板
        /// </summary>
        public virtual bool ApplyTemplate(XmlNode templateNode, IChartProxy dataProxy)
        {
            // 绑定数据源
            m_dataProxy = dataProxy;
            // 判断合法性
            if (templateNode == null || !templateNode.Name.Equals(UnitManager.UNIT_NODE_NAME))
            {
                // 应用空模板
                return this.ApplyEmptyTemplate(dataProxy);
            }
            // 属性信息是否存在
            bool isExistedInfo = false;
            // chart信息是否存在
            bool isExistedChart = false;
            // 获取图版类型
            Enum.TryParse(templateNode.Attributes[UnitManager.UNIT_ATT_NAME].Value.ToString(), out m_unitType);
            // 遍历子节点
            foreach (XmlNode node in templateNode.ChildNodes)
            {
                // A null or wrongly named node has already gone to ApplyEmptyTemplate above. As in
                // Open, only the first UnitTemplate and ChartInfo count; any data source node is
                // skipped, so the unit keeps its current layers.
                if (node.Name.Equals("UnitTemplate") && !isExistedInfo)
                {
                    // 属性信息
                    OnApplyBaseProp(node);
                    // A false result from the subclass ends the method before the chart is
                    // replaced and before OnFinishApply runs.
                    if (!OnApplyTemplate(node))
                    {
                        return false;
                    }
                    isExistedInfo = true;
                }
                else if (node.Name.Equals("ChartInfo") && !isExistedChart)
                {
                    // chart信息
                    m_chart = BELNEZAChart.Serialize.SerializeUtility.StringToClass(node.InnerText) as BaseChart;
                    Enum.TryParse(node.Attributes["type"].Value.ToString(), out m_chartType);
                    // 初始化图版
                    OnInitUnit();
                    // Series that travelled inside the template chart are cleared after
                    // OnInitUnit, so only layout and styling are kept; OnChartStructLoaded gets
                    // false to mark this template path.
                    m_chart.ClearAllSeries();
                    OnChartStructLoaded(m_chart, false);
                    // The method reports success only when both flags are true; a template missing
                    // either part still runs OnFinishApply but returns false.
                    isExistedChart = true;
                }
            }
            // 应用完成
            OnFinishApply();
            // 返回结果
            return isExistedInfo & isExistedChart;
        }
        /// <summary>
        /// 应用模板
        /// </summary>
        public virtual bool ApplyTemplate(BaseUnit templateUnit)
        {
            // Templates are exchanged only between units of the same type; a mismatch changes
            // nothing.
            if( this.m_unitType != templateUnit.UnitType)
            {
                return false;
            }
            // The template is serialized into a throwaway document and applied from there; the
            // template unit's proxy, not this unit's, becomes the data proxy.
            XmlDocument document = new XmlDocument();
            XmlNode node = templateUnit.SaveTemplate(document);
            return ApplyTemplate(node, templateUnit.m_dataProxy);
        }
        /// <summary>
        /// 应用空模板
        /// </summary>
        public virtual bool ApplyEmptyTemplate( IChartProxy dataProwxy)
        {
            // Only the proxy and the subclass hook are involved; the chart, layers and base
            // properties stay as they are.
            m_dataProxy = dataProwxy;
            OnApplyEmptyTemplate();
            return true;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        public virtual bool RefreshData()
        {
            // The subclass refresh runs only when a proxy is bound; it gets the live layer list.
            if (m_dataSource != null && m_dataProxy!= null)
            {
                OnRefreshData(m_dataSource);
            }
            // The chart is redrawn from its series either way, and the value returned is the
            // chart's refresh result, not OnRefreshData's.
            return m_chart.RefreshChartData();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public virtual bool RefreshSeriesData()
        {
            // Skips the data-source hook and only rebuilds the chart from the series it already
            // holds.
            if (m_chart == null)
            {
                return false;
            }
            return m_chart.RefreshChartData();
        }
        /// <summary>
        /// 重新布局
        /// </summary>
        public virtual bool ReLayout()
        {
            if (m_chart == null)
            {
                return false;
            }
            // OnCalSize decides the rectangle; then the chart is moved first and resized through
            // its own OnSizeChanged. BaseUnit_SizeChanged calls this on every resize of the unit.
            int x = 0;
            int y = 0;
            int width = 0;
            int height = 0;
            OnCalSize(out x, out y, out width, out height);
            m_chart.Location = new Point(x, y);
            m_chart.OnSizeChanged(width, height);
            return true;
        }
        /// <summary>
        /// 使本图版获取焦点
        /// </summary>
        public virtual bool FocusUnit()
        {
            if (m_chart == null)
            {
                return false;
            }
            // After focusing the chart, OnSelected marks this unit selected and passes the
            // selection up through parent units.
            m_chart.Focus();
            OnSelected(this);
            return true;
        }
        /// <summary>
        /// 判断是否拥有焦点
        /// </summary>
        public virtual bool IsFocused()
        {
            if (m_chart == null)
            {
                return false;
            }
            return m_chart.IsFocused;
        }
        /// <summary>
        /// 判断是否拥有焦点
        /// </summary>
        public virtual bool IsFocused( ChartType chartType)
        {
            if (m_chart == null)
            {
                return false;
            }
            // Focus counts only when the unit's chart type also matches the one asked for.
            if (m_chartType != chartType)
            {
                return false;
            }
            return m_chart.IsFocused;
        }
        /// <summary>
        /// 判断是否拥有焦点
        /// </summary>
        public virtual bool IsFocused(UnitType unitType)
        {
            if (m_chart == null)
            {
                return false;
            }
            // Focus counts only when the unit type also matches the one asked for.
            if (m_unitType != unitType)
            {
                return false;
            }
            return m_chart.IsFocused;
        }
        /// <summary>
        /// 添加获取焦点单元图
        /// </summary>
        public virtual BaseUnit GetFocused(bool isRecursion = false)
        {
            // Answers only for this unit: itself when its chart has focus, otherwise null.
            if (!IsFocused())
            {
                return null;
            }
            return this;
        }
        /// <summary>
        /// 添加获取焦点单元图
        /// </summary>
        public virtual BaseUnit GetFocused(ChartType chartType, bool isRecursion = false)
        {
            if (!IsFocused(chartType))
            {
                return null;
            }
            return this;
        }
        /// <summary>
        /// 添加获取焦点单元图
        /// </summary>
        public virtual BaseUnit GetFocused(UnitType unitType, bool isRecursion = false)
        {
            if (!IsFocused(unitType))
            {
                return null;
            }
            return this;
        }
        /// <summary>
        ///  获取匹配图类型的单元
        /// </summary>
        public virtual bool GetAllUnit(List<BaseUnit> outAllUnitList, UnitType unitType, bool isRecursion = false)
        {
            if(m_chart == null)
            {
                return false;
            }
            // A unit whose type is BaseUnit matches any requested type; any other unit must equal
            // the requested type exactly. A unit without a chart never matches.
            if (m_unitType != unitType && m_unitType != UnitType.BaseUnit)
            {
                return false;
            }
            // Appends to the caller's list without clearing it, so results from several calls add
            // up.
            outAllUnitList.Add(this);
            return true;
        }
        /// <summary>
        /// 获取选中的图版
        /// </summary>
        public virtual BaseUnit GetSelected(bool isRecursion = false)
        {
            if (!m_isSelected)
            {
                return null;
            }
            return this;
        }
        /// <summary>
        /// 取消选中
        /// </summary>
        public virtual bool CancelSelected()
        {
            // Goes through the property, so only the flag changes and the border vanishes at the
            // next repaint.
            IsSelected = false;
            return true;
        }

        /// <summary>
        /// 测试点命中情况
        /// </summary>
        public virtual bool Hit(int x, int y)
        {
            if (m_chart == null)
            {
                return false;
            }
            // The point is converted to chart client coordinates before the hit test, so callers
            // pass coordinates in the space CalClientPoint expects.
            Point p = m_chart.CalClientPoint(new Point(x, y));
            // Selection is overwritten with the result, so a miss also deselects this unit.
            m_isSelected = m_chart.HitTest(p);
            return m_isSelected;
        }
        /// <summary>
        /// 克隆图版
        /// </summary>
        public virtual BaseUnit Clone()
        {
            // The new unit comes from the unit manager with the same proxy, type and message box,
            // then gets structure only through SaveTemplate and ApplyTemplate; layers and series
            // data do not carry over. OnClone lets a subclass copy anything more.
            BaseUnit unit = UnitManager.CreateUnit(this.m_dataProxy, this.m_unitType, this.m_msgBox);
            XmlDocument doc = new XmlDocument();
            XmlNode node = this.SaveTemplate( doc);
            unit.ApplyTemplate(node, this.m_dataProxy);
            OnClone(unit);
            return unit;
        }
        /// <summary>
        /// 复制图版
        /// </summary>
        public virtual BaseUnit Copy()
        {
            // Same as Clone but round-trips through Save and Open, so layers and series data carry
            // over as well.
            BaseUnit unit = UnitManager.CreateUnit(this.m_dataProxy, this.m_unitType, this.m_msgBox);
            XmlDocument doc = new XmlDocument();
            XmlNode node = this.Save(doc);
            unit.Open(node, this.m_dataProxy);
            OnClone(unit);
            return unit;
        }
        /// <summary>
        /// 清空所有指定类型的适配器
        /// </summary>
        public virtual bool ClearAdapterList(AdapterType type)
        {
            // The Unknow type means all adapters here.
            if (type == AdapterType.Unknow)
            {
                // 所有
                m_adapterList.Clear();
                return true;
            }
            // Removes every adapter of the given type; none matching leaves the list unchanged.
            m_adapterList.RemoveAll(r => r.GetAdapterType() == type);
            return true;
        }
        /// <summary>
        /// 添加适配器
        /// </summary>
        public virtual bool AddAdapter(IAdapter adapter)
        {
            // Added as given; the same adapter can be added more than once.
            m_adapterList.Add(adapter);
            return true;
        }
        /// <summary>
        /// 获取所有适配器
        /// </summary>
        public virtual List<IAdapter> GetAllAdapter(AdapterType type)
        {
            List<IAdapter> adapterList = new List<IAdapter>();
            // Unlike ClearAdapterList, the Unknow type yields an empty result here, not all
            // adapters.
            if (type == AdapterType.Unknow)
            {
                return adapterList;
            }
            foreach (IAdapter item in m_adapterList)
            {
                if (item.GetAdapterType() != type)
                {
                    continue;
                }
                // Copies are returned, so changes to them do not reach the adapters the unit
                // holds.
                adapterList.Add(item.Copy());
            }
            return adapterList;
        }
        /// <summary>
        /// 根据ID获取图层
        /// </summary>
        public virtual BaseLayer GetLayerByID(Guid id)
        {
            // Only ConclusionLayer entries are compared by ID; other layer types are skipped. The
            // first match is returned, or null if none matches.
            foreach (BaseLayer layer in m_dataSource)
            {
                ConclusionLayer cLayer = layer as ConclusionLayer;
                if (cLayer == null)
                {
                    continue;
                }
                if (cLayer.ID.Equals(id))
                {
                    return layer;
                }
            }
            return null;
        }
        /// <summary>
        /// 导出成图片
        /// </summary>
        /// <param name="exportPath">导出路径</param>
        /// <param name="imageType">图片类型</param>
        /// <returns></returns>
        public virtual bool ExportImage(string exportPath, System.Drawing.Imaging.ImageFormat imageType)
        {
            m_chart.exportChartControl(exportPath, imageType);
            return true;
        }
        /// <summary>
        /// 导出成pdf
        /// </summary>
        /// <param name="exportPath">导出路径</param>
        /// <returns>成功为true 失败为false</returns>
        public virtual bool ExportPDF(string exportPath)
        {
            // Passes on the chart's own success flag.
            return m_chart.exportChartControl2Pdf(exportPath);
        }
        /// <summary>
        /// 发送错误提示
        /// </summary>
        protected bool PostErrMsg(string msg)
        {
            // Both paths return false, so a failing bool method can return this call's result
            // directly.
            if (m_msgBox == null)
            {
                return false;
            }
            m_msgBox.ShowMsg(msg);
            return false;
        }
        /// <summary>
        /// 发送错误提示
        /// </summary>
        protected bool PostErrMsgAutoHide(string msg, int hideTick = 3000)
        {
            if (m_msgBox == null)
            {
                return false;
            }
            // The hide interval goes to the message box unchanged, with 3000 as the default.
            m_msgBox.ShowMsg(msg, hideTick);
            return false;
        }
        #region 虚事件
        /// <summary>
        /// 保存模板
        /// </summary>
        protected virtual bool OnSaveTemplate(XmlDocument xmlDoc, XmlNode templateNode)
        {
            // Does nothing in the base; overrides add their own data to the UnitTemplate element
            // after the base properties.
            return true;
        }
        /// <summary>
        /// 应用模板
        /// </summary>
        protected virtual bool OnApplyTemplate(XmlNode templateNode)
        {
            // Returning false from an override aborts Open or ApplyTemplate.
            return true;
        }
        /// <summary>
        /// 应用空模板
        /// </summary>
        protected virtual bool OnApplyEmptyTemplate()
        {
            // Called from ApplyEmptyTemplate after the proxy is set.
            return true;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        protected virtual bool OnRefreshData(List<BaseLayer> dataSource)
        {
            // Called from RefreshData only when a proxy is bound, just before the chart refresh.
            return true;
        }
        /// <summary>
        /// 克隆完成
        /// </summary>
        protected virtual bool OnClone(BaseUnit newUnit)
        {
            // Called by Clone and Copy once the new unit is filled, with the new unit as argument.
            return true;
        }
        /// <summary>
        /// 初始化图版
        /// </summary>
        protected virtual bool OnInitUnit()
        {
            // The current child controls are recorded before the clear, so those not added back by
            // the new chart or by OnInitUnited can be disposed below.
            List<Control> oldControls = this.Controls.Cast<Control>().ToList();
            this.Controls.Clear();
            // The chart attaches to this unit and is placed at the origin; ReLayout later applies
            // padding and ratio.
            m_chart.AttachControl(this);
            m_chart.Location = new Point(0, 0);
            // These subscriptions are made on the current chart instance, and OnInitUnit runs
            // again for each chart loaded by Open or ApplyTemplate, so every new chart gets its
            // own set.
            m_chart.DrawMarklineEvent += new DrawMarkLine(this.AttachChart_DrawMarklineEvent);
            m_chart.DragDropEvent += new DragDrop(this.AttachChart_DragDropEvent);
            m_chart.SelectedChartEvent += new SelectedChart(this.AttachChart_SelectedChartEvent);
            m_chart.OnPaintEvent += new OnPaint(this.AttachChart_OnPaintEvent);
            m_chart.UpdateMenuStripEvent += new UpdateMenuStrip(this.OnShowMenuStrip);
            m_chart.SeriesSelectedEvent += new SeriesSelected(AttachChart_SeriesSelectedEvent);
            // The subclass hook runs before the disposal pass, so controls it puts back into
            // Controls are kept.
            bool inited = OnInitUnited(m_chart);
            foreach (Control oldCtrl in oldControls)
            {
                if (!this.Controls.Contains(oldCtrl))
                {
                    // Only controls that are no longer children are disposed, such as the previous
                    // chart's controls.
                    oldCtrl.Dispose();
                }
            }
            return inited;
        }
        /// <summary>
        /// 图版初始化完成
        /// </summary>
        protected virtual bool OnInitUnited(BaseChart chart)
        {
            return true;
        }
        /// <summary>
        /// 序列化基类属性
        /// </summary>
        protected virtual bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            // 集合框是否铺满单元
            templateNode.SetAttribute(UnitManager.UNIT_ATT_IS_DOCK_FULL, this.m_isDockFull.ToString());
            // 横纵比例
            templateNode.SetAttribute(UnitManager.UNIT_ATT_HV_ROTIA, this.m_HVRotia.ToString());
            // 代表值模式
            templateNode.SetAttribute(UnitManager.UNIT_ATT_REP_VAL_MODE, this.m_repValMode.ToString());
            // 分类方式
            templateNode.SetAttribute(UnitManager.UNIT_ATT_GROUP_VAL_MODE, m_groupValMode.ToString());
            // 边距
            templateNode.SetAttribute(UnitManager.UNIT_ATT_PADDING, BELNEZAChart.Serialize.SerializeUtility.ClassToString(this.Padding));
            // The five attributes above are read back one by one in OnApplyBaseProp; the padding
            // is stored as the chart library's serialized string.
            return true;
        }
        /// <summary>
        /// 反序列化基类属性
        /// </summary>
        protected virtual bool OnApplyBaseProp(XmlNode templateNode)
        {
            // 集合框是否铺满单元
            bool.TryParse(templateNode.Attributes[UnitManager.UNIT_ATT_IS_DOCK_FULL].Value.ToString(), out m_isDockFull);
            // 横纵比例
            double.TryParse(templateNode.Attributes[UnitManager.UNIT_ATT_HV_ROTIA].Value.ToString(), out m_HVRotia);
            // 代表值类型
            Enum.TryParse(templateNode.Attributes[UnitManager.UNIT_ATT_REP_VAL_MODE].Value.ToString(), out m_repValMode);
            // 分类方式
            try
            {
                // Only this read is guarded: if the attribute is missing, the null lookup throws
                // inside the try and m_groupValMode keeps its current value. The other four
                // attributes must be present, otherwise the exception leaves Open or
                // ApplyTemplate.
                Enum.TryParse(templateNode.Attributes[UnitManager.UNIT_ATT_GROUP_VAL_MODE].Value.ToString(), out m_groupValMode);
            }
            catch
            {
                // 如果是异常数据
            }
            // 边距
            this.Padding = (Padding)BELNEZAChart.Serialize.SerializeUtility.StringToClass(templateNode.Attributes[UnitManager.UNIT_ATT_PADDING].Value.ToString());
            // Values that fail to parse are not kept at their old values: TryParse sets false, 0
            // or the enum's zero value; a ratio of 0 makes OnCalSize give the chart zero width
            // when not docked full.
            return true;
        }
        /// <summary>
        /// 图版打开完成
        /// </summary>
        protected virtual bool OnFinishOpen()
        {
            // Runs once all children are handled, before the chart data refresh, whether or not
            // UnitTemplate or ChartInfo was found.
            return true;
        }
        /// <summary>
        /// 图版应用完成
        /// </summary>
        protected virtual bool OnFinishApply()
        {
            // Runs even when the template lacked a part, before ApplyTemplate returns its result.
            return true;
        }
        /// <summary>
        /// 创建图层类型
        /// </summary>
        protected virtual BaseLayer OnCreateDSLayer()
        {
            // Overrides return the subclass layer type so InitByNode reads that type's fields.
            return new BaseLayer();
        }
        /// <summary>
        /// 图结构加载完成
        /// </summary>
        protected virtual bool OnChartStructLoaded(BaseChart chart, bool isOpen)
        {
            // isOpen is true from Open, where series data is kept, and false from ApplyTemplate,
            // where series were just cleared.
            return true;
        }
        /// <summary>
        /// 绘制选中标志
        /// </summary>
        protected virtual bool OnDrawSelectedSign(Graphics dc, Rectangle bound)
        {
            // The border is drawn only when this flag is on, the parent is a BaseAssUnit holding
            // at least two units, and this unit is selected.
            if (this.Parent == null || !m_isDrawSelBorder)
            {
                return false;
            }
            BaseAssUnit assUnit = this.Parent as BaseAssUnit;
            if (assUnit == null || assUnit.UnitList == null || assUnit.UnitList.Count < 2)
            {
                return false;
            }
            if (!m_isSelected)
            {
                return false;
            }
            // The rectangle is inset so the 2-pixel pen stays inside the bound: for a bound of
            // 0,0,100,50 it is drawn at 1,1 with size 97 by 47.
            dc.DrawRectangle(m_selBorderPen, bound.X + 1, bound.Y + 1, bound.Width - 3, bound.Height - 3);
            return true;
        }
        /// <summary>
        /// 计算chart所应处的位置
        /// </summary>
        protected virtual bool OnCalSize(out int x, out int y, out int width, out int height)
        {
            // The starting rectangle is the client area minus padding; with docking full it is
            // used unchanged.
            x = this.Padding.Left;
            y = this.Padding.Top;
            width = this.Width - this.Padding.Left - this.Padding.Right;
            height = this.Height - this.Padding.Top - this.Padding.Bottom;
            if (m_isDockFull)
            {
                return true;
            }
            // 铺满canvas的比例
            double vw = width;
            double vh = height;
            // Compares the available ratio with the wanted one, e.g. a 400×200 area with ratio 1.0
            // gives vr 2.0, so the chart becomes 200 wide and x moves right by 100 to centre it.
            double vr = vw / vh;
            // A zero height makes vr infinite in double math, so this branch is taken and the
            // width becomes 0.
            if (vr >= m_HVRotia)
            {
                width = (int)(height * m_HVRotia);
                x = this.Padding.Left + (int)((vw - width) / 2f);
            }
            else
            {
                // Taller-than-wanted areas keep the width and shrink the height, e.g. 200×400 at
                // ratio 1.0 gives height 200 and y moves down by 100.
                height = (int)(width / m_HVRotia);
                y = this.Padding.Top + (int)((vh - height) / 2f);
            }
            return true;
        }
        /// <summary>
        /// 选中了图版
        /// </summary>
        protected virtual bool OnSelected(BaseUnit unit)
        {
            // The flag is set before the parent check, so a unit without a parent is still marked
            // selected but reports false.
            m_isSelected = true;
            if (this.Parent == null)
            {
                return false;
            }
            // Selection goes up through every parent that is a BaseUnit, marking each selected;
            // the highest such unit repaints itself.
            BaseUnit unitParent = this.Parent as BaseUnit;
            if (unitParent == null)
            {
                // 直接刷新
                this.Refresh();
                return true;
            }
            return unitParent.OnSelected(this);
        }

        /// <summary>
        /// 系列图版发生改变
        /// </summary>
        protected virtual bool OnSeriesViewChanged(BaseSeries series, BaseElemView oldView, BaseElemView newView)
        {
            return true;
        }
        /// <summary>
        /// 系列名称发生改变
        /// </summary>
        protected virtual bool OnSeriesNameChanged(BaseSeries series, string oldName, string newName)
        {
            return true;
        }
        /// <summary>
        /// 显示菜单
        /// </summary>
        protected virtual bool OnShowMenuStrip(SelectElemType selElemType, BaseSeries series)
        {
            // Wired to the chart's menu update event; the menu is reset first so element types not
            // handled below get no menu at all.
            m_selSeries = series;
            this.ContextMenuStrip = null;
            // 如果是系列 提供系列右键菜单
            if (selElemType == SelectElemType.ElemSeries ||
                selElemType == SelectElemType.ElemNumLabel ||
                selElemType == SelectElemType.ElemHotSpot)
            {
                // A right-click on a series, its label or a hot spot offers Hide only, enabled
                // while the series is visible; Show stays hidden here.
                if (m_selSeries != null)
                {
                    menuItemSeriesShow.Visible = false;
                    menuItemSeriesHide.Enabled = m_selSeries.View.Visible;
                }
                // 隐藏点
                if (series != null && series.View is ElemViewDot)
                {
                    // Point hiding is offered only for series drawn as dots.
                    menuItemHidePoint.Visible = true;
                }
                else
                {
                    menuItemHidePoint.Visible = false;
                }
                this.ContextMenuStrip = menuSeries;
            }
            else if (selElemType == SelectElemType.ElemTitle)
            {
                // 标题
                List<BaseSeries> allSeries = m_chart.GetAllSeries();
                // For a title click the first series with a focused view becomes the target; its
                // Show and Hide entries are enabled by its visibility. If no view is focused, no
                // menu appears.
                foreach (BaseSeries item in allSeries)
                {
                    if (!item.View.IsFocused)
                    {
                        continue;
                    }
                    m_selSeries = item;
                    menuItemSeriesShow.Visible = true;
                    menuItemSeriesShow.Enabled = !item.View.Visible;
                    menuItemSeriesHide.Enabled = item.View.Visible;
                    menuItemHidePoint.Visible = false;
                    this.ContextMenuStrip = menuSeries;
                    break;
                }
            }
            else if (selElemType == SelectElemType.FittingLine)
            {
                // 拟合线
                this.ContextMenuStrip = menuFittingLine;
            }
            // A fitting line click uses the separate fitting menu; its handlers act on m_selSeries
            // as stored above.
            return true;
        }
        /// <summary>
        /// 更新拟合线菜单
        /// </summary>
        protected void UpdateFittingMeunVisible(bool visible)
        {
            // Only the first separator and the fitting submenu are toggled; toolStripSepFitting
            // keeps the state it already has.
            toolStripSeparator1.Visible = visible;
            menuItemFitting.Visible = visible;
        }

        protected int GetMaxConfidenceDivider(List<IAdpDivider> divList, RenderConfidenceType type)
        {
            // Returns the index of the first divider with the highest confidence, or -1.
            // Confidences 3, 7, 7, -1 give index 1, because the strict comparison keeps the
            // earlier of equal values; -2, -5 give -1 because the best is negative; an empty list
            // gives -1.
            int resIndex = -1;
            int maxConfi = int.MinValue;
            int confi = 0;
            for (int i = 0; i < divList.Count; i++)
            {
                confi = divList[i].GetConfidence(type);
                if (confi <= maxConfi)
                {
                    continue;
                }
                maxConfi = confi;
                resIndex = i;
            }
            if (resIndex < 0 || maxConfi < 0)
            {
                return -1;
            }
            return resIndex;
        }
        #endregion

        #region chart事件
        private void BaseUnit_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the chart's position and size in step with the unit.
            ReLayout();
        }
        private bool AttachChart_DrawMarklineEvent(Graphics dc, double mouseX, double mouseY)
        {
            // With no callback set, the chart is told nothing was drawn.
            if (m_callbackDrawCrossLine == null)
            {
                return false;
            }
            return this.m_callbackDrawCrossLine(this, dc, mouseX, mouseY);
        }
        private bool AttachChart_DragDropEvent(DragEventArgs e)
        {
            // With no callback set, the drop is reported as not handled.
            if (m_callbackDrapDrop == null)
            {
                return false;
            }
            return m_callbackDrapDrop(this, e);
        }
        private bool AttachChart_SelectedChartEvent(BaseChart chart)
        {
            // A click on the chart selects this unit and passes the selection up through parent
            // units.
            return OnSelected(this);
        }
        private bool AttachChart_SeriesSelectedEvent(BaseSeries seletedSeries)
        {
            SeriesDataForm seriesDataForm = TeldaRex.Constant.Environment.GetInstance().SeriesData;
            // The shared series data form is updated only if it is already open, so selecting a
            // series never opens it.
            if (!seriesDataForm.Visible)
            {
                return false;
            }
            seriesDataForm.SetChart(this.m_chart, m_unitType);
            return true;
        }
        private bool AttachChart_OnPaintEvent(Graphics dc, Rectangle bound)
        {
            // The border is drawn only while selected; OnDrawSelectedSign adds further conditions,
            // and the handler reports true either way.
            if (m_isSelected)
            {
                OnDrawSelectedSign(dc, bound);
            }
            return true;
        }
        #endregion

        #region 菜单

        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            if (m_selSeries == null)
            {
                return;
            }
            // In the fitting line menu the selected series is the clicked line, so its ID names
            // the fitting to remove.
            this.m_chart.RemoveFittingLine(m_selSeries.ID);
            this.m_chart.RefreshChart();
        }
        private void menuItemEditFitting_Click(object sender, EventArgs e)
        {
            if (m_selSeries == null || m_selSeries.View == null)
            {
                return;
            }
            bool isYFitter = false;
            BaseFittingLine fLine = null;
            // Two kinds of fitting: a series whose view is a BaseFittingView carries its fitting
            // and is updated as a 2D fitting; otherwise the chart looks the line up by series ID
            // and updates it by line.
            BaseFittingView view = m_selSeries.View as BaseFittingView;
            if (view == null)
            {
                fLine = m_chart.GetFittingLine(m_selSeries.ID);
                isYFitter = true;
            }
            else
            {
                fLine = view.AttachFitting;
                isYFitter = false;
            }
            if (fLine == null)
            {
                return;
            }
            FittingEditForm fittingEditForm = new FittingEditForm(fLine);
            // 打开界面
            DialogResult res = fittingEditForm.ShowDialog();
            fittingEditForm.Dispose();
            // Any result other than OK leaves the chart unchanged.
            if (res != DialogResult.OK)
            {
                return;
            }
            if (isYFitter)
            {
                m_chart.UpdateFittingByLine(fittingEditForm.FittingLine);
            }
            else
            {
                m_chart.UpdateFitting2D(fittingEditForm.FittingLine);
            }
        }
        private void menuItemSaveFitting_Click(object sender, EventArgs e)
        {
            if (m_selSeries == null || m_selSeries.View == null || m_dataProxy == null)
            {
                return;
            }
            // Writing a formula back needs the X axis binding that only an XY unit has.
            XYUnit.XYUnit xyUnit = this as XYUnit.XYUnit;
            if (xyUnit == null)
            {
                return;
            }
            // 获取焦点拟合线
            BaseFittingLine fLine = null;
            BaseFittingView view = m_selSeries.View as BaseFittingView;
            if (view == null)
            {
                fLine = m_chart.GetFittingLine(m_selSeries.ID);
            }
            else
            {
                fLine = view.AttachFitting;
            }
            if (fLine == null)
            {
                return;
            }
            // The formula text is built from the fitted coefficients with the sign folded in: K 2
            // and B -3 give "2*X-3", B 3 gives "2*X+3". Numbers use the current culture's format.
            FittingType fityType = fLine.Param.RegressionType;
            string fittingFormula = "";
            switch (fityType)
            {
                case FittingType.Linear:
                    if (fLine.Fittinger is LinearFitting)
                    {
                        LinearFitting fitter = fLine.Fittinger as LinearFitting;
                        if (fitter.B < 0)
                        {
                            fittingFormula = string.Format("{0}*X-{1}", fitter.K, Math.Abs(fitter.B));
                        }
                        else
                        {
                            fittingFormula = string.Format("{0}*X+{1}", fitter.K, fitter.B);
                        }
                    }
                    break;
                case FittingType.Logrithm:
                    if (fLine.Fittinger is LogFitting)
                    {
                        LogFitting fitter = fLine.Fittinger as LogFitting;
                        if (fitter.B < 0)
                        {
                            fittingFormula = string.Format("{0}*log(X)-{1}", fitter.K, Math.Abs(fitter.B));
                        }
                        else
                        {
                            fittingFormula = string.Format("{0}*log(X)+{1}", fitter.K, fitter.B);
                        }
                    }
                    break;
                case FittingType.Exponential:
                    if (fLine.Fittinger is ExponentialFitting)
                    {
                        ExponentialFitting fitter = fLine.Fittinger as ExponentialFitting;
                        // The exponent coefficient is printed as it is, so A 1.5 and B -0.2 give
                        // "1.5*exp(-0.2*X)".
                        fittingFormula = string.Format("{0}*exp({1}*X)", fitter.A, fitter.B);
                    }
                    break;
                case FittingType.Power:
                    if (fLine.Fittinger is PowerFitting)
                    {
                        PowerFitting fitter = fLine.Fittinger as PowerFitting;
                        fittingFormula = string.Format("{0}*pow(X,{1})", fitter.A, fitter.B);
                    }
                    break;
            }
            // 公式回存
            SaveVirtualFitting(fLine.Name, fittingFormula);
        }
        protected virtual bool SaveVirtualFitting(string fittingName, string fittingFormula)
        {
            XYUnit.XYUnit xyUnit = this as XYUnit.XYUnit;
            // At least one X axis index must be bound; otherwise the user is told to bind axis
            // data and nothing is saved.
            if (xyUnit == null || xyUnit.XAxisIndexList.Count < 1)
            {
                XtraMessageBox.Show("请先给图版的轴绑定数据源信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // 公式回存
            BELNEZACurveIndex xAxisData = xyUnit.XAxisIndexList.First();
            // Only the first X axis index is used.
            m_dataProxy.SaveVirtualFitting(fittingName, fittingFormula, xAxisData, null);
            return true;
        }
        private void menuItemSeriesShow_Click(object sender, EventArgs e)
        {
            if (m_selSeries == null)
            {
                return;
            }
            // Visibility changes only reach the screen after RefreshChart.
            this.m_selSeries.View.Visible = true;
            this.m_chart.RefreshChart();
        }
        private void menuItemSeriesHide_Click(object sender, EventArgs e)
        {
            if (m_selSeries == null)
            {
                return;
            }
            this.m_selSeries.View.Visible = false;
            this.m_chart.RefreshChart();
        }
        private void menuItemHidePoint_Click(object sender, EventArgs e)
        {
            if (m_selSeries == null)
            {
                return;
            }
            // Only the points focused in the view are hidden; with none focused, nothing changes.
            List<int> focusedIndexList = m_selSeries.View.GetFocusedSrcDataIndex();
            if (focusedIndexList == null || focusedIndexList.Count < 1)
            {
                return;
            }
            foreach (int index in focusedIndexList)
            {
                // Each focused index points into the series' source data, and null entries are
                // skipped.
                AxisValue av = m_selSeries.Data[index];
                if (av == null)
                {
                    continue;
                }
                m_selSeries.EnableElem(av.x, av.y, false);
            }
            // Draw data is recomputed so the disabled points drop out, then the focus is cleared
            // with index -1.
            m_chart.CalSeriesDrawData(m_selSeries);
            m_selSeries.View.FocuseElemByIndex(-1);
        }
        protected virtual void menuItemSeriesData_Click(object sender, EventArgs e)
        {
            // Virtual so subclasses can replace the Data menu action; the Property item also ends
            // in ShowSeriesData.
            ShowSeriesData();
        }
        private void menuItemSeriesProp_Click(object sender, EventArgs e)
        {
            ShowSeriesData();
        }
        private void menuItemFittingLine_Click(object sender, EventArgs e)
        {
            menuItemEditFitting_Click(sender, e);
        }
        protected virtual void ShowSeriesData()
        {
            if (m_selSeries == null || m_chart == null)
            {
                return;
            }
            SeriesDataForm seriesDataForm = TeldaRex.Constant.Environment.GetInstance().SeriesData;
            // The shared form is hidden, loaded with this chart, then shown again with this unit
            // as owner.
            seriesDataForm.Visible = false;
            seriesDataForm.SetChart(this.m_chart, m_unitType);
            seriesDataForm.Show(this);
        }
        private void menuItemFittingLinear_Click(object sender, EventArgs e)
        {
            // Uses m_selSeries, which OnShowMenuStrip sets before the menu opens; the fit spans
            // the whole series on the left X and Y axes and is named after the series.
            FittingParam param = new FittingParam();
            Guid fitID = Guid.Empty;
            param.Name = "系列" + m_selSeries.NameOneLine + "的线性拟合线";
            param.RegressionType = FittingType.Linear;
            param.DataSourceType = FittingDataType.DataSeries;
            param.RangeType = FittingRangeType.WholeLine;
            param.X = AttachAxis.XAxisAtLeft;
            param.Y = AttachAxis.YAxisAtLeft;
            param.DataIDList = new List<Guid>() { m_selSeries.ID };
            this.m_chart.Fitting2D(param, ref fitID);
            this.m_chart.RefreshChart();
        }
        private void menuItemFittingExp_Click(object sender, EventArgs e)
        {
            // Same parameters as the linear fit apart from the exponential type and name.
            FittingParam param = new FittingParam();
            Guid fitID = Guid.Empty;
            param.Name = "系列" + m_selSeries.NameOneLine + "的指数拟合线";
            param.RegressionType = FittingType.Exponential;
            param.DataSourceType = FittingDataType.DataSeries;
            param.RangeType = FittingRangeType.WholeLine;
            param.X = AttachAxis.XAxisAtLeft;
            param.Y = AttachAxis.YAxisAtLeft;
            param.DataIDList = new List<Guid>() { m_selSeries.ID };
            this.m_chart.Fitting2D(param, ref fitID);
            this.m_chart.RefreshChart();
        }
        private void menuItemFittingLog_Click(object sender, EventArgs e)
        {
            // Same parameters as the linear fit apart from the logarithmic type and name.
            FittingParam param = new FittingParam();
            Guid fitID = Guid.Empty;
            param.Name = "系列" + m_selSeries.NameOneLine + "的对数拟合线";
            param.RegressionType = FittingType.Logrithm;
            param.DataSourceType = FittingDataType.DataSeries;
            param.RangeType = FittingRangeType.WholeLine;
            param.X = AttachAxis.XAxisAtLeft;
            param.Y = AttachAxis.YAxisAtLeft;
            param.DataIDList = new List<Guid>() { m_selSeries.ID };
            this.m_chart.Fitting2D(param, ref fitID);
            this.m_chart.RefreshChart();
        }
        private void menuItemFittingPow_Click(object sender, EventArgs e)
        {
            // Same parameters as the linear fit apart from the power type and name.
            FittingParam param = new FittingParam();
            Guid fitID = Guid.Empty;
            param.Name = "系列" + m_selSeries.NameOneLine + "的幂拟合线";
            param.RegressionType = FittingType.Power;
            param.DataSourceType = FittingDataType.DataSeries;
            param.RangeType = FittingRangeType.WholeLine;
            param.X = AttachAxis.XAxisAtLeft;
            param.Y = AttachAxis.YAxisAtLeft;
            param.DataIDList = new List<Guid>() { m_selSeries.ID };
            this.m_chart.Fitting2D(param, ref fitID);
            this.m_chart.RefreshChart();
        }
        #endregion

        #region 组件
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && m_selBorderPen != null)
            {
                // The selection pen comes from a field initializer and not from the designer
                // container, so it is disposed here explicitly.
                m_selBorderPen.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuSeries = new ContextMenuStrip(this.components);
            this.menuItemSeriesShow = new ToolStripMenuItem();
            this.menuItemSeriesHide = new ToolStripMenuItem();
            this.menuItemHidePoint = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.menuItemSeriesData = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.menuItemFitting = new ToolStripMenuItem();
            this.menuItemFittingLinear = new ToolStripMenuItem();
            this.menuItemFittingExp = new ToolStripMenuItem();
            this.menuItemFittingLog = new ToolStripMenuItem();
            this.menuItemFittingPow = new ToolStripMenuItem();
            this.toolStripSepFitting = new ToolStripSeparator();
            this.menuItemSeriesProp = new ToolStripMenuItem();
            this.menuFittingLine = new ContextMenuStrip(this.components);
            this.menuItemDelete = new ToolStripMenuItem();
            this.menuItemFittingLine = new ToolStripMenuItem();
            this.menuItemEditFitting = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.menuItemSaveFitting = new ToolStripMenuItem();
            this.menuSeries.SuspendLayout();
            this.menuFittingLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuSeries
            // 
            this.menuSeries.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuSeries.Items.AddRange(new ToolStripItem[] {
            this.menuItemSeriesShow,
            this.menuItemSeriesHide,
            this.menuItemHidePoint,
            this.toolStripSeparator2,
            this.menuItemSeriesData,
            this.toolStripSeparator1,
            this.menuItemFitting,
            this.toolStripSepFitting,
            this.menuItemSeriesProp});
            this.menuSeries.Name = "menuSeries";
            this.menuSeries.Size = new System.Drawing.Size(124, 166);
            // 
            // menuItemSeriesShow
            // 
            this.menuItemSeriesShow.Name = "menuItemSeriesShow";
            this.menuItemSeriesShow.Size = new System.Drawing.Size(123, 24);
            this.menuItemSeriesShow.Text = "显示";
            this.menuItemSeriesShow.Click += new System.EventHandler(this.menuItemSeriesShow_Click);
            // 
            // menuItemSeriesHide
            // 
            this.menuItemSeriesHide.Name = "menuItemSeriesHide";
            this.menuItemSeriesHide.Size = new System.Drawing.Size(123, 24);
            this.menuItemSeriesHide.Text = "隐藏";
            this.menuItemSeriesHide.Click += new System.EventHandler(this.menuItemSeriesHide_Click);
            // 
            // menuItemHidePoint
            // 
            this.menuItemHidePoint.Name = "menuItemHidePoint";
            this.menuItemHidePoint.Size = new System.Drawing.Size(123, 24);
            this.menuItemHidePoint.Text = "隐藏点";
            this.menuItemHidePoint.Click += new System.EventHandler(this.menuItemHidePoint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(120, 6);
            // 
            // menuItemSeriesData
            // 
            this.menuItemSeriesData.Name = "menuItemSeriesData";
            this.menuItemSeriesData.Size = new System.Drawing.Size(123, 24);
            this.menuItemSeriesData.Text = "数据";
            this.menuItemSeriesData.Click += new System.EventHandler(this.menuItemSeriesData_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(120, 6);
            // 
            // menuItemFitting
            // 
            this.menuItemFitting.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuItemFittingLinear,
            this.menuItemFittingExp,
            this.menuItemFittingLog,
            this.menuItemFittingPow});
            this.menuItemFitting.Name = "menuItemFitting";
            this.menuItemFitting.Size = new System.Drawing.Size(123, 24);
            this.menuItemFitting.Text = "拟合";
            this.menuItemFitting.Visible = false;
            // 
            // menuItemFittingLinear
            // 
            this.menuItemFittingLinear.Name = "menuItemFittingLinear";
            this.menuItemFittingLinear.Size = new System.Drawing.Size(114, 26);
            this.menuItemFittingLinear.Text = "线性";
            this.menuItemFittingLinear.Click += new System.EventHandler(this.menuItemFittingLinear_Click);
            // 
            // menuItemFittingExp
            // 
            this.menuItemFittingExp.Name = "menuItemFittingExp";
            this.menuItemFittingExp.Size = new System.Drawing.Size(114, 26);
            this.menuItemFittingExp.Text = "指数";
            this.menuItemFittingExp.Click += new System.EventHandler(this.menuItemFittingExp_Click);
            // 
            // menuItemFittingLog
            // 
            this.menuItemFittingLog.Name = "menuItemFittingLog";
            this.menuItemFittingLog.Size = new System.Drawing.Size(114, 26);
            this.menuItemFittingLog.Text = "对数";
            this.menuItemFittingLog.Click += new System.EventHandler(this.menuItemFittingLog_Click);
            // 
            // menuItemFittingPow
            // 
            this.menuItemFittingPow.Name = "menuItemFittingPow";
            this.menuItemFittingPow.Size = new System.Drawing.Size(114, 26);
            this.menuItemFittingPow.Text = "幂";
            this.menuItemFittingPow.Click += new System.EventHandler(this.menuItemFittingPow_Click);
            // 
            // toolStripSepFitting
            // 
            this.toolStripSepFitting.Name = "toolStripSepFitting";
            this.toolStripSepFitting.Size = new System.Drawing.Size(120, 6);
            this.toolStripSepFitting.Visible = false;
            // 
            // menuItemSeriesProp
            // 
            this.menuItemSeriesProp.Name = "menuItemSeriesProp";
            this.menuItemSeriesProp.Size = new System.Drawing.Size(123, 24);
            this.menuItemSeriesProp.Text = "属性";
            this.menuItemSeriesProp.Click += new System.EventHandler(this.menuItemSeriesProp_Click);
            // 
            // menuFittingLine
            // 
            this.menuFittingLine.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuFittingLine.Items.AddRange(new ToolStripItem[] {
            this.menuItemDelete,
            this.toolStripSeparator3,
            this.menuItemEditFitting,
            this.menuItemSaveFitting,
            this.toolStripSeparator4,
            this.menuItemFittingLine});
            this.menuFittingLine.Name = "menuFittingLine";
            this.menuFittingLine.Size = new System.Drawing.Size(176, 140);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Name = "menuItemDelete";
            this.menuItemDelete.Size = new System.Drawing.Size(175, 24);
            this.menuItemDelete.Text = "删除";
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItemFittingLine
            // 
            this.menuItemFittingLine.Name = "menuItemFittingLine";
            this.menuItemFittingLine.Size = new System.Drawing.Size(175, 24);
            this.menuItemFittingLine.Text = "属性";
            this.menuItemFittingLine.Click += new System.EventHandler(this.menuItemFittingLine_Click);
            // 
            // menuItemEditFitting
            // 
            this.menuItemEditFitting.Name = "menuItemEditFitting";
            this.menuItemEditFitting.Size = new System.Drawing.Size(175, 24);
            this.menuItemEditFitting.Text = "公式编辑";
            this.menuItemEditFitting.Click += new System.EventHandler(this.menuItemEditFitting_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(172, 6);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(172, 6);
            // 
            // menuItemSaveFitting
            // 
            this.menuItemSaveFitting.Name = "menuItemSaveFitting";
            this.menuItemSaveFitting.Size = new System.Drawing.Size(175, 24);
            this.menuItemSaveFitting.Text = "公式回存";
            this.menuItemSaveFitting.Click += new System.EventHandler(this.menuItemSaveFitting_Click);
            // 
            // BaseUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BaseUnit";
            this.Size = new System.Drawing.Size(700, 505);
            this.SizeChanged += new System.EventHandler(this.BaseUnit_SizeChanged);
            this.menuSeries.ResumeLayout(false);
            this.menuFittingLine.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
