/*
 * Hosts a composite chart made of several sub-units, with a tabbed side area for picking data
 * sources and templates. OnInitComponent builds the layout, creates the assembled unit through
 * OnCreateAttachUnit and applies the default template. It then creates one data-source panel per
 * sub-unit kind, all sharing one LayerTableConfig and wired to the same redraw and layer-edit
 * callbacks. When the focused sub-unit changes, OnFocusUnitChangedEvent swaps the matching panel
 * into panelDS and fills it from that unit, with m_curUnitType recording which panel is shown. The
 * public actions all work on the sub-unit currently selected in the assembled unit and return
 * false when there is no suitable one.
 */
using DotNetUtilites.MsgBox;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Xml;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;


using BELNEZAChart.Diagram;
using BELNEZAChart.Axis;

using TeldaRex.Proxy;
using TeldaRex.Unit;

using TeldaRex.Class;
using TeldaRex.Mod;

using TeldaRex.Form;
using TeldaRex.Form.PropertyForm;

using TeldaRex.Unit.AssembleUnit;

using TeldaRex.Unit.XYUnit;
using TeldaRex.Unit.RadarUnit;
using TeldaRex.Unit.TrigUnit;

using TeldaRex.Method.Interface;
using TeldaRex.Constant;

using TeldaRex.Chart.XYChart;
using TeldaRex.Chart.RadarChart;
        
namespace TeldaRex.Chart.AssembelChart
{
    /// <summary>
    /// Nearly every action here casts m_attachUnit to BaseAssUnit and returns false when the cast
    /// fails, so the assembled unit must stay that type for the chart to do anything.
    /// </summary>
    public class BELNEZAMultiChartV10 : TGSBaseChart
    {        
        /// <summary>
        /// Owns dpLeft, which InitializeComponent docks to the right edge as a tabbed container
        /// holding the data-source tab and the template tab.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DockPanel dpLeft;
        private DockPanel dkpDataSource;
        private ControlContainer dockPanel1_Container;

        /// <summary>
        /// One data-source panel per sub-unit kind, each built once in OnInitComponent and then
        /// reused. At most one of them sits in panelDS at a time. m_ucDSTrend and m_ucDSStack share
        /// the ModSelDSTrend type but are separate instances built by different initialisers.
        /// </summary>
        private TeldaRex.Mod.ModSelDSXY m_ucDSXY = null;
        private TeldaRex.Mod.ModSelDSRadar m_ucDSRadar = null;
        private TeldaRex.Mod.ModSelDSBarStep m_ucDSBarStep = null;
        private TeldaRex.Mod.ModSelDSLayer m_ucDSPixar = null;
        private TeldaRex.Mod.ModSelDSTrend m_ucDSTrend = null;
        private TeldaRex.Mod.ModSelDSTrend m_ucDSStack = null;
        /// <summary>
        /// Kind of the panel now shown in panelDS. It starts at BaseUnit, so the first focus change
        /// to any of the six listed kinds always swaps a panel in.
        /// </summary>
        private TeldaRex.Unit.UnitType m_curUnitType = TeldaRex.Unit.UnitType.BaseUnit;

        private DockPanel dkpTemplate;
        private ControlContainer dockPanel3_Container;

        /// <summary>
        /// Template picker. It stays null until OnInitComponent runs, which is why
        /// OnRefreshTemplateList and OnUpdateChartToUI check it first.
        /// </summary>
        protected TeldaRex.Mod.ModSelTemplate m_ucSelTemplate = null;

        /// <summary>
        /// Raised with the newly focused sub-unit's kind before the data-source panel is swapped;
        /// the handler's return value is ignored.
        /// </summary>
        public event FocusUnitChanged FocusUnitChangedEvent;
        public delegate bool FocusUnitChanged(UnitType curChartType);

        /// <summary>
        /// panelDS holds the current data-source panel, panelTemplate holds the template picker and
        /// panelUnit holds the assembled unit itself.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelDS;
        private DevExpress.XtraEditors.PanelControl panelTemplate;
        private DevExpress.XtraEditors.PanelControl panelUnit;

