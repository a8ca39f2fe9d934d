// Stand-in for the chart engine (BELNEZAChart.Series): points and series, with the legend entry and label settings of a series.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using BELNEZA.DrawLibrary;

namespace BELNEZAChart.Series
{
    /// <summary>
    /// 数据点：x、y、z 与附带信息（如深度）
    /// </summary>
    public class AxisValue
    {
        private double m_x;
        private double m_y;
        private double m_z;
        private object m_tag;
        private bool m_enable = true;

        public AxisValue(double x, double y, double z)
        {
            m_x = x;
            m_y = y;
            m_z = z;
        }

        public AxisValue(double x, double y, double z, object tag)
            : this(x, y, z)
        {
            m_tag = tag;
        }

        public double x
        {
            get { return m_x; }
            set { m_x = value; }
        }

        public double y
        {
            get { return m_y; }
            set { m_y = value; }
        }

        // 以下属性由数据表格按字段名绑定
        public double X
        {
            get { return m_x; }
            set { m_x = value; }
        }

        public double Y
        {
            get { return m_y; }
            set { m_y = value; }
        }

        public double Z
        {
            get { return m_z; }
            set { m_z = value; }
        }

        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public bool Enable
        {
            get { return m_enable; }
            set { m_enable = value; }
        }
    }

    /// <summary>
    /// 系列的图例项
    /// </summary>
    public class SeriesLegend
    {
        public DotSymbol LegendSymbolType = DotSymbol.Circle;
        /// <summary>
        /// 图例符号的笔；为 null 时用视图的颜色
        /// </summary>
        public Pen LegendSymbolPen;
        public bool Visible = true;
        // 图例符号的刷子；为 null 时用视图的刷子
        private Brush m_symbolBrush;

        public Brush LegendSymbolBrush
        {
            get { return m_symbolBrush; }
            set { m_symbolBrush = value; }
        }

        public Brush legendSymbolBrush
        {
            get { return m_symbolBrush; }
            set { m_symbolBrush = value; }
        }
    }

    /// <summary>
    /// 点旁的数值标签
    /// </summary>
    public class ElemSampleLabel
    {
        public bool visible = false;
        public bool fillVisible = false;
        public bool borderVisible = false;
        public Pen borderPen = new Pen(Color.Black);
        public Brush fillBrush = new SolidBrush(Color.White);
        public int deltaX = 0;
        public int deltaY = 0;
    }

    /// <summary>
    /// 数据系列
    /// </summary>
    public class BaseSeries
    {
        private Guid m_id = Guid.NewGuid();
        private string m_name = "";
        private string m_caption = "";
        private int m_dataID = -1;
        private BaseElemView m_view = new ElemViewDot();
        private List<AxisValue> m_data = new List<AxisValue>();
        private SeriesLegend m_legend = new SeriesLegend();
        // 自动标注：0 不标注，1 标注X值，2 标注Y值；后缀
        private int m_annotateAxis = 0;
        private string m_annotateSuffix = "";

        public Guid ID
        {
            get { return m_id; }
        }

        public int DataID
        {
            get { return m_dataID; }
            set { m_dataID = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value ?? ""; }
        }

        /// <summary>
        /// 单行名称
        /// </summary>
        public string NameOneLine
        {
            get { return m_name.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " "); }
        }

        public string Caption
        {
            get { return m_caption; }
            set { m_caption = value ?? ""; }
        }

        public BaseElemView View
        {
            get { return m_view; }
            set { m_view = value; }
        }

        public List<AxisValue> Data
        {
            get { return m_data; }
        }

        public SeriesLegend AttachLegend
        {
            get { return m_legend; }
        }

        /// <summary>
        /// 按X值自动标注各点
        /// </summary>
        public void AutoFillAnnotateByX(string suffix)
        {
            m_annotateAxis = 1;
            m_annotateSuffix = suffix ?? "";
        }

        /// <summary>
        /// 按Y值自动标注各点
        /// </summary>
        public void AutoFillAnnotateByY(string suffix)
        {
            m_annotateAxis = 2;
            m_annotateSuffix = suffix ?? "";
        }

        /// <summary>
        /// 启用或停用坐标为 (x, y) 的点
        /// </summary>
        public void EnableElem(double x, double y, bool enable)
        {
            foreach (AxisValue av in m_data)
            {
                if (av != null && av.x == x && av.y == y)
                    av.Enable = enable;
            }
        }

        internal int AnnotateAxis
        {
            get { return m_annotateAxis; }
        }

        /// <summary>
        /// 标注文字
        /// </summary>
        internal string FormatAnnotate(double value)
        {
            return Math.Round(value, 2).ToString("0.##", CultureInfo.CurrentCulture) + m_annotateSuffix;
        }

        internal string LegendText
        {
            get { return string.IsNullOrEmpty(m_caption) ? NameOneLine : m_caption.Replace("\r\n", " "); }
        }
    }
}
