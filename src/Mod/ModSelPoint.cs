/*
 * Loads the point records of one chosen layer table for every known well through IChartProxy,
 * merges them into one DataTable and shows it in a checkbox-select grid grouped by well. Checking
 * rows turns each selected row into a ConclusionLayer and puts it into the attached unit's
 * DataSource. UpdateTableNameSelectedIndexChanged must run first: it rebinds the column field
 * names to the chosen table and fills m_attachTable, which SetPointLayerCheckState and the
 * selection handler read. The m_isRefreshGriding flag is shared state that stops selection events
 * from rebuilding the DataSource while rows are selected in code.
 */
using DotNetBaseUI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BELNEZA.DataInterface;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DataInterface.DataModel.Interface.Curve;
using BELNEZA.DrawLibrary;
using TeldaRex.Class;
using TeldaRex.Constant;
using TeldaRex.Proxy;
using TeldaRex.Unit;

namespace TeldaRex.Mod
{
    /// <summary>
    /// 类名: ModSelPoint
    /// 描述: 离散数据选取点描述插件，使用和ChartAnalyse的同版本插件逻辑和代码几乎一致
    ///       由于测井曲线和离散数据的表名称不一致，特此做成插件
    /// </summary>
    public partial class ModSelPoint : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Grid, view, columns and color editor are built by InitializeComponent; the FieldName of
        /// most columns is reassigned at runtime for each loaded table.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridCtrlLayer;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLayer;
        private DevExpress.XtraGrid.Columns.GridColumn gridColWellName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColColor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTopDepth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColBottomDepth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColGuid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColConclution;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repColorPick;

        // 数据接口
        private IChartProxy m_proxy = null;

        // 给Grid绑定的层位数据表
        private DataTable m_attachTable = null;

        // 附属的单元; 远程调用, 如果存在更好; 
        private BaseUnit m_attachUnit = null;

        // CurveTable中的井信息
        Dictionary<string, string> m_wellCodeAndName = null;

        // 层位名 和 技术名称 字典
        Dictionary<string, string> m_layerAliasAndName = new Dictionary<string, string>();

        // 层位颜色库
        ColorLibrary m_layerClrLib = new ColorLibrary();

        // 是否正在刷新Griding
        bool m_isRefreshGriding = false;

        // 当前所选择的层位
        LayerItem m_selLayerItem = null;

        /// <summary>
        /// 功 能: 构造函数;
        /// 参 数: [attachUnit : 将修改的数据 ]; [IProxy : 数据接口 ]
        /// 返回值: 无 
        /// </summary>
        public ModSelPoint(BaseUnit attachUnit, IChartProxy IProxy)
        {
            // Must come first, because the later steps and every handler use the grid columns it
            // creates.
            InitializeComponent();

            // 获取所有井列表
            m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();

            // The well list fetched above gives the well codes that GetAllLayerData walks and that
            // the draw handlers translate into well names.
            m_proxy = IProxy;

            // Remoting 全局变量 唯一控件对象
            m_attachUnit = attachUnit;

            // 颜色史初始化
            m_layerClrLib.Open(AppDomain.CurrentDomain.BaseDirectory + System.IO.Path.DirectorySeparatorChar +
                  "Config" + System.IO.Path.DirectorySeparatorChar + "ChartAnalyseModule" + System.IO.Path.DirectorySeparatorChar + "ChartColorLibrary" + System.IO.Path.DirectorySeparatorChar + "LayerClrLib.xml");

            // Switches to color group 1 only when the library holds more than one group; otherwise
            // the library's current group stays in use for the per-row colors assigned in
            // UpdateTableNameSelectedIndexChanged.
            if (m_layerClrLib.ColorGroup.Count > 1)
                m_layerClrLib.ActiveColorGroup(1);
        }

        /// <summary>
        /// 功 能: 重新设置显示数据界面数据;远程调用, 如果存在更好
        /// 参 数: [attachUnit : 新的数据 ] 
        /// 返回值: 成功 - true, 失败 - false; 
        /// </summary>
        public bool ReSetAttachUnit(BaseUnit attachUnit)
        {
            // Only the reference is replaced; the grid is not reloaded, and later selection
            // changes write into the new unit's DataSource.
            m_attachUnit = attachUnit;
            return true;
        }

        /// <summary>
        /// 功 能: 设置是否刷新界面的标志
        /// 参 数: [isRefreshGrid : 是否刷新界面 ]
        /// 返回值: 无 
        /// </summary>
        public void SetRefreshGrid(bool isRefreshGrid)
        {
            // While true, gridViewLayer_SelectionChanged returns at once, so selection changes
            // leave the attached unit's DataSource untouched.
            m_isRefreshGriding = isRefreshGrid;
        }