        public BELNEZAMultiChartV10()
        {
        }
        public BELNEZAMultiChartV10(IChartProxy dataProxy , BELNEZAMsgBox msgBox, string defTemplate) : base(dataProxy , msgBox, defTemplate)
        {
            
        }

        /*******************************************************
         * [外部公共接口][注意]
         * [1] 下面为 *BELNEZAMultiChartV10* 类，针对组合图，所特有的公共接口。
         *     
         *******************************************************/
         public bool AddSubUnit(UnitType unitType)
        {
            // Creates a sub-unit of the requested kind through UnitManager, gives it an empty
            // template against the data proxy and inserts it after the focused sub-unit.
            if (m_attachUnit == null)
                return false;
            
            BaseAssUnit bau = m_attachUnit as BaseAssUnit;
            if (bau == null)
                return false;

            BaseUnit unit = TeldaRex.Unit.UnitManager.CreateUnit(m_dataProxy, unitType, m_msgBox);
            if (unit == null)
                return false;
            unit.ApplyEmptyTemplate(m_dataProxy);
            bool ret = bau.InsertAfterFocused(unit);
            // Only when the new unit is the sole entry is it focused explicitly, so the first
            // sub-unit added becomes focused and later additions leave focus where it was.
            if(bau.UnitList.Count() == 1) unit.FocusUnit();
            // The result reports whether the insertion succeeded, not whether focusing happened.
            return ret;
        }

        public bool ShowColorBarForm()
        {
            if (m_attachUnit == null)
                return false;

            BaseAssUnit bau = m_attachUnit as BaseAssUnit;
            if (bau == null)
                return false;

            // Only a selected PointUnit has a colour bar. Any other kind, or no selection, shows a
            // prompt and returns false.
            PointUnit xyUnit = bau.GetSelected(false) as PointUnit;
            if (xyUnit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }

            // The dialog works on the live unit rather than a copy. The result is true only when
            // the user confirms with OK and the unit's RefreshData then succeeds.
            SetColorBarForm cbForm = new SetColorBarForm(xyUnit, m_dataProxy);
            DialogResult cbResult = cbForm.ShowDialog();
            cbForm.Dispose();
            if (cbResult != DialogResult.OK)
                return false;

            return xyUnit.RefreshData();
        }


        /// <summary>
        /// Rotation exists only on stack, depth and step-bar sub-units, which are tried in that
        /// order with the first matching cast handling the call. A null selection fails every cast,
        /// so it falls through to false, as does any other kind.
        /// </summary>
        public bool Rotated()
        {
            if (m_attachUnit == null)
                return false;

            BaseAssUnit bau = m_attachUnit as BaseAssUnit;
            if (bau == null)
                return false;

            BaseUnit unit = bau.GetSelected(false);

            StackUnit sbUnit = unit as StackUnit;
            if (sbUnit != null)
                return sbUnit.Rotated();
            
            DepthUnit dUint = unit as DepthUnit;
            if (dUint != null)
                return dUint.Rotated();

            BarStepUnit bsUit = unit as BarStepUnit;
            if (bsUit != null)
                return bsUit.Rotated();
              
            return false;
        }

