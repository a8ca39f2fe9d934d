/*
 * Shows a chart's title, legend, border, caption flag and XY diagram padding in editors, and
 * writes the edited values back to the same objects. InitData fills the editors and caches the
 * chart, title, legend and unit, and SaveValues later reads those cached references, so InitData
 * must run first. The combo boxes hold enum values and turn them into captions through the three
 * maps. Fonts and colours are kept on the button editors themselves (Font and
 * Appearance.ForeColor), where the shared button handler changes them through dialogs and
 * SaveValues copies them out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TeldaRex.Unit;
using TeldaRex.Unit.XYUnit;

using BELNEZAChart.Title;
using BELNEZAChart.Legend;
using BELNEZAChart;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BELNEZAChart.Chart;
using BELNEZAChart.Diagram;
using DevExpress.XtraEditors.Repository;
using System.Drawing;

namespace TeldaRex.Mod.PropertyTabPage
{
    public partial class ModSetStackBarOther : XtraUserControl, IChartPropTabPage
    {
        #region field

        /// <summary>
        /// Set only by the BaseUnit overload of InitData; when null, chk10 is hidden and SaveValues
        /// skips IsDispCaption.
        /// </summary>
        private StackUnit m_attachUnit = null;
        private BaseChart m_attachChart = null;
        private BaseTitle2D m_attachTitle = null;
        private BaseLegend2D m_attachLegend = null;

        /// <summary>
        /// Each map's keys become the items of one combo box, and the display handlers index the
        /// map with the item value, so every item a combo can hold must be a key here.
        /// </summary>
        private Dictionary<DockMode, string> m_titlePosMap = new Dictionary<DockMode, string>();
        private Dictionary<HorizontalDockMode, string> m_horizMap = new Dictionary<HorizontalDockMode, string>();
        private Dictionary<VerticalDockMode, string> m_vertMap = new Dictionary<VerticalDockMode, string>();

        /// <summary>
        /// Created only when IS_HEX_COLOR_FORM is set; the Color branch of the button handler uses
        /// it only under the same flag.
        /// </summary>
        private DotNetBaseUI.Form.SelColorForm m_selClrform = null;

        #endregion

        #region ctor

        public ModSetStackBarOther()
        {
            InitializeComponent();

            if (TeldaRex.Constant.Environment.IS_HEX_COLOR_FORM)
                m_selClrform = new DotNetBaseUI.Form.SelColorForm();

            m_titlePosMap.Add(DockMode.Free, "任意");
            m_titlePosMap.Add(DockMode.Top, "上方");
            m_titlePosMap.Add(DockMode.Bottom, "下方");
            m_titlePosMap.Add(DockMode.Left, "左侧");
            m_titlePosMap.Add(DockMode.Right, "右侧");

            // The items are enum values, not strings, so SelectedItem can be assigned a DockMode
            // directly and the display handlers supply the text.
            this.cbx1.Properties.Items.AddRange(m_titlePosMap.Keys.ToList());

            m_horizMap.Add(HorizontalDockMode.LEFT_INSIDE, "左内侧");
            m_horizMap.Add(HorizontalDockMode.LEFT_OUTSIDE, "左外侧");
            m_horizMap.Add(HorizontalDockMode.RIGHT_INSIDE, "右内侧");
            m_horizMap.Add(HorizontalDockMode.RIGHT_OUTSIDE, "右外侧");
            m_horizMap.Add(HorizontalDockMode.MIDDLE, "中间");
            this.cbx2.Properties.Items.AddRange(m_horizMap.Keys.ToList());

            m_vertMap.Add(VerticalDockMode.TOP_INSIDE, "上内侧");
            m_vertMap.Add(VerticalDockMode.TOP_OUTSIDE, "上外侧");
            m_vertMap.Add(VerticalDockMode.BOTTOM_INSIDE, "下内侧");
            m_vertMap.Add(VerticalDockMode.BOTTOM_OUTSIDE, "下外侧");
            m_vertMap.Add(VerticalDockMode.MIDDLE, "中间");
           
            this.cbx3.Properties.Items.AddRange(m_vertMap.Keys.ToList());
        }

        #endregion

        #region Interface

        /// <summary>
        /// Returns without changing any state when the unit has no chart. The as-cast leaves
        /// m_attachUnit null for units that are not StackUnit.
        /// </summary>
        public void InitData(TeldaRex.Unit.BaseUnit baseUnits)
        {
            if (baseUnits.AttachChart == null)
                return;
            m_attachUnit = baseUnits as StackUnit;
            this.InitData(baseUnits.AttachChart);
        }

        public void InitData(BaseChart baseChart)
        {
            m_attachChart = baseChart;

            // If the title or legend is missing, the editors keep their old contents and
            // SaveValues later returns at once because one of these fields is null.
            this.m_attachTitle = m_attachChart.GetTitle() as BaseTitle2D;
            if (m_attachTitle == null)
                return;
            this.m_attachLegend = m_attachChart.GetLegend() as BaseLegend2D;
            if (m_attachLegend == null)
                return;

            this.chk1.Checked = this.m_attachTitle.Visible;
            this.chk2.Checked = this.m_attachTitle.BorderVisible;
            this.chk4.Checked = this.m_attachTitle.CanDrag;
            this.btnEdit1.Text = m_attachTitle.title;
            this.btnEdit1.Font = m_attachTitle.TitleFont;
            this.btnEdit1.Properties.Appearance.ForeColor = (m_attachTitle.TitleBrush as System.Drawing.SolidBrush).Color;
            this.cbx1.SelectedItem = m_attachTitle.dock;

            this.chk5.Checked = this.m_attachLegend.Visible;
            this.chk6.Checked = this.m_attachLegend.SymbolVisible;
            this.chk7.Checked = this.m_attachLegend.TextVisible;
            this.chk8.Checked = this.m_attachLegend.BorderVisible;
            // The toggle is on for any layout other than COLUMN_ALIGNMENT, and txt1 shows the
            // matching count: ColumnCount when on, RowCount when off.
            this.ts1.IsOn = this.m_attachLegend.LayoutMode == LegendLayoutMode.COLUMN_ALIGNMENT ? false : true;
            this.txt1.Text = this.m_attachLegend.LayoutMode != LegendLayoutMode.COLUMN_ALIGNMENT ? m_attachLegend.ColumnCount.ToString() : m_attachLegend.RowCount.ToString();
            this.cbx2.SelectedItem = this.m_attachLegend.HorizDockMode;
            this.cbx3.SelectedItem = this.m_attachLegend.VertiDockMode;
            // btnEdit2 holds the pen width as text and the pen colour as its fore colour; its mask
            // admits a single digit 1 to 9.
            this.btnEdit2.Text = m_attachLegend.BorderPen.Width.ToString();
            this.btnEdit2.Properties.Appearance.ForeColor = m_attachLegend.BorderPen.Color;
            // Transparent stands for "no fill brush"; SaveValues maps Transparent back to null.
            this.colorEdit1.Color = m_attachLegend.BorderFillBrush == null ? System.Drawing.Color.Transparent
                : ((System.Drawing.SolidBrush)m_attachLegend.BorderFillBrush).Color;

            this.chk9.Checked = m_attachChart.GetBorderVisble();
            if (m_attachUnit == null)
                this.chk10.Visible = false;
            else
                this.chk10.Checked = m_attachUnit.IsDispCaption;
           
            // Padding is only handled for DiagramXY. Width and Height hold the right and bottom
            // padding, not a size.
            var diagram=m_attachChart.GetDiagram() as DiagramXY;
            if (diagram == null)
                return;
            this.txtTopPadding.Text = diagram.padding.Top.ToString();
            this.txtBottomPadding.Text = diagram.padding.Height.ToString();
            this.txtLeftPadding.Text = diagram.padding.Left.ToString();
            this.txtRightPadding.Text = diagram.padding.Width.ToString();
        }

        /// <summary>
        /// Writes the editor values to the objects cached by the last InitData call; nothing is
        /// saved if the title or legend was not found.
        /// </summary>
        public void SaveValues()
        {
            if (this.m_attachTitle == null || this.m_attachLegend == null)
                return;

            int nVal = 0;
            this.m_attachTitle.Visible = this.chk1.Checked;
            this.m_attachTitle.BorderVisible = this.chk2.Checked;
            // Focusability follows the same check box as dragging.
            this.m_attachTitle.CanFocus = this.m_attachTitle.CanDrag = this.chk4.Checked;
            this.m_attachTitle.title = this.btnEdit1.Text;
            this.m_attachTitle.TitleFont = this.btnEdit1.Font;
            (this.m_attachTitle.TitleBrush as System.Drawing.SolidBrush).Color = this.btnEdit1.Properties.Appearance.ForeColor;
            
            // SelectedItem holds a DockMode, so its name round-trips through ToString and
            // TryParse; if parsing fails, dock receives the enum's default value.
            Enum.TryParse<DockMode>(this.cbx1.SelectedItem.ToString(), out this.m_attachTitle.dock);
            // Resets the title's draw offset to (0, 0) on every save, whatever dock mode was
            // chosen.
            m_attachTitle.SetDrawOffset(0, 0);
            this.m_attachLegend.Visible = this.chk5.Checked;
            this.m_attachLegend.SymbolVisible = this.chk6.Checked;
            this.m_attachLegend.TextVisible = this.chk7.Checked;
            this.m_attachLegend.BorderVisible = this.chk8.Checked;
            // ts1 is hidden on the page, so its state stays as InitData set it and the layout mode
            // is normally written back unchanged.
            this.m_attachLegend.LayoutMode = this.ts1.IsOn ? LegendLayoutMode.ROW_ALIGNMENT : LegendLayoutMode.COLUMN_ALIGNMENT;
            // Text that does not parse or is below 1 is replaced by the current count and nothing
            // changes. Otherwise the value goes to ColumnCount when the toggle is on and to
            // RowCount when it is off; for example "12" with the toggle off sets RowCount to 12.
            // The txt1 mask admits 1 to 999.
            if (!int.TryParse(this.txt1.Text, out nVal) || nVal < 1)
                this.txt1.Text = this.m_attachLegend.LayoutMode != LegendLayoutMode.COLUMN_ALIGNMENT ? this.m_attachLegend.ColumnCount.ToString() : this.m_attachLegend.RowCount.ToString();
            else
            {
                if (this.ts1.IsOn)
                    this.m_attachLegend.ColumnCount = nVal;
                else
                    this.m_attachLegend.RowCount = nVal;
            }

            HorizontalDockMode hdm = HorizontalDockMode.RIGHT_OUTSIDE;
            VerticalDockMode vdm = VerticalDockMode.TOP_INSIDE;
            // Assigns a dock mode only when it differs from the current one, so an unchanged
            // selection does not set the property again.
            if (Enum.TryParse<HorizontalDockMode>(this.cbx2.SelectedItem.ToString(), out hdm) && this.m_attachLegend.HorizDockMode != hdm)
                this.m_attachLegend.HorizDockMode = hdm;
            if (Enum.TryParse<VerticalDockMode>(this.cbx3.SelectedItem.ToString(),out vdm) && this.m_attachLegend.VertiDockMode != vdm)
                this.m_attachLegend.VertiDockMode = vdm;
            // The 1 is overwritten by TryParse; the pen width changes only for a positive parsed
            // value, while the pen colour is copied every time.
            nVal = 1;
            if (int.TryParse(this.btnEdit2.Text, out nVal) && nVal > 0)
                this.m_attachLegend.BorderPen.Width = nVal;
            this.m_attachLegend.BorderPen.Color = this.btnEdit2.Properties.Appearance.ForeColor;

            // A Transparent choice removes the fill; any other colour installs a new SolidBrush on
            // each save.
            this.m_attachLegend.BorderFillBrush = this.colorEdit1.Color == System.Drawing.Color.Transparent
                ? null : (new System.Drawing.SolidBrush(colorEdit1.Color) as System.Drawing.Brush);
            this.m_attachChart.SetBorderVisble(this.chk9.Checked);
            if (m_attachUnit != null)
                this.m_attachUnit.IsDispCaption = this.chk10.Checked;
            var diagram = this.m_attachChart.GetDiagram() as DiagramXY;
            if (diagram == null)
                return;
            int leftPadding = 0;
            int rightPadding = 0;
            int topPadding = 0;
            int botPadding = 0;
            // The [0-9]* masks allow an empty box. Empty or unparseable text keeps the current
            // side; for example, an empty left box leaves padding.X as it is.
            if (!int.TryParse(this.txtLeftPadding.Text, out leftPadding))
                leftPadding = diagram.padding.X;
            if (!int.TryParse(this.txtTopPadding.Text, out topPadding))
                topPadding = diagram.padding.Y;
            if (!int.TryParse(this.txtRightPadding.Text, out rightPadding))
                rightPadding = diagram.padding.Width;
            if (!int.TryParse(this.txtBottomPadding.Text, out botPadding))
                botPadding = diagram.padding.Height;
            // X and Y take the left and top padding, and Width and Height take the right and
            // bottom padding, matching how InitData reads them.
            diagram.padding.X = leftPadding;
            diagram.padding.Y = topPadding;
            diagram.padding.Width = rightPadding;
            diagram.padding.Height = botPadding;
        }

        #endregion

        #region message

        /// <summary>
        /// The CustomDisplayText and CustomItemDisplayText handlers below all work the same way: a
        /// null value leaves the default text, and any other value is cast to the map's enum and
        /// looked up for its caption.
        /// </summary>
        private void cbx1_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            e.DisplayText = this.m_titlePosMap[(DockMode)e.Value];
        }

        private void cbx1_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            e.DisplayText = this.m_titlePosMap[(DockMode)e.Value];
        }

        private void cbx2_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            e.DisplayText = this.m_horizMap[(HorizontalDockMode)e.Value];
        }

        private void cbx2_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            e.DisplayText = this.m_horizMap[(HorizontalDockMode)e.Value];
        }

        private void cbx3_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            e.DisplayText = this.m_vertMap[(VerticalDockMode)e.Value];
        }

        private void cbx3_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            e.DisplayText = this.m_vertMap[(VerticalDockMode)e.Value];
        }

        /// <summary>
        /// Shared by btnEdit1, btnEdit2 and colorEdit1, and dispatched on the clicked button's Tag.
        /// colorEdit1's glyph button has no Tag, so its clicks end here.
        /// </summary>
        private void btnEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ButtonEdit btnEdit = sender as ButtonEdit;
            if (btnEdit == null)
                return;

            if (e.Button.Tag == null)
                return;
            string strBtnText = e.Button.Tag.ToString();
            // The dialog starts from the editor's current font. Cancelling leaves the font
            // unchanged, and on OK the chosen font stays on the editor until SaveValues copies it
            // to the title.
            if (strBtnText.Equals("Font"))
            {
                this.fontDialog.Font = btnEdit.Font;
                if (this.fontDialog.ShowDialog() != DialogResult.OK)
                    return;
                btnEdit.Font = this.fontDialog.Font;
            }
            else if (strBtnText.Equals("Color"))
            {
                // The flag chooses between the hex colour form and the standard ColorDialog;
                // either way, the chosen colour becomes the editor's fore colour, which SaveValues
                // copies to the title brush or the legend pen.
                if (TeldaRex.Constant.Environment.IS_HEX_COLOR_FORM)
                {
                    m_selClrform.SetSelectColor(btnEdit.Properties.Appearance.ForeColor);
                    if (m_selClrform.ShowDialog() != DialogResult.OK)
                        return;
                    btnEdit.Properties.Appearance.ForeColor = this.m_selClrform.SelectColor;
                }
                else
                {
                    this.colorDialog.Color = btnEdit.Properties.Appearance.ForeColor;
                    if (this.colorDialog.ShowDialog() != DialogResult.OK)
                        return;
                    btnEdit.Properties.Appearance.ForeColor = this.colorDialog.Color;
                }
            }
        }

        #endregion
    }
}
