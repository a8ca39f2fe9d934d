/*
 * A Windows Forms chart control that puts a OneToAllAssUnit of TrigAndPixar plots in the main
 * panel. It adds a tabbed dock panel on the right that holds a data-layer selector and a template
 * selector. OnInitComponent builds the layout, creates the attach unit, applies the default
 * template and wires the two selector controls' events back into this control. The background and
 * property dialogs edit the sample unit's Pixar and CnRatio plots, save them as XML template
 * nodes, and replay those nodes onto every unit of the same type found under the attach unit. All
 * members share m_attachUnit, and each returns false when it, its sample unit or a needed sub-unit
 * is missing or of another type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Form;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Mod;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.TrigUnit;
using TeldaRex.Unit.XYUnit;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DotNetUtilites;
using DotNetUtilites.MsgBox;
using System.Xml;
using Environment = TeldaRex.Constant.Environment;

namespace TeldaRex.Chart.AssembelChart
{
    public class BELNEZATrigAndPixar : TGSBaseChart
    {
        //控制面板
        private DockManager dockManager;
        /// <summary>
        /// Docked to the right in InitializeComponent, with the data-source and template panels as
        /// tabs; GetDSPanel hands it out.
        /// </summary>
        private DockPanel dpLeft;
        private DockPanel dkpDataSource;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DockPanel dkpTemplate;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;

        private PanelControl panelUnit;
        private PanelControl panelDS;
        private PanelControl panelTemplate;

        /// <summary>
        /// Created in OnInitComponent; until then it is null, and OnUpdateChartToUI returns false.
        /// </summary>
        private ModSelDSLayer m_ucLayerInfo = null;
        /// <summary>
        /// Created in OnInitComponent; while null, OnRefreshTemplateList and OnUpdateChartToUI
        /// return false.
        /// </summary>
        private ModSelTemplate m_ucSelTemplate = null;

        public BELNEZATrigAndPixar()
        {
        }

        public BELNEZATrigAndPixar(IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        {
        }

        /// <summary>
        /// 构造维度选择界面
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <returns></returns>
        public static ModSelDSLayer InitDSPlane(LayerTableConfig layerTableConfig, BaseUnit unit, IChartProxy dataProxy)
        {
            // Maps the three representative-value modes (max, min, average) to their display text.
            // The map is passed with the layer tables loaded from LAYER_TABLE_PATH; the final true
            // is the only difference from InitDSPlaneSingle.
            Dictionary<RepValMode, string> dic = new Dictionary<RepValMode, string>();
            dic.Add(RepValMode.MaxValue, ((RepValMode)RepValMode.MaxValue).ToDesc());
            dic.Add(RepValMode.MinValue, ((RepValMode)RepValMode.MinValue).ToDesc());
            dic.Add(RepValMode.AveValue, ((RepValMode)RepValMode.AveValue).ToDesc());
            return new ModSelDSLayer(layerTableConfig.LoadTables(Environment.LAYER_TABLE_PATH), dic, unit, dataProxy, true);
        }

        /// <summary>
        /// 构造维度选择界面--单层
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <returns></returns>
        public static ModSelDSLayer InitDSPlaneSingle(LayerTableConfig layerTableConfig, BaseUnit unit, IChartProxy dataProxy)
        {
            // Same map and tables as InitDSPlane, but the selector is built with false as its last
            // argument.
            Dictionary<RepValMode, string> dic = new Dictionary<RepValMode, string>();
            dic.Add(RepValMode.MaxValue, ((RepValMode)RepValMode.MaxValue).ToDesc());
            dic.Add(RepValMode.MinValue, ((RepValMode)RepValMode.MinValue).ToDesc());
            dic.Add(RepValMode.AveValue, ((RepValMode)RepValMode.AveValue).ToDesc());
            return new ModSelDSLayer(layerTableConfig.LoadTables(Environment.LAYER_TABLE_PATH), dic, unit, dataProxy, false);
        }

        /// <summary>
        /// Edits the sample plot's Pixar background and then pushes it, with a matching CnRatio
        /// mode, to every plot. Returns false if any unit in the chain is missing or the dialog is
        /// not confirmed with OK.
        /// </summary>
        public override bool ShowBGEditForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToAllAssUnit subUnit = m_attachUnit as OneToAllAssUnit;
            if (subUnit == null || subUnit.SampleUnit == null)
                return false;

            TrigAndPixarUnit assUnit = subUnit.SampleUnit as TrigAndPixarUnit;
            if (assUnit == null)
                return false;

            PixarUnit pixarUnit = assUnit.GetPixarUnit();
            CnRatioUnit cnRatioUnit = assUnit.GetCnRatioUnit();

            if (pixarUnit == null || cnRatioUnit == null)
                return false;

            // The dialog works on a copy, so cancelling leaves the real Pixar unit unchanged.
            PixarUnit copyUnit = pixarUnit.Copy() as PixarUnit;
            TPChartBGEditForm frm = new TPChartBGEditForm(copyUnit);
            DialogResult bgResult = frm.ShowDialog();
            frm.Dispose();
            if (bgResult != DialogResult.OK)
                return false;

            XmlDocument doc = new XmlDocument();
            // The edited copy is turned into one XML node, which serves as the template for the
            // sample and for every collected Pixar unit.
            XmlNode node = copyUnit.SaveTemplate(doc);
            //应用模板
            pixarUnit.ApplyTemplate(node, m_dataProxy);
            // The CnRatio mode follows the Pixar type: Reserval gives Reserval, and any other
            // type gives Flair.
            cnRatioUnit.CnRatioParamType = pixarUnit.PixarParamsType == TeldaRex.Unit.XYUnit.PixarType.Reserval ? CnRatioType.Reserval : CnRatioType.Flair;
            CnRatioType type = cnRatioUnit.CnRatioParamType;

            List<BaseUnit> pixarUnitList = new List<BaseUnit>();
            List<BaseUnit> cnRatioUnitList = new List<BaseUnit>();
            subUnit.GetAllUnit(pixarUnitList, UnitType.Pixar, true);
            subUnit.GetAllUnit(cnRatioUnitList, UnitType.CnRatio, true);
            // The sample's CnRatio background is refreshed here; the loop below does the same for
            // each collected CnRatio unit, using the type read just above.
            cnRatioUnit.RefreshBGByCnRatioType(false);

            foreach (BaseUnit item in pixarUnitList)
                item.ApplyTemplate(node, m_dataProxy);

            foreach (CnRatioUnit item in cnRatioUnitList)
            {
                item.CnRatioParamType = type;
                item.RefreshBGByCnRatioType(false);
            }

            // A single redraw after every unit has been updated.
            m_attachUnit.RefreshData();

            return true;
        }

        /// <summary>
        /// Opens a dialog on the sample's own CnRatio and Pixar units, not on copies. Confirming
        /// with OK does no propagation here; other plots are updated only when the dialog raises
        /// ApplyParamEvent.
        /// </summary>
        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToAllAssUnit subUnit = m_attachUnit as OneToAllAssUnit;
            if (subUnit == null || subUnit.SampleUnit == null)
                return false;

            TrigAndPixarUnit assUnit = subUnit.SampleUnit as TrigAndPixarUnit;
            if (assUnit == null)
                return false;

            PixarUnit pixarUnit = assUnit.GetPixarUnit();
            CnRatioUnit cnRatioUnit = assUnit.GetCnRatioUnit();

            if (pixarUnit == null || cnRatioUnit == null)
                return false;
            CnRatioAndPixarForm frm = new CnRatioAndPixarForm(cnRatioUnit, pixarUnit, cnRatioUnit.IsDispCenterPnt, cnRatioUnit.IsDispCrossLine);
            frm.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult propResult = frm.ShowDialog();
            frm.ApplyParamEvent -= new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            frm.Dispose();
            if (propResult != DialogResult.OK)
                return false;
            return true;
        }

        public override DockPanel GetDSPanel()
        {
            return dpLeft;
        }

        /// <summary>
        /// Copies the sample's current Pixar and CnRatio settings to every plot. Each is saved into
        /// its own XmlDocument and applied to all units of its type. Then the attach unit is laid
        /// out again before the data is refreshed, so the redraw uses the new layout.
        /// </summary>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (m_attachUnit == null)
                return false;

            OneToAllAssUnit subUnit = m_attachUnit as OneToAllAssUnit;
            if (subUnit == null)
                return false;
            TrigAndPixarUnit assUnit = subUnit.SampleUnit as TrigAndPixarUnit;
            if (assUnit == null)
                return false;
            PixarUnit pixarUnit = assUnit.GetPixarUnit();
            CnRatioUnit cnRatioUnit = assUnit.GetCnRatioUnit();

            XmlDocument doc_1 = new XmlDocument();
            XmlDocument doc_2 = new XmlDocument();
            XmlNode pixarNode = pixarUnit.SaveTemplate(doc_1);
            XmlNode cnRatioNode = cnRatioUnit.SaveTemplate(doc_2);

            List<BaseUnit> pixarUnitList = new List<BaseUnit>();
            subUnit.GetAllUnit(pixarUnitList, UnitType.Pixar, true);

            foreach (BaseUnit item in pixarUnitList)
                item.ApplyTemplate(pixarNode, m_dataProxy);


            List<BaseUnit> cnRatioUnitList = new List<BaseUnit>();
            subUnit.GetAllUnit(cnRatioUnitList, UnitType.CnRatio, true);
            foreach (BaseUnit item in cnRatioUnitList)
                item.ApplyTemplate(cnRatioNode, m_dataProxy);

            subUnit.ReLayout();
            subUnit.RefreshData();
            return true;
        }

        /// <summary>
        /// The attach unit holds TrigAndPixar plots; the focus event is wired so that focusing a
        /// plot shows its CnRatio parameters.
        /// </summary>
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            OneToAllAssUnit unit = new OneToAllAssUnit(dataProxy, m_msgBox, UnitType.TrigAndPixar);
            unit.FocusUnitChangedEvent += new BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
            return unit;
        }

        /// <summary>
        /// Returns false for a null focus, a unit that is not TrigAndPixarUnit, or one without a
        /// CnRatio sub-unit; otherwise it asks the CnRatio unit to show its parameters.
        /// </summary>
        private bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            if (focuedUnit == null)
                return false;
            TrigAndPixarUnit unit = focuedUnit as TrigAndPixarUnit;
            if (unit == null)
                return false;

            CnRatioUnit subUnit = unit.GetCnRatioUnit();
            if (subUnit == null)
                return false;
            subUnit.ShowParamsMessage();
            return true;
        }

        /// <summary>
        /// Order matters here. The attach unit must exist before ApplyTemplate runs, and before
        /// InitDSPlane, which receives it. Both selector panels are filled only after the designer
        /// layout exists.
        /// </summary>
        protected override bool OnInitComponent(IChartProxy dataProxy, string defTemplate)
        {
            InitializeComponent();
            //载入属性列表
            m_attachUnit = OnCreateAttachUnit(dataProxy);
            // Templates dropped onto the chart are routed to OnTemplateDrop.
            m_attachUnit.CallbackDrapDrop = OnTemplateDrop;
            ApplyTemplate(defTemplate);

            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;

            //载入图层数据
            LayerTableConfig temp = new LayerTableConfig();
            m_ucLayerInfo = InitDSPlane(temp, m_attachUnit, dataProxy);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucLayerInfo);
            m_ucLayerInfo.Dock = DockStyle.Fill;
            // The layer selector reports a redraw back to this control, and an edited interval is
            // sent to OnLayerValueChangedEvent.
            m_ucLayerInfo.OnDrawedChartEvent += new ModSelDSLayer.OnDrawedChart(OnRefreshChartCallBack);
            m_ucLayerInfo.OnLayerValueChangedEvent += new ModSelDSLayer.OnLayerValueChanged(OnLayerValueChangedEvent);

            //载入模板列表
            m_ucSelTemplate = new ModSelTemplate(Environment.MODULE_PATH, Environment.EXT_TRIG_PIXAR, "", "皮克斯勒图");
            m_ucSelTemplate.ApplyTemplateEvent += new ModSelTemplate.ApplyTemplate(ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;
            return true;
        }

        //数据源发生改变
        private bool OnLayerValueChangedEvent(Guid id, double top, double bottom, string name, Color color)
        {
            // The unchecked cast relies on OnCreateAttachUnit always creating a OneToAllAssUnit.
            // The edited interval (id, top, bottom, name, color) is forwarded unchanged.
            OneToAllAssUnit unit = this.m_attachUnit as OneToAllAssUnit;
            return unit.EditDSValue(id, top, bottom, name, color);
        }

        /// <summary>
        /// Returns false while the template selector has not been created; otherwise it returns the
        /// selector's own UpdateUI result.
        /// </summary>
        protected override bool OnRefreshTemplateList()
        {
            if (m_ucSelTemplate == null)
                return false;
            return m_ucSelTemplate.UpdateUI();
        }

        //将对象信息立即刷新到ui上
        protected override bool OnUpdateChartToUI()
        {
            //刷新模板信息到界面上
            if (m_ucLayerInfo == null || m_ucSelTemplate == null || m_attachUnit == null)
                return false;

            //刷新ActiveTemplate
            if (string.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                // The active template name is the text between the last backslash and the last
                // dot. For example, C:\T\a.tp gives preIndex 4 and index 6, so Substring(5, 1)
                // yields "a". With no backslash, preIndex is -1 and the name starts at 0. With no
                // dot, the name is blanked and the method returns early, without refreshing the
                // layer panel.
                int index = m_templatePath.LastIndexOf('.');
                int preIndex = m_templatePath.LastIndexOf('\\');
                if (index < 0 || index < preIndex)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }
                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(preIndex + 1, (index - preIndex - 1)));
            }

            // Once the template name is shown, the layer selector is synced with the attach unit,
            // and its result becomes the return value.
            return m_ucLayerInfo.RefreshUIByAttachUnit(m_attachUnit);
        }

        private bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {
            // Only a TreeListNode with a non-null Tag is accepted; the Tag's text is used as the
            // template path and applied to the whole chart.
            TreeListNode dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (dragNode == null || dragNode.Tag == null)
                return false;
            string path = dragNode.Tag.ToString();
            return this.ApplyTemplate(path);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            // BELNEZATrigAndPixar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dpLeft);
            this.Name = "BELNEZATrigAndPixar";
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