        /// <summary>
        /// Toggles the display mode of the selected sub-unit. Point and triangle/pixel units have
        /// no such mode and yield false.
        /// </summary>
        public bool FullMode()
        {
            if (m_attachUnit == null)
                return false;

            BaseAssUnit bau = m_attachUnit as BaseAssUnit;
            if (bau == null)
                return false;

            BaseUnit unit = bau.GetSelected(false);

            StackUnit sbUnit = unit as StackUnit;
            if (sbUnit != null)
            {
                // The flag is flipped before the panel writes its settings into the unit and
                // before RefreshData, so the redraw uses the new mode together with the panel's
                // current adapters.
                sbUnit.IsFullMode = ! sbUnit.IsFullMode;
                m_ucDSStack.UpdateAdapterByUI();
                return sbUnit.RefreshData();
            }

            // Radar units toggle percent mode instead of full mode but follow the same toggle,
            // write and redraw order.
            RadarUnit radarUnit = unit as RadarUnit;
            if (radarUnit != null)
            {
                radarUnit.IsPercentMode = ! radarUnit.IsPercentMode;
                m_ucDSRadar.UpdateAdapterByUI();
                return radarUnit.RefreshData(); 
            }
            BarStepUnit barUnit = unit as BarStepUnit;
            if (barUnit != null)
            {
                barUnit.IsFullMode = ! barUnit.IsFullMode;
                m_ucDSBarStep.UpdateAdapterByUI();
                return barUnit.RefreshData(); 
            }
            TrendUnit tendUnit = unit as TrendUnit;
            if (tendUnit != null)
            {
                tendUnit.IsFullMode = !tendUnit.IsFullMode;
                m_ucDSTrend.UpdateAdapterByUI();
                return tendUnit.RefreshData();
            }  
            
            return false;
        }
        /// <summary>
        /// Custom sorting applies only to stack units; any other selection shows a prompt and
        /// returns false.
        /// </summary>
        public bool CustomSort()
        {
            if (m_attachUnit == null)
                return false;

            BaseAssUnit bau = m_attachUnit as BaseAssUnit;
            if (bau == null)
                return false;
            StackUnit unit = bau.GetSelected(false) as StackUnit;
            if (unit == null)
            {
                m_msgBox.ShowMsg("请先选择某个图版!");
                return false;
            }
            return unit.CustomSort();
        }

        //打开背景编辑窗口
        public override bool ShowBGEditForm()
        {
            // The dialog edits a copy, so cancelling leaves the live unit unchanged; on OK the
            // copy's state is carried back into the live unit.
            if (m_attachUnit == null)
                return false;

            BaseAssUnit bau = m_attachUnit as BaseAssUnit;
            if (bau == null)
                return false;

            BaseUnit unit = bau.GetSelected(false);
            if (unit == null)
            {
                m_msgBox.ShowMsg("在编辑背景前，请选中任意需要修改的图版!");
                return false;
            }
            
            // A triangle/pixel unit keeps its background in its pixel sub-unit. Both the pixel and
            // CnRatio sub-units must exist or nothing is edited.
            if (unit is TrigAndPixarUnit)
            {
                TrigAndPixarUnit tPixUnit = unit as TrigAndPixarUnit;
                PixarUnit pixarUnit = tPixUnit.GetPixarUnit();
                CnRatioUnit cnRatioUnit = tPixUnit.GetCnRatioUnit();
                
                if (pixarUnit == null || cnRatioUnit == null)
                    return false;

                PixarUnit unitCopy = pixarUnit.Copy() as PixarUnit;
                TPChartBGEditForm bgForm = new TPChartBGEditForm(unitCopy);
                if (bgForm.ShowDialog() != DialogResult.OK)
                {
                    bgForm.Dispose();
                    return false;
                }

                bgForm.Dispose();
 
                XmlDocument xDoc = new XmlDocument();
                // The edited copy is serialised to an XML node and applied to the live pixel unit
                // as a template, which transfers every setting the template holds rather than
                // copying fields one by one.
                XmlNode node = unitCopy.SaveTemplate(xDoc);
                pixarUnit.ApplyTemplate(node, m_dataProxy);
                // The CnRatio type follows the pixel parameters: Reserval maps to Reserval and anything
                // else to Flair. The CnRatio background is then redrawn to match before the whole
                // unit refreshes.
                cnRatioUnit.CnRatioParamType = (pixarUnit.PixarParamsType == PixarType.Reserval) ? CnRatioType.Reserval : CnRatioType.Flair;
                cnRatioUnit.RefreshBGByCnRatioType(false);
                unit.RefreshData();
                return true;
            }
            else
            {
                if (unit.AttachChart == null)
                    return false;
                // Any other kind is cloned and edited. On OK, the master-page shapes from the
                // clone's chart replace those of the live chart, which is then redrawn.
                BaseUnit unitCopy = unit.Clone();
                BaseBGEditForm bgForm = new BaseBGEditForm(unitCopy);
                if (bgForm.ShowDialog() != DialogResult.OK)
                {
                    bgForm.Dispose();
                    return false;
                }

                bgForm.Dispose();
                unit.AttachChart.SetAllMasterShape(unitCopy.AttachChart.GetAllMasterPageShape());
                unit.AttachChart.RefreshChartData();
                return true;
            }
        }

