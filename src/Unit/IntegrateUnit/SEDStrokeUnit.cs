/*
 * Plots SED stroke charts as a vertical stack of two child StrokeUnit charts that share one stroke
 * range, one set of start times, one stroke curve index and one axis direction. RefreshData builds
 * the title from the data source's well names, pushes the shared settings into every StrokeUnit
 * child and then refreshes each child. OnApplyEmptyTemplate binds a default value curve to each of
 * the first two children and sets their axes from StrokeRange. StrokeRange and StrokeIndex are
 * saved to and restored from the template, so InitLeftRightAxis uses whatever StrokeRange is
 * current when the empty template is applied.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Xml;
using System.Xml.Serialization;


using DotNetUtilites.MsgBox;
using DotNetBaseUI;

using BELNEZA.DataInterface.DataModel;
using BELNEZA.DataInterface;

using BELNEZAChart;
using BELNEZAChart.Axis;
using BELNEZAChart.Diagram;
using BELNEZAChart.Series;

using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Method;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.XYUnit;
using DevExpress.XtraEditors;

namespace TeldaRex.Unit.IntegrateUnit
{
    public class SEDStrokeUnit : VerticalUnit
    {
        /// <summary>
        /// Length of the stroke axis; each child copies it into StrokeCount and fixes its stroke
        /// axis to 0..StrokeRange.
        /// </summary>
        public double StrokeRange = 5000;
        public List<DateTime> StartTimes = new List<DateTime>();
        public bool IsReverse = false;
        public BELNEZACurveIndex StrokeIndex = new BELNEZACurveIndex();

        public SEDStrokeUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox, UnitType sampleType)
            : base(dataProxy, msgBox, sampleType)
        {
            IsRefreshAllMode = true;
            // Two charts, matching the two child slots that OnApplyEmptyTemplate configures.
            ETChartCount = 2;
            CanResize = true;
            ETIsXAxisLabelOne = true;
            m_unitType = UnitType.VerticalAss;
        }

        public override bool RefreshData()
        {
            if (m_dataSource == null || m_dataProxy == null) return false;
            StringBuilder builder = new StringBuilder("");
            foreach (BaseLayer layer in DataSource)
            {
                builder.Append(m_dataProxy.GetWellNameByCode(layer.WellCode)); builder.Append("、");
            }
            // Drops the trailing separator, e.g. wells A and B give "A、B、", which becomes "A、B";
            // with no layers the title stays empty.
            if (builder.Length > 1)
                builder.Remove(builder.Length - 1, 1);
            m_title.Text = builder.ToString();
            foreach (BaseUnit du in m_unitList)
            {
                StrokeUnit unit = du as StrokeUnit;
                if (unit == null) continue;
                // Children are given fresh copies of the shared settings on every refresh, so the
                // values set here override whatever each child loaded from its own template.
                unit.StrokeCount = StrokeRange;
                unit.StartTimes.Clear();
                unit.StartTimes.AddRange(StartTimes);
                unit.StrokeIndex.Copy(StrokeIndex);
                BaseAxis baseAxis = unit.GetStrokeAxis();
                // Must come before unit.RefreshData, because the child reads this axis when it
                // plots.
                baseAxis.isReverse = IsReverse;
                unit.RefreshData();
            }
            return true;
        }

        protected override bool OnApplyEmptyTemplate()
        {                        
            TitleCaption = "SED冲量图";
            m_title.Appearance.Font = new Font(m_title.Appearance.Font.FontFamily, 13);
            AxisTitleCaption = "冲量";
            
            if (m_unitList.Count > 0)
            {
                StrokeUnit strokeUnit = m_unitList[0] as StrokeUnit;

                BELNEZACurveIndex index = new BELNEZACurveIndex();
                index.TableAlias = index.TableName = "1_GENERAL TIME-BASED"; index.NameAlias = index.Name = "GASA";
                strokeUnit.YAxisIndexList.Add(index);
                strokeUnit.LegendColumnIndex = new BELNEZAColumnIndex();
                strokeUnit.LegendColumnIndex.TableAlias = strokeUnit.LegendColumnIndex.TableName = "1_GENERAL TIME-BASED";
                strokeUnit.LegendColumnIndex.NameAlias = strokeUnit.LegendColumnIndex.Name = "DMEA";
                // Children default to IsXMainAxis false, so the stroke is on X: the bottom axis
                // gets 0..StrokeRange and the left axis gets the value range, here 0..16 with a
                // step of 4.
                InitLeftRightAxis(m_unitList[0], "", false, 0, 16, 4);
            }

            if (m_unitList.Count > 1)
            {
                StrokeUnit strokeUnit = m_unitList[1] as StrokeUnit;

                BELNEZACurveIndex index = new BELNEZACurveIndex();
                index.TableAlias = index.TableName = "14_LAGGED CONTINUOUS MUD PROPERTIES"; index.NameAlias = index.Name = "MDOA";
                strokeUnit.YAxisIndexList.Add(index);
                InitLeftRightAxis(m_unitList[1], "", false, 2.0, 2.2, 0.05f);
            }
            // The child's StrokeIndex is its fetcher's index, so RefreshData copies this into
            // every child's fetcher.
            StrokeIndex.TableName = "1_GENERAL TIME-BASED"; StrokeIndex.NameAlias = StrokeIndex.Name = "STKC";
            return base.OnApplyEmptyTemplate();
        }
        protected override bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            base.OnSaveBaseProp(xmlDoc, templateNode);
            templateNode.SetAttribute("StrokeRange", StrokeRange.ToString());
            templateNode.AppendChild(StrokeIndex.CreateNode(xmlDoc, "StrokeIndex"));
            return true;
        }

        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            base.OnApplyBaseProp(templateNode);
            // If parsing fails, TryParse leaves StrokeRange at 0.
            double.TryParse(templateNode.Attributes["StrokeRange"].Value.ToString(), out StrokeRange);
            foreach (XmlNode node in templateNode.ChildNodes)
            {
                if (!node.Name.Equals("StrokeIndex")) continue;
                // Only the first StrokeIndex child node is read.
                StrokeIndex.InitByNode(node); break;
            }
            return true;
        }
        private bool InitLeftRightAxis(BaseUnit unit, string titleLeft, bool isReverseLeft,
            double minYLeft, double maxYLeft, float stepLeft)
        {
            BaseDiagram diagram = unit.AttachChart.GetDiagram() as BaseDiagram; if (diagram == null) return false;
            BaseAxis axisLeft = diagram.GetAxisY(-1), axisBottom = diagram.GetAxisX(-1);
            // The bottom axis has ten major steps; with the default StrokeRange of 5000 the step
            // is 500 and the axis spans 0..5000.
            axisBottom.majorStep = (float)(StrokeRange / 10.0);
            axisBottom.MinVal = 0; axisBottom.MaxVal = StrokeRange;
            axisLeft.MinVal = minYLeft; axisLeft.MaxVal = maxYLeft; axisLeft.majorStep = stepLeft;
            axisLeft.Title = titleLeft; axisLeft.isReverse = isReverseLeft; axisLeft.titleMargin = 53;
            axisLeft.tickMinorVisible = false;
            return true;
        }

    }
}
