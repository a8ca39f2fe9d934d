/*
 * Lets the user build an ordered list of bound data columns for an XYUnit by dragging them from a
 * source tree. RefreshAxisIndexTree fills treeAxisIndex with tables from DataProxy and their value
 * columns as child nodes. RefreshUIByAttachUnit shows the unit's current list in
 * treeListAttachAxis. Each drop, reorder, delete or clear rebuilds that list through
 * UpdateAxisFromUI, which writes into the unit's X list when IsXMainAxis is true and into its Y
 * list otherwise. Set DataProxy before filling the tree, and set the unit before editing, or the
 * edits are refused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using BELNEZA.DataInterface.DataModel;
using TeldaRex.Proxy;
using TeldaRex.Unit.XYUnit;

namespace TeldaRex.Mod
{
    public partial class ModSelAxisValue : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 数据代理服务接口
        /// </summary>
        private IChartProxy m_dataProxy = null;
        /// <summary>
        /// Source of the table and column lists; RefreshAxisIndexTree calls it directly, so it must
        /// be set before that method runs.
        /// </summary>
        public IChartProxy DataProxy
        {
            get { return m_dataProxy; }
            set { m_dataProxy = value; }
        }
        private XYUnit m_attachUnit = null;
        /// <summary>
        /// Setting this only stores the unit; the bound list is rebuilt only by
        /// RefreshUIByAttachUnit.
        /// </summary>
        public XYUnit AttachUnit
        {
            get { return m_attachUnit; }
            set { m_attachUnit = value; }
        }

        public int AxisMaxCnt { get; set; }

        /// <summary>
        /// Leaves the proxy and unit null, so they must be assigned through the properties before
        /// use.
        /// </summary>
        public ModSelAxisValue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModSelAxisValue(IChartProxy IProxy, XYUnit attachUnit)
        {
            InitializeComponent();
            m_dataProxy = IProxy;
            m_attachUnit = attachUnit;
        }

        /// <summary>
        /// 刷新曲线集树
        /// </summary>
        /// <param name="selWellCodeList">选择区域下所有井的Code集合</param>
        /// <returns>是否成功</returns>
        public bool RefreshAxisIndexTree(List<string> selWellCodeList)
        {
            // EndUpdate sits in finally so the tree still repaints if a proxy call throws.
            treeAxisIndex.BeginUpdate();
            try
            {
            treeAxisIndex.ClearNodes();

            //曲线表别名、名称对应字典
            var curveTable = m_dataProxy.GetCurveTableAliasAndName(selWellCodeList.ToArray());
            //点集表别名、名称对应字典
            var pointTable = m_dataProxy.GetPointTableAliasAndName(selWellCodeList.ToArray());
            //把点集表别名、名称对应字典追加到曲线集里份表别名、名称对应字典中，形成综合表别名、名称对应字典
            foreach (var valPair in pointTable)
            {
                // When a point table shares an alias with a curve table, the curve table's name is
                // kept.
                if (curveTable.ContainsKey(valPair.Key))
                    continue;
                curveTable.Add(valPair.Key, valPair.Value);
            }

            foreach (var valPair in curveTable)
            {
                //直接查询列
                var dic = m_dataProxy.GetValColAliasAndName(valPair.Value, selWellCodeList.ToArray());
                // Tables without any value columns get no parent node at all.
                if (dic == null || dic.Count < 1)
                    continue;
                // The drag handlers read Name from these tags, the child's for the item and the
                // parent's for the table.
                var curveInfo = new TreeNodeAxis();
                curveInfo.Alias = valPair.Key;
                curveInfo.Name = valPair.Value;
                curveInfo.NodeType = TreeNodeType.Table;
                //增加一个曲线父节点
                var nodeCurve = treeAxisIndex.Nodes.Add(new object[] { valPair.Key, "" });
                nodeCurve.Tag = curveInfo;

                foreach (var item in dic)
                {
                    var subNode = nodeCurve.Nodes.Add(new object[] { item.Key, "" });
                    var curveChildInfo = new TreeNodeAxis();
                    curveChildInfo.Alias = item.Key;
                    curveChildInfo.Name = item.Value;
                    curveChildInfo.NodeType = TreeNodeType.Curve;
                    subNode.Tag = curveChildInfo;
                }
            }
            treeAxisIndex.ExpandAll();
            }
            finally
            {
                treeAxisIndex.EndUpdate();
            }
            // Always returns true; exceptions from the proxy propagate after EndUpdate has run.
            return true;
        }

        /// <summary>
        /// 利用曲线单元设置绑定信息
        /// </summary>
        /// <param name="attachUnit">曲线单元</param>
        public bool RefreshUIByAttachUnit(XYUnit attachUnit)
        {
            m_attachUnit = attachUnit;
            // The null unit is still stored, and the existing rows are left untouched.
            if (m_attachUnit == null)
                return false;
            treeListAttachAxis.Nodes.Clear();
            List<BELNEZACurveIndex> curvesInfoList = null;
            if (!m_attachUnit.IsXMainAxis)
                curvesInfoList = m_attachUnit.YAxisIndexList;
            else
                curvesInfoList = m_attachUnit.XAxisIndexList;

            // Row values follow the designer column order TableAlias, TableName, ItemNameAlias,
            // ItemName, which UpdateAxisFromUI reads back by column.
            foreach (var info in curvesInfoList)
                treeListAttachAxis.Nodes.Add(new object[] { info.TableAlias, info.TableName, info.NameAlias, info.Name });
            return true;
        }

        /// <summary>
        /// 根据界面变更，更新绑定单元中该方向的绑定数据集
        /// </summary>
        /// <returns>是否成功</returns>
        private bool UpdateAxisFromUI()
        {
            if (m_attachUnit == null)
                return false;
            List<BELNEZACurveIndex> axisIndex = null;
            if (!m_attachUnit.IsXMainAxis)
                axisIndex = m_attachUnit.YAxisIndexList;
            else
                axisIndex = m_attachUnit.XAxisIndexList;

            // Both lists are emptied; axisIndex refers to one of them and is refilled below, while
            // the other stays empty.
            m_attachUnit.XAxisIndexList.Clear();
            m_attachUnit.YAxisIndexList.Clear();
            // The list order follows the row order, so a reorder in the grid changes the order in
            // the unit.
            foreach (TreeListNode node in treeListAttachAxis.Nodes)
            {
                BELNEZACurveIndex newInfo = new BELNEZACurveIndex();
                newInfo.TableName = node.GetValue(treeListColTableName).ToString();
                newInfo.TableAlias = node.GetValue(treeListColTableAlias).ToString();
                newInfo.NameAlias = node.GetValue(treeListColItemAlias).ToString();
                newInfo.Name = node.GetValue(treeListColItemName).ToString();
                axisIndex.Add(newInfo);
            }
            return true;
        }

        /// <summary>
        /// 设置给定节点绑定信息，若给定插入位置，则插入到指定位置
        /// </summary>
        /// <param name="itemInfo">数据集属性信息</param>
        /// <param name="tableInfo">所属数据表属性信息</param>
        /// <param name="selNode">插入位置</param>
        /// <returns>是否成功</returns>
        private bool SetNodeAxis(TreeNodeAxis itemInfo, TreeNodeAxis tableInfo, TreeListNode selNode)
        {
            if (m_attachUnit == null)
                return false;
            //数据是否已经在列表中
            foreach (TreeListNode node in treeListAttachAxis.Nodes)
            {
                // A duplicate means the same table name and the same item name; aliases are
                // ignored, matching the check in DragEnter.
                if (node.GetValue(treeListColTableName).Equals(tableInfo.Name) &&
                    node.GetValue(treeListColItemName).Equals(itemInfo.Name))
                    return false;
            }
            object[] ListNodeInfo = { tableInfo.Alias, tableInfo.Name, itemInfo.Alias, itemInfo.Name };
            var node1 = treeListAttachAxis.Nodes.Add(ListNodeInfo);
            // The new row is added at the end and then moved to the target's index; for rows A, B,
            // C with a drop on B it goes to index 1, ahead of B. With no target it stays last.
            if (selNode != null)
                treeListAttachAxis.SetNodeIndex(node1, treeListAttachAxis.GetNodeIndex(selNode));
            UpdateAxisFromUI();
            return true;
        }

        void treeAxisIndex_BeforeDropNode(object sender, DevExpress.XtraTreeList.BeforeDropNodeEventArgs e)
        {
            // Cancelling every drop keeps the source tree from being rearranged.
            e.Cancel = true;
        }

        /// <summary>
        /// 节点拖拽前检查，不允许拖拽表节点至绑定列表
        /// </summary>
        void treeAxisIndex_BeforeDragNode(object sender, DevExpress.XtraTreeList.BeforeDragNodeEventArgs e)
        {
            if (e.Node == null)
                return;
            TreeNodeAxis nodeInfo = e.Node.Tag as TreeNodeAxis;
            if (nodeInfo == null)
                return;
            // Only column nodes can be dragged, so a table node never reaches the bound list.
            if (nodeInfo.NodeType == TreeNodeType.Table)
                e.CanDrag = false;
        }

        /// <summary>
        /// 左键点击曲线集树节点，让该节点被选中
        /// </summary>
        void treeAxisIndex_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button focuses the node under the cursor; clicking empty space changes
            // nothing.
            TreeListNode curNode = treeAxisIndex.GetNodeAt(e.Location);
            if (curNode == null)
                return;
            treeAxisIndex.SetFocusedNode(curNode);
        }

        /// <summary>
        /// 拖拽至绑定列表
        /// </summary>
        void treeListXAxis_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The node is read from the drag data by the tree list node type name; other data
            // gives null and the drop is refused.
            TreeListNode curNode = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (curNode == null || curNode.ParentNode == null)
                return;
            var curNodeInfo = curNode.Tag as TreeNodeAxis;
            var curParentNodeInfo = curNode.ParentNode.Tag as TreeNodeAxis;
            if (curNodeInfo == null || curParentNodeInfo == null)
                return;
            //数据是否已经在列表中
            foreach (TreeListNode node in treeListAttachAxis.Nodes)
            {
                if (node.GetValue(treeListColTableName).Equals(curParentNodeInfo.Name) &&
                    node.GetValue(treeListColItemName).Equals(curNodeInfo.Name))
                    return;
            }
            // The effect is set only for a new column node; otherwise it stays None, so the cursor
            // shows no-drop and the drop does not go through.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// 释放后为绑定属性
        /// </summary>
        void treeListXAxis_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            TreeListNode curNode = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            // Only nodes from the source tree are added here; rows moved within this list are
            // handled in BeforeDropNode.
            if (curNode == null || curNode.ParentNode == null || curNode.TreeList != treeAxisIndex)
                return;
            var curNodeInfo = curNode.Tag as TreeNodeAxis;
            var curParentNodeInfo = curNode.ParentNode.Tag as TreeNodeAxis;
            if (curNodeInfo == null || curParentNodeInfo == null)
                return;
            Point p1 = new Point(e.X, e.Y);
            // DragEventArgs carries screen coordinates, so they are converted before the hit test.
            p1 = treeListAttachAxis.PointToClient(p1);

            //设置绑定属性,确定插入位置
            TreeListNode dropTargetNode = treeListAttachAxis.GetNodeAt(p1);
            // A drop below the last row finds no node and appends the column.
            SetNodeAxis(curNodeInfo, curParentNodeInfo, dropTargetNode);
        }

        /// <summary>
        /// 拖拽节点之前检查
        /// </summary>
        void treeListXAxis_BeforeDropNode(object sender, DevExpress.XtraTreeList.BeforeDropNodeEventArgs e)
        {
            // Drops coming from the source tree are left to DragDrop.
            if (e.SourceNode.TreeList == treeAxisIndex)
                return;
            //界面中节点移动，自己处理顺序
            if (e.DestinationNode == null)
                return;
            // The dragged row takes the target's index and the target takes the dragged row's old
            // index; dropping row 0 onto row 2 puts the dragged row at 2 and the target at 0. The
            // drop is then cancelled so that only this manual reorder applies.
            int preIndex = treeListAttachAxis.GetNodeIndex(e.SourceNode);
            treeListAttachAxis.SetNodeIndex(e.SourceNode, treeListAttachAxis.GetNodeIndex(e.DestinationNode));
            treeListAttachAxis.SetNodeIndex(e.DestinationNode, preIndex);
            UpdateAxisFromUI();

            //由框架内部控制节点移动,因为外部改变顺序后节点指针发生变化,会有错误
            e.Cancel = true;
        }

        /// <summary>
        /// 释放节点后更新绑定
        /// </summary>
        void treeListAttachAxis_AfterDropNode(object sender, DevExpress.XtraTreeList.AfterDropNodeEventArgs e)
        {
            // Runs only for drops that were not cancelled, such as a row dropped where there is no
            // target node.
            UpdateAxisFromUI();

        }

        void treeListXAxis_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeListNode curNode = treeListAttachAxis.GetNodeAt(e.Location);
            bool valid = true;
            if (curNode == null)
                valid = false;
            // A null node leaves nothing focused, and Delete is disabled so the menu cannot act on
            // blank space.
            treeListAttachAxis.SetFocusedNode(curNode);
            menuDelete.Enabled = valid;
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            // The unit's list is rewritten from the rows that remain.
            treeListAttachAxis.DeleteSelectedNodes();
            UpdateAxisFromUI();
        }

        private void menuClear_Click(object sender, EventArgs e)
        {
            // Writes an empty list into the unit.
            treeListAttachAxis.Nodes.Clear();
            UpdateAxisFromUI();
        }
    }
}
