/*
 * A user control that picks which layers, meaning depth intervals per well, feed an attached chart
 * unit, and then triggers drawing. The table combo box holds the well-list pseudo table, the range
 * table and LayerItem tables, and each choice switches the layer page to the checked well list,
 * the ModSelRange editor or the grouped layer grid. Checking wells or selecting grid rows rebuilds
 * the unit's DataSource as ConclusionLayer entries, while SetLayerCheckState runs the other way
 * and restores the UI from a layer list. The m_isRefreshGriding and m_isRefreshList flags stop the
 * handlers from rewriting DataSource during that restore. Grid edits are written back through the
 * proxy's range list and saved.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using DotNetBaseUI;
using DevExpress.Data;
using DevExpress.XtraTab;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using TeldaRex.Unit;
using TeldaRex.Class;
using TeldaRex.Proxy;
using TeldaRex.Constant;
using TeldaRex.Method.Adapter;
using Environment = TeldaRex.Constant.Environment;

namespace TeldaRex.Mod
{
    public partial class ModSelDSBarStep : XtraUserControl
    {
        /// <summary>
        /// Raised by btnOK_Click after the adapters are set and the unit is refreshed. The returned
        /// bool is ignored.
        /// </summary>
        public delegate bool OnDrawedChart();
        public event OnDrawedChart OnDrawedChartEvent;
        /// <summary>
        /// Raised after a grid edit has been written back. Depths are 0 and the color is
        /// Environment.EmptyColor when the cell holds DBNull.
        /// </summary>
        public delegate bool OnLayerValueChanged(Guid id,double top,double bottom,string name, Color color);
        public event OnLayerValueChanged OnLayerValueChangedEvent;
        #region Variable
        /// <summary>
        /// Pseudo table name, matched against the combo item's ToString(). Selecting it shows
        /// chkListWell instead of the grid.
        /// </summary>
        readonly string WELL_LIST = @"井列表";
        /// <summary>
        /// Records that the well list was the last mode chosen. A later LayerItem selection clears
        /// DataSource only while this is true, so well entries and layer entries never mix. It
        /// starts true, so the first LayerItem selection also clears.
        /// </summary>
        bool m_isSelWellMode = true;

        /// <summary>
        /// True while this code changes grid selection or the table itself.
        /// gridViewLayer_SelectionChanged then returns early instead of rebuilding DataSource from
        /// a partial selection, and cbxTableName_SelectedIndexChanged skips its clear.
        /// </summary>
        bool m_isRefreshGriding = false; // 判断是否刷新表格
        /// <summary>
        /// True while the combo or the well checks are set from code. chkListWell_ItemCheck ignores
        /// those checks, and the well-list branch of the combo handler keeps DataSource.
        /// </summary>
        bool m_isRefreshList = false; // 判断是否刷新井列表
        
        IChartProxy m_proxy = null;
        /// <summary>
        /// In-memory merge of every well's rows for the selected LayerItem table, bound to the
        /// grid. SetLayerCheckState uses Rows.Find, which looks rows up by the primary key that
        /// Clone copies from the first well's table.
        /// </summary>
        DataTable m_attachTable = null;
        BaseUnit m_attachUnit = null;

        /// <summary>
        /// Well code to display name. It is reloaded on each table change and used to show names in
        /// grid cells, group rows and the well list.
        /// </summary>
        Dictionary<string, string> m_wellCodeAndName = null;
        // 层颜色来源
        ColorLibrary m_layerClrLib = new ColorLibrary();
        Dictionary<string, string> m_layerAliasAndName = new Dictionary<string, string>();
        /// <summary>
        /// Display text for RepValMode values, read by the two cbxRepValMode handlers.
        /// </summary>
        Dictionary<RepValMode, string> m_repValMap = null;
        /// <summary>
        /// Range-table editor. It shares the layer page with the grid and the well list, and
        /// visibility decides which of the three is shown.
        /// </summary>
        ModSelRange m_ucRange = null;
        #endregion

        #region Construct
        /// <summary>
        /// The setup order matters. Combo items are added before SelectedIndex is set, so the
        /// selection handler runs with the proxy and the range control already in place. The unit's
        /// existing DataSource is restored last.
        /// </summary>
        public ModSelDSBarStep(List<LayerItem> layerList, Dictionary<RepValMode, string> repValMap, int xAxisMaxCnt, int yAxisMaxCnt, BaseUnit attachUnit, IChartProxy IProxy)
        {
            InitializeComponent();

            m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            m_proxy = IProxy;
            m_attachUnit = attachUnit;

            // Hides the axis control's header, since this control's tab page supplies the context.
            ucSelValAxis.SetHearderVisible(false);
            ucSelValAxis.DataProxy = m_proxy;
            ucSelValAxis.AttachUnit = attachUnit as Unit.XYUnit.XYUnit;
            ucSelValAxis.XAxisMaxCnt = xAxisMaxCnt;
            ucSelValAxis.YAxisMaxCnt = yAxisMaxCnt;

            m_ucRange = new ModSelRange(attachUnit, m_proxy);
            m_ucRange.Visible = false;
            this.xtraTabPageLayer.Controls.Add(m_ucRange);
            m_ucRange.Dock = DockStyle.Fill;

            // 添加井列表一项（虚拟表，专供重力使用）
            cbxTableName.Properties.Items.Add(WELL_LIST);

            // 添加任意数据模式到cbxTableName
            cbxTableName.Properties.Items.Add(Environment.RANGE_TABLE_NAME);
            // The two string entries come first, so index 0 is always WELL_LIST.
            cbxTableName.Properties.Items.AddRange(layerList);
            m_isRefreshList = true;
            // Count is at least 2 here, so the handler always runs the well-list branch and fills
            // chkListWell. m_isRefreshList keeps that branch from clearing the unit's DataSource.
            if (cbxTableName.Properties.Items.Count > 0) cbxTableName.SelectedIndex = 0;
            m_isRefreshList = false;

            m_layerClrLib.Open(AppDomain.CurrentDomain.BaseDirectory + @"\Config" + @"\ChartAnalyseModule" + @"\ChartColorLibrary" + @"\LayerClrLib.xml");

            // When more than one color group exists, the second group is activated.
            // GetColorByIndex draws synthetic layer colors from this active group.
            if (m_layerClrLib.ColorGroup.Count > 1) m_layerClrLib.ActiveColorGroup(1);
            m_repValMap = repValMap;

            // Brings the UI in line with whatever layers the unit already holds.
            SetLayerCheckState(m_attachUnit.DataSource);
        }
        #endregion

        #region interface
        /// <summary>
        /// Replaces the grouping choices. UpdateAdapterByUI compares the selected text with its
        /// four fixed labels, so any other item adds no divider adapter. defSelIdx must be a valid
        /// index into itemList.
        /// </summary>
        public bool SetQuickGroup(List<string> itemList, int defSelIdx = 0)
        {
            this.cbxQuickGroup.Properties.Items.Clear();
            this.cbxQuickGroup.Properties.Items.AddRange(itemList);
            this.cbxQuickGroup.SelectedIndex = defSelIdx;

            return true;
        }

        /// <summary>
        /// Re-points the range and axis controls to another unit, then restores selection from that
        /// unit's DataSource.
        /// </summary>
        public bool RefreshUIByAttachUnit(BaseUnit attachUnit)
        {
            m_attachUnit = attachUnit;
            m_ucRange.ReSetAttachUnit(m_attachUnit);
            this.ucSelValAxis.RefreshUIByAttachUnit(attachUnit as Unit.XYUnit.XYUnit);
            SetLayerCheckState(m_attachUnit.DataSource);
            return true;
        }

        public bool UpdateAdapterByUI()
        {
            return UpdateAdapterByUI(m_attachUnit);
        }

        /// <summary>
        /// Divider adapters are cleared first, so repeated calls do not stack them. "深度+结论" adds
        /// the layer divider and then the conclusion divider, in that order. "不分类", or any
        /// unmatched text, leaves the unit with no divider.
        /// </summary>
        public bool UpdateAdapterByUI(BaseUnit attachUnit)
        {
            attachUnit.ClearAdapterList(Method.Interface.AdapterType.Divider);

            string columnName = cbxQuickGroup.SelectedItem.ToString();

            if (columnName.Equals("井名")) attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByWell));
            else if (columnName.Equals("深度")) attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
            else if (columnName.Equals("结论")) attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
            else if (columnName.Equals("深度+结论"))
            {
                attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
                attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
            }

            return true;
        }
        #endregion

        #region Inner method
        // 设置层的选中状态
        bool SetLayerCheckState(List<BaseLayer> layerList)
        {
            m_isRefreshGriding = true;

            // Cleared before the empty-list return, so an empty or null list leaves no rows
            // selected.
            gridViewLayer.ClearSelection();
            if (layerList == null || layerList.Count < 1)
            {
                m_isRefreshGriding = false;
                return false;
            }

            if (layerList[0].LayerTable == null || String.IsNullOrEmpty(layerList[0].LayerTable))
            {                
                m_isRefreshList = true;

                // The copy keeps the loop independent of layerList, which may be the unit's own
                // DataSource.
                List<BaseLayer> wellList = new List<BaseLayer>(layerList);
                cbxTableName.SelectedItem = WELL_LIST;
                // The well-list branch of the combo handler binds a List<string> of well codes
                // here. Codes that are not in it are skipped.
                var chkList = chkListWell.DataSource as List<string>;

                foreach (var well in wellList)
                {
                    int idx = chkList.IndexOf(well.WellCode);
                    if (idx < 0) continue;

                    chkListWell.SetItemChecked(idx, true);
                }

                m_isRefreshList = false;
                m_isRefreshGriding = false;
                return false;
            }

            if (layerList[0].LayerTable.Equals(Environment.RANGE_TABLE_NAME))
            {
                // The copy matters because selecting the range table clears the unit's DataSource,
                // which layerList may be. The copy survives that clear and is then pushed into the
                // range editor.
                List<BaseLayer> newLayerList = new List<BaseLayer>(layerList);
                cbxTableName.SelectedItem = Environment.RANGE_TABLE_NAME;

                // 设置任意数据内置表
                m_ucRange.UpdateUnitToUI(newLayerList);

                m_isRefreshGriding = false;
                return true;
            }

            // A successful match fires cbxTableName_SelectedIndexChanged, which rebuilds
            // m_attachTable and the column field names. With no match, the previous table stays.
            SetSelLayerTableByName(layerList[0].LayerTable);

            if (m_attachTable == null)
            {
                m_isRefreshGriding = false;
                return false;
            }

            // 选中层（遍历UI内存表，判断是否在传入的layerList中）
            foreach (var layer in layerList)
            {
                var cl = layer as ConclusionLayer;
                if (cl == null || m_attachTable == null) continue;

                // Looks up the row by primary key using the layer's ID. Layers from another table,
                // or deleted ones, are skipped.
                var viewRow = m_attachTable.Rows.Find(cl.ID);
                if (viewRow == null) continue;

                // Rows.IndexOf gives the data-source index, which must be turned into a row handle
                // because grouping and sorting reorder the grid.
                int iRowHandle = gridViewLayer.GetRowHandle(m_attachTable.Rows.IndexOf(viewRow));
                gridViewLayer.SelectRow(iRowHandle);
            }

            m_isRefreshGriding = false;
            return true;
        }

        /// <summary>
        /// Only LayerItem entries are compared, so the two string entries never match. The first
        /// exact name match wins. On no match the selection is left unchanged and the result is
        /// false.
        /// </summary>
        bool SetSelLayerTableByName(string layerTableName)
        {
            foreach (var item in cbxTableName.Properties.Items)
            {
                var li = item as LayerItem;
                if (li == null) continue;

                if (!layerTableName.Equals(li.LayerTableName)) continue;

                cbxTableName.SelectedItem = item;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns one DataTable per well code, leaving out wells with no range list. As a side
        /// effect it sets the FieldName of the well, guid, top and bottom columns to the table's
        /// real column names, and top and bottom come from the last well found. This must run
        /// before binding, because the selection and edit handlers read rows through these
        /// FieldNames.
        /// </summary>
        Dictionary<string, DataTable> GetAllLayerData(string layerTableName)
        {
            // 临时修改相关列名，取数据（重力比较特殊，因为本例GridControl绑定的是一个伪表）
            this.gridColWellName.FieldName = m_proxy.GetWellCodeCol(layerTableName);
            this.gridColGuid.FieldName = m_proxy.GetGuidCol(layerTableName);

            Dictionary<string, DataTable> retVal = new Dictionary<string, DataTable>();
            foreach (var wellInfo in m_wellCodeAndName)
            {
                var rangeList = m_proxy.GetRangeList(wellInfo.Key, layerTableName);
                if (rangeList == null) continue;

                this.gridColTopDepth.FieldName = rangeList.getTopDepthCol();
                this.gridColBottomDepth.FieldName = rangeList.getBottomDepthCol();
                retVal.Add(wellInfo.Key, rangeList.getTable());
            }

            return retVal;
        }
        #endregion

        #region Event handler
        // Grid控件相关事件（Begin）
        private void gridViewLayer_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Cells store well codes. The name is shown only when the code is known; otherwise the
            // raw code stays.
            if (e.Column == gridColWellName)
            {
                if (!m_wellCodeAndName.ContainsKey(e.DisplayText)) return;
                e.DisplayText = m_wellCodeAndName[e.DisplayText];
            }
            else if (e.Column == gridColColor)
            {
                // The color is stored as an ARGB integer (repColorPick stores colors as integers).
                // DBNull paints EmptyColor, and Handled suppresses the default cell text.
                Color color = Environment.EmptyColor;
                if ((e.CellValue != null) && (e.CellValue != DBNull.Value)) color = Color.FromArgb((Int32)e.CellValue);
                using (SolidBrush brush = new SolidBrush(color))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rewrites only well-name group headers. For example, a group of 3 layers reads "井名：" plus
        /// the well name plus "(层数：3)". Unknown codes keep the default header.
        /// </summary>
        private void gridViewLayer_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo rowInfo = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;

            if (rowInfo == null) return;
            if (rowInfo.Column != gridColWellName) return;
            if (!m_wellCodeAndName.ContainsKey(rowInfo.GroupValueText)) return;            

            DevExpress.Data.GroupRowInfo info = rowInfo.RowKey as DevExpress.Data.GroupRowInfo;
            rowInfo.GroupText = "井名：" + m_wellCodeAndName[rowInfo.GroupValueText] + "(层数：" + info.ChildControllerRowCount + ")";
        }

        /// <summary>
        /// Every change rebuilds DataSource from scratch with one ConclusionLayer per selected data
        /// row. Negative handles are group rows and are skipped. LayerName and Conclusion both take
        /// the conclusion cell text, DBNull depths become 0, and the table and column come from the
        /// selected LayerItem when there is one.
        /// </summary>
        private void gridViewLayer_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (m_isRefreshGriding) return;

            // These values are reused across rows without leaking, because TryParse assigns 0 or
            // Guid.Empty when parsing fails.
            int colorVal = 0;
            Guid id = Guid.Empty;
            DataRow tableRow = null;

            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;

            if (m_attachUnit.DataSource != null) m_attachUnit.DataSource.Clear();
            else m_attachUnit.DataSource = new List<BaseLayer>();

            int[] selRowHandles = gridViewLayer.GetSelectedRows();

            foreach (int idx in selRowHandles)
            {
                if (idx < 0) continue;

                tableRow = gridViewLayer.GetDataRow(idx);
                var newCl = new ConclusionLayer();

                if (tableRow[gridColColor.FieldName] == DBNull.Value) colorVal = Environment.EmptyColor.ToArgb();
                else Int32.TryParse(tableRow[gridColColor.FieldName].ToString(), out colorVal);
                Guid.TryParse(tableRow[gridColGuid.FieldName].ToString(), out id);

                newCl.ID = id;
                newCl.WellCode = tableRow[gridColWellName.FieldName].ToString();
                newCl.LayerName = newCl.Conclusion = tableRow[gridColConclution.FieldName].ToString();
                newCl.RepColor = Color.FromArgb(colorVal);

                if (tableRow[gridColTopDepth.FieldName] != DBNull.Value)
                    newCl.TopDepth = Convert.ToDouble(tableRow[gridColTopDepth.FieldName]);
                else newCl.TopDepth = 0;

                if (tableRow[gridColBottomDepth.FieldName] != DBNull.Value)
                    newCl.BottomDepth = Convert.ToDouble(tableRow[gridColBottomDepth.FieldName]);
                else newCl.BottomDepth = 0;

                if (layerItem != null)
                {
                    newCl.LayerTable = layerItem.LayerTableName;
                    newCl.LayerColumn = layerItem.LayerNameCol;
                }

                m_attachUnit.DataSource.Add(newCl);
            }
        }

        /// <summary>
        /// Writes one edited row back to its well's range list, keyed by the row Guid. Color and
        /// conclusion are included only when the source table really has those columns; otherwise
        /// they are synthetic columns that exist only in m_attachTable and are updated there. Then
        /// listeners are notified and the list is saved. This only applies to LayerItem tables.
        /// </summary>
        private void gridViewLayer_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (cbxTableName.SelectedItem == null) return;

            LayerItem li = cbxTableName.SelectedItem as LayerItem;
            if (li == null) return;

            object gridCol_GuidVal = gridViewLayer.GetRowCellValue(e.RowHandle, gridColGuid);
            object gridCol_WellNameVal = gridViewLayer.GetRowCellValue(e.RowHandle, gridColWellName);
            if (gridCol_WellNameVal == null || gridCol_GuidVal == null) return;

            // TryParse assigns Guid.Empty when parsing fails, so the NewGuid value is always
            // replaced.
            Guid guidID = Guid.NewGuid();
            Guid.TryParse(gridCol_GuidVal.ToString(), out guidID);
            string wellName = gridCol_WellNameVal.ToString();

            IRangeList rangeList = m_proxy.GetRangeList(wellName, li.LayerTableName);
            if (rangeList == null) return;

            // Checked against the per-well source table, not m_attachTable, which always has both
            // columns after a table switch.
            bool isHasColorCol = rangeList.getTable().Columns.Contains(gridColColor.FieldName);
            bool isHasConclutionCol = rangeList.getTable().Columns.Contains(gridColConclution.FieldName);

            Dictionary<string, object> colNameAndVal = new Dictionary<string, object>();
            // 层颜色
            if (isHasColorCol) colNameAndVal.Add(li.ColorCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor));
            // 层顶深
            colNameAndVal.Add(rangeList.getTopDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth));
            // 层底深
            colNameAndVal.Add(rangeList.getBottomDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth));
            // 层名（层结论）
            if (isHasConclutionCol) colNameAndVal.Add(li.LayerNameCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution));

            // 更新数据
            rangeList.updateData(guidID, colNameAndVal);

            // Same DBNull rules as in the selection handler: DBNull depths become 0 and a DBNull
            // color becomes EmptyColor.
            if (OnLayerValueChangedEvent != null)
                OnLayerValueChangedEvent(guidID
                              , Convert.IsDBNull(gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth)) ? 0 : Convert.ToDouble(gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth))
                              , Convert.IsDBNull(gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth)) ? 0 : Convert.ToDouble(gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth))
                              , gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution).ToString()
                              , Convert.IsDBNull(gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor)) ? Environment.EmptyColor : Color.FromArgb(Convert.ToInt32(gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor))));

            // The data-source index addresses m_attachTable directly, because grouped handles
            // differ from row positions.
            int sourceIdx = gridViewLayer.GetDataSourceRowIndex(e.RowHandle);

            // 若为重力，则需要改变View的内存结构
            if (e.Column == gridColColor) 
                if (!isHasColorCol && e.Value != null)
                    m_attachTable.Rows[sourceIdx][gridColColor.FieldName] = e.Value;

            if (e.Column == gridColConclution) 
                if (!isHasConclutionCol && e.Value != null)
                    m_attachTable.Rows[sourceIdx][gridColConclution.FieldName] = e.Value;

            // Persists the well's range list after the in-memory updateData call.
            m_proxy.SaveRangeList(wellName, li.LayerTableName);
        }

        /// <summary>
        /// Applies only to edit-form edits and keeps top strictly below bottom. For example, with
        /// bottom 1150, a new top of 1100 passes while 1150 or 1200 fails. The check is skipped
        /// when the other depth is DBNull, and other columns pass untouched.
        /// </summary>
        private void gridViewLayer_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            var gridViewEditor = e as EditFormValidateEditorEventArgs;
            if (gridViewEditor == null) return;

            if (gridViewEditor.Column == gridColTopDepth)
            {
                double newTopDepth = Convert.ToDouble(e.Value);
                object bottomValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColBottomDepth);
                if (bottomValue == DBNull.Value) return;
                double bottomDepth = Convert.ToDouble(bottomValue);

                if (newTopDepth < bottomDepth) return;
            }
            else if (gridViewEditor.Column == gridColBottomDepth)
            {
                object topValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColTopDepth);
                if (topValue == DBNull.Value) return;
                double topDepth = Convert.ToDouble(topValue);
                double newBottomDepth = Convert.ToDouble(e.Value);

                if (topDepth < newBottomDepth) return;
            }
            else return;

            // 未能通过检测，终止本次编辑
            e.ErrorText = "顶深必须小于底深!";
            e.Valid = false;
        }
        // （End）

        // 层分组控件相关事件（Begin）
        private void cbxRepValMode_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Shows the mapped text for a RepValMode value. Unmapped values keep the default text.
            if (e.Value == null) return;

            RepValMode rvm = (RepValMode)e.Value;

            if (m_repValMap.ContainsKey(rvm))
                e.DisplayText = m_repValMap[rvm];
        }

        private void cbxRepValMode_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null) return;

            RepValMode rvm = (RepValMode)e.Value;

            if (m_repValMap.ContainsKey(rvm))
                e.DisplayText = m_repValMap[rvm];
        }

        /// <summary>
        /// LayerItem entries show their alias. The two string entries show their own text.
        /// </summary>
        private void cbxTableName_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            var layerItem = e.Value as LayerItem;
            if (layerItem == null) return;

            e.DisplayText = layerItem.LayerTableAlias;
        }

        private void cbxTableName_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            var layerItem = e.Value as LayerItem;
            if (layerItem == null) return;

            e.DisplayText = layerItem.LayerTableAlias;
        }

        /// <summary>
        /// Switches the layer page among three modes and reloads well names first. A non-LayerItem
        /// selection is either the well list or the range table. A LayerItem selection rebuilds
        /// m_attachTable from every well and fills in any missing color or conclusion column before
        /// binding.
        /// </summary>
        private void cbxTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null) return;

            // 每次layerName改变，都从数据层取数据，以确保数据同步
            m_wellCodeAndName = m_proxy.GetAllWellCodeAndWellName();

            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;

            // LayerItem属性为空时，不显示选择列表（选择井列表 或 任意数据），但还需要刷新层(井列表更新在这里)
            if (layerItem == null)
            {
                if (cbxTableName.SelectedItem.ToString().Equals(WELL_LIST))
                {
                    // 先清空layerList表，保证井列表刷新后，没有数据残留
                    if (!m_isRefreshList) m_attachUnit.DataSource.Clear();

                    // 重建列表
                    chkListWell.DataSource = m_proxy.GetAllWellCodeList();

                    // 设置聚合模式
                    m_isSelWellMode = true;

                    // 切换UI
                    chkListWell.Visible = true;
                    gridCtrlLayer.Visible = false;
                    m_ucRange.Visible = false;

                    m_isRefreshGriding = false;
                }
                else // 选择任意数据模式（专属LayerItem）
                {
                    // 先清空layerList表，保证任意数据后，没有数据残留
                    m_attachUnit.DataSource.Clear();

                    // 重建列表
                    m_ucRange.UpdateUnitToUI();

                    // 切换UI
                    m_ucRange.Visible = true;
                    chkListWell.Visible = false;
                    gridCtrlLayer.Visible = false;

                    m_isRefreshGriding = false;

                    // 设置聚合模式
                    m_isSelWellMode = false;
                }

                return;
            }

            // 判断是否需要清空unit中的layer：若上次是井列表，此次是分层数据，清空一下防止井列表残留 
            if (m_isSelWellMode && !m_isRefreshGriding) m_attachUnit.DataSource.Clear();

            // 设置聚合为此次模式
            m_isSelWellMode = false;                
            chkListWell.Visible = false;
            gridCtrlLayer.Visible = true;

            // 读取数据库中信息，更新到控件表中
            Dictionary<string, DataTable> allLayerCol = GetAllLayerData(layerItem.LayerTableName);

            if (m_attachTable != null)
            {
                // Rows are cleared before the reference is dropped, so the grid stops showing old
                // data even if no new table is built.
                m_attachTable.Clear();
                m_attachTable = null;
            }            

            // 内存层信息表
            foreach (var twData in allLayerCol)
            {
                // Clone copies the first well's schema and key. Merge then appends every well's
                // rows into one table.
                if (m_attachTable == null) m_attachTable = twData.Value.Clone();
                m_attachTable.Merge(twData.Value);
            }

            // 修复列名
            gridColColor.FieldName = layerItem.ColorCol;
            gridColConclution.FieldName = layerItem.LayerNameCol;

            // With no well data the grid keeps its previous binding, whose rows were cleared
            // above.
            if (m_attachTable == null) return;

            // 检验表中缺少的列，通过计算补齐(颜色 或 层结论)
            var isHasColorCol = m_attachTable.Columns.Contains(gridColColor.FieldName);
            var isHasConclutionCol = m_attachTable.Columns.Contains(gridColConclution.FieldName);
            // Missing columns are added locally and never come from the database; CellValueChanged
            // writes them only to m_attachTable.
            if (!isHasColorCol) m_attachTable.Columns.Add(gridColColor.FieldName, typeof(Int32));
            if (!isHasConclutionCol) m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(String));

            // 遍历表，设置缺失的数据（颜色，层名为根据层信息计算所得）
            for (int i = 0; i < m_attachTable.Rows.Count && !isHasColorCol; i++) // 颜色
                m_attachTable.Rows[i][gridColColor.FieldName] = (Int32)m_layerClrLib.GetColorByIndex(i).ToArgb();

            for (int i = 0; i < m_attachTable.Rows.Count && !isHasConclutionCol; i++) // 层名
                m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";

            // Binding last makes the grid see the added columns and filled values in one pass.
            gridCtrlLayer.DataSource = m_attachTable;
        }

        /// <summary>
        /// Adapters must be set before RefreshData so the redraw uses the current grouping, and the
        /// event fires last.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            UpdateAdapterByUI();
            m_attachUnit.RefreshData();

            if (OnDrawedChartEvent != null) OnDrawedChartEvent();
        }
        // （End） 
        
        // 切换选项卡权限判断
        private void xtraTabDS_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Before the axis tab shows, the axis tree is rebuilt from the well keys of the
            // current DataSource. The page change itself is never cancelled.
            if (e.Page == xtraTabPageAxis && m_attachUnit.DataSource != null)
            {
                DataConverter dataConverter = new DataConverter();
                var srcData = dataConverter.GroupByWell(m_attachUnit.DataSource);

                if (srcData == null) return;
                ucSelValAxis.RefreshAxisIndexTree(srcData.Keys.ToList());
            }
        }
        // （End）

        // 右键菜单
        private void CopySelMenu_Click(object sender, EventArgs e)
        {
            // The copy buffer lives in Environment, so it is shared beyond this control. Only
            // layer references are copied.
            if (m_attachUnit == null) return;

            Environment.CopyLayerList.Clear();
            Environment.CopyLayerList.AddRange(m_attachUnit.DataSource);
        }

        private void ParseSelMenu_Click(object sender, EventArgs e)
        {
            // Replaces the unit's layers with the buffer contents, then moves the UI to the
            // matching table, range or well list.
            if (m_attachUnit == null) return;

            // 清空当前unit的数据源
            m_attachUnit.DataSource.Clear();

            // 复制剪贴板中的数据，至unit数据源中
            m_attachUnit.DataSource.AddRange(Environment.CopyLayerList);

            // 刷新列表选择情况
            SetLayerCheckState(Environment.CopyLayerList);
        }

        /// <summary>
        /// The flag keeps ClearSelection from rebuilding DataSource before it is cleared
        /// explicitly.
        /// </summary>
        private void ClearSelMenu_Click(object sender, EventArgs e)
        {
            // 清空当前内存表记录，刷新视图
            m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            if (m_attachUnit != null) m_attachUnit.DataSource.Clear();
            m_isRefreshGriding = false;

            // 清空剪贴板
            Environment.CopyLayerList.Clear();
        }

        /// <summary>
        /// Reloads the current LayerItem table from the proxy, like a table switch but with
        /// m_isRefreshGriding held throughout. It then restores the selection from DataSource and
        /// expands the groups holding selected rows.
        /// </summary>
        private void RefreshMenu_Click(object sender, EventArgs e)
        {
            // 临时修改相关列名，取数据
            if (cbxTableName.SelectedItem == null) return;
            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;
            if (layerItem == null) return;

            Dictionary<string, DataTable> allLayerCol = GetAllLayerData(layerItem.LayerTableName);

            m_isRefreshGriding = true;

            if (m_attachTable != null)
            {
                m_attachTable.Clear();
                m_attachTable = null;
            }

            // 内存层信息表
            foreach (var twData in allLayerCol)
            {
                if (m_attachTable == null) m_attachTable = twData.Value.Clone();
                m_attachTable.Merge(twData.Value);
            }

            // 重新修正列名
            gridColColor.FieldName = layerItem.ColorCol;
            gridColConclution.FieldName = layerItem.LayerNameCol;

            if (m_attachTable != null)
            {
                // Unlike the table switch, missing columns are added and filled in the same block,
                // using the same index-based colors and the "无结论" placeholder.
                if (!m_attachTable.Columns.Contains(gridColColor.FieldName))
                {
                    m_attachTable.Columns.Add(gridColColor.FieldName, typeof(Int32));
                    for (int i = 0; i < m_attachTable.Rows.Count; i++) // 颜色
                        m_attachTable.Rows[i][gridColColor.FieldName] = (Int32)m_layerClrLib.GetColorByIndex(i).ToArgb();
                }

                if (!m_attachTable.Columns.Contains(gridColConclution.FieldName))
                {
                    m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(String));
                    for (int i = 0; i < m_attachTable.Rows.Count; i++) // 层名
                        m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";
                }
            }

            // The new table is bound and then refreshed so the grid re-reads rows and columns.
            this.gridCtrlLayer.DataSource = m_attachTable;
            this.gridCtrlLayer.RefreshDataSource();

            m_isRefreshGriding = false;
            // The flag is released first because SetLayerCheckState sets and clears it on its own.
            SetLayerCheckState(m_attachUnit.DataSource);

            // 展开已选择的项
            Dictionary<int, bool> needExpand = new Dictionary<int, bool>();

            // A selected group row is added directly; a data row adds its parent group's handle.
            // The dictionary keeps each group once, so three selected layers of one well expand
            // that well's group once.
            int[] selRowHandles = gridViewLayer.GetSelectedRows();
            foreach (var idx in selRowHandles)
            {
                if (gridViewLayer.IsGroupRow(idx))
                {
                    needExpand.Add(idx, true);
                }
                else
                {
                    int groupRowHandle = gridViewLayer.GetParentRowHandle(idx);
                    if (needExpand.ContainsKey(groupRowHandle)) continue;

                    needExpand.Add(groupRowHandle, true);
                }
            }

            foreach (var rowHandle in needExpand)
                gridViewLayer.ExpandGroupRow(rowHandle.Key);
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Paste is offered only when the shared buffer holds layers.
            if (Environment.CopyLayerList.Count < 1) ParseSelMenu.Enabled = false;
            else ParseSelMenu.Enabled = true;
        }
        // （End）


        // 井列表相关事件（Begin）
        private void chkListWell_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            // The list items are well codes, shown by name when the code is known.
            if (!m_wellCodeAndName.ContainsKey(e.DisplayText)) return;
            e.DisplayText = m_wellCodeAndName[e.DisplayText];
        }

        /// <summary>
        /// Rebuilds DataSource from all checked items after each check change, ignoring checks set
        /// from code. Each checked well becomes one whole-well ConclusionLayer.
        /// </summary>
        private void chkListWell_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (m_isRefreshList) return;

            // 清空上次选择
            m_attachUnit.DataSource.Clear();

            // 读取选择信息至attachUnit中（final）
            Guid newGuid = Guid.Empty;
            foreach (var item in chkListWell.CheckedItems)
            {
                var newCl = new ConclusionLayer();

                // Codes that do not parse as a Guid give Guid.Empty.
                Guid.TryParse((string)item, out newGuid);
                newCl.ID = newGuid;

                newCl.WellCode = (string)item;
                newCl.LayerName = "全井";
                newCl.Conclusion = "无结论";
                // Colors follow check order in DataSource: the first checked well gets
                // main-library index 0, the second index 1.
                newCl.RepColor = ColorLibrary.MainInstance.GetColorByIndex(m_attachUnit.DataSource.Count);
                // Infinite bounds cover every depth of the well.
                newCl.TopDepth = double.NegativeInfinity;
                newCl.BottomDepth = double.PositiveInfinity;

                m_attachUnit.DataSource.Add(newCl);
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the combo items before each popup. String entries are kept first, in order.
        /// Each LayerItem is replaced by its child custom tables from the proxy, which inherit its
        /// layer-name and color columns, while a LayerItem without children is kept as it is. The
        /// first entry per table name wins, so a parent with children A1 and A2 becomes items A1
        /// and A2.
        /// </summary>
        private void cbxTableName_QueryPopUp(object sender, CancelEventArgs e)
        {
            List<object> itemObjList = new List<object>();
            Dictionary<string, LayerItem> layerTable = new Dictionary<string, LayerItem>();

            foreach (var item in cbxTableName.Properties.Items)
            {
                LayerItem li = item as LayerItem;
                if (li == null)
                {
                    itemObjList.Add(item);
                    continue;
                }

                if (layerTable.ContainsKey(li.LayerTableName)) continue;

                var subTableInfo = m_proxy.GetAllCustomTableByParentName(li.LayerTableName);

                if (subTableInfo.Count == 0) layerTable.Add(li.LayerTableName, li);
                else
                {
                    foreach (var table in subTableInfo)
                    {
                        if (layerTable.ContainsKey(table.Key)) continue;

                        LayerItem newLayerItem = new LayerItem();
                        newLayerItem.LayerTableName = table.Key;
                        newLayerItem.LayerTableAlias = table.Value;
                        newLayerItem.LayerNameCol = li.LayerNameCol;
                        newLayerItem.ColorCol = li.ColorCol;

                        layerTable.Add(newLayerItem.LayerTableName, newLayerItem);
                    }
                }
            }

            this.cbxTableName.Properties.Items.Clear();
            if (itemObjList.Count > 0) this.cbxTableName.Properties.Items.AddRange(itemObjList);

            var subLayer = layerTable.Values.ToList();
            if (subLayer.Count > 0) this.cbxTableName.Properties.Items.AddRange(subLayer);
        }
    }
}
