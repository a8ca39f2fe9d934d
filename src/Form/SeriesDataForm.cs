/*
 * Tool window that lists the series of a bound chart in a combo box and shows the selected series'
 * data in the embedded ModElemData grid. SetChart fills the combo, picks the focused series or the
 * first one, and displays it. Later combo changes show the chosen series. A row focused in the
 * grid focuses the matching element on the chart and redraws it. m_seriesList stays index-aligned
 * with the combo items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELNEZAChart.Chart;
using BELNEZAChart.Series;
using DevExpress.XtraEditors;
using TeldaRex.Unit;

namespace TeldaRex.Form.PropertyForm
{
    /// <summary>
    /// 系列数据窗体：列出图版中各系列的数据，全局唯一（Environment.SeriesData），关闭时只隐藏
    /// </summary>
    public partial class SeriesDataForm : XtraForm
    {
        private BaseChart m_attachChart = null;
        private List<BaseSeries> m_seriesList = new List<BaseSeries>();
        /// <summary>
        /// Set while SetChart rebuilds the combo so the change handler does not show series
        /// mid-rebuild; SetChart shows the chosen one itself afterwards.
        /// </summary>
        private bool m_isLoading = false;

        public SeriesDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定图版，列出其系列并显示焦点系列（无焦点时为第一个系列）的数据
        /// </summary>
        public bool SetChart(BaseChart attachChart, UnitType unitType)
        {
            m_attachChart = attachChart;
            m_elemData.SetChart(attachChart, unitType);
            // A null chart, or GetAllSeries returning null, leaves an empty list, so the combo
            // ends up empty and nothing is shown.
            m_seriesList = attachChart == null ? null : attachChart.GetAllSeries();
            if (m_seriesList == null)
                m_seriesList = new List<BaseSeries>();

            // Example: three series with the second focused give 1; none focused gives 0; no
            // series gives -1. If several are focused, the last one wins.
            int selIdx = m_seriesList.Count > 0 ? 0 : -1;
            m_isLoading = true;
            cbxSeries.Properties.Items.Clear();
            for (int i = 0; i < m_seriesList.Count; i++)
            {
                cbxSeries.Properties.Items.Add(m_seriesList[i].NameOneLine);
                if (m_seriesList[i].View != null && m_seriesList[i].View.IsFocused)
                    selIdx = i;
            }
            cbxSeries.SelectedIndex = selIdx;
            m_isLoading = false;
            // Returns false when there is no series to show.
            return ShowSeries(selIdx);
        }

        private bool ShowSeries(int index)
        {
            // Rejects the -1 left by an empty or cleared combo.
            if (index < 0 || index >= m_seriesList.Count)
                return false;
            return m_elemData.UpdateToUI(m_seriesList[index]);
        }

        private void cbxSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isLoading)
                return;
            ShowSeries(cbxSeries.SelectedIndex);
        }

        /// <summary>
        /// 表格中选中数据时，在图版上聚焦对应的点
        /// </summary>
        private bool elemData_FocusedDataEvent(int srcDatIdx)
        {
            // The combo index doubles as the list index because both were filled in the same
            // order.
            int index = cbxSeries.SelectedIndex;
            if (m_attachChart == null || index < 0 || index >= m_seriesList.Count)
                return false;
            m_seriesList[index].View.FocuseElemBySrcDatIdx(srcDatIdx);
            m_attachChart.RefreshChart();
            return true;
        }

        /// <summary>
        /// 用户关闭时只隐藏窗体，以便再次显示
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only closes made by the user are cancelled and turned into Hide; closes for any
            // other reason go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
