/*
 * Property page that copies a chart's title, legend, border and diagram-margin settings into
 * editors and writes the edited values back. InitData fills the editors from the chart, and
 * SaveValues reads them back into the same title, legend and diagram objects that InitData stored
 * in fields. Fonts and colors picked in the dialogs are kept on the editors themselves, in Font
 * and Appearance.ForeColor, until SaveValues copies them out. Three dictionaries map dock-mode
 * enum values to the Chinese labels that the combo boxes show. The combo items are the enum values
 * themselves, and the display-text handlers translate them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BELNEZAChart;
using BELNEZAChart.Title;
using BELNEZAChart.Legend;
using BELNEZAChart.Chart;
using BELNEZAChart.Diagram;
using TeldaRex.Constant;

namespace TeldaRex.Mod.PropertyTabPage
{
    public partial class ModSetBasOther : XtraUserControl, IChartPropTabPage
    {
        #region 私有变量

        /// <summary>
        /// Set by InitData and used again by SaveValues, so SaveValues writes to whichever chart
        /// was loaded last.
        /// </summary>
        private BaseChart m_attachChart = null; //绑定的图表
        private BaseTitle2D m_attachTitle = null; //绑定的标题
        private BaseLegend2D m_attachLegend = null; //帮顶的图例

        /// <summary>
        /// Keys are the only DockMode values that cbx1 offers; its display handlers look up each
        /// value here.
        /// </summary>
        private Dictionary<BELNEZAChart.DockMode, string> m_titlePosMap = new Dictionary<BELNEZAChart.DockMode, string>(); //标题可以停靠位置文字
        private Dictionary<BELNEZAChart.HorizontalDockMode, string> m_horizMap = new Dictionary<BELNEZAChart.HorizontalDockMode, string>(); //放的水平位置映射
        private Dictionary<BELNEZAChart.VerticalDockMode, string> m_vertMap = new Dictionary<BELNEZAChart.VerticalDockMode, string>(); //垂直位置映射

        /// <summary>
        /// Only created when IS_HEX_COLOR_FORM is true; the color branch of the button handler
        /// checks the same flag before using it.
        /// </summary>
        private DotNetBaseUI.Form.SelColorForm m_selClrform = null;//16进制颜色选择面板

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModSetBasOther()
        {
            this.InitializeComponent();

            if (TeldaRex.Constant.Environment.IS_HEX_COLOR_FORM) m_selClrform = new DotNetBaseUI.Form.SelColorForm();

            //--------------------------------------------------标题可停靠的位置
            m_titlePosMap.Add(DockMode.Any, "任意");
            m_titlePosMap.Add(DockMode.Top, "上方");
            m_titlePosMap.Add(DockMode.Bottom, "下方");
            m_titlePosMap.Add(DockMode.Left, "左侧");
            m_titlePosMap.Add(DockMode.Right, "右侧");
            // The combo holds the enum values, not the labels, so SelectedItem can be set straight
            // from the title's dock field in InitData.
            cbx1.Properties.Items.AddRange(m_titlePosMap.Keys.ToList());

            //----------------------------------------------图例水平停靠模式
            m_horizMap.Add(HorizontalDockMode.LeftDiagram, "左内侧");
            m_horizMap.Add(HorizontalDockMode.LeftOuter, "左外侧");
            m_horizMap.Add(HorizontalDockMode.RightDiagram, "右内侧");
            m_horizMap.Add(HorizontalDockMode.RightOuter, "右外侧");
            m_horizMap.Add(HorizontalDockMode.Center, "中间");
            cbx2.Properties.Items.AddRange(m_horizMap.Keys.ToList());

            //----------------------------------------------图例垂直停靠模式
            m_vertMap.Add(VerticalDockMode.TopDiagram, "上内侧");
            m_vertMap.Add(VerticalDockMode.TopOuter, "上外侧");
            m_vertMap.Add(VerticalDockMode.BottomDiagram, "下内侧");
            m_vertMap.Add(VerticalDockMode.BottomOuter, "下外侧");
            m_vertMap.Add(VerticalDockMode.Center, "中间");
            cbx3.Properties.Items.AddRange(m_vertMap.Keys.ToList());
        }

        #endregion

        #region IChartPropTabPage接口实现

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="baseUnits"></param>
        public void InitData(TeldaRex.Unit.BaseUnit baseUnits)
        {
            // A unit with no chart leaves the page unbound, so a later SaveValues returns at once.
            if (baseUnits.AttachChart == null) return;
            this.InitData(baseUnits.AttachChart);
        }

        /// <summary>
        /// 保存绑定数据
        /// </summary>
        public void InitData(BaseChart baseChart)
        {
            m_attachChart = baseChart;
            m_attachTitle = m_attachChart.GetTitle() as BaseTitle2D;
            // Both the title and the legend must be 2D types; if either is missing, no editor is
            // filled and SaveValues does nothing.
            if (m_attachTitle == null) return;
            m_attachLegend = m_attachChart.GetLegend() as BaseLegend2D;
            if (m_attachLegend == null) return;

            //---------------------------------------标题属性

            chk1.Checked = m_attachTitle.Visible;
            chk2.Checked = m_attachTitle.BorderVisible;
            chk4.Checked = m_attachTitle.CanDrag;
            btnEdit1.Text = m_attachTitle.title;
            btnEdit1.Font = m_attachTitle.TitleFont;
            // TitleBrush is cast to SolidBrush, so the title must use one; SaveValues writes the
            // color back through the same cast.
            btnEdit1.Properties.Appearance.ForeColor = ((System.Drawing.SolidBrush)m_attachTitle.TitleBrush).Color;
            cbx1.SelectedItem = m_attachTitle.dock;

            //----------------------------------------图例属性

            chk5.Checked = m_attachLegend.Visible;
            chk6.Checked = m_attachLegend.SymbolVisible;
            chk7.Checked = m_attachLegend.TextVisible;
            chk8.Checked = m_attachLegend.BorderVisible;
            // The switch is on for any mode other than Horzi, and SaveValues maps on back to
            // Vertical.
            ts1.IsOn = m_attachLegend.LayoutMode == LegendLayoutMode.Horzi ? false : true; //开关是垂直打开的
            // One box serves both counts: vertical shows ColumnCount and horizontal shows
            // RowCount.
            txt1.Text = m_attachLegend.LayoutMode != LegendLayoutMode.Horzi ? m_attachLegend.ColumnCount.ToString() : m_attachLegend.RowCount.ToString();
            cbx2.SelectedItem = m_attachLegend.HorizDockMode;
            cbx3.SelectedItem = m_attachLegend.VertiDockMode;
            // Border width is edited as text in btnEdit2, and the border color is kept in its
            // foreground color.
            btnEdit2.Text = m_attachLegend.BorderPen.Width.ToString();
            btnEdit2.Properties.Appearance.ForeColor = m_attachLegend.BorderPen.Color;
            // A null fill brush is shown as Transparent, and SaveValues turns Transparent back
            // into null, so "no fill" survives a round trip.
            colorEdit1.Color = m_attachLegend.BorderFillBrush == null ? System.Drawing.Color.Transparent : ((System.Drawing.SolidBrush)m_attachLegend.BorderFillBrush).Color;
            // The font button shows fixed sample text; only its Font carries data.
            btnEditFont.Text = "样例文本";
            btnEditFont.Font = m_attachLegend.TextFont;
            cbxSymbol.EditValue = m_attachLegend.SymbolRadius;

            //----------------------------------图版边框
            chk9.Checked = m_attachChart.GetBorderVisble();


            //----------------------------------绘图区空白边距
            BaseDiagram baseDiagram = m_attachChart.GetDiagram() as BaseDiagram;
            // Without a BaseDiagram, the four margin boxes keep whatever text they already had.
            if (baseDiagram == null) return;
            txtTopPadding.Text = baseDiagram.padding.Top.ToString();
            // Bottom and right margins are read from the padding's Height and Width members,
            // matching how SaveValues stores them.
            txtBottomPadding.Text = baseDiagram.padding.Height.ToString();
            txtLeftPadding.Text = baseDiagram.padding.Left.ToString();
            txtRightPadding.Text = baseDiagram.padding.Width.ToString();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveValues()
        {
            // Returns when InitData has not bound both a title and a legend.
            if (m_attachTitle == null || m_attachLegend == null) return;
            int res = 0;

            //--------------------------------------标题属性
            m_attachTitle.Visible = chk1.Checked;
            m_attachTitle.BorderVisible = chk2.Checked;
            // One checkbox drives both focus and drag on the title.
            m_attachTitle.CanFocus = m_attachTitle.CanDrag = chk4.Checked;
            m_attachTitle.title = btnEdit1.Text;
            m_attachTitle.TitleFont = btnEdit1.Font;
            ((System.Drawing.SolidBrush)m_attachTitle.TitleBrush).Color = btnEdit1.Properties.Appearance.ForeColor;
            // SelectedItem is a DockMode value, so ToString gives its name, and TryParse turns it
            // back into the enum directly into the title's dock field.
            Enum.TryParse<BELNEZAChart.DockMode>(cbx1.SelectedItem.ToString(), out m_attachTitle.dock);
            // Every save resets the title's draw offset to (0, 0).
            m_attachTitle.SetDrawOffset(0, 0);

            //--------------------------------------图例属性
            m_attachLegend.Visible = chk5.Checked;
            m_attachLegend.SymbolVisible = chk6.Checked;
            m_attachLegend.TextVisible = chk7.Checked;
            m_attachLegend.BorderVisible = chk8.Checked;
            // ts1 is hidden in the layout, so its state is the one InitData set from the legend.
            m_attachLegend.LayoutMode = ts1.IsOn ? LegendLayoutMode.Vertical : LegendLayoutMode.Horzi;
            // Non-numeric or zero text is replaced by the stored count and nothing is written; for
            // example, an empty box in horizontal mode shows RowCount again.
            if (!int.TryParse(txt1.Text, out res) || res < 1) txt1.Text = m_attachLegend.LayoutMode == LegendLayoutMode.Horzi ? m_attachLegend.RowCount.ToString() : m_attachLegend.ColumnCount.ToString();
            else
            {
                // A valid count goes to ColumnCount when vertical and RowCount when horizontal;
                // for example, "3" with the switch on sets ColumnCount to 3.
                if (ts1.IsOn) m_attachLegend.ColumnCount = res;
                else m_attachLegend.RowCount = res;
            }
            BELNEZAChart.HorizontalDockMode horizMode = HorizontalDockMode.RightOuter;
            BELNEZAChart.VerticalDockMode verMode = VerticalDockMode.TopDiagram;
            // Dock modes are assigned only when they differ from the current value, so an
            // unchanged selection does not reassign the property.
            if (Enum.TryParse<BELNEZAChart.HorizontalDockMode>(cbx2.SelectedItem.ToString(), out horizMode))
                if (m_attachLegend.HorizDockMode != horizMode) m_attachLegend.HorizDockMode = horizMode;
            if (Enum.TryParse<BELNEZAChart.VerticalDockMode>(cbx3.SelectedItem.ToString(), out verMode))
                if (m_attachLegend.VertiDockMode != verMode) m_attachLegend.VertiDockMode = verMode;

            res = 1;
            // The width changes only for a positive integer, and the btnEdit2 mask limits input to
            // one digit from 1 to 9.
            if (int.TryParse(btnEdit2.Text, out res) && res > 0) m_attachLegend.BorderPen.Width = res;
            m_attachLegend.BorderPen.Color = btnEdit2.Properties.Appearance.ForeColor;
            if (colorEdit1.Color == System.Drawing.Color.Transparent) m_attachLegend.BorderFillBrush = null;
            else m_attachLegend.BorderFillBrush = new System.Drawing.SolidBrush(colorEdit1.Color);
            m_attachLegend.TextFont = btnEditFont.Font;
            // The symbol combo items are strings such as "10", while InitData stores the radius
            // value directly; Convert.ToString makes both forms parseable.
            if (int.TryParse(Convert.ToString(cbxSymbol.EditValue), out res) && res > 0) m_attachLegend.SymbolRadius = res;

            //----------------------------------绘图区空白边距
            m_attachChart.SetBorderVisble(chk9.Checked);
            // Border visibility is saved even when the chart has no BaseDiagram; only the margins
            // are skipped.
            BaseDiagram baseDiagram = m_attachChart.GetDiagram() as BaseDiagram;
            if (baseDiagram == null) return;
            int graphX = 0, graphY = 0;
            int graphWidth = 0, graphHeight = 0;
            // An empty margin box, which the [0-9]* mask allows, keeps the current padding value;
            // for example, a blank left box leaves padding.X unchanged.
            if (!int.TryParse(txtLeftPadding.Text, out graphX))
                graphX = baseDiagram.padding.X;
            if (!int.TryParse(txtTopPadding.Text, out graphY))
                graphY = baseDiagram.padding.Y;
            if (!int.TryParse(txtRightPadding.Text, out graphWidth))
                graphWidth = baseDiagram.padding.Width;
            if (!int.TryParse(txtBottomPadding.Text, out graphHeight))
                graphHeight = baseDiagram.padding.Height;
            // The margins are stored as left in X, top in Y, right in Width and bottom in Height.
            baseDiagram.padding.X = graphX;
            baseDiagram.padding.Y = graphY;
            baseDiagram.padding.Width = graphWidth;
            baseDiagram.padding.Height = graphHeight;
        }

        #endregion

        #region 图标显示格式

        /// <summary>
        /// 根据值返回标题停靠方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbx1_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Each display handler looks the value up in its map, so only values added as keys in
            // the constructor can be displayed.
            if (e.Value == null) return;
            e.DisplayText = m_titlePosMap[(BELNEZAChart.DockMode)e.Value];
        }

        /// <summary>
        /// 根据值返回标题停靠方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbx1_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            e.DisplayText = m_titlePosMap[(BELNEZAChart.DockMode)e.Value];
        }

        /// <summary>
        /// 根据值返回水平位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbx2_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            e.DisplayText = m_horizMap[(BELNEZAChart.HorizontalDockMode)e.Value];
        }

        /// <summary>
        /// 根据值返回水平位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbx2_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            e.DisplayText = m_horizMap[(BELNEZAChart.HorizontalDockMode)e.Value];
        }

        /// <summary>
        /// 根据值返回垂直位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbx3_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            e.DisplayText = m_vertMap[(BELNEZAChart.VerticalDockMode)e.Value];
        }

        /// <summary>
        /// 根据值返回垂直位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbx3_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            e.DisplayText = m_vertMap[(BELNEZAChart.VerticalDockMode)e.Value];
        }

        #endregion

        #region 事件处理程序
       
        /// <summary>
        /// 设置颜色或者字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Shared by btnEdit1, btnEdit2, btnEditFont and colorEdit1; the sender is used as a
            // TextEdit, whose Font or foreground color receives the choice.
            TextEdit relateTxt = sender as TextEdit;
            if (relateTxt == null) return;
            // The button Tag chooses the action: "Font" opens the font dialog, "Color" opens a
            // color picker, and any other Tag or a button with no Tag does nothing.
            if (e.Button.Tag == null) return;
            string tagString = e.Button.Tag.ToString();
            if (tagString.Equals("Font"))
            {
                fontDialog.Font = relateTxt.Font;
                // Cancelling leaves the editor's current font untouched, so SaveValues writes back
                // the old value.
                if (fontDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                relateTxt.Font = fontDialog.Font;
            }
            else if (tagString.Equals("Color"))
            {
                if (TeldaRex.Constant.Environment.IS_HEX_COLOR_FORM)
                {
                    // The picker is seeded with the current foreground color, so OK without a
                    // change keeps the same color.
                    m_selClrform.SetSelectColor(relateTxt.Properties.Appearance.ForeColor);
                    if (m_selClrform.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                    relateTxt.Properties.Appearance.ForeColor = m_selClrform.SelectColor;
                }
                else
                {
                    colorDialog.Color = relateTxt.Properties.Appearance.ForeColor;
                    if (colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return; 
                    relateTxt.Properties.Appearance.ForeColor = colorDialog.Color;
                }
            }
        }

        #endregion

    }
}
