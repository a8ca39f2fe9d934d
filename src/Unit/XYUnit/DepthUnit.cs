/*
 * A chart unit that plots indicator values against depth, with one axis holding the values and the
 * other the depth. A refresh builds one data source for each curve bound to the value axis and
 * runs the depth-assignment and division adapters on it. It then merges the results, runs the
 * unit's extra adapters and turns everything into series. Series views are handed out in order
 * from m_viewList, so each series position keeps its look across refreshes. That list is written
 * to and read from templates, and is updated when a series view is replaced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DotNetUtilites.MsgBox;
using BELNEZAChart;
using BELNEZAChart.Series;
using BELNEZAChart.Serialize;
using TeldaRex.Proxy;
using TeldaRex.Class;
using System.Xml;
using DotNetBaseUI;
using TeldaRex.Method;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Constant;
using BELNEZA.DataInterface.DataModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace TeldaRex.Unit.XYUnit
{
    /// <summary>
    /// 深度类的计算单元，X轴为指标值，Y轴为深度
    /// </summary>
    public class DepthUnit : XYUnit
    {
        /// <summary>
        /// Alias for IsXMainAxis: when true, XAxisIndexList supplies the value curves; when false,
        /// YAxisIndexList does.
        /// </summary>
        public bool IsXAxisValue
        {
            get { return IsXMainAxis; }
            set { IsXMainAxis = value; }
        }

        /// <summary>
        /// 当前ViewIndex
        /// </summary>
        protected int m_curViewIndex = -1;
        /// <summary>
        /// 当前绘图视图集合
        /// </summary>
        protected List<BaseElemView> m_viewList = new List<BaseElemView>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataProxy">数据代理</param>
        /// <param name="msgBox">信息框</param>
        public DepthUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, ChartType.XYChart)
        {
            m_unitType = UnitType.DepthVal;
            m_propFormType = SeriesPropType.AddBaseInfo;
            m_repValMode = RepValMode.AllValue;
            m_isDrawSelBorder = true;
            // With this default, YAxisIndexList holds the value curves until Rotated flips it.
            this.IsXMainAxis = false;
            IsXAutoRange = true;
            IsYAutoRange = true;
        }

        /// <summary>
        /// 指标值和深度切换
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool Rotated()
        {
            // The flag is flipped before the axes and index lists are swapped, so that RefreshData
            // rebuilds the series in the new orientation.
            IsXAxisValue = !IsXAxisValue;
            RotatedXYAxis();
            RotatedXYDataIndex();
            return RefreshData();
        }

        /// <summary>
        /// 清空视图缓存
        /// </summary>
        /// <returns>清空操作是否成功</returns>
        public bool CleanViewBuffer()
        {
            // After clearing, the next refresh creates fresh polyline views with environment
            // colors and pen styles.
            m_viewList.Clear();
            return true;
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        /// <param name="xmlDoc">Xml文件</param>
        /// <param name="templateNode">模板结点</param>
        /// <returns>保存是否成功</returns>
        protected override bool OnSaveTemplate(XmlDocument xmlDoc, XmlNode templateNode)
        {
            if (!base.OnSaveTemplate(xmlDoc, templateNode))
                return false;
            // Views are written in list order, which is the order CreateSeriesView hands them out.
            XmlElement viewListNode = xmlDoc.CreateElement("ViewList");
            templateNode.AppendChild(viewListNode);
            foreach (BaseElemView tepView in m_viewList)
            {
                XmlElement viewInfoNode = xmlDoc.CreateElement("ViewInfo");
                viewInfoNode.InnerText = SerializeUtility.ClassToString(tepView);
                viewListNode.AppendChild(viewInfoNode);
            }
            return true;
        }

        /// <summary>
        /// 应用模板
        /// </summary>
        /// <param name="templateNode">模板结点</param>
        /// <returns>应用模板的操作是否成功</returns>
        protected override bool OnApplyTemplate(XmlNode templateNode)
        {
            if (!base.OnApplyTemplate(templateNode))
                return false;
            // Clearing first makes the template replace the cached views. Entries that do not
            // deserialize to a BaseElemView are skipped, which moves later views to earlier series
            // positions.
            m_viewList.Clear();
            foreach (XmlNode item in templateNode.ChildNodes)
            {
                if (!item.Name.Equals("ViewList"))
                    continue;
                foreach (XmlNode viewItem in item.ChildNodes)
                {
                    if (!viewItem.Name.Equals("ViewInfo"))
                        continue;
                    BaseElemView tepView = SerializeUtility.StringToClass(viewItem.InnerText) as BaseElemView;
                    if (tepView == null)
                        continue;
                    m_viewList.Add(tepView);
                }
            }
            return true;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <returns>数据刷新是否成功</returns>
        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            // Reset here so that view reuse starts from the first cached view.
            m_curViewIndex = -1;
            m_chart.ClearAllSeries();
            // The check follows the orientation: only the value axis list must be non-empty. Each
            // failure returns the result of PostErrMsgAutoHide, shown for 3000 ms.
            if ((IsXAxisValue && (XAxisIndexList.Count < 1)) ||
                (!IsXAxisValue && (YAxisIndexList.Count < 1)))
                return PostErrMsgAutoHide("请先给图版的绑定数据源!", 3000);
            else if (dataSource.Count < 1)
                return PostErrMsgAutoHide("请先选择井或层信息!", 3000);
            bool isAutoLocateLenRange = false;
            AdpDivDS adpDivDS = new AdpDivDS();
            AdpAssDepVal adpAssDepVal = new AdpAssDepVal(this.IsXMainAxis);
            UnitDataSource temSource = null;
            // Collects the layers of every curve on m_dataSource with no axis index of its own.
            m_attachSourceData = new UnitDataSource(m_dataSource, null, null);
            // One pass per value-axis curve, each with a UnitDataSource that carries only that
            // curve's index on the matching axis.
            for (int i = 0; i < (IsXAxisValue ? XAxisIndexList.Count : YAxisIndexList.Count); i++)
            {
                if (IsXAxisValue)
                    temSource = new UnitDataSource(m_dataSource, XAxisIndexList[i], null);
                else
                    temSource = new UnitDataSource(m_dataSource, null, YAxisIndexList[i]);
                // A curve whose depth/value assignment fails adds no series.
                if (!adpAssDepVal.Execute(m_dataProxy, temSource))
                    continue;

                // DataRange2Limit(0.1) is called after each successful assignment until it first
                // returns true, then not again for the remaining curves.
                if (!isAutoLocateLenRange)
                    isAutoLocateLenRange = adpAssDepVal.DataRange2Limit(0.1);
                
                // 因为深度类的层是一条线，所以只要执行数据分割就行了。
                adpDivDS.Execute(m_dataProxy, temSource);
                // 由于不是把数据一次加完，所以数据图例序号不会根据序号自动生成，而是按顺序依次生成
                m_attachSourceData.DataSource.AddRange(temSource.DataSource);
            }
            // Z values and the extra adapters are applied once, to the merged source rather than
            // to each curve.
            AssZAxisVal(m_attachSourceData);
            foreach (IAdapter adapterItem in m_adapterList)
                adapterItem.Execute(m_dataProxy, m_attachSourceData);

            // ToSeries calls CreateSeriesView once per series it builds, so views are consumed in
            // series order.
            List<BaseSeries> serList = m_attachSourceData.ToSeries(CreateSeriesView, "");
            foreach (BaseSeries serItem in serList)
            {
                // Dot views pass their symbol type to the legend entry.
                ElemViewDot view = serItem.View as ElemViewDot;
                if (view != null)
                    serItem.AttachLegend.LegendSymbolType = view.SymbolType;
                m_chart.AddSeries(serItem, false);
            }
            AutoXYRange(true, true);
            AutoXYRange();
            return true;
        }

        protected override BaseLayer OnCreateDSLayer()
        {
            return new ConclusionLayer();
        }

        /// <summary>
        /// 应用空模板
        /// </summary>
        /// <returns></returns>
        protected override bool OnApplyEmptyTemplate()
        {
            // The base result is ignored and true is always returned; value mode and orientation
            // go back to the constructor defaults.
            base.OnApplyEmptyTemplate();
            m_repValMode = RepValMode.AllValue;
            this.IsXMainAxis = false;
            return true;
        }

        /// <summary>
        /// 当序列视图发生变化时被调用
        /// </summary>
        /// <param name="series">当前处理的序列</param>
        /// <param name="oldView">序列旧视图</param>
        /// <param name="newView">序列新视图</param>
        protected override bool OnSeriesViewChanged(BaseSeries series, BaseElemView oldView, BaseElemView newView)
        {
            // Replacing in place keeps newView at oldView's position, so the next refresh gives it
            // to the same series. If oldView is not found, i ends at the list count and newView is
            // appended. For example, with 3 cached views and no match, it becomes the fourth.
            int i = 0;
            for (; i < this.m_viewList.Count; i++)
            {
                if (m_viewList[i] == oldView)
                {
                    m_viewList[i] = newView;
                    break;
                }
            }
            if (i >= m_viewList.Count)
                m_viewList.Add(newView);
            return base.OnSeriesViewChanged(series, oldView, newView);
        }

        /// <summary>
        /// 视图处理器
        /// </summary>
        /// <param name="name">序列名称</param>
        /// <param name="groupIDList">GroupID集合</param>
        /// <param name="dividerList">分割器集合</param>
        private BaseElemView CreateSeriesView(string name, List<int> groupIDList, List<IAdpDivider> dividerList)
        {
            BaseElemView view = null;
            // Example: with 2 cached views, the first two series reuse them and the third creates
            // a new view at position 2.
            this.m_curViewIndex++;
            if (this.m_curViewIndex < this.m_viewList.Count)
            {
                view = this.m_viewList[m_curViewIndex];
            }
            else
            {
                // New views are polylines whose color and pen style come from the environment,
                // keyed by series name and position. The brush takes the pen color, and the view
                // is cached for reuse.
                view = new ElemViewPolyline();
                view.PenColor = TeldaRex.Constant.Environment.GetInstance().GetColorByClrLib(name, m_curViewIndex);
                view.ElemBrush = new SolidBrush(view.PenColor);
                view.PenStyle = TeldaRex.Constant.Environment.GetInstance().GetPenStyle(name, m_curViewIndex);
                this.m_viewList.Add(view);
            }
            
            // 下面为实现控制RenderConfidence控制颜色而写的代码
            int inxColor = GetMaxConfidenceDivider(dividerList, RenderConfidenceType.Color);
            int inxDot = GetMaxConfidenceDivider(dividerList, RenderConfidenceType.DotSymbol);
            if (inxColor >= 0)
            {
                view.PenColor = dividerList[inxColor].GetRenderColor(groupIDList[inxColor]);
                view.ElemBrush = new SolidBrush(view.PenColor);
            }
            if (inxDot >= 0)
            {
                view.PenStyle = dividerList[inxDot].GetDashStyle(groupIDList[inxDot]);
            }

            view.CanDrag = false;
            view.CanFocus = true;
            // Line views are sorted along the depth axis, by Y when X holds the values and by X
            // otherwise, so that the line connects points in depth order.
            if (view is BaseLineView)
                view.autoSortMode = IsXAxisValue ? AutoSortAxis.Y : AutoSortAxis.X;
            else
                view.autoSortMode = AutoSortAxis.None;
            return view;
        }

        protected override bool SaveVirtualFitting(String fittingName, String fittingFormula)
        {
            // Only the first curve on the value axis is passed on; a message box is shown and
            // false returned when no curve is bound.
            if((IsXAxisValue && (XAxisIndexList.Count < 1)) || 
               (!IsXAxisValue && (YAxisIndexList.Count < 1)))
            {
                XtraMessageBox.Show("请先给图版的轴绑定数据源信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            BELNEZACurveIndex tepCurveIndex = null;
            if (IsXAxisValue)
                tepCurveIndex = XAxisIndexList.First();
            else
                tepCurveIndex = YAxisIndexList.First();

            m_dataProxy.SaveVirtualFitting(fittingName, fittingFormula, tepCurveIndex, null);
            return true;
        }
    }
}
