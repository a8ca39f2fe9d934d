/*
 * Lets the user pick a layer table, tick layers of all wells in a grid, and choose how a chart
 * unit divides and reduces its data before redrawing it. Choosing a table loads every well's layer
 * points through the proxy, turns consecutive points into rows of one merged DataTable and binds
 * it to the grouped grid. Ticked rows are turned into ConclusionLayer objects in the unit's
 * DataSource, while SetLayerCheckState does the reverse, ticking rows that match a DataSource by
 * Guid. Edits in the grid's edit form are validated and written back to the proxy's range list.
 * The draw button rebuilds the unit's divider and transform adapters from the combo boxes,
 * refreshes the unit and raises OnDrawedChartEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DotNetBaseUI;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.XYUnit;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DataInterface.DataModel.Wrapper;
using Environment = TeldaRex.Constant.Environment;

namespace TeldaRex.Mod
{
    /// <summary>
    /// Description : ModSelDSTrend_IPAS 趋势图的数据选取、数据分类UI
    /// </summary>
    public partial class ModSelDSTrend_IPAS : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Signature of the callback raised after the draw button has refreshed the unit; its
        /// return value is not read here.
        /// </summary>
        public delegate bool OnDrawedChart();
        public event OnDrawedChart OnDrawedChartEvent;
        /// <summary>
        /// Set while the code itself changes grid selection, so gridViewLayer_SelectionChanged does
        /// not rebuild the unit's DataSource from a half-done selection.
        /// </summary>
        private bool m_isRefreshGriding = false;

        private IChartProxy m_proxy = null;                                         // 连接数据源的代理
        private DataTable m_attachTable = null;                                     // 绑定的数据表
        private BaseUnit m_attachUnit = null;                                       // 绑定的控件
        private Dictionary<string, string> m_wellCodeAndName = null;                // 缓存的代码和名称映射
        private Dictionary<string, string> m_layerAliasAndName = new Dictionary<string, string>();  // 缓存的别名和分层模型名称 映射
        /// <summary>
        /// Maps each value mode to the text shown for it in cbxRepValMode; its keys are also the
        /// combo's items.
        /// </summary>
        private Dictionary<RepValMode, string> m_repValMap = null;

        /// <summary>
        /// Description : 构造函数，负责和数据库进行通讯，获取下拉框需要的内容；
        /// </summary>
        /// <param name="IProxy">实作IChartProxy的代理</param>
        public ModSelDSTrend_IPAS(List<LayerItem> layerList, Dictionary<RepValMode, string> repValMap, BaseUnit attachUnit, IChartProxy IProxy)
        {
            // Controls must exist before anything below fills or selects them.
            InitializeComponent();

            // The well map is filled before the table combo is selected, since selecting it loads
            // layer data keyed by these well codes.
            m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            // m_proxy must be set before cbxTableName.SelectedIndex is assigned below, because
            // that fires cbxTableName_SelectedIndexChanged, which queries the proxy.
            m_proxy = IProxy;
            m_attachUnit = attachUnit;

            ucSelAxisTrend.DataProxy = m_proxy;
            ucSelAxisTrend.AttachUnit = attachUnit as TrendUnit;
            ucSelAxisTrend.InitControl();

            // Items are LayerItem objects; the combo shows their alias through the
            // CustomDisplayText handlers.
            cbxTableName.Properties.Items.AddRange(layerList);
            if (cbxTableName.Properties.Items.Count > 0)
                cbxTableName.SelectedIndex = 0;

            // Stored before the items are added so the display-text handlers can already look up
            // the mode names.
            m_repValMap = repValMap;
            cbxRepValMode.Properties.Items.AddRange(m_repValMap.Keys.ToList());
            // Setting the item fires cbxRepValMode_SelectedIndexChanged, which writes the same
            // mode back to the unit, so m_attachUnit must already be set.
            cbxRepValMode.SelectedItem = attachUnit.RepValueMode;

            // Ticks the rows for layers the unit already holds, after the grid has been filled by
            // the table selection above.
            SetLayerCheckState(m_attachUnit.DataSource);
        }

        /// <summary>
        /// 根据给定的属性单元，刷新UI上数据源显示的内容.
        /// </summary>
        /// <param name="attachUnit">属性单元</param>
        /// <returns>是否成功</returns>
        public bool RefreshUIByAttachUnit(BaseUnit attachUnit)
        {
            // Replaces the unit the other handlers write to, then pushes its state into the axis
            // page, the grid ticks and the mode combo.
            m_attachUnit = attachUnit;
            ucSelAxisTrend.RefreshUIByAttachUnit(attachUnit as TrendUnit);
            SetLayerCheckState(m_attachUnit.DataSource);
            cbxRepValMode.SelectedItem = attachUnit.RepValueMode;
            return true;
        }

        /// <summary>
        /// 根据UI上的选择，更新属性单元上的适配器.
        /// </summary>
        /// <returns>是否成功</returns>
        public bool UpdateAdapterByUI()
        {
            // Both adapter kinds are cleared first so repeated draws do not stack dividers or
            // transforms.
            m_attachUnit.ClearAdapterList(AdapterType.Transform);
            m_attachUnit.ClearAdapterList(AdapterType.Divider);

            // Matches the fixed item texts set in the designer; any other text adds no divider.
            string strOptDivMode = cbxQuickGroup.SelectedItem.ToString();
            if (strOptDivMode.Equals("井名"))
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByWell));
            else if (strOptDivMode.Equals("深度"))
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
            else if (strOptDivMode.Equals("结论"))
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
            else if (strOptDivMode.Equals("深度+结论"))
            {
                // The combined mode adds two dividers, by layer first and then by conclusion.
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
            }

            // Exactly one transform is added, using the chosen value mode and the axis page's
            // X-axis flag.
            m_attachUnit.AddAdapter(new AdpTranXYRepUni((RepValMode)cbxRepValMode.SelectedItem,
                ucSelAxisTrend.AttachUnit.IsXAxisValue, AdpTranXYRepUni.AssDataMode.UnityValue));
            return true;
        }

        /// <summary>
        /// Description : 鉴于新项目中层属性已由表格控制，故加以变更
        /// </summary>
        /// <param name="layerList">要选中的层列表</param>
        /// <returns>层列表非空时为true</returns>
        private bool SetLayerCheckState(List<BaseLayer> layerList)
        {
            // Suppresses the selection handler so ClearSelection and SelectRow below do not
            // overwrite the unit's DataSource.
            m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();

            // An empty or null list leaves the grid with nothing ticked and returns false.
            if (layerList == null || layerList.Count < 1)
            {
                m_isRefreshGriding = false;
                return false;
            }

            // The table of the first layer is selected first, which may reload m_attachTable, so
            // the Guids below are matched against that table's rows.
            SetSelLayerTableByName(layerList[0].LayerTable);

            foreach (BaseLayer item in layerList)
            {
                // Only ConclusionLayer items carry the row Guid; other layer kinds are skipped.
                ConclusionLayer layerItem = item as ConclusionLayer;
                if (layerItem == null || m_attachTable == null)
                    continue;

                DataRow foundRow = null;
                foreach (DataRow row in m_attachTable.Rows)
                {
                    Guid rowGuid;
                    // Row IDs are stored as strings, so each is parsed before comparing with the
                    // layer's ID.
                    if (Guid.TryParse(row[gridColGuid.FieldName].ToString(), out rowGuid) && rowGuid == layerItem.ID)
                    {
                        foundRow = row;
                        break;
                    }
                }
                if (foundRow == null)
                {
                    continue;
                }
                // Converts the row's index in the DataTable to the view's row handle, which
                // differs once the view is grouped and sorted.
                int rowHandle = gridViewLayer.GetRowHandle(m_attachTable.Rows.IndexOf(foundRow));
                gridViewLayer.SelectRow(rowHandle);
            }

            m_isRefreshGriding = false;
            return true;
        }

        /// <summary>
        /// Description : 根据表名在下拉框中查找对应的分层表,找到则选中
        /// </summary>
        /// <param name="layerTableName"></param>
        /// <returns>是否找到</returns>
        private bool SetSelLayerTableByName(string layerTableName)
        {
            // Returns at the first LayerItem whose table name equals the given name; selecting it
            // fires cbxTableName_SelectedIndexChanged.
            foreach (object item in cbxTableName.Properties.Items)
            {
                LayerItem layerItem = item as LayerItem;
                if (layerItem == null)
                    continue;

                if (!layerTableName.Equals(layerItem.LayerTableName))  // 名称不符,则尝试下一项
                    continue;
                cbxTableName.SelectedItem = item;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Description : 根据所选择的表，获取所有的Well的此表上的层数据
        /// Param1      : 所选择的表名字
        /// Returns     : 以井代码为键的层数据表
        /// </summary>
        private Dictionary<string, DataTable> GetAllLayerData(string layerTableName)
        {
            // Holds the last built table only as a schema template for the next well's table.
            DataTable newBuffTable = null;
            MarkData markData = new MarkData(null);
            Dictionary<string, DataTable> dicBufferTable = new Dictionary<string, DataTable>();

            // Each well in the cached map is queried; wells whose point list is null or too short
            // get no entry in the result.
            foreach (KeyValuePair<string, string> pair in m_wellCodeAndName)
            {
                IPointList pointList = m_proxy.GetPointList(pair.Key, layerTableName);
                if (pointList == null)
                    continue;

                List<IPoint> pointLayerList = pointList.getAllPoint();
                if (pointLayerList.Count < 2) // 少于两个分层点无法构成层
                    continue;

                var layerColors = m_proxy.GetMarkItemColor(layerTableName);
                // Each well gets its own table: a new one the first time, afterwards a clone of
                // the previous one's columns without rows.
                newBuffTable = ConstructLayerDataTable(newBuffTable);
                // Each pair of consecutive points gives one layer, so n points make n-1 rows; for
                // depths 1000, 1050 and 1120 the rows are 1000–1050 and 1050–1120.
                for (int i = 0; i < pointLayerList.Count - 1; i++)
                {
                    IPoint topPoint = pointLayerList[i];
                    IPoint bottomPoint = pointLayerList[i + 1];

                    // The top point supplies the row's Guid, name and color; the bottom point
                    // gives only the bottom depth.
                    markData.BindData(topPoint);
                    DataRow layerRow = newBuffTable.NewRow();
                    layerRow[gridColGuid.FieldName] = topPoint.getGuid();
                    layerRow[gridColWellName.FieldName] = pair.Key;
                    layerRow[gridColTopDepth.FieldName] = topPoint.getDepth();
                    layerRow[gridColBottomDepth.FieldName] = bottomPoint.getDepth();
                    layerRow[gridColConclution.FieldName] = markData.Name;
                    // Colors are stored as ARGB integers, matching the int column and the color
                    // editor's StoreColorAsInteger setting.
                    layerRow[gridColColor.FieldName] = GetWelltopNameColor(layerColors, markData.Name).ToArgb();
                    newBuffTable.Rows.Add(layerRow);
                }
                dicBufferTable.Add(pair.Key, newBuffTable);                
            }
            return dicBufferTable;
        }

        /// <summary>
        /// Looks the name up in the table's color map and falls back to blue when the name has no
        /// color.
        /// </summary>
        private Color GetWelltopNameColor(Dictionary<string, Color> colors, string name)
        {
            Color color;
            if (colors.TryGetValue(name, out color))
            {
                return color;
            }
            return Color.Blue;
        }

        /// <summary>
        /// Description : 根据设定的字段来构造表格
        /// Param1      : 一个表格模型
        /// Returns     : 若之前的表格为空则返回一个新的表格，否则返回一个克隆的
        /// </summary>
        private DataTable ConstructLayerDataTable(DataTable dt)
        {
            // A clone copies columns only, so every well's table has the same schema and can be
            // merged later.
            if (dt != null)
            {
                return dt.Clone();
            }

            // Column names come from the grid columns' FieldName values, which
            // cbxTableName_SelectedIndexChanged sets for color and conclusion before tables are
            // built.
            dt = new DataTable();
            dt.Columns.Add(gridColGuid.FieldName);
            dt.Columns.Add(gridColWellName.FieldName);
            dt.Columns.Add(gridColTopDepth.FieldName);
            dt.Columns.Add(gridColBottomDepth.FieldName);
            // Only the color column is typed; the others default to string, so depths are
            // converted when read back.
            dt.Columns.Add(gridColColor.FieldName, typeof(int));
            dt.Columns.Add(gridColConclution.FieldName);
            return dt;
        }

        private void gridViewLayer_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The cell holds the well code; it is shown as the well name when the map knows the
            // code and left as is otherwise.
            if (e.Column == gridColWellName)
            {
                if (!m_wellCodeAndName.ContainsKey(e.DisplayText))
                    return;
                e.DisplayText = m_wellCodeAndName[e.DisplayText];
            }
            else if (e.Column == gridColColor)
            {
                // Null or DBNull cells are painted with the environment's empty color.
                Color color = Environment.EmptyColor;
                if (e.CellValue != null && e.CellValue != DBNull.Value)
                    color = Color.FromArgb(Convert.ToInt32(e.CellValue));
                using (SolidBrush brush = new SolidBrush(color))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                // Marks the cell as drawn so the grid does not draw the integer value over the
                // color.
                e.Handled = true;
            }
        }

        private void gridViewLayer_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // The view is grouped on the well name column, so its group rows are relabelled with
            // the well name and the child row count.
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info == null)
                return;
            if (info.Column != gridColWellName)
                return;
            if (!m_wellCodeAndName.ContainsKey(info.GroupValueText))
                return;

            DevExpress.Data.GroupRowInfo rowKey = info.RowKey as DevExpress.Data.GroupRowInfo;
            info.GroupText = "井名：" + m_wellCodeAndName[info.GroupValueText] + "(层数：" + rowKey.ChildControllerRowCount + ")";
        }

        /// <summary>
        /// Description : 表格选择变化时，根据所选行重建属性单元的数据源
        /// </summary>
        private void gridViewLayer_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Ignored during programmatic selection; otherwise the DataSource is rebuilt in full
            // from the current selection each time.
            if (m_isRefreshGriding)
                return;
            int rgbColor = 0;
            Guid guid = Guid.Empty;
            DataRow dataRow = null;
            LayerItem layerTableName = cbxTableName.SelectedItem as LayerItem;
            if (m_attachUnit.DataSource != null)
                m_attachUnit.DataSource.Clear();
            else
                m_attachUnit.DataSource = new List<BaseLayer>();

            // Selected handles may include group rows, whose handles are negative and are skipped.
            int[] layerRowHandleList = gridViewLayer.GetSelectedRows();
            foreach (int rowHandle in layerRowHandleList)
            {
                if (rowHandle < 0)
                    continue;

                dataRow = gridViewLayer.GetDataRow(rowHandle);
                ConclusionLayer layer = new ConclusionLayer();
                // A missing color becomes the empty color; a value that does not parse leaves
                // rgbColor at 0.
                if (dataRow[gridColColor.FieldName] == DBNull.Value)
                    rgbColor = Environment.EmptyColor.ToArgb();
                else
                    int.TryParse(dataRow[gridColColor.FieldName].ToString(), out rgbColor);
                Guid.TryParse(dataRow[gridColGuid.FieldName].ToString(), out guid);
                layer.ID = guid;
                layer.WellCode = dataRow[gridColWellName.FieldName].ToString();
                // The conclusion text is used both as the layer name and as its conclusion.
                layer.LayerName = layer.Conclusion = dataRow[gridColConclution.FieldName].ToString();
                layer.RepColor = Color.FromArgb(rgbColor);

                // Depths are stored as strings and converted here; an empty cell becomes depth 0.
                if (dataRow[gridColTopDepth.FieldName] != DBNull.Value)
                    layer.TopDepth = Convert.ToDouble(dataRow[gridColTopDepth.FieldName]);
                else
                    layer.TopDepth = 0f;
                if (dataRow[gridColBottomDepth.FieldName] != DBNull.Value)
                    layer.BottomDepth = Convert.ToDouble(dataRow[gridColBottomDepth.FieldName]);
                else
                    layer.BottomDepth = 0f;

                // The layer records which table and name column it came from, which
                // SetLayerCheckState later uses to reselect the table.
                if (layerTableName != null)
                {
                    layer.LayerTable = layerTableName.LayerTableName;
                    layer.LayerColumn = layerTableName.LayerNameCol;
                }
                m_attachUnit.DataSource.Add(layer);
            }
        }

        /// <summary>
        /// After any cell edit, writes all four editable values of that row back to the well's
        /// range list and saves it.
        /// </summary>
        private void gridViewLayer_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;
            LayerItem layerTableName = cbxTableName.SelectedItem as LayerItem;
            if (layerTableName == null)
                return;
            // The row's Guid identifies the range item to update and the well code selects the
            // range list.
            object objID = gridViewLayer.GetRowCellValue(e.RowHandle, gridColGuid);
            object objWellName = gridViewLayer.GetRowCellValue(e.RowHandle, gridColWellName);
            if (objWellName == null || objID == null)
                return;
            Guid dataGuid = Guid.NewGuid();
            Guid.TryParse(objID.ToString(), out dataGuid);
            string wellCode = objWellName.ToString();
            IRangeList rangeList = m_proxy.GetRangeList(wellCode, layerTableName.LayerTableName);
            if (rangeList == null)
                return;

            Dictionary<string, object> updateValue = new Dictionary<string, object>();
            // Keys are the data source's own column names, taken from the layer item and the range
            // list, not the grid's field names.
            updateValue.Add(layerTableName.ColorCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor));
            updateValue.Add(rangeList.getTopDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth));
            updateValue.Add(rangeList.getBottomDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth));
            updateValue.Add(layerTableName.LayerNameCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution));
            rangeList.updateData(dataGuid, updateValue);
            m_proxy.SaveRangeList(wellCode, layerTableName.LayerTableName);
        }

        /// <summary>
        /// Only edits made in the edit form are checked, and only for the two depth columns.
        /// </summary>
        private void gridViewLayer_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            EditFormValidateEditorEventArgs editFormEventArgs = e as EditFormValidateEditorEventArgs;
            if (editFormEventArgs == null)
                return;
            if (editFormEventArgs.Column == gridColTopDepth)
            {
                // The new top depth is compared with the row's current bottom depth; for example
                // top 1200 with bottom 1180 is rejected.
                double topDepth = Convert.ToDouble(e.Value);
                object bottomValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColBottomDepth);
                // When the other depth is empty there is nothing to compare, so the edit is
                // accepted.
                if (bottomValue == DBNull.Value)
                    return;
                double bottomDepth = Convert.ToDouble(bottomValue);
                if (topDepth < bottomDepth)
                    return;
            }
            else if (editFormEventArgs.Column == gridColBottomDepth)
            {
                object topValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColTopDepth);
                if (topValue == DBNull.Value)
                    return;
                double topDepth = Convert.ToDouble(topValue);
                double bottomDepth = Convert.ToDouble(e.Value);
                if (topDepth < bottomDepth)
                    return;
            }
            else  //只检测下深和上深数据
                return;
            // Reached only when the top depth is not smaller than the bottom depth.
            e.ErrorText = "顶深必须小于底深!";
            e.Valid = false;
        }

        /// <summary>
        /// Shows the mapped name of the selected mode in the closed editor; modes missing from the
        /// map keep their default text.
        /// </summary>
        private void cbxRepValMode_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            RepValMode repValMode = (RepValMode)e.Value;
            if (m_repValMap.ContainsKey(repValMode))
                e.DisplayText = m_repValMap[repValMode];
        }

        /// <summary>
        /// Same lookup as above, applied to each entry in the drop-down list.
        /// </summary>
        private void cbxRepValMode_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            RepValMode buffValue = (RepValMode)e.Value;
            if (m_repValMap.ContainsKey(buffValue))
                e.DisplayText = m_repValMap[buffValue];
        }

        /// <summary>
        /// Writes the chosen mode to the unit at once, not only when drawing.
        /// </summary>
        private void cbxRepValMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxRepValMode.SelectedItem == null || m_attachUnit == null)
                return;
            m_attachUnit.RepValueMode = (RepValMode)cbxRepValMode.SelectedItem;
        }

        /// <summary>
        /// Shows the table alias rather than the LayerItem object's default text.
        /// </summary>
        private void cbxTableName_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            LayerItem layerItem = e.Value as LayerItem;
            if (layerItem == null)
                return;

            e.DisplayText = layerItem.LayerTableAlias;
        }

        private void cbxTableName_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            LayerItem layerItem = e.Value as LayerItem;
            if (layerItem == null)
                return;

            e.DisplayText = layerItem.LayerTableAlias;
        }

        /// <summary>
        /// Description    ：表名选择变化时，重新加载所有井在此表上的层数据
        /// </summary>
        private void cbxTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the well map so wells added since the last load are included.
            if (cbxTableName.SelectedItem == null)
                return;
            m_wellCodeAndName = m_proxy.GetAllWellCodeAndWellName();
            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;
            // The field names must change before GetAllLayerData builds tables, because the table
            // columns and the grid binding both use these names.
            gridColColor.FieldName = layerItem.ColorCol;
            gridColConclution.FieldName = layerItem.LayerNameCol;

            Dictionary<string, DataTable> allLayerData = GetAllLayerData(layerItem.LayerTableName);
            // The previous table is emptied and dropped before a new one is built.
            if (m_attachTable != null)
            {
                m_attachTable.Clear();
                m_attachTable = null;
            }

            foreach (KeyValuePair<string, DataTable> pair in allLayerData)
            {
                // The first well's table gives the schema; each table is then merged in, and since
                // no primary key is set, its rows are appended.
                if (m_attachTable == null)
                    m_attachTable = pair.Value.Clone();

                m_attachTable.Merge(pair.Value);
            }

            // Rebinding does not by itself restore ticks; RefreshUIByAttachUnit or
            // menuRefresh_Click reapply them.
            gridCtrlLayer.DataSource = m_attachTable;
        }

        /// <summary>
        /// Description : 主UI面板中的确定按钮将根据当前的下拉菜单选择重绘图形
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Adapters must be rebuilt before RefreshData so the unit uses the current combo
            // choices.
            UpdateAdapterByUI();
            m_attachUnit.RefreshData();
            if (OnDrawedChartEvent != null)
                OnDrawedChartEvent();
        }

        private void xtraTabDS_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Before showing the axis page, the selected layers are grouped by well so the axis
            // tree lists only wells that have selected layers.
            if (e.Page == xtraTabPageAxis && m_attachUnit.DataSource != null)
            {
                DataConverter dataConverter = new DataConverter();
                Dictionary<string, List<BaseLayer>> layerListAtWell = dataConverter.GroupByWell(m_attachUnit.DataSource);
                if (layerListAtWell == null)
                    return;
                ucSelAxisTrend.RefreshAxisIndexTree(layerListAtWell.Keys.ToList());
            }
        }

        /// <summary>
        /// Copies the unit's current layer selection into the shared list in Environment, replacing
        /// what it held before.
        /// </summary>
        private void CopySelMenu_Click(object sender, EventArgs e)
        {
            if (m_attachUnit == null)
                return;
            Environment.CopyLayerList.Clear();
            if (m_attachUnit.DataSource != null)
                Environment.CopyLayerList.AddRange(m_attachUnit.DataSource);
        }

        /// <summary>
        /// Replaces the unit's layers with the shared list, then ticks the matching grid rows
        /// without firing the rebuild.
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
        /// Clears the grid ticks, the unit's layers and the shared copy list; the flag stops the
        /// selection handler from running during the clear.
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
        /// Reloads layer data for the current table, rebinds it, reapplies the unit's selection and
        /// expands the groups holding selected rows.
        /// </summary>
        private void menuRefresh_Click(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;
            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;

            Dictionary<string, DataTable> allLayerData = GetAllLayerData(layerItem.LayerTableName);

            // 重新加载PointList
            m_isRefreshGriding = true;

            if (m_attachTable != null)
            {
                m_attachTable.Clear();
                m_attachTable = null;
            }

            foreach (KeyValuePair<string, DataTable> pair in allLayerData)
            {
                if (m_attachTable == null)
                    m_attachTable = pair.Value.Clone();

                m_attachTable.Merge(pair.Value);
            }

            gridColColor.FieldName = layerItem.ColorCol;
            gridColConclution.FieldName = layerItem.LayerNameCol;

            gridCtrlLayer.DataSource = m_attachTable;
            gridCtrlLayer.RefreshDataSource();
            m_isRefreshGriding = false;

            // Reticks rows for the unit's existing layers, now matched by Guid against the
            // reloaded table.
            SetLayerCheckState(m_attachUnit.DataSource);

            // Collects each group to expand once: a selected group row adds itself, a selected
            // data row adds its parent group.
            Dictionary<int, bool> management = new Dictionary<int, bool>();
            int[] selectedRows = gridViewLayer.GetSelectedRows();
            foreach (int index in selectedRows)
            {
                if (gridViewLayer.IsGroupRow(index))
                {
                    // 如果是分组行
                    management.Add(index, true);
                }
                else
                {
                    // 不是分组行
                    int groupIndex = gridViewLayer.GetParentRowHandle(index);
                    if (management.ContainsKey(groupIndex))
                    {
                        continue;
                    }
                    else
                    {
                        management.Add(groupIndex, true);
                    }
                }
            }
            foreach (KeyValuePair<int, bool> pair in management)
            {
                gridViewLayer.ExpandGroupRow(pair.Key);
            }
        }

        /// <summary>
        /// Paste is enabled only when the shared copy list has at least one layer.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (Environment.CopyLayerList.Count < 1)
                ParseSelMenu.Enabled = false;
            else
                ParseSelMenu.Enabled = true;
        }
    }
}
