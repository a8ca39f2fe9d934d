/*
 * Hosts a vertical stack of time-value plots beside a tabbed side dock that holds a data-source
 * panel and a template selector. OnInitComponent builds everything in a fixed order: the layout,
 * then the plot stack with its default template, then the data-source control bound to the
 * selected plot, then the template selector. Focus changes, template drops, filter requests and
 * property edits all lead back to the plot stack and then refresh its charts. Live monitoring
 * reported by the data-source control disables the template selector and is forwarded through
 * OnMonitorEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Method;
using TeldaRex.Method.Interface;
using TeldaRex.Mod;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using TeldaRex.Constant;
using TeldaRex.Form;
using DotNetUtilites.MsgBox;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraLayout;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Method.Adapter;

namespace TeldaRex.Chart.XYChart
{
    /// <summary>
    /// 挂接钻井参数表UNIT的容器类
    /// </summary>
    public class BELNEZADrillParam : TGSBaseChart
    {
        #region UI事件定义
        /// <summary>
        /// The handler's return value becomes the return value of OnMonitorStatusChanged.
        /// </summary>
        public delegate bool OnMonitor(bool isMonitor);
        /// <summary>
        /// 当实时监测时，提示UI启动或暂停的事件
        /// </summary>
        public event OnMonitor OnMonitorEvent;
        #endregion

        #region 成员变量
        /// <summary>
        /// Built in step 4 of OnInitComponent and null until then, which is why most callers check
        /// it first.
        /// </summary>
        private TeldaRex.Mod.ModSelDSTimeEx m_ucDSInfo = null;
        /// <summary>
        /// Its Enabled flag follows the monitoring state, so templates cannot be switched while
        /// live data is followed.
        /// </summary>
        protected TeldaRex.Mod.ModSelTemplate m_ucSelTemplate = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Owned by components, so Dispose releases it along with the dock panels.
        /// </summary>
        private DockManager dockManager;
        private DockPanel dpLeft;
        private DockPanel dkpDataSource;
        private ControlContainer dockPanel1_Container;
        private DockPanel dkpTemplate;
        private ControlContainer dockPanel3_Container;
        private PanelControl panelDS;
        private PanelControl panelTemplate;
        private PanelControl panelUnit;
        #endregion

        #region 基础函数
        public BELNEZADrillParam() : base() { }
        public BELNEZADrillParam(TeldaRex.Proxy.IChartProxy dataProxy, BELNEZAMsgBox msgBox,string defTemplate) : base(dataProxy,msgBox, defTemplate) { }
        #endregion

        #region 需要重载的虚函数
        /// <summary>
        /// Edits a copy of the selected plot, so cancelling the dialog leaves the shown plot
        /// untouched.
        /// </summary>
        public override bool ShowBGEditForm()
        {
            if (m_attachUnit == null)
                return false;
            VerticalUnit unit = m_attachUnit as VerticalUnit;
            if (unit == null)
                return false;
            BaseUnit selUnit = unit.GetSelected(false);
            if (selUnit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }
            if (selUnit.AttachChart == null)
                return false;

            BaseUnit copy = selUnit.Copy();
            BaseBGEditForm editForm = new BaseBGEditForm(copy);
            DialogResult result = editForm.ShowDialog();
            editForm.Dispose();
            if (result != DialogResult.OK)
                return false;

            // On OK only the master page shapes are copied back from the edited copy, and then the
            // real chart is redrawn.
            selUnit.AttachChart.SetAllMasterShape(copy.AttachChart.GetAllMasterPageShape());
            selUnit.AttachChart.RefreshChartData();
            return true;
        }
        /// <summary>
        /// Edits are applied through the ApplyParamEvent callback while the dialog is open; the
        /// return value only reports whether the dialog closed with OK.
        /// </summary>
        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null)
                return false;
            VerticalUnit unit = m_attachUnit as VerticalUnit;
            if (unit == null)
                return false;
            BaseUnit selUnit = unit.GetSelected(false);
            if (selUnit == null)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }
            if (selUnit.AttachChart == null)
                return false;
            TeldaRex.Form.PropertyForm.RepTimeV10Form repTimeForm = new TeldaRex.Form.PropertyForm.RepTimeV10Form(unit, selUnit);
            repTimeForm.ApplyParamEvent += PropForm_ApplyParamEvent;
            DialogResult result = repTimeForm.ShowDialog();
            repTimeForm.Dispose();
            if (result != DialogResult.OK)
                return false;
            return true;
        }
        /// <summary>
        /// Returns false only when the data-source control has not been built yet; otherwise it
        /// passes the well code on and returns true.
        /// </summary>
        public override bool ReattachRTData(string wellCode)
        {
            if (m_ucDSInfo == null)
                return false;
            m_ucDSInfo.RefreshRTData(wellCode);
            return true;
        }
        /// <summary>
        /// Returns the whole tabbed right-hand container, which holds both the data-source tab and
        /// the template tab.
        /// </summary>
        public override DockPanel GetDSPanel()
        {
            return dpLeft;
        }
        #endregion

        #region 属性应用订阅方法
        /// <summary>
        /// 当修改属性后，需要调用此函数来应用修改后的属性
        /// </summary>
        /// <returns></returns>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (m_attachUnit == null)
                return false;
            // Returns false when the attached unit is not a VerticalTimeUnit, even though it may
            // still be a VerticalUnit.
            VerticalTimeUnit unitList = m_attachUnit as VerticalTimeUnit;
            if (unitList == null)
                return false;
            // The X axes are rebuilt first so that every chart refresh below draws against the new
            // axis settings, and the layout is committed last.
            unitList.InitAllXAxis(false);

            foreach (BaseUnit unit in unitList.UnitList)
                unit.AttachChart.RefreshChartData();

            unitList.AcceptLayoutChange();
            return true;
        }
        #endregion

        #region 事件订阅方
        /// <summary>
        /// 当选中图版发生变化时，刷新数据源UI控件
        /// </summary>
        /// <param name="focuedUnit"></param>
        /// <returns></returns>
        protected virtual bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            // Keeps the data-source panel showing the settings of whichever plot has just gained
            // focus.
            if (focuedUnit == null)
                return false;
            if (m_ucDSInfo == null)
                return false;
            return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
        }
        #endregion

        #region 实现图版容器特征的虚函数
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            // The focus handler is attached here, so focus changes update the data-source panel
            // from the moment the unit exists.
            VerticalUnit unitList = new DrillParamUnit(dataProxy, m_msgBox,UnitType.TimeVal);
            unitList.FocusUnitChangedEvent += OnFocusUnitChangedEvent;
            return unitList;
        }
        protected override BaseUnit OnCreateSubUnit(IChartProxy dataProxy)
        {
            VerticalUnit unit = m_attachUnit as VerticalUnit;
            if (unit == null)
                return null;
            // Every new plot is cloned from the same sample unit, so they all start with identical
            // settings; null comes back when the attached unit is not vertical.
            BaseUnit subUnit = unit.SampleUnit.Clone(); //克隆一个子序列图版
            return subUnit;
        }
        protected override bool OnInitComponent(TeldaRex.Proxy.IChartProxy dataProxy, string defTemplate)
        {
            //1.加载UI控件
            InitializeComponent();
            //2.挂接图版序列UNIT
            m_attachUnit = OnCreateAttachUnit(dataProxy);
            // The drop callback is set before the default template is applied and before the unit
            // is placed on the form.
            m_attachUnit.CallbackDrapDrop = OnTemplateDrop;
            ApplyTemplate(defTemplate); //初始化模板
            //3.挂接图版序列到UI
            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;
            //4.创建数据源控件
            m_ucDSInfo = new TeldaRex.Mod.ModSelDSTimeEx(m_attachUnit.GetSelected(false), (m_attachUnit as BaseAssUnit), dataProxy);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucDSInfo);
            m_ucDSInfo.Dock = DockStyle.Fill;
            m_ucDSInfo.OnDrawedChartEvent += OnRefreshChartCallBack;
            // OnMonitorStatusChanged reads m_ucSelTemplate, which is only created in step 5 below.
            m_ucDSInfo.OnMonitorStatusChangedEvent += OnMonitorStatusChanged;
            //5.创建模板选择控件
            m_ucSelTemplate = OnInitSelTemplate();
            m_ucSelTemplate.ApplyTemplateEvent += ApplyTemplate;
            m_ucSelTemplate.NewDefTemplateEvent += NewDefTemplate;
            m_ucSelTemplate.OnUpdateTemplateListEvent += RefreshAllTemplateList;
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;
            return true;
        }

        /// <summary>
        /// Overridable so that a derived view can supply its own selector; this one lists
        /// drill-parameter template files under the module path.
        /// </summary>
        protected virtual TeldaRex.Mod.ModSelTemplate OnInitSelTemplate()
        {
            return new TeldaRex.Mod.ModSelTemplate(TeldaRex.Constant.Environment.MODULE_PATH, TeldaRex.Constant.Environment.EXT_DRILL_PARAM, "", "24小时钻井参数");
        }
        #endregion

        #region 回调函数
        /// <summary>
        /// 当进入实时跟踪状态时，需要锁定模板选择功能
        /// </summary>
        /// <param name="isMonitor"></param>
        /// <returns></returns>
        private bool OnMonitorStatusChanged(bool isMonitor)
        {
            // Monitoring on disables the selector and monitoring off enables it again; with no
            // subscriber the change counts as accepted.
            m_ucSelTemplate.Enabled = !isMonitor;
            if (OnMonitorEvent == null)
                return true;
            return OnMonitorEvent(isMonitor);
        }
        /// <summary>
        /// 刷新列表
        /// </summary>
        /// <returns></returns>
        protected override bool OnRefreshTemplateList()
        {
            // Returns false until the selector has been built.
            if (m_ucSelTemplate == null)
                return false;
            return m_ucSelTemplate.UpdateUI();
        }
        /// <summary>
        /// 当点击刷新图片时，更新内存项图数据
        /// </summary>
        /// <returns></returns>
        protected override bool OnUpdateChartToUI()
        {
            if (m_ucSelTemplate == null || m_attachUnit == null)
                return false;
            if (string.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                // Cuts the bare template name out of the full path, e.g. "D:\\tpl\\Day.tpl" gives
                // end=6, start=10 and Substring(7, 3) = "Day"; with no backslash, end is -1 and
                // the name starts at index 0.
                int start = m_templatePath.LastIndexOf('.');
                int end = m_templatePath.LastIndexOf('\\');
                // A file name with no dot counts as having no active template, so the name is cleared
                // and the data-source refresh is skipped.
                if (start < 0 || start < end)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }
                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(end + 1, start - end - 1));
            }


            // After the name is updated, the data-source panel is reloaded from the currently
            // selected plot.
            if (m_ucDSInfo != null)
                return m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false));
            return true;
        }
        /// <summary>
        /// 当点击刷新图片时，更新数据源信息
        /// </summary>
        /// <returns></returns>
        protected override bool OnPreperAdapterByUI()
        {
            // Returns false until the data-source control has been built.
            if (m_ucDSInfo == null)
                return false;
            return m_ucDSInfo.UpdateAdapterByUI();
        }
        /// <summary>
        /// 应用过滤适配器并刷新图版数据
        /// </summary>
        /// <returns></returns>
        protected override bool OnFilterValue(BaseUnit unit, List<AdpFilterValue> filterList)
        {
            // Only Filter-type adapters are removed, so other adapters on the plot are kept; an
            // empty list simply clears all filters.
            unit.ClearAdapterList(AdapterType.Filter);
            foreach (AdpFilterValue adapter in filterList)
            {
                unit.AddAdapter(adapter);
            }
            // Adapter settings from the data-source panel are reapplied to this plot before its
            // data is reloaded.
            m_ucDSInfo.UpdateAdapterByUI(unit);
            return unit.RefreshData();
        }
        /// <summary>
        /// 当拖拽模板进入UNIT图版序列时，应用模板
        /// </summary>
        /// <param name="unitList"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        protected virtual bool OnTemplateDrop(BaseUnit unitList, DragEventArgs e)
        {
            // The dragged tree node's Tag holds the path of the template file.
            TreeListNode node = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (node == null)
                return false;
            VerticalUnit unit = m_attachUnit as VerticalUnit;
            if (unit == null)
                return false;
            string tempPath = node.Tag.ToString();
            // e.X and e.Y are screen coordinates; a drop that misses every plot asks whether to
            // apply the template to all plots, and answering No cancels the drop.
            if (!m_attachUnit.Hit(e.X, e.Y))
            {
                if (XtraMessageBox.Show("当前无任何图版有焦点，是否将模板默认应用到所有？", "应用模板", MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;
                // Set before ApplyTemplate so that the template is applied to every plot instead
                // of only the focused one.
                unit.IsRefreshAllMode = true;
            }
            bool bRet=ApplyTemplate(tempPath);
            return bRet;
        }
        #endregion

        #region 界面初始化
        /// <summary>
        /// 界面初始化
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
            this.dpLeft.Location = new System.Drawing.Point(722, 0);
            this.dpLeft.Name = "dpLeft";
            this.dpLeft.OriginalSize = new System.Drawing.Size(288, 200);
            this.dpLeft.Size = new System.Drawing.Size(288, 706);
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
            this.dkpDataSource.OriginalSize = new System.Drawing.Size(144, 656);
            this.dkpDataSource.Size = new System.Drawing.Size(279, 651);
            this.dkpDataSource.Text = "数据源";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.panelDS);
            this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(279, 651);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // panelDS
            // 
            this.panelDS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDS.Location = new System.Drawing.Point(0, 0);
            this.panelDS.Name = "panelDS";
            this.panelDS.Size = new System.Drawing.Size(279, 651);
            this.panelDS.TabIndex = 0;
            // 
            // dkpTemplate
            // 
            this.dkpTemplate.Controls.Add(this.dockPanel3_Container);
            this.dkpTemplate.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dkpTemplate.ID = new System.Guid("cbb32446-24f2-4d82-a0d7-37c4ea2fb9ad");
            this.dkpTemplate.Location = new System.Drawing.Point(5, 23);
            this.dkpTemplate.Name = "dkpTemplate";
            this.dkpTemplate.OriginalSize = new System.Drawing.Size(144, 656);
            this.dkpTemplate.Size = new System.Drawing.Size(279, 651);
            this.dkpTemplate.Text = "模板";
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Controls.Add(this.panelTemplate);
            this.dockPanel3_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.Size = new System.Drawing.Size(279, 651);
            this.dockPanel3_Container.TabIndex = 0;
            // 
            // panelTemplate
            // 
            this.panelTemplate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTemplate.Location = new System.Drawing.Point(0, 0);
            this.panelTemplate.Name = "panelTemplate";
            this.panelTemplate.Size = new System.Drawing.Size(279, 651);
            this.panelTemplate.TabIndex = 0;
            // 
            // panelUnit
            // 
            this.panelUnit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUnit.Location = new System.Drawing.Point(0, 0);
            this.panelUnit.Name = "panelUnit";
            this.panelUnit.Size = new System.Drawing.Size(722, 706);
            this.panelUnit.TabIndex = 4;
            // 
            // BELNEZADrillParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dpLeft);
            this.Name = "BELNEZADrillParam";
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
        /// Disposing components releases the dock manager; the child controls are released by the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
