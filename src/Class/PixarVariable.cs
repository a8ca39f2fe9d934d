/*
 * Maps a number to a layer conclusion through a named set of value ranges, at most one range per
 * conclusion type, with a fallback conclusion for values outside every range. PixarVariable owns a
 * dictionary of PixarConclusion ranges and reads and writes it as a Variable element with
 * Conclusion children that carry min and max bounds. An empty bound stands for an open end. Copy
 * duplicates each range into a new object.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace TeldaRex.Class
{
    public class PixarVariable
    {
        public PixarVariable()
        {

        }

        public string Name = "";
        /// <summary>
        /// GetConclusion returns this when no range contains the value.
        /// </summary>
        public LayerType OutRangeConclusion = LayerType.Water;
        /// <summary>
        /// Keyed by each range's own Conclusion, so a type can have only one range.
        /// </summary>
        public Dictionary<LayerType, PixarConclusion> ConclusionList = new Dictionary<LayerType, PixarConclusion>();

        /// <summary>
        /// Rebuilds the dictionary from the child nodes, skipping non-Conclusion elements and
        /// keeping only the first range for a repeated type. An unparsable out_range_conclusion
        /// sets the field to the enum's zero value, because TryParse writes the default on failure.
        /// </summary>
        public bool InitByXmlNode(XmlNode node)
        {
            if (!node.Name.Equals("Variable"))
                return false;
            Name = node.Attributes["name"].Value.ToString();
            Enum.TryParse(node.Attributes["out_range_conclusion"].Value.ToString(), out OutRangeConclusion);
            ConclusionList.Clear();
            foreach(XmlNode cnode in node.ChildNodes)
            {
                PixarConclusion pconc = new PixarConclusion();
                if (!pconc.InitByXmlNode(cnode))
                    continue;
                if (ConclusionList.ContainsKey(pconc.Conclusion))
                    continue;
                ConclusionList.Add(pconc.Conclusion, pconc);
            }
            return true;
        }

        public XmlNode CreateNode(XmlDocument xmlDoc)
        {
            XmlElement retNode = xmlDoc.CreateElement("Variable");
            retNode.SetAttribute("name", Name);
            retNode.SetAttribute("out_range_conclusion", OutRangeConclusion.ToString());
            foreach (KeyValuePair<LayerType, PixarConclusion> kvp in ConclusionList)
            {
                if (kvp.Value == null)
                    continue;
                XmlNode pconc = kvp.Value.CreateNode(xmlDoc);
                retNode.AppendChild(pconc);
            }
            return retNode;
        }

        /// <summary>
        /// Returns the first range whose closed interval holds the value, in dictionary enumeration
        /// order. Example: with ranges 10 to 20 and 20 to 30, the value 20 matches whichever range
        /// is met first. NaN fails every comparison and falls through to OutRangeConclusion.
        /// </summary>
        public LayerType GetConclusion(double value)
        {
            foreach (KeyValuePair<LayerType, PixarConclusion> kvp in ConclusionList)
            {
                if (value >= kvp.Value.MinValue && value <= kvp.Value.MaxValue)
                    return kvp.Value.Conclusion;
            }
            return OutRangeConclusion;
        }

        /// <summary>
        /// Builds a new PixarConclusion for each range, so later edits to the copy leave the
        /// source's ranges unchanged.
        /// </summary>
        public bool Copy(PixarVariable source)
        {
            Name = source.Name;
            OutRangeConclusion = source.OutRangeConclusion;
            ConclusionList.Clear();
            foreach(KeyValuePair<LayerType, PixarConclusion> kvp in source.ConclusionList)
            {
                PixarConclusion tConc = new PixarConclusion();
                tConc.Copy(kvp.Value);
                ConclusionList.Add(kvp.Key, tConc);
            }
            return true;
        }
    }

    public class PixarConclusion
    {
        public PixarConclusion()
        {

        }

        /// <summary>
        /// The default bounds form a range that covers every finite number.
        /// </summary>
        public LayerType Conclusion = LayerType.Unknow;
        public double MinValue = Double.NegativeInfinity;
        public double MaxValue = Double.PositiveInfinity;

        /// <summary>
        /// An empty min_value or max_value keeps that end open. A non-empty bound that fails to
        /// parse becomes 0, because TryParse writes 0 on failure.
        /// </summary>
        public bool InitByXmlNode(XmlNode node)
        {
            if (!node.Name.Equals("Conclusion"))
                return false;
            Enum.TryParse(node.Attributes["name"].Value.ToString(), out Conclusion);
            String minStr = node.Attributes["min_value"].Value.ToString();
            String maxStr = node.Attributes["max_value"].Value.ToString();
            if (String.IsNullOrEmpty(minStr))
                MinValue = Double.NegativeInfinity;
            else
                Double.TryParse(minStr, out MinValue);
            if (String.IsNullOrEmpty(maxStr))
                MaxValue = Double.PositiveInfinity;
            else
                Double.TryParse(maxStr, out MaxValue);
            return true;
        }

        /// <summary>
        /// Writes infinite bounds as empty strings, matching InitByXmlNode so that a round trip
        /// keeps open ends open.
        /// </summary>
        public XmlNode CreateNode(XmlDocument xmlDoc)
        {
            XmlElement retNode = xmlDoc.CreateElement("Conclusion");
            retNode.SetAttribute("name", Conclusion.ToString());
            if (Double.IsNegativeInfinity(MinValue))
                retNode.SetAttribute("min_value", "");
            else
                retNode.SetAttribute("min_value", MinValue.ToString());
            if (Double.IsPositiveInfinity(MaxValue))
                retNode.SetAttribute("max_value", "");
            else
                retNode.SetAttribute("max_value", MaxValue.ToString());
            return retNode;
        }

        public bool Copy(PixarConclusion source)
        {
            Conclusion = source.Conclusion;
            MinValue = source.MinValue;
            MaxValue = source.MaxValue;
            return true;
        }
    }
}
