/*
 * Stacks time-based charts vertically over one shared time window and keeps their X axes aligned
 * to that window. In real-time mode, InitAllXAxis ends the window at the next whole hour and
 * reaches RecentHour hours back, plus the partial hour. Otherwise the window is BeginDT to EndDT,
 * which the mouse wheel shifts. Once Start is called, a System.Timers.Timer ticks every
 * Updater.Interval milliseconds; each tick re-derives the window and refreshes data on the UI
 * thread, then raises OnDrawedChartEvent. The window ends are kept in m_fromDT and m_toDT, which
 * the axis setup, the time units and the painter of the shared X caption all read.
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
    public class VerticalTimeUnit : VerticalUnit
    {
        public delegate bool OnDrawedChart();
        /// <summary>
        /// Raised from the timer handler after each timer-driven refresh, outside the Invoke calls.
        /// </summary>
        public event OnDrawedChart OnDrawedChartEvent;
        /// <summary>
        /// Chooses the window source: the clock rounded to whole hours when true, BeginDT and EndDT
        /// when false.
        /// </summary>
        public bool IsRealTime = true;
        /// <summary>
        /// Window length in hours in real-time mode, and also the number of wheel steps needed to
        /// shift the window by its own length.
        /// </summary>
        public int RecentHour = 6;
        /// <summary>
        /// Spacing of the axis ticks in hours; it must be positive, or the tick loop in
        /// InitAllXAxis never ends.
        /// </summary>
        public double HourStep = 1.0;
        public DateTime BeginDT;
        public DateTime EndDT;
        public bool IsReverse = false;
        public System.Timers.Timer Updater = new System.Timers.Timer();
        /// <summary>
        /// One-shot request: Start sets it, and every timer tick clears it.
        /// </summary>
        public bool IsMustUpdate = false;

        /// <summary>
        /// MinValue and MaxValue mean "not yet computed"; the caption painter draws nothing until
        /// InitAllXAxis has replaced both.
        /// </summary>
        protected DateTime m_fromDT = DateTime.MinValue;
        protected DateTime m_toDT = DateTime.MaxValue;

        #region MyRegion
        private Brush m_dateBrush = new SolidBrush(Color.Black);
        private StringFormat m_strFormat = new StringFormat();
        #endregion
        public VerticalTimeUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox, UnitType sampleType)
            : base(dataProxy, msgBox, sampleType)
        {
            this.m_unitType = UnitType.VerticalTimeAss;

            this.EndDT = DateTime.Now;
            this.BeginDT = this.EndDT.AddHours(-this.RecentHour);
            // A default of 5000 ms; the UpdateTick template attribute overwrites it.
            this.Updater.Interval = 5000;
            this.Updater.Elapsed += new System.Timers.ElapsedEventHandler(Updater_Elapsed);

            this.m_mainXTitle.Paint += new PaintEventHandler(mainXTitle_Paint);
            // Far alignment right-aligns the end date in the caption, while the start date stays
            // left-aligned.
            m_strFormat.Alignment = StringAlignment.Far;
            this.MouseWheel += new MouseEventHandler(VerticalTimeUnit_MouseWheel);
        }

        void VerticalTimeUnit_MouseWheel(object sender, MouseEventArgs e)
        {
            if (IsRealTime)
            {
                return;
            }
            if (e.Delta == 0) //向下滚动负值
            {
                return;
            }

            double fromVal = BeginDT.ToOADate();
            double toVal = EndDT.ToOADate();
            // The step is the window length divided by RecentHour, in OA-date days. For example,
            // 06:00 to 12:00 with RecentHour 6 gives 0.25 / 6 days, which is one hour. RecentHour
            // must not be 0 here.
            double move = Math.Abs(toVal - fromVal) / this.RecentHour;
            // A positive Delta moves the window later in time, and a negative one moves it
            // earlier.
            if (e.Delta > 0)
            {
                fromVal += move;
                toVal += move;
            }
            else
            {
                fromVal -= move;
                toVal -= move;
            }

            this.BeginDT = DateTime.FromOADate(fromVal);
            this.EndDT = DateTime.FromOADate(toVal);
            // Passing true makes every chart refresh against the shifted window.
            this.InitAllXAxis(true);
        }

        public bool Start()
        {
          
            // Setting the flag makes the first tick refresh once even in non-real-time mode.
            this.IsMustUpdate = true;
            
            // Refreshes immediately, so the view does not wait one full interval for the first
            // update.
            this.RefreshData();
    
            this.Updater.Start();

            return true;
        }

        public bool Stop()
        {
            this.IsMustUpdate = false;

            this.Updater.Stop();

            return true;
        }

        public virtual bool InitAllXAxis(bool isRefresh = false)
        {
            DateTime desTime;
            if (IsRealTime)
            {
                // With RecentHour 6 at 10:25:30, m_toDT becomes 11:00 and m_fromDT becomes 04:00,
                // so the partial hour adds one extra hour. At exactly 10:00:00, the window is
                // 04:00 to 10:00.
                if (CellHour(DateTime.Now, out m_toDT) == true)
                {
                    m_fromDT = m_toDT.AddHours(-this.RecentHour - 1);
                }
                else
                {
                    m_fromDT = m_toDT.AddHours(-this.RecentHour);
                }
                desTime = m_toDT;
            }
            else
            {
                m_fromDT = this.BeginDT;
                m_toDT = this.EndDT;
                // Ticks start at the whole hour at or before EndDT; for example, 14:37:20 becomes
                // 14:00:00. Milliseconds are not removed.
                desTime = m_toDT.AddMinutes(-m_toDT.Minute);
                desTime = desTime.AddSeconds(-desTime.Second);
            }

            // Axis values are OA dates, meaning days as doubles, which matches the tick keys built
            // below.
            double toVal = m_toDT.ToOADate();
            double fromVal = m_fromDT.ToOADate();

            // Cross-line syncing is suspended while the charts refresh; OnDrawCrossLine returns
            // false until the flag is restored.
            m_isRefreshVLine = false;
            // The selected unit is left out of the loop's refresh and refreshed last, after
            // syncing is back on.
            BaseUnit currUnit = this.GetSelected(false);
            foreach(BaseUnit currUnitRef in this.m_unitList)
            {
                TimeUnit timeUnit = currUnitRef as TimeUnit; //一些时间单元显示的时间，用于判断读正常库还是历史库
                if (timeUnit != null)
                {
                    timeUnit.BeginTime = m_fromDT;
                    timeUnit.EndTime = m_toDT;
                }
                DiagramXY currDiag = currUnitRef.AttachChart.GetDiagram() as DiagramXY;
                if(currDiag == null)
                {
                    continue;
                }

                BaseAxis currAxis = currDiag.GetAxisX(-1);
                
                currAxis.IsReverse = this.IsReverse;
                currAxis.MaxVal = toVal;
                currAxis.MinVal = fromVal;

                DateTime currDesTime = desTime;
                List<KeyValuePair<object, string>> kvs = new List<KeyValuePair<object, string>>();
                // Ticks walk back from desTime and stop before m_fromDT. With 04:00 to 11:00 and
                // HourStep 1, this gives 8 ticks from 11:00 down to 04:00. With HourStep 2, it
                // gives 11:00, 09:00, 07:00 and 05:00. Labels use the current culture's short time
                // format.
                while(currDesTime >= this.m_fromDT)
                {
                    kvs.Add(new KeyValuePair<object, string>(currDesTime.ToOADate(), currDesTime.ToShortTimeString()));
                    currDesTime = currDesTime.AddHours(-this.HourStep);
                }

                currAxis.SetCustomTicks(kvs);

                currUnitRef.AttachChart.MarkLineEventEnable = false; //巡查的时候会阻塞
                if (isRefresh && currUnit != currUnitRef)
                {
                    currUnitRef.RefreshData();
                }
                // Mark-line events are re-enabled after each unit, so only the refresh inside the
                // loop runs with them off.
                currUnitRef.AttachChart.MarkLineEventEnable = true;
            }
            m_isRefreshVLine = true;
            if (isRefresh && currUnit != null)
            {
                currUnit.RefreshData();
            }

            // Repaints the caption so the painter draws the new window dates.
            this.m_mainXTitle.Refresh();
            return true;
        }

        /// <summary>
        /// 转到整点前或整点时间
        /// </summary>
        /// <param name="source"></param>
        /// <param name="desTime"></param>
        /// <returns></returns>
        protected bool CellHour(DateTime source, out DateTime desTime)
        {
            // Returns false and leaves the time unchanged when it is already on the hour, for
            // example 10:00:00. Otherwise it rounds up, for example 10:25:30 becomes 11:00:00, and
            // returns true. Milliseconds are neither checked nor cleared.
            desTime = source;
            if (source.Minute == 0 && source.Second == 0)
            {
                return false;
            }

            //将秒设置为0
            desTime = desTime.AddSeconds(-desTime.Second);

            //将分钟设置为0
            desTime = desTime.AddMinutes(-desTime.Minute);

            //小时加1个小时
            desTime = desTime.AddHours(1);

            return true;
        }

        #region 模板保存与加载
        public override bool ApplyTemplate(XmlNode xmlNode, IChartProxy dataProxy)
        {
            // The base call runs OnApplyBaseProp, so RecentHour, HourStep and the dates are loaded
            // before the axes are derived from them.
            base.ApplyTemplate(xmlNode, dataProxy);
            return this.InitAllXAxis(false);
        }

        protected override bool OnApplyEmptyTemplate()
        {
            // Resets to a real-time, 6-hour window with hourly ticks and sets up the axes before
            // the base hook runs.
            this.IsRealTime = true;
            this.RecentHour = 6;
            this.HourStep = 1.0;
            this.EndDT = DateTime.Now;
            this.BeginDT = DateTime.Now.AddHours(-this.RecentHour);
            this.InitAllXAxis(false);
            return base.OnApplyEmptyTemplate();
        }
        protected override bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            base.OnSaveBaseProp(xmlDoc, templateNode);
            templateNode.SetAttribute("IsRealTime", this.IsRealTime.ToString());
            templateNode.SetAttribute("RecentHour", this.RecentHour.ToString());
            templateNode.SetAttribute("HourStep", this.HourStep.ToString());
            // Dates and the step are written with the current culture and read back with TryParse
            // under the current culture. A template read under different culture settings may
            // parse differently or fail.
            templateNode.SetAttribute("BeginDT", this.BeginDT.ToString());
            templateNode.SetAttribute("EndDT", this.EndDT.ToString());
            templateNode.SetAttribute("IsReverse", this.IsReverse.ToString());
            templateNode.SetAttribute("UpdateTick", this.Updater.Interval.ToString());
            return true;
        }
        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            base.OnApplyBaseProp(templateNode);
            long updateTick = 0;
            // A missing attribute makes the indexer return null, and reading Value then throws. A
            // value that fails to parse leaves the field at its default: false, 0, 0.0 or
            // DateTime.MinValue.
            bool.TryParse(templateNode.Attributes["IsRealTime"].Value.ToString(), out this.IsRealTime);
            int.TryParse(templateNode.Attributes["RecentHour"].Value.ToString(), out this.RecentHour);
            double.TryParse(templateNode.Attributes["HourStep"].Value.ToString(), out this.HourStep);
            DateTime.TryParse(templateNode.Attributes["BeginDT"].Value.ToString(), out this.BeginDT);
            DateTime.TryParse(templateNode.Attributes["EndDT"].Value.ToString(), out this.EndDT);
            bool.TryParse(templateNode.Attributes["IsReverse"].Value.ToString(), out this.IsReverse);
            long.TryParse(templateNode.Attributes["UpdateTick"].Value.ToString(), out updateTick);
            // A failed parse leaves updateTick at 0, and Timer.Interval throws for values of 0 or
            // less, so UpdateTick must hold a positive number.
            this.Updater.Interval = updateTick;
            return true;
        }
        #endregion

        #region 自动刷新在此处
        void Updater_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (IsRealTime )
            {
                // System.Timers.Timer raises Elapsed on a pool thread unless a synchronizing
                // object is set, so Invoke runs the axis and data work on the control's thread and
                // waits for it.
                this.Invoke(new Func<bool, bool>(this.InitAllXAxis), false);
                this.Invoke(new Func<bool>(this.RefreshData));
                if (OnDrawedChartEvent != null)
                {
                    OnDrawedChartEvent();
                }
 
            }
            else if (!IsRealTime && IsMustUpdate)//非实时只有在滚动条拖动的时候才处理
            {
                // In non-real-time mode the window does not move, so data is reloaded only when a
                // refresh was requested.
                this.Invoke(new Func<bool>(this.RefreshData));
                if (OnDrawedChartEvent != null)
                {
                    OnDrawedChartEvent();
                }
            }

            // Cleared on every tick, so after Start a non-real-time view refreshes once and then
            // stays idle until IsMustUpdate is set again.
            IsMustUpdate = false;
        }

        void mainXTitle_Paint(object sender, PaintEventArgs e)
        {
            if (m_fromDT == DateTime.MinValue || m_toDT == DateTime.MaxValue)
            {
                return;
            }
            Rectangle rt = new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
            // The rectangle shrinks by 20 px on each side horizontally. The start date is drawn
            // left-aligned and the end date right-aligned in that same rectangle.
            rt.Inflate(-20, 0);
            e.Graphics.DrawString(m_fromDT.ToString(), this.m_mainXTitle.Appearance.Font, m_dateBrush, rt);
            e.Graphics.DrawString(m_toDT.ToString(), this.m_mainXTitle.Appearance.Font, m_dateBrush, rt, m_strFormat);
        }
        #endregion
    }
}