        /// <summary>
        /// 功 能: 设置Grid图层数据集选择状态
        /// 参 数: [layerList : 图层数据集 ] 
        /// 返回值: 成功设置返回true,否则返回 false; 
        /// </summary>
        public bool SetPointLayerCheckState(List<BaseLayer> layerList)
        {
            // Raised before ClearSelection so that neither clearing nor the SelectRow calls below
            // rebuild the attached DataSource.
            m_isRefreshGriding = true;

            gridViewLayer.ClearSelection();

            // The selection is already cleared here, so an empty or null list leaves no row
            // checked and returns false.
            if (layerList == null || layerList.Count < 1)
            {
                m_isRefreshGriding = false;
                return false;
            }

            DataRow dr = null;

            foreach (BaseLayer layer in layerList)
            {
                ConclusionLayer conLayer = layer as ConclusionLayer;

                // Layers that are not ConclusionLayer are skipped, and before any table is loaded
                // every layer is skipped while the method still returns true.
                if (conLayer == null || m_attachTable == null)
                    continue;

                try
                {
                    // A row matches on exact double equality of depth and on well code; when two
                    // rows of one well share a depth, only the first is selected. Conversion
                    // errors, for example on a DBNull depth, are caught and the layer is skipped.
                    dr = m_attachTable.AsEnumerable().Where(
                                   s => Convert.ToDouble(s[gridColTopDepth.FieldName]) == conLayer.TopDepth
                                 && Convert.ToString(s[gridColWellName.FieldName]) == conLayer.WellCode)
                        .FirstOrDefault();

                    if (dr == null)
                        continue;
                }
                catch
                {
                    continue;
                }

                // IndexOf gives the position in the data table; GetRowHandle maps it to the view's
                // handle, which differs because the view is grouped and sorted.
                int rowhandle = gridViewLayer.GetRowHandle(m_attachTable.Rows.IndexOf(dr));

                gridViewLayer.SelectRow(rowhandle);
            }

            m_isRefreshGriding = false;

            return true;
        }

        /// <summary>
        /// 功 能: 获取数据表中所有的数据
        /// 参 数: [layerTableName : 层位表名 ] 
        /// 返回值: 数据表中所有的数据 
        /// </summary>
        private Dictionary<string, DataTable> GetAllLayerData(string layerTableName)
        {
            // Column names come from the proxy per table, so the well and ID columns are rebound
            // before any rows are read.
            string wellCode = m_proxy.GetWellCodeCol(layerTableName);

            string guid = m_proxy.GetGuidCol(layerTableName);

            gridColWellName.FieldName = wellCode;

            gridColGuid.FieldName = guid;

            Dictionary<string, DataTable> dic = new Dictionary<string, DataTable>();

            // Curve tables take only the first curve of each well; point tables use the whole
            // point table; any other table yields an empty dictionary.
            if (m_proxy.CheckTableIsCurve("default", layerTableName))
            {
                foreach (KeyValuePair<string, string> wellPair in m_wellCodeAndName)
                {
                    ICurveList itemList = m_proxy.GetCurveList(wellPair.Key, layerTableName);
                    if (itemList == null)
                        continue;

                    List<string> curveNameList = itemList.getAllCurveNameList();
                    if (curveNameList == null || curveNameList.Count == 0)
                        continue;

                    ICurve curve = itemList.getCurve(curveNameList.FirstOrDefault(), -1);
                    if (curve == null)
                        continue;

                    DataTable tableData = null;

                    // A depth-only curve has no color or conclusion column, so a two-column table
                    // is built from its depth array, skipping the invalid-data marker; for depths
                    // {1200.5, marker, 1210.0} two rows result.
                    if (curve is ICurveDep)  // 针对五性特征评价结论表无颜色列情况 
                    {
                        ICurveDep depCurve = curve as ICurveDep;
                        double[] depValue, yValue;
                        depCurve.getDepData(out depValue, out yValue);

                        tableData = new DataTable();

                        tableData.Columns.Add(wellCode);
                        tableData.Columns.Add("depth", Type.GetType("System.Double"));

                        DataRow dr = null;

                        foreach (double dep in depValue)
                        {
                            if (dep == UnValidDatMng.getInstance().DefUnValidData)
                                continue;

                            dr = tableData.NewRow();
                            dr[wellCode] = wellPair.Key;
                            dr["depth"] = dep;
                            tableData.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        tableData = curve.getTableData(layerTableName, wellCode, "井名", "depth", "深度");
                    }

                    if (tableData == null)
                        continue;

                    // 如果没有ID列,创建全局唯一ID
                    if (!tableData.Columns.Contains(guid))
                    {
                        tableData.Columns.Add(guid);
                        foreach (DataRow dr in tableData.Rows)
                            dr[guid] = Guid.NewGuid().ToString();
                    }

                    // Both depth columns point at the same field, so top and bottom depth show the
                    // same value for point data.
                    gridColTopDepth.FieldName = "depth";
                    gridColBottomDepth.FieldName = "depth";

                    dic.Add(wellPair.Key, tableData);
                }
            }
            else if (m_proxy.CheckTableIsPoint("default", layerTableName))
            {
                foreach (KeyValuePair<string, string> wellPair in m_wellCodeAndName)
                {
                    IPointList itemList = m_proxy.GetPointList(wellPair.Key, layerTableName);
                    if (itemList == null)
                        continue;

                    // The depth column is set inside the loop, so the last well with a point list
                    // decides the field name for the whole grid.
                    gridColTopDepth.FieldName = itemList.getDepthCol();
                    gridColBottomDepth.FieldName = itemList.getDepthCol();

                    dic.Add(wellPair.Key, itemList.getTable());
                }
            }

            return dic;
        }

        #region Gridview操作


        /// <summary>
        /// 功 能: 层位图层单元格自定义绘制事件
        /// 参 数: [..., ...] 
        /// 返回值: 无 
        /// </summary>
        private void gridViewLayer_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Well codes found in the dictionary are shown as well names; unknown codes keep their
            // raw text.
            if (e.Column == gridColWellName)
            {
                if (!m_wellCodeAndName.ContainsKey(e.DisplayText))
                    return;

                e.DisplayText = m_wellCodeAndName[e.DisplayText];
            }
            else if (e.Column == gridColColor)
            {
                // The cell holds an ARGB integer, as repColorPick stores colors as integers; an
                // empty or DBNull cell is painted with EmptyColor, and Handled stops the default
                // text drawing.
                Color clr = Constant.Environment.EmptyColor;
                if (e.CellValue != null && System.DBNull.Value != e.CellValue)
                    clr = Color.FromArgb((int)e.CellValue);

                using (SolidBrush brush = new SolidBrush(clr))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                e.Handled = true;
            }
        }


