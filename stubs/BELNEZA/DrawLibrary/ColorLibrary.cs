// Stand-in for the maker's drawing library (BELNEZA.DrawLibrary): colour signs, colour groups and the colour library read from XML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace BELNEZA.DrawLibrary
{
    /// <summary>
    /// 色标：关键词、代表值与颜色
    /// </summary>
    public class ColorSign
    {
        public string KeyWord;
        public double Value;
        public Color Color;

        public ColorSign(string keyWord, double value, Color color)
        {
            KeyWord = keyWord;
            Value = value;
            Color = color;
        }

        /// <summary>
        /// 颜色写作 #RRGGBB（不透明）或 #AARRGGBB
        /// </summary>
        internal static string ColorToText(Color c)
        {
            return c.A == 255 ? string.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B)
                : string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", c.A, c.R, c.G, c.B);
        }

        /// <summary>
        /// 读 #RRGGBB、#AARRGGBB 或颜色名
        /// </summary>
        internal static Color TextToColor(string text)
        {
            text = (text ?? "").Trim();
            if (text.StartsWith("#"))
            {
                int argb = int.Parse(text.Substring(1), NumberStyles.HexNumber);
                return text.Length == 7 ? Color.FromArgb(255, Color.FromArgb(argb)) : Color.FromArgb(argb);
            }
            return Color.FromName(text);
        }
    }

    /// <summary>
    /// 颜色组：按序号或关键词取色
    /// XML：&lt;ColorGroup Name="..."&gt;&lt;Color Key="..." Value="..." Color="#RRGGBB"/&gt;...&lt;/ColorGroup&gt;
    /// </summary>
    public class ColorGroup
    {
        public const string NodeName = "ColorGroup";

        public string Name = "";
        public List<ColorSign> Colors = new List<ColorSign>();
        public Dictionary<string, Color> KeyToColor = new Dictionary<string, Color>();

        public void AddColor(ColorSign sign)
        {
            Colors.Add(sign);
            if (sign.KeyWord != null)
                KeyToColor[sign.KeyWord] = sign.Color;
        }

        public void CleanColor()
        {
            Colors.Clear();
            KeyToColor.Clear();
        }

        public Color GetColorByKeyWord(string key)
        {
            Color c;
            return key != null && KeyToColor.TryGetValue(key, out c) ? c : Color.Empty;
        }

        /// <summary>
        /// 按序号取色，序号超出颜色数时循环使用
        /// </summary>
        public Color GetColorByIndex(int index)
        {
            if (Colors.Count == 0) return Color.Black;
            return Colors[((index % Colors.Count) + Colors.Count) % Colors.Count].Color;
        }

        public XmlNode CreateXmlNode(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement(NodeName);
            node.SetAttribute("Name", Name ?? "");
            foreach (ColorSign sign in Colors)
            {
                XmlElement sub = doc.CreateElement("Color");
                if (sign.KeyWord != null) sub.SetAttribute("Key", sign.KeyWord);
                sub.SetAttribute("Value", sign.Value.ToString("R", CultureInfo.InvariantCulture));
                sub.SetAttribute("Color", ColorSign.ColorToText(sign.Color));
                node.AppendChild(sub);
            }
            return node;
        }

        public bool InitByXMLNode(XmlNode node)
        {
            CleanColor();
            XmlAttribute nameAttr = node.Attributes == null ? null : node.Attributes["Name"];
            Name = nameAttr == null ? "" : nameAttr.Value;
            foreach (XmlNode sub in node.ChildNodes)
            {
                if (!(sub is XmlElement) || sub.Name != "Color") continue;
                XmlElement e = (XmlElement)sub;
                double value = 0;
                if (e.HasAttribute("Value"))
                    double.TryParse(e.GetAttribute("Value"), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                string key = e.HasAttribute("Key") ? e.GetAttribute("Key") : null;
                AddColor(new ColorSign(key, value, ColorSign.TextToColor(e.GetAttribute("Color"))));
            }
            return true;
        }
    }

    /// <summary>
    /// 颜色库：一个 XML 文件中的若干颜色组，其中一组为活动组
    /// XML：&lt;ColorLibrary&gt;&lt;ColorGroup .../&gt;...&lt;/ColorLibrary&gt;
    /// </summary>
    public class ColorLibrary
    {
        private static ColorLibrary s_mainInstance;

        /// <summary>
        /// 主颜色库：程序目录下 Config/ChartAnalyseModule/ChartColorLibrary/ChartClrLib.xml 的 IndexGroup 组
        /// </summary>
        public static ColorLibrary MainInstance
        {
            get
            {
                if (s_mainInstance == null)
                {
                    ColorLibrary lib = new ColorLibrary();
                    lib.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "ChartAnalyseModule", "ChartColorLibrary", "ChartClrLib.xml"));
                    lib.ActiveColorGroup("IndexGroup");
                    s_mainInstance = lib;
                }
                return s_mainInstance;
            }
        }

        /// <summary>
        /// 库内全部颜色组
        /// </summary>
        public List<ColorGroup> ColorGroup = new List<ColorGroup>();

        private ColorGroup m_active;

        public bool Open(string path)
        {
            ColorGroup.Clear();
            m_active = null;
            if (!File.Exists(path)) return false;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.Name != DrawLibrary.ColorGroup.NodeName) continue;
                ColorGroup group = new ColorGroup();
                group.InitByXMLNode(node);
                ColorGroup.Add(group);
            }
            if (ColorGroup.Count > 0) m_active = ColorGroup[0];
            return true;
        }

        public bool ActiveColorGroup(int index)
        {
            if (index < 0 || index >= ColorGroup.Count) return false;
            m_active = ColorGroup[index];
            return true;
        }

        public bool ActiveColorGroup(string name)
        {
            ColorGroup group = GetCroupByName(name);
            if (group == null) return false;
            m_active = group;
            return true;
        }

        public ColorGroup GetCroupByName(string name)
        {
            return ColorGroup.Find(g => g.Name == name);
        }

        public Color GetColorByIndex(int index)
        {
            return m_active == null ? Color.Black : m_active.GetColorByIndex(index);
        }

        public bool IsContainKey(string key)
        {
            return m_active != null && key != null && m_active.KeyToColor.ContainsKey(key);
        }

        public Color GetColorByKeyWord(string key)
        {
            return m_active == null ? Color.Empty : m_active.GetColorByKeyWord(key);
        }
    }
}
