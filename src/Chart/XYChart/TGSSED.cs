/*
 * Builds a chart panel whose plot chain is an SEDUnit in panelUnit, with a data-source picker in
 * panelDS and a template picker in panelTemplate, all created in OnInitComponent. OnInitComponent
 * must build the unit before the pickers, because both pickers read the unit's selected plot or
 * apply templates to it. The unit's focus-change event refreshes the data-source picker, so its
 * settings follow the plot in focus. The pickers' template events go to ApplyTemplate,
 * NewDefTemplate and RefreshAllTemplateList. The edit methods work only on the plot selected in
 * the vertical chain and refresh charts after changes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTreeList.Nodes;
using DotNetUtilites.MsgBox;
using TeldaRex.Form;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Mod;
using TeldaRex.Mod.StartTimeMethod;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Constant;
using TeldaRex.Method.Adapter;

namespace TeldaRex.Chart.XYChart
{
    public partial class TGSSED : TGSBaseChart
    {
        /// <summary>
        /// Stays null until OnInitComponent runs; most members that use it return false while it is
        /// null.
        /// </summary>
        private ModSelDSTimeEx m_ucDSInfo = null;
        protected ModSelTemplate m_ucSelTemplate = null;

        /// <summary>
        /// Does no setup; InitializeComponent is called only from OnInitComponent, so the panels
        /// and units stay null until that runs.
        /// </summary>
        public TGSSED()
        {
        }

        /// <summary>
        /// Hands the data proxy, message box and default template path to the base chart.
        /// </summary>
        public TGSSED(IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        {
        }

        #region Public Function
        //editing
        public override bool ShowBGEditForm()
        {
            // Each step returns false when it has nothing to edit, and a message is shown only
            // when no plot is selected.
            if (m_attachUnit == null)
                return false;

            //获取串联中选中的单元
            VerticalUnit vUnit = m_attachUnit as VerticalUnit;
            if (vUnit == null)
                return false;
            BaseUnit unit = vUnit.GetSelected(false);
            if (unit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }
            if (unit.AttachChart == null)
                return false;

            // The dialog edits a copy, so cancelling leaves the live plot untouched.
            BaseUnit cloneUnit = unit.Copy();
            BaseBGEditForm frm = new BaseBGEditForm(cloneUnit);
            DialogResult bgResult = frm.ShowDialog();
            frm.Dispose();
            if (bgResult != DialogResult.OK)
                return false;

            //apply modify
            unit.AttachChart.SetAllMasterShape(cloneUnit.AttachChart.GetAllMasterPageShape());
            // Only the master page shapes are copied back from the edited copy, and then the live
            // chart redraws with them.
            unit.AttachChart.RefreshChartData();
            return true;
        }

        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null)
                return false;

            VerticalUnit vUnit = m_attachUnit as VerticalUnit;
            if (vUnit == null)
                return false;

            BaseUnit unit = vUnit.GetSelected(false);
            if (unit == null)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }
            if (unit.AttachChart == null)
                return false;

            // The form gets both the chain and the selected plot, and its apply event runs
            // PropForm_ApplyParamEvent, which refreshes every plot in the chain.
            RepTimeV10FormEx repFrm = new RepTimeV10FormEx(vUnit, unit);
            repFrm.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult repResult = repFrm.ShowDialog();
            repFrm.Dispose();
            if (repResult != DialogResult.OK)
                return false;
            return true;
        }

        public override bool ReattachRTData(string wellCode)
        {
            // Live data is reloaded through the data-source picker for the given well code, so
            // this returns false until that picker exists.
            if (m_ucDSInfo == null)
                return false;
            m_ucDSInfo.RefreshRTData(wellCode);
            return true;
        }

        public override DockPanel GetDSPanel()
        {
            // Returns the outer tabbed dock panel, which holds both the data-source tab and the
            // template tab.
            return this.dpLeft;
        }
        #endregion

        #region Protected Function
        /// <summary>
        /// Needs the chain to be a VerticalTimeUnitEx, which is narrower than the VerticalUnit
        /// check in the other edit methods.
        /// </summary>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (m_attachUnit == null)
                return false;

            //检查单元串联是否正常
            VerticalTimeUnitEx vUnit = m_attachUnit as VerticalTimeUnitEx;
            if (vUnit == null)
                return false;

            //应用到当前链表上
            foreach (BaseUnit unit in vUnit.UnitList)
                unit.AttachChart.RefreshChartData();

            // Runs after every plot in the chain has refreshed its chart data.
            vUnit.AcceptLayoutChange();

            return true;
        }

        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            // The unit type is TimeValEx, and the focus subscription keeps the data-source picker
            // in step with the focused plot.
            SEDUnit unit = new SEDUnit(dataProxy, m_msgBox, UnitType.TimeValEx);
            unit.FocusUnitChangedEvent += new BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
            return unit;
        }

        protected override BaseUnit OnCreateSubUnit(IChartProxy dataProxy)
        {
            VerticalTimeUnitEx assUint = m_attachUnit as VerticalTimeUnitEx;
            if (assUint == null)
                return null;
            // New sub-plots are clones of the chain's SampleUnit, and the result is null when the
            // attach unit is not a VerticalTimeUnitEx.
            return assUint.SampleUnit.Clone();
        }

        protected override bool OnInitComponent(IChartProxy dataProxy, string defTemplate)
        {
            // Must come first, because the panels filled below are created here.
            InitializeComponent();

            //创建Unit
            m_attachUnit = OnCreateAttachUnit(dataProxy);
            // The drop callback is set before the default template is applied and before the unit
            // is shown.
            m_attachUnit.CallbackDrapDrop = new DragDropCallback(OnTemplateDrop);

            //加载默认模板
            ApplyTemplate(defTemplate);
            // The unit is placed in panelUnit after the default template has been applied to it.
            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = System.Windows.Forms.DockStyle.Fill;

            //创建数据源
            m_ucDSInfo = new ModSelDSTimeEx(m_attachUnit.GetSelected(false), m_attachUnit as BaseAssUnit, true,
                new List<IAutoSTControl>()
                {
                    new ModMFAndPP(dataProxy)
                }, dataProxy);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucDSInfo);
            m_ucDSInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            // Fills the picker's controls from the plot that is currently selected.
            m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false));

            //创建模板
            m_ucSelTemplate = new ModSelTemplate(Environment.MODULE_PATH, Environment.EXT_SED, "", "SED图");
            m_ucSelTemplate.ApplyTemplateEvent += new ModSelTemplate.ApplyTemplate(ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = System.Windows.Forms.DockStyle.Fill;

            return true;
        }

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

            //刷新模板
            if (string.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                // Takes the file name without its extension, for example "C:\t\a.sed" gives ind2=4
                // and ind1=6, so Substring(5, 1) returns "a"; with no backslash, ind2 is -1 and
                // the name starts at 0.
                int ind1 = m_templatePath.LastIndexOf('.');
                int ind2 = m_templatePath.LastIndexOf('\\');
                // A file name with no dot clears the shown name and returns early, so the data-source
                // picker is not refreshed.
                if (ind1 < 0 || ind1 < ind2)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }

                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(ind2 + 1, ind1 - ind2 - 1));
            }

            //刷新数据配置
            if (m_ucDSInfo != null)
                return m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false));

            return true;
        }

        protected override bool OnPreperAdapterByUI()
        {
            if (m_ucDSInfo == null)
                return false;

            // Writes the picker's current settings into the selected plot's adapters.
            return m_ucDSInfo.UpdateAdapterByUI();
        }

        protected override bool OnFilterValue(BaseUnit unit, List<AdpFilterValue> filterList)
        {
            // Existing filter adapters are cleared first, so the new list replaces the old filters
            // instead of adding to them.
            unit.ClearAdapterList(AdapterType.Filter);
            foreach (AdpFilterValue adp in filterList)
                unit.AddAdapter(adp);
            // The picker's other adapter settings are applied to the same plot before its data
            // reloads.
            m_ucDSInfo.UpdateAdapterByUI(unit);

            return unit.RefreshData();

        }

        protected virtual bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {
            // The dropped item must be a tree node whose Tag holds the template file path.
            TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (node == null)
                return false;

            //获取串联单元
            VerticalUnit vUnit = m_attachUnit as VerticalUnit;
            if (vUnit == null)
                return false;

            //检查是否有图版被选中
            string filePath = node.Tag.ToString();
            // A drop that hits no plot asks whether to apply to all plots, and Yes sets
            // IsRefreshAllMode before the template is applied.
            if (!m_attachUnit.Hit(e.X, e.Y))
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("当前无任何图版有焦点，是否将模板默认应用到所有？", "应用模板", MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;
                vUnit.IsRefreshAllMode = true;
            }

            //应用模板
            bool ret = ApplyTemplate(filePath);

            return ret;
        }

        protected virtual bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            // A null focus leaves the data-source picker unchanged.
            if (focuedUnit == null)
                return false;
            if (m_ucDSInfo == null)
                return false;
            return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
        }
        #endregion
    }
}
