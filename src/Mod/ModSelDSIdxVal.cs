/*
 * Lets the user choose which layers feed an IdxValUnit and writes that choice into the unit's
 * DataSource list. There are three modes: whole wells picked from a checked list, value ranges
 * edited in an embedded ModSelRange, or rows of one layer table merged across all wells into a
 * grouped grid. Grid selection, well checks and paste each rebuild DataSource; SetLayerCheckState
 * goes the other way and restores the UI from a layer list. The m_isRefreshGriding and
 * m_isRefreshList flags silence those handlers while code changes the selection. Cell edits are
 * written through IChartProxy and saved at once, and the OK button rebuilds divider adapters
 * before redrawing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using BELNEZA.DrawLibrary;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using TeldaRex.Class;
using TeldaRex.Proxy;
using TeldaRex.Method.Adapter;
using TeldaRex.Unit.XYUnit;
using BELNEZA.DataInterface.DataModel;
using TeldaRex.Constant;
using DotNetBaseUI;
using System.IO;
using DevExpress.XtraLayout;
using Environment = TeldaRex.Constant.Environment;

namespace TeldaRex.Mod {
	public class ModSelDSIdxVal : DevExpress.XtraEditors.XtraUserControl {
		/// <summary>
		/// Raised after btnOK_Click refreshes the unit; the returned bool is not read.
		/// </summary>
		public delegate bool OnDrawedChart();
		/// <summary>
		/// Raised after a grid edit is written and saved, with the row's ID, depths, conclusion
		/// text and color; the returned bool is not read.
		/// </summary>
		public delegate bool OnLayerValueChanged(Guid id,double top,double bottom,string name,Color color);
		public event OnDrawedChart OnDrawedChartEvent;
		public event OnLayerValueChanged OnLayerValueChangedEvent;

		/// <summary>
		/// Read in cbxTableName_SelectedIndexChanged so that leaving the well list for a layer
		/// table drops the whole-well layers.
		/// </summary>
		bool m_isSelWellMode = true;			//当前交集井列表模式
		/// <summary>
		/// While true, gridViewLayer_SelectionChanged returns at once, so programmatic selection
		/// changes do not rebuild DataSource from a partial selection.
		/// </summary>
		bool m_isRefreshGriding = false;		//是否正在刷新表集(BUG)
		/// <summary>
		/// While true, chkListWell_ItemCheck ignores checks, and switching to the well list does
		/// not clear DataSource.
		/// </summary>
		bool m_isRefreshList = false;           //是否正在刷新列表

		//处理代理
		IChartProxy m_proxy = null;					//数据调度代理
		/// <summary>
		/// Holds every well's rows for the selected layer table, plus any added color or conclusion
		/// column, and is bound to the grid. Rows.Find in SetLayerCheckState needs the cloned
		/// schema to carry a primary key.
		/// </summary>
		DataTable m_attachTable = null;				//当前数据源
		IdxValUnit m_attachUnit = null;				//扩展单元

		/// <summary>
		/// Maps well code to well name; it is reloaded on each table switch and used for grid
		/// cells, group rows and the well list.
		/// </summary>
		Dictionary<string, string> m_wellCodeAndName = null;			//井号与井名词典
		Dictionary<string, string> m_layerAliasAndName = new Dictionary<string,string>();		//表名与表别名词典
		
		/// <summary>
		/// Hosted in the layer tab and visible only while the range table is selected.
		/// </summary>
		ModSelRange m_ucRange = null;							//数值范围设置窗口
		/// <summary>
		/// Supplies a color per row index for layer tables that have no color column.
		/// </summary>
		ColorLibrary m_layerClrLib = new ColorLibrary();        //层所用颜色

		#region UserInterface
		/// <summary>
		/// First fixed combo entry; it is matched by string to detect well-list mode.
		/// </summary>
		readonly string WELL_LIST = "井列表";
		#endregion
		//-------------------------------------外接口函数-------------------------
		public ModSelDSIdxVal(List<LayerItem> layerList, IdxValUnit attachUnit, IChartProxy IProxy) {
			InitializeComponent();
			// Loaded before any combo selection, because the draw and display handlers look codes
			// up in it.
			m_wellCodeAndName = IProxy.GetAllWellCodeAndWellName();
			m_proxy = IProxy;
			m_attachUnit = attachUnit;
			ucSelIdxValAxis.DataProxy = m_proxy;
			ucSelIdxValAxis.AttachUnit = attachUnit;
			//原始层数据可设置数值范围
			m_ucRange = new ModSelRange(attachUnit, m_proxy);
			m_ucRange.Visible = false;
			xtraTabPageLayer.Controls.Add(m_ucRange);
			m_ucRange.Dock = DockStyle.Fill;
			// Item order is well list, range table, then the layer items, so index 0 means
			// well-list mode.
			cbxTableName.Properties.Items.Add(WELL_LIST);	
			cbxTableName.Properties.Items.Add(Environment.RANGE_TABLE_NAME);
			cbxTableName.Properties.Items.AddRange(layerList);
			if (m_attachUnit.DataSource == null)
				m_attachUnit.DataSource = new List<BaseLayer>();
			// Snapshot of the incoming layers: setting SelectedIndex below fires
			// cbxTableName_SelectedIndexChanged, which clears DataSource in well-list mode.
			List<BaseLayer> initLayers = new List<BaseLayer>(m_attachUnit.DataSource);
			// Selecting the well list also binds chkListWell.DataSource, which SetLayerCheckState
			// later reads as a List<string>.
			if (cbxTableName.Properties.Items.Count > 0)
				cbxTableName.SelectedIndex = 0;
			//读入颜色库
			m_layerClrLib.Open(AppDomain.CurrentDomain.BaseDirectory
				+ Path.DirectorySeparatorChar + "Config"
				+ Path.DirectorySeparatorChar + "ChartAnalyseModule"
				+ Path.DirectorySeparatorChar + "ChartColorLibrary"
				+ Path.DirectorySeparatorChar + "LayerClrLib.xml");
			// Uses the group at index 1 only when the library has at least two groups; otherwise
			// the default group stays.
			if (m_layerClrLib.ColorGroup.Count > 1)
				m_layerClrLib.ActiveColorGroup(1);
			// IsXVal true maps to index 1 and false to index 0, the same mapping
			// cbxIndexAxis_SelectedIndexChanged writes back.
			if (attachUnit.IsXVal)
				cbxIndexAxis.SelectedIndex = 1;
			else
				cbxIndexAxis.SelectedIndex = 0;
			//该语句约束了这个函数必须最后调用
			SetLayerCheckState(initLayers);
			// Restores the snapshot, because the table switches that SetLayerCheckState triggers
			// can clear or replace DataSource.
			m_attachUnit.DataSource.Clear();
			m_attachUnit.DataSource.AddRange(initLayers);
		}
		/// <summary>
		/// 通过附加单元刷新界面
		/// </summary>
		/// <param name="attachUnit"></param>
		/// <returns></returns>
		public bool RefreshUIByAttachUnit(IdxValUnit attachUnit) {
			// Swaps in the new unit, passes it to both sub-controls, then re-selects its layers;
			// it always returns true.
			m_attachUnit = attachUnit;
			m_ucRange.ReSetAttachUnit(m_attachUnit);
			ucSelIdxValAxis.RefreshUIByAttachUnit(attachUnit);
			SetLayerCheckState(m_attachUnit.DataSource);
			return true;
		}
		/// <summary>
		/// 通过单元刷新界面
		/// </summary>
		/// <returns></returns>
		public bool UpdateAdapterByUI() {
			// Uses the unit this control currently edits.
			return UpdateAdapterByUI(this.m_attachUnit);
		}
		/// <summary>
		/// 通过单元刷新界面
		/// </summary>
		/// <param name="attachUnit"></param>
		/// <returns></returns>
		public bool UpdateAdapterByUI(TeldaRex.Unit.BaseUnit attachUnit) {
			// Removes the old dividers first so repeated OK clicks do not stack them. "不分类"
			// matches no branch and leaves no divider; "深度+结论" adds two dividers, layer first,
			// then conclusion.
			attachUnit.ClearAdapterList(TeldaRex.Method.Interface.AdapterType.Divider);
			string str = cbxQuickGroup.SelectedItem.ToString();
			if (str.Equals("井名"))
				attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByWell));
			else if (str.Equals("深度"))
				attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
			else if (str.Equals("结论"))
				attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
			else if (str.Equals("深度+结论")) {
				attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByLayer));
				attachUnit.AddAdapter(new AdpDivBuffer(AdpDivMode.DivByConclusion));
			}
			return true;
		}
		//-------------------------------特殊函数------------------------------
		/// <summary>
		/// 通过附加单元刷新
		/// </summary>
		bool SetLayerCheckState(List<BaseLayer> layerList) {
			// Picks the mode from the first layer's LayerTable: empty means whole wells,
			// RANGE_TABLE_NAME means the range control, and anything else names a layer table. It
			// returns true only in the last two cases. The flag stays set throughout so no
			// selection event rewrites DataSource.
			m_isRefreshGriding = true;
			// Runs under the flag, so clearing does not empty DataSource through SelectionChanged.
			gridViewLayer.ClearSelection();			//煞费心机的BUG啊！！！
			// Null or empty input leaves the grid selection cleared and returns false.
			if (layerList == null || layerList.Count < 1) {
				m_isRefreshGriding = false;
				return false;
			}
			//确定当前层在哪个表下
			if (layerList[0].LayerTable == null || String.IsNullOrEmpty(layerList[0].LayerTable)) {
				// Set before the combo switch so the handler keeps DataSource and SetItemChecked
				// does not rebuild it.
				m_isRefreshList = true;
				cbxTableName.SelectedItem = WELL_LIST;
				List<string> dsList = chkListWell.DataSource as List<string>;
				foreach (BaseLayer l in layerList) {
					// Wells are matched by code; a code not in the list is skipped.
					int row = dsList.IndexOf(l.WellCode);
					if (row >= 0)
						chkListWell.SetItemChecked(row,true);
				}
				m_isRefreshList = false;
				m_isRefreshGriding = false;
				// Returns false even when wells were checked.
				return false;
			}
			if (layerList[0].LayerTable.Equals(Environment.RANGE_TABLE_NAME)) {
				//范围数值序列
				List<BaseLayer> tmpList = new List<BaseLayer>(layerList);
				cbxTableName.SelectedItem = Environment.RANGE_TABLE_NAME;
				m_ucRange.UpdateUnitToUI(tmpList);
				m_isRefreshGriding = false;
				return true;
			}
			//层序列
			SetSelLayerTableByName(layerList[0].LayerTable);	//改变了表格，自动更新了比例
			if (m_attachTable == null) {
				m_isRefreshGriding = false;
				return false;
			}
			// Each ConclusionLayer is found by ID; layers of other types and IDs with no row are
			// skipped.
			foreach (BaseLayer l in layerList) {
				ConclusionLayer cLayer = l as ConclusionLayer;
				if (cLayer == null || m_attachTable == null)
					continue;
				DataRow row = m_attachTable.Rows.Find(cLayer.ID);
				if (row == null)
					continue;
				// Converts the row's data-table position to a view handle, which differs once the
				// view groups and sorts by well.
				int iRow = gridViewLayer.GetRowHandle(m_attachTable.Rows.IndexOf(row));
				gridViewLayer.SelectRow(iRow);		//改变了表格，自动更新了比例
			}
			m_isRefreshGriding = false;
			return true;
		}
		/// <summary>
		/// 通过表名改变当前选择表
		/// </summary>
		/// <param name="layerTableName"></param>
		/// <returns></returns>
		bool SetSelLayerTableByName(string layerTableName) {
			// Exact, case-sensitive match on LayerTableName; string entries are skipped. Returns
			// whether an item was selected.
			foreach (object obj in cbxTableName.Properties.Items) {
                LayerItem layerItem = obj as LayerItem;
                if (layerItem == null)
                    continue;
                if (!layerTableName.Equals(layerItem.LayerTableName))
					continue;
				cbxTableName.SelectedItem = obj;
				return true;
			}
			return false;
		}
		/// <summary>
		/// 获取所有选择井的层序列
		/// </summary>
		/// <returns></returns>
		Dictionary<string, DataTable> GetAllLayerData(string layerTableName) {
			//更换列头名字
			gridColWellName.FieldName = m_proxy.GetWellCodeCol(layerTableName);
			gridColGuid.FieldName = m_proxy.GetGuidCol(layerTableName);
			Dictionary<string, DataTable> result = new Dictionary<string, DataTable>();
			foreach (KeyValuePair<string, string> kvp in m_wellCodeAndName) {
				IRangeList range = m_proxy.GetRangeList(kvp.Key, layerTableName);
				if (range == null)
					continue;
				gridColTopDepth.FieldName = range.getTopDepthCol();
				gridColBottomDepth.FieldName = range.getBottomDepthCol();
				result.Add(kvp.Key, range.getTable());
			}
			return result;
		}
		//------------------------------事件--------------------------------
		/// <summary>
		/// 单元格自绘
		/// </summary>
		private void gridViewLayer_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
			// Shows the well name in place of the code when the map knows the code; otherwise the
			// code stays.
			if (e.Column == gridColWellName) {
				if (!m_wellCodeAndName.ContainsKey(e.DisplayText))
					return;
				e.DisplayText = m_wellCodeAndName[e.DisplayText];
			} else if (e.Column == gridColColor) {
				// Paints the cell with the stored ARGB int, or EmptyColor for null or DBNull;
				// Handled stops the default text drawing.
				Color clr = Environment.EmptyColor;
				if (e.CellValue != null && e.CellValue != DBNull.Value)
					clr = Color.FromArgb((int)e.CellValue);
				using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(clr))
					e.Graphics.FillRectangle(brush, e.Bounds);
				e.Handled = true;
			}
		}
		/// <summary>
		/// 组单元格自绘
		/// </summary>
		private void gridViewLayer_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e) {
			// Only well-group rows with a known code get custom text, such as "井名：name(层数：3)" for
			// a group of three rows.
			GridGroupRowInfo val = e.Info as GridGroupRowInfo;
			if (val == null) return;
			if (!val.Column.Equals(gridColWellName))
				return;
			if (!m_wellCodeAndName.ContainsKey(val.GroupValueText))
				return;
            DevExpress.Data.GroupRowInfo info = val.RowKey as DevExpress.Data.GroupRowInfo;
            val.GroupText = "井名：" + m_wellCodeAndName[val.GroupValueText] + "(层数：" + info.ChildControllerRowCount + ")";
		}
		//对行作了选择
		private void gridViewLayer_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
			if (m_isRefreshGriding)
				return;
			int iValue = 0;
			Guid gID = Guid.Empty;
			DataRow row = null;
			// DataSource is rebuilt from scratch with one ConclusionLayer per selected data row.
			LayerItem layer = cbxTableName.SelectedItem as LayerItem;
			if (m_attachUnit.DataSource != null)
				m_attachUnit.DataSource.Clear();
			else
				m_attachUnit.DataSource = new List<BaseLayer>();
			int[]rows = gridViewLayer.GetSelectedRows();
			foreach (int i in rows) {
				// Negative handles are group rows and carry no data row.
				if (i < 0)
					continue;
				row = gridViewLayer.GetDataRow(i);
				ConclusionLayer l = new ConclusionLayer();
				// On a parse failure TryParse leaves gID as Guid.Empty.
				Guid.TryParse(row[gridColGuid.FieldName].ToString(), out gID);
				l.ID = gID;
				l.WellCode = row[gridColWellName.FieldName].ToString();
				// DBNull depths become 0.0.
				if (row[gridColTopDepth.FieldName] != DBNull.Value)
					l.TopDepth = Convert.ToDouble(row[gridColTopDepth.FieldName]);
				else
					l.TopDepth = 0.0;
				if (row[gridColBottomDepth.FieldName] != DBNull.Value)
					l.BottomDepth = Convert.ToDouble(row[gridColBottomDepth.FieldName]);
				else
					l.BottomDepth = 0.0;
				// DBNull uses EmptyColor; text that does not parse leaves iValue 0, which gives
				// Color.FromArgb(0), a fully transparent black.
				if (row[gridColColor.FieldName] == DBNull.Value)
					iValue = Environment.EmptyColor.ToArgb();
				else
					int.TryParse(row[gridColColor.FieldName].ToString(), out iValue);
				l.RepColor = Color.FromArgb(iValue);
				// Both LayerName and Conclusion come from the conclusion column.
				l.LayerName = l.Conclusion = row[gridColConclution.FieldName].ToString();
				// When the combo holds no LayerItem, the layer keeps no table or column names.
				if (layer != null)
				{
				    l.LayerTable = layer.LayerTableName;
				    l.LayerColumn = layer.LayerNameCol;
				}
				m_attachUnit.DataSource.Add(l);
			}
		}
		//层值发生了改变(写入数据表格)
		private void gridViewLayer_CellValueChanged(object sender, CellValueChangedEventArgs e) {
			// Only layer-table mode writes back; the well list and range table are strings in the
			// combo.
			if (cbxTableName.SelectedItem == null)
				return;
			LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;
			if (layerItem == null)
				return;
			//传出更新事件去更新曲线room单元值
			Object oID = gridViewLayer.GetRowCellValue(e.RowHandle, gridColGuid);
			Object oWell = gridViewLayer.GetRowCellValue(e.RowHandle, gridColWellName);
			if (oWell == null || oID == null)
				return;
			// TryParse overwrites guid on both success and failure, so an unparsable ID becomes
			// Guid.Empty.
			Guid guid = Guid.NewGuid();
			Guid.TryParse(oID.ToString(), out guid);
			string strWell = oWell.ToString();
			//更新数据表格
			IRangeList rangeList = m_proxy.GetRangeList(strWell, layerItem.LayerTableName);
			if (rangeList == null)
				return;
			// Color and conclusion go to the stored table only if it has those columns; otherwise
			// they live only in m_attachTable, as handled below.
			bool bIsHaveClr = rangeList.getTable().Columns.Contains(gridColColor.FieldName);
			bool bIsHaveConlution = rangeList.getTable().Columns.Contains(gridColConclution.FieldName);
			Dictionary<string, Object> dic = new Dictionary<string, object>();
			if (bIsHaveClr)
				dic.Add(layerItem.ColorCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor));
			// Keys are the range list's own column names, so updateData writes to the matching
			// source columns.
			dic.Add(rangeList.getTopDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth));
			dic.Add(rangeList.getBottomDepthCol(), gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth));
			if (bIsHaveConlution)
				dic.Add(layerItem.LayerNameCol, gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution));
			rangeList.updateData(guid, dic);
			//传出更新事件
			if (OnLayerValueChangedEvent != null)
				OnLayerValueChangedEvent(guid,
										  ToDoubleOrZero(gridViewLayer.GetRowCellValue(e.RowHandle, gridColTopDepth)),
										  ToDoubleOrZero(gridViewLayer.GetRowCellValue(e.RowHandle, gridColBottomDepth)),
										  gridViewLayer.GetRowCellValue(e.RowHandle, gridColConclution).ToString(),
										  ToColorOrEmpty(gridViewLayer.GetRowCellValue(e.RowHandle, gridColColor)));
			//同步backtableColor
			int iDataRowIndex = gridViewLayer.GetDataSourceRowIndex(e.RowHandle);
			if (e.Column == gridColColor && !bIsHaveClr && e.Value != null)
				m_attachTable.Rows[iDataRowIndex][gridColColor.FieldName] = e.Value;
			if (e.Column == gridColConclution && !bIsHaveConlution && e.Value != null)
				m_attachTable.Rows[iDataRowIndex][gridColConclution.FieldName] = e.Value;
			// Persists this well's range list after every single edit.
			m_proxy.SaveRangeList(strWell, layerItem.LayerTableName); //立即保存
		}
		private static double ToDoubleOrZero(object value) {
			if (value == null || value == DBNull.Value)
				return 0.0;
			return Convert.ToDouble(value);
		}
		/// <summary>
		/// Null or DBNull gives EmptyColor; other values are read as ARGB ints.
		/// </summary>
		private static Color ToColorOrEmpty(object value) {
			if (value == null || value == DBNull.Value)
				return Environment.EmptyColor;
			return Color.FromArgb(Convert.ToInt32(value));
		}
		/// <summary>
		/// 顶深/底深编辑验证
		/// </summary>
		private void gridViewLayer_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) {
			// Only edit-form validation is checked, matching the EditForm editing mode set on the
			// view.
			EditFormValidateEditorEventArgs eff = e as EditFormValidateEditorEventArgs;
			if (eff == null)
				return;
			// Compares against the focused row's stored bottom. With bottom 1250, a top of 1240
			// passes and a top of 1260 or 1250 is rejected. A DBNull bottom accepts any top.
			if (eff.Column == gridColTopDepth) {
				double value = Convert.ToDouble(e.Value);
				object lastValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColBottomDepth);
				if (lastValue == DBNull.Value)
					return;
				double dLastValue = Convert.ToDouble(lastValue);
				if (value < dLastValue)
					return;				
			} else if (eff.Column == gridColBottomDepth){
				// Mirror check: with top 1200, a bottom of 1210 passes and a bottom of 1200 is
				// rejected.
				object lastValue = gridViewLayer.GetRowCellValue(gridViewLayer.FocusedRowHandle, gridColTopDepth);
				if (lastValue == DBNull.Value)
					return;
				double dLastValue = Convert.ToDouble(lastValue);
				double value = Convert.ToDouble(e.Value);			
				if (dLastValue < value)
					return;
			} else
				return;	
			e.ErrorText = "顶深必须小于底深!";
			e.Valid = false;
		}
		//--------------------------数据源单元操作--------------------
		//数据源cbx自定义显示文本
		private void cbxTableName_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
            // LayerItem values show their alias; plain strings keep their own text.
            LayerItem layerItem = e.Value as LayerItem;
            if (layerItem == null)
                return;
            e.DisplayText = layerItem.LayerTableAlias;
		}
		//数据源单元选择框自定义显示
		private void cbxTableName_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e) {
            // Same alias rule for the items in the dropdown list.
            LayerItem layerItem = e.Value as LayerItem;
            if (layerItem == null)
                return;
            e.DisplayText = layerItem.LayerTableAlias;
		}
		//数据源单元选择
		private void cbxTableName_SelectedIndexChanged(object sender, EventArgs e) {
			if (cbxTableName.SelectedItem == null)
				return;
			// Well names are reloaded so wells added since the last switch display correctly.
			m_wellCodeAndName = m_proxy.GetAllWellCodeAndWellName();	//更新一下全部井名
			LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;
			if (layerItem == null) {
				// The well list clears DataSource only when SetLayerCheckState is not restoring
				// it. Any other non-LayerItem entry is the range table.
				if (cbxTableName.SelectedItem.ToString().Equals(WELL_LIST)) {
					if (!m_isRefreshList) m_attachUnit.DataSource.Clear();
					chkListWell.DataSource = m_proxy.GetAllWellCodeList();
					m_isSelWellMode = true;
					chkListWell.Visible = true;
					gridCtrlLayer.Visible = false;
					m_ucRange.Visible = false;
					m_isRefreshGriding = false;
				} else {			//是设置数值表
					// Range mode always starts from an empty DataSource.
					m_attachUnit.DataSource.Clear();
					m_ucRange.UpdateUnitToUI();
					m_ucRange.Visible = true;
					chkListWell.Visible = false;
					gridCtrlLayer.Visible = false;
					m_isSelWellMode = false;
				}
				return;
			}
			// Leaving the well list drops the whole-well layers unless SetLayerCheckState is
			// restoring a layer-table selection.
			if (m_isSelWellMode && !m_isRefreshGriding) m_attachUnit.DataSource.Clear();
			m_isSelWellMode = false;
			chkListWell.Visible = false;
			gridCtrlLayer.Visible = true;
			//初始化表名
			Dictionary<string, DataTable> allRange = GetAllLayerData(layerItem.LayerTableName);
			if (m_attachTable != null) {
				m_attachTable.Clear();
				m_attachTable = null;
			}
			// The first table is cloned for its schema, then every table, the first included, is
			// merged into it.
			foreach (KeyValuePair<string, DataTable> kvp in allRange) {
				if (m_attachTable == null)
					m_attachTable = kvp.Value.Clone();
				m_attachTable.Merge(kvp.Value);
			}		
			//确定颜色表名和结论表名
			gridColColor.FieldName = layerItem.ColorCol;
			gridColConclution.FieldName = layerItem.LayerNameCol;
			// With no well data, the grid keeps its previous, now emptied, table.
			if (m_attachTable == null) return;
			bool bIsHaveClr = m_attachTable.Columns.Contains(gridColColor.FieldName);
			bool bIsHaveConclution = m_attachTable.Columns.Contains(gridColConclution.FieldName);
			//确定原始层数据颜色表名
			if (!bIsHaveClr)	//原始层数据没有颜色信息，额外添加backTableClr列
				m_attachTable.Columns.Add(gridColColor.FieldName, typeof(int));
			if(!bIsHaveConclution)//原始层数据没有结论信息，额外添加backTableConclution列
				m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(string));
			for (int i = 0; i < m_attachTable.Rows.Count && !bIsHaveClr; i++)
				m_attachTable.Rows[i][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();
			for (int i = 0; i < m_attachTable.Rows.Count && !bIsHaveConclution; i++)
				m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";
			//根据backTable改变gridTable
			gridCtrlLayer.DataSource = m_attachTable;
		}
		//--------------------------附加层单元操作--------------------
		/// <summary>
		/// 最后确认修改，通知绘图事件
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e) {
			// Dividers must be rebuilt before RefreshData so the redraw uses the current grouping.
			UpdateAdapterByUI();		//更新分割配置
			m_attachUnit.RefreshData();			//重绘制
			if (OnDrawedChartEvent != null)
				OnDrawedChartEvent();
		}
		//-------------------------------------轴单元--------------------------------
		//选项卡发生变化
		private void xtraTabDS_SelectedPageChanging(object sender, TabPageChangingEventArgs e) {
			// On entering the axis tab, the current layers are grouped by well and the well keys
			// fill the axis tree; a null grouping leaves the tree as it was.
			if (e.Page == xtraTabPageAxis) {
				if (m_attachUnit.DataSource != null) {
					DataConverter converter = new DataConverter();
					var wellList = converter.GroupByWell(m_attachUnit.DataSource);
					if (wellList == null)
						return;
					ucSelIdxValAxis.RefreshAxisIndexTree(wellList.Keys.ToList());
				}
			}
		}
		//---------------------------菜单----------------------
		//菜单复制选择
		private void CopySelMenu_Click(object sender, EventArgs e) {
			if(m_attachUnit == null)
				return;
			// Replaces the shared copy list held on Environment with the current layers.
			Environment.CopyLayerList.Clear();
			Environment.CopyLayerList.AddRange(m_attachUnit.DataSource);
		}
		//菜单粘贴选择
		private void ParseSelMenu_Click(object sender, EventArgs e) {
			if(m_attachUnit == null)
				return;
			// Paste replaces DataSource, then re-selects the pasted layers in the UI.
			m_attachUnit.DataSource.Clear();
			m_attachUnit.DataSource.AddRange(Environment.CopyLayerList);
			SetLayerCheckState(Environment.CopyLayerList);
		}
		//菜单清空选择
		private void ClearSelMenu_Click(object sender, EventArgs e) {
			// Under the flag so clearing the grid does not run SelectionChanged. Clearing the
			// shared copy list also disables paste the next time the menu opens.
			m_isRefreshGriding = true;
			gridViewLayer.ClearSelection();
			if(m_attachUnit != null)
				m_attachUnit.DataSource.Clear();
			m_isRefreshGriding = false;
			Environment.CopyLayerList.Clear();
		}
		//菜单刷新
		private void RefreshMenu_Click(object sender, EventArgs e) {
            // Reloads the selected table from the proxy the same way as a table switch, then
            // re-selects DataSource's layers and expands their groups.
            if (cbxTableName.SelectedItem == null)
                return;
			LayerItem layerItem = cbxTableName.SelectedItem as LayerItem;
			Dictionary<string, DataTable> allRange = GetAllLayerData(layerItem.LayerTableName);
			//记录所有选择项
			m_isRefreshGriding = true;
			if (m_attachTable != null) {
				m_attachTable.Clear();
				m_attachTable = null;
			}
			foreach (KeyValuePair<string, DataTable> kvp in allRange) {
				if (m_attachTable == null)
					m_attachTable = kvp.Value.Clone();
				m_attachTable.Merge(kvp.Value);
			}
			//确定颜色表名和结论表名
			gridColColor.FieldName = layerItem.ColorCol;
			gridColConclution.FieldName = layerItem.LayerNameCol;
			if (m_attachTable != null) {
				bool bIsHaveClr = m_attachTable.Columns.Contains(gridColColor.FieldName);
				bool bIsHaveConclution = m_attachTable.Columns.Contains(gridColConclution.FieldName);
				if (!bIsHaveClr)	//原始层数据没有颜色信息，额外添加backTableClr列
					m_attachTable.Columns.Add(gridColColor.FieldName, typeof(int));
				if (!bIsHaveConclution)//原始层数据没有结论信息，额外添加backTableConclution列
					m_attachTable.Columns.Add(gridColConclution.FieldName, typeof(string));
				for (int i = 0; i < m_attachTable.Rows.Count && !bIsHaveClr; i++)
					m_attachTable.Rows[i][gridColColor.FieldName] = m_layerClrLib.GetColorByIndex(i).ToArgb();
				for (int i = 0; i < m_attachTable.Rows.Count && !bIsHaveConclution; i++)
					m_attachTable.Rows[i][gridColConclution.FieldName] = "无结论";
			}
			gridCtrlLayer.DataSource = m_attachTable;
			gridCtrlLayer.RefreshDataSource();
			m_isRefreshGriding = false;
			// Runs after the flag is reset; SetLayerCheckState sets its own flag while selecting.
			SetLayerCheckState(m_attachUnit.DataSource);
			//展开打开的dataTable
			Dictionary<int, bool> idxDic = new Dictionary<int,bool>();
			int[] selRow = gridViewLayer.GetSelectedRows();
			foreach (int row in selRow) {
				if (gridViewLayer.IsGroupRow(row)) {
					idxDic.Add(row, true);
					continue;
				}
				int parentIdx = gridViewLayer.GetParentRowHandle(row);
				if (idxDic.ContainsKey(parentIdx))
					continue;
				idxDic.Add(parentIdx, true);
			}
			foreach (KeyValuePair<int, bool> kvp in idxDic)
				gridViewLayer.ExpandGroupRow(kvp.Key);
		}

		/// <summary>
		/// Paste is offered only when the copy list holds at least one layer.
		/// </summary>
		private void contextMenuStrip_Opening(object sender, CancelEventArgs e) {
			if (Environment.CopyLayerList.Count < 1)
				ParseSelMenu.Enabled = false;
			else
				ParseSelMenu.Enabled = true;
		}

		/// <summary>
		/// Shows the well name for a known code; otherwise the code stays.
		/// </summary>
		private void chkListWell_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e) {
			if (!m_wellCodeAndName.ContainsKey(e.DisplayText))
				return;
			e.DisplayText = m_wellCodeAndName[e.DisplayText];
		}

		/// <summary>
		/// Each check rebuilds DataSource from every checked code as a whole-well layer spanning
		/// negative to positive infinity. The ID is Guid.Empty when the code is not a GUID, and the
		/// color index is the running count, so the first well gets 0 and the second gets 1.
		/// </summary>
		private void chkListWell_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e) {
			if (m_isRefreshList)
				return;
			m_attachUnit.DataSource.Clear();
			Guid id = Guid.Empty;
			foreach (string s in chkListWell.CheckedItems) {
				ConclusionLayer layer = new ConclusionLayer();
				Guid.TryParse(s, out id);
				layer.ID = id;
				layer.WellCode = s;
				layer.LayerName = "全井";
				layer.Conclusion = "无结论";
                layer.RepColor = ColorLibrary.MainInstance.GetColorByIndex(m_attachUnit.DataSource.Count);
				layer.TopDepth = double.NegativeInfinity;
				layer.BottomDepth = double.PositiveInfinity;
                m_attachUnit.DataSource.Add(layer);
			}
		}

		/// <summary>
		/// Index 0 sets IsXVal false; any other index sets it true.
		/// </summary>
		private void cbxIndexAxis_SelectedIndexChanged(object sender, EventArgs e) {
			if (cbxIndexAxis.SelectedIndex == 0)
				m_attachUnit.IsXVal = false;
			else
				m_attachUnit.IsXVal = true;
		}

		/// <summary>
		/// Before the dropdown opens, the item list is rebuilt: string entries keep their order and
		/// come first. Each LayerItem is replaced by its custom child tables from the proxy, which
		/// copy its name and color columns, or kept when it has none. Table names already added are
		/// skipped.
		/// </summary>
		private void cbxTableName_QueryPopUp(object sender, CancelEventArgs e) {
			List<object> dataSourceRes = new List<object>();
			Dictionary<string, LayerItem> layerRes = new Dictionary<string, LayerItem>();
			foreach (object obj in cbxTableName.Properties.Items) {
				LayerItem layerItem = obj as LayerItem;
				if (layerItem == null) {
					dataSourceRes.Add(obj);
					continue;
				}
				if (layerRes.ContainsKey(layerItem.LayerTableName))
					continue;//防止重复
				Dictionary<string, string> customLayerItem = m_proxy.GetAllCustomTableByParentName(layerItem.LayerTableName);
				if (customLayerItem.Count == 0) {
					layerRes.Add(layerItem.LayerTableName, layerItem);
					continue;
				}
				foreach (KeyValuePair<string, string> kvp in customLayerItem) {
					if (layerRes.ContainsKey(kvp.Key))//防止覆盖
						continue;
					LayerItem iItem = new LayerItem();
					iItem.LayerTableName = kvp.Key;
					iItem.LayerTableAlias = kvp.Value;
					iItem.LayerNameCol = layerItem.LayerNameCol;
					iItem.ColorCol = layerItem.ColorCol;
					layerRes.Add(iItem.LayerTableName,iItem);				
				}
			}
			//整理数据
			cbxTableName.Properties.Items.Clear();
			if (dataSourceRes.Count > 0)
				cbxTableName.Properties.Items.AddRange(dataSourceRes);
			List<LayerItem> _layerRess = layerRes.Values.ToList<LayerItem>();
			if (_layerRess.Count > 0)
				cbxTableName.Properties.Items.AddRange(_layerRess);
		}
		#region 初始化UI组件
		private DevExpress.XtraEditors.PanelControl panelTop;
		private DevExpress.XtraEditors.ComboBoxEdit cbxQuickGroup;
		private DevExpress.XtraEditors.LabelControl labelQuickGroup;
		private DevExpress.XtraEditors.ComboBoxEdit cbxTableName;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraTab.XtraTabControl xtraTabDS;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageLayer;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageAxis;
		#endregion

		#region 层面板
		private DevExpress.XtraGrid.GridControl gridCtrlLayer;
		/// <summary>
		/// Grouped by well code with checkbox multi-select; selection drives DataSource through
		/// gridViewLayer_SelectionChanged.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewLayer;
		private DevExpress.XtraGrid.Columns.GridColumn gridColGuid;
		private DevExpress.XtraGrid.Columns.GridColumn gridColWellName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColColor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColTopDepth;
		private DevExpress.XtraGrid.Columns.GridColumn gridColBottomDepth;
		private DevExpress.XtraGrid.Columns.GridColumn gridColConclution;
		private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repColorPick;
		#endregion
		#region 轴面板
		private ModSelAxisIdxVal ucSelIdxValAxis;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem CopySelMenu;
		private System.Windows.Forms.ToolStripMenuItem ParseSelMenu;
		private System.Windows.Forms.ToolStripMenuItem ClearSelMenu;
        private ToolStripMenuItem RefreshMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private CheckedListBoxControl chkListWell;
        private ComboBoxEdit cbxIndexAxis;
        private LabelControl labelIndexAxis;
		#endregion
		/// <summary>
		/// Owns the context menu, so Dispose releases it with this control.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件初始化代码

		/// <summary>
		/// The grid's column field names set here are defaults that GetAllLayerData and the table
		/// handler replace at runtime. GroupCount 1 with ascending sort by well makes row handles
		/// differ from data indexes. repColorPick stores colors as integers, matching the int color
		/// column.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.panelTop = new DevExpress.XtraEditors.PanelControl();
			this.cbxIndexAxis = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbxQuickGroup = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelIndexAxis = new DevExpress.XtraEditors.LabelControl();
			this.labelQuickGroup = new DevExpress.XtraEditors.LabelControl();
			this.cbxTableName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabDS = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageLayer = new DevExpress.XtraTab.XtraTabPage();
            this.chkListWell = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.gridCtrlLayer = new DevExpress.XtraGrid.GridControl();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CopySelMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ParseSelMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ClearSelMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.RefreshMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.gridViewLayer = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColGuid = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColWellName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColColor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repColorPick = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
			this.gridColTopDepth = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColBottomDepth = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColConclution = new DevExpress.XtraGrid.Columns.GridColumn();
			this.xtraTabPageAxis = new DevExpress.XtraTab.XtraTabPage();
			this.ucSelIdxValAxis = new ModSelAxisIdxVal();
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbxIndexAxis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxQuickGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxTableName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabDS)).BeginInit();
			this.xtraTabDS.SuspendLayout();
			this.xtraTabPageLayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkListWell)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlLayer)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLayer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repColorPick)).BeginInit();
			this.xtraTabPageAxis.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.cbxIndexAxis);
			this.panelTop.Controls.Add(this.cbxQuickGroup);
			this.panelTop.Controls.Add(this.labelIndexAxis);
			this.panelTop.Controls.Add(this.labelQuickGroup);
			this.panelTop.Controls.Add(this.cbxTableName);
			this.panelTop.Controls.Add(this.btnOK);
			this.panelTop.Controls.Add(this.labelControl2);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Margin = new System.Windows.Forms.Padding(6);
			this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(444, 226);
			this.panelTop.TabIndex = 1;
			// 
			// cbxIndexAxis
			// 
			this.cbxIndexAxis.EditValue = "X轴";
            this.cbxIndexAxis.Location = new System.Drawing.Point(150, 153);
            this.cbxIndexAxis.Margin = new System.Windows.Forms.Padding(6);
			this.cbxIndexAxis.Name = "cbxIndexAxis";
			this.cbxIndexAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbxIndexAxis.Properties.Items.AddRange(new object[] {
            "X轴",
            "Y轴"});
			this.cbxIndexAxis.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxIndexAxis.Size = new System.Drawing.Size(253, 36);
			this.cbxIndexAxis.TabIndex = 23;
			this.cbxIndexAxis.SelectedIndexChanged += new System.EventHandler(this.cbxIndexAxis_SelectedIndexChanged);
			// 
			// cbxQuickGroup
			// 
			this.cbxQuickGroup.EditValue = "不分类";
            this.cbxQuickGroup.Location = new System.Drawing.Point(150, 93);
            this.cbxQuickGroup.Margin = new System.Windows.Forms.Padding(6);
			this.cbxQuickGroup.Name = "cbxQuickGroup";
			this.cbxQuickGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbxQuickGroup.Properties.Items.AddRange(new object[] {
            "不分类",
            "井名",
            "深度",
            "结论",
            "深度+结论"});
			this.cbxQuickGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxQuickGroup.Size = new System.Drawing.Size(253, 36);
			this.cbxQuickGroup.TabIndex = 20;
			// 
			// labelIndexAxis
			// 
			this.labelIndexAxis.Location = new System.Drawing.Point(28, 159);
			this.labelIndexAxis.Margin = new System.Windows.Forms.Padding(6);
			this.labelIndexAxis.Name = "labelIndexAxis";
			this.labelIndexAxis.Size = new System.Drawing.Size(96, 29);
			this.labelIndexAxis.TabIndex = 21;
			this.labelIndexAxis.Text = "序号轴：";
			// 
			// labelQuickGroup
			// 
			this.labelQuickGroup.Location = new System.Drawing.Point(28, 95);
			this.labelQuickGroup.Margin = new System.Windows.Forms.Padding(6);
			this.labelQuickGroup.Name = "labelQuickGroup";
			this.labelQuickGroup.Size = new System.Drawing.Size(120, 29);
			this.labelQuickGroup.TabIndex = 21;
			this.labelQuickGroup.Text = "分类方式：";
			// 
			// cbxTableName
			// 
            this.cbxTableName.Location = new System.Drawing.Point(106, 29);
            this.cbxTableName.Margin = new System.Windows.Forms.Padding(6);
			this.cbxTableName.Name = "cbxTableName";
			this.cbxTableName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbxTableName.Properties.DropDownRows = 10;
			this.cbxTableName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxTableName.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbxTableName_Properties_CustomItemDisplayText);
            this.cbxTableName.Size = new System.Drawing.Size(193, 36);
			this.cbxTableName.TabIndex = 20;
			this.cbxTableName.SelectedIndexChanged += new System.EventHandler(this.cbxTableName_SelectedIndexChanged);
			this.cbxTableName.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbxTableName_QueryPopUp);
			this.cbxTableName.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbxTableName_CustomDisplayText);
			// 
			// btnOK
			// 
            this.btnOK.Location = new System.Drawing.Point(310, 27);
            this.btnOK.Margin = new System.Windows.Forms.Padding(6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 48);
			this.btnOK.TabIndex = 22;
			this.btnOK.Text = "绘制";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(28, 35);
			this.labelControl2.Margin = new System.Windows.Forms.Padding(6);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(72, 29);
			this.labelControl2.TabIndex = 21;
			this.labelControl2.Text = "表名：";
			// 
			// xtraTabDS
			// 
			this.xtraTabDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabDS.Location = new System.Drawing.Point(0, 226);
            this.xtraTabDS.Margin = new System.Windows.Forms.Padding(6);
			this.xtraTabDS.Name = "xtraTabDS";
			this.xtraTabDS.SelectedTabPage = this.xtraTabPageLayer;
            this.xtraTabDS.Size = new System.Drawing.Size(444, 1154);
			this.xtraTabDS.TabIndex = 2;
			this.xtraTabDS.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageLayer,
            this.xtraTabPageAxis});
			this.xtraTabDS.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabDS_SelectedPageChanging);
			// 
			// xtraTabPageLayer
			// 
            this.xtraTabPageLayer.Controls.Add(this.chkListWell);
			this.xtraTabPageLayer.Controls.Add(this.gridCtrlLayer);
			this.xtraTabPageLayer.Margin = new System.Windows.Forms.Padding(6);
			this.xtraTabPageLayer.Name = "xtraTabPageLayer";
            this.xtraTabPageLayer.Size = new System.Drawing.Size(432, 1097);
			this.xtraTabPageLayer.Text = "层信息";
			// 
			// chkListWell
			// 
            this.chkListWell.CheckOnClick = true;
            this.chkListWell.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkListWell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkListWell.Location = new System.Drawing.Point(0, 0);
            this.chkListWell.Margin = new System.Windows.Forms.Padding(6);
            this.chkListWell.Name = "chkListWell";
            this.chkListWell.Size = new System.Drawing.Size(432, 1097);
            this.chkListWell.TabIndex = 8;
            this.chkListWell.Visible = false;
            this.chkListWell.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.chkListWell_ItemCheck);
            this.chkListWell.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.chkListWell_CustomItemDisplayText);
			// 
			// gridCtrlLayer
			// 
            this.gridCtrlLayer.ContextMenuStrip = this.contextMenuStrip;
			this.gridCtrlLayer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCtrlLayer.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6);
			this.gridCtrlLayer.Location = new System.Drawing.Point(0, 0);
			this.gridCtrlLayer.MainView = this.gridViewLayer;
			this.gridCtrlLayer.Margin = new System.Windows.Forms.Padding(6);
			this.gridCtrlLayer.Name = "gridCtrlLayer";
			this.gridCtrlLayer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repColorPick});
            this.gridCtrlLayer.Size = new System.Drawing.Size(432, 1097);
			this.gridCtrlLayer.TabIndex = 6;
			this.gridCtrlLayer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLayer});
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopySelMenu,
            this.ParseSelMenu,
            this.ClearSelMenu,
            this.toolStripSeparator1,
            this.RefreshMenu});
			this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(185, 154);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// CopySelMenu
			// 
			this.CopySelMenu.Name = "CopySelMenu";
            this.CopySelMenu.Size = new System.Drawing.Size(184, 36);
			this.CopySelMenu.Text = "复制选择";
			this.CopySelMenu.Click += new System.EventHandler(this.CopySelMenu_Click);
			// 
			// ParseSelMenu
			// 
			this.ParseSelMenu.Name = "ParseSelMenu";
            this.ParseSelMenu.Size = new System.Drawing.Size(184, 36);
			this.ParseSelMenu.Text = "粘贴选择";
			this.ParseSelMenu.Click += new System.EventHandler(this.ParseSelMenu_Click);
			// 
			// ClearSelMenu
			// 
			this.ClearSelMenu.Name = "ClearSelMenu";
            this.ClearSelMenu.Size = new System.Drawing.Size(184, 36);
			this.ClearSelMenu.Text = "清空选择";
			this.ClearSelMenu.Click += new System.EventHandler(this.ClearSelMenu_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
			// 
			// RefreshMenu
			// 
			this.RefreshMenu.Name = "RefreshMenu";
            this.RefreshMenu.Size = new System.Drawing.Size(184, 36);
			this.RefreshMenu.Text = "刷新";
			this.RefreshMenu.Click += new System.EventHandler(this.RefreshMenu_Click);
			// 
			// gridViewLayer
			// 
			this.gridViewLayer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColGuid,
            this.gridColWellName,
            this.gridColColor,
            this.gridColTopDepth,
            this.gridColBottomDepth,
            this.gridColConclution});
			this.gridViewLayer.GridControl = this.gridCtrlLayer;
			this.gridViewLayer.GroupCount = 1;
			this.gridViewLayer.Name = "gridViewLayer";
			this.gridViewLayer.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.EditForm;
			this.gridViewLayer.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewLayer.OptionsMenu.EnableColumnMenu = false;
			this.gridViewLayer.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
			this.gridViewLayer.OptionsSelection.MultiSelect = true;
			this.gridViewLayer.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
			this.gridViewLayer.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
			this.gridViewLayer.OptionsView.ShowGroupPanel = false;
			this.gridViewLayer.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColWellName, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewLayer.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewLayer_CustomDrawCell);
			this.gridViewLayer.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridViewLayer_CustomDrawGroupRow);
			this.gridViewLayer.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewLayer_SelectionChanged);
			this.gridViewLayer.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewLayer_CellValueChanged);
			this.gridViewLayer.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewLayer_ValidatingEditor);
			this.gridViewLayer.OptionsSelection.UseIndicatorForSelection = false;
			// 
			// gridColGuid
			// 
			this.gridColGuid.Caption = "ID";
			this.gridColGuid.FieldName = "Guid";
			this.gridColGuid.Name = "gridColGuid";
			this.gridColGuid.OptionsColumn.AllowEdit = false;
			this.gridColGuid.OptionsColumn.ReadOnly = true;
			// 
			// gridColWellName
			// 
			this.gridColWellName.Caption = "井名";
			this.gridColWellName.FieldName = "well_name";
			this.gridColWellName.Name = "gridColWellName";
			this.gridColWellName.OptionsColumn.AllowEdit = false;
			this.gridColWellName.OptionsColumn.ReadOnly = true;
			this.gridColWellName.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
			this.gridColWellName.Visible = true;
			this.gridColWellName.VisibleIndex = 1;
			this.gridColWellName.Width = 71;
			// 
			// gridColColor
			// 
			this.gridColColor.Caption = "颜色";
			this.gridColColor.ColumnEdit = this.repColorPick;
			this.gridColColor.FieldName = "Color";
			this.gridColColor.MaxWidth = 32;
			this.gridColColor.MinWidth = 32;
			this.gridColColor.Name = "gridColColor";
			this.gridColColor.OptionsEditForm.ColumnSpan = 2;
			this.gridColColor.OptionsEditForm.UseEditorColRowSpan = false;
			this.gridColColor.Visible = true;
			this.gridColColor.VisibleIndex = 1;
			this.gridColColor.Width = 32;
			// 
			// repColorPick
			// 
			this.repColorPick.AutoHeight = false;
			this.repColorPick.AutomaticColor = System.Drawing.Color.Black;
			this.repColorPick.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repColorPick.Name = "repColorPick";
			this.repColorPick.StoreColorAsInteger = true;
			// 
			// gridColTopDepth
			// 
			this.gridColTopDepth.Caption = "顶深";
			this.gridColTopDepth.FieldName = "top_depth";
			this.gridColTopDepth.Name = "gridColTopDepth";
			this.gridColTopDepth.OptionsEditForm.StartNewRow = true;
			this.gridColTopDepth.Visible = true;
			this.gridColTopDepth.VisibleIndex = 2;
			this.gridColTopDepth.Width = 42;
			// 
			// gridColBottomDepth
			// 
			this.gridColBottomDepth.Caption = "底深";
			this.gridColBottomDepth.FieldName = "bottom_depth";
			this.gridColBottomDepth.Name = "gridColBottomDepth";
			this.gridColBottomDepth.OptionsEditForm.CaptionLocation = DevExpress.XtraGrid.EditForm.EditFormColumnCaptionLocation.None;
			this.gridColBottomDepth.Visible = true;
			this.gridColBottomDepth.VisibleIndex = 3;
			this.gridColBottomDepth.Width = 42;
			// 
			// gridColConclution
			// 
			this.gridColConclution.Caption = "结论";
			this.gridColConclution.FieldName = "conclution";
			this.gridColConclution.Name = "gridColConclution";
			this.gridColConclution.OptionsEditForm.ColumnSpan = 2;
			this.gridColConclution.OptionsEditForm.StartNewRow = true;
			this.gridColConclution.OptionsEditForm.UseEditorColRowSpan = false;
			this.gridColConclution.Visible = true;
			this.gridColConclution.VisibleIndex = 4;
			this.gridColConclution.Width = 65;
			// 
			// xtraTabPageAxis
			// 
			this.xtraTabPageAxis.Controls.Add(this.ucSelIdxValAxis);
			this.xtraTabPageAxis.Margin = new System.Windows.Forms.Padding(6);
			this.xtraTabPageAxis.Name = "xtraTabPageAxis";
            this.xtraTabPageAxis.Size = new System.Drawing.Size(432, 1097);
			this.xtraTabPageAxis.Text = "轴信息";
			// 
			// ucSelIdxValAxis
			// 
			this.ucSelIdxValAxis.AttachUnit = null;
			this.ucSelIdxValAxis.DataProxy = null;
			this.ucSelIdxValAxis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucSelIdxValAxis.Location = new System.Drawing.Point(0, 0);
			this.ucSelIdxValAxis.Margin = new System.Windows.Forms.Padding(11, 12, 11, 12);
			this.ucSelIdxValAxis.Name = "ucSelIdxValAxis";
            this.ucSelIdxValAxis.Size = new System.Drawing.Size(432, 1097);
			this.ucSelIdxValAxis.TabIndex = 0;
			// 
			// ModSelDSIdxVal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 29F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraTabDS);
			this.Controls.Add(this.panelTop);
			this.Margin = new System.Windows.Forms.Padding(6);
			this.Name = "ModSelDSIdxVal";
            this.Size = new System.Drawing.Size(444, 1380);
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbxIndexAxis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxQuickGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxTableName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabDS)).EndInit();
			this.xtraTabDS.ResumeLayout(false);
			this.xtraTabPageLayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkListWell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlLayer)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridViewLayer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repColorPick)).EndInit();
			this.xtraTabPageAxis.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
