/*
 * Drives a side panel where the user chooses which layers an attached chart unit plots, and how
 * those layers are grouped and valued, then asks the unit to redraw. The table combo box picks one
 * of three sources: a checked list of whole wells, a range control, or a layer table merged from
 * every well into one grid. Each choice rebuilds the unit's DataSource list from what the user
 * checks or selects. While code itself changes the selection, m_isRefreshGriding and
 * m_isRefreshList are raised so the grid and list handlers don't wipe or rewrite that list.
 * SetLayerCheckState works the other way, restoring the UI from an existing layer list, and
 * UpdateAdapterByUI turns the grouping combo boxes into divider adapters before btnOK_Click
 * refreshes the unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TeldaRex.Mod {
    public partial class ModSelDSXY : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Raised by btnOK_Click after adapters are rebuilt and the unit is refreshed; the returned
        /// bool is not read.
        /// </summary>
        public delegate bool OnDrawedChart();
        public event OnDrawedChart OnDrawedChartEvent;
        /// <summary>
        /// Raised by gridViewLayer_CellValueChanged after an edited row is written back; it passes
        /// the row's id, its depths with DBNull read as 0, its conclusion text and its color.
        /// </summary>
        public delegate bool OnLayerValueChanged(Guid id,double top,double bottom,string name,Color color);
        public event OnLayerValueChanged OnLayerValueChangedEvent;
        #region 全局变量
        /// <summary>
        /// True while code changes the grid's selection or data. While it is up,
        /// gridViewLayer_SelectionChanged skips rebuilding the unit's DataSource, and the table and
        /// range branches of cbxTableName_SelectedIndexChanged skip clearing it.
        /// </summary>
        private bool m_isRefreshGriding = false;
        /// <summary>是否刷新井列表</summary>
        private bool m_isRefreshList = false;
        /// <summary>图表代理层</summary>
        private Proxy.IChartProxy m_proxy = null;
        /// <summary>当前附着数据表</summary>
        private DataTable m_attachTable = null;
        /// <summary>单元</summary>
        private Unit.BaseUnit m_attachUnit = null;
        /// <summary>代码与名称字典</summary>
        private Dictionary<string,string> m_wellCodeAndName = null;
        private Dictionary<string,string> m_layerAliasAndName = new Dictionary<string, string>();
        /// <summary>取值模式转换字典</summary>
        private Dictionary<Unit.RepValMode, string> m_repValMap = null;
        /// <summary>按升降幅取值控件</summary>
        private ModSelRange m_ucRange = null;
        /// <summary>颜色库</summary>
        private BELNEZA.DrawLibrary.ColorLibrary m_layerClrLib = new BELNEZA.DrawLibrary.ColorLibrary();
        /// <summary>井列表项目</summary>
        private readonly string WELL_LIST = "井列表";
        /// <summary>空的表标记</summary>
        private readonly string TABLE_SPACE = "(空)";
        #endregion // 全局变量

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModSelDSXY(List<Class.LayerItem> layerList, Dictionary<Unit.RepValMode, string> repValMap,
            int xAxisMaxCnt, int yAxisMaxCnt, Unit.BaseUnit attachUnit, Proxy.IChartProxy IProxy) {
            InitializeComponent();
            // Maps well code to well name; it drives the names shown in grid cells, group rows and
            // the well list, and is reloaded on each table change.
            m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            m_proxy = IProxy;
            m_attachUnit = attachUnit;
            // The axis tab shares the proxy. It receives the unit only when the unit is an XYUnit,
            // because otherwise the as-cast hands it null.
            ucSelXYAxis.DataProxy = m_proxy;
            ucSelXYAxis.AttachUnit = attachUnit as Unit.XYUnit.XYUnit;
            ucSelXYAxis.XAxisMaxCnt = xAxisMaxCnt;
            ucSelXYAxis.YAxisMaxCnt = yAxisMaxCnt;
            // The range control is built in code and stacked on the layer tab with the well list
            // and the grid; cbxTableName_SelectedIndexChanged makes one of the three visible at a
            // time.
            m_ucRange = new ModSelRange(attachUnit, m_proxy);
            m_ucRange.Visible = false;
            xtraTabPageLayer.Controls.Add(m_ucRange);
            m_ucRange.Dock = DockStyle.Fill;
            #region 绑定源数据
            // Entries go in a fixed order: the well list, then the range entry, then one LayerItem
            // per layer table. Handlers tell them apart by whether the item is a LayerItem.
            cbxTableName.Properties.Items.Add(WELL_LIST);
            cbxTableName.Properties.Items.Add(Constant.Environment.RANGE_TABLE_NAME);
            cbxTableName.Properties.Items.AddRange(layerList);
            // With the flag raised, choosing index 0 (the well list) doesn't clear the unit's
            // existing layers; SetLayerCheckState at the end of the constructor then restores
            // them.
            m_isRefreshList = true;
            if(cbxTableName.Properties.Items.Count > 0) cbxTableName.SelectedIndex = 0;
            m_isRefreshList = false;
            // This plain string entry means no table grouping, because UpdateAdapterByUI adds a
            // table divider only when the selected item is a LayerItem.
            cbxGroup.Properties.Items.Add(TABLE_SPACE);
            cbxGroup.SelectedIndex = 0;
            #endregion // 绑定源数据
            // When a layer table has no color column, each row's color is taken from this library
            // by row index.
            m_layerClrLib.Open(AppDomain.CurrentDomain.BaseDirectory + System.IO.Path.DirectorySeparatorChar +
                "Config" + System.IO.Path.DirectorySeparatorChar + "ChartAnalyseModule" +
                System.IO.Path.DirectorySeparatorChar + "ChartColorLibrary" + System.IO.Path.DirectorySeparatorChar + "LayerClrLib.xml");
            // The second color group is made active when the file holds more than one group;
            // otherwise the library's default group stays.
            if(m_layerClrLib.ColorGroup.Count > 1) m_layerClrLib.ActiveColorGroup(1);
            m_repValMap = repValMap;
            // The items are the enum values taken from the map's keys, and the CustomDisplayText
            // handlers show their text.
            cbxRepValMode.Properties.Items.AddRange(m_repValMap.Keys.ToList());
            cbxRepValMode.SelectedItem = attachUnit.RepValueMode;
            // Restores the table choice, the checks and the row selection from the layers the unit
            // already holds.
            SetLayerCheckState(m_attachUnit.DataSource);
        }

        /// <summary>
        /// RefreshUI
        /// </summary>
        public void InitControlValueByConfig(string file, Class.LayerTableConfig config, bool isWellList = true, bool isRange = true) {
            #region 层表表与选表
            // When the config yields no table list, the combo box keeps its current items and the
            // two flags go unused.
            List<Class.LayerItem> layerList = config.LoadTables(file);
            if(layerList != null) {
                Class.AttributeCondition attriCondition = config.LoadAttriCondition(file);
                // Flags stored in the config override the caller's isWellList and isRange
                // arguments.
                if(attriCondition != null) {
                    isWellList = attriCondition.ShowWellList;
                    isRange = attriCondition.ShowRange;
                }
                cbxTableName.Properties.Items.Clear();
                if(isWellList) cbxTableName.Properties.Items.Add(WELL_LIST);
                if(isRange) cbxTableName.Properties.Items.Add(Constant.Environment.RANGE_TABLE_NAME);
                cbxTableName.Properties.Items.AddRange(layerList);
                // No refresh flag is raised here, so cbxTableName_SelectedIndexChanged may clear
                // the unit's layer list when index 0 is chosen.
                if(cbxTableName.Properties.Items.Count > 0) cbxTableName.SelectedIndex = 0;
            }
            #endregion // 层表表与选表
            #region 快分类
            List<Class.ClassifyItem> classifyList = config.LoadClassify(file);
            if(classifyList != null) {
                // Only visible entries with a non-empty alias are offered; if none qualify, the
                // designer's default modes stay.
                var classItemQuery = from s in classifyList where (s.Visible && !string.IsNullOrEmpty(s.Alias)) select s;
                if(classItemQuery.Count() != 0) {
                    cbxQuickGroup.Properties.Items.Clear();
                    // These aliases become the values UpdateAdapterByUI compares, so an alias
                    // other than its five grouping strings adds no quick divider.
                    List<string> strItemList = (from s in classItemQuery select s.Alias).ToList();
                    cbxQuickGroup.Properties.Items.AddRange(strItemList);
                    if(cbxQuickGroup.Properties.Items.Count > 0) cbxQuickGroup.SelectedIndex = 0;
                }
            }
            #endregion // 快分类
            #region 层表分类
            List<Class.LayerItem> itemList = config.LoadClassifyTables(file);
            if(itemList != null) {
                // Appended after the existing entries, so the leading (空) choice stays first.
                cbxGroup.Properties.Items.AddRange(itemList);
            }
            #endregion // 层表分类
            #region 轴列表
            List<Class.TableItem> axisMapList = config.LoadAxisTables(file);
            // The axis tab receives the configured axis tables as loaded.
            ucSelXYAxis.SetAxisData(axisMapList);
            #endregion
        }

        /// <summary>
        /// 设置XY轴最大预设数量
        /// </summary>
        public void SetXAxisMaxCount(int count) {
            // Zero or negative counts are ignored, leaving the previous limit.
            if(!(count > 0)) return;
            ucSelXYAxis.XAxisMaxCnt = count;
        }

        /// <summary>
        /// 设置XY轴最大预设数量
        /// </summary>
        public void SetYAxisMaxCount(int count) {
            // Zero or negative counts are ignored, leaving the previous limit.
            if(!(count > 0)) return;
            ucSelXYAxis.YAxisMaxCnt = count;
        }

        /// <summary>
        /// RefreshUI by attachUnit
        /// </summary>
        public bool RefreshUIByAttachUnit(Unit.BaseUnit attachUnit) {
            // Switches to another unit. The range and axis controls are repointed first, then the
            // layer UI is restored from the new unit's DataSource, then its value mode is shown.
            m_attachUnit = attachUnit;
            m_ucRange.ReSetAttachUnit(m_attachUnit);
            ucSelXYAxis.RefreshUIByAttachUnit(attachUnit as Unit.XYUnit.XYUnit);
            SetLayerCheckState(m_attachUnit.DataSource);
            cbxRepValMode.SelectedItem = attachUnit.RepValueMode;
            return true;
        }

        /// <summary>
        /// UpdateUnit
        /// </summary>
        public bool UpdateAdapterByUI() {
            // Works on the currently attached unit.
            return UpdateAdapterByUI(m_attachUnit);
        }

        /// <summary>
        /// UpdateUnit
        /// </summary>
        public bool UpdateAdapterByUI(Unit.BaseUnit attachUnit) {
            // Only divider adapters are dropped, so repeated calls don't stack dividers, and
            // adapters of other types stay.
            attachUnit.ClearAdapterList(Method.Interface.AdapterType.Divider);
            // Uses exact string matches against the quick-group items. For example, 井名+结论 adds a
            // well divider and then a conclusion divider, in that order, while 不分类 or any
            // unmatched alias adds none.
            string quickGroupMode = cbxQuickGroup.SelectedItem.ToString();
            if(quickGroupMode.Equals("井名"))
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByWell));
            else if(quickGroupMode.Equals("结论"))
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByConclusion));
            else if(quickGroupMode.Equals("井名+深度"))
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByLayer));
            else if(quickGroupMode.Equals("深度+结论")) {
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByLayer));
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByConclusion));
            } else if(quickGroupMode.Equals("井名+结论")) {
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByWell));
                attachUnit.AddAdapter(new Method.Adapter.AdpDivBuffer(Method.Adapter.AdpDivMode.DivByConclusion));
            }
            // The (空) entry is a string, so the as-cast gives null and no table divider is added;
            // a LayerItem groups by its name column in its table.
            Class.LayerItem byTable = cbxGroup.SelectedItem as Class.LayerItem;
            if(byTable != null) {
                attachUnit.AddAdapter(new Method.Adapter.AdpDivTable(byTable.LayerTableName, byTable.LayerNameCol));
            }
            // Always reports success.
            return true;
        }

        /// <summary>
        /// 设置分层图选中状态
        /// </summary>
        /// <param name="layerList"></param>
        private bool SetLayerCheckState(List<DotNetBaseUI.BaseLayer> layerList) {
            // Raised before ClearSelection because SelectionChanged would otherwise clear the
            // unit's DataSource, and that is often the very list passed in here. Every return path
            // lowers the flag again.
            m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            if(layerList == null || layerList.Count < 1) { m_isRefreshGriding = false; return false; }
            // The source is chosen from the first layer alone: no table name means whole-well
            // layers, the range table name means range layers, and any other name is a layer
            // table.
            if(layerList[0].LayerTable == null || string.IsNullOrEmpty(layerList[0].LayerTable)) {
                // Keeps the table handler and chkListWell_ItemCheck from clearing or rebuilding
                // the unit's layers while the wells are ticked back on.
                m_isRefreshList = true;
                // The loop walks a copy, so handlers that touch the original list don't disturb
                // it.
                var wellCodeQuery = new List<DotNetBaseUI.BaseLayer>(layerList);
                cbxTableName.SelectedItem = WELL_LIST;
                // Check positions are indexes into the well code list that the table handler just
                // bound to chkListWell; codes missing from it are skipped.
                List<string> codeList = chkListWell.DataSource as List<string>;
                foreach (DotNetBaseUI.BaseLayer layer in wellCodeQuery) {
                    int idx = codeList.IndexOf(layer.WellCode);
                    if(idx < 0) continue;
                    chkListWell.SetItemChecked(idx, true);
                }
                m_isRefreshList = false;
                m_isRefreshGriding = false;
                // Returns false for the well list even after restoring checks; only the range and
                // layer-table paths return true.
                return false;
            } else if(layerList[0].LayerTable.Equals(Constant.Environment.RANGE_TABLE_NAME)) {
                var rangeQuery = new List<DotNetBaseUI.BaseLayer>(layerList);
                cbxTableName.SelectedItem = Constant.Environment.RANGE_TABLE_NAME;
                // The range control restores its own state from these layers.
                m_ucRange.UpdateUnitToUI(rangeQuery);
                m_isRefreshGriding = false;
                return true;
            } else { // 层表
                // Selecting the matching table rebinds the grid through
                // cbxTableName_SelectedIndexChanged. Because the grid flag is up, that handler
                // leaves the unit's list intact.
                SetSelLayerTableByName(layerList[0].LayerTable); // 层表切换，切换后就刷新层信息表，刷新层信息表后会选择单元绑定数据
                if(m_attachTable == null) { m_isRefreshGriding = false; return false; }
                foreach (DotNetBaseUI.BaseLayer layer in layerList) {
                    Class.ConclusionLayer cLayer = layer as Class.ConclusionLayer;
                    if(cLayer == null || m_attachTable == null) continue;
                    // Rows are found by layer ID through the table's key. Layers that are not
                    // ConclusionLayer, or whose row is gone, are skipped.
                    DataRow row = m_attachTable.Rows.Find(cLayer.ID);
                    if(row == null)
                        continue;
                    // The data-table index is turned into a grid row handle, because grouping and
                    // sorting reorder the visible rows.
                    int idx = gridViewLayer.GetRowHandle(m_attachTable.Rows.IndexOf(row));
                    gridViewLayer.SelectRow(idx);
                }
                m_isRefreshGriding = false;
                return true;
            }
        }

        /// <summary>
        /// 按照名称设数据图当前表
        /// </summary>
        private bool SetSelLayerTableByName(string layerTableName) {
            // Matches on the internal table name, not the alias. When no LayerItem matches, it
            // returns false and leaves the selection unchanged.
            foreach (object item in cbxTableName.Properties.Items) {
                Class.LayerItem layerItem = item as Class.LayerItem;
                if(layerItem == null) continue;
                if(!layerTableName.Equals(layerItem.LayerTableName))
                    continue;
                cbxTableName.SelectedItem = item;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取渲染数据
        /// </summary>
        private Dictionary<string,DataTable> GetAllLayerData(string layerTableName) {
            // The column field names come from the proxy for this table, so the same grid columns
            // serve any layer table.
            gridColWellName.FieldName = m_proxy.GetWellCodeCol(layerTableName);
            gridColGuid.FieldName = m_proxy.GetGuidCol(layerTableName);
            Dictionary<string, DataTable> tableDic = new Dictionary<string, DataTable>();
            // Loads one range list per known well and leaves out wells with no data in this table.
            // The top and bottom field names are reassigned on each pass, so the last well's names
            // stand.
            foreach (KeyValuePair<string,string> kv in m_wellCodeAndName) {
                BELNEZA.DataInterface.DataModel.IRangeList rangeList = m_proxy.GetRangeList(kv.Key,layerTableName);
                if(rangeList == null) continue;
                gridColTopDepth.FieldName = rangeList.getTopDepthCol();
                gridColBottomDepth.FieldName = rangeList.getBottomDepthCol();
                tableDic.Add(kv.Key,rangeList.getTable());
            }
            return tableDic;
        }

        #region 事件
        /// <summary>
        /// Well cells show the well's name in place of its code when the map knows the code. Color
        /// cells are painted as a filled box of the stored ARGB integer, using EmptyColor for null,
        /// and Handled stops the default drawing.
        /// </summary>
        private void gridViewLayer_CustomDrawCell(object sender,DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            if(e.Column == gridColWellName) {
                if(!(m_wellCodeAndName.ContainsKey(e.DisplayText))) return;
                e.DisplayText = m_wellCodeAndName[e.DisplayText];
            } else if(e.Column == gridColColor) {
                Color cell = Constant.Environment.EmptyColor;
                // The cast to int relies on the color editor storing colors as integers.
                if(e.CellValue != null && e.CellValue != DBNull.Value) cell = Color.FromArgb((int)e.CellValue);
                using (SolidBrush brush = new SolidBrush(cell)) e.Graphics.FillRectangle(brush, e.Bounds);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rewrites only the headers of well-name groups. For example, a known code with three rows
        /// reads 井名：name(层数：3).
        /// </summary>
        private void gridViewLayer_CustomDrawGroupRow(object sender,DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = (e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo);
            if(info == null) return;
            if(info.Column != gridColWellName) return;
            if(!(m_wellCodeAndName.ContainsKey(info.GroupValueText))) return;
            DevExpress.Data.GroupRowInfo rowInfo = info.RowKey as DevExpress.Data.GroupRowInfo;
            info.GroupText = "井名：" + m_wellCodeAndName[info.GroupValueText] + "(层数：" + rowInfo.ChildControllerRowCount+")";
            return;
        }

        /// <summary>
        /// Rebuilds the unit's DataSource from scratch on each user selection change, turning each
        /// selected data row into a ConclusionLayer.
        /// </summary>
        private void gridViewLayer_SelectionChanged(object sender,DevExpress.Data.SelectionChangedEventArgs e) {
            if(m_isRefreshGriding) return;
            int iTmp = 0;
            Guid guidTmp = Guid.Empty;
            DataRow row = null;
            Class.LayerItem layerItem = cbxTableName.SelectedItem as Class.LayerItem;
            // The list is cleared in place, so the unit keeps the same list object.
            if(m_attachUnit.DataSource != null) m_attachUnit.DataSource.Clear();
            else m_attachUnit.DataSource = new List<DotNetBaseUI.BaseLayer>();
            int[] rows = gridViewLayer.GetSelectedRows();
            foreach (int idx in rows) {
                // Negative handles are group rows, which the check-box selector can also select;
                // they have no data row.
                if(idx < 0) continue;
                row = gridViewLayer.GetDataRow(idx);
                Class.ConclusionLayer cLayer = new Class.ConclusionLayer();
                // An ID that doesn't parse becomes Guid.Empty, because TryParse sets its result to
                // that on failure.
                Guid.TryParse(row[gridColGuid.FieldName].ToString(),out guidTmp);
                cLayer.ID = guidTmp;
                cLayer.WellCode = row[gridColWellName.FieldName].ToString();
                // A missing depth becomes 0, and a missing color becomes EmptyColor.
                if(row[gridColTopDepth.FieldName] != DBNull.Value) cLayer.TopDepth = Convert.ToDouble(row[gridColTopDepth.FieldName]);
                else cLayer.TopDepth = 0;
                if(row[gridColBottomDepth.FieldName] != DBNull.Value) cLayer.BottomDepth = Convert.ToDouble(row[gridColBottomDepth.FieldName]);
                else cLayer.BottomDepth = 0;
                if(row[gridColColor.FieldName] == DBNull.Value) iTmp = Constant.Environment.EmptyColor.ToArgb();
                else int.TryParse(row[gridColColor.FieldName].ToString(),out iTmp);
                cLayer.RepColor = Color.FromArgb(iTmp);
                // The conclusion text is used as both the layer name and its conclusion.
                cLayer.LayerName = cLayer.Conclusion = row[gridColConclution.FieldName].ToString();
                // The table name and name column are recorded so SetLayerCheckState can find the
                // table again later.
                if(layerItem != null) {
                    cLayer.LayerTable = layerItem.LayerTableName;
                    cLayer.LayerColumn = layerItem.LayerNameCol;
                }
                m_attachUnit.DataSource.Add(cLayer);
            }
        }

        /// <summary>
        /// Runs after an edit commits. It writes the row back to that well's range list, raises
        /// OnLayerValueChangedEvent, then saves.
        /// </summary>
        private void gridViewLayer_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
            if(cbxTableName.SelectedItem == null) return;
            Class.LayerItem layerItem = cbxTableName.SelectedItem as Class.LayerItem;
            if(layerItem == null) return;
            object idObj = gridViewLayer.GetRowCellValue(e.RowHandle,gridColGuid);
            object wellCode = gridViewLayer.GetRowCellValue(e.RowHandle,gridColWellName);
            if(wellCode == null || idObj == null) return;
            // If idObj doesn't parse, TryParse sets id to Guid.Empty, replacing the fresh Guid.
            Guid id = Guid.NewGuid();
            Guid.TryParse(idObj.ToString(),out id);
            string strCode = wellCode.ToString();
            BELNEZA.DataInterface.DataModel.IRangeList rangeList = m_proxy.GetRangeList(strCode,layerItem.LayerTableName);
            if(rangeList == null) return;
            // The color and conclusion field names were set from this LayerItem when the table was
            // chosen. These checks therefore test whether the source table has those columns at
            // all.
            bool isExistClrCol = rangeList.getTable().Columns.Contains(gridColColor.FieldName);
            bool isExistConCol = rangeList.getTable().Columns.Contains(gridColConclution.FieldName);
            Dictionary<string,object> valueMap = new Dictionary<string,object>();
            // Color and conclusion are written to the source only when it has those columns; both
            // depths are always written.
            if(isExistClrCol)valueMap.Add(layerItem.ColorCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor));
            valueMap.Add(rangeList.getTopDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth));
            valueMap.Add(rangeList.getBottomDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth));
            if(isExistConCol)valueMap.Add(layerItem.LayerNameCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution));
            // The row to update is matched by id.
            rangeList.updateData(id,valueMap);
            object clrObj = gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor);
            Color layerClr = (clrObj == null || clrObj == DBNull.Value) ? Constant.Environment.EmptyColor : Color.FromArgb(Convert.ToInt32(clrObj));
            if(OnLayerValueChangedEvent != null)
                OnLayerValueChangedEvent(id,  gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth) == DBNull.Value ? 0 : Convert.ToDouble(gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth))
                    , gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth) == DBNull.Value ? 0 : Convert.ToDouble(gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth))
                    , gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution).ToString()
                    , layerClr);
            int rowIdx = gridViewLayer.GetDataSourceRowIndex(e.RowHandle);
            // For a column that was added in memory when the table was chosen, the edited value
            // goes only into the merged table. The grid handle is mapped to a data source index
            // first.
            if(e.Column == gridColColor && !isExistClrCol && e.Value != null)
                m_attachTable.Rows[rowIdx][gridColColor.FieldName] = e.Value;
            if(e.Column == gridColConclution && !isExistConCol && e.Value != null)
                m_attachTable.Rows[rowIdx][gridColConclution.FieldName] = e.Value;
            // Saves the well's range list for this table after every cell change.
            m_proxy.SaveRangeList(strCode, layerItem.LayerTableName);
        }

        /// <summary>
        /// Applies only to edit-form edits and compares the new depth with the focused row's other
        /// depth. For example, top 1210 against bottom 1200 fails, and equal depths fail too
        /// because top must be strictly less; a null counterpart passes.
        /// </summary>
        private void gridViewLayer_ValidatingEditor(object sender,DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.EditFormValidateEditorEventArgs reason = (e as DevExpress.XtraGrid.Views.Grid.EditFormValidateEditorEventArgs);
            if(reason == null) return;
            if(reason.Column == gridColTopDepth) {
                double top = Convert.ToDouble(e.Value);
                object bottomVal = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle,gridColBottomDepth);
                if(bottomVal == DBNull.Value) return;
                double bottom = Convert.ToDouble(bottomVal);
                if(top < bottom) return;
            } else if(reason.Column == gridColBottomDepth) {
                object topVal = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle,gridColTopDepth);
                if(topVal == DBNull.Value) return;
                double top = Convert.ToDouble(topVal);
                double bottom = Convert.ToDouble(e.Value);
                if(top < bottom) return;
            }else return;
            e.ErrorText = "顶深必须小于底深!";
            e.Valid = false;
            return;
        }

        /// <summary>
        /// Shows the mapped text for the selected mode; a mode not in the map keeps the default
        /// text.
        /// </summary>
        private void cbxRepValMode_CustomDisplayText(object sender,DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e) {
            if(e.Value == null) return;
            Unit.RepValMode mode = (Unit.RepValMode)e.Value;
            if(m_repValMap.ContainsKey(mode))
                e.DisplayText = m_repValMap[mode];
        }

        /// <summary>
        /// Applies the same mapping to each entry of the drop-down list.
        /// </summary>
        private void cbxRepValMode_Properties_CustomItemDisplayText(object sender,DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e) {
            if(e.Value == null) return;
            Unit.RepValMode mode = (Unit.RepValMode)e.Value;
            if(m_repValMap.ContainsKey(mode))
                e.DisplayText = m_repValMap[mode];
        }

        /// <summary>
        /// Writes the chosen mode straight to the attached unit; a null selection or a missing unit
        /// is ignored.
        /// </summary>
        private void cbxRepValMode_SelectedIndexChanged(object sender,EventArgs e) {
            if(cbxRepValMode.SelectedItem == null || m_attachUnit == null) return;
            m_attachUnit.RepValueMode = (Unit.RepValMode)cbxRepValMode.SelectedItem;
        }

        /// <summary>
        /// A table entry shows its alias, while a string entry such as (空) keeps its own text.
        /// </summary>
        private void cbxGroup_CustomDisplayText(object sender,DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e) {
            Class.LayerItem layerItem = e.Value as Class.LayerItem;
            if(layerItem == null) return;
            e.DisplayText = layerItem.LayerTableAlias;
        }

        /// <summary>
        /// Drop-down entries use the same alias rule.
        /// </summary>
        private void cbxGroup_Properties_CustomItemDisplayText(object sender,DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e) {
            Class.LayerItem layerItem = e.Value as Class.LayerItem;
            if(layerItem == null) return;
            e.DisplayText = layerItem.LayerTableAlias;
        }

        /// <summary>
        /// A layer table shows its alias, while the well list and range entries keep their own
        /// text.
        /// </summary>
        private void cbxTableName_CustomDisplayText(object sender,DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e) {
            Class.LayerItem layerItem = e.Value as Class.LayerItem;
            if(layerItem == null) return;
            e.DisplayText = layerItem.LayerTableAlias;
        }

        /// <summary>
        /// Drop-down entries use the same alias rule.
        /// </summary>
        private void cbxTableName_Properties_CustomItemDisplayText(object sender,DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e) {
            Class.LayerItem layerItem = e.Value as Class.LayerItem;
            if(layerItem == null) return;
            e.DisplayText = layerItem.LayerTableAlias;
        }

        /// <summary>
        /// Makes one of the three views visible. Unless a refresh flag is up, it also clears the
        /// unit's layer list, because the old selection belongs to the previous source.
        /// </summary>
        private void cbxTableName_SelectedIndexChanged(object sender,EventArgs e) {
            if(cbxTableName.SelectedItem == null) return;
            // The well map is reloaded on each switch so that newly added names show.
            m_wellCodeAndName = m_proxy.GetAllWellCodeAndWellName();
            Class.LayerItem layerItem = cbxTableName.SelectedItem as Class.LayerItem;
            if(layerItem == null) {
                if(cbxTableName.SelectedItem.ToString().Equals(WELL_LIST)) {
                    if(!m_isRefreshList) m_attachUnit.DataSource.Clear();
                    // Binds the list to well code strings. chkListWell_CustomItemDisplayText shows
                    // their names, and SetLayerCheckState indexes into this same list.
                    chkListWell.DataSource = m_proxy.GetAllWellCodeList();
                    chkListWell.Visible = true;
                    gridCtrlLayer.Visible = false;
                    m_ucRange.Visible = false;
                    m_isRefreshGriding = false;
                } else {
                    if(!m_isRefreshGriding) m_attachUnit.DataSource.Clear();
                    // The range control reloads its own view.
                    m_ucRange.UpdateUnitToUI();
                    m_ucRange.Visible = true;
                    chkListWell.Visible = false;
                    gridCtrlLayer.Visible = false;
                }
            } else {
                if(!m_isRefreshGriding)m_attachUnit.DataSource.Clear();
                chkListWell.Visible = false;
                m_ucRange.Visible = false;
                gridCtrlLayer.Visible = true;
                // Merges the per-well tables into one. The first table is cloned for its schema,
                // then every table, the first included, is merged into the clone.
                Dictionary<string, DataTable> tableDic = GetAllLayerData(layerItem.LayerTableName);
                // The old merged table is emptied and dropped before the new one is built.
                if(m_attachTable != null) {
                    m_attachTable.Clear();
                    m_attachTable = null;
                }
                foreach (KeyValuePair<string,DataTable> kv in tableDic) {
                    if(m_attachTable == null)
                        m_attachTable = kv.Value.Clone();
                    m_attachTable.Merge(kv.Value);
                }
                // The color and conclusion field names come from the chosen item and must be set
                // before the column checks below.
                gridColColor.FieldName = layerItem.ColorCol;
                gridColConclution.FieldName = layerItem.LayerNameCol;
                // If no well has data for this table, the grid keeps its previous data source.
                if(m_attachTable == null) return;
                bool isHaveColor = m_attachTable.Columns.Contains(gridColColor.FieldName);
                bool isHaveConclution = m_attachTable.Columns.Contains(gridColConclution.FieldName);
                // Missing columns are added in memory. Colors are taken by row index from
                // m_layerClrLib, so row 0 gets color 0 and row 1 gets color 1, and every
                // conclusion is set to 无结论. The loop conditions end at once when a column already
                // existed.
                if(!isHaveColor) m_attachTable.Columns.Add(gridColColor.FieldName,typeof(int));
                if(!isHaveConclution) m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(string));
                for (int idx = 0; idx < m_attachTable.Rows.Count&&!isHaveColor; idx++)
                    m_attachTable.Rows[idx][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(idx).ToArgb();
                for(int idx=0;idx<m_attachTable.Rows.Count &&!isHaveConclution; idx++)
                    m_attachTable.Rows[idx][gridColConclution.FieldName] = "无结论";
                gridCtrlLayer.DataSource = m_attachTable;
            }
        }

        /// <summary>
        /// Draws in this order: dividers from the combo boxes first, then a point unit drops its
        /// view buffer, then the unit reloads its data, and listeners are told last.
        /// </summary>
        private void btnOK_Click(object sender,EventArgs e) {
            UpdateAdapterByUI();
            Unit.XYUnit.PointUnit pUnit = m_attachUnit as Unit.XYUnit.PointUnit;
            if(pUnit != null) pUnit.CleanViewBuffer();
            m_attachUnit.RefreshData();
            if(OnDrawedChartEvent == null)
                return;
            OnDrawedChartEvent();
        }

        /// <summary>
        /// Before the axis tab opens, the well codes of the chosen layers are handed to the axis
        /// tree.
        /// </summary>
        private void xtraTabDS_SelectedPageChanging(object sender,DevExpress.XtraTab.TabPageChangingEventArgs e) {
            if(e.Page == xtraTabPageAxis && m_attachUnit.DataSource != null) {
                Proxy.DataConverter converter = new Proxy.DataConverter();
                Dictionary<string,List<DotNetBaseUI.BaseLayer>> wellLayerDic = converter.GroupByWell(m_attachUnit.DataSource);
                if(wellLayerDic == null) return;
                ucSelXYAxis.RefreshAxisIndexTree(wellLayerDic.Keys.ToList());
            }
        }

        /// <summary>
        /// Fills the list kept on Constant.Environment with the unit's current layers; the paste
        /// menu reads from that list.
        /// </summary>
        private void CopySelMenu_Click(object sender,EventArgs e) {
            if(m_attachUnit == null) return;
            Constant.Environment.CopyLayerList.Clear();
            Constant.Environment.CopyLayerList.AddRange(m_attachUnit.DataSource);
        }

        /// <summary>
        /// Replaces the unit's layers with the copied ones, then restores the table and selection
        /// from the copied list. SetLayerCheckState keeps the grid flag up, so restoring the
        /// selection doesn't rebuild the list.
        /// </summary>
        private void ParseSelMenu_Click(object sender,EventArgs e) {
            if(m_attachUnit == null) return;
            m_attachUnit.DataSource.Clear();
            m_attachUnit.DataSource.AddRange(Constant.Environment.CopyLayerList);
            SetLayerCheckState(Constant.Environment.CopyLayerList);
        }

        /// <summary>
        /// Clears the selection, the unit's layers and the copy list; the flag keeps
        /// SelectionChanged from running during ClearSelection.
        /// </summary>
        private void ClearSelMenu_Click(object sender,EventArgs e) {
            m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            if(m_attachUnit != null)m_attachUnit.DataSource.Clear();
            m_isRefreshGriding = false;
            Constant.Environment.CopyLayerList.Clear();
        }

        /// <summary>
        /// Builds a depth color bar for a point unit. Each selected row with both depths adds two
        /// stops: a lighter tint at its top depth and its own color at its bottom depth.
        /// </summary>
        private void menuSetClrSignByLayer_Click(object sender,EventArgs e) {
            // The fraction of the distance each channel moves toward 255.
            float sign = 0.7f;
            int[] rows = gridViewLayer.GetSelectedRows();
            if(rows == null || rows.Length < 1) return;
            int iTmp = 0;
            List<double> depthList = new List<double>();
            List<Color> clrList = new List<Color>();
            foreach (int idx in rows) {
                if(idx < 0) continue;
                DataRow row = gridViewLayer.GetDataRow(idx);
                if(row == null || row[gridColTopDepth.FieldName] == DBNull.Value || row[gridColBottomDepth.FieldName] == DBNull.Value)
                    continue;
                if(row[gridColColor.FieldName] == DBNull.Value)iTmp = Constant.Environment.EmptyColor.ToArgb();
                else int.TryParse(row[gridColColor.FieldName].ToString(), out iTmp);
                Color toColor = Color.FromArgb(iTmp);
                double top = Convert.ToDouble(row[gridColTopDepth.FieldName]);
                double bottom = Convert.ToDouble(row[gridColBottomDepth.FieldName]);
                int difRColor = 255 - toColor.R;
                int difGColor = 255 - toColor.G;
                int difBColor = 255 - toColor.B;
                // For a channel of 100, 100 + 155 * 0.7 = 208.5, which the byte cast truncates to
                // 208; a channel of 0 becomes 178.
                byte rColor = (byte)(toColor.R + difRColor * sign);
                byte gColor = (byte)(toColor.G + difGColor * sign);
                byte bColor = (byte)(toColor.B + difBColor * sign);
                depthList.Add(top);
                depthList.Add(bottom);
                clrList.Add(Color.FromArgb(rColor, gColor, bColor));
                clrList.Add(toColor);
            }
            Unit.XYUnit.PointUnit pUnit = m_attachUnit as Unit.XYUnit.PointUnit;
            // Only a point unit takes the color bar; for any other unit the lists built above go
            // unused.
            if(pUnit != null) {
                pUnit.SetColorBar(depthList,clrList);
                pUnit.IsColorBar = true;
                pUnit.IsScaleColorBar = false;
                // Colors are then indexed by depth, and the unit redraws.
                pUnit.ZIdxDSMode = Class.AssZIdxMode.Depth;
                pUnit.RefreshData();
            }
        }

        /// <summary>
        /// Reloads the current layer table from the proxy, rebinds the grid, reselects the unit's
        /// layers and expands the groups that hold them.
        /// </summary>
        private void RefreshMenu_Click(object sender,EventArgs e) {
            if(cbxTableName.SelectedItem == null) {
                return;
            }
            Class.LayerItem layerItem = cbxTableName.SelectedItem as Class.LayerItem;
            Dictionary<string,DataTable> tableDic = GetAllLayerData(layerItem.LayerTableName);
            // While the grid is rebound, the flag keeps SelectionChanged from rewriting the unit's
            // list.
            m_isRefreshGriding = true;
            if(m_attachTable != null) {
                m_attachTable.Clear();
                m_attachTable = null;
            }
            foreach (KeyValuePair<string, DataTable> kv in tableDic) {
                if(m_attachTable == null)
                    m_attachTable = kv.Value.Clone();
                m_attachTable.Merge(kv.Value);
            }
            gridColColor.FieldName = layerItem.ColorCol;
            gridColConclution.FieldName = layerItem.LayerNameCol;
            // Fills the color and conclusion columns the same way as
            // cbxTableName_SelectedIndexChanged: missing columns are added, colors are taken by
            // row index, and conclusions are set to 无结论.
            if(m_attachTable != null) {
                bool isHaveColor = m_attachTable.Columns.Contains(gridColColor.FieldName);
                bool isHaveConclution = m_attachTable.Columns.Contains(gridColConclution.FieldName);
                if(!isHaveColor) m_attachTable.Columns.Add(gridColColor.FieldName, typeof(int));
                if(!isHaveConclution) m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(string));
                for(int idx = 0; idx < m_attachTable.Rows.Count && !isHaveColor; idx++)
                    m_attachTable.Rows[idx][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(idx).ToArgb();
                for(int idx = 0; idx < m_attachTable.Rows.Count && !isHaveConclution; idx++)
                    m_attachTable.Rows[idx][gridColConclution.FieldName] = "无结论";
            }
            gridCtrlLayer.DataSource = m_attachTable;
            gridCtrlLayer.RefreshDataSource();
            m_isRefreshGriding = false;
            // Restores the selection after the flag is lowered; SetLayerCheckState raises the flag
            // again for its own work.
            SetLayerCheckState(m_attachUnit.DataSource);
            //展开所有节点
            Dictionary<int, bool> expandRows = new Dictionary<int, bool>();
            // Each selected row contributes its parent group handle once, kept unique by the
            // dictionary key; a selected group row adds itself.
            int[] rows = gridViewLayer.GetSelectedRows();
            foreach (int idx in rows) {
                if(gridViewLayer.IsGroupRow(idx)) {
                    expandRows.Add(idx, true);
                } else {
                    int groupIdx = gridViewLayer.GetParentRowHandle(idx);
                    if(expandRows.ContainsKey(groupIdx))continue;
                    expandRows.Add(groupIdx, true);
                }
            }
            foreach (KeyValuePair<int,bool> kv in expandRows) gridViewLayer.ExpandGroupRow(kv.Key);
        }

        /// <summary>
        /// Paste is enabled only when something has been copied.
        /// </summary>
        private void contextMenuStrip_Opening(object sender,CancelEventArgs e) {
            if(Constant.Environment.CopyLayerList.Count < 1)
                ParseSelMenu.Enabled = false;
            else ParseSelMenu.Enabled = true;
        }

        /// <summary>
        /// Shows the well's name in place of its code when the map knows the code.
        /// </summary>
        private void chkListWell_CustomItemDisplayText(object sender,DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e) {
            if(!(m_wellCodeAndName.ContainsKey(e.DisplayText))) return;
            e.DisplayText = m_wellCodeAndName[e.DisplayText];
        }

        /// <summary>
        /// Rebuilds the unit's list from all checked wells each time a check changes; it is skipped
        /// while SetLayerCheckState restores the checks.
        /// </summary>
        private void chkListWell_ItemCheck(object sender,DevExpress.XtraEditors.Controls.ItemCheckEventArgs e) {
            if(m_isRefreshList) return;
            m_attachUnit.DataSource.Clear();
            Guid guidTmp = Guid.Empty;
            foreach (string wellCode in chkListWell.CheckedItems) {
                Class.ConclusionLayer cLayer = new Class.ConclusionLayer();
                // A well code that is not a GUID gives Guid.Empty as the ID.
                Guid.TryParse(wellCode, out guidTmp);
                cLayer.ID = guidTmp;
                cLayer.WellCode = wellCode;
                cLayer.LayerName = "全井";
                cLayer.Conclusion = "无结论";
                // Colors come from the main library by position, so the first checked well gets
                // index 0 and the second index 1.
                cLayer.RepColor = BELNEZA.DrawLibrary.ColorLibrary.MainInstance.GetColorByIndex(m_attachUnit.DataSource.Count);
                // Infinite bounds make each layer span the whole well.
                cLayer.TopDepth = double.NegativeInfinity;
                cLayer.BottomDepth = double.PositiveInfinity;
                m_attachUnit.DataSource.Add(cLayer);
            }
        }

        /// <summary>
        /// Before the list opens, each layer table that has custom child tables is replaced by
        /// those children, which take the parent's name and color columns. String entries are kept
        /// and placed first.
        /// </summary>
        private void cbxTableName_QueryPopUp(object sender, CancelEventArgs e) {
            List<object> orginLayerListBase = new List<object>();
            Dictionary<string,Class.LayerItem> layerListDic = new Dictionary<string, Class.LayerItem>();
            foreach(object obj in cbxTableName.Properties.Items) {
                Class.LayerItem attachBase = obj as Class.LayerItem;
                if(attachBase == null) {
                    orginLayerListBase.Add(obj); continue;
                }
                // Table names already seen are skipped, so duplicates collapse to one entry.
                if (layerListDic.ContainsKey(attachBase.LayerTableName)) continue;
                Dictionary<string,string> customTables = m_proxy.GetAllCustomTableByParentName(attachBase.LayerTableName);
                // A table with no children stays as it is.
                if(customTables.Count == 0){
                    layerListDic.Add(attachBase.LayerTableName,attachBase);
                    continue;
                }
                foreach(KeyValuePair<string,string> kv in customTables){
                    if(layerListDic.ContainsKey(kv.Key)) continue;
                    Class.LayerItem attTable = new Class.LayerItem();
                    attTable.LayerTableName = kv.Key;
                    attTable.LayerTableAlias = kv.Value;
                    attTable.LayerNameCol = attachBase.LayerNameCol;
                    attTable.ColorCol = attachBase.ColorCol;
                    layerListDic.Add(attTable.LayerTableName, attTable);
                }
             }
             // Rebuilds the items with the string entries first, in their original order, followed
             // by the layer tables.
             cbxTableName.Properties.Items.Clear();
             if (orginLayerListBase.Count > 0)
                cbxTableName.Properties.Items.AddRange(orginLayerListBase);
             List<Class.LayerItem> layerList = layerListDic.Values.ToList();
             if (layerList.Count > 0)
                 cbxTableName.Properties.Items.AddRange(layerList);
        }
        #endregion // 事件
    }
}
