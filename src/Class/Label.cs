/*
 * Holds a caption at an X,Y position and converts it to and from a Label XML element with caption,
 * x and y attributes. InitByXmlNode rejects other element names. A coordinate that fails to parse
 * becomes 0, and numbers are formatted and parsed with the current culture.
 */
using System;
using System.Xml;

namespace TeldaRex.Class
{
    public class Label
    {
        public Label()
        {

        }

        public String Caption = "";
        public double X = 0;
        public double Y = 0;

        public bool InitByXmlNode(XmlNode node)
        {
            if (!node.Name.Equals("Label"))
                return false;
            Caption = node.Attributes["caption"].Value.ToString();
            Double.TryParse(node.Attributes["x"].Value.ToString(), out X);
            Double.TryParse(node.Attributes["y"].Value.ToString(), out Y);
            return true;
        }

        public XmlNode CreateNode(XmlDocument xmlDoc)
        {
            XmlElement retNode = xmlDoc.CreateElement("Label");
            retNode.SetAttribute("caption", Caption);
            retNode.SetAttribute("x", X.ToString());
            retNode.SetAttribute("y", Y.ToString());
            return retNode;
        }
    }
}
