/*
 * Draws a line-and-marker XY chart and reports mouse positions on it in axis units. Series come
 * from a data source that is either given directly through RefreshData or built in OnRefreshData
 * from paired X/Y axis bindings through adapter passes. Both paths create series with
 * CreateSeriesView, which records each view in m_viewList. OnSeriesViewChanged keeps that list in
 * step when a view is swapped. Colour-bar settings and the view list are reset together, so
 * changing the colour scheme always empties the view buffer.
 */
using System;
using System.Collections.Generic;

using System.Drawing;

using TeldaRex.Class;
using TeldaRex.Method;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;

using BELNEZAChart;
using DotNetBaseUI;
using DotNetUtilites.MsgBox;
using BELNEZA.DrawLibrary;
using BELNEZAChart.Chart;
using BELNEZAChart.Diagram;
using BELNEZAChart.Axis;
using BELNEZAChart.Series;

namespace TeldaRex.Unit.XYUnit
{
    public class BowersLineUnit : XYUnit
    {
        /// <summary>
        /// Optional callbacks that receive the cursor position converted to X and Y axis values;
        /// when null the mouse events do nothing further.
        /// </summary>
        public Action<double, double> MouseMoveAction;
        public Action<double, double> MouseDownAction;

        /// <summary>
        /// Set by SetColorBar and cleared by CleanColorBar and OnApplyEmptyTemplate, always
        /// together with ColorBarGroup.
        /// </summary>
        public bool IsColorBar = false;

        public bool IsScaleColorBar = false;

        public ColorGroup ColorBarGroup = null;

        /// <summary>
        /// Counts the views created since the last OnRefreshData; it starts at -1 so the first view
        /// created gets index 0.
        /// </summary>
        protected int m_curViewIndex = -1;

        /// <summary>
        /// Holds every view handed out by CreateSeriesView, with entries replaced in place when a
        /// series changes view.
        /// </summary>
        protected List<BaseElemView> m_viewList = new List<BaseElemView>();
        public BowersLineUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, ChartType.App_XYEJC)
        {
            m_isDrawSelBorder = true;
        }

