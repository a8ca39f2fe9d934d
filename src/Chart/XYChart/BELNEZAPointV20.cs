/*
 * Shows a set of point plots held by a one-to-one assembled unit, with a tabbed side container
 * holding a data-source picker and a template list. OnInitComponent builds it all in order: the
 * plot collection first, then the default template, then the two side panels, whose events route
 * back into ApplyTemplate and the template-list refresh. Focus changes and template drops from the
 * plot collection flow back here, so the picker always follows the focused plot. Background and
 * property editing both act on the currently selected plot and end by refreshing its chart data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DotNetUtilites.MsgBox;

using TeldaRex.Class;
using TeldaRex.Chart;
using TeldaRex.Mod;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;


namespace TeldaRex.Chart.XYChart
{
    public partial class BELNEZAPointV20 : TGSBaseChart
    {
        public BELNEZAPointV20()
        {
        }

        public BELNEZAPointV20(Proxy.IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        {
        }

        /// <summary>
        /// Fails quietly when the attached unit is missing or not one-to-one, or the selected plot
        /// has no chart, and with a message when nothing is selected.
        /// </summary>
        public override bool ShowBGEditForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            BaseUnit selUnit = assUnit.GetSelected(false);
            if (selUnit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }

            if (selUnit.AttachChart == null)
                return false;

            // 克隆一个来显示；
            BaseUnit copiedUint = selUnit.Copy();

            // The dialog edits the copy, so pressing Cancel leaves the selected plot unchanged.
            Form.BaseBGEditForm bgEditForm = new Form.BaseBGEditForm(copiedUint);
            if (bgEditForm.ShowDialog() != DialogResult.OK)
            {
                bgEditForm.Dispose();
                return false;
            }

            bgEditForm.Dispose();

            //若点击确认则应用此SHAPE；
            selUnit.AttachChart.SetAllMasterShape(copiedUint.AttachChart.GetAllMasterPageShape());
            // Only the master page shapes are taken from the edited copy; refreshing then redraws
            // the original plot with them.
            selUnit.AttachChart.RefreshChartData();

            return true;
        }

        /// <summary>
        /// Hands out the whole right-docked tabbed container, so callers get both the data-source
        /// and the template tabs.
        /// </summary>
        public override DevExpress.XtraBars.Docking.DockPanel GetDSPanel()
        {
            return this.dpLeft;
        }

        /// <summary>
        /// Unlike the background editor, this dialog receives the selected plot itself rather than
        /// a copy, and each Apply in it triggers PropForm_ApplyParamEvent.
        /// </summary>
        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            BaseUnit selUnit = assUnit.GetSelected(false);
            if (selUnit == null)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }

            if (selUnit.AttachChart == null)
                return false;
            
            Form.PropertyForm.PointV10Form PropForm
                = new TeldaRex.Form.PropertyForm.PointV10Form(selUnit);

            PropForm.ApplyParamEvent += new Form.PropertyForm.BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);

            if (PropForm.ShowDialog() != DialogResult.OK)
            {
                PropForm.Dispose();
                return false;
            }

            PropForm.Dispose();
            return true;
        }

        /// <summary>
        /// Looks up the selection again at the time Apply is pressed rather than reusing the plot
        /// the dialog was opened with.
        /// </summary>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (m_attachUnit == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            BaseUnit selUnit = assUnit.GetSelected(false);
            if (selUnit == null)
                return false;

            if (selUnit.AttachChart == null)
                return false;

            selUnit.AttachChart.RefreshChartData();

            return true;
        }

        /// <summary>
        /// Subscribing to focus changes here means every plot collection created by this chart
        /// keeps the data-source picker in step with the focused plot.
        /// </summary>
        protected override BaseUnit OnCreateAttachUnit(Proxy.IChartProxy dataProxy)
        {
            OneToOneAssUnit unit = new OneToOneAssUnit(dataProxy, m_msgBox, UnitType.Point);
            
            unit.FocusUnitChangedEvent += new TeldaRex.Unit.AssembleUnit.BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
            
            return unit;
        }
        /// <summary>
        /// New plots are clones of the collection's SampleUnit; null is returned when the attached
        /// unit is not one-to-one.
        /// </summary>
        protected override BaseUnit OnCreateSubUnit(Proxy.IChartProxy dataProxy)
        {
            OneToOneAssUnit unit = m_attachUnit as OneToOneAssUnit;
            if (unit == null)
                return null;

            return unit.SampleUnit.Clone();
        }

        protected override bool OnInitComponent(Proxy.IChartProxy dataProxy, string defTemplate)
        {
            InitializeComponent();

            //创建所有图版的集合；
            m_attachUnit = OnCreateAttachUnit(dataProxy);
            //绑定模板拖拽回调接口；
            m_attachUnit.CallbackDrapDrop = OnTemplateDrop;

            // Runs while m_ucDSInfo and m_ucSelTemplate are still null, so the hooks in this class
            // that need them return early during this call.
            this.ApplyTemplate(defTemplate);

            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;

            //数据源面板
            LayerTableConfig tableConfig = new LayerTableConfig();
            // The picker's summary choices, each mapped to its description text: all values,
            // maximum, minimum and average.
            Dictionary<RepValMode, string> listData = new Dictionary<RepValMode, string>();
            listData.Add(RepValMode.AllValue, DotNetUtilites.DataTypeConverter.ToDesc(RepValMode.AllValue));
            listData.Add(RepValMode.MaxValue, DotNetUtilites.DataTypeConverter.ToDesc(RepValMode.MaxValue));
            listData.Add(RepValMode.MinValue, DotNetUtilites.DataTypeConverter.ToDesc(RepValMode.MinValue));
            listData.Add(RepValMode.AveValue, DotNetUtilites.DataTypeConverter.ToDesc(RepValMode.AveValue));
            List<LayerItem> markItems = dataProxy.GetAllMarkItems();
            // The picker starts from whichever plot is selected once the default template has been
            // applied.
            m_ucDSInfo = new ModSelDSXY_Ipas(markItems, listData, 1, 1, m_attachUnit.GetSelected(false), dataProxy);
            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucDSInfo);
            m_ucDSInfo.Dock = DockStyle.Fill;
            m_ucDSInfo.OnDrawedChartEvent += new ModSelDSXY_Ipas.OnDrawedChart(OnRefreshChartCallBack);     

            //模板面板；
            m_ucSelTemplate = new ModSelTemplate(Constant.Environment.MODULE_PATH, Constant.Environment.EXT_POINT, "", "散点图");
            // Choosing, saving as default or listing templates in the side panel all go through
            // this chart's template methods.
            m_ucSelTemplate.ApplyTemplateEvent += new ModSelTemplate.ApplyTemplate(ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);

            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;

            return true;
        }

        /// <summary>
        /// Returns false until OnInitComponent has created the template list.
        /// </summary>
        protected override bool OnRefreshTemplateList()
        {
            if (m_ucSelTemplate == null)
                return false;

            return m_ucSelTemplate.UpdateUI();
        }

        /// <summary>
        /// Shows the active template's file name without folder or extension, then syncs the picker
        /// with the selected plot.
        /// </summary>
        protected override bool OnUpdateChartToUI()
        {
            if (m_ucDSInfo == null
                || m_ucSelTemplate == null
                || m_attachUnit == null)
                return false;

            if(string.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                // Example: "tpl\\scatter.xml" gives dotIndex 10 and slashIndex 3, so Substring(4,
                // 6) yields "scatter"; with no backslash slashIndex is -1 and the name starts at
                // 0.
                int dotIndex = m_templatePath.LastIndexOf('.');
                int slashIndex = m_templatePath.LastIndexOf('\\');
                // A file name without a dot clears the name and returns before the picker is refreshed.
                if (dotIndex < 0 || dotIndex < slashIndex)    //非模板情况；
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }
                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(slashIndex + 1, dotIndex - slashIndex - 1));
            }
            
            if (m_ucDSInfo != null)
                return m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false));
            else
                return true;
        }

        /// <summary>
        /// Copies the picker's current choices into the data adapter; false before initialisation.
        /// </summary>
        protected override bool OnPreperAdapterByUI()
        {
            if (m_ucDSInfo == null)
                return false;

            return m_ucDSInfo.UpdateAdapterByUI();
        }

        /// <summary>
        /// Accepts only tree-list nodes from the template panel, whose Tag holds the template file
        /// name.
        /// </summary>
        protected virtual bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode dropNode
                = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode")
                    as DevExpress.XtraTreeList.Nodes.TreeListNode;

            if (dropNode == null)
                return false;

            OneToOneAssUnit assUnit = m_attachUnit as OneToOneAssUnit;
            if (assUnit == null)
                return false;

            string tempFileName = dropNode.Tag.ToString();
            // Dropping outside every plot asks whether to apply the template to all plots; No
            // abandons the drop.
            if (!m_attachUnit.Hit(e.X, e.Y))
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("当前无任何图版有焦点，是否将模板默认应用到所有？", "应用模板", MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;

                assUnit.IsRefreshAllMode = true;
            }

            bool ret = ApplyTemplate(tempFileName);

            // Reset after applying, so later template applications again target only the focused
            // plot.
            assUnit.IsRefreshAllMode = false;

            return ret;
        }

        /// <summary>
        /// Returns false for a null plot or before the picker exists; otherwise the picker shows
        /// the newly focused plot's data settings.
        /// </summary>
        protected virtual bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            if (focuedUnit == null)
                return false;

            if (m_ucDSInfo == null)
                return false;

            return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
        }
    }
}
