/*
 * Builds the layer and axis selection panel for a chart unit. The constructor wires up the proxy,
 * the unit and the range, point and axis child controls, fills cbxTableName with the well-list
 * entry, the range entry and the given layer tables, then restores the selection from the unit's
 * existing layers. SetLayerCheckState maps a layer list back onto whichever view produced it,
 * judging by the first layer's LayerTable. UpdateAdapterByUI turns the grouping and value-mode
 * choices into divider and transform adapters on the unit before drawing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DotNetBaseUI;
using DotNetUtilites;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.XYUnit;
using Environment = TeldaRex.Constant.Environment;

namespace TeldaRex.Mod
{
    public partial class ModSelDSTrend : DevExpress.XtraEditors.XtraUserControl
    {
        public delegate bool OnDrawedChart();
        public delegate bool OnLayerValueChanged(Guid id, double top, double bottom, string name, Color color);

        public event OnDrawedChart OnDrawedChartEvent;
        public event OnLayerValueChanged OnLayerValueChangedEvent;

        /// <summary>
        /// True while code selects the well list or checks its items, so chkListWell_ItemCheck and
        /// the well-list branch keep the existing layers.
        /// </summary>
        private bool m_isRefreshList = false;
        /// <summary>
        /// True while code changes the grid selection, so gridViewLayer_SelectionChanged and the
        /// table-switch handler leave m_attachUnit.DataSource alone.
        /// </summary>
        private bool m_isRefreshGriding = false;
        private IChartProxy m_proxy = null;
        /// <summary>
        /// Merged rows of every well for the current range table, bound to the grid.
        /// SetLayerCheckState looks rows up with Rows.Find, which needs a primary key on the table.
        /// </summary>
        private DataTable m_attachTable = null;
        private BaseUnit m_attachUnit = null;
        /// <summary>
        /// Maps well code to well name. It is reloaded whenever the table selection changes.
        /// </summary>
        private Dictionary<string, string> m_wellCodeAndName = null;
        private Dictionary<string, string> m_layerAliasAndName = new Dictionary<string, string>();
        /// <summary>
        /// Maps each value mode to its display text; AllValue is added or removed depending on the
        /// source type.
        /// </summary>
        private Dictionary<RepValMode, string> m_repValMap = null;
        private ModSelRange m_ucRange = null;
        private ColorLibrary m_layerClrLib = new ColorLibrary();
        private ModSelPoint m_ucPoint = null;
        private readonly string WELL_LIST = "井列表";

        /// <summary>
        /// The order matters. The name map, proxy, unit and child controls must exist before
        /// SelectedIndex is set, because that fires cbxTableName_SelectedIndexChanged, which uses
        /// all of them.
        /// </summary>
        public ModSelDSTrend(List<LayerItem> layerList, Dictionary<RepValMode, string> repValMap, BaseUnit attachUnit, IChartProxy IProxy)
        {
            InitializeComponent();
            //初始化behind组件
            m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            //初始化层控件
            m_proxy = IProxy;
            m_attachUnit = attachUnit;
            ucSelAxisTrend.DataProxy = m_proxy;
            ucSelAxisTrend.AttachUnit = attachUnit as TrendUnit;
            ucSelAxisTrend.InitControl();
            //初始化参数数据.
            m_repValMap = repValMap;

            //初始化各个Item控件
            cbxRepValMode.Properties.Items.AddRange(m_repValMap.Keys.ToList());
            cbxRepValMode.SelectedItem = attachUnit.RepValueMode;
            //
            m_ucRange = new ModSelRange(attachUnit, m_proxy);
            m_ucRange.Visible = false;
            xtraTabPageLayer.Controls.Add(m_ucRange);
            m_ucRange.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            m_ucPoint = new ModSelPoint(attachUnit, m_proxy);
            m_ucPoint.Visible = false;
            xtraTabPageLayer.Controls.Add(m_ucPoint);
            m_ucPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            //
            cbxTableName.Properties.Items.Add(WELL_LIST);
            cbxTableName.Properties.Items.Add(Environment.RANGE_TABLE_NAME);
            cbxTableName.Properties.Items.AddRange(layerList);
            // With the flag set, selecting the first entry (the well list) does not clear the
            // unit's layers before SetLayerCheckState restores them below.
            m_isRefreshList = true;
            if (cbxTableName.Properties.Items.Count > 0)
                cbxTableName.SelectedIndex = 0;
            m_isRefreshList = false;

            //初始化颜色库对象
            m_layerClrLib.Open(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar +
                              "Config" + Path.DirectorySeparatorChar + "ChartAnalyseModule" + Path.DirectorySeparatorChar +
                               "ChartColorLibrary" + Path.DirectorySeparatorChar + "LayerClrLib.xml");
            // When the library has more than one color group, the second one (index 1) is
            // activated.
            if (m_layerClrLib.ColorGroup.Count > 1)
                m_layerClrLib.ActiveColorGroup(1);

            //调整选择层信息
            SetLayerCheckState(m_attachUnit.DataSource);
        }

        /// <summary>
        /// 初始化控件QuickGroup\LayerList\AxisList\RepValMode\LayerTable值，通过各个模块对应的.layerConfig文件
        /// </summary>
        /// <param name="file">file是对应模块的当前切换的.layerConig文件，路径标准为：当前模块名<project>工作区路径+"/"+<project>工作区名称+"/"+<当前切换的.layerConfig文件名称>+".layerConfig"</param>
        public void InitControlValueByConfig(string file, LayerTableConfig config, bool isWellList = true, bool isRange = true)
        {
            //加载层表列表
            List<LayerItem> layerTableList = config.LoadTables(file);
            // When the tables load, the file's attribute condition overrides the isWellList and
            // isRange arguments.
            if (layerTableList != null)
            {
                //加载AttributeCondition
                AttributeCondition aCondition = config.LoadAttriCondition(file);
                if (aCondition != null)
                {
                    isWellList = aCondition.ShowWellList;
                    isRange = aCondition.ShowRange;
                }
                cbxTableName.Properties.Items.Clear();
                if (isWellList)
                    cbxTableName.Properties.Items.Add(WELL_LIST);
                if (isRange)
                    cbxTableName.Properties.Items.Add(Environment.RANGE_TABLE_NAME);
                cbxTableName.Properties.Items.AddRange(layerTableList);
                if (cbxTableName.Properties.Items.Count > 0)
                    cbxTableName.SelectedIndex = 0;
            }
            //加载分类方式
            List<ClassifyItem> quickGroupList = config.LoadClassify(file);
            if (quickGroupList != null)
            {
                // Only visible items with an alias become grouping choices. If none qualify, the
                // existing choices are kept. UpdateAdapterByUI matches these texts against five
                // fixed names, so any other alias adds no divider.
                IEnumerable<ClassifyItem> comparer =
                    from s in quickGroupList
                    where s.Visible == true && string.IsNullOrEmpty(s.Alias) == false
                    select s;
                if (comparer.Count() != 0)
                {
                    cbxQuickGroup.Properties.Items.Clear();
                    List<string> aliaList = comparer.Select(s => s.Alias).ToList();
                    cbxQuickGroup.Properties.Items.AddRange(aliaList);
                    if (cbxQuickGroup.Properties.Items.Count > 0)
                        cbxQuickGroup.SelectedIndex = 0;
                }
            }
            //加载轴表列表
            List<TableItem> axisTableList = config.LoadAxisTables(file);
            ucSelAxisTrend.SetAxisData(axisTableList);
        }


        /// <summary>
        /// Rebinds the panel to another unit: the child controls first, then the layer selection
        /// and value mode. It always returns true.
        /// </summary>
        public bool RefreshUIByAttachUnit(BaseUnit attachUnit)
        {
            m_attachUnit = attachUnit;
            m_ucRange.ReSetAttachUnit(m_attachUnit);
            m_ucPoint.ReSetAttachUnit(m_attachUnit);

            ucSelAxisTrend.RefreshUIByAttachUnit(attachUnit as TrendUnit);
            //
            SetLayerCheckState(m_attachUnit.DataSource);
            //
            cbxRepValMode.SelectedItem = attachUnit.RepValueMode;
            return true;
        }

        //按照界面当前的状态，更改关联的绘图Unit.
        public bool UpdateAdapterByUI()
        {
            return UpdateAdapterByUI(m_attachUnit);
        }

        /// <summary>
        /// Clears the unit's transform and divider adapters, then adds dividers according to the
        /// grouping text. For example, "深度+结论" adds a layer divider followed by a conclusion
        /// divider. One transform is then added using the chosen value mode and the axis unit's
        /// X-axis flag. The cast requires cbxRepValMode to hold a RepValMode, and
        /// ucSelAxisTrend.AttachUnit is null when the unit is not a TrendUnit.
        /// </summary>
        public bool UpdateAdapterByUI(BaseUnit attachUnit)
        {
            attachUnit.ClearAdapterList(AdapterType.Transform);
            attachUnit.ClearAdapterList(AdapterType.Divider);

            //Add DividerList
            string quickGroup = cbxQuickGroup.SelectedItem.ToString();
            if (quickGroup.Equals("井名"))
                attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByWell));
            else if (quickGroup.Equals("结论"))
                attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
            else if (quickGroup.Equals("井名+深度"))
                attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
            else if (quickGroup.Equals("深度+结论"))
            {
                attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
                attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
            }
            else if (quickGroup.Equals("井名+结论"))
            {
                attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByWell));
                attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
            }

            //Add Transform Adapter
            attachUnit.AddAdapter(new AdpTranXYRepUni((RepValMode)cbxRepValMode.SelectedItem, ucSelAxisTrend.AttachUnit.IsXAxisValue, AdpTranXYRepUni.AssDataMode.UnityValue));
            return true;
        }

        //根据layerList设置的layerGridControl的CheckState.
        private bool SetLayerCheckState(List<BaseLayer> layerList)
        {
            // Chooses a view from the first layer's LayerTable: empty means the well checklist,
            // the range name means the range control, and anything else means that table's point
            // control or grid rows. It returns false for an empty list or the well list, and true
            // otherwise.
            m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            if (layerList == null || layerList.Count < 1)
            {
                m_isRefreshGriding = false;
                return false;
            }
            if (layerList[0].LayerTable == null || string.IsNullOrEmpty(layerList[0].LayerTable))
            {
                m_isRefreshList = true;
                // Iterates a copy, since callers pass m_attachUnit.DataSource itself.
                List<BaseLayer> curLayerList = new List<BaseLayer>(layerList);
                cbxTableName.SelectedItem = WELL_LIST;
                List<string> curData = chkListWell.DataSource as List<string>;
                foreach (var layer in curLayerList)
                {
                    // curData is the well-code list bound when the well-list entry was selected
                    // just above.
                    int index = curData.IndexOf(layer.WellCode);
                    if (index < 0)
                        continue;//可能默认层不在工区中.
                    chkListWell.SetItemChecked(index, true);
                }
                m_isRefreshList = false;
                m_isRefreshGriding = false;
                return false;
            }
            else if (layerList[0].LayerTable.Equals(Environment.RANGE_TABLE_NAME))
            {
                List<BaseLayer> curLayerList = new List<BaseLayer>(layerList);
                cbxTableName.SelectedItem = Environment.RANGE_TABLE_NAME;
                m_ucRange.UpdateUnitToUI(curLayerList);
                m_isRefreshGriding = false;
                return true;
            }
            else
            {
                //选择DataList所带的TableName
                SetSelLayerTableByName(layerList[0].LayerTable);
                // SetSelLayerTableByName has already selected the matching table, which rebinds
                // the grid through the table-switch handler.
                if (!m_proxy.CheckTableIsRange("default", layerList[0].LayerTable))
                {
                    m_ucPoint.SetPointLayerCheckState(layerList);
                    m_isRefreshGriding = false;
                    m_ucPoint.SetRefreshGrid(m_isRefreshGriding);
                    return true;
                }
                else
                {
                    //循环，选择Grid
                    foreach (var layer in layerList)
                    {
                        if (!(layer is ConclusionLayer))
                            continue;
                        ConclusionLayer curLayer = layer as ConclusionLayer;
                        if (m_attachTable == null)
                            continue;
                        // Finds the row by the layer's Guid through the table's primary key;
                        // layers with no matching row are skipped.
                        DataRow row = m_attachTable.Rows.Find(curLayer.ID);
                        if (row == null)
                            continue;
                        int handle = gridViewLayer.GetRowHandle(m_attachTable.Rows.IndexOf(row)); //filter的Handle与DataRowIndex相一致.
                        gridViewLayer.SelectRow(handle);
                    }
                    m_isRefreshGriding = false;
                    return true;
                }
            }
        }

        //
        private bool SetSelLayerTableByName(string layerTableName)
        {
            // Selects the first layer table whose name matches. If none matches it returns false
            // and the selection is unchanged.
            foreach (var item in cbxTableName.Properties.Items)
            {
                if (!(item is LayerItem))
                    continue;
                LayerItem layerItem = item as LayerItem;
                if (!layerTableName.Equals(layerItem.LayerTableName)) continue;
                cbxTableName.SelectedItem = item;
                return true;
            }
            return false;
        }

        //
        private Dictionary<string, DataTable> GetAllLayerData(string layerTableName)
        {
            // Points the grid's well and Guid columns at this table's column names, then collects
            // each known well's table keyed by well code. Wells without a range list are left out,
            // and the depth column names come from the last well found.
            gridColWellName.FieldName = m_proxy.GetWellCodeCol(layerTableName);
            gridColGuid.FieldName = m_proxy.GetGuidCol(layerTableName);
            Dictionary<string, DataTable> tableList = new Dictionary<string, DataTable>();
            foreach (KeyValuePair<string, string> wellCodeName in m_wellCodeAndName)
            {
                IRangeList rangeList = m_proxy.GetRangeList(wellCodeName.Key, layerTableName);
                if (rangeList == null)
                    continue;
                //该表可能不存在该井数据.需要创建.
                gridColTopDepth.FieldName = rangeList.getTopDepthCol();
                gridColBottomDepth.FieldName = rangeList.getBottomDepthCol();
                tableList.Add(wellCodeName.Key, rangeList.getTable());
            }
            return tableList;
        }
    }
}
