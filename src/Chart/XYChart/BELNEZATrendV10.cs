/*
 * Builds a trend-line chart view on top of the point-chart view: it places an assembly chart unit
 * in the main area and, in a tabbed side dock, a data-source plane and a template picker.
 * OnInitComponent creates these pieces in a set order and wires their events, so that edits made
 * in the data-source plane redraw the chart and layer ranges reach the selected unit. When a
 * different unit gets focus, the plane reloads its UI from that unit. PercentMode, OnFilterValue
 * and OnPreperAdapterByUI all turn the plane's UI into adapters through m_ucDSInfo before the unit
 * refreshes its data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace TeldaRex.Chart.XYChart
{
    public class BELNEZATrendV10 :BELNEZAPointV10
    {
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        /// <summary>
        /// Docked to the right, this tabbed container holds the data-source tab, which opens first,
        /// and the template tab.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel dpLeft;
        private DevExpress.XtraBars.Docking.DockPanel dkpDataSource;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dkpTemplate;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraEditors.PanelControl panelDS;
        private DevExpress.XtraEditors.PanelControl panelTemplate;
        private DevExpress.XtraEditors.PanelControl panelUnit;

        /// <summary>
        /// Set only in OnInitComponent; until then OnPreperAdapterByUI and OnFocusUnitChangedEvent
        /// return false.
        /// </summary>
        private Mod.ModSelDSTrend m_ucDSInfo = null;

        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BELNEZATrendV10()
        {

        }

        public BELNEZATrendV10(Proxy.IChartProxy dataProxy, DotNetUtilites.MsgBox.BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        {

        }

        #region 数据初始化

        /// <summary>
        /// 初始化趋势线的数据平面
        /// </summary>
        /// <returns></returns>
        public static Mod.ModSelDSTrend InitTrendDSPlane(Class.LayerTableConfig layerTableConfig,
            Unit.BaseUnit unit, Proxy.IChartProxy dataProxy)
        {
            // The modes go in as maximum, minimum and average, each with its converted
            // description; the keys differ, so Add never hits a duplicate.
            Dictionary<Unit.RepValMode, string> modeData = new Dictionary<Unit.RepValMode, string>();
            modeData.Add(Unit.RepValMode.MaxValue, DotNetUtilites.DataTypeConverter.ToDesc(Unit.RepValMode.MaxValue));
            modeData.Add(Unit.RepValMode.MinValue, DotNetUtilites.DataTypeConverter.ToDesc(Unit.RepValMode.MinValue));
            modeData.Add(Unit.RepValMode.AveValue, DotNetUtilites.DataTypeConverter.ToDesc(Unit.RepValMode.AveValue));

            // Tables are read from LAYER_TABLE_PATH through the given config, whose
            // GetTableChildrenEvent OnInitComponent wires before calling here.
            return new Mod.ModSelDSTrend(layerTableConfig.LoadTables(Constant.Environment.LAYER_TABLE_PATH), modeData, unit, dataProxy);
        }

        #endregion

        #region 接口实现

        /// <summary>
        /// Returns false without a message when there is no attach unit or it is not a
        /// OneToOneAssUnit; a message is shown only when nothing, or something other than a trend
        /// unit, is selected.
        /// </summary>
        public bool PercentMode()
        {
            if (m_attachUnit == null)
                return false;

            Unit.AssembleUnit.OneToOneAssUnit pUnit = m_attachUnit as Unit.AssembleUnit.OneToOneAssUnit;
            if (pUnit == null)
                return false;

            Unit.XYUnit.TrendUnit trend = pUnit.GetSelected() as Unit.XYUnit.TrendUnit;
            if (trend == null)
            {
                m_msgBox.ShowMsg("请先选择某个图版!");
                return false;
            }

            // Each call flips the mode, so two calls in a row restore the original IsFullMode
            // value.
            trend.IsFullMode = !trend.IsFullMode;
            // Adapters are rebuilt from the current plane settings before RefreshData, so the
            // redraw uses both the new mode and the current data source.
            m_ucDSInfo.UpdateAdapterByUI();

            return trend.RefreshData();
        }

        /// <summary>
        /// 显示属性页
        /// </summary>
        /// <returns></returns>
        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null)
                return false;

            Unit.AssembleUnit.OneToOneAssUnit pUnit = m_attachUnit as Unit.AssembleUnit.OneToOneAssUnit;
            if (pUnit == null)
                return false;

            Unit.BaseUnit eUnit = pUnit.GetSelected();
            if (eUnit == null)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }

            if (eUnit.AttachChart == null)
                return false;

            // The handler is attached before ShowDialog, so parameters applied while the dialog is
            // open reach PropForm_ApplyParamEvent.
            Form.PropertyForm.TrendV10Form frm = new Form.PropertyForm.TrendV10Form(eUnit);
            frm.ApplyParamEvent += new Form.PropertyForm.BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            // The result reflects only whether the dialog closed with OK, not whether any apply
            // happened while it was open.
            System.Windows.Forms.DialogResult result = frm.ShowDialog();
            frm.Dispose();
            if (result != System.Windows.Forms.DialogResult.OK)
                return false;

            return true;
        }

        public override DevExpress.XtraBars.Docking.DockPanel GetDSPanel()
        {
            // Returning the outer container gives callers both the data-source and template tabs.
            return dpLeft;
        }

        #endregion

        #region ChartV10抽象实现

        protected override Unit.BaseUnit OnCreateAttachUnit(Proxy.IChartProxy dataProxy)
        {
            Unit.AssembleUnit.OneToOneAssUnit retUnit= new Unit.AssembleUnit.OneToOneAssUnit(dataProxy, m_msgBox, Unit.UnitType.TrendLine);
            // Focus changes are routed to OnFocusUnitChangedEvent, which keeps the data-source
            // plane in step with the focused unit.
            retUnit.FocusUnitChangedEvent += OnFocusUnitChangedEvent;
            return retUnit;
        }

        protected override bool OnInitComponent(
			Proxy.IChartProxy dataProxy, 
			string defTemplate)
        {
			// Must run first, since the panels filled below are created here.
			InitializeComponent();
			
			m_attachUnit = OnCreateAttachUnit(dataProxy);
			m_attachUnit.CallbackDrapDrop = OnTemplateDrop;
			// The attach unit exists and has its default template before its selected unit is
			// passed to the data-source plane.
			ApplyTemplate(defTemplate);

            this.panelUnit.Controls.Clear();
            this.panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = System.Windows.Forms.DockStyle.Fill;

            Class.LayerTableConfig layerTableConfig = new Class.LayerTableConfig();
            // Must be wired before InitTrendDSPlane, which calls LoadTables on this config.
            layerTableConfig.GetTableChildrenEvent += new Class.LayerTableConfig.GetTableChildren(dataProxy.GetAllCustomTableByParentName);
            m_ucDSInfo = InitTrendDSPlane(layerTableConfig, m_attachUnit.GetSelected(), dataProxy);
            this.panelDS.Controls.Clear();
            this.panelDS.Controls.Add(m_ucDSInfo);
            m_ucDSInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            // Redraws and layer-range edits in the plane are routed back into this view.
            m_ucDSInfo.OnDrawedChartEvent += new Mod.ModSelDSTrend.OnDrawedChart(this.OnRefreshChartCallBack);
            m_ucDSInfo.OnLayerValueChangedEvent += new Mod.ModSelDSTrend.OnLayerValueChanged(this.OnLayerValueChangedEvent);

            //加载模板
            m_ucSelTemplate = new Mod.ModSelTemplate(Constant.Environment.MODULE_PATH, Constant.Environment.EXT_TREND_LINE, "", "趋势线");
            // Applying a template, creating a default template and updating the list are all
            // handled by this view.
            m_ucSelTemplate.ApplyTemplateEvent += new Mod.ModSelTemplate.ApplyTemplate(this.ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new Mod.ModSelTemplate.NewDefTemplate(this.NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new Mod.ModSelTemplate.UpdateTemplateList(this.RefreshAllTemplateList);
            this.panelTemplate.Controls.Clear();
            this.panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = System.Windows.Forms.DockStyle.Fill;

            return true;
        }

        #endregion

        /// <summary>
        /// 设置层的显示范围
        /// </summary>
        /// <param name="top">色阶最大值</param>
        /// <param name="bottom">色阶最小值</param>
        /// <returns>是否成功</returns>
        private bool OnLayerValueChangedEvent(Guid id,double top, double bottom,string name,Color color)
        {
            Unit.AssembleUnit.OneToOneAssUnit pUnit = m_attachUnit as Unit.AssembleUnit.OneToOneAssUnit;
            // Passes the edited range, its name and its colour for layer id to the assembly unit,
            // and returns that unit's result.
            return pUnit.EditDSValue(id, top, bottom, name, color);
        }

        /// <summary>
        /// 视同获取到当前ModuleUI界面数据，并转化成Adapter，添加到附加图版的绘制过程中去
        /// </summary>
        /// <returns></returns>
        protected override bool OnPreperAdapterByUI()
        {
            if (m_ucDSInfo == null)
                return false;
            return m_ucDSInfo.UpdateAdapterByUI();
        }

        /// <summary>
        /// 应用过滤条件并刷新图版数据
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        protected override bool OnFilterValue(Unit.BaseUnit unit, List<Method.Adapter.AdpFilterValue> filterList)
        {
            // Only Filter-type adapters are removed, so other adapters remain; an empty filterList
            // leaves the unit with no filters.
            unit.ClearAdapterList(Method.Interface.AdapterType.Filter);
            foreach (Method.Adapter.AdpFilterValue key in filterList)
                unit.AddAdapter(key);

            // Adapters taken from the plane are rebuilt for this unit after the filters are set
            // and before it refreshes.
            m_ucDSInfo.UpdateAdapterByUI(unit);

            return unit.RefreshData();
        }

        protected override bool OnFocusUnitChangedEvent(Unit.BaseUnit focuedUnit)
        {
            if (focuedUnit == null)
                return false;

            if (m_ucDSInfo == null)
                return false;

            // The plane reloads its controls from the newly focused unit; the result of that
            // reload is returned.
            return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns dockManager, which is created with it in InitializeComponent, so
                // disposing it also releases the dock manager.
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
            this.dpLeft = new DevExpress.XtraBars.Docking.DockPanel();
            this.dkpDataSource = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelDS = new DevExpress.XtraEditors.PanelControl();
            this.dkpTemplate = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelTemplate = new DevExpress.XtraEditors.PanelControl();
            this.panelUnit = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dpLeft.SuspendLayout();
            this.dkpDataSource.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDS)).BeginInit();
            this.dkpTemplate.SuspendLayout();
            this.dockPanel3_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dpLeft});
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
            // dpLeft
            // 
            this.dpLeft.ActiveChild = this.dkpDataSource;
            this.dpLeft.Controls.Add(this.dkpDataSource);
            this.dpLeft.Controls.Add(this.dkpTemplate);
            this.dpLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dpLeft.ID = new System.Guid("4df72adf-0adb-4fe7-9d21-fa4144be9fce");
            this.dpLeft.Location = new System.Drawing.Point(770, 0);
            this.dpLeft.Name = "dpLeft";
            this.dpLeft.OriginalSize = new System.Drawing.Size(240, 200);
            this.dpLeft.Size = new System.Drawing.Size(240, 706);
            this.dpLeft.Tabbed = true;
            this.dpLeft.Text = "panelContainer1";
            // 
            // dkpDataSource
            // 
            this.dkpDataSource.Controls.Add(this.dockPanel1_Container);
            this.dkpDataSource.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dkpDataSource.ID = new System.Guid("07f174f1-953a-4bb3-9712-16217944f213");
            this.dkpDataSource.Location = new System.Drawing.Point(5, 23);
            this.dkpDataSource.Name = "dkpDataSource";
            this.dkpDataSource.OriginalSize = new System.Drawing.Size(200, 200);
            this.dkpDataSource.Size = new System.Drawing.Size(231, 651);
            this.dkpDataSource.Text = "数据源";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.panelDS);
            this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(231, 651);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // panelDS
            // 
            this.panelDS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDS.Location = new System.Drawing.Point(0, 0);
            this.panelDS.Name = "panelDS";
            this.panelDS.Size = new System.Drawing.Size(231, 651);
            this.panelDS.TabIndex = 0;
            // 
            // dkpTemplate
            // 
            this.dkpTemplate.Controls.Add(this.dockPanel3_Container);
            this.dkpTemplate.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dkpTemplate.ID = new System.Guid("cbb32446-24f2-4d82-a0d7-37c4ea2fb9ad");
            this.dkpTemplate.Location = new System.Drawing.Point(5, 23);
            this.dkpTemplate.Name = "dkpTemplate";
            this.dkpTemplate.OriginalSize = new System.Drawing.Size(200, 200);
            this.dkpTemplate.Size = new System.Drawing.Size(231, 651);
            this.dkpTemplate.Text = "模板";
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Controls.Add(this.panelTemplate);
            this.dockPanel3_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.Size = new System.Drawing.Size(231, 651);
            this.dockPanel3_Container.TabIndex = 0;
            // 
            // panelTemplate
            // 
            this.panelTemplate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTemplate.Location = new System.Drawing.Point(0, 0);
            this.panelTemplate.Name = "panelTemplate";
            this.panelTemplate.Size = new System.Drawing.Size(231, 651);
            this.panelTemplate.TabIndex = 0;
            // 
            // panelUnit
            // 
            this.panelUnit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUnit.Location = new System.Drawing.Point(0, 0);
            this.panelUnit.Name = "panelUnit";
            this.panelUnit.Size = new System.Drawing.Size(770, 706);
            this.panelUnit.TabIndex = 4;
            // 
            // BELNEZATrendV10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dpLeft);
            this.Name = "BELNEZATrendV10";
            this.Size = new System.Drawing.Size(1010, 706);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dpLeft.ResumeLayout(false);
            this.dkpDataSource.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelDS)).EndInit();
            this.dkpTemplate.ResumeLayout(false);
            this.dockPanel3_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUnit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
