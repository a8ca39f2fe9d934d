/*
 * Builds one tab page per non-null cross line, each with an editor bound to that line. Edits reach
 * the lines only on OK, when every page saves its values; Cancel closes without saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELNEZAChart.Diagram;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using TeldaRex.Mod;

namespace TeldaRex.Form
{
    /// <summary>
    /// 十字线设置窗体：每条十字线一页，确定后应用到十字线
    /// </summary>
    public partial class CrossLineForm : XtraForm
    {
        private List<ModCrossLine> m_pageList = new List<ModCrossLine>();

        /// <param name="crossLineDict">页标题与十字线，第一条为X轴方向，第二条为Y轴方向</param>
        /// <param name="isShowCustomColorForm">是否用自定义颜色窗体选择颜色</param>
        public CrossLineForm(Dictionary<string, CrossLine> crossLineDict, bool isShowCustomColorForm)
        {
            InitializeComponent();
            int index = 0;
            foreach (KeyValuePair<string, CrossLine> pair in crossLineDict)
            {
                if (pair.Value != null)
                {
                    ModCrossLine page = new ModCrossLine(pair.Value, index, isShowCustomColorForm);
                    XtraTabPage tabPage = new XtraTabPage();
                    tabPage.Text = pair.Key;
                    tabPage.Controls.Add(page);
                    page.Dock = DockStyle.Fill;
                    xtraTabCrossLine.TabPages.AddRange(new XtraTabPage[] { tabPage });
                    m_pageList.Add(page);
                }
                // Counted for null entries too, so each page's index is its position in the
                // dictionary; with the first line null, the second page still gets 1.
                index++;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (ModCrossLine page in m_pageList)
                page.saveEditValue();
            // btnOK has no DialogResult of its own, so OK is set here after saving.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
