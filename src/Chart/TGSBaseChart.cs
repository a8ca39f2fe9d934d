/*
 * Wraps a tree of chart units in a DevExpress user control and exposes save, open, template,
 * layout, zoom, export and dialog commands, all acting on one root unit held in m_attachUnit.
 * Subclasses supply that unit and its sub-units through the OnCreate hooks and react to changes
 * through OnUpdateChartToUI and OnPreperAdapterByUI; the base versions create nothing and do
 * nothing. Opening a chart or applying a template follows one order: parse the XML, offer each
 * child node to the root unit until one is accepted, push chart state to the UI, prepare adapters
 * from the UI, then refresh data. Most commands return false when no root unit is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BELNEZAChart.Chart;
using BELNEZAChart.Diagram;
using BELNEZAChart.Series;
using TeldaRex.Constant;
using TeldaRex.Form;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using DevExpress.XtraEditors;

namespace TeldaRex.Chart
{
    public partial class TGSBaseChart : XtraUserControl
    {
        /// <summary>
        /// Leaves the proxy, template path and root unit unset, so unit-based commands return false
        /// until a unit is attached.
        /// </summary>
        public TGSBaseChart()
        {
        }

        /// <summary>
        /// Root of the unit tree that every command reads or writes through; it is null until
        /// something assigns it.
        /// </summary>
        protected BaseUnit m_attachUnit = null;
        /// <summary>
        /// Data source passed to units when they open a chart, apply a template or are created.
        /// </summary>
        protected IChartProxy m_dataProxy = null;

        /// <summary>
        /// Message of the last IOException or XmlException caught while loading, stored by
        /// ReturnErr.
        /// </summary>
        protected String m_lastErr = "";
        /// <summary>
        /// Set from the constructor's default template and overwritten by ApplyTemplate after it
        /// loads a file.
        /// </summary>
        protected String m_templatePath = "";
        /// <summary>
        /// This default instance is replaced by the msgBox argument of the proxy constructor.
        /// </summary>
        protected DotNetUtilites.MsgBox.BELNEZAMsgBox m_msgBox = new DotNetUtilites.MsgBox.BELNEZAMsgBox();

        #region 参数

        [DisplayName("焦点绑定的Chart控件")]
        public virtual BELNEZAChart.Chart.BaseChart AttachChart
        {
            // Returns null while no root unit is attached, otherwise the root unit's chart.
            get
            {
                if (m_attachUnit == null)
                    return null;
                return m_attachUnit.AttachChart;
            }
        }

        #endregion

        #region 响应函数

        /// <summary>
        /// OnRefreshChartCallBack passes the handler's bool result back to its caller.
        /// </summary>
        public delegate bool OnRefreshChart();
        public event OnRefreshChart OnRefreshChartEvent;

        /// <summary>
        /// Set by the host to list the chart controls of the same kind; RefreshAllTemplateList
        /// returns false while it is null.
        /// </summary>
        public GetAllSameTypeChart GetAllSameTypeChartMethod = null;

        #endregion

        #region 外部函数

        /// <summary>
        /// Fields are stored before OnInitComponent runs, so a subclass override can already use
        /// the proxy, message box and template path.
        /// </summary>
        public TGSBaseChart(IChartProxy dataProxy, DotNetUtilites.MsgBox.BELNEZAMsgBox msgBox, String defTemplate = null)
        {
            m_dataProxy = dataProxy;
            m_msgBox = msgBox;
            m_templatePath = defTemplate;
            OnInitComponent(dataProxy, defTemplate);
        }

        /// <summary>
        /// Writes the root unit's state as an XML declaration followed by a root element that holds
        /// the unit's node. An existing file is loaded, with XML errors ignored, and then emptied,
        /// so it is overwritten. If the unit returns no node, OnOperErr is raised and nothing is
        /// saved.
        /// </summary>
        public bool SaveChart(String filePath)
        {
            if (m_attachUnit == null)
                return false;
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops loading from resolving external resources that the file
            // references.
            xmlDoc.XmlResolver = null;
            if (File.Exists(filePath))
            {
                try
                {
                    xmlDoc.Load(filePath);
                }
                catch (XmlException)
                {
                }
                //初始化文件
                xmlDoc.RemoveAll();
            }
            //加入XML的声明段落,编码使用"utf-8",独立文件
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            // The declaration has to come before the root element, so it is appended first.
            xmlDoc.AppendChild(xmldecl);
            //创建根节点
            XmlElement xmlRoot = xmlDoc.CreateElement("root");
            // The unit creates its node with xmlDoc as owner, so the node can be appended to
            // xmlRoot without importing it.
            XmlNode saveNode = m_attachUnit.Save(xmlDoc);
            if (saveNode == null)
            {
                OnOperErr(OperMsg.SaveChart);
                return false;
            }
            xmlRoot.AppendChild(saveNode);
            // The root is attached only after the unit's node is added, and nothing reaches the
            // disk when that node is null.
            xmlDoc.AppendChild(xmlRoot);
            xmlDoc.Save(filePath);
            return true;
        }

        /// <summary>
        /// Loads a file written by SaveChart. A missing file returns false without setting
        /// m_lastErr, while read or parse errors store their message through ReturnErr.
        /// </summary>
        public bool OpenChart(String filePath)
        {
            if (m_attachUnit == null)
                return false;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            if (!File.Exists(filePath))
                return false;
            XmlElement xmlRoot = null;
            try
            {
                xmlDoc.Load(filePath);
                xmlRoot = xmlDoc.DocumentElement;
            }
            catch (IOException e)
            {
                return ReturnErr(e.Message);
            }
            catch (XmlException e)
            {
                return ReturnErr(e.Message);
            }
            // Child nodes are offered in order until one Open call succeeds, and later children
            // are ignored. A root with no accepted child still refreshes the UI and returns true.
            foreach (XmlNode cNode in xmlRoot.ChildNodes)
            {
                if (m_attachUnit.Open(cNode, m_dataProxy))
                    break;
            }
            // The UI is synced from the loaded chart first and adapters are built from that UI
            // next, so the series refresh that follows sees the new adapters.
            OnUpdateChartToUI();
            OnPreperAdapterByUI();
            m_attachUnit.RefreshSeriesData();
            return true;
        }

        /// <summary>
        /// Uses the same write sequence as SaveChart but stores the unit's template node, then asks
        /// every same-kind chart to reload its template list so the new file appears there.
        /// </summary>
        public bool SaveTemplate(String filePath)
        {
            if (m_attachUnit == null)
                return false;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            if (File.Exists(filePath))
            {
                try
                {
                    xmlDoc.Load(filePath);
                }
                catch (XmlException)
                {
                }
                //初始化文件
                xmlDoc.RemoveAll();
            }
            //加入XML的声明段落,编码使用"utf-8",独立文件
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(xmldecl);
            //创建根节点
            XmlElement xmlRoot = xmlDoc.CreateElement("root");
            XmlNode saveNode = m_attachUnit.SaveTemplate(xmlDoc);
            if (saveNode == null)
            {
                OnOperErr(OperMsg.SaveTemplate);
                return false;
            }
            xmlRoot.AppendChild(saveNode);
            xmlDoc.AppendChild(xmlRoot);
            xmlDoc.Save(filePath);
            // Runs only after a successful save, and its result is ignored.
            RefreshAllTemplateList();
            return true;
        }

        /// <summary>
        /// A missing file is not an error here: the root unit gets the empty template and the
        /// result of OnUpdateChartToUI is returned, with no adapter preparation or data refresh.
        /// </summary>
        public bool ApplyTemplate(String filePath)
        {
            if (m_attachUnit == null)
                return false;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            if (!File.Exists(filePath))
            {
                m_attachUnit.ApplyEmptyTemplate(m_dataProxy);
                return OnUpdateChartToUI();
            }
            XmlElement xmlRoot = null;
            try
            {
                xmlDoc.Load(filePath);
                xmlRoot = xmlDoc.DocumentElement;
            }
            catch (IOException e)
            {
                return ReturnErr(e.Message);
            }
            catch (XmlException e)
            {
                return ReturnErr(e.Message);
            }
            // As in OpenChart, the first child node the unit accepts wins.
            foreach (XmlNode cNode in xmlRoot.ChildNodes)
            {
                if (m_attachUnit.ApplyTemplate(cNode,m_dataProxy))
                    break;
            }
            // Recorded before the UI refresh so overrides see the new path, and set even if no
            // child node was accepted.
            m_templatePath = filePath;
            OnUpdateChartToUI();
            OnPreperAdapterByUI();
            // Template application refreshes through RefreshData, whereas OpenChart uses
            // RefreshSeriesData.
            m_attachUnit.RefreshData();
            return true;
        }

        /// <summary>
        /// Builds a template file from a fresh unit created by OnCreateAttachUnit with the empty
        /// template applied, leaving m_attachUnit alone. It returns false rather than overwrite an
        /// existing file. The base OnCreateAttachUnit returns null, so a subclass must override it
        /// before this is called.
        /// </summary>
        public bool NewDefTemplate(String filePath)
        {
            if (File.Exists(filePath))
                return false;
            BaseUnit unit = OnCreateAttachUnit(m_dataProxy);
            unit.ApplyEmptyTemplate(m_dataProxy);
            XmlDocument xmlDoc = new XmlDocument();
            //加入XML的声明段落,编码使用"utf-8",独立文件
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(xmldecl);
            //创建根节点
            XmlElement xmlRoot = xmlDoc.CreateElement("root");
            xmlRoot.AppendChild(unit.SaveTemplate(xmlDoc));
            xmlDoc.AppendChild(xmlRoot);
            xmlDoc.Save(filePath);
            return true;
        }

        /// <summary>
        /// Public entry to OnRefreshTemplateList, which RefreshAllTemplateList calls on each chart
        /// in its list.
        /// </summary>
        public bool RefreshTemplateList()
        {
            return OnRefreshTemplateList();
        }

        /// <summary>
        /// Returns false for a null delegate or a null list and true for an empty list. This
        /// control is refreshed only if the delegate's list contains it.
        /// </summary>
        public bool RefreshAllTemplateList()
        {
            if (GetAllSameTypeChartMethod == null)
                return false;
            List<TGSBaseChart> chartList = GetAllSameTypeChartMethod();
            if (chartList == null)
                return false;
            foreach (TGSBaseChart tChart in chartList)
                tChart.RefreshTemplateList();
            return true;
        }

        /// <summary>
        /// Wraps each well code in a ConclusionLayer with no layer table, then hands the list to
        /// SetSeleteUnitLayer. A repeated code produces a repeated entry.
        /// </summary>
        public bool SetSeleteUnitWell(List<String> wellCodeList)
        {
            List<DotNetBaseUI.BaseLayer> dataSource = new List<DotNetBaseUI.BaseLayer>();
            foreach (String wellCode in wellCodeList)
            {
                DotNetBaseUI.BaseLayer tWell = new TeldaRex.Class.ConclusionLayer();
                tWell.WellCode = wellCode;
                tWell.LayerTable = null;
                dataSource.Add(tWell);
            }
            return SetSeleteUnitLayer(dataSource);
        }

        /// <summary>
        /// Replaces the data source of the unit returned by GetSelected(false), then reruns the UI,
        /// adapter and data refresh chain on the root unit. The old list is cleared before it is
        /// replaced, so other holders of it see it empty. A root unit must be attached before this
        /// is called.
        /// </summary>
        public bool SetSeleteUnitLayer(List<DotNetBaseUI.BaseLayer> dataSource)
        {
            BaseUnit selUnit = m_attachUnit.GetSelected(false);
            if (selUnit == null)
                return false;
            selUnit.DataSource.Clear();
            selUnit.DataSource = dataSource;
            OnUpdateChartToUI();
            OnPreperAdapterByUI();
            m_attachUnit.RefreshData();
            return true;
        }

        /// <summary>
        /// Each layer is cloned and its values copied, and then both LayerTable and LayerName are
        /// set to the range table constant; the input layers stay unchanged.
        /// </summary>
        public bool SetSeleteUnitRange(List<DotNetBaseUI.BaseLayer> dataSource)
        {
            List<DotNetBaseUI.BaseLayer> rangeList = new List<DotNetBaseUI.BaseLayer>();
            foreach(DotNetBaseUI.BaseLayer tR in dataSource)
            {
                DotNetBaseUI.BaseLayer tRange = tR.Clone() as DotNetBaseUI.BaseLayer;
                tRange.CopyValue(tR);
                tRange.LayerTable = tRange.LayerName = TeldaRex.Constant.Environment.RANGE_TABLE_NAME;
                rangeList.Add(tRange);
            }
            return SetSeleteUnitLayer(rangeList);
        }

        /// <summary>
        /// Works only when the root is a BaseAssUnit. The new sub-unit comes from OnCreateSubUnit,
        /// which returns null in the base class, and it is inserted after the focused sub-unit.
        /// </summary>
        public bool AddSubUnit()
        {
            if (m_attachUnit == null)
                return false;
            BaseAssUnit parent = m_attachUnit as BaseAssUnit;
            if (parent == null)
                return false;
            BaseUnit newUnit = OnCreateSubUnit(m_dataProxy);
            if (newUnit == null)
                return false;
            return parent.InsertAfterFocused(newUnit);
        }

        /// <summary>
        /// Removes the focused sub-unit of an assembled root and returns false if the root is not a
        /// BaseAssUnit.
        /// </summary>
        public bool DelSubUnit()
        {
            if (m_attachUnit == null)
                return false;
            BaseAssUnit parent = m_attachUnit as BaseAssUnit;
            if (parent == null)
                return false;
            return parent.DeleteFocused();
        }

        /// <summary>
        /// Passes a newly created sub-unit together with the count to the assembled root's
        /// QuickLayout; a fresh sub-unit is created on every call.
        /// </summary>
        public bool QuickLayout(int unitCnt)
        {
            if (m_attachUnit == null)
                return false;
            BaseAssUnit parent = m_attachUnit as BaseAssUnit;
            if (parent == null)
                return false;
            BaseUnit newUnit = OnCreateSubUnit(m_dataProxy);
            if (newUnit == null)
                return false;
            return parent.QuickLayout(newUnit, unitCnt);
        }

        /// <summary>
        /// Grid variant that passes separate column and row counts instead of a single count.
        /// </summary>
        public bool QuickLayout(int xCnt, int yCnt)
        {
            if (m_attachUnit == null)
                return false;
            BaseAssUnit parent = m_attachUnit as BaseAssUnit;
            if (parent == null)
                return false;
            BaseUnit newUnit = OnCreateSubUnit(m_dataProxy);
            if (newUnit == null)
                return false;
            return parent.QuickLayout(newUnit, xCnt, yCnt);
        }

        /// <summary>
        /// No range check is applied to unitCnt, and false comes back only when there is no
        /// assembled root.
        /// </summary>
        public bool SetMaxUnitCnt(int unitCnt)
        {
            if (m_attachUnit == null)
                return false;
            BaseAssUnit parent = m_attachUnit as BaseAssUnit;
            if (parent == null)
                return false;
            parent.MaxUnitCnt = unitCnt;
            return true;
        }

        public bool ZoomChart(float scale)
        {
            if (m_attachUnit == null)
                return false;
            return OnZoomChart(m_attachUnit, scale);
        }

        /// <summary>
        /// ReLayout is forced so the new ratio takes effect immediately.
        /// </summary>
        public bool SetHVRatio(double HVRatio)
        {
            if (m_attachUnit == null)
                return false;
            m_attachUnit.HVRatio = HVRatio;
            m_attachUnit.ReLayout();
            return true;
        }

        /// <summary>
        /// The brush goes to the chart of the unit found by GetSelected(true), not to every chart
        /// in the tree.
        /// </summary>
        public bool SetBackground(Brush bkgBrush)
        {
            if (m_attachUnit == null)
                return false;
            BaseUnit selUnit = m_attachUnit.GetSelected(true);
            if (selUnit == null)
                return false;
            selUnit.AttachChart.SetBackground(bkgBrush);
            return true;
        }

        public delegate List<TGSBaseChart> GetAllSameTypeChart();

        #endregion

        #region 内部函数

        /// <summary>
        /// Base returns null; subclasses build the root unit here, and NewDefTemplate depends on
        /// it.
        /// </summary>
        protected virtual BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
        {
            return null;
        }

        /// <summary>
        /// Base returns null, which makes AddSubUnit and both QuickLayout overloads return false.
        /// </summary>
        protected virtual BaseUnit OnCreateSubUnit(IChartProxy dataProxy)
        {
            return null;
        }

        /// <summary>
        /// Called from the three-argument constructor after the fields are stored.
        /// </summary>
        protected virtual bool OnInitComponent(IChartProxy dataProxy, String defTemplate)
        {
            return true;
        }

        protected virtual bool OnRefreshTemplateList()
        {
            return true;
        }

        /// <summary>
        /// Base does nothing; OpenChart and ApplyTemplate call it before OnPreperAdapterByUI.
        /// </summary>
        protected virtual bool OnUpdateChartToUI()
        {
            return true;
        }

        protected virtual bool OnPreperAdapterByUI()
        {
            return true;
        }

        /// <summary>
        /// Zooms by padding the unit's parent evenly on all sides, which shrinks the area inside
        /// the padding to scale times the client size. Example: width 1000 and scale 0.8 give (1000
        /// * 0.2) / 2 = 100 pixels left and right, and scale 1 gives zero padding. It returns false
        /// when the unit has no parent.
        /// </summary>
        protected virtual bool OnZoomChart(BaseUnit unit, float scale)
        {
            if (unit.Parent == null)
                return false;
            // The int cast truncates, so odd leftovers are dropped: width 1001 at scale 0.8 gives
            // 100, not 100.1.
            int wPdg = (int)((unit.Parent.ClientSize.Width * (1 - scale)) / 2);
            int hPdg = (int)((unit.Parent.ClientSize.Height * (1 - scale)) / 2);
            unit.Parent.Padding = new Padding(wPdg, hPdg, wPdg, hPdg);
            return true;
        }

        #endregion

        #region 对话框函数

        /// <summary>
        /// Needs an XY diagram. If no chart is focused, it focuses a unit and retries once. xTitle
        /// is mapped to the diagram's yCrossLine and yTitle to its xCrossLine, and equal titles
        /// make Dictionary.Add throw.
        /// </summary>
        public bool ShowCrossLineForm(String xTitle, String yTitle)
        {
            BaseChart chart = GetFocusedChart();
            if(chart == null)
            {
                FocusUnit();
                chart = GetFocusedChart();
                if (chart == null)
                    return false;
            }
            DiagramXY diag = chart.GetDiagram() as DiagramXY;
            if (diag == null)
                return false;
            Dictionary<String, CrossLine> xCrossLine = new Dictionary<string, BELNEZAChart.Diagram.CrossLine>();
            xCrossLine.Add(xTitle, diag.yCrossLine);
            xCrossLine.Add(yTitle, diag.xCrossLine);
            CrossLineForm form = new CrossLineForm(xCrossLine, false);
            form.ShowDialog();
            // Clearing only empties the local map; the diagram's cross line objects are left as
            // they are.
            xCrossLine.Clear();
            form.Dispose();
            return true;
        }

        public virtual bool ShowBGEditForm()
        {
            return true;
        }

        public virtual bool ShowPropertyForm()
        {
            return true;
        }

        /// <summary>
        /// Offers every series and custom shape of the root chart to the fitting dialog, and on OK
        /// runs Fitting2D with the chosen parameters.
        /// </summary>
        public virtual bool ShowFittingForm()
        {
            BaseChart chart = AttachChart;
            if (chart == null)
                return false;
            List<BaseSeries> shapeFit = chart.GetAllSeries();
            List<BaseSeries> customFit = chart.GetAllCustomShape();

            FittingForm form = new FittingForm(shapeFit, customFit);
            System.Windows.Forms.DialogResult result = form.ShowDialog();
            form.Dispose();
            if (result != System.Windows.Forms.DialogResult.OK)
                return false;
            // Fitting2D may write an id into resID, which is not used afterwards.
            Guid resID = Guid.Empty;
            if (!chart.Fitting2D(form.ResParam, ref resID))
                return false;
            return true;
        }

        public virtual bool CustomFitting()
        {
            BaseChart chart = AttachChart;
            if (chart == null)
                return false;
            // Returns false when the root chart cannot activate its fitting line tool.
            if (!chart.ActiveFittingLineTool(true))
                return false;
            return true;
        }

        public virtual bool ShowFittingMng()
        {
            BaseChart chart = AttachChart;
            if (chart == null)
                return false;
            // Lists the root chart's fitting lines in a modal management dialog and always returns
            // true once a chart exists.
            FitMngForm form = new FitMngForm(chart.GetAllFittingLine());
            form.ShowDialog();
            form.Dispose();
            return true;
        }

        /// <summary>
        /// Preloads the selected unit's filter adapters into the dialog when there are any, and on
        /// OK passes the edited list to OnFilterValue, which does nothing in the base class.
        /// </summary>
        public virtual bool ShowFilterForm()
        {
            if (m_attachUnit == null)
                return false;
            BaseUnit selUnit = m_attachUnit.GetSelected(true);
            if (selUnit == null)
                return false;
            FilterValueForm form = new FilterValueForm(m_dataProxy);
            List<IAdapter> adpFilterList = selUnit.GetAllAdapter(AdapterType.Filter);
            if (adpFilterList.Count > 0)
                form.SetAdpFilterValue(adpFilterList);
            System.Windows.Forms.DialogResult result = form.ShowDialog();
            form.Dispose();
            if (result != System.Windows.Forms.DialogResult.OK)
                return false;
            return OnFilterValue(selUnit, form.AdpFilterList);
        }

        protected virtual bool OnFilterValue(BaseUnit unit, List<AdpFilterValue> filterList)
        {
            return true;
        }

        #endregion

        #region 其他命令

        public virtual bool FocusUnit()
        {
            if (m_attachUnit == null)
                return false;
            return m_attachUnit.FocusUnit();
        }

        /// <summary>
        /// Searches the tree for the focused unit of the given chart type, XY by default.
        /// </summary>
        public virtual BaseChart GetFocusedChart(BELNEZAChart.ChartType chartType = BELNEZAChart.ChartType.CT_ChartXY)
        {
            if (m_attachUnit == null)
                return null;
            BaseUnit focusUnit = m_attachUnit.GetFocused(chartType, true);
            if (focusUnit == null)
                return null;
            return focusUnit.AttachChart;
        }

        /// <summary>
        /// Unlike GetFocusedChart, this takes the selected unit regardless of type and returns null
        /// if its chart type does not match.
        /// </summary>
        public virtual BaseChart GetSelectedChart(BELNEZAChart.ChartType chartType = BELNEZAChart.ChartType.CT_ChartXY)
        {
            if (m_attachUnit == null)
                return null;
            BaseUnit selUnit = m_attachUnit.GetSelected(true);
            if (selUnit == null)
                return null;
            if (selUnit.AttachChart == null || selUnit.AttachChart.GetChartType() != chartType)
                return null;
            return selUnit.AttachChart;
        }

        public virtual bool ExportImage(String exportPath, ImageFormat imageType)
        {
            if (m_attachUnit == null)
                return false;
            return m_attachUnit.ExportImage(exportPath, imageType);
        }

        public virtual bool ReattachRTData(String wellCode)
        {
            return true;
        }

        public virtual bool ExportPDF(String exportPath)
        {
            if (m_attachUnit == null)
                return false;
            return m_attachUnit.ExportPDF(exportPath);
        }

        public virtual DevExpress.XtraBars.Docking.DockPanel GetDSPanel()
        {
            return null;
        }

        /// <summary>
        /// Hook for save failures; the base reports nothing and returns false.
        /// </summary>
        protected virtual bool OnOperErr(OperMsg msg)
        {
            return false;
        }

        #endregion

        #region 辅助函数

        /// <summary>
        /// Returns false with no subscriber. With several handlers, C# multicast returns only the
        /// last handler's result.
        /// </summary>
        protected virtual bool OnRefreshChartCallBack()
        {
            if (OnRefreshChartEvent == null)
                return false;
            return OnRefreshChartEvent();
        }

        /// <summary>
        /// Stores the message and returns false, so callers can write return ReturnErr(msg).
        /// </summary>
        protected bool ReturnErr(String err)
        {
            m_lastErr = err;
            return false;
        }

        #endregion
    }
}
