/*
 * A user control for choosing which depth intervals of a layer table a chart unit should draw, how
 * they are grouped, and which value mode they use. Choosing a table in cbxTableName makes
 * GetAllLayerData build one DataTable per well from the proxy's point lists; these are merged into
 * m_attachTable and bound to the grouped grid. SetLayerCheckState does the reverse, selecting the
 * rows that match the unit's existing DataSource, and m_isRefreshGriding stops
 * gridViewLayer_SelectionChanged from rebuilding DataSource while it does so. Outside that guard,
 * every change to the row selection rebuilds the unit's DataSource, and cell edits are written
 * back through the proxy. The draw button applies the chosen grouping as divider adapters,
 * refreshes the unit and raises OnDrawedChartEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid;
using TeldaRex.Constant;
using TeldaRex.Class;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.Data;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Method.Adapter;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DataInterface.DataModel.Wrapper;

namespace TeldaRex.Mod
{
    public partial class ModSelDSXY_Ipas : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 绘图完成事件代理
        /// </summary>
        /// <returns></returns>
        public delegate bool OnDrawedChart();

        /// <summary>
        /// 绘图按钮触发的时间
        /// </summary>
        public event OnDrawedChart OnDrawedChartEvent;

        /// <summary>
        /// 是否正在刷新网格的表示
        /// </summary>
        private bool m_isRefreshGriding = false;

        /// <summary>
        /// 统一代理
        /// </summary>
        private IChartProxy m_proxy = null;

        /// <summary>
        /// 附加的表
        /// </summary>
        private DataTable m_attachTable = null;

        /// <summary>
        /// 附加数据源的图元
        /// </summary>
        private BaseUnit m_attachUnit = null;

        /// <summary>
        /// 井编码与井名字典
        /// </summary>
        private Dictionary<string, string> m_wellCodeAndName = null;

        /// <summary>
        /// 层别名与层名字典
        /// </summary>
        private Dictionary<string, string> m_layerAliasAndName = new Dictionary<string, string>();

        /// <summary>
        /// 取值方式的映射
        /// </summary>
        private Dictionary<RepValMode, string> m_repValMap = null;

        public ModSelDSXY_Ipas(List<LayerItem> layerList, Dictionary<RepValMode, string> repValMap, int xAxisMaxCnt, int yAxisMaxCnt,
            BaseUnit attachUnit, IChartProxy IProxy)
        {
            // The controls must exist before any field below is set on them.
            InitializeComponent();

            // The well dictionary and m_proxy are set before the table combo is filled, because
            // selecting index 0 raises cbxTableName_SelectedIndexChanged, which reads both to
            // build the grid.
            m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            m_proxy = IProxy;
            m_attachUnit = attachUnit;
            this.ucSelXYAxis.DataProxy = m_proxy;
            // The cast gives null when the unit is not an XYUnit, leaving the axis control without
            // a unit.
            this.ucSelXYAxis.AttachUnit = attachUnit as Unit.XYUnit.XYUnit;
            this.ucSelXYAxis.XAxisMaxCnt = xAxisMaxCnt;
            this.ucSelXYAxis.YAxisMaxCnt = yAxisMaxCnt;

            // The combo holds LayerItem objects; cbxTableName_CustomDisplayText and the item
            // handler show each one's alias instead of its ToString text.
            cbxTableName.Properties.Items.AddRange(layerList);
            if (cbxTableName.Properties.Items.Count > 0)
                cbxTableName.SelectedIndex = 0;

            // m_attachUnit is already set here, because setting SelectedItem raises
            // cbxRepValMode_SelectedIndexChanged, which writes the mode back to the unit.
            this.m_repValMap = repValMap;
            // The enum keys themselves become the items; the two custom display handlers turn them
            // into the mapped text.
            this.cbxRepValMode.Properties.Items.AddRange(this.m_repValMap.Keys.ToList());
            this.cbxRepValMode.SelectedItem = attachUnit.RepValueMode;

            // This runs last, so the grid has already been filled by the table selection above
            // before its rows are matched against the unit's layers.
            this.SetLayerCheckState(this.m_attachUnit.DataSource);
        }

        /// <summary>
        /// 通过图元对象刷新整个界面
        /// </summary>
        /// <param name="attachUnit"></param>
        /// <returns></returns>
        public bool RefreshUIByAttachUnit(BaseUnit attachUnit)
        {
            // The unit is replaced first, so the mode write-back raised by the SelectedItem
            // assignment below reaches the new unit.
            m_attachUnit = attachUnit;
            ucSelXYAxis.RefreshUIByAttachUnit(attachUnit as Unit.XYUnit.XYUnit);

            // This can switch the table combo and reselect rows to match the new unit's layers.
            this.SetLayerCheckState(this.m_attachUnit.DataSource);
            cbxRepValMode.SelectedItem = attachUnit.RepValueMode;
            // Always reports success.
            return true;
        }

        /// <summary>
        /// 通过界面的操作更新适配器
        /// </summary>
        /// <returns></returns>
        public bool UpdateAdapterByUI()
        {
            // Old divider adapters are removed first, so pressing draw repeatedly does not stack
            // groupings.
            m_attachUnit.ClearAdapterList(Method.Interface.AdapterType.Divider);
            // The text is matched against the fixed items set in the designer. "不分类" matches no
            // branch, so no divider is added.
            string quickGroup = cbxQuickGroup.SelectedItem.ToString();
            if (quickGroup.Equals("井名"))
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByWell));
            else if (quickGroup.Equals("深度"))
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
            else if (quickGroup.Equals("结论"))
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
            else if (quickGroup.Equals("深度+结论"))
            {
                // The combined option adds two dividers, by layer first and then by conclusion.
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
                m_attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
            }
            // Always returns true, whichever option is chosen.
            return true;
        }

        /// <summary>
        /// 通过层列表设置选择的层
        /// </summary>
        /// <param name="layerList"></param>
        private bool SetLayerCheckState(List<DotNetBaseUI.BaseLayer> layerList)
        {
            // The flag must be raised before ClearSelection, or the SelectionChanged raised by
            // clearing would empty the unit's DataSource.
            m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            // On a null or empty list the grid is left with no selection and false is returned.
            if (layerList == null || layerList.Count < 1)
            {
                m_isRefreshGriding = false;
                return false;
            }
            // The table of the first layer decides which table is shown. Layers from any other
            // table will find no matching row below.
            SetSelLayerTableByName(layerList[0].LayerTable);

            foreach (var layer in layerList)
            {
                // Only ConclusionLayer entries can be matched; other layer types are skipped.
                ConclusionLayer c_layer = layer as ConclusionLayer;
                if (c_layer == null || this.m_attachTable == null) continue;
                // Find works on the Guid primary key set in GetAllLayerData.
                DataRow row = this.m_attachTable.Rows.Find(c_layer.ID);

                if (row == null)
                {
                    continue;
                }
                // The grid is grouped and sorted by well, so a DataTable index has to be converted
                // to a row handle before it can be selected.
                int rowHandel = gridViewLayer.GetRowHandle(this.m_attachTable.Rows.IndexOf(row));
                gridViewLayer.SelectRow(rowHandel);
            }
            // The guard is cleared only after all rows are selected, so the whole batch causes no
            // DataSource rebuild.
            m_isRefreshGriding = false;
            return true;
        }

        /// <summary>
        /// 通过层表名设置层组合框中显示的项
        /// </summary>
        /// <param name="layerTableName"></param>
        /// <returns></returns>
        private bool SetSelLayerTableByName(string layerTableName)
        {
            // The first item whose LayerTableName matches is selected; false means no item matched
            // and the selection is unchanged.
            foreach (object obj in cbxTableName.Properties.Items)
            {
                LayerItem layer = obj as LayerItem;
                if (layer == null) continue;
                if (!layerTableName.Equals(layer.LayerTableName))
                { continue; }
                cbxTableName.SelectedItem = obj;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取所有井的层数据表
        /// </summary>
        /// <param name="layerTableName"></param>
        /// <returns>返回字典列表，该字典的主键为井名，值为对应的数据</returns>
        private Dictionary<string, DataTable> GetAllLayerData(string layerTableName)
        {
            // The result is keyed by the well codes in m_wellCodeAndName, one table per well, even
            // when a well has no rows.
            Dictionary<string, DataTable> dict = new Dictionary<string, DataTable>();
            foreach (KeyValuePair<string, string> pair in this.m_wellCodeAndName)
            {
                //初始化表格
                DataTable table = new DataTable();
                // All wells get the same schema, so cbxTableName_SelectedIndexChanged can clone
                // the first one and merge the rest.
                DataColumn guidColumn = table.Columns.Add("Guid");
                table.Columns.Add("well_name");
                table.Columns.Add("top_depth");
                table.Columns.Add("bottom_depth");
                table.Columns.Add("conclution");
                // Color is stored as an ARGB int, matching repColorPick's StoreColorAsInteger and
                // the int cast in gridViewLayer_CustomDrawCell.
                table.Columns.Add("Color", typeof(int));
                table.Columns.Add("name");
                // The Guid key lets SetLayerCheckState find a row from a layer's ID.
                table.PrimaryKey = new DataColumn[] { guidColumn };

                IPointList mids = m_proxy.GetPointList(pair.Key, layerTableName);
                // The points are sorted by depth so that neighbouring points bound one interval.
                List<IPoint> listMid = mids.getAllPoint().OrderBy(d => d.getDepth()).ToList();
                Dictionary<string, Color> colorMap = m_proxy.GetMarkItemColor(layerTableName);

                // N points give N-1 intervals: for depths 1000, 1020 and 1050 this yields rows
                // 1000–1020 and 1020–1050. A well with fewer than two points gets no rows.
                for (int i = 0; i < listMid.Count - 1; i++)
                {
                    DataRow row = table.NewRow();
                    var topMid = listMid[i];
                    var bottomMid = listMid[i + 1];
                    // Each interval takes its ID and name from its top point.
                    row["Guid"] = topMid.getGuid();
                    row["well_name"] = pair.Key;
                    row["top_depth"] = topMid.getDepth();
                    row["bottom_depth"] = bottomMid.getDepth();

                    MarkData markData = new MarkData(topMid);
                    row["name"] = markData.Name;

                    Color c;
                    // A name with no colour in the table's mark map is shown in blue.
                    if (colorMap.TryGetValue(markData.Name, out c))
                    { row["Color"] = c.ToArgb(); }
                    else
                    { row["Color"] = Color.Blue.ToArgb(); }
                    table.Rows.Add(row);
                }
                dict.Add(pair.Key, table);
            }
            return dict;
        }

        /// <summary>
        /// 网格自定义绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewLayer_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The well column stores the well code. Known codes are drawn as well names, and
            // unknown codes are shown unchanged.
            if (e.Column == gridColWellName)
            {
                if (m_wellCodeAndName.ContainsKey(e.DisplayText))
                    e.DisplayText = m_wellCodeAndName[e.DisplayText];
            }
            else if (e.Column == gridColColor)
            {
                // An empty cell is painted with Environment.EmptyColor.
                Color c = Constant.Environment.EmptyColor;
                if (e.CellValue != null && e.CellValue != DBNull.Value)
                    c = Color.FromArgb((int)e.CellValue);
                using (SolidBrush brush = new SolidBrush(c))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                // Handled suppresses the default text drawing, so the colour cell shows only the
                // filled rectangle.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 网格分组行的自定义绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewLayer_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // Only group rows built on the well-name column are relabelled; others keep the grid's
            // default text.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo rowInfo = e.Info as
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (rowInfo == null) return;
            if (rowInfo.Column != gridColWellName)
            {
                return;
            }
            if (!m_wellCodeAndName.ContainsKey(rowInfo.GroupValueText))
            { return; }
            GroupRowInfo gi = rowInfo.RowKey as GroupRowInfo;
            // For example, a well with three intervals is titled "井名：<name>(层数：3)", with the count
            // taken from the group's child rows.
            rowInfo.GroupText = "井名：" + m_wellCodeAndName[rowInfo.GroupValueText] + "(层数：" + gi.ChildControllerRowCount + ")";
        }

        /// <summary>
        /// 层信息网格的选择状态改变时被触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewLayer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //防止刷新状态下选择项的变化对改变绘图对象的层集合对象
            if (m_isRefreshGriding) return;

            // Each call rebuilds the unit's DataSource completely from the rows currently
            // selected.
            int color;
            Guid rowID = Guid.Empty;

            DataRow row = null;
            LayerItem lItem = this.cbxTableName.SelectedItem as LayerItem;
            //清空DataSource，避免重复添加层信息
            if (m_attachUnit.DataSource != null)
                m_attachUnit.DataSource.Clear();
            else
                m_attachUnit.DataSource = new List<DotNetBaseUI.BaseLayer>();

            // Group rows can carry check boxes, so their negative handles show up here and are
            // skipped below.
            int[] selectIndexs = gridViewLayer.GetSelectedRows();
            foreach (int index in selectIndexs)
            {
                if (index < 0)
                {
                    continue;
                }

                // Values are read through the columns' FieldName, which
                // cbxTableName_SelectedIndexChanged may have rebound to the current table's colour
                // and name columns.
                row = gridViewLayer.GetDataRow(index);
                //此处只新建了一个开发中层对象，该工具还可以绘制更多的层类型，如数值曲线等
                ConclusionLayer n_layer = new ConclusionLayer();
                // A null colour becomes EmptyColor. Text that fails to parse leaves 0, which gives
                // Color.FromArgb(0).
                if (row[gridColColor.FieldName] == DBNull.Value)
                    color = Constant.Environment.EmptyColor.ToArgb();
                else
                    int.TryParse(row[gridColColor.FieldName].ToString(), out color);
                // An ID that fails to parse becomes Guid.Empty.
                Guid.TryParse(row[gridColGuid.FieldName].ToString(), out rowID);
                n_layer.ID = rowID;
                n_layer.WellCode = row[gridColWellName.FieldName].ToString();
                // The conclusion text serves as both the layer name and its conclusion.
                n_layer.LayerName = n_layer.Conclusion = row[gridColConclution.FieldName].ToString();
                n_layer.RepColor = Color.FromArgb(color);
                // Missing depths default to 0.
                if (row[gridColTopDepth.FieldName] != DBNull.Value)
                    n_layer.TopDepth = Convert.ToDouble(row[gridColTopDepth.FieldName]);
                else
                    n_layer.TopDepth = 0;
                if (row[gridColBottomDepth.FieldName] != DBNull.Value)
                    n_layer.BottomDepth = Convert.ToDouble(row[gridColBottomDepth.FieldName]);
                else
                    n_layer.BottomDepth = 0;
                // The table and name column are recorded only when a LayerItem is selected.
                if (lItem != null)
                {
                    n_layer.LayerTable = lItem.LayerTableName;
                    n_layer.LayerColumn = lItem.LayerNameCol;
                }
                m_attachUnit.DataSource.Add(n_layer);
            }
        }

        /// <summary>
        /// 网格中的值改变时被触发，所有要同步质数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewLayer_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            //同步到数据库
            if (cbxTableName.SelectedItem == null)
                return;
            LayerItem lItem = cbxTableName.SelectedItem as LayerItem;
            if (lItem == null) return;

            // The well column holds the code, which the proxy uses as the well key.
            object o_rowID = gridViewLayer.GetRowCellValue(e.RowHandle, gridColGuid);
            object o_wellCode = gridViewLayer.GetRowCellValue(e.RowHandle, gridColWellName);
            if (o_wellCode == null || o_rowID == null)
                return;
            // TryParse overwrites this initial value; an ID that cannot be parsed yields
            // Guid.Empty.
            Guid rowID = Guid.NewGuid();
            Guid.TryParse(o_rowID.ToString(), out rowID);
            string wellCode = o_wellCode.ToString();

            //注意名字必须与图元中的名称对应
            IRangeList layer = m_proxy.GetRangeList(wellCode, lItem.LayerTableName);
            if (layer == null)
                return;

            //构建层更新所需的字典，主键为需要更新的列名，值为更新后的值
            Dictionary<string, object> param = new Dictionary<string, object>();
            // All four editable values of the row are sent, not just the changed cell, keyed by
            // the table's own column names.
            param.Add(lItem.ColorCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor));
            param.Add(layer.getTopDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth));
            param.Add(layer.getBottomDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth));
            param.Add(lItem.LayerNameCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution));

            // The range is updated in memory first and then saved for this well and table.
            layer.updateData(rowID, param);
            //保存层列表
            m_proxy.SaveRangeList(wellCode, lItem.LayerTableName);
        }

        /// <summary>
        /// 验证网格编辑状态下新的值是否合理时被触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewLayer_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Only edits made in the edit form are checked, which matches the view's EditForm
            // editing mode.
            EditFormValidateEditorEventArgs ef = e as EditFormValidateEditorEventArgs;
            if (ef == null) return;
            if (ef.Column == gridColTopDepth)
            {
                // The new top is compared with the row's current bottom.
                double topvalue = Convert.ToDouble(e.Value);
                double bottomvalue = Convert.ToDouble(gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColBottomDepth));
                // Only a strictly smaller top passes: a top of 1200 against a bottom of 1150, or
                // an equal 1150, is rejected.
                if (topvalue < bottomvalue)
                    return;
            }
            else if (ef.Column == gridColBottomDepth)
            {
                // The mirror case compares the row's current top with the new bottom.
                double topvalue = Convert.ToDouble(gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColTopDepth));
                double bottomvalue = Convert.ToDouble(e.Value);
                if (topvalue < bottomvalue)
                    return;
            }
            else
                return;
            // Both failing branches fall through to here; columns other than the two depths have
            // already returned.
            e.ErrorText = "顶深必须小于底深!";
            e.Valid = false;
        }

        /// <summary>
        /// 在取值方式显示项时在此可以对显示项的显示文本进行格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxRepValMode_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // This formats the text in the closed box, and the item handler below formats the
            // dropdown list. A mode missing from the map keeps its default text.
            if (e.Value == null) return;
            RepValMode repMode = (RepValMode)e.Value;
            if (m_repValMap.ContainsKey(repMode))
                e.DisplayText = m_repValMap[repMode];
        }

        /// <summary>
        /// 格式化取值方式下拉项的显示文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxRepValMode_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            RepValMode repMode = (RepValMode)e.Value;
            if (m_repValMap.ContainsKey(repMode))
                e.DisplayText = m_repValMap[repMode];
        }

        private void cbxRepValMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxRepValMode.SelectedItem == null ||
                m_attachUnit == null)
                return;
            // The mode is written to the unit at once; the draw button is still needed to redraw.
            m_attachUnit.RepValueMode = (RepValMode)cbxRepValMode.SelectedItem;
        }

        /// <summary>
        /// 层名信息下拉项的自定义绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxTableName_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // The closed box shows the table alias rather than the object's text; the handler
            // below does the same for the dropdown items.
            LayerItem layer = e.Value as LayerItem;
            if (layer == null) return;
            e.DisplayText = layer.LayerTableAlias;
        }

        private void cbxTableName_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            LayerItem layer = e.Value as LayerItem;
            if (layer == null) return;
            e.DisplayText = layer.LayerTableAlias;
        }

        /// <summary>
        /// 层名信息下拉项的选择状态改变后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;
            // The well list is fetched again so that wells added since construction also appear.
            m_wellCodeAndName = m_proxy.GetAllWellCodeAndWellName();
            LayerItem item = cbxTableName.SelectedItem as LayerItem;
            Dictionary<string, DataTable> dict = GetAllLayerData(item.LayerTableName);
            if (m_attachTable != null)
            {
                // The previous table is cleared before it is dropped.
                m_attachTable.Clear();
                m_attachTable = null;
            }
            // The first well's table provides the schema, and every well's rows are merged into
            // it. With no wells, m_attachTable stays null and the grid gets no rows.
            foreach (KeyValuePair<string, DataTable> pair in dict)
            {
                if (m_attachTable == null)
                    m_attachTable = pair.Value.Clone();
                m_attachTable.Merge(pair.Value);
            }
            // The colour and conclusion columns are rebound to the selected LayerItem's column
            // names before the new data is bound.
            this.gridColColor.FieldName = item.ColorCol;
            gridColConclution.FieldName = item.LayerNameCol;

            gridCtrlLayer.DataSource = m_attachTable;
        }

        /// <summary>
        /// 点击绘制按钮时同步界面到绘图对象并刷新图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Adapters are set before RefreshData so the refreshed data uses the chosen grouping.
            this.UpdateAdapterByUI();
            m_attachUnit.RefreshData();
            // The handlers' return value is ignored.
            if (OnDrawedChartEvent != null)
                OnDrawedChartEvent.Invoke();
        }

        /// <summary>
        /// 切换到轴信息页面时需要刷新轴表格的列头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtraTabDS_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // This runs only when moving to the axis page and the unit has layers.
            if (e.Page == this.xtraTabPageAxis &&
                m_attachUnit.DataSource != null)
            {
                DataConverter conv = new DataConverter();
                // The selected layers are grouped by well, and only the well keys are passed on,
                // so the axis tree lists the wells that are currently selected.
                Dictionary<string, List<DotNetBaseUI.BaseLayer>> dict = conv.GroupByWell(m_attachUnit.DataSource);
                if (dict == null) return;

                ucSelXYAxis.RefreshAxisIndexTree(dict.Keys.ToList());
            }
        }
    }
}
