/*
 * Shows one chart per data layer. A sample unit, built from the unit type given to the
 * constructor, acts as the pattern for every chart: RefreshData clones it once per ConclusionLayer
 * in the data source, up to MaxUnitCnt clones, then lays the clones out and refreshes each one.
 * Save and Open write and read the data source as child nodes of the unit's own node. SaveTemplate
 * and ApplyTemplate store only the sample unit's template, nested inside this unit's template
 * node.
 */
using System;
using System.Collections.Generic;
using BELNEZAChart;
using BELNEZAChart.Axis;
using BELNEZAChart.Diagram;
using TeldaRex.Proxy;
using TeldaRex.Class;
using DotNetBaseUI;
using System.Xml;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using TeldaRex.Unit.XYUnit;
using DotNetUtilites.MsgBox;
namespace TeldaRex.Unit.AssembleUnit
{
    public class OneToAllAssUnit : BaseAssUnit
    {
        [Browsable(false)]
        public override List<BaseLayer> DataSource
        {
            get
            {
                return m_dataSource;
            }
            set
            {
                m_dataSource = value;
            }
        }

        [Browsable(false)]
        public BaseUnit SampleUnit
        {
            get
            {
                return m_sampleUnit;
            }
            
        }
        /// <summary>
        /// Unit type used to build the sample unit; only clones of the sample unit go into
        /// m_unitList in this class.
        /// </summary>
        protected UnitType m_sampleType = UnitType.BaseUnit;
        protected BaseUnit m_sampleUnit = null;

        public OneToAllAssUnit(IChartProxy dataProxy, BELNEZAMsgBox msgBox, UnitType sampleType)
            : base(dataProxy, msgBox, ChartType.W_BOX)
        {
            this.m_unitType = UnitType.OneToAllAss;
            this.m_sampleType = sampleType;

            m_sampleUnit = UnitManager.CreateUnit(this.m_dataProxy, this.m_sampleType, msgBox);
        }
        public override XmlNode Save(XmlDocument xmlDoc)
        {
            // The data source node goes under the node base.Save returns, so Open finds it among
            // the direct children of the node it is given.
            XmlNode pNode = base.Save(xmlDoc) as XmlElement;
            XmlNode dsNode = xmlDoc.CreateElement(UnitManager.DS_NODE_NAME);
            foreach (BaseLayer cl in m_dataSource)
            {
                dsNode.AppendChild(cl.CreateNode(xmlDoc));
            }
            pNode.AppendChild(dsNode);
            return pNode;
        }
        public override bool Open(XmlNode xmlNode, IChartProxy dataProxy)
        {
            base.Open(xmlNode, dataProxy);

            // Clearing first makes reopening replace the layers rather than append to them.
            m_dataSource.Clear();
            foreach (XmlNode xNode in xmlNode.ChildNodes)
            {
                // Only children named DS_NODE_NAME hold layers; every other child, such as
                // whatever base.Save wrote, is skipped.
                if (!xNode.Name.Equals(UnitManager.DS_NODE_NAME))
                {
                    continue;
                }
                foreach (XmlNode dataNode in xNode.ChildNodes)
                {
                    // OnCreateDSLayer yields a ConclusionLayer, the type RefreshData expects. A
                    // node that InitByNode rejects is dropped, so the loaded list can be shorter
                    // than the saved one.
                    BaseLayer cl = this.OnCreateDSLayer();
                    if (cl.InitByNode(dataNode) == false)
                    {
                        continue;
                    }
                    this.m_dataSource.Add(cl);
                }
            }

            // Returns true even when no layer loaded, because the result of base.Open is not
            // checked.
            return true;
        }
        public override XmlNode SaveTemplate(XmlDocument xmlDoc)
        {
            // 单元模板节点
            XmlElement pElement = (XmlElement)xmlDoc.CreateElement(UnitManager.UNIT_NODE_NAME);
            // The enum name written here is what ApplyTemplate parses back into m_unitType.
            pElement.SetAttribute(UnitManager.UNIT_ATT_NAME, this.m_unitType.ToString());
            this.OnSaveBaseProp(xmlDoc, pElement);
            
            // 样例单元模板节点
            pElement.AppendChild(this.m_sampleUnit.SaveTemplate(xmlDoc));
            
            return pElement;
            
        }
        public override bool ApplyTemplate(XmlNode xmlNode, IChartProxy dataProxy)
        {
            // If the name does not parse, Enum.TryParse writes the enum's default value into
            // m_unitType.
            Enum.TryParse(xmlNode.Attributes[UnitManager.UNIT_ATT_NAME].Value.ToString(), out this.m_unitType);
            this.OnApplyBaseProp(xmlNode);
            if (this.m_sampleUnit == null)
            {
                return false;
            }

            // The loop breaks after one pass, so only the first child node is applied to the
            // sample. If that apply fails, the sample falls back to its empty template. With no
            // child nodes, the sample keeps the template it already had.
            foreach (XmlNode unitNode in xmlNode.ChildNodes)
            {
                if (!this.m_sampleUnit.ApplyTemplate(unitNode, dataProxy))
                {
                    this.m_sampleUnit.ApplyEmptyTemplate(dataProxy);
                }

                break;
            }
            // Keeps at least one unit in the list, so the view has a chart before any RefreshData
            // call.
            if (this.m_unitList.Count == 0)
            {
                this.m_unitList.Add(this.m_sampleUnit.Clone());
            }

            return true;
        }

