/*
 * Lets the user choose which table items feed the X axis and the Y axis of an attached XY unit.
 * RefreshAxisIndexTree fills a catalog tree with table nodes and their item nodes, using either a
 * caller-supplied table list or the data proxy. Items reach the X or Y list by drag-and-drop or
 * the catalog's context menu. Every change to either list is written back by rebuilding the unit's
 * XAxisIndexList or YAxisIndexList from the visible rows, so row order is data order.
 * RefreshUIByAttachUnit goes the other way and reloads both lists from a unit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TeldaRex.Mod
{
    /// <summary>
    /// 选择XY轴的数据项
    ///     所见即所得：可使用拖拽，或者上下移动树节点来改变数据顺序
    /// </summary>
    public partial class ModSelAxisXY : DevExpress.XtraEditors.XtraUserControl
    {
        #region 私有字段

        /// <summary>
        /// 数据交互接口
        /// </summary>
        private Proxy.IChartProxy m_dataProxy = null;
        /// <summary>
        /// 绑定的X-Y单元
        /// </summary>
        private Unit.XYUnit.XYUnit m_attachUnit = null;

        /// <summary>
        /// When non-null and non-empty, RefreshAxisIndexTree builds its table list from this
        /// instead of asking the proxy. Only entries with TableVisible set are used, and for a
        /// repeated TableAlias the first entry wins.
        /// </summary>
        private List<Class.TableItem> m_tableItems = null;

        #endregion

        #region 共有属性

        /// <summary>
        /// Read by RefreshAxisIndexTree, which calls the proxy for item columns in every case, so
        /// it must be set before that call even when a table list was supplied.
        /// </summary>
        public Proxy.IChartProxy DataProxy
        {
            get { return m_dataProxy; }
            set { m_dataProxy = value; }
        }

        /// <summary>
        /// The setter only swaps the reference and leaves the X/Y lists as they are;
        /// RefreshUIByAttachUnit both stores a unit and redraws the lists from it.
        /// </summary>
        public Unit.XYUnit.XYUnit AttachUnit
        {
            get { return m_attachUnit; }
            set { m_attachUnit = value; }
        }

        /// <summary>
        /// X轴最大数量
        /// </summary>
        public int XAxisMaxCnt { get; set; }

        /// <summary>
        /// Y轴最大数量
        /// </summary>
        public int YAxisMaxCnt { get; set; }

        #endregion

        #region 公有方法

        /// <summary>
        /// 设置必要数据
        /// </summary>
        /// <param name="IProxy">数据接口</param>
        /// <param name="attachUnit">绑定单元</param>
        public ModSelAxisXY(Proxy.IChartProxy IProxy, Unit.XYUnit.XYUnit attachUnit)
        {
            // InitializeComponent creates the designer controls and hooks their event handlers.
            // The limits then default to int.MaxValue, so SetNodeXAxis and SetNodeYAxis never
            // clear a full list unless a caller lowers them.
            InitializeComponent();

            //默认设定
            XAxisMaxCnt = int.MaxValue;
            YAxisMaxCnt = int.MaxValue;

            // Both values are stored without checks; with a null unit, the Update*FromUI methods
            // return false and the lists change only on screen.
            m_dataProxy = IProxy;
            m_attachUnit = attachUnit;
        }
        
        /// <summary>
        /// 初始化
        /// </summary>
        public ModSelAxisXY()
        {
            // Leaves proxy and unit null; they must be supplied through the properties or
            // RefreshUIByAttachUnit before the catalog or the unit is used.
            InitializeComponent();

            //默认设定
            XAxisMaxCnt = int.MaxValue;
            YAxisMaxCnt = int.MaxValue;
        }

        /// <summary>
        /// 设置表头信息
        ///     true表示显示
        /// </summary>
        /// <param name="visible"></param>
        public bool SetHearderVisible(bool visible)
        {
            // Hiding also removes the catalog's context menu, so items can then be added only by
            // dragging, and the user cannot switch tabs, which keeps whichever axis tab is
            // selected. Returns true in both branches.
            if (visible)
            {
                treeAxisIndex.ContextMenuStrip = menuDataTree;
                xtraTabAxis.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            }
            else
            {
                treeAxisIndex.ContextMenuStrip = null;
                xtraTabAxis.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            }

            return true;
        }
        /// <summary>
        /// 设置数据目录
        /// </summary>
        /// <param name="tableItems">设置后将不在从数据库查询可用的目录项</param>
        public void SetAxisData(List<Class.TableItem> tableItems)
        {
            // Kept by reference and used only on the next RefreshAxisIndexTree call; passing null
            // or an empty list returns that method to the proxy queries.
            m_tableItems = tableItems;
        }

        /// <summary>
        /// 刷新目录树控件：可用于选择XY轴备用数据
        /// </summary>
        /// <param name="selWellCodeList"></param>
        public bool RefreshAxisIndexTree(List<string> selWellCodeList)
        {
            // BeginUpdate/EndUpdate in try/finally keeps the tree from redrawing node by node and
            // makes sure updates resume even if a proxy call throws.
            treeAxisIndex.BeginUpdate();
            try
            {
            treeAxisIndex.ClearNodes();

            // Maps table alias to table name; the alias is shown in the tree, the name is used for
            // the item query and the duplicate checks.
            Dictionary<string, string> dicTableAlias = new Dictionary<string, string>();
            if (m_tableItems != null && m_tableItems.Count > 0)
            {
                foreach (Class.TableItem item in m_tableItems)
                {
                    if(!item.TableVisible)
                        continue;
                    if (!dicTableAlias.ContainsKey(item.TableAlias))
                        dicTableAlias.Add(item.TableAlias, item.TableName);
                }
            }
            else
            {
                // selWellCodeList must be non-null on this path. Curve tables are loaded first,
                // then point tables are merged in; a point table whose alias is already present is
                // skipped, so the curve table's name is kept for that alias.
                dicTableAlias = m_dataProxy.GetCurveTableAliasAndName(selWellCodeList.ToArray());
                Dictionary<string, string> dicPointTableAlias = m_dataProxy.GetPointTableAliasAndName(selWellCodeList.ToArray());
                foreach (KeyValuePair<string, string> pair in dicPointTableAlias)
                {
                    if (dicTableAlias.ContainsKey(pair.Key)) continue;
                    else dicTableAlias.Add(pair.Key, pair.Value);
                }
            }

            foreach (KeyValuePair<string, string> pair in dicTableAlias)
            {
                // Items are looked up by table name, not alias. A table with no items (null or
                // empty result) gets no node at all, so the catalog never shows an empty table.
                Dictionary<string, string> dicItemName = m_dataProxy.GetValColAliasAndName(pair.Value, selWellCodeList.ToArray());
                if (dicItemName == null || dicItemName.Count < 1) continue;

                TreeNodeAxis tableInfo = new TreeNodeAxis();
                tableInfo.Alias = pair.Key;
                tableInfo.Name = pair.Value;
                tableInfo.NodeType = TreeNodeType.Table;

                // Only the alias is displayed; the Tag carries alias, name and node type, which
                // the drag and menu handlers read back from the item node and its parent.
                DevExpress.XtraTreeList.Nodes.TreeListNode tableNode = treeAxisIndex.Nodes.Add(
                    new object[] { pair.Key, "" });
                tableNode.Tag = tableInfo;

                foreach (KeyValuePair<string, string> itemPair in dicItemName)
                {
                    // Items sit one level below their table. The handlers tell an item from a
                    // table by whether it has a ParentNode.
                    DevExpress.XtraTreeList.Nodes.TreeListNode itemNode = tableNode.Nodes.Add(
                        new object[] { itemPair.Key, "" });

                    TreeNodeAxis itemInfo = new TreeNodeAxis();
                    itemInfo.Alias = itemPair.Key;
                    itemInfo.Name = itemPair.Value;
                    itemInfo.NodeType = TreeNodeType.Curve;
                    itemNode.Tag = itemInfo;
                }
            }

            // Expanded so every item is visible and draggable without the user opening each table.
            treeAxisIndex.ExpandAll();
            }
            finally
            {
                treeAxisIndex.EndUpdate();
            }
            return true;
        }
        
        /// <summary>
        /// 根据提供的数据，更新界面控件的显示
        /// </summary>
        /// <param name="attachUnit"></param>
        public bool RefreshUIByAttachUnit(Unit.XYUnit.XYUnit attachUnit)
        {
            // Stored even when null; in that case the method returns false and the lists keep
            // their current rows.
            m_attachUnit = attachUnit;

            if (m_attachUnit == null) return false;

            //先清空目前的数据栏
            treeListXAxis.Nodes.Clear();
            treeListYAxis.Nodes.Clear();

            //填充X轴数据
            foreach (BELNEZA.DataInterface.DataModel.BELNEZACurveIndex curveIndex in m_attachUnit.XAxisIndexList)
            {
                // Values go in designer column order (table alias, table name, item alias, item
                // name); UpdateXAxisFromUI and UpdateYAxisFromUI read them back by those column
                // objects, so the two must stay aligned.
                treeListXAxis.Nodes.Add(new object[]
                    {curveIndex.TableAlias,
                                curveIndex.TableName,
                                curveIndex.NameAlias,
                                curveIndex.Name});
            }
            //填充Y轴数据
            foreach (BELNEZA.DataInterface.DataModel.BELNEZACurveIndex curveIndex in m_attachUnit.YAxisIndexList)
            {
                treeListYAxis.Nodes.Add(new object[]
                    {curveIndex.TableAlias,
                                curveIndex.TableName,
                                curveIndex.NameAlias,
                                curveIndex.Name});
            }

            return true;
        }

        #endregion
        
        #region 私有方法

        /// <summary>
        /// 将UI上的子控件变化结果更新到数据中
        /// </summary>
        private bool UpdateXAxisFromUI()
        {
            // Discards the unit's X list and rebuilds it from the rows top to bottom, so any
            // reorder, insert or delete on screen becomes the new list order. Each cell is turned
            // into a string with ToString.
            if (m_attachUnit == null) return false;

            m_attachUnit.XAxisIndexList.Clear();
            //填充X轴数据
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in treeListXAxis.Nodes)
            {
                BELNEZA.DataInterface.DataModel.BELNEZACurveIndex curveIndex = new BELNEZA.DataInterface.DataModel.BELNEZACurveIndex()
                {
                    TableName = item.GetValue(treeListColXTableName).ToString(),
                    TableAlias = item.GetValue(treeListColXTableAlias).ToString(),
                    NameAlias = item.GetValue(treeListColXItemAlias).ToString(),
                    Name = item.GetValue(treeListColXItemName).ToString(),
                };
                m_attachUnit.XAxisIndexList.Add(curveIndex);
            }            
            
            return true;
        }
        /// <summary>
        /// 将UI上的子控件变化结果更新到数据中
        /// </summary>
        private bool UpdateYAxisFromUI()
        {
            // Same rebuild as UpdateXAxisFromUI, applied to the Y rows and the unit's
            // YAxisIndexList.
            if (m_attachUnit == null) return false;

            m_attachUnit.YAxisIndexList.Clear();
            //填充Y轴数据
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in treeListYAxis.Nodes)
            {
                BELNEZA.DataInterface.DataModel.BELNEZACurveIndex curveIndex = new BELNEZA.DataInterface.DataModel.BELNEZACurveIndex()
                {
                    TableName = item.GetValue(treeListColYTableName).ToString(),
                    TableAlias = item.GetValue(treeListColYTableAlias).ToString(),
                    NameAlias = item.GetValue(treeListColYItemAlias).ToString(),
                    Name = item.GetValue(treeListColYItemName).ToString(),
                };
                m_attachUnit.YAxisIndexList.Add(curveIndex);
            }

            return true;
        }

        /// <summary>
        /// 设置节点数据为X轴
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <param name="tableInfo"></param>
        /// <param name="selNode"></param>
        private bool SetNodeXAxis(TreeNodeAxis itemInfo, TreeNodeAxis tableInfo, DevExpress.XtraTreeList.Nodes.TreeListNode selNode)
        {
            //先检验该节点是否已经存在
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in treeListXAxis.Nodes)
            {
                // Duplicates are detected on the real table and item names, not the aliases; a
                // match returns false and changes nothing.
                if (item.GetValue(treeListColXTableName).Equals(tableInfo.Name) &&
                    item.GetValue(treeListColXItemName).Equals(itemInfo.Name))
                    return false;
            }

            // At the limit the whole list is cleared rather than trimmed. With XAxisMaxCnt = 1
            // each new pick replaces the old one; with 2 and two rows, a third pick leaves only
            // the new row.
            if (treeListXAxis.Nodes.Count >= XAxisMaxCnt) treeListXAxis.Nodes.Clear();

            // The row is appended, then moved to the index of the row it was dropped on, pushing
            // that row down: rows [a,b,c] with a drop on b give [a,new,b,c]. A null selNode leaves
            // it last.
            DevExpress.XtraTreeList.Nodes.TreeListNode newNode = treeListXAxis.Nodes.Add(
                    new object[] { tableInfo.Alias, tableInfo.Name, itemInfo.Alias, itemInfo.Name });
            if (selNode != null) treeListXAxis.SetNodeIndex(newNode, treeListXAxis.GetNodeIndex(selNode));

            // The result is not checked, so with no attached unit the row still appears on screen
            // while nothing is stored.
            UpdateXAxisFromUI();
            return true;
        }

        /// <summary>
        /// 设置节点数据为Y轴
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <param name="tableInfo"></param>
        /// <param name="selNode"></param>
        private bool SetNodeYAxis(TreeNodeAxis itemInfo, TreeNodeAxis tableInfo, DevExpress.XtraTreeList.Nodes.TreeListNode selNode)
        {
            //先检验该节点是否已经存在
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in treeListYAxis.Nodes)
            {
                // Same name-based duplicate check as the X list, so one item can sit on both axes
                // but only once per axis.
                if (item.GetValue(treeListColYTableName).Equals(tableInfo.Name) &&
                    item.GetValue(treeListColYItemName).Equals(itemInfo.Name))
                    return false;
            }

            // Same clear-when-full rule as the X list, governed by YAxisMaxCnt.
            if (treeListYAxis.Nodes.Count >= YAxisMaxCnt) treeListYAxis.Nodes.Clear();
            DevExpress.XtraTreeList.Nodes.TreeListNode newNode = treeListYAxis.Nodes.Add(
                    new object[] { tableInfo.Alias, tableInfo.Name, itemInfo.Alias, itemInfo.Name });
            if (selNode != null) treeListYAxis.SetNodeIndex(newNode, treeListYAxis.GetNodeIndex(selNode));

            // Syncs the unit after the row is placed, so the stored order includes the drop
            // position.
            UpdateYAxisFromUI();
            return true;
        }


        #endregion

        #region 事件响应

        /// <summary>
        /// The catalog is a drag source only; cancelling every drop keeps its table/item structure
        /// fixed.
        /// </summary>
        private void treeAxisIndex_BeforeDropNode(object sender, DevExpress.XtraTreeList.BeforeDropNodeEventArgs e)
        {
            //不支持对树结构的数据源树目录项进行改动
            e.Cancel = true;
        }

        private void treeAxisIndex_BeforeDragNode(object sender, DevExpress.XtraTreeList.BeforeDragNodeEventArgs e)
        {
            // Only table nodes are blocked; item nodes and nodes without a TreeNodeAxis tag keep
            // the default drag behaviour.
            if (e.Node == null) return;

            TreeNodeAxis info = e.Node.Tag as TreeNodeAxis;
            if (info == null) return;
            //表名称不能拖动
            if (info.NodeType == TreeNodeType.Table)
                e.CanDrag = false;
        }

        private void treeAxisIndex_MouseDown(object sender, MouseEventArgs e)
        {
            // Runs for any mouse button, so a right-click focuses the node under the cursor before
            // the menu opens and the menu acts on it. Empty space disables both menu items.
            DevExpress.XtraTreeList.Nodes.TreeListNode selNode = treeAxisIndex.GetNodeAt(e.Location);
            bool enableItems = true;
            if (selNode == null) enableItems = false;

            treeAxisIndex.SetFocusedNode(selNode);

            menuSetXAxis.Enabled = enableItems;
            menuSetYAxis.Enabled = enableItems;
        }


        private void treeListXAxis_DragEnter(object sender, DragEventArgs e)
        {
            // The dragged node is read by its type-name data format. Only catalog items (nodes
            // with a parent) qualify, and Copy is granted only if the item is not already listed;
            // otherwise the effect stays unset and the drop is refused.
            DevExpress.XtraTreeList.Nodes.TreeListNode selNode = e.Data.GetData(
                "DevExpress.XtraTreeList.Nodes.TreeListNode") as DevExpress.XtraTreeList.Nodes.TreeListNode;
            if (selNode == null || selNode.ParentNode == null) return;

            TreeNodeAxis itemInfo = selNode.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = selNode.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null) return;

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in treeListXAxis.Nodes)
            {
                if (item.GetValue(treeListColXTableName).Equals(tableInfo.Name) &&
                    item.GetValue(treeListColXItemName).Equals(itemInfo.Name))
                    return;
            }
            
            
            e.Effect = DragDropEffects.Copy;
        }
        
        private void treeListXAxis_DragDrop(object sender, DragEventArgs e)
        {
            // Repeats the DragEnter checks because DragDrop gets its own event data.
            DevExpress.XtraTreeList.Nodes.TreeListNode disNode = e.Data.GetData(
                "DevExpress.XtraTreeList.Nodes.TreeListNode") as DevExpress.XtraTreeList.Nodes.TreeListNode;
            if (disNode == null || disNode.ParentNode == null) return;

            TreeNodeAxis itemInfo = disNode.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = disNode.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null) return;

            // Drop coordinates arrive in screen space and must be converted to the list's client
            // space to find the row under the cursor; below the last row this is null and the new
            // row goes last.
            Point pt = new Point(e.X, e.Y);
            pt = treeListXAxis.PointToClient(pt);
            DevExpress.XtraTreeList.Nodes.TreeListNode selNode = treeListXAxis.GetNodeAt(pt);

            SetNodeXAxis(itemInfo, tableInfo, selNode);
        }

        /// <summary>
        /// Drags that come from the catalog are left to DragDrop. A drag inside the list swaps the
        /// two rows instead of inserting, then cancels the default move: [a,b,c] with a dropped on
        /// c becomes [b,c,a] after the first SetNodeIndex and [c,b,a] after the second.
        /// </summary>
        private void treeListXAxis_BeforeDropNode(object sender, DevExpress.XtraTreeList.BeforeDropNodeEventArgs e)
        {
            //切换树目录时不需要重排序
            if (e.SourceNode.TreeList == treeAxisIndex) return;

            // Dropping below the rows moves the dragged row to the end.
            if (e.DestinationNode == null)
            {
                //可能有换行符，此时DstNode是null
                treeListXAxis.SetNodeIndex(e.SourceNode, treeListXAxis.Nodes.Count - 1);
                UpdateXAxisFromUI();
                e.Cancel = true;
            }
            else
            {                
                //交换数据位置
                int sourceIndex = treeListXAxis.GetNodeIndex(e.SourceNode);
                treeListXAxis.SetNodeIndex(e.SourceNode, treeListXAxis.GetNodeIndex(e.DestinationNode));
                treeListXAxis.SetNodeIndex(e.DestinationNode, sourceIndex);

                UpdateXAxisFromUI();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Delete is enabled only when the click lands on a row; the same menu item is shared with
        /// the Y list.
        /// </summary>
        private void treeListXAxis_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode selNode = treeListXAxis.GetNodeAt(e.Location);
            bool enableItems = true;
            if (selNode == null) enableItems = false;           
            treeListXAxis.SetFocusedNode(selNode);

            menuDelete.Enabled = enableItems;
        }

        /// <summary>
        /// TreeList的拖拽功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListYAxis_DragEnter(object sender, DragEventArgs e)
        {
            // Same acceptance rule as the X list: only catalog items not already on the Y list get
            // the Copy effect.
            DevExpress.XtraTreeList.Nodes.TreeListNode selNode = e.Data.GetData(
                "DevExpress.XtraTreeList.Nodes.TreeListNode") as DevExpress.XtraTreeList.Nodes.TreeListNode;
            if (selNode == null || selNode.ParentNode == null) return;

            TreeNodeAxis itemInfo = selNode.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = selNode.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null) return;

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in treeListYAxis.Nodes)
            {
                if (item.GetValue(treeListColYTableName).Equals(tableInfo.Name) &&
                    item.GetValue(treeListColYItemName).Equals(itemInfo.Name))
                    return;
            }


            e.Effect = DragDropEffects.Copy;
        }

        private void treeListYAxis_DragDrop(object sender, DragEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode disNode = e.Data.GetData(
                "DevExpress.XtraTreeList.Nodes.TreeListNode") as DevExpress.XtraTreeList.Nodes.TreeListNode;
            if (disNode == null || disNode.ParentNode == null) return;

            TreeNodeAxis itemInfo = disNode.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = disNode.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null) return;

            // Screen-to-client conversion finds the target row; null places the new row last.
            Point pt = new Point(e.X, e.Y);
            pt = treeListYAxis.PointToClient(pt);
            DevExpress.XtraTreeList.Nodes.TreeListNode selNode = treeListYAxis.GetNodeAt(pt);

            SetNodeYAxis(itemInfo, tableInfo, selNode);
        }

        /// <summary>
        /// Same swap-and-cancel reordering as the X list, applied to the Y rows and YAxisIndexList.
        /// </summary>
        private void treeListYAxis_BeforeDropNode(object sender, DevExpress.XtraTreeList.BeforeDropNodeEventArgs e)
        {
            //切换树目录时不需要重排序
            if (e.SourceNode.TreeList == treeAxisIndex) return;

            if (e.DestinationNode == null)
            {
                //可能有换行符，此时DstNode是null
                treeListYAxis.SetNodeIndex(e.SourceNode, treeListYAxis.Nodes.Count - 1);
                UpdateYAxisFromUI();
                e.Cancel = true;
            }
            else
            {
                //交换数据位置
                int sourceIndex = treeListYAxis.GetNodeIndex(e.SourceNode);
                treeListYAxis.SetNodeIndex(e.SourceNode, treeListYAxis.GetNodeIndex(e.DestinationNode));
                treeListYAxis.SetNodeIndex(e.DestinationNode, sourceIndex);

                UpdateYAxisFromUI();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Enables the shared Delete item only over a row, as the X list does.
        /// </summary>
        private void treeListYAxis_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode selNode = treeListYAxis.GetNodeAt(e.Location);
            bool enableItems = true;
            if (selNode == null) enableItems = false;
            treeListYAxis.SetFocusedNode(selNode);

            menuDelete.Enabled = enableItems;
        }


        /// <summary>
        /// The shared menu decides which list to act on from the selected tab, which is the tab
        /// whose list was just clicked.
        /// </summary>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            if (xtraTabAxis.SelectedTabPage == xtraTabPageX)
            {
                // Removes the selected rows and then rebuilds the unit's list so the deletion is
                // stored.
                treeListXAxis.DeleteSelectedNodes();
                UpdateXAxisFromUI();
            }
            else if(xtraTabAxis.SelectedTabPage == xtraTabPageY)
            {
                treeListYAxis.DeleteSelectedNodes();
                UpdateYAxisFromUI();
            }
        }

        /// <summary>
        /// 清空动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuClear_Click(object sender, EventArgs e)
        {
            // Empties only the list on the selected tab and stores the empty list in the unit.
            if (xtraTabAxis.SelectedTabPage == xtraTabPageX)
            {
                treeListXAxis.Nodes.Clear();
                UpdateXAxisFromUI();
            }
            else if (xtraTabAxis.SelectedTabPage == xtraTabPageY)
            {
                treeListYAxis.Nodes.Clear();
                UpdateYAxisFromUI();
            }
        }
        
        /// <summary>
        /// Acts on the catalog node focused by treeAxisIndex_MouseDown. Table nodes have no parent
        /// and are rejected, and the new row is always appended last.
        /// </summary>
        private void menuSetXAxis_Click(object sender, EventArgs e)
        {            
            //参数检验
            if (treeAxisIndex.FocusedNode == null) { return; }
            if (treeAxisIndex.FocusedNode == null || treeAxisIndex.FocusedNode.ParentNode == null) return;
            TreeNodeAxis itemInfo = treeAxisIndex.FocusedNode.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = treeAxisIndex.FocusedNode.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null) return;
            //更新数据并设置界面
            SetNodeXAxis(itemInfo, tableInfo, null);
            // Switches to the X tab so the result is visible, even when the item was a duplicate
            // and nothing was added.
            xtraTabAxis.SelectedTabPage = xtraTabPageX;
        }
        
        /// <summary>
        /// Mirrors menuSetXAxis_Click for the Y axis: items only, appended last, then the Y tab is
        /// shown.
        /// </summary>
        private void menuSetYAxis_Click(object sender, EventArgs e)
        {
            //参数检验
            if (treeAxisIndex.FocusedNode == null) { return; }
            if (treeAxisIndex.FocusedNode == null || treeAxisIndex.FocusedNode.ParentNode == null) return;
            TreeNodeAxis itemInfo = treeAxisIndex.FocusedNode.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = treeAxisIndex.FocusedNode.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null) return;
            //更新数据并设置界面
            SetNodeYAxis(itemInfo, tableInfo, null);
            xtraTabAxis.SelectedTabPage = xtraTabPageY;
        }
        
        #endregion
    }
}
