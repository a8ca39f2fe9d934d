/*
 * Lets the user pick which table columns a radar unit plots as axes and set each axis's value
 * range. The lower tree lists tables and their value columns from the data proxy. Dragging a
 * column node onto the upper list adds it as an axis. The upper list is the editable source of
 * truth: after adds, reorders, deletes or clears, UpdateAxisFromUI rebuilds the unit's whole item
 * list from its rows in display order. DataProxy must be set before RefreshAxisIndexTree, and
 * AttachUnit before any edit has an effect.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using System.Collections;
using System.Collections.Generic;
using TeldaRex.Unit.RadarUnit;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using DevExpress.Utils;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace TeldaRex.Mod
{
    /// <summary>
    /// 雷达控件属性
    /// </summary>
    public partial class ModSelAxisRadar : XtraUserControl
    {
        /// <summary>
        /// 获取设置数据模块接口切口
        /// </summary>
        public TeldaRex.Proxy.IChartProxy DataProxy
        {
            get
            {
                return m_dataProxy;
            }
            set
            {
                m_dataProxy = value;
            }
        }

        /// <summary>
        /// 绑定雷达控件
        /// </summary>
        public RadarUnit AttachUnit
        {
            get
            {
                return m_attachUnit;
            }
            set
            { 
                m_attachUnit = value;
            }
        }

        private TeldaRex.Proxy.IChartProxy m_dataProxy = null;
        private RadarUnit m_attachUnit = null;
        /// <summary>
        /// 雷达控件最大维度
        /// </summary>
        public int AxisMaxCnt { get; set; }
        /// <summary>
        /// 雷达控件横，纵数据源选择控件属性构造
        /// </summary>
        public ModSelAxisRadar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 雷达控件横，纵数据源选择控件属性构造
        /// </summary>
        public ModSelAxisRadar(TeldaRex.Proxy.IChartProxy IProxy, RadarUnit attachUnit)
        {
            // Same as the default constructor, but also stores the proxy and the unit, so the
            // index tree can be loaded straight away.
            InitializeComponent();
            this.m_dataProxy = IProxy;
            this.m_attachUnit = attachUnit;
        }

        /// <summary>
        /// 更新当前数据索引树控件
        /// </summary>
        public bool RefreshAxisIndexTree(List<string> selWellCodeList)
        {
            // BeginUpdate is paired with EndUpdate in finally, so the tree repaints once and is
            // unlocked again even if a proxy call throws.
            treeAxisIndex.BeginUpdate();
            try
            {
            treeAxisIndex.ClearNodes();

            Dictionary<string, string> tbLst1 = this.m_dataProxy.GetCurveTableAliasAndName(selWellCodeList.ToArray());
            Dictionary<string, string> tbLst2 = this.m_dataProxy.GetPointTableAliasAndName(selWellCodeList.ToArray());
            // Merges point tables into the curve tables by alias; on a shared alias the curve
            // entry wins. Example: curve {A:t1} plus point {A:t2, B:t3} gives {A:t1, B:t3}.
            foreach (var kvp in tbLst2)
            {
                if (tbLst1.ContainsKey(kvp.Key))
                    continue;
                else
                    tbLst1.Add(kvp.Key, kvp.Value);
            }
            foreach (var kvp in tbLst1)
            {
                TreeNodeAxis tableItem = new TreeNodeAxis();
                tableItem.Alias = kvp.Key;
                tableItem.Name = kvp.Value;
                tableItem.NodeType = TreeNodeType.Table;
                // The Tag carries a TreeNodeAxis with NodeType Table; the drag handlers use it to
                // tell table nodes from column nodes.
                TreeListNode tableNode = treeAxisIndex.Nodes.Add(new object[] { kvp.Key, "" });
                tableNode.Tag = tableItem;

                #region 获取表下所有维度
                // Columns are looked up by the table's Name, not its alias. A null or empty result
                // leaves the table node with no children.
                Dictionary<string, string> aliasCols = this.m_dataProxy.GetValColAliasAndName(tableItem.Name, selWellCodeList.ToArray());
                if (aliasCols != null && aliasCols.Count >= 1)
                {
                    foreach (var kvp2 in aliasCols)
                    {
                        TreeListNode colNode = tableNode.Nodes.Add(new object[] { kvp2.Key, "" });
                        TreeNodeAxis itemInfo = new TreeNodeAxis();
                        itemInfo.Alias = kvp2.Key;
                        itemInfo.Name = kvp2.Value;
                        itemInfo.NodeType = TreeNodeType.Curve;
                        colNode.Tag = itemInfo;
                    }
                }
                #endregion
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
        /// 更新属性页控件显示
        /// </summary>
        public bool RefreshUIByAttachUnit(RadarUnit attachUnit)
        {
            // The unit is stored even when null; in that case the method returns false and leaves
            // the existing rows as they were.
            this.m_attachUnit = attachUnit;
            if (this.m_attachUnit == null)
                return false;

            treeListAttachAxis.Nodes.Clear();
            foreach (RadarAxisInfo item in this.m_attachUnit.AxisList)
            {
                // The six values follow the column order TableAlias, TableName, NameAlias, Name,
                // MinValue, MaxValue. The validator reads positions 4 and 5 of this order. The Tag
                // lets CellValueChanged write min/max straight back to the item.
                TreeListNode node = treeListAttachAxis.Nodes.Add(new object[] {item.TableAlias,item.TableName, item.NameAlias,item.Name, item.MinValue, item.MaxValue });
                node.Tag = item;
            }
            return true;
        }

        /// <summary>
        /// Clears the unit and re-adds one item per row in current row order, so row order becomes
        /// axis order. Names come from the hidden name columns. A min or max that fails to parse
        /// becomes 0, because TryParse writes 0 on failure. Each row's Tag is replaced with the
        /// value AddDataItem returns.
        /// </summary>
        private bool UpdateAxisFromUI()
        {
            if (this.m_attachUnit == null)
                return false;

            double tmpVal1 = 0;
            double tmpVal2 = 0;
            this.m_attachUnit.ClearDataItem();
            foreach (TreeListNode nodeItem in treeListAttachAxis.Nodes)
            {
                BELNEZA.DataInterface.DataModel.BELNEZACurveIndex itemInfo = new BELNEZA.DataInterface.DataModel.BELNEZACurveIndex();
                itemInfo.TableName = (nodeItem.GetValue(this.treeListColTableName)).ToString();
                itemInfo.TableAlias = (nodeItem.GetValue(this.treeListColTableAlias)).ToString();
                itemInfo.NameAlias = (nodeItem.GetValue(this.treeListColItemAlias)).ToString();
                itemInfo.Name = (nodeItem.GetValue(this.treeListColItemName)).ToString();
                double.TryParse((nodeItem.GetValue(this.treeListColMin)).ToString(), out tmpVal1);
                double.TryParse((nodeItem.GetValue(this.treeListColMax)).ToString(), out tmpVal2);
                nodeItem.Tag = this.m_attachUnit.AddDataItem(itemInfo, tmpVal1, tmpVal2);
            }
            return true;
        }

        private bool SetNodeAxis(TreeNodeAxis itemInfo, TreeNodeAxis tableInfo, TreeListNode selNode)
        {
            if (this.m_attachUnit == null)
                return false;

            // A column already listed under the same table name and item name is rejected, so each
            // column appears at most once.
            foreach (TreeListNode nodeItem in treeListAttachAxis.Nodes)
            {
                if ((nodeItem.GetValue(this.treeListColTableName)).Equals(tableInfo.Name)
                    && (nodeItem.GetValue(this.treeListColItemName)).Equals(itemInfo.Name)
                    )
                    return false;
            }

            // New axes start with the range 0 to 100.
            TreeListNode node = treeListAttachAxis.Nodes.Add(new object[] { tableInfo.Alias, tableInfo.Name, itemInfo.Alias, itemInfo.Name, 0d, 100d });

            // When dropped onto an existing row, the new row takes that row's index and pushes it
            // down. With no row under the drop point it stays at the end.
            if(selNode != null)
                treeListAttachAxis.SetNodeIndex(node, treeListAttachAxis.GetNodeIndex(selNode));
            UpdateAxisFromUI();

            this.m_attachUnit.AttachChart.RefreshChartData();

            return true;
        }

        private void treeAxisIndex_BeforeDropNode(object sender, BeforeDropNodeEventArgs e)
        {
            // Cancels every drop inside the index tree, so its table/column hierarchy cannot be
            // rearranged.
            e.Cancel = true;
        }

        private void treeAxisIndex_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
        {
            if (e.Node == null)
                return;
            TreeNodeAxis itemInfo = e.Node.Tag as TreeNodeAxis;
            if (itemInfo == null)
                return;

            // Only column nodes may be dragged; table nodes are refused. Nodes without a
            // TreeNodeAxis tag keep the control's default.
            if (itemInfo.NodeType == TreeNodeType.Table)
                e.CanDrag = false;
        }

        private void treeAxisIndex_MouseDown(object sender, MouseEventArgs e)
        {
            // Focuses the node under the pointer on press; presses on empty space leave focus
            // unchanged.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeAxisIndex.GetNodeAt(e.Location);
            if(node == null)
                return;
            treeAxisIndex.SetFocusedNode(node);
        }

        private void treeListXAxis_DragEnter(object sender, DragEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode")
               as DevExpress.XtraTreeList.Nodes.TreeListNode;
            // Only a node with a parent (a column node) carrying TreeNodeAxis tags on itself and
            // its parent can qualify.
            if (node == null || node.ParentNode == null)
                return;
            TreeNodeAxis itemInfo = node.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = node.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null)
                return;

            foreach (TreeListNode nodeItem in treeListAttachAxis.Nodes)
            {
                if ((nodeItem.GetValue(this.treeListColTableName)).Equals(tableInfo.Name)
                    && (nodeItem.GetValue(this.treeListColItemName)).Equals(itemInfo.Name)
                    )
                    return;
            }
            // Copy is offered only when the column is not already listed; otherwise Effect is not
            // set here.
            e.Effect = DragDropEffects.Copy;
        }

        private void treeListXAxis_DragDrop(object sender, DragEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode")
               as DevExpress.XtraTreeList.Nodes.TreeListNode;
            // Unlike DragEnter, this also requires the node to come from the index tree, so rows
            // dragged within the axis list never reach SetNodeAxis.
            if (node == null || node.ParentNode == null || node.TreeList != treeAxisIndex)
                return;
            TreeNodeAxis itemInfo = node.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = node.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null)
                return;

            // DragEventArgs gives screen coordinates; they are converted to client coordinates to
            // find the row under the drop point, which is null below the last row.
            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
            point = this.treeListAttachAxis.PointToClient(point);
            TreeListNode destNode = treeListAttachAxis.GetNodeAt(point);

            SetNodeAxis(itemInfo, tableInfo, destNode);
        }

        private void treeListXAxis_BeforeDropNode(object sender, BeforeDropNodeEventArgs e)
        {
             // Drops coming from the index tree return here without cancelling; DragDrop handles
             // adding them.
             if (e.SourceNode.TreeList == treeAxisIndex)
                return;

            if (e.DestinationNode == null) return;
            // Swaps source and destination rather than inserting. Example: rows [A,B,C], A dropped
            // on C: A moves to index 2 giving [B,C,A], then C moves to A's old index 0 giving
            // [C,B,A].
            int index = treeListAttachAxis.GetNodeIndex(e.SourceNode);
            treeListAttachAxis.SetNodeIndex(e.SourceNode, treeListAttachAxis.GetNodeIndex(e.DestinationNode));
            treeListAttachAxis.SetNodeIndex(e.DestinationNode, index);

            UpdateAxisFromUI();

            // Cancelling stops the control from also moving the node after the manual swap.
            e.Cancel = true;
        }



        private void treeListAttachAxis_AfterDropNode(object sender, AfterDropNodeEventArgs e)
        {
            // Rebuilds the unit's items after any drop the control completed itself.
            UpdateAxisFromUI();
        }

        private void treeListXAxis_MouseDown(object sender, MouseEventArgs e)
        {
            // Focuses the row under the pointer. The Delete menu item is enabled only when a row
            // was hit, so the context menu matches where the user clicked.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeListAttachAxis.GetNodeAt(e.Location);
            bool enableState = true;
            if (node == null)
                enableState = false;
            treeListAttachAxis.SetFocusedNode(node);

            menuDelete.Enabled =  enableState;
        }

        private void treeListXAxis_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Writes an edited min or max in place on the row's RadarAxisInfo instead of
            // rebuilding all items. Rows whose Tag is not a RadarAxisInfo are ignored. Text that
            // fails to parse becomes 0.
            if (e.Node.Tag == null)
                return;
            RadarAxisInfo itemInfo = e.Node.Tag as RadarAxisInfo;
            if (itemInfo == null)
                return;

            double newVal = 0;
            string strVal = e.Value.ToString();
            double.TryParse(strVal, out newVal);
            if (e.Column == this.treeListColMin)
                itemInfo.MinValue = newVal;
            else if (e.Column == this.treeListColMax)
                itemInfo.MaxValue = newVal;

            m_attachUnit.AttachChart.RefreshChartData();
        }

        private void menuDelete_Click(object sender, System.EventArgs e)
        {
            // Removes the selected rows, then rebuilds so the unit's items match the remaining
            // rows.
            treeListAttachAxis.DeleteSelectedNodes();
            UpdateAxisFromUI();
        }

        private void menuClear_Click(object sender, System.EventArgs e)
        {
            // Rebuilding with no rows leaves the unit with no data items.
            treeListAttachAxis.Nodes.Clear();
            UpdateAxisFromUI();
        }
        private void repRangeValue_Validating(object sender, CancelEventArgs e)
        {
        }

        private void treeListAttachAxis_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Runs only when the focused row's data is a six-item ArrayList in the order set when
            // rows are added. A new min must be strictly below the stored max, and a new max
            // strictly above the stored min. Example: with min 0 and max 100, entering 100 as min
            // is rejected and 50 is accepted. Values that fail to parse count as 0.
            ArrayList info = treeListAttachAxis.GetFocusedRow() as ArrayList;
            if (info == null || info.Count != 6)
                return;

            float minValue = 0;
            float maxValue = 0;
            float value = 0;

            float.TryParse(info[4].ToString(), out minValue);
            float.TryParse(info[5].ToString(), out maxValue);
            float.TryParse(e.Value.ToString(), out value);

            if (treeListAttachAxis.FocusedColumn == treeListColMin && value >= maxValue)
            {
                e.Valid = false;
                e.ErrorText = "最小值不能大于等于最大值";
            }
            else if (treeListAttachAxis.FocusedColumn == this.treeListColMax && value <= minValue)
            {
                e.Valid = false;
                e.ErrorText = "最大值不能小于等于最小值";
            }
        }
    }


}
