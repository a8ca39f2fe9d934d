/*
 * Hosts a chart area of depth charts beside a right-docked, tabbed side panel with a data-source
 * tab and a template tab. OnInitComponent builds the layout and creates a OneToOneAssUnit as the
 * chart area. It then applies the default template and wires the data-source and template controls
 * to the chart area through events. Most actions first look up the selected chart with
 * GetSelected(false) and return false when there is none. Focus changes, layer value edits, filter
 * changes and template drops all go through the shared m_attachUnit, m_ucDSInfo and
 * m_ucSelTemplate fields that OnInitComponent sets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTreeList.Nodes;

using DotNetUtilites.MsgBox;
using DotNetUtilites;

using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Proxy;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Mod;
using TeldaRex.Constant;
using TeldaRex.Class;
using TeldaRex.Form;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;

namespace TeldaRex.Chart.XYChart
{
    /// <summary>
    /// 深度图版
    /// </summary>
    public class BELNEZADepthV10 : TGSBaseChart
    {
        /// <summary>
        /// 停靠视图
        /// </summary>
        private DockManager dockManager;
        /// <summary>
        /// 停靠视图面板
        /// </summary>
        private DockPanel dpLeft;
        /// <summary>
        /// 数据源面板
        /// </summary>
        private DockPanel dkpDataSource;
        /// <summary>
        /// 数据源装载容器
        /// </summary>
        private ControlContainer dockPanel1_Container;
        /// <summary>
        /// 模板面板
        /// </summary>
        private DockPanel dkpTemplate;
        /// <summary>
        /// 模板镶在容器
        /// </summary>
        private ControlContainer dockPanel3_Container;
        /// <summary>
        /// 数据源控件面板
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelDS;
        /// <summary>
        /// 模板控件面板
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelTemplate;
        /// <summary>
        /// 图版控件面板
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelUnit;

        /// <summary>
        /// 数据源选择装载面板
        /// </summary>
        private TeldaRex.Mod.ModSelDSDepth m_ucDSInfo = null;
        /// <summary>
        /// 模板信息面板
        /// </summary>
        protected TeldaRex.Mod.ModSelTemplate m_ucSelTemplate = null;

        /// <summary>
        /// 组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public BELNEZADepthV10()
        { }

        /// <summary>
        /// 参数构造函数
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="msgBox"></param>
        /// <param name="defTemplate"></param>
        public BELNEZADepthV10(IChartProxy dataProxy, BELNEZAMsgBox msgBox, String defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        { }

        /// <summary>
        /// 深度图是否进行了转置
        /// </summary>
        /// <returns></returns>
        public bool Rotated()
        {
            // The checks below return false without a message unless the chart area is a
            // OneToOneAssUnit; only a missing or non-depth selection is reported to the user.
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit depthAss = m_attachUnit as OneToOneAssUnit;
            if (depthAss == null)
                return false;

            //选中是深度图版
            DepthUnit unit = depthAss.GetSelected(false) as DepthUnit;
            // A selected chart that is not a DepthUnit also lands here, because the as cast yields
            // null.
            if (unit == null)
            {
                m_msgBox.ShowMsg("请先选择某个图版!");
                return false;
            }

            return unit.Rotated();
        }

        /// <summary>
        /// 编辑图版背景
        /// </summary>
        /// <returns></returns>
        public override bool ShowBGEditForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit depthAss = m_attachUnit as OneToOneAssUnit;
            if (depthAss == null)
                return false;

            //选中是深度图版
            BaseUnit unit = depthAss.GetSelected(false);
            if (unit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }
            // Without an owning chart there is nowhere to copy the edited shapes back to, so the
            // edit is refused.
            if (unit.AttachChart == null)
                return false;
            // The dialog edits a copy, so cancelling leaves the shown chart untouched. Only on OK
            // are the copy's master page shapes moved onto the real chart and its data redrawn.
            BaseUnit tempUnit = unit.Copy();

            BaseBGEditForm form = new BaseBGEditForm(tempUnit);
            DialogResult result = form.ShowDialog();
            form.Dispose();
            if (result != DialogResult.OK)
                return false;

            unit.AttachChart.SetAllMasterShape(tempUnit.AttachChart.GetAllMasterPageShape());
            unit.AttachChart.RefreshChartData();

            return true;
        }

        /// <summary>
        /// 获取位置面板
        /// </summary>
        /// <returns></returns>
        public override DockPanel GetDSPanel()
        {
            // Returns the whole right-docked tabbed container, which holds both the data-source
            // and template tabs, not only the data-source tab.
            return dpLeft;
        }

        /// <summary>
        /// 显示属性窗口
        /// </summary>
        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit depthAss = m_attachUnit as OneToOneAssUnit;
            if (depthAss == null)
                return false;

            //选中是深度图版
            BaseUnit depthUnit = depthAss.GetSelected(false);
            if (depthUnit == null)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }

            if (depthUnit.AttachChart == null)
                return false;

            // Unlike the background editor, this form works on the selected unit itself. Each time
            // the form raises its apply event, PropForm_ApplyParamEvent redraws the selected
            // chart, and the method returns true only when the dialog ends with OK.
            DepthV10Form form = new DepthV10Form(depthUnit as DepthUnit);
            form.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult result = form.ShowDialog();
            form.ApplyParamEvent -= new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            form.Dispose();
            if (result != DialogResult.OK)
                return false;

            return true;
        }

        #region 虚方法

        /// <summary>
        /// 应用图形修改
        /// </summary>
        /// <returns></returns>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            // Looks the selection up again rather than keeping the unit from ShowPropertyForm, and
            // returns false without redrawing if any link in the chain is missing.
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit depthAss = m_attachUnit as OneToOneAssUnit;
            if (depthAss == null)
                return false;

            //选中是深度图版
            BaseUnit depthUnit = depthAss.GetSelected(false);
            if (depthUnit == null)
                return false;

            if (depthUnit.AttachChart == null)
                return false;

            depthUnit.AttachChart.RefreshChartData();

            return true;
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <returns></returns>
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            // The focus handler keeps the data-source panel in step with whichever depth chart
            // gains focus.
            OneToOneAssUnit depthAss = new OneToOneAssUnit(dataProxy, m_msgBox, UnitType.DepthVal);
            depthAss.FocusUnitChangedEvent += new BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
            return depthAss;
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <returns></returns>
        protected override BaseUnit OnCreateSubUnit(IChartProxy dataProxy)
        {
            OneToOneAssUnit depthAss = m_attachUnit as OneToOneAssUnit;
            if (depthAss == null)
                return null;

            // New sub-charts are clones of the association unit's SampleUnit, so they start with
            // its settings; null is returned when the chart area is not a OneToOneAssUnit.
            return depthAss.SampleUnit.Clone();
        }

        /// <summary>
        /// 创建后初始化操作
        /// </summary>
        protected override bool OnInitComponent(IChartProxy dataProxy, String defTemplate)
        {
            // Order matters. InitializeComponent must create panelUnit, panelDS and panelTemplate
            // before they are filled. The chart area must exist before the default template is
            // applied and before the data-source control reads its current selection.
            InitializeComponent();

            //创建附加图版
            m_attachUnit = OnCreateAttachUnit(dataProxy);
            // Template drops onto the chart area are routed to OnTemplateDrop.
            m_attachUnit.CallbackDrapDrop = OnTemplateDrop;

            ApplyTemplate(defTemplate);

            //加入图版控件
            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;

            //加入数据控件
            LayerTableConfig configTable = new LayerTableConfig();
            // Attached before LoadTables is called, so any child-table lookup made while loading
            // the layer table file has a handler.
            configTable.GetTableChildrenEvent += m_dataProxy.GetAllCustomTableByParentName;

            // Maps each of the four layer value modes to its description text for the data-source
            // control to offer; Add would throw if a mode were listed twice.
            Dictionary<RepValMode, string> valType = new Dictionary<RepValMode, string>();
            valType.Add(RepValMode.AllValue, (RepValMode.AllValue).ToDesc());
            valType.Add(RepValMode.MaxValue, (RepValMode.MaxValue).ToDesc());
            valType.Add(RepValMode.MinValue, (RepValMode.MinValue).ToDesc());
            valType.Add(RepValMode.AveValue, (RepValMode.AveValue).ToDesc());

            // The control receives the chart selected right after the default template was
            // applied, plus the data proxy.
            this.m_ucDSInfo = new TeldaRex.Mod.ModSelDSDepth(configTable.LoadTables(Constant.Environment.LAYER_TABLE_PATH), valType, m_attachUnit.GetSelected(false), dataProxy);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(this.m_ucDSInfo);
            this.m_ucDSInfo.Dock = DockStyle.Fill;
            // Redraw and layer-edit events come back to OnRefreshChartCallBack and
            // OnLayerValueChangedEvent; the latter writes the edit into the chart area.
            this.m_ucDSInfo.OnDrawedChartEvent += new ModSelDSDepth.OnDrawedChart(OnRefreshChartCallBack);
            this.m_ucDSInfo.OnLayerValueChangedEvent += OnLayerValueChangedEvent;

            //加入模板控件
            this.m_ucSelTemplate = new TeldaRex.Mod.ModSelTemplate(Constant.Environment.MODULE_PATH, Constant.Environment.EXT_DEPTH, "", "深度图");
            // Choosing a template, creating a new default one and changing the template list call
            // back into ApplyTemplate, NewDefTemplate and RefreshAllTemplateList.
            this.m_ucSelTemplate.ApplyTemplateEvent += new TeldaRex.Mod.ModSelTemplate.ApplyTemplate(ApplyTemplate);
            this.m_ucSelTemplate.NewDefTemplateEvent += new TeldaRex.Mod.ModSelTemplate.NewDefTemplate(NewDefTemplate);
            this.m_ucSelTemplate.OnUpdateTemplateListEvent += this.RefreshAllTemplateList;
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(this.m_ucSelTemplate);
            this.m_ucSelTemplate.Dock = DockStyle.Fill;

            return true;
        }

        /// <summary>
        /// 编辑分层值事件
        /// </summary>
        /// <param name="id"></param>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="name"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        bool OnLayerValueChangedEvent(Guid id, double top, double bottom, string name, Color color)
        {
            OneToOneAssUnit depthAss = m_attachUnit as OneToOneAssUnit;
            // Passes the edited layer's id, depth range, name and color to the chart area and
            // returns its success flag.
            return depthAss.EditDSValue(id, top, bottom, name, color);
        }

        /// <summary>
        /// 刷新模板列表
        /// </summary>
        /// <returns></returns>
        protected override bool OnRefreshTemplateList()
        {
            // Returns false when called before OnInitComponent has created the template control.
            if (m_ucSelTemplate == null)
                return false;

            return m_ucSelTemplate.UpdateUI();
        }
        /// <summary>
        /// 刷新绘图界面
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
                // The active template name is the text between the last backslash and the last
                // dot. For C:\T\Depth.tpl, lastSlashIndex is 4 and lastPointIndex is 10, so
                // Substring(5, 5) gives Depth. With no backslash, lastSlashIndex is -1 and the
                // name starts at index 0.
                int lastPointIndex = m_templatePath.LastIndexOf('.');
                int lastSlashIndex = m_templatePath.LastIndexOf('\\');
                // A file name without any dot clears the name and returns false before the data-source
                // panel is refreshed.
                if (lastPointIndex < 0 || lastPointIndex < lastSlashIndex)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }

                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(lastSlashIndex + 1, lastPointIndex - lastSlashIndex - 1));
            }



            //根据图版信息更新界面
            if (m_ucDSInfo != null)
                return m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false));

            // Reached when the data-source control does not exist yet; the template name has still
            // been updated.
            return true;
        }
        /// <summary>
        /// 锚点设置（适配器)
        /// </summary>
        /// <returns></returns>
        protected override bool OnPreperAdapterByUI()
        {
            // Pushes the data-source control's current settings into the chart adapters; returns
            // false before that control exists.
            if (m_ucDSInfo == null)
                return false;

            return m_ucDSInfo.UpdateAdapterByUI();
        }

        /// <summary>
        /// 过滤数据
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="filterList"></param>
        /// <returns></returns>
        protected override bool OnFilterValue(BaseUnit unit, List<AdpFilterValue> filterList)
        {
            // Existing filter adapters are cleared first, so repeated calls replace the filter set
            // rather than stacking it; an empty list just removes all filters.
            unit.ClearAdapterList(AdapterType.Filter);

            foreach (AdpFilterValue filter in filterList)
                unit.AddAdapter(filter);

            // The data-source panel's settings are then reapplied to this unit before its data is
            // reloaded, and the reload result is returned.
            m_ucDSInfo.UpdateAdapterByUI(unit);

            return unit.RefreshData();
        }

        /// <summary>
        /// 模板拖放
        /// </summary>
        /// <param name="e"></param>
        protected virtual bool OnTemplateDrop(BaseUnit unit, System.Windows.Forms.DragEventArgs e)
        {
            // Only drags that carry a DevExpress TreeListNode are accepted; the node's Tag holds
            // the full template path.
            TreeListNode selNode = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (selNode == null)
                return false;

            OneToOneAssUnit depthAss = m_attachUnit as OneToOneAssUnit;
            if (depthAss == null)
                return false;

            String templateFullPath = selNode.Tag.ToString();
            // A drop point that hits no chart gives no single target, so the user is asked whether
            // to apply the template to every chart; answering No cancels the drop.
            if (!m_attachUnit.Hit(e.X, e.Y))//落在过渡面板上
            {
                DialogResult res = DevExpress.XtraEditors.XtraMessageBox.Show("当前无任何图版有焦点，是否将模板默认应用到所有？", "应用模板", MessageBoxButtons.YesNo);
                if (res == DialogResult.No)
                    return false;

                // IsRefreshAllMode widens the following ApplyTemplate to all charts. It is set
                // back to false right afterwards, so later template applications target a single
                // chart again.
                depthAss.IsRefreshAllMode = true;
            }

            //刷新整个界面
            bool res2 = ApplyTemplate(templateFullPath);

            //恢复refresh为单图版应用
            depthAss.IsRefreshAllMode = false;


            return res2;
        }

        /// <summary>
        /// 焦点改变
        /// </summary>
        /// <param name="focuedUnit"></param>
        /// <returns></returns>
        protected virtual bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            // A null focus, or a focus change before the data-source control exists, leaves the
            // panel unchanged and returns false.
            if (focuedUnit == null)
                return false;

            if (m_ucDSInfo == null)
                return false;

            return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
        }
        #endregion
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，则为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer-created component container is disposed here; the base call
            // disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out a right-docked, tabbed panel 240 pixels wide whose data-source and template
        /// tabs each hold an empty panel, with panelUnit filling the rest. OnInitComponent later
        /// places the real controls into these three panels.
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
            // BELNEZADepthV10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dpLeft);
            this.Name = "BELNEZADepthV10";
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
