/*
 * Defines three property dialogs that fill a BasePropertyForm with axis tab pages and a
 * title-and-legend page. Constructors create each axis page as numeric ModSetBasAxsNum or text
 * ModSetBasAxsTxt, set its direction and axis index, then call SetAttachChart. SetAttachChart
 * hands a unit or a bare chart to every page through InitData. OnInitTabPageList registers the
 * pages under display names with Dictionary.Add, so every name must be unique. XYChartForm has one
 * page per direction, DepthV10Form derives its pages from the chart's existing sub-axes, and
 * XYChartFormEx takes them from caller lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BELNEZAChart.Chart;
using BELNEZAChart.Axis;
using BELNEZAChart;
using BELNEZAChart.Diagram;
using TeldaRex.Mod.PropertyTabPage;
using TeldaRex.Unit;
using TeldaRex.Unit.XYUnit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 横纵轴可分别选择数字轴或文本轴
    /// </summary>
    public class XYChartForm : BasePropertyForm
    {
        /// <summary>
        /// 当前绑定的图元 
        /// </summary>
        private BaseUnit m_baseUnits = null;

        /// <summary>
        /// X轴
        /// </summary>
        private IChartPropTabPage m_ucXAxis = null;
        /// <summary>
        /// Y轴
        /// </summary>
        private IChartPropTabPage m_ucYAxis = null;
        /// <summary>
        /// 其它
        /// </summary>
        private ModSetBasOther m_ucOther = new ModSetBasOther();
        /// <summary>
        /// Creates no axis pages; m_ucXAxis and m_ucYAxis stay null here.
        /// </summary>
        public XYChartForm()
            : base()
        { 
        }

        /// <summary>
        /// 创建时指定图元，此时主图在图元上 
        /// </summary>
        /// <param name="baseUnits">当前绑定的图元</param>
        /// <param name="xAxisIsVal">X轴是否为数字轴，true时为数字轴，false时为文本轴</param>
        /// <param name="yAxisIsVal">Y轴是否为数字轴，true时为数字轴，false时为文本轴</param>
        /// <param name="isAutoRangeShow">是否显示自动区间，true时要显示自动设置区间，计算最小值和最大值的复选框，可进行选择，false时，此复选框不显示</param>
        public XYChartForm(BaseUnit baseUnits, bool xAxisIsVal = true, bool yAxisIsVal = true, bool isAutoRangeShow = true)
            : base()
        {
            // The first page argument is true for X and false for Y. Index -1 matches the first
            // page DepthV10Form creates, the one before any sub-axis. The auto-range flag is
            // applied only to numeric pages.
            if (xAxisIsVal)
            {
                ModSetBasAxsNum xAxisNum = new ModSetBasAxsNum(true, -1);
                xAxisNum.SetAutoVisible(isAutoRangeShow);
                m_ucXAxis = xAxisNum;
            }
            else m_ucXAxis = new ModSetBasAxsTxt(true, -1);

            if (yAxisIsVal)
            {
                ModSetBasAxsNum yAxisNum = new ModSetBasAxsNum(false, -1);
                yAxisNum.SetAutoVisible(isAutoRangeShow);
                m_ucYAxis = yAxisNum;
            }
            else m_ucYAxis = new ModSetBasAxsTxt(false, -1);

            // The pages must exist before this call, because SetAttachChart passes the unit to
            // each of them.
            SetAttachChart(baseUnits);
        }

        /// <summary>
        /// 创建时指定主图
        /// </summary>
        /// <param name="baseChart">当前主图</param>
        /// <param name="xAxisIsVal">X轴是否为数字轴，true时为数字轴，false时为文本轴</param>
        /// <param name="yAxisIsVal">Y轴是否为数字轴，true时为数字轴，false时为文本轴</param>
        /// <param name="isAutoRangeShow">是否显示自动区间，true时要显示自动设置区间，计算最小值和最大值的复选框，可进行选择，false时，此复选框不显示</param>
        public XYChartForm(BaseChart baseChart, bool xAxisIsVal = true, bool yAxisIsVal = true, bool isAutoRangeShow = true)
        {
            if (xAxisIsVal)
            {
                ModSetBasAxsNum xAxisNum = new ModSetBasAxsNum(true, -1);
                xAxisNum.SetAutoVisible(isAutoRangeShow);
                m_ucXAxis = xAxisNum;
            }
            else m_ucXAxis = new ModSetBasAxsTxt(true, -1);

            if (yAxisIsVal)
            {
                ModSetBasAxsNum yAxisNum = new ModSetBasAxsNum(false, -1);
                yAxisNum.SetAutoVisible(isAutoRangeShow);
                m_ucYAxis = yAxisNum;
            }
            else m_ucYAxis = new ModSetBasAxsTxt(false, -1);

            // Binding a bare chart leaves m_baseUnits null; see SetAttachChart(BaseChart).
            SetAttachChart(baseChart);
        }

        /// <summary>
        /// 设置编辑的图元
        /// </summary>
        /// <param name="baseUnits"></param>
        /// <returns></returns>
        public bool SetAttachChart(BaseUnit baseUnits)
        {
            // Stores the unit, then loads the X page, the Y page and the other page from that same
            // unit.
            m_baseUnits = baseUnits;

            m_ucXAxis.InitData(m_baseUnits);
            m_ucYAxis.InitData(m_baseUnits);
            m_ucOther.InitData(m_baseUnits);
            return true;
        }

        /// <summary>
        /// 设置编辑的chart
        /// </summary>
        /// <param name="baseChart"></param>
        /// <returns></returns>
        public bool SetAttachChart(BaseChart baseChart)
        {
            // The form keeps no reference to the chart itself, and after this call it holds no
            // unit either.
            m_baseUnits = null;

            m_ucXAxis.InitData(baseChart);
            m_ucYAxis.InitData(baseChart);
            m_ucOther.InitData(baseChart);
            return true;
        }

        /// <summary>
        /// 子类可处理该函数来实现对Page界面的动态填充 
        /// </summary>
        /// <param name="pageList">当前已有的pages</param>
        /// <returns></returns>
        protected override bool OnInitTabPageList(Dictionary<string, IChartPropTabPage> pageList)
        {
            // Keys are the tab captions; Add throws an ArgumentException if pageList already holds
            // one of them.
            pageList.Add("X轴", m_ucXAxis);
            pageList.Add("Y轴", m_ucYAxis);
            pageList.Add("标题和图例", m_ucOther);
            return true;
        }
    }

    /// <summary>
    /// 纵轴为深度轴，且深度在Y轴
    /// </summary>
    public class DepthV10Form : BasePropertyForm
    {
        /// <summary>
        /// 当前绑定的图元 
        /// </summary>
        private DepthUnit m_baseUnits = null;

        /// <summary>
        /// X轴配置名字列表
        /// </summary>
        private List<string> m_xAxisNameList = null;
        /// <summary>
        /// Y轴配置名字列表
        /// </summary>
        private List<string> m_yAxisNameList = null;

        /// <summary>
        /// X轴配置列表
        /// </summary>
        private List<IChartPropTabPage> m_ucXAxisList = new List<IChartPropTabPage>();
        /// <summary>
        /// Y轴配置列表
        /// </summary>
        private List<IChartPropTabPage> m_ucYAxisList = new List<IChartPropTabPage>();

        /// <summary>
        /// 其它
        /// </summary>
        private ModSetBasOther m_ucOther = new ModSetBasOther();
        /// <summary>
        /// Leaves both page lists empty and both name lists null. OnInitTabPageList then adds only
        /// the other page, because each loop's count test on the empty page list fails before the
        /// null name list is read.
        /// </summary>
        public DepthV10Form()
            : base()
        {
        }

        /// <summary>
        /// 绑定图元创建
        /// </summary>
        /// <param name="baseUnits">绑定的图元</param>
        public DepthV10Form(DepthUnit baseUnits)
            : base()
        {
            // Without an attached chart, or when its diagram is not a DiagramXY, the constructor
            // returns before creating axis pages or calling SetAttachChart, so the form stays
            // unbound.
            if (baseUnits.AttachChart == null) return;
            DiagramXY diagramXY = baseUnits.AttachChart.GetDiagram() as DiagramXY; //注意，这里要求绘图是XY做图
            if (diagramXY == null) return;

            // Sub-axis counts drive both names and pages: n sub-axes give n+1 names and, in the
            // loops below, n+1 pages with indices -1 to n-1.
            List<BaseAxis> retx = diagramXY.GetAllSubAxisX();
            List<BaseAxis> rety = diagramXY.GetAllSubAxisY();

            // For example, 0 sub-axes give one page named X轴, and 1 gives X轴(下侧) for index -1 and
            // X轴(上侧) for index 0. 3 give X主轴 followed by X子轴1 to X子轴3, for indices -1, 0, 1 and 2.
            if (retx.Count <= 0) m_xAxisNameList = new List<string>() { "X轴" };
            else if (retx.Count == 1) m_xAxisNameList = new List<string>() { "X轴(下侧)", "X轴(上侧)" };
            else if (retx.Count > 1)
            {
                m_xAxisNameList = new List<string>() { "X主轴" };
                for (int i = 1; i <= retx.Count; i++) m_xAxisNameList.Add("X子轴" + i);
            }
            if (rety.Count <= 0) m_yAxisNameList = new List<string>() { "Y轴" };
            else if (rety.Count == 1) m_yAxisNameList = new List<string>() { "Y轴(左侧)", "Y轴(右侧)" };
            else if (rety.Count > 1)
            {
                m_yAxisNameList = new List<string>() { "Y主轴" };
                for (int i = 1; i <= rety.Count; i++) m_yAxisNameList.Add("Y子轴" + i);
            }
            // Index -1 is the first page, followed by one page per sub-axis. Every page here is
            // numeric and shows the auto-range box.
            for (int i = -1; i < retx.Count; i++)
            {
                ModSetBasAxsNum axsNum = new ModSetBasAxsNum(true, i);
                axsNum.SetAutoVisible(true);
                // Templates stay enabled on X pages only when IsXAxisValue is true, and on Y pages
                // only when it is false, so exactly one direction keeps them.
                if (!baseUnits.IsXAxisValue) axsNum.SetTemplateEnable(false);
                m_ucXAxisList.Add(axsNum);
            }
            for (int i = -1; i < rety.Count; i++)
            {
                ModSetBasAxsNum axsNum = new ModSetBasAxsNum(false, i);
                axsNum.SetAutoVisible(true);
                if (baseUnits.IsXAxisValue) axsNum.SetTemplateEnable(false);
                m_ucYAxisList.Add(axsNum);
            }

            SetAttachChart(baseUnits);
        }

        /// <summary>
        /// 绑定主图创建
        /// </summary>
        /// <param name="baseChart">绑定的主图</param>
        public DepthV10Form(BaseChart baseChart, bool isYDepth)
            : base()
        {
            // A null chart returns before any page is built, like the early exits of the unit
            // constructor.
            if (baseChart == null) return;

            DiagramXY diagramXY = baseChart.GetDiagram() as DiagramXY; //注意，这里要求绘图是XY做图
            if (diagramXY == null) return;

            List<BaseAxis> retx = diagramXY.GetAllSubAxisX();
            List<BaseAxis> rety = diagramXY.GetAllSubAxisY();

            if (retx.Count <= 0) m_xAxisNameList = new List<string>() { "X轴" };
            else if (retx.Count == 1) m_xAxisNameList = new List<string>() { "X轴(下侧)", "X轴(上侧)" };
            else if (retx.Count > 1)
            {
                m_xAxisNameList = new List<string>() { "X主轴" };
                for (int i = 1; i <= retx.Count; i++) m_xAxisNameList.Add("X子轴" + i);
            }
            if (rety.Count <= 0) m_yAxisNameList = new List<string>() { "Y轴" };
            else if (rety.Count == 1) m_yAxisNameList = new List<string>() { "Y轴(左侧)", "Y轴(右侧)" };
            else if (rety.Count > 1)
            {
                m_yAxisNameList = new List<string>() { "Y主轴" };
                for (int i = 1; i <= rety.Count; i++) m_yAxisNameList.Add("Y子轴" + i);
            }
            for (int i = -1; i < retx.Count; i++)
            {
                ModSetBasAxsNum axsNum = new ModSetBasAxsNum(true, i);
                axsNum.SetAutoVisible(true);
                // isYDepth plays the role IsXAxisValue has in the unit constructor: true keeps
                // templates on the X pages and disables them on the Y pages.
                if (!isYDepth) axsNum.SetTemplateEnable(false);
                m_ucXAxisList.Add(axsNum);
            }
            for (int i = -1; i < rety.Count; i++)
            {
                ModSetBasAxsNum axsNum = new ModSetBasAxsNum(false, i);
                axsNum.SetAutoVisible(true);
                if (isYDepth) axsNum.SetTemplateEnable(false);
                m_ucYAxisList.Add(axsNum);
            }
            SetAttachChart(baseChart);
        }

        /// <summary>
        /// 设置当前绑定的图元
        /// </summary>
        /// <param name="baseUnits">当前绑定的图元</param>
        /// <returns></returns>
        public bool SetAttachChart(DepthUnit baseUnits)
        {
            // Each X page, each Y page and then the other page receive the same unit.
            m_baseUnits = baseUnits;

            foreach (IChartPropTabPage axis in m_ucXAxisList)
            {
                axis.InitData(m_baseUnits);
            }
            foreach (IChartPropTabPage axis in m_ucYAxisList)
            {
                axis.InitData(m_baseUnits);
            }
            m_ucOther.InitData(m_baseUnits);
            return true;
        }

        /// <summary>
        /// 设置绑定的主图
        /// </summary>
        /// <param name="baseChart">绑定的主图</param>
        /// <returns></returns>
        public bool SetAttachChart(BaseChart baseChart)
        {
            m_baseUnits = null;

            foreach (IChartPropTabPage axis in m_ucXAxisList)
            {
                axis.InitData(baseChart);
            }
            foreach (IChartPropTabPage axis in m_ucYAxisList)
            {
                axis.InitData(baseChart);
            }
            m_ucOther.InitData(baseChart);
            return true;
        }

        /// <summary>
        /// 子类可处理该函数来实现对Page界面的动态填充 
        /// </summary>
        /// <param name="pageList">当前已有的pages</param>
        /// <returns></returns>
        protected override bool OnInitTabPageList(Dictionary<string, IChartPropTabPage> pageList)
        {
            // Pages and names pair by position, and the shorter list sets how many tabs appear;
            // extra pages or extra names are dropped.
            for (int i = 0; i < m_ucXAxisList.Count && i < m_xAxisNameList.Count; i++)
            {
                pageList.Add(m_xAxisNameList[i], m_ucXAxisList[i]);
            }
            for (int i = 0; i < m_ucYAxisList.Count && i < m_yAxisNameList.Count; i++)
            {
                pageList.Add(m_yAxisNameList[i], m_ucYAxisList[i]);
            }

            // The title and legend page is always added last, after all axis tabs.
            pageList.Add("标题和图例", m_ucOther);
            return true;
        }
    }

    /// <summary>
    /// 可配置多个X轴和Y轴，每个轴可选择数字轴或文本轴
    /// </summary>
    public class XYChartFormEx : BasePropertyForm
    {
        /// <summary>
        /// 当前绑定的图元 
        /// </summary>
        private BaseUnit m_baseUnits = null;

        /// <summary>
        /// X轴配置名字列表
        /// </summary>
        private List<string> m_xAxisNameList = null;
        /// <summary>
        /// Y轴配置名字列表
        /// </summary>
        private List<string> m_yAxisNameList = null;

        /// <summary>
        /// X轴配置列表
        /// </summary>
        private List<IChartPropTabPage> m_ucXAxisList = new List<IChartPropTabPage>();
        /// <summary>
        /// Y轴配置列表
        /// </summary>
        private List<IChartPropTabPage> m_ucYAxisList = new List<IChartPropTabPage>();

        /// <summary>
        /// 其它
        /// </summary>
        private ModSetBasOther m_ucOther = new ModSetBasOther();
        /// <summary>
        /// Creates no pages, and both name lists remain null.
        /// </summary>
        public XYChartFormEx()
            : base()
        {
        }

        /// <summary>
        /// 绑定图元创建
        /// </summary>
        /// <param name="baseUnits">绑定的图元</param>
        /// <param name="xAxisNameList">X轴名称列表</param>
        /// <param name="yAxisNameList">Y轴名称列表</param>
        /// <param name="xAxisIsValList">X轴是数字轴情况列表，true时为数字轴，false时为文本轴</param>
        /// <param name="yAxisIsValList">Y轴是数字轴情况列表，true时为数字轴，false时为文本轴</param>
        /// <param name="xAxisIsAutoRangeList">X轴是否显示自动区间复选框的列表</param>
        /// <param name="yAxisIsAutoRangeList">Y轴是否显示自动区间复选框的列表</param>
        public XYChartFormEx(BaseUnit baseUnits, List<string> xAxisNameList, List<string> yAxisNameList, List<bool> xAxisIsValList, List<bool> yAxisIsValList, List<bool> xAxisIsAutoRangeList, List<bool> yAxisIsAutoRangeList)
            : base()
        {
            // The list references are stored as given, so changes the caller makes before
            // OnInitTabPageList runs show up in the tab names.
            m_xAxisNameList = xAxisNameList;
            m_yAxisNameList = yAxisNameList;
            // Only positions present in both the type list and the auto-range list produce a page.
            // For example, xAxisIsValList {true, false} with xAxisIsAutoRangeList {true} yields
            // one numeric X page.
            for (int i = 0; i < xAxisIsValList.Count && i < xAxisIsAutoRangeList.Count; i++)
            {
                // A false entry makes a text page, and the matching auto-range flag is not used.
                if (xAxisIsValList[i])
                {
                    // Position i maps to axis index i - 1: position 0 gives index -1, the first
                    // page, and position k addresses sub-axis k-1, as in DepthV10Form's numbering.
                    ModSetBasAxsNum axsNum = new ModSetBasAxsNum(true, i - 1);
                    axsNum.SetAutoVisible(xAxisIsAutoRangeList[i]);
                    m_ucXAxisList.Add(axsNum);
                }
                else m_ucXAxisList.Add(new ModSetBasAxsTxt(true, i - 1));
            }
            for (int i = 0; i < yAxisIsValList.Count && i < yAxisIsAutoRangeList.Count; i++)
            {
                if (yAxisIsValList[i])
                {
                    ModSetBasAxsNum axsNum = new ModSetBasAxsNum(false, i - 1);
                    axsNum.SetAutoVisible(yAxisIsAutoRangeList[i]);
                    m_ucYAxisList.Add(axsNum);
                }
                else m_ucYAxisList.Add(new ModSetBasAxsTxt(false, i - 1));
            }

            // Binding happens after all pages exist, so each page receives the unit.
            SetAttachChart(baseUnits);
        }

        /// <summary>
        /// 绑定主图创建
        /// </summary>
        /// <param name="baseChart">绑定的主图</param>
        /// <param name="xAxisNameList">X轴名称列表</param>
        /// <param name="yAxisNameList">Y轴名称列表</param>
        /// <param name="xAxisIsValList">X轴是数字轴情况列表，true时为数字轴，false时为文本轴</param>
        /// <param name="yAxisIsValList">Y轴是数字轴情况列表，true时为数字轴，false时为文本轴</param>
        /// <param name="xAxisIsAutoRangeList">X轴是否显示自动区间复选框的列表</param>
        /// <param name="yAxisIsAutoRangeList">Y轴是否显示自动区间复选框的列表</param>
        public XYChartFormEx(BaseChart baseChart, List<string> xAxisNameList, List<string> yAxisNameList, List<bool> xAxisIsValList, List<bool> yAxisIsValList, List<bool> xAxisIsAutoRangeList, List<bool> yAxisIsAutoRangeList)
            : base()
        {
            // Builds the pages exactly as the unit constructor does; only the bound object
            // differs.
            m_xAxisNameList = xAxisNameList;
            m_yAxisNameList = yAxisNameList;
            for (int i = 0; i < xAxisIsValList.Count && i < xAxisIsAutoRangeList.Count; i++)
            {
                if (xAxisIsValList[i])
                {
                    ModSetBasAxsNum axsNum = new ModSetBasAxsNum(true, i - 1);
                    axsNum.SetAutoVisible(xAxisIsAutoRangeList[i]);
                    m_ucXAxisList.Add(axsNum);
                }
                else m_ucXAxisList.Add(new ModSetBasAxsTxt(true, i - 1));
            }
            for (int i = 0; i < yAxisIsValList.Count && i < yAxisIsAutoRangeList.Count; i++)
            {
                if (yAxisIsValList[i])
                {
                    ModSetBasAxsNum axsNum = new ModSetBasAxsNum(false, i - 1);
                    axsNum.SetAutoVisible(yAxisIsAutoRangeList[i]);
                    m_ucYAxisList.Add(axsNum);
                }
                else m_ucYAxisList.Add(new ModSetBasAxsTxt(false, i - 1));
            }

            SetAttachChart(baseChart);
        }

        /// <summary>
        /// 设置编辑的图元
        /// </summary>
        /// <param name="baseUnits"></param>
        /// <returns></returns>
        public bool SetAttachChart(BaseUnit baseUnits)
        {
            m_baseUnits = baseUnits;

            foreach (IChartPropTabPage axis in m_ucXAxisList)
            {
                axis.InitData(m_baseUnits);
            }
            foreach (IChartPropTabPage axis in m_ucYAxisList)
            {
                axis.InitData(m_baseUnits);
            }
            m_ucOther.InitData(m_baseUnits);
            return true;
        }

        /// <summary>
        /// 设置编辑的chart
        /// </summary>
        /// <param name="baseChart"></param>
        /// <returns></returns>
        public bool SetAttachChart(BaseChart baseChart)
        {
            // After a chart binding m_baseUnits is null, so the field reflects only a unit binding
            // made after it.
            m_baseUnits = null;

            foreach (IChartPropTabPage axis in m_ucXAxisList)
            {
                axis.InitData(baseChart);
            }
            foreach (IChartPropTabPage axis in m_ucYAxisList)
            {
                axis.InitData(baseChart);
            }
            m_ucOther.InitData(baseChart);
            return true;
        }

        /// <summary>
        /// 子类可处理该函数来实现对Page界面的动态填充 
        /// </summary>
        /// <param name="pageList">当前已有的pages</param>
        /// <returns></returns>
        protected override bool OnInitTabPageList(Dictionary<string, IChartPropTabPage> pageList)
        {
            // Each tab takes its name from the caller's list at the same position. Names must
            // differ from each other, from the Y names and from 标题和图例, or Add throws.
            for (int i = 0; i < m_ucXAxisList.Count && i < m_xAxisNameList.Count; i++)
            {
                pageList.Add(m_xAxisNameList[i], m_ucXAxisList[i]);
            }

            for (int i = 0; i < m_ucYAxisList.Count && i < m_yAxisNameList.Count; i++)
            {
                pageList.Add(m_yAxisNameList[i], m_ucYAxisList[i]);
            }

            // Added after every X and Y tab, so it is always the last page.
            pageList.Add("标题和图例", m_ucOther);
            return true;
        }
    }
}
