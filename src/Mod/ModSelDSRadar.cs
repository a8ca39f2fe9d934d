/*
 * Lets the user pick which layers of a well-layer table feed a radar chart unit, and how those
 * layers are grouped and valued, then asks the unit to redraw. The table combo either shows the
 * range editor (ModSelRange) or loads the chosen layer table for every known well, merges the
 * per-well tables into one DataTable, and binds it to a grouped, checkbox-select grid. Grid
 * selection is turned into ConclusionLayer objects in the attached unit's DataSource, and edits in
 * the grid are written back through the chart proxy and saved. The m_isRefreshGriding flag marks
 * code-driven selection changes so that they do not rebuild that DataSource while it is being
 * read.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DotNetBaseUI;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Method.Adapter;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.RadarUnit;
using Environment = TeldaRex.Constant.Environment;

namespace TeldaRex.Mod
{
    public partial class ModSelDSRadar : XtraUserControl
    {
        /// <summary>
        /// Raised after the draw button has rebuilt the unit's adapters and refreshed its data.
        /// </summary>
        public delegate bool OnDrawedChart();
        public event OnDrawedChart OnDrawedChartEvent;
        /// <summary>
        /// Raised after a grid edit has been written back, carrying the row's ID, depths,
        /// conclusion text and colour; null depths are sent as 0 and a null colour as
        /// Environment.EmptyColor.
        /// </summary>
        public delegate bool OnLayerValueChanged(Guid id, double top, double bottom, String name, Color color);
        public event OnLayerValueChanged OnLayerValueChangedEvent;

        /// <summary>
        /// True while the grid selection is being changed by code; the selection handler then
        /// returns early instead of rebuilding the unit's DataSource from the grid.
        /// </summary>
        private bool m_isRefreshGriding = false;

        private IChartProxy m_proxy = null;
        /// <summary>
        /// All rows of the selected layer table for every well, merged into one table; this is the
        /// grid's data source, and it gets added colour and conclusion columns when the source
        /// lacks them.
        /// </summary>
        private DataTable m_attachTable = null;
        private BaseUnit m_attachUnit = null;
        /// <summary>
        /// Maps well code to well name; used to show names in place of codes in cells and group
        /// rows, and its keys are the wells queried for layer data.
        /// </summary>
        private Dictionary<String, String> m_wellCodeAndName = null;
        private Dictionary<String, String> m_layerAliasAndName = new Dictionary<String,string>();
        private Dictionary<RepValMode, String> m_repValMap = null;
        /// <summary>
        /// Range editor that fills the layer tab in place of the grid when the range table entry is
        /// selected.
        /// </summary>
        private ModSelRange m_ucRange = null;
        /// <summary>
        /// Supplies default colours, one per merged row index, for tables that have no colour
        /// column of their own.
        /// </summary>
        private ColorLibrary m_layerClrLib = new ColorLibrary();

        /// <param name="layerList">所需要的层表名+层表别名</param>
        public ModSelDSRadar(List<LayerItem> layerList, Dictionary<RepValMode, String> repValMap, BaseUnit attachUnit, IChartProxy IProxy)
        {
            // The designer controls must exist before anything below touches them.
            InitializeComponent();
            this.m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            this.m_proxy = IProxy;
            this.m_attachUnit = attachUnit;

            this.ucSelAxisTrend.DataProxy = this.m_proxy;
            this.ucSelAxisTrend.AttachUnit = attachUnit as RadarUnit;

            m_ucRange = new ModSelRange(attachUnit, m_proxy);
            m_ucRange.Visible = false;
            xtraTabPageLayer.Controls.Add(m_ucRange);
            m_ucRange.Dock = DockStyle.Fill;

            cbxTableName.Properties.Items.Add(Environment.RANGE_TABLE_NAME);
            cbxTableName.Properties.Items.AddRange(layerList);
            // Selecting index 0 below fires cbxTableName_SelectedIndexChanged; if that entry is
            // the range table it clears the unit's DataSource, so the unit's existing layers are
            // copied first and added back afterwards.
            List<BaseLayer> prevLayers = attachUnit.DataSource == null ? null : new List<BaseLayer>(attachUnit.DataSource);
            if (cbxTableName.Properties.Items.Count > 0) cbxTableName.SelectedIndex = 0;
            if (prevLayers != null) m_attachUnit.DataSource.AddRange(prevLayers);

            // Loads the colour library from
            // Config/ChartAnalyseModule/ChartColorLibrary/LayerClrLib.xml under the application
            // base directory; when more than one colour group exists, the group at index 1 is made
            // active.
            this.m_layerClrLib.Open(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar
                + "Config" + Path.DirectorySeparatorChar + "ChartAnalyseModule" + Path.DirectorySeparatorChar
                + "ChartColorLibrary" + Path.DirectorySeparatorChar + "LayerClrLib.xml");
            if (m_layerClrLib.ColorGroup.Count > 1) m_layerClrLib.ActiveColorGroup(1);

            m_repValMap = repValMap;
            // The combo holds the RepValMode keys themselves; the two display-text handlers show
            // the mapped text for each.
            this.cbxRepValMode.Properties.Items.AddRange(this.m_repValMap.Keys.ToList());
            this.cbxRepValMode.SelectedItem = attachUnit.RepValueMode;
            // Restores the grid or range selection from whatever layers the unit already holds.
            SetLayerCheckState(this.m_attachUnit.DataSource);
        }

        /// <summary>
        /// Points this control, the range editor and the axis tab at another unit and reloads the
        /// selection and value mode from it; it always returns true.
        /// </summary>
        public bool RefreshUIByAttachUnit(BaseUnit attachUnit)
        {
            this.m_attachUnit = attachUnit;

            m_ucRange.ReSetAttachUnit(this.m_attachUnit);
            this.ucSelAxisTrend.RefreshUIByAttachUnit(attachUnit as RadarUnit);

            SetLayerCheckState(this.m_attachUnit.DataSource);
            this.cbxRepValMode.SelectedItem = attachUnit.RepValueMode;
            return true;
        }

        /// <summary>
        /// Rebuilds the unit's adapter chain from the combos: existing Transform and Divider
        /// adapters are removed, one divider is added per grouping choice, and a single value
        /// transform is added at the end.
        /// </summary>
        public bool UpdateAdapterByUI()
        {
            this.m_attachUnit.ClearAdapterList(TeldaRex.Method.Interface.AdapterType.Transform);
            this.m_attachUnit.ClearAdapterList(TeldaRex.Method.Interface.AdapterType.Divider);

            // Each grouping text selects a divider mode; "深度+结论" adds the depth divider first and
            // then the conclusion divider, so layers are split by depth before conclusion. Text
            // matching none of the four options adds no divider.
            String selItem = cbxQuickGroup.SelectedItem.ToString();
            if (selItem.Equals("井名"))
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByWell));
            else if (selItem.Equals("深度"))
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
            else if (selItem.Equals("结论"))
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
            else if (selItem.Equals("深度+结论"))
            {
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
            }

            m_attachUnit.AddAdapter(new AdpTranXYRepUni((RepValMode)cbxRepValMode.SelectedItem, true, AdpTranXYRepUni.AssDataMode.UnityValue));//用于轴切换后更换基准值
            return true;
        }

        /// <summary>
        /// Makes the UI show the given layers as the current selection; returns false when the list
        /// is null or empty, leaving the grid with nothing selected.
        /// </summary>
        private bool SetLayerCheckState(List<BaseLayer> layerList)
        {
            // The flag is set before ClearSelection so that clearing and reselecting rows here
            // does not rebuild the unit's DataSource.
            this.m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();

            // 刷新层选择gridcontrol状态
            if (layerList == null || layerList.Count < 1)
            {
                this.m_isRefreshGriding = false;
                return false;
            }

            // Only the first layer's table is checked: the whole list is treated as range layers
            // or as rows of one layer table.
            if (layerList[0].LayerTable.Equals(Environment.RANGE_TABLE_NAME))
            {
                // Selecting the range entry clears the unit's DataSource, which may be this very
                // list, so a copy is handed to the range editor.
                List<BaseLayer> bakLayerList = new List<BaseLayer>(layerList);
                cbxTableName.SelectedItem = Environment.RANGE_TABLE_NAME;
                m_ucRange.UpdateUnitToUI(bakLayerList);
                this.m_isRefreshGriding = false;
                return true;
            }
            else
            {
                // Switching the table reloads m_attachTable; while the flag is set, that switch
                // leaves the unit's DataSource alone, so this list can still be walked.
                SetSelLayerTableByName(layerList[0].LayerTable);
                foreach (BaseLayer item in layerList)
                {
                    ConclusionLayer cl = item as ConclusionLayer;
                    if (cl == null || m_attachTable == null)
                        continue;

                    // Looks each layer up by its ID in the merged table and skips IDs with no row,
                    // so layers saved against rows that no longer exist simply stay unselected.
                    DataRow dr = m_attachTable.Rows.Find(cl.ID);
                    if (dr == null)
                        continue;

                    // Turns the row's position in the data table into a grid row handle before
                    // selecting it.
                    int rowHandle = gridViewLayer.GetRowHandle(m_attachTable.Rows.IndexOf(dr));
                    gridViewLayer.SelectRow(rowHandle);
                }

                this.m_isRefreshGriding = false;
                return true;
            }
        }

        /// <summary>
        /// 设置下拉框选中某层表名
        /// </summary>
        private bool SetSelLayerTableByName(String layerTableName)
        {
            foreach (Object o in cbxTableName.Properties.Items)
            {
                TeldaRex.Class.LayerItem li = o as TeldaRex.Class.LayerItem;
                if (li == null)
                    continue;
                else if (!layerTableName.Equals(li.LayerTableName))
                    continue;

                cbxTableName.SelectedItem = o;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads one layer table for every known well and returns it keyed by well code; wells the
        /// proxy returns no range list for are left out. It also points the grid's ID, well, top
        /// and bottom columns at this table's column names, taking the depth names from the last
        /// well that has data.
        /// </summary>
        private Dictionary<String, DataTable> GetAllLayerData(String layerTableName)
        {
            gridColWellName.FieldName = this.m_proxy.GetWellCodeCol(layerTableName);
            gridColGuid.FieldName = this.m_proxy.GetGuidCol(layerTableName);

            Dictionary<String, DataTable> allLayerData = new Dictionary<string, DataTable>();

            foreach (KeyValuePair<String, String> item in m_wellCodeAndName)
            {
                IRangeList localRangeList = m_proxy.GetRangeList(item.Key, layerTableName);
                if (localRangeList == null)
                    continue;
                gridColTopDepth.FieldName = localRangeList.getTopDepthCol();
                gridColBottomDepth.FieldName = localRangeList.getBottomDepthCol();

                allLayerData.Add(item.Key, localRangeList.getTable());
            }
            return allLayerData;
        }

        /// <summary>
        /// Shows the well name in place of the stored code when the code is known, and paints
        /// colour cells as a solid block of the stored ARGB integer instead of drawing their text.
        /// </summary>
        private void gridViewLayer_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gridColWellName)
            {
                if (!m_wellCodeAndName.ContainsKey(e.DisplayText))
                    return;
                e.DisplayText = m_wellCodeAndName[e.DisplayText];
            }
            else if (e.Column == gridColColor)
            {
                Color cellColor = Environment.EmptyColor;
                if (e.CellValue != null && !e.CellValue.Equals(DBNull.Value))
                    cellColor = Color.FromArgb((int)e.CellValue);

                using (SolidBrush cellBrush = new SolidBrush(cellColor))
                    e.Graphics.FillRectangle(cellBrush, e.Bounds);
                // Handled stops the grid from drawing the raw integer over the filled rectangle.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Changes well group headers to the well name plus the number of rows in the group; for
        /// example a well with three layers reads "井名：" followed by the name and "(层数：3)". Groups
        /// on other columns and unknown codes keep the default text.
        /// </summary>
        private void gridViewLayer_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo gridGroupRow = e.Info as GridGroupRowInfo;
            if (gridGroupRow == null)
                return;

            if (gridGroupRow.Column != gridColWellName)
                return;

            if (!m_wellCodeAndName.ContainsKey(gridGroupRow.GroupValueText))
                return;

            DevExpress.Data.GroupRowInfo info = gridGroupRow.RowKey as DevExpress.Data.GroupRowInfo;
            gridGroupRow.GroupText = "井名：" + m_wellCodeAndName[gridGroupRow.GroupValueText] + "(层数：" + info.ChildControllerRowCount + ")";
        }

        /// <summary>
        /// Rebuilds the unit's DataSource from scratch out of every selected grid row, so after
        /// each change it holds exactly one ConclusionLayer per selected data row.
        /// </summary>
        private void gridViewLayer_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (m_isRefreshGriding)
                return;
            Int32 colorValue = 0;
            Guid idGuid = Guid.Empty;
            DataRow selRow = null;
            TeldaRex.Class.LayerItem li = cbxTableName.SelectedItem as TeldaRex.Class.LayerItem;

            if (m_attachUnit.DataSource != null)
                m_attachUnit.DataSource.Clear();
            else
                m_attachUnit.DataSource = new List<BaseLayer>();

            int[] selRows = gridViewLayer.GetSelectedRows();
            foreach (int item in selRows)
            {
                // Group rows have negative handles; with checkboxes in group rows they can be
                // selected, but only data rows become layers.
                if (item < 0)
                    continue;

                selRow = gridViewLayer.GetDataRow(item);
                ConclusionLayer layer = new ConclusionLayer();

                // A null colour becomes EmptyColor; text that does not parse as an integer leaves
                // colorValue at 0.
                if (selRow[gridColColor.FieldName] == DBNull.Value)
                    colorValue = Environment.EmptyColor.ToArgb();
                else
                    Int32.TryParse(selRow[gridColColor.FieldName].ToString(), out colorValue);

                // An ID that does not parse as a Guid gives Guid.Empty.
                Guid.TryParse(selRow[gridColGuid.FieldName].ToString(), out idGuid);
                layer.ID = idGuid;
                layer.WellCode = selRow[gridColWellName.FieldName].ToString();
                // The conclusion column fills both the layer name and the conclusion.
                layer.LayerName = layer.Conclusion = selRow[gridColConclution.FieldName].ToString();
                layer.RepColor = Color.FromArgb(colorValue);
                // Null depths become 0.
                if (!selRow[gridColTopDepth.FieldName].Equals(DBNull.Value))
                    layer.TopDepth = Convert.ToDouble(selRow[gridColTopDepth.FieldName]);
                else
                    layer.TopDepth = 0;
                if (!selRow[gridColBottomDepth.FieldName].Equals(DBNull.Value))
                    layer.BottomDepth = Convert.ToDouble(selRow[gridColBottomDepth.FieldName]);
                else
                    layer.BottomDepth = 0;
                // Records which table and name column the layer came from; without a LayerItem, as
                // for the range entry, these stay unset.
                if (li != null)
                {
                    layer.LayerTable = li.LayerTableName;
                    layer.LayerColumn = li.LayerNameCol;
                }
                m_attachUnit.DataSource.Add(layer);
            }
        }

        /// <summary>
        /// Writes an edited grid row back to that well's range list, tells listeners, then saves.
        /// Edits only apply when a real layer table is selected and the row has both an ID and a
        /// well code.
        /// </summary>
        private void gridViewLayer_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;
            TeldaRex.Class.LayerItem li = cbxTableName.SelectedItem as TeldaRex.Class.LayerItem;
            if (li == null)
                return;

            Object idObj = gridViewLayer.GetRowCellValue(e.RowHandle, gridColGuid);
            Object wellCodeObj = gridViewLayer.GetRowCellValue(e.RowHandle, gridColWellName);

            if (wellCodeObj == null || idObj == null)
                return;

            // TryParse replaces the new Guid, giving Guid.Empty if the stored ID is not a valid
            // Guid.
            Guid id = Guid.NewGuid();
            Guid.TryParse(idObj.ToString(), out id);
            String wellCode = wellCodeObj.ToString();

            IRangeList lrl = m_proxy.GetRangeList(wellCode, li.LayerTableName);
            if (lrl == null)
                return;

            // Colour and conclusion are written to the source only if its own table has those
            // columns; when they were added just for display, the change goes only into
            // m_attachTable below.
            bool hasColorCol = lrl.getTable().Columns.Contains(gridColColor.FieldName);
            bool hasConclusionCol = lrl.getTable().Columns.Contains(gridColConclution.FieldName);
            Dictionary<String, Object> upDateData = new Dictionary<string, object>();
            if (hasColorCol) upDateData.Add(li.ColorCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor));
            upDateData.Add(lrl.getTopDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth));
            upDateData.Add(lrl.getBottomDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth));
            if (hasConclusionCol) upDateData.Add(li.LayerNameCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution));

            lrl.updateData(id, upDateData);

            if (OnLayerValueChangedEvent != null)
                OnLayerValueChangedEvent(id, gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth) is DBNull ? 0 : Convert.ToDouble(gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth)),
                    gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth) is DBNull ? 0 : Convert.ToDouble(gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth)),
                    gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution).ToString(),
                    gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor) is DBNull ? Environment.EmptyColor
                        : Color.FromArgb(Convert.ToInt32(gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor))));

            // Columns added for display have no store behind them, so an edit to one is copied
            // into the merged table by its data source row index to keep the grid value.
            int sourceRowIndex = gridViewLayer.GetDataSourceRowIndex(e.RowHandle);
            if (e.Column == gridColColor && !hasColorCol && e.Value != null)
                m_attachTable.Rows[sourceRowIndex][gridColColor.FieldName] = e.Value;

            if (e.Column == gridColConclution && !hasConclusionCol && e.Value != null)
                m_attachTable.Rows[sourceRowIndex][gridColConclution.FieldName] = e.Value;

            m_proxy.SaveRangeList(wellCode, li.LayerTableName);
        }

        /// <summary>
        /// Rejects editor values in the edit form that would make top depth equal to or greater
        /// than bottom depth; for example top 1200 with bottom 1200 fails with an error text.
        /// Checks only run when the other depth is not null, and only edit-form editors are
        /// checked.
        /// </summary>
        private void gridViewLayer_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            EditFormValidateEditorEventArgs e1 = e as EditFormValidateEditorEventArgs;
            if (e1 == null)
                return;

            if (e1.Column == gridColTopDepth)
            {
                double topDepth = Convert.ToDouble(e.Value);
                object bottomValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColBottomDepth);
                if (bottomValue == DBNull.Value) return;
                double bottomDepth = Convert.ToDouble(bottomValue);
                if (topDepth < bottomDepth) return;
            }
            else if (e1.Column == gridColBottomDepth)
            {
                object topValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColTopDepth);
                if (topValue == DBNull.Value) return;
                double topDepth = Convert.ToDouble(topValue);
                double bottomDepth = Convert.ToDouble(e.Value);
                if (topDepth < bottomDepth) return;
            }
            else
                return;

            e.ErrorText = "顶深必须小于底深!";
            e.Valid = false;
        }

        /// <summary>
        /// Shows the text mapped to the edit value's RepValMode; values missing from the map keep
        /// their default text.
        /// </summary>
        private void cbxRepValMode_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;

            RepValMode tempMode = (RepValMode)e.Value;
            if (this.m_repValMap.ContainsKey(tempMode))
                e.DisplayText = this.m_repValMap[tempMode];
        }

        private void cbxRepValMode_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;

            RepValMode tempMode = (RepValMode)e.Value;
            if (this.m_repValMap.ContainsKey(tempMode))
                e.DisplayText = this.m_repValMap[tempMode];
        }

        /// <summary>
        /// Pushes the chosen value mode to the unit straight away, not only when the draw button is
        /// pressed.
        /// </summary>
        private void cbxRepValMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxRepValMode.SelectedItem == null || this.m_attachUnit == null)
                return;

            this.m_attachUnit.RepValueMode = (RepValMode)cbxRepValMode.SelectedItem;
        }

        /// <summary>
        /// Shows a layer table's alias instead of the object; the range table entry is a plain
        /// value and keeps its own text.
        /// </summary>
        private void cbxTableName_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            TeldaRex.Class.LayerItem li = e.Value as TeldaRex.Class.LayerItem;
            if (li == null)
                return;

            e.DisplayText = li.LayerTableAlias;
        }

        private void cbxTableName_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            TeldaRex.Class.LayerItem li = e.Value as TeldaRex.Class.LayerItem;
            if (li == null)
                return;

            e.DisplayText = li.LayerTableAlias;
        }

        /// <summary>
        /// Switches the layer tab to the chosen table. The range entry hides the grid, shows the
        /// range editor and empties the unit's DataSource. Any other entry reloads the well list,
        /// merges every well's rows into m_attachTable and binds it to the grid.
        /// </summary>
        private void cbxTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;

            m_wellCodeAndName = m_proxy.GetAllWellCodeAndWellName();
            TeldaRex.Class.LayerItem li = cbxTableName.SelectedItem as TeldaRex.Class.LayerItem;

            if (li == null && cbxTableName.SelectedItem.ToString().Equals(Environment.RANGE_TABLE_NAME))
            {
                if (m_attachUnit.DataSource == null)
                    m_attachUnit.DataSource = new List<BaseLayer>();
                else
                    m_attachUnit.DataSource.Clear();
                m_ucRange.UpdateUnitToUI();
                m_ucRange.Visible = true;
                gridCtrlLayer.Visible = false;
                return;
            }

            m_ucRange.Visible = false;
            gridCtrlLayer.Visible = true;

            // Clears the unit's selection for a user's table switch; during code-driven refreshes
            // the selection is left for SetLayerCheckState to restore.
            if (!m_isRefreshGriding)
                m_attachUnit.DataSource.Clear();
            Dictionary<String, DataTable> allLayerData = GetAllLayerData(li.LayerTableName);

            if (m_attachTable != null)
            {
                m_attachTable.Clear();
                m_attachTable = null;
            }
            foreach (KeyValuePair<String, DataTable> item in allLayerData)
            {
                // Clone copies only the schema of the first well's table; Merge then adds each
                // well's rows, including the first.
                if (m_attachTable == null)
                    m_attachTable = item.Value.Clone();
                m_attachTable.Merge(item.Value);
            }

            // The colour and conclusion columns are named by the LayerItem, not by the proxy.
            this.gridColColor.FieldName = li.ColorCol;
            this.gridColConclution.FieldName = li.LayerNameCol;

            if (m_attachTable == null)
                return;
            bool hasColorCol = m_attachTable.Columns.Contains(gridColColor.FieldName);
            bool hasConclusionCol = m_attachTable.Columns.Contains(gridColConclution.FieldName);

            // When the table lacks a colour column, one is added and row n gets colour n from the
            // colour library; a missing conclusion column is added and every row gets "无结论". The
            // loops' conditions stop at once when the column already existed.
            if (!hasColorCol)
                m_attachTable.Columns.Add(gridColColor.FieldName, typeof(Int32));
            if (!hasConclusionCol)
                m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(String));

            for (int itRow = 0; itRow < m_attachTable.Rows.Count && !hasColorCol; itRow++)
                m_attachTable.Rows[itRow][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(itRow).ToArgb();
            for (int itRow = 0; itRow < m_attachTable.Rows.Count && !hasConclusionCol; itRow++)
                m_attachTable.Rows[itRow][gridColConclution.FieldName] = "无结论";

            gridCtrlLayer.DataSource = m_attachTable;
        }

        /// <summary>
        /// Rebuilds the adapters from the combos before refreshing the unit's data, so the redraw
        /// uses the current grouping and value mode, then raises OnDrawedChartEvent.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            UpdateAdapterByUI();
            m_attachUnit.RefreshData();
            if (OnDrawedChartEvent != null)
                OnDrawedChartEvent();
        }

        /// <summary>
        /// On switching to the axis tab, gives the axis control the well codes of the currently
        /// selected layers so that it can build its index tree.
        /// </summary>
        private void xtraTabDS_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.Page == xtraTabPageAxis && m_attachUnit.DataSource != null)
            {
                DataConverter converter = new DataConverter();
                Dictionary<String, List<BaseLayer>> dicByWell = converter.GroupByWell(m_attachUnit.DataSource);
                if (dicByWell == null)
                    return;

                ucSelAxisTrend.RefreshAxisIndexTree(dicByWell.Keys.ToList());
            }
        }

        /// <summary>
        /// Copies the unit's current layers into Environment.CopyLayerList, a list on a shared
        /// class, so that they can be pasted into another chart's selector.
        /// </summary>
        private void CopySelMenu_Click(object sender, EventArgs e)
        {
            if (m_attachUnit == null)
                return;
            Environment.CopyLayerList.Clear();
            Environment.CopyLayerList.AddRange(m_attachUnit.DataSource);
        }

        /// <summary>
        /// Replaces the unit's layers with the copied ones and then selects their rows in this
        /// grid, or shows them in the range editor.
        /// </summary>
        private void ParseSelMenu_Click(object sender, EventArgs e)
        {
            if (m_attachUnit == null)
                return;
            m_attachUnit.DataSource.Clear();
            m_attachUnit.DataSource.AddRange(Environment.CopyLayerList);
            SetLayerCheckState(Environment.CopyLayerList);
        }

        /// <summary>
        /// Unselects all grid rows and empties the unit's layers with the flag set, so the
        /// selection handler does not run, then also empties the shared copy list.
        /// </summary>
        private void ClearSelMenu_Click(object sender, EventArgs e)
        {
            this.m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            if (m_attachUnit != null)
                m_attachUnit.DataSource.Clear();
            m_isRefreshGriding = false;
            Environment.CopyLayerList.Clear();
        }

        /// <summary>
        /// Reloads the selected layer table from the proxy like a table switch, but with the flag
        /// set, so the unit's current layers survive. It then reselects them and expands their
        /// groups.
        /// </summary>
        private void menuRefresh_Click(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;

            TeldaRex.Class.LayerItem li = cbxTableName.SelectedItem as TeldaRex.Class.LayerItem;
            Dictionary<String, DataTable> allLayerData = GetAllLayerData(li.LayerTableName);
            m_isRefreshGriding = true;
            if (m_attachTable != null)
            {
                m_attachTable.Clear();
                m_attachTable = null;
            }
            foreach (KeyValuePair<String, DataTable> item in allLayerData)
            {
                if (m_attachTable == null)
                    m_attachTable = item.Value.Clone();
                m_attachTable.Merge(item.Value);
            }

            this.gridColColor.FieldName = li.ColorCol;
            this.gridColConclution.FieldName = li.LayerNameCol;

            if (m_attachTable != null)
            {
                bool hasColorCol = m_attachTable.Columns.Contains(gridColColor.FieldName);
                bool hasConclusionCol = m_attachTable.Columns.Contains(gridColConclution.FieldName);

                if (!hasColorCol)
                    m_attachTable.Columns.Add(gridColColor.FieldName, typeof(Int32));
                if (!hasConclusionCol)
                    m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(String));

                for (int itRow = 0; itRow < m_attachTable.Rows.Count && !hasColorCol; itRow++)
                    m_attachTable.Rows[itRow][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(itRow).ToArgb();
                for (int itRow = 0; itRow < m_attachTable.Rows.Count && !hasConclusionCol; itRow++)
                    m_attachTable.Rows[itRow][gridColConclution.FieldName] = "无结论";
            }

            gridCtrlLayer.DataSource = m_attachTable;
            gridCtrlLayer.RefreshDataSource();

            m_isRefreshGriding = false;
            SetLayerCheckState(m_attachUnit.DataSource);

            // Collects each group that holds a selected row, or is itself selected, once; for
            // example three selected rows in one well expand that well's group a single time.
            Dictionary<int, bool> forExpandDic = new Dictionary<int, bool>();
            int[] selRows = gridViewLayer.GetSelectedRows();
            foreach (int item in selRows)
            {
                if (gridViewLayer.IsGroupRow(item))
                {
                    forExpandDic.Add(item, true);
                    continue;
                }
                int parentRow = gridViewLayer.GetParentRowHandle(item);
                if (forExpandDic.ContainsKey(parentRow))
                    continue;
                forExpandDic.Add(parentRow, true);
            }

            foreach (KeyValuePair<int, bool> item in forExpandDic)
                gridViewLayer.ExpandGroupRow(item.Key);
        }

        /// <summary>
        /// Paste is enabled only while the shared copy list holds at least one layer.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (Environment.CopyLayerList.Count < 1)
                ParseSelMenu.Enabled = false;
            else
                ParseSelMenu.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the table list just before the drop-down opens. Entries that are not LayerItem,
        /// such as the range entry, stay first. Each layer table that has custom child tables is
        /// replaced by those children, which take its name and colour columns; tables without
        /// children are kept; repeats by table name are dropped.
        /// </summary>
        private void cbxTableName_QueryPopUp(object sender, CancelEventArgs e)
        {
            List<Object> tempTableList = new List<object>();
            Dictionary<String, LayerItem> tempDicTables = new Dictionary<string, LayerItem>();
            foreach (Object item in cbxTableName.Properties.Items)
            {
                TeldaRex.Class.LayerItem li = item as TeldaRex.Class.LayerItem;
                if (li == null)
                {
                    tempTableList.Add(item);
                    continue;
                }

                if (tempDicTables.ContainsKey(li.LayerTableName))
                    continue;

                //读取自定义表名称
                Dictionary<String, String> allCustomLayer = m_proxy.GetAllCustomTableByParentName(li.LayerTableName);
                if (allCustomLayer.Count == 0)
                {
                    tempDicTables.Add(li.LayerTableName, li);
                    continue;
                }

                // For example, a parent table with custom tables A1 and A2 is shown as two entries
                // with the aliases of A1 and A2, and the parent itself is no longer listed.
                foreach (KeyValuePair<String, String> itemCustomTable in allCustomLayer)
                {
                    if (tempDicTables.ContainsKey(itemCustomTable.Key))
                        continue;

                    LayerItem customLi = new LayerItem();
                    customLi.LayerTableName = itemCustomTable.Key;
                    customLi.LayerTableAlias = itemCustomTable.Value;
                    customLi.LayerNameCol = li.LayerNameCol;
                    customLi.ColorCol = li.ColorCol;

                    tempDicTables.Add(customLi.LayerTableName, customLi);
                }
            }

            cbxTableName.Properties.Items.Clear();
            if (tempTableList.Count > 0)
                cbxTableName.Properties.Items.AddRange(tempTableList);

            List<LayerItem> liAllTable = tempDicTables.Values.ToList();
            if (liAllTable.Count > 0)
                cbxTableName.Properties.Items.AddRange(liAllTable);
        }
    }
}
