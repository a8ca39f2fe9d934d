/*
 * Lets the user reorder bar entries in a list shown from the highest index down to the lowest.
 * Each node's Tag keeps its original row, and on OK the final row order is turned into a new index
 * for every bar. On Cancel BarOrderList stays empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace TeldaRex.Form
{
    /// <summary>
    /// 柱条目排序窗体：上下移动条目名来改变柱的排列顺序
    /// </summary>
    public partial class BarSortForm : XtraForm
    {
        /// <summary>
        /// 排序结果：第i个柱（按原序号由小到大）的新序号
        /// </summary>
        public List<int> BarOrderList { get; private set; }

        /// <summary>
        /// Added to every new index, so indexes run from startIndex to startIndex + count - 1.
        /// </summary>
        private int m_startIndex = 0;

        /// <param name="nameList">条目名，自上而下由最大序号排到最小序号</param>
        /// <param name="startIndex">最小序号</param>
        public BarSortForm(List<string> nameList, int startIndex)
        {
            InitializeComponent();
            m_startIndex = startIndex;
            BarOrderList = new List<int>();

            for (int i = 0; i < nameList.Count; ++i)
            {
                TreeListNode node = treeListBar.Nodes.Add(new object[] { nameList[i] });
                // Original row, read back on OK to know which bar the node was.
                node.Tag = i;
            }
        }

        /// <summary>
        /// A move with no focused node, or past the top or bottom, is ignored.
        /// </summary>
        private void MoveFocusedNode(int step)
        {
            TreeListNode node = treeListBar.FocusedNode;
            if (node == null)
                return;

            int index = treeListBar.GetNodeIndex(node) + step;
            if (index < 0 || index >= treeListBar.Nodes.Count)
                return;

            treeListBar.SetNodeIndex(node, index);
            // Refocused so repeated clicks keep moving the same entry.
            treeListBar.SetFocusedNode(node);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveFocusedNode(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveFocusedNode(1);
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // 列表自上而下对应由大到小的序号
            int count = treeListBar.Nodes.Count;
            int[] orders = new int[count];
            int pos = 0;
            foreach (TreeListNode node in treeListBar.Nodes)
            {
                int oldPos = (int)node.Tag;
                // With count 3 and startIndex 1, rows C,B,A (tags 0,1,2) reordered to A,C,B give
                // orders = [3,1,2]: bar A gets 3, B gets 1, C gets 2.
                orders[count - 1 - oldPos] = m_startIndex + count - 1 - pos;
                pos++;
            }
            BarOrderList = new List<int>(orders);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
