/*
 * Combines several child units into one composite unit: it owns the list of children, places them
 * as a grid inside its client area below an optional title label, and passes most operations on to
 * each child. These operations include the shared data source, the representative-value mode,
 * refresh, focus, selection, export and persistence. Any method that changes the unit list ends by
 * calling ReLayout, which rebuilds Controls and sets the bounds of each child. Saving writes the
 * grid and title settings as attributes on this unit's node and adds one node per child in list
 * order. Opening reads those nodes back in the same order and builds each child through
 * UnitManager.CreateUnit. Drag enter accepts a tree-list node that names an existing file, and the
 * drop itself is handed to the stored callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using System.Xml;
using BELNEZAChart.Serialize;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraEditors;
using TeldaRex.Class;
using System.Drawing;
using DotNetUtilites.MsgBox;
using System.IO;
using System.Drawing.Imaging;
using DotNetBaseUI;

using DevExpress.XtraTreeList.Nodes;
using BELNEZAChart;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using TeldaRex.Proxy;
namespace TeldaRex.Unit.AssembleUnit
{
    /// <summary>
    /// 由单元组合形成的 单元
    /// </summary>
    public class BaseAssUnit : BaseUnit
    {
        /// <summary>
        /// 从底层设置拖放回调
        /// 如果为空的话，说明不允许拖放
        /// 非 拖放容器重写该属性
        /// </summary>
        public override DragDropCallback CallbackDrapDrop
        {
            // A null callback turns off AllowDrop, so the drag handlers hooked in the constructor
            // stop receiving events. The value is stored either way, and OnAssDragDrop checks it
            // for null again.
            set
            {
                if (value == null)
                {
                    AllowDrop = false;
                }
                else
                {
                    AllowDrop = true;
                }
                m_callbackDrapDrop = value;
            }
        }
        public override List<BaseLayer> DataSource
        {
            get
            {
                return m_dataSource;
            }
            set
            {
                // The existing list is cleared and refilled instead of replaced, so any holder of
                // this list instance sees the new layers. Every child is then given this same
                // list, so all children share one set of layers.
                m_dataSource.Clear();
                m_dataSource.AddRange(value);
                foreach (BaseUnit unit in m_unitList)
                {
                    unit.DataSource = m_dataSource;
                }
            }
        }
        public override BELNEZAChart.Chart.BaseChart AttachChart
        {
            get
            {
                // Only a direct child is checked (non-recursive). When no child is selected there
                // is no chart to return.
                BaseUnit selectUnit = GetSelected();
                if (selectUnit == null)
                    return null;

                return selectUnit.AttachChart;
            }
        }

        /// <summary>
        /// 代表值模式
        /// </summary>
        public override RepValMode RepValueMode
        {
            get
            {
                return m_repValMode;
            }
            set
            {
                // The mode is stored here and copied to every current child. Children added later
                // do not pick it up from this setter.
                m_repValMode = value;
                foreach (BaseUnit unit in m_unitList)
                {
                    unit.RepValueMode = value;
                }
            }
        }

        /// <summary>
        /// 管理的单元容器
        /// </summary>
        public List<BaseUnit> UnitList
        {
            get { return m_unitList; }
        }

        /// <summary>
        /// 距离 水平方向的距离
        /// </summary>
        public int UnitSpaceX
        {
            get
            {
                return m_unitSpaceX;
            }
            set
            {
                m_unitSpaceX = value;
            }
        }

        /// <summary>
        /// 距离 垂直方向的距离
        /// </summary>
        public int UnitSpaceY
        {
            get
            {
                return m_unitSpaceY;
            }
            set
            {
                m_unitSpaceY = value;
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string TitleCaption
        {
            get
            {
                return m_title.Text;
            }
            set
            {
                m_title.Text = value;
            }
        }

        /// <summary>
        /// 标题字体
        /// </summary>
        public Font TitleFont
        {
            get
            {
                return m_title.Appearance.Font;
            }
            set
            {
                m_title.Font = value;
            }
        }

        /// <summary>
        /// 标题颜色
        /// </summary>
        public Color TitleColor
        {
            get
            {
                return m_title.Appearance.ForeColor;
            }
            set
            {
                m_title.Appearance.ForeColor = value;
            }
        }

        /// <summary>
        /// 标题是否显示
        /// </summary>
        public bool TitleVisible
        {
            get
            {
                return m_title.Visible;
            }
            set
            {
                // Only a real change marks the layout dirty, because the title height moves every
                // child down. The move is not applied here; it waits for AcceptLayoutChange or
                // ReLayout.
                if (m_title.Visible != value)
                    m_isLayoutChanged = true;
                m_title.Visible = value;
            }
        }
        /// <summary>
        /// Number of units per row in horizontal layout, or per column in vertical layout, as
        /// ReLayout reads it. Setting it does not lay out again; QuickLayout(sample, x, y) sets it
        /// and then lays out.
        /// </summary>
        public int UnitCntPerHV
        {
            get
            {
                return m_unitCntPerHV;
            }
            set
            {
                m_unitCntPerHV = value;
            }
        }

        /// <summary>
        /// 最大的单元个数
        /// </summary>
        public int MaxUnitCnt { get; set; }

        /// <summary>
        /// 布局方向
        /// </summary>
        public UnitLayoutDirect LayoutDirect
        {
            get
            {
                return m_layoutDirect;
            }
            set
            {
                m_layoutDirect = value;
            }
        }
        #region Member
        /// <summary>
        /// Set by TitleVisible and cleared by ReLayout(). AcceptLayoutChange checks it to decide
        /// whether a layout pass is needed.
        /// </summary>
        protected bool m_isLayoutChanged = false;
        protected int m_unitSpaceX = 5;                                                        //列布局，各个单元图的横向间距
        protected int m_unitSpaceY = 5;                                                        //列布局，各个单元图的纵向间距
        /// <summary>
        /// Read by ReLayout as a divisor when it computes the row or column count.
        /// </summary>
        protected int m_unitCntPerHV = 2;                                                       //每行/每列 的单元个数
        protected UnitLayoutDirect m_layoutDirect = UnitLayoutDirect.Horizon;  //布局方向
        protected List<BaseUnit> m_unitList = new List<BaseUnit>();
        /// <summary>
        /// The title is added to Controls only when it has text and is visible, and it is then
        /// docked at the top.
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl m_title = new DevExpress.XtraEditors.LabelControl();
        #endregion
        #region Method
        public BaseAssUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox, ChartType chartType = ChartType.BaseChart)
            : base(dataProxy, msgBox, chartType)
        {
            // MaxUnitCnt caps both how many children QuickLayout keeps and how many ReLayout
            // shows. InsertAfterFocused also refuses to add beyond it.
            m_unitType = UnitType.Assemble;
            MaxUnitCnt = 4;

            // Vertical auto-size gives the label a height that ReLayout subtracts from the drawing
            // area.
            m_title.AutoSizeMode = LabelAutoSizeMode.Vertical;
            m_title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            m_title.Click += new EventHandler(OnTitleClick);

            // These handlers only fire while AllowDrop is true, and AllowDrop follows
            // CallbackDrapDrop.
            DragDrop += new DragEventHandler(OnAssDragDrop);
            DragEnter += new DragEventHandler(OnAssDragEnter);
        }

        /// <summary>
        /// 编辑深度数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="name"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        public bool EditDSValue(Guid id, double top, double bottom, string name, Color color)
        {
            // not deep copy
            BaseLayer dsLayer = GetLayerByID(id);
            // This composite's own data source is updated first, then each direct child's.
            // Children were given the same list by DataSource, so one layer may be written more
            // than once with the same values.
            if (dsLayer != null)
            {
                dsLayer.TopDepth = top;
                dsLayer.BottomDepth = bottom;
                // Only conclusion layers carry a color and a conclusion name. Other layer types
                // get only the new depths.
                if (dsLayer is ConclusionLayer)
                {
                    ((ConclusionLayer)dsLayer).RepColor = color;
                    ((ConclusionLayer)dsLayer).Conclusion = name;
                }
            }
            // not deep copy
            foreach (BaseUnit unit in m_unitList)
            {
                dsLayer = unit.GetLayerByID(id);
                if (dsLayer == null)
                    continue;
                dsLayer.TopDepth = top;
                dsLayer.BottomDepth = bottom;
                if (dsLayer is ConclusionLayer == false)
                    continue;
                ((ConclusionLayer)dsLayer).RepColor = color;
                ((ConclusionLayer)dsLayer).Conclusion = name;
            }

            // Returns true even when no layer with this id was found.
            return true;
        }
        /// <summary>
        /// 快速布局
        /// </summary>
        /// <returns></returns>
        public bool QuickLayout(BaseUnit sampleUnit, int unitCnt)
        {
            // unitCnt is capped at MaxUnitCnt. For example, unitCnt 6 with MaxUnitCnt 4 gives a
            // target of 4.
            if (unitCnt <= 0)
                return false;
            int tarCnt = unitCnt < MaxUnitCnt ? unitCnt : MaxUnitCnt;
            // When the count already matches, no layout pass runs.
            if (m_unitList.Count == tarCnt)
                return true;
            if (m_unitList.Count < tarCnt)
            {
                // New children are clones of sampleUnit, appended at the end.
                int addCnt = tarCnt - m_unitList.Count;
                for (int i = 0; i < addCnt; i++)
                    m_unitList.Add(sampleUnit.Clone());
            }
            else if (m_unitList.Count > tarCnt)
            {
                int removeCnt = m_unitList.Count - tarCnt;
                // The surplus is always taken from the end of the list. The range is copied before
                // removal so the removed units can still be disposed afterwards.
                List<BaseUnit> removedUnits = m_unitList.GetRange(tarCnt, removeCnt);
                m_unitList.RemoveRange(tarCnt, removeCnt);
                foreach (BaseUnit removedUnit in removedUnits)
                    removedUnit.Dispose();
            }

            ReLayout();
            return true;
        }
        //快速布局
        public bool QuickLayout(BaseUnit sampleUnit, int xCnt, int yCnt)
        {
            // The grid size sets the count, capped at MaxUnitCnt. For example, 3 x 2 gives 6,
            // which is capped to 4 when MaxUnitCnt is 4. yCnt has no other effect.
            int tarCnt = xCnt * yCnt;
            if (tarCnt <= 0)
                return false;
            int maxCnt = tarCnt < MaxUnitCnt ? tarCnt : MaxUnitCnt;
            // The early exit needs both the count and the per-row value to be unchanged. A new
            // xCnt alone still triggers a layout pass.
            if (m_unitList.Count == maxCnt && m_unitCntPerHV == xCnt)
                return true;
            if (m_unitList.Count < maxCnt)
            {
                int addCnt = maxCnt - m_unitList.Count;
                for (int i = 0; i < addCnt; i++)
                    m_unitList.Add(sampleUnit.Clone());
            }
            else if (m_unitList.Count > maxCnt)
            {
                int removeCnt = m_unitList.Count - maxCnt;
                List<BaseUnit> removedUnits = m_unitList.GetRange(maxCnt, removeCnt);
                m_unitList.RemoveRange(maxCnt, removeCnt);
                foreach (BaseUnit removedUnit in removedUnits)
                    removedUnit.Dispose();
            }
            // xCnt becomes the per-row count, or the per-column count in vertical layout.
            m_unitCntPerHV = xCnt;
            ReLayout();
            return true;
        }
        /// <summary>
        /// 聚焦单元之后插入单元
        /// </summary>
        /// <returns></returns>
        public bool InsertAfterFocused(BaseUnit addUnit)
        {
            // Refused once the list is full. An empty list simply gets the unit as its only child.
            if (m_unitList.Count >= MaxUnitCnt)
                return false;
            if (m_unitList.Count == 0)
            {
                m_unitList.Add(addUnit);
                return ReLayout();
            }
            // The scan stops at the last index, so when no child is focused, i ends on the last
            // child and the new unit is appended. For example, with 3 children and the second
            // focused, i is 1 and the unit goes to index 2.
            int i = 0;
            for (; i < m_unitList.Count - 1; i++)
            {
                if (m_unitList[i].IsFocused())
                    break;
            }
            m_unitList.Insert(i + 1, addUnit);
            return ReLayout();
        }
        /// <summary>
        /// 删除当前聚焦的单元
        /// </summary>
        /// <returns></returns>
        public bool DeleteFocused()
        {
            // At least one child is always kept.
            if (m_unitList.Count <= 1)
                return false;
            // The same scan as InsertAfterFocused is used, so with no focused child the last child
            // is the one removed.
            int i = 0;
            for (; i < m_unitList.Count - 1; i++)
            {
                if (m_unitList[i].IsFocused())
                    break;
            }

            BaseUnit removedUnit = m_unitList[i];
            m_unitList.RemoveAt(i);

            // The layout pass runs first, which clears Controls and adds back only the remaining
            // children. The removed unit is disposed after that.
            bool result = ReLayout();
            removedUnit.Dispose();
            return result;
        }

        /// <summary>
        /// 聚焦单元函数
        /// </summary>
        /// <returns></returns>
        public override bool FocusUnit()
        {
            // Focus goes to the first child. This composite has no focus of its own.
            if (m_unitList.Count <= 0)
                return false;
            m_unitList[0].FocusUnit();
            return true;
        }

        /// <summary>
        /// 找到被聚焦的单元
        /// </summary>
        /// <returns></returns>
        public override BaseUnit GetFocused(bool isRecursion = false)
        {
            // Returns the first focused child. With recursion, the search goes on into that
            // child's GetFocused, which allows nested composites to be searched.
            BaseUnit unit = null;
            foreach (BaseUnit u in m_unitList)
            {
                if (u.IsFocused() == false)
                    continue;
                unit = u;
                break;
            }
            if (isRecursion == false || unit == null)
                return unit;
            return unit.GetFocused(isRecursion);
        }
        /// <summary>
        /// Same first-match search as the overload above, but the child's own IsFocused decides the
        /// unit-type match.
        /// </summary>
        public override BaseUnit GetFocused(UnitType unitType, bool isRecursion = false)
        {
            BaseUnit unit = null;
            foreach (BaseUnit u in m_unitList)
            {
                if (u.IsFocused(unitType) == false)
                    continue;
                unit = u;
                break;
            }
            if (isRecursion == false || unit == null)
                return unit;
            return unit.GetFocused(unitType, isRecursion);
        }
        /// <summary>
        /// Same first-match search as the overloads above, filtered by chart type.
        /// </summary>
        public override BaseUnit GetFocused(ChartType chartType, bool isRecursion = false)
        {
            BaseUnit unit = null;
            foreach (BaseUnit u in m_unitList)
            {
                if (u.IsFocused(chartType) == false)
                    continue;
                unit = u;
                break;
            }
            if (isRecursion == false || unit == null)
                return unit;
            return unit.GetFocused(chartType, isRecursion);
        }

        /// <summary>
        /// 获取所有的单元
        /// </summary>
        /// <param name="isRecursion"></param>
        /// <returns></returns>
        public override bool GetAllUnit(List<BaseUnit> outAllUnitList, UnitType unitType, bool isRecursion = false)
        {
            // Without recursion, the direct children are added. The enum's default value means no
            // type filter. With recursion, each child decides what to add, and this method adds
            // nothing itself. Both paths return true.
            if (isRecursion == false)
            {
                foreach (BaseUnit u in m_unitList)
                {
                    if (unitType != default(UnitType) && (u.UnitType != unitType))
                        continue;
                    outAllUnitList.Add(u);
                }
                return true;
            }
            foreach (BaseUnit u in m_unitList)
                u.GetAllUnit(outAllUnitList, unitType, isRecursion);
            return true;
        }

        /// <summary>
        /// Returns the first child whose IsSelected is set. With recursion, the search descends
        /// into that child.
        /// </summary>
        public override BaseUnit GetSelected(bool isRecursion = false)
        {
            BaseUnit unit = null;
            foreach (BaseUnit u in m_unitList)
            {
                if (u.IsSelected == false)
                    continue;
                unit = u;
                break;
            }
            if (isRecursion == false || unit == null)
                return unit;
            return unit.GetSelected(isRecursion);
        }
        /// <summary>
        /// 根据点击矩阵判断是否被选中
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override bool Hit(int x, int y)
        {
            // This unit counts as selected when any child reports a hit. Children after the first
            // hit are not tested.
            m_isSelected = false;
            foreach (BaseUnit u in m_unitList)
            {
                if (u.Hit(x, y) == false)
                    continue;
                m_isSelected = true;
                break;
            }

            return m_isSelected;
        }

        /// <summary>
        /// 保存成XML
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public override XmlNode Save(XmlDocument xmlDoc)
        {
            // Child nodes are appended in list order, which Open uses to rebuild the list in the
            // same order.
            XmlElement unitNode = xmlDoc.CreateElement(UnitManager.UNIT_NODE_NAME);
            unitNode.SetAttribute(UnitManager.UNIT_ATT_NAME, m_unitType.ToString());
            OnSaveBaseProp(xmlDoc, unitNode);

            foreach (BaseUnit unit in m_unitList)
            {
                unitNode.AppendChild(unit.Save(xmlDoc));
            }
            return unitNode;
        }

        /// <summary>
        /// 由XML 打开 该单元
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public override bool Open(XmlNode xmlNode, IChartProxy dataProxy)
        {
            // The proxy and a fresh, empty data source are set before the node name is checked, so
            // a rejected node still leaves them reset.
            m_dataProxy = dataProxy;
            m_dataSource = new List<BaseLayer>();
            if (xmlNode.Name.Equals(UnitManager.UNIT_NODE_NAME) == false)
                return false;
            Enum.TryParse<UnitType>(xmlNode.Attributes[UnitManager.UNIT_ATT_NAME].Value.ToString(), out m_unitType);
            OnApplyBaseProp(xmlNode);

            // Existing children are removed from the list before loading.
            m_unitList.Clear();

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                // Child nodes with another name, or with a type that does not parse, are skipped.
                if (node.Name.Equals(UnitManager.UNIT_NODE_NAME) == false)
                    continue;
                UnitType unitType = UnitType.BaseUnit;
                if (Enum.TryParse<UnitType>(
                        node.Attributes[UnitManager.UNIT_ATT_NAME].Value.ToString(), out unitType) == false)
                    continue;
                BaseUnit unit = UnitManager.CreateUnit(dataProxy, unitType, m_msgBox);
                // A child whose Open fails is left out of the list. The method still returns true
                // even if no child loads.
                if (unit.Open(node, dataProxy) == false)
                    continue;

                m_unitList.Add(unit);
            }
            ReLayout();
            return true;
        }

        /// <summary>
        /// 保存成 模板
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public override XmlNode SaveTemplate(XmlDocument xmlDoc)
        {
            // Same node shape as Save, but each child writes its template form.
            XmlElement unitNode = xmlDoc.CreateElement(UnitManager.UNIT_NODE_NAME);
            unitNode.SetAttribute(UnitManager.UNIT_ATT_NAME, m_unitType.ToString());
            OnSaveBaseProp(xmlDoc, unitNode);

            foreach (BaseUnit unit in m_unitList)
            {
                unitNode.AppendChild(unit.SaveTemplate(xmlDoc));
            }

            return unitNode;
        }
        /// <summary>
        /// 应用 模板
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public override bool ApplyTemplate(XmlNode xmlNode, IChartProxy dataProxy)
        {
            m_dataProxy = dataProxy;
            // A null node or a node with the wrong name falls back to the empty template.
            if (xmlNode == null || xmlNode.Name.Equals(UnitManager.UNIT_NODE_NAME) == false)
                return ApplyEmptyTemplate(dataProxy);
            Enum.TryParse<UnitType>(xmlNode.Attributes[UnitManager.UNIT_ATT_NAME].Value.ToString(), out m_unitType);
            OnApplyBaseProp(xmlNode);

            // Loads like Open, except the data source is not reset and each child applies a
            // template instead of opening.
            m_unitList.Clear();
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (node.Name.Equals(UnitManager.UNIT_NODE_NAME) == false)
                    continue;
                UnitType unitType = UnitType.BaseUnit;
                if (Enum.TryParse<UnitType>(
                        node.Attributes[UnitManager.UNIT_ATT_NAME].Value.ToString(), out unitType) == false)
                    continue;
                BaseUnit unit = UnitManager.CreateUnit(dataProxy, unitType, m_msgBox);
                if (unit.ApplyTemplate(node, dataProxy) == false)
                    continue;

                m_unitList.Add(unit);
            }

            ReLayout();
            return true;
        }

        public override bool ApplyEmptyTemplate(IChartProxy dataProwxy)
        {
            // Every existing child is reset to its empty template first. Then this unit's own
            // state is reset through OnApplyEmptyTemplate.
            m_dataProxy = dataProwxy;
            foreach (BaseUnit unit in m_unitList)
                unit.ApplyEmptyTemplate(dataProwxy);
            return OnApplyEmptyTemplate();
        }

        public override bool RefreshData()
        {
            // Nothing is refreshed until both a data source and a proxy are set.
            if (m_dataSource == null || m_dataProxy == null)
                return false;
            foreach (BaseUnit unit in m_unitList)
                unit.RefreshData();

            return true;
        }

        public override bool RefreshSeriesData()
        {
            foreach (BaseUnit unit in m_unitList)
                unit.RefreshSeriesData();

            return true;
        }

        public override bool ReLayout()
        {
            // Clears the dirty flag and lays out to the current client size.
            m_isLayoutChanged = false;
            return ReLayout(ClientSize.Width, ClientSize.Height);
        }

        public virtual bool AcceptLayoutChange()
        {
            // Lays out only when TitleVisible has changed since the last layout pass.
            if (m_isLayoutChanged)
                return ReLayout();
            return true;
        }

        public override bool IsFocused()
        {
            // Focus here means that some child is focused.
            foreach (BaseUnit unit in m_unitList)
            {
                if (unit.IsFocused())
                    return true;
            }
            return false;
        }
        public override bool IsFocused(UnitType unitType)
        {
            foreach (BaseUnit unit in m_unitList)
            {
                if (unit.IsFocused(unitType))
                    return true;
            }
            return false;
        }

        public override bool IsFocused(ChartType chartType)
        {
            foreach (BaseUnit unit in m_unitList)
            {
                if (unit.IsFocused(chartType))
                    return true;
            }
            return false;
        }

        public override bool CancelSelected()
        {
            // Children are cleared first, then this unit's own selection is cleared through the
            // base class.
            foreach (BaseUnit unit in m_unitList)
                unit.CancelSelected();

            return base.CancelSelected();
        }

        public override bool ExportImage(string exportPath, ImageFormat imageType)
        {
            // Exports the selected child, or the first child when none is selected. Returns false
            // when there are no children.
            BaseUnit u = GetSelected();
            if (u == null)
            {
                if (m_unitList.Count < 1)
                    return false;
                return m_unitList[0].ExportImage(exportPath, imageType);
            }
            return u.ExportImage(exportPath, imageType);
        }

        /// <summary>
        /// 导出PDF
        /// </summary>
        /// <param name="exportPath"></param>
        /// <returns></returns>
        public override bool ExportPDF(string exportPath)
        {
            // Uses the same fallback order as ExportImage.
            BaseUnit u = GetSelected();
            if (u == null)
            {
                if (m_unitList.Count < 1)
                    return false;
                return m_unitList[0].ExportPDF(exportPath);
            }
            return u.ExportPDF(exportPath);
        }
        /// <summary>
        /// 重新布局
        /// </summary>
        /// <returns></returns>
        protected bool ReLayout(int clientWidth, int clientHeight)
        {
            // With no children, Controls and child bounds are left as they are.
            if (m_unitList.Count < 1)
                return true;

            int drawOriX = 0;
            int drawOriY = 0;
            int drawWidth = 0;
            int drawHeight = 0;
            int titleH = 0;
            // The title takes height only when it has text and is visible. For example, a client
            // area of 800x600 with zero padding and a 20 px title gives a drawing area of 800x580
            // starting at y = 20.
            if (string.IsNullOrEmpty(m_title.Text) == false && m_title.Visible)
                titleH = m_title.Height;
            drawOriX = Padding.Left;
            drawOriY = Padding.Top + titleH;
            drawWidth = clientWidth - Padding.Left - Padding.Right;
            drawHeight = clientHeight - Padding.Top - Padding.Bottom - titleH;

            double offsetX = 0;   //偏移几个像素
            double offsetY = 0;
            {
                int dataCnt = 0;
                // Children beyond MaxUnitCnt stay in the list but are not added to Controls.
                int showCnt = (m_unitList.Count < MaxUnitCnt ? m_unitList.Count : MaxUnitCnt);
                // Controls is rebuilt from scratch so that removed children disappear and the
                // title comes first.
                this.Controls.Clear();
                if (titleH != 0)
                {
                    this.Controls.Add(m_title);
                    m_title.Dock = DockStyle.Top;
                }

                for (int i = 0; i < showCnt; i++)
                    this.Controls.Add(m_unitList[i]);

                if (m_layoutDirect == UnitLayoutDirect.Horizon)
                {
                    //如果为水平布局
                    int xCnt = m_unitCntPerHV > showCnt ? showCnt : m_unitCntPerHV;
                    // In horizontal layout, columns = min(per-row count, shown count) and rows =
                    // ceil(shown / per-row). For example, 3 shown with a per-row count of 2 gives
                    // 2 columns and 2 rows.
                    int yCnt = (int)Math.Ceiling(showCnt * 1.0 / (double)m_unitCntPerHV);

                    // Cell size is the drawing area minus the gaps, divided evenly. Continuing the
                    // example: width (800 - 5) / 2 = 397.5 and height (580 - 5) / 2 = 287.5.
                    double showWidth = (drawWidth - m_unitSpaceX * (xCnt - 1)) * 1.0 / xCnt;   //单元显示的长度
                    double showHeight = (drawHeight - m_unitSpaceY * (yCnt - 1)) * 1.0 / yCnt; //单元显示的高度
                    // When not docked full, cells keep the width-to-height ratio m_HVRotia. The
                    // longer side is shrunk and the grid is centred along it. With a ratio of 1,
                    // 397.5 / 287.5 is greater than 1, so width becomes 287.5 and offsetX = (800 -
                    // 575 - 5) / 2 = 110.
                    if (m_isDockFull == false)
                    {
                        //判断长宽比例，确定哪一个维度去补偿
                        double rotiaHV = showWidth / showHeight;
                        if (rotiaHV > m_HVRotia)
                        {
                            showWidth = showHeight * m_HVRotia;
                            offsetX = (drawWidth - showWidth * xCnt - m_unitSpaceX * (xCnt - 1)) / 2;
                        }
                        else
                        {
                            showHeight = showWidth / m_HVRotia;
                            offsetY = (drawHeight - showHeight * yCnt - m_unitSpaceY * (yCnt - 1)) / 2;
                        }
                    }
                    //设置长宽比
                    for (int ny = 0; ny < yCnt && dataCnt < showCnt; ny++)
                    {
                        for (int nx = 0; nx < xCnt && dataCnt < showCnt; nx++, dataCnt++)
                        {
                            // Positions and sizes are truncated to whole pixels.
                            int subUnitDrawOrgX = (int)(drawOriX + offsetX + (showWidth + m_unitSpaceX) * nx);
                            int subUnitDrawOrgY = (int)(drawOriY + offsetY + (showHeight + m_unitSpaceY) * ny);
                            // Unchanged bounds get only an inner layout pass, because SetBounds
                            // would not resize anything.
                            if (m_unitList[dataCnt].Location.X == subUnitDrawOrgX &&
                                m_unitList[dataCnt].Location.Y == subUnitDrawOrgY &&
                                m_unitList[dataCnt].Width == (int)showWidth &&
                                m_unitList[dataCnt].Height == (int)showHeight)                //如果坐标没有改变，就不调整大小
                                m_unitList[dataCnt].ReLayout();
                            else
                                m_unitList[dataCnt].SetBounds(
                                                subUnitDrawOrgX,
                                                subUnitDrawOrgY,
                                                (int)showWidth,
                                                (int)showHeight
                                                  );
                        }
                    }
                }
                else if (m_layoutDirect == UnitLayoutDirect.Vertical)
                {
                    //如果为竖直布局
                    int xCnt = (int)Math.Ceiling(showCnt * 1.0 / (double)m_unitCntPerHV);
                    int yCnt = m_unitCntPerHV > showCnt ? showCnt : m_unitCntPerHV;

                    double showWidth = (drawWidth - m_unitSpaceX * (xCnt - 1)) * 1.0 / xCnt;   //单元显示的长度
                    double showHeight = (drawHeight - m_unitSpaceY * (yCnt - 1)) * 1.0 / yCnt; //单元显示的高度
                    if (!m_isDockFull)
                    {
                        //判断长宽比例，确定哪一个维度去补偿
                        double rotiaHV = showWidth / showHeight;
                        if (rotiaHV > m_HVRotia)
                        {
                            showWidth = showHeight * m_HVRotia;
                            offsetX = (drawWidth - showWidth * xCnt - m_unitSpaceX * (xCnt - 1)) / 2;
                        }
                        else
                        {
                            showHeight = showWidth / m_HVRotia;
                            offsetY = (drawHeight - showHeight * yCnt - m_unitSpaceY * (yCnt - 1)) / 2;
                        }
                    }
                    // Here ny counts columns and nx counts rows, so cells fill column by column,
                    // top to bottom. Unlike the horizontal case, bounds are always set.
                    for (int ny = 0; ny < xCnt && dataCnt < showCnt; ny++)
                    {
                        for (int nx = 0; nx < yCnt && dataCnt < showCnt; nx++, dataCnt++)
                            m_unitList[dataCnt].SetBounds(
                                            (int)(drawOriX + offsetX + (showWidth + m_unitSpaceX) * ny),
                                            (int)(drawOriY + offsetY + (showHeight + m_unitSpaceY) * nx),
                                            (int)showWidth,
                                            (int)showHeight
                                              );
                    }
                }
            }
            return true;
        }

        protected override bool OnInitUnit()
        {
            // Initialization is passed to OnInitUnited with this unit's chart.
            return OnInitUnited(m_chart);
        }

        protected override bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            base.OnSaveBaseProp(xmlDoc, templateNode);
            // The attribute names written here are the ones OnApplyBaseProp reads. The color is
            // stored as an ARGB integer.
            templateNode.SetAttribute(UnitManager.AUPRO_MAX_CNT, MaxUnitCnt.ToString());
            templateNode.SetAttribute(UnitManager.AUPRO_SPACE_X, m_unitSpaceX.ToString());
            templateNode.SetAttribute(UnitManager.AUPRO_SPACE_Y, m_unitSpaceY.ToString());
            templateNode.SetAttribute(UnitManager.AUPRO_CNT_PER_HV, m_unitCntPerHV.ToString());
            templateNode.SetAttribute(UnitManager.AUPRO_DIRECTION, m_layoutDirect.ToString());
            templateNode.SetAttribute(UnitManager.AUPRO_TITILE, m_title.Text);
            templateNode.SetAttribute(UnitManager.AUPRO_TITILE_FONT, SerializeUtility.FontToString(m_title.Appearance.Font));
            templateNode.SetAttribute(UnitManager.AUPRO_TITILE_COLOR, m_title.Appearance.ForeColor.ToArgb().ToString());
            return true;
        }
        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            base.OnApplyBaseProp(templateNode);
            int intVal = 0;
            // The grid attributes are read without a null check. A value that does not parse
            // leaves 0 in the target field, or the enum default for the direction.
            int.TryParse(templateNode.Attributes[UnitManager.AUPRO_MAX_CNT].Value.ToString(), out intVal);
            MaxUnitCnt = intVal;
            int.TryParse(templateNode.Attributes[UnitManager.AUPRO_SPACE_X].Value.ToString(), out m_unitSpaceX);
            int.TryParse(templateNode.Attributes[UnitManager.AUPRO_SPACE_Y].Value.ToString(), out m_unitSpaceY);
            int.TryParse(templateNode.Attributes[UnitManager.AUPRO_CNT_PER_HV].Value.ToString(), out m_unitCntPerHV);
            Enum.TryParse<UnitLayoutDirect>(templateNode.Attributes[UnitManager.AUPRO_DIRECTION].Value.ToString(), out m_layoutDirect);
            // The title attributes are optional. When one is absent, the current title setting is
            // kept.
            if (templateNode.Attributes[UnitManager.AUPRO_TITILE] != null)
                m_title.Text = templateNode.Attributes[UnitManager.AUPRO_TITILE].Value.ToString();
            if (templateNode.Attributes[UnitManager.AUPRO_TITILE_FONT] != null)
                m_title.Appearance.Font = SerializeUtility.StringToFont(templateNode.Attributes[UnitManager.AUPRO_TITILE_FONT].Value.ToString());
            if (templateNode.Attributes[UnitManager.AUPRO_TITILE_COLOR] != null)
            {
                int.TryParse(templateNode.Attributes[UnitManager.AUPRO_TITILE_COLOR].Value.ToString(), out intVal);
                // The integer is turned back into an ARGB color. An unparsed value of 0 gives
                // transparent black.
                m_title.Appearance.ForeColor = Color.FromArgb(intVal);
            }
            return true;
        }

        protected virtual bool OnSaveBasePropEx(XmlDocument xmlDoc, XmlElement templateNode)
        {
            // Calls the base class directly, skipping this class's override, so only the base
            // properties and the title are written, without the grid settings.
            base.OnSaveBaseProp(xmlDoc, templateNode);
            templateNode.SetAttribute(UnitManager.AUPRO_TITILE, m_title.Text);
            templateNode.SetAttribute(UnitManager.AUPRO_TITILE_FONT, SerializeUtility.FontToString(m_title.Appearance.Font));
            templateNode.SetAttribute(UnitManager.AUPRO_TITILE_COLOR, m_title.Appearance.ForeColor.ToArgb().ToString());
            return true;
        }
        protected virtual bool OnApplyBasePropEx(XmlNode templateNode)
        {
            // The reading counterpart of OnSaveBasePropEx. Grid settings are left untouched.
            base.OnApplyBaseProp(templateNode);
            int intVal = 0;
            if (templateNode.Attributes[UnitManager.AUPRO_TITILE] != null)
                m_title.Text = templateNode.Attributes[UnitManager.AUPRO_TITILE].Value.ToString();
            if (templateNode.Attributes[UnitManager.AUPRO_TITILE_FONT] != null)
                m_title.Appearance.Font = SerializeUtility.StringToFont(templateNode.Attributes[UnitManager.AUPRO_TITILE_FONT].Value.ToString());
            if (templateNode.Attributes[UnitManager.AUPRO_TITILE_COLOR] != null)
            {
                int.TryParse(templateNode.Attributes[UnitManager.AUPRO_TITILE_COLOR].Value.ToString(), out intVal);
                m_title.Appearance.ForeColor = Color.FromArgb(intVal);
            }
            return true;
        }

        protected override bool OnSelected(BaseUnit selectUnit)
        {
            // Only selectUnit is marked selected. Every other child is cleared, so a null or
            // foreign unit clears them all.
            foreach (BaseUnit unit in m_unitList)
            {
                if (unit != selectUnit)
                    unit.IsSelected = false;
                else
                    unit.IsSelected = true;
            }

            // The parent chain is told that this composite, not the child, was selected.
            base.OnSelected(this);

            // Returns true when no handler is attached or no child was given. Otherwise the
            // handler's result is returned.
            if (FocusUnitChangedEvent == null || selectUnit == null)
                return true;
            return FocusUnitChangedEvent(selectUnit);
        }
        /// <summary>
        /// 创建样本单元
        /// </summary>
        /// <returns></returns>
        protected virtual BaseUnit OnCreateSampleUnit()
        {
            // Returns no sample here.
            return null;
        }
        #endregion

        #region MsgDeal
        private void OnTitleClick(object sender, EventArgs e)
        {
            // A click on the title clears selection in every child and repaints each one.
            foreach (BaseUnit unit in m_unitList)
            {
                unit.CancelSelected();
                unit.Refresh();
            }
        }
        private void OnAssDragEnter(object sender, DragEventArgs e)
        {
            // Only a DevExpress TreeListNode whose Tag names an existing file is accepted. In any
            // other case Effect is left unchanged.
            var node = e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as TreeListNode;
            if (node == null || node.Tag == null)
                return;

            string filePath = node.Tag.ToString();
            if (!File.Exists(filePath))
                return;

            e.Effect = DragDropEffects.Copy;
        }
        private void OnAssDragDrop(object sender, DragEventArgs e)
        {
            // Without a callback, the drop is ignored.
            if (m_callbackDrapDrop == null)
                return;
            m_callbackDrapDrop(this, e);
        }
        #endregion

        /// <summary>
        /// Raised by OnSelected with the newly selected child. The handler's return value becomes
        /// OnSelected's result.
        /// </summary>
        public delegate bool FocusUnitChanged(BaseUnit focuedUnit);                    //当聚焦于某个单元
        public event FocusUnitChanged FocusUnitChangedEvent;
    }
}
