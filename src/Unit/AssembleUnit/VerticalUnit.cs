/*
 * Lays out charts cloned from one sample as a vertical stack that shares a single X-axis caption
 * label, and keeps their mark lines in step, so moving the cross line in one chart moves it in the
 * others. ApplyEmptyTemplate creates ETChartCount clones and hides each one's X-axis title, its
 * chart title and, optionally, the repeated axis labels. ApplyTemplate then matches saved unit
 * templates to those clones by position. ReLayout rebuilds the control tree so the charts share
 * the height left after the title and caption, optionally with splitters for resizing. The
 * caption's text, font and colour travel as template attributes.
 */
using System;
using TeldaRex.Proxy;
using System.Drawing;
using System.Xml;
using DotNetUtilites.MsgBox;
using DevExpress.XtraEditors;
using System.ComponentModel;
using BELNEZAChart;
using BELNEZAChart.Diagram;
using BELNEZAChart.Axis;
using BELNEZAChart.Title;
using BELNEZAChart.Legend;
using BELNEZAChart.Serialize;
using System.Windows.Forms;
namespace TeldaRex.Unit.AssembleUnit
{
    public class VerticalUnit : OneToOneAssUnit
    {
        #region 只允许在进行模板加载的时候才允许调用的属性
        [Category(CateDef.CATE_TEMPLATE)]
        public string AxisTitleCaption
        {
            get
            {
                return this.m_mainXTitle.Text;
            }
            set
            {
                this.m_mainXTitle.Text = value;
            }
        }

        [Category(CateDef.CATE_TEMPLATE)]
        public Font AxisTitleFont
        {
            get
            {
                return this.m_mainXTitle.Appearance.Font;
            }
            set
            {
                this.m_mainXTitle.Font = value;
            }
        }

        [Category(CateDef.CATE_TEMPLATE)]
        public Color AxisTitleColor
        {
            get
            {
                return this.m_mainXTitle.Appearance.ForeColor;
            }
            set
            {
                this.m_mainXTitle.Appearance.ForeColor = value;
            }
        }

        [Category(CateDef.CATE_TEMPLATE)]
        public bool AxisTitleVisible
        {
            get
            {
                return this.m_mainXTitle.Visible;
            }
            set
            {
                if (this.m_mainXTitle.Visible != value)
                {
                    // Only a real change records that the layout must be rebuilt.
                    this.m_isLayoutChanged = true;
                }
                this.m_mainXTitle.Visible = value;
            }
        }
        #endregion

        /// <summary>
        /// When true, the first chart fills the remaining space and splitters between the charts
        /// let the user resize them.
        /// </summary>
        public bool CanResize = false;
        /// <summary>
        /// Number of clones ApplyEmptyTemplate creates.
        /// </summary>
        public UInt32 ETChartCount = 4;
        /// <summary>
        /// When true, only the first chart keeps its X-axis labels and ticks.
        /// </summary>
        public bool ETIsXAxisLabelOne = false;
        /// <summary>
        /// Gate for cross-line syncing; derived classes turn it off while their charts refresh.
        /// </summary>
        protected bool m_isRefreshVLine = true;
        protected LabelControl m_mainXTitle = new LabelControl();
        public VerticalUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox, UnitType sampleType)
            : base(dataProxy, msgBox, sampleType)
        {
            this.m_unitType = UnitType.VerticalAss;
            this.m_title.Appearance.BackColor = Color.White;
            
            this.m_mainXTitle.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.m_mainXTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_mainXTitle.Text = "X轴";
            this.m_mainXTitle.Appearance.BackColor = Color.White;


            // At most 4 charts, docked full height, with no spacing between them.
            this.MaxUnitCnt = 4;
            this.m_isDockFull = true;
            this.m_unitSpaceX = 0;
            this.m_unitSpaceY = 0;

            // Set on the sample before any clones are taken from it.
            this.m_sampleUnit.AttachChart.MLMode = MarkLineMode.HorizLine;

            // Clicking the caption clears the selection in every chart.
            this.m_mainXTitle.Click += new EventHandler(OnAxisTitleClick);
        }
        public override bool ApplyEmptyTemplate(IChartProxy dataProwxy)
        {
            this.m_dataProxy = dataProwxy;
            
            // The sample gets the empty template before cloning, so each clone starts from that
            // same template.
            this.m_sampleUnit.ApplyEmptyTemplate(dataProwxy);
            
            BaseUnit pUnit = null;
            for (UInt32 i = 0; i < this.ETChartCount; i++)
            {
                pUnit = this.m_sampleUnit.Clone() as BaseUnit;
                // Hooks each clone into OnDrawCrossLine so that moving its cross line updates the
                // other charts.
                pUnit.CallbackDrawCrossLine = new DrawCrossLineCallback(this.OnDrawCrossLine);
                this.m_unitList.Add(pUnit);
                pUnit.AttachChart.SetBorderVisble(false);

                //修改X轴属性
                BaseDiagram currDiagram = pUnit.AttachChart.GetDiagram() as BaseDiagram;
                if (currDiagram != null)
                {
                    BaseAxis axisX = currDiagram.GetAxisX(-1);
                    if (axisX != null)
                    {
                        axisX.titleVisible = false;
                        axisX.titleMargin = 0;
                        // The first chart keeps its labels. With ETChartCount 4 and the flag set,
                        // charts 1 to 3 hide their labels and ticks.
                        if (i != 0)
                        {
                            axisX.legendVisible = !this.ETIsXAxisLabelOne;
                            axisX.tickVisible = !this.ETIsXAxisLabelOne;
                            axisX.tickMinorVisible = !this.ETIsXAxisLabelOne;
                        }
                    }
                }

                //修改标题属性
                BaseTitle currTitle = pUnit.AttachChart.GetTitle() as BaseTitle;
                if (currTitle != null)
                {
                    currTitle.Visible = false;
                }

                //修改标签属性
                BaseLegend currLegend = pUnit.AttachChart.GetLegend() as BaseLegend;
                if (currLegend != null)
                {
                    BaseAxis axisY = currDiagram.GetAxisY(-1);
                    Point[] axisYLine = axisY.GetAxisLine();
                    // Places each chart's legend at the lower left, with a fixed drawing offset.
                    currLegend.HorizDockMode = HorizontalDockMode.LeftBottom;
                    currLegend.SetDrawOffset(75, 20, 0);
                }
            }

            // pUnit is null only when ETChartCount is 0, and then no unit is selected.
            if (pUnit != null)
            {
                this.OnSelected(this.m_unitList[0]);
            }

            this.UnitCntPerHV = 1;
            this.m_layoutDirect = UnitLayoutDirect.Horizon;
            this.m_repValMode = RepValMode.MaxValue;
            // The hook runs after the clones exist, so an override such as VerticalTimeUnit's can
            // set up axes on them.
            this.OnApplyEmptyTemplate();
            return true;
        }

