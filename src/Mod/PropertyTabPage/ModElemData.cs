/*
 * Shows one chart series' source data in an editable grid and keeps grid focus and chart focus in
 * step. SetChart stores the chart and unit type. UpdateToUI then binds the series data, uses the
 * diagram's axes to decide whether the X and Y columns can be edited or show custom tick labels,
 * and moves the grid to the series' first focused point. A cell edit recomputes the series draw
 * data and refreshes the chart, and a focus move reports the data index through FocusedDataEvent.
 * UpdateToUI fills the custom tick lists and the cell drawing handler reads them.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using BELNEZAChart.Axis;
using BELNEZAChart.Chart;
using BELNEZAChart.Diagram;
using BELNEZAChart.Series;
using TeldaRex.Unit;

namespace TeldaRex.Mod.PropertyTabPage {
    public partial class ModElemData : XtraUserControl, IElemPropTabPage {
        /// <summary>
        /// Receives the data-source index of the newly focused row; the bool result is ignored
        /// here.
        /// </summary>
        public delegate bool FocusedData(int srcDatIdx);

        public event FocusedData FocusedDataEvent;

        /// <summary>
        /// When false, focus moves in the grid are neither recorded in m_fstFocusIdx nor reported
        /// through FocusedDataEvent.
        /// </summary>
        public bool IsFocusChangedEnable = true;
        protected BaseSeries m_attachSeries = null;
        protected BaseChart m_attachChart = null;
        /// <summary>
        /// First focused source-data index, or -1 when the series reports none.
        /// </summary>
        protected int m_fstFocusIdx = -1;
        protected UnitType m_UnitType;
        /// <summary>
        /// Value/label pairs of a custom-tick X axis; null means raw X values are drawn unchanged.
        /// </summary>
        private List<KeyValuePair<object, string>> m_customX = null;
        private List<KeyValuePair<object, string>> m_customY = null;

        public ModElemData(BaseChart chart, bool isEdit = true) {
            InitializeComponent();
        }

        /// <summary>
        /// Call before UpdateToUI; with no chart, UpdateToUI binds the data but leaves column
        /// captions and edit flags as they were.
        /// </summary>
        public bool SetChart(BaseChart attachChart, UnitType type) {
            m_attachChart = attachChart;
            m_UnitType = type;
            return true;
        }

        /// <summary>
        /// Returns false only for a null series, otherwise the result of UpdateFocusedSrcDatIdx.
        /// </summary>
        public virtual bool UpdateToUI(BaseSeries attachSeries) {
            if (attachSeries == null)
                return false;
            m_attachSeries = attachSeries;
            gridCtrlData.DataSource = m_attachSeries.Data;

            // Cleared so tick labels from a previously shown series are not applied to this one.
            m_customX = null;
            m_customY = null;
            if (m_attachChart != null) {
                BaseDiagram diagram = m_attachChart.GetDiagram() as BaseDiagram;
                if (diagram != null) {
                    bool visible = true;
                    BaseAxis axisX = diagram.GetAxisX(attachSeries.View.XAxisIndex);
                    // Custom ticks or a missing X axis both make the column read-only; with custom
                    // ticks the labels replace raw values when drawn.
                    if (axisX != null && axisX.IsCustomTick) {
                        visible = false;
                        m_customX = axisX.GetCustomTicks();
                    } else if (axisX == null)
                        visible = false;
                    gridColX.OptionsColumn.AllowEdit = visible;
                    gridColX.OptionsColumn.ReadOnly = !visible;

                    if (diagram is DiagramRadar)
                        gridColX.Caption = "数值";
                    else if (axisX != null && !string.IsNullOrEmpty(axisX.title))
                        gridColX.Caption = axisX.title;

                    // The flag is reused, so it is reset before the Y axis is judged on its own.
                    visible = true;
                    BaseAxis axisY = diagram.GetAxisY(attachSeries.View.YAxisIndex);
                    if (axisY != null && axisY.IsCustomTick) {
                        visible = false;
                        m_customY = axisY.GetCustomTicks();
                    } else if (axisY == null) {
                        //特殊处理雷达图Y轴状态
                        visible = false;
                        // A radar diagram without a Y axis shows its axis titles in place of Y
                        // values and renames the column.
                        var radarDiag = diagram as DiagramRadar;
                        if (radarDiag != null) {
                            m_customY = radarDiag.AxisTitle2Y();
                            gridColY.Caption = "轴名称";
                        }
                    }

                    gridColY.OptionsColumn.AllowEdit = visible;
                    gridColY.OptionsColumn.ReadOnly = !visible;
                    if (axisY != null && !string.IsNullOrEmpty(axisY.title))
                        gridColY.Caption = axisY.title;
                }
            }
            return UpdateFocusedSrcDatIdx();
        }

        public bool UpdateFromUI() {
            return true;
        }

        /// <summary>
        /// Returns false when no series is attached.
        /// </summary>
        public bool UpdateFocusedSrcDatIdx() {
            if (m_attachSeries == null)
                return false;
            List<int> focuse = m_attachSeries.View.GetFocusedSrcDataIndex();
            if (focuse.Count < 1)
                m_fstFocusIdx = -1;
            else
                m_fstFocusIdx = focuse[0];

            // Focused indices {5, 9} put data row 5 on top and focus it; an empty list (-1) or
            // index 0 both use row 0.
            if (m_fstFocusIdx > 0)
                gridViewData.TopRowIndex = gridViewData.GetRowHandle(m_fstFocusIdx);
            else
                gridViewData.TopRowIndex = gridViewData.GetRowHandle(0);
            gridViewData.FocusedRowHandle = gridViewData.TopRowIndex;
            return true;
        }

        public bool ExportData(string filePath) {
            gridCtrlData.ExportToXlsx(filePath);
            return true;
        }

        /// <summary>
        /// Matches by string form, first match wins; CR LF pairs in the label become spaces, and no
        /// match yields an empty string.
        /// </summary>
        private string FindCustom(List<KeyValuePair<object, string>> findMap, object value) {
            string val = value.ToString();
            foreach (var key in findMap) {
                if (key.Key.ToString().Equals(val))
                    return Regex.Replace(key.Value, "\\r\\n", " ");
            }
            return "";
        }

        private void gridViewData_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            if (!IsFocusChangedEnable)
                return;
            // The view's row handle is converted to a data-source index; negative or out-of-range
            // indices are ignored.
            int focusedRowHandle = gridViewData.GetDataSourceRowIndex(e.FocusedRowHandle);
            if (focusedRowHandle < 0 || focusedRowHandle >= m_attachSeries.Data.Count)
                return;
            m_fstFocusIdx = focusedRowHandle;
            if (FocusedDataEvent == null)
                return;
            FocusedDataEvent(focusedRowHandle);
        }

        private void gridViewData_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
            if (m_attachSeries == null || m_attachChart == null)
                return;
            // Draw data is recalculated before the edited element is focused and the chart
            // refreshed, so the redraw shows the new value.
            m_attachChart.CalSeriesDrawData(m_attachSeries);
            m_attachSeries.View.FocuseElemBySrcDatIdx(gridViewData.GetDataSourceRowIndex(e.RowHandle));
            m_attachChart.RefreshChart();
        }

        /// <summary>
        /// Only the shown text changes; the stored cell value stays as it was.
        /// </summary>
        private void gridViewData_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            if (m_customX != null && e.Column == gridColX) {
                e.DisplayText = FindCustom(m_customX, e.CellValue);
                // For time units a numeric X value is shown as the date FromOADate gives,
                // replacing the tick label; non-numeric values keep the label.
                if (m_UnitType == UnitType.TimeVal) {
                    try {
                        double time = 0.0;
                        if (double.TryParse(Convert.ToString(e.CellValue), out time))
                            e.DisplayText = DateTime.FromOADate(time).ToString();
                    } catch { ; }
                }
            } else if (m_customY != null && e.Column == gridColY) {
                e.DisplayText = FindCustom(m_customY, e.CellValue);
            }
        }

        private void repVisible_Toggled(object sender, EventArgs e) {
            // Closing the editor commits the check state at once, so CellValueChanged fires and
            // the chart redraws without waiting for the cell to lose focus.
            gridViewData.CloseEditor();
        }

        private void repChkVisible_CheckedChanged(object sender, EventArgs e) {
            gridViewData.CloseEditor();
        }
    }
}