        /// <summary>
        /// Converts a pixel point to axis values. If the diagram is not XY, X and Y keep the values
        /// the caller passed in, which are 0 in both handlers.
        /// </summary>
        private void GetMousePointToShow(Point point, ref double X, ref double Y)
        {
            DiagramXY diagram = m_chart.GetDiagram() as DiagramXY;

            if (diagram == null)
                return;
            BaseAxis vAxis = (BaseAxis)diagram.GetAxisY();
            BaseAxis hAxis = (BaseAxis)diagram.GetAxisX();

            object pointX = 0;
            object pointY = 0;

            hAxis.PointToAxisPoint(point, ref pointX);
            vAxis.PointToAxisPoint(point, ref pointY);

            // TryParse writes 0 to X or Y when the axis value does not parse as a number.
            double.TryParse(Convert.ToString(pointX), out X);
            double.TryParse(Convert.ToString(pointY), out Y);

        }
        private void M_chart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point mousePoint = new Point(e.X, e.Y);
            double X = 0, Y = 0;
            GetMousePointToShow(mousePoint, ref X, ref Y);
            if (MouseMoveAction != null)
            {
                MouseMoveAction(X, Y);
            }
        }
        private void M_chart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point mousePoint = new Point(e.X, e.Y);
            double Y = 0, X = 0;
            GetMousePointToShow(mousePoint, ref X, ref Y);
            if (MouseDownAction != null)
            {
                MouseDownAction(X, Y);
            }
        }
        /// <summary>
        /// Clears the colour scheme, the Z-index mode and the cached views so no later drawing uses
        /// stale colours.
        /// </summary>
        public bool CleanColorBar()
        {
            IsColorBar = false;
            if (ColorBarGroup != null)
                ColorBarGroup.CleanColor();
            ColorBarGroup = null;
            ZIdxDSMode = AssZIdxMode.None;

            CleanViewBuffer();
            return false;
        }

        /// <summary>
        /// Pairs values with colours up to the shorter list. For example, 3 values and 2 colours
        /// give 2 signs named "0" and "1", and the third value is dropped.
        /// </summary>
        public bool SetColorBar(List<double> repValList, List<Color> clrList)
        {
            IsColorBar = true;
            ColorBarGroup = new ColorGroup();
            for (int i = 0; i < repValList.Count && i < clrList.Count; i++)
            {
                ColorBarGroup.AddColor(new ColorSign(i.ToString(), repValList[i], clrList[i]));
            }
            ColorBarGroup.Name = "散点色标";
            CleanViewBuffer();
            return true;
        }

        public bool CleanViewBuffer()
        {
            m_viewList.Clear();
            return true;
        }

        protected override bool OnInitUnited(BaseChart chart)
        {

            chart.SetTitile("");
            // Removing each handler before adding it keeps a single subscription even if
            // initialisation runs more than once.
            m_chart.MouseMove -= M_chart_MouseMove;
            m_chart.MouseMove += M_chart_MouseMove;
            m_chart.MouseDown -= M_chart_MouseDown;
            m_chart.MouseDown += M_chart_MouseDown;
            SetXYAxisName("有效应力（PSI）", " 曲线值");
            DiagramXY diagram = m_chart.GetDiagram() as DiagramXY;
            if (diagram != null)
            {
                AxisX hXim = diagram.GetMainAxisByIndex(0) as AxisX;
                AxisY vYim = diagram.GetMainAxisByIndex(1) as AxisY;
                if (hXim == null || vYim == null)
                    return false;
                // Both main axes must exist; if either is missing, initialisation reports failure
                // before the axis modes are set.
                hXim.SetMode = AxisSetMode.Set;
                vYim.SetMode = AxisSetMode.Set;
            }

            return true;
        }

        public bool SetXAxisRange(double minVal, double maxVal, float interval)
        {
            return SetXMainAxisRange(minVal, maxVal, interval);
        }

        public bool SetYAxisRange(double minVal, double maxVal, float interval)
        {
            return SetYMainAxisRange(minVal, maxVal, interval);
        }
        public BELNEZAChart.Chart.BaseChart GetLeakUnitChart()
        {
            return m_chart;
        }
        /// <summary>
        /// Replaces every series with those built from the given data. Line views copy their symbol
        /// into the legend and the legend is hidden. Auto-ranging of both axes is then turned on
        /// and the chart redrawn.
        /// </summary>
        public bool RefreshData(UnitDataSource data)
        {

            m_chart.ClearAllSeries();
            m_attachSourceData = data;
            List<BaseSeries> list = m_attachSourceData.ToSeries(CreateSeriesView);
            foreach (BaseSeries series in list)
            {
                ElemViewLine lineView = series.View as ElemViewLine;
                if (lineView != null)
                {
                    series.AttachLegend.LegendSymbolType = lineView.SymbolType;
                    series.AttachLegend.Visible = false;
                }

                m_chart.AddSeries(series, false);
            }

            IsXAutoRange = true;
            IsYAutoRange = true;
            AutoXYRange(true, true);
            return RefreshChart();
        }

        public bool RefreshChart()
        {
            return m_chart.RefreshChartData();
        }

        /// <summary>
        /// Needs at least one X and one Y axis binding, a data proxy and a non-empty layer list;
        /// otherwise it posts a message that hides after 3000 ms.
        /// </summary>
        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            m_curViewIndex = -1;
            m_chart.ClearAllSeries();

            if (XAxisIndexList.Count >= 1 && YAxisIndexList.Count >= 1 && m_dataProxy != null)
            {
            }
            else
            {
                return PostErrMsgAutoHide("请先给图版的X、Y轴绑定数据源!", 3000);
            }

            if (dataSource.Count < 1)
                return PostErrMsgAutoHide("请先选择井或层信息!", 3000);

            AdpDivDS adpDiv = new AdpDivDS();
            AdpXYRepAss adpRep = new AdpXYRepAss(IsXMainAxis, m_repValMode);
            m_attachSourceData = new UnitDataSource(m_dataSource, XAxisIndexList[0], YAxisIndexList[0]);

            // Pairs the bindings by index up to the shorter list. A pair whose
            // representative-value adapter fails is skipped. The divider runs only when more than
            // one pair exists, so a single pair is never split.
            for (int i = 0; i < XAxisIndexList.Count && i < YAxisIndexList.Count; i++)
            {
                UnitDataSource data = new UnitDataSource(m_dataSource, XAxisIndexList[i], YAxisIndexList[i]);
                if (!adpRep.Execute(m_dataProxy, data))
                {

                }
                else
                {

                    if (XAxisIndexList.Count > 1 && YAxisIndexList.Count > 1)
                        adpDiv.Execute(m_dataProxy, data);

                    m_attachSourceData.DataSource.AddRange(data.DataSource);
                }
            }

            // Z values are assigned after all pairs are merged and before the extra adapters run,
            // so those adapters see the combined data.
            AssZAxisVal(m_attachSourceData);

            foreach (IAdapter adp in m_adapterList)
                adp.Execute(m_dataProxy, m_attachSourceData);

            List<BaseSeries> list = m_attachSourceData.ToSeries(CreateSeriesView);
            foreach (BaseSeries series in list)
            {
                ElemViewDot dotView = series.View as ElemViewDot;
                if (dotView != null)
                    series.AttachLegend.LegendSymbolType = dotView.SymbolType;
                m_chart.AddSeries(series, false);
            }

            AutoXYRange();

            return true;
        }

        protected override DotNetBaseUI.BaseLayer OnCreateDSLayer()
        {
            return new ConclusionLayer();
        }

        protected override bool OnApplyEmptyTemplate()
        {
            base.OnApplyEmptyTemplate();
            IsColorBar = false;
            ColorBarGroup = null;
            m_repValMode = RepValMode.AllValue;
            CleanViewBuffer();
            return true;
        }

        /// <summary>
        /// Replaces oldView in m_viewList, or appends newView when oldView is absent. For example,
        /// with list [A, B] and oldView C, the loop ends at i = 2, and 2 &lt;= 2 appends the new
        /// view.
        /// </summary>
        protected override bool OnSeriesViewChanged(BaseSeries series, BaseElemView oldView, BaseElemView newView)
        {
            int i;
            for (i = 0; i < m_viewList.Count; i++)
            {
                if (m_viewList[i] == oldView)
                {
                    m_viewList[i] = newView;
                    break;
                }
            }

            if (m_viewList.Count <= i)
                m_viewList.Add(newView);
            return base.OnSeriesViewChanged(series, oldView, newView);
        }

        /// <summary>
        /// Called by ToSeries once per series it creates. Each view is a blue-pen line with
        /// red-filled triangle markers that can take focus but cannot be dragged.
        /// </summary>
        private BaseElemView CreateSeriesView(string name, List<int> groupIDList, List<IAdpDivider> dividerList)
        {
            m_curViewIndex++;
            BaseElemView dotView = new ElemViewLine();

            dotView.PenColor = Color.Blue;
            dotView.ElemBrush = new SolidBrush(Color.Red);
            (dotView as BELNEZAChart.Series.ElemViewLine).SymbolType = DotSymbol.Triangle;
            m_viewList.Add(dotView);
            dotView.CanDrag = false;
            dotView.CanFocus = true;
            return dotView;
        }
    }
}
