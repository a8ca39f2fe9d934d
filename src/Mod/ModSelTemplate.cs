/*
 * Lists the template files in one directory as children of a single root node named after the
 * chart, and lets the user apply or create templates. Applying and creating are delegated, with a
 * full file path, to ApplyTemplateEvent and NewDefTemplateEvent. A file node's Tag holds that path
 * and the root's Tag is null, which is how applying and dragging tell template nodes apart. After
 * a template is created, OnUpdateTemplateListEvent may refresh the lists, and UpdateUI is the
 * fallback.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace TeldaRex.Mod
{
    /// <summary>
    /// 模板选择面板：列出模板目录中同类图版的模板文件，双击或拖拽到图版上应用模板
    /// </summary>
    public partial class ModSelTemplate : XtraUserControl
    {
        #region 事件定义
        /// <summary>
        /// 应用模板
        /// </summary>
        public delegate bool ApplyTemplate(string filePath);
        /// <summary>
        /// The handler receives the chosen file's full path and returns whether applying succeeded;
        /// ApplyNode passes that result on.
        /// </summary>
        public event ApplyTemplate ApplyTemplateEvent;

        /// <summary>
        /// 以默认设置新建模板
        /// </summary>
        public delegate bool NewDefTemplate(string filePath);
        /// <summary>
        /// The handler creates the template at the given path; returning false leaves the typed
        /// name in place and skips the list refresh.
        /// </summary>
        public event NewDefTemplate NewDefTemplateEvent;

        /// <summary>
        /// 刷新所有同类图版的模板列表
        /// </summary>
        public delegate bool UpdateTemplateList();
        /// <summary>
        /// Returning true means the handler refreshed the lists; false, or no handler, makes
        /// btnNew_Click call UpdateUI itself.
        /// </summary>
        public event UpdateTemplateList OnUpdateTemplateListEvent;
        #endregion

        #region 成员变量
        private string m_templateDir = "";      //模板目录
        /// <summary>
        /// Compared case-insensitively with Path.GetExtension, so it must include the dot, as in
        /// ".pnt".
        /// </summary>
        private string m_templateExt = "";      //模板扩展名
        private string m_chartTitle = "";       //图版名称，作为根节点
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="templateDir">模板目录</param>
        /// <param name="templateExt">模板扩展名，如".pnt"</param>
        /// <param name="activeName">当前模板名称</param>
        /// <param name="chartTitle">图版名称</param>
        public ModSelTemplate(string templateDir, string templateExt, string activeName, string chartTitle)
        {
            InitializeComponent();
            m_templateDir = templateDir;
            m_templateExt = templateExt;
            m_chartTitle = chartTitle;
            UpdateActiveTemplateName(activeName);
            UpdateUI();
        }

        #region 公共方法
        /// <summary>
        /// 重新读取模板目录，刷新模板列表
        /// </summary>
        public bool UpdateUI()
        {
            // The whole tree is rebuilt on every call, with updates batched between BeginUpdate
            // and EndUpdate.
            treeTemplate.BeginUpdate();
            treeTemplate.ClearNodes();
            // The root's null Tag marks it as not a template, so it cannot be applied or dragged.
            TreeListNode rootNode = treeTemplate.Nodes.Add(new object[] { m_chartTitle });
            rootNode.Tag = null;
            // If the directory is missing, only the root is shown.
            if (Directory.Exists(m_templateDir))
            {
                FileInfo[] files = new DirectoryInfo(m_templateDir).GetFiles();
                Array.Sort(files, (a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCulture));
                foreach (FileInfo file in files)
                {
                    // Only files with the template extension are listed: "A.PNT" matches ".pnt",
                    // and an empty m_templateExt matches only files without an extension.
                    if (!string.Equals(Path.GetExtension(file.Name), m_templateExt, StringComparison.OrdinalIgnoreCase))
                        continue;
                    TreeListNode fileNode = rootNode.Nodes.Add(new object[] { Path.GetFileNameWithoutExtension(file.Name) });
                    fileNode.Tag = m_templateDir + @"\" + file.Name;
                }
            }
            treeTemplate.ExpandAll();
            treeTemplate.EndUpdate();
            return true;
        }

        /// <summary>
        /// 显示当前应用的模板名称
        /// </summary>
        public void UpdateActiveTemplateName(string templateName)
        {
            labelActive.Text = "当前模板：" + templateName;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 应用节点对应的模板
        /// </summary>
        private bool ApplyNode(TreeListNode node)
        {
            // Returns false for no node, for the root (whose Tag is null) and when no handler is
            // attached.
            if (node == null)
                return false;
            string filePath = node.Tag as string;
            if (string.IsNullOrEmpty(filePath) || ApplyTemplateEvent == null)
                return false;
            return ApplyTemplateEvent(filePath);
        }
        #endregion

        #region 事件响应
        private void treeTemplate_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing any button focuses the node under the pointer, so the context menu's Apply
            // acts on the node that was right-clicked; pressing on empty space leaves the focus
            // unchanged.
            TreeListNode node = treeTemplate.GetNodeAt(e.Location);
            if (node == null)
                return;
            treeTemplate.SetFocusedNode(node);
        }

        private void treeTemplate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ApplyNode(treeTemplate.GetNodeAt(e.Location));
        }

        /// <summary>
        /// 只有模板文件节点可以拖拽到图版上
        /// </summary>
        private void treeTemplate_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
        {
            // The root cannot be dragged; file nodes can.
            if (e.Node == null || !(e.Node.Tag is string))
                e.CanDrag = false;
        }

        /// <summary>
        /// 模板列表内部不允许调整顺序
        /// </summary>
        private void treeTemplate_BeforeDropNode(object sender, BeforeDropNodeEventArgs e)
        {
            // Every drop inside the tree is cancelled, so dragging never reorders or reparents
            // nodes.
            e.Cancel = true;
        }

        private void menuApply_Click(object sender, EventArgs e)
        {
            ApplyNode(treeTemplate.FocusedNode);
        }

        private void menuRefresh_Click(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// 以默认设置新建模板，并刷新所有同类图版的模板列表
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            string name = textName.Text.Trim();
            // Rejects names that are empty after trimming or that contain characters not allowed
            // in file names, such as "a/b".
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOf('\\') >= 0)
            {
                XtraMessageBox.Show("请输入有效的模板名称！", "新建模板");
                return;
            }
            // The path is the directory, a backslash, the name and the extension, so a directory
            // "Tpl" with name "x" and extension ".pnt" gives "Tpl\x.pnt".
            string filePath = m_templateDir + @"\" + name + m_templateExt;
            if (File.Exists(filePath))
            {
                XtraMessageBox.Show("模板“" + name + "”已存在！", "新建模板");
                return;
            }
            // Without a handler nothing is created, and the directory is not created either.
            if (NewDefTemplateEvent == null)
                return;
            if (!Directory.Exists(m_templateDir))
                Directory.CreateDirectory(m_templateDir);
            if (!NewDefTemplateEvent(filePath))
                return;
            textName.Text = "";
            // UpdateUI runs only when the shared refresh is missing or reports failure.
            if (OnUpdateTemplateListEvent == null || !OnUpdateTemplateListEvent())
                UpdateUI();
        }
        #endregion
    }
}
