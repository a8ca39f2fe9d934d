/*
 * A user control that lets the user pick what an attached drawing unit shows: whole wells from a
 * checked list, a depth range through an embedded ModSelRange control, or single layer rows from a
 * grouped, editable grid. The combo box picks among these three sources, and its
 * SelectedIndexChanged handler swaps the visible control; for a layer table it merges every well's
 * range table into m_attachTable and binds it to the grid. Picks in either list become
 * ConclusionLayer entries written straight into m_attachUnit.DataSource. SetLayerCheckState works
 * the other way, restoring checks and selections from that list, and m_isRefreshGriding and
 * m_isRefreshList are raised around such programmatic changes so the handlers do not rebuild
 * DataSource while it is being read. Grid edits go back through the proxy's range lists and are
 * saved per well, and the draw button refreshes the unit and raises OnDrawedChartEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using DotNetBaseUI;

using BELNEZA;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DataInterface;
using BELNEZA.DrawLibrary;

using TeldaRex.Class;
using TeldaRex.Unit;
using TeldaRex.Constant;
using TeldaRex.Proxy;

using Environment = TeldaRex.Constant.Environment;

namespace TeldaRex.Mod
{
    public class ModSelDSWellLayer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Signature of the notification raised by btnOK_Click after the unit has refreshed its
        /// data; the returned bool is ignored by the caller.
        /// </summary>
        public delegate bool OnDrawedChart();
        public event OnDrawedChart OnDrawedChartEvent;

        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTableName;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gridCtrlLayer;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLayer;
        private DevExpress.XtraGrid.Columns.GridColumn gridColGuid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColWellName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColColor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTopDepth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColBottomDepth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColConclution;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem CopySelMenu;
        private System.Windows.Forms.ToolStripMenuItem ParseSelMenu;
        private System.Windows.Forms.ToolStripMenuItem ClearSelMenu;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repColorPick;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuRefresh;
        private DevExpress.XtraEditors.CheckedListBoxControl chkListWell;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True while the well list is the source; SelectedIndexChanged uses it to clear DataSource
        /// when moving from whole-well entries to a layer table.
        /// </summary>
        private bool m_isSelWellMode = true;               //选择井模式（返回的是井名）
        /// <summary>
        /// Raised while code changes the grid selection or the combo, so
        /// gridViewLayer_SelectionChanged ignores the events and SelectedIndexChanged does not
        /// clear the DataSource being restored.
        /// </summary>
        private bool m_isRefreshGriding = false;           //刷新网格
        /// <summary>
        /// Raised while SetLayerCheckState checks wells, so chkListWell_ItemCheck does not rebuild
        /// DataSource for every single check.
        /// </summary>
        private bool m_isRefreshList = false;              //刷新列表

        private IChartProxy m_proxy = null;
        /// <summary>
        /// Merged copy of all wells' tables for the selected layer table; it is bound to the grid,
        /// and Rows.Find on it works only if the cloned schema carries a primary key.
        /// </summary>
        private DataTable m_attachTable = null;
        private BaseUnit m_attachUnit = null;                           //绘图单元
        
        /// <summary>
        /// Keyed by well code; cell, group-row and list display handlers swap codes for names
        /// through it, and it is refetched on each combo selection.
        /// </summary>
        private Dictionary<string, string> m_wellCodeAndName = null;    //井号和名字对应  
        private Dictionary<string, string> m_layerAliasAndName = new Dictionary<string, string>(); //井段显示项和历史数据表  
        /// <summary>
        /// Docked to fill and hidden until the range entry is chosen in the combo.
        /// </summary>
        private ModSelRange m_ucRange = null;                           //查询范围的控件

        /// <summary>
        /// Supplies default row colours when a layer table has no colour column.
        /// </summary>
        private ColorLibrary m_layerClrLib = new ColorLibrary();        //岩层颜色库
        /// <summary>
        /// Always the first combo entry; the selection handler recognises it by comparing the
        /// selected item's ToString with this text.
        /// </summary>
        private readonly string WELL_LIST = "井列表";

        public ModSelDSWellLayer(List<LayerItem> layerList, BaseUnit attachUnit, IChartProxy IProxy)
        {
            InitializeComponent();
            // Fetched before any combo selection so the display handlers have a map from the
            // start.
            m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            m_proxy = IProxy;
            m_attachUnit = attachUnit;
            m_ucRange = new ModSelRange(attachUnit, m_proxy);
            m_ucRange.Visible = false;
            this.Controls.Add(m_ucRange);
            // Index 0 puts the range control at the front of the z-order, so when shown it fills
            // the area below the top panel over the grid and list.
            this.Controls.SetChildIndex(m_ucRange, 0);
            m_ucRange.Dock = DockStyle.Fill;

            // Order matters: the well list is index 0 and the range entry index 1; only the
            // LayerItem entries after them are matched by SetSelLayerTableByName.
            cbxTableName.Properties.Items.Add(WELL_LIST);
            cbxTableName.Properties.Items.Add(Environment.RANGE_TABLE_NAME);
            cbxTableName.Properties.Items.AddRange(layerList);
            if (cbxTableName.Properties.Items.Count > 0)
            {
                // Selecting index 0 runs the well-list branch of SelectedIndexChanged, which loads
                // the well codes; with the flag raised it leaves the unit's DataSource intact.
                m_isRefreshGriding = true;
                cbxTableName.SelectedIndex = 0;
                m_isRefreshGriding = false;
            }
            // The layer colour library is read from
            // Config/ChartAnalyseModule/ChartColorLibrary/LayerClrLib.xml under the application
            // base directory.
            m_layerClrLib.Open(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "ChartAnalyseModule" + Path.DirectorySeparatorChar + "ChartColorLibrary" + Path.DirectorySeparatorChar + "LayerClrLib.xml");
            // The second colour group is activated only when the library holds more than one.
            if (m_layerClrLib.ColorGroup.Count > 1)
                m_layerClrLib.ActiveColorGroup(1);
            // Brings the UI in line with whatever layers the unit already holds.
            SetLayerCheckState(m_attachUnit.DataSource);
        }
        /// <summary>
        /// 外部数据关联单元更新时 调用此方法刷新界面
        /// </summary>
        /// <param name="attachUnit"></param>
        /// <returns></returns>
        public bool RefreshUIByAttachUnit(BaseUnit attachUnit)
        {
            // The range control gets the new unit before the state is restored, so a range
            // selection is shown against it; the method always returns true.
            m_attachUnit = attachUnit;
            m_ucRange.ReSetAttachUnit(m_attachUnit);
            SetLayerCheckState(m_attachUnit.DataSource);
            return true;
        }
        /// <summary>
        /// 根据图例层选中状态
        /// </summary>
        /// <param name="layerList"></param>
        /// <returns></returns>
        private bool SetLayerCheckState(List<BaseLayer> layerList)
        {
            // Raised first, so that ClearSelection and the later SelectRow calls do not rewrite
            // DataSource through gridViewLayer_SelectionChanged.
            m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            // For null or empty input the grid selection is still cleared before returning false.
            if (layerList == null)
            {
                m_isRefreshGriding = false;
                return false;
            }
            if (layerList.Count < 1)
            {
                m_isRefreshGriding = false;
                return false;
            }
            // The first entry decides the mode; whole-well entries have no LayerTable, as
            // chkListWell_ItemCheck never sets one.
            if(layerList[0].LayerTable == null || string.IsNullOrEmpty(layerList[0].LayerTable))//井列表
            {
                m_isRefreshList = true;
                // Selecting the well list reloads chkListWell.DataSource through
                // SelectedIndexChanged before the codes are looked up in it.
                cbxTableName.SelectedItem = WELL_LIST;
                List<string> wellCodeList = chkListWell.DataSource as List<string>;
                foreach(BaseLayer layerItem in layerList)
                {
                    // Layers whose well code is not in the current list are skipped. This branch
                    // returns false even after checking wells.
                    int index = wellCodeList.IndexOf(layerItem.WellCode);
                    if(index < 0)
                        continue;
                    chkListWell.SetItemChecked(index, true);
                }
                m_isRefreshList = false;
                m_isRefreshGriding = false;
                return false;
            }
            else if(layerList[0].LayerTable.Equals(Environment.RANGE_TABLE_NAME))
            {
                // A new list is passed, so the range control holds its own list rather than the
                // unit's DataSource.
                List<BaseLayer> allRangeList = new List<BaseLayer>(layerList);
                cbxTableName.SelectedItem = Environment.RANGE_TABLE_NAME;
                m_ucRange.UpdateUnitToUI(allRangeList);
                m_isRefreshGriding = false;
                return true;
            }
            // Switching the combo rebinds the grid to that table through SelectedIndexChanged;
            // with the flag raised, DataSource is not cleared there.
            SetSelLayerTableByName(layerList[0].LayerTable);
            foreach (BaseLayer resiveItem in layerList)
            {
                ConclusionLayer item = resiveItem as ConclusionLayer;
                if (item == null || m_attachTable == null)
                    continue;
                // Rows are found by the layer ID, and layers with no matching row are skipped.
                DataRow dr = m_attachTable.Rows.Find(item.ID);
                if(dr == null)
                    continue;
                // The data-source index is converted to a row handle, because grouping and sorting
                // make handles differ from table order.
                int rowHandle = gridViewLayer.GetRowHandle(m_attachTable.Rows.IndexOf(dr));
                gridViewLayer.SelectRow(rowHandle);
            }
            m_isRefreshGriding = false;
            return true;
        }
        /// <summary>
        /// 根据名字设定层
        /// </summary>
        /// <param name="layerTableName"></param>
        /// <returns></returns>
        private bool SetSelLayerTableByName(string layerTableName)
        {
            // The first LayerItem whose LayerTableName matches is selected, and true is returned;
            // plain entries are skipped, and with no match the selection stays and false is
            // returned.
            foreach (object item in cbxTableName.Properties.Items)
            {
                LayerItem layerItem = item as LayerItem;
                if (layerItem == null)
                    continue;
                if(!layerTableName.Equals(layerItem.LayerTableName))
                    continue;
                cbxTableName.SelectedItem = item;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获得层
        /// </summary>
        /// <param name="layerTableName"></param>
        /// <returns></returns>
        private Dictionary<string,DataTable> GetAllLayerData(string layerTableName)
        {
            // Grid field names for the well code and ID come from the proxy for this table.
            gridColWellName.FieldName = m_proxy.GetWellCodeCol(layerTableName);
            gridColGuid.FieldName = m_proxy.GetGuidCol(layerTableName);
            Dictionary<string, DataTable> retDirt = new Dictionary<string, DataTable>();
            // Every known well is queried; wells with no range list for the table are left out, so
            // the result may be empty.
            foreach (var item in m_wellCodeAndName)
            {
                IRangeList rangeList = m_proxy.GetRangeList(item.Key, layerTableName);
                if (rangeList == null)
                    continue;
                // Depth column names are overwritten per well, so the last well with data decides
                // them.
                gridColTopDepth.FieldName = rangeList.getTopDepthCol();
                gridColBottomDepth.FieldName = rangeList.getBottomDepthCol();

                retDirt.Add(item.Key, rangeList.getTable());
            }
            return retDirt;
        }
        #region Event
        private void gridViewLayer_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if(e.Column == gridColWellName)
            {
                // Codes with no known name are shown unchanged.
                if (!m_wellCodeAndName.ContainsKey(e.DisplayText))
                    return;
                e.DisplayText = m_wellCodeAndName[e.DisplayText];//转换井名
            }
            else if(e.Column == gridColColor)
            {
                // The colour is stored as an int ARGB (the editor stores colours as integers),
                // e.g. -65536 draws opaque red; null or DBNull draws EmptyColor.
                Color color = Environment.EmptyColor;
                if (e.CellValue != null && e.CellValue != DBNull.Value)
                    color = Color.FromArgb((int)e.CellValue);
                using (SolidBrush brush = new SolidBrush(color))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                // Handled stops the grid from drawing the raw integer over the filled rectangle.
                e.Handled = true;
            }
        }

        private void gridViewLayer_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info == null)
                return;
            if (info.Column != gridColWellName)
                return;
            // Only well-name group rows with a known code are relabelled; others keep the default
            // text.
            if (!m_wellCodeAndName.ContainsKey(info.GroupValueText))
                return;//转换井名
            DevExpress.Data.GroupRowInfo groupRowInfo = info.RowKey as DevExpress.Data.GroupRowInfo;
            // Produces text such as "井名：name(层数：3)", where 3 is the group's child row count.
            info.GroupText = "井名：" + m_wellCodeAndName[info.GroupValueText] + "(层数：" + groupRowInfo.ChildControllerRowCount + ")";
        }

        private void gridViewLayer_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Selection changes made by code are ignored here.
            if (m_isRefreshGriding)
                return;
            int rgbColor = 0;
            Guid id = Guid.Empty;
            DataRow dataRow = null;
            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;
            // DataSource is rebuilt from scratch on each change from the full set of selected
            // rows, not from the rows that changed.
            if(m_attachUnit.DataSource != null)
                m_attachUnit.DataSource.Clear();
            else
                m_attachUnit.DataSource = new List<BaseLayer>();
            int[] rows = gridViewLayer.GetSelectedRows();
            foreach (int rowIndex in rows)
            {
                // Negative handles are group rows, selectable through their checkbox; only data
                // rows make layers.
                if(rowIndex < 0)
                    continue;
                dataRow = gridViewLayer.GetDataRow(rowIndex);
                ConclusionLayer defaultLayer = new ConclusionLayer();
                // DBNull becomes EmptyColor; text that does not parse as an int leaves rgbColor at
                // 0, i.e. transparent black.
                if (dataRow[gridColColor.FieldName] == DBNull.Value)
                    rgbColor = Environment.EmptyColor.ToArgb();
                else
                    int.TryParse(dataRow[gridColColor.FieldName].ToString(),out rgbColor);
                // An unparsable ID leaves id as Guid.Empty.
                Guid.TryParse(dataRow[gridColGuid.FieldName].ToString(), out id);
                defaultLayer.ID = id;
                defaultLayer.WellCode = dataRow[gridColWellName.FieldName].ToString();
                // Both the layer name and the conclusion come from the conclusion column.
                defaultLayer.LayerName = defaultLayer.Conclusion = dataRow[gridColConclution.FieldName].ToString();
                defaultLayer.RepColor = Color.FromArgb(rgbColor);
                // Missing depths become 0.0 rather than being skipped.
                if (dataRow[gridColTopDepth.FieldName] != DBNull.Value)
                    defaultLayer.TopDepth = Convert.ToDouble(dataRow[gridColTopDepth.FieldName]);
                else
                    defaultLayer.TopDepth = 0.0;
                if (dataRow[gridColBottomDepth.FieldName] != DBNull.Value)
                    defaultLayer.BottomDepth = Convert.ToDouble(dataRow[gridColBottomDepth.FieldName]);
                else
                    defaultLayer.BottomDepth = 0.0;
                // Recording the table lets SetLayerCheckState select it again later.
                if (layerItem != null)
                {
                    defaultLayer.LayerTable = layerItem.LayerTableName;
                    defaultLayer.LayerColumn = layerItem.LayerNameCol;
                }
                m_attachUnit.DataSource.Add(defaultLayer);
            }
        }

        

        private void gridViewLayer_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Edits are stored only when a layer table, not the well list or the range entry, is
            // selected.
            if (cbxTableName.SelectedItem == null)
                return;
            LayerItem selLayerItem = cbxTableName.SelectedItem as LayerItem;
            if (selLayerItem == null)
                return;
            object guidCellValue = gridViewLayer.GetRowCellValue(e.RowHandle, gridColGuid);
            object wellCodeCellValue = gridViewLayer.GetRowCellValue(e.RowHandle, gridColWellName);
            if (wellCodeCellValue == null || guidCellValue == null)
                return;
            // TryParse overwrites id, so an unparsable ID cell yields Guid.Empty.
            Guid id = Guid.NewGuid();
            Guid.TryParse(guidCellValue.ToString(), out id);
            string wellCode = wellCodeCellValue.ToString();
            // The range list of the edited row's own well receives the change.
            IRangeList rangeList = m_proxy.GetRangeList(wellCode, selLayerItem.LayerTableName);
            if (rangeList == null)
                return;
            // Colour and conclusion columns that were added only to m_attachTable do not exist in
            // the source table and are not sent to it.
            bool isHashColorCloumn = rangeList.getTable().Columns.Contains(gridColColor.FieldName);
            bool isHashCloumn = rangeList.getTable().Columns.Contains(gridColConclution.FieldName);

            Dictionary<string,object> updateDic = new Dictionary<string,object>();
            // The whole row's depths, plus colour and conclusion when present, are written each
            // time, not just the edited cell.
            if(isHashColorCloumn)
                updateDic.Add(selLayerItem.ColorCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor));
            updateDic.Add(rangeList.getTopDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth));
            updateDic.Add(rangeList.getBottomDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth));
            if (isHashCloumn)
                updateDic.Add(selLayerItem.LayerNameCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution));

            rangeList.updateData(id, updateDic);

            // Handle-to-index mapping is needed because sorting and grouping reorder the rows.
            int index = gridViewLayer.GetDataSourceRowIndex(e.RowHandle);
            // Values of local-only columns are written into m_attachTable explicitly, so the edit
            // stays in the merged table.
            if (e.Column == gridColColor && !isHashColorCloumn && e.Value != null)
                m_attachTable.Rows[index][gridColColor.FieldName] = e.Value;
            if (e.Column == gridColConclution && !isHashCloumn && e.Value != null)
                m_attachTable.Rows[index][gridColConclution.FieldName] = e.Value;

            // Each edit is saved at once for that well's table.
            m_proxy.SaveRangeList(wellCode, selLayerItem.LayerTableName);
        }

        private void gridViewLayer_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Only edits made in the edit form are checked; other editors pass unchanged.
            DevExpress.XtraGrid.Views.Grid.EditFormValidateEditorEventArgs args = e as DevExpress.XtraGrid.Views.Grid.EditFormValidateEditorEventArgs;
            if (args == null)
                return;
            // E.g. top 1200 against bottom 1250 passes, while top 1250 against 1250 fails, as
            // equal depths are rejected.
            if (args.Column == gridColTopDepth)//对顶深判断
            {
                double topDepthValue = Convert.ToDouble(e.Value);
                object bottomCellValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColBottomDepth);
                // With the other depth empty there is nothing to compare, so the value is
                // accepted.
                if (bottomCellValue == DBNull.Value)
                    return;
                double bottomDepthValue = Convert.ToDouble(bottomCellValue);
                if (topDepthValue < bottomDepthValue)
                    return;
            }
            else if (args.Column == gridColBottomDepth)//对底深判断
            {
                object topCellValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColTopDepth);
                if (topCellValue == DBNull.Value)
                    return;
                double topDepthValue = Convert.ToDouble(topCellValue);
                double bottomDepthValue = Convert.ToDouble(e.Value);
                if (topDepthValue < bottomDepthValue)
                    return;
            }
            else
                return;
            // Reached only when both depths exist and the top is not strictly less than the
            // bottom.
            e.ErrorText = "顶深必须小于底深!";
            e.Valid = false;
        }

        private void cbxTableName_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            LayerItem layerItem = e.Value as LayerItem;
            if (layerItem == null)
                return;
            // LayerItem entries show their alias; plain string entries keep their own text.
            e.DisplayText = layerItem.LayerTableAlias;
        }

        private void cbxTableName_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            LayerItem layerItem = e.Value as LayerItem;
            if (layerItem == null)
                return;
            e.DisplayText = layerItem.LayerTableAlias;
        }

        private void cbxTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
                return;
            
            // Refetched so display handlers see wells added since the control was built.
            m_wellCodeAndName = m_proxy.GetAllWellCodeAndWellName();
            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;
            if (layerItem == null)
            {
                if (cbxTableName.SelectedItem.ToString().Equals(WELL_LIST))//以井为数据源
                {
                    // A user switch clears the chosen layers; during a restore the flag keeps
                    // them.
                    if (!m_isRefreshGriding)
                        m_attachUnit.DataSource.Clear();
                    chkListWell.DataSource = m_proxy.GetAllWellCodeList();
                    m_isSelWellMode = true;
                    chkListWell.Visible = true;
                    gridCtrlLayer.Visible = false;
                    m_ucRange.Visible = false;
                    // This branch lowers the flag itself, ending the suppression a caller set
                    // before selecting the well list.
                    m_isRefreshGriding = false;
                }
                else//以井段为数据源
                {
                    if (!m_isRefreshGriding)
                        m_attachUnit.DataSource.Clear();
                    // The range control refreshes its UI on its own; this control builds no layers
                    // for it.
                    m_ucRange.UpdateUnitToUI();
                    m_ucRange.Visible = true;
                    chkListWell.Visible = false;
                    gridCtrlLayer.Visible = false;
                    m_isSelWellMode = false;
                }
                return;
            }
            // DataSource is cleared only when leaving well mode; moving between layer tables keeps
            // earlier entries until the next grid selection change rebuilds them.
            if (m_isSelWellMode && !m_isRefreshGriding)
                m_attachUnit.DataSource.Clear();
            m_isSelWellMode = false;
            chkListWell.Visible = false;
            gridCtrlLayer.Visible = true;
            
            // New data is loaded before the previous merged table is emptied and dropped.
            Dictionary<string, DataTable> allLayerData = GetAllLayerData(layerItem.LayerTableName);
            if (m_attachTable != null)
            {
                m_attachTable.Clear();
                m_attachTable = null;
            }
            foreach (var item in allLayerData)
            {
                // The first well's table is cloned for its schema, then every table, the first
                // included, is merged in.
                if (m_attachTable == null)
                    m_attachTable = item.Value.Clone();
                m_attachTable.Merge(item.Value);
            }
            // Colour and conclusion field names come from the LayerItem, so the checks below look
            // for those columns.
            gridColColor.FieldName = layerItem.ColorCol;
            gridColConclution.FieldName = layerItem.LayerNameCol;
            // With no data, m_attachTable stays null and the grid keeps its previous, now emptied,
            // table.
            if (m_attachTable == null)
                return;
            bool isHashColorCloumn = m_attachTable.Columns.Contains(gridColColor.FieldName);
            bool isHashCloumn = m_attachTable.Columns.Contains(gridColConclution.FieldName);
            if(!isHashColorCloumn)
                m_attachTable.Columns.Add(gridColColor.FieldName, typeof(int));
            if(!isHashCloumn)
                m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(string));
            // Only when the column was just added, each row gets a default colour by position: row
            // 0 takes library colour 0, row 1 colour 1.
            for (int i = 0; i < m_attachTable.Rows.Count && !isHashColorCloumn; i++)
                m_attachTable.Rows[i][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();
            // Newly added conclusion columns are filled with the default conclusion text.
            for (int i = 0; i < m_attachTable.Rows.Count && !isHashCloumn; i++)
                m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";
            gridCtrlLayer.DataSource = m_attachTable;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The unit is refreshed before subscribers are told it has been drawn; with no
            // subscribers only the refresh happens.
            m_attachUnit.RefreshData();
            if (OnDrawedChartEvent == null)
                return;
            OnDrawedChartEvent();
        }

        private void CopySelMenu_Click(object sender, EventArgs e)
        {
            if (m_attachUnit == null)
                return;
            // The list is shared through Environment, so a selection copied here can be pasted
            // into another instance of this control.
            Environment.CopyLayerList.Clear();
            Environment.CopyLayerList.AddRange(m_attachUnit.DataSource);
        }

        private void ParseSelMenu_Click(object sender, EventArgs e)
        {
            if (m_attachUnit == null)
                return;
            // The pasted entries replace the unit's layers, then SetLayerCheckState switches the
            // combo and selection to match the first entry's table.
            m_attachUnit.DataSource.Clear();
            m_attachUnit.DataSource.AddRange(Environment.CopyLayerList);
            SetLayerCheckState(Environment.CopyLayerList);
        }

        private void ClearSelMenu_Click(object sender, EventArgs e)
        {
            // The flag stops the cleared selection from rebuilding DataSource; the shared copy
            // list is emptied too, which disables paste.
            m_isRefreshGriding = true;
            gridViewLayer.ClearSelection();
            if (m_attachUnit != null)
                m_attachUnit.DataSource.Clear();
            m_isRefreshGriding = false;
            Environment.CopyLayerList.Clear();
        }

        private void menuRefresh_Click(object sender, EventArgs e)
        {
            if(cbxTableName.SelectedItem == null)
                return;
            LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;
            // Fresh data is loaded from the proxy, then merged and defaulted the same way as in
            // SelectedIndexChanged.
            Dictionary<string, DataTable> allLayerData = GetAllLayerData(layerItem.LayerTableName);
            // Raised so selection events during rebinding leave DataSource untouched.
            m_isRefreshGriding = true;
            if (m_attachTable != null)
            {
                m_attachTable.Clear();
                m_attachTable = null;
            }
            foreach (var item in allLayerData)
            {
                if (m_attachTable == null)
                    m_attachTable = item.Value.Clone();
                m_attachTable.Merge(item.Value);
            }
            gridColColor.FieldName = layerItem.ColorCol;
            gridColConclution.FieldName = layerItem.LayerNameCol;
            if (m_attachTable != null)
            {
                bool isHashColorCloumn = m_attachTable.Columns.Contains(gridColColor.FieldName);
                bool isHashCloumn = m_attachTable.Columns.Contains(gridColConclution.FieldName);
                if(!isHashColorCloumn)
                    m_attachTable.Columns.Add(gridColColor.FieldName, typeof(int));
                if(!isHashCloumn)
                    m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(string));
                for (int i = 0; i < m_attachTable.Rows.Count && !isHashColorCloumn; i++)
                    m_attachTable.Rows[i][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();
                for (int i = 0; i < m_attachTable.Rows.Count && !isHashCloumn; i++)
                    m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";
            }
            gridCtrlLayer.DataSource = m_attachTable;
            gridCtrlLayer.RefreshDataSource();
            m_isRefreshGriding = false;
            // Selection is restored from the unit's layers after the new table is bound.
            SetLayerCheckState(m_attachUnit.DataSource);

            // Each selected row's group, or the group row itself, is gathered once so those groups
            // can be expanded to show the selection.
            Dictionary<int, bool> rowGroupHandles = new Dictionary<int, bool>(); 
            int[] rows = gridViewLayer.GetSelectedRows();
            foreach (int rowHandle in rows)
            {
                if (gridViewLayer.IsGroupRow(rowHandle))
                {
                    rowGroupHandles.Add(rowHandle, true);
                }
                else
                {
                    int parentHandle = gridViewLayer.GetParentRowHandle(rowHandle);
                    if (rowGroupHandles.ContainsKey(parentHandle))
                        continue;
                    rowGroupHandles.Add(parentHandle,true);
                }
            }
            foreach (var handle in rowGroupHandles)
                gridViewLayer.ExpandGroupRow(handle.Key);
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is offered only when the shared copy list holds something.
            if (Environment.CopyLayerList.Count < 1)
                ParseSelMenu.Enabled = false;
            else
                ParseSelMenu.Enabled = true;
        }

        private void chkListWell_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            // List items are well codes; known codes are shown by name.
            if (!m_wellCodeAndName.ContainsKey(e.DisplayText))
                return;
            e.DisplayText = m_wellCodeAndName[e.DisplayText];
        }

        private void chkListWell_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // Checks made by SetLayerCheckState are ignored here.
            if (m_isRefreshList)
                return;
            // DataSource is rebuilt from all checked wells on each check change.
            m_attachUnit.DataSource.Clear();
            Guid guid = Guid.Empty;
            foreach (string wellCode in chkListWell.CheckedItems)
            {
                ConclusionLayer wellLayer = new ConclusionLayer();
                // A well code that is not a GUID gives Guid.Empty as the ID.
                Guid.TryParse(wellCode, out guid);
                wellLayer.ID = guid;
                wellLayer.WellCode = wellCode;
                wellLayer.LayerName = "全井";
                wellLayer.Conclusion = "无结论";
                // Colours follow check order from the main library: the first well gets index 0,
                // the second index 1.
                wellLayer.RepColor = ColorLibrary.MainInstance.GetColorByIndex(m_attachUnit.DataSource.Count);
                // Infinite bounds make the layer span the whole well.
                wellLayer.TopDepth = Double.NegativeInfinity;
                wellLayer.BottomDepth = Double.PositiveInfinity;
                m_attachUnit.DataSource.Add(wellLayer);
            }
        }

        private void cbxTableName_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before the list opens, the items are rebuilt: plain entries come first, and each
            // LayerItem is replaced by its custom child tables, or kept when it has none.
            List<object> retLayerList = new List<object>();
            Dictionary<string, LayerItem> retDatatable = new Dictionary<string, LayerItem>();
            foreach(object item in cbxTableName.Properties.Items)
            {
                LayerItem layerItem = item as LayerItem;
                if (layerItem == null)
                {
                    retLayerList.Add(item);
                    continue;
                }
                // Duplicate table names are dropped, so each table appears once.
                if (retDatatable.ContainsKey(layerItem.LayerTableName))
                    continue;
                Dictionary<string, string> tableList = m_proxy.GetAllCustomTableByParentName(layerItem.LayerTableName);
                if (tableList.Count == 0)
                {
                    retDatatable.Add(layerItem.LayerTableName, layerItem);
                    continue;
                }
                foreach (KeyValuePair<string, string> tableItem in tableList)
                {
                    if (retDatatable.ContainsKey(tableItem.Key))
                        continue;
                    // Child tables inherit the parent's name and colour columns.
                    LayerItem newChildLayerItem = new LayerItem();
                    newChildLayerItem.LayerTableName = tableItem.Key;
                    newChildLayerItem.LayerTableAlias = tableItem.Value;
                    newChildLayerItem.LayerNameCol = layerItem.LayerNameCol;
                    newChildLayerItem.ColorCol = layerItem.ColorCol;
                    retDatatable.Add(newChildLayerItem.LayerTableName, newChildLayerItem);
                }
            }
            // Items are cleared and added back with the plain entries ahead of the layer items.
            cbxTableName.Properties.Items.Clear();
            if(retLayerList.Count > 0)
                cbxTableName.Properties.Items.AddRange(retLayerList);

            List<LayerItem> LayerItemList = retDatatable.Values.ToList();
            if(LayerItemList.Count > 0)
                cbxTableName.Properties.Items.AddRange(LayerItemList);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container owns the context menu and is disposed only on an explicit
            // dispose.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every handler above; the grid uses edit-form editing, groups
        /// by well name in ascending order, allows checkbox multi-select including group rows, and
        /// stores colours as integers, while the field names set here are defaults replaced at
        /// runtime.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelTop = new DevExpress.XtraEditors.PanelControl();
            cbxTableName = new DevExpress.XtraEditors.ComboBoxEdit();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            gridCtrlLayer = new DevExpress.XtraGrid.GridControl();
            contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            CopySelMenu = new System.Windows.Forms.ToolStripMenuItem();
            ParseSelMenu = new System.Windows.Forms.ToolStripMenuItem();
            ClearSelMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            menuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            gridViewLayer = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColWellName = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColColor = new DevExpress.XtraGrid.Columns.GridColumn();
            repColorPick = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            gridColTopDepth = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColBottomDepth = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColConclution = new DevExpress.XtraGrid.Columns.GridColumn();
            chkListWell = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)panelTop).BeginInit();
            panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbxTableName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridCtrlLayer).BeginInit();
            contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridViewLayer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repColorPick).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkListWell).BeginInit();
            this.SuspendLayout();
            // panelTop
            panelTop.Controls.Add(cbxTableName);
            panelTop.Controls.Add(btnOK);
            panelTop.Controls.Add(labelControl2);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Margin = new Padding(6, 6, 6, 6);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(446, 101);
            panelTop.TabIndex = 0;
            // cbxTableName
            cbxTableName.Location = new Point(106, 29);
            cbxTableName.Margin = new Padding(6, 6, 6, 6);
            cbxTableName.Name = "cbxTableName";
            cbxTableName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbxTableName.Properties.DropDownRows = 10;
            cbxTableName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbxTableName.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(cbxTableName_Properties_CustomItemDisplayText);
            cbxTableName.Size = new Size(193, 36);
            cbxTableName.TabIndex = 20;
            cbxTableName.SelectedIndexChanged += new EventHandler(cbxTableName_SelectedIndexChanged);
            cbxTableName.QueryPopUp += new System.ComponentModel.CancelEventHandler(cbxTableName_QueryPopUp);
            cbxTableName.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(cbxTableName_CustomDisplayText);
            // btnOK
            btnOK.Location = new Point(310, 27);
            btnOK.Margin = new Padding(6, 6, 6, 6);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(93, 48);
            btnOK.TabIndex = 22;
            btnOK.Text = "绘制";
            btnOK.Click += new EventHandler(btnOK_Click);
            // labelControl2
            labelControl2.Location = new Point(28, 35);
            labelControl2.Margin = new Padding(6, 6, 6, 6);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(72, 29);
            labelControl2.TabIndex = 21;
            labelControl2.Text = "表名：";
            // gridCtrlLayer
            gridCtrlLayer.ContextMenuStrip = contextMenuStrip;
            gridCtrlLayer.Dock = DockStyle.Fill;
            gridCtrlLayer.EmbeddedNavigator.Margin = new Padding(6, 6, 6, 6);
            gridCtrlLayer.Location = new Point(0, 101);
            gridCtrlLayer.MainView = gridViewLayer;
            gridCtrlLayer.Margin = new Padding(6, 6, 6, 6);
            gridCtrlLayer.Name = "gridCtrlLayer";
            gridCtrlLayer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repColorPick });
            gridCtrlLayer.Size = new Size(446, 1105);
            gridCtrlLayer.TabIndex = 5;
            gridCtrlLayer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewLayer });
            // contextMenuStrip
            contextMenuStrip.ImageScalingSize = new Size(32, 32);
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { CopySelMenu, ParseSelMenu, ClearSelMenu, toolStripSeparator1, menuRefresh });
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new Size(185, 154);
            contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip_Opening);
            // CopySelMenu
            CopySelMenu.Name = "CopySelMenu";
            CopySelMenu.Size = new Size(184, 36);
            CopySelMenu.Text = "复制选择";
            CopySelMenu.Click += new EventHandler(CopySelMenu_Click);
            // ParseSelMenu
            ParseSelMenu.Name = "ParseSelMenu";
            ParseSelMenu.Size = new Size(184, 36);
            ParseSelMenu.Text = "粘贴选择";
            ParseSelMenu.Click += new EventHandler(ParseSelMenu_Click);
            // ClearSelMenu
            ClearSelMenu.Name = "ClearSelMenu";
            ClearSelMenu.Size = new Size(184, 36);
            ClearSelMenu.Text = "清空选择";
            ClearSelMenu.Click += new EventHandler(ClearSelMenu_Click);
            // toolStripSeparator1
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(181, 6);
            // menuRefresh
            menuRefresh.Name = "menuRefresh";
            menuRefresh.Size = new Size(184, 36);
            menuRefresh.Text = "刷新";
            menuRefresh.Click += new EventHandler(menuRefresh_Click);
            // gridViewLayer
            gridViewLayer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColGuid, gridColWellName, gridColColor, gridColTopDepth, gridColBottomDepth, gridColConclution});
            gridViewLayer.GridControl = gridCtrlLayer;
            gridViewLayer.GroupCount = 1;
            gridViewLayer.Name = "gridViewLayer";
            gridViewLayer.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.EditForm;
            gridViewLayer.OptionsCustomization.AllowColumnMoving = false;
            gridViewLayer.OptionsMenu.EnableColumnMenu = false;
            gridViewLayer.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            gridViewLayer.OptionsSelection.MultiSelect = true;
            gridViewLayer.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            gridViewLayer.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            gridViewLayer.OptionsView.ShowGroupPanel = false;
            gridViewLayer.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gridColWellName, DevExpress.Data.ColumnSortOrder.Ascending)});
            gridViewLayer.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridViewLayer_CustomDrawCell);
            gridViewLayer.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(gridViewLayer_CustomDrawGroupRow);
            gridViewLayer.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gridViewLayer_SelectionChanged);
            gridViewLayer.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridViewLayer_CellValueChanged);
            gridViewLayer.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(gridViewLayer_ValidatingEditor);
            gridViewLayer.OptionsSelection.UseIndicatorForSelection = false;
            // gridColGuid
            gridColGuid.Caption = "ID";
            gridColGuid.FieldName = "Guid";
            gridColGuid.Name = "gridColGuid";
            gridColGuid.OptionsColumn.AllowEdit = false;
            gridColGuid.OptionsColumn.ReadOnly = true;
            // gridColWellName
            gridColWellName.Caption = "井名";
            gridColWellName.FieldName = "well_name";
            gridColWellName.Name = "gridColWellName";
            gridColWellName.OptionsColumn.AllowEdit = false;
            gridColWellName.OptionsColumn.ReadOnly = true;
            gridColWellName.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            gridColWellName.Visible = true;
            gridColWellName.VisibleIndex = 1;
            gridColWellName.Width = 71;
            // gridColColor
            gridColColor.Caption = "颜色";
            gridColColor.ColumnEdit = repColorPick;
            gridColColor.FieldName = "Color";
            gridColColor.MaxWidth = 32;
            gridColColor.MinWidth = 32;
            gridColColor.Name = "gridColColor";
            gridColColor.OptionsEditForm.ColumnSpan = 2;
            gridColColor.OptionsEditForm.UseEditorColRowSpan = false;
            gridColColor.Visible = true;
            gridColColor.VisibleIndex = 1;
            gridColColor.Width = 32;
            // repColorPick
            repColorPick.AutoHeight = false;
            repColorPick.AutomaticColor = Color.Black;
            repColorPick.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repColorPick.Name = "repColorPick";
            repColorPick.StoreColorAsInteger = true;
            // gridColTopDepth
            gridColTopDepth.Caption = "顶深";
            gridColTopDepth.FieldName = "top_depth";
            gridColTopDepth.Name = "gridColTopDepth";
            gridColTopDepth.OptionsEditForm.Caption = "范围";
            gridColTopDepth.OptionsEditForm.StartNewRow = true;
            gridColTopDepth.Visible = true;
            gridColTopDepth.VisibleIndex = 2;
            gridColTopDepth.Width = 42;
            // gridColBottomDepth
            gridColBottomDepth.Caption = "底深";
            gridColBottomDepth.FieldName = "bottom_depth";
            gridColBottomDepth.Name = "gridColBottomDepth";
            gridColBottomDepth.OptionsEditForm.CaptionLocation = DevExpress.XtraGrid.EditForm.EditFormColumnCaptionLocation.None;
            gridColBottomDepth.Visible = true;
            gridColBottomDepth.VisibleIndex = 3;
            gridColBottomDepth.Width = 42;
            // gridColConclution
            gridColConclution.Caption = "结论";
            gridColConclution.FieldName = "conclution";
            gridColConclution.Name = "gridColConclution";
            gridColConclution.OptionsEditForm.ColumnSpan = 2;
            gridColConclution.OptionsEditForm.StartNewRow = true;
            gridColConclution.OptionsEditForm.UseEditorColRowSpan = false;
            gridColConclution.Visible = true;
            gridColConclution.VisibleIndex = 4;
            gridColConclution.Width = 65;
            // chkListWell
            chkListWell.CheckOnClick = true;
            chkListWell.Cursor = Cursors.Default;
            chkListWell.Dock = DockStyle.Fill;
            chkListWell.Location = new Point(0, 101);
            chkListWell.Margin = new Padding(6, 6, 6, 6);
            chkListWell.Name = "chkListWell";
            chkListWell.Size = new Size(446, 1105);
            chkListWell.TabIndex = 9;
            chkListWell.Visible = false;
            chkListWell.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(chkListWell_ItemCheck);
            chkListWell.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(chkListWell_CustomItemDisplayText);
            // ModSelDSWellLayer
            this.AutoScaleDimensions = new SizeF(13F, 29F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(chkListWell);
            this.Controls.Add(gridCtrlLayer);
            this.Controls.Add(panelTop);
            this.Margin = new Padding(6, 6, 6, 6);
            this.MinimumSize = new Size(446, 0);
            this.Name = "ModSelDSWellLayer";
            this.Size = new Size(446, 1206);
            ((System.ComponentModel.ISupportInitialize)panelTop).EndInit();
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cbxTableName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridCtrlLayer).EndInit();
            contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridViewLayer).EndInit();
            ((System.ComponentModel.ISupportInitialize)repColorPick).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkListWell).EndInit();
            this.ResumeLayout(false);
        }
    }
}
