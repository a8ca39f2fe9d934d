/*
 * Lets the user choose which data columns feed the index axis and the value axis of an IdxValUnit.
 * RefreshAxisIndexTree fills the source tree from the chart proxy, with one table node per table
 * and one child node per column, each tagged with a TreeNodeAxis. Columns reach the two axis lists
 * by drag and drop or through the source tree's context menu. After every add, move, delete or
 * clear, the visible list is copied into the unit's XAxisIndexList or YAxisIndexList, while
 * RefreshUIByAttachUnit fills the lists from the unit. DataProxy must be set before the source
 * tree is refreshed, and AttachUnit must be set before edits reach the unit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;

namespace TeldaRex.Mod
{
    public partial class ModSelAxisIdxVal : XtraUserControl
    {
        #region 私有成员
        // 最大序号轴数量
        private int XAxisMaxCnt = 1;

        // 最大值轴数量
        private int YAxisMaxCnt = Int32.MaxValue;

        // 数据代理
        private Proxy.IChartProxy m_dataProxy = null;

        // 绑定图形单元
        private Unit.XYUnit.IdxValUnit m_attachUnit = null;
        #endregion

        #region 公有属性
        
        // 数据代理
        public Proxy.IChartProxy DataProxy { get { return m_dataProxy; } set { m_dataProxy = value; } }

        // 绑定图形单元
        public Unit.XYUnit.IdxValUnit AttachUnit { get { return m_attachUnit; } set { m_attachUnit = value; } }
        #endregion

        #region 构造函数
        /// <summary>
        /// With this constructor DataProxy and AttachUnit stay null until set through the
        /// properties, and RefreshAxisIndexTree dereferences the proxy directly.
        /// </summary>
        public ModSelAxisIdxVal()
        {
            InitializeComponent();
        }

        public ModSelAxisIdxVal(Proxy.IChartProxy IProxy, Unit.XYUnit.IdxValUnit attachUnit)
        {
            InitializeComponent();
            m_dataProxy = IProxy;
            m_attachUnit = attachUnit;
        }
        #endregion

        #region 界面初始化
        // 设置标签页头及数据树右键菜单
        public bool SetHearderVisible(bool visible)
        {
            // Hiding also detaches the source tree's context menu, so the set-axis commands are
            // then reachable only by dragging.
            if (visible)
            {
                this.treeAxisIndex.ContextMenuStrip = this.menuDataTree;
                this.xtraTabAxis.ShowTabHeader = DefaultBoolean.True;
            }
            else
            {
                this.treeAxisIndex.ContextMenuStrip = null;
                this.xtraTabAxis.ShowTabHeader = DefaultBoolean.False;
            }

            return true;
        }

        // 刷新索引树
        public bool RefreshAxisIndexTree(List<string> selWellCodeList)
        {
            // BeginUpdate suspends redraw while the tree is rebuilt, and the finally block
            // guarantees EndUpdate runs even if a proxy call throws.
            this.treeAxisIndex.BeginUpdate();
            try
            {
            this.treeAxisIndex.ClearNodes();

            Dictionary<string, string> aliasAndNameDict =
                this.m_dataProxy.GetCurveTableAliasAndName(selWellCodeList.ToArray());

            Dictionary<string, string> aliasAndNameDict_Point =
                this.m_dataProxy.GetPointTableAliasAndName(selWellCodeList.ToArray());

            // Point-table entries are merged into the curve-table dictionary, and on a duplicate
            // alias the curve entry wins; for example curve {A:a1} and point {A:a2, B:b1} give
            // {A:a1, B:b1}.
            foreach (KeyValuePair<string, string> pair in aliasAndNameDict_Point)
            {
                if (aliasAndNameDict.ContainsKey(pair.Key)) continue;
                else aliasAndNameDict.Add(pair.Key, pair.Value);
            }

            foreach (KeyValuePair<string, string> pair in aliasAndNameDict)
            {
                // The dictionary value, the table name and not its alias, is what identifies the
                // table to the proxy.
                Dictionary<string, string> valColAliasAndNameDict = this.m_dataProxy.GetValColAliasAndName(pair.Value, selWellCodeList.ToArray());

                // Tables without any value column get no node at all, even if they have other
                // columns.
                if (valColAliasAndNameDict == null || valColAliasAndNameDict.Count < 1) continue;

                Dictionary<string, string> unValColAliasAndNameDict = this.m_dataProxy.GetUnValColAliasAndNameEx(pair.Value, selWellCodeList.ToArray());

                // 合并列名
                if (valColAliasAndNameDict != null)
                {
                    // Non-value columns are appended to the value-column dictionary so both kinds
                    // appear as children under the same table node.
                    foreach (KeyValuePair<string, string> unValPair in unValColAliasAndNameDict)
                        valColAliasAndNameDict.Add(unValPair.Key, unValPair.Value);
                }

                TreeNodeAxis tableNodeInfo = new TreeNodeAxis();
                tableNodeInfo.Alias = pair.Key;
                tableNodeInfo.Name = pair.Value;
                tableNodeInfo.NodeType = TreeNodeType.Table;

                // Table nodes have no parent, and the drag and menu handlers rely on that to tell
                // them apart from column nodes.
                TreeListNode tableNode = this.treeAxisIndex.Nodes.Add(new object[] { pair.Key, "" });
                tableNode.Tag = tableNodeInfo;

                foreach (KeyValuePair<string, string> valPair in valColAliasAndNameDict)
                {
                    TreeListNode curveNode = tableNode.Nodes.Add(new object[] { valPair.Key, "" });

                    TreeNodeAxis curveNodeInfo = new TreeNodeAxis();
                    // A column found in the non-value dictionary is flagged, and the value-axis
                    // DragEnter then refuses it; other columns keep the TreeNodeAxis default.
                    if (unValColAliasAndNameDict.ContainsKey(valPair.Key)) curveNodeInfo.IsValCol = false;
                    curveNodeInfo.Alias = valPair.Key;
                    curveNodeInfo.Name = valPair.Value;
                    curveNodeInfo.NodeType = TreeNodeType.Curve;

                    curveNode.Tag = curveNodeInfo;
                }
            }

            this.treeAxisIndex.ExpandAll();
            }
            finally
            {
                this.treeAxisIndex.EndUpdate();
            }

            return true;
        }

        // 根据绑定图形单元刷新界面
        public bool RefreshUIByAttachUnit(Unit.XYUnit.IdxValUnit attachUnit)
        {
            // The unit is stored even when null, so later edits are not written anywhere; on null
            // both axis lists are left untouched.
            this.m_attachUnit = attachUnit;
            if (this.m_attachUnit == null) return false;

            this.treeListIdxAxis.Nodes.Clear();
            this.treeListValAxis.Nodes.Clear();

            // Values are passed in the same order as the list's columns: table alias, table name,
            // item alias, item name.
            foreach (BELNEZA.DataInterface.DataModel.BELNEZACurveIndex index in this.m_attachUnit.XAxisIndexList)
                this.treeListIdxAxis.Nodes.Add(new object[] {
                    index.TableAlias, index.TableName, index.NameAlias, index.Name });

            foreach (BELNEZA.DataInterface.DataModel.BELNEZACurveIndex index in this.m_attachUnit.YAxisIndexList)
                this.treeListValAxis.Nodes.Add(new object[] {
                    index.TableAlias, index.TableName, index.NameAlias, index.Name });

            return true;
        }

        // 更新图形单元X轴索引
        private bool UpdateXAxisFromUI()
        {
            if (this.m_attachUnit == null) return false;

            // The unit's list is rebuilt from scratch on every call, so its order always follows
            // the top-to-bottom order of rows in the index list.
            this.m_attachUnit.XAxisIndexList.Clear();

            foreach (TreeListNode node in this.treeListIdxAxis.Nodes)
            {
                BELNEZA.DataInterface.DataModel.BELNEZACurveIndex curveIndex =
                    new BELNEZA.DataInterface.DataModel.BELNEZACurveIndex();

                // Each cell is read by column object, so this mapping must stay in step with the
                // value order used when rows are added.
                curveIndex.TableName = node.GetValue(this.treeListColIdxTableName).ToString();
                curveIndex.TableAlias = node.GetValue(this.treeListColIdxTableAlias).ToString();
                curveIndex.NameAlias = node.GetValue(this.treeListColIdxItemAlias).ToString();
                curveIndex.Name = node.GetValue(this.treeListColIdxItemName).ToString();

                this.m_attachUnit.XAxisIndexList.Add(curveIndex);
            }

            return true;
        }

        // 更新图形单元Y轴索引
        private bool UpdateYAxisFromUI()
        {
            if (this.m_attachUnit == null) return false;

            // Same rebuild as for the index axis, applied to the value list and the unit's
            // YAxisIndexList.
            this.m_attachUnit.YAxisIndexList.Clear();

            foreach (TreeListNode node in this.treeListValAxis.Nodes)
            {
                BELNEZA.DataInterface.DataModel.BELNEZACurveIndex curveIndex =
                    new BELNEZA.DataInterface.DataModel.BELNEZACurveIndex();

                curveIndex.TableName = node.GetValue(this.treeListColValTableName).ToString();
                curveIndex.TableAlias = node.GetValue(this.treeListColValTableAlias).ToString();
                curveIndex.NameAlias = node.GetValue(this.treeListColValItemAlias).ToString();
                curveIndex.Name = node.GetValue(this.treeListColValItemName).ToString();

                this.m_attachUnit.YAxisIndexList.Add(curveIndex);
            }

            return true;
        }

        // 设置X轴节点
        private bool SetNodeXAxis(TreeNodeAxis itemInfo, TreeNodeAxis tableInfo, TreeListNode selNode)
        {
            // Duplicates are judged by table name plus item name, not by aliases; an existing pair
            // makes the call return false with nothing changed.
            foreach (TreeListNode node in this.treeListIdxAxis.Nodes)
            {
                if (node.GetValue(this.treeListColIdxTableName).Equals(tableInfo.Name) &&
                    node.GetValue(this.treeListColIdxItemName).Equals(itemInfo.Name)) return false;
            }

            // With XAxisMaxCnt at 1, an existing entry is removed here so the new column takes its
            // place.
            if (this.treeListIdxAxis.Nodes.Count >= this.XAxisMaxCnt)
                this.treeListIdxAxis.Nodes.Clear();

            TreeListNode addNode = this.treeListIdxAxis.Nodes.Add(new object[] {
                tableInfo.Alias, tableInfo.Name, itemInfo.Alias, itemInfo.Name });

            // When the drop landed on a row, the new row takes that row's position; otherwise it
            // stays appended at the end.
            if (selNode != null) this.treeListIdxAxis.SetNodeIndex(addNode, this.treeListIdxAxis.GetNodeIndex(selNode));

            // Writes the changed list back to the unit at once, so the unit never lags behind the
            // UI.
            UpdateXAxisFromUI();

            return true;
        }

        // 设置Y轴节点
        private bool SetNodeYAxis(TreeNodeAxis itemInfo, TreeNodeAxis tableInfo, TreeListNode selNode)
        {
            // Same duplicate test as the index axis, on the value list.
            foreach (TreeListNode node in this.treeListValAxis.Nodes)
            {
                if (node.GetValue(this.treeListColValTableName).Equals(tableInfo.Name) &&
                    node.GetValue(this.treeListColValItemName).Equals(itemInfo.Name)) return false;
            }

            // This branch is reached only if the list already holds YAxisMaxCnt entries.
            if (this.treeListValAxis.Nodes.Count >= this.YAxisMaxCnt)
                this.treeListValAxis.Nodes.Clear();

            TreeListNode addNode = this.treeListValAxis.Nodes.Add(new object[] {
                tableInfo.Alias, tableInfo.Name, itemInfo.Alias, itemInfo.Name });

            // Positions the new row at the drop target, as for the index axis.
            if (selNode != null) this.treeListValAxis.SetNodeIndex(addNode, this.treeListValAxis.GetNodeIndex(selNode));

            UpdateYAxisFromUI();

            return true;
        }
        #endregion

        #region GUI事件
        /// <summary>
        /// Cancelling every drop keeps the source tree fixed, so nodes can be dragged out of it but
        /// never rearranged inside it.
        /// </summary>
        private void treeAxisIndex_BeforeDropNode(object sender, BeforeDropNodeEventArgs e)
        {
            e.Cancel = true;
        }

        private void treeAxisIndex_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
        {
            if (e.Node == null) return;

            TreeNodeAxis nodeInfo = e.Node.Tag as TreeNodeAxis;
            if (nodeInfo == null) return;

            // Only column nodes may be dragged; whole tables are blocked, and nodes without a
            // TreeNodeAxis tag are not restricted here.
            if (nodeInfo.NodeType == TreeNodeType.Table) e.CanDrag = false;
        }

        private void treeAxisIndex_MouseDown(object sender, MouseEventArgs e)
        {
            // Focusing the clicked node lets the set-axis menu items act on it through
            // FocusedNode; a click on empty space disables both items.
            TreeListNode node = this.treeAxisIndex.GetNodeAt(e.Location);
            bool enableMenu = true;
            if (node == null) enableMenu = false;
            this.treeAxisIndex.SetFocusedNode(node);
            this.menuSetIdxAxis.Enabled = enableMenu;
            this.menuSetValAxis.Enabled = enableMenu;
        }

        private void treeListIdxAxis_DragEnter(object sender, DragEventArgs e)
        {
            // The dragged node is read from the data object under its TreeListNode type name, the
            // format the tree list uses when it starts a node drag.
            TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            // A node without a parent is a table node, which is not accepted.
            if (node == null || node.ParentNode == null) return;
            TreeNodeAxis itemInfo = node.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = node.ParentNode.Tag as TreeNodeAxis;

            if (itemInfo == null || tableInfo == null) return;

            // If the column is already on the index axis the effect is not set to Copy, so the
            // drop is refused.
            foreach (TreeListNode item in this.treeListIdxAxis.Nodes)
            {
                if (item.GetValue(this.treeListColIdxTableName).Equals(tableInfo.Name) &&
                    item.GetValue(this.treeListColIdxItemName).Equals(itemInfo.Name)) return;
            }

            e.Effect = DragDropEffects.Copy;
        }

        private void treeListIdxAxis_DragDrop(object sender, DragEventArgs e)
        {
            TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (node == null || node.ParentNode == null) return;
            TreeNodeAxis itemInfo = node.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = node.ParentNode.Tag as TreeNodeAxis;

            if (itemInfo == null || tableInfo == null) return;

            // Drop coordinates are in screen space and must be converted to client space before
            // hit-testing rows.
            Point pt = new Point(e.X, e.Y);
            pt = this.treeListIdxAxis.PointToClient(pt);
            // Null when dropped below the last row, in which case SetNodeXAxis appends the column.
            TreeListNode selNode = this.treeListIdxAxis.GetNodeAt(pt);

            SetNodeXAxis(itemInfo, tableInfo, selNode);
        }

        private void treeListIdxAxis_BeforeDropNode(object sender, BeforeDropNodeEventArgs e)
        {
            // Drops from the source tree are left to DragDrop; this handler only deals with
            // reordering rows within the index list.
            if (e.SourceNode.TreeList == this.treeAxisIndex) return;

            // 无目标节点,更新
            if (e.DestinationNode == null)
            {
                // Dropped on empty space: the dragged row moves to the last position.
                this.treeListIdxAxis.SetNodeIndex(e.SourceNode, this.treeListIdxAxis.Nodes.Count - 1);
                UpdateXAxisFromUI();
                e.Cancel = true;
            }
            // 若存在目标节点,则交换目标节点和源节点
            else
            {
                // Swaps two rows, for example dragging P onto R in [P, Q, R]: P moves to index 2
                // giving [Q, R, P], then R moves to P's old index 0 giving [R, Q, P].
                int srcNodeIdx = this.treeListIdxAxis.GetNodeIndex(e.SourceNode);
                this.treeListIdxAxis.SetNodeIndex(e.SourceNode, this.treeListIdxAxis.GetNodeIndex(e.DestinationNode));
                this.treeListIdxAxis.SetNodeIndex(e.DestinationNode, srcNodeIdx);

                UpdateXAxisFromUI();
                // Cancelling stops the tree list's own drop handling, so only the index changes
                // made above take effect and the list stays flat.
                e.Cancel = true;
            }
        }

        private void treeListIdxAxis_MouseDown(object sender, MouseEventArgs e)
        {
            // menuDelete is shared by both axis lists, so each list's MouseDown sets its enabled
            // state for the row under the cursor.
            TreeListNode node = this.treeListIdxAxis.GetNodeAt(e.Location);
            bool enableMenu = true;
            if (node == null) enableMenu = false;
            this.treeListIdxAxis.SetFocusedNode(node);
            this.menuDelete.Enabled = enableMenu;
        }

        private void treeListValAxis_DragEnter(object sender, DragEventArgs e)
        {
            // Starting from None means every early return below refuses the drop.
            e.Effect = DragDropEffects.None;
            TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (node == null || node.ParentNode == null) return;
            TreeNodeAxis itemInfo = node.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = node.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null) return;

            // Only value columns are allowed on the value axis; the index axis has no such check.
            if (!itemInfo.IsValCol) return;

            foreach (TreeListNode item in this.treeListValAxis.Nodes)
            {
                if (item.GetValue(this.treeListColValTableName).Equals(tableInfo.Name) &&
                    item.GetValue(this.treeListColValItemName).Equals(itemInfo.Name)) return;
            }
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Same flow as the index-axis drop, ending in SetNodeYAxis.
        /// </summary>
        private void treeListValAxis_DragDrop(object sender, DragEventArgs e)
        {
            TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (node == null || node.ParentNode == null) return;
            TreeNodeAxis itemInfo = node.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = node.ParentNode.Tag as TreeNodeAxis;

            if (itemInfo == null || tableInfo == null) return;

            Point pt = new Point(e.X, e.Y);
            pt = this.treeListValAxis.PointToClient(pt);
            TreeListNode selNode = this.treeListValAxis.GetNodeAt(pt);

            SetNodeYAxis(itemInfo, tableInfo, selNode);
        }

        /// <summary>
        /// Mirrors the index-axis reorder: append on empty space, otherwise swap source and
        /// destination, then sync the unit.
        /// </summary>
        private void treeListValAxis_BeforeDropNode(object sender, BeforeDropNodeEventArgs e)
        {
            if (e.SourceNode.TreeList == this.treeAxisIndex) return;

            // 无目标节点,更新
            if (e.DestinationNode == null)
            {
                this.treeListValAxis.SetNodeIndex(e.SourceNode, this.treeListValAxis.Nodes.Count - 1);
                UpdateYAxisFromUI();
                e.Cancel = true;
            }
            // 若存在目标节点,则交换目标节点和源节点
            else
            {
                int srcNodeIdx = this.treeListValAxis.GetNodeIndex(e.SourceNode);
                this.treeListValAxis.SetNodeIndex(e.SourceNode, this.treeListValAxis.GetNodeIndex(e.DestinationNode));
                this.treeListValAxis.SetNodeIndex(e.DestinationNode, srcNodeIdx);

                UpdateYAxisFromUI();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Focuses the clicked row so DeleteSelectedNodes acts on it, and disables delete when
        /// clicking empty space.
        /// </summary>
        private void treeListValAxis_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListNode node = this.treeListValAxis.GetNodeAt(e.Location);
            bool enableMenu = true;
            if (node == null) enableMenu = false;
            this.treeListValAxis.SetFocusedNode(node);
            this.menuDelete.Enabled = enableMenu;
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            // Both lists share this menu, so the selected tab decides which list and which unit
            // list are changed.
            if (this.xtraTabAxis.SelectedTabPage == this.xtraTabPageIndex)
            {
                this.treeListIdxAxis.DeleteSelectedNodes();
                UpdateXAxisFromUI();
            }
            else if (this.xtraTabAxis.SelectedTabPage == this.xtraTabPageValue)
            {
                this.treeListValAxis.DeleteSelectedNodes();
                UpdateYAxisFromUI();
            }
        }

        private void menuClear_Click(object sender, EventArgs e)
        {
            // Empties the list on the visible tab, and the sync then clears the matching unit
            // list.
            if (this.xtraTabAxis.SelectedTabPage == this.xtraTabPageIndex)
            {
                this.treeListIdxAxis.Nodes.Clear();
                UpdateXAxisFromUI();
            }
            else if (this.xtraTabAxis.SelectedTabPage == this.xtraTabPageValue)
            {
                this.treeListValAxis.Nodes.Clear();
                UpdateYAxisFromUI();
            }
        }

        private void menuSetXAxis_Click(object sender, EventArgs e)
        {
            // The focused node was set by treeAxisIndex_MouseDown, and a missing parent means a
            // table node, which is ignored.
            if (this.treeAxisIndex.FocusedNode == null) return;
            if (this.treeAxisIndex.FocusedNode == null || this.treeAxisIndex.FocusedNode.ParentNode == null) return;
            TreeNodeAxis itemInfo = this.treeAxisIndex.FocusedNode.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = this.treeAxisIndex.FocusedNode.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null) return;

            // A null target appends the column; the tab switches to the index page even when the
            // column was a duplicate and not added.
            SetNodeXAxis(itemInfo, tableInfo, null);
            this.xtraTabAxis.SelectedTabPage = this.xtraTabPageIndex;
        }

        /// <summary>
        /// Same as the index-axis command but targets the value list, without the value-column
        /// check that the value-axis DragEnter applies.
        /// </summary>
        private void menuSetYAxis_Click(object sender, EventArgs e)
        {
            if (this.treeAxisIndex.FocusedNode == null) return;
            if (this.treeAxisIndex.FocusedNode == null || this.treeAxisIndex.FocusedNode.ParentNode == null) return;
            TreeNodeAxis itemInfo = this.treeAxisIndex.FocusedNode.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = this.treeAxisIndex.FocusedNode.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null) return;

            SetNodeYAxis(itemInfo, tableInfo, null);
            this.xtraTabAxis.SelectedTabPage = this.xtraTabPageValue;
        }
        #endregion
    }
}
