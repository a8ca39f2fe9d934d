/*
 * Lets the user choose the layers that feed a chart unit in one of three ways: whole wells from a
 * checked list, a depth range through the embedded ModSelRange control, or interval rows of a
 * layer table shown in a grid grouped by well. Choosing an entry in cbxTableName picks which of
 * the three panels is visible and loads its data through the chart proxy. Grid selection and well
 * checks rebuild the attached unit's DataSource list in place, while SetLayerCheckState does the
 * reverse and shows an existing list in the UI. Grid edits are written back per well through the
 * range list and saved. The bottom table list acts as a single choice and copies the chosen table
 * name onto the unit's axis indexes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.EditForm;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNetBaseUI;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.XYUnit;
using Environment = TeldaRex.Constant.Environment;

namespace TeldaRex.Mod
{
    public partial class ModSelDSByTableType : XtraUserControl
    {
        /// <summary>
        /// Raised by the draw button after the attached unit has refreshed its data; the returned
        /// bool is not read here.
        /// </summary>
        public delegate bool OnDrawedChart();
        public event OnDrawedChart OnDrawedChartEvent;

        /// <summary>
        /// m_isSelWellMode records whether the well list was the last mode shown, so switching to a
        /// layer table drops whole-well layers. m_isRefreshGriding mutes
        /// gridViewLayer_SelectionChanged while code changes the grid selection. m_isRefreshList
        /// mutes chkListWell_ItemCheck and keeps the DataSource when the well list is chosen by
        /// code. m_isUIOperChkList is false while code checks or unchecks table items, so
        /// chkListTable_ItemChecking lets those changes through.
        /// </summary>
        private bool m_isSelWellMode = true, m_isRefreshGriding = false, m_isRefreshList = false, m_isUIOperChkList = true;
        private IChartProxy m_proxy = null;
        /// <summary>
        /// Merged copy of every well's range table for the selected layer table; it is the grid's
        /// data source, and SetLayerCheckState finds its rows by key with Rows.Find.
        /// </summary>
        private DataTable m_attachTable = null;
        private BaseUnit m_attachUnit = null;
        /// <summary>
        /// Maps well code to well name for display; reloaded from the proxy each time the combo
        /// selection changes.
        /// </summary>
        private Dictionary<string, string> m_wellCodeAndName = null, m_layerAliasAndName = new Dictionary<string, string>();
        private Dictionary<string, string> m_tableNameAndAlias = null;
        private ModSelRange m_ucRange = null;
        /// <summary>
        /// First combo entry. The combo holds plain strings for the well-list and range entries and
        /// LayerItem objects for layer tables, so handlers tell them apart with an "as LayerItem"
        /// cast.
        /// </summary>
        private readonly string WELL_LIST = "井列表";
        /// <summary>
        /// Supplies default row colors when a layer table has no color column of its own.
        /// </summary>
        private ColorLibrary m_layerClrLib = new ColorLibrary();
        /// <summary>
        /// The table list is filled and its first item is checked before the combo is filled.
        /// Selecting combo index 0, the well list, with m_isRefreshList set shows the wells without
        /// clearing the unit's layers. The color library is opened only afterwards, which works
        /// because the well-list branch never reads it. The unit's current layers are shown last.
        /// </summary>
        public ModSelDSByTableType(List<LayerItem> layerList, Dictionary<string, string> tableNameAndAlias, BaseUnit attachUnit, IChartProxy IProxy)
        {
            InitializeComponent();
            m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            m_proxy = IProxy;
            m_attachUnit = attachUnit;
            m_tableNameAndAlias = new Dictionary<string, string>(tableNameAndAlias);
            foreach (var item in m_tableNameAndAlias)
                chkListTable.Items.Add(item.Key);
            // With the flag off, chkListTable_ItemChecking does not run its uncheck-all step.
            // chkListTable_ItemCheck still fires and writes the first table name onto the axes.
            m_isUIOperChkList = false;
            if (chkListTable.Items.Count > 0)
                chkListTable.SetItemChecked(0, true);
            m_isUIOperChkList = true;
            m_ucRange = new ModSelRange(attachUnit, m_proxy);
            m_ucRange.Visible = false;
            splitContainerControlMain.Panel1.Controls.Add(m_ucRange);
            // Index 0 puts the range control at the front of the panel's z-order, so it covers the
            // well list and the grid that are docked in the same panel whenever it is visible.
            splitContainerControlMain.Panel1.Controls.SetChildIndex(m_ucRange, 0);
            m_ucRange.Dock = DockStyle.Fill;
            cbxTableName.Properties.Items.Add(WELL_LIST);
            cbxTableName.Properties.Items.Add(Environment.RANGE_TABLE_NAME);
            cbxTableName.Properties.Items.AddRange(layerList);
            m_isRefreshList = true;
            if (cbxTableName.Properties.Items.Count > 0)
                cbxTableName.SelectedIndex = 0;
            m_isRefreshList = false;

            m_layerClrLib.Open(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "ChartAnalyseModule" + Path.DirectorySeparatorChar + "ChartColorLibrary" + Path.DirectorySeparatorChar + "LayerClrLib.xml");
            // Group 1, the second group, is made active only when the library has at least two
            // groups; otherwise the library's default stays active.
            if (m_layerClrLib.ColorGroup.Count > 1)
                m_layerClrLib.ActiveColorGroup(1);

            SetLayerCheckState(m_attachUnit.DataSource);
        }
        /// <summary>
        /// Rebinds the control to another unit and shows that unit's layers. It returns true only
        /// when the unit is an XYUnit whose first X axis index names a table found in chkListTable.
        /// Checking that item then unchecks the others through ItemChecking and rewrites every axis
        /// index through ItemCheck.
        /// </summary>
        public bool RefreshUIByAttachUnit(BaseUnit attachUnit)
        {
            m_attachUnit = attachUnit;
            m_ucRange.ReSetAttachUnit(m_attachUnit);
            SetLayerCheckState(m_attachUnit.DataSource);
            XYUnit attachXYUnit = m_attachUnit as XYUnit;
            if (attachXYUnit == null || attachXYUnit.XAxisIndexList == null || attachXYUnit.XAxisIndexList.Count < 1) return false;
            int idx = chkListTable.FindString(attachXYUnit.XAxisIndexList[0].TableName);
            if(idx < 0 ) return false;
            chkListTable.SetItemChecked(idx, true);
            return true;
        }
        /// <summary>
        /// Shows a layer list in the UI, choosing the mode from the first layer's LayerTable. An
        /// empty LayerTable selects the well mode and checks the wells by code. The range table
        /// name hands the layers to the range control. Any other name selects the matching
        /// LayerItem and selects grid rows by ConclusionLayer.ID. It returns true only in the last
        /// two cases. m_isRefreshGriding stays set throughout, because the list passed in is often
        /// the unit's own DataSource, and SelectionChanged would otherwise clear it while it is
        /// being iterated.
        /// </summary>
        private bool SetLayerCheckState(List<BaseLayer> layerList)
        {
            m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            if (layerList == null || layerList.Count < 1)
            {
                m_isRefreshGriding = false;
                return false;
            }
            if(layerList[0].LayerTable == null || string.IsNullOrEmpty(layerList[0].LayerTable))
            {
                m_isRefreshList = true;
                // Because m_isRefreshList is set, SelectedIndexChanged rebinds chkListWell to the
                // full well-code list without clearing the layers, and the checks below do not
                // rebuild the DataSource. Well codes missing from the list are skipped.
                cbxTableName.SelectedItem = WELL_LIST;
                List<string> wellCodelist = chkListWell.DataSource as List<string>;
                foreach (var item in layerList)
                {
                    int idx = wellCodelist.IndexOf(item.WellCode);
                    if (idx < 0) continue;
                    chkListWell.SetItemChecked(idx, true);
                }
                m_isRefreshList = false;
                m_isRefreshGriding = false;
                return false;
            }
            else if(layerList[0].LayerTable.Equals(Environment.RANGE_TABLE_NAME))
            {
                // The copy is made before the combo changes, because the range branch of
                // SelectedIndexChanged always clears the unit's DataSource, which may be this same
                // list.
                List < BaseLayer > tmpList = new List<BaseLayer>(layerList);
                cbxTableName.SelectedItem = Environment.RANGE_TABLE_NAME;
                m_ucRange.UpdateUnitToUI(tmpList);
                m_isRefreshGriding = false;
                return true;
            }

            // Selecting the item reloads m_attachTable through SelectedIndexChanged, and the set
            // m_isRefreshGriding flag stops that reload from clearing the layers. If the combo
            // already shows this item, the current table is used as it is.
            SetSelLayerTableByName(layerList[0].LayerTable);
            foreach (var item in layerList)
            {
                ConclusionLayer conLayer = item as ConclusionLayer;
                if (conLayer == null || m_attachTable == null) continue;
                DataRow findRow = m_attachTable.Rows.Find(conLayer.ID);
                if (findRow == null)//存半不匹配的数据 
                    continue;

                // Rows.IndexOf gives the data-source index and GetRowHandle turns it into the
                // handle in the grid's sorted and grouped view. For example, table row 5 may
                // become handle 2 after sorting by well.
                int rowHandle = gridViewLayer.GetRowHandle(m_attachTable.Rows.IndexOf(findRow));
                gridViewLayer.SelectRow(rowHandle);
             }
            m_isRefreshGriding = false;
            return true;
        }
        /// <summary>
        /// Returns true once a LayerItem whose LayerTableName equals the given name
        /// (case-sensitive) has been selected. The string entries are skipped.
        /// </summary>
        private bool SetSelLayerTableByName(string layerTableName)
        {
            foreach (var item in cbxTableName.Properties.Items)
            {
                LayerItem curLayerItem = item as LayerItem;
                if (curLayerItem == null) continue;
                if (!layerTableName.Equals(curLayerItem.LayerTableName)) continue;
                cbxTableName.SelectedItem = item;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Points the well and GUID columns at the proxy's field names for this table, then fetches
        /// each known well's range list and skips wells that have none. Each well overwrites the
        /// depth field names, so the grid uses those of the last well returned. The result maps
        /// well code to that well's table; the caller merges the rows into its own table, so grid
        /// edits reach the wells only through CellValueChanged.
        /// </summary>
        private Dictionary<string, DataTable> GetAllLayerData(string layerTableName)
        {   
             gridColWellName.FieldName = m_proxy.GetWellCodeCol(layerTableName);
            gridColGuid.FieldName = m_proxy.GetGuidCol(layerTableName);
            Dictionary<string, DataTable> allLayerDic = new Dictionary<string, DataTable>();
            foreach (var item in m_wellCodeAndName)
            {
                IRangeList curRangeList = m_proxy.GetRangeList(item.Key, layerTableName);
                if (curRangeList == null) continue;
                gridColTopDepth.FieldName = curRangeList.getTopDepthCol();
                gridColBottomDepth.FieldName = curRangeList.getBottomDepthCol();
                allLayerDic.Add(item.Key, curRangeList.getTable());
            }
            return allLayerDic;
        }
        /// <summary>
        /// The well column shows the well name when the code is known, and the raw code otherwise.
        /// A color cell is painted as a solid rectangle from its int ARGB value, with
        /// Environment.EmptyColor used for null or DBNull. Setting Handled skips the grid's default
        /// text drawing.
        /// </summary>
        private void gridViewLayer_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gridColWellName)
            {
                if (!m_wellCodeAndName.ContainsKey(e.DisplayText)) return;
                e.DisplayText = m_wellCodeAndName[e.DisplayText];
            }
            else if (e.Column == gridColColor)
            {
                Color cellClr = Environment.EmptyColor;
                if (e.CellValue != null && e.CellValue != DBNull.Value)
                    cellClr = Color.FromArgb((int)e.CellValue);
                using (SolidBrush brush = new SolidBrush(cellClr))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only groups on the well column are relabelled. ChildControllerRowCount is the number of
        /// data rows in the group and is shown as its layer count.
        /// </summary>
        private void gridViewLayer_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info == null) return;
            if (!info.Column.Equals(gridColWellName)) return;
            if (!m_wellCodeAndName.ContainsKey(info.GroupValueText)) return;
            DevExpress.Data.GroupRowInfo rkey = (info.RowKey as DevExpress.Data.GroupRowInfo);
            info.GroupText = "井名：" + m_wellCodeAndName[info.GroupValueText] + "(层数：" + rkey.ChildControllerRowCount + ")";
        }

        /// <summary>
        /// Rebuilds the unit's DataSource from every selected row. The list is cleared in place so
        /// the unit keeps the same instance. Negative handles are group rows and are skipped. A
        /// color that does not parse as an int becomes 0, a GUID that does not parse becomes
        /// Guid.Empty, and a missing depth becomes 0. LayerName and Conclusion both come from the
        /// conclusion column.
        /// </summary>
        private void gridViewLayer_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (m_isRefreshGriding) return;
            int clrInArgb = 0; Guid guidVal = Guid.Empty;
            DataRow tmpDR = null;
            LayerItem curLayerItem = cbxTableName.SelectedItem as LayerItem;
            if (m_attachUnit.DataSource != null) m_attachUnit.DataSource.Clear();
            else m_attachUnit.DataSource = new List<BaseLayer>();
            int[] selArr = gridViewLayer.GetSelectedRows();
            foreach (var item in selArr)
            {
                if (item < 0) continue;
                tmpDR = gridViewLayer.GetDataRow(item);
                ConclusionLayer curLayer = new ConclusionLayer();
                if (tmpDR[gridColColor.FieldName] == DBNull.Value) clrInArgb = Environment.EmptyColor.ToArgb();
                else int.TryParse(tmpDR[gridColColor.FieldName].ToString(), out clrInArgb);
                System.Guid.TryParse(tmpDR[gridColGuid.FieldName].ToString(), out guidVal);
                curLayer.ID = guidVal;
                curLayer.WellCode = tmpDR[gridColWellName.FieldName].ToString();
                curLayer.LayerName = curLayer.Conclusion = tmpDR[gridColConclution.FieldName].ToString();
                curLayer.RepColor = Color.FromArgb(clrInArgb);
                if (tmpDR[gridColTopDepth.FieldName] != DBNull.Value) curLayer.TopDepth = Convert.ToDouble(tmpDR[gridColTopDepth.FieldName]);
                else curLayer.TopDepth = 0;
                if (tmpDR[gridColBottomDepth.FieldName] != DBNull.Value) curLayer.BottomDepth = Convert.ToDouble(tmpDR[gridColBottomDepth.FieldName]);
                else curLayer.BottomDepth = 0;
                if (curLayerItem != null)
                {
                    curLayer.LayerTable = curLayerItem.LayerTableName;
                    curLayer.LayerColumn = curLayerItem.LayerNameCol;
                }
                m_attachUnit.DataSource.Add(curLayer);
            }
        }

        /// <summary>
        /// Writes the edited row back to its own well's range list, keyed by the row's GUID. Color
        /// and conclusion values are sent only when the well's source table has those columns; the
        /// two depths are always sent. The range list is then saved through the proxy.
        /// </summary>
        private void gridViewLayer_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (cbxTableName.SelectedItem == null) return;
            LayerItem curLayerItem = cbxTableName.SelectedItem as LayerItem;
            if (curLayerItem == null) return;
            object guidValue = gridViewLayer.GetRowCellValue(e.RowHandle, gridColGuid);
            object wellCodeValue = gridViewLayer.GetRowCellValue(e.RowHandle, gridColWellName);
            if (wellCodeValue == null || guidValue == null) return;
            Guid guidVal = Guid.NewGuid(); Guid.TryParse(guidValue.ToString(), out guidVal);
            string wellCode = wellCodeValue.ToString();
            IRangeList curRangeList = m_proxy.GetRangeList(wellCode, curLayerItem.LayerTableName);
            if (curRangeList == null) return;
            bool isHadClr = curRangeList.getTable().Columns.Contains(gridColColor.FieldName);
            bool isHadCon = curRangeList.getTable().Columns.Contains(gridColConclution.FieldName);
            Dictionary<string, object> tmpDic = new Dictionary<string, object>();
            if (isHadClr) tmpDic.Add(curLayerItem.ColorCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor));
            tmpDic.Add(curRangeList.getTopDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth));
            tmpDic.Add(curRangeList.getBottomDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth));
            if (isHadCon) tmpDic.Add(curLayerItem.LayerNameCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution));
            curRangeList.updateData(guidVal, tmpDic);
            int sourceIndex = gridViewLayer.GetDataSourceRowIndex(e.RowHandle);
            // For a column that the source table lacks, the value lives only in m_attachTable. The
            // row is found by its data-source index, because the handle follows the grouped view.
            if (e.Column == gridColColor && !isHadClr && e.Value != null) m_attachTable.Rows[sourceIndex][gridColColor.FieldName] = e.Value;
            if (e.Column == gridColConclution && !isHadCon && e.Value != null) m_attachTable.Rows[sourceIndex][gridColConclution.FieldName] = e.Value;
            m_proxy.SaveRangeList(wellCode, curLayerItem.LayerTableName);
        }

        /// <summary>
        /// Runs only in the edit form. It compares the edited value with the other depth of the
        /// focused row and fails unless top is strictly less than bottom. For example, top 1200
        /// with bottom 1150 fails, and so do equal depths. A DBNull partner passes.
        /// </summary>
        private void gridViewLayer_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            EditFormValidateEditorEventArgs eventArgs = e as EditFormValidateEditorEventArgs;
            if (eventArgs == null) return;
            if (eventArgs.Column == gridColTopDepth)
            {
                double topDepth = Convert.ToDouble(e.Value);
                object bottomValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColBottomDepth);
                if (bottomValue == DBNull.Value) return;
                double bottomDepth = Convert.ToDouble(bottomValue);
                if (topDepth < bottomDepth) return;
            }
            else if (eventArgs.Column == gridColBottomDepth)
            {
                object topValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColTopDepth);
                if (topValue == DBNull.Value) return;
                double topDepth = Convert.ToDouble(topValue);
                double bottomDepth = Convert.ToDouble(e.Value);
                if (topDepth < bottomDepth) return;
            }
            else return;

            e.ErrorText = "顶深必须小于底深!";
            e.Valid = false;
        }

        /// <summary>
        /// LayerItem entries show their alias in the edit box; the two string entries show their
        /// own text.
        /// </summary>
        private void cbxTableName_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            LayerItem curLayerItem = e.Value as LayerItem;
            if (curLayerItem == null) return;
            e.DisplayText = curLayerItem.LayerTableAlias;
        }

        private void cbxTableName_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            LayerItem curLayerItem = e.Value as LayerItem;
            if (curLayerItem == null) return;
            e.DisplayText = curLayerItem.LayerTableAlias;
        }

        /// <summary>
        /// Handles the three modes. The well list clears the layers unless m_isRefreshList is set,
        /// then binds all well codes. The range entry always clears the layers and resets the range
        /// UI. A layer table clears the layers only when leaving the well mode outside a code
        /// refresh. It then loads every well's table, merges the rows, and fills in any missing
        /// color or conclusion column before binding the grid.
        /// </summary>
        private void cbxTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null) return;
            m_wellCodeAndName = m_proxy.GetAllWellCodeAndWellName();
            LayerItem curLayerItem = cbxTableName.SelectedItem as LayerItem;
            if (curLayerItem == null)//此时选择的是井列表或范围表
            {
                if (cbxTableName.SelectedItem.ToString().Equals(WELL_LIST))
                {
                    if (!m_isRefreshList) m_attachUnit.DataSource.Clear();
                    chkListWell.DataSource = m_proxy.GetAllWellCodeList();
                    m_isSelWellMode = true;
                    chkListWell.Visible = true;
                    gridCtrlLayer.Visible = false;
                    m_ucRange.Visible = false;
                    m_isRefreshGriding = false;
                }
                else
                {
                    m_attachUnit.DataSource.Clear();
                    m_ucRange.UpdateUnitToUI();
                    m_ucRange.Visible = true;
                    chkListWell.Visible = false;
                    gridCtrlLayer.Visible = false;
                    m_isSelWellMode = false;
                }
            }
            else
            {
                if (m_isSelWellMode && !m_isRefreshGriding)
                    m_attachUnit.DataSource.Clear();
                m_isSelWellMode = false;
                chkListWell.Visible = false;
                gridCtrlLayer.Visible = true;
                Dictionary<string, DataTable> tableDic = GetAllLayerData(curLayerItem.LayerTableName);
                if (m_attachTable != null)
                {
                    // Clearing before dropping the reference empties the table object the grid is
                    // still bound to.
                    m_attachTable.Clear(); m_attachTable = null;
                }
                foreach (var item in tableDic)
                {
                    // Clone copies the first table's schema, including its columns and key,
                    // without rows. Merge then appends each well's rows; if a key is present,
                    // Merge combines rows that share it.
                    if (m_attachTable == null) m_attachTable = item.Value.Clone();
                    m_attachTable.Merge(item.Value);
                }
                gridColColor.FieldName = curLayerItem.ColorCol;
                gridColConclution.FieldName = curLayerItem.LayerNameCol;
                //检测是否有颜色和结论，如果没有，则添加默认的颜色和结论
                if (m_attachTable == null) return;
                bool isHadClr = m_attachTable.Columns.Contains(gridColColor.FieldName);
                bool isHadCon = m_attachTable.Columns.Contains(gridColConclution.FieldName);
                if (!isHadClr) m_attachTable.Columns.Add(gridColColor.FieldName, typeof(int));
                if (!isHadCon) m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(string));
                // The loop runs only when the color column was just added. Row i gets library
                // color i, so the third row gets GetColorByIndex(2).
                for (int i = 0; i < m_attachTable.Rows.Count && !isHadClr; i++)
                    m_attachTable.Rows[i][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();
                for (int i = 0; i < m_attachTable.Rows.Count && !isHadCon; i++)
                    m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";
                gridCtrlLayer.DataSource = m_attachTable;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_attachUnit.RefreshData();
            if (OnDrawedChartEvent == null) return;
            OnDrawedChartEvent();
        }

        /// <summary>
        /// Copies the layer references into the static Environment.CopyLayerList, which every
        /// instance of this control shares. The layer objects themselves are not cloned.
        /// </summary>
        private void CopySelMenu_Click(object sender, EventArgs e)
        {
            if (m_attachUnit == null) return;
            Environment.CopyLayerList.Clear();
            Environment.CopyLayerList.AddRange(m_attachUnit.DataSource);
        }

        /// <summary>
        /// Replaces the unit's layers with the copied list and then shows that list in the UI.
        /// </summary>
        private void ParseSelMenu_Click(object sender, EventArgs e)
        {
            if (m_attachUnit == null) return;
            m_attachUnit.DataSource.Clear();
            m_attachUnit.DataSource.AddRange(Environment.CopyLayerList);
            SetLayerCheckState(Environment.CopyLayerList);
        }

        /// <summary>
        /// Clears the grid selection without triggering a rebuild, then empties both the unit's
        /// layers and the shared copy list.
        /// </summary>
        private void ClearSelMenu_Click(object sender, EventArgs e)
        {
            m_isRefreshGriding = true;
            this.gridViewLayer.ClearSelection();
            if (m_attachUnit != null)
                m_attachUnit.DataSource.Clear();
            m_isRefreshGriding = false;
            Environment.CopyLayerList.Clear();
        }

        /// <summary>
        /// Reloads every well's rows from the proxy and rebinds the grid with selection events
        /// muted. Unlike the combo handler, it does not add default color or conclusion columns. It
        /// then reselects the unit's layers and expands each group that holds a selected row.
        /// GetParentRowHandle maps a data row to its group handle, and the dictionary keeps each
        /// group once, so two selected rows in one group expand it once.
        /// </summary>
        private void menuRefresh_Click(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null) return;
            LayerItem curLayerItem = (cbxTableName.SelectedItem as LayerItem);
            Dictionary<string, DataTable> tableDic = GetAllLayerData(curLayerItem.LayerTableName);
            m_isRefreshGriding = true;
            if (m_attachTable != null)
            {
                m_attachTable.Clear();
                m_attachTable = null;
            }
            foreach (var item in tableDic)
            {
                if (m_attachTable == null) m_attachTable = item.Value.Clone();
                m_attachTable.Merge(item.Value);
            }
            gridColColor.FieldName = curLayerItem.ColorCol;
            gridColConclution.FieldName = curLayerItem.LayerNameCol;
            gridCtrlLayer.DataSource = m_attachTable;
            gridCtrlLayer.RefreshDataSource();
            m_isRefreshGriding = false;

            SetLayerCheckState(m_attachUnit.DataSource);
            Dictionary<int, bool> rowGroudDic = new Dictionary<int, bool>();
            int[] selArr = gridViewLayer.GetSelectedRows();
            foreach (var item in selArr)
            {
                if (gridViewLayer.IsGroupRow(item)) { rowGroudDic.Add(item, true); continue; }
                int groupIndex = gridViewLayer.GetParentRowHandle(item);
                if (rowGroudDic.ContainsKey(groupIndex)) continue;
                rowGroudDic.Add(groupIndex, true);
            }
            foreach (var item in rowGroudDic)
                gridViewLayer.ExpandGroupRow(item.Key);
        }

        /// <summary>
        /// Paste is enabled only while the shared copy list holds at least one layer.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (Environment.CopyLayerList.Count < 1)
                ParseSelMenu.Enabled = false;
            else ParseSelMenu.Enabled = true;
        }

        /// <summary>
        /// Shows the well name for each code in the list, and the code itself when the name is
        /// unknown.
        /// </summary>
        private void chkListWell_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (!m_wellCodeAndName.ContainsKey(e.DisplayText)) return;
            e.DisplayText = m_wellCodeAndName[e.DisplayText];
        }

        /// <summary>
        /// Rebuilds the layers from the list's checked items, one whole-well layer per well. The ID
        /// parses the well code as a GUID and is Guid.Empty otherwise. The depths span negative to
        /// positive infinity. Colors follow list position, so the first checked well gets index 0
        /// and the second gets index 1.
        /// </summary>
        private void chkListWell_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (m_isRefreshList) return;
            m_attachUnit.DataSource.Clear();
            Guid tmpGuid = Guid.Empty;
            foreach (string item in chkListWell.CheckedItems)
            {
                ConclusionLayer curLayer = new ConclusionLayer();
                Guid.TryParse(item, out tmpGuid);
                curLayer.ID = tmpGuid;
                curLayer.WellCode = item;
                curLayer.LayerName = "全井";
                curLayer.Conclusion = "无结论";
                curLayer.RepColor = ColorLibrary.MainInstance.GetColorByIndex(m_attachUnit.DataSource.Count);
                curLayer.TopDepth = Double.NegativeInfinity;
                curLayer.BottomDepth = Double.PositiveInfinity;

                m_attachUnit.DataSource.Add(curLayer);
            }
        }

        /// <summary>
        /// Makes the list behave as a single choice. The user cannot uncheck the checked item.
        /// Checking another item first unchecks all the others with the guard off, so those
        /// unchecks are not cancelled. For example, with A checked, clicking B unchecks A and then
        /// checks B.
        /// </summary>
        private void chkListTable_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
        {
            if (!m_isUIOperChkList) return;
            if (e.OldValue == CheckState.Checked)
                e.Cancel = true;
            else
            {
                m_isUIOperChkList = false;
                chkListTable.UnCheckAll();
                m_isUIOperChkList = true;
            }
        }

        /// <summary>
        /// Shows a table's alias when it is known, and its name otherwise.
        /// </summary>
        private void chkListTable_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (m_tableNameAndAlias == null) return;
            if (!m_tableNameAndAlias.ContainsKey(e.DisplayText)) return;
            e.DisplayText = m_tableNameAndAlias[e.DisplayText];
        }

        private void chkListTable_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            //和图片保持一致，设置TableIndex属性
            if (e.State != CheckState.Checked) return; //只处理选择的情况
            // Every X and Y axis index receives the checked table's name. The alias is updated
            // only when the name is in the alias map; otherwise the old alias stays.
            if (m_attachUnit == null) return;
            XYUnit curXYUnit = m_attachUnit as XYUnit;
            if (curXYUnit == null) return;
            if (curXYUnit.XAxisIndexList != null)
                foreach (var item in curXYUnit.XAxisIndexList)
                {
                    item.TableName = chkListTable.GetItem(e.Index).ToString();
                    if (!m_tableNameAndAlias.ContainsKey(item.TableName)) continue;
                    item.TableAlias = m_tableNameAndAlias[item.TableName];
                }
            if (curXYUnit.YAxisIndexList != null)
                foreach (var item in curXYUnit.YAxisIndexList)
                {
                    item.TableName = chkListTable.GetItem(e.Index).ToString();
                    if (!m_tableNameAndAlias.ContainsKey(item.TableName)) continue;
                    item.TableAlias = m_tableNameAndAlias[item.TableName];
                }
        }
    }
}
