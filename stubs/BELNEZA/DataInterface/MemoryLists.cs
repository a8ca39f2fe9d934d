// Stand-in for the maker's data-interface library: plain in-memory curve, range and point lists over arrays and DataTables, for a host's well data to hand out.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BELNEZA.DataInterface.DataModel
{
    /// <summary>
    /// 等间隔采样曲线
    /// </summary>
    public class CurveData : ICurve
    {
        public string WellCode { get; private set; }
        public string Name { get; private set; }
        public int Version { get; private set; }
        private readonly double m_start;
        private readonly double m_interval;
        private readonly double[] m_data;

        public CurveData(string wellCode, string name, int version, double startDepth, double interval, double[] data)
        {
            WellCode = wellCode;
            Name = name;
            Version = version;
            m_start = startDepth;
            m_interval = interval;
            m_data = data;
        }

        public double getStartDepth() { return m_start; }
        public double getStopDepth() { return m_start + m_interval * (m_data.Length - 1); }
        public double getInterval() { return m_interval; }
        public object getData() { return m_data; }

        public double getValueByDepth(double depth)
        {
            return getValueByDepth(depth, 1);
        }

        public double getValueByDepth(double depth, int mode)
        {
            double def = UnValidDatMng.getInstance().DefUnValidData;
            if (m_data.Length == 0 || m_interval <= 0) return def;
            double pos = (depth - m_start) / m_interval;
            if (pos < -0.5 || pos > m_data.Length - 0.5) return def;
            int near = Math.Max(0, Math.Min(m_data.Length - 1, (int)Math.Round(pos)));
            if (mode == 0 || pos <= 0 || pos >= m_data.Length - 1) return m_data[near];
            int lo = (int)Math.Floor(pos);
            double a = m_data[lo], b = m_data[lo + 1];
            if (UnValidDatMng.isUnVaildValue(a) || UnValidDatMng.isUnVaildValue(b)) return m_data[near];
            return a + (b - a) * (pos - lo);
        }

        public double getValueByRange(double topDepth, double bottomDepth)
        {
            double sum = 0;
            int count = 0;
            for (int i = 0; i < m_data.Length; i++)
            {
                double dep = m_start + m_interval * i;
                if (dep < topDepth || dep > bottomDepth || UnValidDatMng.isUnVaildValue(m_data[i])) continue;
                sum += m_data[i];
                count++;
            }
            return count == 0 ? UnValidDatMng.getInstance().DefUnValidData : sum / count;
        }

        public DataTable getTableData(string tableName, string wellCol, string wellCaption, string depthCol, string depthCaption)
        {
            DataTable table = new DataTable(tableName);
            table.Columns.Add(wellCol).Caption = wellCaption;
            table.Columns.Add(depthCol, typeof(double)).Caption = depthCaption;
            table.Columns.Add(Name, typeof(double));
            for (int i = 0; i < m_data.Length; i++)
            {
                if (UnValidDatMng.isUnVaildValue(m_data[i])) continue;
                table.Rows.Add(WellCode, m_start + m_interval * i, m_data[i]);
            }
            return table;
        }
    }

    /// <summary>
    /// 一口井一张曲线表的曲线集合
    /// </summary>
    public class CurveDataList : ICurveList
    {
        private readonly List<CurveData> m_curves = new List<CurveData>();

        /// <summary>
        /// 由深度列等间隔的表建立：深度列以外的每个数值列为一条曲线，空值记为缺省无效值
        /// </summary>
        public CurveDataList(string wellCode, DataTable table, string depthCol)
        {
            int n = table.Rows.Count;
            double start = n > 0 ? Convert.ToDouble(table.Rows[0][depthCol]) : 0;
            double interval = n > 1 ? Convert.ToDouble(table.Rows[1][depthCol]) - start : 0;
            double def = UnValidDatMng.getInstance().DefUnValidData;
            foreach (DataColumn col in table.Columns)
            {
                if (col.ColumnName == depthCol || col.DataType == typeof(string)) continue;
                double[] data = table.Rows.Cast<DataRow>().Select(r => r[col] is DBNull ? def : Convert.ToDouble(r[col])).ToArray();
                m_curves.Add(new CurveData(wellCode, col.ColumnName, 0, start, interval, data));
            }
        }

        public ICurve getCurve(string name)
        {
            return getCurve(name, -1);
        }

        public ICurve getCurve(string name, int version)
        {
            return m_curves.FirstOrDefault(c => c.Name == name && (version < 0 || c.Version == version));
        }

        public List<string> getAllCurveNameList()
        {
            return m_curves.Select(c => c.Name).Distinct().ToList();
        }
    }

    /// <summary>
    /// 表行的取值与改写
    /// </summary>
    internal static class RowValue
    {
        public static bool TryGetDouble(DataRow row, string name, ref double value)
        {
            if (row == null || !row.Table.Columns.Contains(name) || row[name] is DBNull) return false;
            double v;
            if (!double.TryParse(Convert.ToString(row[name], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v)) return false;
            value = v;
            return true;
        }

        public static bool TryGetString(DataRow row, string name, out string value)
        {
            value = "";
            if (row == null || !row.Table.Columns.Contains(name) || row[name] is DBNull) return false;
            value = Convert.ToString(row[name]);
            return true;
        }

        public static double Depth(DataRow row, string col)
        {
            return Convert.ToDouble(row[col]);
        }
    }

    /// <summary>
    /// 层段表：DataTable 加顶深列、底深列与 Guid 列
    /// </summary>
    public class RangeDataList : IRangeList
    {
        private readonly DataTable m_table;
        private readonly string m_topCol;
        private readonly string m_bottomCol;
        private readonly string m_guidCol;

        public RangeDataList(DataTable table, string topCol, string bottomCol, string guidCol)
        {
            m_table = table;
            m_topCol = topCol;
            m_bottomCol = bottomCol;
            m_guidCol = guidCol;
        }

        public DataTable getTable() { return m_table; }
        public string getTopDepthCol() { return m_topCol; }
        public string getBottomDepthCol() { return m_bottomCol; }

        public bool updateData(Guid id, Dictionary<string, object> values)
        {
            foreach (DataRow row in m_table.Rows)
            {
                Guid rowId;
                if (!Guid.TryParse(Convert.ToString(row[m_guidCol]), out rowId) || rowId != id) continue;
                foreach (KeyValuePair<string, object> pair in values)
                {
                    if (pair.Key == null || !m_table.Columns.Contains(pair.Key)) continue;
                    Type type = m_table.Columns[pair.Key].DataType;
                    row[pair.Key] = pair.Value == null || pair.Value is DBNull ? (object)DBNull.Value
                        : Convert.ChangeType(pair.Value, type, System.Globalization.CultureInfo.InvariantCulture);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 含该深度的行；没有时取顶或底距该深度 range 以内最近的行
        /// </summary>
        private DataRow FindRow(double depth, double range)
        {
            DataRow best = null;
            double bestDist = double.MaxValue;
            foreach (DataRow row in m_table.Rows)
            {
                double top = RowValue.Depth(row, m_topCol), bottom = RowValue.Depth(row, m_bottomCol);
                double dist = depth < Math.Min(top, bottom) ? Math.Min(top, bottom) - depth
                    : depth > Math.Max(top, bottom) ? depth - Math.Max(top, bottom) : 0;
                if (dist == 0) return row;
                if (dist <= range && dist < bestDist)
                {
                    best = row;
                    bestDist = dist;
                }
            }
            return best;
        }

        public bool tryGetValueByDepth(double depth, double range, string name, ref double value)
        {
            return RowValue.TryGetDouble(FindRow(depth, range), name, ref value);
        }

        public bool tryGetStringByDepth(double depth, double range, string name, out string value)
        {
            return RowValue.TryGetString(FindRow(depth, range), name, out value);
        }
    }

    /// <summary>
    /// 点表中的一行
    /// </summary>
    public class PointData : IPoint
    {
        private readonly DataRow m_row;
        private readonly string m_depthCol;
        private readonly string m_guidCol;

        public PointData(DataRow row, string depthCol, string guidCol)
        {
            m_row = row;
            m_depthCol = depthCol;
            m_guidCol = guidCol;
        }

        public double getDepth() { return RowValue.Depth(m_row, m_depthCol); }

        public Guid getGuid()
        {
            Guid id;
            return Guid.TryParse(Convert.ToString(m_row[m_guidCol]), out id) ? id : Guid.Empty;
        }

        public bool tryGetNumerical(string name, out double value)
        {
            value = 0;
            return RowValue.TryGetDouble(m_row, name, ref value);
        }

        public bool tryGetString(string name, out string value)
        {
            return RowValue.TryGetString(m_row, name, out value);
        }
    }

    /// <summary>
    /// 点表：DataTable 加深度列与 Guid 列
    /// </summary>
    public class PointDataList : IPointList
    {
        private readonly DataTable m_table;
        private readonly string m_depthCol;
        private readonly string m_guidCol;

        public PointDataList(DataTable table, string depthCol, string guidCol)
        {
            m_table = table;
            m_depthCol = depthCol;
            m_guidCol = guidCol;
        }

        public DataTable getTable() { return m_table; }
        public string getDepthCol() { return m_depthCol; }

        public List<IPoint> getAllPoint()
        {
            return m_table.Rows.Cast<DataRow>().Select(r => (IPoint)new PointData(r, m_depthCol, m_guidCol)).ToList();
        }

        public List<IPoint> getPointByDepth(double topDepth, double bottomDepth)
        {
            return getAllPoint().Where(p => p.getDepth() >= topDepth && p.getDepth() <= bottomDepth).ToList();
        }

        /// <summary>
        /// 距该深度 range 以内最近的行
        /// </summary>
        private DataRow FindRow(double depth, double range)
        {
            DataRow best = null;
            double bestDist = double.MaxValue;
            foreach (DataRow row in m_table.Rows)
            {
                double dist = Math.Abs(RowValue.Depth(row, m_depthCol) - depth);
                if (dist <= range && dist < bestDist)
                {
                    best = row;
                    bestDist = dist;
                }
            }
            return best;
        }

        public bool tryGetValueByDepth(double depth, double range, string name, ref double value)
        {
            return RowValue.TryGetDouble(FindRow(depth, range), name, ref value);
        }

        public bool tryGetStringByDepth(double depth, double range, string name, out string value)
        {
            return RowValue.TryGetString(FindRow(depth, range), name, out value);
        }
    }
}
