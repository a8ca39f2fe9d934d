/*
 * Gives a one-to-one composite its template handling, built around the sample unit in
 * m_sampleUnit. Saving an empty composite writes the sample's template, so the saved node still
 * has one child. Applying a template either loads the first node into the sample and builds clones
 * for the rest, or grows the existing list with clones until there is one unit per child node. The
 * empty template sets up a single cloned child in a 3-per-row grid of up to 6 square cells.
 */
using System.Collections.Generic;
using System.Xml;
using TeldaRex.Class;
using DotNetUtilites.MsgBox;
using DotNetBaseUI;
using TeldaRex.Proxy;
namespace TeldaRex.Unit.AssembleUnit
{
    /// <summary>
    /// 岩性电性 结论图
    /// </summary>
    public class LithElectricityAssUnit : OneToOneAssUnit
    {
        
        /// <summary>
        /// The sample type is passed unchanged to the base constructor.
        /// </summary>
        public LithElectricityAssUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox, UnitType sampleType)
            : base(dataProxy, msgBox, sampleType)
        {
           
        }
        //保存到模板
        public override XmlNode SaveTemplate(XmlDocument xmlDoc)
        {
            BaseUnit sampleUnit = null;
            XmlElement unitNode = xmlDoc.CreateElement(UnitManager.UNIT_NODE_NAME);
            unitNode.SetAttribute(UnitManager.UNIT_ATT_NAME, m_unitType.ToString());
            OnSaveBaseProp(xmlDoc, unitNode);

            if (m_unitList.Count == 0)
            {
                // With no children, the sample stands in so that the template keeps one unit node.
                sampleUnit = m_sampleUnit;
                unitNode.AppendChild(sampleUnit.SaveTemplate(xmlDoc));

            }
            else
            {
                foreach (BaseUnit unit in m_unitList)
                {
                    unitNode.AppendChild(unit.SaveTemplate(xmlDoc));
                }

            }
            return unitNode;
        }
        //应用一个模板
        public override bool ApplyTemplate(XmlNode xmlNode, IChartProxy dataProxy)
        {
            System.Enum.TryParse<UnitType>(xmlNode.Attributes[UnitManager.UNIT_ATT_NAME].Value.ToString(), out m_unitType);
            OnApplyBaseProp(xmlNode);

            List<BaseUnit> loadUnits = new List<BaseUnit>();        //加载的单元
            // An empty list applies the first node to the sample itself. Otherwise clones are
            // appended until the count reaches the number of child nodes. Surplus units already in
            // the list are kept.
            if (m_unitList.Count == 0 && m_sampleUnit != null)
                loadUnits.Add(m_sampleUnit);
            else
            {
                int orilCnt = m_unitList.Count;

                //需要的个数大于原来的个数时,进行复制
                int needCnt = xmlNode.ChildNodes.Count;
                if (needCnt > orilCnt)
                {
                    for (int i = orilCnt; i < needCnt; i++)
                    {
                        m_unitList.Add(m_sampleUnit.Clone());
                    }
                }
                loadUnits.AddRange(m_unitList);
            }


            //载入所有的结构体
            XmlNode node = null;
            BaseUnit unit = null;
            for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
            {
                node = xmlNode.ChildNodes[i];

                // Nodes with no matching unit are skipped. A unit whose template fails falls back
                // to its empty template.
                if (loadUnits.Count <= i)
                    continue;
                unit = loadUnits[i];
                if (unit.ApplyTemplate(node, dataProxy) == false)
                    unit.ApplyEmptyTemplate(dataProxy);
            }
            // Selects the first loaded unit, but only when the list already had units.
            if (loadUnits.Count > 0 && m_unitList.Count != 0)
                OnSelected(loadUnits[0]);
            if (m_unitList.Count == 0)
            {
                // The first child is a clone of the sample, which already holds node 0. For
                // example, with 3 nodes the list becomes: clone of sample, clone with node 1,
                // clone with node 2.
                m_unitList.Add(m_sampleUnit.Clone());
                for (int i = 1; i < xmlNode.ChildNodes.Count; i++)
                {
                    BaseUnit addUnit = m_sampleUnit.Clone();
                    if (addUnit.ApplyTemplate(xmlNode.ChildNodes[i], dataProxy) == false)
                        addUnit.ApplyEmptyTemplate(dataProxy);
                    m_unitList.Add(addUnit);
                }
                OnSelected(m_unitList[0]);
            }
            return ReLayout();
        }

        public override bool ApplyEmptyTemplate(IChartProxy dataProwxy)
        {
            m_dataProxy = dataProwxy;
            m_sampleUnit.ApplyEmptyTemplate(dataProwxy);
            // One clone is appended whether or not the list already has units, and that first
            // child is selected.
            m_unitList.Add(m_sampleUnit.Clone());
            OnSelected(m_unitList[0]);
            // Empty-template grid: up to 6 units, 3 per row, square cells (ratio 1), not docked
            // full.
            MaxUnitCnt = 6;
            UnitCntPerHV = 3;
            m_repValMode = RepValMode.MaxValue;
            m_isDockFull = false;
            m_HVRotia = 1f;
            OnApplyEmptyTemplate();
            return true;
        }
    }
}
