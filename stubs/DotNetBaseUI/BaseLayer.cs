// Stand-in for the maker's UI base library (DotNetBaseUI): the base layer (a well's depth interval in a layer table) kept in XML.
using System;
using System.Globalization;
using System.Xml;

namespace DotNetBaseUI
{
    /// <summary>
    /// 层：井、层表、层列、层名与顶底深度（缺省为全井）
    /// XML：&lt;Layer well_code="" well_type="" layer_table="" layer_column="" layer_name="" top_depth="" bottom_depth=""/&gt;
    /// </summary>
    [Serializable]
    public class BaseLayer
    {
        public string WellCode { get; set; } = "";
        public string WellType { get; set; } = "";
        public string LayerTable { get; set; } = "";
        public string LayerColumn { get; set; } = "";
        public string LayerName { get; set; } = "";
        public double TopDepth { get; set; } = double.NegativeInfinity;
        public double BottomDepth { get; set; } = double.PositiveInfinity;

        public BaseLayer()
        {
        }

        public virtual bool ValueEqual(BaseLayer layer)
        {
            return layer != null && layer.WellCode == WellCode && layer.WellType == WellType && layer.LayerTable == LayerTable
                && layer.LayerColumn == LayerColumn && layer.LayerName == LayerName && layer.TopDepth == TopDepth && layer.BottomDepth == BottomDepth;
        }

        public virtual bool CopyValue(BaseLayer layer)
        {
            if (layer == null) return false;
            WellCode = layer.WellCode;
            WellType = layer.WellType;
            LayerTable = layer.LayerTable;
            LayerColumn = layer.LayerColumn;
            LayerName = layer.LayerName;
            TopDepth = layer.TopDepth;
            BottomDepth = layer.BottomDepth;
            return true;
        }

        /// <summary>
        /// 同类型、同取值的新层
        /// </summary>
        public virtual BaseLayer Clone()
        {
            return (BaseLayer)MemberwiseClone();
        }

        public virtual XmlNode CreateNode(XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("Layer");
            node.SetAttribute("well_code", WellCode ?? "");
            node.SetAttribute("well_type", WellType ?? "");
            node.SetAttribute("layer_table", LayerTable ?? "");
            node.SetAttribute("layer_column", LayerColumn ?? "");
            node.SetAttribute("layer_name", LayerName ?? "");
            node.SetAttribute("top_depth", TopDepth.ToString("R", CultureInfo.InvariantCulture));
            node.SetAttribute("bottom_depth", BottomDepth.ToString("R", CultureInfo.InvariantCulture));
            return node;
        }

        public virtual bool InitByNode(XmlNode xmlNode)
        {
            XmlElement e = xmlNode as XmlElement;
            if (e == null) return false;
            double top, bottom;
            if (!double.TryParse(e.GetAttribute("top_depth"), NumberStyles.Float, CultureInfo.InvariantCulture, out top)
                || !double.TryParse(e.GetAttribute("bottom_depth"), NumberStyles.Float, CultureInfo.InvariantCulture, out bottom))
                return false;
            WellCode = e.GetAttribute("well_code");
            WellType = e.GetAttribute("well_type");
            LayerTable = e.GetAttribute("layer_table");
            LayerColumn = e.GetAttribute("layer_column");
            LayerName = e.GetAttribute("layer_name");
            TopDepth = top;
            BottomDepth = bottom;
            return true;
        }
    }
}
