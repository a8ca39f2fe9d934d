/*
 * Dialog that edits a point unit's color bar: it picks where the Z value comes from (depth, X
 * axis, Y axis or a custom table column) and edits a list of value/color pairs. The pairs live in
 * m_signTable, which is bound to the grid and holds each value as a double and each color as an
 * ARGB int. The constructor builds the table alias map for the unit's wells, then
 * RefreshUIByAttachUnit loads the unit's current settings into the controls. Changing the table
 * reloads the column alias map through the proxy. OK validates the rows and writes mode, Z index,
 * scale flag and colors back to the unit; Clear wipes the unit's color bar instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DrawLibrary;
using TeldaRex.Class;
using TeldaRex.Proxy;
using TeldaRex.Unit.XYUnit;

namespace TeldaRex.Form
{
    /// <summary>
    /// 散点色标设置窗体：选择Z值的来源，编辑色标值与颜色
    /// </summary>
    public partial class SetColorBarForm : XtraForm
    {
        private PointUnit m_attachUnit = null;
        private IChartProxy m_dataProxy = null;
        private string[] m_wellList = null;

        /// <summary>
        /// 表别名-表名
        /// </summary>
        private Dictionary<string, string> m_tableAliasName = new Dictionary<string, string>();
        /// <summary>
        /// 数据项别名-数据项名
        /// </summary>
        private Dictionary<string, string> m_colAliasName = new Dictionary<string, string>();

        private DataTable m_signTable = new DataTable();

        public SetColorBarForm(PointUnit attachUnit, IChartProxy dataProxy)
        {
            InitializeComponent();
            m_attachUnit = attachUnit;
            m_dataProxy = dataProxy;

            // Colors are stored as ARGB ints, so gridViewSign_CustomDrawCell paints them as
            // swatches and btnSure_Click converts them back with Color.FromArgb.
            m_signTable.Columns.Add(gridColValue.FieldName, typeof(double));
            m_signTable.Columns.Add(gridColColor.FieldName, typeof(int));
            gridSign.DataSource = m_signTable;

            // Z值来源依次为 深度、X轴、Y轴、自定义
            cbxZMode.Properties.Items.AddRange(new object[] { "深度", "X轴", "Y轴", "自定义" });

            // The distinct well codes of the unit's data are the scope for every proxy lookup of
            // tables and columns.
            m_wellList = attachUnit.DataSource.Select(r => r.WellCode).Distinct().ToArray();
            m_tableAliasName = dataProxy.GetCurveTableAliasAndName(m_wellList);
            foreach (KeyValuePair<string, string> pair in dataProxy.GetPointTableAliasAndName(m_wellList))
            {
                // Curve tables are added first, so when a point table has the same alias, the
                // curve table's name is kept.
                if (!m_tableAliasName.ContainsKey(pair.Key))
                    m_tableAliasName.Add(pair.Key, pair.Value);
            }
            cbxTable.Properties.Items.AddRange(m_tableAliasName.Keys.ToArray());

            RefreshUIByAttachUnit();
        }

        private void RefreshUIByAttachUnit()
        {
            // A unit with no Z mode yet is shown as Depth, so the mode combo always has a valid
            // index.
            AssZIdxMode mode = m_attachUnit.ZIdxDSMode == AssZIdxMode.None ? AssZIdxMode.Depth : m_attachUnit.ZIdxDSMode;
            cbxZMode.SelectedIndex = (int)mode - 1;

            if (m_attachUnit.ZAxisIndexList.Count > 0)
            {
                BELNEZACurveIndex zIndex = m_attachUnit.ZAxisIndexList[0];
                // If no alias maps to the stored table name, FirstOrDefault yields a default pair
                // whose Key is null, and the combo is left without a selection.
                cbxTable.SelectedItem = m_tableAliasName.FirstOrDefault(r => r.Value == zIndex.TableName).Key;
                // This lookup uses m_colAliasName, which is filled only by
                // cbxTable_SelectedIndexChanged, so it depends on the table selection just made
                // having reloaded the columns.
                cbxColumn.SelectedItem = m_colAliasName.FirstOrDefault(r => r.Value == zIndex.Name).Key;
            }

            if (m_attachUnit.ColorBarGroup != null)
            {
                foreach (ColorSign sign in m_attachUnit.ColorBarGroup.Colors)
                    m_signTable.Rows.Add(sign.Value, sign.Color.ToArgb());
            }
            gridSign.RefreshDataSource();

            chkScale.Checked = m_attachUnit.IsScaleColorBar;
        }

        private void cbxZMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Table and column choices apply only to the custom mode; for depth, X and Y they are
            // disabled.
            bool isOther = cbxZMode.SelectedIndex + 1 == (int)AssZIdxMode.Other;
            cbxTable.Enabled = isOther;
            cbxColumn.Enabled = isOther;
        }

        private void cbxTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old columns are cleared before any early return, so a column from the previous
            // table can never remain selectable or pass the check in btnSure_Click.
            cbxColumn.Properties.Items.Clear();
            m_colAliasName.Clear();

            string alias = cbxTable.SelectedItem as string;
            if (alias == null || !m_tableAliasName.ContainsKey(alias))
                return;

            Dictionary<string, string> colAliasName = m_dataProxy.GetValColAliasAndName(m_tableAliasName[alias], m_wellList);
            // When the proxy returns null, m_colAliasName stays the empty dictionary left by
            // Clear().
            if (colAliasName == null)
                return;
            m_colAliasName = colAliasName;
            cbxColumn.Properties.Items.AddRange(m_colAliasName.Keys.ToArray());
        }

        private void gridViewSign_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Only non-empty color cells are owner-drawn; every other cell keeps the grid's
            // default drawing.
            if (e.Column != gridColColor || e.CellValue == null || e.CellValue == DBNull.Value)
                return;

            using (SolidBrush brush = new SolidBrush(Color.FromArgb((int)e.CellValue)))
                e.Graphics.FillRectangle(brush, e.Bounds);
            // Marking the event handled stops the grid from also drawing the raw ARGB number over
            // the swatch.
            e.Handled = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new value is the last row's value plus one, for example 5.5 gives 6.5, which
            // keeps the list ascending; an empty table or an empty last value gives 0.
            double value = 0;
            if (m_signTable.Rows.Count > 0 && m_signTable.Rows[m_signTable.Rows.Count - 1][gridColValue.FieldName] != DBNull.Value)
                value = (double)m_signTable.Rows[m_signTable.Rows.Count - 1][gridColValue.FieldName] + 1;

            m_signTable.Rows.Add(value, Color.Black.ToArgb());
            gridSign.RefreshDataSource();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // The focused data-source index is turned back into a grid row handle, because
            // DeleteRow takes a handle.
            int index = gridViewSign.GetRowHandle(gridViewSign.GetFocusedDataSourceRowIndex());
            gridViewSign.DeleteRow(index);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            m_attachUnit.CleanColorBar();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Ends any open cell edit so that the value being typed reaches m_signTable before the
            // rows are read.
            gridViewSign.CloseEditor();

            AssZIdxMode mode = (AssZIdxMode)(cbxZMode.SelectedIndex + 1);
            string colAlias = cbxColumn.SelectedItem as string;
            if (mode == AssZIdxMode.Other && (colAlias == null || !m_colAliasName.ContainsKey(colAlias)))
            {
                XtraMessageBox.Show(Resources.NOT_SET_CURVE, Resources.INPUT_ERROR);
                return;
            }

            List<double> valueList = new List<double>();
            List<Color> colorList = new List<Color>();
            foreach (DataRow row in m_signTable.Rows)
            {
                // Rows that are deleted or have an empty value or color are skipped without a
                // message.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                if (row[gridColValue.FieldName] == DBNull.Value || row[gridColColor.FieldName] == DBNull.Value)
                    continue;
                double value = (double)row[gridColValue.FieldName];
                // 色标值须由小到大，每个值为其颜色的下限
                if (valueList.Count > 0 && value <= valueList[valueList.Count - 1])
                {
                    XtraMessageBox.Show(Resources.LOWER_LIMIT_VALUE_ERR, Resources.INPUT_ERROR);
                    return;
                }
                valueList.Add(value);
                colorList.Add(Color.FromArgb((int)row[gridColColor.FieldName]));
            }
            // At least two valid pairs are required. Every check runs before the unit is changed,
            // so a rejected input leaves it untouched.
            if (valueList.Count < 2)
            {
                XtraMessageBox.Show(Resources.COLOR_SIGN_MUST_MORE_TWO, Resources.INPUT_ERROR);
                return;
            }

            m_attachUnit.ZIdxDSMode = mode;
            // The Z index list is cleared for every mode, and only the custom mode adds an entry,
            // built from both alias maps.
            m_attachUnit.ZAxisIndexList.Clear();
            if (mode == AssZIdxMode.Other)
            {
                string tableAlias = cbxTable.SelectedItem as string;
                m_attachUnit.ZAxisIndexList.Add(new BELNEZACurveIndex()
                {
                    TableName = m_tableAliasName[tableAlias],
                    TableAlias = tableAlias,
                    Name = m_colAliasName[colAlias],
                    NameAlias = colAlias,
                });
            }
            m_attachUnit.IsScaleColorBar = chkScale.Checked;
            m_attachUnit.SetColorBar(valueList, colorList);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
