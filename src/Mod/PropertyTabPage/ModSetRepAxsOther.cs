/*
 * Loads the title and legend settings of an assembled unit into editors, then writes the edited
 * values back to that unit and to the legend of every chart it contains. InitData(BaseUnit) stores
 * the unit and fills the controls, and SaveValues later reads the same controls back. Both methods
 * return early unless the unit is a BaseAssUnit. The dock-mode combos hold enum values, and the
 * two dictionaries supply their displayed labels. The font and color buttons store the user's
 * choice in the editor's own Font or Appearance.ForeColor, and SaveValues reads those properties
 * as title font, title color and border pen color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BELNEZAChart;
using DevExpress.XtraEditors.Controls;
using DotNetBaseUI.Form;

namespace TeldaRex.Mod.PropertyTabPage
{
    public partial class ModSetRepAxsOther : XtraUserControl, IChartPropTabPage
    {
        /// <summary>
        /// Set by InitData(BaseUnit) and read again by SaveValues, so SaveValues has nothing to
        /// write until InitData has run.
        /// </summary>
        private Unit.BaseUnit m_baseUnits = null;
        /// <summary>
        /// Keys are the only combo items and values are the texts shown for them; the display-text
        /// handlers look each item up here.
        /// </summary>
        private Dictionary<HorizontalDockMode, string> m_horizMap = new Dictionary<HorizontalDockMode, string>();
        private Dictionary<VerticalDockMode, string> m_vertMap = new Dictionary<VerticalDockMode, string>();
        /// <summary>
        /// Created only when IS_HEX_COLOR_FORM is set, and the color-button handler uses it only
        /// under that same flag.
        /// </summary>
        private SelColorForm m_selClrform = null;

        public ModSetRepAxsOther()
        {
            InitializeComponent();

            // 是否使用十六进制颜色表格
            if (Constant.Environment.IS_HEX_COLOR_FORM)
                m_selClrform = new SelColorForm();

            m_horizMap.Add(HorizontalDockMode.InsideLeft, "左内侧");
            m_horizMap.Add(HorizontalDockMode.OnLeft, "左外侧");
            m_horizMap.Add(HorizontalDockMode.InsideRight, "右内侧");
            m_horizMap.Add(HorizontalDockMode.OnRight, "右外侧");
            m_horizMap.Add(HorizontalDockMode.Center, "中间");
            // The combo holds the enum values themselves, so SelectedItem can be assigned a
            // HorizontalDockMode directly in InitData.
            cbx2.Properties.Items.AddRange(m_horizMap.Keys.ToList());

            m_vertMap.Add(VerticalDockMode.InsideTop, "上内侧");
            m_vertMap.Add(VerticalDockMode.OnTop, "上外侧");
            m_vertMap.Add(VerticalDockMode.InsideBottom, "下内侧");
            m_vertMap.Add(VerticalDockMode.OnBottom, "下外侧");
            m_vertMap.Add(VerticalDockMode.Center, "中间");
            cbx3.Properties.Items.AddRange(m_vertMap.Keys.ToList());
        }

        #region IChartPropTabPage

        public void InitData(Unit.BaseUnit baseUnits)
        {
            m_baseUnits = baseUnits;

            var assUnit = m_baseUnits as Unit.AssembleUnit.BaseAssUnit;
            if (assUnit == null)
                return;

            chk1.Checked = assUnit.TitleVisible;
            btnEdit1.Text = assUnit.TitleCaption;
            btnEdit1.Font = assUnit.TitleFont;
            btnEdit1.Properties.Appearance.ForeColor = assUnit.TitleColor;

            // Every legend overwrites the same controls, so the editors end up showing the last
            // BaseLegend2D in the list.
            foreach (var unit in assUnit.UnitList)
            {
                var legend = unit.AttachChart.GetLegend() as BELNEZAChart.Legend.BaseLegend2D;
                if (legend == null)
                    continue;

                chk5.Checked = legend.Visible;
                chk6.Checked = legend.SymbolVisible;
                chk7.Checked = legend.TextVisible;
                chk8.Checked = legend.BorderVisible;
                // The switch is on for any layout mode other than Normal, and the text box then
                // shows ColumnCount instead of RowCount.
                ts1.IsOn = legend.LayoutMode == LegendLayoutMode.Normal ? false : true;
                txt1.Text = legend.LayoutMode == LegendLayoutMode.Normal ? legend.RowCount.ToString() : legend.ColumnCount.ToString();
                cbx2.SelectedItem = legend.HorizDockMode;
                cbx3.SelectedItem = legend.VertiDockMode;
                btnEdit2.Text = legend.BorderPen.Width.ToString();
                btnEdit2.Properties.Appearance.ForeColor = legend.BorderPen.Color;
                // A null fill brush is shown as Transparent, and SaveValues turns Transparent back
                // into a null brush.
                colorEdit1.Color = legend.BorderFillBrush == null ? System.Drawing.Color.Transparent : (legend.BorderFillBrush as System.Drawing.SolidBrush).Color;
            }
        }

        /// <summary>
        /// Does nothing; only the unit overload fills this page.
        /// </summary>
        public void InitData(BELNEZAChart.Chart.BaseChart baseChart)
        {
        }

        public void SaveValues()
        {
            var assUnit = m_baseUnits as Unit.AssembleUnit.BaseAssUnit;
            if (assUnit == null)
                return;

            assUnit.TitleVisible = chk1.Checked;
            assUnit.TitleCaption = btnEdit1.Text;
            assUnit.TitleFont = btnEdit1.Font;
            assUnit.TitleColor = btnEdit1.Properties.Appearance.ForeColor;

            int count = 0;
            // Writes the same control values to every BaseLegend2D in the unit, so all legends end
            // up with identical settings.
            foreach (var unit in assUnit.UnitList)
            {
                var legend = unit.AttachChart.GetLegend() as BELNEZAChart.Legend.BaseLegend2D;
                if (legend == null)
                    continue;

                legend.Visible = chk5.Checked;
                legend.SymbolVisible = chk6.Checked;
                legend.TextVisible = chk7.Checked;
                legend.BorderVisible = chk8.Checked;
                legend.LayoutMode = ts1.IsOn ? LegendLayoutMode.Vertical : LegendLayoutMode.Normal;
                // If the text is not a number or is below 1, the box is reset to the legend's
                // current count for the new layout mode. Otherwise the number goes to ColumnCount
                // when the switch is on and to RowCount when it is off; for example, "12" with the
                // switch off sets RowCount to 12.
                if (!int.TryParse(txt1.Text, out count) || count < 1)
                    txt1.Text = legend.LayoutMode == LegendLayoutMode.Normal ? legend.RowCount.ToString() : legend.ColumnCount.ToString();
                else
                    if (ts1.IsOn)
                        legend.ColumnCount = count;
                    else
                        legend.RowCount = count;

                // These starting values are replaced by TryParse, so they never reach the legend.
                HorizontalDockMode horizMode = HorizontalDockMode.OnRight;
                VerticalDockMode vertMode = VerticalDockMode.InsideTop;
                // The combo items are enum values, so ToString gives the member name and
                // Enum.TryParse maps it back to the same value. The dock mode is assigned only
                // when it differs from the current one.
                if (Enum.TryParse(cbx2.SelectedItem.ToString(), out horizMode) && legend.HorizDockMode != horizMode)
                    legend.HorizDockMode = horizMode;
                if (Enum.TryParse(cbx3.SelectedItem.ToString(), out vertMode) && legend.VertiDockMode != vertMode)
                    legend.VertiDockMode = vertMode;

                count = 1;
                // A width that does not parse, or is not above zero, leaves the pen width
                // unchanged; the editor's mask accepts a single digit from 1 to 9.
                if (int.TryParse(btnEdit2.Text, out count) && count > 0)
                    legend.BorderPen.Width = count;
                legend.BorderPen.Color = btnEdit2.Properties.Appearance.ForeColor;
                if (colorEdit1.Color == System.Drawing.Color.Transparent)
                    legend.BorderFillBrush = null;
                else
                    legend.BorderFillBrush = new System.Drawing.SolidBrush(colorEdit1.Color);
            }
        }


        #endregion
        #region 事件

        private void cbx2_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            // Every item comes from the dictionary keys, so the lookup finds a label for any item
            // the combo holds.
            e.DisplayText = m_horizMap[(HorizontalDockMode)e.Value];
        }

        private void cbx2_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            e.DisplayText = m_horizMap[(HorizontalDockMode)e.Value];
        }

        private void cbx3_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            e.DisplayText = m_vertMap[(VerticalDockMode)e.Value];
        }

        private void cbx3_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            e.DisplayText = m_vertMap[(VerticalDockMode)e.Value];
        }

        /// <summary>
        /// Handles button clicks for both button edits and the color edit. The button's Tag selects
        /// a font or a color dialog, and the result is written back to the clicked editor.
        /// </summary>
        private void btnEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var edit = sender as ButtonEdit;
            if (edit == null)
                return;
            // Buttons without a tag open no dialog.
            if (e.Button.Tag == null)
                return;

            string tag = e.Button.Tag.ToString();
            if (tag.Equals("Font"))
            {
                fontDialog.Font = edit.Font;
                if (fontDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                edit.Font = fontDialog.Font;
            }
            else if (tag.Equals("Color"))
            {
                // Picks the same color chooser that the constructor prepared, seeded with the
                // editor's current fore color.
                if (Constant.Environment.IS_HEX_COLOR_FORM)
                {
                    m_selClrform.SetSelectColor(edit.Properties.Appearance.ForeColor);
                    if (m_selClrform.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        return;
                    edit.Properties.Appearance.ForeColor = m_selClrform.SelectColor;
                }
                else
                {
                    colorDialog.Color = edit.Properties.Appearance.ForeColor;
                    if (colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        return;
                    edit.Properties.Appearance.ForeColor = colorDialog.Color;
                }
            }
        }

        #endregion
    }
}