        public override bool ApplyEmptyTemplate(IChartProxy dataProwxy)
        {   
            this.m_dataProxy = dataProwxy;
             
            this.m_sampleUnit.ApplyEmptyTemplate(dataProwxy);
            this.m_unitList.Add(m_sampleUnit.Clone());

            // The first clone becomes the selected unit.
            this.OnSelected(this.m_unitList[0]);
            this.MaxUnitCnt = 6;
            this.m_repValMode = RepValMode.MaxValue;
            this.m_isDockFull = false;
            this.m_HVRotia = 2;  //表示纵向的单元比横向多2倍
            // The hook runs last, so an override sees the clone and the layout settings already in
            // place.
            this.OnApplyEmptyTemplate();
            return true;
        }
        public override bool RefreshData()
        {
            // Without a data source or proxy, nothing is rebuilt and the current units stay as
            // they are.
            if (this.m_dataSource == null || this.m_dataProxy == null)
            {
                return false;
            }
            // The list is rebuilt from scratch on every call, so clones from the previous call are
            // dropped.
            this.m_unitList.Clear();
            
 
            // The foreach casts each entry to ConclusionLayer, so the data source must hold only
            // that type; null entries are skipped.
            foreach (ConclusionLayer fl in this.m_dataSource)
            {
                if(fl == null)
                {
                    continue;
                }
                // Each clone gets a one-layer data source, which gives one chart per layer. For
                // example, 8 layers with MaxUnitCnt 6 yield 6 units, and the last two layers are
                // not shown.
                BaseUnit pUnit = m_sampleUnit.Clone();
                pUnit.RepValueMode = this.RepValueMode;
                List<BaseLayer> dsLayers = new List<BaseLayer>();
                dsLayers.Add(fl);
                pUnit.DataSource = dsLayers;
                this.m_unitList.Add(pUnit);

                if (m_unitList.Count >= MaxUnitCnt)
                {
                    break;
                }
            }

            // With no layers at all, one clone without data keeps an empty chart on screen. A list
            // holding only nulls is not empty, so in that case no unit is added.
            if (m_dataSource.Count < 1)
            {
                BaseUnit pUnit = m_sampleUnit.Clone();
                pUnit.RepValueMode = this.RepValueMode;
                this.m_unitList.Add(pUnit);
            }
            ReLayout(); //一定要提前，控件要先放到列表里面
            // Each unit is refreshed only after ReLayout has sized and placed it.
            foreach (BaseUnit pUnit in this.m_unitList)
            {
                pUnit.RefreshData();
            }

            return true;
        }
        protected override BaseLayer OnCreateDSLayer()
        {
            return new ConclusionLayer();
        }
   }
}
