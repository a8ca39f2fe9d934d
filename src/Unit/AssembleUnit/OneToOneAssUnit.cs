/*
 * Runs an assembly of units in which one unit at a time is active. Opening selects the first unit.
 * Saving a template writes only one unit: the sample when there are no units, the sole unit, or
 * the selected one. Applying a template pushes its first child node into the sample, the sole
 * unit, the selected unit or, without a selection, every unit, and only then selects.
 * ApplyEmptyTemplate seeds one clone of the sample, sets layout defaults and then calls
 * OnApplyEmptyTemplate for subclasses.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using DotNetUtilites.MsgBox;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Class;

namespace TeldaRex.Unit.AssembleUnit
{
    /// <summary>
    /// 一对一单位组件（均是点击选中）
    /// </summary>
    public class OneToOneAssUnit : OneToAllAssUnit
    {
        /// <summary>
        /// When true, RefreshData refreshes every unit instead of only the sole or selected one.
        /// </summary>
        public bool IsRefreshAllMode = false;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="msgBox"></param>
        /// <param name="sampleType"></param>
        public OneToOneAssUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox, UnitType sampleType)
            : base(dataProxy, msgBox, sampleType)
        {
            m_unitType = UnitType.OneToOneAss;
        }
        public override bool Open(XmlNode xmlNode, IChartProxy dataProxy)
        {
            if (!base.Open(xmlNode, dataProxy)) { return false; }

            if (m_unitList == null || m_unitList.Count < 1) { return false; }

            // A successful base open still fails without units; otherwise the result is that of
            // selecting the first unit.
            return this.OnSelected(m_unitList[0]);
        }
        /// <summary>
        /// 保存为模板
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public override XmlNode SaveTemplate(XmlDocument xmlDoc)
        {
            BaseUnit curUnit = null;
            if (m_unitList.Count == 0)
            {
                curUnit = m_sampleUnit;
            }
            else if (m_unitList.Count == 1)
            {
                curUnit = m_unitList[0];
            }
            else if (m_unitList.Count > 1)
            {
                // With several units a selection is required; without one, nothing is saved and
                // null is returned.
                curUnit = GetSelected(false);
                if (curUnit == null) { return null; }
            }

            XmlElement newNode = xmlDoc.CreateElement(UnitManager.UNIT_NODE_NAME);
            newNode.SetAttribute(UnitManager.UNIT_ATT_NAME, m_unitType.ToString());
            OnSaveBaseProp(xmlDoc, newNode);
            // Only the chosen unit's template is nested under the assembly node, so several units
            // save as one.
            newNode.AppendChild(curUnit.SaveTemplate(xmlDoc));

            return newNode;
        }
        /// <summary>
        /// 应用模板
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <param name="dataProxy"></param>
        /// <returns></returns>
        public override bool ApplyTemplate(XmlNode xmlNode, IChartProxy dataProxy)
        {
            Enum.TryParse(xmlNode.Attributes[UnitManager.UNIT_ATT_NAME].Value.ToString(), out m_unitType);

            OnApplyBaseProp(xmlNode);

            List<BaseUnit> applyUnitList = new List<BaseUnit>();
            if (m_unitList.Count == 0 && m_sampleUnit != null)
            {
                applyUnitList.Add(m_sampleUnit);
            }
            else if (m_unitList.Count == 1)
            {
                applyUnitList.Add(m_unitList[0]);
            }
            else if (m_unitList.Count > 1)
            {
                BaseUnit curSelUnit = GetSelected(false);
                if (curSelUnit == null)
                {
                    applyUnitList.AddRange(m_unitList);
                }
                else
                {
                    applyUnitList.Add(curSelUnit);
                }
            }

            ///以下部分要和父类的重合，是因为要保证先将原来的所有单位先更新再选中第一个，
            ///如果先选中一个了，会导致该单位更改时关联的表发生改变
            foreach (XmlNode titleNode in xmlNode.ChildNodes)
            {
                // The break below means only the first child node of the template is applied.
                foreach (var item in applyUnitList)
                {
                    if (!item.ApplyTemplate(titleNode, dataProxy))
                    {
                        // A unit that rejects the template is given an empty template instead.
                        item.ApplyEmptyTemplate(dataProxy);
                    }
                }
                break;
            } 

            // When there were no units the sample was the target, so selection waits for the clone
            // made below.
            if (applyUnitList.Count > 0 && m_unitList.Count != 0)
            {
                OnSelected(applyUnitList[0]);
            }
            if (m_unitList.Count == 0)
            {
                // The clone is taken after the template reached the sample, so the new unit
                // carries it.
                m_unitList.Add(m_sampleUnit.Clone());
                OnSelected(m_unitList[0]);
            }
            return ReLayout();
        }

        /// <summary>
        /// 从通道管理器生成
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <returns></returns>
        public override bool ApplyEmptyTemplate(IChartProxy dataProwxy)
        {
            // Order matters: the proxy is stored, the sample is prepared with it, and only then
            // cloned, so the first unit carries the empty template.
            m_dataProxy = dataProwxy;
            m_sampleUnit.ApplyEmptyTemplate(dataProwxy);
            m_unitList.Add(m_sampleUnit.Clone());
            OnSelected(m_unitList[0]);

            // Defaults: at most 6 units, UnitCntPerHV of 3, maximum-value representative mode, not
            // docked full, ratio 1.5.
            MaxUnitCnt = 6;
            UnitCntPerHV = 3;
            m_repValMode = RepValMode.MaxValue;
            m_isDockFull = false;
            m_HVRotia = 1.5;

            // Called last, so subclass settings take effect after these defaults.
            OnApplyEmptyTemplate();

            return true;
        }

        /// <summary>
        /// 真正刷新数据
        /// </summary>
        /// <returns></returns>
        public override bool RefreshData()
        {
            // Without a data source or proxy nothing is refreshed.
            if (m_dataSource == null || m_dataProxy == null) { return false; }
            if (this.IsRefreshAllMode)
            {
                foreach (BaseUnit attachUnit in m_unitList) attachUnit.RefreshData();
                return true;
            }
            else
            {
                BaseUnit curSelUnit = null;
                if (m_unitList.Count == 1)
                {
                    curSelUnit = m_unitList[0];
                }
                else
                {
                    // With zero or several units the current selection decides, and no selection
                    // returns false.
                    curSelUnit = GetSelected(false);
                }
                if (curSelUnit == null) { return false; }

                curSelUnit.RefreshData();
                return true;
            }
        }
        /// <summary>
        /// 保存单位属性
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="templateNode"></param>
        /// <returns></returns>
        protected override bool OnSaveBaseProp(XmlDocument xmlDoc, XmlElement templateNode)
        {
            // Routes to the base class's Ex variant; OnApplyBaseProp below does the same for
            // loading.
            return base.OnSaveBasePropEx(xmlDoc, templateNode);
        }

        /// <summary>
        /// 应用单位属性
        /// </summary>
        /// <param name="templateNode"></param>
        /// <returns></returns>
        protected override bool OnApplyBaseProp(XmlNode templateNode)
        {
            return base.OnApplyBasePropEx(templateNode);
        }
    }
}