        /// <summary>
        /// 功 能: 层位图层分组行自定义绘制事件
        /// 参 数: [..., ...] 
        /// 返回值: 无 
        /// </summary>
        private void gridViewLayer_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;

            if (info == null)
                return;

            // With GroupCount 1 the view groups by its first sort column, the well name, so only
            // those group rows are relabelled.
            if (info.Column != gridColWellName)
                return;

            if (!m_wellCodeAndName.ContainsKey(info.GroupValueText))
                return;

            DevExpress.Data.GroupRowInfo rInfo = info.RowKey as DevExpress.Data.GroupRowInfo;

            // 分组行显示井名及层数，方便判断层位数是否为零
            info.GroupText = "井名：" + m_wellCodeAndName[info.GroupValueText] + "(层数：" + rInfo.ChildControllerRowCount + ")";
        }


        /// <summary>
        /// 功 能: 清除选择修改界面相关数据
        /// 参 数: [..., ...] 
        /// 返回值: 无 
        /// </summary>
        private void gridViewLayer_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Selections made in code while the flag is set do not rebuild the attached
            // DataSource.
            if (m_isRefreshGriding)
                return;

            // The layer item stored by the last UpdateTableNameSelectedIndexChanged supplies the
            // table and column names for the new layers.
            UpdateGridViewSelectionChanged(m_selLayerItem);
        }

        /// <summary>
        /// 功 能: 清除选择修改界面相关数据; 查看数据区域发生改变是，Grid的刷新
        /// 参 数: [..., ...] 
        /// 返回值: 无 
        /// </summary>
        public void UpdateGridViewSelectionChanged(LayerItem selLayer)
        {
            int color = 0;
            Guid uid = Guid.Empty;
            DataRow dr = null;

            // 清空界面中原有选择的
            if (m_attachUnit.DataSource != null)
                m_attachUnit.DataSource.Clear();
            else
                m_attachUnit.DataSource = new List<BaseLayer>();

            // DataRow获取的值需要转换 集合
            int[] index = gridViewLayer.GetSelectedRows();
            // Group rows can be checked too, and their negative handles are skipped, leaving only
            // data rows.
            foreach (int id in index)
            {
                if (id < 0)
                    continue;

                dr = gridViewLayer.GetDataRow(id);

                ConclusionLayer conLayer = new ConclusionLayer();
                // DBNull maps to EmptyColor; text that fails to parse leaves color at 0, which
                // gives a fully transparent black.
                if (dr[gridColColor.FieldName] == System.DBNull.Value)
                    color = Constant.Environment.EmptyColor.ToArgb();
                else
                    int.TryParse(dr[gridColColor.FieldName].ToString(), out color);

                // An unparsable ID leaves Guid.Empty.
                Guid.TryParse(dr[gridColGuid.FieldName].ToString(), out uid);
                conLayer.ID = uid;
                conLayer.WellCode = dr[gridColWellName.FieldName].ToString();
                conLayer.LayerName = "离散";
                conLayer.Conclusion = dr[gridColConclution.FieldName].ToString();
                conLayer.RepColor = Color.FromArgb(color);

                // A missing depth becomes 0; bottom depth is then set equal to top because each
                // record is a single point.
                if (dr[gridColTopDepth.FieldName] != System.DBNull.Value)
                    conLayer.TopDepth = Convert.ToDouble(dr[gridColTopDepth.FieldName]);
                else
                    conLayer.TopDepth = 0;

                conLayer.BottomDepth = conLayer.TopDepth;
                // Without a layer item the new layer keeps no table or column name.
                if (selLayer != null)
                {
                    conLayer.LayerTable = selLayer.LayerTableName;
                    conLayer.LayerColumn = selLayer.LayerNameCol;
                }
                m_attachUnit.DataSource.Add(conLayer);
            }
        }

        /// <summary>
        /// 功 能: 层位选择改变; 查看更新的数据
        /// 参 数: [..., ...] 
        /// 返回值: 无 
        /// </summary>
        public void UpdateTableNameSelectedIndexChanged(bool isRefresh, LayerItem item)
        {
            Visible = true;
            m_selLayerItem = item;
            // The flag keeps the passed value after this method returns, so with true, user
            // selection changes are ignored until SetRefreshGrid or SetPointLayerCheckState resets
            // it.
            m_isRefreshGriding = isRefresh;
            if (!m_isRefreshGriding)
                m_attachUnit.DataSource.Clear();

            Dictionary<string, DataTable> dic = GetAllLayerData(item.LayerTableName);
            if (m_attachTable != null)
            {
                // Clearing the old table, which the grid is still bound to, empties the grid even
                // if no new data is found below.
                m_attachTable.Clear();
                m_attachTable = null;
            }

            // The first well's table is cloned for its schema, then every table, the first
            // included, is merged in, so m_attachTable holds the rows of all wells.
            foreach (KeyValuePair<string, DataTable> valuePair in dic)
            {
                if (m_attachTable == null)
                    m_attachTable = valuePair.Value.Clone();
                m_attachTable.Merge(valuePair.Value);
            }

            // Color and conclusion columns come from the layer item and are set after loading, so
            // the checks below use these names.
            gridColColor.FieldName = item.ColorCol;
            gridColConclution.FieldName = item.LayerNameCol;

            // No well produced data: the grid stays bound to the emptied old table.
            if (m_attachTable == null)
                return;

            bool contClr = m_attachTable.Columns.Contains(gridColColor.FieldName);
            bool contCon = m_attachTable.Columns.Contains(gridColConclution.FieldName);

            if (!contClr)
                m_attachTable.Columns.Add(gridColColor.FieldName, typeof(int));

            if (!contCon)
                m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(string));

            // Runs only when the color column was just added; row i gets library color i, so rows
            // 0, 1 and 2 get the first three colors of the active group.
            for (int i = 0; i < m_attachTable.Rows.Count; i++)
            {
                if (contClr)
                    break;
                m_attachTable.Rows[i][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();
            }

            for (int i = 0; i < m_attachTable.Rows.Count; i++)
            {
                // Runs only when the conclusion column was just added, filling every row with the
                // default conclusion text.
                if (contCon)
                    break;
                m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";
            }

            // Binding comes last, after missing columns are added and filled, so the grid sees the
            // complete schema.
            gridCtrlLayer.DataSource = m_attachTable;
        }

        private void gridViewLayer_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// 功 能: 层位图层编辑校验, 顶深必须小于底深
        /// 参 数: [..., ...] 
        /// 返回值: 无 
        /// </summary>
        private void gridViewLayer_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Only edits made in the edit form are checked; other editor validations pass through.
            DevExpress.XtraGrid.Views.Grid.EditFormValidateEditorEventArgs ee = e as DevExpress.XtraGrid.Views.Grid.EditFormValidateEditorEventArgs;
            if (ee == null)
                return;

            // Each depth is compared with the other column's value in the focused row; equal
            // values fail, so top 1200 against bottom 1200 is rejected.
            if (ee.Column == gridColTopDepth)
            {
                double value = Convert.ToDouble(e.Value);

                double bottomDepth = Convert.ToDouble(gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColBottomDepth));

                if (value < bottomDepth)
                    return;
            }
            else if (ee.Column == gridColBottomDepth)
            {
                double topDepth = Convert.ToDouble(gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColTopDepth));

                double value = Convert.ToDouble(e.Value);

                if (topDepth < value)
                    return;
            }
            else
            {
                // Columns other than the two depths are always accepted.
                return;
            }

            e.ErrorText = "顶深必须小于底深!";
            e.Valid = false;
        }
        #endregion
    }
}
