/*
 * Models the saved settings of a layering analysis and converts them to and from XML.
 * ConclusionLayer adds an id, a conclusion text and a representative color to BaseLayer, and
 * writes and reads its attributes on top of the base class's own. PixarAnalyParam holds a name, a
 * default conclusion for unmatched values, a name-keyed set of PixarVariable objects and a list of
 * Label marks. Its InitByXmlNode and CreateNode use the same element and attribute names. Copy
 * rebuilds both lists with new objects, and GetConclusion delegates to the variable named by the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using DotNetBaseUI;

namespace TeldaRex.Class
{
    /// <summary>
    ///结论层
    /// </summary>
    public class ConclusionLayer : BaseLayer
    {
        /// <summary>
        /// 结论层ID
        /// </summary>
        public Guid ID
        {
            get;
            set;
        }
       
        /// <summary>
        /// 结论
        /// </summary>
        public string Conclusion
        {
            get;
            set;
        }

        /// <summary>
        /// 代表颜色
        /// </summary>
        public Color RepColor
        {
            get;
            set;
        }
 
        /// <summary>
        /// 复制属性
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        public override bool CopyValue(BaseLayer layer)
        {
            //复制父类属性
            base.CopyValue(layer);

            // Base properties are copied before the type check, so passing a plain BaseLayer still
            // updates them before returning false.
            ConclusionLayer conLayer = layer as ConclusionLayer;
            if (conLayer == null) return false;

            this.ID = conLayer.ID;
            this.Conclusion = conLayer.Conclusion;
            this.RepColor = conLayer.RepColor;
            return true;
        }

        /// <summary>
        /// 复制一个层样式
        /// </summary>
        /// <returns></returns>
        public override BaseLayer Clone()
        {
            ConclusionLayer nSample = new ConclusionLayer();
            // Cloning goes through CopyValue, so any property copied there is cloned as well.
            nSample.CopyValue(this);
            return nSample;
        }

        /// <summary>
        /// 将层样式转换为XML节点
        /// </summary>
        /// <returns></returns>
        public override XmlNode CreateNode(XmlDocument xmlDoc)
        {
            // The base node is cast to XmlElement, and the three attributes are added beside the
            // ones the base class wrote.
            XmlElement subNode = base.CreateNode(xmlDoc) as XmlElement;
            subNode.SetAttribute("id", this.ID.ToString());
            subNode.SetAttribute("conclusion", this.Conclusion);
            // The color is stored as its signed 32-bit ARGB value; opaque red, for instance, is
            // written as -65536.
            subNode.SetAttribute("rep_color", this.RepColor.ToArgb().ToString());
            return subNode;
        }

        /// <summary>
        /// 从XML节点初始化
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public override bool InitByNode(XmlNode xmlNode)
        {
            if (!base.InitByNode(xmlNode)) 
                return false;

            Guid tryID = System.Guid.Empty;
            // An id that is not a valid Guid leaves ID at its current value instead of resetting
            // it.
            if (Guid.TryParse(xmlNode.Attributes["id"].Value.ToString(), out tryID)) 
                this.ID = tryID;
            this.Conclusion = xmlNode.Attributes["conclusion"].Value.ToString();
            int nArgb = 0;
            // Unparsable rep_color text leaves nArgb at 0, which becomes fully transparent black.
            int.TryParse(xmlNode.Attributes["rep_color"].Value.ToString(), out nArgb);
            this.RepColor = Color.FromArgb(nArgb);
            return true;
        }
    }

    /// <summary>
    /// 分层参数
    /// </summary>
    public class PixarAnalyParam
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 不匹配的默认分层结论
        /// </summary>
        public string UnMatchConclusion
        {
            get;
            set;
        }
        /// <summary>
        /// 参数列表
        /// </summary>
        public Dictionary<string, PixarVariable> VariableList = new Dictionary<string, PixarVariable>();

        /// <summary>
        /// 标记列表
        /// </summary>
        public List<Label> LabelList = new List<Label>();

        /// <summary>
        /// 从Xml节点初始化
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool InitByXmlNode(XmlNode node)
        {
            // Both name attributes are read before the lists are cleared, so a missing attribute
            // throws while the previous variables and labels are still in place.
            if (!node.Name.Equals("PixarAnalyParam")) return false;

            this.Name = node.Attributes["name"].Value.ToString();
            this.UnMatchConclusion = node.Attributes["un_match_conclusion"].Value.ToString();

            //清空列表选项
            this.VariableList.Clear();
            this.LabelList.Clear();
            //添加列表选项
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name.Equals("Variable"))
                {
                    PixarVariable childvar = new PixarVariable();
                    if (!childvar.InitByXmlNode(childNode)) continue;
                    // For duplicate variable names the first occurrence wins; children other than
                    // Variable and Label are ignored.
                    if (this.VariableList.ContainsKey(childvar.Name)) continue;
                    this.VariableList.Add(childvar.Name, childvar);
                }
                else if (childNode.Name.Equals("Label"))
                {
                    Label label = new Label();
                    if (!label.InitByXmlNode(childNode)) continue;
                    this.LabelList.Add(label);
                }

            }
            return true;
        }

        /// <summary>
        /// 转换为XML文件节点
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public XmlNode CreateNode(XmlDocument xmlDoc)
        {
            XmlElement rootNode = xmlDoc.CreateElement("PixarAnalyParam");
            rootNode.SetAttribute("name", this.Name);
            rootNode.SetAttribute("un_match_conclusion", this.UnMatchConclusion);

            foreach (KeyValuePair<string, PixarVariable> kv in this.VariableList)
            {
                // Null entries are skipped, so they do not survive a save and reload.
                if (kv.Value == null) continue;

                XmlNode subNode = kv.Value.CreateNode(xmlDoc);
                rootNode.AppendChild(subNode);
            }
            foreach (Label label in this.LabelList)
            {
                XmlNode subNode = label.CreateNode(xmlDoc);
                rootNode.AppendChild(subNode);
            }
            return rootNode;
        }

        /// <summary>
        /// 复制分层分析参数source到当前参数中
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public bool Copy(PixarAnalyParam source)
        {
            this.Name = source.Name;
            this.UnMatchConclusion = source.UnMatchConclusion;
            this.VariableList.Clear();
            foreach (KeyValuePair<string, PixarVariable> v in source.VariableList)
            {
                PixarVariable var = new PixarVariable();
                // Each new variable is stored under source's dictionary key, not under its own
                // Name.
                var.Copy(v.Value);
                this.VariableList.Add(v.Key, var);
            }
            this.LabelList.Clear();
            foreach (Label srcLabel in source.LabelList)
                this.LabelList.Add(new Label { Caption = srcLabel.Caption, X = srcLabel.X, Y = srcLabel.Y });
            return true;
        }

        /// <summary>
        /// 分析各变量指数获得最终结论
        /// </summary>
        /// <param name="keyVarName">关键字指数名称，用此指数取层结论</param>
        /// <param name="value">关键字指数值</param>
        /// <returns>层结论</returns>
        public LayerType GetConclusion(string keyVarName, double value)
        {
            //获取所在区间
            if (!this.VariableList.ContainsKey(keyVarName))
                return LayerType.Unknow;

            // Names match case-sensitively, and unknown names already returned Unknow above. Here
            // the chosen variable maps the value to a LayerType itself.
            return this.VariableList[keyVarName].GetConclusion(value);
        }

        public string GetName()
        {
            return this.Name;
        }

        public bool SetName(string newName)
        {
            this.Name = newName;
            return true;
        }
    }
}
