/*
 * Lets the user choose which layers feed a chart unit's DataSource and how they are grouped before
 * drawing. The cbxTableName choice switches the layer tab among three views: a well checklist, the
 * range control, or a grid of one layer table merged across all wells. Checking wells or selecting
 * grid rows rebuilds m_attachUnit.DataSource as ConclusionLayer items, and grid edits are written
 * back through the proxy's range lists and raised as OnLayerValueChangedEvent. btnOK turns the
 * grouping choice into divider adapters, refreshes the unit and raises OnDrawedChartEvent. The
 * flags m_isRefreshGriding and m_isRefreshList make handlers skip work while code itself changes
 * the selection or checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldaRex.Unit;
using System.Data;
using TeldaRex.Class;
using System.IO;

namespace TeldaRex.Mod
{
    public partial class ModSelDSDepth : XtraUserControl
    {
        /// <summary>
        /// Raised by btnOK_Click after the adapters are applied and the unit is refreshed; the bool
        /// it returns is ignored here.
        /// </summary>
        public delegate bool OnDrawedChart();
        public event OnDrawedChart OnDrawedChartEvent;
        /// <summary>
        /// Raised from gridViewLayer_CellValueChanged with the edited row's id, depths, conclusion
        /// text and color.
        /// </summary>
        public delegate bool OnLayerValueChanged(Guid id, double top, double bottom, string name, Color color);
        public event OnLayerValueChanged OnLayerValueChangedEvent;

        /// <summary>
        /// Sentinel first item of cbxTableName, matched by string to enter well-list mode; a stored
        /// layer with an empty LayerTable maps back to it.
        /// </summary>
        readonly string WELL_LIST = "井列表";
        /// <summary>
        /// True while the well checklist is the active view; leaving this mode for a layer table
        /// clears DataSource.
        /// </summary>
        bool m_isSelWellMode = true;
        /// <summary>
        /// While true, gridViewLayer_SelectionChanged returns at once, so selection made by code
        /// does not rebuild DataSource. Each path that sets it resets it before returning.
        /// </summary>
        bool m_isRefreshGriding = false;
        /// <summary>
        /// While true, chkListWell_ItemCheck ignores checks and the well-list branch of
        /// cbxTableName_SelectedIndexChanged keeps DataSource.
        /// </summary>
        bool m_isRefreshList = false;

        //Model
        TeldaRex.Proxy.IChartProxy m_proxy = null;
        /// <summary>
        /// Every well's range table for the selected layer table merged into one table; the grid's
        /// data source, rebuilt on each table switch and refresh.
        /// </summary>
        DataTable m_attachTable = null;

        //Data
        BaseUnit m_attachUnit = null;

        //Mapping
        Dictionary<string, string> m_wellCodeAndName = null;
        Dictionary<string, string> m_layerAliasAndName = new Dictionary<string, string>();
        Dictionary<RepValMode, string> m_repValMap = null;                  //显示值

        //uc
        ModSelRange m_ucRange = null;

        //color
        BELNEZA.DrawLibrary.ColorLibrary m_layerClrLib = new BELNEZA.DrawLibrary.ColorLibrary();

        public ModSelDSDepth(List<LayerItem> layerList, Dictionary<RepValMode, string> repValMap,
            BaseUnit attachUnit, TeldaRex.Proxy.IChartProxy IProxy)
        {
            InitializeComponent();

            // Filled before the list is populated, so the display-text handlers can map well codes
            // to names from the first paint.
            m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            m_proxy = IProxy;
            m_attachUnit = attachUnit;
            ucSelXYAxis.DataProxy = m_proxy;
            ucSelXYAxis.AttachUnit = attachUnit as Unit.XYUnit.XYUnit;

            //数据
            m_ucRange = new ModSelRange(attachUnit, m_proxy);
            // The range control shares the layer tab with chkListWell and gridCtrlLayer; the
            // selected table decides which one is visible.
            m_ucRange.Visible = false;
            xtraTabPageLayer.Controls.Add(m_ucRange);
            m_ucRange.Dock = DockStyle.Fill;

            // Item order is WELL_LIST, then the range table name, then the LayerItems;
            // cbxTableName_QueryPopUp keeps the non-LayerItem entries in front.
            cbxTableName.Properties.Items.Add(WELL_LIST);
            cbxTableName.Properties.Items.Add(Constant.Environment.RANGE_TABLE_NAME);
            cbxTableName.Properties.Items.AddRange(layerList);
            // The flag keeps the selection of index 0 from clearing the unit's stored layers,
            // which SetLayerCheckState restores below.
            m_isRefreshList = true;
            if (cbxTableName.Properties.Items.Count > 0)
                cbxTableName.SelectedIndex = 0;
            m_isRefreshList = false;

            // The color library file sits under the application base directory in
            // Config/ChartAnalyseModule/ChartColorLibrary.
            m_layerClrLib.Open(AppDomain.CurrentDomain.BaseDirectory + System.IO.Path.DirectorySeparatorChar + "Config"
                + System.IO.Path.DirectorySeparatorChar + "ChartAnalyseModule"
                + System.IO.Path.DirectorySeparatorChar + "ChartColorLibrary" + System.IO.Path.DirectorySeparatorChar + "LayerClrLib.xml");

            // The second color group is used when the library has more than one; otherwise its
            // default group stays active.
            if (m_layerClrLib.ColorGroup.Count > 1)
                m_layerClrLib.ActiveColorGroup(1);

            m_repValMap = repValMap;
            // Makes the checklist, range control or grid match the layers the unit already holds.
            SetLayerCheckState(m_attachUnit.DataSource);

        }

        /// <summary>
        /// Points the control at another unit and brings the range control, the axis control and
        /// the layer selection in line with that unit's DataSource.
        /// </summary>
        public bool RefreshUIByAttachUnit(BaseUnit attachUnit)
        {
            m_attachUnit = attachUnit;
            m_ucRange.ReSetAttachUnit(m_attachUnit);
            ucSelXYAxis.RefreshUIByAttachUnit(attachUnit as Unit.XYUnit.XYUnit);
            SetLayerCheckState(m_attachUnit.DataSource);
            return true;
        }

        public bool UpdateAdapterByUI()
        {
            return UpdateAdapterByUI(m_attachUnit);
        }

        /// <summary>
        /// Drops every Divider adapter and adds one per part of the grouping choice. For example
        /// "深度+结论" adds DivByLayer and then DivByConclusion, in that order, and "不分类" adds none.
        /// cbxQuickGroup must have a selected item.
        /// </summary>
        public bool UpdateAdapterByUI(BaseUnit attachUnit)
        {
            //清除
            attachUnit.ClearAdapterList(Method.Interface.AdapterType.Divider);

            //添加
            string selDivMode = cbxQuickGroup.SelectedItem.ToString();
            if (selDivMode.Equals("井名"))
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByWell));
            else if (selDivMode.Equals("深度"))
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByLayer));
            else if (selDivMode.Equals("结论"))
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByConclusion));
            else if (selDivMode.Equals("深度+结论"))
            {
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByLayer));
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByConclusion));
            }

            return true;
        }

        /// <summary>
        /// The first layer's LayerTable decides the view. Empty selects the well checklist,
        /// RANGE_TABLE_NAME hands the layers to the range control, and any other name selects the
        /// matching LayerItem and then grid rows found by ID. Returns true only when the range or
        /// grid path completes.
        /// </summary>
        private bool SetLayerCheckState(List<DotNetBaseUI.BaseLayer> layerList)
        {
            m_isRefreshGriding = true;

            // The selection is cleared before the empty-list return, so an empty list leaves no
            // rows selected.
            gridViewLayer.ClearSelection();
            if (layerList == null || layerList.Count < 1)
            {
                m_isRefreshGriding = false;
                return false;
            }

            // 井列表
            if (layerList[0].LayerTable == null || string.IsNullOrEmpty(layerList[0].LayerTable))
            {
                // This flag makes the selection change keep DataSource and stops the checks below
                // from rebuilding it.
                m_isRefreshList = true;
                cbxTableName.SelectedItem = WELL_LIST;

                // This is the list of well codes bound in well-list mode, so a list index equals a
                // checklist index.
                List<string> allWellCode = chkListWell.DataSource as List<string>;
                foreach (var item in layerList)
                {
                    // Layers whose well code is not in the list are skipped.
                    int nIndex = allWellCode.IndexOf(item.WellCode);
                    if (nIndex < 0)
                        continue;

                    chkListWell.SetItemChecked(nIndex, true);
                }
                m_isRefreshList = false;
                m_isRefreshGriding = false;
                return false;
            }

            else if (layerList[0].LayerTable.Equals(Constant.Environment.RANGE_TABLE_NAME))
            {
                // Selecting the range entry clears m_attachUnit.DataSource, and callers may pass
                // that same list or the copy buffer, so a copy is taken first to keep the layers.
                List<DotNetBaseUI.BaseLayer> layers = new List<DotNetBaseUI.BaseLayer>(layerList);
                cbxTableName.SelectedItem = Constant.Environment.RANGE_TABLE_NAME;
                m_ucRange.UpdateUnitToUI(layers);
                m_isRefreshGriding = false;
                return true;
            }
            else
            {
                // This selection reruns cbxTableName_SelectedIndexChanged, which rebuilds
                // m_attachTable. Because m_isRefreshGriding is set, that handler keeps DataSource.
                SetSelLayerTableByName(layerList[0].LayerTable);
            }

            if (m_attachTable == null)
            {
                m_isRefreshGriding = false;
                return false;
            }
            foreach (var item in layerList)
            {
                ConclusionLayer editLayer = item as ConclusionLayer;
                if (editLayer == null || m_attachTable == null)
                    continue;

                // Rows.Find looks rows up by the table's primary key; Clone in the merge carries
                // the key over from the source table.
                DataRow selRow = m_attachTable.Rows.Find(editLayer.ID);

                if (selRow == null)
                    continue;

                // The data-table index is turned into a row handle, because grouping and sorting
                // reorder what the grid shows.
                int nSelIndex = gridViewLayer.GetRowHandle(m_attachTable.Rows.IndexOf(selRow));
                gridViewLayer.SelectRow(nSelIndex);
            }
            m_isRefreshGriding = false;
            return true;
        }

        /// <summary>
        /// Selects the first LayerItem whose LayerTableName equals the name (case-sensitive) and
        /// returns true. With no match it returns false and leaves the selection as it was.
        /// </summary>
        private bool SetSelLayerTableByName(string layerTableName)
        {
            foreach (var item in cbxTableName.Properties.Items)
            {
                LayerItem comItem = item as LayerItem;
                if (comItem == null)
                    continue;

                if (!layerTableName.Equals(comItem.LayerTableName))
                    continue;

                cbxTableName.SelectedItem = item;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Also rewrites the FieldNames of the Guid, well, top and bottom columns. The top and
        /// bottom names come from the last well that has a range list. Returns well code → table,
        /// and wells without a range list are left out.
        /// </summary>
        private Dictionary<string, DataTable> GetAllLayerData(string layerTableName)
        {
            gridColWellName.FieldName = m_proxy.GetWellCodeCol(layerTableName);
            gridColGuid.FieldName = m_proxy.GetGuidCol(layerTableName);

            Dictionary<string, DataTable> strLayerNameMap = new Dictionary<string, DataTable>();
            foreach (var item in m_wellCodeAndName)
            {
                BELNEZA.DataInterface.DataModel.IRangeList rangeList = m_proxy.GetRangeList(item.Key, layerTableName);
                if (rangeList == null)
                    continue;

                gridColTopDepth.FieldName = rangeList.getTopDepthCol();
                gridColBottomDepth.FieldName = rangeList.getBottomDepthCol();

                strLayerNameMap.Add(item.Key, rangeList.getTable());
            }

            return strLayerNameMap;
        }

        private void gridViewLayer_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gridColWellName)
            {
                // Codes with no known name are shown as they are.
                if (!m_wellCodeAndName.ContainsKey(e.DisplayText)) return;
                e.DisplayText = m_wellCodeAndName[e.DisplayText];
            }
            else if (e.Column == gridColColor)
            {
                // Colors are stored as ARGB ints (repColorPick.StoreColorAsInteger), and null or
                // DBNull draws EmptyColor. The cell is filled and Handled is set, so the default
                // text is not drawn.
                Color drawColor = Constant.Environment.EmptyColor;
                if (e.CellValue != null && !e.CellValue.Equals(DBNull.Value))
                    drawColor = Color.FromArgb((int)e.CellValue);
                using (SolidBrush drawBrush = new SolidBrush(drawColor))
                    e.Graphics.FillRectangle(drawBrush, e.Bounds);
                e.Handled = true;                
            }
        }

        private void gridViewLayer_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            // Only grouping by well gets custom text, "井名：<name>(层数：<n>)", where n is the group's
            // child row count; codes with no known name keep the default text.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo group = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (group == null) return;
            if (group.Column != this.gridColWellName) return;
            if (!m_wellCodeAndName.ContainsKey(group.GroupValueText)) return;
            DevExpress.Data.GroupRowInfo Info = group.RowKey as DevExpress.Data.GroupRowInfo;
            group.GroupText = "井名：" + m_wellCodeAndName[group.GroupValueText] +
                              "(层数：" + Info.ChildControllerRowCount + ")";            
        }

        /// <summary>
        /// Rebuilds DataSource from all selected rows every time rather than applying the change.
        /// Top or bottom that is DBNull becomes 0, color DBNull becomes EmptyColor, and an
        /// unparsable color becomes 0 because TryParse writes 0 on failure.
        /// </summary>
        private void gridViewLayer_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (m_isRefreshGriding)
                return;

            int cnt = 0;
            Guid id = Guid.Empty;
            DataRow selRow = null;
            LayerItem selTable = cbxTableName.SelectedItem as LayerItem;

            // An existing list is cleared in place; a new one is made only when the unit has none.
            if (m_attachUnit.DataSource != null)
                m_attachUnit.DataSource.Clear();
            else
                m_attachUnit.DataSource = new List<DotNetBaseUI.BaseLayer>();

            int[] selRowIndex = gridViewLayer.GetSelectedRows();
            foreach (var item in selRowIndex)
            {
                // Negative handles are group rows, which carry no data row.
                if (item < 0)
                    continue;

                selRow = gridViewLayer.GetDataRow(item);

                ConclusionLayer dsLayer = new ConclusionLayer();

                // TryParse always assigns id, Guid.Empty when the text is not a GUID, so no value
                // carries over from the previous row.
                Guid.TryParse(selRow[gridColGuid.FieldName].ToString(), out id);
                dsLayer.ID = id;                                                        // Guid
                dsLayer.WellCode = selRow[gridColWellName.FieldName].ToString();        // 井名
                if (selRow[gridColTopDepth.FieldName] != DBNull.Value)
                    dsLayer.TopDepth = Convert.ToDouble(selRow[gridColTopDepth.FieldName]);
                else
                    dsLayer.TopDepth = 0;

                if (selRow[gridColBottomDepth.FieldName] != DBNull.Value)
                    dsLayer.BottomDepth = Convert.ToDouble(selRow[gridColBottomDepth.FieldName]);
                else
                    dsLayer.BottomDepth = 0;  // 顶深、底深

                if (selRow[gridColColor.FieldName] == DBNull.Value)
                    cnt = Constant.Environment.EmptyColor.ToArgb();
                else
                    int.TryParse(selRow[gridColColor.FieldName].ToString(), out cnt);

                dsLayer.RepColor = Color.FromArgb(cnt);

                // LayerName and Conclusion both take the conclusion column's text.
                dsLayer.LayerName = dsLayer.Conclusion = selRow[gridColConclution.FieldName].ToString();

                if (selTable != null)
                {
                    dsLayer.LayerTable = selTable.LayerTableName;                       // 层表名
                    dsLayer.LayerColumn = selTable.LayerNameCol;                        // 层名列名
                }

                m_attachUnit.DataSource.Add(dsLayer);
            }
        }

        /// <summary>
        /// Runs only when a LayerItem table is selected. It collects the row's values, updates that
        /// well's range list by guid, raises the event, keeps values for columns added only to
        /// m_attachTable in that table, then saves the range list.
        /// </summary>
        private void gridViewLayer_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;
            LayerItem sel = cbxTableName.SelectedItem as LayerItem;

            if (sel == null)
                return;

            object id = gridViewLayer.GetRowCellValue(e.RowHandle, gridColGuid);
            object wellCode = gridViewLayer.GetRowCellValue(e.RowHandle, gridColWellName);
            if (wellCode == null || id == null)
                return;

            Guid guid = Guid.NewGuid();
            // TryParse always assigns guid, so the NewGuid value is replaced, with Guid.Empty when
            // the text is not a GUID.
            Guid.TryParse(id.ToString(), out guid);

            string wellName = wellCode.ToString();

            BELNEZA.DataInterface.DataModel.IRangeList rangeList = m_proxy.GetRangeList(wellName, sel.LayerTableName);
            if (rangeList == null)
                return;

            // The color and conclusion columns may exist only in m_attachTable, added by
            // cbxTableName_SelectedIndexChanged. Their values are then left out of updateData and
            // kept in the merged table below.
            bool isColorExist = rangeList.getTable().Columns.Contains(gridColColor.FieldName);
            bool isConlutionExist = rangeList.getTable().Columns.Contains(gridColConclution.FieldName);

            // sel.ColorCol and sel.LayerNameCol equal the grid columns' FieldNames, since both
            // were set from the same LayerItem.
            Dictionary<string, object> obj = new Dictionary<string, object>();
            if (isColorExist)
                obj.Add(sel.ColorCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor));
            obj.Add(rangeList.getTopDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth));
            obj.Add(rangeList.getBottomDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth));
            if (isConlutionExist)
                obj.Add(sel.LayerNameCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution));

            rangeList.updateData(guid, obj);

            if (OnLayerValueChangedEvent != null)
            {
                object clrVal = gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor);
                // Depths that are DBNull are sent as 0, and a null or DBNull color as EmptyColor.
                OnLayerValueChangedEvent(guid, Convert.IsDBNull(gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth)) ? 0 : Convert.ToDouble(gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth)),
                    Convert.IsDBNull(gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth)) ? 0 : Convert.ToDouble(gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth)),
                    gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution).ToString(),
                    (clrVal == null || Convert.IsDBNull(clrVal)) ? Constant.Environment.EmptyColor : Color.FromArgb(Convert.ToInt32(clrVal)));
            }

            // The data-source row index addresses m_attachTable directly, since the grid is bound
            // to it.
            int cnt = gridViewLayer.GetDataSourceRowIndex(e.RowHandle);
            if (e.Column == gridColColor && !isColorExist)
            {
                if (e.Value != null)
                    m_attachTable.Rows[cnt][gridColColor.FieldName] = e.Value;
            }
            if (e.Column == gridColConclution && !isConlutionExist)
            {
                if (e.Value != null)
                    m_attachTable.Rows[cnt][gridColConclution.FieldName] = e.Value;
            }

            m_proxy.SaveRangeList(wellName, sel.LayerTableName);
        }

        /// <summary>
        /// Applies only in the edit form, and only to the depth columns. The new value is compared
        /// with the focused row's other depth; top must be strictly less than bottom, and a DBNull
        /// partner passes. For example, top 1200 with bottom 1150 is rejected, equal values are
        /// rejected, and top 1100 passes.
        /// </summary>
        private void gridViewLayer_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.EditFormValidateEditorEventArgs val = e as DevExpress.XtraGrid.Views.Grid.EditFormValidateEditorEventArgs;
            if (val == null) return;

            if (val.Column == gridColTopDepth)
            {
                double topDep;
                double botDep;
                topDep = Convert.ToDouble(e.Value);
                object botVal = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle,
                    gridColBottomDepth);
                if (botVal == DBNull.Value) return;
                botDep = Convert.ToDouble(botVal);
                if (topDep < botDep) return;
            }
            else if (val.Column == gridColBottomDepth)
            {
                double topDep;
                double botDep;
                botDep = Convert.ToDouble(e.Value);
                object topVal = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle,
                    gridColTopDepth);
                if (topVal == DBNull.Value) return;
                topDep = Convert.ToDouble(topVal);
                if (topDep < botDep) return;
            }
            else return;
            e.ErrorText = "顶深必须小于底深!";
            e.Valid = false;
        }

        /// <summary>
        /// LayerItems show their alias; string items such as WELL_LIST show as they are.
        /// </summary>
        private void cbxTableName_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            LayerItem desItem = e.Value as LayerItem;
            if (desItem == null) return;

            e.DisplayText = desItem.LayerTableAlias;
        }

        /// <summary>
        /// Same alias mapping as the edit text, applied to the dropdown entries.
        /// </summary>
        private void cbxTableName_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            LayerItem desItem = e.Value as LayerItem;
            if (desItem == null) return;

            e.DisplayText = desItem.LayerTableAlias;
        }
        /// <summary>
        /// Reloads the well map, then shows one of three views: the well checklist, the range
        /// control, or the grid of the chosen LayerItem table.
        /// </summary>
        private void cbxTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;

            m_wellCodeAndName = m_proxy.GetAllWellCodeAndWellName();
            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;

            if (layerItem == null)
            {
                if (cbxTableName.SelectedItem.ToString().Equals(WELL_LIST))
                {
                    // A change made by code (m_isRefreshList) keeps the stored layers; a change
                    // made by the user clears them.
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
                    // Range mode always empties DataSource and resets the range control.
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
                // Whole-well layers are dropped when leaving well mode; table-to-table switches
                // and switches made by SetLayerCheckState keep DataSource.
                if (m_isSelWellMode && !m_isRefreshGriding) m_attachUnit.DataSource.Clear();
                m_isSelWellMode = false;

                chkListWell.Visible = false;
                gridCtrlLayer.Visible = true;

                Dictionary<string, DataTable> layerList = GetAllLayerData(layerItem.LayerTableName);

                // The old merged table is emptied and dropped before the rebuild.
                if (m_attachTable != null)
                {
                    m_attachTable.Clear();
                    m_attachTable = null;
                }

                foreach (var item in layerList)
                {
                    // The first well's table schema is cloned, then every well table is merged in.
                    // If there are no tables, m_attachTable stays null and the return below leaves
                    // the grid on the emptied old table.
                    if (m_attachTable == null)
                        m_attachTable = item.Value.Clone();

                    m_attachTable.Merge(item.Value);
                }

                // These FieldNames are set before the null return so the other handlers use this
                // table's column names.
                gridColColor.FieldName = layerItem.ColorCol;
                gridColConclution.FieldName = layerItem.LayerNameCol;

                if (m_attachTable == null)
                    return;

                bool isColorExist = m_attachTable.Columns.Contains(gridColColor.FieldName);
                bool isConlutionExist = m_attachTable.Columns.Contains(gridColConclution.FieldName);

                // Missing columns are added only to the merged table. The loops run only for a
                // column that was added, giving row i the library color at index i (row 0 gets
                // color 0) and the text "无结论".
                if (!isColorExist)
                    m_attachTable.Columns.Add(gridColColor.FieldName, typeof(int));

                if (!isConlutionExist)
                    m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(string));

                for (int i = 0; i < m_attachTable.Rows.Count && !isColorExist; i++)
                    m_attachTable.Rows[i][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();

                for (int i = 0; i < m_attachTable.Rows.Count && !isConlutionExist; i++)
                    m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";

                gridCtrlLayer.DataSource = m_attachTable;
            }
        }

        /// <summary>
        /// Adapters must be in place before RefreshData, which comes before the event.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            UpdateAdapterByUI();
            m_attachUnit.RefreshData();
            if (OnDrawedChartEvent == null) return;
            OnDrawedChartEvent();
            return;
        }

        /// <summary>
        /// Before the axis tab opens, the current layers are grouped by well and those well keys
        /// fill the axis index tree.
        /// </summary>
        private void xtraTabDS_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page == xtraTabPageAxis && m_attachUnit.DataSource != null)
            {
                Proxy.DataConverter proxy = new Proxy.DataConverter();
                var groupData = proxy.GroupByWell(m_attachUnit.DataSource);

                if (groupData == null) return;

                ucSelXYAxis.RefreshAxisIndexTree(groupData.Keys.ToList());
            }
        }

        /// <summary>
        /// Copies the layer references into the shared CopyLayerList, replacing what it held.
        /// </summary>
        private void CopySelMenu_Click(object sender, EventArgs e)
        {
            if (m_attachUnit == null)
                return;
            Constant.Environment.CopyLayerList.Clear();
            Constant.Environment.CopyLayerList.AddRange(m_attachUnit.DataSource);
        }

        /// <summary>
        /// Replaces DataSource with the copied layers and shows them. The menu item is enabled only
        /// when the buffer has items (contextMenuStrip_Opening).
        /// </summary>
        private void ParseSelMenu_Click(object sender, EventArgs e)
        {
            if (m_attachUnit == null)
            {
                return;
            }
            m_attachUnit.DataSource.Clear();
            m_attachUnit.DataSource.AddRange(Constant.Environment.CopyLayerList);
            SetLayerCheckState(Constant.Environment.CopyLayerList);
        }

        /// <summary>
        /// The flag stops the selection handler from rebuilding DataSource while the selection is
        /// cleared; the copy buffer is emptied too.
        /// </summary>
        private void ClearSelMenu_Click(object sender, EventArgs e)
        {
            m_isRefreshGriding = true;

            gridViewLayer.ClearSelection();

            if (m_attachUnit != null)
                m_attachUnit.DataSource.Clear();

            m_isRefreshGriding = false;
            Constant.Environment.CopyLayerList.Clear();
        }

        /// <summary>
        /// Reloads the current LayerItem table from the proxy, rebuilds the merged table, selects
        /// rows again from DataSource and expands the groups that hold them. Unlike the table
        /// switch, colors and conclusions are filled only for columns it adds.
        /// </summary>
        private void RefreshMenu_Click(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;

            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;

            Dictionary<string, DataTable> layerList = GetAllLayerData(layerItem.LayerTableName);

            m_isRefreshGriding = true;

            if (m_attachTable != null)
            {
                m_attachTable.Clear();
                m_attachTable = null;
            }

            foreach (var item in layerList)
            {
                if (m_attachTable == null)
                {
                    m_attachTable = item.Value.Clone();
                }

                m_attachTable.Merge(item.Value);
            }

            gridColColor.FieldName = layerItem.ColorCol;
            gridColConclution.FieldName = layerItem.LayerNameCol;

            if (m_attachTable != null)
            {
                if (!m_attachTable.Columns.Contains(gridColColor.FieldName))
                {
                    m_attachTable.Columns.Add(gridColColor.FieldName, typeof(int));
                    for (int i = 0; i < m_attachTable.Rows.Count; i++)
                        m_attachTable.Rows[i][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();
                }

                if (!m_attachTable.Columns.Contains(gridColConclution.FieldName))
                {
                    m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(string));
                    for (int i = 0; i < m_attachTable.Rows.Count; i++)
                        m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";
                }
            }

            gridCtrlLayer.DataSource = m_attachTable;
            gridCtrlLayer.RefreshDataSource();

            m_isRefreshGriding = false;
            SetLayerCheckState(m_attachUnit.DataSource);
            // Keys are group handles: a selected group row's own handle, or a selected data row's
            // parent group. The dictionary keeps each group once, then each is expanded.
            Dictionary<int, bool> rowIsExpand = new Dictionary<int, bool>();
            int[] index = gridViewLayer.GetSelectedRows();
            foreach (var item in index)
            {
                if (gridViewLayer.IsGroupRow(item))
                {
                    rowIsExpand.Add(item, true);
                    continue;
                }
                int parentIndex = gridViewLayer.GetParentRowHandle(item);
                if (rowIsExpand.ContainsKey(parentIndex))
                    continue;
                rowIsExpand.Add(parentIndex, true);
            }
            foreach (var item in rowIsExpand)
            {
                gridViewLayer.ExpandGroupRow(item.Key);
            }
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Constant.Environment.CopyLayerList.Count < 1)
                ParseSelMenu.Enabled = false;
            else
                ParseSelMenu.Enabled = true;
        }

        private void chkListWell_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            // Codes with no known name are shown as they are.
            if (!m_wellCodeAndName.ContainsKey(e.DisplayText)) return;
            e.DisplayText = m_wellCodeAndName[e.DisplayText];
        }

        /// <summary>
        /// Rebuilds DataSource from all checked wells. Each becomes a whole-well layer with depths
        /// from negative to positive infinity and a color from the main library at its position
        /// (first checked gets index 0).
        /// </summary>
        private void chkListWell_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (m_isRefreshList)
                return;

            m_attachUnit.DataSource.Clear();
            Guid id = Guid.Empty;

            foreach (var item in chkListWell.CheckedItems)
            {
                ConclusionLayer dsLayer = new ConclusionLayer();

                // The checklist holds well codes; TryParse leaves id as Guid.Empty when the text
                // is not a GUID.
                Guid.TryParse(item.ToString(), out id);
                dsLayer.ID = id;                                                        // Guid
                dsLayer.WellCode = item.ToString();                                     // 井名
                dsLayer.LayerName = "全井";                                             // 层名提示信息
                dsLayer.Conclusion = "无结论";                                          // 结论
                dsLayer.RepColor = BELNEZA.DrawLibrary.ColorLibrary.MainInstance.GetColorByIndex(m_attachUnit.DataSource.Count);
                dsLayer.TopDepth = double.NegativeInfinity;                             // 顶深
                dsLayer.BottomDepth = double.PositiveInfinity;                             // 底深
                m_attachUnit.DataSource.Add(dsLayer);
            }

        }

        /// <summary>
        /// Before the dropdown opens, rebuilds the items. A LayerItem with child custom tables is
        /// replaced by one item per child, each inheriting LayerNameCol and ColorCol; an item
        /// without children stays. Table names are kept once, and non-LayerItem entries stay first.
        /// For example, parent A with children A1 and A2 shows A1 and A2 instead of A.
        /// </summary>
        private void cbxTableName_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Dictionary<string, LayerItem> leafTreeMap = new Dictionary<string, LayerItem>();
            List<object> itemObjList = new List<object>();

            foreach (var item in cbxTableName.Properties.Items)
            {
                LayerItem tabItem = item as LayerItem;
                if (tabItem == null)
                {
                    itemObjList.Add(item);
                    continue;
                }

                if (leafTreeMap.ContainsKey(tabItem.LayerTableName))
                    continue;

                Dictionary<string, string> tableMap = m_proxy.GetAllCustomTableByParentName(tabItem.LayerTableName);

                if (tableMap.Count == 0)
                {
                    leafTreeMap.Add(tabItem.LayerTableName, tabItem);
                    continue;
                }
                foreach (var table in tableMap)
                {
                    if (leafTreeMap.ContainsKey(table.Key))
                        continue;
                    LayerItem newItem = new LayerItem();
                    newItem.LayerTableName = table.Key;
                    newItem.LayerTableAlias = table.Value;
                    newItem.LayerNameCol = tabItem.LayerNameCol;
                    newItem.ColorCol = tabItem.ColorCol;
                    leafTreeMap.Add(newItem.LayerTableName, newItem);
                }
            }

            List<LayerItem> itemList = leafTreeMap.Values.ToList();
            cbxTableName.Properties.Items.Clear();
            if (itemObjList.Count > 0)
                cbxTableName.Properties.Items.AddRange(itemObjList);
            if (itemList.Count > 0)
                cbxTableName.Properties.Items.AddRange(itemList);

        }
    }
}
