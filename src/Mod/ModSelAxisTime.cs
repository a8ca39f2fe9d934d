/*
 * Lets the user build the ordered list of curve indexes bound to the main axis of an XY unit.
 * treeAxisIndex is filled through the chart proxy with tables as parent nodes and their columns as
 * children. treeListAttachAxis shows the bound entries as flat rows of table alias, table name,
 * item alias and item name. Columns are dragged from the source tree into the target, where
 * duplicates are refused; target rows can be swapped by dragging or removed from the context menu.
 * After each edit the rows are written back into the unit's X or Y index list, chosen by
 * IsXMainAxis, so the proxy and unit must be set before the trees are filled or edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

using BELNEZA.DataInterface.DataModel;

namespace TeldaRex.Mod
{
    public partial class ModSelAxisTime : DevExpress.XtraEditors.XtraUserControl
    {
        //代理
        private TeldaRex.Proxy.IChartProxy m_dataProxy = null;
        /// <summary>
        /// 代理
        /// </summary>
        public TeldaRex.Proxy.IChartProxy DataProxy
        {
            get { return m_dataProxy; }
            set { m_dataProxy = value; }
        }

        /// <summary>
        /// Unit whose main-axis index list the target tree mirrors; while it is null, SetNodeAxis
        /// and UpdateAxisFromUI return false and change nothing.
        /// </summary>
        private TeldaRex.Unit.XYUnit.XYUnit m_attachUnit = null;
        /// <summary>
        /// 当前绑定的单元
        /// </summary>
        public TeldaRex.Unit.XYUnit.XYUnit AttachUnit
        {
            get { return m_attachUnit; }
            set { m_attachUnit = value; }
        }

        /// <summary>
        /// 坐标数
        /// </summary>
        public int AxisMaxCnt { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModSelAxisTime()
        {
            // Proxy and unit stay null here, so DataProxy must be assigned before either refresh
            // of the source tree, which use m_dataProxy without a null check.
            InitializeComponent();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="IProxy"></param>
        /// <param name="attachUnit"></param>
        public ModSelAxisTime(TeldaRex.Proxy.IChartProxy IProxy, TeldaRex.Unit.XYUnit.XYUnit attachUnit)
        {
            InitializeComponent();
            m_dataProxy = IProxy;
            m_attachUnit = attachUnit;
        }

        /// <summary>
        /// 参考坐标
        /// </summary>
        /// <returns></returns>
        public bool RefreshAxisIndexTree()
        {
            // Updates are batched, and EndUpdate sits in finally so the tree is unlocked and
            // repainted once even if a proxy call throws.
            treeAxisIndex.BeginUpdate();
            try
            {
            treeAxisIndex.ClearNodes();

            // Each entry maps a table key to its display text: the key becomes TreeNodeAxis.Name
            // and the text becomes both the node caption and Alias.
            Dictionary<string, string> wellRepo = m_dataProxy.GetRealTimeTableInfo();
            foreach (KeyValuePair<string, string> item in wellRepo)
            {
                Dictionary<string, string> tableRepo = m_dataProxy.GetRealTimeColumnInfo(item.Key);
                // Tables with no columns (null or empty) are skipped, so every table node shown
                // has at least one draggable child.
                if (tableRepo == null || tableRepo.Count < 1)
                {
                    continue;
                }

                TreeNodeAxis tableInfo  = new TreeNodeAxis();
                tableInfo.Name = item.Key;
                tableInfo.Alias = item.Value;
                tableInfo.NodeType = TreeNodeType.Table;

                // The Tag set below carries the keys that the drag handlers read; the caption
                // alone is only for display.
                TreeListNode tableNode = treeAxisIndex.Nodes.Add(new object[] { item.Value, "" });
                tableNode.Tag = tableInfo;
                foreach (KeyValuePair<string, string> column in tableRepo)
                {
                    TreeListNode columnNode = tableNode.Nodes.Add(new object[] { column.Value, "" });
                    TreeNodeAxis tableColumn = new TreeNodeAxis();
                    tableColumn.Alias = column.Value;
                    tableColumn.Name = column.Key;
                    // Curve marks leaf nodes; BeforeDragNode blocks only Table nodes, so only
                    // these can be dragged.
                    tableColumn.NodeType = TreeNodeType.Curve;

                    columnNode.Tag = tableColumn;
                }
            }

            // Expanded so every column node is visible and can be dragged without opening its
            // table first.
            treeAxisIndex.ExpandAll();
            }
            finally
            {
                treeAxisIndex.EndUpdate();
            }

            return true;
        }

        /// <summary>
        /// 根据所选中的井进行重新查找
        /// </summary>
        /// <param name="wellCode"></param>
        /// <returns></returns>
        public bool RefreshAxisIndexTreeByWell(string wellCode)
        {
            // Same build as RefreshAxisIndexTree, but both proxy calls are scoped to wellCode.
            treeAxisIndex.BeginUpdate();
            try
            {
            treeAxisIndex.ClearNodes();

            Dictionary<string, string> wellRepo = m_dataProxy.GetRealTimeTableInfo(wellCode);
            foreach (KeyValuePair<string, string> item in wellRepo)
            {
                Dictionary<string, string> tableRepo = m_dataProxy.GetRealTimeColumnInfo(wellCode, item.Key);
                if (tableRepo == null || tableRepo.Count < 1)
                {
                    continue;
                }

                TreeNodeAxis tableInfo = new TreeNodeAxis();
                tableInfo.Name = item.Key;
                tableInfo.Alias = item.Value;
                tableInfo.NodeType = TreeNodeType.Table;

                TreeListNode tableNode = treeAxisIndex.Nodes.Add(new object[] { item.Value, "" });
                tableNode.Tag = tableInfo;
                foreach (KeyValuePair<string, string> column in tableRepo)
                {
                    TreeListNode columnNode = tableNode.Nodes.Add(new object[] { column.Value, "" });
                    TreeNodeAxis tableColumn = new TreeNodeAxis();
                    tableColumn.Alias = column.Value;
                    tableColumn.Name = column.Key;
                    tableColumn.NodeType = TreeNodeType.Curve;

                    columnNode.Tag = tableColumn;
                }
            }

            treeAxisIndex.ExpandAll();
            }
            finally
            {
                treeAxisIndex.EndUpdate();
            }

            return true;
        }

        /// <summary>
        /// 根据绑定的单元刷新坐标数据
        /// </summary>
        public bool RefreshUIByAttachUnit(TeldaRex.Unit.XYUnit.XYUnit attachUnit)
        {
            // The unit is stored before the null check, so a null argument detaches the control,
            // yet the target rows of the previous unit stay on screen.
            m_attachUnit = attachUnit;
            if(m_attachUnit == null)
                return false;

            //刷新主坐标
            treeListAttachAxis.Nodes.Clear();

            List<BELNEZACurveIndex> axisIndex = null;
            // When IsXMainAxis is true the X list is shown, otherwise the Y list; UpdateAxisFromUI
            // makes the same choice when writing back.
            if (m_attachUnit.IsXMainAxis == false)
                axisIndex = m_attachUnit.YAxisIndexList;
            else
                axisIndex = m_attachUnit.XAxisIndexList;

            foreach (BELNEZACurveIndex item in axisIndex)
            {
                // The cell order matches the column order of treeListAttachAxis, which
                // UpdateAxisFromUI reads back by column.
                treeListAttachAxis.Nodes.Add(new object[] { item.TableAlias, item.TableName,
                   item.NameAlias, item.Name});
            }
           
            return true;
        }

        /// <summary>
        /// 根据UI中的数据更新当前绑定的单元中的数据
        /// </summary>
        /// <returns></returns>
        private bool UpdateAxisFromUI()
        {
            if (m_attachUnit == null)
                return false;

            // Holds a reference to the main-axis list, so the Clear calls below also empty this
            // list before it is refilled.
            List<BELNEZACurveIndex> axisIdx = null;
            if (m_attachUnit.IsXMainAxis == false)
                axisIdx = m_attachUnit.YAxisIndexList;
            else
                axisIdx = m_attachUnit.XAxisIndexList;

            // Both lists are cleared, so after any edit the non-main list is left empty and only
            // the main list holds the rows.
            m_attachUnit.XAxisIndexList.Clear();
            m_attachUnit.YAxisIndexList.Clear();
            foreach (TreeListNode itemNode in treeListAttachAxis.Nodes)
            {
                BELNEZACurveIndex curveInfo = new BELNEZACurveIndex();
                curveInfo.TableName = itemNode.GetValue(treeListColTableName).ToString();
                curveInfo.TableAlias = itemNode.GetValue(treeListColTableAlias).ToString();
                curveInfo.NameAlias = itemNode.GetValue(treeListColItemAlias).ToString();
                curveInfo.Name = itemNode.GetValue(treeListColItemName).ToString();

                // Rows are appended in display order, so reordering rows in the target tree
                // reorders the unit's axis indexes.
                axisIdx.Add(curveInfo);
            }

            return true;
        }

        /// <summary>
        /// 设置指定节点的绑定坐标
        /// </summary>
        /// <param name="selNode"></param>
        /// <returns></returns>
        private bool SetNodeAxis(TreeNodeAxis itemInfo, TreeNodeAxis tableInfo, TreeListNode selNode)
        {
            if (m_attachUnit == null)
                return false;

            //判断是否已经添加过了
            foreach (TreeListNode itemNode in treeListAttachAxis.Nodes)
            {
                // Duplicates are detected by table key plus column key, not by alias, so the same
                // column name under two tables is allowed.
                if (itemNode.GetValue(treeListColTableName).Equals(tableInfo.Name)
                    && itemNode.GetValue(treeListColItemName).Equals(itemInfo.Name))
                    return false;
            }

            //添加新的数据
            TreeListNode curNode = treeListAttachAxis.Nodes.Add(new object[] { tableInfo.Alias, tableInfo.Name
                ,itemInfo.Alias, itemInfo.Name });
            // Dropping on an existing row moves the new row to that row's index; with rows A, B, C
            // and a drop on B (index 1) the result is A, new, B, C. Without a row under the cursor
            // the new row stays at the end.
            if (selNode != null)
                treeListAttachAxis.SetNodeIndex(curNode, treeListAttachAxis.GetNodeIndex(selNode));

            //将UI上的数据刷新到绑定的unit中
            UpdateAxisFromUI();

            return true;
        }

        /// <summary>
        /// 拖拽到目标前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeAxisIndex_BeforeDropNode(object sender, DevExpress.XtraTreeList.BeforeDropNodeEventArgs e)
        {
            // Cancels every drop onto the source tree, so its table and column structure cannot be
            // rearranged.
            e.Cancel = true;
        }

        /// <summary>
        /// 拖拽前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeAxisIndex_BeforeDragNode(object sender, DevExpress.XtraTreeList.BeforeDragNodeEventArgs e)
        {
            if (e.Node == null)
                return;

            TreeNodeAxis tag = e.Node.Tag as TreeNodeAxis;
            if (tag == null)
                return;

            // Whole tables cannot be dragged; a column node is also required by DragEnter and
            // DragDrop, which look up its parent table.
            if (tag.NodeType == TreeNodeType.Table)
                e.CanDrag = false;
        }

        /// <summary>
        /// 鼠标按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeAxisIndex_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeListNode item = treeAxisIndex.GetNodeAt(e.Location);
            if (item == null)
                return;

            // Focuses the pressed node so a drag starts from the node under the mouse.
            treeAxisIndex.SetFocusedNode(item);
        }

        /// <summary>
        /// 拖入目标前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListXAxis_DragEnter(object sender, DragEventArgs e)
        {
            TreeListNode info = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            // Top-level nodes have no parent and are tables, or rows already in the target, so
            // they never get the Copy effect here.
            if (info == null || info.ParentNode == null)
                return;

            TreeNodeAxis objInfo = info.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = info.ParentNode.Tag as TreeNodeAxis;
            if (objInfo == null || tableInfo == null)
                return;

            // A column that is already bound leaves Effect unset, so the cursor shows that the
            // drop is not accepted.
            foreach (TreeListNode itemNode in treeListAttachAxis.Nodes)
            {
                if (itemNode.GetValue(treeListColTableName).Equals(tableInfo.Name)
                    && itemNode.GetValue(treeListColItemName).Equals(objInfo.Name))
                    return;
            }
              
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// 拖入目标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListXAxis_DragDrop(object sender, DragEventArgs e)
        {
            TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (node == null || node.ParentNode == null)
                return;
            // Only nodes from the source tree are added; drags inside the target are handled by
            // treeListXAxis_BeforeDropNode.
            if (node.TreeList != this.treeAxisIndex)
                return;

            //节点类型
            TreeNodeAxis objInfo = node.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = node.ParentNode.Tag as TreeNodeAxis;
            if (objInfo == null || tableInfo == null)
                return;

            // e.X and e.Y are screen coordinates and must be converted before hit-testing; a drop
            // below the last row gives a null node and the entry is appended.
            Point hitPoint = new Point(e.X, e.Y);
            hitPoint = this.treeListAttachAxis.PointToClient(hitPoint);
            TreeListNode dragToNode = this.treeListAttachAxis.GetNodeAt(hitPoint);

            // SetNodeAxis checks for duplicates again, since the DragEnter check runs only when
            // the drag enters the control.
            SetNodeAxis(objInfo, tableInfo, dragToNode);
        }

        /// <summary>
        /// 拖拽到目标前发生时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListXAxis_BeforeDropNode(object sender, DevExpress.XtraTreeList.BeforeDropNodeEventArgs e)
        {
            //只有不是从参考树上拖拽下来的节点，才允许修改顺序
            if (e.SourceNode.TreeList == treeAxisIndex)
                return;

            // With no destination row this handler does nothing and the tree list's own drop goes
            // ahead, after which AfterDropNode writes the rows back.
            if (e.DestinationNode == null)
                return;

            // The two nodes are swapped rather than inserted: with A, B, C and A dropped on C,
            // srcIndex is 0, A moves to 2 giving B, C, A, then C moves to 0 giving C, B, A.
            int srcIndex = treeListAttachAxis.GetNodeIndex(e.SourceNode);
            treeListAttachAxis.SetNodeIndex(e.SourceNode, treeListAttachAxis.GetNodeIndex(e.DestinationNode));
            treeListAttachAxis.SetNodeIndex(e.DestinationNode, srcIndex);
            UpdateAxisFromUI();

            // Cancelled so the tree list does not also apply its own drop, for example nesting the
            // source under the destination.
            e.Cancel = true;
        }

        /// <summary>
        /// 拖拽到目标后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListAttachAxis_AfterDropNode(object sender, DevExpress.XtraTreeList.AfterDropNodeEventArgs e)
        {
            //将UI上的数据刷新到绑定的unit中
            UpdateAxisFromUI();
        }

        /// <summary>
        /// 鼠标按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListXAxis_MouseDown(object sender, MouseEventArgs e)
        {
            //是否有该节点
            TreeListNode item = treeListAttachAxis.GetNodeAt(e.Location);
            bool bHasItem = true;
            if (item == null)
                bHasItem = false;
            // Clicking empty space clears the focus, and Delete is enabled only when a row is
            // under the mouse.
            treeListAttachAxis.SetFocusedNode(item);

            menuDelete.Enabled = bHasItem;
        }

        /// <summary>
        /// 删除指定坐标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            // Removes the selected rows; the write-back that follows rebuilds the unit's main list
            // from the remaining rows.
            treeListAttachAxis.DeleteSelectedNodes();

            //将UI上的数据刷新到绑定的unit中
            UpdateAxisFromUI();
        }

        /// <summary>
        /// 清空指定坐标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuClear_Click(object sender, EventArgs e)
        {
            // After this, the write-back leaves both X and Y lists of the unit empty.
            treeListAttachAxis.Nodes.Clear();

            //将UI上的数据刷新到绑定的unit中
            UpdateAxisFromUI();
        }
    }
}