        //打开属性设置窗口
        public override bool ShowPropertyForm()
        {
            // Opens the property dialog that matches the selected sub-unit's kind. A kind without
            // a case returns true without showing anything.
            if (m_attachUnit == null)
                return false;

            BaseAssUnit bau = m_attachUnit as BaseAssUnit;
            if (bau == null)
                return false;

            BaseUnit unit = bau.GetSelected(false);
            if (unit == null)
            {
                m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
                return false;
            }
            
            if (unit.AttachChart == null)
                return false;

            switch (unit.UnitType)
            {
                case UnitType.Point:
                    return ShowXYPropertyForm(unit);
 
                case UnitType.StepBar:
                    return ShowBarStepPropertyForm(unit);
                
                case UnitType.Radar:
                    return ShowRadarPropertyForm(unit);
                
                case UnitType.TrigAndPixar:
                    // Triangle/pixel and stack units are cast to their concrete types because
                    // their dialogs need members that BaseUnit lacks.
                    return ShowPixarPropertyForm(unit as TrigAndPixarUnit);

                case UnitType.TrendLine:
                    return ShowTrendPropertyForm(unit);

                case UnitType.StackBar:
                    return ShowStepBarPropertyForm(unit as StackUnit);
            }
            return true;
        }

        /// <summary>
        /// Returns the tabbed container holding both the data-source and template tabs, not the
        /// data-source tab alone.
        /// </summary>
        public override DevExpress.XtraBars.Docking.DockPanel GetDSPanel()
        {
            return dpLeft;
        }

        /// <summary>
        /// Attached to every property dialog's ApplyParamEvent. It redraws the selected sub-unit's
        /// chart so that parameters applied from the dialog are drawn, and returns false when no
        /// sub-unit with a chart is selected.
        /// </summary>
        protected virtual bool PropForm_ApplyParamEvent()
        {
            if (m_attachUnit == null)
                return false;
            BaseAssUnit bau = m_attachUnit as BaseAssUnit;
            if (bau == null)
                return false;
            BaseUnit unit = bau.GetSelected(false);
            if (unit == null)
                return false;            
            if (unit.AttachChart == null)
                return false;
            unit.AttachChart.RefreshChartData();
            return true;
        }

