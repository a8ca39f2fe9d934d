/*
 * Hosts one radar chart unit beside a tabbed side dock with a data-source tab and a template tab,
 * and routes edits between them. OnInitComponent builds everything in a fixed order: it creates
 * the OneToOneAssUnit, hooks up the drag-drop callback, applies the default template, then builds
 * the data-source panel and the template panel and subscribes to their events. Template choices
 * end in ApplyTemplate, layer edits go to EditDSValue on the attach unit, and focus changes
 * refresh the data-source panel. The percent, background and property commands each find the
 * selected unit through GetSelected(false) and stop when there is none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Mod;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using DotNetUtilites.MsgBox;
using DotNetUtilites;
using TeldaRex.Form;

namespace TeldaRex.Chart.RadarChart
{
    /// <summary>
    /// 雷达图图表工具类
    /// </summary>
    public partial class BELNEZARadarV10 : TGSBaseChart
    {
        #region 变量
        /// <summary>
        /// Stays null until OnInitComponent runs; PercentMode uses it without a null check, so that
        /// command needs the control to be initialised first.
        /// </summary>
        private ModSelDSRadar m_ucDSInfo = null;
        private ModSelTemplate m_ucSelTemplate = null;
        #endregion
        public BELNEZARadarV10()
            : base()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataProxy"></param>
        public BELNEZARadarV10(IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        { }
        #region 实现基类方法
        /// <summary>
        /// 初始化雷达图图版
        /// </summary>
        public static ModSelDSRadar InitDSPlane(LayerTableConfig layerTableConfig, BaseUnit unit, IChartProxy dataProxy)
        {
            // Fills the representative-value combo in this order: maximum, minimum, average; each
            // value is shown by its description text.
            Dictionary<RepValMode, string> comboSrc = new Dictionary<RepValMode, string>();
            comboSrc.Add(RepValMode.MaxValue, DataTypeConverter.ToDesc(RepValMode.MaxValue));
            comboSrc.Add(RepValMode.MinValue, DataTypeConverter.ToDesc(RepValMode.MinValue));
            comboSrc.Add(RepValMode.AveValue, DataTypeConverter.ToDesc(RepValMode.AveValue));

            // Layer tables load from LAYER_TABLE_PATH through layerTableConfig, so its
            // GetTableChildrenEvent must already be wired, as OnInitComponent does before calling
            // here.
            ModSelDSRadar ds = new ModSelDSRadar(layerTableConfig.LoadTables(Constant.Environment.LAYER_TABLE_PATH), comboSrc, unit, dataProxy);

            return ds;
        }
        /// <summary>
        /// Flips percent mode on the selected unit only if it is a RadarUnit; no selection, or a
        /// selection of another type, shows the same prompt and returns false.
        /// </summary>
        public bool PercentMode()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            TeldaRex.Unit.RadarUnit.RadarUnit rUnit = assUnit.GetSelected(false) as TeldaRex.Unit.RadarUnit.RadarUnit;
            if (rUnit == null)
            {
                m_msgBox.ShowMsg("请先选择某个图版!");
                return false;
            }
            // A plain toggle, so two calls in a row restore the original mode; the UI values are
            // pushed into the adapter before RefreshData so the redraw uses the current panel
            // settings.
            rUnit.IsPercentMode = !rUnit.IsPercentMode;
            m_ucDSInfo.UpdateAdapterByUI();
            return rUnit.RefreshData();
        }
        public override bool ShowBGEditForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            BaseUnit unit = assUnit.GetSelected(false);
            if (unit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }

            if (unit.AttachChart == null)
                return false;

            // The form edits a copy, so Cancel leaves the real unit untouched; only on OK are the
            // edited master shapes copied back.
            BaseUnit cloneUnit = unit.Copy();
            BaseBGEditForm frm = new BaseBGEditForm(cloneUnit);
            DialogResult bgResult = frm.ShowDialog();
            frm.Dispose();
            if (bgResult != DialogResult.OK)
                return false;

            // Moves the clone's master page shapes onto the real chart, then redraws it with its
            // data.
            unit.AttachChart.SetAllMasterShape(cloneUnit.AttachChart.GetAllMasterPageShape());
            unit.AttachChart.RefreshChartData();
            return true;

        }
        #endregion
        #region IRadarCtrl接口相关方法
        #region 属性
        /// <summary>
        /// Returns the tabbed container that holds both the data-source and template tabs; the
        /// designer docks it on the right.
        /// </summary>
        public override DockPanel GetDSPanel()
        {
            return dpLeft;
        } 
        #endregion

        #region 方法
        /// <summary>
        /// 显示属性窗体
        /// </summary>
        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            BaseUnit unit = assUnit.GetSelected(false);
            if (unit == null)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }

            if (unit.AttachChart == null)
                return false;

            // Returns true only when the form closes with OK; changes applied before that reach
            // the chart through PropForm_ApplyParamEvent.
            RadarV10Form  frm = new RadarV10Form(unit);
            frm.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult propResult = frm.ShowDialog();
            frm.ApplyParamEvent -= new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            frm.Dispose();
            if (propResult != DialogResult.OK)
                return false;

            return true;
        }
        /// <summary>
        /// Looks up the selected unit again instead of using the form's unit, then redraws its
        /// chart; it returns false when nothing is selected or the unit has no chart.
        /// </summary>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            BaseUnit unit = assUnit.GetSelected(false);
            if (unit == null)
                return false;

            if (unit.AttachChart == null)
                return false;

            unit.AttachChart.RefreshChartData();//刷新原始模板
            return true;

        }
        #endregion
        #endregion
        #region BELNEZABaseChart虚函数
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            // The focus event drives OnFocusUnitChangedEvent, which keeps the data-source panel
            // showing the focused unit.
            OneToOneAssUnit attachUnit = new OneToOneAssUnit(dataProxy, m_msgBox, UnitType.Radar);
            attachUnit.FocusUnitChangedEvent += new BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
            return attachUnit;
        }

        protected override BaseUnit OnCreateSubUnit(IChartProxy dataProxy)
        {
            OneToOneAssUnit attachUnit = m_attachUnit as OneToOneAssUnit;
            if (attachUnit == null)
                return null;
            // New sub-units are clones of the attach unit's SampleUnit; this returns null when the
            // attach unit is not one-to-one.
            return attachUnit.SampleUnit.Clone();
        }
        protected override bool OnInitComponent(IChartProxy dataProxy, string defTemplate)
        {
            // Must run first, because the panels filled below are created here.
            InitializeComponent();

            m_attachUnit = OnCreateAttachUnit(dataProxy);
            m_attachUnit.CallbackDrapDrop = new DragDropCallback(OnTemplateDrop);  //设置拖放回调接
            // The side panels are still null at this point, so OnUpdateChartToUI and
            // OnRefreshTemplateList return false if they are reached during this call.
            ApplyTemplate(defTemplate);

            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;


            LayerTableConfig layerTableConfig = new LayerTableConfig();
            // Child tables of a layer table are looked up through the data proxy.
            layerTableConfig.GetTableChildrenEvent += new LayerTableConfig.GetTableChildren(dataProxy.GetAllCustomTableByParentName);
            // The data panel starts from whatever unit is selected now, which may be null.
            m_ucDSInfo = InitDSPlane(layerTableConfig, m_attachUnit.GetSelected(false), dataProxy);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucDSInfo);
            m_ucDSInfo.Dock = DockStyle.Fill;
            m_ucDSInfo.OnDrawedChartEvent += new ModSelDSRadar.OnDrawedChart(OnRefreshChartCallBack);
            m_ucDSInfo.OnLayerValueChangedEvent += new ModSelDSRadar.OnLayerValueChanged(OnLayerValueChangedEvent);

            // Lists template files under MODULE_PATH that have the EXT_RADAR extension.
            m_ucSelTemplate = new ModSelTemplate(Constant.Environment.MODULE_PATH, Constant.Environment.EXT_RADAR, "", "星型图");
            m_ucSelTemplate.ApplyTemplateEvent += new ModSelTemplate.ApplyTemplate(ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;

            return true;
        }

        /// <summary>
        /// Casts without a null check and relies on OnCreateAttachUnit having made a
        /// OneToOneAssUnit.
        /// </summary>
        private bool OnLayerValueChangedEvent(Guid id, double top, double bottom, string name,Color color)
        {
            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            return assUnit.EditDSValue(id, top, bottom, name,color);
        }

        protected override bool OnRefreshTemplateList()
        {
            if (m_ucSelTemplate == null)
                return false;

            return m_ucSelTemplate.UpdateUI();
        }

        protected override bool OnUpdateChartToUI()
        {
            if (m_ucDSInfo == null || m_ucSelTemplate == null || m_attachUnit == null)
                return false;

            if (string.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                // Takes the file name without folder or extension. For example, with
                // "C:\tpl\a.rdr", j=6 and i=8, so Substring(7, 1) gives "a". With no backslash,
                // j=-1 and the name starts at 0.
                int i = m_templatePath.LastIndexOf('.');
                int j = m_templatePath.LastIndexOf('\\');

                // With no dot, the name is cleared and the method returns before the data panel is
                // refreshed.
                if (i < 0 || i < j)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }
                else
                    m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(j + 1, i - j - 1));
            }

            if (m_ucDSInfo != null)
                return m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false));
            return true;
        }



        /// <summary>
        /// Copies the data-source panel's current settings into the adapter; returns false before
        /// the panel exists.
        /// </summary>
        protected override bool OnPreperAdapterByUI()
        {
            if (m_ucDSInfo == null)
                return false;

            return m_ucDSInfo.UpdateAdapterByUI();
        }
        #endregion
        #region 事件
        /// <summary>
        /// 拖动模板事件
        /// </summary>
        protected virtual bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {
            // Only tree-list nodes are accepted; the node's Tag holds the template path.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as DevExpress.XtraTreeList.Nodes.TreeListNode;
            if (node == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit; //双键单图用此拖入，一对多需重写
            if (assUnit == null)
                return false;

            string templatePath = node.Tag.ToString();
            // A drop that is not on any unit asks whether to apply the template to all units. No
            // cancels; Yes turns on refresh-all mode for this single ApplyTemplate call.
            if (m_attachUnit.Hit(e.X, e.Y) == false)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("当前无任何图版有焦点，是否将模板默认应用到所有？", "应用模板", MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;
                assUnit.IsRefreshAllMode = true;
            }
            bool ret = ApplyTemplate(templatePath);
            // The mode is reset whatever ApplyTemplate returns, so later template applications
            // affect only the focused unit.
            assUnit.IsRefreshAllMode = false;

            return ret;
        }
        /// <summary>
        /// 当图版焦点发生变化时，刷新到工具窗口
        /// </summary>
        protected virtual bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            // A null focus is ignored, so the panel keeps showing the previous unit.
            if (focuedUnit == null)
                return false;

            if (m_ucDSInfo == null)
                return false;

            return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
        }


        #endregion

    }
}
