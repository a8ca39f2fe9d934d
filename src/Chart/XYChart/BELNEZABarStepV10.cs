/*
 * Hosts a histogram chart inside a user control: the chart unit fills the main panel, and a
 * right-docked tab container holds a data-source selector and a template list. OnInitComponent
 * builds the layout, creates a OneToOneAssUnit as m_attachUnit, applies the default template and
 * wires both side panels to callbacks. m_ucDSInfo and m_ucSelTemplate stay null until that has
 * run. The public commands (rotate, full mode, background, properties) each find the selected unit
 * through m_attachUnit cast to OneToOneAssUnit, and they return false when either is missing.
 * Focus changes and template drops come back from the unit into the data-source panel and
 * ApplyTemplate.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DotNetBaseUI.Form;
using DotNetUtilites;
using DotNetUtilites.MsgBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TeldaRex.Chart;
using TeldaRex.Chart.XYChart;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Form;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Mod;
using TeldaRex.Method.Adapter;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.XYUnit;

namespace TeldaRex.Chart.XYChart
{
    /// <summary>
    /// 直方图等级
    /// </summary>
    public class BELNEZABarStepV10: TGSBaseChart
    {
         #region 界面变量
        
        /// <summary>
        /// Owns the docking layout; InitializeComponent sets its Form to this control and makes
        /// dpLeft its only root panel, and it is registered in components so Dispose releases it.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        /// <summary>
        /// Docked to the right as a tabbed container for dkpDataSource and dkpTemplate; GetDSPanel
        /// hands out this whole container.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel dpLeft;
        private DevExpress.XtraBars.Docking.DockPanel dkpDataSource;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dkpTemplate;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        
        /// <summary>
        /// 数据源面板
        /// </summary>
        private PanelControl panelDS;
        /// <summary>
        /// 模板面板
        /// </summary>
        private PanelControl panelTemplate;
        /// <summary>
        /// 图版面板
        /// </summary>
        private PanelControl panelUnit;
        #endregion
        #region 界面组件
        /// <summary>
        /// 数据源界面
        /// </summary>
        private ModSelDSBarStep m_ucDSInfo = null;
        /// <summary>
        /// 模板界面
        /// </summary>
        protected ModSelTemplate m_ucSelTemplate = null;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BELNEZABarStepV10()
        {

        }

        /// <summary>
        /// Forwards every argument to the base chart and adds no setup of its own.
        /// </summary>
        public BELNEZABarStepV10(IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate) :
            base(dataProxy, msgBox, defTemplate)
        {
            
        }

        /// <summary>
        /// 初始化数据源界面
        /// </summary>
        /// <returns></returns>
        public static ModSelDSBarStep InitDSPlane(LayerTableConfig layerTableConfig, BaseUnit unit, IChartProxy dataProxy)
        {
            // Each representation mode maps to its ToDesc text; the keys are distinct, so none of
            // the Add calls below throws on a duplicate key.
            Dictionary<RepValMode, string> dataRepModeDic = new Dictionary<RepValMode, string>();
            dataRepModeDic.Add(RepValMode.AllValue, RepValMode.AllValue.ToDesc());
            dataRepModeDic.Add(RepValMode.MaxValue, RepValMode.MaxValue.ToDesc());
            dataRepModeDic.Add(RepValMode.MinValue, RepValMode.MinValue.ToDesc());
            dataRepModeDic.Add(RepValMode.AveValue, RepValMode.AveValue.ToDesc());


            // Layer tables are read through layerTableConfig from the layer-table path, so the
            // caller must wire GetTableChildrenEvent first, as OnInitComponent does.
            ModSelDSBarStep ucDSInfo = new ModSelDSBarStep(layerTableConfig.LoadTables(Constant.Environment.LAYER_TABLE_PATH), dataRepModeDic,1,1,unit,dataProxy);
            ucDSInfo.SetQuickGroup(new List<string>() { "不分类", "井名", "结论" }, 0);

            return ucDSInfo;
        }

        /// <summary>
        /// Delegates rotation to the selected BarStepUnit. It returns false without a message when
        /// there is no usable attach unit, and it prompts the user when nothing is selected or the
        /// selection is not a BarStepUnit.
        /// </summary>
        public bool Rotated()
        {
            if (m_attachUnit == null)
                return false;
            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            BarStepUnit unit = assUnit.GetSelected(false) as BarStepUnit;
            if (unit == null)
            {
                m_msgBox.ShowMsg("请先选择某个图版!");
                return false;
            }

            return unit.Rotated();
        }

        public bool FullMode()
        {
            if (m_attachUnit == null)
                return false;
            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            BarStepUnit unit = assUnit.GetSelected(false) as BarStepUnit;
            if (unit == null)
            {
                m_msgBox.ShowMsg("请先选择某个图版!");
                return false;
            }
            // The flag is flipped before reloading, so RefreshData draws in the new mode; if the
            // reload fails, the flag stays flipped and false is returned.
            unit.IsFullMode = !unit.IsFullMode;
            return unit.RefreshData();
        }

        /// <summary>
        /// 执行编辑背景
        /// </summary>
        /// <returns></returns>
        public override bool ShowBGEditForm()
        {
            if (m_attachUnit == null)
                return false;
            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;
            //得到被选中的图版
            BaseUnit selUnit = assUnit.GetSelected(false);
            if (selUnit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }

            if (selUnit.AttachChart == null)
                return false;

            // The background form edits a copy, so cancelling leaves the selected unit untouched.
            BaseUnit cloneUnit = selUnit.Copy();

            BaseBGEditForm bgForm = new BaseBGEditForm(cloneUnit);
            if (bgForm.ShowDialog() != DialogResult.OK)
            {
                bgForm.Dispose();
                return false;
            }


            bgForm.Dispose();

            // Only the master page shapes are carried from the edited copy back to the live chart,
            // and the chart is then redrawn.
            selUnit.AttachChart.SetAllMasterShape(cloneUnit.AttachChart.GetAllMasterPageShape());
            selUnit.AttachChart.RefreshChartData();

            return true;
        }

        /// <summary>
        /// 执行编辑属性
        /// </summary>
        /// <returns></returns>
        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null)
                return false;
            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;
            //得到被选中的图版
            BaseUnit selUnit = assUnit.GetSelected(false);
            if (selUnit == null)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }

            if (selUnit.AttachChart == null)
                return false;

            // Unlike the background form, this form gets the live unit; its edits are applied
            // through ApplyParamEvent, whose handler reloads the selected unit.
            BarStepV10Form propForm = new BarStepV10Form(selUnit);
            propForm.ApplyParamEvent += PropForm_ApplyParamEvent;
            DialogResult propResult = propForm.ShowDialog();
            propForm.Dispose();
            if (propResult != DialogResult.OK)
                return false;

            return true;
        }

        /// <summary>
        /// Returns dpLeft, so the caller receives both the data-source and the template tabs.
        /// </summary>
        public override DockPanel GetDSPanel()
        {
            return dpLeft;
        }

        #region 事件

        /// <summary>
        /// Looks up the selection again each time the event fires instead of keeping the unit from
        /// ShowPropertyForm. It returns true whatever RefreshData reports.
        /// </summary>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (m_attachUnit == null)
                return false;
            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;
            //得到被选中的图版
            BaseUnit selUnit = assUnit.GetSelected(false);
            if (selUnit == null)
                return false;

            selUnit.RefreshData();
            return true;
        }
        #endregion

        #region 虚函数
        /// <summary>
        /// 虚函数，用于创建图版
        /// </summary>
        /// <returns>返回新创建的图版对象指针</returns>
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            OneToOneAssUnit newAttUnit = new OneToOneAssUnit(dataProxy,m_msgBox,UnitType.StepBar);
            // Subscribing here keeps the data-source panel in step with whichever sub-unit gains
            // focus.
            newAttUnit.FocusUnitChangedEvent += new BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
            return newAttUnit;
        }

        protected override BaseUnit OnCreateSubUnit(IChartProxy dataProxy)
        {
            OneToOneAssUnit newAttUnit = m_attachUnit as OneToOneAssUnit;
            if (newAttUnit == null)
                return null;
            // New sub-units are clones of the attach unit's SampleUnit; null comes back when
            // m_attachUnit is not a OneToOneAssUnit.
            return newAttUnit.SampleUnit.Clone();
        }

        /// <summary>
        /// 虚函数，用于初始化界面，并创建好模板
        /// </summary>
        /// <returns></returns>
        protected override bool OnInitComponent(IChartProxy dataProxy,string defTemplate)
        {
            // Must come first, because the panels filled below are created here.
            InitializeComponent();

            // The attach unit must exist before ApplyTemplate and InitDSPlane, since both work on
            // it or on its selection.
            m_attachUnit = OnCreateAttachUnit(dataProxy);

            m_attachUnit.CallbackDrapDrop = OnTemplateDrop;

            ApplyTemplate(defTemplate);

            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;

            LayerTableConfig tableConfig = new LayerTableConfig();
            // Child tables are resolved through the data proxy, which InitDSPlane relies on when
            // it loads the layer tables.
            tableConfig.GetTableChildrenEvent += new LayerTableConfig.GetTableChildren(dataProxy.GetAllCustomTableByParentName);

            m_ucDSInfo = InitDSPlane(tableConfig, m_attachUnit.GetSelected(false),dataProxy);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucDSInfo);
            m_ucDSInfo.Dock = DockStyle.Fill;
            // Lets the data-source panel report a finished drawing back to this chart.
            m_ucDSInfo.OnDrawedChartEvent += OnRefreshChartCallBack;
            m_ucDSInfo.OnLayerValueChangedEvent += ((OneToOneAssUnit)m_attachUnit).EditDSValue;

            // Lists only templates with the step-bar extension under the module path.
            m_ucSelTemplate = new ModSelTemplate(Constant.Environment.MODULE_PATH, Constant.Environment.EXT_STEP_BAR, "", "直方图");
            m_ucSelTemplate.ApplyTemplateEvent += ApplyTemplate;
            m_ucSelTemplate.NewDefTemplateEvent += NewDefTemplate;
            m_ucSelTemplate.OnUpdateTemplateListEvent += RefreshAllTemplateList;
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;

            return true;
        }

        /// <summary>
        /// 重载刷新模板列表方法
        /// </summary>
        /// <returns></returns>
        protected override bool OnRefreshTemplateList()
        {
            if (m_ucSelTemplate == null)
                return false;
            return m_ucSelTemplate.UpdateUI();
        }

        protected override bool OnUpdateChartToUI()
        {
            if (m_ucSelTemplate == null || m_attachUnit == null)
                return false;

            // Extracts the bare file name for display. For "tpl\a.x", end is 3 and start is 5, so
            // Substring(4, 1) gives "a". With no backslash, end is -1 and the name starts at index
            // 0.
            if (string.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                int start = m_templatePath.LastIndexOf('.');
                int end = m_templatePath.LastIndexOf('\\');
                // A file name without a dot clears the name and returns false, which also skips the
                // data-source refresh below.
                if (start < 0 || start < end)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }

                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(end + 1, start - end - 1));
            }

            if (m_ucDSInfo != null)
                return m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false));

            return true;
        }

        protected override bool OnPreperAdapterByUI()
        {
            if (m_ucDSInfo == null)
                return false;
            return m_ucDSInfo.UpdateAdapterByUI();
        }

        /// <summary>
        /// 开始过滤数据
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="filterList"></param>
        protected override bool OnFilterValue(BaseUnit unit, List<AdpFilterValue> filterList)
        {
            // Clearing first makes each call replace the filter adapters instead of adding to
            // earlier ones.
            unit.ClearAdapterList(TeldaRex.Method.Interface.AdapterType.Filter); //先将过滤条件进行清除;
            foreach (AdpFilterValue adp in filterList)
                unit.AddAdapter(adp);

            // Brings the data-source panel in line with the unit's new adapters before the data is
            // reloaded.
            m_ucDSInfo.UpdateAdapterByUI(unit);
            return unit.RefreshData();
        }

        #endregion

        #region 事件
        /// <summary>
        /// 模板拖放事件
        /// </summary>
        protected virtual bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {
            // Only drags that carry a TreeListNode are accepted; the node's Tag is read as the
            // template file path.
            TreeListNode node = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (node == null)
                return false;
            OneToOneAssUnit att = m_attachUnit as OneToOneAssUnit;
            if (att == null)
                return false;

            string path = node.Tag.ToString();

            // When the drop point hits no unit, the user must confirm applying the template to all
            // units; a No answer cancels the drop.
            if (!m_attachUnit.Hit(e.X, e.Y))
            {
                if (XtraMessageBox.Show("当前无任何图版有焦点，是否将模板默认应用到所有？", "应用模板", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    return false;
                att.IsRefreshAllMode = true;
            }

            bool isOk = ApplyTemplate(path);
            // Resets the apply-to-all mode after ApplyTemplate returns, so it lasts only for this
            // drop.
            att.IsRefreshAllMode = false;
            return isOk;
        }

        protected virtual bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            if (focuedUnit == null)
                return false;

            if (m_ucDSInfo == null)
                return false;
            // Refills the data-source panel from the newly focused unit; false is returned when
            // there is no unit or the panel has not been built yet.
            return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
        }

        #endregion

        #region  释放资源

        protected override void Dispose(bool disposing)
        {
            // components holds dockManager, so disposing it here releases the docking layout along
            // with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Filled by InitializeComponent; stays null until OnInitComponent runs, which the Dispose
        /// check allows for.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Lays out panelUnit to fill the control beside dpLeft, which is 240 pixels wide, docked
        /// right and tabbed, with the data-source tab active. Layout is suspended while children
        /// are added and resumed at the end.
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
            // BELNEZABarStepV10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dpLeft);
            this.Name = "BELNEZABarStepV10";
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