        /*******************************************************
         * [继承类接口][注意]
         * [1] 下面的函数是所有继承至*TGSBaseChart*类的继承类的必须实现的接口
         *      例如：在需要继承自TGSBaseChart时，必须实现OnCreateAttachUnit和OnInitComponent
         *******************************************************/
        protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            // Builds the assembled unit as an AssembleChart that does not fill its dock, with a
            // fixed HVRatio. Its focus changes are routed to OnFocusUnitChangedEvent, which drives
            // the data-source panel swapping.
            TeldaRex.Unit.AssembleUnit.BaseAssUnit assemble = new TeldaRex.Unit.AssembleUnit.BaseAssUnit(dataProxy, m_msgBox, BELNEZAChart.ChartType.AssembleChart);
            assemble.IsDockFull = false;
            assemble.HVRatio = 1.77f;
            assemble.FocusUnitChangedEvent += OnFocusUnitChangedEvent;
            return assemble;
        }
        protected override bool OnInitComponent(IChartProxy dataProxy, string defTemplate)
        {
            // Must run first, because panelUnit and panelTemplate, which are used below, are
            // created inside it.
            InitializeComponent();

            m_attachUnit = OnCreateAttachUnit(dataProxy);
            // The template is applied to the assembled unit before the unit is placed into
            // panelUnit and docked to fill it.
            m_attachUnit.CallbackDrapDrop = OnTemplateDrop;
            ApplyTemplate(defTemplate);

            this.panelUnit.Controls.Clear();
            this.panelUnit.Controls.Add(m_attachUnit);
            m_attachUnit.Dock = DockStyle.Fill;

            // A single LayerTableConfig is shared by all six panels; its child-table lookup is
            // answered by the data proxy.
            LayerTableConfig layerConfig = new LayerTableConfig();
            layerConfig.GetTableChildrenEvent += m_dataProxy.GetAllCustomTableByParentName;
            // Each panel initialiser is seeded with a new unit of its own kind. None of these
            // panels is put into panelDS here; the first focus change does that.
            m_ucDSXY = BELNEZAPointV10.InitDSPlane(layerConfig, new PointUnit(dataProxy, m_msgBox), dataProxy);
            // Every panel reports finished drawing to OnRefreshChartCallBack and reports layer
            // edits to OnLayerValueChangedEvent, so all kinds share one redraw path and one edit
            // path.
            m_ucDSXY.OnDrawedChartEvent += OnRefreshChartCallBack;
            m_ucDSXY.OnLayerValueChangedEvent += OnLayerValueChangedEvent;

            m_ucDSRadar = BELNEZARadarV10.InitDSPlane(layerConfig, new RadarUnit(dataProxy, m_msgBox, BELNEZAChart.ChartType.RadarChart), dataProxy);
            m_ucDSRadar.OnDrawedChartEvent += OnRefreshChartCallBack;
            m_ucDSRadar.OnLayerValueChangedEvent += OnLayerValueChangedEvent;

            m_ucDSBarStep = BELNEZABarStepV10.InitDSPlane(layerConfig, new BarStepUnit(dataProxy, m_msgBox), dataProxy);
            m_ucDSBarStep.OnDrawedChartEvent += OnRefreshChartCallBack;
            m_ucDSBarStep.OnLayerValueChangedEvent += OnLayerValueChangedEvent;

            m_ucDSPixar = BELNEZATrigAndPixar.InitDSPlaneSingle(layerConfig, new TrigAndPixarUnit(dataProxy, m_msgBox), dataProxy);
            m_ucDSPixar.OnDrawedChartEvent += OnRefreshChartCallBack;
            m_ucDSPixar.OnLayerValueChangedEvent += OnLayerValueChangedEvent;
            
            m_ucDSTrend = BELNEZATrendV10.InitTrendDSPlane(layerConfig, new TrendUnit(dataProxy, m_msgBox), dataProxy);
            m_ucDSTrend.OnDrawedChartEvent += OnRefreshChartCallBack;
            m_ucDSTrend.OnLayerValueChangedEvent += OnLayerValueChangedEvent;

            m_ucDSStack = BELNEZAStackV10.InitStackDSPlane(layerConfig, new StackUnit(dataProxy, m_msgBox), dataProxy);
            m_ucDSStack.OnDrawedChartEvent += OnRefreshChartCallBack;
            m_ucDSStack.OnLayerValueChangedEvent += OnLayerValueChangedEvent;

            // The picker lists templates under MODULE_PATH that have the EXT_ASS_CHART extension.
            // Its apply, new-default and list-update events call the base class's template
            // methods.
            m_ucSelTemplate = new ModSelTemplate(TeldaRex.Constant.Environment.MODULE_PATH, TeldaRex.Constant.Environment.EXT_ASS_CHART , "" , "组合图");
            m_ucSelTemplate.ApplyTemplateEvent += new ModSelTemplate.ApplyTemplate(ApplyTemplate);
            m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(NewDefTemplate);
            m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);
            this.panelTemplate.Controls.Clear();
            this.panelTemplate.Controls.Add(m_ucSelTemplate);
            m_ucSelTemplate.Dock = DockStyle.Fill;
            return true;
        }

        /// <summary>
        /// Forwards a layer's new top, bottom, name and colour to the assembled unit, which locates
        /// the data source by id.
        /// </summary>
        bool OnLayerValueChangedEvent(Guid id , double top, double bottom, string name, System.Drawing.Color color)
        {
            TeldaRex.Unit.AssembleUnit.BaseAssUnit bau = m_attachUnit as TeldaRex.Unit.AssembleUnit.BaseAssUnit;
            return bau.EditDSValue(id, top, bottom, name, color);
        }

        protected override bool OnRefreshTemplateList()
        {
            if (m_ucSelTemplate == null)
                return false;
            return m_ucSelTemplate.UpdateUI();
        }

        /// <summary>
        /// Shows the active template name in the picker and then refreshes the data-source panel
        /// from the selected sub-unit.
        /// </summary>
        protected override bool OnUpdateChartToUI()
        {
            if (m_ucSelTemplate == null || m_attachUnit == null)
                return false;

            if (string.IsNullOrEmpty(m_templatePath))
                m_ucSelTemplate.UpdateActiveTemplateName("");
            else
            {
                // The name is the text between the last backslash and the last dot. For
                // "C:\T\rock.tpl", lineIdx is 4 and dotIdx is 9, so Substring(5, 4) gives "rock".
                // Without a backslash, lineIdx is -1 and the name starts at index 0. A path with
                // no dot clears the name and returns false without refreshing the panel.
                int dotIdx = m_templatePath.LastIndexOf('.');
                int lineIdx = m_templatePath.LastIndexOf('\\');
                if (dotIdx < 0 || dotIdx < lineIdx)
                {
                    m_ucSelTemplate.UpdateActiveTemplateName("");
                    return false;
                }
                m_ucSelTemplate.UpdateActiveTemplateName(m_templatePath.Substring(lineIdx + 1, dotIdx - lineIdx - 1));
            }

            BaseUnit baseUnit = m_attachUnit.GetSelected(false);
            if (baseUnit == null)
                return false;
            
            return RefreshUIByAttachUnit(baseUnit);
        }

        /// <summary>
        /// Writes the visible panel's settings into the selected sub-unit's adapters.
        /// Triangle/pixel units get false here because UpdateAdapterByUI has no case for them.
        /// </summary>
        protected override bool OnPreperAdapterByUI()
        {
             BaseUnit baseUnit = m_attachUnit.GetSelected(false);
             if (baseUnit == null)
                 return false;

             return UpdateAdapterByUI(baseUnit);
        }

        /// <summary>
        /// Replaces all Filter adapters on the unit with the given list, so an empty list simply
        /// clears the filters. The panel then writes its own adapters and the unit is redrawn.
        /// </summary>
        protected override bool OnFilterValue(BaseUnit unit, List<TeldaRex.Method.Adapter.AdpFilterValue> filterList)
        {
            unit.ClearAdapterList(AdapterType.Filter);
            foreach (var adp in filterList)
                unit.AddAdapter(adp);

            UpdateAdapterByUI(unit);

            return unit.RefreshData();
        }

        /// <summary>
        /// Accepts only a dragged DevExpress tree-list node whose Tag holds a template path, and
        /// applies that template to the whole chart through ApplyTemplate.
        /// </summary>
        protected virtual bool OnTemplateDrop(BaseUnit unit, DragEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode dragNode = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as DevExpress.XtraTreeList.Nodes.TreeListNode;
            if (dragNode == null)
                return false;
            
            BaseAssUnit bau = m_attachUnit as TeldaRex.Unit.AssembleUnit.BaseAssUnit;
            if (bau == null)
                return false;

            string templatePath = dragNode.Tag.ToString();
            return ApplyTemplate(templatePath);
        }

        /// <summary>
        /// The order matters: subscribers are notified first, then ChangeDSUIByType runs while
        /// m_curUnitType still holds the old kind so its comparison sees the change, then the kind
        /// is recorded and the panel is filled from the unit.
        /// </summary>
        protected virtual bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
        {
            if (focuedUnit == null)
                return false;

            if (FocusUnitChangedEvent != null)
                FocusUnitChangedEvent(focuedUnit.UnitType);

            ChangeDSUIByType(focuedUnit.UnitType);
            m_curUnitType = focuedUnit.UnitType;
            return RefreshUIByAttachUnit(focuedUnit);
        }

        /// <summary>
        /// Writes the matching panel's UI into the unit's adapters. There is no triangle/pixel
        /// case, so those units and unknown kinds return false.
        /// </summary>
        bool UpdateAdapterByUI(BaseUnit unit)
        {
            switch (unit.UnitType)
            {
                case UnitType.Point:
                    return m_ucDSXY.UpdateAdapterByUI();
                case UnitType.StepBar:
                    return m_ucDSBarStep.UpdateAdapterByUI();
                case UnitType.Radar:
                    return m_ucDSRadar.UpdateAdapterByUI();
                case UnitType.TrendLine:
                    return m_ucDSTrend.UpdateAdapterByUI();
                case UnitType.StackBar:
                    return m_ucDSStack.UpdateAdapterByUI();
            }
            return false;
        }
        /// <summary>
        /// Fills the matching panel's controls from the unit's current state; all six kinds are
        /// covered.
        /// </summary>
        bool RefreshUIByAttachUnit(BaseUnit unit)
        {
            switch (unit.UnitType)
            {
                case UnitType.Point:
                    return m_ucDSXY.RefreshUIByAttachUnit(unit);
                case UnitType.StepBar:
                    return m_ucDSBarStep.RefreshUIByAttachUnit(unit);
                case UnitType.Radar:
                    return m_ucDSRadar.RefreshUIByAttachUnit(unit);
                case UnitType.TrigAndPixar:
                    return m_ucDSPixar.RefreshUIByAttachUnit(unit);
                case UnitType.TrendLine:
                    return m_ucDSTrend.RefreshUIByAttachUnit(unit);
                case UnitType.StackBar:
                    return m_ucDSStack.RefreshUIByAttachUnit(unit);
            }
            return false;
        }
                
        /// <summary>
        /// When the requested kind is already shown it returns true at once. Otherwise it empties
        /// panelDS and docks the matching panel, and an unlisted kind leaves panelDS empty. That
        /// path returns false, which the only caller ignores.
        /// </summary>
        bool ChangeDSUIByType(UnitType type)
        {
            if (m_curUnitType == type)
                return true;

            this.panelDS.Controls.Clear();
            switch (type)
            {
                case UnitType.Point:
                    this.panelDS.Controls.Add(m_ucDSXY);
                    m_ucDSXY.Dock = DockStyle.Fill;
                    break;
                case UnitType.StepBar:
                    this.panelDS.Controls.Add(m_ucDSBarStep);
                    m_ucDSBarStep.Dock = DockStyle.Fill;
                    break;
                case UnitType.Radar:
                    this.panelDS.Controls.Add(m_ucDSRadar);
                    m_ucDSRadar.Dock = DockStyle.Fill;
                    break;
                case UnitType.TrigAndPixar:
                    this.panelDS.Controls.Add(m_ucDSPixar);
                    m_ucDSPixar.Dock = DockStyle.Fill;
                    break;
                case UnitType.TrendLine:
                    this.panelDS.Controls.Add(m_ucDSTrend);
                    m_ucDSTrend.Dock = DockStyle.Fill;
                    break;
                case UnitType.StackBar:
                    this.panelDS.Controls.Add(m_ucDSStack);
                    m_ucDSStack.Dock = DockStyle.Fill;
                    break;
            }
            return false;
        }

        /// <summary>
        /// Axis labels come from the XY diagram of AttachChart. No sub-axes gives one label, one
        /// sub-axis gives two side labels, and n sub-axes give a main label plus n numbered ones,
        /// so 3 sub-axes give 4 labels.
        /// </summary>
        bool ShowXYPropertyForm(BaseUnit unit)
        {
            DiagramXY diaXY = AttachChart.GetDiagram() as DiagramXY;
            if (diaXY == null)
                return false;
            List<BaseAxis> subAxisX = diaXY.GetAllSubAxisX();
            List<BaseAxis> subAxisY = diaXY.GetAllSubAxisY();
            List<string> axisListX = null;
            List<string> axisListY = null;
            List<bool> axisBEnableX = new List<bool>();
            List<bool> axisBEnableY = new List<bool>();

            if (subAxisX.Count == 0)
                axisListX = new List<string> { "X轴" };
            else if (subAxisX.Count == 1)
                axisListX = new List<string> { "X轴(下侧)", "X轴(上侧)" };
            else if (subAxisX.Count > 1)
            {
                axisListX = new List<string> { "X主轴" };
                for (int i = 1; i <= subAxisX.Count; i++)
                    axisListX.Add("X子轴" + i);
            }

            if (subAxisY.Count == 0)
                axisListY = new List<string> { "Y轴" };
            else if (subAxisY.Count == 1)
                axisListY = new List<string> { "Y轴(左侧)", "Y轴(右侧)" };
            else if (subAxisY.Count > 1)
            {
                axisListY = new List<string> { "Y主轴" };
                for (int i = 1; i <= subAxisY.Count; i++)
                    axisListY.Add("Y子轴" + i);
            }
            
            #region[添加滚条属性是否显示获取]
                // Each enable list gets one true for the main axis plus one per sub-axis, so its
                // length matches the label list: 0 sub-axes give 1, 1 gives 2, and 3 give 4. The
                // same two lists are passed for both pairs of enable parameters.
                axisBEnableX.Add(true);
                foreach(BaseAxis axis in subAxisX)                
                    axisBEnableX.Add(true);
                axisBEnableY.Add(true);
                foreach (BaseAxis axis in subAxisY)
                    axisBEnableY.Add(true);
            #endregion

            // ApplyParamEvent redraws while the dialog is open; the result is true only when the
            // dialog closes with OK.
            XYChartFormEx prop = new XYChartFormEx(unit, axisListX, axisListY , axisBEnableX , axisBEnableY, axisBEnableX, axisBEnableY);
            prop.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult propResult = prop.ShowDialog();
            prop.Dispose();
            if (propResult != DialogResult.OK)
                return false;
            return true;
        }

        /// <summary>
        /// Same pattern as the other property dialogs: apply requests redraw through
        /// PropForm_ApplyParamEvent, and the result reflects only whether OK was chosen.
        /// </summary>
        bool ShowBarStepPropertyForm(BaseUnit unit)
        {
            BarStepV10Form prop = new BarStepV10Form(unit);
            prop.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult propResult = prop.ShowDialog();
            prop.Dispose();
            if (propResult != DialogResult.OK)
                return false;
            return true;
        }

        bool ShowRadarPropertyForm(BaseUnit unit)
        {
            RadarV10Form prop = new RadarV10Form(unit);
            prop.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult propResult = prop.ShowDialog();
            prop.Dispose();
            if (propResult != DialogResult.OK)
                return false;
            return true;
        }

        /// <summary>
        /// Requires both the CnRatio and pixel sub-units. The dialog also receives the current
        /// centre-point and cross-line display flags of the CnRatio unit.
        /// </summary>
        bool ShowPixarPropertyForm(TrigAndPixarUnit unit)
        {
            PixarUnit pixUnit = unit.GetPixarUnit();
            CnRatioUnit cnRatioUnit = unit.GetCnRatioUnit();

            if (pixUnit == null || cnRatioUnit == null)
                return false;

            CnRatioAndPixarForm prop = new CnRatioAndPixarForm(cnRatioUnit,pixUnit , cnRatioUnit.IsDispCenterPnt , cnRatioUnit.IsDispCrossLine);
            prop.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult propResult = prop.ShowDialog();
            prop.Dispose();
            if (propResult != DialogResult.OK)
                return false;
            return true;
        }

        bool ShowTrendPropertyForm(BaseUnit unit)
        {
            TrendV10Form prop = new TrendV10Form(unit);
            prop.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult propResult = prop.ShowDialog();
            prop.Dispose();
            if (propResult != DialogResult.OK)
                return false;
            return true;
        }

        /// <summary>
        /// Stack units use XYChartForm, passing IsXAxisValue and its negation as the first two
        /// flags.
        /// </summary>
        bool ShowStepBarPropertyForm(TeldaRex.Unit.XYUnit.StackUnit unit)
        {
            XYChartForm prop = new XYChartForm(unit , unit.IsXAxisValue , !unit.IsXAxisValue , false);
            prop.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
            DialogResult propResult = prop.ShowDialog();
            prop.Dispose();
            if (propResult != DialogResult.OK)
                return false;
            return true;
        }

        /// <summary>
        /// Disposes the designer container, which owns dockManager, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the layout: a tabbed container docked right with the data-source tab active and
        /// the template tab beside it, while panelUnit fills the remaining area.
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
            this.dkpDataSource.OriginalSize = new System.Drawing.Size(118, 656);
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
            this.dkpTemplate.OriginalSize = new System.Drawing.Size(118, 656);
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
            // BELNEZAMultiChartV10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUnit);
            this.Controls.Add(this.dpLeft);
            this.Name = "BELNEZAMultiChartV10";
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
