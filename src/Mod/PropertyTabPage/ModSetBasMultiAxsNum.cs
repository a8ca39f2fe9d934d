/*
 * Edits the axes of a radar chart. InitData takes the chart's DiagramRadar and fills the shared
 * checkboxes and style editors from its primary X axis. It then binds the grid to AxisRadar copies
 * of the primary and sub X axes. SaveValues validates those copies, writes the diagram settings,
 * copies each grid row back onto the live axis at the same index, and applies the shared options
 * to every axis. Nothing on the chart changes until SaveValues runs. The mode combo makes the
 * min/max columns read-only in Auto mode, and on save it asks the chart for automatic ranges and
 * stores the choice on the unit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BELNEZAChart;
using BELNEZAChart.Axis;
using BELNEZAChart.Chart;
using TeldaRex.Unit;
using BELNEZAChart.Diagram;
using TeldaRex.Unit.RadarUnit;

namespace TeldaRex.Mod.PropertyTabPage
{
    public partial class ModSetBasMultiAxsNum : XtraUserControl, IChartPropTabPage
    {
        private BaseChart m_attachChart = null;
        private RadarUnit m_radar = null;
        private DiagramRadar m_attachDiagram = null;
        /// <summary>
        /// Live axes, primary first and then the sub axes. SaveValues pairs this list with the grid
        /// rows by index, so the two must keep the same order and count.
        /// </summary>
        private List<BaseAxis> m_axisList = new List<BaseAxis>();

        /// <summary>
        /// Created only when IS_HEX_COLOR_FORM is set, and Font_ButtonClick uses it only under that
        /// same flag.
        /// </summary>
        private DotNetBaseUI.Form.SelColorForm m_selClrform = null;

        public ModSetBasMultiAxsNum()
        {
            InitializeComponent();

            if (TeldaRex.Constant.Environment.IS_HEX_COLOR_FORM) m_selClrform = new DotNetBaseUI.Form.SelColorForm();

            // The items are AxisSetMode values, not strings, and the CustomDisplayText handlers
            // turn them into text. Index 0 is Manual and index 1 is Auto, and InitData and
            // SaveValues rely on those indexes.
            cbxSetMode.Properties.Items.Clear();
            cbxSetMode.Properties.Items.Add(AxisSetMode.Manual);
            cbxSetMode.Properties.Items.Add(AxisSetMode.Auto);
            // The SelectedIndexChanged handler is already attached by InitializeComponent, so this
            // call also leaves the min/max columns editable.
            cbxSetMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns without loading anything when the unit has no chart. If the unit is not a
        /// RadarUnit, m_radar stays null, the mode shows Manual and SaveValues stores no mode flag.
        /// </summary>
        public void InitData(BaseUnit baseUnits)
        {
            if (baseUnits.AttachChart == null) return;

            m_radar = baseUnits as TeldaRex.Unit.RadarUnit.RadarUnit;
            InitData(baseUnits.AttachChart);
        }

        public void InitData(BaseChart baseChart)
        {
            m_attachChart = baseChart;
            m_attachDiagram = m_attachChart.GetDiagram() as DiagramRadar;

            // If the diagram is not a DiagramRadar, m_attachDiagram stays null and SaveValues
            // returns at once.
            if (m_attachDiagram == null) return;

            chk8.Checked = m_attachDiagram.isDeasil;
            txt1.Text = m_attachDiagram.transformAngle.ToString();

            // Combo index 1 ("圆") maps to D3, and every other value maps to D2; SaveValues
            // reverses this mapping.
            if (m_attachDiagram.drawBorderLineType == DrawBorderLineType.D3)
                cbx1.SelectedIndex = 1;
            else
                cbx1.SelectedIndex = 0;

            // The shared checkboxes, title style and range format are all read from this one axis.
            BaseAxis axis = m_attachDiagram.GetAxisX(-1);
            chk1.Checked = axis.titleVisible;
            chk2.Checked = axis.unitVisible;
            chk3.Checked = axis.tickVisible;
            chk4.Checked = axis.tickMinorVisible;
            chk5.Checked = axis.legendVisible;
            chk6.Checked = axis.isMajorGridLineVisible;
            chk7.Checked = axis.isMinorGridLineVisible;
            AxisRadar axisRadar = axis as AxisRadar;

            chk9.Checked = axisRadar.isRangeInTitle;

            // The caption here is fixed. Only the editor's Font and ForeColor carry the title
            // style, and SaveValues reads them back.
            btnTitle.Text = "标题样式";
            btnTitle.Font = axisRadar.titleFont;
            btnTitle.Properties.Appearance.ForeColor = (axis.titleBrush as System.Drawing.SolidBrush).Color;

            // The button text holds the range format string that is edited in place.
            btnRangeInTitle.Text = axisRadar.fomartStr;
            btnRangeInTitle.Font = axisRadar.rangeInTitleFont;
            btnRangeInTitle.Properties.Appearance.ForeColor = (axisRadar.rangeInTitleBrush as System.Drawing.SolidBrush).Color;

            if (m_radar == null || m_radar.IsAutoAxisRange == false)
                cbxSetMode.SelectedIndex = 0;
            else
                cbxSetMode.SelectedIndex = 1;

            // Cleared first so that repeated InitData calls do not add the axes again.
            m_axisList.Clear();
            m_axisList.Add(axis);
            List<BaseAxis> subAxisList = m_attachDiagram.GetAllSubAxisX();
            m_axisList.AddRange(subAxisList);

            // The widths are cut to int to match the 1–10 items in the combos.
            cbx2.EditValue = (int)m_attachDiagram.MajorPenX.Width;
            clr1.Color = m_attachDiagram.MajorPenX.Color;

            cbx3.EditValue = (int)m_attachDiagram.BorderPen.Width;
            clr2.Color = m_attachDiagram.BorderPen.Color;

            // The grid binds to copies, so edits in the grid leave the live axes alone until
            // SaveValues copies them back.
            List<BELNEZAChart.Axis.BaseAxis> data = new List<BaseAxis>();
            foreach (var tempAxis in m_axisList)
            {
                BELNEZAChart.Axis.AxisRadar radarAxis = new BELNEZAChart.Axis.AxisRadar();
                radarAxis.Copy(tempAxis);
                data.Add(radarAxis);
            }
            gridCtrlAxis.DataSource = data;
        }

        public void SaveValues()
        {
            if (m_attachDiagram == null) return;

            List<BELNEZAChart.Axis.BaseAxis> tempAxis = gridCtrlAxis.DataSource as List<BELNEZAChart.Axis.BaseAxis>;

            // Every row is checked before anything is written, and the first bad row shows a
            // message and stops the whole save. For example, min 10 and max 10 give start >= end,
            // so the save is rejected.
            foreach (BELNEZAChart.Axis.BaseAxis a in tempAxis)
            {
                if (a.majorStep <= 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(a.Title + "轴的步长必须大于0", "参数错误");
                    return;
                }
                double start = Convert.ToDouble(a.wholeRange.minValue);
                double end = Convert.ToDouble(a.wholeRange.maxValue);
                if (start >= end)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(a.Title + "轴的范围错误", "参数错误");
                    return;
                }
            }

            m_attachDiagram.isDeasil = chk8.Checked;
            // If the text does not parse, the angle stays 0.
            double tempAngle = 0;
            double.TryParse(txt1.Text, out tempAngle);
            m_attachDiagram.transformAngle = tempAngle;
            if (cbx1.SelectedIndex == 1)
                m_attachDiagram.drawBorderLineType = DrawBorderLineType.D3;
            else
                m_attachDiagram.drawBorderLineType = DrawBorderLineType.D2;

            // Pairs the lists by position, relying on the order built in InitData.
            for (int i = 0; i < m_axisList.Count; i++) m_axisList[i].Copy(tempAxis[i]);

            var isRangeInTitlePresent = false;
            // A format such as "{0}-{1}" is accepted. A text that lacks either placeholder is not
            // stored, and the button's text is reset to the axis's current format in the loop
            // below.
            isRangeInTitlePresent = btnRangeInTitle.Text.Contains("{0}") && btnRangeInTitle.Text.Contains("{1}");

            // Starts at -1 and is raised after each call. The first axis in the list gets
            // AutoWholeRangeX(-1, ...) and the sub axes get 0, 1, 2 and so on.
            int index = -1;
            m_attachDiagram.MajorPenX.Width = Convert.ToInt32(cbx2.EditValue);
            m_attachDiagram.MajorPenX.Color = clr1.Color;
            m_attachDiagram.BorderPen.Width = Convert.ToInt32(cbx3.EditValue);
            m_attachDiagram.BorderPen.Color = clr2.Color;

            // The shared checkbox, font and colour values overwrite the same settings on every
            // axis, whatever the grid rows copied in.
            foreach (var axis in m_axisList)
            {
                axis.titleVisible = chk1.Checked;
                axis.unitVisible = chk2.Checked;
                axis.tickVisible = chk3.Checked;
                axis.tickMinorVisible = chk4.Checked;
                axis.legendVisible = chk5.Checked;
                axis.isMajorGridLineVisible = chk6.Checked;
                axis.isMinorGridLineVisible = chk7.Checked;

                axis.titleFont = btnTitle.Font;
                (axis.titleBrush as System.Drawing.SolidBrush).Color = btnTitle.Properties.Appearance.ForeColor;

                AxisRadar radarAxis = axis as AxisRadar;

                // Only in Auto mode are the ranges recomputed, replacing the min/max values copied
                // from the grid.
                if (cbxSetMode.SelectedIndex == 1) m_attachChart.AutoWholeRangeX(index, false);

                index++;

                if (radarAxis != null)
                {
                    radarAxis.isRangeInTitle = chk9.Checked;
                    radarAxis.rangeInTitleFont = btnRangeInTitle.Font;
                    (radarAxis.rangeInTitleBrush as System.Drawing.SolidBrush).Color = btnRangeInTitle.Properties.Appearance.ForeColor;

                    if (isRangeInTitlePresent) radarAxis.fomartStr = btnRangeInTitle.Text;
                    else btnRangeInTitle.Text = radarAxis.fomartStr;
                }
            }

            // InitData reads this flag back to choose the mode shown.
            if (m_radar != null)
            {
                if (cbxSetMode.SelectedIndex == 1) m_radar.IsAutoAxisRange = true;
                else m_radar.IsAutoAxisRange = false;
            }
        }

        /// <summary>
        /// Shows the -1 major count as "无" in the dropdown list; the two handlers below cover the
        /// editor text and the grid cells.
        /// </summary>
        private void repositoryItemCbxMajorCnt_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.DisplayText == "-1") e.DisplayText = "无";
        }

        private void repositoryItemCbxMajorCnt_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.DisplayText == "-1") e.DisplayText = "无";
        }

        private void gridViewAxis_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // The grid's format rule greys the step column whenever MajorCnt is not -1.
            if (e.Column == gridColMajorCnt && e.DisplayText == "-1") e.DisplayText = "无";
        }

        /// <summary>
        /// Cancelling keeps focus in the editor. Text that does not parse and negative angles are
        /// rejected, while 0 is allowed.
        /// </summary>
        private void textEdit1_Properties_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double angle = 0;
            if (!double.TryParse(txt1.Text, out angle))
            {
                e.Cancel = true;
                return;
            }

            if (angle < 0)
                e.Cancel = true;
        }

        /// <summary>
        /// Shared by btnTitle and btnRangeInTitle, whose buttons carry the Tag "Font" or "Color".
        /// The chosen style is kept on the editor itself, where SaveValues reads it.
        /// </summary>
        private void Font_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit edit = sender as DevExpress.XtraEditors.ButtonEdit;
            if (edit == null) return;

            string strTag = e.Button.Tag.ToString();

            if (strTag.Equals("Font"))
            {
                fontDialog.Font = edit.Font;
                if (fontDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    edit.Font = fontDialog.Font;
            }
            else if (strTag.Equals("Color"))
            {
                // When the flag is set, the hex colour form created in the constructor is used
                // instead of colorDialog.
                if (TeldaRex.Constant.Environment.IS_HEX_COLOR_FORM)
                {
                    m_selClrform.SetSelectColor(edit.Properties.Appearance.ForeColor);
                    if (m_selClrform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        edit.Properties.Appearance.ForeColor = m_selClrform.SelectColor;
                }
                else
                {
                    colorDialog.Color = edit.Properties.Appearance.ForeColor;
                    if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        edit.Properties.Appearance.ForeColor = colorDialog.Color;
                }
            }
        }

        /// <summary>
        /// Checks only the LogVal and Step columns, and every other column passes. Text that does
        /// not parse leaves val at 0 and is rejected like any value &lt;= 0; for example "abc"
        /// gives 0, so the cell is invalid.
        /// </summary>
        private void gridViewAxis_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (gridViewAxis.FocusedColumn == gridColLogVal)
            {
                //验证底是否正确
                float val = 0;
                float.TryParse(e.Value.ToString(), out val);
                if (val <= 0)
                {
                    e.Valid = false;
                    e.ErrorText = "底输入值错误";
                }
            }

            if (gridViewAxis.FocusedColumn == gridColStep)
            {
                float val = 0;
                float.TryParse(e.Value.ToString(), out val);
                if (val <= 0)
                {
                    e.Valid = false;
                    e.ErrorText = "步长必须大于0";
                }
            }
        }

        #region auto or manual mode

        /// <summary>
        /// Turns the enum value into its description for display; a null value keeps the default
        /// text.
        /// </summary>
        private void cbxSetMode_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            e.DisplayText = DotNetUtilites.DataTypeConverter.ToDesc((AxisSetMode)e.Value);
        }

        private void cbxSetMode_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            e.DisplayText = DotNetUtilites.DataTypeConverter.ToDesc((AxisSetMode)e.Value);
        }

        /// <summary>
        /// Auto mode locks the min/max columns, since in that mode SaveValues gets the ranges from
        /// AutoWholeRangeX. Manual mode unlocks them.
        /// </summary>
        private void cbxSetMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            AxisSetMode mode = (AxisSetMode)cbxSetMode.SelectedItem;

            if (mode == AxisSetMode.Manual)
            {
                gridColMinVal.OptionsColumn.AllowEdit = true;
                gridColMinVal.OptionsColumn.ReadOnly = false;
                gridColMaxVal.OptionsColumn.AllowEdit = true;
                gridColMaxVal.OptionsColumn.ReadOnly = false;
            }
            else if (mode == AxisSetMode.Auto)
            {
                gridColMinVal.OptionsColumn.AllowEdit = false;
                gridColMinVal.OptionsColumn.ReadOnly = true;
                gridColMaxVal.OptionsColumn.AllowEdit = false;
                gridColMaxVal.OptionsColumn.ReadOnly = true;
            }
        }
        #endregion
    }
}