        public override XmlNode SaveTemplate(XmlDocument xmlDoc)
        {
            // 单元模板节点
            XmlElement pElement = (XmlElement)xmlDoc.CreateElement(UnitManager.UNIT_NODE_NAME);
            pElement.SetAttribute(UnitManager.UNIT_ATT_NAME, this.m_unitType.ToString());
            this.OnSaveBaseProp(xmlDoc, pElement);
            
            // 样例单元模板节点
            foreach (BaseUnit pUnit in this.m_unitList)
            {
                pElement.AppendChild(pUnit.SaveTemplate(xmlDoc));
            }
            return pElement;

        }
        public override bool ApplyTemplate(XmlNode xmlNode, IChartProxy dataProxy)
        {
            this.m_dataProxy = dataProxy;
            
            // A null node or a node with another name falls back to the empty template.
            if (xmlNode == null || !xmlNode.Name.Equals(UnitManager.UNIT_NODE_NAME))
            {
                return this.ApplyEmptyTemplate(dataProxy);
            }

            Enum.TryParse(xmlNode.Attributes[UnitManager.UNIT_ATT_NAME].Value.ToString(), out this.m_unitType);
            this.OnApplyBaseProp(xmlNode);
            // Child i goes to unit i, and the loop stops at the shorter of the two counts. With 4
            // units and 3 children, the fourth unit keeps its template. A child that is not a unit
            // node still uses up its index, and with an empty unit list nothing is applied.
            for (Int32 i = 0; i < this.m_unitList.Count && i < xmlNode.ChildNodes.Count ; i++)
            {
                XmlNode unitNode = xmlNode.ChildNodes[i];
                if (!unitNode.Name.Equals(UnitManager.UNIT_NODE_NAME))
                {
                    continue;
                }
                UnitType uType = UnitType.BaseUnit;
                if (!Enum.TryParse(unitNode.Attributes[UnitManager.UNIT_ATT_NAME].Value.ToString(), out uType))
                {
                    continue;
                }

                if (!this.m_unitList[i].ApplyTemplate(unitNode, dataProxy))
                {
                    continue;
                }
                // Set again after each successful apply, so the unit keeps reporting cross-line
                // moves to this container.
                this.m_unitList[i].CallbackDrawCrossLine = new DrawCrossLineCallback(this.OnDrawCrossLine);
                
            }

            this.ReLayout();
            return true;
        }

