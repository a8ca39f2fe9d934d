/*
 * Provides a DevExpress panel for choosing the wells, axes and start times behind a time-based
 * chart assembly, and for starting either a redraw or live monitoring. A check on a well in
 * chkListWell passes through UpdateDSByCheckItem, which gives each sub-unit of m_assUnit one
 * whole-depth ConclusionLayer per checked well. Start times live in two lists kept in step by
 * index: m_startList, taken from VerticalTimeUnitEx.StartTimes, and m_uiStartList, which is bound
 * to the grid. Each grid handler edits both lists at the same index. The constructor must run
 * InitializeComponent and fill chkListWell before SetLayerCheckState, which reads that list back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TeldaRex.Mod.StartTimeMethod;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.XYUnit;

namespace TeldaRex.Mod
{
    public class ModSelDSTimeEx : DevExpress.XtraEditors.XtraUserControl
    {
        #region 事件定义
        /// <summary>
        /// 绘制完成
        /// </summary>
        public delegate bool OnDrawedChart();
        /// <summary>
        /// Raised after btnDraw_Click refreshes the assembly unit; the returned bool is not read
        /// here.
        /// </summary>
        public event OnDrawedChart OnDrawedChartEvent;

        /// <summary>
        /// 实时监测启动或暂停
        /// </summary>
        public delegate bool OnMonitorStatusChanged(bool isMonitor);
        /// <summary>
        /// Raised by btnMonitor_Click with the new monitoring state, after the unit has been
        /// started or stopped.
        /// </summary>
        public event OnMonitorStatusChanged OnMonitorStatusChangedEvent;
        #endregion

        #region 变量

        IChartProxy m_proxy = null;
        BaseUnit m_attachUnit = null;
        BaseAssUnit m_assUnit = null;
        /// <summary>
        /// Maps well code to display name; its keys fill chkListWell and its values are shown in
        /// place of the codes.
        /// </summary>
        Dictionary<string, string> m_wellCodeAndName = null;
        Dictionary<string, string> m_layerAliasAndName = new Dictionary<string, string>();
        /// <summary>
        /// Stays null unless the assembly unit is a VerticalTimeUnitEx, so every start-time method
        /// checks for null before using it.
        /// </summary>
        List<DateTime> m_startList = null;

        /// <summary>
        /// Grid rows, each wrapping one DateTime; row i corresponds to m_startList[i].
        /// </summary>
        BindingList<STInfo> m_uiStartList = new BindingList<STInfo>();
        /// <summary>
        /// Flipped on each btnMonitor click and drives the button caption and the enabled state of
        /// btnDraw.
        /// </summary>
        bool m_isMonitor = false;
        #endregion

        #region 控件
        private DevExpress.XtraEditors.PanelControl panelMonitor;
        private DevExpress.XtraEditors.TimeSpanEdit timeFreg;
        private DevExpress.XtraEditors.LabelControl labelFreg;
        private DevExpress.XtraEditors.SplitterControl splitterControl;
        private ModSelAxisTime ucSelXYAxis;
        private DevExpress.XtraEditors.CheckedListBoxControl chkListWell;
        private DevExpress.XtraEditors.SimpleButton btnDraw;
        private DevExpress.XtraEditors.SimpleButton btnMonitor;
        private DevExpress.XtraTab.XtraTabControl xtraTabDS;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDS;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageStartTime;
        private DevExpress.XtraGrid.GridControl gridCtrlStartTime;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStartTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColStartTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColDel;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDtStartTime;
        private DevExpress.XtraLayout.LayoutControl layoutTime;
        private DevExpress.XtraEditors.SimpleButton btnAutoCal;
        private DevExpress.XtraEditors.ComboBoxEdit cbxMethod;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.GroupControl panelMethodDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造
        /// <summary>
        /// 实时时间集（VerticalTimeUnit）的数据源面板：无开始时间方法
        /// </summary>
        public ModSelDSTimeEx(BaseUnit selUnit, BaseAssUnit assUnit, IChartProxy IProxy)
            : this(selUnit, assUnit, true, new List<IAutoSTControl>(), IProxy)
        {
        }

        public ModSelDSTimeEx(BaseUnit selUnit, BaseAssUnit assUnit, bool dsSelVisible, List<IAutoSTControl> methodList, IChartProxy IProxy)
        {
            InitializeComponent();
            // Must come before chkListWell.DataSource is set, because SetLayerCheckState later
            // casts that DataSource back to List<string>.
            m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
            //获取所有井和井名
            chkListWell.DataSource = m_wellCodeAndName.Keys.ToList();
            m_proxy = IProxy;
            m_attachUnit = selUnit;
            m_assUnit = assUnit;
            ucSelXYAxis.DataProxy = m_proxy;

            // Gets null when the selected unit is not an XYUnit.
            ucSelXYAxis.AttachUnit = selUnit as XYUnit;
            //根据数据源设置层控制复选状态
            SetLayerCheckState(m_attachUnit.DataSource);

            // Only a VerticalTimeUnitEx supplies start times; for any other assembly type the
            // start-time grid edits only m_uiStartList.
            if (m_assUnit is VerticalTimeUnitEx)
            {
                var ass = m_assUnit as VerticalTimeUnitEx;
                if (ass != null) m_startList = ass.StartTimes;
            }
            //时间范围只用于VerticalTimeUnitEx，实时监测只用于VerticalTimeUnit
            labelFreg.Visible = timeFreg.Visible = m_assUnit is VerticalTimeUnitEx;
            btnMonitor.Visible = m_assUnit is VerticalTimeUnit;
            ucSelXYAxis.Visible = dsSelVisible;
            splitterControl.Visible = dsSelVisible;
            // With the axis selector and splitter hidden, the well list takes the whole tab page.
            if (!dsSelVisible) chkListWell.Dock = DockStyle.Fill;

            // With no methods the combo is hidden and nothing is selected, so btnAutoCal_Click and
            // RefreshRTData find no control and do nothing.
            if (methodList.Count < 1) cbxMethod.Visible = false;
            else
            {
                cbxMethod.Visible = true;
                // Setting SelectedIndex to 0 raises cbxMethod_SelectedIndexChanged, which places
                // the first method's parameter control in panelMethodDetail.
                cbxMethod.Properties.Items.AddRange(methodList);
                //默认选中第一个方法
                cbxMethod.SelectedIndex = 0;
            }
            // The grid starts empty; rows are loaded from m_startList only when
            // UpdateUIByStartTime runs, for example from RefreshUIByAttachUnit.
            gridCtrlStartTime.DataSource = m_uiStartList;
            //清除存储的坐标轴节点信息，重新刷新界面
            ucSelXYAxis.RefreshAxisIndexTree();
        }
        #endregion

        #region ISelDataSource
        /// <summary>
        /// Reinitialises the selected method's parameter control and reloads the axis tree; it
        /// always returns true.
        /// </summary>
        public bool RefreshRTData(string wellCode)
        {
            IAutoSTControl control = cbxMethod.SelectedItem as IAutoSTControl;
            if (control != null) control.InitControl();
            //清除存储的坐标轴节点信息，重新刷新界面
            ucSelXYAxis.RefreshAxisIndexTree();
            return true;
        }

        /// <summary>
        /// 根据压降链接界面
        /// </summary>
        public bool RefreshUIByAttachUnit(BaseUnit attachUnit)
        {
            m_attachUnit = attachUnit;
            if (m_attachUnit != null && m_attachUnit.Parent != null)
            {
                VerticalTimeUnitEx assUnint = m_attachUnit.Parent as VerticalTimeUnitEx;
                // This assignment raises timeFreg_EditValueChanged, which writes the span back to
                // m_assUnit.TimeRange when m_assUnit is a VerticalTimeUnitEx and the span is
                // positive.
                if (assUnint != null) timeFreg.TimeSpan = assUnint.TimeRange;
            }

            ucSelXYAxis.RefreshUIByAttachUnit(attachUnit as XYUnit);
            SetLayerCheckState(m_attachUnit.DataSource);
            // Runs after the well checks are set, so the start-time tab matches the newly attached
            // unit.
            UpdateUIByStartTime();
            return true;
        }
        #endregion

        #region 数据刷新
        /// <summary>
        /// Clears first, so when there is no start list the grid ends up empty and false is
        /// returned.
        /// </summary>
        public bool UpdateUIByStartTime()
        {
            m_uiStartList.Clear();
            if (m_startList == null) return false;
            foreach (DateTime dateTime in m_startList) m_uiStartList.Add(new STInfo(dateTime));
            return true;
        }

        /// <summary>
        /// Copies the grid rows into m_startList in the same order, replacing its contents; it does
        /// nothing and returns false when the list is null.
        /// </summary>
        public bool UpdateStartTimeByUI()
        {
            if (m_startList == null) return false;
            m_startList.Clear();
            foreach (STInfo uiInfo in m_uiStartList) m_startList.Add(uiInfo.StartTime);
            return true;
        }

        public bool UpdateAdapterByUI()
        {
            return UpdateAdapterByUI(m_attachUnit);
        }

        /// <summary>
        /// Only removes Divider adapters from the unit. It runs before every redraw and before
        /// monitoring starts.
        /// </summary>
        public bool UpdateAdapterByUI(BaseUnit attachUnit)
        {
            //清除分割
            attachUnit.ClearAdapterList(Method.Interface.AdapterType.Divider);
            return true;
        }
        #endregion

        #region EventHandle
        /// <summary>
        /// 处理复选后的数据源集合
        /// </summary>
        /// <returns></returns>
        private bool UpdateDSByCheckItem()
        {
            // TryParse sets the output to Guid.Empty when it fails, so a well code that is not a
            // GUID string gives a layer ID of Guid.Empty.
            Guid guidEmp = Guid.Empty;
            if (m_assUnit == null) return false;
            // The assembly's own DataSource receives only the first unit's layers. For example,
            // with two sub-units and one checked well W, each sub-unit gets one layer for W. The
            // assembly gets W once, because its Count is 1 by the time the second unit is reached.
            m_assUnit.DataSource.Clear();
            foreach (var unit in m_assUnit.UnitList)
            {
                unit.DataSource.Clear();
                foreach (string item in chkListWell.CheckedItems)
                {
                    var viewLayer = new Class.ConclusionLayer();
                    Guid.TryParse(item, out guidEmp);
                    viewLayer.ID = guidEmp;
                    viewLayer.WellCode = item;
                    viewLayer.LayerName = "全井";
                    viewLayer.Conclusion = "无结论";
                    // Infinite top and bottom depths make the layer span the whole well.
                    viewLayer.TopDepth = Double.NegativeInfinity;
                    viewLayer.BottomDepth = Double.PositiveInfinity;
                    unit.DataSource.Add(viewLayer);
                }

                if (m_assUnit.DataSource.Count == 0) m_assUnit.DataSource.AddRange(unit.DataSource);
            }

            return true;
        }

        /// <summary>
        /// 根据传入的数据源控制复选状态
        /// </summary>
        /// <returns></returns>
        private bool SetLayerCheckState(List<DotNetBaseUI.BaseLayer> layerList)
        {
            // Relies on DataSource still being the List<string> assigned in the constructor.
            List<string> wellList = chkListWell.DataSource as List<string>;
            //先取消框选
            chkListWell.UnCheckAll();
            //遍历数据源，框选井代码
            foreach (var layer in layerList)
            {
                // Layers whose well code is not in the list are skipped; a well that appears in
                // several layers is checked once.
                int idx = wellList.IndexOf(layer.WellCode);
                if (idx < 0) continue;

                chkListWell.SetItemChecked(idx, true);
            }

            //根据复选状态更新数据源集合
            UpdateDSByCheckItem();
            return true;
        }

        /// <summary>
        /// 转换显示文本
        /// </summary>
        private void chkListWell_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            // Codes with no known name keep their code as display text.
            if (!m_wellCodeAndName.ContainsKey(e.DisplayText)) return;
            e.DisplayText = m_wellCodeAndName[e.DisplayText];
        }

        /// <summary>
        /// 时间范围变化
        /// </summary>
        private void timeFreg_EditValueChanged(object sender, EventArgs e)
        {
            if (m_assUnit is VerticalTimeUnitEx)
            {
                var ass = m_assUnit as VerticalTimeUnitEx;
                if (ass == null) return;
                // This repeats the check in timeFreg_EditValueChanging, so a zero or negative span
                // never reaches TimeRange.
                if (timeFreg.TimeSpan.TotalHours <= 0) return;
                ass.TimeRange = timeFreg.TimeSpan;
            }
        }

        /// <summary>
        /// 检测时间
        /// </summary>
        private void timeFreg_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Rejects a zero or negative span before it is committed; for example, 00:00 is
            // cancelled and the old value stays.
            if (((TimeSpan)e.NewValue).TotalHours <= 0) e.Cancel = true;
        }

        /// <summary>
        /// 选中改变
        /// </summary>
        private void chkListWell_SelectedIndexChanged(object sender, EventArgs e)
        {
            //选中一行自动框选，取消其他行
            chkListWell.UnCheckAll();
            // Selecting a row makes it the only checked well and then rebuilds the data sources.
            chkListWell.CheckSelectedItems();
            UpdateDSByCheckItem();
        }


        /// <summary>
        /// 取消选中状态的行
        /// </summary>
        private void chkListWell_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
        {
            // Stops the user from unchecking the selected well. Together with the
            // SelectedIndexChanged handler, this keeps the selected row checked.
            if (e.Index == chkListWell.SelectedIndex && e.OldValue == CheckState.Checked) e.Cancel = true;
        }

        /// <summary>
        /// 时间值改变
        /// </summary>
        private void repositoryItemDtStartTime_EditValueChanged(object sender, EventArgs e)
        {
            //选择日期之后，直接关闭编辑
            gridViewStartTime.CloseEditor();
        }

        /// <summary>
        /// 点击删除
        /// </summary>
        private void repositoryItemButtonEditDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The focused row's index in the bound list. The bounds check guards m_startList,
            // which can be null or shorter than the grid list.
            int dataSourceIdx = gridViewStartTime.GetFocusedDataSourceRowIndex();
            if (m_startList != null && dataSourceIdx >= 0 && dataSourceIdx < m_startList.Count)
                m_startList.RemoveAt(dataSourceIdx);
            // Deleting the grid row removes the same index from m_uiStartList, which keeps the two
            // lists aligned after the RemoveAt above.
            gridViewStartTime.DeleteRow(gridViewStartTime.GetRowHandle(dataSourceIdx));
        }

        /// <summary>
        /// 增加起始时间
        /// </summary>
        private void gridViewStartTime_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // New rows appear at the bottom, so the time is appended to the end of m_startList to
            // match the row added to the end of m_uiStartList.
            if (m_startList != null) m_startList.Add(DateTime.Now);
            gridViewStartTime.SetRowCellValue(e.RowHandle, gridColStartTime, DateTime.Now);
        }

        /// <summary>
        /// 修改起始时间
        /// </summary>
        private void gridViewStartTime_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column != gridColStartTime) return;
            if (m_startList == null) return;
            int idx = gridViewStartTime.GetDataSourceRowIndex(e.RowHandle);
            // Edits for rows past the end of m_startList are not copied into it.
            if (idx < 0 || !(idx < m_startList.Count)) return;
            m_startList[idx] = (DateTime)e.Value;
        }

        private void btnAutoCal_Click(object sender, EventArgs e)
        {
            //找井
            var control = cbxMethod.SelectedItem as IAutoSTControl;
            if (control == null) return;
            string wellCode = "";
            // Only the first checked well is used; the method returns early if there is no method
            // or no checked well.
            foreach (var itm in chkListWell.CheckedItems)
            {
                wellCode = itm.ToString();
                break;
            }
            if (String.IsNullOrEmpty(wellCode)) return;
            //计算
            var timeList = control.Analy(wellCode);
            //刷新数据
            if (m_startList != null) m_startList.Clear();
            m_uiStartList.Clear();
            foreach (DateTime dateTime in timeList)
            {
                m_uiStartList.Add(new STInfo(dateTime));
                if (m_startList != null) m_startList.Add(dateTime);
            }
            gridViewStartTime.RefreshData();
        }

        private void btnDraw_Click(object sender, EventArgs e)
        {
            //清打断，刷新按钮功能
            UpdateAdapterByUI();
            // The assembly refresh runs after the dividers are cleared and before listeners are
            // told that drawing has finished.
            m_assUnit.RefreshData();
            if (OnDrawedChartEvent != null) OnDrawedChartEvent();
        }

        /// <summary>
        /// 启动或暂停实时监测
        /// </summary>
        private void btnMonitor_Click(object sender, EventArgs e)
        {
            var timeUnit = m_assUnit as VerticalTimeUnit;
            if (timeUnit == null) return;
            // Starting clears the dividers before timeUnit.Start, while stopping only calls Stop.
            // Draw is disabled for as long as monitoring runs.
            m_isMonitor = !m_isMonitor;
            if (m_isMonitor)
            {
                UpdateAdapterByUI();
                timeUnit.Start();
            }
            else timeUnit.Stop();
            btnMonitor.Text = m_isMonitor ? "停止监测" : "开始监测";
            btnDraw.Enabled = !m_isMonitor;
            if (OnMonitorStatusChangedEvent != null) OnMonitorStatusChangedEvent(m_isMonitor);
        }

        private void cbxMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            IAutoSTControl control = cbxMethod.SelectedItem as IAutoSTControl;
            if (control == null) return;
            // Replaces the parameter panel's contents with the newly selected method's control,
            // filling the panel.
            UserControl controlMethod = control.GetControl();
            panelMethodDetail.Controls.Clear();
            panelMethodDetail.Controls.Add(controlMethod);
            controlMethod.Dock = DockStyle.Fill;
        }
        #endregion

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires every event handler above. timeFreg starts at 5 hours,
        /// chkListWell uses radio check marks, and the grid adds new rows at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMonitor = new DevExpress.XtraEditors.PanelControl();
            this.btnDraw = new DevExpress.XtraEditors.SimpleButton();
            this.btnMonitor = new DevExpress.XtraEditors.SimpleButton();
            this.timeFreg = new DevExpress.XtraEditors.TimeSpanEdit();
            this.labelFreg = new DevExpress.XtraEditors.LabelControl();
            this.splitterControl = new DevExpress.XtraEditors.SplitterControl();
            this.ucSelXYAxis = new ModSelAxisTime();
            this.chkListWell = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.xtraTabDS = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageDS = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageStartTime = new DevExpress.XtraTab.XtraTabPage();
            this.layoutTime = new DevExpress.XtraLayout.LayoutControl();
            this.panelMethodDetail = new DevExpress.XtraEditors.GroupControl();
            this.btnAutoCal = new DevExpress.XtraEditors.SimpleButton();
            this.cbxMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridCtrlStartTime = new DevExpress.XtraGrid.GridControl();
            this.gridViewStartTime = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDtStartTime = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColDel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelMonitor)).BeginInit();
            this.panelMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeFreg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListWell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabDS)).BeginInit();
            this.xtraTabDS.SuspendLayout();
            this.xtraTabPageDS.SuspendLayout();
            this.xtraTabPageStartTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTime)).BeginInit();
            this.layoutTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMethodDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDtStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDtStartTime.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMonitor
            // 
            this.panelMonitor.Controls.Add(this.btnDraw);
            this.panelMonitor.Controls.Add(this.btnMonitor);
            this.panelMonitor.Controls.Add(this.timeFreg);
            this.panelMonitor.Controls.Add(this.labelFreg);
            this.panelMonitor.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMonitor.Location = new System.Drawing.Point(0, 0);
            this.panelMonitor.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.panelMonitor.Name = "panelMonitor";
            this.panelMonitor.Size = new System.Drawing.Size(266, 39);
            this.panelMonitor.TabIndex = 12;
            // 
            // btnDraw
            // 
            this.btnDraw.Location = new System.Drawing.Point(175, 8);
            this.btnDraw.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btnDraw.Name = "btnDraw";
            this.btnDraw.Size = new System.Drawing.Size(75, 22);
            this.btnDraw.TabIndex = 3;
            this.btnDraw.Text = "绘制";
            this.btnDraw.Click += new System.EventHandler(this.btnDraw_Click);
            // 
            // btnMonitor
            // 
            this.btnMonitor.Location = new System.Drawing.Point(14, 8);
            this.btnMonitor.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.Size = new System.Drawing.Size(75, 22);
            this.btnMonitor.TabIndex = 4;
            this.btnMonitor.Text = "开始监测";
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            // 
            // timeFreg
            // 
            this.timeFreg.EditValue = System.TimeSpan.Parse("05:00:00");
            this.timeFreg.Location = new System.Drawing.Point(76, 11);
            this.timeFreg.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.timeFreg.Name = "timeFreg";
            this.timeFreg.Properties.AllowEditDays = false;
            this.timeFreg.Properties.AllowEditSeconds = false;
            this.timeFreg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeFreg.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.timeFreg.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.timeFreg.Properties.Mask.EditMask = "HH:mm";
            this.timeFreg.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.timeFreg.Size = new System.Drawing.Size(76, 20);
            this.timeFreg.TabIndex = 2;
            this.timeFreg.EditValueChanged += new System.EventHandler(this.timeFreg_EditValueChanged);
            this.timeFreg.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.timeFreg_EditValueChanging);
            // 
            // labelFreg
            // 
            this.labelFreg.Location = new System.Drawing.Point(14, 13);
            this.labelFreg.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.labelFreg.Name = "labelFreg";
            this.labelFreg.Size = new System.Drawing.Size(60, 14);
            this.labelFreg.TabIndex = 1;
            this.labelFreg.Text = "时间范围：";
            // 
            // splitterControl
            // 
            this.splitterControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl.Location = new System.Drawing.Point(0, 157);
            this.splitterControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.splitterControl.Name = "splitterControl";
            this.splitterControl.Size = new System.Drawing.Size(260, 5);
            this.splitterControl.TabIndex = 14;
            this.splitterControl.TabStop = false;
            // 
            // ucSelXYAxis
            // 
            this.ucSelXYAxis.AttachUnit = null;
            this.ucSelXYAxis.AxisMaxCnt = 0;
            this.ucSelXYAxis.DataProxy = null;
            this.ucSelXYAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSelXYAxis.Location = new System.Drawing.Point(0, 162);
            this.ucSelXYAxis.Name = "ucSelXYAxis";
            this.ucSelXYAxis.Size = new System.Drawing.Size(260, 414);
            this.ucSelXYAxis.TabIndex = 15;
            // 
            // chkListWell
            // 
            this.chkListWell.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkListWell.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkListWell.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkListWell.Location = new System.Drawing.Point(0, 0);
            this.chkListWell.Name = "chkListWell";
            this.chkListWell.Size = new System.Drawing.Size(260, 157);
            this.chkListWell.TabIndex = 19;
            this.chkListWell.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.chkListWell_ItemChecking);
            this.chkListWell.SelectedIndexChanged += new System.EventHandler(this.chkListWell_SelectedIndexChanged);
            this.chkListWell.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.chkListWell_CustomItemDisplayText);
            // 
            // xtraTabDS
            // 
            this.xtraTabDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabDS.Location = new System.Drawing.Point(0, 39);
            this.xtraTabDS.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.xtraTabDS.Name = "xtraTabDS";
            this.xtraTabDS.SelectedTabPage = this.xtraTabPageDS;
            this.xtraTabDS.Size = new System.Drawing.Size(266, 605);
            this.xtraTabDS.TabIndex = 20;
            this.xtraTabDS.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageDS,
            this.xtraTabPageStartTime});
            // 
            // xtraTabPageDS
            // 
            this.xtraTabPageDS.Controls.Add(this.ucSelXYAxis);
            this.xtraTabPageDS.Controls.Add(this.splitterControl);
            this.xtraTabPageDS.Controls.Add(this.chkListWell);
            this.xtraTabPageDS.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.xtraTabPageDS.Name = "xtraTabPageDS";
            this.xtraTabPageDS.Size = new System.Drawing.Size(260, 576);
            this.xtraTabPageDS.Text = "数据源";
            // 
            // xtraTabPageStartTime
            // 
            this.xtraTabPageStartTime.Controls.Add(this.layoutTime);
            this.xtraTabPageStartTime.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.xtraTabPageStartTime.Name = "xtraTabPageStartTime";
            this.xtraTabPageStartTime.Size = new System.Drawing.Size(260, 576);
            this.xtraTabPageStartTime.Text = "开始时间";
            // 
            // layoutTime
            // 
            this.layoutTime.Controls.Add(this.panelMethodDetail);
            this.layoutTime.Controls.Add(this.btnAutoCal);
            this.layoutTime.Controls.Add(this.cbxMethod);
            this.layoutTime.Controls.Add(this.gridCtrlStartTime);
            this.layoutTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutTime.Location = new System.Drawing.Point(0, 0);
            this.layoutTime.Name = "layoutTime";
            this.layoutTime.Root = this.layoutControlGroup1;
            this.layoutTime.Size = new System.Drawing.Size(260, 576);
            this.layoutTime.TabIndex = 2;
            this.layoutTime.Text = "layoutControl1";
            // 
            // panelMethodDetail
            // 
            this.panelMethodDetail.Location = new System.Drawing.Point(5, 31);
            this.panelMethodDetail.Name = "panelMethodDetail";
            this.panelMethodDetail.Size = new System.Drawing.Size(250, 100);
            this.panelMethodDetail.TabIndex = 6;
            this.panelMethodDetail.Text = "参数：";
            // 
            // btnAutoCal
            // 
            this.btnAutoCal.Location = new System.Drawing.Point(187, 5);
            this.btnAutoCal.Name = "btnAutoCal";
            this.btnAutoCal.Size = new System.Drawing.Size(68, 22);
            this.btnAutoCal.StyleController = this.layoutTime;
            this.btnAutoCal.TabIndex = 5;
            this.btnAutoCal.Text = "自动提取";
            this.btnAutoCal.Click += new System.EventHandler(this.btnAutoCal_Click);
            // 
            // cbxMethod
            // 
            this.cbxMethod.Location = new System.Drawing.Point(56, 5);
            this.cbxMethod.Name = "cbxMethod";
            this.cbxMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxMethod.Size = new System.Drawing.Size(127, 20);
            this.cbxMethod.StyleController = this.layoutTime;
            this.cbxMethod.TabIndex = 4;
            this.cbxMethod.SelectedIndexChanged += new System.EventHandler(this.cbxMethod_SelectedIndexChanged);
            // 
            // gridCtrlStartTime
            // 
            this.gridCtrlStartTime.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.gridCtrlStartTime.Location = new System.Drawing.Point(5, 135);
            this.gridCtrlStartTime.MainView = this.gridViewStartTime;
            this.gridCtrlStartTime.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.gridCtrlStartTime.Name = "gridCtrlStartTime";
            this.gridCtrlStartTime.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditDelete,
            this.repositoryItemDtStartTime});
            this.gridCtrlStartTime.Size = new System.Drawing.Size(250, 436);
            this.gridCtrlStartTime.TabIndex = 1;
            this.gridCtrlStartTime.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewStartTime});
            // 
            // gridViewStartTime
            // 
            this.gridViewStartTime.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColStartTime,
            this.gridColDel});
            this.gridViewStartTime.GridControl = this.gridCtrlStartTime;
            this.gridViewStartTime.Name = "gridViewStartTime";
            this.gridViewStartTime.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewStartTime.OptionsCustomization.AllowFilter = false;
            this.gridViewStartTime.OptionsCustomization.AllowGroup = false;
            this.gridViewStartTime.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewStartTime.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewStartTime.OptionsView.ShowGroupPanel = false;
            this.gridViewStartTime.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridViewStartTime_InitNewRow);
            this.gridViewStartTime.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewStartTime_CellValueChanged);
            // 
            // gridColStartTime
            // 
            this.gridColStartTime.Caption = "开始时间";
            this.gridColStartTime.ColumnEdit = this.repositoryItemDtStartTime;
            this.gridColStartTime.FieldName = "StartTime";
            this.gridColStartTime.Name = "gridColStartTime";
            this.gridColStartTime.Visible = true;
            this.gridColStartTime.VisibleIndex = 0;
            this.gridColStartTime.Width = 362;
            // 
            // repositoryItemDtStartTime
            // 
            this.repositoryItemDtStartTime.AutoHeight = false;
            this.repositoryItemDtStartTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDtStartTime.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemDtStartTime.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDtStartTime.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.TouchUI;
            this.repositoryItemDtStartTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.repositoryItemDtStartTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDtStartTime.Name = "repositoryItemDtStartTime";
            this.repositoryItemDtStartTime.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemDtStartTime.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDtStartTime.EditValueChanged += new System.EventHandler(this.repositoryItemDtStartTime_EditValueChanged);
            // 
            // gridColDel
            // 
            this.gridColDel.Caption = "删除";
            this.gridColDel.ColumnEdit = this.repositoryItemButtonEditDelete;
            this.gridColDel.Name = "gridColDel";
            this.gridColDel.Visible = true;
            this.gridColDel.VisibleIndex = 1;
            this.gridColDel.Width = 86;
            // 
            // repositoryItemButtonEditDelete
            // 
            this.repositoryItemButtonEditDelete.AutoHeight = false;
            this.repositoryItemButtonEditDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemButtonEditDelete.Name = "repositoryItemButtonEditDelete";
            this.repositoryItemButtonEditDelete.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEditDelete.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditDelete_ButtonClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(260, 576);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridCtrlStartTime;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(254, 440);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cbxMethod;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(182, 26);
            this.layoutControlItem2.Text = "   方法：";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnAutoCal;
            this.layoutControlItem3.Location = new System.Drawing.Point(182, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(72, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelMethodDetail;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(254, 104);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // ModSelDSTimeEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabDS);
            this.Controls.Add(this.panelMonitor);
            this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Name = "ModSelDSTimeEx";
            this.Size = new System.Drawing.Size(266, 644);
            ((System.ComponentModel.ISupportInitialize)(this.panelMonitor)).EndInit();
            this.panelMonitor.ResumeLayout(false);
            this.panelMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeFreg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListWell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabDS)).EndInit();
            this.xtraTabDS.ResumeLayout(false);
            this.xtraTabPageDS.ResumeLayout(false);
            this.xtraTabPageStartTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutTime)).EndInit();
            this.layoutTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMethodDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDtStartTime.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDtStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }

}
