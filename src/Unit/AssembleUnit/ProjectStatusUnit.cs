/*
 * Defines three assembled chart units, and each constructor turns on IsRefreshAllMode.
 * ProjectStatusUnit and DrillParamUnit build on VerticalTimeUnit, and SEDUnit on
 * VerticalTimeUnitEx. On refresh, each writes the well names of its data source, joined by "、",
 * into the title and then calls the base refresh. When built from an empty template, each sets its
 * caption and a 13-point title font, configures the Y axes of its child units by their position in
 * m_unitList, and then calls the base hook.
 */
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;

using DotNetBaseUI;
using BELNEZA.DataInterface;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.Algorithm;
using DotNetUtilites.MsgBox;
using BELNEZAChart;
using BELNEZAChart.Axis;
using BELNEZAChart.Diagram;
using BELNEZAChart.Legend;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Class;


namespace TeldaRex.Unit.AssembleUnit
{
    ///钻井综合图集
    ///左边是坐标轴，右边是曲线
    ///top是tab
    ///图集的曲线都要求时间和深度对应，分析时是选择的当前选中道的通道的数据，而不是用曲线中的数据，而且不与曲线挂靠
    ///钻井综合图与地质综合图不一样，是时间集

    /// <summary>
    /// 泥浆分析时间集单位，以时间集为自变量
    /// </summary>
    public class ProjectStatusUnit : VerticalTimeUnit
    {
        public ProjectStatusUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox, UnitType sampleType)
            : base(dataProxy, msgBox, sampleType)
        {
            this.IsRefreshAllMode = true;
            this.ETChartCount = 2;
        }

        /// <summary>
        /// 真正刷新数据
        /// </summary>
        /// <returns></returns>
        public override bool RefreshData()
        {
            // Each layer adds its well name, so a repeated well is listed again. Example: wells A,
            // B, A give "A、B、A、", and the trailing separator is cut to "A、B、A". An empty source
            // leaves the title empty.
            StringBuilder sbWellNames = new StringBuilder("");
            foreach (BaseLayer item in DataSource)
            {
                sbWellNames.Append(m_dataProxy.GetWellNameByCode(item.WellCode));
                sbWellNames.Append("、");
            }
            if (sbWellNames.Length > 1) sbWellNames.Remove(sbWellNames.Length - 1, 1);
            m_title.Text = sbWellNames.ToString();

            base.RefreshData();
            return true;
        }

        /// <summary>
        /// 从通道管理器生成
        /// </summary>
        /// <returns></returns>
        protected override bool OnApplyEmptyTemplate()
        {
            this.TitleCaption = "泥浆分析";
            // The new Font keeps the family and changes only the size.
            m_title.Appearance.Font = new Font(m_title.Appearance.Font.FontFamily, 13);
            // First unit: reversed Y axis from 0 to 175 in steps of 25, seven major intervals.
            // Each call checks the count first, so missing units are skipped.
            if (m_unitList.Count > 0)
                this.InitAxisByUnit(m_unitList[0], "大钩负荷", "t", true, 0, 175, 25);
            // Second unit: reversed axis from 0 to 2500 in steps of 250, ten major intervals.
            if (m_unitList.Count > 1)
                this.InitAxisByUnit(m_unitList[1], "深度", "m", true, 0, 2500, 250);
            return base.OnApplyEmptyTemplate();
        }

