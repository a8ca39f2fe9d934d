// Stand-in for the host application's well database: an IChartProxy over the sample file WellData.xml beside it, read once into memory and queried by well, table, column, depth or time.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DataInterface.DataModel.Wrapper;
using BELNEZA.DrawLibrary;
using TeldaRex.Class;
using TeldaRex.Proxy;

namespace WellData
{
    /// <summary>
    /// 井数据库替身：读入样例数据文件，按井、表、列、深度段或时间段回答图版的查询；
    /// 层段表的修改与拟合公式回存保存在内存中
    /// </summary>
    public class WellDataProxy : IChartProxy
    {
        /// <summary>
        /// 样例数据文件名（随本项目复制到程序目录）
        /// </summary>
        public const string DATA_FILE = "WellData.xml";

        private const string WELL_CODE_COL = "WELL_CODE";
        private const string GUID_COL = "GUID";
        private const string MARK_COLOR_COL = "COLOR";
        private const string CHART_CONFIG_NAME = "WellData";

        private const string KIND_CURVE = "curve";
        private const string KIND_POINT = "point";
        private const string KIND_RANGE = "range";
        private const string KIND_REALTIME = "realtime";

        #region 内存中的数据

        private class ColumnDef
        {
            public string Name;
            public string Alias;
            public string Role;
            public bool IsString;
        }

        private class TableDef
        {
            public string Name;
            public string Alias;
            public string Kind;
            public string Parent;
            public bool IsMark;
            public string DepthCol;
            public string TopCol;
            public string BottomCol;
            public string TimeCol;
            public List<ColumnDef> Columns = new List<ColumnDef>();
            public DataTable Schema;
            /// <summary>井号 -> 该井的行</summary>
            public Dictionary<string, DataTable> Rows = new Dictionary<string, DataTable>();
            public Dictionary<string, Color> MarkColors = new Dictionary<string, Color>();

            public ColumnDef FindColumn(string name)
            {
                return Columns.FirstOrDefault(c => c.Name == name);
            }

            /// <summary>
            /// 值列：深度、顶底深、时间列以外的数值列
            /// </summary>
            public IEnumerable<ColumnDef> ValueColumns
            {
                get { return Columns.Where(c => !c.IsString && string.IsNullOrEmpty(c.Role)); }
            }
        }

        private class LogTemplate
        {
            public double Min;
            public double Max;
            public bool IsLog;
            public uint Precision;
        }

        /// <summary>
        /// 深度段内的一个取值：采样点、点或层段行
        /// </summary>
        private class Sample
        {
            public double Depth;
            public double Radius;
            public double SpanTop;
            public double SpanBottom;
            public object Value;
        }

        private readonly List<string> m_wellCodes = new List<string>();
        private readonly Dictionary<string, string> m_wellNames = new Dictionary<string, string>();
        private readonly List<TableDef> m_tables = new List<TableDef>();
        private readonly Dictionary<string, LogTemplate> m_logTemplates = new Dictionary<string, LogTemplate>();
        private readonly List<double> m_nullValues = new List<double>();
        private readonly Dictionary<string, CurveDataList> m_curveLists = new Dictionary<string, CurveDataList>();
        /// <summary>交给界面编辑的层段表（井号+表名 -> 工作副本），SaveRangeList 时写回</summary>
        private readonly Dictionary<string, RangeDataList> m_rangeLists = new Dictionary<string, RangeDataList>();
        /// <summary>回存的拟合公式：名称 -> 公式与自变量</summary>
        private readonly Dictionary<string, KeyValuePair<string, BELNEZACurveIndex>> m_virtualFittings = new Dictionary<string, KeyValuePair<string, BELNEZACurveIndex>>();

        #endregion

