/*
 * Turns the data bound to the X and Y axes into scatter-point series, and keeps each series' look
 * so it survives refreshes and saved templates. OnRefreshData clears the old fitting lines and
 * series. It then runs the adapters over each X/Y index pair, merges the results into
 * m_attachSourceData, and hands CreateSeriesView to ToSeries as the view callback. Because
 * m_curViewIndex is reset to -1 before that, each callback takes the next slot of m_viewList: it
 * reuses a buffered view or appends a new one. The color-bar state decides whether new views are
 * plain dots or z-value colored dots, so changing it clears the buffer. Templates store the color
 * group and the serialized views, and OnSeriesViewChanged keeps the buffer in line with views
 * swapped later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNetBaseUI;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using BELNEZAChart.Series;
using BELNEZAChart.Serialize;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Method;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;

namespace TeldaRex.Unit.XYUnit
{
    public class PointUnit : XYUnit
    {
        /// <summary>
        /// True after SetColorBar or after a template that holds a color group. CreateSeriesView
        /// builds colored dots only when this is true and ColorBarGroup is not null.
        /// </summary>
        public bool IsColorBar = false;
        /// <summary>
        /// Copied onto each ElemViewZValClrDot when it is created, so a change reaches only views
        /// built after the buffer is cleared.
        /// </summary>
        public bool IsScaleColorBar = false;
        public ColorGroup ColorBarGroup = null;

        //交互属性
        protected int m_curViewIndex = -1;
        /// <summary>
        /// Series views by position, reused in order on each refresh and written to templates as
        /// ViewInfo entries.
        /// </summary>
        protected List<BaseElemView> m_viewList = new List<BaseElemView>();

        public PointUnit(IChartProxy dataProxy, DotNetUtilites.MsgBox.BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, BELNEZAChart.ChartType.XY)
        {
            this.m_unitType = UnitType.Point;
            this.m_propFormType = TeldaRex.Class.SeriesPropType.AddBaseInfo;
            this.m_repValMode = RepValMode.AllValue;
            this.m_isDrawSelBorder = true;
            this.menuItemFitting.Visible = true;
            this.toolStripSepFitting.Visible = true;
        }

        #region Public Method

        //清色标
        public bool CleanColorBar()
        {
            IsColorBar = false;
            if (ColorBarGroup != null) ColorBarGroup.CleanColor();
            ColorBarGroup = null;
            // Drops the z-index assignment mode so later refreshes no longer give points a z value
            // for the color scale.
            ZIdxDSMode = AssZIdxMode.None;
            // Empties the view buffer so the next refresh builds plain dot views instead of
            // reusing colored ones.
            CleanViewBuffer();
            return false;
        }

        public bool SetColorBar(List<double> repValList, List<System.Drawing.Color> clrList)
        {
            IsColorBar = true;
            ColorBarGroup = new ColorGroup();
            // Pairs values and colors by position and stops at the shorter list. For example, 5
            // values and 3 colors give 3 signs named "0", "1" and "2".
            for (int i = 0; i < repValList.Count && i < clrList.Count; ++i)
                ColorBarGroup.AddColor(new ColorSign(i.ToString(), repValList[i], clrList[i]));
            ColorBarGroup.Name = "散点色标";
            // The buffered views hold copies of the old signs, so they are dropped and rebuilt
            // from the new group.
            CleanViewBuffer();
            return true;
        }

        public bool CleanViewBuffer()
        {
            m_viewList.Clear();
            return true;
        }
        #endregion

        #region Protected Method 模板相关

        protected override bool OnSaveTemplate(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode templateNode)
        {
            if (!base.OnSaveTemplate(xmlDoc, templateNode)) return false;
            // The color group is saved only when both the flag and the group are set.
            if (IsColorBar && ColorBarGroup != null)//保存散点的色标
                templateNode.AppendChild(ColorBarGroup.CreateXmlNode(xmlDoc));
            // The ViewList element is written even when the buffer is empty.
            System.Xml.XmlElement rootNode = xmlDoc.CreateElement("ViewList");
            templateNode.AppendChild(rootNode);
            foreach (var view in m_viewList)
            {
                System.Xml.XmlElement vNode = xmlDoc.CreateElement("ViewInfo");
                vNode.InnerText = SerializeUtility.ClassToString(view);
                rootNode.AppendChild(vNode);
            }
            return true;
        }

        protected override bool OnApplyTemplate(System.Xml.XmlNode templateNode)
        {
            if (!base.OnApplyTemplate(templateNode)) return false;
            foreach (System.Xml.XmlNode subNode in templateNode.ChildNodes)
            {
                // Restores the color group and turns the color bar on. If there is no such node,
                // IsColorBar and ColorBarGroup keep their earlier values.
                if (subNode.Name.Equals(ColorGroup.NodeName))
                {
                    ColorBarGroup = new ColorGroup();
                    ColorBarGroup.InitByXMLNode(subNode);
                    IsColorBar = true;
                }
            }
            m_viewList.Clear();
            foreach (System.Xml.XmlNode subNode in templateNode.ChildNodes)
            {
                if (!subNode.Name.Equals("ViewList")) continue;
                foreach (System.Xml.XmlNode vNode in subNode.ChildNodes)
                {
                    if (!vNode.Name.Equals("ViewInfo")) continue;
                    // Entries that do not deserialize to a BaseElemView are skipped, so every
                    // later view moves up one position.
                    BaseElemView view = SerializeUtility.StringToClass(vNode.InnerText) as BaseElemView;
                    if (view == null) continue;
                    m_viewList.Add(view);
                }
            }
            return true;
        }

        #endregion

        #region Protected Method 状态改变相关

        protected override bool OnRefreshData(List<DotNetBaseUI.BaseLayer> dataSource)
        {
            // Restarts the view cursor so the series of this refresh map onto buffered views from
            // slot 0.
            this.m_curViewIndex = -1;
            //-->清除已有拟合曲线
            List<BELNEZAChart.Fitting.BaseFittingLine> delLine = m_chart.GetAllFittingLine();
            // Goes backwards over the list taken before the loop and removes each line by its ID.
            for (int i = delLine.Count - 1; i >= 0; --i)
                m_chart.RemoveFittingLine(delLine[i].FittingLine.ID);
            //----------------------
            m_chart.ClearAllSeries();
            // Series are already cleared at this point, so a missing binding leaves an empty chart
            // and returns the result of the timed error message.
            if ((this.XAxisIndexList.Count < 1 || this.YAxisIndexList.Count < 1)||m_dataProxy == null) return PostErrMsgAutoHide("请先给图版的X、Y轴绑定数据源!", 3000);
            if (dataSource.Count < 1) return PostErrMsgAutoHide("请先选择井或层信息!" , 3000);
            AdpDivDS adpDivDS = new AdpDivDS();
            AdpXYRepAss adpXYRepAss = new AdpXYRepAss(IsXMainAxis, m_repValMode, 1);
            // Seeded with the first X/Y pair, then filled with the data of every pair that passes
            // the loop below.
            m_attachSourceData = new UnitDataSource(m_dataSource, XAxisIndexList[0], YAxisIndexList[0]);
            // Pairs X[i] with Y[i] up to the shorter list: 3 X indexes and 2 Y indexes give 2
            // pairs. A pair whose representative-value step fails is skipped.
            for (int i = 0; i < XAxisIndexList.Count && i < YAxisIndexList.Count; ++i)
            {
                UnitDataSource sourceData = new UnitDataSource(m_dataSource, XAxisIndexList[i], YAxisIndexList[i]);
                if (!adpXYRepAss.Execute(m_dataProxy, sourceData)) continue;
                // The data is split by AdpDivDS only when both axes have more than one index.
                if (XAxisIndexList.Count > 1 && YAxisIndexList.Count > 1)
                    adpDivDS.Execute(m_dataProxy, sourceData);
                m_attachSourceData.DataSource.AddRange(sourceData.DataSource);
            }
            // Z values are assigned first, then every adapter in m_adapterList runs in list order
            // on the merged data.
            AssZAxisVal(m_attachSourceData);
            foreach (var method in m_adapterList) method.Execute(m_dataProxy, m_attachSourceData);
            List<BaseSeries> seriesList = m_attachSourceData.ToSeries(new CreateSeriesView(CreateSeriesView), "");
            //-->注意由于属性的刷新导致的显示的数据的刷新
            foreach (var series in seriesList)
            {
                ElemViewDot dotView = series.View as ElemViewDot;
                // Sets the legend symbol to the dot symbol so the legend matches the plotted
                // points.
                if (dotView != null) series.AttachLegend.LegendSymbolType = dotView.SymbolType;
                m_chart.AddSeries(series, false);
            }
            AutoXYRange();
            //------------------------------
            return true;
        }

        protected override DotNetBaseUI.BaseLayer OnCreateDSLayer()
        {
            return new TeldaRex.Class.ConclusionLayer();
        }

        protected override bool OnApplyEmptyTemplate()
        {
            // Resets the color bar, the value mode and the view buffer on top of the base reset.
            base.OnApplyEmptyTemplate();
            this.IsColorBar = false;
            this.ColorBarGroup = null;
            this.m_repValMode = RepValMode.AllValue;
            CleanViewBuffer();
            return true;
        }

        protected override bool OnSeriesViewChanged(BaseSeries series, BaseElemView oldView, BaseElemView newView)
        {
            // Replaces the first slot that holds oldView by reference. When no slot matches, i
            // ends equal to Count and newView is appended.
            int i;
            for (i = 0; i < m_viewList.Count; ++i)
            {
                if (m_viewList[i] != oldView) continue;
                m_viewList[i] = newView;
                break;
            }
            if (i >= m_viewList.Count) m_viewList.Add(newView);
            return base.OnSeriesViewChanged(series, oldView, newView);
        }

        #endregion

        #region Private Method 对象创建

        /// 自定义序列样式
        private BaseElemView CreateSeriesView(string name, List<int> groupIDList, List<IAdpDivider> dividerList)
        {
            // Called as the view callback of ToSeries. Each call moves the cursor and returns the
            // buffered view at that position, or builds one when the buffer is shorter.
            BaseElemView view = null;
            m_curViewIndex++;
            if (m_curViewIndex < m_viewList.Count)
                view = m_viewList[m_curViewIndex];
            else
            {
                // A plain dot takes its color and brush from the color library by series name and
                // index. With an active color bar, the dot copies the group's color signs instead.
                if (!IsColorBar || ColorBarGroup == null)
                {
                    view = new ElemViewDot();
                    view.PenColor = TeldaRex.Constant.Environment.GetInstance().GetColorByClrLib(name, m_curViewIndex);
                    view.ElemBrush = new System.Drawing.SolidBrush(view.PenColor);
                }
                else //色标浓度散点
                {
                    ElemViewZValClrDot zValClrView = new ElemViewZValClrDot();
                    zValClrView.ColorSignList.AddRange(ColorBarGroup.Colors);
                    zValClrView.IsScaleColorBar = IsScaleColorBar;
                    view = zValClrView;
                }
                ((ElemViewDot)view).SymbolType = TeldaRex.Constant.Environment.GetInstance().GetSymByClrLib(name, m_curViewIndex);
                m_viewList.Add(view);
            }
            ///-->分级更换曲线样式
            int colorDivIdx = GetMaxConfidenceDivider(dividerList, RenderConfidenceType.Color);
            int styleDivIdx = GetMaxConfidenceDivider(dividerList, RenderConfidenceType.DotSymbol);
            if (colorDivIdx >= 0)
            {
                view.PenColor = dividerList[colorDivIdx].GetRenderColor(groupIDList[colorDivIdx]);
                view.ElemBrush = new System.Drawing.SolidBrush(view.PenColor);
            }
            // Points can be focused but not dragged.
            view.CanDrag = false;
            view.CanFocus = true;

            return view;
        }

        #endregion
    }
}
