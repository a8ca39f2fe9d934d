/*
 * Stacks charts vertically and feeds the TimeUnitEx charts among them one shared set of time
 * segments: the total length TimeRange, the segment start times, the major tick step in minutes
 * and the axis direction. RefreshData pushes these values into each TimeUnitEx already in the unit
 * list and refreshes it; other chart types are left untouched. Only TimeStep and TimeRange are
 * written to templates.
 */
using System;
using System.Collections.Generic;
using TeldaRex.Proxy;
using DotNetUtilites.MsgBox;
using TeldaRex.Unit.XYUnit;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using BELNEZAChart.Axis;
using DevExpress.XtraEditors;
using BELNEZAChart.Diagram;
using BELNEZAChart.Serialize;

namespace TeldaRex.Unit.AssembleUnit
{
    public class VerticalTimeUnitEx : VerticalUnit
    {
        public float TimeStep = 60.0f; //单位分钟
        public TimeSpan TimeRange = new TimeSpan(); //所有时间段总长度
        /// <summary>
        /// Copied into every time unit on each RefreshData, replacing that unit's own list.
        /// </summary>
        public List<DateTime> StartTimes = new List<DateTime>();
        public bool IsReverse = false; //X坐标的逆向

        #region MyRegion
        private Brush m_dateBrush = new SolidBrush(Color.Black);
        private StringFormat m_strFormat = new StringFormat();
        #endregion
        public VerticalTimeUnitEx(IChartProxy dataProxy, BELNEZAMsgBox msgBox, UnitType sampleType)
            : base(dataProxy, msgBox, sampleType)
        {
            this.m_unitType = UnitType.VerticalTimeAss;

            m_strFormat.Alignment = StringAlignment.Far;
        }

        public override bool RefreshData()
        {
            if (this.m_dataSource == null || this.m_dataProxy == null)
            {
                // Without a data source or proxy, nothing is pushed to the charts.
                return false;
            }

            #region 修改X轴时间
            // Works on the units already in the list; the list is not rebuilt here, so the charts
            // must already exist from a template.
            foreach (BaseUnit pUnit in this.m_unitList)
            {
                TimeUnitEx timeUnit = pUnit as TimeUnitEx;
                if (timeUnit == null)
                {
                    continue;
                }
                timeUnit.TimeRange = this.TimeRange;
                timeUnit.StartTimes.Clear();
                timeUnit.StartTimes.AddRange(StartTimes);

                BaseAxis timeAxis = timeUnit.GetTimeAxis();
                // TimeStep is copied unchanged into the axis major step.
                timeAxis.majorStep = TimeStep;
                timeAxis.isReverse = IsReverse;

                timeUnit.RefreshData();
            }
            #endregion

            return true;
        }

        protected override bool OnApplyEmptyTemplate()
        {
            this.TimeStep = 60.0f;
            // The defaults are a 5-hour total with a 60-minute tick step.
            this.TimeRange = new TimeSpan(5, 0, 0);
            return base.OnApplyEmptyTemplate();
        }
        protected override bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            base.OnSaveBaseProp(xmlDoc, templateNode);
            templateNode.SetAttribute("TimeStep", TimeStep.ToString());
            // TimeSpan.ToString writes the invariant form, for example 05:00:00, which
            // TimeSpan.TryParse reads back. StartTimes and IsReverse are not written, so they keep
            // their runtime values.
            templateNode.SetAttribute("TimeRange", TimeRange.ToString());
            
            return true;
        }
        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            base.OnApplyBaseProp(templateNode);
            // A failed parse leaves 0 or TimeSpan.Zero; a missing attribute throws when Value is
            // read.
            float.TryParse(templateNode.Attributes["TimeStep"].Value.ToString(), out this.TimeStep);
            TimeSpan.TryParse(templateNode.Attributes["TimeRange"].Value.ToString(), out this.TimeRange);
            return true;
        }
    
    }
}
