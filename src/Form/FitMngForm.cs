/*
 * Lists the caller's fitting lines in a read-only grid showing name, formula and R², and lets the
 * user drop a line with each row's close button. The grid binds to the passed list itself, not a
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELNEZAChart.Fitting;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;

namespace TeldaRex.Form
{
    public partial class FitMngForm : XtraForm
    {
        public FitMngForm(List<BaseFittingLine> fittingLineList)
        {
            InitializeComponent();

            gridCtrlFittingMng.DataSource = fittingLineList;
        }

        private void FitMngForm_Load(object sender, EventArgs e)
        {

        }

        private void repositoryItemDel_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The focused row's data-source index is turned back into a row handle, because
            // DeleteRow takes a handle, not a list index.
            int index = gridViewFittingMng.GetRowHandle(gridViewFittingMng.GetFocusedDataSourceRowIndex());
            gridViewFittingMng.DeleteRow(index);
        }
    }
}
