// Stand-in for the maker's data-interface library (BELNEZA.DataInterface): column and curve indexes kept in template XML, the table index type, depth ranges, join modes and the invalid-value list.
using System;
using System.Collections.Generic;
using System.Xml;

namespace BELNEZA.DataInterface
{
    /// <summary>
    /// 无效值管理：缺省无效值与无效值列表
    /// </summary>
    public class UnValidDatMng
    {
        private static readonly UnValidDatMng s_instance = new UnValidDatMng();

        private readonly List<double> m_unValidList = new List<double> { -9999, -999.25, -99999 };

        public static UnValidDatMng getInstance()
        {
            return s_instance;
        }

        /// <summary>
        /// 缺省无效值
        /// </summary>
        public double DefUnValidData
        {
            get { return m_unValidList[0]; }
        }

        /// <summary>
        /// 值为 NaN 或在无效值列表中时为无效值
        /// </summary>
        public static bool isUnVaildValue(double value)
        {
            return double.IsNaN(value) || s_instance.m_unValidList.Contains(value);
        }
    }
}

namespace BELNEZA.DataInterface.DataModel
{
    /// <summary>
    /// 列索引：井、表、列（及其别名）
    /// XML：&lt;节点名 WellName="" TableName="" TableAlias="" Name="" NameAlias=""/&gt;
    /// </summary>
    public class BELNEZAColumnIndex
    {
        public string WellName { get; set; } = "";
        public string TableName { get; set; } = "";
        public string TableAlias { get; set; } = "";
        public string Name { get; set; } = "";
        public string NameAlias { get; set; } = "";

        public virtual void Copy(BELNEZAColumnIndex src)
        {
            WellName = src.WellName;
            TableName = src.TableName;
            TableAlias = src.TableAlias;
            Name = src.Name;
            NameAlias = src.NameAlias;
        }

        public virtual XmlNode CreateNode(XmlDocument doc, string nodeName)
        {
            XmlElement node = doc.CreateElement(nodeName);
            node.SetAttribute("WellName", WellName ?? "");
            node.SetAttribute("TableName", TableName ?? "");
            node.SetAttribute("TableAlias", TableAlias ?? "");
            node.SetAttribute("Name", Name ?? "");
            node.SetAttribute("NameAlias", NameAlias ?? "");
            return node;
        }

        public virtual bool InitByNode(XmlNode node)
        {
            XmlElement e = node as XmlElement;
            if (e == null) return false;
            WellName = e.GetAttribute("WellName");
            TableName = e.GetAttribute("TableName");
            TableAlias = e.GetAttribute("TableAlias");
            Name = e.GetAttribute("Name");
            NameAlias = e.GetAttribute("NameAlias");
            return true;
        }
    }

    /// <summary>
    /// 曲线索引：列索引加曲线版本（-1 为主曲线）
    /// </summary>
    public class BELNEZACurveIndex : BELNEZAColumnIndex
    {
        public int Version { get; set; } = -1;

        public override void Copy(BELNEZAColumnIndex src)
        {
            base.Copy(src);
            BELNEZACurveIndex curve = src as BELNEZACurveIndex;
            if (curve != null) Version = curve.Version;
        }

        public override XmlNode CreateNode(XmlDocument doc, string nodeName)
        {
            XmlElement node = (XmlElement)base.CreateNode(doc, nodeName);
            node.SetAttribute("Version", Version.ToString());
            return node;
        }

        public override bool InitByNode(XmlNode node)
        {
            if (!base.InitByNode(node)) return false;
            int version;
            Version = int.TryParse(((XmlElement)node).GetAttribute("Version"), out version) ? version : -1;
            return true;
        }
    }

    /// <summary>
    /// 表索引（只出现在无人调用的接口签名中）
    /// </summary>
    public class BELNEZATableIndex
    {
    }

    /// <summary>
    /// 深度段
    /// </summary>
    public class DepthRange
    {
        public double TopDepth { get; set; }
        public double BottomDepth { get; set; }
    }

    /// <summary>
    /// 层段内取代表值的方式
    /// </summary>
    public enum RangeJoinMode
    {
        MaxValue,
        MinValue,
        AveValue,
        IntervalMaxValue,
        IntervalMinValue,
        IntervalAverage,
    }

    /// <summary>
    /// 曲线代表值计算方法（src 未指名任何取值）
    /// </summary>
    public enum CurveRapValCalMethod
    {
        Default,
    }
}
