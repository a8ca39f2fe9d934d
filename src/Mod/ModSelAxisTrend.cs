/*
 * Lets the user build a TrendUnit's X-axis list by dragging curve items from a source tree of
 * tables and curves into an editable grid that has one numeric column per standard line.
 * RefreshAxisIndexTree fills the source tree, either from the stored table items or from the chart
 * proxy. RefreshUIByAttachUnit loads the unit's X-axis entries and standard-line values into the
 * grid. Drops, reorders, deletes and cell edits then write the grid back into the unit:
 * UpdateAxisFromUI rebuilds XAxisIndexList in row order, and UpdateStandLineFormUI rebuilds each
 * StandardLine list. InitControl must add the standard-line columns before any rows are loaded,
 * because rows are filled by column position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using TeldaRex.Class;
using TeldaRex.Proxy;
using TeldaRex.Unit.XYUnit;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using BELNEZA.DataInterface.DataModel;
using DevExpress.XtraTreeList.Columns;
using System.Windows.Forms;
using System.Drawing;

namespace TeldaRex.Mod
{
    /// <summary>
    /// 描述: Attach X轴Y轴UI模块
    /// </summary>
    public class ModSelAxisTrend : XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Source tree in the lower pane: table nodes with curve child nodes, each tagged with a
        /// TreeNodeAxis.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeAxisIndex;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitter;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColAxisIndex;
        private System.Windows.Forms.ContextMenuStrip menuAxisIndex;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripMenuItem menuClear;
        /// <summary>
        /// Target grid in the upper pane: four fixed table/item columns, followed by the
        /// standard-line columns that InitControl adds.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListAttachAxis;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColTableAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColTableName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColItemAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColItemName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYTableAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYTableName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYItemAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColYItemName;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used by RefreshAxisIndexTree to list curve and point tables and to fetch each table's
        /// value columns.
        /// </summary>
        private IChartProxy m_dataProxy = null;
        /// <summary>
        /// The unit being edited; its XAxisIndexList and StandardLine lists are cleared and
        /// refilled in place from the grid.
        /// </summary>
        private TrendUnit m_attachUnit = null;

        /// <summary>
        /// When non-empty, this replaces the proxy's table lookup in RefreshAxisIndexTree; only
        /// visible items are used.
        /// </summary>
        private List<TableItem> m_tableItems = null;

        /// <summary>
        /// 对外属性
        /// </summary>
        public IChartProxy DataProxy
        {
            get { return m_dataProxy; }
            set { m_dataProxy = value; }
        }
        /// <summary>
        /// 对外属性
        /// </summary>
        public TrendUnit AttachUnit
        {
            get { return m_attachUnit; }
            set { m_attachUnit = value; }
        }

        /// <summary>
        /// X轴数据点个数
        /// </summary>
        public int AxisMaxCnt { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModSelAxisTrend()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitControl runs after the unit is stored, so the grid gets one column per standard line
        /// before any rows are added.
        /// </summary>
        public ModSelAxisTrend(IChartProxy IProxy, TrendUnit attachUnit)
        {
            InitializeComponent();

            m_dataProxy = IProxy;
            m_attachUnit = attachUnit;

            InitControl();
        }

        /// <summary>
        /// Adds one editable numeric column per StandardLine key, with field name and caption both
        /// set to the key so UpdateStandLineFormUI can find it through Columns[key]; for example,
        /// keys "A" and "B" give columns treeStdCol1 and treeStdCol2. Returns false without a unit,
        /// leaving only the four fixed columns. Each call adds another set of columns.
        /// </summary>
        public bool InitControl()
        {
            int index = 1;

            if (m_attachUnit == null)
                return false;

            foreach (KeyValuePair<string, List<double>> pair in m_attachUnit.StandardLine)
            {
                TreeListColumn col = new TreeListColumn();
                col.FieldName = col.Caption = pair.Key;
                col.Name = "treeStdCol" + index;
                col.OptionsColumn.AllowEdit = true;
                col.OptionsColumn.ReadOnly = false;
                col.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
                // Copies the item alias column's designer width of 128.
                col.Width = treeListColItemAlias.Width;
                col.Visible = true;
                treeListAttachAxis.Columns.Add(col);
 
                index += 1;
            }
            return true;

        }

        /// <summary>
        /// Only stores the list; it takes effect on the next RefreshAxisIndexTree.
        /// </summary>
        public void SetAxisData(List<TableItem> tableItems)
        {
            m_tableItems = tableItems;
        }

        /// <summary>
        /// 刷新数据索引树
        /// </summary>
        /// <param name="selWellCodeList"></param>
        /// <returns></returns>
        public bool RefreshAxisIndexTree(List<string> selWellCodeList)
        {

            //-->0,清空树控件
            treeAxisIndex.BeginUpdate();
            // BeginUpdate is paired with EndUpdate in the finally block, so painting resumes even
            // if a proxy call throws.
            try
            {
            treeAxisIndex.ClearNodes();

            Dictionary<string, string> tableKeyValue = new Dictionary<string, string>();

            //-->1,得到表
            if (m_tableItems != null && m_tableItems.Count != 0)
            {
                foreach (TableItem itemTable in m_tableItems)
                {
                    if (!itemTable.TableVisible) continue;

                    // When two visible items share an alias, the first one wins.
                    if (!tableKeyValue.ContainsKey(itemTable.TableAlias))
                    {
                        tableKeyValue.Add(itemTable.TableAlias, itemTable.TableName);
                    }
                }
            }
            else
            {
                // Curve tables are added first; a point table is added only if its alias is not
                // already present, so a curve table wins an alias clash. selWellCodeList must not
                // be null on this path.
                tableKeyValue = m_dataProxy.GetCurveTableAliasAndName(selWellCodeList.ToArray());
                Dictionary<string, string> keyValuePoint = m_dataProxy.GetPointTableAliasAndName(selWellCodeList.ToArray());

                foreach (KeyValuePair<string, string> point in keyValuePoint)
                {
                    if (tableKeyValue.ContainsKey(point.Key)) continue;

                    tableKeyValue.Add(point.Key, point.Value);
                } 
            }
            
            //-->2,得到曲线
            foreach (KeyValuePair<string, string> item in tableKeyValue)
            {
                // Value columns are looked up by table name. A table with a null or empty result
                // gets no node, so every table node in the tree has at least one curve child.
                Dictionary<string, string> curveKeyValue = m_dataProxy.GetValColAliasAndName(item.Value, selWellCodeList.ToArray());
                if (curveKeyValue == null || curveKeyValue.Count < 1) continue;

                // The Table tag blocks dragging in BeforeDragNode, and on a drop it supplies the
                // table half of the new grid row.
                TreeNodeAxis tableInfo = new TreeNodeAxis();
                tableInfo.Alias = item.Key;
                tableInfo.Name = item.Value;
                tableInfo.NodeType = TreeNodeType.Table;

                //--->树控件添加节点
                TreeListNode treeCurveNode = treeAxisIndex.Nodes.Add(new object[] {item.Key, ""});
                treeCurveNode.Tag = tableInfo;

                foreach (KeyValuePair<string, string> pair in curveKeyValue)
                {
                    TreeListNode treeItemNode = treeCurveNode.Nodes.Add(new object[] {pair.Key, ""});

                    TreeNodeAxis itemInfo = new TreeNodeAxis();
                    itemInfo.Alias = pair.Key;
                    itemInfo.Name = pair.Value;
                    itemInfo.NodeType = TreeNodeType.Curve;
                    treeItemNode.Tag = itemInfo;
                }
            }
            // Expanding all nodes makes every curve visible as a drag source at once.
            treeAxisIndex.ExpandAll();
            }
            finally
            {
                treeAxisIndex.EndUpdate();
            }
            return true;

        }

        /// <summary>
        /// Replaces the unit, then builds one grid row per XAxisIndexList entry. Cells 0–3 hold the
        /// table alias, table name, item alias and item name. Cell 4+i holds element n of the i-th
        /// standard line, in the same dictionary order InitControl used for the columns. A list
        /// shorter than the row count leaves its cell null. For example, lists [1,2] and [5] with
        /// two rows fill row 1 with 2 and null.
        /// </summary>
        public bool RefreshUIByAttachUnit(TrendUnit attachUnit)
        {
            m_attachUnit = attachUnit;
            if (m_attachUnit == null)
                return false;

            treeListAttachAxis.Nodes.Clear();
            int  count = 0;
            foreach (BELNEZACurveIndex curveIndex in m_attachUnit.XAxisIndexList)
            {
                object[] point = new object[m_attachUnit.StandardLine.Count + 4];

                point[0] = curveIndex.TableAlias;
                point[1] = curveIndex.TableName;
                point[2] = curveIndex.NameAlias;
                point[3] = curveIndex.Name;

                int i = 0;
                foreach (KeyValuePair<string, List<double>> pair in m_attachUnit.StandardLine)
                {
                    if (pair.Value.Count > count)
                        point[4 + i] = pair.Value[count];
                    i++;
                }
                count += 1;
                treeListAttachAxis.Nodes.Add(point);
            }
            // Reading the grid back makes each standard line's length equal the row count, and
            // null cells become 0.
            return UpdateStandLineFormUI();
        }

        /// <summary>
        /// 根据TreeList重新设置Unit的X,Y轴
        /// </summary>
        private bool UpdateAxisFromUI()
        {
            if (m_attachUnit == null)
                return false;

            // Rebuilding from the grid's row order means the visible row order is the X-axis
            // order.
            m_attachUnit.XAxisIndexList.Clear();
            foreach (TreeListNode node in treeListAttachAxis.Nodes)
            {
                BELNEZACurveIndex curveInfo = new BELNEZACurveIndex();
                curveInfo.TableName = node.GetValue(treeListColTableName).ToString();
                curveInfo.TableAlias = node.GetValue(treeListColTableAlias).ToString();
                curveInfo.NameAlias = node.GetValue(treeListColItemAlias).ToString();
                curveInfo.Name = node.GetValue(treeListColItemName).ToString();

                m_attachUnit.XAxisIndexList.Add(curveInfo);
            }

            return UpdateStandLineFormUI();
        }

        /// <summary>
        /// 根据TreeList重新设置Unit的标准线
        /// </summary>
        private bool UpdateStandLineFormUI()
        {
            if (m_attachUnit == null)
                return false;

            // Each list is cleared and refilled with one value per row, and empty or DBNull cells
            // become 0. For example, three rows with 1.5, empty and 2 give [1.5, 0, 2].
            foreach (KeyValuePair<string, List<double>> pair in m_attachUnit.StandardLine)
            {
                pair.Value.Clear();
                foreach (TreeListNode node in treeListAttachAxis.Nodes)
                {
                    double area = 0;
                    // The column is found by field name, which InitControl set to the
                    // standard-line key.
                    object val = node.GetValue(treeListAttachAxis.Columns[pair.Key]);
                    if (val != null && val != DBNull.Value)
                        area = Convert.ToDouble(val);
                    pair.Value.Add(area);
                }
            }

            return true;
        }


        /// <summary>
        /// 指定X,Y轴列
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <param name="tableInfo"></param>
        /// <param name="selNode"></param>
        private bool SetNodeAxis(TreeNodeAxis itemInfo, TreeNodeAxis tableInfo, TreeListNode selNode)
        {
            if (m_attachUnit == null)
                return false;

            //-->0,报表号项唯一
            foreach (TreeListNode node in treeListAttachAxis.Nodes)
            {
                // A row is a duplicate when both its table name and item name match. In that case
                // nothing is added and false is returned.
                if ((node.GetValue(treeListColTableName)).Equals(tableInfo.Name) &&
                    (node.GetValue(treeListColItemName)).Equals(itemInfo.Name))
                {
                    return false;
                }
            }

            //-->1,设置列表
            object[] pointInfo = new object[m_attachUnit.StandardLine.Count + 4];
            pointInfo[0] = tableInfo.Alias;
            pointInfo[1] = tableInfo.Name;
            pointInfo[2] = itemInfo.Alias;
            pointInfo[3] = itemInfo.Name;

            int i = 0;
            // The standard-line cells of a new row take the DefStdLine values, in that
            // dictionary's enumeration order.
            foreach (KeyValuePair<string, double> pair in m_attachUnit.DefStdLine)
            {
                pointInfo[4 + i] = pair.Value;
                i++;
            }

            TreeListNode newNode = treeListAttachAxis.Nodes.Add(pointInfo);

            // The new row is appended first and then moved to the index of the row under the drop
            // point, which pushes that row down. With no row under the cursor, the new row stays
            // last.
            if (selNode != null)
            {
                //-->插入到指定位置
                treeListAttachAxis.SetNodeIndex(newNode, treeListAttachAxis.GetNodeIndex(selNode));
            }

            // Writes back immediately, so the unit reflects the new row and its position.
            UpdateAxisFromUI();
            return true;
        }

        #region  >>源Tree相关操作

        /// <summary>
        /// Drops onto the source tree are always cancelled, so its table/curve structure cannot be
        /// rearranged.
        /// </summary>
        private void treeAxisIndex_BeforeDropNode(object sender,
            BeforeDropNodeEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Only table nodes are blocked from dragging. Curve nodes, and any node without a
        /// TreeNodeAxis tag, can still be dragged.
        /// </summary>
        private void treeAxisIndex_BeforeDragNode(object sender,
            BeforeDragNodeEventArgs e)
        {
            if (e.Node == null)
                return;

            TreeNodeAxis nodeInfo = e.Node.Tag as TreeNodeAxis;
            if (nodeInfo == null)
                return;

            if (nodeInfo.NodeType == TreeNodeType.Table)
                e.CanDrag = false;
        }

        /// <summary>
        /// Focuses the node under the pointer when a mouse button is pressed on the source tree.
        /// </summary>
        private void treeAxisIndex_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListNode node = treeAxisIndex.GetNodeAt(e.Location);
            if (node == null)
                return;

            treeAxisIndex.SetFocusedNode(node);
        }
        #endregion

        #region >>>自定义Tree控件操作
        /// <summary>
        /// The Copy effect is set only for a child node whose node and parent both carry tags and
        /// which is not already in the grid. Otherwise the effect is left unchanged and the drop is
        /// refused.
        /// </summary>
        private void treeListXAxis_DragEnter(object sender, DragEventArgs e)
        {

            TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (node == null || node.ParentNode == null)
                return;

            TreeNodeAxis itemInfo = node.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = node.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null)
                return;

            //-->报表号项唯一
            foreach (TreeListNode newNode in treeListAttachAxis.Nodes)
            {
                if ((newNode.GetValue(treeListColTableName)).Equals(tableInfo.Name) &&
                    (newNode.GetValue(treeListColItemName)).Equals(itemInfo.Name))
                {
                    return;
                }
            }

            e.Effect = DragDropEffects.Copy;
        }

        private void treeListXAxis_DragDrop(object sender, DragEventArgs e)
        {
            TreeListNode node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (node == null || node.ParentNode == null)
                return;
            // Only nodes from the source tree are accepted here; rows moved inside the grid go
            // through BeforeDropNode instead.
            if (node.TreeList != treeAxisIndex)
                return;

            TreeNodeAxis itemInfo = node.Tag as TreeNodeAxis;
            TreeNodeAxis tableInfo = node.ParentNode.Tag as TreeNodeAxis;
            if (itemInfo == null || tableInfo == null)
                return;

            // e.X and e.Y are screen coordinates, so they are converted to the grid's client
            // coordinates to find the row under the cursor.
            Point pt = new Point(e.X, e.Y);
            pt = treeListAttachAxis.PointToClient(pt);
            TreeListNode selNode = treeListAttachAxis.GetNodeAt(pt);

            SetNodeAxis(itemInfo, tableInfo, selNode);
        }

        /// <summary>
        /// For a grid row dropped onto another grid row, the two rows swap places. For example,
        /// with rows A, B, C, dropping A onto C moves A to index 2 (B, C, A) and then C to index 0
        /// (C, B, A). The built-in drop is then cancelled because the move is already done. Nodes
        /// from the source tree, and drops with no destination row, return without cancelling.
        /// </summary>
        private void treeListXAxis_BeforeDropNode(object sender, BeforeDropNodeEventArgs e)
        {
            if (e.SourceNode.TreeList == treeAxisIndex)
                return;

            if (e.DestinationNode == null)
                return;

            int newIndex = treeListAttachAxis.GetNodeIndex(e.SourceNode);
            treeListAttachAxis.SetNodeIndex(e.SourceNode,
                treeListAttachAxis.GetNodeIndex(e.DestinationNode));
            treeListAttachAxis.SetNodeIndex(e.DestinationNode, newIndex);

            UpdateAxisFromUI();

            e.Cancel = true;
        }

        /// <summary>
        /// Writes back after any built-in drop that BeforeDropNode did not cancel.
        /// </summary>
        private void treeListAttachAxis_AfterDropNode(object sender, AfterDropNodeEventArgs e)
        {
            UpdateAxisFromUI();
        }

        /// <summary>
        /// Delete is enabled only when the click lands on a row; Clear stays enabled.
        /// </summary>
        private void treeListXAxis_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListNode node = treeListAttachAxis.GetNodeAt(e.Location);
            bool bEnable = true;
            if (node == null)
                bEnable = false;

            treeListAttachAxis.SetFocusedNode(node);
            menuDelete.Enabled = bEnable;

        }

        /// <summary>
        /// Only standard-line values change here, because the table and item columns are read-only,
        /// so XAxisIndexList is not rebuilt.
        /// </summary>
        private void treeListXAxis_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            UpdateStandLineFormUI();
        }

        /// <summary>
        /// X轴删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            // Rebuilding after the delete removes the deleted rows from XAxisIndexList and from
            // every standard line.
            treeListAttachAxis.DeleteSelectedNodes();
            UpdateAxisFromUI();
        }
        /// <summary>
        /// X轴清空节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuClear_Click(object sender, EventArgs e)
        {
            // Afterwards XAxisIndexList and every StandardLine list are empty.
            treeListAttachAxis.Nodes.Clear();
            UpdateAxisFromUI();
        }
        #endregion

        /// <summary>
        /// The components container owns the context menu, so disposing it also releases the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the grid at the top with a height of 272, a splitter below it, and the source
        /// tree underneath, and wires every drag, mouse, edit and menu handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.treeListAttachAxis = new DevExpress.XtraTreeList.TreeList();
            this.treeListColTableAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColItemAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuAxisIndex = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.treeAxisIndex = new DevExpress.XtraTreeList.TreeList();
            this.treeColAxisIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitter = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeListColYTableAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColYTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColYItemAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColYItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAttachAxis)).BeginInit();
            this.menuAxisIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeAxisIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutMain
            // 
            this.layoutMain.Controls.Add(this.treeListAttachAxis);
            this.layoutMain.Controls.Add(this.treeAxisIndex);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.Root = this.layoutControlGroup1;
            this.layoutMain.Size = new System.Drawing.Size(308, 645);
            this.layoutMain.TabIndex = 0;
            this.layoutMain.Text = "layoutControl1";
            // 
            // treeListAttachAxis
            // 
            this.treeListAttachAxis.AllowDrop = true;
            this.treeListAttachAxis.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColTableAlias,
            this.treeListColTableName,
            this.treeListColItemAlias,
            this.treeListColItemName});
            this.treeListAttachAxis.ContextMenuStrip = this.menuAxisIndex;
            this.treeListAttachAxis.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListAttachAxis.Location = new System.Drawing.Point(2, 2);
            this.treeListAttachAxis.Name = "treeListAttachAxis";
            this.treeListAttachAxis.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeListAttachAxis.OptionsMenu.EnableColumnMenu = false;
            this.treeListAttachAxis.OptionsView.ShowRoot = false;
            this.treeListAttachAxis.Size = new System.Drawing.Size(304, 268);
            this.treeListAttachAxis.TabIndex = 0;
            this.treeListAttachAxis.BeforeDropNode += new DevExpress.XtraTreeList.BeforeDropNodeEventHandler(this.treeListXAxis_BeforeDropNode);
            this.treeListAttachAxis.AfterDropNode += new DevExpress.XtraTreeList.AfterDropNodeEventHandler(this.treeListAttachAxis_AfterDropNode);
            this.treeListAttachAxis.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListXAxis_CellValueChanged);
            this.treeListAttachAxis.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListXAxis_DragDrop);
            this.treeListAttachAxis.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeListXAxis_DragEnter);
            this.treeListAttachAxis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListXAxis_MouseDown);
            // 
            // treeListColTableAlias
            // 
            this.treeListColTableAlias.Caption = "表名";
            this.treeListColTableAlias.FieldName = "TableAlias";
            this.treeListColTableAlias.Name = "treeListColTableAlias";
            this.treeListColTableAlias.OptionsColumn.AllowEdit = false;
            this.treeListColTableAlias.OptionsColumn.ReadOnly = true;
            this.treeListColTableAlias.Visible = true;
            this.treeListColTableAlias.VisibleIndex = 0;
            this.treeListColTableAlias.Width = 158;
            // 
            // treeListColTableName
            // 
            this.treeListColTableName.Caption = "表名称";
            this.treeListColTableName.FieldName = "TableName";
            this.treeListColTableName.Name = "treeListColTableName";
            // 
            // treeListColItemAlias
            // 
            this.treeListColItemAlias.Caption = "绑定源";
            this.treeListColItemAlias.FieldName = "ItemNameAlias";
            this.treeListColItemAlias.Name = "treeListColItemAlias";
            this.treeListColItemAlias.OptionsColumn.AllowEdit = false;
            this.treeListColItemAlias.OptionsColumn.ReadOnly = true;
            this.treeListColItemAlias.Visible = true;
            this.treeListColItemAlias.VisibleIndex = 1;
            this.treeListColItemAlias.Width = 128;
            // 
            // treeListColItemName
            // 
            this.treeListColItemName.Caption = "绑定源名称";
            this.treeListColItemName.FieldName = "ItemName";
            this.treeListColItemName.Name = "treeListColItemName";
            // 
            // menuAxisIndex
            // 
            this.menuAxisIndex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDelete,
            this.menuClear});
            this.menuAxisIndex.Name = "menuAxisIndex";
            this.menuAxisIndex.Size = new System.Drawing.Size(101, 48);
            // 
            // menuDelete
            // 
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Size = new System.Drawing.Size(100, 22);
            this.menuDelete.Text = "删除";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // menuClear
            // 
            this.menuClear.Name = "menuClear";
            this.menuClear.Size = new System.Drawing.Size(100, 22);
            this.menuClear.Text = "清空";
            this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
            // 
            // treeAxisIndex
            // 
            this.treeAxisIndex.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColAxisIndex});
            this.treeAxisIndex.Location = new System.Drawing.Point(2, 279);
            this.treeAxisIndex.Name = "treeAxisIndex";
            this.treeAxisIndex.OptionsCustomization.AllowColumnMoving = false;
            this.treeAxisIndex.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeAxisIndex.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeAxisIndex.OptionsMenu.EnableColumnMenu = false;
            this.treeAxisIndex.OptionsMenu.EnableFooterMenu = false;
            this.treeAxisIndex.OptionsView.ShowRoot = false;
            this.treeAxisIndex.Size = new System.Drawing.Size(304, 364);
            this.treeAxisIndex.TabIndex = 5;
            this.treeAxisIndex.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeAxisIndex_BeforeDragNode);
            this.treeAxisIndex.BeforeDropNode += new DevExpress.XtraTreeList.BeforeDropNodeEventHandler(this.treeAxisIndex_BeforeDropNode);
            this.treeAxisIndex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeAxisIndex_MouseDown);
            // 
            // treeColAxisIndex
            // 
            this.treeColAxisIndex.Caption = "数据源";
            this.treeColAxisIndex.FieldName = "AxisIndex";
            this.treeColAxisIndex.Name = "treeColAxisIndex";
            this.treeColAxisIndex.OptionsColumn.AllowEdit = false;
            this.treeColAxisIndex.OptionsColumn.ReadOnly = true;
            this.treeColAxisIndex.Visible = true;
            this.treeColAxisIndex.VisibleIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.splitter,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(308, 645);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.treeAxisIndex;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 277);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(308, 368);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitter
            // 
            this.splitter.AllowHotTrack = true;
            this.splitter.Location = new System.Drawing.Point(0, 272);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(308, 5);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.treeListAttachAxis;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(308, 272);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // treeListColYTableAlias
            // 
            this.treeListColYTableAlias.Caption = "表名";
            this.treeListColYTableAlias.FieldName = "TableAlias";
            this.treeListColYTableAlias.Name = "treeListColYTableAlias";
            this.treeListColYTableAlias.OptionsColumn.AllowEdit = false;
            this.treeListColYTableAlias.OptionsColumn.ReadOnly = true;
            this.treeListColYTableAlias.Visible = true;
            this.treeListColYTableAlias.VisibleIndex = 0;
            this.treeListColYTableAlias.Width = 181;
            // 
            // treeListColYTableName
            // 
            this.treeListColYTableName.Caption = "表名称";
            this.treeListColYTableName.FieldName = "TableName";
            this.treeListColYTableName.Name = "treeListColYTableName";
            // 
            // treeListColYItemAlias
            // 
            this.treeListColYItemAlias.Caption = "绑定源";
            this.treeListColYItemAlias.FieldName = "ItemNameAlias";
            this.treeListColYItemAlias.Name = "treeListColYItemAlias";
            this.treeListColYItemAlias.OptionsColumn.AllowEdit = false;
            this.treeListColYItemAlias.OptionsColumn.ReadOnly = true;
            this.treeListColYItemAlias.Visible = true;
            this.treeListColYItemAlias.VisibleIndex = 1;
            this.treeListColYItemAlias.Width = 99;
            // 
            // treeListColYItemName
            // 
            this.treeListColYItemName.Caption = "绑定源名称";
            this.treeListColYItemName.FieldName = "ItemName";
            this.treeListColYItemName.Name = "treeListColYItemName";
            // 
            // ModSelAxisTrend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);
            this.Name = "ModSelAxisTrend";
            this.Size = new System.Drawing.Size(308, 645);
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListAttachAxis)).EndInit();
            this.menuAxisIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeAxisIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
