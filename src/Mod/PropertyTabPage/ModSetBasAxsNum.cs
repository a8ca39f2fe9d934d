/*
 * Binds one X or Y axis of an XY chart diagram to this page's editors. InitData finds the axis,
 * which is the main axis when the index is negative and otherwise a sub-axis by position, and
 * copies its settings into the controls. SaveValues writes the controls back onto the same axis
 * object and onto the diagram's major grid pen for that direction. The set-mode combo enables and
 * disables editors, and SaveValues writes the range, log base, decimal places and step only from
 * enabled editors, so the mode shown at save time decides which of these are kept. InitData must
 * run first; until it does, SaveValues returns without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DotNetUtilites;
using BELNEZAChart;

namespace TeldaRex.Mod.PropertyTabPage
{
    /// <summary>
    /// 图表模块
    /// </summary>
    public partial class ModSetBasAxsNum : DevExpress.XtraEditors.XtraUserControl, IChartPropTabPage
    {
        /// <summary>
        /// 当前选中的图表单元
        /// </summary>
        Unit.XYUnit.XYUnit m_attachUnit = null;
        /// <summary>
        /// 关联的图表
        /// </summary>
        BELNEZAChart.Chart.BaseChart m_attachChart = null;
        /// <summary>
        /// 关联的图表坐标系
        /// </summary>
        BELNEZAChart.Diagram.DiagramXY m_attachDiagram = null;
        /// <summary>
        /// 关联的图表坐标轴
        /// </summary>
        BELNEZAChart.Axis.BaseAxis m_attachAxis = null;
        /// <summary>
        /// Created only when IS_HEX_COLOR_FORM is set, and used only in that same branch of
        /// Font_ButtonClick, so it stays null otherwise.
        /// </summary>
        DotNetBaseUI.Form.SelColorForm m_selClrform = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModSetBasAxsNum(bool isXAxis = true, int axisIndex = -1)
        {
            InitializeComponent();
            this.m_isXAxis = isXAxis;
            // A negative index selects the diagram's main axis. Zero or more selects that position
            // in the sub-axis list in InitData.
            this.m_axisIndex = axisIndex;
            if (Constant.Environment.IS_HEX_COLOR_FORM)
                m_selClrform = new DotNetBaseUI.Form.SelColorForm();

            // Fills the mode combo with all four modes. A later SetTemplateEnable(false) narrows
            // it to DataMaxMin and Fix.
            SetTemplateEnable(true);
            // Both range editors share these handlers. Validating stores the message in errorTxt
            // and cancels, and InvalidValue then shows that stored message.
            this.txt1.InvalidValue += Text_InvalidValue;
            this.txt2.InvalidValue += Text_InvalidValue;
            this.txt1.Validating += Text_Validating;
            this.txt2.Validating += Text_Validating;
        }

        private void Text_Validating(object sender, CancelEventArgs e)
        {
            // A value that fails to parse counts as 0. For example, min "abc" with max "5" passes
            // as 0 < 5, but two empty boxes give 0 >= 0 and cancel. Equal values such as 10 and 10
            // also cancel, so the maximum must be strictly greater.
            double minValue = 0.0, maxValue = 0.0;
            double.TryParse(Convert.ToString(this.txt1.EditValue), out minValue);
            double.TryParse(Convert.ToString(this.txt2.EditValue), out maxValue);
            if (minValue >= maxValue)
            {
                errorTxt = string.Format("范围设置中，最大值应该大于最小值！");
                e.Cancel = true;
            }
        }
        private string errorTxt = "";
        private void Text_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = errorTxt;
        }

        /// <summary>
        /// layoutControlItem10 hosts the set-mode group, so this shows or hides the whole mode
        /// section. It always returns true.
        /// </summary>
        public bool SetAutoVisible(bool visible)
        {
            if (visible)
                this.layoutControlItem10.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            else
                this.layoutControlItem10.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            return true;
        }
        /// <summary>
        /// True offers all four modes and shows the template-name field. False offers only
        /// DataMaxMin and Fix and hides the field. It always returns true.
        /// </summary>
        public bool SetTemplateEnable(bool visible)
        {
            if (visible)
            {
                this.cbxSetMode.Properties.Items.Clear();
                this.cbxSetMode.Properties.Items.Add(BELNEZAChart.AxisSetMode.DataMaxMin);
                this.cbxSetMode.Properties.Items.Add(BELNEZAChart.AxisSetMode.Fix);
                this.cbxSetMode.Properties.Items.Add(BELNEZAChart.AxisSetMode.Template);
                this.cbxSetMode.Properties.Items.Add(BELNEZAChart.AxisSetMode.MatchTemplate);
                this.layoutControlItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.cbxSetMode.Properties.Items.Clear();
                this.cbxSetMode.Properties.Items.Add(BELNEZAChart.AxisSetMode.DataMaxMin);
                this.cbxSetMode.Properties.Items.Add(BELNEZAChart.AxisSetMode.Fix);
                this.layoutControlItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            return true;
        }

        /// <summary>
        /// 初始化值
        /// </summary>
        /// <param name="baseUnits">单元</param>
        public void InitData(TeldaRex.Unit.BaseUnit baseUnits)
        {
            // The unit is kept so that SaveValues can call the unit-level template methods. If the
            // unit is not an XYUnit, the field becomes null and nothing else is loaded.
            m_attachUnit = baseUnits as TeldaRex.Unit.XYUnit.XYUnit;
            if (m_attachUnit == null || baseUnits.AttachChart == null) return;
            // A direct call to the chart overload leaves m_attachUnit as it was. Template mode
            // then falls back to copying the template name into the title.
            InitData(m_attachUnit.AttachChart);
        }

        /// <summary>
        /// 初始化值
        /// </summary>
        /// <param name="baseChart">单元</param>
        public void InitData(BELNEZAChart.Chart.BaseChart baseChart)
        {
            m_attachChart = baseChart;
            // Non-XY diagrams leave m_attachDiagram null, which also makes SaveValues a no-op.
            m_attachDiagram = m_attachChart.GetDiagram() as BELNEZAChart.Diagram.DiagramXY;
            if (m_attachDiagram == null) return;
            if (m_isXAxis)
            {
                if (this.m_axisIndex < 0)
                    m_attachAxis = m_attachDiagram.GetAxisX(-1);
                else
                {
                    // m_axisIndex must lie within the sub-axis list returned here.
                    var axisSubs = m_attachDiagram.GetAllSubAxisX();
                    m_attachAxis = axisSubs[m_axisIndex];
                }
            }
            else
            {
                if (this.m_axisIndex < 0)
                    m_attachAxis = m_attachDiagram.GetAxisY(-1);
                else
                {
                    var axisSubs = m_attachDiagram.GetAllSubAxisY();
                    m_attachAxis = axisSubs[m_axisIndex];
                }
            }

            if (m_attachAxis == null) return;

            // Changing the selection can raise cbxSetMode_SelectedIndexChanged, which sets which
            // editors are enabled before the values below are loaded.
            this.cbxSetMode.SelectedItem = m_attachAxis.setMode;
            this.txtAxisTemplateName.Text = m_attachAxis.templateName;

            this.chk1.Checked = m_attachAxis.titleVisible;
            this.chk2.Checked = m_attachAxis.unitVisible;
            this.chk3.Checked = m_attachAxis.tickVisible;
            this.chk4.Checked = m_attachAxis.tickMinorVisible;
            this.chk5.Checked = m_attachAxis.legendVisible;
            this.chk6.Checked = m_attachAxis.isMajorGridLineVisible;
            this.chk7.Checked = m_attachAxis.isMinorGridLineVisible;


            // The range shown comes from wholeRange. SaveValues writes each parsed value to both
            // wholeRange and visualRange.
            this.txt1.Text = m_attachAxis.wholeRange.minValue.ToString();
            this.txt2.Text = m_attachAxis.wholeRange.maxValue.ToString();
            this.chk8.Checked = m_attachAxis.isReverse;

            // Index 0 is the first combo item (linear) and 1 the second (log). The log base is
            // editable only for log axes, and the step only for linear ones.
            this.cbx1.SelectedIndex = m_attachAxis.isLogAxis ? 1 : 0;
            this.txt3.Enabled = m_attachAxis.isLogAxis;
            this.txt3.Text = m_attachAxis.logValue.ToString();

            this.txt4.Text = m_attachAxis.roundDegree.ToString();

            this.txt5.Text = m_attachAxis.majorStep.ToString();
            this.txt5.Enabled = !m_attachAxis.isLogAxis;
            this.txt6.Text = m_attachAxis.minorCount.ToString();

            this.btnEdit1.Text = "测试标注1,2,3";
            this.btnEdit1.Font = m_attachAxis.legendFont;
            // The legend, title and unit brushes must be SolidBrush instances, or these casts
            // throw InvalidCastException.
            this.btnEdit1.Properties.Appearance.ForeColor = ((SolidBrush)m_attachAxis.legendBrush).Color;

            // The float width is turned into text so that it matches the "1" to "10" string items.
            // A width of 3 gives "3".
            this.cbxTickWidth.SelectedItem = m_attachAxis.tickPen.Width.ToString();
            this.cbxMinjorTickWidth.SelectedItem = m_attachAxis.tickMinorPen.Width.ToString();
            // Only the major tick color is loaded. SaveValues applies clrTick to both the major
            // and minor tick pens.
            this.clrTick.Color = m_attachAxis.tickPen.Color;

            this.btnEdit2.Text = m_attachAxis.title;
            this.btnEdit2.Font = m_attachAxis.titleFont;
            this.btnEdit2.Properties.Appearance.ForeColor = ((SolidBrush)m_attachAxis.titleBrush).Color;

            this.btnEdit3.Text = m_attachAxis.unit;
            this.btnEdit3.Font = m_attachAxis.unitFont;
            this.btnEdit3.Properties.Appearance.ForeColor = ((SolidBrush)m_attachAxis.unitBrush).Color;
            this.txtAxisTitle.Text = m_attachAxis.titleMargin.ToString();

            // The cast truncates the width, so 2.7 becomes 2.
            this.cbxAxis.EditValue = (int)m_attachAxis.pen.Width;
            clrAxis.Color = m_attachAxis.pen.Color;

            // Grid pens belong to the diagram, not to the axis, so every axis of the same
            // direction shares the pen edited here.
            if (m_isXAxis)
            {
                this.cbx2.EditValue = (int)m_attachDiagram.MajorPenX.Width;
                clr1.Color = m_attachDiagram.MajorPenX.Color;
            }
            else
            {
                this.cbx2.EditValue = (int)m_attachDiagram.MajorPenY.Width;
                clr1.Color = m_attachDiagram.MajorPenY.Color;
            }
        }

        /// <summary>
        /// 保存值
        /// </summary>
        public void SaveValues()
        {
            if (m_attachDiagram == null || m_attachAxis == null) return;

            // isChanged is set when the mode differs. It is also set when the mode stays Template
            // but the name text differs, for example "A" changed to "B". It decides whether the
            // range is recomputed at the end.
            bool isChanged = false;
            BELNEZAChart.AxisSetMode setMode = (BELNEZAChart.AxisSetMode)this.cbxSetMode.SelectedItem;
            if (m_attachAxis.setMode != setMode) isChanged = true;
            m_attachAxis.setMode = setMode;
            if (!isChanged)
                if (setMode == AxisSetMode.Template) if (!m_attachAxis.templateName.Equals(this.txtAxisTemplateName.Text)) isChanged = true;
            m_attachAxis.templateName = this.txtAxisTemplateName.Text;
            m_attachAxis.titleVisible = this.chk1.Checked;
            m_attachAxis.unitVisible = this.chk2.Checked;
            m_attachAxis.tickVisible = this.chk3.Checked;
            m_attachAxis.tickMinorVisible = this.chk4.Checked;
            m_attachAxis.legendVisible = this.chk5.Checked;
            m_attachAxis.isMajorGridLineVisible = this.chk6.Checked;
            m_attachAxis.isMinorGridLineVisible = this.chk7.Checked;

            // Min and max are parsed and written independently. Writing visualRange as well
            // replaces the current visible range with the whole range.
            double min = 0;
            if (this.txt1.Enabled)
            {
                // If the text does not parse, the stored value is shown again instead of being
                // changed.
                if (double.TryParse(this.txt1.Text, out min))
                    m_attachAxis.wholeRange.minValue = m_attachAxis.visualRange.minValue = min;
                else
                    this.txt1.Text = m_attachAxis.wholeRange.minValue.ToString();
            }
            double max = 0;
            if (this.txt2.Enabled)
            {
                if (double.TryParse(this.txt2.Text, out max))
                    m_attachAxis.wholeRange.maxValue = m_attachAxis.visualRange.maxValue = max;
                else
                    this.txt2.Text = m_attachAxis.wholeRange.maxValue.ToString();
            }

            m_attachAxis.isReverse = this.chk8.Checked;

            // In Template and MatchTemplate modes cbx1 is disabled, so the existing isLogAxis
            // value is kept.
            if (this.cbx1.Enabled)
            {
                if (this.cbx1.SelectedIndex == 0)
                    m_attachAxis.isLogAxis = false;
                else
                    m_attachAxis.isLogAxis = true;
            }


            int temp = 0;
            if (this.txt3.Enabled)
            {
                // This reads isLogAxis as just saved above. The base must be a positive integer,
                // so "0" or "2.5" is rejected and the old base is shown again.
                if (m_attachAxis.isLogAxis)
                {
                    if (int.TryParse(this.txt3.Text, out temp) && temp > 0)
                        m_attachAxis.logValue = temp;
                    else
                        this.txt3.Text = m_attachAxis.logValue.ToString();
                }
            }

            temp = 0;
            if (this.txt4.Enabled)
            {
                // Decimal places must be zero or more. For example, "-1" reverts the box to
                // roundDegree.
                if (int.TryParse(this.txt4.Text, out temp) && temp >= 0)
                    m_attachAxis.roundDegree = temp;
                else
                    this.txt4.Text = m_attachAxis.roundDegree.ToString();
            }
            float temp1 = 0;
            if (this.txt5.Enabled)
            {
                // The step is taken only for linear axes and must be positive.
                if (!m_attachAxis.isLogAxis)
                {
                    if (float.TryParse(this.txt5.Text, out temp1) && temp1 > 0)
                        m_attachAxis.majorStep = temp1;
                    else
                        this.txt5.Text = m_attachAxis.majorStep.ToString();
                }
            }
            temp = 0;
            // The minor tick count has no Enabled check, so it is written in every mode.
            if (int.TryParse(this.txt6.Text, out temp) && temp >= 0)
                m_attachAxis.minorCount = temp;
            else
                this.txt6.Text = m_attachAxis.minorCount.ToString();

            m_attachAxis.legendFont = this.btnEdit1.Font;
            ((SolidBrush)m_attachAxis.legendBrush).Color = this.btnEdit1.Properties.Appearance.ForeColor;

            // The width must parse as a positive integer. The combo only offers "1" to "10", so
            // the else branch restores the pen's own width when the text does not parse.
            if (int.TryParse(this.cbxTickWidth.SelectedItem.ToString(), out temp) && temp > 0)
                m_attachAxis.tickPen.Width = temp;
            else
                this.cbxTickWidth.SelectedItem = m_attachAxis.tickPen.Width.ToString();
            m_attachAxis.tickPen.Color = this.clrTick.Color;
            if (int.TryParse(this.cbxMinjorTickWidth.SelectedItem.ToString(), out temp) && temp > 0)
                m_attachAxis.tickMinorPen.Width = temp;
            else
                this.cbxMinjorTickWidth.SelectedItem = m_attachAxis.tickMinorPen.Width.ToString();
            // The minor tick pen takes the same color as the major one, because there is only one
            // tick color editor.
            m_attachAxis.tickMinorPen.Color = this.clrTick.Color;

            // The mode handler sets btnEdit2 to DisableTextEditor in Template and MatchTemplate
            // modes. The title text is then left to the template logic below, while its font and
            // color are still saved.
            if (this.btnEdit2.Properties.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard)
                m_attachAxis.title = this.btnEdit2.Text;
            m_attachAxis.titleFont = this.btnEdit2.Font;
            ((SolidBrush)m_attachAxis.titleBrush).Color = this.btnEdit2.Properties.Appearance.ForeColor;

            // The unit text is written in every mode, whether or not the title is.
            m_attachAxis.unit = this.btnEdit3.Text;
            m_attachAxis.unitFont = this.btnEdit3.Font;
            ((SolidBrush)m_attachAxis.unitBrush).Color = this.btnEdit3.Properties.Appearance.ForeColor;

            // The editor's mask allows only digits, so an empty box is the usual parse failure,
            // and it reverts to the current margin.
            if (int.TryParse(this.txtAxisTitle.Text, out temp))
                m_attachAxis.titleMargin = temp;
            else
                this.txtAxisTitle.Text = m_attachAxis.titleMargin.ToString();

            // EditValue is either a combo string "1" to "10" or the int set in InitData.
            // Convert.ToInt32 accepts both.
            m_attachAxis.pen.Width = Convert.ToInt32(cbxAxis.EditValue);
            m_attachAxis.pen.Color = clrAxis.Color;

            if (m_isXAxis)
            {
                m_attachDiagram.MajorPenX.Width = Convert.ToInt32(cbx2.EditValue);
                m_attachDiagram.MajorPenX.Color = clr1.Color;
            }
            else
            {
                m_attachDiagram.MajorPenY.Width = Convert.ToInt32(cbx2.EditValue);
                m_attachDiagram.MajorPenY.Color = clr1.Color;
            }


            // The recompute runs after every field is written, so it sees the new settings.
            // DataMaxMin has no branch and triggers nothing here.
            if (isChanged)
            {
                if (setMode == AxisSetMode.Fix)
                {
                    if (m_isXAxis)
                        m_attachChart.AutoWholeRangeX(m_axisIndex, false);
                    else
                        m_attachChart.AutoWholeRangeY(m_axisIndex, false);
                }
                else if (setMode == AxisSetMode.MatchTemplate)
                {
                    if (m_attachUnit != null)
                        m_attachUnit.AutoAxisByMatchTemplate(m_isXAxis, m_axisIndex, m_attachAxis);
                }
                else if (setMode == AxisSetMode.Template)
                {
                    // Without a unit, as after the chart-only InitData, the template name is
                    // copied into the axis title instead.
                    if (m_attachUnit != null)
                        m_attachUnit.AutoAxisRange(m_attachAxis);
                    else
                        m_attachAxis.title = m_attachAxis.templateName;
                }
            }
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Font_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit ctrl = sender as DevExpress.XtraEditors.ButtonEdit;
            if (ctrl == null) return;
            // The tag comes from the designer buttons, "Font" or "Color". btnEdit1, btnEdit2 and
            // btnEdit3 all share this handler.
            string tag = e.Button.Tag.ToString();
            if (tag.Equals("Font"))
            {
                // The dialog starts from the editor's current font. The chosen font stays on the
                // editor until SaveValues copies it to the axis.
                this.fontDialog.Font = ctrl.Font;
                if (fontDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    ctrl.Font = fontDialog.Font;
            }
            else if (tag.Equals("Color"))
            {
                // Either dialog writes only the editor's ForeColor, which SaveValues later copies
                // into the matching SolidBrush.
                if (Constant.Environment.IS_HEX_COLOR_FORM)
                {
                    this.m_selClrform.SetSelectColor(ctrl.Properties.Appearance.ForeColor);
                    if (this.m_selClrform.ShowDialog() != DialogResult.OK) return;
                    ctrl.Properties.Appearance.ForeColor = this.m_selClrform.SelectColor;
                }
                else
                {
                    colorDialog.Color = ctrl.Properties.Appearance.ForeColor;
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                        ctrl.Properties.Appearance.ForeColor = colorDialog.Color;
                }
            }
        }

        /// <summary>
        /// This overrides the step editor's state set by the mode handler. For example, Fix
        /// disables txt5, but then choosing linear here enables it again.
        /// </summary>
        private void cbx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbx1.SelectedIndex == 0)
                this.txt3.Enabled = false;
            else
                this.txt3.Enabled = true;

            this.txt5.Enabled = !this.txt3.Enabled;
        }

        /// <summary>
        /// The closed editor shows the DataTypeConverter.ToDesc text of the enum value instead of
        /// its name.
        /// </summary>
        private void cbxSetMode_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            e.DisplayText = DataTypeConverter.ToDesc((BELNEZAChart.AxisSetMode)e.Value);
        }

        /// <summary>
        /// The same ToDesc text is used for the drop-down list items, so the list and the closed
        /// editor show matching labels.
        /// </summary>
        private void cbxSetMode_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            e.DisplayText = DataTypeConverter.ToDesc((BELNEZAChart.AxisSetMode)e.Value);
        }

        private void cbxSetMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            var value = (BELNEZAChart.AxisSetMode)this.cbxSetMode.SelectedItem;
            // DataMaxMin: the range, scale type, decimal places and step are all editable, and the
            // title can be typed.
            if (value == BELNEZAChart.AxisSetMode.DataMaxMin)
            {
                this.txt1.Enabled = true;
                this.txt2.Enabled = true;
                this.cbx1.Enabled = true;
                this.txt4.Enabled = true;
                this.txt5.Enabled = true;
                this.txtAxisTemplateName.Enabled = false;
                this.btnEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
            else if (value == BELNEZAChart.AxisSetMode.Fix)
            {
                // Fix: min, max and step are locked, so SaveValues keeps their old values.
                this.txt1.Enabled = false;
                this.txt2.Enabled = false;
                this.cbx1.Enabled = true;
                this.txt4.Enabled = true;
                this.txt5.Enabled = false;
                this.txtAxisTemplateName.Enabled = false;
                this.btnEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
            else if (value == BELNEZAChart.AxisSetMode.MatchTemplate)
            {
                // MatchTemplate: the range, scale type, decimal places and template name are
                // locked, and the title cannot be typed. Only the step stays editable. txt3 is not
                // touched here and keeps the state set by cbx1.
                this.txt1.Enabled = false;
                this.txt2.Enabled = false;
                this.txtAxisTemplateName.Enabled = false;
                this.cbx1.Enabled = false;
                this.txt4.Enabled = false;
                this.txt5.Enabled = true;
                this.btnEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            }
            else if (value == BELNEZAChart.AxisSetMode.Template)
            {
                // Template: the same locks as MatchTemplate, except that the template name can be
                // edited. Its change is what SaveValues compares to decide on a recompute.
                this.txt1.Enabled = false;
                this.txt2.Enabled = false;
                this.cbx1.Enabled = false;
                this.txt4.Enabled = false;
                this.txt5.Enabled = true;
                this.txtAxisTemplateName.Enabled = true;
                this.btnEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            }
        }
    }
}
