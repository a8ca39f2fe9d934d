/*
 * Draws each bound value curve against time as a polyline, keeping only the points inside the
 * BeginTime–EndTime window. IsXAxisValue chooses which axis carries the values. Rotated flips that
 * choice and refreshes. The time axis holds OLE Automation dates, and the cross-line text turns
 * them back into DateTime strings. As with the point unit, refreshes reset m_curViewIndex so
 * CreateSeriesView hands out buffered views in order. OnSeriesViewChanged and the templates keep
 * that buffer, together with the time window, across edits and loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using BELNEZAChart.Chart;
using BELNEZAChart.Diagram;
using BELNEZAChart.Series;
using BELNEZAChart.Serialize;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Proxy;
using TeldaRex.Method;
using TeldaRex.Method.Interface;
using TeldaRex.Method.Adapter;
using BELNEZA.DataInterface;
using DotNetBaseUI;

namespace TeldaRex.Unit.XYUnit
{
    public class TimeUnit : XYUnit
    {
        /// <summary>
        /// Another name for IsXMainAxis. True means the X axis index list holds the value curves,
        /// and it is false after construction.
        /// </summary>
        public bool IsXAxisValue
        {
            set { IsXMainAxis = value; }
            get { return IsXMainAxis; }
        }
        /// <summary>
        /// The default window spans the full DateTime range.
        /// </summary>
        public DateTime BeginTime = DateTime.MinValue;
        public DateTime EndTime = DateTime.MaxValue;

        /// <summary>
        /// View cursor, reset to -1 at each refresh and advanced once per CreateSeriesView call.
        /// </summary>
        protected int m_curViewIndex = -1;
        protected List<BaseElemView> m_viewList = new List<BaseElemView>();

        public TimeUnit(IChartProxy dataProxy, DotNetUtilites.MsgBox.BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, BELNEZAChart.ChartType.XY)
        {
            this.m_unitType = UnitType.TimeVal;
            this.m_propFormType = TeldaRex.Class.SeriesPropType.AddBaseInfo;
            this.m_repValMode = RepValMode.AllValue;
            this.m_isDrawSelBorder = true;
            // Starts with values on Y and with manual ranges on both axes.
            IsXMainAxis = false;
            IsXAutoRange = false;
            IsYAutoRange = false;
        }

        #region Public Method

        public bool Rotated()
        {
            // The flag is flipped before the axes and index lists are swapped. The refresh runs
            // last, so it reads the rotated state.
            IsXAxisValue = !IsXAxisValue;
            RotatedXYAxis();
            RotatedXYDataIndex();
            return RefreshData();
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
            System.Xml.XmlElement rootNode = xmlDoc.CreateElement("ViewList");
            // Written with culture-dependent ToString and read back with TryParse.
            rootNode.SetAttribute("BeginTime", this.BeginTime.ToString());
            rootNode.SetAttribute("EndTime", this.EndTime.ToString());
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
            // The buffer is cleared first, so views from an earlier template never mix with the
            // loaded ones.
            m_viewList.Clear();
            foreach (System.Xml.XmlNode subNode in templateNode.ChildNodes)
            {
                if (!subNode.Name.Equals("ViewList")) continue;
                // If a parse fails, TryParse sets the field to DateTime.MinValue. A bad EndTime
                // therefore gives an empty window rather than keeping the old value.
                DateTime.TryParse(subNode.Attributes["BeginTime"].Value.ToString(), out BeginTime);
                DateTime.TryParse(subNode.Attributes["EndTime"].Value.ToString(), out EndTime);
                foreach (System.Xml.XmlNode vNode in subNode.ChildNodes)
                {
                    if (!vNode.Name.Equals("ViewInfo")) continue;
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
            this.m_curViewIndex = -1;
            this.m_chart.ClearAllSeries();
            // Unlike the point unit, a missing binding or an empty selection leaves the chart
            // empty and still returns true.
            if ((this.IsXAxisValue && this.XAxisIndexList.Count < 1) || (!this.IsXAxisValue && this.YAxisIndexList.Count < 1)) return true;
            if (dataSource.Count < 1) return true;
            AdpDivDS adpDivDS = new AdpDivDS();
            AdpAssTimeVal adpTime = new AdpAssTimeVal(IsXMainAxis);
            // The window is passed as OADate limits to the adapter that pairs values with time.
            adpTime.LimitMinOADate = this.BeginTime.ToOADate();
            adpTime.LimitMaxOADate = this.EndTime.ToOADate();
            UnitDataSource sourceData = null;
            // Starts empty and collects the data of each index that passes the time step.
            UnitDataSource attachSourceData = new UnitDataSource(m_dataSource, null, null);
            // Loops over the index list of the value axis only; the other axis list is not read.
            for (int i = 0; i < (IsXAxisValue ? XAxisIndexList.Count : YAxisIndexList.Count); ++i)
            {
                if (IsXAxisValue)
                    sourceData = new UnitDataSource(m_dataSource, XAxisIndexList[i], null);
                else
                    sourceData = new UnitDataSource(m_dataSource, null, YAxisIndexList[i]);
                if (!adpTime.Execute(m_dataProxy, sourceData)) continue;
                // Unlike the point unit, every index is split by AdpDivDS, whatever the number of
                // indexes.
                adpDivDS.Execute(m_dataProxy, sourceData);
                attachSourceData.DataSource.AddRange(sourceData.DataSource);
            }
            AssZAxisVal(attachSourceData);
            foreach (var method in m_adapterList) method.Execute(m_dataProxy, attachSourceData);
            List<BaseSeries> seriesList = attachSourceData.ToSeries(new CreateSeriesView(CreateSeriesView), "");
            //-->注意由于属性的刷新导致的显示的数据的刷新
            foreach (var series in seriesList)
            {
                ElemViewDot dotView = series.View as ElemViewDot;
                // Sets the legend symbol only for dot views; polyline series keep their legend
                // symbol as it is.
                if (dotView != null) series.AttachLegend.LegendSymbolType = dotView.SymbolType;
                m_chart.AddSeries(series, false);
            }
            //------------------------------
            return true;
        }

        protected override DotNetBaseUI.BaseLayer OnCreateDSLayer()
        {
            return new TeldaRex.Class.ConclusionLayer();
        }

        protected override bool OnApplyEmptyTemplate()
        {
            base.OnApplyEmptyTemplate();
            this.m_repValMode = RepValMode.AllValue;
            // An empty template also puts the values back on Y.
            this.IsXMainAxis = false;
            return true;
        }

        protected override bool OnSeriesViewChanged(BaseSeries series, BaseElemView oldView, BaseElemView newView)
        {
            int i;
            for (i = 0; i < m_viewList.Count; ++i)
            {
                if (m_viewList[i] != oldView) continue;
                m_viewList[i] = newView;
                break;
            }
            // If oldView is not in the buffer, newView is appended at the end.
            if (i >= m_viewList.Count) m_viewList.Add(newView);
            return base.OnSeriesViewChanged(series, oldView, newView);
        }

        protected override bool OnInitUnited(BELNEZAChart.Chart.BaseChart chart)
        {
            // Returns false when the chart has no XY diagram. Otherwise it adds OnCustomOutText to
            // the cross line picked by IsXMainAxis; each call adds the handler again.
            DiagramXY diagram = chart.GetDiagram() as DiagramXY;
            if (diagram == null) return false;
            if (!IsXMainAxis && diagram.yCrossLine != null)
                diagram.yCrossLine.CustomOutTextEventHandle += new BELNEZAChart.Diagram.CrossLine.CustomOutText(OnCustomOutText);
            else if (IsXMainAxis && diagram.xCrossLine != null)
                diagram.xCrossLine.CustomOutTextEventHandle += new BELNEZAChart.Diagram.CrossLine.CustomOutText(OnCustomOutText);
            return true;
        }

        #endregion

        #region Private Method 对象创建

        /// 自定义序列样式
        private BaseElemView CreateSeriesView(string name, List<int> groupIDList, List<IAdpDivider> dividerList)
        {
            BaseElemView view = null;
            m_curViewIndex++;
            // Reuses the buffered view at the cursor, or builds a polyline whose color and dash
            // style come from the library by series name and index.
            if (m_curViewIndex < m_viewList.Count)
                view = m_viewList[m_curViewIndex];
            else
            {
                view = new ElemViewPolyline();
                view.PenColor = TeldaRex.Constant.Environment.GetInstance().GetColorByClrLib(name, m_curViewIndex);
                view.ElemBrush = new System.Drawing.SolidBrush(view.PenColor);
                view.PenStyle = TeldaRex.Constant.Environment.GetInstance().GetPenStyle(name, m_curViewIndex);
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
            // A dot-symbol divider sets the dash style here, after any color override.
            if (styleDivIdx >= 0)
                view.PenStyle = dividerList[styleDivIdx].GetDashStyle(groupIDList[styleDivIdx]);
            view.CanDrag = false;
            view.CanFocus = true;
            // Line views are sorted along the axis opposite the value axis, which is the time
            // axis. Any other view is left unsorted.
            if (view is BaseLineView) //不是散点
                view.autoSortMode = IsXAxisValue ? BELNEZAChart.AutoSortAxis.Y : BELNEZAChart.AutoSortAxis.X;
            else
                view.autoSortMode = BELNEZAChart.AutoSortAxis.None;  //散点
            return view;
        }

        private string OnCustomOutText(object axisValue)
        {
            // The axis value is cast to double and read as an OADate, so the cross line shows a
            // date and time.
            return DateTime.FromOADate((double)axisValue).ToString();
        }

        #endregion

        #region 拟合--虚拟曲线

        protected override bool SaveVirtualFitting(string fittingName, string fittingFormula)
        {
            // Needs at least one index on the value axis; otherwise it shows a prompt and saves
            // nothing.
            if ((this.IsXAxisValue && this.XAxisIndexList.Count < 1) || (this.IsXAxisValue == false && this.YAxisIndexList.Count < 1))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请先给图版的轴绑定数据源信息！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            BELNEZACurveIndex curveIdx = null;
            if (this.IsXAxisValue)
                curveIdx = this.XAxisIndexList.First();
            else
                curveIdx = this.YAxisIndexList.First();
            // The fitting is saved against the first index of the value axis, with null as the
            // last argument.
            m_dataProxy.SaveVirtualFitting(fittingName, fittingFormula, curveIdx, null);
            return true;
        }
        #endregion
    }
}
