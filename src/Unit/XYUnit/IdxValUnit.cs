/*
 * Plots values against a string-labelled index axis. On refresh, an AdpAssStrVal adapter maps one
 * index-axis source and one or more value-axis sources into m_attachSourceData. The z-axis
 * assignment and the extra adapters then run on that data, and each resulting series gets its view
 * from CreateSeriesView. Views are cached in m_viewList and handed out by position through
 * m_curViewIndex, so saved styles are reapplied in series order. SetColorBar and CleanColorBar
 * switch between plain dot views and z-value colour dot views, and both empty the view cache so
 * the next refresh rebuilds the views.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml;
using DevExpress.XtraEditors;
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
    public class IdxValUnit : XYUnit
    {
        /// <summary>
        /// When true, the X axis carries the values and Y carries the index labels. The flag is
        /// passed to the index mapper, chooses which axis becomes the value axis, and is stored in
        /// templates.
        /// </summary>
        public bool IsXVal = false;
        public bool IsColorBar = false;
        public ColorGroup ColorBarGroup = null;

        /// <summary>
        /// Position of the last view handed out by CreateSeriesView. Refresh resets it to -1 so the
        /// first series takes m_viewList[0].
        /// </summary>
        protected int m_curViewIndex = -1;
        /// <summary>
        /// Cached views in series-creation order. They are reused across refreshes and serialized
        /// into templates.
        /// </summary>
        protected List<BaseElemView> m_viewList = new List<BaseElemView>();

        public IdxValUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, BELNEZAChart.ChartType.UnKnown)
        {
            m_unitType = UnitType.IdxVal;
            m_propFormType = SeriesPropType.AddBaseInfo;
            m_repValMode = RepValMode.AllValue;

            m_isDrawSelBorder = true;
        }

        /// <summary>
        /// Also resets the z-index mode to None and empties the view cache, so the next refresh
        /// creates plain dot views again. It always returns false.
        /// </summary>
        public bool CleanColorBar()
        {
            IsColorBar = false;
            if (ColorBarGroup != null) ColorBarGroup.CleanColor();
            ColorBarGroup = null;
            ZIdxDSMode = AssZIdxMode.None;
            CleanViewBuffer();
            return false;
        }
        /// <summary>
        /// Values and colours are paired by position and the extra entries of the longer list are
        /// ignored. For example, 3 values and 2 colours give two signs named "0" and "1".
        /// </summary>
        public bool SetColorBar(List<double> repValList, List<Color> clrList)
        {
            IsColorBar = true;
            ColorBarGroup = new ColorGroup();
            for (int a = 0; a < repValList.Count && a < clrList.Count; a++)
                ColorBarGroup.AddColor(new ColorSign(a.ToString(), repValList[a], clrList[a]));
            ColorBarGroup.Name = "散点色标";
            CleanViewBuffer();
            return true;
        }
        public bool CleanViewBuffer()
        {
            m_viewList.Clear();
            return true;
        }
        #region 保存模板
        protected override bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            base.OnSaveBaseProp(xmlDoc, templateNode);

            templateNode.SetAttribute("IsXVal", IsXVal.ToString());
            return true;
        }
        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            base.OnApplyBaseProp(templateNode);

            // A missing attribute leaves IsXVal unchanged, while text that does not parse sets it
            // to false, because TryParse writes false on failure.
            if (templateNode.Attributes["IsXVal"] != null) Boolean.TryParse(templateNode.Attributes["IsXVal"].Value.ToString(), out IsXVal);
            return true;
        }
        protected override bool OnSaveTemplate(XmlDocument xmlDoc, XmlNode templateNode)
        {
            if (!base.OnSaveTemplate(xmlDoc, templateNode)) return false;

            //颜色
            if (IsColorBar && ColorBarGroup != null)
                templateNode.AppendChild(ColorBarGroup.CreateXmlNode(xmlDoc));

            // The ViewList element is written even when no views are cached, and each view is
            // stored as a serialized string.
            XmlElement viewListNode = xmlDoc.CreateElement("ViewList");
            templateNode.AppendChild(viewListNode);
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

            foreach (XmlNode node in templateNode.ChildNodes)
            {
                // Any colour group node turns the colour bar on, and with several nodes the last
                // one wins. With none, the current colour bar state is kept.
                if (node.Name.Equals(ColorGroup.NodeName))
                {
                    ColorBarGroup = new ColorGroup();
                    ColorBarGroup.InitByXMLNode(node);
                    IsColorBar = true;
                }
            }

            //结论视图信息
            m_viewList.Clear();
            foreach (XmlNode node in templateNode.ChildNodes)
            {
                if (!node.Name.Equals("ViewList")) continue;
                foreach (XmlNode viewInfo in node.ChildNodes)
                {
                    if (!viewInfo.Name.Equals("ViewInfo")) continue;
                    // Entries that do not deserialize to a BaseElemView are skipped, which shifts
                    // every later view one place earlier in series order.
                    BaseElemView view = SerializeUtility.StringToClass(viewInfo.InnerText) as BaseElemView;
                    if (view == null) continue;

                    m_viewList.Add(view);
                }
            }
            return true;
        }
        #endregion
        #region 刷新数据
        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            // Restarts view handout so series reuse cached views from the first one.
            m_curViewIndex = -1;

            m_chart.ClearAllSeries();
            // Exactly one index source and at least one value source are required.
            if (XAxisIndexList.Count != 1 || YAxisIndexList.Count < 1 || m_dataProxy == null)
                return PostErrMsgAutoHide("请先给图版的序号轴、值轴绑定数据源!", 3000);
            else if (dataSource.Count < 1) return PostErrMsgAutoHide("请先选择层信息!", 3000);

            //---------加载序号值数据-------------
            AdpAssStrVal idxMapper = new AdpAssStrVal(XAxisIndexList[0], YAxisIndexList, IsXVal, 1, 1);
            // This shared source is filled by the mapper and then read by the z-axis step, the
            // extra adapters and ToSeries, in that order.
            m_attachSourceData = new UnitDataSource(dataSource, null, null);
            if (!idxMapper.Execute(m_dataProxy, m_attachSourceData))
                return PostErrMsgAutoHide("数据统计失败!", 3000);

            AssZAxisVal(m_attachSourceData);
            foreach (IAdapter adapter in m_adapterList)
                adapter.Execute(m_dataProxy, m_attachSourceData);

            //---------创建序列-------------
            List<BaseSeries> ds = m_attachSourceData.ToSeries(CreateSeriesView, "");
            foreach (var s in ds)
            {
                ElemViewDot view = s.View as ElemViewDot;
                // Keeps the legend marker the same as the dot symbol drawn on the chart.
                if (view != null) s.AttachLegend.LegendSymbolType = view.SymbolType;
                m_chart.AddSeries(s, false);
            }

            //---------设置坐标-------------
            if (IsXVal) SetXAxisIsValue(); else SetYAxisIsValue();
            // The index axis gets half an interval of padding at each end. For example, StartIndex
            // 1, interval 1 and 4 entries in DepthList give the range 0.5 to 4.5, with ticks
            // starting at 1, spaced 1 apart and labelled from StrList.
            SetAxisTickVal(!IsXVal, idxMapper.StartIndex - idxMapper.IndexInterval / 2.0
                , idxMapper.StartIndex + idxMapper.IndexInterval * (idxMapper.DepthList.Count - 1) + idxMapper.IndexInterval / 2.0,
                idxMapper.StartIndex, idxMapper.IndexInterval, idxMapper.StrList);

            AutoXYRange();
            return true;
        }
        protected override BaseLayer OnCreateDSLayer()
        {
            return new ConclusionLayer();
        }
        protected override bool OnApplyEmptyTemplate()
        {
            base.OnApplyEmptyTemplate();
            IsColorBar = false;
            ColorBarGroup = null;
            CleanViewBuffer();
            m_repValMode = RepValMode.AllValue;
            return true;
        }
        /// <summary>
        /// Swaps newView in at the old view's position, compared by reference, so its saved order
        /// is kept; a view not found is appended.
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
        #endregion

        /// <summary>
        /// Called by ToSeries once per series. A cached view at the current position is reused;
        /// otherwise a new one is built and cached.
        /// </summary>
        BaseElemView CreateSeriesView(string name, List<int> groupIDList, List<IAdpDivider> dividerList)
        {
            BaseElemView view = null;

            m_curViewIndex++;
            if (m_curViewIndex < m_viewList.Count) view = m_viewList[m_curViewIndex];
            else
            {
                // The colour bar needs both the flag and a group; otherwise a solid dot is
                // coloured from the colour library by name and position.
                if (!IsColorBar || ColorBarGroup == null)
                {
                    view = new ElemViewDot();
                    view.PenColor = TeldaRex.Constant.Environment.GetInstance().GetColorByClrLib(name, m_curViewIndex);
                    view.ElemBrush = new SolidBrush(view.PenColor);
                }
                else
                {
                    ElemViewZValClrDot zclrView = new ElemViewZValClrDot();
                    zclrView.ColorSignList.AddRange(ColorBarGroup.Colors);
                    view = zclrView;
                }
                ((ElemViewDot)view).SymbolType = TeldaRex.Constant.Environment.GetInstance().GetSymByClrLib(name, m_curViewIndex);
                m_viewList.Add(view);
            }

            // The highest-confidence dividers for colour and for dot symbol override the view's
            // style, including a reused cached view; -1 means no such divider. groupIDList is
            // indexed in parallel with dividerList.
            int maxIndex = GetMaxConfidenceDivider(dividerList, RenderConfidenceType.Color);
            int dotSymbolMaxIndex = GetMaxConfidenceDivider(dividerList, RenderConfidenceType.DotSymbol);

            if (maxIndex >= 0)
            {
                view.PenColor = dividerList[maxIndex].GetRenderColor(groupIDList[maxIndex]);
                view.ElemBrush = new SolidBrush(view.PenColor);
            }
            if (dotSymbolMaxIndex >= 0 && view is ElemViewDot)
                (view as ElemViewDot).SymbolType = dividerList[dotSymbolMaxIndex].GetDotSymbol(groupIDList[dotSymbolMaxIndex]);

            view.CanDrag = false;
            view.CanFocus = true;
            return view;
        }
    }
}
