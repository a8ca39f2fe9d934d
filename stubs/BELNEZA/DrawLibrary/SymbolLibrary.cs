// Stand-in for the maker's drawing library (BELNEZA.DrawLibrary): point symbols, symbol groups read from XML, and line styles.
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;

namespace BELNEZA.DrawLibrary
{
    /// <summary>
    /// 散点符号
    /// </summary>
    public enum DotSymbol
    {
        Circle = 0,
        Square,
        Triangle,
        Diamond,
        InvertedTriangle,
        Cross,
    }

    /// <summary>
    /// 符号组：按序号或关键词取符号
    /// XML：&lt;DotSymbolGroup Name="..."&gt;&lt;Symbol Key="..." Symbol="Circle"/&gt;...&lt;/DotSymbolGroup&gt;
    /// </summary>
    public class DotSymbolGroup
    {
        public const string NodeName = "DotSymbolGroup";

        public string Name = "";
        public List<DotSymbol> Symbols = new List<DotSymbol>();
        public Dictionary<string, DotSymbol> KeyToColor = new Dictionary<string, DotSymbol>();

        public DotSymbol GetSymbolByKeyWord(string key)
        {
            DotSymbol s;
            return key != null && KeyToColor.TryGetValue(key, out s) ? s : DotSymbol.Circle;
        }

        /// <summary>
        /// 按序号取符号，序号超出符号数时循环使用
        /// </summary>
        public DotSymbol GetSymbolByIndex(int index)
        {
            if (Symbols.Count == 0) return DotSymbol.Circle;
            return Symbols[((index % Symbols.Count) + Symbols.Count) % Symbols.Count];
        }

        public bool InitByXMLNode(XmlNode node)
        {
            Symbols.Clear();
            KeyToColor.Clear();
            XmlAttribute nameAttr = node.Attributes == null ? null : node.Attributes["Name"];
            Name = nameAttr == null ? "" : nameAttr.Value;
            foreach (XmlNode sub in node.ChildNodes)
            {
                XmlElement e = sub as XmlElement;
                if (e == null || e.Name != "Symbol") continue;
                DotSymbol symbol = (DotSymbol)Enum.Parse(typeof(DotSymbol), e.GetAttribute("Symbol"), true);
                Symbols.Add(symbol);
                if (e.HasAttribute("Key"))
                    KeyToColor[e.GetAttribute("Key")] = symbol;
            }
            return true;
        }
    }

    /// <summary>
    /// 符号库：一个 XML 文件中的若干符号组，其中一组为活动组
    /// XML：&lt;DotSymbolLibrary&gt;&lt;DotSymbolGroup .../&gt;...&lt;/DotSymbolLibrary&gt;
    /// </summary>
    public class DotSymbolLibrary
    {
        private readonly List<DotSymbolGroup> m_groups = new List<DotSymbolGroup>();
        private DotSymbolGroup m_active;

        public bool Open(string path)
        {
            m_groups.Clear();
            m_active = null;
            if (!File.Exists(path)) return false;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.Name != DotSymbolGroup.NodeName) continue;
                DotSymbolGroup group = new DotSymbolGroup();
                group.InitByXMLNode(node);
                m_groups.Add(group);
            }
            if (m_groups.Count > 0) m_active = m_groups[0];
            return true;
        }

        public bool ActiveSymbolGroup(string name)
        {
            DotSymbolGroup group = GetCroupByName(name);
            if (group == null) return false;
            m_active = group;
            return true;
        }

        public DotSymbolGroup GetCroupByName(string name)
        {
            return m_groups.Find(g => g.Name == name);
        }

        public DotSymbol GetSymbolByIndex(int index)
        {
            return m_active == null ? DotSymbol.Circle : m_active.GetSymbolByIndex(index);
        }
    }

    /// <summary>
    /// 线型库：实线、虚线、点线、点划线、双点划线，按序号循环取用，或按线型名取用
    /// </summary>
    public class DashStyleLibrary
    {
        private static readonly DashStyleLibrary s_main = new DashStyleLibrary();

        public static DashStyleLibrary MainInstance
        {
            get { return s_main; }
        }

        private readonly DashStyle[] m_styles = { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot };

        public DashStyle GetSymbolByIndex(int index)
        {
            return m_styles[((index % m_styles.Length) + m_styles.Length) % m_styles.Length];
        }

        public bool IsContainKey(string key)
        {
            return key != null && Array.Exists(m_styles, s => s.ToString() == key);
        }

        public DashStyle GetSymbolByKeyWord(string key)
        {
            return Array.Find(m_styles, s => s.ToString() == key);
        }
    }
}
