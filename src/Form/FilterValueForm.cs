/*
 * Dialog for building a list of value filters for a chart. The constructor fills the axis and
 * expression combos and loads table choices from the proxy. SetAdpFilterValue shows the chart's
 * existing filters in the tree. Each combo's selection drives which other inputs are enabled.
 * btnAdd_Click turns the current inputs into a filter node through CreateFilterByUI. btnOK_Click
 * collects every node's Tag into AdpFilterList, which callers read after the dialog returns OK.
 * Several parallel lists must stay index-aligned with their combo items, because selections are
 * read back by SelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELNEZA.DataInterface.DataModel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DotNetUtilites;
using TeldaRex.Class;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;

namespace TeldaRex.Form
{
    /// <summary>
    /// 数据过滤窗体：选择过滤对象（深度、X、Y或其他数据列）和数值范围，
    /// 满足条件的数据将从图版中过滤掉
    /// </summary>
    public partial class FilterValueForm : XtraForm
    {
        #region 成员变量
        /// <summary>
        /// Null is tolerated: InitTableList and cbxTable_SelectedIndexChanged return early, leaving
        /// the table and column combos empty.
        /// </summary>
        private IChartProxy m_dataProxy = null;
        /// <summary>
        /// Refilled only in btnOK_Click, so if OK was never pressed this list is still empty.
        /// </summary>
        private List<AdpFilterValue> m_adpFilterList = new List<AdpFilterValue>();

        // 过滤对象，与cbxAxis的选项一一对应
        private readonly AssZIdxMode[] m_axisModes = { AssZIdxMode.Depth, AssZIdxMode.XAxis, AssZIdxMode.YAxis, AssZIdxMode.Other };
        // 表达式，与cbxExpression的选项一一对应
        private readonly List<ExpressionType> m_expressions = new List<ExpressionType>();
        // 表名与表别名，与cbxTable的选项一一对应
        private readonly List<string> m_tableNames = new List<string>();
        /// <summary>
        /// Grows in step with m_tableNames, so an index into cbxTable gives both the name and the
        /// alias.
        /// </summary>
        private readonly List<string> m_tableAliases = new List<string>();
        // 列名，与cbxColumn的选项一一对应
        private readonly List<string> m_colNames = new List<string>();
        #endregion

        /// <summary>
        /// 确定后的过滤器列表
        /// </summary>
        public List<AdpFilterValue> AdpFilterList
        {
            get { return m_adpFilterList; }
        }

        public FilterValueForm(IChartProxy dataProxy)
        {
            InitializeComponent();
            m_dataProxy = dataProxy;

            // The order of these captions must match m_axisModes, because CreateFilterByUI maps
            // cbxAxis.SelectedIndex straight into that array.
            cbxAxis.Properties.Items.AddRange(new string[] { "深度", "X轴", "Y轴", "其他" });
            foreach (ExpressionType type in Enum.GetValues(typeof(ExpressionType)))
            {
                // NONE gets no combo item, so m_expressions[i] is the type for cbxExpression item
                // i.
                if (type == ExpressionType.NONE)
                    continue;
                m_expressions.Add(type);
                cbxExpression.Properties.Items.Add(type.ToDesc());
            }
            // Runs before any table selection, so m_tableNames is filled before
            // cbxTable_SelectedIndexChanged indexes into it.
            InitTableList();
            cbxAxis.SelectedIndex = 0;
            cbxExpression.SelectedIndex = 0;
        }

        /// <summary>
        /// 显示图版已有的过滤器
        /// </summary>
        public bool SetAdpFilterValue(List<IAdapter> adpFilterList)
        {
            treeFilter.ClearNodes();
            foreach (IAdapter adapter in adpFilterList)
            {
                AdpFilterValue filter = adapter as AdpFilterValue;
                if (filter == null)
                    continue;
                // Each node holds the object returned by Copy() rather than the adapter passed in.
                // The list built in btnOK_Click is made from those returned objects.
                AddFilterNode((AdpFilterValue)filter.Copy());
            }
            return true;
        }

        #region 私有方法
        /// <summary>
        /// 其他数据列可选的表：曲线表和点表
        /// </summary>
        private void InitTableList()
        {
            if (m_dataProxy == null)
                return;
            List<Dictionary<string, string>> tableDicts = new List<Dictionary<string, string>>();
            tableDicts.Add(m_dataProxy.GetCurveTableAliasAndName());
            tableDicts.Add(m_dataProxy.GetPointTableAliasAndName());
            foreach (Dictionary<string, string> dict in tableDicts)
            {
                if (dict == null)
                    continue;
                foreach (KeyValuePair<string, string> pair in dict)
                {
                    // The key is the alias shown in the combo and the value is the table name. A
                    // table name already taken from the curve dictionary is skipped when it
                    // appears again in the point dictionary, so it is listed once, under its first
                    // alias.
                    if (m_tableNames.Contains(pair.Value))
                        continue;
                    m_tableAliases.Add(pair.Key);
                    m_tableNames.Add(pair.Value);
                    cbxTable.Properties.Items.Add(pair.Key);
                }
            }
        }

        private void AddFilterNode(AdpFilterValue filter)
        {
            // The second column is filled only for Other mode. For example, TableAlias "A" with
            // NameAlias "B" shows "A.B". Depth, X and Y filters show an empty string.
            string target = filter.ZIdxDSMode == AssZIdxMode.Other ? filter.ZAxisIndex.TableAlias + "." + filter.ZAxisIndex.NameAlias : "";
            TreeListNode node = treeFilter.Nodes.Add(new object[] { filter.ToString(), target });
            node.Tag = filter;
        }

        /// <summary>
        /// 按界面输入生成过滤器，输入无效时返回null
        /// </summary>
        private AdpFilterValue CreateFilterByUI()
        {
            if (cbxAxis.SelectedIndex < 0 || cbxExpression.SelectedIndex < 0)
                return null;
            // Depth, X and Y modes leave zIndex null, and that null is what reaches the
            // AdpFilterValue constructor.
            AssZIdxMode mode = m_axisModes[cbxAxis.SelectedIndex];
            BELNEZACurveIndex zIndex = null;
            if (mode == AssZIdxMode.Other)
            {
                if (cbxTable.SelectedIndex < 0 || cbxColumn.SelectedIndex < 0)
                {
                    XtraMessageBox.Show("请选择过滤的数据列！", "数据过滤");
                    return null;
                }
                zIndex = new BELNEZACurveIndex();
                zIndex.TableName = m_tableNames[cbxTable.SelectedIndex];
                zIndex.TableAlias = m_tableAliases[cbxTable.SelectedIndex];
                zIndex.Name = m_colNames[cbxColumn.SelectedIndex];
                zIndex.NameAlias = cbxColumn.SelectedItem.ToString();
            }
            AdpFilterValue filter = new AdpFilterValue(zIndex, mode);
            filter.ExpressionMode = m_expressions[cbxExpression.SelectedIndex];
            // Only enabled boxes are parsed; which boxes are enabled depends on
            // cbxExpression_SelectedIndexChanged. A disabled box leaves its parameter as the
            // constructor set it. The out argument means FstValParam and SecValParam are fields,
            // not properties.
            if (textMin.Enabled && !double.TryParse(textMin.Text, out filter.FstValParam))
            {
                XtraMessageBox.Show("下限不是有效的数值！", "数据过滤");
                return null;
            }
            if (textMax.Enabled && !double.TryParse(textMax.Text, out filter.SecValParam))
            {
                XtraMessageBox.Show("上限不是有效的数值！", "数据过滤");
                return null;
            }
            if (textKey.Enabled)
            {
                filter.StrMatchKey = textKey.Text;
                // 等于、不等于对数值比较上限参数
                double keyVal;
                // The key text is always stored as StrMatchKey. If it also parses as a number, for
                // example "2.5", it overwrites SecValParam. Text such as "abc" leaves SecValParam
                // unchanged.
                if (double.TryParse(textKey.Text, out keyVal))
                    filter.SecValParam = keyVal;
            }
            return filter;
        }
        #endregion

        #region 事件响应
        private void cbxAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The >= 0 guard stops a cleared selection (-1) from indexing m_axisModes.
            bool isOther = cbxAxis.SelectedIndex >= 0 && m_axisModes[cbxAxis.SelectedIndex] == AssZIdxMode.Other;
            cbxTable.Enabled = isOther;
            cbxColumn.Enabled = isOther;
        }

        private void cbxTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both the combo items and m_colNames are cleared together, so they stay index-aligned
            // even when the method returns early below.
            cbxColumn.Properties.Items.Clear();
            m_colNames.Clear();
            if (cbxTable.SelectedIndex < 0 || m_dataProxy == null)
                return;
            // Dictionary keys become the visible captions and values become the column names read
            // by CreateFilterByUI.
            Dictionary<string, string> cols = m_dataProxy.GetValColAliasAndName(m_tableNames[cbxTable.SelectedIndex]);
            if (cols == null)
                return;
            foreach (KeyValuePair<string, string> pair in cols)
            {
                m_colNames.Add(pair.Value);
                cbxColumn.Properties.Items.Add(pair.Key);
            }
            if (m_colNames.Count > 0)
                cbxColumn.SelectedIndex = 0;
        }

        /// <summary>
        /// 按表达式启用下限、上限和匹配值
        /// </summary>
        private void cbxExpression_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxExpression.SelectedIndex < 0)
                return;
            ExpressionType type = m_expressions[cbxExpression.SelectedIndex];
            // Worked cases: GTR gives min only; EQU, NEQ or LIKE give key only; GER_LSS gives min
            // and max. Any other type gives max only, because it is neither key nor in the min
            // list.
            bool isKey = type == ExpressionType.EQU || type == ExpressionType.NEQ || type == ExpressionType.LIKE;
            bool isMin = type == ExpressionType.GTR || type == ExpressionType.GEQ
                || type == ExpressionType.GER_LSS || type == ExpressionType.GEQ_LSS
                || type == ExpressionType.GER_LEQ || type == ExpressionType.GEQ_LEQ;
            bool isMax = !isKey && type != ExpressionType.GTR && type != ExpressionType.GEQ;
            textMin.Enabled = isMin;
            textMax.Enabled = isMax;
            textKey.Enabled = isKey;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AdpFilterValue filter = CreateFilterByUI();
            if (filter == null)
                return;
            AddFilterNode(filter);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // treeFilter_MouseDown focuses the node under the pointer, so a click on a node before
            // Delete gives this check a node.
            if (treeFilter.FocusedNode == null)
                return;
            treeFilter.DeleteSelectedNodes();
        }

        private void treeFilter_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListNode node = treeFilter.GetNodeAt(e.Location);
            if (node == null)
                return;
            treeFilter.SetFocusedNode(node);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The list is rebuilt from the tree's top-level nodes in display order. Nodes whose
            // Tag is not an AdpFilterValue are dropped.
            m_adpFilterList.Clear();
            foreach (TreeListNode node in treeFilter.Nodes)
            {
                AdpFilterValue filter = node.Tag as AdpFilterValue;
                if (filter != null)
                    m_adpFilterList.Add(filter);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
