/*
 * Hosts a pump-off chart built from a one-to-one assembled unit in the main panel, with a
 * data-source selector and a template selector on tabbed dock panels beside it. OnInitComponent
 * builds everything in order: the designer controls, then the assembled unit, then the default
 * template, then the two side controls that are wired back to this class through events.
 * Background editing, property editing and filter changes all act on the sub-chart the assembled
 * unit reports as selected. Focus changes and template changes feed back into the side controls so
 * they keep following the focused chart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TeldaRex.Unit;
using TeldaRex.Proxy;
using DotNetUtilites.MsgBox;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using BELNEZAChart.Axis;
using BELNEZAChart.Diagram;
using TeldaRex.Form;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Mod;
using TeldaRex.Class;

namespace TeldaRex.Chart.XYChart
{
    /// <summary>
    /// 泵漏分析图版
    /// </summary>
    public partial class BELNEZAPumpOff : TGSBaseChart
    {
        /// <summary>
        /// 数据源控件
        /// </summary>
        private ModSelDSByTableType m_ucDSInfo = null;

        /// <summary>
        /// 模板控件
        /// </summary>
        protected ModSelTemplate m_ucSelTemplate = null;

        /// <summary>
        /// Adds no setup of its own; the panels and units are created in OnInitComponent.
        /// </summary>
        public BELNEZAPumpOff()
        {
        }

        /// <summary>
        /// Hands the proxy, message box and default template to the base class; this class adds no
        /// state here.
        /// </summary>
        public BELNEZAPumpOff(IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate)
            : base(dataProxy, msgBox, defTemplate)
        {
        }

        #region IWellLoggingChart 成员

        /// <summary>
        /// 显示图版的背景编辑界面
        /// </summary>
        /// <returns></returns>
        public override bool ShowBGEditForm()
        {
            // Editing needs a one-to-one assembled unit; any other attached unit, or none, returns
            // false without a message.
            if (m_attachUnit == null)
            {
                return false;
            }

            OneToOneAssUnit subUnit = m_attachUnit as OneToOneAssUnit;
            if (subUnit == null)
            {
                return false;
            }

            // Only a missing selection is reported to the user; the other failed checks below
            // return false silently.
            BaseUnit unit = subUnit.GetSelected(false);

            if (unit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }

            if (unit.AttachChart == null)
                return false;

            // The dialog edits a copy, so cancelling leaves the live chart untouched.
            BaseUnit cloneUnit = unit.Copy();

            BaseBGEditForm editForm = new BaseBGEditForm(cloneUnit);
            DialogResult editResult = editForm.ShowDialog();
            editForm.Dispose();
            if (editResult == DialogResult.OK)
            {
                // Only the master-page shapes are carried back from the edited copy, and the live
                // chart is then redrawn; the copy and its other changes are dropped.
                unit.AttachChart.SetAllMasterShape(cloneUnit.AttachChart.GetAllMasterPageShape());
                unit.AttachChart.RefreshChartData();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 属性设置按钮响应函数
        /// </summary>
        /// <returns></returns>
        public override bool ShowPropertyForm()
        {
            if (m_attachUnit == null)
            {
                return false;
            }
            OneToOneAssUnit subUnit = m_attachUnit as OneToOneAssUnit;
            if (subUnit == null)
                return false;

            BaseUnit unit = subUnit.GetSelected(false);
            if (unit == null)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }
            if (unit.AttachChart == null)
                return false;

            // The axis layout comes from this panel's own chart diagram; a diagram that is not a
            // DiagramXY ends the call.
            DiagramXY dig = this.AttachChart.GetDiagram() as DiagramXY;
            if (dig == null)
                return false;

            List<BaseAxis> axesX = dig.GetAllSubAxisX();
            List<BaseAxis> axesY = dig.GetAllSubAxisY();
            List<string> axesXString = null;
            List<string> axesYString = null;
            List<bool> autoDisplay = new List<bool>();
            List<bool> yAxisIsVal = new List<bool>();
            List<bool> yAxisAutoDisplay = new List<bool>();

            // Labels cover the main axis plus each sub-axis: no sub-axes gives one label, one
            // gives bottom and top labels, and two give "X主轴", "X子轴1", "X子轴2".
            if (axesX.Count == 0)
                axesXString = new List<string>() { "X轴" };
            else if (axesX.Count == 1)
                axesXString = new List<string>() { "X轴(下侧)", "X轴(上侧)" };
            else if (axesX.Count > 1)
            {
                axesXString = new List<string> { "X主轴" };
                for (int i = 1; i <= axesX.Count; i++)
                    axesXString.Add("X子轴" + i);
            }

            if (axesY.Count == 0)
                axesYString = new List<string>() { "Y轴" };
            else if (axesY.Count == 1)
                axesYString = new List<string>() { "Y轴(左侧)", "Y轴(右侧)" };
            else if (axesY.Count > 1)
            {
                axesYString = new List<string> { "Y主轴" };
                for (int i = 1; i <= axesY.Count; i++)
                    axesYString.Add("Y子轴" + i);
            }
            // Each flag list starts with one entry for the main axis, then adds one entry per axis
            // in its loop; for example, two X sub-axes give autoDisplay three false entries.
            autoDisplay.Add(false);
            foreach (BaseAxis a in axesX)
                autoDisplay.Add(false);

            // The Y axes are value axes and show no auto-range box, one entry per
            // position.
            yAxisIsVal.Add(true);
            foreach (BaseAxis a in axesY)
                yAxisIsVal.Add(true);

            yAxisAutoDisplay.Add(false);
            foreach (BaseAxis a in axesY)
                yAxisAutoDisplay.Add(false);
            XYChartFormEx propForm = new XYChartFormEx(unit, axesXString, axesYString, autoDisplay, yAxisIsVal, autoDisplay, yAxisAutoDisplay);
            // When the user applies settings in the dialog, PropForm_ApplyParamEvent redraws the
            // selected chart, so OK needs no further work here.
            propForm.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);

            DialogResult propResult = propForm.ShowDialog();
            propForm.ApplyParamEvent -= new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            propForm.Dispose();
            if (propResult == DialogResult.OK)
            {

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取数据源呈现面板
        /// </summary>
        /// <returns></returns>
        public override DevExpress.XtraBars.Docking.DockPanel GetDSPanel()
        {
            // Returns the container that holds both the data-source and the template tabs, so the
            // caller docks both together.
            return this.dpLeft;
        }

        #endregion

        /// <summary>
        /// Runs the same selection checks again at the moment the property form calls back, then
        /// redraws the selected sub-chart.
        /// </summary>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (m_attachUnit == null)
            {
                return false;
            }
            OneToOneAssUnit subUnit = m_attachUnit as OneToOneAssUnit;
            if (subUnit == null)
                return false;
            BaseUnit unit = subUnit.GetSelected(false);
            if (unit == null)
            {
                return false;
            }
            if (unit.AttachChart == null)
                return false;

            unit.AttachChart.RefreshChartData();
            return true;
        }

        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            // Focus changes are wired at creation so the data-source panel can follow whichever
            // sub-chart gains focus.
            OneToOneAssUnit newUnit = new OneToOneAssUnit(dataProxy, m_msgBox, UnitType.PumpOff);
            newUnit.FocusUnitChangedEvent += new BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
            return newUnit;
        }

        protected override BaseUnit OnCreateSubUnit(IChartProxy dataProxy)
        {
            // Each new sub-chart is a clone of the assembled unit's sample unit; null means no
            // sub-chart can be made.
            OneToOneAssUnit subUnit = m_attachUnit as OneToOneAssUnit;
            if (subUnit == null)//创建子图版失败，由于数据不足，创建失败！
                return null;

            return subUnit.SampleUnit.Clone();
        }

        protected override bool OnInitComponent(IChartProxy dataProxy, string defTemplate)
        {
            // The order matters: the designer panels must exist before the unit is added, and the
            // unit must exist before the template is applied and before the data-source control
            // reads its selection.
            InitializeComponent();

            m_attachUnit = OnCreateAttachUnit(dataProxy);
            // The drop callback is set before the default template is applied and before the unit
            // is shown.
            m_attachUnit.CallbackDrapDrop = OnTemplateDrop;

            ApplyTemplate(defTemplate);
            panelUnit.Controls.Clear();
            panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;

            //数据源控件
            LayerTableConfig configInfo = new LayerTableConfig();
            //配置自定义表名信息
            Dictionary<string, string> customTable = dataProxy.getAllCustomTableByParentName("BELNEZA_T_D_EventLog");
            //设置请求解析参数的事件
            configInfo.GetTableChildrenEvent += new LayerTableConfig.GetTableChildren(m_dataProxy.GetAllCustomTableByParentName);
            // The data-source control takes the table layout from LAYER_TABLE_PATH, the custom
            // tables under the event-log parent, and the sub-chart selected at this moment; later
            // focus changes update it through OnFocusUnitChangedEvent.
            m_ucDSInfo = new ModSelDSByTableType(configInfo.LoadTables(Constant.Environment.LAYER_TABLE_PATH), customTable, m_attachUnit.GetSelected(false), dataProxy);

            panelDS.Controls.Clear();
            panelDS.Controls.Add(m_ucDSInfo);
            m_ucDSInfo.Dock = DockStyle.Fill;
            // After the data-source control draws a chart, OnRefreshChartCallBack is called.
            m_ucDSInfo.OnDrawedChartEvent += new ModSelDSByTableType.OnDrawedChart(OnRefreshChartCallBack);

            //模板控件

            m_ucSelTemplate = new ModSelTemplate(Constant.Environment.MODULE_PATH, Constant.Environment.EXT_PUMP_OFF, "", "PumpOff");
            // Choosing a template runs ApplyTemplate, a new default goes to NewDefTemplate, and
            // list changes refresh the template lists of all charts.
            m_ucSelTemplate.ApplyTemplateEvent += new ModSelTemplate.ApplyTemplate(ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);
            panelTemplate.Controls.Clear();
            panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;
            return true;
        }

        protected override bool OnRefreshTemplateList()
        {
            // Returns false if called before OnInitComponent has created the template control.
            if (m_ucSelTemplate == null)
            {
                return false;
            }
            else
            {
                return m_ucSelTemplate.UpdateUI();
            }
        }

        protected override bool OnUpdateChartToUI()
        {
            if (m_ucSelTemplate == null || m_attachUnit == null)
                return false;

            //更新模板标题
            if (string.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                // The title is the file name without its extension. For "C:\tpl\pump.xml", index2
                // is 6 and index1 is 11, so Substring(7, 4) gives "pump". When there is no
                // backslash, index2 is -1 and the name starts at 0.
                int index1 = m_templatePath.LastIndexOf('.');
                int index2 = m_templatePath.LastIndexOf('\\');

                // A file name with no dot clears the title and returns false without refreshing the
                // data source.
                if (index1 < 0 || index1 < index2)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }
                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(index2 + 1, index1 - index2 - 1));
            }

            //更新数据源
            if (m_ucDSInfo != null)
                return m_ucDSInfo.RefreshUIByAttachUnit(m_attachUnit.GetSelected(false));

            return true;
        }

        /// <summary>
        /// No adapters are built from the UI, so this always reports success.
        /// </summary>
        protected override bool OnPreperAdapterByUI()
        {
            return true;
        }

        protected override bool OnFilterValue(BaseUnit unit, List<AdpFilterValue> filterList)
        {
            // Replaces every filter adapter with the given list, so an empty list removes all
            // filtering before the data is reloaded.
            unit.ClearAdapterList(AdapterType.Filter);
            foreach (AdpFilterValue filter in filterList)
                unit.AddAdapter(filter);

            return unit.RefreshData();
        }

        /// <summary>
        /// 资源树拖放的接口
        /// </summary>
        /// <param name="unit">资源树中被抓取的节点，准备被应用的图版</param>
        /// <param name="e">该节点的拖放事件的参数</param>
        /// <returns>实现结果</returns>
        protected virtual bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {
            // Only tree-list nodes are accepted, and the node's Tag text is used as the template
            // path.
            TreeListNode node = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (node == null)
                return false;

            OneToOneAssUnit subUnit = m_attachUnit as OneToOneAssUnit;
            if (subUnit == null)
                return false;

            string path = node.Tag.ToString();
            // A drop that lands on no sub-chart asks whether to apply the template to all of them.
            // On yes, refresh-all mode stays on only while ApplyTemplate runs and is reset
            // afterwards, so later applies affect only the focused chart.
            if (!m_attachUnit.Hit(e.X, e.Y))
            {
                if (XtraMessageBox.Show("当前无任何图版有焦点，是否将模板默认应用到所有？", "应用模板", MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;

                subUnit.IsRefreshAllMode = true;
            }
            bool bRet = ApplyTemplate(path);
            subUnit.IsRefreshAllMode = false;
            return bRet;
        }

        /// <summary>
        /// Keeps the data-source panel on the newly focused sub-chart; returns false before that
        /// control exists.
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
