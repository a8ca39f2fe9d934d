/*
 * Hosts a stacked-bar chart view on top of BELNEZAPointV20 and wires its three areas together.
 * OnInitComponent lays out the controls, creates a OneToOneAssUnit of type StackBar as the chart
 * area, applies the default template, then fills the data-source and template panels. When the
 * focused chart changes, the data-source panel is refreshed from it. OnPreperAdapterByUI goes the
 * other way and pushes the panel's settings into the adapter. ShowPropertyForm, Rotated and
 * FullMode each act only on the currently selected StackUnit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars.Docking;


using DotNetUtilites;
using DotNetUtilites.MsgBox;

using TeldaRex.Class;
using TeldaRex.Proxy;
using TeldaRex.Mod;
using TeldaRex.Constant;
using TeldaRex.Form.PropertyForm;




using TeldaRex.Unit;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Unit.AssembleUnit;
using DevExpress.XtraEditors;
using Environment = TeldaRex.Constant.Environment;


namespace TeldaRex.Chart.XYChart
{
    public class BELNEZAStackV20 : BELNEZAPointV20
    {
        public BELNEZAStackV20()
        {			
        }
        /// <summary>
        /// Forwards everything to the base constructor and adds no setup of its own.
        /// </summary>
        public BELNEZAStackV20(IChartProxy dataProxy, BELNEZAMsgBox msgBox, String defTemplate)
            :base(dataProxy,msgBox,defTemplate)
		{

		}
      
        /// <summary>
        /// Returns true only when the dialog closes with OK. Any missing attach unit, selection or
        /// attached chart returns false before the form opens.
        /// </summary>
        public override bool ShowPropertyForm()
        {
            if (null == m_attachUnit) return false;
            OneToOneAssUnit ownerUnit = m_attachUnit as OneToOneAssUnit;
            if (null == ownerUnit) return false;
            // The cast also yields null when the selection is not a StackUnit, so that case shows
            // the same prompt as having nothing selected.
            StackUnit unit = ownerUnit.GetSelected(false) as StackUnit;
            if(null == unit){
                 m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!"); return false;
            }
            if (null == unit.AttachChart) return false;


            // The two axis flags are always opposite, driven by the unit's IsXAxisValue.
            using (XYChartForm fm = new XYChartForm(unit, unit.IsXAxisValue, !unit.IsXAxisValue, false))
            {
            // Edits from the form are applied through PropForm_ApplyParamEvent, not through the
            // dialog result.
            fm.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            if (DialogResult.OK != fm.ShowDialog()) return false;
            }
            return true;
        }

        public override DevExpress.XtraBars.Docking.DockPanel GetDSPanel()
        {
            return this.dpLeft;
        }

        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            OneToOneAssUnit stackUnit = new OneToOneAssUnit(dataProxy, m_msgBox, UnitType.StackBar);
            // Subscribing here means each newly created unit routes focus changes to
            // OnFocusUnitChangedEvent, which keeps the data-source panel in step.
            stackUnit.FocusUnitChangedEvent += new BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
            return stackUnit;
        }

        protected override bool OnInitComponent(IChartProxy dataProxy,String defTemplate)
        {
            InitializeComponent();
            
            // The attach unit is created before the data-source panel because that panel is seeded
            // with the unit's current selection.
            m_attachUnit = this.OnCreateAttachUnit(dataProxy);
            m_attachUnit.CallbackDrapDrop = new DragDropCallback(OnTemplateDrop);

            ApplyTemplate(defTemplate);

            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;
         
            //数据源模块
            LayerTableConfig defLayer = new LayerTableConfig();
            // Offers exactly three representative-value modes, each mapped to its display text, in
            // max, min, average order.
            Dictionary<RepValMode, String> repValModeList = new Dictionary<RepValMode, string>();
            repValModeList.Add(RepValMode.MaxValue, RepValMode.MaxValue.ToDesc());
            repValModeList.Add(RepValMode.MinValue, RepValMode.MinValue.ToDesc());
            repValModeList.Add(RepValMode.AveValue, RepValMode.AveValue.ToDesc());

            m_ucDSInfo = new ModSelDSTrend_IPAS(dataProxy.GetAllMarkItems(), repValModeList, m_attachUnit.GetSelected(false), dataProxy);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucDSInfo);
            m_ucDSInfo.Dock = DockStyle.Fill;
            // Lets the data-source panel notify this view after it draws a chart.
            m_ucDSInfo.OnDrawedChartEvent += new ModSelDSTrend_IPAS.OnDrawedChart(OnRefreshChartCallBack);
            
            //模板
            m_ucSelTemplate = new ModSelTemplate(Environment.MODULE_PATH, Environment.EXT_STACK_BAR, "", "直方图");
            // Template selection, new default templates and list updates are all handled by this
            // view.
            m_ucSelTemplate.ApplyTemplateEvent += new ModSelTemplate.ApplyTemplate(this.ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(this.NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;
            return true;
        }
      
        protected override bool OnPreperAdapterByUI()
        {
            // Returns false when called before OnInitComponent has built the panel.
            if (null == m_ucDSInfo) return false;
            return m_ucDSInfo.UpdateAdapterByUI();
        }

        protected override bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            // A null focus change is ignored and the panel keeps its previous state.
            if (null == focuedUnit) return false;
            if (null == m_ucDSInfo) return false;
            return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
        }

        public bool Rotated()
        {
            if (null == m_attachUnit) return false;
            OneToOneAssUnit ownerUnit = m_attachUnit as OneToOneAssUnit;
            if (null == ownerUnit) return false;
            StackUnit unit = ownerUnit.GetSelected(false) as StackUnit;
            if (null == unit)
            {
                m_msgBox.ShowMsg("请先选择某个图版!");
                return false;
            }

            return unit.Rotated();
        }

        public bool FullMode()
        {
            if (null == m_attachUnit) return false;
            OneToOneAssUnit ownerUnit = m_attachUnit as OneToOneAssUnit;
            if (null == ownerUnit) return false;
            StackUnit unit = ownerUnit.GetSelected(false) as StackUnit;
            if (null == unit)
            {
                m_msgBox.ShowMsg("请先选择某个图版!");
                return false;
            }

            // The mode is flipped first, then the panel's settings are pushed into the adapter so
            // that RefreshData redraws with them. The return value reflects only RefreshData.
            unit.IsFullMode = !unit.IsFullMode;
            m_ucDSInfo.UpdateAdapterByUI();
            return unit.RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code
  
        /// <summary>
        /// Docks dpLeft 240 pixels wide on the right as a tabbed container with data-source and
        /// template tabs; panelUnit fills the remaining area for the chart.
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
            // BELNEZAStackV20
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dpLeft);
            this.Name = "BELNEZAStackV20";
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
        /// <summary>
        /// Stays null until OnInitComponent creates it, which the null checks above rely on.
        /// </summary>
        private ModSelDSTrend_IPAS m_ucDSInfo = null;
      
		#endregion

        #region Component Designer new defined
        private DockManager dockManager;
        private DockPanel dpLeft;
        private DockPanel dkpDataSource;
        private ControlContainer dockPanel1_Container;
        private DockPanel dkpTemplate;
        private ControlContainer dockPanel3_Container;
        private PanelControl panelDS;
        private PanelControl panelTemplate;
        /// <summary>
        /// Receives the attach unit in OnInitComponent after its controls are cleared.
        /// </summary>
        private PanelControl panelUnit;
        private System.ComponentModel.IContainer components = null;
       
       
        #endregion
    }
}
