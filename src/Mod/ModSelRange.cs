/*
 * Edits a list of depth ranges for one selected well in a grid and keeps an attached unit's layer
 * list in step with it. UpdateUnitToUI copies the unit's layers into editable ConclusionLayer rows
 * bound to the grid. Cell edits, row deletions and a change of well call UpdateUnitFromUI, which
 * pushes the valid rows back as the unit's DataSource. The well combo holds well codes as items
 * and shows them through a code-to-name map from the data proxy, reloaded before each drop-down.
 * New rows take the selected well code, a default name and a random colour.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using DotNetBaseUI;
using TeldaRex.Constant;
using TeldaRex.Class;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using Environment = TeldaRex.Constant.Environment;

namespace TeldaRex.Mod
{
    /// <summary>
    ///  选择区域
    /// </summary>
    public class ModSelRange : DevExpress.XtraEditors.XtraUserControl 
    {
        private DevExpress.XtraGrid.GridControl gridCtrlRange;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRange;
        private DevExpress.XtraGrid.Columns.GridColumn gridColColor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTop;
        private DevExpress.XtraGrid.Columns.GridColumn gridColBottom;
        private DevExpress.XtraGrid.Columns.GridColumn gridColName;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit ColorPickEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColDel;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit BtnDelEdit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItemDel;
        private System.Windows.Forms.ToolStripMenuItem menuItemClean;
        private System.Windows.Forms.ToolStripMenuItem menuItemEditMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddBottom;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddTop;
        private DevExpress.XtraEditors.PanelControl panelWell;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbxSelWell;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColWellCode;

        /// <summary>
        /// Rows shown in the grid; UpdateUnitFromUI hands these same objects to the unit, so edits
        /// to a row reach the unit's layer.
        /// </summary>
        private BindingList<ConclusionLayer> m_dataSource = new BindingList<ConclusionLayer>(); // 显示对象
        private BaseUnit m_attachUnit = null; // 冲洗带图道对象
        private IChartProxy m_dataProxy = null; // 负责数据相关的访问
        private Random random = new Random(); // 生成随机颜色
        /// <summary>
        /// Maps well code to the text displayed for it; the combo items are the keys.
        /// </summary>
        private Dictionary<string, string> m_codeAndNameMap = new Dictionary<string, string>();

        /// <summary>
        /// Owns the context menu created in InitializeComponent and is disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="unit">关联道集</param>
        public ModSelRange(BaseUnit unit, IChartProxy dataProxy)
        {
            InitializeComponent();
            this.m_dataProxy = dataProxy;

            // Binding the BindingList lets grid adds and deletes change m_dataSource directly.
            gridCtrlRange.DataSource = m_dataSource;

            m_codeAndNameMap = m_dataProxy.GetAllWellCodeAndWellName();
            cbxSelWell.Properties.Items.AddRange(m_codeAndNameMap.Keys);
            // Selecting the first well means new rows get a code; with no wells the index is -1,
            // InitNewRow returns early and such rows are later dropped for lacking a WellCode.
            if (cbxSelWell.Properties.Items.Count > 0 )
                cbxSelWell.SelectedIndex = 0;
            else
                cbxSelWell.SelectedIndex = -1;
            // Assigned after the combo selection, so a selection-change handler run above finds
            // m_attachUnit null and leaves the unit untouched.
            m_attachUnit = unit;
        }

        /// <summary>
        /// 重新设置关联道集对象
        /// </summary>
        /// <param name="attachUnit"></param>
        /// <returns></returns>
        public bool ReSetAttachUnit(BaseUnit attachUnit)
        {
            m_attachUnit = attachUnit;
            // Always succeeds; the grid is not refreshed here, so call UpdateUnitToUI to show the
            // new unit's layers.
            return true;
        }

        /// <summary>
        ///  将数据通过关联道集显示
        /// </summary>
        /// <param name="srcLayers"></param>
        public bool UpdateUnitToUI(List<BaseLayer> srcLayers)
        {
            // 如果关联道集为空则不作处理
            if (m_attachUnit == null)
                return true;
            // 更新关联道集数据
            m_attachUnit.DataSource = srcLayers;
            // The assignment above replaces the unit's list; the call below then rebuilds the grid
            // from it.
            return UpdateUnitToUI();
        }

        /// <summary>
        ///  将数据通过关联道集显示
        /// </summary>
        public bool UpdateUnitToUI()
        {
            // 如果关联道集为空则不作处理
            if (m_attachUnit == null)
                return true;
            // 将数据拷贝到参数对象
            m_dataSource.Clear();
            // Rows are copies made through CopyValue, so grid edits do not touch the unit's
            // original layers until UpdateUnitFromUI replaces the list.
            foreach (BaseLayer layer in m_attachUnit.DataSource)
            {
                ConclusionLayer dest = new ConclusionLayer();
                dest.CopyValue(layer);
                m_dataSource.Add(dest);
            }
            // Needed so the grid redraws after the list was rebuilt.
            gridCtrlRange.RefreshDataSource();
            return true;
        }

        /// <summary>
        ///  将UI数据跟新到关联道集上
        /// </summary>
        /// <returns>true则将进一步到更新曲线绘制区视图</returns>
        public bool UpdateUnitFromUI()
        {
            // 如果当前插件未显示，则不刷新数据
            if (!this.Visible) return true;

            // 如果关联道集为空则不作处理
            if (m_attachUnit == null)
                return true;
            // 暂存结论层
            List<BaseLayer> dataLayers = new List<BaseLayer>();
            // 将数据拷贝到管理层上
            foreach (BaseLayer layer in m_dataSource)
            {
                // Every row is stamped with the range table name, including rows skipped below.
                layer.LayerTable = Environment.RANGE_TABLE_NAME;
                // Rows without a well code are left in the grid but not passed to the unit.
                if (string.IsNullOrEmpty(layer.WellCode))
                {
                    continue;
                }
                // A range needs top above bottom; for example top 1200, bottom 1200 or top 1250,
                // bottom 1200 is skipped until corrected.
                if (layer.TopDepth >= layer.BottomDepth)
                {
                    continue;
                }
                dataLayers.Add(layer);
            }
            // 更新关联道集数据
            m_attachUnit.DataSource = dataLayers;
            return true;
        }

        /// <summary>
        /// 删除焦点行数据
        /// </summary>
        /// <returns></returns>
        private bool DeleteFocusRow()
        {
            // Removes rows from m_dataSource through the binding; the push below does nothing
            // while the control is hidden.
            gridViewRange.DeleteSelectedRows();
            this.UpdateUnitFromUI();
            return true;
        }

        /// <summary>
        ///  颜色格里绘制颜色框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewRange_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gridColColor)
            {
                Color cellColor = Environment.EmptyColor;
                // Empty or DBNull cells fall back to Environment.EmptyColor instead of failing the
                // cast.
                if (e.CellValue != null && !e.CellValue.Equals(System.DBNull.Value))
                    cellColor = (Color)e.CellValue;
                using (SolidBrush cellBrush = new SolidBrush(cellColor))
                    e.Graphics.FillRectangle(
                        cellBrush,
                       e.Bounds);
                // Suppresses default drawing, so the colour cell shows only the filled block and
                // no text.
                e.Handled = true;
            }
        }

        /// <summary>
        ///  获得随机数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewRange_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            if (cbxSelWell.SelectedItem == null) return;
            string wellCode = cbxSelWell.SelectedItem.ToString();
            // Ties the new range to the well chosen in the combo.
            gridViewRange.SetRowCellValue(e.RowHandle, gridColWellCode, wellCode);
            // Skipped when the new row is being entered through the name column, so that value is
            // not replaced.
            if (gridViewRange.FocusedColumn != gridColName)
                gridViewRange.SetRowCellValue(e.RowHandle, gridColName, "新区域" + m_dataSource.Count);
            // Each channel is floor(NextDouble()*255), giving 0 to 254; a draw of 0.5 yields 127.
            if (gridViewRange.FocusedColumn != gridColColor)
                gridViewRange.SetRowCellValue(e.RowHandle, gridColColor,
                Color.FromArgb((int)Math.Floor((double)(random.NextDouble() * 255)),
                (int)Math.Floor((double)(random.NextDouble() * 255)),
                    (int)Math.Floor((double)(random.NextDouble() * 255))));
        }
        /// <summary>
        ///  数值改变则更新，更新到关联道集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewRange_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Any committed cell edit pushes the whole filtered list back to the unit.
            UpdateUnitFromUI();
        }

        /// <summary>
        ///  菜单的删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelEdit_Click(object sender, EventArgs e)
        {
            // The row's delete button and the menu item share DeleteFocusRow.
            DeleteFocusRow();
        }

        /// <summary>
        ///  菜单的删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemDel_Click(object sender, EventArgs e)
        {
            DeleteFocusRow();
        }

        /// <summary>
        ///  菜单的清空操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemClean_Click(object sender, EventArgs e)
        {
            // 更新数据
            if (m_attachUnit != null)
                m_attachUnit.DataSource = null;
            // 更新绘制
            this.gridViewRange.RefreshData();

            // 如果当前插件未显示，则不刷新数据
            if (!this.Visible) return;
            // 如果关联道集为空则不作处理
            if (m_attachUnit == null)
                return;
            // The unit's list is cleared first whatever the visibility; the grid rows are only
            // cleared when the control is visible and has a unit.
            m_dataSource.Clear();
        }

        /// <summary>
        ///  菜单的尾部添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemAddBottom_Click(object sender, EventArgs e)
        {
            // The two add-position items act as a pair: checking one unchecks the other.
            this.menuItemAddTop.Checked = false;
            this.menuItemAddBottom.Checked = true;
            // 设置新增行的位置
            this.gridViewRange.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        }

        /// <summary>
        ///  菜单的头部添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemAddTop_Click(object sender, EventArgs e)
        {
            // Sets the new-item row to the top; the check marks mirror that choice.
            this.menuItemAddTop.Checked = true;
            this.menuItemAddBottom.Checked = false;
            // 设置新增行的位置
            this.gridViewRange.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
        }

        /// <summary>
        /// Shows the well name for the selected code in the editor; unknown codes keep their raw
        /// text.
        /// </summary>
        private void cbxSelWell_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (!m_codeAndNameMap.ContainsKey(e.DisplayText)) return;
            e.DisplayText = m_codeAndNameMap[e.DisplayText];
        }

        /// <summary>
        /// Does the same mapping for each entry of the drop-down list.
        /// </summary>
        private void comboBoxEdit1_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (!m_codeAndNameMap.ContainsKey(e.DisplayText)) return;
            e.DisplayText = m_codeAndNameMap[e.DisplayText];
        }

        /// <summary>
        /// Same mapping, hooked to the editor properties' display event.
        /// </summary>
        private void cbxSelWell_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (!m_codeAndNameMap.ContainsKey(e.DisplayText)) return;
            e.DisplayText = m_codeAndNameMap[e.DisplayText];
        }

        /// <summary>
        /// Reloads the map and items before the list opens, so wells added since construction
        /// appear.
        /// </summary>
        private void cbxSelWell_QueryPopUp(object sender, CancelEventArgs e)
        {
            m_codeAndNameMap = m_dataProxy.GetAllWellCodeAndWellName();
            cbxSelWell.Properties.Items.Clear();
            cbxSelWell.Properties.Items.AddRange(m_codeAndNameMap.Keys);
        }

        /// <summary>
        /// Moves every range to the newly chosen well, then pushes the list to the unit.
        /// </summary>
        private void cbxSelWell_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbxSelWell.SelectedItem == null) return;
            string selectWellCode = cbxSelWell.SelectedItem.ToString();
            // Overwrites WellCode on all rows, including ones entered under a previous well.
            foreach (var ucLayers in m_dataSource)
                ucLayers.WellCode = selectWellCode;
            UpdateUnitFromUI();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container-owned components before the base control disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.gridCtrlRange = new DevExpress.XtraGrid.GridControl();
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClean = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemEditMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddTop = new System.Windows.Forms.ToolStripMenuItem();
            this.gridViewRange = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColorPickEdit = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.gridColWellCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColTop = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColBottom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColDel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BtnDelEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panelWell = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cbxSelWell = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlRange)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPickEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnDelEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelWell)).BeginInit();
            this.panelWell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSelWell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCtrlRange
            // 
            this.gridCtrlRange.ContextMenuStrip = this.contextMenuStrip;
            this.gridCtrlRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrlRange.Location = new System.Drawing.Point(0, 84);
            this.gridCtrlRange.MainView = this.gridViewRange;
            this.gridCtrlRange.Name = "gridCtrlRange";
            this.gridCtrlRange.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ColorPickEdit,
            this.BtnDelEdit});
            this.gridCtrlRange.Size = new System.Drawing.Size(497, 1021);
            this.gridCtrlRange.TabIndex = 0;
            this.gridCtrlRange.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRange});
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDel,
            this.menuItemClean,
            this.toolStripSeparator1,
            this.menuItemEditMode});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(185, 118);
            // 
            // menuItemDel
            // 
            this.menuItemDel.Name = "menuItemDel";
            this.menuItemDel.Size = new System.Drawing.Size(184, 36);
            this.menuItemDel.Text = "删除";
            this.menuItemDel.Click += new System.EventHandler(this.menuItemDel_Click);
            // 
            // menuItemClean
            // 
            this.menuItemClean.Name = "menuItemClean";
            this.menuItemClean.Size = new System.Drawing.Size(184, 36);
            this.menuItemClean.Text = "清空";
            this.menuItemClean.Click += new System.EventHandler(this.menuItemClean_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // menuItemEditMode
            // 
            this.menuItemEditMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAddBottom,
            this.menuItemAddTop});
            this.menuItemEditMode.Name = "menuItemEditMode";
            this.menuItemEditMode.Size = new System.Drawing.Size(184, 36);
            this.menuItemEditMode.Text = "编辑模式";
            // 
            // menuItemAddBottom
            // 
            this.menuItemAddBottom.Checked = true;
            this.menuItemAddBottom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemAddBottom.Name = "menuItemAddBottom";
            this.menuItemAddBottom.Size = new System.Drawing.Size(208, 38);
            this.menuItemAddBottom.Text = "尾部新增";
            this.menuItemAddBottom.Click += new System.EventHandler(this.menuItemAddBottom_Click);
            // 
            // menuItemAddTop
            // 
            this.menuItemAddTop.Name = "menuItemAddTop";
            this.menuItemAddTop.Size = new System.Drawing.Size(208, 38);
            this.menuItemAddTop.Text = "按钮新增";
            this.menuItemAddTop.Click += new System.EventHandler(this.menuItemAddTop_Click);
            // 
            // gridViewRange
            // 
            this.gridViewRange.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColColor,
            this.gridColWellCode,
            this.gridColTop,
            this.gridColBottom,
            this.gridColName,
            this.gridColDel});
            this.gridViewRange.GridControl = this.gridCtrlRange;
            this.gridViewRange.Name = "gridViewRange";
            this.gridViewRange.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewRange.OptionsCustomization.AllowFilter = false;
            this.gridViewRange.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewRange.OptionsMenu.EnableColumnMenu = false;
            this.gridViewRange.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewRange.OptionsView.ShowGroupPanel = false;
            this.gridViewRange.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewRange_CustomDrawCell);
            this.gridViewRange.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridViewRange_InitNewRow);
            this.gridViewRange.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewRange_CellValueChanged);
            // 
            // gridColColor
            // 
            this.gridColColor.Caption = "颜色";
            this.gridColColor.ColumnEdit = this.ColorPickEdit;
            this.gridColColor.FieldName = "RepColor";
            this.gridColColor.Name = "gridColColor";
            this.gridColColor.Visible = true;
            this.gridColColor.VisibleIndex = 0;
            this.gridColColor.Width = 83;
            // 
            // ColorPickEdit
            // 
            this.ColorPickEdit.AutoHeight = false;
            this.ColorPickEdit.AutomaticColor = System.Drawing.Color.Black;
            this.ColorPickEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ColorPickEdit.Name = "ColorPickEdit";
            // 
            // gridColWellCode
            // 
            this.gridColWellCode.Caption = "井名";
            this.gridColWellCode.FieldName = "WellCode";
            this.gridColWellCode.Name = "gridColWellCode";
            // 
            // gridColTop
            // 
            this.gridColTop.Caption = "顶深";
            this.gridColTop.FieldName = "TopDepth";
            this.gridColTop.Name = "gridColTop";
            this.gridColTop.Visible = true;
            this.gridColTop.VisibleIndex = 1;
            this.gridColTop.Width = 94;
            // 
            // gridColBottom
            // 
            this.gridColBottom.Caption = "底深";
            this.gridColBottom.FieldName = "BottomDepth";
            this.gridColBottom.Name = "gridColBottom";
            this.gridColBottom.Visible = true;
            this.gridColBottom.VisibleIndex = 2;
            this.gridColBottom.Width = 94;
            // 
            // gridColName
            // 
            this.gridColName.Caption = "名称";
            this.gridColName.FieldName = "Conclusion";
            this.gridColName.Name = "gridColName";
            this.gridColName.Visible = true;
            this.gridColName.VisibleIndex = 3;
            this.gridColName.Width = 124;
            // 
            // gridColDel
            // 
            this.gridColDel.Caption = "删除";
            this.gridColDel.ColumnEdit = this.BtnDelEdit;
            this.gridColDel.Name = "gridColDel";
            this.gridColDel.Visible = true;
            this.gridColDel.VisibleIndex = 4;
            this.gridColDel.Width = 68;
            // 
            // BtnDelEdit
            // 
            this.BtnDelEdit.AutoHeight = false;
            this.BtnDelEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.BtnDelEdit.Name = "BtnDelEdit";
            this.BtnDelEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.BtnDelEdit.Click += new System.EventHandler(this.BtnDelEdit_Click);
            // 
            // panelWell
            // 
            this.panelWell.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelWell.Controls.Add(this.layoutControl1);
            this.panelWell.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWell.Location = new System.Drawing.Point(0, 0);
            this.panelWell.Name = "panelWell";
            this.panelWell.Size = new System.Drawing.Size(497, 84);
            this.panelWell.TabIndex = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cbxSelWell);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(497, 84);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cbxSelWell
            // 
            this.cbxSelWell.Location = new System.Drawing.Point(102, 24);
            this.cbxSelWell.Name = "cbxSelWell";
            this.cbxSelWell.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxSelWell.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxSelWell.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit1_Properties_CustomItemDisplayText);
            this.cbxSelWell.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbxSelWell_Properties_CustomDisplayText);
            this.cbxSelWell.Size = new System.Drawing.Size(371, 36);
            this.cbxSelWell.StyleController = this.layoutControl1;
            this.cbxSelWell.TabIndex = 4;
            this.cbxSelWell.SelectedValueChanged += new System.EventHandler(this.cbxSelWell_SelectedValueChanged);
            this.cbxSelWell.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbxSelWell_QueryPopUp);
            this.cbxSelWell.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbxSelWell_CustomDisplayText);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 6;
            this.layoutControlGroup1.Size = new System.Drawing.Size(497, 84);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cbxSelWell;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(457, 44);
            this.layoutControlItem1.Text = "所属井";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 29);
            // 
            // ModSelRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridCtrlRange);
            this.Controls.Add(this.panelWell);
            this.Name = "ModSelRange";
            this.Size = new System.Drawing.Size(497, 1105);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlRange)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPickEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnDelEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelWell)).EndInit();
            this.panelWell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxSelWell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
