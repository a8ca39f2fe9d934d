// Stand-in for the chart engine (BELNEZAChart.Serialize): turns a chart, a view, an adapter, an index or a Padding
// into XML-safe text and back. Objects of non-framework types are written field by field with their type names
// ([NonSerialized] fields, events and controls are left out; ISerializable types write their own entries); framework
// values (numbers, text, colours, fonts, pens, brushes, geometry, lists, dictionaries) have their own forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BELNEZAChart.Chart;

namespace BELNEZAChart.Serialize
{
    /// <summary>
    /// 对象与字符串之间的序列化
    /// </summary>
    public static class SerializeUtility
    {
        /// <summary>
        /// 对象转为 XML 文本
        /// </summary>
        public static string ClassToString(object obj)
        {
            if (obj == null)
                return "";
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = false;
            settings.NewLineHandling = NewLineHandling.Entitize;
            using (XmlWriter w = XmlWriter.Create(sb, settings))
                new ObjectWriter(w, obj).WriteValue(null, obj);
            return sb.ToString();
        }

        /// <summary>
        /// XML 文本还原为对象；文本为空或无法识别时为 null
        /// </summary>
        public static object StringToClass(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(text);
            }
            catch (XmlException)
            {
                return null;
            }
            return new ObjectReader().ReadValue(doc.DocumentElement);
        }

        /// <summary>
        /// 字体转文本：名称|磅值|样式|单位
        /// </summary>
        public static string FontToString(Font font)
        {
            if (font == null)
                return "";
            return string.Join("|", font.Name, font.Size.ToString("R", CultureInfo.InvariantCulture),
                ((int)font.Style).ToString(CultureInfo.InvariantCulture), ((int)font.Unit).ToString(CultureInfo.InvariantCulture));
        }