        /// <summary>
        /// 读取程序目录下的样例数据文件
        /// </summary>
        public WellDataProxy()
            : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DATA_FILE))
        {
        }

        /// <summary>
        /// 读取指定的数据文件
        /// </summary>
        /// <param name="dataFile">数据文件路径</param>
        public WellDataProxy(string dataFile)
        {
            Load(dataFile);
        }

        #region 读取数据文件

        private void Load(string dataFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(dataFile);
            XmlElement root = doc.DocumentElement;
            DateTime loadTime = DateTime.Now;

            foreach (string item in root.GetAttribute("nullValues").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                m_nullValues.Add(ParseDouble(item));

            foreach (XmlElement node in root.ChildNodes.OfType<XmlElement>())
            {
                if (node.Name == "Well")
                {
                    string code = node.GetAttribute("code");
                    m_wellCodes.Add(code);
                    m_wellNames[code] = node.GetAttribute("name");
                }
                else if (node.Name == "LogTemplate")
                {
                    LogTemplate tpl = new LogTemplate();
                    tpl.Min = ParseDouble(node.GetAttribute("min"));
                    tpl.Max = ParseDouble(node.GetAttribute("max"));
                    tpl.IsLog = bool.Parse(node.GetAttribute("log"));
                    tpl.Precision = uint.Parse(node.GetAttribute("precision"), CultureInfo.InvariantCulture);
                    m_logTemplates[node.GetAttribute("curve")] = tpl;
                }
                else if (node.Name == "Table")
                {
                    m_tables.Add(LoadTable(node, loadTime));
                }
            }
        }

        private TableDef LoadTable(XmlElement node, DateTime loadTime)
        {
            TableDef table = new TableDef();
            table.Name = node.GetAttribute("name");
            table.Alias = node.HasAttribute("alias") ? node.GetAttribute("alias") : table.Name;
            table.Kind = node.GetAttribute("kind");
            table.Parent = node.GetAttribute("parent");
            table.IsMark = node.GetAttribute("mark") == "true";
            table.Schema = new DataTable(table.Name);
            bool hasKeys = table.Kind == KIND_POINT || table.Kind == KIND_RANGE;
            if (hasKeys)
            {
                table.Schema.Columns.Add(GUID_COL, typeof(Guid));
                table.Schema.Columns.Add(WELL_CODE_COL, typeof(string));
                table.Schema.PrimaryKey = new[] { table.Schema.Columns[GUID_COL] };
            }

            foreach (XmlElement child in node.ChildNodes.OfType<XmlElement>())
            {
                if (child.Name == "Column")
                {
                    ColumnDef col = new ColumnDef();
                    col.Name = child.GetAttribute("name");
                    col.Alias = child.HasAttribute("alias") ? child.GetAttribute("alias") : col.Name;
                    col.Role = child.GetAttribute("role");
                    col.IsString = child.GetAttribute("type") == "string";
                    table.Columns.Add(col);
                    table.Schema.Columns.Add(col.Name, col.IsString ? typeof(string) : typeof(double));
                    if (col.Role == "depth") table.DepthCol = col.Name;
                    else if (col.Role == "top") table.TopCol = col.Name;
                    else if (col.Role == "bottom") table.BottomCol = col.Name;
                    else if (col.Role == "time") table.TimeCol = col.Name;
                }
                else if (child.Name == "MarkColor")
                {
                    table.MarkColors[child.GetAttribute("name")] = ColorTranslator.FromHtml(child.GetAttribute("color"));
                }
                else if (child.Name == "Rows")
                {
                    string well = child.GetAttribute("well");
                    DataTable rows = table.Schema.Clone();
                    int index = 0;
                    foreach (string line in child.InnerText.Split('\n'))
                    {
                        if (line.Trim().Length == 0) continue;
                        string[] fields = line.Trim().Split(',');
                        DataRow row = rows.NewRow();
                        if (hasKeys)
                        {
                            row[GUID_COL] = RowGuid(well, table.Name, index);
                            row[WELL_CODE_COL] = well;
                        }
                        for (int i = 0; i < table.Columns.Count && i < fields.Length; i++)
                        {
                            ColumnDef col = table.Columns[i];
                            if (fields[i].Length == 0) row[col.Name] = DBNull.Value;
                            else if (col.IsString) row[col.Name] = fields[i];
                            else if (col.Role == "time") row[col.Name] = loadTime.AddMinutes(ParseDouble(fields[i])).ToOADate();
                            else row[col.Name] = ParseDouble(fields[i]);
                        }
                        rows.Rows.Add(row);
                        index++;
                    }
                    table.Rows[well] = rows;
                }
            }
            return table;
        }

        private static double ParseDouble(string text)
        {
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 行的 Guid 由井号、表名与行号决定，每次读入都相同，保存的图版能重新选中这些行
        /// </summary>
        private static Guid RowGuid(string well, string table, int index)
        {
            using (MD5 md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(well + "|" + table + "|" + index)));
            }
        }

        #endregion

        #region 内部查询

        private TableDef FindTable(string tableName)
        {
            return m_tables.FirstOrDefault(t => t.Name == tableName);
        }

        private TableDef FindTable(string tableName, string kind)
        {
            return m_tables.FirstOrDefault(t => t.Name == tableName && t.Kind == kind);
        }

        /// <summary>
        /// 表是否属于所给的井之一；不给井时看表是否有数据
        /// </summary>
        private static bool HasAnyWell(TableDef table, string[] wellList)
        {
            if (wellList == null || wellList.Length == 0) return table.Rows.Count > 0;
            return wellList.Any(w => w != null && table.Rows.ContainsKey(w));
        }

        /// <summary>
        /// 一口井一张表的行；该井没有此表时为同结构的空表
        /// </summary>
        private static DataTable WellRows(TableDef table, string wellCode)
        {
            DataTable rows;
            if (wellCode != null && table.Rows.TryGetValue(wellCode, out rows)) return rows;
            return table.Schema.Clone();
        }

        private bool CheckTableKind(string wellName, string tableName, string kind)
        {
            TableDef table = FindTable(tableName, kind);
            if (table == null) return false;
            if (wellName == null || !m_wellNames.ContainsKey(wellName)) return true;
            return table.Rows.ContainsKey(wellName);
        }

        private Dictionary<string, string> TableAliasAndName(string kind, string[] wellList)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (TableDef table in m_tables)
            {
                if (table.Kind != kind || !HasAnyWell(table, wellList) || result.ContainsKey(table.Alias)) continue;
                result.Add(table.Alias, table.Name);
            }
            return result;
        }

        private bool IsValid(double value, List<double> nullValues)
        {
            return !double.IsNaN(value) && !nullValues.Contains(value);
        }

        /// <summary>
        /// 取一口井一列在深度段内的值：曲线取段内采样（顶底相同时取最近的采样），点表取段内的点，
        /// 层段表取与该段相交的层（顶底相同时取含该深度的层）
        /// </summary>
        private bool TryGetSamples(BELNEZAColumnIndex colIndex, double topDepth, double bottomDepth, out List<Sample> samples)
        {
            samples = new List<Sample>();
            if (colIndex == null) return false;
            TableDef table = FindTable(colIndex.TableName);
            if (table == null || table.Kind == KIND_REALTIME || table.FindColumn(colIndex.Name) == null) return false;
            DataTable rows;
            if (colIndex.WellName == null || !table.Rows.TryGetValue(colIndex.WellName, out rows)) return false;

            bool isPoint = topDepth == bottomDepth;
            if (table.Kind == KIND_CURVE)
            {
                double interval = rows.Rows.Count > 1 ? (double)rows.Rows[1][table.DepthCol] - (double)rows.Rows[0][table.DepthCol] : 0;
                DataRow nearest = null;
                double nearestDist = interval / 2;
                foreach (DataRow row in rows.Rows)
                {
                    double depth = (double)row[table.DepthCol];
                    if (isPoint)
                    {
                        double dist = Math.Abs(depth - topDepth);
                        if (dist > nearestDist || (nearest != null && dist == nearestDist)) continue;
                        nearest = row;
                        nearestDist = dist;
                        continue;
                    }
                    if (depth < topDepth || depth > bottomDepth) continue;
                    samples.Add(NewSample(depth, 0, depth - interval / 2, depth + interval / 2, row[colIndex.Name]));
                }
                if (nearest != null)
                {
                    double depth = (double)nearest[table.DepthCol];
                    samples.Add(NewSample(depth, 0, depth - interval / 2, depth + interval / 2, nearest[colIndex.Name]));
                }
            }
            else if (table.Kind == KIND_POINT)
            {
                foreach (DataRow row in rows.Rows)
                {
                    double depth = (double)row[table.DepthCol];
                    if (depth < topDepth || depth > bottomDepth) continue;
                    samples.Add(NewSample(depth, 0, depth, depth, row[colIndex.Name]));
                }
            }
            else if (table.Kind == KIND_RANGE)
            {
                foreach (DataRow row in rows.Rows)
                {
                    double top = (double)row[table.TopCol];
                    double bottom = (double)row[table.BottomCol];
                    bool hit = isPoint ? top <= topDepth && topDepth <= bottom : top < bottomDepth && bottom > topDepth;
                    if (!hit) continue;
                    samples.Add(NewSample((top + bottom) / 2, (bottom - top) / 2, top, bottom, row[colIndex.Name]));
                }
            }
            samples.Sort((a, b) => a.Depth.CompareTo(b.Depth));
            return true;
        }

        private static Sample NewSample(double depth, double radius, double spanTop, double spanBottom, object value)
        {
            Sample sample = new Sample();
            sample.Depth = depth;
            sample.Radius = radius;
            sample.SpanTop = spanTop;
            sample.SpanBottom = spanBottom;
            sample.Value = value;
            return sample;
        }

        /// <summary>
        /// 一口井一列在某深度处的值：曲线与点表取 radius 以内最近的一个，层段表取含该深度的层（无则取 radius 以内最近的层）
        /// </summary>
        private bool TryGetValueAt(BELNEZAColumnIndex colIndex, double depth, double radius, out double value)
        {
            value = double.NaN;
            TableDef table = FindTable(colIndex.TableName);
            if (table == null || table.Kind == KIND_REALTIME) return false;
            ColumnDef col = table.FindColumn(colIndex.Name);
            DataTable rows;
            if (col == null || col.IsString || colIndex.WellName == null || !table.Rows.TryGetValue(colIndex.WellName, out rows)) return false;

            DataRow best = null;
            double bestDist = double.MaxValue;
            foreach (DataRow row in rows.Rows)
            {
                double dist;
                if (table.Kind == KIND_RANGE)
                {
                    double top = (double)row[table.TopCol];
                    double bottom = (double)row[table.BottomCol];
                    dist = depth < top ? top - depth : depth > bottom ? depth - bottom : 0;
                }
                else
                {
                    dist = Math.Abs((double)row[table.DepthCol] - depth);
                }
                if (dist > radius || dist >= bestDist) continue;
                best = row;
                bestDist = dist;
            }
            if (best == null || best[col.Name] is DBNull) return false;
            value = (double)best[col.Name];
            return true;
        }

        /// <summary>
        /// 按方式求深度段内的代表值；无有效值时为 NaN。
        /// 区间平均按每个取值在段内所占的厚度加权（点表的点没有厚度，等同算术平均）
        /// </summary>
        private double Represent(List<Sample> samples, double topDepth, double bottomDepth, RangeJoinMode mode)
        {
            List<Sample> valid = samples.Where(s => s.Value is double && IsValid((double)s.Value, m_nullValues)).ToList();
            if (valid.Count == 0) return double.NaN;
            switch (mode)
            {
                case RangeJoinMode.MaxValue:
                case RangeJoinMode.IntervalMaxValue:
                    return valid.Max(s => (double)s.Value);
                case RangeJoinMode.MinValue:
                case RangeJoinMode.IntervalMinValue:
                    return valid.Min(s => (double)s.Value);
                case RangeJoinMode.AveValue:
                    return valid.Average(s => (double)s.Value);
                case RangeJoinMode.IntervalAverage:
                    double sum = 0, weight = 0;
                    foreach (Sample s in valid)
                    {
                        double w = Math.Min(s.SpanBottom, bottomDepth) - Math.Max(s.SpanTop, topDepth);
                        if (w <= 0) continue;
                        sum += w * (double)s.Value;
                        weight += w;
                    }
                    return weight > 0 ? sum / weight : valid.Average(s => (double)s.Value);
                default:
                    return double.NaN;
            }
        }

        #endregion

        #region 井

        public List<string> GetAllWellCodeList()
        {
            return new List<string>(m_wellCodes);
        }

        public Dictionary<string, string> GetAllWellCodeAndWellName()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (string code in m_wellCodes) result[code] = m_wellNames[code];
            return result;
        }

        public Dictionary<string, string> GetAllWellNameAndWellCode()
        {
            throw new NotSupportedException();
        }

        public string GetWellNameByCode(string wellCode)
        {
            string name;
            return wellCode != null && m_wellNames.TryGetValue(wellCode, out name) ? name : "";
        }

        public Dictionary<string, List<string>> GetWellGroup()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region 表与列

        public List<BELNEZATableIndex> GetRangeTableIndexs(params string[] wellList)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetRangeTableAliasAndName(params string[] wellList)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetNotCurveTableAliasAndName(params string[] wellList)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetAllDepthTableList(params string[] wellList)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetImpStrColInfo(string wellName, string tableName, bool isOnlyExtraCol)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetUnValColAliasAndName(string tableName, params string[] wellNameList)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 表中的字符串列（别名 -> 列名）
        /// </summary>
        public Dictionary<string, string> GetUnValColAliasAndNameEx(string tableName, params string[] wellNameList)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            TableDef table = FindTable(tableName);
            if (table == null || !HasAnyWell(table, wellNameList)) return result;
            foreach (ColumnDef col in table.Columns.Where(c => c.IsString))
                if (!result.ContainsKey(col.Alias)) result.Add(col.Alias, col.Name);
            return result;
        }

        /// <summary>
        /// 表中的数值列（别名 -> 列名），不含深度、顶底深与时间列
        /// </summary>
        public Dictionary<string, string> GetValColAliasAndName(string tableName, params string[] wellNameList)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            TableDef table = FindTable(tableName);
            if (table == null || !HasAnyWell(table, wellNameList)) return result;
            foreach (ColumnDef col in table.ValueColumns)
                if (!result.ContainsKey(col.Alias)) result.Add(col.Alias, col.Name);
            return result;
        }

        public Dictionary<string, string> GetValColAliasAndNameEx(string tableName, bool isOnlyExtraCol, params string[] wellNameList)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetCurveTableAliasAndName(params string[] wellList)
        {
            return TableAliasAndName(KIND_CURVE, wellList);
        }

        public Dictionary<string, string> GetPointTableAliasAndName(params string[] wellList)
        {
            return TableAliasAndName(KIND_POINT, wellList);
        }

        public Dictionary<string, string> GetCurveTableNameAndAlias(params string[] wellList)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetPointTableNameAndAlias(params string[] wellList)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetVirtualCurveTableAliasAndName(params string[] wellList)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetVirtualPointTableAliasAndName(params string[] wellList)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetPointDepthCol(string tableName)
        {
            throw new NotSupportedException();
        }

        public bool GetWellDepthRangeCol(string tableName, out string topDepthCol, out string topDepthAlias, out string bottomDepthCol, out string bottomDepthAlias)
        {
            throw new NotSupportedException();
        }

        public bool GetRangeTopAndBotCol(string tableName, out string topCol, out string bottomCol)
        {
            throw new NotSupportedException();
        }

        public bool CheckTableIsCurve(string wellName, string tableName)
        {
            return CheckTableKind(wellName, tableName, KIND_CURVE);
        }

        public bool CheckTableIsPoint(string wellName, string tableName)
        {
            return CheckTableKind(wellName, tableName, KIND_POINT);
        }

        public bool CheckTableIsRange(string wellName, string tableName)
        {
            return CheckTableKind(wellName, tableName, KIND_RANGE);
        }

        public bool CheckWellHasTable(string tableName, params string[] wellNameList)
        {
            throw new NotSupportedException();
        }

        public bool CheckTableHasColName(string tableName, string colName, params string[] wellNameList)
        {
            throw new NotSupportedException();
        }

        public bool CheckTableHasCurveName(string tableName, string colName, params string[] wellNameList)
        {
            throw new NotSupportedException();
        }

        public bool CheckWellHasStrVal(string wellName, string table, string column, string val)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 父表下的自定义子表（表名 -> 别名）
        /// </summary>
        public Dictionary<string, string> GetAllCustomTableByParentName(string tableName)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (TableDef table in m_tables)
                if (!string.IsNullOrEmpty(table.Parent) && table.Parent == tableName) result[table.Name] = table.Alias;
            return result;
        }

        public Dictionary<string, string> getAllCustomTableByParentName(string tableName)
        {
            return GetAllCustomTableByParentName(tableName);
        }

        public string GetWellCodeCol(string tableName)
        {
            return WELL_CODE_COL;
        }

        public string GetWellAliasCol(string tableName)
        {
            throw new NotSupportedException();
        }

        public string GetGuidCol(string tableName)
        {
            return GUID_COL;
        }

        public string GetTableName(string tableAlias)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetTableNameAndAlias()
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetTableAliasAndName()
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetColumsNameAndAlias(string tableName)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetValueColumsNameAndAlias(string tableName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 本数据库的图版配置名：Config/ChartAnalyseModule 下同名的 .xml 若存在，散点与叠合图的数据源面板从中读取配置
        /// </summary>
        public string GetNameByChartCtrlType()
        {
            return CHART_CONFIG_NAME;
        }

        #endregion

        #region 曲线、点与层段数据

        public DataTable GetWellData(string wellName, string tableName)
        {
            throw new NotSupportedException();
        }

        public List<int> GetVersionList(string wellName, string tableName, string curveName)
        {
            throw new NotSupportedException();
        }

        public int GetNewestVersion(string wellName, string table, string column)
        {
            throw new NotSupportedException();
        }

        public bool GetDepAndValList(string wellName, string tableName, string Name, int version, out List<double> depthList, out List<double> valList, out List<double> radiusList)
        {
            throw new NotSupportedException();
        }

        public bool GetDepAndValList(string wellName, string tableName, string Name, out List<double> depthList, out List<string> valList, out List<double> radiusList)
        {
            throw new NotSupportedException();
        }

        public bool GetDepAndValList(string wellName, string tableName, string Name, int version, double startDepth, double stopDepth, List<double> depthList, List<double> valList, List<double> radiusList)
        {
            throw new NotSupportedException();
        }

        public List<string> GetStrListByCol(string wellName, string tableName, string colName)
        {
            throw new NotSupportedException();
        }

        public List<double> GetDoubleListByCol(string wellName, string tableName, string colName)
        {
            throw new NotSupportedException();
        }

        public double GetMDByTVD(string wellName, double tvd)
        {
            throw new NotSupportedException();
        }

        public List<double> GetNotVaildList()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 数据文件中表示“无值”的数
        /// </summary>
        public List<double> GetUnVaildList()
        {
            return new List<double>(m_nullValues);
        }

        public string GetCurveUnit(BELNEZACurveIndex curIdx)
        {
            throw new NotSupportedException();
        }

        public string GetCurveUnit(string curveName)
        {
            throw new NotSupportedException();
        }

        public double GetValueByType(string wellName, string tableName, string curveName, int version, double topDep, double botDep, RangeJoinMode mode, CurveRapValCalMethod methodMod)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 一口井一张曲线表的曲线（按深度等间隔采样）
        /// </summary>
        public ICurveList GetCurveList(string wellCode, string curveTableName)
        {
            TableDef table = FindTable(curveTableName, KIND_CURVE);
            DataTable rows;
            if (table == null || wellCode == null || !table.Rows.TryGetValue(wellCode, out rows)) return null;
            string key = wellCode + "\n" + curveTableName;
            CurveDataList list;
            if (!m_curveLists.TryGetValue(key, out list))
            {
                list = new CurveDataList(wellCode, rows, table.DepthCol);
                m_curveLists.Add(key, list);
            }
            return list;
        }

        /// <summary>
        /// 一口井一张点表；该井无数据时为空表
        /// </summary>
        public IPointList GetPointList(string wellCode, string pointTableName)
        {
            TableDef table = FindTable(pointTableName, KIND_POINT);
            if (table == null || wellCode == null || !m_wellNames.ContainsKey(wellCode)) return null;
            return new PointDataList(WellRows(table, wellCode), table.DepthCol, GUID_COL);
        }

        /// <summary>
        /// 一口井一张层段表的工作副本：界面改写它，SaveRangeList 把它写回；该井无数据时为空表
        /// </summary>
        public IRangeList GetRangeList(string wellCode, string rangeTableName)
        {
            TableDef table = FindTable(rangeTableName, KIND_RANGE);
            if (table == null || wellCode == null || !m_wellNames.ContainsKey(wellCode)) return null;
            string key = wellCode + "\n" + rangeTableName;
            RangeDataList list;
            if (!m_rangeLists.TryGetValue(key, out list))
            {
                list = new RangeDataList(WellRows(table, wellCode).Copy(), table.TopCol, table.BottomCol, GUID_COL);
                m_rangeLists.Add(key, list);
            }
            return list;
        }

        /// <summary>
        /// 把 GetRangeList 交出的工作副本写回内存中的数据
        /// </summary>
        public bool SaveRangeList(string wellCode, string rangeTableName)
        {
            RangeDataList list;
            TableDef table = FindTable(rangeTableName, KIND_RANGE);
            if (table == null || !m_rangeLists.TryGetValue(wellCode + "\n" + rangeTableName, out list)) return false;
            table.Rows[wellCode] = list.getTable().Copy();
            return true;
        }

        /// <summary>
        /// 深度段内一列的代表值（曲线采样、点或相交的层），无有效值时为 NaN
        /// </summary>
        public double GetRapValueByIndex(double topDepth, double bottomDepth, BELNEZACurveIndex colIndex, RangeJoinMode calMode)
        {
            List<Sample> samples;
            if (!TryGetSamples(colIndex, topDepth, bottomDepth, out samples)) return double.NaN;
            return Represent(samples, topDepth, bottomDepth, calMode);
        }

        /// <summary>
        /// 深度段内一列的全部数值及其深度、深度半径
        /// </summary>
        public double[] GetValuesByIndex(double topDepth, double bottomDepth, BELNEZACurveIndex colIndex, out double[] outDepth, out double[] outRadius)
        {
            outDepth = null;
            outRadius = null;
            List<Sample> samples;
            if (!TryGetSamples(colIndex, topDepth, bottomDepth, out samples)) return null;
            samples = samples.Where(s => s.Value is double).ToList();
            outDepth = samples.Select(s => s.Depth).ToArray();
            outRadius = samples.Select(s => s.Radius).ToArray();
            return samples.Select(s => (double)s.Value).ToArray();
        }

        /// <summary>
        /// 深度段内一个数值列的值，追加到所给的列表
        /// </summary>
        public bool GetValueByIndex(double topDepth, double bottomDepth, BELNEZACurveIndex colIndex, List<double> depthList, List<double> depRadList, List<double> valueList)
        {
            List<Sample> samples;
            if (!TryGetSamples(colIndex, topDepth, bottomDepth, out samples)) return false;
            foreach (Sample s in samples)
            {
                if (!(s.Value is double)) continue;
                depthList.Add(s.Depth);
                depRadList.Add(s.Radius);
                valueList.Add((double)s.Value);
            }
            return true;
        }

        /// <summary>
        /// 深度段内一列的文字值，追加到所给的列表
        /// </summary>
        public bool GetValueByIndex(double topDepth, double bottomDepth, BELNEZACurveIndex colIndex, List<double> depthList, List<double> depRadList, List<string> valueList)
        {
            List<Sample> samples;
            if (!TryGetSamples(colIndex, topDepth, bottomDepth, out samples)) return false;
            foreach (Sample s in samples)
            {
                if (s.Value is DBNull) continue;
                depthList.Add(s.Depth);
                depRadList.Add(s.Radius);
                valueList.Add(Convert.ToString(s.Value, CultureInfo.InvariantCulture));
            }
            return true;
        }

        /// <summary>
        /// 拼接取值：主列在各深度段内的每个有效值，配上辅列在该深度 rad 以内的有效值
        /// </summary>
        public bool GetSpellVal(BELNEZACurveIndex flaeIndex, BELNEZACurveIndex mainIndex, List<double> mainDepList, List<double> mainValIdxList, List<double> flaeValIdxList
                                , List<double> mainDepRadList, double rad, List<DepthRange> rangeIdxList, List<double> vailValList)
        {
            if (flaeIndex == null || mainIndex == null || rangeIdxList == null) return false;
            TableDef flaeTable = FindTable(flaeIndex.TableName);
            if (flaeTable == null || flaeTable.FindColumn(flaeIndex.Name) == null) return false;
            List<double> nullValues = vailValList ?? new List<double>();
            bool found = false;
            foreach (DepthRange range in rangeIdxList)
            {
                List<Sample> samples;
                if (!TryGetSamples(mainIndex, range.TopDepth, range.BottomDepth, out samples)) continue;
                found = true;
                foreach (Sample s in samples)
                {
                    if (!(s.Value is double) || !IsValid((double)s.Value, nullValues)) continue;
                    double flaeVal;
                    if (!TryGetValueAt(flaeIndex, s.Depth, rad, out flaeVal) || !IsValid(flaeVal, nullValues)) continue;
                    mainDepList.Add(s.Depth);
                    mainValIdxList.Add((double)s.Value);
                    flaeValIdxList.Add(flaeVal);
                    mainDepRadList.Add(s.Radius);
                }
            }
            return found;
        }

        /// <summary>
        /// 曲线名对应的坐标模板
        /// </summary>
        public bool GetLogTemplate(string logName, out double minValue, out double maxValue, out bool isLog, out uint precision)
        {
            LogTemplate tpl;
            if (logName == null || !m_logTemplates.TryGetValue(logName, out tpl))
            {
                minValue = 0;
                maxValue = 0;
                isLog = false;
                precision = 0;
                return false;
            }
            minValue = tpl.Min;
            maxValue = tpl.Max;
            isLog = tpl.IsLog;
            precision = tpl.Precision;
            return true;
        }

        #endregion

        #region 分层标记

        /// <summary>
        /// 分层标记表（点表，标记名在 MarkData 读取的列）
        /// </summary>
        public List<LayerItem> GetAllMarkItems()
        {
            List<LayerItem> result = new List<LayerItem>();
            foreach (TableDef table in m_tables.Where(t => t.IsMark))
            {
                LayerItem item = new LayerItem();
                item.LayerTableName = table.Name;
                item.LayerTableAlias = table.Alias;
                item.LayerNameCol = MarkData.NameCol;
                item.ColorCol = MARK_COLOR_COL;
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// 分层标记表中各标记名的颜色
        /// </summary>
        public Dictionary<string, Color> GetMarkItemColor(string markTabName)
        {
            TableDef table = FindTable(markTabName);
            return table == null ? new Dictionary<string, Color>() : new Dictionary<string, Color>(table.MarkColors);
        }

        #endregion

        #region 实时数据

        /// <summary>
        /// 全部实时表（别名 -> 表名）
        /// </summary>
        public Dictionary<string, string> GetRealTimeTableInfo()
        {
            return TableAliasAndName(KIND_REALTIME, null);
        }

        /// <summary>
        /// 一口井的实时表（别名 -> 表名）
        /// </summary>
        public Dictionary<string, string> GetRealTimeTableInfo(string wellcode)
        {
            return TableAliasAndName(KIND_REALTIME, new[] { wellcode });
        }

        /// <summary>
        /// 实时表的数据列（别名 -> 列名），不含时间列
        /// </summary>
        public Dictionary<string, string> GetRealTimeColumnInfo(string tableName)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            TableDef table = FindTable(tableName, KIND_REALTIME);
            if (table == null) return result;
            foreach (ColumnDef col in table.ValueColumns)
                if (!result.ContainsKey(col.Alias)) result.Add(col.Alias, col.Name);
            return result;
        }

        /// <summary>
        /// 一口井实时表的数据列（别名 -> 列名），不含时间列
        /// </summary>
        public Dictionary<string, string> GetRealTimeColumnInfo(string wellcode, string tableName)
        {
            TableDef table = FindTable(tableName, KIND_REALTIME);
            if (table == null || wellcode == null || !table.Rows.ContainsKey(wellcode)) return new Dictionary<string, string>();
            return GetRealTimeColumnInfo(tableName);
        }

        /// <summary>
        /// 时间段 [beginOADate, endOADate] 内一列的值，按时间先后追加到所给的列表
        /// </summary>
        public bool AskRealTimeDataByIndex(double beginOADate, double endOADate, BELNEZAColumnIndex colIndex, List<double> timeList, List<double> valueList)
        {
            if (colIndex == null) return false;
            TableDef table = FindTable(colIndex.TableName, KIND_REALTIME);
            if (table == null) return false;
            ColumnDef col = table.FindColumn(colIndex.Name);
            DataTable rows;
            if (col == null || col.IsString || colIndex.WellName == null || !table.Rows.TryGetValue(colIndex.WellName, out rows)) return false;
            foreach (DataRow row in rows.Rows.Cast<DataRow>().OrderBy(r => (double)r[table.TimeCol]))
            {
                double time = (double)row[table.TimeCol];
                if (time < beginOADate || time > endOADate || row[col.Name] is DBNull) continue;
                timeList.Add(time);
                valueList.Add((double)row[col.Name]);
            }
            return true;
        }

        public bool AskRealTimeDataByIndex(BELNEZAColumnIndex askColIdx, double askMinVal, double askMaxValue, BELNEZAColumnIndex colIndex, List<double> timeList, List<double> valueList)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 同 AskRealTimeDataByIndex（不做单位换算），但时间为从开始时刻起的秒数
        /// </summary>
        public bool AskRealTimeDataByIndexEx(double beginOADate, double endOADate, BELNEZAColumnIndex colIndex, List<double> timeList, List<double> valueList)
        {
            int first = timeList.Count;
            if (!AskRealTimeDataByIndex(beginOADate, endOADate, colIndex, timeList, valueList)) return false;
            for (int i = first; i < timeList.Count; i++)
                timeList[i] = (timeList[i] - beginOADate) * 86400;
            return true;
        }

        #endregion

        #region 回存

        /// <summary>
        /// 把拟合公式按名称存入内存（同名覆盖）
        /// </summary>
        public bool SaveVirtualFitting(string fittingName, string fittingFormula, BELNEZACurveIndex X, BELNEZACurveIndex Y)
        {
            if (string.IsNullOrEmpty(fittingName) || string.IsNullOrEmpty(fittingFormula) || X == null) return false;
            BELNEZACurveIndex x = new BELNEZACurveIndex();
            x.Copy(X);
            m_virtualFittings[fittingName] = new KeyValuePair<string, BELNEZACurveIndex>(fittingFormula, x);
            return true;
        }

        #endregion

        #region 色标与测量数据（图版不调用）

        public List<ColorSign> getColorSignByName(string name)
        {
            throw new NotSupportedException();
        }

        public bool saveColorSignByName(string name, List<ColorSign> clrSignList)
        {
            throw new NotSupportedException();
        }

        public List<string> getAllColorSignGroupName()
        {
            throw new NotSupportedException();
        }

        public Boolean GetAntiCurveData(String funcName, ref List<Dictionary<Double, Double>> acResults)
        {
            throw new NotSupportedException();
        }

        public Boolean GetVaryingCurvatureData(String funcName, ref Dictionary<Double, Double> wholeSurvey, ref Dictionary<Double, Double> activeSurvey)
        {
            throw new NotSupportedException();
        }

        public Boolean GetSurveyCurveData(String funcName, ref Dictionary<Double, Double> wholeSurvey, ref Dictionary<Double, Double> activeSurvey)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
