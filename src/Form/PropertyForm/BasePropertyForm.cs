/*
 * Hosts property pages as tabs and writes them back to a chart unit. A subclass creates its pages
 * and loads them with InitPages in its constructor. It then fills the dictionary in
 * OnInitTabPageList. OnLoad wraps each page that is a Control in a tab. OK and Apply both call
 * ApplyAllPages, which has every page SaveValues and then raises ApplyParamEvent. Cancel closes
 * without saving, but values written by an earlier Apply stay written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTab;
using TeldaRex.Mod.PropertyTabPage;
using TeldaRex.Unit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 图版属性窗体基类：每个属性页一个标签页，确定/应用时各页写回属性并通知图版刷新
    /// </summary>
    public partial class BasePropertyForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 应用参数委托
        /// </summary>
        /// <returns></returns>
        public delegate bool ApplyParam();

        /// <summary>
        /// 属性写回图版后触发，图版据此刷新
        /// </summary>
        public event ApplyParam ApplyParamEvent;

        /// <summary>
        /// 当前承载的属性页，键为标签页名称
        /// </summary>
        private Dictionary<string, IChartPropTabPage> m_pageList = new Dictionary<string, IChartPropTabPage>();

        public BasePropertyForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 子类可处理该函数来实现对Page界面的动态填充 
        /// </summary>
        /// <param name="pageList">当前已有的pages</param>
        /// <returns></returns>
        protected virtual bool OnInitTabPageList(Dictionary<string, IChartPropTabPage> pageList)
        {
            // The default adds no pages, so the base form alone shows an empty tab control.
            return true;
        }

        /// <summary>
        /// 创建坐标轴属性页
        /// </summary>
        /// <param name="isXAxis">是否X轴</param>
        /// <param name="axisIndex">轴索引，-1为主轴，其余为子轴序号</param>
        /// <param name="isValAxis">true时为数字轴，false时为文本轴</param>
        /// <param name="isAutoRangeShow">数字轴是否显示自动区间设置</param>
        /// <returns></returns>
        protected static IChartPropTabPage CreateAxisPage(bool isXAxis, int axisIndex, bool isValAxis, bool isAutoRangeShow = true)
        {
            // A text-axis page ignores isAutoRangeShow; only the numeric page receives
            // SetAutoVisible.
            if (!isValAxis) return new ModSetBasAxsTxt(isXAxis, axisIndex);

            ModSetBasAxsNum axsNum = new ModSetBasAxsNum(isXAxis, axisIndex);
            axsNum.SetAutoVisible(isAutoRangeShow);
            return axsNum;
        }

        /// <summary>
        /// 从图元载入各属性页
        /// </summary>
        /// <param name="baseUnits">绑定的图元</param>
        /// <param name="pages">属性页</param>
        /// <returns></returns>
        protected static bool InitPages(BaseUnit baseUnits, params IChartPropTabPage[] pages)
        {
            foreach (IChartPropTabPage page in pages)
            {
                page.InitData(baseUnits);
            }
            return true;
        }

        /// <summary>
        /// 窗体显示前由子类给出属性页，每页一个标签页
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Dictionary.Add throws on a repeated key. Clearing first keeps a subclass's Add calls
            // from colliding with keys already present.
            m_pageList.Clear();
            // The return value is ignored; the dictionary contents alone decide which tabs appear.
            OnInitTabPageList(m_pageList);

            List<XtraTabPage> tabPages = new List<XtraTabPage>();
            foreach (KeyValuePair<string, IChartPropTabPage> item in m_pageList)
            {
                // A page that is not a Control gets no tab but stays in m_pageList, so
                // ApplyAllPages still calls its SaveValues.
                Control pageCtrl = item.Value as Control;
                if (pageCtrl == null) continue;

                XtraTabPage tabPage = new XtraTabPage();
                tabPage.Text = item.Key;
                pageCtrl.Dock = DockStyle.Fill;
                tabPage.Controls.Add(pageCtrl);
                tabPages.Add(tabPage);
            }
            this.tabCtrlProp.TabPages.AddRange(tabPages.ToArray());
        }

        /// <summary>
        /// 各属性页写回属性，然后通知图版
        /// </summary>
        /// <returns></returns>
        private bool ApplyAllPages()
        {
            // Every page saves before the event is raised, so handlers see all pages' values
            // written.
            foreach (IChartPropTabPage page in m_pageList.Values)
            {
                page.SaveValues();
            }
            // With no subscriber the apply counts as success. With several subscribers the
            // multicast call returns only the last handler's result.
            if (ApplyParamEvent == null) return true;
            return ApplyParamEvent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The result of ApplyAllPages is not checked, so the form closes with OK even if a
            // handler returned false.
            ApplyAllPages();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyAllPages();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
