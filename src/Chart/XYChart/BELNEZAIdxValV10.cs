/*
 * Hosts an index-against-value chart. An IdxVal OneToOneAssUnit fills the main panel, and a tabbed
 * dock on the right holds a data-source selector and a template selector. OnInitComponent builds
 * all of this in a fixed order: the layout, then the attach unit, the default template, and
 * finally the two selectors, whose events call back into this class. The colour bar, background
 * and property dialogs all act on the unit returned by the attach unit's GetSelected(false), and
 * each refreshes that unit or its chart afterwards. Focus changes and layer edits flow between the
 * selector and the attach unit through event handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using TeldaRex.Mod;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Proxy;
using TeldaRex.Form;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Class;
using TeldaRex.Method.Adapter;
using DotNetUtilites.MsgBox;
using BELNEZAChart.Axis;
using BELNEZAChart.Diagram;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Constant;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;

namespace TeldaRex.Chart.XYChart
{
    public class BELNEZAIdxValV10 : TGSBaseChart
    {
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dpLeft;
        private DevExpress.XtraBars.Docking.DockPanel dkpDataSource;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dkpTemplate;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraEditors.PanelControl panelDS;
        private DevExpress.XtraEditors.PanelControl panelTemplate;
        private DevExpress.XtraEditors.PanelControl panelUnit;
        /// <summary>
        /// Null until OnInitComponent builds it, and the methods that use it check for null first,
        /// except OnFilterValue.
        /// </summary>
        private ModSelDSIdxVal m_ucDSInfo = null;
        /// <summary>
        /// Null until OnInitComponent, so template-list and UI refreshes return false before then.
        /// </summary>
        protected ModSelTemplate m_ucSelTemplate = null;
        private System.ComponentModel.IContainer components = null;

        public BELNEZAIdxValV10()
        {

        }
        public BELNEZAIdxValV10(IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        {

        }

        /// <summary>
        /// Returns false if the attach unit is not a OneToOneAssUnit, if nothing suitable is
        /// selected, or if the dialog is cancelled. Otherwise it returns the result of the unit's
        /// RefreshData.
        /// </summary>
        public bool ShowColorBarForm()
        {
            if (m_attachUnit == null) return false;
            OneToOneAssUnit oneAssUnit = m_attachUnit as OneToOneAssUnit;
            if (oneAssUnit == null) return false;

            // The cast makes a selected unit that is not a PointUnit count as no selection, so the
            // user gets the message.
            PointUnit selUnit = oneAssUnit.GetSelected(false) as PointUnit;
            if (selUnit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }

            using (SetColorBarForm form = new SetColorBarForm(selUnit, m_dataProxy))
                if (form.ShowDialog() != DialogResult.OK) return false;

            return selUnit.RefreshData();
        }
        /// <summary>
        /// Edits a copy so that cancelling leaves the selected unit untouched. On OK, the master
        /// shapes are read from the copy's chart and written onto the original chart, which is then
        /// refreshed.
        /// </summary>
        public override bool ShowBGEditForm()
        {
            if (m_attachUnit == null) return false;
            OneToOneAssUnit oneAssUnit = m_attachUnit as OneToOneAssUnit;
            if (oneAssUnit == null) return false;

            BaseUnit selUnit = oneAssUnit.GetSelected(false);
            if (selUnit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }

            if (selUnit.AttachChart == null) return false;
            BaseUnit tmpUnit = selUnit.Copy();
            BaseBGEditForm bgForm = new BaseBGEditForm(tmpUnit);
            if (bgForm.ShowDialog() != DialogResult.OK) { bgForm.Dispose(); return false; }

            bgForm.Dispose();
            selUnit.AttachChart.SetAllMasterShape(tmpUnit.AttachChart.GetAllMasterPageShape());
            selUnit.AttachChart.RefreshChartData();

            return true;
        }
        /// <summary>
        /// Returns the whole tabbed dock, which InitializeComponent docks on the right and which
        /// holds both the data-source and template tabs.
        /// </summary>
        public override DevExpress.XtraBars.Docking.DockPanel GetDSPanel()
        {
            return this.dpLeft;
        }
        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null) return false;
            OneToOneAssUnit oneAssUnit = m_attachUnit as OneToOneAssUnit;
            if (oneAssUnit == null) return false;
            IdxValUnit selUnit = oneAssUnit.GetSelected(false) as IdxValUnit;
            if (selUnit == null)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }
            if (selUnit.AttachChart == null) return false;
            // The diagram comes from this panel's AttachChart, not from the selected unit's chart.
            DiagramXY tmpDiagram = AttachChart.GetDiagram() as DiagramXY;
            if (tmpDiagram == null) return false;
            List<BaseAxis> subAxisXList = tmpDiagram.GetAllSubAxisX();
            List<BaseAxis> subAxisYList = tmpDiagram.GetAllSubAxisY();

            List<string> axisXNameList = null;
            List<string> axisYNameList = null;

            List<bool> visibleXMap = new List<bool>();
            List<bool> editableXMap = new List<bool>();
            // When values sit on X, the X axes are named and flagged. Example: two sub X axes give
            // the names "X主轴", "X子轴1", "X子轴2", three visibleXMap entries set to true, and one
            // editableXMap entry set to false.
            if (selUnit.IsXVal)
            {
                // With no sub axis there is one name. One sub axis gives a lower/upper pair. More
                // sub axes give the main axis plus sub axes numbered 1..n, so the list has count+1
                // entries whenever any sub axis exists.
                if (subAxisXList.Count == 0)
                    axisXNameList = new List<string>() { "X轴" };
                else if (subAxisXList.Count == 1)
                    axisXNameList = new List<string>() { "X轴(下侧)", "X轴(上侧)" };
                else if(subAxisXList.Count>1)
                {
                    axisXNameList = new List<string>() { "X主轴" };
                    for (int i = 1; i <= subAxisXList.Count; i++)
                        axisXNameList.Add("X子轴" + i);
                }

                axisYNameList = new List<string>() { "Y轴" };
                // One flag for the main axis plus one per sub axis, so the flag count matches the
                // name count.
                visibleXMap.Add(true);
                foreach (BaseAxis tmpAxisX in subAxisXList)
                    visibleXMap.Add(true);
                editableXMap.Add(false);
            }
            else
            {
                axisXNameList = new List<string>() { "X轴" };
                if (subAxisYList.Count == 0)
                    axisYNameList = new List<string>() { "Y轴" };
                else if (subAxisYList.Count == 1)
                    axisYNameList = new List<string>() { "Y轴(左侧)", "Y轴(右侧)" };
                else if(subAxisYList.Count>1)
                {
                    axisYNameList = new List<string>() { "Y主轴" };
                    for (int i = 1; i <= subAxisYList.Count; i++)
                        axisYNameList.Add("Y子轴" + i);
                }

                // The mirrored case: editableXMap gets one entry for the main axis plus one per
                // sub Y axis, and visibleXMap stays a single false.
                visibleXMap.Add(false);
                editableXMap.Add(true);
                foreach (BaseAxis tmpAxisY in subAxisYList)
                    editableXMap.Add(true);
            }

            // 设置属性参数
            XYChartFormEx form = new XYChartFormEx((BaseUnit)selUnit, axisXNameList, axisYNameList,
                visibleXMap, editableXMap, visibleXMap, editableXMap);
            // Apply inside the dialog refreshes the chart while the dialog is still open, and OK
            // returns true with no further refresh here.
            form.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult dlgResult = form.ShowDialog();
            form.ApplyParamEvent -= new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            form.Dispose();
            if (dlgResult != DialogResult.OK) return false;

            return true;
        }
        /// <summary>
        /// Reads the selection again when Apply is pressed and refreshes its chart data. Returns
        /// false if nothing is selected or the selection has no chart.
        /// </summary>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (m_attachUnit == null) return false;
            OneToOneAssUnit oneAssUnit = m_attachUnit as OneToOneAssUnit;
            if (oneAssUnit == null) return false;
            BaseUnit selUnit = oneAssUnit.GetSelected(false);
            if (selUnit == null) return false;
            if (selUnit.AttachChart == null) return false;

            selUnit.AttachChart.RefreshChartData();
            return true;
        }
        /// <summary>
        /// The focus-changed handler keeps the data-source selector in step with whichever unit
        /// gets focus.
        /// </summary>
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            OneToOneAssUnit tmpUnit = new OneToOneAssUnit(dataProxy, m_msgBox, TeldaRex.Unit.UnitType.IdxVal);
            tmpUnit.FocusUnitChangedEvent += new BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
            return tmpUnit;
        }
        /// <summary>
        /// Sub units are clones of the attach unit's SampleUnit. Returns null if the attach unit is
        /// not a OneToOneAssUnit.
        /// </summary>
        protected override BaseUnit OnCreateSubUnit(IChartProxy dataProxy)
        {
            OneToOneAssUnit oa = m_attachUnit as OneToOneAssUnit;
            if (oa == null) return null;
            
            return oa.SampleUnit.Clone();
        }
        protected override bool OnInitComponent(IChartProxy dataProxy, string defTemplate)
        {
            // Must run first so that panelUnit, panelDS and panelTemplate exist before controls
            // are added to them.
            InitializeComponent();

            // 创建附加单元对象
            m_attachUnit = OnCreateAttachUnit(dataProxy);
            // Template drops on the chart go through OnTemplateDrop.
            m_attachUnit.CallbackDrapDrop = new DragDropCallback(OnTemplateDrop);

            // At this point m_ucDSInfo and m_ucSelTemplate are still null, and the methods here
            // that need them return false.
            ApplyTemplate(defTemplate);

            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;

            LayerTableConfig ltConfig = new LayerTableConfig();
            // Child tables of the layer table are looked up through the data proxy's custom-table
            // query.
            ltConfig.GetTableChildrenEvent += new LayerTableConfig.GetTableChildren(m_dataProxy.GetAllCustomTableByParentName);
            // 初始化图层选择界面
            m_ucDSInfo = new ModSelDSIdxVal(ltConfig.LoadTables(TeldaRex.Constant.Environment.LAYER_TABLE_PATH),
                m_attachUnit.GetSelected(false) as IdxValUnit, dataProxy);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucDSInfo);
            m_ucDSInfo.Dock = DockStyle.Fill;
            // Drawing and layer edits in the selector come back here; layer edits are forwarded to
            // the attach unit.
            m_ucDSInfo.OnDrawedChartEvent += new ModSelDSIdxVal.OnDrawedChart(OnRefreshChartCallBack);
            m_ucDSInfo.OnLayerValueChangedEvent += new ModSelDSIdxVal.OnLayerValueChanged(OnLayerValueChangedEvent);

            // 初始化模板选择界面
            m_ucSelTemplate = new ModSelTemplate(TeldaRex.Constant.Environment.MODULE_PATH, TeldaRex.Constant.Environment.EXT_IDX_VAL,
                "", "顺序图");
            // Applying, creating and refreshing templates in the selector call the base chart's
            // template methods.
            m_ucSelTemplate.ApplyTemplateEvent += new ModSelTemplate.ApplyTemplate(ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;

            return true;
        }
        /// <summary>
        /// Assumes the attach unit is a OneToOneAssUnit, which OnCreateAttachUnit here provides.
        /// </summary>
        bool OnLayerValueChangedEvent(Guid id, double top, double bottom, string name, Color color)
        {
            OneToOneAssUnit oneAssUnit = m_attachUnit as OneToOneAssUnit;
            return oneAssUnit.EditDSValue( id,  top,  bottom,  name,  color);
        }
        protected override bool OnRefreshTemplateList()
        {
            if (m_ucSelTemplate == null) return false;
            return m_ucSelTemplate.UpdateUI();
        }
        /// <summary>
        /// Shows the active template's file name without folder or extension. Example: for
        /// "a\b\Deep.x", idxFlash is 3 and idxPoint is 8, so Substring(4, 4) gives "Deep". With no
        /// backslash, idxFlash is -1 and the name starts at 0. With no dot, the name is blanked and
        /// false is returned, which skips the data-source refresh.
        /// </summary>
        protected override bool OnUpdateChartToUI()
        {
            if (m_ucSelTemplate == null || m_attachUnit == null)
                return false;

            if (String.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                int idxPoint = m_templatePath.LastIndexOf('.');
                int idxFlash = m_templatePath.LastIndexOf('\\');
                if (idxPoint < 0 || idxPoint < idxFlash)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }
                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(idxFlash + 1,
                    idxPoint - idxFlash - 1));
            }
            if (m_ucDSInfo != null)
                return m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false) as IdxValUnit);
            return true;
        }
        /// <summary>
        /// The adapter is built from the selector's current UI state.
        /// </summary>
        protected override bool OnPreperAdapterByUI()
        {
            if (m_ucDSInfo == null) return false;
            return m_ucDSInfo.UpdateAdapterByUI();
        }
        /// <summary>
        /// Replaces all filter adapters rather than adding to them, so an empty list leaves none.
        /// The selector then updates this unit's adapters before the unit's RefreshData result is
        /// returned.
        /// </summary>
        protected override bool OnFilterValue(BaseUnit unit, List<AdpFilterValue> filterList)
        {
            unit.ClearAdapterList(TeldaRex.Method.Interface.AdapterType.Filter);
            foreach (AdpFilterValue filterValue in filterList)
                unit.AddAdapter(filterValue);
            m_ucDSInfo.UpdateAdapterByUI(unit);
            return unit.RefreshData();
        }
        /// <summary>
        /// Expects a dragged TreeListNode whose Tag holds the template path. If the drop point does
        /// not hit the attach unit, the user is asked whether to apply the template to all units,
        /// and "No" cancels the drop.
        /// </summary>
        protected virtual bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {

            TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (node == null) return false;
            OneToOneAssUnit oa = m_attachUnit as OneToOneAssUnit;
            if (oa == null) return false;

            string templatePath = node.Tag.ToString();

            if (!m_attachUnit.Hit(e.X, e.Y))
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("当前无任何图版有焦点，是否将模板默认应用到所有？",
                    "应用模板", MessageBoxButtons.YesNo) == DialogResult.No) return false;

                oa.IsRefreshAllMode = true;
            }

            bool retVal = ApplyTemplate(templatePath);
            // Cleared after applying so that the apply-to-all mode lasts only for this drop.
            oa.IsRefreshAllMode = false;
            return retVal;
        }
        /// <summary>
        /// Returns false for a null unit or before the selector exists. A focused unit that is not
        /// an IdxValUnit is passed on as null.
        /// </summary>
        protected virtual bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            if (focuedUnit == null)
                return false;
            if (m_ucDSInfo == null)
                return false;
            return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit as IdxValUnit);
        }

        /// <summary>
        /// components owns the dock manager created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 240-wide tabbed dock on the right with "数据源" and "模板" tabs, each holding a
        /// borderless filling panel, while panelUnit fills the remaining area for the attach unit.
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
            // BELNEZAIdxValV10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dpLeft);
            this.Name = "BELNEZAIdxValV10";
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
    }
}