        public override bool ReLayout()
        {
            if (this.m_unitList.Count < 1)
            {
                return true;
            }

            int xHeight = 0;
            if (this.m_mainXTitle.Visible)
            {
                xHeight = this.m_mainXTitle.Height;
            }
            int UnitHeight = 0;
            int titleHeight = 0;
            if(!string.IsNullOrEmpty(m_title.Text) && m_title.Visible)
            {
                titleHeight = this.m_title.Height;
            }
            // Height left for the charts after the padding, the title and the caption.
            UnitHeight = this.ClientSize.Height - Padding.Top - Padding.Bottom - titleHeight - xHeight;
            // Splitters from the previous layout are disposed; the other controls are only
            // detached by Clear and added again below.
            for (int c = this.Controls.Count - 1; c >= 0; c--)
            {
                if (this.Controls[c] is SplitterControl)
                {
                    this.Controls[c].Dispose();
                }
            }
            this.Controls.Clear();
            // WinForms docks controls in reverse order of addition, so this Fill caption, added
            // first, gets only the space the later top-docked controls leave.
            if (!this.CanResize && xHeight != 0) //添加多个坐标
            {
                this.Controls.Add(this.m_mainXTitle);
                this.m_mainXTitle.Dock = DockStyle.Fill;
            }
            
            if (this.IsDockFull)
            {
                int iCnt = this.m_unitList.Count < this.MaxUnitCnt ? this.m_unitList.Count : this.MaxUnitCnt;
                // One pixel per gap between charts is taken out first. For example, 403 px for 4
                // charts gives (403 - 3) / 4 = 100 px each.
                int iHei = iCnt > 0 ? (UnitHeight - (iCnt - 1)) / iCnt : 0;

                for (int i = 0; i < iCnt; i++)
                {
                    this.m_unitList[i].Height = iHei;
                    this.Controls.Add(m_unitList[i]);
                    // With CanResize, the first chart fills the remaining space with the caption
                    // docked below it, the others dock at the top, and every chart except the last
                    // gets a splitter.
                    if (CanResize && i == 0)
                    { 
                        this.m_unitList[i].Dock = DockStyle.Fill;
                        if (xHeight != 0)
                        {
                            this.Controls.Add(this.m_mainXTitle);
                            this.m_mainXTitle.Dock = DockStyle.Bottom;
                        }
                    }
                    else
                    {
                        this.m_unitList[i].Dock = DockStyle.Top;
                    }
                    
                    m_unitList[i].ReLayout();
                    if (CanResize && i != iCnt - 1 )
                    {
                        SplitterControl remTable = new SplitterControl();
                        remTable.Dock = DockStyle.Top;
                        this.Controls.Add(remTable);
                    }
                }

                if (titleHeight != 0)
                {
                    // The title is added after the charts, so it is docked first and sits above
                    // them.
                    this.Controls.Add(this.m_title);
                    this.m_title.Dock = DockStyle.Top;
                }
            }
            else
            {
                // Without full docking, the other ReLayout overload arranges the charts in the
                // area minus the caption height.
                this.ReLayout(Width, Height - xHeight);
            }
            m_isLayoutChanged = false;
            return true;
        }

        protected override bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            base.OnSaveBaseProp(xmlDoc, templateNode);
            templateNode.SetAttribute(UnitManager.AUPRO_X_AXIS, this.m_mainXTitle.Text);
            templateNode.SetAttribute(UnitManager.AUPRO_X_AXIS_FONT, SerializeUtility.FontToString(this.m_mainXTitle.Appearance.Font));
            // The colour is stored as a signed ARGB integer, which Color.FromArgb reads back.
            templateNode.SetAttribute(UnitManager.AUPRO_X_AXIS_COLOR, this.m_mainXTitle.Appearance.ForeColor.ToArgb().ToString());
            return true;
        }
        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            base.OnApplyBaseProp(templateNode);
            int iColor = 0;
            // A missing attribute throws when Value is read. A colour that fails to parse becomes
            // 0, which Color.FromArgb turns into fully transparent black.
            this.m_mainXTitle.Text = templateNode.Attributes[UnitManager.AUPRO_X_AXIS].Value.ToString();
            this.m_mainXTitle.Appearance.Font = SerializeUtility.StringToFont(templateNode.Attributes[UnitManager.AUPRO_X_AXIS_FONT].Value.ToString());
            Int32.TryParse(templateNode.Attributes[UnitManager.AUPRO_X_AXIS_COLOR].Value.ToString(), out iColor);
            this.m_mainXTitle.Appearance.ForeColor = Color.FromArgb(iColor);
            return true;
        }

        #region 处理鼠标响应
        void OnAxisTitleClick(object sender, EventArgs e)
        {
            // Clears the selection in every chart and repaints each one.
            foreach (BaseUnit pUnit in this.m_unitList)
            {
                pUnit.CancelSelected();
                pUnit.Refresh();
            }
        }
        private bool OnDrawCrossLine(BaseUnit fromUnit, Graphics dc, double mouseX, double mouseY)
        {
            // Returns false while the charts are refreshing, so no mark line is moved then.
            if (this.m_isRefreshVLine == false)
            {
                return false;
            }
            foreach(BaseUnit currUnit in this.m_unitList)
            {
                if(currUnit == fromUnit)
                {
                    continue;
                }

                // The chart the move came from is skipped. The mouse coordinates are truncated to
                // whole pixels before being passed to the other charts.
                currUnit.AttachChart.UpdateMarklinePos((int)mouseX, (int)mouseY);
            }

            return true;
        }
        #endregion
    }
}
