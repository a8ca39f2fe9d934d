/*
 * Hosts a triangle ratio chart in a docked control: a fill panel holds one OneToAllAssUnit of
 * CnRatio sub-units, and a tabbed right-hand dock container holds the data-source layer picker and
 * the template picker. OnInitComponent builds the designer controls, creates the assembly unit,
 * applies the default template and then wires up both pickers. Edits in the property dialog are
 * made on the sample sub-unit, saved as XML and reapplied to every CnRatio unit, followed by a
 * relayout and data refresh. Template drops, template-picker events and layer redraws all go to
 * template and refresh handlers inherited from the base class.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DotNetUtilites;
using DotNetUtilites.MsgBox;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TeldaRex.Chart;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Mod;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.TrigUnit;

namespace TeldaRex.Chart.AssembelChart
{
    /// <summary>
    /// 3阶图类
    /// </summary>
    public class ECASTriangle : TGSBaseChart
    {
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.DockPanel dkpDataSource;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dkpTemplate;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraEditors.PanelControl panelUnit;
        private DevExpress.XtraEditors.PanelControl panelDS;
        private DevExpress.XtraEditors.PanelControl panelTemplate;
        /// <summary>
        /// Stays null until OnInitComponent runs; OnUpdateChartToUI returns false while it is null.
        /// </summary>
        private ModSelDSLayer m_ucLayerInfo = null;
        /// <summary>
        /// Also null before OnInitComponent; OnRefreshTemplateList and OnUpdateChartToUI both
        /// return false in that state.
        /// </summary>
        private ModSelTemplate m_ucSelTemplate = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 需要重写的默认构造方法
        /// </summary>
        public ECASTriangle() : base()
        {
        }

        /// <summary>
        /// 创建图时调用
        /// </summary>
        /// <param name="dataProxy">数据代理</param>
        /// <param name="msgBox">消息窗口</param>
        /// <param name="defTemplate">默认模板</param>
        public ECASTriangle(IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        {
        }

        /// <summary>
        /// 初始化图层信息界面
        /// </summary>
        /// <returns></returns>
        public static ModSelDSLayer InitDSPlane(LayerTableConfig layerTableConfig, BaseUnit unit, IChartProxy dataProxy)
        {
            // Each of the three representative-value modes is added once, keyed by the enum and
            // paired with its display description.
            Dictionary<RepValMode, string> repValueDic = new Dictionary<RepValMode, string>();
            repValueDic.Add(RepValMode.MaxValue, DataTypeConverter.ToDesc(RepValMode.MaxValue));
            repValueDic.Add(RepValMode.MinValue, DataTypeConverter.ToDesc(RepValMode.MinValue));
            repValueDic.Add(RepValMode.AveValue, DataTypeConverter.ToDesc(RepValMode.AveValue));
            // The layer tables are read again from LAYER_TABLE_PATH on every call, so each picker
            // gets its own list.
            return new ModSelDSLayer(layerTableConfig.LoadTables(Environment.LAYER_TABLE_PATH), repValueDic, unit, dataProxy, true);
        }

        /// <summary>
        /// 显示属性界面
        /// </summary>
        /// <returns></returns>
        public override bool ShowPropertyForm()
        {
            // Returns false without showing a dialog if there is no assembly unit or its sample
            // sub-unit is missing or not a CnRatioUnit.
            if (m_attachUnit == null)
            {
                return false;
            }
            OneToAllAssUnit assUnit = m_attachUnit as OneToAllAssUnit;
            if (assUnit == null || assUnit.SampleUnit == null)
            {
                return false;
            }
            // Only the sample unit is passed to the dialog; PropForm_ApplyParamEvent later copies
            // its style to all the other CnRatio units.
            CnRatioUnit checkUnit = assUnit.SampleUnit as CnRatioUnit;
            if (checkUnit == null)
            {
                return false;
            }
            CnRatioForm propForm = new CnRatioForm(checkUnit, checkUnit.IsDispCenterPnt, checkUnit.IsDispCrossLine);
            // Sibling units are updated whenever the form raises its apply event, not by this
            // method after the dialog closes.
            propForm.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            // Any result other than OK makes the method return false; only OK returns true.
            if (propForm.ShowDialog() != DialogResult.OK)
            {
                propForm.Dispose();
                return false;
            }
            propForm.Dispose();
            return true;
        }



        #region 回调方法
        /// <summary>
        /// 图属性界面应用参数事件回调
        /// </summary>
        /// <returns></returns>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            // Repeats the checks in ShowPropertyForm, because this handler can run whenever the
            // form raises its event.
            if (m_attachUnit == null)
            {
                return false;
            }
            OneToAllAssUnit assUnit = m_attachUnit as OneToAllAssUnit;
            if (assUnit == null)
            {
                return false;
            }
            CnRatioUnit checkUnit = assUnit.SampleUnit as CnRatioUnit;
            if (checkUnit == null)
            {
                return false;
            }
            //1.先将样式序列化成XML
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // The sample unit's current style becomes a single XML node, and that same node is
            // applied to every unit below.
            System.Xml.XmlNode newXmlNode = checkUnit.SaveTemplate(xmlDoc);
            //2.让所有相关的单元同步这套样式
            List<BaseUnit> textList = new List<BaseUnit>();
            // Fills textList with the assembly unit's CnRatio units.
            assUnit.GetAllUnit(textList, UnitType.CnRatio, true);
            foreach (BaseUnit compUnit in textList)
            {
                compUnit.ApplyTemplate(newXmlNode, m_dataProxy);
            }
            // Relayout and data refresh run only after every unit has the new style, so sizes and
            // values reflect it.
            assUnit.ReLayout();
            assUnit.RefreshData();
            return true;
        }

        /// <summary>
        /// 创建装配单元
        /// </summary>
        /// <param name="dataProxy">数据代理</param>
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            // ShowPropertyForm and PropForm_ApplyParamEvent cast back to OneToAllAssUnit and stop
            // early if the cast fails.
            return new OneToAllAssUnit(dataProxy, m_msgBox, UnitType.CnRatio);
        }


        /// <summary>
        /// 初始化组件
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="defTemplate"></param>
        /// <returns></returns>
        protected override bool OnInitComponent(IChartProxy dataProxy, string defTemplate)
        {
            // The designer controls must exist first, because later steps add child controls to
            // panelUnit, panelDS and panelTemplate.
            InitializeComponent();
            m_attachUnit = OnCreateAttachUnit(dataProxy);
            // A template dragged onto the drawing area is handled by OnTemplateDrop.
            m_attachUnit.CallbackDrapDrop = new TeldaRex.Unit.DragDropCallback(OnTemplateDrop);
            // The default template is applied before the pickers are created, while
            // m_ucSelTemplate is still null.
            ApplyTemplate(defTemplate);
            //初始化绘图区域
            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;
            //初始化图层信息
            LayerTableConfig layerTableConfig = new LayerTableConfig();
            // The layer picker is built around the assembly unit; when it finishes drawing, it
            // calls the inherited refresh callback.
            m_ucLayerInfo = InitDSPlane(layerTableConfig, m_attachUnit, dataProxy);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucLayerInfo);
            m_ucLayerInfo.Dock = DockStyle.Fill;
            m_ucLayerInfo.OnDrawedChartEvent += new ModSelDSLayer.OnDrawedChart(OnRefreshChartCallBack);
            //初始化模板界面
            m_ucSelTemplate = new ModSelTemplate(Environment.MODULE_PATH, Environment.EXT_TRIG_PIXAR, "", "三角图");
            // Picking a template, making it the default or changing the template list each route
            // to the matching inherited handler.
            m_ucSelTemplate.ApplyTemplateEvent += new ModSelTemplate.ApplyTemplate(ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;
            return true;
        }

        /// <summary>
        /// 刷新模板列表
        /// </summary>
        /// <returns></returns>
        protected override bool OnRefreshTemplateList()
        {
            // Reports false until OnInitComponent has created the template picker.
            if (m_ucSelTemplate == null)
            {
                return false;
            }
            return m_ucSelTemplate.UpdateUI();
        }

        /// <summary>
        /// 刷新UI显示
        /// </summary>
        protected override bool OnUpdateChartToUI()
        {
            // Syncing needs all three parts that OnInitComponent creates.
            if (m_ucLayerInfo == null || m_ucSelTemplate == null || m_attachUnit == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(m_templatePath))
            {
                m_ucSelTemplate.UpdateActiveTemplateName("");
            }
            else
            {
                // Example: for "D:\tpl\Rock.trig", pos is the index of the last dot and pos2 the
                // index of the last backslash, so Substring(pos2 + 1, pos - pos2 - 1) gives
                // "Rock"; with no backslash, pos2 is -1 and the name starts at index 0.
                int pos = m_templatePath.LastIndexOf('.');
                int pos2 = m_templatePath.LastIndexOf('\\');
                // For a file name with no dot, the shown name is cleared and the method returns false
                // without refreshing the layer picker.
                if (pos < 0 || pos < pos2)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }
                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(pos2 + 1, pos - pos2 - 1));
            }
            // The layer picker's refresh result becomes the method's result.
            return m_ucLayerInfo.RefreshUIByAttachUnit(m_attachUnit);
        }


        /// <summary>
        /// 当模板拖放时触发
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="e"></param>
        private bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {
            // Only TreeListNode drags are handled; the node's Tag text is used as the template
            // path, and other data or untagged nodes return false.
            TreeListNode nodeDrag = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (nodeDrag == null || nodeDrag.Tag == null)
            {
                return false;
            }
            string templatePath = nodeDrag.Tag.ToString();
            return ApplyTemplate(templatePath);
        }
        #endregion



        #region Compnent Designer generated code
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only when non-null; base
            // disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager();
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dkpTemplate = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelTemplate = new DevExpress.XtraEditors.PanelControl();
            this.dkpDataSource = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelDS = new DevExpress.XtraEditors.PanelControl();
            this.panelUnit = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.dkpTemplate.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTemplate)).BeginInit();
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
            this.panelContainer1});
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
            // panelContainer1
            // 
            this.panelContainer1.ActiveChild = this.dkpDataSource;
            this.panelContainer1.Controls.Add(this.dkpDataSource);
            this.panelContainer1.Controls.Add(this.dkpTemplate);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainer1.ID = new System.Guid("5ff360e3-a1d9-49ce-9629-91f31a7df231");
            this.panelContainer1.Location = new System.Drawing.Point(752, 0);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(240, 200);
            this.panelContainer1.Size = new System.Drawing.Size(240, 585);
            this.panelContainer1.Tabbed = true;
            this.panelContainer1.Text = "panelContainer1";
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
            // panelUnit
            // 
            this.panelUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUnit.Location = new System.Drawing.Point(0, 0);
            this.panelUnit.Name = "panelUnit";
            this.panelUnit.Size = new System.Drawing.Size(752, 585);
            this.panelUnit.TabIndex = 2;
            // 
            // BELNEZATrigAndPixar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.panelContainer1);
            this.Name = "BELNEZATrigAndPixar";
            this.Size = new System.Drawing.Size(992, 585);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.dkpTemplate.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTemplate)).EndInit();
            this.dkpDataSource.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUnit)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
