/*
 * Shows an SED stroke chart view: a chart unit fills the main area, and a tabbed dock panel holds
 * a data-source selector and a template selector. OnInitComponent must run first, because it
 * builds the controls, creates the SEDStrokeUnit held in m_attachUnit, applies the default
 * template, and then builds the two selector modules that every later handler relies on. Template
 * drops onto a chart and picks in the template list both go through ApplyTemplate. Focus changes
 * in the unit push the newly selected sub-unit into the data-source selector, so the panel always
 * describes the chart the user is working on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DotNetUtilites.MsgBox;
using System.Collections.Generic;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Unit.AssembleUnit;
using DevExpress.XtraTreeList.Nodes;
using TeldaRex.Unit.IntegrateUnit;
using TeldaRex.Mod.StartTimeMethod;
using TeldaRex.Constant;
namespace TeldaRex.Chart.XYChart
{
    public class TGSSEDStroke : TGSBaseChart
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
        /// <summary>
        /// Data-source selector for the selected sub-unit; it stays null until OnInitComponent
        /// runs, so every user of it checks for null first.
        /// </summary>
        Mod.ModSelDSStroke m_ucDSInfo = null;
        /// <summary>
        /// Template list module; it raises the apply, new-default and list-refresh events that are
        /// wired in OnInitComponent.
        /// </summary>
        protected Mod.ModSelTemplate m_ucSelTemplate = null;
        private IContainer components = null;
        #region 构造函数
        public TGSSEDStroke()
        {
        }
        public TGSSEDStroke(
            IChartProxy dataProxy, 
            BELNEZAMsgBox msgBox,
            string defTemplate
            ) : base(dataProxy, msgBox, defTemplate)
        {
        }

        #endregion
        #region 背景编辑以及属性设置
        /// <summary>
        /// Requires a selected sub-unit that has a chart, and returns false without a message if
        /// the attached unit is not a VerticalUnit.
        /// </summary>
        public override bool ShowBGEditForm()
        {
            if (null == m_attachUnit)
                return false;
            VerticalUnit vAssUnit = m_attachUnit as VerticalUnit;
            if (null == vAssUnit)
                return false;
            BaseUnit activeUnit = vAssUnit.GetSelected(false);
            if (null == activeUnit)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }
            if (null == activeUnit.AttachChart)
                return false;
            // The dialog edits a copy, so cancelling leaves the live chart untouched; only on OK
            // are the copy's master shapes moved back and the chart redrawn.
            BaseUnit copyUnit = activeUnit.Copy();
            Form.BaseBGEditForm bgForm = new Form.BaseBGEditForm(copyUnit);
            DialogResult bgResult = bgForm.ShowDialog();
            bgForm.Dispose();
            if (DialogResult.OK != bgResult)
                return false;
            activeUnit.AttachChart.SetAllMasterShape(copyUnit.AttachChart.GetAllMasterPageShape());
            activeUnit.AttachChart.RefreshChartData();
            return true;
        }
        public override bool ShowPropertyForm()
        {
            if (null == m_attachUnit)
                return false;
            SEDStrokeUnit sedStrokeUnit = m_attachUnit as SEDStrokeUnit;
            if (null == sedStrokeUnit)
                return false;
            BaseUnit activeUnit = sedStrokeUnit.GetSelected(false);
            if (null == activeUnit)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }
            if (null == activeUnit.AttachChart)
                return false;

            // Changes take effect through PropForm_ApplyParamEvent, which the dialog raises,
            // rather than through the dialog result; the method returns true only when the dialog
            // closes with OK.
            Form.PropertyForm.SEDStrokeV10Form vForm = new Form.PropertyForm.SEDStrokeV10Form(sedStrokeUnit, activeUnit);
            vForm.ApplyParamEvent += PropForm_ApplyParamEvent;

            DialogResult vResult = vForm.ShowDialog();
            vForm.ApplyParamEvent -= PropForm_ApplyParamEvent;
            vForm.Dispose();
            if (DialogResult.OK != vResult)
                return false;
            return true;
        }

        /// <summary>
        /// Returns false only when the data-source module has not been created yet; otherwise it
        /// hands the well code to the module to reload real-time data.
        /// </summary>
        public override bool ReattachRTData(string wellCode)
        {
            if (null == m_ucDSInfo)
                return false;
            m_ucDSInfo.RefreshRTData(wellCode);
            return true;
        }
        /// <summary>
        /// Redraws every sub-unit's chart first and then accepts the layout change, so the layout
        /// is recalculated on refreshed data.
        /// </summary>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (null == m_attachUnit)
                return false;
            SEDStrokeUnit sStrokeUnit = m_attachUnit as SEDStrokeUnit;
            if (null == sStrokeUnit)
                return false;
            foreach (BaseUnit unit in sStrokeUnit.UnitList)
                unit.AttachChart.RefreshChartData();
            sStrokeUnit.AcceptLayoutChange();
            return true;
        }
        /// <summary>
        /// Returns the tabbed container that holds both the data-source and template tabs; despite
        /// its name, it is docked to the right.
        /// </summary>
        public override DockPanel GetDSPanel()
        {
            return this.dpLeft;
        }
        #endregion
        #region 功能函数
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            SEDStrokeUnit sedStrokeUnit = new SEDStrokeUnit(dataProxy, m_msgBox, UnitType.Stroke);
            sedStrokeUnit.FocusUnitChangedEvent += OnFocusUnitChangedEvent;
            return sedStrokeUnit;
        }
        protected override BaseUnit OnCreateSubUnit(IChartProxy dataProxy)
        {
            SEDStrokeUnit sedStrokeUnit = m_attachUnit as SEDStrokeUnit;
            if (null == sedStrokeUnit)
                return null;
            // A new sub-unit is always a clone of the attached unit's sample unit, so every added
            // chart starts from the same settings.
            return sedStrokeUnit.SampleUnit.Clone();
        }
        protected override bool OnInitComponent(IChartProxy dataProxy, string defTemplate)
        {
            InitializeComponent();
            m_attachUnit = OnCreateAttachUnit(dataProxy);
            // The drop callback must be set before the unit is shown, so templates dragged onto it
            // reach OnTemplateDrop.
            m_attachUnit.CallbackDrapDrop = OnTemplateDrop;
            //加载模板
            ApplyTemplate(defTemplate);
            //加载UI
            this.panelUnit.Controls.Clear();
            // The template is applied before the data-source module reads the selected sub-unit,
            // so the module sees the chart as the template configured it.
            this.panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;
            //创建UIBean
            m_ucDSInfo = new Mod.ModSelDSStroke(m_attachUnit.GetSelected(false), m_attachUnit as BaseAssUnit, true,
                  new List<IAutoSTControl>() { new ModMFAndPP(dataProxy) }, dataProxy);
            this.panelDS.Controls.Clear();
            this.panelDS.Controls.Add(m_ucDSInfo);
            this.m_ucDSInfo.Dock = DockStyle.Fill;
            m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false));
            ////登记模板默认使用方法
            m_ucSelTemplate = new Mod.ModSelTemplate(Constant.Environment.MODULE_PATH,
               Constant.Environment.EXT_SED_STROKE/*扩展名*/, "", "SED冲量图");
            this.m_ucSelTemplate.ApplyTemplateEvent += ApplyTemplate;
            this.m_ucSelTemplate.NewDefTemplateEvent += NewDefTemplate;
            this.m_ucSelTemplate.OnUpdateTemplateListEvent += RefreshAllTemplateList;
            this.panelTemplate.Controls.Clear();
            this.panelTemplate.Controls.Add(m_ucSelTemplate);
            this.m_ucSelTemplate.Dock = DockStyle.Fill;
            return true;
        }

        protected override bool OnRefreshTemplateList()
        {
            if (null == m_ucSelTemplate)
                return false;
            return m_ucSelTemplate.UpdateUI();
        }

        protected override bool OnUpdateChartToUI()
        {
            if (null == m_ucSelTemplate || null == m_attachUnit)
                return false;
            if (string.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                // The template name is the text between the last backslash and the last dot: for
                // "C:\Tpl\deep.sst", split is 6 and dot is 11, so Substring(7, 4) gives "deep".
                // With no backslash, split is -1 and the name starts at index 0.
                int dot = m_templatePath.LastIndexOf('.');
                int split = m_templatePath.LastIndexOf('\\');
                // A file name without an extension clears the shown name and returns before the
                // data-source panel is refreshed.
                if (dot < 0 || dot < split)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }
                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(split + 1, dot - split - 1));
            }
            if (null != m_ucDSInfo)
                return m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false));
            return true;
        }

        protected override bool OnPreperAdapterByUI()
        {
            if (null == m_ucDSInfo)
                return false;
            return m_ucDSInfo.UpdateAdapterByUI();
        }

        /// <summary>
        /// Replaces all of the unit's filter adapters with the given list, so an empty list removes
        /// every filter. The data-source module's adapter settings are then applied to the unit
        /// before its data is reloaded.
        /// </summary>
        protected override bool OnFilterValue(BaseUnit unit, List<AdpFilterValue> filterList)
        {
            //更新Unit对象
            unit.ClearAdapterList(AdapterType.Filter);
            foreach (AdpFilterValue value in filterList)
                unit.AddAdapter(value);
            m_ucDSInfo.UpdateAdapterByUI(unit);
            return unit.RefreshData();
        }

        protected virtual bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {
            // The tree node is read under its full type name as the data format, and its Tag holds
            // the template file path that ApplyTemplate receives.
            TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (null == node)
                return false;
            VerticalUnit vAssUnit = m_attachUnit as VerticalUnit;
            if (null == vAssUnit)
                return false;
            string fileName = (node.Tag).ToString();
            // A drop outside every chart applies the template to all charts only if the user
            // answers Yes; No cancels the drop.
            if (!m_attachUnit.Hit(e.X, e.Y))
            {
                if (DialogResult.No == XtraMessageBox.Show("当前无任何图版有焦点，是否将模板默认应用到所有？", "应用模板", MessageBoxButtons.YesNo))
                    return false;
                vAssUnit.IsRefreshAllMode = true;
            }
            return ApplyTemplate(fileName);
        }
        /// <summary>
        /// Keeps the data-source panel in step with whichever sub-unit now has focus; a null unit
        /// is ignored.
        /// </summary>
        protected virtual bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            if (null == focuedUnit)
                return false;
            if (null == m_ucDSInfo)
                return false;
            return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
        }
        #endregion
        #region 组件设计器生成的代码
        /// <summary>
        /// The components container owns the dock manager, so disposing it also releases the
        /// docking setup.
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
        /// Builds the control tree: panelUnit fills the view, and dpLeft is a tabbed dock panel
        /// with two tabs, data source (shown first) and template. Each tab hosts a borderless panel
        /// that OnInitComponent fills with its module.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dockManager = new DockManager(this.components);
            this.dpLeft = new DockPanel();
            this.dkpDataSource = new DockPanel();
            this.dockPanel1_Container = new ControlContainer();
            this.panelDS = new PanelControl();
            this.dkpTemplate = new DockPanel();
            this.dockPanel3_Container = new ControlContainer();
            this.panelTemplate = new PanelControl();
            this.panelUnit = new PanelControl();
            ((ISupportInitialize)(this.dockManager)).BeginInit();
            this.dpLeft.SuspendLayout();
            this.dkpDataSource.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((ISupportInitialize)(this.panelDS)).BeginInit();
            this.dkpTemplate.SuspendLayout();
            this.dockPanel3_Container.SuspendLayout();
            ((ISupportInitialize)(this.panelTemplate)).BeginInit();
            ((ISupportInitialize)(this.panelUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DockPanel[] {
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
            this.dpLeft.Dock = DockingStyle.Right;
            this.dpLeft.ID = new Guid("4df72adf-0adb-4fe7-9d21-fa4144be9fce");
            this.dpLeft.Location = new Point(722, 0);
            this.dpLeft.Name = "dpLeft";
            this.dpLeft.OriginalSize = new Size(288, 200);
            this.dpLeft.Size = new Size(288, 706);
            this.dpLeft.Tabbed = true;
            this.dpLeft.Text = "panelContainer1";
            // 
            // dkpDataSource
            // 
            this.dkpDataSource.Controls.Add(this.dockPanel1_Container);
            this.dkpDataSource.Dock = DockingStyle.Fill;
            this.dkpDataSource.ID = new Guid("07f174f1-953a-4bb3-9712-16217944f213");
            this.dkpDataSource.Location = new Point(5, 23);
            this.dkpDataSource.Name = "dkpDataSource";
            this.dkpDataSource.OriginalSize = new Size(144, 656);
            this.dkpDataSource.Size = new Size(279, 651);
            this.dkpDataSource.Text = "数据源";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.panelDS);
            this.dockPanel1_Container.Location = new Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new Size(279, 651);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // panelDS
            // 
            this.panelDS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDS.Dock = DockStyle.Fill;
            this.panelDS.Location = new Point(0, 0);
            this.panelDS.Name = "panelDS";
            this.panelDS.Size = new Size(279, 651);
            this.panelDS.TabIndex = 0;
            // 
            // dkpTemplate
            // 
            this.dkpTemplate.Controls.Add(this.dockPanel3_Container);
            this.dkpTemplate.Dock = DockingStyle.Fill;
            this.dkpTemplate.ID = new Guid("cbb32446-24f2-4d82-a0d7-37c4ea2fb9ad");
            this.dkpTemplate.Location = new Point(5, 23);
            this.dkpTemplate.Name = "dkpTemplate";
            this.dkpTemplate.OriginalSize = new Size(144, 656);
            this.dkpTemplate.Size = new Size(279, 651);
            this.dkpTemplate.Text = "模板";
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Controls.Add(this.panelTemplate);
            this.dockPanel3_Container.Location = new Point(0, 0);
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.Size = new Size(279, 651);
            this.dockPanel3_Container.TabIndex = 0;
            // 
            // panelTemplate
            // 
            this.panelTemplate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTemplate.Dock = DockStyle.Fill;
            this.panelTemplate.Location = new Point(0, 0);
            this.panelTemplate.Name = "panelTemplate";
            this.panelTemplate.Size = new Size(279, 651);
            this.panelTemplate.TabIndex = 0;
            // 
            // panelUnit
            // 
            this.panelUnit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUnit.Dock = DockStyle.Fill;
            this.panelUnit.Location = new Point(0, 0);
            this.panelUnit.Name = "panelUnit";
            this.panelUnit.Size = new Size(722, 706);
            this.panelUnit.TabIndex = 4;
            // 
            // TGSSEDStroke
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dpLeft);
            this.Name = "TGSSED";
            this.Size = new Size(1010, 706);
            ((ISupportInitialize)(this.dockManager)).EndInit();
            this.dpLeft.ResumeLayout(false);
            this.dkpDataSource.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((ISupportInitialize)(this.panelDS)).EndInit();
            this.dkpTemplate.ResumeLayout(false);
            this.dockPanel3_Container.ResumeLayout(false);
            ((ISupportInitialize)(this.panelTemplate)).EndInit();
            ((ISupportInitialize)(this.panelUnit)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
