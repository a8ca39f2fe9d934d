/*
 * Event handlers for the layer-selection panel. They turn grid, well-checklist and combo-box
 * actions into the layer list held in m_attachUnit.DataSource, which drawing later reads. The
 * entry chosen in cbxTableName decides which view the layer tab shows: the well checklist, the
 * range control, the point control, or the grouped grid. For the grid, m_attachTable is built by
 * merging every well's range table and filling in missing color and conclusion columns. Grid edits
 * are written back through the well's range list, saved, and raised through
 * OnLayerValueChangedEvent. The m_isRefreshGriding and m_isRefreshList flags are set around
 * code-driven selection changes so the selection and check handlers do not rebuild the layer list
 * while it is being restored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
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
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.XYUnit;
using Environment = TeldaRex.Constant.Environment;

namespace TeldaRex.Mod
{
    //Conclution部分源码.
    public partial class ModSelDSTrend
    {
        /// <summary>
        /// Shows the well name in place of the stored well code, and paints the color column as a
        /// solid swatch built from its stored ARGB integer.
        /// </summary>
        private void gridViewLayer_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gridColWellName)
            {
                // A code with no entry in m_wellCodeAndName keeps its raw text.
                if (!m_wellCodeAndName.ContainsKey(e.DisplayText))
                    return;
                e.DisplayText = m_wellCodeAndName[e.DisplayText];
            }
            else if (e.Column == gridColColor)
            {
                // A null or DBNull cell falls back to Environment.EmptyColor. Any other value is
                // cast straight to int, matching repColorPick storing colors as integers.
                Color cellColor =Environment.EmptyColor;
                if (e.CellValue != null && !DBNull.Value.Equals(e.CellValue))
                    cellColor = Color.FromArgb((int)e.CellValue);
                using (var brush = new SolidBrush(cellColor))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                // Marking the event handled stops the grid from drawing its default text over the
                // swatch.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rewrites only well-name group captions as the well's name plus the number of child rows.
        /// For example, a well with three layers is shown as "井名：&lt;name&gt;(层数：3)". Other
        /// groupings, and codes with no known name, keep the default caption.
        /// </summary>
        private void gridViewLayer_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo rowInfo = e.Info as GridGroupRowInfo;
            if (rowInfo == null)
                return;
            if (rowInfo.Column != gridColWellName)
                return;
            if (!m_wellCodeAndName.ContainsKey(rowInfo.GroupValueText))
                return;
            GroupRowInfo groupInfo = rowInfo.RowKey as GroupRowInfo;
            rowInfo.GroupText = "井名：" + m_wellCodeAndName[rowInfo.GroupValueText] + "(层数：" + groupInfo.ChildControllerRowCount + ")";
        }

        /// <summary>
        /// Rebuilds the whole layer list from the grid's current selection on every change; it
        /// never adds or removes a single layer.
        /// </summary>
        private void gridViewLayer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skipped while code moves the selection (SetLayerCheckState, ClearSelMenu_Click,
            // menuRefresh_Click), so a list being restored is not overwritten halfway through.
            if (m_isRefreshGriding)
                return;
            int curColor;
            Guid guid = Guid.Empty;
            DataRow curRow = null;
            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;

            if (m_attachUnit.DataSource != null)
                m_attachUnit.DataSource.Clear();
            else m_attachUnit.DataSource = new List<BaseLayer>();
                
            //改变AttachDataRell的值
            int[] rows = gridViewLayer.GetSelectedRows();
            foreach (int row in rows)
            {
                // Group rows have negative handles and can be checked through the group selector,
                // but they have no data row behind them.
                if (row < 0) continue;
                curRow = gridViewLayer.GetDataRow(row);
                var aLayer = new ConclusionLayer();
                // A DBNull color uses EmptyColor. A value that fails to parse leaves curColor at
                // 0, which is transparent black.
                if (curRow[gridColColor.FieldName] == DBNull.Value)
                    curColor = Environment.EmptyColor.ToArgb();
                else
                    int.TryParse(curRow[gridColColor.FieldName].ToString(), out curColor);
                // A Guid text that does not parse sets guid to Guid.Empty.
                Guid.TryParse(curRow[gridColGuid.FieldName].ToString(), out guid);
                aLayer.ID = guid;
                aLayer.WellCode = curRow[gridColWellName.FieldName].ToString();
                // LayerName and Conclusion both take the conclusion column's value.
                aLayer.LayerName = aLayer.Conclusion = curRow[gridColConclution.FieldName].ToString();
                aLayer.RepColor = Color.FromArgb(curColor);
                // Empty top or bottom depths become 0.
                if (curRow[gridColTopDepth.FieldName] != DBNull.Value)
                    aLayer.TopDepth = Convert.ToDouble(curRow[gridColTopDepth.FieldName]);
                else
                    aLayer.TopDepth = 0;
                if (curRow[gridColBottomDepth.FieldName] != DBNull.Value)
                    aLayer.BottomDepth = Convert.ToDouble(curRow[gridColBottomDepth.FieldName]);
                else
                    aLayer.BottomDepth = 0;
                // Recording the source table and name column lets SetLayerCheckState later find
                // and reselect the table these layers came from.
                if (layerItem != null)
                {
                    aLayer.LayerTable = layerItem.LayerTableName;
                    aLayer.LayerColumn = layerItem.LayerNameCol;
                }
                m_attachUnit.DataSource.Add(aLayer);
            }
        }

        /// <summary>
        /// Persists an edited row. It builds a column-to-value map for the well's range list, keyed
        /// by the row's Guid, with top and bottom depth always included. Color and conclusion are
        /// included only when the well's own table has those columns. It then calls updateData,
        /// notifies listeners, mirrors color and conclusion into m_attachTable where the source
        /// lacks them, and saves the list.
        /// </summary>
        private void gridViewLayer_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;
            var layerItem = cbxTableName.SelectedItem as LayerItem;
            if (layerItem == null)
                return;
            object o = gridViewLayer.GetRowCellValue(e.RowHandle, gridColGuid);
            object o1 = gridViewLayer.GetRowCellValue(e.RowHandle, gridColWellName);
            if (o1 == null || o == null)
                return;
            // TryParse always overwrites id, and sets it to Guid.Empty when the text does not
            // parse.
            Guid id = Guid.NewGuid();
            Guid.TryParse(o.ToString(), out id);
            string wellCode = o1.ToString();
            IRangeList rangeList = m_proxy.GetRangeList(wellCode, layerItem.LayerTableName);
            if (rangeList == null)
                return;
            // This checks the well's source table, not m_attachTable, because m_attachTable has
            // had both columns added during loading.
            bool haveColorCol = rangeList.getTable().Columns.Contains(gridColColor.FieldName);
            bool haveConclutionCol = rangeList.getTable().Columns.Contains(gridColConclution.FieldName);
            Dictionary<string, object> colValueList = new Dictionary<string, object>();
            // The map key layerItem.ColorCol is the same name that gridColColor.FieldName was set
            // to when the table was selected, so the check and the key match.
            if (haveColorCol)
                colValueList.Add(layerItem.ColorCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor));
            colValueList.Add(rangeList.getTopDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth));
            colValueList.Add(rangeList.getBottomDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth));
            if (haveConclutionCol)
                colValueList.Add(layerItem.LayerNameCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution));
            rangeList.updateData(id, colValueList);
            // A DBNull depth is sent as 0 and a DBNull color as EmptyColor. The conclusion is sent
            // as text.
            if (OnLayerValueChangedEvent != null)
                OnLayerValueChangedEvent(id,
                                         DBNull.Value.Equals(gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth)) ? 0 : Convert.ToDouble(gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth)),
                                         DBNull.Value.Equals(gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth)) ? 0 : Convert.ToDouble(gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth)),
                                         gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution).ToString(),
                                         Color.FromArgb(
                                             DBNull.Value.Equals(gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor))
                                                 ? Environment.EmptyColor.ToArgb()
                                                 : Convert.ToInt32(
                                                 gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor))));
            // Converts the view handle into the m_attachTable row index, because grouping and
            // sorting make the two differ.
            int sourceRowIndex = gridViewLayer.GetDataSourceRowIndex(e.RowHandle);
            // When the source table has no such column, the value lives only in the column added
            // to m_attachTable, so it is written there.
            if (e.Column == gridColColor && !haveColorCol && e.Value != null)
                m_attachTable.Rows[sourceRowIndex][gridColColor.FieldName] = e.Value;
            if (e.Column == gridColConclution && !haveConclutionCol && e.Value != null)
                m_attachTable.Rows[sourceRowIndex][gridColConclution.FieldName] = e.Value;
            m_proxy.SaveRangeList(wellCode, layerItem.LayerTableName);
        }

        /// <summary>
        /// Rejects a depth edited in the edit form unless top is strictly less than bottom,
        /// comparing against the other depth of the focused row. For example, top 1520 with bottom
        /// 1500 fails, and equal depths also fail.
        /// </summary>
        private void gridViewLayer_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Only edit-form validation is checked; this matches the view's EditForm editing mode.
            var a = e as EditFormValidateEditorEventArgs;
            if (a == null)
                return;
            if (a.Column == gridColTopDepth)
            {
                var topDepth = Convert.ToDouble(e.Value);
                var bottomValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColBottomDepth);
                // If the other depth is empty, there is nothing to compare, so the value is
                // accepted.
                if (bottomValue == DBNull.Value)
                    return;
                var bottomDepth = Convert.ToDouble(bottomValue);
                if (topDepth < bottomDepth)
                    return;
            }
            else if (a.Column == gridColBottomDepth)
            {
                var topValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColTopDepth);
                if (topValue == DBNull.Value)
                    return;
                var topDepth = Convert.ToDouble(topValue);
                var bottomDepth = Convert.ToDouble(e.Value);
                if (topDepth < bottomDepth)
                    return;
            }
            else
                return;
            e.ErrorText = "顶深必须小于底深!";
            e.Valid = false;
        }

        /// <summary>
        /// Shows the m_repValMap description for a RepValMode value; unmapped modes keep their
        /// default text.
        /// </summary>
        private void cbxRepValMode_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            var repValMode = (RepValMode) e.Value;
            if (m_repValMap.ContainsKey(repValMode))
                e.DisplayText = m_repValMap[repValMode];
        }


        /// <summary>
        /// Pushes the chosen mode into the unit at once. UpdateAdapterByUI reads the combo again
        /// when drawing.
        /// </summary>
        private void cbxRepValMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxRepValMode.SelectedItem == null || m_attachUnit == null)
                return;
            m_attachUnit.RepValueMode = (RepValMode) cbxRepValMode.SelectedItem;
        }

        /// <summary>
        /// Gives drop-down items the same descriptions as the edit text.
        /// </summary>
        private void cbxRepValMode_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            var repValMode = (RepValMode)e.Value;
            if (m_repValMap.ContainsKey(repValMode))
                e.DisplayText = m_repValMap[repValMode];
        }

        /// <summary>
        /// Switches the layer tab to the view that matches the selected entry and loads that
        /// entry's data.
        /// </summary>
        private void cbxTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;
            // Reloaded on every switch, because GetAllLayerData walks this map to decide which
            // wells to load.
            m_wellCodeAndName = m_proxy.GetAllWellCodeAndWellName();
            //切层.
            var item = cbxTableName.SelectedItem as LayerItem;
            if (item == null)
            {
                // Entries that are not LayerItem are the plain strings added for the well list and
                // the range table.
                var isWellList = cbxTableName.SelectedItem.ToString().Equals(WELL_LIST);
                var isRange = cbxTableName.SelectedItem.ToString().Equals(Environment.RANGE_TABLE_NAME);
                if (isWellList)
                {
                    // While SetLayerCheckState or the constructor is selecting this entry, the
                    // current layers are kept so they can be shown as checked.
                    if (!m_isRefreshList)
                        m_attachUnit.DataSource.Clear();
                    chkListWell.DataSource = m_proxy.GetAllWellCodeList();
                    chkListWell.Visible = true;
                    gridCtrlLayer.Visible = false;
                    m_ucRange.Visible = false;
                    m_ucPoint.Visible = false;
                    // The well list and point tables use a fixed value mode (AllValue); see
                    // SetComboxItemsByNoRange.
                    SetComboxItemsByNoRange(false);
                    m_isRefreshGriding = false;
                    return;
                }
                else if (isRange)
                {
                    // SetLayerCheckState sets m_isRefreshGriding before selecting the range entry,
                    // so the layers it is restoring are not cleared here.
                    if (!m_isRefreshGriding)
                        m_attachUnit.DataSource.Clear();
                    m_ucRange.UpdateUnitToUI();
                    m_ucRange.Visible = true;
                    chkListWell.Visible = false;
                    gridCtrlLayer.Visible = false;
                    m_ucPoint.Visible = false;
                    SetComboxItemsByNoRange(true);
                    m_isRefreshGriding = false;
                    return;
                }
            }
            else
            {
                chkListWell.Visible = false;
                m_ucRange.Visible = false;
                //取得当前选中的LayerTable.
                string curLayerTableName = item.LayerTableName;
                // Tables that are not range tables go to the point control, which loads its own
                // data. The flag passed tells it whether layers are being restored.
                if (!m_proxy.CheckTableIsRange("default", curLayerTableName))
                {
                    gridCtrlLayer.Visible = false;
                    SetComboxItemsByNoRange(false);
                    m_ucPoint.UpdateTableNameSelectedIndexChanged(m_isRefreshGriding, item);
                    return;
                }
                else
                {
                    m_ucPoint.Visible = false;
                    gridCtrlLayer.Visible = true; //分段表.
                    SetComboxItemsByNoRange(true);
                    if (!m_isRefreshGriding)
                        m_attachUnit.DataSource.Clear();
                    //想目前的View传入数据.
                    Dictionary<string, DataTable> tableList = GetAllLayerData(item.LayerTableName);
                    // The previous merged table is emptied and dropped before the new one is
                    // built.
                    if (m_attachTable != null)
                    {
                        m_attachTable.Clear();
                        m_attachTable = null;
                    }
                    // The first well's table is cloned for its schema, then every well's rows are
                    // merged in. For example, wells with 3 and 2 layers give 5 rows.
                    foreach (var table in tableList)
                    {
                        if (m_attachTable == null)
                            m_attachTable = table.Value.Clone();
                        m_attachTable.Merge(table.Value);
                    }
                    gridColColor.FieldName = item.ColorCol;
                    gridColConclution.FieldName = item.LayerNameCol;
                    //为m_attachTable添加默认字段
                    if (m_attachTable == null)
                        return;
                    bool haveColorCol = m_attachTable.Columns.Contains(gridColColor.FieldName);
                    bool haveConclutionCol = m_attachTable.Columns.Contains(gridColConclution.FieldName);
                    // Columns that are missing are added so the grid can always show color and
                    // conclusion. Only added columns receive defaults.
                    if (!haveColorCol)
                        m_attachTable.Columns.Add(gridColColor.FieldName, typeof (int));
                    if (!haveConclutionCol)
                        m_attachTable.Columns.Add(gridColConclution.FieldName, typeof (string));
                    // The loop condition includes the have-column flag, so an existing column
                    // keeps its stored values. Row i gets color i from m_layerClrLib.
                    for (int i = 0; i < m_attachTable.Rows.Count && !haveColorCol; i++)
                        m_attachTable.Rows[i][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();
                    for (int i = 0; i < m_attachTable.Rows.Count && !haveConclutionCol; i++)
                        m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";
                    gridCtrlLayer.DataSource = m_attachTable;
                }
            }
        }

        /// <summary>
        /// Fits the value-mode combo to the source type. Non-range sources get AllValue added, the
        /// combo disabled and locked to it, and grouping reset to "井名+深度". Range sources drop
        /// AllValue and default to MaxValue. m_repValMap is the dictionary passed to the
        /// constructor, so these additions and removals change that same object.
        /// </summary>
        private void SetComboxItemsByNoRange(bool isRange)
        {
            if (!isRange)
            {
                if (!m_repValMap.ContainsKey(RepValMode.AllValue))
                    m_repValMap.Add(RepValMode.AllValue, RepValMode.AllValue.ToDesc());
                cbxRepValMode.Properties.Items.Clear();
                cbxRepValMode.Properties.Items.AddRange(m_repValMap.Keys.ToList());
                cbxRepValMode.Enabled = false;
                cbxRepValMode.SelectedItem = RepValMode.AllValue;
                cbxQuickGroup.EditValue = "井名+深度";
            }
            else
            {
                if (m_repValMap.ContainsKey(RepValMode.AllValue))
                    m_repValMap.Remove(RepValMode.AllValue);
                cbxRepValMode.Properties.Items.Clear();
                cbxRepValMode.Properties.Items.AddRange(m_repValMap.Keys.ToList());
                cbxRepValMode.Enabled = true;
                cbxRepValMode.SelectedItem = RepValMode.MaxValue;
            }
        }

        /// <summary>
        /// Shows a layer table's alias instead of the object's text in the edit box.
        /// </summary>
        private void cbxTableName_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            var item = e.Value as LayerItem;
            if (item == null)
                return;
            e.DisplayText = item.LayerTableAlias;
        }

        /// <summary>
        /// Shows the same alias in the drop-down items.
        /// </summary>
        private void cbxTableName_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            var item = e.Value as LayerItem;
            if (item == null)
                return;
            e.DisplayText = item.LayerTableAlias;
        }

        /// <summary>
        /// Rebuilds the unit's adapters from the current choices, refreshes its data, then tells
        /// listeners that a chart was drawn.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            UpdateAdapterByUI();
            m_attachUnit.RefreshData();
            if (OnDrawedChartEvent != null)
                OnDrawedChartEvent();
        }

        /// <summary>
        /// When moving to the axis tab, refreshes its tree with the wells present in the current
        /// layer selection.
        /// </summary>
        private void xtraTabDS_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.Page == xtraTabPageAxis && m_attachUnit.DataSource != null)
            {
                DataConverter converter = new DataConverter();
                var layerDic = converter.GroupByWell(m_attachUnit.DataSource);
                if (layerDic == null)
                    return;
                ucSelAxisTrend.RefreshAxisIndexTree(layerDic.Keys.ToList());
            }
        }

        /// <summary>
        /// Copies the layer references into the static Environment.CopyLayerList, which any panel
        /// can paste from.
        /// </summary>
        private void CopySelMenu_Click(object sender, EventArgs e)
        {
            if (m_attachUnit == null) return;
            Environment.CopyLayerList.Clear();
            Environment.CopyLayerList.AddRange(m_attachUnit.DataSource);
        }

        /// <summary>
        /// Replaces the current layers with the copied ones, then shows them as selected.
        /// </summary>
        private void ParseSelMenu_Click(object sender, EventArgs e)
        {
            if (m_attachUnit == null) return;
            m_attachUnit.DataSource.Clear();
            m_attachUnit.DataSource.AddRange(Environment.CopyLayerList);
            SetLayerCheckState(Environment.CopyLayerList);
        }

        /// <summary>
        /// The flag stops SelectionChanged from rebuilding the list while the selection is cleared.
        /// The shared copy list is emptied as well.
        /// </summary>
        private void ClearSelMenu_Click(object sender, EventArgs e)
        {
            m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            if (m_attachUnit != null)
                m_attachUnit.DataSource.Clear();
            m_isRefreshGriding = false;
            Environment.CopyLayerList.Clear();
        }

        /// <summary>
        /// Reloads the grid for the current table, then restores the selection from the unit's
        /// layers and expands the groups that hold selected rows.
        /// </summary>
        private void menuRefresh_Click(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;
            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;
            if (layerItem == null)
                return;

            Dictionary<string, DataTable> tableList = GetAllLayerData(layerItem.LayerTableName);

            // Raised only after loading; it stays on while the grid is rebound so selection events
            // fired by the rebind are ignored.
            m_isRefreshGriding = true;

           if (m_attachTable != null)
            {
                m_attachTable.Clear();
                m_attachTable = null;
            }

            foreach (var table in tableList)
            {
                if (m_attachTable == null)
                    m_attachTable = table.Value.Clone();
                m_attachTable.Merge(table.Value);
            }
            gridColColor.FieldName = layerItem.ColorCol;
            gridColConclution.FieldName = layerItem.LayerNameCol;
            if (m_attachTable != null)
            {
                bool haveColorCol = m_attachTable.Columns.Contains(gridColColor.FieldName);
                bool haveConclutionCol = m_attachTable.Columns.Contains(gridColConclution.FieldName);
                if (!haveColorCol)
                    m_attachTable.Columns.Add(gridColColor.FieldName, typeof (int));
                if (!haveConclutionCol)
                    m_attachTable.Columns.Add(gridColConclution.FieldName, typeof (string));
                for (int i = 0; i < m_attachTable.Rows.Count && !haveColorCol; i++)
                    m_attachTable.Rows[i][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();
                for (int i = 0; i < m_attachTable.Rows.Count && !haveConclutionCol; i++)
                    m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";
            }
            gridCtrlLayer.DataSource = m_attachTable;
            gridCtrlLayer.RefreshDataSource();
            m_isRefreshGriding = false;
            // SetLayerCheckState selects the rows again and may also reselect cbxTableName.
            SetLayerCheckState(m_attachUnit.DataSource);

            // Used as a set of group handles to expand: selected group rows themselves, plus the
            // parent group of each selected data row, each added once.
            Dictionary<int, bool> GroupRowTree = new Dictionary<int, bool>();
            int[] rows = gridViewLayer.GetSelectedRows();
            foreach (int Index in rows)
            {
                if (gridViewLayer.IsGroupRow(Index))
                    GroupRowTree.Add(Index, true);
                else
                {
                    int parentRowHandle = gridViewLayer.GetParentRowHandle(Index);
                    if (GroupRowTree.ContainsKey(parentRowHandle))
                        continue;
                    GroupRowTree.Add(parentRowHandle, true);
                }
            }
            foreach (var item in GroupRowTree)
                gridViewLayer.ExpandGroupRow(item.Key);
        }

        /// <summary>
        /// Paste is enabled only when something has been copied.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (Environment.CopyLayerList.Count < 1)
                ParseSelMenu.Enabled = false;
            else
                ParseSelMenu.Enabled = true;
        }

        /// <summary>
        /// Shows well names instead of codes in the checklist.
        /// </summary>
        private void chkListWell_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            if (!m_wellCodeAndName.ContainsKey(e.DisplayText)) return;
            e.DisplayText = m_wellCodeAndName[e.DisplayText];
        }

        /// <summary>
        /// Rebuilds the layer list from the checked wells. Each well becomes a whole-well layer
        /// with infinite depth bounds, so every depth falls inside it.
        /// </summary>
        private void chkListWell_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_isRefreshList)
                return;
            m_attachUnit.DataSource.Clear();
            Guid guid = Guid.Empty;
            foreach (string curWellCode in chkListWell.CheckedItems)
            {
                var layer = new ConclusionLayer();
                // A well code that is not a Guid gives Guid.Empty as the layer ID.
                Guid.TryParse(curWellCode, out guid);
                layer.ID = guid;
                layer.WellCode = curWellCode;
                layer.LayerName = "全井";
                layer.Conclusion = "无结论";
                // The index is the count before adding, so the first checked well gets color 0,
                // the second color 1, and so on.
                layer.RepColor = ColorLibrary.MainInstance.GetColorByIndex(m_attachUnit.DataSource.Count);
                layer.TopDepth = Double.NegativeInfinity;
                layer.BottomDepth = Double.PositiveInfinity;
                m_attachUnit.DataSource.Add(layer);
            }
        }

        /// <summary>
        /// Before the drop-down opens, replaces each layer table that has custom child tables with
        /// one item per child. The child items share the parent's name and color columns, and the
        /// parent itself is dropped. Tables without children stay as they are. Duplicate table
        /// names are skipped, so running this again does not repeat items.
        /// </summary>
        private void cbxTableName_QueryPopUp(object sender, CancelEventArgs e)
        {
            List<object> resultList = new List<object>();
            Dictionary<string, LayerItem> layerItemList = new Dictionary<string, LayerItem>();
            foreach (object obj in cbxTableName.Properties.Items)
            {
                LayerItem item = obj as LayerItem;
                if (item == null)
                {
                    resultList.Add(obj);
                    continue;
                }
                else
                {
                    if (layerItemList.ContainsKey(item.LayerTableName))
                        continue;
                    Dictionary<string, string> customTableList = m_proxy.GetAllCustomTableByParentName(item.LayerTableName);
                    if (customTableList.Count == 0)
                    {
                        layerItemList.Add(item.LayerTableName, item);
                    }
                    else
                    {
                        foreach (KeyValuePair<string, string> tableItem in customTableList)
                        {
                            if (layerItemList.ContainsKey(tableItem.Key))
                                continue;
                            LayerItem newLayerItem = new LayerItem() { LayerTableName = tableItem.Key, LayerTableAlias = tableItem.Value, LayerNameCol = item.LayerNameCol, ColorCol = item.ColorCol };
                            layerItemList.Add(newLayerItem.LayerTableName, newLayerItem);
                        }
                    }
                }
            }
            // Rebuilds the list with plain string entries first, then the layer tables.
            cbxTableName.Properties.Items.Clear();
            if (resultList.Count > 0)
                cbxTableName.Properties.Items.AddRange(resultList);
            List<LayerItem> layerItemTableList = layerItemList.Values.ToList();
            if (layerItemTableList.Count > 0)
                cbxTableName.Properties.Items.AddRange(layerItemTableList);
        }
    }
}