        public static Font StringToFont(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            string[] parts = text.Split('|');
            try
            {
                float size = parts.Length > 1 ? float.Parse(parts[1], CultureInfo.InvariantCulture) : 9f;
                FontStyle style = parts.Length > 2 ? (FontStyle)int.Parse(parts[2], CultureInfo.InvariantCulture) : FontStyle.Regular;
                GraphicsUnit unit = parts.Length > 3 ? (GraphicsUnit)int.Parse(parts[3], CultureInfo.InvariantCulture) : GraphicsUnit.Point;
                return new Font(parts[0], size, style, unit);
            }
            catch (Exception)
            {
                return new Font(FontFamily.GenericSansSerif, 9f);
            }
        }
    }

    /// <summary>
    /// 类型、字段与简单值的约定
    /// </summary>
    internal static class SerialRules
    {
        private static readonly Dictionary<Type, List<KeyValuePair<string, FieldInfo>>> s_fields = new Dictionary<Type, List<KeyValuePair<string, FieldInfo>>>();
        private static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        public static bool IsFramework(Type t)
        {
            Assembly asm = t.Assembly;
            if (asm == typeof(object).Assembly)
                return true;
            string name = asm.GetName().Name;
            return name.StartsWith("System", StringComparison.Ordinal) || name.StartsWith("Microsoft.", StringComparison.Ordinal)
                || name == "netstandard" || name == "mscorlib";
        }

        /// <summary>
        /// 要写出的字段（名称与字段），含非框架基类的字段
        /// </summary>
        public static List<KeyValuePair<string, FieldInfo>> Fields(Type t)
        {
            lock (s_fields)
            {
                List<KeyValuePair<string, FieldInfo>> list;
                if (s_fields.TryGetValue(t, out list))
                    return list;
                list = new List<KeyValuePair<string, FieldInfo>>();
                HashSet<string> used = new HashSet<string>();
                for (Type cur = t; cur != null && !IsFramework(cur); cur = cur.BaseType)
                {
                    foreach (FieldInfo f in cur.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType) || f.FieldType.IsPointer
                            || f.FieldType == typeof(IntPtr) || typeof(IComponent).IsAssignableFrom(f.FieldType))
                            continue;
                        string key = used.Contains(f.Name) ? cur.Name + "." + f.Name : f.Name;
                        used.Add(key);
                        list.Add(new KeyValuePair<string, FieldInfo>(key, f));
                    }
                }
                s_fields[t] = list;
                return list;
            }
        }

        public static string TypeName(Type t)
        {
            if (t.IsArray)
                return TypeName(t.GetElementType()) + "[]";
            if (t.IsGenericType)
            {
                return t.GetGenericTypeDefinition().FullName + "["
                    + string.Join(",", t.GetGenericArguments().Select(a => "[" + TypeName(a) + "]")) + "]";
            }
            return t.FullName;
        }

        /// <summary>
        /// 按类型名在已加载的程序集中找类型
        /// </summary>
        public static Type ResolveType(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            lock (s_types)
            {
                Type cached;
                if (s_types.TryGetValue(name, out cached))
                    return cached;
            }
            Type t = null;
            if (name.EndsWith("[]", StringComparison.Ordinal))
            {
                Type elem = ResolveType(name.Substring(0, name.Length - 2));
                t = elem == null ? null : elem.MakeArrayType();
            }
            else if (name.IndexOf('[') > 0)
            {
                int idx = name.IndexOf('[');
                Type def = FindType(name.Substring(0, idx));
                List<Type> args = new List<Type>();
                string inner = name.Substring(idx + 1, name.Length - idx - 2);
                int depth = 0, start = 0;
                for (int i = 0; i < inner.Length; i++)
                {
                    if (inner[i] == '[')
                    {
                        if (depth == 0)
                            start = i + 1;
                        depth++;
                    }
                    else if (inner[i] == ']')
                    {
                        depth--;
                        if (depth == 0)
                            args.Add(ResolveType(inner.Substring(start, i - start)));
                    }
                }
                if (def != null && args.Count > 0 && !args.Contains(null))
                    t = def.MakeGenericType(args.ToArray());
            }
            else
                t = FindType(name);
            if (t != null)
            {
                lock (s_types)
                    s_types[name] = t;
            }
            return t;
        }

        private static Type FindType(string name)
        {
            Type t = Type.GetType(name, false);
            if (t != null)
                return t;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                try
                {
                    t = asm.GetType(name, false);
                }
                catch (Exception)
                {
                    t = null;
                }
                if (t != null)
                    return t;
            }
            return null;
        }

        #region 简单值

        private static string Inv(IFormattable v, string format = null)
        {
            return v.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ColorToText(Color c)
        {
            return c.IsNamedColor ? c.Name : "#" + c.ToArgb().ToString("X8", CultureInfo.InvariantCulture);
        }

        public static Color TextToColor(string s)
        {
            if (s.StartsWith("#", StringComparison.Ordinal))
                return Color.FromArgb(int.Parse(s.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
            return Color.FromName(s);
        }

        /// <summary>
        /// 能写成一个属性值的类型
        /// </summary>
        public static bool TryFormat(object v, out string s)
        {
            s = null;
            if (v is string) { s = (string)v; return true; }
            if (v is bool) { s = (bool)v ? "true" : "false"; return true; }
            if (v is Enum) { s = v.ToString(); return true; }
            if (v is double) { s = Inv((double)v, "R"); return true; }
            if (v is float) { s = Inv((float)v, "R"); return true; }
            if (v is char) { s = ((int)(char)v).ToString(CultureInfo.InvariantCulture); return true; }
            if (v is int || v is long || v is short || v is byte || v is sbyte || v is uint || v is ulong || v is ushort || v is decimal)
            {
                s = Inv((IFormattable)v);
                return true;
            }
            if (v is DateTime) { s = ((DateTime)v).ToBinary().ToString(CultureInfo.InvariantCulture); return true; }
            if (v is TimeSpan) { s = ((TimeSpan)v).Ticks.ToString(CultureInfo.InvariantCulture); return true; }
            if (v is Guid) { s = v.ToString(); return true; }
            if (v is Color) { s = ColorToText((Color)v); return true; }
            if (v is Font) { s = SerializeUtility.FontToString((Font)v); return true; }
            if (v is Pen)
            {
                Pen p = (Pen)v;
                s = ColorToText(p.Color) + "|" + Inv(p.Width, "R") + "|" + p.DashStyle;
                return true;
            }
            if (v is SolidBrush) { s = ColorToText(((SolidBrush)v).Color); return true; }
            if (v is HatchBrush)
            {
                HatchBrush h = (HatchBrush)v;
                s = h.HatchStyle + "|" + ColorToText(h.ForegroundColor) + "|" + ColorToText(h.BackgroundColor);
                return true;
            }
            if (v is Point) { Point p = (Point)v; s = Inv(p.X) + "," + Inv(p.Y); return true; }
            if (v is PointF) { PointF p = (PointF)v; s = Inv(p.X, "R") + "," + Inv(p.Y, "R"); return true; }
            if (v is Size) { Size p = (Size)v; s = Inv(p.Width) + "," + Inv(p.Height); return true; }
            if (v is SizeF) { SizeF p = (SizeF)v; s = Inv(p.Width, "R") + "," + Inv(p.Height, "R"); return true; }
            if (v is Rectangle) { Rectangle r = (Rectangle)v; s = Inv(r.X) + "," + Inv(r.Y) + "," + Inv(r.Width) + "," + Inv(r.Height); return true; }
            if (v is RectangleF) { RectangleF r = (RectangleF)v; s = Inv(r.X, "R") + "," + Inv(r.Y, "R") + "," + Inv(r.Width, "R") + "," + Inv(r.Height, "R"); return true; }
            if (v is Padding) { Padding p = (Padding)v; s = Inv(p.Left) + "," + Inv(p.Top) + "," + Inv(p.Right) + "," + Inv(p.Bottom); return true; }
            return false;
        }

        public static object Parse(Type t, string s)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            if (t == typeof(string)) return s;
            if (t == typeof(bool)) return s == "true";
            if (t.IsEnum) return Enum.Parse(t, s);
            if (t == typeof(double)) return double.Parse(s, inv);
            if (t == typeof(float)) return float.Parse(s, inv);
            if (t == typeof(char)) return (char)int.Parse(s, inv);
            if (t == typeof(DateTime)) return DateTime.FromBinary(long.Parse(s, inv));
            if (t == typeof(TimeSpan)) return new TimeSpan(long.Parse(s, inv));
            if (t == typeof(Guid)) return new Guid(s);
            if (t == typeof(Color)) return TextToColor(s);
            if (t == typeof(Font)) return SerializeUtility.StringToFont(s);
            string[] p = s.Split('|', ',');
            if (t == typeof(Pen))
                return new Pen(TextToColor(p[0]), float.Parse(p[1], inv)) { DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), p[2]) };
            if (t == typeof(SolidBrush)) return new SolidBrush(TextToColor(s));
            if (t == typeof(HatchBrush))
                return new HatchBrush((HatchStyle)Enum.Parse(typeof(HatchStyle), p[0]), TextToColor(p[1]), TextToColor(p[2]));
            if (t == typeof(Point)) return new Point(int.Parse(p[0], inv), int.Parse(p[1], inv));
            if (t == typeof(PointF)) return new PointF(float.Parse(p[0], inv), float.Parse(p[1], inv));
            if (t == typeof(Size)) return new Size(int.Parse(p[0], inv), int.Parse(p[1], inv));
            if (t == typeof(SizeF)) return new SizeF(float.Parse(p[0], inv), float.Parse(p[1], inv));
            if (t == typeof(Rectangle)) return new Rectangle(int.Parse(p[0], inv), int.Parse(p[1], inv), int.Parse(p[2], inv), int.Parse(p[3], inv));
            if (t == typeof(RectangleF)) return new RectangleF(float.Parse(p[0], inv), float.Parse(p[1], inv), float.Parse(p[2], inv), float.Parse(p[3], inv));
            if (t == typeof(Padding)) return new Padding(int.Parse(p[0], inv), int.Parse(p[1], inv), int.Parse(p[2], inv), int.Parse(p[3], inv));
            return Convert.ChangeType(s, t, inv);
        }

        /// <summary>
        /// 文本中是否有 XML 不能直接容纳的字符
        /// </summary>
        public static bool NeedsEncoding(string s)
        {
            foreach (char c in s)
            {
                if ((c < 0x20 && c != '\t' && c != '\n' && c != '\r') || c == 0xFFFE || c == 0xFFFF || char.IsSurrogate(c))
                    return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 创建对象：有无参构造函数时调用之，否则不经构造函数创建
        /// </summary>
        public static object Create(Type t)
        {
            if (t.IsValueType)
                return Activator.CreateInstance(t);
            ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null)
                return ctor.Invoke(null);
            return FormatterServices.GetUninitializedObject(t);
        }
    }

    /// <summary>
    /// 按引用比较对象
    /// </summary>
    internal sealed class RefComparer : IEqualityComparer<object>
    {
        public new bool Equals(object a, object b)
        {
            return ReferenceEquals(a, b);
        }

        public int GetHashCode(object o)
        {
            return RuntimeHelpers.GetHashCode(o);
        }
    }

    /// <summary>
    /// 写出对象图
    /// </summary>
    internal class ObjectWriter
    {
        private readonly XmlWriter m_writer;
        private readonly object m_root;
        private readonly Dictionary<object, int> m_ids = new Dictionary<object, int>(new RefComparer());
        private bool m_skipChartData;

        public ObjectWriter(XmlWriter writer, object root)
        {
            m_writer = writer;
            m_root = root;
        }

        private bool CanWrite(object v)
        {
            if (v == null)
                return true;
            string s;
            if (SerialRules.TryFormat(v, out s))
                return true;
            if (v is IComponent && v != m_root)
                return false;
            Type t = v.GetType();
            if (t.IsArray)
                return t.GetArrayRank() == 1;
            if (!SerialRules.IsFramework(t))
                return true;
            if (t.IsGenericType && (v is IList || v is IDictionary))
                return true;
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(KeyValuePair<,>);
        }

        public void WriteValue(string name, object value)
        {
            m_writer.WriteStartElement("v");
            if (name != null)
                m_writer.WriteAttributeString("n", name);
            if (value == null || !CanWrite(value))
            {
                m_writer.WriteAttributeString("null", "1");
                m_writer.WriteEndElement();
                return;
            }
            Type t = value.GetType();
            int id;
            if (!t.IsValueType && !(value is string) && m_ids.TryGetValue(value, out id))
            {
                m_writer.WriteAttributeString("ref", id.ToString(CultureInfo.InvariantCulture));
                m_writer.WriteEndElement();
                return;
            }
            m_writer.WriteAttributeString("t", SerialRules.TypeName(t));
            string s;
            if (SerialRules.TryFormat(value, out s))
            {
                if (value is string && SerialRules.NeedsEncoding(s))
                    m_writer.WriteAttributeString("b64", Convert.ToBase64String(Encoding.UTF8.GetBytes(s)));
                else
                    m_writer.WriteAttributeString("s", s);
                m_writer.WriteEndElement();
                return;
            }
            if (!t.IsValueType)
            {
                id = m_ids.Count + 1;
                m_ids[value] = id;
                m_writer.WriteAttributeString("id", id.ToString(CultureInfo.InvariantCulture));
            }
            if (t.IsArray)
            {
                foreach (object item in (Array)value)
                    WriteValue(null, item);
            }
            else if (value is IDictionary && SerialRules.IsFramework(t))
            {
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    WriteValue(null, entry.Key);
                    WriteValue(null, entry.Value);
                }
            }
            else if (value is IList && SerialRules.IsFramework(t))
            {
                foreach (object item in (IList)value)
                    WriteValue(null, item);
            }
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
            {
                WriteValue(null, t.GetProperty("Key").GetValue(value, null));
                WriteValue(null, t.GetProperty("Value").GetValue(value, null));
            }
            else if (value is ISerializable && !(value is IComponent))
            {
                m_writer.WriteAttributeString("ser", "1");
                SerializationInfo info = new SerializationInfo(t, new FormatterConverter());
                ((ISerializable)value).GetObjectData(info, new StreamingContext(StreamingContextStates.All));
                foreach (SerializationEntry entry in info)
                    WriteValue(entry.Name, entry.Value);
            }
            else
                WriteFields(value, t);
            m_writer.WriteEndElement();
        }

        private void WriteFields(object value, Type t)
        {
            bool oldSkip = m_skipChartData;
            BaseChart chart = value as BaseChart;
            if (chart != null)
                m_skipChartData = !chart.SaveData;
            foreach (KeyValuePair<string, FieldInfo> item in SerialRules.Fields(t))
            {
                if (m_skipChartData && item.Value.IsDefined(typeof(ChartDataAttribute), false))
                    continue;
                object v = item.Value.GetValue(value);
                if (v != null && !CanWrite(v))
                    continue;
                WriteValue(item.Key, v);
            }
            m_skipChartData = oldSkip;
        }
    }

    /// <summary>
    /// 读回对象图
    /// </summary>
    internal class ObjectReader
    {
        private readonly Dictionary<int, object> m_ids = new Dictionary<int, object>();

        private static IEnumerable<XmlElement> Children(XmlElement e)
        {
            foreach (XmlNode n in e.ChildNodes)
            {
                XmlElement c = n as XmlElement;
                if (c != null)
                    yield return c;
            }
        }

        private void Register(XmlElement e, object obj)
        {
            int id;
            if (e.HasAttribute("id") && int.TryParse(e.GetAttribute("id"), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                m_ids[id] = obj;
        }

        public object ReadValue(XmlElement e)
        {
            if (e == null || e.GetAttribute("null") == "1")
                return null;
            if (e.HasAttribute("ref"))
            {
                object found;
                int id;
                if (int.TryParse(e.GetAttribute("ref"), NumberStyles.Integer, CultureInfo.InvariantCulture, out id) && m_ids.TryGetValue(id, out found))
                    return found;
                return null;
            }
            Type t = SerialRules.ResolveType(e.GetAttribute("t"));
            if (t == null)
                return null;
            if (e.HasAttribute("b64"))
                return Encoding.UTF8.GetString(System.Convert.FromBase64String(e.GetAttribute("b64")));
            if (e.HasAttribute("s"))
                return SerialRules.Parse(t, e.GetAttribute("s"));
            List<XmlElement> children = Children(e).ToList();
            if (t.IsArray)
            {
                Array arr = Array.CreateInstance(t.GetElementType(), children.Count);
                Register(e, arr);
                for (int i = 0; i < children.Count; i++)
                    arr.SetValue(Convert(ReadValue(children[i]), t.GetElementType()), i);
                return arr;
            }
            if (SerialRules.IsFramework(t) && typeof(IDictionary).IsAssignableFrom(t))
            {
                IDictionary dict = (IDictionary)SerialRules.Create(t);
                Register(e, dict);
                for (int i = 0; i + 1 < children.Count; i += 2)
                {
                    object key = ReadValue(children[i]);
                    if (key != null)
                        dict[key] = ReadValue(children[i + 1]);
                }
                return dict;
            }
            if (SerialRules.IsFramework(t) && typeof(IList).IsAssignableFrom(t))
            {
                IList list = (IList)SerialRules.Create(t);
                Register(e, list);
                foreach (XmlElement c in children)
                    list.Add(ReadValue(c));
                return list;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
            {
                Type[] args = t.GetGenericArguments();
                object key = children.Count > 0 ? Convert(ReadValue(children[0]), args[0]) : null;
                object val = children.Count > 1 ? Convert(ReadValue(children[1]), args[1]) : null;
                return Activator.CreateInstance(t, key, val);
            }
            if (e.GetAttribute("ser") == "1")
            {
                SerializationInfo info = new SerializationInfo(t, new FormatterConverter());
                foreach (XmlElement c in children)
                {
                    object v = ReadValue(c);
                    info.AddValue(c.GetAttribute("n"), v, v == null ? typeof(object) : v.GetType());
                }
                ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new Type[] { typeof(SerializationInfo), typeof(StreamingContext) }, null);
                if (ctor == null)
                    return null;
                object obj = ctor.Invoke(new object[] { info, new StreamingContext(StreamingContextStates.All) });
                Register(e, obj);
                return obj;
            }
            object target = SerialRules.Create(t);
            Register(e, target);
            Dictionary<string, FieldInfo> fields = SerialRules.Fields(t).ToDictionary(p => p.Key, p => p.Value);
            foreach (XmlElement c in children)
            {
                FieldInfo f;
                if (!fields.TryGetValue(c.GetAttribute("n"), out f))
                    continue;
                try
                {
                    f.SetValue(target, Convert(ReadValue(c), f.FieldType));
                }
                catch (ArgumentException)
                {
                    // 字段类型已变，保留构造时的值
                }
            }
            return target;
        }

        private static object Convert(object v, Type target)
        {
            if (v == null || target.IsInstanceOfType(v))
                return v;
            if (v is IConvertible && (target.IsPrimitive || target == typeof(decimal)))
                return System.Convert.ChangeType(v, target, CultureInfo.InvariantCulture);
            return v;
        }
    }
}
