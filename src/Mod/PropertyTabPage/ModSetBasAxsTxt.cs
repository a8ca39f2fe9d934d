/*
 * Edits the look of one axis of an XY chart: a text colour, font, title margin, line width and
 * tick options are loaded into editors, changed by the user, then written back to the axis. The
 * constructor fixes whether the page edits an X or a Y axis, and which one. InitData then resolves
 * the diagram and axis and fills every editor from them. SaveValues copies the editor values back,
 * so it must follow InitData. Fonts and text colours are kept on the three ButtonEdit controls
 * themselves between load and save. The grid line pen lives on the diagram rather than on the
 * axis, so it is picked by direction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaRex.Mod.PropertyTabPage {
    /// <summary>
    /// 设置坐标轴标题、刻度等
    /// </summary>
    public partial class ModSetBasAxsTxt : DevExpress.XtraEditors.XtraUserControl,
        TeldaRex.Mod.PropertyTabPage.IChartPropTabPage {
        //是否X轴
        private bool m_isXAxis = true;
        //轴配图索引
        private int m_axisIndex = -1;
        //轴面板
        private BELNEZAChart.Diagram.DiagramXY m_attachDiagram = null;
        //所属轴
        private BELNEZAChart.Axis.BaseAxis m_attachAxis = null;
        //所属图形
        private BELNEZAChart.Chart.BaseChart m_attachChart = null;
        //颜色选择对话框
        private DotNetBaseUI.Form.SelColorForm m_selClrform = null;

        //构造方法
        public ModSetBasAxsTxt(bool isXAxis = true, int xAxisIndex = -1) {
            InitializeComponent();

            // An index of -1 selects the diagram's main axis. An index of 0 or more selects that
            // entry of the sub-axis list when InitData runs.
            m_isXAxis = isXAxis;
            m_axisIndex = xAxisIndex;

            //颜色设置
            if (TeldaRex.Constant.Environment.IS_HEX_COLOR_FORM)
                m_selClrform = new DotNetBaseUI.Form.SelColorForm();
        }

        //初始化数据
        public void InitData(TeldaRex.Unit.BaseUnit baseUnits) {
            // Without an attached chart nothing is loaded, so on a first call m_attachAxis stays
            // null and SaveValues writes nothing.
            if (null == baseUnits.AttachChart)
                return;
            this.InitData(baseUnits.AttachChart);
        }
        public void InitData(BELNEZAChart.Chart.BaseChart baseChart) {
            m_attachChart = baseChart;

            // Only an XY diagram carries the axes and grid pens edited here, so any other diagram
            // type leaves the editors unfilled.
            m_attachDiagram = m_attachChart.GetDiagram() as BELNEZAChart.Diagram.DiagramXY;
            if (null == m_attachDiagram)
                return;

            //获取轴
            if (m_isXAxis) {
                if (m_axisIndex < 0)
                    m_attachAxis = m_attachDiagram.GetAxisX();
                else {
                    var xAxislist = m_attachDiagram.GetAllSubAxisX();
                    // The index is used directly, so for example m_axisIndex 1 takes the second
                    // sub-axis.
                    m_attachAxis = xAxislist[m_axisIndex];
                }
            } else {
                if (m_axisIndex < 0)
                    m_attachAxis = m_attachDiagram.GetAxisY();
                else {
                    var yAxislist = m_attachDiagram.GetAllSubAxisY();
                    m_attachAxis = yAxislist[m_axisIndex];
                }
            }
            if (null == m_attachAxis)
                return;

            //是否显示
            ckb11.Checked = m_attachAxis.titleVisible;
            ckb12.Checked = m_attachAxis.unitVisible;
            ckb13.Checked = m_attachAxis.tickVisible;
            ckb14.Checked = m_attachAxis.legendVisible;
            ckb15.Checked = m_attachAxis.isMajorGridLineVisible;
            //文本字体
            btnEdit21.Font = m_attachAxis.legendFont;
            // The editor's own Font and ForeColor hold the label style. Font_ButtonClick changes
            // them and SaveValues reads them back.
            btnEdit21.Properties.Appearance.ForeColor = m_attachAxis.legendBrush.Color;

            //标签设置
            btnEdit31.Text = m_attachAxis.title;
            btnEdit31.Font = m_attachAxis.titleFont;
            btnEdit31.Properties.Appearance.ForeColor = m_attachAxis.titleBrush.Color;
            btnEdit32.Text = m_attachAxis.unit;
            btnEdit32.Font = m_attachAxis.unitFont;
            btnEdit32.Properties.Appearance.ForeColor = m_attachAxis.unitBrush.Color;
            //边距
            txtAxisTitle.Text = m_attachAxis.titleMargin.ToString();
            //线宽
            cbxAxis.EditValue = Convert.ToInt32(m_attachAxis.pen.Width);
            //颜色
            clrAxis.Color = m_attachAxis.pen.Color;


            //坐标轴设置
            this.cbxTickWidth.SelectedItem = m_attachAxis.tickPen.Width.ToString();
            // Pen widths are floats, so a width of 2 prints as "2" and matches the combo item "2"
            // of the string items "1" to "10".
            this.cbxMinjorTickWidth.SelectedItem = m_attachAxis.tickMinorPen.Width.ToString();
            this.clrTick.Color = m_attachAxis.tickPen.Color;

            //网格线设置
            if (m_isXAxis) {
                // One grid pen per direction sits on the diagram, so an X page edits MajorPenX and
                // a Y page edits MajorPenY.
                this.cmb41.EditValue = Convert.ToInt32(m_attachDiagram.MajorPenX.Width);
                this.pb42.Color = m_attachDiagram.MajorPenX.Color;
            } else {
                this.cmb41.EditValue = Convert.ToInt32(m_attachDiagram.MajorPenY.Width);
                this.pb42.Color = m_attachDiagram.MajorPenY.Color;
            }
        }

        /// <summary>
        /// 保存修改后的参数值
        /// </summary>
        public void SaveValues() {
            // With no axis resolved by InitData there is nothing to write to.
            if (null == m_attachAxis)
                return;

            //是否显示
            m_attachAxis.titleVisible = ckb11.Checked;
            m_attachAxis.unitVisible = ckb12.Checked;
            m_attachAxis.tickVisible = ckb13.Checked;
            m_attachAxis.legendVisible = ckb14.Checked;
            m_attachAxis.isMajorGridLineVisible = ckb15.Checked;
            //文本字体
            m_attachAxis.legendFont = btnEdit21.Font;
            m_attachAxis.legendBrush.Color = btnEdit21.Properties.Appearance.ForeColor;

            //标签设置
            m_attachAxis.title = btnEdit31.Text;
            m_attachAxis.titleFont = btnEdit31.Font;
            m_attachAxis.titleBrush.Color = btnEdit31.Properties.Appearance.ForeColor;
            m_attachAxis.unit = btnEdit32.Text;
            m_attachAxis.unitFont = btnEdit32.Font;
            m_attachAxis.unitBrush.Color = btnEdit32.Properties.Appearance.ForeColor;
            //边距
            int titleMargin;
            if (int.TryParse(txtAxisTitle.Text, out titleMargin))
                m_attachAxis.titleMargin = titleMargin;
            //线宽
            m_attachAxis.pen.Width = Convert.ToInt32(cbxAxis.EditValue);
            //颜色
            m_attachAxis.pen.Color = clrAxis.Color;


            //坐标轴设置
            int LenWid = 1;
            // A choice that fails to parse or is 0 or less is not applied. Instead the combo is
            // reset to the axis's current width so the editor and axis agree. For example "3" sets
            // width 3.
            if (!int.TryParse(this.cbxTickWidth.SelectedItem.ToString(), out LenWid) || LenWid <= 0)
                this.cbxTickWidth.SelectedItem = m_attachAxis.tickPen.Width.ToString();
            else
                m_attachAxis.tickPen.Width = LenWid;
            // The single tick colour editor drives both the major and minor tick pens.
            m_attachAxis.tickPen.Color = this.clrTick.Color;
            if (!int.TryParse(this.cbxMinjorTickWidth.SelectedItem.ToString(), out LenWid) || LenWid <= 0)
                this.cbxMinjorTickWidth.SelectedItem = m_attachAxis.tickMinorPen.Width.ToString();
            else
                m_attachAxis.tickMinorPen.Width = LenWid;
            m_attachAxis.tickMinorPen.Color = this.clrTick.Color;

            //网格线设置
            if (m_isXAxis) {
                // EditValue holds either the int set by InitData or a chosen item string such as
                // "4", and Convert.ToInt32 accepts both.
                m_attachDiagram.MajorPenX.Width = Convert.ToInt32(this.cmb41.EditValue);
                m_attachDiagram.MajorPenX.Color = this.pb42.Color;
            } else {
                m_attachDiagram.MajorPenY.Width = Convert.ToInt32(this.cmb41.EditValue);
                m_attachDiagram.MajorPenY.Color = this.pb42.Color;
            }
        }
        
        /// <summary>
        /// 设置属性
        /// </summary>
        private void Font_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            // The three text editors share this handler, and only the editor that raised the click
            // has its font or colour changed.
            DevExpress.XtraEditors.ButtonEdit edt = sender as DevExpress.XtraEditors.ButtonEdit;
            if (null == edt)
                return;
            // Each editor has two glyph buttons tagged "Font" and "Color", and any other tag does
            // nothing.
            string tag = e.Button.Tag.ToString();
            if (tag.Equals("Font")) {
                // The dialog opens on the editor's current font. A cancel leaves the editor as it
                // was, and nothing reaches the axis until SaveValues.
                fontDialog.Font = edt.Font;
                if (fontDialog.ShowDialog() != DialogResult.OK)
                    return;

                edt.Font = fontDialog.Font;
            } else if (tag.Equals("Color")) {
                // The same flag decided in the constructor whether m_selClrform was created, so
                // the dialog chosen here matches it.
                if (TeldaRex.Constant.Environment.IS_HEX_COLOR_FORM) {
                    m_selClrform.SetSelectColor(edt.Properties.Appearance.ForeColor);
                    if (m_selClrform.ShowDialog() != DialogResult.OK)
                        return;
                    edt.Properties.Appearance.ForeColor = m_selClrform.SelectColor;
                } else {
                    // Otherwise the standard ColorDialog is used, opened on the editor's current
                    // text colour.
                    colorDialog.Color = edt.Properties.Appearance.ForeColor;
                    if (colorDialog.ShowDialog() != DialogResult.OK)
                        return;
                    edt.Properties.Appearance.ForeColor = colorDialog.Color;
                }
            }
        }
    }
}
