/*
 * Provides the scatter-plot chart panel: a charting area on the left with a tabbed dock on the
 * right holding a data-source selector and a template selector. OnInitComponent builds the
 * designer layout, creates a OneToOneAssUnit as the shared attach unit and wires the drop, focus,
 * layer-change, draw and template events to handlers here. Menu actions (colour bar, background,
 * properties) all resolve the selected sub-unit through m_attachUnit.GetSelected(false), open a
 * dialog, and refresh on OK. Focus changes and template changes flow back into the side panels
 * through OnFocusUnitChangedEvent and OnUpdateChartToUI.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BELNEZAChart.Axis;
using BELNEZAChart.Diagram;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Form;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Method.Interface;
using TeldaRex.Method.Adapter;
using TeldaRex.Mod;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.XYUnit;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars.Docking;

namespace TeldaRex.Chart.XYChart
{
    public class BELNEZAPointV10 : TGSBaseChart
    {
        private DockManager dockManager;
        private DockPanel dpLeft;
        private DockPanel dkpDataSource;
        private ControlContainer dockPanel1_Container;
        private DockPanel dkpTemplate;
        private ControlContainer dockPanel3_Container;
        private PanelControl panelDS;
        private PanelControl panelTemplate;
        private PanelControl panelUnit;
        //variable define
        private ModSelDSXY        m_ucDSInfo = null;
        /// <summary>
        /// Template-list panel; it is created in OnInitComponent, and the template-refresh
        /// overrides return false while it is still null.
        /// </summary>
        protected ModSelTemplate  m_ucSelTemplate = null;
        private System.ComponentModel.IContainer components = null;

        public BELNEZAPointV10()
        {

        }

        /// <summary>
        /// Hands the proxy, the message box and the default template path to the base chart.
        /// </summary>
        public BELNEZAPointV10(IChartProxy dataProxy, DotNetUtilites.MsgBox.BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        {

        }

        /// <summary>
        /// Builds the data-source panel with four representative-value modes, each mapped to its
        /// description text. If the proxy reports a class name and a file named after it with an
        /// .xml extension exists under MODULE_PATH, the layer tables come from that file and the
        /// controls are preset from it. Otherwise the tables load from LAYER_TABLE_PATH and no
        /// preset is applied.
        /// </summary>
        public static ModSelDSXY InitDSPlane(LayerTableConfig layerTableConfig, BaseUnit unit, IChartProxy dataProxy)
        {
            Dictionary<RepValMode, string> repValModeList = new Dictionary<RepValMode, string>();

            repValModeList.Add(RepValMode.AllValue, DotNetUtilites.DataTypeConverter.ToDesc(RepValMode.AllValue));
            repValModeList.Add(RepValMode.MaxValue, DotNetUtilites.DataTypeConverter.ToDesc(RepValMode.MaxValue));
            repValModeList.Add(RepValMode.MinValue, DotNetUtilites.DataTypeConverter.ToDesc(RepValMode.MinValue));
            repValModeList.Add(RepValMode.AveValue, DotNetUtilites.DataTypeConverter.ToDesc(RepValMode.AveValue));

            string className = dataProxy.GetNameByChartCtrlType();

            if (!string.IsNullOrEmpty(className))
            {
                string configPath = string.Format("{0}\\{1}.xml", TeldaRex.Constant.Environment.MODULE_PATH, className);

                if (System.IO.File.Exists(configPath))
                {
                    ModSelDSXY dsInfo = new ModSelDSXY(layerTableConfig.LoadTables(configPath), repValModeList, int.MaxValue, int.MaxValue, unit, dataProxy);
                    dsInfo.InitControlValueByConfig(configPath, layerTableConfig, true, true);
                    return dsInfo;
                }
            }

            // Fallback: an empty class name or a missing config file both end here.
            return new ModSelDSXY(layerTableConfig.LoadTables(TeldaRex.Constant.Environment.LAYER_TABLE_PATH), repValModeList, int.MaxValue, int.MaxValue, unit, dataProxy);
        }

        /// <summary>
        /// Opens the colour-bar dialog only when the selected sub-unit is a PointUnit. It returns
        /// the result of reloading that unit's data after OK, and false on cancel or on any missing
        /// piece.
        /// </summary>
        public bool ShowColorBarForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            PointUnit eponit = assUnit.GetSelected(false) as PointUnit;
            if (eponit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }

            SetColorBarForm form = new SetColorBarForm(eponit, m_dataProxy);
            DialogResult result = form.ShowDialog();
            form.Dispose();
            if (result != DialogResult.OK)
                return false;

            return eponit.RefreshData();
        }

        /// <summary>
        /// Edits a copy of the selected sub-unit, so a cancelled dialog leaves the live chart
        /// untouched. On OK, the copy's master page shapes are pushed back into the original chart,
        /// which is then re-rendered.
        /// </summary>
        public override bool ShowBGEditForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            BaseUnit bUnit = assUnit.GetSelected(false);
            if (bUnit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }

            if (bUnit.AttachChart == null)
                return false;

            BaseUnit copyUnit = bUnit.Copy();

            BaseBGEditForm bgEditForm = new BaseBGEditForm(copyUnit);

            if (bgEditForm.ShowDialog() != DialogResult.OK)
            {
                bgEditForm.Dispose();
                return false;
            }

            bgEditForm.Dispose();

            // This step is the only one that moves the copy's edits to the real chart; without it
            // the dialog's changes are lost.
            bUnit.AttachChart.SetAllMasterShape(copyUnit.AttachChart.GetAllMasterPageShape());

            bUnit.AttachChart.RefreshChartData();

            return true;
        }

        /// <summary>
        /// The dock container returned here holds both the data-source tab and the template tab.
        /// </summary>
        public override DockPanel GetDSPanel()
        {
            return dpLeft;
        }
 

        //Menu action funciton
        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            BaseUnit bUnit = assUnit.GetSelected(false);
            if (bUnit == null)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }

            if (bUnit.AttachChart == null)
                return false;

            DiagramXY diagram = AttachChart.GetDiagram() as DiagramXY;
            if (diagram == null)
                return false;

            List<BaseAxis> xAxisList = diagram.GetAllSubAxisX();
            List<BaseAxis> yAxisList = diagram.GetAllSubAxisY();

            List<string> xAxisNameList = null;
            List<string> yAxisNameList = null;

            List<bool> xVisibleList = new List<bool>();
            List<bool> yVisibleList = new List<bool>();
            // With no sub-axes there is one name. With exactly one sub-axis there are two names,
            // one for each side. With n>1 sub-axes there is a main-axis name plus one numbered
            // name per sub-axis; for example, 3 sub-axes give 4 names.
            if (xAxisList.Count == 0)
                xAxisNameList = new List<string> { "X轴" };
            else if (xAxisList.Count == 1)
                xAxisNameList = new List<string> { "X轴(下侧)", "X轴(上侧)" };
            else if (xAxisList.Count > 1)
            {
                xAxisNameList = new List<string> { "X主轴" };
                for (int index = 1; index <= xAxisList.Count; ++index)
                    xAxisNameList.Add(string.Format("X子轴{0}", index));
            }

            if (yAxisList.Count == 0)
                yAxisNameList = new List<string> { "Y轴" };
            else if (yAxisList.Count == 1)
                yAxisNameList = new List<string> { "Y轴(左侧)", "Y轴(右侧)" };
            else if (yAxisList.Count > 1)
            {
                yAxisNameList = new List<string> { "Y主轴" };
                for (int index = 1; index <= yAxisList.Count; ++index)
                    yAxisNameList.Add(string.Format("Y子轴{0}", index));
            }
            // Gives one flag for the main axis plus one for each sub-axis, all true. For zero or
            // several sub-axes this matches the name count above, and for one sub-axis it gives
            // two flags for two names.
            xVisibleList.Add(true);
            foreach (BaseAxis var in xAxisList)
                xVisibleList.Add(true);

            yVisibleList.Add(true);
            foreach (BaseAxis var in yAxisList)
                yVisibleList.Add(true);

            // The same flag lists are passed for both pairs of visibility parameters.
            XYChartFormEx form = new XYChartFormEx(bUnit, xAxisNameList, yAxisNameList, xVisibleList, yVisibleList, xVisibleList, yVisibleList);

            // While the dialog is open, every apply from the form re-renders the chart through
            // PropForm_ApplyParamEvent.
            form.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult result = form.ShowDialog();
            form.ApplyParamEvent -= new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            form.Dispose();
            if (result != DialogResult.OK)
                return false;

            return true;
        }


        /// <summary>
        /// Re-renders the currently selected sub-unit's chart. It returns false, doing nothing,
        /// when no point sub-unit or chart is selected.
        /// </summary>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            BaseUnit bUnit = assUnit.GetSelected(false);
            if (bUnit == null)
                return false;

            if (bUnit.AttachChart == null)
                return false;

            bUnit.AttachChart.RefreshChartData();

            return true;
        }

        /// <summary>
        /// The attach unit groups point sub-units. Its focus-change event keeps the data-source
        /// panel in step with whichever sub-unit is focused.
        /// </summary>
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            OneToOneAssUnit unit = new OneToOneAssUnit(dataProxy, m_msgBox, UnitType.Point);
            unit.FocusUnitChangedEvent += new BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
            return unit;
        }

        /// <summary>
        /// New sub-units are clones of the attach unit's sample unit, so they inherit its current
        /// settings.
        /// </summary>
        protected override BaseUnit OnCreateSubUnit(IChartProxy dataProxy)
        {
            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return null;

            return assUnit.SampleUnit.Clone();
        }

        /// <summary>
        /// The order matters here. The designer controls must exist before panels are filled, and
        /// the attach unit must exist before the default template is applied. It must also exist
        /// before the data-source panel is built, because that panel receives the attach unit's
        /// selected sub-unit.
        /// </summary>
        protected override bool OnInitComponent(IChartProxy dataProxy, string defTemplate)
        {
            InitializeComponent();
     
            m_attachUnit = OnCreateAttachUnit(dataProxy);
            m_attachUnit.CallbackDrapDrop = new DragDropCallback(OnTemplateDrop);

            ApplyTemplate(defTemplate);

            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;

            LayerTableConfig layerTableConfig = new LayerTableConfig();
            // The layer-table config asks the data proxy for child custom tables by parent name.
            layerTableConfig.GetTableChildrenEvent += new LayerTableConfig.GetTableChildren(m_dataProxy.GetAllCustomTableByParentName);

            m_ucDSInfo = InitDSPlane(layerTableConfig, m_attachUnit.GetSelected(false), dataProxy);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucDSInfo);
            m_ucDSInfo.Dock = DockStyle.Fill;

            m_ucDSInfo.OnDrawedChartEvent += new ModSelDSXY.OnDrawedChart(OnRefreshChartCallBack);
            m_ucDSInfo.OnLayerValueChangedEvent += new ModSelDSXY.OnLayerValueChanged(OnLayerValueChangedEvent);

            // Lists templates under MODULE_PATH with the point-template extension.
            m_ucSelTemplate = new ModSelTemplate(TeldaRex.Constant.Environment.MODULE_PATH, TeldaRex.Constant.Environment.EXT_POINT, "", "散点图");
            m_ucSelTemplate.ApplyTemplateEvent += new ModSelTemplate.ApplyTemplate(ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;

            return true;
        }

        /// <summary>
        /// Forwards a layer's edited top, bottom, name and colour, keyed by its id, to the attach
        /// unit.
        /// </summary>
        private bool OnLayerValueChangedEvent(Guid id, double top, double bottom, string name, Color color)
        {
            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;

            return assUnit.EditDSValue(id, top, bottom, name, color);
        }
        protected override bool OnRefreshTemplateList()
        {
            if (m_ucSelTemplate == null)
                return false;

            return m_ucSelTemplate.UpdateUI();
        }

        /// <summary>
        /// Shows the active template's file name without its folder or extension. For example,
        /// "C:\t\a.xml" has its last backslash at index 2 and its last dot at index 4, so
        /// Substring(3, 1) gives "a". A path with no dot clears the name and returns false before
        /// the data-source panel is refreshed.
        /// </summary>
        protected override bool OnUpdateChartToUI()
        {
            if (m_ucSelTemplate == null || m_attachUnit == null)
                return false;

            if (string.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                int dotIndex = m_templatePath.LastIndexOf('.');
                int slashIndex = m_templatePath.LastIndexOf('\\');
                if (dotIndex < 0 || dotIndex < slashIndex)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }

                // With no backslash, slashIndex is -1, so the name starts at index 0.
                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(slashIndex + 1, dotIndex - slashIndex - 1));
            }

            if (m_ucDSInfo != null)
                return m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false));

            return true;
        }

        /// <summary>
        /// Copies the data-source panel's current settings into the adapters and returns false when
        /// the panel does not exist yet.
        /// </summary>
        protected override bool OnPreperAdapterByUI()
        {
            if (m_ucDSInfo == null)
                return false;

            return m_ucDSInfo.UpdateAdapterByUI();
        }

        /// <summary>
        /// Removes all existing filter adapters before adding the new ones, so each call replaces
        /// the filter set instead of adding to it. An empty list simply removes all filtering. The
        /// panel's settings are then applied to the unit, and the result is whether its data
        /// reloaded.
        /// </summary>
        protected override bool OnFilterValue(BaseUnit unit, List<AdpFilterValue> filterList)
        {
            unit.ClearAdapterList(AdapterType.Filter);

            foreach (AdpFilterValue adpFV in filterList)
                unit.AddAdapter(adpFV);

            m_ucDSInfo.UpdateAdapterByUI(unit);

            return unit.RefreshData();
        }

        /// <summary>
        /// Accepts only a dragged tree-list node whose Tag holds a template path. A drop that
        /// misses every sub-unit asks whether to apply the template to all of them; answering No
        /// cancels the drop.
        /// </summary>
        protected virtual bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {
            TreeListNode templeteNode = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;

            if (templeteNode == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            string tempPath = templeteNode.Tag.ToString();
            if (!m_attachUnit.Hit(e.X, e.Y))
            {
                if (XtraMessageBox.Show("当前无任何图版有焦点，是否将模板默认应用到所有？", "应用模板", MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;
                // All-refresh mode is on only for the ApplyTemplate call below and is switched off
                // right after it.
                assUnit.IsRefreshAllMode = true;
            }

            bool b = ApplyTemplate(tempPath);
            assUnit.IsRefreshAllMode = false;

            return b;
        }

        /// <summary>
        /// Reloads the data-source panel from the newly focused sub-unit. It returns false for a
        /// null unit or before the panel exists.
        /// </summary>
        protected virtual bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            if (focuedUnit == null)
                return false;

            if (m_ucDSInfo == null)
                return false;

            return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the components registered in it, including the
            // dock manager.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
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
            // BELNEZAPointV10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dpLeft);
            this.Name = "BELNEZAPointV10";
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
