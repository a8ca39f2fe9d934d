/*
 * Hosts a square-grid chart editor: an attached OneToAllAssUnit fills the main panel, and a
 * right-docked tabbed panel holds a data-source/layer selector and a template selector.
 * OnInitComponent builds the designer controls, creates the attached unit, calls ApplyTemplate
 * with the default template, then wires the selector events. It must run before the other
 * overrides, which return false while the unit or selectors are still null. Property and
 * background edits act on the assembly's sample CnRectUnit, whose settings are saved as an XML
 * template node and applied to every CnRect unit the assembly returns, then the assembly is
 * refreshed. Templates arrive from the selector, or by dropping a tree node whose Tag holds the
 * template file path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using TeldaRex.Chart;
using TeldaRex.Proxy;
using TeldaRex.Constant;
using DotNetUtilites;
using DotNetUtilites.MsgBox;
using TeldaRex.Class;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Form;

namespace TeldaRex.Chart.XYChart
{
    /// <summary>
    /// 四方形图
    /// </summary>
    public class BELNEZACnRectV10 : TGSBaseChart
    {
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dpLeft;
        private DevExpress.XtraBars.Docking.DockPanel dkpDataSource;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dkpTemplate;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraEditors.PanelControl panelUnit;
        private DevExpress.XtraEditors.PanelControl panelDS;
        private DevExpress.XtraEditors.PanelControl panelTemplate;

        /// <summary>
        /// Created in OnInitComponent; OnUpdateChartToUI returns false while either selector is
        /// still null.
        /// </summary>
        Mod.ModSelDSLayer m_ucLayerInfo = null;
        Mod.ModSelTemplate m_ucSelTemplate = null;

        /// <summary>
        ///默认构造
        /// </summary>
        public BELNEZACnRectV10()
            : base()
        {

        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="dataProxy">数据代理接口</param>
        /// <param name="msgBox">信息提示接口</param>
        /// <param name="defTemplate">默认模板地址</param>
        public BELNEZACnRectV10(IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        {
        }

        /// <summary>
        /// 显示背景编辑(用于多图编辑)
        /// </summary>
        /// <returns></returns>
        public override bool ShowBGEditForm()
        {
            // Returns false unless the attached unit is a OneToAllAssUnit whose sample is a
            // CnRectUnit.
            if (m_attachUnit == null)
                return false;

            OneToAllAssUnit oneToAllAssUnit = m_attachUnit as OneToAllAssUnit;
            if (oneToAllAssUnit == null || oneToAllAssUnit.SampleUnit == null)
                return false;

            CnRectUnit cnRectUnit = oneToAllAssUnit.SampleUnit as CnRectUnit;
            if (cnRectUnit == null)
                return false;

            // The dialog edits a copy, so a cancelled dialog leaves the live sample as it was; the
            // copy's state reaches the sample only through the template below.
            CnRectUnit sampleCopy = cnRectUnit.Copy() as CnRectUnit;
            
            //打开属性配置窗体
            CnRectBGForm bgForm = new CnRectBGForm(sampleCopy);
            // Any result other than OK returns false with no change to the sample or sub-units.
            DialogResult bgResult = bgForm.ShowDialog();
            bgForm.Dispose();
            if (bgResult != DialogResult.OK)
                return false;

            // The copy is serialized once, and the same node is applied to the sample and then to
            // every CnRect unit, so all of them end with identical settings.
            XmlDocument rlt = new XmlDocument();
            XmlNode rltNode = sampleCopy.SaveTemplate(rlt);
            //接受样本
            cnRectUnit.ApplyTemplate(rltNode, m_dataProxy);

            List<BaseUnit> listUnit = new List<BaseUnit>();
            oneToAllAssUnit.GetAllUnit(listUnit, UnitType.CnRect, true);
            foreach (BaseUnit item in listUnit)
                item.ApplyTemplate(rltNode,m_dataProxy);

            // Unlike the property apply handler, no ReLayout is called here; only the data is
            // refreshed.
            m_attachUnit.RefreshData();

            return true;
        }

        /// <summary>
        /// 返回数据源面板
        /// </summary>
        /// <returns></returns>
        public override DevExpress.XtraBars.Docking.DockPanel GetDSPanel()
        {
            // dpLeft is docked Right and holds both the data-source and template tabs.
            return dpLeft;
        }
        /// <summary>
        /// 显示属性编辑框
        /// </summary>
        /// <returns></returns>
        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToAllAssUnit oneToAllAssUnit = m_attachUnit as OneToAllAssUnit;
            if (oneToAllAssUnit == null || oneToAllAssUnit.SampleUnit == null)
                return false;

            CnRectUnit cnRectUnit = oneToAllAssUnit.SampleUnit as CnRectUnit;
            if (cnRectUnit == null)
                return false;

            #region 打开属性编辑框
            
            // Unlike background editing, the form gets the live sample rather than a copy; its
            // edits reach the other sub-units only when it raises ApplyParamEvent.
            CnRectV10Form propForm = new CnRectV10Form(cnRectUnit);
            propForm.ApplyParamEvent += PropForm_ApplyParamEvent;

            // Returns true on OK whether or not ApplyParamEvent was ever raised.
            DialogResult propResult = propForm.ShowDialog();
            propForm.Dispose();
            if (propResult != DialogResult.OK)
                return false;

            #endregion

            return true;
        }
        /// <summary>
        /// Copies the sample's current settings to every CnRect unit by saving it as a template and
        /// applying that node to each, then lays the assembly out again and redraws it; returns
        /// false if there is no OneToAllAssUnit or CnRect sample.
        /// </summary>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (m_attachUnit == null)
                return false;

            OneToAllAssUnit oneToAllAssUnit = m_attachUnit as OneToAllAssUnit;
            if (oneToAllAssUnit == null)
                return false;
            
            CnRectUnit cnRectUnit = oneToAllAssUnit.SampleUnit as CnRectUnit;
            if (cnRectUnit == null)
                return false;

            #region 重新布局
            XmlDocument doc = new XmlDocument();
            XmlDocument doc2 = new XmlDocument();

            XmlNode xnRows = cnRectUnit.SaveTemplate(doc);

            List<BaseUnit> listUnit = new List<BaseUnit>();
            oneToAllAssUnit.GetAllUnit(listUnit, UnitType.CnRect, true);
            foreach (BaseUnit item in listUnit)
                item.ApplyTemplate(xnRows, m_dataProxy);

            // ReLayout runs before RefreshData so the sub-charts are positioned with the new
            // settings before they are redrawn.
            oneToAllAssUnit.ReLayout();
            oneToAllAssUnit.RefreshData();

            #endregion
            return true;
        }

        /// <summary>
        /// 创建附加单元
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <returns></returns>
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            // Passes UnitType.CnRect, the same type used later when collecting units for template
            // propagation.
            return new OneToAllAssUnit(dataProxy, m_msgBox, UnitType.CnRect);
        }

        /// <summary>
        /// 初始化界面组件
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="defTemplate"></param>
        /// <returns></returns>
        protected override bool OnInitComponent(IChartProxy dataProxy, string defTemplate)
        {
            // Designer controls must exist before panelUnit can receive the attached unit.
            InitializeComponent();

            m_attachUnit = OnCreateAttachUnit(dataProxy);
            // Drops onto the unit are routed to OnTemplateDrop, which applies the dropped template
            // file.
            m_attachUnit.CallbackDrapDrop = OnTemplateDrop;

            // Runs before the selectors exist; their display is synced later through
            // OnUpdateChartToUI, which checks them for null.
            ApplyTemplate(defTemplate);

            #region UI界面布局

            //单元
            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;

            // Table children are supplied by the data proxy through this event when the layer
            // tables are loaded from LAYER_TABLE_PATH.
            LayerTableConfig cfg = new LayerTableConfig();
            cfg.GetTableChildrenEvent += dataProxy.GetAllCustomTableByParentName;

            // The three value modes offered to the layer selector, each keyed to its description
            // text.
            Dictionary<RepValMode, string> dicValue = new Dictionary<RepValMode, string>();
            dicValue.Add(RepValMode.MaxValue, RepValMode.MaxValue.ToDesc());
            dicValue.Add(RepValMode.MinValue, RepValMode.MinValue.ToDesc());
            dicValue.Add(RepValMode.AveValue, RepValMode.AveValue.ToDesc());

            //层配置信息界面
            m_ucLayerInfo = new Mod.ModSelDSLayer(cfg.LoadTables(Constant.Environment.LAYER_TABLE_PATH),
                dicValue, m_attachUnit, dataProxy,true);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucLayerInfo);
            m_ucLayerInfo.Dock = DockStyle.Fill;
            // Redraw notifications and layer value edits from the selector flow back into this
            // chart.
            m_ucLayerInfo.OnDrawedChartEvent += OnRefreshChartCallBack;
            m_ucLayerInfo.OnLayerValueChangedEvent += OnLayerValueChangedEvent;

            //模板选择
            m_ucSelTemplate = new Mod.ModSelTemplate(Constant.Environment.MODULE_PATH, Constant.Environment.EXT_CN_RECT, "", "四方形图");
            m_ucSelTemplate.ApplyTemplateEvent += ApplyTemplate;
            m_ucSelTemplate.NewDefTemplateEvent += NewDefTemplate;
            m_ucSelTemplate.OnUpdateTemplateListEvent += RefreshAllTemplateList;
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;
            #endregion


            return true;
        }
        /// <summary>
        /// Forwards an edited layer's top, bottom, name and colour, keyed by id, to the assembly's
        /// EditDSValue and returns its result.
        /// </summary>
        private bool OnLayerValueChangedEvent(Guid id, double top, double bottom, string name, Color color)
        {
            var assUnit = m_attachUnit as OneToAllAssUnit;
            return assUnit.EditDSValue(id, top, bottom, name, color);
        }

        /// <summary>
        /// 重新刷新
        /// </summary>
        /// <returns></returns>
        protected override bool OnRefreshTemplateList()
        {
            // Returns false until OnInitComponent has created the template selector.
            if (m_ucSelTemplate == null)
                return false;
            return m_ucSelTemplate.UpdateUI(); 
        }

        /// <summary>
        /// 更新图形到界面
        /// </summary>
        /// <returns></returns>
        protected override bool OnUpdateChartToUI()
        {
            if (m_ucLayerInfo == null || m_ucSelTemplate == null || m_attachUnit == null)
                return false;

            // An empty path clears the active template name but still refreshes the layer
            // selector.
            if (string.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                // The name is the text between the last backslash and the last dot: for
                // "D:\T\Grid.xml", idx2 = 4 and idx = 9, so Substring(5, 4) gives "Grid"; with no
                // backslash, idx2 = -1 and the name starts at 0.
                int idx = m_templatePath.LastIndexOf('.');
                int idx2 = m_templatePath.LastIndexOf('\\');

                // A file name with no dot clears the name and returns false without refreshing the
                // layer selector.
                if (idx < 0 || idx < idx2)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }

                m_ucSelTemplate.UpdateActiveTemplateName(
                    m_templatePath.Substring(idx2 + 1, idx - idx2 - 1));
            }

            // Syncs the layer selector with the attached unit's current data source and layers.
            return m_ucLayerInfo.RefreshUIByAttachUnit(m_attachUnit);
        }


        private bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {
            // Only a DevExpress TreeListNode, looked up by its type-name data format, is accepted;
            // any other drag data yields null and the drop is rejected.
            DevExpress.XtraTreeList.Nodes.TreeListNode draggedNode = e.Data.GetData
                ("DevExpress.XtraTreeList.Nodes.TreeListNode") as DevExpress.XtraTreeList.Nodes.TreeListNode;

            if (draggedNode == null || draggedNode.Tag == null)
                return false;

            // The node's Tag is taken as the template file path.
            string temFile = draggedNode.Tag.ToString();

            return ApplyTemplate(temFile);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container that owns the dock manager, then lets the base class
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a tabbed dock panel 240 wide on the right with the data-source tab active and the
        /// template tab behind it, while panelUnit fills the remaining area.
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
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelTemplate = new DevExpress.XtraEditors.PanelControl();
            this.panelUnit = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dpLeft.SuspendLayout();
            this.dkpDataSource.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDS)).BeginInit();
            this.dkpTemplate.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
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
            this.dpLeft.ID = new System.Guid("5ff360e3-a1d9-49ce-9629-91f31a7df231");
            this.dpLeft.Location = new System.Drawing.Point(752, 0);
            this.dpLeft.Name = "dpLeft";
            this.dpLeft.OriginalSize = new System.Drawing.Size(240, 200);
            this.dpLeft.Size = new System.Drawing.Size(240, 585);
            this.dpLeft.Tabbed = true;
            this.dpLeft.Text = "panelContainer1";
            // 
            // dkpDataSource
            // 
            this.dkpDataSource.Controls.Add(this.dockPanel1_Container);
            this.dkpDataSource.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dkpDataSource.ID = new System.Guid("acc88039-d38c-430e-8b8b-15923ff01d8a");
            this.dkpDataSource.Location = new System.Drawing.Point(5, 23);
            this.dkpDataSource.Name = "dkpDataSource";
            this.dkpDataSource.OriginalSize = new System.Drawing.Size(240, 530);
            this.dkpDataSource.Size = new System.Drawing.Size(231, 530);
            this.dkpDataSource.Text = "数据源";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.panelDS);
            this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(231, 530);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // panelDS
            // 
            this.panelDS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDS.Location = new System.Drawing.Point(0, 0);
            this.panelDS.Name = "panelDS";
            this.panelDS.Size = new System.Drawing.Size(231, 530);
            this.panelDS.TabIndex = 0;
            // 
            // dkpTemplate
            // 
            this.dkpTemplate.Controls.Add(this.dockPanel2_Container);
            this.dkpTemplate.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dkpTemplate.ID = new System.Guid("3ddecbc5-de9e-4d7d-929a-e814cd3cd3e4");
            this.dkpTemplate.Location = new System.Drawing.Point(5, 23);
            this.dkpTemplate.Name = "dkpTemplate";
            this.dkpTemplate.OriginalSize = new System.Drawing.Size(240, 530);
            this.dkpTemplate.Size = new System.Drawing.Size(231, 530);
            this.dkpTemplate.Text = "模板";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.panelTemplate);
            this.dockPanel2_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(231, 530);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // panelTemplate
            // 
            this.panelTemplate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTemplate.Location = new System.Drawing.Point(0, 0);
            this.panelTemplate.Name = "panelTemplate";
            this.panelTemplate.Size = new System.Drawing.Size(231, 530);
            this.panelTemplate.TabIndex = 0;
            // 
            // panelUnit
            // 
            this.panelUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUnit.Location = new System.Drawing.Point(0, 0);
            this.panelUnit.Name = "panelUnit";
            this.panelUnit.Size = new System.Drawing.Size(752, 585);
            this.panelUnit.TabIndex = 2;
            // 
            // BELNEZACnRectV10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dpLeft);
            this.Name = "BELNEZACnRectV10";
            this.Size = new System.Drawing.Size(992, 585);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dpLeft.ResumeLayout(false);
            this.dkpDataSource.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelDS)).EndInit();
            this.dkpTemplate.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUnit)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
