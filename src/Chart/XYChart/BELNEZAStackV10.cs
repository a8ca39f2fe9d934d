/*
 * Hosts one stacked bar plot container beside a right-docked, tabbed side panel that has a
 * data-source page and a template page. OnInitComponent builds the container, applies the initial
 * template, loads the layer table config and wires the events: data-source edits go to the
 * container, and focus changes in the container refresh the data-source panel. The public commands
 * (rotate, fill, custom sort, captions, property dialog) each take the container's selected unit
 * as a StackUnit and return false when there is none. These commands rely on m_attachUnit and
 * m_ucDSInfo, which OnInitComponent sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

using TeldaRex.Constant;
using TeldaRex.Class;
using TeldaRex.Mod;
using TeldaRex.Unit;
using TeldaRex.Proxy;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.XYUnit;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Method.Adapter;

using DotNetUtilites;
using DotNetUtilites.MsgBox;

using Environment = TeldaRex.Constant.Environment;

namespace TeldaRex.Chart.XYChart
{
	/// <summary>
	/// BELNEZAStackV10 表示图版属性设置主界面
	/// </summary>
	public class BELNEZAStackV10 : BELNEZAPointV10
	{
		#region .Net Component

		/// <summary>
		/// Manages the tabbed side dock; its root panel dpLeft is docked to the right of the
		/// control.
		/// </summary>
		private DockManager dockManager;
		private DockPanel dpLeft;
		private DockPanel dkpDataSource;
		private ControlContainer dockPanel1_Container;
		private DockPanel dkpTemplate;
		private ControlContainer dockPanel3_Container;
		private DevExpress.XtraEditors.PanelControl panelDS;
		private DevExpress.XtraEditors.PanelControl panelTemplate;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds the plot container, filling the area not taken by the dock.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl panelUnit;
		#endregion

		/// <summary>
		/// Data-source panel, null until OnInitComponent creates it. FullMode, OnFilterValue and
		/// OnPreperAdapterByUI push its UI values into adapters, and focus changes reload it from
		/// the focused unit.
		/// </summary>
		private ModSelDSTrend m_ucDSInfo = null;

		/// <summary>
		/// 构造函数
		/// </summary>
		public BELNEZAStackV10()
		{}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="dataProxy">数据代理接口</param>
		/// <param name="msgBox">信息输出接口</param>
		/// <param name="defTemplate">初始化时指定加载的模板</param>
		public BELNEZAStackV10(IChartProxy dataProxy, BELNEZAMsgBox msgBox, string defTemplate)
			: base(dataProxy, msgBox, defTemplate)
		{}

		/// <summary>
		/// 初始化数据源
		/// </summary>
		public static ModSelDSTrend InitStackDSPlane(LayerTableConfig layerTableConfig, BaseUnit unit, IChartProxy dataProxy)
		{
			// Representative value modes offered by the panel, each mapped to its display text;
			// only maximum, minimum and average are offered.
			Dictionary<RepValMode, string> dicRepValMode = new Dictionary<RepValMode, string>();
			dicRepValMode.Add(RepValMode.MaxValue, DataTypeConverter.ToDesc(RepValMode.MaxValue));
			dicRepValMode.Add(RepValMode.MinValue, DataTypeConverter.ToDesc(RepValMode.MinValue));
			dicRepValMode.Add(RepValMode.AveValue, DataTypeConverter.ToDesc(RepValMode.AveValue));
			// If the proxy yields a name and a matching XML file exists under MODULE_PATH, both
			// the tables and the initial control values come from that file. A null or empty name,
			// or a missing file, falls through to the tables at LAYER_TABLE_PATH with default
			// control values.
			string name = dataProxy.GetNameByChartCtrlType();
			if (!string.IsNullOrEmpty(name))
			{
				string filePath = string.Format("{0}\\{1}.xml", Environment.MODULE_PATH, name);
				if (System.IO.File.Exists(filePath))
				{
					ModSelDSTrend uc1 = new ModSelDSTrend(layerTableConfig.LoadTables(filePath), dicRepValMode,
						unit, dataProxy);
					// Control values are read from the same file the tables were loaded from.
					uc1.InitControlValueByConfig(filePath, layerTableConfig, true, true);
					return uc1;
				}
			}
			return new ModSelDSTrend(layerTableConfig.LoadTables(Environment.LAYER_TABLE_PATH), dicRepValMode,
				unit, dataProxy);
		}

		/// <summary>
		/// 是否旋转了布局
		/// </summary>
		public bool Rotated()
		{
			// With no container, or a container of another type, the method returns false
			// silently; the user is only prompted when no StackUnit is selected.
			if (m_attachUnit == null)
				return false;
			OneToOneAssUnit oneUnit = m_attachUnit as OneToOneAssUnit;
			if (oneUnit == null)
				return false;
			StackUnit sUnit = oneUnit.GetSelected(false) as StackUnit;
			if (sUnit == null)
			{
				m_msgBox.ShowMsg("请先选择某个图版!");
				return false;
			}
			return sUnit.Rotated();
		}

		/// <summary>
		/// 是否充满图版
		/// </summary>
		public bool FullMode()
		{
			if (m_attachUnit == null)
				return false;
			OneToOneAssUnit oneUnit = m_attachUnit as OneToOneAssUnit;
			if (oneUnit == null)
				return false;
			StackUnit sUnit = oneUnit.GetSelected(false) as StackUnit;
			if (sUnit == null)
			{
				m_msgBox.ShowMsg("请先选择某个图版!");
				return false;
			}
			// Each call flips full mode. Adapters are updated from the panel before RefreshData,
			// so the refresh uses the current UI settings.
			sUnit.IsFullMode = !sUnit.IsFullMode;
			m_ucDSInfo.UpdateAdapterByUI();
			return sUnit.RefreshData();
		}

		/// <summary>
		/// 是否自定义排序
		/// </summary>
		public bool CustomSort()
		{
			if (m_attachUnit == null)
				return false;
			OneToOneAssUnit oneUnit = m_attachUnit as OneToOneAssUnit;
			if (oneUnit == null)
				return false;
			StackUnit sUnit = oneUnit.GetSelected(false) as StackUnit;
			if (sUnit == null)
			{
				m_msgBox.ShowMsg("请先选择某个图版!");
				return false;
			}
			return sUnit.CustomSort();
		}

		/// <summary>
		/// 设置Caption是否可见
		/// </summary>
		public bool SetCaptionVisible(bool visible)
		{
			if (m_attachUnit == null)
				return false;
			OneToOneAssUnit oneUnit = m_attachUnit as OneToOneAssUnit;
			if (oneUnit == null)
				return false;
			StackUnit sUnit = oneUnit.GetSelected(false) as StackUnit;
			// Unlike the other commands, a missing selection gives no message here, only false.
			if (sUnit == null)
				return false;
			sUnit.SetCaptionVisible(visible);
			return true;
		}

		/// <summary>
		/// 获取左边数据源面板
		/// </summary>
		/// <returns>DockPanel</returns>
		public override DockPanel GetDSPanel()
		{
			// Returns the whole tabbed container, so callers get both the data-source and template
			// pages.
			return dpLeft;
		}

		/// <summary>
		/// 显示属性对话框
		/// </summary>
		/// <returns>bool</returns>
		public override bool ShowPropertyForm()
		{
			if (m_attachUnit == null)
				return false;
			OneToOneAssUnit oneUnit = m_attachUnit as OneToOneAssUnit;
			if (oneUnit == null)
				return false;
			StackUnit sUnit = oneUnit.GetSelected(false) as StackUnit;
			if (sUnit == null)
			{
				m_msgBox.ShowMsg("在设置属性前，请选中任意需要修改的图版!");
				return false;
			}
			if (sUnit.AttachChart == null)
				return false;
			// The last two arguments are always opposite: IsXAxisValue and its negation. The
			// handler is attached before ShowDialog so that applying inside the dialog refreshes
			// the plot. The return value reflects only whether the dialog closed with OK.
			using (StackBarForm frm = new StackBarForm(sUnit, sUnit.IsXAxisValue, !sUnit.IsXAxisValue))
			{
				frm.ApplyParamEvent += new BasePropertyForm.ApplyParam(PropForm_ApplyParamEvent);
				if (frm.ShowDialog() != DialogResult.OK)
					return false;
			}
			return true;
		}

		/// <summary>
		/// 属性对话框应用参数时触发事件
		/// </summary>
		/// <returns>bool</returns>
		protected override bool PropForm_ApplyParamEvent()
		{
			if (m_attachUnit == null)
				return false;
			OneToOneAssUnit oneUnit = m_attachUnit as OneToOneAssUnit;
			if (oneUnit == null)
				return false;
			BaseUnit selUnit = oneUnit.GetSelected(false);
			StackUnit sUnit = selUnit as StackUnit;
			if (sUnit == null)
				return false;
			// Caption visibility is refreshed before the AttachChart check, so it still runs when
			// the unit has no chart.
			sUnit.RefreshCaptionVisible();
			if (sUnit.AttachChart == null)
				return false;
			return sUnit.AttachChart.RefreshChartData();
		}

		/// <summary>
		/// 创建并返回承载的绘图单元实例
		/// </summary>
		/// <param name="dataProxy">数据代理</param>
		/// <returns>BaseUnit</returns>
		protected override BaseUnit OnCreateAttachUnit(IChartProxy dataProxy)
		{
			// The container is created for UnitType.StackBar. Its focus change event is wired here
			// so that the data-source panel follows the focused unit.
			OneToOneAssUnit oneUnit = new OneToOneAssUnit(dataProxy, m_msgBox, UnitType.StackBar);
			oneUnit.FocusUnitChangedEvent += new BaseAssUnit.FocusUnitChanged(OnFocusUnitChangedEvent);
			return oneUnit;
		}

		/// <summary>
		/// 自定义初始化各控件
		/// </summary>
		/// <param name="dataProxy">数据代理</param>
		/// <param name="defTemplate">初始化时指定加载的模板</param>
		/// <returns>bool</returns>
		protected override bool OnInitComponent(IChartProxy dataProxy, string defTemplate)
		{
			InitializeComponent();

			//创建主绘图面板
			m_attachUnit = OnCreateAttachUnit(dataProxy);
			// Template drops onto the container are handled by OnTemplateDrop.
			m_attachUnit.CallbackDrapDrop = new DragDropCallback(OnTemplateDrop);

			//初始化选择模板页
			ApplyTemplate(defTemplate);

			this.panelUnit.Controls.Clear();
			this.panelUnit.Controls.Add(m_attachUnit);
			m_attachUnit.Dock = DockStyle.Fill;

			//读取表格配置文件
			LayerTableConfig layerTableConfig = new LayerTableConfig();
			// Child tables of a table are resolved through the proxy's
			// GetAllCustomTableByParentName.
			layerTableConfig.GetTableChildrenEvent += new LayerTableConfig.GetTableChildren(dataProxy.GetAllCustomTableByParentName);

			//初始化数据源页
			m_ucDSInfo = InitStackDSPlane(layerTableConfig, m_attachUnit.GetSelected(false), dataProxy);
			this.panelDS.Controls.Clear();
			this.panelDS.Controls.Add(m_ucDSInfo);
			m_ucDSInfo.Dock = DockStyle.Fill;
			m_ucDSInfo.OnDrawedChartEvent += new ModSelDSTrend.OnDrawedChart(OnRefreshChartCallBack);
			m_ucDSInfo.OnLayerValueChangedEvent += new ModSelDSTrend.OnLayerValueChanged(OnLayerValueChangedEvent);

			// The picker lists templates under MODULE_PATH that have the EXT_STACK_BAR extension.
			// Its apply, new-default and list-update events are routed back into this control.
			m_ucSelTemplate = new ModSelTemplate(Environment.MODULE_PATH,
				Environment.EXT_STACK_BAR, "", "叠合Bar图");
			m_ucSelTemplate.ApplyTemplateEvent += new ModSelTemplate.ApplyTemplate(ApplyTemplate);
			m_ucSelTemplate.NewDefTemplateEvent += new ModSelTemplate.NewDefTemplate(NewDefTemplate);
			m_ucSelTemplate.OnUpdateTemplateListEvent += new ModSelTemplate.UpdateTemplateList(RefreshAllTemplateList);
			this.panelTemplate.Controls.Clear();
			this.panelTemplate.Controls.Add(m_ucSelTemplate);
			m_ucSelTemplate.Dock = DockStyle.Fill;

			return true;
		}

		private bool OnLayerValueChangedEvent(System.Guid id, double top, double bottom, string name,
			System.Drawing.Color color)
		{
			OneToOneAssUnit stackUnit = m_attachUnit as OneToOneAssUnit;
			// Forwards a layer edit (id, top and bottom values, name and color) to the container,
			// which applies it and returns the result.
			return stackUnit.EditDSValue(id, top, bottom, name, color);
		}

		/// <summary>
		/// 更新控件值对应的适配器对象
		/// </summary>
		/// <returns>bool</returns>
		protected override bool OnPreperAdapterByUI()
		{
			if (m_ucDSInfo == null)
				return false;
			return m_ucDSInfo.UpdateAdapterByUI();
		}

		/// <summary>
		/// 根据过滤表格列表过滤指定绘图对象
		/// </summary>
		/// <param name="unit">绘图对象</param>
		/// <param name="filterList">过滤列表</param>
		/// <returns>bool</returns>
		protected override bool OnFilterValue(BaseUnit unit, List<AdpFilterValue> filterList)
		{
			// Filters are replaced, not merged: every existing Filter adapter is removed first, so
			// an empty list clears all filtering. The panel then pushes its UI values into this
			// unit before the data is refreshed.
			unit.ClearAdapterList(Method.Interface.AdapterType.Filter);
			foreach (AdpFilterValue ft in filterList)
				unit.AddAdapter(ft);

			m_ucDSInfo.UpdateAdapterByUI(unit);

			return unit.RefreshData();
		}

		/// <summary>
		/// 焦点发生切换时触发事件
		/// </summary>
		/// <param name="focuedUnit">焦点绘图单元</param>
		protected override bool OnFocusUnitChangedEvent(BaseUnit focuedUnit)
		{
			if (focuedUnit == null)
				return false;
			if (m_ucDSInfo == null)
				return false;
			// The panel reloads its controls from the newly focused unit and returns that reload's
			// result.
			return m_ucDSInfo.RefreshUIByAttachUnit(focuedUnit);
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns the DockManager, so disposing it also releases the dock.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.dpLeft = new DevExpress.XtraBars.Docking.DockPanel();
			this.dkpDataSource = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.panelDS = new DevExpress.XtraEditors.PanelControl();
			this.dkpTemplate = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.panelTemplate = new DevExpress.XtraEditors.PanelControl();
			this.panelUnit = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
			this.dpLeft.SuspendLayout();
			this.dkpDataSource.SuspendLayout();
			this.dockPanel1_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelDS)).BeginInit();
			this.dkpTemplate.SuspendLayout();
			this.dockPanel3_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelUnit)).BeginInit();
			this.SuspendLayout();
			// 
			// dockManager
			// 
			this.dockManager.Form = this;
			this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dpLeft});
			this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"});
			// 
			// dpLeft
			// 
			this.dpLeft.ActiveChild = this.dkpDataSource;
			this.dpLeft.Controls.Add(this.dkpDataSource);
			this.dpLeft.Controls.Add(this.dkpTemplate);
			this.dpLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.dpLeft.ID = new System.Guid("4df72adf-0adb-4fe7-9d21-fa4144be9fce");
			this.dpLeft.Location = new System.Drawing.Point(770, 0);
			this.dpLeft.Name = "dpLeft";
			this.dpLeft.OriginalSize = new System.Drawing.Size(240, 200);
			this.dpLeft.Size = new System.Drawing.Size(240, 706);
			this.dpLeft.Tabbed = true;
			this.dpLeft.Text = "panelContainer1";
			// 
			// dkpDataSource
			// 
			this.dkpDataSource.Controls.Add(this.dockPanel1_Container);
			this.dkpDataSource.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dkpDataSource.ID = new System.Guid("07f174f1-953a-4bb3-9712-16217944f213");
			this.dkpDataSource.Location = new System.Drawing.Point(5, 23);
			this.dkpDataSource.Name = "dkpDataSource";
			this.dkpDataSource.OriginalSize = new System.Drawing.Size(200, 200);
			this.dkpDataSource.Size = new System.Drawing.Size(231, 651);
			this.dkpDataSource.Text = "数据源";
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Controls.Add(this.panelDS);
			this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(231, 651);
			this.dockPanel1_Container.TabIndex = 0;
			// 
			// panelDS
			// 
			this.panelDS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelDS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDS.Location = new System.Drawing.Point(0, 0);
			this.panelDS.Name = "panelDS";
			this.panelDS.Size = new System.Drawing.Size(231, 651);
			this.panelDS.TabIndex = 0;
			// 
			// dkpTemplate
			// 
			this.dkpTemplate.Controls.Add(this.dockPanel3_Container);
			this.dkpTemplate.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dkpTemplate.ID = new System.Guid("cbb32446-24f2-4d82-a0d7-37c4ea2fb9ad");
			this.dkpTemplate.Location = new System.Drawing.Point(5, 23);
			this.dkpTemplate.Name = "dkpTemplate";
			this.dkpTemplate.OriginalSize = new System.Drawing.Size(200, 200);
			this.dkpTemplate.Size = new System.Drawing.Size(231, 651);
			this.dkpTemplate.Text = "模板";
			// 
			// dockPanel3_Container
			// 
			this.dockPanel3_Container.Controls.Add(this.panelTemplate);
			this.dockPanel3_Container.Location = new System.Drawing.Point(0, 0);
			this.dockPanel3_Container.Name = "dockPanel3_Container";
			this.dockPanel3_Container.Size = new System.Drawing.Size(231, 651);
			this.dockPanel3_Container.TabIndex = 0;
			// 
			// panelTemplate
			// 
			this.panelTemplate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTemplate.Location = new System.Drawing.Point(0, 0);
			this.panelTemplate.Name = "panelTemplate";
			this.panelTemplate.Size = new System.Drawing.Size(231, 651);
			this.panelTemplate.TabIndex = 0;
			// 
			// panelUnit
			// 
			this.panelUnit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelUnit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUnit.Location = new System.Drawing.Point(0, 0);
			this.panelUnit.Name = "panelUnit";
			this.panelUnit.Size = new System.Drawing.Size(770, 706);
			this.panelUnit.TabIndex = 4;
			// 
			// BELNEZAStackV10
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelUnit);
			this.Controls.Add(this.dpLeft);
			this.Name = "BELNEZAStackV10";
			this.Size = new System.Drawing.Size(1010, 706);
			((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
			this.dpLeft.ResumeLayout(false);
			this.dkpDataSource.ResumeLayout(false);
			this.dockPanel1_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelDS)).EndInit();
			this.dkpTemplate.ResumeLayout(false);
			this.dockPanel3_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelUnit)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
