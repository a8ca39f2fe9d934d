/*
 * Collects the settings for a fitted line: a name, a regression type, a domain mode with optional
 * min/max, the axis orientation, and the series to fit. The constructor receives the group and
 * shape series lists. The data-source combo binds one of them to the checkbox grid, and the range
 * check boxes enable or clear the min/max editors. On OK, checkInputParam validates first and
 * getFittingParam then fills the single FittingParam that ResParam exposes; the dialog returns OK
 * only after both succeed.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BELNEZAChart;
using BELNEZAChart.Series;
using DevExpress.XtraGrid.Views.Base;



namespace TeldaRex.Form
{
    /// <summary>
    /// 详情：
    ///     拟合设置窗体
    ///     功能描述：
    ///         设置拟合设置参数
    /// 创建时间：2012-12-6
    /// </summary>
    public partial class FittingForm : DevExpress.XtraEditors.XtraForm
    {
        private List<BaseSeries> groupSeriesList = new List<BaseSeries>();
        private List<BaseSeries> shapeSeriesList = new List<BaseSeries>();
        /*拟合参数*/
        private FittingParam m_FittingParam = new FittingParam();

        /// <summary>
        /// Returns the same instance that getFittingParam fills, so it holds the user's values only
        /// after OK was accepted.
        /// </summary>
        public FittingParam ResParam
        {
            get
            {
                return this.m_FittingParam;
            }
        }

        public FittingForm(List<BaseSeries> groupSeriesList,List<BaseSeries> shapeSeriesList)
        {
            InitializeComponent();
            this.groupSeriesList = groupSeriesList;
            foreach (BaseSeries bSeries in this.groupSeriesList)
            {
                // The grid's only column binds to the "Caption" field, so each group series shows
                // its Name in the grid.
                bSeries.Caption = bSeries.Name;
            }
            this.shapeSeriesList = shapeSeriesList;
            this.gridFitting.Enabled = false;
            // Setting this raises checkAutoSet_CheckedChanged, which clears and disables the
            // min/max editors. The shared RadioGroupIndex keeps only one range box and one axis
            // box checked.
            this.checkAutoSet.Checked = true;
            this.checkYOnX.Checked = true;
        }

        private bool getFittingParam(FittingParam fittingParam)
        {
            // The combo index is cast straight to the enum, so the combo's item order must match
            // the FittingDataType order.
            fittingParam.DataSourceType = (FittingDataType)comBoxDataSourceChose.SelectedIndex;
            fittingParam.Name = this.textEditName.Text;
            fittingParam.RegressionType = (FittingType)this.comBoxRegressionType.SelectedIndex;
            // Only one of the three range boxes can be checked at a time, so exactly one of these
            // assignments applies.
            if (this.checkAutoSet.Checked)
                fittingParam.RangeType = FittingRangeType.ONSCREEN;
            if (this.checkAllScreen.Checked)
                fittingParam.RangeType = FittingRangeType.ALLSCREEN;
            if (this.checkSetRange.Checked)
            {
                fittingParam.RangeType = FittingRangeType.INPUTRANGE;
                // These parses run only after checkInputParam has required both fields to be
                // non-empty.
                fittingParam.Max = Convert.ToDouble(this.textEditMax.Text);
                fittingParam.Min = Convert.ToDouble(this.textEditMin.Text);
            }

            if (this.checkYOnX.Checked)
            {
                fittingParam.X = AttachAxis.xBottom;
                fittingParam.Y = AttachAxis.yLeft;
            }
            if (this.checkXOnY.Checked)
            {
                // XONY swaps the roles, so the left axis supplies X and the bottom axis supplies
                // Y.
                fittingParam.X = AttachAxis.yLeft;
                fittingParam.Y = AttachAxis.xBottom;
            }

            List<Guid> selectIDList = new List<Guid>();

            if (this.comBoxDataSourceChose.SelectedIndex == (int)FittingDataType.ALL_GROUP_SERIES)
            {
                foreach (BaseSeries bs in this.groupSeriesList)
                    selectIDList.Add(bs.ID);
            }

            if (this.comBoxDataSourceChose.SelectedIndex == (int)FittingDataType.CHOOSE_GROUP_SERIES ||
                this.comBoxDataSourceChose.SelectedIndex == (int)FittingDataType.EXCEPT_GROUP_SERIES ||
                this.comBoxDataSourceChose.SelectedIndex == (int)FittingDataType.ALL_SHAPE_SERIES ||
                this.comBoxDataSourceChose.SelectedIndex == (int)FittingDataType.EXCEPT_SHAPE_SERIES)
            {
                // For both the choose and the except modes, the IDs of the checked rows are
                // listed. Whether they are included or excluded is decided by DataSourceType, not
                // here.
                int[] selectedRows = this.gridViewFitting.GetSelectedRows();
                foreach (int i in selectedRows)
                {
                    BaseSeries selectSeries = (BaseSeries)this.gridViewFitting.GetRow(i);
                    selectIDList.Add(selectSeries.ID);
                }
            }
            fittingParam.DataIDList = selectIDList;
            // No branch fails, so the result is always true.
            return true;
        }


        private bool checkInputParam()
        {
            // The checks run in order and stop at the first failure, showing a message. Equal
            // bounds pass, e.g. max 5 and min 5, while max 3 and min 5 is rejected.
            if (String.IsNullOrEmpty(this.textEditName.Text))
            {
                XtraMessageBox.Show(Resources.NOT_SET_DISPLAY_NAME, Resources.INPUT_ERROR);
                return false;
            }
            if (this.checkSetRange.Checked)
            {
                if (String.IsNullOrEmpty(this.textEditMax.Text))
                {
                    XtraMessageBox.Show(Resources.NOT_SET_MAX, Resources.INPUT_ERROR);
                    return false;
                }
                if (String.IsNullOrEmpty(this.textEditMin.Text))
                {
                    XtraMessageBox.Show(Resources.NOT_SET_MIN, Resources.INPUT_ERROR);
                    return false;
                }
                if (Convert.ToDouble(this.textEditMax.Text) < Convert.ToDouble(this.textEditMin.Text))
                {
                    XtraMessageBox.Show(Resources.NOT_MAX_THAN_MIN, Resources.INPUT_ERROR);
                    return false;
                }
            }
            return true;
        }

        private void ModFitting_Load(object sender, EventArgs e)
        {
            
        }


        private void comBoxDataSourceChose_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing all group series disables the grid but leaves any previously bound list in
            // place.
            if (this.comBoxDataSourceChose.SelectedIndex == (int)FittingDataType.ALL_GROUP_SERIES)
            {
                this.gridFitting.Enabled = false;
            }
            else if (this.comBoxDataSourceChose.SelectedIndex == (int)FittingDataType.CHOOSE_GROUP_SERIES)
            {
                this.gridFitting.Enabled = true;
                this.gridFitting.DataSource = this.groupSeriesList;
                // Every row starts selected, so the user unticks the series to leave out.
                this.gridViewFitting.SelectAll();
            }
            else if (this.comBoxDataSourceChose.SelectedIndex == (int)FittingDataType.EXCEPT_GROUP_SERIES)
            {
                this.gridFitting.Enabled = true;
                this.gridFitting.DataSource = this.groupSeriesList;
                this.gridViewFitting.SelectAll();
            }
            else if (this.comBoxDataSourceChose.SelectedIndex == (int)FittingDataType.ALL_SHAPE_SERIES)
            {
                this.gridFitting.Enabled = true;
                this.gridFitting.DataSource = this.shapeSeriesList;
                this.gridViewFitting.SelectAll();
            }
            else if (this.comBoxDataSourceChose.SelectedIndex == (int)FittingDataType.EXCEPT_SHAPE_SERIES)
            {
                this.gridFitting.Enabled = true;
                this.gridFitting.DataSource = this.shapeSeriesList;
                this.gridViewFitting.SelectAll();
            }
        }

        private void gridViewFitting_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (this.seriesName == e.Column)
            {
                // This changes only the displayed text, not Caption. For example, "a\r\nb" is
                // drawn as "a  b" with two spaces.
                e.DisplayText = Regex.Replace(e.DisplayText, @"\r", " ");
                e.DisplayText = Regex.Replace(e.DisplayText, @"\n", " ");
            }
        }

        private void checkAutoSet_CheckedChanged(object sender, EventArgs e)
        {
            // The handler acts only when the box becomes checked. Unchecking is handled by
            // whichever radio partner becomes checked instead.
            if (this.checkAutoSet.Checked)
            {
                this.textEditMax.Text = null;
                this.textEditMin.Text = null;
                this.textEditMax.Enabled = false;
                this.textEditMin.Enabled = false;
            }
        }

        private void checkAllScreen_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkAllScreen.Checked)
            {
                this.textEditMax.Text = null;
                this.textEditMin.Text = null;
                this.textEditMax.Enabled = false;
                this.textEditMin.Enabled = false;
            }
        }

        private void checkSetRange_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkSetRange.Checked)
            {
                // The editors are enabled but keep their current text, which the other range modes
                // have cleared.
                this.textEditMax.Enabled = true;
                this.textEditMin.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validation must come first because getFittingParam writes into m_FittingParam and
            // parses min/max without checks of its own.
            if (!this.checkInputParam())
                return;
            if (!getFittingParam(m_FittingParam))
                return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }







        private void btnCancle_Click(object sender, EventArgs e)
        {
            // DialogResult is not set to OK here, so callers should ignore ResParam after a
            // cancel.
            this.Close();
        }





    }
}
