/*
 * Runs a modal dialog that edits the Pixar thresholds and chart background of a PixarUnit handed
 * in by the caller. The constructor makes sure a "C1/C6+" variable exists, picks the tab for the
 * unit's current mode, and fills a two-row grid (oil, then gas) from the unit's variable list
 * through BandDataSource. Each grid edit is written straight back into the same unit's PixParams,
 * and the chart background is then refreshed. Switching tabs changes the unit's mode, moves the
 * single grid onto the new page and refreshes series data. The background editor hosted below
 * works on the unit's attached chart.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Mod;
using TeldaRex.Class;

namespace TeldaRex.Form
{
    public partial class TPChartBGEditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The unit is kept by reference, so every edit made here lands on the caller's object
        /// while the dialog is open.
        /// </summary>
        public TPChartBGEditForm(PixarUnit pixarUnit)
        {
            InitializeComponent();
            m_pixarUnit = pixarUnit;

            // The infinities are the only preset combo items, which lets a user pick an open lower
            // or upper bound instead of typing a number. Each combo is shared by all five min or
            // max columns.
            this.repositoryItemCbxMinVal.Items.Add(double.NegativeInfinity);
            this.repositoryItemCbxMaxVal.Items.Add(double.PositiveInfinity);

            // The background editor is built on the unit's attached chart and fills the lower
            // group box.
            m_ucBGEditor = new ModBGEditor(pixarUnit.AttachChart, true);
            groupBackground.Controls.Add(m_ucBGEditor);
            m_ucBGEditor.Dock = DockStyle.Fill;

            // Order matters here. The C1/C6+ entry must exist before BandDataSource reads it.
            // UpdateUIByPixarType must run while the designer's default page (Reserval) is still
            // selected, because it only moves the grid when the target page is not the selected
            // one. For a Flair unit the grid therefore moves to the Flair page and the C1/C6+ band
            // is shown. For Reserval nothing moves and the band stays hidden as set in the
            // designer.
            ChangeUnitPixarType(pixarUnit.PixarParamsType);
            UpdateUIByPixarType(pixarUnit.PixarParamsType);

            if (pixarUnit.PixarParamsType == PixarType.Reserval)
                this.xtraTabPixarMode.SelectedTabPage = this.xtraTabPageReserval;
            else
                this.xtraTabPixarMode.SelectedTabPage = this.xtraTabPageFlair;

            this.BandDataSource(pixarUnit.PixParams);
        }

        /// <summary>
        /// Guarantees a "C1/C6+" variable by cloning the "C1/C5" entry under the new name the first
        /// time, then records the requested mode on the unit. If "C1/C6+" is absent and "C1/C5" is
        /// absent too, the dictionary indexer throws KeyNotFoundException. An existing C1/C6+ entry
        /// is left untouched, so repeated calls add nothing. Always returns true.
        /// </summary>
        private bool ChangeUnitPixarType(PixarType type)
        {
            if (!m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C6+"))
            {
                PixarVariable parm = new PixarVariable();
                parm.Copy(m_pixarUnit.PixParams.VariableList["C1/C5"]);

                parm.Name = "C1/C6+";
                m_pixarUnit.PixParams.VariableList.Add(parm.Name, parm);
            }

            m_pixarUnit.PixarParamsType = type;

            return true;
        }

        /// <summary>
        /// One grid control is shared by both tabs; this moves it onto the page for the requested
        /// mode and toggles the C1/C6+ band, which is shown only in Flair mode. The move is skipped
        /// when that page is already selected, so it has to be called before the tab selection
        /// changes, as the SelectedPageChanging handler does. Clear also removes anything else
        /// placed on the target page. Always returns true.
        /// </summary>
        private bool UpdateUIByPixarType(PixarType type)
        {
            if (type == PixarType.Reserval && this.xtraTabPixarMode.SelectedTabPage != this.xtraTabPageReserval)
            {
                this.xtraTabPageReserval.Controls.Clear();
                this.xtraTabPageReserval.Controls.Add(this.gridCtrlMain);

                this.gridBandC1C6.Visible = false;
            }
            else if (type == PixarType.Flair && this.xtraTabPixarMode.SelectedTabPage != this.xtraTabPageFlair)
            {
                this.xtraTabPageFlair.Controls.Clear();
                this.xtraTabPageFlair.Controls.Add(this.gridCtrlMain);

                this.gridBandC1C6.Visible = true;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the grid's two rows from the parameter set. Row 0 is oil and row 1 is gas, an
        /// order the CellValueChanged handler relies on to choose LayerType by row index. For each
        /// of the five ratio keys, a missing variable or a missing oil or gas conclusion leaves
        /// that row's pair at PixarBandRow's defaults. Always returns true.
        /// </summary>
        private bool BandDataSource(PixarAnalyParam applyParam)
        {
            // The same list instance is cleared and refilled rather than replaced, so the grid
            // keeps binding to one object.
            m_bandDS.Clear();

            PixarBandRow oilRow = new PixarBandRow();
            PixarBandRow gasRow = new PixarBandRow();

            oilRow.Conclusion = "油层";
            gasRow.Conclusion = "气层";

            if (applyParam.VariableList.ContainsKey("C1/C2"))
            {
                if (applyParam.VariableList["C1/C2"].ConclusionList.ContainsKey(LayerType.Oil))
                {
                    oilRow.C1C2MinValue = applyParam.VariableList["C1/C2"].ConclusionList[LayerType.Oil].MinValue;
                    oilRow.C1C2MaxValue = applyParam.VariableList["C1/C2"].ConclusionList[LayerType.Oil].MaxValue;
                }

                if (applyParam.VariableList["C1/C2"].ConclusionList.ContainsKey(LayerType.Gas))
                {
                    gasRow.C1C2MinValue = applyParam.VariableList["C1/C2"].ConclusionList[LayerType.Gas].MinValue;
                    gasRow.C1C2MaxValue = applyParam.VariableList["C1/C2"].ConclusionList[LayerType.Gas].MaxValue;
                }
            }

            if (applyParam.VariableList.ContainsKey("C1/C3"))
            {
                if (applyParam.VariableList["C1/C3"].ConclusionList.ContainsKey(LayerType.Oil))
                {
                    oilRow.C1C3MinValue = applyParam.VariableList["C1/C3"].ConclusionList[LayerType.Oil].MinValue;
                    oilRow.C1C3MaxValue = applyParam.VariableList["C1/C3"].ConclusionList[LayerType.Oil].MaxValue;
                }

                if (applyParam.VariableList["C1/C3"].ConclusionList.ContainsKey(LayerType.Gas))
                {
                    gasRow.C1C3MinValue = applyParam.VariableList["C1/C3"].ConclusionList[LayerType.Gas].MinValue;
                    gasRow.C1C3MaxValue = applyParam.VariableList["C1/C3"].ConclusionList[LayerType.Gas].MaxValue;
                }
            }

            if (applyParam.VariableList.ContainsKey("C1/C4"))
            {
                if (applyParam.VariableList["C1/C4"].ConclusionList.ContainsKey(LayerType.Oil))
                {
                    oilRow.C1C4MinValue = applyParam.VariableList["C1/C4"].ConclusionList[LayerType.Oil].MinValue;
                    oilRow.C1C4MaxValue = applyParam.VariableList["C1/C4"].ConclusionList[LayerType.Oil].MaxValue;
                }

                if (applyParam.VariableList["C1/C4"].ConclusionList.ContainsKey(LayerType.Gas))
                {
                    gasRow.C1C4MinValue = applyParam.VariableList["C1/C4"].ConclusionList[LayerType.Gas].MinValue;
                    gasRow.C1C4MaxValue = applyParam.VariableList["C1/C4"].ConclusionList[LayerType.Gas].MaxValue;
                }
            }

            if (applyParam.VariableList.ContainsKey("C1/C5"))
            {
                if (applyParam.VariableList["C1/C5"].ConclusionList.ContainsKey(LayerType.Oil))
                {
                    oilRow.C1C5MinValue = applyParam.VariableList["C1/C5"].ConclusionList[LayerType.Oil].MinValue;
                    oilRow.C1C5MaxValue = applyParam.VariableList["C1/C5"].ConclusionList[LayerType.Oil].MaxValue;
                }

                if (applyParam.VariableList["C1/C5"].ConclusionList.ContainsKey(LayerType.Gas))
                {
                    gasRow.C1C5MinValue = applyParam.VariableList["C1/C5"].ConclusionList[LayerType.Gas].MinValue;
                    gasRow.C1C5MaxValue = applyParam.VariableList["C1/C5"].ConclusionList[LayerType.Gas].MaxValue;
                }
            }

            // The C1/C6+ pair is loaded in both modes; in Reserval mode its band is only hidden.
            if (applyParam.VariableList.ContainsKey("C1/C6+"))
            {
                if (applyParam.VariableList["C1/C6+"].ConclusionList.ContainsKey(LayerType.Oil))
                {
                    oilRow.C1C6MinValue = applyParam.VariableList["C1/C6+"].ConclusionList[LayerType.Oil].MinValue;
                    oilRow.C1C6MaxValue = applyParam.VariableList["C1/C6+"].ConclusionList[LayerType.Oil].MaxValue;
                }

                if (applyParam.VariableList["C1/C6+"].ConclusionList.ContainsKey(LayerType.Gas))
                {
                    gasRow.C1C6MinValue = applyParam.VariableList["C1/C6+"].ConclusionList[LayerType.Gas].MinValue;
                    gasRow.C1C6MaxValue = applyParam.VariableList["C1/C6+"].ConclusionList[LayerType.Gas].MaxValue;
                }
            }

            this.m_bandDS.Add(oilRow);
            this.m_bandDS.Add(gasRow);

            // Assigning the list and calling RefreshDataSource makes the grid re-read the rows,
            // since a plain List raises no change notifications.
            this.gridCtrlMain.DataSource = this.m_bandDS;
            this.gridCtrlMain.RefreshDataSource();

            return true;
        }

        /// <summary>
        /// ClearSelectState runs on the background editor before the dialog closes. The button's
        /// designer DialogResult is also OK.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.m_ucBGEditor.ClearSelectState();
            this.Close();
        }

        /// <summary>
        /// Threshold edits were already written into the unit by the grid and tab handlers, so this
        /// only ends the dialog with the button's Cancel result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Mirrors one edited grid cell into the unit. The column picks the variable key and the
        /// bound, and the data-source row index picks the layer (0 oil, 1 gas). For example,
        /// choosing -∞ in the gas row of the C1/C3 lower-limit column gives rowIndex 1 and sets
        /// VariableList["C1/C3"].ConclusionList[Gas].MinValue to negative infinity. An edit whose
        /// variable or conclusion is missing changes nothing in the unit, but the background is
        /// refreshed either way.
        /// </summary>
        private void bandedGridViewMain_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (this.m_pixarUnit == null)
            {
                return;
            }

            // The view's row handle is turned into the list index so the oil/gas mapping still
            // holds if the grid is sorted or filtered.
            int rowIndex = this.bandedGridViewMain.GetDataSourceRowIndex(e.RowHandle);

            if (e.Column == this.bandedGridColC1C2MinVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C2")
                && m_pixarUnit.PixParams.VariableList["C1/C2"].ConclusionList.ContainsKey(LayerType.Oil)
                && rowIndex == 0)
            {
                m_pixarUnit.PixParams.VariableList["C1/C2"].ConclusionList[LayerType.Oil].MinValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C2MaxVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C2")
                && m_pixarUnit.PixParams.VariableList["C1/C2"].ConclusionList.ContainsKey(LayerType.Oil)
                && rowIndex == 0)
            {
                m_pixarUnit.PixParams.VariableList["C1/C2"].ConclusionList[LayerType.Oil].MaxValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C2MinVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C2")
                && m_pixarUnit.PixParams.VariableList["C1/C2"].ConclusionList.ContainsKey(LayerType.Gas)
                && rowIndex == 1)
            {
                m_pixarUnit.PixParams.VariableList["C1/C2"].ConclusionList[LayerType.Gas].MinValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C2MaxVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C2")
                && m_pixarUnit.PixParams.VariableList["C1/C2"].ConclusionList.ContainsKey(LayerType.Gas)
                && rowIndex == 1)
            {
                m_pixarUnit.PixParams.VariableList["C1/C2"].ConclusionList[LayerType.Gas].MaxValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C3MinVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C3")
                && m_pixarUnit.PixParams.VariableList["C1/C3"].ConclusionList.ContainsKey(LayerType.Oil)
                && rowIndex == 0)
            {
                m_pixarUnit.PixParams.VariableList["C1/C3"].ConclusionList[LayerType.Oil].MinValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C3MaxVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C3")
                && m_pixarUnit.PixParams.VariableList["C1/C3"].ConclusionList.ContainsKey(LayerType.Oil)
                && rowIndex == 0)
            {
                m_pixarUnit.PixParams.VariableList["C1/C3"].ConclusionList[LayerType.Oil].MaxValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C3MinVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C3")
                && m_pixarUnit.PixParams.VariableList["C1/C3"].ConclusionList.ContainsKey(LayerType.Gas)
                && rowIndex == 1)
            {
                m_pixarUnit.PixParams.VariableList["C1/C3"].ConclusionList[LayerType.Gas].MinValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C3MaxVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C3")
                && m_pixarUnit.PixParams.VariableList["C1/C3"].ConclusionList.ContainsKey(LayerType.Gas)
                && rowIndex == 1)
            {
                m_pixarUnit.PixParams.VariableList["C1/C3"].ConclusionList[LayerType.Gas].MaxValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C4MinVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C4")
                && m_pixarUnit.PixParams.VariableList["C1/C4"].ConclusionList.ContainsKey(LayerType.Oil)
                && rowIndex == 0)
            {
                m_pixarUnit.PixParams.VariableList["C1/C4"].ConclusionList[LayerType.Oil].MinValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C4MaxVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C4")
                && m_pixarUnit.PixParams.VariableList["C1/C4"].ConclusionList.ContainsKey(LayerType.Oil)
                && rowIndex == 0)
            {
                m_pixarUnit.PixParams.VariableList["C1/C4"].ConclusionList[LayerType.Oil].MaxValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C4MinVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C4")
                && m_pixarUnit.PixParams.VariableList["C1/C4"].ConclusionList.ContainsKey(LayerType.Gas)
                && rowIndex == 1)
            {
                m_pixarUnit.PixParams.VariableList["C1/C4"].ConclusionList[LayerType.Gas].MinValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C4MaxVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C4")
                && m_pixarUnit.PixParams.VariableList["C1/C4"].ConclusionList.ContainsKey(LayerType.Gas)
                && rowIndex == 1)
            {
                m_pixarUnit.PixParams.VariableList["C1/C4"].ConclusionList[LayerType.Gas].MaxValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C5MinVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C5")
                && m_pixarUnit.PixParams.VariableList["C1/C5"].ConclusionList.ContainsKey(LayerType.Oil)
                && rowIndex == 0)
            {
                m_pixarUnit.PixParams.VariableList["C1/C5"].ConclusionList[LayerType.Oil].MinValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C5MaxVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C5")
                && m_pixarUnit.PixParams.VariableList["C1/C5"].ConclusionList.ContainsKey(LayerType.Oil)
                && rowIndex == 0)
            {
                m_pixarUnit.PixParams.VariableList["C1/C5"].ConclusionList[LayerType.Oil].MaxValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C5MinVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C5")
                && m_pixarUnit.PixParams.VariableList["C1/C5"].ConclusionList.ContainsKey(LayerType.Gas)
                && rowIndex == 1)
            {
                m_pixarUnit.PixParams.VariableList["C1/C5"].ConclusionList[LayerType.Gas].MinValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C5MaxVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C5")
                && m_pixarUnit.PixParams.VariableList["C1/C5"].ConclusionList.ContainsKey(LayerType.Gas)
                && rowIndex == 1)
            {
                m_pixarUnit.PixParams.VariableList["C1/C5"].ConclusionList[LayerType.Gas].MaxValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C6MinVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C6+")
                && m_pixarUnit.PixParams.VariableList["C1/C6+"].ConclusionList.ContainsKey(LayerType.Oil)
                && rowIndex == 0)
            {
                // C1/C6+ cells can only be reached in Flair mode, where their band is visible.
                m_pixarUnit.PixParams.VariableList["C1/C6+"].ConclusionList[LayerType.Oil].MinValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C6MaxVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C6+")
                && m_pixarUnit.PixParams.VariableList["C1/C6+"].ConclusionList.ContainsKey(LayerType.Oil)
                && rowIndex == 0)
            {
                m_pixarUnit.PixParams.VariableList["C1/C6+"].ConclusionList[LayerType.Oil].MaxValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C6MinVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C6+")
                && m_pixarUnit.PixParams.VariableList["C1/C6+"].ConclusionList.ContainsKey(LayerType.Gas)
                && rowIndex == 1)
            {
                m_pixarUnit.PixParams.VariableList["C1/C6+"].ConclusionList[LayerType.Gas].MinValue = Convert.ToDouble(e.Value);
            }
            else if (e.Column == this.bandedGridColC1C6MaxVal
                && m_pixarUnit.PixParams.VariableList.ContainsKey("C1/C6+")
                && m_pixarUnit.PixParams.VariableList["C1/C6+"].ConclusionList.ContainsKey(LayerType.Gas)
                && rowIndex == 1)
            {
                m_pixarUnit.PixParams.VariableList["C1/C6+"].ConclusionList[LayerType.Gas].MaxValue = Convert.ToDouble(e.Value);
            }

            // Runs after every cell edit, whether or not one of the branches above matched.
            m_pixarUnit.RefreshBGByPixarType(true);
        }

        /// <summary>
        /// Fires before the switch completes, so the old page is still selected when
        /// UpdateUIByPixarType compares against it, and that lets the grid move. The unit's mode is
        /// set first, then the grid and band visibility are updated, then the unit's series data is
        /// refreshed for the new mode.
        /// </summary>
        private void xtraTabPixarMode_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page == this.xtraTabPageReserval)
            {
                this.ChangeUnitPixarType(PixarType.Reserval);
                this.UpdateUIByPixarType(PixarType.Reserval);
                this.m_pixarUnit.RefreshSeriesData();
            }
            else if (e.Page == this.xtraTabPageFlair)
            {
                this.ChangeUnitPixarType(PixarType.Flair);
                this.UpdateUIByPixarType(PixarType.Flair);
                this.m_pixarUnit.RefreshSeriesData();
            }
        }

        /// <summary>
        /// Shared with the caller; the grid and tab handlers write into it directly.
        /// </summary>
        PixarUnit m_pixarUnit = null;
        ModBGEditor m_ucBGEditor = null;

        /// <summary>
        /// Backing list for the grid. After BandDataSource it holds two rows: oil at index 0 and
        /// gas at index 1.
        /// </summary>
        List<PixarBandRow> m_bandDS = new List<PixarBandRow>();
    }
}
