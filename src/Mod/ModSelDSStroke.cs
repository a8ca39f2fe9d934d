/*
 * A DevExpress user control that lets the user choose a well, a real-time table and column for
 * stroke values, a stroke range and a list of start times, and writes each choice into the
 * attached unit and its assembly unit. The constructor loads well codes from the proxy and binds
 * them to the well list, then SetLayerCheckState checks the wells already in the unit and
 * UpdateDSByCheckItem rebuilds the data sources from them. Start times live in two lists kept in
 * step by index: m_startList, read from a SEDStrokeUnit's StartTimes, and m_uiStartList, which the
 * grid shows. Picking a table fills the column combo through the proxy, and both picks write names
 * onto StrokeIndex.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

using TeldaRex.Class;
using TeldaRex.Proxy;
using TeldaRex.Mod.StartTimeMethod;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.IntegrateUnit;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Method.Interface;

namespace TeldaRex.Mod
{
    public partial class ModSelDSStroke : DevExpress.XtraEditors.XtraUserControl
    {
        IChartProxy m_proxy = null;
        BaseUnit m_attachUnit = null;
        BaseAssUnit m_assUnit = null;

        /// <summary>
        /// Keys are the well codes bound to chkListWell; values replace them as display text in
        /// chkListWell_CustomItemDisplayText.
        /// </summary>
        Dictionary<string/*井编码*/, string/*井名*/> m_wellCodeAndName = null;
        /// <summary>
        /// Filled by InitStroke; maps the table alias shown in cbxTableStroke to the real table
        /// name.
        /// </summary>
        Dictionary<string/*表别名*/, string/*表原名*/> m_RTTableNameMap = null;
        /// <summary>
        /// Reset to null on every table change and filled only when a table and a checked well are
        /// both present.
        /// </summary>
        Dictionary<string/*列别名*/, string/*列原名*/> m_RTColumnNameMap = null;
        Dictionary<string, string> m_layerAliasAndName = new Dictionary<string, string>();

        /// <summary>
        /// Stays null unless the assembly unit is a SEDStrokeUnit, so every start-time handler
        /// checks it before use.
        /// </summary>
        List<DateTime> m_startList = null;
        /// <summary>
        /// Bound to gridCtrlStartTime; its row order must match m_startList because the grid
        /// handlers edit the record by row index.
        /// </summary>
        BindingList<STInfo> m_uiStartList = new BindingList<STInfo>();

        /// <summary>
        /// The well list's DataSource must be set before SetLayerCheckState runs, because that
        /// method reads it back as a List&lt;string&gt; to find indexes.
        /// </summary>
        public ModSelDSStroke(BaseUnit selUnit, BaseAssUnit assUnit, bool dsSelVisible, List<IAutoSTControl> methodList, IChartProxy IProxy)
        {
            InitializeComponent();

            //===获取井列表等信息
            m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            this.chkListWell.DataSource = m_wellCodeAndName.Keys.ToList<string>();

            //===引用变量赋值
            this.m_proxy = IProxy;
            this.m_attachUnit = selUnit;
            this.m_assUnit = assUnit;

            //===处理数据源选择控件
            this.ucSelXYAxis.DataProxy = m_proxy;
            // Gets null when selUnit is not an XYUnit.
            this.ucSelXYAxis.AttachUnit = selUnit as XYUnit;
            //===操作复选框
            SetLayerCheckState(this.m_attachUnit.DataSource);

            //===设置开始时间列表
            if (m_assUnit is SEDStrokeUnit)
            {
                SEDStrokeUnit stkUnit = m_assUnit as SEDStrokeUnit;
                if (stkUnit != null) m_startList = stkUnit.StartTimes;
            }

            // With the selector hidden, the well list is docked to fill the whole data-source
            // page.
            if (dsSelVisible)
            {
                this.ucSelXYAxis.Visible = true;
                this.splitterControl.Visible = true;
            }
            else
            {
                this.ucSelXYAxis.Visible = false;
                this.splitterControl.Visible = false;
                this.chkListWell.Dock = DockStyle.Fill;
            }

            // Selecting index 0 fires cbxMethod_SelectedIndexChanged, which puts the first
            // method's control into panelMethodDetail.
            if (methodList.Count < 1)
                cbxMethod.Visible = false;
            else
            {
                cbxMethod.Visible = true;
                cbxMethod.Properties.Items.AddRange(methodList);
                cbxMethod.SelectedIndex = 0;
            }

            // The grid stays empty here; it is filled only when UpdateUIByStartTime runs.
            InitStroke();
            gridCtrlStartTime.DataSource = m_uiStartList;
            ucSelXYAxis.RefreshAxisIndexTree();
        }

        /// <summary>
        /// Loads the table list only while no table is selected, so once a table is chosen later
        /// calls return false and leave the choice alone. Setting SelectedIndex to 0 fires
        /// cbxTableStroke_SelectedIndexChanged, which loads the columns for the first checked well.
        /// The method returns true only when the assembly unit is a SEDStrokeUnit and the tables
        /// loaded.
        /// </summary>
        public bool InitStroke()
        {
            if (this.cbxTableStroke.SelectedIndex != -1)
                return false;
            m_RTTableNameMap = m_proxy.GetRealTimeTableInfo();
            if (m_RTTableNameMap == null)
                return false;
            this.cbxColumnStroke.Properties.Items.Clear();
            this.cbxTableStroke.Properties.Items.Clear();
            foreach (var kv in m_RTTableNameMap)
                cbxTableStroke.Properties.Items.Add(kv.Key);
            if (cbxTableStroke.Properties.Items.Count > 0)
                cbxTableStroke.SelectedIndex = 0;
            else
            {
                this.cbxTableStroke.SelectedIndex = -1;
            }
            SEDStrokeUnit rtUnit = m_assUnit as SEDStrokeUnit;
            if (rtUnit == null) return false;
            // Tries to preselect the column named STKC after the table handler has filled the
            // column list.
            cbxColumnStroke.SelectedItem = "STKC";
            return true;
        }

        /// <summary>
        /// Resets the chosen method's control and refreshes the axis tree; InitStroke does nothing
        /// here if a table is already selected.
        /// </summary>
        public bool RefreshRTData(string wellCode)
        {
            IAutoSTControl method = cbxMethod.SelectedItem as IAutoSTControl;
            if (method != null) method.InitControl();

            InitStroke();
            ucSelXYAxis.RefreshAxisIndexTree();

            return true;
        }

        /// <summary>
        /// Putting the parent's StrokeRange into the text box fires
        /// txtStrokeCount_EditValueChanged, which writes it back. For example, 5000 becomes "5000"
        /// and is parsed back to 5000, while a value with a fraction fails the int parse and is not
        /// written back.
        /// </summary>
        public bool RefreshUIByAttachUnit(BaseUnit attachUnit)
        {
            m_attachUnit = attachUnit;
            if (m_attachUnit != null && m_attachUnit.Parent != null)
            {
                SEDStrokeUnit strokeUnit = m_attachUnit.Parent as SEDStrokeUnit;
                if (strokeUnit != null)
                {
                    Double range = strokeUnit.StrokeRange;
                    this.txtStrokeCount.Text = range.ToString();
                }
            }

            ucSelXYAxis.RefreshUIByAttachUnit(attachUnit as XYUnit);

            SetLayerCheckState(m_attachUnit.DataSource);
            UpdateUIByStartTime();
            return true;
        }

        /// <summary>
        /// Rebuilds the grid list from the record. The list is cleared first, so when there is no
        /// record the grid shows empty and the method returns false.
        /// </summary>
        public bool UpdateUIByStartTime()
        {
            m_uiStartList.Clear();
            if (m_startList == null) return false;
            foreach (DateTime st in m_startList)
                m_uiStartList.Add(new STInfo(st));
            return true;
        }

        /// <summary>
        /// 将开始时间从UI更新到记录中
        /// </summary>
        public bool UpdateStartTimeByUI()
        {
            // The reverse of UpdateUIByStartTime: it overwrites the record with the grid's rows,
            // in grid order.
            if (m_startList == null) return false;
            m_startList.Clear();
            foreach (STInfo st in m_uiStartList)
                m_startList.Add(st.StartTime);
            return true;
        }

        public bool UpdateAdapterByUI()
        {
            return UpdateAdapterByUI(m_attachUnit);
        }

        /// <summary>
        /// Clears only the Divider adapters of the given unit and always returns true.
        /// </summary>
        public bool UpdateAdapterByUI(BaseUnit attachUnit)
        {
            attachUnit.ClearAdapterList(AdapterType.Divider);

            return true;
        }

        /// <summary>
        /// 检查RefWell更新DS[0]
        /// </summary>
        private bool UpdateDSByCheckItem()
        {
            // Gives each child unit one whole-well ConclusionLayer per checked well, with depths
            // from negative to positive infinity. The assembly unit's DataSource is filled from
            // the first unit that has any layers. A well code that is not a GUID leaves the ID as
            // Guid.Empty, because TryParse sets its out value to that on failure.
            Guid wellId = Guid.Empty;
            if (m_assUnit == null) return false;
            m_assUnit.DataSource.Clear();
            foreach (BaseUnit unit in m_assUnit.UnitList)
            {
                unit.DataSource.Clear();
                foreach (string wc in this.chkListWell.CheckedItems)
                {
                    ConclusionLayer layer = new ConclusionLayer();

                    Guid.TryParse(wc, out wellId);
                    layer.ID = wellId;
                    layer.WellCode = wc;
                    layer.LayerName = "全井";
                    layer.Conclusion = "无结论";
                    layer.TopDepth = double.NegativeInfinity;
                    layer.BottomDepth = double.PositiveInfinity;
                    unit.DataSource.Add(layer);
                }
                if (m_assUnit.DataSource.Count == 0)
                    m_assUnit.DataSource.AddRange(unit.DataSource);
            }
            return true;
        }

        /// <summary>
        /// 将分层列表中的井编码选中
        /// </summary>
        /// <param name="layerList"></param>
        /// <returns></returns>
        bool SetLayerCheckState(List<DotNetBaseUI.BaseLayer> layerList)
        {
            // Codes not found in the bound list give index -1 and are skipped. The data sources
            // are rebuilt even when nothing is checked.
            List<string> wellcodeAll = chkListWell.DataSource as List<string>;
            this.chkListWell.UnCheckAll();
            foreach (var wl in layerList)
            {
                int indx = wellcodeAll.IndexOf(wl.WellCode);
                if (indx >= 0) this.chkListWell.SetItemChecked(indx, true);
            }
            UpdateDSByCheckItem();
            return true;
        }

        private void chkListWell_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (!m_wellCodeAndName.ContainsKey(e.DisplayText)) return;
            e.DisplayText = m_wellCodeAndName[e.DisplayText];
        }

        /// <summary>
        /// Makes the selected item the only checked one, so clicking a row switches wells instead
        /// of adding one.
        /// </summary>
        private void chkListWell_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.chkListWell.UnCheckAll();
            this.chkListWell.CheckSelectedItems();
            UpdateDSByCheckItem();
        }

        /// <summary>
        /// Blocks unchecking the selected item, so the current well cannot be left unchecked.
        /// </summary>
        private void chkListWell_ItemChecking(object sender, ItemCheckingEventArgs e)
        {
            if (e.Index == this.chkListWell.SelectedIndex
                && e.OldValue == CheckState.Checked)
                e.Cancel = true;
        }
        /// <summary>
        /// Closing the editor commits the picked date at once, so
        /// gridViewStartTime_CellValueChanged copies it to the record.
        /// </summary>
        private void repositoryItemDtStartTime_EditValueChanged(object sender, EventArgs e)
        {
            gridViewStartTime.CloseEditor();
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void repositoryItemButtonEditDelete_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Removes the entry at the same data-source index from the record first, then deletes
            // the grid row, so both lists shrink at that index.
            int index = gridViewStartTime.GetFocusedDataSourceRowIndex();
            if (m_startList != null && index >= 0 && index < m_startList.Count)
                m_startList.RemoveAt(index);
            gridViewStartTime.DeleteRow(gridViewStartTime.GetRowHandle(index));
        }

        /// <summary>
        /// Appends a placeholder to the record so the new grid row at the bottom has a matching
        /// index.
        /// </summary>
        private void gridViewStartTime_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            if (m_startList != null) 
                m_startList.Add(DateTime.Now);
        }

        /// <summary>
        /// Only edits to the start-time column are copied, and only when the row index falls inside
        /// the record.
        /// </summary>
        private void gridViewStartTime_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column != gridColStartTime) return;
            if (m_startList == null) return;
            int modelIndex = gridViewStartTime.GetDataSourceRowIndex(e.RowHandle);
            if (modelIndex < 0 || modelIndex >= m_startList.Count) return;
            m_startList[modelIndex] = (DateTime)e.Value;
        }

        /// <summary>
        /// Runs the selected method for the first checked well only. Its result replaces both the
        /// record and the grid list.
        /// </summary>
        private void btnAutoCal_Click(object sender, EventArgs e)
        {
            IAutoSTControl method = cbxMethod.SelectedItem as IAutoSTControl;
            if (method == null) return;

            string wellCode = "";
            foreach (var wl in chkListWell.CheckedItems)
            {
                wellCode = wl.ToString();
                break;// 计算时只取一个
            }
            if (string.IsNullOrEmpty(wellCode)) return;

            List<DateTime> startTimes = method.Analy(wellCode);

            // 更新记录和UI
            if (m_startList != null) m_startList.Clear();
            this.m_uiStartList.Clear();
            foreach (DateTime st in startTimes)
            {
                m_uiStartList.Add(new STInfo(st));
                if (m_startList != null) m_startList.Add(st);
            }
            gridViewStartTime.RefreshData();
        }

        /// <summary>
        /// Clears the divider adapters of the attached unit, then redraws through the assembly
        /// unit, which must not be null.
        /// </summary>
        private void btnDraw_Click(object sender, EventArgs e)
        {
            UpdateAdapterByUI();
            m_assUnit.RefreshData();
        }

        /// <summary>
        /// Swaps the selected method's own settings control into the parameter panel, filling it.
        /// </summary>
        private void cbxMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            IAutoSTControl method = cbxMethod.SelectedItem as IAutoSTControl;
            if (method == null) return;
            UserControl ctrl = method.GetControl();
            panelMethodDetail.Controls.Clear();
            panelMethodDetail.Controls.Add(ctrl);
            ctrl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Blocks leaving the box when the text is not an int or is zero. For example, "" and "0"
        /// are rejected, while "007" parses to 7 and passes.
        /// </summary>
        private void txtStrokeCount_Validating(object sender, CancelEventArgs e)
        {
            int range = 0;
            if (!int.TryParse(txtStrokeCount.Text, out range))
            {
                e.Cancel = true;
            }
            else if (range == 0)
                e.Cancel = true;
        }

        /// <summary>
        /// Gives the message shown when txtStrokeCount_Validating rejects the value.
        /// </summary>
        private void txtStrokeCount_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = "冲量范围不能为0";
        }

        /// <summary>
        /// Applies each change to StrokeRange as the user types. Text that cannot be parsed or is
        /// zero, such as an empty box, is ignored and the last valid range stays.
        /// </summary>
        private void txtStrokeCount_EditValueChanged(object sender, EventArgs e)
        {
            if (m_assUnit is SEDStrokeUnit)
            {
                SEDStrokeUnit stkUnit = m_assUnit as SEDStrokeUnit;
                if (stkUnit == null) return;
                int val = 0;
                if (!int.TryParse(txtStrokeCount.Text, out val) || val == 0) return;
                stkUnit.StrokeRange = val;
            }
        }

        /// <summary>
        /// Loads the columns for the chosen table from the first checked well; with no checked well
        /// nothing is loaded or written. Setting the column index fires
        /// cbxColumnStroke_SelectedIndexChanged before the table names below are written.
        /// </summary>
        private void cbxTableStroke_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_RTColumnNameMap = null;
            if (cbxTableStroke.SelectedItem == null || m_RTTableNameMap == null) return;
            string alias = cbxTableStroke.SelectedItem.ToString();
            if (!m_RTTableNameMap.ContainsKey(alias)) return;

            string wellCode = "";
            foreach (var wl in chkListWell.CheckedItems)
            {
                wellCode = wl.ToString();
                break;// 计算时只取一个
            }
            if (string.IsNullOrEmpty(wellCode)) return;
            m_RTColumnNameMap = this.m_proxy.GetRealTimeColumnInfo(wellCode, m_RTTableNameMap[alias]);
            if (m_RTColumnNameMap == null) return;
            cbxColumnStroke.Properties.Items.Clear();
            foreach (var kv in m_RTColumnNameMap)
                cbxColumnStroke.Properties.Items.Add(kv.Key);
            if (cbxColumnStroke.Properties.Items.Count > 0)
                cbxColumnStroke.SelectedIndex = 0;
            else
            {
                cbxColumnStroke.SelectedIndex = -1;
            }

            SEDStrokeUnit rtUnit = m_assUnit as SEDStrokeUnit;
            if (rtUnit == null) return;
            rtUnit.StrokeIndex.TableName = m_RTTableNameMap[alias];
            rtUnit.StrokeIndex.TableAlias = alias;
        }

        /// <summary>
        /// Writes the real column name and its alias onto StrokeIndex, but only for aliases found
        /// in the current column map.
        /// </summary>
        private void cbxColumnStroke_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxColumnStroke.SelectedItem == null) return;
            string alias = cbxColumnStroke.SelectedItem.ToString();
            if (m_RTColumnNameMap == null || !m_RTColumnNameMap.ContainsKey(alias)) return;

            SEDStrokeUnit rtUnit = m_assUnit as SEDStrokeUnit;
            if (rtUnit == null) return;
            rtUnit.StrokeIndex.Name = m_RTColumnNameMap[alias];
            rtUnit.StrokeIndex.NameAlias = alias;
        }
    }
}
