/*
 * Draws a trend chart on a Cartesian chart: each bound X-axis curve index becomes one position on
 * the category axis, and the data series and named standard lines are plotted as polylines across
 * those positions. Saving and applying a template store the two mode flags as attributes. Each
 * standard line is stored under a "StdLine" element with its default value, its serialized view
 * and its per-position values. OnRefreshData rebuilds the chart from scratch each time: it runs
 * the index adapter, the configured adapters and optional full-mode scaling, then adds the
 * standard lines, the data series, the tick labels and the axis ranges. IsXAxisValue swaps which
 * coordinate carries the value and which carries the position index.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using DotNetBaseUI;
using BELNEZAChart.Series;
using BELNEZAChart.Serialize;
using TeldaRex.Class;
using TeldaRex.Method;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using TeldaRex.Unit;


namespace TeldaRex.Unit.XYUnit
{
    /// <summary>
    /// 趋势图
    /// </summary>
    public class TrendUnit : XYUnit
    {
        /// <summary>
        /// X轴是否图版的坐标
        /// </summary>
        public bool IsXAxisValue = false;

        /// <summary>
        /// 是否满格模式
        /// </summary>
        public bool IsFullMode = true;

        /// <summary>
        /// 标准线字典对象关键字=名称；值=值列表
        /// </summary>
        public Dictionary<string, List<double>> StandardLine = new Dictionary<string, List<double>>();
        /// <summary>
        /// 默认标准线字典对象关键字=名称；值=值
        /// </summary>
        public Dictionary<string, double> DefStdLine = new Dictionary<string, double>();

        /// <summary>
        /// 默认标准线视图字典对象关键字=名称；值=视图
        /// </summary>
        public Dictionary<string, ElemViewPolyline> DefStdLineView = new Dictionary<string, ElemViewPolyline>();

        /// <summary>
        /// Sets the unit type to TrendLine and turns on the selection border, on a Cartesian base
        /// chart.
        /// </summary>
        public TrendUnit(IChartProxy dataProxy, DotNetUtilites.MsgBox.BELNEZAMsgBox msgBox)
            : base(dataProxy, msgBox, BELNEZAChart.ChartType.Cartesian)
        {
            m_unitType = UnitType.TrendLine;
            m_isDrawSelBorder = true;
        }
        //保存模版
        protected override bool OnSaveTemplate(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode templateNode)
        {
            base.OnSaveTemplate(xmlDoc, templateNode);

            XmlElement stdLineNode = xmlDoc.CreateElement("StdLine");
            templateNode.AppendChild(stdLineNode); //先附加在下面，后面再增加
            foreach (KeyValuePair<string, double> item in DefStdLine)
            {
                // A default entry with no matching view is not saved, so it is lost after a save
                // and apply round trip.
                if (!DefStdLineView.ContainsKey(item.Key))
                    continue;
                XmlElement eachNode = xmlDoc.CreateElement(item.Key);
                eachNode.SetAttribute("value", item.Value.ToString());
                // The view is stored as a string attribute, and OnApplyTemplate turns it back into
                // an ElemViewPolyline with SerializeUtility.StringToClass.
                eachNode.SetAttribute("view", SerializeUtility.ClassToString(DefStdLineView[item.Key]));

                // A key with no StandardLine list is saved with only its value and view. Otherwise
                // each value becomes a StdLineValuePnt child in list order, so [30, 45] gives two
                // children.
                if (!StandardLine.ContainsKey(item.Key))
                {
                    stdLineNode.AppendChild(eachNode);
                }
                else
                {

                    List<double> lsVal = StandardLine[item.Key];
                    foreach (double val in lsVal)
                    {
                        XmlElement valNode = xmlDoc.CreateElement("StdLineValuePnt");
                        valNode.InnerText = val.ToString();
                        eachNode.AppendChild(valNode);
                    }
                    stdLineNode.AppendChild(eachNode);
                }
            }
            return true;
        }
        protected override bool OnApplyTemplate(System.Xml.XmlNode templateNode)
        {
            base.OnApplyTemplate(templateNode);

            // All three dictionaries are cleared first, so the template replaces any standard
            // lines set up before.
            StandardLine.Clear();
            DefStdLine.Clear();
            DefStdLineView.Clear();
            foreach (XmlNode templateChild in templateNode.ChildNodes)
            {
                //读取带样式的标准线
                if (templateChild.Name.Equals("StdLine"))
                {
                    foreach (XmlNode eachNode in templateChild.ChildNodes)
                    {
                        // If two elements share a name, only the first is read.
                        if (DefStdLine.ContainsKey(eachNode.Name))
                            continue;

                        double val = 0;
                        // double.TryParse leaves val at 0 when the text does not parse.
                        double.TryParse(eachNode.Attributes["value"].Value.ToString(), out val);
                        // The as cast yields null when the deserialized object is not an
                        // ElemViewPolyline.
                        ElemViewPolyline polyView = SerializeUtility.StringToClass(eachNode.Attributes["view"].Value.ToString()) as ElemViewPolyline;

                        DefStdLine.Add(eachNode.Name, val);
                        DefStdLineView.Add(eachNode.Name, polyView);

                        // Every child node is parsed as one value, whatever its name. A key saved
                        // without values loads as an empty list, so after loading every default
                        // key has a StandardLine entry.
                        List<double> ls = new List<double>();
                        foreach (XmlNode valueSubNode in eachNode.ChildNodes)
                        {
                            val = 0;
                            double.TryParse(valueSubNode.InnerText, out val);
                            ls.Add(val);
                        }
                        StandardLine.Add(eachNode.Name, ls);
                    }
                }
            }
            return true;
        }

        //保存模版基本属性，为方便子类重载而增加的方法
        protected override bool OnSaveBaseProp(System.Xml.XmlDocument xmlDoc, System.Xml.XmlElement templateNode)
        {
            base.OnSaveBaseProp(xmlDoc, templateNode);
            templateNode.SetAttribute("IsXAxisValue", this.IsXAxisValue.ToString());
            templateNode.SetAttribute("IsFullMode", this.IsFullMode.ToString());
            return true;
        }

        //读取模版基本属性，为方便子类重载而增加的方法
        protected override bool OnApplyBaseProp(System.Xml.XmlNode templateNode)
        {
            base.OnApplyBaseProp(templateNode);
            // Expects both attributes written by OnSaveBaseProp. A value that does not parse sets
            // the flag to false.
            bool.TryParse(templateNode.Attributes["IsXAxisValue"].Value.ToString(), out this.IsXAxisValue);
            bool.TryParse(templateNode.Attributes["IsFullMode"].Value.ToString(), out this.IsFullMode);
            return true;
        }

        protected override bool OnRefreshData(List<BaseLayer> dataSource)
        {
            // The chart is cleared before validation, so each early error return leaves an empty
            // chart.
            m_chart.ClearAllSeries();

            if (this.XAxisIndexList.Count < 1 || m_dataProxy == null)
                return PostErrMsgAutoHide("请先给图版的X轴绑定数据源!", 3000);

            // A trend needs at least two X-axis indices to draw a line between.
            if (this.XAxisIndexList.Count < 2)
                return PostErrMsgAutoHide("轴绑定的数据源需要至少大于1!", 3000);

            if (dataSource.Count < 1)
                return PostErrMsgAutoHide("请先选择层信息!", 3000);

            // Positions start at 0 with step 1, so n indices occupy positions 0 to n-1. The
            // standard-line loop and the tick labels use the same values.
            int startIdx = 0;
            int sapcing = 1;
           

            UnitDataSource uds = new UnitDataSource(this.m_dataSource, null, null);
            AdpAssIdxVal adpAssIdx = new AdpAssIdxVal(this.XAxisIndexList, this.m_repValMode, this.IsXAxisValue, startIdx, sapcing);
            // If the index adapter fails, the refresh stops. The results of the configured
            // adapters in the loop below are ignored.
            if (!adpAssIdx.Execute(this.m_dataProxy, uds)) return false;

            //play
            foreach (IAdapter adp in m_adapterList)
            {
                adp.Execute(this.m_dataProxy, uds);
            }

            // The adapter is always built but runs only in full mode. That mode also adds a
            // percent suffix to series names and gives the value axis a percent title and unit.
            AdpTranNormal adpRevalT = new AdpTranNormal(IsXAxisValue, !IsXAxisValue, 100);
            if (this.IsFullMode)
                adpRevalT.Execute(this.m_dataProxy, uds);

           
            //标准限
            //----------------------------------
            foreach (KeyValuePair<string, List<double>> item in StandardLine)
            {
                BaseSeries series = new BaseSeries();
                series.Name = item.Key;
                // Every StandardLine key needs a view here, or the indexer throws. Both apply
                // paths fill the two dictionaries with the same keys.
                series.View = DefStdLineView[item.Key];

                // Stops at whichever is shorter, the positions or the values. With 4 indices and 6
                // values, the values at idx 0 to 3 go to positions 0 to 3. With 2 values, only
                // positions 0 and 1 get a point.
                for (int x = startIdx, idx = 0; x < startIdx + this.XAxisIndexList.Count * sapcing && idx < item.Value.Count; x += sapcing, idx++)
                {
                    if (this.IsXAxisValue)
                        series.Data.Add(new AxisValue(item.Value[idx], x, 0d));
                    else
                        series.Data.Add(new AxisValue(x, item.Value[idx], 0d));
                }

                // The legend symbol uses the same pen color, width and brush as the line, so the
                // legend matches the drawn line.
                series.AttachLegend.LegendSymbolPen = new Pen(series.View.PenColor, series.View.PenWidth);
                series.AttachLegend.LegendSymbolBrush = series.View.ElemBrush;

                // Standard lines are added before the data series.
                m_chart.AddSeries(series, false);
            }
            //----------------------------------
            List<BaseSeries> list = null;
            if (this.IsFullMode)
            {
                list = uds.ToSeries(new CreateSeriesView(CreateSeriesView), "（%）");
                 SetXYAxisNameUnit(IsXAxisValue, "百分比", "%");
            }
            else
            {
                list = uds.ToSeries(new CreateSeriesView(CreateSeriesView), "");
                SetXYAxisNameUnit(IsXAxisValue, "数值", "");
            }
             // Each series is built with CreateSeriesView as its view factory.
             foreach (BaseSeries item in list)
             {
                 m_chart.AddSeries(item, false);
             }


  

            // Tick labels are the NameAlias of each index in binding order. With 3 indices, the
            // range 0 to 2 is labelled at positions 0, 1 and 2.
            List<string> lsComm = new List<string>();
            foreach (BELNEZA.DataInterface.DataModel.BELNEZACurveIndex item in XAxisIndexList)
            {
                lsComm.Add(item.NameAlias);
            }
            SetAxisTickVal(!IsXAxisValue, 0, lsComm.Count - 1, startIdx, sapcing,lsComm);

            // Auto-ranges only the value axis. The index axis keeps the range set by
            // SetAxisTickVal.
            AutoXYRange(IsXAxisValue, !IsXAxisValue);
            return true;
        }


        protected override DotNetBaseUI.BaseLayer OnCreateDSLayer()
        {
            return new TeldaRex.Class.ConclusionLayer();
        }
        protected override bool OnApplyEmptyTemplate()
        {
            base.OnApplyEmptyTemplate();
            this.IsXAxisValue = false;
            // With both flags false, the empty template starts in plain-value mode with values on
            // the Y axis.
            this.IsFullMode = false; 

            if (IsXAxisValue)
                SetXYAxisName("", "趋势值");
            else
                SetXYAxisName("趋势值", "");

            // Two default standard lines are seeded, named with values 70 and 30. Each gets a
            // dashed 2-pixel view with a fixed color below.
            DefStdLine.Clear();
            DefStdLine.Add("标准气层", 70);
            DefStdLine.Add("标准油层", 30);

            DefStdLineView.Clear();
            ElemViewPolyline gasView = new ElemViewPolyline();
            gasView.CanDrag = false;
            gasView.CanFocus = true;
            gasView.PenColor = Color.FromArgb(unchecked((int)0xFFFFC000));
            gasView.PenWidth = 2.0f;
            gasView.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            DefStdLineView.Add("标准气层", gasView);

            ElemViewPolyline oilView = new ElemViewPolyline();
            oilView.CanDrag = false;
            oilView.CanFocus = true;
            oilView.PenColor = Color.FromArgb(unchecked((int)0xFF4F81BD));
            oilView.PenWidth = 2.0f;
            oilView.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            DefStdLineView.Add("标准油层", oilView);

            // Each position is represented by its maximum value.
            this.m_repValMode = RepValMode.MaxValue;
            return this.InitStdLineByDef();
        }
        /// <summary>
        /// Gives every default key an empty value list. The standard-line series then exist, with a
        /// legend entry, but have no points until values are filled in.
        /// </summary>
        private bool InitStdLineByDef()
        {
            StandardLine.Clear();
            foreach (KeyValuePair<string, double> item in DefStdLine)
            {
                StandardLine.Add(item.Key, new List<double>());
            }
            return true;
        }

        /// <summary>
        /// Builds the view for one data series. The first divider sets the color for the first
        /// group ID, and the second divider sets the dash style for the second group ID. With one
        /// group ID, only the color is set. With none, the polyline keeps its default pen.
        /// </summary>
        private BaseElemView CreateSeriesView(string name, List<int> groupIDList, List<IAdpDivider> dividerList)
        {
            ElemViewPolyline polyline = new ElemViewPolyline();
            polyline.CanDrag = false;
            polyline.CanFocus = true;
            if (groupIDList.Count > 0 && dividerList.Count > 0)
            {
                polyline.PenColor = dividerList[0].GetRenderColor(groupIDList[0]);
                // The brush uses the pen color, so markers and the legend match the line.
                polyline.ElemBrush = new SolidBrush(polyline.PenColor);
            }
            if (groupIDList.Count > 1 && dividerList.Count > 1)
            {
                polyline.PenStyle = dividerList[1].GetDashStyle(groupIDList[1]);
            }
            return polyline;
        }

    }
}