        /// <summary>
        /// 应用单位属性
        /// </summary>
        /// <param name="templateNode"></param>
        /// <returns></returns>
        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            // Base properties are applied first; the result is that of re-initialising all X axes.
            base.OnApplyBaseProp(templateNode);
            return this.InitAllXAxis(false);
        }
        /// <summary>
        /// 初始化单位的坐标轴
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="title"></param>
        /// <param name="titleUnit"></param>
        /// <param name="isReverse"></param>
        /// <param name="minY"></param>
        /// <param name="maxY"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        private bool InitAxisByUnit(BaseUnit unit, string title, string titleUnit, bool isReverse, double minY, double maxY, float step)
        {
            // Returns false without changes if the diagram is not a BaseDiagram. Otherwise it sets
            // range, step, title, unit text, direction, title margin 53 and hidden minor ticks on
            // the axis from GetAxisY(-1).
            BaseDiagram diaY = unit.AttachChart.GetDiagram() as BaseDiagram;
            if (diaY == null) return false;
            BaseAxis AxisY = diaY.GetAxisY(-1);
            AxisY.MinVal = minY;
            AxisY.MaxVal = maxY;
            AxisY.majorStep = step;
            AxisY.Title = title;
            AxisY.unit = titleUnit;
            AxisY.isReverse = isReverse;
            AxisY.titleMargin = 53;
            AxisY.tickMinorVisible = false;
            return true;
        }
    }

    //SED图
    public class SEDUnit : VerticalTimeUnitEx
    {
        public SEDUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox, UnitType sampleType) : base(dataProxy, msgBox, sampleType)
        {
            this.IsRefreshAllMode = true;
            this.ETChartCount = 2;
            this.CanResize = true;
            this.ETIsXAxisLabelOne = true;
        }

        public override bool RefreshData()
        {
            // Same title building as ProjectStatusUnit.RefreshData.
            StringBuilder sbWellNames = new StringBuilder("");
            foreach (BaseLayer item in this.DataSource)
            {
                sbWellNames.Append(m_dataProxy.GetWellNameByCode(item.WellCode));
                sbWellNames.Append("、");
            }
            if (sbWellNames.Length > 1) sbWellNames.Remove(sbWellNames.Length - 1, 1);
            m_title.Text = sbWellNames.ToString();

            base.RefreshData();
            return true;
        }
        protected override bool OnApplyEmptyTemplate()
        {
            this.TitleCaption = "SED图";
            m_title.Appearance.Font = new Font(m_title.Appearance.Font.FontFamily, 13);
            if (m_unitList.Count > 0)
            {
                // The first unit is treated as a TimeUnitEx. It gets one Y-axis curve index and a
                // legend column index, each with table and name copied into the alias fields.
                Unit.XYUnit.TimeUnitEx curUnit = m_unitList[0] as Unit.XYUnit.TimeUnitEx;
                BELNEZACurveIndex curveIndex = new BELNEZACurveIndex();
                curveIndex.TableName = curveIndex.TableAlias = "1_GENERAL TIME-BASED";
                curveIndex.Name = curveIndex.NameAlias = "GASA";
                curUnit.YAxisIndexList.Add(curveIndex);
                curUnit.LegendColumnIndex = new BELNEZAColumnIndex();
                curUnit.LegendColumnIndex.TableName = curUnit.LegendColumnIndex.TableAlias = "1_GENERAL TIME-BASED";
                curUnit.LegendColumnIndex.Name = curUnit.LegendColumnIndex.NameAlias = "DMEA";
                // Y axis from 0 to 16 in steps of 4, not reversed, with no title.
                this.InitLeftRightAxis(m_unitList[0], "", false, 0, 16, 4);
            }
            if (m_unitList.Count > 1)
            {
                // The second unit is treated as an XYUnit with one Y-axis curve index.
                Unit.XYUnit.XYUnit curUnit = m_unitList[1] as Unit.XYUnit.XYUnit;
                BELNEZACurveIndex curveIndex = new BELNEZACurveIndex();
                curveIndex.TableName = curveIndex.TableAlias = "14_LAGGED CONTINUOUS MUD PROPERTIES";
                curveIndex.Name = curveIndex.NameAlias = "MDOA";
                curUnit.YAxisIndexList.Add(curveIndex);
                // The narrow range 2 to 2.2 with step 0.05 gives four major intervals.
                this.InitLeftRightAxis(m_unitList[1], "", false, 2, 2.2, 0.05f);            
            }
            return base.OnApplyEmptyTemplate();
        }

        /// <summary>
        /// Same steps as ProjectStatusUnit.InitAxisByUnit, except that no unit text is set.
        /// </summary>
        private bool InitLeftRightAxis(BaseUnit unit, string titleLeft, bool isReverseLeft, double minYLeft, double maxYLeft, float stepLeft)
        {
            BaseDiagram diaY = unit.AttachChart.GetDiagram() as BaseDiagram;
            if (diaY == null) return false;
            BaseAxis AxisY = diaY.GetAxisY(-1);
            AxisY.MinVal = minYLeft;
            AxisY.MaxVal = maxYLeft;
            AxisY.majorStep = stepLeft;
            AxisY.Title = titleLeft;
            AxisY.isReverse = isReverseLeft;
            AxisY.titleMargin = 53;
            AxisY.tickMinorVisible = false;
            return true;
        }


    }

    /// <summary>
    /// 钻时曲线时间集单位
    /// 占比最多4个的单位组件（钻时，ROP任选形式），以时间集为自变量
    /// </summary>
    public class DrillParamUnit : VerticalTimeUnit
    {
        public DrillParamUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox, UnitType sampleType)
            : base(dataProxy, msgBox, sampleType)
        {
            this.IsRefreshAllMode = true;
        }

        /// <summary>
        /// 真正刷新数据
        /// </summary>
        /// <returns></returns>
        public override bool RefreshData()
        {
            // Same title building as ProjectStatusUnit.RefreshData.
            StringBuilder sbWellNames = new StringBuilder("");
            foreach (BaseLayer item in DataSource)
            {
                sbWellNames.Append(m_dataProxy.GetWellNameByCode(item.WellCode));
                sbWellNames.Append("、");
            }
            if (sbWellNames.Length > 1) sbWellNames.Remove(sbWellNames.Length - 1, 1);
            m_title.Text = sbWellNames.ToString();

            base.RefreshData();
            return true;
        }

        /// <summary>
        /// 从通道管理器生成
        /// </summary>
        /// <returns></returns>
        protected override bool OnApplyEmptyTemplate()
        {
            this.TitleCaption = "24小时钻井参数图";
            m_title.Appearance.Font = new Font(m_title.Appearance.Font.FontFamily, 13);
            // Up to four units each get a left axis and a right sub-axis. For the first unit, both
            // sides span 0 to 140 in steps of 20, seven intervals each.
            if (m_unitList.Count > 0)
                this.InitLeftRightAxis(m_unitList[0], "RPM(c/min),ROP(m/h)", false, 0, 140, 20,
                    "GASAVG(%)", 0, 140, 20, false);
            // Only this unit's right axis is reversed, through the optional last argument.
            if (m_unitList.Count > 1)
                this.InitLeftRightAxis(m_unitList[1], "STOR(kft.lbf)", false, 0, 50, 10,
                    "SWOB(k/bf)", 0, 100, 20, true);
            if (m_unitList.Count > 2)
                this.InitLeftRightAxis(m_unitList[2], "FLWI(L/min)", false, 1000, 4000, 1000,
                    "SPPA(psi)", 0, 5000, 1000);
            // The fourth unit's left axis is reversed from 1000 to 5000, and its right axis starts
            // below zero at -10.
            if (m_unitList.Count > 3)
                this.InitLeftRightAxis(m_unitList[3], "HDTH(m),DEPT(m)", true, 1000, 5000, 1000,
                    "BPOS(m)", -10, 50, 10);

            return base.OnApplyEmptyTemplate();
        }

        private bool InitLeftRightAxis(BaseUnit unit, string titleLeft, bool isReverseLeft, double minYLeft, double maxYLeft, float stepLeft,
                                       string titleRight, double minYRight, double maxYRight, float stepRight, bool isReverseRight = false)
        {
            BaseDiagram diaY = unit.AttachChart.GetDiagram() as BaseDiagram;
            if (diaY == null) return false;
            BaseAxis AxisY = diaY.GetAxisY(-1);
            AxisY.MinVal = minYLeft;
            AxisY.MaxVal = maxYLeft;
            AxisY.majorStep = stepLeft;
            AxisY.Title = titleLeft;
            AxisY.isReverse = isReverseLeft;
            AxisY.titleMargin = 53;
            AxisY.tickMinorVisible = false;
            // Each call adds a new sub-axis. The first entry of GetAllSubAxisY is then configured,
            // which is the one just added only when the diagram had none before. minorCount 0
            // hides minor ticks on the right side.
            diaY.AddSubAxisY(new BELNEZAChart.AxisRange(minYRight, maxYRight));
            List<BaseAxis> rightAxisLst = diaY.GetAllSubAxisY();
            if (rightAxisLst.Count > 0)
            {
                rightAxisLst[0].majorStep = stepRight;
                rightAxisLst[0].isReverse = isReverseRight;
                rightAxisLst[0].Title = titleRight;
                rightAxisLst[0].titleMargin = 53;
                rightAxisLst[0].minorCount = 0;
            }
            return true;
        }
    }
}
