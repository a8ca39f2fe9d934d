/*
 * Hosts two log-log scatter plots inside one assembled chart unit, with a data-source picker
 * docked on the right and a template selector. The base constructor receives the proxy and default
 * template, and OnInitComponent then builds the controls, creates the assembled unit, applies the
 * template and wires the picker and template events back into this control. When a plot gains
 * focus the picker refreshes, and layer edits made in the picker are written back to the unit.
 * OnInitXY labels and log-scales both plots, and GetFittingParams copies the first power fit found
 * on each plot into the caller's variables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars.Docking;
using DotNetUtilites.MsgBox;
using TeldaRex.Proxy;
using TeldaRex.Mod;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.XYUnit;
using BELNEZA.Algorithm.RegressionAnalysis;
using TeldaRex.Class;
using BELNEZAChart;
using BELNEZAChart.Axis;
using BELNEZAChart.Diagram;
using BELNEZAChart.Fitting;
using TeldaRex.Chart.XYChart;
using TeldaRex.Constant;

namespace TeldaRex.Chart.AssembelChart
{
    public class TGSLithElectricityChart : BELNEZAPointV10
    {
        #region variable

        //数据源停靠栏
        DockManager dockManager;
        /// <summary>
        /// Holds panelDS and is returned by GetDSPanel so a host can place it.
        /// </summary>
        DockPanel dkpDataSource;
        ControlContainer dockPanel1_Container;
        private PanelControl panelDS;
        /// <summary>
        /// Holds the assembled chart unit, which fills it; it is cleared before the unit is added.
        /// </summary>
        private PanelControl panelUnit;

        //选择数据源
        ModSelDSXY m_ucDSInfo = null;

        private System.ComponentModel.IContainer components = null;

        #endregion

        public TGSLithElectricityChart()
        {
        }

        public TGSLithElectricityChart(IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        { }

        /// <summary>
        /// Builds the point-type assembled unit and subscribes to its focus event, so the
        /// data-source picker follows whichever plot has focus.
        /// </summary>
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            LithElectricityAssUnit unit = new LithElectricityAssUnit(dataProxy, m_msgBox, UnitType.Point);
            unit.FocusUnitChangedEvent += OnFocusUnitChangedEvent;

            return unit;
        }

        public override DevExpress.XtraBars.Docking.DockPanel GetDSPanel()
        {
            return dkpDataSource;
        }

        /// <summary>
        /// Returns false and leaves the axes untouched unless the attached unit is a
        /// OneToOneAssUnit with at least two sub-units. The first sub-unit gets the porosity and
        /// formation-factor titles, and the second gets the saturation and resistivity-index
        /// titles.
        /// </summary>
        public bool OnInitXY()
        {
            if (null == m_attachUnit)
                return false;

            OneToOneAssUnit altUnit = m_attachUnit as OneToOneAssUnit;
            if (altUnit == null)
            {
                return false;
            }

            List<BaseUnit> listUnit = altUnit.UnitList;
            if (listUnit == null || listUnit.Count < 2)
            {
                return false;
            }

            OnInitAxisInfo(listUnit[0], "孔隙度", "地层因素");
            OnInitAxisInfo(listUnit[1], "含水饱和度", "电阻增大率");

            return true;
        }

        /// <summary>
        /// Main axis 0 is taken as X and axis 1 as Y. If the unit, its chart, the diagram or either
        /// axis is missing, nothing changes; otherwise both axes switch to soft range and a base-10
        /// log scale.
        /// </summary>
        private void OnInitAxisInfo(BaseUnit unit, string XTitle, string YTitle)
        {
            if (null == unit)
                return;

            if (null == unit.AttachChart)
                return;

            DiagramXY diagram = unit.AttachChart.GetDiagram() as DiagramXY;
            if (null != diagram)
            {
                AxisX axisX = diagram.GetMainAxisByIndex(0) as AxisX;
                AxisY axisY = diagram.GetMainAxisByIndex(1) as AxisY;
                if (null == axisX || null == axisY)
                    return;

                axisX.SetMode = AxisSetMode.SoftRangeMode;
                axisY.SetMode = AxisSetMode.SoftRangeMode;

                axisX.IsLog = true;
                axisX.LogVal = 10;
                axisX.title = XTitle;

                axisY.IsLog = true;
                axisY.LogVal = 10;
                axisY.title = YTitle;
            }
        }

        #region IChartForm接口实现

        protected override bool OnInitComponent(IChartProxy dataProxy,string defTemplate)
        {
            // Must run first because panelUnit, panelDS and dkpDataSource are created here, and
            // the steps below use them.
            InitializeComponent();

            m_attachUnit = OnCreateAttachUnit(dataProxy);
            m_attachUnit.CallbackDrapDrop = OnTemplateDrop;//设置模板拖放事件回调
            ApplyTemplate(defTemplate);                   //加载默认模板,需要在新建曲线后面加载,已经定义了Unit

            //添加新曲线
            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;

            //添加选择数据源模块
            LayerTableConfig tblConfig = new LayerTableConfig();
            // The layer table config asks the data proxy for custom child tables by their parent
            // name.
            tblConfig.GetTableChildrenEvent +=new LayerTableConfig.GetTableChildren(m_dataProxy.GetAllCustomTableByParentName);
            // The picker is seeded with the unit's current selection. The maximum counts of 1
            // limit it to one X column and one Y column.
            m_ucDSInfo = InitDSPlane(tblConfig,m_attachUnit.GetSelected(false), dataProxy);
            m_ucDSInfo.SetXAxisMaxCount(1);
            m_ucDSInfo.SetYAxisMaxCount(1);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucDSInfo);
            m_ucDSInfo.Dock = DockStyle.Fill;
            // The control refreshes after the picker draws a chart, and layer edits are routed
            // through OnLayerValueChangedEvent to the unit.
            m_ucDSInfo.OnDrawedChartEvent+=new ModSelDSXY.OnDrawedChart(OnRefreshChartCallBack);
            m_ucDSInfo.OnLayerValueChangedEvent += new ModSelDSXY.OnLayerValueChanged(OnLayerValueChangedEvent);
            
            //选择模板
            m_ucSelTemplate = new ModSelTemplate(Constant.Environment.MODULE_PATH,Constant.Environment.EXT_POINT,"","散点图");
            m_ucSelTemplate.ApplyTemplateEvent +=new ModSelTemplate.ApplyTemplate(ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);
            m_ucSelTemplate.Dock = DockStyle.Fill;

            //绘图布局调整
            QuickLayout(2, 1);
            return true;
        }

        /// <summary>
        /// Passes the edited layer's id, top and bottom values, name and colour to the assembled
        /// unit, and returns its success flag to the picker.
        /// </summary>
        private bool OnLayerValueChangedEvent(Guid id, double top, double bottom, string name, Color col)
        {
            var unit = m_attachUnit as OneToOneAssUnit;
            return unit.EditDSValue(id, top, bottom, name, col);            
        }

        /// <summary>
        /// Returns false when no unit has focus or the picker has not been built yet, which is the
        /// case until OnInitComponent creates it.
        /// </summary>
        protected override bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            bool bRet = false;
            if (null != focuedUnit)
            {
                if (null != m_ucDSInfo)
                {
                    bRet = m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Only the first PowerFitting line on each plot is read. Its A and B go to a and m for the
        /// first plot, and to b and n for the second. A plot with no power fit leaves its pair of
        /// ref values as the caller passed them, so callers should preset defaults. Example: a
        /// first-plot fit with A 1.0 and B 2.0 gives a = 1.0 and m = 2.0.
        /// </summary>
        public void GetFittingParams(ref double a, ref double m, ref double b, ref double n)
        {
            if (null == m_attachUnit)
                return;

            OneToOneAssUnit unit = m_attachUnit as OneToOneAssUnit;
            if (null == unit)
                return;

            List<BaseUnit> listUnit = unit.UnitList;
            if (listUnit == null || listUnit.Count < 2)
                return;

            List<BaseFittingLine> fittingList = null;
            BaseFitting bFit = null;

            PointUnit ptUnit = listUnit[0] as PointUnit;
            if (null != ptUnit)
            {
                fittingList = ptUnit.AttachChart.GetAllFittingLine();
                if (fittingList.Count > 0)
                {
                    foreach (var fit in fittingList)
                    {
                        bFit = fit.Fittinger;
                        if (bFit is PowerFitting)
                        {
                            var pwFit = bFit as PowerFitting;
                            a = pwFit.A;
                            m = pwFit.B;
                            break;
                        }
                    }
                }
            }

            ptUnit = listUnit[1] as PointUnit;
            if (null != ptUnit)
            {
                fittingList = ptUnit.AttachChart.GetAllFittingLine();
                if (fittingList.Count > 0)
                {
                    foreach (var fit in fittingList)
                    {
                        bFit = fit.Fittinger;
                        if (bFit is PowerFitting)
                        {
                            var pwFit = bFit as PowerFitting;
                            b = pwFit.A;
                            n = pwFit.B;
                            break;
                        }
                    }
                }
            }
        }

        private bool SavePointData(string wellCode, string tableName)
        {
            return true;
        }

        #endregion

        #region 代码生成

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The dock manager is released through components only on an explicit Dispose, not
            // from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dkpDataSource = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelDS = new DevExpress.XtraEditors.PanelControl();
            this.panelUnit = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dkpDataSource.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dkpDataSource});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"});
            // 
            // dkpDataSource
            // 
            this.dkpDataSource.Controls.Add(this.dockPanel1_Container);
            this.dkpDataSource.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dkpDataSource.ID = new System.Guid("07f174f1-953a-4bb3-9712-16217944f213");
            this.dkpDataSource.Location = new System.Drawing.Point(914, 0);
            this.dkpDataSource.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dkpDataSource.Name = "dkpDataSource";
            this.dkpDataSource.OriginalSize = new System.Drawing.Size(240, 200);
            this.dkpDataSource.Size = new System.Drawing.Size(240, 908);
            this.dkpDataSource.Text = "数据源";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.panelDS);
            this.dockPanel1_Container.Location = new System.Drawing.Point(7, 28);
            this.dockPanel1_Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(228, 875);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // panelDS
            // 
            this.panelDS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDS.Location = new System.Drawing.Point(0, 0);
            this.panelDS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelDS.Name = "panelDS";
            this.panelDS.Size = new System.Drawing.Size(228, 875);
            this.panelDS.TabIndex = 0;
            // 
            // panelUnit
            // 
            this.panelUnit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUnit.Location = new System.Drawing.Point(0, 0);
            this.panelUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelUnit.Name = "panelUnit";
            this.panelUnit.Size = new System.Drawing.Size(914, 908);
            this.panelUnit.TabIndex = 4;
            // 
            // TGSLithElectricityChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dkpDataSource);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TGSLithElectricityChart";
            this.Size = new System.Drawing.Size(1154, 908);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dkpDataSource.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUnit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
