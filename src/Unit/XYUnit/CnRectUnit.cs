/*
 * Draws a square chart of gas component shares for a set of layers. It sums the triangle unit's
 * seven component indexes over all layers through CnRatioUnit.SumComponents and divides by their
 * total. Four of the shares are plotted on the half-diagonals of a square spanning -1 to 1. The
 * empty template creates the indexes on the gas survey table and draws the outer square and its
 * diagonals as a fixed background. Each data refresh replaces the single quadrilateral series.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using BELNEZA.DataInterface;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using BELNEZAChart;
using BELNEZAChart.Diagram;
using BELNEZAChart.Legend;
using DotNetBaseUI;
using DotNetUtilites.MsgBox;
using TeldaRex.Class;
using TeldaRex.Proxy;
using TeldaRex.Unit.TrigUnit;

/*
 *像元图单元
 */

namespace TeldaRex.Unit.XYUnit
{
    /// <summary>
    /// 像元图类型
    /// </summary>
    public enum PixarType
    {
        /// <summary>
        /// 储能比1 大
        /// </summary>
        Reserval = 1,
        /// <summary>
        /// 储能比2 小
        /// </summary>
        Flair = 2
    }

    /// <summary>
    /// 灰度图类型
    /// </summary>
    public enum CnRectType
    {
        /// <summary>
        /// 储能比1 大
        /// </summary>
        Reserval = 1,
        /// <summary>
        /// 储能比2 小
        /// </summary>
        Flair = 2
    }

    /// <summary>
    /// 四方形图单元：由层段C1~C5组分的代表值计算 C1/ΣC、C2/ΣC、C3/ΣC、C4/ΣC（C4=iC4+nC4，ΣC=C1+C2+C3+C4+C5），
    /// 四个比值依次画在方形的四条半对角线上（右上C1、左上C2、左下C3、右下C4），连成内四边形
    /// </summary>
    public class CnRectUnit : XYUnit
    {
        private readonly string RECT_LINE_NAME = "RectLine";

        public CnRectUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox)
        {
            m_unitType = UnitType.CnRect;
        }

        protected override bool OnApplyEmptyTemplate()
        {
            base.OnApplyEmptyTemplate();
            foreach (string name in CnRatioUnit.COMPONENT_NAMES)
            {
                BELNEZACurveIndex index = new BELNEZACurveIndex();
                index.Name = index.NameAlias = name;
                // Unlike the triangle unit, the table is fixed here and does not depend on any
                // mode.
                index.TableName = "BELNEZA_T_D_GasSurvey";
                XAxisIndexList.Add(index);
            }
            m_repValMode = RepValMode.MaxValue;

            DiagramXY diagramXY = m_chart.GetDiagram() as DiagramXY;
            if (diagramXY == null)
                return false;
            // With a range of -1 to 1, a share of 1 reaches a corner of the square.
            diagramXY.SetAxisXRange(new AxisRange(-1.0, 1.0));
            diagramXY.SetAxisYRange(new AxisRange(-1.0, 1.0));
            SetXYAxisName("", "");
            BaseLegend2D legend = m_chart.GetLegend() as BaseLegend2D;
            legend.Visible = false;

            // 外方形及其对角线
            m_chart.ClearAllMasterPageShape();
            Color bgColor = Color.FromArgb(128, 128, 128);
            // The outer square is traced corner to corner and closed at (1,1). The two dotted
            // series are its diagonals, on which the inner vertices lie.
            m_chart.AddMasterPageShape(CnRatioUnit.CreateSeries(RECT_LINE_NAME, CnRatioUnit.CreateLineView(bgColor, DashStyle.Solid),
                1.0, 1.0, -1.0, 1.0, -1.0, -1.0, 1.0, -1.0, 1.0, 1.0), true);
            m_chart.AddMasterPageShape(CnRatioUnit.CreateSeries(RECT_LINE_NAME + "1", CnRatioUnit.CreateLineView(bgColor, DashStyle.Dot),
                -1.0, -1.0, 1.0, 1.0), true);
            m_chart.AddMasterPageShape(CnRatioUnit.CreateSeries(RECT_LINE_NAME + "2", CnRatioUnit.CreateLineView(bgColor, DashStyle.Dot),
                -1.0, 1.0, 1.0, -1.0), true);
            return true;
        }

        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            m_chart.ClearAllSeries();
            // Needs at least one layer and all seven indexes, because fixed positions 0 to 4 are
            // read below.
            if (dataSource.Count < 1 || XAxisIndexList.Count < CnRatioUnit.COMPONENT_NAMES.Length) return false;

            double[] sums = CnRatioUnit.SumComponents(m_dataProxy, dataSource, XAxisIndexList, m_repValMode);
            double total = sums == null ? 0 : sums.Sum();
            // When the sums are null or the total is zero, the refresh ends with no series drawn.
            if (total <= 0) return false;
            // C4 adds IC4 and NC4, while IC5 and NC5 only enlarge the total. No share can exceed
            // 1, so every vertex stays inside the square.
            double c1 = sums[0] / total, c2 = sums[1] / total, c3 = sums[2] / total, c4 = (sums[3] + sums[4]) / total;

            // The first layer's representative colour is used when it is a ConclusionLayer, which
            // OnCreateDSLayer supplies.
            Color color = Constant.Environment.EmptyColor;
            ConclusionLayer layer = dataSource[0] as ConclusionLayer;
            if (layer != null) color = layer.RepColor;

            // The vertices go upper right, upper left, lower left and lower right, then close at
            // the start. For c1=0.6, c2=0.2, c3=0.1 and c4=0.05 they are (0.6,0.6), (-0.2,0.2),
            // (-0.1,-0.1) and (0.05,-0.05).
            m_chart.AddSeries(CnRatioUnit.CreateSeries("内四边形", CnRatioUnit.CreateLineView(color, DashStyle.Solid),
                c1, c1, -c2, c2, -c3, -c3, c4, -c4, c1, c1), false);
            return true;
        }

        protected override BaseLayer OnCreateDSLayer()
        {
            return new ConclusionLayer();
        }
    }
}
