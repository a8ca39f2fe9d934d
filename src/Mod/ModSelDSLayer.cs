/*
 * Lets the user pick which conclusion-layer records a drawing unit uses: either from a grid that
 * merges one table's records across all wells the proxy lists, or through the embedded range
 * control. The constructor and RefreshUIByAttachUnit bind a BaseUnit. Switching the table combo
 * reloads m_attachTable from the proxy, points the grid columns at that table's field names, and
 * adds colour and conclusion columns when the table lacks them. Grid selection changes rebuild the
 * unit's DataSource as ConclusionLayer objects, except while m_isRefreshGriding is set because
 * selection is being changed from code. Cell edits are written back through the proxy and reported
 * by OnLayerValueChangedEvent; the draw button refreshes the unit and raises OnDrawedChartEvent.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNetBaseUI;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Constant;
using TeldaRex.Class;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using Environment = TeldaRex.Constant.Environment;
#endregion
namespace TeldaRex.Mod
{
    public partial class ModSelDSLayer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 结论选择层
        /// </summary>
        /// <param name="layerList">可选表列表</param>
        /// <param name="repValMap">代表值取值方式</param>
        /// <param name="attachUnit">关联绘制单元</param>
        /// <param name="IProxy">数据访问代理</param>
        /// <param name="isMultiSel">是否允许多选结论记录</param>
        public ModSelDSLayer(List<LayerItem> layerList, Dictionary<RepValMode, string> repValMap, BaseUnit attachUnit, IChartProxy IProxy, bool isMultiSel = true)
        {
            // The well code to well name map is loaded before anything else, because the custom
            // draw handlers and the table switch look names up in it.
            InitializeComponent();
            this.m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            this.m_proxy = IProxy;
            this.m_attachUnit = attachUnit;

            // The range control is stacked over the grid and filled to the same area; the table
            // switch toggles which of the two is visible.
            m_ucRange = new ModSelRange(attachUnit, m_proxy);
            this.m_ucRange.Visible = false;
            this.Controls.Add(m_ucRange);
            this.Controls.SetChildIndex(m_ucRange, 0);
            this.m_ucRange.Dock = DockStyle.Fill;

            // The range entry is a plain string placed first, so index 0 is always the range
            // pseudo-table and the LayerItem entries follow it.
            this.cbxTableName.Properties.Items.Add(Environment.RANGE_TABLE_NAME);
            this.cbxTableName.Properties.Items.AddRange(layerList);
            // The unit's current layers are snapshotted first, because selecting index 0 below
            // fires cbxTableName_SelectedIndexChanged, and its range branch clears the unit's
            // DataSource.
            List<BaseLayer> prevLayers = attachUnit.DataSource == null ? null : new List<BaseLayer>(attachUnit.DataSource);
            if (this.cbxTableName.Properties.Items.Count > 0)
                this.cbxTableName.SelectedIndex = 0;
            // This restores the unit's previous selection after the combo handler emptied it, so
            // SetLayerCheckState at the end can re-check those records.
            if (prevLayers != null && this.m_attachUnit.DataSource != null)
            {
                this.m_attachUnit.DataSource.Clear();
                this.m_attachUnit.DataSource.AddRange(prevLayers);
            }

            // The layer colour library is read from
            // Config/ChartAnalyseModule/ChartColorLibrary/LayerClrLib.xml under the application
            // base directory. Its colours are assigned by row index when a table has no colour
            // column.
            this.m_layerClrLib.Open(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "ChartAnalyseModule" + Path.DirectorySeparatorChar + "ChartColorLibrary" + Path.DirectorySeparatorChar + "LayerClrLib.xml");
            if (this.m_layerClrLib.ColorGroup.Count > 1)
                this.m_layerClrLib.ActiveColorGroup(1);

            this.m_repValMap = repValMap;
            cbxRepValMode.Properties.Items.AddRange(this.m_repValMap.Keys.ToList());
            // Setting SelectedItem fires cbxRepValMode_SelectedIndexChanged, which writes the same
            // mode back into the unit.
            cbxRepValMode.SelectedItem = attachUnit.RepValueMode;
            this.m_isMultiSelect = isMultiSel;
            // This runs last, once the combo, colour library and flags are in place, so the grid
            // or range control shows what the unit already holds.
            SetLayerCheckState(this.m_attachUnit.DataSource);
        }
        /// <summary>
        /// 代表值显示
        /// </summary>
        public delegate bool OnDrawedChart();
        /// <summary>
        /// 代表值显示委托
        /// </summary>
        public event OnDrawedChart OnDrawedChartEvent;

        /// <summary>
        /// Raised from gridViewLayer_CellValueChanged after a record is saved through the proxy. It
        /// carries the record ID, the depths (DBNull becomes 0), the conclusion text and the
        /// colour.
        /// </summary>
        public delegate bool OnLayerValueChanged(Guid id, double top, double bottom, string name, Color color);
        public event OnLayerValueChanged OnLayerValueChangedEvent;

        #region 私有成员(只读属性)
        /// <summary>
        /// 多选标志
        /// </summary>
        private bool m_isMultiSelect = false;
        /// <summary>
        /// Re-entrancy guard. While it is true, gridViewLayer_SelectionChanged returns at once, so
        /// selection changes made by code do not overwrite the unit's DataSource.
        /// </summary>
        private bool m_isRefreshGriding = false;
        /// <summary>
        /// 数据访问代理
        /// </summary>
        private IChartProxy m_proxy = null;
        /// <summary>
        /// 待处理表
        /// </summary>
        private DataTable m_attachTable = null;
        /// <summary>
        /// 待处理单元
        /// </summary>
        private BaseUnit m_attachUnit = null;
        /// <summary>
        /// 井名列表
        /// </summary>
        private Dictionary<string, string> m_wellCodeAndName = null;
        /// <summary>
        /// 表名和名称
        /// </summary>
        private Dictionary<string, string> m_layerAliasAndName = new Dictionary<string, string>();
        /// <summary>
        /// 代表值取值方式
        /// </summary>
        private Dictionary<RepValMode, string> m_repValMap = null;
        /// <summary>
        /// 范围自定义控件
        /// </summary>
        private ModSelRange m_ucRange = null;
        /// <summary>
        /// 结论颜色库
        /// </summary>
        private ColorLibrary m_layerClrLib = new ColorLibrary();
        #endregion

        /// <summary>
        /// 刷新数据控件UI
        /// </summary>
        /// <param name="attachUnit"></param>
        /// <returns></returns>
        public bool RefreshUIByAttachUnit(BaseUnit attachUnit)
        {
            // Rebinds this selector to another unit. The range control and the grid check state
            // are both resynced from the new unit's DataSource.
            this.m_attachUnit = attachUnit;
            this.m_ucRange.ReSetAttachUnit(this.m_attachUnit);
            SetLayerCheckState(m_attachUnit.DataSource);
            cbxRepValMode.SelectedItem = attachUnit.RepValueMode;
            return true;
        }

        /// <summary>
        /// 根据单元已选记录刷新选择器UI
        /// </summary>
        /// <param name="layerList">已选结论记录集合</param>
        /// <returns></returns>
        private bool SetLayerCheckState(List<BaseLayer> layerList)
        {
            // The guard is raised before ClearSelection, so clearing does not make
            // SelectionChanged empty the unit's list. Every return path lowers it again.
            this.m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            if (layerList == null || layerList.Count < 1)
            {
                this.m_isRefreshGriding = false;
                return false;
            }
            // Only the first layer's table decides which mode is shown. A list is treated as
            // wholly range-based or wholly table-based.
            if (layerList[0].LayerTable.Equals(Environment.RANGE_TABLE_NAME))
            {
                // A copy is taken because switching the combo to the range entry clears the unit's
                // DataSource, and layerList may be that same list instance.
                List<BaseLayer> selList = new List<BaseLayer>(layerList);
                cbxTableName.SelectedItem = Environment.RANGE_TABLE_NAME;
                this.m_ucRange.UpdateUnitToUI(selList);
                this.m_isRefreshGriding = false;
            }
            else
            {
                // Switching the combo to the matching LayerItem reloads m_attachTable for that
                // table before rows are looked up in it.
                SetSelLayerTableByName(layerList[0].LayerTable);
                foreach (var item in layerList)
                {
                    ConclusionLayer layer = item as ConclusionLayer;
                    if (layer == null || this.m_attachTable == null)
                        continue;
                    // Rows.Find searches by the table's primary key. Layers whose ID is not in the
                    // merged table, or that are not ConclusionLayer, are skipped without error.
                    DataRow row = this.m_attachTable.Rows.Find(layer.ID);
                    if (row == null)
                        continue;
                    // The row's position in m_attachTable is turned into a grid row handle,
                    // because grouping and sorting make handles differ from data indexes.
                    int idx = gridViewLayer.GetRowHandle(this.m_attachTable.Rows.IndexOf(row));
                    gridViewLayer.SelectRow(idx);
                }
                this.m_isRefreshGriding = false;
            }
            return true;
        }
        /// <summary>
        /// 根据表名设置当前选中目标层名
        /// </summary>
        /// <param name="layerTableName">表名</param>
        /// <returns></returns>
        private bool SetSelLayerTableByName(string layerTableName)
        {
            // Linear scan of the combo items. The range string is not a LayerItem and is skipped.
            // The first item whose LayerTableName matches is selected, and false means no item
            // matched.
            foreach (var item in cbxTableName.Properties.Items)
            {
                LayerItem layerItem = item as LayerItem;
                if (layerItem == null)
                    continue;

                if (!layerTableName.Equals(layerItem.LayerTableName))
                    continue;
                this.cbxTableName.SelectedItem = item;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取表数据集
        /// </summary>
        /// <param name="layerTableName">表名</param>
        /// <returns></returns>
        private Dictionary<string, DataTable> GetAllLayerData(string layerTableName)
        {
            // Side effect: the well and ID grid columns are pointed at this table's field names
            // before any data is bound.
            gridColWellName.FieldName = m_proxy.GetWellCodeCol(layerTableName);
            gridColGuid.FieldName = m_proxy.GetGuidCol(layerTableName);

            Dictionary<string, DataTable> dicAll = new Dictionary<string, DataTable>();
            // One range list is fetched per known well, and wells with no data (null) are left
            // out. The returned dictionary is keyed by well code.
            foreach (var item in m_wellCodeAndName)
            {
                //取数
                IRangeList ranger = m_proxy.GetRangeList(item.Key, layerTableName);
                if (ranger == null)
                    continue;
                // The depth column names are overwritten for each well, so the last well with data
                // decides them. The columns are expected to have the same names across wells.
                gridColTopDepth.FieldName = ranger.getTopDepthCol();
                gridColBottomDepth.FieldName = ranger.getBottomDepthCol();
                dicAll.Add(item.Key, ranger.getTable());
            }
            return dicAll;
        }

        private void gridViewLayer_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // The well column holds codes. The code is replaced by its name when the map has it;
            // unknown codes are drawn as stored.
            if (e.Column == gridColWellName)
            {
                if (!m_wellCodeAndName.ContainsKey(e.DisplayText))
                    return;
                e.DisplayText = m_wellCodeAndName[e.DisplayText];
            }
            else if (e.Column == gridColColor)
            {
                // Colours are stored as ARGB integers. For example, -65536 is 0xFFFF0000, which is
                // opaque red. A null or DBNull cell is painted with Environment.EmptyColor.
                Color clr = Environment.EmptyColor;
                if (e.CellValue != null && e.CellValue != DBNull.Value)
                    clr = Color.FromArgb((int)e.CellValue);
                using (SolidBrush brush = new SolidBrush(clr))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                // Handled stops the grid from drawing its default text over the filled swatch.
                e.Handled = true;
            }
        }

        private void gridViewLayer_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info == null)
                return;
            // Only group rows for the well-name column are relabelled, which the designer sets up
            // as the single group column.
            if (info.Column != gridColWellName)
                return;
            if (!this.m_wellCodeAndName.ContainsKey(info.GroupValueText))
                return;
            DevExpress.Data.GroupRowInfo rowInfo = info.RowKey as DevExpress.Data.GroupRowInfo;
            // The header shows the well name and the number of records in the group, e.g. a well
            // with 3 records reads 井名：name(层数：3).
            info.GroupText = "井名：" + this.m_wellCodeAndName[info.GroupValueText] + "(层数：" + rowInfo.ChildControllerRowCount + ")";
        }

        private void gridViewLayer_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Selection changes made by code under the guard must not touch the unit's DataSource.
            if (this.m_isRefreshGriding)
                return;

            int[] rowIdxes;
            int argb = 0;
            Guid id = Guid.Empty; DataRow row = null;
            var layerItem = this.cbxTableName.SelectedItem as LayerItem;

            // The current list is emptied before the new selection is built. Anyone still holding
            // the old list instance sees it empty, because the list is replaced at the end.
            if (this.m_attachUnit.DataSource == null)
                this.m_attachUnit.DataSource = new List<BaseLayer>();
            else
                this.m_attachUnit.DataSource.Clear();

            //驱动行选中不刷新切换
            if (!m_isMultiSelect && e.Action != System.ComponentModel.CollectionChangeAction.Remove)
            {
                // Single-select mode: only the row that caused the event is kept. Re-selecting it
                // under the guard drops any other checked rows without recursion.
                rowIdxes = new int[1];
                rowIdxes[0] = e.ControllerRow;
                this.m_isRefreshGriding = true;
                this.gridViewLayer.ClearSelection();
                if (e.ControllerRow >= 0)
                    this.gridViewLayer.SelectRow(e.ControllerRow);
                this.m_isRefreshGriding = false;
                // A negative controller row (no single data row) leaves the unit with an empty
                // DataSource.
                if (e.ControllerRow < 0)
                    return;
            }
            else
                rowIdxes = this.gridViewLayer.GetSelectedRows();

            List<BaseLayer> layerList = new List<BaseLayer>();
            foreach (var idx in rowIdxes)
            {
                // Negative handles are group rows and carry no record.
                if (idx < 0)
                    continue;
                row = this.gridViewLayer.GetDataRow(idx);
                ConclusionLayer cl = new ConclusionLayer();
                // A DBNull colour becomes EmptyColor. A value that fails to parse leaves argb at
                // 0, which is fully transparent black.
                if (row[gridColColor.FieldName] == DBNull.Value)
                    argb = Environment.EmptyColor.ToArgb();
                else
                    int.TryParse(row[gridColColor.FieldName].ToString(), out argb);
                // An ID that cannot be parsed yields Guid.Empty.
                Guid.TryParse(row[gridColGuid.FieldName].ToString(), out id);

                cl.ID = id;
                cl.WellCode = row[gridColWellName.FieldName].ToString();
                // The conclusion text serves as both the layer name and the conclusion.
                cl.LayerName = cl.Conclusion = row[gridColConclution.FieldName].ToString();
                cl.RepColor = Color.FromArgb(argb);
                // Missing depths are stored as 0 rather than left unset.
                if (row[gridColTopDepth.FieldName] != DBNull.Value)
                    cl.TopDepth = Convert.ToDouble(row[gridColTopDepth.FieldName]);
                else
                    cl.TopDepth = 0;
                if (row[gridColBottomDepth.FieldName] != DBNull.Value)
                    cl.BottomDepth = Convert.ToDouble(row[gridColBottomDepth.FieldName]);
                else
                    cl.BottomDepth = 0;

                // The table and name column come from the combo's current LayerItem, so they are
                // set only when a real table, not the range entry, is selected.
                if (layerItem != null)
                {
                    cl.LayerTable = layerItem.LayerTableName;
                    cl.LayerColumn = layerItem.LayerNameCol;
                }
                layerList.Add(cl);
            }
            this.m_attachUnit.DataSource = layerList;
        }

        private void gridViewLayer_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Edits are persisted only for a real table. With the range entry selected there is no
            // LayerItem and nothing is saved.
            if (this.cbxTableName.SelectedItem == null)
                return;
            var layerItem = this.cbxTableName.SelectedItem as LayerItem;
            if (layerItem == null)
                return;
            var guid = gridViewLayer.GetRowCellValue(e.RowHandle, this.gridColGuid);
            var wellCode = gridViewLayer.GetRowCellValue(e.RowHandle, this.gridColWellName);
            if (wellCode == null || guid == null)
                return;

            // Guid.TryParse always assigns id, so an unparsable ID gives Guid.Empty instead of the
            // new Guid.
            Guid id = Guid.NewGuid();
            Guid.TryParse(guid.ToString(), out id);
            string wCode = wellCode.ToString();

            // The store is addressed per well and table, so the range list is fetched again for
            // this row's well.
            IRangeList range = this.m_proxy.GetRangeList(wCode, layerItem.LayerTableName);
            if (range == null)
                return;

            // These checks tell real store columns apart from the colour and conclusion columns
            // added locally in cbxTableName_SelectedIndexChanged. Only real columns are written
            // back.
            var existColor = range.getTable().Columns.Contains(gridColColor.FieldName);
            var exsitConc = range.getTable().Columns.Contains(gridColConclution.FieldName);

            Dictionary<string, object> colVal = new Dictionary<string, object>();
            if (existColor)
                colVal.Add(layerItem.ColorCol, gridViewLayer.GetRowCellValue(e.RowHandle, this.gridColColor));

            // Both depths are always sent, whichever cell changed.
            colVal.Add(range.getTopDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, this.gridColTopDepth));
            colVal.Add(range.getBottomDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, this.gridColBottomDepth));
            if (exsitConc)
                colVal.Add(layerItem.LayerNameCol, gridViewLayer.GetRowCellValue(e.RowHandle, this.gridColConclution));

            // updateData finds the record by id and writes every column in colVal. SaveRangeList
            // at the end persists it.
            range.updateData(id, colVal);

            if (OnLayerValueChangedEvent != null)
            {
                object topVal = gridViewLayer.GetRowCellValue(e.RowHandle, this.gridColTopDepth);
                object bottomVal = gridViewLayer.GetRowCellValue(e.RowHandle, this.gridColBottomDepth);
                object clrVal = gridViewLayer.GetRowCellValue(e.RowHandle, this.gridColColor);
                // DBNull depths are reported as 0 and a DBNull colour as EmptyColor, matching how
                // SelectionChanged builds layers.
                OnLayerValueChangedEvent(id, topVal == DBNull.Value ? 0 : Convert.ToDouble(topVal), bottomVal == DBNull.Value ? 0 : Convert.ToDouble(bottomVal), gridViewLayer.GetRowCellValue(e.RowHandle, this.gridColConclution).ToString(), Color.FromArgb(clrVal == DBNull.Value ? Environment.EmptyColor.ToArgb() : Convert.ToInt32(clrVal)));
            }

            // The grid handle is converted to a data source index so the right row of
            // m_attachTable is addressed.
            int row = gridViewLayer.GetDataSourceRowIndex(e.RowHandle);
            // Edits to columns that exist only locally are copied into the merged table, since
            // they cannot go to the store.
            if (e.Column == gridColColor && !existColor && e.Value != null)
                m_attachTable.Rows[row][gridColColor.FieldName] = e.Value;
            if (e.Column == gridColConclution && !exsitConc && e.Value != null)
                m_attachTable.Rows[row][gridColConclution.FieldName] = e.Value;

            // Saved per well and table, matching the granularity of GetRangeList.
            this.m_proxy.SaveRangeList(wCode, layerItem.LayerTableName);
        }


        private void gridViewLayer_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Only editors inside the edit form are checked. Other edit paths pass without
            // validation.
            DevExpress.XtraGrid.Views.Grid.EditFormValidateEditorEventArgs eventArgs = e as DevExpress.XtraGrid.Views.Grid.EditFormValidateEditorEventArgs;
            if (eventArgs == null)
                return;

            // The edited value is compared with the other depth as committed on the focused row.
            // Example: top 1200 against bottom 1150 is rejected, and equal depths are rejected too
            // because the check is strict.
            if (eventArgs.Column == this.gridColTopDepth)
            {
                double topD = Convert.ToDouble(e.Value);
                object bottomVal = gridViewLayer.GetRowCellValue(this.gridViewLayer.FocusedRowHandle, this.gridColBottomDepth);
                // If the other depth is empty there is nothing to compare, so the edit is
                // accepted.
                if (bottomVal == DBNull.Value)
                    return;
                double bottomD = Convert.ToDouble(bottomVal);
                if (topD < bottomD)
                    return;
            }
            else if (eventArgs.Column == this.gridColBottomDepth)
            {
                object topVal = gridViewLayer.GetRowCellValue(this.gridViewLayer.FocusedRowHandle, this.gridColTopDepth);
                if (topVal == DBNull.Value)
                    return;
                double topD = Convert.ToDouble(topVal);
                double bottomD = Convert.ToDouble(e.Value);
                if (topD < bottomD)
                    return;
            }
            else
                return;
            // Reached only when top is not less than bottom. Valid=false keeps the edit form open
            // with this message.
            e.ErrorText = "顶深必须小于底深!";
            e.Valid = false;
        }
        /// <summary>
        /// 代表值模式名称转换
        /// </summary>
        private void cbxRepValMode_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Combo items are RepValMode values. The mapped label is shown, and modes missing from
            // the map keep their default text.
            if (e.Value == null)
                return;
            RepValMode repMod = (RepValMode)e.Value;
            if (m_repValMap.ContainsKey(repMod))
                e.DisplayText = m_repValMap[repMod];
        }

        private void cbxRepValMode_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            RepValMode repMod = (RepValMode)e.Value;
            if (m_repValMap.ContainsKey(repMod))
                e.DisplayText = m_repValMap[repMod];
        }

        private void cbxRepValMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxRepValMode.SelectedItem == null || this.m_attachUnit == null)
                return;
            // The chosen mode goes straight into the unit. It only affects drawing after the next
            // RefreshData.
            this.m_attachUnit.RepValueMode = (RepValMode)cbxRepValMode.SelectedItem;
        }

        private void cbxTableName_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Shows the table alias instead of the object text. The range entry is a string and
            // shows as itself.
            LayerItem layer = e.Value as LayerItem;
            if (layer == null)
                return;
            e.DisplayText = layer.LayerTableAlias;
        }

        private void cbxTableName_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            LayerItem layer = e.Value as LayerItem;
            if (layer == null)
                return;
            e.DisplayText = layer.LayerTableAlias;
        }
        /// <summary>
        /// 结论表名切换
        /// </summary>
        private void cbxTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbxTableName.SelectedItem == null)
                return;

            // The well map is reloaded on each switch, so wells added since the control was built
            // are included.
            this.m_wellCodeAndName = this.m_proxy.GetAllWellCodeAndWellName();
            LayerItem layerItem = this.cbxTableName.SelectedItem as LayerItem;
            // The range entry is the one non-LayerItem whose text equals RANGE_TABLE_NAME.
            // Choosing it drops any grid selection from the unit and hands selection over to the
            // range control.
            if (layerItem == null && this.cbxTableName.SelectedItem.ToString().Equals(Environment.RANGE_TABLE_NAME))
            {
                if (this.m_attachUnit.DataSource == null)
                    this.m_attachUnit.DataSource = new List<BaseLayer>();
                else
                    this.m_attachUnit.DataSource.Clear();
                this.m_ucRange.UpdateUnitToUI();
                this.m_ucRange.Visible = true;
                this.gridCtrlLayer.Visible = false;
            }
            else
            {
                this.m_ucRange.Visible = false;
                this.gridCtrlLayer.Visible = true;
                // GetAllLayerData also repoints the well, ID and depth grid columns at this
                // table's fields.
                var dicAllData = GetAllLayerData(layerItem.LayerTableName);
                //合并数据集
                if (this.m_attachTable != null)
                {
                    // The previous table is emptied before it is dropped. If no well returns data
                    // below, the grid is left bound to this emptied table and shows no rows.
                    this.m_attachTable.Clear();
                    this.m_attachTable = null;
                }
                foreach (var item in dicAllData)
                {
                    // The first well's table is cloned for its schema only, then every well's rows
                    // are merged in, giving one table across all wells.
                    if (this.m_attachTable == null)
                        this.m_attachTable = item.Value.Clone();
                    this.m_attachTable.Merge(item.Value);
                }
                gridColColor.FieldName = layerItem.ColorCol;
                gridColConclution.FieldName = layerItem.LayerNameCol;

                if (this.m_attachTable == null)
                    return;
                bool existColor = this.m_attachTable.Columns.Contains(gridColColor.FieldName);
                bool exsitConc = this.m_attachTable.Columns.Contains(gridColConclution.FieldName);

                //数据源重建
                if (!existColor)
                    this.m_attachTable.Columns.Add(this.gridColColor.FieldName, typeof(int));
                if (!exsitConc)
                    this.m_attachTable.Columns.Add(this.gridColConclution.FieldName, typeof(string));

                // The loop condition skips the fill when the column already existed. Otherwise row
                // i gets colour library entry i, e.g. row 0 gets GetColorByIndex(0).
                for (int i = 0; i < this.m_attachTable.Rows.Count && !existColor; i++)
                    this.m_attachTable.Rows[i][this.gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();
                // Records from tables without a conclusion column all read 无结论.
                for (int i = 0; i < this.m_attachTable.Rows.Count && !exsitConc; i++)
                    this.m_attachTable.Rows[i][this.gridColConclution.FieldName] = "无结论";
                gridCtrlLayer.DataSource = this.m_attachTable;
            }
        }

        /// <summary>
        /// 绘制按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //更新数据
            this.m_attachUnit.RefreshData();
            //重新绘图
            if (OnDrawedChartEvent != null)
                OnDrawedChartEvent();
        }

        private void CopySelMenu_Click(object sender, EventArgs e)
        {
            if (this.m_attachUnit == null)
                return;
            // Environment.CopyLayerList is static, so a selection copied here can be pasted into
            // another selector. The same layer objects are shared, not duplicated.
            Environment.CopyLayerList.Clear();
            Environment.CopyLayerList.AddRange(this.m_attachUnit.DataSource);
        }

        private void ParseSelMenu_Click(object sender, EventArgs e)
        {
            if (this.m_attachUnit == null)
                return;
            // The unit's list is replaced in place. SetLayerCheckState then switches the table or
            // range view and checks the matching rows.
            this.m_attachUnit.DataSource.Clear();
            this.m_attachUnit.DataSource.AddRange(Environment.CopyLayerList);
            SetLayerCheckState(Environment.CopyLayerList);
        }

        private void ClearSelMenu_Click(object sender, EventArgs e)
        {
            // Under the guard, clearing the grid does not trigger a rebuild. The unit's list and
            // the shared copy list are both emptied by hand.
            this.m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            if (this.m_attachUnit != null)
                this.m_attachUnit.DataSource.Clear();
            this.m_isRefreshGriding = false;
            Environment.CopyLayerList.Clear();
        }


        //刷新结论表记录
        private void menuRefresh_Click(object sender, EventArgs e)
        {
            // Repeats the table-switch reload for the current table, then re-checks the unit's
            // layers and expands their groups.
            if (this.cbxTableName.SelectedItem == null)
                return;
            LayerItem layerItem = this.cbxTableName.SelectedItem as LayerItem;
            var dicAllData = GetAllLayerData(layerItem.LayerTableName);
            // The guard covers the rebinding, so the grid resetting its selection cannot empty the
            // unit's DataSource before it is re-checked.
            this.m_isRefreshGriding = true;
            //合并数据集
            if (this.m_attachTable != null)
            {
                this.m_attachTable.Clear();
                this.m_attachTable = null;
            }
            foreach (var item in dicAllData)
            {
                if (this.m_attachTable == null)
                    this.m_attachTable = item.Value.Clone();
                this.m_attachTable.Merge(item.Value);
            }
            gridColColor.FieldName = layerItem.ColorCol;
            gridColConclution.FieldName = layerItem.LayerNameCol;
            if (this.m_attachTable != null)
            {
                bool existColor = this.m_attachTable.Columns.Contains(gridColColor.FieldName);
                bool exsitConc = this.m_attachTable.Columns.Contains(gridColConclution.FieldName);
                if (!existColor)
                    this.m_attachTable.Columns.Add(this.gridColColor.FieldName, typeof(int));
                if (!exsitConc)
                    this.m_attachTable.Columns.Add(this.gridColConclution.FieldName, typeof(string));
                for (int i = 0; i < this.m_attachTable.Rows.Count && !existColor; i++)
                    this.m_attachTable.Rows[i][this.gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();
                for (int i = 0; i < this.m_attachTable.Rows.Count && !exsitConc; i++)
                    this.m_attachTable.Rows[i][this.gridColConclution.FieldName] = "无结论";
            }
            gridCtrlLayer.DataSource = this.m_attachTable;
            gridCtrlLayer.RefreshDataSource();
            this.m_isRefreshGriding = false;

            // Re-applies the unit's existing layers to the freshly bound rows by primary key.
            SetLayerCheckState(this.m_attachUnit.DataSource);

            //展开被隐藏的行
            var dicExp = new Dictionary<int, bool>();
            // Selected data rows are mapped to their parent group handle, and the dictionary keeps
            // each group once so it is expanded a single time.
            int[] rowIdxes = this.gridViewLayer.GetSelectedRows();
            foreach (var idx in rowIdxes)
            {
                if (this.gridViewLayer.IsGroupRow(idx))
                    dicExp.Add(idx, true);
                else
                {
                    int parentRow = this.gridViewLayer.GetParentRowHandle(idx);
                    if (dicExp.ContainsKey(parentRow))
                        continue;
                    dicExp.Add(parentRow, true);
                }
            }
            foreach (var item in dicExp)
                this.gridViewLayer.ExpandGroupRow(item.Key);
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is offered only when something has been copied into the shared list.
            if (Environment.CopyLayerList.Count < 1)
                ParseSelMenu.Enabled = false;
            else
                ParseSelMenu.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the item list each time the dropdown opens. Non-LayerItem entries (the range
        /// string) stay first, and each table is kept once by name.
        /// </summary>
        private void cbxTableName_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            List<object> normalLayerItem = new List<object>();
            Dictionary<string, LayerItem> layers = new Dictionary<string, LayerItem>();
            foreach (var item in this.cbxTableName.Properties.Items)
            {
                LayerItem layerItem = item as LayerItem;
                if (layerItem == null)
                {
                    normalLayerItem.Add(item);
                    continue;
                }
                if (layers.ContainsKey(layerItem.LayerTableName))
                    continue;
                // A table with custom child tables is replaced by one entry per child, named by
                // its key and labelled by its value. Each child inherits the parent's name and
                // colour columns. Example: T with children T_a and T_b becomes two entries and T
                // itself is dropped.
                var dicCust = this.m_proxy.GetAllCustomTableByParentName(layerItem.LayerTableName);
                if (dicCust.Count == 0)
                {
                    layers.Add(layerItem.LayerTableName, layerItem);
                    continue;
                }
                foreach (var cust in dicCust)
                {
                    if (layers.ContainsKey(cust.Key))
                        continue;
                    LayerItem custLayer = new LayerItem();
                    custLayer.LayerTableName = cust.Key;
                    custLayer.LayerTableAlias = cust.Value;
                    custLayer.LayerNameCol = layerItem.LayerNameCol;
                    custLayer.ColorCol = layerItem.ColorCol;
                    layers.Add(custLayer.LayerTableName, custLayer);
                }
            }
            // The combo is cleared and refilled, so the expansion above takes effect the next time
            // it opens. Child entries are checked again for children of their own on that next
            // opening.
            this.cbxTableName.Properties.Items.Clear();
            if (normalLayerItem.Count > 0)
                this.cbxTableName.Properties.Items.AddRange(normalLayerItem);
            //添加排序集合
            List<LayerItem> list = layers.Values.ToList();
            if (list.Count > 0)
                this.cbxTableName.Properties.Items.AddRange(list);
        }
    }
}
